/*
 * Forces a fixed list of unit types to run their static initializers, then calls this unit's own
 * empty initialization hook. It also offers a check that shows an error dialog when a named mutex
 * did not already exist. It exposes two numeric bound constants and a nested class with one field
 * for each edit type in the RtFloatEdit namespace. The first access to any static member of this
 * class initializes RtPropertyLink, RtDateTime and the other listed units before the hook runs.
 */
#region

using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtDateTime.Units;
using RtLocalize.Units;
using RtStringFunctions.Units;
using RtPropertyLink.Units;

#endregion

namespace RtFloatEdit.Units
{
    public sealed class RtFloatEdit
    {
        /// <summary>
        /// Double upper bound with a fractional part. Because it is const, its value is copied into
        /// every calling assembly at compile time, so changing it means rebuilding those callers.
        /// </summary>
        public const double MaxDateTime = 2958465.99998843;

        /// <summary>
        /// Declared as int, not double. When compared with a double, the int is widened to double,
        /// so both bounds work together in double range checks.
        /// </summary>
        public const int MinDateTime = -693593;

        /// <summary>
        /// Runs each listed type's static constructor in the order written, and only then the local
        /// hook. RunClassConstructor does nothing for a type that is already initialized, so units
        /// repeated across several of these lists are set up once. The order matters only where one
        /// unit reads another's statics during its own initialization.
        /// </summary>
        static RtFloatEdit()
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
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStringFunctions.Units.RtStringFunctions).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtDateTime.Units.RtDateTime).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            RtFloatEdit.InitializeFloatEdit();

        }

        /// <summary>
        /// Acts only when CreateMutex returns a nonzero handle and GetLastError reports zero,
        /// meaning the named mutex was newly created rather than already present. In that case it
        /// closes the handle, shows a modal error dialog and then calls a System routine. If the
        /// name already exists, GetLastError is nonzero and the method returns without doing
        /// anything.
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
        /// Empty hook, called as the last step of the static constructor after every listed unit is
        /// initialized.
        /// </summary>
        public static void InitializeFloatEdit()
        {
        }

        private class FloatEditTypes
        {
            private global::RtFloatEdit.TRtCustomDoubleEdit TRtCustomDoubleEdit;
            private global::RtFloatEdit.TRtDoubleEdit TRtDoubleEdit;
            private global::RtFloatEdit.TRtNumericUpDn TRtNumericUpDn;
        }
    }
}
