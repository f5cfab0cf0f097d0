/*
 * Declares three internal auto-layout structs of managed working data: a scroll increment with a
 * boolean zoom flag, and two wrappers each holding one Graphics reference.
 */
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
	
	/// <summary>
	/// LayoutKind.Auto lets the runtime choose field order, so these holders cannot be marshalled
	/// to unmanaged code.
	/// </summary>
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
}
