/*
 * Declares two value types passed with series events. One carries a point's index, X and Y,
 * drawing size, pen, brush, symbol and visibility; the other carries a single value with its
 * index. Each static constructor first runs the RtSeries unit's class constructor.
 */
namespace RtSeries {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.System;
    using System.Drawing;
    
    [StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
    [TUnitNameAttribute("RtSeries")]
    public struct PointSymbolEventArgs {
        public int Index;
        public double X;
        public double Y;
        public float Size;
        public Pen Pen;
        public Brush Brush;
        public RtDrawing.TRtPointSymbol Symbol;
        public bool Visible;
        /// <summary>
        /// Makes sure the unit is initialized before the struct is first used.
        /// </summary>
        static PointSymbolEventArgs() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
        }
    }
    
    [StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
    [TUnitNameAttribute("RtSeries")]
    public struct TRtTransformEventArgs {
        public double Value;
        public int Index;
        static TRtTransformEventArgs() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
        }
    }
}
