/*
 * Rebuilds series and marker objects from a type name and a dotted name path. Each builder splits
 * the path at its last dot into a reference and a short name, and resolves the reference to a
 * window control through the IO unit. It then creates the class whose registered class name equals
 * the type string, passes that control to its constructor and assigns the short name. Markers are
 * also parented to a target graph. Two private helpers give a 1-based, clamped substring and a
 * null-tolerant ordinal comparison, and TestDemo repeats the mutex start-up check.
 */
namespace RtGraph2D.Units {
  using System;
  using System.Runtime.CompilerServices;

  using Borland.Vcl;

  public sealed class RtGraph2D {
    internal static void TestDemo() {
      const string demoMutex = "Ms990469566";
      int mutexHandle = Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, false, demoMutex);
      // Exits only when the mutex did not exist before; a zero handle or an existing mutex lets
      // the method return.
      if (mutexHandle != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0) {
        Borland.Vcl.Units.Windows.CloseHandle(mutexHandle);

        Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE",
          Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
      
        System.Environment.Exit(0);
      }
    }

    /// <summary>
    /// Returns Count characters starting at 1-based Index. An Index below 1 is raised to 1, and
    /// Count is cut to the characters left: for S "ab.cd", Index 4 and Count 5, Count becomes 2 and
    /// the result is "cd". A null or empty S, an Index past the end, or a Count of zero or less
    /// yields an empty string.
    /// </summary>
    private static string CopyString(string S, int Index, int Count) {
      int len = S?.Length ?? 0;
      if (Index < 1) {
        Index = 1;
      }
      if (Index > len || Count <= 0) {
        return string.Empty;
      }
      if (Count > len - Index + 1) {
        Count = len - Index + 1;
      }
      return S.Substring(Index - 1, Count);
    }

    /// <summary>
    /// Null inputs compare as empty strings; the ordinal comparison is case-sensitive, so type
    /// names must match exactly.
    /// </summary>
    private static int CompareString(string S1, string S2) {
      return string.CompareOrdinal(S1 ?? string.Empty, S2 ?? string.Empty);
    }

