/*
 * Dialog form for editing a TRtFont that belongs to the sample label. TheFont reads and writes
 * SampleLab.Font, so each change a control handler makes shows in the sample at once. FormCreate
 * fills the family list from the installed fonts, FormShow loads the controls from the current
 * font, and the change handlers then write single properties back. The field FCanSet is false
 * while FormShow or a handler sets controls itself, so the handlers those assignments trigger
 * write nothing back. SetGradient and SetButtons switch between fixed layouts for the optional
 * gradient panel and the Apply and Help buttons.
 */
namespace RtFontDialog
{
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtRichLabel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Borland.Delphi.TUnitNameAttribute("RtFontDialog")]
public class TFontDialogForm : Borland.Vcl.TForm
{
    public Borland.Vcl.TListBox NameList;
    public Borland.Vcl.TLabel FamilyLab;
    public Borland.Vcl.TLabel StyleLab;
    public Borland.Vcl.TComboBox NameLookup;
    public Borland.Vcl.TListBox StyleList;
    public Borland.Vcl.TLabel SizeLab;
    public RtFloatEdit.TRtNumericUpDn SizeEdit;
    public RtColorPicker.TRtColorPickCombo ColorPick;
    public Borland.Vcl.TGroupBox SampleGroup;
    public Borland.Vcl.TLabel ColorLab;
    public Borland.Vcl.TGroupBox EffectsGroup;
    public Borland.Vcl.TCheckBox UnderlineCheck;
    public Borland.Vcl.TCheckBox StrikeoutCheck;
    public Borland.Vcl.TBitBtn OkBtn;
    public Borland.Vcl.TBitBtn CancelBtn;
    public RtRichLabel.TRtRichLabel SampleLab;
    public Borland.Vcl.TCheckBox OutlineCheck;
    public Borland.Vcl.TCheckBox ShadowCheck;
    public Borland.Vcl.TCheckBox LoweredCheck;
    public Borland.Vcl.TCheckBox RaisedCheck;
    public Borland.Vcl.TGroupBox GradientGroup;
    public RtGradientFrame.TGradientFrame GradientFrame;
    public Borland.Vcl.TCheckBox GradientVisibleCheck;
    public Borland.Vcl.TComboBox RenderingCombo;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TBitBtn ApplyBtn;
    public Borland.Vcl.TBitBtn HelpBtn;
    /// <summary>
    /// Guard read by each handler that writes to TheFont, except NameListClick; while it is false,
    /// control changes are not copied into the font. It starts false and is set true only at the
    /// end of FormShow, so handlers fired before that do nothing.
    /// </summary>
    internal bool FCanSet;
    public void FormCreate(object Sender)
    {
        NameLookup.Clear();
        // Each item keeps its FontFamily as its attached object; UpdateStyles reads it back to ask
        // which styles the family offers.
        System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
        System.Drawing.FontFamily[] families = fonts.Families;
        if (families != null)
        {
            for (int i = 0; i < families.Length; i++)
            {
                NameLookup.Items.AddObject(families[i].Name, families[i]);
            }
        }

        fonts.Dispose();
        // NameList gets the same names and FontFamily objects in the same order, which
        // NameLookupChange relies on when it uses an index from NameLookup.Items for NameList.
        NameList.Items = NameLookup.Items;
    }
    public void NameLookupChange(object Sender)
    {
        // IndexOf gives -1 when the typed text matches no family, which deselects the list;
        // UpdateStyles then leaves the style list empty.
        NameList.ItemIndex = NameLookup.Items.IndexOf(NameLookup.Text);
        UpdateStyles();
    }
    public void NameListClick(object Sender)
    {
        // The name is written without checking FCanSet, unlike the other property handlers.
        TheFont.Name = NameList.Items.get_Strings(NameList.ItemIndex);
        NameLookup.Text = TheFont.Name;
        UpdateStyles();
    }
    public void FormShow(object Sender)
    {
        if (Forms.Application != null && Forms.Application.MainForm != null)
        {
            // The dialog's own controls take the main form's font, capped at 12 points; without a
            // main form the designed font stays.
            Font = Forms.Application.MainForm.Font;
        
            if (Font.Size > (double)12)
            {
                Font.Size = 12;
            }

        }

        // Off while the controls are loaded, because setting Checked, ItemIndex or values below
        // fires their handlers, which would otherwise write each half-loaded state back into
        // TheFont; for example, a checked Outline box would clear the other effects.
        FCanSet = false;
        NameLookup.Text = TheFont.Name;
        // Selects the family in NameList and rebuilds the style list for it, which already picks
        // the matching style; the FindStyle call after it repeats that selection.
        NameLookupChange(this);
        FindStyle();
        // Underline and strikeout are read as bits 4 and 8 of the style value; for a style value
        // of 5, underline is checked and strikeout is not.
        UnderlineCheck.Checked = ((int)TheFont.Style & 4) != 0;
        StrikeoutCheck.Checked = ((int)TheFont.Style & 8) != 0;
        OutlineCheck.Checked = (TheFont.DrawEffects & TRtCharDrawEffects.Outline) != 0;
        ShadowCheck.Checked = (TheFont.DrawEffects & TRtCharDrawEffects.Shadow) != 0;
        RaisedCheck.Checked = (TheFont.DrawEffects & TRtCharDrawEffects.Raised) != 0;
        LoweredCheck.Checked = (TheFont.DrawEffects & TRtCharDrawEffects.Lowered) != 0;
        // The combo items must follow the order of the TRtTextRenderingHint values, since the
        // index here is the enum's byte value and RenderingComboChange casts it back the same way.
        RenderingCombo.ItemIndex = (byte)TheFont.RenderingHint;
        SizeEdit.AsInteger = TheFont.Size;
        ColorPick.ActiveColor = TheFont.FillColor;
        GradientVisibleCheck.Checked = TheFont.Gradient.Visible;
        GradientFrame.Gradient = TheFont.Gradient;
        NameLookup.SetFocus();
        // From here on, control changes are copied into TheFont.
        FCanSet = true;
    }
    public void StyleListClick(object Sender)
    {
        if (FCanSet)
        {
            SetStyles();
        }
    
    }
    public void SizeEditValueChanged(object Sender)
    {
        if (FCanSet)
        {
            TheFont.Size = SizeEdit.AsInteger;
        }
    
    }
    public void ColorPickChanged(object Sender)
    {
        if (FCanSet)
        {
            TheFont.FillColor = ColorPick.ActiveColor;
            // FCanSet stays true, so unchecking these boxes runs their click handlers as well: the
            // gradient is hidden and, if Raised or Lowered was on, DrawEffects becomes 0.
            GradientVisibleCheck.Checked = false;
            RaisedCheck.Checked = false;
            LoweredCheck.Checked = false;
        }
    
    }
    public void OutlineCheckClick(object Sender)
    {
        if (FCanSet)
        {
            if (OutlineCheck.Checked)
            {
                // Turning FCanSet off keeps the other boxes' handlers from setting DrawEffects to
                // 0 while they are cleared, so DrawEffects ends up holding Outline alone; Raised,
                // Lowered and Shadow follow the same pattern, making the four effects mutually
                // exclusive.
                FCanSet = false;
                ShadowCheck.Checked = false;
                RaisedCheck.Checked = false;
                LoweredCheck.Checked = false;
                TheFont.DrawEffects = TRtCharDrawEffects.Outline;
                FCanSet = true;
            }
            else
            {
                // Unchecking the active effect leaves no effect at all, since only one can be set
                // at a time.
                TheFont.DrawEffects = 0;
            }
        
        }
    
    }
    public void RaisedCheckClick(object Sender)
    {
        if (FCanSet)
        {
            if (RaisedCheck.Checked)
            {
                FCanSet = false;
                ShadowCheck.Checked = false;
                OutlineCheck.Checked = false;
                LoweredCheck.Checked = false;
                TheFont.DrawEffects = TRtCharDrawEffects.Raised;
                FCanSet = true;
            }
            else
            {
                TheFont.DrawEffects = 0;
            }
        
        }
    
    }
    public void LoweredCheckClick(object Sender)
    {
        if (FCanSet)
        {
            if (LoweredCheck.Checked)
            {
                FCanSet = false;
                ShadowCheck.Checked = false;
                RaisedCheck.Checked = false;
                OutlineCheck.Checked = false;
                TheFont.DrawEffects = TRtCharDrawEffects.Lowered;
                FCanSet = true;
            }
            else
            {
                TheFont.DrawEffects = 0;
            }
        
        }
    
    }
    public void ShadowCheckClick(object Sender)
    {
        if (FCanSet)
        {
            if (ShadowCheck.Checked)
            {
                FCanSet = false;
                LoweredCheck.Checked = false;
                RaisedCheck.Checked = false;
                OutlineCheck.Checked = false;
                TheFont.DrawEffects = TRtCharDrawEffects.Shadow;
                FCanSet = true;
            }
            else
            {
                TheFont.DrawEffects = 0;
            }
        
        }
    
    }
    public void GradientVisibleCheckClick(object Sender)
    {
        if (FCanSet)
        {
            // Only the Visible flag of the font's gradient changes here.
            TheFont.Gradient.Visible = GradientVisibleCheck.Checked;
        }
    
    }
    public void RenderingComboChange(object Sender)
    {
        if (FCanSet)
        {
            TheFont.RenderingHint = (TRtTextRenderingHint)(byte)RenderingCombo.ItemIndex;
        }
    
    }
    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
    {
        // 112 is the virtual-key code of F1, so F1 acts like pressing the Help button and runs
        // whatever OnClick SetButtons gave it.
        if (Key == 112)
        {
            HelpBtn.Click();
        }
    
    }
    internal void UpdateStyles()
    {
        // The style list is rebuilt for each family; each entry carries its
        // System.Drawing.FontStyle value as its object, which FindStyle and SetStyles read back.
        StyleList.Items.Clear();
        if (NameList.ItemIndex >= 0)
        {
            System.Drawing.FontFamily fam;
            // The cast relies on FormCreate having stored a FontFamily as each item's object.
            fam = (System.Drawing.FontFamily)NameList.Items.get_Objects(NameList.ItemIndex);
            if (fam.IsStyleAvailable(System.Drawing.FontStyle.Regular))
            {
                StyleList.Items.AddObject("Regular", System.Drawing.FontStyle.Regular);
            }
        
            if (fam.IsStyleAvailable(System.Drawing.FontStyle.Bold))
            {
                StyleList.Items.AddObject("Bold", System.Drawing.FontStyle.Bold);
            }
        
            if (fam.IsStyleAvailable(System.Drawing.FontStyle.Italic))
            {
                StyleList.Items.AddObject("Italic", System.Drawing.FontStyle.Italic);
            }
        
            if (fam.IsStyleAvailable(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))
            {
                StyleList.Items.AddObject("Bold Italic", System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            }
        
            FindStyle();
        }
    
    }
    internal void FindStyle()
    {
        int i;
        int tmp;

        // Only the low two bits are kept, since the list has entries only for bold and italic
        // combinations; the search relies on them having the same values as FontStyle.Bold (1) and
        // FontStyle.Italic (2). Example: a style of 5 (bold with underline) masks to 1 and selects
        // the Bold entry.
        int s = (int)TheFont.Style;
        s &= 3;
        bool fnd = false;
        tmp = StyleList.Count - 1;
        i = 0;
        if (tmp >= i)
        {
            tmp++;
            do
            {
                if ((int)StyleList.Items.get_Objects(i) == s)
                {
                    StyleList.ItemIndex = i;
                    fnd = true;
                    break;
                
                }
            
                i++;
            }
            while (i != tmp);
        
        }
    
        // When the family lacks the font's style, for example a bold font on a family with only
        // Regular and Italic, the first entry is selected instead.
        if (!fnd)
        {
            StyleList.ItemIndex = 0;
        }
    
    }
    internal void SetStyles()
    {
        // Starts from no style, so the result comes only from the list selection and the two check
        // boxes; with nothing selected, only underline and strikeout can end up set.
        TFontStyles s = 0;
        if (StyleList.ItemIndex >= 0)
        {
            switch ((int)StyleList.Items.get_Objects(StyleList.ItemIndex))
            {
                case (int)System.Drawing.FontStyle.Regular:
                    s = 0;
                    break;
                case (int)System.Drawing.FontStyle.Bold:
                    s = TFontStyles.Bold;
                    break;
                case (int)System.Drawing.FontStyle.Italic:
                    s = TFontStyles.Italic;
                    break;
                case (int)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic):
                    s = TFontStyles.Bold | TFontStyles.Italic;
                    break;
            }
        
        }
    
        if (UnderlineCheck.Checked)
        {
            s |= TFontStyles.Underline;
        }
    
        if (StrikeoutCheck.Checked)
        {
            s |= TFontStyles.Strikeout;
        }
    
        // The whole style is replaced, not merged with the old one.
        TheFont.Style = s;
    }
    internal TRtFont GetFont()
    {
        TRtFont result;
        // TheFont is the sample label's own font object, so each setter in this form changes what
        // the sample shows; without a sample label it is null.
        if (SampleLab != null)
        {
            result = SampleLab.Font;
        }
        else
        {
            result = null;
        }
    
        return result;
    }

