/*
 * Two value records share the same fields, an Index, an X and Y position and a Visible flag; one
 * carries a Pen and the other a Brush. As structs they are copied on assignment, so a change to
 * Pen, Brush or Visible reaches the code that made the record only if the record is passed by
 * reference.
 */
namespace RtSeries
{
using Borland.Delphi;
using Borland.Vcl;
using RtColorPicker.Units;
using RtSeries.Units;
using RtParseFkt.Units;
using RtMath.Units;
using RtRichLabel.Units;
using RtGradientFrame.Units;
using RtLocalize.Units;
using RtVectors.Units;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.InteropServices;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
[Borland.Delphi.TUnitNameAttribute("RtSeries")]
public struct TRtPenEventArgs
{
    public int Index;
    public double X;
    public double Y;
    public System.Drawing.Pen Pen;
    public bool Visible;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
[Borland.Delphi.TUnitNameAttribute("RtSeries")]
public struct TRtBrushEventArgs
{
    public int Index;
    public double X;
    public double Y;
    public System.Drawing.Brush Brush;
    public bool Visible;
}

}
