/*
 * Implements a form for editing a rich caption in which formatting, string references and formulas
 * can be inserted as embedded variables. Toolbar, colour and font controls read from and write to
 * the CaptionEdit selection, while CaptionEditSelectionChange copies the selection's formatting
 * and any embedded variable back into the controls. Formulas are built in FormulaEdit from the
 * variable tree and the function list, by button or by drag and drop, and are stored in the
 * caption as formula text, a semicolon and an optional format. An idle handler watches the
 * FormulaEdit selection and moves the caret or selection so that a variable name is stepped over
 * or selected as a whole. When the edit is not focused, the idle handler also paints a caret
 * marker.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtCaptionEdit;
using RtColorPicker;
using RtGDI.Units;
using RtParseFkt.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RtCaptionEditor {
    /// <summary>
    /// Describes the variable name found around a FormulaEdit position, as returned by
    /// NodeFromSelection.
    /// </summary>
    [TUnitNameAttribute("RtCaptionEditor"), StructLayout(LayoutKind.Auto)]
    public struct TRtFormulaSelRec
    {
        /// <summary>
        /// True only when the text around the position matched a node of VariablesView.
        /// </summary>
        public bool Found;
        /// <summary>
        /// The matching VariablesView node, or null when nothing matched.
        /// </summary>
        public TTreeNode Node;
        /// <summary>
        /// Zero-based start of the name, in the same units as FormulaEdit.SelStart.
        /// </summary>
        public int VarStart;
        /// <summary>
        /// Number of characters in the name, counted from VarStart.
        /// </summary>
        public int VarLen;
    }

    [TUnitNameAttribute("RtCaptionEditor")]
    public partial class TCaptionEditFrm : TForm
    {
        public TImageList ButtonImages;
        public TBitBtn OKButton;
        public TBitBtn BitBtn2;
        public TGroupBox GroupBox1;
        public TTreeView CaptionsView;
        public TBitBtn InsStringBtn;
        public TGroupBox GroupBox2;
        public TToolBar StyleToolBar;
        public TToolButton BoldButton;
        public TToolButton ItalicButton;
        public TToolButton UnderlineButton;
        public TToolButton StrikeoutButton;
        public TToolButton SubscriptButton;
        public TToolButton SuperScriptButton;
        public TRtColorPickCombo SelColorPick;
        public TComboBox FontsCombo;
        public TRtCaptionEdit CaptionEdit;
        public TGroupBox GroupBox3;
        public TBitBtn InsFormulaBtn;
        public TLabel Label3;
        public TEdit FormatEdit;
        public TEdit FormulaEdit;
        public TGroupBox GroupBox4;
        public TGroupBox GroupBox5;
        public TBitBtn InsFunctionBtn;
        public TListBox FunctionsList;
        public TBitBtn InsVariableBtn;
        public TTreeView VariablesView;
        public TApplicationEvents ApplicationEvents1;
        /// <summary>
        /// FormulaEdit selection seen by the previous idle pass; FormCreate sets it to -1 so that
        /// the first idle pass always sees a change.
        /// </summary>
        internal int FLastFormulaEditSelStart;
        internal int FLastFormulaEditSelLength;
        /// <summary>
        /// Result of the latest idle lookup; FormulaEditKeyDown reads it to decide what Backspace
        /// and Delete should remove.
        /// </summary>
        internal TRtFormulaSelRec FCurrentSel;
        /// <summary>
        /// Client position of the FormulaEdit caret, saved on exit and during drag-over, where
        /// PaintCaret draws its marker.
        /// </summary>
        internal TPoint FFormulaCaretPosPos;
        /// <summary>
        /// Reference taken from a tree node by StartDragFromTree and read by both drop handlers.
        /// </summary>
        internal string FDraggedVariable;

        /// <summary>
        /// Returns ACount characters starting at the one-based AIndex, with out-of-range values
        /// clamped instead of raised: an index below 1 becomes 1, an index past the end or a count
        /// of zero or less gives an empty string, and the count is cut to what remains, so ("abc",
        /// 2, 10) gives "bc".
        /// </summary>
        private static string CopyStr(string AString, int AIndex, int ACount)
        {
            int LLength = AString?.Length ?? 0;
            if (AIndex < 1) {
                AIndex = 1;
            }
            if (AIndex > LLength || ACount <= 0) {
                return "";
            }
            if (ACount > LLength - AIndex + 1) {
                ACount = LLength - AIndex + 1;
            }
            return AString.Substring(AIndex - 1, ACount);
        }

        /// <summary>
        /// Skipped while any of the three drag sources is dragging, because the drag-over handlers
        /// move the caption caret and the controls should not follow each of those moves.
        /// </summary>
        public void CaptionEditSelectionChange(object Sender)
        {
            if ((!CaptionsView.Dragging() && !VariablesView.Dragging()) && !FormulaEdit.Dragging()) {
                this.SelColorPick.AsTColor = CaptionEdit.SelColor;
                FontsCombo.ItemIndex = FontsCombo.Items.IndexOf(CaptionEdit.FontName);
                this.BoldButton.Down = CaptionEdit.Bold;
                this.ItalicButton.Down = CaptionEdit.Italic;
                this.UnderlineButton.Down = CaptionEdit.Underline;
                this.StrikeoutButton.Down = CaptionEdit.Strikeout;
                this.SubscriptButton.Down = CaptionEdit.Subscript;
                this.SuperScriptButton.Down = CaptionEdit.Superscript;
                // An embedded variable is either "formula;format" or a plain reference. For
                // "a+b;0.00", Pos gives 4, so FormatEdit gets "0.00" (the count of 8 is clamped by
                // CopyStr) and FormulaEdit gets "a+b".
                string LFormula = CaptionEdit.SelVariable;
                // Cleared first so that a selection without a matching string reference leaves
                // neither the tree node nor stale formula text behind.
                this.CaptionsView.Selected = null;
                FormulaEdit.Text = "";
                if (!string.IsNullOrEmpty(LFormula)) {
                    int LSep = Borland.Delphi.Units.System.Pos(";", LFormula);
                    if (LSep > 0) {
                        FormatEdit.Text = CopyStr(LFormula, LSep + 1, LFormula?.Length ?? 0);
                        FormulaEdit.Text = CopyStr(LFormula, 1, LSep - 1);
                    }
                    else {
                        // Without a semicolon, the text is taken as a string reference if it names
                        // a node in CaptionsView; otherwise it is shown as a formula with an empty
                        // format.
                        TTreeNode LNode = RtParseFkt.Units.RtParseFkt.FindInTree(LFormula, CaptionsView.Items);
                        if (LNode == null) {
                            FormatEdit.Text = "";
                            FormulaEdit.Text = LFormula;
                        }
                        else {
                            this.CaptionsView.Selected = LNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each style button flips the matching property of the caption selection;
        /// CaptionEditSelectionChange then sets the button's Down state from the result.
        /// </summary>
        public void BoldButtonClick(object Sender)
        {
            CaptionEdit.Bold = !CaptionEdit.Bold;
        }

        public void ItalicButtonClick(object Sender)
        {
            CaptionEdit.Italic = !CaptionEdit.Italic;
        }

        public void UnderlineButtonClick(object Sender)
        {
            CaptionEdit.Underline = !CaptionEdit.Underline;
        }

        public void StrikeoutButtonClick(object Sender)
        {
            CaptionEdit.Strikeout = !CaptionEdit.Strikeout;
        }

        public void SubscriptButtonClick(object Sender)
        {
            CaptionEdit.Subscript = !CaptionEdit.Subscript;
        }

        public void SuperScriptButtonClick(object Sender)
        {
            CaptionEdit.Superscript = !CaptionEdit.Superscript;
        }

        public void SelColorPickChanged(object Sender)
        {
            CaptionEdit.SelColor = this.SelColorPick.AsTColor;
        }

        public void FontsComboSelect(object Sender)
        {
            // Focus goes back to the caption so that editing can go on right after choosing a
            // font.
            CaptionEdit.FontName = this.FontsCombo.Text;
            CaptionEdit.SetFocus();
        }

        public void FormCreate(object Sender)
        {
            RtGDI.Units.RtGDI.GetInstalledFontNames(this.FontsCombo.Items);
            RtParseFkt.Units.RtParseFkt.PopulateTreeWithStrings(this.CaptionsView.Items);
            RtParseFkt.Units.RtParseFkt.PopulateTreeWithVariables(this.VariablesView.Items);
            RtParseFkt.Units.RtParseFkt.PopulateListWithFunctions(this.FunctionsList.Items);
            // -1 cannot equal a real SelStart, so the first idle pass runs its selection check.
            this.FLastFormulaEditSelStart = -1;
        }

        /// <summary>
        /// Draws each font name in its own typeface.
        /// </summary>
        public void FontsComboDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
        {
            this.FontsCombo.Canvas.FillRect(Rect);
            this.FontsCombo.Canvas.Font.Name = this.FontsCombo.Items[Index];
            this.FontsCombo.Canvas.TextRect(Rect, Rect.Left, Rect.Top, this.FontsCombo.Items[Index]);
        }

        /// <summary>
        /// Moves to the first font whose initial letter matches the pressed key, ignoring case; Key
        /// is left as it is, so normal key handling still takes place.
        /// </summary>
        public void FontsComboKeyPress(object Sender, ref char Key)
        {
            int LItemCount = this.FontsCombo.Items.Count - 1;
            for (int LIndex = 0; LIndex <= LItemCount; LIndex++) {
                if (Borland.Vcl.Units.SysUtils.UpperCase(this.FontsCombo.Items[LIndex][0].ToString()) == Borland.Vcl.Units.SysUtils.UpperCase(Key.ToString())) {
                    this.FontsCombo.ItemIndex = LIndex;
                    break;
                }
            }
        }

        /// <summary>
        /// Only leaf nodes are inserted, because nodes with children are groups rather than
        /// references. SelStart is then moved on by one from the insertion point.
        /// </summary>
        public void InsStringBtnClick(object Sender)
        {
            if (this.CaptionsView.Selected != null && !this.CaptionsView.Selected.HasChildren) {
                CaptionEdit.SelVariable = RtParseFkt.Units.RtParseFkt.RefFromNode(this.CaptionsView.Selected);
                CaptionEdit.SelStart = CaptionEdit.SelStart + 1;
            }
        }

        /// <summary>
        /// SelStart is read before SelText is replaced so that the caret can be put after the
        /// inserted text: a caret at 3 and a 5-character reference end at 8.
        /// </summary>
        public void InsVariableBtnClick(object Sender)
        {
            if (this.VariablesView.Selected != null && !this.VariablesView.Selected.HasChildren) {
                int LStart;
                string LFormula = RtParseFkt.Units.RtParseFkt.RefFromNode(this.VariablesView.Selected);
                LStart = FormulaEdit.SelStart;
                FormulaEdit.SelText = LFormula;
                FormulaEdit.SetFocus();
                FormulaEdit.SelLength = 0;
                FormulaEdit.SelStart = LStart + (LFormula?.Length ?? 0);
            }
        }

        /// <summary>
        /// Same insertion as for variables, but using the highlighted function name; nothing
        /// happens if no item is selected.
        /// </summary>
        public void InsFunctionBtnClick(object Sender)
        {
            if (this.FunctionsList.ItemIndex >= 0) {
                int LStart;
                string LFormula = this.FunctionsList.Items[FunctionsList.ItemIndex];
                LStart = FormulaEdit.SelStart;
                FormulaEdit.SelText = LFormula;
                FormulaEdit.SetFocus();
                FormulaEdit.SelLength = 0;
                FormulaEdit.SelStart = LStart + (LFormula?.Length ?? 0);
            }
        }

        /// <summary>
        /// The formula is given to a parser before it is stored, so if setting Expression raises,
        /// the caption is left unchanged. The format is appended after a semicolon only when
        /// FormatEdit is not empty.
        /// </summary>
        public void InsFormulaBtnClick(object Sender)
        {
            RtParseFkt.TRtFunctionParser LParser = null;
            if (!string.IsNullOrEmpty(FormulaEdit.Text)) {
                try {
                    LParser = new RtParseFkt.TRtFunctionParser();
                    LParser.Expression = FormulaEdit.Text;
                    string LFormula = FormulaEdit.Text;
                    if (!string.IsNullOrEmpty(FormatEdit.Text)) {
                        LFormula = LFormula + ";" + FormatEdit.Text;
                    }
                    CaptionEdit.SelVariable = LFormula;
                    CaptionEdit.SelStart = CaptionEdit.SelStart + 1;
                }
                finally {
                    LParser.Free();
                }
            }
        }

        /// <summary>
        /// Runs on every application idle pass and does work only when FormulaEdit's selection
        /// start or length differs from the last recorded values.
        /// </summary>
        public void ApplicationEvents1Idle(object Sender, ref bool Done)
        {
            if (this.FLastFormulaEditSelStart != FormulaEdit.SelStart || this.FLastFormulaEditSelLength != FormulaEdit.SelLength) {
                int LPos = FormulaEdit.SelStart;
                // When the selection keeps its start but changes length, the moving end is at
                // SelStart + SelLength, so that end is looked up instead of the start.
                if ((FormulaEdit.SelLength > 0 && this.FLastFormulaEditSelStart == FormulaEdit.SelStart)) {
                    LPos = FormulaEdit.SelStart + FormulaEdit.SelLength;
                }
                this.FCurrentSel = NodeFromSelection(FormulaEdit.Text, LPos);
                if (this.FCurrentSel.Found) {
                    VariablesView.Selected = this.FCurrentSel.Node;
                    // With no selection, a caret moving right is sent past the whole name; for
                    // example, a caret moving from 2 to 3 into a name with VarStart 2 and VarLen 4
                    // ends at 6. If the previous state had a selection, the caret goes to the
                    // start of the name instead.
                    if (FormulaEdit.SelLength == 0) {
                        if (this.FLastFormulaEditSelStart < FormulaEdit.SelStart) {
                            if (this.FLastFormulaEditSelLength > 0) {
                                FormulaEdit.SelStart = this.FCurrentSel.VarStart;
                            }
                            else {
                                FormulaEdit.SelStart = this.FCurrentSel.VarStart + this.FCurrentSel.VarLen;
                            }
                        }
                        else {
                            // A caret moving left, or staying put, that lands inside the name is
                            // put back to its start.
                            if (this.FCurrentSel.VarStart + this.FCurrentSel.VarLen > FormulaEdit.SelStart) {
                                FormulaEdit.SelStart = this.FCurrentSel.VarStart;
                            }
                        }
                    }
                    else {
                        // With a selection anchored at the same start, growing takes in the whole
                        // name and shrinking cuts back to the name's start.
                        if (this.FLastFormulaEditSelStart == FormulaEdit.SelStart) {
                            if (this.FLastFormulaEditSelLength <= FormulaEdit.SelLength) {
                                FormulaEdit.SelLength = this.FLastFormulaEditSelLength + this.FCurrentSel.VarLen;
                            }
                            else {
                                FormulaEdit.SelLength = this.FCurrentSel.VarStart - this.FLastFormulaEditSelStart;
                            }
                        }
                        else {
                            // A selection whose start moved is reset to begin at the name's start.
                            FormulaEdit.SelStart = this.FCurrentSel.VarStart;
                            FormulaEdit.SelLength = (this.FLastFormulaEditSelLength + this.FCurrentSel.VarLen) + 1;
                        }
                    }
                }
                else {
                    this.VariablesView.Selected = null;
                }
                // Recorded after any adjustment above, so the changes this handler makes are not
                // handled again as user moves on the next pass.
                this.FLastFormulaEditSelStart = FormulaEdit.SelStart;
                this.FLastFormulaEditSelLength = FormulaEdit.SelLength;
            }
            // The marker is painted only when neither edit has focus, there is no selection and
            // the formula is not empty, because the edit shows no caret of its own while
            // unfocused.
            if (((!CaptionEdit.Focused() && !FormulaEdit.Focused()) && FormulaEdit.SelLength == 0) && !string.IsNullOrEmpty(FormulaEdit.Text)) {
                PaintCaret();
            }
            Done = true;
        }

        public void FormulaEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Handles the keys only when no modifier is held. Key is not cleared, so the edit then
            // deletes the selection made here as a single unit.
            if (Shift == 0) {
                switch (Key) {
                    case 8: // Backspace
                        {
                            // FCurrentSel holds the name at the caret from the last idle pass;
                            // selecting it makes Backspace remove the whole name.
                            if (this.FCurrentSel.Found && (FormulaEdit.SelLength == 0)) {
                                FormulaEdit.SelStart = this.FCurrentSel.VarStart;
                                FormulaEdit.SelLength = this.FCurrentSel.VarLen;
                            }
                            break;
                        }

                    case 46: // Delete
                        {
                            // If the caret is not already in a name, the position one character
                            // ahead is checked so that Delete removes a name that starts just
                            // after the caret.
                            if (this.FCurrentSel.Found == false) {
                                if (FormulaEdit.SelLength == 0) {
                                    TRtFormulaSelRec LTestRec = NodeFromSelection(FormulaEdit.Text, FormulaEdit.SelStart + 1);
                                    if (LTestRec.Found) {
                                        FormulaEdit.SelStart = LTestRec.VarStart;
                                        FormulaEdit.SelLength = LTestRec.VarLen;
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            // Ctrl with key code 65 selects the whole formula.
            if ((Shift == TShiftState.ssCtrl) && (Key == 65)) {
                FormulaEdit.SelectAll();
            }
        }

        public void FormulaEditExit(object Sender)
        {
            // The caret position is saved only when there is no selection, because PaintCaret
            // draws only in that case.
            if (FormulaEdit.SelLength == 0) {
                Borland.Vcl.Units.Windows.GetCaretPos(out this.FFormulaCaretPosPos);
            }
        }

        public void FormulaEditEnter(object Sender)
        {
            // Repainting removes the marker that PaintCaret drew straight onto the edit's device
            // context.
            FormulaEdit.Invalidate();
        }

        public void CaptionEditDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
        {
            // Accepts only the two trees and the formula edit. The pointer position is converted
            // into a character index through a message to the caption control, and the caret is
            // moved there so the drop goes in under the pointer.
            Accept = object.Equals(Source, this.CaptionsView) || object.Equals(Source, this.VariablesView) || object.Equals(Source, this.FormulaEdit);
            if ((Accept && X >= 0) && Y >= 0) {
                TPoint LPt;
                int LIndex;
                LPt.X = X;
                LPt.Y = Y;
                LIndex = Borland.Vcl.Units.Messages.SendStructMessage(CaptionEdit.Handle, 215, 0, LPt);
                CaptionEdit.SelStart = LIndex;
                CaptionEdit.SetFocus();
            }
        }

        public void CaptionEditDragDrop(object Sender, object Source, int X, int Y)
        {
            // The caption reference is inserted as it is. A variable from the tree gets the
            // current format appended. A formula is parsed first, using either the selected part
            // or the whole text.
            RtParseFkt.TRtFunctionParser LParser = null;
            if (object.Equals(Source, this.CaptionsView)) {
                CaptionEdit.SelVariable = this.FDraggedVariable;
            }
            if (object.Equals(Source, this.VariablesView)) {
                string LFormula = this.FDraggedVariable;
                if (!string.IsNullOrEmpty(FormatEdit.Text)) {
                    LFormula = LFormula + ";" + FormatEdit.Text;
                }
                CaptionEdit.SelVariable = LFormula;
            }
            if (object.Equals(Source, this.FormulaEdit) && !string.IsNullOrEmpty(FormulaEdit.Text)) {
                try {
                    LParser = new RtParseFkt.TRtFunctionParser();
                    string LFormula;
                    if (FormulaEdit.SelLength > 0) {
                        LFormula = FormulaEdit.SelText;
                    }
                    else {
                        LFormula = FormulaEdit.Text;
                    }
                    // The parser is given the formula before the format is appended, so the format
                    // text is not part of what it parses.
                    LParser.Expression = LFormula;
                    if (!string.IsNullOrEmpty(FormatEdit.Text)) {
                        LFormula = LFormula + ";" + FormatEdit.Text;
                    }
                    CaptionEdit.SelVariable = LFormula;
                }
                finally {
                    LParser.Free();
                }
            }
        }

        /// <summary>
        /// Shared mouse-down handler for the tree views. A drag starts only for a left click on a
        /// selected leaf node, and the node's reference is kept in FDraggedVariable for the drop
        /// handlers.
        /// </summary>
        public void StartDragFromTree(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if ((Button == TMouseButton.mbLeft) && (Sender is TTreeView)) {
                TTreeView LNode = ((TTreeView) Sender);
                if (((LNode.Selected != null) && !LNode.Selected.HasChildren)) {
                    this.FDraggedVariable = RtParseFkt.Units.RtParseFkt.RefFromNode(LNode.Selected);
                    LNode.BeginDrag(false, -1);
                }
            }
        }

        public void FormulaEditDragOver(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept)
        {
            // X and Y are checked to be non-negative before being cast to ushort and packed into
            // the message parameter. The returned character index becomes the caret, and its X
            // coordinate is saved so that the painted marker follows the pointer.
            Accept = object.Equals(Source, this.FunctionsList) || object.Equals(Source, this.VariablesView);
            if ((Accept && X >= 0) && Y >= 0) {
                int LPos = Borland.Vcl.Units.Windows.SendMessage(FormulaEdit.Handle, 215, 0, Borland.Vcl.Units.Windows.MakeLParam((ushort) X, (ushort) Y));
                FormulaEdit.SelStart = LPos;
                this.FFormulaCaretPosPos.X = GetFormulaXFromChar(LPos);
                FormulaEdit.SetFocus();
                FormulaEdit.Invalidate();
            }
        }

        public void FormulaEditDragDrop(object Sender, object Source, int X, int Y)
        {
            // A dropped function goes through the button handler, which inserts the list's
            // selected item at the caret set during drag-over.
            if (object.Equals(Source, this.FunctionsList)) {
                InsFunctionBtnClick(Sender);
            }
            if (object.Equals(Source, this.VariablesView)) {
                FormulaEdit.SelText = this.FDraggedVariable;
            }
        }

        /// <summary>
        /// A drag of the formula starts only when the click lands more than 2 pixels to the right
        /// of the text width. The width is measured with the form's canvas, not the edit's.
        /// </summary>
        public void FormulaEditMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if ((Button == TMouseButton.mbLeft) && !string.IsNullOrEmpty(FormulaEdit.Text)) {
                int LWidth = this.Canvas.TextWidth(FormulaEdit.Text) + 2;
                if (X > LWidth) {
                    FormulaEdit.BeginDrag(false, 100);
                }
            }
        }

        /// <summary>
        /// Asks FormulaEdit for the position of character APos and keeps only the low 16 bits of
        /// the result as the X coordinate.
        /// </summary>
        internal int GetFormulaXFromChar(int APos)
        {
            int LPair = Borland.Vcl.Units.Messages.SendStructMessage(FormulaEdit.Handle, 214, APos, (byte) 0);
            int LX = LPair & 65535;
            return LX;
        }

        /// <summary>
        /// Widens the one-based position AStart left and right until the separator tests stop it,
        /// then looks the text up in VariablesView. For example, AStart 5 widened to start 3 and
        /// end 6 looks up CopyStr(s, 3, 4) and gives VarStart 2 and VarLen 4.
        /// </summary>
        internal TRtFormulaSelRec NodeFromSelection(string AString, int AStart)
        {
            TRtFormulaSelRec LResult = new TRtFormulaSelRec();
            LResult.Node = null;
            LResult.Found = false;
            int start = AStart;
            int end = AStart;
            // A position of zero or less, or a range that does not grow beyond one character,
            // leaves start equal to end, so nothing is looked up and Found stays false.
            if (start > 0) {
                while (start > 1 && !RtCaptionEditor.Units.RtCaptionEditor.IsLeftSeparator(AString[start - 1 - 1])) --start;
                while (end < AString?.Length && !RtCaptionEditor.Units.RtCaptionEditor.IsRightSeparator(AString[end + 1 - 1])) ++end;
            }
            if (start < end) {
                string LStr = CopyStr(AString, start, end - start + 1);
                LResult.Node = RtParseFkt.Units.RtParseFkt.FindInTree(LStr, this.VariablesView.Items);
                LResult.Found = object.Equals(null, LResult.Node) == false;
                // VarStart is made zero-based so that it can be assigned directly to
                // FormulaEdit.SelStart.
                LResult.VarStart = start - 1;
                LResult.VarLen = end - start + 1;
            }
            return LResult;
        }

        /// <summary>
        /// Draws an I-beam marker at the saved caret X directly onto FormulaEdit's device context:
        /// a vertical line from y 1 to ClientHeight - 2, with short ticks from X±1 to X±3 at the
        /// top and bottom, in a colour that contrasts with the form colour.
        /// </summary>
        internal void PaintCaret()
        {
            TCanvas LCaretCanvas;
            int LTop = FormulaEdit.ClientHeight - 2;
            LCaretCanvas = new TCanvas();
            var LDC = Borland.Vcl.Units.Windows.GetDC(FormulaEdit.Handle);
            LCaretCanvas.Handle = LDC;
            LCaretCanvas.Pen.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastForeColorARGB(RtGDI.Units.RtGDI.TColorToARGB(this.Color)));
            LCaretCanvas.MoveTo(this.FFormulaCaretPosPos.X - 1, 0);
            LCaretCanvas.LineTo(this.FFormulaCaretPosPos.X - 3, 0);
            LCaretCanvas.MoveTo(this.FFormulaCaretPosPos.X + 1, 0);
            LCaretCanvas.LineTo(this.FFormulaCaretPosPos.X + 3, 0);
            LCaretCanvas.MoveTo(this.FFormulaCaretPosPos.X, 1);
            LCaretCanvas.LineTo(this.FFormulaCaretPosPos.X, LTop);
            LCaretCanvas.MoveTo(this.FFormulaCaretPosPos.X - 1, LTop);
            LCaretCanvas.LineTo(this.FFormulaCaretPosPos.X - 3, LTop);
            LCaretCanvas.MoveTo(this.FFormulaCaretPosPos.X + 1, LTop);
            LCaretCanvas.LineTo(this.FFormulaCaretPosPos.X + 3, LTop);
            // The canvas is freed before the device context it borrowed is released.
            LCaretCanvas.Free();
            Borland.Vcl.Units.Windows.ReleaseDC(FormulaEdit.Handle, LDC);
        }

        /// <summary>
        /// Both constructors only pass their arguments on to the TForm constructors.
        /// </summary>
        public TCaptionEditFrm(Component AOwner) : 
                base(AOwner)
        {
        }

        public TCaptionEditFrm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }
    }
}
