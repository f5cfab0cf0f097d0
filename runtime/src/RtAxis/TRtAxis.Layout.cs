/*
 * Lays out the axis and legend controls that share one parent. Both routines read and advance the
 * border offsets in the AxisLayout record passed by ref, so whichever runs later places its
 * controls inside the space the earlier one reserved. ArrangeLegends pins docked legends against
 * the current borders and widens each border by the largest legend on that side. LayoutAxes sizes
 * each axis across its direction, places auto-sized axes in the 2D graph, and records the
 * innermost axis per side. It then derives the axis line's origin (FAxLeft, FAxTop) and length
 * from the label, series, bar-depth and arrow overhangs that the Get*Space helpers compute, and
 * recomputes the ticks.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis;
using RtBars;
using RtLegend;
using RtRichLabel;
using RtSeries;
namespace RtAxis
{
	public partial class TRtAxis : TGraphicControl
	{
		/// <summary>
		/// Positions every visible, docked TRtLegend among the parent's controls and reserves
		/// border space for them. Free-floating and hidden legends are ignored and reserve nothing.
		/// </summary>
		private static void ArrangeLegends(ref AxisLayout layout, TRtAxis Self)
		{
			TRtLegend legend;
			int count;
			int index;
			int topSpace;
			int leftSpace;
			int bottomSpace;
			int rightSpace;
			
			topSpace = 0;
			leftSpace = 0;
			bottomSpace = 0;
			rightSpace = 0;
			// The loop runs from 0 to ControlCount - 1. With no controls, count is -1 and the loop
			// is skipped, leaving the borders unchanged.
			count = Self.Parent.ControlCount - 1;
			index = 0;
			if (count >= index)
			{
				count++;
				do
				{
					if (Self.Parent.get_Controls(index) is TRtLegend)
					{
						legend = (TRtLegend)Self.Parent.get_Controls(index);
						if (legend.Visible && legend.Position != TRtLegendPosition.FreeFloating)
						{
							// Runs before the legend's Height and Width are read below.
							legend.PreparePaint();
							switch (legend.Position)
							{
								case TRtLegendPosition.BottomCenterOfGraph:
								case TRtLegendPosition.BottomCenterOfAxis:
									// Only the tallest legend on a side counts. Legends on the
									// same side are all placed against the same incoming border,
									// so their outer edges line up rather than stack. Example:
									// bottom legends 20 and 30 high both end at the old bottom
									// border, which then grows by 30.
									if (bottomSpace < legend.Height)
									{
										bottomSpace = legend.Height;
									}
									// Measured from the parent's ClientHeight, like the
									// axes, so the legend sits flush above the bottom
									// border as it was on entry.
									legend.Top = legend.Parent.ClientHeight - legend.Height - layout.dBottomBorder;
									break;
								
								case TRtLegendPosition.LeftCenterOfGraph:
								case TRtLegendPosition.LeftCenterOfAxis:
								case TRtLegendPosition.LeftTopOfAxis:
									if (leftSpace < legend.Width)
									{
										leftSpace = legend.Width;
									}
									legend.Left = layout.dLeftBorder;
									break;
								
								case TRtLegendPosition.TopCenterOfGraph:
								case TRtLegendPosition.TopCenterOfAxis:
									if (topSpace < legend.Height)
									{
										topSpace = legend.Height;
									}
									legend.Top = layout.dTopBorder;
									break;
								
								case TRtLegendPosition.RightCenterOfGraph:
								case TRtLegendPosition.RightCenterOfAxis:
								case TRtLegendPosition.RightTopOfAxis:
									if (rightSpace < legend.Width)
									{
										rightSpace = legend.Width;
									}
									// Placed left of the incoming right border. Example: parent
									// client width 500, legend width 80 and border 10 give Left = 410.
									legend.Left = legend.Parent.ClientWidth - legend.Width - layout.dRightBorder;
									break;
							}
						}
					}
					index = index + 1;
				}
				while (index != count);
			}
			// The borders grow only after every legend has been placed, so each legend was
			// positioned against the borders as they were on entry.
			layout.dTopBorder = layout.dTopBorder + topSpace;
			layout.dLeftBorder = layout.dLeftBorder + leftSpace;
			layout.dBottomBorder = layout.dBottomBorder + bottomSpace;
			layout.dRightBorder = layout.dRightBorder + rightSpace;
		}
		
		/// <summary>
		/// Returns how many whole pixels the axis needs above its line start. This is the largest
		/// of the end label's overhang, each related series' extra top space, the depth of 3D bars
		/// and the arrow head.
		/// </summary>
		private static float GetTopSpace(ref AxisLayout layout, TRtAxis Ax)
		{
			int index;
			float space;
			float result;
			int count;
			
			if (Ax.Visible && Ax.FAxLabels.Count > 0)
			{
				int labelIndex;
				// The label at the top end is the last one normally and the first one when the
				// axis is twisted.
				if (Ax.FTwisted)
				{
					labelIndex = 0;
				}
				else
				{
					labelIndex = Ax.FAxLabels.Count - 1;
				}
				TRtRichCaptionRec label = Ax.FAxLabels[labelIndex];
				// Half the label's vertical extent after rotation. Example: width 40, height 12 at
				// sin 1, cos 0 gives 20. Unrotated (sin 0, cos 1) it gives 6.
				space = (float)((label.Width * Ax.FRubricsSin + label.Height * Ax.FRubricsCos) * 0.5);
				// How far the label reaches above FAxTop. Example: FAxTop 10, label Y 8 and half
				// extent 6 give 8. A label lying wholly below gives a negative value, which is
				// clamped to 0.
				space = Ax.FAxTop - label.Y + space;
				if (space < 0f)
				{
					result = 0f;
				}
				else
				{
					result = space;
				}
			}
			else
			{
				result = 0f;
			}
			if (layout.dIn2DGraph && Ax.FRelatedSeries.Count > 0)
			{
				count = Ax.FRelatedSeries.Count - 1;
				index = 0;
				if (count >= index)
				{
					count = count + 1;
					do
					{
						TRtSeries series = Ax.FRelatedSeries.get_Items(index) as TRtSeries;
						// A clipped axis takes no series extra space, but the bar depth check
						// below still applies.
						if (Ax.IsClipped)
						{
							space = 0f;
						}
						else
						{
							space = series.ExtraSpaceAt(TRtAxisPosition.Top);
						}
						if (space > result)
						{
							result = space;
						}
						if (series is TRtBars && ((TRtBars)series).BarStyle != TRtBarStyle.Flat)
						{
							TRtBars bars = (TRtBars)series;
							// Bar depth is reserved only when the graph shows something behind the
							// data, either a background colour different from the data area or any
							// major or minor grid.
							if (layout.dGraph.BackColor != layout.dGraph.DataAreaColor || layout.dGraph.MajorGridHorizontal.Visible || layout.dGraph.MajorGridVertical.Visible || layout.dGraph.MinorGridHorizontal.Visible || layout.dGraph.MinorGridVertical.Visible)
							{
								// Refreshes the bar geometry so DepthY is current before it is
								// compared.
								if (bars.RecalculatePoints)
								{
									bars.CalculatePoints();
								}
								if (bars.DepthY > result)
								{
									result = bars.DepthY;
								}
							}
						}
						index = index + 1;
					}
					while (index != count);
				}
			}
			// The arrow sits at the top end unless the axis is twisted. It needs three point
			// lengths, e.g. 4 gives 12.
			if (!Ax.FTwisted && Ax.FArrowPoint.Visible)
			{
				space = (float)(Ax.FArrowPoint.PointLength * 3.0);
				if (space > result)
				{
					result = space;
				}
			}
			// Rounded up to whole pixels, e.g. 7.2 becomes 8.
			result = Borland.Vcl.Units.Math.Ceil((double)result);
			return result;
		}
		
		/// <summary>
		/// Mirror of GetTopSpace for the space below the axis line's end. It chooses the label at
		/// the bottom end and takes no bar depth.
		/// </summary>
		private static float GetBottomSpace(ref AxisLayout layout, TRtAxis Ax)
		{
			float space;
			float result;
			int count;
			int index;
			
			if (Ax.Visible && Ax.FAxLabels.Count > 0)
			{
				int labelIndex;
				if (Ax.FTwisted)
				{
					labelIndex = Ax.FAxLabels.Count - 1;
				}
				else
				{
					labelIndex = 0;
				}
				TRtRichCaptionRec label = Ax.FAxLabels[labelIndex];
				space = (float)((label.Width * Ax.FRubricsSin + label.Height * Ax.FRubricsCos) * 0.5);
				// The label's reach past the end at FAxTop + FAxLength. Example: FAxTop 10, length
				// 200, label Y 212 and half extent 6 give 8.
				space = label.Y - Ax.FAxLength - Ax.FAxTop + space;
				if (space < 0f)
				{
					result = 0f;
				}
				else
				{
					result = space;
				}
			}
			else
			{
				result = 0f;
			}
			if (layout.dIn2DGraph && Ax.FRelatedSeries.Count > 0)
			{
				count = Ax.FRelatedSeries.Count - 1;
				index = 0;
				if (count >= index)
				{
					count = count + 1;
					do
					{
						TRtSeries series = Ax.FRelatedSeries.get_Items(index) as TRtSeries;
						if (Ax.IsClipped)
						{
							space = 0f;
						}
						else
						{
							space = series.ExtraSpaceAt(TRtAxisPosition.Bottom);
						}
						if (space > result)
						{
							result = space;
						}
						index = index + 1;
					}
					while (index != count);
				}
			}
			
			// Only a twisted axis carries its arrow at the bottom end.
			if (Ax.FTwisted && Ax.FArrowPoint.Visible)
			{
				space = (float)(Ax.FArrowPoint.PointLength * 3.0);
				if (space > result)
				{
					result = space;
				}
			}
			result = Borland.Vcl.Units.Math.Ceil((double)result);
			return result;
		}
		
		/// <summary>
		/// Returns the whole pixels needed left of the axis line start, from the first label (last
		/// when twisted), series extra space and a twisted axis's arrow.
		/// </summary>
		private static float GetLeftSpace(ref AxisLayout layout, TRtAxis Ax)
		{
			float space;
			float result;
			int count;
			int index;
			
			if (Ax.Visible && Ax.FAxLabels.Count > 0)
			{
				int labelIndex;
				if (Ax.FTwisted)
				{
					labelIndex = Ax.FAxLabels.Count - 1;
				}
				else
				{
					labelIndex = 0;
				}
				TRtRichCaptionRec label = Ax.FAxLabels[labelIndex];
				// Horizontal half extent, so width pairs with cos here, the reverse of the
				// vertical helpers.
				space = (float)((label.Width * Ax.FRubricsCos + label.Height * Ax.FRubricsSin) * 0.5);
				// Example: FAxLeft 30, label centred at X 30 and half width 20 give 20 pixels left
				// of the line.
				space = Ax.FAxLeft - label.X + space;
				if (space < 0f)
				{
					result = 0f;
				}
				else
				{
					result = space;
				}
			}
			else
			{
				result = 0f;
			}
			if (layout.dIn2DGraph && Ax.FRelatedSeries.Count > 0)
			{
				count = Ax.FRelatedSeries.Count - 1;
				index = 0;
				if (count >= index)
				{
					count = count + 1;
					do
					{
						TRtSeries series = Ax.FRelatedSeries.get_Items(index) as TRtSeries;
						if (Ax.IsClipped)
						{
							space = 0f;
						}
						else
						{
							space = series.ExtraSpaceAt(TRtAxisPosition.Left);
						}
						
						if (space > result)
						{
							result = space;
						}
						index = index + 1;
					}
					while (index != count);
				}
			}
			
			if (Ax.FTwisted && Ax.FArrowPoint.Visible)
			{
				space = (float)(Ax.FArrowPoint.PointLength * 3.0);
				if (space > result)
				{
					result = space;
				}
			}
			result = Borland.Vcl.Units.Math.Ceil((double)result);
			return result;
		}
		
		/// <summary>
		/// Returns the whole pixels needed right of the axis line end, from the end label, series
		/// extra space, 3D bar depth and an untwisted axis's arrow.
		/// </summary>
		private static float GetRightSpace(ref AxisLayout layout, TRtAxis Ax)
		{
			int index;
			float space;
			float result;
			int count;
			
			if (Ax.Visible && Ax.FAxLabels.Count > 0)
			{
				int labelIndex;
				if (Ax.FTwisted)
				{
					labelIndex = 0;
				}
				else
				{
					labelIndex = Ax.FAxLabels.Count - 1;
				}
				TRtRichCaptionRec label = Ax.FAxLabels[labelIndex];
				space = (float)((label.Width * Ax.FRubricsCos + label.Height * Ax.FRubricsSin) * 0.5);
				// Two extra pixels are added on this side. Example: label X 230, half extent 20,
				// FAxLength 200 and FAxLeft 30 give 230 + 20 - 200 - 30 + 2 = 22.
				space = (float)(label.X + space - Ax.FAxLength - Ax.FAxLeft + 2.0);
				if (space < 0f)
				{
					result = 0f;
				}
				else
				{
					result = space;
				}
			}
			else
			{
				result = 0f;
			}
			if (layout.dIn2DGraph && Ax.FRelatedSeries.Count > 0)
			{
				count = Ax.FRelatedSeries.Count - 1;
				index = 0;
				if (count >= index)
				{
					count = count + 1;
					do
					{
						TRtSeries series = Ax.FRelatedSeries.get_Items(index) as TRtSeries;
						if (Ax.IsClipped)
						{
							space = 0f;
						}
						else
						{
							space = series.ExtraSpaceAt(TRtAxisPosition.Right);
						}
						if (space > result)
						{
							result = space;
						}
						if (series is TRtBars && ((TRtBars)series).BarStyle != TRtBarStyle.Flat)
						{
							TRtBars bars = (TRtBars)series;
							if (layout.dGraph.BackColor != layout.dGraph.DataAreaColor || layout.dGraph.MajorGridHorizontal.Visible || layout.dGraph.MajorGridVertical.Visible || layout.dGraph.MinorGridHorizontal.Visible || layout.dGraph.MinorGridVertical.Visible)
							{
								if (bars.RecalculatePoints)
								{
									bars.CalculatePoints();
								}
								// DepthX is the horizontal bar depth, which is reserved on the
								// right as DepthY is on top.
								if (bars.DepthX > result)
								{
									result = bars.DepthX;
								}
							}
						}
						index = index + 1;
					}
					while (index != count);
				}
			}
			
			if (!Ax.FTwisted && Ax.FArrowPoint.Visible)
			{
				space = (float)(Ax.FArrowPoint.PointLength * 3.0);
				if (space > result)
				{
					result = space;
				}
			}
			result = Borland.Vcl.Units.Math.Ceil((double)result);
			return result;
		}
		
		/// <summary>
		/// Sizes and places every TRtAxis on the parent and sets its drawing origin and length.
		/// Controls are visited from the highest index down to 0, so axes with lower indexes are
		/// handled later and end up further inside.
		/// </summary>
		private static void LayoutAxes(TRtAxis Self, ref AxisLayout layout)
		{
			layout.dParentW = Self.Parent.ClientWidth;
			layout.dParentH = Self.Parent.ClientHeight;
			int index = Self.Parent.ControlCount - 1;
			
			if (index >= 0)
			{
				do
				{
					if (Self.Parent.get_Controls(index) is TRtAxis)
					{
						TRtAxis axis = (TRtAxis)Self.Parent.get_Controls(index);
						float size;
						switch (axis.FPosition)
						{
							case TRtAxisPosition.Bottom:
								
								size = (float)(axis.DistanceToBorder + axis.FMajorTickLength + (double)Borland.Vcl.Units.Math.Ceil(axis.FAxisThick / 2.0));
								
								if (axis.FMaxNumberLabelHeight > 0f)
								{
									size = size + axis.FDistanceAxisLabels + axis.FMaxNumberLabelHeight;
								}
								if (axis.CaptionHeight() > 0f)
								{
									size = size + axis.CaptionHeight();
									// The caption is spaced from the numbers by
									// DistanceNumbersCaption, or from the axis by the label gap if
									// there are no numbers.
									if (axis.FMaxNumberLabelHeight > 0f)
									{
										size = size + axis.DistanceNumbersCaption;
									}
									else
									{
										size = size + axis.FDistanceAxisLabels;
									}
								}
								// When an extra exponent is shown, the size is raised to at least
								// what the exponent needs.
								if (axis.FAdditionalExponent && size < axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Height + axis.FAxisThick)
								{
									size = axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Height + axis.FAxisThick;
								}
								// Only auto-sized axes are resized, placed and counted in the
								// borders. The others keep their bounds but still get their origin
								// and length.
								if (axis.FAutoSize)
								{
									axis.Height = Borland.Vcl.Units.Math.Ceil((double)size);
									
									if (layout.dIn2DGraph)
									{
										axis.Left = 0;
										axis.Width = layout.dParentW;
									}
									// No border is reserved when the 2D graph uses a zero origin
									// and the primary Y axis starts below zero.
									if (!layout.dIn2DGraph || !layout.dGraph.ZeroOrigin || !(layout.dGraph.PrimaryYAxis.Start < 0f))
									{
										if (axis.Visible)
										{
											layout.dBottomBorder = layout.dBottomBorder + Borland.Vcl.Units.Math.Ceil((double)size);
										}
									}
									
									if (axis.Visible && layout.dIn2DGraph)
									{
										// Placed after the border has grown, so the axis fills the
										// band just inside the previous bottom border. The
										// innermost bottom axis is the last visible one handled.
										axis.Top = layout.dParentH - layout.dBottomBorder;
										
										layout.MostInnerBottomAxis = axis;
									}
								}
								
								// FAxLeft is set first. GetRightSpace then reads the new FAxLeft
								// together with the FAxLength and labels left by the previous
								// pass.
								axis.FAxLeft = GetLeftSpace(ref layout, axis);
								
								axis.FAxLength = (float)((double)axis.Width - GetRightSpace(ref layout, axis) - GetLeftSpace(ref layout, axis));
								
								// With ticks pointing toward the data, the line sits one tick
								// length down so the ticks fit above it.
								if (axis.FTicksPointToData)
								{
									axis.FAxTop = axis.FMajorTickLength;
								}
								else
								{
									axis.FAxTop = Borland.Vcl.Units.Math.Ceil(axis.FAxisThick / 2.0);
								}
								
								// Offsets below one pixel are dropped to 0.
								if (axis.FAxTop < 1f)
								{
									axis.FAxTop = 0f;
								}
								
								break;
							
							case TRtAxisPosition.Left:
								
								size = (float)(axis.DistanceToBorder + axis.FMajorTickLength + (double)Borland.Vcl.Units.Math.Ceil(axis.FAxisThick / 2.0));
								
								if (axis.FMaxNumberLabelWidth > 0f)
								{
									size = size + axis.FDistanceAxisLabels + axis.FMaxNumberLabelWidth;
								}
								if (axis.CaptionWidth() > 0f)
								{
									size = size + axis.CaptionWidth();
									if (axis.FMaxNumberLabelWidth > 0f)
									{
										size = size + axis.DistanceNumbersCaption;
									}
									else
									{
										size = size + axis.FDistanceAxisLabels;
									}
								}
								
								if (axis.FAdditionalExponent && size < axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Width + axis.FAxisThick)
								{
									size = axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Width + axis.FAxisThick;
								}
								if (axis.FAutoSize)
								{
									axis.Width = Borland.Vcl.Units.Math.Ceil((double)size);
									
									if (layout.dIn2DGraph)
									{
										// Unlike the bottom case, Left is taken before the border
										// grows, which gives the same band just inside the
										// previous left border.
										axis.Left = layout.dLeftBorder;
									}
									if (!layout.dIn2DGraph || !layout.dGraph.ZeroOrigin || !(layout.dGraph.PrimaryXAxis.Start < 0f))
									{
										if (axis.Visible)
										{
											layout.dLeftBorder = layout.dLeftBorder + Borland.Vcl.Units.Math.Ceil((double)size);
										}
									}
									
									if (axis.Visible && layout.dIn2DGraph)
									{
										axis.Top = 0;
										
										axis.Height = layout.dParentH;
										
										layout.MostInnerLeftAxis = axis;
									}
								}
								
								// FAxLength is computed before FAxTop is updated, so both helpers
								// still see the previous FAxTop.
								axis.FAxLength = (float)((double)axis.Height - GetBottomSpace(ref layout, axis) - GetTopSpace(ref layout, axis));
								
								axis.FAxTop = GetTopSpace(ref layout, axis);
								
								if (axis.FTicksPointToData)
								{
									axis.FAxLeft = (float)((double)axis.Width - axis.FMajorTickLength);
								}
								else
								{
									// Without inward ticks, the line is drawn at the outer size
									// less half its thickness, at the edge facing the data.
									axis.FAxLeft = Borland.Vcl.Units.Math.Ceil(size - axis.FAxisThick / 2.0);
								}
								break;
							
							case TRtAxisPosition.Top:
								
								size = (float)(axis.DistanceToBorder + axis.FMajorTickLength + (double)Borland.Vcl.Units.Math.Ceil(axis.FAxisThick / 2.0));
								
								if (axis.FMaxNumberLabelHeight > 0f)
								{
									size = size + axis.FDistanceAxisLabels + axis.FMaxNumberLabelHeight;
								}
								if (axis.CaptionHeight() > 0f)
								{
									size = size + axis.CaptionHeight();
									if (axis.FMaxNumberLabelHeight > 0f)
									{
										size = size + axis.DistanceNumbersCaption;
									}
									else
									{
										size = size + axis.FDistanceAxisLabels;
									}
								}
								if (axis.FAdditionalExponent && size < axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Height + axis.FAxisThick)
								{
									size = axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Height + axis.FAxisThick;
								}
								if (axis.FAutoSize)
								{
									axis.Height = Borland.Vcl.Units.Math.Ceil((double)size);
									
									if (layout.dIn2DGraph)
									{
										axis.Left = 0;
										axis.Width = layout.dParentW;
										// The top border grows only inside a 2D graph, and it does
										// so regardless of zero origin.
										axis.Top = layout.dTopBorder;
										if (axis.Visible)
										{
											layout.dTopBorder = layout.dTopBorder + Borland.Vcl.Units.Math.Ceil((double)size);
											
											layout.MostInnerTopAxis = axis;
										}
									}
								}
								
								axis.FAxLeft = GetLeftSpace(ref layout, axis);
								
								axis.FAxLength = (float)((double)axis.Width - GetRightSpace(ref layout, axis) - GetLeftSpace(ref layout, axis));
								
								if (axis.FTicksPointToData)
								{
									// The line lies near the bottom edge of a top axis, facing the
									// data below.
									axis.FAxTop = (float)((double)axis.Height - axis.FMajorTickLength);
								}
								else
								{
									axis.FAxTop = Borland.Vcl.Units.Math.Ceil(axis.Height - axis.FAxisThick / 2.0);
								}
								break;
							
							case TRtAxisPosition.Right:
								
								size = (float)(axis.DistanceToBorder + axis.FMajorTickLength + (double)Borland.Vcl.Units.Math.Ceil(axis.FAxisThick / 2.0));
								
								if (axis.FMaxNumberLabelWidth > 0f)
								{
									size = size + axis.FDistanceAxisLabels + axis.FMaxNumberLabelWidth;
								}
								if (axis.CaptionWidth() > 0f)
								{
									size = size + axis.CaptionWidth();
									if (axis.FMaxNumberLabelWidth > 0f)
									{
										size = size + axis.DistanceNumbersCaption;
									}
									else
									{
										size = size + axis.FDistanceAxisLabels;
									}
								}
								if (axis.FAdditionalExponent && size < axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Width + axis.FAxisThick)
								{
									size = axis.FDistanceAxisExtraExponent + axis.FMajorTickLength + axis.FExtraExponentRec.Width + axis.FAxisThick;
								}
								if (axis.FAutoSize)
								{
									axis.Width = Borland.Vcl.Units.Math.Ceil((double)size);
									
									if (layout.dIn2DGraph)
									{
										if (axis.Visible)
										{
											layout.dRightBorder = layout.dRightBorder + Borland.Vcl.Units.Math.Ceil((double)size);
											
											layout.MostInnerRightAxis = axis;
										}
										
										// Left is taken after the border grows, so the axis fills
										// the band inside the previous right border even when it
										// is hidden.
										axis.Left = layout.dParentW - layout.dRightBorder;
										axis.Top = 0;
										axis.Height = layout.dParentH;
									}
								}
								
								// Here FAxTop is updated before FAxLength, so the length uses the
								// new top space.
								axis.FAxTop = GetTopSpace(ref layout, axis);
								
								axis.FAxLength = (float)((double)axis.Height - GetBottomSpace(ref layout, axis) - GetTopSpace(ref layout, axis));
								
								if (axis.FTicksPointToData)
								{
									axis.FAxLeft = axis.FMajorTickLength;
								}
								else
								{
									axis.FAxLeft = Borland.Vcl.Units.Math.Ceil(axis.FAxisThick / 2.0);
								}
								break;
						}
						// Lengths below 100 pixels are raised to 100. Example: height 150 with
						// bottom space 30 and top space 40 gives 80, which becomes 100.
						if (axis.FAxLength < 100f)
						{
							axis.FAxLength = 100f;
						}
						// Ticks are computed only after the length is final, and the pending
						// recalculation flag is then cleared.
						axis.CalculateTicks();
						axis.FRecalculate = false;
					}
					index = index - 1;
				}
				while (index != -1);
			}
		}
	}
}
