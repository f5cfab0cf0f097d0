/*
 * Copying FillBrushHolder copies only the brush reference, so copies share one SolidBrush;
 * TRtPointSymbol runs from Dot 0 to Nabla 9.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

namespace RtDrawing
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FillBrushHolder
	{
		public System.Drawing.SolidBrush dFill;
	}
	
	public enum TRtPointSymbol : byte
	{
		Dot,
		Cross,
		Ex,
		Star,
		FiveStar,
		Circle,
		Square,
		Diamond,
		Delta,
		Nabla
	}
}
