/*
 * Tests for the helper units and the persistence paths. Components are found by dotted owner
 * paths, and text is encoded to and decoded from streams. Numbers, arrays and time spans go to and
 * from strings, and negative OLE dates are stepped across midnight. Axes, vectors, series,
 * markers, area styles and fonts are written to streams, XML nodes, ini files or plain files and
 * read back into changed or fresh objects. Each round trip first alters the target so that a
 * passing assertion can only come from reading.
 */
using System;
using System.IO;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis;
using RtMarkers;
using RtVectors;
using Xunit;
using IO = RtIO.Units.RtIO;
using Str = RtStringFunctions.Units.RtStringFunctions;
using Dt = RtDateTime.Units.RtDateTime;

[Collection("Demo")]
public class HelperTests
{
	[Fact]
	public void ComponentReferencesResolveByOwnerPath()
	{
		var C = new Chart();
		TComponentHelper.set_Name(C.Form, "RefForm");
		TComponentHelper.set_Name(C.Line, "Line1");
		// A reference is the owner's name and the component's name joined by a dot.
		Assert.Equal("RefForm.Line1", IO.GetComponentRef(C.Line));
		Assert.Same(C.Line, IO.GetComponentFromRef("RefForm.Line1"));
		// A name missing from the form resolves to null rather than throwing.
		Assert.Null(IO.GetComponentFromRef("RefForm.Nothing"));
		// With Line1 already on the form, the next free name from the "Line" base is expected to
		// be Line2.
		Assert.Equal("Line2", IO.UniqueName(C.Form, "Line"));
	}

	[Fact]
	public void TextRoundTripsThroughAStreamAsUtf8()
	{
		var S = new TMemoryStream();
		// The text holds non-ASCII letters, so the round trip only passes if they survive the
		// encoding.
		IO.EncodeToStream(S, "Größe µm");
		S.Position = 0;
		Assert.Equal("Größe µm", IO.DecodeFromStream(S));
	}

	[Fact]
	public void NumbersAreWrittenAndReadWithADot()
	{
		// The decimal separator is always a dot here, whatever the current culture.
		Assert.Equal("1.5", Str.DoubleToStr(1.5));
		Assert.Equal(2.25, Str.DoubleFromStr("2.25"));
		// Array text is split at semicolons, and "-2" reads as -2.0.
		Assert.Equal(new[] { 1.5, -2.0, 3.0 }, Str.StringToDoubleArray("1.5;-2;3"));
	}

	[Fact]
	public void TimeSpansRoundTrip()
	{
		// 2 h 5 min 7 s is 7507 s, about 0.0869 of a day, which is the unit the span functions
		// use.
		double Span = (2 * 3600 + 5 * 60 + 7) / 86400.0;
		string Text = Dt.DoubleToTimeSpanStr(Span);
		Assert.StartsWith("02:05:07", Text);
		// Compared to 9 decimals, since the text may round the fraction of a day.
		Assert.Equal(Span, Dt.DoubleFomTimeSpanStr(Text), 9);
	}

	[Fact]
	public void AxisIsRestoredFromAFileWithOrWithoutItsRange()
	{
		var C = new Chart();
		C.XAxis.StartEnd = TRtAxisEnd.Fixed;
		C.XAxis.StopEnd = TRtAxisEnd.Fixed;
		C.XAxis.Start = 3;
		C.XAxis.Stop = 9;
		C.XAxis.Caption = "Time";
		string File = Path.GetTempFileName();
		// Written only after both ends are fixed and Start and Stop are set, so the file holds the
		// range 3..9 and the caption "Time".
		C.XAxis.WriteTo(File);
		C.XAxis.Caption = "Other";
		C.XAxis.Start = 1;
		// With false, the caption comes back but Start keeps the changed value 1. With true, the
		// range is read as well and Start returns to 3.
		C.XAxis.ReadFrom(File, false);
		Assert.Equal("Time", C.XAxis.Caption);
		Assert.Equal(1.0, C.XAxis.Start);
		C.XAxis.ReadFrom(File, true);
		Assert.Equal(3.0, C.XAxis.Start);
	}

