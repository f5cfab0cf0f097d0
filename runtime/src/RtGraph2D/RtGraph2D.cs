using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis;
using RtDrawing.Units;
using RtLegend;
using RtLocalize.Units;
using RtMarkers;
using RtMath.Units;
using RtSeries;
using RtStyles.Units;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RtGraph2D
{
	/// <summary>
	/// Export file format. EMF = 0 through Icon = 7, in declaration order.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtGraph2D")]
	public enum TRtImageFileFormat : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		EMF,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		BMP,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		JPEG,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		PNG,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		GIF,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		TIFF,
		/// <summary>
		/// <para>6</para>
		/// </summary>
		EXIF,
		/// <summary>
		/// <para>7</para>
		/// </summary>
		Icon,
	}
	
	/// <summary>
	/// Unit of one scroll step, from a whole page (0) down to a single pixel (3).
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtGraph2D")]
	public enum TRtScrollIncrement : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Page,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		MajorTick,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		MinorTick,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		Pixel,
	}
	
	/// <summary>
	/// The order matches System.Drawing SmoothingMode None, HighSpeed, AntiAlias, HighQuality, but
	/// the numeric values are 0 to 3 rather than that type's own values.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtGraph2D")]
	public enum TRtSmoothingMode : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		None,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		HighSpeed,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		AntiAlias,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		HighQuality,
	}
	
	/// <summary>
	/// Zoom history behavior: 0 treats the buffer as circular, 1 treats it as a stack.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtGraph2D")]
	public enum TRtZoomBufferType : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		AsCircularBuffer,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		AsStack,
	}
	
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ZoomSettings
	{
		public global::System.Double dIncrement;
		public global::System.Boolean dZoom;
	}
	
	/// <summary>
	/// Copying this struct shares the same Graphics instance, so disposing it through one copy
	/// affects every copy.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct GraphicsObject
	{
		public global::System.Drawing.Graphics Gr;
	}
	
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct MetaGraphicsHolder
	{
		public global::System.Drawing.Graphics dMeta;
	}
	
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ResultHolder
	{
		public global::System.Int32 Result;
	}
}
