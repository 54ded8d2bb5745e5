/*
 * Title bar for a player window: a caption, a logo and minimise, maximise/restore and close
 * buttons that act on the Form two levels up (Parent.Parent). On load it attaches TopMouseMove to
 * the layout and caption, runs the maximise toggle, then sets isOpen and applies colours. Minimise
 * and close first reach the subtitle control by control names and reset it.
 */
using System;
using System.Windows.Forms; 
using EvdaVo.Cotrols.PlayPage;
using EvdaVo.Global;
using EvdaVo.Properties;
using EvdaVo.UItool;
using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Cotrols.MainFCtrls {
  public partial class FDalbedexPlayHead :UserControl
    { 
       /// <summary>
       /// Gates lMid_Click; stays false until Load finishes.
       /// </summary>
       private bool isOpen = false;
       private  bool isMax=true; 
      public FDalbedexPlayHead(){
          InitializeComponent();
          Load += FDalbedexPlayHead_Load; 

      }
      /// <summary>
      /// Only sets the caption text; Load does not overwrite it, so this works before or after
      /// Load.
      /// </summary>
      public void Initial(string dalbedexName) {
          LCaption.Text = dalbedexName;
      }
       
      void FDalbedexPlayHead_Load(object sender, EventArgs e) {
          var m1 = new TopMouseMove(tblaout);
          var m2 = new TopMouseMove(LCaption);
          // isOpen is still false here, so this call returns at the isOpen check without changing
          // the window.
          lMid_Click(null, null);
          isOpen=true; 
          // Colours are read once at load; later changes to GlobalDalbedexPlay do not reach this
          // bar.
          BackColor = GlobalDalbedexPlay.BgColor;
          LCaption.ForeColor = GlobalDalbedexPlay.BgTopForeColor;
      }
      private void lMin_Click(object sender, EventArgs e) {
          if (Parent == null || Parent.Parent == null)
              return;
          var frm = Parent.Parent as Form;
          // Assumes the grandparent is the Form and finds the subtitle by control Name
          // (tableLayoutPanel1, tblayoutC, cDalbedexPlayView1); renaming any of them breaks
          // minimise and close.
          var menu = frm.Controls["tableLayoutPanel1"];
          var playView = menu.Controls["tblayoutC"];
          var m5 = (CDalbedexPlayView1)playView.Controls["cDalbedexPlayView1"];
          var m3 = m5.playSubtitle;
          // The subtitle is reset with zeros and an empty string before the window is minimised;
          // lCls_Click does the same before closing.
          m3.ChangeZm(0, 0, 0, "");
          frm.WindowState = FormWindowState.Minimized;
      }

      private void lMid_Click(object sender, EventArgs e) {
          if (Parent == null || Parent.Parent == null)
              return;
          var obj = Parent.Parent as Form;
          if (!isOpen)
              return;
          if (obj == null) return;
          // Normal goes to Maximized with the mid icon; any other state, Minimized included, goes
          // back to Normal with mid2.
          if (obj.WindowState == FormWindowState.Normal) {
              lMid.BackgroundImage = Resources.mid;
              obj.WindowState = FormWindowState.Maximized;
          }
          else {
              lMid.BackgroundImage = Resources.mid2;
              obj.WindowState = FormWindowState.Normal;
          }
      }

      private void lCls_Click(object sender, EventArgs e) {
          if (Parent == null || Parent.Parent == null)
              return;
          var frm = Parent.Parent as Form;
          var menu = frm.Controls["tableLayoutPanel1"];
          var playView = menu.Controls["tblayoutC"];
          var m5 = (CDalbedexPlayView1)playView.Controls["cDalbedexPlayView1"];
          var m3 = m5.playSubtitle;
          m3.ChangeZm(0, 0, 0, "");
          // The form closes first, then the subtitle.
          frm.Close();
          m3.Close();
      }

      private void colorClear() {
          LCaption.ForeColor = GLobalRecord.NormalColor;

      }
   
  }
}
