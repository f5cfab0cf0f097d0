using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtAxis;
using RtCaptionEdit.Units;
using RtDrawing.Units;
using RtLocalize.Units;
using RtSeries.Units;
using System.Drawing.Drawing2D;

namespace RtBars
{
	/// <summary>
	/// Arguments are passed by ref, so a handler may change the label data it receives.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtBars")]
	public delegate void TRtBarLabelEventHandler(object Sender, ref TRtBarLabelEventArgs e);
	
	/// <summary>
	/// Source of the bar label: 0 takes it from the value, 1 from the captions list.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtBars")]
	public enum TRtBarLabelFrom : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Value,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		CaptionsList,
	}
	
	/// <summary>
	/// Label position relative to the bar. Invisible = 0 turns labels off, and the other members
	/// follow declaration order up to 6.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtBars")]
	public enum TRtBarLabelPosition : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Invisible,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		OnBottom,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Centered,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		GoldenCut,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		ThreeFourth,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		InTop,
		/// <summary>
		/// <para>6</para>
		/// </summary>
		OnTopOfBar,
	}
	
	/// <summary>
	/// Bar drawing style. The values 0 to 2 follow declaration order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtBars")]
	public enum TRtBarStyle : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Flat,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Cuboid,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Cylinder,
	}
	
	/// <summary>
	/// How overlapping bar series are arranged: 0 shifts them side by side, 1 stacks them.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtBars")]
	public enum TRtBarsOverlayStyle : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Shift,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Stack,
	}
}
