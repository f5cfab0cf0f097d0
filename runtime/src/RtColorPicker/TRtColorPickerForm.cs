/*
 * Builds a drop-down color palette form and reports the chosen color back to its owning
 * TRtColorPickCombo. FormCreate lays out 56 gradient buttons, 28 system-color buttons, one
 * custom-color button and a speed button that opens the tune-colors dialog; every color button
 * shares GroupIndex 1 and the BtnClick handler. Setting PickColor presses the matching button. A
 * click copies that button's color into ParentPicker.ActiveColor and closes the form. A Ctrl+left
 * click, or the speed button, routes through OtherBtnClick, whose FDoingDialog flag makes the
 * nested BtnClick commit the dialog's color instead of opening the dialog again.
 */
using Borland.Delphi;
using Borland.Vcl;
using RtGDI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RtColorPicker
{
	[TUnitName("RtColorPicker")]
    public class TRtColorPickerForm : TForm
	{
        public TShape Shape1;
        public RtTuneColorsDialog.TRtTuneColorsDialog RtTuneColorsDialog1;
        /// <summary>
        /// Holds the 56 gradient buttons in slots 0–55 and the 28 system-color buttons in slots
        /// 56–83; SetPickColor scans all 84 slots and SetEnableAlpha toggles slot 83.
        /// </summary>
        internal TRtColorBtn[] ColBtns = new TRtColorBtn[84];
        internal bool FEnableAlpha;
        internal TRtColorBtn OtherColBtn;
        internal TSpeedButton OtherBtn;
        internal int FPickColor;
        /// <summary>
        /// True while the tune-colors dialog is running, so a BtnClick called from OtherBtnClick
        /// commits the color rather than starting the dialog again.
        /// </summary>
        internal bool FDoingDialog;
        internal TRtColorPickCombo ParentPicker;
        public void FormCreate(object Sender)
        {
            TRtColorBtn Btn = default(TRtColorBtn);
            for (int i = 0; i <= 55; i++)
            {
                Btn = new TRtColorBtn(this);
                Btn.Parent = this;
                Btn.Flat = true;
                Btn.SqareColor = (int)(RtColorPicker.Units.RtColorPicker.GradientColors[i]);
                Btn.Anchors = (TAnchors)(1 << (int)TAnchorKind.akBottom);
                Btn.GroupIndex = 1;
                Btn.OnClick = BtnClick;
                int Col = default;
                // Eight columns of 20-pixel squares starting at x=5: for i=10, Col = 5 + 2*20 = 45
                // and Row = 5 + 20*1 = 25, giving seven rows for 56 buttons.
                Col = 5 + i % 8 * 20;
                int Row = default;
                Row = 5 + 20 * (i / 8);
                Btn.SetBounds(Col, Row, 20, 20);
                ColBtns[i] = Btn;
            }
            int Col2 = default;
            int Row2 = default;
            for (int i = 0; i <= 27; i++)
            {
                Btn = new TRtColorBtn(this);
                Btn.Parent = this;
                Btn.Flat = true;
                string S = RtColorPicker.Units.RtColorPicker.SystemColorsPreset[i];
                // Each preset entry must contain a '|': the text before it is parsed as the color
                // and the rest becomes the hint. With no '|', P is 0 and Substring(0, -1) throws
                // ArgumentOutOfRangeException.
                int P = S.IndexOf("|") + 1;
                Btn.SqareColor = RtGDI.Units.RtGDI.ColorToARGB(S.Substring(0, P - 1));
                Btn.Hint = S.Substring(P);
                Btn.ShowHint = true;
                Btn.Anchors = (TAnchors)(1 << (int)TAnchorKind.akBottom);
                Btn.GroupIndex = 1;
                Btn.OnClick = BtnClick;
                // Four columns to the right of the gradient grid, starting at x=170: for i=5, Col2
                // = 170 + 1*20 = 190 and Row2 = 5 + 20*1 = 25.
                Col2 = 170 + i % 4 * 20;
                Row2 = 5 + 20 * (i / 4);
                Btn.SetBounds(Col2, Row2, 20, 20);
                ColBtns[56 + i] = Btn;
            }
            // The custom-color button sits below both grids and starts with the dialog's current
            // ActiveColor. It is not stored in ColBtns, so SetPickColor treats it as the fallback.
            Btn = new TRtColorBtn(this);
            Btn.Parent = this;
            Btn.Flat = true;
            Btn.SqareColor = RtTuneColorsDialog1.ActiveColor;
            Btn.SetBounds(5, 150, 20, 20);
            Btn.GroupIndex = 1;
            Btn.Anchors = (TAnchors)(1 << (int)TAnchorKind.akBottom);
            Btn.OnClick = BtnClick;
            Btn.Hint = "Custom Color, from tune colors dialog";
            Btn.ShowHint = true;
            OtherColBtn = Btn;
            TSpeedButton OBtn = default(TSpeedButton);
            OBtn = new TSpeedButton(this);
            OBtn.Transparent = true;
            OBtn.Parent = this;
            OBtn.Flat = true;
            // Fills the rest of the bottom row, starting just right of the 20-pixel custom button
            // at x=28.
            OBtn.SetBounds(28, 150, Width - 13 - 20, 20);
            OBtn.Anchors = (TAnchors)(1 << (int)TAnchorKind.akBottom);
            OBtn.Hint = "Open tune colors dialog";
            OBtn.ShowHint = true;
            OtherBtn = OBtn;
            OtherBtn.OnClick = OtherBtnClick;
            FEnableAlpha = true;
        }
        public void FormDeactivate(object Sender)
        {
            // The form hides rather than closes when it loses activation, then hands focus back to
            // the control the combo recorded, if that control can still take it.
            Hide();
            if (!(ParentPicker == default(TRtColorPickCombo)) && !(ParentPicker.FFocusControl == default(TWinControl)) && ParentPicker.FFocusControl.CanFocus())
            {
                ParentPicker.FFocusControl.SetFocus();
            }
            ParentPicker.FFocusControl = null;
        }
        public void FormKeyPress(object Sender, ref char Key)
        {
            // The escape character (code 27) closes the palette without changing
            // ParentPicker.ActiveColor.
            if (Key == '\u001b')
            {
                Close();
            }
        }
        internal void OtherBtnClick(object Sender)
        {
            FDoingDialog = true;
            // The dialog is seeded with the alpha setting and the current pick, so it opens on the
            // color already chosen.
            RtTuneColorsDialog1.EnableAlpha = FEnableAlpha;
            RtTuneColorsDialog1.ActiveColor = FPickColor;
            if (RtTuneColorsDialog1.Execute())
            {
                OtherColBtn.SqareColor = RtTuneColorsDialog1.ActiveColor;
                // This runs while FDoingDialog is still true, so the call stores the color in
                // ParentPicker and closes the form. The flag is cleared only after the call
                // returns.
                BtnClick(OtherColBtn);
            }
            FDoingDialog = false;
        }
        internal void BtnClick(object Sender)
        {
            FPickColor = (Sender as TRtColorBtn).SqareColor;
            // Only the exact Ctrl+left shift state diverts to the dialog, which then opens on this
            // button's color because FPickColor was just set. A plain click, or Ctrl+left with
            // Shift also held, commits the color.
            if (!FDoingDialog && ((TRtColorBtn)Sender).FMouseShift == (TShiftState.ssCtrl | TShiftState.ssLeft))
            {
                OtherBtnClick(Sender);
            }
            else
            {
                ParentPicker.ActiveColor = FPickColor;
                Close();
            }
        }
        internal void SetPickColor([TRtColor] int Value)
        {
            FPickColor = Value;
            bool Found = default;
            Found = false;
            int i = default;
            // Every button whose color equals the value is pressed, so duplicate colors leave
            // several buttons down; all other buttons are released.
            for (i = 0; i <= 83; i++)
            {
                if (ColBtns[i].FSqareColor == FPickColor)
                {
                    ColBtns[i].Down = true;
                    Found = true;
                }
                else
                {
                    ColBtns[i].Down = false;
                }
            }
            // A color not on the palette is shown on the custom button, which then becomes the
            // pressed one.
            if (!Found)
            {
                OtherColBtn.SqareColor = FPickColor;
                OtherColBtn.Down = true;
            }
            else
            {
                OtherColBtn.Down = false;
            }
        }
        internal void SetEnableAlpha(bool Value)
        {
            if (Value != FEnableAlpha)
            {
                FEnableAlpha = Value;
                // Only the last system-color slot depends on alpha: it is hidden when alpha is
                // disabled.
                ColBtns[83].Visible = FEnableAlpha;
            }
        }
        [Browsable(false)]
        public bool EnableAlpha
        {
            get
            {
                bool result = default;
                result = FEnableAlpha;
                return result;
            }
            set
            {
                SetEnableAlpha(value);
            }
        }
        [Browsable(false)]
        [TRtColor]
        public int PickColor
        {
            [return: TRtColor]
            get
            {
                int result = default;
                result = FPickColor;
                return result;
            }
            [param: TRtColor]
            set
            {
                SetPickColor(value);
            }
        }
        public TRtColorPickerForm(Component AOwner) : base(AOwner)
        {
        }
        [TIdentifier("CreateNew")]
        public TRtColorPickerForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n42ae3995bb5a27f8201ec102))] TCustomForm.__n42ae3995bb5a27f8201ec102 a) : base(AOwner, Dummy, a)
        {
            // CreateNew builds its own 84-slot array for the buttons that FormCreate fills.
            ColBtns = new TRtColorBtn[84];
        }
        static TRtColorPickerForm()
        {
            // Forces the RtColorPicker unit's static initialization to run, so GradientColors and
            // SystemColorsPreset are ready before any form reads them.
            RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        }
	}
} // End of namespace RtColorPicker
