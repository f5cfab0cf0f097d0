/*
 * Runs InitializeTuneColorsDialog once through its static constructor and carries the same
 * TestDemo check as the other units.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using RtIntegerEdit.Units;
using RtTuneColors.Units;
using RtPropertyLink.Units;
using RtGDI.Units;

namespace RtTuneColorsDialog.Units
{
	#region RtTuneColorsDialog

	public sealed class RtTuneColorsDialog
	{
        static RtTuneColorsDialog()
        {
            InitializeTuneColorsDialog();
        }

		internal static void TestDemo()
		{
            int mutex = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            // GetLastError has to be read right after CreateMutex, before other API calls can
            // overwrite it; 0 there means the name was new, so the dialog appears only then.
            if (mutex != 0 && Windows.GetLastError() == 0)
			{
				Windows.CloseHandle(mutex);
				Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbAbort), 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializeTuneColorsDialog()
		{
		}

	}

	#endregion
}
