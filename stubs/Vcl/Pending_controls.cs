// Stands in, until their owners have them, for types of other areas that the controls need.
namespace Borland.Vcl
{
	public struct TPoint { public int X, Y; public TPoint(int x, int y) { X = x; Y = y; } }
	public struct TRect { public int Left, Top, Right, Bottom; public TRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } }
}
