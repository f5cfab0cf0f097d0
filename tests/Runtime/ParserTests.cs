/*
 * Tests for the function parser and for placeholder expansion. Eval sets an expression on a fresh
 * parser and reads Result, so parsing happens on assignment and evaluation on reading. The tests
 * cover arithmetic, precedence, exponent notation, refused input and placeholders of the form
 * <%expression;format%>. They also check the variables tree built from every named form.
 */
using System;
using Borland.Vcl;
using RtLinearRegression;
using RtParseFkt;
using Xunit;
using Parse = RtParseFkt.Units.RtParseFkt;

[Collection("Demo")]
public class ParserTests
{
	static double Eval(string Expression)
	{
		// A new parser per call, so no earlier expression or result can leak into the next.
		var P = new TRtFunctionParser();
		P.Expression = Expression;
		return P.Result;
	}

	[Fact]
	public void ExpressionIsEvaluated()
	{
		// 2*sin(pi/2) + sqrt(16) = 2*1 + 4 = 6.
		Assert.Equal(6, Eval("2*sin(pi/2)+sqrt(16)"), 12);
		Assert.Equal(-7, Eval("-(3+4)"), 12);
		Assert.Equal(8, Eval("2^3"), 12);
	}

	[Fact]
	public void NumberWithSignedExponentIsOneNumber()
	{
		// The sign belongs to the exponent, so this reads as 0.0025 and not as 2.5e minus 3.
		Assert.Equal(0.0025, Eval("2.5e-3"), 12);
	}

	[Fact]
	public void NonFiniteResultIsRefused()
	{
		Assert.Throws<OverflowException>(() => Eval("1/0"));
	}

	[Fact]
	public void CaptionVariablesShowLiveValues()
	{
		var C = new Chart();
		TComponentHelper.set_Name(C.Form, "ParserForm");
		var R = C.Add(new TRtLinearRegression(C.Form));
		TComponentHelper.set_Name(R, "Reg1");
		C.Paint();
		// The dotted path reads the regression's slope, 2 for this chart's data, and the text
		// after the semicolon formats it to two decimals.
		Assert.Equal("Slope 2.00", Parse.ParseVariables("Slope <%ParserForm.Reg1.Slope;0.00%>", C.Graph));
		Assert.Equal("7", Parse.ParseVariables("<%3+4%>", C.Graph));
	}

	[Fact]
	public void MalformedExpressionsAreRefused()
	{
		Assert.ThrowsAny<Exception>(() => Eval("2*(3"));
		Assert.ThrowsAny<Exception>(() => Eval("nofunction(1)"));
		Assert.ThrowsAny<Exception>(() => Eval("3+"));
	}

	[Fact]
	public void OperatorsBindByPrecedence()
	{
		Assert.Equal(14, Eval("2+3*4"), 12);
		// Power binds tighter than unary minus, giving -(2^3) = -8, and division groups from the
		// left, giving (8/2)/2 = 2.
		Assert.Equal(-8, Eval("-2^3"), 12);
		Assert.Equal(2, Eval("8/2/2"), 12);
		Assert.Equal(1, Eval("2-1"), 12);
	}

	[Fact]
	public void UnbalancedExpressionLeavesNoOldResult()
	{
		var P = new TRtFunctionParser();
		P.Expression = "1+2";
		Assert.ThrowsAny<Exception>(() => P.Expression = "2*(3");
		// After the failed assignment the earlier result 3 is gone, and reading Result throws.
		Assert.ThrowsAny<Exception>(() => P.Result);
	}

	[Fact]
	public void UnclosedPlaceholderStaysText()
	{
		Assert.Equal("x <%1+2", Parse.ParseVariables("x <%1+2", null));
		// Only a complete <% ... %> pair is expanded. A stray close or an unclosed open stays as
		// literal text.
		Assert.Equal("a%> b <%1+2", Parse.ParseVariables("a%> b <%1+2", null));
	}

	[Fact]
	public void EachFormIsATopLevelNodeOfTheVariablesTree()
	{
		var A = new Chart();
		TComponentHelper.set_Name(A.Form, "TreeFormA");
		TComponentHelper.set_Name(A.Add(new TRtLinearRegression(A.Form)), "Reg1");
		var B = new Chart();
		TComponentHelper.set_Name(B.Form, "TreeFormB");
		TComponentHelper.set_Name(B.Add(new RtInterpolation.TRtInterpolation(B.Form)), "Int1");
		var View = new TTreeView(A.Form);
		Parse.PopulateTreeWithVariables(View.Items);
		var Refs = new System.Collections.Generic.List<string>();
		// Walks every node in depth order and turns each into its dotted reference.
		for (TTreeNode Node = View.Items.GetFirstNode(); Node != null; Node = Node.GetNext())
			Refs.Add(Parse.RefFromNode(Node));
		Assert.Contains("TreeFormA.Reg1.Slope", Refs);
		Assert.Contains("TreeFormB.Int1.SmoothingRange", Refs);
	}
}
