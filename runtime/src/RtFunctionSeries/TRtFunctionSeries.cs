/*
 * Fits a calculated function to a series' X/Y data and draws it as a sampled curve over a display
 * range. The calculation range and display range can each follow the data's X extent or be fixed,
 * and they can be tied together. Property setters record undo entries and reset FLastCount to
 * zero, so the next Calculate call runs again. Calculate finds the X extent, runs
 * CalculateFunction (limits, then the calculation object, then a Y-range scan), and flags the
 * points as stale. PaintGr later rebuilds them through CalculatePoints. Settings round-trip
 * through binary streams, XML nodes and INI sections, and a nested factory creates instances.
 */
using Borland.Vcl;
using Borland.Delphi;
using RtRichLabel;
using RtSeries;
using RtIO;
using RtStringFunctions;
using RtVectors;
using RtLocalize.Units;
using System.ComponentModel;
namespace RtFunctionSeries
{
  [Borland.Delphi.TUnitNameAttribute("RtFunctionSeries")]
  public class TRtFunctionSeries : RtSeries.TRtLineSeries
  {
    /// <summary>
    /// Bit mask tested against the VCL component state. When the bit is set, SetWeight pre-fills an
    /// empty weight vector and CalculateFunction leaves the value transformations off the
    /// calculation object.
    /// </summary>
    private const int ComponentStateDesigning = 16;
    /// <summary>
    /// Calculation object that does the fitting. CalculateFunction loads it with data, weight and
    /// range before each Calculate. The weight value transformation is also stored on it directly.
    /// Nothing in this class creates it, so it must be set before Calculate reaches
    /// CalculateFunction.
    /// </summary>
    protected internal TRtCalculation FCalculation;
    /// <summary>
    /// Optional per-point weights handed to the calculation. SetWeight registers this series for
    /// free notification on every non-null vector assigned.
    /// </summary>
    protected internal RtVectors.TRtCustomDoubleVector FWeight;
    /// <summary>
    /// When true, SetLimits overwrites FCalcStart with XStart on each calculation. A stored manual
    /// start is only kept while this is false.
    /// </summary>
    protected internal bool FAutoStart;
    protected internal bool FAutoStop;
    /// <summary>
    /// The display auto flags matter only while FCoupleCalculationAndDisplay is false. Coupling
    /// makes SetLimits copy the calculation range into the display range.
    /// </summary>
    protected internal bool FDisplayAutoStart;
    protected internal bool FDisplayAutoStop;
    protected internal bool FCoupleCalculationAndDisplay;
    /// <summary>
    /// Enables two things: clipping to the graph's drawing area in PaintGr, and, in
    /// CalculateFunction, dropping this series' Y extent when another visible non-function series
    /// shares the Y axis.
    /// </summary>
    protected internal bool FClipYValues;
    protected internal double FCalcStart;
    protected internal double FCalcStop;
    protected internal double FDisplayStart;
    protected internal double FDisplayStop;
    protected internal Borland.Vcl.TNotifyEvent mCalculated;
    protected internal TRtCalculationErrorHandler mCalculationError;
    /// <summary>
    /// Set when the last CalculateFunction threw. CalculatePoints then produces no points until a
    /// later calculation succeeds.
    /// </summary>
    internal bool FCalculationFailed;

