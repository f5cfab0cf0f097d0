// Stands in for the VCL Dialogs unit: message boxes and the common dialogs.
using System;
using System.ComponentModel;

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
		public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx) { return 0; }
		public static void ShowMessage(string Msg) { }
	}
}
