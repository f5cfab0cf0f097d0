/*
 * Holds unit-level startup for this group of types. Its static constructor forces a fixed list of
 * other unit classes to initialize, in the listed order, and then calls InitializeDashStylesList,
 * which is empty, so the forced initialization is the constructor's only effect. TestDemo, when
 * called, creates a named Win32 mutex and, if that mutex did not already exist, shows an error
 * dialog and halts the process.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtStyles.Units;
using RtPropertyLink.Units;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RtDashStylesList.Units
{
	public sealed class RtDashStylesList
	{
		/// <summary>
		/// Names the one type this unit groups, through a private field named after that type.
		/// </summary>
		private class DashStylesListTypes
		{
			private TRtDashStylesList TRtDashStylesList;
		}
		/// <summary>
		/// RunClassConstructor runs a type's static initializer only if it has not run yet, so a
		/// unit already set up elsewhere is skipped. If any initializer throws, a
		/// TypeInitializationException leaves here and InitializeDashStylesList is not reached.
		/// </summary>
		static RtDashStylesList()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStyles.Units.RtStyles).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			InitializeDashStylesList();
		}
		
		internal static void TestDemo()
		{
			global::System.UInt32 mLastError;
			global::System.Int32 mResult;
			mResult = global::Borland.Vcl.Units.Windows.CreateMutex(global::System.IntPtr.Zero, false, @"Ms990469566");
			mLastError = global::Borland.Vcl.Units.Windows.GetLastError();
			// A non-zero handle means the mutex was created or opened. GetLastError is zero only
			// when it did not exist before, because opening an existing one reports
			// ERROR_ALREADY_EXISTS. Only that new-mutex case takes this branch.
			if (!(mResult == 0)
			    && mLastError == 0
			)
			{
				// Releases the handle just obtained before the dialog and halt.
				global::Borland.Vcl.Units.Windows.CloseHandle(mResult);
				global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
				// Ends the program after the dialog closes, so the caller of TestDemo never
				// resumes.
				global::Borland.Delphi.Units.System.HALT();
			}
		}
		
		public static void InitializeDashStylesList()
		{
		}
	}
}
