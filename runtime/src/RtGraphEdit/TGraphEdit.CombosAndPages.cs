/*
 * Fills the graph editor's lists, combo boxes and settings tabs from a 2D graph and builds an
 * editor page for each graph and legend. UpdateCombos gathers axes and series from the root graph
 * and its child graphs, sizes the axes list grid and selects the primary X axis and first series.
 * In designer mode it also scans every open form and data module for vectors and series. Graph
 * frames are named "GraphFrame" and legend frames "LegendEdit"; UpdateCombos, UpdateLegends and
 * SetActivPage find them on the tab pages by those names. A nested class records TGraphEdit's type
 * handle and builds instances through its overrides.
 */
using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtGraph2D;
using RtAxis;
using RtSeries;
using RtLegend;
using RtFloatEdit;
using RtCaptionEdit;
using RtGraphFrame;
using RtRichLabel;
using RtLegendEdit;
using RtVectors;
namespace RtGraphEdit
{
public partial class TGraphEdit : TForm
{
  /// <summary>
  /// Rebuilds every list from scratch, so each Clear runs before refilling and no duplicates carry
  /// over from an earlier call.
  /// </summary>
  protected internal void UpdateCombos()
  {
    int i;
    RtGraph2D.TRtGraph2D vGraph;
    TControl vControl;
    int vRows;
    int vColumns;
    this.AxesList.Items.Clear();
    vGraph = this.FGraph;
    // For a coupled graph, the parent of the primary X axis becomes the root. Axes and series of
    // the whole coupled group are then listed, not only those of this graph.
    if (this.FGraph.IsCoupledGraph)
      vGraph = this.FGraph.PrimaryXAxis.Parent as TRtGraph2D;
    AddAxisItems(this, vGraph);
    if (vGraph.HasChildGraphs)
    {
      for (i = 0; i <= vGraph.FChildGraphs.Count - 1; i++)
        AddAxisItems(this, vGraph.FChildGraphs[i] as TRtGraph2D);
    }
    // Appends the primary X axis if it is not among the scanned controls, so the IndexOfObject
    // used for selection below finds it.
    if (this.AxesList.Items.IndexOfObject(this.FGraph.PrimaryXAxis) < 0)
    {
      this.AxesList.Items.AddObject("A", this.FGraph.PrimaryXAxis);
    }
    // Grid layout: 2 columns up to 4 axes, else 3. Rows are rounded up and capped at 4. For
    // example, 5 axes give 3 columns and 5/3 = 1 remainder 2, so 2 rows. 14 axes give 5 rows,
    // capped to 4.
    vColumns = 2;
    if (this.AxesList.Items.Count > 4)
    {
      vColumns = 3;
    }
    vRows = this.AxesList.Items.Count / vColumns;
    if (this.AxesList.Items.Count % vColumns > 0)
      vRows++;
    if (vRows > 4)
      vRows = 4;
    this.AxesList.Columns = vColumns;
    this.AxesList.Height = vRows * this.AxesList.ItemHeight + 60;
    // Final height adds 6 pixels to the rows. The label below and the top panel are then moved to
    // follow the list.
    this.AxesList.Height = vRows * this.AxesList.ItemHeight + 6;
    this.AxAlterLab.Top = this.AxesList.Top + this.AxesList.Height + 8;
    this.AxisTopPanel.Height = this.AxAlterLab.Top + 25;
    this.AxesList.ItemIndex = this.AxesList.Items.IndexOfObject(this.FGraph.PrimaryXAxis);
    this.AxesList.set_Selected(this.AxesList.ItemIndex, true);
    this.AxesListClick(this);
    // Axis assignment combos are split by orientation: horizontal axes go to the X combo and the
    // others to the Y combo.
    if (this.FAsDesigner)
    {
      this.AssXCombo.Items.Clear();
      this.AssYCombo.Items.Clear();
      for (i = 0; i <= this.AxesList.Count - 1; i++)
      {
        RtAxis.TRtAxis vAxis = this.AxesList.Items.get_Objects(i) as TRtAxis;
        if (vAxis.Horizontal)
        {
          this.AssXCombo.Items.AddObject("A", this.AxesList.Items.get_Objects(i));
        }
        else
        {
          this.AssYCombo.Items.AddObject("A", this.AxesList.Items.get_Objects(i));
        }
      }
      this.AssXDataCombo.Items.Clear();
      this.AssYDataCombo.Items.Clear();
      this.AssWeightCombo.Items.Clear();
      this.AssRadiusCombo.Items.Clear();
      this.AssArrowXCombo.Items.Clear();
      this.AssArrowYCombo.Items.Clear();
      this.AssOpenCombo.Items.Clear();
      this.AssHighCombo.Items.Clear();
      this.AssLowCombo.Items.Clear();
      this.AssCloseCombo.Items.Clear();
      this.AssErrXPlusCombo.Items.Clear();
      this.AssErrXMinusCombo.Items.Clear();
      this.AssErrYPlusCombo.Items.Clear();
      this.AssErrYMinusCombo.Items.Clear();
      // X data starts with "(None)" and "(Index)", weight with "(None)" alone. AddVectorItems then
      // appends the same vectors to both.
      this.AssXDataCombo.Items.AddObject("(None)", null);
      this.AssXDataCombo.Items.AddObject("(Index)", null);
      this.AssWeightCombo.Items.AddObject("(None)", null);
      for (i = 0; i <= Borland.Vcl.Units.Forms.Screen.CustomFormCount - 1; i++)
        AddVectorItems(this, Borland.Vcl.Units.Forms.Screen.get_CustomForms(i));
      for (i = 0; i <= Borland.Vcl.Units.Forms.Screen.DataModuleCount - 1; i++)
        AddVectorItems(this, Borland.Vcl.Units.Forms.Screen.get_DataModules(i));
      // Y data takes its items from the X data combo, so it also offers "(Index)". The remaining
      // data combos take theirs from the weight combo and offer only "(None)" plus vectors.
      this.AssYDataCombo.Items = this.AssXDataCombo.Items;
      this.AssRadiusCombo.Items = this.AssWeightCombo.Items;
      this.AssArrowXCombo.Items = this.AssWeightCombo.Items;
      this.AssArrowYCombo.Items = this.AssWeightCombo.Items;
      this.AssOpenCombo.Items = this.AssWeightCombo.Items;
      this.AssHighCombo.Items = this.AssWeightCombo.Items;
      this.AssLowCombo.Items = this.AssWeightCombo.Items;
      this.AssCloseCombo.Items = this.AssWeightCombo.Items;
      this.AssErrXPlusCombo.Items = this.AssWeightCombo.Items;
      this.AssErrXMinusCombo.Items = this.AssWeightCombo.Items;
      this.AssErrYPlusCombo.Items = this.AssWeightCombo.Items;
      this.AssErrYMinusCombo.Items = this.AssWeightCombo.Items;
    }
    this.SeriesListBox.Items.Clear();
    // Child graph series are inserted at the top after the root's, so they are listed ahead of the
    // root graph's series.
    AddGraphSeriesItems(this, vGraph);
    if (vGraph.HasChildGraphs)
    {
      for (i = 0; i <= vGraph.FChildGraphs.Count - 1; i++)
        AddGraphSeriesItems(this, vGraph.FChildGraphs[i] as TRtGraph2D);
    }
    // In designer mode, series on any open form or data module are also listed. AddSeriesItems
    // skips those already present.
    if (this.FAsDesigner)
    {
      for (i = 0; i <= Borland.Vcl.Units.Forms.Screen.CustomFormCount - 1; i++)
        AddSeriesItems(this, Borland.Vcl.Units.Forms.Screen.get_CustomForms(i));
      for (i = 0; i <= Borland.Vcl.Units.Forms.Screen.DataModuleCount - 1; i++)
        AddSeriesItems(this, Borland.Vcl.Units.Forms.Screen.get_DataModules(i));
    }
    // With no series, the list keeps no selection and SeriesListBoxClick is not called.
    if (this.SeriesListBox.Items.Count > 0)
    {
      this.TestSeriesItemHeight();
      this.SeriesListBox.ItemIndex = 0;
      this.SeriesListBoxClick(this);
    }
    // Each graph page's frame refreshes its own combos, since its axis choices depend on the lists
    // just rebuilt.
    for (i = 0; i <= this.SettingsTab.PageCount - 1; i++)
    {
      vControl = this.SettingsTab.get_Pages(i).FindChildControl("GraphFrame");
      if (vControl != null)
      {
        (vControl as TGraphFrame).UpdateCombos();
      }
    }
  }
  
