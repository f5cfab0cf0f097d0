using System;
using RtGDI;
using RtDrawing;
using RtMath;
using System.Drawing.Drawing2D;
using RtUndoStack;
using System.Drawing;
using System.ComponentModel;
namespace RtStyles
{
/// <summary>
/// Specifies trem gradient styles.
/// </summary>
public enum TRtGradientStyle: byte { Linear, Radial, Elliptical }

/// <summary>
/// Defines an event handler which will be invoked when a settings object has been modified.
/// </summary>
 public delegate void ModifiedCallback();

/// <summary>
/// Defines a TRtGradientSettings to be used as a linear, radial or elliptical gradient.
/// </summary>
public class TRtGradientSettings : MarshalByRefObject, Borland.Vcl.IPersistenceObject
{
    /// <summary>
    /// Invoked by Modified after every accepted change and after Assign; may be null, in which case
    /// changes go unreported.
    /// </summary>
    private ModifiedCallback mModifiedCallBack;
    /// <summary>
    /// Optional; when null, changes are applied without being recorded for undo.
    /// </summary>
    private TRtUndoStack FUndoStack;
    private bool FVisible;
    private TRtGradientStyle FStyle;
    private int FFirstColor;
    private int FMiddleColor;
    private int FLastColor;
    private float FLinearAngle;
    private float FLinearCenter;
    private PointF FRadialCenter;

    /// <summary>
    /// The undo entry is pushed before the field changes, so the stack captures the old value;
    /// setting the same value records nothing and raises no notification.
    /// </summary>
    internal void SetVisible(bool Value)
    {
        if (FVisible != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientVisible"), "Visible");
            FVisible = Value;
            Modified();
        }
    }

    internal void SetStyle(TRtGradientStyle Value)
    {
        if (FStyle != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientStyle"), "Style");
            FStyle = Value;
            Modified();
        }
    }

    internal void SetFirstColor([TRtColor] int Value)
    {
        if (FFirstColor != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientFirstColor"), "FirstColor");
            FFirstColor = Value;
            Modified();
        }
    }

    internal void SetMiddleColor([TRtColor] int Value)
    {
        if (FMiddleColor != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientMiddleColor"), "MiddleColor");
            FMiddleColor = Value;
            Modified();
        }
    }

    internal void SetLastColor([TRtColor] int Value)
    {
        if (FLastColor != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientLastColor"), "LastColor");
            FLastColor = Value;
            Modified();
        }
    }

    /// <summary>
    /// The angle is normalised first so that, for example, 370 and 10 compare equal and no undo
    /// entry is pushed for a change that has no effect.
    /// </summary>
    internal void SetLinearAngle(float Value)
    {
        Value = (float)RtMath.Units.RtMath.FitTo360Degrees(Value);
        if (FLinearAngle != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientLinearAngle"), "LinearAngle");
            FLinearAngle = Value;
            Modified();
        }
    }

    /// <summary>
    /// Clamped to the range 0 to 1 before comparison, so 1.7 is stored as 1 and a repeated
    /// out-of-range value records nothing.
    /// </summary>
    internal void SetLinearCenter(float Value)
    {
        if (Value < 0f)
            Value = 0f;
        if (Value > 1f)
            Value = 1f;
        if (FLinearCenter != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientLinearCenter"), "LinearCenter");
            FLinearCenter = Value;
            Modified();
        }
    }

    /// <summary>
    /// The centre is a fraction of the view, clamped to 0 to 1; 0.5 is the middle of the area.
    /// </summary>
    internal void SetRadialCenterX(float Value)
    {
        if (Value < 0f)
            Value = 0f;
        if (Value > 1f)
            Value = 1f;
        if (FRadialCenter.X != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientRadialCenterX"), "RadialCenterX");
            FRadialCenter.X = Value;
            Modified();
        }
    }

    /// <summary>
    /// Same clamping as the X coordinate, so both coordinates always stay within the view.
    /// </summary>
    internal void SetRadialCenterY(float Value)
    {
        if (Value < 0f)
            Value = 0f;
        if (Value > 1f)
            Value = 1f;
        if (FRadialCenter.Y != Value)
        {
            if (FUndoStack != null)
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientRadialCenterY"), "RadialCenterY");
            FRadialCenter.Y = Value;
            Modified();
        }
    }

    internal float GetRadialCenterX()
    {
        return FRadialCenter.X;
    }

    internal float GetRadialCenterY()
    {
        return FRadialCenter.Y;
    }

    /// <summary>
    /// Single point of owner notification, shared by every setter and by Assign.
    /// </summary>
    internal void Modified()
    {
        if (mModifiedCallBack != null)
            mModifiedCallBack();
    }

    /// <summary>
    /// Visible starts false and Style starts Linear, their default values; the linear centre and
    /// radial centre start halfway across the view, at 0.5.
    /// </summary>
    public TRtGradientSettings(ModifiedCallback WhenModified)
    {
        Borland.Vcl.TPersistentHelper.Create(this);
        mModifiedCallBack = WhenModified;
        FLinearAngle = 0f;
        FLinearCenter = 0.5f;
        FRadialCenter.X = 0.5f;
        FRadialCenter.Y = 0.5f;
        // Colours are stored as signed ARGB integers, so values with full alpha are negative.
        FFirstColor = -2894893;
        FMiddleColor = -5197648;
        FLastColor = -8355712;
    }

