/*
 * Registers the Rt-Tools2D components with the Delphi form designer and sorts their published
 * properties into Object Inspector categories. Loading the class first runs the class constructors
 * of the runtime, VCL and design units and of every Rt unit it depends on, then its own empty
 * Initialize. Register is the design-time entry point. It puts the editing controls on one palette
 * page and the graph, series, analysis and marker components on a second. It then issues a series
 * of category registrations, some naming properties on any class and some tied to one class.
 */
using Borland.Delphi; 
using Borland.Vcl.Units; 
using Borland.Vcl.Design.Units; 

namespace  RtRegisterTools2DComponents.Units 
{
/// <summary>
/// Static, stateless holder for this unit's initialization and registration code, so it shares no
/// fields with anything else.
/// </summary>
public sealed class RtRegisterTools2DComponents
{
   /// <summary>
   /// Runs once per application domain, on the first access to this class. It initializes the
   /// dependent units in listed order and only then calls Initialize, so Initialize can rely on all
   /// of them.
   /// </summary>
   static RtRegisterTools2DComponents()

        {
     // RunClassConstructor runs a type's static constructor if it has not already run and does
     // nothing otherwise. Calling it for the runtime System unit first means its initialization
     // happens before that of any unit built on it.
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignIntf).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); 
     // From here on each Rt unit is initialized the same way. This ensures their setup has
     // finished before Register reads the component class references those units expose.
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtCaptionEdit.Units.RtCaptionEdit).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIntegerEdit.Units.RtIntegerEdit).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtTuneColorsDialog.Units.RtTuneColorsDialog).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStdLinked.Units.RtStdLinked).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesList.Units.RtDashStylesList).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesCombo.Units.RtDashStylesCombo).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesCombo.Units.RtAreaStylesCombo).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsList.Units.RtPointSymbolsList).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsCombo.Units.RtPointSymbolsCombo).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraphSettingsTool.Units.RtGraphSettingsTool).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtBars.Units.RtBars).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtBubbles.Units.RtBubbles).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtArrows.Units.RtArrows).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtOHLC.Units.RtOHLC).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLinearRegression.Units.RtLinearRegression).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtPolynomial.Units.RtPolynomial).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFitting.Units.RtFitting).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMovingAverage.Units.RtMovingAverage).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolation.Units.RtInterpolation).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDifferential.Units.RtDifferential).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIntegral.Units.RtIntegral).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFontDialog.Units.RtFontDialog).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle); 
     System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoButtons.Units.RtUndoButtons).TypeHandle); 
     // Called last, after every dependency above has been initialized.
     Initialize(); 
     }
    /// <summary>
    /// Each RegisterComponents call adds a set of class references to the named palette page. Each
    /// RegisterPropertiesInCategory call adds a filter that files matching property names under a
    /// category. The category name comes either from a DesignIntf resource, looked up through the
    /// System helper, or from a plain literal.
    /// </summary>
    public static void  Register(){
    // Palette page for the input and utility controls: the labels and edits, check box, radio
    // group, colour and font tools, the dash, area and symbol pickers, and the undo stack and
    // buttons. TRtFloatEdit contributes two classes, TRtDoubleEdit and TRtNumericUpDn.
    Classes.RegisterComponents("Rt-Tools2D Standard",new __na21253d601aa31a4612b438b[] {RtRichLabel.TRtRichLabel.__n9adb490fae36cd2dc2fbd33f.__nb235c1e93c71e7796b98d39c,RtCaptionEdit.TRtCaptionEdit.__n2580573ce06e496598aa4ab3.__nb235c1e93c71e7796b98d39c,RtIntegerEdit.TRtIntegerEdit.__na56943705b2a8f878f9373f6.__nb235c1e93c71e7796b98d39c,RtFloatEdit.TRtDoubleEdit.__ne5e86de86cc1293a19a974ff.__nb235c1e93c71e7796b98d39c,RtFloatEdit.TRtNumericUpDn.__nae97a471d0e57820a5ee742c.__nb235c1e93c71e7796b98d39c,RtStdLinked.TRtCheckBox.__nfb1c2962f295c927b9e563b3.__nb235c1e93c71e7796b98d39c,RtStdLinked.TRtRadioGroup.__n048a66e718ec3c7e70f3e8bb.__nb235c1e93c71e7796b98d39c,RtColorPicker.TRtColorPickCombo.__n9940b98c3e59dcc46ccccf01.__nb235c1e93c71e7796b98d39c,RtTuneColorsDialog.TRtTuneColorsDialog.__n71210371822396f1782599ec.__nb235c1e93c71e7796b98d39c,RtFontDialog.TRtFontDialog.__ndeb95666fbb7eb5aa2e90e6d.__nb235c1e93c71e7796b98d39c,RtDashStylesList.TRtDashStylesList.__n476a459db89be7d17536de14.__nb235c1e93c71e7796b98d39c,RtDashStylesCombo.TRtDashStylesCombo.__n2a6a44ccee1f339da50c3630.__nb235c1e93c71e7796b98d39c,RtAreaStylesList.TRtAreaStylesList.__n17dfd15f5221604a3c750886.__nb235c1e93c71e7796b98d39c,RtAreaStylesCombo.TRtAreaStylesCombo.__n6b767a40cf3df4ad8b40cdcb.__nb235c1e93c71e7796b98d39c,RtPointSymbolsList.TRtPointSymbolsList.__n471e0aa2166ca48702d13512.__nb235c1e93c71e7796b98d39c,RtPointSymbolsCombo.TRtPointSymbolsCombo.__n12d1cf61b8669403990e2fbd.__nb235c1e93c71e7796b98d39c,RtUndoStack.TRtUndoStack.__n7edcbafb55039b648b9b609c.__nb235c1e93c71e7796b98d39c,RtUndoButtons.TRtUndoButton.__n1dba815801f885dab8bd4b0b.__nb235c1e93c71e7796b98d39c,RtUndoButtons.TRtRedoButton.__ne1d80dbc5a540721c1c2a76e.__nb235c1e93c71e7796b98d39c});
    // Palette page for the graph itself, its axis and legend, the data vector, the series kinds
    // and the calculated curves (regression, polynomial, fitting, moving average, interpolation,
    // differential, integral). It also holds the four marker classes. RtSeries, RtOHLC and
    // RtMarkers each supply more than one class.
    Classes.RegisterComponents("Rt-Tools2D Graph",new __na21253d601aa31a4612b438b[] {RtGraph2D.TRtGraph2D.__nfb723c4077b406af78d88055.__nb235c1e93c71e7796b98d39c,RtAxis.TRtAxis.__n2f34016d960409302804c5d7.__nb235c1e93c71e7796b98d39c,RtLegend.TRtLegend.__n785a040d103425b86d6fd814.__nb235c1e93c71e7796b98d39c,RtGraphSettingsTool.TRtGraphSettingsTool.__n3bae20d3f7f23cac1fa60354.__nb235c1e93c71e7796b98d39c,RtVectors.TRtDoubleVector.__nd253a14c0bb1e77970f75490.__nb235c1e93c71e7796b98d39c,RtSeries.TRtLineSeries.__na0ea12eda6aecdeb1b8dd83b.__nb235c1e93c71e7796b98d39c,RtSeries.TRtPointSeries.__n2fa9d8f1bdfcccb71a0771ef.__nb235c1e93c71e7796b98d39c,RtSeries.TRtPointWithErrorSeries.__n1890da77411d1b790940fff2.__nb235c1e93c71e7796b98d39c,RtBars.TRtBars.__n8b208b396877850f9dd0590e.__nb235c1e93c71e7796b98d39c,RtBubbles.TRtBubbles.__n60d6966cad1657693565cf5d.__nb235c1e93c71e7796b98d39c,RtArrows.TRtArrows.__n1e85ce911d23b6e858bd380d.__nb235c1e93c71e7796b98d39c,RtOHLC.TRtOHLC.__n806eb473f2d22d6569ee316b.__nb235c1e93c71e7796b98d39c,RtOHLC.TRtCandleSticks.__nd8f3e27fb15f52a45238771a.__nb235c1e93c71e7796b98d39c,RtLinearRegression.TRtLinearRegression.__nfda9edbf1fb3ed3e5cd951e4.__nb235c1e93c71e7796b98d39c,RtPolynomial.TRtPolynomial.__nee10658d10c5b1a7a9e5524a.__nb235c1e93c71e7796b98d39c,RtFitting.TRtFittedLine.__na27997587df60c3c3bf08d97.__nb235c1e93c71e7796b98d39c,RtMovingAverage.TRtMovingAverage.__n1e37a9fbe4159956424bf9dc.__nb235c1e93c71e7796b98d39c,RtInterpolation.TRtInterpolation.__n56388d15b7e4f7671112c9e6.__nb235c1e93c71e7796b98d39c,RtDifferential.TRtDifferential.__n89b0c6954e9ab3a44ad2287d.__nb235c1e93c71e7796b98d39c,RtIntegral.TRtIntegral.__ndb9930ba2b6543f14c4b15f5.__nb235c1e93c71e7796b98d39c,RtMarkers.TRtVerticalMarker.__nffea7f372396c110d6eecb0e.__nb235c1e93c71e7796b98d39c,RtMarkers.TRtHorizontalMarker.__n1447b72154c917df02650c6e.__nb235c1e93c71e7796b98d39c,RtMarkers.TRtCrossHair.__n6dfd7770c46eba6612686ac4.__nb235c1e93c71e7796b98d39c,RtMarkers.TRtLabelWithArrowMarker.__n05285759c1c832a216dd59a0.__nb235c1e93c71e7796b98d39c});
    // This overload is passed a type rather than property names. It files properties of the
    // TRtPropertyLinks type under the linkage category.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sLinkageCategoryName"),new object[] {typeof(RtPropertyLink.TRtPropertyLinks)});
    // A class reference followed by a string array limits the filter to that component class. Here
    // only the Format property of TRtDoubleEdit goes into Layout, and Format properties elsewhere
    // are not affected.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sLayoutCategoryName"),RtFloatEdit.TRtDoubleEdit.__ne5e86de86cc1293a19a974ff.__nb235c1e93c71e7796b98d39c,new string[] {"Format"});
    // The same class-limited form as above, applied to the Digits and BtnWidth properties of
    // TRtNumericUpDn.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sLayoutCategoryName"),RtFloatEdit.TRtNumericUpDn.__nae97a471d0e57820a5ee742c.__nb235c1e93c71e7796b98d39c,new string[] {"Digits","BtnWidth"});
    // With no class given, LabelFrom on any component is filed under linkage. The input list below
    // names it too, so it is listed under both categories.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sLinkageCategoryName"),new object[] {"LabelFrom"});
    // Input category for data-source, range, transformation and value-change properties on any
    // component, covering the data and calculation inputs of series and analysis classes. Order
    // and SmoothPoints also appear in the action list, so they show up in both.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sInputCategoryName"),new object[] {"MinValue","MaxValue","Value","AsDateTime","Increment","DashStyle","AreaStyle","Symbol","OnValueChanged","XData","YData","DeltaXPlus","DeltaXMinus","DeltaYPlus","DeltaYMinus","DeltaX","DeltaY","RadiusData","LabelFrom","OpenData","CloseData","HighData","LowData","Weight","Offset","CalculationStart","CalculationStop","DisplayStart","DisplayStop","Order","Expression","WeightValueTransformation","XValueTransformation","YValueTransformation","FittingFunction","OnGetScaleLabel","DxPlusTransformation","DxMinusTransformation","DyPlusTransformation","DyMinusTransformation","XDeltaTransformation","YDeltaTransformation","RadiusTransformation","LowValueTransformation","OpenValueTransformation","HighValueTransformation","CloseValueTransformation","ElasticityFactor","SmoothingFactor","SmoothPoints","ExponentialFactorForN"});
    // A one-letter name registered without a class would match an N property on any component.
    // Tying it to TRtMovingAverage keeps the Input filing to that class.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sInputCategoryName"),RtMovingAverage.TRtMovingAverage.__n1e37a9fbe4159956424bf9dc.__nb235c1e93c71e7796b98d39c,new string[] {"N"});
    // X and Y are filed under Input only for TRtMovable, which is not one of the palette classes
    // registered above.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sInputCategoryName"),RtMarkers.TRtMovable.__nc6d85df873da4765be8bdb34.__nb235c1e93c71e7796b98d39c,new string[] {"X","Y"});
    // Visual category for colours, line widths, fills, gradients, tick and grid appearance, draw
    // effects and owner-draw events such as OnGetPen and OnGetBrush. Many of these names also
    // appear in the layout, caption, distances or grid lists, so the same property can show in
    // several categories.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sVisualCategoryName"),new object[] {"ArrowPoint","Arrow","AxisThicknes","LabelDistanceFactor","DistanceValuesAxis","DistanceAxisLabels","DistanceAxisExtraExponent","DistanceNumbersCaption","DistanceToBorder","ForeColor","NumbersColor","NumbersVisible","RubricsAngle","TickColor","TickLength","TicksPointToData","TickThicknes","DistanceBorderAxisTop","DistanceBorderAxisBottom","DistanceBorderAxisLeft","DistanceBorderAxisRight","ZeroOrigin","LineColor","LineWidth","AreaForeColor","AreaBackColor","SymbolBorderColor","SymbolFillColor","SymbolBorderLineWidth","ActiveColor","BackColor","Line","ErrorIndicator","Area","ZeroOrigin","SmoothingMode","MajorGridHorizontal","MinorGridHorizontal","MajorGridVertical","MinorGridVertical","DataAreaColor","Line","Area","PointSymbol","BarsHorizontal","BarStyle","Depth3D","ClassesDistance","LabelColor","LabelPosition","LabelSize","LabelVertical","OverlayStyle","BarWidth","IndicatorLength","BullColor","BearColor","ShadowsSameColorAsFill","DistanceItemCaption","DistanceBetweenLines","DistanceBetweenColumns","DistanceToBorder","CornerRounding","ItemHeight","ItemWidth","Columns","Rows","ItemsOrder","Frame","OnGetPen","OnGetBrush","OnGetPointSymbol","OnGetIndicatorsPen","ClipToData","ArrowAngle","ArrowLength","ArrowDeltaX","ArrowDeltaY","BentLength","DropShadow","BorderLowered","BorderRaised","CharDrawEffect","ItemsDrawEffect","CaptionDrawEffect","NumbersDrawEffect","LabelDrawEffect","DrawBandTo","MergeLegendItemWith","BackgroundGradient","DataAreaGradient","Gradient","FrameGradient"});
    // Action category for behaviour switches, automatic start and stop settings, algorithm
    // selectors, mouse and keyboard movement options, and calculation and marker events.
    // ClipToData appears here as well as in the visual and layout lists.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sActionCategoryName"),new object[] {"EnableAlpha","DirectlyShowTuneColors","Zoom","AutoUpdate","OutliersVisible","AutoStart","AutoStop","DisplayAutoStart","DisplayAutoStop","ClipYValues","FixedOffset","CoupleCalculationAndDisplay","Order","DoCovariance","Iterations","OnNewCorner","OnIteration","OnCalculated","OnCalculationError","OnGetTicks","SmoothPoints","InterpolationMethod","AveragingMethod","AveragingDirection","AveragingRangeMethod","ClipToData","MouseDrag","SnapToSeriesValues","StartMovingKeys","SnappedSeries","OnMarkerMoving","OnMarkerMoved","HoverGrips","StartFreeFloatingMovingKeys"});
    // Localizable category for captions, titles and rubrics on any component that publishes these
    // names.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sLocalizableCategoryName"),new object[] {"OtherBtnCaption","DialogTitle","Title","Rubrics","Captions"});
    // Layout category for alignment, positioning, axis coupling (MasterAxis, IsSlaveAxis, XAxis,
    // YAxis), legend arrangement and bar geometry. Several of these names repeat entries from the
    // visual list.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sLayoutCategoryName"),new object[] {"TextAlign","Angle","AutoTickParts","EndRounding","ExtraDigits","LabelDistanceFactor","CaptionHorizontalOnVerticalAxis","IsSlaveAxis","LabelPart","MajorTickPart","TickPart","Position","Scaling","MasterAxis","Twisted","XAxis","YAxis","Elliptical","IncludeInLegend","CaptionAlignment","BarsHorizontal","Depth3D","ClassesDistance","LabelFormat","LabelPosition","LabelSize","LabelVertical","OverlayStyle","BarWidth","IndicatorLength","ShadowsSameColorAsFill","DistanceItemCaption","DistanceBetweenLines","DistanceBetweenColumns","DistanceToBorder","CornerRounding","ItemHeight","ItemWidth","Columns","Rows","ItemsOrder","ClipToData","ArrowAngle","ArrowLength","ArrowDeltaX","ArrowDeltaY","BentLength","ItemsOrderList","DrawBandTo","MergeLegendItemWith"});
    // Axis-only input properties. Names as general as Start and Stop are tied to TRtAxis here, so
    // the same names on other classes are not filed under Input by this call.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sInputCategoryName"),RtAxis.TRtAxis.__n2f34016d960409302804c5d7.__nb235c1e93c71e7796b98d39c,new string[] {"MovingSlitIncrement","MovingSlitWidth","MaxForExtraExponent","MinForExtraExponent","SlaveSlope","SlaveOffset","Start","Stop","LogToNormalScalingLevel"});
    // Literal category names such as this one are not resource lookups, so the Object Inspector
    // shows them exactly as written. This list gathers every caption-related property, together
    // with the draw-effect properties already filed under Visual.
    DesignIntf.RegisterPropertiesInCategory("Caption",new object[] {"Caption","CaptionDistanceBefore","CaptionDistanceAfter","CaptionColor","CaptionFont","CaptionVisible","CaptionAlignment","Captions","CaptionVertical","CaptionDeltaX","CharDrawEffect","ItemsDrawEffect","CaptionDrawEffect","NumbersDrawEffect","LabelDrawEffect","CaptionDeltaY","CaptionPosition","CaptionHorizontalOnVerticalAxis"});
    // Custom Distances category collecting spacing and size properties. CaptionDistanceBefore and
    // CaptionDistanceAfter are in the Caption list as well, and most of the others are also in
    // Visual or Layout.
    DesignIntf.RegisterPropertiesInCategory("Distances",new object[] {"CaptionDistanceBefore","CaptionDistanceAfter","DistanceValuesAxis","DistanceAxisLabels","DistanceAxisExtraExponent","DistanceNumbersCaption","DistanceToBorder","DistanceBorderAxisTop","DistanceBorderAxisBottom","DistanceBorderAxisLeft","DistanceBorderAxisRight","DistanceItemCaption","DistanceBetweenLines","DistanceBetweenColumns","DistanceToBorder","CornerRounding","ItemHeight","ItemWidth"});
    // Custom category grouping the axis scaling-part properties, which also appear in the layout
    // list.
    DesignIntf.RegisterPropertiesInCategory("Scaling Parts",new object[] {"LabelDistanceFactor","LabelPart","MajorTickPart","TickPart","AutoTickParts"});
    // Custom Grid category for the four grid properties, which are also filed under Visual.
    DesignIntf.RegisterPropertiesInCategory("Grid",new object[] {"MajorGridHorizontal","MinorGridHorizontal","MajorGridVertical","MinorGridVertical"});
    // Database category for the two field-name properties that supply rubric and caption text.
    DesignIntf.RegisterPropertiesInCategory(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Design.Units.DesignIntf), "Borland.Vcl.Design.DesignIntf:sDatabaseCategoryName"),new object[] {"RubricsField","CaptionsField"});
}
/// <summary>
/// Empty, and called only from the class constructor, so it runs once after all dependent units are
/// initialized.
/// </summary>
public static  void Initialize() { 
}
}
}
