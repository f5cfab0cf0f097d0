using System;
using RtDateTime;
using Xunit;
using MathUnit = RtMath.Units.RtMath;

public class RtMathTests
{
	[Fact]
	public void AxisEndsRoundOutwardToTheDivisorAtTheDecade()
	{
		Assert.Equal(150.0, MathUnit.RoundUp(123, 5, 1), 9);
		Assert.Equal(100.0, MathUnit.RoundDown(123, 5, 1), 9);
		Assert.Equal(123.0, MathUnit.RoundUp(123, 0, 1), 9);
	}

	[Fact]
	public void TridiagonalSystemIsSolvedAndTooSmallOneRefused()
	{
		double[] lower = { 0, 1, 1 }, main = { 4, 4, 4 }, upper = { 1, 1, 0 }, x = { 5, 6, 5 };
		MathUnit.SolveTridiagonalEquationSystem(3, ref lower, ref main, ref upper, ref x);
		Assert.Equal(new[] { 1.0, 1.0, 1.0 }, new[] { Math.Round(x[0], 9), Math.Round(x[1], 9), Math.Round(x[2], 9) });
		double[] one = { 1 };
		Assert.Throws<ArithmeticException>(() => MathUnit.SolveTridiagonalEquationSystem(1, ref one, ref one, ref one, ref one));
	}

	[Fact]
	public void SecondsAreWrittenUpToTheLargestUnit()
	{
		Assert.Equal("01:02:05", RtDateTime.Units.RtDateTime.SecondsToString(3725, TRtSecondsFormatRange.Hour));
		Assert.Equal("62:05", RtDateTime.Units.RtDateTime.SecondsToString(3725, TRtSecondsFormatRange.Minute));
		Assert.Equal("1.01:00:00", RtDateTime.Units.RtDateTime.SecondsToString(90000, TRtSecondsFormatRange.Day));
	}
}
