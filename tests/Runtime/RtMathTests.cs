/*
 * Tests for the math and date-time helpers: outward rounding of axis ends, a tridiagonal solver,
 * sorting of paired arrays, smoothing, decade exponents, and time formatting.
 */
using System;
using RtDateTime;
using Xunit;
using MathUnit = RtMath.Units.RtMath;

public class RtMathTests
{
	[Fact]
	public void AxisEndsRoundOutwardToTheDivisorAtTheDecade()
	{
		// Both results are multiples of 50, with up giving 150 and down giving 100. A divisor of 0
		// leaves 123 unchanged.
		Assert.Equal(150.0, MathUnit.RoundUp(123, 5, 1), 9);
		Assert.Equal(100.0, MathUnit.RoundDown(123, 5, 1), 9);
		Assert.Equal(123.0, MathUnit.RoundUp(123, 0, 1), 9);
	}

	[Fact]
	public void TridiagonalSystemIsSolvedAndTooSmallOneRefused()
	{
		// Rows 4x0+x1=5, x0+4x1+x2=6 and x1+4x2=5 are solved by all ones. lower[0] and upper[2]
		// lie outside the matrix.
		double[] lower = { 0, 1, 1 }, main = { 4, 4, 4 }, upper = { 1, 1, 0 }, x = { 5, 6, 5 };
		MathUnit.SolveTridiagonalEquationSystem(3, ref lower, ref main, ref upper, ref x);
		Assert.Equal(new[] { 1.0, 1.0, 1.0 }, new[] { Math.Round(x[0], 9), Math.Round(x[1], 9), Math.Round(x[2], 9) });
		double[] one = { 1 };
		Assert.Throws<ArithmeticException>(() => MathUnit.SolveTridiagonalEquationSystem(1, ref one, ref one, ref one, ref one));
	}

	[Fact]
	public void SecondsAreWrittenUpToTheLargestUnit()
	{
		// 3725 s is 1 h 2 min 5 s. With Minute as the largest unit, the hours fold into 62
		// minutes. 90000 s is 1 day and 1 hour.
		Assert.Equal("01:02:05", RtDateTime.Units.RtDateTime.SecondsToString(3725, TRtSecondsFormatRange.Hour));
		Assert.Equal("62:05", RtDateTime.Units.RtDateTime.SecondsToString(3725, TRtSecondsFormatRange.Minute));
		Assert.Equal("1.01:00:00", RtDateTime.Units.RtDateTime.SecondsToString(90000, TRtSecondsFormatRange.Day));
	}

	[Fact]
	public void SmoothingAveragesNeighboursByDistance()
	{
		double[] X = { 0, 1, 2, 3, 4 }, Y = { 0, 0, 3, 0, 0 };
		// The expected values match weights 1, 0.5 and 0 for distances 0, 1 and 2. At X=2 this
		// gives 3·1/2 = 1.5, and at X=1 it gives 3·0.5/2 = 0.75.
		MathUnit.Smooth(2, ref X, ref Y);
		Assert.Equal(1.5, Y[2], 9);
		Assert.Equal(0.75, Y[1], 9);
		Assert.Equal(0.0, Y[0], 9);
	}

	[Fact]
	public void SortingKeepsThePairsTogether()
	{
		double[] X = { 3, 1, 2, 0 }, Y = { 30, 10, 20, 0 };
		MathUnit.QuickSortYtoX(0, 3, ref X, ref Y);
		Assert.Equal(new double[] { 0, 1, 2, 3 }, X);
		Assert.Equal(new double[] { 0, 10, 20, 30 }, Y);
	}

	[Fact]
	public void DecadeExponentAndPowersOfTen()
	{
		Assert.Equal(2, MathUnit.Real10thExponent(123));
		// 0.00456 lies between 10^-3 and 10^-2, so the exponent is -3.
		Assert.Equal(-3, MathUnit.Real10thExponent(0.00456));
		Assert.Equal(1000.0, MathUnit.Exp10(3), 9);
		Assert.Equal(0.01, MathUnit.Exp10(-2.0), 12);
		// Coefficients 1, 1, 1 at x = 2 give 1 + 2 + 4 = 7.
		Assert.Equal(7, MathUnit.Polynom(2, new double[] { 1, 1, 1 }), 12);
	}

	[Fact]
	public void MillisecondsAreWrittenWithThreeDigits()
	{
		string Text = null;
		// Day 45000 plus 3600.007 s: the 7 ms must print as ".007" with three digits.
		var Value = (Borland.Delphi.TDateTime)(45000 + (3600 + 7 / 1000.0) / 86400.0);
		RtDateTime.Units.RtDateTime.MyDateTimeToString(ref Text, "hh:nn:ss.fff", Value);
		Assert.Equal("01:00:00.007", Text);
	}
}