    internal void SetFont(TRtFont Value)
    {
        if (SampleLab != null)
        {
            // Assign copies the given font into the label's existing font object instead of
            // replacing it, so TheFont keeps returning the same instance.
            SampleLab.Font.Assign(Value);
        }
    
    }

    internal TRtFont TheFont
    {
        get
        {
            TRtFont tmpvalue = GetFont();
            return tmpvalue;
        }
    
        set
        {
            SetFont(value);
        }
    
    }
    /// <summary>
    /// Two fixed pixel layouts: with the gradient group shown, the sample group moves down to top
    /// 199, the buttons move right to 407 and the dialog widens from 402 to 514.
    /// </summary>
    public void SetGradient(bool Visible)
    {
        GradientGroup.Visible = Visible;
        if (Visible)
        {
            SampleGroup.Top = 199;
            SampleGroup.Height = 99;
            CancelBtn.Left = 407;
            OkBtn.Left = 407;
            ApplyBtn.Left = 407;
            HelpBtn.Left = 407;
            Width = 514;
        }
        else
        {
            SampleGroup.Top = 8;
            SampleGroup.Height = 177;
            CancelBtn.Left = 267;
            OkBtn.Left = 267;
            ApplyBtn.Left = 267;
            HelpBtn.Left = 267;
            Width = 402;
        }
    
    }
    /// <summary>
    /// The OnClick handlers of Apply and Help come from the caller, and each of those buttons shows
    /// only when asked for. OK and Cancel are not hidden here; they are restacked in one of four
    /// fixed layouts depending on which optional buttons show. For example, with both shown the
    /// four buttons sit 31 pixels apart starting at 192.
    /// </summary>
    public void SetButtons(bool Apply, bool Help, TNotifyEvent OnApply, TNotifyEvent OnHelp)
    {
        ApplyBtn.Visible = Apply;
        ApplyBtn.OnClick = OnApply;
        HelpBtn.Visible = Help;
        HelpBtn.OnClick = OnHelp;
        if (!Apply && !Help)
        {
            OkBtn.Top = 219;
            CancelBtn.Top = 259;
        }
    
        if (Apply && !Help)
        {
            OkBtn.Top = 205;
            CancelBtn.Top = 239;
            ApplyBtn.Top = 273;
        }
    
        if (!Apply)
        {
            if (Help)
            {
                OkBtn.Top = 205;
                CancelBtn.Top = 239;
                HelpBtn.Top = 273;
            }
        
        }
    
        if (Apply)
        {
            if (Help)
            {
                OkBtn.Top = 192;
                CancelBtn.Top = 223;
                ApplyBtn.Top = 254;
                HelpBtn.Top = 285;
            }
        
        }
    
    }
    public TFontDialogForm(Component AOwner) : base(AOwner)
    {
    }
    
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TFontDialogForm(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 Meta) : base(AOwner, Dummy, Meta)
    {
    }
    
}

}
