/*
 * The static constructor makes the framework, toolbar, image-list and common-control units, then
 * the I/O, series, GDI, legend, rich-label and style units, complete their type initialization in
 * order. It then calls an Initialize method with no body. One public static field stores the
 * legend-order form for shared use.
 */
using System.Runtime.CompilerServices;

namespace RtLegendOrder.Units;

public sealed class RtLegendOrder
{
    /// <summary>
    /// The legend-order form is held in one static slot for the whole process and stays null until
    /// some other code assigns it.
    /// </summary>
    public static TLegendOrderForm LegendOrderForm;
    
    static RtLegendOrder()
    {
        // The runtime sees this type already initializing on the current thread and returns
        // without re-entering, so the self-reference is harmless.
        RuntimeHelpers.RunClassConstructor(typeof(RtLegendOrder).TypeHandle);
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
        // The common-controls, image-list and toolbar units follow the dialog unit, so each of
        // them sees the earlier framework units already initialized.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        // The I/O unit is initialized before series and legend, and the types listed after it rely
        // on that order.
        RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
        // All dependencies are initialized by this point, so Initialize may rely on them.
        Initialize();
    }
    
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This field can be reached only inside FormHolder and is independent of LegendOrderForm.
        /// </summary>
        private static TLegendOrderForm TLegendOrderForm;
    }
}
