/*
 * Provides the class-reference object for TRtIntegerVector: one shared instance in jj, created by
 * the static constructor, which builds vectors either with no arguments or with a starting count.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtVectors
{
	using RtLocalize.Units;
	[Borland.Delphi.TUnitNameAttribute("RtVectors")]
	public partial class TRtIntegerVector
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class IntegerVectorClass: Borland.Delphi.ClassRef
		{
			public static IntegerVectorClass jj;
			public  IntegerVectorClass()
			{
				FInstanceTypeHandle = typeof(TRtIntegerVector).TypeHandle;
			}
			static IntegerVectorClass()
			{
				jj = new TRtIntegerVector.IntegerVectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtIntegerVector).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result = new TRtIntegerVector();
				return Result;
			}

			/// <summary>
			/// NewCount goes to the vector constructor without any check here.
			/// </summary>
			public virtual object CreateInstance(int NewCount)
			{
				object Result = new TRtIntegerVector(NewCount);
				return Result;
			}
		}
	}
}
