/*
 * Provides factory objects for the undo list and for the redo list that derives from it. Each
 * keeps one shared instance created in its static constructor, names its list type and builds
 * lists with no arguments. The redo factory's parent is the undo factory, whose parent is the
 * string-list class reference.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtUndoStack
{
	using RtLocalize.Units;
	[Borland.Delphi.TUnitNameAttribute("RtUndoStack")]
	public partial class TRtUndoList: Borland.Vcl.TStrings
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class UndoListFactory: Borland.Vcl.TStrings.StringsClassRef
		{
			public static UndoListFactory jk;
			public  UndoListFactory()
			{
				FInstanceTypeHandle = typeof(TRtUndoList).TypeHandle;
				FClassParent = Borland.Vcl.TStrings.StringsClassRef.Instance;
			}
			static UndoListFactory()
			{
				jk = new TRtUndoList.UndoListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtUndoList).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result = new TRtUndoList();
				return Result;
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("RtUndoStack")]
	public partial class TRtRedoList: TRtUndoList
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class RedoListFactory: TRtUndoList.UndoListFactory
		{
			public static RedoListFactory jl;
			public  RedoListFactory()
			{
				FInstanceTypeHandle = typeof(TRtRedoList).TypeHandle;
				// Reading jk here runs UndoListFactory's static constructor first if needed, so
				// the parent link points at the shared undo factory.
				FClassParent = TRtUndoList.UndoListFactory.jk;
			}
			static RedoListFactory()
			{
				jl = new TRtRedoList.RedoListFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtRedoList).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result = new TRtRedoList();
				return Result;
			}
		}
	}
}
