/*
 * Sets up this unit's static state and provides a check that can stop the program with an error
 * dialog. The static constructor first forces the class constructors of the units this one depends
 * on to run, in the listed order, and then calls Initialize, which is empty. TestDemo creates a
 * named mutex and decides from the result whether to show the dialog and call a System routine.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using RtVectors.Units;
using RtSeries.Units;
using RtGDI.Units;
using RtRichLabel.Units;
using RtUndoStack.Units;
using RtLocalize.Units;
using RtAxis.Units;
using RtParseFkt.Units;
using RtIO.Units;
using RtStringFunctions.Units;
using RtGraph2D.Units;

namespace RtFunctionSeries.Units
{
    public sealed class RtFunctionSeries
    {
        /// <summary>
        /// Runs once, before the first access to any static member of this class.
        /// </summary>
        static RtFunctionSeries()
        {
            // RunClassConstructor runs a type's static constructor if it has not already run, so
            // each listed unit is initialized before this one's own Initialize.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtParseFkt.Units.RtParseFkt).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
            // Called last so it could rely on every unit listed above being initialized.
            Initialize();
        }

        internal static void TestDemo()
        {
            int mhnd;


            // An initial-owner argument of 0 creates the mutex without taking ownership of it.
            mhnd = Windows.CreateMutex(IntPtr.Zero, 0, "Ms990469566");
            // If a mutex of this name already exists, CreateMutex still returns a handle but last
            // error reads ERROR_ALREADY_EXISTS, so this branch is skipped. It runs only when the
            // mutex was newly created.
            if ((mhnd != 0) && (Windows.GetLastError() == 0))
            {
                // The handle is closed before the dialog, so this call does not keep the newly
                // created named mutex alive.
                Windows.CloseHandle(mhnd);
                // The button set is a bit mask: 1 shifted by the ordinal of mbAbort gives a set
                // holding only the Abort button.
                Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)((1 << ((int)(TMsgDlgBtn.mbAbort)))), 0);
                Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
            }
        }

        public static void Initialize()
        {
        }

        #region CalculationHandlers
        private static class CalculationHandlers
        {
            private static TRtCalculationErrorHandler TRtCalculationErrorHandler;
            private static TRtCalculation TRtCalculation;
        }
        #endregion
    }
}
