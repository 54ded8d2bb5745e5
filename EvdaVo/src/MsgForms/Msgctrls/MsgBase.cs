/*
 * Base panel for the message controls. It holds an optional top picture, a reference to a host
 * form, and an overridable item-change hook that does nothing here; subclasses hide or reuse
 * picTop and override ChangeItem.
 */
using EvdaVo.CoreHelper.UIHelper;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class MsgBase : UserControl
    {

        /// <summary>
        /// Host form set through SetMform; null until that call.
        /// </summary>
        protected Form mf;
        public PictureBox picTop;
        private IContainer components = null;

        public MsgBase()
        {
            InitializeComponent();
        }

        public void SetMform(Form mf)
        {
            this.mf = mf;
        }

        /// <summary>
        /// A null image leaves picTop unchanged. Otherwise picTop takes the image size and is
        /// centred at the top, so a width of 578 and a 100-pixel image give x = 239.
        /// </summary>
        public virtual void TopImg(Image img)
        {
            if (img != null)
            {
                picTop.Width = img.Width;
                picTop.Height = img.Height;
                picTop.Location = new Point((Width - picTop.Width) / 2, 0);
                picTop.Image = img;
            }
        }

        /// <summary>
        /// 重写改变选项
        /// </summary>
        /// <param name="item"></param>
        public virtual void ChangeItem(int item)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picTop = new PictureBox();
            ((ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // picTop
            // 
            this.picTop.BackColor = Color.Transparent;
            this.picTop.Location = new Point(229, 3);
            this.picTop.Name = "picTop";
            this.picTop.Size = new Size(100, 50);
            this.picTop.TabIndex = 0;
            this.picTop.TabStop = false;
            // 
            // MsgBase
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.picTop);
            this.Name = "MsgBase";
            this.Size = new Size(578, 456);
            ((ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
