/*
 * Edits a copy of gradient settings in a dialog. SetGradient copies the incoming object into
 * FGradient, sets the visibility check box and hands FGradient to GradientFrame for the remaining
 * properties. FSetting stays true during that load so VisibleCheckClick does not write back, and
 * the Gradient getter returns the form's copy.
 */
namespace RtGradientSettingsFm
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design.DesignEditors;
    using Borland.VclDb;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using RtGradientFrame;
    using RtStyles;

    [TUnitName("RtGradientSettingsFm")]
    public partial class TGradientSettingsForm : TForm
    {
        /// <summary>
        /// True only inside SetGradient; VisibleCheckClick ignores clicks while it is set.
        /// </summary>
        internal bool FSetting;

        internal TRtGradientSettings FGradient;

        public TBitBtn OKBtn;

        public TBitBtn CancelBtn;

        public TGradientFrame GradientFrame;

        public TCheckBox VisibleCheck;

        [BrowsableAttribute(false)]
        public TRtGradientSettings Gradient
        {
            get
            {
                TRtGradientSettings result = default;
                result = FGradient;
                return result;
            }

            set
            {
                SetGradient(value);
            }
        }

        static TGradientSettingsForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RtGradientSettingsFm.Units.RtGradientSettingsFm).TypeHandle);
        }

        public TGradientSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TGradientSettingsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In][DefaultParameterValue(TFormStyle.fsNormal)]TFormStyle AFormStyle) : base(AOwner, Dummy, @AFormStyle)
        {
        }

        public TGradientSettingsForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }

        public void FormCreate(System.Object Sender)
        {
            // Created with null as its constructor argument, so no change callback into this form
            // is supplied.
            FGradient = new TRtGradientSettings(null);
        }

        public void FormDestroy(System.Object Sender)
        {
            FGradient.Free();
        }

        public void VisibleCheckClick(System.Object Sender)
        {
            if (!FSetting)
            {
                FGradient.Visible = VisibleCheck.Checked;
            }
        }

        internal void SetGradient(TRtGradientSettings Value)
        {
            FSetting = true;
            FGradient.Assign(Value);
            VisibleCheck.Checked = Value.Visible;
            // The frame is given the form's copy rather than Value, so the caller's object is
            // never passed to it.
            GradientFrame.Gradient = FGradient;
            FSetting = false;
        }
    }
}
