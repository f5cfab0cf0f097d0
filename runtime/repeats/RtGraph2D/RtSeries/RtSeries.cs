/*
 * Defines legend fill styles, an interpolation result record, and event delegates for symbols,
 * brushes, pens and value transforms.
 */
using System.Runtime.InteropServices;
using RtGDI;
using RtParseFkt;
using RtStyles;

namespace RtSeries {
  [StructLayout(LayoutKind.Auto)]
  internal struct InterpolationResult {
    public double Result;
    public double SampleX;
  }
  public enum LegendItemStyle : byte {
    Filled = 0,
    HalfHorizontal = 1,
    AscendingDiagonal = 2,
    DescendingDiagonal = 3
  }
  /// <summary>
  /// Arguments pass by ref, so a handler may replace or modify them for the caller.
  /// </summary>
  public delegate void PointSymbolEventHandler(object Sender, ref PointSymbolEventArgs e);
  public delegate void TRtBrushEventHandler(object Sender, ref TRtBrushEventArgs e);
  public delegate void TRtPenEventHandler(object Sender, ref TRtPenEventArgs e);
  public delegate double TRtValueTransformation(object Sender, TRtTransformEventArgs e);
}
