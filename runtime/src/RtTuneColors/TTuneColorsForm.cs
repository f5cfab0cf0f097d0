/*
 * Implements a color picker form that keeps one working color in both HSL and ARGB form and edits
 * it through spin edits, track bars, a hue strip, a saturation/lightness square and an alpha
 * strip. Each input path writes the matching F-fields, derives the other color model through
 * UpdateHSL, UpdateRGB or DrawGradientBmp, and pushes the results back to the edits while FSetting
 * is raised, so the edits' change handlers do not start a second round. CurrentColor builds the
 * ARGB result from the alpha and RGB fields. OK moves that color to the end of a twelve-entry
 * history, which is written to the registry on close and read back on create. When the form is
 * opened through Show, OK closes it and then passes the chosen color to the supplied callback.
 */
using Borland.Delphi;
using Borland.Vcl;
using RtFloatEdit;
using RtGDI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace RtTuneColors
{
	[TUnitName("RtTuneColors")]
	public class TTuneColorsForm : TForm
	{
		public TImage SBGradient;
		public TTrackBar HueTrack;
		public TTrackBar AlphaTrack;
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label3;
		public TLabel Label4;
		public TLabel Label5;
		public TLabel Label6;
		public TLabel Label7;
		public TLabel Label8;
		public TLabel Label9;
		public TImage ColorSample;
		public TLabel Label10;
		public TToolBar PreviousColorsBar;
		public TImageList FrameColors;
		public TToolButton ToolButton1;
		public TToolButton ToolButton2;
		public TToolButton ToolButton3;
		public TToolButton ToolButton4;
		public TToolButton ToolButton5;
		public TToolButton ToolButton6;
		public TToolButton ToolButton7;
		public TToolButton ToolButton8;
		public TToolButton ToolButton9;
		public TToolButton ToolButton10;
		public TToolButton ToolButton11;
		public TToolButton ToolButton12;
		public TImage ColorCircle;
		public TImage AlphaSample;
		public TRtNumericUpDn HEdit;
		public TRtNumericUpDn SEdit;
		public TRtNumericUpDn LEdit;
		public TRtNumericUpDn REdit;
		public TRtNumericUpDn GEdit;
		public TRtNumericUpDn BEdit;
		public TRtNumericUpDn AlphaEdit;
		public TBitBtn OKBtn;
		public TBitBtn CancelBtn;
		/// <summary>
		/// Working color. Hue is kept in degrees from 0 to 360, and saturation and luminance in 0
		/// to 1. The RGB and alpha bytes are what CurrentColor combines into the result.
		/// </summary>
		internal float FCurrentHue;
		internal float FCurrentSaturation;
		internal float FCurrentLuminance;
		internal byte FCurrentAlpha;
		internal byte FCurrentR;
		internal byte FCurrentG;
		internal byte FCurrentB;
		/// <summary>
		/// Color last set through ActiveColor or accepted with OK. It is painted on the left half
		/// of the sample, and FindBtnPushed compares it with the history.
		/// </summary>
		internal int FActiveColor;
		/// <summary>
		/// Previous colors, one per toolbar button. Index 11 holds the most recently accepted
		/// color.
		/// </summary>
		internal int[] FPreviousColors = new int[12];
		internal TBitmap[] FColorsBitmaps = new TBitmap[12];
		/// <summary>
		/// Re-entrancy guard. While it is true, the value-changed handlers ignore edits made by
		/// code, so a programmatic update does not trigger another recomputation.
		/// </summary>
		internal bool FSetting;
		/// <summary>
		/// True from Show until the form closes. It selects whether OK and Cancel close the form.
		/// </summary>
		internal bool FromShow;
		internal bool FEnableAlpha;
		internal SetColorsCallback FFromShowSet;
		internal TWinControl FFocusControl;
		public void FormCreate(object Sender)
		{
			// The font is copied from the main form and capped at 12 points. A main form using 14
			// pt would give this form 12 pt.
			if (Borland.Vcl.Units.Forms.Application != null && Borland.Vcl.Units.Forms.Application.MainForm != null) {
				Font = Borland.Vcl.Units.Forms.Application.MainForm.Font;
				if (Font.Size > 12) {
					Font.Size = 12;
				}
			}
			int i = 0;
			// Creates twelve 14×14 swatch bitmaps, adds them to the image list, and binds toolbar
			// button i to image i. UpdateBtnColors later repaints these same bitmaps.
			do {
				FColorsBitmaps[i] = new TBitmap();
				FColorsBitmaps[i].Width = 14;
				FColorsBitmaps[i].Height = 14;
				FrameColors.Add(FColorsBitmaps[i], null);
				PreviousColorsBar.get_Buttons(i).ImageIndex = i;
				++i;
			} while (i != 12);
			FEnableAlpha = true;
			// Built-in defaults. ReadFromRegistry passes each of these as its fallback, so it must
			// run after them, and any missing registry entry keeps its default.
			FPreviousColors[0] = RtGDI.Units.RtGDI.ColorToARGB("LightCoral");
			FPreviousColors[1] = RtGDI.Units.RtGDI.ColorToARGB("Sienna");
			FPreviousColors[2] = RtGDI.Units.RtGDI.ColorToARGB("Bisque");
			FPreviousColors[3] = RtGDI.Units.RtGDI.ColorToARGB("Olive");
			FPreviousColors[4] = RtGDI.Units.RtGDI.ColorToARGB("Khaki");
			FPreviousColors[5] = RtGDI.Units.RtGDI.ColorToARGB("Aquamarine");
			FPreviousColors[6] = RtGDI.Units.RtGDI.ColorToARGB("Turquoise");
			FPreviousColors[7] = RtGDI.Units.RtGDI.ColorToARGB("SkyBlue");
			FPreviousColors[8] = RtGDI.Units.RtGDI.ColorToARGB("SteelBlue");
			FPreviousColors[9] = RtGDI.Units.RtGDI.ColorToARGB("Plum");
			FPreviousColors[10] = RtGDI.Units.RtGDI.ColorToARGB("Pink");
			FPreviousColors[11] = RtGDI.Units.RtGDI.ColorToARGB("Orchid");
			DrawCircleBmp();
			ReadFromRegistry();
			UpdateBtnColors();
			FindBtnPushed();
			FCurrentHue = -1.0f;
			FCurrentSaturation = -1.0f;
			FCurrentLuminance = -1.0f;
			FActiveColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
			SetActiveColor(FActiveColor);
		}
		public void ToolButton1Click(object Sender)
		{
			// Shared handler for all history buttons. The sender's Tag is taken as the index into
			// FPreviousColors, so tags must stay within 0 to 11.
			ActiveColor = FPreviousColors[Convert.ToInt32((Sender as TControl).Tag)];
			FindBtnPushed();
		}
		public void HEditValueChanged(object Sender)
		{
			if (!FSetting) {
				// The guard is raised here so that setting HueTrack.Position does not come back
				// through HueTrackChange and set HEdit again.
				FSetting = true;
				FCurrentHue = ((float)(HEdit.Value));
				HueTrack.Position = ((int)(Math.Round(FCurrentHue)));
				UpdateHSL();
				FSetting = false;
			}
		}
		public void SEditValueChanged(object Sender)
		{
			if (!FSetting) {
				// The edit shows percent, and the field keeps a fraction. For example, 40 becomes
				// 0.4.
				FCurrentSaturation = ((float)(SEdit.Value / 100.0));
				UpdateHSL();
			}
		}
		public void LEditValueChanged(object Sender)
		{
			if (!FSetting) {
				FCurrentLuminance = ((float)(LEdit.Value / 100.0));
				UpdateHSL();
			}
		}
		public void REditValueChanged(object Sender)
		{
			if (!FSetting) {
				FCurrentR = ((byte)(REdit.AsInteger));
				UpdateRGB();
			}
		}
		public void GEditValueChanged(object Sender)
		{
			if (!FSetting) {
				FCurrentG = ((byte)(GEdit.AsInteger));
				UpdateRGB();
			}
		}
		public void BEditValueChanged(object Sender)
		{
			if (!FSetting) {
				FCurrentB = ((byte)(BEdit.AsInteger));
				UpdateRGB();
			}
		}
		public void AlphaEditValueChanged(object Sender)
		{
			if (!FSetting) {
				FCurrentAlpha = ((byte)(AlphaEdit.AsInteger));
				// The track bar is inverted, so alpha 255 puts it at position 0. AlphaTrackChange
				// applies the same 255 − x mapping on the way back.
				AlphaTrack.Position = (255 - FCurrentAlpha);
				DrawAlphaBmp();
				DrawSampleBmp();
			}
		}
		public void ColorCircleMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// Maps the 200-pixel-high hue strip to degrees, matching DrawCircleBmp's gradient. For
			// example, Y = 100 gives 180°. The change then flows through HEditValueChanged.
			float Hue = ((float)(Y / 200.0 * 360.0));
			HEdit.Value = ((double)(Math.Round(Hue)));
		}
		public void ColorCircleMouseMove(object Sender, TShiftState Shift, int X, int Y)
		{
			// Dragging is handled only when the left button is the sole shift state held.
			if (Shift == TShiftState.ssLeft) {
				ColorCircleMouseDown(Sender, TMouseButton.mbLeft, Shift, X, Y);
			}
		}
		public void HueTrackChange(object Sender)
		{
			HEdit.Value = HueTrack.Position;
		}
		public void AlphaSampleMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// Top of the strip is opaque and the bottom transparent, matching DrawAlphaBmp. For
			// example, Y = 50 gives round(150/200·255) = round(191.25) = 191.
			int NewAlpha = ((int)(Math.Round((200 - Y) / 200.0 * 255.0)));
			AlphaEdit.Value = NewAlpha;
		}
		public void AlphaSampleMouseMove(object Sender, TShiftState Shift, int X, int Y)
		{
			if (Shift == TShiftState.ssLeft) {
				AlphaSampleMouseDown(Sender, TMouseButton.mbLeft, Shift, X, Y);
			}
		}
		public void AlphaTrackChange(object Sender)
		{
			AlphaEdit.Value = (255 - AlphaTrack.Position);
		}
		public void OKBtnClick(object Sender)
		{
			// Records the accepted color. If it is already in the history, the last matching slot
			// is removed and the entries after it move left; otherwise slot 0 is dropped. The
			// color is then stored at slot 11. Example: accepting the color in slot 4 moves slots
			// 5..11 to 4..10 and puts it in 11. A match in slot 11 shifts nothing.
			FActiveColor = CurrentColor();
			int index = 0;
			int i = 0;
			do {
				if (FPreviousColors[i] == FActiveColor) {
					index = i;
				}
				++i;
			} while (i != 12);
			i = index;
			if (i <= 10) {
				do {
					FPreviousColors[i] = FPreviousColors[i + 1];
					++i;
				} while (i != 11);
			}
			FPreviousColors[11] = FActiveColor;
			// Close runs FormClose, which clears FromShow, before the callback receives the chosen
			// color. The callback is cleared afterwards so it fires once per Show.
			if (FromShow) {
				Close();
				if (FFromShowSet != null) {
					FFromShowSet(FActiveColor);
				}
				FFromShowSet = null;
			}
		}
		public void CancelBtnClick(object Sender)
		{
			// Cancel leaves FActiveColor and the history unchanged and drops the callback without
			// calling it.
			if (FromShow) {
				Close();
				FromShow = false;
				FFromShowSet = null;
			}
		}
		public void FormDestroy(object Sender)
		{
			int i = 0;
			do {
				FColorsBitmaps[i].Free();
				++i;
			} while (i != 12);
		}
		public void FormClose(object Sender, ref TCloseAction Action)
		{
			// Persists the history and returns focus to the control given through FousControl, if
			// it can still take focus.
			WriteToRegistry();
			if (FFocusControl != null && FFocusControl.Visible && FFocusControl.Enabled) {
				FFocusControl.SetFocus();
			}
			FFocusControl = null;
			FromShow = false;
		}
		public void SBGradientMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// Restricts clicks to the 200×200 square so that pixel sampling in DrawGradientBmp
			// stays inside the gradient.
			if (X >= 0 && X <= 199 && Y >= 0 && Y <= 199) {
				DrawGradientBmp(X, Y);
			}
		}
		public void SBGradientMouseMove(object Sender, TShiftState Shift, int X, int Y)
		{
			if (Shift == TShiftState.ssLeft) {
				SBGradientMouseDown(Sender, TMouseButton.mbLeft, Shift, X, Y);
			}
		}
		internal void ReadFromRegistry()
		{
			int i;
			// History is kept in section PreviousSelections under keys "0" to "11". Each stored
			// value replaces the default already in the array.
			TRegistryIniFile IniFile = new TRegistryIniFile("ObdeMex.VCL.TuneColors");
			try {
				i = 0;
				do {
					FPreviousColors[i] = IniFile.ReadInteger("PreviousSelections", Borland.Vcl.Units.SysUtils.IntToStr(i), FPreviousColors[i]);
					++i;
				} while (i != 12);
			}
			finally {
				IniFile.Free();
			}
		}
		internal void WriteToRegistry()
		{
			int i;
			TRegistryIniFile IniFile = new TRegistryIniFile("ObdeMex.VCL.TuneColors");
			try {
				i = 0;
				do {
					IniFile.WriteInteger("PreviousSelections", Borland.Vcl.Units.SysUtils.IntToStr(i), FPreviousColors[i]);
					++i;
				} while (i != 12);
			}
			finally {
				IniFile.Free();
			}
		}
		internal void UpdateBtnColors()
		{
			TBitmap BMP;
			object Temp;
			int i = 0;
			// Each swatch gets a white background with two black 6×6 squares. The history color is
			// then drawn over it through GDI+ with its alpha, so translucent colors show the
			// checker through.
			do {
				BMP = FColorsBitmaps[i];
				BMP.Canvas.Brush.Color = TColor.clWhite;
				BMP.Canvas.Pen.Color = TColor.clWhite;
				BMP.Canvas.Rectangle(0, 0, 14, 14);
				BMP.Canvas.Brush.Color = TColor.clBlack;
				BMP.Canvas.Pen.Color = TColor.clBlack;
				BMP.Canvas.Rectangle(1, 1, 7, 7);
				BMP.Canvas.Rectangle(7, 7, 13, 13);
				System.Drawing.Graphics GPP = System.Drawing.Graphics.FromHdc(new IntPtr((int)BMP.Canvas.Handle));
				SolidBrush GPB = new SolidBrush(System.Drawing.Color.FromArgb(FPreviousColors[i]));
				GPP.FillRectangle(GPB, 1, 1, 12, 12);
				Temp = GPB;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				Temp = GPP;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				// Replacing the image in the list makes the toolbar show the repainted bitmap.
				FrameColors.Replace(i, FColorsBitmaps[i], null);
				++i;
			} while (i != 12);
		}
		internal void UpdateRGB()
		{
			// The RGB bytes are the source here. They are combined at full alpha only to derive
			// hue, saturation and brightness, and FCurrentAlpha is left unchanged. The guard stops
			// the edits written below from feeding back.
			FSetting = true;
			int RGBColor = RtGDI.Units.RtGDI.ColorToARGB(255, FCurrentR, FCurrentG, FCurrentB);
			FCurrentHue = RtGDI.Units.RtGDI.GetHue(RGBColor);
			FCurrentSaturation = RtGDI.Units.RtGDI.GetSaturation(RGBColor);
			FCurrentLuminance = RtGDI.Units.RtGDI.GetBrightness(RGBColor);
			HEdit.Value = ((double)(Math.Round(FCurrentHue)));
			HueTrack.Position = ((int)(Math.Round(FCurrentHue)));
			SEdit.Value = ((double)(Math.Round(FCurrentSaturation * 100.0)));
			LEdit.Value = ((double)(Math.Round(FCurrentLuminance * 100.0)));
			DrawGradientBmp(-1, -1);
			DrawAlphaBmp();
			DrawSampleBmp();
			FSetting = false;
		}
		internal void UpdateHSL()
		{
			FSetting = true;
			// HSLToColor takes hue as a fraction, so degrees are divided by 360. For example, 120°
			// becomes 0.333.
			int RGBColor = RtGDI.Units.RtGDI.HSLToColor(((float)(FCurrentHue / 360.0)), FCurrentSaturation, FCurrentLuminance);
			FCurrentR = RtGDI.Units.RtGDI.GetR(RGBColor);
			FCurrentG = RtGDI.Units.RtGDI.GetG(RGBColor);
			FCurrentB = RtGDI.Units.RtGDI.GetB(RGBColor);
			REdit.Value = FCurrentR;
			GEdit.Value = FCurrentG;
			BEdit.Value = FCurrentB;
			DrawGradientBmp(-1, -1);
			DrawAlphaBmp();
			DrawSampleBmp();
			FSetting = false;
		}
		internal void FindBtnPushed()
		{
			int i = 0;
			do {
				// Every button whose history color equals FActiveColor is shown pressed, so
				// duplicate entries press several buttons.
				PreviousColorsBar.get_Buttons(i).Down = (FActiveColor == FPreviousColors[i]);
				++i;
			} while (i != 12);
		}
		internal void SetActiveColor([TRtColor] int Value)
		{
			FActiveColor = Value;
			// With alpha disabled, the working alpha is forced to 255, but FActiveColor keeps the
			// alpha it was given.
			if (FEnableAlpha) {
				FCurrentAlpha = RtGDI.Units.RtGDI.GetAlpha(Value);
			}
			else {
				FCurrentAlpha = 255;
			}
			FCurrentR = RtGDI.Units.RtGDI.GetR(Value);
			FCurrentG = RtGDI.Units.RtGDI.GetG(Value);
			FCurrentB = RtGDI.Units.RtGDI.GetB(Value);
			FCurrentHue = RtGDI.Units.RtGDI.GetHue(Value);
			FCurrentSaturation = RtGDI.Units.RtGDI.GetSaturation(Value);
			FCurrentLuminance = RtGDI.Units.RtGDI.GetBrightness(Value);
			// The editors are updated under the guard, so AlphaEditValueChanged does not redraw.
			// The explicit draws below do that after the guard is lowered.
			FSetting = true;
			HEdit.Value = ((double)(Math.Round(FCurrentHue)));
			HueTrack.Position = ((int)(Math.Round(FCurrentHue)));
			SEdit.Value = ((double)(Math.Round(FCurrentSaturation * 100.0)));
			LEdit.Value = ((double)(Math.Round(FCurrentLuminance * 100.0)));
			REdit.Value = FCurrentR;
			GEdit.Value = FCurrentG;
			BEdit.Value = FCurrentB;
			AlphaEdit.Value = FCurrentAlpha;
			AlphaTrack.Position = (255 - FCurrentAlpha);
			FSetting = false;
			FindBtnPushed();
			DrawGradientBmp(-1, -1);
			DrawAlphaBmp();
			DrawSampleBmp();
		}
		internal void DrawCircleBmp()
		{
			int i;
			object Temp;
			ColorBlend BCBlend = new ColorBlend();
			System.Drawing.Color[] Colors = new System.Drawing.Color[10];
			BCBlend.Positions = new float[10];
			i = 0;
			do {
				// Ten evenly spaced stops at fractions i/9, each with hue i/9 at full saturation
				// and half lightness. For example, i = 3 sits at 0.333 with hue 120°.
				// InterpolationColors overrides the brush's two end colors.
				BCBlend.Positions[i] = ((float)(i / 9.0));
				Colors[i] = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.HSLToColor(((float)(i / 9.0)), 1.0f, 0.5f));
				i = i + 1;
			} while (i != 10);
			BCBlend.Colors = Colors;
			LinearGradientBrush BCLGB = new LinearGradientBrush(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 200), Colors[0], Colors[5]);
			BCLGB.InterpolationColors = BCBlend;
			// GDI+ draws straight onto the image's canvas device context, filling the 15×200
			// strip.
			System.Drawing.Graphics GPB = System.Drawing.Graphics.FromHdc(new IntPtr((int)ColorCircle.Canvas.Handle));
			GPB.FillRectangle(BCLGB, 0, 0, 15, 200);
			Temp = BCLGB;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
			Temp = GPB;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
		}
		internal void DrawGradientBmp([In] int MouseX, [In] int MouseY)
		{
			int x;
			int y;
			int PixelColor;
			float Sat;
			float Lum;
			System.Drawing.Drawing2D.PathGradientBrush GBPath;
			System.Drawing.Graphics GPB;
			int X;
			int Y;
			float S;
			float L;
			object Temp;
			TRect R = new TRect();
			System.Drawing.Point[] SGPoints = { new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 200), new System.Drawing.Point(200, 200), new System.Drawing.Point(200, 0) };
			// Repaints the square with the current hue as its center color at the top-right
			// corner. Redrawing first also erases the old marker, so the later pixel reads see
			// only the gradient.
			GBPath = new System.Drawing.Drawing2D.PathGradientBrush(SGPoints);
			GBPath.CenterColor = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.HSLToColor(((float)(FCurrentHue / 360.0)), 1.0f, 0.5f));
			GBPath.CenterPoint = new System.Drawing.Point(200, 0);
			System.Drawing.Color[] SGColors = { System.Drawing.Color.White, System.Drawing.Color.Black };
			GBPath.SurroundColors = SGColors;
			GPB = System.Drawing.Graphics.FromHdc(new IntPtr((int)SBGradient.Canvas.Handle));
			GPB.FillRectangle(GBPath, 0, 0, 200, 200);
			Temp = GBPath;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
			Temp = GPB;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
			// With a negative MouseX, the marker is placed by scanning for a pixel whose
			// saturation and brightness are within 0.025 and 0.01 of the current values. The break
			// leaves only the current column, so a match in a later column replaces an earlier
			// one. With no match, the marker stays at (0,0).
			if (MouseX < 0) {
				X = 0;
				Y = 0;
				S = FCurrentSaturation;
				L = FCurrentLuminance;
				x = 0;
				do {
					y = 0;
					do {
						PixelColor = RtGDI.Units.RtGDI.TColorToARGB(SBGradient.Canvas.get_Pixels(x, y));
						Sat = RtGDI.Units.RtGDI.GetSaturation(PixelColor);
						Lum = RtGDI.Units.RtGDI.GetBrightness(PixelColor);
						if ((((Math.Abs((double)(Sat - S))) < 0.025) && ((Math.Abs((double)(Lum - L))) < 0.01))) {
							X = x;
							Y = y;
							break;
						}
						++y;
					} while (y != 200);
					++x;
				} while (x != 200);
			}
			else {
				// The square shows the current hue, so only saturation, lightness and RGB are taken
				// from the sampled pixel.
				FSetting = true;
				X = MouseX;
				Y = MouseY;
				PixelColor = RtGDI.Units.RtGDI.TColorToARGB(SBGradient.Canvas.get_Pixels(X, Y));
				FCurrentR = RtGDI.Units.RtGDI.GetR(PixelColor);
				FCurrentG = RtGDI.Units.RtGDI.GetG(PixelColor);
				FCurrentB = RtGDI.Units.RtGDI.GetB(PixelColor);
				FCurrentSaturation = RtGDI.Units.RtGDI.GetSaturation(PixelColor);
				FCurrentLuminance = RtGDI.Units.RtGDI.GetBrightness(PixelColor);
				SEdit.Value = ((double)(Math.Round(FCurrentSaturation * 100.0)));
				LEdit.Value = ((double)(Math.Round(FCurrentLuminance * 100.0)));
				REdit.Value = FCurrentR;
				GEdit.Value = FCurrentG;
				BEdit.Value = FCurrentB;
				DrawSampleBmp();
				FSetting = false;
			}
			SBGradient.Canvas.Pen.Width = 2;
			SBGradient.Canvas.Brush.Style = TBrushStyle.bsClear;
			// The marker pen is black within the top-left 50-pixel square and white elsewhere. It
			// draws a 6×6 outline centered on (X, Y).
			if (X < 50 && Y < 50) {
				SBGradient.Canvas.Pen.Color = TColor.clBlack;
			}
			else {
				SBGradient.Canvas.Pen.Color = TColor.clWhite;
			}
			R.Left = (X - 3);
			R.Top = (Y - 3);
			R.Right = (X + 3);
			R.Bottom = (Y + 3);
			SBGradient.Canvas.Rectangle(R);
		}
		internal void DrawAlphaBmp()
		{
			object Temp;
			AlphaSample.Canvas.Brush.Color = TColor.clWhite;
			AlphaSample.Canvas.Pen.Color = TColor.clWhite;
			AlphaSample.Canvas.Rectangle(0, 0, 15, 200);
			AlphaSample.Canvas.Brush.Color = TColor.clBlack;
			AlphaSample.Canvas.Pen.Color = TColor.clBlack;
			int i = 0;
			do {
				// Fifteen rows of two offset 8-pixel black squares form a checkerboard behind the
				// alpha gradient.
				AlphaSample.Canvas.Rectangle(0, i * 14 + 4, 8, i * 14 + 12);
				AlphaSample.Canvas.Rectangle(7, i * 14 + 11, 15, i * 14 + 19);
				++i;
			} while (i != 15);
			System.Drawing.Graphics GPP = System.Drawing.Graphics.FromHdc(new IntPtr((int)AlphaSample.Canvas.Handle));
			// Vertical gradient from the current RGB at alpha 255 at Y = 0 to alpha 0 at Y = 200.
			// This is the inverse of the mapping in AlphaSampleMouseDown.
			LinearGradientBrush GPB = new LinearGradientBrush(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 200), System.Drawing.Color.FromArgb(255, FCurrentR, FCurrentG, FCurrentB), System.Drawing.Color.FromArgb(0, FCurrentR, FCurrentG, FCurrentB));
			GPP.FillRectangle(GPB, 0, 0, 15, 200);
			Temp = GPB;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
			Temp = GPP;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
		}
		internal void DrawSampleBmp()
		{
			object Temp;
			// A 96×48 checkerboard of 12-pixel squares lies under both halves, so alpha shows in
			// each.
			ColorSample.Canvas.Brush.Color = TColor.clWhite;
			ColorSample.Canvas.Pen.Color = TColor.clWhite;
			ColorSample.Canvas.Rectangle(0, 0, 96, 48);
			ColorSample.Canvas.Brush.Color = TColor.clBlack;
			ColorSample.Canvas.Pen.Color = TColor.clBlack;
			int j;
			int i = 0;
			do {
				j = 0;
				do {
					ColorSample.Canvas.Rectangle(i * 24, j * 24, i * 24 + 12, j * 24 + 12);
					ColorSample.Canvas.Rectangle(i * 24 + 12, j * 24 + 12, i * 24 + 24, j * 24 + 24);
					++j;
				} while (j != 2);
				++i;
			} while (i != 4);
			System.Drawing.Graphics GPP = System.Drawing.Graphics.FromHdc(new IntPtr((int)ColorSample.Canvas.Handle));
			SolidBrush GPB;
			// Left half shows FActiveColor, the color before editing, and the right half shows
			// CurrentColor(), the edited color.
			GPB = new SolidBrush(System.Drawing.Color.FromArgb(FActiveColor));
			GPP.FillRectangle(GPB, 0, 0, 48, 48);
			GPB.Color = System.Drawing.Color.FromArgb(CurrentColor());
			GPP.FillRectangle(GPB, 48, 0, 48, 96);
			Temp = GPB;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
			Temp = GPP;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
		}
		internal void SetEnableAlpha(bool Value)
		{
			if (FEnableAlpha != Value) {
				FEnableAlpha = Value;
				AlphaEdit.Enabled = Value;
				AlphaTrack.Enabled = Value;
				AlphaSample.Enabled = Value;
				// Disabling alpha sets the edit to 255. Unless FSetting is raised,
				// AlphaEditValueChanged then sets FCurrentAlpha and redraws.
				if (!FEnableAlpha) {
					AlphaEdit.Value = 255.0;
				}
			}
		}
		public void Show(SetColorsCallback SetColors)
		{
			// Opens the form without waiting. The callback is kept until OK delivers a color or
			// Cancel or close clears it.
			FromShow = true;
			FFromShowSet = SetColors;
			base.Show();
		}
		[return: TRtColor]
		public int CurrentColor()
		{
			// The result is built only from the alpha and RGB fields. The HSL fields do not take
			// part.
			int Result = RtGDI.Units.RtGDI.ColorToARGB(FCurrentAlpha, FCurrentR, FCurrentG, FCurrentB);
			return Result;
		}
		[Browsable(false)]
		[TRtColor]
		public int ActiveColor
		{
			[return: TRtColor]
			get
			{
				int Result = FActiveColor;
				return Result;
			}
			[param: TRtColor]
			set
			{
				// Setting goes through SetActiveColor, which reloads every editor and redraws. The
				// getter returns the stored value even when alpha is disabled.
				SetActiveColor(value);
			}
		}
		[Browsable(false)]
		public TWinControl FousControl
		{
			set
			{
				// Control that FormClose refocuses when the form closes, if it is then visible and
				// enabled.
				FFocusControl = value;
			}
		}
		[Browsable(false)]
		public bool EnableAlpha
		{
			get
			{
				bool Result = FEnableAlpha;
				return Result;
			}
			set
			{
				SetEnableAlpha(value);
			}
		}
		static TTuneColorsForm()
		{
			// Forces the class constructor of RtTuneColors.Units.RtTuneColors to run before this
			// form type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtTuneColors.Units.RtTuneColors).TypeHandle);
		}
		public TTuneColorsForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TTuneColorsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n42ae3995bb5a27f8201ec102))] TCustomForm.__n42ae3995bb5a27f8201ec102 a) : base(AOwner, Dummy, a)
		{
		}
	}
}
