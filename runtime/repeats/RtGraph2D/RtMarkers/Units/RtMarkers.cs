/*
 * Exposes one combined drag mask for arrow markers and runs InitializeMarkers once through the
 * static constructor. TestDemo repeats the named-mutex check, showing an error dialog only when
 * the mutex is newly created.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using RtPropertyLink.Units;
using RtGDI.Units;
using RtAxis.Units;
using RtGraph2D.Units;
using RtMath.Units;
using RtStyles.Units;
using RtSeries.Units;
using RtRichLabel.Units;
using RtUndoStack.Units;
using RtIO.Units;
using RtLocalize.Units;
using RtDrawing.Units;
using RtStringFunctions.Units;

namespace RtMarkers.Units
{
    #region RtMarkers

    public sealed class RtMarkers
    {
        static RtMarkers()
        {
            InitializeMarkers();
        }

        /// <summary>
        /// OR-ing the four ArrowMarkerDragMask members gives a value with every one of their flags
        /// set; it can be a const because the enum operands are compile-time constants.
        /// </summary>
        public const ArrowMarkerDragMask AllDraggingOptions = 
            ArrowMarkerDragMask.Hotspot | ArrowMarkerDragMask.ArrowEnd | 
            ArrowMarkerDragMask.BentGrip | ArrowMarkerDragMask.CaptionGrip;


        internal static void TestDemo()
        {
            int mutex = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            if (mutex != 0 && Windows.GetLastError() == 0)
            {
                Windows.CloseHandle(mutex);
                Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbAbort), 0);
                Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
            }
        }

        public static void InitializeMarkers()
        {
        }
    }

    #endregion


} // namespace
