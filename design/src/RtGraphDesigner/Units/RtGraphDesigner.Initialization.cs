/*
 * When the class is first touched, its static constructor runs the type initializers of a long
 * chain of units in one fixed sequence. The chain covers framework controls, menus, images and
 * design-time interfaces, plus editing controls, combos, graph and frame units, axis, legend,
 * series, I/O and the analysis units from bars through integral and undo. Only after all of them
 * succeed does it call the empty Initialize hook. The public static field holds the shared
 * graph-editing form, and the nested holder keeps a separate private one.
 */
using System.Runtime.CompilerServices;

namespace RtGraphDesigner.Units;

public sealed class RtGraphDesigner
{
    /// <summary>
    /// The field is shared by all callers. Nothing in this class assigns it, so it is null until
    /// outside code does.
    /// </summary>
    public static TDsgnGraphEdit DsgnGraphEdit;
    
    /// <summary>
    /// The runtime runs this at most once per process, before the first access to a static member.
    /// A failure anywhere in the chain makes every later access throw TypeInitializationException.
    /// </summary>
    static RtGraphDesigner()
    {
        // This type is already being initialized on this thread, so the runtime returns from this
        // call without running the constructor again.
        RuntimeHelpers.RunClassConstructor(typeof(RtGraphDesigner).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        // The graph-edit unit initializes before the extended-controls, menu and image-list units
        // below it, unless its own initializer triggers those first.
        RuntimeHelpers.RunClassConstructor(typeof(RtGraphEdit.Units.RtGraphEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesCombo.Units.RtAreaStylesCombo).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsCombo.Units.RtPointSymbolsCombo).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtIntegerEdit.Units.RtIntegerEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesCombo.Units.RtDashStylesCombo).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGraphFrame.Units.RtGraphFrame).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
        // The design-time interface unit is initialized in the middle of the chain, after the
        // graph, frame and color-picker units and before the localization unit. That position
        // holds only as long as this line order is kept.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Design.Units.DesignIntf).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
        // Series and I/O come before the bar, arrow, bubble and other analysis units, so those
        // later units find both already initialized.
        RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtBars.Units.RtBars).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtArrows.Units.RtArrows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtBubbles.Units.RtBubbles).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtOHLC.Units.RtOHLC).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtMovingAverage.Units.RtMovingAverage).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtLinearRegression.Units.RtLinearRegression).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtPolynomial.Units.RtPolynomial).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtFitting.Units.RtFitting).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtInterpolation.Units.RtInterpolation).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtDifferential.Units.RtDifferential).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtIntegral.Units.RtIntegral).TypeHandle);
        // The undo-stack unit is the last dependency, so it initializes after every analysis unit
        // above it.
        RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
        // Initialize is reached only after every call above has returned without an exception.
        Initialize();
    }
    
    /// <summary>
    /// This method has an empty body, so calling it directly changes nothing.
    /// </summary>
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This private field is separate from the public DsgnGraphEdit field, and assigning either
        /// leaves the other unchanged.
        /// </summary>
        private static TDsgnGraphEdit TDsgnGraphEdit;
    }
}
