/*
 * Draws a marker whose arrowhead sits at the hot point (the anchor whose offset inside the control
 * is FHotDelta), with a line out to a caption and an optional bent segment before it. The arrow
 * end is stored only as the integer offsets FArrowDeltaX/FArrowDeltaY. ArrowAngle and ArrowLength
 * are computed from those offsets and written back into them. SetHotDelta sizes the control around
 * the hot point and caches FSin, FCos, FBentRect, FCaptionRect and the bent end; PaintGr,
 * CMHitTest and UpdatePosition then read those cached values, so SetHotDelta has to run after a
 * geometry change before the others see it. Three grip controls sit beside the marker on the same
 * parent for dragging the arrow end, the bent length and the caption, and all state round-trips
 * through a binary stream, XML nodes and INI sections.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Decimal = System.Decimal;
using Double = System.Double;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Math = System.Math;
using Object = System.Object;
using Single = System.Single;
using String = System.String;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using UInt64 = System.UInt64;

namespace RtMarkers
{
    /// <summary>
    /// Marker whose line pen comes from FArrowSettings; the constructor also installs that object
    /// as FLineSettings, so both fields refer to the same settings afterward.
    /// </summary>
    [TUnitNameAttribute("RtMarkers")]
    public class TRtLabelWithArrowMarker : TRtMovable
    {
    	/// <summary>
    	/// Class-reference object for this marker type: it records the instance type and the parent
    	/// class reference, and CreateInstance builds a new marker for a given owner.
    	/// </summary>
    	public class __n05285759c1c832a216dd59a0 : TRtMovable.__nc6d85df873da4765be8bdb34
    	{
    		/// <summary>
    		/// One shared instance per class level; the new modifier hides the parent's static
    		/// field of the same name, so each level keeps its own instance.
    		/// </summary>
    		public static new __n05285759c1c832a216dd59a0 __nb235c1e93c71e7796b98d39c = new __n05285759c1c832a216dd59a0();

    		public __n05285759c1c832a216dd59a0()
    		{
    			FInstanceTypeHandle = typeof(TRtLabelWithArrowMarker).TypeHandle;
    			// Points at the parent's shared instance, so these objects form a chain that
    			// follows the class hierarchy.
    			FClassParent = TRtMovable.__nc6d85df873da4765be8bdb34.__nb235c1e93c71e7796b98d39c;
    		}

    		public override object CreateInstance(System.ComponentModel.Component AOwner)
    		{
    			return new TRtLabelWithArrowMarker(AOwner);
    		}
    	}

    	/// <summary>
    	/// Exposes the shared class-reference instance under a readable name for code that creates
    	/// markers through it.
    	/// </summary>
    	public class LabelWithArrowMarkerFactory : __n05285759c1c832a216dd59a0
    	{
    		public static __n05285759c1c832a216dd59a0 Instance = __nb235c1e93c71e7796b98d39c;
    	}

        /// <summary>
        /// When true, grips appear on mouse enter and are hidden on leave, outside design time
        /// only.
        /// </summary>
        internal Boolean FHoverGrips;
        /// <summary>
        /// Pixel offset from the hot point to the arrow's tail end, where the caption goes; screen
        /// Y grows downward, so a negative value points up. The default of 50 and -50 means a 45°
        /// arrow up and to the right.
        /// </summary>
        internal Int32 FArrowDeltaX;
        internal Int32 FArrowDeltaY;
        /// <summary>
        /// Length of the extra segment drawn past the arrow end; 0 means a straight arrow.
        /// SetBentLength keeps it non-negative.
        /// </summary>
        internal Int32 FBentLength;
        /// <summary>
        /// Arrow style. PointHeight and PointLength scale the head size with the pen width in
        /// SetHotDelta and CMHitTest.
        /// </summary>
        internal RtStyles.TRtArrowSettings FArrowSettings;
        /// <summary>
        /// Forwarded straight to the arrow grip control; this class stores no value of its own.
        /// </summary>
        [Browsable(true)]
        public TCursor ArrowEndGripCursor
        {
            get
            {
                return GetArrowEndGripGripCursor();
            }

            set
            {
                SetArrowEndGripGripCursor(value);
            }
        }

        /// <summary>
        /// SetCaptionVertical may swap this cursor between the split and size cursors of the other
        /// orientation.
        /// </summary>
        [Browsable(true)]
        public TCursor BentLengthGripCursor
        {
            get
            {
                return GetBentLengthGripCursor();
            }

            set
            {
                SetBentLengthGripCursor(value);
            }
        }

        [Browsable(true)]
        public TCursor CaptionGripCursor
        {
            get
            {
                return GetCaptionGripCursor();
            }

            set
            {
                SetCaptionGripCursor(value);
            }
        }

        /// <summary>
        /// Re-exposes the base caption with the rich-caption attribute on the property, on the
        /// getter's return value and on the setter's parameter.
        /// </summary>
        [RtRichLabel.TRtRichCaption]
        [Browsable(true)]
        public String Caption
        {
            [return: RtRichLabel.TRtRichCaption]
            get
            {
                return base.Caption;
            }

            [param: RtRichLabel.TRtRichCaption]
            set
            {
                base.Caption = value;
            }
        }

        /// <summary>
        /// Re-published base caption members; the values live in base fields such as
        /// FCaptionVisible and FCaptionDeltaX, which the geometry code reads directly.
        /// </summary>
        [Browsable(true)]
        public Boolean CaptionVisible
        {
            get
            {
                return base.CaptionVisible;
            }

            set
            {
                base.CaptionVisible = value;
            }
        }

        [Browsable(true)]
        public Boolean CaptionVertical
        {
            get
            {
                return base.CaptionVertical;
            }

            set
            {
                base.CaptionVertical = value;
            }
        }

        [Browsable(true)]
        public Int32 CaptionDeltaX
        {
            get
            {
                return base.CaptionDeltaX;
            }

            set
            {
                base.CaptionDeltaX = value;
            }
        }

        [Browsable(true)]
        public Int32 CaptionDeltaY
        {
            get
            {
                return base.CaptionDeltaY;
            }

            set
            {
                base.CaptionDeltaY = value;
            }
        }
        /// <summary>
        /// Flag set that chooses which are active: hotspot dragging and each of the three grips.
        /// DoMouseDown and CMMouseEnter test it.
        /// </summary>
        internal TRtArrowMarkerDraggingOptions FDraggingOptions;
        [Browsable(true)]
        [DefaultValue((Int16)15)]
        public TRtArrowMarkerDraggingOptions DraggingOptions
        {
            get
            {
                return FDraggingOptions;
            }

            // Assigned directly, with no undo entry and no Modified call. Grips that are already
            // visible stay visible until the next enter or leave.
            set
            {
                FDraggingOptions = value;
            }
        }

        [Browsable(true)]
        public RtStyles.TRtArrowSettings Arrow
        {
            get
            {
                return FArrowSettings;
            }

            set
            {
                FArrowSettings = value;
            }
        }

        /// <summary>
        /// Not stored. It is computed from the two deltas on every read, in degrees from 0 up to
        /// below 360, counterclockwise from pointing right.
        /// </summary>
        [Browsable(true)]
        public Single ArrowAngle
        {
            get
            {
                return GetArrowAngle();
            }

            set
            {
                SetArrowAngle(value);
            }
        }

        /// <summary>
        /// Euclidean length of the delta vector. Setting it keeps the current angle.
        /// </summary>
        [Browsable(true)]
        public Single ArrowLength
        {
            get
            {
                return GetArrowLength();
            }

            set
            {
                SetArrowLength(value);
            }
        }

        /// <summary>
        /// The getter reads the field; the setter goes through SetArrowDeltaX, which records undo
        /// and calls Modified.
        /// </summary>
        [Browsable(true)]
        public Int32 ArrowDeltaX
        {
            get
            {
                return FArrowDeltaX;
            }

            set
            {
                SetArrowDeltaX(value);
            }
        }

        [Browsable(true)]
        public Int32 ArrowDeltaY
        {
            get
            {
                return FArrowDeltaY;
            }

            set
            {
                SetArrowDeltaY(value);
            }
        }

        /// <summary>
        /// The setter stores the absolute value.
        /// </summary>
        [Browsable(true)]
        public Int32 BentLength
        {
            get
            {
                return FBentLength;
            }

            set
            {
                SetBentLength(value);
            }
        }
        /// <summary>
        /// Sine and cosine of ArrowAngle, cached by SetHotDelta while the arrow is visible.
        /// CMHitTest projects the mouse position with them.
        /// </summary>
        internal double FCos;
        internal double FSin;
        /// <summary>
        /// Local position of the bent segment's end, before caption offsets are added. SetHotDelta
        /// sets it, and UpdatePosition reuses it to place the bent-length grip.
        /// </summary>
        internal float FBentLengthX;
        internal float FBentLengthY;
        /// <summary>
        /// Hit-test rectangles in the marker's own client coordinates. SetHotDelta fills them
        /// outside design time.
        /// </summary>
        internal System.Drawing.RectangleF FBentRect;
        internal System.Drawing.RectangleF FCaptionRect;
        /// <summary>
        /// Grip controls owned by this marker but parented to its parent (see SetParent), so their
        /// bounds are in parent coordinates.
        /// </summary>
        internal TRtArrowGrip FArrowGrip;
        internal TRtBentLengthGrip FBentLengthGrip;
        internal TRtCaptionGrip FCaptionGrip;
        [Browsable(true)]
        public Boolean HoverGrips
        {
            get
            {
                return FHoverGrips;
            }

            set
            {
                FHoverGrips = value;
            }
        }

        /// <summary>
        /// Location properties re-published from the base. The persistence methods save the axes by
        /// component reference and X/Y as numbers.
        /// </summary>
        [Browsable(true)]
        public RtAxis.TRtAxis XAxis
        {
            get
            {
                return base.XAxis;
            }

            set
            {
                base.XAxis = value;
            }
        }

        [Browsable(true)]
        public Double X
        {
            get
            {
                return base.X;
            }

            set
            {
                base.X = value;
            }
        }

        [Browsable(true)]
        public RtAxis.TRtAxis YAxis
        {
            get
            {
                return base.YAxis;
            }

            set
            {
                base.YAxis = value;
            }
        }

        [Browsable(true)]
        public Double Y
        {
            get
            {
                return base.Y;
            }

            set
            {
                base.Y = value;
            }
        }

        /// <summary>
        /// FUndoStack is read after the base call, so the arrow settings receive whatever stack the
        /// base has stored.
        /// </summary>
        internal override void SetUndoStack(RtUndoStack.TRtUndoStack Value)
        {
            base.SetUndoStack(Value);
            FArrowSettings.UndoStack = FUndoStack;
        }

        /// <summary>
        /// Runs only when the value changes. In vertical mode the bent segment runs up or down
        /// instead of sideways, so the bent grip's cursor is flipped to match. Only the two split
        /// cursors and the two size cursors are swapped; any other cursor is left as set.
        /// </summary>
        internal override void SetCaptionVertical(Boolean Value)
        {
            if (FCaptionVertical != Value)
            {
                base.SetCaptionVertical(Value);

                if (FCaptionVertical)
                {
                    if (FBentLengthGrip.Cursor == Borland.Vcl.Units.Controls.crHSplit)
                        FBentLengthGrip.Cursor = Borland.Vcl.Units.Controls.crVSplit;

                    if (FBentLengthGrip.Cursor == Borland.Vcl.Units.Controls.crSizeNS)
                        FBentLengthGrip.Cursor = Borland.Vcl.Units.Controls.crSizeWE;
                }
                else
                {
                    if (FBentLengthGrip.Cursor == Borland.Vcl.Units.Controls.crVSplit)
                        FBentLengthGrip.Cursor = Borland.Vcl.Units.Controls.crHSplit;

                    if (FBentLengthGrip.Cursor == Borland.Vcl.Units.Controls.crSizeWE)
                        FBentLengthGrip.Cursor = Borland.Vcl.Units.Controls.crSizeNS;
                }
            }
        }

        /// <summary>
        /// Example: deltas 50 and -50 give sqrt(2500 + 2500) ≈ 70.71.
        /// </summary>
        internal Single GetArrowLength()
        {
            Single Result = default(Single);
            Result = Convert.ToSingle(Math.Sqrt(Convert.ToDouble(FArrowDeltaX * FArrowDeltaX + FArrowDeltaY * FArrowDeltaY)));
            return Result;
        }

        /// <summary>
        /// Pushes an undo entry even when the length is unchanged, then rebuilds both deltas from
        /// the current angle; a negative length is taken as positive. Example at 45° with length
        /// 100: DeltaX = round(70.71) = 71 and DeltaY = -71, so the stored length reads back as
        /// about 100.41. With both deltas at 0 the angle reads 270, so the new arrow points
        /// straight down.
        /// </summary>
        internal void SetArrowLength(Single Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerArrowLength"), "ArrowLength");

            Value = Convert.ToSingle(Math.Abs(Convert.ToDouble(Value)));
            // ArrowAngle is read before the deltas change, so it still gives the old direction.
            Single Angle = Convert.ToSingle(Borland.Vcl.Units.Math.DegToRad(Convert.ToDouble(ArrowAngle)));
            FArrowDeltaX = (Int32)(Math.Round(Borland.Delphi.Units.System.Cos(Convert.ToDouble(Angle)) * Convert.ToDouble(Value)));
            // Y is negated because the angle counts counterclockwise while screen Y grows
            // downward.
            FArrowDeltaY = (Int32)(0 - Math.Round(Borland.Delphi.Units.System.Sin(Convert.ToDouble(Angle)) * Convert.ToDouble(Value)));
            Modified();
        }

        /// <summary>
        /// The arctangent alone only gives -90..90, so the sign checks below move the result into
        /// the right quadrant. Traced cases: (50,-50) gives 45; (-50,-50) gives -45+180 = 135;
        /// (-50,50) gives 45+180 = 225; (50,50) gives -45+360 = 315.
        /// </summary>
        internal Single GetArrowAngle()
        {
            Single Result = default(Single);

            // Vertical arrow, where the arctangent would divide by zero. A DeltaY of 0 or more
            // gives 270 (down) and a negative one gives 90 (up); both deltas at 0 also give 270.
            // The 270 case then gets 360 added below and is wrapped back to 270.
            if (FArrowDeltaX == 0)
            {
                if (FArrowDeltaY >= 0)
                    Result = 270;
                else
                    Result = 90;
            }
            else
                Result = Convert.ToSingle(Borland.Vcl.Units.Math.RadToDeg(Borland.Delphi.Units.System.ArcTan((0 - FArrowDeltaY) / (Double)FArrowDeltaX)));

            // Upper half (DeltaY below 0): only the left quadrant needs 180 added; the upper right
            // already lies in 0..90.
            if (FArrowDeltaY < 0)
            {
                if (FArrowDeltaX < 0)
                {
                    Result = Convert.ToSingle(180 + Result);
                }
            }
            else
            {
                // Lower half including DeltaY = 0: the left side gets 180 added. The right side
                // gets 360 added, which turns a negative arctangent into 270..360; a flat arrow to
                // the right yields 0+360, which the loop below wraps to 0.
                if (FArrowDeltaX < 0)
                {
                    Result = Convert.ToSingle(180 + Result);
                }
                else
                {
                    Result = Convert.ToSingle(360 + Result);
                }
            }

            // Normalize into [0, 360).
            while (Result >= 360)
            {
                Result = Convert.ToSingle(Result - 360);
            }

            while (Result < 0)
            {
                Result = Convert.ToSingle(Result + 360);
            }

            return Result;
        }

        /// <summary>
        /// Wraps the angle into 0..360, where 360 gives the same trig values as 0. It then rebuilds
        /// the deltas at the current length and always pushes an undo entry. Example from (50,-50):
        /// setting 180 gives DeltaX = round(-70.71) = -71 and DeltaY = 0. Rounding to whole pixels
        /// can shift the stored length slightly on each call.
        /// </summary>
        internal void SetArrowAngle(Single Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerArrowAngle"), "ArrowAngle");

            while (Value > 360)
            {
                Value = Convert.ToSingle(Value - 360);
            }

            while (Value < 0)
            {
                Value = Convert.ToSingle(Value + 360);
            }

            Single Result = ArrowLength;
            FArrowDeltaX = (Int32)(Math.Round(Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Convert.ToDouble(Value))) * Convert.ToDouble(Result)));
            FArrowDeltaY = (Int32)(0 - Math.Round(Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Convert.ToDouble(Value))) * Convert.ToDouble(Result)));
            Modified();
        }

        /// <summary>
        /// Records undo and calls Modified only when the value differs, so assigning the same delta
        /// again does nothing.
        /// </summary>
        internal void SetArrowDeltaX(Int32 Value)
        {
            if (FArrowDeltaX != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerArrowDeltaX"), "ArrowDeltaX");

                FArrowDeltaX = Value;
                Modified();
            }
        }

        /// <summary>
        /// Same change check as SetArrowDeltaX, for the vertical offset.
        /// </summary>
        internal void SetArrowDeltaY(Int32 Value)
        {
            if (FArrowDeltaY != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerArrowDeltaY"), "ArrowDeltaY");

                FArrowDeltaY = Value;
                Modified();
            }
        }

        /// <summary>
        /// The sign is dropped first, so -20 and 20 are the same length; setting -20 while 20 is
        /// stored does nothing. Which way the bent segment goes comes from the arrow deltas, not
        /// from this value.
        /// </summary>
        internal void SetBentLength(Int32 Value)
        {
            Value = Math.Abs(Value);

            if (FBentLength != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerArrowBentLength"), "BentLength");

                FBentLength = Value;
                Modified();
            }
        }

        /// <summary>
        /// These cursor accessors forward to the grip controls, so they need the grips that the
        /// constructor creates.
        /// </summary>
        internal TCursor GetArrowEndGripGripCursor()
        {
            TCursor Result = default(TCursor);
            Result = FArrowGrip.Cursor;
            return Result;
        }

        internal TCursor GetBentLengthGripCursor()
        {
            TCursor Result = default(TCursor);
            Result = FBentLengthGrip.Cursor;
            return Result;
        }

        internal TCursor GetCaptionGripCursor()
        {
            TCursor Result = default(TCursor);
            Result = FCaptionGrip.Cursor;
            return Result;
        }

        internal void SetArrowEndGripGripCursor(TCursor Value)
        {
            FArrowGrip.Cursor = Value;
        }

        internal void SetBentLengthGripCursor(TCursor Value)
        {
            FBentLengthGrip.Cursor = Value;
        }

        internal void SetCaptionGripCursor(TCursor Value)
        {
            FCaptionGrip.Cursor = Value;
        }

        /// <summary>
        /// Press events on the marker body reach the base handler only while the Hotspot flag is
        /// set.
        /// </summary>
        internal override void DoMouseDown(TShiftState Shift, Int32 X, Int32 Y)
        {
            if (Convert.ToBoolean(FDraggingOptions & TRtArrowMarkerDraggingOptions.Hotspot))
                base.DoMouseDown(Shift, X, Y);
        }

        /// <summary>
        /// Shows grips only outside design time, with hovering enabled, the base FMouseDrag flag
        /// set and the arrow visible. Each grip appears only if its DraggingOptions flag is set;
        /// the caption grip also needs a visible caption that passes the check on Caption.
        /// </summary>
        [MessageMethod(45075)]
        public virtual void CMMouseEnter(ref TMessage Msg)
        {
            if (!Convert.ToBoolean(TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) && FHoverGrips && FMouseDrag && FArrowSettings.Visible)
            {
                if (Convert.ToBoolean(FDraggingOptions & TRtArrowMarkerDraggingOptions.ArrowEnd))
                    FArrowGrip.Visible = true;

                if (Convert.ToBoolean(FDraggingOptions & TRtArrowMarkerDraggingOptions.BentGrip))
                    FBentLengthGrip.Visible = true;

                if (FCaptionVisible && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Caption, "") != 0 && Convert.ToBoolean(FDraggingOptions & TRtArrowMarkerDraggingOptions.CaptionGrip))
                    FCaptionGrip.Visible = true;
            }
        }

        /// <summary>
        /// Each grip stays visible only if the mouse is now inside its bounds. The cursor position
        /// is mapped into Parent's client coordinates because the grips are parented there, so
        /// moving from the marker onto a grip keeps that grip shown. Parent must be assigned when
        /// this runs.
        /// </summary>
        [MessageMethod(45076)]
        public virtual void CMMouseLeave(ref TMessage Msg)
        {
            if (!Convert.ToBoolean(TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) && FHoverGrips)
            {
                TPoint P = Parent.ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
                FArrowGrip.Visible = RtMath.Units.RtMath.PointInRect(P, FArrowGrip.BoundsRect);
                FBentLengthGrip.Visible = RtMath.Units.RtMath.PointInRect(P, FBentLengthGrip.BoundsRect);
                FCaptionGrip.Visible = RtMath.Units.RtMath.PointInRect(P, FCaptionGrip.BoundsRect);
            }
        }

        /// <summary>
        /// Gives the grips the same parent as the marker, so their SetBounds calls use parent
        /// coordinates. This is skipped while destroying or designing, and then the grips keep
        /// their previous parent.
        /// </summary>
        protected internal override void SetParent(TWinControl AParent)
        {
            base.SetParent(AParent);

            if (!Convert.ToBoolean(TComponentHelper.get_ComponentState(this) & (TComponentState.csDestroying | TComponentState.csDesigning)))
            {
                FBentLengthGrip.Parent = AParent;
                FArrowGrip.Parent = AParent;
                FCaptionGrip.Parent = AParent;
            }
        }

        /// <summary>
        /// Sets Result to 1 for a point in the bent band, near the straight arrow or inside the
        /// caption rectangle, and to 0 otherwise. The position is compared directly with FBentRect,
        /// FCaptionRect and FHotDelta, which SetHotDelta computed together with FSin and FCos.
        /// </summary>
        [MessageMethod(45066)]
        public virtual void CMHitTest(ref TWMPosition Message)
        {
            Boolean CaptionGripHit = false;

            if (FArrowSettings.Visible)
            {
                if (FBentLength > 0)
                    CaptionGripHit = RtMath.Units.RtMath.PointInRect(Message.Pos, FBentRect);

                if (!CaptionGripHit)
                {
                    // The tolerance is the head term plus one, raised to at least the pen width
                    // and then to at least 4. Example: width 1 with PointHeight 3 gives 4; width 2
                    // with PointHeight 3 gives 7.
                    Double Tol = FLineSettings.Width * FArrowSettings.PointHeight + 1;

                    if (FLineSettings.Width > Tol)
                        Tol = FLineSettings.Width;

                    if (Tol < 4)
                        Tol = 4;

                    // xd is the signed distance of the point from the arrow line through the hot
                    // point, because (sin, cos) is perpendicular to the screen direction (cos,
                    // -sin).
                    Double xd = (Message.XPos - FHotDelta.X) * FSin + (Message.YPos - FHotDelta.Y) * FCos;
                    Double yd = (Message.XPos - FHotDelta.X) * FCos + (Message.YPos - FHotDelta.Y) * FSin;
                    CaptionGripHit = Math.Abs(xd) < Tol && Math.Abs(yd) < ArrowLength + Tol;
                }
            }

            // The caption rectangle is tested last and only while the caption is shown, whether or
            // not the arrow is visible.
            if (!CaptionGripHit && FCaptionVisible && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Caption, "") != 0)
                CaptionGripHit = RtMath.Units.RtMath.PointInRect(Message.Pos, FCaptionRect);

            if (CaptionGripHit)
                Message.Result = 1;
            else
                Message.Result = 0;
        }

        /// <summary>
        /// Adds the hover and dragging flags to the Properties node and writes Arrow and Location
        /// children; ReadFrom(IXMLNode) reads the same names back. DraggingOptions is saved as its
        /// byte value in decimal text, so only the low eight bits of the flag set survive.
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            Borland.Vcl.IXMLNode N = Node.GetChildNodes().GetNode("Properties");
            N.SetAttribute("HoverGrips", FHoverGrips);
            N.SetAttribute("DraggingOptions", Borland.Vcl.Units.SysUtils.IntToStr((Byte)(FDraggingOptions)));
            N = Node.AddChild("Arrow", -1);
            N.SetAttribute("Visible", FArrowSettings.Visible);
            N.SetAttribute("PointLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.PointLength));
            N.SetAttribute("InnerLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.InnerLength));
            N.SetAttribute("PointHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.PointHeight));
            N.SetAttribute("DeltaX", FArrowDeltaX);
            N.SetAttribute("DeltaY", FArrowDeltaY);
            N.SetAttribute("BentLength", FBentLength);
            N = Node.AddChild("Location", -1);
            N.SetAttribute("XAxis", RtIO.Units.RtIO.GetComponentRef(XAxis));
            N.SetAttribute("X", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X));
            N.SetAttribute("YAxis", RtIO.Units.RtIO.GetComponentRef(YAxis));
            N.SetAttribute("Y", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y));
        }

        /// <summary>
        /// The defaults give a 45° arrow about 70.71 pixels long, pointing up and to the right. The
        /// base line settings object is freed and replaced by the arrow settings, whose change
        /// callback is Modified, so FLineSettings and FArrowSettings are the same object from here
        /// on. All four dragging flags are on, and grips show on hover.
        /// </summary>
        public TRtLabelWithArrowMarker(Component AOwner)
            : base(AOwner)
        {
            FArrowDeltaX = 50;
            FArrowDeltaY = -50;
            FLineSettings.Free();
            FArrowSettings = new RtStyles.TRtArrowSettings(Modified);
            FArrowSettings.Color = ForeColor;
            FLineSettings = FArrowSettings;
            Cursor = Borland.Vcl.Units.Controls.crHandPoint;
            // Starting value only; SetHotDelta reassigns Align by quadrant whenever a caption is
            // shown.
            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
            FCaptionVisible = true;
            FArrowGrip = new TRtArrowGrip(this);
            FBentLengthGrip = new TRtBentLengthGrip(this);
            FCaptionGrip = new TRtCaptionGrip(this);
            FHoverGrips = true;
            FDraggingOptions = TRtArrowMarkerDraggingOptions.Hotspot | TRtArrowMarkerDraggingOptions.ArrowEnd | TRtArrowMarkerDraggingOptions.BentGrip | TRtArrowMarkerDraggingOptions.CaptionGrip;
        }

        /// <summary>
        /// Draws in the marker's local coordinates. XHotPointDelta/YHotPointDelta track the last
        /// point of the line, where the caption is anchored. With the arrow hidden they stay at the
        /// hot point.
        /// </summary>
        public override void PaintGr(System.Drawing.Graphics Gr)
        {
            Int32 XHotPointDelta = default(Int32);
            Int32 YHotPointDelta = default(Int32);
            XHotPointDelta = FHotDelta.X;
            YHotPointDelta = FHotDelta.Y;

            if (FArrowSettings.Visible)
            {
                // Clips to the graph's drawing area, shifted by Left and Top to turn the graph's
                // coordinates into this control's local ones.
                if (FClipToData && FXAxis != null && FYAxis != null)
                {
                    System.Drawing.RectangleF DrawingArea = (FXAxis.Parent as RtGraph2D.TRtGraph2D).FDrawingArea;
                    DrawingArea.X = Convert.ToSingle(DrawingArea.X - Left);
                    DrawingArea.Y = Convert.ToSingle(DrawingArea.Y - Top);
                    Gr.SetClip(DrawingArea, System.Drawing.Drawing2D.CombineMode.Intersect);
                }

                XHotPointDelta = FHotDelta.X + FArrowDeltaX;
                YHotPointDelta = FHotDelta.Y + FArrowDeltaY;

                System.Drawing.RectangleF BoundsR;
                System.Drawing.PointF[] BentP = new System.Drawing.PointF[3];

                // The bent case draws three points: the hot point, the arrow end, then BentLength
                // further along Y for a vertical caption or along X otherwise. Example with deltas
                // (50,-50), BentLength 20 and a horizontal caption: offsets (0,0), (50,-50),
                // (70,-50); a vertical caption instead ends at (50,-70).
                if (FBentLength > 0)
                {
                    BentP[0].X = Convert.ToSingle(FHotDelta.X);
                    BentP[0].Y = Convert.ToSingle(FHotDelta.Y);
                    BentP[1].X = Convert.ToSingle(XHotPointDelta);
                    BentP[1].Y = Convert.ToSingle(YHotPointDelta);

                    if (FCaptionVertical)
                    {
                        BentP[2].X = Convert.ToSingle(XHotPointDelta);
                        // SignForNonPositive makes a flat arrow (DeltaY 0) bend upward, which
                        // matches where SetHotDelta puts FBentRect.
                        YHotPointDelta = YHotPointDelta + SignForNonPositive(FArrowDeltaY) * FBentLength;
                        BentP[2].Y = Convert.ToSingle(YHotPointDelta);
                    }
                    else
                    {
                        BentP[2].Y = Convert.ToSingle(YHotPointDelta);
                        // SignForNegative makes a vertical arrow (DeltaX 0) bend to the right.
                        XHotPointDelta = XHotPointDelta + SignForNegative(FArrowDeltaX) * FBentLength;
                        BentP[2].X = Convert.ToSingle(XHotPointDelta);
                    }

                    // The pen bounds cover only the first segment.
                    BoundsR = RtDrawing.Units.RtDrawing.OrderedRect(BentP[0].X, BentP[0].Y, BentP[1].X, BentP[1].Y);
                }
                else
                    BoundsR = RtDrawing.Units.RtDrawing.TRectToRectF(RtDrawing.Units.RtDrawing.OrderedRect(FHotDelta.X, FHotDelta.Y, XHotPointDelta, YHotPointDelta));

                // The pen gets the bounds and the negated angle. The custom start cap puts the
                // arrowhead at the hot point, and the end at the caption side stays flat.
                System.Drawing.Pen P = FLineSettings.GetPen(BoundsR, Convert.ToSingle(-ArrowAngle));
                Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                System.Drawing.Drawing2D.CustomLineCap Cap = RtStyles.Units.RtStyles.ArrowPointCap(FArrowSettings);
                P.CustomStartCap = RtStyles.Units.RtStyles.ArrowPointCap(FArrowSettings);
                P.EndCap = System.Drawing.Drawing2D.LineCap.Flat;

                if (FBentLength > 0)
                {
                    Gr.DrawLines(P, BentP);
                }
                else
                {
                    Gr.DrawLine(P, FHotDelta.X, FHotDelta.Y, XHotPointDelta, YHotPointDelta);
                }

                TObjectHelper.Free(Cap);
                TObjectHelper.Free(P);
            }

            // Caption origin is the last line point plus the caption offsets; SetHotDelta chose
            // its corner alignment.
            if (FCaptionVisible && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Caption, "") != 0)
            {
                FCaptionRec.X = Convert.ToSingle(Convert.ToDouble(XHotPointDelta + FCaptionDeltaX));
                FCaptionRec.Y = Convert.ToSingle(Convert.ToDouble(YHotPointDelta + FCaptionDeltaY));
                FCaptionRec.Font.FillColor = ForeColor;
                FCaptionRec.PaintGr(Gr);
            }
        }

        /// <summary>
        /// Computes how far the marker reaches around the hot point: TL to the left, TW to the
        /// right, TH above and TH2 below. It then sets FHotDelta to (TL, TH) and the size to
        /// TL+TW+1 by TH+TH2+1. Each candidate A replaces an extent only when larger, so extents
        /// only grow. Outside design time it also builds the hit rectangles and moves the grips. It
        /// does nothing while FArrowSettings is null.
        /// </summary>
        public override void SetHotDelta()
        {
            if (FArrowSettings != null)
            {
                FWidth = Width;
                FHeight = Height;
                FLeft = Left;
                FTop = Top;
                Single A;
                Int32 TL = 0;
                Int32 TW, TH, TH2;
                TL = 0;
                TW = 0;
                TH = 0;
                TH2 = 0;
                Single W = 0;
                Single Angle = ArrowAngle;

                if (FArrowSettings.Visible)
                {
                    // W is the head size across the line, at least the rounded pen width; L is the
                    // head size along the line.
                    W = Convert.ToSingle(FLineSettings.Width * FArrowSettings.PointHeight + 1);

                    if (W < FLineSettings.Width)
                        W = Convert.ToSingle(Math.Round(Convert.ToDouble(FLineSettings.Width)));

                    Single L = Convert.ToSingle(FLineSettings.Width * FArrowSettings.PointLength);
                    // FSin and FCos are cached for CMHitTest. XW, YW, XL and YL split the head
                    // sizes into screen-axis components for the extent checks.
                    FSin = Borland.Delphi.Units.System.Sin(Borland.Vcl.Units.Math.DegToRad(Convert.ToDouble(Angle)));
                    Double YW = FSin * W;
                    Double YL = FSin * L;
                    FCos = Borland.Delphi.Units.System.Cos(Borland.Vcl.Units.Math.DegToRad(Convert.ToDouble(Angle)));
                    Double XW = FCos * W;
                    Double XL = FCos * L;
                    Int32 FL = 0;
                    Int32 FT = 0;

                    // FL and FT add the bent length on the axis the bent segment follows and half
                    // the pen width, rounded, on the other. Example: width 1 gives round(1.0) = 1
                    // and width 3 gives round(2.0) = 2.
                    if (FBentLength > 0)
                    {
                        if (FCaptionVertical)
                        {
                            FL = (Int32)(Math.Round(FLineSettings.Width / 2.0 + 0.5));
                            FT = FBentLength;
                        }
                        else
                        {
                            FL = FBentLength;
                            FT = (Int32)(Math.Round(FLineSettings.Width / 2.0 + 0.5));
                        }
                    }

                    // Quadrants by angle: [270,360) down-right, (180,270) down-left, (90,180]
                    // up-left, [0,90] up-right. In each, the arrow end (delta plus FL/FT) sets the
                    // far extents, and the rotated head terms may push any side. At the default
                    // 45° with a straight arrow, TW = 50 and TH = 50 unless a head term is larger.
                    if (Angle >= 270)
                    {
                        TW = FArrowDeltaX + FL;
                        A = Convert.ToSingle(XL - YW + 0.5);

                        if (A > TW)
                            TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(0 - YW - XL + 0.5);

                        if (A > TL)
                            TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(YL + XW + 0.5);

                        if (A > TH)
                            TH = (Int32)(Math.Round(Convert.ToDouble(A)));

                        TH2 = FArrowDeltaY + FT;
                        A = Convert.ToSingle(XW - YL + 0.5);

                        if (A > TH2)
                            TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                    else if (Angle > 180)
                    {
                        TL = -FArrowDeltaX + FL;
                        A = Convert.ToSingle(0 - YW - XL + 0.5);

                        if (A > TL)
                            TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(0 - YW + XL + 0.5);

                        if (A > TW)
                            TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(YL - XW + 0.5);

                        if (A > TH)
                            TH = (Int32)(Math.Round(Convert.ToDouble(A)));

                        TH2 = FArrowDeltaY + FT;
                        A = Convert.ToSingle(0 - XW - YL + 0.5);

                        if (A > TH2)
                            TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                    else if (Angle > 90)
                    {
                        TL = -FArrowDeltaX + FL;
                        A = Convert.ToSingle(YW - XL + 0.5);

                        if (A > TL)
                            TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(YW + XL + 0.5);

                        if (A > TW)
                            TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                        TH = -FArrowDeltaY + FT;
                        A = Convert.ToSingle(YL - XW + 0.5);

                        if (A > TH)
                            TH = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(0 - XW - YL + 0.5);

                        if (A > TH2)
                            TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                    else
                    {
                        TW = FArrowDeltaX + FL;
                        A = Convert.ToSingle(YW + XL + 0.5);

                        if (A > TW)
                            TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(YW - XL + 0.5);

                        if (A > TL)
                            TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                        TH = -FArrowDeltaY + FT;
                        A = Convert.ToSingle(YL + XW + 0.5);

                        if (A > TH)
                            TH = (Int32)(Math.Round(Convert.ToDouble(A)));

                        A = Convert.ToSingle(XW - YL + 0.5);

                        if (A > TH2)
                            TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                }

                // With a caption shown, picks which caption corner sits at the arrow end, then
                // grows the extents to hold the caption box shifted by the caption offsets.
                // Vertical captions use Height along X and Width along Y.
                if (FCaptionVisible && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Caption, "") != 0)
                {
                    if (FCaptionVertical)
                    {
                        if (Angle >= 270)
                        {
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;

                            if (-FCaptionDeltaX > TL + TW)
                                TL = 0 - FCaptionDeltaX - TW;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) + FCaptionDeltaX + TW);

                            if (A > TW)
                                TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                            if (-FCaptionDeltaY > TH + TH2)
                                TH = 0 - FCaptionDeltaY - TH2;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) + FCaptionDeltaY + TH2);

                            if (A > TH2)
                                TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                        }
                        else if (Angle > 180)
                        {
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;

                            if (FCaptionDeltaX > TW + TL)
                                TW = FCaptionDeltaX - TL;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) - FCaptionDeltaX + TL);

                            if (A > TL)
                                TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                            if (-FCaptionDeltaY > TH + TH2)
                                TH = 0 - FCaptionDeltaY - TH2;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) + FCaptionDeltaY + TH2);

                            if (A > TH2)
                                TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                        }
                        else if (Angle > 90)
                        {
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;

                            if (FCaptionDeltaX > TW + TL)
                                TW = FCaptionDeltaX - TL;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) - FCaptionDeltaX + TL);

                            if (A > TL)
                                TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                            if (FCaptionDeltaY > TH2 + TH)
                                TH2 = FCaptionDeltaY - TH;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) - FCaptionDeltaY + TH);

                            if (A > TH)
                                TH = (Int32)(Math.Round(Convert.ToDouble(A)));
                        }
                        else
                        {
                            FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;

                            if (-FCaptionDeltaX > TL + TW)
                                TL = 0 - FCaptionDeltaX - TW;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) + FCaptionDeltaX + TW);

                            if (A > TW)
                                TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                            if (FCaptionDeltaY > TH2 + TH)
                                TH2 = FCaptionDeltaY - TH;

                            A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) - FCaptionDeltaY + TH);

                            if (A > TH)
                                TH = (Int32)(Math.Round(Convert.ToDouble(A)));
                        }
                    }
                    else if (Angle >= 270)
                    {
                        // Horizontal caption at 270° or more: Width is added to TW and Height to
                        // TH2, so the box extends right and down from the arrow end.
                        FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;

                        if (-FCaptionDeltaX > TL + TW)
                            TL = 0 - FCaptionDeltaX - TW;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) + FCaptionDeltaX + TW);

                        if (A > TW)
                            TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                        if (-FCaptionDeltaY > TH + TH2)
                            TH = 0 - FCaptionDeltaY - TH2;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) + FCaptionDeltaY + TH2);

                        if (A > TH2)
                            TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                    else if (Angle > 180)
                    {
                        // Between 180° and 270°: the box extends left, into TL, and down, into
                        // TH2.
                        FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;

                        if (FCaptionDeltaX > TW + TL)
                            TW = FCaptionDeltaX - TL;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) - FCaptionDeltaX + TL);

                        if (A > TL)
                            TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                        if (-FCaptionDeltaY > TH + TH2)
                            TH = 0 - FCaptionDeltaY - TH2;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) + FCaptionDeltaY + TH2);

                        if (A > TH2)
                            TH2 = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                    else if (Angle > 90)
                    {
                        // Between 90° and 180°: the box extends left and up.
                        FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;

                        if (FCaptionDeltaX > TL + TW)
                            TW = FCaptionDeltaX - TL;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) - FCaptionDeltaX + TL);

                        if (A > TL)
                            TL = (Int32)(Math.Round(Convert.ToDouble(A)));

                        if (FCaptionDeltaY > TH2 + TH)
                            TH2 = FCaptionDeltaY - TH;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) - FCaptionDeltaY + TH);

                        if (A > TH)
                            TH = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                    else
                    {
                        // Up-right arrow, so the box extends right and up. Example with TW = 50,
                        // TH = 50, a 40 by 12 caption and zero offsets: TW becomes 40+0+50 = 90
                        // and TH becomes 12-0+50 = 62.
                        FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;

                        if (-FCaptionDeltaX > TL + TW)
                            TL = 0 - FCaptionDeltaX - TW;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Width) + FCaptionDeltaX + TW);

                        if (A > TW)
                            TW = (Int32)(Math.Round(Convert.ToDouble(A)));

                        if (FCaptionDeltaY > TH2 + TH)
                            TH2 = FCaptionDeltaY - TH;

                        A = Convert.ToSingle(Convert.ToDouble(FCaptionRec.Height) - FCaptionDeltaY + TH);

                        if (A > TH)
                            TH = (Int32)(Math.Round(Convert.ToDouble(A)));
                    }
                }

                // FHotDelta becomes the hot point's offset inside the control, and FHotPoint is
                // taken from the FLeft/FTop read at the start.
                FHotDelta.X = TL;
                FHotDelta.Y = TH;
                FHotPoint.X = FLeft + FHotDelta.X;
                FHotPoint.Y = FTop + FHotDelta.Y;
                FLeft = FHotPoint.X - FHotDelta.X;
                FTop = FHotPoint.Y - FHotDelta.Y;
                // The +1 counts the hot-point pixel itself. Example: TL 0 and TW 90 give a width
                // of 91.
                FWidth = TL + TW + 1;
                FHeight = TH + TH2 + 1;

                if (!Convert.ToBoolean(TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning))
                {
                    if (FArrowSettings.Visible)
                    {
                        // W is at least 3 so the bent hit band is at least 6 pixels thick.
                        if (W < 3)
                            W = 3;

                        // FCaptionRect starts at the arrow end. With a bent segment it moves to
                        // the bent end, and FBentRect becomes a 2W-thick band around that segment.
                        // The side follows the same rules as PaintGr: a vertical bend goes down
                        // only when DeltaY > 0, and a horizontal one goes right when DeltaX >= 0.
                        FCaptionRect.X = Convert.ToSingle(Convert.ToDouble(FHotDelta.X + FArrowDeltaX));
                        FCaptionRect.Y = Convert.ToSingle(Convert.ToDouble(FHotDelta.Y + FArrowDeltaY));

                        if (FBentLength > 0)
                        {
                            if (FCaptionVertical)
                            {
                                if (FArrowDeltaY > 0)
                                {
                                    FBentRect.Y = Convert.ToSingle(FCaptionRect.Y - W);
                                    FCaptionRect.Y = Convert.ToSingle(FCaptionRect.Y + FBentLength);
                                }
                                else
                                {
                                    FBentRect.Y = Convert.ToSingle(FCaptionRect.Y - FBentLength - W);
                                    FCaptionRect.Y = Convert.ToSingle(FCaptionRect.Y - FBentLength);
                                }

                                FBentRect.X = Convert.ToSingle(Convert.ToDouble(FHotDelta.X + FArrowDeltaX) - W);
                                FBentRect.Height = Convert.ToSingle(FBentLength + Convert.ToDouble(2 * W));
                                FBentRect.Width = Convert.ToSingle(Convert.ToDouble(2 * W));
                            }
                            else
                            {
                                if (FArrowDeltaX >= 0)
                                {
                                    FBentRect.X = Convert.ToSingle(FCaptionRect.X - W);
                                    FCaptionRect.X = Convert.ToSingle(FCaptionRect.X + FBentLength);
                                }
                                else
                                {
                                    FBentRect.X = Convert.ToSingle(Convert.ToDouble(FHotDelta.X + FArrowDeltaX - FBentLength) - W);
                                    FCaptionRect.X = Convert.ToSingle(FCaptionRect.X - FBentLength);
                                }

                                FBentRect.Y = Convert.ToSingle(Convert.ToDouble(FHotDelta.Y + FArrowDeltaY) - W);
                                FBentRect.Width = Convert.ToSingle(FBentLength + Convert.ToDouble(2 * W));
                                FBentRect.Height = Convert.ToSingle(Convert.ToDouble(2 * W));
                            }
                        }
                        // The bent end is saved before caption offsets are added; UpdatePosition
                        // reuses it for the bent-length grip.
                        FBentLengthX = FCaptionRect.X;
                        FBentLengthY = FCaptionRect.Y;
                        // Centers the arrow grip image on the arrow end; Left and Top convert to
                        // parent coordinates.
                        FArrowGrip.SetBounds(Left + FHotDelta.X + FArrowDeltaX - FArrowGrip.FImage.Width / 2, Top + FHotDelta.Y + FArrowDeltaY - FArrowGrip.FImage.Height / 2 + 1, FArrowGrip.FImage.Width, FArrowGrip.FImage.Height);

                        // The bent-length grip is an 18 by 4 bar for a vertical bend, or 4 by 18
                        // for a horizontal one, centered on the bent end.
                        if (FCaptionVertical)
                            FBentLengthGrip.SetBounds((Int32)(Math.Round(Convert.ToDouble(Left + FBentLengthX - 9))), (Int32)(Math.Round(Convert.ToDouble(Top + FBentLengthY - 2))), 18, 4);
                        else
                            FBentLengthGrip.SetBounds((Int32)(Math.Round(Convert.ToDouble(Left + FBentLengthX - 2))), (Int32)(Math.Round(Convert.ToDouble(Top + FBentLengthY - 8))), 4, 18);

                        FCaptionRect.X = Convert.ToSingle(Convert.ToDouble(FCaptionRect.X + FCaptionDeltaX));
                        FCaptionRect.Y = Convert.ToSingle(Convert.ToDouble(FCaptionRect.Y + FCaptionDeltaY));
                    }
                    else
                    {
                        // Without a visible arrow the caption rectangle starts at the hot point.
                        FCaptionRect.X = Convert.ToSingle(Convert.ToDouble(FHotDelta.X));
                        FCaptionRect.Y = Convert.ToSingle(Convert.ToDouble(FHotDelta.Y));
                    }

                    // Sizes the caption rectangle and flips it left when DeltaX < 0 and up when
                    // DeltaY <= 0, so it lies on the side away from the hot point. The caption
                    // grip is then placed inside the rectangle at its bottom-right corner.
                    if (FCaptionVisible && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Caption, "") != 0)
                    {
                        if (FCaptionVertical)
                        {
                            FCaptionRect.Width = FCaptionRec.Height;
                            FCaptionRect.Height = FCaptionRec.Width;

                            if (FArrowDeltaX < 0)
                                FCaptionRect.X = Convert.ToSingle(FCaptionRect.X - FCaptionRec.Height);

                            if (FArrowDeltaY <= 0)
                                FCaptionRect.Y = Convert.ToSingle(FCaptionRect.Y - FCaptionRec.Width);
                        }
                        else
                        {
                            FCaptionRect.Width = FCaptionRec.Width;
                            FCaptionRect.Height = FCaptionRec.Height;

                            if (FArrowDeltaX < 0)
                                FCaptionRect.X = Convert.ToSingle(FCaptionRect.X - FCaptionRec.Width);

                            if (FArrowDeltaY <= 0)
                                FCaptionRect.Y = Convert.ToSingle(FCaptionRect.Y - FCaptionRec.Height);
                        }

                        FCaptionGrip.SetBounds((Int32)(Math.Round(Convert.ToDouble(Left + FCaptionRect.X + FCaptionRect.Width - FCaptionGrip.Width))), (Int32)(Math.Round(Convert.ToDouble(Top + FCaptionRect.Y + FCaptionRect.Height - FCaptionGrip.Height))), FCaptionGrip.Width, FCaptionGrip.Height);
                    }
                }
            }
        }

        /// <summary>
        /// After the base repositions the control, moves the grips using FBentLengthX/Y and
        /// FCaptionRect from the last SetHotDelta, without recomputing any geometry.
        /// </summary>
        public override void UpdatePosition()
        {
            base.UpdatePosition();

            if (FArrowSettings.Visible)
            {
                FArrowGrip.SetBounds(Left + FHotDelta.X + FArrowDeltaX - FArrowGrip.FImage.Width / 2, Top + FHotDelta.Y + FArrowDeltaY - FArrowGrip.FImage.Height / 2 + 1, FArrowGrip.FImage.Width, FArrowGrip.FImage.Height);

                if (FCaptionVertical)
                    FBentLengthGrip.SetBounds((Int32)(Math.Round(Convert.ToDouble(Left + FBentLengthX - 9))), (Int32)(Math.Round(Convert.ToDouble(Top + FBentLengthY - 2))), 18, 4);
                else
                    FBentLengthGrip.SetBounds((Int32)(Math.Round(Convert.ToDouble(Left + FBentLengthX - 2))), (Int32)(Math.Round(Convert.ToDouble(Top + FBentLengthY - 8))), 4, 18);
            }

            if (FCaptionVisible && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Caption, "") != 0)
                FCaptionGrip.SetBounds((Int32)(Math.Round(Convert.ToDouble(Left + FCaptionRect.X + FCaptionRect.Width - FCaptionGrip.Width))), (Int32)(Math.Round(Convert.ToDouble(Top + FCaptionRect.Y + FCaptionRect.Height - FCaptionGrip.Height))), FCaptionGrip.Width, FCaptionGrip.Height);
        }

        /// <summary>
        /// Binary layout after the base data: PointLength, InnerLength and PointHeight (4 bytes
        /// each); DeltaX, DeltaY and BentLength (4 bytes each); HoverGrips (1 byte); the X and Y
        /// axis references as strings; X and Y (8 bytes each). After those come a true flag, the
        /// DraggingOptions byte and a closing false flag.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            base.WriteTo(Stream);
            Stream.Write(FArrowSettings.PointLength, 4);
            Stream.Write(FArrowSettings.InnerLength, 4);
            Stream.Write(FArrowSettings.PointHeight, 4);
            Stream.Write(FArrowDeltaX, 4);
            Stream.Write(FArrowDeltaY, 4);
            Stream.Write(FBentLength, 4);
            Stream.Write(FHoverGrips, 1);
            RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(XAxis));
            RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(YAxis));
            Stream.Write(X, 8);
            Stream.Write(Y, 8);
            // The flag byte before DraggingOptions tells ReadFrom whether that byte follows.
            Boolean BB = true;
            Stream.Write(BB, 1);
            Stream.Write((Byte)(FDraggingOptions), 1);
            BB = false;
            Stream.Write(BB, 1);
        }

        /// <summary>
        /// Reads in WriteTo's order through the public setters, so the deltas and the bent length
        /// may record undo entries and call Modified as usual. If the resolved reference is not an
        /// axis, the as cast leaves the axis null.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            base.ReadFrom(Stream);
            Double D = default(Double);
            Boolean B = default(Boolean);
            Int32 I = default(Int32);
            Single S = default(Single);
            Stream.Read(ref S, 4);
            Arrow.PointLength = S;
            Stream.Read(ref S, 4);
            Arrow.InnerLength = S;
            Stream.Read(ref S, 4);
            Arrow.PointHeight = S;
            Stream.Read(ref I, 4);
            ArrowDeltaX = I;
            Stream.Read(ref I, 4);
            ArrowDeltaY = I;
            Stream.Read(ref I, 4);
            BentLength = I;
            Stream.Read(ref B, 1);
            HoverGrips = B;
            XAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
            YAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
            Stream.Read(ref D, 8);
            X = D;
            Stream.Read(ref D, 8);
            Y = D;
            // Optional block: a true flag means the DraggingOptions byte and one more flag follow.
            // A false flag leaves DraggingOptions unchanged. The second flag is read but not acted
            // on.
            Stream.Read(ref B, 1);

            if (B)
            {
                Byte Dg = default(Byte);
                Stream.Read(ref Dg, 1);
                FDraggingOptions = (TRtArrowMarkerDraggingOptions)(Dg);
                Stream.Read(ref B, 1);
            }
        }

        /// <summary>
        /// Mirrors WriteToInner and, like it, includes Arrow.Visible. DraggingOptions text is
        /// parsed as an integer and narrowed to a byte before the cast.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode N = Node.GetChildNodes().GetNode("Properties");
            HoverGrips = Convert.ToBoolean(N.GetAttribute("HoverGrips"));
            DraggingOptions = (TRtArrowMarkerDraggingOptions)((Byte)(Borland.Vcl.Units.SysUtils.StrToInt(Convert.ToString(N.GetAttribute("DraggingOptions")))));
            N = Node.GetChildNodes().GetNode("Arrow");
            Arrow.Visible = Convert.ToBoolean(N.GetAttribute("Visible"));
            Arrow.PointLength = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(N.GetAttribute("PointLength"))));
            Arrow.InnerLength = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(N.GetAttribute("InnerLength"))));
            Arrow.PointHeight = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(N.GetAttribute("PointHeight"))));
            ArrowDeltaX = Convert.ToInt32(N.GetAttribute("DeltaX"));
            ArrowDeltaY = Convert.ToInt32(N.GetAttribute("DeltaY"));
            BentLength = Convert.ToInt32(N.GetAttribute("BentLength"));
            N = Node.GetChildNodes().GetNode("Location");
            XAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(N.GetAttribute("XAxis"))) as RtAxis.TRtAxis;
            X = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(N.GetAttribute("X")));
            YAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(N.GetAttribute("YAxis"))) as RtAxis.TRtAxis;
            Y = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(N.GetAttribute("Y")));
        }

        /// <summary>
        /// Arrow data uses keys with an Arrow. prefix; the axes are saved by component reference.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, String Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteBool(Section, "HoverGrips", FHoverGrips);
            Ini.WriteInteger(Section, "DraggingOptions", (Byte)(FDraggingOptions));
            Ini.WriteBool(Section, "Arrow.Visible", FArrowSettings.Visible);
            Ini.WriteString(Section, "Arrow.PointLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.PointLength));
            Ini.WriteString(Section, "Arrow.InnerLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.InnerLength));
            Ini.WriteString(Section, "Arrow.PointHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.PointHeight));
            Ini.WriteInteger(Section, "Arrow.DeltaX", FArrowDeltaX);
            Ini.WriteInteger(Section, "Arrow.DeltaY", FArrowDeltaY);
            Ini.WriteInteger(Section, "Arrow.BentLength", FBentLength);
            Ini.WriteString(Section, "XAxis", RtIO.Units.RtIO.GetComponentRef(FXAxis));
            Ini.WriteString(Section, "X", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X));
            Ini.WriteString(Section, "YAxis", RtIO.Units.RtIO.GetComponentRef(FYAxis));
            Ini.WriteString(Section, "Y", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y));
        }

        /// <summary>
        /// Each numeric and flag read passes the current value as its default, so a missing key
        /// leaves that property as it was. Values go through the setters, so BentLength is made
        /// non-negative.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, String Section)
        {
            base.ReadFrom(Ini, Section);
            HoverGrips = Ini.ReadBool(Section, "HoverGrips", FHoverGrips);
            DraggingOptions = (TRtArrowMarkerDraggingOptions)((Byte)(Ini.ReadInteger(Section, "DraggingOptions", (Byte)(FDraggingOptions))));
            Arrow.Visible = Ini.ReadBool(Section, "Arrow.Visible", FArrowSettings.Visible);
            Arrow.PointLength = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.PointLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.PointLength))));
            Arrow.InnerLength = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.InnerLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.InnerLength))));
            Arrow.PointHeight = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.PointHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowSettings.PointHeight))));
            ArrowDeltaX = Ini.ReadInteger(Section, "Arrow.DeltaX", FArrowDeltaX);
            ArrowDeltaY = Ini.ReadInteger(Section, "Arrow.DeltaY", FArrowDeltaY);
            BentLength = Ini.ReadInteger(Section, "Arrow.BentLength", FBentLength);
            XAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "XAxis", "")) as RtAxis.TRtAxis;
            X = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "X", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X)));
            YAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "YAxis", "")) as RtAxis.TRtAxis;
            Y = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Y", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y)));
        }

        /// <summary>
        /// Forces the class constructor of the RtMarkers unit to run before this type's statics are
        /// used.
        /// </summary>
        static TRtLabelWithArrowMarker()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
        }

        /// <summary>
        /// Returns -1 for negative values and 1 otherwise, so zero counts as positive. PaintGr uses
        /// it for horizontal bends.
        /// </summary>
        private static Int32 SignForNegative(Int32 Value)
        {
            Int32 Result = default(Int32);

            if (Value < 0)
                Result = -1;
            else
                Result = 1;

            return Result;
        }

        /// <summary>
        /// Returns -1 for zero or negative values and 1 otherwise. PaintGr uses it for vertical
        /// bends, so a flat arrow bends upward.
        /// </summary>
        private static Int32 SignForNonPositive(Int32 Value)
        {
            Int32 Result = default(Int32);

            if (Value <= 0)
                Result = -1;
            else
                Result = 1;

            return Result;
        }
    }
}
