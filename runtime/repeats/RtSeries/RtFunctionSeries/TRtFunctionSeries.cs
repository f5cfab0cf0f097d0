/*
 * Turns an X/Y data series into a smooth curve drawn from a fitted function, and manages the X
 * range used for calculation and the range used for display. Calculate is the entry point. It
 * finds the X extent of the data, runs the calculation object through CalculateFunction, and marks
 * the points for rebuilding. CalculatePoints then samples GetY across the visible axis range to
 * produce screen points. The property setters record undo entries and reset FLastCount to 0, which
 * makes the next Calculate run again even when no new data has arrived. Settings are saved and
 * restored in matching binary-stream, XML and INI forms.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Delphi.Classes;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Drawing;
using Borland.Delphi.Interop.ActiveX;
using System.Drawing.Drawing2D;
using RtLocalize.Units;
using RtStringFunctions.Units;
using RtRichLabel;
using RtParseFkt;
using RtParseFkt.Units;
using RtIO.Units;
using RtVectors;
using RtSeries;

namespace RtFunctionSeries
{
    /// <summary>
    /// Line series whose points come from a function evaluated by FCalculation, not from the raw
    /// data. Calculation limits (FCalcStart/FCalcStop) and display limits
    /// (FDisplayStart/FDisplayStop) are either set by hand or derived from the data extent in
    /// SetLimits. When the coupling flag is on, the display limits copy the calculation limits.
    /// </summary>
    [TUnitName("RtFunctionSeries")]
    public class TRtFunctionSeries : TRtLineSeries
    {
        /// <summary>
        /// Replaces the weight vector when it differs from the current one. An undo entry is pushed
        /// first so the old reference can be restored. FLastCount is reset so the next Calculate
        /// refits with the new weights.
        /// </summary>
        internal void SetWeight(TRtCustomDoubleVector Value)
        {
            if (!Object.Equals(FWeight, Value))
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsWeight, "Weight");
                }
                FWeight = Value;
                FLastCount = 0;
                // At design time an empty plain double vector is seeded with ten 1.0 values, so a
                // freshly linked weight vector gives every point an equal weight.
                if (ComponentState.Contains(TComponentState.csDesigning) && (FWeight != null && FWeight.Count == 0) && FWeight is TRtDoubleVector)
                {
                    for (int I = 1, stop_I = 10; I <= stop_I; I++)
                        (FWeight as TRtDoubleVector).Add(1);
                }
                // Registers this series for the component framework's free notification, so it is
                // told when the weight vector is destroyed.
                if (Value != null)
                    Value.FreeNotification(this);
            }
        }

        /// <summary>
        /// Switching auto start on lets SetLimits overwrite FCalcStart with XStart. The manual
        /// start value is therefore saved in the same undo group, so one undo brings back both the
        /// flag and the old start. Switching it off leaves FCalcStart untouched, so only the flag
        /// is recorded.
        /// </summary>
        internal void SetAutoStart(bool Value)
        {
            if (FAutoStart != Value)
            {
                if (FUndoStack != null)
                {
                    if (!FAutoStart)
                    {
                        FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsAutoStart);
                        FUndoStack.PushProperty(this, "", "CalculationStart");
                        FUndoStack.PushProperty(this, "", "AutoStart");
                        FUndoStack.StopGroup();
                    }
                    else
                    {
                        FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsAutoStart, "AutoStart");
                    }
                }
                FAutoStart = Value;
                // Only turning auto on forces a recalculation, because the calculation start now
                // follows the data. Turning it off keeps the current value, so nothing changes.
                if (FAutoStart)
                {
                    FLastCount = 0;
                }
            }
        }

        /// <summary>
        /// Mirrors SetAutoStart for the upper calculation limit. Enabling it groups the manual
        /// CalculationStop with the flag in one undo step, because SetLimits will replace it with
        /// XStop.
        /// </summary>
        internal void SetAutoStop(bool Value)
        {
            if (FAutoStop != Value)
            {
                if (FUndoStack != null)
                {
                    if (!FAutoStop)
                    {
                        FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsAutoStop);
                        FUndoStack.PushProperty(this, "", "CalculationStop");
                        FUndoStack.PushProperty(this, "", "AutoStop");
                        FUndoStack.StopGroup();
                    }
                    else
                    {
                        FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsAutoStop, "AutoStop");
                    }
                }
                FAutoStop = Value;
                if (FAutoStop)
                {
                    FLastCount = 0;
                }
            }
        }

        /// <summary>
        /// Same pattern for the display start. Enabling it saves the manual DisplayStart in the
        /// undo group, because SetLimits sets FDisplayStart to XStart when calculation and display
        /// are not coupled.
        /// </summary>
        internal void SetDisplayAutoStart(bool Value)
        {
            if (FDisplayAutoStart != Value)
            {
                if (FUndoStack != null)
                {
                    if (!FDisplayAutoStart)
                    {
                        FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStart);
                        FUndoStack.PushProperty(this, "", "DisplayStart");
                        FUndoStack.PushProperty(this, "", "DisplayAutoStart");
                        FUndoStack.StopGroup();
                    }
                    else
                    {
                        FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStart, "DisplayAutoStart");
                    }
                }
                FDisplayAutoStart = Value;
                if (FDisplayAutoStart)
                {
                    FLastCount = 0;
                }
            }
        }

        /// <summary>
        /// Same pattern for the display stop, which SetLimits replaces with XStop when the flag is
        /// on and coupling is off.
        /// </summary>
        internal void SetDisplayAutoStop(bool Value)
        {
            if (FDisplayAutoStop != Value)
            {
                if (FUndoStack != null)
                {
                    if (!FDisplayAutoStop)
                    {
                        FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStop);
                        FUndoStack.PushProperty(this, "", "DisplayStop");
                        FUndoStack.PushProperty(this, "", "DisplayAutoStop");
                        FUndoStack.StopGroup();
                    }
                    else
                    {
                        FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayAutoStop, "DisplayAutoStop");
                    }
                }
                FDisplayAutoStop = Value;
                if (FDisplayAutoStop)
                {
                    FLastCount = 0;
                }
            }
        }

        /// <summary>
        /// Turning coupling on makes SetLimits copy the calculation limits over both display
        /// limits. Both display values are grouped with the flag in one undo step so they can be
        /// restored together. Either direction resets FLastCount, because the X extent found by
        /// Calculate depends on coupling.
        /// </summary>
        internal void SetCoupleCalculationAndDisplay(bool Value)
        {
            if (FCoupleCalculationAndDisplay != Value)
            {
                if (FUndoStack != null)
                {
                    if (!FCoupleCalculationAndDisplay)
                    {
                        FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sFunctionsCoupleCalculationAndDisplay);
                        FUndoStack.PushProperty(this, "", "DisplayStop");
                        FUndoStack.PushProperty(this, "", "DisplayStart");
                        FUndoStack.PushProperty(this, "", "CoupleCalculationAndDisplay");
                        FUndoStack.StopGroup();
                    }
                    else
                    {
                        FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsCoupleCalculationAndDisplay, "CoupleCalculationAndDisplay");
                    }
                }
                FCoupleCalculationAndDisplay = Value;
                FLastCount = 0;
            }
        }

        /// <summary>
        /// Clipping changes both painting (PaintGr) and the Y range chosen in CalculateFunction, so
        /// a full recalculation is forced.
        /// </summary>
        internal void SetClipYValues(bool Value)
        {
            if (FClipYValues != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsClipYValues, "ClipYValues");
                }
                FClipYValues = Value;
                FLastCount = 0;
            }
        }

        internal double GetCalcStart()
        {
            return FCalcStart;
        }

        /// <summary>
        /// Any change to a calculation limit refits the function. This value only takes effect
        /// while AutoStart is off, because SetLimits overwrites it otherwise.
        /// </summary>
        internal void SetCalcStart(double Value)
        {
            if (FCalcStart != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsCalculationStart, "CalculationStart");
                }
                FCalcStart = Value;
                FLastCount = 0;
            }
        }

        internal double GetCalcStop()
        {
            return FCalcStop;
        }

        internal void SetCalcStop(double Value)
        {
            if (FCalcStop != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsCalculationStop, "CalculationStop");
                }
                FCalcStop = Value;
                FLastCount = 0;
            }
        }

        internal double GetDisplayStart()
        {
            return FDisplayStart;
        }

        /// <summary>
        /// A display start below the current data minimum needs a full Calculate, which widens
        /// FXStart to include it when display is uncoupled and not automatic. Otherwise the X
        /// extent stays the same and only the points need rebuilding.
        /// </summary>
        internal void SetDisplayStart(double Value)
        {
            if (FDisplayStart != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayStart, "DisplayStart");
                }
                FDisplayStart = Value;
                if (FDisplayStart < XStart)
                {
                    FLastCount = 0;
                }
                else
                {
                    PointsModified();
                }
            }
        }

        internal double GetDisplayStop()
        {
            return FDisplayStop;
        }

        /// <summary>
        /// Counterpart of SetDisplayStart: a stop beyond XStop needs Calculate to widen FXStop, and
        /// anything inside only rebuilds the points.
        /// </summary>
        internal void SetDisplayStop(double Value)
        {
            if (FDisplayStop != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFunctionsDisplayStop, "DisplayStop");
                }
                FDisplayStop = Value;
                if (FDisplayStop > XStop)
                {
                    FLastCount = 0;
                }
                else
                {
                    PointsModified();
                }
            }
        }

        /// <summary>
        /// Runs the fit and measures the Y range of the resulting curve. It does nothing until at
        /// least FMinCount points exist. Calculate calls it after the X extent is known, because
        /// SetLimits reads XStart and XStop.
        /// </summary>
        protected internal virtual void CalculateFunction()
        {
            double a, xa, b;
            if (FCount >= FMinCount)
            {
                // Limits must be settled before they are handed to the calculation object on the
                // lines below.
                SetLimits();
                FCalculation.OutliersVisible = OutliersVisible;
                FCalculation.XData = XData;
                FCalculation.YData = YData;
                FCalculation.Weight = FWeight;
                FCalculation.Start = FCalcStart;
                FCalculation.Stop = FCalcStop;
                // Value transformations are passed to the calculation only at run time, so
                // design-time fits use the untransformed data.
                if (!ComponentState.Contains(TComponentState.csDesigning))
                {
                    FCalculation.mXValueTransformation = get_XValueTransformation();
                    FCalculation.mYValueTransformation = get_YValueTransformation();
                }
                FCalculation.Calculate();
                // Sampling step: one sample per unit of X axis width. For example, a display range
                // of 0 to 10 on a width of 500 gives a step of 0.02 and about 501 samples. A zero
                // width makes the step infinite or NaN, which is reported as an OverflowException.
                double dy = (FDisplayStop - FDisplayStart) / XAxis.Width;
                if (double.IsNaN(dy) || double.IsInfinity(dy)) throw new OverflowException();
                a = FDisplayStart;
                double dMin = Borland.Vcl.Units.Math.MaxDouble;
                double dMax = -Borland.Vcl.Units.Math.MaxDouble;
                // Walks the display range and keeps the smallest and largest function value seen.
                // These become the Y extent of the series.
                while (a <= FDisplayStop)
                {
                    b = GetY(a);
                    if (b < dMin)
                        dMin = b;
                    if (b > dMax)
                        dMax = b;
                    xa = a + dy;
                    if (double.IsNaN(xa) || double.IsInfinity(xa)) throw new OverflowException();
                    a = xa;
                }
                // The sampled extremes are used when no other visible non-function series shares
                // the Y axis, or when clipping is off.
                if (!(AnyOtherSeries()) || !(FClipYValues))
                {
                    FYStart = dMin;
                    FYStop = dMax;
                }
                else
                {
                    // With clipping on and another visible data series on the same Y axis, the
                    // range is set inverted (start at MaxDouble, stop at -MaxDouble) instead of
                    // using the sampled extremes. The curve is then cut to the drawing area in
                    // PaintGr.
                    FYStart = Borland.Vcl.Units.Math.MaxDouble;
                    xa = -Borland.Vcl.Units.Math.MaxDouble;
                    if (double.IsNaN(xa) || double.IsInfinity(xa)) throw new OverflowException();
                    FYStop = xa;
                }
                // The OnCalculated handler runs only after a successful fit and after the Y range
                // has been updated.
                if (mCalculated != null)
                {
                    mCalculated(this);
                }
            }
        }

        /// <summary>
        /// Must be overridden by each concrete function series. The base version always throws, and
        /// that also affects the Formula property and the "Formula" parser string registered in
        /// RegisterVariables.
        /// </summary>
        [return: TRtRichCaption]
        protected internal virtual String GetFormula()
        {
            throw new EMethodNotFound(RtLocalize.Units.RtLocalize.sFormulaMustbeOverridden);
        }

        protected internal TRtValueTransformation GetWeightValueTransformation()
        {
            TRtValueTransformation result;
            result = FCalculation.mWeightValueTransformation;
            return result;
        }

        /// <summary>
        /// The weight transformation lives on the calculation object. Changing it calls
        /// RangesModified, because transformed weights can change the fit.
        /// </summary>
        protected internal void SetWeightValueTransformation(TRtValueTransformation Value)
        {
            FCalculation.mWeightValueTransformation = Value;
            RangesModified();
        }

        /// <summary>
        /// Writes the settings as attributes of a "FunctionSeries" child node, after the base
        /// series data. The weight vector is stored as a reference string, and doubles go through
        /// DoubleToStr so that ReadFrom(IXMLNode) can parse them back.
        /// </summary>
        protected internal override void WriteToInner(IXMLNode Node)
        {
            base.WriteToInner(Node);
            IXMLNode n = Node.AddChild("FunctionSeries", -1);
            n.SetAttribute("Weight", DataRef(FWeight));
            n.SetAttribute("AutoStart", FAutoStart);
            n.SetAttribute("AutoStop", FAutoStop);
            n.SetAttribute("DisplayAutoStart", FDisplayAutoStart);
            n.SetAttribute("DisplayAutoStop", FDisplayAutoStop);
            n.SetAttribute("CalculationStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCalcStart));
            n.SetAttribute("CalculationStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCalcStop));
            n.SetAttribute("DisplayStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDisplayStart));
            n.SetAttribute("DisplayStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDisplayStop));
            n.SetAttribute("CoupleCalculationAndDisplay", FCoupleCalculationAndDisplay);
            n.SetAttribute("ClipYValues", FClipYValues);
        }

        /// <summary>
        /// Defaults: every limit follows the data, display is coupled to calculation, clipping is
        /// on, and at least two data points are needed before anything is calculated.
        /// </summary>
        public TRtFunctionSeries(Component AOwner) : base(AOwner)
        {
            FClipYValues = true;
            FAutoStart = true;
            FAutoStop = true;
            FDisplayAutoStart = true;
            FDisplayAutoStop = true;
            FCoupleCalculationAndDisplay = true;
            FMinCount = 2;
        }

        /// <summary>
        /// Resolves the effective limits. Order matters: the calculation limits are fixed first,
        /// because coupled display limits copy them. Example: with XStart 1, XStop 9 and everything
        /// automatic, both calculation and display end up 1 to 9. With coupling off and
        /// DisplayAutoStop off, the display stop keeps its manual value.
        /// </summary>
        public void SetLimits()
        {
            if (FAutoStart)
            {
                FCalcStart = XStart;
            }
            if (FAutoStop)
            {
                FCalcStop = XStop;
            }
            if (FCoupleCalculationAndDisplay)
            {
                FDisplayStart = FCalcStart;
                FDisplayStop = FCalcStop;
            }
            else
            {
                if (FDisplayAutoStart)
                {
                    FDisplayStart = XStart;
                }
                if (FDisplayAutoStop)
                {
                    FDisplayStop = XStop;
                }
            }
        }

        /// <summary>
        /// Hit test against the cached screen points. It returns 0 when some point lies within
        /// Delta of (X, Y) on both axes. It returns -1 when none does, or when the points are
        /// marked for recalculation and the cache may be stale.
        /// </summary>
        public override int FindPoint(int X, int Y, float Delta)
        {
            int result = -1;
            int i, stop_i;
            if (!FRecalculatePoints)
            {
                for (i = 0, stop_i = FPoints.Count - 1; i <= stop_i; i++)
                {
                    float yf = FPoints[i].X - Delta;
                    if (double.IsNaN(yf) || double.IsInfinity(yf)) throw new OverflowException();
                    if (yf <= X)
                    {
                        float yf2 = FPoints[i].X + Delta;
                        if (double.IsNaN(yf2) || double.IsInfinity(yf2)) throw new OverflowException();
                        if (yf2 >= X)
                        {
                            float yf3 = FPoints[i].Y - Delta;
                            if (double.IsNaN(yf3) || double.IsInfinity(yf3)) throw new OverflowException();
                            if (yf3 <= Y)
                            {
                                float yf4 = FPoints[i].Y + Delta;
                                if (double.IsNaN(yf4) || double.IsInfinity(yf4)) throw new OverflowException();
                                if (yf4 >= Y)
                                {
                                    result = 0;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the screen points by sampling the function. The point lists are cleared first,
        /// so fewer than FMinCount data points leave the series empty.
        /// </summary>
        public override void CalculatePoints()
        {
            double dx, dStart, dStop, dStep, dy, xa;
            PointF P = default;
            FPoints.Clear();
            FPointIndex.Clear();
            FPointCount = 0;
            if (FCount >= FMinCount)
            {
                // Display limits are clamped to the visible axis range, so only what can be seen
                // is sampled. For example, a display of -5 to 20 on an axis showing 0 to 10
                // samples 0 to 10.
                if (FDisplayStart < XAxis.Start)
                {
                    dStart = XAxis.Start;
                }
                else
                {
                    dStart = FDisplayStart;
                }
                if (FDisplayStop > XAxis.Stop)
                {
                    dStop = XAxis.Stop;
                }
                else
                {
                    dStop = FDisplayStop;
                }
                // As in CalculateFunction, the step gives one sample per unit of axis width, and a
                // zero width raises OverflowException.
                dy = XAxis.Width;
                dStep = (dStop - dStart) / dy;
                if (double.IsNaN(dStep) || double.IsInfinity(dStep)) throw new OverflowException();
                dx = dStart;
                while (dx <= dStop)
                {
                    dy = GetY(dx);
                    P.X = (float)XAxis.NumberToWorld(dx);
                    P.Y = (float)YAxis.NumberToWorld(dy);
                    FPointCount += 1;
                    FPoints.Add(P);
                    xa = dx + dStep;
                    if (double.IsNaN(xa) || double.IsInfinity(xa)) throw new OverflowException();
                    dx = xa;
                }
                // Band points are appended after all curve points have been collected.
                AddBandPoints();
            }

            // Records the data count these points belong to and clears the rebuild flag that
            // Calculate sets and FindPoint checks.
            FLastPointsCount = FCount;
            FRecalculatePoints = false;
        }

        /// <summary>
        /// True when the Y axis carries at least one visible series that is not a function series.
        /// False when there is no Y axis. CalculateFunction uses it to decide whether the curve's
        /// own extremes set the Y range.
        /// </summary>
        public bool AnyOtherSeries()
        {
            int i, stop_i;
            bool result = false;
            if (YAxis != null)
            {
                for (i = 0, stop_i = YAxis.FRelatedSeries.Count - 1; i <= stop_i; i++)
                {
                    if (!((YAxis.FRelatedSeries[i] is TRtFunctionSeries)) && (YAxis.FRelatedSeries[i] as TRtSeries).SeriesVisible())
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Adds the formula text and the four limits to the global parser lists under fixed names,
        /// so expressions elsewhere can read them through the getter delegates.
        /// </summary>
        public override void RegisterVariables()
        {
            base.RegisterVariables();
            RtParseFkt.Units.RtParseFkt.AddStringToList("Formula", RtLocalize.Units.RtLocalize.sSeriesFormula, this, new TRtStringGetter(GetFormula), ref RtParseFkt.Units.RtParseFkt.GlobalStringList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("CalculationStart", RtLocalize.Units.RtLocalize.sCalcStart, this, new TRtDoubleGetter(GetCalcStart), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("CalculationStop", RtLocalize.Units.RtLocalize.sCalcStop, this, new TRtDoubleGetter(GetCalcStop), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("DisplayStart", RtLocalize.Units.RtLocalize.sDisplayStart, this, new TRtDoubleGetter(GetDisplayStart), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("DisplayStop", RtLocalize.Units.RtLocalize.sDisplayStop, this, new TRtDoubleGetter(GetDisplayStop), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
        }

        /// <summary>
        /// Hidden from the property browser. Reading it calls GetFormula, which throws unless a
        /// derived series overrides it.
        /// </summary>
        [TRtRichCaption]
        [Browsable(false)]
        public String Formula
        {
            [return: TRtRichCaption]
            get
            {
                return GetFormula();
            }
        }

        /// <summary>
        /// Recomputes only when XData or YData has grown past FLastCount. Setters reset FLastCount
        /// to 0 to force this path without new data.
        /// </summary>
        public override void Calculate()
        {
            int i, stop_i;
            double dStart, dStop, x_hi, u;
            if ((XData != null && YData != null) && (XData.Count > FLastCount || YData.Count > FLastCount))
            {
                FCount = GetCount();
                // GetCount may report fewer usable points than the vectors hold. Nothing happens
                // until it exceeds the last processed count and reaches FMinCount.
                if (FLastCount < FCount && FCount >= FMinCount)
                {
                    // When X has more entries than Y, the cached X extremes would include unpaired
                    // values. So only the first FCount indices that have values are scanned, each
                    // transformed with TransformX.
                    if (XData.Count > YData.Count)
                    {
                        dStart = Borland.Vcl.Units.Math.MaxDouble;
                        dStop = -Borland.Vcl.Units.Math.MaxDouble;
                        for (i = 0, stop_i = FCount - 1; i <= stop_i; i++)
                        {
                            if (HasValuesAt(i))
                            {
                                x_hi = TransformX(XData[i], i);
                                if (x_hi < dStart)
                                    dStart = x_hi;
                                if (x_hi > dStop)
                                    dStop = x_hi;
                            }
                        }
                    }
                    else if (get_XValueTransformation() != null)
                    {
                        if (OutliersVisible)
                        {
                            dStart = TransformX(XData.MinimumIncludingOutliers, XData.MinimumIdxIncludingOutliers);
                            dStop = TransformX(XData.MaximumIncludingOutliers, XData.MaximumIdxIncludingOutliers);
                        }
                        else
                        {
                            dStart = TransformX(XData.Minimum, XData.MinimumIdx);
                            dStop = TransformX(XData.Maximum, XData.MaximumIdx);
                        }
                        // A decreasing transformation maps the minimum above the maximum, so the
                        // two are swapped to keep dStart <= dStop.
                        if (dStart > dStop)
                        {
                            u = dStart;
                            dStart = dStop;
                            dStop = u;
                        }
                    }
                    else if (OutliersVisible)
                    {
                        dStart = XData.MinimumIncludingOutliers;
                        dStop = XData.MaximumIncludingOutliers;
                    }
                    else
                    {
                        dStart = XData.Minimum;
                        dStop = XData.Maximum;
                    }
                    // Logarithmic axes cannot show values <= 0. The start is replaced by the
                    // smallest positive transformed X among the points that have values. For
                    // example, X values -1, 0, 2 and 5 give a start of 2.
                    if (XAxis.HasLogScaling && dStart <= 0)
                    {
                        dStart = Borland.Vcl.Units.Math.MaxDouble;
                        for (i = 0, stop_i = XData.Count - 1; i <= stop_i; i++)
                        {
                            if (HasValuesAt(i))
                            {
                                x_hi = TransformX(XData[i], i);
                                if (x_hi > 0 && x_hi < dStart)
                                    dStart = x_hi;
                            }
                        }
                    }
                    // With display uncoupled, a fixed display limit outside the data widens the X
                    // extent. For example, data from 1 to 9 with a manual display of 0 to 12 gives
                    // an extent of 0 to 12.
                    if (!FCoupleCalculationAndDisplay)
                    {
                        if (!FDisplayAutoStart && dStart > FDisplayStart)
                        {
                            dStart = FDisplayStart;
                        }
                        if (!FDisplayAutoStop && dStop < FDisplayStop)
                        {
                            dStop = FDisplayStop;
                        }
                    }
                    // The X axis is told about a new range only when the extent actually changed.
                    if (dStart != FXStart || dStop != FXStop)
                    {
                        FXStart = dStart;
                        FXStop = dStop;
                        XAxis.RangeModified();
                    }
                    // The fit and the follow-up updates run under one handler, so a failure
                    // anywhere leaves no partial points.
                    try
                    {
                        CalculateFunction();
                        if (FObjectsToUpdate.Count > 0)
                        {
                            RtParseFkt.Units.RtParseFkt.UpdateVariablesObjects(FObjectsToUpdate);
                        }
                        YAxis.RangeModified();
                        FRecalculatePoints = true;
                    }
                    catch (Exception e)
                    {
                        // On failure the points are cleared and the count is recorded. The error
                        // goes to OnCalculationError if one is assigned, otherwise it is rethrown.
                        FLastPointsCount = FCount;
                        FPoints.Clear();
                        FPointIndex.Clear();
                        if (mCalculationError != null)
                        {
                            mCalculationError(this, e);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    // Reached only when there was no rethrow. The processed count is stored, so
                    // the same data is not calculated again until more arrives or a setter resets
                    // it.
                    FLastCount = FCount;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// With clipping on, painting is limited to the graph's drawing area and the previous clip
        /// region is restored afterwards. The clone is taken before SetClip replaces the clip.
        /// </summary>
        public override void PaintGr(Graphics Gr)
        {
            System.Drawing.Region R = default;
            if (Visible)
            {
                if (FClipYValues)
                {
                    R = Gr.Clip.Clone();
                    Gr.SetClip(FGraph.FDrawingArea, CombineMode.Replace);
                }
                base.PaintGr(Gr);
                if (FClipYValues)
                {
                    Gr.SetClip(R, CombineMode.Replace);
                }
            }
        }

        /// <summary>
        /// Binary layout after the base data: weight reference string, four 1-byte flags, four
        /// 8-byte doubles, two more flags and one spare byte that is always false.
        /// ReadFrom(TStream) must read exactly this order.
        /// </summary>
        public override void WriteTo(TStream Stream)
        {
            bool b = false;
            base.WriteTo(Stream);
            RtIO.Units.RtIO.StringToStream(Stream, DataRef(FWeight));
            Stream.Write(FAutoStart, 1);
            Stream.Write(FAutoStop, 1);
            Stream.Write(FDisplayAutoStart, 1);
            Stream.Write(FDisplayAutoStop, 1);
            Stream.Write(FCalcStart, 8);
            Stream.Write(FCalcStop, 8);
            Stream.Write(FDisplayStart, 8);
            Stream.Write(FDisplayStop, 8);
            Stream.Write(FCoupleCalculationAndDisplay, 1);
            Stream.Write(FClipYValues, 1);
            Stream.Write(b, 1);
        }

        /// <summary>
        /// Reads in the order WriteTo writes. Values are applied through the public properties, so
        /// each change goes through its setter: undo entries are pushed when an undo stack is
        /// present, and recalculation is forced.
        /// </summary>
        public override void ReadFrom(TStream Stream)
        {
            base.ReadFrom(Stream);
            // The weight reference string is turned back into a component. A lookup that yields no
            // double vector sets Weight to null.
            Weight = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TRtCustomDoubleVector;
            bool b1 = default, b2 = default, b3 = default, b4 = default;
            Stream.Read(ref b1, 1);
            AutoStart = b1;
            Stream.Read(ref b2, 1);
            AutoStop = b2;
            Stream.Read(ref b3, 1);
            DisplayAutoStart = b3;
            Stream.Read(ref b4, 1);
            DisplayAutoStop = b4;
            double d = default;
            Stream.Read(ref d, 8);
            CalculationStart = d;
            Stream.Read(ref d, 8);
            CalculationStop = d;
            Stream.Read(ref d, 8);
            DisplayStart = d;
            Stream.Read(ref d, 8);
            DisplayStop = d;
            Stream.Read(ref b1, 1);
            CoupleCalculationAndDisplay = b1;
            Stream.Read(ref b1, 1);
            ClipYValues = b1;
            // Consumes the spare byte written at the end of WriteTo(TStream), so the stream
            // position stays aligned with the format.
            Stream.Read(ref b1, 1);
        }

        /// <summary>
        /// Expects the "FunctionSeries" child written by WriteToInner. Each attribute is converted
        /// back and applied through its property setter.
        /// </summary>
        public override void ReadFrom(IXMLNode Node)
        {
            base.ReadFrom(Node);
            IXMLNode n = Node.GetChildNodes().GetNode("FunctionSeries");
            Weight = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(n.GetAttribute("Weight"))) as TRtCustomDoubleVector;
            AutoStart = Convert.ToBoolean(n.GetAttribute("AutoStart"));
            AutoStop = Convert.ToBoolean(n.GetAttribute("AutoStop"));
            DisplayAutoStart = Convert.ToBoolean(n.GetAttribute("DisplayAutoStart"));
            DisplayAutoStop = Convert.ToBoolean(n.GetAttribute("DisplayAutoStop"));
            CalculationStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(n.GetAttribute("CalculationStart")));
            CalculationStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(n.GetAttribute("CalculationStop")));
            DisplayStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(n.GetAttribute("DisplayStart")));
            DisplayStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(n.GetAttribute("DisplayStop")));
            CoupleCalculationAndDisplay = Convert.ToBoolean(n.GetAttribute("CoupleCalculationAndDisplay"));
            ClipYValues = Convert.ToBoolean(n.GetAttribute("ClipYValues"));
        }

        /// <summary>
        /// INI form of the same settings, one key per property in the given section. Doubles are
        /// written as strings through DoubleToStr.
        /// </summary>
        public override void WriteTo(TCustomIniFile Ini, String Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteString(Section, "Weight", DataRef(FWeight));
            Ini.WriteBool(Section, "AutoStart", FAutoStart);
            Ini.WriteBool(Section, "AutoStop", FAutoStop);
            Ini.WriteBool(Section, "DisplayAutoStart", FDisplayAutoStart);
            Ini.WriteBool(Section, "DisplayAutoStop", FDisplayAutoStop);
            Ini.WriteString(Section, "CalculationStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCalcStart));
            Ini.WriteString(Section, "CalculationStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCalcStop));
            Ini.WriteString(Section, "DisplayStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDisplayStart));
            Ini.WriteString(Section, "DisplayStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDisplayStop));
            Ini.WriteBool(Section, "CoupleCalculationAndDisplay", FCoupleCalculationAndDisplay);
            Ini.WriteBool(Section, "ClipYValues", FClipYValues);
        }

        /// <summary>
        /// Each read uses the current value as the default, so keys missing from the section leave
        /// that setting as it is.
        /// </summary>
        public override void ReadFrom(TCustomIniFile Ini, String Section)
        {
            base.ReadFrom(Ini, Section);
            Weight = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "Weight", DataRef(FWeight))) as TRtCustomDoubleVector;
            AutoStart = Ini.ReadBool(Section, "AutoStart", FAutoStart);
            AutoStop = Ini.ReadBool(Section, "AutoStop", FAutoStop);
            DisplayAutoStart = Ini.ReadBool(Section, "DisplayAutoStart", FDisplayAutoStart);
            DisplayAutoStop = Ini.ReadBool(Section, "DisplayAutoStop", FDisplayAutoStop);
            CalculationStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "CalculationStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCalcStart)));
            CalculationStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "CalculationStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCalcStop)));
            DisplayStart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DisplayStart", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDisplayStart)));
            DisplayStop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DisplayStop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDisplayStop)));
            CoupleCalculationAndDisplay = Ini.ReadBool(Section, "CoupleCalculationAndDisplay", FCoupleCalculationAndDisplay);
            ClipYValues = Ini.ReadBool(Section, "ClipYValues", FClipYValues);
        }

        /// <summary>
        /// Optional per-point weights passed to the fit in CalculateFunction. Assigning through the
        /// property goes through SetWeight, which records undo and forces a refit.
        /// </summary>
        [Browsable(true)]
        public TRtCustomDoubleVector Weight
        {
            get
            {
                return FWeight;
            }

            set
            {
                SetWeight(value);
            }
        }

        [Browsable(true)]
        public bool AutoStart
        {
            get
            {
                return FAutoStart;
            }

            set
            {
                SetAutoStart(value);
            }
        }

        [Browsable(true)]
        public bool AutoStop
        {
            get
            {
                return FAutoStop;
            }

            set
            {
                SetAutoStop(value);
            }
        }

        [Browsable(true)]
        public bool DisplayAutoStart
        {
            get
            {
                return FDisplayAutoStart;
            }

            set
            {
                SetDisplayAutoStart(value);
            }
        }

        [Browsable(true)]
        public bool DisplayAutoStop
        {
            get
            {
                return FDisplayAutoStop;
            }

            set
            {
                SetDisplayAutoStop(value);
            }
        }

        [Browsable(true)]
        public double CalculationStart
        {
            get
            {
                return GetCalcStart();
            }

            set
            {
                SetCalcStart(value);
            }
        }

        [Browsable(true)]
        public double CalculationStop
        {
            get
            {
                return GetCalcStop();
            }

            set
            {
                SetCalcStop(value);
            }
        }

        /// <summary>
        /// Lower edge of the range in which the function is drawn. Assigning a value inside the
        /// current data extent only rebuilds the points.
        /// </summary>
        [Browsable(true)]
        public double DisplayStart
        {
            get
            {
                return GetDisplayStart();
            }

            set
            {
                SetDisplayStart(value);
            }
        }

        [Browsable(true)]
        public double DisplayStop
        {
            get
            {
                return GetDisplayStop();
            }

            set
            {
                SetDisplayStop(value);
            }
        }

        /// <summary>
        /// When true, display limits always equal the calculation limits after SetLimits, and the
        /// DisplayAuto flags are ignored.
        /// </summary>
        [Browsable(true)]
        public bool CoupleCalculationAndDisplay
        {
            get
            {
                return FCoupleCalculationAndDisplay;
            }

            set
            {
                SetCoupleCalculationAndDisplay(value);
            }
        }

        [Browsable(true)]
        public bool ClipYValues
        {
            get
            {
                return FClipYValues;
            }

            set
            {
                SetClipYValues(value);
            }
        }

        /// <summary>
        /// Accessors for the single OnCalculated handler slot, locked on this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnCalculated()
        {
            return mCalculated;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCalculated(TNotifyEvent Value)
        {
            mCalculated = Value;
        }

        /// <summary>
        /// The event holds one handler: adding replaces any previous handler, and removing clears
        /// the slot whatever handler is passed.
        /// </summary>
        public event TNotifyEvent OnCalculated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnCalculated(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnCalculated(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_WeightValueTransformation()
        {
            return GetWeightValueTransformation();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_WeightValueTransformation(TRtValueTransformation Value)
        {
            SetWeightValueTransformation(Value);
        }

        /// <summary>
        /// Exposes the weight transformation as a one-slot event. Adding sets it and removing
        /// clears it, and both go through SetWeightValueTransformation, which calls RangesModified.
        /// </summary>
        public event TRtValueTransformation WeightValueTransformation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_WeightValueTransformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_WeightValueTransformation(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtCalculationErrorHandler get_OnCalculationError()
        {
            return mCalculationError;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCalculationError(TRtCalculationErrorHandler Value)
        {
            mCalculationError = Value;
        }

        /// <summary>
        /// One-slot handler for calculation failures. While it is set, Calculate reports exceptions
        /// to it instead of rethrowing them.
        /// </summary>
        public event TRtCalculationErrorHandler OnCalculationError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnCalculationError(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                set_OnCalculationError(null);
            }
        }
    }
}
