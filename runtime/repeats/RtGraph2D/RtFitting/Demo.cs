/*
 * Declares an argument record that pairs an X value with a coefficient array, and a TWinControl
 * subclass whose public Color property and stored_Color method forward to the base control's own
 * members.
 */
namespace RtFitting 
{
  using System.ComponentModel;
  using System.Drawing;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.SysUtils;
  /// <summary>
  /// Auto layout lets the runtime reorder the fields, so this struct has no fixed memory layout to
  /// rely on.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  public struct TRtFittingFunctionArgs 
  { 
    public double X;
    public double[] Coefficients; 
  }
}

namespace RtGraphEdit 
{
  using System.ComponentModel;
  using System.Drawing;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.SysUtils;
  using Borland.Vcl; // Hack components
  internal class TColorHack : TWinControl 
  {
    /// <summary>
    /// The new modifier hides the inherited member, and reads and writes go straight to base, so
    /// reaching Color through a TColorHack reference changes nothing about the control's behaviour.
    /// </summary>
    public new TColor Color { get { return base.Color; } set { base.Color = value; }}
    public new bool stored_Color() { return base.stored_Color(); }
    public TColorHack(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }
  }
}
