/*
 * Runs the static initialisers of the listed runtime, VCL and property-link units, then
 * InitializeStdLinked, from its static constructor; the nested holder declares one private static
 * field each of TRtCheckBox and TRtRadioGroup.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RtStdLinked.Units
{
	public sealed class RtStdLinked
	{
		/// <summary>
		/// The CLR runs this at most once, before the class is first used; units already
		/// initialised are skipped, and InitializeStdLinked comes after the listed calls.
		/// </summary>
		static RtStdLinked()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			InitializeStdLinked();
		}
		
		public static void InitializeStdLinked()
		{
		}
		private static class LinkedControlTypeHolder
		{
			private static TRtCheckBox TRtCheckBox;
			private static TRtRadioGroup TRtRadioGroup;
		}
	}
}