    /// <summary>
    /// Angle is added to the stored linear angle without normalising, so a rotated owner can turn
    /// the gradient; radial and elliptical styles ignore it. Returns null for a style value outside
    /// the three handled cases.
    /// </summary>
    public Brush GetBrush(RectangleF View, float Angle = 0f)
    {
        Brush Result = null;
        switch (FStyle)
        {
            case TRtGradientStyle.Linear:
                Result = RtDrawing.Units.RtDrawing.LinearBrush(View, FLinearAngle + Angle, FLinearCenter, FFirstColor, FMiddleColor, FLastColor);
                break;
            case TRtGradientStyle.Radial:
                Result = RtDrawing.Units.RtDrawing.RadialBrush(View, FRadialCenter, FFirstColor, FMiddleColor, FLastColor);
                break;
            case TRtGradientStyle.Elliptical:
                Result = RtDrawing.Units.RtDrawing.EllipticalBrush(View, FRadialCenter, FFirstColor, FMiddleColor, FLastColor);
                break;
        }
        return Result;
    }

    /// <summary>
    /// Converts the integer rectangle to floating point and delegates.
    /// </summary>
    public Brush GetBrush(Borland.Vcl.TRect View, float Angle = 0f)
    {
        return GetBrush(RtDrawing.Units.RtDrawing.TRectToRectF(View), Angle);
    }

    /// <summary>
    /// Copies the fields directly, bypassing the setters, so no undo entries are pushed and no
    /// clamping is repeated; the owner is notified once at the end. The undo stack and callback are
    /// not copied. Any other source falls back to the standard persistence assignment.
    /// </summary>
    public virtual void Assign(MarshalByRefObject Source)
    {
        TRtGradientSettings Settings = Source as TRtGradientSettings;
        if (Settings != null)
        {
            FVisible = Settings.Visible;
            FStyle = Settings.Style;
            FFirstColor = Settings.FirstColor;
            FMiddleColor = Settings.MiddleColor;
            FLastColor = Settings.LastColor;
            FLinearAngle = Settings.LinearAngle;
            FLinearCenter = Settings.LinearCenter;
            FRadialCenter.X = Settings.RadialCenterX;
            FRadialCenter.Y = Settings.RadialCenterY;
            Modified();
        }
        else
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
    }

    /// <summary>
    /// Hidden from the property browser because it is a runtime link, not a stored setting.
    /// </summary>
    [Browsable(false)]
    public TRtUndoStack UndoStack
    {
        get { return FUndoStack; }
        set { FUndoStack = value; }
    }

    [Browsable(true)]
    public bool Visible
    {
        get { return FVisible; }
        set { SetVisible(value); }
    }

    [Browsable(true)]
    public TRtGradientStyle Style
    {
        get { return FStyle; }
        set { SetStyle(value); }
    }

    [Browsable(true)]
    [TRtColor]
    public int FirstColor
    {
        [return: TRtColor]
        get { return FFirstColor; }
        [param: TRtColor]
        set { SetFirstColor(value); }
    }

    [Browsable(true)]
    [TRtColor]
    public int MiddleColor
    {
        [return: TRtColor]
        get { return FMiddleColor; }
        [param: TRtColor]
        set { SetMiddleColor(value); }
    }

    [Browsable(true)]
    [TRtColor]
    public int LastColor
    {
        [return: TRtColor]
        get { return FLastColor; }
        [param: TRtColor]
        set { SetLastColor(value); }
    }

    [Browsable(true)]
    public float LinearAngle
    {
        get { return FLinearAngle; }
        set { SetLinearAngle(value); }
    }

    [Browsable(true)]
    public float LinearCenter
    {
        get { return FLinearCenter; }
        set { SetLinearCenter(value); }
    }

    [Browsable(true)]
    public float RadialCenterX
    {
        get { return GetRadialCenterX(); }
        set { SetRadialCenterX(value); }
    }

    [Browsable(true)]
    public float RadialCenterY
    {
        get { return GetRadialCenterY(); }
        set { SetRadialCenterY(value); }
    }

    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
        Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }

    void Borland.Vcl.IPersistenceObject.AssignTo(MarshalByRefObject Dest)
    {
        AssignTo(Dest);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
        Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
    }

    void Borland.Vcl.IPersistenceObject.DefineProperties(Borland.Vcl.TFiler Filer)
    {
        DefineProperties(Filer);
    }

    protected internal virtual MarshalByRefObject GetOwner()
    {
        return Borland.Vcl.TPersistentHelper.GetOwner(this);
    }

    MarshalByRefObject Borland.Vcl.IPersistenceObject.GetOwner()
    {
        return GetOwner();
    }

    public virtual string GetNamePath()
    {
        return Borland.Vcl.TPersistentHelper.GetNamePath(this);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
        return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
    }

    public void Free()
    {
        Borland.Delphi.TObjectHelper.Free(this);
    }

    public object FieldAddress(string AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
}
}
