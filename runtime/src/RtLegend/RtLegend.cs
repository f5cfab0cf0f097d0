using System.Drawing.Drawing2D;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtAxis;
using RtCaptionEdit.Units;
using RtDrawing.Units;
using RtLegend;
using RtSeries.Units;

namespace RtLegend
{
	/// <summary>
	/// Fill order of legend items: 0 fills by column, 1 by row.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	public enum TRtItemsOrder : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		ByColumn,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		ByRow,
	}
	
	/// <summary>
	/// Source of the legend caption color. The values 0 to 2 follow declaration order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	public enum TRtLegendCaptionColorFrom : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		LegendForeColor,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		SeriesLineColor,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		SeriesAreaForeColor,
	}
	
	/// <summary>
	/// Arguments are passed by ref, so a handler may change the caption.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	public delegate void TRtLegendItemCaptionEventHandler(object Sender, ref TRtLegendItemCaptionEventArgs e);
	
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	public delegate void TRtLegendItemDrawHandler(object Sender, TRtLegendItemDrawArgs e);
	
	/// <summary>
	/// Legend placement. The values 0 to 10 follow declaration order, and FreeFloating = 10 is
	/// last.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtLegend")]
	public enum TRtLegendPosition : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		BottomCenterOfGraph,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		BottomCenterOfAxis,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		LeftCenterOfGraph,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		LeftCenterOfAxis,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		LeftTopOfAxis,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		TopCenterOfGraph,
		/// <summary>
		/// <para>6</para>
		/// </summary>
		TopCenterOfAxis,
		/// <summary>
		/// <para>7</para>
		/// </summary>
		RightCenterOfGraph,
		/// <summary>
		/// <para>8</para>
		/// </summary>
		RightCenterOfAxis,
		/// <summary>
		/// <para>9</para>
		/// </summary>
		RightTopOfAxis,
		/// <summary>
		/// <para>10</para>
		/// </summary>
		FreeFloating,
	}
}
