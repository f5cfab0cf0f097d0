/*
 * The static constructor forces the type initializers of the framework units and of the
 * float-edit, color-picker, marker, area-style, style, GDI and drawing units to run in the listed
 * order. It then calls the Initialize hook, which does nothing. The class also holds one shared
 * settings-form field.
 */
using System.Runtime.CompilerServices;

namespace RtAreaSettingsFm.Units;

public sealed class RtAreaSettingsFm
{
    /// <summary>
    /// The field is shared process-wide and nothing here creates a form, so it reads as null until
    /// other code assigns one.
    /// </summary>
    public static TAreaSettingsForm AreaSettingsForm;
    
    static RtAreaSettingsFm()
    {
        // The runtime already counts this type as initializing on the current thread, so this call
        // on its own type returns at once and does not recurse.
        RuntimeHelpers.RunClassConstructor(typeof(RtAreaSettingsFm).TypeHandle);
        // Each call runs the named type's static constructor at most once per process. If one
        // throws, a TypeInitializationException skips the rest and leaves this class unusable.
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
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        // This runs only after every listed type is initialized, so setup placed in Initialize can
        // rely on all of them.
        Initialize();
    }
    
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This private field is separate from the public static one above, so assigning either
        /// leaves the other unchanged.
        /// </summary>
        private static TAreaSettingsForm TAreaSettingsForm;
    }
}
