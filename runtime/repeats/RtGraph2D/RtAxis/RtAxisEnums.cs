/*
 * Declares the public byte-backed axis option enums; each member's value is its ordinal from 0 in
 * declaration order, so inserting or reordering members changes the numbers of all later ones.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtAxis
{
	public enum TRtAxisEnd : byte
	{
		AutoRange,
		FirstSet,
		Fixed,
		MovingSlit
	}
	
	public enum TRtAxisPosition : byte
	{
		Bottom,
		Left,
		Top,
		Right
	}
	
	public enum TRtAxisEndRounding : byte
	{
		RndToMajorZoomToMinor,
		RndToMajorZoomToNothing,
		RndToMajor,
		RndToMinorZoomToNothing,
		RndToMinor,
		RndNothing
	}
	
	public enum TRtAxisScaling : byte
	{
		Normal,
		Log,
		LogEE,
		Seconds,
		DateTime,
		Rubrics
	}
	
	public enum TRtDtRegion : byte
	{
		Year,
		Month,
		Day,
		Hour,
		Minute,
		Second,
		MilliSecond
	}
}
