// Stands in for the TypInfo unit (TTypeKind, property info, Get/Set…Prop) over System.Reflection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Borland.Vcl
{
	public enum TTypeKind { tkUnknown, tkInteger, tkChar, tkEnumeration, tkFloat, tkString, tkSet, tkClass, tkMethod, tkWChar, tkLString, tkWString, tkVariant, tkArray, tkRecord, tkInterface, tkInt64, tkDynArray }

	[Flags]
	public enum TTypeKinds { }

	public class TTypeData
	{
		public readonly Type ClassType;

		public TTypeData(Type AType)
		{
			ClassType = AType;
		}

		public int PropCount()
		{
			return Units.TypInfo.GetPropList(ClassType).Length;
		}
	}

	public static class TPropInfoHelper
	{
		public static Type PropType(MemberInfo Info)
		{
			return Info is PropertyInfo ? ((PropertyInfo)Info).PropertyType : ((FieldInfo)Info).FieldType;
		}
	}

	public static class TTypeInfoHelper
	{
		public static TTypeKind Kind(Type T)
		{
			if (T == null)
				return TTypeKind.tkUnknown;
			if (T.IsEnum)
				return T.IsDefined(typeof(FlagsAttribute), false) ? TTypeKind.tkSet : TTypeKind.tkEnumeration;
			switch (Type.GetTypeCode(T))
			{
				case TypeCode.Boolean:
					return TTypeKind.tkEnumeration;
				case TypeCode.Char:
					return TTypeKind.tkWChar;
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
					return TTypeKind.tkInteger;
				case TypeCode.Int64:
				case TypeCode.UInt64:
					return TTypeKind.tkInt64;
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
				case TypeCode.DateTime:
					return TTypeKind.tkFloat;
				case TypeCode.String:
					return TTypeKind.tkWString;
			}
			if (T == typeof(object))
				return TTypeKind.tkVariant;
			if (T.IsArray)
				return TTypeKind.tkDynArray;
			if (typeof(Delegate).IsAssignableFrom(T))
				return TTypeKind.tkMethod;
			if (T.IsInterface)
				return TTypeKind.tkInterface;
			if (T.IsValueType)
				return TTypeKind.tkRecord;
			return TTypeKind.tkClass;
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class TypInfo
	{
		/// <summary>
		/// Delphi lists only properties declared published. This stub counts any public, readable,
		/// non-indexed instance property as published unless it is marked Browsable(false), and
		/// GetPropList keeps only the first property of each name.
		/// </summary>
		internal static bool IsPublished(PropertyInfo P)
		{
			if (!P.CanRead || P.GetIndexParameters().Length > 0 || P.GetGetMethod() == null)
				return false;
			BrowsableAttribute b = (BrowsableAttribute)Attribute.GetCustomAttribute(P, typeof(BrowsableAttribute));
			return b == null || b.Browsable;
		}

		public static MemberInfo[] GetPropList(Type AType)
		{
			List<MemberInfo> l = new List<MemberInfo>();
			foreach (PropertyInfo p in AType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (IsPublished(p) && !l.Exists(m => m.Name == p.Name))
					l.Add(p);
			return l.ToArray();
		}

		public static TTypeData GetTypeData(Type AType)
		{
			return new TTypeData(AType);
		}

		/// <summary>
		/// AKinds is ignored here, and TTypeKinds has no members. Delphi returns nil when the
		/// property's kind is not in the set; this stub returns the property whatever its kind.
		/// </summary>
		public static MemberInfo GetPropInfo(object Instance, string PropName, TTypeKinds AKinds)
		{
			return GetPropInfo(Instance.GetType(), PropName);
		}

		public static MemberInfo GetPropInfo(Type AType, string PropName)
		{
			for (Type t = AType; t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(PropName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0)
					return p;
			}
			return null;
		}

		static PropertyInfo Prop(object Instance, string PropName)
		{
			PropertyInfo p = (PropertyInfo)GetPropInfo(Instance.GetType(), PropName);
			// A missing property raises EStreamError in this stub, where Delphi's TypInfo routines
			// raise EPropertyError.
			if (p == null)
				throw new EStreamError(PropName);
			return p;
		}

		static object Get(object Instance, MemberInfo Info)
		{
			return Info is PropertyInfo ? ((PropertyInfo)Info).GetValue(Instance, null) : ((FieldInfo)Info).GetValue(Instance);
		}

		static void Set(object Instance, MemberInfo Info, object Value)
		{
			Type t = TPropInfoHelper.PropType(Info);
			if (Value != null && !t.IsInstanceOfType(Value))
			{
				if (t.IsEnum)
					Value = Enum.ToObject(t, Value is string ? Enum.Parse(t, (string)Value, true) : Convert.ChangeType(Value, Enum.GetUnderlyingType(t)));
				else if (t == typeof(bool) && !(Value is string))
					Value = Convert.ToInt64(Value) != 0;
				else if (t == typeof(char) && !(Value is string))
					Value = (char)Convert.ToInt32(Value);
				else if (Value is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
					Value = Convert.ChangeType(Value, t);
			}
			if (Info is PropertyInfo)
				((PropertyInfo)Info).SetValue(Instance, Value, null);
			else
				((FieldInfo)Info).SetValue(Instance, Value);
		}

		public static int GetOrdProp(object Instance, MemberInfo PropInfo)
		{
			object v = Get(Instance, PropInfo);
			if (v is bool)
				return (bool)v ? 1 : 0;
			if (v is char)
				return (char)v;
			return Convert.ToInt32(v is Enum ? Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType())) : v);
		}

		public static void SetOrdProp(object Instance, string PropName, int Value) { Set(Instance, Prop(Instance, PropName), Value); }
		public static long GetInt64Prop(object Instance, MemberInfo PropInfo) { return Convert.ToInt64(Get(Instance, PropInfo)); }
		public static void SetInt64Prop(object Instance, string PropName, long Value) { Set(Instance, Prop(Instance, PropName), Value); }

		public static double GetFloatProp(object Instance, MemberInfo PropInfo)
		{
			object v = Get(Instance, PropInfo);
			return v is DateTime ? ((DateTime)v).ToOADate() : Convert.ToDouble(v);
		}

		public static void SetFloatProp(object Instance, string PropName, double Value)
		{
			PropertyInfo p = Prop(Instance, PropName);
			Set(Instance, p, p.PropertyType == typeof(DateTime) ? (object)DateTime.FromOADate(Value) : Value);
		}

		public static string GetStrProp(object Instance, MemberInfo PropInfo) { return Convert.ToString(Get(Instance, PropInfo)) ?? ""; }
		public static string GetWideStrProp(object Instance, MemberInfo PropInfo) { return GetStrProp(Instance, PropInfo); }
		public static void SetWideStrProp(object Instance, string PropName, string Value) { Set(Instance, Prop(Instance, PropName), Value); }

		public static object GetObjectProp(object Instance, MemberInfo PropInfo, Type MinClass)
		{
			object v = Get(Instance, PropInfo);
			return MinClass == null || MinClass.IsInstanceOfType(v) ? v : null;
		}

		public static object GetObjectProp(object Instance, string PropName, Type MinClass) { return GetObjectProp(Instance, Prop(Instance, PropName), MinClass); }
		public static void SetObjectProp(object Instance, string PropName, object Value) { Set(Instance, Prop(Instance, PropName), Value); }
		public static object GetPropValue(object Instance, string PropName) { return Get(Instance, Prop(Instance, PropName)); }
		public static void SetPropValue(object Instance, string PropName, object Value) { Set(Instance, Prop(Instance, PropName), Value); }

		public static int GetEnumValue(Type TypeInfo, string Name)
		{
			foreach (string n in Enum.GetNames(TypeInfo))
				if (string.Equals(n, Name, StringComparison.OrdinalIgnoreCase))
					return Convert.ToInt32(Convert.ChangeType(Enum.Parse(TypeInfo, n), Enum.GetUnderlyingType(TypeInfo)));
			return -1;
		}
	}
}
