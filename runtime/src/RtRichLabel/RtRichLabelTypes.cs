/*
 * Picks and sets up the brush for drawing a rich caption in a given colour, building a gradient
 * brush for the fill colour when the font's gradient is on. TRtRichCaption is a string alias type.
 */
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
	public partial struct TRtRichCaptionRec
	{
		static TRtRichCaptionRec()
		{
			// Runs the unit's static constructor before any member of this struct is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
		}

		/// <summary>
		/// Reuses State.dBrush when it can. A brush left over while the gradient is on is freed and
		/// rebuilt on every call.
		/// </summary>
		private static void UpdateBrush(
			[In]ref TRtRichCaptionRec Self, [In]ref DrawState State, [TRtColor()] int AColor
		)
		{
			if (State.dBrush != null && Self.Font.FGradient.Visible)
			{
				object TempdBrush = State.dBrush;
				SysUtils.FreeAndNil(ref TempdBrush);
				State.dBrush = TempdBrush as Brush;
			}
			if (State.dBrush == null)
			{
				// Only the font's own fill colour gets the gradient, spread over the whole caption
				// area (0, 0, FWidth, FHeight). Any other colour, such as an effect colour, gets a
				// solid brush.
				if (AColor == Self.GetFillColor() && Self.Font.FGradient.Visible)
				{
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

			// A reused solid brush still has the previous colour, so it is recoloured. A gradient
			// brush is left as built.
			if(State.dBrush is SolidBrush)
				(State.dBrush as SolidBrush).Color = Color.FromArgb(AColor);
		}
	}

	/// <summary>
	/// GetImplType reports string as the underlying type.
	/// </summary>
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
