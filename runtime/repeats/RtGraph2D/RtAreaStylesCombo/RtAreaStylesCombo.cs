/*
 * Prepares this unit for use. The static constructor forces the type initializers of the runtime,
 * VCL and sibling units to run in a fixed order, then calls an initialization hook that is empty.
 * A separate internal routine runs a demo check through a named Windows mutex and an information
 * dialog. A nested class only declares a field of the combo type.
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
using RtAreaStylesPick.Units;

namespace RtAreaStylesCombo
{
    namespace Units
    {
        public sealed class RtAreaStylesCombo {
            static RtAreaStylesCombo() {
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
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesPick.Units.RtAreaStylesPick).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle);
                InitializeAreaStylesCombo();
            }
            /// <summary>
            /// Creates a named mutex with default security attributes and without taking initial
            /// ownership, then branches on whether that name already existed.
            /// </summary>
            internal static void TestDemo()
            {
                int test;
                test = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, 0, "Ms990469566");
                // When the name is already taken, CreateMutex returns a handle to the existing
                // mutex and sets ERROR_ALREADY_EXISTS. A zero last error therefore means this call
                // created the mutex. In every other case no dialog is shown, and a nonzero handle
                // stays open.
                if (((test != 0) && (Borland.Vcl.Units.Windows.GetLastError() == 0U)))
                {
                    Borland.Vcl.Units.Windows.CloseHandle(test);
                    // MessageDlg is modal with only an OK button, so the next call runs only after
                    // the user closes it.
                    Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtInformation, TMsgDlgButtons.Create(TMsgDlgBtn.mbOK), 0);
                    Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
                }
            }
            /// <summary>
            /// Runs last in the static constructor, so any code added here can rely on every listed
            /// unit already being initialized.
            /// </summary>
            public static void InitializeAreaStylesCombo() {
            }
            /// <summary>
            /// Holds a private field typed as the combo class, so that type is referenced from this
            /// unit. Nothing here reads the field.
            /// </summary>
            class AreaStylesComboTypeRefs {
                private TRtAreaStylesCombo TRtAreaStylesCombo;
            }
        }
    }
}
