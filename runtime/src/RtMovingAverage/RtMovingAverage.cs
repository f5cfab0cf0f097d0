/*
 * Declares the averaging choices for direction, weighting and how the range is measured. It also
 * declares an internal record that keeps two indices, a count, an array and two doubles together.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtMath.Units;
using RtVectors.Units;

namespace RtMovingAverage
{
	[Borland.Delphi.TUnitNameAttribute("RtMovingAverage")]
	public enum TRtAveragingDirection : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		OnlyDownwards,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		UpAndDownwards,
	}
	
	[Borland.Delphi.TUnitNameAttribute("RtMovingAverage")]
	public enum TRtAveragingMethod : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Simple,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		LinearWeighted,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		ExponentiallyWeighted,
	}
	
	[Borland.Delphi.TUnitNameAttribute("RtMovingAverage")]
	public enum TRtAveragingRangeMethod : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		NasCount,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		NasXDistance,
	}
	
	/// <summary>
	/// Auto-layout value type, so assigning it copies the scalar fields into an independent record.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct MovingAverageState
	{
		public global::System.Int32 FirstI;
		public global::System.Int32 LastI;
		public global::System.Int32 aCount;
		/// <summary>
		/// Only the array reference is copied with the struct, so every copy shares and can change
		/// the same elements.
		/// </summary>
		public global::System.Double[] dX;
		public global::System.Double dN;
		public global::System.Double dF;
	}
}
