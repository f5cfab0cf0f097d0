/*
 * Runs the static initialisers of the runtime, VCL, graph-editing and graph units it lists, in
 * that order, then calls InitializeGraphSettingsTool, all from its own static constructor.
 * TestDemo holds the same named-mutex check: it ends the process with an error dialog unless the
 * mutex name was already open when it ran.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtGraphSettingsTool.Units
{
	public sealed class RtGraphSettingsTool
	{
		/// <summary>
		/// RunClassConstructor is a no-op for types already initialised, so reordering these lines
		/// only changes which unit starts first.
		/// </summary>
		static RtGraphSettingsTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraphEdit.Units.RtGraphEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraph2D.Units.RtGraph2D).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			InitializeGraphSettingsTool();
		}
		
		internal static void TestDemo()
		{
			// Halting needs both a non-zero handle and GetLastError 0, which under Win32 rules
			// means this call created the name; the handle is closed just before the dialog.
			int Mtx = (int)(global::Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, (Borland.Delphi.LongBool)(0), "Ms990469566")); /* local */
			if (Mtx != 0)
			{
				if (global::Borland.Vcl.Units.Windows.GetLastError() == 0)
				{
					global::Borland.Vcl.Units.Windows.CloseHandle(Mtx);
					global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
					global::Borland.Delphi.Units.System.Halt();
				}
			}
		}
		
		public static void InitializeGraphSettingsTool()
		{
		}
	}
}
