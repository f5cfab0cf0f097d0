/*
 * Initializes the caption-edit unit and registers a clipboard format named after the caption-edit
 * type. The static constructor forces about two dozen runtime, VCL and helper-unit initializers to
 * run. It then calls the registration, which stores the format id in a static field that the rest
 * of the unit shares. A separate internal routine performs the same mutex-based demo check as the
 * other units.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtRichLabel.Units;
using RtUndoStack.Units;
using RtPropertyLink.Units;
using RtParseFkt.Units;
using RtGDI.Units;
using RtStringFunctions.Units;
using RtLocalize.Units;

namespace RtCaptionEdit
{
    namespace Units
    {
        public sealed class RtCaptionEdit {
            /// <summary>
            /// Holds the id returned by RegisterClipboardFormat. It stays zero until the static
            /// constructor's last step runs, and it is zero again if registration fails.
            /// </summary>
            internal static ushort CF_TRtCaptionEdit;
            /// <summary>
            /// Registration comes after all the RunClassConstructor calls, so by the time the
            /// format id is set, every listed unit, including Clipbrd, has finished initializing.
            /// </summary>
            static RtCaptionEdit() {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.RichEdit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtParseFkt.Units.RtParseFkt).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                RegisterCaptionEditFormat();
            }
            /// <summary>
            /// Creates a named mutex. The dialog appears only when this call creates that mutex
            /// rather than opening one that already exists.
            /// </summary>
            internal static void TestDemo()
            {
                int test;
                test = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, 0, "Ms990469566");
                // Both conditions must hold: a nonzero handle, and a zero last error, meaning no
                // ERROR_ALREADY_EXISTS. The handle is closed only on this path.
                if (((test != 0) && (Borland.Vcl.Units.Windows.GetLastError() == 0U)))
                {
                    Borland.Vcl.Units.Windows.CloseHandle(test);
                    Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtInformation, TMsgDlgButtons.Create(TMsgDlgBtn.mbOK), 0);
                    Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
                }
            }
            /// <summary>
            /// RegisterClipboardFormat returns the same id for the same name to every process in a
            /// session, so data placed on the clipboard under this format can be recognized across
            /// instances. Registered ids fall in the range 0xC000 to 0xFFFF, so the cast to ushort
            /// keeps the full value. A failure returns 0.
            /// </summary>
            public static void RegisterCaptionEditFormat() {
                CF_TRtCaptionEdit = ((ushort)(Borland.Vcl.Units.Windows.RegisterClipboardFormat("TRtCaptionEdit")));
            }
            /// <summary>
            /// Declares one field each of the caption variable record, its array form, its vector
            /// type and the edit class, only to reference those types. No code here uses them.
            /// </summary>
            class CaptionEditTypeRefs {
                private TRtCaptionVariableRec TRtCaptionVariableRec;
                private TRtCaptionVariableRec[] TRtCaptionVariableRecArray;
                private TRtCaptionVariableRecVector TRtCaptionVariableRecVector;
                private TRtCaptionEdit TRtCaptionEdit;
            }
        }
    }
}
