// Stands in, until their owners have them, for types of other areas that the controls need.
using System.ComponentModel;

namespace Borland.Vcl
{
	public enum TOperation { opInsert, opRemove }
	public struct TPoint { public int X, Y; public TPoint(int x, int y) { X = x; Y = y; } }
	public struct TRect { public int Left, Top, Right, Bottom; public TRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } }
	public class TFiler { }
	public class TStrings { }
	public class TMessage { public int Msg; public int Result; }

	static class PendingControls
	{
		internal static void Own(Component AOwner, Component c) { }
	}
}
