/*
 * Initializes the dash-styles combo unit. The static constructor forces the type initializers of
 * the runtime, VCL, GDI, styles and property-link units to run in order, then calls an empty hook.
 * There is no demo check or shared state in this unit.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtStyles.Units;
using RtPropertyLink.Units;

namespace RtDashStylesCombo
{
    namespace Units
    {
        public sealed class RtDashStylesCombo {
            /// <summary>
            /// Each RunClassConstructor call returns at once if that type's initializer has already
            /// run. The order only decides which unit initializes first on a cold start. RtStyles
            /// runs before Graphics here, though RtStyles may itself trigger Graphics.
            /// </summary>
            static RtDashStylesCombo() {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                InitializeDashStylesCombo();
            }
            /// <summary>
            /// Empty; it runs after every listed unit has been initialized.
            /// </summary>
            public static void InitializeDashStylesCombo() {
            }
            /// <summary>
            /// A nested holder whose single field only names the combo type; nothing reads it.
            /// </summary>
            class DashStylesComboTypeRefs {
                private TRtDashStylesCombo TRtDashStylesCombo;
            }
        }
    }
}
