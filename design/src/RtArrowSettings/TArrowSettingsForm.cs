/*
 * Edits the arrow-head settings of a line and previews them. Each control's change handler writes
 * one value into FSettings, a TRtArrowSettings that FormCreate builds with UpdatePens passed to
 * it. UpdatePens copies every setting back into the controls, rebuilds the two pens and the arrow
 * cap, and repaints both images. FSetting is raised while UpdatePens fills the controls, so any
 * change events those assignments raise are ignored instead of being written back. PaintResult
 * draws the line at its real width. PaintSetting draws it magnified, with one settings unit shown
 * as 15 pixels, and adds a dimension line for each length.
 */
namespace RtArrowSettings
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Drawing.Drawing2D;

   using Borland.Delphi;
   using Borland.Vcl;
   using Borland.Vcl.Units;
   using RtColorPicker;
   using RtDashStylesCombo;
   using RtFloatEdit;
   using RtStyles;

   [TUnitName("RtArrowSettings")]
   public partial class TArrowSettingsForm : TForm
   {
      /// <summary>
      /// Both pens and the settings object must exist before UpdatePens runs, because it reads
      /// FSettings and writes to both pens; the blue colour is replaced there by the settings
      /// colour.
      /// </summary>
      public void FormCreate(object Sender)
      {
         FSmallPen = new Pen(System.Drawing.Color.Blue);
         FBigPen = new Pen(System.Drawing.Color.Blue);
         FSettings = new TRtArrowSettings(UpdatePens);
         UpdatePens();
      }

      /// <summary>
      /// Every handler below skips its write while FSetting is true, so values that UpdatePens
      /// pushes into the controls are not stored back into FSettings.
      /// </summary>
      public void DashStylesComboValueChanged(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.DashStyle = DashStylesCombo.DashStyle;
         }
      }

      public void WidthUpDownValueChanged(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.Width = (float)WidthUpDown.Value;
         }
      }

      public void ColorPickChanged(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.Color = ColorPick.ActiveColor;
         }
      }

      public void VisibleCheckClick(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.Visible = VisibleCheck.Checked;
         }
      }

      public void PointLengthUpDownValueChanged(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.PointLength = (float)PointLengthUpDown.Value;
            // Keeps InnerLength no greater than PointLength: shortening the point pulls the inner
            // length down with it, so point 1.5 with inner 2 leaves both at 1.5.
            if (FSettings.InnerLength > FSettings.PointLength)
            {
               FSettings.InnerLength = FSettings.PointLength;
            }
         }
      }

      public void InnerLengthUpDownValueChanged(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.InnerLength = (float)InnerLengthUpDown.Value;
            // The reverse of the rule above: making the inner length longer than the point pushes
            // PointLength up to match.
            if (FSettings.PointLength < FSettings.InnerLength)
            {
               FSettings.PointLength = FSettings.InnerLength;
            }
         }
      }

      public void PointHeightUpDownValueChanged(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.PointHeight = (float)PointHeightUpDown.Value;
         }
      }

      public void PointLengthTrackChange(object Sender)
      {
         if (FSetting == false)
         {
            // Track positions are inverted and counted in fifteenths of a unit: position 173 gives
            // length 0, and position 143 gives (173 - 143) / 15 = 2.
            FSettings.PointLength = (float)((173 - PointLengthTrack.Position) / 15.0);
            if (FSettings.InnerLength > FSettings.PointLength)
            {
               FSettings.InnerLength = FSettings.PointLength;
            }
         }
      }

      public void InnerLengthTrackChange(object Sender)
      {
         if (FSetting == false)
         {
            FSettings.InnerLength = (float)((173 - InnerLengthTrack.Position)
               / 15.0);
            if (FSettings.PointLength < FSettings.InnerLength)
            {
               FSettings.PointLength = FSettings.InnerLength;
            }
         }
      }

      public void PointHeightTrackChange(object Sender)
      {
         if (FSetting == false)
         {
            // The height track is not inverted: position 45 gives height 45 / 15 = 3.
            FSettings.PointHeight = (float)(PointHeightTrack.Position / 15.0);
         }
      }

      public void FormDestroy(object Sender)
      {
         TObjectHelper.Free(FSmallPen);
         TObjectHelper.Free(FBigPen);
         TObjectHelper.Free(FCap);
      }

      internal void UpdatePens()
      {
         int Pos;
         float LineWidth;
         float Scale;
         object OldCap;

         FSetting = true;
         // A width of zero or less is treated as 1 only for scaling, so Scale stays finite; the
         // small pen still receives FSettings.Width unchanged.
         if (FSettings.Width <= 0f)
         {
            LineWidth = 1f;
         }
         else
         {
            LineWidth = FSettings.Width;
         }

         // Scale makes the big pen exactly 15 wide whatever the real width is: width 3 gives scale
         // 5 and 3 * 5 = 15. GDI+ custom caps scale with pen width, so the magnified cap matches
         // the 15-pixels-per-unit guides in PaintSetting.
         Scale = (float)(15.0 / LineWidth);
         DashStylesCombo.LineColor = FSettings.Color;
         DashStylesCombo.LineWidth = FSettings.Width;
         DashStylesCombo.DashStyle = FSettings.DashStyle;
         ColorPick.ActiveColor = FSettings.Color;
         WidthUpDown.Value = (double)FSettings.Width;
         PointLengthUpDown.Value = (double)FSettings.PointLength;
         PointHeightUpDown.Value = (double)FSettings.PointHeight;
         InnerLengthUpDown.Value = (double)FSettings.InnerLength;
         VisibleCheck.Checked = FSettings.Visible;

         // This is the inverse of the track handlers, clamped to the track range 0..173: length 2
         // gives 143, while length 12 gives -7, which is clamped to 0.
         Pos = (int)System.Math.Round(173.0 - FSettings.PointLength * 15.0);
         if (Pos < 0)
         {
            Pos = 0;
         }
         if (Pos > 173)
         {
            Pos = 173;
         }
         PointLengthTrack.Position = Pos;

         Pos = (int)System.Math.Round(173.0 - FSettings.InnerLength * 15.0);
         if (Pos < 0)
         {
            Pos = 0;
         }
         if (Pos > 173)
         {
            Pos = 173;
         }
         InnerLengthTrack.Position = Pos;

         // Height maps to height * 15, clamped to 0..74: height 3 gives 45, and anything above
         // about 4.93 pins the track at 74.
         Pos = (int)System.Math.Round(FSettings.PointHeight * 15.0);
         if (Pos < 0)
         {
            Pos = 0;
         }
         if (Pos > 74)
         {
            Pos = 74;
         }
         PointHeightTrack.Position = Pos;
         // The handlers become active again here, before the pens are rebuilt, because only the
         // control updates above need to be suppressed.
         FSetting = false;

         FSmallPen.Width = FSettings.Width;
         FSmallPen.DashStyle = FSettings.DashStyle;
         FBigPen.Width = LineWidth * Scale;
         FBigPen.DashStyle = FSettings.DashStyle;

         // The previous cap is freed through an object-typed local before a new one is built from
         // the current settings.
         OldCap = FCap;
         SysUtils.FreeAndNil(ref OldCap);
         FCap = RtStyles.Units.RtStyles.ArrowPointCap(FSettings);

         // FromArgb(int) reads the stored colour as one packed ARGB value.
         FSmallPen.Color = System.Drawing.Color.FromArgb(FSettings.Color);
         FBigPen.Color = System.Drawing.Color.FromArgb(FSettings.Color);
         FSmallPen.CustomEndCap = FCap;
         FBigPen.CustomEndCap = FCap;
         // Both previews draw with the pens and cap just rebuilt, so they must come last.
         PaintResult();
         PaintSetting();
      }

      internal void PaintResult()
      {
         System.Drawing.Graphics G;
         float Y;

         // The background is filled even when the arrow is hidden, so switching Visible off clears
         // the old drawing.
         ResultImage.Canvas.Brush.Color = Color;
         ResultImage.Canvas.FillRect(ResultImage.ClientRect);
         if (FSettings.Visible)
         {
            G = System.Drawing.Graphics.FromHdc((IntPtr)ResultImage.Canvas.Handle);
            G.SmoothingMode = SmoothingMode.HighQuality;
            // The line sits 5 pixels above centre and runs from x = 5 to 10 pixels short of the
            // right edge.
            Y = (float)(ResultImage.Height / 2.0 - 5.0);
            G.DrawLine(FSmallPen, 5f, Y, ResultImage.Width - 10, Y);
            // The Graphics object only wraps the canvas handle and is released once drawing is
            // done.
            TObjectHelper.Free(G);
         }
      }

      internal void PaintSetting()
      {
         System.Drawing.Graphics G;
         object GraphicsObj;
         float Right, Tip, Mid, Bottom, Back, Inner, Below, Above;

         SettingsImage.Canvas.Brush.Color = Color;
         SettingsImage.Canvas.FillRect(SettingsImage.ClientRect);
         G = System.Drawing.Graphics.FromHdc((IntPtr)SettingsImage.Canvas.Handle);
         G.SmoothingMode = SmoothingMode.HighQuality;

         // Tip lies 12 pixels left of the right edge. Back and Inner are measured leftwards from
         // Tip, and Above and Below from the middle, at 15 pixels per unit. For a width of 200 and
         // PointLength 2, Tip is 188 and Back is 158.
         Right = SettingsImage.Width;
         Tip = SettingsImage.Width - 12;
         Bottom = SettingsImage.Height;
         Mid = (float)(SettingsImage.Height / 2.0);
         Back = (float)(SettingsImage.Width - 12 - FSettings.PointLength * 15.0);
         Inner = (float)(SettingsImage.Width - 12 - FSettings.InnerLength * 15.0);
         Below = (float)(SettingsImage.Height / 2.0 + FSettings.PointHeight * 15.0);
         Above = (float)(SettingsImage.Height / 2.0 - FSettings.PointHeight * 15.0);

         // The shaft ends at Tip, so the magnified cap is drawn there and the guides line up with
         // it.
         G.DrawLine(FBigPen, 5f, Mid, Tip, Mid);

         // Green marks the point height: a line at Below and a vertical tick at Right - 4 from Mid
         // down to Below.
         G.DrawLine(Pens.DarkGreen, Tip, Mid, Right, Mid);
         G.DrawLine(Pens.DarkGreen, Back, Below, Right, Below);
         G.DrawLine(Pens.DarkGreen, Right - 4f, Mid, Right - 4f, Below);

         // Blue marks the point length, from Tip back to Back, measured along y = 4.
         G.DrawLine(Pens.DarkBlue, Tip, 0f, Tip, Mid);
         G.DrawLine(Pens.DarkBlue, Back, 0f, Back, Above);
         G.DrawLine(Pens.DarkBlue, Tip, 4f, Back, 4f);

         // Goldenrod marks the inner length, from Tip to Inner, measured 4 pixels above the bottom
         // edge.
         G.DrawLine(Pens.DarkGoldenrod, Tip, Mid, Tip, Bottom);
         G.DrawLine(Pens.DarkGoldenrod, Inner, Bottom, Inner, Mid);
         G.DrawLine(Pens.DarkGoldenrod, Tip, Bottom - 4f, Inner, Bottom - 4f);

         GraphicsObj = G;
         SysUtils.FreeAndNil(ref GraphicsObj);
      }

      /// <summary>
      /// A read-only view of the edited settings, hidden from property browsing.
      /// </summary>
      [Browsable(false)]
      public TRtArrowSettings Settings
      {
         get
         {
            TRtArrowSettings Result = FSettings;
            return Result;
         }
      }

      public TArrowSettingsForm(System.ComponentModel.Component AOwner) :
         base(AOwner)
      {
      }

      public TArrowSettingsForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
      {
      }

      #region fields

      public TImage ResultImage;
      public TImage SettingsImage;
      public TRtNumericUpDn PointLengthUpDown;
      public TRtNumericUpDn InnerLengthUpDown;
      public TRtNumericUpDn PointHeightUpDown;
      public TRtNumericUpDn WidthUpDown;
      public TRtDashStylesCombo DashStylesCombo;
      public TRtColorPickCombo ColorPick;
      public TCheckBox VisibleCheck;
      public TTrackBar PointLengthTrack;
      public TTrackBar InnerLengthTrack;
      public TTrackBar PointHeightTrack;
      public TLabel Label1;
      public TLabel Label2;
      public TLabel Label3;
      public TLabel DashLabel;
      public TLabel WidthLabel;
      public TLabel ColorLabel;
      public TGroupBox ResultGroup;
      public TBitBtn OkBtn;
      #endregion

      #region internal fields

      internal Pen FBigPen;
      internal Pen FSmallPen;
      internal System.Drawing.Drawing2D.CustomLineCap FCap;
      internal TRtArrowSettings FSettings;
      internal bool FSetting = false;
      #endregion
   }
}
