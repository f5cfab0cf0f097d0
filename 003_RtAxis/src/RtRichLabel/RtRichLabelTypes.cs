using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using RtGDI;
using RtStyles;

namespace RtRichLabel
{
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
	[TUnitNameAttribute("RtRichLabel")]
	public struct TRtRichCaptionRec
	{
		internal string FText;

		internal string FFontName;

		internal bool FBold;

		internal bool FItalic;

		internal bool FUnderline;

		internal bool FStrikeOut;

		internal bool FSuperScript;

		internal bool FSubScript;

		internal System.Drawing.Font FFont;

		internal System.Drawing.FontStyle FStyle;

		internal float FRightAdj;

		internal float FWidth;

		internal float FHeight;

		internal float FSize;

		internal string FCaptionWithVars;

		internal float[] FLineWidth;

		public float Angle;

		public float X;

		public float Y;

		public TRtContentAlignment Align;

		public string Caption;

		public TRtFont Font;

		public int FColorOverride;

		[return: RtGDI.TRtColor()]
		internal int GetFillColor()
		{
			int result;

			// A colour override of zero means no override, so the font's fill colour applies. A
			// fully transparent black override therefore can never be chosen.
			if (this.FColorOverride == 0)
			{
				result = this.Font.FFillColor;
			}
			else
			{
				result = this.FColorOverride;
			}

			return result;
		}

		internal void ReadFontProperties()
		{
			this.FFontName = this.Font.Name;
			// The style bits are read as bold 1, italic 2, underline 4 and strikeout 8.
			// Superscript and subscript are always reset here.
			this.FBold = ((int)this.Font.Style & 1) != 0;
			this.FItalic = ((int)this.Font.Style & 2) != 0;
			this.FUnderline = ((int)this.Font.Style & 4) != 0;
			this.FStrikeOut = ((int)this.Font.Style & 8) != 0;
			this.FSuperScript = false;
			this.FSubScript = false;
		}

		internal void SetFontWithProperties()
		{
			this.FStyle = FontStyle.Regular;

			// The old font is released and the field set to null before the new one is built, so
			// the previous GDI font is never left orphaned.
			object TempFFont = this.FFont;

			SysUtils.FreeAndNil(ref TempFFont);

			this.FFont = TempFFont as Font;

			if (this.FBold)
			{
				this.FStyle |= FontStyle.Bold;
			}

			if (this.FItalic)
			{
				this.FStyle |= FontStyle.Italic;
			}

			if (this.FUnderline)
			{
				this.FStyle |= FontStyle.Underline;
			}

			if (this.FStrikeOut)
			{
				this.FStyle |= FontStyle.Strikeout;
			}

			// Superscript and subscript text is drawn at two thirds of the font size, so a
			// 12-point font gives a size of 7.92. Abs turns a negative font size into a positive
			// one.
			if (this.FSuperScript || this.FSubScript)
			{
				this.FSize = (float)System.Math.Abs(this.Font.Size * 0.66);
			}
			else
			{
				this.FSize = (float)System.Math.Abs(this.Font.Size);
			}

			this.FFont = new Font(this.FFontName, this.FSize, this.FStyle);
		}

		public float GetWidth([TRtRichCaption] string ForString, System.Drawing.Graphics Gr)
		{
			System.Drawing.SizeF PaddedSize;
			System.Drawing.SizeF PaddingSize;

			float result = 0;

			// Measuring "I" + text + "I" and subtracting the width of "II" keeps leading and
			// trailing spaces in the result, which MeasureString would otherwise drop. For
			// example, if the padded string measures 58.0 and "II" measures 6.0, the text width is
			// 52.0.
			PaddedSize = Gr.MeasureString(string.Concat("I", ForString, "I"), this.FFont, 10000, StringFormat.GenericTypographic);

			PaddingSize = Gr.MeasureString("II", this.FFont, 10000, StringFormat.GenericTypographic);

			result = PaddedSize.Width - PaddingSize.Width;

			return result;
		}

		[TRtRichCaption()]
		public string PlainText
		{
			[return: TRtRichCaption()]
			get
			{
				string result = this.FText;

				return result;
			}
		}

		public float Width
		{
			get
			{
				float result = this.FWidth;

				return result;
			}
		}

		public float Height
		{
			get
			{
				float result = this.FHeight;

				return result;
			}
		}

		static TRtRichCaptionRec()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
		}

		private static void UpdateBrush(
			[In]ref TRtRichCaptionRec Self, [In]ref DrawState State, [TRtColor()] int AColor
		)
		{
			// A gradient brush is sized to this caption's measured rectangle, so it is discarded
			// and rebuilt on every call. A solid brush is kept and only has its colour changed.
			if (State.dBrush != null && Self.Font.FGradient.Visible)
			{
				object TempdBrush = State.dBrush;
				SysUtils.FreeAndNil(ref TempdBrush);
				State.dBrush = TempdBrush as Brush;
			}
			if (State.dBrush == null)
			{
				// The gradient is used only when the requested colour equals the caption's own
				// fill colour. Any other colour, such as one used for an effect, gets a solid
				// brush.
				if (AColor == Self.GetFillColor() && Self.Font.FGradient.Visible)
				{
					// The gradient rectangle starts at the origin and uses the caption's measured
					// width and height, so it must be set after FWidth and FHeight are computed.
					State.dRect.X = 0;
					State.dRect.Y = 0;
					State.dRect.Width = Self.FWidth;
					State.dRect.Height = Self.FHeight;
					State.dBrush = Self.Font.FGradient.GetBrush(State.dRect, 0);
				}
				else
				{
					State.dBrush = new SolidBrush(Color.FromArgb(AColor));
				}
			}

			if(State.dBrush is SolidBrush)
				(State.dBrush as SolidBrush).Color = Color.FromArgb(AColor);
		}
	}

	[TAliasAttribute(typeof(string))]
	public class TRtRichCaption: TUniqueTypeModifier
	{
		public static System.Type GetImplType()
		{
			System.Type result = typeof(string);
			return result;
		}

		public TRtRichCaption() : base()
		{
		}
	}
}
