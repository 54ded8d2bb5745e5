/*
 * Toggles subtitle display when pressed: it swaps the background image, shows or hides the shared
 * subtitle form and copies the state to the recording draw model. Intial seeds the flag and then
 * runs the same toggle, so when toggling is allowed the control ends in the opposite state.
 */
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Global;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
	public partial class CDoubleSel : UserControl
	{
		public CDoubleSel()
		{
			InitializeComponent();
			MouseDown += CDoubleSel_MouseUp;
		}
		~CDoubleSel()
		{
			MouseDown -= CDoubleSel_MouseUp;
		}
		protected bool isChooseTime = false;
		internal bool IsOpen { get; set; } = false;

		public void Intial(object obj)
		{
			try
			{
				// A non-bool argument throws here, and the catch skips the toggle.
				isChooseTime = (bool)obj;
				CDoubleSel_MouseUp(null, null);
			}
			catch { }
		}

		#region

		protected virtual void CDoubleSel_MouseUp(object sender, MouseEventArgs e)
		{
			// Nothing changes while voice recognition is not permitted or a recording is running.
			if (GLobalRecord.IsPermissionVoiceRecognition && !Protocol.RecordCom.IsRecording)
			{
				if (isChooseTime)
				{
					BackgroundImage = Properties.Resources.M_unsel;
					isChooseTime = false;
					IsOpen = false;
					MsgForms.FrmSubtitle.Instance.ShowWf(false);
				}
				else
				{
					BackgroundImage = Properties.Resources.M_sel;
					isChooseTime = true;
					IsOpen = true;
					MsgForms.FrmSubtitle.Instance.Visible = false;

					// 清空文本
					MsgForms.FrmSubtitle.Instance.ClearStr();

					MsgForms.FrmSubtitle.Instance.ShowWf(true);

					if (Contrlers.DealContrls.RecordCtrl.Current.Type == RecordType.PowerPointRecording)
					{
						// For PowerPoint recording the subtitle bar spans the screen width, 60 px
						// above its bottom edge.
						MsgForms.FrmSubtitle.Instance.Location = new Point(ProjectVariables.CurrentScreen.Bounds.X, ProjectVariables.CurrentScreen.Bounds.Bottom - 60);
						MsgForms.FrmSubtitle.Instance.Width = ProjectVariables.CurrentScreen.Bounds.Width;
					}
				}
				RecordCtrl.recordModal.drawModal.IsShowSubtitle = isChooseTime;
			}
		}
		#endregion
	}
}
