/*
 * Fits a weighted straight line y = Slope·x + Offset through the valid points of the inherited
 * data, optionally on log10-scaled axes. Either the caller's Offset is held fixed and only the
 * slope is fitted, or both are fitted. Calculate limits the index count to the shortest vector and
 * accumulates weighted sums in several passes over the IsValid points. It then derives averages,
 * variances, slope, the residual sum, Probability as 1 − residuals / total y spread, and error
 * estimates. Every sum goes through CheckFinite; some catch blocks turn a failure into fallback
 * results, and others rethrow it as not enough data.
 */
using System;
using Borland.Delphi;
using RtFunctionSeries;

namespace RtLinearRegression
{
	[TUnitName("RtLinearRegression")]
	public class TRtLinearRegressionCalculation: TRtCalculation
	{
		// calculation outputs
		public double Slope;
		public double DeltaSlope;
		public double Offset;
		public double DeltaOffset;
		public double AverageX;
		public double AverageY;
		public double VarianceX;
		public double VarianceY;
		public double Probability;
		public double Correlation;
		public double SumOfResiduals;

		// calculation parameters
		public bool FixedOffset;
		/// <summary>
		/// The log10 is taken after the base transformation. A zero value gives -infinity and a
		/// negative one gives NaN, which CheckFinite in Calculate then rejects.
		/// </summary>
		public bool XLog;
		public bool YLog;

		public override double XAt(int Idx)
		{double result;
			result = base.XAt(Idx);
			if (XLog)
			{
				result = Math.Log10(result);
			}
			return result;
		}

		public override double YAt(int Idx)
		{double result;
			result = base.YAt(Idx);
			if (YLog)
			{
				result = Math.Log10(result);
			}
			return result;
		}

		public override void Calculate()
		{
			if (XData == null)
			{
				throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNoCalculationX);
			}
			if (YData == null)
			{
				throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNoCalculationY);
			}

			int Count,Idx,ValidCount;
			double Dif,Wght,Variance,Bo,BxBy,By,Bx,Xq,Sum;

