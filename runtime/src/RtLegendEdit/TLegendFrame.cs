/*
 * Edits a TRtLegend through the controls of a VCL frame. Each control handler writes its value
 * into the legend only while FCanSet is true. UpdateControls and a few handlers clear FCanSet
 * while they copy legend values back into controls, so the change events this raises do not write
 * them back again. Assigning Legend runs UpdateControls, which ends in CheckOrder; that may call
 * SetList to rebuild SeriesListBox from the graph's related series. The move buttons and
 * drag-and-drop in the list reorder it, and UpdateLayers then stores the new order in the legend's
 * ItemsOrderList.
 */
namespace RtLegendEdit
{
using Borland.Delphi;
using System;
#region Uses
using Borland.Vcl;
using System.ComponentModel;
#endregion
using RtGraph2D;
using RtLegend;
[TUnitName("RtLegendEdit")]
public class TLegendFrame : TFrame
{
	public TScrollBox LegendScroll;
	public TGroupBox BackgroundGroup;
	public TGroupBox TitleGroup;
	public TGroupBox LayoutGroup;
	public TGroupBox DistancesGroup;
	public TGroupBox OrderGroup;
	public RtColorPicker.TRtColorPickCombo BackColorPick;
	public TLabel LabBackgroundLab;
	public TCheckBox TitleVisibleCheck;
	public TLabel TopDistLab;
	public RtFloatEdit.TRtNumericUpDn TopDistUpDown;
	public TLabel BottomDistLab;
	public RtFloatEdit.TRtNumericUpDn BottomDistUpDown;
	public RtCaptionEdit.TRtCaptionEdit TitleEdit;
	public TBitBtn TitleFontBtn;
	public RtColorPicker.TRtColorPickCombo TitleColorPick;
	public TRadioButton TitleLeftRadio;
	public TRadioButton TitleCenterRadio;
	public TRadioButton TitleRightRadio;
	public TComboBox PositionCombo;
	public TLabel PositonLab;
	public TLabel OrderLab;
	public TRadioButton ByColumnRadio;
	public TRadioButton ByRowRadio;
	public TLabel ColumnsLab;
	public TLabel RowsLab;
	public RtFloatEdit.TRtNumericUpDn ColumnsUpDown;
	public RtFloatEdit.TRtNumericUpDn RowsUpDown;
	public RtFloatEdit.TRtNumericUpDn CornerRoundingUpDown;
	public RtFloatEdit.TRtNumericUpDn ToBorderUpDown;
	public RtFloatEdit.TRtNumericUpDn ItemCaptionUpDown;
	public RtFloatEdit.TRtNumericUpDn BetweenColumnsUpDown;
	public RtFloatEdit.TRtNumericUpDn ItemHeightUpDown;
	public RtFloatEdit.TRtNumericUpDn ItemWidthUpDown;
	public RtFloatEdit.TRtNumericUpDn BetweenLinesUpDown;
	public TImage Image1;
	public TListBox SeriesListBox;
	public TToolBar MoveSeriesToolBar;
	public TToolButton TopButton;
	public TToolButton UpButton;
	public TToolButton DownButton;
	public TToolButton BottomButton;
	public TPanel TopPanel;
	public TCheckBox LegendVisibleCheck;
	public TBitBtn FontBtn;
	public RtColorPicker.TRtColorPickCombo FontColorPick;
	public TCheckBox GradientCheck;
	public TGroupBox BorderGroup;
	public TCheckBox BorderLineCheck;
	public RtDashStylesCombo.TRtDashStylesCombo BorderDashStyles;
	public RtFloatEdit.TRtNumericUpDn BorderLineWidthUpDown;
	public RtColorPicker.TRtColorPickCombo BorderLineColorPick;
	public TCheckBox DropShadowCheck;
	public TCheckBox RaisedCheck;
	public TCheckBox LoweredCheck;
	public TCheckBox FrameGradientCheck;
	public RtGradientFrame.TGradientFrame FrameGradientFrame;
	public RtGradientFrame.TGradientFrame BackGradientFrame;
	public RtFontDialog.TRtFontDialog FontDialog;
	/// <summary>
	/// Legend being edited; null until Legend is assigned, and UpdateControls skips all syncing
	/// while it is null.
	/// </summary>
	internal TRtLegend FLegend;
	/// <summary>
	/// Small box around the mouse-down point; leaving it starts a drag. A Right of 0 means no drag
	/// is pending.
	/// </summary>
	internal TRect FDragRect;
	internal bool FDragging;
	/// <summary>
	/// Guard read by every value handler: false while controls are being filled from the legend, so
	/// the resulting events do not write back.
	/// </summary>
	internal bool FCanSet;
	internal int FDragOverIdx;
	internal int FDragStartIdx;
	/// <summary>
	/// Series collected from the graph and its child graphs by SetList, in first-seen order;
	/// UpdateLayers compares the list against it.
	/// </summary>
	internal TList FDefaultOrder;
	/// <summary>
	/// Handed to both gradient frames in UpdateControls.
	/// </summary>
	internal RtUndoStack.TRtUndoStack FUndoStack;
	/// <summary>
	/// Set after the first Destroy so a second call does not free FDefaultOrder again.
	/// </summary>
	internal bool Disposed_;
	public void TopButtonClick(System.Object Sender)
	{
		int i;
		i = SeriesListBox.ItemIndex;
		// The test i > 0 rejects both no selection (-1) and an item already at the top.
		if ( i > 0 )
		{
			SeriesListBox.Items.Move(i, 0);
			SeriesListBox.ItemIndex = 0;
			UpdateLayers();
		}
	}
	
