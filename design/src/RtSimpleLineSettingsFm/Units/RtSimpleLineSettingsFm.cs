/*
 * The static constructor forces the core framework units and then the float-edit, dash-style list,
 * color-picker, gradient-frame, style and GDI units to initialize in sequence, before an empty
 * Initialize hook runs. One public static field holds the line settings form.
 */
using System.Runtime.CompilerServices;

namespace RtSimpleLineSettingsFm.Units;

public sealed class RtSimpleLineSettingsFm
{
    /// <summary>
    /// The field keeps the type's own spelling, and it holds null until outside code stores a form.
    /// </summary>
    public static TSimpleLinesettingsForm SimpleLinesettingsForm;
    
    static RtSimpleLineSettingsFm()
    {
        // Because this type is mid-initialization on the same thread, the runtime skips this call
        // rather than recursing.
        RuntimeHelpers.RunClassConstructor(typeof(RtSimpleLineSettingsFm).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        // The drawing-related units start here, after every framework unit above has finished
        // initializing.
        RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesList.Units.RtDashStylesList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGradientFrame.Units.RtGradientFrame).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
        // If the GDI unit or any earlier one throws during initialization, the runtime reports
        // TypeInitializationException and this class can no longer be used.
        RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        // Initialize runs only after the whole chain above has succeeded.
        Initialize();
    }
    
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This private field is distinct from the public form field, so writing one does not
        /// affect the other.
        /// </summary>
        private static TSimpleLinesettingsForm TSimpleLinesettingsForm;
    }
}
