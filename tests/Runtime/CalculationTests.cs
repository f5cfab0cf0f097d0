/*
 * Attaches calculated series to a Chart whose data follow a known formula, paints it, and compares
 * the results with exact values. Data rewrites every Y of the default chart over indices 0..20,
 * while X stays equal to the index. Series added through Chart.Add share the chart's X and Y
 * vectors. The rule tests cover the calculation range, too few or repeated points, and failed
 * fits. The variant tests cover weights, averaging and interpolation options, fitting callbacks, a
 * log axis and XML round trips.
 */
using System;
using RtDifferential;
using RtFitting;
using RtIntegral;
using RtInterpolation;
using RtInterpolationCalculations;
using RtLinearRegression;
using RtMovingAverage;
using RtPolynomial;
using Xunit;

[Collection("Demo")]
public class CalculationTests
{
	/// <summary>
	/// C.Y holds 21 values, so Y is called for 0..20 and the vector keeps its length.
	/// </summary>
	internal static Chart Data(Func<int, double> Y)
	{
		var C = new Chart();
		for (int I = 0; I < C.Y.Count; I++)
			C.Y[I] = Y(I);
		return C;
	}

	[Fact]
	public void LinearRegressionFindsSlopeAndOffset()
	{
		var C = Data(I => 2 * I + 1);
		var R = C.Add(new TRtLinearRegression(C.Form));
		C.Paint();
		Assert.Equal(2, R.Slope, 9);
		Assert.Equal(1, R.Offset, 9);
		Assert.Equal(1, R.Correlation, 9);
		// On the line y = 2x + 1, GetY(10) is 2·10 + 1 = 21.
		Assert.Equal(21, R.GetY(10), 9);
	}

	[Fact]
	public void PolynomialFitsAParabola()
	{
		var C = Data(I => I * I - 3);
		var P = C.Add(new TRtPolynomial(C.Form));
		P.Order = 2;
		C.Paint();
		Assert.Equal(-3, P[0], 6);
		Assert.Equal(1, P[2], 6);
		// Order 2 fits y = x² − 3 exactly, so the coefficients are -3, 0 and 1, and GetY(3) = 9 −
		// 3 = 6.
		Assert.Equal(6, P.GetY(3), 6);
	}

	[Fact]
	public void FitOfAnExpressionFindsItsCoefficients()
	{
		var C = Data(I => 3 * Math.Exp(-0.1 * I));
		var F = C.Add(new TRtFittedLine(C.Form));
		F.Expression = "A*exp(B*X)";
		// These are the starting values for A and B. The fit must move them from 1 and -1 to 3 and
		// -0.1.
		F.Coefficients = new double[] { 1, -1 };
		C.Paint();
		Assert.Equal(3, F.Coefficients[0], 3);
		Assert.Equal(-0.1, F.Coefficients[1], 3);
	}

	[Fact]
	public void MovingAverageSmoothsAnAlternatingSeries()
	{
		var C = Data(I => I % 2 * 2);
		var M = C.Add(new TRtMovingAverage(C.Form));
		M.AveragingMethod = TRtAveragingMethod.Simple;
		M.N = 1;
		C.Paint();
		// The data run 0, 2, 0, 2, and so on, so a window of two neighbouring points around index
		// 10 averages 0 and 2 to 1.
		Assert.Equal(1, M.GetY(10), 6);
	}

	[Fact]
	public void InterpolationPassesThroughThePointsAndFindsTheMaximum()
	{
		var C = Data(I => -(I - 10.5) * (I - 10.5));
		var S = C.Add(new TRtInterpolation(C.Form));
		S.InterpolationMethod = TRtInterpolationMethod.CubicSpline;
		C.Paint();
		Assert.Equal(-0.25, S.GetY(10), 6);
		// The parabola peaks at 10.5, halfway between the samples at 10 and 11, so the maximum
		// must be found between data points.
		Assert.Equal(10.5, S.Maxima[0].X, 2);
	}

	[Fact]
	public void DifferentialIsTheSlope()
	{
		var C = Data(I => I * I);
		var D = C.Add(new TRtDifferential(C.Form));
		C.Paint();
		// At x = 5 a central difference, (36 − 16) / 2, gives 10. A one-sided difference gives 9
		// or 11 and would fail at one decimal.
		Assert.Equal(10, D.GetY(5), 1);
	}

	[Fact]
	public void IntegralIsTheAreaFromTheStart()
	{
		var C = Data(I => 2 * I);
		var S = C.Add(new TRtIntegral(C.Form));
		C.Paint();
		// The area under 2x from 0 to 5 is 5² = 25.
		Assert.Equal(25, S.GetY(5), 1);
	}
}

[Collection("Demo")]
public class CalculationRuleTests
{
	[Fact]
	public void FitUsesOnlyTheCalculationRange()
	{
		var C = new Chart();
		for (int I = 0; I < 10; I++)
			C.Y[I] = 0;
		var R = C.Add(new TRtLinearRegression(C.Form));
		R.AutoStart = false;
		// Points 0..9 are zeroed. With the start at X = 10, only points 10..20 enter the fit; they
		// still lie on 2x + 1, so the slope stays 2.
		R.CalculationStart = 10;
		C.Paint();
		Assert.Equal(2, R.Slope, 9);
	}

