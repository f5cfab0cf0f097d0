/*
 * Initializes the VCL units and the area-style list unit in order when this class's type
 * initializer first runs. It also exposes one process-wide static slot for a TAreaStylesFrm form.
 */
using System.Runtime.CompilerServices;

namespace RtAreaStylesPick.Units
{
	public sealed class RtAreaStylesPick
	{
		/// <summary>
		/// Static, so every caller shares one reference. It is null until something assigns it.
		/// </summary>
		public static TAreaStylesFrm AreaStylesFrm;

		public static void InitializeAreaStylesPick(){}

		private sealed class AreaStylesPickHolder
		{
			private TAreaStylesFrm TAreaStylesFrm;
		}

		/// <summary>
		/// RtAreaStylesList is initialized last among the dependencies, after the VCL form and
		/// control units it relies on.
		/// </summary>
		static RtAreaStylesPick()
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
			RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle);
			// Empty hook called after all dependencies are initialized.
			InitializeAreaStylesPick();
		}
	}
}
