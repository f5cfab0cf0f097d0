/*
 * Wraps a colour-picking form as a non-visual VCL component. It holds an ARGB colour, a caption
 * and an alpha switch, and Execute shows a TTuneColorsForm modally, storing the chosen colour only
 * when the user confirms. Every store through the ActiveColor setter also passes the value to a
 * TRtPropertyLinks object. That object is created in the constructor for the name "ActiveColor",
 * refreshed in Loaded and freed in Dispose. The remaining members forward component, persistence
 * and class-reference operations to the Borland helper classes, passing this instance or a
 * DialogClassRef as the subject.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using RtTuneColors;
using RtPropertyLink;
using RtGDI;
using System.ComponentModel;

namespace RtTuneColorsDialog
{
    using Borland.Vcl.Units;

    [TUnitName(@"RtTuneColorsDialog")]
    public partial class TRtTuneColorsDialog : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IVclComponent, Borland.Vcl.IPersistent
    {
        /// <summary>
        /// Created in the constructor for the "ActiveColor" property. Each ActiveColor store calls
        /// SetLinkColor on it, Loaded calls Modified and CheckLink on it, and Dispose frees it.
        /// Assigning PropertyLinks changes which object all of these later calls reach.
        /// </summary>
        internal RtPropertyLink.TRtPropertyLinks FLink;
        /// <summary>
        /// Set at the end of the first Dispose, so any later Dispose call skips the whole body.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// Colour as an ARGB int, in the form produced by RtGDI.ColorToARGB and TColorToARGB.
        /// Writing this field directly, as the constructor does, bypasses the link update that the
        /// ActiveColor setter performs.
        /// </summary>
        internal int FActiveColor;
        /// <summary>
        /// Copied into the form's Caption each time Execute runs; changing it while a form is open
        /// does not affect that form.
        /// </summary>
        internal string FTitle;
        /// <summary>
        /// Copied into the form's EnableAlpha on each Execute; the constructor sets it to true.
        /// </summary>
        internal bool FEnableAlpha;

        /// <summary>
        /// Class-reference type for this component. Its instance constructor records the
        /// TRtTuneColorsDialog type handle, and CreateInstance builds a new dialog for a given
        /// owner.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DialogClassRef : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Shared instance, assigned by the static constructor below before any other static
            /// member of this class is used.
            /// </summary>
            public static DialogClassRef lg;

            public DialogClassRef()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtTuneColorsDialog).TypeHandle;
            }
            /// <summary>
            /// Creates lg first and then forces the static constructor of TRtTuneColorsDialog to
            /// run. That constructor in turn runs the unit class's static constructor, so the unit
            /// is initialised before an instance is made through this reference.
            /// </summary>
            static DialogClassRef()
            {
                lg = new DialogClassRef();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtTuneColorsDialog).TypeHandle);
            }
            /// <summary>
            /// Runs the full public constructor, so the result has its defaults and its link object
            /// set up. The return type is object, so callers must cast it back to
            /// TRtTuneColorsDialog.
            /// </summary>
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object Result;
                Result = new TRtTuneColorsDialog(AOwner);
                return Result;
            }
            /// <summary>
            /// Passes the Register flag and both identifiers unchanged to
            /// TComponentHelper.UpdateRegistry, with this class reference as the subject.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        /// <summary>
        /// Subclass whose only member is a static field holding the same shared instance as lg.
        /// Reading lg in its initialiser runs DialogClassRef's static constructor first, so the
        /// field is never null once set.
        /// </summary>
        public class __n71210371822396f1782599ec : DialogClassRef
        {
            public static DialogClassRef __nb235c1e93c71e7796b98d39c = lg;
        }

        /// <summary>
        /// Converts on every read, so the result follows the latest ActiveColor; nothing is cached
        /// between calls.
        /// </summary>
        internal TColor GetAsTColor()
        {
            TColor Result;
            Result = RtGDI.Units.RtGDI.ARGBToTColor(FActiveColor);
            return Result;
        }
        /// <summary>
        /// Assigns through the ActiveColor property rather than the field, so setting AsTColor also
        /// reaches FLink.SetLinkColor.
        /// </summary>
        internal void SetAsTColor(TColor Value)
        {
            ActiveColor = RtGDI.Units.RtGDI.TColorToARGB(Value);
        }
        /// <summary>
        /// The helper's loading work runs first, then the link is marked modified and checked. The
        /// link is therefore examined only after the component's streamed property values have been
        /// applied.
        /// </summary>
        protected internal virtual void Loaded()
        {
            Borland.Vcl.TComponentHelper.Loaded(this);
            FLink.Modified();
            FLink.CheckLink();
        }
        /// <summary>
        /// Interface callers are routed to the virtual Loaded, so an override in a subclass also
        /// runs when the framework calls through IVclComponent.
        /// </summary>
        void Borland.Vcl.IVclComponent.Loaded()
        {
            Loaded();
        }
        /// <summary>
        /// Creates a new form owned by the Application, centres it on the screen, and copies the
        /// title, alpha flag and current colour into it before showing it modally. The method
        /// returns true only when ShowModal returns 1. Any other result leaves ActiveColor and the
        /// links untouched and returns false.
        /// </summary>
        public bool Execute()
        {
            bool Result = false ;
            TTuneColorsForm Dialog;

            Dialog = new TTuneColorsForm(Forms.Application);
            // Centring uses integer division. For example, on a 1920-pixel-wide screen with a
            // 500-pixel-wide form, Left = (1920 - 500) / 2 = 710. The same rule applies to Top
            // using the heights.
            Dialog.Left = (Forms.Screen.Width - Dialog.Width) / 2;
            Dialog.Top = (Forms.Screen.Height - Dialog.Height) / 2;
            Dialog.Caption = FTitle;
            Dialog.EnableAlpha = FEnableAlpha;
            Dialog.ActiveColor = FActiveColor;
            if (Dialog.ShowModal() == 1 /*IDOK*/)
            {
                // The colour goes through the ActiveColor setter, so linked properties in
                // PropertyLinks are updated by this assignment.
                ActiveColor = Dialog.ActiveColor;
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// TestDemo on the unit class is called before any component setup. TComponentHelper.Create
        /// with the owner runs next, and only then is the link created, because it is constructed
        /// with this instance. The defaults are written to the fields directly, so the link is not
        /// sent the initial red colour here.
        /// </summary>
        public TRtTuneColorsDialog(System.ComponentModel.Component AOwner)
        {
            RtTuneColorsDialog.Units.RtTuneColorsDialog.TestDemo();
            Borland.Vcl.TComponentHelper.Create(this, AOwner);
            FLink = new TRtPropertyLinks(this, "ActiveColor");
            FActiveColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
            FTitle = "Tune Colors";
            FEnableAlpha = true;
        }

        /// <summary>
        /// The link is freed before the base Component disposal. The flag is set only after both
        /// steps, so a repeated call does nothing once the first call has completed.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FLink.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Hidden from the property browser. The value has no storage of its own: it is a converted
        /// view of ActiveColor in both directions.
        /// </summary>
        [BrowsableAttribute(false)]
        public Borland.Vcl.TColor AsTColor
        {
            get
            {
                TColor Result;
                Result = GetAsTColor();
                return Result;
            }
            set
            {
                SetAsTColor(value);
            }
        }
        /// <summary>
        /// The published colour, tagged with TRtColor on the property, on the getter's return and
        /// on the setter's parameter. The setter does not compare the new value with the old one,
        /// so assigning the current colour again still calls SetLinkColor.
        /// </summary>
        [TRtColor]
        [BrowsableAttribute(true)]
        public int ActiveColor
        {
            [return: TRtColor()]
            get
            {
                int Result;
                Result = FActiveColor;
                return Result;
            }
            [param: TRtColor()]
            set
            {
                FActiveColor = value;
                FLink.SetLinkColor(value);
            }
        }
        /// <summary>
        /// Only stored here. The value takes effect the next time Execute copies it into a new
        /// form.
        /// </summary>
        [BrowsableAttribute(true)]
        public bool EnableAlpha
        {
            get
            {
                bool Result;
                Result = FEnableAlpha;
                return Result;
            }
            set
            {
                FEnableAlpha = value;
            }
        }
        /// <summary>
        /// Only stored here. The value becomes the form's Caption on the next Execute.
        /// </summary>
        [BrowsableAttribute(true)]
        public string Title
        {
            get
            {
                string Result;
                Result = FTitle;
                return Result;
            }
            set
            {
                FTitle = value;
            }
        }
        /// <summary>
        /// Exposes the link object itself. The setter replaces the reference, and later ActiveColor
        /// writes, Loaded and Dispose all use the object that was assigned last.
        /// </summary>
        [BrowsableAttribute(true)]
        public TRtPropertyLinks PropertyLinks
        {
            get
            {
                TRtPropertyLinks Result;
                Result = FLink;
                return Result;
            }
            set
            {
                FLink = value;
            }
        }
        /// <summary>
        /// Name reads go through TComponentHelper. The public get_Name and set_Name methods reach
        /// the same helper calls through GetName and SetName.
        /// </summary>
        [return: TComponentName()]
        protected internal string GetName()
        {
            string Result;
            Result = Borland.Vcl.TComponentHelper.GetName(this);
            return Result;
        }
        [return: TComponentName()]
        public string get_Name()
        {
            string Result;
            Result = GetName();
            return Result;
        }
        /// <summary>
        /// Virtual, so a subclass can intercept renames. set_Name and the IVclComponent
        /// implementation both call this method rather than the helper directly.
        /// </summary>
        protected internal virtual void SetName([In] [TComponentName()] string NewName)
        {
            Borland.Vcl.TComponentHelper.SetName(this, NewName);
        }
        void Borland.Vcl.IVclComponent.SetName(string NewName)
        {
            SetName(NewName);
        }
        public void set_Name([In] [TComponentName()] string NewName)
        {
            SetName(NewName);
        }
        /// <summary>
        /// Returns the helper's answer for this instance unchanged.
        /// </summary>
        public bool stored_Name()
        {
            bool Result;
            Result = Borland.Vcl.TComponentHelper.stored_Name(this);
            return Result;
        }
        /// <summary>
        /// The Tag value is kept by TComponentHelper as an object, marked Variant. The Tag property
        /// reads and writes it through GetTag and SetTag.
        /// </summary>
        [return: Variant()]
        protected internal object GetTag()
        {
            object Result;
            Result = Borland.Vcl.TComponentHelper.GetTag(this);
            return Result;
        }
        [Variant()]
        [BrowsableAttribute(true)]
        public object Tag
        {
            [return: Variant()]
            get
            {
                object Result;
                Result = GetTag();
                return Result;
            }
            [param: Variant()]
            set
            {
                SetTag(value);
            }
        }
        protected internal void SetTag([Variant()] object Value)
        {
            Borland.Vcl.TComponentHelper.SetTag(this, Value);
        }
        /// <summary>
        /// Passes the new name straight to the helper, bypassing the virtual SetName.
        /// </summary>
        protected internal void ChangeName([In] [TComponentName()] string NewName)
        {
            Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
        }
        /// <summary>
        /// From here on, each protected virtual method passes this instance and its arguments to
        /// TComponentHelper or TPersistentHelper. Each explicit IVclComponent or IPersistent member
        /// calls the matching virtual method, so overriding the virtual also changes what interface
        /// callers get.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
        }
        void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            DefineProperties(Filer);
        }
        protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
        }
        void Borland.Vcl.IVclComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            GetChildren(Proc, Root);
        }
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            System.ComponentModel.Component Result;
            Result = Borland.Vcl.TComponentHelper.GetChildOwner(this);
            return Result;
        }
        System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildOwner()
        {
            System.ComponentModel.Component Result;
            Result = GetChildOwner();
            return Result;
        }
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            System.ComponentModel.Component Result;
            Result = Borland.Vcl.TComponentHelper.GetChildParent(this);
            return Result;
        }
        System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildParent()
        {
            System.ComponentModel.Component Result;
            Result = GetChildParent();
            return Result;
        }
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            System.MarshalByRefObject Result;
            Result = Borland.Vcl.TComponentHelper.GetOwner(this);
            return Result;
        }
        System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
        {
            System.MarshalByRefObject Result;
            Result = GetOwner();
            return Result;
        }
        protected internal Borland.Vcl.TComponentSite GetSiteObject()
        {
            Borland.Vcl.TComponentSite Result;
            Result = Borland.Vcl.TComponentHelper.GetSiteObject(this);
            return Result;
        }
        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
        }
        void Borland.Vcl.IVclComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            Notification(AComponent, Operation);
        }
        protected internal virtual void PaletteCreated()
        {
            Borland.Vcl.TComponentHelper.PaletteCreated(this);
        }
        void Borland.Vcl.IVclComponent.PaletteCreated()
        {
            PaletteCreated();
        }
        protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
        {
            Borland.Vcl.TComponentHelper.ReadState(this, Reader);
        }
        void Borland.Vcl.IVclComponent.ReadState(Borland.Vcl.TReader Reader)
        {
            ReadState(Reader);
        }
        /// <summary>
        /// The Set* methods in this group are not virtual and have no interface counterpart; they
        /// pass their flags straight to the helper.
        /// </summary>
        protected internal void SetAncestor(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
        }
        /// <summary>
        /// SetChildren carries a default of true through DefaultParameterValue. Both flags are
        /// passed on to the helper unchanged.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        protected internal void SetInline(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetInline(this, Value);
        }
        protected internal void SetDesignInstance(bool Value)
        {
            Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
        }
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
        }
        void Borland.Vcl.IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            SetChildOrder(Child, Order);
        }
        protected internal virtual void Updating()
        {
            Borland.Vcl.TComponentHelper.Updating(this);
        }
        void Borland.Vcl.IVclComponent.Updating()
        {
            Updating();
        }
        protected internal virtual void Updated()
        {
            Borland.Vcl.TComponentHelper.Updated(this);
        }
        void Borland.Vcl.IVclComponent.Updated()
        {
            Updated();
        }
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        void Borland.Vcl.IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            ValidateRename(AComponent, CurName, NewName);
        }
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
        }
        void Borland.Vcl.IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            ValidateContainer(AComponent);
        }
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
        }
        void Borland.Vcl.IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            ValidateInsert(AComponent);
        }
        protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
        {
            Borland.Vcl.TComponentHelper.WriteState(this, Writer);
        }
        void Borland.Vcl.IVclComponent.WriteState(Borland.Vcl.TWriter Writer)
        {
            WriteState(Writer);
        }
        /// <summary>
        /// The public component API below passes this instance as the first argument to
        /// TComponentHelper and returns the helper's result unchanged.
        /// </summary>
        public void DestroyComponents()
        {
            Borland.Vcl.TComponentHelper.DestroyComponents(this);
        }
        public void Destroying()
        {
            Borland.Vcl.TComponentHelper.Destroying(this);
        }
        public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
        {
            bool Result;
            Result = Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
            return Result;
        }
        /// <summary>
        /// The lookup by name is done entirely by the helper. Its result, including any case where
        /// nothing matches, is returned as given.
        /// </summary>
        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            System.ComponentModel.Component Result;
            Result = Borland.Vcl.TComponentHelper.FindComponent(this, AName);
            return Result;
        }
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
        }
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        public Borland.Vcl.TComponentEnumerator GetEnumerator()
        {
            Borland.Vcl.TComponentEnumerator Result;
            Result = Borland.Vcl.TComponentHelper.GetEnumerator(this);
            return Result;
        }
        public virtual System.ComponentModel.Component GetParentComponent()
        {
            System.ComponentModel.Component Result;
            Result = Borland.Vcl.TComponentHelper.GetParentComponent(this);
            return Result;
        }
        public virtual string GetNamePath()
        {
            string Result;
            Result = Borland.Vcl.TComponentHelper.GetNamePath(this);
            return Result;
        }
        public virtual bool HasParent()
        {
            bool Result;
            Result = Borland.Vcl.TComponentHelper.HasParent(this);
            return Result;
        }
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
        }
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
        }
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
        }
        public void SetSubComponent(bool IsSubComponent)
        {
            Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
        {
            bool Result;
            Result = Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
            return Result;
        }
        public bool IsImplementorOf([In] [Borland.Delphi.IInterface()] object I)
        {
            bool Result;
            Result = Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
            return Result;
        }
        public bool ReferenceInterface([In] [Borland.Delphi.IInterface()] object I, Borland.Vcl.TOperation Operation)
        {
            bool Result;
            Result = Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
            return Result;
        }
        /// <summary>
        /// These two static methods act on the Instance argument, not on any dialog. They can be
        /// called for any Component.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
        {
            Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
        }
        /// <summary>
        /// Copying between persistent objects is delegated to TPersistentHelper, in both the
        /// AssignTo and the Assign direction.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
            AssignTo(Dest);
        }
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        /// <summary>
        /// The designer is looked up by TPersistentHelper for this instance, and the result is
        /// returned unchanged.
        /// </summary>
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            Borland.Vcl.IDesignerNotify Result;
            Result = Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
            return Result;
        }
        /// <summary>
        /// Goes through TObjectHelper.Free instead of calling Dispose directly.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        /// <summary>
        /// Returns the class reference that TObjectHelper reports for this instance.
        /// </summary>
        [return: TAliasType(typeof(Borland.Delphi.ClassRef))]
        public Borland.Delphi.ClassRef ClassType()
        {
            Borland.Delphi.ClassRef Result;
            Result = Borland.Delphi.TObjectHelper.ClassType(this);
            return Result;
        }

        /// <summary>
        /// Class-level methods take a DialogClassRef as Self in place of an instance and pass it to
        /// TObjectHelper. Each carries TMethod(4u), and they can be called without creating a
        /// dialog.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(DialogClassRef Self)
        {
            string Result;
            Result = Borland.Delphi.TObjectHelper.ClassName(Self);
            return Result;
        }
        [TMethod(4u)]
        public static bool ClassNameIs(DialogClassRef Self, [In] string Name)
        {
            bool Result;
            Result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(Borland.Delphi.ClassRef))]
        public static Borland.Delphi.ClassRef ClassParent(DialogClassRef Self)
        {
            Borland.Delphi.ClassRef Result;
            Result = Borland.Delphi.TObjectHelper.ClassParent(Self);
            return Result;
        }
        [TMethod(4u)]
        public static Type ClassInfo(DialogClassRef Self)
        {
            Type Result;
            Result = Borland.Delphi.TObjectHelper.ClassInfo(Self);
            return Result;
        }
        /// <summary>
        /// AClass is compared by TObjectHelper against Self. The boolean answer is returned as
        /// given.
        /// </summary>
        [TMethod(4u)]
        public static bool InheritsFrom(DialogClassRef Self, Borland.Delphi.ClassRef AClass)
        {
            bool Result;
            Result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }
        /// <summary>
        /// Looks up a method by name through TObjectHelper and returns its MemberInfo. MethodName
        /// below takes a MemberInfo and returns the name.
        /// </summary>
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(DialogClassRef Self, [In] string AName)
        {
            System.Reflection.MemberInfo Result;
            Result = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }
        [TMethod(4u)]
        public static string MethodName(DialogClassRef Self, System.Reflection.MemberInfo ACode)
        {
            string Result;
            Result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
            return Result;
        }
        /// <summary>
        /// Field lookup by name on this instance is done by TObjectHelper, and the result is
        /// returned as an object.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            object Result;
            Result = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
            return Result;
        }
        /// <summary>
        /// Message is passed by reference, so the helper can replace the caller's object.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the unit class's static constructor before this type is first used, so unit-level
        /// initialisation is done before any dialog is built. DialogClassRef's static constructor
        /// also triggers this one.
        /// </summary>
        static TRtTuneColorsDialog()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtTuneColorsDialog.Units.RtTuneColorsDialog).TypeHandle);
        }
    }
} // .RtTuneColorsDialog.Dialog
