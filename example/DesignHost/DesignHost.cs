// The design host: does the IDE's part for the design package (loads it, shows what it registered, runs its editors on a design form).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using RtAxis;
using RtGraph2D;
using RtSeries;
using RtVectors;

/// <summary>
/// Shows a design form built through TDesigner beside a host window that lists the registered
/// palette pages and editors, with one runnable action per component-editor verb and per property
/// that has a registered property editor.
/// </summary>
static class DesignHost
{
	static TDesigner Designer;
	/// <summary>
	/// Actions and Runs stay index-aligned: item i of the list box runs Runs[i]; only Add appends,
	/// and ListActions clears both together.
	/// </summary>
	static ListBox Actions;
	static readonly List<Action> Runs = new List<Action>();

	[STAThread]
	static void Main()
	{
		// Runs the RtDesign unit's class constructor before the tools' Register and its own
		// Register are called, so that unit's initialization has already happened.
		RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
		RtRegisterTools2DComponents.Units.RtRegisterTools2DComponents.Register();
		RtDesign.Units.RtDesign.Register();

		TForm DesignForm = new TForm(null);
		DesignForm.Caption = "Form1";
		DesignForm.SetBounds(420, 0, 600, 460);
		Designer = new TDesigner(DesignForm);
		TRtGraph2D Graph = (TRtGraph2D)Designer.CreateComponent(typeof(TRtGraph2D), DesignForm, 8, 8, 570, 400);
		Graph.SetBounds(8, 8, 570, 400);
		TRtAxis XAxis = (TRtAxis)Designer.CreateComponent(typeof(TRtAxis), Graph, 0, 0, 0, 0);
		XAxis.Position = TRtAxisPosition.Bottom;
		TRtAxis YAxis = (TRtAxis)Designer.CreateComponent(typeof(TRtAxis), Graph, 0, 0, 0, 0);
		YAxis.Position = TRtAxisPosition.Left;
		Graph.PrimaryXAxis = XAxis;
		Graph.PrimaryYAxis = YAxis;
		TRtDoubleVector XData = (TRtDoubleVector)Designer.CreateComponent(typeof(TRtDoubleVector), DesignForm, 0, 0, 0, 0);
		TRtDoubleVector YData = (TRtDoubleVector)Designer.CreateComponent(typeof(TRtDoubleVector), DesignForm, 0, 0, 0, 0);
		// 21 samples, I = 0 to 20; at I = 3 the Y value is sin(1), about 0.841.
		for (int I = 0; I <= 20; I++)
		{
			XData.Add(I);
			YData.Add(Math.Sin(I / 3.0));
		}
		TRtLineSeries Series = (TRtLineSeries)Designer.CreateComponent(typeof(TRtLineSeries), DesignForm, 0, 0, 0, 0);
		Series.XData = XData;
		Series.YData = YData;
		Series.XAxis = XAxis;
		Series.YAxis = YAxis;

		// The host covers x 0 to 410, left of the design form placed at x 420.
		Form Host = new Form { Text = "Design host", Left = 0, Top = 0, Width = 410, Height = 700, StartPosition = FormStartPosition.Manual };
		TreeView Registered = new TreeView { Dock = DockStyle.Top, Height = 360 };
		Actions = new ListBox { Dock = DockStyle.Fill };
		Button Run = new Button { Dock = DockStyle.Bottom, Text = "Run" };
		// Docked controls are laid out from the end of the collection, so the tree takes the top,
		// the button the bottom, and Actions, added first, fills what is left.
		Host.Controls.AddRange(new Control[] { Actions, Run, Registered });
		ListRegistrations(Registered);
		ListActions();
		Run.Click += delegate { RunSelected(); };
		Actions.DoubleClick += delegate { RunSelected(); };
		// Rebuilds the action list whenever the designer reports a change, so it follows
		// components added or changed by the editors.
		Designer.OnModified += delegate { ListActions(); };
		Host.FormClosed += delegate { Borland.Vcl.Units.Forms.Application.Terminate(); };

		Borland.Vcl.Units.Forms.Application.MainForm = DesignForm;
		Host.Show();
		Borland.Vcl.Units.Forms.Application.Run();
	}

