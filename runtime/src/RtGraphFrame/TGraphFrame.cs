/*
 * Binds the frame's controls to one TRtGraph2D so the graph's title, margins, colours, grid lines,
 * gradients, zoom and panning settings can be edited. Each control handler writes its value
 * straight into the matching graph property, and UpdateControls does the reverse, copying the
 * graph's state into the controls. FCanSet is shared by both directions: code that sets controls
 * clears it first, so the change events this raises do not write values back into the graph.
 * Assigning Graph goes through SetGraph, which rebuilds the axis combos and then refreshes the
 * controls. Handlers expect a graph to be assigned first, because they use FGraph directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

namespace RtGraphFrame
{
	[TUnitName("RtGraphFrame")]
	public partial class TGraphFrame : TFrame
	{
		public TScrollBox GraphScroll;
		public TGroupBox TitleGroup;
		public TLabel TopDistLab;
		public TLabel BottomDistLab;
		public TCheckBox TitleVisibleCheck;
		public RtFloatEdit.TRtNumericUpDn TopDistUpDown;
		public RtFloatEdit.TRtNumericUpDn BottomDistUpDown;
		public RtCaptionEdit.TRtCaptionEdit TitleEdit;
		public TBitBtn TitleFontBtn;
		public RtColorPicker.TRtColorPickCombo TitleColorPick;
		public TGroupBox CanvasGroup;
		public TGroupBox ZoomPanGroup;
		public TLabel HorizScrollLab;
		public TLabel VertScrollLab;
		public TLabel LargeIncLab;
		public TLabel SmallIncLab;
		public TCheckBox AutoZoomCheck;
		public TCheckBox OptimizeSeriesCheck;
		public TPanel ZoomPanel;
		public TLabel ZoomLab;
		public TRadioButton ZoomMouseLeftRadio;
		public TRadioButton ZoomMouseMiddleRadio;
		public TRadioButton ZoomMouseRightRadio;
		public TCheckBox ZoomShiftCheck;
		public TCheckBox ZoomCtrlCheck;
		public TCheckBox ZoomAltCheck;
		public TPanel PanningPanel;
		public TLabel PanLab;
		public TRadioButton PanMouseLeftRadio;
		public TRadioButton PanMouseMiddleRadio;
		public TRadioButton PanMouseRightRadio;
		public TCheckBox PanShiftCheck;
		public TCheckBox PanCtrlCheck;
		public TCheckBox PanAltCheck;
		public TCheckBox HScrollCheck;
		public TCheckBox VScrollCheck;
		public TComboBox LargeIncCombo;
		public TComboBox SmallIncCombo;
		public TCheckBox ZoomBackOnClickCheck;
		public TCheckBox ZoomResetOnDoubleClickCheck;
		public TCheckBox ZoomResetOnDragFrameCheck;
		public TGroupBox VerticalGridGroup;
		public TGroupBox HorizontalGridGroup;
		public TPanel BottomPanel;
		public TLabel SmoothingModeLab;
		public TComboBox SmoothingModeCombo;
		public TPanel DistancesPanel;
		public TLabel DistancesLab;
		public TLabel TopLab;
		public TLabel LeftLab;
		public RtFloatEdit.TRtNumericUpDn TopUpDown;
		public RtFloatEdit.TRtNumericUpDn LeftUpDown;
		public TLabel BottomLab;
		public TLabel RightLab;
		public RtFloatEdit.TRtNumericUpDn BottomUpDown;
		public RtFloatEdit.TRtNumericUpDn RightUpDown;
		public TPanel BackgroundPanel;
		public TLabel BackGrndLab;
		public RtColorPicker.TRtColorPickCombo BackGrndColorPick;
		public TCheckBox BackGradientCheck;
		public TPanel DataAreaPanel;
		public TLabel DataAreaLab;
		public RtColorPicker.TRtColorPickCombo DataAreaColorPick;
		public TCheckBox DataGradientCheck;
		public RtGradientFrame.TGradientFrame BackGradientFrame;
		public RtGradientFrame.TGradientFrame DataGradientFrame;
		public TPanel VerticalMajorPanel;
		public TLabel VertivalGridLab;
		public TComboBox PrimaryXCombo;
		public TCheckBox VMajorCheck;
		public RtDashStylesCombo.TRtDashStylesCombo VMajorDashStyles;
		public RtFloatEdit.TRtNumericUpDn VMajorWidthUpDown;
		public RtColorPicker.TRtColorPickCombo VMajorColorPick;
		public TCheckBox VerticalMajorGradientCheck;
		public RtGradientFrame.TGradientFrame VerticalMajorGradientFrame;
		public TPanel VerticalMinorPanel;
		public TCheckBox VMinorCheck;
		public RtDashStylesCombo.TRtDashStylesCombo VMinorDashStyles;
		public RtFloatEdit.TRtNumericUpDn VMinorWidthUpDown;
		public RtColorPicker.TRtColorPickCombo VMinorColorPick;
		public TCheckBox VerticalMinorGradientCheck;
		public RtGradientFrame.TGradientFrame VerticalMinorGradientFrame;
		public TPanel HorizontalMinorPanel;
		public TPanel HorizontalMajorPanel;
		public TLabel HorizontalGridLab;
		public TComboBox PrimaryYCombo;
		public TCheckBox HMajorCheck;
		public RtDashStylesCombo.TRtDashStylesCombo HMajorDashStyles;
		public RtFloatEdit.TRtNumericUpDn HMajorWidthUpDown;
		public RtColorPicker.TRtColorPickCombo HMajorColorPick;
		public TCheckBox HMinorCheck;
		public RtFloatEdit.TRtNumericUpDn HMinorWidthUpDown;
		public RtColorPicker.TRtColorPickCombo HMinorColorPick;
		public RtDashStylesCombo.TRtDashStylesCombo HMinorDashStyles;
		public TCheckBox HorizontalMajorGradientCheck;
		public RtGradientFrame.TGradientFrame HorizontalMajorGradientFrame;
		public TCheckBox HorizontalMinorGradientCheck;
		public RtGradientFrame.TGradientFrame HorizontalMinorGradientFrame;
		public TLabel Label1;
		public TRadioButton ZoomCircularRadio;
		public TRadioButton ZoomStackRadio;
		public RtFontDialog.TRtFontDialog FontDialog;
		
		/// <summary>
		/// The graph being edited. It is replaced only through SetGraph, which also resyncs the
		/// controls.
		/// </summary>
		internal RtGraph2D.TRtGraph2D FGraph = null;
		/// <summary>
		/// While false, every change handler returns without touching the graph. UpdateControls and
		/// the conflict branches of the zoom and pan handlers clear it while they set controls,
		/// then set it back to true.
		/// </summary>
		internal bool FCanSet;
		/// <summary>
		/// Undo stack handed to each of the six gradient frames in UpdateControls.
		/// </summary>
		internal RtUndoStack.TRtUndoStack FUndoStack;
		/// <summary>
		/// Like every handler below except TitleFontBtnClick and TitleEditKeyPress, it acts only
		/// while FCanSet is true, so a programmatic refresh of this check box does not write back
		/// into the graph.
		/// </summary>
		public void TitleVisibleCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.CaptionVisible = TitleVisibleCheck.Checked;
			}
		}
		public void TopDistUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.CaptionDistanceBefore = (float) TopDistUpDown.Value;
			}
		}
		public void BottomDistUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.CaptionDistanceAfter = (float) BottomDistUpDown.Value;
			}
		}
		/// <summary>
		/// The caption is sent to the graph only here, on a double click or through the Enter key
		/// handler below, not on every keystroke.
		/// </summary>
		public void TitleEditDblClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Caption = TitleEdit.Caption;
			}
		}
		/// <summary>
		/// Character 13 is carriage return, so pressing Enter commits the caption the same way a
		/// double click does. Key is left unchanged.
		/// </summary>
		public void TitleEditKeyPress(Object Sender, ref char Key)
		{
			if (Key == 13)
			{
				TitleEditDblClick(Sender);
			}
		}
		/// <summary>
		/// Not guarded by FCanSet, because it is driven by the button rather than by a control
		/// refresh. The dialog starts from the graph's current font. On confirmation FCanSet is
		/// cleared while the title edit and colour picker are updated, so the picker's change event
		/// does not write the caption colour back again.
		/// </summary>
		public void TitleFontBtnClick(Object Sender)
		{
			FontDialog.Font = FGraph.Font;
			if (FontDialog.Execute())
			{
				FCanSet = false;
				TitleEdit.Font = FontDialog.Font;
				FGraph.Font = FontDialog.Font;
				TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FGraph.CaptionColor));
				TitleColorPick.ActiveColor = FGraph.CaptionColor;
				FCanSet = true;
			}
		}
		/// <summary>
		/// After storing the colour, the title edit shows its text in that colour on a contrasting
		/// background from ContrastBackGroundARGB, so the preview stays readable for light and dark
		/// colours alike.
		/// </summary>
		public void TitleColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.CaptionColor = TitleColorPick.ActiveColor;
				TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FGraph.CaptionColor));
				TitleEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FGraph.CaptionColor);
			}
		}
		public void BackGrndColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.BackColor = BackGrndColorPick.ActiveColor;
			}
		}
		public void DataAreaColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.DataAreaColor = DataAreaColorPick.ActiveColor;
			}
		}
		public void TopUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.DistanceBorderAxisTop = (float) TopUpDown.Value;
			}
		}
		public void LeftUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.DistanceBorderAxisLeft = (float) LeftUpDown.Value;
			}
		}
		public void BottomUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.DistanceBorderAxisBottom = (float) BottomUpDown.Value;
			}
		}
		public void RightUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.DistanceBorderAxisRight = (float) RightUpDown.Value;
			}
		}
		/// <summary>
		/// Each combo item carries its axis object, added by UpdateCombos. The "as" cast turns the
		/// selected object back into the axis that becomes the graph's primary X axis.
		/// </summary>
		public void PrimaryXComboSelect(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.PrimaryXAxis = PrimaryXCombo.Items.get_Objects(PrimaryXCombo.ItemIndex) as RtAxis.TRtAxis;
			}
		}
		public void PrimaryYComboSelect(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.PrimaryYAxis = PrimaryYCombo.Items.get_Objects(PrimaryYCombo.ItemIndex) as RtAxis.TRtAxis;
			}
		}
		public void VMajorCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridVertical.Visible = VMajorCheck.Checked;
			}
		}
		public void VMinorCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridVertical.Visible = VMinorCheck.Checked;
			}
		}
		public void HMajorCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridHorizontal.Visible = HMajorCheck.Checked;
			}
		}
		public void HMinorCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridHorizontal.Visible = HMinorCheck.Checked;
			}
		}
		/// <summary>
		/// Copies the chosen dash pattern to the vertical major grid. The combo already shows it,
		/// since it edits its own DashStyle.
		/// </summary>
		public void VMajorDashStylesValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridVertical.DashStyle = VMajorDashStyles.DashStyle;
			}
		}
		public void VMinorDashStylesValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridVertical.DashStyle = VMinorDashStyles.DashStyle;
			}
		}
		public void HMajorDashStylesValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridHorizontal.DashStyle = HMajorDashStyles.DashStyle;
			}
		}
		public void HMinorDashStylesValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridHorizontal.DashStyle = HMinorDashStyles.DashStyle;
			}
		}
		/// <summary>
		/// The width goes to the graph and also to the dash style combo, so its preview lines are
		/// drawn at the chosen width.
		/// </summary>
		public void VMajorWidthUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridVertical.Width = (float) VMajorWidthUpDown.Value;
				VMajorDashStyles.LineWidth = (float) VMajorWidthUpDown.Value;
			}
		}
		public void VMinorWidthUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridVertical.Width = (float) VMinorWidthUpDown.Value;
				VMinorDashStyles.LineWidth = (float) VMinorWidthUpDown.Value;
			}
		}
		public void HMajorWidthUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridHorizontal.Width = (float) HMajorWidthUpDown.Value;
				HMajorDashStyles.LineWidth = (float) HMajorWidthUpDown.Value;
			}
		}
		public void HMinorWidthUpDownValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridHorizontal.Width = (float) HMinorWidthUpDown.Value;
				HMinorDashStyles.LineWidth = (float) HMinorWidthUpDown.Value;
			}
		}
		/// <summary>
		/// Sets the grid colour, the preview line colour and a contrasting preview background. It
		/// then unchecks the gradient box. With FCanSet still true, that runs
		/// VerticalMajorGradientCheckClick, which hides the gradient and collapses its panel, so a
		/// plain colour choice replaces an active gradient.
		/// </summary>
		public void VMajorColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridVertical.Color = VMajorColorPick.ActiveColor;
				VMajorDashStyles.LineColor = VMajorColorPick.ActiveColor;
				VMajorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(VMajorColorPick.ActiveColor));
				VerticalMajorGradientCheck.Checked = false;
			}
		}
		public void VMinorColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridVertical.Color = VMinorColorPick.ActiveColor;
				VMinorDashStyles.LineColor = VMinorColorPick.ActiveColor;
				VMinorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(VMinorColorPick.ActiveColor));
				VerticalMinorGradientCheck.Checked = false;
			}
		}
		/// <summary>
		/// Updates the grid and its preview the same way as the vertical handlers. Unlike them, it
		/// leaves the horizontal gradient check as it is.
		/// </summary>
		public void HMajorColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridHorizontal.Color = HMajorColorPick.ActiveColor;
				HMajorDashStyles.LineColor = HMajorColorPick.ActiveColor;
				HMajorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(HMajorColorPick.ActiveColor));
			}
		}
		public void HMinorColorPickChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridHorizontal.Color = HMinorColorPick.ActiveColor;
				HMinorDashStyles.LineColor = HMinorColorPick.ActiveColor;
				HMinorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(HMinorColorPick.ActiveColor));
			}
		}
		/// <summary>
		/// Switches the graph's automatic zoom on or off.
		/// </summary>
		public void AutoZoomCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.Auto = AutoZoomCheck.Checked;
			}
		}
		public void OptimizeSeriesCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.OptimizeSeries = OptimizeSeriesCheck.Checked;
			}
		}
		public void ZoomBackOnClickCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.BackOnClickBeside = ZoomBackOnClickCheck.Checked;
			}
		}
		public void ZoomResetOnDoubleClickCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.ResetOnDoubleClickBeside = ZoomResetOnDoubleClickCheck.Checked;
			}
		}

		public void ZoomResetOnDragFrameCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.ResetOnRightBottomLeftTopFrame = ZoomResetOnDragFrameCheck.Checked;
			}
		}

		/// <summary>
		/// Builds the zoom trigger as a TShiftState set from one mouse-button radio plus any of the
		/// Shift, Ctrl and Alt checks. For example, the left radio plus Ctrl gives ssLeft|ssCtrl.
		/// The match against StartPanning is exact, so the left button plus Ctrl for zoom and the
		/// left button alone for panning are accepted.
		/// </summary>
		public void ZoomShiftClicked(Object Sender)
		{
			if (FCanSet)
			{
				TShiftState NldZoom = 0;
				if (ZoomMouseLeftRadio.Checked)
				{
					NldZoom = NldZoom | TShiftState.ssLeft;
				}
				if (ZoomMouseRightRadio.Checked)
				{
					NldZoom = NldZoom | TShiftState.ssRight;
				}
				if (ZoomMouseMiddleRadio.Checked)
				{
					NldZoom = NldZoom | TShiftState.ssMiddle;
				}
				if (ZoomShiftCheck.Checked)
				{
					NldZoom = NldZoom | TShiftState.ssShift;
				}
				if (ZoomCtrlCheck.Checked)
				{
					NldZoom = NldZoom | TShiftState.ssCtrl;
				}
				if (ZoomAltCheck.Checked)
				{
					NldZoom = NldZoom | TShiftState.ssAlt;
				}
				// If zoom and panning would start from the same gesture, the user is told, and
				// every zoom and pan control is rewritten from the graph's unchanged values with
				// FCanSet off. This reverts the click without starting further handlers.
				if (NldZoom == FGraph.Zoom.StartPanning)
				{
					Borland.Vcl.Units.Dialogs.ShowMessage(RtLocalize.Units.RtLocalize.sShiftPann);
					FCanSet = false;
					SetZoomAndPanning();
					FCanSet = true;
				}
				else
				{
					FGraph.Zoom.StartZoom = NldZoom;
				}
			}
		}
		/// <summary>
		/// Mirror of ZoomShiftClicked for the panning trigger. The new set is checked against
		/// StartZoom, so that both gestures always stay distinct.
		/// </summary>
		public void ZoomPannClicked(Object Sender)
		{
			TShiftState NldPann;
			if (FCanSet)
			{
				NldPann = 0;
				if (PanMouseLeftRadio.Checked)
				{
					NldPann = NldPann | TShiftState.ssLeft;
				}
				if (PanMouseRightRadio.Checked)
				{
					NldPann = NldPann | TShiftState.ssRight;
				}
				if (PanMouseMiddleRadio.Checked)
				{
					NldPann = NldPann | TShiftState.ssMiddle;
				}
				if (PanShiftCheck.Checked)
				{
					NldPann = NldPann | TShiftState.ssShift;
				}
				if (PanCtrlCheck.Checked)
				{
					NldPann = NldPann | TShiftState.ssCtrl;
				}
				if (PanAltCheck.Checked)
				{
					NldPann = NldPann | TShiftState.ssAlt;
				}
				if (NldPann == FGraph.Zoom.StartZoom)
				{
					Borland.Vcl.Units.Dialogs.ShowMessage(RtLocalize.Units.RtLocalize.sShiftPann);
					FCanSet = false;
					SetZoomAndPanning();
					FCanSet = true;
				}
				else
				{
					FGraph.Zoom.StartPanning = NldPann;
				}
			}
		}
		public void HScrollCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.HScrollbarVisible = HScrollCheck.Checked;
			}
		}
		public void VScrollCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.VScrollbarVisible = VScrollCheck.Checked;
			}
		}
		/// <summary>
		/// The combo's item index is cast straight to TRtScrollIncrement, so the order of the list
		/// items must match the enum's declaration order. UpdateControls applies the inverse cast.
		/// </summary>
		public void LargeIncComboSelect(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.ScrollLargeIncrement = (RtGraph2D.TRtScrollIncrement) (byte) LargeIncCombo.ItemIndex;
			}
		}
		public void SmallIncComboSelect(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.Zoom.ScrollSmallIncrement = (RtGraph2D.TRtScrollIncrement) (byte) SmallIncCombo.ItemIndex;
			}
		}
		/// <summary>
		/// Toggles the background gradient, then resizes its panel and the canvas group so the
		/// gradient editor appears or disappears.
		/// </summary>
		public void BackGradientCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.BackgroundGradient.Visible = BackGradientCheck.Checked;
				BackSetGradientWin();
			}
		}
		public void DataGradientCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.DataAreaGradient.Visible = DataGradientCheck.Checked;
				DataSetGradientWin();
			}
		}
		/// <summary>
		/// After toggling the gradient and resizing the panel, it recolours the preview background,
		/// because that background then comes from the gradient's first colour instead of the line
		/// colour, or the reverse.
		/// </summary>
		public void VerticalMajorGradientCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridVertical.Gradient.Visible = VerticalMajorGradientCheck.Checked;
				VMajorSetGradientWin();
				DoVMajorStylesInvalidate(this);
			}
		}
		public void VerticalMinorGradientCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridVertical.Gradient.Visible = VerticalMinorGradientCheck.Checked;
				VMinorSetGradientWin();
				DoVMinorStylesInvalidate(this);
			}
		}
		public void HorizontalMajorGradientCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MajorGridHorizontal.Gradient.Visible = HorizontalMajorGradientCheck.Checked;
				HMajorSetGradientWin();
				DoHMajorStylesInvalidate(this);
			}
		}
		public void HorizontalMinorGradientCheckClick(Object Sender)
		{
			if (FCanSet)
			{
				FGraph.MinorGridHorizontal.Gradient.Visible = HorizontalMinorGradientCheck.Checked;
				HMinorSetGradientWin();
				DoHMinorStylesInvalidate(this);
			}
		}
		/// <summary>
		/// Both buffer-type radios have handlers that decide from their own Checked state.
		/// Whichever one fires, and in whichever order, the graph ends with the buffer type the
		/// checked radio shows.
		/// </summary>
		public void ZoomCircularRadioClick(Object Sender)
		{
			if (FCanSet)
			{
				if (ZoomCircularRadio.Checked)
				{
					FGraph.Zoom.BufferType = RtGraph2D.TRtZoomBufferType.AsCircularBuffer;
				}
				else
				{
					FGraph.Zoom.BufferType = RtGraph2D.TRtZoomBufferType.AsStack;
				}
			}
		}
		public void ZoomStackRadioClick(Object Sender)
		{
			if (FCanSet)
			{
				if (ZoomStackRadio.Checked)
				{
					FGraph.Zoom.BufferType = RtGraph2D.TRtZoomBufferType.AsStack;
				}
				else
				{
					FGraph.Zoom.BufferType = RtGraph2D.TRtZoomBufferType.AsCircularBuffer;
				}
			}
		}
		/// <summary>
		/// Does nothing when the same graph is assigned again. To show changes made to the current
		/// graph elsewhere, call UpdateControls directly.
		/// </summary>
		internal void SetGraph(RtGraph2D.TRtGraph2D Value)
		{
			if (!object.Equals(FGraph, Value))
			{
				FGraph = Value;
				UpdateCombos();
				UpdateControls();
			}
		}
		/// <summary>
		/// Decodes StartZoom and StartPanning bit by bit into the radios and check boxes. Setting
		/// these raises their click events, so callers clear FCanSet around this call.
		/// </summary>
		internal void SetZoomAndPanning()
		{
			ZoomMouseLeftRadio.Checked = (FGraph.Zoom.StartZoom & TShiftState.ssLeft) != 0;
			ZoomMouseMiddleRadio.Checked = (FGraph.Zoom.StartZoom & TShiftState.ssMiddle) != 0;
			ZoomMouseRightRadio.Checked = (FGraph.Zoom.StartZoom & TShiftState.ssRight) != 0;
			ZoomShiftCheck.Checked = (FGraph.Zoom.StartZoom & TShiftState.ssShift) != 0;
			ZoomCtrlCheck.Checked = (FGraph.Zoom.StartZoom & TShiftState.ssCtrl) != 0;
			ZoomAltCheck.Checked = (FGraph.Zoom.StartZoom & TShiftState.ssAlt) != 0;
			PanMouseLeftRadio.Checked = (FGraph.Zoom.StartPanning & TShiftState.ssLeft) != 0;
			PanMouseMiddleRadio.Checked = (FGraph.Zoom.StartPanning & TShiftState.ssMiddle) != 0;
			PanMouseRightRadio.Checked = (FGraph.Zoom.StartPanning & TShiftState.ssRight) != 0;
			PanShiftCheck.Checked = (FGraph.Zoom.StartPanning & TShiftState.ssShift) != 0;
			PanCtrlCheck.Checked = (FGraph.Zoom.StartPanning & TShiftState.ssCtrl) != 0;
			PanAltCheck.Checked = (FGraph.Zoom.StartPanning & TShiftState.ssAlt) != 0;
		}
		/// <summary>
		/// The background panel is 175 high when the gradient editor is shown and 30 when it is
		/// not. The canvas group then fits the distances panel plus 20, plus the background and
		/// data-area panels. For example, a distances panel of 60 with both gradients off gives
		/// 60+20+30+36=146.
		/// </summary>
		internal void BackSetGradientWin()
		{
			BackGradientFrame.Visible = BackGradientCheck.Checked;
			if (BackGradientCheck.Checked)
			{
				BackgroundPanel.Height = 175;
			}
			else
			{
				BackgroundPanel.Height = 30;
			}
			int NldY = DistancesPanel.Height + 20;
			NldY = NldY + BackgroundPanel.Height;
			NldY = NldY + DataAreaPanel.Height;
			CanvasGroup.Height = NldY;
		}
		/// <summary>
		/// Same layout rule as BackSetGradientWin, but the collapsed data-area panel is 36 high.
		/// The group total is recomputed from all three panels, so the two methods can run in
		/// either order.
		/// </summary>
		internal void DataSetGradientWin()
		{
			DataGradientFrame.Visible = DataGradientCheck.Checked;
			if (DataGradientCheck.Checked)
			{
				DataAreaPanel.Height = 175;
			}
			else
			{
				DataAreaPanel.Height = 36;
			}
			int NldY = DistancesPanel.Height + 20;
			NldY = NldY + BackgroundPanel.Height;
			NldY = NldY + DataAreaPanel.Height;
			CanvasGroup.Height = NldY;
		}
		/// <summary>
		/// A grid panel is 200 high when its gradient editor shows and 48 when it does not. The
		/// group is 5 plus both panels, so with the major panel expanded and the minor one
		/// collapsed the group is 5+200+48=253.
		/// </summary>
		internal void VMajorSetGradientWin()
		{
			VerticalMajorGradientFrame.Visible = VerticalMajorGradientCheck.Checked;
			if (VerticalMajorGradientCheck.Checked)
			{
				VerticalMajorPanel.Height = 200;
			}
			else
			{
				VerticalMajorPanel.Height = 48;
			}
			int NldY = 5;
			NldY = NldY + VerticalMajorPanel.Height;
			NldY = NldY + VerticalMinorPanel.Height;
			VerticalGridGroup.Height = NldY;
		}
		/// <summary>
		/// Same rule as VMajorSetGradientWin, applied to the minor panel. The group height is
		/// recomputed from both panels.
		/// </summary>
		internal void VMinorSetGradientWin()
		{
			VerticalMinorGradientFrame.Visible = VerticalMinorGradientCheck.Checked;
			if (VerticalMinorGradientCheck.Checked)
			{
				VerticalMinorPanel.Height = 200;
			}
			else
			{
				VerticalMinorPanel.Height = 48;
			}
			int NldY = 5;
			NldY = NldY + VerticalMajorPanel.Height;
			NldY = NldY + VerticalMinorPanel.Height;
			VerticalGridGroup.Height = NldY;
		}
		/// <summary>
		/// Same rule for the horizontal major panel. The horizontal group is sized from both
		/// horizontal panels.
		/// </summary>
		internal void HMajorSetGradientWin()
		{
			HorizontalMajorGradientFrame.Visible = HorizontalMajorGradientCheck.Checked;
			if (HorizontalMajorGradientCheck.Checked)
			{
				HorizontalMajorPanel.Height = 200;
			}
			else
			{
				HorizontalMajorPanel.Height = 48;
			}
			int NldY = 5;
			NldY = NldY + HorizontalMajorPanel.Height;
			NldY = NldY + HorizontalMinorPanel.Height;
			HorizontalGridGroup.Height = NldY;
		}
		/// <summary>
		/// Same rule for the horizontal minor panel. The horizontal group height is recomputed from
		/// both panels.
		/// </summary>
		internal void HMinorSetGradientWin()
		{
			HorizontalMinorGradientFrame.Visible = HorizontalMinorGradientCheck.Checked;
			if (HorizontalMinorGradientCheck.Checked)
			{
				HorizontalMinorPanel.Height = 200;
			}
			else
			{
				HorizontalMinorPanel.Height = 48;
			}
			int NldY = 5;
			NldY = NldY + HorizontalMajorPanel.Height;
			NldY = NldY + HorizontalMinorPanel.Height;
			HorizontalGridGroup.Height = NldY;
		}
		/// <summary>
		/// Serves as the gradient frame's OnChanged handler, wired in UpdateControls, and is also
		/// called directly. Sender is ignored. The preview background contrasts with the gradient's
		/// first colour when the gradient is visible, and with the plain line colour otherwise. The
		/// combo is then repainted.
		/// </summary>
		internal void DoVMajorStylesInvalidate(Object Sender)
		{
			int NldC;
			if (FGraph.MajorGridVertical.Gradient.Visible)
			{
				NldC = FGraph.MajorGridVertical.Gradient.FirstColor;
			}
			else
			{
				NldC = FGraph.MajorGridVertical.Color;
			}
			VMajorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(NldC));
			VMajorDashStyles.Invalidate();
		}
		/// <summary>
		/// Same as DoVMajorStylesInvalidate, but for the vertical minor grid and its preview.
		/// </summary>
		internal void DoVMinorStylesInvalidate(Object Sender)
		{
			int NldC;
			if (FGraph.MinorGridVertical.Gradient.Visible)
			{
				NldC = FGraph.MinorGridVertical.Gradient.FirstColor;
			}
			else
			{
				NldC = FGraph.MinorGridVertical.Color;
			}
			VMinorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(NldC));
			VMinorDashStyles.Invalidate();
		}
		/// <summary>
		/// Same as DoVMajorStylesInvalidate, but for the horizontal major grid and its preview.
		/// </summary>
		internal void DoHMajorStylesInvalidate(Object Sender)
		{
			int NldC;
			if (FGraph.MajorGridHorizontal.Gradient.Visible)
			{
				NldC = FGraph.MajorGridHorizontal.Gradient.FirstColor;
			}
			else
			{
				NldC = FGraph.MajorGridHorizontal.Color;
			}
			HMajorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(NldC));
			HMajorDashStyles.Invalidate();
		}
		/// <summary>
		/// Same as DoVMajorStylesInvalidate, but for the horizontal minor grid and its preview.
		/// </summary>
		internal void DoHMinorStylesInvalidate(Object Sender)
		{
			int NldC;
			if (FGraph.MinorGridHorizontal.Gradient.Visible)
			{
				NldC = FGraph.MinorGridHorizontal.Gradient.FirstColor;
			}
			else
			{
				NldC = FGraph.MinorGridHorizontal.Color;
			}
			HMinorDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(NldC));
			HMinorDashStyles.Invalidate();
		}
		/// <summary>
		/// Rebuilds both axis lists. Items are labelled only "X" or "Y", so the attached axis
		/// object is what tells them apart and what the select handlers read back.
		/// </summary>
		public void UpdateCombos()
		{
			int NldI;
			int NldJ;
			RtAxis.TRtAxis NldAx;
			RtGraph2D.TRtGraph2D NldGr;
			PrimaryXCombo.Items.Clear();
			PrimaryYCombo.Items.Clear();
			// The graph's own axes: horizontal TRtAxis entries go to the X list and all others to
			// the Y list. Entries of other types are skipped.
			for (int NldI0 = 0, NldI1 = FGraph.FAxes.Count - 1; NldI0 <= NldI1; ++NldI0)
			{
				NldI = NldI0;
				if (FGraph.FAxes[NldI] is RtAxis.TRtAxis)
				{
					NldAx = (RtAxis.TRtAxis) FGraph.FAxes[NldI];
					if (NldAx.Horizontal)
					{
						PrimaryXCombo.Items.AddObject("X", FGraph.FAxes[NldI]);
					}
					else
					{
						PrimaryYCombo.Items.AddObject("Y", FGraph.FAxes[NldI]);
					}
				}
			}
			// Also scans the other components of the graph's owner. From every other visible
			// TRtGraph2D it adds the horizontal axis controls to the X list, skipping any already
			// present, so an X axis can come from another graph. Y axes come only from this graph.
			for (int NldI0 = 0, NldI1 = TComponentHelper.get_ComponentCount(TComponentHelper.get_Owner(FGraph)) - 1; NldI0 <= NldI1; ++NldI0)
			{
				NldI = NldI0;
				if (TComponentHelper.get_Components(TComponentHelper.get_Owner(FGraph), NldI) is RtGraph2D.TRtGraph2D)
				{
					if (!object.Equals(TComponentHelper.get_Components(TComponentHelper.get_Owner(FGraph), NldI), FGraph))
					{
						NldGr = (RtGraph2D.TRtGraph2D) (object) TComponentHelper.get_Components(TComponentHelper.get_Owner(FGraph), NldI);
						if (NldGr.Visible)
						{
							if (!object.Equals(NldGr, FGraph))
							{
								for (int NldJ0 = 0, NldJ1 = NldGr.ControlCount - 1; NldJ0 <= NldJ1; ++NldJ0)
								{
									NldJ = NldJ0;
									if (NldGr.get_Controls(NldJ) is RtAxis.TRtAxis)
									{
										NldAx = (RtAxis.TRtAxis) (object) NldGr.get_Controls(NldJ);
										if (NldAx.Horizontal)
										{
											if (PrimaryXCombo.Items.IndexOfObject(NldAx) < 0)
											{
												PrimaryXCombo.Items.AddObject("X", NldAx);
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// IndexOfObject returns -1 when the primary axis is not in a list, which leaves that
			// combo with no selection.
			PrimaryXCombo.ItemIndex = PrimaryXCombo.Items.IndexOfObject(FGraph.PrimaryXAxis);
			PrimaryYCombo.ItemIndex = PrimaryYCombo.Items.IndexOfObject(FGraph.PrimaryYAxis);
		}
		/// <summary>
		/// Copies the whole graph state into the controls. FCanSet stays false throughout, so the
		/// change events raised by these assignments do not write back, and it is set to true only
		/// at the end.
		/// </summary>
		public void UpdateControls()
		{
			FCanSet = false;
			TitleVisibleCheck.Checked = FGraph.CaptionVisible;
			TopDistUpDown.Value = FGraph.CaptionDistanceBefore;
			BottomDistUpDown.Value = FGraph.CaptionDistanceAfter;
			TitleEdit.Font = FGraph.Font;
			TitleEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FGraph.CaptionColor);
			TitleColorPick.ActiveColor = FGraph.CaptionColor;
			// This uses ContrastBackGround on the converted font colour, whereas the handlers use
			// ContrastBackGroundARGB on the ARGB caption colour.
			TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(TitleEdit.Font.Color));
			TitleEdit.Caption = FGraph.Caption;
			BackGrndColorPick.ActiveColor = FGraph.BackColor;
			DataAreaColorPick.ActiveColor = FGraph.DataAreaColor;
			TopUpDown.Value = FGraph.DistanceBorderAxisTop;
			BottomUpDown.Value = FGraph.DistanceBorderAxisBottom;
			LeftUpDown.Value = FGraph.DistanceBorderAxisLeft;
			RightUpDown.Value = FGraph.DistanceBorderAxisRight;
			HMajorCheck.Checked = FGraph.MajorGridHorizontal.Visible;
			HMinorCheck.Checked = FGraph.MinorGridHorizontal.Visible;
			VMajorCheck.Checked = FGraph.MajorGridVertical.Visible;
			VMinorCheck.Checked = FGraph.MinorGridVertical.Visible;
			HMajorDashStyles.DashStyle = FGraph.MajorGridHorizontal.DashStyle;
			HMajorWidthUpDown.Value = FGraph.MajorGridHorizontal.Width;
			HMinorDashStyles.DashStyle = FGraph.MinorGridHorizontal.DashStyle;
			HMinorWidthUpDown.Value = FGraph.MinorGridHorizontal.Width;
			VMajorDashStyles.DashStyle = FGraph.MajorGridVertical.DashStyle;
			VMajorWidthUpDown.Value = FGraph.MajorGridVertical.Width;
			VMinorDashStyles.DashStyle = FGraph.MinorGridVertical.DashStyle;
			VMinorWidthUpDown.Value = FGraph.MinorGridVertical.Width;
			HMajorColorPick.ActiveColor = FGraph.MajorGridHorizontal.Color;
			HMinorColorPick.ActiveColor = FGraph.MinorGridHorizontal.Color;
			VMajorColorPick.ActiveColor = FGraph.MajorGridVertical.Color;
			VMinorColorPick.ActiveColor = FGraph.MinorGridVertical.Color;
			AutoZoomCheck.Checked = FGraph.Zoom.Auto;
			OptimizeSeriesCheck.Checked = FGraph.Zoom.OptimizeSeries;
			ZoomBackOnClickCheck.Checked = FGraph.Zoom.BackOnClickBeside;
			ZoomResetOnDoubleClickCheck.Checked = FGraph.Zoom.ResetOnDoubleClickBeside;
			ZoomResetOnDragFrameCheck.Checked = FGraph.Zoom.ResetOnRightBottomLeftTopFrame;
			// Sets both radios from the same comparison, so exactly one is checked for these two
			// buffer types.
			ZoomCircularRadio.Checked = FGraph.Zoom.BufferType == RtGraph2D.TRtZoomBufferType.AsCircularBuffer;
			ZoomStackRadio.Checked = FGraph.Zoom.BufferType == RtGraph2D.TRtZoomBufferType.AsStack;
			// Loads the zoom and pan gesture controls while FCanSet is still off.
			SetZoomAndPanning();
			HScrollCheck.Checked = FGraph.Zoom.HScrollbarVisible;
			VScrollCheck.Checked = FGraph.Zoom.VScrollbarVisible;
			// Converts enum ordinals to item indices, the inverse of the casts in
			// LargeIncComboSelect and SmallIncComboSelect.
			LargeIncCombo.ItemIndex = (byte)FGraph.Zoom.ScrollLargeIncrement;
			SmallIncCombo.ItemIndex = (byte)FGraph.Zoom.ScrollSmallIncrement;
			SmoothingModeCombo.ItemIndex = (byte)FGraph.SmoothingMode;
			// The check box is set before BackSetGradientWin runs, because that method sizes the
			// panel from the check box's state.
			BackGradientCheck.Checked = FGraph.BackgroundGradient.Visible;
			BackGradientFrame.FUndoStack = FUndoStack;
			BackGradientFrame.Gradient = FGraph.BackgroundGradient;
			DataGradientCheck.Checked = FGraph.DataAreaGradient.Visible;
			DataGradientFrame.FUndoStack = FUndoStack;
			DataGradientFrame.Gradient = FGraph.DataAreaGradient;
			BackSetGradientWin();
			DataSetGradientWin();
			// Each grid section follows the same order. First the gradient check, undo stack and
			// gradient are set. Then the dash style preview is bound to the grid line settings and
			// the gradient frame's OnChanged is wired to the preview refresh. Finally the preview
			// is recoloured, and the panel resized from the check state.
			VerticalMajorGradientCheck.Checked = FGraph.MajorGridVertical.Gradient.Visible;
			VerticalMajorGradientFrame.FUndoStack = FUndoStack;
			VerticalMajorGradientFrame.Gradient = FGraph.MajorGridVertical.Gradient;
			VMajorDashStyles.UseLineSettings = FGraph.MajorGridVertical;
			VerticalMajorGradientFrame.set_OnChanged(new TNotifyEvent(DoVMajorStylesInvalidate));
			DoVMajorStylesInvalidate(this);
			VMajorSetGradientWin();
			VerticalMinorGradientCheck.Checked = FGraph.MinorGridVertical.Gradient.Visible;
			VerticalMinorGradientFrame.FUndoStack = FUndoStack;
			VerticalMinorGradientFrame.Gradient = FGraph.MinorGridVertical.Gradient;
			VMinorDashStyles.UseLineSettings = FGraph.MinorGridVertical;
			VerticalMinorGradientFrame.set_OnChanged(new TNotifyEvent(DoVMinorStylesInvalidate));
			DoVMinorStylesInvalidate(this);
			VMinorSetGradientWin();
			HorizontalMajorGradientCheck.Checked = FGraph.MajorGridHorizontal.Gradient.Visible;
			HorizontalMajorGradientFrame.FUndoStack = FUndoStack;
			HorizontalMajorGradientFrame.Gradient = FGraph.MajorGridHorizontal.Gradient;
			HMajorDashStyles.UseLineSettings = FGraph.MajorGridHorizontal;
			HorizontalMajorGradientFrame.set_OnChanged(new TNotifyEvent(DoHMajorStylesInvalidate));
			DoHMajorStylesInvalidate(this);
			HMajorSetGradientWin();
			HorizontalMinorGradientCheck.Checked = FGraph.MinorGridHorizontal.Gradient.Visible;
			HorizontalMinorGradientFrame.FUndoStack = FUndoStack;
			HorizontalMinorGradientFrame.Gradient = FGraph.MinorGridHorizontal.Gradient;
			HMinorDashStyles.UseLineSettings = FGraph.MinorGridHorizontal;
			HorizontalMinorGradientFrame.set_OnChanged(new TNotifyEvent(DoHMinorStylesInvalidate));
			DoHMinorStylesInvalidate(this);
			HMinorSetGradientWin();
			FCanSet = true;
		}
		/// <summary>
		/// Hidden from the designer's property browser. Assigning it goes through SetGraph, so the
		/// frame resyncs.
		/// </summary>
		[Browsable(false)]
		public RtGraph2D.TRtGraph2D Graph
		{
			get
			{
				RtGraph2D.TRtGraph2D result;
				result = FGraph;
				return result;
			}
			set
			{
				SetGraph(value);
			}
		}
		/// <summary>
		/// The font dialog is created here with this frame as its owner. The title font button
		/// needs it.
		/// </summary>
		public TGraphFrame(Component AOwner)
			: base(AOwner)
		{
			FontDialog = new RtFontDialog.TRtFontDialog(this);
		}
		
		/// <summary>
		/// Forces the class constructor of RtGraphFrame.Units.RtGraphFrame to run before this type
		/// is first used, so that its static initialization is done before any frame exists.
		/// </summary>
		static TGraphFrame()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraphFrame.Units.RtGraphFrame).TypeHandle);
		}
	}

}