	public void UpButtonClick(System.Object Sender)
	{
		int i;
		i = SeriesListBox.ItemIndex;
		if ( i > 0 )
		{
			SeriesListBox.Items.Move(i, i - 1);
			SeriesListBox.ItemIndex = i - 1;
			UpdateLayers();
		}
	}
	
	public void DownButtonClick(System.Object Sender)
	{
		int i;
		i = SeriesListBox.ItemIndex;
		// Requires a selection that is not already the last item, so Move never goes past the end.
		if ( i >= 0 && i < SeriesListBox.Items.Count - 1 )
		{
			SeriesListBox.Items.Move(i, i + 1);
			SeriesListBox.ItemIndex = i + 1;
			UpdateLayers();
		}
	}
	
	public void BottomButtonClick(System.Object Sender)
	{
		int i;
		i = SeriesListBox.ItemIndex;
		if ( i >= 0 && i < SeriesListBox.Items.Count - 1 )
		{
			SeriesListBox.Items.Move(i, SeriesListBox.Items.Count - 1);
			SeriesListBox.ItemIndex = SeriesListBox.Items.Count - 1;
			UpdateLayers();
		}
	}
	
	public void SeriesListBoxMouseDown(System.Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
	{
		TPoint pt = default;
		pt.X = X;
		pt.Y = Y;
		// ItemAtPos with true returns -1 when the point is not over an item, so a click on empty
		// space never arms a drag.
		FDragStartIdx = (Sender as TListBox).ItemAtPos(pt, true);
		if ( FDragStartIdx >= 0 )
		{
			FDragOverIdx = FDragStartIdx;
			// Only arms a new box when none is pending. A press at (10,20) gives a box from 9 to
			// 11 and 19 to 21, so moving to x=12 starts the drag.
			if ( FDragRect.Right == 0 )
			{
				FDragRect.Left = X - 1;
				FDragRect.Right = X + 1;
				FDragRect.Top = Y - 1;
				FDragRect.Bottom = Y + 1;
			}
		}
	}
	
	public void SeriesListBoxMouseMove(System.Object Sender, TShiftState Shift, int X, int Y)
	{
		int i;
		TPoint pt = default;
		// Drag tracking runs only for this exact shift state; any other state, including added
		// modifier keys, ignores the move.
		if ( Shift == (TShiftState)8 )
		{
			if ( FDragging )
			{
				pt.X = X;
				pt.Y = Y;
				i = SeriesListBox.ItemAtPos(pt, true);
				// Repaints only when the hovered item changes, not on every mouse move.
				if ( i >= 0 && !(i == FDragOverIdx) )
				{
					FDragOverIdx = i;
					SeriesListBox.Invalidate();
				}
				// Picks one cursor while hovering the start item and another over a different
				// item; the bounds test below overrides both once the pointer leaves the list.
				if ( FDragOverIdx == FDragStartIdx )
				{
					SeriesListBox.Cursor = (TCursor)(-18);
				}
				else
				{
					SeriesListBox.Cursor = (TCursor)(-7);
				}
				if ( X < 0 || ( X > SeriesListBox.Width ) || Y < 0 || ( Y > SeriesListBox.Height ) )
				{
					SeriesListBox.Cursor = (TCursor)(-18);
				}
			}
			else if ( FDragRect.Right != 0 )
			{
				// Any move outside the box around the mouse-down point turns the pending press
				// into a drag.
				if ( X < FDragRect.Left || ( X > FDragRect.Right ) || Y < FDragRect.Top ||
					( Y > FDragRect.Bottom ) )
				{
					FDragging = true;
				}
			}
		}
	}
	
	public void SeriesListBoxMouseUp(System.Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
	{
		// A release that never became a drag leaves the box and the indices alone.
		if ( FDragging )
		{
			SeriesListBox.Cursor = 0;
			FDragRect.Left = 0;
			FDragRect.Top = 0;
			FDragRect.Right = 0;
			FDragRect.Bottom = 0;
			FDragging = false;
			// The item is moved only when it was dropped on a different item and the release point
			// lies inside the list; otherwise the drag is dropped without change.
			if ( FDragStartIdx != FDragOverIdx && X >= 0 && X <= ( SeriesListBox.Width ) && Y >=
				0 && Y <= ( SeriesListBox.Height ) )
			{
				SeriesListBox.Items.Move(FDragStartIdx, FDragOverIdx);
				SeriesListBox.ItemIndex = FDragOverIdx;
				UpdateLayers();
			}
		}
	}
	
	public void LegendVisibleCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Visible = LegendVisibleCheck.Checked;
		}
	}
	
