// Stands in, until their owners have them, for types of other areas that the controls need.
using System.ComponentModel;

namespace Borland.Vcl
{
	public enum TOperation { opInsert, opRemove }
	public struct TPoint { public int X, Y; public TPoint(int x, int y) { X = x; Y = y; } }
	public struct TRect { public int Left, Top, Right, Bottom; public TRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } }

	static class PendingControls
	{
		internal static void Own(Component AOwner, Component c)
		{
			if (AOwner != null)
				TComponentHelper.InsertComponent(AOwner, c);
		}
		internal static string GetName(Component c) { return TComponentHelper.get_Name(c); }
		internal static void SetName(Component c, string Value) { TComponentHelper.set_Name(c, Value); }
	}
}

namespace Borland.Delphi
{
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public sealed class MessageMethodAttribute : System.Attribute
	{
		public MessageMethodAttribute(int AMsg) { Msg = AMsg; }
		public int Msg;
	}
}
