/*
 * TRtAxis is a graphic control that draws an axis. The code shown here keeps the axis's rubric
 * labels in step with a data-set field, stores and measures the axis caption with undo support,
 * estimates how much room a number label needs, and chooses date/time tick spacing for a span. The
 * database path has two steps. The setters and DBChanged only raise the FDBModified flag through
 * DBModified. UpdateDB later reads every record into FRubrics and clears the flag, while FSetting
 * blocks re-entry during the scan. GetDtParameters uses ApproxLen and the control's Width or
 * Height to move from finer to coarser date/time steps.
 */
namespace RtAxis
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using RtDateTime.Units;
    using RtLocalize.Units;
    using RtRichLabel;
    using RtUndoStack;
    using RtVectors;

    [TUnitNameAttribute("RtAxis")]
    public partial class TRtAxis : TGraphicControl
    {
        internal bool FValuesRounded;
        internal bool FAutoSize;
        internal bool FAutoTickParts;
        internal bool FNumbersVisible;
        internal bool FTwisted;
        internal bool FIsSlaveAxis;
        internal bool FRecalculate;
        internal bool FRedoRange;
        /// <summary>
        /// When true, a vertical axis measures its caption with the caption record's Width and
        /// Height unswapped, as a horizontal axis does (see CaptionHeight and CaptionWidth).
        /// </summary>
        internal bool FHorizontalCaptionOnVerticalAxis;
        internal bool FTicksPointToData;
        internal bool FAdditionalExponent;
        internal bool FMajorForeColor;
        internal bool FMinorForeColor;
        internal bool FOwnsRubrics;
        /// <summary>
        /// When false, CaptionHeight and CaptionWidth both return 0, whatever the caption text is.
        /// </summary>
        internal bool FCaptionVisible;
        internal bool FHasLogScaling;
        internal TRtRichCaptionRec FExtraExponentRec;
        /// <summary>
        /// Holds the caption text, which SetCaption stores right-trimmed, together with the Width
        /// and Height that the caption-size methods read.
        /// </summary>
        internal TRtRichCaptionRec FCaptionRec;
        internal TAlignment FCaptionAlignment;
        internal double FSlaveSlope;
        internal double FSlaveOffset;
        internal double FStart;
        internal double FStop;
        internal double FInitialStart;
        internal double FInitialStop;
        internal double FLastStart;
        internal double FLastStop;
        internal double FValuesStart;
        internal double FValuesStop;
        internal double FMaxForExtraExponent;
        internal double FMinForExtraExponent;
        internal double FLogToNormalScalingLevel;
        internal double FMovingSlitWidth;
        internal double FMovingSlitIncrement;
        internal double FNormalizeConst;
        internal double FLogStart;
        internal double FLogStop;
        internal double FTickPart;
        internal double FMajorTickPart;
        internal double FLabelPart;
        internal float FTickThick;
        internal float FMajorThick;
        internal float FAxisThick;
        internal float FTickLength;
        internal float FMajorTickLength;
        internal float FAxLength;
        internal float FAxLeft;
        internal float FAxTop;
        internal float FMaxNumberLabelHeight;
        internal float FMaxNumberLabelWidth;
        /// <summary>
        /// Font size that ApproxLen scales by to estimate label extents: 2.5 times it across a
        /// label, and 1.6 times it per character along a label.
        /// </summary>
        internal float FFontSize;
        /// <summary>
        /// FRubricsSin and FRubricsCos weight the two label extents in ApproxLen, so a turned label
        /// can be measured along either axis direction.
        /// </summary>
        internal float FRubricsSin;
        internal float FRubricsCos;
        internal float FRubricsAngle;
        internal TRtAxis FMasterAxis;
        internal TRtAxisPosition FPosition;
        /// <summary>
        /// DBModified compares this with TRtAxisScaling.Rubrics to decide whether a data change
        /// must call Modified at once.
        /// </summary>
        internal TRtAxisScaling FScaling;
        internal int FTickColor;
        internal int FMajorTickColor;
        internal int FForeColor;
        internal TRtAxisEnd FStartEnd;
        internal TRtAxisEnd FStopEnd;
        internal TRtAxisEndRounding FEndRounding;
        internal int FMaxExponent;
        internal int FRangeExponent;
        internal int FDisplayDigits;
        internal int FExtraDigits;
        internal int FZoomIdx;
        internal float FCaptionDistanceAfter;
        internal float FCaptionDistanceBefore;
        internal float FDistanceAxisLabels;
        internal float FDistanceValuesAxis;
        internal float FDistanceAxisExtraExponent;
        internal float FLabelDistanceFactor;
        internal TRtSingleVector FTicks;
        internal TRtRichCaptionRecVector FAxLabels;
        internal TRtBooleanVector FMajorTick;
        /// <summary>
        /// String list that UpdateDB rebuilds from the linked field, with one entry per record, in
        /// record order.
        /// </summary>
        internal TStrings FRubrics;
        internal TRtDtParameters FDtParameters;
        internal TRtSecParameters FSecParameters;
        /// <summary>
        /// The month, day, hour, minute, second and millisecond format strings below are what
        /// GetDtParameters places in Result.Format for the region it settles on. The chosen format
        /// is also used to build the sample label that gets measured.
        /// </summary>
        internal string FShortMonthFormat;
        internal string FLongMonthFormat;
        internal string FDayFormat;
        internal string FDayAndHourFormat;
        internal string FMinuteFormat;
        internal string FSecondFormat;
        internal string FMilliSecondFormat;
        /// <summary>
        /// Optional handler that may replace a label's text before ApproxLen measures it. The value
        /// being labelled is passed in with the text.
        /// </summary>
        internal TRtScaleLabelEventHandler mGetScaleLabel;
        internal TNotifyEvent mGetTicks;
        internal TNotifyEvent mCalculated;
        internal TNotifyEvent mOldRubrixChanged;
        internal TNotifyEvent mOldRubrixChanging;
        /// <summary>
        /// True while rubric text should be read from the data link. The data-field and data-source
        /// setters set it, SetDataSource clears it for a null source, and UpdateDB clears it when
        /// the link is incomplete.
        /// </summary>
        internal bool FDBData;
        /// <summary>
        /// Re-entrancy guard. UpdateDB holds it true while it walks the data set, and DBChanged,
        /// UpdateDB and FontChanged each do nothing while it is set.
        /// </summary>
        internal bool FSetting;
        /// <summary>
        /// Pending-rebuild flag. DBModified raises it and UpdateDB lowers it, so repeated change
        /// notifications cost a single rebuild.
        /// </summary>
        internal bool FDBModified;
        /// <summary>
        /// Link to the data source and field. UpdateDB reads its DataSet and Field to fill
        /// FRubrics.
        /// </summary>
        internal TRtListLink FDataLink;

        public double[] FLabelParts;
        public double[] FMajorParts;
        public double[] FMinorParts;
        public TList FRelatedSeries;
        /// <summary>
        /// Optional undo stack. When set, SetCaption pushes the old caption onto it, and
        /// SetUndoStack hands the same stack to FArrowPoint.
        /// </summary>
        internal TRtUndoStack FUndoStack;
        /// <summary>
        /// SetUndoStack writes to this object's UndoStack, so it must already exist before an undo
        /// stack is assigned.
        /// </summary>
        internal RtStyles.TRtAxisArrowPoint FArrowPoint;
        internal TRtDoubleVector FLastZoomStart;
        internal TRtDoubleVector FLastZoomStop;
        internal bool Disposed_;

        /// <summary>
        /// Marks the rubric list as stale. Only a Rubrics-scaled axis calls Modified here, because
        /// rubric text matters only for that scaling. For other scalings the flag just waits for
        /// UpdateDB.
        /// </summary>
        internal void DBModified()
        {
            FDBModified = true;
            if (FScaling == TRtAxisScaling.Rubrics)
            {
                this.Modified();
            }
        }

        internal string GetDataField()
        {
            string Result = default;
            Result = FDataLink.FieldName;
            return Result;
        }

        /// <summary>
        /// Changing the field name switches the axis to data-driven rubrics and marks them stale.
        /// UpdateDB reads the new field's values later.
        /// </summary>
        internal void SetDataField(string Value)
        {
            FDataLink.FieldName = Value;
            FDBData = true;
            this.DBModified();
        }

        internal TDataSource GetDataSource()
        {
            TDataSource Result = default;
            Result = FDataLink.DataSource;
            return Result;
        }

        /// <summary>
        /// Assigns the data source and switches data-driven rubrics on or off according to whether
        /// a source was given.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            try
            {
                // The assignment is skipped only when the link's data source is fixed and the
                // component is still loading. At all other times the new source is passed through.
                if (!FDataLink.DataSourceFixed || (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
                {
                    FDataLink.DataSource = Value;
                }
            }
            catch (Exception)
            {
            }

            // The flags are updated even if the assignment above was skipped or threw, because the
            // exception is discarded.
            if (Value != null)
            {
                FDBData = true;
                this.DBModified();
                // Registers for free notification, so this component is told when the data source
                // is freed.
                Value.FreeNotification(this);
            }
            else
            {
                // A null source stops data-driven rubrics. FRubrics keeps whatever it last held.
                FDBData = false;
            }
        }

        /// <summary>
        /// Change notification from the data link. It only marks the rubrics stale, and the actual
        /// read happens in UpdateDB.
        /// </summary>
        internal void DBChanged(object Sender)
        {
            // All five tests must pass. The component is not being destroyed, rubrics are
            // data-driven, no rebuild is already pending, UpdateDB is not walking the records
            // (FSetting), and a data set is attached. Without the FSetting test, the cursor moves
            // made by UpdateDB could mark the list stale again.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0 && FDBData &&
                !FDBModified && !FSetting && FDataLink.DataSet != null)
            {
                this.DBModified();
            }
        }

        /// <summary>
        /// Rebuilds FRubrics from the linked field when a rebuild is pending. After each call the
        /// pending flag is cleared, unless the record walk throws.
        /// </summary>
        internal void UpdateDB()
        {
            if (FDBData && FDBModified && !FSetting)
            {
                // Every link in the chain must be present. Otherwise data-driven rubrics are
                // switched off (see the else branch) rather than read from a partial link.
                if (FDataLink != null && FDataLink.DataSource != null && FDataLink.DataSet != null && FDataLink.Field != null)
                {
                    TDataSet ds = FDataLink.DataSet;
                    // An inactive data set, or one whose controls are already disabled, is not
                    // read. The pending flag below is still cleared, so a later change
                    // notification or setter is needed to trigger another rebuild.
                    if (ds.Active && !ds.ControlsDisabled())
                    {
                        // The old entries are dropped before reading, so the list ends up with
                        // exactly one entry per record.
                        FRubrics.Clear();
                        // Grows the capacity once to the record count, so adding records one by
                        // one does not reallocate repeatedly.
                        if (FRubrics.Capacity < FDataLink.DataSet.RecordCount)
                        {
                            FRubrics.Capacity = FDataLink.DataSet.RecordCount;
                        }

                        // Raised before any cursor movement, so change notifications caused by
                        // First and Next are ignored by DBChanged.
                        FSetting = true;
                        bool OldPos;
                        // The current position is saved so the walk can restore it. A zero
                        // bookmark means there was no position to save.
                        IntPtr s_position = ds.GetBookmark();
                        OldPos = s_position != IntPtr.Zero;
                        try
                        {
                            // Controls are detached during the walk, so bound controls are not
                            // refreshed for every record visited.
                            ds.DisableControls();
                            ds.First();
                            while (!(ds.Eof))
                            {
                                // A null field adds an empty string instead of being skipped,
                                // which keeps rubric indexes aligned with record order. For
                                // example, three records whose middle value is null give "a", "",
                                // "c".
                                if (FDataLink.Field.IsNull)
                                {
                                    FRubrics.Add("");
                                }
                                else
                                {
                                    FRubrics.Add(FDataLink.Field.AsString);
                                }

                                ds.Next();
                            }

                            // Returns to the saved record, or to the last record when no bookmark
                            // was obtained.
                            if (OldPos)
                            {
                                ds.GotoBookmark(s_position);
                            }
                            else
                            {
                                // Without a bookmark, the cursor is left on the last record, the
                                // record the walk ended on.
                                ds.Last();
                            }

                        }
                        finally
                        {
                            // The cleanup runs even if reading a field throws. It frees the
                            // bookmark, reattaches the controls and drops the guard, so later
                            // notifications are handled again.
                            ds.FreeBookmark(ref s_position);
                            ds.EnableControls();
                            FSetting = false;
                        }
                    }
                }
                else
                {
                    // An incomplete link turns data-driven rubrics off, so DBChanged and later
                    // UpdateDB calls stop acting until a setter switches them back on.
                    FDBData = false;
                }

                // Cleared whether or not records were actually read, including when the data set
                // was inactive.
                FDBModified = false;
            }
        }

        /// <summary>
        /// Replaces the undo stack only when the value differs, registers for free notification on
        /// the new stack, and passes the same stack on to the arrow point.
        /// </summary>
        internal void SetUndoStack(TRtUndoStack Value)
        {
            if (!object.Equals(Value, FUndoStack))
            {
                FUndoStack = Value;
                // A null value skips registration, but the null still reaches FArrowPoint on the
                // next line.
                Value?.FreeNotification(this);
                FArrowPoint.UndoStack = FUndoStack;
            }
        }

        /// <summary>
        /// When the font changes outside loading and outside an UpdateDB walk, the axis stops
        /// following the parent and desktop fonts. An explicit font change therefore sticks.
        /// </summary>
        internal void FontChanged(object Sender)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !FSetting)
            {
                this.ParentFont = false;
                this.DesktopFont = false;
            }
        }

        /// <summary>
        /// Requests a repaint only while the control has a parent. Without a parent, no repaint is
        /// requested.
        /// </summary>
        internal void DoInvalidate()
        {
            if (this.Parent != null)
            {
                this.Invalidate();
            }
        }

        [return: TRtRichCaption()]
        internal string GetCaption()
        {
            string Result = default;
            Result = FCaptionRec.Caption;
            return Result;
        }

        /// <summary>
        /// Sets the caption text. Undo is recorded first, so the stack captures the value before
        /// the change.
        /// </summary>
        internal void SetCaption([TRtRichCaption()] string Value)
        {
            // The undo entry is labelled with the localized "axis caption" resource and names the
            // Caption property.
            if (FUndoStack != null)
            {
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize), "RtLocalize:sAxisCaption"), "Caption");
            }

            // Trailing whitespace is removed before storing. For example, "Time  " is stored as
            // "Time", which also keeps the measured size free of trailing blanks.
            FCaptionRec.Caption = SysUtils.TrimRight(Value);
            // The caption is re-parsed after every change, so the caption record stays consistent
            // with the new text.
            this.ParseCaption();
        }

        /// <summary>
        /// Extent of the caption across the axis, which is used for layout. It is 0 when the
        /// caption is hidden or empty.
        /// </summary>
        internal float CaptionHeight()
        {
            float Result = default;
            if (FCaptionVisible && !string.IsNullOrEmpty(Caption))
            {
                // A horizontal axis, or a vertical one that keeps its caption horizontal, uses the
                // record's Height. Otherwise the Width is used, since the caption is then measured
                // as if turned through a right angle.
                if (Horizontal || FHorizontalCaptionOnVerticalAxis)
                {
                    Result = FCaptionRec.Height;
                }
                else
                {
                    Result = FCaptionRec.Width;
                }
            }
            else
            {
                Result = 0;
            }

            return Result;
        }

        /// <summary>
        /// The mirror of CaptionHeight. It gives the caption's extent along the axis, is 0 when
        /// hidden or empty, and swaps Width and Height under the same condition.
        /// </summary>
        internal float CaptionWidth()
        {
            float Result = default;
            if (FCaptionVisible && !string.IsNullOrEmpty(Caption))
            {
                if (Horizontal || FHorizontalCaptionOnVerticalAxis)
                {
                    Result = FCaptionRec.Width;
                }
                else
                {
                    Result = FCaptionRec.Height;
                }
            }
            else
            {
                Result = 0;
            }

            return Result;
        }

        /// <summary>
        /// Estimates, in the units of FFontSize, how much room a label needs along the axis
        /// direction. It does this from the character count, not from measured text, and the result
        /// feeds the date/time spacing tests.
        /// </summary>
        internal float ApproxLen(double Val, string dS)
        {
            float Result = default;
            float FlatLength = default;
            float dL = default;
            // The handler can change the text, so the estimate reflects the label that will
            // actually be shown. The rewritten text is what gets measured below.
            if (mGetScaleLabel != null)
            {
                TRtScaleLabelEventArgs TextArgs;
                TextArgs.Value = Val;
                TextArgs.Caption = dS;
                mGetScaleLabel(this, ref TextArgs);
                dS = TextArgs.Caption;
            }

            // FlatLength is the label's extent across its text (2.5 times the font size), and dL
            // is its extent along the text (1.6 times the font size per character). A null string
            // counts as zero characters.
            FlatLength = ((float)(FFontSize * 2.5));
            dL = ((float)((double)FFontSize * (dS == null ? 0 : dS.Length) * 1.6));
            // Worked example: a font size of 8 and the text "12:30" give dL = 8*5*1.6 = 64 and
            // FlatLength = 20. With FRubricsCos = 1 and FRubricsSin = 0, a horizontal axis needs
            // 64, while a vertical one gets 64*0 + 20*1 = 20.
            if (Horizontal)
            {
                Result = ((float)(dL * FRubricsCos + FlatLength * FRubricsSin));
            }
            else
            {
                Result = ((float)(dL * FRubricsSin + FlatLength * FRubricsCos));
            }

            return Result;
        }

        /// <summary>
        /// Chooses the date/time tick layout for the span from AStart to AStop. It starts at
        /// millisecond ticks and moves to coarser steps through second, minute, hour, day, month
        /// and year regions until NumberLabelExceedsSize stops reporting true. The result carries
        /// the major and minor regions, the label format, LabelMod, MajorMod and Increment.
        /// </summary>
        internal TRtDtParameters GetDtParameters(double AStart, double AStop)
        {
            TRtDtParameters Result = default;
            string s = default;
            double D = default;
            double D1 = default;
            AxisLength Len = default;
            int Factor = default;
            int Step = default;
            // D is the span treated as days. The code converts it to milliseconds, seconds,
            // minutes and hours with the RtDateTime helpers, and divides it by 30.5 for months and
            // by 365 for years.
            D = (double)RtDateTime.DateTimeSpan((TDateTime)AStart, (TDateTime)AStop);
            // The available length is the control's width for a horizontal axis and its height for
            // a vertical one.
            if (Horizontal)
            {
                Len.dSize = base.Width;
            }
            else
            {
                Len.dSize = base.Height;
            }

            // Finest layout: millisecond ticks with labels every 5 units, major ticks every 5, and
            // a minor step of 1. This result is returned unchanged when the first test does not
            // report true.
            Result.MajorRgn = TRtDtRegion.MilliSecond;
            Result.MinorRgn = TRtDtRegion.MilliSecond;
            Result.Format = FMilliSecondFormat;
            Result.Increment = 1;
            Result.MajorMod = 5;
            Result.LabelMod = 5;
            // A sample label is built by formatting AStop in the current format, and its estimated
            // length is stored in Len. The sample is re-measured whenever the format changes
            // further down.
            RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
            Len.dLen = this.ApproxLen(AStop, s);
            // D1 holds the span in the unit of the current minor region. In most steps the divisor
            // passed to NumberLabelExceedsSize equals the LabelMod being tried, so the quotient is
            // the approximate number of labels. For example, 2 seconds = 2000 ms gives 2000/5 =
            // 400 labels.
            D1 = RtDateTime.TotalMilliSeconds(D);
            if (NumberLabelExceedsSize(this, ref Len, D1 / 5.0))
            {
                Result.LabelMod = 10;
                if (NumberLabelExceedsSize(this, ref Len, D1 / 10.0))
                {
                    Result.LabelMod = 20;
                    Result.MajorMod = 10;
                    Result.Increment = 2;
                    if (NumberLabelExceedsSize(this, ref Len, D1 / 20.0))
                    {
                        // The loop tries label spacings of 50, 100, 200 and 500 ms in turn. Step
                        // cycles 50 to 10 (with Factor multiplied by 10), then 10 to 20, then 20
                        // to 50. After 500 has been tried, Factor reaches 100 and the loop stops.
                        Step = 50;
                        Factor = 1;
                        // Each pass tests the spacing Step*Factor and advances to the next one
                        // only when the test reports true.
                        while (Factor < 100 && NumberLabelExceedsSize(this, ref Len, D1 / (Step * Factor)))
                        {
                            switch (Step)
                            {
                                case 10:
                                    Step = 20;
                                    break;
                                case 20:
                                    Step = 50;
                                    break;
                                default:
                                    if (Step == 50)
                                    {
                                        Step = 10;
                                        Factor = Factor * 10;
                                    }

                                    break;
                            }
                        }

                        // When Factor is still below 100, the spacing Step*Factor fitted. Example:
                        // stopping at Step 20 with Factor 10 gives LabelMod 200, MajorMod 200 and
                        // Increment 20. Stopping at Step 50 with Factor 1 gives LabelMod 50,
                        // MajorMod 20 and Increment 5.
                        if (Factor < 100)
                        {
                            switch (Step)
                            {
                                case 10:
                                    Result.LabelMod = Factor * 10;
                                    Result.MajorMod = Factor * 5;
                                    break;
                                case 20:
                                    Result.LabelMod = Factor * 20;
                                    Result.MajorMod = Result.LabelMod;
                                    break;
                                default:
                                    if (Step == 50)
                                    {
                                        Result.LabelMod = Factor * 50;
                                        Result.MajorMod = Factor * 20;
                                    }

                                    break;
                            }

                            // Integer division: the minor step is one tenth of the label spacing,
                            // for example 500 ms labels give a 50 ms increment.
                            Result.Increment = Result.LabelMod / 10;
                        }
                        else
                        {
                            // Every millisecond spacing up to 500 ms failed, so major ticks move
                            // to seconds. The minor unit stays milliseconds, with labels every
                            // 1000 ms, major ticks every 500 ms, and a 100 ms step.
                            Result.MajorRgn = TRtDtRegion.Second;
                            Result.Format = FSecondFormat;
                            Result.LabelMod = 1000;
                            Result.MajorMod = 500;
                            Result.Increment = 100;
                            // D1 is now in seconds, so the test below divides by 1, 2 and 5 while
                            // LabelMod holds 1000, 2000 and 5000 ms.
                            D1 = RtDateTime.TotalSeconds(D);
                            RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
                            Len.dLen = this.ApproxLen(AStop, s);
                            if (NumberLabelExceedsSize(this, ref Len, D1))
                            {
                                Result.LabelMod = 2000;
                                Result.MajorMod = 1000;
                                Result.Increment = 100;
                                if (NumberLabelExceedsSize(this, ref Len, D1 / 2.0))
                                {
                                    Result.LabelMod = 5000;
                                    Result.MajorMod = 2500;
                                    Result.Increment = 500;
                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 5.0))
                                    {
                                        // From here the minor region is also seconds, so LabelMod
                                        // and MajorMod count whole seconds (10, 20, then 30)
                                        // instead of milliseconds.
                                        Result.MinorRgn = TRtDtRegion.Second;
                                        Result.LabelMod = 10;
                                        Result.MajorMod = 5;
                                        Result.Increment = 1;
                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 10.0))
                                        {
                                            Result.LabelMod = 20;
                                            Result.MajorMod = 10;
                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 20.0))
                                            {
                                                Result.LabelMod = 30;
                                                Result.MajorMod = 10;
                                                Result.Increment = 2;
                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 30.0))
                                                {
                                                    // Major ticks move to minutes while D1 stays in
                                                    // seconds, so label spacings of 60, 120 and 300 are
                                                    // tested as seconds.
                                                    Result.MajorRgn = TRtDtRegion.Minute;
                                                    // A span of at most one day uses the minute format,
                                                    // and a longer span uses the day-and-hour format so
                                                    // that labels also show the day.
                                                    if (D <= 1)
                                                    {
                                                        Result.Format = FMinuteFormat;
                                                    }
                                                    else
                                                    {
                                                        Result.Format = FDayAndHourFormat;
                                                    }

                                                    RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
                                                    Len.dLen = this.ApproxLen(AStop, s);
                                                    Result.LabelMod = 60;
                                                    Result.MajorMod = 30;
                                                    Result.Increment = 5;
                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 60.0))
                                                    {
                                                        Result.LabelMod = 120;
                                                        Result.MajorMod = 60;
                                                        Result.Increment = 10;
                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 120.0))
                                                        {
                                                            Result.LabelMod = 300;
                                                            Result.MajorMod = 300;
                                                            Result.Increment = 30;
                                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 300.0))
                                                            {
                                                                // The minor unit becomes minutes and D1 is converted
                                                                // to match. Label spacings of 10, 15, 30, 60 and 180
                                                                // minutes are then tried in turn.
                                                                Result.MinorRgn = TRtDtRegion.Minute;
                                                                D1 = RtDateTime.TotalMinutes(D);
                                                                Result.LabelMod = 10;
                                                                Result.MajorMod = 5;
                                                                Result.Increment = 1;
                                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 10.0))
                                                                {
                                                                    Result.LabelMod = 15;
                                                                    Result.MajorMod = 5;
                                                                    Result.Increment = 1;
                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 15.0))
                                                                    {
                                                                        Result.LabelMod = 30;
                                                                        Result.MajorMod = 15;
                                                                        Result.Increment = 5;
                                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 30.0))
                                                                        {
                                                                            Result.LabelMod = 60;
                                                                            Result.MajorMod = 15;
                                                                            Result.Increment = 5;
                                                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 60.0))
                                                                            {
                                                                                Result.LabelMod = 180;
                                                                                Result.MajorMod = 60;
                                                                                Result.Increment = 15;
                                                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 180.0))
                                                                                {
                                                                                    // Both regions become hours, with D1 in hours.
                                                                                    // Labels come every 6 hours first, then 12, 24 and
                                                                                    // 48. For example, a 4-day span is 96 hours, which
                                                                                    // gives 96/6 = 16 labels at the first test.
                                                                                    Result.MajorRgn = TRtDtRegion.Hour;
                                                                                    Result.MinorRgn = TRtDtRegion.Hour;
                                                                                    D1 = RtDateTime.TotalHours(D);
                                                                                    Result.LabelMod = 6;
                                                                                    Result.MajorMod = 3;
                                                                                    Result.Increment = 1;
                                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 6.0))
                                                                                    {
                                                                                        // Coarser hour spacings switch to the day-and-hour
                                                                                        // format, and then to the day-only format,
                                                                                        // re-measuring the sample each time because the
                                                                                        // label text gets longer or shorter.
                                                                                        Result.Format = FDayAndHourFormat;
                                                                                        RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
                                                                                        Len.dLen = this.ApproxLen(AStop, s);
                                                                                        Result.LabelMod = 12;
                                                                                        Result.MajorMod = 6;
                                                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 12.0))
                                                                                        {
                                                                                            Result.Format = FDayFormat;
                                                                                            RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
                                                                                            Len.dLen = this.ApproxLen(AStop, s);
                                                                                            Result.LabelMod = 24;
                                                                                            Result.MajorMod = 12;
                                                                                            Result.Increment = 3;
                                                                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 24.0))
                                                                                            {
                                                                                                Result.LabelMod = 48;
                                                                                                Result.MajorMod = 24;
                                                                                                Result.Increment = 6;
                                                                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 48.0))
                                                                                                {
                                                                                                    // Both regions become days and D1 is the span in
                                                                                                    // days. This step tests D1/7 with LabelMod 1 and
                                                                                                    // MajorMod 7, and the next tests D1/14 with LabelMod
                                                                                                    // 2.
                                                                                                    Result.MajorRgn = TRtDtRegion.Day;
                                                                                                    Result.MinorRgn = TRtDtRegion.Day;
                                                                                                    D1 = D;
                                                                                                    Result.LabelMod = 1;
                                                                                                    Result.MajorMod = 7;
                                                                                                    Result.Increment = 1;
                                                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 7.0))
                                                                                                    {
                                                                                                        Result.LabelMod = 2;
                                                                                                        Result.MajorMod = 7;
                                                                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 14.0))
                                                                                                        {
                                                                                                            // Major ticks move to months using the long month
                                                                                                            // format, and D1 becomes the span in months of 30.5
                                                                                                            // days, while the minor region is still days.
                                                                                                            Result.MajorRgn = TRtDtRegion.Month;
                                                                                                            Result.Format = FLongMonthFormat;
                                                                                                            D1 = D / 30.5;
                                                                                                            // The long-month length is taken from a fixed wide
                                                                                                            // sample string and raised by half, rather than from
                                                                                                            // AStop, so the test allows room for the longest
                                                                                                            // month name.
                                                                                                            Len.dLen = this.ApproxLen(AStop, "February 9999") * 1.5;
                                                                                                            Result.LabelMod = 1;
                                                                                                            Result.MajorMod = 1;
                                                                                                            Result.Increment = 1;
                                                                                                            if (NumberLabelExceedsSize(this, ref Len, D1))
                                                                                                            {
                                                                                                                // When long month names do not fit, the short month
                                                                                                                // format is measured from AStop and tested with the
                                                                                                                // same month count.
                                                                                                                Result.Format = FShortMonthFormat;
                                                                                                                RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
                                                                                                                Len.dLen = this.ApproxLen(AStop, s);
                                                                                                                if (NumberLabelExceedsSize(this, ref Len, D1))
                                                                                                                {
                                                                                                                    RtDateTime.MyDateTimeToString(ref s, Result.Format, (TDateTime)AStop);
                                                                                                                    Len.dLen = this.ApproxLen(AStop, s);
                                                                                                                    // The minor unit becomes months, with labels every 3
                                                                                                                    // months and then every 6.
                                                                                                                    Result.MinorRgn = TRtDtRegion.Month;
                                                                                                                    Result.LabelMod = 3;
                                                                                                                    Result.MajorMod = 3;
                                                                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 3.0))
                                                                                                                    {
                                                                                                                        Result.LabelMod = 6;
                                                                                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 6.0))
                                                                                                                        {
                                                                                                                            // Major ticks move to years. The sample label is
                                                                                                                            // AStop's year number, while the minor region stays
                                                                                                                            // months. LabelMod 1 and MajorMod 12 are tested with
                                                                                                                            // D1/12, and then LabelMod 2 with D1/24.
                                                                                                                            Len.dLen = this.ApproxLen(AStop, SysUtils.IntToStr(DateUtils.YearOf((TDateTime)AStop)));
                                                                                                                            Result.MajorRgn = TRtDtRegion.Year;
                                                                                                                            Result.LabelMod = 1;
                                                                                                                            Result.MajorMod = 12;
                                                                                                                            Result.Increment = 1;
                                                                                                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 12.0))
                                                                                                                            {
                                                                                                                                Result.LabelMod = 2;
                                                                                                                                Result.MajorMod = 12;
                                                                                                                                Result.Increment = 3;
                                                                                                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 24.0))
                                                                                                                                {
                                                                                                                                    // Both regions become years, with D1 = D/365. For
                                                                                                                                    // example, a 3650-day span gives 10 years, and the
                                                                                                                                    // first test divides that by 5.
                                                                                                                                    Result.MinorRgn = TRtDtRegion.Year;
                                                                                                                                    D1 = D / 365.0;
                                                                                                                                    Result.LabelMod = 5;
                                                                                                                                    Result.MajorMod = 5;
                                                                                                                                    Result.Increment = 1;
                                                                                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 5.0))
                                                                                                                                    {
                                                                                                                                        Result.LabelMod = 10;
                                                                                                                                        Result.MajorMod = 5;
                                                                                                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 10.0))
                                                                                                                                        {
                                                                                                                                            Result.LabelMod = 20;
                                                                                                                                            Result.MajorMod = 10;
                                                                                                                                            Result.Increment = 2;
                                                                                                                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 20.0))
                                                                                                                                            {
                                                                                                                                                Result.LabelMod = 25;
                                                                                                                                                Result.MajorMod = 25;
                                                                                                                                                Result.Increment = 5;
                                                                                                                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 25.0))
                                                                                                                                                {
                                                                                                                                                    Result.LabelMod = 50;
                                                                                                                                                    Result.MajorMod = 25;
                                                                                                                                                    Result.Increment = 5;
                                                                                                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 50.0))
                                                                                                                                                    {
                                                                                                                                                        Result.LabelMod = 100;
                                                                                                                                                        Result.MajorMod = 50;
                                                                                                                                                        Result.Increment = 10;
                                                                                                                                                        if (NumberLabelExceedsSize(this, ref Len, D1 / 100.0))
                                                                                                                                                        {
                                                                                                                                                            Result.LabelMod = 200;
                                                                                                                                                            Result.MajorMod = 100;
                                                                                                                                                            Result.Increment = 25;
                                                                                                                                                            if (NumberLabelExceedsSize(this, ref Len, D1 / 200.0))
                                                                                                                                                            {
                                                                                                                                                                Result.LabelMod = 500;
                                                                                                                                                                Result.MajorMod = 250;
                                                                                                                                                                Result.Increment = 50;
                                                                                                                                                                if (NumberLabelExceedsSize(this, ref Len, D1 / 500.0))
                                                                                                                                                                {
                                                                                                                                                                    Result.LabelMod = 1000;
                                                                                                                                                                    Result.MajorMod = 500;
                                                                                                                                                                    Result.Increment = 100;
                                                                                                                                                                    // Largest tested spacing is 1000 years. When even
                                                                                                                                                                    // that test reports true, labels fall back to every
                                                                                                                                                                    // 2000 years without another test, and Increment
                                                                                                                                                                    // stays at 100.
                                                                                                                                                                    if (NumberLabelExceedsSize(this, ref Len, D1 / 1000.0))
                                                                                                                                                                    {
                                                                                                                                                                        Result.LabelMod = 2000;
                                                                                                                                                                        Result.MajorMod = 1000;
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Result always holds the last layout assigned, which is the first one whose test did
            // not report true, or the 2000-year fallback.
            return Result;
        }
    }
}
