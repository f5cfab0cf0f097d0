/*
 * Provides the class-reference object for TRtFunctionParser: one shared instance in jq, created by
 * the static constructor, which names the parser as its instance type and builds parsers with no
 * arguments.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtParseFkt
{
	using RtLocalize.Units;
	[Borland.Delphi.TUnitNameAttribute("RtParseFkt")]
	public partial class TRtFunctionParser : System.IDisposable
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class ClassRef : Borland.Delphi.ClassRef
		{
			public static ClassRef jq;

			public ClassRef()
			{
				FInstanceTypeHandle = typeof(TRtFunctionParser).TypeHandle;
			}
			static ClassRef()
			{
				jq = new TRtFunctionParser.ClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtFunctionParser).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result = new TRtFunctionParser();
				return Result;
			}
		}
	}
}
