/*
 * Initializes the long list of platform units and Rt units that series code depends on, then runs
 * its initialization hook. The list includes the math, parsing, regression, marker and editing
 * units, as well as RtLegend, which in turn lists RtSeries. Because of that cycle, the order of
 * the calls decides which unit finishes first. TestDemo repeats the legend unit's check with the
 * same mutex name, so both checks look at the same system-wide object: the process continues only
 * if some other process already created that mutex.
 */
#pragma warning disable 109
namespace RtSeries.Units {
public sealed class RtSeries {
/// <summary>
/// Runs once, before the first static member access. Units already initialized by another unit's
/// list are skipped.
/// </summary>
static RtSeries() {
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
  // This enters RtLegend's static constructor, and that constructor lists RtSeries. Since RtSeries
  // is still initializing on this thread, that nested request returns at once, and RtLegend
  // finishes while RtSeries is only partly set up.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
  // The parsing unit is initialized before RtFunctionSeries, which comes a few lines later.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtParseFkt.Units.RtParseFkt).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFunctionSeries.Units.RtFunctionSeries).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraphEdit.Units.RtGraphEdit).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLinearRegression.Units.RtLinearRegression).TypeHandle);
  // RtIO comes last here, so every other unit in this list is ready before it.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
InitializeSeries();
}

  internal static void TestDemo() {
    // Handle from CreateMutex, where 0 means the call failed.
    int lMutex;
    // Uses the same mutex name as the legend unit, so both checks test the same named object.
    lMutex = Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, false, "Ms990469566");
    // The demo path is taken only when the mutex was just created by this call, with a nonzero
    // handle and a last error of 0. If the call failed, or the mutex already existed, the method
    // falls through and returns normally.
    if (lMutex != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0) {
      Borland.Vcl.Units.Windows.CloseHandle(lMutex);
      // Shows a blocking error dialog with only an Abort button, and its result is not used.
      Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
      // Terminates the process, so TestDemo never returns on this path.
      Borland.Delphi.Units.System.Halt();
    }    
  }

  /// <summary>
  /// Called at the end of the static constructor, after all the units above are initialized.
  /// </summary>
  public static void InitializeSeries()
{
}
}
}
