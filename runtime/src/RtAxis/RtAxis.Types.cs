using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGraph2D.Units;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace RtAxis
{
	/// <summary>
	/// Controls how an axis end gets its value. The byte values 0 to 3 are fixed by declaration
	/// order, so reordering changes any stored numeric values.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute(@"RtAxis")]
	public enum TRtAxisEnd : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		AutoRange,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		FirstSet,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Fixed,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		MovingSlit,
	}
	
	/// <summary>
	/// Rounding rule for the axis ends. The six members take values 0 to 5 in this order, and
	/// stored settings depend on that order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public enum TRtAxisEndRounding : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		RndToMajorZoomToMinor,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		RndToMajorZoomToNothing,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		RndToMajor,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		RndToMinorZoomToNothing,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		RndToMinor,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		RndNothing,
	}
	
	/// <summary>
	/// The side of the graph an axis sits on. The values run 0 to 3 in the order Bottom, Left, Top,
	/// Right, which does not follow a clockwise or paired order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public enum TRtAxisPosition : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Bottom,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Left,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Top,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		Right,
	}
	
	/// <summary>
	/// Scale type of an axis. The values 0 to 5 follow declaration order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public enum TRtAxisScaling : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Normal,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Log,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		LogEE,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		Seconds,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		DateTime,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		Rubrics,
	}
	
	/// <summary>
	/// Date and time granularity, from coarse (Year = 0) to fine (MilliSecond = 6). Comparisons
	/// that use the numeric order depend on this ordering.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public enum TRtDtRegion : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Year,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Month,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Day,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		Hour,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		Minute,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		Second,
		/// <summary>
		/// <para>6</para>
		/// </summary>
		MilliSecond,
	}
	
	/// <summary>
	/// The arguments are passed by ref, so a handler may replace the struct or value it receives.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtAxis")]
	public delegate void TRtScaleLabelEventHandler(object Sender, ref TRtScaleLabelEventArgs e);
	
	/// <summary>
	/// Auto layout lets the runtime arrange the fields, so this struct must not be passed to native
	/// code or assumed to have a fixed layout.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct AxisLength
	{
		public global::System.Double dLen;
		public global::System.Double dSize;
	}
	
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct AxisLabelSize
	{
		public global::System.Double dLab;
		public global::System.Double dSize;
	}
	
	/// <summary>
	/// Auto layout: the order of these fields has no effect on memory layout.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct AxisLayout
	{
		public global::System.Boolean dVClipped;
		public global::System.Boolean dHClipped;
		public RtAxis.TRtAxis MostInnerLeftAxis;
		public RtAxis.TRtAxis MostInnerRightAxis;
		public RtAxis.TRtAxis MostInnerTopAxis;
		public RtAxis.TRtAxis MostInnerBottomAxis;
		public global::System.Boolean dIn2DGraph;
		public global::System.Int32 dLeftBorder;
		public RtGraph2D.TRtGraph2D dGraph;
		public global::System.Int32 dRightBorder;
		public global::System.Int32 dTopBorder;
		public global::System.Int32 dBottomBorder;
		public global::System.Int32 dParentW;
		public global::System.Int32 dParentH;
	}
	
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct AxisShift
	{
		public global::System.Double dLabY;
		public global::System.Double dLabX;
		public global::System.Boolean dShifted;
		public global::System.Double dShiftSin;
		public global::System.Double dShiftCos;
	}
	
	/// <summary>
	/// Holds single-precision values, so it carries less precision than the double-based structs
	/// above.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct FloatRange
	{
		public global::System.Single dLeft;
		public global::System.Single dRight;
	}
}
