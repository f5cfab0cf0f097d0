/*
 * Edits a copy of line settings in a dialog: visibility, solid colour or gradient, dash style and
 * width. SetSettings copies the incoming object into FSettings, loads each control from it and
 * hooks GradientFrame's change event. FCanSet is false during that load and stays false until the
 * first SetSettings call, so control events fired before then are ignored. Colour and width
 * handlers end in InvalidateDashStyles, which gives the dash style list a background that
 * contrasts with the line's current colour.
 */
namespace RtLineSettingsFm
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design.DesignEditors;
    using Borland.VclDb;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using RtColorPicker;
    using RtDashStylesList;
    using RtFloatEdit;
    using RtGDI.Units;
    using RtGradientFrame;
    using RtStyles;

    [TUnitName("RtLineSettingsFm")]
    public partial class TLineSettingsForm : TForm
    {
        /// <summary>
        /// Handlers write to FSettings only while this is true. Its default of false keeps them
        /// inert until SetSettings finishes.
        /// </summary>
        internal bool FCanSet;

        internal TRtLineSettings FSettings;
        /// <summary>
        /// Set by the first Destroy call, so a later call neither frees FSettings again nor repeats
        /// the base destructor.
        /// </summary>
        bool Disposed_;

        public TLabel Label1;

        public TLabel Label2;

        public TLabel Label3;

        public TGradientFrame GradientFrame;

        public TRtColorPickCombo LineColorPick;

        public TCheckBox LineGradientCheck;

        public TRtDashStylesList DashStylesList;

        public TRtNumericUpDn WidthUpDn;

        public TBitBtn OKBtn;

        public TBitBtn CancelBtn;

        public TCheckBox LineVisibleCheck;

        [BrowsableAttribute(false)]
        public TRtLineSettings LineSettings
        {
            get
            {
                TRtLineSettings result = default;
                result = FSettings;
                return result;
            }

            set
            {
                SetSettings(value);
            }
        }

        static TLineSettingsForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RtLineSettingsFm.Units.RtLineSettingsFm).TypeHandle);
        }

        public TLineSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // Only this constructor allocates FSettings; the other constructors leave it unset.
            FSettings = new TRtLineSettings(null);
        }

        [TIdentifier("CreateNew")]
        public TLineSettingsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In][DefaultParameterValue(TFormStyle.fsNormal)]TFormStyle AFormStyle) : base(AOwner, Dummy, @AFormStyle)
        {
        }

        public TLineSettingsForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }

        public void WidthUpDnValueChanged(System.Object Sender)
        {
            if (FCanSet)
            {
                FSettings.Width = checked((float)WidthUpDn.Value);
                // Repaints the dash list, which SetSettings pointed at FSettings through
                // UseLineSettings.
                InvalidateDashStyles(Sender);
            }
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                FSettings.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public void LineColorPickChanged(System.Object Sender)
        {
            if (FCanSet)
            {
                FSettings.Color = LineColorPick.ActiveColor;
                // Picking a solid colour clears the gradient check box.
                LineGradientCheck.Checked = false;
                InvalidateDashStyles(Sender);
            }
        }

        public void LineGradientCheckClick(System.Object Sender)
        {
            if (FCanSet)
            {
                FSettings.Gradient.Visible = LineGradientCheck.Checked;
                InvalidateDashStyles(Sender);
            }
        }

        public void LineVisibleCheckClick(System.Object Sender)
        {
            if (FCanSet)
            {
                FSettings.Visible = LineVisibleCheck.Checked;
            }
        }

        public void DashStylesListValueChanged(System.Object Sender)
        {
            if (FCanSet)
            {
                FSettings.DashStyle = DashStylesList.DashStyle;
            }
        }

        /// <summary>
        /// Takes the gradient's first colour when the gradient is on, otherwise the solid colour.
        /// RtGDI picks a contrasting ARGB background for it, which is converted to a VCL colour.
        /// The object parameter lets this method also serve as GradientFrame's OnChanged handler.
        /// </summary>
        internal void InvalidateDashStyles(System.Object Sender)
        {
            int Color = 0;
            if (FSettings.Gradient.Visible)
            {
                Color = FSettings.Gradient.FirstColor;
            }
            else
            {
                Color = FSettings.Color;
            }

            DashStylesList.Color = RtGDI.ARGBToTColor(RtGDI.ContrastBackGroundARGB(Color));
            DashStylesList.Invalidate();
        }

        internal void SetSettings(TRtLineSettings Value)
        {
            FCanSet = false;
            FSettings.Assign(Value);
            // Controls are loaded from FSettings after Assign, so they show the copied values.
            LineVisibleCheck.Checked = FSettings.Visible;
            DashStylesList.DashStyle = FSettings.DashStyle;
            // The dash list receives the form's copy rather than Value.
            DashStylesList.UseLineSettings = FSettings;
            WidthUpDn.Value = FSettings.Width;
            LineColorPick.ActiveColor = FSettings.Color;
            LineGradientCheck.Checked = FSettings.Gradient.Visible;
            // Called directly because the frame's change handler is only subscribed below.
            InvalidateDashStyles(this);
            GradientFrame.Gradient = FSettings.Gradient;
            // Subscribed on every call, so gradient edits in the frame also recolour the dash
            // list. FCanSet is raised only after all controls are loaded.
            GradientFrame.OnChanged += InvalidateDashStyles;
            FCanSet = true;
        }
    }
}
