/*
 * Event handlers and property setters for the graph editor form. Each axis edit handler commits
 * one edited value to every axis selected in AxesList. When FUndoStack exists, the writes are
 * wrapped in one undo group. FCanSet acts as a shared guard: while it is false, handlers ignore
 * control changes, because the form is filling its own controls. SetGraphProperties rebuilds the
 * tab pages from the graph, its main graph, its child graphs and its legends, and wires up the
 * undo stack. The option setters act only when the value really changes, and then re-lay out
 * controls or refresh the series page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis;
using RtGraph2D;
using RtLegend;
using RtLegendEdit;
using RtRichLabel;
using RtSeries;
using RtStyles;
using RtUndoStack;

namespace RtGraphEdit {

    public partial class TGraphEdit : TForm {

        /// <summary>
        /// Writes to the selected series only when FCanSet is true. This keeps the checkbox from
        /// writing back while the form is loading values into it.
        /// </summary>
        public void SeriesVisibleCheckClick(object Sender) {
            if (FCanSet) {
                FSelectedSeries.Visible = SeriesVisibleCheck.Checked;
            }
        }

        /// <summary>
        /// Pages other than the axes and series pages are legend pages. They are looked up by the
        /// child name "LegendEdit", and SetList is called to refresh their contents when the page
        /// is shown.
        /// </summary>
        public void SettingsTabChange(object Sender) {
            if (!object.Equals(SettingsTab.ActivePage, AxesPage) && !object.Equals(SettingsTab.ActivePage, SeriesPage)) {
                TControl TempControl = SettingsTab.ActivePage.FindChildControl("LegendEdit");
                if (TempControl is TLegendFrame) {
                    if ((TempControl as TLegendFrame) != null) {
                        (TempControl as TLegendFrame).SetList();
                    }
                }
            }
            // The series page is hidden while SeriesListBox is empty. Its controls are refreshed
            // only when the page is both visible and active, so switching to other tabs skips that
            // work.
            SeriesPage.Visible = SeriesListBox.Items.Count > 0;
            if (SeriesPage.Visible && object.Equals(SettingsTab.ActivePage, SeriesPage)) {
                UpdateSeriesControls();
            }
        }

        public void AxesPageShow(object Sender) {
            // Selects the focused entry when nothing is selected. The commit handlers below act
            // only on selected axes, so with no selection an edit would change nothing.
            if (AxesList.SelCount == 0) {
                AxesList.set_Selected(AxesList.ItemIndex, true);
            }
        }

        public void FormCreate(object Sender) {
            // Takes the application main form's font when one exists, but caps its size at 9 so
            // the editor layout still fits.
            if (Forms.Application != null && Forms.Application.MainForm != null) {
                Font = Forms.Application.MainForm.Font;
                if (Font.Size > 9) {
                    Font.Size = 9;
                }
            }
            // Counted loop over all owned components. The end value is raised from count-1 to
            // count before the loop, and the whole loop is skipped when there are no components.
            // For example, with 3 components i_ runs 0, 1, 2. Scroll boxes, panels and group boxes
            // get ParentBackground so they show their parent's background.
            int tempForEnd_ = TComponentHelper.get_ComponentCount(this) - 1;
            int i_ = 0;
            if (tempForEnd_ >= i_) {
                tempForEnd_++;
                do {
                    if (TComponentHelper.get_Components(this, i_) is TScrollBox) {
                        ((TScrollBox)TComponentHelper.get_Components(this, i_)).ParentBackground = true;
                    }
                    if (TComponentHelper.get_Components(this, i_) is TPanel) {
                        ((TPanel)TComponentHelper.get_Components(this, i_)).ParentBackground = true;
                    }
                    if (TComponentHelper.get_Components(this, i_) is TGroupBox) {
                        ((TGroupBox)TComponentHelper.get_Components(this, i_)).ParentBackground = true;
                    }
                } while (++i_ != tempForEnd_);
            }
        }

        public void AxStartEditDblClick(object Sender) {
            // Commits AxStartEdit to every selected axis. The check compares only against
            // FSelectedAxis. When that axis already holds the value, nothing is written to any
            // selected axis, even ones whose Start differs.
            if (FCanSet) {
                if (AxStartEdit.Value != FSelectedAxis.Start) {
                    // StartGroup and StopGroup bracket the loop, so all the per-axis writes in
                    // between form one group on the undo stack.
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisStart"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                // Each AxesList entry carries its TRtAxis in Items.Objects. The
                                // loop writes to that object, not to the list text.
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.Start = AxStartEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void AxStopEditDblClick(object Sender) {
            // Same commit pattern as the Start handler, applied to each selected axis's Stop
            // property.
            if (FCanSet) {
                if (AxStopEdit.Value != FSelectedAxis.Stop) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisStop"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.Stop = AxStopEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void AxSlitWidthEditDblClick(object Sender) {
            // Same commit pattern, writing AxSlitWidthEdit to MovingSlitWidth on each selected
            // axis. It is skipped when FSelectedAxis already matches.
            if (FCanSet) {
                if (AxSlitWidthEdit.Value != FSelectedAxis.MovingSlitWidth) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMovingSlitWidth"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.MovingSlitWidth = AxSlitWidthEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void AxSlitIncrementEditDblClick(object Sender) {
            // Same commit pattern, writing AxSlitIncrementEdit to MovingSlitIncrement on each
            // selected axis.
            if (FCanSet) {
                if (AxSlitIncrementEdit.Value != FSelectedAxis.MovingSlitIncrement) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMovingSlitIncrement"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.MovingSlitIncrement = AxSlitIncrementEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void AxMajorTicksPartEditDblClick(object Sender) {
            // Same commit pattern, writing AxMajorTicksPartEdit to MajorTickPart on each selected
            // axis.
            if (FCanSet) {
                if (AxMajorTicksPartEdit.Value != FSelectedAxis.MajorTickPart) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMajorTickPart"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.MajorTickPart = AxMajorTicksPartEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void AxMinorTicksPartEditDblClick(object Sender) {
            // The minor-ticks edit maps to the axis property TickPart. It follows the same
            // compare, group and loop pattern as the other handlers.
            if (FCanSet) {
                if (AxMinorTicksPartEdit.Value != FSelectedAxis.TickPart) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTickPart"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.TickPart = AxMinorTicksPartEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void AxNumbersPartEditDblClick(object Sender) {
            // The numbers edit maps to the axis property LabelPart. It follows the same compare,
            // group and loop pattern.
            if (FCanSet) {
                if (AxNumbersPartEdit.Value != FSelectedAxis.LabelPart) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisLabelPart"));
                    }
                    int tempForEnd_ = AxesList.Items.Count - 1;
                    int i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.LabelPart = AxNumbersPartEdit.Value;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void SlaveOffsetEditDblClick(object Sender) {
            // Unlike the other axis edits, the slave offset is written only to FSelectedAxis.
            // There is no undo group and no check for an equal value.
            if (FCanSet) {
                FSelectedAxis.SlaveOffset = SlaveOffsetEdit.Value;
            }
        }

        public void SlaveSlopeEditDblClick(object Sender) {
            // Like the slave offset, the slave slope is written only to FSelectedAxis, with no
            // undo group and no check for an equal value.
            if (FCanSet) {
                FSelectedAxis.SlaveSlope = SlaveSlopeEdit.Value;
            }
        }

        public void AxCaptionEditDblClick(object Sender) {
            // There is no check for an equal value here. Every commit opens an undo group and
            // writes the caption to each selected axis.
            if (FCanSet) {
                if (FUndoStack != null) {
                    FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisCaption"));
                }
                int tempForEnd_ = AxesList.Items.Count - 1;
                int i_ = 0;
                if (tempForEnd_ >= i_) {
                    tempForEnd_++;
                    do {
                        if (AxesList.get_Selected(i_)) {
                            TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                            TempItem.Caption = AxCaptionEdit.Caption;
                        }
                    } while (++i_ != tempForEnd_);
                }
                if (FUndoStack != null) {
                    FUndoStack.StopGroup();
                }
            }
        }

        public void AxCaptionEditKeyPress(object Sender, ref char Key) {
            // Pressing Enter ('\r') in the caption edit commits it the same way a double-click
            // does.
            if (Key == '\r') {
                AxCaptionEditDblClick(Sender);
            }
        }

        public void AxRubrixEditDblClick(object Sender) {
            int I = 0;
            int EP = 0;
            TRtAxis TempItem = null;
            // Replaces each selected axis's Rubrics with one entry per carriage-return-separated
            // segment of AxRubrixEdit.Caption. The list is cleared first, so committing again
            // replaces the entries rather than adding to them.
            if (FCanSet) {
                if (FUndoStack != null) {
                    FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisRubrics"));
                }
                int tempForEnd_ = AxesList.Items.Count - 1;
                int i_ = 0;
                if (tempForEnd_ >= i_) {
                    tempForEnd_++;
                    do {
                        if (AxesList.get_Selected(i_)) {
                            TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                            TempItem.Rubrics.Clear();
                            I = 1;
                            do {
                                AnsiString CarriageReturn = new AnsiString();
                                CarriageReturn.Data = new byte[] { 13 };
                                AnsiString CaptionText = new AnsiString();
                                CaptionText.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(AxRubrixEdit.Caption);
                                EP = StrUtils.PosEx(CarriageReturn, CaptionText, I);
                                // When no further separator exists, the count passed is the whole
                                // caption length rather than the remaining length.
                                if (EP == 0) {
                                    TempItem.Rubrics.Add(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(AxRubrixEdit.Caption, I, AxRubrixEdit.Caption?.Length ?? 0));
                                } else {
                                    TempItem.Rubrics.Add(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(AxRubrixEdit.Caption, I, EP - I));
                                }
                                I = EP + 1;
                            } while (EP != 0);
                        }
                    } while (++i_ != tempForEnd_);
                }
                if (FUndoStack != null) {
                    FUndoStack.StopGroup();
                }
            }
        }

        public void AxRubrixEditKeyPress(object Sender, ref char Key) {
            // Pressing Enter commits the rubric text the same way a double-click does.
            if (Key == '\r') {
                AxRubrixEditDblClick(Sender);
            }
        }

        public void MergeLegendItemComboDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State) {
            Graphics TempCanvas = null;
            TRtLegendItemDrawArgs TempArgs = new TRtLegendItemDrawArgs();
            TRtRichCaptionRec TempInfo = new TRtRichCaptionRec();
            Rectangle Area = default(Rectangle);
            TColor BackColor = 0;
            TColor TextColor = 0;
            // Owner-draw handler for MergeLegendItemCombo. It draws a symbol area plus a caption
            // for each entry and ignores indexes outside the item list.
            if (Index >= 0 && Index < (Control as TComboBox).Items.Count) {
                // A GDI+ Graphics is built on the combo canvas handle for antialiased drawing. The
                // finally block frees it even if drawing fails.
                TempCanvas = Graphics.FromHdc(new IntPtr((int)((Control as TComboBox).Canvas.Handle)));
                TempCanvas.SmoothingMode = SmoothingMode.HighQuality;
                try {
                    // Selected entries use the system highlight colors, and others use the combo's
                    // own color and font color. The item rectangle is filled with the background
                    // color before anything is drawn on it.
                    if ((State & TOwnerDrawState.odSelected) != 0) {
                        BackColor = TColor.clHighlight;
                        TextColor = TColor.clHighlightText;
                    } else {
                        BackColor = (Control as TComboBox).Color;
                        TextColor = (Control as TComboBox).Font.Color;
                    }
                    (Control as TComboBox).Canvas.Brush.Color = BackColor;
                    (Control as TComboBox).Canvas.FillRect(Rect);
                    TempArgs.Graphics = TempCanvas;
                    // The symbol box is inset 2 pixels from the left and 1 from the top. It is 46
                    // pixels wide and ItemHeight-3 tall.
                    TempArgs.Rect.Y = Rect.Top + 1;
                    TempArgs.Rect.X = Rect.Left + 2;
                    TempArgs.Rect.Width = 46;
                    TempArgs.Rect.Height = (Control as TComboBox).ItemHeight - 3;
                    TempArgs.Index = Index;
                    // Entry 0 gets no symbol. Every other entry holds a TRtSeries object, which
                    // draws its own list symbol into TempArgs.
                    if (Index > 0) {
                        ((TRtSeries)(Control as TComboBox).Items.get_Objects(Index)).DrawListItem(TempArgs);
                    }
                    Area.X = Rect.Left;
                    Area.Y = Rect.Top;
                    Area.Width = Rect.Right - Rect.Left;
                    Area.Height = Rect.Bottom - Rect.Top;
                    // Clipping to the item rectangle keeps the caption from painting into
                    // neighbouring entries.
                    TempCanvas.SetClip(Area, CombineMode.Replace);
                    TempInfo.Angle = 0;
                    TempInfo.Align = TRtContentAlignment.MiddleLeft;
                    TempInfo.Font = PoliFormulaLab.Font;
                    TempInfo.FColorOverride = RtGDI.Units.RtGDI.TColorToARGB(TextColor);
                    // Entry 0 shows its list string. The other entries show the text from their
                    // series object's ToString.
                    if (Index == 0) {
                        TempInfo.Caption = (Control as TComboBox).Items.get_Strings(Index);
                    } else {
                        TempInfo.Caption = ((Control as TComboBox).Items.get_Objects(Index) as TRtSeries).ToString();
                    }
                    // The caption starts 50 pixels from the left, just past the 2+46 pixel symbol
                    // box. It is centred vertically with MiddleLeft alignment. For example, Top=20
                    // and Bottom=36 give Y=28.
                    TempInfo.X = (Rect.Left + 50);
                    TempInfo.Y = (float)(((Rect.Top + Rect.Bottom) / 2.0));
                    TempInfo.PaintGr(TempCanvas);
                } finally {
                    TObjectHelper.Free(TempCanvas);
                }
            }
        }

        public void FormActivate(object Sender) {
            // Re-reads the graph into the controls each time the form is activated, except in
            // designer mode or while the form is already being filled.
            if (FCanSet && !FAsDesigner) {
                UpdateControls();
            }
        }

        public void LabelsDistanceEditDblClick(object Sender) {
            int tempForEnd_ = 0;
            int i_ = 0;
            if (FCanSet) {
                // Same commit pattern as the other axis edits. Here the loop counter is advanced
                // explicitly, and the value is narrowed to float for LabelDistanceFactor.
                if (LabelsDistanceEdit.Value != FSelectedAxis.LabelDistanceFactor) {
                    if (FUndoStack != null) {
                        FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisLabelDistanceFactor"));
                    }
                    tempForEnd_ = AxesList.Items.Count - 1;
                    i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_ = tempForEnd_ + 1;
                        do {
                            if (AxesList.get_Selected(i_)) {
                                TRtAxis TempItem = (TRtAxis)AxesList.Items.get_Objects(i_);
                                TempItem.LabelDistanceFactor = (float)(LabelsDistanceEdit.Value);
                            }
                            i_ = i_ + 1;
                        } while (i_ != tempForEnd_);
                    }
                    if (FUndoStack != null) {
                        FUndoStack.StopGroup();
                    }
                }
            }
        }

        public void NormalRadioClick(object Sender) {
            // Checking the Normal radio turns the area gradient off and unchecks all three
            // gradient style radios. Unchecking it turns the gradient on and re-checks the radio
            // that matches the stored gradient style. SetGradientWin then updates the gradient
            // controls.
            if (FCanSet) {
                FSelectedSeries.Area.Gradient.Visible = !NormalRadio.Checked;
                if (NormalRadio.Checked) {
                    AreaGradientFrame.LinearRadio.Checked = false;
                    AreaGradientFrame.RadialRadio.Checked = false;
                    AreaGradientFrame.EllipticalRadio.Checked = false;
                } else {
                    switch (FSelectedSeries.Area.Gradient.Style) {
                        case TRtGradientStyle.Linear:
                            AreaGradientFrame.LinearRadio.Checked = true;
                            break;
                        case TRtGradientStyle.Radial:
                            AreaGradientFrame.RadialRadio.Checked = true;
                            break;
                        case TRtGradientStyle.Elliptical:
                            AreaGradientFrame.EllipticalRadio.Checked = true;
                            break;
                    }
                }
                SetGradientWin();
            }
        }

        public void GradientRadioClick(object Sender) {
            if (FCanSet) {
                // FCanSet is cleared while NormalRadio is unchecked and the frame reacts. Any
                // handler that this triggers then sees the guard and does not write back. The
                // guard is restored at the end.
                FCanSet = false;
                NormalRadio.Checked = false;
                AreaGradientFrame.RadioChanged(Sender);
                FSelectedSeries.Area.Gradient.Visible = true;
                SetGradientWin();
                FCanSet = true;
            }
        }

        public void LineGradientCheckClick(object Sender) {
            if (FCanSet) {
                // Toggles the line gradient, then repaints the dash-style previews and updates the
                // line gradient controls and the series groups so they match.
                FSelectedSeries.Line.Gradient.Visible = LineGradientCheck.Checked;
                DoSeriesDashStylesInvalidate(this);
                SetLineGradientWin();
                UpdateSeriesGroups();
            }
        }

        public void MergeLegendItemComboSelect(object Sender) {
            if (FCanSet) {
                // The `as` cast gives null for an entry without a series object, such as entry 0.
                // That clears MergeLegendItemWith.
                FSelectedSeries.MergeLegendItemWith = MergeLegendItemCombo.Items.get_Objects(MergeLegendItemCombo.ItemIndex) as TRtSeries;
            }
        }

        public void BandToComboSelect(object Sender) {
            if (FCanSet) {
                // The selected series is cast directly to TRtLineSeries, so this handler expects a
                // line series to be selected.
                TRtLineSeries TempSeries = (TRtLineSeries)(FSelectedSeries);
                TempSeries.DrawBandTo = BandToCombo.Items.get_Objects(BandToCombo.ItemIndex) as TRtLineSeries;
                // The area checkbox can be changed only when entry 0 is chosen. Whenever a band
                // target is set, the area is forced on.
                SeriesAreaCheck.Enabled = BandToCombo.ItemIndex == 0;
                if (TempSeries.DrawBandTo != null) {
                    SeriesAreaCheck.Checked = true;
                }
            }
        }

        internal void SetGraph(TRtGraph2D Value) {
            // Acts only on a real change of graph. In designer mode it clears whatever undo stack
            // SetGraphProperties has just wired up, so the new graph starts with an empty history.
            if (!object.Equals(FGraph, Value)) {
                FGraph = Value;
                SetGraphProperties();
                if (FAsDesigner && FUndoStack != null) {
                    FUndoStack.Clear();
                }
            }
        }

        internal void SetAsDesigner(bool Value) {
            // Designer mode changes the toolbars, the merge combo, the caption group height and
            // how the undo stack is chosen, so the whole property set is rebuilt.
            if (Value != FAsDesigner) {
                FAsDesigner = Value;
                SetGraphProperties();
            }
        }

        internal void SetExtendedAxisOptions(bool Value) {
            // Extended mode shows the start and stop auto combos, the end-rounding combo and the
            // slave options, and hides the plain autorange checkbox. The ticks panel grows from
            // 149 to 182 pixels, and the moving-slit and scaling layouts are recomputed.
            if (Value != FExtendedAxisOptions) {
                FExtendedAxisOptions = Value;
                AxStartAutoCombo.Visible = Value;
                AxStopAutoCombo.Visible = Value;
                AxAutrangeCheck.Visible = !Value;
                AxEndRoundingCombo.Visible = Value;
                if (Value) {
                    AxTicksPanel.Height = 182;
                } else {
                    AxTicksPanel.Height = 149;
                }
                AxSlaveOptionsGroup.Visible = Value;
                SetMovingSlitEdits();
                SetScalingGroup();
            }
        }

        internal void SetExtendedBarLabelOptions(bool Value) {
            // Shows or hides the label source and format controls, then recomputes the label group
            // height so it fits them.
            if (Value != FExtendedBarLabelOptions) {
                FExtendedBarLabelOptions = Value;
                LabFromLab.Visible = Value;
                LabFromValueRadio.Visible = Value;
                LabFromCaptionsRadio.Visible = Value;
                LabFormatLab.Visible = Value;
                SetLabelGroupHeight();
            }
        }

        internal void SetInteractiveCalculationRanges(bool Value) {
            // When a graph is attached, the series list click handler is re-run so the series page
            // reflects the new setting.
            if (Value != FInteractiveCalculationRanges) {
                FInteractiveCalculationRanges = Value;
                if (FGraph != null) {
                    SeriesListBoxClick(this);
                }
            }
        }

        internal void SetShowFitCovariance(bool Value) {
            // Same pattern: the series page is refreshed through SeriesListBoxClick when a graph
            // is attached.
            if (Value != FShowFitCovariance) {
                FShowFitCovariance = Value;
                if (FGraph != null) {
                    SeriesListBoxClick(this);
                }
            }
        }

        internal void SetShowOutliersSupport(bool Value) {
            // Same pattern: the series page is refreshed through SeriesListBoxClick when a graph
            // is attached.
            if (Value != FShowOutliersSupport) {
                FShowOutliersSupport = Value;
                if (FGraph != null) {
                    SeriesListBoxClick(this);
                }
            }
        }

        internal void SetZoomScrollPanningOptions(bool Value) {
            // Only stores the flag. No control is updated here.
            if (Value != FZoomScrollPanningOptions) {
                FZoomScrollPanningOptions = Value;
            }
        }

        internal void SetGraphProperties() {
            // Rebuilds the whole settings UI for FGraph. It removes the old extra pages, resolves
            // the main graph, chooses and hooks the undo stack, then adds legend and graph pages
            // while FCanSet is off.
            if (FGraph != null) {
                TRtGraph2D Main = null;
                bool SameUndo = false;
                int tempForEnd_ = 0;
                int i_ = 0;
                SettingsTab.Visible = true;
                // A legend can be added only while the graph has no related legends.
                AddLegendButton.Enabled = FGraph.FRelatedLegends.Count == 0;
                {
                    // Frees every page except the axes and series pages. It walks from the last
                    // index down to 0 because freeing a page shifts the pages after it.
                    int i_2 = SettingsTab.PageCount - 1;
                    if (i_2 >= 0) {
                        do {
                            if (!object.Equals(SettingsTab.get_Pages(i_2), AxesPage)) {
                                if (!object.Equals(SettingsTab.get_Pages(i_2), SeriesPage)) {
                                    SettingsTab.get_Pages(i_2).Free();
                                }
                            }
                        } while (--i_2 != -1);
                    }
                }
                // Coupling is recomputed before IsCoupledGraph and HasChildGraphs are read, so
                // those values are current.
                if (FGraph.NeedsRecalculate) {
                    FGraph.CheckCoupled();
                }
                Main = FGraph;
                // For a coupled graph, the main graph is the parent of its primary X axis. Undo,
                // child graph and page setup all work from that main graph.
                if (FGraph.IsCoupledGraph) {
                    Main = FGraph.PrimaryXAxis.Parent as TRtGraph2D;
                }
                if (Main.NeedsRecalculate) {
                    Main.CheckCoupled();
                }
                TRtUndoStack TempUndo = Main.UndoStack;
                // SameUndo stays true only if every child graph shares the main graph's undo
                // stack.
                SameUndo = true;
                if (Main.HasChildGraphs) {
                    tempForEnd_ = Main.FChildGraphs.Count - 1;
                    i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            if (!object.Equals((Main.FChildGraphs.get_Items(i_) as TRtGraph2D).UndoStack, TempUndo)) {
                                SameUndo = false;
                            }
                        } while (++i_ != tempForEnd_);
                    }
                }
                // A stack this form created and owns is freed when the graph uses a different one.
                // FreeAndNil leaves FUndoStack null afterwards.
                if (!object.Equals(TempUndo, FUndoStack) && FUndoStack != null && object.Equals(TComponentHelper.get_Owner(FUndoStack), this)) {
                    object TempObj = FUndoStack;
                    SysUtils.FreeAndNil(ref TempObj);
                    FUndoStack = TempObj as TRtUndoStack;
                }
                // The form creates its own stack only if the graph has none, all child graphs
                // agree, and the main graph is in the designing state. That stack is then given to
                // the main graph and each child graph.
                if (TempUndo == null && SameUndo && (TComponentHelper.get_ComponentState(Main) & TComponentState.csDesigning) != 0) {
                    if (FUndoStack == null) {
                        FUndoStack = new TRtUndoStack(this);
                    }
                    Main.UndoStack = FUndoStack;
                    if (Main.HasChildGraphs) {
                        tempForEnd_ = Main.FChildGraphs.Count - 1;
                        i_ = 0;
                        if (tempForEnd_ >= i_) {
                            tempForEnd_ = tempForEnd_ + 1;
                            do {
                                (Main.FChildGraphs.get_Items(i_) as TRtGraph2D).UndoStack = FUndoStack;
                            } while (++i_ != tempForEnd_);
                        }
                    }
                } else {
                    // Otherwise the form uses the graph's stack, which may be null. It keeps the
                    // stack's previous OnUndo and OnRedo handlers in mOldUndo and mOldRedo before
                    // replacing them.
                    FUndoStack = TempUndo;
                    if (FUndoStack != null) {
                        mOldUndo = FUndoStack.get_OnUndo();
                        mOldRedo = FUndoStack.get_OnRedo();
                    }
                }
                if (FUndoStack != null) {
                    // The stack is disabled while the controls are filled and re-enabled at the
                    // end. The form's MyUndo and MyRedo are hooked to its undo and redo events.
                    FUndoStack.Enabled = false;
                    FUndoStack.set_OnUndo(new TNotifyEvent(MyUndo));
                    FUndoStack.set_OnRedo(new TNotifyEvent(MyRedo));
                }
                UndoBtn.UndoStack = FUndoStack;
                RedoBtn.UndoStack = FUndoStack;
                // FCanSet is false from here until near the end. Control changes made while
                // filling the form therefore do not write back into the graph.
                FCanSet = false;
                UpdateCombos();
                MergeLegendItemCombo.Visible = FAsDesigner;
                MergeWithLab.Visible = FAsDesigner;
                if (FAsDesigner) {
                    // The caption group is taller in designer mode (99 pixels instead of 72) to
                    // fit the merge combo and its label.
                    SeriesCaptionGroup.Height = 99;
                } else {
                    SeriesCaptionGroup.Height = 72;
                }
                // A coupled graph, a graph with children, or more than two axes forces ZeroOrigin
                // off and locks the checkbox.
                if (FGraph.IsCoupledGraph || Main.HasChildGraphs || AxesList.Items.Count > 2) {
                    FGraph.ZeroOrigin = false;
                    ZeroOriginCheck.Enabled = false;
                } else {
                    ZeroOriginCheck.Enabled = true;
                }
                // One page is added per legend of this graph. A coupled graph also gets pages for
                // its main graph's legends.
                if (FGraph.FRelatedLegends != null) {
                    tempForEnd_ = FGraph.FRelatedLegends.Count - 1;
                    i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            AddLegendPage(FGraph.FRelatedLegends.get_Items(i_) as TRtLegend);
                        } while (++i_ != tempForEnd_);
                    }
                }
                if (FGraph.IsCoupledGraph) {
                    tempForEnd_ = Main.FRelatedLegends.Count - 1;
                    i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            AddLegendPage(Main.FRelatedLegends.get_Items(i_) as TRtLegend);
                        } while (++i_ != tempForEnd_);
                    }
                }
                // One graph page is added for the main graph and one for each child graph.
                AddGraphPage(Main);
                if (Main.HasChildGraphs) {
                    tempForEnd_ = Main.FChildGraphs.Count - 1;
                    i_ = 0;
                    if (tempForEnd_ >= i_) {
                        tempForEnd_++;
                        do {
                            AddGraphPage(Main.FChildGraphs.get_Items(i_) as TRtGraph2D);
                        } while (++i_ != tempForEnd_);
                    }
                }
                DesignToolBar.Visible = FAsDesigner;
                AddToolBar.Visible = FAsDesigner;
                if (FAsDesigner) {
                    AddToolBar.ButtonHeight = DesignToolBar.ButtonHeight;
                    UndolBar.ButtonHeight = DesignToolBar.ButtonHeight;
                    // The design toolbar is sized to the axis and series buttons plus 50 pixels.
                    // The other toolbars take its button height.
                    DesignToolBar.SetBounds(DesignToolBar.Left, 0, AxisButton.Width + SeriesButton.Width + 50, DesignToolBar.ButtonHeight);
                }
                // The second toolbar row is needed only when there is an undo stack to show or the
                // form is in designer mode.
                SecondLineToolbarsPanel.Visible = (FUndoStack != null || FAsDesigner);
                ZeroOriginCheck.Checked = FGraph.ZeroOrigin;
                FCanSet = true;
                if (FUndoStack != null) {
                    FUndoStack.Enabled = true;
                }
            } else {
                // With no graph there is nothing to edit, so the tabs are hidden.
                SettingsTab.Visible = false;
            }
            // Always opens on the first page, with or without a graph.
            SettingsTab.ActivePageIndex = 0;
        }

        internal void SetMovingSlitEdits() {
            // Re-lays out the axis settings only when an axis is selected and extended options are
            // on.
            if (FSelectedAxis != null && FExtendedAxisOptions) {
                // The scroll position is saved before ScrollInView and restored after the layout
                // changes, so the user's view stays where it was.
                int VP = AxisSettingsScroll.VertScrollBar.Position;
                AxisSettingsScroll.ScrollInView(AxStartStopPanel);
                // A stop end of MovingSlit needs the taller 92-pixel panel; other stop ends use 61
                // pixels.
                if (FSelectedAxis.StopEnd == TRtAxisEnd.MovingSlit) {
                    AxStartStopPanel.Height = 92;
                } else {
                    AxStartStopPanel.Height = 61;
                }
                // The groups are stacked below the panel with 5-pixel gaps. For example, a
                // 92-pixel panel puts the caption group at 97 and the scaling group 5 pixels below
                // the caption group's bottom.
                AxCaptionGroup.Top = AxStartStopPanel.Height + 5;
                AxScalingGroup.Top = AxCaptionGroup.Top + AxCaptionGroup.Height + 5;
                ArrowPointGroup.Top = AxScalingGroup.Top + AxScalingGroup.Height + 5;
                AxDistancesGroup.Top = ArrowPointGroup.Top + ArrowPointGroup.Height + 5;
                AxSlaveOptionsGroup.Top = AxDistancesGroup.Top + AxDistancesGroup.Height + 5;
                AxisSettingsScroll.VertScrollBar.Position = VP;
            }
        }
    }
}
