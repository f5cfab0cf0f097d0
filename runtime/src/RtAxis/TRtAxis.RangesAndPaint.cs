/*
 * Manages an axis's visible range and draws it. Zooming keeps a history of start/stop pairs in
 * FLastZoomStart and FLastZoomStop, with FZoomIdx as the current position; zoom back and redo move
 * through this history and wrap around at either end. Range changes follow one path: RangeModified
 * sets FRedoRange, GetNewRanges later rebuilds the range from the visible related series, and
 * Modified marks the axis for recalculation and invalidates it. PaintGr then calls Calculate if
 * needed and draws the ticks, the axis line, the labels, the caption and the extra exponent. The
 * file methods open a TFileStream and pass it to the stream overloads.
 */
using Borland.Vcl;

namespace RtAxis
{
	public partial class TRtAxis : TGraphicControl
	{
		/// <summary>
		/// Bit tested against the component state so that RangeModified does nothing while the axis
		/// is being destroyed.
		/// </summary>
		private const int ComponentStateDestroying = 8;
		/// <summary>
		/// Mode values passed to TFileStream by WriteTo and ReadFrom below.
		/// </summary>
		private const ushort FileModeCreate = 0xFFFF;
		private const ushort FileModeOpenReadShareDenyWrite = 0x0020;

		/// <summary>
		/// The first zoom stores the current range as entry 0, so zooming back can return to it.
		/// Any entries after FZoomIdx are deleted before the new range is added. Example: with
		/// history [A,B,C] and FZoomIdx=1, zooming to D gives index 2, C is removed, and the
		/// history becomes [A,B,D].
		/// </summary>
		public void ZoomIn(double NewStart, double NewStop)
		{
			if (FLastZoomStart.Count == 0)
			{
				FLastZoomStart.Add(FStart);
				FLastZoomStop.Add(FStop);
				FZoomIdx = 0;
			}
			FStart = NewStart;
			FStop = NewStop;
			FLastStart = FStart;
			FLastStop = FStop;
			FZoomIdx++;
			while (FZoomIdx < FLastZoomStart.Count)
			{
				FLastZoomStart.Delete(FZoomIdx);
				FLastZoomStop.Delete(FZoomIdx);
			}
			FLastZoomStart.Add(FStart);
			FLastZoomStop.Add(FStop);
			Modified();
		}
		
		/// <summary>
		/// Steps back one entry and wraps to the newest entry below index 0. Example: [A,B,C] at
		/// index 0 goes to index 2, which is C. FLastStart and FLastStop are kept equal to the
		/// restored range.
		/// </summary>
		public void ZoomBack()
		{
			if (FLastZoomStart.Count > 0)
			{
				FZoomIdx--;
				if (FZoomIdx < 0)
				{
					FZoomIdx = FLastZoomStart.Count - 1;
				}
				FStart = FLastZoomStart[FZoomIdx];
				FStop = FLastZoomStop[FZoomIdx];
				FLastStart = FStart;
				FLastStop = FStop;
				Modified();
			}
		}
		
		/// <summary>
		/// Mirror of ZoomBack: steps forward and wraps past the last entry to index 0, the range in
		/// place before the first zoom.
		/// </summary>
		public void RedoZoom()
		{
			if (FLastZoomStart.Count > 0)
			{
				FZoomIdx++;
				if (FZoomIdx > FLastZoomStart.Count - 1)
				{
					FZoomIdx = 0;
				}
				FStart = FLastZoomStart[FZoomIdx];
				FStop = FLastZoomStop[FZoomIdx];
				FLastStart = FStart;
				FLastStop = FStop;
				Modified();
			}
		}
		
		/// <summary>
		/// Jumps straight to a history entry; stages at or beyond the history count are ignored.
		/// </summary>
		public void ZoomToStage(int Stage)
		{
			if (FLastZoomStart.Count > Stage)
			{
				FZoomIdx = Stage;
				FStart = FLastZoomStart[FZoomIdx];
				FStop = FLastZoomStop[FZoomIdx];
				FLastStart = FStart;
				FLastStop = FStop;
				Modified();
			}
		}
		
