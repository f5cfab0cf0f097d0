/*
 * Three small grip controls let the user drag parts of a label-with-arrow marker: the arrow
 * offset, the bent length and the caption offset. Each grip takes its marker from its owner and
 * writes straight into that marker's fields. MouseDown with the marker's start-move keys records
 * an optional undo group, then snapshots the cursor and the marker's current offsets. MouseMove
 * adds the cursor's travel since that snapshot to the saved values and calls UpdatePosition, and
 * MouseUp ends the drag. Grips stay hidden until the mouse enters one.
 */
namespace RtMarkers
{
    using RtGraph2D;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using Math = RtMath.Units;

    using TComponent = System.ComponentModel.Component;
    using Graph2d = RtGraph2D.TRtGraph2D;

    [TUnitName("RtMarkers")]
    public class TRtArrowGrip : TGraphicControl
    {
        /// <summary>
        /// Set by an `as` cast in the constructor, so it is null when the owner is not a
        /// TRtLabelWithArrowMarker; every handler dereferences it unchecked, so a grip must be
        /// owned by a marker.
        /// </summary>
        protected internal TRtLabelWithArrowMarker FParentArrow;
        protected internal TBitmap FImage;
        protected internal bool FDragging;
        protected internal TPoint FDragStart;
        /// <summary>
        /// Values of the marker's fields at drag start; each move adds to these rather than to the
        /// live fields, so small offsets do not build up.
        /// </summary>
        protected internal TPoint FStartDeltaArrow;
        protected internal TPoint FStartDeltaCaption;
        protected internal int FStartBent;
        internal bool Disposed_;
        /// <summary>
        /// Repaints the whole parent only when the parent is a TRtGraph2D whose SmoothingMode is
        /// None; otherwise nothing extra is invalidated here.
        /// </summary>
        internal void UpdateBkOnMove()
        {
            if (Parent is Graph2d && ((Graph2d)Parent).SmoothingMode == TRtSmoothingMode.None)
                Parent.Invalidate();
        }

        [MessageMethod(45075)]
        public virtual void CMMouseEnter(ref TMessage Msg)
        {
            Visible = true;
        }

        [MessageMethod(45076)]
        public virtual void CMMouseLeave(ref TMessage Msg)
        {
            // Converts the screen cursor position into the client coordinates of the marker's
            // parent, the same space as the marker's BoundsRect.
            TPoint X = FParentArrow.Parent.ScreenToClient(Controls.Mouse.CursorPos);
            // While the cursor is still over the marker, all three grips are shown, this one
            // included; only outside the marker does this grip hide, and the other two are left as
            // they are.
            if (Math.RtMath.PointInRect(X, FParentArrow.BoundsRect))
            {
                FParentArrow.FArrowGrip.Visible = true;
                FParentArrow.FBentLengthGrip.Visible = true;
                FParentArrow.FCaptionGrip.Visible = true;
            }
            else
                Visible = false;
        }

