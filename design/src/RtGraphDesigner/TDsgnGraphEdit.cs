/*
 * Extends the graph editor for design-time use: toolbar handlers create legends, axes, vectors and
 * series that are owned by the graph's owner, then refresh the editor's combo boxes and settings
 * pages so the new item appears. The legend, series and axis handlers switch the undo stack off
 * while they build the component. They switch it back on and push one "free component" entry with
 * a localized caption. FormCreate puts the base editor into designer mode and turns on extra
 * options. GetActiveGraph picks the graph shown on the current settings tab, or falls back to the
 * editor's own graph.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Design;

using RtMath;
using RtLegend;
using RtGraph2D;
using RtAxis;
using RtBars;
using RtBubbles;
using RtRichLabel;
using RtArrows;
using RtVectors;
using RtSeries;
using RtOHLC;
using RtPolynomial;
using RtLinearRegression;
using RtFitting;
using RtMovingAverage;
using RtInterpolation;
using RtDifferential;
using RtIntegral;
using RtGraphFrame;
using RtIO;
using RtGraphEdit;
using RtLocalize;

namespace RtGraphDesigner
{
    [Borland.Delphi.TUnitNameAttribute("RtGraphDesigner")]
    public partial class TDsgnGraphEdit : TGraphEdit
    {
        /// <summary>
        /// Designer service that the vector and series handlers call to create components, so it
        /// must be assigned before those buttons are used.
        /// </summary>
        public IDesigner FormsDesigner;

        public TDsgnGraphEdit(Component AOwner) : base(AOwner)
        {
        }

        public TDsgnGraphEdit(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }

        /// <summary>
        /// Opens the drop-down menu of the clicked tool button; Sender is expected to be a
        /// TToolButton.
        /// </summary>
        public void DropDnClick(object Sender)
        {
          (Sender as TToolButton).CheckMenuDropdown();
        }

        /// <summary>
        /// Builds the legend directly rather than through FormsDesigner, owned by the active
        /// graph's owner and parented to that graph.
        /// </summary>
        public void AddLegendButtonClick(object Sender)
        {
          TRtLegend Inst;
          TRtGraph2D Graph;
          Graph = GetActiveGraph();
          // Undo recording is off while the legend's properties are set; it is switched back on
          // only just before the single creation entry is pushed.
          if (FUndoStack != null)FUndoStack.Enabled = false;
          Inst = new TRtLegend(TComponentHelper.get_Owner(Graph));
          Inst.Position = TRtLegendPosition.RightCenterOfGraph;
          // UniqueName gets the owner and the base text "Legend", and the result serves as both
          // Name and Caption.
          Inst.Name = RtIO.Units.RtIO.UniqueName(TComponentHelper.get_Owner(Graph),"Legend");
          Inst.Caption = Inst.Name;
          Inst.Parent = Graph;
          
          // The settings page is added and made active before the undo entry is pushed, so the
          // editor already shows the new legend.
          AddLegendPage(Inst);
          SetActivPage(Inst);
          if (FUndoStack != null)
          {
             FUndoStack.Enabled = true;
             FUndoStack.PushFreeComponent(Inst,Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLegendCreate"));
          }
          // This handler only ever disables the button after a legend is added; nothing here
          // enables it again.
          AddLegendButton.Enabled = false;
        }

        public void AddVectorButtonClick(object Sender)
        {
          TRtDoubleVector Inst;
          // The designer creates the vector with zero position and size, owned by the owner of the
          // editor's Graph property.
          Inst = FormsDesigner.CreateComponent(typeof(TRtDoubleVector), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtDoubleVector;
          if (FUndoStack != null)
          {
             FUndoStack.PushFreeComponent(Inst,Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVecCreate"));
          }
          UpdateCombos();
        }

        /// <summary>
        /// The button in Sender selects which series class the designer creates; each is owned by
        /// the owner of the editor's Graph property.
        /// </summary>
        public void AddLineClick(object Sender)
        {
          TRtSeries Series=null;
          if (FUndoStack != null)FUndoStack.Enabled = false;

          if (Sender == AddLine)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtLineSeries), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddPointSymbols)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtPointSeries), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddErrorSymbols)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtPointWithErrorSeries), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddArrows)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtArrows), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddBars)
          {
	        Series = FormsDesigner.CreateComponent(typeof(TRtBars), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          // This test starts a new if chain, so it is evaluated even after an earlier branch
          // matched; it only replaces Series when Sender is AddBubbles.
          if (Sender == AddBubbles)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtBubbles), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
           else if (Sender == AddOHLC)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtOHLC), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddCandleStick)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtCandleSticks), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddLinearRegression)
          {
	        Series = FormsDesigner.CreateComponent(typeof(TRtLinearRegression), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
         else if (Sender == AddPolynomial)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtPolynomial), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddFit)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtFittedLine), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddMovingAverage)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtMovingAverage), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddInterpolation)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtInterpolation), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddDifferential)
          {
	        Series = FormsDesigner.CreateComponent(typeof(TRtDifferential), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          else if (Sender == AddIntegral)
          {
            Series = FormsDesigner.CreateComponent(typeof(TRtIntegral), TComponentHelper.get_Owner(Graph), 0, 0, 0, 0) as TRtSeries;
          }
          // Combos are refreshed before the undo entry is pushed and the page is activated, so the
          // new series is already listed.
          UpdateCombos();
          if (FUndoStack != null)
          {
             FUndoStack.Enabled = true;
             FUndoStack.PushFreeComponent(Series,Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesCreate"));
          }
          SetActivPage(Series); //this is to have everything displayed
        }

        public void AddAxisClick(object Sender)
        {
          TRtAxis AxisA;
          TControl co;
          int I;
          TRtGraph2D Graph;

          // Works on the graph of the active tab, which may be a frame's graph rather than the
          // editor's own.
          Graph = GetActiveGraph();
          if (FUndoStack != null)FUndoStack.Enabled = false;
          AxisA = new TRtAxis(TComponentHelper.get_Owner(Graph));
          AxisA.Parent = Graph;
          // Sender chooses position and base name; any sender other than the left, bottom or top
          // button yields a right axis.
          if (Sender == AxLeft)
          {
            AxisA.Position = RtAxis.TRtAxisPosition.Left;
            AxisA.Name = RtIO.Units.RtIO.UniqueName(TComponentHelper.get_Owner(Graph),"LeftAxis");
          }
          else
          if (Sender == AxBottom)
          {
            AxisA.Position = RtAxis.TRtAxisPosition.Bottom;
            AxisA.Name = RtIO.Units.RtIO.UniqueName(TComponentHelper.get_Owner(Graph),"BottomAxis");
          }
          else
          if (Sender == AxTop)
          {
            AxisA.Position = RtAxis.TRtAxisPosition.Top;
            AxisA.Name = RtIO.Units.RtIO.UniqueName(TComponentHelper.get_Owner(Graph),"TopAxis");
          }
          else
          {
            AxisA.Position = RtAxis.TRtAxisPosition.Right;
            AxisA.Name = RtIO.Units.RtIO.UniqueName(TComponentHelper.get_Owner(Graph),"RightAxis");
          }
          // The axis is added to FAxes of the local Graph from GetActiveGraph.
          Graph.FAxes.Add(AxisA);
          UpdateCombos();

          // Every settings page holding a TGraphFrame named "GraphFrame" refreshes its own combos,
          // so the new axis shows in all frames and not only the active one.
          for (I = 0; I<= (SettingsTab.PageCount-1); I++)
          {
            co = SettingsTab.get_Pages(I).FindChildControl("GraphFrame");
            if (co is TGraphFrame)
              ((TGraphFrame) co).UpdateCombos();
          }
          SetActivPage(AxisA);

          Double oldStart,oldStop;

          // Calculate runs first; RoundEnds then gets the current Start and Stop through local
          // copies passed by reference, and ticks are recalculated before the axis is marked
          // modified.
          AxisA.Calculate();
          oldStart = AxisA.Start;
          oldStop = AxisA.Stop;
          AxisA.RoundEnds(ref oldStart,ref oldStop); // gives a nice appearance
          AxisA.CalculateTicks();
          AxisA.Modified();

          // Undo is re-enabled only after the axis is fully set up, so all of the setup falls
          // under the one creation entry.
          if (FUndoStack != null)
          {
             FUndoStack.Enabled = true;
             FUndoStack.PushFreeComponent(AxisA,Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisCreate"));
          }
     }

    public void FormCreate(object Sender)
    {
      // The base form is created first so the designer flag and options below override its
      // defaults.
      base.FormCreate(Sender);
      base.AsDesigner = true;

      //enable various options to make it more easy to use
      base.ZoomScrollPanningOptions = true; //use the zoom/scroll options so that the user can use this in addition to the graph toolbar buttons
      base.ExtendedAxisOptions = true; //use extended axis selection so that the user gets options such as scale fixed, broken axes,... 
      base.InteractiveCalculationRanges = false; // a bit confusing for the users of the app, but it is fine if setup correctly by the designer
      base.ShowOutliersSupport = true; // another option for the calculations
      base.ShowFitCovariance = true;
    }

    //helper function to get the graph, depends on the active tab
    internal TRtGraph2D GetActiveGraph()
    {
      TControl Frame;
      TRtGraph2D Result;

      Result = base.Graph;
      // If the active page holds no TGraphFrame named "GraphFrame", the editor's base Graph is
      // returned.
      Frame = SettingsTab.ActivePage.FindChildControl("GraphFrame");
      if (Frame is TGraphFrame)
        Result = ((TGraphFrame) Frame).Graph;
      return Result;
    }
  }
}
