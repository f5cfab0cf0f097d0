/*
 * Event handlers for a graph editor form that reorder series in a list, enable caption-formatting
 * controls, and push axis settings from the editor controls onto the axes selected in AxesList.
 * Series order can be changed by dragging inside SeriesListBox or with the top, up, down and
 * bottom buttons, and each change is followed by UpdateLayers. The FCanSet flag is shared by most
 * handlers: code that fills the controls programmatically clears it, so the change events those
 * controls raise do not write values back to the graph. Axis edits go to every selected axis, not
 * only FSelectedAxis, and are wrapped in an undo group when FUndoStack exists, so a multi-axis
 * change can be undone as one step.
 */
namespace RtGraphEdit
{
	using System; using System.Drawing; using System.Collections; using System.Diagnostics; using Borland.Vcl; using Borland.Delphi;

	public partial class TGraphEdit : TForm
	{
		/// <summary>
		/// Shift is compared for equality with ssLeft, so the handler does nothing unless the left
		/// button is held with no other button or modifier key. Dragging starts only once the
		/// pointer leaves FDragRect. From then on, FDragOverIdx tracks the item under the pointer
		/// and the cursor shows whether a drop there would move anything.
		/// </summary>
		public void SeriesListBoxMouseMove(object Sender, TShiftState Shift, int X, int Y)
		{
			if (Shift == TShiftState.ssLeft)
			{
				if (FDragging)
				{
					int idx = 0;
					Borland.Vcl.TPoint pt = default;
					pt.X = X;
					pt.Y = Y;
					// With the second argument true, ItemAtPos returns -1 below the last item, and
					// the check below then keeps the last valid target instead of losing it.
					idx = SeriesListBox.ItemAtPos(pt, true);
					if (idx >= 0 && idx != FDragOverIdx)
					{
						FDragOverIdx = idx;
					}
					// Dropping on the starting item would not move anything, so the cursor shows
					// crNo there.
					if (FDragOverIdx == FDragStartIdx)
					{
						SeriesListBox.Cursor = Borland.Vcl.TCursor.crNo;
					}
					else 
					{
						SeriesListBox.Cursor = Borland.Vcl.TCursor.crSizeNS;
					}
					// Leaving the list area overrides the cursor to crNo, which matches the bounds
					// test in SeriesListBoxMouseUp that refuses such a drop.
					if (X < 0 || X > SeriesListBox.Width || Y < 0 || Y > SeriesListBox.Height)
					{
						SeriesListBox.Cursor = Borland.Vcl.TCursor.crNo;
					}
				}
				else if (FDragRect.Right != 0)
				{
					// A nonzero Right marks FDragRect as armed; for example, with the rectangle
					// (10,10)-(14,14), a move to X=16 turns the press into a drag, while a move to
					// X=12 does not.
					if (X < FDragRect.Left || X > FDragRect.Right || Y < FDragRect.Top || Y > FDragRect.Bottom)
					{
						FDragging = true;
					}
				}
			}
		}

		/// <summary>
		/// Every drag is ended here: the cursor is reset and FDragRect is zeroed so the next mouse
		/// move cannot restart a drag without a new rectangle. The item moves only when the drop is
		/// inside the list and both indices are valid and differ.
		/// </summary>
		public void SeriesListBoxMouseUp(object Sender, Borland.Vcl.TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (FDragging)
			{
				SeriesListBox.Cursor = Borland.Vcl.TCursor.crDefault;
				FDragRect.Left = 0;
				FDragRect.Top = 0;
				FDragRect.Right = 0;
				FDragRect.Bottom = 0;
				FDragging = false;
				// For example, with start 3 and target 1 inside the list, item 3 moves to index 1,
				// the old items 1 and 2 shift down one place, and the moved item stays selected.
				if (FDragStartIdx != FDragOverIdx && X >= 0 && X <= SeriesListBox.Width && Y >= 0 && Y <= SeriesListBox.Height && FDragStartIdx >= 0 && FDragOverIdx >= 0)
				{
					SeriesListBox.Items.Move(FDragStartIdx, FDragOverIdx);
					SeriesListBox.ItemIndex = FDragOverIdx;
					UpdateLayers();
				}
			}
		}

