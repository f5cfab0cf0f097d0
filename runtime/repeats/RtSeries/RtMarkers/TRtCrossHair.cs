/*
 * Implements a draggable crosshair marker: a small control around a hot point that carries the
 * caption, plus two helper controls that form a horizontal strip and a vertical strip through that
 * point. SetHotDelta sizes the box around the hot point from the line width and the caption
 * quadrant, then lays out both helpers; UpdatePosition lays out the helpers again. Dragging moves
 * the hot point, then moves the box and both strips together. The helpers follow the marker's
 * parent, visibility and invalidation. The caption quadrant, axis references and X/Y values are
 * saved to and loaded from a binary stream, XML or an INI file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using ExtCtrls = Borland.Vcl.ExtCtrls;

using RtLocalize.Units;
using RtIO.Units;
using RtRichLabel;
using RtStringFunctions.Units;
using RtStyles;
using RtAxis;
using static RtIO.Units.RtIO;
using static RtStringFunctions.Units.RtStringFunctions;


namespace RtMarkers {
    /// <summary>
    /// Crosshair marker that owns two helper controls. The helpers are positioned from FHotPoint
    /// and FThick, so any change to the hot point must be followed by a helper relayout.
    /// </summary>
    [TUnitName("RtMarkers")]
    public class TRtCrossHair : TRtMovable {

        /// <summary>
        /// Horizontal strip through the hot point, 2*FThick+1 pixels tall, with its top at
        /// FHotPoint.Y - FThick; its default cursor is crSizeNS.
        /// </summary>
        internal TRtHHelper   FHHelper;

        /// <summary>
        /// Vertical strip through the hot point, 2*FThick+1 pixels wide, with its left edge at
        /// FHotPoint.X - FThick; its default cursor is crSizeWE.
        /// </summary>
        internal TRtVHelper   FVHelper;

        /// <summary>
        /// Quadrant around the hot point where the caption is placed; SetHotDelta reads it to size
        /// the box, and it is persisted as one byte.
        /// </summary>
        internal TRtXHairCaptionPosition FCaptionQadrant;
        /// <summary>
        /// Half the line width, rounded, used as the minimum margin around the hot point;
        /// SetHotDelta raises it to at least 2 only after the box has been sized, so the helpers
        /// are always at least 5 pixels thick.
        /// </summary>
        internal int FThick;

        /// <summary>
        /// Besides the base handling, repaints both strips, but only once the marker is parented
        /// and both helpers exist.
        /// </summary>
        internal override void Modified() {
            base.Modified();

            if(Parent != null && FHHelper != null && FVHelper != null) {
                FHHelper.Invalidate();
                FVHelper.Invalidate();
            }
        }

        /// <summary>
        /// HorizontalCursor reads the cursor straight from the horizontal helper, so the value
        /// lives on that control.
        /// </summary>
        internal TCursor GetHCursor() {
            TCursor Result = FHHelper.Cursor;
            return Result;
        }

        internal void SetHCursor(TCursor Value) {
            FHHelper.Cursor = Value;
        }

        internal TCursor GetVCursor() {
            TCursor Result = FVHelper.Cursor;
            return Result;
        }

        /// <summary>
        /// The vertical helper stores this cursor, which is shown over the vertical strip.
        /// </summary>
        internal void SetVCursor(TCursor Value) {
            FVHelper.Cursor = Value;
        }

        /// <summary>
        /// Only acts while a drag is in progress. Example: hot point (100,50), FDragStart (8,8),
        /// mouse at (11,6) gives a move of (+3,-2) and a new hot point of (103,48).
        /// </summary>
        internal override void DoMouseMove(TShiftState Shift, int X, int Y) {
            if(FDragging) {
                int MX = X - FDragStart.X;
                int MY = Y - FDragStart.Y;

                FHotPoint.X = FHotPoint.X + MX;
                FHotPoint.Y = FHotPoint.Y + MY;

                // Keeps the hot point inside the parent, within 0..Width-1 and 0..Height-1, before
                // any snapping or conversion uses it.
                if(FHotPoint.X < 0) FHotPoint.X = 0;
                else {
                    if(FHotPoint.X > (Parent.Width - 1)) FHotPoint.X = (Parent.Width - 1);
                }

                if(FHotPoint.Y < 0) FHotPoint.Y = 0;
                else {
                    if(FHotPoint.Y > (Parent.Height - 1)) FHotPoint.Y = (Parent.Height - 1);
                }

                // The clamped pixel position goes to SearchSeriesSnap when snapping is on, and to
                // SetRealPoint otherwise.
                if(FSnapToSeries) {
                    SearchSeriesSnap();
                }
                else SetRealPoint();
                
                // The event fires before any control is moved, so handlers see the new hot point
                // while the box and strips are still at their old places.
                if(mMarkerMoving != null) mMarkerMoving(this);
    
                // Places the box so the hot point sits FHotDelta pixels from its top-left corner.
                // The strips keep their span and only shift so they stay centred on the hot point.
                SetBounds(FHotPoint.X - FHotDelta.X, FHotPoint.Y - FHotDelta.Y, Width, Height);
                FHHelper.SetBounds(FHHelper.Left, FHotPoint.Y - FThick, FHHelper.Width, FHHelper.Height);
                FVHelper.SetBounds(FHotPoint.X - FThick, FVHelper.Top, FVHelper.Width, FVHelper.Height);
                UpdateBkOnMove();
            }
        }
       
        internal void SetCaptionPosition(TRtXHairCaptionPosition Value) {
            // The undo entry is pushed only on a real change and before the field is overwritten,
            // so the old value is saved.
            if(FCaptionQadrant != Value) {
                if(FUndoStack != null) FUndoStack.PushProperty(this, "RtLocalize:sXHairCaptionPosition", "CaptionPosition");
                FCaptionQadrant = Value;
                UpdatePosition();
            }
        }

        protected internal override void SetParent(TWinControl AParent) {
            base.SetParent(AParent);

            // Moves the helpers to the same parent as the marker, skipped while destroying so the
            // helpers are not reparented during teardown.
            if((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0) {
                if(Parent != null) {
                    FHHelper.Parent = Parent;
                    FVHelper.Parent = Parent;
                }
            }
        
            // At design time, placing the marker on a parent triggers Calculate right away.
            if((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) {
                if(Parent != null) Calculate();
            } 
        }

        protected internal override void Paint() {
            // When a recalculation is pending, the box is raised above sibling controls before
            // painting.
            if(FRecalculate) BringToFront();
            base.Paint();
        }

        /// <summary>
        /// Passes the visibility change to the base class, then mirrors the marker's Visible value
        /// onto both strips so all three appear and disappear together.
        /// </summary>
        [MessageMethod(45067)]
        public virtual void CMVisibleChanged(ref TMessage Msg) {
            base.CMVisibleChanged(ref Msg);
            FHHelper.Visible = Visible;
            FVHelper.Visible = Visible;
        }

        protected internal override void WriteToInner(IXMLNode Node) {
            base.WriteToInner(Node);
            // The Caption node is fetched, not added, so the position attribute is attached to
            // that existing node; Location is added as a new child. The XML ReadFrom below expects
            // the same layout.
            IXMLNode Child = Node.GetChildNodes().GetNode("Caption");
            Child.SetAttribute("Position", (byte)FCaptionQadrant);
            Child = Node.AddChild("Location", -1);
            Child.SetAttribute("XAxis", GetComponentRef(XAxis));
            Child.SetAttribute("X", DoubleToStr(X));
            Child.SetAttribute("YAxis", GetComponentRef(YAxis));
            Child.SetAttribute("Y", DoubleToStr(Y));
        }

        // ---------------------- Start methods -------------------------

        public TRtCrossHair(Component AOwner) : base(AOwner) {
           
            // Creates the two helpers with the crosshair passed in and gives each one a resize
            // cursor matching its direction; the box itself uses crSizeAll.
            FHHelper = new TRtHHelper(this);
            FVHelper = new TRtVHelper(this);
            FHHelper.Cursor = TCursor.crSizeNS;
            FVHelper.Cursor = TCursor.crSizeWE;
            Cursor = TCursor.crSizeAll;
            
            // The default caption sits in the RightTop quadrant with BottomLeft alignment, which
            // matches the non-vertical RightTop case in SetHotDelta.
            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
            FCaptionVisible = true;
            FCaptionQadrant = TRtXHairCaptionPosition.RightTop;
        }

        public override void PaintGr(Graphics Gr) {
            GetClipRect();

            // While the graph is rendering an image, both lines are drawn here in the box's own
            // coordinates. The horizontal line runs at FHotDelta.Y from the helper's left edge to
            // its right edge, and the vertical line runs at FHotDelta.X.
            if (Parent is RtGraph2D.TRtGraph2D && (Parent as RtGraph2D.TRtGraph2D).DoingImage) {
                Pen Pen = FLineSettings.GetPen(FClipRect, 0);
                // With clipping to data on, a line is drawn only when its value lies within its
                // axis's Start..Stop range; if the axis is missing, the line is drawn anyway.
                if (!FClipToData || FYAxis == null ||(Y >= YAxis.Start && Y <= YAxis.Stop)) {
                    Gr.DrawLine(Pen, FHHelper.Left - Left, (int)FHotDelta.Y, (int)(FHHelper.Width - Left + FHHelper.Left), (int)FHotDelta.Y);
                }
                if(!FClipToData || FXAxis == null || (X >= XAxis.Start && X <= XAxis.Stop)) {
                    Gr.DrawLine(Pen, FHotDelta.X, FVHelper.Top - Top - 1, FHotDelta.X, (int)(FVHelper.Height - Top + FVHelper.Top - 1));
                }                
                // The pen is created for this call and freed right after both lines are drawn.
                TObjectHelper.Free(Pen);
            }

            // The caption is painted only when it is visible and not empty. When clipping to data
            // on a graph, it is first intersected with FClipRect.
            if(FCaptionVisible && String.Compare(Caption, "") != 0) {
                if (FClipToData && Parent is RtGraph2D.TRtGraph2D) {
                    Gr.SetClip(FClipRect, CombineMode.Intersect);
                }
                FCaptionRec.PaintGr(Gr);
            }
        } 

        /// <summary>
        /// Computes the box around the hot point. ADeltaBottom is the extent to the left of the hot
        /// point, ADeltaTop to the right, ADeltaRight above and ADeltaLeft below. The hot point
        /// stays where the current Left/Top put it.
        /// </summary>
        public override void SetHotDelta() {
            // Math.Round rounds halves to even: a width of 3 gives 2, and a width of 1 gives 0.
            FThick = (int)Math.Round(FLineSettings.Width/2.0);
            FWidth = Width;
            FHeight = Height;
            FLeft = Left;
            FTop = Top;

            int ADeltaBottom = FThick;
            int ADeltaLeft = FThick;
            int ADeltaTop = FThick;
            int ADeltaRight = FThick;

            int Temp;
            // Each case sets the caption alignment, widens the extents on the caption's side to
            // the caption size plus the offset, and widens the opposite side when the offset is
            // negative. It then places the caption anchor relative to the hot point.
            if(FCaptionVisible && String.Compare(Caption, "") != 0) {
                // A vertical caption uses the caption's Height along X and its Width along Y, so
                // the roles of the two dimensions are swapped compared with the horizontal branch.
                if(FCaptionVertical) {
                    switch(FCaptionQadrant) {
                        case TRtXHairCaptionPosition.RightTop:
                        {
                            FCaptionRec.Align = TRtContentAlignment.TopLeft;
                            if(-FCaptionDeltaX > ADeltaBottom) ADeltaBottom = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaX);
                            if(Temp > ADeltaTop) ADeltaTop = Temp;

                            if(-FCaptionDeltaY > ADeltaLeft) ADeltaLeft = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaY);
                            if(Temp > ADeltaRight) ADeltaRight = Temp;

                            FCaptionRec.X = (ADeltaBottom + FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight - FCaptionDeltaY);
                        }
                        break;
                        case TRtXHairCaptionPosition.RightBottom:
                        {
                            FCaptionRec.Align = TRtContentAlignment.TopRight;
                            if(-FCaptionDeltaX > ADeltaBottom) ADeltaBottom = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaX);
                            if(Temp > ADeltaTop) ADeltaTop = Temp;

                            if(FCaptionDeltaY > ADeltaRight) ADeltaRight = FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaY);
                            if(Temp > ADeltaLeft) ADeltaLeft = Temp;

                            FCaptionRec.X = (ADeltaBottom + FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight + FCaptionDeltaY);
                        }
                        break;
                        case TRtXHairCaptionPosition.LeftBottom:
                        {
                            FCaptionRec.Align = TRtContentAlignment.BottomRight;
                            if(-FCaptionDeltaX > ADeltaTop) ADeltaTop = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaX);
                            if(Temp > ADeltaBottom) ADeltaBottom = Temp;

                            if(-FCaptionDeltaY > ADeltaRight) ADeltaRight = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Width)  + FCaptionDeltaY);
                            if(Temp > ADeltaLeft) ADeltaLeft = Temp;

                            FCaptionRec.X = (ADeltaBottom - FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight + FCaptionDeltaY);
                        }
                        break;
                        case TRtXHairCaptionPosition.LeftTop:
                        {
                            FCaptionRec.Align = TRtContentAlignment.BottomLeft;
                            if(-FCaptionDeltaX > ADeltaTop) ADeltaTop = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaX);
                            if(Temp > ADeltaBottom) ADeltaBottom = Temp;

                            if(-FCaptionDeltaY > ADeltaLeft) ADeltaLeft = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaY);
                            if(Temp > ADeltaRight) ADeltaRight = Temp;

                            FCaptionRec.X = (ADeltaBottom - FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight - FCaptionDeltaY);
                        }
                        break;
                    }            
                }
                else {

                    // Example, RightTop with FThick 1, caption 40x12 and both offsets 0: the left
                    // extent is 1, right 40, above 12, below 1. The caption anchor is (1,12),
                    // aligned BottomLeft at the hot point, and the box is 42x14.
                    switch(FCaptionQadrant) {
                        case TRtXHairCaptionPosition.RightTop:
                        {
                            FCaptionRec.Align = TRtContentAlignment.BottomLeft;
                            if(-FCaptionDeltaX > ADeltaBottom) ADeltaBottom = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaX);
                            if(Temp > ADeltaTop) ADeltaTop = Temp;

                            if(-FCaptionDeltaY > ADeltaLeft) ADeltaLeft = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaY);
                            if(Temp > ADeltaRight) ADeltaRight = Temp;

                            FCaptionRec.X = (ADeltaBottom + FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight - FCaptionDeltaY);
                        }
                        break;
                        case TRtXHairCaptionPosition.RightBottom:
                        {
                            FCaptionRec.Align = TRtContentAlignment.TopLeft;
                            if(-FCaptionDeltaX > ADeltaBottom) ADeltaBottom = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaX);
                            if(Temp > ADeltaTop) ADeltaTop = Temp;

                            if(-FCaptionDeltaY > ADeltaRight) ADeltaRight = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaY);
                            if(Temp > ADeltaLeft) ADeltaLeft = Temp;

                            FCaptionRec.X = (ADeltaBottom + FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight + FCaptionDeltaY);
                        }
                        break;
                        case TRtXHairCaptionPosition.LeftBottom:
                        {
                            FCaptionRec.Align = TRtContentAlignment.TopRight;
                            if(-FCaptionDeltaX > ADeltaTop) ADeltaTop = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaX);
                            if(Temp > ADeltaBottom) ADeltaBottom = Temp;

                            if(-FCaptionDeltaY > ADeltaRight) ADeltaRight = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Height)  + FCaptionDeltaY);
                            if(Temp > ADeltaLeft) ADeltaLeft = Temp;

                            FCaptionRec.X = (ADeltaBottom - FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight + FCaptionDeltaY);
                        }
                        break;
                        case TRtXHairCaptionPosition.LeftTop:
                        {
                            FCaptionRec.Align = TRtContentAlignment.BottomRight;
                            if(-FCaptionDeltaX > ADeltaTop) ADeltaTop = -FCaptionDeltaX;
                            Temp = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaX);
                            if(Temp > ADeltaBottom) ADeltaBottom = Temp;

                            if(-FCaptionDeltaY > ADeltaLeft) ADeltaLeft = -FCaptionDeltaY;
                            Temp = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaY);
                            if(Temp > ADeltaRight) ADeltaRight = Temp;

                            FCaptionRec.X = (ADeltaBottom - FCaptionDeltaX);
                            FCaptionRec.Y = (ADeltaRight - FCaptionDeltaY);
                        }
                        break;
                    }            
                }

                // The hot point's offset inside the box is the left extent and the upper extent.
                FHotDelta.X = ADeltaBottom;
                FHotDelta.Y = ADeltaRight;
            }
            else {
                // Without a caption, the box is a square margin of FThick+6 on every side. With
                // FThick 2, the hot delta is (8,8) and the box is 17x17.
                ADeltaBottom = FThick + 6;
                ADeltaLeft = FThick + 6;
                ADeltaTop = FThick + 6;
                ADeltaRight = FThick + 6;

                FHotDelta.X = FThick + 6;
                FHotDelta.Y = FThick + 6;
            }

            // Takes the hot point from the current Left/Top, then derives Left/Top back from it,
            // so the hot point does not move when the box is resized.
            FHotPoint.X = FLeft + FHotDelta.X;
            FHotPoint.Y = FTop + FHotDelta.Y;

            FLeft = FHotPoint.X - FHotDelta.X;
            FTop = FHotPoint.Y - FHotDelta.Y;
            
            // Both sides of the hot point plus the hot-point pixel itself: left + right + 1 and
            // above + below + 1.
            FWidth = ADeltaBottom + ADeltaTop + 1;
            FHeight = ADeltaLeft + ADeltaRight + 1;
            
            if(FThick < 2) FThick = 2;
            // With clipping to data on a graph, the strips span only the graph's drawing area
            // (rounded). Otherwise they span the whole parent. UpdatePosition repeats this exact
            // layout, so the two must stay in sync.
            if(Parent != null) {
                if(FClipToData && Parent is RtGraph2D.TRtGraph2D) {
                    FHHelper.SetBounds((int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.X), FHotPoint.Y - FThick, (int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Width), 2 * FThick + 1);
                    FVHelper.SetBounds(FHotPoint.X - FThick, (int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Y), 2 * FThick + 1, (int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Height));
                }
                else {
                    FHHelper.SetBounds(0, FHotPoint.Y - FThick, Parent.Width, 2 * FThick + 1);
                    FVHelper.SetBounds(FHotPoint.X - FThick, 0, 2 * FThick + 1, Parent.Height);
                }
            }
        }
    
        /// <summary>
        /// After the base repositioning, lays out the strips with the same rules SetHotDelta uses.
        /// It needs a parent and an up-to-date FHotPoint and FThick.
        /// </summary>
        public override void UpdatePosition() {
            base.UpdatePosition();
                          
            if(Parent != null) {
                if(FClipToData && Parent is RtGraph2D.TRtGraph2D) {
                    FHHelper.SetBounds((int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.X), FHotPoint.Y - FThick, (int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Width), 2 * FThick + 1);
                    FVHelper.SetBounds(FHotPoint.X - FThick, (int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Y), 2 * FThick + 1, (int)Math.Round((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Height));
                }
                else {
                    FHHelper.SetBounds(0, FHotPoint.Y - FThick, Parent.Width, 2 * FThick + 1);
                    FVHelper.SetBounds(FHotPoint.X - FThick, 0, 2 * FThick + 1, Parent.Height);
                }
            }
        }
        
        /// <summary>
        /// Binary layout after the base data: caption quadrant as one byte, X-axis reference,
        /// Y-axis reference, X as a double, Y as a double, then a bool that is always false.
        /// ReadFrom must consume the fields in exactly this order.
        /// </summary>
        public override void WriteTo(TStream Stream) {
            base.WriteTo(Stream);
          
            Stream.Write((byte)FCaptionQadrant, sizeof(byte));
            
            StringToStream(Stream, GetComponentRef(XAxis));
            StringToStream(Stream, GetComponentRef(YAxis));
            Stream.Write(X, sizeof(double));
            Stream.Write(Y, sizeof(double));

            bool FDummy = false;
            Stream.Write(FDummy, sizeof(bool));
        }

        /// <summary>
        /// Reads the fields in the order WriteTo writes them. Going through the properties applies
        /// the undo and repositioning logic of SetCaptionPosition and the axis setters.
        /// </summary>
        public override void ReadFrom(TStream Stream) {
            base.ReadFrom(Stream);

            double FDummyD = 0;
            bool   FDummy = false;
            byte   FCaptionPosition = 0;
            
            Stream.Read(ref FCaptionPosition, sizeof(byte));
            CaptionPosition = (TRtXHairCaptionPosition)FCaptionPosition;

            XAxis = GetComponentFromRef(StringFromStream(Stream)) as TRtAxis;
            YAxis = GetComponentFromRef(StringFromStream(Stream)) as TRtAxis;

            Stream.Read(ref FDummyD, sizeof(double));
            X = FDummyD;
            Stream.Read(ref FDummyD, sizeof(double));
            Y = FDummyD;
            // The trailing bool is read only to advance the stream past it; its value is
            // discarded.
            Stream.Read(ref FDummy, sizeof(bool));
        }

        public override void ReadFrom(IXMLNode Node) {
            base.ReadFrom(Node);

            IXMLNode Child = Node.GetChildNodes().GetNode("Caption");
            // The attribute is converted to a byte and then to the enum, so it has to hold the byte
            // value written by WriteToInner.
            CaptionPosition = (TRtXHairCaptionPosition)Convert.ToByte(Child.GetAttribute("Position"));

            // The Location node holds the axis references and values written by WriteToInner. Each
            // axis is assigned before its value.
            Child = Node.GetChildNodes().GetNode("Location");
            XAxis = GetComponentFromRef((string)Child.GetAttribute("XAxis")) as TRtAxis;
            X = DoubleFromStr((string)Child.GetAttribute("X"));
            YAxis = GetComponentFromRef((string)Child.GetAttribute("YAxis")) as TRtAxis;
            Y = DoubleFromStr((string)Child.GetAttribute("Y"));

        }

        public override void WriteTo(TCustomIniFile Ini, String Section) {
            base.WriteTo(Ini, Section);
            
            // The quadrant is stored as an integer through a byte cast, matching the byte used by
            // the stream and XML formats.
            Ini.WriteInteger(Section, "Caption.Position", (int)(Byte)FCaptionQadrant);
            Ini.WriteString(Section, "XAxis", GetComponentRef(FXAxis));          
            Ini.WriteString(Section, "X", DoubleToStr(X));   
            Ini.WriteString(Section, "YAxis", GetComponentRef(FYAxis));          
            Ini.WriteString(Section, "Y", DoubleToStr(Y));          
        }

        public override void ReadFrom(TCustomIniFile Ini, String Section) {
            base.ReadFrom(Ini, Section);
            
            // The current values serve as defaults when keys are missing. An out-of-range integer
            // is cut to its low byte before the enum cast, so 257 becomes 1.
            CaptionPosition = (TRtXHairCaptionPosition)(Byte)Ini.ReadInteger(Section, "Caption.Position", (int)(Byte)FCaptionQadrant);

            object Temp;
            // A missing axis key resolves the empty string; if the result is not a TRtAxis, the
            // "as" cast yields null.
            Temp = GetComponentFromRef(Ini.ReadString(Section, "XAxis", ""));                    
            XAxis = (Temp as TRtAxis);
            X = DoubleFromStr(Ini.ReadString(Section, "X", DoubleToStr(X)));
            Temp = GetComponentFromRef(Ini.ReadString(Section, "YAxis", ""));                    
            YAxis = (Temp as TRtAxis);
            Y = DoubleFromStr(Ini.ReadString(Section, "Y", DoubleToStr(Y)));
        }

        /// <summary>
        /// Caption and the other members below republish base members as browsable; the get and set
        /// only pass through to the base class.
        /// </summary>
        [Browsable(true)]
        [TRtRichCaption]
        new public string Caption {
            [return: TRtRichCaption]
            get { 
                String Result = base.Caption;
                return Result;
            }
            [param: TRtRichCaption]
            set { base.Caption = value; }
        }
        
        [Browsable(true)]
        new public bool CaptionVisible {
            get { 
                bool Result = base.CaptionVisible;
                return Result;
            }
            set { base.CaptionVisible = value; }
        }

        [Browsable(true)]
        new public bool CaptionVertical {
            get { 
                bool Result = base.CaptionVertical;
                return Result;
            }
            set { base.CaptionVertical = value; }
        }

        [Browsable(true)]
        new public int CaptionDeltaX {
            get { 
                int Result = base.CaptionDeltaX;
                return Result;
            }
            set { base.CaptionDeltaX = value; }
        }

        [Browsable(true)]
        new public int CaptionDeltaY {
            get { 
               int Result = base.CaptionDeltaY;
                return Result;
            }
            set { base.CaptionDeltaY = value; }
        }

        [Browsable(true)]
        public TRtXHairCaptionPosition CaptionPosition {
            get { 
                TRtXHairCaptionPosition Result = FCaptionQadrant;
                return Result;
            }
            set { SetCaptionPosition(value); }
        }
        
        [Browsable(true)]
        public TCursor HorizontalCursor {
            get { 
                TCursor Result = GetHCursor();
                return Result; 
            }
            set { SetHCursor(value); }
        }

        [Browsable(true)]
        public TCursor VerticalCursor {
            get { 
                TCursor Result = GetVCursor();
                return Result; 
            }
            set { SetVCursor(value); }
        }
        
        new public TRtFont Font {
            get { 
                TRtFont Result = base.Font;
                return Result;
            }
            set { base.Font = value; }
        }

        /// <summary>
        /// Returns the base class's decision on whether Font is stored.
        /// </summary>
        public bool stored_Font() {
            bool Result = base.stored_Font();
            return Result;
        }
        
        [Browsable(true)]
        new public TRtSimpleLineSettings Line {
            get { 
                TRtSimpleLineSettings Result = base.Line;
                return Result; 
            }
            set { base.Line = value; }
        }
        
        [Browsable(true)]
        new public TRtAxis XAxis {
            get { 
                TRtAxis Result = base.XAxis;
                return Result; 
            }
            set { base.XAxis = value; }
        }
        
        [Browsable(true)]
        new public double X {
            get { 
                double Result = base.X;
                return Result; 
            }
            set { base.X = value; }
        }
        
        [Browsable(true)]
        new public TRtAxis YAxis {
            get { 
                TRtAxis Result = base.YAxis;
                return Result; 
            }
            set { base.YAxis = value; }
        }

        [Browsable(true)]
        new public double Y {
            get { 
                double Result = base.Y;
                return Result; 
            }
            set { base.Y = value; }
        }
    }
}
