/*
 * Event handlers for an editor form that copy values from its controls onto chart axes and series.
 * The axis handlers go through every selected entry of AxesList, cast the object stored with it to
 * TRtAxis and assign the control's value. When FUndoStack exists, most of them wrap that loop in
 * StartGroup/StopGroup with a localized caption, so a change to several axes is undone as one
 * step. The series handlers write to FSelectedSeries and cast it to the series type that the
 * control edits. Most handlers do nothing unless FCanSet is true, and the form clears FCanSet
 * while it sets controls itself, so that those programmatic changes are not written back.
 */
namespace RtGraphEdit {

using System; using System.Drawing;
using System.Collections; using System.ComponentModel;
using Borland.Vcl; using RtAxis;

using RtSeries; using RtVectors;
using RtOHLC; using RtBubbles; using RtArrows;
using RtFunctionSeries;
using RtInterpolationCalculations; using RtInterpolation;
using RtFitting;

using System.Collections.Generic; using System.Drawing.Printing;
public partial class TGraphEdit : TForm {

/// <summary>
/// The picker's colour goes to TickColor, the minor-tick colour, and is applied to every selected
/// axis rather than only FSelectedAxis. If no axis is selected, an empty undo group is still opened
/// and closed.
/// </summary>
public void AxMinorTicksColorPickChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTickColor"));
 // The index runs from 0 to Count-1, and get_Selected filters the entries. The hard cast throws
 // InvalidCastException if a selected entry holds anything other than a TRtAxis, so the list must
 // carry only axes.
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).TickColor = AxMinorTicksColorPick.ActiveColor;
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxLineWidthUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisThicknes"));
 // The up-down value is narrowed to float because the axis stores thicknesses as float; for
 // example, 1.5 becomes 1.5f.
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).AxisThicknes =(float)(AxLineWidthUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxMajorTicksWidthUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMajorTickThicknes"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).MajorTickThicknes =(float)(AxMajorTicksWidthUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxMinorTicksWidthUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTickThicknes"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).TickThicknes =(float)(AxMinorTicksWidthUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxMajorTicksLengthUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisMajorTickLength"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).MajorTickLength =(float)(AxMajorTicksLengthUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxMinorTicksLengthUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTickLength"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).TickLength =(float)(AxMinorTicksLengthUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

/// <summary>
/// After the flag is set on every selected axis, the three part edits are enabled only when
/// automatic parts are off. Their values are then re-read from FSelectedAxis, so they show what
/// that axis reports after the change. They do not show the values of the other selected axes.
/// </summary>
public void AxAutoPartCheckClick(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisAutoTickParts"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).AutoTickParts = AxAutoPartCheck.Checked;
 if(FUndoStack!=null) FUndoStack.StopGroup();
 // The state is read back from FSelectedAxis rather than from the check box, so the enabled state
 // follows that axis's AutoTickParts.
 AxMajorTicksPartEdit.Enabled = !FSelectedAxis.AutoTickParts;
 AxMinorTicksPartEdit.Enabled = !FSelectedAxis.AutoTickParts;
 AxNumbersPartEdit.Enabled = !FSelectedAxis.AutoTickParts;
 AxMajorTicksPartEdit.Value = FSelectedAxis.MajorTickPart;
 AxMinorTicksPartEdit.Value = FSelectedAxis.TickPart;
 AxNumbersPartEdit.Value = FSelectedAxis.LabelPart; }
}

/// <summary>
/// The value comes from AxTicksToDataRadio.Checked whatever the Sender is, so both radios of the
/// pair can share this handler and still store the same result.
/// </summary>
public void AxTicksPointToClick(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisTicksPointToData"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).TicksPointToData = AxTicksToDataRadio.Checked;
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

/// <summary>
/// ItemIndex is cast through byte straight to TRtAxisEndRounding, so the combo's items must follow
/// the enum's declaration order (index 0 is the first member). No undo group is opened here.
/// </summary>
public void AxEndRoundingComboSelect(System.Object Sender) {
 int I;
 if(FCanSet) {
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).EndRounding =(TRtAxisEndRounding)(byte)(AxEndRoundingCombo.ItemIndex); }
}

