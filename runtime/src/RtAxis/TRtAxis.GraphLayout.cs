/*
 * Static layout helpers shared by the axis controls on one parent. They size the plot borders from
 * autosized axes, place the axes and compute their ticks, then position a 2D graph's drawing area,
 * scrollbars and legends. Each helper scans Self.Parent's controls, and the AxisLayout record
 * passes by ref between them. The borders that ApplyAxisBorders sets and LayoutAxes2 may widen are
 * the values UpdateGraphLayout turns into FDrawingArea. CalculateChildGraphSpan reads that drawing
 * area to line a graph up with its child graphs, and the last two helpers notify sibling markers
 * and mCalculated callbacks.
 */
using System;

namespace RtAxis
{
    public partial class TRtAxis : Borland.Vcl.TGraphicControl
    {
        internal enum AxisStep : byte
        {
            Ten = 0,
            Thirty = 1,
            Sixty = 2,
            TwentyFour = 3,
            HourMinute = 4,
            DayHour = 5,
            DayQarter = 6
        }

        /// <summary>
        /// Flag bit in ComponentState for the designing state; when it is set, UpdateGraphLayout
        /// leaves the scrollbars untouched.
        /// </summary>
        private const int ComponentStateDesigning = 16;
        /// <summary>
        /// Windows WM_KILLFOCUS message id, sent through Perform to a focused scrollbar before its
        /// position is rewritten.
        /// </summary>
        private const uint WM_KILLFOCUS = 8;

