// Stands in for the Graphics unit's TGraphic, TBitmap, TMetafile and TPicture over System.Drawing images.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

namespace Borland.Vcl
{
	public enum TBitmapHandleType
	{
		bmDIB, bmDDB
	}

	public enum TTransparentMode
	{
		tmAuto, tmFixed
	}

	public class TGraphic : TGraphicsObject, IDisposable
	{
		public virtual int Width { get { return 0; } set { } }
		public virtual int Height { get { return 0; } set { } }
		public virtual bool Empty { get { return Width == 0 || Height == 0; } }
		public bool Transparent;

		internal virtual Image ToImage()
		{
			return null;
		}

		internal virtual void SetImage(Image Value)
		{
		}

		public void LoadFromStream(TStream Stream)
		{
			LoadFromStream(Stream.FStream);
		}

		internal virtual void LoadFromStream(Stream Stream)
		{
			SetImage(Image.FromStream(Stream));
		}

		public void LoadFromFile(string FileName)
		{
			using (Stream S = File.OpenRead(FileName))
				LoadFromStream(S);
		}

		public void SaveToFile(string FileName)
		{
			ToImage().Save(FileName, ToImage() is Metafile ? ImageFormat.Emf : ImageFormat.Bmp);
		}

		public override void Assign(MarshalByRefObject Source)
		{
			TGraphic G = Source as TGraphic;
			if (G == null)
			{
				base.Assign(Source);
				return;
			}
			Transparent = G.Transparent;
			SetImage(G.ToImage() == null ? null : (Image)G.ToImage().Clone());
		}

		public virtual void Dispose()
		{
			SetImage(null);
		}
	}

	public class TBitmap : TGraphic
	{
		Bitmap FBitmap;
		TCanvas FCanvas;
		TColor FTransparentColor;

		/// <summary>
		/// Palette, Monochrome and HandleType are plain fields here, whereas setting the VCL's
		/// Monochrome or HandleType converts the bitmap.
		/// </summary>
		public TBitmapHandleType HandleType = TBitmapHandleType.bmDIB;
		public TTransparentMode TransparentMode;
		public uint Palette;
		public bool Monochrome;

		int FWidth, FHeight;

		public override int Width { get { return FWidth; } set { SetSize(value, FHeight); } }
		public override int Height { get { return FHeight; } set { SetSize(FWidth, value); } }

		public TColor TransparentColor
		{
			get
			{
				if (TransparentMode == TTransparentMode.tmFixed || FBitmap == null)
					return FTransparentColor;
				return Borland.Vcl.Units.Graphics.ToTColor(FBitmap.GetPixel(0, FBitmap.Height - 1));
			}
			set
			{
				FTransparentColor = value;
				TransparentMode = TTransparentMode.tmFixed;
			}
		}

		void SetSize(int W, int H)
		{
			if (W == FWidth && H == FHeight)
				return;
			FWidth = W;
			FHeight = H;
			Bitmap B = W > 0 && H > 0 ? new Bitmap(W, H) : null;
			if (B != null)
				using (System.Drawing.Graphics G = System.Drawing.Graphics.FromImage(B))
				{
					G.Clear(System.Drawing.Color.White);
					if (FBitmap != null)
						G.DrawImageUnscaled(FBitmap, 0, 0);
				}
			SetImage(B);
		}

		internal override void LoadFromStream(Stream Stream)
		{
			using (Image I = Image.FromStream(Stream))
				SetImage(new Bitmap(I));
		}

		internal override void SetImage(Image Value)
		{
			Bitmap Old = FBitmap;
			FBitmap = Value == null || Value is Bitmap ? (Bitmap)Value : new Bitmap(Value);
			if (FBitmap != Value)
				Value.Dispose();
			if (FBitmap != null)
			{
				FWidth = FBitmap.Width;
				FHeight = FBitmap.Height;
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
			System.Drawing.Graphics Old = FCanvas.Graphics;
			FCanvas.Graphics = FBitmap == null ? null : System.Drawing.Graphics.FromImage(FBitmap);
			FCanvas.FImage = FBitmap;
			if (Old != null)
				Old.Dispose();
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

		public override void Assign(MarshalByRefObject Source)
		{
			base.Assign(Source);
			TBitmap B = Source as TBitmap;
			if (B != null)
			{
				FTransparentColor = B.FTransparentColor;
				TransparentMode = B.TransparentMode;
			}
		}

		// Bitmaps are looked up among the embedded resources of the loaded assemblies by name, with or
		// without a .bmp extension; when none is there the bitmap stays empty.
		public void LoadFromResourceName(uint Instance, string ResName)
		{
			// Instance is ignored and nothing is raised when no resource matches, unlike the VCL,
			// which raises EResNotFound.
			foreach (Assembly A in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (A.IsDynamic)
					continue;
				foreach (string N in A.GetManifestResourceNames())
					if (string.Equals(N, ResName, StringComparison.OrdinalIgnoreCase) || N.EndsWith("." + ResName + ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(N, ResName + ".bmp", StringComparison.OrdinalIgnoreCase))
					{
						using (Stream S = A.GetManifestResourceStream(N))
							LoadFromStream(S);
						return;
					}
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			if (FCanvas != null)
				FCanvas.Dispose();
		}
	}

	public class TMetafile : TGraphic
	{
		Metafile FMetafile;

		/// <summary>
		/// Setting Width or Height does nothing in this stub, unlike the VCL's TMetafile, which
		/// changes the metafile's size.
		/// </summary>
		public override int Width { get { return FMetafile == null ? 0 : FMetafile.Width; } }
		public override int Height { get { return FMetafile == null ? 0 : FMetafile.Height; } }

		internal override Image ToImage()
		{
			return FMetafile;
		}

		internal override void SetImage(Image Value)
		{
			if (FMetafile != null)
				FMetafile.Dispose();
			FMetafile = (Metafile)Value;
			Changed();
		}
	}

	public class TPicture : TGraphicsObject
	{
		TGraphic FGraphic;

		/// <summary>
		/// The graphic is kept as given, whereas the VCL's TPicture stores its own copy made with
		/// Assign.
		/// </summary>
		public TGraphic Graphic { get { return FGraphic; } set { FGraphic = value; Changed(); } }

		public TBitmap Bitmap
		{
			get
			{
				// A graphic of another type is dropped without Dispose or Changed, while the VCL
				// frees it and signals the change.
				if (!(FGraphic is TBitmap))
					FGraphic = new TBitmap();
				return (TBitmap)FGraphic;
			}
			set { Graphic = value; }
		}
	}
}
