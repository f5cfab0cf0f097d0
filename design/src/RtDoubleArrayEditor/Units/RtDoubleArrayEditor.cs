/*
 * The static constructor first brings up the core framework units and the string-function unit in
 * a fixed order. It then calls an empty Initialize method. A single static field holds the editor
 * form shared by all callers.
 */
using System.Runtime.CompilerServices;

namespace RtDoubleArrayEditor.Units;

public sealed class RtDoubleArrayEditor
{
    /// <summary>
    /// The editor form starts as null, because nothing in this class constructs it.
    /// </summary>
    public static TDoubleArrayEditor DoubleArrayEditor;
    
    static RtDoubleArrayEditor()
    {
        // The runtime treats a call on the type that is already initializing as complete, so this
        // line returns immediately.
        RuntimeHelpers.RunClassConstructor(typeof(RtDoubleArrayEditor).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        // An initializer listed earlier runs before any listed later, unless its own code touches
        // one of the later types first.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
        // Calling Initialize again from outside has no effect, since its body is empty.
        Initialize();
    }
    
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This field is visible only inside FormHolder and is distinct from the public
        /// DoubleArrayEditor field.
        /// </summary>
        private static TDoubleArrayEditor TDoubleArrayEditor;
    }
}
