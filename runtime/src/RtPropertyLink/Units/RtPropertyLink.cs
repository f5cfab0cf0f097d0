/*
 * Initializes the units property linking depends on, then runs an empty hook. These include
 * TypInfo, Contnrs, AppEvnts and the Rt GDI, drawing, rich-label and IO units. The float edit,
 * integer edit and tune-colors dialog units each force this class, so its initialization also runs
 * whenever one of those is initialized first. The demo check and a nested class declaring a
 * TRtPropertyRec field complete the file.
 */
#region

using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtDrawing.Units;
using RtGDI.Units;
using RtIO.Units;
using RtRichLabel.Units;

#endregion

namespace RtPropertyLink.Units
{
    public sealed class RtPropertyLink
    {
        /// <summary>
        /// Controls is forced last here, after RtIO, whereas the edit units list it early. Each
        /// type still initializes only once, at whichever forcing call reaches it first. If a unit
        /// forced here forced an edit unit in turn, the CLR would let that nested call return while
        /// this initializer is still running on the same thread. The statics set by this
        /// initializer would then not yet be set.
        /// </summary>
        static RtPropertyLink()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.TypInfo).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtDrawing.Units.RtDrawing).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtRichLabel.Units.RtRichLabel).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.AppEvnts).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIO.Units.RtIO).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RtPropertyLink.InitializePropertyLink();

        }

        /// <summary>
        /// Runs the branch only when the mutex is newly created (nonzero handle, last error zero).
        /// It closes the handle, shows the error dialog and then calls the System routine;
        /// otherwise it returns without effect.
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
        /// Empty hook, run once at the end of the static constructor.
        /// </summary>
        public static void InitializePropertyLink()
        {
        }

        private class PropertyLinkTypes
        {
            private global::RtPropertyLink.TRtPropertyRec TRtPropertyRec;
        }
    }
}
