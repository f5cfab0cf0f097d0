using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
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

	public Chart(bool WithLine = true)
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
		if (WithLine)
			Line = Add(new TRtLineSeries(Form));
	}

	public T Add<T>(T Series) where T : TRtSeries
	{
		Series.XAxis = XAxis;
		Series.YAxis = YAxis;
		Series.XData = X;
		Series.YData = Y;
		return Series;
	}

	// The number of pixels the series changes in the painted graph.
	public int Drawn(TRtSeries Series)
	{
		return Drawn(Visible => Series.Visible = Visible);
	}

	public int Drawn(Action<bool> Show)
	{
		Show(false);
		System.Drawing.Bitmap Without = Paint();
		Show(true);
		System.Drawing.Bitmap With = Paint();
		int Result = 0;
		for (int I = 0; I < With.Width; I++)
			for (int J = 0; J < With.Height; J++)
				if (With.GetPixel(I, J) != Without.GetPixel(I, J))
					Result++;
		return Result;
	}

	public TRtDoubleVector Vector(Func<int, double> Value)
	{
		TRtDoubleVector Result = new TRtDoubleVector(Form);
		for (int I = 0; I <= 20; I++)
			Result.Add(Value(I));
		return Result;
	}

	// A mouse event on the graph's window, as the user makes it.
	public void Mouse(string Event, double AtX, double AtY, MouseButtons Button = MouseButtons.Left)
	{
		MouseAt(Graph, Event, (int)Math.Round(XAxis.NumberToWorld(AtX)), (int)Math.Round(YAxis.NumberToWorld(AtY)), Button);
	}

	public static void MouseAt(TWinControl On, string Event, int X, int Y, MouseButtons Button = MouseButtons.Left)
	{
		Raise(On, "Mouse" + Event, new MouseEventArgs(Button, 1, X, Y, 0));
	}

	// A Windows Forms event on the control's window, as the user raises it.
	public static void Raise(TWinControl On, string Event, EventArgs Args)
	{
		On.Window.GetType().GetMethod("On" + Event, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { Args.GetType() }, null).Invoke(On.Window, new object[] { Args });
	}

	// Characters typed into the control's window, as the user types them.
	public static void Type(TWinControl On, string Text)
	{
		MethodInfo WndProc = On.Window.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
		foreach (char C in Text)
			WndProc.Invoke(On.Window, new object[] { Message.Create(On.Window.Handle, 0x102, (IntPtr)C, IntPtr.Zero) });
	}

	public System.Drawing.Bitmap Paint()
	{
		var Image = new System.Drawing.Bitmap(Graph.Width, Graph.Height);
		using (var Gr = System.Drawing.Graphics.FromImage(Image))
			Graph.PaintGr(Gr);
		return Image;
	}
}
