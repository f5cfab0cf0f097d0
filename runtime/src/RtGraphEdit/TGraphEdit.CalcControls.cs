/*
 * These TGraphEdit methods keep the editor's panels in step with the selected axis or series, and
 * write user edits back to the graph. UpdateAxisControls copies FSelectedAxis into the axis
 * controls while FCanSet is false and undo is disabled, then calls SetScalingGroup to resize and
 * restack the axis groups. For function series, CalcSetControls fills the range edits.
 * RangeMarkersToParent attaches two vertical markers whose moves reach MarkerMoved, which writes
 * the ranges, calls CalcUpdate and snaps the markers back. Fitted-line coefficients appear as
 * label/edit pairs in FitVarsScroll, which CreateFitControls builds and FitVariableChanged writes
 * back.
 */
namespace RtGraphEdit
{
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
public partial class TGraphEdit : TForm
{
  internal void SetScalingGroup()
  {
    // The taller panel with the rubric editor is used only when the axis uses rubric scaling and
    // actually has a Rubrics list; otherwise the short layout applies.
    if (FSelectedAxis != null && FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.Rubrics && FSelectedAxis.Rubrics != null)
    {
      AxRubrixEdit.Visible = true;
      AxScalingPanel.Height = 147;
    }
    else
    {
      AxRubrixEdit.Visible = false;
      AxScalingPanel.Height = 63;
    }
    // The group is sized as both inner panels plus 21 pixels, e.g. 147 + ticks height 80 + 21 =
    // 248 with rubrics shown.
    AxScalingGroup.Height = AxScalingPanel.Height + AxTicksPanel.Height + 21;
    // Each following group is placed 5 pixels below the one before, so these must run top-down
    // after the scaling group height is set.
    ArrowPointGroup.Top = AxScalingGroup.Top + AxScalingGroup.Height + 5;
    AxDistancesGroup.Top = ArrowPointGroup.Top + ArrowPointGroup.Height + 5;
    AxSlaveOptionsGroup.Top = AxDistancesGroup.Top + AxDistancesGroup.Height + 5;
  }

  internal void UpdateLayers()
  {
    int I;
    // The layer changes are grouped so that reordering all series forms a single undo step.
    if (FUndoStack != null) FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sSeriesLayering);
    int stop = SeriesListBox.Items.Count - 1;
    for (I = 0; I <= stop; I++)
      (SeriesListBox.Items.get_Objects(I) as RtSeries.TRtSeries).Layer = SeriesListBox.Items.Count - I - 1;
    if (FUndoStack != null) FUndoStack.StopGroup();
    RtGraph2D.TRtGraph2D TempGraph = FGraph;
    // For a coupled graph the notifications go to the graph that is the parent of its primary X
    // axis.
    if (TempGraph.IsCoupledGraph) TempGraph = TempGraph.PrimaryXAxis.Parent as RtGraph2D.TRtGraph2D;
    TempGraph.LegendsModified();
    TempGraph.Modified();
    // Child graphs of that graph are marked modified as well, so they repaint after the layer
    // change.
    if (TempGraph.HasChildGraphs)
    {
      int stop1 = TempGraph.FChildGraphs.Count - 1;
      for (I = 0; I <= stop1; I++)
        (TempGraph.FChildGraphs.get_Items(I) as RtGraph2D.TRtGraph2D).Modified();
    }
  }

  internal void CalcError(object Sender, Exception e)
  {
    // Errors are shown in the status bar with a beep, and ErrorTimer is enabled.
    ErrorStatus.SimpleText = e.Message;
    SysUtils.Beep();
    ErrorTimer.Enabled = true;
  }

  internal void TestSeriesItemHeight()
  {
    RtSeries.TRtSeries RtSer;
    int ItemHeight, I;
    // The item height is the largest of 20 and every series' GetItemHeight; an empty list gives
    // 20.
    ItemHeight = 20;
    int stop = SeriesListBox.Items.Count - 1;
    for (I = 0; I <= stop; I++)
     {
      RtSer = (RtSeries.TRtSeries)SeriesListBox.Items.get_Objects(I);
      if (ItemHeight < RtSer.GetItemHeight())
        ItemHeight = RtSer.GetItemHeight();
    }
    SeriesListBox.ItemHeight = ItemHeight;
  }

