/*
 * Keeps four parallel value vectors for an open-high-low-close series: low, open and high in their
 * own fields, and close in the inherited YData. Each data setter pushes an undo entry when an undo
 * stack exists, moves the series from the old vector's related-series list to the new one, asks
 * for free notification and then calls TestAllAssigned. Once both axes and all vectors are set,
 * TestAllAssigned attaches the series to the Y axis's parent graph and both axes, and in design
 * mode fills empty vectors with random sample bars. Calculate scans up to the shortest vector to
 * find the X range and a Y range made from low and high values. CalculatePoints then turns each
 * shown bar into world coordinates held in parallel lists, which FindPoint hit-tests. The links to
 * the vectors and the bar width are written to and read from a binary stream, an XML node and an
 * INI section, in matching order.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using RtGraph2D;
using RtSeries;
using RtStyles;
using RtVectors;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using RtOHLC.Units;
using RtGraph2D.Units;

namespace RtOHLC
{
    /// <summary>
    /// TRtCustomOHLC is the base class for open-high-low-close series.
    /// </summary>
    [TUnitName("RtOHLC")]
    public partial class TRtCustomOHLC : TRtSeries
    {
        /// <summary>
        /// Low value per bar; index i lines up with XData[i], YData[i] (close), FOpenData[i] and
        /// FHighData[i], and GetCount takes the shortest of these.
        /// </summary>
        protected internal TRtCustomDoubleVector FLowData;
        protected internal TRtCustomDoubleVector FOpenData;
        protected internal TRtCustomDoubleVector FHighData;
        /// <summary>
        /// World-Y coordinates filled by CalculatePoints, parallel to FPoints and FPointIndex, so
        /// position k in each of these lists describes the same bar; FindPoint relies on that
        /// alignment.
        /// </summary>
        protected internal TRtSingleVector FLowPoint;
        protected internal TRtSingleVector FOpenPoint;
        protected internal TRtSingleVector FHighPoint;
        /// <summary>
        /// Horizontal size of a bar; SetBarWidth keeps it above zero, the constructor starts it at
        /// 4, and FindPoint uses it for the hit tolerance.
        /// </summary>
        protected internal float FBarWidth;
        /// <summary>
        /// Optional per-value delegate; while null, the raw stored value is used unchanged.
        /// </summary>
        protected internal TRtValueTransformation mLowValueTransformation;
        protected internal TRtValueTransformation mOpenValueTransformation;
        protected internal TRtValueTransformation mHighValueTransformation;
        /// <summary>
        /// Set after the first Dispose so the point vectors are freed and base.Dispose runs only
        /// once.
        /// </summary>
        private bool Disposed_;

        /// <summary>
        /// Set width of OHLC bar.
        /// </summary>
        internal void SetBarWidth(float Value)
        {
            // Setting the current width returns at once, with no undo entry and no repaint; the
            // comparison uses the raw value, so setting 0 while the width is 1 still goes on.
            if (FBarWidth != Value)
            {
                if (FUndoStack != null)
                {
                    // The undo entry is pushed while FBarWidth still holds the old value.
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCustomOHLCBarWidth, "BarWidth");
                }
                FBarWidth = Value;
                // Zero or negative widths are replaced by 1, so a request of -3 is stored as 1.
                if (FBarWidth <= 0f)
                {
                    FBarWidth = 1f;
                }
                Invalidate();
                // The legend is only refreshed when the series is attached to a graph.
                if (FGraph != null)
                {
                    FGraph.LegendsModified();
                }
            }
        }

        /// <summary>
        /// Assign TRtDoubleVector to LowData meaning the low values of the bars.
        /// </summary>
        internal void SetLowData(TRtCustomDoubleVector Value)
        {
            // Static object.Equals, so null on either side is handled; assigning the vector
            // already held does nothing.
            if (!Equals(Value, FLowData))
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCustomOHLCLowData, "LowData");
                }
                // The series leaves the old vector's related list unless that vector is being
                // destroyed, which is the case reached from Notification.
                if (FLowData != null && (TComponentHelper.get_ComponentState(FLowData) & TComponentState.csDestroying) == 0)
                {
                    FLowData.FRelatedSeries.Remove(this);
                }
                FLowData = Value;
                if (Value != null)
                {
                    // Registering here and asking for free notification below means Notification
                    // gets opRemove when this vector is freed and can clear LowData.
                    FLowData.FRelatedSeries.Add(this);
                }
                if (Value != null)
                {
                    Value.FreeNotification(this);
                }
                // Re-checks whether every piece is present; assigning null here detaches the
                // series from its axes and graph.
                TestAllAssigned();
            }
        }

        /// <summary>
        /// Assign TRtDoubleVector to OpenData meaning the open values of the bars.
        /// </summary>
        internal void SetOpenData(TRtCustomDoubleVector Value)
        {
            // Same sequence as SetLowData, for the open values.
            if (!Equals(Value, FOpenData))
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCustomOHLCOpenData, "OpenData");
                }
                // Skipped while the old vector is being destroyed, so its list isn't changed
                // during teardown.
                if (FOpenData != null && (TComponentHelper.get_ComponentState(FOpenData) & TComponentState.csDestroying) == 0)
                {
                    FOpenData.FRelatedSeries.Remove(this);
                }
                FOpenData = Value;
                if (Value != null)
                {
                    FOpenData.FRelatedSeries.Add(this);
                }
                if (Value != null)
                {
                    Value.FreeNotification(this);
                }
                // Attaches or detaches the series depending on whether all vectors and axes are
                // now set.
                TestAllAssigned();
            }
        }

        /// <summary>
        /// Assign TRtDoubleVector to YData meaning the close values of the bars.
        /// </summary>
        internal void SetCloseData(TRtCustomDoubleVector Value)
        {
            // Any entries pushed by the inherited YData setter are wrapped in one group under the
            // close-data label; StartGroup and StopGroup are only called when an undo stack
            // exists.
            bool iDoGroup = FUndoStack != null;
            if (iDoGroup)
            {
                FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sCustomOHLCCloseData);
            }
            YData = Value;
            if (iDoGroup)
            {
                FUndoStack.StopGroup();
            }
        }

        /// <summary>
        /// YData meaning the close values of the bars.
        /// </summary>
        internal TRtCustomDoubleVector GetCloseData()
        {
            // Close data has no field of its own; it is the inherited YData vector.
            TRtCustomDoubleVector iResult = YData;
            return iResult;
        }

        /// <summary>
        /// Assign TRtDoubleVector to HighData meaning the high values of the bars.
        /// </summary>
        internal void SetHighData(TRtCustomDoubleVector Value)
        {
            if (!Equals(Value, FHighData))
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCustomOHLCHighData, "HighData");
                }
                if (FHighData != null && (TComponentHelper.get_ComponentState(FHighData) & TComponentState.csDestroying) == 0)
                {
                    FHighData.FRelatedSeries.Remove(this);
                }
                FHighData = Value;
                if (Value != null)
                {
                    FHighData.FRelatedSeries.Add(this);
                }
                if (Value != null)
                {
                    Value.FreeNotification(this);
                }
                TestAllAssigned();
            }
        }

        /// <summary>
        /// The close transformation is the inherited Y value transformation, so TransformY applies
        /// it to the close values.
        /// </summary>
        internal TRtValueTransformation GetCloseValueTransformation()
        {
            TRtValueTransformation iResult = get_YValueTransformation();
            return iResult;
        }

        internal void SetCloseValueTransformation(TRtValueTransformation Value)
        {
            set_YValueTransformation(Value);
        }

        /// <summary>
        /// RangesModified is called because Calculate builds the Y range from transformed low
        /// values.
        /// </summary>
        internal void SetLowValueTransformation(TRtValueTransformation Value)
        {
            mLowValueTransformation = Value;
            RangesModified();
        }

        /// <summary>
        /// High values also set the Y range, so a changed delegate calls RangesModified.
        /// </summary>
        internal void SetHighValueTransformation(TRtValueTransformation Value)
        {
            mHighValueTransformation = Value;
            RangesModified();
        }

        /// <summary>
        /// Open values don't take part in the Y range in Calculate, but RangesModified is called in
        /// the same way.
        /// </summary>
        internal void SetOpenValueTransformation(TRtValueTransformation Value)
        {
            mOpenValueTransformation = Value;
            RangesModified();
        }

        /// <summary>
        /// Passes the value and its bar index to the delegate; a delegate returning Value * 2 turns
        /// 10 at index 3 into 20.
        /// </summary>
        internal double TransformHigh(double Value, int Idx)
        {
            double iResult = Value;
            if (mHighValueTransformation != null)
            {
                TRtTransformEventArgs iEvent;
                iEvent.Value = iResult;
                iEvent.Index = Idx;
                iResult = mHighValueTransformation(this, iEvent);
            }
            return iResult;
        }

        /// <summary>
        /// Same scheme as TransformHigh; Calculate uses it for the bottom of the Y range.
        /// </summary>
        internal double TransformLow(double Value, int Idx)
        {
            double iResult = Value;
            if (mLowValueTransformation != null)
            {
                TRtTransformEventArgs iEvent;
                iEvent.Value = iResult;
                iEvent.Index = Idx;
                iResult = mLowValueTransformation(this, iEvent);
            }
            return iResult;
        }

        /// <summary>
        /// Reads the stored low and applies TransformLow; callers pass indexes below Count.
        /// </summary>
        internal double GetLow(int Idx)
        {
            double iResult = FLowData[Idx];
            iResult = TransformLow(iResult, Idx);
            return iResult;
        }

        /// <summary>
        /// Reads the stored high and applies TransformHigh, the value CalculatePoints turns into
        /// FHighPoint.
        /// </summary>
        internal double GetHigh(int Idx)
        {
            double iResult = FHighData[Idx];
            iResult = TransformHigh(iResult, Idx);
            return iResult;
        }

        /// <summary>
        /// Applies the open transformation inline with the same event fields as TransformLow and
        /// TransformHigh.
        /// </summary>
        internal double GetOpen(int Idx)
        {
            double iResult = FOpenData[Idx];
            if (mOpenValueTransformation != null)
            {
                TRtTransformEventArgs iEvent;
                iEvent.Value = iResult;
                iEvent.Index = Idx;
                iResult = mOpenValueTransformation(this, iEvent);
            }
            return iResult;
        }

        /// <summary>
        /// Shortest length of the five vectors, or 0 while any is missing; with X 10, close 12, low
        /// 9, open 10 and high 11 the result is 9.
        /// </summary>
        protected internal override int GetCount()
        {
            int iResult = 0;
            if (XData != null && YData != null && FLowData != null && FOpenData != null && FHighData != null)
            {
                iResult = XData.Count;
                if (YData.Count < iResult)
                {
                    iResult = YData.Count;
                }
                if (FLowData.Count < iResult)
                {
                    iResult = FLowData.Count;
                }
                if (FOpenData.Count < iResult)
                {
                    iResult = FOpenData.Count;
                }
                if (FHighData.Count < iResult)
                {
                    iResult = FHighData.Count;
                }
            }
            return iResult;
        }

        /// <summary>
        /// Clears a data property when its vector is freed.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Only removals are handled, and none while this series itself is being destroyed.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0 && Operation == TOperation.opRemove)
            {
                if (Equals(AComponent, FLowData))
                {
                    // Going through the property runs the undo push and TestAllAssigned, which
                    // detaches the series now that a vector is missing.
                    LowData = null;
                }
                if (Equals(AComponent, FOpenData))
                {
                    OpenData = null;
                }
                if (Equals(AComponent, FHighData))
                {
                    HighData = null;
                }
            }
        }

        /// <summary>
        /// Adds a CustomOHLC child after the base content; ReadFrom(IXMLNode) looks up the same
        /// child and attribute names.
        /// </summary>
        protected internal override void WriteToInner(IXMLNode Node)
        {
            base.WriteToInner(Node);
            IXMLNode iOHLCNode = Node.AddChild("CustomOHLC", -1);
            iOHLCNode.SetAttribute("OpenData", DataRef(FOpenData));
            iOHLCNode.SetAttribute("HighData", DataRef(FHighData));
            iOHLCNode.SetAttribute("LowData", DataRef(FLowData));
            iOHLCNode.SetAttribute("BarWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FBarWidth));
        }

        /// <summary>
        /// Creates the three world-coordinate lists and sets the default width of 4; no data
        /// vectors are linked yet.
        /// </summary>
        public TRtCustomOHLC(Component AOwner) : base(AOwner)
        {
            FLowPoint = new TRtSingleVector();
            FOpenPoint = new TRtSingleVector();
            FHighPoint = new TRtSingleVector();
            FBarWidth = 4f;
        }

        /// <summary>
        /// Frees the three point vectors this series created, then the base object.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FLowPoint.Free();
                FOpenPoint.Free();
                FHighPoint.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        #region MiscMethods

        /// <summary>
        /// Turns bars into world coordinates using the axes; the resulting lists are what FindPoint
        /// searches.
        /// </summary>
        public override void CalculatePoints()
        {
            // A visible area gradient is switched off on every call.
            if (Area.Gradient.Visible)
            {
                Area.Gradient.Visible = false;
            }
            // All five lists are cleared only when FLastPointsCount is 0; otherwise the loop
            // appends to them for the indexes that GetCalcPointsStartStop returns.
            if (FLastPointsCount == 0)
            {
                FPoints.Clear();
                FLowPoint.Clear();
                FOpenPoint.Clear();
                FHighPoint.Clear();
                FPointIndex.Clear();
            }
            int i, iTo, iStart = 0, iStop = 0;
            PointF iPoint = new PointF();
            if (Count != 0)
            {
                GetCalcPointsStartStop(ref iStart, ref iStop);
                i = iStart;
                iTo = iStop;
                while (i <= iTo)
                {
                    // Hidden bars are skipped, so a list position can differ from the data index;
                    // FPointIndex keeps the data index for each added point.
                    if (HasValuesAt(i))
                    {
                        // The close value becomes the point's Y, while low, open and high go into
                        // their own lists in world Y.
                        iPoint.X = XAxis.NumberToWorld(TransformX(XData[i], i));
                        iPoint.Y = YAxis.NumberToWorld(TransformY(YData[i], i));
                        FPoints.Add(iPoint);
                        FPointIndex.Add(i);
                        FLowPoint.Add(YAxis.NumberToWorld(GetLow(i)));
                        FOpenPoint.Add(YAxis.NumberToWorld(GetOpen(i)));
                        FHighPoint.Add(YAxis.NumberToWorld(GetHigh(i)));
                    }
                    i++;
                }
                // Records FCount, which Calculate sets, and marks the points as current so
                // FindPoint will search them.
                FLastPointsCount = FCount;
                FRecalculatePoints = false;
            }
        }

        /// <summary>
        /// Find points on canvas according to index points
        /// </summary>
        public override int FindPoint(int X, int Y)
        {
            float dx;
            // -1 means no bar was hit.
            int iResult = -1;

            // While points are stale, FindPoint returns -1 and does not search.
            if (!FRecalculatePoints)
            {
                // for TRtOHLCs the points can have an extra length on the indicators
                if (this is TRtOHLC)
                {
                    // Half the width plus half a unit on each side, plus the indicator length for
                    // TRtOHLC; width 4 and indicator 3 give dx = 2.5 + 3 = 5.5.
                    dx = (float)((FBarWidth + 1D) / 2D + ((TRtOHLC)this).FIndicatorLength);
                }
                else
                {
                    dx = (float)((FBarWidth + 1D) / 2D);
                }
                // The first bar in point order that matches wins.
                for (int i = 0, iTo = Points.Count - 1; i <= iTo; i++)
                {
                    if ((double)(Points[i].X - dx) <= X && (double)(Points[i].X + dx) >= X)
                    {
                        // X must lie within dx of the point, and Y must lie from FHighPoint[i] up
                        // to FLowPoint[i], so the high's coordinate has to be the smaller of the
                        // two.
                        if ((double)FHighPoint[i] <= Y && (double)FLowPoint[i] >= Y)
                        {
                            iResult = FPointIndex[i];
                            break;
                        }
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Connects the series to its graph and axes once everything is set, or disconnects it
        /// otherwise.
        /// </summary>
        public override void TestAllAssigned()
        {
            // All four value vectors and both axes must be present; XData is not required here and
            // is filled in below.
            if (XAxis != null && YAxis != null && FLowData != null && FOpenData != null && FHighData != null && YData != null)
            {
                // When the Y axis now belongs to a different graph, the series leaves the old
                // graph's list first.
                if (FGraph != null && !Equals(FGraph, YAxis.Parent))
                {
                    FGraph.FRelatedSeries.Remove(this);
                }
                if (YAxis.Parent is TRtGraph2D)
                {
                    FGraph = (TRtGraph2D)YAxis.Parent;
                    if (FGraph.FRelatedSeries.IndexOf(this) < 0)
                    {
                        // In design mode, outside loading, the layer becomes the series' position
                        // at the end of the graph's list.
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
                        {
                            FLayer = FGraph.FRelatedSeries.Count;
                        }
                        FGraph.FRelatedSeries.Add(this);
                        FGraph.FreeNotification(this);
                        // A series with no undo stack of its own takes the graph's.
                        if (UndoStack == null)
                        {
                            UndoStack = FGraph.UndoStack;
                        }
                    }
                }
                if (FGraph != null)
                {
                    if (XData == null)
                    {
                        // Without X data the series uses FIndexer, whose RefVector is then pointed
                        // at the close data.
                        XData = FIndexer;
                    }
                    if (Equals(XData, FIndexer))
                    {
                        FIndexer.RefVector = YData;
                    }
                    // The IndexOf checks keep the series from being listed twice on an axis.
                    if (XAxis.FRelatedSeries.IndexOf(this) < 0)
                    {
                        XAxis.FRelatedSeries.Add(this);
                    }
                    if (YAxis.FRelatedSeries.IndexOf(this) < 0)
                    {
                        YAxis.FRelatedSeries.Add(this);
                    }
                    // Design-time sample data between BeginUpdate and EndUpdate; only empty
                    // TRtDoubleVector instances are filled.
                    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                    {
                        FGraph.BeginUpdate();
                        bool iMakeOutputLow = FLowData is TRtDoubleVector && FLowData.Count == 0;
                        bool iMakeOutputHigh = FHighData is TRtDoubleVector && FHighData.Count == 0;
                        bool iMakeOutputClose = YData is TRtDoubleVector && YData.Count == 0;
                        bool iMakeOutputOpen = FOpenData is TRtDoubleVector && FOpenData.Count == 0;
                        // Start with inverted extremes so the first generated low and high replace
                        // them.
                        double iOutputMin = Borland.Vcl.Units.Math.MaxDouble;
                        double iOutputMax = -Borland.Vcl.Units.Math.MaxDouble;
                        // dx2 is a tenth of the Y axis span; with Start 0 and Stop 100, dx2 = 10,
                        // and at i = 3 the base dx1 is 30.
                        double dx2 = (YAxis.Stop - YAxis.Start) / 10D;
                        int i = 0;
                        do
                        {
                            double dx1 = YAxis.Start + i * dx2;
                            if (iMakeOutputLow)
                            {
                                // Low is up to three steps below the base; at i = 3 it lies in (0,
                                // 30].
                                FLowData.Add(dx1 - dx2 * Borland.Delphi.Units.System.Random() * 3D);
                                if (FLowData[i] < iOutputMin)
                                {
                                    iOutputMin = FLowData[i];
                                }
                            }
                            if (iMakeOutputHigh)
                            {
                                // High is up to three steps above the base; at i = 3 it lies in
                                // [30, 60).
                                FHighData.Add(dx1 + dx2 * Borland.Delphi.Units.System.Random() * 3D);
                                if (FHighData[i] > iOutputMax)
                                {
                                    iOutputMax = FHighData[i];
                                }
                            }
                            // dx1 is reused as the bar's height, so close and open fall at a
                            // random fraction between low and high.
                            dx1 = FHighData[i] - FLowData[i];
                            if (iMakeOutputClose)
                            {
                                YData.Add(dx1 * Borland.Delphi.Units.System.Random() + FLowData[i]);
                            }
                            if (iMakeOutputOpen)
                            {
                                FOpenData.Add(dx1 * Borland.Delphi.Units.System.Random() + FLowData[i]);
                            }
                            i++;
                        }
                        while (i != 11);
                        // Rescales the eleven bars onto the axis; with Start 0, Stop 100, min -5
                        // and max 120 the factor is 0.8, mapping -5 to 0 and 120 to 100.
                        double iOutputFactor = (YAxis.Stop - YAxis.Start) / (iOutputMax - iOutputMin);
                        i = 0;
                        do
                        {
                            if (iMakeOutputLow)
                            {
                                FLowData[i] = (FLowData[i] - iOutputMin) * iOutputFactor + YAxis.Start;
                            }
                            if (iMakeOutputHigh)
                            {
                                FHighData[i] = (FHighData[i] - iOutputMin) * iOutputFactor + YAxis.Start;
                            }
                            if (iMakeOutputClose)
                            {
                                YData[i] = (YData[i] - iOutputMin) * iOutputFactor + YAxis.Start;
                            }
                            if (iMakeOutputOpen)
                            {
                                FOpenData[i] = (FOpenData[i] - iOutputMin) * iOutputFactor + YAxis.Start;
                            }
                            i++;
                        }
                        while (i != 11);
                        // Eleven X values: Start, nine interior values at i steps of dx2 plus up
                        // to 20 percent of a step, and Stop; with Start 0 and Stop 10, i = 4 gives
                        // a value in [4, 4.2).
                        if (XData != null && XData is TRtDoubleVector && XData.Count == 0)
                        {
                            dx2 = (XAxis.Stop - XAxis.Start) / 10D;
                            XData.Add(XAxis.Start);
                            i = 1;
                            do
                            {
                                XData.Add(XAxis.Start + (i * dx2 + Borland.Delphi.Units.System.Random() * dx2 * 0.2));
                                i++;
                            }
                            while (i != 10);
                            XData.Add(XAxis.Stop);
                        }
                        YAxis.ShrinkOtherYs();
                        FGraph.EndUpdate();
                    }
                    // Range, legend and graph notifications run on every attach, in design mode or
                    // not.
                    RangesModified();
                    FGraph.LegendsModified();
                    FGraph.Modified();
                }
            }
            else
            {
                // A missing piece removes the series from both axes' lists and from the graph.
                if (XAxis != null && XAxis.FRelatedSeries != null && XAxis.FRelatedSeries.IndexOf(this) >= 0)
                {
                    XAxis.FRelatedSeries.Remove(this);
                }
                if (YAxis != null && YAxis.FRelatedSeries != null && YAxis.FRelatedSeries.IndexOf(this) >= 0)
                {
                    YAxis.FRelatedSeries.Remove(this);
                }
                if (FGraph != null)
                {
                    FGraph.FRelatedSeries.Remove(this);
                    if (FGraph.PrimaryYAxis != null)
                    {
                        // The primary Y axis range is refreshed because this series no longer
                        // contributes to it.
                        FGraph.PrimaryYAxis.RangeModified();
                    }
                    FGraph.SeriesModified();
                    FGraph.LegendsModified();
                    // Clearing FGraph lets a later TestAllAssigned attach the series again.
                    FGraph = null;
                }
            }
        }

        /// <summary>
        /// Recomputes the X and Y ranges from scratch over all bars, but only after the data has
        /// grown.
        /// </summary>
        public override void Calculate()
        {
            int i;
            double iXValue;
            double iXMin = Borland.Vcl.Units.Math.MaxDouble;
            double iXMax = -Borland.Vcl.Units.Math.MaxDouble;
            double iYMin = Borland.Vcl.Units.Math.MaxDouble;
            double iYMax = -Borland.Vcl.Units.Math.MaxDouble;
            if (XData != null && YData != null && FLowData != null && FOpenData != null && FHighData != null)
            {
                // Runs only when some vector is longer than at the last pass; shrinking a vector
                // or editing values in place doesn't pass this test.
                if (XData.Count > FLastCount || YData.Count > FLastCount || FLowData.Count > FLastCount || FOpenData.Count > FLastCount || FHighData.Count > FLastCount)
                {
                    FCount = GetCount();
                    // Also waits until at least FMinCount bars exist.
                    if (FLastCount < FCount && FCount >= FMinCount)
                    {
                        i = 0;
                        int iTo = FCount - 1;
                        while (i <= iTo)
                        {
                            // Hidden bars don't widen either range.
                            if (HasValuesAt(i))
                            {
                                iXValue = TransformX(XData[i], i);
                                if (iXValue < iXMin)
                                {
                                    iXMin = iXValue;
                                }
                                if (iXValue > iXMax)
                                {
                                    iXMax = iXValue;
                                }
                                // The Y range comes from transformed low and high values only;
                                // open and close don't take part.
                                iXValue = TransformLow(FLowData[i], i);
                                if (iXValue < iYMin)
                                {
                                    iYMin = iXValue;
                                }
                                iXValue = TransformHigh(FHighData[i], i);
                                if (iXValue > iYMax)
                                {
                                    iYMax = iXValue;
                                }
                            }
                            i++;
                        }
                        // Axes are told about a range change only when an extreme actually moved.
                        if (iXMin != FXStart || iXMax != FXStop)
                        {
                            FXStart = iXMin;
                            FXStop = iXMax;
                            XAxis.RangeModified();
                        }
                        if (iYMin != FYStart || iYMax != FYStop)
                        {
                            FYStart = iYMin;
                            FYStop = iYMax;
                            YAxis.RangeModified();
                        }
                        CheckLinkedMarkers();
                        // Marks the world coordinates stale, so FindPoint returns -1 until
                        // CalculatePoints runs.
                        FRecalculatePoints = true;
                        Invalidate();
                        // Advancing FLastCount means the next pass needs further growth.
                        FLastCount = FCount;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether bar Idx is drawn and counted.
        /// </summary>
        public override bool HasValuesAt(int Idx)
        {
            bool iResult;
            if (OutliersVisible)
            {
                iResult = true;
            }
            else
            {
                // With outliers hidden, a bar is dropped if any of its five vectors flags Idx as
                // an outlier.
                iResult = !(XData.IsOutlier(Idx) || YData.IsOutlier(Idx) || FLowData.IsOutlier(Idx) || FOpenData.IsOutlier(Idx) || FHighData.IsOutlier(Idx));
            }
            return iResult;
        }

        /// <summary>
        /// Order written: open, high and low references, 4-byte width, 1-byte flag stored as false;
        /// the stream ReadFrom reads back in that order.
        /// </summary>
        public override void WriteTo(TStream Stream)
        {
            base.WriteTo(Stream);
            RtIO.Units.RtIO.StringToStream(Stream, DataRef(FOpenData));
            RtIO.Units.RtIO.StringToStream(Stream, DataRef(FHighData));
            RtIO.Units.RtIO.StringToStream(Stream, DataRef(FLowData));
            Stream.Write(FBarWidth, 4);
            bool iVersion = false;
            Stream.Write(iVersion, 1);
        }

        public override void ReadFrom(TStream Stream)
        {
            base.ReadFrom(Stream);
            // The order must match WriteTo; a reference that doesn't resolve to a
            // TRtCustomDoubleVector becomes null through as.
            OpenData = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TRtCustomDoubleVector;
            HighData = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TRtCustomDoubleVector;
            LowData = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TRtCustomDoubleVector;
            float iFloat = 0f;
            Stream.Read(ref iFloat, 4);
            // Goes through the property, so a stored width of 0 or less becomes 1 and an undo
            // entry may be pushed.
            BarWidth = iFloat;
            bool iVersion = false;
            // The flag byte is read so the stream position matches WriteTo; its value isn't used.
            Stream.Read(ref iVersion, 1);
        }

        public override void ReadFrom(IXMLNode Node)
        {
            base.ReadFrom(Node);
            
            // Reads the CustomOHLC child that WriteToInner adds.
            IXMLNode iCustomOHLCNode = Node.GetChildNodes().GetNode("CustomOHLC");
            OpenData = RtIO.Units.RtIO.GetComponentFromRef((string)iCustomOHLCNode.GetAttribute("OpenData")) as TRtCustomDoubleVector;
            HighData = RtIO.Units.RtIO.GetComponentFromRef((string)iCustomOHLCNode.GetAttribute("HighData")) as TRtCustomDoubleVector;
            LowData = RtIO.Units.RtIO.GetComponentFromRef((string)iCustomOHLCNode.GetAttribute("LowData")) as TRtCustomDoubleVector;
            // Stored as a double string and narrowed back to float.
            float iFloat = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)iCustomOHLCNode.GetAttribute("BarWidth"));
            BarWidth = iFloat;
        }

        /// <summary>
        /// Writes the same three references and width as the other writers, as named keys in the
        /// section.
        /// </summary>
        public override void WriteTo(TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteString(Section, "OpenData", DataRef(FOpenData));
            Ini.WriteString(Section, "HighData", DataRef(FHighData));
            Ini.WriteString(Section, "LowData", DataRef(FLowData));
            Ini.WriteString(Section, "BarWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FBarWidth));
        }

        public override void ReadFrom(TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            // Each key defaults to the current reference, so a missing key leaves that vector in
            // place.
            OpenData = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "OpenData", DataRef(FOpenData))) as TRtCustomDoubleVector;
            HighData = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "HighData", DataRef(FHighData))) as TRtCustomDoubleVector;
            LowData = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "LowData", DataRef(FLowData))) as TRtCustomDoubleVector;
            // A missing BarWidth key falls back to the current width.
            float iFloat = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "BarWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FBarWidth)));
            BarWidth = iFloat;
        }

        /// <summary>
        /// Pushes database updates for each of the three extra vectors, after the base handles its
        /// own.
        /// </summary>
        public override void CheckDBVectors()
        {
            base.CheckDBVectors();
            // Only concrete TRtDoubleVector instances with DBData set are updated.
            if (FLowData != null && FLowData is TRtDoubleVector)
            {
                TRtDoubleVector iDoubleVector = (TRtDoubleVector)FLowData;
                if (iDoubleVector.DBData)
                {
                    iDoubleVector.UpdateDB();
                }
            }
            if (FOpenData != null && FOpenData is TRtDoubleVector)
            {
                TRtDoubleVector iDoubleVector = (TRtDoubleVector)FOpenData;
                if (iDoubleVector.DBData)
                {
                    iDoubleVector.UpdateDB();
                }
            }
            if (FHighData != null && FHighData is TRtDoubleVector)
            {
                TRtDoubleVector iDoubleVector = (TRtDoubleVector)FHighData;
                if (iDoubleVector.DBData)
                {
                    iDoubleVector.UpdateDB();
                }
            }
        }

        #endregion MiscMethods

        #region PropertyAccess

        /// <summary>
        /// The width of the OHLC bar (floating point).
        /// </summary>
        [Browsable(true)]
        public float BarWidth
        {
            // Returns the stored width, which SetBarWidth keeps above zero.
            get
            {
                float iResult = FBarWidth;
                return iResult;
            }
            set
            {
                // Routes through SetBarWidth for the undo entry, the clamp to 1 and the repaint.
                SetBarWidth(value);
            }
        }

        /// <summary>
        /// Data for the open values of the bars.
        /// </summary>
        [Browsable(true)]
        public TRtCustomDoubleVector OpenData
        {
            get
            {
                TRtCustomDoubleVector iResult = FOpenData;
                return iResult;
            }
            set
            {
                // Routes through SetOpenData so registration, undo and TestAllAssigned all run.
                SetOpenData(value);
            }
        }

        /// <summary>
        /// Alternate data for the close values of the bars.
        /// </summary>
        [Browsable(true)]
        public TRtCustomDoubleVector CloseData
        {
            // Another name for YData, so reading CloseData and YData gives the same vector.
            get
            {
                TRtCustomDoubleVector iResult = GetCloseData();
                return iResult;
            }
            set
            {
                // Goes through SetCloseData, which wraps the YData change in one undo group.
                SetCloseData(value);
            }
        }

        /// <summary>
        /// Data for the highest prices.
        /// </summary>
        [Browsable(true)]
        public TRtCustomDoubleVector HighData
        {
            get
            {
                TRtCustomDoubleVector iResult = FHighData;
                return iResult;
            }
            set
            {
                // Routes through SetHighData for registration, undo and attachment checks.
                SetHighData(value);
            }
        }

        /// <summary>
        /// LowData property.
        /// Data for the lowest prices.
        /// </summary>
        [Browsable(true)]
        public TRtCustomDoubleVector LowData
        {
            get
            {
                TRtCustomDoubleVector iResult = FLowData;
                return iResult;
            }
            set
            {
                // Routes through SetLowData for registration, undo and attachment checks.
                SetLowData(value);
            }
        }

        /// <summary>
        /// LowValueTransformation property.
        /// Event to transform the low values before rendering.
        /// </summary>
        public event TRtValueTransformation LowValueTransformation
        {
            // Adding replaces the single stored delegate instead of chaining: after adding A then
            // B, only B runs.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_LowValueTransformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removal clears the delegate only if it is the one stored; removing A after B was
                // added does nothing.
                if (get_LowValueTransformation() == value)
                {
                    set_LowValueTransformation(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_LowValueTransformation()
        {
            TRtValueTransformation iResult = mLowValueTransformation;
            return iResult;
        }

        /// <summary>
        /// Forwards to SetLowValueTransformation, which also calls RangesModified.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_LowValueTransformation(TRtValueTransformation Value)
        {
            SetLowValueTransformation(Value);
        }

        /// <summary>
        /// OpenValueTransformation property.
        /// Event to transform the open values before rendering.
        /// </summary>
        public event TRtValueTransformation OpenValueTransformation
        {
            // Same single-delegate behaviour as LowValueTransformation.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OpenValueTransformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OpenValueTransformation() == value)
                {
                    set_OpenValueTransformation(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_OpenValueTransformation()
        {
            TRtValueTransformation iResult = mOpenValueTransformation;
            return iResult;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OpenValueTransformation(TRtValueTransformation Value)
        {
            SetOpenValueTransformation(Value);
        }

        /// <summary>
        /// HighValueTransformation property.
        /// Event to transform the high values before rendering.
        /// </summary>
        public event TRtValueTransformation HighValueTransformation
        {
            // Same single-delegate behaviour as LowValueTransformation.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_HighValueTransformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_HighValueTransformation() == value)
                {
                    set_HighValueTransformation(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_HighValueTransformation()
        {
            TRtValueTransformation iResult = mHighValueTransformation;
            return iResult;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_HighValueTransformation(TRtValueTransformation Value)
        {
            SetHighValueTransformation(Value);
        }

        /// <summary>
        /// CloseValueTransformation property.
        /// Event to transform the close (Y) values before rendering.
        /// </summary>
        public event TRtValueTransformation CloseValueTransformation
        {
            // Same single-delegate behaviour, stored in the inherited Y value transformation.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_CloseValueTransformation(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_CloseValueTransformation() == value)
                {
                    set_CloseValueTransformation(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_CloseValueTransformation()
        {
            TRtValueTransformation iResult = GetCloseValueTransformation();
            return iResult;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_CloseValueTransformation(TRtValueTransformation Value)
        {
            SetCloseValueTransformation(Value);
        }

        /// <summary>
        /// Settings for separate lines for open and close segment.
        /// </summary>
        [Browsable(true)]
        public new TRtLineSettings Line
        {
            // Re-exposes the inherited Line settings under this class.
            get
            {
                TRtLineSettings iResult = base.Line;
                return iResult;
            }
            set
            {
                base.Line = value;
            }
        }

        /// <summary>
        /// XValueTransformation property.
        /// Event to transform the x values before rendering.
        /// </summary>
        public new event TRtValueTransformation XValueTransformation
        {
            // Unlike the OHLC-specific events, this forwards += and -= to the base event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.XValueTransformation += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.XValueTransformation -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TRtValueTransformation get_XValueTransformation()
        {
            TRtValueTransformation iResult = base.get_XValueTransformation();
            return iResult;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_XValueTransformation(TRtValueTransformation Value)
        {
            base.set_XValueTransformation(Value);
        }

        /// <summary>
        /// OnGetPen property.
        /// Event to let a developer determine the pen at runtime before rendering.
        /// </summary>
        public new event TRtPenEventHandler OnGetPen
        {
            // Forwards to the base OnGetPen event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetPen += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetPen -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new RtSeries.TRtPenEventHandler get_OnGetPen()
        {
            RtSeries.TRtPenEventHandler iResult = base.get_OnGetPen();
            return iResult;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnGetPen(RtSeries.TRtPenEventHandler Value)
        {
            base.set_OnGetPen(Value);
        }

        #endregion PropertyAccess

        /// <summary>
        /// Factory that creates TRtCustomOHLC instances for an owner, with
        /// TRtSeries.SeriesFactory.Instance2 recorded as its parent.
        /// </summary>
        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class ClassFactory : TRtSeries.SeriesFactory
        {
            /// <summary>
            /// Single instance, created by the static constructor.
            /// </summary>
            public static ClassFactory lo;

            public ClassFactory() : base()
            {
                this.FInstanceTypeHandle = typeof(TRtCustomOHLC).TypeHandle;
                this.FClassParent = TRtSeries.SeriesFactory.Instance2;
            }

            public override object CreateInstance(Component AOwner)
            {
                object Result;

                Result = new TRtCustomOHLC(AOwner);
                return Result;
            }

            static ClassFactory()
            {
                lo = new ClassFactory();
                // Makes sure TRtCustomOHLC's static constructor has run once the factory exists.
                RuntimeHelpers.RunClassConstructor(typeof(TRtCustomOHLC).TypeHandle);
            }
        }

        static TRtCustomOHLC()
        {
            // Runs the RtOHLC.Units.RtOHLC class constructor before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtOHLC.Units.RtOHLC).TypeHandle);
        }
    }
}
