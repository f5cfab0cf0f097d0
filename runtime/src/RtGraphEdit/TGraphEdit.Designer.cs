using Borland.Vcl.Types;
using Borland.Delphi.System;
using Borland.Vcl;
using RtBars;
using RtOHLC;
using RtStyles;

namespace RtGraphEdit
{
	public partial class TGraphEdit : Borland.Vcl.TForm
	{
		internal void UpdateSeriesGroups()
		{
			int top;
			RtFitting.TRtFittedLine fittedLine;
			
			SeriesStylesGroup.Height = 22;
			SeriesPropertiesScroll.VertScrollBar.Position = 0;
			LineStylesPanel.Visible = false;
			AreaStylesPanel.Visible = false;
			SymbolStylesPanel.Visible = false;
			ErrorStylesPanel.Visible = false;
			ArrowPointPanel.Visible = false;
			BandPanel.Visible = false;
			BarsPanel.Visible = false;
			LabelGroup.Visible = false;
			OHLCPanel.Visible = false;
			CandleStickPanel.Visible = false;
			BubblePanel.Visible = false;
			CalculationsGroup.Visible = false;
			CalcLinRegGroup.Visible = false;
			CalcPolinomialGroup.Visible = false;
			CalcInterpolationGroup.Visible = false;
			CalcFitGroup.Visible = false;
			CalcMovingAverageGroup.Visible = false;
			AssignmentsGroup.Visible = false;
			OutliersPanel.Visible = false;
			
			if (FSelectedSeries is RtSeries.TRtLineSeries || FSelectedSeries is RtArrows.TRtArrows || FSelectedSeries is RtOHLC.TRtOHLC || FSelectedSeries is RtOHLC.TRtCandleSticks)
			{
				LineStylesPanel.Visible = true;
				LineStylesPanel.Top = 0;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + LineStylesPanel.Height;
				SeriesLineWidthUpDown.Enabled = true;
			}
			
			if (FSelectedSeries is RtSeries.TRtLineSeries || FSelectedSeries is RtOHLC.TRtOHLC)
			{
				AreaStylesPanel.Visible = true;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + AreaStylesPanel.Height;
				AreaStylesPanel.Top = SeriesStylesGroup.Height;
				AreaBackColorPick.Enabled = true;
				SeriesHatchStyles.Enabled = true;
			}
			
			if (FSelectedSeries is RtSeries.TRtLineSeries && BandToCombo.Items.Count > 1)
			{
				BandPanel.Visible = true;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + BandPanel.Height;
				BandPanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FSelectedSeries is RtSeries.TRtPointSeries)
			{
				SymbolStylesPanel.Visible = true;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + SymbolStylesPanel.Height;
				SymbolStylesPanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FSelectedSeries is RtSeries.TRtPointWithErrorSeries)
			{
				ErrorStylesPanel.Visible = true;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + ErrorStylesPanel.Height;
				ErrorStylesPanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FSelectedSeries is RtArrows.TRtArrows)
			{
				ArrowPointPanel.Visible = true;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + ArrowPointPanel.Height;
				ArrowPointPanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FSelectedSeries is RtBars.TRtBars)
			{
				BarsPanel.Visible = true;
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + BarsPanel.Height;
				BarsPanel.Top = SeriesStylesGroup.Height;
				SetLabelGroupHeight();
			}
			
			if (FSelectedSeries is RtOHLC.TRtOHLC)
			{
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + OHLCPanel.Height;
				OHLCPanel.Visible = true;
				OHLCPanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FSelectedSeries is RtOHLC.TRtCandleSticks)
			{
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + CandleStickPanel.Height;
				CandleStickPanel.Visible = true;
				CandleStickPanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FSelectedSeries is RtBubbles.TRtBubbles)
			{
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + BubblePanel.Height;
				BubblePanel.Visible = true;
				BubblePanel.Top = SeriesStylesGroup.Height;
			}
			
			if (FShowOutliersSupport == true)
			{
				SeriesStylesGroup.Height = SeriesStylesGroup.Height + OutliersPanel.Height;
				OutliersPanel.Visible = true;
				OutliersPanel.Top = SeriesStylesGroup.Height;
			}
			
			top = SeriesStylesGroup.Top + SeriesStylesGroup.Height + 5;
			
			if (FSelectedSeries is RtBars.TRtBars)
			{
				LabelGroup.Top = top;
				top = LabelGroup.Top + LabelGroup.Height + 5;
				LabelGroup.Visible = true;
				SetLabelGroupHeight();
			}
			
			InteractiveCalcRangeBtn.Down = false;
			InteractiveDispRangeBtn.Down = false;
			
			if (FRangeMarker1 != null)
			{
				FRangeMarker1.Visible = false;
			}
			
			if (FRangeMarker2 != null)
			{
				FRangeMarker2.Visible = false;
			}
			
			if (FSelectedSeries is RtFunctionSeries.TRtFunctionSeries)
			{
				InteractiveCalcRangeBar.Visible = FInteractiveCalculationRanges;
				InteractiveDispRangeBar.Visible = FInteractiveCalculationRanges;
				RangeCalcStartAutoCheck.Visible = !FInteractiveCalculationRanges;
				RangeCalcStopAutoCheck.Visible = !FInteractiveCalculationRanges;
				RangeDispStartAutoCheck.Visible = !FInteractiveCalculationRanges;
				RangeDispStopAutoCheck.Visible = !FInteractiveCalculationRanges;
				
				if (FInteractiveCalculationRanges == true)
				{
					RangeMarkersToParent();
				}
				
				CalculationsGroup.Top = top;
				top = CalculationsGroup.Top + CalculationsGroup.Height + 5;
				CalculationsGroup.Visible = true;
				
				if (FSelectedSeries is RtLinearRegression.TRtLinearRegression)
				{
					CalcLinRegGroup.Top = top;
					top = CalcLinRegGroup.Top + CalcLinRegGroup.Height + 5;
					CalcLinRegGroup.Visible = true;
				}
				
				if (FSelectedSeries is RtPolynomial.TRtPolynomial)
				{
					CalcPolinomialGroup.Top = top;
					top = CalcPolinomialGroup.Top + CalcPolinomialGroup.Height + 5;
					CalcPolinomialGroup.Visible = true;
				}
				
				if (FSelectedSeries is RtInterpolation.TRtInterpolation)
				{
					CalcInterpolationGroup.Top = top;
					top = CalcInterpolationGroup.Top + CalcInterpolationGroup.Height + 5;
					CalcInterpolationGroup.Visible = true;
				}
				
				if (FSelectedSeries is RtMovingAverage.TRtMovingAverage)
				{
					CalcMovingAverageGroup.Top = top;
					top = CalcMovingAverageGroup.Top + CalcMovingAverageGroup.Height;
					CalcMovingAverageGroup.Visible = true;
				}
				
				if (FSelectedSeries is RtFitting.TRtFittedLine)
				{
					fittedLine = FSelectedSeries as RtFitting.TRtFittedLine;
					CalcFitGroup.Height = 22 + FitIteraPanel.Height + FitPanel.Height;
					if (fittedLine.FromExpression())
					{
						ExpressionPanel.Visible = true;
						CalcFitGroup.Height = CalcFitGroup.Height + ExpressionPanel.Height;
					}
					else
					{
						ExpressionPanel.Visible = false;
					}
					
					PlusBtn.Visible = FAsDesigner;
					MinusBtn.Visible = FAsDesigner;
					DoFitBtn.Visible = !FAsDesigner;
					OptimizeVarianceRadio.Visible = FShowFitCovariance;
					OptimizeCovarianceRadio.Visible = FShowFitCovariance;
					CalcFitGroup.Top = top;
					top = CalcFitGroup.Top + CalcFitGroup.Height;
					CalcFitGroup.Visible = true;
				}
			}
			
			if (FAsDesigner)
			{
				if (FSelectedSeries is RtOHLC.TRtCustomOHLC)
				{
					XYDataAssignPanel.Height = 24;
				}
				else
				{
					XYDataAssignPanel.Height = 48;
				}
				AssignmentsGroup.Height = 22 + XYAxAssignPanel.Height + XYDataAssignPanel.Height;
				WeightAssignPanel.Visible = FSelectedSeries is RtFunctionSeries.TRtFunctionSeries;
				RadiusAssignPanel.Visible = FSelectedSeries is RtBubbles.TRtBubbles;
				ArrowDeltaPanel.Visible = FSelectedSeries is RtArrows.TRtArrows;
				AssignOHLCPanel.Visible = FSelectedSeries is RtOHLC.TRtCustomOHLC;
				AssignErrorsPanel.Visible = FSelectedSeries is RtSeries.TRtPointWithErrorSeries;
				
				if (FSelectedSeries is RtFunctionSeries.TRtFunctionSeries)
				{
					AssignmentsGroup.Height = AssignmentsGroup.Height + WeightAssignPanel.Height;
				}
				
				if (FSelectedSeries is RtBubbles.TRtBubbles)
				{
					AssignmentsGroup.Height = AssignmentsGroup.Height + RadiusAssignPanel.Height;
				}
				
				if (FSelectedSeries is RtArrows.TRtArrows)
				{
					AssignmentsGroup.Height = AssignmentsGroup.Height + ArrowDeltaPanel.Height;
				}
				
				if (FSelectedSeries is RtOHLC.TRtCustomOHLC)
				{
					AssignmentsGroup.Height = AssignmentsGroup.Height + AssignOHLCPanel.Height;
				}
				
				if (FSelectedSeries is RtSeries.TRtPointWithErrorSeries)
				{
					AssignmentsGroup.Height = AssignmentsGroup.Height + AssignErrorsPanel.Height;
				}
				
				AssignmentsGroup.Top = top;
				AssignmentsGroup.Visible = true;
			}
		}
	}
}
