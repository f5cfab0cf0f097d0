/*
 * Registers design-time editors for components such as TRtGraph2D, TRtAxis, TRtSeries and
 * TRtLegend with the VCL designer, and holds a named Win32 mutex for the life of the process.
 * Register pairs property types, component classes and property names with property editor
 * classes, then attaches component editors to five component classes. The static constructor first
 * hooks process exit to Finalization and then calls Initialization, so the mutex exists before any
 * static member is first used and its handle is closed when the process ends. EditorTypes only
 * declares fields typed by the editor classes.
 */
using System;using System.ComponentModel;using Borland.Delphi;using Borland.Delphi.Units;using Borland.Vcl;using Borland.Vcl.Units;using Borland.Vcl.Design.Units;
namespace RtDesign.Units{
#region Interface
using RtAreaSettingsFm;using RtAreaStylesCombo;using RtAreaStylesList;
using RtArrowSettings;using RtAxis;using RtBars;using RtCaptionEdit;using RtCaptionEditor;using RtColorPicker;using RtDashStylesCombo;
using RtDashStylesList;using RtDateTime;using RtDoubleArrayEditor;using RtDrawing;using RtFitting;using RtFloatEdit;using RtFontDialog;
using RtGradientSettingsFm;using RtGraph2D;using RtGraphDesigner;using RtGraphEdit;using RtInterpolationCalculations;using RtLegend;
using RtLegendOrder;using RtLineSettingsFm;using RtMarkers;using RtMovingAverage;using RtPointSymbolSettingsFm;using RtPointSymbolsCombo;
using RtPointSymbolsList;using RtPropertyLink;using RtPropertyTree;using RtRichLabel;using RtSeries;using RtSimpleLineSettingsFm;
using RtStringFunctions;using RtStringListEditor;using RtStyles;using RtTuneColors;using RtTuneColorsDialog;using RtVectors;using RtVectorsEditor;
#endregion

/// <summary>
/// The runtime runs this static constructor once, before the first access to Register,
/// Initialization, Finalization or Mutex. So the exit handler and the mutex are in place before
/// Register runs. Even a direct call to Finalization first triggers Initialization.
/// </summary>
public sealed class RtDesign{static RtDesign(){AppDomain.CurrentDomain.ProcessExit+=delegate(object sender,EventArgs e){Finalization();};Initialization();}
/// <summary>
/// Delphi design packages expose Register as the entry point the IDE calls on load. Each
/// RegisterPropertyEditor call takes the property type, the component class, the property name and
/// the editor class. A null class applies the editor to that type on any component. An empty name
/// applies it to every property of that type.
/// </summary>
public static void Register(){
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtPropertyLink.TRtPropertyLinks),null,"",TRtPropLinkEditor.MetaClass.Instance);
// Double is far too broad to register globally, so every real-valued editor here is tied to one
// named property of one class. Value gets the three-state editor, while MinValue and MaxValue get
// the real-or-date-time editor also used for series and axis bounds.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtFloatEdit.TRtDoubleEdit.MetaClass.Instance,"Value",TRtReal3StateProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtFloatEdit.TRtDoubleEdit.MetaClass.Instance,"MinValue",TRtRealOrDateTimeProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtFloatEdit.TRtDoubleEdit.MetaClass.Instance,"MaxValue",TRtRealOrDateTimeProperty.MetaClass.Instance);
// The calculation and display start and stop bounds of a series can hold either plain reals or
// date-time values, so they share the TRtRealOrDateTimeProperty editor with the axis Start and
// Stop below.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtSeries.TRtSeries.MetaClass.Instance,"CalculationStart",TRtRealOrDateTimeProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtSeries.TRtSeries.MetaClass.Instance,"CalculationStop",TRtRealOrDateTimeProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtSeries.TRtSeries.MetaClass.Instance,"DisplayStart",TRtRealOrDateTimeProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtSeries.TRtSeries.MetaClass.Instance,"DisplayStop",TRtRealOrDateTimeProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtAxis.TRtAxis.MetaClass.Instance,"Start",TRtRealOrDateTimeProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtAxis.TRtAxis.MetaClass.Instance,"Stop",TRtRealOrDateTimeProperty.MetaClass.Instance);
// MovingSlitWidth and MovingSlitIncrement measure a span rather than a point on the axis, so they
// get the time-span editor instead of the date-time one.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtAxis.TRtAxis.MetaClass.Instance,"MovingSlitWidth",TRtRealOrTimeSpanProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double),RtAxis.TRtAxis.MetaClass.Instance,"MovingSlitIncrement",TRtRealOrTimeSpanProperty.MetaClass.Instance);
// From here, editors are registered by type alone, with a null class and empty name. Every
// property of DashStyle, TRtColor, TRtPointSymbol and the other listed types uses the given editor
// wherever it appears.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(System.Drawing.Drawing2D.DashStyle),null,"",TRtDashStyleEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtGDI.TRtColor),null,"",TRtColorEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtDrawing.TRtPointSymbol),null,"",TRtPointSymbolEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtGDI.TRtAreaStyle),null,"",TRtAreaStyleEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtRichLabel.TRtRichCaption),null,"",TRtRichCaptionEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtRichLabel.TRtContentAlignment),null,"",TRtContentAlignmentEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtArrowSettings),null,"",TRtArrowSettingsEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtAxisArrowPoint),null,"",TRtAxisArrowEditor.MetaClass.Instance);
// TStrings is generic, so the caption-list editor is limited to Rubrics on TRtAxis and Captions on
// TRtBars. Other TStrings properties keep whatever editor the designer otherwise picks.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Borland.Vcl.TStrings),RtAxis.TRtAxis.MetaClass.Instance,"Rubrics",TRtCaptionListEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Borland.Vcl.TStrings),RtBars.TRtBars.MetaClass.Instance,"Captions",TRtCaptionListEditor.MetaClass.Instance);
// MergeLegendItemWith on TRtSeries and DrawBandTo on TRtLineSeries each refer to a component of
// the owning class's own type. They are the only two properties given TRtNotMeComponentsProperty.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtSeries.TRtSeries),RtSeries.TRtSeries.MetaClass.Instance,"MergeLegendItemWith",TRtNotMeComponentsProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtSeries.TRtLineSeries),RtSeries.TRtLineSeries.MetaClass.Instance,"DrawBandTo",TRtNotMeComponentsProperty.MetaClass.Instance);
// Each enumeration type from here through TRtXHairCaptionPosition gets TRtNotSortedEnum for all
// its properties on any component.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxisScaling),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtBars.TRtBarStyle),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtBars.TRtBarLabelPosition),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtInterpolationCalculations.TRtInterpolationMethod),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtMovingAverage.TRtAveragingMethod),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtMovingAverage.TRtAveragingDirection),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtMovingAverage.TRtAveragingRangeMethod),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtRichLabel.TRtTextRenderingHint),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtGradientStyle),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtRichLabel.TRtContentAlignment),null,"",TRtNotSortedEnum.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtMarkers.TRtXHairCaptionPosition),null,"",TRtNotSortedEnum.MetaClass.Instance);
// The area, gradient, line and point-symbol settings types each get their own dedicated editor
// class, registered by type for every component that exposes them.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtAreaSettings),null,"",TRtAreaSettingsEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtGradientSettings),null,"",TRtGradientSettingsEditor.MetaClass.Instance);
// All these properties have type TRtAxis, but they are split by class and name. MasterAxis on an
// axis gets TRtMasterAxisProperty. PrimaryXAxis and XAxis on graphs, series and TRtMovable get
// TRtXAxisProperty, and the Y counterparts get TRtYAxisProperty.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtAxis.TRtAxis.MetaClass.Instance,"MasterAxis",TRtMasterAxisProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtGraph2D.TRtGraph2D.MetaClass.Instance,"PrimaryXAxis",TRtXAxisProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtGraph2D.TRtGraph2D.MetaClass.Instance,"PrimaryYAxis",TRtYAxisProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtSeries.TRtSeries.MetaClass.Instance,"XAxis",TRtXAxisProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtSeries.TRtSeries.MetaClass.Instance,"YAxis",TRtYAxisProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtMarkers.TRtMovable.MetaClass.Instance,"XAxis",TRtXAxisProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtAxis.TRtAxis),RtMarkers.TRtMovable.MetaClass.Instance,"YAxis",TRtYAxisProperty.MetaClass.Instance);
// TRtCustomDoubleVector is registered by type, so the editor also covers properties typed as its
// descendants.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtVectors.TRtCustomDoubleVector),null,"",TRtDoubleVectorProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtRichLabel.TRtFont),null,"",TRtFontProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtSimpleLineSettings),null,"",TRtSimpleLineSettingsEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtLineSettings),null,"",TRtLineSettingsEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(RtStyles.TRtPointSymbolSettings),null,"",TRtPointSymbolSettingsEditor.MetaClass.Instance);
// The empty name means every Double[] property of TRtFittedLine uses TRtVariablesPropEditor.
// Double[] properties on other classes are unaffected.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Double[]),RtFitting.TRtFittedLine.MetaClass.Instance,"",TRtVariablesPropEditor.MetaClass.Instance);
// Only ItemsOrderList on TRtLegend gets the legend-order editor. Other TStrings properties of the
// legend are not matched by this registration.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(Borland.Vcl.TStrings),RtLegend.TRtLegend.MetaClass.Instance,"ItemsOrderList",TRtLegendOrderPropEditor.MetaClass.Instance);
// These string properties name a data field. DataField on TRtDoubleVector uses
// TRtNumberFieldProperty, while RubricsField on TRtAxis and CaptionsField on TRtBars use
// TRtFieldProperty.
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(String),RtVectors.TRtDoubleVector.MetaClass.Instance,"DataField",TRtNumberFieldProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(String),RtAxis.TRtAxis.MetaClass.Instance,"RubricsField",TRtFieldProperty.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterPropertyEditor(typeof(String),RtBars.TRtBars.MetaClass.Instance,"CaptionsField",TRtFieldProperty.MetaClass.Instance);
// Component editors apply to the whole component rather than to one property. Each of these five
// classes is paired with exactly one editor class.
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(RtGraph2D.TRtGraph2D.MetaClass.Instance,TRtGraphEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(RtAxis.TRtAxis.MetaClass.Instance,TRtAxisEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(RtLegend.TRtLegend.MetaClass.Instance,TRtLegendEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(RtSeries.TRtSeries.MetaClass.Instance,TRtSeriesEditor.MetaClass.Instance);
Borland.Vcl.Design.Units.DesignIntf.RegisterComponentEditor(RtVectors.TRtDoubleVector.MetaClass.Instance,TRtVectorsEditor.MetaClass.Instance);}

/// <summary>
/// Holds one private field per editor class, each field named exactly after its type. It covers the
/// editors passed to Register and also TRtRealFieldType, which Register does not pass.
/// </summary>
private sealed class EditorTypes{
private TRtPropLinkEditor TRtPropLinkEditor;
private TRtRealOrDateTimeProperty TRtRealOrDateTimeProperty;
private TRtRealOrTimeSpanProperty TRtRealOrTimeSpanProperty;
private TRtRealFieldType TRtRealFieldType;
private TRtReal3StateProperty TRtReal3StateProperty;
private TRtColorEditor TRtColorEditor;
private TRtDashStyleEditor TRtDashStyleEditor;
private TRtAreaStyleEditor TRtAreaStyleEditor;
private TRtPointSymbolEditor TRtPointSymbolEditor;
private TRtRichCaptionEditor TRtRichCaptionEditor;
private TRtContentAlignmentEditor TRtContentAlignmentEditor;
private TRtArrowSettingsEditor TRtArrowSettingsEditor;
private TRtAxisArrowEditor TRtAxisArrowEditor;
private TRtAreaSettingsEditor TRtAreaSettingsEditor;
private TRtGradientSettingsEditor TRtGradientSettingsEditor;
private TRtSimpleLineSettingsEditor TRtSimpleLineSettingsEditor;
private TRtLineSettingsEditor TRtLineSettingsEditor;
private TRtPointSymbolSettingsEditor TRtPointSymbolSettingsEditor;
private TRtCaptionListEditor TRtCaptionListEditor;
private TRtNotSortedEnum TRtNotSortedEnum;
private TRtMasterAxisProperty TRtMasterAxisProperty;
private TRtXAxisProperty TRtXAxisProperty;
private TRtYAxisProperty TRtYAxisProperty;
private TRtNotMeComponentsProperty TRtNotMeComponentsProperty;
private TRtDoubleVectorProperty TRtDoubleVectorProperty;
private TRtFontProperty TRtFontProperty;
private TRtVariablesPropEditor TRtVariablesPropEditor;
private TRtLegendOrderPropEditor TRtLegendOrderPropEditor;
private TRtFieldProperty TRtFieldProperty;
private TRtNumberFieldProperty TRtNumberFieldProperty;
private TRtGraphEditor TRtGraphEditor;
private TRtAxisEditor TRtAxisEditor;
private TRtLegendEditor TRtLegendEditor;
private TRtSeriesEditor TRtSeriesEditor;
private TRtVectorsEditor TRtVectorsEditor;}
#region Finalization
/// <summary>
/// This runs from the ProcessExit handler set up in the static constructor. It closes the handle
/// stored in Mutex and does not reset the field.
/// </summary>
public static void Finalization(){Windows.CloseHandle(Mutex);}
#endregion
#region Initialization
/// <summary>
/// CreateMutex is called with no security attributes (IntPtr.Zero) and without taking initial
/// ownership (false). If a mutex with this name already exists, Win32 returns a handle to that
/// existing object instead of creating a new one.
/// </summary>
public static void Initialization(){Mutex = Windows.CreateMutex(IntPtr.Zero,false,"Ms990469566");}
#endregion
#region Variables
/// <summary>
/// Holds the Win32 handle returned by CreateMutex as an int. While this handle stays open, the
/// named object exists and other code can open it by name.
/// </summary>
internal static int Mutex;
#endregion
}}
