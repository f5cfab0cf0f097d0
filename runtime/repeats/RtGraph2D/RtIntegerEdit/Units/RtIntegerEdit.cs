/*
 * Runs InitializeIntegerEdit once, before the class is first used, through its static constructor.
 * TestDemo shows a modal error and then calls a runtime routine, only when its named mutex did not
 * exist before the call.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using RtRichLabel.Units;
using RtPropertyLink.Units;
using RtIO.Units;
using RtLocalize.Units;
using RtStringFunctions.Units;
using RtDrawing.Units;

namespace RtIntegerEdit.Units
{
	#region RtIntegerEdit

	public sealed class RtIntegerEdit
	{
        static RtIntegerEdit()
        {
            InitializeIntegerEdit();
        }


		internal static void TestDemo()
		{
            // A last error of 0 right after the call means the mutex was newly created.
            int mutex = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            if (mutex != 0 && Windows.GetLastError() == 0)
			{
				Windows.CloseHandle(mutex);
				Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbAbort), 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializeIntegerEdit()
		{
		}

	}

	#endregion


}
