// Stands in, until their owners have them, for types of other areas that the controls need.
using System.ComponentModel;
using System.Drawing;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);
	public enum TOperation { opInsert, opRemove }
	public enum TColor : int { clBlack = 0, clWhite = 0xFFFFFF, clBtnFace = -16777201, clWindow = -16777211, clWindowText = -16777208 }
	public struct TPoint { public int X, Y; public TPoint(int x, int y) { X = x; Y = y; } }
	public struct TRect { public int Left, Top, Right, Bottom; public TRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } }
	public class TCanvas { public Graphics Graphics; }
	public class TFont { public Font Font = SystemFonts.DefaultFont; public event TNotifyEvent OnChange; public void Assign(object Source) { } }
	public class TFiler { }
	public class TStrings { }
	public class TPicture { }
	public class TBitmap { }
	public class TMessage { public int Msg; public int Result; }

	static class PendingControls
	{
		internal static void Own(Component AOwner, Component c) { }
		internal static Color ToColor(TColor c)
		{
			int v = (int)c;
			if (v < 0)
				return SystemColors.Control;
			return Color.FromArgb(v & 0xFF, (v >> 8) & 0xFF, (v >> 16) & 0xFF);
		}
		internal static void Bind(TCanvas c, Graphics g) { c.Graphics = g; }
		internal static Font ToFont(TFont f) { return f.Font; }
	}
}
