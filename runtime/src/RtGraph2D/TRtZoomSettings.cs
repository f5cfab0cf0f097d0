/*
 * Holds the zoom and panning options of a 2D graph, and passes zoom commands, zoom-state queries
 * and zoom/panning event handlers on to the owning graph in FParentGraph. Option setters change a
 * field only when the new value differs. If an undo stack is attached, they first record the
 * change through PushProperty, passing a localized caption and the published property name. The
 * zoom and panning mouse shift states must stay distinct: setting either one to the other's
 * current value throws before anything changes. Persistence, naming and class-reference members
 * delegate to shared helper classes, and a nested metaclass creates instances through a class
 * reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using static RtLocalize.Units.RtLocalize;

namespace RtGraph2D
{
    [TUnitName("RtGraph2D")]
    public partial class TRtZoomSettings : MarshalByRefObject, IPersistent
    {
        /// <summary>
        /// Browsable(false) keeps this out of designers; it reports the graph's current zoom
        /// history through GetCanZoomBack rather than a stored option.
        /// </summary>
        [Browsable(false)]
        public bool CanZoomBack    // read-only
        {
            get
            {
                bool _CanZoomBack_result;
                _CanZoomBack_result = GetCanZoomBack();
                return _CanZoomBack_result;
            }
        }
        [Browsable(false)]
        public bool CanRedoZoom    // read-only
        {
            get
            {
                bool _CanRedoZoom_result;
                _CanRedoZoom_result = GetCanRedoZoom();
                return _CanRedoZoom_result;
            }
        }
        /// <summary>
        /// The current position in the graph's zoom history, read live from the parent graph on
        /// every access.
        /// </summary>
        [Browsable(false)]
        public int ZoomStage    // read-only
        {
            get
            {
                int _ZoomStage_result;
                _ZoomStage_result = GetCurrentStage();
                return _ZoomStage_result;
            }
        }
        [Browsable(false)]
        public int ZoomBufferSize    // read-only
        {
            get
            {
                int _ZoomBufferSize_result;
                _ZoomBufferSize_result = GetBufferSize();
                return _ZoomBufferSize_result;
            }
        }
        /// <summary>
        /// Each Set* method for a stored option follows the same rule: an equal value returns at
        /// once, so assigning the same value again adds no undo entry. With no undo stack the field
        /// changes without any record. The push runs before the assignment, so during the call the
        /// property still holds its old value.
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
        /// <summary>
        /// Same compare, record, then assign sequence as SetAuto, applied to FOptimizeSeries.
        /// </summary>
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
        /// <summary>
        /// Same pattern as SetAuto. The undo entry carries the localized caption plus the published
        /// name ResetOnDoubleClickBeside.
        /// </summary>
        internal void SetResetOnDoubleClickBeside(bool Value)
        {
            if (FResetOnDoubleClickBeside != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, sZoomResetOnDoubleClickBeside, "ResetOnDoubleClickBeside");
                FResetOnDoubleClickBeside = Value;
            }
        }
        internal void SetResetOnRightBottomLeftTopFrame(bool Value)
        {
            if (FResetOnRightBottomLeftTopFrame != Value)
            {
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, sZoomResetOnRightBottomLeftTopFrame, "ResetOnRightBottomLeftTopFrame");
                FResetOnRightBottomLeftTopFrame = Value;
            }
        }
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
        /// <summary>
        /// TRtScrollIncrement values are compared as enum members. For example, setting MinorTick
        /// while the field already holds MinorTick records nothing.
        /// </summary>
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
        /// Keeps the zoom and panning shift states apart. With the defaults (StartPanning =
        /// ssRight), setting StartZoom to ssRight throws EExternal with sNoZoomPanEqual. Setting
        /// ssLeft when it already holds ssLeft returns silently.
        /// </summary>
        internal void SetZoomShift(TShiftState Value)
        {
            if (FZoomShift != Value)
            {
                // The check comes before the undo push, so a rejected value leaves both the undo
                // stack and FZoomShift untouched.
                if (Value == FPanningShift)
                    throw new EExternal(sNoZoomPanEqual);
                // The undo entry uses the published name StartZoom, not the field name FZoomShift.
                if (FUndoStack != null)
                    FUndoStack.PushProperty(this, sZoomStartZoom, "StartZoom");
                FZoomShift = Value;
            }
        }
        /// <summary>
        /// Mirror of SetZoomShift: the new panning shift may not equal the current zoom shift. The
        /// check again comes before any undo record or assignment.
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
        /// Zoom-state getters hold no state of their own; they read from FParentGraph, which must
        /// be non-null before any of them is called.
        /// </summary>
        internal bool GetCanZoomBack()
        {
            bool result = default(bool);
            result = FParentGraph.CanZoomBack;
            return result;
        }
        internal bool GetCanRedoZoom()
        {
            bool result = default(bool);
            result = FParentGraph.CanRedoZoom;
            return result;
        }
        internal int GetCurrentStage()
        {
            int result = 0;
            result = FParentGraph.ZoomStage;
            return result;
        }
        /// <summary>
        /// Size of the graph's zoom history buffer, read from the parent graph.
        /// </summary>
        internal int GetBufferSize()
        {
            int result = 0;
            result = FParentGraph.ZoomBufferSize;
            return result;
        }
        /// <summary>
        /// Both corners are passed unchanged to the graph; no ordering or validation happens here.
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
        /// Stage is forwarded without range checking; the graph decides how an out-of-range stage
        /// is handled.
        /// </summary>
        public void ZoomToStage(int Stage)
        {
            FParentGraph.ZoomToStage(Stage);
        }
        /// <summary>
        /// Delegates to the graph, like ZoomBack and RedoZoom; this object keeps no zoom history.
        /// </summary>
        public void ZoomReset()
        {
            FParentGraph.ZoomReset();
        }
        /// <summary>
        /// Event handlers live on the parent graph, not in this object, so reading through here or
        /// through the graph returns the same handler.
        /// </summary>
        internal TNotifyEvent GetBeginZoom()
        {
            TNotifyEvent result = default(TNotifyEvent);
            result = FParentGraph.get_OnBeginZoom();
            return result;
        }
        internal TNotifyEvent GetEndZoom()
        {
            TNotifyEvent result = default(TNotifyEvent);
            result = FParentGraph.get_OnEndZoom();
            return result;
        }
        internal TNotifyEvent GetBeginPanning()
        {
            TNotifyEvent result = default(TNotifyEvent);
            result = FParentGraph.get_OnBeginPanning();
            return result;
        }
        internal TNotifyEvent GetEndPanning()
        {
            TNotifyEvent result = default(TNotifyEvent);
            result = FParentGraph.get_OnEndPanning();
            return result;
        }
        /// <summary>
        /// Writes the handler straight into the graph's slot, replacing whatever handler was there.
        /// </summary>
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
        [Browsable(true)]
        public bool Auto
        {
            get
            {
                bool result;
                result = FAuto;
                return result;
            }
            set
            {
                SetAuto(value);
            }
        }
        /// <summary>
        /// BufferType is assigned directly, with no equality check and no undo record, unlike the
        /// Set*-backed properties.
        /// </summary>
        [Browsable(true)]
        public TRtZoomBufferType BufferType
        {
            get
            {
                TRtZoomBufferType result;
                result = FBufferType;
                return result;
            }
            set
            {
                FBufferType = (value);
            }
        }
        [Browsable(true)]
        public bool OptimizeSeries
        {
            get
            {
                bool result;
                result = FOptimizeSeries;
                return result;
            }
            set
            {
                SetOptimizeSeries(value);
            }
        }
        [Browsable(true)]
        public bool BackOnClickBeside
        {
            get
            {
                bool result;
                result = FBackOnClickBeside;
                return result;
            }
            set
            {
                SetBackOnClickBeside(value);
            }
        }
        [Browsable(true)]
        public bool ResetOnDoubleClickBeside
        {
            get
            {
                bool result;
                result = FResetOnDoubleClickBeside;
                return result;
            }
            set
            {
                SetResetOnDoubleClickBeside(value);
            }
        }
        [Browsable(true)]
        public bool ResetOnRightBottomLeftTopFrame
        {
            get
            {
                bool result;
                result = FResetOnRightBottomLeftTopFrame;
                return result;
            }
            set
            {
                SetResetOnRightBottomLeftTopFrame(value);
            }
        }
        [Browsable(true)]
        public bool HScrollbarVisible
        {
            get
            {
                bool result;
                result = FHScrollbarVisible;
                return result;
            }
            set
            {
                SetHScrollbarVisible(value);
            }
        }
        [Browsable(true)]
        public bool VScrollbarVisible
        {
            get
            {
                bool result;
                result = FVScrollbarVisible;
                return result;
            }
            set
            {
                SetVScrollbarVisible(value);
            }
        }
        [Browsable(true)]
        public TRtScrollIncrement ScrollSmallIncrement
        {
            get
            {
                TRtScrollIncrement result;
                result = FScrollSmallIncrement;
                return result;
            }
            set
            {
                SetScrollSmallIncrement(value);
            }
        }
        [Browsable(true)]
        public TRtScrollIncrement ScrollLargeIncrement
        {
            get
            {
                TRtScrollIncrement result;
                result = FScrollLargeIncrement;
                return result;
            }
            set
            {
                SetScrollLargeIncrement(value);
            }
        }
        /// <summary>
        /// Assignment goes through SetZoomShift and can throw if the value equals StartPanning.
        /// </summary>
        [Browsable(true)]
        public TShiftState StartZoom
        {
            get
            {
                TShiftState result;
                result = FZoomShift;
                return result;
            }
            set
            {
                SetZoomShift(value);
            }
        }
        /// <summary>
        /// Assignment goes through SetPanningShift and can throw if the value equals StartZoom.
        /// </summary>
        [Browsable(true)]
        public TShiftState StartPanning
        {
            get
            {
                TShiftState result;
                result = FPanningShift;
                return result;
            }
            set
            {
                SetPanningShift(value);
            }
        }
        /// <summary>
        /// Like BufferType, the cursor is stored directly, without comparison or an undo record.
        /// </summary>
        [Browsable(true)]
        public TCursor PanningCursor
        {
            get
            {
                TCursor result;
                result = FPanningCursor;
                return result;
            }
            set
            {
                FPanningCursor = (value);
            }
        }
        /// <summary>
        /// MethodImplOptions.Synchronized on an instance method locks on this object, so concurrent
        /// accessors on one settings instance run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnBeginZoom()
        {
            return GetBeginZoom();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeginZoom(TNotifyEvent Value)
        {
            SetBeginZoom(Value);
        }
        /// <summary>
        /// The graph holds one handler per event, so add replaces rather than combines: a second
        /// subscriber overwrites the first.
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
                // Remove clears the slot only when the given handler is the current one. Removing
                // any other handler does nothing.
                if (get_OnBeginZoom() == value)
                    set_OnBeginZoom(null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnEndZoom()
        {
            return GetEndZoom();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndZoom(TNotifyEvent Value)
        {
            SetEndZoom(Value);
        }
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
                // Same guarded clear as OnBeginZoom's remove, applied to the end-of-zoom handler.
                if (get_OnEndZoom() == value)
                    set_OnEndZoom(null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnBeginPanning()
        {
            return GetBeginPanning();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeginPanning(TNotifyEvent Value)
        {
            SetBeginPanning(Value);
        }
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
                // A mismatched handler leaves the current panning-start handler in place.
                if (get_OnBeginPanning() == value)
                    set_OnBeginPanning(null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnEndPanning()
        {
            return GetEndPanning();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndPanning(TNotifyEvent Value)
        {
            SetEndPanning(Value);
        }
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
                // Only the currently registered end-of-panning handler can clear the slot.
                if (get_OnEndPanning() == value)
                    set_OnEndPanning(null);
            }
        }
        /// <summary>
        /// The persistence hooks are virtual so subclasses can override them. The default work is
        /// done by the shared persistent helper, and the explicit IPersistent implementations route
        /// back to these virtual methods.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        void IPersistent.AssignTo(MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }
        /// <summary>
        /// Filer-based streaming of extra properties goes through the helper, the same as AssignTo.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void IPersistent.DefineProperties(TFiler Filer)
        {
            DefineProperties(Filer);
        }
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistent.GetOwner()
        {
            return GetOwner();
        }
        /// <summary>
        /// Field initializers have already set the defaults (Auto on, shifts ssLeft and ssRight,
        /// scroll increments MinorTick and Page) before the helper's creation step runs.
        /// </summary>
        public TRtZoomSettings() : base()
        {
            TPersistentHelper.Create(this);
        }
        /// <summary>
        /// Forces the unit-level class constructor of RtGraph2D.Units.RtGraph2D to run before this
        /// type is first used.
        /// </summary>
        static TRtZoomSettings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::RtGraph2D.Units.RtGraph2D).TypeHandle);
        }
        /// <summary>
        /// Copying from another object is handled entirely by the persistent helper.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        /// <summary>
        /// Object lifetime and class queries are handled by the shared object helper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public ClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Every zoom query, command and event accessor dereferences this reference.
        /// </summary>
        internal TRtGraph2D FParentGraph;
        /// <summary>
        /// Optional: when null, option changes are applied without undo records.
        /// </summary>
        internal RtUndoStack.TRtUndoStack FUndoStack;
        internal bool FAuto = true;
        internal bool FOptimizeSeries;
        internal bool FBackOnClickBeside = true;
        internal bool FResetOnDoubleClickBeside = true;
        internal bool FResetOnRightBottomLeftTopFrame = true;
        internal bool FHScrollbarVisible = true;
        internal bool FVScrollbarVisible = true;
        internal TRtScrollIncrement FScrollSmallIncrement = TRtScrollIncrement.MinorTick;
        internal TRtScrollIncrement FScrollLargeIncrement = TRtScrollIncrement.Page;
        /// <summary>
        /// The defaults differ (ssLeft for zoom, ssRight for panning), so the rule that the two
        /// shift states differ holds from construction.
        /// </summary>
        internal TShiftState FZoomShift = TShiftState.ssLeft;
        internal TShiftState FPanningShift = TShiftState.ssRight;
        internal TRtZoomBufferType FBufferType;
        internal TCursor FPanningCursor = TCursor.crSizeAll;
        /// <summary>
        /// Class reference for TRtZoomSettings; its FInstanceTypeHandle identifies the instance
        /// type, and CreateInstance builds new objects through the public constructor.
        /// </summary>
        [ComVisible(false), System.CLSCompliant(false)]
        public class RtZoomSettingsMetaclass : ClassRef
        {
            /// <summary>
            /// Shared metaclass instance, created once in the static constructor below.
            /// </summary>
            public static RtZoomSettingsMetaclass jv;
            public RtZoomSettingsMetaclass()
            {
                FInstanceTypeHandle = typeof(TRtZoomSettings).TypeHandle;
            }
            static RtZoomSettingsMetaclass()
            {
                // The singleton is created first, then the outer type's class constructor is
                // forced, which in turn initializes the RtGraph2D unit.
                jv = new TRtZoomSettings.RtZoomSettingsMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TRtZoomSettings).TypeHandle);
            }
            public virtual object CreateInstance()
            {
                return new TRtZoomSettings();
            }
        }
        /// <summary>
        /// Class-level queries take the metaclass as an explicit Self and delegate to the object
        /// helper.
        /// </summary>
        public static string ClassName(RtZoomSettingsMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(RtZoomSettingsMetaclass Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        public static ClassRef ClassParent(RtZoomSettingsMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        public static Type ClassInfo(RtZoomSettingsMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(RtZoomSettingsMetaclass Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(RtZoomSettingsMetaclass Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(RtZoomSettingsMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>
        /// Instance-level lookups by name and message dispatch are also delegated to the object
        /// helper.
        /// </summary>
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        /// <summary>
        /// Message is passed by reference, so the helper's dispatch can replace the caller's
        /// message object.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