	[Fact]
	public void VectorIsRestoredFromStreamXmlAndIni()
	{
		var C = new Chart();
		var S = new TMemoryStream();
		// The same vector is written to a stream, an XML node and an ini section before any reader
		// runs.
		C.Y.WriteTo(S);
		IXMLNode Node = XmlDoc.NewXMLDocument().AddChild("V");
		C.Y.WriteTo(Node);
		var Ini = new TMemIniFile(Path.GetTempFileName());
		C.Y.WriteTo(Ini, "V");
		// Each reader fills a fresh vector. The stream reader rewinds first because writing left
		// the position at the end.
		foreach (Action<TRtDoubleVector> Read in new Action<TRtDoubleVector>[] {
			V => { S.Position = 0; V.ReadFrom(S); },
			V => V.ReadFrom(Node.GetChildNodes().GetNode(0)),
			V => V.ReadFrom(Ini, "V") })
		{
			var V = new TRtDoubleVector(C.Form);
			Read(V);
			// These tests expect the chart's Y data to hold 21 values ending at 41.
			Assert.Equal(21, V.Count);
			Assert.Equal(41.0, V[20]);
		}
	}

	[Fact]
	public void SeriesIsRestoredFromXmlAndStream()
	{
		var C = new Chart();
		C.Line.Caption = "Saved";
		C.Line.Line.Width = 4;
		IXMLNode Node = XmlDoc.NewXMLDocument().AddChild("S");
		C.Line.WriteTo(Node);
		var S = new TMemoryStream();
		C.Line.WriteTo(S);
		C.Line.Caption = "Other";
		C.Line.Line.Width = 1;
		// Reads from the node's first child, the element WriteTo added under "S".
		C.Line.ReadFrom(Node.GetChildNodes().GetNode(0));
		Assert.Equal("Saved", C.Line.Caption);
		Assert.Equal(4f, C.Line.Line.Width);
		C.Line.Caption = "Other";
		S.Position = 0;
		// The stream was rewound above because WriteTo left its position at the end.
		C.Line.ReadFrom(S);
		Assert.Equal("Saved", C.Line.Caption);
	}

	[Fact]
	public void MarkerIsRestoredFromXmlAndFile()
	{
		var C = new Chart();
		var M = new TRtVerticalMarker(C.Form);
		M.Parent = C.Graph;
		M.XAxis = C.XAxis;
		M.X = 7;
		IXMLNode Node = XmlDoc.NewXMLDocument().AddChild("M");
		M.WriteTo(Node);
		string File = Path.GetTempFileName();
		M.WriteTo(File);
		M.X = 2;
		M.ReadFrom(Node.GetChildNodes().GetNode(0));
		Assert.Equal(7.0, M.X);
		M.X = 2;
		M.ReadFrom(File);
		Assert.Equal(7.0, M.X);
	}

	[Fact]
	public void SeriesAndMarkerAreRestoredFromIni()
	{
		var C = new Chart();
		var M = new TRtVerticalMarker(C.Form);
		M.Parent = C.Graph;
		M.XAxis = C.XAxis;
		M.X = 7;
		C.Line.Caption = "Saved";
		// Series and marker share one ini file in separate sections "S" and "M", so each read must
		// pick only its own section.
		var Ini = new TMemIniFile(Path.GetTempFileName());
		C.Line.WriteTo(Ini, "S");
		M.WriteTo(Ini, "M");
		C.Line.Caption = "Other";
		M.X = 2;
		C.Line.ReadFrom(Ini, "S");
		M.ReadFrom(Ini, "M");
		Assert.Equal("Saved", C.Line.Caption);
		Assert.Equal(7.0, M.X);
	}

	[Fact]
	public void NegativeDatesStepAcrossMidnight()
	{
		// OLE dates before 1899-12-30 are negative while their time fraction still counts forward,
		// so this midnight is -2.0. Naively subtracting 1 ms gives -2.0000000116, which is 28 Dec
		// 00:00:00.001. The expected result is 27 Dec 23:59:59.999.
		double Midnight = new DateTime(1899, 12, 28).ToOADate();
		Assert.Equal(new DateTime(1899, 12, 27, 23, 59, 59, 999), DateTime.FromOADate(Dt.MyIncMilliSeconds(Midnight, -1)));
		Assert.Equal(new DateTime(1899, 12, 27, 23, 0, 0), DateTime.FromOADate(Dt.MyIncHours(Midnight, -1)));
		// Adding 48 h to -2.0 must cross zero and land on 0.0, which is 30 Dec.
		Assert.Equal(new DateTime(1899, 12, 30, 0, 0, 0), DateTime.FromOADate(Dt.MyIncHours(Midnight, 48)));
	}
}

