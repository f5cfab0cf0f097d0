/*
 * Publishes the axis range, end handling, rounding, extra-exponent limits and spacing settings as
 * designer-visible properties, and sends every write through a Set method. It adds three events
 * that each hold at most one handler, and re-exposes several inherited control properties. The
 * static helpers work on an axis instance passed as Self during label layout. Two size tests
 * estimate whether a given count of labels fits the available length. PlaceCaption positions the
 * caption record, and AddNumberLabel measures each number label, grows the running maximum label
 * extents and appends the label to FAxLabels. PlaceCaption reads those maxima when numbers are
 * visible, so the caption offset reflects only the labels already added.
 */
namespace RtAxis
{
    using System;

    public partial class TRtAxis : Borland.Vcl.TGraphicControl
    {
        /// <summary>
        /// Reads the field directly, but writes go through SetMasterAxis, so any side effect of
        /// linking axes happens there and not in this property.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public RtAxis.TRtAxis MasterAxis
        {
            get
            {
                RtAxis.TRtAxis result = default(RtAxis.TRtAxis);
                result = this.FMasterAxis;
                return result;
            }
            set
            {
                this.SetMasterAxis(value);
            }
        }
        
        /// <summary>
        /// Start and Stop follow the same pattern: the getter returns the backing field and the
        /// setter defers to SetStart or SetStop, which may adjust other state.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public double Start
        {
            get
            {
                double result = default(double);
                result = this.FStart;
                return result;
            }
            set
            {
                this.SetStart(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public double Stop
        {
            get
            {
                double result = default(double);
                result = this.FStop;
                return result;
            }
            set
            {
                this.SetStop(value);
            }
        }
        
        /// <summary>
        /// The end settings for both ends and the rounding mode are stored in fields, but they
        /// change only through their Set methods.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public RtAxis.TRtAxisEnd StartEnd
        {
            get
            {
                RtAxis.TRtAxisEnd result = default(RtAxis.TRtAxisEnd);
                result = this.FStartEnd;
                return result;
            }
            set
            {
                this.SetStartEnd(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public RtAxis.TRtAxisEnd StopEnd
        {
            get
            {
                RtAxis.TRtAxisEnd result = default(RtAxis.TRtAxisEnd);
                result = this.FStopEnd;
                return result;
            }
            set
            {
                this.SetStopEnd(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public RtAxis.TRtAxisEndRounding EndRounding
        {
            get
            {
                RtAxis.TRtAxisEndRounding result = default(RtAxis.TRtAxisEndRounding);
                result = this.FEndRounding;
                return result;
            }
            set
            {
                this.SetEndRounding(value);
            }
        }
        
        /// <summary>
        /// Upper and lower thresholds for the extra exponent. Like the other settings here, a write
        /// always goes through a setter rather than straight to the field.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public double MaxForExtraExponent
        {
            get
            {
                double result = default(double);
                result = this.FMaxForExtraExponent;
                return result;
            }
            set
            {
                this.SetMaxForExtraExponent(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public double MinForExtraExponent
        {
            get
            {
                double result = default(double);
                result = this.FMinForExtraExponent;
                return result;
            }
            set
            {
                this.SetMinForExtraExponent(value);
            }
        }
        
        /// <summary>
        /// The spacing properties below are floats. The first three read their backing fields,
        /// while DistanceNumbersCaption and DistanceToBorder read through Get methods.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float DistanceValuesAxis
        {
            get
            {
                float result = default(float);
                result = this.FDistanceValuesAxis;
                return result;
            }
            set
            {
                this.SetDistanceValuesAxis(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public float DistanceAxisLabels
        {
            get
            {
                float result = default(float);
                result = this.FDistanceAxisLabels;
                return result;
            }
            set
            {
                this.SetDistanceAxisLabels(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public float DistanceAxisExtraExponent
        {
            get
            {
                float result = default(float);
                result = this.FDistanceAxisExtraExponent;
                return result;
            }
            set
            {
                this.SetDistanceAxisExtraExponent(value);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this getter calls GetDistanceNumbersCaption instead of returning
        /// a field. PlaceCaption reads it through this property, so the caption offset always comes
        /// from that method.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float DistanceNumbersCaption
        {
            get
            {
                float result = default(float);
                result = this.GetDistanceNumbersCaption();
                return result;
            }
            set
            {
                this.SetDistanceNumbersCaption(value);
            }
        }
        
        /// <summary>
        /// Also computed through a getter method instead of a stored field, so reading it may
        /// return something other than the last value written.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public float DistanceToBorder
        {
            get
            {
                float result = default(float);
                result = this.GetDistanceToBorder();
                return result;
            }
            set
            {
                this.SetDistanceToBorder(value);
            }
        }

        /// <summary>
        /// The accessors lock on the instance (MethodImplOptions.Synchronized), so a read or write
        /// of the handler field is serialised with the other synchronized members of this object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public RtAxis.TRtScaleLabelEventHandler get_OnGetScaleLabel()
        {
            RtAxis.TRtScaleLabelEventHandler result = default(RtAxis.TRtScaleLabelEventHandler);
            result = this.mGetScaleLabel;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetScaleLabel(RtAxis.TRtScaleLabelEventHandler Value)
        {
            this.mGetScaleLabel = Value;
        }

        /// <summary>
        /// Holds a single handler, not a multicast list. Add overwrites whatever is stored, so
        /// subscribing twice keeps only the second handler. Remove clears the field only when the
        /// given delegate is the same object as the stored one, because the cast to object makes
        /// this a reference comparison. A separately created delegate to the same method therefore
        /// does not unsubscribe.
        /// </summary>
        public event RtAxis.TRtScaleLabelEventHandler OnGetScaleLabel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnGetScaleLabel(value);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Reference comparison against the stored delegate. A mismatch is silently ignored
                // and the current handler stays.
                if (this.get_OnGetScaleLabel() == (object)value)
                {
                    this.set_OnGetScaleLabel(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnGetTicks()
        {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = this.mGetTicks;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetTicks(Borland.Vcl.TNotifyEvent Value)
        {
            this.mGetTicks = Value;
        }

        /// <summary>
        /// Same single-handler rule as OnGetScaleLabel: a second add replaces the first, and remove
        /// works only with the identical delegate instance.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnGetTicks
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnGetTicks(value);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnGetTicks() == (object)value)
                {
                    this.set_OnGetTicks(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnCalculated()
        {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = this.mCalculated;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCalculated(Borland.Vcl.TNotifyEvent Value)
        {
            this.mCalculated = Value;
        }

        /// <summary>
        /// Also single-handler with replace-on-add and reference-matched remove. The field behind
        /// it is mCalculated.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnCalculated
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnCalculated(value);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnCalculated() == (object)value)
                {
                    this.set_OnCalculated(null);
                }
            }
        }

        /// <summary>
        /// Hides the inherited Align only to attach designer attributes. Reads and writes pass
        /// straight to base.Align with no extra logic.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short) 0)]
        public new Borland.Vcl.TAlign Align
        {
            get
            {
                Borland.Vcl.TAlign result = default(Borland.Vcl.TAlign);
                result = base.Align;
                return result;
            }
            set
            {
                base.Align = value;
            }
        }
        
        /// <summary>
        /// Anchors, ShowHint and Visible are redeclared as accessor and stored-check methods that
        /// forward to the base members unchanged. Designer streaming keeps the base storage rules.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public new Borland.Vcl.TAnchors get_Anchors()
        {
            Borland.Vcl.TAnchors result = default(Borland.Vcl.TAnchors);
            result = base.Anchors;
            return result;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public new void set_Anchors(Borland.Vcl.TAnchors Value)
        {
            base.Anchors = Value;
        }

        /// <summary>
        /// Forwards the inherited decision on whether Anchors is written when the component is
        /// streamed.
        /// </summary>
        public new bool stored_Anchors()
        {
            bool result = default(bool);
            result = base.stored_Anchors();
            return result;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public new bool get_ShowHint()
        {
            bool result = default(bool);
            result = base.ShowHint;
            return result;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        public new bool stored_ShowHint()
        {
            bool result = default(bool);
            result = base.stored_ShowHint();
            return result;
        }

        /// <summary>
        /// Redeclared for the attributes only. The value lives in the base control.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short) (-1))]
        public new bool ParentShowHint
        {
            get
            {
                bool result = default(bool);
                result = base.ParentShowHint;
                return result;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }
        
        /// <summary>
        /// Same pass-through for ParentFont. The Font that AddNumberLabel copies into each label
        /// record comes from the base control.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short) (-1))]
        public new bool ParentFont
        {
            get
            {
                bool result = default(bool);
                result = base.ParentFont;
                return result;
            }
            set
            {
                base.ParentFont = value;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public new bool get_Visible()
        {
            bool result = default(bool);
            result = base.Visible;
            return result;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        public new bool stored_Visible()
        {
            bool result = default(bool);
            result = base.stored_Visible();
            return result;
        }

        /// <summary>
        /// Forces the class constructor of RtAxis.Units.RtAxis to run before any static member of
        /// this class is used, so its static state is initialised first.
        /// </summary>
        static TRtAxis()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
        }

        /// <summary>
        /// Estimates whether Value labels of nominal length dLen, plus spacing, overflow dSize. Any
        /// Value of 1000 or more is treated as overflowing without computing anything.
        /// </summary>
        private static bool NumberLabelExceedsSize([System.Runtime.InteropServices.In] RtAxis.TRtAxis Self, [System.Runtime.InteropServices.In] ref RtAxis.AxisLength length, double Value)
        {
            bool result = default(bool);
            int count = default(int);
            if (Value < 1000.0)
            {
                // The count is one more than the system routine's result for Value + 0.5. Example:
                // if that routine yields 4, count is 5.
                count = (int)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(Value + 0.5) + 1);
                // Each label counts as 0.48 of dLen, and each of the count - 1 gaps counts as 120
                // scaled by FLabelDistanceFactor. With count 5, dLen 100 and factor 1 that is 240
                // + 480 = 720, which exceeds a dSize below 720.
                result = (count * length.dLen * 0.48 + (double)(120 * (count - 1)) * Self.FLabelDistanceFactor) > length.dSize;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Counterpart test asking whether labels of length dLab fit strictly inside dSize. There
        /// is no +1 on the count, the gap constant is 70 rather than 120, and there is no upper
        /// guard on Value.
        /// </summary>
        private static bool LabelBelowSize([System.Runtime.InteropServices.In] RtAxis.TRtAxis Self, [System.Runtime.InteropServices.In] ref RtAxis.AxisLabelSize labelSize, double Value)
        {
            bool result = default(bool);
            int count = (int)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(Value + 0.5));
            // Example: count 3, dLab 200 and factor 1 give 600 + 140 = 740, so the result is true
            // only when dSize is greater than 740. Equality counts as not fitting.
            result = (count * labelSize.dLab + (double)(70 * (count - 1)) * Self.FLabelDistanceFactor) < labelSize.dSize;
            return result;
        }

        /// <summary>
        /// Builds a sample label text for Num and asks ApproxLen to estimate its length. Which text
        /// is used depends only on whether the scaling is Log.
        /// </summary>
        private static double ApproxLabelLength([System.Runtime.InteropServices.In] RtAxis.TRtAxis Self, double Num)
        {
            double result = default(double);
            if (Self.FScaling == RtAxis.TRtAxisScaling.Log)
            {
                // With Log scaling the text is the plain float formatting of Num.
                result = Self.ApproxLen(Num, Borland.Vcl.Units.SysUtils.FloatToStr(Num));
            }
            else
            {
                // Otherwise the text is "10" followed by the rounded base-10 logarithm. For
                // example, Num 1000 gives Log10 3 and the text "103". If the rounded logarithm is
                // not finite or does not fit a long, the checked cast throws OverflowException.
                result = Self.ApproxLen(Num, "10" + Borland.Vcl.Units.SysUtils.IntToStr(checked((long)(System.Math.Round(Borland.Vcl.Units.Math.Log10(Num))))));
            }
            return result;
        }

        /// <summary>
        /// Returns how far ATest must increase to reach a multiple of AMod. Example: AMod 5 and
        /// ATest 12 give remainder 2, so the result is 3; ATest 10 gives 0. An AMod of zero throws
        /// DivideByZeroException.
        /// </summary>
        private static int DistanceToNextMultiple(int AMod, int ATest)
        {
            int result = default(int);
            // C# remainder takes the sign of ATest. For example, ATest -3 with AMod 5 gives
            // remainder -3 and a result of 8.
            int remainder = ATest % AMod;
            if (remainder == 0)
            {
                result = 0;
            }
            else
            {
                result = AMod - remainder;
            }
            return result;
        }

        /// <summary>
        /// Sets the caption record's angle, position and anchor alignment from the axis side, the
        /// caption alignment and the label line held in shift. A position or alignment outside the
        /// handled cases leaves the corresponding coordinate and alignment as they were.
        /// </summary>
        private static void PlaceCaption([System.Runtime.InteropServices.In] ref RtAxis.AxisShift shift, [System.Runtime.InteropServices.In] RtAxis.TRtAxis Self)
        {
            // The caption is drawn flat on horizontal axes, or on vertical axes when the
            // horizontal-caption flag is set. Otherwise it is rotated 90 degrees.
            if (Self.Horizontal || Self.FHorizontalCaptionOnVerticalAxis)
            {
                Self.FCaptionRec.Angle = 0.0F;
            }
            else
            {
                Self.FCaptionRec.Angle = 90.0F;
            }

            // Each side moves the caption outward from the label line: down for Bottom, left for
            // Left, up for Top and right for Right.
            switch (Self.FPosition)
            {
                case RtAxis.TRtAxisPosition.Bottom:
                    // With numbers shown, the caption clears them by the caption gap plus the
                    // tallest number label so far. Without numbers it sits on the label line
                    // itself.
                    if (Self.FNumbersVisible)
                    {
                        Self.FCaptionRec.Y = (float)(shift.dLabY + Self.DistanceNumbersCaption + Self.FMaxNumberLabelHeight);
                    }
                    else
                    {
                        Self.FCaptionRec.Y = (float)(shift.dLabY);
                    }
                        
                    // On a horizontal axis, left, right and centre alignment anchor the caption at
                    // the axis start, end or midpoint. The Top* alignments make the text hang
                    // below that point.
                    switch (Self.FCaptionAlignment)
                    {
                        case Borland.Vcl.TAlignment.taLeftJustify:
                            Self.FCaptionRec.X = Self.FAxLeft;
                            Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            break;
                        
                        case Borland.Vcl.TAlignment.taRightJustify:
                            Self.FCaptionRec.X = Self.FAxLeft + Self.FAxLength;
                            Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
                            break;
                        
                        case Borland.Vcl.TAlignment.taCenter:
                            Self.FCaptionRec.X = (float)(Self.FAxLeft + Self.FAxLength / 2.0);
                            Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopCenter;
                            break;
                    }
                        
                    break;
                
                // On a vertical axis the number labels' maximum width, not height, sets how far
                // the caption is pushed out.
                case RtAxis.TRtAxisPosition.Left:
                    if (Self.FNumbersVisible)
                    {
                        Self.FCaptionRec.X = (float)(shift.dLabX - Self.DistanceNumbersCaption - Self.FMaxNumberLabelWidth);
                    }
                    else
                    {
                        Self.FCaptionRec.X = (float)(shift.dLabX);
                    }
                        
                    // For vertical axes, left-justified means the lower end of the axis (FAxTop +
                    // FAxLength) and right-justified means FAxTop. The alignment chosen also
                    // depends on whether the caption is rotated.
                    switch (Self.FCaptionAlignment)
                    {
                        // A horizontal caption is anchored at its bottom right, so it ends at the
                        // axis bottom on the outer side. A rotated caption uses BottomLeft.
                        case Borland.Vcl.TAlignment.taLeftJustify:
                            Self.FCaptionRec.Y = Self.FAxTop + Self.FAxLength;
                            if (Self.FHorizontalCaptionOnVerticalAxis)
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;
                            }
                            else
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
                            }
                                
                            break;
                        
                        case Borland.Vcl.TAlignment.taRightJustify:
                            Self.FCaptionRec.Y = Self.FAxTop;
                            if (Self.FHorizontalCaptionOnVerticalAxis)
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
                            }
                            else
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;
                            }
                                
                            break;
                        
                        // Centres on the axis midpoint. A horizontal caption is right-aligned
                        // against the offset line so it extends away from the axis.
                        case Borland.Vcl.TAlignment.taCenter:
                            Self.FCaptionRec.Y = (float)(Self.FAxTop + Self.FAxLength / 2.0);
                            if (Self.FHorizontalCaptionOnVerticalAxis)
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.MiddleRight;
                            }
                            else
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomCenter;
                            }
                                
                            break;
                    }
                        
                    break;
                
                // Mirror of Bottom: the offset is subtracted, and the Bottom* alignments keep the
                // text above its anchor point.
                case RtAxis.TRtAxisPosition.Top:
                    if (Self.FNumbersVisible)
                    {
                        Self.FCaptionRec.Y = (float)(shift.dLabY - Self.DistanceNumbersCaption - Self.FMaxNumberLabelHeight);
                    }
                    else
                    {
                        Self.FCaptionRec.Y = (float)(shift.dLabY);
                    }
                        
                    switch (Self.FCaptionAlignment)
                    {
                        case Borland.Vcl.TAlignment.taLeftJustify:
                            Self.FCaptionRec.X = Self.FAxLeft;
                            Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
                            break;
                        
                        case Borland.Vcl.TAlignment.taRightJustify:
                            Self.FCaptionRec.X = Self.FAxLeft + Self.FAxLength;
                            Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;
                            break;
                        
                        case Borland.Vcl.TAlignment.taCenter:
                            Self.FCaptionRec.X = (float)(Self.FAxLeft + Self.FAxLength / 2.0);
                            Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomCenter;
                            break;
                    }
                        
                    break;
                
                // Mirror of Left. The offset is added, and the horizontal-caption alignments use
                // the Left variants so the text extends away from the axis.
                case RtAxis.TRtAxisPosition.Right:
                    if (Self.FNumbersVisible)
                    {
                        Self.FCaptionRec.X = (float)(shift.dLabX + Self.DistanceNumbersCaption + Self.FMaxNumberLabelWidth);
                    }
                    else
                    {
                        Self.FCaptionRec.X = (float)(shift.dLabX);
                    }
                        
                    // The anchor ends match the Left case, but the alignments are mirrored because
                    // the caption now lies on the right of the labels.
                    switch (Self.FCaptionAlignment)
                    {
                        case Borland.Vcl.TAlignment.taLeftJustify:
                            Self.FCaptionRec.Y = Self.FAxTop + Self.FAxLength;
                            if (Self.FHorizontalCaptionOnVerticalAxis)
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
                            }
                            else
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            }
                                
                            break;
                        
                        case Borland.Vcl.TAlignment.taRightJustify:
                            Self.FCaptionRec.Y = Self.FAxTop;
                            if (Self.FHorizontalCaptionOnVerticalAxis)
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                            }
                            else
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
                            }
                                
                            break;
                        
                        case Borland.Vcl.TAlignment.taCenter:
                            Self.FCaptionRec.Y = (float)(Self.FAxTop + Self.FAxLength / 2.0);
                            if (Self.FHorizontalCaptionOnVerticalAxis)
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.MiddleLeft;
                            }
                            else
                            {
                                Self.FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopCenter;
                            }
                                
                            break;
                    }
                        
                    break;
            }
        }

        /// <summary>
        /// Creates and positions one number label at APos along the axis, updates the running
        /// maximum label extents and appends the label record to FAxLabels.
        /// </summary>
        private static void AddNumberLabel([System.Runtime.InteropServices.In] ref RtAxis.AxisShift shift, [System.Runtime.InteropServices.In] RtAxis.TRtAxis Self, [RtRichLabel.TRtRichCaption()] string ACaption, double AValue, double APos)
        {
            RtRichLabel.TRtRichCaptionRec rec = default(RtRichLabel.TRtRichCaptionRec);
            System.Drawing.Graphics graphics = default(System.Drawing.Graphics);
            RtAxis.TRtScaleLabelEventArgs args = default(RtAxis.TRtScaleLabelEventArgs);
            float labelHeight;
            float labelWidth;
            // A set handler may replace the caption text. The args are passed by ref, and only
            // Caption is read back, so a changed Value has no effect here.
            if (Self.mGetScaleLabel != null)
            {
                args.Value = AValue;
                args.Caption = ACaption;
                Self.mGetScaleLabel(Self, ref args);
                ACaption = args.Caption;
            }
                
            rec.Caption = ACaption;
            // MiddleCenter alignment makes rec.X and rec.Y the label centre, which is why the
            // later steps move it by half the label extent.
            rec.Align = RtRichLabel.TRtContentAlignment.MiddleCenter;
            rec.Font = Self.Font;
            rec.FColorOverride = 0;
            rec.Angle = Self.FRubricsAngle;
            // A Graphics object is created on the canvas device context just for measuring and
            // freed right after ParseForSize has filled in Width and Height.
            graphics = System.Drawing.Graphics.FromHdc((System.IntPtr)(int)Self.Canvas.Handle);
            rec.ParseForSize(graphics, null);
            Borland.Delphi.TObjectHelper.Free(graphics);
            // Bounding box of the rotated label from the stored sine and cosine factors. Example:
            // a 40 by 10 label with FRubricsSin 1 and FRubricsCos 0 gets labelHeight 40 and
            // labelWidth 10.
            labelHeight = rec.Width * Self.FRubricsSin + rec.Height * Self.FRubricsCos;
            labelWidth = rec.Width * Self.FRubricsCos + rec.Height * Self.FRubricsSin;
            // Horizontal axes place the label at APos along X on the label line dLabY. Vertical
            // axes swap the roles.
            if (Self.Horizontal)
            {
                rec.X = (float)(APos);
                rec.Y = (float)(shift.dLabY);
            }
            else
            {
                rec.X = (float)(shift.dLabX);
                rec.Y = (float)(APos);
            }
                
            // The maxima only grow in this method and nothing here lowers them. PlaceCaption uses
            // them to keep the caption clear of the widest and tallest labels.
            if (labelHeight > Self.FMaxNumberLabelHeight)
            {
                Self.FMaxNumberLabelHeight = labelHeight;
            }
                
            if (labelWidth > Self.FMaxNumberLabelWidth)
            {
                Self.FMaxNumberLabelWidth = labelWidth;
            }
                
            // When shifting is on, the label moves along the axis by the shift amount, corrected
            // by half its extent. The direction depends on whether the rubric angle is in an odd
            // or even quadrant, and opposite sides use opposite signs.
            if (shift.dShifted)
            {
                switch (Self.FPosition)
                {
                    case RtAxis.TRtAxisPosition.Bottom:
                        {
                            // A quadrant value other than 1 to 4 leaves X unshifted.
                            int quadrant = RtMath.Units.RtMath.Quadrant(Self.FRubricsAngle);
                            switch (quadrant)
                            {
                                case 1:
                                case 3:
                                    rec.X = (float)(rec.X + shift.dShiftSin - labelWidth * 0.5);
                                    break;
                                
                                case 2:
                                case 4:
                                    rec.X = (float)(rec.X - shift.dShiftSin + labelWidth * 0.5);
                                    break;
                            }
                                
                        }

                        break;
                    
                    // Vertical sides shift along Y using dShiftCos and half the label height, with
                    // the signs reversed relative to the horizontal sides.
                    case RtAxis.TRtAxisPosition.Left:
                        {
                            int quadrant = RtMath.Units.RtMath.Quadrant(Self.FRubricsAngle);
                            switch (quadrant)
                            {
                                case 1:
                                case 3:
                                    rec.Y = (float)(rec.Y - shift.dShiftCos + labelHeight * 0.5);
                                    break;
                                
                                case 2:
                                case 4:
                                    rec.Y = (float)(rec.Y + shift.dShiftCos - labelHeight * 0.5);
                                    break;
                            }
                                
                        }

                        break;
                    
                    // Signs are the reverse of the Bottom case for the same quadrants.
                    case RtAxis.TRtAxisPosition.Top:
                        {
                            int quadrant = RtMath.Units.RtMath.Quadrant(Self.FRubricsAngle);
                            switch (quadrant)
                            {
                                case 1:
                                case 3:
                                    rec.X = (float)(rec.X - shift.dShiftSin + labelWidth * 0.5);
                                    break;
                                
                                case 2:
                                case 4:
                                    rec.X = (float)(rec.X + shift.dShiftSin - labelWidth * 0.5);
                                    break;
                            }
                                
                        }

                        break;
                    
                    // Signs are the reverse of the Left case for the same quadrants.
                    case RtAxis.TRtAxisPosition.Right:
                        {
                            int quadrant = RtMath.Units.RtMath.Quadrant(Self.FRubricsAngle);
                            switch (quadrant)
                            {
                                case 1:
                                case 3:
                                    rec.Y = (float)(rec.Y + shift.dShiftCos - labelHeight * 0.5);
                                    break;
                                
                                case 2:
                                case 4:
                                    rec.Y = (float)(rec.Y - shift.dShiftCos + labelHeight * 0.5);
                                    break;
                            }
                                
                        }

                        break;
                }
                    
            }
                
            // Moves the centre outward by half the label extent so the inner edge rests on the
            // label line. Example: Bottom with dLabY 100 and labelHeight 20 gives Y 110, so the
            // label spans 100 to 120.
            switch (Self.FPosition)
            {
                case RtAxis.TRtAxisPosition.Bottom:
                    rec.Y = (float)(rec.Y + labelHeight * 0.5);
                    break;
                
                case RtAxis.TRtAxisPosition.Left:
                    rec.X = (float)(rec.X - labelWidth * 0.5);
                    break;
                
                case RtAxis.TRtAxisPosition.Top:
                    rec.Y = (float)(rec.Y - labelHeight * 0.5);
                    break;
                
                case RtAxis.TRtAxisPosition.Right:
                    rec.X = (float)(rec.X + labelWidth * 0.5);
                    break;
            }
                
            // The record is appended, so FAxLabels keeps the order in which labels were added.
            Self.FAxLabels.Add(rec);
        }
    }

}
