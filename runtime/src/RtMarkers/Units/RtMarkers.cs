/*
 * Brings up the broadest dependency set of these units, including axis, series, graph, undo-stack,
 * styles and XML units, before running its own empty hook. It defines AllDraggingOptions as a
 * compile-time flag combination over the arrow-marker dragging enum. It also repeats the
 * mutex-based demo check. The nested class declares a field for each marker-related type in the
 * RtMarkers namespace, from crosshair and horizontal and vertical markers to the grips. Any first
 * use of a static member here triggers the whole chain, including RtGraph2D, RtMath and RtIO.
 */
#region

using System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis.Units;
using RtDrawing.Units;
using RtGDI.Units;
using RtGraph2D.Units;
using RtMath.Units;
using RtRichLabel.Units;
using RtSeries.Units;
using RtStringFunctions.Units;
using RtStyles.Units;
using RtUndoStack.Units;
using RtLocalize.Units;
using RtIO.Units;

#endregion

namespace RtMarkers.Units
{
    public sealed class RtMarkers
    {
        /// <summary>
        /// Union of all four dragging flags. A flag later added to ArrowMarkerDragMask stays
        /// out of this set until it is also ORed in here.
        /// </summary>
        public const TRtArrowMarkerDraggingOptions AllDraggingOptions =
            TRtArrowMarkerDraggingOptions.Hotspot | TRtArrowMarkerDraggingOptions.ArrowEnd | TRtArrowMarkerDraggingOptions.BentGrip | TRtArrowMarkerDraggingOptions.CaptionGrip;

        /// <summary>
        /// Types and Windows follow System directly here. Ordering only matters where one unit's
        /// initializer reads another unit's statics. RtStyles, RtAxis and RtSeries are forced well
        /// before RtGraph2D, so all three are already initialized by the time RtGraph2D's static
        /// constructor runs.
        /// </summary>
        static RtMarkers()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.CommCtrl).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.IniFiles).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStyles.Units.RtStyles).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtAxis.Units.RtAxis).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtSeries.Units.RtSeries).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtRichLabel.Units.RtRichLabel).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtUndoStack.Units.RtUndoStack).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraph2D.Units.RtGraph2D).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtMath.Units.RtMath).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIO.Units.RtIO).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStringFunctions.Units.RtStringFunctions).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtDrawing.Units.RtDrawing).TypeHandle);
            // WinUtils and Variants are forced last. Since RunClassConstructor runs a type's
            // initializer at most once, any unit already brought up through an earlier dependency
            // is simply skipped at this point.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.WinUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            RtMarkers.InitializeMarkers();

        }

        /// <summary>
        /// Example: the first process to create the name gets a nonzero handle and a last error of
        /// zero. It closes the handle, shows the error dialog and calls the System routine. A
        /// process that opens an already existing object sees a nonzero last error and returns at
        /// once.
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
        /// Empty hook; the static constructor calls it only after the last listed unit is
        /// initialized.
        /// </summary>
        public static void InitializeMarkers()
        {
        }

        /// <summary>
        /// Declares one field per marker type of the RtMarkers namespace. These include both the
        /// single-flag enum TRtArrowMarkerDraggingOption and the set type
        /// TRtArrowMarkerDraggingOptions that AllDraggingOptions is declared with.
        /// </summary>
        private class MarkerTypes
        {
            private global::RtMarkers.TRtXHairCaptionPosition TRtXHairCaptionPosition;
            private global::RtMarkers.TRtArrowMarkerDraggingOption TRtArrowMarkerDraggingOption;
            private global::RtMarkers.TRtArrowMarkerDraggingOptions TRtArrowMarkerDraggingOptions;
            private global::RtMarkers.TRtMovable TRtMovable;
            private global::RtMarkers.TRtHorizontalMarker TRtHorizontalMarker;
            private global::RtMarkers.TRtVerticalMarker TRtVerticalMarker;
            private global::RtMarkers.TRtHHelper TRtHHelper;
            private global::RtMarkers.TRtVHelper TRtVHelper;
            private global::RtMarkers.TRtCrossHair TRtCrossHair;
            private global::RtMarkers.TRtArrowGrip TRtArrowGrip;
            private global::RtMarkers.TRtBentLengthGrip TRtBentLengthGrip;
            private global::RtMarkers.TRtCaptionGrip TRtCaptionGrip;
            private global::RtMarkers.TRtLabelWithArrowMarker TRtLabelWithArrowMarker;
        }
    }
}
