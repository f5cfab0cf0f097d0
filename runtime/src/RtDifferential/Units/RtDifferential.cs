/*
 * Makes sure a fixed set of platform and charting units have started up, in a fixed order, before
 * this unit counts as loaded. The static constructor passes each listed unit's type to
 * RuntimeHelpers.RunClassConstructor and then calls the module hook. The hook's body is empty, so
 * the only work this unit does at start-up is setting that order.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using RtFunctionSeries.Units;
using RtInterpolationCalculations.Units;
using RtRichLabel.Units;
using RtInterpolation.Units;
using RtGraph2D.Units;
using RtUndoStack.Units;
using RtLocalize.Units;
using RtAxis.Units;
using Borland.Vcl.Units;
using RtIO.Units;
using RtSeries.Units;

namespace RtDifferential.Units
{
	public sealed class RtDifferential
	{
		/// <summary>
		/// The runtime runs this at most once, on the first access to any static member. Because
		/// the constructor is written out explicitly, the class is not marked beforefieldinit, so
		/// an outside call to InitializeDifferentialModule also triggers it first.
		/// </summary>
		static RtDifferential()
		{
			// Each call runs that type's static constructor only if it has not run yet. A unit
			// that is already initialised returns at once, so a unit that many units list still
			// starts only once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFunctionSeries.Units.RtFunctionSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolationCalculations.Units.RtInterpolationCalculations).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolation.Units.RtInterpolation).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
			// This runs after every unit in the list above has initialised.
			InitializeDifferentialModule();
		}


		#region Static Methods

		/// <summary>
		/// The body is empty, so calling this from outside only ensures that the static constructor
		/// above has run.
		/// </summary>
		public static void InitializeDifferentialModule()
		{
		}

		#endregion
	}
}
