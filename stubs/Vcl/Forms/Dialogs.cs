// Stands in for the Dialogs unit: message dialogs.
using System;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TMsgDlgType { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom, MtConfirmation = mtConfirmation }
	public enum TMsgDlgBtn { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }
	[Flags]
	public enum TMsgDlgButtons { mbYes = 1, mbNo = 2, mbOK = 4, mbCancel = 8, mbAbort = 16, mbRetry = 32, mbIgnore = 64, mbAll = 128, mbNoToAll = 256, mbYesToAll = 512, mbHelp = 1024, MbYes = mbYes, MbNo = mbNo }

	public static class TMsgDlgButtonsHelper
	{
		extension(TMsgDlgButtons)
		{
			public static TMsgDlgButtons Create(params TMsgDlgBtn[] Buttons)
			{
				TMsgDlgButtons Result = 0;
				foreach (TMsgDlgBtn B in Buttons)
					Result |= (TMsgDlgButtons)(1 << (int)B);
				return Result;
			}
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Dialogs
	{
		static readonly string[] Captions = { "Warning", "Error", "Information", "Confirm" };
		static readonly Icon[] Icons = { SystemIcons.Warning, SystemIcons.Error, SystemIcons.Information, SystemIcons.Question };
		static readonly string[] ButtonCaptions = { "&Yes", "&No", "OK", "Cancel", "&Abort", "&Retry", "&Ignore", "&All", "N&o to All", "Yes to &All", "&Help" };
		static readonly TModalResult[] Results = { TModalResult.mrYes, TModalResult.mrNo, TModalResult.mrOk, TModalResult.mrCancel, TModalResult.mrAbort, TModalResult.mrRetry, TModalResult.mrIgnore, TModalResult.mrAll, TModalResult.mrNoToAll, TModalResult.mrYesToAll, TModalResult.mrNone };

		/// <summary>
		/// HelpCtx is ignored in this stub; the VCL dialog uses it as its help context.
		/// </summary>
		public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
		{
			string Caption = DlgType == TMsgDlgType.mtCustom ? System.IO.Path.GetFileNameWithoutExtension(Forms.Application.ExeName) : Captions[(int)DlgType];
			return Show(Msg, Caption, DlgType == TMsgDlgType.mtCustom ? null : Icons[(int)DlgType], Buttons);
		}

		public static void ShowMessage(string Msg)
		{
			// The caption is the executable's file name without extension in this stub, where the
			// VCL uses Application.Title; custom message dialogs do the same at the lines above.
			Show(Msg, System.IO.Path.GetFileNameWithoutExtension(Forms.Application.ExeName), null, TMsgDlgButtons.mbOK);
		}

		static int Show(string Msg, string Caption, Icon Icon, TMsgDlgButtons Buttons)
		{
			TModalResult Result = TModalResult.mrNone;
			using (WF.Form F = new WF.Form())
			{
				F.Text = Caption;
				F.FormBorderStyle = WF.FormBorderStyle.FixedDialog;
				F.MinimizeBox = F.MaximizeBox = false;
				F.ShowInTaskbar = false;
				F.StartPosition = WF.FormStartPosition.CenterScreen;
				int X = 12;
				if (Icon != null)
				{
					F.Controls.Add(new WF.PictureBox { Image = Icon.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
					X = 56;
				}
				WF.Label L = new WF.Label { Text = Msg.Replace("\r\n", "\n").Replace('\r', '\n'), AutoSize = true, MaximumSize = new Size(400, 0), Location = new Point(X, 14) };
				F.Controls.Add(L);
				int Top = Math.Max(L.PreferredHeight + 26, 56);
				int Width = Math.Max(L.PreferredWidth + X + 12, 100);
				WF.FlowLayoutPanel Panel = new WF.FlowLayoutPanel { AutoSize = true, Location = new Point(8, Top), WrapContents = false };
				for (int i = 0; i <= (int)TMsgDlgBtn.mbHelp; i++)
					if (((int)Buttons & (1 << i)) != 0)
					{
						TModalResult R = Results[i];
						WF.Button B = new WF.Button { Text = ButtonCaptions[i], Width = 75 };
						B.Click += delegate { Result = R; F.DialogResult = WF.DialogResult.OK; };
						Panel.Controls.Add(B);
						if (F.AcceptButton == null) F.AcceptButton = B;
						if (R == TModalResult.mrCancel || R == TModalResult.mrNo) F.CancelButton = B;
					}
				F.Controls.Add(Panel);
				Width = Math.Max(Width, Panel.PreferredSize.Width + 16);
				Panel.Left = (Width - Panel.PreferredSize.Width) / 2;
				F.ClientSize = new Size(Width, Top + Panel.PreferredSize.Height + 8);
				F.ShowDialog();
				if (Result == TModalResult.mrNone)
					Result = TModalResult.mrCancel;
			}
			return (int)Result;
		}
	}
}
