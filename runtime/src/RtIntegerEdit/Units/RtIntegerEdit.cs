/*
 * Initializes, in a fixed order, the units the integer edit depends on, then calls its own empty
 * hook. The same mutex-based demo check used by the other units is repeated here. Because
 * RtPropertyLink is forced here, the first use of any static member of this class brings that unit
 * and its own chain up as well. RtTuneColors forces this class during its own initialization.
 */
#region

using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtLocalize.Units;
using RtStringFunctions.Units;
using RtPropertyLink.Units;

#endregion

namespace RtIntegerEdit.Units
{
    public sealed class RtIntegerEdit
    {
        /// <summary>
        /// Forces the dependent static constructors in order. If any of them throws, the failure
        /// surfaces as a TypeInitializationException on first use of this class. The type then
        /// stays unusable for the rest of the process.
        /// </summary>
        static RtIntegerEdit()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtPropertyLink.Units.RtPropertyLink).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStringFunctions.Units.RtStringFunctions).TypeHandle);
            RtIntegerEdit.InitializeIntegerEdit();

        }

        /// <summary>
        /// Uses the same mutex test as the other units: the branch runs only on a fresh creation,
        /// with a nonzero handle and a last error of zero. The handle is closed before the modal
        /// message appears, so this process holds no handle to the mutex while the dialog is open.
        /// </summary>
        internal static void TestDemo()
        {
            int a = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            if (a != 0 && Windows.GetLastError() == 0u)
            {
                Windows.CloseHandle(a);
                Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)16, 0);
                Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
            }
        }
        /// <summary>
        /// Empty; it runs once, as the last step of the static constructor.
        /// </summary>
        public static void InitializeIntegerEdit()
        {
        }

        private class IntegerEditTypes
        {
            private global::RtIntegerEdit.TRtIntegerEdit TRtIntegerEdit;
        }
    }
}
