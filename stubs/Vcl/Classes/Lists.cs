// Stands in for the Classes unit's lists (TList, TStrings, TStringList) over System.Collections.Generic.
using System;
using System.Collections.Generic;
using System.Text;

namespace Borland.Vcl
{
	public class TList
	{
		List<object> FList = new List<object>();

		public int Count { get { return FList.Count; } }
		/// <summary>
		/// A capacity below Count is silently ignored in this stub, where Delphi's TList raises an
		/// EListError.
		/// </summary>
		public int Capacity { get { return FList.Capacity; } set { if (value >= FList.Count) FList.Capacity = value; } }

		public object this[int Index] { get { return FList[Index]; } set { FList[Index] = value; } }
		public object get_Items(int Index) { return FList[Index]; }
		public void set_Items(int Index, object Value) { FList[Index] = Value; }

		public int Add(object Item) { FList.Add(Item); return FList.Count - 1; }
		public void Insert(int Index, object Item) { FList.Insert(Index, Item); }
		public void Delete(int Index) { FList.RemoveAt(Index); }
		public int Remove(object Item) { int i = IndexOf(Item); if (i >= 0) Delete(i); return i; }
		public int IndexOf(object Item) { return FList.IndexOf(Item); }
		public void Clear() { FList.Clear(); }
		public void Move(int CurIndex, int NewIndex) { object o = FList[CurIndex]; FList.RemoveAt(CurIndex); FList.Insert(NewIndex, o); }
		public void Free() { Clear(); }
	}

	public abstract class TStrings : TPersistent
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
		public object get_Objects(int Index) { return GetObject(Index); }
		public void set_Objects(int Index, object Value) { PutObject(Index, Value); }

		public virtual int Add(string S) { Insert(Count, S); return Count - 1; }
		public virtual int AddObject(string S, object AObject) { int i = Add(S); PutObject(i, AObject); return i; }
		public virtual void InsertObject(int Index, string S, object AObject) { Insert(Index, S); PutObject(Index, AObject); }
		public virtual int IndexOf(string S) { for (int i = 0; i < Count; i++) if (string.Compare(Get(i), S, StringComparison.OrdinalIgnoreCase) == 0) return i; return -1; }
		public int IndexOfObject(object AObject) { for (int i = 0; i < Count; i++) if (object.Equals(GetObject(i), AObject)) return i; return -1; }
		public virtual void Move(int CurIndex, int NewIndex) { if (CurIndex == NewIndex) return; string s = Get(CurIndex); object o = GetObject(CurIndex); Delete(CurIndex); InsertObject(NewIndex, s, o); }
		/// <summary>
		/// Delphi's TStringList fires OnChanging when the update count first rises from zero; this
		/// stub fires nothing here, so edits made inside BeginUpdate/EndUpdate never raise
		/// OnChanging.
		/// </summary>
		public void BeginUpdate() { FUpdateCount++; }
		public void EndUpdate() { FUpdateCount--; if (FUpdateCount == 0) Changed(); }
		protected internal virtual void Changed() { }
		protected internal bool Updating { get { return FUpdateCount > 0; } }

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

		public override void Assign(MarshalByRefObject Source)
		{
			TStrings S = Source as TStrings;
			if (S == null)
			{
				TPersistentHelper.Assign(this, Source);
				return;
			}
			BeginUpdate();
			Clear();
			for (int i = 0; i < S.Count; i++)
				AddObject(S.Get(i), S.GetObject(i));
			EndUpdate();
		}
	}

	public class TStringList : TStrings
	{
		List<string> FStrings = new List<string>();
		List<object> FObjects = new List<object>();

		public TNotifyEvent OnChange;
		public TNotifyEvent OnChanging;

		protected internal override int GetCount() { return FStrings.Count; }
		public override int Capacity { get { return FStrings.Capacity; } set { if (value >= FStrings.Count) { FStrings.Capacity = value; FObjects.Capacity = value; } } }
		/// <summary>
		/// An index out of range throws ArgumentOutOfRangeException from List&lt;T&gt; here, not
		/// Delphi's EStringListError.
		/// </summary>
		protected internal override string Get(int Index) { return FStrings[Index]; }
		protected internal override void Put(int Index, string S) { Changing(); FStrings[Index] = S; Changed(); }
		protected internal override object GetObject(int Index) { return FObjects[Index]; }
		protected internal override void PutObject(int Index, object AObject) { Changing(); FObjects[Index] = AObject; Changed(); }
		public override void Insert(int Index, string S) { Changing(); FStrings.Insert(Index, S); FObjects.Insert(Index, null); Changed(); }
		public override void Delete(int Index) { Changing(); FStrings.RemoveAt(Index); FObjects.RemoveAt(Index); Changed(); }
		public override void Clear() { Changing(); FStrings.Clear(); FObjects.Clear(); Changed(); }

		protected internal override void Changed()
		{
			if (!Updating && OnChange != null)
				OnChange(this);
		}

		protected internal virtual void Changing()
		{
			if (!Updating && OnChanging != null)
				OnChanging(this);
		}
	}
}
