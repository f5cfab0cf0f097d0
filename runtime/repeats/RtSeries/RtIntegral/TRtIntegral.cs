/*
 * Presents the integral of an interpolated curve as a series by deriving from the slope series and
 * swapping in integral data. Each Y comes from FInterpolation.Integral, and minima, maxima and the
 * formula caption come from the integral values. SetDefaultAxis and its search for a second
 * vertical axis are inherited unchanged, so integral series are placed on axes the same way.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using static RtLocalize.Units.RtLocalize;

namespace RtIntegral
{
  /// <summary>
  ///   Class TRtIntegral
  /// </summary>
  [TUnitName("RtIntegral")]
  public class TRtIntegral : RtDifferential.TRtDifferential
  {
    [return: RtRichLabel.TRtRichCaption]
    protected internal override string GetFormula()
    {
      string Result = null;
      // As in the slope series, only Akima, cubic spline and approximative spline get a caption;
      // any other method yields null.
      switch(FInterpolation.InterpolationMethod)
      {
        case RtInterpolationCalculations.TRtInterpolationMethod.Akima:
          {
            Result = sAkimaIntegral;
            break;
          }

        case RtInterpolationCalculations.TRtInterpolationMethod.CubicSpline:
          {
            Result = sNormalSplineIntegral;
            break;
          }

        case RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline:
          {
            Result = sApproxSplineIntegral;
            break;
          }

        default:
          break;
      }
      return Result;
    }

    /// <summary>
    /// Replaces the slope extremes of the base class with those FInterpolation keeps for the
    /// integral.
    /// </summary>
    protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMinima()
    {
      RtInterpolationCalculations.TRtDoublePoint[] Result;
      Result = FInterpolation.IntegralMinima;
      return Result;
    }

    protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMaxima()
    {
      RtInterpolationCalculations.TRtDoublePoint[] Result;
      Result = FInterpolation.IntegralMaxima;
      return Result;
    }

    /// <summary>
    /// Replaces the slope used by the base class with the integral value at AtX, so the same X
    /// range now plots the integral curve.
    /// </summary>
    public override double GetY(double AtX)
    {
      double Result;
      Result = FInterpolation.Integral(AtX);
      return Result;
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TRtIntegralClass : RtDifferential.TRtDifferential.TRtDifferentialClass
    {      
      /// <summary>
      /// Metaclass whose parent is mv, the TRtDifferentialClass instance created in that class's
      /// static constructor, matching the series' own inheritance.
      /// </summary>
      public TRtIntegralClass() : base()
      {
        FInstanceTypeHandle = typeof(TRtIntegral).TypeHandle;
        FClassParent = mv;
      }

      public override object Create_Renamed(System.ComponentModel.Component AOwner)
      {
        object Result;
        Result = new TRtIntegral(AOwner);
        return Result;
      }

      /// <summary>
      /// Stores the single metaclass instance in mw and forces the class constructor of TRtIntegral
      /// to run.
      /// </summary>
      static TRtIntegralClass()
      {
        mw = new TRtIntegralClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtIntegral).TypeHandle);
      }
    }

    /// <summary>
    /// Forces the class constructor of RtIntegral.Units.RtIntegral to run the first time this type
    /// is touched.
    /// </summary>
    static TRtIntegral()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIntegral.Units.RtIntegral).TypeHandle);
    }

    public TRtIntegral(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  }
}
