using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Borland.Vcl;
using Borland.Vcl.Design;
using RtAxis;
using RtFloatEdit;
using RtGraph2D;
using RtMarkers;
using RtSeries;
using RtStyles;
using RtVectors;
using Xunit;

// Part D: the property editors as the Object Inspector runs them: the value shown, the value typed, the list offered, the dialog.
[Collection("Demo")]
public class PropertyEditorTests : IDisposable
{
	readonly Designed D = new Designed();

	public void Dispose()
	{
		D.Dispose();
	}

	static List<string> Values(TPropertyEditor Editor)
	{
		List<string> Result = new List<string>();
		Editor.GetValues(S => Result.Add(S));
		return Result;
	}

	static void Click(TWinControl Button)
	{
		Chart.Raise(Button, "Click", EventArgs.Empty);
	}

	TRtDoubleEdit Edit()
	{
		TRtDoubleEdit Result = D.Create<TRtDoubleEdit>(D.Form);
		Result.MaxValue = 1e6;
		return Result;
	}

	[Fact]
	public void RealOrDateTimeShowsDatesWhereTheAxisIsADateAxisAndEmptyForZero()
	{
		RtLinearRegression.TRtLinearRegression Fit = D.Create<RtLinearRegression.TRtLinearRegression>(D.Form);
		Fit.XAxis = D.XAxis;
		D.XAxis.Scaling = TRtAxisScaling.DateTime;
		TPropertyEditor Editor = D.Editor("DisplayStart", Fit);
		DateTime Day = new DateTime(2024, 3, 5, 12, 0, 0);
		string Shown = Borland.Vcl.Units.SysUtils.DateTimeToStr((Borland.Delphi.TDateTime)Day.ToOADate());
		Editor.SetValue(Shown);
		Assert.Equal(Day.ToOADate(), Fit.DisplayStart, 6);
		Assert.Equal(Shown, Editor.GetValue());
		Editor.SetValue("");
		Assert.Equal(0, Fit.DisplayStart);
		Assert.Equal("", Editor.GetValue());
		D.XAxis.Scaling = TRtAxisScaling.Normal;
		Editor.SetValue("2.5");
		Assert.Equal("2.5", Editor.GetValue());
	}

	[Fact]
	public void RealOrTimeSpanShowsASpanOnADateAxis()
	{
		D.XAxis.Scaling = TRtAxisScaling.DateTime;
		TPropertyEditor Editor = D.Editor("MovingSlitWidth", D.XAxis);
		D.XAxis.MovingSlitWidth = 1.25;
		string Shown = Editor.GetValue();
		Assert.Equal(RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(1.25), Shown);
		Editor.SetValue("");
		Assert.Equal(0, D.XAxis.MovingSlitWidth);
		Editor.SetValue(Shown);
		Assert.Equal(1.25, D.XAxis.MovingSlitWidth, 6);
	}

	[Fact]
	public void ThreeStateValueFollowsTheEditsTimeSpanAndDateSettings()
	{
		TRtDoubleEdit Field = Edit();
		TPropertyEditor Editor = D.Editor("Value", Field);
		Field.AsTimeSpan = true;
		Editor.SetValue(RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(0.5));
		Assert.Equal(0.5, Field.Value, 6);
		Field.AsTimeSpan = false;
		Field.AsDateTime = true;
		Assert.Equal(Borland.Vcl.Units.SysUtils.DateTimeToStr((Borland.Delphi.TDateTime)0.5), Editor.GetValue());
	}

	[Fact]
	public void ColourListsTheNamesTakesANameAndItsDialogSetsTheColour()
	{
		TPropertyEditor Editor = D.Editor("BackColor", D.Graph);
		List<string> Names = Values(Editor);
		Assert.Equal(167, Names.Count);
		Editor.SetValue(Names[10]);
		Assert.Equal(Names[10], Editor.GetValue());
		int Before = D.Graph.BackColor;
		Designed.Answer<RtTuneColors.TTuneColorsForm>(Editor.Edit, F =>
		{
			Assert.Equal(Before, F.ActiveColor);
			F.ActiveColor = unchecked((int)0xFF123456);
		});
		Assert.Equal(unchecked((int)0xFF123456), D.Graph.BackColor);
	}