    /// <summary>
    /// The undo entry is pushed before the field changes, so the stack holds the old vector.
    /// Resetting FLastCount makes the next Calculate run again even when the data count has not
    /// grown.
    /// </summary>
    internal void SetWeight(RtVectors.TRtCustomDoubleVector Value)
    {
      if (!object.Equals(FWeight, Value))
      {
        if (this.FUndoStack != null)
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsWeight, "Weight");
        this.FWeight = Value;
        this.FLastCount = 0;
        // Only in the state flagged by ComponentStateDesigning, and only for an empty concrete
        // TRtDoubleVector: ten weights of 1.0 are appended. Other vector kinds and non-empty
        // vectors are left alone.
        if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) != 0 && this.FWeight != null && this.FWeight.Count == 0 && this.FWeight is RtVectors.TRtDoubleVector)
        {
          int i = 10;
          do
          {
            (this.FWeight as RtVectors.TRtDoubleVector).Add(1d);
            i--;
          }
          while (i != 0);
        }
        // Free notification is requested on the new value only. A vector that is replaced gets no
        // matching removal here.
        if (Value != null)
          Value.FreeNotification(this);
      }
    }
    
    /// <summary>
    /// AutoStart, AutoStop, DisplayAutoStart and DisplayAutoStop share one undo pattern. Switching
    /// the flag on pushes a group holding both the manual range value and the flag. Switching it
    /// off pushes the flag alone.
    /// </summary>
    internal void SetAutoStart(bool Value)
    {
      if (this.FAutoStart != Value)
      {
        if (this.FUndoStack != null)
        {
          // Turning auto on lets SetLimits overwrite FCalcStart with XStart. The current manual
          // start is therefore captured in the same undo group, so one undo restores both values.
          if (!this.FAutoStart)
          {
            this.FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsAutoStart);
            this.FUndoStack.PushProperty(this, "", "CalculationStart");
            this.FUndoStack.PushProperty(this, "", "AutoStart");
            this.FUndoStack.StopGroup();
          }
          else
            this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsAutoStart, "AutoStart");
        }
        this.FAutoStart = Value;
        // Only switching auto on forces a recalculation. Switching it off keeps the last computed
        // start as the new manual value, so nothing changes until the next data change.
        if (this.FAutoStart)
          this.FLastCount = 0;
      }
    }
    
    internal void SetAutoStop(bool Value)
    {
      if (this.FAutoStop != Value)
      {
        if (this.FUndoStack != null)
        {
          if (!this.FAutoStop)
          {
            this.FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsAutoStop);
            this.FUndoStack.PushProperty(this, "", "CalculationStop");
            this.FUndoStack.PushProperty(this, "", "AutoStop");
            this.FUndoStack.StopGroup();
          }
          else
            this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsAutoStop, "AutoStop");
        }
        this.FAutoStop = Value;
        // Only switching AutoStop on forces a recalculation. Switching it off keeps FCalcStop,
        // which SetLimits last set to XStop.
        if (this.FAutoStop)
          this.FLastCount = 0;
      }
    }
    
    internal void SetDisplayAutoStart(bool Value)
    {
      if (this.FDisplayAutoStart != Value)
      {
        if (this.FUndoStack != null)
        {
          if (!this.FDisplayAutoStart)
          {
            this.FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStart);
            this.FUndoStack.PushProperty(this, "", "DisplayStart");
            this.FUndoStack.PushProperty(this, "", "DisplayAutoStart");
            this.FUndoStack.StopGroup();
          }
          else
            this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStart, "DisplayAutoStart");
        }
        this.FDisplayAutoStart = Value;
        // Switching DisplayAutoStart on only affects the next recalculation when the ranges are
        // not coupled. That is the only case in which SetLimits reads this flag.
        if (this.FDisplayAutoStart)
          this.FLastCount = 0;
      }
    }
    
    internal void SetDisplayAutoStop(bool Value)
    {
      if (this.FDisplayAutoStop != Value)
      {
        if (this.FUndoStack != null)
        {
          if (!this.FDisplayAutoStop)
          {
            this.FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStop);
            this.FUndoStack.PushProperty(this, "", "DisplayStop");
            this.FUndoStack.PushProperty(this, "", "DisplayAutoStop");
            this.FUndoStack.StopGroup();
          }
          else
            this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStop, "DisplayAutoStop");
        }
        this.FDisplayAutoStop = Value;
        if (this.FDisplayAutoStop)
          this.FLastCount = 0;
      }
    }
    
    /// <summary>
    /// Coupling makes SetLimits overwrite both display bounds with the calculation bounds.
    /// Switching it on therefore records both display values in the undo group. Any change resets
    /// FLastCount, because Calculate also widens the X range differently depending on this flag.
    /// </summary>
    internal void SetCoupleCalculationAndDisplay(bool Value)
    {
      if (this.FCoupleCalculationAndDisplay != Value)
      {
        if (this.FUndoStack != null)
        {
          if (!this.FCoupleCalculationAndDisplay)
          {
            this.FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsCoupleCalculationAndDisplay);
            this.FUndoStack.PushProperty(this, "", "DisplayStop");
            this.FUndoStack.PushProperty(this, "", "DisplayStart");
            this.FUndoStack.PushProperty(this, "", "CoupleCalculationAndDisplay");
            this.FUndoStack.StopGroup();
          }
          else
            this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsCoupleCalculationAndDisplay, "CoupleCalculationAndDisplay");
        }
        this.FCoupleCalculationAndDisplay = Value;
        this.FLastCount = 0;
      }
    }
    
    /// <summary>
    /// The flag affects both the painted clip and CalculateFunction's Y extent, so a full
    /// recalculation is forced rather than just a repaint.
    /// </summary>
    internal void SetClipYValues(bool Value)
    {
      if (this.FClipYValues != Value)
      {
        if (this.FUndoStack != null)
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsClipYValues, "ClipYValues");
        this.FClipYValues = Value;
        this.FLastCount = 0;
      }
    }
    
    /// <summary>
    /// Plain getter registered with the expression parser in RegisterVariables under the name
    /// CalculationStart. The three getters that follow are registered the same way.
    /// </summary>
    internal double GetCalcStart()
    {
      double Result = default(double);
      Result = this.FCalcStart;
      return Result;
    }
    
    /// <summary>
    /// SetCalcStart and SetCalcStop store the value even while AutoStart or AutoStop is on. The
    /// next SetLimits call then replaces it with the data extent.
    /// </summary>
    internal void SetCalcStart(double Value)
    {
      if (this.FCalcStart != Value)
      {
        if (this.FUndoStack != null)
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsCalculationStart, "CalculationStart");
        this.FCalcStart = Value;
        this.FLastCount = 0;
      }
    }
    
    internal double GetCalcStop()
    {
      double Result = default(double);
      Result = this.FCalcStop;
      return Result;
    }
    
    internal void SetCalcStop(double Value)
    {
      if (this.FCalcStop != Value)
      {
        if (this.FUndoStack != null)
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsCalculationStop, "CalculationStop");
        this.FCalcStop = Value;
        this.FLastCount = 0;
      }
    }
    
    internal double GetDisplayStart()
    {
      double Result = default(double);
      Result = this.FDisplayStart;
      return Result;
    }
    
    /// <summary>
    /// A start to the left of the current X extent may widen that extent (Calculate stretches
    /// xStart to a fixed display start), so it forces a full recalculation. A start inside the
    /// extent only needs the points resampled.
    /// </summary>
    internal void SetDisplayStart(double Value)
    {
      if (this.FDisplayStart != Value)
      {
        if (this.FUndoStack != null)
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayStart, "DisplayStart");
        this.FDisplayStart = Value;
        if (this.FDisplayStart < this.XStart)
          this.FLastCount = 0;
        else
          this.PointsModified();
      }
    }
    
    internal double GetDisplayStop()
    {
      double Result = default(double);
      Result = this.FDisplayStop;
      return Result;
    }
    
    /// <summary>
    /// Mirror of SetDisplayStart. A stop beyond XStop can widen the extent and forces a full
    /// recalculation; otherwise only the points are marked modified.
    /// </summary>
    internal void SetDisplayStop(double Value)
    {
      if (this.FDisplayStop != Value)
      {
        if (this.FUndoStack != null)
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayStop, "DisplayStop");
        this.FDisplayStop = Value;
        if (this.FDisplayStop > this.XStop)
          this.FLastCount = 0;
        else
          this.PointsModified();
      }
    }
    
    /// <summary>
    /// Does nothing below FMinCount points. Otherwise it fixes the ranges, runs the calculation and
    /// scans the fitted curve for its Y extent. Exceptions from the calculation or from GetY
    /// propagate to Calculate, which turns them into the failed state. OnCalculated fires only when
    /// every step succeeds.
    /// </summary>
    protected internal virtual void CalculateFunction()
    {
      if (this.FCount >= this.FMinCount)
      {
        // Must run before the calculation is loaded, because it may replace FCalcStart and
        // FCalcStop with the current X extent.
        this.SetLimits();
        this.FCalculation.OutliersVisible = this.OutliersVisible;
        this.FCalculation.XData = this.XData;
        this.FCalculation.YData = this.YData;
        this.FCalculation.Weight = this.FWeight;
        this.FCalculation.Start = this.FCalcStart;
        this.FCalculation.Stop = this.FCalcStop;
        // Value transformations are passed on only outside the state flagged by
        // ComponentStateDesigning. In that state the calculation object keeps whatever
        // transformations it already holds.
        if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) == 0)
        {
          this.FCalculation.mXValueTransformation = this.get_XValueTransformation();
          this.FCalculation.mYValueTransformation = this.get_YValueTransformation();
        }
        this.FCalculation.Calculate();
        double Width = default(double);
        double x = default(double);
        double yMin = default(double);
        double yMax = default(double);
        // One sample per unit of X axis width. For example, a display range of 0 to 10 on an axis
        // of width 500 gives a step of 0.02, so 501 samples are taken from 0 to 10.
        Width = (this.FDisplayStop - this.FDisplayStart) / XAxis.Width;
        x = this.FDisplayStart;
        // Seeded with inverted extremes so the first sample sets both. If DisplayStop is below
        // DisplayStart the loop never runs, and yMin and yMax stay inverted.
        yMin = Borland.Vcl.Units.Math.MaxDouble;
        yMax = -Borland.Vcl.Units.Math.MaxDouble;
        while (x <= this.FDisplayStop)
        {
          double y = default(double);
          y = this.GetY(x);
          if (y < yMin)
            yMin = y;
          if (y > yMax)
            yMax = y;
          // A step of zero or less (equal or reversed bounds, or a zero axis width) would never
          // advance x. In that case the loop stops after the first sample.
          if (!(Width > 0))
            break;
          x = x + Width;
        }
        // Without clipping, or with no other visible non-function series on the Y axis, the
        // sampled curve defines the Y range. Otherwise the same inverted extremes as the seeds are
        // stored: start is MaxDouble and stop is its negative.
        if (!this.AnyOtherSeries() || !this.FClipYValues)
        {
          this.FYStart = yMin;
          this.FYStop = yMax;
        }
        else
        {
          this.FYStart = Borland.Vcl.Units.Math.MaxDouble;
          this.FYStop = -Borland.Vcl.Units.Math.MaxDouble;
        }
        if (this.mCalculated != null)
          this.mCalculated(this);
      }
    }
    
    /// <summary>
    /// Always throws here. Descendants must override it. The Formula property and the parser string
    /// registered in RegisterVariables both reach this method, so both throw on a series that does
    /// not override it.
    /// </summary>
    [return: RtRichLabel.TRtRichCaption()]
    protected internal virtual string GetFormula()
    {
      throw new Borland.Vcl.EMethodNotFound(RtLocalize.Units.RtLocalize.sFormulaMustbeOverridden);
    }
    
    protected internal RtSeries.TRtValueTransformation GetWeightValueTransformation()
    {
      RtSeries.TRtValueTransformation Result = default(RtSeries.TRtValueTransformation);
      Result = this.FCalculation.mWeightValueTransformation;
      return Result;
    }
    
    /// <summary>
    /// The transformation lives on the calculation object rather than on this series, so
    /// FCalculation must exist before this is set. RangesModified is called on every set, even when
    /// the value is unchanged.
    /// </summary>
    protected internal void SetWeightValueTransformation(RtSeries.TRtValueTransformation Value)
    {
      this.FCalculation.mWeightValueTransformation = Value;
      this.RangesModified();
    }
    
    /// <summary>
    /// Writes the base settings, then a FunctionSeries child element with one attribute per
    /// setting. Doubles are stored as text through DoubleToStr, which the XML ReadFrom parses back
    /// with DoubleFromStr.
    /// </summary>
    protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
    {
      base.WriteToInner(Node);
      Borland.Vcl.IXMLNode n = Node.AddChild("FunctionSeries", -1);
      // The weight vector is saved as a reference string from DataRef and resolved back to a
      // component on load.
      n.SetAttribute("Weight", Borland.Vcl.OleVariantHelper.op_Implicit(this.DataRef(this.FWeight)));
      n.SetAttribute("AutoStart", Borland.Vcl.OleVariantHelper.op_Implicit(this.FAutoStart));
      n.SetAttribute("AutoStop", Borland.Vcl.OleVariantHelper.op_Implicit(this.FAutoStop));
      n.SetAttribute("DisplayAutoStart", Borland.Vcl.OleVariantHelper.op_Implicit(this.FDisplayAutoStart));
      n.SetAttribute("DisplayAutoStop", Borland.Vcl.OleVariantHelper.op_Implicit(this.FDisplayAutoStop));
      n.SetAttribute("CalculationStart", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCalcStart)));
      n.SetAttribute("CalculationStop", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCalcStop)));
      n.SetAttribute("DisplayStart", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDisplayStart)));
      n.SetAttribute("DisplayStop", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDisplayStop)));
      n.SetAttribute("CoupleCalculationAndDisplay", Borland.Vcl.OleVariantHelper.op_Implicit(this.FCoupleCalculationAndDisplay));
      n.SetAttribute("ClipYValues", Borland.Vcl.OleVariantHelper.op_Implicit(this.FClipYValues));
    }
    
    /// <summary>
    /// Every auto flag, coupling and clipping start on. A new series therefore fits and shows the
    /// whole X extent of its data. FMinCount of 2 means at least two points are needed before
    /// anything is calculated or drawn.
    /// </summary>
    public TRtFunctionSeries(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      this.FClipYValues = true;
      this.FAutoStart = true;
      this.FAutoStop = true;
      this.FDisplayAutoStart = true;
      this.FDisplayAutoStop = true;
      this.FCoupleCalculationAndDisplay = true;
      this.FMinCount = 2;
    }
    
    /// <summary>
    /// Fills in the ranges that follow the data. Example with coupling on, AutoStart on, AutoStop
    /// off, X extent 1 to 9 and FCalcStop 5: the calculation range becomes 1 to 5, and the display
    /// range is copied as 1 to 5.
    /// </summary>
    public void SetLimits()
    {
      if (this.FAutoStart)
        this.FCalcStart = this.XStart;
      if (this.FAutoStop)
        this.FCalcStop = this.XStop;
      if (this.FCoupleCalculationAndDisplay)
      {
        this.FDisplayStart = this.FCalcStart;
        this.FDisplayStop = this.FCalcStop;
      }
      else
      {
        if (this.FDisplayAutoStart)
          this.FDisplayStart = this.XStart;
        if (this.FDisplayAutoStop)
          this.FDisplayStop = this.XStop;
      }
    }
    
    /// <summary>
    /// Hit test against the sampled curve in world coordinates. A point counts as a hit when it
    /// lies inside a square of half-size Delta around (X, Y). While the points are stale
    /// (FRecalculatePoints is set) the result stays -1 without any test.
    /// </summary>
    public override int FindPoint(int X, int Y, float Delta)
    {
      int Result = 0;
      int i = 0;
      Result = -1;
      if (!this.FRecalculatePoints)
      {
        int finishIndex = this.FPoints.Count - 1;
        for (i = 0; i <= finishIndex; i++)
        {
          if ((double)(this.FPoints[i].X - Delta) <= X)
          {
            if ((double)(this.FPoints[i].X + Delta) >= X)
            {
              if ((double)(this.FPoints[i].Y - Delta) <= Y)
              {
                if ((double)(this.FPoints[i].Y + Delta) >= Y)
                {
                  Result = 0;
                  break;
                }
              }
            }
          }
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Rebuilds the world-coordinate polyline. It starts from empty lists, so a failed calculation
    /// or too few data points leaves nothing to draw, and PaintGr then skips drawing.
    /// </summary>
    public override void CalculatePoints()
    {
      this.FPoints.Clear();
      this.FPointIndex.Clear();
      this.FPointCount = 0;
      if (this.FCount >= this.FMinCount && !this.FCalculationFailed)
      {
        double displayStart = default(double);
        double displayStop = default(double);
        double width = default(double);
        double x = default(double);
        // The display range is clamped to the visible axis range, so samples are only taken where
        // the axis can show them. Example: display range -5 to 20 on an axis from 0 to 10 gives
        // samples from 0 to 10.
        if (this.FDisplayStart < this.XAxis.Start)
          displayStart = this.XAxis.Start;
        else
          displayStart = this.FDisplayStart;
        if (this.FDisplayStop > this.XAxis.Stop)
          displayStop = this.XAxis.Stop;
        else
          displayStop = this.FDisplayStop;
        // Same step rule as in CalculateFunction, one sample per unit of axis width, with the same
        // break when the step is not positive.
        width = (displayStop - displayStart) / XAxis.Width;
        x = displayStart;
        while (x <= displayStop)
        {
          double y = default(double);
          System.Drawing.PointF p = default(System.Drawing.PointF);
          y = this.GetY(x);
          p.X = (float)(this.XAxis.NumberToWorld(x));
          p.Y = (float)(this.YAxis.NumberToWorld(y));
          this.FPointCount = this.FPointCount + 1;
          this.FPoints.Add(p);
          if (!(width > 0))
            break;
          x = x + width;
        }
        // Band points are added after the curve points, so FPoints holds the curve first.
        this.AddBandPoints();
      }
      // Recorded so callers comparing counts can see the points were built for the current data
      // count. Clearing FRecalculatePoints lets FindPoint and PaintGr use these points until
      // Calculate flags them stale again.
      this.FLastPointsCount = this.FCount;
      this.FRecalculatePoints = false;
    }
    
    /// <summary>
    /// True as soon as one visible series on the same Y axis is not itself a function series. Other
    /// function series are ignored. A missing Y axis gives false.
    /// </summary>
    public bool AnyOtherSeries()
    {
      bool Result = false;
      int i = 0;
      if (this.YAxis != null)
      {
        int finishIndex = this.YAxis.FRelatedSeries.Count - 1;
        for (i = 0; i <= finishIndex; i++)
        {
          if (!(this.YAxis.FRelatedSeries.get_Items(i) is TRtFunctionSeries))
          {
            if ((this.YAxis.FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).SeriesVisible())
            {
              Result = true;
              break;
            }
          }
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Adds this series' formula and its four range getters to the parser's global lists under
    /// fixed names. Expressions can then read them, and Calculate refreshes dependent objects
    /// through FObjectsToUpdate after each successful run.
    /// </summary>
    public override void RegisterVariables()
    {
      base.RegisterVariables();
      RtParseFkt.Units.RtParseFkt.AddStringToList("Formula", RtLocalize.Units.RtLocalize.sSeriesFormula, this, new RtParseFkt.TRtStringGetter(this.GetFormula), ref RtParseFkt.Units.RtParseFkt.GlobalStringList);
      RtParseFkt.Units.RtParseFkt.AddVariableToList("CalculationStart", RtLocalize.Units.RtLocalize.sCalcStart, this, new RtParseFkt.TRtDoubleGetter(this.GetCalcStart), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
      RtParseFkt.Units.RtParseFkt.AddVariableToList("CalculationStop", RtLocalize.Units.RtLocalize.sCalcStop, this, new RtParseFkt.TRtDoubleGetter(this.GetCalcStop), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
      RtParseFkt.Units.RtParseFkt.AddVariableToList("DisplayStart", RtLocalize.Units.RtLocalize.sDisplayStart, this, new RtParseFkt.TRtDoubleGetter(this.GetDisplayStart), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
      RtParseFkt.Units.RtParseFkt.AddVariableToList("DisplayStop", RtLocalize.Units.RtLocalize.sDisplayStop, this, new RtParseFkt.TRtDoubleGetter(this.GetDisplayStop), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
    }
    
    [RtRichLabel.TRtRichCaption()]
    [System.ComponentModel.BrowsableAttribute(false)]
    public string Formula
    {
      [return: RtRichLabel.TRtRichCaption()]
      get
      {
        string Result = default(string);
        Result = this.GetFormula();
        return Result;
      }
    }
    
    /// <summary>
    /// Recalculates only when X or Y data has grown past FLastCount, which the setters reset to
    /// zero to force a run. It finds the X extent, updates the X axis if that extent moved, then
    /// runs CalculateFunction. Errors go to OnCalculationError or are rethrown.
    /// </summary>
    public override void Calculate()
    {
      if (this.XData != null && this.YData != null)
      {
        if (this.XData.Count > this.FLastCount || this.YData.Count > this.FLastCount)
        {
          this.FCount = this.GetCount();
          // FCount comes from GetCount. Nothing happens unless it has grown past FLastCount and
          // reached FMinCount.
          if (this.FLastCount < this.FCount && this.FCount >= this.FMinCount)
          {
            int i = 0;
            double xStart = default(double);
            double xStop = default(double);
            double xTemp = default(double);
            // When X has more values than Y, the stored minimum and maximum of X may come from
            // points with no Y value. So only the first FCount indices are scanned, and each
            // counts only if HasValuesAt is true for it.
            if (this.XData.Count > this.YData.Count)
            {
              xStart = Borland.Vcl.Units.Math.MaxDouble;
              xStop = -Borland.Vcl.Units.Math.MaxDouble;
              int finishIndex = this.FCount - 1;
              for (i = 0; i <= finishIndex; i++)
              {
                if (this.HasValuesAt(i))
                {
                  xTemp = this.TransformX(this.XData[i], i);
                  if (xTemp < xStart)
                    xStart = xTemp;
                  if (xTemp > xStop)
                    xStop = xTemp;
                }
              }
            }
            else if (this.get_XValueTransformation() != null)
            {
              if (this.OutliersVisible)
              {
                xStart = this.TransformX(this.XData.MinimumIncludingOutliers, this.XData.MinimumIdxIncludingOutliers);
                xStop = this.TransformX(this.XData.MaximumIncludingOutliers, this.XData.MaximumIdxIncludingOutliers);
              }
              else
              {
                xStart = this.TransformX(this.XData.Minimum, this.XData.MinimumIdx);
                xStop = this.TransformX(this.XData.Maximum, this.XData.MaximumIdx);
              }
              if (xStart > xStop)
              {
                xTemp = xStart;
                xStart = xStop;
                xStop = xTemp;
              }
            }
            else if (this.OutliersVisible)
            {
              xStart = this.XData.MinimumIncludingOutliers;
              xStop = this.XData.MaximumIncludingOutliers;
            }
            else
            {
              xStart = this.XData.Minimum;
              xStop = this.XData.Maximum;
            }
            // On a log axis a start of zero or below cannot be shown, so the smallest positive
            // transformed X is used instead. If no value is positive, xStart stays at MaxDouble.
            if (this.XAxis.HasLogScaling && xStart <= 0)
            {
              xStart = Borland.Vcl.Units.Math.MaxDouble;
              int lastIndex = this.XData.Count - 1;
              for (i = 0; i <= lastIndex; i++)
              {
                if (this.HasValuesAt(i))
                {
                  xTemp = this.TransformX(this.XData[i], i);
                  if ((xTemp > 0) && (xTemp < xStart))
                    xStart = xTemp;
                }
              }
            }
            // When not coupled, a fixed display bound outside the data extent widens the X range
            // so the curve can be drawn there. Example: data from 2 to 8 with a fixed DisplayStart
            // of 0 gives xStart 0.
            if (!this.FCoupleCalculationAndDisplay)
            {
              if (!this.FDisplayAutoStart)
              {
                if (xStart > this.FDisplayStart)
                  xStart = this.FDisplayStart;
              }
              if (!this.FDisplayAutoStop)
              {
                if (xStop < this.FDisplayStop)
                  xStop = this.FDisplayStop;
              }
            }
            // The X axis is told only when the extent actually changed. SetLimits, which
            // CalculateFunction calls, reads the new XStart and XStop.
            if (xStart != this.FXStart || xStop != this.FXStop)
            {
              this.FXStart = xStart;
              this.FXStop = xStop;
              this.XAxis.RangeModified();
            }
            try
            {
              this.CalculateFunction();
              if (this.FObjectsToUpdate.Count > 0)
                RtParseFkt.Units.RtParseFkt.UpdateVariablesObjects(this.FObjectsToUpdate);
              this.YAxis.RangeModified();
              // Marks the points stale. PaintGr rebuilds them through CalculatePoints on the next
              // paint.
              this.FRecalculatePoints = true;
              this.FCalculationFailed = false;
            }
            catch (System.Exception E)
            {
              this.FLastPointsCount = this.FCount;
              this.FPoints.Clear();
              this.FPointIndex.Clear();
              this.FPointCount = 0;
              this.FCalculationFailed = true;
              if (this.mCalculationError != null)
                this.mCalculationError(this, E);
              else
                throw;
            }
            // Records the count this run covered. After a handled failure this still runs, so the
            // same data is not retried until it grows or a setter resets FLastCount.
            this.FLastCount = this.FCount;
            this.Invalidate();
          }
        }
      }
    }
    
    /// <summary>
    /// Points are rebuilt here, lazily, only when visible and stale. At least two points are needed
    /// to draw.
    /// </summary>
    public override void PaintGr(System.Drawing.Graphics Gr)
    {
      System.Drawing.Region Region = default(System.Drawing.Region);
      if (this.Visible && this.FRecalculatePoints)
        this.CalculatePoints();
      if (this.Visible && this.FPointCount > 1)
      {
        // With clipping, the current clip is cloned, the graph's drawing area replaces it while
        // the base class draws, and the saved clip is restored afterwards.
        if (this.FClipYValues)
        {
          Region = Gr.Clip.Clone();
          Gr.SetClip(this.FGraph.FDrawingArea, System.Drawing.Drawing2D.CombineMode.Replace);
        }
        base.PaintGr(Gr);
        if (this.FClipYValues)
          Gr.SetClip(Region, System.Drawing.Drawing2D.CombineMode.Replace);
      }
    }
    
    /// <summary>
    /// Binary layout after the base data: the weight reference string, four one-byte flags, four
    /// eight-byte doubles (calculation start and stop, display start and stop), then coupling and
    /// clipping flags. ReadFrom(TStream) reads the fields in this order.
    /// </summary>
    public override void WriteTo(Borland.Vcl.TStream Stream)
    {
      bool localBool = false;
      base.WriteTo(Stream);
      RtIO.Units.RtIO.StringToStream(Stream, this.DataRef(this.FWeight));
      Stream.Write(this.FAutoStart, 1);
      Stream.Write(this.FAutoStop, 1);
      Stream.Write(this.FDisplayAutoStart, 1);
      Stream.Write(this.FDisplayAutoStop, 1);
      Stream.Write(this.FCalcStart, 8);
      Stream.Write(this.FCalcStop, 8);
      Stream.Write(this.FDisplayStart, 8);
      Stream.Write(this.FDisplayStop, 8);
      Stream.Write(this.FCoupleCalculationAndDisplay, 1);
      Stream.Write(this.FClipYValues, 1);
      // One more byte, always false, ends the record. ReadFrom reads it and discards it, so the
      // two stay in step.
      localBool = false;
      Stream.Write(localBool, 1);
    }
    
    /// <summary>
    /// Values are assigned through the public properties, not the fields. Each one therefore goes
    /// through its setter's undo push and FLastCount reset. The auto flags are applied before the
    /// range values they govern.
    /// </summary>
    public override void ReadFrom(Borland.Vcl.TStream Stream)
    {
      bool localBool = false;
      double localDouble = 0;
      base.ReadFrom(Stream);
      this.Weight = (object)RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
      Stream.Read(ref localBool, 1);
      this.AutoStart = localBool;
      Stream.Read(ref localBool, 1);
      this.AutoStop = localBool;
      Stream.Read(ref localBool, 1);
      this.DisplayAutoStart = localBool;
      Stream.Read(ref localBool, 1);
      this.DisplayAutoStop = localBool;
      Stream.Read(ref localDouble, 8);
      this.CalculationStart = localDouble;
      Stream.Read(ref localDouble, 8);
      this.CalculationStop = localDouble;
      Stream.Read(ref localDouble, 8);
      this.DisplayStart = localDouble;
      Stream.Read(ref localDouble, 8);
      this.DisplayStop = localDouble;
      Stream.Read(ref localBool, 1);
      this.CoupleCalculationAndDisplay = localBool;
      Stream.Read(ref localBool, 1);
      this.ClipYValues = localBool;
      // Consumes the trailing byte that WriteTo always writes as false.
      Stream.Read(ref localBool, 1);
    }
    
    /// <summary>
    /// Expects the FunctionSeries child that WriteToInner adds. The attributes are converted from
    /// variants and applied through the property setters.
    /// </summary>
    public override void ReadFrom(Borland.Vcl.IXMLNode Node)
    {
      base.ReadFrom(Node);
      Borland.Vcl.IXMLNode n = Node.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("FunctionSeries"));
      this.Weight = (object)RtIO.Units.RtIO.GetComponentFromRef(Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("Weight"))) as RtVectors.TRtCustomDoubleVector;
      this.AutoStart = Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("AutoStart"));
      this.AutoStop = Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("AutoStop"));
      this.DisplayAutoStart = Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("DisplayAutoStart"));
      this.DisplayAutoStop = Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("DisplayAutoStop"));
      this.CalculationStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("CalculationStart")));
      this.CalculationStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("CalculationStop")));
      this.DisplayStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("DisplayStart")));
      this.DisplayStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("DisplayStop")));
      this.CoupleCalculationAndDisplay = Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("CoupleCalculationAndDisplay"));
      this.ClipYValues = Borland.Vcl.OleVariantHelper.op_Implicit(n.GetAttribute("ClipYValues"));
    }
    
    /// <summary>
    /// INI form of the same settings, one key per setting under the given section. Doubles are
    /// stored as text.
    /// </summary>
    public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
    {
      base.WriteTo(Ini, Section);
      Ini.WriteString(Section, "Weight", this.DataRef(this.FWeight));
      Ini.WriteBool(Section, "AutoStart", this.FAutoStart);
      Ini.WriteBool(Section, "AutoStop", this.FAutoStop);
      Ini.WriteBool(Section, "DisplayAutoStart", this.FDisplayAutoStart);
      Ini.WriteBool(Section, "DisplayAutoStop", this.FDisplayAutoStop);
      Ini.WriteString(Section, "CalculationStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCalcStart));
      Ini.WriteString(Section, "CalculationStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCalcStop));
      Ini.WriteString(Section, "DisplayStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDisplayStart));
      Ini.WriteString(Section, "DisplayStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDisplayStop));
      Ini.WriteBool(Section, "CoupleCalculationAndDisplay", this.FCoupleCalculationAndDisplay);
      Ini.WriteBool(Section, "ClipYValues", this.FClipYValues);
    }
    
    /// <summary>
    /// Each key falls back to the current value when absent, so a section without these keys leaves
    /// the settings as they are. Values are applied through the property setters.
    /// </summary>
    public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
    {
      base.ReadFrom(Ini, Section);
      this.Weight = (object)RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "Weight", this.DataRef(this.FWeight))) as RtVectors.TRtCustomDoubleVector;
      this.AutoStart = Ini.ReadBool(Section, "AutoStart", this.FAutoStart);
      this.AutoStop = Ini.ReadBool(Section, "AutoStop", this.FAutoStop);
      this.DisplayAutoStart = Ini.ReadBool(Section, "DisplayAutoStart", this.FDisplayAutoStart);
      this.DisplayAutoStop = Ini.ReadBool(Section, "DisplayAutoStop", this.FDisplayAutoStop);
      this.CalculationStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "CalculationStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCalcStart)));
      this.CalculationStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "CalculationStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCalcStop)));
      this.DisplayStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DisplayStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDisplayStart)));
      this.DisplayStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DisplayStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDisplayStop)));
      this.CoupleCalculationAndDisplay = Ini.ReadBool(Section, "CoupleCalculationAndDisplay", this.FCoupleCalculationAndDisplay);
      this.ClipYValues = Ini.ReadBool(Section, "ClipYValues", this.FClipYValues);
    }
    
    /// <summary>
    /// The weight property setter goes through SetWeight, so assignments from loading code also
    /// push undo entries.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public RtVectors.TRtCustomDoubleVector Weight
    {
      get
      {
        RtVectors.TRtCustomDoubleVector Result = default(RtVectors.TRtCustomDoubleVector);
        Result = this.FWeight;
        return Result;
      }
      set
      {
        this.SetWeight(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool AutoStart
    {
      get
      {
        bool Result = false;
        Result = this.FAutoStart;
        return Result;
      }
      set
      {
        this.SetAutoStart(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool AutoStop
    {
      get
      {
        bool Result = false;
        Result = this.FAutoStop;
        return Result;
      }
      set
      {
        this.SetAutoStop(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool DisplayAutoStart
    {
      get
      {
        bool Result = false;
        Result = this.FDisplayAutoStart;
        return Result;
      }
      set
      {
        this.SetDisplayAutoStart(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool DisplayAutoStop
    {
      get
      {
        bool Result = false;
        Result = this.FDisplayAutoStop;
        return Result;
      }
      set
      {
        this.SetDisplayAutoStop(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public double CalculationStart
    {
      get
      {
        double Result = default(double);
        Result = this.GetCalcStart();
        return Result;
      }
      set
      {
        this.SetCalcStart(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public double CalculationStop
    {
      get
      {
        double Result = default(double);
        Result = this.GetCalcStop();
        return Result;
      }
      set
      {
        this.SetCalcStop(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public double DisplayStart
    {
      get
      {
        double Result = default(double);
        Result = this.GetDisplayStart();
        return Result;
      }
      set
      {
        this.SetDisplayStart(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public double DisplayStop
    {
      get
      {
        double Result = default(double);
        Result = this.GetDisplayStop();
        return Result;
      }
      set
      {
        this.SetDisplayStop(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool CoupleCalculationAndDisplay
    {
      get
      {
        bool Result = false;
        Result = this.FCoupleCalculationAndDisplay;
        return Result;
      }
      set
      {
        this.SetCoupleCalculationAndDisplay(value);
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool ClipYValues
    {
      get
      {
        bool Result = false;
        Result = this.FClipYValues;
        return Result;
      }
      set
      {
        this.SetClipYValues(value);
      }
    }
    /// <summary>
    /// The Synchronized attribute locks on the instance, so get and set of a handler field are
    /// serialised with each other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnCalculated()
    {
      Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
      Result = this.mCalculated;
      return Result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnCalculated(Borland.Vcl.TNotifyEvent Value)
    {
      this.mCalculated = Value;
    }
    
    /// <summary>
    /// Holds one handler only. Add replaces any current handler, and remove clears the field only
    /// if the given handler is the one stored.
    /// </summary>
    public event Borland.Vcl.TNotifyEvent OnCalculated
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.set_OnCalculated(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (this.get_OnCalculated() == (object)value)
          this.set_OnCalculated(null);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public RtSeries.TRtValueTransformation get_WeightValueTransformation()
    {
      RtSeries.TRtValueTransformation Result = default(RtSeries.TRtValueTransformation);
      Result = this.GetWeightValueTransformation();
      return Result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_WeightValueTransformation(RtSeries.TRtValueTransformation Value)
    {
      this.SetWeightValueTransformation(Value);
    }
    
    /// <summary>
    /// Exposed as an event, but it stores a single transformation on the calculation object. Add
    /// replaces the transformation and calls RangesModified. Remove clears it only when it matches.
    /// </summary>
    public event RtSeries.TRtValueTransformation WeightValueTransformation
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.set_WeightValueTransformation(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (this.get_WeightValueTransformation() == (object)value)
          this.set_WeightValueTransformation(null);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRtCalculationErrorHandler get_OnCalculationError()
    {
      TRtCalculationErrorHandler Result = default(TRtCalculationErrorHandler);
      Result = this.mCalculationError;
      return Result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnCalculationError(TRtCalculationErrorHandler Value)
    {
      this.mCalculationError = Value;
    }
    
    /// <summary>
    /// Single-handler slot like OnCalculated. While a handler is set, Calculate passes calculation
    /// exceptions to it instead of rethrowing them.
    /// </summary>
    public event TRtCalculationErrorHandler OnCalculationError
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.set_OnCalculationError(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (this.get_OnCalculationError() == (object)value)
          this.set_OnCalculationError(null);
      }
    }
    
    /// <summary>
    /// Factory that creates this series by type. FClassParent links it to the line series factory
    /// it derives from.
    /// </summary>
    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class FunctionSeriesFactory : RtSeries.TRtLineSeries.LineSeriesFactory
    {
      public static FunctionSeriesFactory Instance;
      public static FunctionSeriesFactory kk
      {
        get
        {
          return Instance;
        }
      }

      public FunctionSeriesFactory() : base()
      {
        this.FInstanceTypeHandle = typeof(RtFunctionSeries.TRtFunctionSeries).TypeHandle;
        this.FClassParent = RtSeries.TRtLineSeries.LineSeriesFactory.Instance;
      }
      public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
      {
        System.Object Result = default(System.Object);
        Result = new RtFunctionSeries.TRtFunctionSeries(AOwner);
        return Result;
      }
      /// <summary>
      /// Creates the single Instance and makes sure the outer class's static constructor has run.
      /// </summary>
      static FunctionSeriesFactory()
      {
        RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory.Instance = new RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFunctionSeries.TRtFunctionSeries).TypeHandle);
      }
    }

    /// <summary>
    /// Forces the static constructor of the RtFunctionSeries unit class to run before this type is
    /// used.
    /// </summary>
    static TRtFunctionSeries()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFunctionSeries.Units.RtFunctionSeries).TypeHandle);
    }
  }
}
