/*
 * Auto-layout point struct with a double and two int counts, and a byte enum running from Akima 0
 * to ApproximativeSpline 2.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtInterpolationCalculations
{
	[StructLayout(LayoutKind.Auto)]
	internal struct InterpolationPoint
	{
		public double XValue;
		public int MaxCount;
		public int MinCount;
	}
	
	public enum TRtInterpolationMethod : byte
	{
		Akima,
		CubicSpline,
		ApproximativeSpline
	}
}
