/*
 * Holds unit-level startup for the graph settings tool. The static constructor forces ten other
 * unit classes to initialize in the listed order, the graph editor unit before the graph unit,
 * then calls InitializeGraphSettingsTool, which is empty. TestDemo, when called, creates a named
 * Win32 mutex and shows an error dialog and halts when that mutex was newly created.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGraph2D.Units;
using RtGraphEdit.Units;

namespace RtGraphSettingsTool.Units
{
	public sealed class RtGraphSettingsTool
	{
		/// <summary>
		/// Each RunClassConstructor call runs that type's static initializer at most once, so a
		/// type already set up elsewhere is skipped. An initializer that throws surfaces here as a
		/// TypeInitializationException and stops the rest of the list.
		/// </summary>
		static RtGraphSettingsTool()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraphEdit.Units.RtGraphEdit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraph2D.Units.RtGraph2D).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			// Runs last, after every listed unit is initialized, so code added here can rely on
			// them.
			InitializeGraphSettingsTool();
		}
		
		internal static void TestDemo()
		{
			global::System.UInt32 mLastError;
			global::System.Int32 mResult;
			mResult = global::Borland.Vcl.Units.Windows.CreateMutex(global::System.IntPtr.Zero, false, @"Ms990469566");
			mLastError = global::Borland.Vcl.Units.Windows.GetLastError();
			// Takes the branch only for a valid handle with GetLastError zero. An already existing
			// mutex reports ERROR_ALREADY_EXISTS instead, so that case skips it.
			if (!(mResult == 0)
			    && mLastError == 0
			)
			{
				global::Borland.Vcl.Units.Windows.CloseHandle(mResult);
				global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
				// Halts the whole process after the dialog, so nothing after the TestDemo call
				// runs.
				global::Borland.Delphi.Units.System.HALT();
			}
		}
		
		public static void InitializeGraphSettingsTool()
		{
		}
	}
}
