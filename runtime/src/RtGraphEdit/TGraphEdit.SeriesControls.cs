/*
 * Keeps the graph editor's controls in step with the graph and with the currently selected series.
 * UpdateControls is the entry point: it clears FCanSet and disables the undo stack while it works.
 * In designer mode it reconciles the legend page and recounts axes, series and vectors across all
 * open forms and data modules to decide whether the combos must be rebuilt. It then refreshes only
 * the active settings page. For the series page it first calls CheckOrderChanged to re-sort layers
 * when they are out of order, then UpdateSeriesControls, which copies the selected series'
 * properties into controls by runtime type. SetLineGradientWin and SetGradientWin resize panels
 * from the resulting check states, and MyUndo and MyRedo refresh everything before chaining to
 * stored handlers.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace RtGraphEdit {
	public partial class TGraphEdit : TForm {
		/// <summary>
		/// Does nothing when no series is selected. The type tests are separate ifs, not an else
		/// chain, so every block whose type matches runs in order, and later blocks can override
		/// earlier ones; for example, the area block enables the three gradient radios and the bar
		/// or OHLC blocks below disable them again. Some blocks write back to the series itself,
		/// not just to controls.
		/// </summary>
		internal void UpdateSeriesControls() {
			RtBars.TRtBars TheBar;
			RtSeries.TRtPointSeries P;
			RtSeries.TRtPointWithErrorSeries E;
			int i;
			string t;
			
			if( FSelectedSeries != null ) {
				// Stays false until the final assignment at the end of this block, so the whole
				// copy into controls happens with FCanSet cleared.
				FCanSet = false;
				SeriesVisibleCheck.Checked = FSelectedSeries.Visible;
				SeriesVisibleinLegendCheck.Checked = FSelectedSeries.IncludeInLegend;
				if( FAsDesigner ) {
					// IndexOfObject gives -1 when the merge target is not in the combo's list;
					// with no target at all, item 0 is selected.
					if( FSelectedSeries.MergeLegendItemWith != null )
						MergeLegendItemCombo.ItemIndex = MergeLegendItemCombo.Items.IndexOfObject(FSelectedSeries.MergeLegendItemWith);
					else
						MergeLegendItemCombo.ItemIndex = 0;
				}
				// Null captions compare as empty, so the write is skipped when the text already
				// matches. Otherwise the edit is first cleared and then set, so it always goes
				// from empty to the new caption.
				if( string.CompareOrdinal(SeriesLegendCaptionEdit.Caption ?? "", FSelectedSeries.Caption ?? "") != 0 ) {
					SeriesLegendCaptionEdit.Caption = "";
					SeriesLegendCaptionEdit.Caption = FSelectedSeries.Caption;
				}
				if( (FSelectedSeries as RtSeries.TRtLineSeries) != null ) {
					RtSeries.TRtLineSeries RtLineSeries = (RtSeries.TRtLineSeries)FSelectedSeries;
					if( RtLineSeries.DrawBandTo != null )
						BandToCombo.ItemIndex = BandToCombo.Items.IndexOfObject(RtLineSeries.DrawBandTo);
					else
						BandToCombo.ItemIndex = 0;
					// The area check is enabled only when the band combo index is 0 (no band
					// target) or -1 (target not found in the list).
					SeriesAreaCheck.Enabled = BandToCombo.ItemIndex <= 0;
				}
				// These four series types share the line-style controls; every other type leaves
				// them untouched.
				if( FSelectedSeries is RtSeries.TRtLineSeries ||
					FSelectedSeries is RtArrows.TRtArrows ||
					FSelectedSeries is RtOHLC.TRtOHLC ||
					FSelectedSeries is RtOHLC.TRtCandleSticks ) {
					SeriesLineCheck.Checked = FSelectedSeries.Line.Visible;
					// For any TRtCustomOHLC the line visibility is shown but the check cannot be
					// toggled.
					SeriesLineCheck.Enabled = !(FSelectedSeries is RtOHLC.TRtCustomOHLC);
					SeriesDashStyles.DashStyle = FSelectedSeries.Line.DashStyle;
					SeriesDashStyles.LineColor = FSelectedSeries.Line.Color;
					SeriesDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FSelectedSeries.Line.Color));
					SeriesLineWidthUpDown.Value = FSelectedSeries.Line.Width;
					SeriesDashStyles.LineWidth = FSelectedSeries.Line.Width;
					SeriesLineColorPick.ActiveColor = FSelectedSeries.Line.Color;
					LineGradientCheck.Enabled = true;
					LineGradientCheck.Checked = FSelectedSeries.Line.Gradient.Visible;
					// The frame receives the undo stack before its Gradient is assigned.
					LineGradientFrame.FUndoStack = FUndoStack;
					LineGradientFrame.Gradient = FSelectedSeries.Line.Gradient;
					SeriesDashStyles.UseLineSettings = FSelectedSeries.Line;
					// Hooking OnChanged makes later edits in the gradient frame recolour and
					// repaint the dash preview.
					LineGradientFrame.set_OnChanged(DoSeriesDashStylesInvalidate);
					DoSeriesDashStylesInvalidate(this);
					SetLineGradientWin();
				}
				if( FSelectedSeries is RtSeries.TRtLineSeries ||
					FSelectedSeries is RtOHLC.TRtOHLC ) {
					SeriesAreaCheck.Checked = FSelectedSeries.Area.Visible;
					SeriesHatchStyles.AreaStyle = FSelectedSeries.Area.AreaStyle;
					SeriesHatchStyles.AreaForeColor = FSelectedSeries.Area.ForeColor;
					SeriesHatchStyles.AreaBackColor = FSelectedSeries.Area.BackColor;
					AreaForeColorPick.ActiveColor = FSelectedSeries.Area.ForeColor;
					AreaBackColorPick.ActiveColor = FSelectedSeries.Area.BackColor;
					if( FSelectedSeries is RtOHLC.TRtOHLC ) {
						FSelectedSeries.Area.Gradient.Visible = false;
						FSelectedSeries.Area.AreaStyle = RtGDI.TRtAreaStyle.Total;
					}
					// A bar series with any style other than Flat gets the same forced area
					// settings as OHLC.
					if( FSelectedSeries is RtBars.TRtBars ) {
						TheBar = (RtBars.TRtBars)FSelectedSeries;
						if( TheBar.BarStyle != RtBars.TRtBarStyle.Flat ) {
							FSelectedSeries.Area.Gradient.Visible = false;
							FSelectedSeries.Area.AreaStyle = RtGDI.TRtAreaStyle.Total;
						}
					}
					AreaGradientFrame.EllipticalRadio.Enabled = true;
					AreaGradientFrame.LinearRadio.Enabled = true;
					AreaGradientFrame.RadialRadio.Enabled = true;
					AreaGradientFrame.Gradient = FSelectedSeries.Area.Gradient;
					// NormalRadio is checked when the area gradient is hidden. In that case all
					// three gradient-style radios are cleared, so none appears selected.
					NormalRadio.Checked = !FSelectedSeries.Area.Gradient.Visible;
					if( NormalRadio.Checked ) {
						AreaGradientFrame.EllipticalRadio.Checked = false;
						AreaGradientFrame.LinearRadio.Checked = false;
						AreaGradientFrame.RadialRadio.Checked = false;
					}
					// Must run after SeriesAreaCheck and NormalRadio are set above, because
					// SetGradientWin reads both to choose panel visibility and height.
					SetGradientWin();
				}
				if( (FSelectedSeries as RtSeries.TRtPointSeries) != null ) {
					P = (RtSeries.TRtPointSeries)FSelectedSeries;
					SeriesSymbolCheck.Checked = P.PointSymbol.Visible;
					SeriesPointSymbols.Symbol = P.PointSymbol.PointSymbol;
					SeriesPointSymbols.SymbolBorderColor = P.PointSymbol.BorderColor;
					SeriesPointSymbols.SymbolFillColor = P.PointSymbol.FillColor;
					SeriesPointSymbols.SymbolBorderLineWidth = P.PointSymbol.BorderLineWidth;
					SeriesSymbolSizeUpDown.Value = P.PointSymbol.Size;
					SeriesSymbolBorderWidthUpDown.Value = P.PointSymbol.BorderLineWidth;
					SymbolForeColorPick.ActiveColor = P.PointSymbol.BorderColor;
					SymbolBackColorPick.ActiveColor = P.PointSymbol.FillColor;
				}
				// Error indicator controls mirror the indicator's visibility, dash style, colour
				// and width.
				if( (FSelectedSeries as RtSeries.TRtPointWithErrorSeries) != null) {
					E = (RtSeries.TRtPointWithErrorSeries)FSelectedSeries;
					SeriesErrorsCheck.Checked = E.ErrorIndicator.Visible;
					ErrorsDashStyles.DashStyle = E.ErrorIndicator.DashStyle;
					ErrorsDashStyles.LineColor = E.ErrorIndicator.Color;
					ErrorsLineWidthUpDown.Value = E.ErrorIndicator.Width;
					ErrorsColorPick.ActiveColor = E.ErrorIndicator.Color;
				}
				if( (FSelectedSeries as RtArrows.TRtArrows) != null) {
					RtArrows.TRtArrows Arrows = (RtArrows.TRtArrows)FSelectedSeries;
					ArrowHeightUpDown.Value = Arrows.Arrow.PointHeight;
					ArrowPointLengthUpDown.Value = Arrows.Arrow.PointLength;
					ArrowInnerLengthUpDown.Value = Arrows.Arrow.InnerLength;
				}
				// Bar-specific controls. Several enabled states here override those set by the
				// line and area blocks above.
				if( (FSelectedSeries as RtBars.TRtBars) != null ) {
					TheBar = (RtBars.TRtBars)FSelectedSeries;
					BarFlatRadio.Checked = TheBar.BarStyle == RtBars.TRtBarStyle.Flat;
					BarCuboidRadio.Checked = TheBar.BarStyle == RtBars.TRtBarStyle.Cuboid;
					BarCylinderRadio.Checked = TheBar.BarStyle == RtBars.TRtBarStyle.Cylinder;
					BarShiftRadio.Checked = TheBar.OverlayStyle == RtBars.TRtBarsOverlayStyle.Shift;
					BarStackRadio.Checked = TheBar.OverlayStyle == RtBars.TRtBarsOverlayStyle.Stack;
					BarVerticalRadio.Checked = !TheBar.BarsHorizontal;
					BarHorizontalRadio.Checked = TheBar.BarsHorizontal;
					BarDistanceUpDown.Value = TheBar.ClassesDistance;
					BarDepthUpDown.Value = TheBar.Depth3D;
					// Cuboid and cylinder styles disable line width, back colour, hatch and line
					// gradient. The line gradient is also switched off on the series itself, not
					// only in the check box.
					SeriesLineWidthUpDown.Enabled = BarFlatRadio.Checked;
					AreaBackColorPick.Enabled = BarFlatRadio.Checked;
					SeriesHatchStyles.Enabled = BarFlatRadio.Checked;
					if( !BarFlatRadio.Checked ) {
						FSelectedSeries.Line.Gradient.Visible = false;
						LineGradientCheck.Checked = false;
					}
					LineGradientCheck.Enabled = BarFlatRadio.Checked;
					AreaGradientFrame.LinearRadio.Enabled = BarFlatRadio.Checked;
					AreaGradientFrame.RadialRadio.Enabled = BarFlatRadio.Checked;
					AreaGradientFrame.EllipticalRadio.Enabled = BarFlatRadio.Checked;
					// The enum is cast directly to a combo index, so the combo's item order must
					// match the TRtBarLabelPosition order.
					LabFromCombo.ItemIndex = (int)TheBar.LabelPosition;
					LabFromValueRadio.Checked = TheBar.LabelFrom == RtBars.TRtBarLabelFrom.Value;
					// The format edit and its label are shown only when extended label options are
					// on and labels come from values.
					LabFormatEdit.Visible = FExtendedBarLabelOptions && LabFromValueRadio.Checked;
					LabFormatLab.Visible = FExtendedBarLabelOptions && LabFromValueRadio.Checked;
					LabFromCaptionsRadio.Checked = TheBar.LabelFrom == RtBars.TRtBarLabelFrom.CaptionsList;
					LabCaptionsEdit.Visible = LabFromCaptionsRadio.Checked;
					LabColorPick.ActiveColor = TheBar.LabelColor;
					LabSizeUpDown.Value = TheBar.LabelSize;
					LabVerticalCheck.Checked = TheBar.LabelVertical;
					LabFormatEdit.Text = TheBar.LabelFormat;
					if( FExtendedBarLabelOptions ) {
						// Captions are joined with a trailing carriage return after each; for
						// captions "A" and "B" the text becomes "A\rB\r", and an empty list gives
						// "".
						t = "";
						for( i = 0; i <= TheBar.Captions.Count - 1; i++ )
							t = t + TheBar.Captions.get_Strings(i) + "\r";
						// The captions edit uses the bar font at size 9, with the label colour
						// shown on a contrasting background.
						LabCaptionsEdit.Font = TheBar.Font;
						LabCaptionsEdit.Font.Size = 9;
						LabCaptionsEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(TheBar.LabelColor);
						LabCaptionsEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(TheBar.LabelColor));
						LabCaptionsEdit.Caption = t;
					}
				}
				// OHLC series disable all three area gradient radios, undoing the enabling done in
				// the area block.
				if( (FSelectedSeries as RtOHLC.TRtOHLC) != null ) {
					RtOHLC.TRtOHLC RtOHLCSeries = (RtOHLC.TRtOHLC)FSelectedSeries;
					AreaGradientFrame.EllipticalRadio.Enabled = false;
					AreaGradientFrame.LinearRadio.Enabled = false;
					AreaGradientFrame.RadialRadio.Enabled = false;
					OHLCWidthUpDown.Value = RtOHLCSeries.BarWidth;
					OHLCLengthUpDown.Value = RtOHLCSeries.IndicatorLength;
				}
				if( (FSelectedSeries as RtOHLC.TRtCandleSticks) != null ) {
					RtOHLC.TRtCandleSticks RtCandleSticks = (RtOHLC.TRtCandleSticks)FSelectedSeries;
					CandleWidthUpDown.Value = RtCandleSticks.BarWidth;
					BearColorPick.ActiveColor = RtCandleSticks.BearColor;
					BullColorPick.ActiveColor = RtCandleSticks.BullColor;
					CandleSameShadowCheck.Checked = RtCandleSticks.ShadowsSameColorAsFill;
				}
				if( (FSelectedSeries as RtBubbles.TRtBubbles) != null ) {
					RtBubbles.TRtBubbles Bubbles = (RtBubbles.TRtBubbles)FSelectedSeries;
					EllipticalCheck.Checked = Bubbles.Elliptical;
				}
				// The outliers check is touched only when outlier support is switched on.
				if( FShowOutliersSupport )
					ShowOutliersCheck.Checked = FSelectedSeries.OutliersVisible;
				if( (FSelectedSeries as RtFunctionSeries.TRtFunctionSeries) != null ) {
					RtFunctionSeries.TRtFunctionSeries FunctionSeries = (RtFunctionSeries.TRtFunctionSeries)FSelectedSeries;
					// CalcSetControls runs for every function series before the subtype blocks
					// below fill in their own controls.
					CalcSetControls();
					if( (FSelectedSeries as RtLinearRegression.TRtLinearRegression) != null ) {
						RtLinearRegression.TRtLinearRegression Regression = (RtLinearRegression.TRtLinearRegression)FSelectedSeries;
						FixedOffsCheck.Checked = Regression.FixedOffset;
						OffsetEdit.Value = Regression.Offset;
						// The offset edit can be changed only when the offset is fixed.
						OffsetEdit.Enabled = Regression.FixedOffset;
					}
					if( (FSelectedSeries as RtPolynomial.TRtPolynomial) != null ) {
						RtPolynomial.TRtPolynomial Polynomial = (RtPolynomial.TRtPolynomial)FSelectedSeries;
						PoliOrderUpDown.Value = Polynomial.Order;
						PoliFormulaLab.Caption = Polynomial.Formula;
					}
					if( (FSelectedSeries as RtInterpolation.TRtInterpolation) != null ) {
						RtInterpolation.TRtInterpolation Interpolation = (RtInterpolation.TRtInterpolation)FSelectedSeries;
						// Smoothing controls are shown for every interpolation method except
						// ApproximativeSpline, which shows the weight (elasticity) controls
						// instead. The method enum is again cast directly to a combo index.
						IntSmoothEdit.Visible = Interpolation.InterpolationMethod != RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline;
						IntSmoothCheck.Visible = Interpolation.InterpolationMethod != RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline;
						IntWeightLab.Visible = Interpolation.InterpolationMethod == RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline;
						IntWeightEdit.Visible = Interpolation.InterpolationMethod == RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline;
						IntMethCombo.ItemIndex = (int)Interpolation.InterpolationMethod;
						IntSmoothCheck.Checked = Interpolation.SmoothPoints;
						IntSmoothEdit.Value = Interpolation.SmoothingRange;
						IntWeightEdit.Value = Interpolation.ElasticityFactor;
					}
					if( (FSelectedSeries as RtMovingAverage.TRtMovingAverage) != null ) {
						RtMovingAverage.TRtMovingAverage MovingAverage = (RtMovingAverage.TRtMovingAverage)FSelectedSeries;
						// The alpha controls appear only for exponentially weighted averaging.
						AlphaLab.Visible = MovingAverage.AveragingMethod == RtMovingAverage.TRtAveragingMethod.ExponentiallyWeighted;
						AlphaEdit.Visible = MovingAverage.AveragingMethod == RtMovingAverage.TRtAveragingMethod.ExponentiallyWeighted;
						MovAvgMethCombo.ItemIndex = (int)MovingAverage.AveragingMethod;
						OnlyDownRadio.Checked = MovingAverage.AveragingDirection == RtMovingAverage.TRtAveragingDirection.OnlyDownwards;
						UpAndDnRadio.Checked = MovingAverage.AveragingDirection == RtMovingAverage.TRtAveragingDirection.UpAndDownwards;
						NAsCountRadio.Checked = MovingAverage.AveragingRangeMethod == RtMovingAverage.TRtAveragingRangeMethod.NasCount;
						NAsDistanceRadio.Checked = MovingAverage.AveragingRangeMethod == RtMovingAverage.TRtAveragingRangeMethod.NasXDistance;
						NEdit.Value = MovingAverage.N;
						AlphaEdit.Value = MovingAverage.ExponentialFactorForN;
					}
					if( (FSelectedSeries as RtFitting.TRtFittedLine) != null ) {
						RtFitting.TRtFittedLine RtFittedLine = (RtFitting.TRtFittedLine)FSelectedSeries;
						IterationsEdit.Value = RtFittedLine.Iterations;
						// The two radios reflect DoCovariance. UpdateFitControls runs after the
						// expression text is loaded.
						OptimizeVarianceRadio.Checked = !RtFittedLine.DoCovariance;
						OptimizeCovarianceRadio.Checked = RtFittedLine.DoCovariance;
						ExpressionEdit.Text = RtFittedLine.Expression;
						UpdateFitControls();
					}
				}
				// Designer only: the axis combos are matched by object (giving -1 if the axis is
				// absent), and each data vector the series type uses is shown through SetVecCombo.
				if( FAsDesigner ) {
					AssXCombo.ItemIndex = AssXCombo.Items.IndexOfObject(FSelectedSeries.XAxis);
					AssYCombo.ItemIndex = AssYCombo.Items.IndexOfObject(FSelectedSeries.YAxis);
					SetVecCombo(AssXDataCombo, FSelectedSeries.XData);
					SetVecCombo(AssYDataCombo, FSelectedSeries.YData);
					if( (FSelectedSeries as RtFunctionSeries.TRtFunctionSeries) != null ) {
						RtFunctionSeries.TRtFunctionSeries FunctionSeries = (RtFunctionSeries.TRtFunctionSeries)FSelectedSeries;
						SetVecCombo(AssWeightCombo, FunctionSeries.Weight);
					}
					if( (FSelectedSeries as RtBubbles.TRtBubbles) != null ) {
						RtBubbles.TRtBubbles Bubbles = (RtBubbles.TRtBubbles)FSelectedSeries;
						SetVecCombo(AssRadiusCombo, Bubbles.RadiusData);
					}
					if( (FSelectedSeries as RtArrows.TRtArrows) != null ) {
						RtArrows.TRtArrows Arrows = (RtArrows.TRtArrows)FSelectedSeries;
						SetVecCombo(AssArrowXCombo, Arrows.DeltaX);
						SetVecCombo(AssArrowYCombo, Arrows.DeltaY);
					}
					// Any TRtCustomOHLC series binds four vectors: open, high, low and close.
					if( (FSelectedSeries as RtOHLC.TRtCustomOHLC) != null ) {
						RtOHLC.TRtCustomOHLC RtCustomOHLC = (RtOHLC.TRtCustomOHLC)FSelectedSeries;
						SetVecCombo(AssOpenCombo, RtCustomOHLC.OpenData);
						SetVecCombo(AssHighCombo, RtCustomOHLC.HighData);
						SetVecCombo(AssLowCombo, RtCustomOHLC.LowData);
						SetVecCombo(AssCloseCombo, RtCustomOHLC.CloseData);
					}
					if( (FSelectedSeries as RtSeries.TRtPointWithErrorSeries) != null ) {
						RtSeries.TRtPointWithErrorSeries RtPointWithErrorSeries = (RtSeries.TRtPointWithErrorSeries)FSelectedSeries;
						SetVecCombo(AssErrXPlusCombo, RtPointWithErrorSeries.DeltaXPlus);
						SetVecCombo(AssErrXMinusCombo, RtPointWithErrorSeries.DeltaXMinus);
						SetVecCombo(AssErrYPlusCombo, RtPointWithErrorSeries.DeltaYPlus);
						SetVecCombo(AssErrYMinusCombo, RtPointWithErrorSeries.DeltaYMinus);
					}
				}
				FCanSet = true;
			}
		}
		
		/// <summary>
		/// Sender is ignored and FSelectedSeries must be non-null. The preview background contrasts
		/// with the gradient's first colour when the line gradient is visible, otherwise with the
		/// plain line colour.
		/// </summary>
		internal void DoSeriesDashStylesInvalidate(object Sender) {
			int col;
			
			if( FSelectedSeries.Line.Gradient.Visible )
				col = FSelectedSeries.Line.Gradient.FirstColor;
			else col = FSelectedSeries.Line.Color;
			SeriesDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(col));
			SeriesDashStyles.Invalidate();
		}
		
		internal void SetLineGradientWin() {
			// The frame's visibility follows the check box, and the styles panel grows to 180 to
			// make room for it or shrinks to 25 to hide it.
			LineGradientFrame.Visible = LineGradientCheck.Checked;
			if( LineGradientFrame.Visible )
				LineStylesPanel.Height = 180;
			else
				LineStylesPanel.Height = 25;
		}
		
		internal void SetGradientWin() {
			AreaGradientFrame.AutoSize = false;
			// The normal-fill panel shows only when the area is on and NormalRadio is checked.
			// Otherwise the linear panel shows for a Linear style, and the radial panel for Radial
			// or Elliptical.
			NormalFillPanel.Visible = SeriesAreaCheck.Checked && NormalRadio.Checked;
			AreaGradientFrame.LinearGradientPanel.Visible = !NormalFillPanel.Visible && FSelectedSeries.Area.Gradient.Style == RtStyles.TRtGradientStyle.Linear;
			AreaGradientFrame.RadialGradientPanel.Visible = !NormalFillPanel.Visible && (FSelectedSeries.Area.Gradient.Style == RtStyles.TRtGradientStyle.Radial || FSelectedSeries.Area.Gradient.Style == RtStyles.TRtGradientStyle.Elliptical);
			// The panel height depends only on the area check: 167 when the area is on, 25 when it
			// is off. With the area off, a gradient panel may be marked visible yet sit in the
			// collapsed 25-high panel.
			if( SeriesAreaCheck.Checked )
				AreaStylesPanel.Height = 167;
			else
				AreaStylesPanel.Height = 25;
			// Group layout is refreshed after the panel heights change.
			UpdateSeriesGroups();
		}
		
		internal void MyUndo(object Sender) {
			// Controls are refreshed from the graph first, then any previously stored undo handler
			// is called with the same sender.
			UpdateControls();
			if( mOldUndo != null )
				mOldUndo(Sender);
		}
		
		internal void MyRedo(object Sender) {
			// Same order as MyUndo: refresh the controls, then chain to the stored redo handler,
			// if one exists.
			UpdateControls();
			if( mOldRedo != null )
				mOldRedo(Sender);
		}
		
		/// <summary>
		/// Compares each related series' Layer with its position and stops at the first mismatch;
		/// layers 0, 2, 1 mismatch at position 1. On a mismatch the graph is re-sorted, the combos
		/// are rebuilt, and the same series object is reselected and its click handler run.
		/// </summary>
		internal void CheckOrderChanged() {
			int i;
			RtSeries.TRtSeries TheSerie;
			bool AreDifferent;
			int t;
			
			// The selection is captured before UpdateCombos rebuilds the list box, so it can be
			// found again afterwards by object.
			RtSeries.TRtSeries Selected = FSelectedSeries;
			AreDifferent = false;
			if( (FGraph != null) && (FGraph.FRelatedSeries != null) && (Selected != null) ) {
				for( i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++ ) {
					TheSerie = FGraph.FRelatedSeries.get_Items(i) as RtSeries.TRtSeries;
					if( TheSerie.Layer != i ) {
						AreDifferent = true;
						break;
					}
				}
				if( AreDifferent ) {
					FGraph.SortLayers();
					UpdateCombos();
					t = SeriesListBox.Items.IndexOfObject(Selected);
					SeriesListBox.ItemIndex = t;
					SeriesListBoxClick(this);
				}
			}
		}
		
		/// <summary>
		/// Does nothing when no graph is attached. Only the active settings page is refreshed, not
		/// all pages.
		/// </summary>
		internal void UpdateControls() {
			System.Int32 i, j;
			TCustomForm TheForm;
			TDataModule TheModule;
			TControl TheControl;
			int axe, ser, vec;
			
			if( FGraph != null ) {
				FCanSet = false;
				// The undo stack is disabled for the duration of the refresh and enabled again at
				// the end.
				if( FUndoStack != null )
					FUndoStack.Enabled = false;
				if( FAsDesigner ) {
					// The legend page is reconciled two ways. If Add is disabled but no legends
					// remain, the last page is freed when it holds a LegendEdit, and Add is
					// re-enabled. If Add is enabled while legends exist, it is disabled and a page
					// is added for the first legend.
					if( !AddLegendButton.Enabled && (FGraph.FRelatedLegends.Count == 0) ) {
						TheControl = SettingsTab.get_Pages(SettingsTab.PageCount - 1).FindChildControl("LegendEdit");
						if( TheControl != null ) {
							AddLegendButton.Enabled = true;
							SettingsTab.get_Pages(SettingsTab.PageCount - 1).Free();
						}
					} else
					if( AddLegendButton.Enabled && (FGraph.FRelatedLegends.Count > 0) ) {
						AddLegendButton.Enabled = false;
						AddLegendPage(FGraph.FRelatedLegends.get_Items(0) as RtLegend.TRtLegend);
					}
					// The counts start at 0, 0 and 2 and are compared below with the axes list,
					// the series list box and the X data combo.
					axe = 0;
					ser = 0;
					vec = 2;
					for( i = 0; i <= Forms.Screen.CustomFormCount - 1; i++ ) {
						TheForm = Forms.Screen.get_CustomForms(i);
						for( j = 0; j <= TComponentHelper.get_ComponentCount(TheForm) - 1; j++ ) {
							if( (TComponentHelper.get_Components(TheForm, j) as RtAxis.TRtAxis) != null ) {
								RtAxis.TRtAxis TheAxe = (RtAxis.TRtAxis)TComponentHelper.get_Components(TheForm, j);
								// An axis counts only when its parent has the same Left and Width
								// as the graph. Series and vectors count from every form and data
								// module.
								if( (TheAxe.Parent.Left == FGraph.Left) && (TheAxe.Parent.Width == FGraph.Width) )
									axe++;
							}
							if( (TComponentHelper.get_Components(TheForm, j) as RtSeries.TRtSeries) != null )
								ser++;
							if( (TComponentHelper.get_Components(TheForm, j) as RtVectors.TRtDoubleVector) != null )
								vec++;
						}
					}
					for( i = 0; i <= Forms.Screen.DataModuleCount - 1; i++ ) {
						TheModule = Forms.Screen.get_DataModules(i);
						for( j = 0; j <= TComponentHelper.get_ComponentCount(TheModule) - 1; j++ ) {
							if( (TComponentHelper.get_Components(TheModule, j) as RtSeries.TRtSeries) != null )
								ser++;
							if( (TComponentHelper.get_Components(TheModule, j) as RtVectors.TRtDoubleVector) != null )
								vec++;
						}
					}
					// Any single count mismatch triggers a full combo rebuild.
					if( (axe != AxesList.Count) || (ser != SeriesListBox.Count) || (vec != AssXDataCombo.Items.Count) )
						UpdateCombos();
				}
				// A child named GraphFrame on the active page takes precedence. Otherwise the axes
				// page, the series page, or a legend frame is refreshed, the last only when its
				// CanSet is true.
				TheControl = SettingsTab.ActivePage.FindChildControl("GraphFrame");
				if( TheControl != null) {
					((object)TheControl as RtGraphFrame.TGraphFrame).UpdateControls();
				} else if(  System.Object.Equals(SettingsTab.ActivePage, AxesPage) ) {
					ZeroOriginCheck.Checked = FGraph.ZeroOrigin;
					UpdateAxisControls();
				} else if( System.Object.Equals(SettingsTab.ActivePage, SeriesPage) ) {
					// The layer order is checked before the series controls are filled, so a
					// re-sort and reselection happen first.
					CheckOrderChanged();
					UpdateSeriesControls();
					UpdateSeriesGroups();
				} else {
					TheControl = SettingsTab.ActivePage.FindChildControl("LegendEdit");
					if( TheControl != null ) {
						RtLegendEdit.TLegendFrame LegendFrame = (object)TheControl as RtLegendEdit.TLegendFrame;
						if( LegendFrame.CanSet )
							LegendFrame.UpdateControls();
					}
				}
				if( FUndoStack != null )
					FUndoStack.Enabled = true;
				FCanSet = true;
			}
		}
	}
}
