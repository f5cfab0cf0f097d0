using System;
using Borland.Delphi;
using RtFunctionSeries;

namespace RtInterpolationCalculations
{
	/// <summary>
	/// Piecewise cubic through the valid points of XData/YData between Start and Stop, by the Akima
	/// method, the natural cubic spline or the approximating (smoothing) spline. Each segment i
	/// holds dA + dB*t + dC*t^2 + dD*t^3 with t = x - dX[i]; outside the points the end segments
	/// go on.
	/// </summary>
	[TUnitName("RtInterpolationCalculations")]
	public class TRtInterpolationCalculation: TRtCalculation
	{
		// calculation parameters

		public TRtInterpolationMethod InterpolationMethod;
		/// <summary>
		/// Akima and the cubic spline first smooth Y over SmoothingRange (in X units) by RtMath.Smooth.
		/// </summary>
		public bool SmoothPoints;
		public double SmoothingRange;
		/// <summary>
		/// Weight of the bending against the weighted squared distances to the points, for the
		/// approximating spline, in units of the mean point spacing cubed; 0 gives the cubic spline.
		/// </summary>
		public double ElasticityFactor;

		// calculation outputs: extrema of the curve, of its slope and of its integral

		public TRtDoublePoint[] Minima;
		public TRtDoublePoint[] Maxima;
		public TRtDoublePoint[] DifferentialMinima;
		public TRtDoublePoint[] DifferentialMaxima;
		public TRtDoublePoint[] IntegralMinima;
		public TRtDoublePoint[] IntegralMaxima;

		internal double[] dX;
		internal double[] dA;
		internal double[] dB;
		internal double[] dC;
		internal double[] dD;
		// integral from dX[0] to the start of each segment
		internal double[] dIntegral;
		// integral from dX[0] to the lower limit max(Start, dX[0])
		internal double dIntegralStart;

		public TRtInterpolationCalculation() : base()
		{
			ElasticityFactor = 1;
		}

