// Stands in for the ExtCtrls unit: TCustomPanel/TPanel, TImage, TShape, TBevel, TRadioGroup, TPaintBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
	public enum TShapeType { stRectangle, stSquare, stRoundRect, stRoundSquare, stEllipse, stCircle }
	public enum TBevelShape { bsBox, bsFrame, bsTopLine, bsBottomLine, bsLeftLine, bsRightLine, bsSpacer }
	public enum TBevelStyle { bsLowered, bsRaised }

	public class TCustomPanel : TCustomControl
	{
		public TCustomPanel(Component AOwner) : base(AOwner)
		{
			FControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks | TControlStyle.csReplicatable;
			SetBounds(0, 0, 185, 41);
			BevelOuter = TBevelCut.bvRaised;
		}

		public TAlignment Alignment { get; set; } = TAlignment.taCenter;
		/// <summary>
		/// BorderStyle is stored, but Paint never reads it. So bsSingle draws no border here,
		/// unlike VCL, where it gives the panel a single-line frame.
		/// </summary>
		public TBorderStyle BorderStyle { get; set; }

		public new virtual void Click() { base.Click(); }
		public new virtual void DblClick() { base.DblClick(); }
		public new virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) { base.MouseDown(Button, Shift, X, Y); }
		public new virtual void MouseMove(TShiftState Shift, int X, int Y) { base.MouseMove(Shift, X, Y); }
		public new virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) { base.MouseUp(Button, Shift, X, Y); }
		internal override void DoClick() { Click(); }
		internal override void DoDblClick() { DblClick(); }
		internal override void DoMouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) { MouseDown(Button, Shift, X, Y); }
		internal override void DoMouseMove(TShiftState Shift, int X, int Y) { MouseMove(Shift, X, Y); }
		internal override void DoMouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) { MouseUp(Button, Shift, X, Y); }

		protected internal override void Paint()
		{
			Graphics g = FPaintGraphics;
			Rectangle r = new Rectangle(0, 0, Width, Height);
			using (SolidBrush b = new SolidBrush(Borland.Vcl.Units.Graphics.ToColor(Color)))
				g.FillRectangle(b, r);
			if (BevelOuter != TBevelCut.bvNone)
			{
				// The outer bevel is drawn as a thin Windows Forms 3D border whatever BevelWidth
				// is, unlike VCL, which draws each bevel BevelWidth pixels thick. Here BevelWidth
				// only insets the rectangle used for the inner bevel and the caption.
				WF.ControlPaint.DrawBorder3D(g, r, BevelOuter == TBevelCut.bvRaised ? WF.Border3DStyle.RaisedInner : WF.Border3DStyle.SunkenOuter);
				r.Inflate(-BevelWidth, -BevelWidth);
			}
			if (BevelInner != TBevelCut.bvNone)
				WF.ControlPaint.DrawBorder3D(g, r, BevelInner == TBevelCut.bvRaised ? WF.Border3DStyle.RaisedInner : WF.Border3DStyle.SunkenOuter);
			if (Caption.Length > 0)
			{
				WF.TextFormatFlags f = WF.TextFormatFlags.VerticalCenter | WF.TextFormatFlags.SingleLine;
				f |= Alignment == TAlignment.taCenter ? WF.TextFormatFlags.HorizontalCenter : Alignment == TAlignment.taRightJustify ? WF.TextFormatFlags.Right : WF.TextFormatFlags.Left;
				WF.TextRenderer.DrawText(g, Caption, Window.Font, r, Window.ForeColor, f);
			}
		}
	}

	public class TPanel : TCustomPanel
	{
		public TPanel(Component AOwner) : base(AOwner) { }
	}

	public class TImage : TGraphicControl
	{
		TPicture FPicture = new TPicture();

		public TImage(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csReplicatable;
			FWidth = 105;
			FHeight = 105;
			FPicture.OnChange = delegate { Invalidate(); };
		}

		public new TCanvas Canvas
		{
			// No check is made here for a picture that holds a graphic other than a bitmap, unlike
			// VCL, which raises EInvalidOperation when Canvas is read in that case.
			get
			{
				TBitmap b = FPicture.Bitmap;
				if (b.Empty)
				{
					b.Width = Width;
					b.Height = Height;
				}
				return b.Canvas;
			}
		}

		protected internal override void Paint()
		{
			Graphics g = base.Canvas.Graphics;
			TGraphic gr = FPicture.Graphic;
			Image img = gr == null ? null : gr.ToImage();
			if (img == null)
				return;
			g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
		}
	}

	public class TShape : TGraphicControl
	{
		TPen FPen = new TPen();
		TBrush FBrush = new TBrush();
		TShapeType FShape;

		public TShape(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csReplicatable;
			FWidth = 65;
			FHeight = 65;
			FPen.OnChange = delegate { Invalidate(); };
			FBrush.OnChange = delegate { Invalidate(); };
		}

		public TPen Pen { get { return FPen; } set { FPen.Assign(value); } }
		public TBrush Brush { get { return FBrush; } set { FBrush.Assign(value); } }
		public TShapeType Shape { get { return FShape; } set { FShape = value; Invalidate(); } }

		protected internal override void Paint()
		{
			Graphics g = Canvas.Graphics;
			int pw = FPen.Width;
			int x = pw / 2, y = pw / 2, w = Width - pw, h = Height - pw;
			if (FShape == TShapeType.stSquare || FShape == TShapeType.stRoundSquare || FShape == TShapeType.stCircle)
			{
				int m = Math.Min(w, h);
				x += (w - m) / 2;
				y += (h - m) / 2;
				w = m;
				h = m;
			}
			Rectangle r = new Rectangle(x, y, Math.Max(w - 1, 0), Math.Max(h - 1, 0));
			using (SolidBrush b = new SolidBrush(Borland.Vcl.Units.Graphics.ToColor(FBrush.Color)))
			using (Pen p = new Pen(Borland.Vcl.Units.Graphics.ToColor(FPen.Color), Math.Max(pw, 1)))
			{
				bool fill = FBrush.Style != TBrushStyle.bsClear;
				bool line = FPen.Style != TPenStyle.psClear;
				// stRoundRect and stRoundSquare fall into the plain rectangle branch, unlike VCL,
				// which draws them with rounded corners.
				if (FShape == TShapeType.stEllipse || FShape == TShapeType.stCircle)
				{
					if (fill) g.FillEllipse(b, r);
					if (line) g.DrawEllipse(p, r);
				}
				else
				{
					if (fill) g.FillRectangle(b, r);
					if (line) g.DrawRectangle(p, r);
				}
			}
		}
	}

	public class TBevel : TGraphicControl
	{
		TBevelShape FShape = TBevelShape.bsBox;
		TBevelStyle FStyle = TBevelStyle.bsLowered;

		public TBevel(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csReplicatable;
			FWidth = 50;
			FHeight = 50;
		}

		public TBevelShape Shape { get { return FShape; } set { FShape = value; Invalidate(); } }
		public TBevelStyle Style { get { return FStyle; } set { FStyle = value; Invalidate(); } }

		protected internal override void Paint()
		{
			Graphics g = Canvas.Graphics;
			Rectangle r = new Rectangle(0, 0, Width, Height);
			WF.Border3DStyle s = FStyle == TBevelStyle.bsLowered ? WF.Border3DStyle.Etched : WF.Border3DStyle.Bump;
			switch (FShape)
			{
				case TBevelShape.bsBox: WF.ControlPaint.DrawBorder3D(g, r, FStyle == TBevelStyle.bsLowered ? WF.Border3DStyle.SunkenOuter : WF.Border3DStyle.RaisedInner); break;
				case TBevelShape.bsFrame: WF.ControlPaint.DrawBorder3D(g, r, s); break;
				case TBevelShape.bsTopLine: WF.ControlPaint.DrawBorder3D(g, new Rectangle(0, 0, Width, 2), s, WF.Border3DSide.Top); break;
				case TBevelShape.bsBottomLine: WF.ControlPaint.DrawBorder3D(g, new Rectangle(0, Height - 2, Width, 2), s, WF.Border3DSide.Top); break;
				case TBevelShape.bsLeftLine: WF.ControlPaint.DrawBorder3D(g, new Rectangle(0, 0, 2, Height), s, WF.Border3DSide.Left); break;
				case TBevelShape.bsRightLine: WF.ControlPaint.DrawBorder3D(g, new Rectangle(Width - 2, 0, 2, Height), s, WF.Border3DSide.Left); break;
			}
		}
	}

	public class TPaintBox : TGraphicControl
	{
		public TPaintBox(Component AOwner) : base(AOwner)
		{
			FWidth = 105;
			FHeight = 105;
		}

		public TNotifyEvent OnPaint { get; set; }

		protected internal override void Paint()
		{
			if (OnPaint != null)
				OnPaint(this);
		}
	}

	// The radio group's items: each change rebuilds the buttons.
	class TGroupButtons : TStringList
	{
		internal TCustomRadioGroup FGroup;
		protected internal override void Changed() { base.Changed(); FGroup.UpdateButtons(); }
	}

	public class TCustomRadioGroup : TCustomGroupBox
	{
		TGroupButtons FItems;
		List<TRadioButton> FButtons = new List<TRadioButton>();
		int FItemIndex = -1, FColumns = 1;
		bool FUpdating;

		public TCustomRadioGroup(Component AOwner) : base(AOwner)
		{
			FItems = new TGroupButtons();
			FItems.FGroup = this;
		}

		public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
		public int Columns { get { return FColumns; } set { FColumns = Math.Max(value, 1); ArrangeButtons(); } }
		public int ItemIndex
		{
			get { return FItemIndex; }
			set
			{
				int old = FItemIndex;
				FItemIndex = value < FButtons.Count ? value : -1;
				FUpdating = true;
				for (int i = 0; i < FButtons.Count; i++)
					FButtons[i].Checked = i == FItemIndex;
				FUpdating = false;
				if (FItemIndex != old && FItemIndex >= 0 && (ComponentState & TComponentState.csLoading) == 0)
					Click();
			}
		}

		internal void UpdateButtons()
		{
			while (FButtons.Count > FItems.Count)
			{
				FButtons[FButtons.Count - 1].Dispose();
				FButtons.RemoveAt(FButtons.Count - 1);
			}
			while (FButtons.Count < FItems.Count)
			{
				TRadioButton b = new TRadioButton(null);
				b.Parent = this;
				b.OnClick = ButtonClick;
				FButtons.Add(b);
			}
			for (int i = 0; i < FButtons.Count; i++)
				FButtons[i].Caption = FItems.Get(i);
			if (FItemIndex >= FButtons.Count)
				FItemIndex = -1;
			FUpdating = true;
			for (int i = 0; i < FButtons.Count; i++)
				FButtons[i].Checked = i == FItemIndex;
			FUpdating = false;
			ArrangeButtons();
		}

		void ButtonClick(object Sender)
		{
			if (FUpdating || !((TRadioButton)Sender).Checked)
				return;
			FItemIndex = FButtons.IndexOf((TRadioButton)Sender);
			Click();
		}

		void ArrangeButtons()
		{
			if (FButtons.Count == 0)
				return;
			int rows = (FButtons.Count + FColumns - 1) / FColumns;
			int top = 16, w = (ClientWidth - 16) / FColumns, h = Math.Max((ClientHeight - top - 4) / rows, 1);
			for (int i = 0; i < FButtons.Count; i++)
				FButtons[i].SetBounds(8 + i / rows * w, top + i % rows * h, w, Math.Min(h, 20));
		}

		protected internal override void Resize()
		{
			ArrangeButtons();
			base.Resize();
		}
	}

	public class TRadioGroup : TCustomRadioGroup
	{
		public TRadioGroup(Component AOwner) : base(AOwner) { }
	}
}