	static Chart ThreePoints()
	{
		var C = new Chart();
		// Deleting from index 20 down to 3 keeps the lower indices in place. This leaves three
		// points: X 0, 1, 2 and Y 1, 3, 5.
		for (int I = 20; I > 2; I--)
		{
			C.X.Delete(I);
			C.Y.Delete(I);
		}
		return C;
	}

	[Fact]
	public void TooFewPointsForTheOrderDrawNoCurve()
	{
		var C = ThreePoints();
		var P = C.Add(new TRtPolynomial(C.Form));
		P.Order = 5;
		// An order-5 polynomial has six coefficients, but only three points exist. Drawn compares
		// paintings with the series hidden and shown, so 0 means no pixel changed.
		Assert.Equal(0, C.Drawn(P));
	}

	[Fact]
	public void RepeatedXInAnExactFitRaisesTheCalculationError()
	{
		var C = ThreePoints();
		// X becomes 0, 0, 2 with Y 1, 3, 5. That puts two different Y values at one X, which no
		// exact parabola can pass through.
		C.X[1] = 0;
		var P = C.Add(new TRtPolynomial(C.Form));
		P.Order = 2;
		string Error = null;
		P.OnCalculationError += (object Sender, System.Exception E) => Error = E.Message;
		C.Paint();
		Assert.NotNull(Error);
	}

	[Fact]
	public void FailedFitDrawsNoCurve()
	{
		var C = ThreePoints();
		C.X[1] = 0;
		var P = C.Add(new TRtPolynomial(C.Form));
		P.Order = 2;
		// The handler ignores the error; the assertion only checks that nothing is drawn.
		P.OnCalculationError += (object Sender, System.Exception E) => { };
		Assert.Equal(0, C.Drawn(P));
	}

	[Fact]
	public void FailedRegressionDrawsNoLine()
	{
		var C = CalculationTests.Data(I => I);
		// Every X is 1, so the points stand on a vertical line and no slope exists.
		C.X = C.Vector(I => 1);
		var R = C.Add(new TRtLinearRegression(C.Form));
		R.OnCalculationError += (object Sender, System.Exception E) => { };
		Assert.Equal(0, C.Drawn(R));
	}
}

[Collection("Demo")]
public class CalculationVariantTests
{
	[Fact]
	public void FixedOffsetRegressionGoesThroughTheOffset()
	{
		var C = CalculationTests.Data(I => 2 * I + 1);
		var R = C.Add(new TRtLinearRegression(C.Form));
		R.FixedOffset = true;
		R.Offset = 1;
		C.Paint();
		Assert.Equal(2, R.Slope, 9);
		// With the offset held at 1, the line must give exactly 1 at x = 0.
		Assert.Equal(1, R.GetY(0), 9);
	}

	[Fact]
	public void ZeroWeightsLeavePointsOutOfTheFit()
	{
		var C = CalculationTests.Data(I => I < 10 ? 100 : 2 * I + 1);
		var R = C.Add(new TRtLinearRegression(C.Form));
		// The first ten points sit at 100 with weight 0. If they counted, the slope would move
		// away from 2.
		R.Weight = C.Vector(I => I < 10 ? 0 : 1);
		C.Paint();
		Assert.Equal(2, R.Slope, 9);
	}

	[Fact]
	public void CenteredAverageOfALineIsTheLine()
	{
		var C = CalculationTests.Data(I => 2 * I + 1);
		var M = C.Add(new TRtMovingAverage(C.Form));
		M.AveragingMethod = TRtAveragingMethod.LinearWeighted;
		M.AveragingDirection = TRtAveragingDirection.UpAndDownwards;
		// A symmetric weighted window over a straight line averages back to the line: 2·10 + 1 =
		// 21.
		M.N = 3;
		C.Paint();
		Assert.Equal(21, M.GetY(10), 6);
	}

	[Fact]
	public void AverageOverAnXDistanceCountsThePointsInIt()
	{
		var C = CalculationTests.Data(I => I % 2 * 2);
		var M = C.Add(new TRtMovingAverage(C.Form));
		M.AveragingMethod = TRtAveragingMethod.Simple;
		M.AveragingRangeMethod = TRtAveragingRangeMethod.NasXDistance;
		M.N = 1;
		C.Paint();
		// X equals the index, so a distance of 1 reaches neighbouring points. Two of them, 0 and
		// 2, average to 1.
		Assert.Equal(1, M.GetY(11), 6);
	}

	[Fact]
	public void ExponentialAverageWeighsTheLatestMost()
	{
		var C = CalculationTests.Data(I => I == 20 ? 10 : 0);
		var M = C.Add(new TRtMovingAverage(C.Form));
		M.AveragingMethod = TRtAveragingMethod.ExponentiallyWeighted;
		M.N = 5;
		C.Paint();
		double Last = M.GetY(20);
		// The only nonzero value is a spike of 10 at the last point. A flat average over six
		// points would give 10/6, so a result above that and below 10 shows the latest point
		// weighs most.
		Assert.True(Last > 10.0 / 6 && Last < 10);
	}