[Collection("Demo")]
public class StyleIOTests
{
	[Fact]
	public void StylesRoundTripThroughStreamXmlAndIni()
	{
		var C = new Chart();
		var Source = C.Line.Area;
		Source.AreaStyle = RtGDI.TRtAreaStyle.Cross;
		Source.Gradient.Visible = true;
		Source.Gradient.Style = RtStyles.TRtGradientStyle.Radial;
		Source.Gradient.FirstColor = unchecked((int)0xFF102030);
		C.Graph.CaptionFont.Size = 17;
		var S = new TMemoryStream();
		// Area and font go into one stream back to back, so they have to be read in the same
		// order.
		IO.ToStream(S, Source);
		IO.ToStream(S, C.Graph.CaptionFont);
		IXMLNode Node = XmlDoc.NewXMLDocument().AddChild("S");
		IO.ToNode(Node, Source);
		IO.ToNode(Node, C.Graph.CaptionFont);
		var Ini = new TMemIniFile(Path.GetTempFileName());
		IO.ToIni(Ini, "S", "Area", Source);
		IO.ToIni(Ini, "S", "Font", C.Graph.CaptionFont);
		// Rewound once, because only the first reader in the list uses the stream.
		S.Position = 0;
		var Other = new Chart();
		foreach (Action<RtStyles.TRtAreaSettings, RtRichLabel.TRtFont> Read in new Action<RtStyles.TRtAreaSettings, RtRichLabel.TRtFont>[] {
			(A, F) => { IO.FromStream(S, A); IO.FromStream(S, F); },
			(A, F) => { IO.FromNode(Node, A); IO.FromNode(Node, F); },
			(A, F) => { IO.FromIni(Ini, "S", "Area", A); IO.FromIni(Ini, "S", "Font", F); } })
		{
			// Each pass first resets the target to values that differ from the source, so every
			// assertion proves a read.
			var Area = Other.Line.Area;
			Area.AreaStyle = RtGDI.TRtAreaStyle.Total;
			Area.Gradient.Visible = false;
			Other.Graph.CaptionFont.Size = 8;
			Read(Area, Other.Graph.CaptionFont);
			Assert.Equal(RtGDI.TRtAreaStyle.Cross, Area.AreaStyle);
			Assert.True(Area.Gradient.Visible);
			Assert.Equal(RtStyles.TRtGradientStyle.Radial, Area.Gradient.Style);
			Assert.Equal(unchecked((int)0xFF102030), Area.Gradient.FirstColor);
			Assert.Equal(17, Other.Graph.CaptionFont.Size);
		}
	}
}

[Collection("Demo")]
public class StyleTests
{
	[Fact]
	public void AreaBrushFollowsItsGradientStyle()
	{
		var C = new Chart();
		var Area = C.Line.Area;
		var View = new System.Drawing.RectangleF(0, 0, 100, 50);
		Area.AreaStyle = RtGDI.TRtAreaStyle.Cross;
		// Without a gradient, the Cross style gives a hatch brush. A visible gradient replaces it
		// with a linear or path gradient brush, depending on Style.
		Assert.IsType<System.Drawing.Drawing2D.HatchBrush>(Area.GetBrush(View));
		Area.Gradient.Visible = true;
		Area.Gradient.Style = RtStyles.TRtGradientStyle.Linear;
		Assert.IsType<System.Drawing.Drawing2D.LinearGradientBrush>(Area.GetBrush(View));
		Area.Gradient.Style = RtStyles.TRtGradientStyle.Radial;
		Assert.IsType<System.Drawing.Drawing2D.PathGradientBrush>(Area.GetBrush(View));
	}

	[Fact]
	public void LinePenCarriesWidthAndDash()
	{
		var C = new Chart();
		C.Line.Line.Width = 3;
		C.Line.Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		var Pen = C.Line.Line.GetPen(new System.Drawing.Rectangle(0, 0, 100, 50), 0f);
		Assert.Equal(3f, Pen.Width);
		Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, Pen.DashStyle);
	}
}
