/*
 * Gives the design-time units shared declarations: a byte-sized enum of real field kinds, three
 * frame structs that bundle data for design code, and a nested MetaClass for each form and
 * property editor. Each MetaClass's static constructor builds one instance, stores it in its own
 * static field, then forces the owning type's class constructor to run. The instance constructor
 * records the owning type's handle and a parent link to the base class reference. The overrides
 * create a fresh instance of the owning type and return it as object: forms from an owner (or
 * owner, Dummy and h), property editors from a designer and a property count.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using RtDateTime;
using RtVectors;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RtDesign
{
    /// <summary>
    /// TRtRealFieldType is stored as a byte, so it can hold at most 256 values. Code may keep the
    /// numeric values, so append new members rather than renumber existing ones.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public enum TRtRealFieldType : byte
    {
        /// <summary>
        /// Zero is the default of the enum, so an unset field reads as tnDouble.
        /// </summary>
        tnDouble = 0,
        /// <summary>
        /// C# casts any byte to this enum without a range check. For example,
        /// (TRtRealFieldType)(byte)1 reads as tnDateTime, while a byte of 3 or more gives a value
        /// that matches no named member, so it falls past every case that lists only these three.
        /// </summary>
        tnDateTime = 1,
        tnTimeSpan = 2,
    }


    /// <summary>
    /// Auto layout lets the runtime order the fields freely. Do not pass this struct to code that
    /// expects a fixed memory layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct DesignFrame
    {
        /// <summary>
        /// The only field of this frame. It holds a TList shared by the RtDesign code that uses the
        /// frame.
        /// </summary>
        public TList dList;
    }
}

namespace RtPropertyTree
{
    /// <summary>
    /// Frame for the property tree. It carries a type filter string, a type kind and the tree view
    /// together.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct PropertyTreeFrame
    {
        /// <summary>
        /// In a default-initialised frame this field holds null, not a string of any length, so
        /// code that reads the filter before it is set gets null.
        /// </summary>
        public string FTypeFilter;
        /// <summary>
        /// Nothing in this struct sets the kind; in a default frame it holds TTypeKind's zero
        /// value, whichever member that is.
        /// </summary>
        public TTypeKind FTypeKind;
        /// <summary>
        /// Copying the struct copies this reference, so every copy of the frame points at the same
        /// tree view. Changes to FTypeFilter or FTypeKind in one copy stay in that copy.
        /// </summary>
        public TTreeView TheView;
    }
}

namespace RtVectorsEditor
{
    /// <summary>
    /// Copying this frame copies the DateTimeCols array reference, not the columns, so all copies
    /// read and write the same array slots.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct VectorsEditorFrame
    {
        /// <summary>
        /// Holds the date-time columns used by the vectors editor. It is an array, so it can be
        /// null or empty until it is filled.
        /// </summary>
        public TRtCustomDoubleVector[] DateTimeCols;
    }
}

namespace RtCaptionEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtCaptionEditor")]
    public partial class TCaptionEditFrm : TForm
    {
        /// <summary>
        /// Class reference for TCaptionEditFrm. It lets the form be created from its class alone,
        /// without naming the type at the call site. Every form below repeats this same pattern,
        /// with only the type name changed.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// Public and static, so callers reach this form's class reference through
            /// TCaptionEditFrm.MetaClass.MetaClassInstance without creating a form.
            /// </summary>
            public static MetaClass MetaClassInstance;

            /// <summary>
            /// Public, so other code can build more MetaClass objects; such extras are separate
            /// objects and are not the one stored in MetaClassInstance.
            /// </summary>
            public MetaClass()
            {
                // The type handle ties this MetaClass to exactly this form type. A MetaClass
                // copied for a new form must change this line, or the wrong type is reported and
                // created.
                FInstanceTypeHandle = typeof(TCaptionEditFrm).TypeHandle;
                // FClassParent must point at the parent's MetaClass so that walks up the class
                // chain reach the right ancestor. If it is copied from another form without this
                // link, ancestry checks on this type give wrong answers.
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            /// <summary>
            /// C# runs this static constructor once, before the first outside use of the MetaClass
            /// type, such as a read of MetaClassInstance or a new MetaClass. The field is therefore
            /// set before any caller can read it.
            /// </summary>
            static MetaClass()
            {
                // MetaClassInstance is assigned exactly once, in this static constructor. Each
                // form type therefore has a single shared instance of its MetaClass.
                MetaClassInstance = new MetaClass();
                // The static constructor builds the shared instance before it forces the form's
                // own class constructor to run. Any initialisation in that type that reads
                // MetaClassInstance then finds it already set. Swapping the two steps could let
                // that code see it unset.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCaptionEditFrm).TypeHandle);
            }


            /// <summary>
            /// Creates the form from its owner alone and returns it as object. Callers must cast
            /// the result back to the form type.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // AOwner goes to the one-argument form constructor unchanged, and each call makes
                // a new form; nothing is cached between calls.
                object h = new TCaptionEditFrm(AOwner);
                return h;
            }

            /// <summary>
            /// Dummy and h only pass through to the three-argument form constructor. Their defaults
            /// are 0 and a zero value of that type.
            /// </summary>
            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                // Unlike the method above, this one hands all three arguments on, so the form
                // comes from the three-argument constructor whatever Dummy holds.
                object l = new TCaptionEditFrm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}

namespace RtArrowSettings
{
    [Borland.Delphi.TUnitNameAttribute("RtArrowSettings")]
    public partial class TArrowSettingsForm : TForm
    {
        /// <summary>
        /// Derives from the same TForm class reference type as the other forms' MetaClass types, so
        /// any of them can be held in a variable of that base type.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TArrowSettingsForm).TypeHandle;
                // Reading a static member of the base class reference type makes the runtime
                // initialise that type first, so this line sees the value that initialisation
                // leaves.
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            /// <summary>
            /// This static constructor forces TArrowSettingsForm's initialisation, so touching the
            /// class reference also initialises the form type, even if no form is ever created.
            /// </summary>
            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // Passing the form's type handle here, not the MetaClass's own, is what makes
                // TArrowSettingsForm's static setup run now instead of at the form's first use.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TArrowSettingsForm).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // Two calls with the same owner give two separate TArrowSettingsForm objects,
                // because new runs on every call.
                object h = new TArrowSettingsForm(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                object l = new TArrowSettingsForm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}

namespace RtStringListEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtStringListEditor")]
    public partial class TStringListEditor : TForm
    {
        /// <summary>
        /// A distinct nested type: its static MetaClassInstance belongs to
        /// TStringListEditor.MetaClass alone and is not shared with any other form's MetaClass.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                // typeof(...).TypeHandle only yields a handle for the type; it neither creates a
                // TStringListEditor nor runs its static constructor.
                FInstanceTypeHandle = typeof(TStringListEditor).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // RunClassConstructor does nothing if TStringListEditor's class constructor has
                // already run, so this line has no effect when the form type was initialised
                // earlier.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStringListEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // The owner passed in is the only input; the new TStringListEditor is returned at
                // once, with no setup after construction.
                object h = new TStringListEditor(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                object l = new TStringListEditor(AOwner, Dummy, h);
                return l;
            }

        }
    }
}
namespace RtDoubleArrayEditor
{
    [Borland.Delphi.TUnitNameAttribute("RtDoubleArrayEditor")]
    public partial class TDoubleArrayEditor : TForm
    {
        /// <summary>
        /// Every method marked override below must match a virtual method of the TForm class
        /// reference base in name and parameter types, so these signatures cannot be changed on
        /// their own.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TDoubleArrayEditor).TypeHandle;
                // Each TForm-based MetaClass in this file reads this same expression, so they all
                // share one parent link.
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                // If this instance constructor throws, the static constructor fails. The runtime
                // then raises TypeInitializationException on this and every later use of
                // TDoubleArrayEditor.MetaClass.
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDoubleArrayEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // What an owner means for the new form is decided by the form constructor; this
                // method only forwards AOwner.
                object h = new TDoubleArrayEditor(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                object l = new TDoubleArrayEditor(AOwner, Dummy, h);
                return l;
            }

        }
    }
}
namespace RtLegendOrder
{
    [Borland.Delphi.TUnitNameAttribute("RtLegendOrder")]
    public partial class TLegendOrderForm : TForm
    {
        /// <summary>
        /// Class reference for TLegendOrderForm, with TForm's class reference as its base type.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                // The factory methods below name TLegendOrderForm directly. If this handle named
                // another type, the created objects would not change, and the handle and the
                // created type would disagree.
                FInstanceTypeHandle = typeof(TLegendOrderForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // If TLegendOrderForm's class constructor throws here, the exception surfaces from
                // this MetaClass's initialisation, and the MetaClass type cannot be used
                // afterwards.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLegendOrderForm).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // Builds TLegendOrderForm with new, so the result is exactly that type and never a
                // subclass.
                object h = new TLegendOrderForm(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                object l = new TLegendOrderForm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}

namespace RtGraphDesigner
{
    [Borland.Delphi.TUnitNameAttribute("RtGraphDesigner")]
    public partial class TDsgnGraphEdit : RtGraphEdit.TGraphEdit
    {
        /// <summary>
        /// Class reference for the designer's graph editor. Its base is the TGraphEdit class
        /// reference, so the designer form can stand wherever a TGraphEdit class is expected.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : RtGraphEdit.TGraphEdit.__n31f0c02c6d16ba3472a1123c
        {
            /// <summary>
            /// Typed as this nested MetaClass rather than the TGraphEdit class reference, so
            /// reading it needs no cast to reach members declared here.
            /// </summary>
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                // The handle names TDsgnGraphEdit, the derived designer form, rather than
                // TGraphEdit, so this class reference stands for the derived type.
                FInstanceTypeHandle = typeof(TDsgnGraphEdit).TypeHandle;
                // The parent link points at the TGraphEdit MetaClass, not TForm's, because
                // TDsgnGraphEdit derives from RtGraphEdit.TGraphEdit. Ancestry checks on this type
                // must go through TGraphEdit.
                FClassParent = RtGraphEdit.TGraphEdit.__n31f0c02c6d16ba3472a1123c.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // Forces TDsgnGraphEdit's class constructor after MetaClassInstance is stored, in
                // the same order as the TForm-based forms.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDsgnGraphEdit).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // The result is a TDsgnGraphEdit and so also a TGraphEdit and a TForm; the caller
                // can cast it to whichever of those it needs.
                object h = new TDsgnGraphEdit(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                // An override keeps the base signature, so h stays typed by the TCustomForm-nested
                // type even though this form derives from TGraphEdit.
                object l = new TDsgnGraphEdit(AOwner, Dummy, h);
                return l;
            }
        }
    }
}

namespace RtVectorsEditor
{
        [Borland.Delphi.TUnitNameAttribute("RtVectorsEditor")]
        public partial class TVectorsEditorForm : TForm
        {
            [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
            {
                public static MetaClass MetaClassInstance;

                public MetaClass()
                {
                    // Records TVectorsEditorForm's handle; the VectorsEditorFrame declared in the
                    // same namespace plays no part in this class reference.
                    FInstanceTypeHandle = typeof(TVectorsEditorForm).TypeHandle;
                    FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
                }

                static MetaClass()
                {
                     // Names the nested MetaClass in full, which has the same effect as the short
                     // form used in the other units.
                     MetaClassInstance = new TVectorsEditorForm.MetaClass();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TVectorsEditorForm).TypeHandle);
                }

                public override object __n44d8890f883820620ec58307(Component AOwner)
                {
                    // Each call yields a new TVectorsEditorForm owned through AOwner, and nothing
                    // from an earlier call is reused.
                    object h = new TVectorsEditorForm(AOwner);
                    return h;
                }

                public override object
                __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
                {
                    object l = new TVectorsEditorForm(AOwner, Dummy, h);
                    return l;
                }
            }
        }
}
namespace RtAreaSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtAreaSettingsFm")]
    public partial class TAreaSettingsForm : TForm
    {
        /// <summary>
        /// Class reference for TAreaSettingsForm, built on the TForm class reference like the other
        /// settings forms in this file.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TAreaSettingsForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new TAreaSettingsForm.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAreaSettingsForm).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // No check of AOwner happens here: a TAreaSettingsForm is built for whatever owner
                // the caller passes.
                object h = new TAreaSettingsForm(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                // h is marked In, which tells interop callers it is input only; this method hands
                // it on without changing it.
                object l = new TAreaSettingsForm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}
namespace RtGradientSettingsFm
{
        [Borland.Delphi.TUnitNameAttribute("RtGradientSettingsFm")]
        public partial class TGradientSettingsForm : TForm
        {
            /// <summary>
            /// Class reference for TGradientSettingsForm, based on the TForm class reference like
            /// the area form's.
            /// </summary>
            [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
            {
                public static MetaClass MetaClassInstance;

                public MetaClass()
                {
                    // Records the gradient form's handle, which must stay in step with the type
                    // created in both factory methods below.
                    FInstanceTypeHandle = typeof(TGradientSettingsForm).TypeHandle;
                    FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
                }

                static MetaClass()
                {
                     MetaClassInstance = new TGradientSettingsForm.MetaClass();
                    // RunClassConstructor takes a handle rather than a Type, so
                    // typeof(...).TypeHandle is passed, as in the instance constructor.
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGradientSettingsForm).TypeHandle);
                }

                public override object __n44d8890f883820620ec58307(Component AOwner)
                {
                    // Builds a fresh TGradientSettingsForm on each call; two calls give two forms,
                    // even with the same owner.
                    object h = new TGradientSettingsForm(AOwner);
                    return h;
                }

                public override object
                __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
                {
                    object l = new TGradientSettingsForm(AOwner, Dummy, h);
                    return l;
                }
            }
        }
}
namespace RtSimpleLineSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtSimpleLineSettingsFm")]
    public partial class TSimpleLinesettingsForm : TForm
    {
        /// <summary>
        /// Class reference for TSimpleLinesettingsForm; every typeof and new below must spell that
        /// name exactly as declared, since C# names are case-sensitive.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                // Records TSimpleLinesettingsForm, not TLineSettingsForm, whose class reference is
                // declared separately further down.
                FInstanceTypeHandle = typeof(TSimpleLinesettingsForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // When TSimpleLinesettingsForm's class constructor has already run, for example
                // because a form was made before this MetaClass was touched, this call returns at
                // once.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleLinesettingsForm).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // AOwner reaches the one-argument TSimpleLinesettingsForm constructor unchanged.
                object h = new TSimpleLinesettingsForm(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                object l = new TSimpleLinesettingsForm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}
namespace RtLineSettingsFm
{
    [Borland.Delphi.TUnitNameAttribute("RtLineSettingsFm")]
    public partial class TLineSettingsForm : TForm
    {
        /// <summary>
        /// A separate class reference from TSimpleLinesettingsForm's, with its own handle and its
        /// own shared instance.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                // Records TLineSettingsForm's handle, so this class reference stands for the line
                // settings form only.
                FInstanceTypeHandle = typeof(TLineSettingsForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLineSettingsForm).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // Returns a new TLineSettingsForm each time, typed as object.
                object h = new TLineSettingsForm(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
            {
                object l = new TLineSettingsForm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}
namespace RtPointSymbolSettingsFm
{
        [Borland.Delphi.TUnitNameAttribute("RtPointSymbolSettingsFm")]
        public partial class TPointSymbolSettingsForm : TForm
        {
            /// <summary>
            /// Class reference for TPointSymbolSettingsForm, a form based on TForm. It is separate
            /// from the TRtPointSymbolEditor property editor declared further down.
            /// </summary>
            [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
            {
                public static MetaClass MetaClassInstance;

                public MetaClass()
                {
                    // Records the settings form's handle, not that of TRtPointSymbolEditor, which
                    // has its own class reference based on TEnumProperty.
                    FInstanceTypeHandle = typeof(TPointSymbolSettingsForm).TypeHandle;
                    FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
                }

                static MetaClass()
                {
                     MetaClassInstance = new TPointSymbolSettingsForm.MetaClass();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPointSymbolSettingsForm).TypeHandle);
                }

                public override object __n44d8890f883820620ec58307(Component AOwner)
                {
                    // Creates a TPointSymbolSettingsForm from the owner alone; the property editor
                    // of a similar name is never created here.
                    object h = new TPointSymbolSettingsForm(AOwner);
                    return h;
                }

                public override object
                __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310 h)
                {
                    object l = new TPointSymbolSettingsForm(AOwner, Dummy, h);
                    return l;
                }
            }
        }
}
namespace RtPropertyTree
{
    [Borland.Delphi.TUnitNameAttribute("RtPropertyTree")]
    public partial class TRtPropertyTreeForm : TForm
    {
        /// <summary>
        /// Class reference for the property-tree form; the PropertyTreeFrame in the same namespace
        /// is not used by it.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass MetaClassInstance;

            public MetaClass()
            {
                // Records TRtPropertyTreeForm's handle; the tree view the frame holds is not set
                // or read here.
                FInstanceTypeHandle = typeof(TRtPropertyTreeForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPropertyTreeForm).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // Builds a new TRtPropertyTreeForm for AOwner on every call.
                object h = new TRtPropertyTreeForm(AOwner);
                return h;
            }

            public override object
            __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0), In] TCustomForm.__n0be0df517a220723ab663310  h)
            {
                object l = new TRtPropertyTreeForm(AOwner, Dummy, h);
                return l;
            }
        }
    }
}
namespace RtDesign
{
    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtPropLinkEditor : TPropertyEditor
    {
        /// <summary>
        /// Class reference for the property-link editor. Property-editor class references create
        /// instances from a designer and a property count, not from an owner component.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TPropertyEditor.__n669fd21aba9707c2e809415d
        {
            /// <summary>
            /// The property editors' MetaClass types keep the shared instance in this field and
            /// also expose it through Instance below.
            /// </summary>
            public static MetaClass MetaClassInstance;
            /// <summary>
            /// Reading Instance triggers the static constructor first, so it returns the instance
            /// built there unless MetaClassInstance has been reassigned since.
            /// </summary>
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                // Records TRtPropLinkEditor's handle, the editor type that the factory below
                // creates.
                FInstanceTypeHandle = typeof(TRtPropLinkEditor).TypeHandle;
                // Links to the TPropertyEditor class reference, the direct base of
                // TRtPropLinkEditor.
                FClassParent = TPropertyEditor.__n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                // Builds the property-link editor's class reference only; no TRtPropLinkEditor
                // object exists until the factory below is called.
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPropLinkEditor).TypeHandle);
            }


            /// <summary>
            /// Each call returns a new editor bound to ADesigner. APropCount is passed to the
            /// constructor unchanged.
            /// </summary>
            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                object h = new TRtPropLinkEditor(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtRealOrDateTimeProperty : TFloatProperty
    {
        /// <summary>
        /// Class reference for a float property editor that the shown names tie to plain or
        /// date-time values. Its parent link is the TFloatProperty class reference.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TFloatProperty.__nbe6604469b01db5774b0bd80
        {
            /// <summary>
            /// The public field and the Instance property hold the same object, so assigning the
            /// field changes what Instance returns.
            /// </summary>
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRtRealOrDateTimeProperty).TypeHandle;
                // Matches the class's own base, TFloatProperty. All three float-based editors in
                // this file use this same parent link.
                FClassParent = TFloatProperty.__nbe6604469b01db5774b0bd80.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // Runs TRtRealOrDateTimeProperty's class constructor after the class reference is
                // stored, as the other editors do.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtRealOrDateTimeProperty).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Passes ADesigner and APropCount unchanged to the two-argument
                // TRtRealOrDateTimeProperty constructor.
                object h = new TRtRealOrDateTimeProperty(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtRealOrTimeSpanProperty : TFloatProperty
    {
        /// <summary>
        /// Class reference for a float property editor that the shown names tie to plain or
        /// time-span values. It has the same shape as the date-time variant.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TFloatProperty.__nbe6604469b01db5774b0bd80
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                // Records TRtRealOrTimeSpanProperty, not the date-time variant, even though both
                // MetaClass types derive from the same TFloatProperty class reference.
                FInstanceTypeHandle = typeof(TRtRealOrTimeSpanProperty).TypeHandle;
                FClassParent = TFloatProperty.__nbe6604469b01db5774b0bd80.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtRealOrTimeSpanProperty).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Each call creates a distinct TRtRealOrTimeSpanProperty bound to the given
                // designer.
                object h = new TRtRealOrTimeSpanProperty(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtReal3StateProperty : TFloatProperty
    {
        /// <summary>
        /// Class reference for a float property editor. The MetaClass shown here only creates
        /// instances; the value handling is not part of it.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TFloatProperty.__nbe6604469b01db5774b0bd80
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                // Names TRtReal3StateProperty, the third float-based editor, whose class reference
                // has the same shape as the two before it.
                FInstanceTypeHandle = typeof(TRtReal3StateProperty).TypeHandle;
                FClassParent = TFloatProperty.__nbe6604469b01db5774b0bd80.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtReal3StateProperty).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // No range check is made on APropCount here, so a count of zero or below reaches
                // the editor constructor as given.
                object h = new TRtReal3StateProperty(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtColorEditor : TIntegerProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
    {
        /// <summary>
        /// Class reference for the colour editor. The editor derives from TIntegerProperty and also
        /// implements the custom drawing interfaces. This class reference only creates it.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TIntegerProperty.__nf758f2b1a95f4261a56d12e7
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRtColorEditor).TypeHandle;
                // The parent link follows the class's base, TIntegerProperty; the two drawing
                // interfaces the editor implements play no part in it.
                FClassParent = TIntegerProperty.__nf758f2b1a95f4261a56d12e7.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // Forces TRtColorEditor's class constructor once the shared class reference is in
                // place.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtColorEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Returns the colour editor as object; as a TRtColorEditor it also implements both
                // drawing interfaces.
                object h = new TRtColorEditor(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtDashStyleEditor : TEnumProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
    {
        /// <summary>
        /// Class reference for the dash-style enum editor. The area-style and point-symbol editors
        /// below follow the same pattern on TEnumProperty.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TEnumProperty.__n5d2f161a97f4a093cc998533
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRtDashStyleEditor).TypeHandle;
                // All three enum-based editors in this file link to the TEnumProperty class
                // reference; each still records its own type handle above.
                FClassParent = TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtDashStyleEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Builds a new TRtDashStyleEditor for the given designer and property count.
                object h = new TRtDashStyleEditor(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtAreaStyleEditor : TEnumProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
    {
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TEnumProperty.__n5d2f161a97f4a093cc998533
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                // Records TRtAreaStyleEditor's handle, so the area-style class reference creates
                // only that editor.
                FInstanceTypeHandle = typeof(TRtAreaStyleEditor).TypeHandle;
                FClassParent = TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtAreaStyleEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Each call returns a separate TRtAreaStyleEditor, typed as object.
                object h = new TRtAreaStyleEditor(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtPointSymbolEditor : TEnumProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
    {
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TEnumProperty.__n5d2f161a97f4a093cc998533
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                // Records TRtPointSymbolEditor, the enum editor, not the TPointSymbolSettingsForm
                // form.
                FInstanceTypeHandle = typeof(TRtPointSymbolEditor).TypeHandle;
                FClassParent = TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPointSymbolEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Creates the point-symbol enum editor from a designer and a property count, not
                // from an owner component as the settings form is.
                object h = new TRtPointSymbolEditor(ADesigner, APropCount);
                return h;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("RtDesign")]
    public partial class TRtRichCaptionEditor : TStringProperty
    {
        /// <summary>
        /// Class reference for the caption editor built on TStringProperty.
        /// </summary>
        [ComVisible(false)][CLSCompliant(false)] public class MetaClass : TStringProperty.__n6641fd3fad43f804001c9f63
        {
            public static MetaClass MetaClassInstance;
            public static MetaClass Instance { get { return MetaClassInstance; } }

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TRtRichCaptionEditor).TypeHandle;
                // The caption editor derives from TStringProperty, so its parent link is that
                // class reference rather than one of the float, integer or enum ones above.
                FClassParent = TStringProperty.__n6641fd3fad43f804001c9f63.__nb235c1e93c71e7796b98d39c;
            }


            static MetaClass()
            {
                MetaClassInstance = new MetaClass();
                // Initialises TRtRichCaptionEditor's type after MetaClassInstance is set, in the
                // same order as every other MetaClass in this file.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtRichCaptionEditor).TypeHandle);
            }


            public override object __n44d8890f883820620ec58307([In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
            {
                // Like the other property editors, this returns the new TRtRichCaptionEditor as
                // object, bound to ADesigner with APropCount unchanged.
                object h = new TRtRichCaptionEditor(ADesigner, APropCount);
                return h;
            }
        }
    }
}