  internal void SetLabelGroupHeight()
  {
    // Bar series with extended label options get 120 when labelling from values, 90 when there are
    // no captions, 182 otherwise; every other case gets 90.
    if (FExtendedBarLabelOptions && FSelectedSeries is RtBars.TRtBars)
    {
      if (LabFromValueRadio.Checked)
        LabelGroup.Height = 120;
      else if (((RtBars.TRtBars)FSelectedSeries).Captions == null)
        LabelGroup.Height = 90;
      else LabelGroup.Height = 182;
    }
    else LabelGroup.Height = 90;
  }

  internal void CalcSetControls()
  {
    // Function Calculation range editing
    if (FSelectedSeries is RtFunctionSeries.TRtFunctionSeries)
    {
      RtFunctionSeries.TRtFunctionSeries RtSer;
      RtSer = (RtFunctionSeries.TRtFunctionSeries)FSelectedSeries;
      RangeCalcStartEdit.Value = RtSer.CalculationStart;
      RangeCalcStopEdit.Value = RtSer.CalculationStop;
      RangeDispStartEdit.Value = RtSer.DisplayStart;
      RangeDispStopEdit.Value = RtSer.DisplayStop;
      RangeCalcStartAutoCheck.Checked = RtSer.AutoStart;
      RangeCalcStopAutoCheck.Checked = RtSer.AutoStop;
      RangeDispStartAutoCheck.Checked = RtSer.DisplayAutoStart;
      RangeDispStopAutoCheck.Checked = RtSer.DisplayAutoStop;
      RangeCoupleCheck.Checked = RtSer.CoupleCalculationAndDisplay;
      CalcClipYCheck.Checked = RtSer.ClipYValues;
      // The four range edits show date-time values exactly when the series' X axis uses DateTime
      // scaling.
      RangeCalcStartEdit.AsDateTime = RtSer.XAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      RangeCalcStopEdit.AsDateTime = RtSer.XAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      RangeDispStartEdit.AsDateTime = RtSer.XAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      RangeDispStopEdit.AsDateTime = RtSer.XAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      // An edit is enabled when its bound is not automatic, or whenever interactive calculation
      // ranges are on.
      RangeCalcStartEdit.Enabled = !RtSer.AutoStart || FInteractiveCalculationRanges;
      RangeCalcStopEdit.Enabled = !RtSer.AutoStop || FInteractiveCalculationRanges;
      // Display bounds are also locked while calculation and display ranges are coupled, since
      // then the display range is not edited on its own.
      RangeDispStartEdit.Enabled = (!RtSer.DisplayAutoStart || FInteractiveCalculationRanges) && !RtSer.CoupleCalculationAndDisplay;
      RangeDispStopEdit.Enabled = (!RtSer.DisplayAutoStop || FInteractiveCalculationRanges) && !RtSer.CoupleCalculationAndDisplay;
      InteractiveDispRangeBtn.Enabled = ! RtSer.CoupleCalculationAndDisplay;
      // With coupled ranges the display-range button is released, and if the calculation button is
      // not down either, no range is being dragged, so the markers are hidden.
      if (RtSer.CoupleCalculationAndDisplay)
      {
        InteractiveDispRangeBtn.Down = false;
        if (FInteractiveCalculationRanges && !InteractiveCalcRangeBtn.Down)
        {
          if (FRangeMarker1 != null) FRangeMarker1.Visible = false;
          if (FRangeMarker2 != null) FRangeMarker2.Visible = false;
        }
      }
    }
  }

  internal void RangeMarkersToParent()
  {
    // The markers are created once, owned by the form, and later calls only re-attach them.
    if (FRangeMarker1 == null)
    {
      FRangeMarker1 = new RtMarkers.TRtVerticalMarker(this);
      FRangeMarker1.set_OnMarkerMoved(new TNotifyEvent(MarkerMoved));
      FRangeMarker1.Line.Width = 3;
      FRangeMarker1.ClipToData = false;
    }
    if (FRangeMarker2 == null)
    {
      FRangeMarker2 = new RtMarkers.TRtVerticalMarker(this);
      FRangeMarker2.set_OnMarkerMoved(new TNotifyEvent(MarkerMoved));
      FRangeMarker2.Line.Width = 3;
      FRangeMarker2.ClipToData = false;
    }
    // Both markers are visible only while one of the two interactive range buttons is down.
    FRangeMarker1.Visible = InteractiveCalcRangeBtn.Down || InteractiveDispRangeBtn.Down;
    FRangeMarker2.Visible = FRangeMarker1.Visible;
    // FSelectedSeries must be set here; the markers follow its X axis and are placed on FGraph.
    FRangeMarker1.XAxis = FSelectedSeries.XAxis;
    FRangeMarker2.XAxis = FSelectedSeries.XAxis;
    FRangeMarker1.Parent = FGraph;
    FRangeMarker2.Parent = FGraph;
    FRangeMarker1.BringToFront();
    FRangeMarker2.BringToFront();
  }

