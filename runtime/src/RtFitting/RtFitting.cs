/*
 * Declares a record that pairs one input value with an array of coefficients, alongside an empty
 * unit class in its own namespace.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace RtFitting
{
  #region Records
  [TUnitName("RtFitting")]
  [StructLayout(LayoutKind.Auto)]
  public struct TRtFittingFunctionArgs
  {
    public double X;
    /// <summary>
    /// An array reference, so copies of the struct share the same coefficient array.
    /// </summary>
    public double[] Coefficients;
  } // struct TRtFittingFunctionArgs
  #endregion
}
namespace RtFitting.Units
{
  [Borland.Vcl.EditorBrowsable(Borland.Vcl.EditorBrowsableState.Never)]
  public partial class RtFitting
  {
  }
}
