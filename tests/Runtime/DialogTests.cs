/*
 * Drives the dialogs and the graph editor as a user would. Modal.Answer receives the actions for a
 * dialog form before Execute is called. Editor controls are changed through their Windows Forms
 * windows or by mouse events sent through Chart. ShowEditor opens the settings tool and finds the
 * visible graph editor bound to the chart's graph, and Page finds a frame inside the editor's tab
 * sheets. Each editor test closes the editor at its end.
 */
using System;
using Borland.Vcl;
using RtFontDialog;
using RtGraphEdit;
using RtGraphSettingsTool;
using RtTuneColors;
using RtTuneColorsDialog;
using Xunit;

[Collection("Demo")]
public class DialogTests
{
	[Fact]
	public void FontDialogReturnsTheChosenFont()
	{
		var C = new Chart();
		var D = new TRtFontDialog(C.Form);
		D.Font.Size = 10;
		Modal.Answer<TFontDialogForm>(F =>
		{
			F.SizeEdit.Value = 20;
			Chart.Raise(F.OkBtn, "Click", EventArgs.Empty);
		});
		// OK makes Execute return true and applies the size of 20.
		Assert.True(D.Execute());
		Assert.Equal(20, D.Font.Size);
	}

	[Fact]
	public void FontDialogStoresUnderlineAndStrikeout()
	{
		var C = new Chart();
		var D = new TRtFontDialog(C.Form);
		Modal.Answer<TFontDialogForm>(F =>
		{
			F.UnderlineCheck.Checked = true;
			F.StrikeoutCheck.Checked = true;
			Chart.Raise(F.OkBtn, "Click", EventArgs.Empty);
		});
		Assert.True(D.Execute());
		// The mask checks only these two styles, so any other style bits do not affect the result.
		Assert.Equal(TFontStyles.Underline | TFontStyles.Strikeout, D.Font.Style & (TFontStyles.Underline | TFontStyles.Strikeout));
	}

	[Fact]
	public void CancelledFontDialogKeepsTheFont()
	{
		var C = new Chart();
		var D = new TRtFontDialog(C.Form);
		D.Font.Size = 10;
		Modal.Answer<TFontDialogForm>(F =>
		{
			F.SizeEdit.Value = 20;
			Chart.Raise(F.CancelBtn, "Click", EventArgs.Empty);
		});
		// Cancel makes Execute return false and keeps the size at 10, even though the edit was set
		// to 20.
		Assert.False(D.Execute());
		Assert.Equal(10, D.Font.Size);
	}

