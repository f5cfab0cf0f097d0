<<<<<<< HEAD
using System.Linq;
using Borland.Vcl;
using RtAxis;
using RtGraphDesigner;
using RtLegend;
using RtSeries;
using RtVectors;
using RtVectorsEditor;
using Xunit;

[Collection("Demo")]
public class ComponentEditorTests
{
	static int Count<T>(Designed D)
	{
		return Enumerable.Range(0, TComponentHelper.get_ComponentCount(D.Form)).Count(I => TComponentHelper.get_Components(D.Form, I) is T);
	}

	[Fact]
	public void GraphEditorOpensTheDesignerWhereASeriesIsAdded()
	{
		var D = new Designed();
		var E = D.ComponentEditor(D.Graph);
		Assert.Equal(2, E.GetVerbCount());
		Modal.Answer<TDsgnGraphEdit>(F =>
		{
			Assert.Same(D.Graph, F.Graph);
			F.AddLine.Click();
			F.Close();
		});
		E.ExecuteVerb(0);
		Assert.Equal(2, Count<TRtLineSeries>(D));
		Assert.True(D.Modified > 0);
	}

	[Fact]
	public void AxisEditorOpensTheDesignerWhereAnAxisIsAdded()
	{
		var D = new Designed();
		Modal.Answer<TDsgnGraphEdit>(F =>
		{
			F.AxRight.Click();
			F.Close();
		});
		D.ComponentEditor(D.XAxis).Edit();
		Assert.Contains(Enumerable.Range(0, D.Graph.ControlCount), I => D.Graph.get_Controls(I) is TRtAxis A && A.Position == TRtAxisPosition.Right);
	}

	[Fact]
	public void LegendEditorOpensTheDesignerWhereAVectorIsAdded()
	{
		var D = new Designed();
		var L = D.Create<TRtLegend>(D.Graph);
		L.Graph = D.Graph;
		Modal.Answer<TDsgnGraphEdit>(F =>
		{
			F.AddVectorButtonClick(F.AddVectorButton);
			F.Close();
		});
		D.ComponentEditor(L).Edit();
		Assert.Equal(3, Count<TRtDoubleVector>(D));
	}

	[Fact]
	public void SeriesEditorOpensTheDesignerWhereALegendIsAdded()
	{
		var D = new Designed();
		Modal.Answer<TDsgnGraphEdit>(F =>
		{
			F.AddLegendButtonClick(F.AddLegendButton);
			F.Close();
		});
		D.ComponentEditor(D.Line).Edit();
		Assert.Equal(1, Count<TRtLegend>(D));
	}

	[Fact]
	public void VectorsEditorShowsTheVectors()
	{
		var D = new Designed();
		var E = D.ComponentEditor(D.X);
		Assert.Equal(1, E.GetVerbCount());
		bool Shown = false;
		Modal.Answer<TVectorsEditorForm>(F =>
		{
			Shown = true;
			F.Close();
		});
		E.ExecuteVerb(0);
		Assert.True(Shown);
		Assert.True(D.Modified > 0);
=======
using System;
using System.ComponentModel;
using System.Linq;
using Borland.Vcl;
using Borland.Vcl.Design;
using RtGraphDesigner;
using RtGraphEdit;
using RtGraphFrame;
using RtLegendEdit;
using RtLegend;
using RtVectorsEditor;
using Xunit;

// Part B: the component editors' verbs, as the IDE runs them from the context menu or a double click.
[Collection("Demo")]
public class ComponentEditorTests : IDisposable
{
	readonly Designed D = new Designed();

	public void Dispose()
	{
		D.Dispose();
	}

	string[] Verbs(TComponentEditor Editor)
	{
		return Enumerable.Range(0, Editor.GetVerbCount()).Select(Editor.GetVerb).ToArray();
	}

	// Runs the verb; the designer dialog opens, Check looks at it, and the user cancels it.
	void Edit(Component C, Action<TDsgnGraphEdit> Check)
	{
		TComponentEditor Editor = D.ComponentEditor(C);
		Designed.Answer<TDsgnGraphEdit>(() => Editor.ExecuteVerb(0), Check, TModalResult.mrCancel);
		Assert.True(D.Modifications > 0);
	}

	[Fact]
	public void GraphEditorOpensTheDesignerOnTheGraphPage()
	{
		Assert.Equal(new[] { "&Edit", "&Update Graph" }, Verbs(D.ComponentEditor(D.Graph)));
		Edit(D.Graph, F =>
		{
			Assert.Same(D.Graph, ((TGraphFrame)F.SettingsTab.ActivePage.FindChildControl("GraphFrame")).Graph);
			Assert.Same(D.Graph, F.Graph);
			Assert.StartsWith("Set properties of: ", F.Caption);
			Assert.False(F.InteractiveCalculationRanges);
		});
	}

	[Fact]
	public void AxisEditorOpensTheAxesPageOnThatAxisAndNothingForAnAxisOutsideAGraph()
	{
		Assert.Equal(new[] { "&Edit" }, Verbs(D.ComponentEditor(D.YAxis)));
		Edit(D.YAxis, F =>
		{
			Assert.Same(F.AxesPage, F.SettingsTab.ActivePage);
			Assert.Same(D.YAxis, F.AxesList.Items.get_Objects(F.AxesList.ItemIndex));
		});
		RtAxis.TRtAxis Loose = D.Create<RtAxis.TRtAxis>(D.Form);
		D.ComponentEditor(Loose).ExecuteVerb(0);
	}

	[Fact]
	public void LegendEditorOpensTheLegendsPage()
	{
		TRtLegend Legend = D.Create<TRtLegend>(D.Graph);
		Legend.Graph = D.Graph;
		Edit(Legend, F => Assert.Same(Legend, ((TLegendFrame)F.SettingsTab.ActivePage.FindChildControl("LegendEdit")).Legend));
	}

	[Fact]
	public void SeriesEditorOpensTheSeriesPageOnThatSeries()
	{
		Edit(D.Line, F =>
		{
			Assert.Same(F.SeriesPage, F.SettingsTab.ActivePage);
			Assert.Same(D.Line, F.SeriesListBox.Items.get_Objects(F.SeriesListBox.ItemIndex));
		});
	}

	[Fact]
	public void VectorsEditorShowsTheVectorsAndFillsARangeFromAFormulaOfTheRowNumber()
	{
		TComponentEditor Editor = D.ComponentEditor(D.Y);
		Assert.Equal(new[] { "&Values Editor" }, Verbs(Editor));
		Designed.Answer<TVectorsEditorForm>(() => Editor.ExecuteVerb(0), F =>
		{
			Assert.Equal(D.X.Name, F.DataGrid.get_Cells(1, 0));
			Assert.Equal(D.Y.Name, F.DataGrid.get_Cells(2, 0));
			Assert.Equal(2, F.DataGrid.Col);
			Assert.Equal("7", F.DataGrid.get_Cells(2, 4));
			F.CalcFn.Execute();
			F.FromEdit.Value = 2;
			F.ToEdit.Value = 4;
			F.FunctionEdit.Text = F.Name + ".#*" + F.Name + ".#";
			Chart.Raise(F.CalcExecuteBtn, "Click", System.EventArgs.Empty);
			Assert.Equal("16", F.DataGrid.get_Cells(2, 5));
		});
		Assert.Equal(new double[] { 1, 3, 4, 9, 16, 11 }, Enumerable.Range(0, 6).Select(I => D.Y[I]).ToArray());
		Assert.True(D.Modifications > 0);
>>>>>>> testsdesign
	}
}
