/*
 * Two field-only structs carry per-item legend drawing and caption data, and each one's static
 * constructor first runs the class constructor of RtLegend.Units.RtLegend.
 */
using System;
using System.Runtime.InteropServices;
namespace RtLegend
{
	/// <summary>Type of TRtLegendItemDrawArgs</summary>
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	[StructLayout(LayoutKind.Auto)]
	public struct TRtLegendItemDrawArgs
	{
		static TRtLegendItemDrawArgs()
		{
			Type t = typeof(RtLegend.Units.RtLegend);
            // RunClassConstructor runs a type's static constructor at most once, so making the
            // same call from both structs does no extra setup.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
		}
		public System.Drawing.Graphics Graphics;
		public System.Drawing.Rectangle Rect;
		public int Index;
	}

	/// <summary>Type of TRtLegendItemCaptionEventArgs</summary>
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	[StructLayout(LayoutKind.Auto)]
	public struct TRtLegendItemCaptionEventArgs
	{
		static TRtLegendItemCaptionEventArgs()
		{
			Type t = typeof(RtLegend.Units.RtLegend);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
		}
		/// <summary>
		/// Neither struct gives its fields initial values, so a default instance has a null Caption
		/// and an Index of zero.
		/// </summary>
		public string Caption;
		public int Index;
	}
}
