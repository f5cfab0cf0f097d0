// Stands in for the GraphUtil unit: shadow colours, gradient fills and arrows on a canvas.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Borland.Vcl
{
	public enum TScrollDirection { sdLeft, sdRight, sdUp, sdDown }
}

namespace Borland.Vcl.Units
{
	public static class GraphUtil
	{
		// Moves the colour's lightness by Amount on a scale of 240.
		public static TColor GetShadowColor(TColor BaseColor, int Amount = -50)
		{
			Color c = Graphics.ToColor(BaseColor);
			double l = System.Math.Max(0, System.Math.Min(1, c.GetBrightness() + Amount / 240.0));
			double s = c.GetSaturation(), h = c.GetHue() / 360.0;
			double q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
			Func<double, int> part = t =>
			{
				t = t < 0 ? t + 1 : t > 1 ? t - 1 : t;
				double v = t < 1 / 6.0 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2 / 3.0 ? p + (q - p) * (2 / 3.0 - t) * 6 : p;
				return (int)System.Math.Round(v * 255);
			};
			return (TColor)(part(h + 1 / 3.0) | part(h) << 8 | part(h - 1 / 3.0) << 16);
		}

		public static void GradientFillCanvas(TCanvas ACanvas, TColor AStartColor, TColor AEndColor, TRect ARect, TGradientDirection Direction)
		{
			Rectangle r = new Rectangle(ARect.Left, ARect.Top, ARect.Right - ARect.Left, ARect.Bottom - ARect.Top);
			if (r.Width <= 0 || r.Height <= 0)
				return;
			using (LinearGradientBrush b = new LinearGradientBrush(r, Graphics.ToColor(AStartColor), Graphics.ToColor(AEndColor), Direction == TGradientDirection.gdVertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
				ACanvas.Graphics.FillRectangle(b, r);
		}

		public static void DrawArrow(TCanvas ACanvas, TScrollDirection Direction, TPoint Location, int Size)
		{
			int x = Location.X, y = Location.Y;
			Point[] p;
			switch (Direction)
			{
				case TScrollDirection.sdLeft: p = new[] { new Point(x + Size, y), new Point(x + Size, y + 2 * Size), new Point(x, y + Size) }; break;
				case TScrollDirection.sdRight: p = new[] { new Point(x, y), new Point(x, y + 2 * Size), new Point(x + Size, y + Size) }; break;
				case TScrollDirection.sdUp: p = new[] { new Point(x, y + Size), new Point(x + 2 * Size, y + Size), new Point(x + Size, y) }; break;
				default: p = new[] { new Point(x, y), new Point(x + 2 * Size, y), new Point(x + Size, y + Size) }; break;
			}
			using (SolidBrush b = new SolidBrush(Graphics.ToColor(ACanvas.Pen.Color)))
				ACanvas.Graphics.FillPolygon(b, p);
		}
	}
}