        protected internal override void Paint()
        {
            Canvas.Draw(0, 0, FImage);
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            // Shift must equal the start-move keys exactly, so an extra modifier blocks the drag,
            // and a second press during a drag does not retake the snapshot.
            if (Shift == FParentArrow.FStartMoveKeys && !FDragging)
            {
                if (FParentArrow.FUndoStack != null)
                {
                    // One group saves Left, Top and all five offset and length properties before
                    // anything changes, whichever grip starts the drag.
                    FParentArrow.FUndoStack.StartGroup(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),
                        "RtLocalize:sMarkerPartsChanging"));
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TSizedControl", "Left");
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TSizedControl", "Top");
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TRtLabelWithArrowMarker",
                        "ArrowDeltaX");
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TRtLabelWithArrowMarker",
                        "ArrowDeltaY");
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TRtLabelWithArrowMarker",
                        "CaptionDeltaX");
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TRtLabelWithArrowMarker",
                        "CaptionDeltaY");
                    FParentArrow.FUndoStack.PushProperty(FParentArrow, "TRtLabelWithArrowMarker",
                        "BentLength");
                    FParentArrow.FUndoStack.StopGroup();
                }

                FDragging = true;
                // Screen coordinates are used instead of X and Y, so the measured travel does not
                // depend on where the grip itself is placed.
                FDragStart = Controls.Mouse.CursorPos;
                FStartDeltaArrow.X = FParentArrow.FArrowDeltaX;
                FStartDeltaArrow.Y = FParentArrow.FArrowDeltaY;
                FStartDeltaCaption.X = FParentArrow.FCaptionDeltaX;
                FStartDeltaCaption.Y = FParentArrow.FCaptionDeltaY;
                FStartBent = FParentArrow.FBentLength;
            }
        }

        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            if (FDragging)
            {
                int DeltaX, DeltaY;
                // Example: a drag from (100,50) to (130,40) gives a delta of (30,-10); a starting
                // ArrowDeltaX of 20 then becomes 50.
                DeltaX = Controls.Mouse.CursorPos.X - FDragStart.X;
                DeltaY = Controls.Mouse.CursorPos.Y - FDragStart.Y;
                FParentArrow.FArrowDeltaX = FStartDeltaArrow.X + DeltaX;
                FParentArrow.FArrowDeltaY = FStartDeltaArrow.Y + DeltaY;
                FParentArrow.UpdatePosition();
                UpdateBkOnMove();
            }
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            // Releasing any button ends the drag; no undo entry is added here.
            FDragging = false;
        }

        public TRtArrowGrip(TComponent AOwner) : base(AOwner)
        {
            FImage = new TBitmap();
            FImage.LoadFromResourceName(WinUtils.HInstance(), "TRTARROWGRIP");
            FImage.Transparent = true;
            // Clears csOpaque and adds csParentBackground so the transparent bitmap shows the
            // parent behind it.
            ControlStyle = ControlStyle & ~TControlStyle.csOpaque | TControlStyle.csParentBackground;
            Width = FImage.Width;
            Height = FImage.Height;
            FParentArrow = AOwner as TRtLabelWithArrowMarker;
            Cursor = Controls.crSizeAll;
            // Hidden until CMMouseEnter shows it.
            Visible = false;
        }

        public override void Destroy()
        {
            // The Disposed_ flag makes a second Destroy call do nothing, so the bitmap is freed
            // only once.
            if (!Disposed_)
            {
                FImage.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
    }

    [TUnitName("RtMarkers")]
    public class TRtBentLengthGrip : TRtArrowGrip
    {
        /// <summary>
        /// Draws a plain bar instead of the bitmap: the rectangle is filled with the shadow colour,
        /// then outlined in the face colour one pixel short on the right and bottom, which leaves a
        /// shadow edge there.
        /// </summary>
        protected internal override void Paint()
        {
            TCanvas C = Canvas;
            C.Brush.Color = Graphics.clBtnShadow;
            C.Pen.Color = Graphics.clBtnShadow;
            C.Rectangle(0, 0, Width, Height);
            C.Pen.Color = Graphics.clBtnFace;
            C.Rectangle(0, 0, Width - 1, Height - 1);
        }

        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            if (FDragging)
            {
                int DeltaX, DeltaY;
                DeltaX = Controls.Mouse.CursorPos.X - FDragStart.X;
                DeltaY = Controls.Mouse.CursorPos.Y - FDragStart.Y;
                // The drag axis follows the caption direction: vertical travel when the caption is
                // vertical, otherwise horizontal, each multiplied by MySign of the arrow offset on
                // that axis.
                if (FParentArrow.FCaptionVertical)
                    FParentArrow.FBentLength = FStartBent + Math.RtMath.MySign(FParentArrow.FArrowDeltaY) * DeltaY;
                else
                    FParentArrow.FBentLength = FStartBent + Math.RtMath.MySign(FParentArrow.FArrowDeltaX) * DeltaX;
                FParentArrow.UpdatePosition();
                UpdateBkOnMove();
            }
        }

        /// <summary>
        /// The base constructor still loads the arrow bitmap; the size and cursor are overridden
        /// here, and Paint never draws that bitmap.
        /// </summary>
        public TRtBentLengthGrip(TComponent AOwner) : base(AOwner)
        {
            Height = 20;
            Width = 4;
            Cursor = Controls.crHSplit;
        }
    }

    [TUnitName("RtMarkers")]
    public class TRtCaptionGrip : TRtArrowGrip
    {
        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            if (FDragging)
            {
                int DeltaX, DeltaY;
                DeltaX = Controls.Mouse.CursorPos.X - FDragStart.X;
                DeltaY = Controls.Mouse.CursorPos.Y - FDragStart.Y;
                // Only the caption offsets change; the arrow offsets and bent length are left as
                // they are.
                FParentArrow.FCaptionDeltaX = FStartDeltaCaption.X + DeltaX;
                FParentArrow.FCaptionDeltaY = FStartDeltaCaption.Y + DeltaY;
                FParentArrow.UpdatePosition();
                UpdateBkOnMove();
            }
        }

        public TRtCaptionGrip(TComponent AOwner) : base(AOwner)
        {
            // Frees the arrow bitmap that the base constructor loaded, loads the caption bitmap
            // and resizes the grip to it; Paint and Destroy are inherited and use the new bitmap.
            FImage.Free();
            FImage = new TBitmap();
            FImage.LoadFromResourceName(WinUtils.HInstance(), "TRTCAPTIONGRIP");
            FImage.Transparent = true;
            Width = FImage.Width;
            Height = FImage.Height;
        }
    }
}
