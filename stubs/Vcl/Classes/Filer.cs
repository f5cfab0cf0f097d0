// Stands in for the Classes unit's component streaming (TFiler, TReader, TWriter) and its errors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;

namespace Borland.Vcl
{
	public delegate void TGetChildProc(Component Child);
	public delegate void TReaderProc(TReader Reader);
	public delegate void TWriterProc(TWriter Writer);

	/// <summary>
	/// These tags are fewer and in another order than the Classes unit's TValueType, for example
	/// vaIdent is 5 here, so streams from the two cannot be read by each other.
	/// </summary>
	enum TValueType : byte { vaNull, vaList, vaInt8, vaInt16, vaInt32, vaIdent, vaFalse, vaTrue, vaNil, vaDate, vaInt64, vaUTF8String, vaDouble }

	public class EStreamError : Exception
	{
		public EStreamError(string Msg) : base(Msg) { }
	}

	public class EReadError : EStreamError
	{
		public EReadError(string Msg) : base(Msg) { }
	}

	public class EMethodNotFound : EStreamError
	{
		public EMethodNotFound(string Msg) : base(Msg) { }
	}

	public abstract class TFiler
	{
		protected TStream FStream;
		Component FRoot;

		/// <summary>
		/// BufSize is ignored and reads and writes go directly to the stream, so FlushBuffer has
		/// nothing to do, unlike the Classes unit's TFiler, which buffers.
		/// </summary>
		protected TFiler(TStream Stream, int BufSize)
		{
			FStream = Stream;
		}

		public Component Root { get { return FRoot; } set { FRoot = value; } }

		public int Position { get { return (int)FStream.Position; } set { FStream.Position = value; } }

		public void FlushBuffer() { }

		public abstract void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);

