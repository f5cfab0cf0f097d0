/*
 * Draws a bubble series, where each index j joins an X value, a Y value and a radius from three
 * vectors into one ellipse on a 2D graph. Calculate widens the inherited X and Y ranges by each
 * radius and marks the points stale. PaintGr then calls CalculatePoints, which turns each included
 * index into a world-space corner plus a width and height kept in FSize, and fills and outlines
 * the ellipses. FindPoint hit-tests the same three parallel lists. TestAllAssigned attaches the
 * series to its graph and axes once both axes, the radius and some data are set, and detaches it
 * otherwise; the setters call it after changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtGraph2D;
using RtLegend;
using RtSeries;
using RtStyles;
using RtVectors;
using Math = Borland.Vcl.Units.Math;

namespace RtBubbles
{
	[TUnitName("RtBubbles")]
	public class TRtBubbles :
		TRtSeries
	{
		/// <summary>
		/// Radius vector. While it is assigned, this series sits in the vector's FRelatedSeries
		/// list, and FreeNotification lets Notification drop the vector when it is freed.
		/// </summary>
		protected internal TRtCustomDoubleVector FRadius;
		/// <summary>
		/// When false, the radius is rescaled so bubbles are circles in world space. When true, the
		/// same number is applied in each axis's own units, which gives ellipses.
		/// </summary>
		protected internal bool FElliptical;
		/// <summary>
		/// Width and height of each calculated point, kept in step with FPoints and FPointIndex so
		/// that entry k of each list describes the same bubble.
		/// </summary>
		protected internal TRtPointVector FSize;
		/// <summary>
		/// Optional single handler that rewrites each radius before use; see GetR.
		/// </summary>
		protected internal TRtValueTransformation mRadiusTransformation;
		/// <summary>
		/// Guard so the body of Dispose runs once.
		/// </summary>
		private bool Disposed_;

		/// <summary>
		/// Does nothing if the same vector is assigned again. The old vector loses this series from
		/// its related list unless it is already being destroyed. The undo entry is pushed before
		/// the field changes, so it records the old value. The new vector is registered and asked
		/// for a free notification, and TestAllAssigned then attaches or detaches the series,
		/// because the radius is one of its required inputs.
		/// </summary>
		internal void SetRadius(TRtCustomDoubleVector Value)
		{
			if (!object.Equals(Value, FRadius))
			{
				if (object.ReferenceEquals(FRadius, null) == false && (TComponentHelper.get_ComponentState(FRadius) & TComponentState.csDestroying) == 0)
				{
					FRadius.FRelatedSeries.Remove(this);
				}
				if (object.ReferenceEquals(FUndoStack, null) == false)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sBubblesRadius"), "RadiusData");
				}
				FRadius = Value;
				if (object.ReferenceEquals(Value, null) == false)
				{
					FRadius.FRelatedSeries.Add(this);
				}
				if (object.ReferenceEquals(Value, null) == false)
				{
					Value.FreeNotification(this);
				}
				TestAllAssigned();
			}
		}

		/// <summary>
		/// Pushes undo before the change. Ranges are recomputed only once points exist (FLastCount
		/// &gt; 0) and an X axis is set, because the X range in Calculate depends on this flag.
		/// </summary>
		internal void SetElliptical(bool Value)
		{
			if (FElliptical != Value)
			{
				if (object.ReferenceEquals(FUndoStack, null) == false)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sBubblesElliptical"), "Elliptical");
				}
				FElliptical = Value;
				if (FLastCount > 0 && object.ReferenceEquals(XAxis, null) == false)
				{
					RangesModified();
				}
			}
		}

		/// <summary>
		/// Unlike the other setters, this one pushes no undo entry and always marks ranges
		/// modified, since any radius may change.
		/// </summary>
		internal void SetRadiusTransformation(TRtValueTransformation Value)
		{
			mRadiusTransformation = Value;
			RangesModified();
		}

			/// <summary>
			/// Returns the drawable radius for Idx: the absolute stored value, then, if a
			/// transformation is set, the absolute value of its result, so -3 becomes 3 either way.
			/// An infinite or NaN value at either step raises OverflowException before it can reach
			/// the range and geometry code.
			/// </summary>
			internal double GetR(int Idx)
		{
			double result;
			result = System.Math.Abs(FRadius[Idx]);
			if (System.Double.IsInfinity(result) || System.Double.IsNaN(result))
			{
				throw new OverflowException();
			}
			if (mRadiusTransformation != null)
			{
				TRtTransformEventArgs arg = new TRtTransformEventArgs();
				arg.Value = result;
				arg.Index = Idx;
				result = System.Math.Abs(mRadiusTransformation(this, arg));
				if (System.Double.IsInfinity(result) || System.Double.IsNaN(result))
				{
					throw new OverflowException();
				}
			}
			return result;
		}

		/// <summary>
		/// The drawable count is the shortest of the three vectors, so 10 X values, 12 Y values and
		/// 8 radii give 8. It is 0 while any of the three is unassigned.
		/// </summary>
		protected internal override int GetCount()
		{
			int result = 0;
			if (object.ReferenceEquals(XData, null) == false && object.ReferenceEquals(YData, null) == false && FRadius != null)
			{
				result = XData.Count;
				if (YData.Count < result)
				{
					result = YData.Count;
				}
				if (FRadius.Count < result)
				{
					result = FRadius.Count;
				}
			}
			return result;
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// When the radius vector is freed, clearing it through RadiusData runs SetRadius,
			// which also detaches the series via TestAllAssigned. This is skipped while this
			// series is itself being destroyed.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0 && 
				Operation == TOperation.opRemove && object.Equals(AComponent, FRadius))
			{
				RadiusData = null;
			}
		}

		protected internal override void WriteToInner(IXMLNode Node)
		{
			base.WriteToInner(Node);
			IXMLNode child;
			// The element and attribute names written here must match the ones ReadFrom(IXMLNode)
			// reads.
			child = Node.AddChild("Bubbles", -1);
			child.SetAttribute("Elliptical", FElliptical);
			child.SetAttribute("RadiusData", DataRef(RadiusData));
		}

		public TRtBubbles(Component AOwner) : 
			base(AOwner)
		{
			// Only the size list is created here; vectors and axes are assigned later through
			// properties.
			FSize = new TRtPointVector();
		}

		public override void Dispose()
		{
			if (Disposed_ == false)
			{
				// Axes and data are cleared through the inherited properties only while the graph
				// is still alive, so nothing is unregistered from a graph that is tearing down.
				// The size list is freed in every case.
				if (object.ReferenceEquals(FGraph, null) == false && (TComponentHelper.get_ComponentState(FGraph) & TComponentState.csDestroying) == 0)
				{
					XAxis = null;
					YAxis = null;
					XData = null;
					YData = null;
					if (object.ReferenceEquals(FRadius, null) == false)
					{
						FRadius.FRelatedSeries.Remove(this);
					}
					FRadius = null;
				}
				FSize.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Builds screen geometry for each included index: the corner ps is at (x - dp, y + r) and
		/// the size is (2*dp / XAxis.NormalizeConst, 2*r / YAxis.NormalizeConst). When
		/// FLastPointsCount is 0 the three lists are cleared first; otherwise entries for the range
		/// from GetCalcPointsStartStop are appended.
		/// </summary>
		public override void CalculatePoints()
		{
			int n = 0;
			int r = 0;
			PointF p = new PointF();
			PointF ps = new PointF();
			double d;
			double da;
			double @do;
			double dp;
			double ds;
			double e;
			System.Single c;
			double i;
			System.Single s;
			if (FLastPointsCount == 0)
			{
				FPoints.Clear();
				FPointIndex.Clear();
				FSize.Clear();
			}
			if (FCount > 0)
			{
				double xRate;
				// xRate converts the radius from Y units into X units. Example with
				// XAxis.NormalizeConst 0.25, YAxis.NormalizeConst 0.5 and r 2: the non-elliptical
				// case gives dp 1, width 2*1/0.25 = 8 and height 2*2/0.5 = 8, a circle. The
				// elliptical case keeps dp 2, giving width 16 and height 8.
				if (FElliptical)
				{
					xRate = 1;
				}
				else
				{
					da = XAxis.NormalizeConst / YAxis.NormalizeConst;
					if (System.Double.IsInfinity(da) || System.Double.IsNaN(da))
					{
						throw new OverflowException();
					}
					xRate = da;
				}
				GetCalcPointsStartStop(ref n, ref r);
				for (int j = n; j <= r; j++)
				{
					// Indices rejected by HasValuesAt get no entry, so list positions and series
					// indices can differ; FPointIndex keeps the mapping between them.
					if (HasValuesAt(j))
					{
						@do = GetR(j);
						dp = xRate * @do;
						if (System.Double.IsInfinity(dp) || System.Double.IsNaN(dp))
						{
							throw new OverflowException();
						}
						d = TransformX(XData[j], j) - dp;
						if (System.Double.IsInfinity(d) || System.Double.IsNaN(d))
						{
							throw new OverflowException();
						}
						ps.X = XAxis.NumberToWorld(d);
						ds = TransformY(YData[j], j) + @do;
						if (System.Double.IsInfinity(ds) || System.Double.IsNaN(ds))
						{
							throw new OverflowException();
						}
						ps.Y = YAxis.NumberToWorld(ds);
						e = dp * 2 / XAxis.NormalizeConst;
						if (System.Double.IsInfinity(e) || System.Double.IsNaN(e))
						{
							throw new OverflowException();
						}
						c = (float)(e);
						if (System.Single.IsInfinity(c) || System.Single.IsNaN(c))
						{
							throw new OverflowException();
						}
						p.X = c;
						i = @do * 2 / YAxis.NormalizeConst;
						if (System.Double.IsInfinity(i) || System.Double.IsNaN(i))
						{
							throw new OverflowException();
						}
						s = (float)(i);
						if (System.Single.IsInfinity(s) || System.Single.IsNaN(s))
						{
							throw new OverflowException();
						}
						p.Y = s;
						// These three Add calls must stay together so the lists remain parallel.
						FPoints.Add(ps);
						FPointIndex.Add(j);
						FSize.Add(p);
					}
				} // *** for
			} // *** if
			// Recording the count lets a later call with a nonzero FLastPointsCount append entries
			// instead of rebuilding the lists.
			FLastPointsCount = FCount;
			FRecalculatePoints = false;
		}

		/// <summary>
		/// Returns the series index of the first stored bubble whose bounding rectangle contains
		/// (X, Y), or -1. It also returns -1 while points are stale, when the lists may not match
		/// the data. The test uses the rectangle, so a click in a corner outside the ellipse still
		/// matches.
		/// </summary>
		public override int FindPoint(int X, int Y)
		{
			int result;
			result = -1;
			if (FRecalculatePoints == false)
			{
				int j;
				int last;
				last = Points.Count - 1;
				for (j = 0; j <= last; j++)
				{
					if (Points[j].X <= X && 
						X <= Points[j].X + FSize[j].X && 
						Points[j].Y <= Y && 
						Y <= Points[j].Y + FSize[j].Y)
					{
						result = FPointIndex[j];
						return result;
					}
				} // *** for
			} // *** if
			return result;
		}

		/// <summary>
		/// Attaches the series when both axes, the radius vector and at least one of XData or YData
		/// are set. The graph is taken from YAxis.Parent, and a previous graph that no longer
		/// matches loses the series first. Otherwise the series is removed from the axes and the
		/// graph, and FGraph becomes null.
		/// </summary>
		public override void TestAllAssigned()
		{
			if (object.ReferenceEquals(XAxis, null) == false && object.ReferenceEquals(YAxis, null) == false && 
				FRadius != null && 
				(object.ReferenceEquals(XData, null) == false || object.ReferenceEquals(YData, null) == false))
			{
				if (object.ReferenceEquals(FGraph, null) == false && 
					object.Equals(FGraph, YAxis.Parent) == false)
				{
					FGraph.FRelatedSeries.Remove(this);
				}
				if (object.ReferenceEquals(YAxis.Parent, null) == false && 
					YAxis.Parent is TRtGraph2D)
				{
					FGraph = (TRtGraph2D)(YAxis.Parent);
					if (FGraph.FRelatedSeries.IndexOf(this) < 0)
					{
						// A series added at design time outside loading goes on the top layer;
						// during loading, the stored layer is kept.
						if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) 
							== TComponentState.csDesigning && 
							(TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
						{
							FLayer = FGraph.FRelatedSeries.Count;
						}
						FGraph.FRelatedSeries.Add(this);
						FGraph.FreeNotification(this);
						// An undo stack already set on the series is kept; only a missing one is
						// taken from the graph.
						if (object.ReferenceEquals(UndoStack, null))
						{
							UndoStack = FGraph.UndoStack;
						}
					}
				}
				if (object.ReferenceEquals(FGraph, null) == false)
				{
					// A missing XData is replaced by the index vector, which then refers to YData.
					// YData is handled the same way below.
					if (object.ReferenceEquals(XData, null))
					{
						XData = FIndexer;
					}
					if (object.Equals(XData, FIndexer))
					{
						FIndexer.RefVector = YData;
					}
					if (object.ReferenceEquals(YData, null))
					{
						YData = FIndexer;
					}
					if (object.Equals(YData, FIndexer))
					{
						FIndexer.RefVector = XData;
					}
					if (XAxis.FRelatedSeries.IndexOf(this) < 0)
					{
						XAxis.FRelatedSeries.Add(this);
					}
					if (YAxis.FRelatedSeries.IndexOf(this) < 0)
					{
						YAxis.FRelatedSeries.Add(this);
					}
					if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) 
						== TComponentState.csDesigning)
					{
						// Design-time sample data is added between BeginUpdate and EndUpdate.
						FGraph.BeginUpdate();
						double step;
						double first;
						double sample;
						// Writes eleven sample radii at indices 0 to 10, each in [step, 2*step)
						// where step is a thirtieth of the X span. For an axis from 0 to 30, each
						// radius lies between 1 and 2.
						if (FRadius is TRtDoubleVector && FRadius.Count == 0)
						{
							step = (XAxis.Stop - XAxis.Start) / 30;
							if (System.Double.IsInfinity(step) || System.Double.IsNaN(step))
							{
								throw new OverflowException();
							}
							for (int j = 0; j <= 10; j++)
							{
								sample = step + Borland.Delphi.Units.System.Random() * step;
								if (System.Double.IsInfinity(sample) || System.Double.IsNaN(sample))
								{
									throw new OverflowException();
								}
								FRadius[j] = sample;
							} // *** for
						}
						// Writes eleven X samples: the first at Start + FRadius[0], nine jittered
						// steps, and the last at Stop - FRadius[10], so the end bubbles stay
						// inside the axis. Example: an axis from 0 to 30 with end radii 1.5 and
						// 1.2 gives step (30 - 1.2 - 1.5) / 10 = 2.73, first 1.5 and last 28.8.
						// This reads FRadius[0] and FRadius[10].
						if (object.ReferenceEquals(XData, null) == false && 
							XData is TRtDoubleVector && XData.Count == 0)
						{
							step = (XAxis.Stop - XAxis.Start - FRadius[10] - FRadius[0]) / 10;
							if (System.Double.IsInfinity(step) || System.Double.IsNaN(step))
							{
								throw new OverflowException();
							}
							first = XAxis.Start + FRadius[0];
							if (System.Double.IsInfinity(first) || System.Double.IsNaN(first))
							{
								throw new OverflowException();
							}
							XData.Add(first);
							for (int j = 1; j <= 9; j++)
							{
								sample = first + (j * step + Borland.Delphi.Units.System.Random() * step);
								if (System.Double.IsInfinity(sample) || System.Double.IsNaN(sample))
								{
									throw new OverflowException();
								}
								XData.Add(sample);
							}
							sample = XAxis.Stop - FRadius[10];
							if (System.Double.IsInfinity(sample) || System.Double.IsNaN(sample))
							{
								throw new OverflowException();
							}
							XData.Add(sample);
						}
						// Y samples use the same layout along the Y axis, and ShrinkOtherYs is
						// then called on the Y axis.
						if (object.ReferenceEquals(YData, null) == false && YData is TRtDoubleVector && 
							YData.Count == 0)
						{
							step = (YAxis.Stop - YAxis.Start - FRadius[10] - FRadius[0]) / 10;
							if (System.Double.IsInfinity(step) || System.Double.IsNaN(step))
							{
								throw new OverflowException();
							}
							first = YAxis.Start + FRadius[0];
							if (System.Double.IsInfinity(first) || System.Double.IsNaN(first))
							{
								throw new OverflowException();
							}
							YData.Add(first);
							for (int j = 1; j <= 9; j++)
							{
								sample = first + (j * step + Borland.Delphi.Units.System.Random() * step);
								if (System.Double.IsInfinity(sample) || System.Double.IsNaN(sample))
								{
									throw new OverflowException();
								}
								YData.Add(sample);
							}
							sample = YAxis.Stop - FRadius[10];
							if (System.Double.IsInfinity(sample) || System.Double.IsNaN(sample))
							{
								throw new OverflowException();
							}
							YData.Add(sample);
							YAxis.ShrinkOtherYs();
						}
						FGraph.EndUpdate();
					} // *** if
				
				
					// With or without sample data, each attach ends by marking ranges, legends and
					// the graph modified.
					RangesModified();
					FGraph.LegendsModified();
					FGraph.Modified();
				}
			}
			else
			{
				if (object.ReferenceEquals(XAxis, null) == false && XAxis.FRelatedSeries.IndexOf(this) >= 0)
				{
					XAxis.FRelatedSeries.Remove(this);
				}
				if (object.ReferenceEquals(YAxis, null) == false && YAxis.FRelatedSeries.IndexOf(this) >= 0)
				{
					YAxis.FRelatedSeries.Remove(this);
				}
				// Refreshes the primary Y range, the series list and the legends so the graph
				// stops accounting for this series.
				if (object.ReferenceEquals(FGraph, null) == false)
				{
					FGraph.FRelatedSeries.Remove(this);
					if (object.ReferenceEquals(FGraph.PrimaryYAxis, null) == false)
					{
						FGraph.PrimaryYAxis.RangeModified();
					}
					FGraph.SeriesModified();
					FGraph.LegendsModified();
					FGraph = null;
				}
			}
		}

		/// <summary>
		/// Recomputes the X and Y ranges when any vector has grown beyond FLastCount and the usable
		/// count reaches FMinCount; shrinking vectors alone do not trigger it. Both loops scan
		/// every index from 0, not only the new ones. The Y range is [min(y - r), max(y + r)]. The
		/// X range starts at the X data extremes and widens by each radius converted to X units.
		/// </summary>
		public override void Calculate()
		{
			int j;
			double r;
			double rr;
			double dx;
			double do1;
			double dp;
			double ds;
			if (object.ReferenceEquals(XData, null) == false && object.ReferenceEquals(YData, null) == false)
			{
				if (XData.Count > FLastCount || YData.Count > FLastCount || 
					object.ReferenceEquals(FRadius, null) == false && FRadius.Count > FLastCount)
				{
					FCount = GetCount();
					if (FLastCount < FCount && FCount >= FMinCount)
					{
						double minY = Math.MaxDouble;
						double maxY = -Math.MaxDouble;
						int fixedTo = FCount - 1;
						for (j = 0; j <= fixedTo; j++)
						{
							if (HasValuesAt(j))
							{
								r = TransformY(YData[j], j);
								rr = GetR(j);
								dx = r - rr;
								if (System.Double.IsInfinity(dx) || System.Double.IsNaN(dx))
								{
									throw new OverflowException();
								}
								if (dx < minY)
								{
									minY = dx;
								}
								dx = r + rr;
								if (System.Double.IsInfinity(dx) || System.Double.IsNaN(dx))
								{
									throw new OverflowException();
								}
								if (dx > maxY)
								{
									maxY = dx;
								}
							}
						} // *** for
						if (minY != FYStart || maxY != FYStop)
						{
							FYStart = minY;
							FYStop = maxY;
							YAxis.RangeModified();
						}
						// minY and maxY are reused from here on for the X range. Outlier-inclusive
						// extremes are used when outliers are shown, matching HasValuesAt. A
						// transformation can reverse the order of the extremes, hence the swap.
						if (OutliersVisible)
						{
							minY = TransformX(XData.MinimumIncludingOutliers, XData.MinimumIdxIncludingOutliers);
							maxY = TransformX(XData.MaximumIncludingOutliers, XData.MaximumIdxIncludingOutliers);
						}
						else
						{
							minY = TransformX(XData.Minimum, XData.MinimumIdx);
							maxY = TransformX(XData.Maximum, XData.MaximumIdx);
						}
						if (minY > maxY)
						{
							dx = minY;
							minY = maxY;
							maxY = dx;
						}
						// yRate converts a Y-unit radius into X units from the data spans and axis
						// lengths, using the Y range just stored. Example: X span 100, Y span 10,
						// both axes 300 long gives 100*300 / (10*300) = 10, so a radius of 1
						// widens the X range by 10. A zero-width Y range makes the division
						// infinite or NaN, which raises OverflowException.
						double yRate;
						if (FElliptical)
						{
							yRate = 1;
						}
						else
						{
							do1 = maxY - minY;
							if (System.Double.IsInfinity(do1) || System.Double.IsNaN(do1))
							{
								throw new OverflowException();
							}
							dp = do1 * YAxis.AxLength;
							if (System.Double.IsInfinity(dp) || System.Double.IsNaN(dp))
							{
								throw new OverflowException();
							}
							do1 = (FYStop - FYStart) * XAxis.AxLength;
							if (System.Double.IsInfinity(do1) || System.Double.IsNaN(do1))
							{
								throw new OverflowException();
							}
							ds = dp / do1;
							if (System.Double.IsInfinity(ds) || System.Double.IsNaN(ds))
							{
								throw new OverflowException();
							}
							yRate = ds;
						}
						fixedTo = FCount - 1;
						for (j = 0; j <= fixedTo; j++)
						{
							if (HasValuesAt(j))
							{
								r = TransformX(XData[j], j);
								do1 = GetR(j) * yRate;
								if (System.Double.IsInfinity(do1) || System.Double.IsNaN(do1))
								{
									throw new OverflowException();
								}
								rr = do1;
								dx = r - rr;
								if (System.Double.IsInfinity(dx) || System.Double.IsNaN(dx))
								{
									throw new OverflowException();
								}
								if (dx < minY)
								{
									minY = dx;
								}
								dx = r + rr;
								if (System.Double.IsInfinity(dx) || System.Double.IsNaN(dx))
								{
									throw new OverflowException();
								}
								if (dx > maxY)
								{
									maxY = dx;
								}
							}
						} // *** for
						if (minY != FXStart || maxY != FXStop)
						{
							FXStart = minY;
							FXStop = maxY;
							XAxis.RangeModified();
						}
						// Marking the points stale makes the next PaintGr rebuild them. FLastCount
						// is updated last, so the growth test above compares against the count
						// just processed.
						CheckLinkedMarkers();
						FRecalculatePoints = true;
						Invalidate();
						FLastCount = FCount;
					} // *** if
				} // *** if
			} // *** if
		}

		/// <summary>
		/// Draws each stored bubble, rebuilding the points first if Calculate marked them stale.
		/// Visibility is reset from Area and Line for every bubble, so a handler's change affects
		/// only that bubble. The OnGetBrush and OnGetPen handlers receive the series index and the
		/// transformed X and Y, and may replace the brush or pen or hide the bubble.
		/// </summary>
		public override void PaintGr(Graphics Gr)
		{
			int j;
			int fixedTo;
			TRtPenEventArgs gp = new TRtPenEventArgs();
			TRtBrushEventArgs br = new TRtBrushEventArgs();
			RectangleF r = new RectangleF();
			if (object.ReferenceEquals(XAxis, null) == false && object.ReferenceEquals(YAxis, null) == false && 
				object.ReferenceEquals(FGraph, null) == false && SeriesVisible())
			{
				if (FRecalculatePoints)
				{
					CalculatePoints();
				}
				if (FCount > 0)
				{
					fixedTo = FPoints.Count - 1;
					for (j = 0; j <= fixedTo; j++)
					{
						br.Visible = Area.Visible;
						gp.Pen = LinePen;
						gp.Visible = Line.Visible;
						r.X = FPoints[j].X;
						r.Y = FPoints[j].Y;
						r.Width = FSize[j].X;
						r.Height = FSize[j].Y;
						// A brush made by Area.GetBrush for this rectangle is freed after filling;
						// the shared AreaBrush is not freed.
						if (FOwnsBrush)
						{
							br.Brush = Area.GetBrush(r);
						}
						else
						{
							br.Brush = AreaBrush;
						}
						if (mGetBrush != null)
						{
							br.Index = FPointIndex[j];
							br.X = TransformX(XData[br.Index], br.Index);
							br.Y = TransformY(YData[br.Index], br.Index);
							mGetBrush(this, ref br);
						}
						if (br.Visible)
						{
							Gr.FillEllipse(br.Brush, r);
						}
						if (FOwnsBrush)
						{
							TObjectHelper.Free(br.Brush);
						}
						if (mGetPen != null)
						{
							gp.Index = FPointIndex[j];
							gp.X = TransformX(XData[gp.Index], gp.Index);
							gp.Y = TransformY(YData[gp.Index], gp.Index);
							mGetPen(this, ref gp);
						}
						if (gp.Visible)
						{
							Gr.DrawEllipse(gp.Pen, r);
						}
					} // *** for
				} // *** if
			} // *** if
		}

		public override void DrawListItem(TRtLegendItemDrawArgs e)
		{
			// The default legend style is Filled.
			DrawListItem(e, LegendItemStyle.Filled);
		}

		/// <summary>
		/// Insets the legend rectangle by the pen width (at least 1) on every side. For round
		/// bubbles it then becomes a square of the inner height, centred horizontally. Example:
		/// rect 0,0,30,14 with width 2 gives 2,2,26,10, then X = 2 + (26 - 10) / 2 = 10 and width
		/// 10. The brush and pen are created for this item and freed after use.
		/// </summary>
		public override void DrawListItem(TRtLegendItemDrawArgs e, LegendItemStyle Style)
		{
			float lineWidth = LinePen.Width;
			if (lineWidth < 1)
			{
				lineWidth = 1;
			}
			RectangleF itemRect = new RectangleF();
			double td;
			System.Single c;
			itemRect.X = (float)((double)e.Rect.X + lineWidth);
			if (System.Single.IsInfinity(itemRect.X) || System.Single.IsNaN(itemRect.X))
			{
				throw new OverflowException();
			}
			itemRect.Y = (float)((double)e.Rect.Y + lineWidth);
			if (System.Single.IsInfinity(itemRect.Y) || System.Single.IsNaN(itemRect.Y))
			{
				throw new OverflowException();
			}
			td = e.Rect.Width - 2d * lineWidth;
			if (System.Double.IsInfinity(td) || System.Double.IsNaN(td))
			{
				throw new OverflowException();
			}
			c = (float)(td);
			if (System.Single.IsInfinity(c) || System.Single.IsNaN(c))
			{
				throw new OverflowException();
			}
			itemRect.Width = c;
			td = e.Rect.Height - 2d * lineWidth;
			if (System.Double.IsInfinity(td) || System.Double.IsNaN(td))
			{
				throw new OverflowException();
			}
			c = (float)(td);
			if (System.Single.IsInfinity(c) || System.Single.IsNaN(c))
			{
				throw new OverflowException();
			}
			itemRect.Height = c;
			if (FElliptical == false)
			{
				td = itemRect.X + (itemRect.Width - itemRect.Height) / 2d;
				if (System.Double.IsInfinity(td) || System.Double.IsNaN(td))
				{
					throw new OverflowException();
				}
				c = (float)(td);
				if (System.Single.IsInfinity(c) || System.Single.IsNaN(c))
				{
					throw new OverflowException();
				}
				itemRect.X = c;
				itemRect.Width = itemRect.Height;
			}
			if (Area.Visible)
			{
				Brush b = Area.GetBrush(itemRect);
				e.Graphics.FillEllipse(b, itemRect);
				TObjectHelper.Free(b);
			}
			if (Line.Visible)
			{
				Pen p = Line.GetPen(e.Rect, 0f);
				e.Graphics.DrawEllipse(p, itemRect);
				TObjectHelper.Free(p);
			}
		}

		/// <summary>
		/// With outliers shown, every index counts. Otherwise an index is dropped when its X, Y or
		/// radius value is an outlier.
		/// </summary>
		public override bool HasValuesAt(int Idx)
		{
			bool result;
			if (OutliersVisible)
			{
				result = true;
			}
			else
			{
				result = XData.IsOutlier(Idx) == false && YData.IsOutlier(Idx) == false && 
					FRadius.IsOutlier(Idx) == false;
			}
			return result;
		}

		/// <summary>
		/// Stream layout after the inherited data: one byte for Elliptical, the radius reference
		/// string, then one byte that is always false. ReadFrom(TStream) reads the same three items
		/// in this order.
		/// </summary>
		public override void WriteTo(TStream Stream)
		{
			base.WriteTo(Stream);
			Stream.Write(FElliptical, 1);
			RtIO.Units.RtIO.StringToStream(Stream, DataRef(RadiusData));
			bool tmp_line = false;
			Stream.Write(tmp_line, 1);
		}

		/// <summary>
		/// The final byte is read and ignored so the reader consumes exactly what WriteTo wrote.
		/// Values are assigned through the properties, so undo and registration run as they do for
		/// user edits.
		/// </summary>
		public override void ReadFrom(TStream Stream)
		{
			bool b = false;
			base.ReadFrom(Stream);
			Stream.Read(ref b, 1);
			Elliptical = b;
			RadiusData = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TRtCustomDoubleVector;
			Stream.Read(ref b, 1);
		}

		public override void ReadFrom(IXMLNode Node)
		{
			IXMLNode child;
			base.ReadFrom(Node);
			child = Node.GetChildNodes().GetNode("Bubbles");
			Elliptical = Convert.ToBoolean(child.GetAttribute("Elliptical"));
			RadiusData = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(child.GetAttribute("RadiusData"))) as TRtCustomDoubleVector;
		}

		public override void WriteTo(TCustomIniFile Ini, string Section)
		{
			// These INI keys match ReadFrom(TCustomIniFile), which falls back to the current
			// values when a key is missing.
			base.WriteTo(Ini, Section);
			Ini.WriteBool(Section, "Elliptical", FElliptical);
			Ini.WriteString(Section, "RadiusData", DataRef(RadiusData));
		}

		public override void ReadFrom(TCustomIniFile Ini, string Section)
		{
			base.ReadFrom(Ini, Section);
			Elliptical = Ini.ReadBool(Section, "Elliptical", FElliptical);
			RadiusData = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "RadiusData", DataRef(RadiusData))) as TRtCustomDoubleVector;
		}

		
	#region Class Constructors
		/// <summary>
		/// Runs the class constructor of RtBubbles.Units.RtBubbles before this type is first used.
		/// </summary>
		static TRtBubbles()
{
			RuntimeHelpers.RunClassConstructor(typeof(RtBubbles.Units.RtBubbles).TypeHandle);
		}
	#endregion


	#region Properties
		/// <summary>
		/// Assignment goes through SetElliptical, so undo and range updates happen.
		/// </summary>
		[Browsable(true)]
		public bool Elliptical
		{
			get
			{
				bool result;
				result = FElliptical;
				return result;
			}

			set
			{
				SetElliptical(value);
			}
		}

		/// <summary>
		/// Assignment goes through SetRadius, so undo, registration and TestAllAssigned happen.
		/// </summary>
		[Browsable(true)]
		public TRtCustomDoubleVector RadiusData
		{
			get
			{
				TRtCustomDoubleVector result;
				result = FRadius;
				return result;
			}

			set
			{
				SetRadius(value);
			}
		}

	#endregion

		
	#region Events

		/// <summary>
		/// Holds one handler only: adding replaces any previous handler, and removing clears it
		/// only when the same delegate is passed. The synchronized accessors lock on the instance.
		/// </summary>
		public event TRtValueTransformation RadiusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_RadiusTransformation(value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(get_RadiusTransformation(), value))
				{
					set_RadiusTransformation(null);
				}
			}
		}

	#endregion


	#region Event accessor methods
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_RadiusTransformation()
		{
			TRtValueTransformation result;
			result = mRadiusTransformation;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_RadiusTransformation(TRtValueTransformation Value)
		{
		SetRadiusTransformation(Value);
		}
	#endregion


	#region Properties calling Base
		/// <summary>
		/// Re-exposes inherited members as browsable; their behaviour is that of the base class.
		/// </summary>
		[Browsable(true)]
		public TRtCustomDoubleVector YData
		{
			get
			{
				return base.YData;
			}
			set
			{
			base.YData = value;
			}
		}

		[Browsable(true)]
		public TRtLineSettings Line
		{
			get
			{
				return base.Line;
			}
			set
			{
			base.Line = value;
			}
		}

		[Browsable(true)]
		public TRtAreaSettings Area
		{
			get
			{
				return base.Area;
			}
			set
			{
			base.Area = value;
			}
		}

	#endregion

	#region Events Calling Base
		/// <summary>
		/// These events forward to the base events unchanged.
		/// </summary>
		public event TRtValueTransformation XValueTransformation
		{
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

		public event TRtValueTransformation YValueTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.YValueTransformation += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.YValueTransformation -= value;
			}
		}

		public event TRtPenEventHandler OnGetPen
		{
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

		public event TRtBrushEventHandler OnGetBrush
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetBrush += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetBrush -= value;
			}
		}
	#endregion

	#region Event accessor methods Calling Base
		/// <summary>
		/// These accessor pairs forward to the base accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_XValueTransformation()
		{
			return base.get_XValueTransformation();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_XValueTransformation(TRtValueTransformation Value)
		{
			base.set_XValueTransformation(Value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_YValueTransformation()
		{
			return base.get_YValueTransformation();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_YValueTransformation(TRtValueTransformation Value)
		{
			base.set_YValueTransformation(Value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtPenEventHandler get_OnGetPen()
		{
			return base.get_OnGetPen();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetPen(TRtPenEventHandler Value)
		{
			base.set_OnGetPen(Value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtBrushEventHandler get_OnGetBrush()
		{
			return base.get_OnGetBrush();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetBrush(TRtBrushEventHandler Value)
		{
			base.set_OnGetBrush(Value);
		}
	#endregion


		/// <summary>
		/// Factory that creates TRtBubbles instances. Its shared instance is stored in lq by the
		/// static constructor, which also forces the class constructor of TRtBubbles to run.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class BubblesFactory : TRtSeries.SeriesFactory
		{
			public static BubblesFactory lq;

			public static BubblesFactory Instance
			{
				get { return lq; }
			}

		#region Class Constructors
			static BubblesFactory()
			{
				lq = new BubblesFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRtBubbles).TypeHandle);
			}
		#endregion

		#region Construtors
			public BubblesFactory()
			{
				FInstanceTypeHandle = typeof(TRtBubbles).TypeHandle;
				// Links this factory to the parent factory TRtSeries.SeriesFactory.Instance2.
				FClassParent = RtSeries.TRtSeries.SeriesFactory.Instance2;
			}
		#endregion

		#region Methods
			public override object CreateInstance(Component AOwner)
			{
				object result;
				result = new TRtBubbles(AOwner);
				return result;
			}
		#endregion
		}

		/// <summary>
		/// Exposes the same shared factory in lq through __nb235c1e93c71e7796b98d39c.
		/// </summary>
		public class __n60d6966cad1657693565cf5d : BubblesFactory
		{
			public static BubblesFactory __nb235c1e93c71e7796b98d39c
			{
				get { return lq; }
			}
		}
	}
}
