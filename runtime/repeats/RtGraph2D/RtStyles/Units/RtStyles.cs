/*
 * Builds arrow-shaped GDI+ line caps from arrow settings and forces its dependent units to
 * initialise. Both ArrowPointCap overloads turn a style's PointHeight, PointLength and InnerLength
 * into a closed, notched arrow polygon, use it as the cap's fill path and inset the line by
 * InnerLength. Each call returns a new CustomLineCap. The static constructor runs the listed unit
 * initialisers before InitializeStyles, and the nested holder declares private static fields of
 * ModifiedCallback and TRtGradientStyle.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using Borland.Delphi;
using Borland.Vcl;

namespace RtStyles.Units
{
	public sealed class RtStyles
	{
		/// <summary>
		/// Listed units initialise first, in order, skipping any already done, and InitializeStyles
		/// follows them.
		/// </summary>
		static RtStyles()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtDrawing.Units.RtDrawing).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtUndoStack.Units.RtUndoStack).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtMath.Units.RtMath).TypeHandle);
			InitializeStyles();
		}
		
		/// <summary>
		/// In the cap's frame the tip sits at the origin, with negative y running back along the
		/// line; e.g. height 4, length 10 and inner 6 give (4,-10), (0,0), (-4,-10), (0,-6) and
		/// back to (4,-10): an arrow 8 wide and 10 long with its notch 6 back.
		/// </summary>
		public static System.Drawing.Drawing2D.CustomLineCap ArrowPointCap(TRtAxisArrowPoint Style)
		{
			System.Drawing.Drawing2D.GraphicsPath Path = (System.Drawing.Drawing2D.GraphicsPath)((new System.Drawing.Drawing2D.GraphicsPath()));
			System.Drawing.PointF[] Points = new System.Drawing.PointF[5];
			Points[0] = new System.Drawing.PointF(Style.PointHeight, (float)(-Style.PointLength));
			Points[1] = new System.Drawing.PointF(0f, 0f);
			Points[2] = new System.Drawing.PointF((float)(-Style.PointHeight), (float)(-Style.PointLength));
			Points[3] = new System.Drawing.PointF(0f, (float)(-Style.InnerLength));
			Points[4] = new System.Drawing.PointF(Style.PointHeight, (float)(-Style.PointLength));
			Path.AddPolygon(Points);
			System.Drawing.Drawing2D.CustomLineCap Result;
			// The path is passed as the fill path with no stroke path, so the arrow is drawn
			// filled; a BaseInset of InnerLength shortens the line by that distance, so with inner
			// 6 it ends at the notch (0,-6) rather than at the tip.
			Result = new System.Drawing.Drawing2D.CustomLineCap(Path, null);
			Result.BaseInset = Style.InnerLength;
			return Result;
		}
		
		/// <summary>
		/// Same construction as the TRtAxisArrowPoint overload, reading the three lengths from
		/// TRtArrowSettings; the two shapes stay identical only if both are edited together.
		/// </summary>
		public static System.Drawing.Drawing2D.CustomLineCap ArrowPointCap(TRtArrowSettings Style)
		{
			System.Drawing.Drawing2D.GraphicsPath Path = (System.Drawing.Drawing2D.GraphicsPath)((new System.Drawing.Drawing2D.GraphicsPath()));
			System.Drawing.PointF[] Points = new System.Drawing.PointF[5];
			Points[0] = new System.Drawing.PointF(Style.PointHeight, (float)(-Style.PointLength));
			Points[1] = new System.Drawing.PointF(0f, 0f);
			Points[2] = new System.Drawing.PointF((float)(-Style.PointHeight), (float)(-Style.PointLength));
			Points[3] = new System.Drawing.PointF(0f, (float)(-Style.InnerLength));
			Points[4] = new System.Drawing.PointF(Style.PointHeight, (float)(-Style.PointLength));
			Path.AddPolygon(Points);
			System.Drawing.Drawing2D.CustomLineCap Result;
			Result = new System.Drawing.Drawing2D.CustomLineCap(Path, null);
			Result.BaseInset = Style.InnerLength;
			return Result;
		}
		
		public static void InitializeStyles()
		{
		}
		private static class StyleTypeHolder
		{
			private static ModifiedCallback ModifiedCallback;
			private static TRtGradientStyle TRtGradientStyle;
		}
	}
}
