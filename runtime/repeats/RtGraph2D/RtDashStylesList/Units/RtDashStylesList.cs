/*
 * Forces a fixed list of runtime, VCL and sibling unit classes to run their static initialisers,
 * then calls InitializeDashStylesList, all from this class's static constructor, so this happens
 * once before the class is first used. TestDemo is a separate check built on a named mutex that
 * stops the process with an error dialog when the name was not already open. The nested holder
 * class only declares a private static field typed TRtDashStylesList.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

// 
// RtDashStylesList.pas: Creation and maintenance of a user defined dash styles list.
//

namespace RtDashStylesList.Units
{
	public sealed class RtDashStylesList
	{
		/// <summary>
		/// The CLR runs this once, before first access to the class; RunClassConstructor returns at
		/// once for a type already initialised, so the listed order only decides which units start
		/// first, and InitializeDashStylesList runs after all of them.
		/// </summary>
		static RtDashStylesList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStyles.Units.RtStyles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			InitializeDashStylesList();
		}
		
		internal static void TestDemo()
		{
			// Under Win32 rules, a non-zero handle with GetLastError 0 means this call created the
			// name; if the name already existed, or creation returned 0, the method returns
			// normally and the process keeps running.
			int Mtx = (int)(global::Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, (Borland.Delphi.LongBool)(0), "Ms990469566")); /* local */
			if (Mtx != 0)
			{
				if (global::Borland.Vcl.Units.Windows.GetLastError() == 0)
				{
					global::Borland.Vcl.Units.Windows.CloseHandle(Mtx);
					// On this path the handle is closed first, then an error dialog with an abort
					// button is shown, and Halt ends the process.
					global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
					global::Borland.Delphi.Units.System.Halt();
				}
			}
		}
		
		public static void InitializeDashStylesList()
		{
		}
		private static class DashStyleTypeHolder
		{
			private static TRtDashStylesList TRtDashStylesList;
		}
	}
}