	public void BorderLineCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Frame.Visible = BorderLineCheck.Checked;
			// A visible border line excludes the raised and lowered looks. Setting Checked fires
			// those check boxes' click handlers, which clear the legend flags as well.
			if ( FLegend.Frame.Visible )
			{
				RaisedCheck.Checked = false;
				LoweredCheck.Checked = false;
			}
		}
	}
	
	public void BorderDashStylesValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Frame.DashStyle = BorderDashStyles.DashStyle;
		}
	}
	
	public void BorderLineWidthUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Frame.Width = (float)BorderLineWidthUpDown.Value;
			// Keeps the dash-style preview drawn at the new frame width.
			BorderDashStyles.LineWidth = FLegend.Frame.Width;
		}
	}
	
	public void BorderLineColorPickChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Frame.Color = BorderLineColorPick.ActiveColor;
			// Recolours the preview background for the new colour. A plain colour also turns off
			// the frame gradient, through that check box's handler.
			DoBorderStylesInvalidate(this);
			FrameGradientCheck.Checked = false;
		}
	}
	
	public void FontBtnClick(System.Object Sender)
	{
		FontDialog.Font = FLegend.Font;
		if ( FontDialog.Execute() )
		{
			// FCanSet is off while the colour picker is synced, so FontColorPickChanged does not
			// run and write the colour back.
			FCanSet = false;
			FLegend.Font = FontDialog.Font;
			FontColorPick.ActiveColor = FLegend.Font.FillColor;
			FCanSet = true;
		}
	}
	
	public void FontColorPickChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.ForeColor = FontColorPick.ActiveColor;
			// The title editor follows the legend's fore colour, drawn on a background chosen to
			// contrast with it.
			TitleEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FLegend.ForeColor);
			TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(TitleEdit.Font.Color));
		}
	}
	
	public void TitleFontBtnClick(System.Object Sender)
	{
		FontDialog.Font = FLegend.CaptionFont;
		if ( FontDialog.Execute() )
		{
			FCanSet = false;
			FLegend.CaptionFont = FontDialog.Font;
			TitleEdit.Font = FontDialog.Font;
			// The editor background is a contrasting colour derived from the dialog font's fill
			// colour.
			TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FontDialog.Font.FillColor));
			TitleColorPick.ActiveColor = FLegend.CaptionColor;
			FCanSet = true;
		}
	}
	
	public void TitleColorPickChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.CaptionColor = TitleColorPick.ActiveColor;
			TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FLegend.CaptionColor));
			TitleEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FLegend.CaptionColor);
		}
	}
	
	public void BackColorPickChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.BackColor = BackColorPick.ActiveColor;
			// A plain background colour switches the gradient off; GradientCheckClick then hides
			// the gradient editor.
			GradientCheck.Checked = false;
		}
	}
	
	public void TitleVisibleCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.CaptionVisible = TitleVisibleCheck.Checked;
		}
	}
	
	public void TopDistUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.CaptionDistanceBefore = (float)TopDistUpDown.Value;
		}
	}
	
	public void BottomDistUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.CaptionDistanceAfter = (float)BottomDistUpDown.Value;
		}
	}
	
	public void TitleEditDblClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			// The caption is committed only on double-click or Enter, not on every keystroke.
			FLegend.Caption = TitleEdit.Caption;
		}
	}
	
	public void TitleEditKeyPress(System.Object Sender, ref char Key)
	{
		// Enter commits the caption through the same path as a double-click.
		if ( Key == '\r' )
		{
			TitleEditDblClick(Sender);
		}
	}
	
	public void TitleLeftRadioClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			// Works out the alignment from whichever of the three radios is checked. If none is
			// checked, the legend keeps its current alignment and the editor is still resynced to
			// it.
			if ( TitleLeftRadio.Checked )
			{
				FLegend.CaptionAlignment = TAlignment.taLeftJustify;
			}
			else if ( TitleCenterRadio.Checked )
			{
				FLegend.CaptionAlignment = TAlignment.taCenter;
			}
			else if ( TitleRightRadio.Checked )
			{
				FLegend.CaptionAlignment = TAlignment.taRightJustify;
			}
			TitleEdit.Alignment = FLegend.CaptionAlignment;
		}
	}
	
	public void PositionComboSelect(System.Object Sender)
	{
		if ( FCanSet )
		{
			// The combo index is cast straight to TRtLegendPosition, so the combo items must
			// follow that enum's order.
			FLegend.Position = (TRtLegendPosition)(byte)PositionCombo.ItemIndex;
			FCanSet = false;
			// ItemsOrder is read back from the legend after Position is set. The radios are
			// updated with FCanSet off so ByColumnRadioClick does not write it again.
			ByColumnRadio.Checked = FLegend.ItemsOrder == TRtItemsOrder.ByColumn;
			ByRowRadio.Checked = FLegend.ItemsOrder == TRtItemsOrder.ByRow;
			FCanSet = true;
			UpdateEnabled();
		}
	}
	
	public void ByColumnRadioClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			if ( ByColumnRadio.Checked )
			{
				FLegend.ItemsOrder = TRtItemsOrder.ByColumn;
			}
			else
			{
				FLegend.ItemsOrder = TRtItemsOrder.ByRow;
			}
			// Only the count control that matches the chosen order stays enabled.
			UpdateEnabled();
		}
	}
	
	public void ColumnsUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. The checked
			// conversion to long throws OverflowException for values outside the long range.
			FLegend.Columns = (int)checked((long)Math.Round(ColumnsUpDown.Value));
		}
	}
	
	public void RowsUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Rows = (int)checked((long)Math.Round(RowsUpDown.Value));
		}
	}
	
	public void CornerRoundingUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			// Reads from Sender rather than the field, then mirrors the value into
			// CornerRoundingUpDown with FCanSet off, so the mirror does not re-enter this handler.
			FLegend.CornerRounding = checked((long)Math.Round(((RtFloatEdit.TRtNumericUpDn)Sender).Value));
			FCanSet = false;
			CornerRoundingUpDown.Value = ((RtFloatEdit.TRtNumericUpDn)Sender).Value;
			FCanSet = true;
		}
	}
	
	public void ToBorderUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			// Each distance and size control below is rounded to a whole number the same way
			// before it is stored.
			FLegend.DistanceToBorder = checked((long)Math.Round(ToBorderUpDown.Value));
		}
	}
	
	public void ItemCaptionUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.DistanceItemCaption = checked((long)Math.Round(ItemCaptionUpDown.Value));
		}
	}
	
	public void BetweenColumnsUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.DistanceBetweenColumns = checked((long)Math.Round(BetweenColumnsUpDown.Value));
		}
	}
	
	public void ItemHeightUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.ItemHeight = checked((long)Math.Round(ItemHeightUpDown.Value));
		}
	}
	
	public void ItemWidthUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.ItemWidth = checked((long)Math.Round(ItemWidthUpDown.Value));
		}
	}
	
	public void BetweenLinesUpDownValueChanged(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.DistanceBetweenLines = checked((long)Math.Round(BetweenLinesUpDown.Value));
		}
	}
	
	public void DropShadowCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.DropShadow = DropShadowCheck.Checked;
			// Drop shadow and lowered may be on together only when raised is also on, so turning
			// the shadow on clears a lowered-only border.
			if ( ( DropShadowCheck.Checked && LoweredCheck.Checked && !RaisedCheck.Checked ))
			{
				LoweredCheck.Checked = false;
			}
		}
	}
	
	public void GradientCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.BackgroundGradient.Visible = GradientCheck.Checked;
			SetGradientWin();
		}
	}
	
	public void RaisedCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.BorderRaised = RaisedCheck.Checked;
			// A raised border excludes the frame gradient and the border line, and clears both
			// through their handlers. Turning raised off drops lowered if drop shadow is on,
			// keeping the same rule as DropShadowCheckClick.
			if ( RaisedCheck.Checked )
			{
				FrameGradientCheck.Checked = false;
				BorderLineCheck.Checked = false;
			}
			else if (( DropShadowCheck.Checked && LoweredCheck.Checked ))
			{
				LoweredCheck.Checked = false;
			}
		}
	}
	
	public void LoweredCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.BorderLowered = LoweredCheck.Checked;
			// Lowered excludes the border line, and without raised it also excludes the drop
			// shadow.
			if ( LoweredCheck.Checked )
			{
				BorderLineCheck.Checked = false;
				if ( !RaisedCheck.Checked )
				{
					DropShadowCheck.Checked = false;
				}
			}
		}
	}
	
	public void FrameGradientCheckClick(System.Object Sender)
	{
		if ( FCanSet )
		{
			FLegend.Frame.Gradient.Visible = FrameGradientCheck.Checked;
			// Shows or hides the frame gradient editor and resizes its group, then recolours the
			// dash preview for the new source colour.
			SetBorderWin();
			DoBorderStylesInvalidate(this);
		}
	}
	
	/// <summary>
	/// Colours the dash-style preview background to contrast with the gradient's first colour when
	/// the frame gradient is visible, and with the frame colour otherwise. UpdateControls also
	/// makes it the gradient frame's OnChanged handler.
	/// </summary>
	internal void DoBorderStylesInvalidate(System.Object Sender)
	{
		int i;
		if ( FLegend.Frame.Gradient.Visible )
		{
			i = FLegend.Frame.Gradient.FirstColor;
		}
		else
		{
			i = FLegend.Frame.Color;
		}
		BorderDashStyles.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(i));
		BorderDashStyles.Invalidate();
	}
	
	internal void SetLegend(TRtLegend Value)
	{
		// Controls are refilled only when a different legend is assigned; assigning the same one
		// again does nothing.
		if ( !object.Equals(FLegend, Value) )
		{
			FLegend = Value;
			UpdateControls();
		}
	}
	
	internal void UpdateLayers()
	{
		int i;
		int idx;
		idx = -1;
		// Scans from the end for the last position where the list differs from the default order.
		// Only entries up to that point are stored. Default [A,B,C] with list [B,A,C] gives idx 1
		// and stores [B,A]; a list equal to the default gives idx -1 and leaves the stored order
		// empty.
		for ( i = FDefaultOrder.Count - 1; i >= 0; i-- )
		{
			if ( !object.Equals( FDefaultOrder[i], SeriesListBox.Items.get_Objects(i) ) )
			{
				idx = i;
				break;
			}
		}
		// The clear and the adds are grouped so undo restores the old order in one step.
		if ( FLegend.UndoStack != null )
		{
			FLegend.UndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLegendItemsOrderList"));
		}
		FLegend.ItemsOrderList.Clear();
		i = 0;
		while (i <= idx)
		{
			FLegend.ItemsOrderList.Add( RtIO.Units.RtIO.GetComponentRef(SeriesListBox.Items.get_Objects(i) as System.ComponentModel.Component));
			++i;
		}
		if ( FLegend.UndoStack != null )
		{
			FLegend.UndoStack.StopGroup();
		}
	}
	
	internal void UpdateEnabled()
	{
		RtLegend.TRtLegend qLegend = default;
		qLegend = FLegend;
		ColumnsLab.Enabled = qLegend.ItemsOrder == TRtItemsOrder.ByColumn;
		ColumnsUpDown.Enabled = qLegend.ItemsOrder == TRtItemsOrder.ByColumn;
		RowsLab.Enabled = qLegend.ItemsOrder == TRtItemsOrder.ByRow;
		RowsUpDown.Enabled = qLegend.ItemsOrder == TRtItemsOrder.ByRow;
	}
	
	internal void CheckOrder()
	{
		int i;
		bool ok;
		// The list is rebuilt when its length differs from the legend's item count or when any
		// entry differs from the legend item at the same index.
		ok = FLegend.Items.Count != SeriesListBox.Items.Count;
		if ( !ok )
		{
			for ( i = 0; i <= SeriesListBox.Items.Count - 1; ++i )
			{
				if ( !object.Equals( SeriesListBox.Items.get_Objects(i), FLegend.Items[i] ) )
				{
					ok = true;
					break;
				}
			}
		}
		if ( ok )
		{
			SetList();
		}
	}
	
	internal void SetGradientWin()
	{
		// Resizes the group: taller while the background gradient editor is shown, shorter when it
		// is hidden.
		BackGradientFrame.Visible = GradientCheck.Checked;
		if ( GradientCheck.Checked )
		{
			BackgroundGroup.Height = 200;
		}
		else
		{
			BackgroundGroup.Height = 52;
		}
	}
	
	internal void SetBorderWin()
	{
		FrameGradientFrame.Visible = FrameGradientCheck.Checked;
		if ( FrameGradientCheck.Checked )
		{
			BorderGroup.Height = 221;
		}
		else
		{
			BorderGroup.Height = 75;
		}
	}
	
	public TLegendFrame(Component AOwner) : base(AOwner)
	{
		// FDefaultOrder must exist before SetList, AddRelatedSeries or UpdateLayers run. The font
		// dialog is created with this frame as its owner.
		FDefaultOrder = new TList();
		FontDialog = new RtFontDialog.TRtFontDialog(this);
	}
	
	public override void Destroy()
	{
		if ( !Disposed_ )
		{
			// FDefaultOrder is freed before base.Destroy.
			FDefaultOrder.Free();
			base.Destroy();
			Disposed_ = true;
		}
	}
	
	static private void AddRelatedSeries(TLegendFrame Self, TRtGraph2D AGraph)
	{
		int i;
		int _to;
		_to = AGraph.FRelatedSeries.Count - 1;
		i = 0;
		while (i <= _to)
		{
			// Series already collected from an earlier graph are skipped, so a series shared by
			// several graphs appears only once, at its first position.
			if ( Self.FDefaultOrder.IndexOf( AGraph.FRelatedSeries[i] ) < 0 )
			{
				Self.FDefaultOrder.Add( AGraph.FRelatedSeries[i]);
			}
			++i;
		}
	}
	
	public void SetList()
	{
		int i;
		TRtGraph2D qGraph;
		System.ComponentModel.Component comComponent;
		int vmax;
		int ImageMaxHeight = default;
		ImageMaxHeight = 20;
		SeriesListBox.Items.Clear();
		FDefaultOrder.Clear();
		qGraph = FLegend.Graph;
		// CheckCoupled runs before coupling is read when the graph needs recalculating, and again
		// for the parent graph picked below.
		if ( qGraph.NeedsRecalculate )
		{
			qGraph.CheckCoupled();
		}
		// For a coupled graph, the parent of its primary X axis becomes the root whose series and
		// child series are listed.
		if ( FLegend.Graph.IsCoupledGraph )
		{
			qGraph = (TRtGraph2D)FLegend.Graph.PrimaryXAxis.Parent;
		}
		if ( qGraph.NeedsRecalculate )
		{
			qGraph.CheckCoupled();
		}
		AddRelatedSeries(this, qGraph);
		if ( qGraph.HasChildGraphs )
		{
			for ( i = 0; i <= qGraph.FChildGraphs.Count - 1; ++i )
			{
				AddRelatedSeries(this, qGraph.FChildGraphs[i] as TRtGraph2D);
			}
		}
		// With no related series the order group is hidden, and the list stays empty with no
		// selection.
		OrderGroup.Visible = FDefaultOrder.Count > 0;
		if ( OrderGroup.Visible )
		{
			// Saved order entries come first, but only those still among the graph's series.
			// Remaining series follow in default order.
			if ( FLegend.ItemsOrderList.Count > 0 )
			{
				for ( i = 0; i <= FLegend.ItemsOrderList.Count - 1; ++i )
				{
					comComponent = RtIO.Units.RtIO.GetComponentFromRef(FLegend.ItemsOrderList[i]);
					if ( FDefaultOrder.IndexOf( comComponent ) >= 0 )
					{
						SeriesListBox.Items.AddObject("", comComponent);
					}
				}
			}
			for ( i = 0; i <= FDefaultOrder.Count - 1; ++i )
			{
				if ( SeriesListBox.Items.IndexOfObject( FDefaultOrder[i]) < 0 )
				{
					SeriesListBox.Items.AddObject("", FDefaultOrder[i]);
				}
			}
			// Row height is the tallest series item height, but never under 20; series heights of
			// 16 and 24 give 24.
			for ( i = 0; i <= SeriesListBox.Items.Count - 1; ++i )
			{
				if ( SeriesListBox.Items.get_Objects(i) is RtSeries.TRtSeries )
				{
					vmax = ((RtSeries.TRtSeries)SeriesListBox.Items.get_Objects(i)).GetItemHeight();
					if ( vmax > ImageMaxHeight )
					{
						ImageMaxHeight = vmax;
					}
				}
			}
			SeriesListBox.ItemHeight = ImageMaxHeight;
			SeriesListBox.ItemIndex = 0;
		}
	}
	
	public void UpdateControls()
	{
		RtLegend.TRtLegend qLegend = default;
		// FCanSet stays off for the whole sync, so each control assignment that raises a change
		// event leaves the legend untouched.
		BorderLineWidthUpDown.Height = 22;
		FCanSet = false;
		if ( FLegend != null )
		{
			qLegend = FLegend;
			LegendVisibleCheck.Checked = qLegend.Visible;
			TitleVisibleCheck.Checked = qLegend.CaptionVisible;
			TopDistUpDown.Value = qLegend.CaptionDistanceBefore;
			BottomDistUpDown.Value = qLegend.CaptionDistanceAfter;
			TitleEdit.Font = qLegend.CaptionFont;
			TitleEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(qLegend.CaptionColor);
			TitleColorPick.ActiveColor = qLegend.CaptionColor;
			TitleEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(TitleEdit.Font.Color));
			TitleEdit.Caption = qLegend.Caption;
			TitleColorPick.ActiveColor = qLegend.CaptionColor;
			TitleLeftRadio.Checked = qLegend.CaptionAlignment == TAlignment.taLeftJustify;
			TitleCenterRadio.Checked = qLegend.CaptionAlignment == TAlignment.taCenter;
			TitleRightRadio.Checked = qLegend.CaptionAlignment == TAlignment.taRightJustify;
			TitleEdit.Alignment = qLegend.CaptionAlignment;
			BorderLineCheck.Checked = qLegend.Frame.Visible;
			BorderDashStyles.DashStyle = qLegend.Frame.DashStyle;
			BorderDashStyles.LineWidth = qLegend.Frame.Width;
			BorderDashStyles.LineColor = qLegend.Frame.Color;
			BorderLineWidthUpDown.Value = qLegend.Frame.Width;
			BorderLineColorPick.ActiveColor = qLegend.Frame.Color;
			FontColorPick.ActiveColor = qLegend.ForeColor;
			BackColorPick.ActiveColor = qLegend.BackColor;
			PositionCombo.ItemIndex = (byte)qLegend.Position;
			ByColumnRadio.Checked = qLegend.ItemsOrder == TRtItemsOrder.ByColumn;
			ByRowRadio.Checked = qLegend.ItemsOrder == TRtItemsOrder.ByRow;
			ColumnsUpDown.Value = qLegend.Columns;
			RowsUpDown.Value = qLegend.Rows;
			UpdateEnabled();
			CornerRoundingUpDown.Value = qLegend.CornerRounding;
			ToBorderUpDown.Value = qLegend.DistanceToBorder;
			ItemCaptionUpDown.Value = qLegend.DistanceItemCaption;
			BetweenColumnsUpDown.Value = qLegend.DistanceBetweenColumns;
			ItemHeightUpDown.Value = qLegend.ItemHeight;
			ItemWidthUpDown.Value = qLegend.ItemWidth;
			BetweenLinesUpDown.Value = qLegend.DistanceBetweenLines;
			DropShadowCheck.Checked = qLegend.DropShadow;
			RaisedCheck.Checked = qLegend.BorderRaised;
			LoweredCheck.Checked = qLegend.BorderLowered;
			FrameGradientCheck.Checked = qLegend.Frame.Gradient.Visible;
			// Each gradient frame gets the undo stack before it is given the gradient it edits.
			FrameGradientFrame.FUndoStack = FUndoStack;
			FrameGradientFrame.Gradient = qLegend.Frame.Gradient;
			BorderDashStyles.UseLineSettings = qLegend.Frame;
			// Edits in the frame gradient editor then refresh the dash-style preview colour.
			FrameGradientFrame.set_OnChanged(DoBorderStylesInvalidate);
			DoBorderStylesInvalidate(this);
			GradientCheck.Checked = qLegend.BackgroundGradient.Visible;
			BackGradientFrame.FUndoStack = FUndoStack;
			BackGradientFrame.Gradient = qLegend.BackgroundGradient;
			SetBorderWin();
			SetGradientWin();
			// Runs last so the series list is rebuilt only when it no longer matches the legend's
			// items.
			CheckOrder();
		}
		FCanSet = true;
	}
	
	/// <summary>
	/// False while UpdateControls or a handler is copying legend values into the controls.
	/// </summary>
	[Browsable(false)]public bool CanSet
	{
		get
		{
			bool Result;
			Result = FCanSet;
			return Result;
		}
	}
	
	[Browsable(false)] public TRtLegend Legend
	{
		get
		{
			TRtLegend Result;
			Result = FLegend;
			return Result;
		}
		set
		{
			SetLegend(value);
		}
	}
	
	static TLegendFrame()
	{
		// Forces the unit class's static constructor to run before this class is used.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLegendEdit.Units.RtLegendEdit).TypeHandle);
	}
}
} // RtLegendEdit