	[Fact]
	public void AkimaPassesThroughThePoints()
	{
		var C = CalculationTests.Data(I => Math.Sin(I / 3.0));
		var S = C.Add(new TRtInterpolation(C.Form));
		S.InterpolationMethod = TRtInterpolationMethod.Akima;
		C.Paint();
		Assert.Equal(Math.Sin(7 / 3.0), S.GetY(7), 9);
		// At a data point the curve must match to 9 decimals; between points, only to 2.
		Assert.Equal(Math.Sin(7.5 / 3.0), S.GetY(7.5), 2);
	}

	[Fact]
	public void ApproximativeSplineSmoothsNoise()
	{
		var C = CalculationTests.Data(I => I % 2 == 0 ? 1 : -1);
		var S = C.Add(new TRtInterpolation(C.Form));
		S.InterpolationMethod = TRtInterpolationMethod.ApproximativeSpline;
		C.Paint();
		// The data alternate between +1 and -1, so an interpolating curve would give exactly 1 at
		// x = 10. A smoothing one must stay below 1.
		Assert.True(Math.Abs(S.GetY(10)) < 1);
	}

	[Fact]
	public void FitCallbackReplacesTheExpression()
	{
		var C = CalculationTests.Data(I => 4 - 0.5 * I);
		var F = C.Add(new TRtFittedLine(C.Form));
		F.Coefficients = new double[] { 1, 1 };
		// No Expression is set, and the callback computes A + B·x instead. The fit must reach 4
		// and -0.5 starting from 1 and 1.
		F.FittingFunction += (Sender, E) => E.Coefficients[0] + E.Coefficients[1] * E.X;
		C.Paint();
		Assert.Equal(4, F.Coefficients[0], 3);
		Assert.Equal(-0.5, F.Coefficients[1], 3);
	}

	[Fact]
	public void RegressionLineOnALogXAxisEndsWhereTheDataDoes()
	{
		var C = CalculationTests.Data(I => 2 * I + 1);
		// X runs 1..21, so no value is 0 on the log axis. Line was added with the old X, so it is
		// pointed at the new vector; R is added afterwards and gets it through Add.
		C.X = C.Vector(I => I + 1);
		C.Line.XData = C.X;
		var R = C.Add(new TRtLinearRegression(C.Form));
		C.XAxis.Scaling = RtAxis.TRtAxisScaling.Log;
		C.Paint();
		Assert.Equal(C.Line.Points[0].X, R.Points[0].X, 1);
		// Point 20 is the line's last point. R's points 0 and 1 must fall at the same pixel X as
		// the data's first and last points.
		Assert.Equal(C.Line.Points[20].X, R.Points[1].X, 1);
	}

	[Fact]
	public void RegressionOfConstantDataIsFlat()
	{
		var C = CalculationTests.Data(I => 5);
		var R = C.Add(new TRtLinearRegression(C.Form));
		string Error = null;
		R.OnCalculationError += (object Sender, System.Exception E) => Error = E.Message;
		C.Paint();
		Assert.Null(Error);
		// Every Y is 5 while X still varies. Slope 0 and offset 5 must come out without a
		// calculation error.
		Assert.Equal(0, R.Slope, 9);
		Assert.Equal(5, R.Offset, 9);
	}

	[Fact]
	public void AverageAndInterpolationSettingsAreRestoredFromXml()
	{
		var C = CalculationTests.Data(I => I);
		var M = C.Add(new TRtMovingAverage(C.Form));
		var S = C.Add(new TRtInterpolation(C.Form));
		M.AveragingMethod = TRtAveragingMethod.LinearWeighted;
		M.AveragingDirection = TRtAveragingDirection.UpAndDownwards;
		S.InterpolationMethod = TRtInterpolationMethod.Akima;
		Borland.Vcl.IXMLNode Node = Borland.Vcl.Units.XmlDoc.NewXMLDocument().AddChild("S");
		M.WriteTo(Node);
		S.WriteTo(Node);
		M.AveragingMethod = TRtAveragingMethod.Simple;
		M.AveragingDirection = TRtAveragingDirection.OnlyDownwards;
		S.InterpolationMethod = TRtInterpolationMethod.CubicSpline;
		// Children are read back in write order, 0 for M and 1 for S. The settings were changed
		// after writing, so the read must restore them.
		M.ReadFrom(Node.GetChildNodes().GetNode(0));
		S.ReadFrom(Node.GetChildNodes().GetNode(1));
		Assert.Equal(TRtAveragingMethod.LinearWeighted, M.AveragingMethod);
		Assert.Equal(TRtAveragingDirection.UpAndDownwards, M.AveragingDirection);
		Assert.Equal(TRtInterpolationMethod.Akima, S.InterpolationMethod);
	}
}
