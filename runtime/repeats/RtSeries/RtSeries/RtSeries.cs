/*
 * Declares legend item styles, an internal pair holding a result at an X value, and callback
 * delegates for value transformation and drawing events.
 */
using System.Runtime.InteropServices;
using RtMath;
using RtDrawing;
using RtRichLabel;
using RtStyles;
namespace RtSeries
{
public enum LegendItemStyle: byte { Filled, HalfHorizontal, AscendingDiagonal, DescendingDiagonal }

[StructLayout(LayoutKind.Auto)] internal struct ValueAtX { public double Result, AtX; }
public delegate double TRtValueTransformation(object Sender, TRtTransformEventArgs e);
/// <summary>
/// Passed by ref so a handler can alter the args.
/// </summary>
public delegate void TRtBrushEventHandler(object Sender, ref TRtBrushEventArgs e);
public delegate void TRtPenEventHandler(object Sender, ref TRtPenEventArgs e);
public delegate void PointSymbolEventHandler(object Sender, ref PointSymbolEventArgs e);

}
