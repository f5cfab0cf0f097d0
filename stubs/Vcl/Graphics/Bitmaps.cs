// Stands in for the VCL Graphics unit's TGraphic, TBitmap, TMetafile and TPicture over System.Drawing images.
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Borland.Vcl
{
	public class TGraphic : TGraphicsObject
	{
		public virtual int Width { get { return 0; } set { } }
		public virtual int Height { get { return 0; } set { } }
		public virtual bool Empty { get { return Width == 0 || Height == 0; } }
		public bool Transparent;

		internal virtual Image ToImage()
		{
			return null;
		}
	}

	public class TBitmap : TGraphic
	{
		Bitmap FBitmap;
		TCanvas FCanvas;

		public TColor TransparentColor;

		public override int Width { get { return FBitmap == null ? 0 : FBitmap.Width; } set { SetSize(value, Height); } }
		public override int Height { get { return FBitmap == null ? 0 : FBitmap.Height; } set { SetSize(Width, value); } }

		void SetSize(int W, int H)
		{
			if (W == Width && H == Height)
				return;
			Bitmap Old = FBitmap;
			FBitmap = W > 0 && H > 0 ? new Bitmap(W, H) : null;
			if (FBitmap != null)
				using (System.Drawing.Graphics G = System.Drawing.Graphics.FromImage(FBitmap))
				{
					G.Clear(System.Drawing.Color.White);
					if (Old != null)
						G.DrawImageUnscaled(Old, 0, 0);
				}
			SetCanvasImage();
			if (Old != null)
				Old.Dispose();
			Changed();
		}

		void SetCanvasImage()
		{
			if (FCanvas == null)
				return;
			FCanvas.Graphics = FBitmap == null ? null : System.Drawing.Graphics.FromImage(FBitmap);
			FCanvas.FImage = FBitmap;
		}

		public TCanvas Canvas
		{
			get
			{
				if (FCanvas == null)
				{
					FCanvas = new TCanvas();
					SetCanvasImage();
				}
				return FCanvas;
			}
		}

		internal override Image ToImage()
		{
			return FBitmap;
		}
	}

	public class TMetafile : TGraphic
	{
		Metafile FMetafile;

		public override int Width { get { return FMetafile == null ? 0 : FMetafile.Width; } }
		public override int Height { get { return FMetafile == null ? 0 : FMetafile.Height; } }

		internal override Image ToImage()
		{
			return FMetafile;
		}
	}

	public class TPicture : TGraphicsObject
	{
		TGraphic FGraphic;

		public TGraphic Graphic { get { return FGraphic; } set { FGraphic = value; Changed(); } }

		public TBitmap Bitmap
		{
			get
			{
				if (!(FGraphic is TBitmap))
					FGraphic = new TBitmap();
				return (TBitmap)FGraphic;
			}
			set { Graphic = value; }
		}
	}
}
