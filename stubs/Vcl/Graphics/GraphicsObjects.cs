// Stands in for the Graphics unit's TGraphicsObject, TFont, TPen and TBrush.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Height is fixed at 96 pixels per inch in this stub, whereas VCL's TFont converts with its
	/// PixelsPerInch taken from the screen; Size 8 gives -(768+36)/72 = -11.
	/// </summary>
	public class TGraphicsObject : TPersistent
	{
		public TNotifyEvent OnChange;

		protected virtual void Changed()
		{
			if (OnChange != null)
				OnChange(this);
		}
	}

	public class TFont : TGraphicsObject
	{
		public class FontClassRef : ClassRef
		{
			public static FontClassRef Instance = new FontClassRef();

			public FontClassRef()
			{
				FInstanceTypeHandle = typeof(TFont).TypeHandle;
			}
		}

		string FName = "Tahoma";
		int FSize = 8;
		TColor FColor = TColor.clWindowText;
		TFontStyles FStyle;
		TFontCharset FCharset = (TFontCharset)1;

		protected TColor GetColor() { return FColor; }
		protected void SetColor(TColor Value) { if (FColor != Value) { FColor = Value; Changed(); } }
		protected string GetName() { return FName; }
		protected void SetName(string Value) { if (FName != Value) { FName = Value; Changed(); } }
		protected int GetSize() { return FSize; }
		protected void SetSize(int Value) { if (FSize != Value) { FSize = Value; Changed(); } }
		protected int GetHeight() { return -(FSize * 96 + 36) / 72; }
		/// <summary>
		/// Also fixed at 96 dpi, unlike VCL; Height -11 gives -(-792-48)/96 = 8.
		/// </summary>
		protected void SetHeight(int Value) { SetSize(-(Value * 72 - 48) / 96); }
		protected TFontStyles GetStyle() { return FStyle; }
		protected void SetStyle(TFontStyles Value) { if (FStyle != Value) { FStyle = Value; Changed(); } }
		protected TFontCharset GetCharset() { return FCharset; }
		protected void SetCharset(TFontCharset Value) { if (FCharset != Value) { FCharset = Value; Changed(); } }

		public TColor Color { get { return GetColor(); } set { SetColor(value); } }
		[TFontName]
		public string Name { get { return GetName(); } set { SetName(value); } }
		public int Size { get { return GetSize(); } set { SetSize(value); } }
		public int Height { get { return GetHeight(); } set { SetHeight(value); } }
		public TFontStyles Style { get { return GetStyle(); } set { SetStyle(value); } }
		public TFontCharset Charset { get { return GetCharset(); } set { SetCharset(value); } }

		public override void Assign(MarshalByRefObject Source)
		{
			TFont F = Source as TFont;
			if (F == null)
			{
				base.Assign(Source);
				return;
			}
			if (FName == F.GetName() && FSize == F.GetSize() && FColor == F.GetColor() && FStyle == F.GetStyle() && FCharset == F.GetCharset())
				return;
			FName = F.GetName();
			FSize = F.GetSize();
			FColor = F.GetColor();
			FStyle = F.GetStyle();
			FCharset = F.GetCharset();
			Changed();
		}

		Font FFont;

		protected override void Changed()
		{
			FFont = null;
			base.Changed();
		}

		internal Font ToFont()
		{
			if (FFont == null)
				FFont = new Font(FName, Math.Max(FSize, 1), (FontStyle)(int)FStyle, GraphicsUnit.Point);
			return FFont;
		}
	}

	public class TPen : TGraphicsObject
	{
		TColor FColor = TColor.clBlack;
		int FWidth = 1;
		TPenStyle FStyle;

		public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; Changed(); } } }
		public int Width { get { return FWidth; } set { if (FWidth != value) { FWidth = value; Changed(); } } }
		public TPenStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }

		public override void Assign(MarshalByRefObject Source)
		{
			TPen P = Source as TPen;
			if (P == null)
			{
				base.Assign(Source);
				return;
			}
			FColor = P.FColor;
			FWidth = P.FWidth;
			FStyle = P.FStyle;
			Changed();
		}

		internal Pen ToPen()
		{
			Pen P = new Pen(Borland.Vcl.Units.Graphics.ToColor(FColor), FWidth);
			if (FStyle != TPenStyle.psSolid && FStyle != TPenStyle.psInsideFrame && FStyle != TPenStyle.psClear)
				P.DashStyle = (DashStyle)(int)FStyle;
			return P;
		}
	}

	public class TBrush : TGraphicsObject
	{
		TColor FColor = TColor.clWhite;
		TBrushStyle FStyle;
		TBitmap FBitmap;

		public TColor Color
		{
			get { return FColor; }
			set
			{
				FColor = value;
				if (FStyle == TBrushStyle.bsClear)
					FStyle = TBrushStyle.bsSolid;
				Changed();
			}
		}
		public TBrushStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }
		public TBitmap Bitmap { get { return FBitmap; } set { FBitmap = value; Changed(); } }

		public override void Assign(MarshalByRefObject Source)
		{
			TBrush B = Source as TBrush;
			if (B == null)
			{
				base.Assign(Source);
				return;
			}
			FColor = B.FColor;
			FStyle = B.FStyle;
			FBitmap = B.FBitmap;
			Changed();
		}

		internal Brush ToBrush()
		{
			Color C = Borland.Vcl.Units.Graphics.ToColor(FColor);
			if (FBitmap != null && !FBitmap.Empty)
				return new TextureBrush(FBitmap.ToImage());
			switch (FStyle)
			{
				case TBrushStyle.bsHorizontal: return new HatchBrush(HatchStyle.Horizontal, C, System.Drawing.Color.Transparent);
				case TBrushStyle.bsVertical: return new HatchBrush(HatchStyle.Vertical, C, System.Drawing.Color.Transparent);
				case TBrushStyle.bsFDiagonal: return new HatchBrush(HatchStyle.ForwardDiagonal, C, System.Drawing.Color.Transparent);
				case TBrushStyle.bsBDiagonal: return new HatchBrush(HatchStyle.BackwardDiagonal, C, System.Drawing.Color.Transparent);
				case TBrushStyle.bsCross: return new HatchBrush(HatchStyle.Cross, C, System.Drawing.Color.Transparent);
				case TBrushStyle.bsDiagCross: return new HatchBrush(HatchStyle.DiagonalCross, C, System.Drawing.Color.Transparent);
			}
			return new SolidBrush(C);
		}
	}
}