public void ArrPointCheckClick(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowVisible"));
 // The arrow settings live on each axis's ArrowPoint sub-object, so each handler from here to the
 // distance settings writes through that object.
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).ArrowPoint.Visible = ArrPointCheck.Checked;
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void ArrPointHeightUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowPointHeight"));
 // PointHeight, PointLength and InnerLength in the next handlers all take the up-down value
 // narrowed to float.
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).ArrowPoint.PointHeight =(float)(ArrPointHeightUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void ArrPointLengthUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowPointLength"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).ArrowPoint.PointLength =(float)(ArrPointLengthUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void ArrPointInnerUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowInnerLength"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).ArrowPoint.InnerLength =(float)(ArrPointInnerUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxDistanceAxisDataUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisDistanceValuesAxis"));
 // The distance handlers follow the same group-and-loop pattern. Each one sets a single float
 // spacing property on every selected axis.
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).DistanceValuesAxis =(float)(AxDistanceAxisDataUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxDistanceNumbersAxisUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisDistanceAxisLabels"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).DistanceAxisLabels =(float)(AxDistanceNumbersAxisUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxDistanceExtraExponentUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisDistanceAxisExtraExponent"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).DistanceAxisExtraExponent =(float)(AxDistanceExtraExponentUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxDistanceCaptionNumbersUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisDistanceNumbersCaption"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).DistanceNumbersCaption =(float)(AxDistanceCaptionNumbersUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void AxDistanceToBorderUpDownValueChanged(System.Object Sender) {
 int I;
 if(FCanSet) {
 if(FUndoStack!=null) FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisDistanceToBorder"));
 for(I=0; I<=AxesList.Items.Count-1; I++) if(AxesList.get_Selected(I)) ((TRtAxis)AxesList.Items.get_Objects(I)).DistanceToBorder =(float)(AxDistanceToBorderUpDown.Value);
 if(FUndoStack!=null) FUndoStack.StopGroup(); }
}

public void MasterAxisComboSelect(System.Object Sender) {
 // Only FSelectedAxis is changed, even when several axes are selected, and no undo group is used.
 // The `as` cast yields null for an entry whose stored object is null or is not a TRtAxis, so such
 // an entry clears the master axis.
 if(FCanSet) FSelectedAxis.MasterAxis = MasterAxisCombo.Items.get_Objects(MasterAxisCombo.ItemIndex) as TRtAxis;
}

public void AssXComboSelect(System.Object Sender) {
 // The series' X axis is taken from the object stored with the chosen entry. An entry without a
 // TRtAxis object sets XAxis to null.
 if(FCanSet) FSelectedSeries.XAxis = AssXCombo.Items.get_Objects(AssXCombo.ItemIndex) as TRtAxis;
}

public void AssYComboSelect(System.Object Sender) {
 // This mirrors AssXComboSelect for the Y axis of FSelectedSeries.
 if(FCanSet) FSelectedSeries.YAxis = AssYCombo.Items.get_Objects(AssYCombo.ItemIndex) as TRtAxis;
}

public void AssXDataComboSelect(System.Object Sender) {
 if(FCanSet) {
 // Indices 0 and 1 are both fixed entries that clear XData. Only from index 2 onward does an entry
 // carry a vector.
 if(AssXDataCombo.ItemIndex<=1) FSelectedSeries.XData = null;
 else FSelectedSeries.XData = AssXDataCombo.Items.get_Objects(AssXDataCombo.ItemIndex) as TRtCustomDoubleVector;
 // FCanSet is cleared while both combos are refreshed, so the ItemIndex changes made by
 // SetVecCombo do not re-enter these select handlers and write back. Both combos are re-read from
 // the series so that each shows what the series actually holds after the assignment.
 FCanSet = false;
 SetVecCombo(AssXDataCombo, FSelectedSeries.XData);
 SetVecCombo(AssYDataCombo, FSelectedSeries.YData);
 FCanSet = true; }
}

