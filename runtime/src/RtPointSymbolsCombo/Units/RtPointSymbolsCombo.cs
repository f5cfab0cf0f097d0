/*
 * Runs the type initializers of the VCL, GDI, drawing, property-link, point-style pick and
 * point-symbols list units in a fixed order when this class is first initialized, then calls an
 * empty hook. A demo check creates a named mutex. If the name did not already exist, it closes the
 * handle, shows an error dialog and calls a runtime routine.
 */
using System;
using System.Runtime.CompilerServices;

namespace RtPointSymbolsCombo.Units
{
	public sealed class RtPointSymbolsCombo
	{
		internal static void TestDemo()
		{
			// GetLastError is read straight after CreateMutex, so it reflects that call. Zero
			// means the name was newly created by this process.
			int LMutexHandle = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
			if (LMutexHandle != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0)
			{
				Borland.Vcl.Units.Windows.CloseHandle(LMutexHandle);
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\r" + "only running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, (Borland.Vcl.TMsgDlgButtons)0x10, 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializePointSymbolsCombo(){}

		private sealed class PointSymbolsComboHolder
		{
			private TRtPointSymbolsCombo TRtPointSymbolsCombo;
		}

		/// <summary>
		/// Types already initialized by an earlier call are skipped, so only first-time
		/// initializers do work, in this order.
		/// </summary>
		static RtPointSymbolsCombo()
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			// RtPointStylesPick's initializer already runs RtPointSymbolsList. The explicit
			// RtPointSymbolsList call at the end of this list therefore returns without work.
			RuntimeHelpers.RunClassConstructor(typeof(RtPointStylesPick.Units.RtPointStylesPick).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsList.Units.RtPointSymbolsList).TypeHandle);
			// Empty hook called after every dependency is initialized.
			InitializePointSymbolsCombo();
		}
	}
}
