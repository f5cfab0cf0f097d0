/*
 * Paints the whole chart onto a supplied Graphics, layering from back to front: background, data
 * area, caption, grid lines, child axis controls, series and then legends. It first refreshes
 * layout and axis calculations. It then scans for a non-flat bar series to decide whether a 3D
 * look is needed. The depth offsets and base lines taken from that series are shared by the
 * data-area walls and the grid loops. Child axes and legends are painted with the transform
 * shifted to their own position, and the saved transform is restored afterwards.
 */
namespace RtGraph2D {
	public partial class TRtGraph2D : global::Borland.Vcl.TCustomPanel {
		/// <summary>
		/// The single solidBrush is created once and recoloured for several fills. It is freed at
		/// the end together with the saved transform.
		/// </summary>
		public void PaintGr(global::System.Drawing.Graphics Gr) {
			GraphicsObject state;
			state.Gr = Gr;
			int index;
			global::RtLegend.TRtLegend legend;
			global::System.Drawing.Drawing2D.Matrix matrix;
			int depthX;
			int depthY;
			int baseY;
			int baseX;
			float tick;
			global::System.Drawing.Pen pen;
			global::System.Drawing.SolidBrush solidBrush;
			global::System.Drawing.Brush brush;
			bool threeD;
			bool threeDGrid;
			bool hasRightAxis;
			global::System.Drawing.PointF[] points = new global::System.Drawing.PointF[4];
			// On the first paint only, the primary axes are checked and the control's own current
			// bounds are re-applied through SetBounds. Clearing FOnce stops this from running
			// again for this instance.
			if (this.FOnce) {
				TestPrimaryAxis();
				SetBounds(this.Left, this.Top, this.Width, this.Height);
				this.FOnce = false;
			}
			TestSeriesAndAxis();
			if (this.FRecalculate) {
				Calculate();
			}
			// The grid loops below still read Ticks from a hidden primary axis, but only visible
			// axis controls are painted later. A hidden axis is therefore recalculated here when
			// it is flagged.
			if (!this.FPrimaryXAxis.Visible && this.FPrimaryXAxis.NeedsRecalculate) {
				FPrimaryXAxis.Calculate();
			}
			if (!this.FPrimaryYAxis.Visible && this.FPrimaryYAxis.NeedsRecalculate) {
				FPrimaryYAxis.Calculate();
			}
			// These defaults describe a flat chart and stay zero or false unless a non-flat bar
			// series is found.
			threeDGrid = false;
			threeD = false;
			depthX = 0;
			depthY = 0;
			baseY = 0;
			baseX = 0;
			hasRightAxis = false;
			global::System.Drawing.RectangleF area;
			int wallColor;
			global::System.Drawing.Drawing2D.Matrix savedTransform;
			global::RtBars.TRtBars bars;
			// Only the first related series that is a bar series with a non-flat style sets the 3D
			// geometry. The break ignores any later series.
			for (index = 0; index < this.FRelatedSeries.Count; index++) {
				bars = this.FRelatedSeries.get_Items(index) as global::RtBars.TRtBars;
				if (bars != null && bars.BarStyle != global::RtBars.TRtBarStyle.Flat) {
					if (bars.RecalculatePoints) {
						bars.CalculatePoints();
					}
					// Round uses banker's rounding, and DepthX loses one more pixel while DepthY
					// does not. Example: DepthX 10.5 and DepthY 6.4 give depthX = 10 - 1 = 9 and
					// depthY = 6.
					depthX = (int)System.Math.Round((double)bars.DepthX) - 1;
					depthY = (int)System.Math.Round((double)bars.DepthY);
					// baseY is the row where the X axis meets the data area. That is the top edge
					// for a top axis, otherwise the last pixel row Y + Height - 1.
					if (this.FPrimaryXAxis != null) {
						if (this.FPrimaryXAxis.Position == global::RtAxis.TRtAxisPosition.Top) {
							baseY = (int)System.Math.Round((double)this.FDrawingArea.Y);
						} else {
							baseY = (int)System.Math.Round(this.FDrawingArea.Y + this.FDrawingArea.Height - 1d);
						}
					}
					// baseX is the left edge for a left Y axis, otherwise X + Width, with no
					// one-pixel adjustment.
					if (this.FPrimaryYAxis != null) {
						if (this.FPrimaryYAxis.Position == global::RtAxis.TRtAxisPosition.Left) {
							baseX = (int)System.Math.Round((double)this.FDrawingArea.X);
						} else {
							baseX = (int)System.Math.Round((double)(this.FDrawingArea.X + this.FDrawingArea.Width));
						}
					}
					threeD = true;
					// 3D grid drawing is used only when the chart is 3D and at least one of the
					// four grids is visible.
					threeDGrid = this.FMajorGridHorizontal.Visible || this.FMajorGridVertical.Visible || this.FMinorGridHorizontal.Visible || this.FMinorGridVertical.Visible;
					break;
				}
			}
			// The right-axis check matters only for the extra corner edges drawn with the major
			// horizontal grid.
			if (threeDGrid) {
				for (index = 0; index < this.FAxes.Count; index++) {
					if ((this.FAxes.get_Items(index) as global::RtAxis.TRtAxis).Position == global::RtAxis.TRtAxisPosition.Right) {
						hasRightAxis = true;
						break;
					}
				}
			}
			// The whole client area is cleared with the back colour before any layer is drawn.
			solidBrush = new global::System.Drawing.SolidBrush(global::System.Drawing.Color.FromArgb(this.FBackColor));
			state.Gr.FillRectangle(solidBrush, this.ClientRect.Left, this.ClientRect.Top, this.ClientWidth, this.ClientHeight);
			if (this.FBackgroundGradient.Visible) {
				brush = this.FBackgroundGradient.GetBrush(this.ClientRect, 0f);
				state.Gr.FillRectangle(brush, this.ClientRect.Left, this.ClientRect.Top, this.ClientWidth, this.ClientHeight);
				Borland.Delphi.TObjectHelper.Free(brush);
			}
			// The && binds tighter than ||. The data area is painted when its gradient is visible,
			// or when its colour differs from the back colour and its alpha is above zero.
			if (this.FDataAreaGradient.Visible || this.FDataAreaColor != this.FBackColor && RtGDI.Units.RtGDI.GetAlpha(this.FDataAreaColor) > 0u) {
				solidBrush.Color = System.Drawing.Color.FromArgb(this.FDataAreaColor);
				if (threeD) {
					// The back wall is the drawing area shifted right by depthX and up by depthY,
					// one pixel narrower. Example: X 50, Y 20 with depths 9 and 6 gives X 59, Y
					// 14.
					area = this.FDrawingArea;
					area.X = area.X + depthX;
					area.Y = area.Y - depthY;
					area.Width = area.Width - 1f;
					// High quality is switched off for the back-wall fill and back on before the
					// side and floor polygons are filled.
					SetHighQuality(state.Gr, false);
					if (this.FDataAreaGradient.Visible) {
						brush = this.FDataAreaGradient.GetBrush(area, 0f);
						state.Gr.FillRectangle(brush, area);
					} else {
						brush = RtDrawing.Units.RtDrawing.LinearBrush(area, 0f, 0.5f, RtGDI.Units.RtGDI.Brighten(this.FDataAreaColor, 1.2f), this.FDataAreaColor, RtGDI.Units.RtGDI.Brighten(this.FDataAreaColor, 0.8f));
						state.Gr.FillRectangle(solidBrush, area);
					}
					Borland.Delphi.TObjectHelper.Free(brush);
					SetHighQuality(state.Gr, true);
					// The left side wall joins the front left edge, top and bottom, to the same
					// edge shifted by the depth offsets.
					points[0].X = this.FDrawingArea.X;
					points[0].Y = this.FDrawingArea.Y;
					points[1].X = this.FDrawingArea.X;
					points[1].Y = this.FDrawingArea.Y + this.FDrawingArea.Height;
					points[2].X = this.FDrawingArea.X + depthX;
					points[2].Y = this.FDrawingArea.Y + this.FDrawingArea.Height - depthY;
					points[3].X = this.FDrawingArea.X + depthX;
					points[3].Y = this.FDrawingArea.Y - depthY;
					// Both walls take their colour from the gradient's first colour or the plain
					// data colour, passed through Brighten with 0.85 for the side and 0.75 for the
					// floor.
					if (this.FDataAreaGradient.Visible) {
						wallColor = this.FDataAreaGradient.FirstColor;
					} else {
						wallColor = this.FDataAreaColor;
					}
					solidBrush.Color = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.Brighten(wallColor, 0.85f));
					state.Gr.FillPolygon(solidBrush, points);
					// The floor runs along the bottom edge from two pixels inside the right end
					// back by the depth, with its front-left corner one pixel left of the area.
					points[0].X = this.FDrawingArea.X + this.FDrawingArea.Width - 2f;
					points[0].Y = this.FDrawingArea.Y + this.FDrawingArea.Height - 1f;
					points[1].X = this.FDrawingArea.X + this.FDrawingArea.Width + depthX;
					points[1].Y = this.FDrawingArea.Y + this.FDrawingArea.Height - depthY - 1f;
					points[2].X = this.FDrawingArea.X + depthX;
					points[2].Y = this.FDrawingArea.Y + this.FDrawingArea.Height - depthY - 1f;
					points[3].X = this.FDrawingArea.X - 1f;
					points[3].Y = this.FDrawingArea.Y + this.FDrawingArea.Height - 1f;
					solidBrush.Color = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.Brighten(wallColor, 0.75f));
					state.Gr.FillPolygon(solidBrush, points);
				} else if (this.FDataAreaGradient.Visible) {
					brush = this.FDataAreaGradient.GetBrush(this.FDrawingArea, 0f);
					state.Gr.FillRectangle(brush, this.FDrawingArea.X, this.FDrawingArea.Y, this.FDrawingArea.Width - 1f, this.FDrawingArea.Height - 1f);
					Borland.Delphi.TObjectHelper.Free(brush);
				} else {
					state.Gr.FillRectangle(solidBrush, this.FDrawingArea.X, this.FDrawingArea.Y, this.FDrawingArea.Width - 1f, this.FDrawingArea.Height - 1f);
				}
			}
			if (this.FCaptionVisible) {
				this.FTitleRec.PaintGr(state.Gr);
			}
			global::RtAxis.TRtAxis xAxis;
			if (this.FPrimaryXAxis != null) {
				xAxis = this.FPrimaryXAxis;
				// Vertical grid lines come from the X axis ticks. MajorTick[i] marks which Ticks
				// entries are major; this pass draws those, and the minor pass draws the rest.
				if (this.FMajorGridVertical.Visible) {
					pen = this.FMajorGridVertical.GetPen(this.FDrawingArea, 0f);
					if (threeDGrid) {
						// High quality is enabled only when the grid pen's dash style is solid.
						SetHighQuality(state.Gr, this.FMajorGridVertical.DashStyle == global::System.Drawing.Drawing2D.DashStyle.Solid);
						for (index = 0; index < xAxis.MajorTick.Count; index++) {
							// For metafile output tick positions keep their fractions; on screen
							// they are rounded to whole pixels.
							if (this.FDoingMetafile) {
								tick = xAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)xAxis.Ticks[index]);
							}
							if (xAxis.MajorTick[index]) {
								// Each 3D line has two segments. A diagonal runs from the base
								// line to the depth offset, then a vertical runs across the back
								// wall.
								state.Gr.DrawLine(pen, tick, baseY, tick + depthX, baseY - depthY);
								state.Gr.DrawLine(pen, tick + depthX, this.FDrawingArea.Y - depthY, tick + depthX, this.FDrawingArea.Y + this.FDrawingArea.Height - depthY - 1f);
							}
						}
					} else {
						for (index = 0; index < xAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = xAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)xAxis.Ticks[index]);
							}
							if (xAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, tick, this.FDrawingArea.Y, tick, this.FDrawingArea.Y + this.FDrawingArea.Height - 1f);
							}
						}
					}
					// Each pen from GetPen is freed as soon as its grid pass is finished.
					Borland.Delphi.TObjectHelper.Free(pen);
				}
				if (this.FMinorGridVertical.Visible) {
					pen = this.FMinorGridVertical.GetPen(this.FDrawingArea, 0f);
					if (threeDGrid) {
						SetHighQuality(state.Gr, this.FMinorGridVertical.DashStyle == global::System.Drawing.Drawing2D.DashStyle.Solid);
						for (index = 0; index < xAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = xAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)xAxis.Ticks[index]);
							}
							if (!xAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, tick, baseY, tick + depthX, baseY - depthY);
								state.Gr.DrawLine(pen, tick + depthX, this.FDrawingArea.Y - depthY, tick + depthX, this.FDrawingArea.Y + this.FDrawingArea.Height - depthY - 1f);
							}
						}
					} else {
						for (index = 0; index < xAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = xAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)xAxis.Ticks[index]);
							}
							if (!xAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, tick, this.FDrawingArea.Y, tick, this.FDrawingArea.Y + this.FDrawingArea.Height - 1f);
							}
						}
					}
					Borland.Delphi.TObjectHelper.Free(pen);
				}
			}
			global::RtAxis.TRtAxis yAxis;
			if (this.FPrimaryYAxis != null) {
				yAxis = this.FPrimaryYAxis;
				// Horizontal grid lines follow the Y axis ticks. In 3D each runs diagonally from
				// baseX along the side wall, then across the back wall.
				if (this.FMajorGridHorizontal.Visible) {
					pen = this.FMajorGridHorizontal.GetPen(this.FDrawingArea, 0f);
					if (threeDGrid) {
						SetHighQuality(state.Gr, this.FMajorGridHorizontal.DashStyle == global::System.Drawing.Drawing2D.DashStyle.Solid);
						for (index = 0; index < yAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = yAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)yAxis.Ticks[index]);
							}
							if (yAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, baseX, tick, baseX + depthX, tick - depthY);
								state.Gr.DrawLine(pen, this.FDrawingArea.X + depthX, tick - depthY, this.FDrawingArea.X + this.FDrawingArea.Width + depthX - 1f, tick - depthY);
							}
						}
					} else {
						for (index = 0; index < yAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = yAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)yAxis.Ticks[index]);
							}
							if (yAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, this.FDrawingArea.X, tick, this.FDrawingArea.X + this.FDrawingArea.Width - 1f, tick);
							}
						}
					}
					// In 3D with no right axis and no major vertical grid, this pen also draws the
					// lower-right depth edge. It draws the right back edge too when the data
					// colour differs from the back colour.
					if (threeDGrid && !hasRightAxis && !this.FMajorGridVertical.Visible) {
						state.Gr.DrawLine(pen, this.FDrawingArea.X + this.FDrawingArea.Width - 1f, this.FDrawingArea.Y + this.FDrawingArea.Height - 1f, this.FDrawingArea.X + this.FDrawingArea.Width + depthX - 1f, this.FDrawingArea.Y + this.FDrawingArea.Height - depthY - 1f);
						if (this.FDataAreaColor != this.FBackColor) {
							state.Gr.DrawLine(pen, this.FDrawingArea.X + this.FDrawingArea.Width + depthX - 1f, this.FDrawingArea.Y + this.FDrawingArea.Height - depthY - 1f, this.FDrawingArea.X + this.FDrawingArea.Width + depthX - 1f, this.FDrawingArea.Y - depthY);
						}
					}
					if (threeDGrid) {
						// The front left edge is drawn when the primary Y axis is not at the left,
						// is hidden, or has DistanceValuesAxis above 2, and only if the data
						// colour differs from the back colour.
						if (this.PrimaryYAxis.Position != global::RtAxis.TRtAxisPosition.Left || !this.PrimaryYAxis.Visible || this.PrimaryYAxis.DistanceValuesAxis > 2f) {
							if (this.FDataAreaColor != this.FBackColor) {
								state.Gr.DrawLine(pen, this.FDrawingArea.X, this.FDrawingArea.Y + this.FDrawingArea.Height - 1f, this.FDrawingArea.X, this.FDrawingArea.Y);
							}
						}
					}
					if (threeDGrid) {
						// The front bottom edge follows the same pattern, keyed on the primary X
						// axis being hidden or having DistanceValuesAxis above 2.
						if (!this.PrimaryXAxis.Visible || this.PrimaryXAxis.DistanceValuesAxis > 2f) {
							if (this.FDataAreaColor != this.FBackColor) {
								state.Gr.DrawLine(pen, this.FDrawingArea.X, this.FDrawingArea.Y + this.FDrawingArea.Height - 1f, this.FDrawingArea.X + this.FDrawingArea.Width - 1f, this.FDrawingArea.Y + this.FDrawingArea.Height - 1f);
							}
						}
					}
					Borland.Delphi.TObjectHelper.Free(pen);
				}
				if (this.FMinorGridHorizontal.Visible) {
					pen = this.FMinorGridHorizontal.GetPen(this.FDrawingArea, 0f);
					if (threeDGrid) {
						SetHighQuality(state.Gr, this.FMinorGridHorizontal.DashStyle == global::System.Drawing.Drawing2D.DashStyle.Solid);
						for (index = 0; index < yAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = yAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)yAxis.Ticks[index]);
							}
							if (!yAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, baseX, tick, baseX + depthX, tick - depthY);
								state.Gr.DrawLine(pen, this.FDrawingArea.X + depthX, tick - depthY, this.FDrawingArea.X + this.FDrawingArea.Width + depthX - 1f, tick - depthY);
							}
						}
					} else {
						for (index = 0; index < yAxis.MajorTick.Count; index++) {
							if (this.FDoingMetafile) {
								tick = yAxis.Ticks[index];
							} else {
								tick = (float)System.Math.Round((double)yAxis.Ticks[index]);
							}
							if (!yAxis.MajorTick[index]) {
								state.Gr.DrawLine(pen, this.FDrawingArea.X, tick, this.FDrawingArea.X + this.FDrawingArea.Width - 1f, tick);
							}
						}
					}
					Borland.Delphi.TObjectHelper.Free(pen);
				}
			}
			// The Transform getter returns a copy. Each visible axis control is painted through a
			// clone translated by its Left and Top, so it draws in its own coordinates; each clone
			// is freed after use.
			savedTransform = state.Gr.Transform;
			for (index = 0; index < this.ControlCount; index++) {
				if (this.get_Controls(index).Visible && this.get_Controls(index) is global::RtAxis.TRtAxis) {
					matrix = savedTransform.Clone();
					matrix.Translate(get_Controls(index).Left, get_Controls(index).Top);
					state.Gr.Transform = matrix;
					(this.get_Controls(index) as global::RtAxis.TRtAxis).PaintGr(state.Gr);
					Borland.Delphi.TObjectHelper.Free(matrix);
				}
			}
			state.Gr.Transform = savedTransform;
			// Clipping is applied only when both primary axes exist. ClipToAxes receives the
			// shared drawing state by reference.
			if (this.FPrimaryXAxis != null && this.PrimaryYAxis != null) {
				ClipToAxes(ref state, this);
			}
			// Series are painted in list order, each over the previous, with high quality on.
			SetHighQuality(state.Gr, true);
			for (index = 0; index < this.FRelatedSeries.Count; index++) {
				(this.FRelatedSeries.get_Items(index) as global::RtSeries.TRtSeries).PaintGr(state.Gr);
			}
			// A legend is painted only when it is parented to this chart and visible, using the
			// same translated-clone scheme as the axes.
			for (index = 0; index < this.FRelatedLegends.Count; index++) {
				legend = (global::RtLegend.TRtLegend)(this.FRelatedLegends.get_Items(index) as global::Borland.Vcl.TControl);
				if (object.Equals(legend.Parent, this) && legend.Visible) {
					matrix = savedTransform.Clone();
					matrix.Translate(legend.Left, legend.Top);
					state.Gr.Transform = matrix;
					legend.PaintGr(state.Gr);
					Borland.Delphi.TObjectHelper.Free(matrix);
				}
			}
			// The original transform is restored before its saved copy and the shared brush are
			// freed.
			state.Gr.Transform = savedTransform;
			SetHighQuality(state.Gr, false);
			Borland.Delphi.TObjectHelper.Free(savedTransform);
			Borland.Delphi.TObjectHelper.Free(solidBrush);
		}
	}
}