  internal void MarkerMoved(object Sender)
  {
    // FCanSet false means the markers are being placed by code, so the move is ignored.
    if (FCanSet)
    {
      RtFunctionSeries.TRtFunctionSeries TempFS = (RtFunctionSeries.TRtFunctionSeries)FSelectedSeries;
      double Start, Stop;
      // Start and Stop are taken as min and max so the markers may cross: markers at 8 and 3 give
      // Start 3 and Stop 8.
      Start = Borland.Vcl.Units.Math.Min(FRangeMarker1.X, FRangeMarker2.X);
      Stop = Borland.Vcl.Units.Math.Max(FRangeMarker1.X, FRangeMarker2.X);
      if (InteractiveCalcRangeBtn.Down)
      {
        if (Start != TempFS.CalculationStart)
        {
          // A calculation start at or before the series' XStart is stored as automatic; the stop
          // is treated the same against XStop.
          TempFS.AutoStart = Start <= TempFS.XStart;
          TempFS.CalculationStart = Start;
        }
        if (Stop != TempFS.CalculationStop)
        {
          TempFS.AutoStop = Stop >= TempFS.XStop;
          TempFS.CalculationStop = Stop;
        }
        // CalcUpdate reapplies the limits, and the markers are then moved to the stored values
        // with FCanSet false, so any OnMarkerMoved raised by these assignments is ignored.
        CalcUpdate();
        FCanSet = false;
        FRangeMarker1.X = TempFS.CalculationStart;
        FRangeMarker2.X = TempFS.CalculationStop;
        FCanSet = true;
      }
      // If both buttons are down both blocks run, and the markers end at the display range.
      if (InteractiveDispRangeBtn.Down)
      {
        if (Start != TempFS.DisplayStart)
        {
          // Unlike the calculation range, a dragged display bound always turns its automatic flag
          // off.
          TempFS.DisplayAutoStart = false;
          TempFS.DisplayStart = Start;
        }
        if (Stop != TempFS.DisplayStop)
        {
          TempFS.DisplayAutoStop = false;
          TempFS.DisplayStop = Stop;
        }
        CalcUpdate();
        FCanSet = false;
        FRangeMarker1.X = TempFS.DisplayStart;
        FRangeMarker2.X = TempFS.DisplayStop;
        FCanSet = true;
      }
    }
  }

  internal void UpdateFitControls()
  {
    int i;
    RtFitting.TRtFittedLine FitSer;
    FitSer = (RtFitting.TRtFittedLine)FSelectedSeries;
    // The scroll box holds two components per coefficient, a label then an edit, so a count
    // mismatch triggers a full rebuild.
    if (TComponentHelper.get_ComponentCount(FitVarsScroll) != (FitSer.Coefficients != null ? FitSer.Coefficients.Length : 0) * 2) CreateFitControls();
    else
    {
      int stop = (FitSer.Coefficients != null ? FitSer.Coefficients.Length : 0) - 1;
      for (i = 0; i <= stop; i++)
      {
        // Edits sit at the odd indices: coefficient 2 is at component 2 * 2 + 1 = 5.
        int I = i * 2 + 1;
        if (TComponentHelper.get_ComponentCount(FitVarsScroll) > I)
          ((RtFloatEdit.TRtDoubleEdit)TComponentHelper.get_Components(FitVarsScroll, I)).Value = FitSer.Coefficients[i];
      }
    }
  }

