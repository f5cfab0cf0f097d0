/*
 * Builds GDI+ arrow-head line caps from arrow style settings. Both ArrowPointCap overloads draw
 * the same notched arrow polygon and differ only in the settings type they read, so a change to
 * one should go into the other. The static constructor runs the listed units' class constructors
 * in order before any member is used.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGDI.Units;
using RtDrawing.Units;
using RtUndoStack.Units;
using RtLocalize.Units;
using RtMath.Units;
namespace RtStyles.Units {
    public sealed class RtStyles {
        /// <summary>
        /// The cap's y axis points along the line, so the tip sits at the origin and the two barbs
        /// at (±PointHeight, -PointLength), with a notch at (0, -InnerLength) before closing. For
        /// 4, 10 and 7 the points are (4,-10), (0,0), (-4,-10), (0,-7), (4,-10). BaseInset set to
        /// InnerLength ends the line at the notch instead of drawing it under the filled head.
        /// </summary>
        public static System.Drawing.Drawing2D.CustomLineCap ArrowPointCap(TRtAxisArrowPoint Style) {
            System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.CustomLineCap Result;
            System.Drawing.PointF[] Points = new System.Drawing.PointF[5];
            Points[0] = new System.Drawing.PointF(Style.PointHeight, (float)((- Style.PointLength)));
            Points[1] = new System.Drawing.PointF(0, 0);
            Points[2] = new System.Drawing.PointF((float)((- Style.PointHeight)), (float)((- Style.PointLength)));
            Points[3] = new System.Drawing.PointF(0, (float)((- Style.InnerLength)));
            Points[4] = new System.Drawing.PointF(Style.PointHeight, (float)((- Style.PointLength)));
            Path.AddPolygon(Points);
            Result = new System.Drawing.Drawing2D.CustomLineCap(Path, null);
            Result.BaseInset = Style.InnerLength;
            return Result;
        }
        
        /// <summary>
        /// Same geometry and inset as the overload above, reading the fields from TRtArrowSettings.
        /// </summary>
        public static System.Drawing.Drawing2D.CustomLineCap ArrowPointCap(TRtArrowSettings Style) {
            System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.CustomLineCap Result;
            System.Drawing.PointF[] Points = new System.Drawing.PointF[5];
            Points[0] = new System.Drawing.PointF(Style.PointHeight, (float)((- Style.PointLength)));
            Points[1] = new System.Drawing.PointF(0, 0);
            Points[2] = new System.Drawing.PointF((float)((- Style.PointHeight)), (float)((- Style.PointLength)));
            Points[3] = new System.Drawing.PointF(0, (float)((- Style.InnerLength)));
            Points[4] = new System.Drawing.PointF(Style.PointHeight, (float)((- Style.PointLength)));
            Path.AddPolygon(Points);
            Result = new System.Drawing.Drawing2D.CustomLineCap(Path, null);
            Result.BaseInset = Style.InnerLength;
            return Result;
        }
        
        /// <summary>
        /// The unit class constructors run in the listed order before the empty InitializeUnits
        /// hook is called.
        /// </summary>
        static RtStyles() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMath.Units.RtMath).TypeHandle);
            InitializeUnits();
        }
        
        private static class GradientCallbackHolder {
            private static ModifiedCallback ModifiedCallback;
            private static TRtGradientStyle TRtGradientStyle;
        }
        
        public static void InitializeUnits() {}
    }
}