		/// <summary>
		/// Reports false while a range rebuild is pending. Otherwise it reports true when the
		/// series data reaches outside the axis by more than a relative tolerance of 1e-8. Example:
		/// with FStart=100 the tolerance is 1e-6, so data starting at 99.9999995 does not count as
		/// clipped.
		/// </summary>
		public bool GetIsClipped()
		{
			return !FRedoRange && Parent is RtGraph2D.TRtGraph2D && ((RtGraph2D.TRtGraph2D) Parent).FRelatedSeries.Count > 0 &&
				FValuesStart < FValuesStop &&
				(FValuesStart < FStart - System.Math.Abs(FStart) * 1e-08d || FValuesStop > FStop + System.Math.Abs(FStop) * 1e-08d);
		}
		
		public bool GetHorizontal()
		{
			return FPosition == TRtAxisPosition.Bottom || FPosition == TRtAxisPosition.Top;
		}
		
		/// <summary>
		/// Log scaling returns MajorTickPart directly. Seconds scaling scales MajorTickPart by the
		/// seconds exponent and multiplies by a constant for each region. DateTime multiplies
		/// MajorMod, Increment and a factor for each region. Scalings not handled here give 0.
		/// Factor starts at 1, so an unlisted DateTime region uses MajorMod times Increment
		/// unchanged.
		/// </summary>
		public double MajorIncrement()
		{
			double Result = 0d;
			double Factor = 1d;
			if (FHasLogScaling)
			{
				Result = MajorTickPart;
			}
			else
			{
				switch (FScaling)
				{
					case TRtAxisScaling.Seconds:
					{
						switch (FSecParameters.Rgn)
						{
							case TRtDtRegion.Day:
								Result = RtMath.Units.RtMath.ExpMinus(MajorTickPart, -FSecParameters.Exponent) * 1.1574074074074073E-05d;
								break;
							case TRtDtRegion.Hour:
								Result = RtMath.Units.RtMath.ExpMinus(MajorTickPart, -FSecParameters.Exponent) * 0.0002777777777777778d;
								break;
							case TRtDtRegion.Minute:
								Result = RtMath.Units.RtMath.ExpMinus(MajorTickPart, -FSecParameters.Exponent) * 0.016666666666666666d;
								break;
							case TRtDtRegion.Second:
								Result = RtMath.Units.RtMath.ExpMinus(MajorTickPart, -FSecParameters.Exponent);
								break;
						}
						break;
					}
					
					case TRtAxisScaling.DateTime:
					{
						switch (FDtParameters.MajorRgn)
						{
							case TRtDtRegion.Year:
								Factor = 365d;
								break;
							case TRtDtRegion.Month:
								Factor = 28d;
								break;
							case TRtDtRegion.Day:
								Factor = 0.99d;
								break;
							case TRtDtRegion.Hour:
								Factor = 0.041666666666666664d;
								break;
							case TRtDtRegion.Minute:
								Factor = 0.0006944444444444445d;
								break;
							case TRtDtRegion.Second:
								Factor = 1.1574074074074073E-05d;
								break;
							case TRtDtRegion.MilliSecond:
								Factor = 1.1574074074074074E-08d;
								break;
						}
						Result = FDtParameters.MajorMod * FDtParameters.Increment * Factor;
						break;
					}
					
					default:
					{
						// Only scalings ordered before Seconds, and Rubrics, use the generic
						// exponent rule; any other scaling leaves Result at 0.
						if (FScaling < TRtAxisScaling.Seconds || FScaling == TRtAxisScaling.Rubrics)
						{
							Result = RtMath.Units.RtMath.ExpMinus(MajorTickPart, -RangeExponent);
						}
						break;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Same structure as MajorIncrement but built from TickPart and without MajorMod. Log
		/// scaling always returns the constant 0.04. Factor starts at 0 here, so an unlisted
		/// DateTime region gives 0.
		/// </summary>
		public double MinorIncrement()
		{
			double Result = 0d;
			double Factor = 0d;
			if (FHasLogScaling)
			{
				Result = 0.04d;
			}
			else
			{
				switch (FScaling)
				{
					case TRtAxisScaling.Seconds:
					{
						switch (FSecParameters.Rgn)
						{
							case TRtDtRegion.Day:
								Result = RtMath.Units.RtMath.ExpMinus(TickPart, -FSecParameters.Exponent) * 1.1574074074074073E-05d;
								break;
							case TRtDtRegion.Hour:
								Result = RtMath.Units.RtMath.ExpMinus(TickPart, -FSecParameters.Exponent) * 0.0002777777777777778d;
								break;
							case TRtDtRegion.Minute:
								Result = RtMath.Units.RtMath.ExpMinus(TickPart, -FSecParameters.Exponent) * 0.016666666666666666d;
								break;
							case TRtDtRegion.Second:
								Result = RtMath.Units.RtMath.ExpMinus(TickPart, -FSecParameters.Exponent);
								break;
						}
						break;
					}
					
					case TRtAxisScaling.DateTime:
					{
						switch (FDtParameters.MinorRgn)
						{
							case TRtDtRegion.Year:
								Factor = 365d;
								break;
							case TRtDtRegion.Month:
								Factor = 28d;
								break;
							case TRtDtRegion.Day:
								Factor = 0.99d;
								break;
							case TRtDtRegion.Hour:
								Factor = 0.041666666666666664d;
								break;
							case TRtDtRegion.Minute:
								Factor = 0.0006944444444444445d;
								break;
							case TRtDtRegion.Second:
								Factor = 1.1574074074074073E-05d;
								break;
							case TRtDtRegion.MilliSecond:
								Factor = 1.1574074074074074E-08d;
								break;
						}
						Result = FDtParameters.Increment * Factor;
						break;
					}
					
					default:
					{
						if (FScaling < TRtAxisScaling.Seconds || FScaling == TRtAxisScaling.Rubrics)
						{
							Result = RtMath.Units.RtMath.ExpMinus(TickPart, -RangeExponent);
						}
						break;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Only sets flags and invalidates. The expensive Calculate runs later, on the next
		/// PaintGr, so several changes in a row cost a single recalculation.
		/// </summary>
		public void Modified()
		{
			FRecalculate = true;
			FValuesRounded = false;
			DoInvalidate();
		}
		
		public void RangeModified()
		{
			// Skipped while the parent graph is loading, so ranges are not rebuilt from partly
			// read settings.
			if (!(Parent is RtGraph2D.TRtGraph2D) || !((RtGraph2D.TRtGraph2D) Parent).Loading)
			{
				if (((int) TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) == 0)
				{
					// Resets ends that are not auto-ranged to history entry 0, the range from
					// before the first zoom, so a range change discards the zoomed view.
					if (CanZoomBack)
					{
						if (StartEnd != TRtAxisEnd.AutoRange)
						{
							Start = FLastZoomStart[0];
						}
						if (StopEnd != TRtAxisEnd.AutoRange)
						{
							Stop = FLastZoomStop[0];
						}
					}
					if (FRelatedSeries.Count > 0)
					{
						// These sentinels make sure GetNewRanges sees a difference from the new
						// data extents and applies them, even if those extents equal the old ones.
						FValuesStart = Borland.Vcl.Units.Math.MaxDouble;
						FValuesStop = -Borland.Vcl.Units.Math.MaxDouble;
						ZoomClearBuffer();
						// With related series, Modified is not called here; the rebuild waits for
						// GetNewRanges.
						FRedoRange = true;
						for (int n = 0; n < FRelatedSeries.Count; n++)
						{
							if (FRelatedSeries[n] is RtFunctionSeries.TRtFunctionSeries)
							{
								RtFunctionSeries.TRtFunctionSeries a = FRelatedSeries[n] as RtFunctionSeries.TRtFunctionSeries;
								if (a.SeriesVisible())
								{
									// Stops at the first visible function series that does not
									// clip Y or has a valid Y range. LastCount is reset only for a
									// visible clipping series whose Y range is empty or inverted
									// and that has no other series.
									if (!a.ClipYValues || a.YStart < a.YStop)
									{
										break;
									}
									if (a.ClipYValues && !a.AnyOtherSeries())
									{
										a.LastCount = 0;
										break;
									}
								}
							}
						}
					}
					else
					{
						Modified();
					}
				}
			}
		}
		
		/// <summary>
		/// Does nothing unless RangeModified has set FRedoRange, and clears the flag at the end. It
		/// collects the X extents for horizontal axes, or the Y extents otherwise, of visible
		/// series whose start is not after their stop. Related items that are not TRtSeries become
		/// null through the as cast.
		/// </summary>
		public void GetNewRanges()
		{
			double TheoreticalMin;
			double TheoreticalMax;
			if (FRedoRange)
			{
				RtSeries.TRtSeries a;
				TheoreticalMin = Borland.Vcl.Units.Math.MaxDouble;
				TheoreticalMax = -Borland.Vcl.Units.Math.MaxDouble;
				if (Horizontal)
				{
					for (int i = 0; i < FRelatedSeries.Count; i++)
					{
						a = FRelatedSeries[i] as RtSeries.TRtSeries;
						if (a.SeriesVisible() && a.XStart <= a.XStop)
						{
							if (a.XStart < TheoreticalMin)
							{
								TheoreticalMin = a.XStart;
							}
							if (a.XStop > TheoreticalMax)
							{
								TheoreticalMax = a.XStop;
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < FRelatedSeries.Count; i++)
					{
						a = FRelatedSeries[i] as RtSeries.TRtSeries;
						if (a.SeriesVisible() && a.YStart <= a.YStop)
						{
							if (a.YStart < TheoreticalMin)
							{
								TheoreticalMin = a.YStart;
							}
							if (a.YStop > TheoreticalMax)
							{
								TheoreticalMax = a.YStop;
							}
						}
					}
				}
				// The range is only rebuilt when the data extents changed or no series
				// contributed. In that case Max is still -MaxDouble and Min is MaxDouble, so the
				// initial range is used instead.
				if (TheoreticalMax < TheoreticalMin || TheoreticalMin != FValuesStart || TheoreticalMax != FValuesStop)
				{
					if (TheoreticalMax < TheoreticalMin)
					{
						TheoreticalMin = FInitialStart;
						TheoreticalMax = FInitialStop;
					}
					FValuesStart = TheoreticalMin;
					FValuesStop = TheoreticalMax;
					if (FStopEnd == TRtAxisEnd.MovingSlit)
					{
						// In design mode the moving slit keeps the range set by hand.
						if (((int) TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) != 0)
						{
							TheoreticalMin = FStart;
							TheoreticalMax = FStop;
						}
						else
						{
							// The slit width defaults to the initial span. The step defaults to a
							// third of the width when it is not positive or is larger than the
							// width.
							if (FMovingSlitWidth <= 0d)
							{
								FMovingSlitWidth = FInitialStop - FInitialStart;
							}
							if (FMovingSlitIncrement > FMovingSlitWidth || FMovingSlitIncrement <= 0d)
							{
								FMovingSlitIncrement = FMovingSlitWidth / 3d;
							}
							// The window's stop moves forward by whole steps until it reaches the
							// data stop. Example: initial range 0..10, width 10, step 3.33 and
							// data 0..15 give stop 10, then 13.33, then 16.67, and start 6.67.
							// While the data still fits, the start stays at FInitialStart.
							TheoreticalMax = FInitialStart + FMovingSlitWidth;
							while (TheoreticalMax < FValuesStop && FMovingSlitIncrement > 0d)
							{
								TheoreticalMax = TheoreticalMax + FMovingSlitIncrement;
							}
							if (FValuesStart < TheoreticalMax - FMovingSlitWidth)
							{
								TheoreticalMin = TheoreticalMax - FMovingSlitWidth;
							}
							else
							{
								TheoreticalMin = FInitialStart;
							}
						}
					}
					else
					{
						// AutoRange follows the data. FirstSet only widens the set end to include
						// the data: with set start 0, data starting at -5 gives -5, but data
						// starting at 3 keeps 0. Fixed keeps the set value.
						switch (FStartEnd)
						{
							case TRtAxisEnd.AutoRange: 
							{
								TheoreticalMin = FValuesStart;
								break;
							}
							
							case TRtAxisEnd.FirstSet: 
							{
								if (FValuesStart < FStart)
								{
									TheoreticalMin = FValuesStart;
								}
								else
								{
									TheoreticalMin = FStart;
								}
								break;
							}
							
							case TRtAxisEnd.Fixed: 
							{
								TheoreticalMin = FStart;
								break;
							}
						}
						switch (FStopEnd)
						{
							case TRtAxisEnd.AutoRange: 
							{
								TheoreticalMax = FValuesStop;
								break;
							}
							
							case TRtAxisEnd.FirstSet: 
							{
								if (FValuesStop > FStop)
								{
									TheoreticalMax = FValuesStop;
								}
								else
								{
									TheoreticalMax = FStop;
								}
								break;
							}
							
							case TRtAxisEnd.Fixed: 
							{
								TheoreticalMax = FStop;
								break;
							}
						}
					}
					// RoundEnds adjusts both ends by reference before they are stored and Modified
					// triggers the recalculation.
					RoundEnds(ref TheoreticalMin, ref TheoreticalMax);
					if (FLastStart != TheoreticalMin || FLastStop != TheoreticalMax)
					{
						FLastStart = TheoreticalMin;
						FLastStop = TheoreticalMax;
					}
					FStart = TheoreticalMin;
					FStop = TheoreticalMax;
					Modified();
				}
				FRedoRange = false;
			}
		}
		
		/// <summary>
		/// Does nothing while the static FCalculating flag is set. Otherwise it recalculates first
		/// if Modified asked for it, so FTicks, FMajorTick and the label records match the current
		/// range.
		/// </summary>
		public void PaintGr(System.Drawing.Graphics Gr)
		{
			int i;
			float j;
			bool NotIsVCL;
			System.Drawing.Pen AxisPen;
			RtRichLabel.TRtRichCaptionRec a;
			double TickLt = 0d, MajorTickLt = 0d;
			double Y2 = 0d, X2 = 0d;
			System.Drawing.Drawing2D.CustomLineCap ArrowCap = null;
			if (!RtAxis.Units.RtAxis.FCalculating)
			{
				if (FRecalculate)
				{
					Calculate();
				}
				AxisPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(ForeColor));
				// When the parent graph is producing a metafile, tick and axis positions keep
				// their fractional values. For on-screen painting they are rounded to whole
				// pixels.
				NotIsVCL = (Parent is RtGraph2D.TRtGraph2D) && ((RtGraph2D.TRtGraph2D) Parent).DoingMetafile;
				// The sign of the tick length sets the side ticks are drawn on, and it is flipped
				// between Bottom/Right and Left/Top. The base line moves half the axis thickness,
				// rounded down with Floor or up with Ceiling, so ticks start at the edge of the
				// axis line rather than its centre.
				switch (FPosition)
				{
					case TRtAxisPosition.Bottom:
					case TRtAxisPosition.Right:
					{
						if (FTicksPointToData)
						{
							TickLt = -(double) FTickLength;
							MajorTickLt = -(double) FMajorTickLength;
							Y2 = System.Math.Floor(FAxTop + FAxisThick / 2d);
							X2 = System.Math.Floor(FAxLeft + FAxisThick / 2d);
						}
						else
						{
							TickLt = FTickLength;
							MajorTickLt = FMajorTickLength;
							Y2 = System.Math.Ceiling(FAxTop - FAxisThick / 2d);
							X2 = System.Math.Ceiling(FAxLeft - FAxisThick / 2d);
						}
						break;
					}
					
					case TRtAxisPosition.Left:
					case TRtAxisPosition.Top:
					{
						if (FTicksPointToData)
						{
							TickLt = FTickLength;
							MajorTickLt = FMajorTickLength;
							Y2 = System.Math.Ceiling(FAxTop - FAxisThick / 2d);
							X2 = System.Math.Ceiling(FAxLeft - FAxisThick / 2d);
						}
						else
						{
							TickLt = -(double) FTickLength;
							MajorTickLt = -(double) FMajorTickLength;
							Y2 = System.Math.Floor(FAxTop + FAxisThick / 2d);
							X2 = System.Math.Floor(FAxLeft + FAxisThick / 2d);
						}
						break;
					}
				}
				if (FArrowPoint.Visible)
				{
					ArrowCap = RtStyles.Units.RtStyles.ArrowPointCap(FArrowPoint);
				}
				if (Horizontal)
				{
					// FMajorTick runs parallel to FTicks and flags each tick as major. Major ticks
					// are drawn in one pass with their own colour and width, then minor ticks in a
					// second pass, so the pen is reconfigured only twice.
					if (FTicks.Count > 0)
					{
						AxisPen.Color = System.Drawing.Color.FromArgb(FMajorTickColor);
						AxisPen.Width = FMajorThick;
						for (i = 0; i < FMajorTick.Count; i++)
						{
							if (FMajorTick[i])
							{
								if (NotIsVCL)
								{
									j = FTicks[i];
								}
								else
								{
									j = (float) System.Math.Round((double) FTicks[i]);
								}
								Gr.DrawLine(AxisPen, j, (float) Y2, j, (float) (Y2 + MajorTickLt));
							}
						}
						AxisPen.Color = System.Drawing.Color.FromArgb(FTickColor);
						AxisPen.Width = FTickThick;
						for (i = 0; i < FMajorTick.Count; i++)
						{
							if (!FMajorTick[i])
							{
								if (NotIsVCL)
								{
									j = FTicks[i];
								}
								else
								{
									j = (float) System.Math.Round((double) FTicks[i]);
								}
								Gr.DrawLine(AxisPen, j, (float) Y2, j, (float) (Y2 + TickLt));
							}
						}
					}
					AxisPen.Color = System.Drawing.Color.FromArgb(ForeColor);
					AxisPen.Width = FAxisThick;
					if (NotIsVCL)
					{
						j = FAxTop;
					}
					else
					{
						j = (float) System.Math.Round(FAxTop);
					}
					// With an arrow, the line is lengthened by three arrow lengths at the arrow
					// end. FTwisted puts the arrow at the start, otherwise it goes at the end. The
					// cap is reset to Flat afterwards because the pen is reused.
					if (FArrowPoint.Visible)
					{
						Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						if (FTwisted)
						{
							if (ArrowCap != null)
							{
								AxisPen.CustomStartCap = ArrowCap;
							}
							Gr.DrawLine(AxisPen, (float) (FAxLeft - FArrowPoint.PointLength * 3d), j, FAxLeft + FAxLength, j);
							AxisPen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
						}
						else
						{
							if (ArrowCap != null)
							{
								AxisPen.CustomEndCap = ArrowCap;
							}
							Gr.DrawLine(AxisPen, FAxLeft, j, (float) (FAxLeft + FAxLength + FArrowPoint.PointLength * 3d), j);
							AxisPen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
						}
						Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					}
					else
					{
						Gr.DrawLine(AxisPen, FAxLeft, j, FAxLeft + FAxLength, j);
					}
				}
				else
				{
					if (FTicks.Count > 0)
					{
						AxisPen.Color = System.Drawing.Color.FromArgb(FMajorTickColor);
						AxisPen.Width = FMajorThick;
						for (i = 0; i < FMajorTick.Count; i++)
						{
							if (FMajorTick[i])
							{
								if (NotIsVCL)
								{
									j = FTicks[i];
								}
								else
								{
									j = (float) System.Math.Round((double) FTicks[i]);
								}
								Gr.DrawLine(AxisPen, (float) X2, j, (float) (X2 + MajorTickLt), j);
							}
						}
						AxisPen.Color = System.Drawing.Color.FromArgb(FTickColor);
						AxisPen.Width = FTickThick;
						for (i = 0; i < FMajorTick.Count; i++)
						{
							if (!FMajorTick[i])
							{
								if (NotIsVCL)
								{
									j = FTicks[i];
								}
								else
								{
									j = (float) System.Math.Round((double) FTicks[i]);
								}
								Gr.DrawLine(AxisPen, (float) X2, j, (float) (X2 + TickLt), j);
							}
						}
					}
					AxisPen.Color = System.Drawing.Color.FromArgb(ForeColor);
					AxisPen.Width = FAxisThick;
					if (NotIsVCL)
					{
						j = FAxLeft;
					}
					else
					{
						j = (float) System.Math.Round(FAxLeft);
					}
					if (FArrowPoint.Visible)
					{
						Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						// For vertical axes, FTwisted puts the arrow at the bottom end and the
						// default puts it at the top.
						if (FTwisted)
						{
							AxisPen.CustomEndCap = ArrowCap;
							Gr.DrawLine(AxisPen, j, FAxTop, j, (float) (FAxTop + FAxLength + FArrowPoint.PointLength * 3d));
							AxisPen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
						}
						else
						{
							AxisPen.CustomStartCap = ArrowCap;
							Gr.DrawLine(AxisPen, j, (float) (FAxTop - FArrowPoint.PointLength * 3d), j, FAxTop + FAxLength);
							AxisPen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
						}
						Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					}
					else
					{
						Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						Gr.DrawLine(AxisPen, j, FAxTop, j, FAxTop + FAxLength);
					}
				}
				// Labels, caption and extra exponent are painted last so they are drawn over the
				// ticks and the axis line.
				if (FNumbersVisible)
				{
					for (i = 0; i < FAxLabels.Count; i++)
					{
						a = FAxLabels[i];
						a.PaintGr(Gr);
					}
				}
				if (FCaptionVisible && !string.IsNullOrEmpty(Caption))
				{
					FCaptionRec.PaintGr(Gr);
				}
				if (FAdditionalExponent)
				{
					FExtraExponentRec.PaintGr(Gr);
				}
				AxisPen.Dispose();
			}
		}
		
		/// <summary>
		/// Sets the range directly without touching the zoom history, and keeps FLastStart and
		/// FLastStop in step.
		/// </summary>
		public void SetStartStop(double AStart, double AStop)
		{
			FStart = AStart;
			FStop = AStop;
			FLastStart = FStart;
			FLastStop = FStop;
			Modified();
		}
		
		/// <summary>
		/// Free runs in finally, so the file is closed even if writing to the stream throws.
		/// </summary>
		public void WriteTo(string FileName)
		{
			TStream Stream = new TFileStream(FileName, FileModeCreate);
			try
			{
				WriteTo(Stream);
			}
			finally
			{
				Stream.Free();
			}
		}
		
		/// <summary>
		/// WithRange is passed through to the stream overload unchanged; the file is released in
		/// finally as in WriteTo.
		/// </summary>
		public void ReadFrom(string FileName, bool WithRange = true)
		{
			TStream Stream = new TFileStream(FileName, FileModeOpenReadShareDenyWrite);
			try
			{
				ReadFrom(Stream, WithRange);
			}
			finally
			{
				Stream.Free();
			}
		}
	}
}
