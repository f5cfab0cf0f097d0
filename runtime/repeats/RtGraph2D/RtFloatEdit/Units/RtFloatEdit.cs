/*
 * Publishes the date-time range limits for the float editor as day-count constants and runs
 * InitializeFloatEdit once through the static constructor. TestDemo repeats the named-mutex check
 * used by the other units.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using RtAxis.Units;
using RtDateTime.Units;
using RtLocalize.Units;
using RtStringFunctions.Units;
using RtPropertyLink.Units;
using RtRichLabel.Units;
using RtIO.Units;

namespace RtFloatEdit.Units
{
	#region RtFloatEdit

	public sealed class RtFloatEdit
	{
        static RtFloatEdit()
        {
            InitializeFloatEdit();
        }

	
	    /// <summary>
	    /// 2958465 whole days plus 23/24 + 59/1440 + 59/86400 ≈ 0.9999884, so the limit lands one
	    /// second before the next day starts.
	    /// </summary>
	    public const double MaxDateTime = (double)(2958466 - 1) + (double)(23.0 / 24.0) + (double)(59.0 / (24.0 * 60.0)) + (double)(59.0 / (24.0 * 60.0 * 60.0));
        public const int MinDateTime = -693593;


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

		public static void InitializeFloatEdit()
		{
		}
	}

	#endregion
}
