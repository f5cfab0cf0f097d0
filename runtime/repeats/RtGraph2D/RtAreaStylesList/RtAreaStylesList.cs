/*
 * Performs the same start-up pattern for the area-styles list unit. The static constructor forces
 * the type initializers of the runtime, VCL, GDI and property-link units to run, then calls an
 * empty hook. An internal routine performs a mutex-based demo check that may show a dialog. This
 * unit is initialized from the area-styles pick and combo units, so it sits at the bottom of that
 * chain.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtPropertyLink.Units;

namespace RtAreaStylesList
{
    namespace Units
    {
        public sealed class RtAreaStylesList {
            /// <summary>
            /// Unlike the pick and combo units, this list references no other area-styles unit, so
            /// its chain of initializers ends with the shared units. A repeated RunClassConstructor
            /// call on an already-initialized type returns without effect.
            /// </summary>
            static RtAreaStylesList() {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                InitializeAreaStylesList();
            }
            /// <summary>
            /// The check uses the same mutex name as the other units' checks, so whichever check
            /// runs first in a session creates the mutex.
            /// </summary>
            internal static void TestDemo()
            {
                int test;
                test = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, 0, "Ms990469566");
                // A zero handle, or a last error such as ERROR_ALREADY_EXISTS, skips the whole
                // block.
                if (((test != 0) && (Borland.Vcl.Units.Windows.GetLastError() == 0U)))
                {
                    Borland.Vcl.Units.Windows.CloseHandle(test);
                    Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtInformation, TMsgDlgButtons.Create(TMsgDlgBtn.mbOK), 0);
                    Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
                }
            }
            /// <summary>
            /// Empty. It is public, so callers may invoke it again without effect.
            /// </summary>
            public static void InitializeAreaStylesList() {
            }
            /// <summary>
            /// Declares a field of the list class only as a type reference. The field is never
            /// assigned or read here.
            /// </summary>
            class AreaStylesListTypeRefs {
                private TRtAreaStylesList TRtAreaStylesList;
            }
        }
    }
}
