/*
 * Provides the horizontal and vertical line controls that form the arms of a TRtCrossHair, which
 * owns them and is held in FParentXHair. Each arm forwards mouse moves, presses and releases to
 * the crosshair, replacing the coordinate it cannot move along with the crosshair's own Left or
 * Top. Painting reads the crosshair's clipping flag, axes and line settings, builds a rectangle in
 * the arm's coordinates for the pen, and draws one line through the arm's centre. TRtVHelper
 * reuses the base constructor and field and swaps only the axis and line direction.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using System;
using System.ComponentModel;

namespace RtMarkers
{
    /// <summary>
    /// Horizontal arm: only the pointer's Y reaches the crosshair, and X is replaced by the
    /// crosshair's Left.
    /// </summary>
    [TUnitName("RtMarkers")]
    public class TRtHHelper : TGraphicControl
    {
        /// <summary>
        /// Set once in the constructor from the owner. Every override dereferences it, so the
        /// helper expects a TRtCrossHair owner; any other owner leaves it null.
        /// </summary>
        internal TRtCrossHair FParentXHair;

        protected internal override void MouseMove(TShiftState Shift, Int32 X, Int32 Y)
        {
            FParentXHair.DoMouseMove(Shift, FParentXHair.Left, Y);
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            FParentXHair.DoMouseDown(Shift, FParentXHair.Left, Y);
            // Only a press also raises the crosshair's OnMouseDown, with the crosshair as sender
            // and the same pinned coordinates given to DoMouseDown.
            if (FParentXHair.OnMouseDown != null)
                FParentXHair.OnMouseDown(FParentXHair, Button, Shift, FParentXHair.Left, Y);
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            FParentXHair.DoMouseUp(Shift, FParentXHair.Left, Y);
        }

        protected internal override void Paint()
        {
            System.Drawing.Graphics iCanvas;
            System.Drawing.Pen LPen;
            System.Drawing.RectangleF LRect = new System.Drawing.RectangleF();
            // && binds tighter than ||, so the line is drawn when clipping is off, when there is
            // no Y axis, or when Y lies in Start..Stop inclusive. For example, Start 0, Stop 10
            // and Y 12 with clipping on paints nothing.
            if ((!FParentXHair.FClipToData) || (FParentXHair.FYAxis == null) || (FParentXHair.Y >= FParentXHair.YAxis.Start) && (FParentXHair.Y <= FParentXHair.YAxis.Stop))
            {
                if (Parent is RtGraph2D.TRtGraph2D)
                {
                    // Inside a TRtGraph2D with clipping on, the rectangle starts as the graph's
                    // drawing area; otherwise it starts as the whole parent.
                    if (FParentXHair.ClipToData)
                        LRect = (Parent as RtGraph2D.TRtGraph2D).FDrawingArea;
                    else
                    {
                        LRect.X = (Single)0.0F;
                        LRect.Y = (Single)0.0F;
                        LRect.Width = Parent.Width;
                        LRect.Height = Parent.Height;
                    }
                }
                else
                {
                    LRect.X = 0F;
                    LRect.Y = 0F;
                    LRect.Width = Parent.Width;
                    LRect.Height = Parent.Height;
                }
                // Moves the origin into this control's coordinates: a drawing area at (40,20) with
                // Left 100 and Top 50 gives (-60,-30). Width and Height are then reset to the
                // parent's size, so only the drawing area's origin survives.
                LRect.X = (Single)((Double)LRect.X - Left);
                LRect.Y = (Single)((Double)LRect.Y - Top);
                LRect.Width = Parent.Width;
                LRect.Height = Parent.Height;

                // The pen is built from the line settings using this rectangle. Both the pen and
                // the Graphics are freed after the single draw.
                LPen = FParentXHair.FLineSettings.GetPen(LRect, 0);

                iCanvas = System.Drawing.Graphics.FromHdc((IntPtr)Canvas.Handle);

                // The line spans the full width at half the height; Height 5 draws at y 2.5.
                iCanvas.DrawLine(LPen, 0, (Single)(Height / 2.0), Width - 1, (Single)(Height / 2.0));

                TObjectHelper.Free(LPen);
                TObjectHelper.Free(iCanvas);
            }
        }

        public TRtHHelper(Component AOwner)
          : base(AOwner)
        {
            // Clearing csOpaque and adding csParentBackground lets the parent show through around
            // the thin line.
            ControlStyle = ControlStyle & ~TControlStyle.csOpaque | TControlStyle.csParentBackground;
            FParentXHair = AOwner as TRtCrossHair;
        }

        static TRtHHelper()
        {
            // Forces the class constructor of RtMarkers.Units.RtMarkers to run before this type is
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
        }
    }


    /// <summary>
    /// Vertical arm: X passes through, and Y is pinned to the crosshair's Top.
    /// </summary>
    [TUnitName("RtMarkers")]
    public class TRtVHelper : TRtHHelper
    {
        protected internal override void MouseMove(TShiftState Shift, Int32 X, Int32 Y)
        {
            FParentXHair.DoMouseMove(Shift, X, FParentXHair.Top);
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            FParentXHair.DoMouseDown(Shift, X, FParentXHair.Top);
            if (FParentXHair.OnMouseDown != null)
                FParentXHair.OnMouseDown(FParentXHair, Button, Shift, X, FParentXHair.Top);
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, Int32 X, Int32 Y)
        {
            FParentXHair.DoMouseUp(Shift, X, FParentXHair.Top);
        }

        protected internal override void Paint()
        {
            System.Drawing.Graphics iCanvas;
            System.Drawing.Pen LPen;
            System.Drawing.RectangleF LRect = new System.Drawing.RectangleF();
            // Same test as the horizontal arm, made against the X axis and the crosshair's X.
            if ((!FParentXHair.FClipToData) || (FParentXHair.FXAxis == null) || (FParentXHair.X >= FParentXHair.XAxis.Start) && (FParentXHair.X <= FParentXHair.XAxis.Stop))
            {

                if (Parent is RtGraph2D.TRtGraph2D)
                {
                    if (FParentXHair.ClipToData)
                        LRect = (Parent as RtGraph2D.TRtGraph2D).FDrawingArea;
                    else
                    {
                        LRect.X = (Single)0.0F;
                        LRect.Y = (Single)0.0F;
                        LRect.Width = Parent.Width;
                        LRect.Height = Parent.Height;
                    }
                }
                else
                {
                    LRect.X = 0F;
                    LRect.Y = 0F;
                    LRect.Width = Parent.Width;
                    LRect.Height = Parent.Height;
                }
                LRect.X = (Single)((Double)LRect.X - Left);
                LRect.Y = (Single)((Double)LRect.Y - Top);

                LRect.Width = Parent.Width;
                LRect.Height = Parent.Height;

                LPen = FParentXHair.FLineSettings.GetPen(LRect, 0);

                iCanvas = System.Drawing.Graphics.FromHdc((IntPtr)Canvas.Handle);


                // Draws from the bottom row up to the top at half the width; Width 7 puts the line
                // at x 3.5.
                iCanvas.DrawLine(LPen, (Single)(Width / 2.0), Height - 1, (Single)(Width / 2.0), 0);

                TObjectHelper.Free(LPen);
                TObjectHelper.Free(iCanvas);

            }
        }

        static TRtVHelper()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
        }


        public TRtVHelper(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
