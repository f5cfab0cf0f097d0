// Stands in for the Graphics unit: TColor, the colour constants and the unit's routines.
using System.Drawing;

namespace Borland.Vcl
{
	public enum TColor
	{
		clBlack = 0x000000,
		clMaroon = 0x000080,
		clGreen = 0x008000,
		clOlive = 0x008080,
		clNavy = 0x800000,
		clPurple = 0x800080,
		clTeal = 0x808000,
		clGray = 0x808080,
		clSilver = 0xC0C0C0,
		clRed = 0x0000FF,
		clLime = 0x00FF00,
		clYellow = 0x00FFFF,
		clBlue = 0xFF0000,
		clFuchsia = 0xFF00FF,
		clAqua = 0xFFFF00,
		clWhite = 0xFFFFFF,
		clScrollBar = unchecked((int)0xFF000000),
		clBackground = unchecked((int)0xFF000001),
		clActiveCaption = unchecked((int)0xFF000002),
		clInactiveCaption = unchecked((int)0xFF000003),
		clMenu = unchecked((int)0xFF000004),
		clWindow = unchecked((int)0xFF000005),
		clWindowFrame = unchecked((int)0xFF000006),
		clMenuText = unchecked((int)0xFF000007),
		clWindowText = unchecked((int)0xFF000008),
		clCaptionText = unchecked((int)0xFF000009),
		clActiveBorder = unchecked((int)0xFF00000A),
		clInactiveBorder = unchecked((int)0xFF00000B),
		clAppWorkSpace = unchecked((int)0xFF00000C),
		clHighlight = unchecked((int)0xFF00000D),
		clHighlightText = unchecked((int)0xFF00000E),
		clBtnFace = unchecked((int)0xFF00000F),
		clBtnShadow = unchecked((int)0xFF000010),
		clGrayText = unchecked((int)0xFF000011),
		clBtnText = unchecked((int)0xFF000012),
		clInactiveCaptionText = unchecked((int)0xFF000013),
		clBtnHighlight = unchecked((int)0xFF000014),
		cl3DDkShadow = unchecked((int)0xFF000015),
		cl3DLight = unchecked((int)0xFF000016),
		clInfoText = unchecked((int)0xFF000017),
		clInfoBk = unchecked((int)0xFF000018),
		clNone = 0x1FFFFFFF,
		clDefault = 0x20000000
	}

	public static class Colors
	{
		public const TColor clWhite = TColor.clWhite;
	}

	// Controls whose Color property hides System.Drawing.Color reach Color.FromArgb through it.
	public static class TColorHelper
	{
		public static System.Drawing.Color FromArgb(this TColor Self, int Argb)
		{
			return System.Drawing.Color.FromArgb(Argb);
		}
	}

	public static class TColors
	{
		public const TColor clBlack = TColor.clBlack;
		public const TColor clWhite = TColor.clWhite;
	}

	public enum TPenStyle
	{
		psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear, psInsideFrame
	}

	public enum TBrushStyle
	{
		bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross
	}

	[System.Flags]
	public enum TFontStyles : byte
	{
		fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8,
		Bold = 1, Italic = 2, Underline = 4, Strikeout = 8
	}

	public enum TFontCharset : byte { }

	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class TFontNameAttribute : System.Attribute { }
}

namespace Borland.Vcl.Units
{
	public static class Graphics
	{
		public const TColor clBlack = TColor.clBlack;
		public const TColor clWhite = TColor.clWhite;
		public const TColor clGray = TColor.clGray;
		public const TColor clHighlightText = TColor.clHighlightText;
		public const TColor clBtnFace = TColor.clBtnFace;
		public const TColor clBtnShadow = TColor.clBtnShadow;
		public const TColor clBtnHighlight = TColor.clBtnHighlight;
		public const TColor clGrayText = TColor.clGrayText;
		public const int cmSrcInvert = 0x00660046;

		static readonly KnownColor[] SysColors = {
			KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption,
			KnownColor.Menu, KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText,
			KnownColor.WindowText, KnownColor.ActiveCaptionText, KnownColor.ActiveBorder, KnownColor.InactiveBorder,
			KnownColor.AppWorkspace, KnownColor.Highlight, KnownColor.HighlightText, KnownColor.Control,
			KnownColor.ControlDark, KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText,
			KnownColor.ControlLightLight, KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText,
			KnownColor.Info, KnownColor.ControlText, KnownColor.HotTrack, KnownColor.GradientActiveCaption,
			KnownColor.GradientInactiveCaption, KnownColor.MenuHighlight, KnownColor.MenuBar
		};

		public static int ColorToRGB(TColor Color)
		{
			if ((int)Color < 0)
			{
				if (((int)Color & 0xFF) >= SysColors.Length)
					return 0;
				System.Drawing.Color c = System.Drawing.Color.FromKnownColor(SysColors[(int)Color & 0xFF]);
				return c.R | c.G << 8 | c.B << 16;
			}
			return (int)Color;
		}

		/// <summary>
		/// The same value comes back, where the VCL creates a new palette that the caller then
		/// owns.
		/// </summary>
		public static uint CopyPalette(uint Palette)
		{
			return Palette;
		}

		/// <summary>
		/// A new bitmap comes back on every call, while the VCL hands out one shared bitmap per
		/// colour pair from its pattern cache.
		/// </summary>
		public static TBitmap AllocPatternBitmap(TColor BkColor, TColor FgColor)
		{
			TBitmap Result = new TBitmap();
			Result.Width = 8;
			Result.Height = 8;
			Bitmap B = (Bitmap)Result.ToImage();
			for (int X = 0; X < 8; X++)
				for (int Y = 0; Y < 8; Y++)
					B.SetPixel(X, Y, ToColor((X + Y) % 2 == 0 ? BkColor : FgColor));
			return Result;
		}

		internal static TColor ToTColor(System.Drawing.Color Color)
		{
			return (TColor)(Color.R | Color.G << 8 | Color.B << 16);
		}

		internal static System.Drawing.Color ToColor(TColor Color)
		{
			int rgb = ColorToRGB(Color);
			return System.Drawing.Color.FromArgb(rgb & 0xFF, rgb >> 8 & 0xFF, rgb >> 16 & 0xFF);
		}
	}
}