  /// <summary>
  /// Appends a tab page holding a legend editor frame bound to ALegend. The page goes at the end of
  /// SettingsTab.
  /// </summary>
  protected internal void AddLegendPage(TRtLegend ALegend)
  {
    RtLegendEdit.TLegendFrame vFrame;
    int i;
    TTabSheet vPage = new TTabSheet(this);
    vPage.Caption = ALegend.CaptionAsString();
    vFrame = new TLegendFrame(vPage);
    // The frame takes the main form's font when there is one, capped at 9 points so the frame
    // layout keeps fitting.
    if (Borland.Vcl.Units.Forms.Application.MainForm != null)
      vFrame.Font = Borland.Vcl.Units.Forms.Application.MainForm.Font;
    if (vFrame.Font.Size > 9)
      vFrame.Font.Size = 9;
    // Scroll boxes, panels and group boxes use their parent's background, so the tab sheet's
    // background shows through.
    for (i = 0; i <= TComponentHelper.get_ComponentCount(vFrame) - 1; i++)
    {
      if (TComponentHelper.get_Components(vFrame, i) is TScrollBox)
        (TComponentHelper.get_Components(vFrame, i) as TScrollBox).ParentBackground = true;
      if (TComponentHelper.get_Components(vFrame, i) is TPanel)
        (TComponentHelper.get_Components(vFrame, i) as TPanel).ParentBackground = true;
      if (TComponentHelper.get_Components(vFrame, i) is TGroupBox)
        (TComponentHelper.get_Components(vFrame, i) as TGroupBox).ParentBackground = true;
    }
    vFrame.MoveSeriesToolBar.Images = ButtonImages;
    vFrame.TitleEdit.set_OnEnter(new TNotifyEvent(this.CaptionEditSelectionChange));
    vFrame.TitleEdit.set_OnSelectionChange(new TNotifyEvent(this.CaptionEditSelectionChange));
    vFrame.SeriesListBox.OnDrawItem = this.SeriesItemDraw;
    vFrame.Legend = ALegend;
    vFrame.Parent = vPage;
    vFrame.Align = TAlign.alClient;
    // UpdateLegends and SetActivPage look this frame up by this name.
    vFrame.Name = "LegendEdit";
    vFrame.FUndoStack = FUndoStack;
    vPage.PageControl = this.SettingsTab;
  }
  
