/*
 * Static numeric helpers. They cover power-of-ten scaling and exponent extraction, rounding a
 * value up or down to a step or to a logarithmic grid, and degree normalization. They also provide
 * Horner polynomial evaluation, three in-place linear solvers, sorting of parallel arrays by X,
 * kernel smoothing of Y over X, and point-in-rectangle tests. RoundUp and RoundDown scale through
 * ExpMinus, and RoundLog builds on Exp10 together with those two. SolveBandMatrix needs
 * DecomposeBand to finish before SubstituteBand reuses the factors it leaves in Mat. Many
 * intermediate results are checked, and an infinite or NaN value raises OverflowException instead
 * of flowing on.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtGDI.Units;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.CompilerServices;

namespace RtMath.Units
{
	public sealed class RtMath
	{
		private static class DoubleMatrixHolder
		{
			private static double[][] TRtDoubleMatrix;

		}// end static

		/// <summary>
		/// Forces the class constructors of the listed units to run in this order before
		/// Initialize, so their static state exists before any routine here is used.
		/// </summary>
		static RtMath()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);

			Initialize();

			return;
		}// static RtMath()

		/// <summary>
		/// Boundaries belong to the lower quadrant, so 90 gives 1 and 135 gives 2. There is no
		/// lower bound: a negative angle gives 1, and anything above 270, including 400, gives 4.
		/// Normalize with FitTo360Degrees first if a true quadrant is needed.
		/// </summary>
		public static int Quadrant(double Degrees)
		{
			int Result;

			if (Degrees <= 90.0)
			{
				Result = 1;
			}
			else if (Degrees <= 180.0)
			{
				Result = 2;
			}
			else if (Degrees <= 270.0)
			{
				Result = 3;
			}
			else
			{
				Result = 4;
			}

			return Result;
		}// end Quadrant()

		/// <summary>
		/// Brings the angle into [0, 360) by adding or subtracting whole turns, one per loop pass.
		/// For example, -450 becomes -90 and then 270, and 725 becomes 365 and then 5. An infinite
		/// input throws on the first pass. A NaN input passes both loop tests as false and is
		/// returned unchanged.
		/// </summary>
		public static double FitTo360Degrees(double Degrees)
		{
			double Result = default;

			Result = Degrees;
			while (Result < 0.0)
			{
				double ToDo14 = Result + 360.0;
				if (double.IsInfinity(ToDo14) || double.IsNaN(ToDo14))
				{
					throw new OverflowException();
				}
				Result = ToDo14;
			}
			while (Result >= 360.0)
			{
				double ToDo15 = Result - 360.0;
				if (double.IsInfinity(ToDo15) || double.IsNaN(ToDo15))
				{
					throw new OverflowException();
				}
				Result = ToDo15;
			}

			return Result;

		} // end FitTo360Degrees()

		/// <summary>
		/// Returns 10 to the integer power n via IntPower. If that raises an ArithmeticException,
		/// MaxDouble is returned instead of propagating the error.
		/// </summary>
		public static double Exp10(int n)
		{
			double Result;

			try
			{
				Result = Borland.Vcl.Units.Math.IntPower(10, n);
			}
			catch (ArithmeticException _ex)
			{
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = _ex;
				Result = Borland.Vcl.Units.Math.MaxDouble;
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			} // end catch

			return Result;

		} // end Exp10() INT

		/// <summary>
		/// Real-exponent form: n = 0 is answered directly with 1, and other values go through
		/// Power. An ArithmeticException yields MaxDouble, as in the integer overload.
		/// </summary>
		public static double Exp10(double n)
		{
			double Result;

			try
			{
				if (n == 0.0)
				{
					Result = 1;
				}
				else
				{
					Result = Borland.Vcl.Units.Math.Power(10, n);
				}
			}
			catch (ArithmeticException _ex)
			{
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = _ex;
				Result = Borland.Vcl.Units.Math.MaxDouble;
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			} // end catch

			return Result;

		} // end Exp10()

		/// <summary>
		/// Formats n in exponent notation with 7 significant digits, so 12345 becomes text like
		/// 1.234500E+4. It then passes that text and the 1-based position of its E to the first
		/// helper, and parses the remaining text into the result through the second helper. Any
		/// exception in these steps, including one wrapped as RuntimeWrappedException, makes the
		/// result 0.
		/// </summary>
		public static int Real10thExponent(double n)
		{
			int Result;
			string ES;
			int RC = default;

			try
			{
				ES = SysUtils.FloatToStrF(n, TFloatFormat.ffExponent, 7, 0);
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref ES, 1, Borland.Delphi.Units.System.Pos("E", ES));
				Result = Borland.Delphi.Units.System.__ndd13dd50ccc03bb80af9f485(ES, ref RC);
			}
			catch (Exception _ex)
			{
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = _ex is RuntimeWrappedException ? ((RuntimeWrappedException)_ex).WrappedException : _ex;
				Result = 0;
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
			} // end catch

			return Result;

		} // end Real10thExponent()

		/// <summary>
		/// Divides n by 10 to the power Subtrahent, so a negative Subtrahent multiplies.
		/// ExpMinus(1234, 2) = 12.34 and ExpMinus(12.34, -2) = 1234. The rounding routines call it
		/// in both directions to shift a value and then shift it back.
		/// </summary>
		public static double ExpMinus(double n, int Subtrahent)
		{
			double Result, ToDo10;

			if (Subtrahent == 0)
			{
				Result = n;
			}
			else
			{
				ToDo10 = n / Borland.Vcl.Units.Math.Power(10, Subtrahent);
				if (double.IsInfinity(ToDo10) || double.IsNaN(ToDo10))
				{
					throw new OverflowException();
				}
				Result = ToDo10;
			}

			return Result;

		} // end ExpMinus()

		/// <summary>
		/// Rounds n up to the next multiple of Divisor times 10^Digit. For RoundUp(123, 5, 1): n is
		/// scaled to 12.3, 12.3 / 5 = 2.46, adding 0.499999 and rounding gives 3, times 5 gives 15,
		/// and scaling back gives 150. An exact multiple stays put, because 2.0 + 0.499999 still
		/// rounds to 2. A zero Divisor returns n unchanged.
		/// </summary>
		public static double RoundUp(double n, double Divisor, int Digit)
		{
			double Result, ExpN, ToDo16;

			if (Divisor == 0.0)
			{
				Result = n;
			}
			else
			{
				ExpN = ExpMinus(n, Digit);
				// The checked cast to long throws OverflowException when the scaled quotient is
				// outside the long range.
				ToDo16 = checked((long)System.Math.Round(ExpN / Divisor + 0.499999));
				if (double.IsInfinity(ToDo16) || double.IsNaN(ToDo16))
				{
					throw new OverflowException();
				}
				ExpN = ToDo16;
				ToDo16 = ExpN * Divisor;
				if (double.IsInfinity(ToDo16) || double.IsNaN(ToDo16))
				{
					throw new OverflowException();
				}
				ExpN = ToDo16;
				Result = ExpMinus(ExpN, -Digit);
			}

			return Result;

		} // end RoundUp()

		/// <summary>
		/// Mirror of RoundUp, subtracting the bias. For RoundDown(123, 5, 1): 2.46 - 0.499999 =
		/// 1.960001, which rounds to 2, giving 10 and then 100. For an exact multiple, 2.0 -
		/// 0.499999 = 1.500001, which still rounds to 2, so the value is kept.
		/// </summary>
		public static double RoundDown(double n, double Divisor, int Digit)
		{
			double Result, ExpN, ToDo15;

			if (Divisor == 0.0)
			{
				Result = n;
			}
			else
			{
				ExpN = ExpMinus(n, Digit);
				ToDo15 = checked((long)System.Math.Round(ExpN / Divisor - 0.499999));
				if (double.IsInfinity(ToDo15) || double.IsNaN(ToDo15))
				{
					throw new OverflowException();
				}
				ExpN = ToDo15;
				ToDo15 = ExpN * Divisor;
				if (double.IsInfinity(ToDo15) || double.IsNaN(ToDo15))
				{
					throw new OverflowException();
				}
				ExpN = ToDo15;
				Result = ExpMinus(ExpN, -Digit);
			}

			return Result;

		} // end RoundDown()

		/// <summary>
		/// Rounds n onto a logarithmic grid, upward when Up is set and downward otherwise. Logdec
		/// starts as the integer part of log10(n), truncated toward zero, and ExpDecimals starts as
		/// the signed fractional part. The ceiling and floor adjustments below turn that truncation
		/// into a proper ceiling (Up) or floor (down), including for n below 1. n must suit Log10,
		/// so it should be positive.
		/// </summary>
		internal static double RoundLog(double n, double MajorPart, double MinorPart, bool Up)
		{
			double Result, LogN, Logdec, ExpDecimals, ToDo57;
			int Major;

			LogN = Borland.Vcl.Units.Math.Log10(n);
			ExpDecimals = Borland.Delphi.Units.System.Frac(LogN);
			Logdec = Borland.Delphi.Units.System.Int(LogN);
			// Any MajorPart above 1 selects whole-decade rounding to an exponent that is a
			// multiple of 3; its value is not otherwise used. With n = 2500 (log 3.398), Up lifts
			// the exponent to 4 and then steps it to 6, giving 1e6, while down keeps 3 and gives
			// 1000.
			if (MajorPart > 1.0)
			{
				if (Up && ExpDecimals > 0.0)
				{
					ToDo57 = Logdec + 1;
					if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
					{
						throw new OverflowException();
					}
					Logdec = ToDo57;
				}
				if (!Up && LogN < 0.0 && ExpDecimals < 0.0)
				{
					ToDo57 = Logdec - 1;
					if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
					{
						throw new OverflowException();
					}
					Logdec = ToDo57;
				}
				Major = (int)checked((long)System.Math.Round(Logdec));
				// The walk moves Major in the chosen direction until its absolute value is
				// divisible by 3. So when going up, -2 goes through -1 to 0, and when going down,
				// -2 goes to -3.
				if (Up)
				{
					while (System.Math.Abs(Major) % 3 > 0)
					{
						Major = Major + 1;
					} // wend
				}
				else
				{
					while (System.Math.Abs(Major) % 3 > 0)
					{
						Major = Major - 1;
					} // wend
				}
				Result = Exp10(Major);
			}
			else
			{
				// With MinorPart exactly 1 the result is the bounding power of ten. For n = 250,
				// Up gives 1000 and down gives 100.
				if (MinorPart == 1.0)
				{
					if (Up && ExpDecimals > 0.0)
					{
						ToDo57 = Logdec + 1;
						if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
						{
							throw new OverflowException();
						}
						Logdec = ToDo57;
					}
					if (!Up && LogN < 0.0 && ExpDecimals < 0.0)
					{
						ToDo57 = Logdec - 1;
						if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
						{
							throw new OverflowException();
						}
						Logdec = ToDo57;
					}
					ExpDecimals = 0.0;
				}
				else if (ExpDecimals != 0.0)
				{
					ExpDecimals = Exp10(ExpDecimals);
					// For n above 1 the mantissa is moved into (0.1, 1) with a matching exponent
					// bump. 250 becomes 0.25 with Logdec 3. For n below 1 the negative fraction
					// already gives such a mantissa, for example 0.025 gives 0.25 with Logdec -1.
					if (LogN > 0.0)
					{
						ToDo57 = ExpDecimals * 0.1;
						if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
						{
							throw new OverflowException();
						}
						ExpDecimals = ToDo57;
						ToDo57 = Logdec + 1;
						if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
						{
							throw new OverflowException();
						}
						Logdec = ToDo57;
					}
					// With MinorPart 0.2, a mantissa of 0.25 rounds up to 0.4, so 250 becomes
					// about 400, and rounds down to 0.2, giving 200.
					if (Up)
					{
						ExpDecimals = RoundUp(ExpDecimals, MinorPart, 0);
					}
					else
					{
						ExpDecimals = RoundDown(ExpDecimals, MinorPart, 0);
					}
					// A mantissa that rounds down to zero is replaced by 1 of the next lower
					// decade. With n = 150 going down and MinorPart 0.2, 0.15 rounds to 0, and the
					// result becomes 10^2 = 100.
					if (ExpDecimals <= 0.0)
					{
						ToDo57 = ExpDecimals + 1;
						if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
						{
							throw new OverflowException();
						}
						ExpDecimals = ToDo57;
						ToDo57 = Logdec - 1;
						if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
						{
							throw new OverflowException();
						}
						Logdec = ToDo57;
					}
					ExpDecimals = Borland.Vcl.Units.Math.Log10(ExpDecimals);
				}
				// The exponent and the log of the rounded mantissa are recombined, and Exp10 of
				// the sum yields the grid value.
				ToDo57 = Logdec + ExpDecimals;
				if (double.IsInfinity(ToDo57) || double.IsNaN(ToDo57))
				{
					throw new OverflowException();
				}
				Result = Exp10(ToDo57);
			}
			return Result;

		} // end RoundLog()

		public static double RoundLogUp(double n, double MajorPart, double MinorPart)
		{
			double Result = default;

			Result = RtMath.RoundLog(n, MajorPart, MinorPart, true);

			return Result;

		} // end RoundLogUp()

		public static double RoundLogDown(double n, double MajorPart, double MinorPart)
		{
			double Result = default;

			Result = RtMath.RoundLog(n, MajorPart, MinorPart, false);

			return Result;

		} // end RoundLogDown()

		/// <summary>
		/// Takes |n|, formats it in exponent notation with 16 significant digits, and passes the
		/// text through the helper. The result starts at the number of characters before the first
		/// E; Pos is 1-based, so text with no E gives -1. Trailing '0' characters are then stepped
		/// back over, stopping at 0, so the count ends on the last non-zero character before the
		/// exponent.
		/// </summary>
		public static int LastSignificant(double n)
		{
			int Result;
			string ES;
			double ToDo19;

			ToDo19 = System.Math.Abs(n);
			if (double.IsInfinity(ToDo19) || double.IsNaN(ToDo19))
			{
				throw new OverflowException();
			}
			ES = SysUtils.FloatToStrF(ToDo19, TFloatFormat.ffExponent, 16, 16);
			Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref ES, 2, 1);
			Result = Borland.Delphi.Units.System.Pos("E", ES) - 1;
			while (Result > 0 && ES[Result - 1] == ('0'))
			{
				Result = Result - 1;
			} // wend

			return Result;

		} // end LastSignificant()

		public static void Swap(ref int One, ref int Two)
		{
			int Temp;

			Temp = One;
			One = Two;
			Two = Temp;

		} // end Swap()

		public static void Swap(ref double One, ref double Two)
		{
			double Temp;

			Temp = One;
			One = Two;
			Two = Temp;

		} // end Swap() DOUBLE

		/// <summary>
		/// Horner evaluation in which Coefficients[i] multiplies X^i and the last element is the
		/// highest power. For X = 2 and {1, 3, 2}: 2, then 2*2+3 = 7, then 7*2+1 = 15, which equals
		/// 1 + 3*2 + 2*4. A one-element array returns that element, and an empty array fails on the
		/// first index.
		/// </summary>
		public static double Polynom(double X, double[] Coefficients)
		{
			double Result = default;
			int i;
			double ToDo11;

			Result = Coefficients[Coefficients.Length - 1];
			for (i = Coefficients.Length - 1 - 1; i >= 0; i--)
			{
				ToDo11 = Result * X + Coefficients[i];
				if (double.IsInfinity(ToDo11) || double.IsNaN(ToDo11))
				{
					throw new OverflowException();
				}
				Result = ToDo11;
			}

			return Result;

		} // end Polynom()

		/// <summary>
		/// In-place LU factorization of a band matrix, without pivoting. Each Mat[r] holds one
		/// matrix row, with entry A[r][c] stored at index SubDiags + c - r, so the main diagonal
		/// sits in column SubDiags. For each pivot row k, the multipliers for up to SubDiags rows
		/// below replace the eliminated entries, and those rows are updated across up to SuperDiags
		/// columns. With no subdiagonals the matrix is already upper triangular and nothing
		/// changes.
		/// </summary>
		internal static void DecomposeBand(ref double[][] Mat, ref TridiagonalBands a)
		{
			int i, j, k, a_1, a_2;
			double ToDo33, ToDo34, ToDo39;

			if (a.SubDiags != 0)
			{
				for (k = 0; k <= a.Order - 2; k++)
				{
					// The min clamps keep the row and column ranges inside the matrix near its
					// end, where fewer than SubDiags rows or SuperDiags columns remain after k.
					a_1 = Borland.Vcl.Units.Math.Min(a.SubDiags + 1, a.Order - k);
					a_2 = Borland.Vcl.Units.Math.Min(a.SuperDiags + 1, a.Order - k);
					ToDo39 = System.Math.Abs(Mat[k][a.SubDiags]);
					if (double.IsInfinity(ToDo39) || double.IsNaN(ToDo39))
					{
						throw new OverflowException();
					}
					// A pivot smaller in magnitude than MinDouble leaves its column uneliminated
					// instead of dividing by it.
					if (ToDo39 >= Borland.Vcl.Units.Math.MinDouble)
					{
						for (j = 1; j < a_1; j++)
						{
							ToDo34 = Mat[j + k][a.SubDiags - j] / Mat[k][a.SubDiags];
							if (double.IsInfinity(ToDo34) || double.IsNaN(ToDo34))
							{
								throw new OverflowException();
							}
							Mat[j + k][a.SubDiags - j] = ToDo34;
							for (i = 1; i < a_2; i++)
							{
								ToDo33 = Mat[j + k][i + a.SubDiags - j] - Mat[j + k][a.SubDiags - j] * Mat[k][i + a.SubDiags];
								if (double.IsInfinity(ToDo33) || double.IsNaN(ToDo33))
								{
									throw new OverflowException();
								}
								Mat[j + k][i + a.SubDiags - j] = ToDo33;
							}
						}
					}
				}
			}

		} // end DecomposeBand()

		/// <summary>
		/// Solves using the factors left in Mat by DecomposeBand and overwrites b with the
		/// solution. The first loop applies the stored multipliers to b as a unit lower triangular
		/// forward pass. The second loop back-substitutes through the upper band and divides by
		/// each diagonal entry at Mat[k][SubDiags].
		/// </summary>
		internal static void SubstituteBand(ref double[][] Mat, ref double[] b, ref TridiagonalBands a)
		{
			int i, a_1, a_2, k;
			double ToDo41, ToDo42, ToDo43;

			for (k = 0; k <= a.Order - 2; k++)
			{
				a_1 = Borland.Vcl.Units.Math.Min(a.SubDiags + 1, a.Order - k);
				for (i = 1; i < a_1; i++)
				{
					ToDo41 = b[i + k] - Mat[i + k][a.SubDiags - i] * b[k];
					if (double.IsInfinity(ToDo41) || double.IsNaN(ToDo41))
					{
						throw new OverflowException();
					}
					b[i + k] = ToDo41;
				}
			}

			for (k = a.Order - 1; k >= 0; k--)
			{
				a_2 = Borland.Vcl.Units.Math.Min(a.SuperDiags + 1, a.Order - k);
				for (i = 1; i < a_2; i++)
				{
					ToDo42 = b[k] - Mat[k][i + a.SubDiags] * b[k + i];
					if (double.IsInfinity(ToDo42) || double.IsNaN(ToDo42))
					{
						throw new OverflowException();
					}
					b[k] = ToDo42;
				}
				ToDo43 = b[k] / Mat[k][a.SubDiags];
				if (double.IsInfinity(ToDo43) || double.IsNaN(ToDo43))
				{
					throw new OverflowException();
				}
				b[k] = ToDo43;
			}

		} // end SubstituteBand()

		/// <summary>
		/// Checks the dimensions, factors Mat and then solves into b; the call order matters
		/// because SubstituteBand reads the factors. At least 3 equations are required, and the
		/// order must be at least SubDiags + SuperDiags. That test runs before the sign test, so a
		/// negative band count can pass it. On return Mat no longer holds the original matrix.
		/// </summary>
		public static void SolveBandMatrix(int n, int SubDiags, int SuperDiags, ref double[][] Mat, ref double[] b)
		{
			TridiagonalBands a;

			a.SuperDiags = SuperDiags;
			a.SubDiags = SubDiags;
			a.Order = n;
			if (a.Order < 3 || a.Order < a.SubDiags + a.SuperDiags)
			{
				// The message of each ArithmeticException here comes from the helper, keyed by the
				// named RtLocalize entry.
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNotEnoughData"));
			}
			if (a.SubDiags < 0 || a.SuperDiags < 0)
			{
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMatrixDimensionPositive"));
			}
			DecomposeBand(ref Mat, ref a);
			SubstituteBand(ref Mat, ref b, ref a);

		} // end SolveBandMatrix()

		/// <summary>
		/// Expects LowerDiagonal[i] to be the entry left of the main diagonal in row i (index 0 is
		/// unused) and UpperDiagonal[i] the entry right of it (index n-1 is unused). Solution
		/// enters as the right-hand side and leaves as x. For [[2,1],[1,3]] x = [3,4]: the
		/// multiplier is 0.5, the second pivot becomes 2.5, the forward pass gives 2.5, so x1 = 1
		/// and x0 = (3 - 1)/2 = 1.
		/// </summary>
		public static void SolveTridiagonalEquationSystem(int n, ref double[] LowerDiagonal, ref double[] MainDiagonal, ref double[] UpperDiagonal, ref double[] Solution)
		{
			//Solution of a tridiagonal equation system by Gauss elimination

			int i;
			double ToDo44, ToDo45, ToDo46;

			if (n < 2)
			{
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMatrixToSmall"));
			}
			// Elimination pass. It overwrites LowerDiagonal with multipliers and MainDiagonal with
			// pivots, so both arrays are altered for the caller.
			for (i = 1; i <= n - 1; i++)
			{
				ToDo44 = System.Math.Abs(MainDiagonal[i - 1]);
				if (double.IsInfinity(ToDo44) || double.IsNaN(ToDo44))
				{
					throw new OverflowException();
				}
				ToDo45 = Borland.Vcl.Units.Math.MinDouble * 10;
				if (double.IsInfinity(ToDo45) || double.IsNaN(ToDo45))
				{
					throw new OverflowException();
				}
				// A pivot below ten times MinDouble in magnitude is rejected with an
				// ArithmeticException, before it is used as a divisor.
				if (ToDo44 < ToDo45)
				{
					throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMatrixNotTridiag"));
				}
				ToDo46 = LowerDiagonal[i] / MainDiagonal[i - 1];
				if (double.IsInfinity(ToDo46) || double.IsNaN(ToDo46))
				{
					throw new OverflowException();
				}
				LowerDiagonal[i] = ToDo46;
				ToDo46 = MainDiagonal[i] - LowerDiagonal[i] * UpperDiagonal[i - 1];
				if (double.IsInfinity(ToDo46) || double.IsNaN(ToDo46))
				{
					throw new OverflowException();
				}
				MainDiagonal[i] = ToDo46;
			}
			// The last pivot is only produced by the loop, so it is checked separately here.
			ToDo44 = System.Math.Abs(MainDiagonal[n - 1]);
			if (double.IsInfinity(ToDo44) || double.IsNaN(ToDo44))
			{
				throw new OverflowException();
			}
			ToDo45 = Borland.Vcl.Units.Math.MinDouble * 10;
			if (double.IsInfinity(ToDo45) || double.IsNaN(ToDo45))
			{
				throw new OverflowException();
			}
			if (ToDo44 < ToDo45)
			{
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMatrixNotTridiag"));
			}
			// Forward pass applies the stored multipliers to the right-hand side, and the back
			// pass below divides by the pivots.
			for (i = 1; i <= n - 1; i++)
			{
				ToDo46 = Solution[i] - LowerDiagonal[i] * Solution[i - 1];
				if (double.IsInfinity(ToDo46) || double.IsNaN(ToDo46))
				{
					throw new OverflowException();
				}
				Solution[i] = ToDo46;
			}
			ToDo46 = Solution[n - 1] / MainDiagonal[n - 1];
			if (double.IsInfinity(ToDo46) || double.IsNaN(ToDo46))
			{
				throw new OverflowException();
			}
			Solution[n - 1] = ToDo46;
			for (i = n - 2; i >= 0; i--)
			{
				ToDo46 = (Solution[i] - UpperDiagonal[i] * Solution[i + 1]) / MainDiagonal[i];
				if (double.IsInfinity(ToDo46) || double.IsNaN(ToDo46))
				{
					throw new OverflowException();
				}
				Solution[i] = ToDo46;
			}

		} // end SolveTridiagonalEquationSystem()

		/// <summary>
		/// Least-squares solve of Mat x = RightSide by Householder QR. Mat has Front+1 rows and
		/// Hind+1 columns, and there must be at least as many rows as columns. Each column k is
		/// turned into its reflection vector v, and the remaining columns and RightSide are
		/// reflected by I - Bet v v^T. V collects the diagonal of R. Mat and RightSide are
		/// overwritten.
		/// </summary>
		public static void HouseholderTransformation(ref double[][] Mat, ref double[] RightSide, ref double[] Solution)
		{
			int i, k, j, Front, Hind;
			double Bet, HSum, Vsum, SecNorm, Pro, SquareSum, ColSum, ToDo25, ToDo26;
			double[] V;

			Hind = (Mat[0] == null ? 0 : Mat[0].Length) - 1;
			Front = (Mat == null ? 0 : Mat.Length) - 1;
			if (Front < Hind)
			{
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sHouseWrongMat"));
			}
			if ((RightSide == null ? 0 : RightSide.Length) - 1 < Front)
			{
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sHouseWrongRight"));
			}
			if ((Solution == null ? 0 : Solution.Length) - 1 < Hind)
			{
				throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sHouseWrongSolution"));
			}
			// V[k] receives -SecNorm, the diagonal of R that back-substitution divides by.
			V = new double[Hind + 1];
			for (k = 0; k <= Hind; k++)
			{
				SquareSum = 0.0;
				for (i = k; i <= Front; i++)
				{
					ToDo25 = SquareSum + Mat[i][k] * Mat[i][k];
					if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
					{
						throw new OverflowException();
					}
					SquareSum = ToDo25;
				}
				if (SquareSum == 0.0)
				{
					throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sHouseRank0"));
				}
				// SecNorm takes the sign of Mat[k][k], so the sum Mat[k][k] + SecNorm never
				// cancels. For the column [3, 4]: SecNorm = 5, Bet = 1/(25 + 15) = 1/40, and v =
				// (8, 4), whose squared norm 80 gives 2/80 = Bet.
				if (Mat[k][k] >= 0.0)
				{
					SecNorm = Borland.Delphi.Units.System.Sqrt(SquareSum);
				}
				else
				{
					SecNorm = -Borland.Delphi.Units.System.Sqrt(SquareSum);
					if (double.IsInfinity(SecNorm) || double.IsNaN(SecNorm))
					{
						throw new OverflowException();
					}
				}
				Bet = 1 / (SquareSum + SecNorm * Mat[k][k]);
				if (double.IsInfinity(Bet) || double.IsNaN(Bet))
				{
					throw new OverflowException();
				}
				ToDo25 = Mat[k][k] + SecNorm;
				if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
				{
					throw new OverflowException();
				}
				Mat[k][k] = ToDo25;
				ToDo25 = -SecNorm;
				if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
				{
					throw new OverflowException();
				}
				V[k] = ToDo25;
				HSum = 0.0;
				for (j = k + 1; j <= Hind; j++)
				{
					ColSum = 0.0;
					Vsum = 0.0;
					for (i = k; i <= Front; i++)
					{
						Pro = Mat[i][j];
						ToDo25 = Vsum + Pro * Mat[i][k];
						if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
						{
							throw new OverflowException();
						}
						Vsum = ToDo25;
						ToDo25 = ColSum + Pro * Pro;
						if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
						{
							throw new OverflowException();
						}
						ColSum = ToDo25;
					}
					// HSum keeps the largest squared norm, over rows k..Front, of the columns
					// right of k. It scales the rank test below; for the last column it stays 0.
					if (ColSum > HSum)
					{
						HSum = ColSum;
					}
					ToDo25 = Vsum * Bet;
					if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
					{
						throw new OverflowException();
					}
					Vsum = ToDo25;
					for (i = k; i <= Front; i++)
					{
						ToDo25 = Mat[i][j] - Vsum * Mat[i][k];
						if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
						{
							throw new OverflowException();
						}
						Mat[i][j] = ToDo25;
					}
				}
				ToDo25 = System.Math.Abs(SecNorm);
				if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
				{
					throw new OverflowException();
				}
				ToDo26 = 4.440892098500627E-16 * Borland.Delphi.Units.System.Sqrt(HSum);
				if (double.IsInfinity(ToDo26) || double.IsNaN(ToDo26))
				{
					throw new OverflowException();
				}
				// A reflected diagonal far smaller than the largest remaining column norm is
				// treated as rank deficiency and raises an ArithmeticException.
				if (ToDo25 < ToDo26)
				{
					throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sHouseSmallRank"));
				}
				// RightSide gets the same reflection. For column [3, 4] with RightSide (3, 4), v·b
				// = 40, times Bet = 1, so RightSide becomes (-5, 0); the 0 is the residual.
				Vsum = 0.0;
				for (i = k; i <= Front; i++)
				{
					ToDo25 = Vsum + RightSide[i] * Mat[i][k];
					if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
					{
						throw new OverflowException();
					}
					Vsum = ToDo25;
				}
				ToDo25 = Vsum * Bet;
				if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
				{
					throw new OverflowException();
				}
				Vsum = ToDo25;
				for (i = k; i <= Front; i++)
				{
					ToDo25 = RightSide[i] - Vsum * Mat[i][k];
					if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
					{
						throw new OverflowException();
					}
					RightSide[i] = ToDo25;
				}
			}

			// Back-substitution over the upper triangle left in Mat, dividing by V. In the
			// one-column example, x = -5 / -5 = 1.
			for (k = Hind; k >= 0; k--)
			{
				Vsum = 0.0;
				for (j = k + 1; j <= Hind; j++)
				{
					ToDo25 = Vsum + Mat[k][j] * Solution[j];
					if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
					{
						throw new OverflowException();
					}
					Vsum = ToDo25;
				}
				ToDo25 = (RightSide[k] - Vsum) / V[k];
				if (double.IsInfinity(ToDo25) || double.IsNaN(ToDo25))
				{
					throw new OverflowException();
				}
				Solution[k] = ToDo25;
			}

		} // end HouseholderTransformation

		/// <summary>
		/// Quicksort of X ascending over the inclusive index range Start..Stop. It uses the value
		/// at the middle index as the pivot and applies every swap to Y as well, so each (X, Y)
		/// pair stays together. Equal X values may change order.
		/// </summary>
		public static void QuickSortYtoX(int Start, int Stop, ref double[] X, ref double[] Y)
		{
			int i, j;
			double p, Help;

			i = Start;
			j = Stop;
			p = X[(Start + Stop) / 2];
			do
			{
				while (X[i] < p)
				{
					i++;
				}
				while (p < X[j])
				{
					j--;
				}
				if (i <= j)
				{
					Help = Y[i];
					Y[i] = Y[j];
					Y[j] = Help;
					Help = X[i];
					X[i] = X[j];
					X[j] = Help;
					i++; j--;
				}
			} while (i <= j);
			if (Start < j)
			{
				QuickSortYtoX(Start, j, ref X, ref Y);
			}
			if (i < Stop)
			{
				QuickSortYtoX(i, Stop, ref X, ref Y);
			}

		} // end QuickSortYtoX()

		/// <summary>
		/// Same sort as QuickSortYtoX, carrying both Y and W along with X.
		/// </summary>
		public static void QuickSortYWtoX(int Start, int Stop, ref double[] X, ref double[] Y, ref double[] W)
		{
			int i, j;
			double p, Help;

			i = Start;
			j = Stop;
			p = X[(Start + Stop) / 2];
			do
			{
				while (X[i] < p)
				{
					i++;
				}
				while (p < X[j])
				{
					j--;
				}
				if (i <= j)
				{
					Help = Y[i];
					Y[i] = Y[j];
					Y[j] = Help;
					Help = W[i];
					W[i] = W[j];
					W[j] = Help;
					Help = X[i];
					X[i] = X[j];
					X[j] = Help;
					i++;
					j--;
				}
			} while (i <= j);
			if (Start < j)
			{
				QuickSortYWtoX(Start, j, ref X, ref Y, ref W);
			}
			if (i < Stop)
			{
				QuickSortYWtoX(i, Stop, ref X, ref Y, ref W);
			}

		} // end QuickSortYWtoX()

		/// <summary>
		/// Replaces each Y[i] with a weighted average of nearby Y values, using the triangular
		/// weight 1 - |X[i] - X[j]| / M. With X = 0,1,2, Y = 0,3,6 and M = 2, Y becomes 1,3,5. The
		/// middle point gets weights 0.5, 1 and 0.5, giving 6 / 2 = 3. Only the first min(X, Y)
		/// elements are used, and if that count is 2 or less, or M is not positive, Y is left
		/// unchanged.
		/// </summary>
		public static void Smooth(double M, ref double[] X, ref double[] Y)
		{
			int i, j, k, Size;
			double h;
			double[] Help;
			double Sum, Div;
			double ToDo34, ToDo36;

			Size = X == null ? 0 : X.Length;
			if ((Y == null ? 0 : Y.Length) < Size)
			{
				Size = Y == null ? 0 : Y.Length;
			}
			if (Size > 2 && M > 0.0)
			{
				Help = new double[Size];
				for (i = 0; i <= Size - 1; i++)
				{
					Div = 0.0;
					Sum = 0.0;
					j = i;
					// The walks stop at the first point whose X distance is at least M, so they
					// rely on X being sorted ascending to cover the whole window. The stopping
					// points themselves get weight 0 or less and are skipped below.
					while (j > 0)
					{
						ToDo36 = X[i] - X[j];
						if (double.IsInfinity(ToDo36) || double.IsNaN(ToDo36))
						{
							throw new OverflowException();
						}
						ToDo34 = System.Math.Abs(ToDo36);
						if (ToDo34 >= M)
						{
							break;
						}
						j--;
					} // end while
					k = i;
					while (k < Size - 1)
					{
						ToDo36 = X[i] - X[k];
						if (double.IsInfinity(ToDo36) || double.IsNaN(ToDo36))
						{
							throw new OverflowException();
						}
						ToDo34 = System.Math.Abs(ToDo36);
						if (ToDo34 >= M)
						{
							break;
						}
						k++;
					} // end while
					for (; j <= k; j++)
					{
						ToDo36 = X[i] - X[j];
						if (double.IsInfinity(ToDo36) || double.IsNaN(ToDo36))
						{
							throw new OverflowException();
						}
						ToDo34 = 1 - System.Math.Abs(ToDo36) / M;
						if (double.IsInfinity(ToDo34) || double.IsNaN(ToDo34))
						{
							throw new OverflowException();
						}
						h = ToDo34;
						// Point i itself always has weight 1, so Div is at least 1 when the
						// division below runs.
						if (h > 0.0)
						{
							ToDo34 = Sum + Y[j] * h;
							if (double.IsInfinity(ToDo34) || double.IsNaN(ToDo34))
							{
								throw new OverflowException();
							}
							Sum = ToDo34;
							ToDo34 = Div + h;
							if (double.IsInfinity(ToDo34) || double.IsNaN(ToDo34))
							{
								throw new OverflowException();
							}
							Div = ToDo34;
						}
					}
					ToDo34 = Sum / Div;
					if (double.IsInfinity(ToDo34) || double.IsNaN(ToDo34))
					{
						throw new OverflowException();
					}
					Help[i] = ToDo34;
				}
				// Results are buffered in Help, so every average above uses the original Y values.
				for (i = 0; i <= Size - 1; i++)
				{
					Y[i] = Help[i];
				}
			}

		} // end Smooth()

		/// <summary>
		/// Same smoothing as Smooth, but with distances measured in log10(X), so the window M is in
		/// decades. With X = 1, 10, 100 and M = 2, the middle point weights its neighbours by 0.5.
		/// A log difference that comes out infinite or NaN raises OverflowException.
		/// </summary>
		public static void SmoothLog10(double M, ref double[] X, ref double[] Y)
		{
			int i, j, k, Size;
			double h;
			double[] Help;
			double Sum, Div;
			double ToDo44, ToDo47;

			Size = X == null ? 0 : X.Length;
			if ((Y == null ? 0 : Y.Length) < Size)
			{
				Size = Y == null ? 0 : Y.Length;
			}
			if (Size > 2 && M > 0.0)
			{
				Help = new double[Size];
				for (i = 0; i <= Size - 1; i++)
				{
					Div = 0.0;
					Sum = 0.0;
					j = i;
					while (j > 0)
					{
						ToDo47 = Borland.Vcl.Units.Math.Log10(X[i]) - Borland.Vcl.Units.Math.Log10(X[j]);
						if (double.IsInfinity(ToDo47) || double.IsNaN(ToDo47))
						{
							throw new OverflowException();
						}
						ToDo44 = System.Math.Abs(ToDo47);
						if (ToDo44 >= M)
						{
							break;
						}
						j--;
					}
					k = i;
					while (k < Size - 1)
					{
						ToDo47 = Borland.Vcl.Units.Math.Log10(X[i]) - Borland.Vcl.Units.Math.Log10(X[k]);
						if (double.IsInfinity(ToDo47) || double.IsNaN(ToDo47))
						{
							throw new OverflowException();
						}
						ToDo44 = System.Math.Abs(ToDo47);
						if (ToDo44 >= M)
						{
							break;
						}
						k++;
					}
					for (; j <= k; j++)
					{
						ToDo47 = X[i] - X[j];
						if (double.IsInfinity(ToDo47) || double.IsNaN(ToDo47))
						{
							throw new OverflowException();
						}
						ToDo44 = System.Math.Abs(ToDo47);
						// Points with equal X get weight 1 directly, without taking their logs.
						if (ToDo44 > 0.0)
						{
							ToDo47 = Borland.Vcl.Units.Math.Log10(X[i]) - Borland.Vcl.Units.Math.Log10(X[j]);
							if (double.IsInfinity(ToDo47) || double.IsNaN(ToDo47))
							{
								throw new OverflowException();
							}
							ToDo44 = 1 - System.Math.Abs(ToDo47) / M;
							if (double.IsInfinity(ToDo44) || double.IsNaN(ToDo44))
							{
								throw new OverflowException();
							}
							h = ToDo44;
						}
						else
						{
							h = 1;
						}
						if (h > 0.0)
						{
							ToDo44 = Sum + Y[j] * h;
							if (double.IsInfinity(ToDo44) || double.IsNaN(ToDo44))
							{
								throw new OverflowException();
							}
							Sum = ToDo44;
							ToDo44 = Div + h;
							if (double.IsInfinity(ToDo44) || double.IsNaN(ToDo44))
							{
								throw new OverflowException();
							}
							Div = ToDo44;
						}
					}
					ToDo44 = Sum / Div;
					if (double.IsInfinity(ToDo44) || double.IsNaN(ToDo44))
					{
						throw new OverflowException();
					}
					Help[i] = ToDo44;
				}
				for (i = 0; i <= Size - 1; i++)
				{
					Y[i] = Help[i];
				}
			}

		} // end SmoothLog10

		/// <summary>
		/// Inclusive on all four edges, so with Left 0 and Right 10, X = 10 is inside. The test
		/// assumes Left &lt;= Right and Top &lt;= Bottom; otherwise no point is inside.
		/// </summary>
		public static bool PointInRect(TPoint Pt, TRect Rct)
		{
			bool Result;
			int ToDo50;

			if (Pt.X < Rct.Left || Pt.X > Rct.Right || Pt.Y < Rct.Top || Pt.Y > Rct.Bottom)
			{
				ToDo50 = 0;
			}
			else
			{
				ToDo50 = 1;
			}
			Result = ToDo50 != 0;
			return Result;

		} // end PointInRect() TPOINT

		public static bool PointInRect(TSmallPoint Pt, TRect Rct)
		{
			bool Result;
			int ToDo50;

			if (Pt.X < Rct.Left || Pt.X > Rct.Right || Pt.Y < Rct.Top || Pt.Y > Rct.Bottom)
			{
				ToDo50 = 0;
			}
			else
			{
				ToDo50 = 1;
			}
			Result = ToDo50 != 0;
			return Result;

		} // end PointInRect() TSMALLPOINT

		/// <summary>
		/// The right and bottom edges are computed as X + Width and Y + Height, and the test is
		/// inclusive. An infinite or NaN edge raises OverflowException. A NaN Rct.X fails the first
		/// comparison, so the point is reported outside.
		/// </summary>
		public static bool PointInRect(TSmallPoint Pt, RectangleF Rct)
		{
			bool Result;
			int ToDo50;
			float ToDo49, ToDo50_1;

			if (!(Pt.X >= Rct.X))
			{
				ToDo50 = 0;
			}
			else
			{
				ToDo49 = Rct.X + Rct.Width;
				if (float.IsInfinity(ToDo49) || float.IsNaN(ToDo49))
				{
					throw new OverflowException();
				}
				if (!(Pt.X <= ToDo49) || !(Pt.Y >= Rct.Y))
				{
					ToDo50 = 0;
				}
				else
				{
					ToDo50_1 = Rct.Y + Rct.Height;
					if (float.IsInfinity(ToDo50_1) || float.IsNaN(ToDo50_1))
					{
						throw new OverflowException();
					}
					if (!(Pt.Y <= ToDo50_1))
					{
						ToDo50 = 0;
					}
					else
					{
						ToDo50 = 1;
					}
				}
			}
			Result = ToDo50 != 0;
			return Result;

		}// end PointInRect() TSMALLPOINT RECTANGLE

		/// <summary>
		/// Zero counts as positive, so the result is only ever -1 or 1.
		/// </summary>
		public static int MySign(int Value)
		{
			int Result;

			if (Value < 0)
			{
				Result = -1;
			}
			else
			{
				Result = 1;
			}

			return Result;
		} // end MySign() INT

		/// <summary>
		/// Zero and NaN both give 1.0, because only a value below zero gives -1.0.
		/// </summary>
		public static double MySign(double Value)
		{
			double Result;

			if (Value < 0.0)
			{
				Result = -1.0;
			}
			else
			{
				Result = 1.0;
			}

			return Result;
		}// end MySign() DOUBLE

		/// <summary>
		/// Called last by the static constructor; its body is empty.
		/// </summary>
		public static void Initialize()
		{
		} // end Initialize()

	}// end class
} // end namespace
