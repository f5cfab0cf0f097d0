/*
 * Each test gets a new Designed form from the field initializer, renamed in the constructor and
 * freed in Dispose, as xUnit makes one instance per test. Design opens TDsgnGraphEdit through a
 * part's component editor and runs the test's actions inside the dialog; an exception there is
 * caught and rethrown once Edit returns, wrapped as the inner exception. The actions click buttons
 * or menu items, look new components up by the name the designer gave them, and check the dialog's
 * active page and selection. Undo is driven from the graph's UndoStack while the dialog is still
 * open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using RtAxis;
using RtBars;
using RtGraph2D;
using RtGraphDesigner;
using RtGraphFrame;
using RtLegend;
using RtLegendEdit;
using RtVectors;
using Xunit;

// Part C: the graph designer dialog on the page of the part it was opened for, and its own jobs run from its menus and buttons.
[Collection("Demo")]
public class GraphDesignerTests : IDisposable
{
	/// <summary>
	/// Static, so each test's form takes the next number across the run: DesignerTestForm1,
	/// DesignerTestForm2 and so on.
	/// </summary>
	static int Forms;
	readonly Designed D = new Designed();

	public GraphDesignerTests()
	{
		// Undo finds its components by form name; each test's design form has its own.
		TComponentHelper.SetName(D.Form, "DesignerTestForm" + ++Forms);
	}

	public void Dispose()
	{
		D.Form.Free();
	}

	// Opens the designer through the component's editor; the user does Act in it, and the dialog closes.
	void Design(Component C, Action<TDsgnGraphEdit> Act)
	{
		Exception Failure = null;
		Modal.Answer<TDsgnGraphEdit>(F =>
		{
			try
			{
				Act(F);
			}
			catch (Exception E)
			{
				Failure = E;
			}
		});
		D.ComponentEditor(C).Edit();
		if (Failure != null)
			throw new Exception("While the designer showed", Failure);
	}

	// The user clicks the tool button.
	static void Press(TControl Button)
	{
		// Centre of the button in its parent's coordinates, where Left and Top are measured: Left
		// 10 and Width 23 give X = 21.
		int X = Button.Left + Button.Width / 2, Y = Button.Top + Button.Height / 2;
		Chart.Raise(Button.Parent, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0));
		Chart.Raise(Button.Parent, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0));
	}

	[Fact]
	public void EachEditorOpensThePageOfItsPart()
	{
		Design(D.Graph, F => Assert.Same(D.Graph, ((TGraphFrame)F.SettingsTab.ActivePage.FindChildControl("GraphFrame")).Graph));
		Design(D.YAxis, F =>
		{
			Assert.Same(F.AxesPage, F.SettingsTab.ActivePage);
			Assert.Same(D.YAxis, F.AxesList.Items.get_Objects(F.AxesList.ItemIndex));
		});
		Design(D.Line, F =>
		{
			Assert.Same(F.SeriesPage, F.SettingsTab.ActivePage);
			Assert.Same(D.Line, F.SeriesListBox.Items.get_Objects(F.SeriesListBox.ItemIndex));
		});
		TRtLegend Legend = D.Create<TRtLegend>(D.Graph);
		Legend.Graph = D.Graph;
		Design(Legend, F => Assert.Same(Legend, ((TLegendFrame)F.SettingsTab.ActivePage.FindChildControl("LegendEdit")).Legend));
	}

	[Fact]
	public void AddSeriesCreatesItThroughTheDesignerShowsItAndUndoFreesIt()
	{
		Design(D.Graph, F =>
		{
			int Before = D.Modified;
			F.AddBars.Click();
			TRtBars Bars = (TRtBars)D.Designer.GetComponent("RtBars1");
			Assert.True(D.Modified > Before);
			Assert.Same(D.Form, TComponentHelper.get_Owner(Bars));
			Assert.Same(F.SeriesPage, F.SettingsTab.ActivePage);
			Assert.Same(Bars, F.SeriesListBox.Items.get_Objects(F.SeriesListBox.ItemIndex));
			// Undo runs while the dialog is open and must free the series, so its name no longer
			// resolves.
			D.Graph.UndoStack.Undo();
			Assert.Null(D.Designer.GetComponent("RtBars1"));
		});
	}

	[Fact]
	public void AddAxisPutsANamedAxisOnTheSideChosenAndShowsIt()
	{
		Design(D.Graph, F =>
		{
			F.AxTop.Click();
			TRtAxis Axis = (TRtAxis)D.Designer.GetComponent("TopAxis1");
			Assert.Equal(TRtAxisPosition.Top, Axis.Position);
			Assert.Same(D.Graph, Axis.Parent);
			Assert.True(D.Graph.FAxes.IndexOf(Axis) >= 0);
			Assert.Same(F.AxesPage, F.SettingsTab.ActivePage);
			Assert.Same(Axis, F.AxesList.Items.get_Objects(F.AxesList.ItemIndex));
			// The new axis must get a range with Stop above Start; a second click on Top yields
			// the next name, TopAxis2.
			Assert.True(Axis.Stop > Axis.Start);
			F.AxTop.Click();
			Assert.NotNull(D.Designer.GetComponent("TopAxis2"));
		});
	}

	[Fact]
	public void AxisAddedOnAChildGraphPageIsListedByThatGraph()
	{
		TRtGraph2D Child = D.Create<TRtGraph2D>(D.Form);
		TRtAxis ChildY = D.Create<TRtAxis>(Child);
		ChildY.Position = TRtAxisPosition.Left;
		Child.PrimaryXAxis = D.XAxis;
		Child.PrimaryYAxis = ChildY;
		Design(D.Graph, F =>
		{
			// Makes the page whose graph frame shows Child the active one, so AxLeft works on
			// Child rather than on D.Graph.
			for (int I = 0; I < F.SettingsTab.PageCount; I++)
				if (F.SettingsTab.get_Pages(I).FindChildControl("GraphFrame") is TGraphFrame Frame && Frame.Graph == Child)
					F.SettingsTab.ActivePage = F.SettingsTab.get_Pages(I);
			F.AxLeft.Click();
			TRtAxis Axis = (TRtAxis)D.Designer.GetComponent("LeftAxis1");
			Assert.Same(Child, Axis.Parent);
			Assert.True(Child.FAxes.IndexOf(Axis) >= 0);
			Assert.True(D.Graph.FAxes.IndexOf(Axis) < 0);
		});
	}

	[Fact]
	public void AddLegendPutsOneLegendOnTheGraphAndShowsItsPage()
	{
		Design(D.Graph, F =>
		{
			Press(F.AddLegendButton);
			TRtLegend Legend = (TRtLegend)D.Designer.GetComponent("Legend1");
			Assert.Same(D.Graph, Legend.Graph);
			Assert.Equal(TRtLegendPosition.RightCenterOfGraph, Legend.Position);
			Assert.Same(Legend, ((TLegendFrame)F.SettingsTab.ActivePage.FindChildControl("LegendEdit")).Legend);
			// The add button is off once the graph has a legend.
			Assert.False(F.AddLegendButton.Enabled);
		});
	}

	[Fact]
	public void AddVectorCreatesADesignedVectorThatUndoFrees()
	{
		Design(D.Graph, F =>
		{
			Press(F.AddVectorButton);
			// Designed already holds two vectors, so the new one is the third.
			TRtDoubleVector Vector = (TRtDoubleVector)D.Designer.GetComponent("RtDoubleVector3");
			// Owned by the design form and flagged csDesigning, then freed again by Undo.
			Assert.Same(D.Form, TComponentHelper.get_Owner(Vector));
			Assert.True((TComponentHelper.get_ComponentState(Vector) & TComponentState.csDesigning) != 0);
			D.Graph.UndoStack.Undo();
			Assert.Null(D.Designer.GetComponent("RtDoubleVector3"));
		});
	}
}
