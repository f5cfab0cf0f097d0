// Stands in for the Db unit (TDataSet, TField, TDataSource, TDataLink, TFieldDataLink): a small data set over a System.Data.DataTable.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Borland.Vcl
{
	public enum TDataEvent { deFieldChange, deDataSetChange, deDataSetScroll, deUpdateRecord, deUpdateState }

	public enum TFieldType { ftUnknown, ftWideString, ftSmallint, ftInteger, ftWord, ftBoolean, ftFloat, ftCurrency, ftBCD, ftDate, ftTime, ftDateTime, ftBytes, ftAutoInc, ftLargeint, ftVariant, ftInterface, ftTimeStamp, ftFMTBcd }

	public class TFieldDef
	{
		internal TFieldDef(DataColumn AColumn)
		{
			Name = AColumn.ColumnName;
			DataType = FieldTypeOf(AColumn.DataType);
		}

		public readonly string Name;
		public readonly TFieldType DataType;

		static TFieldType FieldTypeOf(Type T)
		{
			switch (Type.GetTypeCode(T))
			{
				case TypeCode.String: return TFieldType.ftWideString;
				case TypeCode.Boolean: return TFieldType.ftBoolean;
				case TypeCode.Byte:
				case TypeCode.UInt16: return TFieldType.ftWord;
				case TypeCode.SByte:
				case TypeCode.Int16: return TFieldType.ftSmallint;
				case TypeCode.Int32:
				case TypeCode.UInt32: return TFieldType.ftInteger;
				case TypeCode.Int64:
				case TypeCode.UInt64: return TFieldType.ftLargeint;
				case TypeCode.Single:
				case TypeCode.Double: return TFieldType.ftFloat;
				case TypeCode.Decimal: return TFieldType.ftBCD;
				case TypeCode.DateTime: return TFieldType.ftDateTime;
				case TypeCode.Object: return T == typeof(object) ? TFieldType.ftVariant : TFieldType.ftBytes;
			}
			return TFieldType.ftUnknown;
		}
	}

	public class TFieldDefs
	{
		readonly TDataSet FDataSet;
		List<TFieldDef> FItems = new List<TFieldDef>();

		internal TFieldDefs(TDataSet ADataSet)
		{
			FDataSet = ADataSet;
		}

		public void Update()
		{
			FItems.Clear();
			foreach (DataColumn c in FDataSet.Table.Columns)
				FItems.Add(new TFieldDef(c));
		}

		public int Count { get { return FItems.Count; } }
		public TFieldDef this[int Index] { get { return FItems[Index]; } }
	}

	public class TField
	{
		internal TDataSet FDataSet;
		internal DataColumn FColumn;

		internal TField(TDataSet ADataSet, DataColumn AColumn)
		{
			FDataSet = ADataSet;
			FColumn = AColumn;
		}

		public TDataSet DataSet { get { return FDataSet; } }
		public string FieldName { get { return FColumn.ColumnName; } }

		public object Value
		{
			get
			{
				DataRow r = FDataSet.CurrentRow;
				return r == null || r.IsNull(FColumn) ? null : r[FColumn];
			}
		}

		public bool IsNull { get { return Value == null; } }
		public double AsFloat { get { object v = Value; return v == null ? 0.0 : Convert.ToDouble(v); } }
		public string AsString { get { object v = Value; return v == null ? "" : Convert.ToString(v); } }
	}

	public class TDataSet : Component
	{
		DataTable FTable = new DataTable();
		List<TField> FFields = new List<TField>();
		List<TDataSource> FDataSources = new List<TDataSource>();
		bool FActive;
		int FRecNo;
		bool FEof;
		int FDisableCount;
		TFieldDefs FFieldDefs;

		public TDataSet()
		{
			FFieldDefs = new TFieldDefs(this);
		}

		public TDataSet(Component AOwner) : this()
		{
			if (AOwner != null)
				TComponentHelper.InsertComponent(AOwner, this);
		}

		public TFieldDefs FieldDefs { get { return FFieldDefs; } }

		public DataTable Table
		{
			get { return FTable; }
			set { Close(); FTable = value ?? new DataTable(); }
		}

		internal DataRow CurrentRow { get { return FActive && FRecNo >= 0 && FRecNo < FTable.Rows.Count ? FTable.Rows[FRecNo] : null; } }

		public bool Active { get { return FActive; } set { if (value) Open(); else Close(); } }

		public void Open()
		{
			if (FActive)
				return;
			FFields.Clear();
			foreach (DataColumn c in FTable.Columns)
				FFields.Add(new TField(this, c));
			FTable.RowChanged += TableChanged;
			FTable.ColumnChanged += ColumnChanged;
			FTable.RowDeleted += TableChanged;
			FTable.TableCleared += TableCleared;
			FActive = true;
			First();
			DataEvent(TDataEvent.deUpdateState);
		}

		public void Close()
		{
			if (!FActive)
				return;
			FTable.RowChanged -= TableChanged;
			FTable.ColumnChanged -= ColumnChanged;
			FTable.RowDeleted -= TableChanged;
			FTable.TableCleared -= TableCleared;
			FActive = false;
			FFields.Clear();
			DataEvent(TDataEvent.deUpdateState);
		}

		void TableChanged(object Sender, DataRowChangeEventArgs e)
		{
			if (FRecNo >= FTable.Rows.Count)
				FRecNo = FTable.Rows.Count - 1;
			if (FRecNo < 0 && FTable.Rows.Count > 0)
				FRecNo = 0;
			DataEvent(TDataEvent.deDataSetChange);
		}

		void ColumnChanged(object Sender, DataColumnChangeEventArgs e)
		{
			DataEvent(TDataEvent.deFieldChange, FindField(e.Column.ColumnName));
		}

		void TableCleared(object Sender, DataTableClearEventArgs e)
		{
			FRecNo = 0;
			DataEvent(TDataEvent.deDataSetChange);
		}

		internal void AddDataSource(TDataSource ASource) { FDataSources.Add(ASource); }
		internal void RemoveDataSource(TDataSource ASource) { FDataSources.Remove(ASource); }

		internal void DataEvent(TDataEvent Event, object Info = null)
		{
			if (FDisableCount > 0)
				return;
			foreach (TDataSource s in FDataSources.ToArray())
				s.DataEvent(Event, Info);
		}

		public int RecordCount { get { return FActive ? FTable.Rows.Count : 0; } }
		public bool Eof { get { return FEof; } }

		void MoveTo(int Index, TDataEvent Event)
		{
			int n = RecordCount;
			FEof = Index >= n || n == 0;
			FRecNo = Math.Max(0, Math.Min(Index, n - 1));
			DataEvent(Event);
		}

		public void First() { MoveTo(0, TDataEvent.deDataSetChange); }
		public void Last() { MoveTo(RecordCount - 1, TDataEvent.deDataSetChange); FEof = true; }
		public void Next() { if (FRecNo + 1 >= RecordCount) FEof = true; else MoveTo(FRecNo + 1, TDataEvent.deDataSetScroll); }

		/// <summary>
		/// In this stub a bookmark is the record position plus one, with zero for none, so it marks
		/// a position rather than a record as the Db unit's bookmarks do.
		/// </summary>
		public IntPtr GetBookmark() { return RecordCount == 0 ? IntPtr.Zero : (IntPtr)(FRecNo + 1); }
		public void GotoBookmark(IntPtr Bookmark) { if (Bookmark != IntPtr.Zero) MoveTo((int)Bookmark - 1, TDataEvent.deDataSetChange); }
		public void FreeBookmark(ref IntPtr Bookmark) { Bookmark = IntPtr.Zero; }

		public void DisableControls() { FDisableCount++; }
		public void EnableControls() { if (FDisableCount > 0 && --FDisableCount == 0) DataEvent(TDataEvent.deDataSetChange); }
		public bool ControlsDisabled() { return FDisableCount > 0; }

		public TField FindField(string FieldName)
		{
			foreach (TField f in FFields)
				if (string.Equals(f.FieldName, FieldName, StringComparison.OrdinalIgnoreCase))
					return f;
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Close();
				foreach (TDataSource s in FDataSources.ToArray())
					s.DataSet = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Has no Enabled, OnDataChange or OnStateChange here, so every event goes straight to the
	/// links; the Db unit's TDataSource forwards events only while Enabled and raises those events.
	/// </summary>
	public class TDataSource : Component
	{
		TDataSet FDataSet;
		List<TDataLink> FLinks = new List<TDataLink>();

		public TDataSource() { }

		public TDataSource(Component AOwner)
		{
			if (AOwner != null)
				TComponentHelper.InsertComponent(AOwner, this);
		}

		public TDataSet DataSet
		{
			get { return FDataSet; }
			set
			{
				if (FDataSet == value)
					return;
				if (FDataSet != null)
					FDataSet.RemoveDataSource(this);
				FDataSet = value;
				if (FDataSet != null)
					FDataSet.AddDataSource(this);
				DataEvent(TDataEvent.deUpdateState, null);
			}
		}

		internal void AddDataLink(TDataLink ALink) { FLinks.Add(ALink); }
		internal void RemoveDataLink(TDataLink ALink) { FLinks.Remove(ALink); }

		internal void DataEvent(TDataEvent Event, object Info)
		{
			foreach (TDataLink l in FLinks.ToArray())
				l.DataEvent(Event, Info);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DataSet = null;
				foreach (TDataLink l in FLinks.ToArray())
					l.DataSource = null;
			}
			base.Dispose(disposing);
		}
	}

	public class TDataLink : MarshalByRefObject
	{
		TDataSource FDataSource;
		bool FDataSourceFixed;

		public TDataSource DataSource
		{
			get { return FDataSource; }
			set
			{
				if (FDataSource == value)
					return;
				if (FDataSource != null)
					FDataSource.RemoveDataLink(this);
				FDataSource = value;
				if (FDataSource != null)
					FDataSource.AddDataLink(this);
				DataEvent(TDataEvent.deUpdateState, null);
			}
		}

		/// <summary>
		/// Only stored in this stub; the Db unit's TDataLink raises an error when DataSource is
		/// changed while this is set, but the setter above never reads it.
		/// </summary>
		public bool DataSourceFixed { get { return FDataSourceFixed; } set { FDataSourceFixed = value; } }
		public TDataSet DataSet { get { return FDataSource == null ? null : FDataSource.DataSet; } }
		public bool Active { get { return DataSet != null && DataSet.Active; } }

		protected internal virtual void ActiveChanged() { }

		/// <summary>
		/// Only deUpdateState reaches a hook here (ActiveChanged); the Db unit's TDataLink also
		/// passes field, record, scroll and data set changes to their own overridable methods.
		/// </summary>
		protected internal virtual void DataEvent(TDataEvent Event, object Info)
		{
			if (Event == TDataEvent.deUpdateState)
				ActiveChanged();
		}

		public void Free()
		{
			DataSource = null;
		}
	}

	public class TFieldDataLink : TDataLink
	{
		string FFieldName = "";
		TField FField;

		/// <summary>
		/// Never invoked in this stub; in the Db unit it is called when the link writes its
		/// control's value back to the field.
		/// </summary>
		public TNotifyEvent OnUpdateData { get; set; }

		public string FieldName
		{
			get { return FFieldName; }
			set { FFieldName = value ?? ""; UpdateField(); }
		}

		public TField Field { get { return FField; } }

		void UpdateField()
		{
			FField = Active && FFieldName.Length > 0 ? DataSet.FindField(FFieldName) : null;
		}

		protected internal override void ActiveChanged()
		{
			UpdateField();
		}

		protected internal override void DataEvent(TDataEvent Event, object Info)
		{
			if (FField == null && Event != TDataEvent.deUpdateState)
				UpdateField();
			base.DataEvent(Event, Info);
		}
	}
}

namespace Borland.Vcl.Db
{
	static class DbNamespace { }
}

namespace Borland.VclDb
{
	static class DbNamespace { }
}

namespace Borland.Vcl.Units
{
	public static class Db
	{
	}
}
