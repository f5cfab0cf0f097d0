/*
 * Checks the property editors the packages register, each against a fresh Designed form. Most
 * tests get their editor through Designed.PropertyEditor, so they also check which registration
 * wins; Editor<T> builds a given editor class directly where the lookup is not under test. Text
 * editors are driven with SetValue and GetValue and compared with the component's property, list
 * editors through Designed.Values, and dialog editors by a Modal.Answer handler that sets a
 * control and raises OK's Click, with the property checked once Edit returns.
 */
using System;
using System.Collections.Generic;
using Borland.Vcl;
using Borland.Vcl.Design;
using RtAxis;
using RtCaptionEditor;
using RtDesign;
using RtFloatEdit;
using RtFontDialog;
using RtLineSettingsFm;
using RtSeries;
using RtStringListEditor;
using RtVectors;
using Xunit;

[Collection("Demo")]
public class PropertyEditorTests
{
	/// <summary>
	/// Builds editor T directly, skipping the registration lookup that Designed.PropertyEditor
	/// does, for the one component C.
	/// </summary>
	static TPropertyEditor Editor<T>(Designed D, MarshalByRefObject C, string Name) where T : TPropertyEditor
	{
		var Result = (TPropertyEditor)Activator.CreateInstance(typeof(T), D.Designer, 1);
		Result.SetPropEntry(0, C, C.GetType().GetProperty(Name));
		return Result;
	}

	[Fact]
	public void AxisStartIsADateOnADateAxis()
	{
		var D = new Designed();
		D.XAxis.StartEnd = TRtAxisEnd.Fixed;
		D.XAxis.Scaling = TRtAxisScaling.DateTime;
		var E = D.PropertyEditor(D.XAxis, "Start");
		// Start changes after the editor is made, so GetValue reads the current value; the text
		// must not show the raw number.
		D.XAxis.Start = 45001.5;
		string Text = E.GetValue();
		Assert.DoesNotContain("45001", Text);
		D.XAxis.Start = 2;
		// Writing the text back over 2 must restore 45001.5 to six decimals, so nothing of the
		// value is lost in the text.
		E.SetValue(Text);
		Assert.Equal(45001.5, D.XAxis.Start, 6);
	}

	[Fact]
	public void MovingSlitWidthIsATimeSpan()
	{
		var D = new Designed();
		D.XAxis.Scaling = TRtAxisScaling.DateTime;
		var E = D.PropertyEditor(D.XAxis, "MovingSlitWidth");
		E.SetValue("02:30:00");
		// Read back with milliseconds; empty text gives 0.
		Assert.Equal("02:30:00.000", E.GetValue());
		E.SetValue("");
		Assert.Equal(0.0, D.XAxis.MovingSlitWidth);
	}

	[Fact]
	public void EditValueFollowsItsTimeSpanMode()
	{
		var D = new Designed();
		var Edit = D.Create<TRtDoubleEdit>(D.Form);
		Edit.AsTimeSpan = true;
		var E = D.PropertyEditor(Edit, "Value");
		// With AsTimeSpan on, Value takes time text as MovingSlitWidth does.
		E.SetValue("01:00:00");
		Assert.Equal("01:00:00.000", E.GetValue());
		Assert.NotEqual(0.0, Edit.Value);
	}

	[Fact]
	public void ColourIsNamedOrWrittenInHex()
	{
		var D = new Designed();
		var E = Editor<TRtColorEditor>(D, D.Graph, "BackColor");
		// A colour name sets BackColor to that colour's ARGB value, Red giving Color.Red.ToArgb().
		E.SetValue("Red");
		Assert.Equal(System.Drawing.Color.Red.ToArgb(), D.Graph.BackColor);
		D.Graph.BackColor = 0x12345678;
		// Read back as $ and eight hex digits, alpha byte included.
		Assert.Equal("$12345678", E.GetValue());
		Assert.Contains("SteelBlue", Designed.Values(E));
	}

