/*
 * Checks TRtGraph2D end to end on the Chart fixture: painting, the demo check in a separate
 * process, mouse zoom and pan, point finding, image and printer output, nested updates, saving and
 * loading, undo, graphs sharing an X axis, layers, scroll bar, database polling and clipping. At
 * turns data values into pixels through the axes, so tests paint first to settle the ranges. Tests
 * that need window messages show the form and pump messages.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtGraph2D;
using Xunit;

[Collection("Demo")]
public class RtGraph2DTests
{
	[Fact]
	public void PaintingDrawsTheSeriesOverTheBackground()
	{
		var C = new Chart();
		C.Graph.DataAreaColor = unchecked((int)0xFFFFFFFF);
		Bitmap Image = C.Paint();
		// With X data 0..20, the X range must be exactly 0..20, and the Y stop must reach the
		// maximum of 41.
		Assert.Equal(0.0, C.XAxis.Start);
		Assert.Equal(20.0, C.XAxis.Stop);
		Assert.True(C.YAxis.Stop >= 41);
		// The point (10, 21) lies on y = 2x + 1, so its pixel must differ from white.
		Point P = Point.Round(new PointF(C.XAxis.NumberToWorld(10), C.YAxis.NumberToWorld(21)));
		Assert.NotEqual(Color.White.ToArgb(), Image.GetPixel(P.X, P.Y).ToArgb());
	}

	[Fact]
	public void DemoCheckRefusesWhereNoLockFileCanBeMade()
	{
		// A program that makes a graph and answers the message it shows, run where /dev/shm is read-only.
		string Dir = AppDomain.CurrentDomain.BaseDirectory;
		// This compiles a small program against the stubs and the runtime assembly. The executable
		// is written beside the test binaries.
		var Options = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", Path.Combine(Dir, "Stubs.Vcl.dll"), Path.Combine(Dir, "Runtime.dll") }, Path.Combine(Dir, "DemoCheck.exe")) { GenerateExecutable = true };
		new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(Options, @"using System.Windows.Forms;
			static class Program
			{
				static void Main()
				{
					var T = new Timer { Interval = 100, Enabled = true };
					T.Tick += delegate { foreach (Control C in Application.OpenForms[0].Controls) System.Console.Write(C.Text); Application.OpenForms[0].Close(); };
					new RtGraph2D.TRtGraph2D(null);
					System.Console.Write(""Runs"");
				}
			}");
		// unshare -r maps the user to root in a new user namespace, and -m gives the child a
		// private mount namespace. The read-only tmpfs over /dev/shm is therefore seen only by
		// this child process.
		var Start = new ProcessStartInfo("unshare", "-rm sh -c 'mount -t tmpfs -o ro none /dev/shm && exec mono DemoCheck.exe'") { WorkingDirectory = Dir, RedirectStandardOutput = true, UseShellExecute = false };
		string Output = Process.Start(Start).StandardOutput.ReadToEnd();
		// The child's timer writes the texts of the first open form's controls, which must include
		// Demo Version. Runs must never appear, so the graph constructor must not return into
		// Main.
		Assert.Contains("Demo Version", Output);
		Assert.DoesNotContain("Runs", Output);
	}

	/// <summary>
	/// Turns data coordinates into the nearest pixel of the graph. The result is only meaningful
	/// after a paint has set the axis ranges.
	/// </summary>
	static TPoint At(Chart C, double X, double Y)
	{
		Point P = Point.Round(new PointF(C.XAxis.NumberToWorld(X), C.YAxis.NumberToWorld(Y)));
		return new TPoint(P.X, P.Y);
	}

	[Fact]
	public void FixedRangeSetBeforeTheFormShowsIsTheRangeShown()
	{
		var C = new Chart();
		C.YAxis.StartEnd = RtAxis.TRtAxisEnd.Fixed;
		C.YAxis.StopEnd = RtAxis.TRtAxisEnd.Fixed;
		C.YAxis.Start = 0;
		C.YAxis.Stop = 100;
		// Showing the form and pumping messages lays out and paints the graph. The fixed 0..100
		// range must survive that.
		C.Form.Show();
		Forms.Application.ProcessMessages();
		Assert.Equal(0.0, C.YAxis.Start);
		Assert.Equal(100.0, C.YAxis.Stop);
		C.Form.Close();
	}

	[Fact]
	public void DraggingARectangleZoomsAndStepsGoBackAndForth()
	{
		var C = new Chart();
		C.Paint();
		// A left-button drag from data (5, 30) to (10, 10), with StartZoom on ssLeft, must zoom X
		// to 5..10, checked to the nearest unit.
		C.Graph.Zoom.StartZoom = TShiftState.ssLeft;
		TPoint A = At(C, 5, 30), B = At(C, 10, 10);
		C.Graph.MouseDown(TMouseButton.mbLeft, TShiftState.ssLeft, A.X, A.Y);
		C.Graph.MouseMove(TShiftState.ssLeft, B.X, B.Y);
		C.Graph.MouseUp(TMouseButton.mbLeft, TShiftState.ssLeft, B.X, B.Y);
		Assert.Equal(5, C.XAxis.Start, 0);
		Assert.Equal(10, C.XAxis.Stop, 0);
		Assert.True(C.Graph.Zoom.CanZoomBack);
		// ZoomBack must restore 0..20 and RedoZoom reapply 5..10. ZoomReset followed by a paint
		// must return to the automatic range.
		C.Graph.Zoom.ZoomBack();
		Assert.Equal(20.0, C.XAxis.Stop);
		C.Graph.Zoom.RedoZoom();
		Assert.Equal(10, C.XAxis.Stop, 0);
		C.Graph.Zoom.ZoomReset();
		C.Paint();
		Assert.Equal(0.0, C.XAxis.Start);
		Assert.Equal(20.0, C.XAxis.Stop);
	}

	[Fact]
	public void PanningShiftsTheZoomedView()
	{
		var C = new Chart();
		C.Paint();
		C.Graph.Zoom.StartPanning = TShiftState.ssRight;
		// The view is zoomed to 5..10 first. Dragging the mouse from x = 8 to x = 7 must then move
		// the view one unit to the right while keeping its width.
		C.Graph.ZoomTo(At(C, 5, 30), At(C, 10, 10));
		double Start = C.XAxis.Start, Width = C.XAxis.Stop - C.XAxis.Start;
		TPoint A = At(C, 8, 20), B = At(C, 7, 19);
		C.Graph.MouseDown(TMouseButton.mbRight, TShiftState.ssRight, A.X, A.Y);
		C.Graph.MouseMove(TShiftState.ssRight, B.X, B.Y);
		C.Graph.MouseUp(TMouseButton.mbRight, TShiftState.ssRight, B.X, B.Y);
		Assert.Equal(Start + 1, C.XAxis.Start, 1);
		Assert.Equal(Width, C.XAxis.Stop - C.XAxis.Start, 6);
	}

	[Fact]
	public void HorizontalPanShiftsOnlyTheXAxisAndReachesTheMouseUpHandler()
	{
		var C = new Chart();
		C.Paint();
		C.Graph.Zoom.StartPanning = TShiftState.ssRight;
		C.Graph.ZoomTo(At(C, 5, 30), At(C, 10, 10));
		double Start = C.XAxis.Start, YStart = C.YAxis.Start;
		bool Up = false;
		C.Graph.OnMouseUp = (Sender, Button, Shift, X, Y) => Up = true;
		// B keeps A's Y value of 20, so the Y axis must not move. The user's OnMouseUp must still
		// run after the pan.
		TPoint A = At(C, 8, 20), B = At(C, 7, 20);
		C.Graph.MouseDown(TMouseButton.mbRight, TShiftState.ssRight, A.X, A.Y);
		C.Graph.MouseMove(TShiftState.ssRight, B.X, B.Y);
		C.Graph.MouseUp(TMouseButton.mbRight, TShiftState.ssRight, B.X, B.Y);
		Assert.Equal(Start + 1, C.XAxis.Start, 1);
		Assert.Equal(YStart, C.YAxis.Start);
		Assert.True(Up);
	}

	[Fact]
	public void FindingAPointReturnsTheSeriesAndIndex()
	{
		var C = new Chart();
		C.Paint();
		// The point (7, 15) lies on the line, since 2·7 + 1 = 15, so the hit must be index 7 of
		// the fixture's line series.
		TPoint P = At(C, 7, 15);
		TRtFindSeriesPointResult R = C.Graph.FindSeriesPoint(P.X, P.Y);
		Assert.True(R.Found);
		Assert.Same(C.Line, R.InSeries);
		Assert.Equal(7, R.Index);
	}

	[Fact]
	public void ImageExportWritesAPng()
	{
		var C = new Chart();
		var S = new TMemoryStream();
		C.Graph.SaveImage(S, TRtImageFileFormat.PNG, false, Colors.clWhite);
		// The stream is rewound so that Bitmap reads the PNG from its first byte.
		S.Position = 0;
		using (var Image = new Bitmap((Stream)S))
			Assert.Equal(C.Graph.Width, Image.Width);
	}

	[Fact]
	public void NestedUpdatesEndWithTheOutermost()
	{
		var C = new Chart();
		C.Graph.BeginUpdate();
		C.Graph.BeginUpdate();
		C.Graph.EndUpdate();
		// Updates nest: after two BeginUpdate calls, one EndUpdate still leaves the graph
		// updating.
		Assert.True(C.Graph.Updating());
		C.Graph.EndUpdate();
		Assert.False(C.Graph.Updating());
	}

	[Fact]
	public void ChangesDuringNestedUpdatesArePaintedAfterTheOutermost()
	{
		var C = new Chart();
		C.Form.Show();
		Forms.Application.ProcessMessages();
		var Painted = Rectangle.Empty;
		C.Graph.Window.Paint += (S, E) => Painted = Rectangle.Union(Painted, E.ClipRectangle);
		C.Graph.BeginUpdate();
		C.Graph.BeginUpdate();
		C.Graph.Caption = "Loaded";
		C.YAxis.Stop = 100;
		// These changes and message pumping all happen inside the nested update. Painted is reset
		// after the last EndUpdate, so only the paints that follow are measured, and together they
		// must cover the whole client area.
		Forms.Application.ProcessMessages();
		C.Y[5] = 30;
		C.Graph.EndUpdate();
		C.Graph.EndUpdate();
		Painted = Rectangle.Empty;
		Forms.Application.ProcessMessages();
		Assert.Equal(C.Graph.Window.ClientRectangle, Painted);
		C.Form.Close();
	}

	[Fact]
	public void PrintingRendersIntoThePage()
	{
		var C = new Chart();
		C.Paint();
		C.Graph.PrintTo(new TPrinter(), new TRect(10, 10, 400, 300));
	}

	[Fact]
	public void SettingsRoundTripThroughAFile()
	{
		var C = new Chart();
		string File = Path.GetTempFileName();
		C.Graph.Caption = "Saved";
		C.Graph.WriteTo(File, true);
		C.Graph.Caption = "Changed";
		C.Graph.ReadFrom(File);
		Assert.Equal("Saved", C.Graph.Caption);
	}

	[Fact]
	public void SettingsRoundTripThroughXml()
	{
		var C = new Chart();
		IXMLNode Node = XmlDoc.NewXMLDocument().AddChild("Graph");
		C.Graph.Caption = "Saved";
		C.Graph.WriteTo(Node, true);
		C.Graph.Caption = "Changed";
		// WriteTo puts its settings under Node, and reading starts at Node's first child.
		C.Graph.ReadFrom(Node.GetChildNodes().GetNode(0));
		Assert.Equal("Saved", C.Graph.Caption);
	}

	[Fact]
	public void SettingsRoundTripThroughIni()
	{
		var C = new Chart();
		var Ini = new TMemIniFile(Path.GetTempFileName());
		C.Graph.Caption = "Saved";
		C.Graph.WriteTo(Ini, "Graph", true);
		C.Graph.Caption = "Changed";
		C.Graph.ReadFrom(Ini, "Graph");
		Assert.Equal("Saved", C.Graph.Caption);
	}

	[Fact]
	public void AllDataVectorsAreOneUndoStep()
	{
		var C = new Chart();
		var Undo = new RtUndoStack.TRtUndoStack(C.Form);
		C.Graph.UndoStack = Undo;
		TComponentHelper.set_Name(C.X, "XData");
		TComponentHelper.set_Name(C.Y, "YData");
		TComponentHelper.set_Name(C.Line, "Line");
		// After the vectors are named, one push records both of them. Clearing both and then a
		// single Undo must bring back 21 X values and Y's last value of 41, with nothing left to
		// undo.
		C.Graph.UndoPushSeriesVectors();
		C.X.Clear();
		C.Y.Clear();
		Undo.Undo();
		Assert.Equal(21, C.X.Count);
		Assert.Equal(41.0, C.Y[20]);
		Assert.False(Undo.CanUndo);
	}

	[Fact]
	public void ChildGraphSharingTheXAxisZoomsAlong()
	{
		var C = new Chart();
		var Child = new TRtGraph2D(C.Form);
		Child.Parent = C.Form;
		Child.SetBounds(0, 400, 600, 200);
		var Y2 = new RtAxis.TRtAxis(C.Form);
		Y2.Parent = Child;
		Y2.Position = RtAxis.TRtAxisPosition.Left;
		Child.PrimaryXAxis = C.XAxis;
		Child.PrimaryYAxis = Y2;
		var S = new RtSeries.TRtLineSeries(C.Form);
		S.XAxis = C.XAxis;
		S.YAxis = Y2;
		S.XData = C.X;
		S.YData = C.Vector(I => -I);
		// Both graphs are painted before the coupling is checked. Zooming the parent must then
		// give the child a zoom-back step too.
		C.Paint();
		using (var Gr = System.Drawing.Graphics.FromImage(new Bitmap(600, 200)))
			Child.PaintGr(Gr);
		Assert.True(C.Graph.HasChildGraphs);
		Assert.True(Child.IsCoupledGraph);
		C.Graph.ZoomTo(At(C, 5, 30), At(C, 10, 10));
		Assert.True(Child.Zoom.CanZoomBack);
	}

	[Fact]
	public void GraphTakenOffACoupledXAxisZoomsAlone()
	{
		var C = new Chart();
		var B = new TRtGraph2D(C.Form);
		B.Parent = C.Form;
		B.SetBounds(0, 400, 600, 200);
		var XB = new RtAxis.TRtAxis(C.Form);
		XB.Parent = B;
		XB.Position = RtAxis.TRtAxisPosition.Bottom;
		var YB = new RtAxis.TRtAxis(C.Form);
		YB.Parent = B;
		YB.Position = RtAxis.TRtAxisPosition.Left;
		B.PrimaryYAxis = YB;
		var S = new RtSeries.TRtLineSeries(C.Form);
		S.XAxis = C.XAxis;
		S.YAxis = YB;
		S.XData = C.X;
		S.YData = C.Y;
		B.PrimaryXAxis = C.XAxis;
		Assert.True(B.IsCoupledGraph && C.Graph.HasChildGraphs);
		C.Form.Show();
		Forms.Application.ProcessMessages();
		// Giving B its own X axis must end the coupling on both sides. After that, the parent's
		// zoom must leave XB at 20, and B's zoom to 2..4 must leave the parent's stop at 10.
		B.PrimaryXAxis = XB;
		Assert.False(B.IsCoupledGraph || C.Graph.HasChildGraphs);
		S.XAxis = XB;
		Forms.Application.ProcessMessages();
		C.Graph.ZoomTo(At(C, 5, 30), At(C, 10, 10));
		Assert.False(B.Zoom.CanZoomBack);
		Assert.Equal(20.0, XB.Stop);
		B.ZoomTo(new TPoint((int)XB.NumberToWorld(2), (int)YB.NumberToWorld(30)), new TPoint((int)XB.NumberToWorld(4), (int)YB.NumberToWorld(10)));
		Assert.Equal(4, XB.Stop, 0);
		Assert.Equal(10, C.XAxis.Stop, 0);
		C.Form.Close();
	}

	[Fact]
	public void HigherLayerIsPaintedOnTop()
	{
		var C = new Chart();
		var Other = C.Add(new RtSeries.TRtLineSeries(C.Form));
		Other.Line.Color = unchecked((int)0xFF00FF00);
		C.Line.Line.Width = 6;
		Other.Line.Width = 6;
		// Both lines are 6 pixels wide. The main line first lies on top (layer 2 over 1); then the
		// other line moves above it to layer 5. On top, the main line must change more than twice
		// as many pixels.
		C.Line.Layer = 2;
		Other.Layer = 1;
		C.Graph.SortLayers();
		int OnTop = C.Drawn(C.Line);
		Other.Layer = 5;
		C.Graph.SortLayers();
		Assert.True(OnTop > 2 * C.Drawn(C.Line));
	}

	[Fact]
	public void LoadingRecreatesTheSeriesWithTheirDataFromFileAndIni()
	{
		string File = Path.GetTempFileName();
		var Ini = new TMemIniFile(Path.GetTempFileName());
		// Each format pairs a write action with a read action. Every pass uses a fresh chart whose
		// form gets a distinct name.
		var Formats = new (Action<TRtGraph2D> Write, Action<TRtGraph2D> Read)[] {
			(G => G.WriteTo(File, true), G => G.ReadFrom(File)),
			(G => G.WriteTo(Ini, "Graph", true), G => G.ReadFrom(Ini, "Graph")) };
		int N = 0;
		foreach (var F in Formats)
		{
			var C = new Chart();
			TComponentHelper.set_Name(C.Form, "SaveForm" + N++);
			TComponentHelper.set_Name(C.Graph, "Graph1");
			TComponentHelper.set_Name(C.XAxis, "XAxis1");
			TComponentHelper.set_Name(C.YAxis, "YAxis1");
			TComponentHelper.set_Name(C.X, "X1");
			TComponentHelper.set_Name(C.Y, "Y1");
			TComponentHelper.set_Name(C.Line, "Line1");
			F.Write(C.Graph);
			// The series is freed and Y cleared, so the read must recreate Line1 as a component of
			// the form, with its Y data ending at 41.
			C.Line.Free();
			C.Y.Clear();
			F.Read(C.Graph);
			var Line = (RtSeries.TRtLineSeries)TComponentHelper.FindComponent(C.Form, "Line1");
			Assert.NotNull(Line);
			Assert.Equal(41.0, Line.YData[20]);
		}
	}

	[Fact]
	public void LoadingRecreatesBarsFromFileXmlAndIni()
	{
		string File = Path.GetTempFileName();
		IXMLNode Node = XmlDoc.NewXMLDocument().AddChild("Graph");
		var Ini = new TMemIniFile(Path.GetTempFileName());
		var Formats = new (Action<TRtGraph2D> Write, Action<TRtGraph2D> Read)[] {
			(G => G.WriteTo(File, true), G => G.ReadFrom(File)),
			(G => G.WriteTo(Node, true), G => G.ReadFrom(Node.GetChildNodes().GetNode(0))),
			(G => G.WriteTo(Ini, "Graph", true), G => G.ReadFrom(Ini, "Graph")) };
		int N = 0;
		foreach (var F in Formats)
		{
			// The default line is left out, so the bars are the only series.
			var C = new Chart(false);
			TComponentHelper.set_Name(C.Form, "BarsForm" + N++);
			TComponentHelper.set_Name(C.Graph, "Graph1");
			TComponentHelper.set_Name(C.XAxis, "XAxis1");
			TComponentHelper.set_Name(C.YAxis, "YAxis1");
			TComponentHelper.set_Name(C.X, "X1");
			TComponentHelper.set_Name(C.Y, "Y1");
			TComponentHelper.set_Name(C.Add(new RtBars.TRtBars(C.Form)), "Bars1");
			((RtBars.TRtBars)TComponentHelper.FindComponent(C.Form, "Bars1")).Captions.Add("First");
			F.Write(C.Graph);
			((RtBars.TRtBars)TComponentHelper.FindComponent(C.Form, "Bars1")).Free();
			F.Read(C.Graph);
			// The recreated component must again be a TRtBars and keep its first caption.
			var Bars = Assert.IsType<RtBars.TRtBars>(TComponentHelper.FindComponent(C.Form, "Bars1"));
			Assert.Equal("First", Bars.Captions[0]);
		}
	}

	[Fact]
	public void ScrollBarShiftsTheZoomedView()
	{
		var C = new Chart();
		C.Graph.Zoom.HScrollbarVisible = true;
		C.Paint();
		C.Graph.ZoomTo(At(C, 5, 30), At(C, 10, 10));
		C.Paint();
		TScrollBar Bar = null;
		// Looks for the horizontal scroll bar among the graph's child controls.
		for (int I = 0; I < C.Graph.ControlCount; I++)
			if (C.Graph.get_Controls(I) is TScrollBar B && B.Kind == TScrollBarKind.sbHorizontal)
				Bar = B;
		Assert.True(Bar.Visible);
		double Start = C.XAxis.Start, Width = C.XAxis.Stop - C.XAxis.Start;
		// A large increment must move the zoomed view right without changing its width, and must
		// leave a zoom-back step.
		Chart.Raise(Bar, "Scroll", new System.Windows.Forms.ScrollEventArgs(System.Windows.Forms.ScrollEventType.LargeIncrement, Bar.Position));
		Assert.True(C.XAxis.Start > Start);
		Assert.Equal(Width, C.XAxis.Stop - C.XAxis.Start, 6);
		Assert.True(C.Graph.Zoom.CanZoomBack);
	}

	[Fact]
	public void PollingReloadsDatabaseVectors()
	{
		var C = new Chart();
		var Set = new TDataSet(C.Form);
		Set.Table.Columns.Add("V", typeof(double));
		for (int I = 0; I <= 20; I++)
			Set.Table.Rows.Add((double)I);
		var Source = new TDataSource(C.Form);
		Source.DataSet = Set;
		C.Y.DataSource = Source;
		C.Y.DataField = "V";
		Set.Open();
		C.Line.AutoUpdate = true;
		C.Paint();
		// The last row in the dataset's table becomes 100. With AutoUpdate set, messages are
		// pumped for up to two seconds until the vector picks up the new value.
		Set.Table.Rows[20][0] = 100.0;
		Set.First();
		var Until = DateTime.Now.AddSeconds(2);
		while (C.Y[20] != 100 && DateTime.Now < Until)
			System.Windows.Forms.Application.DoEvents();
		Assert.Equal(100.0, C.Y[20]);
	}

	[Fact]
	public void TwistedVerticalAxisClipsValuesBeforeItsStartAtTheTop()
	{
		var C = new Chart();
		C.YAxis.Twisted = true;
		C.YAxis.StartEnd = RtAxis.TRtAxisEnd.Fixed;
		// On the twisted Y axis with a fixed start of 11, values below 11 fall past the top edge.
		// No pixel with R above 200 and G below 100 may appear above the drawing area.
		C.YAxis.Start = 11;
		Bitmap Image = C.Paint();
		for (int I = 0; I < Image.Width; I++)
			for (int J = 0; J < C.Graph.FDrawingArea.Y; J++)
				Assert.False(Image.GetPixel(I, J).R > 200 && Image.GetPixel(I, J).G < 100, "line above the top at " + I);
	}
}
