<<<<<<< HEAD
using System;
using System.Collections.Generic;
using System.ComponentModel;
=======
using System.ComponentModel;
using System;
>>>>>>> testsdesign
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
<<<<<<< HEAD
using Borland.Vcl.Design.Units;
=======
>>>>>>> testsdesign
using RtAxis;
using RtGraph2D;
using RtSeries;
using RtVectors;
<<<<<<< HEAD

// A design form as the IDE holds it once the package is registered: a graph with its axis pair, two vectors and a line series.
public class Designed
{
	static Designed()
	{
		RtRegisterTools2DComponents.Units.RtRegisterTools2DComponents.Register();
		RtDesign.Units.RtDesign.Register();
	}
=======
using WF = System.Windows.Forms;

// A design form as the IDE holds it: the package registered once, a designer, a graph with two axes and a line series over two vectors.
public class Designed : IDisposable
{
	static bool Registered;
>>>>>>> testsdesign

	public TForm Form;
	public TDesigner Designer;
	public TRtGraph2D Graph;
	public TRtAxis XAxis, YAxis;
	public TRtDoubleVector X, Y;
	public TRtLineSeries Line;
<<<<<<< HEAD
	public int Modified;

	public Designed()
	{
		Form = new TForm(null);
		Form.SetBounds(0, 0, 600, 460);
		Designer = new TDesigner(Form);
		Designer.OnModified += delegate { Modified++; };
		Graph = Create<TRtGraph2D>(Form);
		Graph.SetBounds(8, 8, 570, 400);
=======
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
>>>>>>> testsdesign
		XAxis = Create<TRtAxis>(Graph);
		XAxis.Position = TRtAxisPosition.Bottom;
		YAxis = Create<TRtAxis>(Graph);
		YAxis.Position = TRtAxisPosition.Left;
		Graph.PrimaryXAxis = XAxis;
		Graph.PrimaryYAxis = YAxis;
		X = Create<TRtDoubleVector>(Form);
		Y = Create<TRtDoubleVector>(Form);
<<<<<<< HEAD
		for (int I = 0; I <= 20; I++)
		{
			X.Add(I);
			Y.Add(I * I);
=======
		for (int I = 0; I <= 10; I++)
		{
			X.Add(I);
			Y.Add(2 * I + 1);
>>>>>>> testsdesign
		}
		Line = Create<TRtLineSeries>(Form);
		Line.XData = X;
		Line.YData = Y;
		Line.XAxis = XAxis;
		Line.YAxis = YAxis;
<<<<<<< HEAD
		Modified = 0;
=======
		Modifications = 0;
	}

	// Closes the design form, as the IDE does with its module, so that references by form name find the next one.
	public void Dispose()
	{
		Form.Free();
>>>>>>> testsdesign
	}

	public T Create<T>(Component Parent) where T : Component
	{
		return (T)Designer.CreateComponent(typeof(T), Parent, 0, 0, 0, 0);
	}

<<<<<<< HEAD
	public TComponentEditor ComponentEditor(Component C)
	{
		TClass Editor = null;
		foreach (var R in DesignIntf.ComponentEditors)
			if (R.ComponentClass.InstanceType.IsInstanceOfType(C))
				Editor = R.EditorClass;
		return (TComponentEditor)Activator.CreateInstance(Editor.InstanceType, C, Designer);
	}

	// The editor the Object Inspector takes for the property: the last registration that fits.
	public TPropertyEditor PropertyEditor(MarshalByRefObject C, string Name)
	{
		PropertyInfo P = C.GetType().GetProperty(Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ?? C.GetType().GetProperty(Name);
		TClass Editor = null;
		foreach (var R in DesignIntf.PropertyEditors)
			if ((R.PropertyType == P.PropertyType || R.PropertyType.IsClass && R.PropertyType.IsAssignableFrom(P.PropertyType))
				&& (R.ComponentClass == null || R.ComponentClass.InstanceType.IsInstanceOfType(C))
				&& (R.PropertyName == "" || string.Equals(R.PropertyName, P.Name, StringComparison.OrdinalIgnoreCase)))
				Editor = R.EditorClass;
		var Result = (TPropertyEditor)Activator.CreateInstance(Editor.InstanceType, Designer, 1);
		Result.SetPropEntry(0, C, P);
		return Result;
	}

	public static List<string> Values(TPropertyEditor Editor)
	{
		var Result = new List<string>();
		Editor.GetValues(S => Result.Add(S));
		return Result;
=======
	// The property editor the package registered for the property, on the given components, as the Object Inspector makes it.
	public TPropertyEditor Editor(string Property, params MarshalByRefObject[] Components)
	{
		PropertyInfo Info = Components[0].GetType().GetProperty(Property);
		TClass EditorClass = null;
		foreach (var R in Borland.Vcl.Design.Units.DesignIntf.PropertyEditors)
			if ((R.PropertyType == Info.PropertyType || R.PropertyType.IsClass && R.PropertyType.IsAssignableFrom(Info.PropertyType))
				&& (R.ComponentClass == null || R.ComponentClass.InstanceType.IsInstanceOfType(Components[0]))
				&& (R.PropertyName == "" || string.Equals(R.PropertyName, Property, StringComparison.OrdinalIgnoreCase)))
				EditorClass = R.EditorClass;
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

	// Runs Show, which opens a modal form of type T; once the form shows, the user does Act on it and closes it with Result.
	public static void Answer<T>(Action Show, Action<T> Act, TModalResult Result = TModalResult.mrOk) where T : TCustomForm
	{
		WF.Timer Timer = new WF.Timer { Interval = 50 };
		Exception Failure = null;
		bool Seen = false;
		Timer.Tick += delegate
		{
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
>>>>>>> testsdesign
	}
}
