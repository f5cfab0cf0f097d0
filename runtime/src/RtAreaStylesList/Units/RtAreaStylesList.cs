/*
 * Runs the type initializers of the VCL, GDI and property-link units in a fixed order when this
 * class is first initialized, then calls an empty hook. A demo check creates a named mutex. If the
 * name is new, it closes the handle, shows an error dialog and calls a runtime routine.
 */
using System;
using System.Runtime.CompilerServices;

namespace RtAreaStylesList.Units
{
	public sealed class RtAreaStylesList
	{
		internal static void TestDemo()
		{
			// A zero handle means creation failed and skips the branch. A nonzero handle with a
			// nonzero last error means the name already existed, which also skips it.
			int LMutexHandle = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
			if (LMutexHandle != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0)
			{
				Borland.Vcl.Units.Windows.CloseHandle(LMutexHandle);
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\r" + "only running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, (Borland.Vcl.TMsgDlgButtons)0x10, 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializeAreaStylesList(){}

		private sealed class AreaStylesListHolder
		{
			private TRtAreaStylesList TRtAreaStylesList;
		}

		/// <summary>
		/// Each RunClassConstructor call is a no-op for a type whose initializer has already run.
		/// Only the first call for each type does work, and it happens in the order listed.
		/// </summary>
		static RtAreaStylesList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// Empty hook called after all dependencies are initialized.
			InitializeAreaStylesList();
		}
	}
}
