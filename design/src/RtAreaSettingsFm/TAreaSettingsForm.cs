/*
 * Edits a copy of an area fill description in a dialog. The controls are a visibility check box, a
 * four-way radio group (no gradient, linear, radial or elliptical), colour pickers, an area style
 * list, and numeric edits and draggable markers for the gradient's angle and centres. Control
 * events write into FAreaSettings only while FSetting is false. SetAreaSettings copies incoming
 * settings in, SetControls pushes them out to the controls, and AreaChanged refreshes the
 * gradient-dependent controls, group visibility and preview images. FSetting is raised during
 * those pushes so the change events they fire do not write half-loaded values back into the copy.
 */
namespace RtAreaSettingsFm
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design.DesignEditors;
    using Borland.VclDb;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using RtAreaStylesList;
    using RtColorPicker;
    using RtDrawing.Units;
    using RtFloatEdit;
    using RtGDI.Units;
    using RtMarkers;
    using RtStyles;

    [TUnitName("RtAreaSettingsFm")]
    public partial class TAreaSettingsForm : TForm
    {
        /// <summary>
        /// The form's own settings object, created in FormCreate with AreaChanged passed to its
        /// constructor and freed in FormDestroy. AreaSettings returns this object, not the one that
        /// was assigned.
        /// </summary>
        internal TRtAreaSettings FAreaSettings;

        /// <summary>
        /// True while the form itself is writing into controls. Every change handler checks it and
        /// does nothing while it is set, so loading values does not feed back into FAreaSettings.
        /// </summary>
        internal bool FSetting;

        public TBitBtn OKBtn;

        public TBitBtn CancelBtn;

        public TRadioGroup FillStylesRadios;

        public TCheckBox VisibleCheck;

        public TGroupBox RadialGradientGroup;

        public TPanel RadialSamplePanel;

        public TImage RadialSamplePic;

        public TRtCrossHair RadialCenterMarker;

        public TRtColorPickCombo RadialFirstColor;

        public TRtColorPickCombo RadialMiddleColor;

        public TRtColorPickCombo RadialLastColor;

        public TRtDoubleEdit RadialCenterX;

        public TRtDoubleEdit RadialCenterY;

        public TLabel Label1;

        public TLabel Label2;

        public TLabel Label3;

        public TLabel Label4;

        public TLabel Label5;

        public TGroupBox LinearGradientGroup;

        public TLabel Label6;

        public TLabel Label7;

        public TLabel Label8;

        public TLabel Label9;

        public TLabel Label10;

        public TPanel LinearCenterPanel;

        public TImage LinearCenterPic;

        public TRtColorPickCombo LinearFirstColor;

        public TRtColorPickCombo LinearMiddleColor;

        public TRtColorPickCombo LinearLastColor;

        public TRtDoubleEdit LinearCenterEdit;

        public TRtVerticalMarker LinearCenterMarker;

        public TImage LinearSamplePic;

        public TRtNumericUpDn AngleEdit;

        public TGroupBox NormalGroup;

        public TPanel Panel1;

        public TRtAreaStylesList AreaStylesList;

        public TLabel Label11;

        public TLabel Label12;

        public TRtColorPickCombo ForegroundColor;

        public TRtColorPickCombo BackgroundColor;

        [BrowsableAttribute(false)]
        public TRtAreaSettings AreaSettings
        {
            get
            {
                TRtAreaSettings result = default;
                result = FAreaSettings;
                return result;
            }

            // Assigning copies the value into FAreaSettings through Assign rather than keeping the
            // caller's reference.
            set
            {
                SetAreaSettings(value);
            }
        }

        static TAreaSettingsForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RtAreaSettingsFm.Units.RtAreaSettingsFm).TypeHandle);
        }

        public TAreaSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TAreaSettingsForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In][DefaultParameterValue(TFormStyle.fsNormal)]TFormStyle AFormStyle) : base(AOwner, Dummy, @AFormStyle)
        {
        }

        public TAreaSettingsForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }

        public void FormCreate(System.Object Sender)
        {
            // AreaChanged is handed to the settings constructor, so the settings object can call
            // back into the form to refresh its dependent controls and previews.
            FAreaSettings = new TRtAreaSettings(AreaChanged);
        }

        public void VisibleCheckClick(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.Visible = VisibleCheck.Checked;
            }
        }

        public void FillStylesRadiosClick(System.Object Sender)
        {
            if (!FSetting)
            {
                // Any gradient choice (index 1 to 3) turns the gradient on before its style is set
                // below. Index 0 turns it off and leaves the stored style unchanged.
                if (FillStylesRadios.ItemIndex > 0)
                {
                    FAreaSettings.Gradient.Visible = true;
                }

                switch (FillStylesRadios.ItemIndex)
                {
                    case 0:
                        FAreaSettings.Gradient.Visible = false;
                        break;

                    case 1:
                        FAreaSettings.Gradient.Style = TRtGradientStyle.Linear;
                        break;

                    case 2:
                        FAreaSettings.Gradient.Style = TRtGradientStyle.Radial;
                        break;

                    case 3:
                        FAreaSettings.Gradient.Style = TRtGradientStyle.Elliptical;
                        break;
                }

                // Re-syncs every control with the new state. SetControls raises FSetting, so the
                // control updates it makes do not re-enter these handlers.
                SetControls();
            }
        }

        public void ForegroundColorChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.ForeColor = ForegroundColor.ActiveColor;
            }
        }

        public void BackgroundColorChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.BackColor = BackgroundColor.ActiveColor;
            }
        }

        public void AreaStylesListValueChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.AreaStyle = AreaStylesList.AreaStyle;
            }
        }

        public void FirstColorChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                // One handler serves both the linear and the radial picker for this colour slot,
                // so it reads the colour from Sender rather than from a named control.
                FAreaSettings.Gradient.FirstColor = ((TRtColorPickCombo)Sender).ActiveColor;
            }
        }

        public void MiddleColorChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.Gradient.MiddleColor = ((TRtColorPickCombo)Sender).ActiveColor;
            }
        }

        public void LastColorChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.Gradient.LastColor = ((TRtColorPickCombo)Sender).ActiveColor;
            }
        }

        public void RadialCenterXValueChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                // The edit's double value is narrowed to the float the gradient property holds.
                FAreaSettings.Gradient.RadialCenterX = checked((float)RadialCenterX.Value);
            }
        }

        public void RadialCenterYValueChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.Gradient.RadialCenterY = checked((float)RadialCenterY.Value);
            }
        }

        public void AngleEditValueChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.Gradient.LinearAngle = checked((float)AngleEdit.Value);
            }
        }

        public void LinearCenterEditValueChanged(System.Object Sender)
        {
            if (!FSetting)
            {
                FAreaSettings.Gradient.LinearCenter = checked((float)LinearCenterEdit.Value);
            }
        }

        public void LinearCenterMarkerMarkerMoving(System.Object Sender)
        {
            if (!FSetting)
            {
                // Converts the marker's pixel position into a fraction of the preview width. With
                // a 201-pixel picture and the marker at X = 50, the centre becomes 50 / 200 =
                // 0.25. AreaChanged does the inverse multiplication.
                FAreaSettings.Gradient.LinearCenter = checked((float)(LinearCenterMarker.X / (LinearSamplePic.Width - 1)));
            }
        }

        public void RadialCenterMarkerMarkerMoving(System.Object Sender)
        {
            if (!FSetting)
            {
                // Both coordinates become fractions of the preview's size, divided by size minus
                // one so the last pixel maps to 1. Y is read before X is stored, because storing X
                // may run AreaChanged, which moves the marker to the stored centre and would
                // replace the dragged Y.
                float centerY = checked((float)(RadialCenterMarker.Y / (RadialSamplePic.Height - 1)));
                FAreaSettings.Gradient.RadialCenterX = checked((float)(RadialCenterMarker.X / (RadialSamplePic.Width - 1)));

                FAreaSettings.Gradient.RadialCenterY = centerY;
            }
        }

        public void FormDestroy(System.Object Sender)
        {
            // Frees only the form's copy; the object that was assigned to AreaSettings is not
            // touched.
            FAreaSettings.Free();
        }

        internal void SetAreaSettings(TRtAreaSettings Value)
        {
            // Assign must come before SetControls, because SetControls reads every value back from
            // FAreaSettings.
            FSetting = true;
            FAreaSettings.Assign(Value);
            SetControls();
            FSetting = false;
        }

        internal void SetControls()
        {
            FSetting = true;
            VisibleCheck.Checked = FAreaSettings.Visible;
            // Index 0 (no gradient) is the default and is replaced by 1, 2 or 3 only when the
            // gradient is visible. A hidden gradient therefore shows as a plain fill whatever its
            // style.
            FillStylesRadios.ItemIndex = 0;
            if (FAreaSettings.Gradient.Visible)
            {
                {
                    switch (FAreaSettings.Gradient.Style)
                    {
                        case TRtGradientStyle.Linear:
                            FillStylesRadios.ItemIndex = 1;
                            break;

                        case TRtGradientStyle.Radial:
                            FillStylesRadios.ItemIndex = 2;
                            break;

                        case TRtGradientStyle.Elliptical:
                            FillStylesRadios.ItemIndex = 3;
                            break;
                    }
                }
            }

            AreaStylesList.AreaStyle = FAreaSettings.AreaStyle;
            BackgroundColor.ActiveColor = FAreaSettings.BackColor;
            ForegroundColor.ActiveColor = FAreaSettings.ForeColor;
            AngleEdit.Value = FAreaSettings.Gradient.LinearAngle;
            // Runs last because it reads FillStylesRadios.ItemIndex, set above, to choose which
            // previews to draw. It also clears FSetting when it returns.
            AreaChanged();
            FSetting = false;
        }

        /// <summary>
        /// Copies each gradient colour into both the linear and the radial pickers. It shows the
        /// plain-fill group only when the gradient is hidden and otherwise the one group matching
        /// the style, then positions the markers and repaints the previews.
        /// </summary>
        internal void AreaChanged()
        {
            FSetting = true;
            LinearFirstColor.ActiveColor = FAreaSettings.Gradient.FirstColor;
            LinearMiddleColor.ActiveColor = FAreaSettings.Gradient.MiddleColor;
            LinearLastColor.ActiveColor = FAreaSettings.Gradient.LastColor;
            RadialFirstColor.ActiveColor = FAreaSettings.Gradient.FirstColor;
            RadialMiddleColor.ActiveColor = FAreaSettings.Gradient.MiddleColor;
            RadialLastColor.ActiveColor = FAreaSettings.Gradient.LastColor;
            NormalGroup.Visible = !FAreaSettings.Gradient.Visible;
            LinearGradientGroup.Visible = FAreaSettings.Gradient.Visible & FAreaSettings.Gradient.Style == TRtGradientStyle.Linear;

            RadialGradientGroup.Visible = FAreaSettings.Gradient.Visible && (FAreaSettings.Gradient.Style == TRtGradientStyle.Radial || FAreaSettings.Gradient.Style == TRtGradientStyle.Elliptical);

            // The radial group serves both the radial and the elliptical style, and only its
            // caption tells them apart. For other indexes the caption is left as it was.
            if (FillStylesRadios.ItemIndex == 2) RadialGradientGroup.Caption = "Radial Gradient";
            if (FillStylesRadios.ItemIndex == 3) RadialGradientGroup.Caption = "Elliptical Gradient";

            AreaStylesList.AreaBackColor = FAreaSettings.BackColor;
            AreaStylesList.AreaForeColor = FAreaSettings.ForeColor;

            LinearCenterEdit.Value = FAreaSettings.Gradient.LinearCenter;
            // Each marker line takes a colour that contrasts with the gradient colour behind it:
            // the last colour for the linear marker, the middle colour for the radial one.
            LinearCenterMarker.Line.Color = RtGDI.ContrastForeColorARGB(FAreaSettings.Gradient.LastColor);
            // Inverse of LinearCenterMarkerMarkerMoving: a centre of 0.25 on a 201-pixel picture
            // places the marker at 0.25 * 200 = 50.
            LinearCenterMarker.X = (double)FAreaSettings.Gradient.LinearCenter * (LinearSamplePic.Width - 1);

            RadialCenterX.Value = FAreaSettings.Gradient.RadialCenterX;
            RadialCenterY.Value = FAreaSettings.Gradient.RadialCenterY;
            RadialCenterMarker.Line.Color = RtGDI.ContrastForeColorARGB(FAreaSettings.Gradient.MiddleColor);
            RadialCenterMarker.X = (double)FAreaSettings.Gradient.RadialCenterX * (RadialSamplePic.Width - 1);
            RadialCenterMarker.Y = (double)FAreaSettings.Gradient.RadialCenterY * (RadialSamplePic.Height - 1);

            // Previews are painted only for the style selected in the radio group. Index 1 draws
            // the linear sample and the centre strip; indexes 2 and 3 draw the radial sample.
            if (FillStylesRadios.ItemIndex == 1)
            {
                // A GDI+ Graphics is wrapped around the image canvas's device context and filled
                // with the brush built from the settings for that rectangle. The brush and the
                // Graphics are then freed, and the image is invalidated so it repaints with the
                // new pixels.
                System.Drawing.Graphics formGraphics = System.Drawing.Graphics.FromHdc((IntPtr)checked((Int32)LinearSamplePic.Canvas.Handle));
                Brush brush = FAreaSettings.GetBrush(LinearSamplePic.ClientRect);
                formGraphics.FillRectangle(brush, LinearSamplePic.ClientRect.Left, LinearSamplePic.ClientRect.Top - 1, LinearSamplePic.ClientWidth, LinearSamplePic.ClientHeight);
                TObjectHelper.Free(brush);
                TObjectHelper.Free(formGraphics);
                LinearSamplePic.Invalidate();
                formGraphics = System.Drawing.Graphics.FromHdc((IntPtr)checked((Int32)LinearCenterPic.Canvas.Handle));
                // The centre strip gets its own linear brush, built from LinearCenter and the
                // three gradient colours rather than from the settings' brush, so LinearAngle does
                // not affect it.
                brush = RtDrawing.LinearBrush(LinearCenterPic.ClientRect, 0, FAreaSettings.Gradient.LinearCenter, FAreaSettings.Gradient.FirstColor, FAreaSettings.Gradient.MiddleColor, FAreaSettings.Gradient.LastColor);
                formGraphics.FillRectangle(brush, LinearCenterPic.ClientRect.Left, LinearCenterPic.ClientRect.Top, LinearCenterPic.ClientWidth, LinearCenterPic.ClientHeight);
                TObjectHelper.Free(brush);
                TObjectHelper.Free(formGraphics);
                LinearCenterPic.Invalidate();
            }

            if (FillStylesRadios.ItemIndex >= 2)
            {
                System.Drawing.Graphics formGraphics = System.Drawing.Graphics.FromHdc((IntPtr)checked((Int32)RadialSamplePic.Canvas.Handle));
                Brush brush = FAreaSettings.GetBrush(RadialSamplePic.ClientRect);
                formGraphics.FillRectangle(brush, RadialSamplePic.ClientRect.Left, RadialSamplePic.ClientRect.Top, LinearSamplePic.ClientWidth, RadialSamplePic.ClientHeight);
                TObjectHelper.Free(brush);
                TObjectHelper.Free(formGraphics);
                RadialSamplePic.Invalidate();
            }

            FSetting = false;
        }
    }
}
