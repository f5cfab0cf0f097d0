using System.Runtime.InteropServices;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

namespace RtGraph2D
{
	/// <summary>
	/// Auto layout, managed-only scroll working state.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ScrollState
	{
		public double dIncrement;
		public bool dZoom;
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct CanvasHolder
	{
		public System.Drawing.Graphics Canvas;
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct MetaCanvasHolder
	{
		public System.Drawing.Graphics dMeta;
	}
	
	[StructLayout(LayoutKind.Auto)]
	internal struct ResultHolder
	{
		public int Result;
	}
	
	/// <summary>
	/// Byte-backed ordinals. Insert new formats only at the end.
	/// </summary>
	public enum TRtImageFileFormat : byte
	{
		EMF,
		BMP,
		JPEG,
		PNG,
		GIF,
		TIFF,
		EXIF,
		Icon
	}
	
	/// <summary>
	/// Byte-backed ordinals. Insert new modes only at the end.
	/// </summary>
	public enum TRtSmoothingMode : byte
	{
		None,
		HighSpeed,
		AntiAlias,
		HighQuality
	}
	
	/// <summary>
	/// Byte-backed. Page is the coarsest step and Pixel the finest.
	/// </summary>
	public enum TRtScrollIncrement : byte
	{
		Page,
		MajorTick,
		MinorTick,
		Pixel
	}
}