		/// <summary>
		/// Sorts the valid points by X, joins points of equal X into their weighted mean and fits
		/// the chosen method. Points of weight 0 are left out.
		/// </summary>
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
			int Count = Math.Min(XData.Count, YData.Count);
			if (Weight != null)
			{
				Count = Math.Min(Count, Weight.Count);
			}
			double[] X = new double[Count];
			double[] Y = new double[Count];
			double[] W = new double[Count];
			int Idx, n;
			n = 0;
			for (Idx = 0; Idx < Count; Idx++)
			{
				if (IsValid(Idx) && WeightAt(Idx) > 0)
				{
					X[n] = XAt(Idx);
					Y[n] = YAt(Idx);
					W[n] = WeightAt(Idx);
					n++;
				}
			}
			if (n < 2)
			{
				throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
			}
			RtMath.Units.RtMath.QuickSortYWtoX(0, n - 1, ref X, ref Y, ref W);
			Count = n;
			n = 1;
			for (Idx = 1; Idx < Count; Idx++)
			{
				if (X[Idx] == X[n - 1])
				{
					Y[n - 1] = (Y[n - 1] * W[n - 1] + Y[Idx] * W[Idx]) / (W[n - 1] + W[Idx]);
					W[n - 1] = W[n - 1] + W[Idx];
				}
				else
				{
					X[n] = X[Idx];
					Y[n] = Y[Idx];
					W[n] = W[Idx];
					n++;
				}
			}
			if (n < 2)
			{
				throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNotEnoughData);
			}
			Array.Resize(ref X, n);
			Array.Resize(ref Y, n);
			Array.Resize(ref W, n);
			dX = X;
			dA = new double[n - 1];
			dB = new double[n - 1];
			dC = new double[n - 1];
			dD = new double[n - 1];
			if (InterpolationMethod != TRtInterpolationMethod.ApproximativeSpline && SmoothPoints && SmoothingRange > 0)
			{
				RtMath.Units.RtMath.Smooth(SmoothingRange, ref X, ref Y);
			}
			switch (InterpolationMethod)
			{
				case TRtInterpolationMethod.Akima:
					AkimaCoefficients(Y);
					break;
				case TRtInterpolationMethod.CubicSpline:
					SplineCoefficients(Y, W, 0);
					break;
				case TRtInterpolationMethod.ApproximativeSpline:
					SplineCoefficients(Y, W, ElasticityFactor * Math.Pow((X[n - 1] - X[0]) / (n - 1), 3));
					break;
			}
			dIntegral = new double[n];
			for (Idx = 0; Idx < n - 1; Idx++)
			{
				dIntegral[Idx + 1] = SegmentValue(Idx, 0, dX[Idx + 1] - dX[Idx]);
			}
			dIntegralStart = 0;
			dIntegralStart = Integral(Math.Max(Start, dX[0]));
			FindExtrema(1, ref Minima, ref Maxima);
			FindExtrema(2, ref DifferentialMinima, ref DifferentialMaxima);
			FindExtrema(0, ref IntegralMinima, ref IntegralMaxima);
		}

		public double Interpolate(double AtX)
		{
			int Seg = Segment(AtX);
			return SegmentValue(Seg, 1, AtX - dX[Seg]);
		}

		public double Slope(double AtX)
		{
			int Seg = Segment(AtX);
			return SegmentValue(Seg, 2, AtX - dX[Seg]);
		}

		/// <summary>
		/// The integral of the curve from max(Start, first point) to AtX.
		/// </summary>
		public double Integral(double AtX)
		{
			int Seg = Segment(AtX);
			return SegmentValue(Seg, 0, AtX - dX[Seg]) - dIntegralStart;
		}

		/// <summary>
		/// The segment that holds AtX: the last one whose start is not above it, the first one for
		/// values before the points.
		/// </summary>
		internal int Segment(double AtX)
		{
			int Low = 0;
			int High = dX.Length - 2;
			int Mid;
			while (Low < High)
			{
				Mid = (Low + High + 1) / 2;
				if (dX[Mid] <= AtX)
				{
					Low = Mid;
				}
				else
				{
					High = Mid - 1;
				}
			}
			return Low;
		}

		/// <summary>
		/// Order 0 is the integral from dX[0], 1 the curve, 2 its slope, 3 its second derivative.
		/// </summary>
		internal double SegmentValue(int Seg, int Order, double t)
		{
			switch (Order)
			{
				case 0:
					return dIntegral[Seg] + t * (dA[Seg] + t * (dB[Seg] / 2 + t * (dC[Seg] / 3 + t * dD[Seg] / 4)));
				case 1:
					return dA[Seg] + t * (dB[Seg] + t * (dC[Seg] + t * dD[Seg]));
				case 2:
					return dB[Seg] + t * (2 * dC[Seg] + t * 3 * dD[Seg]);
				default:
					return 2 * dC[Seg] + t * 6 * dD[Seg];
			}
		}

		/// <summary>
		/// Akima's slopes: each point's slope weighs the two neighbouring secant slopes by how much
		/// the secants beyond them differ; two extra secants are extrapolated at each end.
		/// </summary>
		internal void AkimaCoefficients(double[] Y)
		{
			int n = dX.Length;
			int i;
			double w1, w2;
			double[] m = new double[n + 3];
			double[] T = new double[n];
			for (i = 0; i < n - 1; i++)
			{
				m[i + 2] = CheckFinite((Y[i + 1] - Y[i]) / (dX[i + 1] - dX[i]));
			}
			if (n == 2)
			{
				m[3] = m[2];
			}
			m[1] = 2 * m[2] - m[3];
			m[0] = 2 * m[1] - m[2];
			m[n + 1] = 2 * m[n] - m[n - 1];
			m[n + 2] = 2 * m[n + 1] - m[n];
			for (i = 0; i < n; i++)
			{
				w1 = Math.Abs(m[i + 3] - m[i + 2]);
				w2 = Math.Abs(m[i + 1] - m[i]);
				if (w1 + w2 == 0)
				{
					T[i] = (m[i + 1] + m[i + 2]) / 2;
				}
				else
				{
					T[i] = (w1 * m[i + 1] + w2 * m[i + 2]) / (w1 + w2);
				}
			}
			for (i = 0; i < n - 1; i++)
			{
				double h = dX[i + 1] - dX[i];
				dA[i] = Y[i];
				dB[i] = T[i];
				dC[i] = (3 * m[i + 2] - 2 * T[i] - T[i + 1]) / h;
				dD[i] = (T[i] + T[i + 1] - 2 * m[i + 2]) / (h * h);
			}
		}

		/// <summary>
		/// Natural spline minimising sum(W*(Y - f)^2) + Lambda*integral(f''^2) (Reinsch): the second
		/// derivatives M, zero at both ends, solve (R + Lambda*Q'*D*Q)*M = Q'*Y, with D = 1/W scaled
		/// to mean weight 1, and the curve passes through Y - Lambda*D*Q*M. Lambda 0 interpolates.
		/// </summary>
		internal void SplineCoefficients(double[] Y, double[] W, double Lambda)
		{
			int n = dX.Length;
			int Bands = n > 3 ? 2 : 1;
			int i, j, k;
			double Mean, Sum;
			double[] h = new double[n - 1];
			double[] D = new double[n];
			double[] a = new double[n];
			double[] M = new double[n];
			double[][] Mat = new double[n][];
			for (i = 0; i < n - 1; i++)
			{
				h[i] = dX[i + 1] - dX[i];
			}
			Mean = 0;
			for (i = 0; i < n; i++)
			{
				Mean = Mean + W[i] / n;
			}
			for (i = 0; i < n; i++)
			{
				D[i] = Mean / W[i];
				Mat[i] = new double[2 * Bands + 1];
			}
			Mat[0][Bands] = 1;
			Mat[n - 1][Bands] = 1;
			for (i = 1; i < n - 1; i++)
			{
				for (k = Math.Max(1, i - Bands); k <= Math.Min(n - 2, i + Bands); k++)
				{
					Sum = 0;
					for (j = Math.Max(i, k) - 1; j <= Math.Min(i, k) + 1; j++)
					{
						Sum = Sum + Q(h, i, j) * D[j] * Q(h, k, j);
					}
					Sum = Lambda * Sum;
					if (k == i)
					{
						Sum = Sum + (h[i - 1] + h[i]) / 3;
					}
					else if (k == i + 1)
					{
						Sum = Sum + h[i] / 6;
					}
					else if (k == i - 1)
					{
						Sum = Sum + h[k] / 6;
					}
					Mat[i][k - i + Bands] = CheckFinite(Sum);
				}
				M[i] = CheckFinite((Y[i + 1] - Y[i]) / h[i] - (Y[i] - Y[i - 1]) / h[i - 1]);
			}
			if (n > 2)
			{
				RtMath.Units.RtMath.SolveBandMatrix(n, Bands, Bands, ref Mat, ref M);
			}
			for (j = 0; j < n; j++)
			{
				Sum = 0;
				for (i = Math.Max(1, j - 1); i <= Math.Min(n - 2, j + 1); i++)
				{
					Sum = Sum + Q(h, i, j) * M[i];
				}
				a[j] = Y[j] - Lambda * D[j] * Sum;
			}
			for (i = 0; i < n - 1; i++)
			{
				dA[i] = a[i];
				dB[i] = (a[i + 1] - a[i]) / h[i] - h[i] * (2 * M[i] + M[i + 1]) / 6;
				dC[i] = M[i] / 2;
				dD[i] = (M[i + 1] - M[i]) / (6 * h[i]);
			}
		}

		/// <summary>
		/// Element (j, i) of Q: the second divided difference at inner point i takes Y[j] with this
		/// factor.
		/// </summary>
		internal static double Q(double[] h, int i, int j)
		{
			if (j == i - 1)
			{
				return 1 / h[i - 1];
			}
			if (j == i)
			{
				return -1 / h[i - 1] - 1 / h[i];
			}
			if (j == i + 1)
			{
				return 1 / h[i];
			}
			return 0;
		}

		/// <summary>
		/// Extrema of the quantity of the given order (see SegmentValue) inside the points: where the
		/// next order changes sign, within a segment or at a point. A maximum where it goes from
		/// plus to minus, a minimum the other way.
		/// </summary>
		internal void FindExtrema(int Order, ref TRtDoublePoint[] Minima, ref TRtDoublePoint[] Maxima)
		{
			TRtDoublePoint[] Min = new TRtDoublePoint[0];
			TRtDoublePoint[] Max = new TRtDoublePoint[0];
			double[] T;
			int Seg, i, Last;
			double Zero, h, u, v, gu, gv;
			Last = 0;
			Zero = double.NaN;
			for (Seg = 0; Seg < dX.Length - 1; Seg++)
			{
				h = dX[Seg + 1] - dX[Seg];
				T = CriticalPoints(Seg, Order + 2, h);
				gu = SegmentValue(Seg, Order + 1, 0);
				Feed(Order, dX[Seg], gu, ref Last, ref Zero, ref Min, ref Max);
				for (i = 1; i < T.Length; i++)
				{
					u = T[i - 1];
					v = T[i];
					gv = SegmentValue(Seg, Order + 1, v);
					if (gu * gv < 0)
					{
						Feed(Order, dX[Seg] + Root(Seg, Order + 1, u, v, gu), 0, ref Last, ref Zero, ref Min, ref Max);
					}
					Feed(Order, dX[Seg] + v, gv, ref Last, ref Zero, ref Min, ref Max);
					gu = gv;
				}
			}
			Minima = Min;
			Maxima = Max;
		}

		/// <summary>
		/// Takes the values of the sign-giving order in ascending X. A sign opposite to the last one
		/// closes an extremum at the first zero met since, or here.
		/// </summary>
		internal void Feed(int Order, double AtX, double g, ref int Last, ref double Zero, ref TRtDoublePoint[] Min, ref TRtDoublePoint[] Max)
		{
			int Sign = Math.Sign(g);
			TRtDoublePoint P;
			if (Sign == 0)
			{
				if (double.IsNaN(Zero))
				{
					Zero = AtX;
				}
				return;
			}
			if (Last != 0 && Sign != Last)
			{
				P.X = double.IsNaN(Zero) ? AtX : Zero;
				if (Order == 0)
				{
					P.Y = Integral(P.X);
				}
				else if (Order == 1)
				{
					P.Y = Interpolate(P.X);
				}
				else
				{
					P.Y = Slope(P.X);
				}
				if (Last > 0)
				{
					Array.Resize(ref Max, Max.Length + 1);
					Max[Max.Length - 1] = P;
				}
				else
				{
					Array.Resize(ref Min, Min.Length + 1);
					Min[Min.Length - 1] = P;
				}
			}
			Last = Sign;
			Zero = double.NaN;
		}

		/// <summary>
		/// 0, the roots inside (0, h) of the given order (2 or 3; higher has none), ascending, and h:
		/// between two of them the order below is monotone.
		/// </summary>
		internal double[] CriticalPoints(int Seg, int Order, double h)
		{
			double q0, q1, q2, Disc;
			double[] T = new double[0];
			double[] Result = new double[] { 0 };
			if (Order == 2 && dD[Seg] != 0)
			{
				q0 = dB[Seg];
				q1 = 2 * dC[Seg];
				q2 = 3 * dD[Seg];
				Disc = q1 * q1 - 4 * q2 * q0;
				if (Disc >= 0)
				{
					T = new double[] { (-q1 - Math.Sqrt(Disc)) / (2 * q2), (-q1 + Math.Sqrt(Disc)) / (2 * q2) };
				}
			}
			else if (Order == 2 && dC[Seg] != 0)
			{
				T = new double[] { -dB[Seg] / (2 * dC[Seg]) };
			}
			else if (Order == 3 && dD[Seg] != 0)
			{
				T = new double[] { -dC[Seg] / (3 * dD[Seg]) };
			}
			Array.Sort(T);
			for (int i = 0; i < T.Length; i++)
			{
				if (T[i] > 0 && T[i] < h)
				{
					Array.Resize(ref Result, Result.Length + 1);
					Result[Result.Length - 1] = T[i];
				}
			}
			Array.Resize(ref Result, Result.Length + 1);
			Result[Result.Length - 1] = h;
			return Result;
		}

		/// <summary>
		/// Bisection for the zero of the given order between u and v, where it is monotone and gu is
		/// its value at u.
		/// </summary>
		internal double Root(int Seg, int Order, double u, double v, double gu)
		{
			double Mid = u;
			int i;
			for (i = 0; i < 100; i++)
			{
				Mid = (u + v) / 2;
				if (Math.Sign(SegmentValue(Seg, Order, Mid)) == Math.Sign(gu))
				{
					u = Mid;
				}
				else
				{
					v = Mid;
				}
			}
			return Mid;
		}
	}
}
