using System.Collections.Generic;
using RtArrows;
using RtBars;
using RtBubbles;
using RtLinearRegression;
using RtMarkers;
using RtOHLC;
using RtSeries;
using Xunit;

/// <summary>
/// All three test classes share this collection, so xUnit runs them one after another instead of in
/// parallel.
/// </summary>
[Collection("Demo")]
public class RtSeriesTests
{
	[Fact]
	public void LineSeriesDrawsItsData()
	{
		var C = new Chart();
		Assert.True(C.Drawn(C.Line) > 100);
	}

	[Fact]
	public void PointSeriesDrawsItsSymbols()
	{
		var C = new Chart(false);
		Assert.True(C.Drawn(C.Add(new TRtPointSeries(C.Form))) > 100);
	}

	[Fact]
	public void ErrorBarsWidenTheRange()
	{
		var C = new Chart(false);
		var S = C.Add(new TRtPointWithErrorSeries(C.Form));
		S.DeltaYPlus = C.Vector(I => 10);
		S.DeltaYMinus = C.Vector(I => 10);
		Assert.True(C.Drawn(S) > 100);
		// Deltas of 10 push the extremes to 41 + 10 = 51 at the top and 1 - 10 = -9 at the bottom,
		// so the axis must reach at least that far.
		Assert.True(C.YAxis.Start <= -10 && C.YAxis.Stop >= 51);
	}

	[Fact]
	public void StackedBarsStartAtZeroAndAddUp()
	{
		var C = new Chart(false);
		var A = C.Add(new TRtBars(C.Form));
		var B = C.Add(new TRtBars(C.Form));
		A.OverlayStyle = TRtBarsOverlayStyle.Stack;
		B.OverlayStyle = TRtBarsOverlayStyle.Stack;
		Assert.True(C.Drawn(B) > 100);
		// Stacked bars grow from zero, so the axis starts exactly at 0 instead of at the smallest
		// data value of 1.
		Assert.Equal(0.0, C.YAxis.Start);
		Assert.True(C.YAxis.Stop >= 78);
	}

