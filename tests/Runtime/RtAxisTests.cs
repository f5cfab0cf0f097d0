/*
 * Checks TRtAxis range finding, scalings, tick labels, slave axes, zoom history and pixel
 * conversion on the Chart fixture, where X runs 0..20 and Y = 2I + 1 runs 1..41. Most tests first
 * paint with Chart.Paint, which settles the ranges and fires the label events, and then read the
 * axis. Labels collects only the label events fired after it subscribes.
 */
using System.Collections.Generic;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis;
using Xunit;

[Collection("Demo")]
public class RtAxisTests
{
	static List<TRtScaleLabelEventArgs> Labels(TRtAxis Axis)
	{
		var Result = new List<TRtScaleLabelEventArgs>();
		Axis.OnGetScaleLabel += (object Sender, ref TRtScaleLabelEventArgs e) => Result.Add(e);
		return Result;
	}

	[Fact]
	public void FixedRangeStaysWhileAutoRangeRoundsToTicks()
	{
		var C = new Chart();
		C.XAxis.StartEnd = TRtAxisEnd.Fixed;
		C.XAxis.StopEnd = TRtAxisEnd.Fixed;
		C.XAxis.Start = 2;
		C.XAxis.Stop = 7;
		C.YAxis.EndRounding = TRtAxisEndRounding.RndToMajor;
		C.Paint();
		Assert.Equal(2.0, C.XAxis.Start);
		Assert.Equal(7.0, C.XAxis.Stop);
		Assert.Equal(0.0, C.YAxis.Start);
		// The automatic Y stop must pass the data maximum of 41 and land on a whole multiple of
		// the major increment.
		Assert.True(C.YAxis.Stop > 41 && C.YAxis.Stop % C.YAxis.MajorIncrement() == 0);
	}

	[Fact]
	public void MovingSlitShowsTheLastWindowOfData()
	{
		var C = new Chart();
		C.XAxis.StopEnd = TRtAxisEnd.MovingSlit;
		C.XAxis.MovingSlitWidth = 5;
		C.Paint();
		// A slit width of 5 over X data that ends at 20 must give a range exactly 5 wide that
		// reaches 20.
		Assert.Equal(5.0, C.XAxis.Stop - C.XAxis.Start, 6);
		Assert.True(C.XAxis.Stop >= 20);
	}

	[Fact]
	public void MovingSlitWithoutWidthStillPaints()
	{
		var C = new Chart();
		C.XAxis.Start = 5;
		C.XAxis.Stop = 5;
		C.XAxis.StopEnd = TRtAxisEnd.MovingSlit;
		// Start equals Stop and no slit width is set. Painting runs on a background thread, so a
		// hang fails the 5-second Join instead of blocking the run.
		var Painting = new System.Threading.Thread(() => C.Paint()) { IsBackground = true };
		Painting.Start();
		Assert.True(Painting.Join(5000));
	}

	[Fact]
	public void LogScalingPutsTicksOnDecades()
	{
		var C = new Chart();
		for (int I = 0; I < C.Y.Count; I++)
			C.Y[I] = System.Math.Pow(10, I / 4.0);
		C.Paint();
		// The axis switches to Log after a linear paint. Only decade ticks may follow: 100 must
		// appear and 50 must not.
		C.YAxis.Scaling = TRtAxisScaling.Log;
		var L = Labels(C.YAxis);
		C.Paint();
		Assert.Contains(L, e => e.Value == 100 && e.Caption == "100");
		Assert.DoesNotContain(L, e => e.Value == 50);
	}

	[Fact]
	public void LogScalingPaintsAtOnce()
	{
		var C = new Chart();
		for (int I = 0; I < C.Y.Count; I++)
			C.Y[I] = System.Math.Pow(10, I / 4.0);
		C.YAxis.Scaling = TRtAxisScaling.Log;
		var L = Labels(C.YAxis);
		C.Paint();
		Assert.Contains(L, e => e.Value == 100);
	}

	[Fact]
	public void LogAxisWithoutPositiveValuesBelowAFixedStopPaints()
	{
		var C = new Chart();
		for (int I = 0; I < C.Y.Count; I++)
			C.Y[I] = -I;
		C.YAxis.Scaling = TRtAxisScaling.Log;
		C.YAxis.StopEnd = TRtAxisEnd.Fixed;
		C.YAxis.Stop = 100;
		C.Paint();
		Assert.True(C.YAxis.Start > 0 && C.YAxis.Start < 100);
	}

	[Fact]
	public void DateTimeScalingWritesDates()
	{
		var C = new Chart();
		for (int I = 0; I < C.X.Count; I++)
			C.X[I] = 45000 + I;
		C.XAxis.Scaling = TRtAxisScaling.DateTime;
		var L = Labels(C.XAxis);
		C.Paint();
		Assert.Contains(L, e => e.Value == 45020 && e.Caption.StartsWith("04/4/23"));
	}

	[Fact]
	public void ScaleLabelHandlerGetsEachTickValueAndText()
	{
		var C = new Chart();
		var L = Labels(C.XAxis);
		C.Paint();
		Assert.Contains(L, e => System.Math.Round(e.Value, 9) == 10 && e.Caption == "10");
	}

