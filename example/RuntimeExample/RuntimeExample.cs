// The run-time example: what a host program does with the library, no more.
using System;
using System.ComponentModel;
using Borland.Vcl;
using RtAxis;
using RtBars;
using RtColorPicker;
using RtDashStylesCombo;
using RtFloatEdit;
using RtGraph2D;
using RtGraphSettingsTool;
using RtLegend;
using RtLinearRegression;
using RtMarkers;
using RtSeries;
using RtUndoButtons;
using RtUndoStack;
using RtVectors;

/// <summary>
/// Builds the graph form entirely in code: data vectors, four series on one axis pair, a legend,
/// markers, undo buttons and editors linked to properties, then runs the VCL message loop.
/// </summary>
static class RuntimeExample
{
	/// <summary>
	/// Fills 21 values, Value(0) to Value(20), into a vector with the given owner and name.
	/// </summary>
	static TRtDoubleVector Vector(Component Owner, string Name, Func<int, double> Value)
	{
		TRtDoubleVector Result = new TRtDoubleVector(Owner);
		Result.Name = Name;
		for (int I = 0; I <= 20; I++)
			Result.Add(Value(I));
		return Result;
	}

	[STAThread]
	static void Main()
	{
		Borland.Vcl.Units.Forms.Application.Initialize();
		TForm Form = new TForm(null);
		// The property link paths at the end start with this name and use the components' names,
		// so these names must stay as they are.
		Form.Name = "MainForm"; Form.Caption = "Graph";
		Form.SetBounds(0, 0, 760, 560);

		TRtUndoStack Undo = new TRtUndoStack(Form); Undo.Name = "Undo";
		TRtGraph2D Graph = new TRtGraph2D(Form); Graph.Name = "Graph";
		Graph.Parent = Form;
		Graph.SetBounds(8, 40, 740, 480);
		TRtAxis XAxis = new TRtAxis(Form); XAxis.Name = "XAxis";
		XAxis.Parent = Graph;
		XAxis.Position = TRtAxisPosition.Bottom;
		TRtAxis YAxis = new TRtAxis(Form); YAxis.Name = "YAxis";
		YAxis.Parent = Graph;
		YAxis.Position = TRtAxisPosition.Left;
		Graph.PrimaryXAxis = XAxis;
		Graph.PrimaryYAxis = YAxis;

		TRtDoubleVector X = Vector(Form, "X", I => I);
		// Sine stays within 1 to 9, that is 5 plus or minus 4.
		TRtDoubleVector Sine = Vector(Form, "Sine", I => 5 + 4 * Math.Sin(I / 3.0));
		// Line is a rising trend with a cosine ripple: I = 0 gives 2.
		TRtDoubleVector Line = Vector(Form, "Line", I => 1 + 0.4 * I + Math.Cos(I));
		// A constant 0.5, used on both sides of Points' error bars, giving symmetric bars, and as
		// the bar heights.
		TRtDoubleVector Errors = Vector(Form, "Errors", I => 0.5);

		TRtLineSeries LineSeries = new TRtLineSeries(Form); LineSeries.Name = "LineSeries";
		LineSeries.XAxis = XAxis; LineSeries.YAxis = YAxis;
		LineSeries.XData = X; LineSeries.YData = Sine;
		TRtPointWithErrorSeries Points = new TRtPointWithErrorSeries(Form); Points.Name = "Points";
		Points.XAxis = XAxis; Points.YAxis = YAxis;
		Points.XData = X; Points.YData = Line;
		Points.DeltaYPlus = Errors; Points.DeltaYMinus = Errors;
		TRtBars Bars = new TRtBars(Form); Bars.Name = "Bars";
		Bars.XAxis = XAxis; Bars.YAxis = YAxis;
		Bars.XData = X; Bars.YData = Errors;
		TRtLinearRegression Regression = new TRtLinearRegression(Form); Regression.Name = "Regression";
		Regression.XAxis = XAxis; Regression.YAxis = YAxis;
		Regression.XData = X; Regression.YData = Line;

		TRtLegend Legend = new TRtLegend(Form); Legend.Name = "Legend";
		Legend.Parent = Graph;
		TRtVerticalMarker Marker = new TRtVerticalMarker(Form); Marker.Name = "Marker";
		Marker.Parent = Graph; Marker.XAxis = XAxis; Marker.X = 10;
		TRtCrossHair CrossHair = new TRtCrossHair(Form); CrossHair.Name = "CrossHair";
		CrossHair.Parent = Graph; CrossHair.XAxis = XAxis; CrossHair.YAxis = YAxis;
		// The cross-hair is snapped to LineSeries; its start point, X 15 and Y 5 + 4·sin(5) ≈
		// 1.16, is the Sine value at I = 15.
		CrossHair.SnapToSeriesValues = true; CrossHair.SnappedSeries = LineSeries;
		CrossHair.X = 15; CrossHair.Y = 5 + 4 * Math.Sin(5);
		// The undo and redo buttons below use this same stack.
		Graph.UndoStack = Undo;

		TRtUndoButton UndoButton = new TRtUndoButton(Form);
		UndoButton.Parent = Form; UndoButton.SetBounds(8, 8, 40, 24); UndoButton.UndoStack = Undo;
		TRtRedoButton RedoButton = new TRtRedoButton(Form);
		RedoButton.Parent = Form; RedoButton.SetBounds(52, 8, 40, 24); RedoButton.UndoStack = Undo;
		TRtGraphSettingsTool Settings = new TRtGraphSettingsTool(Form);
		Settings.Graph = Graph;
		TButton Edit = new TButton(Form);
		Edit.Parent = Form; Edit.SetBounds(100, 8, 90, 24); Edit.Caption = "Settings…";
		// The settings tool opens only on this button's click.
		Edit.OnClick = delegate { Settings.Show(); };
		TRtDoubleEdit StartEdit = new TRtDoubleEdit(Form);
		// Each control edits the property named by its link path: form, component, then property.
		StartEdit.Parent = Form; StartEdit.SetBounds(200, 8, 70, 24); StartEdit.PropertyLinks.Items.Add("MainForm.XAxis.Start");
		TRtDashStylesCombo DashCombo = new TRtDashStylesCombo(Form);
		DashCombo.Parent = Form; DashCombo.SetBounds(280, 8, 100, 24); DashCombo.PropertyLinks.Items.Add("MainForm.LineSeries.Line.DashStyle");
		TRtColorPickCombo ColorPick = new TRtColorPickCombo(Form);
		ColorPick.Parent = Form; ColorPick.SetBounds(390, 8, 60, 24); ColorPick.PropertyLinks.Items.Add("MainForm.LineSeries.Line.Color");

		// Because this form is the main form, the loop runs until it closes.
		Borland.Vcl.Units.Forms.Application.MainForm = Form;
		Form.Show();
		Borland.Vcl.Units.Forms.Application.Run();
	}
}
