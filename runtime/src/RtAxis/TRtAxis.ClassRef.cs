/*
 * Supplies the class-reference object for TRtAxis. It is one shared instance, reachable through
 * jo, Instance or __nb235c1e93c71e7796b98d39c, that names TRtAxis as its instance type, links to
 * the graphic-control class reference as its parent and builds new TRtAxis components for a given
 * owner.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtAxis
{
	using RtGraph2D;
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public partial class TRtAxis : Borland.Vcl.TGraphicControl
	{
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class AxisClassRef : Borland.Vcl.TGraphicControl.GraphicControlClassRef
		{
			public static new AxisClassRef jo;
			public static AxisClassRef __nb235c1e93c71e7796b98d39c { get { return jo; } }
			public static new AxisClassRef Instance { get { return jo; } }
			public  AxisClassRef()
			{
				FInstanceTypeHandle = typeof(TRtAxis).TypeHandle;
				FClassParent = Borland.Vcl.TGraphicControl.GraphicControlClassRef.Instance;
			}
			static AxisClassRef()
			{
				// jo is assigned before TRtAxis's static constructor is forced to run, so code in
				// that constructor that reads Instance gets this object rather than null.
				jo = new TRtAxis.AxisClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtAxis).TypeHandle);
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TRtAxis(AOwner);
				return Result;
			}
		}

		public class __n2f34016d960409302804c5d7 : AxisClassRef
		{
		}

		public class MetaClass : AxisClassRef
		{
		}
	}
}
