/*
 * Declares auto-layout value types that carry axis sizes, label offsets, layout state and bounds,
 * plus a byte-sized time-step enum; the structs only hold fields, with no methods or checks of
 * their own.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtAxis
{
	/// <summary>
	/// LayoutKind.Auto lets the runtime reorder fields, so these structs cannot be marshalled to
	/// native code and field order here fixes no memory layout.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AxisLengthInfo
	{
		public double dLen;
		public double dSize;
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct AxisLabelSize
	{
		public double Label;
		public double dSize;
	}
	
	/// <summary>
	/// Copies are independent for the bool and int fields, but the four TRtAxis fields and dGraph
	/// are references shared by every copy.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AxisLayoutState
	{
		public bool dVClipped;
		public bool dHClipped;
		public TRtAxis MostInnerLeftAxis;
		public TRtAxis MostInnerRightAxis;
		public TRtAxis MostInnerTopAxis;
		public TRtAxis MostInnerBottomAxis;
		public bool dIn2DGraph;
		public int dLeftBorder;
		public global::RtGraph2D.TRtGraph2D dGraph;
		public int dRightBorder;
		public int dTopBorder;
		public int dBottomBorder;
		public int dParentW;
		public int dParentH;
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct AxisLabelShift
	{
		public double LabelY;
		public double LabelX;
		public bool dShifted;
		public double dShiftSin;
		public double dShiftCos;
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct AxisBounds
	{
		public float dLeft;
		public float dRight;
	}
	
	internal enum AxisTimeStep : byte
	{
		Ten,
		Thirty,
		Sixty,
		TwentyFour,
		HourMinute,
		DayHour,
		DayQarter
	}
}