		/// <summary>
		/// n1 &gt; 0 rules out both no selection (-1) and an item already at the top.
		/// </summary>
		public void TopButtonClick(object Sender)
		{
			int n1 = SeriesListBox.ItemIndex;
			if (n1 > 0)
			{
				SeriesListBox.Items.Move(n1, 0);
				SeriesListBox.ItemIndex = 0;
				UpdateLayers();
			}
		}

		public void UpButtonClick(object Sender)
		{
			int n1 = SeriesListBox.ItemIndex;
			if (n1 > 0)
			{
				SeriesListBox.Items.Move(n1, n1-1);
				SeriesListBox.ItemIndex = n1-1;
				UpdateLayers();
			}
		}

		/// <summary>
		/// The item must be selected and not already last; for example, with 5 items, index 3 moves
		/// to 4, while index 4 is left alone.
		/// </summary>
		public void DownButtonClick(object Sender)
		{
			int n1 = SeriesListBox.ItemIndex;
			if (n1 >= 0 && n1 < SeriesListBox.Items.Count-1)
			{
				SeriesListBox.Items.Move(n1, n1+1);
				SeriesListBox.ItemIndex = n1+1;
				UpdateLayers();
			}
		}

		/// <summary>
		/// Uses the same bounds as DownButtonClick, but sends the item straight to the last index.
		/// </summary>
		public void BottomButtonClick(object Sender)
		{
			int n1 = SeriesListBox.ItemIndex;
			if (n1 >= 0 && n1 < SeriesListBox.Items.Count-1)
			{
				SeriesListBox.Items.Move(n1, SeriesListBox.Items.Count-1);
				SeriesListBox.ItemIndex = SeriesListBox.Items.Count-1;
				UpdateLayers();
			}
		}

		/// <summary>
		/// Runs during action updates and records the active TRtCaptionEdit in FSelectedEdit.
		/// FSelectedEdit is not cleared when focus moves away, so the colour picker and font combo
		/// still act on the last caption edit that was active. The style buttons are enabled only
		/// while such an edit holds focus.
		/// </summary>
		public void ApplicationEventsActionUpdate(TBasicAction Action, ref bool Handled)
		{
			bool fTyping = this.ActiveControl is RtCaptionEdit.TRtCaptionEdit;
			if (fTyping)
			{
				FSelectedEdit = (RtCaptionEdit.TRtCaptionEdit) this.ActiveControl;
			}
			BoldButton.Enabled = fTyping;
			ItalicButton.Enabled = fTyping;
			UnderlineButton.Enabled = fTyping;
			StrikeoutButton.Enabled = fTyping;
			SubscriptButton.Enabled = fTyping;
			SuperScriptButton.Enabled = fTyping;
			RtColorPicker.TRtColorPickCombo tmp1c = SelColorPick;
			// The colour picker and font combo also stay enabled while they have focus themselves,
			// because taking focus from the edit would otherwise disable them in the middle of a
			// choice.
			int n2 = (fTyping || (ActiveControl == SelColorPick)) ? 1 : 0;
			tmp1c.Enabled = n2 != 0;
			Borland.Vcl.TComboBox tmp6e = FontsCombo;
			int n3 = (fTyping || ActiveControl == FontsCombo) ? 1 : 0;
			tmp6e.Enabled = n3 != 0;
			Handled = true;
		}

		/// <summary>
		/// This handler and the five toggles after it flip one style flag on FSelectedEdit, which
		/// ApplicationEventsActionUpdate set when the button was last enabled.
		/// </summary>
		public void BoldButtonClick(object Sender)
		{
			FSelectedEdit.Bold = !FSelectedEdit.Bold;
		}

		public void ItalicButtonClick(object Sender)
		{
			FSelectedEdit.Italic = !FSelectedEdit.Italic;
		}

		public void UnderlineButtonClick(object Sender)
		{
			FSelectedEdit.Underline = !FSelectedEdit.Underline;
		}

