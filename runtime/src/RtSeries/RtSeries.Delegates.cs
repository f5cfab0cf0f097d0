/*
 * Declares series-side helper types: a struct that pairs a result with the x it was taken at, a
 * legend fill style enum, event delegates for symbol, brush and pen handling, and a transformation
 * delegate that returns a double.
 */
namespace RtSeries
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct XEvaluation
    {
        public double Result;
        public double AtX;
    }

    [TUnitName("RtSeries")]
    public enum LegendItemStyle : byte
    {
        Filled = 0,
        HalfHorizontal = 1,
        AscendingDiagonal = 2,
        DescendingDiagonal = 3
    }

    /// <summary>
    /// e is passed by ref, so a handler may replace the argument value and the raiser sees the
    /// replacement; the same holds for the brush and pen handlers.
    /// </summary>
    [TUnitName("RtSeries")]
    public delegate void PointSymbolEventHandler(object Sender, ref PointSymbolEventArgs e);

    [TUnitName("RtSeries")]
    public delegate void TRtBrushEventHandler(object Sender, ref TRtBrushEventArgs e);

    [TUnitName("RtSeries")]
    public delegate void TRtPenEventHandler(object Sender, ref TRtPenEventArgs e);

    [TUnitName("RtSeries")]
    public delegate double TRtValueTransformation(object Sender, TRtTransformEventArgs e);
}
