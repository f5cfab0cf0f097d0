/*
 * Holds unit-level startup for the linked checkbox and radio group types. Its static constructor
 * forces seven units, ending with the property link unit, to initialize in order, then calls the
 * empty InitializeStdLinked.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtPropertyLink.Units;

namespace RtStdLinked.Units
{
	public sealed class RtStdLinked
	{
		/// <summary>
		/// Names this unit's two types, through one private field per type, each named after its
		/// type.
		/// </summary>
		private class StdLinkedTypes
		{
			private TRtCheckBox TRtCheckBox;
			private TRtRadioGroup TRtRadioGroup;
		}
		/// <summary>
		/// Types already initialized are skipped, and an initializer failure raises
		/// TypeInitializationException before InitializeStdLinked is reached.
		/// </summary>
		static RtStdLinked()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtPropertyLink.Units.RtPropertyLink).TypeHandle);
			InitializeStdLinked();
		}
		
		/// <summary>
		/// Has an empty body, so this class's startup does nothing beyond the forced initializers.
		/// </summary>
		public static void InitializeStdLinked()
		{
		}
	}
}
