/*
 * Ties the legend unit's start-up to its dependencies and contains a start-up check. The static
 * constructor runs the type initializer of each listed unit in turn and then calls an empty module
 * hook. The nested holder class keeps one static field for each legend type. TestDemo creates a
 * named Windows mutex. If this process created the mutex fresh, TestDemo shows an error dialog and
 * then ends the process.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using RtGraph2D.Units;
using RtGDI.Units;
using RtStyles.Units;
using RtRichLabel.Units;
using RtUndoStack.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using RtSeries.Units;
using RtVectors.Units;
using RtDrawing.Units;
using RtStringFunctions.Units;
using RtIO.Units;
using RtOHLC.Units;
using RtLocalize.Units;
using Borland.Vcl.Units;

namespace RtLegend.Units
{
	public sealed class RtLegend
	{
		/// <summary>
		/// Holds one private static field of each listed type, named the same as its type. Because
		/// the fields are private to a private nested class, only code inside this holder can reach
		/// them, and each one keeps its type's default value unless that code assigns it.
		/// </summary>
		private static class LegendTypeHolder
		{
			private static TRtLegendCaptionColorFrom TRtLegendCaptionColorFrom;
			private static TRtItemsOrder TRtItemsOrder;
			private static TRtLegendPosition TRtLegendPosition;
			private static TRtLegendItemDrawArgs TRtLegendItemDrawArgs;
			private static TRtLegendItemDrawHandler TRtLegendItemDrawHandler;
			private static TRtLegendItemCaptionEventArgs TRtLegendItemCaptionEventArgs;
			private static TRtLegendItemCaptionEventHandler TRtLegendItemCaptionEventHandler;
			private static TRtLegend TRtLegend;
		}

		/// <summary>
		/// The list includes RtSeries, and RtSeries's own static constructor lists RtLegend in
		/// return. The runtime does not re-enter a type initializer that is already running on the
		/// same thread. So whichever of the two starts first lets the other finish while it is
		/// itself still partway through its own list.
		/// </summary>
		static RtLegend()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtOHLC.Units.RtOHLC).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			// This is called only after every dependency above has been forced to initialise.
			InitializeLegendModule();
		}


		#region Static Methods

		/// <summary>
		/// Decides from a named mutex whether to end the process. If some process already created a
		/// mutex with this name, CreateMutex opens it and sets the last error to a nonzero code.
		/// Otherwise CreateMutex creates it and the last error is 0.
		/// </summary>
		internal static void TestDemo()
		{
			Borland.Delphi.LongBool initialOwner;
			int P;
			// The default LongBool is false, so the calling thread does not take initial ownership
			// of the mutex.
			initialOwner = default(Borland.Delphi.LongBool);
			P = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, initialOwner, "Ms990469566");
			// Both tests must pass. A nonzero handle together with a last error of 0 means this
			// call created the mutex. If the mutex already existed, or if CreateMutex failed and
			// returned 0, the method returns and start-up continues.
			if (P != 0 && Borland.Vcl.Units.Windows.GetLastError() == 0U)
			{
				// Releases the handle this call just received, before the dialog is shown and the
				// process ends.
				Borland.Vcl.Units.Windows.CloseHandle(P);
				Borland.Vcl.TMsgDlgButtons buttons;
				// The default value is replaced at once, so the dialog offers only an OK button.
				buttons = default(Borland.Vcl.TMsgDlgButtons);
				buttons = Borland.Vcl.TMsgDlgButtons.mbOK;
				// MessageDlg is modal, so the Halt below runs only after the user closes this
				// error dialog.
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, buttons, 0);
				// Halt ends the whole process with exit code 0, not just this unit's start-up.
				Borland.Delphi.Units.System.Halt(0);
			}
		}

		/// <summary>
		/// The body is empty, so calling it from outside only makes sure the static constructor has
		/// run.
		/// </summary>
		public static void InitializeLegendModule()
		{
		}

		#endregion
	}
}