	[Fact]
	public void BarLabelsComeFromTheCaptionsThroughTheHandler()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		B.LabelFrom = TRtBarLabelFrom.CaptionsList;
		B.LabelPosition = TRtBarLabelPosition.Centered;
		B.Captions.Add("first");
		var Seen = new List<string>();
		// The handler records the index and the caption together, so "0first" shows that bar 0
		// received the first caption entry.
		B.OnGetLabel += (object Sender, ref TRtBarLabelEventArgs e) => Seen.Add(e.Index + e.Caption);
		C.Paint();
		Assert.Contains("0first", Seen);
	}

	[Fact]
	public void BarLabelsOnTopLeaveTheRangesCurrentWhenPainted()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		B.LabelPosition = TRtBarLabelPosition.OnTopOfBar;
		C.Paint();
		// LastCount must still be set after painting with labels on top of the bars.
		Assert.NotEqual(0, B.LastCount);
	}

	[Fact]
	public void CylinderBarsDrawIn3D()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		B.BarStyle = TRtBarStyle.Cylinder;
		B.BarsHorizontal = true;
		Assert.True(C.Drawn(B) > 100);
	}

	[Fact]
	public void BarsTurnedHorizontalBeforeLinkingDraw()
	{
		var C = new Chart(false);
		var B = new TRtBars(C.Form);
		// The orientation is set before the series is linked, so the chart has to pick it up when
		// it is added.
		B.BarsHorizontal = true;
		Assert.True(C.Drawn(C.Add(B)) > 100);
	}

	[Fact]
	public void BubblesAreSizedByTheRadiusVector()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBubbles(C.Form));
		B.RadiusData = C.Vector(I => 1);
		int Small = C.Drawn(B);
		B.RadiusData = C.Vector(I => 2);
		// A larger radius on every point has to produce a larger drawn count.
		Assert.True(C.Drawn(B) > Small);
	}

	[Fact]
	public void ArrowsPointByTheirDeltas()
	{
		var C = new Chart(false);
		var A = C.Add(new TRtArrows(C.Form));
		A.DeltaX = C.Vector(I => 1);
		A.DeltaY = C.Vector(I => 5);
		Assert.True(C.Drawn(A) > 100);
		// Arrows end at Y + DeltaY, so the highest tip is 41 + 5 = 46.
		Assert.True(C.YAxis.Stop >= 46);
	}

	[Fact]
	public void OhlcAndCandlesSpanHighToLow()
	{
		var C = new Chart(false);
		var O = new TRtOHLC(C.Form);
		var K = new TRtCandleSticks(C.Form);
		foreach (TRtCustomOHLC S in new TRtCustomOHLC[] { O, K })
		{
			C.Add(S);
			S.OpenData = C.Vector(I => 10);
			// Close is 12 on even indices and 8 on odd ones, so with an open of 10 the bars
			// alternate between rising and falling.
			S.CloseData = C.Vector(I => 12 + I % 2 * -4);
			S.HighData = C.Vector(I => 50);
			S.LowData = C.Vector(I => -5);
		}
		Assert.True(C.Drawn(O) > 100);
		Assert.True(C.Drawn(K) > 100);
		Assert.True(C.YAxis.Start <= -5 && C.YAxis.Stop >= 50);
	}

	[Fact]
	public void HiddenOutliersAreLeftOutOfTheRange()
	{
		var C = new Chart();
		// The 1000 value at index 20 is flagged as an outlier, so whether the axis reaches it
		// depends only on OutliersVisible.
		C.Y[20] = 1000;
		C.Y.AddOutlier(20);
		C.Line.OutliersVisible = false;
		C.Paint();
		Assert.True(C.YAxis.Stop < 100);
		C.Line.OutliersVisible = true;
		C.Paint();
		Assert.True(C.YAxis.Stop >= 1000);
	}

	[Fact]
	public void BarCaptionsComeFromTheDatabaseField()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		var Set = new Borland.Vcl.TDataSet(C.Form);
		Set.Table.Columns.Add("Name", typeof(string));
		foreach (string N in new[] { "Zero", "One", "Two" })
			Set.Table.Rows.Add(N);
		var Source = new Borland.Vcl.TDataSource(C.Form);
		Source.DataSet = Set;
		B.LabelFrom = TRtBarLabelFrom.CaptionsList;
		B.LabelPosition = TRtBarLabelPosition.Centered;
		B.DataSource = Source;
		// The captions are read from the "Name" column, so bar 1 gets "One" and the handler
		// reports "1One".
		B.CaptionsField = "Name";
		Set.Open();
		var Seen = new List<string>();
		B.OnGetLabel += (object Sender, ref TRtBarLabelEventArgs e) => Seen.Add(e.Index + e.Caption);
		C.Paint();
		Assert.Contains("1One", Seen);
	}

	[Fact]
	public void LogAxesStartAtTheSmallestPositiveValue()
	{
		var C = new Chart();
		// Y now starts at 0, and X is also assumed to start at 0, so on log axes the smallest
		// positive value in both, 1, has to become the start.
		C.Y = C.Vector(I => I);
		C.Line.YData = C.Y;
		var R = C.Add(new TRtLinearRegression(C.Form));
		C.XAxis.Scaling = RtAxis.TRtAxisScaling.Log;
		C.YAxis.Scaling = RtAxis.TRtAxisScaling.Log;
		C.Paint();
		Assert.Equal(1.0, C.Line.XStart);
		Assert.Equal(1.0, C.Line.YStart);
		Assert.Equal(1.0, R.XStart);
	}

	[Fact]
	public void ExternalPenIsKeptWhenTheLineChanges()
	{
		var C = new Chart();
		var Pen = new System.Drawing.Pen(System.Drawing.Color.Red);
		C.Line.LinePen = Pen;
		C.Line.Line.Width = 3;
		// Changing the line's width must not replace the pen object that was assigned from
		// outside.
		Assert.Same(Pen, C.Line.LinePen);
	}

	[Fact]
	public void NearestPointOnAFunctionSeriesLiesOnTheCurve()
	{
		var C = new Chart(false);
		var R = C.Add(new TRtLinearRegression(C.Form));
		C.Paint();
		var P = R.NearestPoint(new Borland.Vcl.TPoint(0, 0));
		Assert.True(P.Found);
		// A function series has no stored data point, so its nearest point reports index -1.
		Assert.Equal(-1, P.Index);
		// The regression of Y = 2X + 1 is exact, so the point found must satisfy that line to 6
		// decimal places.
		Assert.Equal(2 * P.X + 1, P.Y, 6);
	}

	[Fact]
	public void ClearingTheDataRemovesEverySnappedMarker()
	{
		var C = new Chart();
		for (int I = 0; I < 3; I++)
		{
			var M = new TRtCrossHair(C.Form);
			M.Parent = C.Graph;
			M.XAxis = C.XAxis;
			M.YAxis = C.YAxis;
			M.SnapToSeriesValues = true;
			M.SnappedSeries = C.Line;
			// Three cross hairs are snapped to the first three points of the line series.
			M.SnappedIdx = I;
		}
		C.Paint();
		C.Y.Clear();
		// Once Y is emptied, none of the snapped cross hairs may remain among the graph's
		// controls.
		Assert.DoesNotContain(System.Linq.Enumerable.Range(0, C.Graph.ControlCount), I => C.Graph.get_Controls(I) is TRtCrossHair);
	}

	[Fact]
	public void BubbleHandlerHidesOnlyItsOwnPoint()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBubbles(C.Form));
		B.RadiusData = C.Vector(I => 1);
		TRtPenEventHandler HideAll = (object Sender, ref TRtPenEventArgs e) => e.Visible = false;
		TRtPenEventHandler HideFirst = (object Sender, ref TRtPenEventArgs e) => { if (e.Index == 0) e.Visible = false; };
		// Drawn is given an action that switches the handler on when its flag is true. Hiding
		// every bubble must cut far more drawing than hiding only bubble 0, and hiding bubble 0
		// alone must still change something.
		int All = C.Drawn(Hide => B.set_OnGetPen(Hide ? HideAll : null));
		int First = C.Drawn(Hide => B.set_OnGetPen(Hide ? HideFirst : null));
		Assert.True(First > 0 && First * 10 < All);
	}

	[Fact]
	public void BarsCalculatedAgainAreNotRepeated()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		C.Paint();
		int Count = B.Points.Count;
		// Running the calculation a second time must not append a second set of points.
		B.CalculatePoints();
		Assert.Equal(Count, B.Points.Count);
	}

	[Fact]
	public void DeepBarsNeedNoRoomPastAnAxisThatReachesBeyondThem()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		B.BarStyle = TRtBarStyle.Cuboid;
		C.XAxis.StopEnd = RtAxis.TRtAxisEnd.Fixed;
		// With the X axis fixed at 30, well past the last X value of 20, the depth of the cuboids
		// already fits inside the plot.
		C.XAxis.Stop = 30;
		C.Paint();
		Assert.True(B.ExtraSpaceAt(RtAxis.TRtAxisPosition.Right) <= 0);
	}

	[Fact]
	public void FlatBarsWithAHiddenGradientOutlineDraw()
	{
		var C = new Chart(false);
		var B = C.Add(new TRtBars(C.Form));
		B.Line.Gradient.Visible = true;
		B.Line.Visible = false;
		Assert.True(C.Drawn(B) > 100);
	}
}
