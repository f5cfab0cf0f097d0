/*
 * Paints a 14-by-14 glyph on a speed button that shows the colour held in SqareColor. The
 * constructor gives the button its own bitmap glyph, which treats the button colour as
 * transparent. Each SqareColor assignment goes through SetSqareColor, which redraws a frame, two
 * black squares and a GDI+ fill of the ARGB value on the glyph canvas. MouseDown keeps the last
 * shift state, and Destroy frees the bitmap once.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtColorPicker.Units;
using RtGDI;
using RtGDI.Units;
using RtPropertyLink;

namespace RtColorPicker
{
    [TUnitName("RtColorPicker")]
    public class TRtColorBtn: TSpeedButton
    {
        /// <summary>
        /// Set after the first Destroy so that later calls do nothing.
        /// </summary>
        internal bool Disposed_;
        internal int
        FSqareColor;
        internal TBitmap
        FBitm;
        /// <summary>
        /// Redraws the whole glyph on every call, even when the value has not changed. The fill
        /// covering 1..13 is drawn with GDI+ over the two black squares, so a colour with alpha
        /// below 255 blends with them and they show through.
        /// </summary>
        internal void SetSqareColor([TRtColor] int Value)
        {
            FSqareColor = Value;
            // The glyph treats one fixed colour as transparent, set to the button colour in the
            // constructor. When the square would be exactly that colour, the transparent key moves
            // to its bitwise complement so the fill is not dropped.
            if (System.Object.Equals(Value, RtGDI.Units.RtGDI.TColorToARGB(base.Color)) ) 
                base.Glyph.TransparentColor = (TColor)(~Color);
            TCanvas A=base.Glyph.Canvas;
            A.Pen.Color = (TColor)8421504;
            A.Brush.Color = (TColor)16777215;
            A.Brush.Style = TBrushStyle.bsSolid;
            A.Rectangle(0, 0, 14, 14);
            A.Pen.Color = 0;
            A.Brush.Color = 0;
            A.Rectangle(1, 1, 7, 7);
            A.Rectangle(7, 7, 13, 13);
            // Wraps the glyph canvas handle in a GDI+ Graphics; it and the brush are released with
            // FreeAndNil before returning.
            System.Drawing.Graphics B = System.Drawing.Graphics.FromHdc(
               new IntPtr( (int)(base.Glyph.Canvas.Handle))
            );
            System.Drawing.SolidBrush G = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(
              Value));
            B.FillRectangle(G, 1, 1, 12, 12);
            object B__temp = B;
            SysUtils.FreeAndNil(ref B__temp);
			B = B__temp as System.Drawing.Graphics;
            object G__temp = G;
            SysUtils.FreeAndNil(ref G__temp);
			G = G__temp as System.Drawing.SolidBrush;
        }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseDown(Button, Shift, X, Y);
            FMouseShift = Shift;
        }
        internal TShiftState FMouseShift;
        [Browsable(false)]
        public new TCanvas Canvas
        {
            get
            {
                TCanvas TMPResult = base.Canvas;
                return TMPResult;
            }
        }
        public TRtColorBtn(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            base.Transparent = true;
            FBitm = new TBitmap();
            base.Glyph = FBitm;
            base.Glyph.Width = 14;
            base.Glyph.Height = 14;
            base.Glyph.TransparentMode = TTransparentMode.tmFixed;
            base.Glyph.TransparentColor = base.Color;
            base.NumGlyphs = 1;
            base.Margin = -1;
        }
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FBitm.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        [TRtColor]
        [Browsable(true)]
        public int SqareColor
        {
            [return: TRtColor]
            get
            {
                int Tmpint = FSqareColor;
                return Tmpint;
            }
			[param: TRtColor]
			set
            {
                SetSqareColor(value);
            }
        }
        static TRtColorBtn()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        }
    }
}