	[Fact]
	public void DashStyleOffersTheFiveStylesInOrderAndTakesOne()
	{
		TPropertyEditor Editor = D.Editor("DashStyle", D.Line.Line);
		Assert.Equal(new[] { "Solid", "Dash", "Dot", "DashDot", "DashDotDot" }, Values(Editor));
		Editor.SetValue("DashDot");
		Assert.Equal(DashStyle.DashDot, D.Line.Line.DashStyle);
		Assert.Equal("DashDot", Editor.GetValue());
	}

	[Fact]
	public void AreaAndPointSymbolListsKeepTheirDeclaredOrderAndDrawTallRows()
	{
		TPropertyEditor Area = D.Editor("AreaStyle", D.Line.Area);
		Assert.Equal(Enum.GetNames(typeof(RtGDI.TRtAreaStyle)), Values(Area));
		Assert.Equal((TPropertyAttributes)0, Area.GetAttributes() & TPropertyAttributes.paSortList);
		TRtPointSeries Points = D.Create<TRtPointSeries>(D.Form);
		TPropertyEditor Symbol = D.Editor("PointSymbol", Points.PointSymbol);
		int Height = 10;
		TBitmap Bitmap = new TBitmap();
		((ICustomPropertyListDrawing)Symbol).ListMeasureHeight(Values(Symbol)[1], Bitmap.Canvas, ref Height);
		Assert.True(Height >= 20);
	}

	[Fact]
	public void RichCaptionDialogWritesTheTypedCaptionAndFont()
	{
		TPropertyEditor Editor = D.Editor("Caption", D.YAxis);
		D.YAxis.Caption = "Old";
		Designed.Answer<RtCaptionEditor.TCaptionEditFrm>(Editor.Edit, F =>
		{
			Assert.Equal("Old", F.CaptionEdit.Caption);
			F.CaptionEdit.Caption = "Voltage";
			F.CaptionEdit.Font.Name = "Serif";
		});
		Assert.Equal("Voltage", Editor.GetValue());
		Assert.Equal("Serif", D.YAxis.CaptionFont.Name);
	}

	[Fact]
	public void ArrowDialogShowsLengthsClampedAndWritesTheChangesBack()
	{
		RtArrows.TRtArrows Arrows = D.Create<RtArrows.TRtArrows>(D.Form);
		Arrows.Arrow.PointLength = 20;
		TPropertyEditor Editor = D.Editor("Arrow", Arrows);
		Designed.Answer<RtArrowSettings.TArrowSettingsForm>(Editor.Edit, F =>
		{
			Assert.Equal(11.533334f, F.Settings.PointLength, 4);
			F.WidthUpDown.Value = 4;
			Click(F.OkBtn);
		});
		Assert.Equal(11.533334f, Arrows.Arrow.PointLength, 4);
		Assert.Equal(4, Arrows.Arrow.Width, 4);
	}

	[Fact]
	public void AxisArrowDialogHidesTheLineControlsAndWritesTheShape()
	{
		TPropertyEditor Editor = D.Editor("ArrowPoint", D.YAxis);
		bool Visible = D.YAxis.ArrowPoint.Visible;
		Designed.Answer<RtArrowSettings.TArrowSettingsForm>(Editor.Edit, F =>
		{
			Assert.False(F.WidthUpDown.Visible);
			F.VisibleCheck.Checked = !Visible;
			F.PointHeightUpDown.Value = 3;
			Click(F.OkBtn);
		});
		Assert.Equal(!Visible, D.YAxis.ArrowPoint.Visible);
		Assert.Equal(3, D.YAxis.ArrowPoint.PointHeight, 4);
	}

	[Fact]
	public void AreaDialogWritesTheChangesBackOnOk()
	{
		TPropertyEditor Editor = D.Editor("Area", D.Line);
		bool Visible = D.Line.Area.Visible;
		Designed.Answer<RtAreaSettingsFm.TAreaSettingsForm>(Editor.Edit, F =>
		{
			F.VisibleCheck.Checked = !Visible;
			Click(F.OKBtn);
		});
		Assert.Equal(!Visible, D.Line.Area.Visible);
	}

