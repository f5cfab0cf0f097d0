/*
 * Builds the form the design tests share and finds editors for its parts. The static constructor
 * runs both packages' Register before any Designed exists, and every part is then made through the
 * designer's CreateComponent. ComponentEditor and PropertyEditor scan DesignIntf's registration
 * lists for an editor class and construct it against this instance's Designer; Values collects the
 * strings a property editor offers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using RtAxis;
using RtGraph2D;
using RtSeries;
using RtVectors;

// A design form as the IDE holds it once the package is registered: a graph with its axis pair, two vectors and a line series.
public class Designed
{
	static Designed()
	{
		RtRegisterTools2DComponents.Units.RtRegisterTools2DComponents.Register();
		RtDesign.Units.RtDesign.Register();
	}

	public TForm Form;
	public TDesigner Designer;
	public TRtGraph2D Graph;
	public TRtAxis XAxis, YAxis;
	public TRtDoubleVector X, Y;
	public TRtLineSeries Line;
	public int Modified;

	public Designed()
	{
		Form = new TForm(null);
		Form.SetBounds(0, 0, 600, 460);
		Designer = new TDesigner(Form);
		Designer.OnModified += delegate { Modified++; };
		Graph = Create<TRtGraph2D>(Form);
		Graph.SetBounds(8, 8, 570, 400);
		XAxis = Create<TRtAxis>(Graph);
		XAxis.Position = TRtAxisPosition.Bottom;
		YAxis = Create<TRtAxis>(Graph);
		YAxis.Position = TRtAxisPosition.Left;
		Graph.PrimaryXAxis = XAxis;
		Graph.PrimaryYAxis = YAxis;
		X = Create<TRtDoubleVector>(Form);
		Y = Create<TRtDoubleVector>(Form);
		// X holds 0 to 20, 21 values, and Y their squares, 0 to 400.
		for (int I = 0; I <= 20; I++)
		{
			X.Add(I);
			Y.Add(I * I);
		}
		Line = Create<TRtLineSeries>(Form);
		Line.XData = X;
		Line.YData = Y;
		Line.XAxis = XAxis;
		Line.YAxis = YAxis;
		// Setup's own designer notifications are not counted, so tests see only their own changes.
		Modified = 0;
	}

	public T Create<T>(Component Parent) where T : Component
	{
		return (T)Designer.CreateComponent(typeof(T), Parent, 0, 0, 0, 0);
	}

	public TComponentEditor ComponentEditor(Component C)
	{
		TClass Editor = null;
		// Every fitting registration is taken in turn, so the last wins; if none fits, Editor
		// stays null and the next line throws.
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
		// An exact type match always qualifies; a base-class one only while the chosen editor has
		// no exact-type registration, so a later base-class entry never displaces an exact one.
		foreach (var R in DesignIntf.PropertyEditors)
			if ((R.PropertyType == P.PropertyType || R.PropertyType.IsClass && R.PropertyType.IsAssignableFrom(P.PropertyType) && (Editor == null || !DesignIntf.PropertyEditors.Exists(E => E.EditorClass == Editor && E.PropertyType == P.PropertyType)))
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
	}
}
