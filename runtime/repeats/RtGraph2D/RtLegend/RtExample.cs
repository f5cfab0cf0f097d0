/*
 * Two value types bundle legend item data: a drawing surface, rectangle and index, or a caption
 * with its index.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RtLegend
{
    /// <summary>
    /// Auto layout lets the runtime reorder fields, so these structs cannot be marshaled to
    /// unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    public struct TRtLegendItemDrawArgs
    {
        public Graphics Graphics;
        public Rectangle Rect;
        public int Index;
    }

    [StructLayout(LayoutKind.Auto)]
    public struct TRtLegendItemCaptionEventArgs
    {
        public string Caption;
        public int Index;
    }
}