  internal void CreateFitControls()
  {
    int i;
    RtFloatEdit.TRtDoubleEdit FitVarEdit;
    TLabel FitVarLabel;
    RtFitting.TRtFittedLine FitSer;
    FitSer = (RtFitting.TRtFittedLine)FSelectedSeries;
    // Removing terms is disabled once the fit order is 0.
    MinusBtn.Enabled = FitSer.Order > 0;
    // Components are freed from the last index down, because freeing one removes it from the list
    // and shifts later indices.
    int stop1 = TComponentHelper.get_ComponentCount(this.FitVarsScroll) - 1;
    for (i = stop1; i >= 0; i--)
       TObjectHelper.Free(TComponentHelper.get_Components(this.FitVarsScroll, i));
    int stop2 = (FitSer.Coefficients != null ? FitSer.Coefficients.Length : 0) - 1;
    for (i = 0; i <= stop2; i++)
    {
      FitVarLabel = new TLabel(FitVarsScroll);
      FitVarLabel.AutoSize = false;
      FitVarLabel.Alignment = TAlignment.taRightJustify;
      FitVarLabel.Width = 52;
      // Rows are 20 pixels apart, with the label 4 pixels lower than its edit.
      FitVarLabel.Top = i * 20 + 4;
      // The caption is the lower-cased IndexToAlphabet(i + 1) of the coefficient followed by " =".
      FitVarLabel.Caption = SysUtils.LowerCase(RtStringFunctions.Units.RtStringFunctions.IndexToAlphabet(i + 1)) + " =";
      FitVarEdit = new RtFloatEdit.TRtDoubleEdit(FitVarsScroll);
      FitVarEdit.Width = 140;
      FitVarEdit.Left = 55;
      FitVarEdit.Top = i * 20;
      // Tag holds the coefficient index that FitVariableChanged writes to.
      FitVarEdit.Tag = i;
      FitVarEdit.Value = FitSer.Coefficients[i];
      // A value is committed on double click or when focus leaves the edit.
      FitVarEdit.OnDblClick = new TNotifyEvent(FitVariableChanged);
      FitVarEdit.OnExit = new TNotifyEvent(FitVariableChanged);
      FitVarLabel.Parent = FitVarsScroll;
      FitVarEdit.Parent = FitVarsScroll;
    }
  }

  internal void SetVecCombo(TComboBox ACombo, RtVectors.TRtCustomDoubleVector AVec)
  {
    // Index 0 stands for no vector and 1 for an indexer; any other vector is looked up by object,
    // giving -1 if it is not listed.
    if (AVec == null) ACombo.ItemIndex = 0;
    else
      if (AVec is RtVectors.TRtIndexer)
        ACombo.ItemIndex = 1;
      else  ACombo.ItemIndex = ACombo.Items.IndexOfObject(AVec);
  }

  internal void FitVariableChanged(object Sender)
  {
    // The undo entry for Coefficients is pushed before the array element at the edit's Tag is
    // overwritten in place.
    if (FUndoStack != null) FUndoStack.PushProperty(FSelectedSeries, RtLocalize.Units.RtLocalize.sFitCoeffs, "Coefficients");
    ((RtFitting.TRtFittedLine)FSelectedSeries).Coefficients[Convert.ToInt32((Sender as RtFloatEdit.TRtDoubleEdit).Tag)] = (Sender as RtFloatEdit.TRtDoubleEdit).Value;
  }

  internal void CalcUpdate()
  {
    RtFunctionSeries.TRtFunctionSeries RtSer;
    // The selected series must be a function series, or the cast throws; SetLimits runs before the
    // controls are refilled.
    RtSer = (RtFunctionSeries.TRtFunctionSeries)FSelectedSeries;
    RtSer.SetLimits();
    CalcSetControls();
  }

