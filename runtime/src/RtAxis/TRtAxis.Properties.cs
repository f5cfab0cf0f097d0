/*
 * Restores an axis's layout, tick, caption, number, rubric, date-format, slave, arrow and zoom
 * settings from one section of an ini file, and exposes the axis's state as properties. ReadFrom
 * reads most keys with the current value as the default, so a missing key usually leaves that
 * setting as it was. Most values are assigned through the public properties, so their setter
 * methods run, while the part arrays, arrow settings and zoom state are written straight to
 * fields. The range and the saved zoom are only restored when WithRange is true. Properties hidden
 * from the designer expose computed layout, tick and zoom state.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using RtStringFunctions;
using RtVectors;
using RtIO;
using RtGDI;
using RtStyles;
using RtRichLabel;

namespace RtAxis
{
	using RtStringFunctions = RtStringFunctions.Units.RtStringFunctions;
	using RtGDI = RtGDI.Units.RtGDI;
	using RtIO = RtIO.Units.RtIO;

	public partial class TRtAxis : TGraphicControl
	{
		/// <summary>
		/// WithRange defaults to true; pass false to apply a saved style without changing the
		/// axis's Start, Stop or zoom history.
		/// </summary>
		public void ReadFrom(TCustomIniFile Ini, string Section, [DefaultParameterValue(true)] bool WithRange)
		{
			Visible = Ini.ReadBool(Section, "Visible", Visible);
			// Enums are stored as their integer values and cast back with no range check.
			Position = (TRtAxisPosition)Ini.ReadInteger(Section, "Position", (int)FPosition);
			Top = Ini.ReadInteger(Section, "Top", Top);
			Left = Ini.ReadInteger(Section, "Left", Left);
			AutoSize = Ini.ReadBool(Section, "AutoSize", FAutoSize);
			Width = Ini.ReadInteger(Section, "Width", Width);
			Height = Ini.ReadInteger(Section, "Height", Height);
			Hint = Ini.ReadString(Section, "Hint", Hint);
			ParentShowHint = Ini.ReadBool(Section, "ParentShowHint", ParentShowHint);
			ShowHint = Ini.ReadBool(Section, "ShowHint", ShowHint);
			// Floating values are stored as text, with DoubleToStr giving the default and
			// DoubleFromStr parsing it back. The double is then narrowed to float, so a stored 2.5
			// gives AxisThicknes 2.5f. Keys match the property names as spelled, including
			// "Thicknes".
			AxisThicknes = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "AxisThicknes", RtStringFunctions.DoubleToStr(FAxisThick)));
			MajorTickThicknes = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorTickThicknes", RtStringFunctions.DoubleToStr(FMajorThick)));
			TickThicknes = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickThicknes", RtStringFunctions.DoubleToStr(FTickThick)));
			MajorTickLength = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorTickLength", RtStringFunctions.DoubleToStr(FMajorTickLength)));
			TickLength = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickLength", RtStringFunctions.DoubleToStr(FTickLength)));
			// Colors are stored as strings by ARGBToString and parsed by ColorToARGB. The axis
			// color is kept under "AxisColor" but assigned to ForeColor.
			ForeColor = RtGDI.ColorToARGB(Ini.ReadString(Section, "AxisColor", RtGDI.ARGBToString(FForeColor, true)));
			MajorTickColor = RtGDI.ColorToARGB(Ini.ReadString(Section, "MajorTickColor", RtGDI.ARGBToString(FMajorTickColor, true)));
			TickColor = RtGDI.ColorToARGB(Ini.ReadString(Section, "TickColor", RtGDI.ARGBToString(FTickColor, true)));
			// The caption is encoded for the ini and decoded on read. The default is the current
			// caption encoded the same way, so a missing key gives back the caption unchanged.
			Caption = RtIO.DecodeFomIni(Ini.ReadString(Section, "Caption", RtIO.EncodeForIni(Caption)));
			CaptionVisible = Ini.ReadBool(Section, "Caption.Visible", FCaptionVisible);
			CaptionHorizontalOnVerticalAxis = Ini.ReadBool(Section, "Caption.HorizontalOnVerticalAxis", FHorizontalCaptionOnVerticalAxis);
			CaptionAlignment = (TAlignment)Ini.ReadInteger(Section, "Caption.Alignment", (int)FCaptionAlignment);
			// Unlike the axis and tick colors, the caption and number colors take their defaults
			// from the property getters and pass false to ARGBToString.
			CaptionColor = RtGDI.ColorToARGB(Ini.ReadString(Section, "Caption.Color", RtGDI.ARGBToString(CaptionColor, false)));
			CaptionDistanceBefore = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Caption.DistanceBefore", RtStringFunctions.DoubleToStr(FCaptionDistanceBefore)));
			CaptionDistanceAfter = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Caption.DistanceAfter", RtStringFunctions.DoubleToStr(FCaptionDistanceAfter)));
			// The font is loaded into the existing CaptionFont object under the "Caption.Font"
			// prefix and is not reassigned.
			RtIO.FromIni(Ini, Section, "Caption.Font", CaptionFont);
			Scaling = (TRtAxisScaling)Ini.ReadInteger(Section, "Scaling", (int)FScaling);
			// This default is the literal "0", not the current level, so a section without this
			// key resets the level to zero.
			LogToNormalScalingLevel = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LogToNormalScalingLevel", "0"));
			TicksPointToData = Ini.ReadBool(Section, "TicksPointToData", FTicksPointToData);
			Twisted = Ini.ReadBool(Section, "Twisted", FTwisted);
			NumbersVisible = Ini.ReadBool(Section, "Numbers.Visible", FNumbersVisible);
			NumbersColor = RtGDI.ColorToARGB(Ini.ReadString(Section, "Numbers.Color", RtGDI.ARGBToString(NumbersColor, false)));
			RubricsAngle = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "RubricsAngle", RtStringFunctions.DoubleToStr(FRubricsAngle)));
			MovingSlitWidth = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MovingSlit.Width", RtStringFunctions.DoubleToStr(FMovingSlitWidth)));
			MovingSlitIncrement = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MovingSlit.Increment", RtStringFunctions.DoubleToStr(FMovingSlitIncrement)));
			ExtraDigits = Ini.ReadInteger(Section, "ExtraDigits", FExtraDigits);
			MaxForExtraExponent = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MaxForExtraExponent", RtStringFunctions.DoubleToStr(FMaxForExtraExponent)));
			MinForExtraExponent = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MinForExtraExponent", RtStringFunctions.DoubleToStr(FMinForExtraExponent)));
			AutoTickParts = Ini.ReadBool(Section, "TickParts.Auto", FAutoTickParts);
			LabelDistanceFactor = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelDistanceFactor", RtStringFunctions.DoubleToStr(FLabelDistanceFactor)));
			// Indices 0, 1 and 2 are read into the three part arrays, giving keys such as
			// "LabelParts.0" through "MinorParts.2". These go straight into the fields without any
			// setter, so each array needs at least three elements.
			for (var _ = 0; _ <= 2; ++_)
			{
				string key = Borland.Vcl.Units.SysUtils.IntToStr(_);
				FLabelParts[_] = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelParts." + key, RtStringFunctions.DoubleToStr(FLabelParts[_])));
				FMajorParts[_] = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorParts." + key, RtStringFunctions.DoubleToStr(FMajorParts[_])));
				FMinorParts[_] = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MinorParts." + key, RtStringFunctions.DoubleToStr(FMinorParts[_])));
			}
			// AutoTickParts was assigned above, so the manual label, major and minor parts are
			// only read when that stored flag is false; otherwise any saved TickParts values are
			// ignored.
			if (!FAutoTickParts)
			{
				LabelPart = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickParts.Label", RtStringFunctions.DoubleToStr(FLabelPart)));
				MajorTickPart = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickParts.Major", RtStringFunctions.DoubleToStr(FMajorTickPart)));
				TickPart = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickParts.Minor", RtStringFunctions.DoubleToStr(FTickPart)));
			}
			RtIO.FromIni(Ini, Section, "Font", Font);
			// Start is set before Stop. The Stop default comes from the property, while the Start
			// default comes from the field.
			if (WithRange)
				Start = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Ends.Start", RtStringFunctions.DoubleToStr(FStart)));
			if (WithRange)
				Stop = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Ends.Stop", RtStringFunctions.DoubleToStr(Stop)));
			EndRounding = (TRtAxisEndRounding)Ini.ReadInteger(Section, "Ends.Rounding", (int)FEndRounding);
			StartEnd = (TRtAxisEnd)Ini.ReadInteger(Section, "Ends.StartEnd", (int)FStartEnd);
			StopEnd = (TRtAxisEnd)Ini.ReadInteger(Section, "Ends.StopEnd", (int)FStopEnd);

			// The rubric source is either a data source and field, or an inline list; only the
			// branch chosen by "Rubrics.FromDatabase" is read. The flag itself is not assigned
			// here.
			if (Ini.ReadBool(Section, "Rubrics.FromDatabase", FDBData))
			{
				// The data source is stored as a component reference string. The "as" cast turns a
				// reference to any other kind of component into null.
				DataSource = RtIO.GetComponentFromRef(Ini.ReadString(Section, "Rubrics.DataSource", "")) as TDataSource;
				RubricsField = Ini.ReadString(Section, "Rubrics.RubricsField", "");
			}
			else
			{
				// Clearing first keeps old rubrics from surviving. For example, a count of 3 reads
				// "Captions[0]", "Captions[1]" and "Captions[2]". A missing, zero or negative
				// count leaves the list empty.
				FRubrics.Clear();
				int count = Ini.ReadInteger(Section, "Rubrics.Count", 0);
				for (var _ = 0; _ <= count - 1; ++_)
				{
					// Each rubric is decoded like the caption. A missing entry becomes an empty
					// rubric, so the list keeps its length.
					FRubrics.Add(RtIO.DecodeFomIni(Ini.ReadString(Section, "Captions[" + Borland.Vcl.Units.SysUtils.IntToStr(_) + "]", "")));
				}
			}

			// Date-time format strings are stored as plain text without encoding.
			ShortMonthFormat = Ini.ReadString(Section, "DateTimeFormat.ShortMonth", FShortMonthFormat);
			LongMonthFormat = Ini.ReadString(Section, "DateTimeFormat.LongMonth", FLongMonthFormat);
			DayFormat = Ini.ReadString(Section, "DateTimeFormat.Day", FDayFormat);
			DayAndHourFormat = Ini.ReadString(Section, "DateTimeFormat.DayAndHour", FDayAndHourFormat);
			MinuteFormat = Ini.ReadString(Section, "DateTimeFormat.Minute", FMinuteFormat);
			SecondFormat = Ini.ReadString(Section, "DateTimeFormat.Second", FSecondFormat);
			MilliSecondFormat = Ini.ReadString(Section, "DateTimeFormat.MilliSecond", FMilliSecondFormat);
			// IsSlaveAxis is set before MasterAxis. The master is stored as a component reference,
			// with the current master's reference as the default, and it becomes null if the
			// reference does not resolve to a TRtAxis.
			IsSlaveAxis = Ini.ReadBool(Section, "SlaveAxis", FIsSlaveAxis);
			MasterAxis = RtIO.GetComponentFromRef(Ini.ReadString(Section, "MasterAxis", RtIO.GetComponentRef(FMasterAxis))) as TRtAxis;
			SlaveOffset = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Slave.Offset", RtStringFunctions.DoubleToStr(FSlaveOffset)));
			SlaveSlope = RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Slave.Slope", RtStringFunctions.DoubleToStr(FSlaveSlope)));
			// Arrow settings go straight onto the current FArrowPoint object rather than through
			// the ArrowPoint property.
			FArrowPoint.Visible = Ini.ReadBool(Section, "Arrow.Visible", FArrowPoint.Visible);
			FArrowPoint.PointLength = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.PointLength", RtStringFunctions.DoubleToStr(FArrowPoint.PointLength)));
			FArrowPoint.InnerLength = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.InnerLength", RtStringFunctions.DoubleToStr(FArrowPoint.InnerLength)));
			FArrowPoint.PointHeight = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.PointHeight", RtStringFunctions.DoubleToStr(FArrowPoint.PointHeight)));
			DistanceValuesAxis = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Distance.ValuesAxis", RtStringFunctions.DoubleToStr(FDistanceValuesAxis)));
			DistanceAxisLabels = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Distance.AxisLabels", RtStringFunctions.DoubleToStr(FDistanceAxisLabels)));
			DistanceAxisExtraExponent = (float)(Single)RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Distance.AxisExtraExponent", RtStringFunctions.DoubleToStr(FDistanceAxisExtraExponent)));

			// Zoom history is only restored when a range is wanted and the "Zoom" flag is set. The
			// start and stop are read from separate sections named after this one, for example
			// "X.Zoom.Start" and "X.Zoom.Stop" for section "X". The zoom index comes from this
			// section and defaults to 0.
			if (WithRange && Ini.ReadBool(Section, "Zoom", false))
			{
				FLastZoomStart.ReadFrom(Ini, Section + ".Zoom.Start");
				FLastZoomStop.ReadFrom(Ini, Section + ".Zoom.Stop");
				FZoomIdx = Ini.ReadInteger(Section, "Zoom.Idx", 0);
			}
			// Cleared as the last step on every call, after all the setters above have run,
			// whether or not a range was read.
			FRedoRange = false;
		}

	#region Properties

		/// <summary>
		/// Browsable(false) keeps this and the other hidden members out of the designer's property
		/// list; the setter goes through SetUndoStack.
		/// </summary>
		[Browsable(false)]
		public RtUndoStack.TRtUndoStack UndoStack { get { return FUndoStack; } set { SetUndoStack(value); } }

		/// <summary>
		/// Computed on every read by GetHorizontal and not cached.
		/// </summary>
		[Browsable(false)]
		public bool Horizontal { get { return GetHorizontal(); } }

		[Browsable(false)]
		public bool IsClipped { get { return GetIsClipped(); } }

		/// <summary>
		/// CanZoomBack, ZoomStage and ZoomBufferSize are computed by their getter methods from the
		/// zoom state that ReadFrom can restore.
		/// </summary>
		[Browsable(false)]
		public bool CanZoomBack { get { return GetCanZoomBack(); } }

		[Browsable(false)]
		public int ZoomStage { get { return GetCurrentZoomStage(); } }

		[Browsable(false)]
		public int ZoomBufferSize { get { return GetZoomBufferSize(); } }

		/// <summary>
		/// Exposes the recalculation flag as read-only, so callers can test it but not set it.
		/// </summary>
		[Browsable(false)]
		public bool NeedsRecalculate { get { return FRecalculate; } }

		[Browsable(false)]
		public double NormalizeConst { get { return FNormalizeConst; } }

		/// <summary>
		/// Returns the tick vector object itself, so a caller shares it with the axis rather than
		/// getting a copy.
		/// </summary>
		[Browsable(false)]
		public TRtSingleVector Ticks { get { return FTicks; } }

		/// <summary>
		/// Stored alongside Ticks in a separate boolean vector.
		/// </summary>
		[Browsable(false)]
		public TRtBooleanVector MajorTick { get { return FMajorTick; } }

		/// <summary>
		/// ValuesStart and ValuesStop return stored fields, while ScrollStart and ScrollStop are
		/// computed by their getters on each read.
		/// </summary>
		[Browsable(false)]
		public double ValuesStart { get { return FValuesStart; } }

		[Browsable(false)]
		public double ValuesStop { get { return FValuesStop; } }

		[Browsable(false)]
		public double ScrollStart { get { return GetScrollStart(); } }

		[Browsable(false)]
		public double ScrollStop { get { return GetScrollStop(); } }

		/// <summary>
		/// Read-only; nothing in this class part assigns it.
		/// </summary>
		[Browsable(false)]
		public int RangeExponent { get { return FRangeExponent; } }

		/// <summary>
		/// The date-time format setters only store the string and call no setter method, unlike
		/// most properties below.
		/// </summary>
		[Browsable(false)]
		public string ShortMonthFormat { get { return FShortMonthFormat; } set { FShortMonthFormat = value; } }

		[Browsable(false)]
		public string LongMonthFormat { get { return FLongMonthFormat; } set { FLongMonthFormat = value; } }

		[Browsable(false)]
		public string DayFormat { get { return FDayFormat; } set { FDayFormat = value; } }

		[Browsable(false)]
		public string DayAndHourFormat { get { return FDayAndHourFormat; } set { FDayAndHourFormat = value; } }

		[Browsable(false)]
		public string MinuteFormat { get { return FMinuteFormat; } set { FMinuteFormat = value; } }

		[Browsable(false)]
		public string SecondFormat { get { return FSecondFormat; } set { FSecondFormat = value; } }

		[Browsable(false)]
		public string MilliSecondFormat { get { return FMilliSecondFormat; } set { FMilliSecondFormat = value; } }

		/// <summary>
		/// AutoSize is hidden from the designer but still changes through SetAutoSize; ReadFrom
		/// assigns it before Width and Height.
		/// </summary>
		[Browsable(false)]
		public bool AutoSize { get { return FAutoSize; } set { SetAutoSize(value); } }

		/// <summary>
		/// AxLength, AxLeft and AxTop are read-only fields that give the axis line's stored length
		/// and position.
		/// </summary>
		[Browsable(false)]
		public float AxLength { get { return FAxLength; } }

		[Browsable(false)]
		public float AxLeft { get { return FAxLeft; } }

		[Browsable(false)]
		public float AxTop { get { return FAxTop; } }

		[Browsable(false)]
		public bool HasLogScaling { get { return FHasLogScaling; } }

		/// <summary>
		/// The setter replaces the arrow object reference directly, with no setter method.
		/// </summary>
		[Browsable(true)]
		public TRtAxisArrowPoint ArrowPoint { get { return FArrowPoint; } set { FArrowPoint = value; } }

		/// <summary>
		/// The TRtRichCaption attribute marks the caption as rich text; reading and writing go
		/// through GetCaption and SetCaption.
		/// </summary>
		[Browsable(true), TRtRichCaption]
		public string Caption { get { return GetCaption(); } set { SetCaption(value); } }

		[Browsable(true)]
		public TAlignment CaptionAlignment { get { return FCaptionAlignment; } set { SetCaptionAlignment(value); } }

		/// <summary>
		/// Colors are ints; TRtColor marks them as colors and ReadFrom converts them to and from
		/// text with RtGDI.
		/// </summary>
		[Browsable(true), TRtColor]
		public int CaptionColor { get { return GetCaptionColor(); } set { SetCaptionColor(value); } }

		[Browsable(true)]
		public float CaptionDistanceAfter { get { return FCaptionDistanceAfter; } set { SetCaptionDistanceAfter(value); } }

		[Browsable(true)]
		public float CaptionDistanceBefore { get { return FCaptionDistanceBefore; } set { SetCaptionDistanceBefore(value); } }

		[Browsable(true)]
		public TRtFont CaptionFont { get { return GetCaptionFont(); } set { SetCaptionFont(value); } }

		[Browsable(true)]
		public bool CaptionVisible { get { return FCaptionVisible; } set { SetCaptionVisible(value); } }

		[Browsable(true)]
		public bool CaptionHorizontalOnVerticalAxis { get { return FHorizontalCaptionOnVerticalAxis; } set { SetHorizontalCaptiononVerticalAxis(value); } }

		[Browsable(true)]
		public int ExtraDigits { get { return FExtraDigits; } set { SetExtraDigits(value); } }

		/// <summary>
		/// Font is the axis' rich font, through GetFont and SetFont. stored_Font decides
		/// whether the font is written when the designer streams the component.
		/// </summary>
		public new TRtFont Font { get { return GetFont(); } set { SetFont(value); } }
		/// <summary>
		/// Returns the result of GetStoreFont.
		/// </summary>
		public bool stored_Font() { return GetStoreFont(); }

		[Browsable(true), TRtColor]
		public int ForeColor { get { return FForeColor; } set { SetForeColor(value); } }

		[Browsable(true), TRtColor]
		public int NumbersColor { get { return GetNumbersColor(); } set { SetNumbersColor(value); } }

		[Browsable(true)]
		public float RubricsAngle { get { return FRubricsAngle; } set { SetRubricsAngle(value); } }

		[Browsable(true)]
		public TRtAxisScaling Scaling { get { return FScaling; } set { SetScaling(value); } }

		[Browsable(true)]
		public double LogToNormalScalingLevel { get { return FLogToNormalScalingLevel; } set { SetLogToNormalScalingLevel(value); } }

		[Browsable(true)]
		public double MovingSlitWidth { get { return FMovingSlitWidth; } set { SetMovingSlitWidth(value); } }

		[Browsable(true)]
		public double MovingSlitIncrement { get { return FMovingSlitIncrement; } set { SetMovingSlitIncrement(value); } }

		/// <summary>
		/// Rubrics, RubricsField and DataSource are the two rubric sources that ReadFrom chooses
		/// between.
		/// </summary>
		[Browsable(true)]
		public TStrings Rubrics { get { return GetRubrics(); } set { SetRubrics(value); } }
		[Browsable(true)]
		public string RubricsField { get { return GetDataField(); } set { SetDataField(value); } }
		[Browsable(true)]
		public TDataSource DataSource { get { return GetDataSource(); } set { SetDataSource(value); } }

		[Browsable(true)]
		public bool NumbersVisible { get { return FNumbersVisible; } set { SetNumbersVisible(value); } }

		[Browsable(true)]
		public TRtAxisPosition Position { get { return FPosition; } set { SetPosition(value); } }

		/// <summary>
		/// When true, ReadFrom skips the manual LabelPart, MajorTickPart and TickPart values.
		/// </summary>
		[Browsable(true)]
		public bool AutoTickParts { get { return FAutoTickParts; } set { SetAutoTickParts(value); } }

		[Browsable(true)]
		public float LabelDistanceFactor { get { return FLabelDistanceFactor; } set { SetLabelDistanceFactor(value); } }

		[Browsable(true)]
		public double LabelPart { get { return FLabelPart; } set { SetLabelPart(value); } }

		/// <summary>
		/// This setter is named SetMajorPart, and the thickness setters below use
		/// SetMajorThickThicknes and SetMinorTickThicknes.
		/// </summary>
		[Browsable(true)]
		public double MajorTickPart { get { return FMajorTickPart; } set { SetMajorPart(value); } }

		[Browsable(true)]
		public double TickPart { get { return FTickPart; } set { SetTickPart(value); } }

		[Browsable(true)]
		public float AxisThicknes { get { return FAxisThick; } set { SetAxisThicknes(value); } }

		[Browsable(true)]
		public float MajorTickThicknes { get { return FMajorThick; } set { SetMajorThickThicknes(value); } }

		[Browsable(true)]
		public float TickThicknes { get { return FTickThick; } set { SetMinorTickThicknes(value); } }

		[Browsable(true)]
		public float TickLength { get { return FTickLength; } set { SetTickLength(value); } }

		[Browsable(true)]
		public float MajorTickLength { get { return FMajorTickLength; } set { SetMajorTickLength(value); } }

		[Browsable(true), TRtColor]
		public int MajorTickColor { get { return FMajorTickColor; } set { SetMajorTickColor(value); } }

		[Browsable(true), TRtColor]
		public int TickColor { get { return FTickColor; } set { SetTickColor(value); } }

		[Browsable(true)]
		public bool TicksPointToData { get { return FTicksPointToData; } set { SetTicksPointToData(value); } }

		[Browsable(true)]
		public bool Twisted { get { return FTwisted; } set { SetTwisted(value); } }

		/// <summary>
		/// IsSlaveAxis, SlaveSlope and SlaveOffset are restored by ReadFrom together with
		/// MasterAxis.
		/// </summary>
		[Browsable(true)]
		public bool IsSlaveAxis { get { return FIsSlaveAxis; } set { SetIsSlaveAxis(value); } }

		[Browsable(true)]
		public double SlaveSlope { get { return FSlaveSlope; } set { SetSlaveSlope(value); } }

		[Browsable(true)]
		public double SlaveOffset { get { return FSlaveOffset; } set { SetSlaveOffset(value); } }

	#endregion
	}
}
