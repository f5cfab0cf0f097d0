using System;
using System.ComponentModel;
using Borland.Vcl;
using RtAxis;
using RtGraph2D;
using RtSeries;
using RtVectors;

// A form holding a graph with its two axes and one line series over 0..20, as a host program builds it.
public class Chart
{
	public TForm Form;
	public TRtGraph2D Graph;
	public TRtAxis XAxis, YAxis;
	public TRtDoubleVector X, Y;
	public TRtLineSeries Line;

	public Chart()
	{
		Form = new TForm(null);
		Form.SetBounds(0, 0, 640, 480);
		Graph = new TRtGraph2D(Form);
		Graph.Parent = Form;
		Graph.SetBounds(0, 0, 600, 400);
		XAxis = new TRtAxis(Form);
		XAxis.Parent = Graph;
		XAxis.Position = TRtAxisPosition.Bottom;
		YAxis = new TRtAxis(Form);
		YAxis.Parent = Graph;
		YAxis.Position = TRtAxisPosition.Left;
		Graph.PrimaryXAxis = XAxis;
		Graph.PrimaryYAxis = YAxis;
		X = Vector(I => I);
		Y = Vector(I => 2 * I + 1);
		Line = new TRtLineSeries(Form);
		Line.XAxis = XAxis;
		Line.YAxis = YAxis;
		Line.XData = X;
		Line.YData = Y;
	}

	public TRtDoubleVector Vector(Func<int, double> Value)
	{
		TRtDoubleVector Result = new TRtDoubleVector(Form);
		for (int I = 0; I <= 20; I++)
			Result.Add(Value(I));
		return Result;
	}

	public System.Drawing.Bitmap Paint()
	{
		var Image = new System.Drawing.Bitmap(Graph.Width, Graph.Height);
		using (var Gr = System.Drawing.Graphics.FromImage(Image))
			Graph.PaintGr(Gr);
		return Image;
	}
}
