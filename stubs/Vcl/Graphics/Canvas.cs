// Stands in for the VCL Graphics unit's TCanvas, drawing on a System.Drawing.Graphics.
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
				FGraphics = value;
			}
		}

		// A handle is a copy of the GDI+ graphics object placed below 2 GB, so that the 32-bit value
		// callers keep and pass to Graphics.FromHdc still reaches the same surface.
		public uint Handle
		{
			get
			{
				if (FHandle == 0 && FGraphics != null)
				{
					IntPtr Hdc = FGraphics.GetHdc();
					int Size = (int)malloc_usable_size(Hdc);
					byte[] Copy = new byte[Size];
					Marshal.Copy(Hdc, Copy, 0, Size);
					FGraphics.ReleaseHdc(Hdc);
					IntPtr Low = mmap(IntPtr.Zero, (UIntPtr)4096, 3, 0x62, -1, IntPtr.Zero);
					Marshal.Copy(Copy, 0, Low, Size);
					FHandle = (uint)Low;
				}
				return FHandle;
			}
			set
			{
				Graphics = value == 0 ? null : System.Drawing.Graphics.FromHdc((IntPtr)value);
			}
		}

		void FreeHandle()
		{
			if (FHandle != 0)
				munmap((IntPtr)FHandle, (UIntPtr)4096);
			FHandle = 0;
		}

		public virtual void Dispose()
		{
			FreeHandle();
		}

		public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
		public TPen Pen { get { return FPen; } set { FPen.Assign(value); } }
		public TBrush Brush { get { return FBrush; } set { FBrush.Assign(value); } }
	}
}
