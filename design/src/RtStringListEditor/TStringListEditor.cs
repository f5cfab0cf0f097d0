/*
 * Form for editing formatted caption text in a TRtCaptionEdit. Each toolbar button toggles one
 * style of the current selection, and the colour picker and font combo set its colour and font.
 * CaptionEditSelectionChange copies the selection's state back into those controls, so they show
 * what is under the caret. The font combo is filled with the installed font families on creation
 * and draws each name in its own font.
 */
namespace RtStringListEditor
{
   using System;
   using System.ComponentModel;

   using Borland.Delphi;
   using Borland.Vcl;
   using Borland.Vcl.Units;
   using RtCaptionEdit;
   using RtColorPicker;

   [TUnitName("RtStringListEditor")]
   public partial class TStringListEditor : TForm
   {
      /// <summary>
      /// Each button flips the style, so pressing it twice restores the original.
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
         CaptionEdit.SelColor = SelColorPick.AsTColor;
      }

      public void FontsComboSelect(object Sender)
      {
         CaptionEdit.FontName = FontsCombo.Text;
         // Focus goes back to the editor so typing continues at the selection.
         CaptionEdit.SetFocus();
      }

      public void FormCreate(object Sender)
      {
         int i;
 
         using (System.Drawing.Text.InstalledFontCollection FC = (
            new System.Drawing.Text.InstalledFontCollection()))
         {
            // Family names are added in the order the collection returns them.
            for (i = 0; i <= (FC.Families?.Length ?? 0) - 1; i++)
            {
               FontsCombo.Items.Add(FC.Families[i].Name);
            }

            FC.Dispose();
         }
      }

      public void FontsComboKeyPress(object Sender, ref char Key)
      {
         int i;

         // A typed key jumps to the first font whose name starts with the same letter, ignoring
         // case, so 't' selects the first name beginning with T; a key that matches no name leaves
         // the selection unchanged.
         for (i = 0; i <= FontsCombo.Items.Count - 1; i++)
         {
            if (System.String.Compare(SysUtils.UpperCase(FontsCombo.Items[i][0]
               .ToString()), SysUtils.UpperCase(Key.ToString())) == 0)
            {
               FontsCombo.ItemIndex = i;
               break;
            }
         }
      }

      public void FontsComboDrawItem(TWinControl Control, int Index, TRect Rect,
         TOwnerDrawState State)
      {
         FontsCombo.Canvas.FillRect(Rect);
         // The canvas font is set to the item's own name before drawing, so each entry previews
         // its typeface.
         FontsCombo.Canvas.Font.Name = FontsCombo.Items[Index];
         FontsCombo.Canvas.TextRect(Rect, Rect.Left, Rect.Top,
            FontsCombo.Items[Index]);
      }

      public void CaptionEditSelectionChange(object Sender)
      {
         SelColorPick.AsTColor = CaptionEdit.SelColor;
         // IndexOf gives -1 when the selection's font is not listed, which leaves no item
         // selected.
         FontsCombo.ItemIndex = FontsCombo.Items.IndexOf(CaptionEdit.FontName);
         // The button states mirror the selection, so each toggle starts from what the caret is
         // currently on.
         BoldButton.Down = CaptionEdit.Bold;
         ItalicButton.Down = CaptionEdit.Italic;
         UnderlineButton.Down = CaptionEdit.Underline;
         StrikeoutButton.Down = CaptionEdit.Strikeout;
         SubscriptButton.Down = CaptionEdit.Subscript;
         SuperScriptButton.Down = CaptionEdit.Superscript;
      }

      public TStringListEditor(System.ComponentModel.Component AOwner) :
         base(AOwner)
      {
      }

      public TStringListEditor(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
      {
      }

      #region fields

      public TToolBar StyleToolBar;
      public TToolButton BoldButton;
      public TToolButton ItalicButton;
      public TToolButton UnderlineButton;
      public TToolButton StrikeoutButton;
      public TToolButton SubscriptButton;
      public TToolButton SuperScriptButton;
      public TRtColorPickCombo SelColorPick;
      public TComboBox FontsCombo;
      public TImageList ButtonImages;
      public TRtCaptionEdit CaptionEdit;
      public TLabel Label1;
      public TBitBtn OKBtn;
      public TBitBtn CancelBtn;
      #endregion
   }
}
