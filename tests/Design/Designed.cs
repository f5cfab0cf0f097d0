using System.ComponentModel;
using System;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using RtAxis;
using RtGraph2D;
using RtSeries;
using RtVectors;
using WF = System.Windows.Forms;

// A design form as the IDE holds it: the package registered once, a designer, a graph with two axes and a line series over two vectors.
public class Designed : IDisposable
{
	static bool Registered;

	public TForm Form;
	public TDesigner Designer;
	public TRtGraph2D Graph;
	public TRtAxis XAxis, YAxis;
	public TRtDoubleVector X, Y;
	public TRtLineSeries Line;
	public int Modifications;

	public static void Register()
	{
		if (Registered)
			return;
		Registered = true;
		RtRegisterTools2DComponents.Units.RtRegisterTools2DComponents.Register();
		RtDesign.Units.RtDesign.Register();
	}

	public Designed()
	{
		Register();
		Form = new TForm(null);
		Form.SetBounds(0, 0, 640, 480);
		Designer = new TDesigner(Form);
		Designer.OnModified += delegate { Modifications++; };
		Graph = Create<TRtGraph2D>(Form);
		Graph.SetBounds(8, 8, 600, 400);
		XAxis = Create<TRtAxis>(Graph);
		XAxis.Position = TRtAxisPosition.Bottom;
		YAxis = Create<TRtAxis>(Graph);
		YAxis.Position = TRtAxisPosition.Left;
		Graph.PrimaryXAxis = XAxis;
		Graph.PrimaryYAxis = YAxis;
		X = Create<TRtDoubleVector>(Form);
		Y = Create<TRtDoubleVector>(Form);
		for (int I = 0; I <= 10; I++)
		{
			X.Add(I);
			Y.Add(2 * I + 1);
		}
		Line = Create<TRtLineSeries>(Form);
		Line.XData = X;
		Line.YData = Y;
		Line.XAxis = XAxis;
		Line.YAxis = YAxis;
		Modifications = 0;
	}

	// Closes the design form, as the IDE does with its module, so that references by form name find the next one.
	public void Dispose()
	{
		Form.Free();
	}

	public T Create<T>(Component Parent) where T : Component
	{
		return (T)Designer.CreateComponent(typeof(T), Parent, 0, 0, 0, 0);
	}

	// The property editor the package registered for the property (by its type or its type modifier), on the given components, as the Object Inspector makes it.
	public TPropertyEditor Editor(string Property, params MarshalByRefObject[] Components)
	{
		PropertyInfo Info = Components[0].GetType().GetProperty(Property);
		TClass EditorClass = null;
		Type Matched = null;
		foreach (var R in Borland.Vcl.Design.Units.DesignIntf.PropertyEditors)
			if ((R.PropertyType == Info.PropertyType || R.PropertyType.IsClass && R.PropertyType.IsAssignableFrom(Info.PropertyType) || Info.IsDefined(R.PropertyType, true))
				&& (R.ComponentClass == null || R.ComponentClass.InstanceType.IsInstanceOfType(Components[0]))
				&& (R.PropertyName == "" || string.Equals(R.PropertyName, Property, StringComparison.OrdinalIgnoreCase))
				&& (Matched == null || Matched.IsAssignableFrom(R.PropertyType)))
			{
				EditorClass = R.EditorClass;
				Matched = R.PropertyType;
			}
		TPropertyEditor Result = (TPropertyEditor)((TPropertyEditor.__n669fd21aba9707c2e809415d)EditorClass).__n44d8890f883820620ec58307(Designer, Components.Length);
		for (int I = 0; I < Components.Length; I++)
			Result.SetPropEntry(I, Components[I], Info);
		return Result;
	}

	// The component editor the package registered for the component.
	public TComponentEditor ComponentEditor(Component C)
	{
		TClass EditorClass = null;
		foreach (var R in Borland.Vcl.Design.Units.DesignIntf.ComponentEditors)
			if (R.ComponentClass.InstanceType.IsInstanceOfType(C))
				EditorClass = R.EditorClass;
		return (TComponentEditor)Activator.CreateInstance(EditorClass.InstanceType, C, Designer);
	}

	// Runs Show, which opens a modal form of type T; once the form shows, the user does Act on it and, unless Act closed it, closes it with Result.
	public static void Answer<T>(Action Show, Action<T> Act, TModalResult Result = TModalResult.mrOk) where T : TCustomForm
	{
		WF.Timer Timer = new WF.Timer { Interval = 50 };
		Exception Failure = null;
		bool Seen = false;
		int Ticks = 0;
		Timer.Tick += delegate
		{
			if (++Ticks == 100)
				for (int I = Borland.Vcl.Units.Forms.Screen.CustomFormCount - 1; I >= 0; I--)
					if (Borland.Vcl.Units.Forms.Screen.get_CustomForms(I).Visible)
					{
						Timer.Stop();
						Borland.Vcl.Units.Forms.Screen.get_CustomForms(I).ModalResult = TModalResult.mrCancel;
						return;
					}
			for (int I = 0; I < Borland.Vcl.Units.Forms.Screen.CustomFormCount; I++)
			{
				T Form = Borland.Vcl.Units.Forms.Screen.get_CustomForms(I) as T;
				if (Form != null && Form.Visible)
				{
					Timer.Stop();
					Seen = true;
					try
					{
						Act(Form);
					}
					catch (Exception E)
					{
						Failure = E;
					}
					if (Form.ModalResult == TModalResult.mrNone)
						Form.ModalResult = Result;
					return;
				}
			}
		};
		Timer.Start();
		try
		{
			Show();
		}
		finally
		{
			Timer.Dispose();
		}
		if (Failure != null)
			throw new Exception("While the form showed", Failure);
		if (!Seen)
			throw new Exception(typeof(T).Name + " did not show");
	}
}
