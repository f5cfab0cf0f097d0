/*
 * Initializes the point-symbols list unit. The static constructor forces the type initializers of
 * the runtime, VCL, GDI, drawing and property-link units to run, then calls an empty hook. An
 * internal routine performs the shared mutex-based demo check. The point-styles pick and
 * point-symbols combo units initialize this unit, so it sits at the bottom of their chain.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtDrawing.Units;
using RtPropertyLink.Units;

namespace RtPointSymbolsList
{
    namespace Units
    {
        public sealed class RtPointSymbolsList {
            /// <summary>
            /// This list does not initialize the pick or combo units, so there is no cycle in that
            /// chain. Each listed type is initialized at most once; later calls return at once.
            /// </summary>
            static RtPointSymbolsList() {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                InitializePointSymbolsList();
            }
            /// <summary>
            /// The mutex name matches the one used by the other units' checks, so at most one of
            /// them in a session sees a freshly created mutex, unless the handle is closed and the
            /// name released.
            /// </summary>
            internal static void TestDemo()
            {
                int test;
                test = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, 0, "Ms990469566");
                // The branch needs a nonzero handle and a zero last error. An existing mutex
                // yields ERROR_ALREADY_EXISTS, and a failed call yields a zero handle; either
                // skips the dialog.
                if (((test != 0) && (Borland.Vcl.Units.Windows.GetLastError() == 0U)))
                {
                    Borland.Vcl.Units.Windows.CloseHandle(test);
                    Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtInformation, TMsgDlgButtons.Create(TMsgDlgBtn.mbOK), 0);
                    Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
                }
            }
            /// <summary>
            /// Empty. Calling it again after start-up has no effect.
            /// </summary>
            public static void InitializePointSymbolsList() {
            }
            /// <summary>
            /// Holds a private field of the list type only to reference it; no code reads it.
            /// </summary>
            class PointSymbolsListTypeRefs {
                private TRtPointSymbolsList TRtPointSymbolsList;
            }
        }
    }
}
