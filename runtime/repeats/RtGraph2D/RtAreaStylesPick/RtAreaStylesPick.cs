/*
 * Initializes the area-styles pick unit and exposes one shared form slot. The static constructor
 * runs the runtime, VCL and RtAreaStylesList initializers in order, then calls an empty hook.
 * There is no demo check in this unit.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAreaStylesList.Units;

namespace RtAreaStylesPick
{
    namespace Units
    {
        public sealed class RtAreaStylesPick {
            /// <summary>
            /// A shared slot for the pick form. It starts null, and nothing in this unit assigns
            /// it, so callers must create or set it before use.
            /// </summary>
            public static TAreaStylesFrm AreaStylesFrm;
            /// <summary>
            /// Running RtAreaStylesList here means any unit that initializes this one, such as the
            /// area-styles combo, gets the list unit initialized first.
            /// </summary>
            static RtAreaStylesPick() {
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
                RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle);
                InitializeAreaStylesPick();
            }
            /// <summary>
            /// Empty, and called last, after every dependency unit.
            /// </summary>
            public static void InitializeAreaStylesPick() {
            }
            /// <summary>
            /// Only names the form type as a private field; nothing reads it.
            /// </summary>
            class AreaStylesPickTypeRefs {
                private TAreaStylesFrm TAreaStylesFrm;
            }
        }
    }
}