  internal void UpdateAxisControls()
  {
    if (FSelectedAxis != null)
    {
      // FCanSet is cleared and undo disabled while controls are filled, so change handlers fired
      // by these assignments record nothing; both are restored at the end.
      FCanSet = false;
      if (FUndoStack != null) FUndoStack.Enabled = false;
      AxVisibleCheck.Checked = FSelectedAxis.Visible;
      // The primary X and Y axes cannot be hidden from here.
      AxVisibleCheck.Enabled = !object.Equals(FSelectedAxis, FGraph.PrimaryXAxis) && !object.Equals(FSelectedAxis, FGraph.PrimaryYAxis);
      AxTwistedCheck.Checked = FSelectedAxis.Twisted;
      AxAutrangeCheck.Checked = FSelectedAxis.StartEnd == RtAxis.TRtAxisEnd.AutoRange;
      // The combos are indexed by enum ordinal, so their items must follow the TRtAxisEnd order.
      AxStartAutoCombo.ItemIndex = (int)FSelectedAxis.StartEnd;
      AxStopAutoCombo.ItemIndex = (int)FSelectedAxis.StopEnd;
      AxStartEdit.Value = FSelectedAxis.Start;
      // Start and stop edits are disabled for auto-range ends and for slave axes.
      AxStartEdit.Enabled = FSelectedAxis.StartEnd != RtAxis.TRtAxisEnd.AutoRange && !FSelectedAxis.IsSlaveAxis;
      AxStopEdit.Value = FSelectedAxis.Stop;
      AxStopEdit.Enabled = FSelectedAxis.StopEnd != RtAxis.TRtAxisEnd.AutoRange && !FSelectedAxis.IsSlaveAxis;
      AxSlitWidthEdit.Value = FSelectedAxis.MovingSlitWidth;
      AxSlitIncrementEdit.Value = FSelectedAxis.MovingSlitIncrement;
      AxStartEdit.AsDateTime = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      AxStopEdit.AsDateTime = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      AxSlitWidthEdit.AsTimeSpan = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;
      AxSlitIncrementEdit.AsTimeSpan = FSelectedAxis.Scaling == RtAxis.TRtAxisScaling.DateTime;

      AxCaptionVisibleCheck.Checked = FSelectedAxis.CaptionVisible;
      // Horizontal axes always show the caption as horizontal, and the box is disabled for them.
      AxCaptionHorizontalCheck.Checked = FSelectedAxis.Horizontal || FSelectedAxis.CaptionHorizontalOnVerticalAxis;
      AxCaptionHorizontalCheck.Enabled = !FSelectedAxis.Horizontal;
      AxCaptionEdit.Font = FSelectedAxis.CaptionFont;
      AxCaptionEdit.Caption = FSelectedAxis.Caption;
      AxCaptionEdit.Alignment = FSelectedAxis.CaptionAlignment;
      AxCaptionEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FSelectedAxis.CaptionColor);
      // The caption editor's background is the contrast colour for the caption colour, so the text
      // stays readable.
      AxCaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(AxCaptionEdit.Font.Color));
      AxCaptionColorPick.ActiveColor = FSelectedAxis.CaptionColor;
      AxCaptionLeftRadio.Checked = FSelectedAxis.CaptionAlignment == TAlignment.taLeftJustify;
      AxCaptionCenterRadio.Checked = FSelectedAxis.CaptionAlignment == TAlignment.taCenter;
      AxCaptionRightRadio.Checked = FSelectedAxis.CaptionAlignment == TAlignment.taRightJustify;

