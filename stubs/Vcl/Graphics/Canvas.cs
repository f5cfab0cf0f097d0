// Stands in for the Graphics unit's TCanvas, drawing on a System.Drawing.Graphics.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	public class TCanvas : TGraphicsObject, IDisposable
	{
		[DllImport("libc")]
		static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);
		[DllImport("libc")]
		static extern int munmap(IntPtr addr, UIntPtr length);
		[DllImport("libc")]
		static extern UIntPtr malloc_usable_size(IntPtr p);

		System.Drawing.Graphics FGraphics;
		internal Image FImage;
		uint FHandle;
		bool FOwnsHandle;
		bool FOwnsGraphics;
		Bitmap FLayer;
		System.Drawing.Graphics FLayerGraphics;
		TFont FFont = new TFont();
		TPen FPen = new TPen();
		TBrush FBrush = new TBrush();
		Point FPenPos;

		public int CopyMode = 0x00CC0020;

		internal System.Drawing.Graphics Graphics
		{
			get { return FGraphics; }
			set
			{
				FreeHandle();
				if (FLayer != null)
				{
					FLayerGraphics.Dispose();
					try
					{
						FGraphics.DrawImage(FLayer, 0, 0, FLayer.Width, FLayer.Height);
					}
					catch (ArgumentException)
					{
					}
					FLayer.Dispose();
					FLayer = null;
					FLayerGraphics = null;
				}
				if (FOwnsGraphics)
					FGraphics.Dispose();
				FOwnsGraphics = false;
				FGraphics = value;
			}
		}

		// A handle is a copy of the GDI+ graphics object placed below 2 GB, so that the 32-bit value
		// callers keep and pass to Graphics.FromHdc still reaches the same surface. Graphics.FromHdc
		// loses a moved origin, so a moved canvas draws on a layer laid on its surface when released.
		internal static uint ToHandle(System.Drawing.Graphics Graphics)
		{
			IntPtr Hdc = Graphics.GetHdc();
			int Size = (int)malloc_usable_size(Hdc);
			byte[] Copy = new byte[Size];
			Marshal.Copy(Hdc, Copy, 0, Size);
			Graphics.ReleaseHdc(Hdc);
			IntPtr Low = mmap(IntPtr.Zero, (UIntPtr)4096, 3, 0x62, -1, IntPtr.Zero);
			Marshal.Copy(Copy, 0, Low, Size);
			return (uint)Low;
		}

		internal static void FreeHandle(uint Handle)
		{
			munmap((IntPtr)Handle, (UIntPtr)4096);
		}

		// The canvas whose Handle this is, for the Win32 calls that draw on it.
		static System.Collections.Generic.Dictionary<uint, WeakReference> FHandles = new System.Collections.Generic.Dictionary<uint, WeakReference>();
		internal static TCanvas FromHandle(uint Handle)
		{
			return (TCanvas)FHandles[Handle].Target;
		}

		public uint Handle
		{
			get
			{
				if (FGraphics == null)
					CreateHandle();
				if (FHandle == 0 && FGraphics != null)
				{
					if (FLayer == null && !FGraphics.Transform.IsIdentity)
					{
						RectangleF B = FGraphics.VisibleClipBounds;
						FLayer = new Bitmap(Math.Max((int)Math.Ceiling(B.Right), 1), Math.Max((int)Math.Ceiling(B.Bottom), 1));
						FLayerGraphics = System.Drawing.Graphics.FromImage(FLayer);
					}
					FHandle = ToHandle(FLayerGraphics ?? FGraphics);
					FOwnsHandle = true;
					FHandles[FHandle] = new WeakReference(this);
				}
				return FHandle;
			}
			set
			{
				Graphics = value == 0 ? null : System.Drawing.Graphics.FromHdc((IntPtr)value);
				FOwnsGraphics = value != 0;
				FHandle = value;
			}
		}

		void FreeHandle()
		{
			if (FOwnsHandle)
			{
				FreeHandle(FHandle);
				FHandles.Remove(FHandle);
			}
			FOwnsHandle = false;
			FHandle = 0;
		}

		protected virtual void CreateHandle()
		{
		}

		public virtual void Dispose()
		{
			Graphics = null;
		}

		public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
		public TPen Pen { get { return FPen; } set { FPen.Assign(value); } }
		public TBrush Brush { get { return FBrush; } set { FBrush.Assign(value); } }

		static System.Drawing.Graphics Scratch = System.Drawing.Graphics.FromImage(new Bitmap(1, 1));

		internal System.Drawing.Graphics G
		{
			get
			{
				if (FGraphics == null)
					CreateHandle();
				return FLayerGraphics ?? FGraphics ?? Scratch;
			}
		}

		internal static System.Drawing.Rectangle R(TRect Rect)
		{
			return System.Drawing.Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
		}

		public void MoveTo(int X, int Y)
		{
			FPenPos = new Point(X, Y);
		}

		/// <summary>
		/// GDI+ draws the end point too, where the VCL's LineTo, through Windows LineTo, stops one
		/// pixel short of it.
		/// </summary>
		public void LineTo(int X, int Y)
		{
			if (FPen.Style != TPenStyle.psClear)
				using (System.Drawing.Pen P = FPen.ToPen())
					G.DrawLine(P, FPenPos.X, FPenPos.Y, X, Y);
			FPenPos = new Point(X, Y);
		}

		public void Rectangle(int X1, int Y1, int X2, int Y2)
		{
			if (FBrush.Style != TBrushStyle.bsClear)
				using (System.Drawing.Brush B = FBrush.ToBrush())
					G.FillRectangle(B, X1, Y1, X2 - X1, Y2 - Y1);
			if (FPen.Style != TPenStyle.psClear)
				using (System.Drawing.Pen P = FPen.ToPen())
					G.DrawRectangle(P, X1 + (FPen.Width - 1) / 2, Y1 + (FPen.Width - 1) / 2, X2 - X1 - FPen.Width, Y2 - Y1 - FPen.Width);
		}

		public void Rectangle(TRect Rect)
		{
			Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
		}

		public void FillRect(TRect Rect)
		{
			if (FBrush.Style != TBrushStyle.bsClear)
				using (System.Drawing.Brush B = FBrush.ToBrush())
					G.FillRectangle(B, R(Rect));
		}

		public void DrawFocusRect(TRect Rect)
		{
			Bitmap B = FImage as Bitmap;
			if (B == null)
			{
				System.Windows.Forms.ControlPaint.DrawFocusRectangle(G, R(Rect));
				return;
			}
			for (int X = Math.Max(Rect.Left, 0); X < Math.Min(Rect.Right, B.Width); X++)
				for (int Y = Math.Max(Rect.Top, 0); Y < Math.Min(Rect.Bottom, B.Height); Y++)
					if ((X == Rect.Left || X == Rect.Right - 1 || Y == Rect.Top || Y == Rect.Bottom - 1) && (X + Y) % 2 == 0)
						B.SetPixel(X, Y, System.Drawing.Color.FromArgb(B.GetPixel(X, Y).ToArgb() ^ 0xFFFFFF));
		}

		SizeF Measure(string Text)
		{
			return G.MeasureString(Text ?? "", FFont.ToFont(), PointF.Empty, Format);
		}

		static StringFormat Format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };

		public int TextWidth(string Text)
		{
			return (int)Math.Ceiling(Measure(Text).Width);
		}

		public int TextHeight(string Text)
		{
			return (int)Math.Ceiling(FFont.ToFont().GetHeight(G));
		}

		/// <summary>
		/// The pen position is left where it was, while the VCL's TextOut moves it to the end of
		/// the drawn text.
		/// </summary>
		public void TextOut(int X, int Y, string Text)
		{
			if (FBrush.Style != TBrushStyle.bsClear)
				using (System.Drawing.Brush B = FBrush.ToBrush())
					G.FillRectangle(B, X, Y, TextWidth(Text), TextHeight(Text));
			using (SolidBrush B = new SolidBrush(Borland.Vcl.Units.Graphics.ToColor(FFont.Color)))
				G.DrawString(Text, FFont.ToFont(), B, X, Y, Format);
		}

		public void TextRect(TRect Rect, int X, int Y, string Text)
		{
			System.Drawing.Region Clip = G.Clip;
			G.SetClip(R(Rect), System.Drawing.Drawing2D.CombineMode.Intersect);
			FillRect(Rect);
			TBrushStyle Style = FBrush.Style;
			FBrush.Style = TBrushStyle.bsClear;
			TextOut(X, Y, Text);
			FBrush.Style = Style;
			G.Clip = Clip;
		}

		public void Draw(int X, int Y, TGraphic Graphic)
		{
			Image I = Graphic == null ? null : Graphic.ToImage();
			if (I != null)
				StretchDraw(new System.Drawing.Rectangle(X, Y, I.Width, I.Height), Graphic);
		}

		void StretchDraw(System.Drawing.Rectangle Rect, TGraphic Graphic)
		{
			Image I = Graphic.ToImage();
			TBitmap Bmp = Graphic as TBitmap;
			if (Bmp == null || !Bmp.Transparent)
			{
				G.DrawImage(I, Rect);
				return;
			}
			using (System.Drawing.Imaging.ImageAttributes A = new System.Drawing.Imaging.ImageAttributes())
			{
				System.Drawing.Color C = Borland.Vcl.Units.Graphics.ToColor(Bmp.TransparentColor);
				A.SetColorKey(C, C);
				G.DrawImage(I, Rect, 0, 0, I.Width, I.Height, GraphicsUnit.Pixel, A);
			}
		}

		/// <summary>
		/// CopyMode is never read here, whereas the VCL's CopyRect passes it to StretchBlt; a
		/// source canvas with no image draws nothing.
		/// </summary>
		public void CopyRect(TRect Dest, TCanvas Canvas, TRect Source)
		{
			if (Canvas.FImage != null)
				G.DrawImage(Canvas.FImage, R(Dest), R(Source), GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Only a canvas drawing on a bitmap has pixels in this stub, and any other gives -1, where
		/// the VCL reads the pixel from whatever device its handle refers to.
		/// </summary>
		public TColor get_Pixels(int X, int Y)
		{
			Bitmap B = FImage as Bitmap;
			if (B == null || X < 0 || Y < 0 || X >= B.Width || Y >= B.Height)
				return (TColor)(-1);
			return Borland.Vcl.Units.Graphics.ToTColor(B.GetPixel(X, Y));
		}
	}
}
