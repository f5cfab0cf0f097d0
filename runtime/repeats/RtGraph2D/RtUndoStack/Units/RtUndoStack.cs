/*
 * Apart from a nested holder, its code is one static constructor that forces nineteen unit
 * classes, from the runtime and VCL through the vector, graph, caption-edit and series units, to
 * run their static initialisers in the listed order. It then calls InitializeUndoStack. The holder
 * declares private static fields for TRtUndoList, TRtRedoList and TRtUndoToken and nothing else.
 */
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

// 
// RtUndoStack.pas: Implements the undo / redo stack for Rt-Tools2D.
//

namespace RtUndoStack.Units
{
	public sealed class RtUndoStack
	{
		/// <summary>
		/// The CLR runs this once, before first use of the class; RunClassConstructor returns at
		/// once for a type already initialised, so moving a line only changes which unit starts
		/// first, and InitializeUndoStack runs after all nineteen calls return.
		/// </summary>
		static RtUndoStack()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtVectors.Units.RtVectors).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.TypInfo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIO.Units.RtIO).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGraph2D.Units.RtGraph2D).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtSeries.Units.RtSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			InitializeUndoStack();
		}
		
		public static void InitializeUndoStack()
		{
		}
		/// <summary>
		/// Each field carries the name of its own type and is private, so nothing outside this
		/// nested class can reach it.
		/// </summary>
		private static class UndoTypeHolder
		{
			private static TRtUndoList TRtUndoList;
			private static TRtRedoList TRtRedoList;
			private static TRtUndoToken TRtUndoToken;
		}
	}
}
