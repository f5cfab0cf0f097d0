/*
 * Initializes the point-symbols combo unit. The static constructor forces the type initializers of
 * the runtime, VCL, GDI, drawing, property-link and sibling point-style units to run, then calls
 * an empty hook. An internal routine performs a demo check based on a named mutex and an
 * information dialog. A nested class only references the combo type.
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
using RtPointStylesPick.Units;

namespace RtPointSymbolsCombo
{
    namespace Units
    {
        public sealed class RtPointSymbolsCombo {
            static RtPointSymbolsCombo() {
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
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtPointStylesPick.Units.RtPointStylesPick).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtPointSymbolsList.Units.RtPointSymbolsList).TypeHandle);
                InitializePointSymbolsCombo();
            }
            /// <summary>
            /// Creates a named mutex without initial ownership and checks whether this call created
            /// it.
            /// </summary>
            internal static void TestDemo()
            {
                int test;
                test = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, 0, "Ms990469566");
                // If another holder already created the name, Windows still returns a valid handle
                // but sets ERROR_ALREADY_EXISTS, so the block is skipped and that handle is not
                // closed here.
                if (((test != 0) && (Borland.Vcl.Units.Windows.GetLastError() == 0U)))
                {
                    Borland.Vcl.Units.Windows.CloseHandle(test);
                    // Shows a modal information box with a single OK button. The next statement
                    // waits until the box is dismissed.
                    Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtInformation, TMsgDlgButtons.Create(TMsgDlgBtn.mbOK), 0);
                    Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
                }
            }
            /// <summary>
            /// Empty; it runs after all dependency units.
            /// </summary>
            public static void InitializePointSymbolsCombo() {
            }
            /// <summary>
            /// Declares a field of the combo class type only, as a reference; it is never assigned.
            /// </summary>
            class PointSymbolsComboTypeRefs {
                private TRtPointSymbolsCombo TRtPointSymbolsCombo;
            }
        }
    }
}