  /// <summary>
  /// Creates a tab page with a graph editor frame for AGraph. The caption is the graph's own only
  /// when several graphs are involved, otherwise "Graph".
  /// </summary>
  protected internal void AddGraphPage(RtGraph2D.TRtGraph2D AGraph)
  {
    RtGraphFrame.TGraphFrame vFrame;
    int j;
    int i;
    TTabSheet vPage;
    int vIndex0;
    vPage = new TTabSheet(this);
    if (this.FGraph.HasChildGraphs || this.FGraph.IsCoupledGraph)
    {
      vPage.Caption = AGraph.CaptionAsString();
    }
    else
      vPage.Caption = "Graph";
    vFrame = new TGraphFrame(vPage);
    if (Borland.Vcl.Units.Forms.Application.MainForm != null)
      vFrame.Font = Borland.Vcl.Units.Forms.Application.MainForm.Font;
    if (vFrame.Font.Size > 9)
      vFrame.Font.Size = 9;
    for (j = 0; j <= TComponentHelper.get_ComponentCount(vFrame) - 1; j++)
    {
      if (TComponentHelper.get_Components(vFrame, j) is TScrollBox)
        (TComponentHelper.get_Components(vFrame, j) as TScrollBox).ParentBackground = true;
      if (TComponentHelper.get_Components(vFrame, j) is TPanel)
        (TComponentHelper.get_Components(vFrame, j) as TPanel).ParentBackground = true;
      if (TComponentHelper.get_Components(vFrame, j) is TGroupBox)
        (TComponentHelper.get_Components(vFrame, j) as TGroupBox).ParentBackground = true;
      // Numeric up-down controls get the height of the title colour picker.
      if (TComponentHelper.get_Components(vFrame, j) is TRtNumericUpDn)
        (TComponentHelper.get_Components(vFrame, j) as TRtNumericUpDn).Height = vFrame.TitleColorPick.Height;
    }
    // Zoom/pan options are shown only when enabled, and smoothing mode only in designer mode.
    vFrame.ZoomPanGroup.Visible = this.FZoomScrollPanningOptions;
    vFrame.SmoothingModeLab.Visible = this.FAsDesigner;
    vFrame.SmoothingModeCombo.Visible = this.FAsDesigner;
    vFrame.TitleEdit.set_OnEnter(new TNotifyEvent(this.CaptionEditSelectionChange));
    vFrame.TitleEdit.set_OnSelectionChange(new TNotifyEvent(this.CaptionEditSelectionChange));
    vFrame.PrimaryXCombo.OnDrawItem = this.AxisItemDraw;
    vFrame.PrimaryYCombo.OnDrawItem = this.AxisItemDraw;
    vFrame.FUndoStack = FUndoStack;
    vFrame.Graph = AGraph;
    vFrame.Parent = vPage;
    vFrame.Align = TAlign.alClient;
    vFrame.Name = "GraphFrame";
    // Finds the Axes page's index so the new page can be placed right before it. For example, if
    // AxesPage is at index 1, the new page takes index 1 and AxesPage moves to 2. Further graph
    // pages keep being inserted before it, in the order added. If the Axes page is absent, the
    // page stays at the end.
    vIndex0 = -1;
    for (i = 0; i <= this.SettingsTab.PageCount - 1; i++)
    {
      if (this.SettingsTab.get_Pages(i) == this.AxesPage)
      {
        vIndex0 = i;
        break;
      }
    }
    vPage.PageControl = this.SettingsTab;
    if (vIndex0 >= 0)
    {
      vPage.PageIndex = vIndex0;
    }
  }
  