	[Fact]
	public void TuneColorsDialogReturnsTheMixedColour()
	{
		var C = new Chart();
		var D = new TRtTuneColorsDialog(C.Form);
		D.ActiveColor = unchecked((int)0xFF000000);
		Modal.Answer<TTuneColorsForm>(F =>
		{
			F.REdit.Value = 255;
			F.BEdit.Value = 128;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		Assert.True(D.Execute());
		// 255 and 128 are 0xFF and 0x80. They appear in the expected value beside the start
		// value's unchanged top byte and zero middle byte.
		Assert.Equal(unchecked((int)0xFFFF0080), D.ActiveColor);
	}

	[Fact]
	public void TuneColorsDialogSetsItsLinkedProperty()
	{
		var C = new Chart();
		// These names let the link text TuneForm.XAxis1.ForeColor resolve to the X axis.
		TComponentHelper.set_Name(C.Form, "TuneForm");
		TComponentHelper.set_Name(C.XAxis, "XAxis1");
		var D = new TRtTuneColorsDialog(C.Form);
		D.PropertyLinks.Items.Add("TuneForm.XAxis1.ForeColor");
		D.ActiveColor = unchecked((int)0xFF00FF00);
		// Setting ActiveColor writes the linked property at once, before any dialog runs.
		Assert.Equal(unchecked((int)0xFF00FF00), D.ActiveColor);
		Assert.Equal(unchecked((int)0xFF00FF00), C.XAxis.ForeColor);
		Modal.Answer<TTuneColorsForm>(F =>
		{
			F.REdit.Value = 255;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		Assert.True(D.Execute());
		// Raising red to 255 turns 0xFF00FF00 into 0xFFFFFF00 on the axis.
		Assert.Equal(unchecked((int)0xFFFFFF00), C.XAxis.ForeColor);
	}

	static TGraphEdit ShowEditor(Chart C)
	{
		var T = new TRtGraphSettingsTool(C.Form);
		T.Graph = C.Graph;
		T.Show();
		var Screen = Borland.Vcl.Units.Forms.Screen;
		TGraphEdit Edit = null;
		// Only a visible editor for this graph counts. If several match, the last one found is
		// returned; if none match, the result is null.
		for (int I = 0; I < Screen.CustomFormCount; I++)
			if (Screen.get_CustomForms(I) is TGraphEdit E && E.Visible && E.Graph == C.Graph)
				Edit = E;
		return Edit;
	}

	[Fact]
	public void SettingsToolShowsTheGraphEditor()
	{
		var C = new Chart();
		TGraphEdit Edit = ShowEditor(C);
		Assert.NotNull(Edit);
		Assert.Same(C.Graph, Edit.Graph);
		Edit.Close();
	}

	[Fact]
	public void EditorHidesAllSelectedAxesAsOneUndoStep()
	{
		var C = new Chart();
		var Undo = new RtUndoStack.TRtUndoStack(C.Form);
		C.Graph.UndoStack = Undo;
		TGraphEdit Edit = ShowEditor(C);
		var List = (System.Windows.Forms.ListBox)Edit.AxesList.Window;
		// Every axis in the list is selected, so the single checkbox change applies to both axes.
		for (int I = 0; I < List.Items.Count; I++)
			List.SetSelected(I, true);
		Edit.AxVisibleCheck.Checked = false;
		Assert.False(C.XAxis.Visible);
		Assert.False(C.YAxis.Visible);
		// A single Undo must restore both axes, which shows the change was recorded as one step.
		Undo.Undo();
		Assert.True(C.XAxis.Visible && C.YAxis.Visible);
		Edit.Close();
	}

	[Fact]
	public void EditorMovesASeriesToTheTopLayer()
	{
		var C = new Chart();
		var Other = C.Add(new RtSeries.TRtLineSeries(C.Form));
		C.Graph.SortLayers();
		TGraphEdit Edit = ShowEditor(C);
		// Records the order before the press, so the test holds whichever series the sort put on
		// top.
		bool OtherAbove = Other.Layer > C.Line.Layer;
		((System.Windows.Forms.ListBox)Edit.SeriesListBox.Window).SelectedIndex = 1;
		var B = Edit.TopButton;
		// The coordinates are in the parent's client space, where the button's Left and Top are
		// measured. The click lands 3 pixels inside the button's corner.
		Chart.MouseAt(B.Parent, "Down", B.Left + 3, B.Top + 3);
		Chart.MouseAt(B.Parent, "Up", B.Left + 3, B.Top + 3);
		Assert.NotEqual(OtherAbove, Other.Layer > C.Line.Layer);
		Edit.Close();
	}

	static void Press(TControl B)
	{
		Chart.MouseAt(B.Parent, "Down", B.Left + 3, B.Top + 3);
		Chart.MouseAt(B.Parent, "Up", B.Left + 3, B.Top + 3);
	}

	[Fact]
	public void EditorMovesNothingDownWithoutASelection()
	{
		var C = new Chart();
		var Other = C.Add(new RtSeries.TRtLineSeries(C.Form));
		C.Graph.SortLayers();
		TGraphEdit Edit = ShowEditor(C);
		bool OtherAbove = Other.Layer > C.Line.Layer;
		((System.Windows.Forms.ListBox)Edit.SeriesListBox.Window).SelectedIndex = -1;
		// The selection was cleared with -1, so Down and Bottom must leave the layer order
		// unchanged.
		Press(Edit.DownButton);
		Press(Edit.BottomButton);
		Assert.Equal(OtherAbove, Other.Layer > C.Line.Layer);
		Edit.Close();
	}

	[Fact]
	public void EditorSwitchesTheInterpolationMethod()
	{
		// Without the default line, the interpolation is the only series, at list index 0.
		var C = new Chart(false);
		var S = C.Add(new RtInterpolation.TRtInterpolation(C.Form));
		S.SmoothPoints = true;
		TGraphEdit Edit = ShowEditor(C);
		((System.Windows.Forms.ListBox)Edit.SeriesListBox.Window).SelectedIndex = 0;
		((System.Windows.Forms.ComboBox)Edit.IntMethCombo.Window).SelectedIndex = 2;
		// Index 2 of the method combo selects ApproximativeSpline, and the switch must also turn
		// SmoothPoints off.
		Assert.Equal(RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline, S.InterpolationMethod);
		Assert.False(S.SmoothPoints);
		Edit.Close();
	}

	static T Page<T>(TGraphEdit Edit) where T : class
	{
		// Searches only the components owned by tab sheets that the editor owns, and returns the
		// first of type T.
		for (int I = 0; I < TComponentHelper.get_ComponentCount(Edit); I++)
			if (TComponentHelper.get_Components(Edit, I) is TTabSheet Page)
				for (int J = 0; J < TComponentHelper.get_ComponentCount(Page); J++)
					if (TComponentHelper.get_Components(Page, J) is T F)
						return F;
		return null;
	}

	[Fact]
	public void LegendPageSetsColumnsAndPosition()
	{
		var C = new Chart();
		var L = new RtLegend.TRtLegend(C.Form);
		L.Parent = C.Graph;
		L.Graph = C.Graph;
		TGraphEdit Edit = ShowEditor(C);
		var Frame = Page<RtLegendEdit.TLegendFrame>(Edit);
		Frame.ColumnsUpDown.Value = 3;
		Assert.Equal(3, L.Columns);
		((System.Windows.Forms.ComboBox)Frame.PositionCombo.Window).SelectedIndex = 2;
		// Combo index 2 must map to the legend position whose ordinal value is 2.
		Assert.Equal((RtLegend.TRtLegendPosition)2, L.Position);
		Edit.Close();
	}

	[Fact]
	public void GraphPageSetsTheTitleOnEnter()
	{
		var C = new Chart();
		TGraphEdit Edit = ShowEditor(C);
		var Frame = Page<RtGraphFrame.TGraphFrame>(Edit);
		Frame.TitleEdit.Caption = "Title";
		// The caption must reach the graph once Enter is pressed in the edit.
		Chart.Raise(Frame.TitleEdit, "KeyPress", new System.Windows.Forms.KeyPressEventArgs('\r'));
		Assert.Equal("Title", C.Graph.Caption);
		Edit.Close();
	}

	[Fact]
	public void CalculationRangeIsDraggedWithMarkers()
	{
		var C = new Chart(false);
		var R = C.Add(new RtLinearRegression.TRtLinearRegression(C.Form));
		R.AutoStart = false;
		R.CalculationStart = 2;
		C.Paint();
		TGraphEdit Edit = ShowEditor(C);
		((System.Windows.Forms.ListBox)Edit.SeriesListBox.Window).SelectedIndex = 0;
		var B = Edit.InteractiveCalcRangeBtn;
		Chart.MouseAt(B.Parent, "Down", B.Left + 3, B.Top + 3);
		Chart.MouseAt(B.Parent, "Up", B.Left + 3, B.Top + 3);
		C.Paint();
		RtMarkers.TRtVerticalMarker Start = null;
		// The leftmost visible vertical marker is taken as the start of the range.
		for (int I = 0; I < C.Graph.ControlCount; I++)
			if (C.Graph.get_Controls(I) is RtMarkers.TRtVerticalMarker M && M.Visible && (Start == null || M.X < Start.X))
				Start = M;
		Assert.NotNull(Start);
		Assert.Equal(2.0, Start.X);
		// Mouse takes data coordinates and converts them through the axes, so this drag moves the
		// marker from X = 2 to 4.
		C.Mouse("Down", 2, 20);
		C.Mouse("Move", 4, 20);
		C.Mouse("Up", 4, 20);
		Assert.Equal(4, R.CalculationStart, 0);
		Edit.Close();
	}

	[Fact]
	public void RangeModesCloseTheirUndoGroupsWhenSwitchedOrCoupled()
	{
		var C = new Chart(false);
		var Undo = new RtUndoStack.TRtUndoStack(C.Form);
		C.Graph.UndoStack = Undo;
		var R = C.Add(new RtLinearRegression.TRtLinearRegression(C.Form));
		R.CoupleCalculationAndDisplay = false;
		C.Paint();
		TGraphEdit Edit = ShowEditor(C);
		((System.Windows.Forms.ListBox)Edit.SeriesListBox.Window).SelectedIndex = 0;
		Press(Edit.InteractiveDispRangeBtn);
		Press(Edit.InteractiveCalcRangeBtn);
		Press(Edit.InteractiveCalcRangeBtn);
		C.Graph.Caption = "A";
		C.Graph.Caption = "B";
		// One Undo must return to A, so the two caption changes were recorded as separate steps
		// after the range-mode presses.
		Undo.Undo();
		Assert.Equal("A", C.Graph.Caption);
		Press(Edit.InteractiveCalcRangeBtn);
		Edit.RangeCoupleCheck.Checked = true;
		// Coupling the ranges must release the calculation-range button.
		Assert.False(Edit.InteractiveCalcRangeBtn.Down);
		C.Graph.Caption = "C";
		C.Graph.Caption = "D";
		Undo.Undo();
		// Again each caption change must be its own step once coupling has ended the range mode.
		Assert.Equal("C", C.Graph.Caption);
		Edit.Close();
	}
}
