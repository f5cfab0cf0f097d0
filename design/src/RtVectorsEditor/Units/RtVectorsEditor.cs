/*
 * The static constructor first runs the framework initializers, including those for image lists,
 * common controls, toolbars, grids and action lists. It then runs the graph, vectors, series,
 * axis, function-parsing and integer-edit units, and finally buttons, extended controls and basic
 * types. It ends by calling the empty Initialize method. A public static field keeps the vectors
 * editor form for all callers.
 */
using System.Runtime.CompilerServices;

namespace RtVectorsEditor.Units;

public sealed class RtVectorsEditor
{
    /// <summary>
    /// This process-wide field stays null until other code assigns an editor form to it.
    /// </summary>
    public static TVectorsEditorForm VectorsEditorForm;
    
    /// <summary>
    /// The runtime executes this once, on first use of the class. A failure in any listed
    /// initializer leaves the class failed to initialize for the rest of the process.
    /// </summary>
    static RtVectorsEditor()
    {
        // The current thread already owns this type's initialization, so this call returns at once
        // instead of recursing.
        RuntimeHelpers.RunClassConstructor(typeof(RtVectorsEditor).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        // The grid and action-list units initialize before the graph and vector units that follow
        // them in the list.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
        // The function-parsing unit comes after series and axis, so it starts with both of those
        // already initialized.
        RuntimeHelpers.RunClassConstructor(typeof(RtParseFkt.Units.RtParseFkt).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtIntegerEdit.Units.RtIntegerEdit).TypeHandle);
        // Buttons, extended controls and basic types come last here, later than in the other
        // editors. Units listed earlier reach them first only through their own initializers.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        // Calling Initialize has no effect, since its body is empty.
        Initialize();
    }
    
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This field is visible only within FormHolder and is independent of the public
        /// VectorsEditorForm.
        /// </summary>
        private static TVectorsEditorForm TVectorsEditorForm;
    }
}
