/*
 * Fits a weighted least-squares polynomial of degree Order to the valid points with positive
 * weight. Calculate limits the count to the shortest vector and computes weighted averages and the
 * used-point count n. It checks that there are enough points, then builds an n × (Order+1) matrix
 * of powers of x and a right-hand side, both scaled by √weight. These go to
 * RtMath.HouseholderTransformation together with Coeffs. Coeffs is then evaluated with
 * RtMath.Polynom to sum residuals and variances. Coeffs is allocated only in SetOrder, so Order is
 * set before Calculate.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using RtFunctionSeries;

namespace RtPolynomial
{
	[TUnitName("RtPolynomial")]
	public class TRtPolynomialCalculation: TRtCalculation
	{
		// calculation outputs

		public double[] Coeffs;
		public double AverageX;
		public double AverageY;
		public double VarianceX;
		public double VarianceY;
		public double Probability;
		public double QRel;
		public double SumOfResiduals;
		// calculation parameters
		internal int FOrder;
		/// <summary>
		/// Number of indices scanned, taken as the shortest vector length. It is kept in the field
		/// between calls.
		/// </summary>
		internal int dCount;


		// matrix of the linear equations

		internal double[][] Matrix;


		/// <summary>
		/// Clamps the degree to at least 2 and resets Coeffs to Order+1 ones; Value 1 gives FOrder
		/// 2 and three coefficients. Setting the current value again keeps the existing
		/// coefficients.
		/// </summary>
		internal void SetOrder(int Value)
		{
			if (FOrder != Value)
			{
				FOrder = Value;
				if (FOrder < 2)
				{
					FOrder = 2;
				}
				Coeffs = new double[FOrder + 1];
				for (int Idx = 0; Idx <= FOrder; Idx ++)
				{
					Coeffs[Idx] = 1;
				}
			}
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
			dCount = XData.Count;
			if (YData.Count < dCount)
			{
				dCount = YData.Count;
			}
			if (Weight != null)
			{
				if (Weight.Count < dCount)
				{
					dCount = Weight.Count;
				}
			}
			AverageX = 0;
			AverageY = 0;
			VarianceX = 0;
			VarianceY = 0;
			SumOfResiduals = 0;
			QRel = 0;

			int Idx;
			double Wght;
			int n;
			double Bx,By,Sum;
			double[] Tmp;
			int Column,Row;
			Bx = 0;
			By = 0;
			Sum = 0;
			n = 0;
			for (Idx = 0;Idx <= dCount - 1;Idx ++)
			{
				Wght = WeightAt(Idx);
				// Zero-weight points are excluded here and are not counted in n, unlike in the
				// linear regression.
				if (IsValid(Idx) && Wght > 0)
				{
					n = n + 1;
					Bx = CheckFinite(Bx + Wght * XAt(Idx));
					By = CheckFinite(By + Wght * YAt(Idx));
					Sum = CheckFinite(Sum + Wght);
				}
			}
			// A zero total weight makes these divisions non-finite, and CheckFinite throws before
			// the point-count check.
			AverageX = CheckFinite(Bx / Sum);
			AverageY = CheckFinite(By / Sum);
			// A degree-Order polynomial needs Order+1 points; Order 2 needs 3.
			if (n < FOrder + 1)
			{
				throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
			}
			// With exactly Order+1 points the fit interpolates, so two equal x values make it
			// unsolvable. Each used point is therefore compared with the earlier valid ones.
			if (n - 1 == FOrder)
			{
				for (Idx = 1;Idx <= dCount - 1;Idx ++)
				{
					Wght = WeightAt(Idx);
					if (IsValid(Idx) && Wght > 0)
					{
						for (Row = 0;Row <= Idx - 1;Row ++)
						{
							if (IsValid(Row) && XAt(Idx) == XAt(Row))
							{
								throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
							}
						}
					}
				}
			}
			this.Matrix = new double[n][];
			for (Row = 0;Row <= n - 1;Row ++)
			{
				Matrix[Row] = new double[FOrder + 1];
			}
			Tmp = new double[n - 1 + 1];
			n = 0;
			for (Idx = 0;Idx <= dCount - 1;Idx ++)
			{
				Wght = WeightAt(Idx);
				if (IsValid(Idx) && Wght > 0)
				{
					// Scaling the row and the right-hand side by √w makes plain least squares
					// minimise Σw(y − p(x))². For example, w = 4, x = 3 and Order 2 give the row
					// [2, 6, 18] and the value 2y.
					Wght = Math.Sqrt(Wght);
					for (Column = 0;Column <= FOrder;Column ++)
					{
						Matrix[n][Column] = CheckFinite(Wght * Borland.Vcl.Units.Math.IntPower(XAt(Idx), Column));
					}
					Tmp[n] = CheckFinite(Wght * YAt(Idx));
					n = n + 1;
				}
			}

			// The residual loop below evaluates Coeffs as it stands after this call.
			RtMath.Units.RtMath.HouseholderTransformation(ref this.Matrix, ref Tmp, ref Coeffs);
			for (Idx = 0;Idx <= this.dCount - 1;Idx ++)
			{
				Wght = WeightAt(Idx);
				if (IsValid(Idx) && Wght > 0)
				{
					VarianceX = CheckFinite(VarianceX + Wght * ((XAt(Idx) - AverageX) * (XAt(Idx) - AverageX)));
					VarianceY = CheckFinite(VarianceY + Wght * ((YAt(Idx) - AverageY) * (YAt(Idx) - AverageY)));
					SumOfResiduals = CheckFinite(SumOfResiduals + Wght * ((YAt(Idx) - RtMath.Units.RtMath.Polynom(XAt(Idx), Coeffs)) * (YAt(Idx) - RtMath.Units.RtMath.Polynom(XAt(Idx), Coeffs))));
				}
			}

			// get calculation results
			if (VarianceY <= 0)
			{
				// VarianceY still holds the unnormalised weighted sum of squares here. If it is
				// zero, all y are equal and the fit counts as perfect.
				Probability = 1;
			}
			else
			{
				Probability = CheckFinite(1 - SumOfResiduals / VarianceY);
			}
			// The normalisation comes after Probability so that Probability uses the raw sums.
			VarianceY = CheckFinite(VarianceY / (Sum - 1));
			VarianceX = CheckFinite(VarianceX / (Sum - 1));
			// QRel is the residual root-mean-square with Sum − Order in the denominator.
			QRel = Math.Sqrt(CheckFinite(SumOfResiduals / (Sum - FOrder)));
		}

		public TRtPolynomialCalculation()
		{
			AverageX = 1;
			AverageY = 1;
			VarianceX = 1;
			VarianceY = 1;
			Probability = 1;
			QRel = 1;
			SumOfResiduals = 1;
		}

		/// <summary>
		/// Writes go through SetOrder, so a new order always reallocates Coeffs.
		/// </summary>
		[Browsable(false)]
		public int Order
		{
			get
			{
				return FOrder;
			}
			set
			{
				SetOrder(value);
			}
		}
	}


}
