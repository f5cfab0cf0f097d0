/*
 * Publishes the graph panel's settings as designer-visible properties and supplies static helpers
 * for scrolling, clipping and image export. Each graph-specific property reads its backing field
 * directly but sends every assignment through its own Set method, so any reaction to a change
 * happens there. Inherited panel members are redeclared with new so they can carry
 * Browsable(true), and nearly all forward straight to the base class. ApplyAxisScroll turns a
 * fractional scroll step into a new Start/Stop pair for one axis, keeping the visible span inside
 * ScrollStart..ScrollStop. ClipToPlotArea narrows a canvas clip, PaintToMetafile draws a graph and
 * its children into a metafile, and GetLeftmostAxisEdge folds left-side axis positions into a
 * running minimum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using RtRichLabel;
using RtStyles;
using RtUndoStack;

namespace RtGraph2D
{
    public partial class TRtGraph2D : Borland.Vcl.TCustomPanel
    {
        #region Properties
        /// <summary>
        /// The getter returns FBackgroundGradient as held, while the setter hands the value to
        /// SetBackgroundGradient. Code inside the class that writes the field directly therefore
        /// skips whatever SetBackgroundGradient does with the new value.
        /// </summary>
        [Browsable(true)]
        public TRtGradientSettings BackgroundGradient
        {
            get
            {
                TRtGradientSettings result = FBackgroundGradient;
                return result;
            }
            set
            {
                SetBackgroundGradient(value);
            }
        }

        /// <summary>
        /// Same read-field, write-through-setter pattern as BackgroundGradient, applied to the
        /// gradient used for the data area.
        /// </summary>
        [Browsable(true)]
        public TRtGradientSettings DataAreaGradient
        {
            get
            {
                TRtGradientSettings result = FDataAreaGradient;
                return result;
            }
            set
            {
                SetDataAreaGradient(value);
            }
        }

        /// <summary>
        /// First of four border-to-axis distances (top, bottom, left, right). Each one reads its
        /// own field and leaves any checking of the new value to its matching Set method, so a
        /// range rule belongs there and not here.
        /// </summary>
        [Browsable(true)]
        public float DistanceBorderAxisTop
        {
            get
            {
                float result = FDistanceBorderAxisTop;
                return result;
            }
            set
            {
                SetDistanceBorderAxisTop(value);
            }
        }

        [Browsable(true)]
        public float DistanceBorderAxisBottom
        {
            get
            {
                float result = FDistanceBorderAxisBottom;
                return result;
            }
            set
            {
                SetDistanceBorderAxisBottom(value);
            }
        }

        [Browsable(true)]
        public float DistanceBorderAxisLeft
        {
            get
            {
                float result = FDistanceBorderAxisLeft;
                return result;
            }
            set
            {
                SetDistanceBorderAxisLeft(value);
            }
        }

        [Browsable(true)]
        public float DistanceBorderAxisRight
        {
            get
            {
                float result = FDistanceBorderAxisRight;
                return result;
            }
            set
            {
                SetDistanceBorderAxisRight(value);
            }
        }

        /// <summary>
        /// The primary axes are stored in their own fields. Assigning one goes through
        /// SetPrimaryXAxis or SetPrimaryYAxis, which decide how the new axis object is taken over.
        /// </summary>
        [Browsable(true)]
        public RtAxis.TRtAxis PrimaryXAxis
        {
            get
            {
                RtAxis.TRtAxis result = FPrimaryXAxis;
                return result;
            }
            set
            {
                SetPrimaryXAxis(value);
            }
        }

        [Browsable(true)]
        public RtAxis.TRtAxis PrimaryYAxis
        {
            get
            {
                RtAxis.TRtAxis result = FPrimaryYAxis;
                return result;
            }
            set
            {
                SetPrimaryYAxis(value);
            }
        }

        /// <summary>
        /// First of four grid line settings, one for each pair of major/minor and
        /// horizontal/vertical. All four share the same field-read and Set-method-write shape.
        /// </summary>
        [Browsable(true)]
        public TRtLineSettings MajorGridHorizontal
        {
            get
            {
                TRtLineSettings result = FMajorGridHorizontal;
                return result;
            }
            set
            {
                SetMajorGridHorizontal(value);
            }
        }

        [Browsable(true)]
        public TRtLineSettings MinorGridHorizontal
        {
            get
            {
                TRtLineSettings result = FMinorGridHorizontal;
                return result;
            }
            set
            {
                SetMinorGridHorizontal(value);
            }
        }

        [Browsable(true)]
        public TRtLineSettings MajorGridVertical
        {
            get
            {
                TRtLineSettings result = FMajorGridVertical;
                return result;
            }
            set
            {
                SetMajorGridVertical(value);
            }
        }

        [Browsable(true)]
        public TRtLineSettings MinorGridVertical
        {
            get
            {
                TRtLineSettings result = FMinorGridVertical;
                return result;
            }
            set
            {
                SetMinorGridVertical(value);
            }
        }

        /// <summary>
        /// ZeroOrigin is stored as a plain flag. Changing it goes through SetZeroOrigin, so any
        /// rescaling tied to the flag is done in that method.
        /// </summary>
        [Browsable(true)]
        public bool ZeroOrigin
        {
            get
            {
                bool result = FZeroOrigin;
                return result;
            }
            set
            {
                SetZeroOrigin(value);
            }
        }

        /// <summary>
        /// The undo stack is an object reference assigned through SetUndoStack. The getter hands
        /// back whatever that method last stored in FUndoStack.
        /// </summary>
        [Browsable(true)]
        public TRtUndoStack UndoStack
        {
            get
            {
                TRtUndoStack result = FUndoStack;
                return result;
            }
            set
            {
                SetUndoStack(value);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Forces the type initializer of RtGraph2D.Units.RtGraph2D to run before any TRtGraph2D
        /// member is used, so static state set up there is ready for the control.
        /// </summary>
        static TRtGraph2D()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Redeclared with new so the inherited Align can be marked Browsable. The DefaultValue
        /// attribute only tells designers which value counts as unchanged; it does not set Align.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TAlign Align 
        {
            get
            {
                Borland.Vcl.TAlign result = base.Align;
                return result;
            }
            set
            {
                base.Align = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TAnchors Anchors 
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                Borland.Vcl.TAnchors result = base.Anchors;
                return result;
            }
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Anchors = value;
            }
        }

        /// <summary>
        /// Hides the base method with new but returns the base class's answer unchanged, so the
        /// inherited decision about Anchors is kept.
        /// </summary>
        public new bool stored_Anchors()
        {
            bool result = base.stored_Anchors();
            return result;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TBorderStyle BorderStyle 
        {
            get
            {
                Borland.Vcl.TBorderStyle result = base.BorderStyle;
                return result;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TSizeConstraints Constraints
        {
            get
            {
                Borland.Vcl.TSizeConstraints result = base.Constraints;
                return result;
            }
            set
            {
                base.Constraints = value;
            }
        }

        [Browsable(true)]
        public new bool Ctl3D 
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                bool result = base.Ctl3D;
                return result;
            }
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Ctl3D = value;
            }
        }

        /// <summary>
        /// Like stored_Anchors, this passes the base class's result through untouched.
        /// </summary>
        public new bool stored_Ctl3D()
        {
            bool result = base.stored_Ctl3D();
            return result;
        }

        /// <summary>
        /// DragCursor, DragMode and the Parent* flags below are plain pass-throughs to the base
        /// class. Their DefaultValue attributes only tell the designer which value counts as the
        /// default.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public new Borland.Vcl.TCursor DragCursor
        {
            get
            {
                Borland.Vcl.TCursor result = base.DragCursor;
                return result;
            }
            set
            {
                base.DragCursor = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TDragMode DragMode
        {
            get
            {
                Borland.Vcl.TDragMode result = base.DragMode;
                return result;
            }
            set
            {
                base.DragMode = value;
            }
        }

        /// <summary>
        /// Unlike the other redeclared members, Font does not touch base.Font. It reads and writes
        /// the caption font through GetCaptionFont and SetCaptionFont and is typed as TRtFont.
        /// </summary>
        [Browsable(true)]
        public new TRtFont Font
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                TRtFont result = GetCaptionFont();
                return result;
            }
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                SetCaptionFont(value);
            }
        }

        /// <summary>
        /// Whether Font is stored is decided by GetStoreFont rather than by the base class,
        /// matching the caption-font mapping of the Font property.
        /// </summary>
        public new bool stored_Font()
        {
            bool result = GetStoreFont();
            return result;
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentFont 
        {
            get
            {
                bool result = base.ParentFont;
                return result;
            }
            set
            {
                base.ParentFont = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentCtl3D 
        {
            get
            {
                bool result = base.ParentCtl3D;
                return result;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentShowHint 
        {
            get
            {
                bool result = base.ParentShowHint;
                return result;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TPopupMenu PopupMenu 
        {
            get
            {
                Borland.Vcl.TPopupMenu result = base.PopupMenu;
                return result;
            }
            set
            {
                base.PopupMenu = value;
            }
        }

        [Browsable(true)]
        public new bool ShowHint 
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                bool result = base.ShowHint;
                return result;
            }
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.ShowHint = value;
            }
        }

        /// <summary>
        /// Forwards the base class's answer for ShowHint, as the other stored_ methods here do.
        /// </summary>
        public new bool stored_ShowHint()
        {
            bool result = base.stored_ShowHint();
            return result;
        }

        [Browsable(true)]
        public new bool Visible 
        {
            [System.Runtime.CompilerServices.SpecialName]
            get
            {
                bool result = base.Visible;
                return result;
            }
            [System.Runtime.CompilerServices.SpecialName]
            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Forwards the base class's answer for Visible, with no extra condition added.
        /// </summary>
        public new bool stored_Visible()
        {
            bool result = base.stored_Visible();
            return result;
        }

        /// <summary>
        /// The Synchronized option makes each accessor lock on this instance for the length of the
        /// call. Reading or assigning the handler from another thread therefore waits for any
        /// accessor already running on the same control.
        /// </summary>
        [Browsable(true)]
        public new Borland.Vcl.TNotifyEvent OnClick 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                Borland.Vcl.TNotifyEvent result = base.OnClick;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnClick = value;
            }
        }

        /// <summary>
        /// Also runs under the instance lock, like the OnClick accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool result = base.stored_OnClick();
            return result;
        }

        [Browsable(true)]
        public new Borland.Vcl.TContextPopupEvent OnContextPopup 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                Borland.Vcl.TContextPopupEvent result = base.OnContextPopup;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnContextPopup = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TNotifyEvent OnDblClick 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                Borland.Vcl.TNotifyEvent result = base.OnDblClick;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDblClick = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TMouseEvent OnMouseDown 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                Borland.Vcl.TMouseEvent result = base.OnMouseDown;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnMouseDown = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TMouseMoveEvent OnMouseMove 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                Borland.Vcl.TMouseMoveEvent result = base.OnMouseMove;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnMouseMove = value;
            }
        }

        [Browsable(true)]
        public new Borland.Vcl.TMouseEvent OnMouseUp 
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                Borland.Vcl.TMouseEvent result = base.OnMouseUp;
                return result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnMouseUp = value;
            }
        }

        /// <summary>
        /// Converts NaN or either infinity into an OverflowException, so a bad intermediate value
        /// stops the computation instead of reaching an axis range or clip rectangle. A finite
        /// input, including zero or a negative number, is returned unchanged.
        /// </summary>
        private static double EnsureFinite(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
            {
                throw new OverflowException();
            }
            return Value;
        }

        /// <summary>
        /// The float overload does the same check for single-precision values, which are used by
        /// the clip-rectangle edges in ClipToPlotArea.
        /// </summary>
        private static float EnsureFinite(float Value)
        {
            if (float.IsNaN(Value) || float.IsInfinity(Value))
            {
                throw new OverflowException();
            }
            return Value;
        }

        /// <summary>
        /// Moves one axis by State.dIncrement, a fraction of the axis's full scroll range. The
        /// visible span is kept the same: linear span on linear axes, span in decades on log axes.
        /// The result is then clamped into ScrollStart..ScrollStop and applied through ZoomIn or
        /// SetStartStop.
        /// </summary>
        private static void ApplyAxisScroll([In] TRtGraph2D Self, [In] ref ScrollState State, RtAxis.TRtAxis AAxis)
        {
            double NewStart;
            double NewStop;
            double Increment;
            // On log axes the step is measured in decades. For example, with ScrollStart 1,
            // ScrollStop 1000 and dIncrement 0.1, Increment is 0.1 × 3 = 0.3 decades.
            if (AAxis.HasLogScaling)
            {
                // A twisted axis runs the other way on screen, so the same scroll gesture gives a
                // negative increment.
                if (AAxis.Twisted)
                {
                    Increment = EnsureFinite(-State.dIncrement * (Borland.Vcl.Units.Math.Log10(AAxis.ScrollStop) - Borland.Vcl.Units.Math.Log10(AAxis.ScrollStart)));
                }
                else
                {
                    Increment = EnsureFinite(State.dIncrement * (Borland.Vcl.Units.Math.Log10(AAxis.ScrollStop) - Borland.Vcl.Units.Math.Log10(AAxis.ScrollStart)));
                }
                // While pan-dragging, the exact increment is applied. With Start 10 and Increment
                // 0.3, log10 gives 1 + 0.3 = 1.3, so NewStart is about 19.95.
                if (Self.FPanDragging)
                {
                    NewStart = RtMath.Units.RtMath.Exp10(EnsureFinite(Borland.Vcl.Units.Math.Log10(AAxis.Start) + Increment));
                }
                else
                {
                    // For the three rounding modes the step is scaled slightly: 0.9999 for a
                    // forward step and 1.0001 for a backward one. On this log branch no rounding
                    // call follows, so only that scaling differs from the default case.
                    switch (AAxis.EndRounding)
                    {
                        case RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor:
                        case RtAxis.TRtAxisEndRounding.RndToMajor:
                        case RtAxis.TRtAxisEndRounding.RndToMinor:
                            if (Increment > 0f)
                            {
                                NewStart = RtMath.Units.RtMath.Exp10(EnsureFinite(Borland.Vcl.Units.Math.Log10(AAxis.Start) + Increment * 0.9999));
                            }
                            else
                            {
                                NewStart = RtMath.Units.RtMath.Exp10(EnsureFinite(Borland.Vcl.Units.Math.Log10(AAxis.Start) + Increment * 1.0001));
                            }
                            break;
                        default:
                            NewStart = RtMath.Units.RtMath.Exp10(EnsureFinite(Borland.Vcl.Units.Math.Log10(AAxis.Start) + Increment));
                            break;
                    }
                }
                // The lower bound is checked first. The upper-bound check below can move NewStart
                // down again to keep the span.
                if (NewStart < AAxis.ScrollStart)
                {
                    NewStart = AAxis.ScrollStart;
                }
                // LogSpan is taken from the current range before moving, so the new range covers
                // the same number of decades. For example, Start 10 and Stop 100 give a LogSpan of
                // 1.
                double LogSpan = EnsureFinite(Borland.Vcl.Units.Math.Log10(AAxis.Stop) - Borland.Vcl.Units.Math.Log10(AAxis.Start));
                NewStop = RtMath.Units.RtMath.Exp10(EnsureFinite(Borland.Vcl.Units.Math.Log10(NewStart) + LogSpan));
                // When the shifted stop passes ScrollStop, the range is pinned to ScrollStop and
                // the start is recomputed one LogSpan below it.
                if (NewStop > AAxis.ScrollStop)
                {
                    NewStop = AAxis.ScrollStop;
                    NewStart = RtMath.Units.RtMath.Exp10(EnsureFinite(Borland.Vcl.Units.Math.Log10(NewStop) - LogSpan));
                }
            }
            else
            {
                // On linear axes the step is measured in axis units. With ScrollStart 0,
                // ScrollStop 100 and dIncrement 0.1, Increment is 10, or -10 on a twisted axis.
                if (AAxis.Twisted)
                {
                    Increment = EnsureFinite(-State.dIncrement * (AAxis.ScrollStop - AAxis.ScrollStart));
                }
                else
                {
                    Increment = EnsureFinite(State.dIncrement * (AAxis.ScrollStop - AAxis.ScrollStart));
                }
                // Pan-dragging applies the raw step. For example, Start 20 and Stop 40 move to 30
                // and 50.
                if (Self.FPanDragging)
                {
                    NewStart = EnsureFinite(AAxis.Start + Increment);
                }
                else
                {
                    switch (AAxis.EndRounding)
                    {
                        case RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor:
                        case RtAxis.TRtAxisEndRounding.RndToMajor:
                        case RtAxis.TRtAxisEndRounding.RndToMinor:
                            // The step is scaled to 0.9999 or 1.0001 of its size before RoundEnd,
                            // so the rounded start lands on the grid value next to the one reached
                            // by the raw step.
                            if (Increment > 0f)
                            {
                                NewStart = EnsureFinite(AAxis.Start + Increment * 0.9999);
                            }
                            else
                            {
                                NewStart = EnsureFinite(AAxis.Start + Increment * 1.0001);
                            }
                            // Only RndToMajor passes true as the last argument.
                            // RndToMajorZoomToMinor passes false here, the same as RndToMinor.
                            NewStart = AAxis.RoundEnd(NewStart, true, AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor);
                            break;
                        default:
                            NewStart = EnsureFinite(AAxis.Start + Increment);
                            break;
                    }
                }
                if (NewStart < AAxis.ScrollStart)
                {
                    NewStart = AAxis.ScrollStart;
                }
                // Keeps the linear span from the current Start and Stop. For example, a span of 20
                // from NewStart 30 gives NewStop 50.
                NewStop = EnsureFinite(NewStart + (AAxis.Stop - AAxis.Start));
                // For example, with Start 85, Stop 95 and Increment 10, NewStop would be 105. It
                // is pinned to 100, and NewStart becomes 100 − 95 + 85 = 90.
                if (NewStop > AAxis.ScrollStop)
                {
                    NewStop = AAxis.ScrollStop;
                    NewStart = EnsureFinite(NewStop - AAxis.Stop + AAxis.Start);
                    // After being pinned at ScrollStop, the start is rounded again unless the user
                    // is dragging. Dragging keeps the exact offset that follows the mouse.
                    if (!Self.FPanDragging)
                    {
                        switch (AAxis.EndRounding)
                        {
                            case RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor:
                            case RtAxis.TRtAxisEndRounding.RndToMajor:
                            case RtAxis.TRtAxisEndRounding.RndToMinor:
                                NewStart = AAxis.RoundEnd(NewStart, true, AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor);
                                break;
                        }
                    }
                }
            }
            // dZoom picks the call that takes the new range: ZoomIn when it is set, SetStartStop
            // otherwise. The computed NewStart and NewStop are the same either way.
            if (State.dZoom)
            {
                AAxis.ZoomIn(NewStart, NewStop);
            }
            else
            {
                AAxis.SetStartStop(NewStart, NewStop);
            }
        }

        /// <summary>
        /// Starts from the whole client rectangle and, for every axis marked IsClipped, pulls an
        /// edge in to the drawing area on each side where the axis's visible range hides data.
        /// Start &gt; ValuesStart means data lies below Start, and Stop &lt; ValuesStop means data
        /// lies above Stop.
        /// </summary>
        private static void ClipToPlotArea([In] ref CanvasHolder Holder, [In] TRtGraph2D Self)
        {
            float ClipLeft = Self.ClientRect.Left;
            float ClipTop = Self.ClientRect.Top;
            float ClipRight = Self.ClientRect.Right;
            float ClipBottom = Self.ClientRect.Bottom;
            // Edges only ever move in to drawing-area edges. If several axes clip the same side,
            // they set the same value, so the order of axes does not change the result.
            for (int i = 0; i <= Self.FAxes.Count - 1; i++)
            {
                RtAxis.TRtAxis axis = Self.FAxes.get_Items(i) as RtAxis.TRtAxis;
                if (axis.IsClipped)
                {
                    // On a twisted horizontal axis Start is drawn at the right. Values cut off
                    // below Start therefore clip the right edge, and values beyond Stop clip the
                    // left edge.
                    if (axis.Twisted)
                    {
                        if (axis.Horizontal)
                        {
                            if (axis.Start > axis.ValuesStart)
                            {
                                ClipRight = EnsureFinite(Self.FDrawingArea.X + Self.FDrawingArea.Width);
                            }
                            if (axis.Stop < axis.ValuesStop)
                            {
                                ClipLeft = Self.FDrawingArea.X;
                            }
                        }
                        else
                        {
                            // Vertical twisted axis. Start is drawn at the top, so values below it
                            // clip the top edge and values above Stop clip the bottom.
                            if (axis.Start > axis.ValuesStart)
                            {
                                ClipTop = Self.FDrawingArea.Y;
                            }
                            if (axis.Stop < axis.ValuesStop)
                            {
                                ClipBottom = EnsureFinite(Self.FDrawingArea.Y + Self.FDrawingArea.Height);
                            }
                        }
                    }
                    else if (axis.Horizontal)
                    {
                        // On a normal horizontal axis Start is at the left. For example, Start 10
                        // with ValuesStart 0 moves ClipLeft to FDrawingArea.X.
                        if (axis.Start > axis.ValuesStart)
                        {
                            ClipLeft = Self.FDrawingArea.X;
                        }
                        if (axis.Stop < axis.ValuesStop)
                        {
                            ClipRight = EnsureFinite(Self.FDrawingArea.X + Self.FDrawingArea.Width);
                        }
                    }
                    else
                    {
                        // On a normal vertical axis Start is at the bottom. Hidden low values clip
                        // the bottom edge and hidden high values clip the top edge.
                        if (axis.Start > axis.ValuesStart)
                        {
                            ClipBottom = EnsureFinite(Self.FDrawingArea.Y + Self.FDrawingArea.Height);
                        }
                        if (axis.Stop < axis.ValuesStop)
                        {
                            ClipTop = Self.FDrawingArea.Y;
                        }
                    }
                }
            }
            // Intersect combines the rectangle with any clip already on the canvas, so this call
            // can only shrink the drawable region.
            Holder.Canvas.SetClip(RectangleF.FromLTRB(ClipLeft, ClipTop, ClipRight, ClipBottom), System.Drawing.Drawing2D.CombineMode.Intersect);
        }

        /// <summary>
        /// Draws AGraph into the metafile graphics, then draws each visible TRtMovable and
        /// TRtRichLabel child at its own position. Other child controls are skipped. FDoingImage
        /// and FDoingMetafile are set on AGraph only for the duration of the drawing and cleared at
        /// the end.
        /// </summary>
        private static void PaintToMetafile([In] ref MetaCanvasHolder Holder, [In] TRtGraph2D Self, TRtGraph2D AGraph)
        {
            AGraph.FDoingImage = true;
            // The metafile flag is taken from Self, not forced on, so AGraph draws in the same
            // mode as the graph that started the export.
            AGraph.FDoingMetafile = Self.FDoingMetafile;
            AGraph.PaintGr(Holder.dMeta);
            // Keeps a copy of the transform in effect after the graph has been drawn, so each
            // child offset starts from it and offsets do not add up from one child to the next.
            System.Drawing.Drawing2D.Matrix matrix = Holder.dMeta.Transform.Clone();
            for (int i = 0; i <= AGraph.ControlCount - 1; i++)
            {
                Holder.dMeta.Transform = matrix;
                Borland.Vcl.TControl control = AGraph.get_Controls(i);
                // Shifts the origin to the child's Left/Top, so the child's PaintGr can draw in
                // its own local coordinates.
                Holder.dMeta.TranslateTransform(control.Left, control.Top);
                if (control is RtMarkers.TRtMovable)
                {
                    RtMarkers.TRtMovable mObj = (RtMarkers.TRtMovable)control;
                    if (mObj.Visible)
                    {
                        mObj.PaintGr(Holder.dMeta);
                    }
                }
                else if (control is TRtRichLabel)
                {
                    TRtRichLabel mObj2 = (TRtRichLabel)control;
                    if (mObj2.Visible)
                    {
                        mObj2.PaintGr(Holder.dMeta);
                    }
                }
            }
            // Puts the saved transform back on the graphics before the copy is freed. The caller's
            // drawing continues without the last child's offset.
            Holder.dMeta.Transform = matrix;
            TObjectHelper.Free(matrix);
            AGraph.FDoingImage = false;
            AGraph.FDoingMetafile = false;
        }

        /// <summary>
        /// Lowers Holder.Result to the smallest Left among axes positioned on the left. The caller
        /// seeds Result, and Result stays unchanged if no axis is on the left. For example, a seed
        /// of 50 with left axes at 30 and 10 ends as 10.
        /// </summary>
        private static void GetLeftmostAxisEdge([In] ref ResultHolder Holder, TRtGraph2D AGraph)
        {
            for (int i = 0; i <= AGraph.FAxes.Count - 1; i++)
            {
                RtAxis.TRtAxis axis = AGraph.FAxes.get_Items(i) as RtAxis.TRtAxis;
                if (axis.Position == RtAxis.TRtAxisPosition.Left && axis.Left < Holder.Result)
                {
                    Holder.Result = axis.Left;
                }
            }
        }
        #endregion
    }
}
