using RtGDI;
using RtDrawing;
using RtMath;
using System.Windows.Forms;
namespace RtTuneColors
{
/// <summary>
/// A call back that is invoked when a color has been selected in a class derived from TuneColors.TRtCustomTuneColors.
/// </summary>
public delegate void SetColorsCallback([TRtColor] int Value);

}
