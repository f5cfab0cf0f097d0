/*
 * Runs the type initializers of the VCL, GDI, drawing and property-link units in a fixed order
 * when this class is first initialized, then calls an empty hook. A demo check creates a named
 * mutex. If the name is new, it closes the handle, shows an error dialog and calls a runtime
 * routine.
 */
using System;
using System.Runtime.CompilerServices;

namespace RtPointSymbolsList.Units
{
	public sealed class RtPointSymbolsList
	{
		internal static void TestDemo()
		{
			// Branch taken only when the handle is nonzero and the last error is 0, meaning this
			// call created the name. Otherwise nothing happens.
			int LMutexHandle = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
			if (LMutexHandle != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0)
			{
				Borland.Vcl.Units.Windows.CloseHandle(LMutexHandle);
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\r" + "only running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, (Borland.Vcl.TMsgDlgButtons)0x10, 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializePointSymbolsList(){}

		private sealed class PointSymbolsListHolder
		{
			private TRtPointSymbolsList TRtPointSymbolsList;
		}

		/// <summary>
		/// RunClassConstructor guarantees each listed type's initializer has finished, or is
		/// already in progress on this thread, before the next call.
		/// </summary>
		static RtPointSymbolsList()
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
			RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			// Empty hook called after every dependency is initialized.
			InitializePointSymbolsList();
		}
	}
}
