/*
 * Tests a chart's undo stack. Changes to properties, axes, series, vectors and components are
 * recorded as steps and then undone or redone, either by direct calls or through the undo and redo
 * buttons. Each test first connects a new stack to the graph with WithUndo. Several tests rely on
 * a property change being recorded as its own step without an explicit push, and they check step
 * limits, groups, disabled recording and the lists of step names.
 */
using System.Drawing;
using Borland.Vcl;
using RtUndoButtons;
using RtUndoStack;
using Xunit;

[Collection("Demo")]
public class UndoTests
{
	static Chart WithUndo(out TRtUndoStack Undo)
	{
		var C = new Chart();
		Undo = new TRtUndoStack(C.Form);
		// From here on the graph records its changes, and those of its axes and series, in this
		// stack.
		C.Graph.UndoStack = Undo;
		return C;
	}

	[Fact]
	public void PropertyChangeIsUndoneAndRedone()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		Undo.PushProperty(C.Graph, "Caption", "Caption");
		C.Graph.Caption = "New";
		Undo.Undo();
		// The demo graph starts with an empty caption, so undoing restores "".
		Assert.Equal("", C.Graph.Caption);
		Assert.True(Undo.CanRedo);
		Undo.Redo();
		Assert.Equal("New", C.Graph.Caption);
	}

	[Fact]
	public void ChartPartsRecordTheirChangesAsOneGroup()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		Undo.StartGroup("Range");
		C.XAxis.StartEnd = RtAxis.TRtAxisEnd.Fixed;
		C.XAxis.Start = 3;
		C.Line.Visible = false;
		Undo.StopGroup();
		Undo.Undo();
		Assert.Equal(RtAxis.TRtAxisEnd.AutoRange, C.XAxis.StartEnd);
		Assert.True(C.Line.Visible);
		// The grouped changes come back with a single Undo, and nothing else was recorded.
		Assert.False(Undo.CanUndo);
	}

	[Fact]
	public void VectorStateIsRestored()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		Undo.PushVectorState(C.Y, "Data");
		C.Y.Clear();
		Undo.Undo();
		Assert.Equal(21, C.Y.Count);
		Assert.Equal(41.0, C.Y[20]);
	}

	[Fact]
	public void ButtonsUndoAndRedo()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		var UndoButton = new TRtUndoButton(C.Form);
		UndoButton.Parent = C.Form;
		UndoButton.SetBounds(0, 410, 60, 24);
		UndoButton.UndoStack = Undo;
		var RedoButton = new TRtRedoButton(C.Form);
		RedoButton.Parent = C.Form;
		RedoButton.SetBounds(70, 410, 60, 24);
		RedoButton.UndoStack = Undo;
		C.Line.Visible = false;
		// The click at (10, 420) falls inside the undo button, which spans x 0 to 60 and y 410 to
		// 434.
		Chart.MouseAt(C.Form, "Down", 10, 420);
		Chart.MouseAt(C.Form, "Up", 10, 420);
		Assert.True(C.Line.Visible);
		Chart.MouseAt(C.Form, "Down", 80, 420);
		Chart.MouseAt(C.Form, "Up", 80, 420);
		Assert.False(C.Line.Visible);
	}

	[Fact]
	public void ButtonShowsItsEdgeUnderTheMouseAndItsFrameWhenNotFlat()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		var Button = new TRtUndoButton(C.Form);
		Button.Parent = C.Form;
		Button.SetBounds(0, 410, 60, 24);
		Chart.MouseAt(C.Form, "Move", 10, 420);
		var Hovered = Painted(C.Form);
		Button.Flat = false;
		Chart.MouseAt(C.Form, "Move", 300, 450);
		var Framed = Painted(C.Form);
		// The reference pixel at x 100 lies to the right of the button. The left edge (x 0) and
		// the bottom row (y 433) must differ from it, both while the mouse hovers over the flat
		// button and when the button is not flat and the mouse is away.
		var Face = Hovered.GetPixel(100, 420);
		foreach (var Image in new[] { Hovered, Framed })
		{
			Assert.NotEqual(Face, Image.GetPixel(0, 420));
			Assert.NotEqual(Face, Image.GetPixel(20, 433));
		}
	}

	static Bitmap Painted(TForm Form)
	{
		var Image = new Bitmap(Form.Width, Form.Height);
		// The whole client window of the form is rendered into a bitmap the size of the form.
		Form.Window.DrawToBitmap(Image, new Rectangle(0, 0, Form.Width, Form.Height));
		return Image;
	}

	[Fact]
	public void LimitDropsTheOldestSteps()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		Undo.Limit = 2;
		C.Graph.Caption = "A";
		C.Graph.Caption = "B";
		C.Graph.Caption = "C";
		Undo.Undo();
		Undo.Undo();
		Assert.Equal("A", C.Graph.Caption);
		// With a limit of 2, the first step (from "" to "A") is dropped, so two undos stop at "A"
		// and no step is left.
		Assert.False(Undo.CanUndo);
	}

	[Fact]
	public void NewChangeAfterUndoClearsTheRedoSteps()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		C.Graph.Caption = "A";
		Undo.Undo();
		C.Graph.Caption = "B";
		// The change made after the undo discards the step that could have been redone.
		Assert.False(Undo.CanRedo);
	}

	[Fact]
	public void StepsKeptInTemporaryFilesAreRestoredToo()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		// Steps are stored in temporary files instead of memory streams.
		Undo.ToMemoryStream = false;
		C.XAxis.Caption = "Time";
		C.Y.Clear();
		Undo.PushVectorState(C.Y, "Data");
		C.Y.Add(5);
		Undo.Undo();
		Undo.Undo();
		// Two undos have to reach the caption change, so only the caption step and the pushed
		// vector state count here. The first undo brings back the emptied vector.
		Assert.Equal(0, C.Y.Count);
		Assert.Equal("", C.XAxis.Caption);
	}

	[Fact]
	public void DeletedComponentComesBackAndCreatedOneGoes()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		TComponentHelper.set_Name(C.Form, "UndoForm");
		// The components are named so that FindComponent can locate them on the form and so that
		// the restored line can be checked by name.
		TComponentHelper.set_Name(C.Line, "Line1");
		TComponentHelper.set_Name(C.Y, "Y1");
		Undo.PushComponent(C.Line, "Delete");
		C.Line.Free();
		Assert.Null(TComponentHelper.FindComponent(C.Form, "Line1"));
		Undo.Undo();
		var Back = Assert.IsType<RtSeries.TRtLineSeries>(TComponentHelper.FindComponent(C.Form, "Line1"));
		// The restored line has to point at the same Y vector again.
		Assert.Same(C.Y, Back.YData);
		var Added = new RtSeries.TRtPointSeries(C.Form);
		TComponentHelper.set_Name(Added, "Points1");
		Undo.PushFreeComponent(Added, "Add");
		Undo.Undo();
		// Undoing a step recorded by PushFreeComponent frees the component that was added.
		Assert.Null(TComponentHelper.FindComponent(C.Form, "Points1"));
	}

	[Fact]
	public void DisabledStackRecordsNothingAndListsNameTheSteps()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		int Undone = 0;
		Undo.OnUndo += Sender => Undone++;
		Undo.StartGroup("First");
		C.Graph.Caption = "A";
		Undo.StopGroup();
		Undo.Enabled = false;
		// This change is made while recording is off, so it does not become a step.
		C.Graph.Caption = "B";
		Undo.Enabled = true;
		Assert.Equal(1, Undo.UndoList.Count);
		Assert.Equal("First", Undo.UndoList[0]);
		Undo.Undo();
		// Undoing the group goes back to the caption from before the group, "", skipping the
		// unrecorded "B".
		Assert.Equal("", C.Graph.Caption);
		Assert.Equal(1, Undone);
		Assert.Equal("First", Undo.RedoList[0]);
	}

	[Fact]
	public void OversizedStepCountsStopAtTheFirstAndLastStep()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		C.Graph.Caption = "A";
		C.Graph.Caption = "B";
		// Asking for 5 steps when only 2 exist stops at the first step. Redo(5) likewise stops at
		// the last one.
		Undo.Undo(5);
		Assert.Equal("", C.Graph.Caption);
		Undo.Redo(5);
		Assert.Equal("B", C.Graph.Caption);
		Undo.Undo();
		Assert.Equal("A", C.Graph.Caption);
		Undo.Undo(5);
		C.Graph.Caption = "C";
		Undo.Undo();
		// After the oversized undo, the new change is recorded normally, and one Undo returns to
		// "".
		Assert.Equal("", C.Graph.Caption);
	}

	[Fact]
	public void FailedRedoLeavesTheStackRecording()
	{
		var C = WithUndo(out TRtUndoStack Undo);
		TComponentHelper.set_Name(C.Form, "RedoForm");
		TComponentHelper.set_Name(C.Line, "Line1");
		C.Line.Visible = false;
		Undo.Undo();
		C.Line.Free();
		// The line that Redo would show has been freed, so this redo cannot be applied, yet it
		// must not stop later changes from being recorded.
		Undo.Redo();
		C.Graph.Caption = "A";
		Assert.True(Undo.CanUndo);
	}
}