  /// <summary>
  /// Fills the font combo, when present, with the name of each installed font family. The
  /// collection is disposed afterwards.
  /// </summary>
  public TGraphEdit(Component AOwner) : base(AOwner)
  {
    this.FSelectedEdit = null;
    if (this.FontsCombo != null)
    {
      int i;
      this.FontsCombo.Items.Clear();
      InstalledFontCollection vFonts = new InstalledFontCollection();
      int vLast = vFonts.Families.Length - 1;
      for (i = 0; i <= vLast; i++)
        this.FontsCombo.Items.Add(vFonts.Families[i].Name);
      vFonts.Dispose();
    }
  }
  
  /// <summary>
  /// Repaints whichever series list is visible: the Series page's own list, or the legend frame's
  /// list on the active page. With any other page active, FindChildControl finds nothing and no
  /// repaint happens.
  /// </summary>
  public void UpdateLegends()
  {
    if (this.SettingsTab.ActivePage == this.SeriesPage)
    {
      this.SeriesListBox.Invalidate();
    }
    else
    {
      TControl vControl;
      vControl = this.SettingsTab.ActivePage.FindChildControl("LegendEdit");
      if (vControl != null)
      {
        (vControl as TLegendFrame).SeriesListBox.Invalidate();
      }
    }
  }
  
  /// <summary>
  /// Shows the page that edits Target and selects Target in it. The type checks are independent, so
  /// a target matching none of them changes nothing.
  /// </summary>
  public void SetActivPage(Component Target)
  {
    TControl vControl;
    int i;
    if (Target is RtAxis.TRtAxis)
    {
      // Clears the existing selection first, so only the target axis ends up selected.
      this.AxesList.ClearSelection();
      this.AxesList.ItemIndex = this.AxesList.Items.IndexOfObject(Target);
      this.AxesList.set_Selected(this.AxesList.ItemIndex, true);
      this.AxesListClick(this);
      this.SettingsTab.ActivePage = this.AxesPage;
    }
    if (Target is RtGraph2D.TRtGraph2D)
    {
      for (i = 0; i <= this.SettingsTab.PageCount - 1; i++)
      {
        vControl = this.SettingsTab.get_Pages(i).FindChildControl("GraphFrame");
        if (vControl is TGraphFrame)
        {
          TGraphFrame vGraphFrame = (TGraphFrame)(object)vControl;
          if (System.Object.Equals(vGraphFrame.Graph, Target))
          {
            this.SettingsTab.ActivePage = this.SettingsTab.get_Pages(i);
            break;
          }
        }
      }
    }
    if (Target is TRtLegend)
    {
      for (i = 0; i <= this.SettingsTab.PageCount - 1; i++)
      {
        vControl = this.SettingsTab.get_Pages(i).FindChildControl("LegendEdit");
        if (vControl is TLegendFrame)
        {
          TLegendFrame vLegendFrame = (TLegendFrame)(object)vControl;
          if (System.Object.Equals(vLegendFrame.Legend, Target))
          {
            this.SettingsTab.ActivePage = this.SettingsTab.get_Pages(i);
            break;
          }
        }
      }
      // Called explicitly so the tab-change handling runs for the legend page just activated.
      this.SettingsTabChange(this);
    }
    if (Target is TRtSeries)
    {
      this.SettingsTab.ActivePage = this.SeriesPage;
      // Selection is cleared before the target is looked up. A series not in the list leaves the
      // index at -1.
      this.SeriesListBox.ItemIndex = -1;
      this.SeriesListBox.ItemIndex = this.SeriesListBox.Items.IndexOfObject(Target);
      this.SeriesListBoxClick(this);
    }
  }