      AxScalingCombo.ItemIndex = (int)FSelectedAxis.Scaling;
      LabelsDistanceEdit.Value = FSelectedAxis.LabelDistanceFactor;
      AxShowNumbersCheck.Checked = FSelectedAxis.NumbersVisible;
      AxCaptionAngleEdit.Value = FSelectedAxis.RubricsAngle;
      AxScalingNumbersColorPick.ActiveColor = FSelectedAxis.NumbersColor;
      AxRubrixEdit.Font.Name = FSelectedAxis.Font.Name;
      AxRubrixEdit.Font.Style = FSelectedAxis.Font.Style;
      AxRubrixEdit.Font.Color = FSelectedAxis.Font.Color;
      AxRubrixEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround((TColor)(FSelectedAxis.NumbersColor)));
      // The rubric text is rebuilt by joining every rubric, each followed by "\r".
      AxRubrixEdit.Caption = "";
      {
        if (FSelectedAxis.Rubrics != null)
        {
          	int stop = FSelectedAxis.Rubrics.Count - 1;
            for (int i = 0; i <= stop; i++)
              AxRubrixEdit.Caption = AxRubrixEdit.Caption + FSelectedAxis.Rubrics.get_Strings(i) + "\r";
        }
      }
      // SetScalingGroup runs after Rubrics and Scaling are read, because it uses both to size the
      // panel.
      SetScalingGroup();
      AxLineColorPick.ActiveColor = FSelectedAxis.ForeColor;
      AxMajorTicksColorPick.ActiveColor = FSelectedAxis.MajorTickColor;
      AxMinorTicksColorPick.ActiveColor = FSelectedAxis.TickColor;
      AxLineWidthUpDown.Value = FSelectedAxis.AxisThicknes;
      AxMajorTicksWidthUpDown.Value = FSelectedAxis.MajorTickThicknes;
      AxMinorTicksWidthUpDown.Value = FSelectedAxis.TickThicknes;
      AxMajorTicksLengthUpDown.Value = FSelectedAxis.MajorTickLength;
      AxMinorTicksLengthUpDown.Value = FSelectedAxis.TickLength;
      AxAutoPartCheck.Checked = FSelectedAxis.AutoTickParts;
      // Automatic tick parts are offered only for scaling modes ordered before Seconds.
      AxAutoPartCheck.Enabled = FSelectedAxis.Scaling < RtAxis.TRtAxisScaling.Seconds;
      AxMajorTicksPartEdit.Enabled = !FSelectedAxis.AutoTickParts;
      AxMinorTicksPartEdit.Enabled = !FSelectedAxis.AutoTickParts;
      AxNumbersPartEdit.Enabled = !FSelectedAxis.AutoTickParts;
      AxMajorTicksPartEdit.Value = FSelectedAxis.MajorTickPart;
      AxMinorTicksPartEdit.Value = FSelectedAxis.TickPart;
      AxNumbersPartEdit.Value = FSelectedAxis.LabelPart;
      AxTicksToCaptionRadio.Checked = !FSelectedAxis.TicksPointToData;
      AxTicksToDataRadio.Checked = FSelectedAxis.TicksPointToData;
      AxEndRoundingCombo.ItemIndex = (int)FSelectedAxis.EndRounding;
      ArrPointCheck.Checked = FSelectedAxis.ArrowPoint.Visible;
      ArrPointHeightUpDown.Value = FSelectedAxis.ArrowPoint.PointHeight;
      ArrPointLengthUpDown.Value = FSelectedAxis.ArrowPoint.PointLength;
      ArrPointInnerUpDown.Value = FSelectedAxis.ArrowPoint.InnerLength;
      AxDistanceAxisDataUpDown.Value = FSelectedAxis.DistanceValuesAxis;
      AxDistanceNumbersAxisUpDown.Value = FSelectedAxis.DistanceAxisLabels;
      AxDistanceExtraExponentUpDown.Value = FSelectedAxis.DistanceAxisExtraExponent;
      AxDistanceCaptionNumbersUpDown.Value = FSelectedAxis.DistanceNumbersCaption;
      AxDistanceToBorderUpDown.Value = FSelectedAxis.DistanceToBorder;
      // Slave options need extended axis options, exactly one selected axis, and a non-primary
      // axis.
      AxSlaveOptionsGroup.Visible = FExtendedAxisOptions && AxesList.SelCount == 1 && !object.Equals(FSelectedAxis, FGraph.PrimaryXAxis) && !object.Equals(FSelectedAxis, FGraph.PrimaryYAxis);
      if (AxSlaveOptionsGroup.Visible)
      {
        AxSlaveOptionsGroup.Top = AxDistancesGroup.Top + AxDistancesGroup.Height + 5;
        MasterAxisCombo.Items.Clear();
        // Item 0 means not a slave; candidate masters are the other listed axes with the same
        // orientation, each added with the caption "M".
        MasterAxisCombo.Items.AddObject(RtLocalize.Units.RtLocalize.sNotASlave, null);
        {
          int stop = AxesList.Items.Count - 1;
          for (int i = 0; i <= stop; i++)
          {
            RtAxis.TRtAxis TempAxis;
            TempAxis = (RtAxis.TRtAxis)(AxesList.Items.get_Objects(i));
            if (TempAxis.Horizontal == FSelectedAxis.Horizontal && !object.Equals(AxesList.Items.get_Objects(i), FSelectedAxis))
            {
              MasterAxisCombo.Items.AddObject("M", AxesList.Items.get_Objects(i));
            }
          }
        }
        // A non-slave axis, or a slave without a master, selects item 0; a master not in the list
        // gives -1.
        if (FSelectedAxis.IsSlaveAxis)
        {
          if (FSelectedAxis.MasterAxis == null) MasterAxisCombo.ItemIndex = 0;
          else MasterAxisCombo.ItemIndex = MasterAxisCombo.Items.IndexOfObject(FSelectedAxis.MasterAxis);
        }
        else
          MasterAxisCombo.ItemIndex = 0;
        SlaveOffsetEdit.Value = FSelectedAxis.SlaveOffset;
        SlaveSlopeEdit.Value = FSelectedAxis.SlaveSlope;
      }
      // The scaling and range settings of a slave axis are locked.
      AxScalingCombo.Enabled = !FSelectedAxis.IsSlaveAxis;
      AxAutrangeCheck.Enabled = !FSelectedAxis.IsSlaveAxis;
      AxStartAutoCombo.Enabled = !FSelectedAxis.IsSlaveAxis;
      AxStopAutoCombo.Enabled = !FSelectedAxis.IsSlaveAxis;
      SetMovingSlitEdits();
      FCanSet = true;
      if (FUndoStack != null) FUndoStack.Enabled = true;
  	}
  }
}
}
