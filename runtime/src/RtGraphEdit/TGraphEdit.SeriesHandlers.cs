/*
 * Partial class holding the editor form's change handlers, each copying one control's value onto
 * the selected series (FSelectedSeries) after casting it to the type that owns the property.
 * FCanSet guards almost every handler: it is cleared while the form fills controls from the
 * series, so events raised then do not write values back. Several edits are wrapped in FUndoStack
 * StartGroup/StopGroup pairs so they undo as one step. The two interactive range modes share
 * FRangeMarker1 and FRangeMarker2 and keep an undo group open for as long as their button stays
 * down. FormHide puts back the undo and redo handlers and the calculation error handler that the
 * form had replaced.
 */
namespace RtGraphEdit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using RtArrows;
	using RtBars;
	using RtBubbles;
	using RtFunctionSeries;
	using RtGDI;
	using RtLinearRegression;
	using RtMovingAverage;
	using RtOHLC;
	using RtPolynomial;
	using RtSeries;
	using System;

	public partial class TGraphEdit : Borland.Vcl.TForm
	{
		#region Event Handler Methods

		/// <summary>
		/// Turning the fixed offset off recalculates the regression, so the offset edit can show
		/// the computed offset; the edit is enabled only while the offset is fixed. The cast throws
		/// if the selected series is not a TRtLinearRegression.
		/// </summary>
		public void FixedOffsCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtLinearRegression Series = (TRtLinearRegression)FSelectedSeries;
				Series.FixedOffset = FixedOffsCheck.Checked;
				OffsetEdit.Enabled = FixedOffsCheck.Checked;
				if (!FixedOffsCheck.Checked)
				{
					Series.Calculate();
					// FCanSet is cleared while OffsetEdit is written, so OffsetEdit's own handlers
					// do not write the computed value back as a fixed offset.
					FCanSet = false;
					OffsetEdit.Value = Series.Offset;
					FCanSet = true;
				}
			}
		}

		/// <summary>
		/// The value is applied only while FixedOffset is on; otherwise the calculated offset
		/// stays.
		/// </summary>
		public void OffsetEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtLinearRegression Series = (TRtLinearRegression)FSelectedSeries;
				if (Series.FixedOffset)
					Series.Offset = OffsetEdit.Value;
			}
		}

		/// <summary>
		/// The combo's item order must match TRtAveragingMethod, because ItemIndex is cast straight
		/// to the enum. The alpha label and edit are shown only for the exponentially weighted
		/// method.
		/// </summary>
		public void MovAvgMethComboSelect(object Sender)
		{
			if (FCanSet)
			{
				TRtMovingAverage Series = (TRtMovingAverage)FSelectedSeries;
				Series.AveragingMethod = (TRtAveragingMethod)((byte)MovAvgMethCombo.ItemIndex);
				AlphaLab.Visible = (Series.AveragingMethod == TRtAveragingMethod.ExponentiallyWeighted);
				AlphaEdit.Visible = AlphaLab.Visible;
			}
		}

		/// <summary>
		/// A single handler serves the direction radio pair: any state other than OnlyDownRadio
		/// checked means up and downwards.
		/// </summary>
		public void OnlyDownRadioClick(object Sender)
		{
			if (FCanSet)
			{
				TRtMovingAverage Series = (TRtMovingAverage)FSelectedSeries;
				if (OnlyDownRadio.Checked)
					Series.AveragingDirection = TRtAveragingDirection.OnlyDownwards;
				else
					Series.AveragingDirection = TRtAveragingDirection.UpAndDownwards;
			}
		}

		/// <summary>
		/// When NAsCountRadio is not checked, N is read as an X distance rather than a point count.
		/// </summary>
		public void NAsCountRadioClick(object Sender)
		{
			if (FCanSet)
			{
				TRtMovingAverage Series = (TRtMovingAverage)FSelectedSeries;
				if (NAsCountRadio.Checked)
					Series.AveragingRangeMethod = TRtAveragingRangeMethod.NasCount;
				else
					Series.AveragingRangeMethod = TRtAveragingRangeMethod.NasXDistance;
			}
		}

		public void NEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtMovingAverage Series = (TRtMovingAverage)FSelectedSeries;
				Series.N = NEdit.Value;
			}
		}

		/// <summary>
		/// The alpha edit writes the series' ExponentialFactorForN.
		/// </summary>
		public void AlphaEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtMovingAverage Series = (TRtMovingAverage)FSelectedSeries;
				Series.ExponentialFactorForN = AlphaEdit.Value;
			}
		}

		/// <summary>
		/// The up-down value is rounded to an int order; the checked cast throws OverflowException
		/// if the value is outside the int range. The caption then shows the series' formula for
		/// the new order.
		/// </summary>
		public void PoliOrderUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPolynomial Series = (TRtPolynomial)FSelectedSeries;
				Series.Order = checked((int)Math.Round(PoliOrderUpDown.Value));
				PoliFormulaLab.Caption = Series.Formula;
				// A fit of order n needs at least n+1 Y values. For example, order 3 with 3 points
				// shows the warning in the status bar and beeps, and ErrorTimer clears the warning
				// later.
				if (Series.YData.Count < (Series.Order + 1))
				{
					ErrorStatus.SimpleText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNotEnoughData");
					Borland.Vcl.Units.SysUtils.Beep();
					ErrorTimer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Setting a calculation start by hand switches AutoStart off first, so the typed value is
		/// kept. StartGroup and StopGroup make the two property changes and the recalculation a
		/// single undo step.
		/// </summary>
		public void RangeCalcStartEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				if (FUndoStack != null)
					FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFunctionsCalculationStart"));
				Series.AutoStart = false;
				Series.CalculationStart = RangeCalcStartEdit.Value;
				// CalcUpdate runs inside the undo group, so anything it changes is undone along
				// with the range edit.
				CalcUpdate();
				if (FUndoStack != null)
					FUndoStack.StopGroup();
			}
		}

		/// <summary>
		/// Same pattern as the calculation start: AutoStop is turned off, then the stop value is
		/// written inside one undo group.
		/// </summary>
		public void RangeCalcStopEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				if (FUndoStack != null)
					FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFunctionsCalculationStop"));
				Series.AutoStop = false;
				Series.CalculationStop = RangeCalcStopEdit.Value;
				CalcUpdate();
				if (FUndoStack != null)
					FUndoStack.StopGroup();
			}
		}

		/// <summary>
		/// The display range start and stop handlers follow the same pattern, turning off
		/// DisplayAutoStart or DisplayAutoStop before writing the value.
		/// </summary>
		public void RangeDispStartEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				if (FUndoStack != null)
					FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFunctionsDisplayStart"));
				Series.DisplayAutoStart = false;
				Series.DisplayStart = RangeDispStartEdit.Value;
				CalcUpdate();
				if (FUndoStack != null)
					FUndoStack.StopGroup();
			}
		}

		public void RangeDispStopEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				if (FUndoStack != null)
					FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFunctionsDisplayStop"));
				Series.DisplayAutoStop = false;
				Series.DisplayStop = RangeDispStopEdit.Value;
				CalcUpdate();
				if (FUndoStack != null)
					FUndoStack.StopGroup();
			}
		}

		/// <summary>
		/// The four auto checks only switch automatic range selection on or off and then call
		/// CalcUpdate; no undo group is opened for them.
		/// </summary>
		public void RangeCalcStartAutoCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				Series.AutoStart = RangeCalcStartAutoCheck.Checked;
				CalcUpdate();
			}
		}

		public void RangeCalcStopAutoCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				Series.AutoStop = RangeCalcStopAutoCheck.Checked;
				CalcUpdate();
			}
		}

		public void RangeDispStartAutoCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				Series.DisplayAutoStart = RangeDispStartAutoCheck.Checked;
				CalcUpdate();
			}
		}

		public void RangeDispStopAutoCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				Series.DisplayAutoStop = RangeDispStopAutoCheck.Checked;
				CalcUpdate();
			}
		}

		/// <summary>
		/// Pressing the button opens an undo group that stays open until the button is released,
		/// the display mode takes over, or coupling switches the mode off. Releasing the button
		/// closes the group and hides both markers.
		/// </summary>
		public void InteractiveCalcRangeBtnClick(object Sender)
		{
			if (FCanSet)
			{
				if (InteractiveCalcRangeBtn.Down)
				{
					// Only one interactive range mode can be active at once. The other mode's
					// button is released and its markers hidden before the markers are reused. The
					// other mode's undo group is closed here.
					if (InteractiveDispRangeBtn.Down)
					{
						InteractiveDispRangeBtn.Down = false;
						if (FUndoStack != null)
							FUndoStack.StopGroup();
						FRangeMarker1.Visible = false;
						FRangeMarker2.Visible = false;
					}
					if (FUndoStack != null)
						FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFunctionsCalculationRange"));
					// Marker color fallback: the data area color is used first, then the graph
					// back color if that is fully transparent (alpha 0), then the parent control's
					// color converted to ARGB. A color contrasting with the result is then used
					// for both marker lines.
					int col = FGraph.DataAreaColor;
					if (RtGDI.Units.RtGDI.GetAlpha(col) == 0)
						col = FGraph.BackColor;
					if (RtGDI.Units.RtGDI.GetAlpha(col) == 0)
						col = RtGDI.Units.RtGDI.TColorToARGB(((TColorHack)FGraph.Parent).Color);
					col = RtGDI.Units.RtGDI.ContrastBackGroundARGB(col);
					FRangeMarker1.Line.Color = col;
					FRangeMarker2.Line.Color = col;
					FRangeMarker1.Visible = true;
					FRangeMarker2.Visible = true;
					// FCanSet is cleared while the markers are moved to the current calculation
					// range, so that handlers checking it do not treat the move as a user edit.
					FCanSet = false;
					FRangeMarker1.X = ((TRtFunctionSeries)FSelectedSeries).CalculationStart;
					FRangeMarker2.X = ((TRtFunctionSeries)FSelectedSeries).CalculationStop;
					FCanSet = true;
				}
				else
				{
					if (FUndoStack != null)
						FUndoStack.StopGroup();
					FRangeMarker1.Visible = false;
					FRangeMarker2.Visible = false;
				}
			}
		}

		/// <summary>
		/// Mirror of InteractiveCalcRangeBtnClick for the display range. Its color fallback goes
		/// straight from the data area color to the parent's color, and the markers start at
		/// DisplayStart and DisplayStop.
		/// </summary>
		public void InteractiveDispRangeBtnClick(object Sender)
		{
			if (FCanSet)
			{
				if (InteractiveDispRangeBtn.Down)
				{
					// Only one mode may be active: the calculation mode's button is released, its
					// undo group closed and its markers hidden before they are reused.
					if (InteractiveCalcRangeBtn.Down)
					{
						InteractiveCalcRangeBtn.Down = false;
						if (FUndoStack != null)
							FUndoStack.StopGroup();
						FRangeMarker1.Visible = false;
						FRangeMarker2.Visible = false;
					}
					if (FUndoStack != null)
						FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFunctionsDisplayRange"));
					int col = FGraph.DataAreaColor;
					if (RtGDI.Units.RtGDI.GetAlpha(col) == 0)
						col = RtGDI.Units.RtGDI.TColorToARGB(((TColorHack)FGraph.Parent).Color);
					col = RtGDI.Units.RtGDI.ContrastBackGroundARGB(col);
					FRangeMarker1.Line.Color = col;
					FRangeMarker2.Line.Color = col;
					FRangeMarker1.Visible = true;
					FRangeMarker2.Visible = true;
					FCanSet = false;
					FRangeMarker1.X = ((TRtFunctionSeries)FSelectedSeries).DisplayStart;
					FRangeMarker2.X = ((TRtFunctionSeries)FSelectedSeries).DisplayStop;
					FCanSet = true;
				}
				else
				{
					if (FUndoStack != null)
						FUndoStack.StopGroup();
					FRangeMarker1.Visible = false;
					FRangeMarker2.Visible = false;
				}
			}
		}

		/// <summary>
		/// Coupling makes the calculation and display ranges follow each other, so an active
		/// interactive mode is ended and its open undo group closed before CalcUpdate runs.
		/// </summary>
		public void RangeCoupleCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				Series.CoupleCalculationAndDisplay = RangeCoupleCheck.Checked;
				// The calculation mode is ended only when FInteractiveCalculationRanges is set and
				// its button is down.
				if (RangeCoupleCheck.Checked && FInteractiveCalculationRanges && InteractiveCalcRangeBtn.Down)
				{
					InteractiveCalcRangeBtn.Down = false;
					if (FUndoStack != null)
						FUndoStack.StopGroup();
					FRangeMarker1.Visible = false;
					FRangeMarker2.Visible = false;
				}
				// Coupling also disables the display range mode; its undo group is closed here.
				if (RangeCoupleCheck.Checked && InteractiveDispRangeBtn.Down)
				{
					InteractiveDispRangeBtn.Down = false;
					if (FUndoStack != null)
						FUndoStack.StopGroup();
				}
				CalcUpdate();
			}
		}

		public void CalcClipYCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				Series.ClipYValues = CalcClipYCheck.Checked;
			}
		}

		/// <summary>
		/// One-shot timer: it clears the status text set by PoliOrderUpDownValueChanged and then
		/// disables itself.
		/// </summary>
		public void ErrorTimerTimer(object Sender)
		{
			ErrorStatus.SimpleText = "";
			ErrorTimer.Enabled = false;
		}

		/// <summary>
		/// Runs when the form hides and undoes the form's hooks on shared objects.
		/// </summary>
		public void FormHide(object Sender)
		{
			if (FUndoStack != null)
			{
				// Each saved undo or redo handler is put back only if one was saved.
				if (mOldUndo != null)
					FUndoStack.set_OnUndo(mOldUndo);
				if (mOldRedo != null)
					FUndoStack.set_OnRedo(mOldRedo);
			}
			// The calculation error handler is removed only if this form set it, as FOnErrorSet
			// records, and the flag is reset so this is not done twice.
			if (FSelectedSeries is TRtFunctionSeries)
			{
				TRtFunctionSeries Series = (TRtFunctionSeries)FSelectedSeries;
				if (FOnErrorSet)
				{
					FOnErrorSet = false;
					Series.set_OnCalculationError(null);
				}
			}
		}

		/// <summary>
		/// The combo's item order must match TRtBarLabelPosition, since ItemIndex is cast straight
		/// to the enum.
		/// </summary>
		public void LabFromComboSelect(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.LabelPosition = (TRtBarLabelPosition)((byte)LabFromCombo.ItemIndex);
			}
		}

		/// <summary>
		/// Shared by the label source radios. The format controls are visible only when extended
		/// bar label options are on and labels come from values; the captions editor is visible
		/// only for the captions list. SetLabelGroupHeight then resizes the group to fit.
		/// </summary>
		public void LabFromValueRadioClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				if (LabFromValueRadio.Checked)
					Series.LabelFrom = TRtBarLabelFrom.Value;
				else
					Series.LabelFrom = TRtBarLabelFrom.CaptionsList;
				LabFormatEdit.Visible = FExtendedBarLabelOptions && LabFromValueRadio.Checked;
				LabFormatLab.Visible = FExtendedBarLabelOptions && LabFromValueRadio.Checked;
				LabCaptionsEdit.Visible = LabFromCaptionsRadio.Checked;
				SetLabelGroupHeight();
			}
		}

		/// <summary>
		/// Unlike most handlers, this one does not check FCanSet before acting. The dialog opens
		/// with the series font, and nothing changes if it is cancelled.
		/// </summary>
		public void LabFontBtnClick(object Sender)
		{
			TRtBars Series = (TRtBars)FSelectedSeries;

			FontDialog.Font = Series.Font;
			if (FontDialog.Execute())
			{
				// FCanSet is cleared while the series and the controls are updated, so
				// LabColorPickChanged is not run by the ActiveColor assignment.
				FCanSet = false;
				Series.Font = FontDialog.Font;
				LabCaptionsEdit.Font.Name = FontDialog.Font.Name;
				LabCaptionsEdit.Font.Style = FontDialog.Font.Style;
				LabCaptionsEdit.Font.Color = FontDialog.Font.Color;
				// The captions editor copies the label font's name, style and color, and its
				// background is set to a color contrasting with the label color.
				LabCaptionsEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(Series.LabelColor));
				LabColorPick.ActiveColor = Series.LabelColor;
				FCanSet = true;
			}
		}

		/// <summary>
		/// Background and font color of the captions editor are kept in step with the new label
		/// color, the same way the font dialog sets them.
		/// </summary>
		public void LabColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.LabelColor = LabColorPick.ActiveColor;
				LabCaptionsEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(Series.LabelColor));
				LabCaptionsEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(Series.LabelColor);
			}
		}

		public void LabSizeUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.LabelSize = checked((float)LabSizeUpDown.Value);
			}
		}

		public void LabVerticalCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.LabelVertical = LabVerticalCheck.Checked;
			}
		}

		public void LabFormatEditDblClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.LabelFormat = LabFormatEdit.Text;
			}
		}

		/// <summary>
		/// Pressing Enter commits the captions as a double-click does.
		/// </summary>
		public void LabCaptionsEditKeyPress(object Sender, ref char Key)
		{
			if (Key == '\r')
				this.LabCaptionsEditDblClick(Sender);
		}

		/// <summary>
		/// Replaces the series' caption list with the editor text, split into one caption at each
		/// carriage return (character 13). The whole rebuild is one undo step.
		/// </summary>
		public void LabCaptionsEditDblClick(object Sender)
		{
			int start1;
			int stop;

			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				if (FUndoStack != null)
					FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sBarsCaptionsList"));
				// The list is cleared first, so the editor text fully replaces the old captions.
				Series.Captions.Clear();
				start1 = 1;
				// start1 and stop are 1-based positions from PosEx, which returns 0 when no more
				// separators are found. For "A", CR, "B": the separator is at 2, so text from 1
				// with length 1 is added and start1 becomes 3; the next search returns 0, the rest
				// from 3 is added and the loop ends.
				do
				{
					AnsiString separator;
					separator.Data = new byte[] { 13 };
					AnsiString captionText;
					captionText.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(LabCaptionsEdit.Caption);
					stop = Borland.Vcl.Units.StrUtils.PosEx(separator, captionText, start1);
					// With no separator left, the length passed is the full caption length, so the
					// piece runs to the end of the text. Even an editor with no separator adds one
					// caption on the first pass.
					if (stop == 0)
						Series.Captions.Add(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(LabCaptionsEdit.Caption, start1, LabCaptionsEdit.Caption?.Length ?? 0));
					else
						Series.Captions.Add(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(LabCaptionsEdit.Caption, start1, checked(stop - start1)));
					// Skips past the separator; after the last piece stop is 0, so the loop ends.
					start1 = checked(stop + 1);
				} while (!(stop == 0));
				if (FUndoStack != null)
					FUndoStack.StopGroup();
			}
		}

		/// <summary>
		/// These handlers set properties common to every series and need no cast.
		/// </summary>
		public void SeriesVisibleinLegendCheckClick(object Sender)
		{
			if (FCanSet)
				FSelectedSeries.IncludeInLegend = SeriesVisibleinLegendCheck.Checked;
		}

		public void SeriesLegendCaptionEditDblClick(object Sender)
		{
			if (FCanSet)
				FSelectedSeries.Caption = SeriesLegendCaptionEdit.Caption;
		}

		public void SeriesLegendCaptionEditKeyPress(object Sender, ref char Key)
		{
			if (Key == '\r')
				this.SeriesLegendCaptionEditDblClick(Sender);
		}

		public void SeriesLineCheckClick(object Sender)
		{
			if (FCanSet)
				FSelectedSeries.Line.Visible = SeriesLineCheck.Checked;
		}

		public void SeriesDashStylesValueChanged(object Sender)
		{
			if (FCanSet)
				FSelectedSeries.Line.DashStyle = SeriesDashStyles.DashStyle;
		}

		/// <summary>
		/// The dash style preview is given the new width and color so it draws as the series line
		/// will.
		/// </summary>
		public void SeriesLineWidthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				FSelectedSeries.Line.Width = checked((float)SeriesLineWidthUpDown.Value);
				SeriesDashStyles.LineWidth = FSelectedSeries.Line.Width;
			}
		}

		public void SeriesLineColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				FSelectedSeries.Line.Color = SeriesLineColorPick.ActiveColor;
				SeriesDashStyles.LineColor = FSelectedSeries.Line.Color;
				SeriesDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FSelectedSeries.Line.Color));
				// A solid line color clears the line gradient check.
				LineGradientCheck.Checked = false;
			}
		}

		/// <summary>
		/// Turning the area on or off also refreshes the gradient controls through SetGradientWin.
		/// </summary>
		public void SeriesAreaCheckClick(object Sender)
		{
			if (FCanSet)
			{
				FSelectedSeries.Area.Visible = SeriesAreaCheck.Checked;
				SetGradientWin();
			}
		}

		public void SeriesHatchStylesValueChanged(object Sender)
		{
			if (FCanSet)
				FSelectedSeries.Area.AreaStyle = SeriesHatchStyles.AreaStyle;
		}

		public void AreaForeColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				FSelectedSeries.Area.ForeColor = AreaForeColorPick.ActiveColor;
				SeriesHatchStyles.AreaForeColor = FSelectedSeries.Area.ForeColor;
			}
		}

		public void AreaBackColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				FSelectedSeries.Area.BackColor = AreaBackColorPick.ActiveColor;
				SeriesHatchStyles.AreaBackColor = FSelectedSeries.Area.BackColor;
			}
		}

		/// <summary>
		/// The symbol handlers require the selected series to be a TRtPointSeries; otherwise the
		/// cast throws.
		/// </summary>
		public void SeriesSymbolCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtPointSeries Series = (TRtPointSeries)FSelectedSeries;
				Series.PointSymbol.Visible = SeriesSymbolCheck.Checked;
			}
		}

		public void SeriesPointSymbolsValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointSeries Series = (TRtPointSeries)FSelectedSeries;
				Series.PointSymbol.PointSymbol = SeriesPointSymbols.Symbol;
			}
		}

		public void SeriesSymbolSizeUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointSeries Series = (TRtPointSeries)FSelectedSeries;
				Series.PointSymbol.Size = checked((float)SeriesSymbolSizeUpDown.Value);
				// A symbol size change calls TestSeriesItemHeight, as the OHLC and candle width
				// handlers do.
				this.TestSeriesItemHeight();
			}
		}

		public void SeriesSymbolBorderWidthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointSeries Series = (TRtPointSeries)FSelectedSeries;
				Series.PointSymbol.BorderLineWidth = checked((float)SeriesSymbolBorderWidthUpDown.Value);
				SeriesPointSymbols.SymbolBorderLineWidth = Series.PointSymbol.BorderLineWidth;
			}
		}

		public void SymbolForeColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointSeries Series = (TRtPointSeries)FSelectedSeries;
				Series.PointSymbol.BorderColor = SymbolForeColorPick.ActiveColor;
				SeriesPointSymbols.SymbolBorderColor = Series.PointSymbol.BorderColor;
			}
		}

		public void SymbolBackColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointSeries Series = (TRtPointSeries)FSelectedSeries;
				Series.PointSymbol.FillColor = SymbolBackColorPick.ActiveColor;
				SeriesPointSymbols.SymbolFillColor = Series.PointSymbol.FillColor;
			}
		}

		/// <summary>
		/// The error indicator handlers require a TRtPointWithErrorSeries and mirror width and
		/// color into the ErrorsDashStyles preview.
		/// </summary>
		public void SeriesErrorsCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtPointWithErrorSeries Series = (TRtPointWithErrorSeries)FSelectedSeries;
				Series.ErrorIndicator.Visible = SeriesErrorsCheck.Checked;
			}
		}

		public void ErrorsDashStylesValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointWithErrorSeries Series = (TRtPointWithErrorSeries)FSelectedSeries;
				Series.ErrorIndicator.DashStyle = ErrorsDashStyles.DashStyle;
			}
		}

		public void ErrorsLineWidthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointWithErrorSeries Series = (TRtPointWithErrorSeries)FSelectedSeries;
				Series.ErrorIndicator.Width = checked((float)ErrorsLineWidthUpDown.Value);
				ErrorsDashStyles.LineWidth = Series.ErrorIndicator.Width;
			}
		}

		public void ErrorsColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtPointWithErrorSeries Series = (TRtPointWithErrorSeries)FSelectedSeries;
				Series.ErrorIndicator.Color = ErrorsColorPick.ActiveColor;
				ErrorsDashStyles.LineColor = Series.ErrorIndicator.Color;
				ErrorsDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(Series.ErrorIndicator.Color));
			}
		}

		/// <summary>
		/// The arrow handlers copy each up-down value, as a float, onto the series' Arrow shape.
		/// </summary>
		public void ArrowHeightUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtArrows Series = (TRtArrows)FSelectedSeries;
				Series.Arrow.PointHeight = checked((float)ArrowHeightUpDown.Value);
			}
		}

		public void ArrowPointLengthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtArrows Series = (TRtArrows)FSelectedSeries;
				Series.Arrow.PointLength = checked((float)ArrowPointLengthUpDown.Value);
			}
		}

		public void ArrowInnerLengthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtArrows Series = (TRtArrows)FSelectedSeries;
				Series.Arrow.InnerLength = checked((float)ArrowInnerLengthUpDown.Value);
			}
		}

		public void EllipticalCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBubbles Series = (TRtBubbles)FSelectedSeries;
				Series.Elliptical = EllipticalCheck.Checked;
			}
		}

		/// <summary>
		/// Shared by the three bar style radios, checked in the order flat, cuboid, cylinder. The
		/// cuboid and cylinder styles force a normal fill, clear both gradients and set the hatch
		/// style to Total.
		/// </summary>
		public void BarFlatRadioClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				if (BarFlatRadio.Checked)
					Series.BarStyle = TRtBarStyle.Flat;
				else if (BarCuboidRadio.Checked)
					Series.BarStyle = TRtBarStyle.Cuboid;
				else if (BarCylinderRadio.Checked)
					Series.BarStyle = TRtBarStyle.Cylinder;
				if (!BarFlatRadio.Checked)
				{
					NormalRadio.Checked = true;
					LineGradientCheck.Checked = false;
					FSelectedSeries.Area.Gradient.Visible = false;
					SeriesHatchStyles.AreaStyle = TRtAreaStyle.Total;
				}
				// Line gradient, line width, area back color, hatch style and the gradient kinds
				// can be edited only for flat bars.
				LineGradientCheck.Enabled = BarFlatRadio.Checked;
				SeriesLineWidthUpDown.Enabled = BarFlatRadio.Checked;
				AreaBackColorPick.Enabled = BarFlatRadio.Checked;
				SeriesHatchStyles.Enabled = BarFlatRadio.Checked;
				AreaGradientFrame.LinearRadio.Enabled = BarFlatRadio.Checked;
				AreaGradientFrame.RadialRadio.Enabled = BarFlatRadio.Checked;
				AreaGradientFrame.EllipticalRadio.Enabled = BarFlatRadio.Checked;
				// The series list is repainted so its entry shows the new bar style.
				SeriesListBox.Invalidate();
			}
		}

		public void BarShiftRadioClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				if (BarShiftRadio.Checked)
					Series.OverlayStyle = TRtBarsOverlayStyle.Shift;
				else
					Series.OverlayStyle = TRtBarsOverlayStyle.Stack;
			}
		}

		/// <summary>
		/// Orientation is written only when it actually changes.
		/// </summary>
		public void BarVerticalRadioClick(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				if (Series.BarsHorizontal != BarHorizontalRadio.Checked)
				{
					Series.BarsHorizontal = BarHorizontalRadio.Checked;
					// In designer mode the X and Y data combos are refilled from the series'
					// current XData and YData.
					if (FAsDesigner)
					{
						this.SetVecCombo(AssXDataCombo, FSelectedSeries.XData);
						this.SetVecCombo(AssYDataCombo, FSelectedSeries.YData);
					}
				}
			}
		}

		public void BarDistanceUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.ClassesDistance = BarDistanceUpDown.Value;
			}
		}

		public void BarDepthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtBars Series = (TRtBars)FSelectedSeries;
				Series.Depth3D = BarDepthUpDown.Value;
			}
		}

		/// <summary>
		/// The OHLC and candle width handlers call TestSeriesItemHeight after changing the bar
		/// width or indicator length.
		/// </summary>
		public void OHLCWidthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtOHLC Series = (TRtOHLC)FSelectedSeries;
				Series.BarWidth = checked((float)OHLCWidthUpDown.Value);
				this.TestSeriesItemHeight();
			}
		}

		public void OHLCLengthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtOHLC Series = (TRtOHLC)FSelectedSeries;
				Series.IndicatorLength = checked((float)OHLCLengthUpDown.Value);
				this.TestSeriesItemHeight();
			}
		}

		public void CandleWidthUpDownValueChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtCandleSticks Series = (TRtCandleSticks)FSelectedSeries;
				Series.BarWidth = checked((float)CandleWidthUpDown.Value);
				this.TestSeriesItemHeight();
			}
		}

		public void BearColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtCandleSticks Series = (TRtCandleSticks)FSelectedSeries;
				Series.BearColor = BearColorPick.ActiveColor;
			}
		}

		public void BullColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				TRtCandleSticks Series = (TRtCandleSticks)FSelectedSeries;
				Series.BullColor = BullColorPick.ActiveColor;
			}
		}

		public void CandleSameShadowCheckClick(object Sender)
		{
			if (FCanSet)
			{
				TRtCandleSticks Series = (TRtCandleSticks)FSelectedSeries;
				Series.ShadowsSameColorAsFill = CandleSameShadowCheck.Checked;
			}
		}

		/// <summary>
		/// The outlier check writes OutliersVisible on any series type, so no cast is needed.
		/// </summary>
		public void ShowOutliersCheckClick(object Sender)
		{
			if (FCanSet)
				FSelectedSeries.OutliersVisible = ShowOutliersCheck.Checked;
		}

		#endregion
	}
}
