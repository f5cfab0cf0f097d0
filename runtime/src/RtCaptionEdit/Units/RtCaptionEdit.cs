/*
 * Registers a named clipboard format the first time the class is touched and keeps its id in a
 * static field. It also offers a check that shows a warning and halts the process unless another
 * process already holds a named mutex.
 */
namespace RtCaptionEdit.Units {
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using RtGDI.Units;
	using RtLocalize.Units;
	using RtParseFkt.Units;
	using RtPropertyLink.Units;
	using RtRichLabel.Units;
	using RtStringFunctions.Units;
	using RtUndoStack.Units;
	
	public sealed class RtCaptionEdit {
		internal static ushort CF_TRtCaptionEdit;

		private sealed class CaptionTypeRefs {
			private TRtCaptionVariableRec TRtCaptionVariableRec;
			private TRtCaptionVariableRec[] TRtCaptionVariableRecArray;
			private TRtCaptionVariableRecVector TRtCaptionVariableRecVector;
			private TRtCaptionEdit TRtCaptionEdit;
		}

		internal static void TestDemo() {
			// A named CreateMutex opens the mutex if it already exists and then sets GetLastError
			// to ERROR_ALREADY_EXISTS, so the warning and Halt run only when this call created the
			// mutex, meaning no other process held it.
			int mutex = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
			if ((mutex != 0) &&
				(Borland.Vcl.Units.Windows.GetLastError()==0)) {
				
				Borland.Vcl.Units.Windows.CloseHandle(mutex);
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!" + ("\r") + "only running with Borland - CodeGear IDE", TMsgDlgType.mtWarning,
					Borland.Vcl.TMsgDlgButtons.mbOK, 0);
				Borland.Delphi.Units.System.Halt();
			}
		}

		/// <summary>
		/// The static constructor runs before any static member is read, so CF_TRtCaptionEdit is
		/// set before first use.
		/// </summary>
		static RtCaptionEdit() {
			RegisterCaptionClipboardFormat();
		}

		public static void RegisterCaptionClipboardFormat() {
			// Windows gives the same id for the same name in every process, in the range 0xC000 to
			// 0xFFFF, so it fits a ushort; 0 means registration failed.
			CF_TRtCaptionEdit = (ushort)(Borland.Vcl.Units.Windows.RegisterClipboardFormat("TRtCaptionEdit"));
		}

		public RtCaptionEdit() : base() {
		}
	}
}
