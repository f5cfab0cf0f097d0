/*
 * Byte-backed legend enums whose values are declaration ordinals; TRtLegendPosition spans
 * BottomCenterOfGraph 0 to FreeFloating 10, so inserting a member shifts all later numbers.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RtLegend
{
	public enum TRtLegendPosition : byte
	{
		BottomCenterOfGraph,
		BottomCenterOfAxis,
		LeftCenterOfGraph,
		LeftCenterOfAxis,
		LeftTopOfAxis,
		TopCenterOfGraph,
		TopCenterOfAxis,
		RightCenterOfGraph,
		RightCenterOfAxis,
		RightTopOfAxis,
		FreeFloating
	}
	
	public enum TRtItemsOrder : byte
	{
		ByColumn,
		ByRow
	}
	
	public enum TRtLegendCaptionColorFrom : byte
	{
		LegendForeColor,
		SeriesLineColor,
		SeriesAreaForeColor
	}
}
