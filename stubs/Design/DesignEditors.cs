// Stands in for the IDE's DesignEditors unit: the property editors and the component editor base classes.
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl.Design
{
	public class TPropertyEditor
	{
		public class __n669fd21aba9707c2e809415d : ClassRef
		{
			public static __n669fd21aba9707c2e809415d __nb235c1e93c71e7796b98d39c = new __n669fd21aba9707c2e809415d();
			public __n669fd21aba9707c2e809415d() { FInstanceTypeHandle = typeof(TPropertyEditor).TypeHandle; }
			public virtual object __n44d8890f883820620ec58307(IDesigner ADesigner, int APropCount) { return Activator.CreateInstance(InstanceType, ADesigner, APropCount); }
		}

		readonly IDesigner FDesigner;
		readonly MarshalByRefObject[] FComponents;
		MemberInfo FPropInfo;
		protected bool Disposed_;

		public TPropertyEditor(IDesigner ADesigner, int APropCount)
		{
			FDesigner = ADesigner;
			FComponents = new MarshalByRefObject[APropCount];
		}

		public IDesigner Designer { get { return FDesigner; } }
		public int PropCount { get { return FComponents.Length; } }

		public void SetPropEntry(int Index, MarshalByRefObject AInstance, MemberInfo APropInfo)
		{
			FComponents[Index] = AInstance;
			FPropInfo = APropInfo;
		}

		public MarshalByRefObject GetComponent(int Index) { return FComponents[Index]; }
		public MemberInfo GetPropInfo() { return FPropInfo; }
		public Type GetPropType() { return TPropInfoHelper.PropType(FPropInfo); }
		public string GetName() { return FPropInfo.Name; }

		object Get(int Index)
		{
			PropertyInfo P = FPropInfo as PropertyInfo;
			return P != null ? P.GetValue(FComponents[Index], null) : ((FieldInfo)FPropInfo).GetValue(FComponents[Index]);
		}

		void Set(object Value)
		{
			Type T = GetPropType();
			if (Value != null && !T.IsInstanceOfType(Value))
				Value = T.IsEnum ? Enum.ToObject(T, Value) : Convert.ChangeType(Value, T);
			foreach (MarshalByRefObject C in FComponents)
				if (FPropInfo is PropertyInfo)
					((PropertyInfo)FPropInfo).SetValue(C, Value, null);
				else
					((FieldInfo)FPropInfo).SetValue(C, Value);
			Modified();
		}

		public object GetObjValue() { return Get(0); }
		public void SetObjValue(object Value) { Set(Value); }
		public int GetOrdValue() { return Convert.ToInt32(Get(0)); }
		public void SetOrdValue(int Value) { Set(Value); }
		public double GetFloatValue() { return Convert.ToDouble(Get(0)); }
		public void SetFloatValue(double Value) { Set(Value); }
		public string GetStrValue() { return Convert.ToString(Get(0)); }
		public void SetStrValue(string Value) { Set(Value); }

		public bool AllEqual()
		{
			for (int I = 1; I < PropCount; I++)
				if (!Equals(Get(I), Get(0)))
					return false;
			return true;
		}

		public string GetVisualValue()
		{
			return AllEqual() ? GetValue() : "";
		}

		public void Modified()
		{
			if (FDesigner != null)
				FDesigner.Modified();
		}

		public virtual TPropertyAttributes GetAttributes() { return TPropertyAttributes.paRevertable; }
		/// <summary>
		/// The IDE's base TPropertyEditor returns an unknown-value text from GetValue and does
		/// nothing in SetValue; this stub reads the first component's value and writes Value to all
		/// components.
		/// </summary>
		public virtual string GetValue() { return Convert.ToString(Get(0)); }
		public virtual void SetValue(string Value) { Set(Value); }
		public virtual void GetValues(TGetStrProc Proc) { }
		public virtual void Edit() { }
		public virtual void Destroy() { }
	}

	public class TIntegerProperty : TPropertyEditor
	{
		public class __nf758f2b1a95f4261a56d12e7 : __n669fd21aba9707c2e809415d
		{
			public static new __nf758f2b1a95f4261a56d12e7 __nb235c1e93c71e7796b98d39c = new __nf758f2b1a95f4261a56d12e7();
			public __nf758f2b1a95f4261a56d12e7() { FInstanceTypeHandle = typeof(TIntegerProperty).TypeHandle; FClassParent = __n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c; }
		}

		public TIntegerProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
		public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable; }
		public override string GetValue() { return GetOrdValue().ToString(); }
		/// <summary>
		/// The IDE's TIntegerProperty raises EPropertyError for a value outside the range of the
		/// property's type; this stub has no such check and relies only on int.Parse.
		/// </summary>
		public override void SetValue(string Value) { SetOrdValue(int.Parse(Value)); }
	}

	public class TFloatProperty : TPropertyEditor
	{
		public class __nbe6604469b01db5774b0bd80 : __n669fd21aba9707c2e809415d
		{
			public static new __nbe6604469b01db5774b0bd80 __nb235c1e93c71e7796b98d39c = new __nbe6604469b01db5774b0bd80();
			public __nbe6604469b01db5774b0bd80() { FInstanceTypeHandle = typeof(TFloatProperty).TypeHandle; FClassParent = __n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c; }
		}

		public TFloatProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
		public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable; }
		public override string GetValue() { return GetFloatValue().ToString(); }
		public override void SetValue(string Value) { SetFloatValue(double.Parse(Value)); }
	}

	public class TStringProperty : TPropertyEditor
	{
		public class __n6641fd3fad43f804001c9f63 : __n669fd21aba9707c2e809415d
		{
			public static new __n6641fd3fad43f804001c9f63 __nb235c1e93c71e7796b98d39c = new __n6641fd3fad43f804001c9f63();
			public __n6641fd3fad43f804001c9f63() { FInstanceTypeHandle = typeof(TStringProperty).TypeHandle; FClassParent = __n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c; }
		}

		public TStringProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
		public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable; }
		public override string GetValue() { return GetStrValue(); }
		public override void SetValue(string Value) { SetStrValue(Value); }
	}

	public class TEnumProperty : TPropertyEditor
	{
		public class __n5d2f161a97f4a093cc998533 : __n669fd21aba9707c2e809415d
		{
			public static new __n5d2f161a97f4a093cc998533 __nb235c1e93c71e7796b98d39c = new __n5d2f161a97f4a093cc998533();
			public __n5d2f161a97f4a093cc998533() { FInstanceTypeHandle = typeof(TEnumProperty).TypeHandle; FClassParent = __n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c; }
		}

		public TEnumProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
		public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paValueList | TPropertyAttributes.paSortList | TPropertyAttributes.paRevertable; }
		public override string GetValue() { return Enum.GetName(GetPropType(), GetObjValue()); }
		/// <summary>
		/// The IDE raises EPropertyError for an unknown name and matches names regardless of case;
		/// Enum.Parse here is case-sensitive and throws ArgumentException.
		/// </summary>
		public override void SetValue(string Value) { SetObjValue(Enum.Parse(GetPropType(), Value)); }

		public override void GetValues(TGetStrProc Proc)
		{
			foreach (string S in Enum.GetNames(GetPropType()))
				Proc(S);
		}
	}

	public class TClassProperty : TPropertyEditor
	{
		public class TClassPropertyClass : __n669fd21aba9707c2e809415d
		{
			public static TClassPropertyClass Instance = new TClassPropertyClass();
			public TClassPropertyClass() { FInstanceTypeHandle = typeof(TClassProperty).TypeHandle; FClassParent = __n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c; }
		}

		public TClassProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
		public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSubProperties | TPropertyAttributes.paReadOnly; }
		public override string GetValue() { return "(" + GetPropType().Name + ")"; }
	}

	public class TComponentProperty : TPropertyEditor
	{
		public class TComponentPropertyClass : __n669fd21aba9707c2e809415d
		{
			public static TComponentPropertyClass Instance = new TComponentPropertyClass();
			public TComponentPropertyClass() { FInstanceTypeHandle = typeof(TComponentProperty).TypeHandle; FClassParent = __n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c; }
		}

		public TComponentProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
		public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paValueList | TPropertyAttributes.paSortList | TPropertyAttributes.paRevertable; }
		public Component GetComponentReference() { return GetObjValue() as Component; }
		public override string GetValue() { return GetComponentReference() != null ? TComponentHelper.get_Name(GetComponentReference()) : ""; }
		public override void SetValue(string Value) { SetObjValue(Value == "" ? null : Designer.GetComponent(Value)); }
		public override void GetValues(TGetStrProc Proc) { Designer.GetComponentNames(TypInfo.GetTypeData(GetPropType()), Proc); }
	}

	public class TComponentEditor
	{
		public class TComponentEditorClass : ClassRef
		{
			public static TComponentEditorClass Instance = new TComponentEditorClass();
			public TComponentEditorClass() { FInstanceTypeHandle = typeof(TComponentEditor).TypeHandle; }
		}

		readonly Component FComponent;
		readonly IDesigner FDesigner;

		public TComponentEditor(Component AComponent, IDesigner ADesigner)
		{
			FComponent = AComponent;
			FDesigner = ADesigner;
		}

		public Component Component { get { return FComponent; } }
		public IDesigner Designer { get { return FDesigner; } }

		public virtual void Edit()
		{
			if (GetVerbCount() > 0)
				ExecuteVerb(0);
		}

		public virtual void ExecuteVerb(int Index) { }
		public virtual string GetVerb(int Index) { return ""; }
		public virtual int GetVerbCount() { return 0; }
	}
}

namespace Borland.Vcl.Design.DesignEditors
{
	static class DesignEditorsNamespace { }
}
