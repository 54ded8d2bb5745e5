/*
 * Shows one comment as stacked labels and sizes itself to them; Initial fills the labels and
 * returns the height it set.
 */
using RalviRex;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.PlayPage
{
    /// <summary>
    /// 一条评论：评论人、时间、内容，有回复时显示回复
    /// </summary>
    public class UcCommentItem : UserControl
    {
        private const int ContentWidth = 320;
        private Label lblName;
        private Label lblTime;
        private Label lblContent;
        private Label lblReply;

        public UcCommentItem()
        {
            lblName = new Label() { AutoSize = true, ForeColor = Color.FromArgb(188, 188, 188), Location = new Point(8, 8) };
            lblTime = new Label() { AutoSize = true, ForeColor = Color.Gray, Location = new Point(200, 8) };
            // A maximum width of 320 with height 0 makes the auto-sized label wrap at 320 pixels
            // and grow downward.
            lblContent = new Label() { AutoSize = true, ForeColor = Color.White, MaximumSize = new Size(ContentWidth, 0), Location = new Point(8, 32) };
            lblReply = new Label() { AutoSize = true, ForeColor = Color.FromArgb(150, 150, 150), BackColor = Color.FromArgb(51, 51, 51), MaximumSize = new Size(ContentWidth, 0) };
            Controls.Add(lblName);
            Controls.Add(lblTime);
            Controls.Add(lblContent);
            Controls.Add(lblReply);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// 显示一条评论，返回所需高度
        /// </summary>
        public int Initial(HOGetPlxxList_Rows_sub row)
        {
            lblName.Text = row.plrname;
            lblTime.Text = row.plsj;
            lblContent.Text = row.plnr;
            // Read after the text is set, when AutoSize has resized the label; 8 pixels of space
            // follow each block.
            int height = lblContent.Bottom + 8;
            lblReply.Visible = !string.IsNullOrEmpty(row.hfnr);
            if (lblReply.Visible)
            {
                lblReply.Text = row.hfrname + ": " + row.hfnr + "  " + row.hfsj;
                lblReply.Location = new Point(8, height);
                // Example: content bottom 80 puts the reply at y 88; a 40-pixel reply then gives
                // height 136.
                height = lblReply.Bottom + 8;
            }
            Height = height;
            return height;
        }
    }
}
