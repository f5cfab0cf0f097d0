using System;
using RtGDI;
using RtDrawing;
using RtMath;
using System.Drawing.Drawing2D;
using RtUndoStack;
using System.Drawing;
using System.ComponentModel;
namespace RtStyles
{
/// <summary>
/// Defines a TRtGradientSettings to be used as a linear, radial or elliptical gradient.
/// </summary>
public partial class TRtGradientSettings
{
    /// <summary>
    /// Invoked by Modified after every accepted change and after Assign; may be null, in which case
    /// changes go unreported.
    /// </summary>
    private ModifiedCallback mModifiedCallBack;
    /// <summary>
    /// Optional; when null, changes are applied without being recorded for undo.
    /// </summary>
    private TRtUndoStack FUndoStack;
    private bool FVisible;
    private TRtGradientStyle FStyle;
    private int FFirstColor;
    private int FMiddleColor;
    private int FLastColor;
    private float FLinearAngle;
    private float FLinearCenter;
    private PointF FRadialCenter;
}
}
