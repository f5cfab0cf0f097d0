// Stands in for the Math unit (Borland.Vcl.Units.Math).
using System;

namespace Borland.Vcl.Units
{
	public static class Math
	{
		public const double MaxDouble = 1.7976931348623157E+308;
		public const double MinDouble = 4.94065645841247E-324;
		public const float MaxSingle = 3.40282347E+38f;

		public static int Min(int A, int B) { return A < B ? A : B; }
		public static long Min(long A, long B) { return A < B ? A : B; }
		public static float Min(float A, float B) { return A < B ? A : B; }
		public static double Min(double A, double B) { return A < B ? A : B; }
		public static int Max(int A, int B) { return A > B ? A : B; }
		public static long Max(long A, long B) { return A > B ? A : B; }
		public static float Max(float A, float B) { return A > B ? A : B; }
		public static double Max(double A, double B) { return A > B ? A : B; }

		public static int Abs(int X) { return global::System.Math.Abs(X); }
		public static double Abs(double X) { return global::System.Math.Abs(X); }

		public static int Ceil(double X) { return (int)global::System.Math.Ceiling(X); }
		public static int Floor(double X) { return (int)global::System.Math.Floor(X); }

		public static double Power(double Base, double Exponent) { return global::System.Math.Pow(Base, Exponent); }

		public static double IntPower(double Base, int Exponent)
		{
			double Result = 1;
			double B = Base;
			for (long E = global::System.Math.Abs((long)Exponent); E > 0; E >>= 1)
			{
				if ((E & 1) != 0)
					Result *= B;
				B *= B;
			}
			return Exponent < 0 ? 1 / Result : Result;
		}

		public static double Log10(double X) { return global::System.Math.Log10(X); }
		public static double Log2(double X) { return global::System.Math.Log(X, 2); }

		public static double DegToRad(double Degrees) { return Degrees * (global::System.Math.PI / 180); }
		public static double RadToDeg(double Radians) { return Radians * (180 / global::System.Math.PI); }

		public static double Tan(double X) { return global::System.Math.Tan(X); }
		public static double Cotan(double X) { return 1 / global::System.Math.Tan(X); }
		public static double ArcSin(double X) { return global::System.Math.Asin(X); }
		public static double ArcCos(double X) { return global::System.Math.Acos(X); }
		public static double ArcTan2(double Y, double X) { return global::System.Math.Atan2(Y, X); }
		public static double Sinh(double X) { return global::System.Math.Sinh(X); }
		public static double Cosh(double X) { return global::System.Math.Cosh(X); }
		public static double Tanh(double X) { return global::System.Math.Tanh(X); }
		public static double ArcSinh(double X) { return global::System.Math.Log(X + global::System.Math.Sqrt(X * X + 1)); }
		public static double ArcCosh(double X) { return global::System.Math.Log(X + global::System.Math.Sqrt(X * X - 1)); }
		public static double ArcTanh(double X) { return 0.5 * global::System.Math.Log((1 + X) / (1 - X)); }

		public static bool SameValue(double A, double B, double Epsilon = 0)
		{
			if (Epsilon == 0)
				Epsilon = Max(Min(global::System.Math.Abs(A), global::System.Math.Abs(B)) * 1E-12, 1E-12);
			return A > B ? A - B <= Epsilon : B - A <= Epsilon;
		}

		public static bool SameValue(float A, float B, float Epsilon = 0)
		{
			if (Epsilon == 0)
				Epsilon = Max(Min(global::System.Math.Abs(A), global::System.Math.Abs(B)) * 1E-4f, 1E-4f);
			return A > B ? A - B <= Epsilon : B - A <= Epsilon;
		}
	}
}