  /// <summary>
  /// Passes straight to the base constructor. Unlike the one-argument constructor, it does not fill
  /// the font combo.
  /// </summary>
  [TIdentifier("CreateNew")]
  public TGraphEdit(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.CreateNewUnnamedParameter2))] TCustomForm.CreateNewUnnamedParameter2 a)
    : base(AOwner, Dummy, a)
  {
  }

  public TGraphEdit(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a)
    : base(AOwner, Dummy, a)
  {
  }

  /// <summary>
  /// Holds one static instance whose parent is the base type's static instance. Its overrides
  /// create TGraphEdit objects with either constructor signature.
  /// </summary>
  public class __n31f0c02c6d16ba3472a1123c : TForm.__n5b1e0a34e8ae09a62a0eb5a3
  {
    public static new __n31f0c02c6d16ba3472a1123c __nb235c1e93c71e7796b98d39c = new __n31f0c02c6d16ba3472a1123c();

    public __n31f0c02c6d16ba3472a1123c()
    {
      FInstanceTypeHandle = typeof(TGraphEdit).TypeHandle;
      FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
    }

    public override object __n44d8890f883820620ec58307(Component AOwner)
    {
      return new TGraphEdit(AOwner);
    }

    public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a)
    {
      return new TGraphEdit(AOwner, Dummy, a);
    }
  }
  
  /// <summary>
  /// Reading returns the field directly. Writing goes through SetGraph, and each option property
  /// below follows the same pattern with its own setter.
  /// </summary>
  [Browsable(false)]
  public RtGraph2D.TRtGraph2D Graph
  {
    get
    {
      return FGraph;
    }
    set
    {
      SetGraph(value);
    }
  }
  
  [Browsable(false)]
  public bool AsDesigner
  {
    get
    {
      return FAsDesigner;
    }
    set
    {
      SetAsDesigner(value);
    }
  }
  
  [Browsable(false)]
  public bool ExtendedAxisOptions
  {
    get
    {
      return FExtendedAxisOptions;
    }
    set
    {
      SetExtendedAxisOptions(value);
    }
  }
  
  [Browsable(false)]
  public bool ExtendedBarLabelOptions
  {
    get
    {
      return FExtendedBarLabelOptions;
    }
    set
    {
      SetExtendedBarLabelOptions(value);
    }
  }
  
  [Browsable(false)]
  public bool InteractiveCalculationRanges
  {
    get
    {
      return FInteractiveCalculationRanges;
    }
    set
    {
      SetInteractiveCalculationRanges(value);
    }
  }
  
  [Browsable(false)]
  public bool ShowFitCovariance
  {
    get
    {
      return FShowFitCovariance;
    }
    set
    {
      SetShowFitCovariance(value);
    }
  }
  
  [Browsable(false)]
  public bool ShowOutliersSupport
  {
    get
    {
      return FShowOutliersSupport;
    }
    set
    {
      SetShowOutliersSupport(value);
    }
  }
  
  [Browsable(false)]
  public bool ZoomScrollPanningOptions
  {
    get
    {
      return FZoomScrollPanningOptions;
    }
    set
    {
      SetZoomScrollPanningOptions(value);
    }
  }

  /// <summary>
  /// Adds every double vector component of FromForm to the X data and weight combos, keeping the
  /// component as the item object. Vectors on the graph's owner are listed by bare name. Others are
  /// prefixed with their container's name, e.g. "Module1.Vec1".
  /// </summary>
  private static void AddVectorItems([In] TGraphEdit Self, Component FromForm)
  {
    int i;
    string vPrefix;
    if (System.Object.Equals(FromForm, TComponentHelper.get_Owner(Self.Graph)))
    {
      vPrefix = "";
    }
    else
      vPrefix = TComponentHelper.get_Name(FromForm) + ".";
    for (i = 0; i <= TComponentHelper.get_ComponentCount(FromForm) - 1; i++)
    {
      if (TComponentHelper.get_Components(FromForm, i) is TRtCustomDoubleVector)
      {
        Self.AssXDataCombo.Items.AddObject(vPrefix + TComponentHelper.get_Name(TComponentHelper.get_Components(FromForm, i)), TComponentHelper.get_Components(FromForm, i));
        Self.AssWeightCombo.Items.AddObject(vPrefix + TComponentHelper.get_Name(TComponentHelper.get_Components(FromForm, i)), TComponentHelper.get_Components(FromForm, i));
      }
    }
  }
  
  /// <summary>
  /// Appends series components of FromForm not yet listed. The X and Y axes of each are added to
  /// the assignment combos if missing, so a series can be reassigned to its current axes.
  /// </summary>
  private static void AddSeriesItems([In] TGraphEdit Self, Component FromForm)
  {
    int i;
    for (i = 0; i <= TComponentHelper.get_ComponentCount(FromForm) - 1; i++)
    {
      if (TComponentHelper.get_Components(FromForm, i) is TRtSeries && Self.SeriesListBox.Items.IndexOfObject(TComponentHelper.get_Components(FromForm, i)) < 0)
      {
        Self.SeriesListBox.Items.AddObject("N", TComponentHelper.get_Components(FromForm, i));
        if (Self.AssXCombo.Items.IndexOfObject((TComponentHelper.get_Components(FromForm, i) as RtSeries.TRtSeries).XAxis) < 0)
        {
          Self.AssXCombo.Items.AddObject("X", (TComponentHelper.get_Components(FromForm, i) as RtSeries.TRtSeries).XAxis);
        }
        if (Self.AssYCombo.Items.IndexOfObject((TComponentHelper.get_Components(FromForm, i) as RtSeries.TRtSeries).YAxis) < 0)
        {
          Self.AssYCombo.Items.AddObject("Y", (TComponentHelper.get_Components(FromForm, i) as RtSeries.TRtSeries).YAxis);
        }
      }
    }
  }
  
  /// <summary>
  /// Lists only axes that are direct child controls of AGraph. Axes nested deeper are not found.
  /// </summary>
  private static void AddAxisItems([In] TGraphEdit Self, RtGraph2D.TRtGraph2D AGraph)
  {
    int i;
    for (i = 0; i <= AGraph.ControlCount - 1; i++)
    {
      if (AGraph.get_Controls(i) is TRtAxis)
      {
        Self.AxesList.Items.AddObject("A", AGraph.get_Controls(i));
      }
    }
  }
  
  /// <summary>
  /// Each related series is inserted at index 0, so they appear in reverse. Related series A, B, C
  /// end up listed as C, B, A. Their axes are added to the X/Y assignment combos when not already
  /// present.
  /// </summary>
  private static void AddGraphSeriesItems([In] TGraphEdit Self, RtGraph2D.TRtGraph2D AGraph)
  {
    int vIndex0;
    for (vIndex0 = 0; vIndex0 <= AGraph.FRelatedSeries.Count - 1; vIndex0++)
    {
      Self.SeriesListBox.Items.InsertObject(0, "S", AGraph.FRelatedSeries[vIndex0]);
      if (Self.AssXCombo.Items.IndexOfObject((AGraph.FRelatedSeries[vIndex0] as RtSeries.TRtSeries).XAxis) < 0)
      {
        Self.AssXCombo.Items.AddObject("X", (AGraph.FRelatedSeries[vIndex0] as RtSeries.TRtSeries).XAxis);
      }
      if (Self.AssYCombo.Items.IndexOfObject((AGraph.FRelatedSeries[vIndex0] as RtSeries.TRtSeries).YAxis) < 0)
      {
        Self.AssYCombo.Items.AddObject("Y", (AGraph.FRelatedSeries[vIndex0] as RtSeries.TRtSeries).YAxis);
      }
    }
  }
}
}
