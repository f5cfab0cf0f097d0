#pragma warning disable 109
namespace RtIntegral.Units {
public sealed class RtIntegral {
/// <summary>
/// Runs once, before any static member of this class is first used.
/// </summary>
static RtIntegral() {
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFunctionSeries.Units.RtFunctionSeries).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolationCalculations.Units.RtInterpolationCalculations).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
  // RtDifferential's constructor also initializes RtGraph2D, RtUndoStack, RtLocalize,
  // RtInterpolation and RtSeries. So when the next four calls are reached, those units are already
  // set up and the calls do nothing.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDifferential.Units.RtDifferential).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolation.Units.RtInterpolation).TypeHandle);
// Runs after every unit listed above is initialized.
InitializeIntegral();
}

  public static void InitializeIntegral()
{
}
}
}
