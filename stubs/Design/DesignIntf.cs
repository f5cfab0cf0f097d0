// Stands in for the IDE's DesignIntf unit: the designer interface, property attributes and the registrations the IDE keeps.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl.Design
{
	public delegate void TGetStrProc(string S);

	public enum TPropertyAttribute
	{
		paValueList, paSubProperties, paDialog, paMultiSelect, paAutoUpdate, paSortList, paReadOnly, paRevertable, paVolatileSubProperties
	}

	[Flags]
	public enum TPropertyAttributes
	{
		paValueList = 1, paSubProperties = 2, paDialog = 4, paMultiSelect = 8, paAutoUpdate = 0x10, paSortList = 0x20,
		paReadOnly = 0x40, paRevertable = 0x80, paVolatileSubProperties = 0x100
	}

	public interface IDesigner
	{
		Component GetRoot();
		void GetComponentNames(TTypeData TypeData, TGetStrProc Proc);
		Component GetComponent(string Name);
		Component CreateComponent(Type ComponentClass, Component Parent, int Left, int Top, int Width, int Height);
		void Modified();
	}

	// The form designer: the components of a root form, which it owns, names and marks as designing.
	public class TDesigner : IDesigner
	{
		public readonly Component Root;
		public event EventHandler OnModified;

		public TDesigner(Component ARoot)
		{
			Root = ARoot;
			if (TComponentHelper.get_Name(Root) == "")
				TComponentHelper.SetName(Root, Root.GetType().Name.Substring(1) + "1");
		}

		public Component GetRoot()
		{
			return Root;
		}

		public void GetComponentNames(TTypeData TypeData, TGetStrProc Proc)
		{
			for (int I = 0; I < TComponentHelper.get_ComponentCount(Root); I++)
			{
				Component C = TComponentHelper.get_Components(Root, I);
				if (TypeData.ClassType.IsInstanceOfType(C) && TComponentHelper.get_Name(C) != "")
					Proc(TComponentHelper.get_Name(C));
			}
		}

		public Component GetComponent(string Name)
		{
			return TComponentHelper.FindComponent(Root, Name);
		}

		public Component CreateComponent(Type ComponentClass, Component Parent, int Left, int Top, int Width, int Height)
		{
			Component Result = (Component)Activator.CreateInstance(ComponentClass, Root);
			string Prefix = ComponentClass.Name.StartsWith("T") ? ComponentClass.Name.Substring(1) : ComponentClass.Name;
			int N = 1;
			while (GetComponent(Prefix + N) != null)
				N++;
			TComponentHelper.SetName(Result, Prefix + N);
			TComponentHelper.SetDesigning(Result, true);
			if (Result is TControl && Parent is TWinControl)
				((TControl)Result).Parent = (TWinControl)Parent;
			Modified();
			return Result;
		}

		public void Modified()
		{
			if (OnModified != null)
				OnModified(this, EventArgs.Empty);
		}
	}
}

namespace Borland.Vcl.Design.Units
{
	public static class DesignIntf
	{
		public static bool GReferenceExpandable = true;
		/// <summary>
		/// Registrations are only appended to these lists, in call order, and nothing here looks
		/// them up; in the IDE a registered editor is the one the Object Inspector uses for
		/// matching properties or components.
		/// </summary>
		public static readonly List<(Type PropertyType, TClass ComponentClass, string PropertyName, TClass EditorClass)> PropertyEditors = new List<(Type, TClass, string, TClass)>();
		public static readonly List<(TClass ComponentClass, TClass EditorClass)> ComponentEditors = new List<(TClass, TClass)>();
		public static readonly List<(string Category, TClass ComponentClass, object[] Filters)> Categories = new List<(string, TClass, object[])>();

		public static void RegisterPropertyEditor(Type PropertyType, TClass ComponentClass, string PropertyName, TClass EditorClass)
		{
			PropertyEditors.Add((PropertyType, ComponentClass, PropertyName, EditorClass));
		}

		public static void RegisterComponentEditor(TClass ComponentClass, TClass ComponentEditor)
		{
			ComponentEditors.Add((ComponentClass, ComponentEditor));
		}

		public static void RegisterPropertiesInCategory(string Category, object[] Filters)
		{
			Categories.Add((Category, null, Filters));
		}

		public static void RegisterPropertiesInCategory(string Category, TClass ComponentClass, string[] Filters)
		{
			Categories.Add((Category, ComponentClass, Filters));
		}
	}
}