        /// <summary>
        /// Sets the four borders in a from the largest space any autosized sibling axis asks for.
        /// Horizontal axes contribute left and right space, and vertical axes contribute top and
        /// bottom space. A side that has an innermost axis is then either pushed outward to the
        /// needed space, or re-derived from where that axis already sits. A side without one simply
        /// grows by the needed space.
        /// </summary>
        static void ApplyAxisBorders(ref AxisLayout a, TRtAxis Self)
        {
            int i,
                Ai2;
            TRtAxis b;
            float AVal;
            int Top_ = 0,
                Bottom_ = 0,
                Left_ = 0,
                Right_ = 0;
            // Ai2 is bumped to ControlCount below, so the do-while visits indices
            // 0..ControlCount-1 and is skipped entirely when the parent has no controls.
            Ai2 = Self.Parent.ControlCount-1;
            i = 0;
            if (Ai2 >= i)
            {
                ++Ai2;
                do
                {
                    if (Self.Parent.get_Controls(i) is TRtAxis)
                    {
                        b = (TRtAxis)Self.Parent.get_Controls(i);
                        if (b.FAutoSize)
                        {
                            if (b.Horizontal)
                            {
                                AVal = GetLeftSpace(ref a, (TRtAxis)b.Parent.get_Controls(i));
                                // Keeps the maximum over all axes, rounded up; e.g. requests of
                                // 12.3 and 9.0 leave Left_ at 13.
                                if (AVal > Left_)
                                {
                                    Left_ = Borland.Vcl.Units.Math.Ceil(AVal);
                                }
                                AVal = GetRightSpace(ref a, (TRtAxis)b.Parent.get_Controls(i));
                                if (AVal > Right_)
                                {
                                    Right_ = Borland.Vcl.Units.Math.Ceil(AVal);
                                }
                            }
                            else
                            {
                                AVal = GetTopSpace(ref a, (TRtAxis)b.Parent.get_Controls(i));
                                if (AVal > Top_)
                                {
                                    Top_ = Borland.Vcl.Units.Math.Ceil(AVal);
                                }
                                AVal = GetBottomSpace(ref a, (TRtAxis)b.Parent.get_Controls(i));
                                if (AVal > Bottom_)
                                {
                                    Bottom_ = Borland.Vcl.Units.Math.Ceil(AVal);
                                }
                            }
                        }
                    }
                    ++i;
                } while (i != Ai2);
            }
            // When zero origin is on and the X range straddles zero (non-log), the vertical axes
            // are moved into the plot by LayoutAxes2. Their innermost left/right entries are
            // cleared here, so those borders take the additive branch further down. The Y range
            // does the same for top and bottom.
            if (a.dIn2DGraph && a.dGraph.ZeroOrigin)
            {
                if ((a.dGraph.PrimaryXAxis.HasLogScaling == false) && (a.dGraph.PrimaryXAxis.Start < 0) && (a.dGraph.PrimaryXAxis.Stop > 0))
                {
                    a.MostInnerLeftAxis = null;
                    a.MostInnerRightAxis = null;
                }
                if ((a.dGraph.PrimaryYAxis.HasLogScaling == false) && (a.dGraph.PrimaryYAxis.Start < 0) && (a.dGraph.PrimaryYAxis.Stop > 0))
                {
                    a.MostInnerTopAxis = null;
                    a.MostInnerBottomAxis = null;
                }
            }
            if (a.MostInnerLeftAxis != null)
            {
                // The axis is shifted so its line lands on the new border, keeping
                // FDistanceValuesAxis in front of it; e.g. Left_ 40, distance 5 gives border 40
                // and FAxLeft 35.
                if (Left_ > a.dLeftBorder)
                {
                    a.dLeftBorder = Left_;
                    a.MostInnerLeftAxis.FAxLeft = a.dLeftBorder - a.MostInnerLeftAxis.FDistanceValuesAxis;
                }
                else
                    a.dLeftBorder = Borland.Vcl.Units.Math.Ceil(a.MostInnerLeftAxis.Left+a.MostInnerLeftAxis.FAxLeft+a.MostInnerLeftAxis.FDistanceValuesAxis);
            }
            else
                a.dLeftBorder += Left_;
            if (a.MostInnerRightAxis != null)
            {
                if (Right_ > a.dRightBorder)
                {
                    a.dRightBorder = Right_;
                    // Mirror of the left case, measured from the axis control's right edge, so a
                    // larger right border pulls the axis line inward.
                    a.MostInnerRightAxis.FAxLeft = (a.MostInnerRightAxis.Width - a.dRightBorder) + a.MostInnerRightAxis.FDistanceValuesAxis;
                }
                else
                    a.dRightBorder = Borland.Vcl.Units.Math.Ceil((a.dParentW-a.MostInnerRightAxis.Left)-a.MostInnerRightAxis.FAxLeft+a.MostInnerRightAxis.FDistanceValuesAxis);
            }
            else
                a.dRightBorder += Right_;
            if (a.MostInnerBottomAxis != null)
            {
                if (Bottom_ > a.dBottomBorder)
                {
                    a.dBottomBorder = Bottom_;
                    // Same rule as the right side, measured from the bottom edge of the innermost
                    // bottom axis, using its Height and FAxTop.
                    a.MostInnerBottomAxis.FAxTop = (a.MostInnerBottomAxis.Height - a.dBottomBorder) + a.MostInnerBottomAxis.FDistanceValuesAxis;
                }
                else
                    a.dBottomBorder = Borland.Vcl.Units.Math.Ceil((a.dParentH-a.MostInnerBottomAxis.Top)-a.MostInnerBottomAxis.FAxTop+a.MostInnerBottomAxis.FDistanceValuesAxis);
            }
            else
                a.dBottomBorder += Bottom_;
            if (a.MostInnerTopAxis != null)
            {
                if (Top_ > a.dTopBorder)
                {
                    a.dTopBorder = Top_;
                    a.MostInnerTopAxis.FAxTop = a.dTopBorder - a.MostInnerTopAxis.FDistanceValuesAxis;
                }
                else
                    a.dTopBorder = Borland.Vcl.Units.Math.Ceil(a.MostInnerTopAxis.Top+a.MostInnerTopAxis.FAxTop+a.MostInnerTopAxis.FDistanceValuesAxis);
            }
            else
                a.dTopBorder += Top_;
        }


