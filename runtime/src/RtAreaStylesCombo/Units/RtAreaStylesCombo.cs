/*
 * Forces the static initializers of the VCL units, the GDI, property-link, area-style pick and
 * area-style list units to run in a fixed order the first time this class's type initializer runs,
 * and then calls an empty hook. It also holds a demo check that creates a named mutex and, when
 * that name did not exist before, shows an error dialog and calls a runtime routine.
 */
using System;
using System.Runtime.CompilerServices;

namespace RtAreaStylesCombo.Units
{
	public sealed class RtAreaStylesCombo
	{
		internal static void TestDemo()
		{
			// The mutex is created unowned with no security attributes. GetLastError reads 0 only
			// when this call created the name rather than opening an existing one. So the branch
			// runs exactly when no other process already holds a mutex of that name.
			int LMutexHandle = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
			if (LMutexHandle != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0)
			{
				// The handle is released before the dialog, so the named mutex no longer exists
				// once this process's only handle is closed.
				Borland.Vcl.Units.Windows.CloseHandle(LMutexHandle);
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\r" + "only running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, (Borland.Vcl.TMsgDlgButtons)0x10, 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializeAreaStylesCombo(){}

		private sealed class AreaStylesComboHolder
		{
			private TRtAreaStylesCombo TRtAreaStylesCombo;
		}

		/// <summary>
		/// RunClassConstructor runs a type initializer at most once per process, so this list fixes
		/// which units initialize before this one.
		/// </summary>
		static RtAreaStylesCombo()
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			// RtAreaStylesPick's own initializer already runs RtAreaStylesList. The explicit
			// RtAreaStylesList call further down therefore finds it initialized and returns at
			// once.
			RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesPick.Units.RtAreaStylesPick).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle);
			// Body is empty, and it is called only after every dependency above is initialized.
			InitializeAreaStylesCombo();
		}
	}
}
