/*
 * Initializes the point-styles pick unit and exposes one shared form slot. The static constructor
 * runs the runtime and VCL initializers and the point-symbols list initializer, then calls an
 * empty hook. It has no demo check.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtPointSymbolsList.Units;

namespace RtPointStylesPick
{
    namespace Units
    {
        public sealed class RtPointStylesPick {
            /// <summary>
            /// A static reference to the symbols form. Its default is null, and nothing in this
            /// unit sets it, so any use must first check or assign it.
            /// </summary>
            public static TPointSymbolsFrm PointSymbolsFrm;
            /// <summary>
            /// Initializing RtPointSymbolsList here means the point-symbols combo, which
            /// initializes this unit first, already has the list unit ready when its own later call
            /// for that list runs.
            /// </summary>
            static RtPointStylesPick() {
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
                RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsList.Units.RtPointSymbolsList).TypeHandle);
                InitializePointStylesPick();
            }
            /// <summary>
            /// Empty, and called last by the static constructor.
            /// </summary>
            public static void InitializePointStylesPick() {
            }
            /// <summary>
            /// Names the form type as a private field only; the field is not read.
            /// </summary>
            class PointStylesPickTypeRefs {
                private TPointSymbolsFrm TPointSymbolsFrm;
            }
        }
    }
}
