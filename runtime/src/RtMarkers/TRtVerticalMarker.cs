/*
 * Implements a vertical line marker with an optional caption that the user drags sideways over a
 * parent control, such as a TRtGraph2D. SetHotDelta does the layout: from the line width, caption
 * size, alignment and offsets it builds the line and caption rectangles in local pixels. It then
 * sets FWidth, FHeight, FTop and the hot point at the line centre, which UpdatePosition uses to
 * place the control from the axis value. DoMouseMove shifts that hot point while dragging, PaintGr
 * draws the line split around the caption, and CMHitTest limits mouse hits to the two rectangles.
 * The marker saves and loads its axis reference and value in binary, XML and INI form, each read
 * in the same order it was written.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Runtime;
namespace RtMarkers
{
    /// <summary>
    /// Extends TRtMovable with horizontal-only movement and vertical-line geometry; the hot point's
    /// X always tracks the centre of the line rectangle.
    /// </summary>
    [TUnitNameAttribute("RtMarkers")]
    public class TRtVerticalMarker : RtMarkers.TRtMovable
    {
    	/// <summary>
    	/// Metadata object for this class: it records TRtVerticalMarker's type handle, links to
    	/// TRtMovable's metadata singleton as parent, and builds new markers for a given owner.
    	/// </summary>
    	public class __nffea7f372396c110d6eecb0e : TRtMovable.__nc6d85df873da4765be8bdb34
    	{
    		/// <summary>
    		/// Shared singleton created by the static field initializer;
    		/// VerticalMarkerFactory.Instance refers to this same object.
    		/// </summary>
    		public static new __nffea7f372396c110d6eecb0e __nb235c1e93c71e7796b98d39c = new __nffea7f372396c110d6eecb0e();

    		public __nffea7f372396c110d6eecb0e()
    		{
    			FInstanceTypeHandle = typeof(TRtVerticalMarker).TypeHandle;
    			// Chains this class's metadata to the parent class's singleton, forming the link
    			// from TRtVerticalMarker up to TRtMovable.
    			FClassParent = TRtMovable.__nc6d85df873da4765be8bdb34.__nb235c1e93c71e7796b98d39c;
    		}

    		public override object CreateInstance(System.ComponentModel.Component AOwner)
    		{
    			// Hands the owner straight to the constructor, which sets the resize cursor and
    			// the default top-centre caption.
    			return new TRtVerticalMarker(AOwner);
    		}
    	}

    	public class VerticalMarkerFactory : __nffea7f372396c110d6eecb0e
    	{
    		/// <summary>
    		/// Exposes the existing __nb235c1e93c71e7796b98d39c singleton under a readable name; no
    		/// second instance is created.
    		/// </summary>
    		public static __nffea7f372396c110d6eecb0e Instance = __nb235c1e93c71e7796b98d39c;
    	}

        /// <summary>
        /// Line area in control-local pixels, filled by SetHotDelta; its top and bottom give the
        /// drawn span and it is one of the two hit areas.
        /// </summary>
        internal Borland.Vcl.TRect FLineRect = new Borland.Vcl.TRect();
        /// <summary>
        /// Caption bounds in control-local pixels, rounded from FCaptionRec by SetHotDelta; PaintGr
        /// uses it to break the line and CMHitTest to accept clicks.
        /// </summary>
        internal Borland.Vcl.TRect FCaptionRect = new Borland.Vcl.TRect();
        /// <summary>
        /// Acts only while FDragging is set; the Y argument is ignored, so dragging moves the
        /// marker horizontally only.
        /// </summary>
        internal override void DoMouseMove(Borland.Vcl.TShiftState Shift, int X, int Y)
        {
            if (FDragging)
            {
                // Adds the horizontal offset from FDragStart to the hot point, e.g. FDragStart.X
                // 40 and X 55 move it 15 pixels right.
                int nD = X - FDragStart.X;
                FHotPoint.X += nD;
                // Clamps the hot point to the parent's width: with Parent.Width 400 it stays
                // within 0..399, so the line cannot leave the parent.
                if (FHotPoint.X < 0)
                    FHotPoint.X = 0;
                else if (FHotPoint.X > Parent.Width - 1)
                    FHotPoint.X = Parent.Width - 1;
                // With snapping on, SearchSeriesSnap is called in place of SetRealPoint; either
                // runs before SetBounds, which then reads the hot point after that call.
                if (FSnapToSeries)
                {
                    SearchSeriesSnap();
                }
                else
                    SetRealPoint();
                // Places the control so the hot point lies FHotDelta.X from its left edge; top,
                // width and height stay as they are.
                SetBounds(FHotPoint.X - FHotDelta.X, Top, Width, Height);
                UpdateBkOnMove();
                // The moving event fires after the bounds and background have been updated, so
                // handlers see the new position.
                if (mMarkerMoving != null)
                    mMarkerMoving(this);
            }
        }

        /// <summary>
        /// With a visible, non-empty caption only the caption and line rectangles count as hits;
        /// otherwise every position inside the control counts.
        /// </summary>
        [MessageMethodAttribute(45066)]
        public virtual void CMHitTest(ref Borland.Vcl.TWMPosition Message)
        {
            if (FCaptionVisible && Caption != "")
            {
                // Message.Pos is tested in control-local coordinates, caption rectangle first,
                // then line rectangle; Result 1 reports a hit, 0 a miss.
                if (RtMath.Units.RtMath.PointInRect(Message.Pos, FCaptionRect))
                    Message.Result = 1;
                else
                if (RtMath.Units.RtMath.PointInRect(Message.Pos, FLineRect))
                    Message.Result = 1;
                else
                    Message.Result = 0;
            }
            else
                Message.Result = 1;

        }

        /// <summary>
        /// Appends a Location child after the base data, holding the axis reference and the value
        /// as text; ReadFrom(IXMLNode) reads the same child and attribute names.
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            Borland.Vcl.IXMLNode N;
            N = Node.AddChild("Location", -1);
            N.SetAttribute("XAxis", RtIO.Units.RtIO.GetComponentRef(FXAxis));
              
            N.SetAttribute("X", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FX));
        }


        /// <summary>
        /// The crSizeWE cursor matches the horizontal-only drag in DoMouseMove; the caption
        /// defaults to TopCenter.
        /// </summary>
        public TRtVerticalMarker(System.ComponentModel.Component AOwner) : base (AOwner)
        {
            Cursor = Borland.Vcl.TCursor.crSizeWE;
            FCaptionPosition = RtRichLabel.TRtContentAlignment.TopCenter;
        }

        /// <summary>
        /// Draws in control-local coordinates at x = FHotDelta.X, the line centre, then paints the
        /// caption over it.
        /// </summary>
        public override void PaintGr(System.Drawing.Graphics Gr)
        {
            double X1, X2;
            // With FClipToData on and an axis set, the line is skipped when FX lies outside
            // Start..Stop, e.g. Start 0, Stop 10 and value 12 draw no line.
            if (!FClipToData || (FXAxis == null) || ((FX >= FXAxis.Start) && (FX <= FXAxis.Stop)))
            {
                GetClipRect();
                // The pen is built from the line settings and the clip rectangle computed just
                // before, and is freed once the line is drawn.
                System.Drawing.Pen P = Line.GetPen(FClipRect, 0.0F);

                // When the caption overlaps the line vertically and its horizontal span, widened
                // by half the line width, covers the line centre, the line is split around the
                // caption. Example: caption left 10, right 50, line width 2 gives X1 10 and X2
                // 49.5, so a centre at 30 is split.
                if ((FCaptionVisible) && (Caption != "") && (FCaptionRect.Bottom > FLineRect.Top) && (FCaptionRect.Top < FLineRect.Bottom) && ((X1 = FCaptionRect.Left - Line.Width / 2.0 + 1) < FHotDelta.X) && ((X2 = FCaptionRect.Right + Line.Width / 2.0 - 1.5) > FHotDelta.X))
                {
                    // Each piece is drawn only if it has positive length, e.g. a caption starting
                    // at the line's top leaves no upper piece.
                    if (FLineRect.Top < FCaptionRect.Top) Gr.DrawLine(P, FHotDelta.X, FLineRect.Top, FHotDelta.X, FCaptionRect.Top);
                    if (FCaptionRect.Bottom < FLineRect.Bottom) Gr.DrawLine(P, FHotDelta.X, FCaptionRect.Bottom, FHotDelta.X, FLineRect.Bottom);
                }
                else
                    Gr.DrawLine(P, FHotDelta.X, FLineRect.Top, FHotDelta.X, FLineRect.Bottom);
                Borland.Delphi.TObjectHelper.Free(P);
            }
            // The caption is painted even when the line was clipped, but only while X lies in the
            // axis range or no axis is set; FClipToData is not checked here.
            if ((FCaptionVisible) && (Caption != ""))
            {
                if ((FXAxis == null) || ((X >= FXAxis.Start) && (X <= FXAxis.Stop)))
                {
                    FCaptionRec.PaintGr(Gr);
                }
            }
        }

        /// <summary>
        /// Recomputes the layout first; without an axis the hot point keeps its offset from the
        /// current left edge, so the control stays where it is.
        /// </summary>
        public override void UpdatePosition()
        {
            SetHotDelta();
            if (FXAxis != null) 
                FHotPoint.X = (int)Math.Round(FXAxis.NumberToWorld(FX));
            else
                FHotPoint.X = FLeft + FHotDelta.X;
            FSetting = true;
            // Uses FTop, FWidth and FHeight just set by SetHotDelta, so SetHotDelta must run
            // before this call; FSetting is set only for the span of this call.
            SetBounds(FHotPoint.X - FHotDelta.X, FTop, FWidth, FHeight);
            FSetting = false;
        }
        
        

        /// <summary>
        /// Sizes the control and places the line and caption in local coordinates. Width starts at
        /// the line width and grows to fit the caption and its X offset; height is the graph span
        /// plus any space reserved above or below. Top moves up when space is reserved above, and
        /// FHotDelta ends at the line centre.
        /// </summary>
        public override void SetHotDelta()
        {
            int LineWidth, CaptionWidth, AGraphTop, AGraphBottom, ADeltaX;
            // Keeps the current Left; only top, size and hot delta are recomputed here.
            int l = Left;
            // Line width is rounded and raised to at least 5, e.g. 1.4 gives 5 and 7.6 gives 8;
            // this value also starts CaptionWidth, the control width.
            LineWidth = (int)Math.Round(FLineSettings.Width);
            if (LineWidth < 5) LineWidth = 5;
            CaptionWidth = LineWidth;
            
            // Inside a TRtGraph2D with clipping on, the drawing area's Y becomes the top and its
            // Height the bottom of the span; otherwise the span is the parent's height, or 300
            // with no parent.
            if (FClipToData && (Parent != null) && (Parent is RtGraph2D.TRtGraph2D))
            {
                AGraphTop = (int)Math.Round(((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Y));
                AGraphBottom = (int)Math.Round(((Parent as RtGraph2D.TRtGraph2D).FDrawingArea.Height));
            }
            else
            {
                AGraphTop = 0;
                if (Parent != null)
                    AGraphBottom = Parent.Height;
                else
                    AGraphBottom = 300;
            }
   
            // The line starts at local top 0 and ends at AGraphBottom; caption positions above the
            // line push its top down.
            FLineRect.Top = 0;
            FLineRect.Bottom = AGraphBottom;

            if (FCaptionVisible && (Caption != ""))
            {
                if (FCaptionVertical)
                {
                    // Rotated captions: FCaptionRec.Width is treated as the vertical extent and
                    // Height as the horizontal one in this branch.
                    switch (CaptionPosition) 
                    {
                        case RtRichLabel.TRtContentAlignment.TopLeft:
                        case RtRichLabel.TRtContentAlignment.TopRight:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
                            // A positive DeltaY reserves that many pixels above the line: height
                            // grows, top moves up and the line starts below. E.g. DeltaY 20 and
                            // bottom 300 give a line from 20 to 320 and top -20; a non-positive
                            // DeltaY puts the caption at -DeltaY without resizing.
                            ADeltaX = FCaptionDeltaY;
                            if (ADeltaX > 0) 
                            {
                                AGraphBottom += ADeltaX;
                                FLineRect.Top = ADeltaX;
                                FLineRect.Bottom = AGraphBottom;
                                AGraphTop -= ADeltaX;
                                FCaptionRec.Y = 0;
                            }
                            else
                                FCaptionRec.Y = -FCaptionDeltaY;
                            FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y);
                            FCaptionRect.Bottom = (int)Math.Round(FCaptionRec.Y + FCaptionRec.Width);
                            break;
                        case RtRichLabel.TRtContentAlignment.TopCenter:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            // Reserves caption width plus DeltaY above the line; FCaptionRec.Y
                            // marks the caption's lower edge, e.g. width 40 and DeltaY 5 give a
                            // line from 45 and a caption from 0 to 40.
                            ADeltaX = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaY);
                            if (ADeltaX > 0) 
                            {
                                AGraphBottom += ADeltaX;
                                FLineRect.Top = ADeltaX;
                                FLineRect.Bottom = AGraphBottom;
                                AGraphTop -= ADeltaX;
                                FCaptionRec.Y = FCaptionRec.Width;
                            }
                            else
                                FCaptionRec.Y = -FCaptionRec.Width -FCaptionDeltaY;
                            FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y - FCaptionRec.Width);
                            FCaptionRect.Bottom = (int)Math.Round(FCaptionRec.Y);
                            break;
                        case RtRichLabel.TRtContentAlignment.MiddleLeft:
                        case RtRichLabel.TRtContentAlignment.MiddleCenter:
                        case RtRichLabel.TRtContentAlignment.MiddleRight:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopCenter;
                            // Centres the caption on half of AGraphBottom plus DeltaY without
                            // resizing, e.g. bottom 300, DeltaY 0 and width 60 give a caption from
                            // 120 to 180.
                            FCaptionRec.Y = (float)(AGraphBottom / 2.0 + FCaptionDeltaY);
                            FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y - FCaptionRec.Width / 2);
                            FCaptionRect.Bottom = (int)Math.Round(FCaptionRec.Y + FCaptionRec.Width / 2);
                            break;
                        case RtRichLabel.TRtContentAlignment.BottomLeft:
                        case RtRichLabel.TRtContentAlignment.BottomRight:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            ADeltaX = FCaptionDeltaY;
                            // Puts the caption below the graph span; only a positive DeltaY
                            // enlarges the control, and the line rectangle is left unchanged.
                            FCaptionRec.Y = AGraphBottom + FCaptionDeltaY;
                            if (ADeltaX > 0) 
                            {
                                AGraphBottom += ADeltaX;
                            }
                            FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y - FCaptionRec.Width);
                            FCaptionRect.Bottom = (int)Math.Round(FCaptionRec.Y);
                            break;
                        case RtRichLabel.TRtContentAlignment.BottomCenter:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            // Reserves caption width plus DeltaY below the span; FCaptionRec.Y is
                            // the caption's lower edge, so the rectangle spans Y minus width to Y.
                            ADeltaX = (int)(Math.Round(FCaptionRec.Width) + FCaptionDeltaY);
                            FCaptionRec.Y = AGraphBottom + FCaptionDeltaY + FCaptionRec.Width;
                            if (ADeltaX > 0) 
                            {
                                AGraphBottom += ADeltaX;
                            }
                            FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y - FCaptionRec.Width);
                            FCaptionRect.Bottom = (int)Math.Round(FCaptionRec.Y);
                            break;
                    }

                    // The control becomes as wide as the rotated caption's thickness, Height, when
                    // that exceeds the line width.
                    if (FCaptionRec.Height > CaptionWidth) CaptionWidth = (int)Math.Round(FCaptionRec.Height);
                    switch (CaptionPosition) 
                    {
                        case RtRichLabel.TRtContentAlignment.TopLeft:
                        case RtRichLabel.TRtContentAlignment.MiddleLeft:
                        case RtRichLabel.TRtContentAlignment.BottomLeft:
                            // Left positions put the caption at x 0 and the line after it, at
                            // caption thickness plus DeltaX minus half the line width; a positive
                            // gap widens the control by that gap.
                            ADeltaX = FCaptionDeltaX + LineWidth / 2;
                            if (ADeltaX > 0) 
                            {
                                CaptionWidth += ADeltaX;
                            }
                            FCaptionRec.X = 0;
                            FCaptionRect.Left = 0;
                            FLineRect.Left = (int)Math.Round(FCaptionRec.Height + FCaptionDeltaX - (double)LineWidth / 2);
                            break;
                        case RtRichLabel.TRtContentAlignment.TopCenter:
                        case RtRichLabel.TRtContentAlignment.MiddleCenter:
                        case RtRichLabel.TRtContentAlignment.BottomCenter:
                            ADeltaX = (int)Math.Round(Math.Abs(FCaptionDeltaX) +(double)LineWidth / 2);
                            if (CaptionWidth < 2 * ADeltaX)
                            {
                                CaptionWidth = (int)Math.Round(ADeltaX + CaptionWidth / 2.0);
                                if (FCaptionDeltaX < 0)
                                {
                                    FCaptionRec.X = 0;
                                    FCaptionRect.Left = 0;
                                    FLineRect.Left = (int)Math.Round(FCaptionRec.Height / 2 - FCaptionDeltaX - (double)LineWidth / 2);
                                }
                                else
                                {
                                    // A non-negative DeltaX puts the caption against the right
                                    // edge and the line at x 0.
                                    FCaptionRec.X = (float)((double)CaptionWidth - FCaptionRec.Height);
                                    FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
                                    FLineRect.Left = 0;
                                }
                            }
                            else
                            {
                                // When the width is already enough, the caption starts at 0 and
                                // the line centre sits DeltaX left of the caption centre.
                                FCaptionRec.X = 0;
                                FCaptionRect.Left = 0;
                                FLineRect.Left = (int)Math.Round(FCaptionRec.X + FCaptionRec.Height / 2 - FCaptionDeltaX - (double)LineWidth / 2);
                            }
                            break;
                        case RtRichLabel.TRtContentAlignment.TopRight:
                        case RtRichLabel.TRtContentAlignment.MiddleRight:
                        case RtRichLabel.TRtContentAlignment.BottomRight:
                            // Right positions: a positive gap puts the line at x 0 with the
                            // caption right of it and widens the control; otherwise the caption
                            // sits at 0 and the line at -DeltaX plus half the line width.
                            ADeltaX = FCaptionDeltaX + LineWidth / 2;
                            if (ADeltaX > 0) 
                            {
                                CaptionWidth += ADeltaX;
                                FCaptionRec.X = (float)(FCaptionDeltaX + (double)LineWidth / 2);
                                FLineRect.Left = 0;
                            }
                            else
                            {
                                FCaptionRec.X = 0;
                                FLineRect.Left = (int)Math.Round(FCaptionRec.X - FCaptionDeltaX + (double)LineWidth / 2);
                            }
                            FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
                            break;
                    }
                    // Right edges come from the lefts: the line spans LineWidth, the rotated
                    // caption its Height.
                    FLineRect.Right = FLineRect.Left + LineWidth;
                    FCaptionRect.Right = (int)Math.Round(FCaptionRect.Left + FCaptionRec.Height);
                }

                else // не вертикально
                {
                    // For horizontal captions the anchor is mirrored: left positions align the
                    // label by its right edge (TopRight), centre by its middle, right positions by
                    // its left edge (TopLeft).
                    if (FCaptionRec.Width > CaptionWidth) CaptionWidth = (int)Math.Round(FCaptionRec.Width);
                    switch (CaptionPosition) 
                    {
                        case RtRichLabel.TRtContentAlignment.TopLeft:
                        case RtRichLabel.TRtContentAlignment.MiddleLeft:
                        case RtRichLabel.TRtContentAlignment.BottomLeft:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
                            ADeltaX = FCaptionDeltaX + LineWidth / 2;
                            if (ADeltaX > 0) 
                            {
                                CaptionWidth += ADeltaX;
                            }
                            FCaptionRec.X = FCaptionRec.Width;
                            FCaptionRect.Left = 0;
                            FLineRect.Left = (int)Math.Round(FCaptionRec.X + FCaptionDeltaX - (double)LineWidth / 2);
                            break;
                        case RtRichLabel.TRtContentAlignment.TopCenter:
                        case RtRichLabel.TRtContentAlignment.MiddleCenter:
                        case RtRichLabel.TRtContentAlignment.BottomCenter:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopCenter;
                            // Same widening rule as the rotated centre case, but FCaptionRec.X is
                            // the caption's centre, so its left edge is X minus half its width.
                            ADeltaX = (int)Math.Round(Math.Abs(FCaptionDeltaX) + (double)LineWidth / 2);
                            if (CaptionWidth < 2 * ADeltaX)
                            {
                                CaptionWidth = (int)Math.Round(ADeltaX + CaptionWidth / 2.0);
                                if (FCaptionDeltaX < 0)
                                {
                                    FCaptionRec.X = FCaptionRec.Width / 2;
                                }
                                else
                                {
                                    FCaptionRec.X = CaptionWidth - FCaptionRec.Width / 2;
                                }
                            }
                            else
                            {
                                FCaptionRec.X = FCaptionRec.Width / 2;
                            }
                            FCaptionRect.Left = (int)Math.Round(FCaptionRec.X - FCaptionRec.Width / 2);
                            FLineRect.Left = (int)Math.Round(FCaptionRec.X - FCaptionDeltaX - (double)LineWidth / 2);
                            break;
                        case RtRichLabel.TRtContentAlignment.TopRight:
                        case RtRichLabel.TRtContentAlignment.MiddleRight:
                        case RtRichLabel.TRtContentAlignment.BottomRight:
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            // A positive gap shifts the caption right of the line and widens the
                            // control; FCaptionRec.X is the caption's left edge.
                            ADeltaX = FCaptionDeltaX + LineWidth / 2;
                            if (ADeltaX > 0) 
                            {
                                CaptionWidth += ADeltaX;
                                FCaptionRec.X = ADeltaX;
                            }
                            else
                                FCaptionRec.X = 0;
                            FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
                            FLineRect.Left = (int)Math.Round(FCaptionRec.X - FCaptionDeltaX - (double)LineWidth / 2);
                            break;
                    }
                    FLineRect.Right = FLineRect.Left + LineWidth;
                    FCaptionRect.Right = (int)Math.Round(FCaptionRect.Left + FCaptionRec.Width);
                    // Vertical placement is done after the horizontal pass, using
                    // FCaptionRec.Height as the caption's height; FCaptionRec.Y is its top edge.
                    switch (CaptionPosition) 
                    {
                        case RtRichLabel.TRtContentAlignment.TopLeft:
                        case RtRichLabel.TRtContentAlignment.TopRight:
                            // A positive DeltaY reserves that many pixels above the line, as in
                            // the rotated case; the caption then sits at top 0.
                            ADeltaX = FCaptionDeltaY;
                            if (ADeltaX > 0) 
                            {
                                AGraphBottom += ADeltaX;
                                FLineRect.Top = ADeltaX;
                                FLineRect.Bottom = AGraphBottom;
                                AGraphTop -= ADeltaX;
                                FCaptionRec.Y = 0;
                            }
                            else
                                FCaptionRec.Y = -FCaptionDeltaY;
                            break;
                        case RtRichLabel.TRtContentAlignment.TopCenter:
                            // Reserves caption height plus DeltaY above the line, e.g. height 16
                            // and DeltaY 4 start the line at 20 with the caption at 0.
                            ADeltaX = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaY);
                            if (ADeltaX > 0) 
                            {
                                AGraphBottom += ADeltaX;
                                FLineRect.Top = ADeltaX;
                                FLineRect.Bottom = AGraphBottom;
                                AGraphTop -= ADeltaX;
                                FCaptionRec.Y = 0;
                            }
                            else
                                FCaptionRec.Y = -FCaptionRec.Height - FCaptionDeltaY;
                            break;
                        case RtRichLabel.TRtContentAlignment.MiddleLeft:
                        case RtRichLabel.TRtContentAlignment.MiddleCenter:
                        case RtRichLabel.TRtContentAlignment.MiddleRight:
                            // Centres the caption on half of AGraphBottom plus DeltaY, e.g. bottom
                            // 300, DeltaY 0, height 16 give top 142.
                            FCaptionRec.Y = (float)(AGraphBottom / 2.0 + FCaptionDeltaY - FCaptionRec.Height / 2.0);
                            break;
                        case RtRichLabel.TRtContentAlignment.BottomLeft:
                        case RtRichLabel.TRtContentAlignment.BottomRight:
                            ADeltaX = FCaptionDeltaY;
                            // The caption's lower edge sits at the span bottom plus DeltaY; only a
                            // positive DeltaY enlarges the control.
                            FCaptionRec.Y = AGraphBottom + FCaptionDeltaY - FCaptionRec.Height;
                            if (ADeltaX > 0) 
                                AGraphBottom += ADeltaX;
                            break;
                        case RtRichLabel.TRtContentAlignment.BottomCenter:
                            ADeltaX = (int)(Math.Round(FCaptionRec.Height) + FCaptionDeltaY);
                            // The caption hangs below the span with its top at bottom plus DeltaY;
                            // caption height plus DeltaY is added when positive.
                            FCaptionRec.Y = AGraphBottom + FCaptionDeltaY;
                            if (ADeltaX > 0) 
                                AGraphBottom += ADeltaX;
                            break;
                    }
                    FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y);
                    FCaptionRect.Bottom =  (int)Math.Round(FCaptionRec.Y + FCaptionRec.Height);
                }
            }
            else
            {
                // Without a caption the control is just the line, LineWidth wide from x 0.
                FLineRect.Left = 0;
                FLineRect.Right = CaptionWidth;
            }
            // Size and top are written straight to fields, not through SetBounds; UpdatePosition
            // applies them.
            FWidth = CaptionWidth;
            FHeight = AGraphBottom;
            
            // AGraphTop has been lowered by any space reserved above, so the line's local top
            // still lands on the graph top.
            FTop = AGraphTop;
            FLeft = l;
            // Hot delta is the line centre from the control's left, e.g. line left 37 and width 6
            // give 40; UpdatePosition and DoMouseMove place the control by this point.
            FHotDelta.X = FLineRect.Left + LineWidth / 2;
            FHotDelta.Y = 0;
            FHotPoint.X = FLeft + FHotDelta.X;
            FHotPoint.Y = FTop;
        }

        /// <summary>
        /// Binary layout after the base data: axis reference string, the 8 bytes of FX, then one
        /// byte written as false; ReadFrom(TStream) consumes the same sequence, so the order must
        /// match.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            base.WriteTo(Stream);
            RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(FXAxis));
              
            Stream.Write(FX, 8);

            bool RealPointFlag = false;
            Stream.Write(RealPointFlag, 1);
        }
        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            base.ReadFrom(Stream);
            // The reference is resolved to a component; the `as` cast yields null when it is not a
            // TRtAxis.
            FXAxis = RtIO.Units.RtIO.GetComponentFromRef(
                RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
              
            Stream.Read(ref FX, 8);

            bool RealPointFlag = false;
            Stream.Read(ref RealPointFlag, 1);
        }

        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode N;
            // Mirrors WriteToInner: reads the XAxis and X attributes of the Location child.
            N = Node.GetChildNodes().GetNode("Location");
            FXAxis = RtIO.Units.RtIO.GetComponentFromRef(System.Convert.ToString(N.GetAttribute("XAxis"))) as RtAxis.TRtAxis;
              
            FX = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(System.Convert.ToString(N.GetAttribute("X")));
        }

        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, System.String Section)
        {
            base.WriteTo (Ini, Section);
            // Uses the same section as the base data, with keys XAxis and X.
            Ini.WriteString (Section, "XAxis", RtIO.Units.RtIO.GetComponentRef(FXAxis));
              
            Ini.WriteString(Section, "X", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FX));
        }

        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, System.String Section)
        {
            base.ReadFrom(Ini, Section);
            FXAxis = RtIO.Units.RtIO.GetComponentFromRef(
                Ini.ReadString (Section, "XAxis", "")) as RtAxis.TRtAxis;
              
            // The default for a missing X key is the current value formatted by DoubleToStr, so
            // the value is kept.
            FX = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString (Section, "X",
                RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FX)));
        }

        #region properties

        /// <summary>
        /// These redeclarations only add Browsable(true) so the base properties show in property
        /// browsers; getters and setters forward to the base.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new RtStyles.TRtSimpleLineSettings Line { get { return base.Line; } set { base.Line = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new RtAxis.TRtAxis XAxis { get { return base.XAxis; } set { base.XAxis = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new double X { get { return base.X; } set { base.X = value; } }
         

        [System.ComponentModel.Browsable(true)]
        [RtRichLabel.TRtRichCaption]
        public new string Caption { get { return base.Caption; } set { base.Caption = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new bool CaptionVisible { get { return base.CaptionVisible; } set { base.CaptionVisible = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new bool CaptionVertical { get { return base.CaptionVertical; } set { base.CaptionVertical = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new int CaptionDeltaX { get { return base.CaptionDeltaX; } set { base.CaptionDeltaX = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new int CaptionDeltaY { get { return base.CaptionDeltaY; } set { base.CaptionDeltaY = value; } }
         

        [System.ComponentModel.Browsable(true)]
        public new RtRichLabel.TRtContentAlignment CaptionPosition { get { return base.CaptionPosition; } set { base.CaptionPosition = value; } }

        #endregion
    }
}
