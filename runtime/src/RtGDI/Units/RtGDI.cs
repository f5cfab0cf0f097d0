using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;

namespace RtGDI.Units
{
	/// <summary>
	/// Colour helpers on ARGB integers (0xAARRGGBB): names, VCL colours, HSL parts, contrast and
	/// brightness, and the brushes of the area styles.
	/// </summary>
	public sealed class RtGDI
	{
		/// <summary>
		/// The known colour names in the order of System.Drawing.KnownColor from 1 on: the 26 system
		/// colours, then Transparent and the web colours.
		/// </summary>
		public static string[] ColorNames;

		private const int SystemColorCount = 26;

		/// <summary>
		/// Runs the class constructors of the units this one uses before Initialize.
		/// </summary>
		static RtGDI()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);

			Initialize();
		}

		/// <summary>
		/// A colour name (any case) or a hexadecimal ARGB value, with or without a leading $.
		/// </summary>
		public static int ColorToARGB(string Name)
		{
			int i;
			int Result = 0;
			bool FoundIt = false;

			for (i = 0; i < ColorNames.Length; i++)
			{
				if (string.Equals(ColorNames[i], Name, StringComparison.OrdinalIgnoreCase))
				{
					FoundIt = true;
					Result = Color.FromKnownColor((KnownColor)(i + 1)).ToArgb();
					break;
				}
			}
			if (!FoundIt)
			{
				Result = Convert.ToInt32(Name.TrimStart('$'), 16);
			}
			return Result;
		}

		public static int ColorToARGB(int ARGB)
		{
			return ARGB;
		}

		public static int ColorToARGB(byte A, byte R, byte G, byte B)
		{
			return A << 24 | R << 16 | G << 8 | B;
		}

		/// <summary>
		/// The name of a known colour of that value, else $AARRGGBB. With SystemColors the system
		/// colour names are tried first, so a value equal to the current Control colour reads
		/// "Control"; without, only Transparent and the web colours are named.
		/// </summary>
		public static string ARGBToString(int ARGB, bool SystemColors)
		{
			int i;
			string Result = "$" + ARGB.ToString("X8");

			for (i = SystemColors ? 0 : SystemColorCount; i < ColorNames.Length; i++)
			{
				if (Color.FromKnownColor((KnownColor)(i + 1)).ToArgb() == ARGB)
				{
					Result = ColorNames[i];
					break;
				}
			}
			return Result;
		}

		/// <summary>
		/// The VCL colour 0x00BBGGRR; the alpha is dropped.
		/// </summary>
		public static Borland.Vcl.TColor ARGBToTColor(int ARGB)
		{
			return (Borland.Vcl.TColor)(GetR(ARGB) | GetG(ARGB) << 8 | GetB(ARGB) << 16);
		}

		/// <summary>
		/// System colours are resolved by ColorToRGB; the result is opaque.
		/// </summary>
		public static int TColorToARGB(Borland.Vcl.TColor Color)
		{
			int RGB = Borland.Vcl.Units.Graphics.ColorToRGB(Color);

			return ColorToARGB(255, (byte)RGB, (byte)(RGB >> 8), (byte)(RGB >> 16));
		}

		public static byte GetAlpha(int ARGB)
		{
			return (byte)(ARGB >> 24);
		}

		public static byte GetR(int ARGB)
		{
			return (byte)(ARGB >> 16);
		}

		public static byte GetG(int ARGB)
		{
			return (byte)(ARGB >> 8);
		}

		public static byte GetB(int ARGB)
		{
			return (byte)ARGB;
		}

		/// <summary>
		/// Hue in degrees, 0 to 360.
		/// </summary>
		public static float GetHue(int ARGB)
		{
			return Color.FromArgb(ARGB).GetHue();
		}

		public static float GetSaturation(int ARGB)
		{
			return Color.FromArgb(ARGB).GetSaturation();
		}

		/// <summary>
		/// The HSL lightness, 0 to 1.
		/// </summary>
		public static float GetBrightness(int ARGB)
		{
			return Color.FromArgb(ARGB).GetBrightness();
		}

		/// <summary>
		/// Opaque colour of hue H (0 to 1 for a full turn), saturation S and lightness L (0 to 1),
		/// the inverse of GetHue/360, GetSaturation and GetBrightness.
		/// </summary>
		public static int HSLToColor(float H, float S, float L)
		{
			float Q, P;

			if (L < 0.5f)
			{
				Q = L * (1 + S);
			}
			else
			{
				Q = L + S - L * S;
			}
			P = 2 * L - Q;
			return ColorToARGB(255, HueToByte(P, Q, H + 1f / 3), HueToByte(P, Q, H), HueToByte(P, Q, H - 1f / 3));
		}

		private static byte HueToByte(float P, float Q, float T)
		{
			float V;

			T = T - (float)Math.Floor(T);
			if (T < 1f / 6)
			{
				V = P + (Q - P) * 6 * T;
			}
			else if (T < 0.5f)
			{
				V = Q;
			}
			else if (T < 2f / 3)
			{
				V = P + (Q - P) * (2f / 3 - T) * 6;
			}
			else
			{
				V = P;
			}
			return (byte)Math.Round(V * 255);
		}

		/// <summary>
		/// Scales the lightness by Factor (above 1 brighter, below 1 darker, at most white); hue,
		/// saturation and alpha stay.
		/// </summary>
		public static int Brighten(int ARGB, float Factor)
		{
			int RGB = HSLToColor(GetHue(ARGB) / 360, GetSaturation(ARGB), Math.Min(GetBrightness(ARGB) * Factor, 1f));

			return ColorToARGB(GetAlpha(ARGB), GetR(RGB), GetG(RGB), GetB(RGB));
		}

		/// <summary>
		/// Black for a light colour, white for a dark one, by perceived luminance.
		/// </summary>
		public static int ContrastBackGroundARGB(int ARGB)
		{
			if (GetR(ARGB) * 299 + GetG(ARGB) * 587 + GetB(ARGB) * 114 >= 128000)
			{
				return Color.Black.ToArgb();
			}
			return Color.White.ToArgb();
		}

		public static int ContrastBackGround(Borland.Vcl.TColor Color)
		{
			return ContrastBackGroundARGB(TColorToARGB(Color));
		}

		public static int ContrastForeColorARGB(int ARGB)
		{
			return ContrastBackGroundARGB(ARGB);
		}

		/// <summary>
		/// The colour of a rich-caption colour tag.
		/// </summary>
		public static int RichIDToTRtColor(string ID)
		{
			return ColorToARGB(ID);
		}

		/// <summary>
		/// Total gives a solid brush of ForeColor, every other style a hatch brush of ForeColor on
		/// BackColor. The caller disposes the brush.
		/// </summary>
		public static Brush GetAreaBrush(global::RtGDI.TRtAreaStyle Style, int ForeColor, int BackColor)
		{
			if (Style == global::RtGDI.TRtAreaStyle.Total)
			{
				return new SolidBrush(Color.FromArgb(ForeColor));
			}
			return new HatchBrush((HatchStyle)Style, Color.FromArgb(ForeColor), Color.FromArgb(BackColor));
		}

		public static void GetInstalledFontNames(Borland.Vcl.TStrings Strings)
		{
			InstalledFontCollection Fonts = new InstalledFontCollection();

			foreach (FontFamily Family in Fonts.Families)
			{
				Strings.Add(Family.Name);
			}
			Fonts.Dispose();
		}

		public static void Initialize()
		{
			int i;

			ColorNames = new string[167];
			for (i = 0; i < ColorNames.Length; i++)
			{
				ColorNames[i] = ((KnownColor)(i + 1)).ToString();
			}
		}
	}
}