	[Fact]
	public void GradientDialogWritesTheChangesBackOnOk()
	{
		TPropertyEditor Editor = D.Editor("BackgroundGradient", D.Graph);
		bool Visible = D.Graph.BackgroundGradient.Visible;
		Designed.Answer<RtGradientSettingsFm.TGradientSettingsForm>(Editor.Edit, F =>
		{
			F.VisibleCheck.Checked = !Visible;
			Click(F.OKBtn);
		});
		Assert.Equal(!Visible, D.Graph.BackgroundGradient.Visible);
	}

	[Fact]
	public void SimpleLineDialogWritesTheWidthBackOnOk()
	{
		TRtVerticalMarker Marker = D.Create<TRtVerticalMarker>(D.Graph);
		TPropertyEditor Editor = D.Editor("Line", Marker);
		Designed.Answer<RtSimpleLineSettingsFm.TSimpleLinesettingsForm>(Editor.Edit, F =>
		{
			F.WidthUpDn.Value = 5;
			Click(F.OKBtn);
		});
		Assert.Equal(5, Marker.Line.Width, 4);
	}

	[Fact]
	public void LineDialogWritesVisibilityBackOnOkAndNothingOnCancel()
	{
		TPropertyEditor Editor = D.Editor("Line", D.Line);
		Designed.Answer<RtLineSettingsFm.TLineSettingsForm>(Editor.Edit, F => F.WidthUpDn.Value = 6, TModalResult.mrCancel);
		Assert.NotEqual(6, D.Line.Line.Width);
		Designed.Answer<RtLineSettingsFm.TLineSettingsForm>(Editor.Edit, F =>
		{
			F.LineVisibleCheck.Checked = false;
			Click(F.OKBtn);
		});
		Assert.False(D.Line.Line.Visible);
	}

	[Fact]
	public void PointSymbolDialogWritesSizeAndTheSymbolPicked()
	{
		TRtPointSeries Points = D.Create<TRtPointSeries>(D.Form);
		TPropertyEditor Editor = D.Editor("PointSymbol", Points);
		Designed.Answer<RtPointSymbolSettingsFm.TPointSymbolSettingsForm>(Editor.Edit, F =>
		{
			F.SizeUpDn.Value = 9;
			F.SymbolsList.ItemIndex = (int)RtDrawing.TRtPointSymbol.Circle;
			Chart.Raise(F.SymbolsList, "Click", EventArgs.Empty);
			Click(F.OKBtn);
		});
		Assert.Equal(9, Points.PointSymbol.Size, 4);
		Assert.Equal(RtDrawing.TRtPointSymbol.Circle, Points.PointSymbol.PointSymbol);
	}

	[Fact]
	public void CaptionListDialogShowsOneLinePerCaptionAndSplitsTheEditBack()
	{
		D.XAxis.Rubrics.Add("a");
		D.XAxis.Rubrics.Add("b");
		TPropertyEditor Editor = D.Editor("Rubrics", D.XAxis);
		Assert.Equal("(TRtCaptions)", Editor.GetValue());
		Designed.Answer<RtStringListEditor.TStringListEditor>(Editor.Edit, F =>
		{
			Assert.Equal("a\rb", F.CaptionEdit.Caption);
			F.CaptionEdit.Caption = "x\ry\rz";
			Click(F.OKBtn);
		});
		Assert.Equal(new[] { "x", "y", "z" }, new[] { D.XAxis.Rubrics[0], D.XAxis.Rubrics[1], D.XAxis.Rubrics[2] });
		Assert.Equal(3, D.XAxis.Rubrics.Count);
	}

	[Fact]
	public void MasterAxisListsOtherAxesOfTheSameOrientationThatAreNoSlaves()
	{
		TRtAxis Right = D.Create<TRtAxis>(D.Graph);
		Right.Position = TRtAxisPosition.Right;
		TRtAxis Slave = D.Create<TRtAxis>(D.Graph);
		Slave.Position = TRtAxisPosition.Right;
		Slave.MasterAxis = D.YAxis;
		Slave.IsSlaveAxis = true;
		Assert.Equal(new[] { D.YAxis.Name }, Values(D.Editor("MasterAxis", Right)));
	}

