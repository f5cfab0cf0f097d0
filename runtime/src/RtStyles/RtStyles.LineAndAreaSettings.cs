/*
 * Holds the drawing settings that style chart lines and filled areas. TRtSimpleLineSettings stores
 * color, width, dash style and a gradient, and turns them into a GDI+ Pen. TRtLineSettings adds a
 * Visible flag. TRtAreaSettings stores style, fore and back colors, a gradient and Visible, and
 * turns them into a Brush. Every property setter follows one sequence: do nothing if the value is
 * unchanged, push an undo entry if an undo stack is attached, store the value, then call the
 * modified callback. Each class has a nested metaclass singleton whose CreateInstance builds a new
 * object around a given callback, and every static constructor first runs the RtStyles unit's
 * class constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtGDI;
using RtLocalize.Units;

namespace RtStyles 
{
  [TUnitName("RtStyles")]
  public partial class TRtLineSettings : TRtSimpleLineSettings
  {
    /// <summary>
    /// The undo entry is pushed while FVisible still holds the old value, and Modified runs only
    /// after the new value is stored. Setting the current value again records nothing and raises no
    /// callback.
    /// </summary>
    new internal void SetVisible(bool Value)
    {
      if (this.FVisible != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sLineVisible, "Visible");
        }
        this.FVisible = Value;
        Modified();
      }
    }

    /// <summary>
    /// Visible goes through the property setter, so unlike the fields that base.Assign writes
    /// directly, it can push an undo entry and call Modified when the value differs. The base call
    /// then copies dash style, color, width and gradient. For sources of other types it falls back
    /// to TPersistentHelper.Assign.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TRtLineSettings)
      {
        Visible = ((TRtLineSettings)(Source)).Visible;
      }
      base.Assign(Source);
    }

    [Browsable(true)]
    public bool Visible
    {
      get
      {
        bool Result = FVisible;
        return Result;
      }
      set
      {
        SetVisible(value);
      }
    }

  [CLSCompliant(false)] [ComVisible(false)] public partial class LineSettingsMetaclass : TRtSimpleLineSettings.SimpleLineSettingsMetaclass 
  {
    /// <summary>
    /// Records the instance type and links to the simple-line metaclass as parent, so
    /// class-reference queries can walk from line settings to simple line settings.
    /// </summary>
    public LineSettingsMetaclass() : base()
    {
      this.FInstanceTypeHandle = typeof(TRtLineSettings).TypeHandle; 
      this.FClassParent = TRtSimpleLineSettings.SimpleLineSettingsMetaclass.Instance; 
    }
    /// <summary>
    /// Hides the inherited Instance so that this metaclass exposes its own singleton rather than
    /// the base one.
    /// </summary>
    public new static LineSettingsMetaclass Instance;
    public static LineSettingsMetaclass jt
    {
      get
      {
        return Instance;
      }
    }
    /// <summary>
    /// Creates the singleton first, then forces TRtLineSettings' static constructor to run, which
    /// in turn initialises the RtStyles unit.
    /// </summary>
    static LineSettingsMetaclass() {Instance = new TRtLineSettings.LineSettingsMetaclass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtLineSettings).TypeHandle);
}
    /// <summary>
    /// Builds a TRtLineSettings whose changes report through WhenModified.
    /// </summary>
    public override object CreateInstance(ModifiedCallback WhenModified)
    {
      object Result = new TRtLineSettings(WhenModified);
      return Result;
    }
}
  /// <summary>
  /// All defaults come from the base constructor: red color, width 1, Visible true and no undo
  /// stack.
  /// </summary>
  public TRtLineSettings(ModifiedCallback WhenModified) : base(WhenModified)
  {
  }
  /// <summary>
  /// Ensures the RtStyles unit's static state is initialised before this class is used.
  /// </summary>
  static TRtLineSettings()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
  }
}


  [TUnitName("RtStyles")]
  public partial class TRtAreaSettings : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
  {
    /// <summary>
    /// When null, setters change values without recording undo entries.
    /// </summary>
    internal RtUndoStack.TRtUndoStack FUndoStack;
    /// <summary>
    /// Created in the constructor and never replaced. SetGradient and Assign copy into it, so this
    /// reference stays the same for the object's whole life.
    /// </summary>
    internal TRtGradientSettings FGradient;
    internal TRtAreaStyle FAreaStyle;
    /// <summary>
    /// ARGB color values, as produced by ColorToARGB and read back by GetAreaBrush.
    /// </summary>
    internal int FForeColor;
    internal int FBackColor;
    internal bool FVisible;
    /// <summary>
    /// May be null. Modified checks for that before calling it.
    /// </summary>
    internal ModifiedCallback mModifiedCallBack;
    /// <summary>
    /// Guards Dispose so the gradient is freed at most once.
    /// </summary>
    private bool Disposed_;

    /// <summary>
    /// Passes the stack on to the gradient so that gradient edits are recorded on the same stack as
    /// this object's own properties.
    /// </summary>
    internal void SetUndoStack(RtUndoStack.TRtUndoStack Value)
    {
      FUndoStack = Value;
      FGradient.UndoStack = Value;
    }

    /// <summary>
    /// Copies Value into the existing gradient instead of storing the reference. The owned gradient
    /// keeps the callback it was built with, and the caller keeps ownership of Value.
    /// </summary>
    internal void SetGradient(TRtGradientSettings Value)
    {
      FGradient.Assign(Value);
    }

    internal void Modified()
    {
      if ((mModifiedCallBack) != null)
      {
        mModifiedCallBack();
      }
    }

    internal void SetVisible(bool Value)
    {
      if (this.FVisible != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAreaVisible, "Visible");
        }
        this.FVisible = Value;
        Modified();
      }
    }

    /// <summary>
    /// Same pattern as SetVisible: compare, push an undo entry with the old value still in place,
    /// store, notify.
    /// </summary>
    internal void SetAreaStyle(TRtAreaStyle Value)
    {
      if (this.FAreaStyle != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAreaStyle, "AreaStyle");
        }
        this.FAreaStyle = Value;
        Modified();
      }
    }

    internal void SetForeColor([TRtColor] int Value)
    {
      if (this.FForeColor != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAreaForeColor, "ForeColor");
        }
        this.FForeColor = Value;
        Modified();
      }
    }

    internal void SetBackColor([TRtColor] int Value)
    {
      if (this.FBackColor != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAreaBackColor, "BackColor");
        }
        this.FBackColor = Value;
        Modified();
      }
    }

    /// <summary>
    /// True only for the Total style, which the constructor sets as the default.
    /// </summary>
    public bool Solid()
    {
      bool Result = FAreaStyle == TRtAreaStyle.Total;
      return Result;
    }

    /// <summary>
    /// Converts the Delphi-style rectangle to a RectangleF and goes through the float overload, so
    /// every GetBrush path ends in the same choice.
    /// </summary>
    public System.Drawing.Brush GetBrush(TRect View)
    {
      System.Drawing.Brush Result = GetBrush(RtDrawing.Units.RtDrawing.TRectToRectF(View));
      return Result;
    }

    /// <summary>
    /// Copies the integer bounds into a float rectangle. For example, a view of (10, 20, 30, 40)
    /// becomes (10f, 20f, 30f, 40f) before the brush is chosen.
    /// </summary>
    public System.Drawing.Brush GetBrush(System.Drawing.Rectangle View)
    {
      System.Drawing.Brush Result;
      System.Drawing.RectangleF Temp1 = new System.Drawing.RectangleF();
      Temp1.X = View.X;
      Temp1.Y = View.Y;
      Temp1.Width = View.Width;
      Temp1.Height = View.Height;
      Result = GetBrush(Temp1);
      return Result;
    }

    /// <summary>
    /// A visible gradient takes precedence over the area style and both colors, and it is always
    /// drawn at angle 0 here. Otherwise the brush comes from the style and the two colors.
    /// </summary>
    public System.Drawing.Brush GetBrush(System.Drawing.RectangleF View)
    {
      System.Drawing.Brush Result;
      if (this.FGradient.Visible) Result = FGradient.GetBrush(View, 0F);
      else Result = RtGDI.Units.RtGDI.GetAreaBrush(FAreaStyle, FForeColor, FBackColor);
      return Result;
    }
    /// <summary>
    /// Runs the persistence helper setup first. Defaults are the Total style, light gray foreground
    /// and dark gray background. Visible is not set, so it starts false. The gradient shares
    /// WhenModified, so its changes report to the same listener.
    /// </summary>
    public TRtAreaSettings(ModifiedCallback WhenModified) : base()
    {
      TPersistentHelper.Create(this);
      mModifiedCallBack = WhenModified;
      FAreaStyle = TRtAreaStyle.Total;
      FForeColor = RtGDI.Units.RtGDI.ColorToARGB("LightGray");
      FBackColor = RtGDI.Units.RtGDI.ColorToARGB("DarkGray");
      FGradient = new TRtGradientSettings(WhenModified);
    }

    /// <summary>
    /// Frees the owned gradient on the first call. Later calls do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (!(Disposed_))
      {
        FGradient.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Writes the fields directly, so copying from another TRtAreaSettings pushes no undo entries
    /// and calls no modified callback for these values. The gradient is copied into the existing
    /// instance. Any other source type is handed to TPersistentHelper.Assign.
    /// </summary>
    public virtual void Assign(MarshalByRefObject Source)
    {
      if (Source is TRtAreaSettings)
      {
        TRtAreaSettings Param1 = ((TRtAreaSettings)(Source));
        FVisible = Param1.Visible;
        FAreaStyle = Param1.AreaStyle;
        FForeColor = Param1.ForeColor;
        FBackColor = Param1.BackColor;
        FGradient.Assign(Param1.Gradient);
      }
      else
      {
        TPersistentHelper.Assign(this, Source);
      }
    }

    /// <summary>
    /// Hidden from the designer. Setting it also attaches the stack to the gradient through
    /// SetUndoStack.
    /// </summary>
    [Browsable(false)]
    public RtUndoStack.TRtUndoStack UndoStack
    {
      get
      {
        RtUndoStack.TRtUndoStack Result = FUndoStack;
        return Result;
      }
      set
      {
        SetUndoStack(value);
      }
    }

    [Browsable(true)]
    public bool Visible
    {
      get
      {
        bool Result = FVisible;
        return Result;
      }
      set
      {
        SetVisible(value);
      }
    }

    [Browsable(true)]
    [TRtColor]
    public int ForeColor
    {
      [return: TRtColor]
      get
      {
        int Result = FForeColor;
        return Result;
      }
      [param: TRtColor]
      set
      {
        SetForeColor(value);
      }
    }

    [Browsable(true)]
    [TRtColor]
    public int BackColor
    {
      [return: TRtColor]
      get
      {
        int Result = FBackColor;
        return Result;
      }
      [param: TRtColor]
      set
      {
        SetBackColor(value);
      }
    }

    [Browsable(true)]
    public TRtAreaStyle AreaStyle
    {
      get
      {
        TRtAreaStyle Result = FAreaStyle;
        return Result;
      }
      set
      {
        SetAreaStyle(value);
      }
    }

    /// <summary>
    /// The getter returns the owned instance, while the setter copies the given gradient into it.
    /// </summary>
    [Browsable(true)]
    public TRtGradientSettings Gradient
    {
      get
      {
        TRtGradientSettings Result = FGradient;
        return Result;
      }
      set
      {
        SetGradient(value);
      }
    }
    /// <summary>
    /// The explicit IPersistent members below forward to these virtual methods, so a subclass
    /// override also takes effect when the object is used through the interface.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }
    void Borland.Vcl.IPersistent.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }
    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      System.MarshalByRefObject Result = TPersistentHelper.GetOwner(this);
      return Result;
    }
    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
    {
      return this.GetOwner();
    }

    public virtual string GetNamePath()
    {
      string Result = TPersistentHelper.GetNamePath(this);
      return Result;
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      Borland.Vcl.IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
      return Result;
    }

    /// <summary>
    /// Releases the object through TObjectHelper.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassRef))]
    public Borland.Delphi.ClassRef ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries take the metaclass as an explicit Self argument and delegate to
    /// TObjectHelper.
    /// </summary>
    [TMethod(4U)]
    public static string ClassName(AreaSettingsMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4U)]
    public static bool ClassNameIs(AreaSettingsMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4U)]
    [return: TAliasType(typeof(Borland.Delphi.ClassRef))]
    public static Borland.Delphi.ClassRef ClassParent(AreaSettingsMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4U)]
    public static Type ClassInfo(AreaSettingsMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4U)]
    public static bool InheritsFrom(AreaSettingsMetaclass Self, Borland.Delphi.ClassRef AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4U)]
    public static MemberInfo MethodAddress(AreaSettingsMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4U)]
    public static string MethodName(AreaSettingsMetaclass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

  [CLSCompliant(false)] [ComVisible(false)] public partial class AreaSettingsMetaclass : Borland.Delphi.ClassRef 
  {
    /// <summary>
    /// Records only the instance type. No class parent is assigned here, unlike
    /// LineSettingsMetaclass.
    /// </summary>
    public AreaSettingsMetaclass() : base()
    {
      this.FInstanceTypeHandle = typeof(TRtAreaSettings).TypeHandle; 
    }
    public static AreaSettingsMetaclass Instance;
    /// <summary>
    /// Creates the singleton, then makes sure TRtAreaSettings' static constructor has run.
    /// </summary>
    static AreaSettingsMetaclass() {Instance = new TRtAreaSettings.AreaSettingsMetaclass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtAreaSettings).TypeHandle);
}
    /// <summary>
    /// Virtual so that a metaclass for a subclass could return its own instance type.
    /// </summary>
    public virtual object CreateInstance(ModifiedCallback WhenModified)
    {
      object Result = new TRtAreaSettings(WhenModified);
      return Result;
    }
}
  /// <summary>
  /// Ensures the RtStyles unit is initialised before area settings are used.
  /// </summary>
  static TRtAreaSettings()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
  }
}


  [TUnitName("RtStyles")]
  public partial class TRtSimpleLineSettings : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
  {
    /// <summary>
    /// Protected internal so that TRtLineSettings can reach FUndoStack and FVisible in its own
    /// setter.
    /// </summary>
    protected internal RtUndoStack.TRtUndoStack FUndoStack;
    protected internal TRtGradientSettings FGradient;
    protected internal int FColor;
    protected internal float FWidth;
    /// <summary>
    /// Never set in the constructor, so it starts at the enum's zero value, Solid. This matches the
    /// DefaultValue on DashStyle.
    /// </summary>
    protected internal DashStyle FDashStyle;
    protected internal bool FVisible;
    protected internal ModifiedCallback mModifiedCallBack;
    private bool Disposed_;

    /// <summary>
    /// Same as the area version: the gradient is attached to the same undo stack.
    /// </summary>
    internal void SetUndoStack(RtUndoStack.TRtUndoStack Value)
    {
      FUndoStack = Value;
      FGradient.UndoStack = Value;
    }

    internal void SetGradient(TRtGradientSettings Value)
    {
      FGradient.Assign(Value);
    }

    internal void Modified()
    {
      if ((mModifiedCallBack) != null)
      {
        mModifiedCallBack();
      }
    }

    /// <summary>
    /// Uses exact float comparison, so only a bitwise-different width records an undo entry and
    /// calls Modified.
    /// </summary>
    internal void SetWidth(float Value)
    {
      if (this.FWidth != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sLineWidth, "Width");
        }
        this.FWidth = Value;
        Modified();
      }
    }

    internal void SetDashStyle(DashStyle Value)
    {
      if (this.FDashStyle != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sDashStyle, "DashStyle");
        }
        this.FDashStyle = Value;
        Modified();
      }
    }

    internal void SetColor([TRtColor] int Value)
    {
      if (this.FColor != (Value))
      {
        if ((this.FUndoStack) != null)
        {
          this.FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sLineColor, "Color");
        }
        this.FColor = Value;
        Modified();
      }
    }
    /// <summary>
    /// mModifiedCallBack must be assigned before the gradient is created, because the gradient
    /// receives that field. Defaults are opaque red as ARGB, Visible true and width 1.
    /// </summary>
    public TRtSimpleLineSettings(ModifiedCallback WhenModified) : base()
    {
      TPersistentHelper.Create(this);
      mModifiedCallBack = WhenModified;
      FGradient = new TRtGradientSettings(mModifiedCallBack);
      FColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
      FVisible = true;
      FWidth = 1F;
    }

    public virtual void Dispose()
    {
      if (!(Disposed_))
      {
        FGradient.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Copies dash style, color, width and gradient directly into fields, without undo entries or
    /// callbacks. Visible is not copied here. TRtLineSettings copies it in its own override.
    /// </summary>
    public virtual void Assign(MarshalByRefObject Source)
    {
      if (Source is TRtSimpleLineSettings)
      {
        TRtSimpleLineSettings Param1 = ((TRtSimpleLineSettings)(Source));
        FDashStyle = Param1.DashStyle;
        FColor = Param1.Color;
        FWidth = Param1.Width;
        FGradient.Assign(Param1.Gradient);
      }
      else
      {
        TPersistentHelper.Assign(this, Source);
      }
    }

    /// <summary>
    /// Converts the rectangle and forwards it together with the angle.
    /// </summary>
    public Pen GetPen(TRect View, [DefaultParameterValue(0F)] float Angle)
    {
      Pen Result = GetPen(RtDrawing.Units.RtDrawing.TRectToRectF(View), Angle);
      return Result;
    }

    /// <summary>
    /// Widens the integer bounds to floats. For example, (0, 0, 100, 50) becomes (0f, 0f, 100f,
    /// 50f) before the pen is built.
    /// </summary>
    public Pen GetPen(System.Drawing.Rectangle View, [DefaultParameterValue(0F)] float Angle)
    {
      Pen Result;
      System.Drawing.RectangleF Temp1 = new System.Drawing.RectangleF();
      Temp1.X = View.X;
      Temp1.Y = View.Y;
      Temp1.Width = View.Width;
      Temp1.Height = View.Height;
      Result = GetPen(Temp1, Angle);
      return Result;
    }

    /// <summary>
    /// A visible gradient supplies the brush, and Angle is used only on that path. Without a
    /// gradient, the pen is a plain color from FColor. MiterLimit, width and dash style are applied
    /// after either choice, so both kinds of pen get them. With the defaults this gives a solid red
    /// pen of width 1.
    /// </summary>
    public virtual Pen GetPen(System.Drawing.RectangleF View, [DefaultParameterValue(0F)] float Angle)
    {
      Pen Result;
      System.Drawing.Brush Temp1;
      if (this.FGradient.Visible)
      {
        Temp1 = FGradient.GetBrush(View, Angle);
        Result = new Pen(Temp1);
        // The temporary gradient brush is freed right after the pen is built from it. The pen
        // alone is returned to the caller.
        TObjectHelper.Free(Temp1);
      }
      else Result = new Pen(System.Drawing.Color.FromArgb(FColor));
      Result.MiterLimit = 0F;
      Result.Width = FWidth;
      Result.DashStyle = FDashStyle;
      return Result;
    }

    /// <summary>
    /// Hidden from the designer. Assigning it also passes the stack on to the gradient.
    /// </summary>
    [Browsable(false)]
    public RtUndoStack.TRtUndoStack UndoStack
    {
      get
      {
        RtUndoStack.TRtUndoStack Result = FUndoStack;
        return Result;
      }
      set
      {
        SetUndoStack(value);
      }
    }

    [Browsable(true)]
    [TRtColor]
    public int Color
    {
      [return: TRtColor]
      get
      {
        int Result = FColor;
        return Result;
      }
      [param: TRtColor]
      set
      {
        SetColor(value);
      }
    }

    /// <summary>
    /// The designer treats Solid as the default, which is the field's starting value.
    /// </summary>
    [Browsable(true)] [DefaultValue((int)(DashStyle.Solid))]
    public DashStyle DashStyle
    {
      get
      {
        DashStyle Result = FDashStyle;
        return Result;
      }
      set
      {
        SetDashStyle(value);
      }
    }

    [Browsable(true)]
    public float Width
    {
      get
      {
        float Result = FWidth;
        return Result;
      }
      set
      {
        SetWidth(value);
      }
    }

    /// <summary>
    /// Assigning this property copies into the owned gradient and never replaces it.
    /// </summary>
    [Browsable(true)]
    public TRtGradientSettings Gradient
    {
      get
      {
        TRtGradientSettings Result = FGradient;
        return Result;
      }
      set
      {
        SetGradient(value);
      }
    }
    /// <summary>
    /// The explicit interface members forward to these virtual methods, so overrides apply when the
    /// object is used through IPersistent.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
      TPersistentHelper.AssignTo(this, Dest);
    }
    void Borland.Vcl.IPersistent.AssignTo(MarshalByRefObject Dest)
    {
      this.AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      TPersistentHelper.DefineProperties(this, Filer);
    }
    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      this.DefineProperties(Filer);
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      System.MarshalByRefObject Result = TPersistentHelper.GetOwner(this);
      return Result;
    }
    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
    {
      return this.GetOwner();
    }

    public virtual string GetNamePath()
    {
      string Result = TPersistentHelper.GetNamePath(this);
      return Result;
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      Borland.Vcl.IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
      return Result;
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassRef))]
    public Borland.Delphi.ClassRef ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries take the metaclass as Self and delegate to TObjectHelper.
    /// </summary>
    [TMethod(4U)]
    public static string ClassName(SimpleLineSettingsMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4U)]
    public static bool ClassNameIs(SimpleLineSettingsMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4U)]
    [return: TAliasType(typeof(Borland.Delphi.ClassRef))]
    public static Borland.Delphi.ClassRef ClassParent(SimpleLineSettingsMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4U)]
    public static Type ClassInfo(SimpleLineSettingsMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4U)]
    public static bool InheritsFrom(SimpleLineSettingsMetaclass Self, Borland.Delphi.ClassRef AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4U)]
    public static MemberInfo MethodAddress(SimpleLineSettingsMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4U)]
    public static string MethodName(SimpleLineSettingsMetaclass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

  [CLSCompliant(false)] [ComVisible(false)] public partial class SimpleLineSettingsMetaclass : Borland.Delphi.ClassRef 
  {
    /// <summary>
    /// Records only the instance type. LineSettingsMetaclass sets its parent to this class's
    /// Instance.
    /// </summary>
    public SimpleLineSettingsMetaclass() : base()
    {
      this.FInstanceTypeHandle = typeof(TRtSimpleLineSettings).TypeHandle; 
    }
    public static SimpleLineSettingsMetaclass Instance;
    /// <summary>
    /// Creates the singleton, then runs TRtSimpleLineSettings' static constructor.
    /// </summary>
    static SimpleLineSettingsMetaclass() {Instance = new TRtSimpleLineSettings.SimpleLineSettingsMetaclass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtSimpleLineSettings).TypeHandle);
}
    /// <summary>
    /// Virtual and overridden by LineSettingsMetaclass, so the same creation call yields the
    /// matching settings type.
    /// </summary>
    public virtual object CreateInstance(ModifiedCallback WhenModified)
    {
      object Result = new TRtSimpleLineSettings(WhenModified);
      return Result;
    }
}
  /// <summary>
  /// Ensures the RtStyles unit is initialised before simple line settings are used.
  /// </summary>
  static TRtSimpleLineSettings()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
  }
}
}
