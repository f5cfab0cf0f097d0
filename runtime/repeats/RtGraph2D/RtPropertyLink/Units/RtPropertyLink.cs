/*
 * Runs InitializePropertyLink once through the static constructor, before any member is first
 * used. TestDemo creates a named mutex and, only if the call made it new, closes the handle, shows
 * a one-button error dialog and then calls a runtime routine.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using RtGDI.Units;
using RtDrawing.Units;
using RtRichLabel.Units;
using RtIO.Units;

namespace RtPropertyLink.Units
{
	#region RtPropertyLink

	public sealed class RtPropertyLink
	{
        static RtPropertyLink()
        {
            InitializePropertyLink();
        }


		internal static void TestDemo()
		{
            int mutex = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            if (mutex != 0 && Windows.GetLastError() == 0)
			{
				Windows.CloseHandle(mutex);
				Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbAbort), 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializePropertyLink()
		{
		}

	}

	#endregion


}
