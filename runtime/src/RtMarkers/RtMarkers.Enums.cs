using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtAxis;
using RtCaptionEdit.Units;
using RtDrawing.Units;
using RtGDI.Units;
using RtGraph2D.Units;
using RtLocalize.Units;
using RtMarkers;
using RtSeries.Units;
using RtStyles.Units;
using RtVectors.Units;
using System.Windows.Forms;

namespace RtMarkers
{
	/// <summary>
	/// A flags set over TRtArrowMarkerDraggingOption. Bit n corresponds to the option whose value
	/// is n, for example BentGrip = 2 gives bit 4.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.FlagsAttribute()]
	[Borland.Delphi.TSetElementTypeAttribute(typeof(RtMarkers.TRtArrowMarkerDraggingOption))]
	public enum ArrowMarkerDraggingSet : byte
	{
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Hotspot = 1 << 0,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		ArrowEnd = 1 << 1,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		BentGrip = 1 << 2,
		/// <summary>
		/// <para>8</para>
		/// </summary>
		CaptionGrip = 1 << 3,
	}
	
	/// <summary>
	/// Option ordinals 0 to 3. The flag sets use 1 shifted left by these values, so the two
	/// declarations must stay in the same order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtMarkers")]
	public enum TRtArrowMarkerDraggingOption : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Hotspot,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		ArrowEnd,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		BentGrip,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		CaptionGrip,
	}
	
	/// <summary>
	/// Same bit layout as ArrowMarkerDraggingSet. Combining ArrowEnd and CaptionGrip gives 2 | 8 =
	/// 10.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.FlagsAttribute()]
	[Borland.Delphi.TSetElementTypeAttribute(typeof(RtMarkers.TRtArrowMarkerDraggingOption))]
	[Borland.Delphi.TUnitNameAttribute("RtMarkers")]
	public enum TRtArrowMarkerDraggingOptions : byte
	{
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Hotspot = 1 << 0,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		ArrowEnd = 1 << 1,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		BentGrip = 1 << 2,
		/// <summary>
		/// <para>8</para>
		/// </summary>
		CaptionGrip = 1 << 3,
	}
	
	/// <summary>
	/// Position of the crosshair caption. The values 0 to 3 go RightTop, RightBottom, LeftBottom,
	/// LeftTop.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtMarkers")]
	public enum TRtXHairCaptionPosition : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		RightTop,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		RightBottom,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		LeftBottom,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		LeftTop,
	}
}
