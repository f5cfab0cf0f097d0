/*
 * Works out label and tick spacing for seconds or time axes, logarithmic axes and linear axes,
 * formats linear-axis captions, and provides property setters that record undo entries and trigger
 * a redraw. The spacing methods share their results through fields: FLabelPart, FMajorTickPart,
 * FTickPart, FRangeExponent, FMaxExponent, FDisplayDigits and FAdditionalExponent.
 * GetExponantAndDigits reads FRangeExponent and FLabelPart, so those fields must be set before it
 * is called. NormalCaption in turn reads the digit and exponent fields that GetExponentAndDigits
 * leaves behind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using RtMath.Units;
using RtGDI;
using RtDateTime.Units;

namespace RtAxis
{
	public partial class TRtAxis : TGraphicControl
	{
		/// <summary>
		/// Treats AStart and AStop as seconds and converts the span into minutes, hours and days.
		/// The first threshold the span exceeds picks a region and a step family. Label spacing is
		/// then shrunk until the labels fit, and major and minor tick spacing follow from it.
		/// Example: a span of 172800 gives ADif3 = 2 and ADif2 = 48, so the Hour region with the
		/// TwentyFour step is chosen.
		/// </summary>
		internal TRtSecParameters GetSecParameters( double AStart, double AStop)
		{
			TRtSecParameters Result = default(TRtSecParameters);
			AxisLabelSize LabelSize = default(AxisLabelSize);
			AxisStep Step;
			double AMax, ADiff, EDiff;
			double Factor;
			double ADif = AStop - AStart;
			double ADif1 = ADif / 60.0;
			double ADif2 = ADif1 / 60.0;
			double ADif3 = ADif2 / 24.0;
			Factor = 1.0;
			// dSize is the axis length along its drawing direction, so LabelBelowSize can compare
			// it with the label extent.
			if(Horizontal)  LabelSize.dSize = Width; else LabelSize.dSize = Height;
			// Stored so that GetExponentAndDigits, called below, sees the exponent of this span.
			FRangeExponent = RtMath.Units.RtMath.Real10thExponent(ADif);
			// The thresholds are checked from the largest unit down. For example, a span of 10
			// days fails the test for more than 20 but passes the one for more than 7, so it gets
			// the DayQarter step.
			if(ADif3 > 20)
			{
				Result.Rgn = TRtDtRegion.Day;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif3);
				AMax = ADif3;
				Step = AxisStep.Ten;
			}
			else if(ADif3 > 7)
			{
				Result.Rgn = TRtDtRegion.Day;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif3);
				AMax = ADif3;
				Step = AxisStep.DayQarter;
			}
			else if(ADif3 > 3)
			{
				Result.Rgn = TRtDtRegion.Day;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif3);
				AMax = ADif3;
				Step = AxisStep.DayHour;
			}
			else if(ADif2 > 10)
			{
				Result.Rgn = TRtDtRegion.Hour;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif2);
				AMax = ADif2;
				Step = AxisStep.TwentyFour;
			}
			else if(ADif2 > 3)
			{
				Result.Rgn = TRtDtRegion.Hour;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif2);
				AMax = ADif2;
				Step = AxisStep.HourMinute;
			}
			else if(ADif1 > 50)
			{
				Result.Rgn = TRtDtRegion.Minute;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif1);
				AMax = ADif1;
				Step = AxisStep.Sixty;
			}
			else if(ADif1 > 3)
			{
				Result.Rgn = TRtDtRegion.Minute;
				Result.Exponent = RtMath.Units.RtMath.Real10thExponent(ADif1);
				AMax = ADif1;
				Step = AxisStep.Ten;
			}
			else if(ADif >= 60)
			{
				Result.Rgn = TRtDtRegion.Second;
				Result.Exponent = FRangeExponent;
				AMax = ADif;
				Step = AxisStep.Thirty;
			}
			else
			{
				Result.Rgn = TRtDtRegion.Second;
				Result.Exponent = FRangeExponent;
				AMax = ADif;
				Step = AxisStep.Ten;
			}
			// Under Seconds scaling this sets FSecParameters.Format from the larger endpoint, and
			// the next line copies that format into the result.
			GetExponentAndDigits(AStart, AStop);
			Result.Format = FSecParameters.Format;
			// The estimated label length is the longer of the start and stop captions, plus a 40%
			// margin.
			LabelSize.dLab = Borland.Vcl.Units.Math.Max(ApproxLen(AStart, RtDateTime.Units.RtDateTime.SecondsToString(AStart, Result.Format)), ApproxLen(AStop, RtDateTime.Units.RtDateTime.SecondsToString(AStop, FSecParameters.Format))) * 1.4;
			ADiff = RtMath.Units.RtMath.ExpMinus(ADiff = AMax, Result.Exponent);
			// The starting Factor depends on the step family: 1 for decimal steps, 0.6 for
			// sixty-based, 2.4 for twenty-four-based. DayQarter has no case, so it keeps the
			// initial 1.0.
			switch(Step)
			{
				case AxisStep.Ten:
				case AxisStep.HourMinute:
				case AxisStep.DayHour:
					Factor = 1;
					break;
				case AxisStep.Sixty:
				case AxisStep.Thirty:
					Factor = 0.6;
					break;
				case AxisStep.TwentyFour:
					Factor = 2.4;
					break;
			}
			// With EDiff at 10, the first candidate spacing is ten times Factor in region units.
			EDiff = 10;
			// Each pass moves Factor to the next smaller value of its family's sequence. After the
			// smallest value, Factor resets and EDiff is divided by 10, so Factor * EDiff shrinks
			// on every pass. The loop continues while LabelBelowSize reports true for ADiff
			// divided by that spacing. Factor is compared with a tolerance of 0.01 because it is a
			// floating-point value.
			while(LabelBelowSize(this, ref LabelSize, ADiff / (Factor * EDiff)))
			{
				switch(Step)
				{
					case AxisStep.Ten: 
						if(Math.Abs(Factor - 1) < 0.01) Factor = 0.5; 
						else if(Math.Abs(Factor - 0.5) < 0.01) Factor = 0.2; 
						else 
						{
							Factor = 1; EDiff /= 10; 
						} 
						break;

					case AxisStep.HourMinute:
					case AxisStep.DayHour:
						if(Math.Abs(Factor - 1) < 0.01) Factor = 0.5; 
						else if(Math.Abs(Factor - 0.5) < 0.01) Factor = 0.2; 
						else 
						{
							Factor = 1; EDiff /= 10; 
						} 
						break;
                 
					case AxisStep.DayQarter: 
						if(Math.Abs(Factor - 1) < 0.01) Factor = 0.4; 
						else if(Math.Abs(Factor - 0.4) < 0.01) Factor = 0.2; 
						else 
						{
							Factor = 1; EDiff /= 10; 
						} 
						break;

					// With EDiff at 10, the spacings run 6, 3, 1.5. Factor then switches to the
					// decimal values 1, 0.5, 0.3, 0.15 at the next EDiff, giving 1, 0.5, 0.3,
					// 0.15.
					case AxisStep.Sixty: 
						if(Math.Abs(Factor - 0.6) < 0.01) Factor = 0.3; 
						else if(Math.Abs(Factor - 1.0) < 0.01) Factor = 0.5; 
						else if(Math.Abs(Factor - 0.5) < 0.01) Factor = 0.3; 
						else if(Math.Abs(Factor - 0.3) < 0.01) Factor = 0.15; 
						else {Factor = 1; EDiff /= 10; }
						break;
  
					// The Thirty sequence cycles through 0.6, 0.3 and 0.15, so with EDiff at 10
					// the spacings are 6, 3, 1.5 and then 0.6.
					case AxisStep.Thirty:
					{
						if(Math.Abs(Factor - 0.6) < 0.01) Factor = 0.3; 
						else if(Math.Abs(Factor - 0.3) < 0.01) Factor = 0.15; 
						else {Factor = 0.6; EDiff /= 10; } 
					}
					break;

					case AxisStep.TwentyFour: 
						if(Math.Abs(Factor - 2.4) < 0.01) Factor = 1.2; 
						else if(Math.Abs(Factor - 1.2) < 0.01) Factor = 0.6; 
						else if(Math.Abs(Factor - 0.6) < 0.01) Factor = 0.3; 
						else {Factor = 2.4; EDiff /= 10; } 
						break;
				}
			}
			// The final label spacing is the last candidate tried. Example: Ten with Factor 0.5
			// and EDiff 10 gives 5, and the switch below then sets the major spacing to 5 and the
			// minor spacing to 1.
			FLabelPart = Factor * EDiff;
			// Divisors are picked per family and Factor. Example: TwentyFour with Factor 2.4 and
			// EDiff 10 gives a label spacing of 24, a major spacing of 12 and a minor spacing of
			// 1.
			switch(Step)
			{
				case AxisStep.Ten: 
					if(Math.Abs(Factor - 1) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 10; 
					}
					else if(Math.Abs(Factor - 0.5) < 0.01) 
					{
						FMajorTickPart = FLabelPart; FTickPart = FLabelPart / 5; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 10; 
					}
					break;

				case AxisStep.HourMinute: 
					if(Math.Abs(Factor - 1) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 10; 
					}
					else if(Math.Abs(Factor - 0.5) < 0.01) 
					{
						FMajorTickPart = FLabelPart; FTickPart = FLabelPart / 5; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 8; 
					}
					break;

				case AxisStep.DayHour: 
					if(Math.Abs(Factor - 1) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 8; 
					}
					else if(Math.Abs(Factor - 0.5) < 0.01) 
					{
						FMajorTickPart = FLabelPart; FTickPart = FLabelPart / 8; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 24; 
					}
					break;

				case AxisStep.DayQarter: 
					if(Math.Abs(Factor - 1) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 8; 
					}
					else if(Math.Abs(Factor - 0.4) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 8; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 8; 
					}
					break;

				case AxisStep.Sixty: 
					if(Math.Abs(Factor - 0.6) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 12; 
					}
					else if(Math.Abs(Factor - 0.5) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 10; 
					}
					else if(Math.Abs(Factor - 1) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 10; 
					}
					else if(Math.Abs(Factor - 0.3) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 6; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 3; FTickPart = FLabelPart / 15; 
					}
					break;
  
				case AxisStep.Thirty:
				{
					if(Math.Abs(Factor - 0.6) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 12; 
					}
					else if(Math.Abs(Factor - 0.3) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 6; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 3; FTickPart = FLabelPart / 15; 
					}
				}
				break;

				case AxisStep.TwentyFour: 
					if(Math.Abs(Factor - 2.4) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 24; 
					}
					else if(Math.Abs(Factor - 1.2) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 12; 
					}
					else if(Math.Abs(Factor - 0.6) < 0.01) 
					{
						FMajorTickPart = FLabelPart / 2; FTickPart = FLabelPart / 12; 
					}
					else 
					{
						FMajorTickPart = FLabelPart / 3; FTickPart = FLabelPart / 18; 
					}
					break;
			}
			return Result;
		}

		/// <summary>
		/// FMaxExponent takes the exponent of the endpoint with the larger decade exponent. A zero
		/// endpoint is passed over in favour of the other one. DateTime scaling only gets this
		/// exponent; every other scaling also sets the format or digits and clamps the tick parts.
		/// </summary>
		internal void GetExponentAndDigits( double AStart, double AStop)
		{
			int StartExponent = RtMath.Units.RtMath.Real10thExponent(AStart), StopExponent = RtMath.Units.RtMath.Real10thExponent(AStop);
			if(StopExponent > StartExponent)
			{
				if(AStop == 0) FMaxExponent = StartExponent; 
				else FMaxExponent = StopExponent;
			}
			else
			{
				if(AStart == 0) FMaxExponent = StopExponent; 
				else FMaxExponent = StartExponent;
			}
			if(FScaling != TRtAxisScaling.DateTime)
			{
				if(FScaling == TRtAxisScaling.Seconds)
				{
					double AVal = Math.Max(AStart, AStop);
					// Example: a larger endpoint of 5000 passes the minute and hour tests but not
					// the day test, so the format is Hour.
					FSecParameters.Format = RtDateTime.TRtSecondsFormatRange.Second;
					if(AVal / 60 >= 1) FSecParameters.Format = RtDateTime.TRtSecondsFormatRange.Minute;
					if(AVal / 3600 >= 1) FSecParameters.Format = RtDateTime.TRtSecondsFormatRange.Hour;
					if(AVal / 86400 >= 1) FSecParameters.Format = RtDateTime.TRtSecondsFormatRange.Day;
				} 
				else
				{
					// Decimal places come from the gap between the largest exponent and the range
					// exponent, adjusted by the decade and the last significant digit of the
					// current FLabelPart.
					FDisplayDigits = FMaxExponent - FRangeExponent - RtMath.Units.RtMath.Real10thExponent(FLabelPart) + RtMath.Units.RtMath.LastSignificant(FLabelPart) - 1;
					// When true, NormalCaption prints values with FMaxExponent taken out. That
					// happens when the largest exponent is above the one of FMaxForExtraExponent
					// and at least FDisplayDigits, or below the one of FMinForExtraExponent.
					FAdditionalExponent = (FMaxExponent > RtMath.Units.RtMath.Real10thExponent(FMaxForExtraExponent) && FMaxExponent >= FDisplayDigits) || FMaxExponent < RtMath.Units.RtMath.Real10thExponent(FMinForExtraExponent);
					FDisplayDigits = FDisplayDigits + FExtraDigits;
					if(FDisplayDigits < 0) FDisplayDigits = 0;
					// When extra digits are requested and no separate exponent is shown, the digit
					// count becomes FMaxExponent + FExtraDigits whenever that is at least the
					// computed count.
					if(FExtraDigits > 0 && FMaxExponent + FExtraDigits >= FDisplayDigits && !FAdditionalExponent) FDisplayDigits = FMaxExponent + FExtraDigits;
				}
				// A minor spacing below 1E-05 becomes 0.1, and the major and label spacings are
				// raised to at least the minor spacing.
				if(FTickPart < 1E-05) FTickPart = 0.1;
				if(FMajorTickPart < FTickPart) FMajorTickPart = FTickPart;
				if(FLabelPart < FTickPart) FLabelPart = FTickPart;
			}
		}

		/// <summary>
		/// Formats in fixed-point notation with precision 18. The number of decimals is
		/// FDisplayDigits - FMaxExponent, or 0 when FMaxExponent reaches FDisplayDigits. Example:
		/// FDisplayDigits 3 and FMaxExponent 1 give 2 decimals.
		/// </summary>
		internal string NormalCaption( double AValue)
		{
			string Result;
			if(FAdditionalExponent)
			{
				// In this mode the value is scaled by FMaxExponent through ExpMinus and printed
				// with FDisplayDigits decimals.
				AValue = RtMath.Units.RtMath.ExpMinus(AValue, FMaxExponent);
				Result = Borland.Vcl.Units.SysUtils.FloatToStrF(AValue, Borland.Vcl.TFloatFormat.ffFixed, 18, FDisplayDigits);
			}
			else
			{
				if(FMaxExponent >= FDisplayDigits) Result = Borland.Vcl.Units.SysUtils.FloatToStrF(AValue, Borland.Vcl.TFloatFormat.ffFixed, 18, 0);
				else Result = Borland.Vcl.Units.SysUtils.FloatToStrF(AValue, Borland.Vcl.TFloatFormat.ffFixed, 18, FDisplayDigits - FMaxExponent);
			}
			return Result;
		}

		/// <summary>
		/// FRangeExponent is the rounded number of decades between the endpoints, and FLabelPart
		/// counts decades per label. FLabelPart grows by one until the estimated label length fits
		/// the axis.
		/// </summary>
		internal void GetLogAxisParts( double AStart, double AStop)
		{
			double LabelsLength, AxisLength;
			if(Horizontal) AxisLength = Width; else AxisLength = Height;
			FRangeExponent = (int)(System.Math.Round(Borland.Vcl.Units.Math.Log10(AStop) - Borland.Vcl.Units.Math.Log10(AStart)));
			FLabelPart = 1;
			int LabelCount;
			while(true)
			{
				LabelCount = (int)Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(FRangeExponent / FLabelPart + 0.5) + 1;
				// Each label is counted at 0.51 of the wider endpoint caption, plus a 30-unit gap
				// per interval scaled by FLabelDistanceFactor.
				LabelsLength = Borland.Vcl.Units.Math.Max(ApproxLabelLength(this, AStart), ApproxLabelLength(this, AStop)) * 0.51 * LabelCount + (LabelCount - 1) * 30.0 * FLabelDistanceFactor;
				// The LabelCount test ends the loop even when a single label does not fit.
				if(LabelsLength <= AxisLength || LabelCount <= 1)  break; 
				FLabelPart = FLabelPart + 1;
			};
			// With one or two decades per label, major ticks fall on every decade and minor ticks
			// on tenths.
			if(FLabelPart == 1)
			{
				FMajorTickPart = 1; FTickPart = 0.1;
			}
			else if(FLabelPart < 3)
			{
				FMajorTickPart = 1; FTickPart = 0.1;
			} 
			else
			{
				// Larger spacings are rounded to a multiple of 3. Example: 4 decades becomes 3,
				// with a major spacing of 3 and a minor spacing of 1; 5 becomes 6.
				FLabelPart = (int)(System.Math.Round(FLabelPart / 3)) * 3;
				FMajorTickPart = FLabelPart;
				FTickPart = FMajorTickPart / 3;
			}
			if(FTickPart < 0.1) FTickPart = 0.1;
		}

		/// <summary>
		/// Tries the candidate steps FLabelParts[0], [1] and [2] times Decade, starting from Decade
		/// 10. After the third entry it returns to the first and divides Decade by 10. The loop
		/// ends at the first candidate whose estimated labels reach the axis length, and that
		/// candidate is kept. All three part arrays need at least three entries.
		/// </summary>
		internal void GetNormalAxisParts( double AStart, double AStop)
		{
			double Decade, LabelStep, LabelsLength;
			int LabelCount;
			double LabelLength, Range, AxisLength;
			if(Horizontal) AxisLength = Width; else AxisLength = Height;
			FRangeExponent = RtMath.Units.RtMath.Real10thExponent(AStop - AStart);
			// Range is the span with its decade exponent taken out via ExpMinus, so the label
			// count is measured against a scaled span.
			Range = RtMath.Units.RtMath.ExpMinus(AStop - AStart, FRangeExponent);
			int PartIndex = 0;
			LabelStep = FLabelParts[0];Decade = 10;
			do
			{
				FLabelPart = LabelStep * Decade;
				// Called on every pass because the caption length depends on the digit count,
				// which depends on the FLabelPart just set.
				GetExponentAndDigits(AStart, AStop);
				LabelLength = Borland.Vcl.Units.Math.Max(ApproxLen(AStart, NormalCaption(AStart)), ApproxLen(AStop, NormalCaption(AStop)));
				LabelCount = (int)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(Range / (LabelStep * Decade) + 0.5) + 1);
				// Uses a gap of 70 units per interval scaled by FLabelDistanceFactor, against 30
				// on the logarithmic axis.
				LabelsLength = LabelCount * LabelLength + (LabelCount - 1) * 70.0 * FLabelDistanceFactor;
				if(LabelsLength < AxisLength)
				{
					if(PartIndex < 2)
					{
						PartIndex++;
						LabelStep = FLabelParts[PartIndex];
					}
					else
					{
						PartIndex = 0;
						LabelStep = FLabelParts[0]; Decade /= 10;
					}
				}
			}
			while(!(LabelsLength >= AxisLength));
			FLabelPart = LabelStep * Decade;
			// Major and minor spacings use the same index as the kept label step, scaled by the
			// same Decade.
			FMajorTickPart = FMajorParts[PartIndex] * Decade;
			FTickPart = FMinorParts[PartIndex] * Decade;
		}

		/// <summary>
		/// Each setter follows the same pattern. When the value changes, it first pushes an undo
		/// entry with a localized caption and the property name, then assigns the value and calls
		/// Modified or DoInvalidate.
		/// </summary>
		internal void SetHorizontalCaptiononVerticalAxis( bool Value)
		{
			if(FHorizontalCaptionOnVerticalAxis != Value)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisHorizontalCaptiononVerticalAxis"), "CaptionHorizontalOnVerticalAxis");
				FHorizontalCaptionOnVerticalAxis = Value;
				Modified();
			}
		}

		internal void SetExtraDigits( int Value)
		{
			if(FExtraDigits != Value)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisExtraDigits"), "ExtraDigits");
				FExtraDigits = Value;
				Modified();
			}
		}

		/// <summary>
		/// Tick colours follow the fore colour only while their flags are set.
		/// </summary>
		internal void SetForeColor( int Value)
		{
			if(FForeColor != Value)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisForeColor"), "ForeColor");
				FForeColor = Value;
				if(FMajorForeColor) FMajorTickColor = Value;
				if(FMinorForeColor) FTickColor = Value;
				DoInvalidate();
			}
		}

		/// <summary>
		/// The numbers colour is stored as the fill colour of FExtraExponentRec's font.
		/// </summary>
		internal int GetNumbersColor()
		{
			int Result = FExtraExponentRec.Font.FillColor;
			return Result;
		}

		/// <summary>
		/// Also copies the colour to every label in FAxLabels. The guard skips the loop when the
		/// list is empty.
		/// </summary>
		internal void SetNumbersColor( int Value)
		{
			if(NumbersColor != Value)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisNumbersColor"), "NumbersColor");
				FExtraExponentRec.Font.FillColor = Value;
				int First = 0;
				int Last = FAxLabels.Count - 1;
				int Index = First;
				if(Last >= Index)
				{
					Last++;
					do FAxLabels.Values[Index].Font.FillColor = Value;
					while(++Index != Last);
				}
				DoInvalidate();
			}
		}

		internal void SetMajorTickColor( int Value)
		{
			if(Value != FMajorTickColor)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMajorTickColor"), "MajorTickColor");
				FMajorTickColor = Value;
				// The major tick colour tracks the fore colour again once it is set equal to it.
				// SetTickColor does the same for minor ticks.
				FMajorForeColor = ForeColor == FMajorTickColor;
				DoInvalidate();
			}
		}

		internal void SetTickColor( int Value)
		{
			if(Value != FTickColor)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTickColor"), "TickColor");
				FTickColor = Value;
				FMinorForeColor = ForeColor == FTickColor;
				DoInvalidate();
			}
		}

		internal void SetRubricsAngle( float Value)
		{
			if(FRubricsAngle != Value)
			{
				if(FUndoStack != null) FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisRubricsAngle"), "RubricsAngle");
				// The angle is normalized with FitTo360Degrees before it is stored. Only the
				// absolute values of sine and cosine are cached, so angles that mirror each other
				// give the same factors.
				FRubricsAngle = (float)(RtMath.Units.RtMath.FitTo360Degrees(Value));
				double Radians = Borland.Vcl.Units.Math.DegToRad(FRubricsAngle);
				FRubricsSin = (float)(Math.Abs(Borland.Delphi.Units.System.Sin(Radians)));
				FRubricsCos = (float)(Math.Abs(Borland.Delphi.Units.System.Cos(Radians)));
				Modified();
			}
		}
	}
}