        /// <summary>
        /// Lays out the axes once the borders are known. In a zero-origin 2D graph, the two primary
        /// axes are sized between the borders. Each is then moved so that it crosses the other at
        /// its zero value, with the label and tick that would sit on the crossing removed. In every
        /// other case, each autosized sibling axis is sized between the borders, and the borders
        /// may be widened to fit half a major tick.
        /// </summary>
        static void LayoutAxes2(TRtAxis Self, ref AxisLayout a)
        {
            int i,
                Ai1;
            double Zero;
            TRtAxis i1;
            if ((a.dIn2DGraph)
                && a.dGraph.ZeroOrigin
                && (a.dGraph.PrimaryXAxis != null)
                && (a.dGraph.PrimaryYAxis != null))
            {
                a.dGraph.PrimaryXAxis.FAxLeft = a.dLeftBorder;
                a.dGraph.PrimaryXAxis.FAxLength = a.dGraph.PrimaryXAxis.Width - a.dLeftBorder - a.dRightBorder;
                // Ticks must exist before the crossing step below, which reads FAxLabels and
                // FTicks and calls NumberToWorld on both axes.
                a.dGraph.PrimaryXAxis.CalculateTicks();
                a.dGraph.PrimaryYAxis.FAxTop = a.dTopBorder;
                a.dGraph.PrimaryYAxis.FAxLength = a.dGraph.PrimaryYAxis.Height - a.dTopBorder - a.dBottomBorder;
                a.dGraph.PrimaryYAxis.CalculateTicks();
                if ((a.dGraph.PrimaryXAxis.HasLogScaling == false) && (a.dGraph.PrimaryXAxis.Start < 0) && (a.dGraph.PrimaryXAxis.Stop > 0))
                {
                    // Moves the Y axis control so its line sits at X's world position of zero;
                    // e.g. NumberToWorld(0) 140 with Y FAxLeft 30 gives Left 110, and 110 + 30 =
                    // 140.
                    a.dGraph.PrimaryYAxis.Left = (int)Math.Round((double)(a.dGraph.PrimaryXAxis.NumberToWorld(0)-a.dGraph.PrimaryYAxis.FAxLeft));
                    Zero = a.dGraph.PrimaryYAxis.NumberToWorld(0);
                    // Drops only the first Y label within 0.1 of Y's zero position, since that
                    // spot is where the X axis now crosses.
                    for (i = 0,Ai1 = a.dGraph.PrimaryYAxis.FAxLabels.Count-1;
                            i <= Ai1;
                            ++i)
                        if (Math.Abs(a.dGraph.PrimaryYAxis.FAxLabels[i].Y-Zero) < 0.1)
                        {
                            a.dGraph.PrimaryYAxis.FAxLabels.Delete(i);
                            break;
                        }
                    for (i = 0,Ai1 = a.dGraph.PrimaryYAxis.FTicks.Count-1;
                            i <= Ai1;
                            ++i)
                        if (Math.Abs(a.dGraph.PrimaryYAxis.FTicks[i]-Zero) < 0.1)
                        {
                            // FMajorTick is removed at the same index as FTicks so the two lists
                            // stay paired entry for entry.
                            a.dGraph.PrimaryYAxis.FTicks.Delete(i);
                            a.dGraph.PrimaryYAxis.FMajorTick.Delete(i);
                            break;
                        }
                }
                else
                    if (a.dGraph.PrimaryXAxis.FAxLabels.Count > 0)
                        a.dGraph.PrimaryXAxis.FAxLabels.Delete(0);
                if ((a.dGraph.PrimaryYAxis.HasLogScaling == false) && (a.dGraph.PrimaryYAxis.Start < 0) && (a.dGraph.PrimaryYAxis.Stop > 0))
                {
                    // Same crossing for the X axis: its Top is set so Top plus FAxTop equals Y's
                    // world position of zero, then its zero label and tick are removed.
                    a.dGraph.PrimaryXAxis.Top = (int)Math.Round((double)(a.dGraph.PrimaryYAxis.NumberToWorld(0)-a.dGraph.PrimaryXAxis.FAxTop));
                    Zero = a.dGraph.PrimaryXAxis.NumberToWorld(0);
                    for (i = 0,Ai1 = a.dGraph.PrimaryXAxis.FAxLabels.Count-1;
                            i <= Ai1;
                            ++i)
                        if (Math.Abs(a.dGraph.PrimaryXAxis.FAxLabels[i].X-Zero) < 0.1)
                        {
                            a.dGraph.PrimaryXAxis.FAxLabels.Delete(i);
                            break;
                        }
                    for (i = 0,Ai1 = a.dGraph.PrimaryXAxis.FTicks.Count-1;
                            i <= Ai1;
                            ++i)
                        if (Math.Abs(a.dGraph.PrimaryXAxis.FTicks[i]-Zero) < 0.1)
                        {
                            a.dGraph.PrimaryXAxis.FTicks.Delete(i);
                            a.dGraph.PrimaryXAxis.FMajorTick.Delete(i);
                            break;
                        }
                }
                else
                    if (a.dGraph.PrimaryYAxis.FAxLabels.Count > 0)
                        a.dGraph.PrimaryYAxis.FAxLabels.Delete(0);
            }
            else
                for (i = 0,Ai1 = Self.Parent.ControlCount-1;
                        i <= Ai1;
                        ++i)
                    if (Self.Parent.get_Controls(i) is TRtAxis)
                    {
                        i1 = (TRtAxis)Self.Parent.get_Controls(i);
                        if (i1.FAutoSize)
                        {
                            switch (i1.FPosition)
                            {
                                case TRtAxisPosition.Bottom:
                                case TRtAxisPosition.Top:
                                    i1.FAxLeft = a.dLeftBorder;
                                    // The right border is raised to at least half of FMajorThick,
                                    // rounded up; e.g. FMajorThick 6 forces at least 3. Since a is
                                    // passed by ref, later axes and UpdateGraphLayout see the
                                    // raised value.
                                    if (a.dRightBorder < (i1.FMajorThick/2))
                                    {
                                        a.dRightBorder = Borland.Vcl.Units.Math.Ceil(i1.FMajorThick/2);
                                    }
                                    i1.FAxLength = (i1.Width - a.dLeftBorder) - a.dRightBorder;
                                    break;

                                case TRtAxisPosition.Left:
                                case TRtAxisPosition.Right:
                                    if (a.dTopBorder < (i1.FMajorThick/2))
                                    {
                                        a.dTopBorder = Borland.Vcl.Units.Math.Ceil(i1.FMajorThick/2);
                                    }
                                    i1.FAxTop = a.dTopBorder;
                                    i1.FAxLength = (i1.Height - a.dBottomBorder) - a.dTopBorder;
                                    break;
                            }
                            // Axis length has a floor of 50; e.g. Width 120 with borders 40 and 40
                            // gives 40, which becomes 50.
                            if (i1.FAxLength < 50)
                                i1.FAxLength = 50;
                            i1.CalculateTicks();
                        }
                    }
        }


