/*
 * Keeps a gradient fill's settings (visibility, kind, three colors, a linear angle and center, and
 * a radial center) and builds a System.Drawing brush from them on request. Each public property
 * writes through an internal setter that ignores unchanged values, records the change on the
 * optional undo stack before writing the field, and then fires the modified callback given to the
 * constructor. GetBrush chooses linear, radial or elliptical construction from Style, while Assign
 * copies another instance's fields in one step. The remaining members forward persistence and
 * class-reference calls to TPersistentHelper and TObjectHelper. A color callback delegate and the
 * undo token enum are declared alongside.
 */
namespace RtStyles
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Parameterless notification raised after a change; the owner hands it to the constructor and
    /// it may be null.
    /// </summary>
    [TUnitName("RtStyles")]
    public delegate void ModifiedCallback();

    [TUnitName("RtStyles")]
    public enum TRtGradientStyle : byte
    {
        Linear = 0,
        Radial = 1,
        Elliptical = 2
    }

    [TUnitName("RtStyles")]
    public partial class TRtGradientSettings : MarshalByRefObject, IPersistent
    {
        /// <summary>
        /// Every setter in this group follows the same order: compare, push an undo entry, write
        /// the field, call Modified. Pushing first means the undo stack sees this object while the
        /// field still holds its old value. An equal value produces neither an undo entry nor a
        /// callback, so setting Visible to true twice notifies only once.
        /// </summary>
        internal void SetVisible(bool Value)
        {
            if (FVisible != Value)
            {
                // PushProperty receives this object, a value produced from the RtLocalize key, and
                // the property name. With UndoStack left null, the change is applied without any
                // record.
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientVisible"), "Visible");
                FVisible = Value;
                this.Modified();
            }
        }

        internal void SetStyle(RtStyles.TRtGradientStyle Value)
        {
            if (FStyle != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientStyle"), "Style");
                FStyle = Value;
                this.Modified();
            }
        }

        internal void SetFirstColor([RtGDI.TRtColor] int Value)
        {
            if (FFirstColor != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientFirstColor"), "FirstColor");
                FFirstColor = Value;
                this.Modified();
            }
        }

        internal void SetMiddleColor([RtGDI.TRtColor] int Value)
        {
            if (FMiddleColor != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientMiddleColor"), "MiddleColor");
                FMiddleColor = Value;
                this.Modified();
            }
        }

        internal void SetLastColor([RtGDI.TRtColor] int Value)
        {
            if (FLastColor != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientLastColor"), "LastColor");
                FLastColor = Value;
                this.Modified();
            }
        }

        internal void SetLinearAngle(float Value)
        {
            // The angle is passed through FitTo360Degrees before the comparison, so both the
            // equality check and the stored value use the fitted angle; two inputs that fit to the
            // same angle cause no change.
            float FittedAngle = (float)RtMath.Units.RtMath.FitTo360Degrees(Value);
            // A non-finite result is rejected with OverflowException before any field or undo
            // entry changes.
            Value = float.IsFinite(FittedAngle) ? FittedAngle : throw new OverflowException();
            if (FLinearAngle != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientLinearAngle"), "LinearAngle");
                FLinearAngle = Value;
                this.Modified();
            }
        }

        internal void SetLinearCenter(float Value)
        {
            // The center is clamped to the range 0 to 1, for example 1.7 becomes 1 and -0.2
            // becomes 0. The clamped value is the one that is compared, recorded and stored.
            if (Value < 0)
                Value = 0;
            if (Value > 1) 
                Value = 1;
            if (FLinearCenter != Value)
            {
                if (FUndoStack != null) 
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientLinearCenter"), "LinearCenter");
                FLinearCenter = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Same 0 to 1 clamp as LinearCenter, applied to the X part of FRadialCenter, the point
        /// that both radial and elliptical brushes receive.
        /// </summary>
        internal void SetRadialCenterX(float Value)
        {
            if (Value < 0)
                Value = 0;
            if (Value > 1)
                Value = 1;
            // Only X is written, so the Y part keeps its value.
            if (FRadialCenter.X != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientRadialCenterX"), "RadialCenterX");
                FRadialCenter.X = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Mirror of SetRadialCenterX for the Y part, with its own RtLocalize key and property
        /// name.
        /// </summary>
        internal void SetRadialCenterY(float Value)
        {
            if (Value < 0)
                Value = 0;
            if (Value > 1)
                Value = 1;
            if (FRadialCenter.Y != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGradientRadialCenterY"), "RadialCenterY");
                FRadialCenter.Y = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Plain readers of the two radial center parts, used by the RadialCenterX and
        /// RadialCenterY properties.
        /// </summary>
        internal float GetRadialCenterX()
        {
            float result = FRadialCenter.X;
            return result;
        }

        internal float GetRadialCenterY()
        {
            float result = FRadialCenter.Y;
            return result;
        }

        /// <summary>
        /// Single point through which every change is reported; a null callback turns this into a
        /// no-op.
        /// </summary>
        internal void Modified()
        {
            if (mModifiedCallBack != null)
                mModifiedCallBack.Invoke();
        }

        /// <summary>
        /// TPersistentHelper.Create runs first so the persistent base state exists before any field
        /// is set. The defaults put the linear center and both radial center parts at 0.5 and the
        /// angle at 0. Fields are written directly, so construction pushes no undo entry and never
        /// fires the callback.
        /// </summary>
        public TRtGradientSettings(ModifiedCallback WhenModified)
        {
            TPersistentHelper.Create(this);
            mModifiedCallBack = WhenModified;
            FLinearAngle = 0.0f;
            FLinearCenter = 0.5f;
            FRadialCenter.X = 0.5f;
            FRadialCenter.Y = 0.5f;
            // Default colors are stored as signed ints of the TRtColor kind.
            FFirstColor = -2894893;
            FMiddleColor = -5197648;
            FLastColor = -8355712;
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class GradientSettingsClass : ClassRef
        {
            /// <summary>
            /// Records the type handle of TRtGradientSettings as the instance type this class
            /// reference stands for.
            /// </summary>
            public GradientSettingsClass() : base()
            {
                FInstanceTypeHandle = typeof(TRtGradientSettings).TypeHandle;
            }

            public static GradientSettingsClass jh;

            /// <summary>
            /// Creates the shared jh instance once, then forces the outer class's static
            /// constructor to run, which in turn runs the RtStyles unit class's static constructor.
            /// </summary>
            static GradientSettingsClass()
            {
                jh = new TRtGradientSettings.GradientSettingsClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRtGradientSettings).TypeHandle);
            }

            /// <summary>
            /// Virtual factory: builds a new settings object with the given callback and returns it
            /// as object, so code holding only the class reference can create instances.
            /// </summary>
            public virtual object CreateInstance(ModifiedCallback WhenModified)
            {
                object result = new TRtGradientSettings(WhenModified);
                return result;
            }
        }

        /// <summary>
        /// Builds a new brush for View from the current Style. Angle is added to LinearAngle only
        /// for the linear style, for example LinearAngle 30 with Angle 45 gives 75. The sum is not
        /// fitted back into 0 to 360, so 350 + 20 passes 370. Radial and elliptical brushes ignore
        /// Angle, and a Style value outside the three cases leaves the result null.
        /// </summary>
        public Brush GetBrush(RectangleF View, [DefaultParameterValue(0.0f)] float Angle)
        {
            Brush result = null;
            RtStyles.TRtGradientStyle CurrentStyle = FStyle;
            switch (CurrentStyle)
            {
                case RtStyles.TRtGradientStyle.Linear:
                    {
                        // An infinite or NaN sum throws OverflowException instead of reaching
                        // LinearBrush.
                        result = RtDrawing.Units.RtDrawing.LinearBrush(View, float.IsFinite(FLinearAngle + Angle) ? (float)(FLinearAngle + Angle) : throw new OverflowException(), FLinearCenter, FFirstColor, FMiddleColor, FLastColor);
                        break;
                    }
                case RtStyles.TRtGradientStyle.Radial:
                    {
                        result = RtDrawing.Units.RtDrawing.RadialBrush(View, FRadialCenter, FFirstColor, FMiddleColor, FLastColor);
                        break;
                    }
                case RtStyles.TRtGradientStyle.Elliptical:
                    {
                        result = RtDrawing.Units.RtDrawing.EllipticalBrush(View, FRadialCenter, FFirstColor, FMiddleColor, FLastColor);
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Converts the TRect with TRectToRectF and defers to the RectangleF overload, so both
        /// overloads choose and build brushes the same way.
        /// </summary>
        public Brush GetBrush(TRect View, [DefaultParameterValue(0.0f)] float Angle)
        {
            Brush result = GetBrush(RtDrawing.Units.RtDrawing.TRectToRectF(View), Angle);
            return result;
        }

        /// <summary>
        /// A TRtGradientSettings source is copied field by field, bypassing the setters. No undo
        /// entries are pushed, values are taken without re-clamping or re-fitting, and Modified
        /// fires once at the end even when nothing differed. This object's UndoStack and callback
        /// stay as they were, and any other source goes to TPersistentHelper.Assign.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            if (Source is TRtGradientSettings)
            {
                TRtGradientSettings SourceSettings = (TRtGradientSettings)Source;
                FVisible = SourceSettings.Visible;
                FStyle = SourceSettings.Style;
                FFirstColor = SourceSettings.FirstColor;
                FMiddleColor = SourceSettings.MiddleColor;
                FLastColor = SourceSettings.LastColor;
                FLinearAngle = SourceSettings.LinearAngle;
                FLinearCenter = SourceSettings.LinearCenter;
                FRadialCenter.X = SourceSettings.RadialCenterX;
                FRadialCenter.Y = SourceSettings.RadialCenterY;
                this.Modified();
            }
            else
                TPersistentHelper.Assign(this, Source);
        }

        /// <summary>
        /// Hidden from the property browser; setting it to null turns off undo recording in every
        /// setter.
        /// </summary>
        [BrowsableAttribute(false)]
        public RtUndoStack.TRtUndoStack UndoStack
        {
            get
            {
                RtUndoStack.TRtUndoStack result = FUndoStack;
                return result;
            }
            set
            {
                FUndoStack = value;
            }
        }

        /// <summary>
        /// Each browsable property reads its field and writes through the matching setter, so code
        /// and designer edits get the same comparison, clamping, undo record and notification.
        /// </summary>
        [BrowsableAttribute(true)]
        public bool Visible
        {
            get
            {
                bool result = FVisible;
                return result;
            }
            set
            {
                this.SetVisible(value);
            }
        }

        [BrowsableAttribute(true)]
        public RtStyles.TRtGradientStyle Style
        {
            get
            {
                RtStyles.TRtGradientStyle result = FStyle;
                return result;
            }
            set
            {
                this.SetStyle(value);
            }
        }

        /// <summary>
        /// The TRtColor tag appears on the property, the getter's return value and the setter's
        /// parameter alike.
        /// </summary>
        [BrowsableAttribute(true)]
        [RtGDI.TRtColor]
        public int FirstColor
        {
            [return: RtGDI.TRtColor]
            get
            {
                int result = FFirstColor;
                return result;
            }
            [param: RtGDI.TRtColor]
            set
            {
                this.SetFirstColor(value);
            }
        }

        [BrowsableAttribute(true)]
        [RtGDI.TRtColor]
        public int MiddleColor
        {
            [return: RtGDI.TRtColor]
            get
            {
                int result = FMiddleColor;
                return result;
            }
            [param: RtGDI.TRtColor]
            set
            {
                this.SetMiddleColor(value);
            }
        }

        [BrowsableAttribute(true)]
        [RtGDI.TRtColor]
        public int LastColor
        {
            [return: RtGDI.TRtColor]
            get
            {
                int result = FLastColor;
                return result;
            }
            [param: RtGDI.TRtColor]
            set
            {
                this.SetLastColor(value);
            }
        }

        [BrowsableAttribute(true)]
        public float LinearAngle
        {
            get
            {
                float result = FLinearAngle;
                return result;
            }
            set
            {
                this.SetLinearAngle(value);
            }
        }

        [BrowsableAttribute(true)]
        public float LinearCenter
        {
            get
            {
                float result = FLinearCenter;
                return result;
            }
            set
            {
                this.SetLinearCenter(value);
            }
        }

        /// <summary>
        /// RadialCenterX and RadialCenterY expose the two parts of FRadialCenter separately, so
        /// each part can be edited and undone on its own.
        /// </summary>
        [BrowsableAttribute(true)]
        public float RadialCenterX
        {
            get
            {
                float result = GetRadialCenterX();
                return result;
            }
            set
            {
                this.SetRadialCenterX(value);
            }
        }

        [BrowsableAttribute(true)]
        public float RadialCenterY
        {
            get
            {
                float result = GetRadialCenterY();
                return result;
            }
            set
            {
                this.SetRadialCenterY(value);
            }
        }

        /// <summary>
        /// The protected virtual methods carry the IPersistent behaviour so subclasses can override
        /// it. The explicit interface members only forward to them, and the default bodies defer to
        /// TPersistentHelper.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        /// <summary>
        /// Name path and root designer lookups are delegated entirely to TPersistentHelper.
        /// </summary>
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Lifetime and class-introspection members forward to TObjectHelper. The static ones take
        /// a GradientSettingsClass as Self, such as the shared GradientSettingsClass.jh.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ClassRef))]
        public ClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(GradientSettingsClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(GradientSettingsClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(ClassRef))]
        public static ClassRef ClassParent(GradientSettingsClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(GradientSettingsClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(GradientSettingsClass Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(GradientSettingsClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(GradientSettingsClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Instance-side lookups pass this object, not a class reference, to TObjectHelper.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the static constructor of RtStyles.Units.RtStyles to run before this class is
        /// first used.
        /// </summary>
        static TRtGradientSettings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
        }
    }
}

namespace RtTuneColors
{
    using Borland.Delphi;
    using System;

    /// <summary>
    /// Callback that receives one color value of the TRtColor kind.
    /// </summary>
    [TUnitName("RtTuneColors")]
    public delegate void SetColorsCallback([RtGDI.TRtColor] int Value);
}

namespace RtUndoStack
{
    using Borland.Delphi;

    /// <summary>
    /// Undo entry kinds, stored in one byte with values 0 to 6.
    /// </summary>
    [TUnitName("RtUndoStack")]
    public enum TRtUndoToken : byte
    {
        udProperty = 0,
        udComponent = 1,
        udFreeComponent = 2,
        udEditState = 3,
        udVectorState = 4,
        udStartGroup = 5,
        udStopGroup = 6
    }
}
