// Stands in for the class references (TClass, ClassRef, the TComponent metaclass) and TObjectHelper.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
	public class TClass
	{
		protected internal RuntimeTypeHandle FInstanceTypeHandle;
		protected internal TClass FClassParent;

		public Type InstanceType
		{
			get { return Type.GetTypeFromHandle(FInstanceTypeHandle); }
		}
	}

	public class ClassRef : TClass
	{
		static Dictionary<Type, ClassRef> Refs = new Dictionary<Type, ClassRef>();

		public ClassRef()
		{
		}

		internal ClassRef(Type T)
		{
			FInstanceTypeHandle = T.TypeHandle;
		}

		internal static ClassRef Of(Type T)
		{
			if (T == null)
				return null;
			lock (Refs)
			{
				ClassRef Result;
				if (Refs.TryGetValue(T, out Result))
					return Result;
				foreach (Type N in T.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
					if (typeof(ClassRef).IsAssignableFrom(N) && !N.ContainsGenericParameters)
					{
						RuntimeHelpers.RunClassConstructor(N.TypeHandle);
						foreach (FieldInfo F in N.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						{
							ClassRef R = F.GetValue(null) as ClassRef;
							if (R != null && R.InstanceType == T)
								Result = R;
						}
					}
				if (Result == null)
					Result = new ClassRef(T);
				Refs[T] = Result;
				return Result;
			}
		}
	}

	public static class TObjectHelper
	{
		static Type TypeOf(object Self)
		{
			TClass C = Self as TClass;
			return C != null ? C.InstanceType : Self.GetType();
		}

		extension(object Self)
		{
			public void Free()
			{
				if (Self is Component)
					Borland.Vcl.TComponentHelper.Destroying((Component)Self);
				IDisposable D = Self as IDisposable;
				if (D != null)
					D.Dispose();
			}

			public string ClassName()
			{
				return TypeOf(Self).Name;
			}

			public bool ClassNameIs(string Name)
			{
				return string.Equals(TypeOf(Self).Name, Name, StringComparison.OrdinalIgnoreCase);
			}

			public ClassRef ClassType()
			{
				return ClassRef.Of(TypeOf(Self));
			}

			public ClassRef ClassParent()
			{
				TClass C = Self as TClass;
				if (C != null && C.FClassParent is ClassRef)
					return (ClassRef)C.FClassParent;
				return ClassRef.Of(TypeOf(Self).BaseType);
			}

			public Type ClassInfo()
			{
				return TypeOf(Self);
			}

			public bool InheritsFrom(TClass AClass)
			{
				return AClass != null && AClass.InstanceType.IsAssignableFrom(TypeOf(Self));
			}

			// In the VCL only published methods are found; this stub also finds non-public and
			// static methods, ignoring case, and gives back a MethodInfo or null rather than a
			// code address.
			public MemberInfo MethodAddress(string AName)
			{
				return TypeOf(Self).GetMethod(AName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
			}

			public string MethodName(MemberInfo ACode)
			{
				return ACode != null ? ACode.Name : "";
			}

			// Delphi's FieldAddress gives the address of a published field; this stub returns the
			// field's current value, whatever its visibility, or null when no field matches.
			public object FieldAddress(string AName)
			{
				FieldInfo F = Self.GetType().GetField(AName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
				return F != null ? F.GetValue(Self) : null;
			}

			public void Dispatch(ref object Message)
			{
				FieldInfo Msg = Message.GetType().GetField("Msg");
				if (Msg == null)
					return;
				int Id = Convert.ToInt32(Msg.GetValue(Message));
				for (Type T = Self.GetType(); T != null; T = T.BaseType)
					foreach (MethodInfo M in T.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						foreach (MessageMethodAttribute A in M.GetCustomAttributes(typeof(MessageMethodAttribute), false))
							if (A.Message == Id && M.GetParameters().Length == 1)
							{
								object[] Args = new object[] { Message };
								M.Invoke(Self, Args);
								Message = Args[0];
								return;
							}
				MethodInfo D = Self.GetType().GetMethod("DefaultHandler", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (D != null && D.GetParameters().Length == 1)
				{
					object[] Args = new object[] { Message };
					D.Invoke(Self, Args);
					Message = Args[0];
				}
			}
		}
	}
}

namespace Borland.Delphi
{
	public class __na21253d601aa31a4612b438b : ClassRef
	{
		public virtual object __n44d8890f883820620ec58307(Component AOwner)
		{
			return Activator.CreateInstance(InstanceType, AOwner);
		}
	}
}
