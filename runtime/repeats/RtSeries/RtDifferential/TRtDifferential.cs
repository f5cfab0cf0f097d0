/*
 * Presents the slope of an interpolated curve as its own series, reusing everything from
 * TRtInterpolation but answering each Y query with FInterpolation's slope. It also reports the
 * slope's own minima, maxima and formula caption. GetFormula picks a localized caption from the
 * interpolation method. SetDefaultAxis attaches the series to the graph's primary X axis and to a
 * vertical Y axis other than the primary one, and at design time offers to create that axis. The
 * nested metaclass and the static constructors force the unit's class constructor to run before
 * instances are made.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using static RtLocalize.Units.RtLocalize;

namespace RtDifferential
{
  /// <summary>
  ///  Class TRtDifferential
  /// </summary>
  [TUnitName("RtDifferential")]
  public class TRtDifferential : RtInterpolation.TRtInterpolation
  {
    [return: RtRichLabel.TRtRichCaption]
    protected internal override string GetFormula()
    {
      string Result = null;
      // Only the three listed methods have a caption; any other method falls through to default
      // and the result stays null.
      switch(FInterpolation.InterpolationMethod)
      {
        case RtInterpolationCalculations.TRtInterpolationMethod.Akima:
          {
            Result = sAkimaDiff;
            break;
          }

        case RtInterpolationCalculations.TRtInterpolationMethod.CubicSpline:
          {
            Result = sNormalSplineDiff;
            break;
          }

        case RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline:
          {
            Result = sApproxSplineDiff;
            break;
          }

        default:
          break;
      }
      return Result;
    }

    /// <summary>
    /// Extremes of the slope, not of the interpolated curve itself, taken from FInterpolation's
    /// differential values.
    /// </summary>
    protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMinima()
    {
      RtInterpolationCalculations.TRtDoublePoint[] Result;
      Result = FInterpolation.DifferentialMinima;
      return Result;
    }

    protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMaxima()
    {
      RtInterpolationCalculations.TRtDoublePoint[] Result;
      Result = FInterpolation.DifferentialMaxima;
      return Result;
    }

    /// <summary>
    /// Each Y is the interpolation's slope at AtX, so plotting over the same X range draws the
    /// slope curve instead of the curve.
    /// </summary>
    public override double GetY(double AtX)
    {
      double Result;
      Result = FInterpolation.Slope(AtX);
      return Result;
    }

    public override void SetDefaultAxis(RtGraph2D.TRtGraph2D FromGraph)
    {
      int I;
      XAxis = FromGraph.PrimaryXAxis;
      {
        // _I is the last index plus one, so with ControlCount 3 the loop visits I = 0, 1, 2; with
        // no child controls the body never runs.
        var _I = ((TWinControl)FromGraph).ControlCount - 1;
        I = 0;
        if (_I >= I) 
        {
          _I++;
          do 
          {
            // The first control that is an axis, vertical, not a slave axis and not the primary Y
            // axis wins. YAxis is not cleared beforehand, so when nothing matches it keeps its
            // earlier value.
            if ((!object.Equals(((TWinControl)FromGraph).get_Controls(I), FromGraph.PrimaryYAxis)) && (((TWinControl)FromGraph).get_Controls(I) is RtAxis.TRtAxis) && (!(((TWinControl)FromGraph).get_Controls(I) as RtAxis.TRtAxis).Horizontal) && (!(((TWinControl)FromGraph).get_Controls(I) as RtAxis.TRtAxis).IsSlaveAxis))
            {
              YAxis = (RtAxis.TRtAxis)(((TWinControl)FromGraph).get_Controls(I));
              break;
            }

            I++;
          }
          while (I != _I);
        }
      }
      // The prompt appears only in the designer and only when no Y axis is set at all; at run time
      // a null YAxis stays null.
      if ((YAxis == null) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
      {
        // A dialog result of 6 creates a new axis; any other answer puts the series on the primary
        // Y axis.
        if (Borland.Vcl.Units.Dialogs.MessageDlg(sNoSecondaryAxis, TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == 6)
        {
          // The new axis is owned by the graph's owner, placed at the graph's right edge and half
          // its height, parented to the graph and given a name unique among the owner's
          // components.
          RtAxis.TRtAxis NewAxis = new RtAxis.TRtAxis(TComponentHelper.get_Owner(FromGraph));
          ((TControl)NewAxis).Left = ((TControl)FromGraph).Width;
          ((TControl)NewAxis).Top = ((TControl)FromGraph).Height / 2;
          ((TControl)NewAxis).Parent = (TWinControl)FromGraph;
          ((TControl)NewAxis).Name = RtIO.Units.RtIO.UniqueName(TComponentHelper.get_Owner(FromGraph), "YAxis");
          NewAxis.Caption = "2nd Y-Axis";
          NewAxis.Calculate();
          NewAxis.Modified();
          YAxis = NewAxis;
        }
        else
        {
          YAxis = FromGraph.PrimaryYAxis;
        }
      }
        
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TRtDifferentialClass : RtInterpolation.TRtInterpolation.TRtInterpolationClass
    {      
      /// <summary>
      /// Metaclass for TRtDifferential: it records the instance type handle and takes its parent
      /// metaclass from mm, and Create_Renamed builds a new series for the given owner.
      /// </summary>
      public TRtDifferentialClass() : base()
      {
        FInstanceTypeHandle = typeof(TRtDifferential).TypeHandle;
        FClassParent = mm;
      }

      public override object Create_Renamed(System.ComponentModel.Component AOwner)
      {
        object Result;
        Result = new TRtDifferential(AOwner);
        return Result;
      }

      static TRtDifferentialClass()
      {
        // The single metaclass instance goes into mv, which TRtIntegralClass uses as its parent.
        // The class constructor of TRtDifferential is then forced to run.
        mv = new TRtDifferentialClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtDifferential).TypeHandle);
      }
    }

    static TRtDifferential()
    {
      // Forces the class constructor of RtDifferential.Units.RtDifferential to run the first time
      // this type is touched.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDifferential.Units.RtDifferential).TypeHandle);
    }

    public TRtDifferential(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  }
}