			// Count is the shortest vector length, so every index is in range for all vectors; for
			// example 10 x, 8 y and 9 weights give 8.
			Count = XData.Count;
			if (YData.Count < Count)
			{
				Count = YData.Count;
			}
			if (Weight != null)
			{
				if (Weight.Count < Count)
				{
					Count = Weight.Count;
				}
			}
			Sum = 0;
			Bo = 0;
			By = 0;
			Bx = 0;
			BxBy = 0;
			Variance = 0;
			Xq = 0;
			Dif = 0;
			VarianceX = 0;
			VarianceY = 0;
			SumOfResiduals = 0;
			AverageX = 0;
			AverageY = 0;
			Correlation = 0;
			Probability = 0;
			Slope = 0;
			// These extreme values remain when Calculate throws before the error estimates are
			// computed.
			DeltaSlope = -Borland.Vcl.Units.Math.MaxDouble;
			DeltaOffset = Borland.Vcl.Units.Math.MaxDouble;
			if (FixedOffset)
			{
				// For a fixed offset, Xq = Σw·x² and BxBy = Σw·x·(y − Offset).
				for (Idx = 0;Idx <= Count - 1;Idx ++)
				{
					if (IsValid(Idx))
					{
						Wght = WeightAt(Idx);
						Bx = CheckFinite(Bx + Wght * XAt(Idx));
						By = CheckFinite(By + Wght * YAt(Idx));
						Sum = CheckFinite(Sum + Wght);
						Xq = CheckFinite(Xq + Wght * (XAt(Idx) * XAt(Idx)));
						BxBy = CheckFinite(BxBy + Wght * XAt(Idx) * (YAt(Idx) - Offset));
					}
				}
				// Sum is zero when there are no valid points or all weights are zero. The division
				// then gives NaN or infinity, and this is reported as not enough data.
				try
				{
					AverageX = CheckFinite(Bx / Sum);
					AverageY = CheckFinite(By / Sum);
				}
				catch (Exception E)
				{
					throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
				}
				for (Idx = 0;Idx <= Count - 1;Idx ++)
				{
					if (IsValid(Idx))
					{
						Wght = WeightAt(Idx);
						Variance = CheckFinite(Variance + Wght * ((XAt(Idx) - AverageX) * (XAt(Idx) - AverageX)));
						Dif = CheckFinite(Dif + Wght * ((YAt(Idx) - AverageY) * (YAt(Idx) - AverageY)));
					}
				}

				// get calculation results
				try
				{
					// Minimising Σw(y − Offset − s·x)² gives s = BxBy/Xq. For example, with points
					// (1,3) and (2,5), weight 1 and Offset 1: BxBy = 1·2 + 2·4 = 10 and Xq = 5, so
					// Slope = 2. A zero Xq falls back to MaxDouble.
					Slope = CheckFinite(BxBy / Xq);
				}
				catch (ArithmeticException E)
				{
					Slope = Borland.Vcl.Units.Math.MaxDouble;
				}
				try
				{
					for (Idx = 0;Idx <= Count - 1;Idx ++)
					{
						if (IsValid(Idx))
						{
							SumOfResiduals = CheckFinite(SumOfResiduals + WeightAt(Idx) * ((YAt(Idx) - Slope * XAt(Idx) - Offset) * (YAt(Idx) - Slope * XAt(Idx) - Offset)));
						}
					}
					// The offset is not fitted, so its error is zero. Any failure in this block
					// resets the outputs to perfect-fit values.
					DeltaOffset = 0;
					DeltaSlope = Math.Sqrt(CheckFinite(SumOfResiduals / (Xq * (Sum - 1))));
					Probability = CheckFinite(1 - SumOfResiduals / Dif);
					VarianceX = CheckFinite(Variance / (Sum - 1));
					VarianceY = CheckFinite(Dif / (Sum - 1));
				}
				catch (ArithmeticException E)
				{
					SumOfResiduals = 0;
					DeltaSlope = 0;
					Probability = 1;
				}
			}
			else
			{
				// ValidCount counts valid points whatever their weight.
				Offset = 0;
				ValidCount = 0;
				for (Idx = 0;Idx <= Count - 1;Idx ++)
				{
					if (IsValid(Idx))
					{
						Wght = WeightAt(Idx);
						ValidCount ++;
						Sum = CheckFinite(Sum + Wght);
						Bx = CheckFinite(Bx + Wght * XAt(Idx));
						By = CheckFinite(By + Wght * YAt(Idx));
					}
				}
				try
				{
					AverageX = CheckFinite(Bx / Sum);
					AverageY = CheckFinite(By / Sum);
				}
				catch (Exception E)
				{
					throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
				}
				// A line needs at least two valid points. The averages above already reject a
				// total weight of zero.
				if (ValidCount < 2)
				{
					throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
				}
				for (Idx = 0;Idx <= Count - 1;Idx ++)
				{
					if (IsValid(Idx))
					{
						Wght = WeightAt(Idx);
						Variance = CheckFinite(Variance + Wght * ((XAt(Idx) - AverageX) * (XAt(Idx) - AverageX)));
						Dif = CheckFinite(Dif + Wght * ((YAt(Idx) - AverageY) * (YAt(Idx) - AverageY)));
						// Bo = Σw(x − x̄)·y, which equals the weighted covariance sum because Σw(x
						// − x̄) = 0.
						Bo = CheckFinite(Bo + Wght * (XAt(Idx) - AverageX) * YAt(Idx));
					}
				}
				// The sample variances divide by Sum − 1, so weights act as point counts. When Sum
				// ≤ 1 they stay zero.
				if (Sum > 1)
				{
					VarianceX = CheckFinite(Variance / (Sum - 1));
					VarianceY = CheckFinite(Dif / (Sum - 1));
				}

				// get calculation results
				try
				{
					// A zero spread in x means every x is equal, so slope and offset are set to
					// MaxDouble.
					if (Variance <= 0)
					{
						Slope = Borland.Vcl.Units.Math.MaxDouble;
						Offset = Borland.Vcl.Units.Math.MaxDouble;
						Correlation = 1;
						Probability = 1;
						SumOfResiduals = 0;
					}
					else
					{
						// For example, (0,1), (1,3) and (2,5) with weight 1 give x̄ = 1, ȳ = 3,
						// Variance = 2 and Bo = −1 + 0 + 5 = 4. So Slope = 2 and Offset = 3 − 2 =
						// 1.
						Slope = CheckFinite(Bo / Variance);
						Offset = CheckFinite(AverageY - Slope * AverageX);
						for (Idx = 0;Idx <= Count - 1;Idx ++)
						{
							if (IsValid(Idx))
							{
								SumOfResiduals = CheckFinite(SumOfResiduals + WeightAt(Idx) * ((YAt(Idx) - Slope * XAt(Idx) - Offset) * (YAt(Idx) - Slope * XAt(Idx) - Offset)));
							}
						}
						// Correlation is the slope scaled by sx/sy. A zero VarianceY raises an
						// exception here, which leads to the fallback below.
						Correlation = CheckFinite(Slope * Math.Sqrt(VarianceX) / Math.Sqrt(VarianceY));
						Probability = CheckFinite(1 - SumOfResiduals / Dif);
					}
				}
				catch (ArithmeticException E)
				{
					// Falls back to a horizontal line through the mean of y.
					Slope = 0;
					Offset = AverageY;
					Correlation = 1;
					Probability = 1;
					SumOfResiduals = 0;
				}
				try
				{
					// The standard errors use Sum − 2 degrees of freedom. With Sum = 2, or with
					// Variance = 0, the division fails and the catch sets them to zero.
					DeltaSlope = Math.Sqrt(CheckFinite(SumOfResiduals / (Variance * (Sum - 2))));
					DeltaOffset = Math.Sqrt(CheckFinite((1 / Sum + AverageX * AverageX / Variance) * SumOfResiduals / (Sum - 2)));
				}
				catch (ArithmeticException E)
				{
					DeltaSlope = 0;
					DeltaOffset = 0;
					SumOfResiduals = 0;
				}
			}
		}

		/// <summary>
		/// Every output reads 1 until the first Calculate.
		/// </summary>
		public TRtLinearRegressionCalculation()
		{
			Slope = 1;
			DeltaSlope = 1;
			Offset = 1;
			DeltaOffset = 1;
			AverageX = 1;
			AverageY = 1;
			VarianceX = 1;
			VarianceY = 1;
			Probability = 1;
			Correlation = 1;
			SumOfResiduals = 1;
		}
	}


}
