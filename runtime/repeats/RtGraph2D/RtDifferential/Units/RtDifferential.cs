#pragma warning disable 109
namespace RtDifferential.Units {
public sealed class RtDifferential {
/// <summary>
/// The runtime calls this once, before the first access to any static member of the class, so every
/// dependency below is ready by the time other code touches this unit.
/// </summary>
static RtDifferential() {
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  // The platform units above come first, so the Rt units from here on can rely on them during
  // their own initialization.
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
  // Initializing RtSeries pulls in its own longer list, including RtLegend, RtGraph2D and RtIO;
  // any of those already run here are skipped there.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
// Runs last, after every dependency is initialized, so code placed in the hook can use any of the
// units listed above.
InitializeDifferential();
}

  public static void InitializeDifferential()
{
}
}
}
