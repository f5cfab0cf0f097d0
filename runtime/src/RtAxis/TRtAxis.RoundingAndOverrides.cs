/*
 * Snaps axis values to tick boundaries, maps axis ranges onto a 0 to 10000 scroll scale, rescales
 * the data of bound series at design time, and overrides control event hooks. DateTimeRound and
 * SecondsRound take a raw axis value and move it up or down to a boundary set by FDtParameters or
 * FSecParameters. ScrollRangeSize and ScrollPosition measure against the ScrollStart and
 * ScrollStop properties. GetScrollStart and GetScrollStop fall back from the first stored zoom
 * entry to FStart and FStop. The mouse, click and visibility overrides pass events on to a parent
 * TRtGraph2D, and font and visibility changes are pushed onto FUndoStack before they take effect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;
using DateUtils = Borland.Vcl.Units.DateUtils;

using RtRichLabel;
using RtVectors;
using RtSeries;
using RtArrows;
using RtBubbles;
using RtOHLC;
using RtGraph2D;

namespace RtAxis
{
    public partial class TRtAxis : TGraphicControl
    {
        /// <summary>
        /// Snaps a date-time value, passed as a double, to a tick boundary: toward later times when
        /// Up is set, earlier otherwise. It clamps to the SysUtils date range, then clears the
        /// fields that order after FDtParameters.MinorRgn one stage at a time. Finally it aligns
        /// the value to a multiple of MajorMod for major ticks or Increment for minor ones. The
        /// switch cases read field values from the latest decode.
        /// </summary>
        internal double DateTimeRound(double Value, bool Up, bool Major) {
            double result = default(double);
            TDateTime dt = (TDateTime)(Value);
            // Clamping keeps the later decode and increment calls inside the range SysUtils
            // accepts.
            if (dt < SysUtils.MinDateTime()) {
                dt = SysUtils.MinDateTime();
            }
            if (dt > SysUtils.MaxDateTime()) {
                dt = SysUtils.MaxDateTime();
            }
            ushort YearV = default(ushort);
            ushort MonthV = default(ushort);
            ushort DayV = default(ushort);
            ushort HourV = default(ushort);
            ushort MinuteV = default(ushort);
            ushort SecondV = default(ushort);
            ushort MSecondV = default(ushort);
            // The fields are decoded here and again after every adjustment because a carry can
            // change coarser fields. Rounding 10:59:59.500 up with MinorRgn Hour adds 500 ms to
            // give 11:00:00.000, and the fresh decode then sees seconds and minutes as zero, so
            // those stages are skipped.
            DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            // Each stage compares enum ordinals, so it runs only when MinorRgn orders before the
            // named region and the field is non-zero. For 250 ms, Up adds 750 to reach the next
            // whole second and Down subtracts 250.
            if (((byte)(FDtParameters.MinorRgn)) < ((byte)(TRtDtRegion.MilliSecond)) && MSecondV > 0) {
                if (Up) {
                    dt = RtDateTime.Units.RtDateTime.MyIncMilliSeconds(dt, 1000 - MSecondV);
                } else {
                    dt = RtDateTime.Units.RtDateTime.MyIncMilliSeconds(dt, -MSecondV);
                }
                DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            }
            // Seconds follow the same pattern with a base of 60: at 42 s, Up adds 18 and Down
            // subtracts 42.
            if (((byte)(FDtParameters.MinorRgn)) < ((byte)(TRtDtRegion.Second)) && SecondV > 0) {
                if (Up) {
                    dt = RtDateTime.Units.RtDateTime.MyIncSeconds(dt, 60 - SecondV);
                } else {
                    dt = RtDateTime.Units.RtDateTime.MyIncSeconds(dt, -SecondV);
                }
                DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            }
            // Minutes use a base of 60 like seconds.
            if (((byte)(FDtParameters.MinorRgn)) < ((byte)(TRtDtRegion.Minute)) && MinuteV > 0) {
                if (Up) {
                    dt = RtDateTime.Units.RtDateTime.MyIncMinutes(dt, 60 - MinuteV);
                } else {
                    dt = RtDateTime.Units.RtDateTime.MyIncMinutes(dt, -MinuteV);
                }
                DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            }
            // Hours use a base of 24, so rounding up from any hour after midnight lands on the
            // next day's midnight.
            if (((byte)(FDtParameters.MinorRgn)) < ((byte)(TRtDtRegion.Hour)) && HourV > 0) {
                if (Up) {
                    dt = RtDateTime.Units.RtDateTime.MyIncHours(dt, 24 - HourV);
                } else {
                    dt = RtDateTime.Units.RtDateTime.MyIncHours(dt, -HourV);
                }
                DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            }
            // Day-of-month is 1-based, so this stage triggers only above 1. Up moves to the first
            // of the next month: on the 15th of a 31-day month it adds 31 - 15 + 1 = 17 days. Down
            // subtracts 14 to reach the 1st.
            if (((byte)(FDtParameters.MinorRgn)) < ((byte)(TRtDtRegion.Day)) && DayV > 1) {
                if (Up) {
                    dt = DateUtils.IncDay(dt, DateUtils.DaysInMonth(dt) - DayV + 1);
                } else {
                    dt = DateUtils.IncDay(dt, -DayV + 1);
                }
                DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            }
            // Months are also 1-based. For May, Up adds 12 - 5 + 1 = 8 months to reach January of
            // the next year, and Down subtracts 4 to reach January.
            if (((byte)(FDtParameters.MinorRgn)) < ((byte)(TRtDtRegion.Month)) && MonthV > 1) {
                if (Up) {
                    dt = SysUtils.IncMonth(dt, 12 - MonthV + 1);
                } else {
                    dt = SysUtils.IncMonth(dt, -MonthV + 1);
                }
                DateUtils.DecodeDateTime(dt, out YearV, out MonthV, out DayV, out HourV, out MinuteV, out SecondV, out MSecondV);
            }
            // For major ticks with a month/day or year/month pairing, a major boundary is the
            // start of a month or year. The minor field is therefore reset to 1 instead of being
            // snapped to MajorMod. DayV and MonthV come from the last decode above.
            if (Major && FDtParameters.MajorRgn == TRtDtRegion.Month && FDtParameters.MinorRgn == TRtDtRegion.Day) {
                if (DayV > 1) {
                    if (Up) {
                        dt = DateUtils.IncDay(dt, DateUtils.DaysInMonth(dt) - DayV + 1);
                    } else {
                        dt = DateUtils.IncDay(dt, -DayV + 1);
                    }
                }
            } else if (Major && 
                        FDtParameters.MajorRgn == TRtDtRegion.Year && 
                        FDtParameters.MinorRgn == TRtDtRegion.Month)
            {
                if (MonthV > 1) {
                    if (Up) {
                        dt = SysUtils.IncMonth(dt, 12 - MonthV + 1);
                    } else {
                        dt = SysUtils.IncMonth(dt, -MonthV + 1);
                    }
                }
            } else {
                // Otherwise the step I2 is MajorMod for major ticks and Increment for minor ones.
                // A step of 0 or 1 leaves the value as the clearing stages left it. The field that
                // gets snapped is the MinorRgn field in both cases.
                int I2 = default(int);
                if (Major) {
                    I2 = FDtParameters.MajorMod;
                } else {
                    I2 = FDtParameters.Increment;
                }
                if (I2 > 1) {
                    if (Up) {
                        switch (FDtParameters.MinorRgn)
                        {
                            case TRtDtRegion.Year:
                                // The year is advanced only while YearV is below 9999 - I2, which
                                // keeps the result within the year range the calendar allows.
                                // DistanceToNextMultiple supplies the offset from the step and the
                                // current year.
                                if (YearV < 9999 - I2) {
                                    dt = DateUtils.IncYear(dt, DistanceToNextMultiple(I2, YearV));
                                }
                                break;
                            case TRtDtRegion.Month:
                                // MonthV - 1 makes months zero-based so that multiples align with
                                // January; the day case below uses DayV - 1 the same way.
                                dt = SysUtils.IncMonth(dt, DistanceToNextMultiple(I2, MonthV - 1));
                                break;
                            case TRtDtRegion.Day:
                                // A step of 7 days is treated as weeks. SysUtils.DayOfWeek returns
                                // 1 for Sunday, so n is 0 on Sunday and the date is kept;
                                // otherwise 7 - n days are added to reach the next Sunday.
                                if (I2 == 7) {
                                    int n = SysUtils.DayOfWeek(dt) - 1;
                                    if (n > 0) {
                                        dt = DateUtils.IncDay(dt, 7 - n);
                                    }
                                } else {
                                    dt = DateUtils.IncDay(dt, DistanceToNextMultiple(I2, DayV - 1));
                                }
                                break;
                            case TRtDtRegion.Hour:
                                // Hours, minutes and milliseconds are aligned within their own
                                // field, using DistanceToNextMultiple with I2 and the field value.
                                dt = RtDateTime.Units.RtDateTime.MyIncHours(dt, DistanceToNextMultiple(I2, HourV));
                                break;
                            case TRtDtRegion.Minute:
                                dt = RtDateTime.Units.RtDateTime.MyIncMinutes(dt, DistanceToNextMultiple(I2, MinuteV));
                                break;
                            case TRtDtRegion.Second:
                            {
                                // Seconds are aligned by the count since the start of the year, so
                                // a step that does not divide 60 still gives evenly spaced ticks
                                // across minute boundaries. At 100 s with a 30 s step, the
                                // remainder is 10, so 20 s are added to reach 120.
                                int m = (int)DateUtils.SecondOfTheYear(dt);
                                int restall = m % I2;
                                if (restall > 0) {
                                    dt = RtDateTime.Units.RtDateTime.MyIncSeconds(dt, I2 - restall);
                                }
                                break;
                            }
                            case TRtDtRegion.MilliSecond:
                                dt = RtDateTime.Units.RtDateTime.MyIncMilliSeconds(dt, DistanceToNextMultiple(I2, MSecondV));
                                break;
                        }
                    } else {
                        switch (FDtParameters.MinorRgn)
                        {
                            case TRtDtRegion.Year:
                                // Downward year snapping subtracts the remainder: 2023 with a step
                                // of 5 becomes 2020. Years not above I2 are left unchanged.
                                if (YearV > I2) {
                                    dt = DateUtils.IncYear(dt, -(YearV % I2));
                                }
                                break;
                            case TRtDtRegion.Month:
                                // With MonthV 5 and a step of 3, (5 - 1) % 3 = 1 month is
                                // subtracted, giving April, which lies on a three-month grid
                                // starting in January.
                                dt = SysUtils.IncMonth(dt, -((MonthV - 1) % I2));
                                break;
                            case TRtDtRegion.Day:
                                if (I2 == 7) {
                                    // Downward weekly snapping subtracts n days to reach the
                                    // preceding Sunday, or keeps the day when it is already
                                    // Sunday.
                                    int n = SysUtils.DayOfWeek(dt) - 1;
                                    if (n > 0) {
                                        dt = DateUtils.IncDay(dt, -n);
                                    }
                                } else {
                                    // Days stay aligned from the 1st: the 10th with a 4-day step
                                    // subtracts (10 - 1) % 4 = 1, giving the 9th.
                                    dt = DateUtils.IncDay(dt, -((DayV - 1) % I2));
                                }
                                break;
                            case TRtDtRegion.Hour:
                                // Hours, minutes and milliseconds subtract their remainder: 14:00
                                // with a 6-hour step subtracts 2 hours to reach 12:00.
                                dt = RtDateTime.Units.RtDateTime.MyIncHours(dt, -(HourV % I2));
                                break;
                            case TRtDtRegion.Minute:
                                dt = RtDateTime.Units.RtDateTime.MyIncMinutes(dt, -(MinuteV % I2));
                                break;
                            case TRtDtRegion.Second:
                            {
                                // Same year-relative alignment as the upward case: at 100 s with a
                                // 30 s step, 10 s are subtracted to give 90.
                                int m = (int)DateUtils.SecondOfTheYear(dt);
                                int restall = m % I2;
                                if (restall > 0) {
                                    dt = RtDateTime.Units.RtDateTime.MyIncSeconds(dt, -restall);
                                }
                                break;
                            }
                            case TRtDtRegion.MilliSecond:
                                dt = RtDateTime.Units.RtDateTime.MyIncMilliSeconds(dt, -(MSecondV % I2));
                                break;
                        }
                    }
                }
            }
            result = (double)(dt);
            return result;
        }

        /// <summary>
        /// Rounds a duration in seconds to a boundary in the unit set by FSecParameters.Rgn. The
        /// value is converted from seconds into days, hours or minutes, passed to RtMath RoundUp or
        /// RoundDown with Divisor and Exponent, and multiplied back into seconds. For example, 5400
        /// s with Rgn Hour becomes 1.5; if rounding gives 2, the result is 7200 s. A region other
        /// than these four leaves the result 0.
        /// </summary>
        internal double SecondsRound([In] double Value, [In] double Divisor, int Exponent, bool Up) {
            double result = default(double);
            double local = default(double);
            TRtDtRegion dtRgn = FSecParameters.Rgn;
            checked {
                switch (dtRgn)
                {
                    case TRtDtRegion.Day:
                    {
                        // The factor is 1 / 86400, the reciprocal of the multiplier used on the
                        // way back. Each conversion throws OverflowException when the product is
                        // not finite.
                        double scaled = (double)(Value * 1.1574074074074073e-05);
                        if (double.IsFinite(scaled)) {
                            local = scaled;
                        } else {
                            throw new OverflowException();
                        }
                        break;
                    }
                    case TRtDtRegion.Hour:
                    {
                        double scaled = (double)(Value * 0.0002777777777777778);
                        if (double.IsFinite(scaled)) {
                            local = scaled;
                        } else {
                            throw new OverflowException();
                        }
                        break;
                    }
                    case TRtDtRegion.Minute:
                    {
                        double scaled = (double)(Value * 0.016666666666666666);
                        if (double.IsFinite(scaled)) {
                            local = scaled;
                        } else {
                            throw new OverflowException();
                        }
                        break;
                    }
                    case TRtDtRegion.Second:
                        // Seconds need no conversion.
                        local = Value;
                        break;
                }
                if (Up) {
                    local = RtMath.Units.RtMath.RoundUp(local, Divisor, Exponent);
                } else {
                    local = RtMath.Units.RtMath.RoundDown(local, Divisor, Exponent);
                }
                // Rgn is read again before converting back, so the same region governs both
                // directions.
                dtRgn = FSecParameters.Rgn;
                switch (dtRgn)
                {
                    case TRtDtRegion.Day:
                    {
                        double seconds = (double)(local * 86400d);
                        if (double.IsFinite(seconds)) {
                            result = seconds;
                        } else {
                            throw new OverflowException();
                        }
                        break;
                    }
                    case TRtDtRegion.Hour:
                    {
                        double seconds = (double)(local * 3600d);
                        if (double.IsFinite(seconds)) {
                            result = seconds;
                        } else {
                            throw new OverflowException();
                        }
                        break;
                    }
                    case TRtDtRegion.Minute:
                    {
                        double seconds = (double)(local * 60d);
                        if (double.IsFinite(seconds)) {
                            result = seconds;
                        } else {
                            throw new OverflowException();
                        }
                        break;
                    }
                    case TRtDtRegion.Second:
                        result = local;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first entry of the zoom start history when one exists, otherwise the current
        /// FStart.
        /// </summary>
        internal double GetScrollStart() {
            return (FLastZoomStart.Count > 0) ? FLastZoomStart[0] : FStart;
        }

        /// <summary>
        /// Counterpart of GetScrollStart for the stop edge, reading FLastZoomStop.
        /// </summary>
        internal double GetScrollStop() {
            return (FLastZoomStop.Count > 0) ? FLastZoomStop[0] : FStop;
        }

        /// <summary>
        /// Returns how large the span dStart..dStop is relative to the scroll range, on a 0 to
        /// 10000 scale, in log10 units when FHasLogScaling is set. Linear example: scroll range
        /// 0..100 and span 25 give 2500. Log example: scroll range 1..1000 covers 3 decades and
        /// span 10..100 covers 1, giving 3333.
        /// </summary>
        internal int ScrollRangeSize(double dStart, double dStop) {
            int result = default(int);
            double bigW = 0.0;
            double smallW = 0.0;
            checked {
                // Log10 of zero is negative infinity and of a negative value is NaN, so
                // non-positive bounds fail the IsFinite checks and throw OverflowException.
                if (FHasLogScaling) {
                    double logScrollRange = (double)(Math.Log10(ScrollStop) - Math.Log10(ScrollStart));
                    if (double.IsFinite(logScrollRange)) {
                        bigW = logScrollRange;
                    } else {
                        throw new OverflowException();
                    }
                    double logSpan = (double)(Math.Log10(dStop) - Math.Log10(dStart));
                    if (double.IsFinite(logSpan)) {
                        smallW = logSpan;
                    } else {
                        throw new OverflowException();
                    }
                    // An empty or reversed scroll range falls back to the full FStart..FStop
                    // width. If that is also zero, the division is not finite and the checked
                    // conversion to long throws OverflowException.
                    if (bigW <= 0.0f) {
                        double logFullRange = (double)(Math.Log10(FStop) - Math.Log10(FStart));
                        if (double.IsFinite(logFullRange)) {
                            bigW = logFullRange;
                        } else {
                            throw new OverflowException();
                        }
                    }
                } else {
                    double scrollRange = (double)(ScrollStop - ScrollStart);
                    if (double.IsFinite(scrollRange)) {
                        bigW = scrollRange;
                    } else {
                        throw new OverflowException();
                    }
                    double span = (double)(dStop - dStart);
                    if (double.IsFinite(span)) {
                        smallW = span;
                    } else {
                        throw new OverflowException();
                    }
                    if (bigW <= 0.0f) {
                        double fullRange = (double)(FStop - FStart);
                        if (double.IsFinite(fullRange)) {
                            bigW = fullRange;
                        } else {
                            throw new OverflowException();
                        }
                    }
                }
                // The ratio is rounded to the nearest integer and clamped to 0..10000, so a span
                // wider than the scroll range reports 10000 and a reversed span reports 0.
                result = unchecked((int)checked((long)Math.Round(smallW * 10000.0 / bigW)));
                if (result > 10000) {
                    result = 10000;
                }
                if (result < 0) {
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Maps Value to a position on the same 0 to 10000 scale, counted from ScrollStart. With
        /// scroll range 0..100, a Value of 40 gives 4000; in log mode with range 1..1000, a Value
        /// of 10 gives 3333.
        /// </summary>
        internal int ScrollPosition(double Value) {
            double bigW = 0.0;
            int result = default(int);
            checked {
                if (FHasLogScaling) {
                    double logScrollRange = (double)(Math.Log10(ScrollStop) - Math.Log10(ScrollStart));
                    if (double.IsFinite(logScrollRange)) {
                        bigW = logScrollRange;
                    } else {
                        throw new OverflowException();
                    }
                    // Same fallback to the full range as ScrollRangeSize when the scroll range
                    // width is not positive.
                    if (bigW <= 0.0f) {
                        double logFullRange = (double)(Math.Log10(FStop) - Math.Log10(FStart));
                        if (double.IsFinite(logFullRange)) {
                            bigW = logFullRange;
                        } else {
                            throw new OverflowException();
                        }
                    }
                    // Unlike ScrollRangeSize, this result is not clamped, so a Value before
                    // ScrollStart gives a negative position. A non-positive Value makes the log
                    // term non-finite, and the checked cast to long throws OverflowException.
                    result = unchecked((int)checked((long)Math.Round((Math.Log10(Value) - Math.Log10(ScrollStart)) * 10000.0 / bigW)));
                } else {
                    double scrollRange = (double)(ScrollStop - ScrollStart);
                    if (double.IsFinite(scrollRange)) {
                        bigW = scrollRange;
                    } else {
                        throw new OverflowException();
                    }
                    if (bigW <= 0.0f) {
                        double fullRange = (double)(FStop - FStart);
                        if (double.IsFinite(fullRange)) {
                            bigW = fullRange;
                        } else {
                            throw new OverflowException();
                        }
                    }
                    // Linear form of the same mapping: (Value - ScrollStart) * 10000 / bigW,
                    // rounded.
                    result = unchecked((int)checked((long)Math.Round((Value - ScrollStart) * 10000.0 / bigW)));
                }
            }
            return result;
        }

        [MessageMethod(45074)]
        public virtual void CMTextChanged(ref TMessage Msg) {
            // Keeps the caption record in step with the control's Text, then calls Modified.
            FCaptionRec.Caption = Text;
            Modified();
        }

        internal void ParentFontChanged(object Sender) {
            // Copies the parent's font only when ParentFont is on and a parent exists. FSetting is
            // true while the Assign runs and false again afterwards.
            if (ParentFont && Parent != null) {
                FSetting = true;
                TFont parentFont = Parent.Font;
                Font.Assign(parentFont);
                FSetting = false;
            }
        }

        [MessageMethod(45067)]
        public virtual void CMVisibleChanged(ref TMessage Message) {
            // The inherited handler runs first; a hosting TRtGraph2D is then told through Modified
            // that one of its axes changed visibility.
            base.CMVisibleChanged(ref Message);
            if (Parent is TRtGraph2D) {
                (Parent as TRtGraph2D).Modified();
            }
        }

        internal void SetFont(TRtFont Value) {
            // The current Font is pushed onto FUndoStack with a localized description before the
            // new value is copied, so the undo entry holds the state from before the change.
            Font.PushToUndoStack(FUndoStack, Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisFont"));
            FExtraExponentRec.Font.Assign(Value);
        }

        internal TRtFont GetFont() {
            // The returned font is the one held in FExtraExponentRec, the same object SetFont
            // copies Value into.
            TRtFont result = FExtraExponentRec.Font;
            return result;
        }

        internal bool GetStoreFont() {
            // The font is stored only when it is not inherited from the parent.
            bool result = !ParentFont;
            return result;
        }

        /// <summary>
        /// Rescales the data of every related series bound to this axis, moving values spread over
        /// FValuesStart..FValuesStop onto FStart..FStop. Only TRtDoubleVector data with
        /// PersistentValues off is changed. Positions go through v' = (v - FValuesStart) * scale +
        /// FStart, while deltas and radii are only multiplied by scale. Example: values 0..10 and
        /// axis 0..100 give scale 10, so position 3 becomes 30 and an error delta of 0.5 becomes 5.
        /// Parent must be a TRtGraph2D for the cast to succeed.
        /// </summary>
        internal void DsgnRescaleSeriesVectors() {
            double valuesWidth = 0.0;
            double axisWidth = 0.0;
            checked {
                if (FRelatedSeries.Count > 0) {
                    // An empty or reversed values range is replaced by the axis range. This makes
                    // scale 1 and leaves positions unchanged, provided FStart and FStop differ.
                    if (FValuesStart >= FValuesStop) {
                        FValuesStart = FStart;
                        FValuesStop = FStop;
                    }
                    int I = 0;
                    int loopEnd = 0;
                    // vectorList collects position vectors and smallList collects width vectors;
                    // both are freed in the finally block.
                    TList vectorList = new TList();
                    TList smallList = new TList();
                    ((TRtGraph2D)Parent).BeginUpdate();
                    try
                    {
                        // Horizontal axes gather the X side of series whose XAxis is this axis.
                        // Vertical axes gather the Y side, plus bubble radii and OHLC high, low
                        // and open data.
                        if (Horizontal) {
                            int lastSeries = FRelatedSeries.Count - 1;
                            {
                                loopEnd = lastSeries;
                                I = 0;
                                if (I <= loopEnd) {
                                    loopEnd = loopEnd + 1;
                                    do {
                                        if (Equals(((TRtSeries)FRelatedSeries.get_Items(I)).XAxis, this)) {
                                            // The IndexOf checks keep each vector once, so data
                                            // shared by several series is rescaled a single time.
                                            if (((TRtSeries)FRelatedSeries.get_Items(I)).XData is TRtDoubleVector && !(((TRtDoubleVector)((TRtSeries)FRelatedSeries.get_Items(I)).XData)).PersistentValues && vectorList.IndexOf(((TRtSeries)FRelatedSeries.get_Items(I)).XData) < 0) {
                                                vectorList.Add(((TRtSeries)FRelatedSeries.get_Items(I)).XData);
                                            }
                                            // Error deltas go to smallList because they are
                                            // offsets from a point and must be scaled without the
                                            // shift by FStart.
                                            if (FRelatedSeries.get_Items(I) is TRtPointWithErrorSeries) {
                                                TRtPointWithErrorSeries trackElementsBucket = ((TRtPointWithErrorSeries)FRelatedSeries.get_Items(I));
                                                if (trackElementsBucket.DeltaXPlus is TRtDoubleVector && !(((TRtDoubleVector)trackElementsBucket.DeltaXPlus)).PersistentValues && smallList.IndexOf(trackElementsBucket.DeltaXPlus) < 0) {
                                                    smallList.Add(trackElementsBucket.DeltaXPlus);
                                                }
                                                if (trackElementsBucket.DeltaXMinus is TRtDoubleVector && !(((TRtDoubleVector)trackElementsBucket.DeltaXMinus)).PersistentValues && smallList.IndexOf(trackElementsBucket.DeltaXMinus) < 0) {
                                                    smallList.Add(trackElementsBucket.DeltaXMinus);
                                                }
                                            }
                                            if (FRelatedSeries.get_Items(I) is TRtArrows) {
                                                TRtArrows trackArrowsBucket = ((TRtArrows)FRelatedSeries.get_Items(I));
                                                if (trackArrowsBucket.DeltaX is TRtDoubleVector && !(((TRtDoubleVector)trackArrowsBucket.DeltaX)).PersistentValues && smallList.IndexOf(trackArrowsBucket.DeltaX) < 0) {
                                                    smallList.Add(trackArrowsBucket.DeltaX);
                                                }
                                            }
                                        }
                                        I = I + 1;
                                    } while (I != loopEnd);
                                }
                            }
                        } else {
                            int lastSeries2 = FRelatedSeries.Count - 1;
                            {
                                loopEnd = lastSeries2;
                                I = 0;
                                if (I <= loopEnd) {
                                    loopEnd = loopEnd + 1;
                                    do {
                                        if (Equals(((TRtSeries)FRelatedSeries.get_Items(I)).YAxis, this)) {
                                            if (((TRtSeries)FRelatedSeries.get_Items(I)).YData is TRtDoubleVector && !(((TRtDoubleVector)((TRtSeries)FRelatedSeries.get_Items(I)).YData)).PersistentValues && vectorList.IndexOf(((TRtSeries)FRelatedSeries.get_Items(I)).YData) < 0) {
                                                vectorList.Add(((TRtSeries)FRelatedSeries.get_Items(I)).YData);
                                            }
                                            if (FRelatedSeries.get_Items(I) is TRtPointWithErrorSeries) {
                                                TRtPointWithErrorSeries trackElementsBucket2 = ((TRtPointWithErrorSeries)FRelatedSeries.get_Items(I));
                                                if (trackElementsBucket2.DeltaYPlus is TRtDoubleVector && !(((TRtDoubleVector)trackElementsBucket2.DeltaYPlus)).PersistentValues && smallList.IndexOf(trackElementsBucket2.DeltaYPlus) < 0) {
                                                    smallList.Add(trackElementsBucket2.DeltaYPlus);
                                                }
                                                if (trackElementsBucket2.DeltaYMinus is TRtDoubleVector && !(((TRtDoubleVector)trackElementsBucket2.DeltaYMinus)).PersistentValues && smallList.IndexOf(trackElementsBucket2.DeltaYMinus) < 0) {
                                                    smallList.Add(trackElementsBucket2.DeltaYMinus);
                                                }
                                            }
                                            if (FRelatedSeries.get_Items(I) is TRtArrows) {
                                                TRtArrows trackArrowsBucket2 = ((TRtArrows)FRelatedSeries.get_Items(I));
                                                if (trackArrowsBucket2.DeltaY is TRtDoubleVector && !(((TRtDoubleVector)trackArrowsBucket2.DeltaY)).PersistentValues && smallList.IndexOf(trackArrowsBucket2.DeltaY) < 0) {
                                                    smallList.Add(trackArrowsBucket2.DeltaY);
                                                }
                                            }
                                            // Bubble radii are scaled as widths, and only on a
                                            // vertical axis.
                                            if (FRelatedSeries.get_Items(I) is TRtBubbles) {
                                                TRtBubbles trackBubblesBucket = ((TRtBubbles)FRelatedSeries.get_Items(I));
                                                if (trackBubblesBucket.RadiusData is TRtDoubleVector && !(((TRtDoubleVector)trackBubblesBucket.RadiusData)).PersistentValues && smallList.IndexOf(trackBubblesBucket.RadiusData) < 0) {
                                                    smallList.Add(trackBubblesBucket.RadiusData);
                                                }
                                            }
                                            // OHLC high, low and open values are positions on the
                                            // value axis, so they join vectorList and receive the
                                            // full shift-and-scale map.
                                            if (FRelatedSeries.get_Items(I) is TRtCustomOHLC) {
                                                TRtCustomOHLC trackOHLCBucket = ((TRtCustomOHLC)FRelatedSeries.get_Items(I));
                                                if (trackOHLCBucket.HighData is TRtDoubleVector && !(((TRtDoubleVector)trackOHLCBucket.HighData)).PersistentValues && vectorList.IndexOf(trackOHLCBucket.HighData) < 0) {
                                                    vectorList.Add(trackOHLCBucket.HighData);
                                                }
                                                if (trackOHLCBucket.LowData is TRtDoubleVector && !(((TRtDoubleVector)trackOHLCBucket.LowData)).PersistentValues && vectorList.IndexOf(trackOHLCBucket.LowData) < 0) {
                                                    vectorList.Add(trackOHLCBucket.LowData);
                                                }
                                                if (trackOHLCBucket.OpenData is TRtDoubleVector && !(((TRtDoubleVector)trackOHLCBucket.OpenData)).PersistentValues && vectorList.IndexOf(trackOHLCBucket.OpenData) < 0) {
                                                    vectorList.Add(trackOHLCBucket.OpenData);
                                                }
                                            }
                                        }
                                        I = I + 1;
                                    } while (I != loopEnd);
                                }
                            }
                        }
                        double axisDiff = (double)(FStop - FStart);
                        if (double.IsFinite(axisDiff)) {
                            axisWidth = axisDiff;
                        } else {
                            throw new OverflowException();
                        }
                        double valuesDiff = (double)(FValuesStop - FValuesStart);
                        if (double.IsFinite(valuesDiff)) {
                            valuesWidth = valuesDiff;
                        } else {
                            throw new OverflowException();
                        }
                        // If the values range has zero width, the ratio is infinite or NaN and
                        // OverflowException is thrown before any vector is changed.
                        double ratio = (double)(axisWidth / valuesWidth);
                        double scale = double.IsFinite(ratio) ? ratio : throw new OverflowException();
                        int innerEnd = vectorList.Count - 1;
                        {
                            loopEnd = innerEnd;
                            I = 0;
                            if (I <= loopEnd) {
                                loopEnd = loopEnd + 1;
                                do {
                                    TRtDoubleVector trackTempV = vectorList.get_Items(I) as TRtDoubleVector;
                                    int lastValue = trackTempV.Count - 1;
                                    {
                                        innerEnd = lastValue;
                                        int J = 0;
                                        if (J <= innerEnd) {
                                            innerEnd = innerEnd + 1;
                                            do {
                                                // Each value is rewritten in place; an
                                                // OverflowException partway through leaves earlier
                                                // entries already rescaled.
                                                double rescaled = (double)(((trackTempV[J] - FValuesStart) * scale) + FStart);
                                                trackTempV[J] = double.IsFinite(rescaled) ? rescaled : throw new OverflowException();
                                                J = J + 1;
                                            } while (J != innerEnd);
                                        }
                                    }
                                    I = I + 1;
                                } while (I != loopEnd);
                            }
                        }
                        int lastSmall = smallList.Count - 1;
                        {
                            loopEnd = lastSmall;
                            I = 0;
                            if (I <= loopEnd) {
                                loopEnd = loopEnd + 1;
                                do {
                                    TRtDoubleVector trackTempV2 = smallList.get_Items(I) as TRtDoubleVector;
                                    int lastSmallValue = trackTempV2.Count - 1;
                                    {
                                        innerEnd = lastSmallValue;
                                        int J = 0;
                                        if (J <= innerEnd) {
                                            innerEnd = innerEnd + 1;
                                            do {
                                                // Width vectors are only multiplied, so an error bar
                                                // keeps its proportion to the rescaled points.
                                                double scaledDelta = (double)(trackTempV2[J] * scale);
                                                trackTempV2[J] = double.IsFinite(scaledDelta) ? scaledDelta : throw new OverflowException();
                                                J = J + 1;
                                            } while (J != innerEnd);
                                        }
                                    }
                                    I = I + 1;
                                } while (I != loopEnd);
                            }
                        }
                    }
                    finally {
                        vectorList.Free();
                        smallList.Free();
                    }
                    ((TRtGraph2D)Parent).EndUpdate();
                }
            }
        }

        internal int GetCurrentZoomStage() {
            int result = FZoomIdx;
            return result;
        }

        /// <summary>
        /// Zooming back is possible whenever the zoom start history holds at least one entry; this
        /// count is that history's size.
        /// </summary>
        internal int GetZoomBufferSize() {
            int result = FLastZoomStart.Count;
            return result;
        }

        internal bool GetCanZoomBack() {
            bool result = FLastZoomStart.Count > 0;
            return result;
        }

        protected internal override void SetAutoSize(bool Value) {
            // Only an actual change is stored, and Modified is called only when auto-sizing is
            // switched on; switching it off triggers no Modified call.
            if (FAutoSize != Value) {
                FAutoSize = Value;
                if (FAutoSize) {
                    Modified();
                }
            }
        }

        protected internal override void MouseMove(TShiftState Shift, int X, int Y) {
            // Mouse coordinates arrive relative to the axis. Adding Left and Top converts them to
            // the parent's client coordinates, so X 10 on an axis at Left 40 reaches the graph as
            // 50. The axis's own handler runs afterwards with the original coordinates.
            if (Parent is TRtGraph2D) {
                ((TRtGraph2D)Parent).MouseMove(Shift, X + Left, Y + Top);
            }
            base.MouseMove(Shift, X, Y);
        }

        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            // Same coordinate shift and call order as MouseMove.
            if (Parent is TRtGraph2D) {
                ((TRtGraph2D)Parent).MouseDown(Button, Shift, X + Left, Y + Top);
            }
            base.MouseDown(Button, Shift, X, Y);
        }

        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
            // Same coordinate shift and call order as MouseMove.
            if (Parent is TRtGraph2D) {
                ((TRtGraph2D)Parent).MouseUp(Button, Shift, X + Left, Y + Top);
            }
            base.MouseUp(Button, Shift, X, Y);
        }

        protected internal override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            // When a component is removed, each reference the axis holds to it is released: the
            // data link's source, the related series entry and the undo stack.
            if (Operation == TOperation.opRemove) {
                if (FDataLink != null && Equals(AComponent, DataSource)) {
                    FDBData = false;
                    FDataLink.DataSource = null;
                }
                // Related series are dropped, and RangeModified called, only while the axis is not
                // itself being destroyed.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0) {
                    if (Operation == TOperation.opRemove && FRelatedSeries.IndexOf(AComponent) >= 0) {
                        FRelatedSeries.Remove(AComponent);
                        RangeModified();
                    }
                }
                if (Operation == TOperation.opRemove && Equals(AComponent, FUndoStack)) {
                    // The removed undo stack is cleared through the UndoStack property.
                    UndoStack = null;
                }
            }
        }

        protected internal override void SetParent(TWinControl AParent) {
            // After the inherited call sets the parent, an axis dropped onto a TRtGraph2D at
            // design time picks its side from where it was placed. This happens only outside
            // loading and outside the graph's DoingPrimary phase. The axis then stretches to the
            // parent, recalculates and adopts the graph's undo stack if it has none. The graph, or
            // the axis itself under another parent, is then marked modified.
            base.SetParent(AParent);
            double dy = 0.0;
            double dx = 0.0;
            double leftEdge = 0.0;
            checked {
                if (AParent != null) {
                    if (Parent is TRtGraph2D) {
                        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !(Parent as TRtGraph2D).DoingPrimary) {
                            int LX = Left;
                            int LY = Top;
                            double AR = 0.0;
                            // AR = Height / Width is the slope of the parent's diagonals; a zero
                            // Width gives a non-finite ratio and throws OverflowException.
                            double aspect = (double)(Parent.Height / (double)Parent.Width);
                            if (double.IsFinite(aspect)) {
                                AR = aspect;
                            } else {
                                throw new OverflowException();
                            }
                            // LX * AR is the y of the top-left to bottom-right diagonal at x = LX,
                            // and (Width - LX) * AR is the y of the other diagonal. The two tests
                            // find which of the four triangles holds the point (LX, LY).
                            double leftValue = (double)(LX * AR);
                            if (double.IsFinite(leftValue)) {
                                leftEdge = leftValue;
                            } else {
                                throw new OverflowException();
                            }
                            // Take a parent of 400 by 200, so AR is 0.5. A drop at (20, 100) has
                            // leftEdge 10 below LY and dx 190 not below it, so the axis goes Left.
                            // A drop at (200, 190) has both values at 100, below LY, so it goes
                            // Bottom.
                            if (leftEdge < LY) {
                                double rightValue = (double)((Parent.Width - LX) * AR);
                                if (double.IsFinite(rightValue)) {
                                    dx = rightValue;
                                } else {
                                    throw new OverflowException();
                                }
                                if (dx < LY) {
                                    FPosition = TRtAxisPosition.Bottom;
                                } else {
                                    FPosition = TRtAxisPosition.Left;
                                }
                            } else {
                                // Above the first diagonal, a point below the other diagonal goes
                                // Right, otherwise Top. For example, (380, 100) gives dy 10, which
                                // is less than 100, so the axis goes Right.
                                double rightValue2 = (double)((Parent.Width - LX) * AR);
                                if (double.IsFinite(rightValue2)) {
                                    dy = rightValue2;
                                } else {
                                    throw new OverflowException();
                                }
                                if (dy < LY) {
                                    FPosition = TRtAxisPosition.Right;
                                } else {
                                    FPosition = TRtAxisPosition.Top;
                                }
                            }
                            // A horizontal axis spans the full parent width and a vertical one the
                            // full height.
                            if (Horizontal) {
                                base.Width = Parent.Width;
                            } else {
                                Height = Parent.Height;
                            }
                            Calculate();
                            // An existing undo stack is kept; only a missing one is taken from the
                            // graph.
                            if (FUndoStack == null) {
                                FUndoStack = (Parent as TRtGraph2D).UndoStack;
                            }
                        }
                        (Parent as TRtGraph2D).Modified();
                    } else {
                        Modified();
                    }
                }
            }
        }

        protected internal override void Paint() {
            // The axis draws itself only when it is not hosted by a TRtGraph2D. A Graphics object
            // is built on the canvas device context for PaintGr and released in the finally block,
            // even if painting throws.
            if (Parent == null || !(Parent is TRtGraph2D)) {
                Graphics gr = Graphics.FromHdc((IntPtr)(int)base.Canvas.Handle);
                try
                {
                    PaintGr(gr);
                }
                finally {
                    object freed = gr;
                    SysUtils.FreeAndNil(ref freed);
                    gr = freed as Graphics;
                }
            }
        }

        protected internal override void Resize() {
            // CheckResize runs before the inherited Resize handler.
            CheckResize();
            base.Resize();
        }

        protected internal override void Click() {
            // Clicks are forwarded to a hosting graph first, then the axis's own Click handler
            // runs.
            if (Parent is TRtGraph2D) {
                ((TRtGraph2D)Parent).Click();
            }
            base.Click();
        }

        protected internal override void DblClick() {
            // Double clicks are forwarded the same way as Click, graph first.
            if (Parent is TRtGraph2D) {
                ((TRtGraph2D)Parent).DblClick();
            }
            base.DblClick();
        }

        protected internal override void VisibleChanging() {
            // Before Visible changes, its current value is pushed onto the undo stack under a
            // localized description, so undo can restore the old visibility. Without an undo stack
            // nothing is recorded.
            if (FUndoStack != null) {
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisVisibe"), "Visible");
            }
        }
    }
}
