/*
 * Settings panel that shows one of two option pages under a header docked at the top. Both pages
 * are built once and kept in showlist. Only the page at index current is in Controls, docked to
 * the bottom, and the panel height is kept equal to that page's height plus the header's.
 * ChangeItem swaps pages and, when the panel is hosted, resizes the parent and moves it so it
 * stays centred on its old position.
 */
using SytaRo;
using EvdaVo.CoreHelper.UIHelper;
using EvdaVo.MsgForms.subctrols;
using EvdaVo.Properties;
using MibeRa.CoreHelper.SoftwareHelper;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.MsgForms.Msgctrls
{
    public class UcConfig : MsgBase
    {
        private subctrols.UcOptionsHead UcConfigHead; 

        /// <summary>
        /// Index 0 is the general page and 1 the record page; ChangeItem indexes straight into this
        /// list, so values outside 0 to 1 make the indexer throw.
        /// </summary>
        private List<UserControl> showlist = new List<UserControl>();
        private int current = 0;

        private IContainer components = null;

        public UcConfig()
        {
            InitializeComponent();
           
            showlist.Add(new subctrols.UcGeneralOptions());
            showlist.Add(new subctrols.UcRecordOptions());
            this.Controls.Add(showlist[0]);
            showlist[0].Dock = DockStyle.Bottom;
            current = 0;
            picTop.Visible = false;
            this.Height = showlist[0].Height + this.UcConfigHead.Height;
        }

        public override void ChangeItem(int item)
        {

            if (current != item)
            {
                this.Controls.Remove(showlist[current]);
                current = item;
                this.Controls.Add(showlist[item]);
                // The old size is captured before resizing so the parent can be shifted by half
                // the change. Going from height 352 to 300 moves the parent down 26 pixels, and
                // the unchanged width gives no horizontal shift.
                int y = this.Height;
                int x=this.Width;
                if (Parent != null)
                {
                    this.Height = showlist[item].Height + this.UcConfigHead.Height;
                    Parent.Height = this.Height;
                    this.Parent.Location = new Point(this.Parent.Location.X + (x - Width) / 2, this.Parent.Location.Y + (y - Height) / 2);
                }
            }
            else
                this.Height = showlist[item].Height + this.UcConfigHead.Height;
            showlist[item].Dock = DockStyle.Bottom;
            if (showlist[item] is UcRecordOptions)
            {
                ((UcRecordOptions)showlist[item]).Focusdata();
            }
           
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED to the extended style, so the window and its children are
                // painted together through one buffered pass, and sets a further bit in the window
                // style.
                cp.ExStyle |= 0x02000000;
                cp.Style |= 0x00020000;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_ERASEBKGND is dropped, so the background is not erased before each paint.
            if (m.Msg == 0x14)
            {
                return;
            }
            base.WndProc(ref m);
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
            this.UcConfigHead = new subctrols.UcOptionsHead();
            ((ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // UcConfigHead
            // 
            this.UcConfigHead.BackColor = Color.Transparent;
            this.UcConfigHead.Dock = DockStyle.Top;
            this.UcConfigHead.Location = new Point(0, 0);
            this.UcConfigHead.Margin = new Padding(2);
            this.UcConfigHead.Name = "UcConfigHead";
            this.UcConfigHead.Size = new Size(780, 55);
            this.UcConfigHead.TabIndex = 2;
            // 
            // UcConfig
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.UcConfigHead);
            this.Name = "UcConfig";
            this.Size = new Size(780, 352);
            this.Controls.SetChildIndex(this.picTop, 0);
            this.Controls.SetChildIndex(this.UcConfigHead, 0);
            ((ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
