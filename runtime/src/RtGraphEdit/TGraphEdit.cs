/*
 * Holds the controls of a form for editing a 2D graph's axes and series, along with the form's
 * state fields and a few event handlers that keep the controls in step with the edited objects.
 * CaptionEditSelectionChange copies the character formatting at a caption editor's selection into
 * the shared style toolbar, clearing FCanSet while it writes. AxisItemDraw and SeriesItemDraw
 * owner-draw list and combo items by wrapping the control canvas's device context in a GDI+
 * Graphics and painting a rich caption with PoliFormulaLab's font. SeriesListBoxMouseDown records
 * which item a press landed on, and SeriesItemDraw reads that index together with FDragging to
 * choose the highlighted row while an item is dragged.
 */
using System;
using System.Linq;
using Borland.Delphi.Classes;
using Borland.Delphi;
using Borland.Vcl;
using RtGDI.Units;
using RtGraph2D;
using RtLegend;
using RtRichLabel;
using RtSeries;
using RtMarkers;
using RtAxis;
using RtDashStylesCombo;

namespace RtGraphEdit
{
    [Borland.Delphi.TUnitName("RtGraphEdit")]
    public partial class TGraphEdit : Borland.Vcl.TForm
    {
        // graphics objects;
        public Borland.Vcl.TImageList ButtonImages;
        public Borland.Vcl.TPopupMenu AxisMenu;
        public Borland.Vcl.TPopupMenu SeriesMenu;
        public Borland.Vcl.TMenuItem AxLeft;
        public Borland.Vcl.TMenuItem AxRight;
        public Borland.Vcl.TMenuItem AxTop;
        public Borland.Vcl.TMenuItem AxBottom;
        public Borland.Vcl.TMenuItem AddLine;
        public Borland.Vcl.TMenuItem AddPointSymbols;
        public Borland.Vcl.TMenuItem SymbolSeparator;
        public Borland.Vcl.TMenuItem AddErrorSymbols;
        public Borland.Vcl.TMenuItem AddBars;
        public Borland.Vcl.TMenuItem AddArrows;
        public Borland.Vcl.TMenuItem AddBubbles;
        public Borland.Vcl.TMenuItem ShapeSeparator;
        public Borland.Vcl.TMenuItem AddOHLC;
        public Borland.Vcl.TMenuItem AddCandleStick;
        public Borland.Vcl.TMenuItem ComputedSeriesSeparator;
        public Borland.Vcl.TMenuItem AddLinearRegression;
        public Borland.Vcl.TMenuItem AddPolynomial;
        public Borland.Vcl.TMenuItem AddFit;
        public Borland.Vcl.TMenuItem CalculationSeparator;
        public Borland.Vcl.TMenuItem AddMovingAverage;
        public Borland.Vcl.TMenuItem AddInterpolation;
        public Borland.Vcl.TMenuItem AddDifferential;
        public Borland.Vcl.TMenuItem AddIntegral;
        public Borland.Vcl.TPageControl SettingsTab;
        public Borland.Vcl.TTabSheet AxesPage;
        public Borland.Vcl.TTabSheet SeriesPage;
        public Borland.Vcl.TScrollBox AxisSettingsScroll;
        public Borland.Vcl.TPanel AxisTopPanel;
        public Borland.Vcl.TCheckBox ZeroOriginCheck;
        public Borland.Vcl.TLabel AxSelectLab;
        public Borland.Vcl.TListBox AxesList;
        public TRtRichLabel AxAlterLab;
        public Borland.Vcl.TPanel AxStartStopPanel;
        public Borland.Vcl.TCheckBox AxVisibleCheck;
        public Borland.Vcl.TCheckBox AxTwistedCheck;
        public Borland.Vcl.TLabel AxStartLab;
        public Borland.Vcl.TLabel AxStopLab;
        public RtFloatEdit.TRtDoubleEdit AxStartEdit;
        public RtFloatEdit.TRtDoubleEdit AxStopEdit;
        public Borland.Vcl.TComboBox AxStartAutoCombo;
        public Borland.Vcl.TComboBox AxStopAutoCombo;
        public Borland.Vcl.TCheckBox AxAutrangeCheck;
        public Borland.Vcl.TLabel SlitWidthLab;
        public Borland.Vcl.TLabel SlitIncrLab;
        public RtFloatEdit.TRtDoubleEdit AxSlitWidthEdit;
        public RtFloatEdit.TRtDoubleEdit AxSlitIncrementEdit;
        public Borland.Vcl.TGroupBox AxCaptionGroup;
        public Borland.Vcl.TGroupBox AxScalingGroup;
        public Borland.Vcl.TGroupBox ArrowPointGroup;
        public Borland.Vcl.TGroupBox AxSlaveOptionsGroup;
        public Borland.Vcl.TCheckBox AxCaptionVisibleCheck;
        public Borland.Vcl.TCheckBox AxCaptionHorizontalCheck;
        public RtCaptionEdit.TRtCaptionEdit AxCaptionEdit;
        public Borland.Vcl.TBitBtn AxCaptionFontButton;
        public RtColorPicker.TRtColorPickCombo AxCaptionColorPick;
        public Borland.Vcl.TRadioButton AxCaptionLeftRadio;
        public Borland.Vcl.TRadioButton AxCaptionCenterRadio;
        public Borland.Vcl.TRadioButton AxCaptionRightRadio;
        public Borland.Vcl.TPanel AxScalingPanel;
        public Borland.Vcl.TPanel AxTicksPanel;
        public Borland.Vcl.TComboBox AxScalingCombo;
        public Borland.Vcl.TCheckBox AxShowNumbersCheck;
        public Borland.Vcl.TLabel AngleLab;
        public RtFloatEdit.TRtNumericUpDn AxCaptionAngleEdit;
        public Borland.Vcl.TBitBtn AxScalingFontButton;
        public RtColorPicker.TRtColorPickCombo AxScalingNumbersColorPick;
        public RtCaptionEdit.TRtCaptionEdit AxRubrixEdit;
        public Borland.Vcl.TLabel AxLineLab;
        public Borland.Vcl.TLabel AxMajTicksLab;
        public Borland.Vcl.TLabel AxMinTicksLab;
        public Borland.Vcl.TLabel Label47;
        public Borland.Vcl.TLabel AxColorLab;
        public Borland.Vcl.TLabel AxWidthLab;
        public Borland.Vcl.TLabel AxLengthLab;
        public Borland.Vcl.TBevel AutoPartBevel;
        public Borland.Vcl.TLabel AxPartLab;
        public Borland.Vcl.TCheckBox AxAutoPartCheck;
        public Borland.Vcl.TBevel AxLenBevel;
        public Borland.Vcl.TLabel AxTicksDirectionLab;
        public RtColorPicker.TRtColorPickCombo AxLineColorPick;
        public RtColorPicker.TRtColorPickCombo AxMajorTicksColorPick;
        public RtColorPicker.TRtColorPickCombo AxMinorTicksColorPick;
        public RtFloatEdit.TRtNumericUpDn AxMinorTicksWidthUpDown;
        public RtFloatEdit.TRtNumericUpDn AxMajorTicksWidthUpDown;
        public RtFloatEdit.TRtNumericUpDn AxLineWidthUpDown;
        public RtFloatEdit.TRtNumericUpDn AxMajorTicksLengthUpDown;
        public RtFloatEdit.TRtNumericUpDn AxMinorTicksLengthUpDown;
        public RtFloatEdit.TRtDoubleEdit AxMajorTicksPartEdit;
        public RtFloatEdit.TRtDoubleEdit AxMinorTicksPartEdit;
        public RtFloatEdit.TRtDoubleEdit AxNumbersPartEdit;
        public Borland.Vcl.TRadioButton AxTicksToCaptionRadio;
        public Borland.Vcl.TRadioButton AxTicksToDataRadio;
        public Borland.Vcl.TComboBox AxEndRoundingCombo;
        public Borland.Vcl.TLabel ArrPointHeightLab;
        public Borland.Vcl.TLabel ArrPointLengthLab;
        public Borland.Vcl.TLabel ArrPointInnerLab;
        public RtFloatEdit.TRtNumericUpDn ArrPointHeightUpDown;
        public RtFloatEdit.TRtNumericUpDn ArrPointLengthUpDown;
        public RtFloatEdit.TRtNumericUpDn ArrPointInnerUpDown;
        public Borland.Vcl.TCheckBox ArrPointCheck;
        public Borland.Vcl.TGroupBox AxDistancesGroup;
        public RtFloatEdit.TRtNumericUpDn AxDistanceAxisDataUpDown;
        public RtFloatEdit.TRtNumericUpDn AxDistanceNumbersAxisUpDown;
        public RtFloatEdit.TRtNumericUpDn AxDistanceExtraExponentUpDown;
        public RtFloatEdit.TRtNumericUpDn AxDistanceCaptionNumbersUpDown;
        public RtFloatEdit.TRtNumericUpDn AxDistanceToBorderUpDown;
        public Borland.Vcl.TImage TopAxisImage;
        public Borland.Vcl.TImage LeftAxisImage;
        public Borland.Vcl.TImage BottomAxisImage;
        public Borland.Vcl.TImage RightAxisImage;
        public Borland.Vcl.TComboBox MasterAxisCombo;
        public Borland.Vcl.TLabel MasterAxisLab;
        public RtFloatEdit.TRtDoubleEdit SlaveOffsetEdit;
        public RtFloatEdit.TRtDoubleEdit SlaveSlopeEdit;
        public Borland.Vcl.TLabel SlaveOffsetLab;
        public Borland.Vcl.TLabel SlaveSlopeLab;
        public Borland.Vcl.TPanel SeriesSelectPanel;
        public Borland.Vcl.TListBox SeriesListBox;
        public Borland.Vcl.TLabel SelSeriesLab;
        public RtRichLabel.TRtRichLabel SerDetailLab;
        public Borland.Vcl.TScrollBox SeriesPropertiesScroll;
        public Borland.Vcl.TPanel SeriesVisiblePanel;
        public Borland.Vcl.TToolBar MoveSeriesToolBar;
        public Borland.Vcl.TToolButton TopButton;
        public Borland.Vcl.TToolButton UpButton;
        public Borland.Vcl.TToolButton DownButton;
        public Borland.Vcl.TToolButton BottomButton;
        public Borland.Vcl.TCheckBox SeriesVisibleCheck;
        public Borland.Vcl.TGroupBox SeriesCaptionGroup;
        public Borland.Vcl.TCheckBox SeriesVisibleinLegendCheck;
        public RtCaptionEdit.TRtCaptionEdit SeriesLegendCaptionEdit;
        public Borland.Vcl.TGroupBox SeriesStylesGroup;
        public Borland.Vcl.TPanel SymbolStylesPanel;
        public Borland.Vcl.TCheckBox SeriesSymbolCheck;
        public Borland.Vcl.TPanel AreaStylesPanel;
        public Borland.Vcl.TCheckBox SeriesAreaCheck;
        public Borland.Vcl.TPanel LineStylesPanel;
        public Borland.Vcl.TCheckBox SeriesLineCheck;
        public Borland.Vcl.TPanel ErrorStylesPanel;
        public Borland.Vcl.TCheckBox SeriesErrorsCheck;
        public TRtDashStylesCombo SeriesDashStyles;
        public RtFloatEdit.TRtNumericUpDn SeriesLineWidthUpDown;
        public RtColorPicker.TRtColorPickCombo SeriesLineColorPick;
        public RtPointSymbolsCombo.TRtPointSymbolsCombo SeriesPointSymbols;
        public TRtDashStylesCombo ErrorsDashStyles;
        public RtFloatEdit.TRtNumericUpDn SeriesSymbolSizeUpDown;
        public RtFloatEdit.TRtNumericUpDn SeriesSymbolBorderWidthUpDown;
        public RtColorPicker.TRtColorPickCombo SymbolForeColorPick;
        public RtColorPicker.TRtColorPickCombo SymbolBackColorPick;
        public RtFloatEdit.TRtNumericUpDn ErrorsLineWidthUpDown;
        public RtColorPicker.TRtColorPickCombo ErrorsColorPick;
        public Borland.Vcl.TPanel ArrowPointPanel;
        public RtFloatEdit.TRtNumericUpDn ArrowPointLengthUpDown;
        public RtFloatEdit.TRtNumericUpDn ArrowInnerLengthUpDown;
        public RtFloatEdit.TRtNumericUpDn ArrowHeightUpDown;
        public Borland.Vcl.TLabel ArrowHeightLab;
        public Borland.Vcl.TLabel ArrowLengthLab;
        public Borland.Vcl.TLabel ArrowInnerLab;
        public Borland.Vcl.TPanel BarsPanel;
        public Borland.Vcl.TPanel BarTypePanel;
        public Borland.Vcl.TRadioButton BarFlatRadio;
        public Borland.Vcl.TRadioButton BarCylinderRadio;
        public Borland.Vcl.TRadioButton BarCuboidRadio;
        public Borland.Vcl.TPanel BarOverlaysPanel;
        public Borland.Vcl.TRadioButton BarStackRadio;
        public Borland.Vcl.TRadioButton BarShiftRadio;
        public Borland.Vcl.TPanel Panel4;
        public Borland.Vcl.TRadioButton BarHorizontalRadio;
        public Borland.Vcl.TRadioButton BarVerticalRadio;
        public Borland.Vcl.TLabel BarOvlLab;
        public Borland.Vcl.TLabel BarOrientLab;
        public Borland.Vcl.TLabel BarDistLab;
        public RtFloatEdit.TRtNumericUpDn BarDistanceUpDown;
        public Borland.Vcl.TLabel BarDepthLab;
        public RtFloatEdit.TRtNumericUpDn BarDepthUpDown;
        public Borland.Vcl.TPanel OHLCPanel;
        public Borland.Vcl.TLabel OHLCWidthLab;
        public Borland.Vcl.TLabel OHLCLengthLab;
        public RtFloatEdit.TRtNumericUpDn OHLCLengthUpDown;
        public RtFloatEdit.TRtNumericUpDn OHLCWidthUpDown;
        public Borland.Vcl.TPanel CandleStickPanel;
        public Borland.Vcl.TLabel CandleWidthLab;
        public RtFloatEdit.TRtNumericUpDn CandleWidthUpDown;
        public RtColorPicker.TRtColorPickCombo BearColorPick;
        public RtColorPicker.TRtColorPickCombo BullColorPick;
        public TRtRichLabel BearLab;
        public TRtRichLabel BullLab;
        public Borland.Vcl.TCheckBox CandleSameShadowCheck;
        public Borland.Vcl.TPanel BubblePanel;
        public Borland.Vcl.TCheckBox EllipticalCheck;
        public Borland.Vcl.TPanel OutliersPanel;
        public Borland.Vcl.TCheckBox ShowOutliersCheck;
        public Borland.Vcl.TGroupBox LabelGroup;
        public Borland.Vcl.TGroupBox CalculationsGroup;
        public Borland.Vcl.TGroupBox CalcLinRegGroup;
        public Borland.Vcl.TGroupBox CalcPolinomialGroup;
        public Borland.Vcl.TGroupBox CalcInterpolationGroup;
        public Borland.Vcl.TGroupBox CalcFitGroup;
        public Borland.Vcl.TGroupBox AssignmentsGroup;
        public Borland.Vcl.TComboBox LabFromCombo;
        public Borland.Vcl.TLabel LabFromLab;
        public Borland.Vcl.TRadioButton LabFromValueRadio;
        public Borland.Vcl.TRadioButton LabFromCaptionsRadio;
        public Borland.Vcl.TBitBtn LabFontBtn;
        public RtColorPicker.TRtColorPickCombo LabColorPick;
        public Borland.Vcl.TLabel LabSizeLab;
        public RtFloatEdit.TRtNumericUpDn LabSizeUpDown;
        public Borland.Vcl.TCheckBox LabVerticalCheck;
        public Borland.Vcl.TLabel LabFormatLab;
        public Borland.Vcl.TEdit LabFormatEdit;
        public RtCaptionEdit.TRtCaptionEdit LabCaptionsEdit;
        public RtFloatEdit.TRtDoubleEdit RangeCalcStartEdit;
        public RtFloatEdit.TRtDoubleEdit RangeCalcStopEdit;
        public RtFloatEdit.TRtDoubleEdit RangeDispStartEdit;
        public RtFloatEdit.TRtDoubleEdit RangeDispStopEdit;
        public Borland.Vcl.TCheckBox RangeCalcStartAutoCheck;
        public Borland.Vcl.TCheckBox RangeCalcStopAutoCheck;
        public Borland.Vcl.TCheckBox RangeDispStartAutoCheck;
        public Borland.Vcl.TCheckBox RangeDispStopAutoCheck;
        public Borland.Vcl.TCheckBox RangeCoupleCheck;
        public Borland.Vcl.TCheckBox CalcClipYCheck;
        public Borland.Vcl.TLabel RangeStartLab;
        public Borland.Vcl.TLabel RangeStopLab;
        public Borland.Vcl.TLabel RangeCalcLab;
        public Borland.Vcl.TLabel RangeDisplLab;
        public Borland.Vcl.TImage Image1;
        public Borland.Vcl.TToolBar InteractiveCalcRangeBar;
        public Borland.Vcl.TToolButton InteractiveCalcRangeBtn;
        public Borland.Vcl.TToolBar InteractiveDispRangeBar;
        public Borland.Vcl.TToolButton InteractiveDispRangeBtn;
        public Borland.Vcl.TCheckBox FixedOffsCheck;
        public Borland.Vcl.TLabel OffsLab;
        public RtFloatEdit.TRtDoubleEdit OffsetEdit;
        public Borland.Vcl.TLabel PoliOrderLab;
        public RtFloatEdit.TRtNumericUpDn PoliOrderUpDown;
        /// <summary>
        /// Its Font is the typeface used for every caption that AxisItemDraw and SeriesItemDraw
        /// paint, so changing this label's font also changes how axis and series names look in the
        /// owner-drawn lists.
        /// </summary>
        public TRtRichLabel PoliFormulaLab;
        public Borland.Vcl.TGroupBox CalcMovingAverageGroup;
        public Borland.Vcl.TComboBox MovAvgMethCombo;
        public Borland.Vcl.TLabel MovAvgMethLab;
        public Borland.Vcl.TPanel NasPanel;
        public Borland.Vcl.TRadioButton NAsCountRadio;
        public Borland.Vcl.TRadioButton NAsDistanceRadio;
        public Borland.Vcl.TRadioButton OnlyDownRadio;
        public Borland.Vcl.TRadioButton UpAndDnRadio;
        public RtFloatEdit.TRtDoubleEdit NEdit;
        public RtFloatEdit.TRtDoubleEdit AlphaEdit;
        public Borland.Vcl.TLabel NLab;
        public TRtRichLabel AlphaLab;
        public RtFloatEdit.TRtDoubleEdit IntSmoothEdit;
        public Borland.Vcl.TLabel IntMethLab;
        public Borland.Vcl.TComboBox IntMethCombo;
        public Borland.Vcl.TCheckBox IntSmoothCheck;
        public Borland.Vcl.TLabel IntWeightLab;
        public RtFloatEdit.TRtDoubleEdit IntWeightEdit;
        public Borland.Vcl.TPanel FitPanel;
        public Borland.Vcl.TPanel ExpressionPanel;
        public Borland.Vcl.TPanel FitIteraPanel;
        public RtIntegerEdit.TRtIntegerEdit IterationsEdit;
        public Borland.Vcl.TLabel IterationsLab;
        public Borland.Vcl.TRadioButton OptimizeVarianceRadio;
        public Borland.Vcl.TRadioButton OptimizeCovarianceRadio;
        public Borland.Vcl.TLabel ExpressionLab;
        public Borland.Vcl.TEdit ExpressionEdit;
        public Borland.Vcl.TScrollBox FitVarsScroll;
        public Borland.Vcl.TSpeedButton MinusBtn;
        public Borland.Vcl.TSpeedButton PlusBtn;
        public Borland.Vcl.TSpeedButton DoFitBtn;
        public Borland.Vcl.TPanel XYAxAssignPanel;
        public Borland.Vcl.TLabel AssXLab;
        public Borland.Vcl.TLabel AssYLab;
        public Borland.Vcl.TComboBox AssXCombo;
        public Borland.Vcl.TComboBox AssYCombo;
        public Borland.Vcl.TPanel XYDataAssignPanel;
        public Borland.Vcl.TLabel AssXDatLab;
        public Borland.Vcl.TLabel AssYDatLab;
        public Borland.Vcl.TComboBox AssXDataCombo;
        public Borland.Vcl.TComboBox AssYDataCombo;
        public Borland.Vcl.TPanel WeightAssignPanel;
        public Borland.Vcl.TLabel AssWeightLab;
        public Borland.Vcl.TComboBox AssWeightCombo;
        public Borland.Vcl.TPanel RadiusAssignPanel;
        public Borland.Vcl.TLabel AssRadiusLab;
        public Borland.Vcl.TComboBox AssRadiusCombo;
        public Borland.Vcl.TPanel ArrowDeltaPanel;
        public Borland.Vcl.TComboBox AssArrowXCombo;
        public Borland.Vcl.TComboBox AssArrowYCombo;
        public TRtRichLabel AssArrXLab;
        public TRtRichLabel AssArrYLab;
        public Borland.Vcl.TPanel AssignOHLCPanel;
        public Borland.Vcl.TLabel AssOpenLab;
        public Borland.Vcl.TLabel AssHighLab;
        public Borland.Vcl.TComboBox AssOpenCombo;
        public Borland.Vcl.TComboBox AssHighCombo;
        public Borland.Vcl.TLabel AssLowLab;
        public Borland.Vcl.TLabel AssCloseLab;
        public Borland.Vcl.TComboBox AssLowCombo;
        public Borland.Vcl.TComboBox AssCloseCombo;
        public Borland.Vcl.TPanel AssignErrorsPanel;
        public Borland.Vcl.TComboBox AssErrXPlusCombo;
        public Borland.Vcl.TComboBox AssErrXMinusCombo;
        public Borland.Vcl.TComboBox AssErrYPlusCombo;
        public Borland.Vcl.TComboBox AssErrYMinusCombo;
        public TRtRichLabel AssErrXPlusLab;
        public TRtRichLabel AssErrXMinusLab;
        public TRtRichLabel AssErrYPlusLab;
        public TRtRichLabel AssErrYMinusLab;
        public RtFontDialog.TRtFontDialog FontDialog;
        public Borland.Vcl.TApplicationEvents ApplicationEvents;
        public Borland.Vcl.TStatusBar ErrorStatus;
        public Borland.Vcl.TTimer ErrorTimer;
        public Borland.Vcl.TCoolBar CoolBar1;
        public Borland.Vcl.TPanel SecondLineToolbarsPanel;
        public Borland.Vcl.TToolBar DesignToolBar;
        public Borland.Vcl.TToolButton AxisButton;
        public Borland.Vcl.TToolButton SeriesButton;
        public Borland.Vcl.TToolBar AddToolBar;
        public Borland.Vcl.TToolButton AddVectorButton;
        public Borland.Vcl.TToolButton AddLegendButton;
        public Borland.Vcl.TToolBar UndolBar;
        public RtUndoButtons.TRtUndoButton UndoBtn;
        public RtUndoButtons.TRtRedoButton RedoBtn;
        public Borland.Vcl.TToolBar StyleToolBar;
        /// <summary>
        /// BoldButton and the other style buttons after it have their Down state set from the
        /// active caption editor's selection in CaptionEditSelectionChange.
        /// </summary>
        public Borland.Vcl.TToolButton BoldButton;
        public Borland.Vcl.TToolButton ItalicButton;
        public Borland.Vcl.TToolButton UnderlineButton;
        public Borland.Vcl.TToolButton StrikeoutButton;
        public Borland.Vcl.TToolButton SubscriptButton;
        public Borland.Vcl.TToolButton SuperScriptButton;
        public Borland.Vcl.TToolButton ToolButton1;
        /// <summary>
        /// Shows the colour of the current caption selection. CaptionEditSelectionChange assigns it
        /// through AsTColor.
        /// </summary>
        public RtColorPicker.TRtColorPickCombo SelColorPick;
        /// <summary>
        /// Lists font names that are matched by exact string against the caption editor's FontName.
        /// A name not in this list leaves nothing selected.
        /// </summary>
        public Borland.Vcl.TComboBox FontsCombo;
        public Borland.Vcl.TComboBox MergeLegendItemCombo;
        public Borland.Vcl.TLabel MergeWithLab;
        public Borland.Vcl.TLabel Label15;
        public Borland.Vcl.TPanel NormalFillPanel;
        public RtColorPicker.TRtColorPickCombo AreaForeColorPick;
        public Borland.Vcl.TLabel Label11;
        public RtColorPicker.TRtColorPickCombo AreaBackColorPick;
        public Borland.Vcl.TLabel Label12;
        public RtAreaStylesList.TRtAreaStylesList SeriesHatchStyles;
        public Borland.Vcl.TRadioButton NormalRadio;
        public Borland.Vcl.TCheckBox LineGradientCheck;
        public RtGradientFrame.TGradientFrame LineGradientFrame;
        public RtGradientFrame.TGradientFrame AreaGradientFrame;
        public Borland.Vcl.TPanel BandPanel;
        public Borland.Vcl.TLabel BandLab;
        public Borland.Vcl.TComboBox BandToCombo;
        public RtFloatEdit.TRtNumericUpDn LabelsDistanceEdit;
            //--end of graphical items
            internal Boolean FAsDesigner;
            /// <summary>
            /// Acts as a gate while controls are filled from model values.
            /// CaptionEditSelectionChange sets it to false before writing to the toolbar and back
            /// to true afterwards.
            /// </summary>
            internal Boolean FCanSet;
            internal Boolean FOnErrorSet;
            /// <summary>
            /// When true, SeriesItemDraw ignores the owner-draw Selected state and highlights only
            /// the row at FDragStartIdx.
            /// </summary>
            internal Boolean FDragging;
            internal Boolean FExtendedAxisOptions;
            internal Boolean FExtendedBarLabelOptions;
            /// <summary>
            /// This is the only flag here with an explicit initializer (true). The other Boolean
            /// fields start false by the language default.
            /// </summary>
            internal Boolean FInteractiveCalculationRanges = true;
            internal Boolean FShowOutliersSupport;
            internal Boolean FShowFitCovariance;
            internal Boolean FZoomScrollPanningOptions;
            /// <summary>
            /// Set equal to FDragStartIdx when a press lands on a series item. Both indexes are
            /// zero-based list positions.
            /// </summary>
            internal Int32 FDragOverIdx;
            /// <summary>
            /// Holds the series list index under the last mouse press, or -1 when the press missed
            /// every item, because ItemAtPos is called with Existing set to true.
            /// </summary>
            internal Int32 FDragStartIdx;
            /// <summary>
            /// Holds a small rectangle around the press point. A Right value of 0 is treated as
            /// "not yet set" by SeriesListBoxMouseDown.
            /// </summary>
            internal Borland.Vcl.TRect FDragRect;
            internal TRtGraph2D FGraph;
            internal TRtVerticalMarker FRangeMarker1;
            internal TRtVerticalMarker FRangeMarker2;
            internal TRtAxis FSelectedAxis;
            internal RtCaptionEdit.TRtCaptionEdit FSelectedEdit;
            internal Borland.Vcl.TNotifyEvent mOldUndo;
            internal Borland.Vcl.TNotifyEvent mOldRedo;
            internal RtSeries.TRtSeries FSelectedSeries;
            protected internal RtUndoStack.TRtUndoStack FUndoStack;
            /// <summary>
            /// Syncs the shared formatting toolbar to whichever caption editor raised the event, so
            /// the toolbar shows the selection's colour, font and style flags.
            /// </summary>
            public void CaptionEditSelectionChange(object Sender)
            {
                RtCaptionEdit.TRtCaptionEdit EditFrame;
                // Sender must be a TRtCaptionEdit. The cast throws for any other sender type.
                EditFrame = (RtCaptionEdit.TRtCaptionEdit)Sender;
                // FCanSet is cleared before the toolbar controls are written, so code that checks
                // this flag can tell these changes come from syncing and not from the user.
                FCanSet = false;
                SelColorPick.AsTColor = EditFrame.SelColor;
                // IndexOf returns -1 when the editor's font name is not in the combo list. An
                // ItemIndex of -1 leaves the combo with no selected entry.
                FontsCombo.ItemIndex = FontsCombo.Items.IndexOf(EditFrame.FontName);
                // Each style flag is mirrored onto the Down state of its toggle button. For
                // example, a bold, non-italic selection leaves BoldButton pressed and ItalicButton
                // raised.
                BoldButton.Down = EditFrame.Bold;
                ItalicButton.Down = EditFrame.Italic;
                UnderlineButton.Down = EditFrame.Underline;
                StrikeoutButton.Down = EditFrame.Strikeout;
                SubscriptButton.Down = EditFrame.Subscript;
                SuperScriptButton.Down = EditFrame.Superscript;
                // Re-enables FCanSet only after every toolbar control has been updated.
                FCanSet = true;
            }
        /// <summary>
        /// Owner-draws one item of a combo box or list box by painting its text as a rich caption.
        /// It takes the text from the item's attached axis object when one is present, and
        /// otherwise from the item string.
        /// </summary>
        public void AxisItemDraw
        (
            Borland.Vcl.TWinControl Control,
            System.Int32 Index,
            Borland.Vcl.TRect Rect,
            Borland.Vcl.TOwnerDrawState State
        )
        {
            Borland.Vcl.TCanvas C;
            System.Drawing.Graphics Graphg;
            RtRichLabel.TRtRichCaptionRec Capt = default(RtRichLabel.TRtRichCaptionRec);
            System.String S = null;
            System.Drawing.Rectangle R1 = default(System.Drawing.Rectangle);
            C = null;
            // For a combo box, items without an attached object use their plain string. Items with
            // an object get their text from the object's ToString as an axis.
            if (Control is TComboBox)
            {
                C = ((Borland.Vcl.TComboBox)Control).Canvas;
                if (((Borland.Vcl.TComboBox)Control).Items.get_Objects(Index) == null)
                {
                    S = ((Borland.Vcl.TComboBox)Control).Items.get_Strings(Index);
                }
                else
                {
                    S = (((Borland.Vcl.TComboBox)Control).Items.get_Objects(Index) as TRtAxis).ToString();
                }
            }
            // For a list box, every item's text comes from its attached object, with no fallback
            // to the item string.
            if (Control is TListBox)
            {
                C = ((Borland.Vcl.TListBox)Control).Canvas;
                S = (((Borland.Vcl.TListBox)Control).Items.get_Objects(Index) as TRtAxis).ToString();
            }
            // C stays null when Control is neither a combo box nor a list box. In that case
            // nothing is painted.
            if (C != null)
            {
                // Clears the item area with the brush the canvas currently holds before the
                // caption is drawn over it.
                C.FillRect(Rect);
                // Converts the VCL edge-based rectangle into a System.Drawing rectangle with
                // origin and size. For example, Left 0, Top 16, Right 120, Bottom 32 becomes X 0,
                // Y 16, Width 120, Height 16.
                R1.X = Rect.Left;
                R1.Y = Rect.Top;
                R1.Width = Rect.Right - Rect.Left;
                R1.Height = Rect.Bottom - Rect.Top;
                // Wraps the canvas's device context in a GDI+ Graphics so the rich caption can
                // paint straight onto the control.
                Graphg = System.Drawing.Graphics.FromHdc((IntPtr)C.Handle);
                // Clipping to the item rectangle keeps a long caption from drawing into
                // neighbouring items.
                Graphg.SetClip(R1);
                try
                {
                    Capt.Angle = 0F;
                    Capt.Align = RtRichLabel.TRtContentAlignment.TopLeft;
                    Capt.Font = PoliFormulaLab.Font;
                    // The caption takes its colour from the canvas font colour, so the text
                    // follows whatever colour the canvas holds for this item.
                    Capt.FColorOverride = RtGDI.Units.RtGDI.TColorToARGB(C.Font.Color);
                    Capt.Caption = S;
                    // With TopLeft alignment, the caption's top-left corner sits exactly at the
                    // item rectangle's top-left corner.
                    Capt.X = Rect.Left;
                    Capt.Y = Rect.Top;
                    Capt.PaintGr(Graphg);
                }
                finally
                {
                    // Releases the Graphics wrapper in the finally block, so it is freed even when
                    // painting throws.
                    Borland.Delphi.TObjectHelper.Free(Graphg);
                }
            }
        }
        /// <summary>
        /// Owner-draws one row of the series list: a filled background, a preview drawn by the
        /// series itself at the left, and the series name beside it, vertically centred.
        /// </summary>
        public void SeriesItemDraw
        (
            Borland.Vcl.TWinControl Control,
            System.Int32 Index,
            Borland.Vcl.TRect Rect,
            Borland.Vcl.TOwnerDrawState State
        )
        {
            System.Drawing.Graphics graf;
            Borland.Vcl.TColor Brush;
            Borland.Vcl.TColor Pen;
            RtLegend.TRtLegendItemDrawArgs Dargs = new RtLegend.TRtLegendItemDrawArgs();
            RtRichLabel.TRtRichCaptionRec Capt = default(RtRichLabel.TRtRichCaptionRec);
            System.Drawing.Rectangle R1 = default(System.Drawing.Rectangle);
            // Control is cast to TListBox without a type check, so this handler only works for
            // list boxes.
            graf = System.Drawing.Graphics.FromHdc((IntPtr)((TListBox)Control).Canvas.Handle);
            // High-quality smoothing applies to both the series preview and the caption, since
            // both paint through this Graphics.
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            try
            {
                // During a drag, the row where the drag started is shown highlighted and every
                // other row, including the selected one, uses the normal list colours.
                if (FDragging)
                {
                    if (Index == FDragStartIdx)
                    {
                        Brush = TColor.clHighlight;
                        Pen = TColor.clHighlightText;
                    }
                    else
                    {
                        Brush = ((TListBox)Control).Color;
                        Pen = ((TListBox)Control).Font.Color;
                    }
                }
                else if (((System.Int32)State & ((System.Int32)TOwnerDrawState.Selected)) != 0)
                {
                    Brush = TColor.clHighlight;
                    Pen = TColor.clHighlightText;
                }
                else
                {
                    Brush = ((TListBox)Control).Color;
                    Pen = ((TListBox)Control).Font.Color;
                }
                ((TListBox)Control).Canvas.Brush.Color = Brush;
                ((TListBox)Control).Canvas.FillRect(Rect);
                // Builds the preview box. For an item height of 20 and a row at Left 0, Top 40,
                // the box is X 2, Y 41, Width 46, Height 17.
                Dargs.Graphics = graf;
                Dargs.Rect.Y = Rect.Top + 1;
                Dargs.Rect.X = Rect.Left + 2;
                Dargs.Rect.Width = 46;
                Dargs.Rect.Height = ((TListBox)Control).ItemHeight - 3;
                // The row index is passed along with the box so the series can use it when drawing
                // its preview.
                Dargs.Index = Index;
                ((TRtSeries)((TListBox)Control).Items.get_Objects(Index)).DrawListItem(Dargs);
                // Converts the row bounds for the clip, which is applied only after the preview
                // has been drawn, so it limits the caption text.
                R1.X = Rect.Left;
                R1.Y = Rect.Top;
                R1.Width = Rect.Right - Rect.Left;
                R1.Height = Rect.Bottom - Rect.Top;
                graf.SetClip(R1);
                Capt.Angle = 0F;
                Capt.Align = TRtContentAlignment.MiddleLeft;
                Capt.Font = PoliFormulaLab.Font;
                // The caption uses the Pen colour chosen above, so highlighted rows get highlight
                // text colour and other rows get the list font colour.
                Capt.FColorOverride = RtGDI.Units.RtGDI.TColorToARGB(Pen);
                Capt.Caption = (((TListBox)Control).Items.get_Objects(Index) as TRtSeries).ToString();
                // The caption starts 50 pixels from the row's left edge, which leaves a 2-pixel
                // gap after the preview box (2 + 46 = 48).
                Capt.X = Rect.Left + 50;
                // Y is the row's vertical midpoint, which MiddleLeft alignment centres on. For Top
                // 40 and Bottom 60, Y is 50.0.
                Capt.Y = (System.Single)((Rect.Top + Rect.Bottom) / 2.0);
                Capt.PaintGr(graf);
            }
            finally
            {
                // Frees the GDI+ wrapper even if the series preview or the caption paint throws.
                Borland.Delphi.TObjectHelper.Free(graf);
            }
        }
        /// <summary>
        /// Records which series item was pressed so that later drag handling and SeriesItemDraw
        /// know the starting row.
        /// </summary>
        public void SeriesListBoxMouseDown(System.Object Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, System.Int32 X, System.Int32 Y)
        {
            Borland.Vcl.TPoint P;
            P.X = X;
            P.Y = Y;
            // With Existing set to true, ItemAtPos returns -1 for a point below the last item, so
            // a press on empty space never starts a drag.
            FDragStartIdx = ((Borland.Vcl.TCustomListBox)Sender).ItemAtPos(P, true);
            if (FDragStartIdx >= 0)
            {
                // The hover index starts out equal to the pressed item.
                FDragOverIdx = FDragStartIdx;
                // A Right of 0 marks FDragRect as unset. A new rectangle is built only then, so an
                // existing rectangle is kept.
                if (FDragRect.Right == 0)
                {
                    // Makes a 2-by-2 pixel rectangle around the press point. For a press at X 100,
                    // Y 30 this gives Left 99, Right 101, Top 29, Bottom 31.
                    FDragRect.Left = X - 1;
                    FDragRect.Right = X + 1;
                    FDragRect.Top = Y - 1;
                    FDragRect.Bottom = Y + 1;
                }
            }
        }
    };
};
