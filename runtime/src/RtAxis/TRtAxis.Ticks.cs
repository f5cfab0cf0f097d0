/*
 * Builds each axis's tick positions, major-tick flags and number labels for linear, rubric,
 * logarithmic, seconds and date-time scales, then lays out the axes on a parent and sizes a
 * graph's borders. Each Calculate*Ticks method walks a value from a start toward the stop. It maps
 * each value to a screen coordinate with NumberToWorld, records it in FTicks and FMajorTick, and
 * calls AddNumberLabel when the value lies near the next label target. UpdateAxesLayout rounds
 * axis ends once, guarded by FValuesRounded, calls CalculateTicks for every axis control on the
 * parent, and records clipping in the shared AxisLayout. CalculateBorders then reads those clipped
 * flags to show scrollbars and widen borders.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;
using DateUtils = Borland.Vcl.Units.DateUtils;

namespace RtAxis {
  public partial class TRtAxis {
    /// <summary>
    /// Calculating the tiks, labels and so on for axes that measure
    /// in ordinary SI units.
    /// </summary>
    private static void CalculateLinearTicks([In] ref AxisShift shift, 
                                             [In] TRtAxis Self) {
      double v1 = default;
      double tick = default;
      int Counter = default;
      int Count = default;
      double RoundedWork = default, SecondWork = default;

      // When the parent graph is panning, when EndRounding is RndNothing, or when a ZoomToNothing
      // mode applies and the axis can zoom back, the first tick moves up and the last moves down
      // to tick multiples; otherwise ticks run exactly from FStart to FStop.
      if (Self.Parent is RtGraph2D.TRtGraph2D && ( ( RtGraph2D.TRtGraph2D ) Self.Parent ).Panning ||
          Self.EndRounding == TRtAxisEndRounding.RndNothing ||
          ( Self.EndRounding == TRtAxisEndRounding.RndToMajorZoomToNothing && Self.CanZoomBack ||
            Self.EndRounding == TRtAxisEndRounding.RndToMinorZoomToNothing && Self.CanZoomBack )) {
        RoundedWork = RtMath.Units.RtMath.RoundUp(Self.FStart, Self.FTickPart, Self.FRangeExponent);
        SecondWork = RtMath.Units.RtMath.RoundDown(Self.FStop, Self.FTickPart, Self.FRangeExponent);
      } else {
        RoundedWork = Self.FStart;
        SecondWork = Self.FStop;
      }
      // A zero tick step becomes 1 here so the division into Count below has a nonzero divisor;
      // the rounding calls above still received the original value.
      if (Self.FTickPart == 0.0)
        Self.FTickPart = 1.0;

      // Tick count is the scaled span divided by the step, plus one for the end tick; for example,
      // a scaled span of 10 and FTickPart 2 give round(5 + 1) = 6 ticks. The checked conversion
      // throws OverflowException if the quotient does not fit an int.
      checked { Count = ( int ) Math.Round(RtMath.Units.RtMath.ExpMinus(SecondWork - RoundedWork, Self.FRangeExponent) / Self.FTickPart + 1); }
      // At least two ticks are kept so that Count - 1 in the next line is never zero.
      if (Count < 2) Count = 2;
      // Actual spacing in axis units; for example, ends 0 and 10 with Count 6 give a step of 2.
      checked { tick = ( SecondWork - RoundedWork ) / ( Count - 1 ); }

      double LabValue = RoundedWork;
      // inRoundedWork is the next major-tick target and inSecondWork the next label target, each
      // the first multiple of its part at or above Start.
      double inRoundedWork = RtMath.Units.RtMath.RoundUp(Self.Start, Self.FMajorTickPart, Self.FRangeExponent);
      double inSecondWork = RtMath.Units.RtMath.RoundUp(Self.Start, Self.FLabelPart, Self.FRangeExponent);
      // Matching tolerance of 60% of a step, so a target falling between two ticks is claimed by
      // the first tick within reach rather than missed.
      double tickSpace = 0.6 * tick;
      System.Drawing.Graphics graph = null;
      checked {
        Counter = 0;
        for (int stop = Count - 1; Counter <= stop; Counter += 1) {
          v1 = Self.NumberToWorld(LabValue);
          Self.FTicks[Counter] = ( float ) v1;
          if (Self.FNumbersVisible) {
            // After a label is placed, the next label target is computed from LabValue plus the
            // tolerance, so it lies beyond the current value and the following tick cannot claim
            // the same label.
            if (Math.Abs(LabValue - inSecondWork) < tickSpace) {
              AddNumberLabel(ref shift, Self, Self.NormalCaption(LabValue), LabValue, v1);
              inSecondWork = RtMath.Units.RtMath.RoundUp(LabValue + tickSpace, Self.FLabelPart, Self.FRangeExponent);
            }
          }
          // LabValue advances by one step in both branches; on a major tick the next major target
          // is recomputed from the advanced value, so the very next tick can itself be major.
          if (Math.Abs(LabValue - inRoundedWork) < tickSpace) {
            Self.FMajorTick[Counter] = true;
            LabValue += tick;
            inRoundedWork = RtMath.Units.RtMath.RoundUp(LabValue, Self.FMajorTickPart, Self.FRangeExponent);
          } else {
            LabValue += tick;
            Self.FMajorTick[Counter] = false;
          }
        }
      }
      // The shared exponent caption is built from FMaxExponent, then positioned along the axis
      // between the last two labels and offset perpendicular to it by FDistanceAxisExtraExponent.
      if (Self.FNumbersVisible && Self.FAdditionalExponent) {
        Self.FExtraExponentRec.Caption = "·10\\+" + SysUtils.IntToStr(Self.FMaxExponent);
        if (Self.Horizontal) {
          // The midpoint of the last two labels needs at least two labels; with fewer, the
          // coordinate keeps its previous value.
          if (Self.FAxLabels.Count > 1)
            checked {
              Self.FExtraExponentRec.X = ( float ) ( ( Self.FAxLabels[Self.FAxLabels.Count - 1 ].X + Self.FAxLabels[Self.FAxLabels.Count - 2 ].X ) / 2.0 );
            }
        } else if (Self.FAxLabels.Count > 1)
          checked {
            Self.FExtraExponentRec.Y = (float) ((Self.FAxLabels[Self.FAxLabels.Count - 1].Y + Self.FAxLabels[Self.FAxLabels.Count - 2].Y) / 2.0);
          }
        // For each side, the alignment anchors the text edge facing the axis, and the offset moves
        // the caption away from the axis: down for Bottom, left for Left, up for Top, right for
        // Right.
        switch (Self.FPosition) {
          case TRtAxisPosition.Bottom:
            Self.FExtraExponentRec.Align = RtRichLabel.TRtContentAlignment.TopCenter;
            checked {
              Self.FExtraExponentRec.Y = ( float ) ( shift.dLabY + Self.FDistanceAxisExtraExponent );
            }
            break;
          case TRtAxisPosition.Left:
            Self.FExtraExponentRec.Align = RtRichLabel.TRtContentAlignment.MiddleRight;
            checked {
              Self.FExtraExponentRec.X = ( float ) ( shift.dLabX - Self.FDistanceAxisExtraExponent );
            }
            break;
          case TRtAxisPosition.Top:
            Self.FExtraExponentRec.Align = RtRichLabel.TRtContentAlignment.BottomCenter;
            checked {
              Self.FExtraExponentRec.Y = ( float ) ( shift.dLabY - Self.FDistanceAxisExtraExponent );
            }
            break;
          case TRtAxisPosition.Right:
            Self.FExtraExponentRec.Align = RtRichLabel.TRtContentAlignment.MiddleLeft;
            checked {
              Self.FExtraExponentRec.X = ( float ) ( shift.dLabX + Self.FDistanceAxisExtraExponent );
            }
            break;
        }
        // A temporary Graphics is made from the canvas handle only to measure the caption with
        // ParseForSize, and it is released right afterwards.
        graph = System.Drawing.Graphics.FromHdc(( IntPtr ) ( int ) Self.Canvas.Handle);
        Self.FExtraExponentRec.ParseForSize(graph, null);
        TObjectHelper.Free(graph);
      }
    }

    /// <summary>
    /// Calculating the tiks, labels and so on for axes that measure in rubrics.
    /// </summary>
    private static void CalculateRubricTicks([In] ref AxisShift shift, 
                                             [In] TRtAxis Self) {
      // Rubric axes run with an exponent of 0; it is stored so later users of FRangeExponent also
      // see 0.
      Self.FRangeExponent = 0;

      double v1 = default;
      double inWork;
      int Counter = default;
      int inWork1;
      double RoundedWork = default, SecondWork = default;
      int Count = 0;
      // Any exception while computing the count leaves Count at 0, so no ticks are produced. For
      // example, a zero FTickPart yields an infinite quotient, which the checked conversion
      // rejects.
      try {
        if (Self.Parent is RtGraph2D.TRtGraph2D && ( ( RtGraph2D.TRtGraph2D ) Self.Parent ).Panning ||
            Self.EndRounding == TRtAxisEndRounding.RndNothing ||
            ( Self.EndRounding == TRtAxisEndRounding.RndToMajorZoomToNothing && Self.CanZoomBack ||
              Self.EndRounding == TRtAxisEndRounding.RndToMinorZoomToNothing && Self.CanZoomBack )) {
          RoundedWork = RtMath.Units.RtMath.RoundUp(Self.Start, Self.FTickPart, 0);
          SecondWork = RtMath.Units.RtMath.RoundDown(Self.Stop, Self.FTickPart, 0);
        } else {
          RoundedWork = Self.FStart;
          SecondWork = Self.FStop;
        }
        checked { Count = ( int ) Math.Round(RtMath.Units.RtMath.ExpMinus(SecondWork - RoundedWork, 0) / Self.FTickPart + 1); }
      } catch (Exception) {
        Count = 0;
      }
      if (Count > 0) {
        // Here tickSpace is the full step between ticks, not a tolerance as in the linear case.
        double tickSpace = ( SecondWork - RoundedWork ) / ( Count - 1 );
        double LabValue = RoundedWork;
        double inRoundedWork = RtMath.Units.RtMath.RoundUp(Self.Start, Self.FMajorTickPart, 0);
        double inSecondWork = RtMath.Units.RtMath.RoundUp(Self.Start, Self.FLabelPart, 0);
        // Targets match within 0.4% of a step, far tighter than the linear case.
        inWork = 0.004 * tickSpace;
        // Label offset is half of FLabelPart divided by FNormalizeConst, rounded; for example, 1 /
        // 0.05 * 0.5 gives 10. It is negated for twisted axes and again for vertical ones, so the
        // two flips cancel on a twisted vertical axis.
        checked { inWork1 = ( int ) Math.Round(Self.FLabelPart / Self.FNormalizeConst * 0.5); }
        if (Self.FTwisted)
          checked {
            inWork1 = -(inWork1);
          }
        if (!Self.Horizontal)
          checked {
            inWork1 = -(inWork1);
          }
        checked {
          Counter = 0;
          for (int stop = Count - 1; Counter <= stop; Counter += 1) {
            v1 = Self.NumberToWorld(LabValue);
            Self.FTicks[Counter] = ( float ) v1;
            // Labels are only considered on major ticks, unlike the linear case.
            if (Math.Abs(LabValue - inRoundedWork) < inWork) {
              Self.FMajorTick[Counter] = true;
              if (Self.FNumbersVisible && Math.Abs(LabValue - inSecondWork) < inWork) {
                // The rounded value indexes FRubrics and must be below Stop and inside the list.
                // The label target still advances when the index is out of range, so that rubric
                // is skipped rather than retried.
                if (LabValue < Self.Stop && ( int ) Math.Round(LabValue) >= 0 && (int)Math.Round(LabValue) < Self.FRubrics.Count)
                  AddNumberLabel(ref shift, Self, Self.FRubrics.get_Strings((int)Math.Round(LabValue)), LabValue, v1 + inWork1);
                inSecondWork = RtMath.Units.RtMath.RoundUp(LabValue + tickSpace, Self.FLabelPart, 0);
              }
              LabValue += tickSpace;
              inRoundedWork = RtMath.Units.RtMath.RoundUp(LabValue, Self.FMajorTickPart, 0);
            } else {
              LabValue += tickSpace;
              Self.FMajorTick[Counter] = false;
            }
          }
        }
      }
    }

    /// <summary>
    /// Calculating the tiks, labels and so on for axes that measure in SI
    /// units (logarithmic).
    /// </summary>
    private static void CalculateLogTicks([In] ref AxisShift shift, 
                                          [In] TRtAxis Self) {
      double v1 = default;
      double v2 = default;
      double rWork = default;
      int ExtraCount = default;
      double RoundedWork = default;

      if (Self.Parent is RtGraph2D.TRtGraph2D && ( ( RtGraph2D.TRtGraph2D ) Self.Parent ).Panning ||
          Self.EndRounding == TRtAxisEndRounding.RndNothing ||
          ( Self.EndRounding == TRtAxisEndRounding.RndToMajorZoomToNothing && Self.CanZoomBack ||
            Self.EndRounding == TRtAxisEndRounding.RndToMinorZoomToNothing && Self.CanZoomBack )) {
        // Under the same conditions as the linear case the start is rounded with RoundLogUp;
        // otherwise the raw FStart is used, which must be positive for the logarithm below.
        RoundedWork = RtMath.Units.RtMath.RoundLogUp(Self.Start, Self.FMajorTickPart, Self.FTickPart);
      } else {
        RoundedWork = Self.FStart;
      }

      // The log splits into a decade v2 and a mantissa v1. With Exp10 giving powers of ten, start
      // 200 gives log 2.301, v1 = 2 * 0.1 = 0.2 and v2 = 2, and 10^2 * 0.2 * 10 rebuilds 200.
      // Start 0.02 gives Frac -0.699 and Int -1; Exp10 yields 0.2, and the negative log lowers v2
      // to -2, giving 0.01 * 0.2 * 10 = 0.02.
      double rWork1 = Math.Log10(RoundedWork);
      // When major ticks span more than one decade the mantissa is dropped and ticks start at the
      // decade itself.
      if (Self.MajorTickPart > 1.0)
        v1 = 0.0;
      else
        v1 = Borland.Delphi.Units.System.Frac(rWork1);
      v2 = Borland.Delphi.Units.System.Int(rWork1);
      if (v1 != 0.0) {
        v1 = RtMath.Units.RtMath.Exp10(v1);
        if (v1 >= 1.0)
          checked { v1 = v1 * 0.1; }
        if (rWork1 < 0.0)
          checked { v2 = v2 - 1; }
      }
      // Multi-decade branch: ticks fall on whole powers of ten, ExtraCount decades apart (rounded
      // FTickPart, at least 1). inWork counts decades inside a major group, and only its first
      // tick is major. With MajorTickPart 3 and FTickPart 1, the ticks are 10^0, 10^1, 10^2, then
      // v2 jumps by 3 and 10^3 is major again.
      if (Self.FMajorTickPart > 1.001) {
        int inWork = 0;

        checked {
          ExtraCount = checked( ( int ) Math.Round(Self.FTickPart) );
          if (ExtraCount <= 1) ExtraCount = 1;
          do {
            rWork1 = RtMath.Units.RtMath.Exp10(v2 + inWork);
            rWork = Self.NumberToWorld(rWork1);
            // FMajorTick and FTicks are appended once per iteration so the two lists stay aligned
            // by index.
            Self.FMajorTick.Add(inWork == 0);
            // A decade is labelled only if it is not beyond FStop and its absolute exponent is a
            // multiple of the rounded FLabelPart. Log scaling prints the plain number; other
            // scalings print a power-of-ten caption.
            if (Self.FNumbersVisible && rWork1 <= Self.FStop)
              if (inWork == 0 && ( long ) Math.Round(Math.Abs(v2)) % ( long ) Math.Round(Self.FLabelPart) == 0L)
                if (Self.FScaling == TRtAxisScaling.Log)
                  AddNumberLabel(ref shift, Self, SysUtils.FloatToStr(rWork1), rWork1, rWork);
                else
                  AddNumberLabel(ref shift, Self, "10\\+" + SysUtils.IntToStr(RtMath.Units.RtMath.Real10thExponent(rWork1)), rWork1, rWork);
            // The loop ends after the first value at or above FStop, so the last tick can lie past
            // the stop while its label is suppressed.
            inWork += ExtraCount;

            Self.FTicks.Add((float) rWork);
            if (inWork >= Self.MajorTickPart) {
              inWork = 0;
              v2 = v2 + Self.MajorTickPart;
            }
          } while (rWork1 < Self.FStop);
        }
      } else {
        double inWork;
        // Within-decade branch: v1 steps by FTickPart and each value is 10^v2 * (v1 + inWork) *
        // 10. With step 0.1, inWork is 0.1: the decade start gives 1 * 10^v2, then v1 = 0.1
        // through 0.8 give 2 to 9 * 10^v2, and at v1 = 0.9 the sum reaches 0.99, so the decade
        // rolls over. With step 0.2, inWork is 0 and the ticks are 1, 2, 4, 6 and 8 * 10^v2.
        if (Self.FTickPart > 0.1001)
          inWork = 0.0;
        else
          inWork = 0.1;

        checked {
          do {
            if (v1 > 0.0)
              rWork1 = RtMath.Units.RtMath.Exp10(v2) * ( v1 + inWork ) * 10.0;
            else
              rWork1 = RtMath.Units.RtMath.Exp10(v2);
            rWork = Self.NumberToWorld(rWork1);
            // Only the decade start, where v1 is exactly 0, is a major tick.
            Self.FMajorTick.Add(v1 == 0.0);
            if (Self.FNumbersVisible)
              if (rWork1 <= Self.FStop)
                if (Self.FLabelPart <= 1.0 && ( long ) Math.Round(v1 * 10.0 / Self.FLabelPart) % 10L == 0L ||
                    v1 == 0.0 && ( long ) Math.Round(Math.Abs(v2)) % ( long ) Math.Round(Self.FLabelPart) == 0L)
                  if (Self.FScaling == TRtAxisScaling.Log)
                    AddNumberLabel(ref shift, Self, SysUtils.FloatToStr(rWork1), rWork1, rWork);
                  else
                    AddNumberLabel(ref shift, Self, "10\\+" + SysUtils.IntToStr(RtMath.Units.RtMath.Real10thExponent(rWork1)), rWork1, rWork);
            v1 = v1 + Self.FTickPart;

            Self.FTicks.Add((float) rWork);
            // On rollover the mantissa resets and the decade advances by one.
            if (v1 + inWork >= 0.99) {
              v1 = 0.0;
              v2 = v2 + 1;
            }
          } while (rWork1 < Self.FStop);
        }
      }
    }

    /// <summary>
    /// Calculating the tiks, labels and so on for axes that measure in time
    /// values.
    /// </summary>
    private static void CalculateSecondTicks([In] ref AxisShift shift, 
                                             [In] TRtAxis Self) {
      double v1 = default;
      double v2 = 0.0;
      double RoundedWork = default, MyLabValue = default;

      if (Self.Parent is RtGraph2D.TRtGraph2D && ( ( RtGraph2D.TRtGraph2D ) Self.Parent ).Panning ||
          Self.EndRounding == TRtAxisEndRounding.RndNothing ||
          ( Self.EndRounding == TRtAxisEndRounding.RndToMajorZoomToNothing && Self.CanZoomBack ||
            Self.EndRounding == TRtAxisEndRounding.RndToMinorZoomToNothing && Self.CanZoomBack )) {
        // The start is rounded by RoundEnd under the same panning and end-rounding conditions as
        // the other scales; inRoundedWork is the first major target and MyLabValue the first label
        // target.
        RoundedWork = Self.RoundEnd(Self.FStart, true, false);
      } else {
        RoundedWork = Self.FStart;
      }
      double inRoundedWork = Self.RoundEnd(Self.FStart, true, true);
      MyLabValue = Self.SecondsRound(Self.FStart, Self.FLabelPart, Self.FSecParameters.Exponent, true);
      checked {
        // The step in seconds is FTickPart * 10^Exponent times the length of the region unit; for
        // example, Hour with FTickPart 2 and exponent 0 gives 7200. For any other region the step
        // stays 0.
        switch (Self.FSecParameters.Rgn) {
          case TRtDtRegion.Day:
            v2 = Self.FTickPart * RtMath.Units.RtMath.Exp10(Self.FSecParameters.Exponent) * 86400.0;
            break;
          case TRtDtRegion.Hour:
            v2 = Self.FTickPart * RtMath.Units.RtMath.Exp10(Self.FSecParameters.Exponent) * 3600.0;
            break;
          case TRtDtRegion.Minute:
            v2 = Self.FTickPart * RtMath.Units.RtMath.Exp10(Self.FSecParameters.Exponent) * 60.0;
            break;
          case TRtDtRegion.Second:
            v2 = Self.FTickPart * RtMath.Units.RtMath.Exp10(Self.FSecParameters.Exponent);
            break;
        }

        // Targets match within 0.4% of a step. The loop stops only once the value passes FStop by
        // more than this, so a tick landing on the stop within tolerance is kept.
        double inWork = v2 * 0.004;
        do {
          v1 = Self.NumberToWorld(RoundedWork);
          Self.FTicks.Add((float) v1);
          if (Self.FNumbersVisible && Math.Abs(RoundedWork - MyLabValue) < inWork) {
            // The label text comes from the target value MyLabValue, while its position comes from
            // the tick value.
            AddNumberLabel(ref shift, Self, RtDateTime.Units.RtDateTime.SecondsToString(MyLabValue, Self.FSecParameters.Format), RoundedWork, v1);
            MyLabValue = Self.SecondsRound(RoundedWork + inWork, Self.FLabelPart, Self.FSecParameters.Exponent, true);
          }
          if (Math.Abs(RoundedWork - inRoundedWork) < inWork) {
            Self.FMajorTick.Add(true);
            RoundedWork += v2;
            inRoundedWork = Self.RoundEnd(RoundedWork, true, true);
          } else {
            Self.FMajorTick.Add(false);
            RoundedWork += v2;
          }
        } while (!(RoundedWork > Self.FStop + inWork));
      }
    }

    /// <summary>
    /// Calculating the tiks, labels and so on for axes that measure in
    /// date-time values.
    /// </summary>
    private static void CalculateDateTimeTicks([In] ref AxisShift shift, 
                                               [In] TRtAxis Self) {
      string DtValue = default;
      TDateTime inWork;
      double wValue = default;
      bool b = default;

      // RoundedWork is the current tick; myWork holds the next one, advanced by Increment units of
      // MinorRgn.
      double RoundedWork = Self.DateTimeRound(Self.FStart, true, false);
      TDateTime myWork = ( TDateTime ) RoundedWork;
      long xisDay = 0;
      bool GridLine = default;
      bool LabelVisible = default;

      checked {
        do {
          wValue = Self.NumberToWorld(RoundedWork);
          inWork = myWork;
          // xisDay is an ordinal of the current tick in the minor unit, used only for the modulo
          // tests below. For months it is 12 * year + month - 1, so consecutive months differ by 1
          // even across a year boundary. For days it is the day of the month minus 1.
          switch (Self.FDtParameters.MinorRgn) {
            case TRtDtRegion.Year:
              xisDay = DateUtils.YearOf(inWork);
              myWork = DateUtils.IncYear(inWork, Self.FDtParameters.Increment);
              break;
            case TRtDtRegion.Month:
              xisDay = DateUtils.YearOf(inWork) * 12 + DateUtils.MonthOf(inWork) - 1;
              myWork = SysUtils.IncMonth(inWork, Self.FDtParameters.Increment);
              break;
            case TRtDtRegion.Day:
              xisDay = DateUtils.DayOf(inWork) - 1;
              myWork = DateUtils.IncDay(inWork, Self.FDtParameters.Increment);
              break;
            case TRtDtRegion.Hour:
              xisDay = DateUtils.HourOfTheYear(inWork);
              myWork = RtDateTime.Units.RtDateTime.MyIncHours(inWork, Self.FDtParameters.Increment);
              break;
            case TRtDtRegion.Minute:
              xisDay = DateUtils.MinuteOfTheYear(inWork);
              myWork = RtDateTime.Units.RtDateTime.MyIncMinutes(inWork, Self.FDtParameters.Increment);
              break;
            case TRtDtRegion.Second:
              xisDay = DateUtils.SecondOfTheYear(inWork);
              myWork = RtDateTime.Units.RtDateTime.MyIncSeconds(inWork, Self.FDtParameters.Increment);
              break;
            case TRtDtRegion.MilliSecond:
              xisDay = DateUtils.MilliSecondOfTheYear(inWork);
              myWork = RtDateTime.Units.RtDateTime.MyIncMilliSeconds(inWork, Self.FDtParameters.Increment);
              break;
          }

          // Weekly majors fall on days where SysUtils.DayOfWeek returns 1, which is Sunday. With
          // LabelMod other than 1, b flips on every tick, not only on grid lines, so whether a
          // grid line gets a label depends on the parity of its tick.
          if (Self.FDtParameters.MajorRgn == TRtDtRegion.Day && Self.FDtParameters.MajorMod == 7) {
            GridLine = SysUtils.DayOfWeek(inWork) == 1;
            if (Self.FDtParameters.LabelMod == 1)
              LabelVisible = true;
            else {
              b = !b;
              LabelVisible = b;
            }
          } else {
            // Monthly majors fall on the first day of a month; other cases take every MajorMod-th
            // ordinal. For yearly majors the label test uses the calendar year rather than the
            // ordinal.
            if (Self.FDtParameters.MajorRgn == TRtDtRegion.Month && Self.FDtParameters.MajorMod == 1)
              GridLine = DateUtils.DayOf(inWork) == 1;
            else
              GridLine = xisDay % Self.FDtParameters.MajorMod == 0;
            if (Self.FDtParameters.MajorRgn == TRtDtRegion.Year)
              LabelVisible = DateUtils.YearOf(inWork) % Self.FDtParameters.LabelMod == 0;
            else
              LabelVisible = xisDay % Self.FDtParameters.LabelMod == 0;
          }

          Self.FMajorTick.Add(GridLine);
          Self.FTicks.Add((float) wValue);
          if (GridLine && Self.FNumbersVisible && LabelVisible) {
            if (Self.FDtParameters.MajorRgn == TRtDtRegion.Year)
              DtValue = SysUtils.IntToStr(DateUtils.YearOf(inWork));
            else
              RtDateTime.Units.RtDateTime.MyDateTimeToString(ref DtValue, Self.FDtParameters.Format, inWork);

            // Up to two trailing zeros are trimmed from millisecond labels, so a text ending in
            // 500 ends in 5.
            if (Self.FDtParameters.MajorRgn == TRtDtRegion.MilliSecond)
              if (DtValue[DtValue.Length - 1] == '0') {
                DtValue = DtValue.Remove(DtValue.Length - 1, 1);
                if (DtValue[DtValue.Length - 1] == '0')
                  DtValue = DtValue.Remove(DtValue.Length - 1, 1);
              }
            AddNumberLabel(ref shift, Self, DtValue, RoundedWork, wValue);
          }

          // Ticks continue until the span that DateTimeSpan returns between the next tick and
          // FStop falls below minus FNormalizeConst.
          RoundedWork = ( double ) myWork;
        } while ( !( RtDateTime.Units.RtDateTime.DateTimeSpan(( TDateTime ) RoundedWork, ( TDateTime ) Self.FStop) < ( TDateTime ) ( -Self.FNormalizeConst ) ) );
      }
    }

    /// <summary>
    /// Calculates the ticks of individual axis.
    /// - The axis does recalculates and rounds its end values if it does not
    /// have a master axis.
    /// - The axis calculates its data parameters (if a master axis is present,
    /// it uses the calculated data parameters of its master axis).
    /// - Then the axis calculates its ticks.
    /// </summary>
    private static void UpdateAxesLayout([In] TRtAxis Self, [In] ref AxisLayout layout) {
      // The clipped flags are reset and then set by any axis that reports clipping.
      layout.dVClipped = false;
      layout.dHClipped = false;

      int Counter = 0;
      TRtAxis axis;
      checked {
        // Every TRtAxis among the parent's controls is processed, including Self.
        for (int stop = Self.Parent.ControlCount - 1; Counter <= stop; Counter += 1) {
          if (Self.Parent.get_Controls(Counter) is TRtAxis) {
            axis = (TRtAxis) (Self.Parent.get_Controls(Counter));
            // A slave axis follows its master only while the master's start does not exceed its
            // stop; otherwise it is treated like a free axis below.
            if (axis.FIsSlaveAxis && axis.FMasterAxis != null && axis.FMasterAxis.FStart <= axis.FMasterAxis.FStop) {
              axis.FScaling = axis.FMasterAxis.Scaling;
              // The master's ends are rounded at most once, then marked so neither this loop nor a
              // later slave rounds them again.
              if (!axis.FMasterAxis.FValuesRounded) {
                axis.FMasterAxis.RoundEnds(ref axis.FMasterAxis.FStart, ref axis.FMasterAxis.FStop);
                axis.FMasterAxis.FValuesRounded = true;
              }
              // With offset 0 and slope 1, RoundEnds runs, but its rounded ends are overwritten
              // with the master's ends, so the slave matches the master exactly. Any other state
              // RoundEnds sets is kept, and the label, major and tick parts are then copied from
              // the master.
              if (axis.FSlaveOffset == 0.0 && axis.FSlaveSlope == 1.0) {
                axis.FStart = axis.FMasterAxis.FStart;
                axis.FStop = axis.FMasterAxis.FStop;
                axis.RoundEnds(ref axis.FStart, ref axis.FStop);
                axis.FStart = axis.FMasterAxis.FStart;
                axis.FStop = axis.FMasterAxis.FStop;
                axis.FLabelPart = axis.FMasterAxis.FLabelPart;
                axis.FMajorTickPart = axis.FMasterAxis.FMajorTickPart;
                axis.FTickPart = axis.FMasterAxis.FTickPart;
              } else {
                // Otherwise the ends are mapped linearly from the master; offset 32 and slope 1.8
                // turn master ends 0 and 100 into 32 and 212. The rounded ends are again replaced
                // by the mapped ones, and the tick parts are the ones RoundEnds left.
                axis.FStart = axis.FSlaveOffset + axis.FMasterAxis.FStart * axis.FSlaveSlope;
                axis.FStop = axis.FSlaveOffset + axis.FMasterAxis.FStop * axis.FSlaveSlope;
                axis.RoundEnds(ref axis.FStart, ref axis.FStop);
                axis.FStart = axis.FSlaveOffset + axis.FMasterAxis.FStart * axis.FSlaveSlope;
                axis.FStop = axis.FSlaveOffset + axis.FMasterAxis.FStop * axis.FSlaveSlope;
              }
              axis.FValuesRounded = true;
            }

            // Axes without a usable master round their own ends once here.
            if (!axis.FValuesRounded) {
              axis.RoundEnds(ref axis.FStart, ref axis.FStop);
              axis.FValuesRounded = true;
            }
            axis.FAxTop = 0.0f;
            axis.FAxLeft = 0.0f;
            if (axis.Horizontal) {
              // The axis length is its extent along its direction, from Width or Height, and is
              // set before CalculateTicks uses it.
              axis.FAxLength = axis.Width;
            } else {
              axis.FAxLength = axis.Height;
            }

            axis.CalculateTicks();

            if (axis.Horizontal) {
              if (axis.IsClipped)
                layout.dHClipped = true;
            } else if (axis.IsClipped)
              layout.dVClipped = true;
          }
        }
      }
    }

    /// <summary>
    /// Adjusts the border of the Net graph
    /// </summary>
    private static void CalculateBorders([In] TRtAxis Self, [In] ref AxisLayout layout) {
      // Bit of the component state that marks design time.
      const int csDesigning = 16;

      // The innermost-axis references are only reset here; nothing in this method assigns them.
      layout.MostInnerLeftAxis = null;
      layout.MostInnerRightAxis = null;
      layout.MostInnerTopAxis = null;
      layout.MostInnerBottomAxis = null;
      if (layout.dIn2DGraph) {
        // Border distances are rounded up to whole pixels; a single border style adds 4 at the
        // bottom.
        layout.dLeftBorder = Borland.Vcl.Units.Math.Ceil((double) layout.dGraph.DistanceBorderAxisLeft);
        layout.dRightBorder = Borland.Vcl.Units.Math.Ceil((double) layout.dGraph.DistanceBorderAxisRight);
        layout.dTopBorder = Borland.Vcl.Units.Math.Ceil((double) layout.dGraph.DistanceBorderAxisTop);
        layout.dBottomBorder = Borland.Vcl.Units.Math.Ceil((double) layout.dGraph.DistanceBorderAxisBottom);
        if (layout.dGraph.BorderStyle == TBorderStyle.bsSingle)
          layout.dBottomBorder = layout.dBottomBorder + 4;
        // Scrollbars are managed only outside design time and only when the zoom settings allow
        // them and the scrollbar exists.
        if (((int)TComponentHelper.get_ComponentState(Self) & csDesigning) == 0) {
          if (layout.dGraph.Zoom.HScrollbarVisible && layout.dGraph.HorizontalScrollBar != null) {
            int v2 = default;
            // A scrollbar is shown when its direction is clipped and no metafile is being drawn.
            // The border grows by the scrollbar's size whenever the axes are clipped, even while
            // drawing a metafile.
            if (layout.dHClipped && !layout.dGraph.DoingMetafile)
              v2 = 1;
            else
              v2 = 0;
            layout.dGraph.HorizontalScrollBar.Visible = v2 != 0;
            if (layout.dHClipped) {
              layout.dBottomBorder = layout.dBottomBorder + layout.dGraph.HorizontalScrollBar.Height;
            }
          }

          if (layout.dGraph.Zoom.VScrollbarVisible && layout.dGraph.VerticalScrollbar != null) {
            int v3 = default;
            if (layout.dVClipped && !layout.dGraph.DoingMetafile)
              v3 = 1;
            else
              v3 = 0;
            layout.dGraph.VerticalScrollbar.Visible = v3 != 0;
            if (layout.dVClipped) {
              layout.dLeftBorder = layout.dLeftBorder + layout.dGraph.VerticalScrollbar.Width;
            }
          }
        }
        // A visible, non-empty caption adds its title height and both caption distances to the top
        // border, rounded up.
        if (layout.dGraph.CaptionVisible && !string.IsNullOrEmpty(layout.dGraph.Caption))
          checked {
            layout.dTopBorder = ( int ) System.Math.Ceiling(layout.dTopBorder + ( double ) layout.dGraph.FTitleRec.Height + ( double ) layout.dGraph.CaptionDistanceBefore + ( double ) layout.dGraph.CaptionDistanceAfter);
          }
      } else {
        // Outside a 2D graph all borders are zero.
        layout.dLeftBorder = 0;
        layout.dRightBorder = 0;
        layout.dTopBorder = 0;
        layout.dBottomBorder = 0;
      }
    }
  }
}
