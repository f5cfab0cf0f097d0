/*
 * Keeps static step-fraction tables for labels, major ticks and minor ticks, plus a shared
 * calculating flag and a check that exits when a named mutex is newly created.
 */
namespace RtAxis.Units {
  using System;
  using System.Runtime.CompilerServices;

  using Borland.Vcl;

  public sealed class RtAxis {
    internal static double[] cLabelParts = new double[] {1.0, 0.5, 0.2};
    internal static double[] cMajorParts = new double[] {0.5, 0.5, 0.1};
    internal static double[] cMinorParts = new double[] {0.1, 0.1, 0.02};
    internal static bool FCalculating = false;

    internal static void TestDemo() {
      const string demoMutex = "Ms990469566";
      int mutexHandle = Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, false, demoMutex);
      // A zero last error after a nonzero handle means the mutex was not already present;
      // otherwise the method returns and nothing happens.
      if (mutexHandle != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0) {
        Borland.Vcl.Units.Windows.CloseHandle(mutexHandle);

        Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE",
          Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
      
        System.Environment.Exit(0);
      }
    }
  }
}
