/*
 * Holds unit-level startup for the undo and redo types. The static constructor forces nineteen
 * unit classes to initialize in the listed order, then calls InitializeUndoStack, which is empty.
 * RtRichLabel's initializer triggers this one, so this chain runs in the middle of that unit's
 * list.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtLocalize.Units;
using RtSeries.Units;
using RtVectors.Units;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RtUndoStack.Units
{
	public sealed class RtUndoStack
	{
		/// <summary>
		/// Names the undo list, redo list and token types through one private field per type, each
		/// named after its type.
		/// </summary>
		private class UndoStackTypes
		{
			private TRtUndoList TRtUndoList;
			private TRtRedoList TRtRedoList;
			private TRtUndoToken TRtUndoToken;
		}
		/// <summary>
		/// RunClassConstructor skips types already set up and reports a failing initializer as
		/// TypeInitializationException, which stops the remaining entries. A listed unit that
		/// reaches back into this class during its own initialization on the same thread finds it
		/// only partly initialized.
		/// </summary>
		static RtUndoStack()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			// RtVectors starts its own chain, which covers RtSeries, RtLocalize, RtStringFunctions
			// and RtIO. Those are therefore ready before the later entries that name some of them
			// again, and those repeats do nothing.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtVectors.Units.RtVectors).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.TypInfo).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIO.Units.RtIO).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraph2D.Units.RtGraph2D).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtSeries.Units.RtSeries).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			// Called only after every listed unit is initialized.
			InitializeUndoStack();
		}
		
		public static void InitializeUndoStack()
		{
		}
	}
}