		public void StrikeoutButtonClick(object Sender)
		{
			FSelectedEdit.Strikeout = !FSelectedEdit.Strikeout;
		}

		public void SubscriptButtonClick(object Sender)
		{
			FSelectedEdit.Subscript = !FSelectedEdit.Subscript;
		}

		public void SuperScriptButtonClick(object Sender)
		{
			FSelectedEdit.Superscript = !FSelectedEdit.Superscript;
		}

		/// <summary>
		/// The FCanSet guard keeps a programmatic update of the picker from recolouring the
		/// selected text.
		/// </summary>
		public void SelColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				FSelectedEdit.SelColor = SelColorPick.AsTColor;
			}
		}

		/// <summary>
		/// Focus goes back to the caption edit, so the next action update counts it as typing again
		/// and keeps the formatting controls enabled.
		/// </summary>
		public void FontsComboSelect(object Sender)
		{
			FSelectedEdit.FontName = FontsCombo.Text;
			FSelectedEdit.SetFocus();
		}

		/// <summary>
		/// Selects the first font whose name starts with the typed character, ignoring case; for
		/// example, typing "t" selects the first name starting with "T". Key itself is left
		/// unchanged.
		/// </summary>
		public void FontsComboKeyPress(object Sender, ref char Key)
		{
			int n1 = 0;
			for (int n2 = n1, _stop2 = unchecked(FontsCombo.Items.Count - 1); n2 <= _stop2; n2++)
			{
				if (Borland.Vcl.Units.SysUtils.UpperCase(FontsCombo.Items.get_Strings(n2)[0].ToString()) == Borland.Vcl.Units.SysUtils.UpperCase(Key.ToString()))
				{
					FontsCombo.ItemIndex = n2;
					break;
				}
			}
		}

		/// <summary>
		/// Owner-draw handler that shows each font name in its own typeface.
		/// </summary>
		public void FontsComboDrawItem(Borland.Vcl.TWinControl Control, int Index, Borland.Vcl.TRect Rect, TOwnerDrawState State)
		{
			FontsCombo.Canvas.FillRect(Rect);
			FontsCombo.Canvas.Font.Name = FontsCombo.Items.get_Strings(Index);
			FontsCombo.Canvas.TextRect(Rect, Rect.Left, Rect.Top, FontsCombo.Items.get_Strings(Index));
		}

		/// <summary>
		/// FCanSet is saved, cleared while the series controls are refilled, and restored at the
		/// end. The CalcError handler is removed from the previous function series only if this
		/// form attached it (FOnErrorSet). It is attached to the new series only when that series
		/// has no handler yet, so an existing handler is never replaced.
		/// </summary>
		public void SeriesListBoxClick(object Sender)
		{
			if (SeriesListBox.ItemIndex >= 0)
			{
				int n2 = 0;
				int n3 = 0;
				bool tmp34 = FCanSet;
				FCanSet = false;
				if ((FSelectedSeries as RtFunctionSeries.TRtFunctionSeries) is RtFunctionSeries.TRtFunctionSeries)
				{
					RtFunctionSeries.TRtFunctionSeries tmp49 = ((RtFunctionSeries.TRtFunctionSeries) FSelectedSeries);
					if (FOnErrorSet)
					{
						FOnErrorSet = false;
						tmp49.set_OnCalculationError(null);
					}
				}
				FSelectedSeries = SeriesListBox.Items.get_Objects(SeriesListBox.ItemIndex) as RtSeries.TRtSeries;
				// In designer mode only, the merge-legend combo lists "(None)" with a null object,
				// followed by every other series stored as its item object.
				if (FAsDesigner)
				{
					MergeLegendItemCombo.Items.Clear();
					MergeLegendItemCombo.Items.AddObject("(None)", null);
					n3 = 0;
					for (n2 = n3; n2 <= SeriesListBox.Count-1; n2++)
					{
						if (SeriesListBox.Items.get_Objects(n2) != FSelectedSeries)
						{
							MergeLegendItemCombo.Items.AddObject("S", SeriesListBox.Items.get_Objects(n2));
						}
					}
				}
				// Band targets are restricted to the other series that are TRtLineSeries; "(None)"
				// with a null object comes first.
				BandToCombo.Items.Clear();
				BandToCombo.Items.AddObject("(None)", null);
				n3 = 0;
				for (n2 = n3; n2 <= SeriesListBox.Count-1; n2++)
				{
					if (SeriesListBox.Items.get_Objects(n2) != FSelectedSeries)
					{
						if (SeriesListBox.Items.get_Objects(n2) is RtSeries.TRtLineSeries)
						{
							BandToCombo.Items.AddObject("S", SeriesListBox.Items.get_Objects(n2));
						}
					}
				}
				if ((FSelectedSeries as RtFunctionSeries.TRtFunctionSeries) is RtFunctionSeries.TRtFunctionSeries)
				{
					RtFunctionSeries.TRtFunctionSeries tmp19d = ((RtFunctionSeries.TRtFunctionSeries) FSelectedSeries);
					if (tmp19d.get_OnCalculationError() == null)
					{
						FOnErrorSet = true;
						tmp19d.set_OnCalculationError(new RtFunctionSeries.TRtCalculationErrorHandler(CalcError));
					}
				}
				UpdateSeriesControls();
				UpdateSeriesGroups();
				FCanSet = tmp34;
			}
		}

		/// <summary>
		/// Unlike the axis handlers, this writes to FGraph directly with no undo group.
		/// </summary>
		public void ZeroOriginCheckClick(object Sender)
		{
			if (FCanSet)
			{
				FGraph.ZeroOrigin = ZeroOriginCheck.Checked;
			}
		}

		/// <summary>
		/// FSelectedAxis becomes the clicked axis, and exactly one of the four position images is
		/// shown to match its Position. FCanSet is off while UpdateAxisControls fills the editors,
		/// so their change events do not write back.
		/// </summary>
		public void AxesListClick(object Sender)
		{
			if (AxesList.ItemIndex >= 0)
			{
				bool tmp19 = FCanSet;
				FCanSet = false;
				FSelectedAxis = AxesList.Items.get_Objects(AxesList.ItemIndex) as RtAxis.TRtAxis;
				BottomAxisImage.Visible = FSelectedAxis.Position == RtAxis.TRtAxisPosition.Bottom;
				TopAxisImage.Visible = FSelectedAxis.Position == RtAxis.TRtAxisPosition.Top;
				LeftAxisImage.Visible = FSelectedAxis.Position == RtAxis.TRtAxisPosition.Left;
				RightAxisImage.Visible = FSelectedAxis.Position == RtAxis.TRtAxisPosition.Right;
				UpdateAxisControls();
				FCanSet = tmp19;
			}
		}

		/// <summary>
		/// The axis handlers share one pattern: when FCanSet is true, open an undo group if
		/// FUndoStack exists, write the control value to every selected entry of AxesList, then
		/// close the group.
		/// </summary>
		public void AxVisibleCheckClick(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisVisibe"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.Visible = AxVisibleCheck.Checked;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
			}
		}

		public void AxTwistedCheckClick(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTwisted"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.Twisted = AxTwistedCheck.Checked;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
			}
		}

		/// <summary>
		/// The checkbox sets both StartEnd and StopEnd to the same mode. The start and stop edits
		/// are then enabled only when FSelectedAxis has a fixed end and is not a slave axis,
		/// whatever the other selected axes hold.
		/// </summary>
		public void AxAutrangeCheckClick(object Sender)
		{
			if (FCanSet)
			{
				int n1 = 0;
				int n2 = 0;
				RtAxis.TRtAxis ax = default;
				RtAxis.TRtAxisEnd ar = default;
				if (AxAutrangeCheck.Checked)
				{
					ar = RtAxis.TRtAxisEnd.AutoRange;
				}
				else 
				{
					ar = RtAxis.TRtAxisEnd.Fixed;
				}
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisAutoRange"));
				}
				for (n2 = n1; n2 <= AxesList.Items.Count-1; n2++)
				{
					if (AxesList.get_Selected(n2))
					{
						ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n2));
						ax.StartEnd = ar;
						ax.StopEnd = ar;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				AxStartEdit.Enabled = FSelectedAxis.StartEnd != RtAxis.TRtAxisEnd.AutoRange && FSelectedAxis.IsSlaveAxis == false;
				AxStopEdit.Enabled = FSelectedAxis.StopEnd != RtAxis.TRtAxisEnd.AutoRange && FSelectedAxis.IsSlaveAxis == false;
			}
		}

		public void AxStartAutoComboSelect(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisStartEnd"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						// ItemIndex is cast straight to TRtAxisEnd, so the combo items must follow
						// the enum declaration order.
						ax.StartEnd = (RtAxis.TRtAxisEnd) AxStartAutoCombo.ItemIndex;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				AxStartEdit.Enabled = FSelectedAxis.StartEnd != RtAxis.TRtAxisEnd.AutoRange && FSelectedAxis.IsSlaveAxis == false;
			}
		}

		public void AxStopAutoComboSelect(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisStopEnd"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.StopEnd = (RtAxis.TRtAxisEnd) AxStopAutoCombo.ItemIndex;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				// After the stop end changes, SetMovingSlitEdits runs as well; the start-end
				// handler does not call it.
				AxStopEdit.Enabled = FSelectedAxis.StopEnd != RtAxis.TRtAxisEnd.AutoRange && FSelectedAxis.IsSlaveAxis == false;
				SetMovingSlitEdits();
			}
		}

		public void AxCaptionVisibleCheckClick(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisCaptionVisible"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.CaptionVisible = AxCaptionVisibleCheck.Checked;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
			}
		}

		public void AxCaptionHorizontalCheckClick(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisHorizontalCaptiononVerticalAxis"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.CaptionHorizontalOnVerticalAxis = AxCaptionHorizontalCheck.Checked;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
			}
		}

		/// <summary>
		/// The dialog starts from the caption font of FSelectedAxis, and nothing changes if it is
		/// cancelled. FCanSet is cleared while the preview and colour picker are refreshed, so the
		/// picker's change event does not recolour every selected axis, and it is set back to true
		/// afterwards.
		/// </summary>
		public void AxCaptionFontButtonClick(object Sender)
		{
			FontDialog.Font = FSelectedAxis.CaptionFont;
			if (FontDialog.Execute())
			{
				FCanSet = false;
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisFont"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.CaptionFont = FontDialog.Font;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				AxCaptionEdit.Font = FontDialog.Font;
				// The preview background is derived from the chosen font colour through
				// ContrastBackGround and converted to a TColor.
				AxCaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(FontDialog.Font.Color));
				// The picker is read back from FSelectedAxis.CaptionColor after the font has been
				// applied to the axes.
				AxCaptionColorPick.ActiveColor = FSelectedAxis.CaptionColor;
				FCanSet = true;
			}
		}

		/// <summary>
		/// Same flow as the caption font, but only Name, Style and Color are copied to
		/// AxRubrixEdit, so the preview keeps its own font size.
		/// </summary>
		public void AxScalingFontButtonClick(object Sender)
		{
			FontDialog.Font = FSelectedAxis.Font;
			if (FontDialog.Execute())
			{
				FCanSet = false;
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisFont"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.Font = FontDialog.Font;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				AxRubrixEdit.Font.Name = FontDialog.Font.Name;
				AxRubrixEdit.Font.Style = FontDialog.Font.Style;
				AxRubrixEdit.Font.Color = FontDialog.Font.Color;
				AxRubrixEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(FontDialog.Font.Color));
				AxScalingNumbersColorPick.ActiveColor = FSelectedAxis.NumbersColor;
				FCanSet = true;
			}
		}

		public void AxCaptionColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisCaptionColor"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.CaptionColor = AxCaptionColorPick.ActiveColor;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				// The preview text takes the stored caption colour, and its background is derived
				// from that colour with ContrastBackGroundARGB.
				AxCaptionEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FSelectedAxis.CaptionColor);
				AxCaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FSelectedAxis.CaptionColor));
			}
		}

		/// <summary>
		/// Left alignment is the default when neither the centre nor the right radio button is
		/// checked.
		/// </summary>
		public void CaptionAlignClicked(object Sender)
		{
			if (FCanSet)
			{
				Borland.Vcl.TAlignment ta = Borland.Vcl.TAlignment.taLeftJustify;
				if (AxCaptionCenterRadio.Checked)
				{
					ta = Borland.Vcl.TAlignment.taCenter;
				}
				else if (AxCaptionRightRadio.Checked)
				{
					ta = Borland.Vcl.TAlignment.taRightJustify;
				}
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisCaptionAlignment"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.CaptionAlignment = ta;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				AxCaptionEdit.Alignment = ta;
			}
		}

		/// <summary>
		/// ItemIndex maps directly to TRtAxisScaling. The start, stop and slit edits switch to
		/// date-time or time-span input only when FSelectedAxis uses DateTime scaling, and
		/// SetScalingGroup runs after the undo group closes.
		/// </summary>
		public void AxScalingComboChange(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisScaling"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.Scaling = (RtAxis.TRtAxisScaling) AxScalingCombo.ItemIndex;
					}
				}

                AxStartEdit.AsDateTime = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
				AxStopEdit.AsDateTime = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
				AxSlitWidthEdit.AsTimeSpan = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
				AxSlitIncrementEdit.AsTimeSpan = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				SetScalingGroup();
			}
		}

		public void AxShowNumbersCheckClick(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisNumbersVisible"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.NumbersVisible = AxShowNumbersCheck.Checked;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
			}
		}

		/// <summary>
		/// The value is written to all selected axes and then read back from FSelectedAxis with
		/// FCanSet off. The edit therefore shows the angle as stored, and setting Value does not
		/// run this handler again.
		/// </summary>
		public void AxCaptionAngleEditValueChanged(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisRubricsAngle"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.RubricsAngle = (float) AxCaptionAngleEdit.Value;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				FCanSet = false;
				AxCaptionAngleEdit.Value = FSelectedAxis.RubricsAngle;
				FCanSet = true;
			}
		}

		public void AxScalingNumbersColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisNumbersColor"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.NumbersColor = AxScalingNumbersColorPick.ActiveColor;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				// Like the caption colour, the numbers preview uses the stored colour for its text
				// and a background derived from it.
				AxRubrixEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FSelectedAxis.NumbersColor);
				AxRubrixEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGroundARGB(FSelectedAxis.NumbersColor));
			}
		}

		/// <summary>
		/// After ForeColor is applied, both tick pickers are refreshed from FSelectedAxis with
		/// FCanSet off. This keeps their change handlers from writing those tick colours back to
		/// every selected axis.
		/// </summary>
		public void AxLineColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisForeColor"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.ForeColor = AxLineColorPick.ActiveColor;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
				FCanSet = false;
				AxMajorTicksColorPick.ActiveColor = FSelectedAxis.MajorTickColor;
				AxMinorTicksColorPick.ActiveColor = FSelectedAxis.TickColor;
				FCanSet = true;
			}
		}

		/// <summary>
		/// Unlike AxLineColorPickChanged, no other controls are refreshed after the major tick
		/// colour is applied.
		/// </summary>
		public void AxMajorTicksColorPickChanged(object Sender)
		{
			if (FCanSet)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMajorTickColor"));
				}
				for (int n1 = 0; n1 <= AxesList.Items.Count-1; n1++)
				{
					if (AxesList.get_Selected(n1))
					{
						RtAxis.TRtAxis ax = ((RtAxis.TRtAxis) AxesList.Items.get_Objects(n1));
						ax.MajorTickColor = AxMajorTicksColorPick.ActiveColor;
					}
				}
				if (FUndoStack != null)
				{
					FUndoStack.StopGroup();
				}
			}
		}
	}
}
