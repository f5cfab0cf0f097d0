/*
 * Provides the factory object for TRtFont: one shared instance in jp that links to the standard
 * font class reference as its parent and builds fonts that take a ModifiedCallback.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtRichLabel
{
	using RtAxis;
	using RtStyles;
	[Borland.Delphi.TUnitNameAttribute("RtRichLabel")]
	public partial class TRtFont: Borland.Vcl.TFont, System.IDisposable
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class FontFactory: Borland.Vcl.TFont.FontClassRef
		{
			public static FontFactory jp;

			public  FontFactory()
			{
				FInstanceTypeHandle = typeof(TRtFont).TypeHandle;
				FClassParent = Borland.Vcl.TFont.FontClassRef.Instance;
			}
			static FontFactory()
			{
				jp = new TRtFont.FontFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtFont).TypeHandle);
			}
			
			/// <summary>
			/// The WhenModified callback is passed straight to the new font's constructor.
			/// </summary>
			public virtual object CreateInstance(RtStyles.ModifiedCallback WhenModified)
			{
				object Result = new TRtFont(WhenModified);
				return Result;
			}
		}
	}
}
