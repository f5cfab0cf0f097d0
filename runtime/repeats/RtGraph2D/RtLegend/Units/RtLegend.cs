#pragma warning disable 109
namespace RtLegend.Units {
public sealed class RtLegend {
/// <summary>
/// Runs once, before the first use of any static member. The Windows and Messages units are listed
/// before the Rt units that use them.
/// </summary>
static RtLegend() {
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
  // RtSeries's own static constructor also lists RtLegend, so the two units form a cycle. If one
  // of them is already being initialized on the same thread, RunClassConstructor returns at once
  // without waiting, so the order of this list decides which unit is fully set up first.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtOHLC.Units.RtOHLC).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
InitializeLegend();
}

  internal static void TestDemo() {
    // The mutex handle is kept as a plain int, and 0 means CreateMutex failed.
    int lMutex;
    // Asks for a named mutex with default security and without taking ownership. It creates the
    // mutex if none with that name exists, otherwise it opens the existing one.
    lMutex = Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, false, "Ms990469566");
    // A nonzero handle together with a last error of 0 means this call created the mutex, so no
    // other process had created one with this name. If the mutex already existed, GetLastError is
    // nonzero and the method returns normally.
    if (lMutex != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0) {
      // The handle is closed before the dialog blocks, so this process does not keep the newly
      // created mutex alive while it waits for the user.
      Borland.Vcl.Units.Windows.CloseHandle(lMutex);
      Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
      // Ends the program after the user dismisses the dialog, so control never returns to the
      // caller on this path.
      Borland.Delphi.Units.System.Halt();
    }    
  }

  /// <summary>
  /// Runs after all the dependencies above are initialized.
  /// </summary>
  public static void InitializeLegend()
{
}
}
}
