/*
 * Tests for markers and the legend on a chart with one line series. Mouse down, move and up are
 * given in the markers' own value units, and the tests check where horizontal, vertical, crosshair
 * and arrow-label markers end up. A snapped crosshair follows its data point through inserts and
 * deletes. A horizontal marker with a distant caption must still cover its line.
 */
using System.Linq;
using RtLegend;
using RtMarkers;
using Xunit;

[Collection("Demo")]
public class MarkerTests
{
	[Fact]
	public void VerticalMarkerIsDraggedToANewX()
	{
		var C = new Chart();
		var M = new TRtVerticalMarker(C.Form);
		M.Parent = C.Graph;
		M.XAxis = C.XAxis;
		M.X = 10;
		C.Paint();
		int Moved = 0;
		M.OnMarkerMoved += Sender => Moved++;
		C.Mouse("Down", 10, 20);
		C.Mouse("Move", 5, 20);
		C.Mouse("Up", 5, 20);
		// Compared to zero decimals, since the drag position passes through screen pixels.
		Assert.Equal(5, M.X, 0);
		Assert.True(Moved > 0);
	}

	[Fact]
	public void HorizontalMarkerIsDraggedToANewY()
	{
		var C = new Chart();
		var M = new TRtHorizontalMarker(C.Form);
		M.Parent = C.Graph;
		M.YAxis = C.YAxis;
		M.Y = 20;
		C.Paint();
		C.Mouse("Down", 10, 20);
		C.Mouse("Move", 10, 30);
		C.Mouse("Up", 10, 30);
		Assert.Equal(30, M.Y, 0);
	}

	[Fact]
	public void CrossHairSnapsToTheSeriesWhenDragged()
	{
		var C = new Chart();
		var M = new TRtCrossHair(C.Form);
		M.Parent = C.Graph;
		M.XAxis = C.XAxis;
		M.YAxis = C.YAxis;
		M.SnapToSeriesValues = true;
		M.SnappedSeries = C.Line;
		M.X = 10;
		M.Y = 21;
		C.Paint();
		C.Mouse("Down", 10, 21);
		// With snapping on, a drop at 6.2 lands on a data point rather than on 6.2. The point must
		// have a whole X and Y = 2X + 1, as the line's points do.
		C.Mouse("Move", 6.2, 30);
		C.Mouse("Up", 6.2, 30);
		Assert.NotEqual(10.0, M.X);
		Assert.Equal(System.Math.Round(M.X), M.X);
		Assert.Equal(2 * M.X + 1, M.Y);
	}

	[Fact]
	public void ArrowLabelIsDraggedByItsHotspot()
	{
		var C = new Chart();
		var M = new TRtLabelWithArrowMarker(C.Form);
		M.Parent = C.Graph;
		M.XAxis = C.XAxis;
		M.YAxis = C.YAxis;
		M.Caption = "Peak";
		M.X = 10;
		M.Y = 21;
		C.Paint();
		// The press lands on the arrow's anchor at (10, 21), so the move shifts X and Y by (2, 10)
		// together.
		C.Mouse("Down", 10, 21);
		C.Mouse("Move", 12, 31);
		C.Mouse("Up", 12, 31);
		Assert.Equal(12, M.X, 0);
		Assert.Equal(31, M.Y, 0);
	}

	[Fact]
	public void LegendListsTheSeries()
	{
		var C = new Chart();
		var L = new TRtLegend(C.Form);
		L.Parent = C.Graph;
		L.Graph = C.Graph;
		Assert.True(C.Drawn(Visible => L.Visible = Visible) > 50);
	}

	[Fact]
	public void SnappedMarkerFollowsItsValueWhenDataIsInsertedOrDeleted()
	{
		var C = new Chart();
		var M = new TRtCrossHair(C.Form);
		M.Parent = C.Graph;
		M.XAxis = C.XAxis;
		M.YAxis = C.YAxis;
		M.SnapToSeriesValues = true;
		M.SnappedSeries = C.Line;
		M.SnappedIdx = 5;
		C.Paint();
		// Inserting a point at index 0 shifts the snapped point from index 5 to 6. The marker
		// still shows X 5, Y 11.
		C.X.Insert(0, -1);
		C.Y.Insert(0, -1);
		Assert.Equal(6, M.SnappedIdx);
		C.Paint();
		Assert.Equal(5.0, M.X);
		Assert.Equal(11.0, M.Y);
		// Index 6 is the snapped point itself, and deleting it is expected to remove the marker
		// from the graph's controls.
		C.Y.Delete(6);
		C.X.Delete(6);
		Assert.DoesNotContain(M, System.Linq.Enumerable.Range(0, C.Graph.ControlCount).Select(I => C.Graph.get_Controls(I)));
	}

	[Fact]
	public void UprightCaptionFarAboveTheLineKeepsTheLineInTheMarker()
	{
		var C = new Chart();
		var M = new TRtHorizontalMarker(C.Form);
		M.Parent = C.Graph;
		M.YAxis = C.YAxis;
		M.Caption = "Level";
		M.CaptionVisible = true;
		M.CaptionPosition = RtRichLabel.TRtContentAlignment.MiddleCenter;
		// Moves the caption 40 units away from the line.
		M.CaptionDeltaY = 40;
		M.Y = 20;
		C.Paint();
		// The line's pixel row at value 20 must still fall inside the marker's bounds, Top through
		// Top + Height - 1.
		int Line = (int)System.Math.Round(C.YAxis.NumberToWorld(20));
		Assert.InRange(Line, M.Top, M.Top + M.Height - 1);
	}
}
