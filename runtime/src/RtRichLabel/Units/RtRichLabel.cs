/*
 * Holds unit-level startup for the rich label types. The static constructor forces seventeen unit
 * classes to initialize in the listed order, then calls InitializeRichLabel, which is empty.
 * TestDemo, when called, creates a named Win32 mutex and, if that mutex was newly created, shows
 * an error dialog and halts the process.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtStyles.Units;
using RtUndoStack.Units;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RtRichLabel.Units
{
	public sealed class RtRichLabel
	{
		/// <summary>
		/// Names the types this unit groups, through one private field per type, each named after
		/// its type.
		/// </summary>
		private class RichLabelTypes
		{
			private TRtTextRenderingHint TRtTextRenderingHint;
			private TRtCharDrawEffect TRtCharDrawEffect;
			private TRtCharDrawEffects TRtCharDrawEffects;
			private TRtContentAlignment TRtContentAlignment;
			private TRtFont TRtFont;
			private TRtRichCaptionRec TRtRichCaptionRec;
			private TRtRichCaptionRec[] TRtRichCaptionRecArray;
			private TRtRichCaptionRecVector TRtRichCaptionRecVector;
			private TRtRichLabel TRtRichLabel;
		}
		/// <summary>
		/// A type whose initializer already ran is skipped, and a throwing initializer raises
		/// TypeInitializationException here before InitializeRichLabel runs. A listed unit that
		/// asks for this class while it is still initializing on the same thread sees it partly set
		/// up, because the runtime does not wait in that case.
		/// </summary>
		static RtRichLabel()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStyles.Units.RtStyles).TypeHandle);
			// The RtUndoStack initializer starts its own chain, including RtVectors, RtGraph2D and
			// RtSeries, so those units are ready before the entries that follow.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtUndoStack.Units.RtUndoStack).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtMath.Units.RtMath).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtParseFkt.Units.RtParseFkt).TypeHandle);
			// Called last, so additions here can rely on every unit listed above.
			InitializeRichLabel();
		}
		
		internal static void TestDemo()
		{
			global::System.UInt32 mLastError;
			global::System.Int32 mResult;
			mResult = global::Borland.Vcl.Units.Windows.CreateMutex(global::System.IntPtr.Zero, false, @"Ms990469566");
			mLastError = global::Borland.Vcl.Units.Windows.GetLastError();
			// Branches only when the handle is valid and GetLastError is zero, which means the
			// mutex did not exist before this call.
			if (!(mResult == 0)
			    && mLastError == 0
			)
			{
				global::Borland.Vcl.Units.Windows.CloseHandle(mResult);
				global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
				// Terminates the program once the dialog is dismissed.
				global::Borland.Delphi.Units.System.HALT();
			}
		}
		
		public static void InitializeRichLabel()
		{
		}
	}
}
