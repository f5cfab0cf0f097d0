/*
 * Restores an axis's settings from a tree of XML elements and saves them as flat key/value pairs
 * in one INI section. ReadFrom walks a fixed set of child elements of the given node and assigns
 * each attribute to a property or backing field. Its WithRange flag decides whether the start,
 * stop and zoom history are read or left as they are. WriteTo writes the same settings under
 * dotted key names, plus two extra sections for the zoom history. All values travel as text:
 * numbers through DoubleFromStr/DoubleToStr, colors through RtGDI, enums as byte ordinals, and
 * linked components as RtIO reference strings.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using RtRichLabel;
using RtMath;

namespace RtAxis {
/// <summary>
/// Axis with ticks, captions and number labels
/// </summary>
public partial class TRtAxis : TGraphicControl {

  /// <summary>
  /// Read what is found in element "Axis"
  /// </summary>
  public void ReadFrom(IXMLNode Node, bool WithRange = true) {
    IXMLNode N;

    // Elements are reached by name, and some lie inside others: Caption holds its own Properties,
    // and Scaling holds both TickParts and Ends. N therefore moves down and back up with
    // GetParentNode. The later lookups must start from the right element, or they will find
    // nothing. Only Zoom is checked for null; every other element is read without a check.
    N = Node.GetChildNodes().GetNode("Properties");
    Visible = Convert.ToBoolean(N.GetAttribute("Visible"));
    // Enums are stored as their numeric ordinals and cast back from a byte. Reordering the members
    // of TRtAxisPosition, or of the other enums read the same way below, changes what existing
    // files mean.
    Position = (TRtAxisPosition)(Convert.ToByte(N.GetAttribute("Position")));
    Top = Convert.ToInt32(N.GetAttribute("Top"));
    Left = Convert.ToInt32(N.GetAttribute("Left"));
    AutoSize = Convert.ToBoolean(N.GetAttribute("AutoSize"));
    // Width and Height are set through base, so the inherited properties receive the stored size
    // directly.
    base.Width = Convert.ToInt32(N.GetAttribute("Width"));
    base.Height = Convert.ToInt32(N.GetAttribute("Height"));
    base.Hint = (string)(N.GetAttribute("Hint"));
    ParentShowHint = Convert.ToBoolean(N.GetAttribute("ParentShowHint"));
    base.ShowHint = Convert.ToBoolean(N.GetAttribute("ShowHint"));
    // Thickness and length values are parsed as double by DoubleFromStr and narrowed to float for
    // the properties.
    AxisThicknes = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("AxisThicknes"))));
    MajorTickThicknes = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MajorTickThicknes"))));
    TickThicknes = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("TickThicknes"))));
    MajorTickLength = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MajorTickLength"))));
    TickLength = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("TickLength"))));
    ForeColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(N.GetAttribute("AxisColor")));
    MajorTickColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(N.GetAttribute("MajorTickColor")));
    TickColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(N.GetAttribute("TickColor")));

    N = Node.GetChildNodes().GetNode("Caption");
    Caption = (string)(N.GetAttribute("Text"));
    // Moves into the Properties child of Caption. The caption text itself is an attribute of
    // Caption.
    N = N.GetChildNodes().GetNode("Properties");
    CaptionVisible = Convert.ToBoolean(N.GetAttribute("Visible"));
    CaptionHorizontalOnVerticalAxis = Convert.ToBoolean(N.GetAttribute("HorizontalOnVerticalAxis"));
    CaptionAlignment = (TAlignment)(Convert.ToByte(N.GetAttribute("Alignment")));
    CaptionColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(N.GetAttribute("Color")));
    CaptionDistanceBefore = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("DistanceBefore"))));
    CaptionDistanceAfter = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("DistanceAfter"))));
    // Steps back up to Caption, because the caption font is stored on the Caption element itself.
    N = N.GetParentNode();
    RtIO.Units.RtIO.FromNode(N, CaptionFont);
    // Steps back up to the node passed in, so that the Scaling lookup below is made relative to
    // it.
    N = N.GetParentNode();

    N = N.GetChildNodes().GetNode("Scaling");
    Scaling = (TRtAxisScaling)(Convert.ToByte(N.GetAttribute("Type")));
    LogToNormalScalingLevel = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("LogToNormalScalingLevel")))));
    TicksPointToData = Convert.ToBoolean(N.GetAttribute("TicksPointToData"));
    Twisted = Convert.ToBoolean(N.GetAttribute("Twisted"));
    NumbersVisible = Convert.ToBoolean(N.GetAttribute("NumbersVisible"));
    NumbersColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(N.GetAttribute("NumbersColor")));
    RubricsAngle = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("RubricsAngle"))));
    MovingSlitWidth = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MovingSlitWidth")))));
    MovingSlitIncrement = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MovingSlitIncrement")))));
    ExtraDigits = Convert.ToInt32(N.GetAttribute("ExtraDigits"));
    MaxForExtraExponent = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MaxForExtraExponent")))));
    MinForExtraExponent = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MinForExtraExponent")))));

    // TickParts is a child of Scaling, not of the axis node.
    N = N.GetChildNodes().GetNode("TickParts");
    AutoTickParts = Convert.ToBoolean(N.GetAttribute("Auto"));
    LabelDistanceFactor = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("LabelDistanceFactor"))));
    // The three-entry candidate arrays are written straight into their fields, with no property
    // setter involved.
    FLabelParts[0] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("LabelParts.0")));
    FLabelParts[1] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("LabelParts.1")));
    FLabelParts[2] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("LabelParts.2")));
    FMajorParts[0] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MajorParts.0")));
    FMajorParts[1] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MajorParts.1")));
    FMajorParts[2] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MajorParts.2")));
    FMinorParts[0] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MinorParts.0")));
    FMinorParts[1] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MinorParts.1")));
    FMinorParts[2] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("MinorParts.2")));
    // The fixed label, major and minor parts are read only when automatic tick parts are off.
    // WriteTo writes its matching keys under the same condition.
    if (!FAutoTickParts) {
      LabelPart = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Label")))));
      MajorTickPart = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Major")))));
      TickPart = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Minor")))));
    }
    // Returns to Scaling. The axis font below and the Ends element are both taken from it.
    N = N.GetParentNode();

    RtIO.Units.RtIO.FromNode(N, Font);

    N = N.GetChildNodes().GetNode("Ends");
    // With WithRange false, the current Start and Stop stay in place while the rest of the look is
    // loaded. The rounding and end styles are still read.
    if (WithRange) Start = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Start")))));
    if (WithRange) Stop = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Stop")))));
    EndRounding = (TRtAxisEndRounding)(Convert.ToByte(N.GetAttribute("Rounding")));
    StartEnd = (TRtAxisEnd)(Convert.ToByte(N.GetAttribute("StartEnd")));
    StopEnd = (TRtAxisEnd)(Convert.ToByte(N.GetAttribute("StopEnd")));

    // Starts again from the node passed in, since Rubrics sits directly under it.
    N = Node.GetChildNodes().GetNode("Rubrics");
    // Only the last child of Rubrics decides the source. If it is named Database, the rubrics come
    // from a data source. Otherwise each child of that last element gives one rubric text.
    N = N.GetChildNodes().Last();
    if (N.GetNodeName() == "Database") {
      // The data source is looked up by its stored reference. The as-cast gives null if the
      // component found is not a TDataSource.
      DataSource = RtIO.Units.RtIO.GetComponentFromRef((string)(N.GetAttribute("DataSource"))) as TDataSource;
      RubricsField = (string)(N.GetAttribute("RubricsField"));
    }
    else {
      // Cleared first, so the loaded texts replace the existing rubrics instead of being added to
      // them. For example, a child with three text elements leaves exactly three rubrics.
      FRubrics.Clear();
      int count = N.GetChildNodes().GetCount();
      for (int i = 0; i < count; i++) {
        FRubrics.Add(N.GetChildNodes().GetNode(i).GetText());
      }
    }

    N = Node.GetChildNodes().GetNode("DateTimeFormat");
    ShortMonthFormat = (string)(N.GetAttribute("ShortMonth"));
    LongMonthFormat = (string)(N.GetAttribute("LongMonth"));
    DayFormat = (string)(N.GetAttribute("Day"));
    DayAndHourFormat = (string)(N.GetAttribute("DayAndHour"));
    MinuteFormat = (string)(N.GetAttribute("Minute"));
    SecondFormat = (string)(N.GetAttribute("Second"));
    MilliSecondFormat = (string)(N.GetAttribute("MilliSecond"));

    N = Node.GetChildNodes().GetNode("SlaveAxis");
    // The slave flag goes straight into its field before MasterAxis is set. The master is resolved
    // by reference, and the as-cast gives null for a component that is not a TRtAxis.
    FIsSlaveAxis = Convert.ToBoolean(N.GetAttribute("IsSlave"));
    MasterAxis = RtIO.Units.RtIO.GetComponentFromRef((string)(N.GetAttribute("MasterAxis"))) as TRtAxis;
    SlaveOffset = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Offset")))));
    SlaveSlope = ((double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("Slope")))));

    N = Node.GetChildNodes().GetNode("Arrow");
    FArrowPoint.Visible = Convert.ToBoolean(N.GetAttribute("Visible"));
    FArrowPoint.PointLength = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("PointLength"))));
    FArrowPoint.InnerLength = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("InnerLength"))));
    FArrowPoint.PointHeight = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("PointHeight"))));

    N = Node.GetChildNodes().GetNode("Distance");
    DistanceValuesAxis = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("ValuesAxis"))));
    DistanceAxisLabels = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("AxisLabels"))));
    DistanceAxisExtraExponent = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr((string)(N.GetAttribute("AxisExtraExponent"))));

    if (WithRange) {
      N = Node.GetChildNodes().GetNode("Zoom");
      // Zoom history is optional: it is read only when the element exists and carries an Idx
      // attribute. The start and stop states are taken by position, as children 0 and 1.
      if (N != null && N.HasAttribute("Idx")) {
        FLastZoomStart.ReadFrom(N.GetChildNodes().GetNode(0));
        FLastZoomStop.ReadFrom(N.GetChildNodes().GetNode(1));
        FZoomIdx = Convert.ToInt32(N.GetAttribute("Idx"));
      }
    }

    // Cleared as the last step. Any value that the property setters above left in this flag is
    // dropped once loading is complete.
    FRedoRange = false;
  }

  /// <summary>
  /// Assumes that Section is empty.
  /// </summary>
  public void WriteTo(TCustomIniFile Ini, String Section) {
    // All settings go into the single given section under dotted names such as Caption.Visible or
    // Ends.Start. These names differ from the XML element and attribute names that ReadFrom
    // expects. The component reference stored under Name identifies the axis.
    Ini.WriteString(Section, "Name", RtIO.Units.RtIO.GetComponentRef(this));

    Ini.WriteBool(Section, "Visible", Visible);
    // Enums are written as their byte ordinals. They must be read back with the same casts, or the
    // enum order must stay fixed.
    Ini.WriteInteger(Section, "Position", (byte)FPosition);
    Ini.WriteInteger(Section, "Top", Top);
    Ini.WriteInteger(Section, "Left", Left);
    Ini.WriteBool(Section, "AutoSize", FAutoSize);
    Ini.WriteInteger(Section, "Width", base.Width);
    Ini.WriteInteger(Section, "Height", base.Height);
    Ini.WriteString(Section, "Hint", Hint);
    Ini.WriteBool(Section, "ParentShowHint", ParentShowHint);
    Ini.WriteBool(Section, "ShowHint", ShowHint);
    Ini.WriteString(Section, "AxisThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FAxisThick));
    Ini.WriteString(Section, "MajorTickThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorThick));
    Ini.WriteString(Section, "TickThicknes", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FTickThick));
    Ini.WriteString(Section, "MajorTickLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorTickLength));
    Ini.WriteString(Section, "TickLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FTickLength));
    // The axis and tick colors are written with the last ARGBToString argument set to true. The
    // caption and numbers colors below pass false.
    Ini.WriteString(Section, "AxisColor", RtGDI.Units.RtGDI.ARGBToString(FForeColor, true));
    Ini.WriteString(Section, "MajorTickColor", RtGDI.Units.RtGDI.ARGBToString(FMajorTickColor, true));
    Ini.WriteString(Section, "TickColor", RtGDI.Units.RtGDI.ARGBToString(FTickColor, true));

    // The caption goes through EncodeForIni, as each rubric text does further down. The other
    // string values are written as they are.
    Ini.WriteString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(Caption));
    Ini.WriteBool(Section, "Caption.Visible", FCaptionVisible);
    Ini.WriteBool(Section, "Caption.HorizontalOnVerticalAxis", FHorizontalCaptionOnVerticalAxis);
    Ini.WriteInteger(Section, "Caption.Alignment", (byte)FCaptionAlignment);
    Ini.WriteString(Section, "Caption.Color", RtGDI.Units.RtGDI.ARGBToString(CaptionColor, false));
    Ini.WriteString(Section, "Caption.DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore));
    Ini.WriteString(Section, "Caption.DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter));
    // The caption font is stored by the RtIO helper under the Caption.Font key prefix in the same
    // section.
    RtIO.Units.RtIO.ToIni(Ini, Section, "Caption.Font", CaptionFont);
    Ini.WriteInteger(Section, "Scaling", (byte)FScaling);
    Ini.WriteString(Section, "LogToNormalScalingLevel", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLogToNormalScalingLevel));
    Ini.WriteBool(Section, "TicksPointToData", FTicksPointToData);
    Ini.WriteBool(Section, "Twisted", FTwisted);
    Ini.WriteBool(Section, "Numbers.Visible", FNumbersVisible);
    Ini.WriteString(Section, "Numbers.Color", RtGDI.Units.RtGDI.ARGBToString(NumbersColor, false));
    Ini.WriteString(Section, "RubricsAngle", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FRubricsAngle));
    Ini.WriteString(Section, "MovingSlit.Width", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMovingSlitWidth));
    Ini.WriteString(Section, "MovingSlit.Increment", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMovingSlitIncrement));
    Ini.WriteInteger(Section, "ExtraDigits", FExtraDigits);
    Ini.WriteString(Section, "MaxForExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMaxForExtraExponent));
    Ini.WriteString(Section, "MinForExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinForExtraExponent));

    Ini.WriteBool(Section, "TickParts.Auto", FAutoTickParts);
    Ini.WriteString(Section, "LabelDistanceFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelDistanceFactor));
    // All three entries of each candidate array are written, whether or not automatic tick parts
    // are on.
    Ini.WriteString(Section, "LabelParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelParts[0]));
    Ini.WriteString(Section, "LabelParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelParts[1]));
    Ini.WriteString(Section, "LabelParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelParts[2]));
    Ini.WriteString(Section, "MajorParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorParts[0]));
    Ini.WriteString(Section, "MajorParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorParts[1]));
    Ini.WriteString(Section, "MajorParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorParts[2]));
    Ini.WriteString(Section, "MinorParts.0", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinorParts[0]));
    Ini.WriteString(Section, "MinorParts.1", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinorParts[1]));
    Ini.WriteString(Section, "MinorParts.2", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMinorParts[2]));
    // The fixed tick parts are written only when automatic tick parts are off. When the setting is
    // automatic, the TickParts.Label, Major and Minor keys are absent.
    if (!FAutoTickParts) {
      Ini.WriteString(Section, "TickParts.Label", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelPart));
      Ini.WriteString(Section, "TickParts.Major", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FMajorTickPart));
      Ini.WriteString(Section, "TickParts.Minor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FTickPart));
    }

    RtIO.Units.RtIO.ToIni(Ini, Section, "Font", Font);
    Ini.WriteString(Section, "Ends.Start", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FStart));
    Ini.WriteString(Section, "Ends.Stop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Stop));
    Ini.WriteInteger(Section, "Ends.Rounding", (byte)FEndRounding);
    Ini.WriteInteger(Section, "Ends.StartEnd", (byte)FStartEnd);
    Ini.WriteInteger(Section, "Ends.StopEnd", (byte)FStopEnd);

    // Rubrics.FromDatabase chooses which key set follows. One set is the data source reference and
    // field name. The other is a count plus indexed captions.
    Ini.WriteBool(Section, "Rubrics.FromDatabase", FDBData);
    if (FDBData) {
      Ini.WriteString(Section, "Rubrics.DataSource", RtIO.Units.RtIO.GetComponentRef(DataSource));
      Ini.WriteString(Section, "Rubrics.RubricsField", RubricsField);
    }
    else {
      // The count comes first, followed by one key per rubric. For example, three rubrics give
      // Rubrics.Count=3 and the keys Captions[0], Captions[1] and Captions[2].
      Ini.WriteInteger(Section, "Rubrics.Count", FRubrics.Count);
      int count = FRubrics.Count;
      for (int i = 0; i < count; i++) {
        Ini.WriteString(Section, ("Captions[" + Borland.Vcl.Units.SysUtils.IntToStr(i)) + "]", RtIO.Units.RtIO.EncodeForIni(FRubrics.get_Strings(i)));
      }
    }
    Ini.WriteString(Section, "DateTimeFormat.ShortMonth", FShortMonthFormat);
    Ini.WriteString(Section, "DateTimeFormat.LongMonth", FLongMonthFormat);
    Ini.WriteString(Section, "DateTimeFormat.Day", FDayFormat);
    Ini.WriteString(Section, "DateTimeFormat.DayAndHour", FDayAndHourFormat);
    Ini.WriteString(Section, "DateTimeFormat.Minute", FMinuteFormat);
    Ini.WriteString(Section, "DateTimeFormat.Second", FSecondFormat);
    Ini.WriteString(Section, "DateTimeFormat.MilliSecond", FMilliSecondFormat);

    // The master axis reference, offset and slope are written even when SlaveAxis is false.
    Ini.WriteBool(Section, "SlaveAxis", FIsSlaveAxis);
    Ini.WriteString(Section, "MasterAxis", RtIO.Units.RtIO.GetComponentRef(FMasterAxis));
    Ini.WriteString(Section, "Slave.Offset", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FSlaveOffset));
    Ini.WriteString(Section, "Slave.Slope", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FSlaveSlope));

    Ini.WriteBool(Section, "Arrow.Visible", FArrowPoint.Visible);
    Ini.WriteString(Section, "Arrow.PointLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr((double)(FArrowPoint.PointLength)));
    Ini.WriteString(Section, "Arrow.InnerLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr((double)(FArrowPoint.InnerLength)));
    Ini.WriteString(Section, "Arrow.PointHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr((double)(FArrowPoint.PointHeight)));

    Ini.WriteString(Section, "Distance.ValuesAxis", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceValuesAxis));
    Ini.WriteString(Section, "Distance.AxisLabels", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceAxisLabels));
    Ini.WriteString(Section, "Distance.AxisExtraExponent", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceAxisExtraExponent));

    // The Zoom flag is always written. The zoom states and the index follow only when CanZoomBack
    // is true.
    Ini.WriteBool(Section, "Zoom", CanZoomBack);
    if (CanZoomBack) {
      // Each zoom state writes into its own section, named after this one. For example, a section
      // named Axis1 gets Axis1.Zoom.Start and Axis1.Zoom.Stop.
      FLastZoomStart.WriteTo(Ini, Section + ".Zoom.Start");
      FLastZoomStop.WriteTo(Ini, Section + ".Zoom.Stop");
      Ini.WriteInteger(Section, "Zoom.Idx", FZoomIdx);
    }
  }


}

}
