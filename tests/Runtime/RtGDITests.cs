/*
 * Tests for the colour and brush helpers: named colours, TColor round trips, brightening, HSL
 * conversion and area brushes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using RtGDI;
using Xunit;
using Gdi = RtGDI.Units.RtGDI;

public class RtGDITests
{
	[Fact]
	public void ColourNameRoundTripsThroughTColor()
	{
		int argb = Gdi.ColorToARGB("SteelBlue");
		int back = Gdi.TColorToARGB(Gdi.ARGBToTColor(argb));
		Assert.Equal(Color.SteelBlue.ToArgb(), back);
		Assert.Equal("SteelBlue", Gdi.ARGBToString(back, false));
	}

	[Fact]
	public void BrightenAndHslKeepHue()
	{
		// Gray is 0x80 per channel, and a factor of 0.5 gives 0x40.
		Assert.Equal(unchecked((int)0xFF404040), Gdi.Brighten(Color.Gray.ToArgb(), 0.5f));
		Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Gdi.HSLToColor(0f, 1f, 0.5f));
		// The hue argument is a fraction of a turn, and GetHue answers in degrees: 1/3 gives 120.
		Assert.Equal(120f, Gdi.GetHue(Gdi.HSLToColor(1f / 3f, 1f, 0.5f)), 1);
	}

	[Fact]
	public void AreaBrushIsHatchedExceptForTotal()
	{
		var hatch = Assert.IsType<HatchBrush>(Gdi.GetAreaBrush(TRtAreaStyle.Cross, Color.Red.ToArgb(), Color.White.ToArgb()));
		Assert.Equal(HatchStyle.Cross, hatch.HatchStyle);
		Assert.Equal(Color.Red.ToArgb(), hatch.ForegroundColor.ToArgb());
		// Every hatch style yields a HatchBrush with the first colour as foreground. Total yields
		// a solid brush.
		Assert.IsType<SolidBrush>(Gdi.GetAreaBrush(TRtAreaStyle.Total, Color.Red.ToArgb(), Color.White.ToArgb()));
	}
}
