/*
 * The static constructor guarantees that the framework, style, float-edit, marker, color-picker,
 * gradient-frame, GDI and drawing units finish their type initialization before this class is
 * used. It then invokes an empty Initialize method. One public static field holds the gradient
 * settings form.
 */
using System.Runtime.CompilerServices;

namespace RtGradientSettingsFm.Units;

public sealed class RtGradientSettingsFm
{
    /// <summary>
    /// The field is process-wide and is null until some other code stores a form in it.
    /// </summary>
    public static TGradientSettingsForm GradientSettingsForm;
    
    static RtGradientSettingsFm()
    {
        // The runtime is already initializing this type on the current thread, so this
        // self-reference is a no-op and causes no recursion.
        RuntimeHelpers.RunClassConstructor(typeof(RtGradientSettingsFm).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
        // The standard-controls unit comes after the style, float-edit and marker units here, so
        // those three initialize first unless their own code touches it earlier.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
        // A type that is already initialized is not initialized again. An exception from its
        // initializer surfaces as TypeInitializationException and halts this constructor.
        RuntimeHelpers.RunClassConstructor(typeof(RtGradientFrame.Units.RtGradientFrame).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
        // The dependencies are ready before this point, so adding setup code to Initialize keeps
        // that ordering.
        Initialize();
    }
    
    public static void Initialize()
    {
    }
    
    private static class FormHolder
    {
        /// <summary>
        /// This private copy of the form type is not linked to the public GradientSettingsForm
        /// field.
        /// </summary>
        private static TGradientSettingsForm TGradientSettingsForm;
    }
}
