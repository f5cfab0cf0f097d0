/*
 * Declares the arrow-marker drag option enum and two flag enums that encode sets of those options
 * as bits.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtMarkers
{
	public enum TRtArrowMarkerDraggingOption : byte
	{
		Hotspot,
		ArrowEnd,
		BentGrip,
		CaptionGrip
	}
	
	/// <summary>
	/// Each flag is 1 shifted left by the matching option's ordinal, so Hotspot together with
	/// BentGrip gives 1 | 4 = 5.
	/// </summary>
	[Serializable]
	[Borland.Delphi.TSetElementTypeAttribute(typeof(TRtArrowMarkerDraggingOption))]
	[Flags]
	public enum ArrowMarkerDragMask : byte
	{
		Hotspot = 1,
		ArrowEnd = 2,
		BentGrip = 4,
		CaptionGrip = 8,
	}
	
	[Serializable]
	[Flags]
	[Borland.Delphi.TSetElementTypeAttribute(typeof(TRtArrowMarkerDraggingOption))]
	public enum TRtArrowMarkerDraggingOptions : byte
	{
		Hotspot = 1,
		ArrowEnd = 2,
		BentGrip = 4,
		CaptionGrip = 8,
	}
}
