/*
 * Saves and restores an axis control's settings in two forms: a flat binary record on a VCL
 * stream, and an XML subtree. The binary WriteTo and ReadFrom share one fixed field order and
 * field width. Apart from string lengths and list counts, the record carries no tags or sizes, so
 * any field added, removed or resized in one must change the same way in the other, or every later
 * field is misread. Optional blocks (database rubrics, zoom history, tick parts) each start with a
 * one-byte flag that tells the reader whether the block follows. The XML writer groups the same
 * settings into named child nodes under one node named after the control's runtime type.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using RtGDI;
using RtIO;
using RtStringFunctions;

namespace RtAxis
{
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public partial class TRtAxis : Borland.Vcl.TGraphicControl
	{
		/// <summary>
		/// Appends this axis at the stream's current position, in exactly the sequence ReadFrom
		/// expects. Linked components (this control, DataSource, the master axis) are stored as
		/// reference strings from GetComponentRef, not as objects, and are looked up again by
		/// reference when read.
		/// </summary>
		public void WriteTo(Borland.Vcl.TStream Stream)
		{
			int i1 = 0;
			int i2 = 0;
			int i3 = 0;
			bool b1 = false;
			// The control's own reference comes first; ReadFrom reads it only to move past it.
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this));
			Stream.Write(this.Visible, 1);
			RtIO.Units.RtIO.StringToStream(Stream, this.Hint);
			Stream.Write(this.ParentShowHint, 1);
			Stream.Write(this.ShowHint, 1);
			// Enumerations take one byte each, so their ordinals must fit in a byte and keep their
			// order for saved streams to load correctly.
			Stream.Write((byte)(this.FPosition), 1);
			Stream.Write(this.Top, 4);
			Stream.Write(this.Left, 4);
			Stream.Write(this.AutoSize, 1);
			Stream.Write(this.Width, 4);
			Stream.Write(this.Height, 4);
			// Thickness and length values take 4 bytes each; ReadFrom reads them back as float.
			Stream.Write(this.FAxisThick, 4);
			Stream.Write(this.FMajorThick, 4);
			Stream.Write(this.FTickThick, 4);
			Stream.Write(this.FMajorTickLength, 4);
			Stream.Write(this.FTickLength, 4);
			// Colors take 4 bytes each and are read back into an int.
			Stream.Write((long)(this.FForeColor), 4);
			Stream.Write((long)(this.FMajorTickColor), 4);
			Stream.Write((long)(this.FTickColor), 4);
			// The caption goes through EncodeToStream rather than StringToStream, so the reader
			// must pair it with DecodeFromStream; rubric captions use the same pairing.
			RtIO.Units.RtIO.EncodeToStream(Stream, this.Caption);
			Stream.Write(this.FCaptionVisible, 1);
			Stream.Write(this.FHorizontalCaptionOnVerticalAxis, 1);
			Stream.Write((byte)(this.FCaptionAlignment), 1);
			Stream.Write((long)(this.FCaptionRec.Font.FillColor), 4);
			Stream.Write(this.FCaptionDistanceBefore, 4);
			Stream.Write(this.FCaptionDistanceAfter, 4);
			RtIO.Units.RtIO.ToStream(Stream, this.CaptionFont);
			Stream.Write((byte)(this.FScaling), 1);
			Stream.Write(this.FLogToNormalScalingLevel, 8);
			Stream.Write(this.FTicksPointToData, 1);
			Stream.Write(this.FTwisted, 1);
			Stream.Write(this.FNumbersVisible, 1);
			// NumbersColor is read through its property into i9, which is then reused below for
			// the rubric count.
			int i9 = this.NumbersColor;
			Stream.Write(i9, 4);
			Stream.Write(this.FRubricsAngle, 4);
			Stream.Write(this.FMovingSlitWidth, 8);
			Stream.Write(this.FMovingSlitIncrement, 8);
			Stream.Write(this.FExtraDigits, 4);
			Stream.Write(this.FMaxForExtraExponent, 8);
			Stream.Write(this.FMinForExtraExponent, 8);
			Stream.Write(this.FAutoTickParts, 1);
			Stream.Write(this.FLabelPart, 8);
			Stream.Write(this.FMajorTickPart, 8);
			Stream.Write(this.FTickPart, 8);
			RtIO.Units.RtIO.ToStream(Stream, this.Font);
			Stream.Write(this.FStart, 8);
			Stream.Write(this.FStop, 8);
			Stream.Write((byte)(this.FEndRounding), 1);
			Stream.Write((byte)(this.FStartEnd), 1);
			Stream.Write((byte)(this.FStopEnd), 1);
			// This flag selects which rubrics block follows: a data-source reference plus a field
			// name, or a count followed by the literal captions.
			Stream.Write(this.FDBData, 1);
			if (this.FDBData)
			{
				RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this.DataSource));
				RtIO.Units.RtIO.StringToStream(Stream, this.RubricsField);
			}
			else
			{
				i9 = this.FRubrics.Count;
				Stream.Write(i9, 4);
				// Writes indices 0 to Count-1, with i2 as the exclusive bound. For Count 3, i2 is
				// 2, passes the guard, becomes 3, and items 0, 1 and 2 are written. For Count 0,
				// i2 is -1, the guard fails, and only the zero count is stored.
				i1 = 0;
				i2 = i9 - 1;
				i3 = i1;
				if (i2 >= i3)
				{
					i2 = i2 + 1;
					do
					{
						RtIO.Units.RtIO.EncodeToStream(Stream, this.FRubrics.get_Strings(i3));
						i3 = i3 + 1;
					}
					while (!(i3 == i2));
				}
			}
			// The date-time format strings are stored as plain strings, in the order ReadFrom
			// assigns them.
			RtIO.Units.RtIO.StringToStream(Stream, this.FShortMonthFormat);
			RtIO.Units.RtIO.StringToStream(Stream, this.FLongMonthFormat);
			RtIO.Units.RtIO.StringToStream(Stream, this.FDayFormat);
			RtIO.Units.RtIO.StringToStream(Stream, this.FDayAndHourFormat);
			RtIO.Units.RtIO.StringToStream(Stream, this.FMinuteFormat);
			RtIO.Units.RtIO.StringToStream(Stream, this.FSecondFormat);
			RtIO.Units.RtIO.StringToStream(Stream, this.FMilliSecondFormat);
			Stream.Write(this.FIsSlaveAxis, 1);
			// The master axis reference is written whether or not IsSlaveAxis is set.
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this.FMasterAxis));
			Stream.Write(this.FSlaveOffset, 8);
			Stream.Write(this.FSlaveSlope, 8);
			Stream.Write(this.FArrowPoint.Visible, 1);
			Stream.Write(this.FArrowPoint.PointLength, 4);
			Stream.Write(this.FArrowPoint.InnerLength, 4);
			Stream.Write(this.FArrowPoint.PointHeight, 4);
			Stream.Write(this.FDistanceValuesAxis, 4);
			Stream.Write(this.FDistanceAxisLabels, 4);
			Stream.Write(this.FDistanceAxisExtraExponent, 4);
			// Zoom history is written only when CanZoomBack is true: the zoom start and stop
			// objects serialize themselves, followed by the 4-byte zoom index.
			b1 = this.CanZoomBack;
			Stream.Write(b1, 1);
			if (b1)
			{
				this.FLastZoomStart.WriteTo(Stream);
				this.FLastZoomStop.WriteTo(Stream);
				Stream.Write(this.FZoomIdx, 4);
			}
			// This constant true flag announces the tick-parts block; ReadFrom reads that block
			// only when the byte is true, so the flag must stay directly in front of it.
			b1 = true;
			Stream.Write(b1, 1);
			Stream.Write(this.FLabelDistanceFactor, 4);
			Stream.Write(this.FLabelParts[0], 8);
			Stream.Write(this.FLabelParts[1], 8);
			Stream.Write(this.FLabelParts[2], 8);
			Stream.Write(this.FMajorParts[0], 8);
			Stream.Write(this.FMajorParts[1], 8);
			Stream.Write(this.FMajorParts[2], 8);
			Stream.Write(this.FMinorParts[0], 8);
			Stream.Write(this.FMinorParts[1], 8);
			Stream.Write(this.FMinorParts[2], 8);
			// A closing false byte; ReadFrom consumes it at the end of the tick-parts branch
			// without using it.
			b1 = false;
			Stream.Write(b1, 1);
		}
		/// <summary>
		/// Reads fields in WriteTo's order and assigns most of them through their properties, so
		/// setters run one at a time on a partly loaded axis. When WithRange is false, Start, Stop
		/// and the zoom history are still consumed to keep the stream aligned, but the current
		/// range and zoom state stay unchanged.
		/// </summary>
		public void ReadFrom(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool WithRange)
		{
			int i1 = 0;
			int i2 = 0;
			int i3 = 0;
			int i4 = 0;
			int i5 = 0;
			int i6 = 0;
			bool b1 = false;
			byte by1 = 0;
			// The saved control's reference is read only to advance the stream; s1 is overwritten
			// before it is used.
			string s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			Stream.Read(ref b1, 1);
			this.Visible = b1;
			this.Hint = RtIO.Units.RtIO.StringFromStream(Stream);
			Stream.Read(ref b1, 1);
			this.ParentShowHint = b1;
			Stream.Read(ref b1, 1);
			this.ShowHint = b1;
			Stream.Read(ref by1, 1);
			this.Position = ((TRtAxisPosition)(by1));
			Stream.Read(ref i1, 4);
			this.Top = i1;
			Stream.Read(ref i1, 4);
			this.Left = i1;
			Stream.Read(ref b1, 1);
			this.AutoSize = b1;
			Stream.Read(ref i1, 4);
			this.Width = i1;
			Stream.Read(ref i1, 4);
			this.Height = i1;
			// f6 serves as the shared buffer for every 4-byte float field below.
			float f6 = 0;
			Stream.Read(ref f6, 4);
			this.AxisThicknes = f6;
			Stream.Read(ref f6, 4);
			this.MajorTickThicknes = f6;
			Stream.Read(ref f6, 4);
			this.TickThicknes = f6;
			Stream.Read(ref f6, 4);
			this.MajorTickLength = f6;
			Stream.Read(ref f6, 4);
			this.TickLength = f6;
			Stream.Read(ref i1, 4);
			this.ForeColor = i1;
			Stream.Read(ref i1, 4);
			this.MajorTickColor = i1;
			Stream.Read(ref i1, 4);
			this.TickColor = i1;
			this.Caption = RtIO.Units.RtIO.DecodeFromStream(Stream);
			Stream.Read(ref b1, 1);
			this.CaptionVisible = b1;
			Stream.Read(ref b1, 1);
			this.CaptionHorizontalOnVerticalAxis = b1;
			Stream.Read(ref by1, 1);
			this.CaptionAlignment = ((Borland.Vcl.TAlignment)(by1));
			Stream.Read(ref i1, 4);
			// The caption fill color is set on the field directly rather than through a property,
			// matching how WriteTo reads it.
			this.FCaptionRec.Font.FillColor = i1;
			Stream.Read(ref f6, 4);
			this.CaptionDistanceBefore = f6;
			Stream.Read(ref f6, 4);
			this.CaptionDistanceAfter = f6;
			RtIO.Units.RtIO.FromStream(Stream, this.CaptionFont);
			Stream.Read(ref by1, 1);
			this.Scaling = ((TRtAxisScaling)(by1));
			// d15 is reused as the buffer for every 8-byte value below.
			double d15 = 0;
			Stream.Read(ref d15, 8);
			this.LogToNormalScalingLevel = d15;
			Stream.Read(ref b1, 1);
			this.TicksPointToData = b1;
			Stream.Read(ref b1, 1);
			this.Twisted = b1;
			Stream.Read(ref b1, 1);
			this.NumbersVisible = b1;
			Stream.Read(ref i1, 4);
			this.NumbersColor = i1;
			Stream.Read(ref f6, 4);
			this.RubricsAngle = f6;
			Stream.Read(ref d15, 8);
			this.MovingSlitWidth = d15;
			Stream.Read(ref d15, 8);
			this.MovingSlitIncrement = d15;
			Stream.Read(ref i1, 4);
			this.ExtraDigits = i1;
			Stream.Read(ref d15, 8);
			this.MaxForExtraExponent = d15;
			Stream.Read(ref d15, 8);
			this.MinForExtraExponent = d15;
			Stream.Read(ref b1, 1);
			this.AutoTickParts = b1;
			Stream.Read(ref d15, 8);
			this.LabelPart = d15;
			Stream.Read(ref d15, 8);
			this.MajorTickPart = d15;
			Stream.Read(ref d15, 8);
			this.TickPart = d15;
			RtIO.Units.RtIO.FromStream(Stream, this.Font);
			// Start and Stop are always read so the stream stays aligned, but they are applied
			// only when WithRange is true.
			Stream.Read(ref d15, 8);
			if (WithRange)
			{
				this.Start = d15;
			}
			Stream.Read(ref d15, 8);
			if (WithRange)
			{
				this.Stop = d15;
			}
			Stream.Read(ref by1, 1);
			this.EndRounding = ((TRtAxisEndRounding)(by1));
			Stream.Read(ref by1, 1);
			this.StartEnd = ((TRtAxisEnd)(by1));
			Stream.Read(ref by1, 1);
			this.StopEnd = ((TRtAxisEnd)(by1));
			Stream.Read(ref b1, 1);
			// When the flag is set, the data source is looked up from its reference; the as-cast
			// yields null if the component found is not a TDataSource.
			if (b1)
			{
				s1 = RtIO.Units.RtIO.StringFromStream(Stream);
				this.DataSource = RtIO.Units.RtIO.GetComponentFromRef(s1) as Borland.Vcl.TDataSource;
				this.RubricsField = RtIO.Units.RtIO.StringFromStream(Stream);
			}
			else
			{
				// Clearing first makes the read replace the existing captions instead of appending
				// to them. The loop counts down: for a stored count of 2, i1 becomes 1, passes the
				// guard, is reset to 2, and the body runs twice, adding items in stream order. For
				// a count of 0 or less, the guard fails and nothing is added.
				this.FRubrics.Clear();
				Stream.Read(ref i1, 4);
				i1 = i1 - 1;
				i2 = 0;
				i3 = i1;
				i4 = 0;
				if (i1 >= i4)
				{
					i1 = i1 + 1;
					do
					{
						this.FRubrics.Add(RtIO.Units.RtIO.DecodeFromStream(Stream));
						i1 = i1 - 1;
					}
					while (!(i1 == 0));
				}
			}
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.ShortMonthFormat = s1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.LongMonthFormat = s1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.DayFormat = s1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.DayAndHourFormat = s1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.MinuteFormat = s1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.SecondFormat = s1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			this.MilliSecondFormat = s1;
			Stream.Read(ref b1, 1);
			this.IsSlaveAxis = b1;
			s1 = RtIO.Units.RtIO.StringFromStream(Stream);
			// The master axis is looked up by reference; the as-cast yields null if the component
			// found is not a TRtAxis.
			this.MasterAxis = RtIO.Units.RtIO.GetComponentFromRef(s1) as RtAxis.TRtAxis;
			Stream.Read(ref d15, 8);
			this.SlaveOffset = d15;
			Stream.Read(ref d15, 8);
			this.SlaveSlope = d15;
			Stream.Read(ref b1, 1);
			this.FArrowPoint.Visible = b1;
			Stream.Read(ref f6, 4);
			this.FArrowPoint.PointLength = f6;
			Stream.Read(ref f6, 4);
			this.FArrowPoint.InnerLength = f6;
			Stream.Read(ref f6, 4);
			this.FArrowPoint.PointHeight = f6;
			Stream.Read(ref f6, 4);
			this.DistanceValuesAxis = f6;
			Stream.Read(ref f6, 4);
			this.DistanceAxisLabels = f6;
			Stream.Read(ref f6, 4);
			this.DistanceAxisExtraExponent = f6;
			Stream.Read(ref b1, 1);
			// This flag was written from CanZoomBack and marks whether zoom data follows.
			if (b1)
			{
				if (WithRange)
				{
					this.FLastZoomStart.ReadFrom(Stream);
					this.FLastZoomStop.ReadFrom(Stream);
					Stream.Read(ref i1, 4);
					this.FZoomIdx = i1;
				}
				else
				{
					// Without the range, both saved zoom objects are skipped by reading into
					// throwaway locals. Each one takes a string, two 4-byte ints, a byte, a 4-byte
					// count n, n doubles, then two bytes; after both comes the 4-byte zoom index.
					// This must consume exactly what FLastZoomStart and FLastZoomStop write, or
					// every later field shifts.
					i6 = 2;
					do
					{
						s1 = RtIO.Units.RtIO.StringFromStream(Stream);
						Stream.Read(ref i1, 4);
						Stream.Read(ref i1, 4);
						Stream.Read(ref b1, 1);
						Stream.Read(ref i1, 4);
						i2 = 0;
						// For n equal to 3, i3 is 2, passes the guard, is reset to 3, and three
						// doubles are skipped; for n equal to 0, none are.
						i3 = i1 - 1;
						i4 = i2;
						i5 = 0;
						if (i3 >= i5)
						{
							i3 = i3 + 1;
							do
							{
								Stream.Read(ref d15, 8);
								i3 = i3 - 1;
							}
							while (!(i3 == 0));
						}
						Stream.Read(ref b1, 1);
						Stream.Read(ref b1, 1);
						i6 = i6 - 1;
					}
					while (!(i6 == 0));
					Stream.Read(ref i1, 4);
				}
			}
			Stream.Read(ref b1, 1);
			// In the tick-parts block, values are read straight into the fields and arrays by
			// reference, bypassing property setters; the trailing byte is WriteTo's closing false
			// flag.
			if (b1)
			{
				Stream.Read(ref this.FLabelDistanceFactor, 4);
				Stream.Read(ref this.FLabelParts[0], 8);
				Stream.Read(ref this.FLabelParts[1], 8);
				Stream.Read(ref this.FLabelParts[2], 8);
				Stream.Read(ref this.FMajorParts[0], 8);
				Stream.Read(ref this.FMajorParts[1], 8);
				Stream.Read(ref this.FMajorParts[2], 8);
				Stream.Read(ref this.FMinorParts[0], 8);
				Stream.Read(ref this.FMinorParts[1], 8);
				Stream.Read(ref this.FMinorParts[2], 8);
				Stream.Read(ref b1, 1);
			}
			// This reset runs as the final step, after every setter above, so FRedoRange is always
			// false when ReadFrom returns.
			this.FRedoRange = false;
		}
		/// <summary>
		/// Adds a child named after the runtime type under Node, with the component reference as
		/// its Name attribute, and hangs these groups below it: Properties, Caption, Scaling,
		/// Rubrics, DateTimeFormat, SlaveAxis, Arrow, Distance, and Zoom when CanZoomBack is true.
		/// i11 is a cursor moved by AddChild and GetParentNode, so each descent must be matched by
		/// enough steps back up to reach the level the next group expects.
		/// </summary>
		public void WriteTo(Borland.Vcl.IXMLNode Node)
		{
			int i1 = 0;
			int i2 = 0;
			int i3 = 0;
			Borland.Vcl.IXMLNode i11 = Node;
			i11 = i11.AddChild(this.GetType().Name, -1);
			i11.SetAttribute("Name", RtIO.Units.RtIO.GetComponentRef(this));
			i11 = i11.AddChild("Properties", -1);
			i11.SetAttribute("Visible", this.Visible);
			// Enumerations are stored as their byte ordinals, and floating values as text through
			// DoubleToStr.
			i11.SetAttribute("Position", (byte)(this.FPosition));
			i11.SetAttribute("Top", this.Top);
			i11.SetAttribute("Left", this.Left);
			i11.SetAttribute("AutoSize", this.FAutoSize);
			i11.SetAttribute("Width", this.Width);
			i11.SetAttribute("Height", this.Height);
			i11.SetAttribute("Hint", this.Hint);
			i11.SetAttribute("ParentShowHint", this.ParentShowHint);
			i11.SetAttribute("ShowHint", this.ShowHint);
			i11.SetAttribute("AxisThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FAxisThick));
			i11.SetAttribute("MajorTickThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMajorThick));
			i11.SetAttribute("TickThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FTickThick));
			i11.SetAttribute("MajorTickLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMajorTickLength));
			i11.SetAttribute("TickLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FTickLength));
			i11.SetAttribute("AxisColor", RtGDI.Units.RtGDI.ARGBToString(this.FForeColor, true));
			i11.SetAttribute("MajorTickColor", RtGDI.Units.RtGDI.ARGBToString(this.FMajorTickColor, true));
			i11.SetAttribute("TickColor", RtGDI.Units.RtGDI.ARGBToString(this.FTickColor, true));
			// Steps back up to the type node before adding the Caption group.
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("Caption", -1);
			Borland.Vcl.IXMLNode i12 = i11;
			string s2 = "Text";
			// The caption makes a round trip through the system default encoding, so a null
			// caption becomes empty and characters that encoding cannot represent are replaced.
			i12.SetAttribute(s2, System.Text.Encoding.Default.GetString(System.Text.Encoding.Default.GetBytes(this.Caption ?? "")));
			i11 = i11.AddChild("Properties", -1);
			i11.SetAttribute("Visible", this.FCaptionVisible);
			i11.SetAttribute("HorizontalOnVerticalAxis", this.FHorizontalCaptionOnVerticalAxis);
			i11.SetAttribute("Alignment", (byte)(this.FCaptionAlignment));
			i11.SetAttribute("Color", RtGDI.Units.RtGDI.ARGBToString(this.CaptionColor, false));
			i11.SetAttribute("DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCaptionDistanceBefore));
			i11.SetAttribute("DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FCaptionDistanceAfter));
			// Steps back up to Caption so the caption font becomes its child, then moves up to the
			// type node.
			i11 = i11.GetParentNode();
			RtIO.Units.RtIO.ToNode(i11, this.CaptionFont);
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("Scaling", -1);
			i11.SetAttribute("Type", (byte)(this.FScaling));
			i11.SetAttribute("LogToNormalScalingLevel", this.FLogToNormalScalingLevel);
			i11.SetAttribute("TicksPointToData", this.FTicksPointToData);
			i11.SetAttribute("Twisted", this.FTwisted);
			i11.SetAttribute("NumbersVisible", this.FNumbersVisible);
			i11.SetAttribute("NumbersColor", RtGDI.Units.RtGDI.ARGBToString(this.NumbersColor, false));
			i11.SetAttribute("RubricsAngle", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FRubricsAngle));
			i11.SetAttribute("MovingSlitWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMovingSlitWidth));
			i11.SetAttribute("MovingSlitIncrement", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMovingSlitIncrement));
			i11.SetAttribute("ExtraDigits", this.FExtraDigits);
			i11.SetAttribute("MaxForExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMaxForExtraExponent));
			i11.SetAttribute("MinForExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMinForExtraExponent));
			// TickParts nests inside Scaling; the explicit Label, Major and Minor parts are added
			// only when automatic tick parts are off.
			i11 = i11.AddChild("TickParts", -1);
			i11.SetAttribute("LabelDistanceFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FLabelDistanceFactor));
			i11.SetAttribute("LabelParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FLabelParts[0]));
			i11.SetAttribute("LabelParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FLabelParts[1]));
			i11.SetAttribute("LabelParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FLabelParts[2]));
			i11.SetAttribute("MajorParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMajorParts[0]));
			i11.SetAttribute("MajorParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMajorParts[1]));
			i11.SetAttribute("MajorParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMajorParts[2]));
			i11.SetAttribute("MinorParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMinorParts[0]));
			i11.SetAttribute("MinorParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMinorParts[1]));
			i11.SetAttribute("MinorParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMinorParts[2]));
			i11.SetAttribute("Auto", this.FAutoTickParts);
			if (!this.FAutoTickParts)
			{
				i11.SetAttribute("Label", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FLabelPart));
				i11.SetAttribute("Major", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FMajorTickPart));
				i11.SetAttribute("Minor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FTickPart));
			}
			// Steps back up to Scaling; the main font and the Ends node are children of Scaling,
			// which is why two GetParentNode calls follow Ends.
			i11 = i11.GetParentNode();
			RtIO.Units.RtIO.ToNode(i11, this.Font);
			i11 = i11.AddChild("Ends", -1);
			i11.SetAttribute("Start", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FStart));
			i11.SetAttribute("Stop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FStop));
			i11.SetAttribute("Rounding", (byte)(this.FEndRounding));
			i11.SetAttribute("StartEnd", (byte)(this.FStartEnd));
			i11.SetAttribute("StopEnd", (byte)(this.FStopEnd));
			i11 = i11.GetParentNode();
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("Rubrics", -1);
			// Rubrics holds either a Database child with the data-source reference and field name,
			// or a Captions child with a Count and one Item text node per caption, in list order.
			if (this.FDBData)
			{
				i11 = i11.AddChild("Database", -1);
				i11.SetAttribute("DataSource", RtIO.Units.RtIO.GetComponentRef(this.DataSource));
				i11.SetAttribute("RubricsField", this.RubricsField);
			}
			else
			{
				i11 = i11.AddChild("Captions", -1);
				i11.SetAttribute("Count", this.FRubrics.Count);
				if (this.FRubrics.Count > 0)
				{
					i1 = 0;
					i2 = this.FRubrics.Count - 1;
					i3 = i1;
					if (i2 >= i3)
					{
						i2 = i2 + 1;
						do
						{
							Borland.Vcl.IXMLNode i13 = i11.AddChild("Item", -1);
							i13.SetText(this.FRubrics.get_Strings(i3));
							i3 = i3 + 1;
						}
						while (!(i3 == i2));
					}
				}
			}
			// Two steps up, from Database or Captions through Rubrics, return the cursor to the
			// type node.
			i11 = i11.GetParentNode();
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("DateTimeFormat", -1);
			i11.SetAttribute("ShortMonth", this.FShortMonthFormat);
			i11.SetAttribute("LongMonth", this.FLongMonthFormat);
			i11.SetAttribute("Day", this.FDayFormat);
			i11.SetAttribute("DayAndHour", this.FDayAndHourFormat);
			i11.SetAttribute("Minute", this.FMinuteFormat);
			i11.SetAttribute("Second", this.FSecondFormat);
			i11.SetAttribute("MilliSecond", this.FMilliSecondFormat);
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("SlaveAxis", -1);
			i11.SetAttribute("IsSlave", this.FIsSlaveAxis);
			i11.SetAttribute("MasterAxis", RtIO.Units.RtIO.GetComponentRef(this.FMasterAxis));
			i11.SetAttribute("Offset", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FSlaveOffset));
			i11.SetAttribute("Slope", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FSlaveSlope));
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("Arrow", -1);
			i11.SetAttribute("Visible", this.FArrowPoint.Visible);
			i11.SetAttribute("PointLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr((double)(this.FArrowPoint.PointLength)));
			i11.SetAttribute("InnerLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr((double)(this.FArrowPoint.InnerLength)));
			i11.SetAttribute("PointHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr((double)(this.FArrowPoint.PointHeight)));
			i11 = i11.GetParentNode();
			i11 = i11.AddChild("Distance", -1);
			i11.SetAttribute("ValuesAxis", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDistanceValuesAxis));
			i11.SetAttribute("AxisLabels", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDistanceAxisLabels));
			i11.SetAttribute("AxisExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(this.FDistanceAxisExtraExponent));
			i11 = i11.GetParentNode();
			// Zoom is the last group: the two zoom objects write themselves into it, and the index
			// becomes its Idx attribute.
			if (this.CanZoomBack)
			{
				i11 = i11.AddChild("Zoom", -1);
				this.FLastZoomStart.WriteTo(i11);
				this.FLastZoomStop.WriteTo(i11);
				i11.SetAttribute("Idx", this.FZoomIdx);
			}
		}
	}
}
