/*
 * Edits a copy of simple line settings in a dialog: solid colour or gradient, dash style and
 * width, with no visibility box. SetSettings copies the incoming object, loads the controls and
 * hooks GradientFrame's change event while FCanSet is false. Handlers write to FSettings only once
 * FCanSet is true. Colour and width changes end in InvalidateDashStyles, which recolours the dash
 * list background to contrast with the line colour in use.
 */
namespace RtSimpleLineSettingsFm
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

    [TUnitName("RtSimpleLineSettingsFm")]
    public partial class TSimpleLinesettingsForm : TForm
    {
        /// <summary>
        /// Handlers act only while this is true. It is false by default and during SetSettings, so
        /// changes made before or during loading are dropped.
        /// </summary>
        internal bool FCanSet;

        internal TRtSimpleLineSettings FSettings;
        /// <summary>
        /// Set after the first Destroy, so later calls skip freeing FSettings and the base
        /// destructor.
        /// </summary>
        bool Disposed_;

        public TGradientFrame GradientFrame;

        public TRtColorPickCombo LineColorPick;

        public TCheckBox LineGradientCheck;

        public TRtDashStylesList DashStylesList;

        public TLabel Label1;

        public TLabel Label2;

        public TRtNumericUpDn WidthUpDn;

        public TLabel Label3;

        public TBitBtn OKBtn;

        public TBitBtn CancelBtn;

        [BrowsableAttribute(false)]
        public TRtSimpleLineSettings LineSettings
        {
            get
            {
                TRtSimpleLineSettings result = default;
                result = FSettings;
                return result;
            }

            set
            {
                SetSettings(value);
            }
        }

        static TSimpleLinesettingsForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RtSimpleLineSettingsFm.Units.RtSimpleLineSettingsFm).TypeHandle);
        }

        public TSimpleLinesettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // Only this constructor allocates FSettings; the other constructors leave it unset.
            FSettings = new TRtSimpleLineSettings(null);
        }

        [TIdentifier("CreateNew")]
        public TSimpleLinesettingsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In][DefaultParameterValue(TFormStyle.fsNormal)]TFormStyle AFormStyle) : base(AOwner, Dummy, @AFormStyle)
        {
        }

        public TSimpleLinesettingsForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }

        public void WidthUpDnValueChanged(System.Object Sender)
        {
            if (FCanSet)
            {
                // Narrowed from the edit's double to the float width, then the dash list is
                // repainted.
                FSettings.Width = checked((float)WidthUpDn.Value);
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
                // A solid colour pick unchecks the gradient box.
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

        public void DashStylesListValueChanged(System.Object Sender)
        {
            if (FCanSet)
            {
                FSettings.DashStyle = DashStylesList.DashStyle;
            }
        }

        /// <summary>
        /// Chooses the colour the line shows: the gradient's first colour when the gradient is on,
        /// otherwise the solid colour. The list background is set to RtGDI's contrasting colour for
        /// it, converted from ARGB to a VCL colour, and then repainted. Its object parameter
        /// matches GradientFrame.OnChanged.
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

        internal void SetSettings(TRtSimpleLineSettings Value)
        {
            FCanSet = false;
            FSettings.Assign(Value);
            DashStylesList.DashStyle = FSettings.DashStyle;
            // The dash list receives the form's copy rather than Value.
            DashStylesList.UseLineSettings = FSettings;
            WidthUpDn.Value = FSettings.Width;
            LineColorPick.ActiveColor = FSettings.Color;
            LineGradientCheck.Checked = FSettings.Gradient.Visible;
            // Run once directly, because the frame handler below is only hooked afterwards.
            InvalidateDashStyles(this);
            GradientFrame.Gradient = FSettings.Gradient;
            // Subscribes on each call. FCanSet is raised last so none of the loading above reaches
            // the handlers.
            GradientFrame.OnChanged += InvalidateDashStyles;
            FCanSet = true;
        }
    }
}