	static void ListRegistrations(TreeView Tree)
	{
		TreeNode Pages = Tree.Nodes.Add("Palette");
		foreach (var Page in Palette.Pages)
		{
			TreeNode Node = Pages.Nodes.Add(Page.Page + " (" + Page.ComponentClasses.Length + ")");
			foreach (TClass C in Page.ComponentClasses)
				Node.Nodes.Add(C.InstanceType.Name);
		}
		TreeNode ComponentEditors = Tree.Nodes.Add("Component editors (" + DesignIntf.ComponentEditors.Count + ")");
		foreach (var R in DesignIntf.ComponentEditors)
			ComponentEditors.Nodes.Add(R.ComponentClass.InstanceType.Name + ": " + R.EditorClass.InstanceType.Name);
		TreeNode PropertyEditors = Tree.Nodes.Add("Property editors (" + DesignIntf.PropertyEditors.Count + ")");
		// A null component class or an empty property name matches any, and is shown as *.
		foreach (var R in DesignIntf.PropertyEditors)
			PropertyEditors.Nodes.Add(R.PropertyType.Name + " " + (R.ComponentClass == null ? "*" : R.ComponentClass.InstanceType.Name) + "." + (R.PropertyName == "" ? "*" : R.PropertyName) + ": " + R.EditorClass.InstanceType.Name);
		Pages.ExpandAll();
	}

	static void ListActions()
	{
		Actions.Items.Clear();
		Runs.Clear();
		Component Root = Designer.GetRoot();
		for (int I = 0; I < TComponentHelper.get_ComponentCount(Root); I++)
		{
			Component C = TComponentHelper.get_Components(Root, I);
			string Name = TComponentHelper.get_Name(C);
			TClass EditorClass = null;
			// The last matching registration is kept, so a later registration for the same or an
			// ancestor class overrides an earlier one.
			foreach (var R in DesignIntf.ComponentEditors)
				if (R.ComponentClass.InstanceType.IsInstanceOfType(C))
					EditorClass = R.EditorClass;
			if (EditorClass != null)
			{
				// One editor instance per component, shared by all of its verb actions.
				TComponentEditor Editor = (TComponentEditor)Activator.CreateInstance(EditorClass.InstanceType, C, Designer);
				for (int V = 0; V < Editor.GetVerbCount(); V++)
				{
					// A copy of V: otherwise the closures would share the loop variable and all
					// see GetVerbCount().
					int Verb = V;
					Add(Name + ": " + Editor.GetVerb(V), () => Editor.ExecuteVerb(Verb));
				}
			}
			foreach (PropertyInfo P in C.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Indexed properties need arguments to read and are skipped.
				if (P.GetIndexParameters().Length > 0)
					continue;
				// As the Object Inspector: by the property's type or its type modifier, the closest registered type winning.
				TClass PropertyEditor = null;
				Type Matched = null;
				// A registration matches by exact type, by a class type the property's type
				// derives from, or by an attribute of that type on the property. Matched only
				// moves to a type assignable to it, so a derived type beats its base in either
				// order: with Base matched, Derived replaces it; with Derived matched, Base
				// cannot. Equal types go to the later registration.
				foreach (var R in DesignIntf.PropertyEditors)
					if ((R.PropertyType == P.PropertyType || R.PropertyType.IsClass && R.PropertyType.IsAssignableFrom(P.PropertyType) || P.IsDefined(R.PropertyType, true))
						&& (R.ComponentClass == null || R.ComponentClass.InstanceType.IsInstanceOfType(C))
						&& (R.PropertyName == "" || string.Equals(R.PropertyName, P.Name, StringComparison.OrdinalIgnoreCase))
						&& (Matched == null || Matched.IsAssignableFrom(R.PropertyType)))
					{
						PropertyEditor = R.EditorClass;
						Matched = R.PropertyType;
					}
				if (PropertyEditor != null)
				{
					PropertyInfo Info = P;
					Type EditorType = PropertyEditor.InstanceType;
					Add(Name + "." + P.Name + ": " + EditorType.Name + ".Edit", delegate
					{
						// Each run builds a fresh editor for one entry, this component's property,
						// before calling Edit.
						TPropertyEditor Editor = (TPropertyEditor)Activator.CreateInstance(EditorType, Designer, 1);
						Editor.SetPropEntry(0, C, Info);
						Editor.Edit();
					});
				}
			}
		}
	}

	static void Add(string Text, Action Run)
	{
		Actions.Items.Add(Text);
		Runs.Add(Run);
	}

	static void RunSelected()
	{
		// SelectedIndex is -1 with no selection, and then nothing runs.
		if (Actions.SelectedIndex >= 0)
			Runs[Actions.SelectedIndex]();
	}
}
