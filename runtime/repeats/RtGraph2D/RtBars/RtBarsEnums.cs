/*
 * Declares byte-backed bar options whose values are declaration ordinals from 0, e.g.
 * TRtBarLabelPosition.OnTopOfBar is 6, so reordering renumbers members.
 */
using System.Collections;
using System.Collections.Generic;
using Borland.Delphi;
using Borland.Vcl;

namespace RtBars
{
	public enum TRtBarsOverlayStyle : byte
	{
		Shift,
		Stack
	}
	
	public enum TRtBarLabelFrom : byte
	{
		Value,
		CaptionsList
	}
	
	public enum TRtBarLabelPosition : byte
	{
		Invisible,
		OnBottom,
		Centered,
		GoldenCut,
		ThreeFourth,
		InTop,
		OnTopOfBar
	}
	
	public enum TRtBarStyle : byte
	{
		Flat,
		Cuboid,
		Cylinder
	}
}
