/*
 * Holds three auto-layout structs that each bundle one to three fields, a byte-sized enum of three
 * real-value kinds, and nested classes for twelve TForm descendants, one RtGraphEdit.TGraphEdit
 * descendant and eight design-time property editors. Each nested class is derived from the
 * matching nested class of its outer type's base. Its static constructor builds one shared
 * Instance and then forces the outer type's own static constructor to run. Its instance
 * constructor records the outer type's handle and a link taken from the base's nested class. Code
 * holding Instance calls the overridden factory methods to create the outer form or editor, and
 * gets the result typed only as object.
 */
namespace RtDesign
{
    /// <summary>
    /// LayoutKind.Auto lets the runtime order and pad the fields as it likes, so this struct has no
    /// fixed memory layout and cannot be passed to unmanaged code that expects one.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct ListFrame
    {
        /// <summary>
        /// Holds a single VCL list reference; in a default-initialized ListFrame it is null, so any
        /// code reading it has to assign a list first.
        /// </summary>
        public Borland.Vcl.TList dList;
    }

}
namespace RtDesign
{
    /// <summary>
    /// Backed by byte, so each member is stored in one byte; the values are written out explicitly,
    /// so reordering the members in source does not change the stored numbers 0, 1 and 2.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public enum TRtRealFieldType : byte
    {
        /// <summary>
        /// Zero is also what default(TRtRealFieldType) gives, so a field of this type that is never
        /// assigned reads as tnDouble.
        /// </summary>
        tnDouble = 0,
        tnDateTime = 1,
        /// <summary>
        /// Nothing in the enum stops a byte of 3 or more from being cast to it, so code that
        /// switches on these three names needs a default branch for other values.
        /// </summary>
        tnTimeSpan = 2,
    }

}
namespace RtPropertyTree
{
    /// <summary>
    /// Groups a type-filter string, a VCL type kind and a tree view in one auto-layout struct, so
    /// the three travel together as one value; a default instance has a null string, a null view
    /// and the zero type kind.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TreeFilterFrame
    {
        /// <summary>
        /// Filter text held as a plain string; it is null, not empty, until assigned.
        /// </summary>
        public string FTypeFilter;
        /// <summary>
        /// Stored alongside FTypeFilter, so one TreeFilterFrame carries both a name-based filter
        /// and a kind-based one.
        /// </summary>
        public Borland.Vcl.TTypeKind FTypeKind;
        /// <summary>
        /// Tree view reference kept in the same struct as the filter values; null in a default
        /// instance.
        /// </summary>
        public Borland.Vcl.TTreeView TheView;
    }

}
namespace RtVectorsEditor
{
    /// <summary>
    /// Single-field auto-layout struct wrapping an array of TRtCustomDoubleVector.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct DateTimeColsFrame
    {
        /// <summary>
        /// Array reference that is null in a default instance; its length decides how many vectors
        /// it can hold, and slots not yet filled are null.
        /// </summary>
        public RtVectors.TRtCustomDoubleVector[] DateTimeCols;
    }

}
namespace RtCaptionEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtCaptionEditor")]
    public partial class TCaptionEditFrm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TCaptionEditFrm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Runs once, from the static constructor below, to build the shared Instance; it ties
            /// this nested class to TCaptionEditFrm and to the base form's nested class.
            /// </summary>
            public __TCaptionEditFrm()
                : base()
            {
                // Stores the runtime handle of the outer TCaptionEditFrm type, not of this nested
                // class, so the instance identifies the form type it creates.
                FInstanceTypeHandle = typeof(TCaptionEditFrm).TypeHandle;
                // Points at the __nb235c1e93c71e7796b98d39c member of TForm's nested class,
                // linking this entry to the one for the type TCaptionEditFrm derives from.
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Order matters: Instance is assigned before the outer class's type initializer is
            /// run. If that initializer reaches back into this class on the same thread, the
            /// runtime does not start this static constructor again, so it then sees Instance
            /// already set rather than null.
            /// </summary>
            static __TCaptionEditFrm()
            {
                // The one shared object of this nested class; the factory overrides below are
                // reached through it.
                Instance = new __TCaptionEditFrm();
                // Forces the static constructor of TCaptionEditFrm to run now if it has not run
                // yet; a type initializer runs at most once, so calling this again later has no
                // further effect.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCaptionEditFrm).TypeHandle);
            }

            /// <summary>
            /// Creates a TCaptionEditFrm owned by AOwner and returns it as object, so callers cast
            /// it back to the form type.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                // Passes AOwner straight to the form's one-argument constructor; any check on a
                // null owner is left to that constructor.
                object Result = new TCaptionEditFrm(AOwner);
                return Result;
            }

            /// <summary>
            /// Creates the form through its three-argument constructor; the parameters record
            /// defaults of 0 for Dummy and of BorderStyle 0, and In marks BorderStyle as
            /// input-only.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                // Forwards all three arguments unchanged, so Dummy and BorderStyle reach the
                // TCaptionEditFrm constructor exactly as the caller gave them.
                object Result = new TCaptionEditFrm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtArrowSettings
{
    [Borland.Delphi.TUnitNameAttribute("RtArrowSettings")]
    public partial class TArrowSettingsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TArrowSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Same pattern as the other form entries: builds the shared instance for
            /// TArrowSettingsForm and records its type handle and base link.
            /// </summary>
            public __TArrowSettingsForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TArrowSettingsForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Assigns Instance first and then runs TArrowSettingsForm's type initializer, so a
            /// call back into this class from that initializer finds Instance set.
            /// </summary>
            static __TArrowSettingsForm()
            {
                Instance = new __TArrowSettingsForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TArrowSettingsForm).TypeHandle);
            }

            /// <summary>
            /// Owner-only factory; returns a new TArrowSettingsForm as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TArrowSettingsForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Three-argument factory; forwards owner, Dummy and BorderStyle to the
            /// TArrowSettingsForm constructor unchanged.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TArrowSettingsForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtStringListEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtStringListEditor")]
    public partial class TStringListEditor : Borland.Vcl.TForm
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TStringListEditor : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Records TStringListEditor's type handle and the link to TForm's nested class; runs
            /// only when the static constructor below creates Instance.
            /// </summary>
            public __TStringListEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TStringListEditor).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Creates the single Instance before forcing TStringListEditor's type initializer,
            /// keeping Instance non-null for any re-entrant access.
            /// </summary>
            static __TStringListEditor()
            {
                Instance = new __TStringListEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStringListEditor).TypeHandle);
            }

            /// <summary>
            /// Builds a TStringListEditor for AOwner and hands it back typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TStringListEditor(AOwner);
                return Result;
            }

            /// <summary>
            /// Passes Dummy and BorderStyle through without reading them, so their meaning is left
            /// to the TStringListEditor constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TStringListEditor(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtDoubleArrayEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtDoubleArrayEditor")]
    public partial class TDoubleArrayEditor : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TDoubleArrayEditor : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Ties this entry to TDoubleArrayEditor and to the base form's nested class; its field
            /// values are set once and not changed again here.
            /// </summary>
            public __TDoubleArrayEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TDoubleArrayEditor).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance first, then the type initializer of TDoubleArrayEditor, in that order.
            /// </summary>
            static __TDoubleArrayEditor()
            {
                Instance = new __TDoubleArrayEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDoubleArrayEditor).TypeHandle);
            }

            /// <summary>
            /// Returns a new TDoubleArrayEditor owned by AOwner, typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TDoubleArrayEditor(AOwner);
                return Result;
            }

            /// <summary>
            /// Overload that also forwards Dummy and BorderStyle to the TDoubleArrayEditor
            /// constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TDoubleArrayEditor(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtLegendOrder
{
    [Borland.Delphi.TUnitNameAttribute("RtLegendOrder")]
    public partial class TLegendOrderForm : Borland.Vcl.TForm
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TLegendOrderForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Records TLegendOrderForm's handle and the base form link for the shared instance.
            /// </summary>
            public __TLegendOrderForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TLegendOrderForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Same two-step start as the other entries: Instance is assigned, then
            /// TLegendOrderForm's static constructor is forced to run.
            /// </summary>
            static __TLegendOrderForm()
            {
                Instance = new __TLegendOrderForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLegendOrderForm).TypeHandle);
            }

            /// <summary>
            /// Creates a TLegendOrderForm with the given owner and returns it as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TLegendOrderForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Forwards all three arguments to the TLegendOrderForm constructor with no checks of
            /// its own.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TLegendOrderForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtGraphDesigner
{
    [Borland.Delphi.TUnitNameAttribute("RtGraphDesigner")]
    public partial class TDsgnGraphEdit : RtGraphEdit.TGraphEdit
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TDsgnGraphEdit : RtGraphEdit.TGraphEdit.__n31f0c02c6d16ba3472a1123c
        {
            
            /// <summary>
            /// Unlike the form entries, this derives from the nested class of
            /// RtGraphEdit.TGraphEdit, so FClassParent is taken from that class rather than from
            /// TForm's.
            /// </summary>
            public __TDsgnGraphEdit()
                : base()
            {
                FInstanceTypeHandle = typeof(TDsgnGraphEdit).TypeHandle;
                // Links to __nb235c1e93c71e7796b98d39c on TGraphEdit's nested class, matching
                // TDsgnGraphEdit's own base type.
                FClassParent = RtGraphEdit.TGraphEdit.__n31f0c02c6d16ba3472a1123c.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Assigns Instance before running TDsgnGraphEdit's type initializer, which in turn
            /// depends on TGraphEdit's being run as the runtime requires for a derived type.
            /// </summary>
            static __TDsgnGraphEdit()
            {
                Instance = new __TDsgnGraphEdit();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDsgnGraphEdit).TypeHandle);
            }

            /// <summary>
            /// Creates a TDsgnGraphEdit owned by AOwner; the result is typed as object, so callers
            /// cast it to use it as a graph editor.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TDsgnGraphEdit(AOwner);
                return Result;
            }

            /// <summary>
            /// The three-argument factory has the same signature as the TForm entries', so
            /// TDsgnGraphEdit can be created the same way as the forms here.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TDsgnGraphEdit(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtVectorsEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtVectorsEditor")]
    public partial class TVectorsEditorForm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TVectorsEditorForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Records TVectorsEditorForm's handle and the TForm nested-class link for the shared
            /// instance.
            /// </summary>
            public __TVectorsEditorForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TVectorsEditorForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance is set before TVectorsEditorForm's type initializer runs, as in the other
            /// entries.
            /// </summary>
            static __TVectorsEditorForm()
            {
                Instance = new __TVectorsEditorForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TVectorsEditorForm).TypeHandle);
            }

            /// <summary>
            /// Returns a new TVectorsEditorForm for AOwner, typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TVectorsEditorForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Forwards owner, Dummy and BorderStyle to the TVectorsEditorForm constructor
            /// unchanged.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TVectorsEditorForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtAreaSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtAreaSettingsFm")]
    public partial class TAreaSettingsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TAreaSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Ties the shared instance to TAreaSettingsForm and to TForm's nested class.
            /// </summary>
            public __TAreaSettingsForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TAreaSettingsForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Builds Instance, then forces TAreaSettingsForm's type initializer.
            /// </summary>
            static __TAreaSettingsForm()
            {
                Instance = new __TAreaSettingsForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAreaSettingsForm).TypeHandle);
            }

            /// <summary>
            /// Creates a TAreaSettingsForm owned by AOwner and returns it as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TAreaSettingsForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Three-argument factory for TAreaSettingsForm; arguments pass through untouched.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TAreaSettingsForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtGradientSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtGradientSettingsFm")]
    public partial class TGradientSettingsForm : Borland.Vcl.TForm
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TGradientSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Records TGradientSettingsForm's handle and base link; runs once, from the static
            /// constructor.
            /// </summary>
            public __TGradientSettingsForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TGradientSettingsForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance first, then TGradientSettingsForm's type initializer.
            /// </summary>
            static __TGradientSettingsForm()
            {
                Instance = new __TGradientSettingsForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGradientSettingsForm).TypeHandle);
            }

            /// <summary>
            /// Returns a new TGradientSettingsForm for AOwner as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TGradientSettingsForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Forwards all three arguments to the TGradientSettingsForm constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TGradientSettingsForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtSimpleLineSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtSimpleLineSettingsFm")]
    public partial class TSimpleLinesettingsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TSimpleLinesettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Ties the shared instance to TSimpleLinesettingsForm, whose name is used as it stands
            /// in the typeof call.
            /// </summary>
            public __TSimpleLinesettingsForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TSimpleLinesettingsForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Assigns Instance before forcing TSimpleLinesettingsForm's type initializer.
            /// </summary>
            static __TSimpleLinesettingsForm()
            {
                Instance = new __TSimpleLinesettingsForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleLinesettingsForm).TypeHandle);
            }

            /// <summary>
            /// Creates a TSimpleLinesettingsForm owned by AOwner, typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TSimpleLinesettingsForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Three-argument factory; Dummy and BorderStyle are passed on without being read.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TSimpleLinesettingsForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtLineSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtLineSettingsFm")]
    public partial class TLineSettingsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TLineSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Records TLineSettingsForm's handle and the TForm nested-class link.
            /// </summary>
            public __TLineSettingsForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TLineSettingsForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance is built before TLineSettingsForm's static constructor is forced to run.
            /// </summary>
            static __TLineSettingsForm()
            {
                Instance = new __TLineSettingsForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLineSettingsForm).TypeHandle);
            }

            /// <summary>
            /// Returns a new TLineSettingsForm for AOwner as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TLineSettingsForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Forwards owner, Dummy and BorderStyle to the TLineSettingsForm constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TLineSettingsForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtPointSymbolSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtPointSymbolSettingsFm")]
    public partial class TPointSymbolSettingsForm : Borland.Vcl.TForm
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TPointSymbolSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Ties the shared instance to TPointSymbolSettingsForm and its base form link.
            /// </summary>
            public __TPointSymbolSettingsForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TPointSymbolSettingsForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance first, then TPointSymbolSettingsForm's type initializer.
            /// </summary>
            static __TPointSymbolSettingsForm()
            {
                Instance = new __TPointSymbolSettingsForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPointSymbolSettingsForm).TypeHandle);
            }

            /// <summary>
            /// Creates a TPointSymbolSettingsForm owned by AOwner and returns it as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TPointSymbolSettingsForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Passes all three arguments unchanged to the TPointSymbolSettingsForm constructor.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TPointSymbolSettingsForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtPropertyTree
{
    [Borland.Delphi.TUnitNameAttribute("RtPropertyTree")]
    public partial class TRtPropertyTreeForm : Borland.Vcl.TForm
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TRtPropertyTreeForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            
            /// <summary>
            /// Records TRtPropertyTreeForm's handle and the TForm nested-class link for the shared
            /// instance.
            /// </summary>
            public __TRtPropertyTreeForm()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtPropertyTreeForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Assigns Instance, then forces TRtPropertyTreeForm's type initializer to run.
            /// </summary>
            static __TRtPropertyTreeForm()
            {
                Instance = new __TRtPropertyTreeForm();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPropertyTreeForm).TypeHandle);
            }

            /// <summary>
            /// Returns a new TRtPropertyTreeForm for AOwner, typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                object Result = new TRtPropertyTreeForm(AOwner);
                return Result;
            }

            /// <summary>
            /// Three-argument factory; forwards its arguments to the TRtPropertyTreeForm
            /// constructor as given.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102)0)] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 BorderStyle)
            {
                object Result = new TRtPropertyTreeForm(AOwner, Dummy, BorderStyle);
                return Result;
            }

        }

    }

}
namespace RtDesign
{
    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtPropLinkEditor : Borland.Vcl.Design.TPropertyEditor
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TRtPropLinkEditor : Borland.Vcl.Design.TPropertyEditor.__n669fd21aba9707c2e809415d
        {
            
            /// <summary>
            /// Property-editor entry: derives from TPropertyEditor's nested class and takes
            /// FClassParent from it, not from a form's.
            /// </summary>
            public __TRtPropLinkEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtPropLinkEditor).TypeHandle;
                FClassParent = Borland.Vcl.Design.TPropertyEditor.__n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Same order as the form entries: Instance is assigned before TRtPropLinkEditor's type
            /// initializer runs.
            /// </summary>
            static __TRtPropLinkEditor()
            {
                Instance = new __TRtPropLinkEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPropLinkEditor).TypeHandle);
            }

            /// <summary>
            /// Editor factory: it takes a designer and a property count instead of an owner, and
            /// returns a new TRtPropLinkEditor as object; ADesigner is marked In, as input only.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtPropLinkEditor(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtRealOrDateTimeProperty : Borland.Vcl.Design.TFloatProperty
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TRtRealOrDateTimeProperty : Borland.Vcl.Design.TFloatProperty.__nbe6604469b01db5774b0bd80
        {
            
            /// <summary>
            /// Records TRtRealOrDateTimeProperty's handle and a link taken from TFloatProperty's
            /// nested class, matching its float-property base.
            /// </summary>
            public __TRtRealOrDateTimeProperty()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtRealOrDateTimeProperty).TypeHandle;
                FClassParent = Borland.Vcl.Design.TFloatProperty.__nbe6604469b01db5774b0bd80.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Builds Instance before forcing TRtRealOrDateTimeProperty's type initializer.
            /// </summary>
            static __TRtRealOrDateTimeProperty()
            {
                Instance = new __TRtRealOrDateTimeProperty();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtRealOrDateTimeProperty).TypeHandle);
            }

            /// <summary>
            /// Forwards ADesigner and APropCount unchanged to the TRtRealOrDateTimeProperty
            /// constructor.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtRealOrDateTimeProperty(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtRealOrTimeSpanProperty : Borland.Vcl.Design.TFloatProperty
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TRtRealOrTimeSpanProperty : Borland.Vcl.Design.TFloatProperty.__nbe6604469b01db5774b0bd80
        {
            
            /// <summary>
            /// Like the date-time entry, this one also links to TFloatProperty's nested class, here
            /// for TRtRealOrTimeSpanProperty.
            /// </summary>
            public __TRtRealOrTimeSpanProperty()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtRealOrTimeSpanProperty).TypeHandle;
                FClassParent = Borland.Vcl.Design.TFloatProperty.__nbe6604469b01db5774b0bd80.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance first, then TRtRealOrTimeSpanProperty's static constructor.
            /// </summary>
            static __TRtRealOrTimeSpanProperty()
            {
                Instance = new __TRtRealOrTimeSpanProperty();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtRealOrTimeSpanProperty).TypeHandle);
            }

            /// <summary>
            /// Returns a new TRtRealOrTimeSpanProperty for the given designer and count, typed as
            /// object.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtRealOrTimeSpanProperty(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtReal3StateProperty : Borland.Vcl.Design.TFloatProperty
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TRtReal3StateProperty : Borland.Vcl.Design.TFloatProperty.__nbe6604469b01db5774b0bd80
        {
            
            /// <summary>
            /// Third float-property entry; records TRtReal3StateProperty's handle and the
            /// TFloatProperty link.
            /// </summary>
            public __TRtReal3StateProperty()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtReal3StateProperty).TypeHandle;
                FClassParent = Borland.Vcl.Design.TFloatProperty.__nbe6604469b01db5774b0bd80.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Assigns Instance before running TRtReal3StateProperty's type initializer.
            /// </summary>
            static __TRtReal3StateProperty()
            {
                Instance = new __TRtReal3StateProperty();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtReal3StateProperty).TypeHandle);
            }

            /// <summary>
            /// Creates a TRtReal3StateProperty from ADesigner and APropCount with no checks of its
            /// own.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtReal3StateProperty(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtColorEditor : Borland.Vcl.Design.TIntegerProperty, Borland.Vcl.Design.ICustomPropertyDrawing, Borland.Vcl.Design.ICustomPropertyListDrawing
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TRtColorEditor : Borland.Vcl.Design.TIntegerProperty.__nf758f2b1a95f4261a56d12e7
        {
            
            /// <summary>
            /// Links to TIntegerProperty's nested class, since TRtColorEditor derives from
            /// TIntegerProperty; the drawing interfaces it implements play no part here.
            /// </summary>
            public __TRtColorEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtColorEditor).TypeHandle;
                FClassParent = Borland.Vcl.Design.TIntegerProperty.__nf758f2b1a95f4261a56d12e7.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance is built, then TRtColorEditor's type initializer is forced to run.
            /// </summary>
            static __TRtColorEditor()
            {
                Instance = new __TRtColorEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtColorEditor).TypeHandle);
            }

            /// <summary>
            /// Returns a new TRtColorEditor for the designer and property count, typed as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtColorEditor(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtDashStyleEditor : Borland.Vcl.Design.TEnumProperty, Borland.Vcl.Design.ICustomPropertyDrawing, Borland.Vcl.Design.ICustomPropertyListDrawing
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TRtDashStyleEditor : Borland.Vcl.Design.TEnumProperty.__n5d2f161a97f4a093cc998533
        {
            
            /// <summary>
            /// Links to TEnumProperty's nested class, matching TRtDashStyleEditor's enum-property
            /// base.
            /// </summary>
            public __TRtDashStyleEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtDashStyleEditor).TypeHandle;
                FClassParent = Borland.Vcl.Design.TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Instance first, then TRtDashStyleEditor's static constructor.
            /// </summary>
            static __TRtDashStyleEditor()
            {
                Instance = new __TRtDashStyleEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtDashStyleEditor).TypeHandle);
            }

            /// <summary>
            /// Forwards ADesigner and APropCount to the TRtDashStyleEditor constructor unchanged.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtDashStyleEditor(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtAreaStyleEditor : Borland.Vcl.Design.TEnumProperty, Borland.Vcl.Design.ICustomPropertyDrawing, Borland.Vcl.Design.ICustomPropertyListDrawing
    {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class __TRtAreaStyleEditor : Borland.Vcl.Design.TEnumProperty.__n5d2f161a97f4a093cc998533
        {
            
            /// <summary>
            /// Second TEnumProperty-based entry; records TRtAreaStyleEditor's handle and the
            /// enum-property link.
            /// </summary>
            public __TRtAreaStyleEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtAreaStyleEditor).TypeHandle;
                FClassParent = Borland.Vcl.Design.TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Assigns Instance before forcing TRtAreaStyleEditor's type initializer.
            /// </summary>
            static __TRtAreaStyleEditor()
            {
                Instance = new __TRtAreaStyleEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtAreaStyleEditor).TypeHandle);
            }

            /// <summary>
            /// Creates a TRtAreaStyleEditor and returns it as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtAreaStyleEditor(ADesigner, APropCount);
                return Result;
            }

        }

    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtPointSymbolEditor : Borland.Vcl.Design.TEnumProperty, Borland.Vcl.Design.ICustomPropertyDrawing, Borland.Vcl.Design.ICustomPropertyListDrawing
    {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class __TRtPointSymbolEditor : Borland.Vcl.Design.TEnumProperty.__n5d2f161a97f4a093cc998533
        {
            
            /// <summary>
            /// Third TEnumProperty-based entry, for TRtPointSymbolEditor; its fields are set once,
            /// here.
            /// </summary>
            public __TRtPointSymbolEditor()
                : base()
            {
                FInstanceTypeHandle = typeof(TRtPointSymbolEditor).TypeHandle;
                FClassParent = Borland.Vcl.Design.TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
            }
            
            /// <summary>
            /// Builds Instance, then runs TRtPointSymbolEditor's type initializer if it has not run
            /// yet.
            /// </summary>
            static __TRtPointSymbolEditor()
            {
                Instance = new __TRtPointSymbolEditor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPointSymbolEditor).TypeHandle);
            }

            /// <summary>
            /// Returns a new TRtPointSymbolEditor built from the designer and property count, typed
            /// as object.
            /// </summary>
            public override object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object Result = new TRtPointSymbolEditor(ADesigner, APropCount);
                return Result;
            }

        }

    }

}
