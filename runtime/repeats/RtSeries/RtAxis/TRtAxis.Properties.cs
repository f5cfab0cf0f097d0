/*
 * Restores an axis's appearance, scaling, labelling, rubric, slave-axis and zoom settings from one
 * section of an ini file, and exposes the axis's settings and its computed layout values as
 * properties. ReadFrom pushes every key through the public property setters where one exists, so
 * each loaded value gets the same handling as a value set in code or at design time. A few values
 * (the tick-part arrays, the database flag, the arrow point and the zoom state) are written
 * straight to fields or sub-objects instead. Most properties are thin wrappers that read a backing
 * field and route writes through a Set method; the read-only ones report state the axis computes
 * elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace RtAxis
{
	public partial class TRtAxis : Borland.Vcl.TGraphicControl
	{
		/// <summary>
		/// Loads the axis settings stored under Section. Each key's fallback is the axis's current
		/// value, so a missing key leaves that setting unchanged rather than resetting it. When
		/// WithRange is false, Start, Stop and any saved zoom state are skipped and the current
		/// range stays as it is. The statements run in a fixed order, and later settings are
		/// applied after earlier ones have already gone through their setters.
		/// </summary>
		public void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section, [DefaultParameterValue(true)] bool WithRange)
		{
			Visible = Ini.ReadBool(Section, "Visible", Visible);
			// Enumerated values are stored as integers and cast back without a range check. The
			// current value, narrowed to a byte, serves as the fallback.
			Position = (TRtAxisPosition)Ini.ReadInteger(Section, "Position", (byte)FPosition);
			Top = Ini.ReadInteger(Section, "Top", Top);
			Left = Ini.ReadInteger(Section, "Left", Left);
			// AutoSize is assigned before Width and Height, so the stored size is applied with the
			// loaded AutoSize setting already in place.
			AutoSize = Ini.ReadBool(Section, "AutoSize", FAutoSize);
			Width = Ini.ReadInteger(Section, "Width", Width);
			Height = Ini.ReadInteger(Section, "Height", Height);
			Hint = Ini.ReadString(Section, "Hint", Hint);
			ParentShowHint = Ini.ReadBool(Section, "ParentShowHint", ParentShowHint);
			ShowHint = Ini.ReadBool(Section, "ShowHint", ShowHint);
			// Float settings are stored as text. They round-trip through DoubleToStr and
			// DoubleFromStr and are narrowed to float. If the key is missing, the current value is
			// formatted and parsed back.
			AxisThicknes = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "AxisThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FAxisThick)));
			MajorTickThicknes = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorTickThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorThick)));
			TickThicknes = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FTickThick)));
			MajorTickLength = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorTickLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorTickLength)));
			TickLength = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FTickLength)));
			// Colors are stored as strings. The axis, major-tick and tick colors are formatted
			// with the flag true, while the caption and numbers colors further down use false.
			ForeColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "AxisColor", RtGDI.Units.RtGDI.ARGBToString(FForeColor, true)));
			MajorTickColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "MajorTickColor", RtGDI.Units.RtGDI.ARGBToString(FMajorTickColor, true)));
			TickColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "TickColor", RtGDI.Units.RtGDI.ARGBToString(FTickColor, true)));
			// The caption is stored in an encoded form. The raw ini string passes through the
			// System helper into an AnsiString's Data, and DecodeFomIni turns it back into the
			// caption text. The fallback is the current caption, encoded with EncodeForIni.
			Borland.Delphi.AnsiString encodedCaption = new Borland.Delphi.AnsiString();
			encodedCaption.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(Ini.ReadString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(Caption)));
			Caption = RtIO.Units.RtIO.DecodeFomIni(encodedCaption);
			CaptionVisible = Ini.ReadBool(Section, "Caption.Visible", FCaptionVisible);
			CaptionHorizontalOnVerticalAxis = Ini.ReadBool(Section, "Caption.HorizontalOnVerticalAxis", FHorizontalCaptionOnVerticalAxis);
			CaptionAlignment = (Borland.Vcl.TAlignment)Ini.ReadInteger(Section, "Caption.Alignment", (byte)FCaptionAlignment);
			CaptionColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "Caption.Color", RtGDI.Units.RtGDI.ARGBToString(CaptionColor, false)));
			CaptionDistanceBefore = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Caption.DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore)));
			CaptionDistanceAfter = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Caption.DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter)));
			// The caption font is read into the existing CaptionFont object under the
			// "Caption.Font" key prefix, not assigned as a new object.
			RtIO.Units.RtIO.FromIni(Ini, Section, "Caption.Font", CaptionFont);

			Scaling = (TRtAxisScaling)Ini.ReadInteger(Section, "Scaling", (byte)FScaling);
			// Unlike most keys here, the fallback is the literal "0" rather than the current
			// value. A section without this key sets LogToNormalScalingLevel to 0.
			LogToNormalScalingLevel = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LogToNormalScalingLevel", "0"));

			TicksPointToData = Ini.ReadBool(Section, "TicksPointToData", FTicksPointToData);
			Twisted = Ini.ReadBool(Section, "Twisted", FTwisted);

			NumbersVisible = Ini.ReadBool(Section, "Numbers.Visible", FNumbersVisible);
			NumbersColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "Numbers.Color", RtGDI.Units.RtGDI.ARGBToString(NumbersColor, false)));

			RubricsAngle = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "RubricsAngle", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FRubricsAngle)));
			MovingSlitWidth = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MovingSlit.Width", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMovingSlitWidth)));
			MovingSlitIncrement = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MovingSlit.Increment", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMovingSlitIncrement)));

			ExtraDigits = Ini.ReadInteger(Section, "ExtraDigits", FExtraDigits);
			MaxForExtraExponent = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MaxForExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMaxForExtraExponent)));
			MinForExtraExponent = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MinForExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinForExtraExponent)));
			AutoTickParts = Ini.ReadBool(Section, "TickParts.Auto", FAutoTickParts);
			LabelDistanceFactor = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelDistanceFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelDistanceFactor)));
			// The three label, major and minor part arrays are written straight into their backing
			// fields, indexes 0 to 2, bypassing any setter.
			FLabelParts[0] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelParts[0])));
			FLabelParts[1] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelParts[1])));
			FLabelParts[2] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelParts[2])));
			FMajorParts[0] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorParts[0])));
			FMajorParts[1] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorParts[1])));
			FMajorParts[2] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MajorParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorParts[2])));
			FMinorParts[0] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MinorParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinorParts[0])));
			FMinorParts[1] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MinorParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinorParts[1])));
			FMinorParts[2] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "MinorParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinorParts[2])));

			// The explicit tick parts are read only when automatic tick parts is off after the
			// load. With auto on, the TickParts.Label, Major and Minor keys are ignored and the
			// current parts are kept.
			if (!FAutoTickParts)
			{
				LabelPart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickParts.Label", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelPart)));
				MajorTickPart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickParts.Major", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorTickPart)));
				TickPart = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "TickParts.Minor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FTickPart)));
			}

			RtIO.Units.RtIO.FromIni(Ini, Section, "Font", Font);

			// Start is assigned before Stop, each through its own setter, and both only when
			// WithRange is true.
			if (WithRange)
			{
				Start = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Ends.Start", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FStart)));
			}
			if (WithRange)
			{
				Stop = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Ends.Stop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Stop)));
			}

			// Rounding and end modes are applied after Start and Stop. They are read even when
			// WithRange is false.
			EndRounding = (TRtAxisEndRounding)Ini.ReadInteger(Section, "Ends.Rounding", (byte)FEndRounding);
			StartEnd = (TRtAxisEnd)Ini.ReadInteger(Section, "Ends.StartEnd", (byte)FStartEnd);
			StopEnd = (TRtAxisEnd)Ini.ReadInteger(Section, "Ends.StopEnd", (byte)FStopEnd);

			// The database flag is written to the field directly. It then chooses between two
			// rubric sources: a data source with a field name, or a list of captions stored in the
			// ini file.
			FDBData = Ini.ReadBool(Section, "Rubrics.FromDatabase", FDBData);

			if (FDBData)
			{
				// The data source is stored as a component reference string and resolved by
				// GetComponentFromRef. The fallback is an empty reference, not the current data
				// source, and the "as" cast yields null if the resolved component is not a
				// TDataSource.
				DataSource = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "Rubrics.DataSource", "")) as Borland.Vcl.TDataSource;
				RubricsField = Ini.ReadString(Section, "Rubrics.RubricsField", "");
			}
			else
			{
				// Rubrics are cleared only in the non-database branch. In database mode the
				// existing rubric list is left untouched.
				FRubrics.Clear();
				// A missing count gives 0, and a count of 0 or less leaves the rubric list empty.
				// Each entry i is read from the key "Captions[i]", for example "Captions[0]" and
				// "Captions[1]" for a count of 2.
				int Count = Ini.ReadInteger(Section, "Rubrics.Count", 0);
				for (int Index = 0; Index < Count; Index++)
				{
					Borland.Delphi.AnsiString encodedRubric = new Borland.Delphi.AnsiString();
					// A missing caption entry falls back to an empty string, which is decoded the
					// same way as the axis caption. A gap in the numbering therefore still adds an
					// item, so the list length always equals Count.
					encodedRubric.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(Ini.ReadString(Section, "Captions[" + Borland.Vcl.Units.SysUtils.IntToStr(Index) + "]", ""));
					FRubrics.Add(RtIO.Units.RtIO.DecodeFomIni(encodedRubric));
				}
			}

			// The date and time format strings are plain fields behind their properties, so these
			// assignments only store the text.
			ShortMonthFormat = Ini.ReadString(Section, "DateTimeFormat.ShortMonth", FShortMonthFormat);
			LongMonthFormat = Ini.ReadString(Section, "DateTimeFormat.LongMonth", FLongMonthFormat);
			DayFormat = Ini.ReadString(Section, "DateTimeFormat.Day", FDayFormat);
			DayAndHourFormat = Ini.ReadString(Section, "DateTimeFormat.DayAndHour", FDayAndHourFormat);
			MinuteFormat = Ini.ReadString(Section, "DateTimeFormat.Minute", FMinuteFormat);
			SecondFormat = Ini.ReadString(Section, "DateTimeFormat.Second", FSecondFormat);
			MilliSecondFormat = Ini.ReadString(Section, "DateTimeFormat.MilliSecond", FMilliSecondFormat);

			// The master axis is stored as a component reference, and the current master's
			// reference is the fallback. The "as" cast gives null when the reference resolves to
			// something that is not a TRtAxis.
			IsSlaveAxis = Ini.ReadBool(Section, "SlaveAxis", FIsSlaveAxis);
			MasterAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "MasterAxis", RtIO.Units.RtIO.GetComponentRef(FMasterAxis))) as TRtAxis;
			SlaveOffset = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Slave.Offset", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FSlaveOffset)));
			SlaveSlope = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Slave.Slope", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FSlaveSlope)));

			// Arrow settings are written onto the FArrowPoint object itself, so they change
			// whatever arrow-point instance the axis holds at the moment.
			FArrowPoint.Visible = Ini.ReadBool(Section, "Arrow.Visible", FArrowPoint.Visible);
			FArrowPoint.PointLength = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.PointLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowPoint.PointLength)));
			FArrowPoint.InnerLength = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.InnerLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowPoint.InnerLength)));
			FArrowPoint.PointHeight = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Arrow.PointHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrowPoint.PointHeight)));

			DistanceValuesAxis = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Distance.ValuesAxis", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceValuesAxis)));
			DistanceAxisLabels = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Distance.AxisLabels", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceAxisLabels)));
			DistanceAxisExtraExponent = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Distance.AxisExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceAxisExtraExponent)));

			// Zoom state is restored only when a range is being loaded and the "Zoom" flag is
			// true. The two zoom ends are read from their own sections, named Section +
			// ".Zoom.Start" and Section + ".Zoom.Stop", not from keys in this section. For
			// example, section "XAxis" uses "XAxis.Zoom.Start".
			if (WithRange && Ini.ReadBool(Section, "Zoom", false))
			{
				FLastZoomStart.ReadFrom(Ini, Section + ".Zoom.Start");
				FLastZoomStop.ReadFrom(Ini, Section + ".Zoom.Stop");
				// Zoom.Idx defaults to 0 when the flag is set but the key is missing.
				FZoomIdx = Ini.ReadInteger(Section, "Zoom.Idx", 0);
			}

			// Cleared unconditionally as the last step, after every setter above has run.
			FRedoRange = false;
		}

		/// <summary>
		/// The undo stack is hidden from the property browser and can only be set in code. Writes
		/// go through SetUndoStack.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RtUndoStack.TRtUndoStack UndoStack
		{
			get
			{
				return FUndoStack;
			}
			set
			{
				SetUndoStack(value);
			}
		}

		/// <summary>
		/// This and the following read-only properties report state that the axis derives itself.
		/// They are hidden from the property browser and have no setters.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool Horizontal
		{
			get
			{
				return GetHorizontal();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsClipped
		{
			get
			{
				return GetIsClipped();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool CanZoomBack
		{
			get
			{
				return GetCanZoomBack();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int ZoomStage
		{
			get
			{
				return GetCurrentZoomStage();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int ZoomBufferSize
		{
			get
			{
				return GetZoomBufferSize();
			}
		}

		/// <summary>
		/// Returns the recalculation flag as it currently stands. It does not trigger a
		/// recalculation.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool NeedsRecalculate
		{
			get
			{
				return FRecalculate;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double NormalizeConst
		{
			get
			{
				return FNormalizeConst;
			}
		}

		/// <summary>
		/// Returns the tick position vector held in FTicks. MajorTick below returns the matching
		/// boolean vector held in FMajorTick.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RtVectors.TRtSingleVector Ticks
		{
			get
			{
				return FTicks;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public RtVectors.TRtBooleanVector MajorTick
		{
			get
			{
				return FMajorTick;
			}
		}

		/// <summary>
		/// ValuesStart and ValuesStop return stored fields, while ScrollStart and ScrollStop are
		/// computed on each read by their Get methods.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public double ValuesStart
		{
			get
			{
				return FValuesStart;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double ValuesStop
		{
			get
			{
				return FValuesStop;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double ScrollStart
		{
			get
			{
				return GetScrollStart();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double ScrollStop
		{
			get
			{
				return GetScrollStop();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int RangeExponent
		{
			get
			{
				return FRangeExponent;
			}
		}

		/// <summary>
		/// The seven date and time format properties store the string as given, with no setter
		/// logic. They are hidden from the property browser and are loaded by ReadFrom.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string ShortMonthFormat
		{
			get
			{
				return FShortMonthFormat;
			}
			set
			{
				FShortMonthFormat = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string LongMonthFormat
		{
			get
			{
				return FLongMonthFormat;
			}
			set
			{
				FLongMonthFormat = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string DayFormat
		{
			get
			{
				return FDayFormat;
			}
			set
			{
				FDayFormat = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string DayAndHourFormat
		{
			get
			{
				return FDayAndHourFormat;
			}
			set
			{
				FDayAndHourFormat = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string MinuteFormat
		{
			get
			{
				return FMinuteFormat;
			}
			set
			{
				FMinuteFormat = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string SecondFormat
		{
			get
			{
				return FSecondFormat;
			}
			set
			{
				FSecondFormat = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string MilliSecondFormat
		{
			get
			{
				return FMilliSecondFormat;
			}
			set
			{
				FMilliSecondFormat = value;
			}
		}

		/// <summary>
		/// AutoSize is hidden from the property browser but writable in code. Writes go through
		/// SetAutoSize, while reads return the field FAutoSize.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool AutoSize
		{
			get
			{
				return FAutoSize;
			}
			set
			{
				SetAutoSize(value);
			}
		}

		/// <summary>
		/// AxLength, AxLeft and AxTop expose stored float layout values and have no setters.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public float AxLength
		{
			get
			{
				return FAxLength;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float AxLeft
		{
			get
			{
				return FAxLeft;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public float AxTop
		{
			get
			{
				return FAxTop;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool HasLogScaling
		{
			get
			{
				return FHasLogScaling;
			}
		}

		/// <summary>
		/// The setter replaces the arrow-point reference directly, without a Set method. ReadFrom
		/// then writes its settings into whichever instance is assigned here.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public RtStyles.TRtAxisArrowPoint ArrowPoint
		{
			get
			{
				return FArrowPoint;
			}
			set
			{
				FArrowPoint = value;
			}
		}

		/// <summary>
		/// The caption is read and written through GetCaption and SetCaption. The TRtRichCaption
		/// attribute is applied to the property, the getter's return value and the setter's
		/// parameter.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[RtRichLabel.TRtRichCaption]
		public string Caption
		{
			[return: RtRichLabel.TRtRichCaption]
			get
			{
				return GetCaption();
			}
			[param: RtRichLabel.TRtRichCaption]
			set
			{
				SetCaption(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TAlignment CaptionAlignment
		{
			get
			{
				return FCaptionAlignment;
			}
			set
			{
				SetCaptionAlignment(value);
			}
		}

		/// <summary>
		/// Color properties are plain ints tagged with TRtColor on the property, return value and
		/// parameter. ReadFrom converts them to and from strings with ARGBToString and ColorToARGB.
		/// </summary>
		[RtGDI.TRtColor]
		[System.ComponentModel.Browsable(true)]
		public int CaptionColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return GetCaptionColor();
			}
			[param: RtGDI.TRtColor]
			set
			{
				SetCaptionColor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float CaptionDistanceAfter
		{
			get
			{
				return FCaptionDistanceAfter;
			}
			set
			{
				SetCaptionDistanceAfter(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float CaptionDistanceBefore
		{
			get
			{
				return FCaptionDistanceBefore;
			}
			set
			{
				SetCaptionDistanceBefore(value);
			}
		}

		/// <summary>
		/// CaptionFont is read and written through GetCaptionFont and SetCaptionFont. ReadFrom
		/// loads its settings through the object returned by the getter.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public RtRichLabel.TRtFont CaptionFont
		{
			get
			{
				return GetCaptionFont();
			}
			set
			{
				SetCaptionFont(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool CaptionVisible
		{
			get
			{
				return FCaptionVisible;
			}
			set
			{
				SetCaptionVisible(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool CaptionHorizontalOnVerticalAxis
		{
			get
			{
				return FHorizontalCaptionOnVerticalAxis;
			}
			set
			{
				SetHorizontalCaptiononVerticalAxis(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int ExtraDigits
		{
			get
			{
				return FExtraDigits;
			}
			set
			{
				SetExtraDigits(value);
			}
		}

		/// <summary>
		/// Font is exposed through these accessor methods instead of a C# property body. get_Font
		/// and set_Font forward to GetFont and SetFont.
		/// </summary>
		public RtRichLabel.TRtFont get_Font()
		{
			return GetFont();
		}

		public void set_Font(RtRichLabel.TRtFont Value)
		{
			SetFont(Value);
		}

		/// <summary>
		/// Reports GetStoreFont's answer on whether the Font value should be stored.
		/// </summary>
		public bool stored_Font()
		{
			return GetStoreFont();
		}

		[RtGDI.TRtColor]
		[System.ComponentModel.Browsable(true)]
		public int ForeColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return FForeColor;
			}
			[param: RtGDI.TRtColor]
			set
			{
				SetForeColor(value);
			}
		}

		[RtGDI.TRtColor]
		[System.ComponentModel.Browsable(true)]
		public int NumbersColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return GetNumbersColor();
			}
			[param: RtGDI.TRtColor]
			set
			{
				SetNumbersColor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float RubricsAngle
		{
			get
			{
				return FRubricsAngle;
			}
			set
			{
				SetRubricsAngle(value);
			}
		}

		/// <summary>
		/// Scaling is read by ReadFrom as an integer cast to TRtAxisScaling, before
		/// LogToNormalScalingLevel is assigned.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TRtAxisScaling Scaling
		{
			get
			{
				return FScaling;
			}
			set
			{
				SetScaling(value);
			}
		}

		/// <summary>
		/// When missing from an ini section, this property is set to 0 by ReadFrom rather than kept
		/// at its current value.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public double LogToNormalScalingLevel
		{
			get
			{
				return FLogToNormalScalingLevel;
			}
			set
			{
				SetLogToNormalScalingLevel(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double MovingSlitWidth
		{
			get
			{
				return FMovingSlitWidth;
			}
			set
			{
				SetMovingSlitWidth(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double MovingSlitIncrement
		{
			get
			{
				return FMovingSlitIncrement;
			}
			set
			{
				SetMovingSlitIncrement(value);
			}
		}

		/// <summary>
		/// Rubrics are read and written through GetRubrics and SetRubrics. ReadFrom instead fills
		/// the FRubrics list directly, clearing it and adding each item.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TStrings Rubrics
		{
			get
			{
				return GetRubrics();
			}
			set
			{
				SetRubrics(value);
			}
		}

		/// <summary>
		/// RubricsField maps onto the data-field accessors GetDataField and SetDataField.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string RubricsField
		{
			get
			{
				return GetDataField();
			}
			set
			{
				SetDataField(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				return GetDataSource();
			}
			set
			{
				SetDataSource(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool NumbersVisible
		{
			get
			{
				return FNumbersVisible;
			}
			set
			{
				SetNumbersVisible(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TRtAxisPosition Position
		{
			get
			{
				return FPosition;
			}
			set
			{
				SetPosition(value);
			}
		}

		/// <summary>
		/// Controls whether ReadFrom loads the three explicit tick-part values below. They are
		/// loaded only when this property is false.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool AutoTickParts
		{
			get
			{
				return FAutoTickParts;
			}
			set
			{
				SetAutoTickParts(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float LabelDistanceFactor
		{
			get
			{
				return FLabelDistanceFactor;
			}
			set
			{
				SetLabelDistanceFactor(value);
			}
		}

		/// <summary>
		/// LabelPart, MajorTickPart and TickPart are single values, separate from the three-element
		/// FLabelParts, FMajorParts and FMinorParts arrays that ReadFrom fills directly.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public double LabelPart
		{
			get
			{
				return FLabelPart;
			}
			set
			{
				SetLabelPart(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double MajorTickPart
		{
			get
			{
				return FMajorTickPart;
			}
			set
			{
				SetMajorPart(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double TickPart
		{
			get
			{
				return FTickPart;
			}
			set
			{
				SetTickPart(value);
			}
		}

		/// <summary>
		/// The thickness properties route writes through SetAxisThicknes, SetMajorThickThicknes and
		/// SetMinorTickThicknes.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public float AxisThicknes
		{
			get
			{
				return FAxisThick;
			}
			set
			{
				SetAxisThicknes(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float MajorTickThicknes
		{
			get
			{
				return FMajorThick;
			}
			set
			{
				SetMajorThickThicknes(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float TickThicknes
		{
			get
			{
				return FTickThick;
			}
			set
			{
				SetMinorTickThicknes(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float TickLength
		{
			get
			{
				return FTickLength;
			}
			set
			{
				SetTickLength(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float MajorTickLength
		{
			get
			{
				return FMajorTickLength;
			}
			set
			{
				SetMajorTickLength(value);
			}
		}

		[RtGDI.TRtColor]
		[System.ComponentModel.Browsable(true)]
		public int MajorTickColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return FMajorTickColor;
			}
			[param: RtGDI.TRtColor]
			set
			{
				SetMajorTickColor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[RtGDI.TRtColor]
		public int TickColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return FTickColor;
			}
			[param: RtGDI.TRtColor]
			set
			{
				SetTickColor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool TicksPointToData
		{
			get
			{
				return FTicksPointToData;
			}
			set
			{
				SetTicksPointToData(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public bool Twisted
		{
			get
			{
				return FTwisted;
			}
			set
			{
				SetTwisted(value);
			}
		}

		/// <summary>
		/// IsSlaveAxis, SlaveSlope, SlaveOffset and MasterAxis are loaded by ReadFrom in this
		/// order: the flag, then the master, then the offset, then the slope.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public bool IsSlaveAxis
		{
			get
			{
				return FIsSlaveAxis;
			}
			set
			{
				SetIsSlaveAxis(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double SlaveSlope
		{
			get
			{
				return FSlaveSlope;
			}
			set
			{
				SetSlaveSlope(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double SlaveOffset
		{
			get
			{
				return FSlaveOffset;
			}
			set
			{
				SetSlaveOffset(value);
			}
		}

		/// <summary>
		/// MasterAxis is stored in ini files as a component reference string, resolved on load with
		/// GetComponentFromRef.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TRtAxis MasterAxis
		{
			get
			{
				return FMasterAxis;
			}
			set
			{
				SetMasterAxis(value);
			}
		}

		/// <summary>
		/// Start and Stop return their stored fields, and writes go through SetStart and SetStop.
		/// ReadFrom assigns them only when its WithRange argument is true.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public double Start
		{
			get
			{
				return FStart;
			}
			set
			{
				SetStart(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double Stop
		{
			get
			{
				return FStop;
			}
			set
			{
				SetStop(value);
			}
		}

		/// <summary>
		/// StartEnd is stored in ini files as an integer under "Ends.StartEnd" and cast back to
		/// TRtAxisEnd without validation.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TRtAxisEnd StartEnd
		{
			get
			{
				return FStartEnd;
			}
			set
			{
				SetStartEnd(value);
			}
		}
	}
}
