using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using RtAxis;
using RtBars;
using RtGraphDesigner;
using RtLegend;
using RtLegendEdit;
using RtVectors;
using Xunit;

// Part C: the graph designer dialog's own jobs, run from its menus and buttons while it shows.
[Collection("Demo")]
public class GraphDesignerTests : IDisposable
{
	readonly Designed D = new Designed();

	public void Dispose()
	{
		D.Dispose();
	}

	// Opens the designer through the graph's component editor; the user does Act in it and closes it with OK.
	void Design(Action<TDsgnGraphEdit> Act)
	{
		Designed.Answer<TDsgnGraphEdit>(() => D.ComponentEditor(D.Graph).Edit(), Act);
	}

	// The user clicks the tool button.
	static void Press(TControl Button)
	{
		int X = Button.Left + Button.Width / 2, Y = Button.Top + Button.Height / 2;
		Chart.Raise(Button.Parent, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0));
		Chart.Raise(Button.Parent, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0));
	}

	[Fact]
	public void DesignerModeTurnsTheDesignerOptionsOn()
	{
		Design(F =>
		{
			Assert.Equal(new[] { true, true, true, true, true, false }, new[] { F.AsDesigner, F.ZoomScrollPanningOptions, F.ExtendedAxisOptions, F.ShowOutliersSupport, F.ShowFitCovariance, F.InteractiveCalculationRanges });
		});
	}

	[Fact]
	public void AddSeriesCreatesItThroughTheDesignerShowsItAndUndoFreesIt()
	{
		TRtBars Bars = null;
		Design(F =>
		{
			int Before = D.Modifications;
			F.AddBars.Click();
			Bars = (TRtBars)D.Designer.GetComponent("RtBars1");
			Assert.True(D.Modifications > Before);
			Assert.Same(D.Form, TComponentHelper.get_Owner(Bars));
			Assert.Same(F.SeriesPage, F.SettingsTab.ActivePage);
			Assert.Same(Bars, F.SeriesListBox.Items.get_Objects(F.SeriesListBox.ItemIndex));
			D.Graph.UndoStack.Undo();
			Assert.Null(D.Designer.GetComponent("RtBars1"));
		});
		Assert.NotNull(Bars);
	}

	[Fact]
	public void AddAxisPutsANamedAxisOnTheSideChosenAndShowsIt()
	{
		Design(F =>
		{
			F.AxTop.Click();
			TRtAxis Axis = (TRtAxis)D.Designer.GetComponent("TopAxis1");
			Assert.Equal(TRtAxisPosition.Top, Axis.Position);
			Assert.Same(D.Graph, Axis.Parent);
			Assert.True(D.Graph.FAxes.IndexOf(Axis) >= 0);
			Assert.Same(F.AxesPage, F.SettingsTab.ActivePage);
			Assert.Same(Axis, F.AxesList.Items.get_Objects(F.AxesList.ItemIndex));
			Assert.True(Axis.Stop > Axis.Start);
			F.AxTop.Click();
			Assert.NotNull(D.Designer.GetComponent("TopAxis2"));
		});
	}

	[Fact]
	public void AddLegendPutsOneLegendOnTheGraphAndShowsItsPage()
	{
		Design(F =>
		{
			Press(F.AddLegendButton);
			TRtLegend Legend = (TRtLegend)D.Designer.GetComponent("Legend1");
			Assert.Same(D.Graph, Legend.Graph);
			Assert.Equal(TRtLegendPosition.RightCenterOfGraph, Legend.Position);
			Assert.Same(Legend, ((TLegendFrame)F.SettingsTab.ActivePage.FindChildControl("LegendEdit")).Legend);
			Assert.False(F.AddLegendButton.Enabled);
		});
	}

	[Fact]
	public void AddVectorCreatesADesignedVector()
	{
		Design(F =>
		{
			Press(F.AddVectorButton);
			TRtDoubleVector Vector = (TRtDoubleVector)D.Designer.GetComponent("RtDoubleVector3");
			Assert.Same(D.Form, TComponentHelper.get_Owner(Vector));
			Assert.True((TComponentHelper.get_ComponentState(Vector) & TComponentState.csDesigning) != 0);
			D.Graph.UndoStack.Undo();
			Assert.Null(D.Designer.GetComponent("RtDoubleVector3"));
		});
	}
}
