// Stands in, until the delphi branch has them, for the persistent base types the classes area builds on.
using System;
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Runtime")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Design")]

namespace Borland.Vcl
{
	public interface IPersistent
	{
		void AssignTo(MarshalByRefObject Dest);
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
	}
}

namespace Borland.Vcl
{
	public struct TSmallPoint
	{
		public short x;
		public short y;
	}

	public struct tagDRAWITEMSTRUCT
	{
		public int CtlType;
		public int CtlID;
		public int itemID;
		public int itemAction;
		public int itemState;
		public IntPtr hwndItem;
		public IntPtr hDC;
		public TRect rcItem;
		public int itemData;
	}
}

namespace Borland.Vcl
{
	public delegate void TGetChildProc(System.ComponentModel.Component Child);

	public interface IVclComponent
	{
		void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root);
	}

	public static class TComponentHelper
	{
		class State
		{
			public string Name = "";
			public System.ComponentModel.Component Owner;
			public System.Collections.Generic.List<System.ComponentModel.Component> Components = new System.Collections.Generic.List<System.ComponentModel.Component>();
		}

		static System.Runtime.CompilerServices.ConditionalWeakTable<System.ComponentModel.Component, State> FStates = new System.Runtime.CompilerServices.ConditionalWeakTable<System.ComponentModel.Component, State>();

		static State Of(System.ComponentModel.Component C) { return FStates.GetOrCreateValue(C); }

		public static string get_Name(System.ComponentModel.Component C) { return Of(C).Name; }
		public static void set_Name(System.ComponentModel.Component C, string Value) { Of(C).Name = Value ?? ""; }
		public static System.ComponentModel.Component get_Owner(System.ComponentModel.Component C) { return Of(C).Owner; }
		public static int get_ComponentCount(System.ComponentModel.Component C) { return Of(C).Components.Count; }
		public static System.ComponentModel.Component get_Components(System.ComponentModel.Component C, int Index) { return Of(C).Components[Index]; }

		public static void InsertComponent(System.ComponentModel.Component C, System.ComponentModel.Component AComponent)
		{
			Of(C).Components.Add(AComponent);
			Of(AComponent).Owner = C;
		}

		public static System.ComponentModel.Component FindComponent(System.ComponentModel.Component C, string AName)
		{
			foreach (System.ComponentModel.Component c in Of(C).Components)
				if (string.Equals(get_Name(c), AName, StringComparison.OrdinalIgnoreCase))
					return c;
			return null;
		}
	}
}

namespace Borland.Vcl
{
	public static class TPersistentHelper
	{
		public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source)
		{
			if (Source is IPersistent)
				((IPersistent)Source).AssignTo(Self);
			else
				throw new InvalidCastException();
		}

		public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest)
		{
			throw new InvalidCastException();
		}
	}
}
