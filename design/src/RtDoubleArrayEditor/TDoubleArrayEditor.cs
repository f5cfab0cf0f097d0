/*
 * Lets the user edit an array of doubles as one number per line in a memo. FillBox writes Values
 * into the memo, the key filter limits what can be typed, and OKBtnClick parses the lines back
 * into Values.
 */
namespace RtDoubleArrayEditor
{
   using System;
   using System.ComponentModel;

   using Borland.Delphi;
   using Borland.Vcl;
   using Borland.Vcl.Units;

   [TUnitName("RtDoubleArrayEditor")]
   public partial class TDoubleArrayEditor : TForm
   {
      public void Memo1KeyPress(object Sender, ref char Key)
      {
         // Only digits, e or E, signs, the locale decimal separator, character codes 8 and 26, and
         // carriage return get through; any other key beeps and is discarded by setting Key to
         // '\0'.
         if (RtStringFunctions.Units.RtStringFunctions.IsIntegerDigit(Key) == false && Key != 'e' &&
            Key != 'E' && Key != '+' && Key != '-' && Key != 8 && Key != 26 && Key != '\r' &&
            System.String.Compare(Key.ToString(), SysUtils.DecimalSeparator.ToString()) != 0)
         {
            SysUtils.Beep();
            Key = '\0';
         }
      }

      public void OKBtnClick(object Sender)
      {
         int i;
         double d;

         // Values is rebuilt from scratch and lines that fail to parse are dropped, so lines
         // "1.5", "abc" and "2" give [1.5, 2] when the separator is '.'. An empty memo gives an
         // empty array, not null.
         Values = new double[0];
         for (i = 0; i <= Memo1.Lines.Count - 1; i++)
         {
            if (SysUtils.TryStrToFloat(Memo1.Lines[i], out d))
            {
               System.Array.Resize(ref Values, Values.Length + 1);
               Values[Values.Length - 1] = d;
            }
         }
      }

      public void FillBox()
      {
         int i;

         Memo1.Clear();
         // A null Values counts as empty and leaves the memo cleared.
         if ((Values?.Length ?? 0) > 0)
         {
            FUpdating = true;
            for (i = 0; i <= (Values?.Length ?? 0) - 1; i++)
            {
               Memo1.Lines.Add(SysUtils.FloatToStr(Values[i]));
            }

            FUpdating = false;
            // Puts the caret back at the start after filling.
            Memo1.SelStart = 0;
            Memo1.SelLength = 0;
         }
      }

      public TDoubleArrayEditor(System.ComponentModel.Component AOwner) :
         base(AOwner)
      {
      }

      public TDoubleArrayEditor(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
      {
      }

      #region fields

      public TMemo Memo1;
      public TLabel Label1;
      public TBitBtn OKBtn;
      public TBitBtn CancelBtn;
      #endregion

      #region internal fields

      internal bool FUpdating = false;
      public double[] Values;
      #endregion
   }
}