		internal static bool Streamable(PropertyInfo P)
		{
			if (!Units.TypInfo.IsPublished(P))
				return false;
			DesignerSerializationVisibilityAttribute d = (DesignerSerializationVisibilityAttribute)Attribute.GetCustomAttribute(P, typeof(DesignerSerializationVisibilityAttribute));
			if (d != null && d.Visibility == DesignerSerializationVisibility.Hidden)
				return false;
			Type t = P.PropertyType;
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsPointer || t == typeof(IntPtr))
				return false;
			return P.GetSetMethod() != null;
		}

		internal static IEnumerable<PropertyInfo> Properties(object Instance)
		{
			foreach (MemberInfo m in Units.TypInfo.GetPropList(Instance.GetType()))
				if (Streamable((PropertyInfo)m))
					yield return (PropertyInfo)m;
		}

		internal static string NameOf(Component C)
		{
			return TComponentHelper.get_Name(C);
		}
	}

	public class TWriter : TFiler
	{
		string FPropPath = "";

		public TWriter(TStream Stream, int BufSize) : base(Stream, BufSize) { }

		void WriteValue(TValueType Value) { FStream.Write((byte)Value, 1); }

		/// <summary>
		/// Class, component and property names all use this 4-byte length prefix here, while the
		/// Classes unit writes such names as short strings with a one-byte length.
		/// </summary>
		void WriteStr(string S)
		{
			byte[] b = Encoding.UTF8.GetBytes(S ?? "");
			FStream.Write(b.Length, 4);
			FStream.Write(b, b.Length);
		}

		public void WriteInteger(int Value)
		{
			if (Value >= sbyte.MinValue && Value <= sbyte.MaxValue)
			{
				WriteValue(TValueType.vaInt8);
				FStream.Write((sbyte)Value, 1);
			}
			else if (Value >= short.MinValue && Value <= short.MaxValue)
			{
				WriteValue(TValueType.vaInt16);
				FStream.Write((short)Value, 2);
			}
			else
			{
				WriteValue(TValueType.vaInt32);
				FStream.Write(Value, 4);
			}
		}

		public void WriteInteger(long Value)
		{
			if (Value >= int.MinValue && Value <= int.MaxValue)
				WriteInteger((int)Value);
			else
			{
				WriteValue(TValueType.vaInt64);
				FStream.Write(Value, 8);
			}
		}

		public void WriteFloat(double Value)
		{
			WriteValue(TValueType.vaDouble);
			FStream.Write(Value, 8);
		}

		public void WriteString(string Value)
		{
			WriteValue(TValueType.vaUTF8String);
			WriteStr(Value);
		}

		public void WriteWideString(string Value) { WriteString(Value); }

		public void WriteIdent(string Ident)
		{
			if (Ident == "False")
				WriteValue(TValueType.vaFalse);
			else if (Ident == "True")
				WriteValue(TValueType.vaTrue);
			else if (Ident == "nil" || Ident == "null")
				WriteValue(TValueType.vaNil);
			else
			{
				WriteValue(TValueType.vaIdent);
				WriteStr(Ident);
			}
		}

		public void WriteListBegin() { WriteValue(TValueType.vaList); }
		public void WriteListEnd() { WriteValue(TValueType.vaNull); }

		public void WriteVariant(object Value)
		{
			if (Value == null || Value is DBNull)
				WriteValue(TValueType.vaNil);
			else if (Value is bool)
				WriteValue((bool)Value ? TValueType.vaTrue : TValueType.vaFalse);
			else if (Value is string || Value is char)
				WriteString(Value.ToString());
			else if (Value is DateTime)
			{
				WriteValue(TValueType.vaDate);
				FStream.Write(((DateTime)Value).ToOADate(), 8);
			}
			else if (Value is float || Value is double || Value is decimal)
				WriteFloat(Convert.ToDouble(Value));
			else if (Value is long || Value is ulong || Value is uint)
				WriteInteger(Convert.ToInt64(Value));
			else if (Value is Enum)
				WriteIdent(Value.ToString());
			else if (Value is IConvertible)
				WriteInteger(Convert.ToInt32(Value));
			else if (Value is Array)
			{
				WriteListBegin();
				foreach (object o in (Array)Value)
					WriteVariant(o);
				WriteListEnd();
			}
			else
				WriteString(Value.ToString());
		}

		public void WritePropName(string PropName) { WriteStr(FPropPath + PropName); }

		public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
		{
			if (HasData && WriteData != null)
			{
				WritePropName(Name);
				WriteData(this);
			}
		}

		void WriteProperties(object Instance)
		{
			foreach (PropertyInfo p in Properties(Instance))
				WriteProperty(Instance, p);
			if (Instance is IPersistent)
				((IPersistent)Instance).DefineProperties(this);
		}

		void WriteProperty(object Instance, PropertyInfo P)
		{
			object v = P.GetValue(Instance, null);
			DefaultValueAttribute d = (DefaultValueAttribute)Attribute.GetCustomAttribute(P, typeof(DefaultValueAttribute));
			if (d != null && object.Equals(d.Value, v))
				return;
			if (v is string && ((string)v).Length == 0)
				return;
			Type t = P.PropertyType;
			if (typeof(Component).IsAssignableFrom(t))
			{
				if (v != null && NameOf((Component)v) == "")
					return;
				WritePropName(P.Name);
				if (v == null)
					WriteValue(TValueType.vaNil);
				else
					WriteIdent(ReferenceName((Component)v));
			}
			else if (v is TStrings)
			{
				WritePropName(P.Name);
				TStrings s = (TStrings)v;
				WriteListBegin();
				for (int i = 0; i < s.Count; i++)
					WriteString(s.get_Strings(i));
				WriteListEnd();
			}
			else if (v is IPersistent)
			{
				// Nesting stops by path depth in this stub: at path "A.B.C.D." the split gives 5
				// parts, so a fifth nested level is not written, a limit the Classes unit does not
				// have.
				if (v == Instance || FPropPath.Split('.').Length > 4)
					return;
				string old = FPropPath;
				FPropPath = FPropPath + P.Name + ".";
				WriteProperties(v);
				FPropPath = old;
			}
			else if (v != null && Scalar(t.IsArray ? t.GetElementType() : t))
			{
				WritePropName(P.Name);
				WriteVariant(v);
			}
		}

		static bool Scalar(Type T)
		{
			return T.IsPrimitive || T.IsEnum || T == typeof(string) || T == typeof(DateTime) || T == typeof(decimal);
		}

		string ReferenceName(Component C)
		{
			Component o = TComponentHelper.get_Owner(C);
			if (o == null || o == Root || C == Root)
				return NameOf(C);
			return NameOf(o) + "." + NameOf(C);
		}

		public void WriteComponent(Component Instance)
		{
			TComponentHelper.SetState(Instance, TComponentState.csWriting, true);
			try
			{
				WriteStr(Instance.GetType().Name);
				WriteStr(NameOf(Instance));
				WriteData(Instance);
			}
			finally
			{
				TComponentHelper.SetState(Instance, TComponentState.csWriting, false);
			}
		}

		public void WriteData(Component Instance)
		{
			string old = FPropPath;
			FPropPath = "";
			WriteProperties(Instance);
			// Ends the property list with an empty name, and each child below starts with a vaList
			// tag that ReadData peeks for; the Classes unit ends properties with vaNull and starts
			// children with no tag.
			WriteStr("");
			FPropPath = old;
			TGetChildProc proc = delegate(Component Child)
			{
				WriteValue(TValueType.vaList);
				WriteComponent(Child);
			};
			if (Instance is IVclComponent)
				((IVclComponent)Instance).GetChildren(proc, Root);
			else
				TComponentHelper.GetChildren(Instance, proc, Root);
			WriteListEnd();
		}

	}

	public class TReader : TFiler
	{
		List<KeyValuePair<object, KeyValuePair<PropertyInfo, string>>> FFixups;
		string FPropName;
		List<Component> FLoaded;
		public Component Owner;

		public TReader(TStream Stream, int BufSize) : base(Stream, BufSize) { }

		TValueType ReadValue()
		{
			byte b = 0;
			if (FStream.Read(ref b, 1) != 1)
				throw new EStreamError("Stream read error");
			return (TValueType)b;
		}

		TValueType NextValue()
		{
			TValueType v = ReadValue();
			FStream.Position--;
			return v;
		}

		void CheckValue(TValueType Value)
		{
			if (ReadValue() != Value)
				throw new EStreamError("Invalid property value");
		}

		string ReadStr()
		{
			int n = 0;
			FStream.Read(ref n, 4);
			byte[] b = new byte[n];
			FStream.Read(b, 0, n);
			return Encoding.UTF8.GetString(b);
		}

		public bool EndOfList()
		{
			return NextValue() == TValueType.vaNull;
		}

		public void ReadListBegin() { CheckValue(TValueType.vaList); }
		public void ReadListEnd() { CheckValue(TValueType.vaNull); }

		public int ReadInteger()
		{
			// A vaInt64 value is accepted and cut to its low 32 bits, so 4294967297 reads as 1;
			// the Classes unit's ReadInteger raises an error for vaInt64.
			return (int)ReadInt64();
		}

		public long ReadInt64()
		{
			switch (ReadValue())
			{
				case TValueType.vaInt8: { sbyte v = 0; FStream.Read(ref v, 1); return v; }
				case TValueType.vaInt16: { short v = 0; FStream.Read(ref v, 2); return v; }
				case TValueType.vaInt32: { int v = 0; FStream.Read(ref v, 4); return v; }
				case TValueType.vaInt64: { long v = 0; FStream.Read(ref v, 8); return v; }
			}
			throw new EStreamError("Invalid property value");
		}

		public double ReadFloat()
		{
			switch (NextValue())
			{
				case TValueType.vaDouble:
				case TValueType.vaDate:
					{
						ReadValue();
						double v = 0;
						FStream.Read(ref v, 8);
						return v;
					}
			}
			return ReadInt64();
		}

		public string ReadString()
		{
			CheckValue(TValueType.vaUTF8String);
			return ReadStr();
		}

		public string ReadWideString() { return ReadString(); }

		public string ReadIdent()
		{
			switch (ReadValue())
			{
				case TValueType.vaIdent: return ReadStr();
				case TValueType.vaFalse: return "False";
				case TValueType.vaTrue: return "True";
				case TValueType.vaNil: return "nil";
			}
			throw new EStreamError("Invalid property value");
		}

		public object ReadVariant()
		{
			switch (NextValue())
			{
				case TValueType.vaNil:
				case TValueType.vaNull:
					ReadValue();
					return null;
				case TValueType.vaFalse:
				case TValueType.vaTrue:
					return ReadValue() == TValueType.vaTrue;
				case TValueType.vaUTF8String:
					return ReadString();
				case TValueType.vaIdent:
					return ReadIdent();
				case TValueType.vaDate:
					return DateTime.FromOADate(ReadFloat());
				case TValueType.vaDouble:
					return ReadFloat();
				case TValueType.vaInt64:
					return ReadInt64();
				case TValueType.vaList:
					{
						List<object> l = new List<object>();
						ReadListBegin();
						while (!EndOfList())
							l.Add(ReadVariant());
						ReadListEnd();
						return l.ToArray();
					}
			}
			return ReadInteger();
		}

		public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
		{
			if (FPropName != null && string.Equals(Name, FPropName, StringComparison.OrdinalIgnoreCase) && ReadData != null)
			{
				ReadData(this);
				FPropName = null;
			}
		}

		public void BeginReferences()
		{
			FFixups = new List<KeyValuePair<object, KeyValuePair<PropertyInfo, string>>>();
		}

		public void FixupReferences()
		{
			if (FFixups == null)
				return;
			foreach (var f in FFixups)
			{
				Component c = FindReference(f.Value.Value);
				if (c != null)
					f.Value.Key.SetValue(f.Key, c, null);
			}
			FFixups.Clear();
		}

		public void EndReferences()
		{
			FFixups = null;
		}

		Component FindReference(string Name)
		{
			Component c = null;
			string[] parts = Name.Split('.');
			if (Root != null)
				c = parts.Length == 1 ? TComponentHelper.FindComponent(Root, parts[0]) ?? (NameOf(Root) == parts[0] ? Root : null) : FindIn(Root, parts);
			return c;
		}

		static Component FindIn(Component Start, string[] Parts)
		{
			Component c = Start;
			foreach (string p in Parts)
			{
				Component n = TComponentHelper.FindComponent(c, p);
				if (n == null && c == Start)
					n = p == NameOf(Start) ? Start : FindDeep(Start, p);
				if (n == null)
					return null;
				c = n;
			}
			return c;
		}

		static Component FindDeep(Component Start, string Name)
		{
			for (int i = 0; i < TComponentHelper.get_ComponentCount(Start); i++)
			{
				Component c = TComponentHelper.get_Components(Start, i);
				if (NameOf(c) == Name)
					return c;
				c = FindDeep(c, Name);
				if (c != null)
					return c;
			}
			return null;
		}

		static Component CreateComponent(Type T, Component AOwner)
		{
			ConstructorInfo c = T.GetConstructor(new Type[] { typeof(Component) });
			if (c != null)
				return (Component)c.Invoke(new object[] { AOwner });
			Component r = (Component)Activator.CreateInstance(T);
			if (AOwner != null)
				TComponentHelper.InsertComponent(AOwner, r);
			return r;
		}

		void ReadProperty(object Instance, string Path)
		{
			object target = Instance;
			string[] parts = Path.Split('.');
			for (int i = 0; i < parts.Length - 1 && target != null; i++)
			{
				PropertyInfo sub = (PropertyInfo)Units.TypInfo.GetPropInfo(target.GetType(), parts[i]);
				target = sub == null ? null : sub.GetValue(target, null);
			}
			string name = parts[parts.Length - 1];
			PropertyInfo p = target == null ? null : (PropertyInfo)Units.TypInfo.GetPropInfo(target.GetType(), name);
			if (p == null || !Streamable(p))
			{
				FPropName = name;
				if (target is IPersistent)
					((IPersistent)target).DefineProperties(this);
				// A property that is neither streamable nor claimed by DefineProperties has its
				// value read and dropped silently here; the Classes unit's TReader raises
				// EReadError for it unless an OnError handler accepts it.
				if (FPropName != null)
				{
					FPropName = null;
					ReadVariant();
				}
				return;
			}
			Type t = p.PropertyType;
			if (typeof(TStrings).IsAssignableFrom(t) && NextValue() == TValueType.vaList)
			{
				TStrings s = (TStrings)p.GetValue(target, null);
				ReadListBegin();
				s.Clear();
				while (!EndOfList())
					s.Add(ReadString());
				ReadListEnd();
				return;
			}
			object v = ReadVariant();
			if (typeof(Component).IsAssignableFrom(t))
			{
				if (v == null || (string)v == "nil")
					p.SetValue(target, null, null);
				else if (FFixups != null)
					FFixups.Add(new KeyValuePair<object, KeyValuePair<PropertyInfo, string>>(target, new KeyValuePair<PropertyInfo, string>(p, (string)v)));
				else
					p.SetValue(target, FindReference((string)v), null);
				return;
			}
			if (t.IsEnum && v is string)
				v = Enum.Parse(t, (string)v, true);
			else if (t.IsArray && v is object[])
			{
				object[] src = (object[])v;
				Array a = Array.CreateInstance(t.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++)
					a.SetValue(Convert.ChangeType(src[i], t.GetElementType()), i);
				v = a;
			}
			else if (t.IsEnum)
				v = Enum.ToObject(t, v);
			else if (v != null && !t.IsInstanceOfType(v) && v is IConvertible)
				v = Convert.ChangeType(v, Nullable.GetUnderlyingType(t) ?? t);
			p.SetValue(target, v, null);
		}

		public Component ReadComponent(Component Component)
		{
			string className = ReadStr();
			string name = ReadStr();
			bool top = FLoaded == null;
			bool ownFixups = FFixups == null;
			if (top)
				FLoaded = new List<Component>();
			if (ownFixups)
				BeginReferences();
			try
			{
				Component container = Owner ?? Root;
				if (Component == null && !string.IsNullOrEmpty(name) && container != null)
					Component = TComponentHelper.FindComponent(container, name);
				if (Component == null)
				{
					Component = CreateComponent(TViewReader.FindClass(className, typeof(TReader).Assembly), Owner);
					if (!string.IsNullOrEmpty(name) && (container == null || TComponentHelper.FindComponent(container, name) == null))
						TComponentHelper.set_Name(Component, name);
				}
				TComponentHelper.SetState(Component, TComponentState.csLoading | TComponentState.csReading, true);
				FLoaded.Add(Component);
				ReadData(Component);
				if (ownFixups)
					FixupReferences();
				if (top)
					foreach (Component c in FLoaded)
					{
						TComponentHelper.SetState(c, TComponentState.csReading, false);
						if (c is IVclComponent)
							((IVclComponent)c).Loaded();
						else
							TComponentHelper.Loaded(c);
					}
			}
			finally
			{
				if (ownFixups)
					EndReferences();
				if (top)
					FLoaded = null;
			}
			return Component;
		}

		public void ReadData(Component Instance)
		{
			for (string prop = ReadStr(); prop.Length > 0; prop = ReadStr())
				ReadProperty(Instance, prop);
			Component oldOwner = Owner;
			Owner = (Instance is IVclComponent ? ((IVclComponent)Instance).GetChildOwner() : null) ?? Root;
			try
			{
				while (NextValue() == TValueType.vaList)
				{
					ReadValue();
					ReadComponent(null);
				}
			}
			finally
			{
				Owner = oldOwner;
			}
			ReadListEnd();
		}
	}
}
