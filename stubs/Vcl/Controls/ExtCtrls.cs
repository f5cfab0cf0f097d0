// Stands in for the ExtCtrls unit: TCustomPanel/TPanel, TImage, TShape, TBevel, TRadioGroup, TPaintBox.
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
	public enum TVerticalAlignment { taAlignTop, taAlignBottom, taVerticalCenter }

	public class TCustomPanel : TCustomControl
	{
		public TCustomPanel(Component AOwner) : base(AOwner)
		{
			FControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks | TControlStyle.csReplicatable;
			SetBounds(0, 0, 185, 41);
			BevelOuter = TBevelCut.bvRaised;
		}

		public TAlignment Alignment { get; set; } = TAlignment.taCenter;
		public TVerticalAlignment VerticalAlignment { get; set; } = TVerticalAlignment.taVerticalCenter;
		public bool FullRepaint { get; set; } = true;
		public bool Locked { get; set; }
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
}
