/*
 * Initializes the gradient-frame unit. The static constructor forces the type initializers of the
 * runtime and VCL units to run, together with markers, float-edit, color-picker, styles,
 * undo-stack, GDI, drawing and localization. It then calls an empty hook. The font dialog unit
 * triggers this chain, so this unit's dependencies are ready before the font dialog's later calls.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtMarkers.Units;
using RtFloatEdit.Units;
using RtColorPicker.Units;
using RtStyles.Units;
using RtUndoStack.Units;
using RtGDI.Units;
using RtDrawing.Units;
using RtLocalize.Units;

namespace RtGradientFrame
{
    namespace Units
    {
        public sealed class RtGradientFrame {
            /// <summary>
            /// The calls run in listed order, and each initializes its type only the first time.
            /// When the font dialog unit reaches this constructor, RtColorPicker and RtFloatEdit
            /// are already initialized, and those two calls return immediately. Any exception from
            /// a listed initializer propagates as a TypeInitializationException and leaves this
            /// type unusable.
            /// </summary>
            static RtGradientFrame() {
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
                RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                InitializeGradientFrame();
            }
            /// <summary>
            /// Empty, and called only after all listed units are initialized.
            /// </summary>
            public static void InitializeGradientFrame() {
            }
            /// <summary>
            /// Declares a field of the frame type solely as a type reference; nothing assigns or
            /// reads it.
            /// </summary>
            class GradientFrameTypeRefs {
                private TGradientFrame TGradientFrame;
            }
        }
    }
}
