/*
 * Initializes the font-dialog unit and exposes one shared form slot. The static constructor forces
 * the type initializers of the runtime and VCL units to run. It also runs those of the rich-label,
 * color-picker, float-edit, gradient-frame and styles units, then calls an empty hook. No demo
 * check appears here.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtRichLabel.Units;
using RtColorPicker.Units;
using RtFloatEdit.Units;
using RtGradientFrame.Units;
using RtStyles.Units;

namespace RtFontDialog
{
    namespace Units
    {
        public sealed class RtFontDialog {
            /// <summary>
            /// A shared reference to the font dialog form. It is null until something outside this
            /// unit assigns it.
            /// </summary>
            public static TFontDialogForm FontDialogForm;
            static RtFontDialog() {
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
                RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtGradientFrame.Units.RtGradientFrame).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
                InitializeFontDialog();
            }
            /// <summary>
            /// Empty; it runs after every listed unit.
            /// </summary>
            public static void InitializeFontDialog() {
            }
            /// <summary>
            /// Names the form type as a private field only, so the type is referenced; the field is
            /// unused here.
            /// </summary>
            class FontDialogTypeRefs {
                private TFontDialogForm TFontDialogForm;
            }
        }
    }
}
