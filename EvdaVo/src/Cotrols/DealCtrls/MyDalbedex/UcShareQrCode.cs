/*
 * Borderless 280×336 window that shows a QR image loaded from a file path. It uses a one-column
 * table with a 36 px caption row, an image row that takes the remaining height and a 40 px OK row.
 * The caption and OK texts are looked up by UI language key after the layout is built. An empty or
 * missing path leaves the picture blank. The OK label sets DialogResult.OK and closes, and Dispose
 * releases the bitmap the constructor created.
 */
using MibeRa.CoreHelper.SoftwareHelper;
using SytaRo;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    /// <summary>
    /// 分享二维码窗口：显示分享链接的二维码图片（QrcodeHelper 生成的 PNG 路径）
    /// </summary>
    public class UcShareQrCode : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblCaption;
        private PictureBox picQrCode;
        private Label lblOK;

        public UcShareQrCode(string imgPath)
        {
            InitializeComponent();
            ControlsStyle.SetSubControlsFont(this);
            lblCaption.Text = DatabaseHelper.Instance.GetUILanguage("MicroCourse_Share", NormalConfig.Current.UILanguage);
            lblOK.Text = DatabaseHelper.Instance.GetUILanguage("MsgBox_OK", NormalConfig.Current.UILanguage);
            // The file is read into memory so it is not kept locked while the window is open.
            if (!string.IsNullOrEmpty(imgPath) && File.Exists(imgPath))
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(imgPath)))
                using (var img = Image.FromStream(stream))
                {
                    // Image.FromStream needs its stream for the image's whole life, so a Bitmap
                    // copy is kept; this lets both the stream and the decoded image be disposed
                    // here.
                    picQrCode.Image = new Bitmap(img);
                }
            }
        }

        private void LblOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The bitmap was created by this form, so the form disposes it rather than leaving it
            // to the PictureBox.
            if (disposing && picQrCode.Image != null)
            {
                picQrCode.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblCaption = new Label();
            this.picQrCode = new PictureBox();
            this.lblOK = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.picQrCode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOK, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            this.picQrCode.Dock = DockStyle.Fill;
            this.picQrCode.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblOK.Cursor = Cursors.Hand;
            this.lblOK.Dock = DockStyle.Fill;
            this.lblOK.ForeColor = Color.FromArgb(100, 146, 255);
            this.lblOK.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOK.Click += new EventHandler(this.LblOK_Click);
            this.ClientSize = new Size(280, 336);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "UcShareQrCode";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
