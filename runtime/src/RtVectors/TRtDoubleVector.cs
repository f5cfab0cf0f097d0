/*
 * Implements a vector of doubles that either holds its own values or reloads them from one field
 * of every record in a database dataset. Assigning a data source or field, or an update event from
 * the data link, marks the vector stale through FUpdateDB, and UpdateDB later rebuilds the array
 * when the flags allow. The WriteTo/ReadFrom pairs persist the same state to a binary stream or
 * file, an XML node and an INI section, while DefineProperties hooks the component streaming
 * system. In each format, database-backed vectors store the source and field names instead of the
 * values. A nested factory creates instances for class-reference based construction.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtVectors.Units;
using RtVectors;
using RtIO.Units;
using RtStringFunctions.Units;

namespace RtVectors
{
  [Borland.Delphi.TUnitName("RtVectors")]
  public class TRtDoubleVector : TRtCustomDoubleVector
  {
    /// <summary>
    /// File mode passed to TFileStream when WriteTo(FileName) creates the target file.
    /// </summary>
    private const ushort FileModeCreate = 0xFFFF;
    /// <summary>
    /// File mode passed to TFileStream when ReadFrom(FileName) opens an existing file.
    /// </summary>
    private const ushort FileModeOpenReadDenyWrite = 0x0020;
    /// <summary>
    /// Link to the database field; the constructor wires its OnUpdateData event to DBChanged.
    /// </summary>
    internal TRtListLink FDataLink;
    /// <summary>
    /// True while values come from the database, which selects the database branch in every
    /// WriteTo. Cleared when the data source is set to null or removed, or when UpdateDB finds the
    /// link incomplete.
    /// </summary>
    internal bool FDBData;
    /// <summary>
    /// Stale flag: set by SetDataField, SetDataSource and DBChanged, and cleared only after
    /// UpdateDB finishes a full reload.
    /// </summary>
    internal bool FUpdateDB;
    /// <summary>
    /// Re-entrancy guard held while UpdateDB walks the dataset, so DBChanged ignores events caused
    /// by that walk.
    /// </summary>
    internal bool FSetting;
    /// <summary>
    /// Passed to DefineProperties as the has-data flag, so it decides whether "Values" is streamed
    /// at all.
    /// </summary>
    internal bool FPersistentValues;

    static TRtDoubleVector()
    {
      // Forces the unit's class constructor to run before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
    }


    /// <summary>
    /// Ordinal comparison with null treated as empty, so CompareStrings(null, "") returns 0; the
    /// INI reader's token loops depend on this.
    /// </summary>
    private static int CompareStrings(string Left, string Right)
    {
      return string.CompareOrdinal(Left ?? string.Empty, Right ?? string.Empty);
    }


    internal string GetDataField()
    {
      string @__result = default(String);
      @__result = FDataLink.FieldName;
      return @__result;
    }


    /// <summary>
    /// Changing the field makes the vector database-backed and stale and empties it, so values
    /// appear only after the next UpdateDB.
    /// </summary>
    internal void SetDataField(String Value)
    {
      FDataLink.FieldName = Value;
      FDBData = true;
      FUpdateDB = true;
      this.Clear();
    }


    internal TDataSource GetDataSource()
    {
      TDataSource @__result = default(TDataSource);
      @__result = FDataLink.DataSource;
      return @__result;
    }


    /// <summary>
    /// Any exception from assigning the link's source is swallowed, and the flags below are still
    /// updated. The assignment is skipped only while the link's source is fixed and the component
    /// is loading.
    /// </summary>
    internal void SetDataSource(TDataSource Value)
    {
      try 
      {
        if (FDataLink != null)
          if (!FDataLink.DataSourceFixed || ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0))
            FDataLink.DataSource = Value;
      }
      catch (System.Exception)
      {
      }
      if (Value != null)
      {
        FDBData = true;
        FUpdateDB = true;
        this.Clear();
        // Registers for free notification so Notification can drop the link when the source
        // component is removed.
        Value.FreeNotification(this);
      }
      else
      {
        // A null source only clears FDBData; FUpdateDB keeps its value and the current values
        // stay.
        FDBData = false;
      }
    }


    /// <summary>
    /// Only marks the vector stale; the actual reload waits for UpdateDB. Events during
    /// destruction, during UpdateDB's own walk, or with no dataset are ignored.
    /// </summary>
    internal void DBChanged( object Sender )
    {
      if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0) && FDBData && !FUpdateDB && !FSetting && !(FDataLink.DataSet == null))
        FUpdateDB = true;
    }


    internal void LoadVariables(TReader Reader)
    {
      Reader.ReadListBegin();
      try 
      {
        // Each float read is written at index Count, one past the last element, so values are
        // appended in stream order.
        while (!Reader.EndOfList())
          this[Count] = Reader.ReadFloat();
      }
      finally
      {
        ;
      }
      Reader.ReadListEnd();
    }


    internal void StoreVariables(TWriter Writer)
    {
      Writer.WriteListBegin();
      // When PersistentValues is false an empty list is still written, so loading yields no
      // values.
      if (PersistentValues)
        for (int i = 0, limit = Count - 1; i <= limit; ++i)
        {
          Writer.WriteFloat(this[i]);
        }
      Writer.WriteListEnd();
    }


    protected internal override void Notification( Component AComponent, TOperation Operation )
    {
      base.Notification(AComponent, Operation);
      if ( Operation == TOperation.opRemove && FDataLink != null && object.Equals(AComponent, DataSource) )
      {
        FDBData = false;
        FDataLink.DataSource = null;
      }
    }


    protected internal override void DefineProperties( TFiler Filer )
    {
      base.DefineProperties(Filer);
      Filer.DefineProperty("Values", LoadVariables, StoreVariables, FPersistentValues);
    }


    public void WriteTo( String FileName )
    {
      TStream Stream = default(TStream);
      // The stream is freed in the finally block even if writing throws; ReadFrom(FileName) below
      // follows the same pattern.
      Stream = new TFileStream(FileName, FileModeCreate);
      try 
      {
        this.WriteTo(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }


    public void ReadFrom( String FileName )
    {
      TStream Stream = default(TStream);
      Stream = new TFileStream(FileName, FileModeOpenReadDenyWrite);
      try 
      {
        this.ReadFrom(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }


    /// <summary>
    /// Binary layout: component name string, Increment (4 bytes), Capacity (4), database flag (1),
    /// then either source and field name strings or a count (4) plus 8 bytes per value. Next comes
    /// the outlier flag (1) with a count and 4-byte indices, then one trailing byte. Example: three
    /// own values with no outliers take the name string plus 4+4+1+4+24+1+1 bytes.
    /// </summary>
    public void WriteTo( TStream Stream )
    {
      int i = default(int);
      RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this));
      Stream.Write(Increment, 4);
      Stream.Write(Capacity, 4);
      Stream.Write(FDBData, 1);
      if ( FDBData )
      {
        RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this.DataSource));
        RtIO.Units.RtIO.StringToStream(Stream, this.DataField);
      }
      else
      {
        i = Count;
        Stream.Write(i, 4);
        int limit = Count - 1;
        for (i = 0; i <= limit; ++i)
        {
          Stream.Write(FArray[i], 8);
        }
      }
      Stream.Write(FAnyOutliers, 1);
      if ( FAnyOutliers )
      {
        i = FOutliers.Count;
        Stream.Write(i, 4);
        int limit = FOutliers.Count - 1;
        for (i = 0; i <= limit; ++i)
        {
          Stream.Write(FOutliers.FArray[i], 4);
        }
      }
      // Trailing byte always written as false; ReadFrom reads it and discards it.
      bool b = false;
      Stream.Write(b, 1);
    }


    public void ReadFrom( TStream Stream )
    {
      int i = default(int);
      int n = default(int);
      bool b = default(bool);
      String s = default(String);
      s = RtIO.Units.RtIO.StringFromStream(Stream);
      // Clears before reading, so the vector holds only what the stream supplies.
      this.Clear();
      Stream.Read(ref i, 4);
      Increment = i;
      Stream.Read(ref i, 4);
      Capacity = i;
      Stream.Read(ref b, 1);
      if ( b )
      {
        // Setting DataSource and then DataField each clear the vector and mark it stale; no values
        // are read here.
        DataSource = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TDataSource;
        DataField = RtIO.Units.RtIO.StringFromStream(Stream);
      }
      else
      {
        Stream.Read(ref i, 4);
        double[] oldArray = this.FArray;
        // The array is sized to the larger of the current capacity and the stored count. Example:
        // capacity 10 and count 25 give 25 slots, and FCapacity follows the new length.
        double[] newArray = new double[System.Math.Max(FCapacity, i)];
        if ( i > 0 && oldArray != null )
        {
          int dy = System.Math.Min(oldArray.Length, i);
          if ( dy > 0 )
            System.Array.Copy(oldArray, newArray, dy);
        }
        this.FArray = newArray;
        FCapacity = newArray.Length;
        for (int j = 0; j <= i - 1; ++j)
        {
          // Doubles are read directly into the array; FCount is set only after all of them are in
          // place.
          Stream.Read(ref FArray[j], 8);
        }
        FCount = i;
      }
      Stream.Read(ref b, 1);
      if ( b )
      {
        Stream.Read(ref i, 4);
        // Outlier indices are added one by one through AddOutlier, in stream order.
        for (int k = i; k > 0; --k)
        {
          Stream.Read(ref n, 4);
          this.AddOutlier(n);
        }
      }
      Stream.Read(ref b, 1);
    }


    public void WriteTo( IXMLNode Node )
    {
      int i = default(int);
      int k = default(int);
      IXMLNode n = default(IXMLNode);
      IXMLNode o = default(IXMLNode);
      o = Node;
      // Creates a TRtDoubleVector child under Node. Its first child is either Database or Values,
      // and an Outliers element, when present, becomes the second child.
      o = o.AddChild(@"TRtDoubleVector", -1);
      o.SetAttribute(@"Name", RtIO.Units.RtIO.GetComponentRef(this));
      o.SetAttribute(@"Increment", SysUtils.IntToStr(Increment));
      o.SetAttribute(@"Capacity", SysUtils.IntToStr(Capacity));
      if ( FDBData )
      {
        o = o.AddChild(@"Database", -1);
        o.SetAttribute(@"DataSource", RtIO.Units.RtIO.GetComponentRef(this.DataSource));
        o.SetAttribute(@"DataField", DataField);
      }
      else
      {
        o = o.AddChild(@"Values", -1);
        o.SetAttribute(@"Count", SysUtils.IntToStr(Count));
        if ( Count > 0 )
        {
          int limit = Count - 1;
          for (i = 0; i <= limit; ++i)
          {
            n = o.AddChild(@"Item", -1);
            n.SetText(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArray[i]));
          }
        }
      }
      if ( FAnyOutliers )
      {
        // o points at the Database or Values element here, so stepping to its parent makes
        // Outliers a sibling rather than a grandchild.
        o = o.GetParentNode();
        o = o.AddChild(@"Outliers", -1);
        o.SetAttribute(@"Count", SysUtils.IntToStr(FOutliers.Count));
        if ( FOutliers.Count > 0 )
        {
          int limit = FOutliers.Count - 1;
          for (k = 0; k <= limit; ++k)
          {
            n = o.AddChild(@"Item", -1);
            n.SetText(SysUtils.IntToStr(FOutliers[k]));
          }
        }
      }
    }


    /// <summary>
    /// Node must be the TRtDoubleVector element itself, because Increment and Capacity are read
    /// from its attributes, not from the parent given to WriteTo.
    /// </summary>
    public void ReadFrom( IXMLNode Node )
    {
      this.Clear();
      int i = default(int);
      IXMLNode l = default(IXMLNode);
      l = Node;
      Increment = System.Convert.ToInt32(l.GetAttribute(@"Increment"));
      Capacity = System.Convert.ToInt32(l.GetAttribute(@"Capacity"));
      // Only the first child's name decides between the database branch and the values branch.
      l = l.GetChildNodes().GetNode((object)(0));
      if ( CompareStrings(l.GetNodeName(), @"Database") == 0 )
      {
        DataSource = RtIO.Units.RtIO.GetComponentFromRef(((String)(l.GetAttribute(@"DataSource")))) as TDataSource;
        DataField = ((String)(l.GetAttribute(@"DataField")));
      }
      if ( CompareStrings(l.GetNodeName(), @"Values") == 0 )
      {
        // The Count attribute is not read; the number of Item children decides how many values are
        // added.
        int limit = l.GetChildNodes().GetCount() - 1;
        for (i = 0; i <= limit; ++i)
        {
          this.Add(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(l.GetChildNodes().GetNode((object)(i)).GetText()));
        }
      }
      l = l.GetParentNode();
      // The second child is checked only when more than one child exists, and is read only if it
      // is named Outliers.
      if ( l.GetChildNodes().GetCount() > 1 && CompareStrings(l.GetChildNodes().GetNode((object)(1)).GetNodeName(), @"Outliers") == 0 )
      {
        l = l.GetChildNodes().GetNode((object)(1));
        int limit = l.GetChildNodes().GetCount() - 1;
        for (i = 0; i <= limit; ++i)
        {
          this.AddOutlier(SysUtils.StrToInt(l.GetChildNodes().GetNode((object)(i)).GetText()));
        }
      }
    }


    /// <summary>
    /// Values and outliers are each written as one space-separated string. Example: three values
    /// become three tokens separated by single spaces, and an empty list becomes "None".
    /// </summary>
    public void WriteTo( TCustomIniFile Ini, String Section )
    {
      Ini.WriteString(Section, "Name", RtIO.Units.RtIO.GetComponentRef(this));
      Ini.WriteInteger(Section, "Increment", Increment);
      Ini.WriteInteger(Section, "Capacity", Capacity);
      Ini.WriteBool(Section, "FromDatabase", FDBData);
      int i = default(int);
      String s = default(String);
      if ( FDBData )
      {
        Ini.WriteString(Section, "DataSource", RtIO.Units.RtIO.GetComponentRef(this.DataSource));
        Ini.WriteString(Section, "DataField", DataField);
      }
      else
      {
        if ( Count > 0 )
        {
          s = RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArray[0]);
          int limit = Count - 1;
          for (i = 1; i <= limit; ++i)
          {
            s += " " + RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArray[i]);
          }
        }
        else
          s = "None";
        Ini.WriteString(Section, "Values", s);
      }
      if ( FAnyOutliers )
      {
        s = SysUtils.IntToStr(FOutliers[0]);
        int limit = FOutliers.Count - 1;
        for (i = 1; i <= limit; ++i)
        {
          s += " " + SysUtils.IntToStr(FOutliers[i]);
        }
      }
      else
        s = "None";
      Ini.WriteString(Section, "Outliers", s);
    }


    public void ReadFrom( TCustomIniFile Ini, String Section )
    {
      bool Data = default(bool);
      String s = default(String);
      this.Clear();
      // Missing keys fall back to the current Increment, Capacity, DataSource and DataField.
      Increment = Ini.ReadInteger(Section, "Increment", Increment);
      Capacity = Ini.ReadInteger(Section, "Capacity", Capacity);
      Data = Ini.ReadBool(Section, "FromDatabase", false);
      if ( Data )
      {
        DataSource = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DataSource", RtIO.Units.RtIO.GetComponentRef(this.DataSource))) as TDataSource;
        DataField = Ini.ReadString(Section, "DataField", DataField);
      }
      else
      {
        s = Ini.ReadString(Section, "Values", "None");
        if ( CompareStrings(s, "None") != 0 )
          while (CompareStrings(s, "") != 0)
          {
            this.Add(RtStringFunctions.Units.RtStringFunctions.ExtractOneDouble(ref s));
          }
      }
      s = Ini.ReadString(Section, "Outliers", "None");
      if ( CompareStrings(s, "None") != 0 )
        while (CompareStrings(s, "") != 0)
        {
          this.AddOutlier(RtStringFunctions.Units.RtStringFunctions.ExtractOneInt(ref s));
        }
    }


    public TRtDoubleVector( Component AOwner ) : base(AOwner)
    {
      RtVectors.Units.RtVectors.TestDemo();
      // The link must exist before any DataSource or DataField assignment, because those setters
      // use it.
      FDataLink = new TRtListLink();
      FDataLink.OnUpdateData = new TNotifyEvent(DBChanged);
    }


    public override void Dispose()
    {
      // The flag ensures the data link is freed only once, even if Dispose is called again.
      if (!Disposed_)
      {
        FDataLink.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }


    /// <summary>
    /// Reloads only when the vector is database-backed, stale and not already reloading. A dataset
    /// that is inactive or has disabled controls leaves the vector stale for a later call.
    /// </summary>
    public void UpdateDB()
    {
      TDataSet ds = default(TDataSet);
      int Count = default(int);
      bool last = default(bool);
      IntPtr Active = default(IntPtr);
      if (FDBData && FUpdateDB && !FSetting)
      {
        if ( FDataLink != null && FDataLink.DataSource != null && FDataLink.DataSet != null && FDataLink.Field != null )
        {
          ds = FDataLink.DataSet;
          if ( ds.Active && !ds.ControlsDisabled() )
          {
            // This local Count holds the record count and hides the Count property inside this
            // method.
            Count = FDataLink.DataSet.RecordCount;
            FSetting = true;
            // Saves the current record so the cursor can be put back after the walk; without a
            // bookmark the cursor is moved to the last record.
            Active = ds.GetBookmark();
            last = !(Active == IntPtr.Zero);
            try 
            {
              FCount = 0;
              if ( FOutliers != null )
                FOutliers.Clear();
              // Grows capacity to the record count up front, so writing at FArray[FCount] stays
              // within the array.
              if ( Count > FCapacity )
                this.SetCapacity(Count);
              ds.DisableControls();
              ds.First();
              do 
              {
                // A null field stores 0.0 and marks that index as an outlier, but only while
                // FCount < Count - 1. Example: 3 records 1, null, 2 give [1, 0, 2] with outlier 1.
                // Records 1, 2, null give [1, 2], because FCount is 2 at the null and 2 is not
                // less than 2.
                if ( FDataLink.Field.IsNull )
                {
                  if ( FCount < Count - 1 )
                  {
                    FArray[FCount] = 0.0;
                    this.AddOutlier(FCount);
                    FCount++;
                  }
                }
                else
                {
                  FArray[FCount] = FDataLink.Field.AsFloat;
                  FCount++;
                }
                ds.Next();
              }
              while (!(ds.Eof));
              if ( last )
                ds.GotoBookmark(Active);
              else
                ds.Last();
            }
            finally
            {
              // The bookmark is released, controls are enabled again and FSetting is cleared
              // even if reading a record throws.
              ds.FreeBookmark(ref Active);
              ds.EnableControls();
              FSetting = false;
            }
            // Ranges and related series are refreshed only after a completed walk, then the stale
            // flag is cleared.
            this.ResetRanges();
            this.ResetRelatedSeries();
            FUpdateDB = false;
          }
        }
        else
          FDBData = false;
      }
    }


    /// <summary>
    /// Read-only view of FDBData, hidden from the property browser.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool DBData
    {
      get
      {
        bool @__result = default(bool);
        @__result = FDBData;
        return @__result;
      }

    }

    [System.ComponentModel.Browsable(true)]
    public bool PersistentValues
    {
      get
      {
        bool @__result = default(bool);
        @__result = FPersistentValues;
        return @__result;
      }

      set
      {
        FPersistentValues = value;
      }

    }

    /// <summary>
    /// Redeclared only to make the inherited Capacity browsable; both accessors pass straight
    /// through to the base. Increment below is redeclared the same way.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new int Capacity
    {
      get
      {
        int @__result = default(int);
        @__result = base.Capacity;
        return @__result;
      }

      set
      {
        base.Capacity = value;
      }

    }

    [System.ComponentModel.Browsable(true)]
    public new int Increment
    {
      get
      {
        int @__result = default(int);
        @__result = base.Increment;
        return @__result;
      }

      set
      {
        base.Increment = value;
      }

    }

    /// <summary>
    /// The setter goes through SetDataField, which clears the vector and marks it stale.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public string DataField
    {
      get
      {
        string @__result = GetDataField();
        return @__result;
      }

      set
      {
        SetDataField(value);
      }

    }

    /// <summary>
    /// The setter goes through SetDataSource, which swallows link errors and registers for free
    /// notification.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public TDataSource DataSource
    {
      get
      {
        TDataSource @__result = GetDataSource();
        return @__result;
      }

      set
      {
        SetDataSource(value);
      }

    }


    [ComVisible(false)]
    [CLSCompliant(false)]
    public class DoubleVectorFactory : TRtCustomDoubleVector.RtCustomDoubleVectorClass
    {
      public static DoubleVectorFactory FactoryInstance;

      static DoubleVectorFactory()
      {
        // Creates the single shared factory and then forces TRtDoubleVector's static constructor
        // to run.
        FactoryInstance = new DoubleVectorFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.TRtDoubleVector).TypeHandle);
      }

      public
      DoubleVectorFactory()
      {
        FInstanceTypeHandle = typeof(RtVectors.TRtDoubleVector).TypeHandle;
        FClassParent = TRtCustomDoubleVector.RtCustomDoubleVectorClass.Instance2;
      }

      public override Object CreateInstance(Component AOwner)
      {
        Object @__result = default(Object);
        @__result = new RtVectors.TRtDoubleVector(AOwner);
        return @__result;
      }

    }

    public class __nd253a14c0bb1e77970f75490 : DoubleVectorFactory
    {
      /// <summary>
      /// Exposes the shared factory singleton through a static field.
      /// </summary>
      public static DoubleVectorFactory __nb235c1e93c71e7796b98d39c = FactoryInstance;
    }

    public class MetaClass : DoubleVectorFactory
    {
      /// <summary>
      /// Exposes the same shared factory singleton as Instance.
      /// </summary>
      public static DoubleVectorFactory Instance = FactoryInstance;
    }
  }

}
