/*
 * Holds a graph's zoom and panning options and relays zoom commands, zoom state queries and zoom
 * and pan event handlers to the graph in FParentGraph. Most option setters do nothing when the
 * value is unchanged; otherwise, if FUndoStack is set, they push an undo entry with a localized
 * caption and the property name before storing the new value. The zoom and panning shift states
 * must differ, and setting either to the other's value throws. Zoom state such as CanZoomBack, the
 * stage and the buffer size is not stored here but read live from the graph. The persistence and
 * class helper members forward to TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using static RtLocalize.Units.RtLocalize;

namespace RtGraph2D
{
  /// <summary>
  ///   Class TRtZoomSettings
  /// </summary>
  [TUnitName("RtGraph2D")]
  public partial class TRtZoomSettings : System.MarshalByRefObject,TPersistentIntf
  {
    /// <summary>
    /// Pattern shared by the option setters below: compare first so an equal assignment leaves no
    /// undo entry, push the undo entry while the field still holds the old value, then store the
    /// new one. With no undo stack the value is simply stored.
    /// </summary>
    internal void SetAuto(bool Value)
    {
      if (FAuto != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomAuto, "Auto");
        FAuto = Value;
      }
    }
    internal void SetOptimizeSeries(bool Value)
    {
      if (FOptimizeSeries != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomOptimizeSeries, "OptimizeSeries");
        FOptimizeSeries = Value;
      }
    }
    internal void SetBackOnClickBeside(bool Value)
    {
      if (FBackOnClickBeside != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomBackOnClickBeside, "BackOnClickBeside");
        FBackOnClickBeside = Value;
      }
    }
    internal void SetResetOnDoubleClickBeside(bool Value)
    {
      if (FResetOnDoubleClickBeside != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this,
            sZoomResetOnDoubleClickBeside, "ResetOnDoubleClickBeside");
        FResetOnDoubleClickBeside = Value;
      }
    }
    internal void SetResetOnRightBottomLeftTopFrame(bool Value)
    {
      if (FResetOnRightBottomLeftTopFrame != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this,
            sZoomResetOnRightBottomLeftTopFrame, "ResetOnRightBottomLeftTopFrame");
        FResetOnRightBottomLeftTopFrame = Value;
      }
    }
    /// <summary>
    /// The scrollbar flags are only recorded here; nothing in this class shows or hides a
    /// scrollbar, so their effect comes from code that reads these properties.
    /// </summary>
    internal void SetHScrollbarVisible(bool Value)
    {
      if (FHScrollbarVisible != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomHScrollbarVisible, "HScrollbarVisible");
        FHScrollbarVisible = Value;
      }
    }
    internal void SetVScrollbarVisible(bool Value)
    {
      if (FVScrollbarVisible != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomVScrollbarVisible, "VScrollbarVisible");
        FVScrollbarVisible = Value;
      }
    }
    internal void SetScrollSmallIncrement(TRtScrollIncrement Value)
    {
      if (FScrollSmallIncrement != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomScrollSmallIncrement, "ScrollSmallIncrement");
        FScrollSmallIncrement = Value;
      }
    }
    internal void SetScrollLargeIncrement(TRtScrollIncrement Value)
    {
      if (FScrollLargeIncrement != Value)
      {
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomScrollLargeIncrement, "ScrollLargeIncrement");
        FScrollLargeIncrement = Value;
      }
    }
    /// <summary>
    /// The check against FPanningShift comes before the undo push, so a rejected value throws
    /// EExternal, leaves no undo entry and leaves FZoomShift as it was. Assigning the current zoom
    /// state returns at once, while assigning the state used for panning throws.
    /// </summary>
    internal void SetZoomShift(TShiftState Value)
    {
      if (FZoomShift != Value)
      {
        if (Value == FPanningShift)
          throw new EExternal(sNoZoomPanEqual);
        // The property name passed is StartZoom, the public property that routes back to this
        // setter, not the field name.
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomStartZoom, "StartZoom");
        FZoomShift = Value;
      }
    }
    /// <summary>
    /// Mirror of SetZoomShift. Because the two states are kept distinct, swapping zoom and panning
    /// shifts needs one side moved to a third value first; setting zoom to the panning value
    /// directly would throw.
    /// </summary>
    internal void SetPanningShift(TShiftState Value)
    {
      if (FPanningShift != Value)
      {
        if (Value == FZoomShift)
          throw new EExternal(sNoZoomPanEqual);
        if (FUndoStack != null)
          FUndoStack.PushProperty(this, sZoomStartPanning, "StartPanning");
        FPanningShift = Value;
      }
    }

    /// <summary>
    /// These getters hold no state of their own; each reads the graph's current value, so results
    /// change as the user zooms without anything here being updated.
    /// </summary>
    internal bool GetCanZoomBack()
    {
      bool Result;
      Result = FParentGraph.CanZoomBack;
      return Result;
    }

    internal bool GetCanRedoZoom()
    {
      bool Result;
      Result = FParentGraph.CanRedoZoom;
      return Result;
    }

    internal int GetCurrentStage()
    {
      int Result;
      Result = FParentGraph.ZoomStage;
      return Result;
    }

    internal int GetBufferSize()
    {
      int Result;
      Result = FParentGraph.ZoomBufferSize;
      return Result;
    }

    /// <summary>
    /// Event handlers live on the graph, not here; these accessors only pass them through, so
    /// assigning through either object changes the same handler.
    /// </summary>
    internal TNotifyEvent GetBeginZoom()
    {
      TNotifyEvent Result;
      Result = FParentGraph.get_OnBeginZoom();
      return Result;
    }

    internal TNotifyEvent GetEndZoom()
    {
      TNotifyEvent Result;
      Result = FParentGraph.get_OnEndZoom();
      return Result;
    }

    internal TNotifyEvent GetBeginPanning()
    {
      TNotifyEvent Result;
      Result = FParentGraph.get_OnBeginPanning();
      return Result;
    }

    internal TNotifyEvent GetEndPanning()
    {
      TNotifyEvent Result;
      Result = FParentGraph.get_OnEndPanning();
      return Result;
    }

    internal void SetBeginZoom(TNotifyEvent Value)
    {
      FParentGraph.set_OnBeginZoom(Value);
    }

    internal void SetEndZoom(TNotifyEvent Value)
    {
      FParentGraph.set_OnEndZoom(Value);
    }

    internal void SetBeginPanning(TNotifyEvent Value)
    {
      FParentGraph.set_OnBeginPanning(Value);
    }

    internal void SetEndPanning(TNotifyEvent Value)
    {
      FParentGraph.set_OnEndPanning(Value);
    }

    /// <summary>
    /// Zoom commands go straight to the graph, which also supplies the stage and buffer values read
    /// above; Corner1 and Corner2 are passed as given.
    /// </summary>
    public void ZoomTo(TPoint Corner1, TPoint Corner2)
    {
      FParentGraph.ZoomTo(Corner1, Corner2);
    }

    public void ZoomBack()
    {
      FParentGraph.ZoomBack();
    }

    public void RedoZoom()
    {
      FParentGraph.RedoZoom();
    }

    /// <summary>
    /// Stage is passed through without any range check here.
    /// </summary>
    public void ZoomToStage(int Stage)
    {
      FParentGraph.ZoomToStage(Stage);
    }

    public void ZoomReset()
    {
      FParentGraph.ZoomReset();
    }

    /// <summary>
    /// Browsable(false) hides these read-only runtime values from the property grid, since they
    /// come from the graph rather than from stored settings.
    /// </summary>
    [System.ComponentModel.Browsable (false)]
    public bool CanZoomBack
    {
      get
      {
        bool Result;
          Result = GetCanZoomBack();
          return Result;
      }
    }

    [System.ComponentModel.Browsable (false)]
    public bool CanRedoZoom
    {
      get
      {
        bool Result;
          Result = GetCanRedoZoom();
          return Result;
      }
    }

    [System.ComponentModel.Browsable (false)]
    public int ZoomStage
    {
      get
      {
        int Result;
          Result = GetCurrentStage();
          return Result;
      }
    }

    [System.ComponentModel.Browsable (false)]
    public int ZoomBufferSize
    {
      get
      {
        int Result;
          Result = GetBufferSize();
          return Result;
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool Auto
    {
      get
      {
        bool Result;
          Result = FAuto;
          return Result;
      }
      set
      {
          SetAuto(value);
      }
    }

    /// <summary>
    /// Unlike the other options except PanningCursor, BufferType is written directly: no change
    /// check and no undo entry.
    /// </summary>
    [System.ComponentModel.Browsable (true)]
    public TRtZoomBufferType BufferType
    {
      get
      {
        TRtZoomBufferType Result;
          Result = FBufferType;
          return Result;
      }
      set
      {
          FBufferType = value;
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool OptimizeSeries
    {
      get
      {
        bool Result;
          Result = FOptimizeSeries;
          return Result;
      }
      set
      {
          SetOptimizeSeries(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool BackOnClickBeside
    {
      get
      {
        bool Result;
          Result = FBackOnClickBeside;
          return Result;
      }
      set
      {
          SetBackOnClickBeside(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool ResetOnDoubleClickBeside
    {
      get
      {
        bool Result;
          Result = FResetOnDoubleClickBeside;
          return Result;
      }
      set
      {
          SetResetOnDoubleClickBeside(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool ResetOnRightBottomLeftTopFrame
    {
      get
      {
        bool Result;
          Result = FResetOnRightBottomLeftTopFrame;
          return Result;
      }
      set
      {
          SetResetOnRightBottomLeftTopFrame(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public TShiftState StartZoom
    {
      get
      {
        TShiftState Result;
          Result = FZoomShift;
          return Result;
      }
      set
      {
          SetZoomShift(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public TShiftState StartPanning
    {
      get
      {
        TShiftState Result;
          Result = FPanningShift;
          return Result;
      }
      set
      {
          SetPanningShift(value);
      }
    }

    /// <summary>
    /// Also written directly, so cursor changes are never recorded on the undo stack.
    /// </summary>
    [System.ComponentModel.Browsable (true)]
    public TCursor PanningCursor
    {
      get
      {
        TCursor Result;
          Result = FPanningCursor;
          return Result;
      }
      set
      {
          FPanningCursor = value;
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool HScrollbarVisible
    {
      get
      {
        bool Result;
          Result = FHScrollbarVisible;
          return Result;
      }
      set
      {
          SetHScrollbarVisible(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public bool VScrollbarVisible
    {
      get
      {
        bool Result;
          Result = FVScrollbarVisible;
          return Result;
      }
      set
      {
          SetVScrollbarVisible(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public TRtScrollIncrement ScrollSmallIncrement
    {
      get
      {
        TRtScrollIncrement Result;
          Result = FScrollSmallIncrement;
          return Result;
      }
      set
      {
          SetScrollSmallIncrement(value);
      }
    }

    [System.ComponentModel.Browsable (true)]
    public TRtScrollIncrement ScrollLargeIncrement
    {
      get
      {
        TRtScrollIncrement Result;
          Result = FScrollLargeIncrement;
          return Result;
      }
      set
      {
          SetScrollLargeIncrement(value);
      }
    }

    /// <summary>
    /// Synchronized locks on this instance for the duration of the call, so these accessors run one
    /// at a time on the same object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnBeginZoom()
    {
      TNotifyEvent Result;
        Result = GetBeginZoom();
        return Result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnBeginZoom(TNotifyEvent Value)
    {
        SetBeginZoom(Value);
    }

    /// <summary>
    /// The event holds one handler. Add replaces whatever handler the graph had, and remove clears
    /// it whatever delegate is passed, so two subscribers cannot both receive OnBeginZoom.
    /// </summary>
    public event TNotifyEvent OnBeginZoom
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnBeginZoom(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        set_OnBeginZoom(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnEndZoom()
    {
      TNotifyEvent Result;
        Result = GetEndZoom();
        return Result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEndZoom(TNotifyEvent Value)
    {
        SetEndZoom(Value);
    }

    /// <summary>
    /// Same single-handler rule as OnBeginZoom: the last add wins and any remove clears it.
    /// </summary>
    public event TNotifyEvent OnEndZoom
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnEndZoom(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        set_OnEndZoom(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnBeginPanning()
    {
      TNotifyEvent Result;
        Result = GetBeginPanning();
        return Result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnBeginPanning(TNotifyEvent Value)
    {
        SetBeginPanning(Value);
    }

    /// <summary>
    /// Same single-handler rule for the start of panning.
    /// </summary>
    public event TNotifyEvent OnBeginPanning
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnBeginPanning(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        set_OnBeginPanning(null);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnEndPanning()
    {
      TNotifyEvent Result;
        Result = GetEndPanning();
        return Result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnEndPanning(TNotifyEvent Value)
    {
        SetEndPanning(Value);
    }

    /// <summary>
    /// Same single-handler rule for the end of panning.
    /// </summary>
    public event TNotifyEvent OnEndPanning
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnEndPanning(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        set_OnEndPanning(null);
      }
    }

    /// <summary>
    /// Persistence members forward to TPersistentHelper. The explicit TPersistentIntf
    /// implementations below route interface calls to these virtual methods, so a subclass override
    /// is also reached through the interface.
    /// </summary>
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }

    void TPersistentIntf.AssignTo(System.MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }

    void TPersistentIntf.DefineProperties(TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      System.MarshalByRefObject Result;
      Result = TPersistentHelper.GetOwner(this);
      return Result;
    }

    System.MarshalByRefObject TPersistentIntf.GetOwner()
    {
      System.MarshalByRefObject Result;
      Result = this.GetOwner();
      return Result;
    }

    public virtual void Assign(System.MarshalByRefObject Source)
    {
      TPersistentHelper.Assign(this, Source);
    }

    public virtual string GetNamePath()
    {
      string Result;
      Result = TPersistentHelper.GetNamePath(this);
      return Result;
    }

    public virtual IDesignerNotify GetRootDesigner()
    {
      IDesignerNotify Result;
      Result = TPersistentHelper.GetRootDesigner(this);
      return Result;
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    /// <summary>
    /// The constructor only runs TPersistentHelper.Create and sets no option field or FParentGraph
    /// here, so FParentGraph must be assigned before the zoom commands or state getters are used.
    /// </summary>
    public TRtZoomSettings() : base()
    {
      TPersistentHelper.Create(this);
    }

    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TRtZoomSettingsClass : TClass
    {      
      /// <summary>
      /// Metaclass for TRtZoomSettings: it records the instance type handle, and Create_Renamed
      /// makes settings without any owner or graph argument.
      /// </summary>
      public TRtZoomSettingsClass() : base()
      {
        FInstanceTypeHandle = typeof(TRtZoomSettings).TypeHandle;
      }

      public virtual object Create_Renamed()
      {
        object Result;
        Result = new TRtZoomSettings();
        return Result;
      }

      /// <summary>
      /// Stores the single metaclass instance in ms and forces the class constructor of
      /// TRtZoomSettings to run.
      /// </summary>
      static TRtZoomSettingsClass()
      {
        ms = new TRtZoomSettingsClass();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtZoomSettings).TypeHandle);
      }
    }

    /// <summary>
    /// Class-level helpers take the metaclass as Self and forward to TObjectHelper, so they answer
    /// for the metaclass passed, not for a settings instance.
    /// </summary>
    [TMethod(4)]
    public static string ClassName(TRtZoomSettingsClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(TRtZoomSettingsClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TRtZoomSettingsClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4)]
    public static System.Type ClassInfo(TRtZoomSettingsClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(TRtZoomSettingsClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4)]
    public static System.Reflection.MemberInfo MethodAddress(TRtZoomSettingsClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(TRtZoomSettingsClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    /// <summary>
    /// Instance-level counterparts, forwarding this object to TObjectHelper.
    /// </summary>
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref Object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces the class constructor of RtGraph2D.Units.RtGraph2D to run the first time this type is
    /// touched.
    /// </summary>
    static TRtZoomSettings()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
    }
  }
}