	[Fact]
	public void XAndYAxisListTheAxesOfTheirGraph()
	{
		TRtGraph2D Other = D.Create<TRtGraph2D>(D.Form);
		Other.SetBounds(8, 420, 300, 200);
		TRtAxis OtherX = D.Create<TRtAxis>(Other);
		OtherX.Position = TRtAxisPosition.Bottom;
		TRtAxis OtherY = D.Create<TRtAxis>(Other);
		OtherY.Position = TRtAxisPosition.Left;
		Assert.Equal(new[] { D.XAxis.Name }, Values(D.Editor("PrimaryXAxis", D.Graph)));
		Assert.Equal(new[] { D.YAxis.Name }, Values(D.Editor("PrimaryYAxis", D.Graph)));
		Assert.Equal(new[] { D.XAxis.Name, OtherX.Name }, Values(D.Editor("XAxis", D.Line)));
	}

	[Fact]
	public void MergeWithListsTheOtherSeries()
	{
		TRtLineSeries Second = D.Create<TRtLineSeries>(D.Form);
		Assert.Equal(new[] { Second.Name }, Values(D.Editor("MergeLegendItemWith", D.Line)));
	}

	[Fact]
	public void VectorShowsAnIndexerAsIndex()
	{
		TPropertyEditor Editor = D.Editor("XData", D.Line);
		Assert.Equal(D.X.Name, Editor.GetValue());
		D.Line.XData = D.Create<TRtIndexer>(D.Form);
		Assert.Equal("(Index)", Editor.GetValue());
	}

	[Fact]
	public void FontDialogWritesTheChosenSize()
	{
		TPropertyEditor Editor = D.Editor("CaptionFont", D.YAxis);
		Designed.Answer<RtFontDialog.TFontDialogForm>(Editor.Edit, F =>
		{
			F.SizeEdit.Value = 17;
			Click(F.OkBtn);
		});
		Assert.Equal(17.0, D.YAxis.CaptionFont.Size, 4);
	}

	[Fact]
	public void VariablesDialogTakesOneValuePerLine()
	{
		RtFitting.TRtFittedLine Fit = D.Create<RtFitting.TRtFittedLine>(D.Form);
		Fit.Coefficients = new double[] { 1, 2 };
		TPropertyEditor Editor = D.Editor("Coefficients", Fit);
		Assert.Equal("(Array of Double)", Editor.GetValue());
		Designed.Answer<RtDoubleArrayEditor.TDoubleArrayEditor>(Editor.Edit, F =>
		{
			Assert.Equal(new[] { "1", "2" }, new[] { F.Memo1.Lines[0], F.Memo1.Lines[1] });
			F.Memo1.Lines.Add("3.5");
			Click(F.OKBtn);
		});
		Assert.Equal(new[] { 1, 2, 3.5 }, Fit.Coefficients);
	}

	[Fact]
	public void FieldPropertiesListTheDataSetsFieldsAndNumberOnesOnlyNumbers()
	{
		TDataSet Set = new TDataSet(D.Form);
		Set.Table.Columns.Add("Name", typeof(string));
		Set.Table.Columns.Add("Price", typeof(double));
		Set.Table.Columns.Add("Day", typeof(DateTime));
		TDataSource Source = new TDataSource(D.Form);
		Source.DataSet = Set;
		D.XAxis.DataSource = Source;
		D.X.DataSource = Source;
		Assert.Equal(new[] { "Name", "Price", "Day" }, Values(D.Editor("RubricsField", D.XAxis)));
		Assert.Equal(new[] { "Price", "Day" }, Values(D.Editor("DataField", D.X)));
	}

	[Fact]
	public void PropertyLinkShowsEmptyLinksAndItsDialogListsTheForm()
	{
		TRtDoubleEdit Field = Edit();
		TPropertyEditor Editor = D.Editor("PropertyLinks", Field);
		Assert.Equal("(empty Links)", Editor.GetValue());
		Designed.Answer<RtPropertyTree.TRtPropertyTreeForm>(Editor.Edit, F => Assert.True(F.PropertyView.Items.Count > 0), TModalResult.mrCancel);
	}
}
