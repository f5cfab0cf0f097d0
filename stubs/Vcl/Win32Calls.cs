// Stands in for the user32 and gdi32 calls that work on the stand-in's canvases and windows: the native Win32 stand-in calls these.
namespace Borland.Vcl
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using WF = System.Windows.Forms;

	static class Win32Calls
	{
		delegate int EdgeCall(uint DC, ref TRect R, uint Edge, uint Flags);
		delegate int TextCall(uint DC, string Text, int Count, ref TRect R, uint Format);
		delegate int BltCall(uint Dest, int X, int Y, int W, int H, uint Src, int XSrc, int YSrc, uint Rop);
		delegate int MessageCall(uint Wnd, int Msg, int WParam, int LParam);
		delegate int CaretCall(out TPoint P);
		delegate uint DCCall(uint Wnd);
		delegate int ReleaseCall(uint Wnd, uint DC);

		static Delegate[] Calls = { new EdgeCall(DrawEdge), new EdgeCall(DrawFrameControl), new TextCall(DrawText), new BltCall(BitBlt),
			new MessageCall(Borland.Vcl.Units.Messages.SendMessage), new CaretCall(GetCaretPos), new DCCall(GetDC), new ReleaseCall(ReleaseDC) };

		[DllImport("libwin32stubs.so")]
		static extern void SetVclCalls(IntPtr[] Calls);

		// Hands the calls to the native stand-in; TControl's class constructor does it once.
		internal static void Register()
		{
			IntPtr[] P = new IntPtr[Calls.Length];
			for (int I = 0; I < P.Length; I++)
				P[I] = Marshal.GetFunctionPointerForDelegate(Calls[I]);
			SetVclCalls(P);
		}

		static int DrawEdge(uint DC, ref TRect R, uint Edge, uint Flags)
		{
			WF.ControlPaint.DrawBorder3D(TCanvas.FromHandle(DC).G, TCanvas.R(R), (WF.Border3DStyle)Edge, (WF.Border3DSide)(Flags & 0x80F));
			return 1;
		}

		static int DrawFrameControl(uint DC, ref TRect R, uint Type, uint State)
		{
			WF.ControlPaint.DrawButton(TCanvas.FromHandle(DC).G, TCanvas.R(R), (WF.ButtonState)(State & 0x4700));
			return 1;
		}

		// Measures (DT_CALCRECT) or draws the text in the canvas's font, centred as DT_CENTER and DT_VCENTER ask.
		static int DrawText(uint DC, string Text, int Count, ref TRect R, uint Format)
		{
			TCanvas C = TCanvas.FromHandle(DC);
			int W = C.TextWidth(Text), H = C.TextHeight(Text);
			if ((Format & 0x400) != 0)
				R = new TRect(R.Left, R.Top, R.Left + W, R.Top + H);
			else
				C.TextOut((Format & 1) != 0 ? (R.Left + R.Right - W) / 2 : R.Left, (Format & 4) != 0 ? (R.Top + R.Bottom - H) / 2 : R.Top, Text);
			return H;
		}

		// The ternary raster operation Rop on the destination's pixels, the source's and the destination canvas's brush colour.
		static int BitBlt(uint Dest, int X, int Y, int W, int H, uint Src, int XSrc, int YSrc, uint Rop)
		{
			TCanvas D = TCanvas.FromHandle(Dest);
			Bitmap DB = (Bitmap)D.FImage, SB = (Bitmap)TCanvas.FromHandle(Src).FImage;
			int P = Borland.Vcl.Units.Graphics.ToColor(D.Brush.Color).ToArgb();
			for (int I = 0; I < W && X + I < DB.Width && XSrc + I < SB.Width; I++)
				for (int J = 0; J < H && Y + J < DB.Height && YSrc + J < SB.Height; J++)
				{
					int Dp = DB.GetPixel(X + I, Y + J).ToArgb(), Sp = SB.GetPixel(XSrc + I, YSrc + J).ToArgb(), Result = 0;
					for (int K = 0; K < 8; K++)
						if ((Rop >> 16 + K & 1) != 0)
							Result |= ((K & 4) != 0 ? P : ~P) & ((K & 2) != 0 ? Sp : ~Sp) & ((K & 1) != 0 ? Dp : ~Dp);
					DB.SetPixel(X + I, Y + J, Color.FromArgb(Result | ~0xFFFFFF));
				}
			return 1;
		}

		// The caret that Mono's X11 driver keeps for the focused edit, in the edit's client coordinates.
		static int GetCaretPos(out TPoint P)
		{
			const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			object Caret = typeof(WF.Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Caret", Any).GetValue(null);
			P = new TPoint((int)Caret.GetType().GetField("X", Any).GetValue(Caret), (int)Caret.GetType().GetField("Y", Any).GetValue(Caret));
			return 1;
		}

		// A window's surfaces, kept until ReleaseDC: each handle is a copy of one of them.
		static System.Collections.Hashtable FWindowGraphics = new System.Collections.Hashtable();

		static uint GetDC(uint Wnd)
		{
			Graphics G = WF.Control.FromHandle((IntPtr)Wnd).CreateGraphics();
			uint DC = TCanvas.ToHandle(G);
			FWindowGraphics[DC] = G;
			return DC;
		}

		static int ReleaseDC(uint Wnd, uint DC)
		{
			TCanvas.FreeHandle(DC);
			((Graphics)FWindowGraphics[DC]).Dispose();
			FWindowGraphics.Remove(DC);
			return 1;
		}
	}
}
