/*
 * Brings up the series unit after the platform, math, parsing, drawing, legend and regression
 * units it depends on. It also holds the same mutex-based start-up check as the legend unit. The
 * static constructor forces each listed unit's type initializer in turn and finishes with an empty
 * module hook. The nested holder keeps a static field for each series-related type. TestDemo ends
 * the process with an error dialog when its named mutex turns out to be new.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtVectors.Units;
using RtAxis.Units;
using RtGDI.Units;
using RtStyles.Units;
using RtRichLabel.Units;
using RtGraph2D.Units;
using RtLegend.Units;
using Borland.Vcl.Units;
using RtDrawing.Units;
using Borland.Vcl.Units;
using RtUndoStack.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using RtParseFkt.Units;
using RtStringFunctions.Units;
using RtLocalize.Units;
using RtFunctionSeries.Units;
using Borland.Vcl.Units;
using RtMarkers.Units;
using RtGraphEdit.Units;
using RtLinearRegression.Units;
using RtIO.Units;

namespace RtSeries.Units
{
	public sealed class RtSeries
	{
		/// <summary>
		/// Holds one private static field for each event, transform and result type listed here,
		/// each field named after its type. Only code inside this holder can see the fields, and
		/// each keeps its default value until that code assigns it.
		/// </summary>
		private static class SeriesTypeHolder
		{
			private static LegendItemStyle LegendItemStyle;
			private static TRtPenEventArgs TRtPenEventArgs;
			private static TRtPenEventHandler TRtPenEventHandler;
			private static TRtBrushEventArgs TRtBrushEventArgs;
			private static TRtBrushEventHandler TRtBrushEventHandler;
			private static PointSymbolEventArgs PointSymbolEventArgs;
			private static PointSymbolEventHandler PointSymbolEventHandler;
			private static TRtTransformEventArgs TRtTransformEventArgs;
			private static TRtValueTransformation TRtValueTransformation;
			private static TRtNearestPointResult TRtNearestPointResult;
		}

		/// <summary>
		/// Runs at most once per process, on first access to any static member, and forces the
		/// dependency list below in order before the module hook runs.
		/// </summary>
		static RtSeries()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
			// RtLegend lists RtSeries in return. If this initializer starts first, RtLegend's call
			// back into RtSeries returns at once, because the runtime does not re-enter a running
			// initializer on the same thread. RtLegend then finishes while units listed only after
			// this point here, such as RtParseFkt or RtLinearRegression, may not have started yet.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtParseFkt.Units.RtParseFkt).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFunctionSeries.Units.RtFunctionSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraphEdit.Units.RtGraphEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLinearRegression.Units.RtLinearRegression).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
			// This is reached only after every unit in the list above has been forced to
			// initialise.
			InitializeSeriesModule();
		}


		#region Static Methods

		/// <summary>
		/// Uses the same mutex name and dialog as the check in RtLegend. On the path that does not
		/// halt, the returned handle stays open. So a later run of either check in the same process
		/// also finds the mutex already existing and lets start-up continue.
		/// </summary>
		internal static void TestDemo()
		{
			Borland.Delphi.LongBool initialOwner;
			int P;
			// The default value is false, so the mutex is created without the calling thread
			// owning it.
			initialOwner = default(Borland.Delphi.LongBool);
			// A return of 0 means CreateMutex failed. GetLastError then returns that failure's
			// nonzero code, so the test below lets the process continue.
			P = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, initialOwner, "Ms990469566");
			// The branch is taken only when a handle came back and no error was set, which means
			// this call is the one that created the mutex.
			if (P != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0U)
			{
				// The handle is closed here, before the dialog appears and before the process
				// ends.
				Borland.Vcl.Units.Windows.CloseHandle(P);
				Borland.Vcl.TMsgDlgButtons buttons;
				buttons = default(Borland.Vcl.TMsgDlgButtons);
				// The dialog offers only the OK button.
				buttons = Borland.Vcl.TMsgDlgButtons.mbOK;
				// The dialog is modal, so execution waits here until the user dismisses it.
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, buttons, 0);
				// Halt ends the entire process with exit code 0, so nothing after this check runs.
				Borland.Delphi.Units.System.Halt(0);
			}
		}

		/// <summary>
		/// The body is empty. An outside call to it only ensures that the static constructor above
		/// has run.
		/// </summary>
		public static void InitializeSeriesModule()
		{
		}

		#endregion


	}
}
