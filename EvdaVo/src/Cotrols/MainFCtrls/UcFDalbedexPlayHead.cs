/*
 * Header strip for a playback window that shows a caption, a logo and window buttons, and drives
 * the hosting Form reached through this.Parent.Parent. The constructor sets a localized caption,
 * which Initial can replace. Load applies colors from GlobalDalbedexPlay and sets isOpen, which
 * the maximize handler needs before it acts. The minimize and close handlers walk named child
 * controls of that Form down to a CDalbedexPlayView1 and call ChangeZm(0, 0, 0, "") on its
 * PlaySubtitle before changing or closing the window.
 */
using System;
using System.Windows.Forms;
using EvdaVo.Global;
using EvdaVo.CoreHelper.UIHelper;
using MibeRa.CoreHelper.SoftwareHelper;

namespace EvdaVo.Cotrols.MainFCtrls
{
    public partial class UcFDalbedexPlayHead : UserControl
    {
        public UcFDalbedexPlayHead()
        {
            InitializeComponent();
            // Looks up the caption text by key for the UI language in SytaRo.NormalConfig.
            lblCaption.Text = DatabaseHelper.Instance.GetUILanguage("UcFDalbedexPlayHead_Caption", SytaRo.NormalConfig.Current.UILanguage);
            this.Load += new EventHandler(FDalbedexPlayHead_Load);
        }
        //空闲锁控制主窗体初始状态
        bool isOpen = false;

        /// <summary>
        /// Flips on each click that lMid_Click acts on, and decides which icon lMid keeps.
        /// </summary>
        bool isMax = true;

        public void Initial(string dalbedexName)
        {
            // Replaces the localized caption set in the constructor.
            lblCaption.Text = dalbedexName;
        }

        void FDalbedexPlayHead_Load(object sender, EventArgs e)
        {
            // Built over tblaout; the instance is not kept in a field.
            TopMouseMove topMouseMove = new TopMouseMove(tblaout);
            // Runs while isOpen is still false, so the handler's isOpen check skips the window
            // toggle on this call.
            lMid_Click(null, null);
            isOpen = true;
            this.BackColor = GlobalDalbedexPlay.BgColor;
            lblCaption.ForeColor = GlobalDalbedexPlay.BgTopForeColor;
        }

        //最小化按钮控制
        private void lMin_Click(object sender, EventArgs e)
        {
            if (this.Parent != null && this.Parent.Parent != null)
            {
                // Expects the grandparent to be a Form holding tableLayoutPanel1, then tblayoutC,
                // then cDalbedexPlayView1; the name lookups and the cast rely on each of these
                // existing.
                Form f = this.Parent.Parent as Form;
                Control tableLayoutPanel1 = f.Controls["tableLayoutPanel1"];
                Control tblayoutC = tableLayoutPanel1.Controls["tblayoutC"];
                Cotrols.PlayPage.CDalbedexPlayView1 p = (Cotrols.PlayPage.CDalbedexPlayView1)tblayoutC.Controls["cDalbedexPlayView1"];
                Cotrols.PlayPage.PlaySubtitle ps = p.playSubtitle;
                ps.ChangeZm(0, 0, 0, "");
                f.WindowState = FormWindowState.Minimized;
            }
        }

        //最大化按钮控制
        private void lMid_Click(object sender, EventArgs e)
        {
            if (this.Parent != null && this.Parent.Parent != null)
            {
                if (this.Parent.Parent is Form)
                {
                    if (isOpen)
                    {
                        Form f = this.Parent.Parent as Form;
                        if (f.WindowState == FormWindowState.Normal)
                        {
                            lMid.BackgroundImage = Properties.Resources.mid;
                            f.WindowState = FormWindowState.Maximized;
                        }
                        else
                        {
                            lMid.BackgroundImage = Properties.Resources.mid2;
                            f.WindowState = FormWindowState.Normal;
                        }
                        // This block sets the icon again after the window state changed, so the
                        // icon left on lMid follows isMax rather than the branch above.
                        if (isMax)
                        {
                            lMid.BackgroundImage = Properties.Resources.mid2;
                            isMax = false;
                        }
                        else
                        {
                            lMid.BackgroundImage = Properties.Resources.mid;
                            isMax = true;
                        }
                    }
                }
            }
        }

        private void lCls_Click(object sender, EventArgs e)
        {
            if (this.Parent != null && this.Parent.Parent != null)
            {
                Form f = this.Parent.Parent as Form;
                Control tableLayoutPanel1 = f.Controls["tableLayoutPanel1"];
                Control tblayoutC = tableLayoutPanel1.Controls["tblayoutC"];
                Cotrols.PlayPage.CDalbedexPlayView1 p = (Cotrols.PlayPage.CDalbedexPlayView1)tblayoutC.Controls["cDalbedexPlayView1"];
                Cotrols.PlayPage.PlaySubtitle ps = p.playSubtitle;
                ps.ChangeZm(0, 0, 0, "");
                // The Form is closed first, then the subtitle object ps.
                f.Close();
                ps.Close();
            }
        }

        void colorClear()
        {
            // Sets the caption back to GLobalRecord.NormalColor instead of the GlobalDalbedexPlay
            // color applied on Load.
            lblCaption.ForeColor = GLobalRecord.NormalColor;
        }
    }
}
