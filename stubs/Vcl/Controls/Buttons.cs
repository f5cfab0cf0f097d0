// Stands in for the Buttons unit: TSpeedButton (drawn on its parent) and TBitBtn (a button with a glyph).
using System;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TButtonLayout { blGlyphLeft, blGlyphRight, blGlyphTop, blGlyphBottom }
	public enum TButtonState { bsUp, bsDisabled, bsDown, bsExclusive }
	public enum TBitBtnKind { bkCustom, bkOK, bkCancel, bkHelp, bkYes, bkNo, bkClose, bkAbort, bkRetry, bkIgnore, bkAll }
	public enum TButtonStyle { bsAutoDetect, bsWin31, bsNew }

	public struct TNumGlyphs
	{
		int FValue;
		public static readonly TNumGlyphs ngTwo = 2;
		public static implicit operator TNumGlyphs(int Value) { TNumGlyphs r; r.FValue = Value; return r; }
		public static explicit operator int(TNumGlyphs Value) { return Value.FValue; }
		public static bool operator ==(TNumGlyphs A, TNumGlyphs B) { return A.FValue == B.FValue; }
		public static bool operator !=(TNumGlyphs A, TNumGlyphs B) { return A.FValue != B.FValue; }
		public override bool Equals(object Obj) { return Obj is TNumGlyphs && ((TNumGlyphs)Obj).FValue == FValue; }
		public override int GetHashCode() { return FValue; }
	}

	static class Glyphs
	{
		// The part of a glyph strip for a state: up, disabled, down, exclusive.
		internal static Image Part(TBitmap Glyph, int NumGlyphs, TButtonState State)
		{
			if (Glyph == null || Glyph.Empty)
				return null;
			Image img = Glyph.ToImage();
			if (img == null)
				return null;
			int n = Math.Max(NumGlyphs, 1);
			// When the strip has no image for the state, the first image is drawn unchanged, so a
			// one-image glyph looks the same when disabled, unlike the VCL, which builds a greyed
			// copy for that state.
			int i = (int)State < n ? (int)State : 0;
			int w = img.Width / n;
			Bitmap b = new Bitmap(w, img.Height);
			using (Graphics g = Graphics.FromImage(b))
				g.DrawImage(img, new Rectangle(0, 0, w, img.Height), new Rectangle(i * w, 0, w, img.Height), GraphicsUnit.Pixel);
			b.MakeTransparent(b.GetPixel(0, img.Height - 1));
			return b;
		}
	}

	public class TSpeedButton : TGraphicControl
	{
		TBitmap FGlyph = new TBitmap();
		bool FDown, FMouseInControl, FDragging;
		internal TButtonState FState = TButtonState.bsUp;

		public TSpeedButton(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 23, 22);
			FControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csDoubleClicks;
		}

		public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); Invalidate(); } }
		public TNumGlyphs NumGlyphs { get; set; } = 1;
		public TButtonLayout Layout { get; set; }
		public int Margin { get; set; } = -1;
		public int Spacing { get; set; } = 4;
		public bool Flat { get; set; }
		public bool Transparent { get; set; } = true;
		public int GroupIndex { get; set; }
		public bool AllowAllUp { get; set; }
		public bool Down
		{
			get { return FDown; }
			set
			{
				if (GroupIndex == 0)
					value = false;
				if (value == FDown)
					return;
				if (FDown && !AllowAllUp && GroupIndex != 0)
					return;
				FDown = value;
				FState = value ? TButtonState.bsExclusive : TButtonState.bsUp;
				if (value && FParent != null)
					foreach (TControl c in FParent.FControls)
					{
						TSpeedButton b = c as TSpeedButton;
						if (b != null && b != this && b.GroupIndex == GroupIndex)
						{
							b.FDown = false;
							b.FState = TButtonState.bsUp;
							b.Invalidate();
						}
					}
				Invalidate();
			}
		}

		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
			if (Button == TMouseButton.mbLeft && Enabled)
			{
				if (!FDown)
				{
					FState = TButtonState.bsDown;
					Invalidate();
				}
				FDragging = true;
			}
		}

		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);
			if (FDragging)
			{
				TButtonState s = FDown ? TButtonState.bsExclusive : TButtonState.bsUp;
				if (X >= 0 && X < Width && Y >= 0 && Y <= Height)
					s = FDown ? TButtonState.bsExclusive : TButtonState.bsDown;
				if (s != FState)
				{
					FState = s;
					Invalidate();
				}
			}
		}

		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.MouseUp(Button, Shift, X, Y);
			if (!FDragging)
				return;
			FDragging = false;
			bool inside = X >= 0 && X < Width && Y >= 0 && Y <= Height;
			if (GroupIndex == 0)
			{
				FState = TButtonState.bsUp;
				Invalidate();
			}
			else if (inside)
				Down = !FDown;
			else
			{
				FState = FDown ? TButtonState.bsExclusive : TButtonState.bsUp;
				Invalidate();
			}
			if (inside)
				Click();
		}

		public override void CMMouseEnter(ref TMessage Message)
		{
			base.CMMouseEnter(ref Message);
			FMouseInControl = true;
			if (Flat)
				Invalidate();
		}

		public override void CMMouseLeave(ref TMessage Message)
		{
			base.CMMouseLeave(ref Message);
			FMouseInControl = false;
			if (Flat)
				Invalidate();
		}

		protected internal override void Paint()
		{
			Graphics g = Canvas.Graphics;
			Rectangle r = new Rectangle(0, 0, Width, Height);
			TButtonState s = Enabled ? FState : TButtonState.bsDisabled;
			bool pressed = s == TButtonState.bsDown || s == TButtonState.bsExclusive;
			if (!Transparent || !Flat)
				using (SolidBrush b = new SolidBrush(Borland.Vcl.Units.Graphics.ToColor(Color)))
					g.FillRectangle(b, r);
			if (!Flat)
				WF.ControlPaint.DrawButton(g, r, pressed ? WF.ButtonState.Pushed : WF.ButtonState.Normal);
			else if (pressed || FMouseInControl && Enabled)
				WF.ControlPaint.DrawBorder3D(g, r, pressed ? WF.Border3DStyle.SunkenOuter : WF.Border3DStyle.RaisedInner);
			int off = pressed ? 1 : 0;
			Image img = Glyphs.Part(FGlyph, (int)NumGlyphs, s);
			Font f = Font.ToFont();
			Size ts = Caption.Length > 0 ? WF.TextRenderer.MeasureText(Caption, f) : Size.Empty;
			Size gs = img != null ? img.Size : Size.Empty;
			int sp = img != null && ts.Width > 0 ? Spacing : 0;
			bool horz = Layout == TButtonLayout.blGlyphLeft || Layout == TButtonLayout.blGlyphRight;
			int tw = horz ? gs.Width + sp + ts.Width : Math.Max(gs.Width, ts.Width);
			int th = horz ? Math.Max(gs.Height, ts.Height) : gs.Height + sp + ts.Height;
			int x = Margin >= 0 && horz ? Margin : (Width - tw) / 2;
			int y = Margin >= 0 && !horz ? Margin : (Height - th) / 2;
			Point gp, tp;
			switch (Layout)
			{
				case TButtonLayout.blGlyphRight: tp = new Point(x, (Height - ts.Height) / 2); gp = new Point(x + ts.Width + sp, (Height - gs.Height) / 2); break;
				case TButtonLayout.blGlyphTop: gp = new Point((Width - gs.Width) / 2, y); tp = new Point((Width - ts.Width) / 2, y + gs.Height + sp); break;
				case TButtonLayout.blGlyphBottom: tp = new Point((Width - ts.Width) / 2, y); gp = new Point((Width - gs.Width) / 2, y + ts.Height + sp); break;
				default: gp = new Point(x, (Height - gs.Height) / 2); tp = new Point(x + gs.Width + sp, (Height - ts.Height) / 2); break;
			}
			if (img != null)
			{
				g.DrawImage(img, gp.X + off, gp.Y + off, gs.Width, gs.Height);
				img.Dispose();
			}
			if (ts.Width > 0)
				WF.TextRenderer.DrawText(g, Caption, f, new Point(tp.X + off, tp.Y + off), Enabled ? Borland.Vcl.Units.Graphics.ToColor(Font.Color) : SystemColors.GrayText);
		}
	}

	public class TBitBtn : TButton
	{
		TBitmap FGlyph = new TBitmap();
		TButtonLayout FLayout;
		TBitBtnKind FKind;

		public TBitBtn(Component AOwner) : base(AOwner) { }

		public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); UpdateGlyph(); } }
		public TNumGlyphs NumGlyphs { get; set; } = 1;
		/// <summary>
		/// Margin, Spacing and Style are only stored in this stub; the WinForms button places the
		/// glyph without them, unlike the VCL.
		/// </summary>
		public int Margin { get; set; } = -1;
		public int Spacing { get; set; } = 4;
		public TButtonStyle Style { get; set; }
		public TButtonLayout Layout { get { return FLayout; } set { FLayout = value; UpdateGlyph(); } }
		public TBitBtnKind Kind
		{
			get { return FKind; }
			set
			{
				FKind = value;
				// Unlike the VCL, which for every kind but bkCustom also loads a caption and stock
				// glyph, makes bkOK and bkYes default and bkCancel and bkNo cancel, this sets only
				// ModalResult plus Default for bkOK and Cancel for bkCancel; bkHelp and bkClose
				// leave ModalResult as it was.
				switch (value)
				{
					case TBitBtnKind.bkOK: ModalResult = TModalResult.mrOk; Default = true; break;
					case TBitBtnKind.bkCancel: ModalResult = TModalResult.mrCancel; Cancel = true; break;
					case TBitBtnKind.bkYes: ModalResult = TModalResult.mrYes; break;
					case TBitBtnKind.bkNo: ModalResult = TModalResult.mrNo; break;
					case TBitBtnKind.bkAbort: ModalResult = TModalResult.mrAbort; break;
					case TBitBtnKind.bkRetry: ModalResult = TModalResult.mrRetry; break;
					case TBitBtnKind.bkIgnore: ModalResult = TModalResult.mrIgnore; break;
					case TBitBtnKind.bkAll: ModalResult = TModalResult.mrAll; break;
				}
			}
		}

		void UpdateGlyph()
		{
			WF.Button b = (WF.Button)FWindow;
			b.Image = Glyphs.Part(FGlyph, (int)NumGlyphs, TButtonState.bsUp);
			switch (FLayout)
			{
				case TButtonLayout.blGlyphRight: b.TextImageRelation = WF.TextImageRelation.TextBeforeImage; break;
				case TButtonLayout.blGlyphTop: b.TextImageRelation = WF.TextImageRelation.ImageAboveText; break;
				case TButtonLayout.blGlyphBottom: b.TextImageRelation = WF.TextImageRelation.TextAboveImage; break;
				default: b.TextImageRelation = WF.TextImageRelation.ImageBeforeText; break;
			}
		}

		protected internal override void Click()
		{
			// A bkHelp button only runs the plain click here, whereas the VCL opens help for the
			// nearest HelpContext.
			if (FKind == TBitBtnKind.bkClose)
				for (TWinControl p = Parent; p != null; p = p.Parent)
					if (p is TCustomForm)
					{
						((TCustomForm)p).Close();
						return;
					}
			base.Click();
		}
	}
}
