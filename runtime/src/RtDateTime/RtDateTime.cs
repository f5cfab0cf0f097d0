/*
 * Declares the TRtSecondsFormatRange choices, Second through Day, and an internal DateTimeParse
 * record that keeps one integer position and two strings together.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtLocalize.Units;
using RtStringFunctions.Units;

namespace RtDateTime
{
	[Borland.Delphi.TUnitNameAttribute("RtDateTime")]
	public enum TRtSecondsFormatRange : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Second,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Minute,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Hour,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		Day,
	}
	
	/// <summary>
	/// Value type with auto layout, so the runtime picks field order in memory. Assigning it copies
	/// all three fields.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct DateTimeParse
	{
		public global::System.Int32 dPos2;
		public global::System.String dRest;
		public global::System.String dS;
	}
}
