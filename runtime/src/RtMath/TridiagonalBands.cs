/*
 * Internal value type that keeps three integer counts, SubDiags, Order and SuperDiags, together as
 * one record.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtMath
{
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct TridiagonalBands
	{
		public global::System.Int32 SubDiags;
		public global::System.Int32 Order;
		public global::System.Int32 SuperDiags;
	}
}