public void AssYDataComboSelect(System.Object Sender) {
 if(FCanSet) {
 // This mirrors the X case: indices 0 and 1 clear YData, and the combos are then refreshed with
 // FCanSet off.
 if(AssYDataCombo.ItemIndex<=1) FSelectedSeries.YData = null;
 else FSelectedSeries.YData = AssYDataCombo.Items.get_Objects(AssYDataCombo.ItemIndex) as TRtCustomDoubleVector;
 FCanSet = false;
 SetVecCombo(AssXDataCombo, FSelectedSeries.XData);
 SetVecCombo(AssYDataCombo, FSelectedSeries.YData);
 FCanSet = true; }
}

public void AssWeightComboSelect(System.Object Sender) {
 TRtFunctionSeries Temp;
 if(FCanSet) {
 // The hard cast throws InvalidCastException unless the selected series is a TRtFunctionSeries, so
 // this combo may only act while such a series is selected.
 Temp =(TRtFunctionSeries)FSelectedSeries;
 // Here only index 0 is a "none" entry, unlike the two fixed entries of the X/Y data combos.
 if(AssWeightCombo.ItemIndex==0) Temp.Weight = null;
 else Temp.Weight = AssWeightCombo.Items.get_Objects(AssWeightCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssRadiusComboSelect(System.Object Sender) {
 TRtBubbles Temp;
 if(FCanSet) {
 // RadiusData exists only on TRtBubbles; index 0 removes the radius vector.
 Temp =(TRtBubbles)FSelectedSeries;
 if(AssRadiusCombo.ItemIndex==0) Temp.RadiusData = null;
 else Temp.RadiusData = AssRadiusCombo.Items.get_Objects(AssRadiusCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssArrowXComboSelect(System.Object Sender) {
 TRtArrows Temp;
 if(FCanSet) {
 // The arrow handlers cast to TRtArrows and set the per-point DeltaX or DeltaY vector. Index 0
 // clears it.
 Temp =(TRtArrows)FSelectedSeries;
 if(AssArrowXCombo.ItemIndex==0) Temp.DeltaX = null;
 else Temp.DeltaX = AssArrowXCombo.Items.get_Objects(AssArrowXCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssArrowYComboSelect(System.Object Sender) {
 TRtArrows Temp;
 if(FCanSet) {
 Temp =(TRtArrows)FSelectedSeries;
 if(AssArrowYCombo.ItemIndex==0) Temp.DeltaY = null;
 else Temp.DeltaY = AssArrowYCombo.Items.get_Objects(AssArrowYCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssOpenComboSelect(System.Object Sender) {
 TRtCustomOHLC Temp;
 if(FCanSet) {
 // Each of the four OHLC handlers casts to TRtCustomOHLC and assigns one of the Open, High, Low or
 // Close vectors, with index 0 meaning none.
 Temp =(TRtCustomOHLC)FSelectedSeries;
 if(AssOpenCombo.ItemIndex==0) Temp.OpenData = null;
 else Temp.OpenData = AssOpenCombo.Items.get_Objects(AssOpenCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssHighComboSelect(System.Object Sender) {
 TRtCustomOHLC Temp;
 if(FCanSet) {
 Temp =(TRtCustomOHLC)FSelectedSeries;
 if(AssHighCombo.ItemIndex==0) Temp.HighData = null;
 else Temp.HighData = AssHighCombo.Items.get_Objects(AssHighCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssLowComboSelect(System.Object Sender) {
 TRtCustomOHLC Temp;
 if(FCanSet) {
 Temp =(TRtCustomOHLC)FSelectedSeries;
 if(AssLowCombo.ItemIndex==0) Temp.LowData = null;
 else Temp.LowData = AssLowCombo.Items.get_Objects(AssLowCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssCloseComboSelect(System.Object Sender) {
 TRtCustomOHLC Temp;
 if(FCanSet) {
 Temp =(TRtCustomOHLC)FSelectedSeries;
 if(AssCloseCombo.ItemIndex==0) Temp.CloseData = null;
 else Temp.CloseData = AssCloseCombo.Items.get_Objects(AssCloseCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssErrXPlusComboSelect(System.Object Sender) {
 TRtPointWithErrorSeries Temp;
 if(FCanSet) {
 // The four error handlers cast to TRtPointWithErrorSeries and each set one error vector (X
 // plus/minus, Y plus/minus). Index 0 clears that vector.
 Temp =(TRtPointWithErrorSeries)FSelectedSeries;
 if(AssErrXPlusCombo.ItemIndex==0) Temp.DeltaXPlus = null;
 else Temp.DeltaXPlus = AssErrXPlusCombo.Items.get_Objects(AssErrXPlusCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssErrXMinusComboSelect(System.Object Sender) {
 TRtPointWithErrorSeries Temp;
 if(FCanSet) {
 Temp =(TRtPointWithErrorSeries)FSelectedSeries;
 if(AssErrXMinusCombo.ItemIndex==0) Temp.DeltaXMinus = null;
 else Temp.DeltaXMinus = AssErrXMinusCombo.Items.get_Objects(AssErrXMinusCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssErrYPlusComboSelect(System.Object Sender) {
 TRtPointWithErrorSeries Temp;
 if(FCanSet) {
 Temp =(TRtPointWithErrorSeries)FSelectedSeries;
 if(AssErrYPlusCombo.ItemIndex==0) Temp.DeltaYPlus = null;
 else Temp.DeltaYPlus = AssErrYPlusCombo.Items.get_Objects(AssErrYPlusCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void AssErrYMinusComboSelect(System.Object Sender) {
 TRtPointWithErrorSeries Temp;
 if(FCanSet) {
 Temp =(TRtPointWithErrorSeries)FSelectedSeries;
 if(AssErrYMinusCombo.ItemIndex==0) Temp.DeltaYMinus = null;
 else Temp.DeltaYMinus = AssErrYMinusCombo.Items.get_Objects(AssErrYMinusCombo.ItemIndex) as TRtCustomDoubleVector; }
}

public void IterationsEditValueChanged(System.Object Sender) {
 TRtFittedLine Temp;
 if(FCanSet) {
 Temp =(TRtFittedLine)FSelectedSeries;
 // The iteration count is copied straight from the edit; no range is enforced here.
 Temp.Iterations = IterationsEdit.Value; }
}

public void OptimizeVarianceRadioClick(System.Object Sender) {
 TRtFittedLine Temp;
 if(FCanSet) {
 Temp =(TRtFittedLine)FSelectedSeries;
 // The value comes from OptimizeVarianceRadio.Checked whatever the Sender is, so a paired radio
 // can share this handler.
 Temp.DoCovariance = OptimizeVarianceRadio.Checked; }
}

public void ExpressionEditDblClick(System.Object Sender) {
 TRtFittedLine Temp;
 string OldExpression;
 if(FCanSet) {
 Temp =(TRtFittedLine)FSelectedSeries;
 // In designer mode the expression is only stored, and the fit controls are not rebuilt.
 if(FAsDesigner) Temp.Expression = ExpressionEdit.Text;
 else {
 // The old expression is kept so it can be put back if the new one fails.
 OldExpression = Temp.Expression;
 try {
 // If the setter or CreateFitControls throws, the catch shows the exception message and restores
 // the previous expression.
 Temp.Expression = ExpressionEdit.Text;
 FCanSet = false;
 // FCanSet is off while the fit controls are rebuilt, so the values they are given do not trigger
 // write-back handlers.
 CreateFitControls();
 FCanSet = true;
} catch(System.Exception E) {
 Borland.Vcl.Units.Dialogs.ShowMessage(System.Convert.ToString(E.Message));
 Temp.Expression = OldExpression;
 }
 }
}}

public void SomeEditReturnPress(System.Object Sender, ref char Key) {
 // A carriage return (Enter) runs the edit's OnDblClick. Enter therefore commits the same way a
 // double-click does for the DblClick handlers in this file. Sender must be a TEdit with
 // OnDblClick assigned, or the call throws NullReferenceException.
 if(Key=='\r') (Sender as TEdit).OnDblClick(Sender);
}

public void MinusBtnClick(System.Object Sender) {
 TRtFittedLine Temp;
 if(FCanSet) {
 Temp =(TRtFittedLine)FSelectedSeries;
 // Order is never lowered below 0. At 0 the click does nothing, and the controls are not rebuilt.
 if(Temp.Order>0) {
 Temp.Order = Temp.Order-1;
 CreateFitControls();
 }
 }
}

public void PlusBtnClick(System.Object Sender) {
 TRtFittedLine Temp;
 if(FCanSet) {
 Temp =(TRtFittedLine)FSelectedSeries;
 // No upper bound is applied here. The fit controls are rebuilt so that their number matches the
 // new order.
 Temp.Order = Temp.Order+1;
 CreateFitControls(); }
}

public void DoFitBtnClick(System.Object Sender) {
 TRtFittedLine Temp;
 int I;
 if(FCanSet) {
 Temp =(TRtFittedLine)FSelectedSeries;
 // A fit runs only when Order is above 0, so a series with no parameters is never calculated.
 if(Temp.Order>0) {
 Temp.Calculate();
 // FCanSet is cleared while the edits are filled, so their value changes do not write the
 // coefficients back to the series.
 FCanSet = false;
 // Each TRtDoubleEdit inside FitVarsScroll carries its coefficient index in Tag. For example, an
 // edit with Tag 2 receives Coefficients[2]. Other child components are skipped by the type test.
 for(I=0; I<=TComponentHelper.get_ComponentCount(FitVarsScroll)-1; I++) if(TComponentHelper.get_Components(FitVarsScroll, I) is RtFloatEdit.TRtDoubleEdit) (TComponentHelper.get_Components(FitVarsScroll, I) as RtFloatEdit.TRtDoubleEdit).Value = Temp.Coefficients[System.Convert.ToInt32((TComponentHelper.get_Components(FitVarsScroll, I) as RtFloatEdit.TRtDoubleEdit).Tag)];
 FCanSet = true; }
 }
}

public void IntMethComboSelect(System.Object Sender) {
 TRtInterpolation Temp;
 if(FCanSet) {
 Temp =(TRtInterpolation)FSelectedSeries;
 // ItemIndex is cast through byte to TRtInterpolationMethod, so the combo order must match the
 // enum order.
 Temp.InterpolationMethod =(TRtInterpolationMethod)(byte)(IntMethCombo.ItemIndex);
 // Choosing ApproximativeSpline turns point smoothing off on the series. The visibility lines
 // below then show the weight edit and hide the smoothing controls.
 if(Temp.InterpolationMethod==TRtInterpolationMethod.ApproximativeSpline) Temp.SmoothPoints = false;
 // The weight label decides the rest: the weight edit follows it, and the smoothing edit and check
 // take the opposite state. For example, a method other than ApproximativeSpline hides the weight
 // pair and shows the smoothing pair.
 IntWeightLab.Visible = Temp.InterpolationMethod==TRtInterpolationMethod.ApproximativeSpline;
 IntWeightEdit.Visible = IntWeightLab.Visible;
 IntSmoothEdit.Visible = !IntWeightLab.Visible;
 IntSmoothCheck.Visible = IntSmoothEdit.Visible;
 }}

public void IntSmoothCheckClick(System.Object Sender) {
 TRtInterpolation Temp;
 if(FCanSet) {
 Temp =(TRtInterpolation)FSelectedSeries;
 // This only toggles SmoothPoints. Choosing ApproximativeSpline again in IntMethCombo resets it to
 // false.
 Temp.SmoothPoints = IntSmoothCheck.Checked;
}}

public void IntSmoothEditDblClick(System.Object Sender) {
 TRtInterpolation Temp;
 if(FCanSet) {
 Temp =(TRtInterpolation)FSelectedSeries;
 // SmoothingRange is taken from the edit on double-click, or on Enter through SomeEditReturnPress,
 // and not on every keystroke.
 Temp.SmoothingRange = IntSmoothEdit.Value;
}}

public void IntWeightEditDblClick(System.Object Sender) {
 TRtInterpolation Temp;
 if(FCanSet) {
 Temp =(TRtInterpolation)FSelectedSeries;
 // ElasticityFactor is committed the same way. Its edit is visible only while ApproximativeSpline
 // is the chosen method.
 Temp.ElasticityFactor = IntWeightEdit.Value;
}}
}}
