/*
 * Sits at the top of the initialization chain in these files. Its static constructor forces RtGDI,
 * RtPropertyLink and finally RtTuneColors, which in turn brings up both edit units, before running
 * an empty hook. It also carries the same mutex-based demo check as the other units.
 */
#region

using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtTuneColors.Units;
using RtLocalize.Units;

#endregion

namespace RtTuneColorsDialog.Units
{
    public sealed class RtTuneColorsDialog
    {
        /// <summary>
        /// RtPropertyLink is forced directly, before RtTuneColors reaches it again through
        /// RtIntegerEdit and RtFloatEdit. Unless an earlier unit already did so, it initializes at
        /// this step, and the later indirect requests find it done and return.
        /// </summary>
        static RtTuneColorsDialog()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtPropertyLink.Units.RtPropertyLink).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtTuneColors.Units.RtTuneColors).TypeHandle);
            RtTuneColorsDialog.InitializeTuneColorsDialog();

        }

        /// <summary>
        /// Acts only on a fresh mutex creation (nonzero handle, last error zero): it closes the
        /// handle, shows the error dialog and calls the System routine. When the name already
        /// exists, nothing happens.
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
        /// Empty hook, reached once the RtTuneColors chain has finished initializing.
        /// </summary>
        public static void InitializeTuneColorsDialog()
        {
        }
    }
}
