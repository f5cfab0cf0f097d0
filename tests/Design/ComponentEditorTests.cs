/*
 * Runs each component editor the packages register for a graph part on a fresh Designed form and
 * checks what it leaves behind. A handler given to Modal.Answer for the expected dialog type acts
 * in the dialog and closes it, and the asserts after the verb or Edit read the form's components,
 * the graph's controls or the edited vector. Count<T> counts components the design form owns, so
 * expected totals include what Designed already made.
 */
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
			Assert.True(F.AsDesigner && F.ExtendedAxisOptions && F.ShowOutliersSupport && F.ShowFitCovariance && F.ZoomScrollPanningOptions);
			Assert.False(F.InteractiveCalculationRanges);
			F.AddLine.Click();
			F.Close();
		});
		E.ExecuteVerb(0);
		// Designed made one line series, so AddLine's makes two; Modified was reset after setup,
		// so any count comes from the verb.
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
		// Designed's axes sit at Bottom and Left, so a Right axis among the graph's controls is
		// the one AxRight added.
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
		// Two vectors come from Designed; the third is the button's.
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
	}

	[Fact]
	public void ValueTypedInTheVectorsEditorGoesIntoTheVector()
	{
		var D = new Designed();
		Modal.Answer<TVectorsEditorForm>(F =>
		{
			F.DataGrid.set_Cells(1, 3, "7.5");
			Chart.Raise(F.DataGrid, "CellEndEdit", new System.Windows.Forms.DataGridViewCellEventArgs(1, 3));
			F.Close();
		});
		D.ComponentEditor(D.X).ExecuteVerb(0);
		// Grid row 3 holds vector index 2, which held 2 before.
		Assert.Equal(7.5, D.X[2]);
	}

	[Fact]
	public void RowsDeletedInTheVectorsEditorLeaveTheVectorAsShown()
	{
		var D = new Designed();
		Modal.Answer<TVectorsEditorForm>(F =>
		{
			TGridRect Rows;
			Rows.Left = Rows.Right = 1;
			Rows.Top = 2;
			Rows.Bottom = 3;
			F.DataGrid.Selection = Rows;
			F.DeleteCell.Execute();
			F.Close();
		});
		D.ComponentEditor(D.X).ExecuteVerb(0);
		// Rows 2 and 3 hold indices 1 and 2, so 21 values become 19 and the start reads 0, 3, 4.
		Assert.Equal(19, D.X.Count);
		Assert.Equal(new[] { 0.0, 3, 4 }, new[] { D.X[0], D.X[1], D.X[2] });
	}
}
