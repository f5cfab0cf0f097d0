/*
 * Keeps one property of a managed component in step with a list of linked properties, each named
 * as a dotted path "component reference.property path". FindLinks resolves the path strings in
 * FItems into FPropRecs. CheckLink copies the first resolved link's value into the managed
 * property. The SetLink overloads push one value into every resolved link. An application idle
 * handler compares the first link with the managed property; a mismatch or any change to FItems
 * sets FNeedCheck, so links are rebuilt and the value copied again. Items are streamed as a string
 * list under the name "Items", and Notification detaches records whose component is removed.
 */
#pragma warning disable 1591
namespace RtPropertyLink {
[Borland.Delphi.TUnitNameAttribute("RtPropertyLink")]
public partial class TRtPropertyLinks : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent {
    /// <summary>
    /// One record per entry of FItems, index-aligned, rebuilt wholesale by FindLinks; an entry that
    /// does not resolve keeps a record whose fields are all null, and every reader checks PropInfo
    /// or Instance before use.
    /// </summary>
    internal TRtPropertyRec[] FPropRecs = new TRtPropertyRec[0];
    internal Borland.Vcl.TStringList FItems;
    /// <summary>
    /// Rebuild-pending flag, set by the constructor, SetItems, Modified (and so by every FItems
    /// change through OnChange) and UpdateLinkNames; only FindLinks clears it, and only when FItems
    /// exists.
    /// </summary>
    internal bool FNeedCheck;
    /// <summary>
    /// Source of the idle callbacks that run DoIdle; freed in Dispose, which stops the polling.
    /// </summary>
    internal Borland.Vcl.TApplicationEvents FIdle;
    internal System.ComponentModel.Component FManagedInstance;
    internal string FManagedProperty;
    /// <summary>
    /// Resolved once in the constructor and never refreshed, so the managed property must exist
    /// when the object is created.
    /// </summary>
    internal System.Reflection.MemberInfo FManagedInstancePropInfo;
    internal string FTypeFilter;
    /// <summary>
    /// Picks which TypInfo getters and setters CheckLink and DoIdle use; kinds with no matching
    /// case are neither compared nor copied.
    /// </summary>
    internal Borland.Vcl.TTypeKind FTypeKind;
    internal bool Disposed_;
    /// <summary>
    /// Binds each item "Owner.Component.Property" (the property may be a path through object
    /// properties) when a rebuild is pending, then brings the managed property to the value of the
    /// first bound link.
    /// </summary>
    public void CheckLink() {
        if (FNeedCheck) {
            FindLinks();
        }
        // Only the first link is a source: if item 0 did not resolve, nothing is copied even when
        // later items resolved.
        if (FPropRecs.Length > 0 && FPropRecs[0].PropInfo != null && FManagedInstancePropInfo != null) {
            switch (FTypeKind) {
            case Borland.Vcl.TTypeKind.tkInteger:
            case Borland.Vcl.TTypeKind.tkEnumeration:
                int Ord = Borland.Vcl.Units.TypInfo.GetOrdProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo);
                // The managed property is written only when the ordinal differs, so a repeated
                // check costs one read each.
                if (Ord != Borland.Vcl.Units.TypInfo.GetOrdProp(FManagedInstance, FManagedInstancePropInfo)) {
                    Borland.Vcl.Units.TypInfo.SetOrdProp(FManagedInstance, FManagedProperty, Ord);
                }
                break;
            case Borland.Vcl.TTypeKind.tkFloat:
                double F = Borland.Vcl.Units.TypInfo.GetFloatProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo);
                // Exact double comparison, so any difference in the last bit causes a write.
                if (F != Borland.Vcl.Units.TypInfo.GetFloatProp(FManagedInstance, FManagedInstancePropInfo)) {
                    Borland.Vcl.Units.TypInfo.SetFloatProp(FManagedInstance, FManagedProperty, F);
                }
                break;
            case Borland.Vcl.TTypeKind.tkString:
            case Borland.Vcl.TTypeKind.tkLString:
            case Borland.Vcl.TTypeKind.tkWString:
                string S = Borland.Vcl.Units.TypInfo.GetStrProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo);
                if (S != Borland.Vcl.Units.TypInfo.GetStrProp(FManagedInstance, FManagedInstancePropInfo)) {
                    // All three string kinds are written through the wide-string setter.
                    Borland.Vcl.Units.TypInfo.SetWideStrProp(FManagedInstance, FManagedProperty, S);
                }
                break;
            }
        }
    }
    /// <summary>
    /// Rebuilds FPropRecs from FItems in three stages per item: find the longest leading component
    /// reference, walk the remaining middle parts as object properties, then look up the last part
    /// as the property to link.
    /// </summary>
    private void FindLinks() {
        if (FItems != null) {
            // Cleared before the loop, so items that fail to resolve are not retried until
            // something sets the flag again.
            FNeedCheck = false;
            FPropRecs = new TRtPropertyRec[FItems.Count];
            for (int I = 0; I < FItems.Count; I++) {
                string[] Parts = FItems[I].Split('.');
                int N = 0;
                System.ComponentModel.Component C = null, Next;
                // Tries growing prefixes "A", "A.B", and so on, up to all parts but the last, and
                // stops at the first prefix that does not resolve. For "Form1.Chart1.Line.Width",
                // if "Form1" and "Form1.Chart1" resolve but "Form1.Chart1.Line" does not, C ends
                // at the "Form1.Chart1" component with N = 2.
                while (N < Parts.Length - 1 && (Next = RtIO.Units.RtIO.GetComponentFromRef(string.Join(".", Parts, 0, N + 1))) != null) {
                    C = Next;
                    N++;
                }
                // No prefix named a component, so this record stays empty.
                if (C == null) {
                    continue;
                }
                object Obj = C;
                // Each middle part must be an object property of the previous object; one missing
                // step makes Obj null and leaves the record unresolved.
                for (int J = N; J < Parts.Length - 1 && Obj != null; J++) {
                    System.Reflection.MemberInfo Info = Borland.Vcl.Units.TypInfo.GetPropInfo(Obj, Parts[J], default(Borland.Vcl.TTypeKinds));
                    Obj = Info == null ? null : Borland.Vcl.Units.TypInfo.GetObjectProp(Obj, Info, null);
                }
                if (Obj != null) {
                    FPropRecs[I].PropInfo = Borland.Vcl.Units.TypInfo.GetPropInfo(Obj, Parts[Parts.Length - 1], default(Borland.Vcl.TTypeKinds));
                }
                if (FPropRecs[I].PropInfo != null) {
                    FPropRecs[I].Instance = Obj;
                    FPropRecs[I].TheComponent = C;
                    // The path after the component part ("Line.Width" in the example above);
                    // UpdateLinkNames puts it behind the component's current reference to rewrite
                    // the item text.
                    FPropRecs[I].InstanceName = string.Join(".", Parts, N, Parts.Length - N);
                }
            }
        }
    }
    /// <summary>
    /// Writes Value to every resolved link by property name, rebuilding first when pending; the
    /// managed property is not touched here, and a later idle pass finds the new difference and
    /// copies it across.
    /// </summary>
    private void SetLinkValue(object Value) {
        if (FNeedCheck) {
            FindLinks();
        }
        for (int I = 0; I < FPropRecs.Length; I++) {
            if (FPropRecs[I].Instance != null && FPropRecs[I].PropInfo != null) {
                Borland.Vcl.Units.TypInfo.SetPropValue(FPropRecs[I].Instance, FPropRecs[I].PropInfo.Name, Value);
            }
        }
    }
    public void SetLink(int Value) {
        SetLinkValue(Value);
    }
    public void SetLink(double Value) {
        SetLinkValue(Value);
    }
    /// <summary>
    /// Assign copies the strings into the existing FItems rather than replacing the list object;
    /// the flag makes the next check rebuild the records.
    /// </summary>
    internal void SetItems(Borland.Vcl.TStrings Value) {
        FNeedCheck = true;
        Items.Assign(Value);
    }
    /// <summary>
    /// Reads the list written by WriteItems; the current items are cleared first, and each added
    /// string fires OnChange and so marks the links for rebuilding.
    /// </summary>
    internal void ReadItems(Borland.Vcl.TReader Reader) {
        Reader.ReadListBegin();
        try {
            FItems.Clear();
            while (!Reader.EndOfList()) {
                FItems.Add(Reader.ReadString());
            }
        } finally {
        }
        Reader.ReadListEnd();
    }
    /// <summary>
    /// Writes each item as one string between list markers, the format ReadItems expects.
    /// </summary>
    internal void WriteItems(Borland.Vcl.TWriter Writer) {
        int I = default;
        Writer.WriteListBegin();
        for (I = 0; I <= Items.Count - 1; I++) {
            Writer.WriteString(FItems[I]);
        }
        Writer.WriteListEnd();
    }
    /// <summary>
    /// Polled on application idle; does nothing while Items is empty.
    /// </summary>
    internal void DoIdle(object Sender, ref bool Done) {
        if (Items.Count > 0) {
            if (FNeedCheck) {
                CheckLink();
            } else if (FPropRecs[0].Instance is object && FPropRecs[0].PropInfo is object) {
                switch (FTypeKind) {
                case Borland.Vcl.TTypeKind.tkInteger:
                case Borland.Vcl.TTypeKind.tkEnumeration:
                    if (Borland.Vcl.Units.TypInfo.GetOrdProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo) != Borland.Vcl.Units.TypInfo.GetOrdProp(ManagedInstance, FManagedInstancePropInfo)) {
                        Modified();
                    }
                    break;
                case Borland.Vcl.TTypeKind.tkFloat:
                    if (Borland.Vcl.Units.TypInfo.GetFloatProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo) != Borland.Vcl.Units.TypInfo.GetFloatProp(ManagedInstance, FManagedInstancePropInfo)) {
                        Modified();
                    }
                    break;
                case Borland.Vcl.TTypeKind.tkString:
                case Borland.Vcl.TTypeKind.tkLString:
                    if (Borland.Delphi.Units.System.@__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.TypInfo.GetStrProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo), Borland.Vcl.Units.TypInfo.GetStrProp(ManagedInstance, FManagedInstancePropInfo)) != 0) {
                        Modified();
                    }
                    break;
                case Borland.Vcl.TTypeKind.tkWString:
                    if (Borland.Delphi.Units.System.@__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.TypInfo.GetWideStrProp(FPropRecs[0].Instance, FPropRecs[0].PropInfo), Borland.Vcl.Units.TypInfo.GetWideStrProp(ManagedInstance, FManagedInstancePropInfo)) != 0) {
                        Modified();
                    }
                    break;
                case Borland.Vcl.TTypeKind.tkUnknown:
                    break;
                }
                // Set by Modified just above when the values differed, so the rebuild and the copy
                // happen in this same idle pass.
                if (FNeedCheck) {
                    CheckLink();
                }
            }
        }
        // Done is always set true, reporting that this handler has finished its idle work.
        Done = true;
    }
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
        Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        // When this component-state bit is set, the item strings are refreshed from the
        // components' current references before Items is defined, so the stream holds up-to-date
        // names.
        if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(ManagedInstance) & 4) != 0) {
            UpdateLinkNames();
        }
        // istrue stores Items only when the list is non-empty.
        Filer.DefineProperty("Items", ReadItems, WriteItems, istrue(this));
    }
    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) {
        this.DefineProperties(Filer);
    }
    /// <summary>
    /// Clears every record bound to AComponent so no later read or write touches it; the item text
    /// and FNeedCheck are left as they are, so the entry stays unresolved until something else
    /// triggers a rebuild.
    /// </summary>
    protected internal void Notification(System.ComponentModel.Component AComponent) {
        int I = default;
        if (FPropRecs is object && FManagedInstance is object) {
            for (I = 0; I <= FPropRecs.Length - 1; I++) {
                if (object.Equals(FPropRecs[I].TheComponent, AComponent)) {
                    FPropRecs[I].PropInfo = null;
                    FPropRecs[I].Instance = null;
                    FPropRecs[I].TheComponent = null;
                }
            }
        }
    }
    protected internal System.ComponentModel.Component ManagedInstance {
        get {
            return FManagedInstance;
        }
    }
    /// <summary>
    /// FItems and its change hook come before the managed property info, and the type name and kind
    /// are both taken from that property's type.
    /// </summary>
    public TRtPropertyLinks(System.ComponentModel.Component ManagedInstance, string ManagedProperty) {
        RtPropertyLink.Units.RtPropertyLink.TestDemo();
        Borland.Vcl.TPersistentHelper.Create(this);
        FItems = new Borland.Vcl.TStringList();
        FItems.OnChange = delegate { Modified(); };
        // Forces the first CheckLink or idle pass to resolve the links.
        FNeedCheck = true;
        FManagedProperty = ManagedProperty;
        FManagedInstance = ManagedInstance;
        FManagedInstancePropInfo = Borland.Vcl.Units.TypInfo.GetPropInfo(FManagedInstance, FManagedProperty, default(Borland.Vcl.TTypeKinds));
        FTypeFilter = Borland.Vcl.TPropInfoHelper.PropType(FManagedInstancePropInfo).Name;
        FTypeKind = Borland.Vcl.TTypeInfoHelper.Kind(Borland.Vcl.TPropInfoHelper.PropType(FManagedInstancePropInfo));
        // Created without an owner and wired to DoIdle; Dispose frees it.
        FIdle = new Borland.Vcl.TApplicationEvents(null);
        FIdle.OnIdle = DoIdle;
    }
    /// <summary>
    /// Guarded by Disposed_, so a second call does nothing.
    /// </summary>
    public virtual void Dispose() {
        if (!Disposed_) {
            FManagedInstance = null;
            FPropRecs = null;
            FIdle.Free();
            FItems.Free();
            FItems = null;
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Rewrites each resolved item as its component's current reference plus InstanceName;
    /// unresolved items keep their old text.
    /// </summary>
    public void UpdateLinkNames() {
        int i = default;
        // Records out of step with the items are rebuilt first, so index i in FPropRecs matches
        // item i in FItems.
        if (FNeedCheck || FPropRecs.Length != FItems.Count) {
            FNeedCheck = true;
            CheckLink();
        }
        for (i = 0; i <= FItems.Count - 1; i++) {
            if (FPropRecs[i].Instance is object) {
                var ComponentRef = RtIO.Units.RtIO.GetComponentRef(FPropRecs[i].TheComponent);
                // For example "Form1.Chart1.Line.Width" becomes "Form1.Chart2.Line.Width" if the
                // component's reference is now "Form1.Chart2"; the assignment goes through FItems,
                // so its change handler marks the links for rebuilding.
                FItems[i] = ComponentRef + "." + FPropRecs[i].InstanceName;
            }
        }
    }
    /// <summary>
    /// Only sets the flag; the rebuild happens on the next CheckLink, SetLink or idle pass.
    /// </summary>
    public void Modified() {
        FNeedCheck = true;
    }
    /// <summary>
    /// The color arrives as an int and is written as an ordinal.
    /// </summary>
    public void SetLinkColor([RtGDI.TRtColor] int Value) {
        SetLink(Value);
    }
    /// <summary>
    /// Booleans are written as ordinals 1 and 0.
    /// </summary>
    public void SetLink(bool Value) {
        SetLink(Value ? 1 : 0);
    }
    /// <summary>
    /// Enumerations are written as their ordinal values.
    /// </summary>
    public void SetLink(System.Drawing.Drawing2D.DashStyle Value) {
        SetLink((int)Value);
    }
    public void SetLink(RtGDI.TRtAreaStyle Value) {
        SetLink((int)Value);
    }
    public void SetLink(RtDrawing.TRtPointSymbol Value) {
        SetLink((int)Value);
    }
    [System.ComponentModel.BrowsableAttribute(false)]
    public string TypeFilter {
        get {
            return FTypeFilter;
        }
        set {
            FTypeFilter = value;
        }
    }
    [System.ComponentModel.BrowsableAttribute(false)]
    public Borland.Vcl.TTypeKind TypeKind {
        get {
            return FTypeKind;
        }
    }
    [System.ComponentModel.BrowsableAttribute(false)]
    public string ManagedProperty {
        get {
            return FManagedProperty;
        }
    }
    /// <summary>
    /// Assigning Items copies the strings through SetItems; the getter returns the live list.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public Borland.Vcl.TStrings Items {
        get {
            return FItems;
        }
        set {
            SetItems(value);
        }
    }
    /// <summary>
    /// These members hand the persistence and object plumbing to the helper classes, passing this
    /// instance.
    /// </summary>
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
        Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }
    void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) {
        this.AssignTo(Dest);
    }
    protected internal virtual System.MarshalByRefObject GetOwner() {
        return Borland.Vcl.TPersistentHelper.GetOwner(this);
    }
    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
        return this.GetOwner();
    }
    public virtual void Assign(System.MarshalByRefObject Source) {
        Borland.Vcl.TPersistentHelper.@Assign(this, Source);
    }
    public virtual string GetNamePath() {
        return Borland.Vcl.TPersistentHelper.GetNamePath(this);
    }
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
        return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
    }
    public void Free() {
        Borland.Delphi.TObjectHelper.@Free(this);
    }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
    public Borland.Delphi.ClassRef ClassType() {
        return Borland.Delphi.TObjectHelper.@ClassType(this);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(TRtPropertyLinks.PropertyLinksFactory Self) {
        return Borland.Delphi.TObjectHelper.@ClassName(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(TRtPropertyLinks.PropertyLinksFactory Self, [System.Runtime.InteropServices.In] string Name) {
        return Borland.Delphi.TObjectHelper.@ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
    public static Borland.Delphi.ClassRef ClassParent(TRtPropertyLinks.PropertyLinksFactory Self) {
        return Borland.Delphi.TObjectHelper.@ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(TRtPropertyLinks.PropertyLinksFactory Self) {
        return Borland.Delphi.TObjectHelper.@ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(TRtPropertyLinks.PropertyLinksFactory Self, Borland.Delphi.ClassRef AClass) {
        return Borland.Delphi.TObjectHelper.@InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TRtPropertyLinks.PropertyLinksFactory Self, [System.Runtime.InteropServices.In] string AName) {
        return Borland.Delphi.TObjectHelper.@MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(TRtPropertyLinks.PropertyLinksFactory Self, System.Reflection.MemberInfo ACode) {
        return Borland.Delphi.TObjectHelper.@MethodName(Self, ACode);
    }
    public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
        return Borland.Delphi.TObjectHelper.@FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
        Borland.Delphi.TObjectHelper.@Dispatch(this, ref Message);
    }
    /// <summary>
    /// Runs the unit's class constructor before this type is used.
    /// </summary>
    static TRtPropertyLinks() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
    }
    /// <summary>
    /// Decides whether Items is written to the stream: only when it has at least one entry.
    /// </summary>
    private static bool istrue([System.Runtime.InteropServices.In] TRtPropertyLinks Self) {
        return Self.Items.Count > 0;
    }
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public partial class PropertyLinksFactory : Borland.Delphi.ClassRef {
        /// <summary>
        /// A class reference for TRtPropertyLinks, carrying its type handle.
        /// </summary>
        public PropertyLinksFactory() {
            FInstanceTypeHandle = typeof(TRtPropertyLinks).TypeHandle;
        }
        public static PropertyLinksFactory Instance;
        /// <summary>
        /// Creates the shared Instance, then makes sure the outer type's static constructor has
        /// run.
        /// </summary>
        static PropertyLinksFactory() {
            Instance = new TRtPropertyLinks.PropertyLinksFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPropertyLinks).TypeHandle);
        }
        /// <summary>
        /// Builds a link list for the given managed component and property.
        /// </summary>
        public virtual object CreateInstance(System.ComponentModel.Component ManagedInstance, string ManagedProperty) {
            return new TRtPropertyLinks(ManagedInstance, ManagedProperty);
        }
    }
}
}

#pragma warning restore 1591