    internal static RtSeries.TRtSeries GetTypedSeries(string AType, string AName) {
      // After the loop, LastDotP is the 1-based position of the last dot, or 0 when there is none
      // or AName is null.
      int LastDotP = AName?.Length ?? 0;
      while ((LastDotP > 0) && (AName[LastDotP - 1] != '.')) {
        LastDotP -= 1;
      }

      // For "Form1.Graph.S1", LastDotP is 12, so the name is "S1" and the reference is
      // "Form1.Graph"; without a dot, the whole text becomes the name and the reference is empty.
      string SerName = CopyString(AName, LastDotP + 1, 
        AName?.Length ?? 0);

      string SerRef = CopyString(AName, 1, 
        LastDotP - 1);

      // The as-cast leaves SerSource null when the resolved component is not a window control.
      Borland.Vcl.TWinControl SerSource = RtIO.Units.RtIO.GetComponentFromRef(SerRef) as TWinControl;

      RtSeries.TRtSeries SerRef_ = null;
      // Only the first matching class is created; an unrecognised type leaves SerRef_ null, and
      // null is returned without naming anything.
      if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtSeries.TRtLineSeries.LineSeriesFactory.Instance)) == 0) { 
        SerRef_ = new RtSeries.TRtLineSeries(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtSeries.TRtPointSeries.PointSeriesFactory.Instance)) == 0) { 
        SerRef_ = new RtSeries.TRtPointSeries(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtSeries.TRtPointWithErrorSeries.PointWithErrorSeriesClass.Instance)) == 
        0) { 
        SerRef_ = new RtSeries.TRtPointWithErrorSeries(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtBars.TRtBars.MetaClass.Instance)) == 0) { 
        SerRef_ = new RtBars.TRtBars(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtBubbles.TRtBubbles.BubblesFactory.Instance)) == 0) { 
        SerRef_ = new RtBubbles.TRtBubbles(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtArrows.TRtArrows.ArrowsFactory.Instance)) == 0) { 
        SerRef_ = new RtArrows.TRtArrows(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtOHLC.TRtOHLC.OhlcFactory.Instance)) == 0) { 
        SerRef_ = new RtOHLC.TRtOHLC(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtOHLC.TRtCandleSticks.CandleSticksClassInfo.Instance)) == 0) { 
        SerRef_ = new RtOHLC.TRtCandleSticks(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtLinearRegression.TRtLinearRegression.LinearRegressionFactory.Instance)) == 0) { 
        SerRef_ = new RtLinearRegression.TRtLinearRegression(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtPolynomial.TRtPolynomial.PolynomialFactory.Instance)) == 0) { 
        SerRef_ = new RtPolynomial.TRtPolynomial(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtFitting.TRtFittedLine.FittedLineFactory.Instance)) == 0) { 
        SerRef_ = new RtFitting.TRtFittedLine(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtMovingAverage.TRtMovingAverage.MovingAverageFactory.Instance)) == 0) { 
        SerRef_ = new RtMovingAverage.TRtMovingAverage(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtInterpolation.TRtInterpolation.InterpolationFactory.Instance)) == 0) { 
        SerRef_ = new RtInterpolation.TRtInterpolation(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtDifferential.TRtDifferential.DifferentialFactory.Instance)) == 0) { 
        SerRef_ = new RtDifferential.TRtDifferential(SerSource);
      } else if (CompareString(AType, RtSeries.TRtSeries.ClassName(
        RtIntegral.TRtIntegral.RtIntegralFactory.Instance)) == 0) { 
        SerRef_ = new RtIntegral.TRtIntegral(SerSource);
      }

      if (SerRef_ != null) {
        SerRef_.Name = SerName;
      }
      
      return SerRef_;
    }

    /// <summary>
    /// Uses the same path parsing and type dispatch as GetTypedSeries, but compares against control
    /// class names for the four marker kinds.
    /// </summary>
    internal static RtMarkers.TRtMovable GetTypedMarker(string AType, string AName, TRtGraph2D ToGraph) {
      int LastDotP = AName?.Length ?? 0;
      while ((LastDotP > 0) && (AName[LastDotP - 1] != '.')) {
        LastDotP -= 1;
      }

      string SerName = CopyString(AName, LastDotP + 1, 
        AName?.Length ?? 0);

      string SerRef = CopyString(AName, 1, 
        LastDotP - 1);

      Borland.Vcl.TWinControl SerSource = RtIO.Units.RtIO.GetComponentFromRef(SerRef) as TWinControl;
      RtMarkers.TRtMovable SerRef_ = null;
      if (CompareString(AType, Borland.Vcl.TControl.ClassName(
        RtMarkers.TRtHorizontalMarker.HorizontalMarkerFactory.Instance)) == 
          0) { 
        SerRef_ = new RtMarkers.TRtHorizontalMarker(SerSource);
      } else if (CompareString(AType, Borland.Vcl.TControl.ClassName(
        RtMarkers.TRtVerticalMarker.VerticalMarkerFactory.Instance)) == 
        0) { 
        SerRef_ = new RtMarkers.TRtVerticalMarker(SerSource);
      } else if (CompareString(AType, Borland.Vcl.TControl.ClassName(
        RtMarkers.TRtCrossHair.CrossHairFactory.Instance)) == 0) { 
        SerRef_ = new RtMarkers.TRtCrossHair(SerSource);
      } else if (CompareString(AType, Borland.Vcl.TControl.ClassName(
        RtMarkers.TRtLabelWithArrowMarker.LabelWithArrowMarkerFactory.Instance)) == 
        0) { 
        SerRef_ = new RtMarkers.TRtLabelWithArrowMarker(SerSource);
      }

      if (SerRef_ != null) {
        SerRef_.Name = SerName;
        // Parent is set after Name, and only when a marker was created; ToGraph is not used
        // otherwise.
        SerRef_.Parent = ToGraph;
      }
      
      return SerRef_;
    }
  }
}
