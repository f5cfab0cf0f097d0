// Stands in for the Types unit: TRect, TPoint, TSize, TSmallPoint and Borland.Vcl.Units.Types.
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	[StructLayout(LayoutKind.Sequential)]
	public struct TPoint
	{
		public int X;
		public int Y;

		public TPoint(int X, int Y)
		{
			this.X = X;
			this.Y = Y;
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct TRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public TRect(int Left, int Top, int Right, int Bottom)
		{
			this.Left = Left;
			this.Top = Top;
			this.Right = Right;
			this.Bottom = Bottom;
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct TSmallPoint
	{
		public short x;
		public short y;

		public short X
		{
			get { return x; }
			set { x = value; }
		}

		public short Y
		{
			get { return y; }
			set { y = value; }
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Types
	{
		public static TRect Rect(int Left, int Top, int Right, int Bottom)
		{
			return new TRect(Left, Top, Right, Bottom);
		}

		public static TPoint Point(int X, int Y)
		{
			return new TPoint(X, Y);
		}

		public static bool OffsetRect(ref TRect Rect, int DX, int DY)
		{
			Rect.Left += DX;
			Rect.Right += DX;
			Rect.Top += DY;
			Rect.Bottom += DY;
			return true;
		}
	}
}
