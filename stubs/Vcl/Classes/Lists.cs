// Stands in for the Classes unit's lists (TList, TStrings, TStringList) and the Contnrs unit (TObjectList) over System.Collections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
	public enum TDuplicates { dupIgnore, dupAccept, dupError }

	public class TList
	{
		protected internal List<object> FList = new List<object>();

		public int Count { get { return FList.Count; } set { while (FList.Count < value) FList.Add(null); if (FList.Count > value) FList.RemoveRange(value, FList.Count - value); } }
		public int Capacity { get { return FList.Capacity; } set { if (value >= FList.Count) FList.Capacity = value; } }

		public object this[int Index] { get { return FList[Index]; } set { FList[Index] = value; } }
		public object get_Items(int Index) { return FList[Index]; }
		public void set_Items(int Index, object Value) { FList[Index] = Value; }

		public int Add(object Item) { FList.Add(Item); return FList.Count - 1; }
		public void Insert(int Index, object Item) { FList.Insert(Index, Item); }
		public virtual void Delete(int Index) { FList.RemoveAt(Index); }
		public int Remove(object Item) { int i = IndexOf(Item); if (i >= 0) Delete(i); return i; }
		public int IndexOf(object Item) { return FList.IndexOf(Item); }
		public virtual void Clear() { FList.Clear(); }
		public void Exchange(int Index1, int Index2) { object o = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = o; }
		public void Move(int CurIndex, int NewIndex) { object o = FList[CurIndex]; FList.RemoveAt(CurIndex); FList.Insert(NewIndex, o); }
		public object First() { return FList[0]; }
		public object Last() { return FList[FList.Count - 1]; }
		public object Extract(object Item) { int i = FList.IndexOf(Item); if (i < 0) return null; FList.RemoveAt(i); return Item; }
		public void Pack() { FList.RemoveAll(o => o == null); }
		public void Sort(Comparison<object> Compare) { FList.Sort(Compare); }
		public void Free() { Clear(); }
	}

	public class TObjectList : TList
	{
		public bool OwnsObjects = true;

		public TObjectList() { }
		public TObjectList(bool AOwnsObjects) { OwnsObjects = AOwnsObjects; }

		public override void Delete(int Index)
		{
			object o = FList[Index];
			base.Delete(Index);
			if (OwnsObjects && o is IDisposable)
				((IDisposable)o).Dispose();
		}

		public override void Clear()
		{
			while (FList.Count > 0)
				Delete(FList.Count - 1);
		}
	}

	public abstract class TStrings : MarshalByRefObject, IPersistent
	{
		public class StringsClassRef : Borland.Delphi.ClassRef
		{
			public static StringsClassRef Instance = new StringsClassRef();

			public StringsClassRef()
			{
				FInstanceTypeHandle = typeof(TStrings).TypeHandle;
			}
		}

		int FUpdateCount;

		public int Count { get { return GetCount(); } }
		protected internal abstract int GetCount();
		protected internal abstract string Get(int Index);
		protected internal virtual void Put(int Index, string S) { object o = GetObject(Index); Delete(Index); InsertObject(Index, S, o); }
		protected internal virtual object GetObject(int Index) { return null; }
		protected internal virtual void PutObject(int Index, object AObject) { }
		public abstract void Insert(int Index, string S);
		public abstract void Delete(int Index);
		public abstract void Clear();
		public virtual int Capacity { get { return Count; } set { } }

		public string this[int Index] { get { return Get(Index); } set { Put(Index, value); } }
		public string get_Strings(int Index) { return Get(Index); }
		public void set_Strings(int Index, string Value) { Put(Index, Value); }
		public object get_Objects(int Index) { return GetObject(Index); }
		public void set_Objects(int Index, object Value) { PutObject(Index, Value); }

		public virtual int Add(string S) { Insert(Count, S); return Count - 1; }
		public int AddObject(string S, object AObject) { int i = Add(S); PutObject(i, AObject); return i; }
		public void InsertObject(int Index, string S, object AObject) { Insert(Index, S); PutObject(Index, AObject); }
		public void AddStrings(TStrings Strings) { for (int i = 0; i < Strings.Count; i++) AddObject(Strings.Get(i), Strings.GetObject(i)); }
		public virtual int IndexOf(string S) { for (int i = 0; i < Count; i++) if (string.Compare(Get(i), S, StringComparison.OrdinalIgnoreCase) == 0) return i; return -1; }
		public int IndexOfObject(object AObject) { for (int i = 0; i < Count; i++) if (object.Equals(GetObject(i), AObject)) return i; return -1; }
		public int IndexOfName(string Name) { for (int i = 0; i < Count; i++) if (string.Compare(NameOf(Get(i)), Name, StringComparison.OrdinalIgnoreCase) == 0) return i; return -1; }
		public virtual void Move(int CurIndex, int NewIndex) { if (CurIndex == NewIndex) return; string s = Get(CurIndex); object o = GetObject(CurIndex); Delete(CurIndex); InsertObject(NewIndex, s, o); }
		public virtual void Exchange(int Index1, int Index2) { string s = Get(Index1); object o = GetObject(Index1); Put(Index1, Get(Index2)); PutObject(Index1, GetObject(Index2)); Put(Index2, s); PutObject(Index2, o); }
		public void BeginUpdate() { FUpdateCount++; }
		public void EndUpdate() { FUpdateCount--; if (FUpdateCount == 0) Changed(); }
		protected internal virtual void Changed() { }
		protected internal bool Updating { get { return FUpdateCount > 0; } }

		static string NameOf(string S) { int p = S.IndexOf('='); return p < 0 ? "" : S.Substring(0, p); }
		public string get_Names(int Index) { return NameOf(Get(Index)); }
		public string get_Values(string Name) { int i = IndexOfName(Name); return i < 0 ? "" : Get(i).Substring(Name.Length + 1); }
		public void set_Values(string Name, string Value) { int i = IndexOfName(Name); if (i < 0) Add(Name + "=" + Value); else Put(i, Name + "=" + Value); }
		public string[] Names { get { string[] r = new string[Count]; for (int i = 0; i < Count; i++) r[i] = NameOf(Get(i)); return r; } }

		public string Text
		{
			get { StringBuilder b = new StringBuilder(); for (int i = 0; i < Count; i++) b.Append(Get(i)).Append("\r\n"); return b.ToString(); }
			set
			{
				BeginUpdate();
				Clear();
				if (!string.IsNullOrEmpty(value))
				{
					string[] lines = value.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
					int n = lines.Length;
					if (lines[n - 1].Length == 0)
						n--;
					for (int i = 0; i < n; i++)
						Add(lines[i]);
				}
				EndUpdate();
			}
		}

		public string CommaText
		{
			get
			{
				StringBuilder b = new StringBuilder();
				for (int i = 0; i < Count; i++)
				{
					string s = Get(i);
					if (i > 0)
						b.Append(',');
					if (s.Length == 0 || s.IndexOfAny(new char[] { ' ', ',', '"' }) >= 0)
						b.Append('"').Append(s.Replace("\"", "\"\"")).Append('"');
					else
						b.Append(s);
				}
				return b.ToString();
			}
			set
			{
				BeginUpdate();
				Clear();
				int i = 0;
				string v = value ?? "";
				while (i < v.Length)
				{
					while (i < v.Length && v[i] <= ' ')
						i++;
					if (i >= v.Length)
						break;
					StringBuilder b = new StringBuilder();
					if (v[i] == '"')
					{
						i++;
						while (i < v.Length && !(v[i] == '"' && (i + 1 >= v.Length || v[i + 1] != '"')))
						{
							if (v[i] == '"')
								i++;
							b.Append(v[i]);
							i++;
						}
						i++;
					}
					else
						while (i < v.Length && v[i] > ' ' && v[i] != ',')
							b.Append(v[i++]);
					Add(b.ToString());
					while (i < v.Length && v[i] <= ' ')
						i++;
					if (i < v.Length && v[i] == ',')
						i++;
				}
				EndUpdate();
			}
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TStrings)
			{
				BeginUpdate();
				Clear();
				AddStrings((TStrings)Source);
				EndUpdate();
			}
			else
				TPersistentHelper.Assign(this, Source);
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
		protected internal virtual void DefineProperties(TFiler Filer) { }
		protected internal virtual MarshalByRefObject GetOwner() { return null; }
		void IPersistent.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
		void IPersistent.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
		MarshalByRefObject IPersistent.GetOwner() { return GetOwner(); }

		public void SaveToStream(TStream Stream) { byte[] b = Encoding.Default.GetBytes(Text); Stream.Write(b, 0, b.Length); }
		public void LoadFromStream(TStream Stream) { byte[] b = new byte[Stream.Size - Stream.Position]; Stream.Read(b, 0, b.Length); Text = Encoding.Default.GetString(b); }
		public void SaveToFile(string FileName) { File.WriteAllText(FileName, Text, Encoding.Default); }
		public void LoadFromFile(string FileName) { Text = File.ReadAllText(FileName, Encoding.Default); }
		public void Free() { }
	}

	public class TStringList : TStrings
	{
		List<string> FStrings = new List<string>();
		List<object> FObjects = new List<object>();
		bool FSorted;

		public TDuplicates Duplicates;
		public bool CaseSensitive;
		public TNotifyEvent OnChange;

		protected internal override int GetCount() { return FStrings.Count; }
		public override int Capacity { get { return FStrings.Capacity; } set { if (value >= FStrings.Count) { FStrings.Capacity = value; FObjects.Capacity = value; } } }
		protected internal override string Get(int Index) { return FStrings[Index]; }
		protected internal override void Put(int Index, string S) { FStrings[Index] = S; Changed(); }
		protected internal override object GetObject(int Index) { return FObjects[Index]; }
		protected internal override void PutObject(int Index, object AObject) { FObjects[Index] = AObject; Changed(); }
		public override void Insert(int Index, string S) { FStrings.Insert(Index, S); FObjects.Insert(Index, null); Changed(); }
		public override void Delete(int Index) { FStrings.RemoveAt(Index); FObjects.RemoveAt(Index); Changed(); }
		public override void Clear() { FStrings.Clear(); FObjects.Clear(); Changed(); }

		protected internal override void Changed()
		{
			if (!Updating && OnChange != null)
				OnChange(this);
		}

		int CompareStrings(string S1, string S2) { return string.Compare(S1, S2, CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase); }

		public bool Sorted { get { return FSorted; } set { if (value && !FSorted) { FSorted = true; Sort(); } FSorted = value; } }

		public bool Find(string S, out int Index)
		{
			int lo = 0, hi = Count - 1;
			while (lo <= hi)
			{
				int m = (lo + hi) / 2;
				int c = CompareStrings(FStrings[m], S);
				if (c < 0)
					lo = m + 1;
				else
				{
					hi = m - 1;
					if (c == 0)
					{
						Index = m;
						return true;
					}
				}
			}
			Index = lo;
			return false;
		}

		public override int Add(string S)
		{
			if (!FSorted)
				return base.Add(S);
			int i;
			if (Find(S, out i))
			{
				if (Duplicates == TDuplicates.dupIgnore)
					return i;
				if (Duplicates == TDuplicates.dupError)
					throw new InvalidOperationException(S);
			}
			Insert(i, S);
			return i;
		}

		public override int IndexOf(string S)
		{
			int i;
			if (!FSorted)
				return base.IndexOf(S);
			return Find(S, out i) ? i : -1;
		}

		public void Sort()
		{
			int[] idx = new int[Count];
			for (int i = 0; i < idx.Length; i++)
				idx[i] = i;
			string[] s = FStrings.ToArray();
			object[] o = FObjects.ToArray();
			Array.Sort(idx, (a, b) => { int c = CompareStrings(s[a], s[b]); return c != 0 ? c : a - b; });
			for (int i = 0; i < idx.Length; i++)
			{
				FStrings[i] = s[idx[i]];
				FObjects[i] = o[idx[i]];
			}
			Changed();
		}
	}
}
