/*
 * Forces the VCL, GDI, styles and property-link units to initialize in a fixed order when this
 * class's type initializer first runs, then calls an empty hook. It holds no shared state of its
 * own apart from a private holder type.
 */
using System.Runtime.CompilerServices;

namespace RtDashStylesCombo.Units
{
	public sealed class RtDashStylesCombo
	{
		public static void InitializeDashStylesCombo(){}

		private sealed class DashStylesComboHolder
		{
			private TRtDashStylesCombo TRtDashStylesCombo;
		}

		/// <summary>
		/// Unlike the area and point units, this list includes RtStyles and has no demo check.
		/// Types comes last here, but RunClassConstructor on an already-initialized type just
		/// returns.
		/// </summary>
		static RtDashStylesCombo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			// Empty hook called after every listed dependency is initialized.
			InitializeDashStylesCombo();
		}
	}
}
