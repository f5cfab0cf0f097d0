// Stands in for the TComponent and TPersistent behaviour: IPersistent, IVclComponent, TComponentHelper (state kept in a side table), TPersistentHelper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);

	[Flags]
	public enum TComponentState
	{
		csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16, csAncestor = 32, csUpdating = 64,
		csFixups = 128, csFreeNotification = 256, csInline = 512, csDesignInstance = 1024,
		CsDesigning = csDesigning, Loading = csLoading, Destroying = csDestroying, Designing = csDesigning
	}

	public enum TOperation { opInsert, opRemove }

	public interface IPersistent
	{
		void AssignTo(MarshalByRefObject Dest);
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
	}

	public interface __n55dcf512b8b3d981086a5e3e
	{
		void AssignTo(MarshalByRefObject Dest);
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
	}

	public interface TPersistentIntf
	{
		void AssignTo(MarshalByRefObject Dest);
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
	}

	public interface IPersistenceObject
	{
		void AssignTo(MarshalByRefObject Dest);
		void DefineProperties(TFiler Filer);
		MarshalByRefObject GetOwner();
	}

	public class TPersistent : MarshalByRefObject, IPersistent
	{
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return null;
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		void IPersistent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		MarshalByRefObject IPersistent.GetOwner()
		{
			return GetOwner();
		}
	}

	public interface IVclComponent
	{
		void Loaded();
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void SetChildOrder(Component Child, int Order);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
		void WriteState(TWriter Writer);
	}

	public interface ITComponent
	{
		void Loaded();
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void SetChildOrder(Component Child, int Order);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
		void WriteState(TWriter Writer);
	}

	public class TComponentSite : ISite
	{
		Component FComponent;

		public TComponentSite(Component AComponent)
		{
			FComponent = AComponent;
		}

		public IComponent Component
		{
			get { return FComponent; }
		}

		public IContainer Container
		{
			get { return null; }
		}

		public bool DesignMode
		{
			get { return (TComponentHelper.get_ComponentState(FComponent) & TComponentState.csDesigning) != 0; }
		}

		public string Name
		{
			get { return TComponentHelper.get_Name(FComponent); }
			set { TComponentHelper.set_Name(FComponent, value); }
		}

		public object GetService(Type ServiceType)
		{
			return null;
		}
	}

	public class TComponentEnumerator
	{
		Component FOwner;
		int FIndex = -1;

		public TComponentEnumerator(Component AOwner)
		{
			FOwner = AOwner;
		}

		public Component Current
		{
			get { return TComponentHelper.get_Components(FOwner, FIndex); }
		}

		public bool MoveNext()
		{
			FIndex++;
			return FIndex < TComponentHelper.get_ComponentCount(FOwner);
		}
	}

	public static class TComponentHelper
	{
		internal class TState
		{
			public Component Owner;
			public List<Component> Components;
			public List<Component> FreeNotifies;
			public string Name = "";
			public object Tag = 0;
			public TComponentState ComponentState;
			public TComponentSite Site;
			public bool Hooked;
		}

		static ConditionalWeakTable<Component, TState> States = new ConditionalWeakTable<Component, TState>();

		internal static TState State(Component C)
		{
			return States.GetValue(C, Key => new TState());
		}

		internal static void SetState(Component C, TComponentState Flags, bool On)
		{
			TState S = State(C);
			if (On)
				S.ComponentState |= Flags;
			else
				S.ComponentState &= ~Flags;
		}

		static void Hook(Component C)
		{
			TState S = State(C);
			if (!S.Hooked)
			{
				S.Hooked = true;
				C.Disposed += (Sender, Args) => HandleDisposed(C, Sender, Args);
			}
		}

		static void DoNotification(Component C, Component AComponent, TOperation Operation)
		{
			if (C is IVclComponent)
				((IVclComponent)C).Notification(AComponent, Operation);
			else if (C is ITComponent)
				((ITComponent)C).Notification(AComponent, Operation);
			else
				Notification(C, AComponent, Operation);
		}

		static void DoSetName(Component C, string NewName)
		{
			if (C is IVclComponent)
				((IVclComponent)C).SetName(NewName);
			else if (C is ITComponent)
				((ITComponent)C).SetName(NewName);
			else
				SetName(C, NewName);
		}

		static void DoValidateRename(Component C, Component AComponent, string CurName, string NewName)
		{
			if (C is IVclComponent)
				((IVclComponent)C).ValidateRename(AComponent, CurName, NewName);
			else if (C is ITComponent)
				((ITComponent)C).ValidateRename(AComponent, CurName, NewName);
			else
				ValidateRename(C, AComponent, CurName, NewName);
		}

		static void DoValidateContainer(Component C, Component AComponent)
		{
			if (C is IVclComponent)
				((IVclComponent)C).ValidateContainer(AComponent);
			else if (C is ITComponent)
				((ITComponent)C).ValidateContainer(AComponent);
			else
				ValidateContainer(C, AComponent);
		}

		static void DoValidateInsert(Component C, Component AComponent)
		{
			if (C is IVclComponent)
				((IVclComponent)C).ValidateInsert(AComponent);
			else if (C is ITComponent)
				((ITComponent)C).ValidateInsert(AComponent);
			else
				ValidateInsert(C, AComponent);
		}

		extension(TComponentState Self)
		{
			public TComponentState Value
			{
				get { return Self; }
			}
		}

		extension(Component Self)
		{
			public TComponentState ComponentState
			{
				get { return State(Self).ComponentState; }
			}

			public Component Owner
			{
				get { return State(Self).Owner; }
			}

			public int ComponentCount
			{
				get
				{
					List<Component> L = State(Self).Components;
					return L == null ? 0 : L.Count;
				}
			}

			public string Name
			{
				get { return State(Self).Name; }
				set { DoSetName(Self, value); }
			}

			public object Tag
			{
				get { return State(Self).Tag; }
				set { State(Self).Tag = value; }
			}

			public void Create(Component AOwner)
			{
				Hook(Self);
				if (AOwner != null)
					InsertComponent(AOwner, Self);
			}

			public string GetName()
			{
				return State(Self).Name;
			}

			public void SetName(string NewName)
			{
				TState S = State(Self);
				if (S.Name == NewName)
					return;
				if (!string.IsNullOrEmpty(NewName) && !IsValidIdent(NewName))
					throw new EComponentError(string.Format("'{0}' is not a valid component name", NewName));
				if (S.Owner != null)
					DoValidateRename(S.Owner, Self, S.Name, NewName);
				else
					ValidateRename(Self, null, S.Name, NewName);
				ChangeName(Self, NewName);
			}

			public void ChangeName(string NewName)
			{
				State(Self).Name = NewName ?? "";
			}

			public bool stored_Name()
			{
				return true;
			}

			public object GetTag()
			{
				return State(Self).Tag;
			}

			public void SetTag(object Value)
			{
				State(Self).Tag = Value;
			}

			public void ValidateRename(Component AComponent, string CurName, string NewName)
			{
				if (AComponent != null && !string.IsNullOrEmpty(NewName) && !string.Equals(CurName, NewName, StringComparison.OrdinalIgnoreCase))
				{
					Component Found = FindComponent(Self, NewName);
					if (Found != null && Found != AComponent)
						throw new EComponentError(string.Format("A component named {0} already exists", NewName));
				}
			}

			public void ValidateContainer(Component AComponent)
			{
				DoValidateInsert(AComponent, Self);
			}

			public void ValidateInsert(Component AComponent)
			{
			}

			// Unlike the VCL, which adds the component without touching its old owner, this stub
			// first removes it from any previous owner, so it ends up in only one owner's list.
			public void InsertComponent(Component AComponent)
			{
				DoValidateContainer(AComponent, Self);
				TState A = State(AComponent);
				if (A.Owner != null)
					RemoveComponent(A.Owner, AComponent);
				string N = A.Name;
				if (!string.IsNullOrEmpty(N))
					DoValidateRename(Self, AComponent, "", N);
				TState S = State(Self);
				if (S.Components == null)
					S.Components = new List<Component>();
				S.Components.Add(AComponent);
				A.Owner = Self;
				if ((S.ComponentState & TComponentState.csDesigning) != 0)
					SetDesigning(AComponent, true, true);
				Hook(AComponent);
				DoNotification(Self, AComponent, TOperation.opInsert);
			}

			public void RemoveComponent(Component AComponent)
			{
				TState S = State(Self);
				if (S.Components == null || !S.Components.Contains(AComponent))
					return;
				DoNotification(Self, AComponent, TOperation.opRemove);
				S.Components.Remove(AComponent);
				State(AComponent).Owner = null;
			}

			public void Notification(Component AComponent, TOperation Operation)
			{
				TState S = State(Self);
				if (Operation == TOperation.opRemove && AComponent != null)
					RemoveFreeNotification(Self, AComponent);
				if (S.Components != null)
					for (int I = S.Components.Count - 1; I >= 0; I--)
						if (I < S.Components.Count)
							DoNotification(S.Components[I], AComponent, Operation);
			}

			// The VCL links the two components only when they don't share an owner and flags both
			// with csFreeNotification; this stub always links them both ways, once each since
			// AddNotify skips duplicates, and flags only Self.
			public void FreeNotification(Component AComponent)
			{
				if (AComponent == null)
					return;
				AddNotify(Self, AComponent);
				AddNotify(AComponent, Self);
				SetState(Self, TComponentState.csFreeNotification, true);
			}

			public void RemoveFreeNotification(Component AComponent)
			{
				TState S = State(Self);
				if (S.FreeNotifies != null)
					S.FreeNotifies.Remove(AComponent);
				S = State(AComponent);
				if (S.FreeNotifies != null)
					S.FreeNotifies.Remove(Self);
			}

			public Component FindComponent(string AName)
			{
				List<Component> L = State(Self).Components;
				if (L != null && !string.IsNullOrEmpty(AName))
					foreach (Component C in L)
						if (string.Equals(State(C).Name, AName, StringComparison.OrdinalIgnoreCase))
							return C;
				return null;
			}

			public TComponentEnumerator GetEnumerator()
			{
				return new TComponentEnumerator(Self);
			}

			public void Destroying()
			{
				TState S = State(Self);
				if ((S.ComponentState & TComponentState.csDestroying) != 0)
					return;
				S.ComponentState |= TComponentState.csDestroying;
				if (S.Components != null)
					foreach (Component C in S.Components)
						Destroying(C);
			}

			public void DestroyComponents()
			{
				TState S = State(Self);
				while (S.Components != null && S.Components.Count > 0)
				{
					Component C = S.Components[S.Components.Count - 1];
					RemoveComponent(Self, C);
					TObjectHelper.Free(C);
				}
			}

			public void HandleDisposed(object Sender, EventArgs Args)
			{
				Destroying(Self);
				TState S = State(Self);
				if (S.FreeNotifies != null)
					while (S.FreeNotifies.Count > 0)
					{
						Component C = S.FreeNotifies[S.FreeNotifies.Count - 1];
						S.FreeNotifies.RemoveAt(S.FreeNotifies.Count - 1);
						RemoveFreeNotification(Self, C);
						DoNotification(C, Self, TOperation.opRemove);
					}
				DestroyComponents(Self);
				if (S.Owner != null)
					RemoveComponent(S.Owner, Self);
			}

			public void Loaded()
			{
				SetState(Self, TComponentState.csLoading, false);
			}

			public void Updating()
			{
				SetState(Self, TComponentState.csUpdating, true);
			}

			public void Updated()
			{
				SetState(Self, TComponentState.csUpdating, false);
			}

			public void SetDesigning(bool Value, bool SetChildren = true)
			{
				SetState(Self, TComponentState.csDesigning, Value);
				List<Component> L = State(Self).Components;
				if (SetChildren && L != null)
					foreach (Component C in L)
						SetDesigning(C, Value, true);
			}

			public void SetAncestor(bool Value)
			{
				SetState(Self, TComponentState.csAncestor, Value);
				List<Component> L = State(Self).Components;
				if (L != null)
					foreach (Component C in L)
						SetAncestor(C, Value);
			}

			public void SetInline(bool Value)
			{
				SetState(Self, TComponentState.csInline, Value);
			}

			public void SetDesignInstance(bool Value)
			{
				SetState(Self, TComponentState.csDesignInstance, Value);
			}

			// Empty here; the VCL adds or removes csSubComponent in the component style, so
			// sub-component status is never recorded by this stub.
			public void SetSubComponent(bool IsSubComponent)
			{
			}

			public void PaletteCreated()
			{
			}

			public void SetChildOrder(Component Child, int Order)
			{
			}

			public void GetChildren(TGetChildProc Proc, Component Root)
			{
			}

			public Component GetChildOwner()
			{
				return null;
			}

			public Component GetChildParent()
			{
				return Self;
			}

			public Component GetParentComponent()
			{
				return null;
			}

			public bool HasParent()
			{
				return false;
			}

			public void SetParentComponent(Component Value)
			{
			}

			public MarshalByRefObject GetOwner()
			{
				return State(Self).Owner;
			}

			public string GetNamePath()
			{
				return State(Self).Name;
			}

			public TComponentSite GetSiteObject()
			{
				TState S = State(Self);
				if (S.Site == null)
					S.Site = new TComponentSite(Self);
				return S.Site;
			}

			// Always false in this stub; the VCL runs the action against this component and
			// returns true when the action handles it as a target.
			public bool ExecuteAction(TBasicAction Action)
			{
				return false;
			}

			// Always false here; the VCL has the action update this component when it handles it
			// as a target, and then returns true.
			public bool UpdateAction(TBasicAction Action)
			{
				return false;
			}

			public bool IsImplementorOf(object I)
			{
				return I != null && I == (object)Self;
			}

			public bool ReferenceInterface(object I, TOperation Operation)
			{
				Component C = I as Component;
				if (C != null)
					if (Operation == TOperation.opInsert)
						FreeNotification(C, Self);
					else
						RemoveFreeNotification(C, Self);
				return C != null;
			}

			// Empty here, whereas the VCL's TComponent defines the Left and Top design-position
			// properties, so those are neither read nor written through this stub.
			public void DefineProperties(TFiler Filer)
			{
			}

			public void ReadState(TReader Reader)
			{
				Reader.ReadData(Self);
			}

			public void WriteState(TWriter Writer)
			{
				Writer.WriteData(Self);
			}
		}

		public static Component get_Components(Component Self, int Index)
		{
			return State(Self).Components[Index];
		}

		public static void UpdateRegistry(object Self, bool Register, string ClassID, string ProgID)
		{
		}

		static bool IsValidIdent(string Name)
		{
			if (!(char.IsLetter(Name[0]) || Name[0] == '_'))
				return false;
			foreach (char C in Name)
				if (!(char.IsLetterOrDigit(C) || C == '_'))
					return false;
			return true;
		}

		public static void ChangeComponentName(Component Instance, string NewName)
		{
			ChangeName(Instance, NewName);
		}

		static void AddNotify(Component Self, Component AComponent)
		{
			TState S = State(Self);
			if (S.FreeNotifies == null)
				S.FreeNotifies = new List<Component>();
			if (!S.FreeNotifies.Contains(AComponent))
				S.FreeNotifies.Add(AComponent);
			Hook(Self);
		}

		public static void SetComponentParent(Component Instance, Component Parent)
		{
		}

	}

	public static class TPersistentHelper
	{
		internal static void DoAssignTo(object Source, MarshalByRefObject Dest)
		{
			if (Source is IPersistent)
				((IPersistent)Source).AssignTo(Dest);
			else if (Source is __n55dcf512b8b3d981086a5e3e)
				((__n55dcf512b8b3d981086a5e3e)Source).AssignTo(Dest);
			else if (Source is TPersistentIntf)
				((TPersistentIntf)Source).AssignTo(Dest);
			else if (Source is IPersistenceObject)
				((IPersistenceObject)Source).AssignTo(Dest);
			else
				AssignError(Source, Dest);
		}

		static void AssignError(object Source, object Dest)
		{
			string S = Source != null ? Source.GetType().Name : "nil";
			throw new EConvertError(string.Format("Cannot assign a {0} to a {1}", S, Dest.GetType().Name));
		}

		public static void Create(MarshalByRefObject Self)
		{
		}

		public static void Assign(MarshalByRefObject Self, MarshalByRefObject Source)
		{
			if (Source != null)
				DoAssignTo(Source, Self);
			else
				AssignError(null, Self);
		}

		public static void AssignTo(MarshalByRefObject Self, MarshalByRefObject Dest)
		{
			AssignError(Self, Dest);
		}

		public static void DefineProperties(MarshalByRefObject Self, TFiler Filer)
		{
		}

		public static MarshalByRefObject GetOwner(MarshalByRefObject Self)
		{
			return Self is Component ? TComponentHelper.GetOwner((Component)Self) : null;
		}

		static MarshalByRefObject OwnerOf(MarshalByRefObject Self)
		{
			if (Self is IPersistent)
				return ((IPersistent)Self).GetOwner();
			if (Self is __n55dcf512b8b3d981086a5e3e)
				return ((__n55dcf512b8b3d981086a5e3e)Self).GetOwner();
			if (Self is TPersistentIntf)
				return ((TPersistentIntf)Self).GetOwner();
			if (Self is IPersistenceObject)
				return ((IPersistenceObject)Self).GetOwner();
			return GetOwner(Self);
		}

		public static string GetNamePath(MarshalByRefObject Self)
		{
			if (Self is Component)
				return TComponentHelper.get_Name((Component)Self);
			string Result = Self.GetType().Name;
			MarshalByRefObject O = OwnerOf(Self);
			if (O != null)
			{
				string S = GetNamePath(O);
				if (S != "")
					Result = S + "." + Result;
			}
			return Result;
		}

		public static IDesignerNotify GetRootDesigner(MarshalByRefObject Self)
		{
			MarshalByRefObject O = OwnerOf(Self);
			return O != null ? GetRootDesigner(O) : null;
		}
	}
}
