/*
 * Provides design-time component editors for graph components; each one opens a modal form on the
 * selected component, tells the designer the component changed, and frees the form. Every
 * graph-form Edit follows the same order: create the form, set its caption, designer and graph,
 * pick the page for the component, show it modally, call Designer.Modified, and free the form in a
 * finally block. The legend and series editors reuse the axis editor's single Edit verb but find
 * the owning graph in their own way. The vectors editor hands the component to a separate values
 * form.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtArrowSettings.Units;
using RtAxis;
using RtBaseGraphDesigner;
using RtCaptionEditor.Units;
using RtColorPicker.Units;
using RtGDI.Units;
using RtGraph2D;
using RtGraphDesigner;
using RtGraphDesigner.Units;
using RtLegend;
using RtParseFkt.Units;
using RtSeries;
using RtStringListEditor.Units;
using RtStyles.Units;

namespace RtDesign
{
  [TUnitName("RtDesign")]
  public class TRtGraphEditor : TComponentEditor
  {
    public override void Edit()
    {
      TDsgnGraphEdit lFrm = new TDsgnGraphEdit(null);
      try
      {
        // Component is expected to be a TRtGraph2D; the caption below reads from it before the
        // form is shown.
        TRtGraph2D lGraph = Component as TRtGraph2D;
        lFrm.Caption = "Set properties of: " + lGraph.CaptionAsString();
        lFrm.FormsDesigner = Designer;
        lFrm.Graph = lGraph;
        // Of the editors here, only the whole-graph editor sets this flag, and it sets it to
        // false.
        lFrm.InteractiveCalculationRanges = false;
        lFrm.SetActivPage(lGraph);
        lFrm.ShowModal();
        // This runs after the form closes, whatever the form's result, so the designer always
        // records a change.
        Designer.Modified();
      }
      finally
      {
        // The form is freed even if a step above throws, because nothing else releases it.
        lFrm.Free();
      }
    }

    public override void ExecuteVerb(int Index)
    {
      // Index 0 opens the editor and index 1 asks the graph to refresh itself; any other index
      // does nothing.
      switch (Index)
      {
        case 0:
          Edit();
          break;
        case 1:
          (Component as TRtGraph2D).Modified();
          break;
      }
    }

    public override string GetVerb(int Index)
    {
      // Any index other than 0 or 1 returns null, and the ampersand marks the menu accelerator
      // letter.
      string GetVerb = null;
      switch (Index)
      {
        case 0:
          GetVerb = @"&Edit";
          break;
        case 1:
          GetVerb = @"&Update Graph";
          break;
      }
      return GetVerb;
    }

    public override int GetVerbCount()
    {
      // This count must match the cases handled in GetVerb and ExecuteVerb, or the designer menu
      // will offer verbs that do nothing.
      int GetVerbCount = 2;
      return GetVerbCount;
    }

    public TRtGraphEditor(Component AComponent, IDesigner ADesigner)
      : base(AComponent, ADesigner)
    {
    }
  }

  [TUnitName("RtDesign")]
  public class TRtAxisEditor : TComponentEditor
  {
    public override void Edit()
    {
      TDsgnGraphEdit lFrm;
      TRtAxis lAxis = (Component as TRtAxis);
      // The form opens only when the axis belongs directly to a graph; otherwise Edit does
      // nothing.
      if (lAxis.Parent is TRtGraph2D)
      {
        TRtGraph2D lGraph = (lAxis.Parent as TRtGraph2D);
        lFrm = new TDsgnGraphEdit(null);
        try
        {
          lFrm.Caption = "Set properties of: " + lGraph.CaptionAsString();
          lFrm.FormsDesigner = Designer;
          lFrm.Graph = lGraph;
          lFrm.SetActivPage(lAxis);
          lFrm.ShowModal();
          Designer.Modified();
        }
        finally
        {
          lFrm.Free();
        }
      }
    }

    public override void ExecuteVerb(int Index)
    {
      if (Index == 0)
      {
        Edit();
      }
    }

    public override string GetVerb(int Index)
    {
      string GetVerb = null;
      if (Index == 0)
      {
        GetVerb = @"&Edit";
      }
      return GetVerb;
    }

    public override int GetVerbCount()
    {
      int GetVerbCount = 1;
      return GetVerbCount;
    }

    public TRtAxisEditor(Component AComponent, IDesigner ADesigner)
      : base(AComponent, ADesigner)
    {
    }
  }

  /// <summary>
  /// Inherits the one-verb menu from the axis editor, so its Edit verb runs this override through
  /// virtual dispatch.
  /// </summary>
  [TUnitName("RtDesign")]
  public class TRtLegendEditor : TRtAxisEditor
  {
    public override void Edit()
    {
      TDsgnGraphEdit lFrm;
      TRtLegend lLegend = (Component as TRtLegend);
      // With no graph attached, no form is shown.
      if (lLegend.Graph != null)
      {
        lFrm = new TDsgnGraphEdit(null);
        try
        {
          lFrm.Caption = "Set properties of: " + lLegend.Graph.CaptionAsString();
          lFrm.FormsDesigner = Designer;
          lFrm.Graph = lLegend.Graph;
          lFrm.SetActivPage(lLegend);
          lFrm.ShowModal();
          Designer.Modified();
        }
        finally
        {
          lFrm.Free();
        }
      }
    }

    public TRtLegendEditor(Component AComponent, IDesigner ADesigner)
      : base(AComponent, ADesigner)
    {
    }
  }

  [TUnitName("RtDesign")]
  public class TRtSeriesEditor : TRtAxisEditor
  {
    public override void Edit()
    {
      TRtSeries lSeries = (Component as TRtSeries);
      TDsgnGraphEdit lFrm = null;
      TRtGraph2D lGraph = null;
      // The owning graph is found through the series' X axis; if there is no X axis, no parent, or
      // the parent is not a graph, lGraph stays null and nothing opens.
      if (lSeries.XAxis != null && lSeries.XAxis.Parent != null)
      {
        lGraph = (lSeries.XAxis.Parent as TRtGraph2D);
      }
      if (lGraph != null)
      {
        lFrm = new TDsgnGraphEdit(null);
        try
        {
          lFrm.Caption = "Set properties of: " + lGraph.CaptionAsString();
          lFrm.FormsDesigner = Designer;
          lFrm.Graph = lGraph;
          lFrm.SetActivPage(lSeries);
          lFrm.ShowModal();
          Designer.Modified();
        }
        finally
        {
          lFrm.Free();
        }
      }
    }

    public TRtSeriesEditor(Component AComponent, IDesigner ADesigner)
      : base(AComponent, ADesigner)
    {
    }
  }

  [TUnitName("RtDesign")]
  public class TRtVectorsEditor : TComponentEditor
  {
    public override void Edit()
    {
      RtVectorsEditor.TVectorsEditorForm lForm;
      lForm = new RtVectorsEditor.TVectorsEditorForm(null);
      try
      {
        // The values form is given the component itself rather than a graph.
        lForm.SourceComponent = Component;
        lForm.ShowModal();
        Designer.Modified();
      }
      finally
      {
        lForm.Free();
      }
    }

    public override void ExecuteVerb(int Index)
    {
      if (Index == 0)
      {
        Edit();
      }
    }

    public override string GetVerb(int Index)
    {
      string GetVerb = null;
      if (Index == 0)
      {
        GetVerb = @"&Values Editor";
      }
      return GetVerb;
    }

    public override int GetVerbCount()
    {
      int GetVerbCount = 1;
      return GetVerbCount;
    }

    public TRtVectorsEditor(Component AComponent, IDesigner ADesigner)
      : base(AComponent, ADesigner)
    {
    }
  }
}