        /// <summary>
        /// Turns the final borders into the graph's drawing area and title position. Outside the
        /// designing state, it sizes and positions the visible scrollbars along the drawing area.
        /// It then centres or aligns each visible sibling legend against either the whole graph or
        /// the drawing area, depending on the legend's Position.
        /// </summary>
        static void UpdateGraphLayout(TRtAxis Self, ref AxisLayout a)
        {
            int i;
            int j0,
                j1;
            int ScrollPos;
            RtLegend.TRtLegend j;
            if (a.dIn2DGraph)
            {
                a.dGraph.FDrawingArea.X = a.dLeftBorder;
                a.dGraph.FDrawingArea.Y = a.dTopBorder;
                // The +1 makes both border pixels inclusive; e.g. parent width 400 with borders 40
                // and 20 gives a width of 341.
                a.dGraph.FDrawingArea.Width = ((a.dParentW - a.dLeftBorder) - a.dRightBorder) + 1;
                a.dGraph.FDrawingArea.Height = ((a.dParentH - a.dTopBorder) - a.dBottomBorder) + 1;
                a.dGraph.FTitleRec.Y = a.dGraph.CaptionDistanceBefore;
                switch (a.dGraph.CaptionAlignment)
                {
                    case Borland.Vcl.TAlignment.taLeftJustify:
                        a.dGraph.FTitleRec.X = a.dGraph.DistanceBorderAxisLeft;
                        break;

                    case Borland.Vcl.TAlignment.taRightJustify:
                        a.dGraph.FTitleRec.X = a.dGraph.ClientWidth - a.dGraph.DistanceBorderAxisRight;
                        break;

                    case Borland.Vcl.TAlignment.taCenter:
                        a.dGraph.FTitleRec.X = (float)(a.dGraph.ClientWidth/2.0);
                        break;
                } // switch
                if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(a.dGraph) & ComponentStateDesigning) == 0)
                {
                    if (a.dGraph.Zoom.HScrollbarVisible
                            && (a.dGraph.HorizontalScrollBar != null)
                            && a.dGraph.HorizontalScrollBar.Visible)
                    {
                        // The horizontal scrollbar sits at the bottom of the client area and spans
                        // exactly the drawing area's X range.
                        i = a.dGraph.ClientHeight-a.dGraph.HorizontalScrollBar.Height;
                        j0 = (int)Math.Round((double)a.dGraph.FDrawingArea.X);
                        j1 = (int)Math.Round((double)a.dGraph.FDrawingArea.Width);
                        a.dGraph.HorizontalScrollBar.PageSize = a.dGraph.PrimaryXAxis.ScrollRangeSize(a.dGraph.PrimaryXAxis.Start, a.dGraph.PrimaryXAxis.Stop);
                        if (a.dGraph.HorizontalScrollBar.Focused())
                        {
                            a.dGraph.HorizontalScrollBar.Perform(WM_KILLFOCUS, 0, 0);
                        }
                        // Scroll positions use a 0..10000 scale. A twisted X axis is mirrored from
                        // its Stop value, so the bar still moves in screen direction.
                        if (a.dGraph.PrimaryXAxis.Twisted)
                            ScrollPos = 10000-a.dGraph.PrimaryXAxis.ScrollPosition(a.dGraph.PrimaryXAxis.Stop);
                        else
                            ScrollPos = a.dGraph.PrimaryXAxis.ScrollPosition(a.dGraph.PrimaryXAxis.Start);
                        // Clamped to 0..10000; e.g. a computed 10250 becomes 10000 and -30 becomes
                        // 0.
                        if (ScrollPos > 10000)
                            ScrollPos = 10000;
                        if (ScrollPos < 0)
                            ScrollPos = 0;
                        a.dGraph.HorizontalScrollBar.Position = ScrollPos;
                        a.dGraph.HorizontalScrollBar.SetBounds(j0, i, j1, a.dGraph.HorizontalScrollBar.Height);
                        a.dGraph.HorizontalScrollBar.Invalidate();
                    }
                    if (a.dGraph.Zoom.VScrollbarVisible
                            && (a.dGraph.VerticalScrollbar != null)
                            && a.dGraph.VerticalScrollbar.Visible)
                    {
                        i = 0;
                        j0 = (int)Math.Round((double)a.dGraph.FDrawingArea.Y);
                        j1 = (int)Math.Round((double)a.dGraph.FDrawingArea.Height);
                        a.dGraph.VerticalScrollbar.PageSize = a.dGraph.PrimaryYAxis.ScrollRangeSize(a.dGraph.PrimaryYAxis.Start, a.dGraph.PrimaryYAxis.Stop);
                        if (a.dGraph.VerticalScrollbar.Focused())
                        {
                            a.dGraph.VerticalScrollbar.Perform(WM_KILLFOCUS, 0, 0);
                        }
                        // For Y the mirroring is the opposite of X: the untwisted axis is the one
                        // mirrored from Stop.
                        if (a.dGraph.PrimaryYAxis.Twisted)
                            ScrollPos = a.dGraph.PrimaryYAxis.ScrollPosition(a.dGraph.PrimaryYAxis.Start);
                        else
                            ScrollPos = 10000-a.dGraph.PrimaryYAxis.ScrollPosition(a.dGraph.PrimaryYAxis.Stop);
                        if (ScrollPos > 10000)
                            ScrollPos = 10000;
                        if (ScrollPos < 0)
                            ScrollPos = 0;
                        a.dGraph.VerticalScrollbar.Position = ScrollPos;
                        // The vertical scrollbar sits at x 0 and covers the drawing area's Y
                        // range.
                        a.dGraph.VerticalScrollbar.SetBounds(i, j0, a.dGraph.VerticalScrollbar.Width, j1);
                        a.dGraph.VerticalScrollbar.Invalidate();
                    }
                }
            }
            for (i = 0,j0 = Self.Parent.ControlCount-1;
                    i <= j0;
                    ++i)
                if (Self.Parent.get_Controls(i) is RtLegend.TRtLegend)
                {
                    j = (RtLegend.TRtLegend)Self.Parent.get_Controls(i);
                    if (j.Visible)
                        switch (j.Position)
                        {
                            case RtLegend.TRtLegendPosition.BottomCenterOfGraph:
                            case RtLegend.TRtLegendPosition.TopCenterOfGraph:
                                // Centres on the whole graph; e.g. graph width 500 and legend
                                // width 120 give Left 190.
                                j.Left = (a.dGraph.Width-j.Width)/2;
                                break;

                            case RtLegend.TRtLegendPosition.BottomCenterOfAxis:
                            case RtLegend.TRtLegendPosition.TopCenterOfAxis:
                                // Centres on the drawing area instead; e.g. area X 40, width 340
                                // and legend 120 give Left 150.
                                j.Left = (int)Math.Round(((double)a.dGraph.FDrawingArea.Width-j.Width)/2.0+a.dGraph.FDrawingArea.X);
                                break;

                            case RtLegend.TRtLegendPosition.LeftCenterOfGraph:
                            case RtLegend.TRtLegendPosition.RightCenterOfGraph:
                                j.Top = (a.dGraph.Height-j.Height)/2;
                                break;

                            case RtLegend.TRtLegendPosition.LeftCenterOfAxis:
                            case RtLegend.TRtLegendPosition.RightCenterOfAxis:
                                j.Top = (int)Math.Round(((double)a.dGraph.FDrawingArea.Height-j.Height)/2.0+a.dGraph.FDrawingArea.Y);
                                break;

                            case RtLegend.TRtLegendPosition.LeftTopOfAxis:
                            case RtLegend.TRtLegendPosition.RightTopOfAxis:
                                j.Top = (int)Math.Round((double)a.dGraph.FDrawingArea.Y);
                                break;
                        }
                }
        }


        /// <summary>
        /// Makes a graph and all of its child graphs share one horizontal plot span. The span is
        /// the intersection of their drawing areas: the largest left edge and the smallest right
        /// edge. For example, a parent at 40..440 and a child at 55..430 both end up at 55..430.
        /// </summary>
        static void CalculateChildGraphSpan(ref AxisLayout a)
        {
            int k, K_;
            float Right_;
            FloatRange b;
            RtGraph2D.TRtGraph2D h;
            if ((a.dIn2DGraph) && (a.dGraph.HasChildGraphs))
            {
                b.dLeft = a.dGraph.FDrawingArea.X;
                b.dRight = a.dGraph.FDrawingArea.X+a.dGraph.FDrawingArea.Width;
                for (k = 0,K_ = a.dGraph.FChildGraphs.Count-1;
                        k <= K_;
                        ++k)
                {
                    h = a.dGraph.FChildGraphs.get_Items(k) as RtGraph2D.TRtGraph2D;
                    if (h.FDrawingArea.X > b.dLeft)
                    {
                        b.dLeft = h.FDrawingArea.X;
                    }
                    Right_ = h.FDrawingArea.X+h.FDrawingArea.Width;
                    if (Right_ < b.dRight)
                    {
                        b.dRight = Right_;
                    }
                }
                // The parent is narrowed first, then each child, using the same span b.
                ApplySpanToGraph(ref b, a.dGraph);
                for (k = 0,K_ = a.dGraph.FChildGraphs.Count-1;
                        k <= K_;
                        ++k)
                    ApplySpanToGraph(ref b, a.dGraph.FChildGraphs.get_Items(k) as RtGraph2D.TRtGraph2D);
            }
        }


        /// <summary>
        /// Fits AGraph's drawing area to span a. Horizontal axes take the span directly. Left and
        /// right axis controls move by the whole-pixel part of the shift, and their FAxLeft absorbs
        /// the fractional remainder. Ticks are recomputed and the series are marked modified.
        /// </summary>
        static void ApplySpanToGraph(ref FloatRange a, RtGraph2D.TRtGraph2D AGraph)
        {
            float LeftShift, RightShift;
            int LeftShiftPx, RightShiftPx;
            int k, K_;
            TRtAxis m;
            LeftShift = AGraph.FDrawingArea.X-a.dLeft;
            // The -1 accounts for the inclusive right pixel that UpdateGraphLayout added to the
            // width.
            RightShift = (float)(AGraph.FDrawingArea.X+AGraph.FDrawingArea.Width-a.dRight-1.0);
            LeftShiftPx = (int)Math.Round((double)LeftShift);
            RightShiftPx = (int)Math.Round((double)RightShift);
            AGraph.FDrawingArea.X = a.dLeft;
            AGraph.FDrawingArea.Width = a.dRight-a.dLeft;
            for (k = 0,K_ = AGraph.FAxes.Count-1;
                    k <= K_;
                    ++k)
            {
                m = AGraph.FAxes.get_Items(k) as TRtAxis;
                if (m.Horizontal)
                {
                    m.FAxLeft = a.dLeft;
                    m.FAxLength = a.dRight-a.dLeft;
                }
                if (m.Position == TRtAxisPosition.Left)
                {
                    // E.g. an old X of 40 and a new left of 55.4 give LeftShift -15.4 and
                    // LeftShiftPx -15. Left grows by 15 and FAxLeft by 0.4, so the axis line moves
                    // the full 15.4.
                    m.Left = m.Left-LeftShiftPx;
                    m.FAxLeft = (float)((double)m.FAxLeft+LeftShiftPx-LeftShift);
                }
                if (m.Position == TRtAxisPosition.Right)
                {
                    m.Left = m.Left-RightShiftPx;
                    m.FAxLeft = (float)((double)m.FAxLeft+RightShiftPx-RightShift);
                }
                // Every axis recalculates ticks because its length or offset may have changed
                // above.
                m.CalculateTicks();
            }
            AGraph.SeriesModified();
        }


        /// <summary>
        /// Has every movable marker among the parent's controls recompute its position, so markers
        /// follow the new axis layout.
        /// </summary>
        static void UpdateMarkers(TRtAxis Self)
        {
            int i;
            int Ai1;
            RtMarkers.TRtMovable j;
            for (Ai1 = Self.Parent.ControlCount-1,i = 0;
                    i <= Ai1;
                    ++i)
                if (Self.Parent.get_Controls(i) is RtMarkers.TRtMovable)
                {
                    j = (RtMarkers.TRtMovable)Self.Parent.get_Controls(i);
                    j.UpdatePosition();
                }
        }


        /// <summary>
        /// Fires the mCalculated callback of every sibling axis that has one, passing that axis
        /// itself, since j's parent is Self.Parent.
        /// </summary>
        static void NotifyAxisCalculated(TRtAxis Self)
        {
            int i;
            int Ai1;
            TRtAxis j;
            for (Ai1 = Self.Parent.ControlCount-1,i = 0;
                    i <= Ai1;
                    ++i)
                if (Self.Parent.get_Controls(i) is TRtAxis)
                {
                    j = (TRtAxis)Self.Parent.get_Controls(i);
                    if (j.mCalculated != null)
                        j.mCalculated(j.Parent.get_Controls(i));
                }
        }
    }
}