	[Fact]
	public void RubricsLabelTheIntegerPositions()
	{
		var C = new Chart();
		C.XAxis.Scaling = TRtAxisScaling.Rubrics;
		C.XAxis.Rubrics.Add("Zero");
		C.XAxis.Rubrics.Add("One");
		var L = Labels(C.XAxis);
		C.Paint();
		Assert.Contains(L, e => e.Value == 1 && e.Caption == "One");
	}

	[Fact]
	public void SlaveAxisFollowsItsMasterLinearly()
	{
		var C = new Chart();
		var Slave = new TRtAxis(C.Form);
		Slave.Parent = C.Graph;
		Slave.Position = TRtAxisPosition.Right;
		Slave.MasterAxis = C.YAxis;
		Slave.SlaveSlope = 2;
		Slave.SlaveOffset = 1;
		Slave.IsSlaveAxis = true;
		C.Paint();
		// A slave value is SlaveSlope × master + SlaveOffset, so for example a master start of 0
		// gives a slave start of 2·0 + 1 = 1.
		Assert.Equal(2 * C.YAxis.Start + 1, Slave.Start, 6);
		Assert.Equal(2 * C.YAxis.Stop + 1, Slave.Stop, 6);
	}

	[Fact]
	public void AxisZoomHistoryStepsBackAndRedoes()
	{
		var C = new Chart();
		C.Paint();
		C.XAxis.ZoomIn(2, 8);
		C.XAxis.ZoomIn(3, 5);
		// ZoomBack goes back to the 2..8 view, and RedoZoom then reapplies 3..5.
		C.XAxis.ZoomBack();
		Assert.Equal(8.0, C.XAxis.Stop);
		C.XAxis.RedoZoom();
		Assert.Equal(5.0, C.XAxis.Stop);
	}

	[Fact]
	public void ValuesAndPixelsConvertBothWays()
	{
		var C = new Chart();
		C.Paint();
		Assert.Equal(12.5, C.XAxis.WorldToNumber(C.XAxis.NumberToWorld(12.5)), 3);
		// Pixel Y grows downward, so the larger value 30 must sit at a smaller pixel Y than 10.
		Assert.True(C.YAxis.NumberToWorld(30) < C.YAxis.NumberToWorld(10));
	}

	[Fact]
	public void TwistedAxisOnTopRunsTheOtherWay()
	{
		var C = new Chart();
		C.XAxis.Twisted = true;
		C.XAxis.Position = TRtAxisPosition.Top;
		C.Paint();
		Assert.True(C.XAxis.NumberToWorld(0) > C.XAxis.NumberToWorld(20));
		Assert.True(C.XAxis.Top < C.Graph.Height / 2);
	}

	[Fact]
	public void ZeroOriginPutsTheXAxisLineOnYZero()
	{
		var C = new Chart();
		for (int I = 0; I < C.Y.Count; I++)
			C.Y[I] = 2 * I - 21;
		C.Graph.ZeroOrigin = true;
		C.XAxis.TicksPointToData = true;
		C.XAxis.MajorTickLength = 8;
		C.Paint();
		// Y runs -21..19, so y = 0 lies inside the range. With ticks pointing at the data, the
		// axis top must sit one major tick length above the pixel row of y = 0.
		Assert.Equal(System.Math.Round(C.YAxis.NumberToWorld(0)), C.XAxis.Top + C.XAxis.MajorTickLength);
	}

	[Fact]
	public void NamedAxisWithoutCaptionSavesToXml()
	{
		var C = new Chart();
		C.XAxis.Name = "XAxis";
		IXMLDocument Doc = XmlDoc.NewXMLDocument();
		C.Graph.WriteTo(Doc.AddChild("Graph"), true);
		Assert.Contains("XAxis", Doc.XML);
	}

	[Fact]
	public void RubricsComeFromTheDatabaseField()
	{
		var C = new Chart();
		var Set = new TDataSet(C.Form);
		Set.Table.Columns.Add("Name", typeof(string));
		foreach (string N in new[] { "Zero", "One", "Two" })
			Set.Table.Rows.Add(N);
		var Source = new TDataSource(C.Form);
		Source.DataSet = Set;
		C.XAxis.Scaling = TRtAxisScaling.Rubrics;
		C.XAxis.DataSource = Source;
		C.XAxis.RubricsField = "Name";
		Set.Open();
		var L = Labels(C.XAxis);
		C.Paint();
		Assert.Contains(L, e => e.Value == 1 && e.Caption == "One");
	}

	[Fact]
	public void RubricListGivenToTheAxisRecordsItsEdits()
	{
		var C = new Chart();
		C.Graph.UndoStack = new RtUndoStack.TRtUndoStack(C.Form);
		var Given = new TStringList();
		// The list passed to Rubrics must be the one the axis watches. Adding to it must record an
		// undo step, and undoing that step empties it.
		C.XAxis.Rubrics = Given;
		Given.Add("Zero");
		C.Graph.UndoStack.Undo();
		Assert.Equal(0, Given.Count);
	}
}
