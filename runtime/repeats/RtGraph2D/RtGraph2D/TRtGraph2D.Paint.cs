/*
 * PaintGr draws the whole chart onto a supplied Graphics in a fixed layer order: background, data
 * area, caption, grid lines, axis controls, series and legends, so each layer paints over the ones
 * before it. On the first paint it runs a one-time setup. On every paint it recalculates whatever
 * is flagged before reading FDrawingArea or any axis ticks. The first bar series with a nonzero
 * BarStyle switches the method into a 3D mode, and that series' rounded depths offset the back
 * wall, the side faces and the grid lines. One Graphics transform is saved and restored around the
 * axis and legend drawing, and the series are drawn after the plot-area clipping step.
 */
using Borland.Delphi;
using Borland.Vcl;
using RtAxis;
using RtBars;
using RtGDI.Units;
using RtLegend;
using RtRichLabel;
using RtSeries;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
 
namespace RtGraph2D {
		public partial class TRtGraph2D : TCustomPanel {
				/// <summary>
				/// Builds each frame from the current state of the chart fields. Besides drawing,
				/// it can trigger recalculation and clear FOnce.
				/// </summary>
				public void PaintGr(Graphics Gr) {
						// The holder wraps Gr only so that it can be passed by reference to
						// ClipToPlotArea before the series are drawn.
						CanvasHolder holder = new CanvasHolder();
						holder.Canvas = Gr;
						// First-paint setup: TestPrimaryAxis runs and the current bounds are
						// re-applied through SetBounds, then FOnce is cleared so this happens only
						// once.
						if (FOnce) {
								TestPrimaryAxis();
								SetBounds(Left, Top, Width, Height);
								FOnce = false;
						}
						TestSeriesAndAxis();
						if (FRecalculate) {
								Calculate();
						}
						// A hidden primary axis is recalculated here when flagged, because the
						// grid code below reads its Ticks and MajorTick whether or not the axis is
						// visible.
						if ((!FPrimaryXAxis.Visible && FPrimaryXAxis.NeedsRecalculate)) {
								FPrimaryXAxis.Calculate();
						}
						if ((!FPrimaryYAxis.Visible && FPrimaryYAxis.NeedsRecalculate)) {
								FPrimaryYAxis.Calculate();
						}
						// Defaults give a flat 2D chart with zero depth offsets. They change only
						// if a 3D bar series is found below.
						var gridIn3D = false;
						var is3D = false;
						var depthX = 0;
						var depthY = 0;
						var xAxisY = 0;
						var yAxisX = 0;
						var hasRightAxis = false;
						// Scans the related series and stops at the first bar series whose
						// BarStyle is not 0, so that series alone sets the depth for the whole
						// chart.
						for (var index = 0; index <= (int)FRelatedSeries.Count - 1; ++index) {
								if (FRelatedSeries.get_Items(index) as TRtSeries is TRtBars) {
										{
												TRtBars bars = (TRtBars)(FRelatedSeries.get_Items(index) as TRtSeries);
												if (bars.BarStyle != 0) {
														if (bars.RecalculatePoints) {
																bars.CalculatePoints();
														}
														// depthX is the rounded DepthX minus one, and depthY
														// is the rounded DepthY. For example, DepthX 10.4
														// gives 9 and DepthY 10.6 gives 11. The checked
														// casts throw OverflowException for values outside
														// the int range.
														depthX = checked((int)System.Math.Round((double)bars.DepthX) - 1);
														depthY = checked((int)System.Math.Round((double)bars.DepthY));
														if (!(FPrimaryXAxis == null)) {
																// xAxisY is the pixel row of the X axis: the top
																// edge, or the last row Y+Height-1. For example,
																// Y=20 and Height=200 give 219 when the axis is not
																// on top.
																if (FPrimaryXAxis.Position == TRtAxisPosition.Top) {
																		xAxisY = checked((int)System.Math.Round((double)FDrawingArea.Y));
																}
																else {
																		xAxisY = checked((int)System.Math.Round(FDrawingArea.Y + FDrawingArea.Height - 1d));
																}
														}
														if (!(FPrimaryYAxis == null)) {
																if (FPrimaryYAxis.Position == TRtAxisPosition.Left) {
																		yAxisX = checked((int)System.Math.Round((double)FDrawingArea.X));
																}
																else {
																		// Unlike xAxisY, the right-side value X+Width has no
																		// minus one.
																		yAxisX = checked((int)System.Math.Round((double)(FDrawingArea.X + FDrawingArea.Width)));
																}
														}
														is3D = true;
														// The 3D grid flag is set only when at least one of
														// the four grids is visible. It is the only thing
														// that triggers the right-axis scan.
														gridIn3D = (FMajorGridHorizontal.Visible || FMajorGridVertical.Visible || FMinorGridHorizontal.Visible || FMinorGridVertical.Visible);
														break;
												}
										}
								}
						}
						if (gridIn3D) {
								{
										// hasRightAxis is read only by the 3D major horizontal
										// grid, to decide whether the depth edge at the bottom
										// right is drawn.
										for (var index = 0; index <= (int)FAxes.Count - 1; ++index) {
												if ((FAxes.get_Items(index) as TRtAxis).Position == TRtAxisPosition.Right) {
														hasRightAxis = true;
														break;
												}
										}
								}
						}
						// One solid brush is reused for the background, the data area and both
						// side faces, and it is freed at the very end.
						SolidBrush brush = new SolidBrush(Color.FromArgb(FBackColor));
						Gr.FillRectangle(brush, base.ClientRect.Left, base.ClientRect.Top, ClientWidth, ClientHeight);
						// The gradient is painted over the solid back colour and its brush is
						// freed at once.
						if (FBackgroundGradient.Visible) {
								{
										var backgroundBrush = FBackgroundGradient.GetBrush(base.ClientRect, 0f);
										Gr.FillRectangle(backgroundBrush, base.ClientRect.Left, base.ClientRect.Top, ClientWidth, ClientHeight);
										TObjectHelper.Free(backgroundBrush);
								}
						}
						// The data area is painted only when its gradient is visible, or when its
						// colour differs from the back colour and has a nonzero alpha. Otherwise
						// the background shows through.
						if ((FDataAreaGradient.Visible || ((FDataAreaColor != FBackColor) && RtGDI.Units.RtGDI.GetAlpha(FDataAreaColor) > 0u))) {
								brush.Color = Color.FromArgb(FDataAreaColor);
								if (is3D) {
										// The back wall rectangle is filled with high quality off,
										// and high quality is switched back on before the side
										// faces are filled.
										SetHighQuality(Gr, false);
										if (FDataAreaGradient.Visible) {
												{
														// The back wall is the drawing area moved right by
														// depthX and up by depthY, one pixel narrower.
														RectangleF area = FDrawingArea;
														area.X = (float)((double)area.X + (double)depthX);
														area.Y = (float)((double)area.Y - (double)depthY);
														area.Width = (float)(area.Width - 1f);
														var areaBrush = FDataAreaGradient.GetBrush(area, 0f);
														Gr.FillRectangle(areaBrush, area);
														TObjectHelper.Free(areaBrush);
												}
										}
										else {
												Gr.FillRectangle(brush, (float)((double)FDrawingArea.X + (double)depthX), (float)((double)FDrawingArea.Y - (double)depthY), (float)(FDrawingArea.Width - 1f), FDrawingArea.Height);
										}
										SetHighQuality(Gr, true);
										// The left side face joins the front left edge to the back
										// wall's left edge, filled at 0.85 brightness. For
										// example, X=50, Y=20, Height=200 and depths 9 and 11 give
										// (50,20), (50,220), (59,209), (59,9).
										PointF[] points = {new PointF(), new PointF(), new PointF(), new PointF()};
										points[0].X = FDrawingArea.X;
										points[0].Y = FDrawingArea.Y;
										points[1].X = FDrawingArea.X;
										points[1].Y = (float)(FDrawingArea.Y + FDrawingArea.Height);
										points[2].X = (float)((double)FDrawingArea.X + (double)depthX);
										points[2].Y = (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY);
										points[3].X = (float)((double)FDrawingArea.X + (double)depthX);
										points[3].Y = (float)((double)FDrawingArea.Y - (double)depthY);
										brush.Color = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FDataAreaColor, 0.85f));
										Gr.FillPolygon(brush, points);
										// The floor face joins the bottom front edge to the bottom
										// of the back wall, filled darker at 0.75 brightness.
										points[0].X = (float)(FDrawingArea.X + FDrawingArea.Width - 2);
										points[0].Y = (float)(FDrawingArea.Y + FDrawingArea.Height - 1);
										points[1].X = (float)((double)(FDrawingArea.X + FDrawingArea.Width) + (double)depthX);
										points[1].Y = (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY - 1d);
										points[2].X = (float)((double)FDrawingArea.X + (double)depthX);
										points[2].Y = (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY - 1d);
										points[3].X = (float)(FDrawingArea.X - 1d);
										points[3].Y = (float)(FDrawingArea.Y + FDrawingArea.Height - 1d);
										brush.Color = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FDataAreaColor, 0.75f));
										Gr.FillPolygon(brush, points);
								}
								else {
										if (FDataAreaGradient.Visible) {
												{
														var gradientBrush = FDataAreaGradient.GetBrush(FDrawingArea, 0f);
														// In 2D the area is filled one pixel short in width
														// and height.
														Gr.FillRectangle(gradientBrush, FDrawingArea.X, FDrawingArea.Y, (float)(FDrawingArea.Width - 1f), (float)(FDrawingArea.Height - 1f));
														TObjectHelper.Free(gradientBrush);
												}
										}
										else {
												Gr.FillRectangle(brush, FDrawingArea.X, FDrawingArea.Y, (float)(FDrawingArea.Width - 1f), (float)(FDrawingArea.Height - 1f));
										}
								}
						}
						if (FCaptionVisible) {
								FTitleRec.PaintGr(Gr);
						}
						// The grid pen is created for each visible grid and freed once that grid
						// is done.
						Pen gridPen;
						if (!(FPrimaryXAxis == null)) {
								{
										TRtAxis xAxis = FPrimaryXAxis;
										if (FMajorGridVertical.Visible) {
												gridPen = FMajorGridVertical.GetPen(FDrawingArea, 0f);
												if (is3D) {
														SetHighQuality(Gr, (FMajorGridVertical.DashStyle == DashStyle.Solid));
														// Ticks holds both major and minor positions. The
														// same index walks Ticks and MajorTick, and the
														// major grid draws only the entries whose MajorTick
														// flag is true.
														for (var index = 0; index <= (int)xAxis.MajorTick.Count - 1; ++index) {
																float tick;
																// Metafile output keeps fractional tick positions,
																// while screen drawing rounds them to whole pixels.
																// For example, 123.6 becomes 124.
																if (FDoingMetafile) {
																		tick = xAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)xAxis.Ticks[index]));
																}
																if (xAxis.MajorTick[index]) {
																		// In 3D each tick draws a floor diagonal from the
																		// axis row back by the depth, then a full-height
																		// line on the back wall.
																		Gr.DrawLine(gridPen, tick, (float)xAxisY, (float)((double)tick + (double)depthX), (float)(xAxisY - depthY));
																		Gr.DrawLine(gridPen, (float)((double)tick + (double)depthX), (float)((double)FDrawingArea.Y - (double)depthY), (float)((double)tick + (double)depthX), (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY - 1d));
																}
														}
												}
												else {
														for (var index = 0; index <= (int)xAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = xAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)xAxis.Ticks[index]));
																}
																if (xAxis.MajorTick[index]) {
																		// In 2D each major tick is a single vertical line
																		// across the drawing area.
																		Gr.DrawLine(gridPen, tick, FDrawingArea.Y, tick, (float)(FDrawingArea.Y + FDrawingArea.Height - 1d));
																}
														}
												}
												TObjectHelper.Free(gridPen);
										}
										if (FMinorGridVertical.Visible) {
												gridPen = FMinorGridVertical.GetPen(FDrawingArea, 0f);
												if (is3D) {
														SetHighQuality(Gr, (FMinorGridVertical.DashStyle == DashStyle.Solid));
														for (var index = 0; index <= (int)xAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = xAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)xAxis.Ticks[index]));
																}
																// The minor vertical grid uses the same tick list
																// and keeps only the entries whose MajorTick flag is
																// false.
																if (!xAxis.MajorTick[index]) {
																		Gr.DrawLine(gridPen, tick, (float)xAxisY, (float)((double)tick + (double)depthX), (float)(xAxisY - depthY));
																		Gr.DrawLine(gridPen, (float)((double)tick + (double)depthX), (float)((double)FDrawingArea.Y - (double)depthY), (float)((double)tick + (double)depthX), (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY - 1d));
																}
														}
												}
												else {
														for (var index = 0; index <= (int)xAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = xAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)xAxis.Ticks[index]));
																}
																if (!xAxis.MajorTick[index]) {
																		Gr.DrawLine(gridPen, tick, FDrawingArea.Y, tick, (float)(FDrawingArea.Y + FDrawingArea.Height - 1d));
																}
														}
												}
												TObjectHelper.Free(gridPen);
										}
								}
						}
						if (!(FPrimaryYAxis == null)) {
								{
										TRtAxis yAxis = FPrimaryYAxis;
										if (FMajorGridHorizontal.Visible) {
												gridPen = FMajorGridHorizontal.GetPen(FDrawingArea, 0f);
												if (is3D) {
														SetHighQuality(Gr, (FMajorGridHorizontal.DashStyle == DashStyle.Solid));
														for (var index = 0; index <= (int)yAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = yAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)yAxis.Ticks[index]));
																}
																if (yAxis.MajorTick[index]) {
																		// In 3D each horizontal tick draws a side-wall
																		// diagonal from the Y axis column, then a line
																		// across the back wall.
																		Gr.DrawLine(gridPen, (float)yAxisX, tick, (float)(yAxisX + depthX), (float)((double)tick - (double)depthY));
																		Gr.DrawLine(gridPen, (float)((double)FDrawingArea.X + (double)depthX), (float)((double)tick - (double)depthY), (float)((double)(FDrawingArea.X + FDrawingArea.Width) + (double)depthX - 1d), (float)((double)tick - (double)depthY));
																}
														}
												}
												else {
														for (var index = 0; index <= (int)yAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = yAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)yAxis.Ticks[index]));
																}
																if (yAxis.MajorTick[index]) {
																		Gr.DrawLine(gridPen, FDrawingArea.X, tick, (float)(FDrawingArea.X + FDrawingArea.Width - 1d), tick);
																}
														}
												}
												// In 3D, with no right axis and no major vertical
												// grid, the bottom-right depth edge is drawn. The
												// back wall's right edge is also drawn when the data
												// colour differs from the back colour.
												if ((is3D && (!hasRightAxis && !FMajorGridVertical.Visible))) {
														Gr.DrawLine(gridPen, (float)(FDrawingArea.X + FDrawingArea.Width - 1d), (float)(FDrawingArea.Y + FDrawingArea.Height - 1d), (float)((double)(FDrawingArea.X + FDrawingArea.Width) + (double)depthX - 1d), (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY - 1d));
														if ((FDataAreaColor != FBackColor)) {
																Gr.DrawLine(gridPen, (float)((double)(FDrawingArea.X + FDrawingArea.Width) + (double)depthX - 1d), (float)((double)(FDrawingArea.Y + FDrawingArea.Height) - (double)depthY - 1d), (float)((double)(FDrawingArea.X + FDrawingArea.Width) + (double)depthX - 1d), (float)((double)FDrawingArea.Y - (double)depthY));
														}
												}
												if (is3D) {
														// The front left edge is drawn in 3D only when the Y
														// axis is not on the left, is hidden, or has
														// DistanceValuesAxis above 2, and only if the data
														// colour differs from the back colour.
														if ((!(PrimaryYAxis.Position == TRtAxisPosition.Left) || PrimaryYAxis.Visible == false || PrimaryYAxis.DistanceValuesAxis > 2f)) {
																if ((FDataAreaColor != FBackColor)) {
																		Gr.DrawLine(gridPen, FDrawingArea.X, (float)(FDrawingArea.Y + FDrawingArea.Height - 1d), FDrawingArea.X, FDrawingArea.Y);
																}
														}
												}
												if (is3D) {
														// The front bottom edge follows the same rule, using
														// the X axis visibility and distance.
														if ((PrimaryXAxis.Visible == false || PrimaryXAxis.DistanceValuesAxis > 2f)) {
																if ((FDataAreaColor != FBackColor)) {
																		Gr.DrawLine(gridPen, FDrawingArea.X, (float)(FDrawingArea.Y + FDrawingArea.Height - 1d), (float)(FDrawingArea.X + FDrawingArea.Width - 1d), (float)(FDrawingArea.Y + FDrawingArea.Height - 1d));
																}
														}
												}
												TObjectHelper.Free(gridPen);
										}
										if (FMinorGridHorizontal.Visible) {
												gridPen = FMinorGridHorizontal.GetPen(FDrawingArea, 0f);
												if (is3D) {
														SetHighQuality(Gr, (FMinorGridHorizontal.DashStyle == DashStyle.Solid));
														// The minor horizontal grid mirrors the major one,
														// skipping major ticks and adding no edge lines.
														for (var index = 0; index <= (int)yAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = yAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)yAxis.Ticks[index]));
																}
																if (!yAxis.MajorTick[index]) {
																		Gr.DrawLine(gridPen, (float)yAxisX, tick, (float)(yAxisX + depthX), (float)((double)tick - (double)depthY));
																		Gr.DrawLine(gridPen, (float)((double)FDrawingArea.X + (double)depthX), (float)((double)tick - (double)depthY), (float)((double)(FDrawingArea.X + FDrawingArea.Width) + (double)depthX - 1d), (float)((double)tick - (double)depthY));
																}
														}
												}
												else {
														for (var index = 0; index <= (int)yAxis.MajorTick.Count - 1; ++index) {
																float tick;
																if (FDoingMetafile) {
																		tick = yAxis.Ticks[index];
																}
																else {
																		tick = (float)checked((long)System.Math.Round((double)yAxis.Ticks[index]));
																}
																if (!yAxis.MajorTick[index]) {
																		Gr.DrawLine(gridPen, FDrawingArea.X, tick, (float)(FDrawingArea.X + FDrawingArea.Width - 1d), tick);
																}
														}
												}
												TObjectHelper.Free(gridPen);
										}
								}
						}
						// Each visible child axis is drawn with the saved transform moved by its
						// Left and Top. The saved matrix is restored afterwards so later layers
						// use the original coordinates.
						Matrix savedTransform = Gr.Transform;
						for (var index = 0; index <= (int)ControlCount - 1; ++index) {
								if (get_Controls(index).Visible && get_Controls(index) is TRtAxis) {
										Matrix transform = savedTransform.Clone();
										transform.Translate((float)get_Controls(index).Left, (float)get_Controls(index).Top);
										Gr.Transform = transform;
										(get_Controls(index) as TRtAxis).PaintGr(Gr);
										TObjectHelper.Free(transform);
								}
						}
						Gr.Transform = savedTransform;
						// The clipping step runs only when both primary axes exist.
						if ((!(FPrimaryXAxis == null) && !(PrimaryYAxis == null))) {
								ClipToPlotArea(ref holder, this);
						}
						// The series are drawn with high quality on, over the grids and axes and
						// inside any clip set above.
						SetHighQuality(Gr, true);
						for (var index = 0; index <= (int)FRelatedSeries.Count - 1; ++index) {
								(FRelatedSeries.get_Items(index) as TRtSeries).PaintGr(Gr);
						}
						// Only visible legends whose Parent is this chart are drawn, each moved to
						// its own Left and Top.
						for (var index = 0; index <= (int)FRelatedLegends.Count - 1; ++index) {
								TRtLegend legend = (TRtLegend)(FRelatedLegends.get_Items(index) as TControl);
								if ((object.Equals(((TControl)legend).Parent, this) && legend.Visible)) {
										Matrix transform = savedTransform.Clone();
										transform.Translate((float)((TControl)legend).Left, (float)((TControl)legend).Top);
										Gr.Transform = transform;
										legend.PaintGr(Gr);
										TObjectHelper.Free(transform);
								}
						}
						Gr.Transform = savedTransform;
						// High quality is turned off before returning, and the saved transform and
						// the shared brush are freed.
						SetHighQuality(Gr, false);
						TObjectHelper.Free(savedTransform);
						TObjectHelper.Free(brush);
				}
		}
}
