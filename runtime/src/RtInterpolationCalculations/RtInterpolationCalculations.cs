/*
 * Declares the three interpolation method choices and an internal record that groups one double
 * with a pair of integer counts.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtInterpolationCalculations
{
	[Borland.Delphi.TUnitNameAttribute("RtInterpolationCalculations")]
	public enum TRtInterpolationMethod : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Akima,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		CubicSpline,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		ApproximativeSpline,
	}
	
	/// <summary>
	/// Auto-layout value type, so copies are independent and field order in memory is up to the
	/// runtime.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct InterpolationRange
	{
		public global::System.Double dX;
		public global::System.Int32 MaxCount;
		public global::System.Int32 MinCount;
	}
}
