/*
 * Plain pair of double coordinates holding one X and one Y.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace RtInterpolationCalculations
{
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("RtInterpolationCalculations")]
	public struct TRtDoublePoint
	{
		public double X;
		public double Y;
	}
}