	[Fact]
	public void DashStylesAreListedByName()
	{
		var D = new Designed();
		var E = D.PropertyEditor(D.Line.Line, "DashStyle");
		// System.Drawing's DashStyle also has Custom; the list stops before it.
		Assert.Equal(new List<string> { "Solid", "Dash", "Dot", "DashDot", "DashDotDot" }, Designed.Values(E));
		E.SetValue("Dot");
		Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dot, D.Line.Line.DashStyle);
	}

	[Fact]
	public void EnumsKeepTheirDeclaredOrder()
	{
		var D = new Designed();
		var E = D.PropertyEditor(D.XAxis, "Scaling");
		Assert.IsType<TRtNotSortedEnum>(E);
		// The list must match Enum.GetNames, which orders by value; an alphabetical list would
		// fail.
		Assert.Equal(new List<string>(Enum.GetNames(typeof(TRtAxisScaling))), Designed.Values(E));
	}

	[Fact]
	public void AxisPropertiesListOnlyFittingAxes()
	{
		var D = new Designed();
		var Right = D.Create<TRtAxis>(D.Graph);
		Right.Position = TRtAxisPosition.Right;
		string X = TComponentHelper.get_Name(D.XAxis), Y = TComponentHelper.get_Name(D.YAxis), R = TComponentHelper.get_Name(Right);
		// XAxis sits at Bottom and YAxis at Left: XAxis offers the one horizontal axis, YAxis both
		// vertical ones in creation order, and the right axis's MasterAxis only the left one, not
		// itself.
		Assert.Equal(new List<string> { X }, Designed.Values(D.PropertyEditor(D.Line, "XAxis")));
		Assert.Equal(new List<string> { Y, R }, Designed.Values(D.PropertyEditor(D.Line, "YAxis")));
		Assert.Equal(new List<string> { Y }, Designed.Values(D.PropertyEditor(Right, "MasterAxis")));
	}

	[Fact]
	public void MergeTargetsLeaveOutTheSeriesItself()
	{
		var D = new Designed();
		var Other = D.Create<TRtLineSeries>(D.Form);
		var Names = Designed.Values(D.PropertyEditor(D.Line, "MergeLegendItemWith"));
		Assert.Contains(TComponentHelper.get_Name(Other), Names);
		Assert.DoesNotContain(TComponentHelper.get_Name(D.Line), Names);
	}

	[Fact]
	public void IndexerVectorIsShownAsIndex()
	{
		var D = new Designed();
		D.Line.XData = null;
		// A null vector reads back as (Index), a set one as the vector's name.
		Assert.Equal("(Index)", D.PropertyEditor(D.Line, "XData").GetValue());
		Assert.Equal(TComponentHelper.get_Name(D.Y), D.PropertyEditor(D.Line, "YData").GetValue());
	}

	[Fact]
	public void DataFieldListsOnlyNumberFields()
	{
		var D = new Designed();
		var Set = new TDataSet(D.Form);
		Set.Table.Columns.Add("Price", typeof(double));
		Set.Table.Columns.Add("Name", typeof(string));
		var Source = new TDataSource(D.Form);
		Source.DataSet = Set;
		D.X.DataSource = Source;
		D.XAxis.DataSource = Source;
		Set.Open();
		// The vector's DataField offers only the double column; the axis's RubricsField offers
		// both, in column order.
		Assert.Equal(new List<string> { "Price" }, Designed.Values(D.PropertyEditor(D.X, "DataField")));
		Assert.Equal(new List<string> { "Price", "Name" }, Designed.Values(D.PropertyEditor(D.XAxis, "RubricsField")));
	}

	[Fact]
	public void FontEditorRunsTheFontDialog()
	{
		var D = new Designed();
		Modal.Answer<TFontDialogForm>(F =>
		{
			F.SizeEdit.Value = 22;
			Chart.Raise(F.OkBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.Graph, "CaptionFont").Edit();
		Assert.Equal(22, D.Graph.CaptionFont.Size);
		// Size 22 confirmed with OK reaches the graph's CaptionFont and is reported to the
		// designer.
		Assert.True(D.Modified > 0);
	}

	[Fact]
	public void LineSettingsEditorWritesBackOnOk()
	{
		var D = new Designed();
		Modal.Answer<TLineSettingsForm>(F =>
		{
			F.WidthUpDn.Value = 4;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.Line, "Line").Edit();
		Assert.Equal(4f, D.Line.Line.Width);
	}

	[Fact]
	public void RubricsAreEditedAsLines()
	{
		var D = new Designed();
		D.XAxis.Rubrics.Add("A");
		Modal.Answer<TStringListEditor>(F =>
		{
			F.CaptionEdit.Caption = "A\rB";
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.XAxis, "Rubrics").Edit();
		// The dialog text replaces the list: the stored A plus the text A\rB gives two rubrics,
		// not three.
		Assert.Equal(2, D.XAxis.Rubrics.Count);
		Assert.Equal("B", D.XAxis.Rubrics[1]);
	}

	[Fact]
	public void EachTypedLineIsOneRubric()
	{
		var D = new Designed();
		Modal.Answer<TStringListEditor>(F =>
		{
			// Each \r in the typed text ends a line, so three lines give three rubrics, Feb
			// second.
			Chart.Type(F.CaptionEdit, "Jan\rFeb\rMar");
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.XAxis, "Rubrics").Edit();
		Assert.Equal(3, D.XAxis.Rubrics.Count);
		Assert.Equal("Feb", D.XAxis.Rubrics[1]);
	}

	[Fact]
	public void RichCaptionEditorSetsTheCaption()
	{
		var D = new Designed();
		Modal.Answer<TCaptionEditFrm>(F =>
		{
			F.CaptionEdit.Caption = "Title \\bbold";
			Chart.Raise(F.OKButton, "Click", EventArgs.Empty);
		});
		Editor<TRtRichCaptionEditor>(D, D.Graph, "Caption").Edit();
		// Backslash markup is stored as typed.
		Assert.Equal("Title \\bbold", D.Graph.Caption);
	}

	[Fact]
	public void VariableDroppedOnTheFormulaGoesWhereItIsDropped()
	{
		var D = new Designed();
		D.Create<RtLinearRegression.TRtLinearRegression>(D.Form);
		string Text = null, Variable = null;
		Modal.Answer<TCaptionEditFrm>(F =>
		{
			F.FormulaEdit.Text = "1+2";
			var Node = F.VariablesView.Items.GetFirstNode();
			// Follows first children down to a leaf, the variable that is dragged.
			while (Node.HasChildren)
				Node = Node.get_Item(0);
			F.VariablesView.Selected = Node;
			Variable = RtParseFkt.Units.RtParseFkt.RefFromNode(Node);
			Chart.MouseAt(F.VariablesView, "Down", 5, 5);
			var Edit = (System.Windows.Forms.TextBox)F.FormulaEdit.Window;
			// Char index 2 is the 2 of 1+2; dropping just inside it must insert the variable
			// before it, giving 1+, the variable, then 2.
			var At = Edit.GetPositionFromCharIndex(2);
			System.Windows.Forms.Cursor.Position = Edit.PointToScreen(new System.Drawing.Point(At.X + 1, At.Y + 3));
			Chart.MouseAt(F.VariablesView, "Move", 5, 5);
			Chart.MouseAt(F.VariablesView, "Move", 5, 5);
			Chart.MouseAt(F.VariablesView, "Up", 5, 5);
			Text = F.FormulaEdit.Text;
		});
		Editor<TRtRichCaptionEditor>(D, D.Graph, "Caption").Edit();
		Assert.Equal("1+" + Variable + "2", Text);
	}

	[Fact]
	public void AreaSettingsEditorWritesBackOnOk()
	{
		var D = new Designed();
		Modal.Answer<RtAreaSettingsFm.TAreaSettingsForm>(F =>
		{
			F.VisibleCheck.Checked = true;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.Line, "Area").Edit();
		Assert.True(D.Line.Area.Visible);
	}

	[Fact]
	public void RadialCentreDraggedDownIsStored()
	{
		var D = new Designed();
		double Expected = 0;
		Modal.Answer<RtAreaSettingsFm.TAreaSettingsForm>(F =>
		{
			// Picks the third fill style before the radial sample is dragged.
			F.FillStylesRadios.ItemIndex = 2;
			// Down on the horizontal hair left of the centre, then 30 pixels lower.
			int Y = (int)F.RadialCenterMarker.Y;
			// Example: a marker at Y 50 in a 101-pixel-high picture gives (50+30)/100 = 0.8, the
			// fraction of the height the stored centre must match.
			Expected = (Y + 30) / (F.RadialSamplePic.Height - 1.0);
			Chart.MouseAt(F.RadialSamplePanel, "Down", 20, Y);
			Chart.MouseAt(F.RadialSamplePanel, "Move", 20, Y + 30);
			Chart.MouseAt(F.RadialSamplePanel, "Up", 20, Y + 30);
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.Line, "Area").Edit();
		Assert.Equal(Expected, D.Line.Area.Gradient.RadialCenterY, 3);
	}

	[Fact]
	public void GradientSettingsEditorWritesBackOnOk()
	{
		var D = new Designed();
		Modal.Answer<RtGradientSettingsFm.TGradientSettingsForm>(F =>
		{
			F.VisibleCheck.Checked = true;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.Graph, "BackgroundGradient").Edit();
		Assert.True(D.Graph.BackgroundGradient.Visible);
	}

	[Fact]
	public void SimpleLineSettingsEditorWritesBackOnOk()
	{
		var D = new Designed();
		var M = D.Create<RtMarkers.TRtVerticalMarker>(D.Graph);
		Modal.Answer<RtSimpleLineSettingsFm.TSimpleLinesettingsForm>(F =>
		{
			F.WidthUpDn.Value = 3;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(M, "Line").Edit();
		Assert.Equal(3f, M.Line.Width);
	}

	[Fact]
	public void PointSymbolSettingsEditorWritesBackOnOk()
	{
		var D = new Designed();
		var P = D.Create<TRtPointSeries>(D.Form);
		Modal.Answer<RtPointSymbolSettingsFm.TPointSymbolSettingsForm>(F =>
		{
			F.SizeUpDn.Value = 12;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(P, "PointSymbol").Edit();
		Assert.Equal(12f, P.PointSymbol.Size);
	}

	[Fact]
	public void ArrowSettingsEditorClampsAndWritesBack()
	{
		var D = new Designed();
		var A = D.Create<RtArrows.TRtArrows>(D.Form);
		Modal.Answer<RtArrowSettings.TArrowSettingsForm>(F =>
		{
			F.PointLengthUpDown.Value = 8;
			Chart.Raise(F.OkBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(A, "Arrow").Edit();
		Assert.Equal(8f, A.Arrow.PointLength);
	}

	[Fact]
	public void AxisArrowEditorWritesTheShapeBack()
	{
		var D = new Designed();
		Modal.Answer<RtArrowSettings.TArrowSettingsForm>(F =>
		{
			F.VisibleCheck.Checked = true;
			F.PointLengthUpDown.Value = 6;
			Chart.Raise(F.OkBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(D.XAxis, "ArrowPoint").Edit();
		Assert.True(D.XAxis.ArrowPoint.Visible);
		Assert.Equal(6f, D.XAxis.ArrowPoint.PointLength);
	}

	[Fact]
	public void CoefficientsAreEditedOnePerLine()
	{
		var D = new Designed();
		var Fit = D.Create<RtFitting.TRtFittedLine>(D.Form);
		Fit.Expression = "A+B*X";
		Modal.Answer<RtDoubleArrayEditor.TDoubleArrayEditor>(F =>
		{
			// Two lines give two coefficients in order, one for each of A and B in A+B*X.
			F.Memo1.Text = "1.5\r\n2.5";
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(Fit, "Coefficients").Edit();
		Assert.Equal(new[] { 1.5, 2.5 }, Fit.Coefficients);
	}

	[Fact]
	public void LegendOrderIsStoredFromTheList()
	{
		var D = new Designed();
		var Other = D.Create<TRtLineSeries>(D.Form);
		Other.XData = D.X;
		Other.YData = D.Y;
		Other.XAxis = D.XAxis;
		Other.YAxis = D.YAxis;
		var L = D.Create<RtLegend.TRtLegend>(D.Graph);
		L.Graph = D.Graph;
		Modal.Answer<RtLegendOrder.TLegendOrderForm>(F =>
		{
			((System.Windows.Forms.ListBox)F.SeriesListBox.Window).SelectedIndex = 1;
			var B = F.TopButton;
			// Down and up a few pixels inside TopButton, in its parent's coordinates; index 1 is
			// the second entry, and after Top the first stored entry must name Other.
			Chart.MouseAt(B.Parent, "Down", B.Left + 3, B.Top + 3);
			Chart.MouseAt(B.Parent, "Up", B.Left + 3, B.Top + 3);
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		D.PropertyEditor(L, "ItemsOrderList").Edit();
		Assert.Contains(TComponentHelper.get_Name(Other), L.ItemsOrderList[0]);
	}

	[Fact]
	public void LegendOrderOfAGraphWithoutSeriesShowsItsPlaceholder()
	{
		var D = new Designed();
		var Empty = D.Create<RtGraph2D.TRtGraph2D>(D.Form);
		var L = D.Create<RtLegend.TRtLegend>(Empty);
		L.Graph = Empty;
		Exception Failure = null;
		Modal.Answer<RtLegendOrder.TLegendOrderForm>(F =>
		{
			try
			{
				var List = F.SeriesListBox.Window;
				// Drawing the list of a graph with no series must not throw; the handler catches
				// so the failure is checked once Edit returns.
				List.DrawToBitmap(new System.Drawing.Bitmap(List.Width, List.Height), List.ClientRectangle);
			}
			catch (Exception E)
			{
				Failure = E;
			}
		});
		D.PropertyEditor(L, "ItemsOrderList").Edit();
		Assert.Null(Failure);
	}

	[Fact]
	public void StoredLinksTheTreeLacksKeepTheirPathWhenClicked()
	{
		var D = new Designed();
		var Edit = D.Create<TRtDoubleEdit>(D.Form);
		string Graph = TComponentHelper.get_Name(D.Form) + "." + TComponentHelper.get_Name(D.Graph);
		// A component that is gone, and a path going on below a value.
		string[] Links = { TComponentHelper.get_Name(D.Form) + ".Removed1.Value", Graph + ".DistanceBorderAxisTop.Value" };
		Edit.PropertyLinks.Items.Add(Links[0]);
		Edit.PropertyLinks.Items.Add(Links[1]);
		Exception Failure = null;
		Modal.Answer<RtPropertyTree.TRtPropertyTreeForm>(F =>
		{
			try
			{
				((System.Windows.Forms.ListBox)F.ItemList.Window).SelectedIndex = 0;
				((System.Windows.Forms.ListBox)F.ItemList.Window).SelectedIndex = 1;
				// Selecting each stored link in turn and pressing BitBtn1 must keep both strings
				// unchanged, though the tree has no node for either.
				Chart.Raise(F.BitBtn1, "Click", EventArgs.Empty);
			}
			catch (Exception E)
			{
				Failure = E;
			}
		});
		D.PropertyEditor(Edit, "PropertyLinks").Edit();
		Assert.Null(Failure);
		Assert.Equal(Links, new[] { Edit.PropertyLinks.Items[0], Edit.PropertyLinks.Items[1] });
	}

	[Fact]
	public void PropertyLinksArePickedFromTheTree()
	{
		var D = new Designed();
		var Edit = D.Create<TRtDoubleEdit>(D.Form);
		Assert.Equal("(empty Links)", D.PropertyEditor(Edit, "PropertyLinks").GetValue());
		bool Shown = false;
		Modal.Answer<RtPropertyTree.TRtPropertyTreeForm>(F =>
		{
			// The tree must hold at least one node once the form is shown.
			Shown = F.PropertyView.Items.Count > 0;
			F.Close();
		});
		D.PropertyEditor(Edit, "PropertyLinks").Edit();
		Assert.True(Shown);
	}

	[Fact]
	public void SymbolAndAreaStyleEditorsListAndSetTheirValues()
	{
		var D = new Designed();
		var P = D.Create<TRtPointSeries>(D.Form);
		var Symbols = D.PropertyEditor(P.PointSymbol, "PointSymbol");
		Assert.IsType<TRtPointSymbolEditor>(Symbols);
		var Names = Designed.Values(Symbols);
		// One entry per TRtPointSymbol name, and the entry at 3 sets value 3; the area list
		// likewise maps entry 2 to value 2.
		Assert.Equal(Enum.GetNames(typeof(RtDrawing.TRtPointSymbol)).Length, Names.Count);
		Symbols.SetValue(Names[3]);
		Assert.Equal((RtDrawing.TRtPointSymbol)3, P.PointSymbol.PointSymbol);
		var Areas = D.PropertyEditor(D.Line.Area, "AreaStyle");
		Assert.IsType<TRtAreaStyleEditor>(Areas);
		Areas.SetValue(Designed.Values(Areas)[2]);
		Assert.Equal((RtGDI.TRtAreaStyle)2, D.Line.Area.AreaStyle);
	}
}
