/*
 * Initializes the VCL units and the point-symbols list unit in order when this class's type
 * initializer first runs. It also exposes one process-wide static slot for a TPointSymbolsFrm
 * form.
 */
using System.Runtime.CompilerServices;

namespace RtPointStylesPick.Units
{
	public sealed class RtPointStylesPick
	{
		/// <summary>
		/// Static, so every caller shares one reference. It is null until something assigns it.
		/// </summary>
		public static TPointSymbolsFrm PointSymbolsFrm;

		public static void InitializePointStylesPick(){}

		private sealed class PointStylesPickHolder
		{
			private TPointSymbolsFrm TPointSymbolsFrm;
		}

		/// <summary>
		/// RtPointSymbolsList initializes last here. Its own type initializer in turn runs the GDI,
		/// drawing and property-link units before returning.
		/// </summary>
		static RtPointStylesPick()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsList.Units.RtPointSymbolsList).TypeHandle);
			// Empty hook called after all dependencies are initialized.
			InitializePointStylesPick();
		}
	}
}
