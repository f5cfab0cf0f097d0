/*
 * Static GDI+ helpers that draw point markers, cut marker areas out of the clip region, draw 3D
 * bars, upright and lying cylinders and rounded rectangles with drop shadows and bevels, and build
 * the gradient brushes those shapes use. The shape routines first put their corners in order with
 * OrderedRect. They derive every shade from one base color through RtGDI.Brighten, and take their
 * fills from LinearBrush and EllipticalBrush, which return new brushes. Both cylinder routines
 * call MinAngle, which keeps a one-entry cache in static fields that every caller shares. The
 * cylinder routines change Gr's transform and put it back before returning, while
 * ExcludeSymbolSpace leaves its clip change on Gr for the caller to undo. The static constructor
 * makes the Delphi and RtGDI units run their own setup before any of this code runs.
 */
using Borland.Delphi;
using Borland.Vcl;
using RtGDI;
using RtGDI.Units;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace RtDrawing.Units
{

    #region Global class RtDrawing
    /// <summary>
    /// Has no instance state: every member is static, and the only mutable shared data is the
    /// MinAngle cache and the four blend-stop arrays.
    /// </summary>
    public sealed class RtDrawing 
    {
        /// <summary>
        /// One-entry memo for MinAngle: the last a, b and R it was given and the angle in degrees
        /// it produced. A call with different inputs overwrites all four values, so callers that
        /// alternate between two inputs recompute every time.
        /// </summary>
        internal static float CachedA, CachedB, CachedRadius, CachedAngle;
        /// <summary>
        /// Blend stops for the five-color body gradient of DrawCylinderVertical. The array is given
        /// to ColorBlend by reference, so changing an entry changes every later cylinder. Its
        /// length must equal the number of colors it is paired with (five), and the stops must rise
        /// from 0 to 1.
        /// </summary>
        internal static float[] VerticalPositions = new float[] { 0, (float)(0.25), (float)(0.5), (float)(0.75), 1 };
        /// <summary>
        /// Stops for the five-color body of DrawCylinderHorizontal; the same length rule applies,
        /// with the second stop at 0.35 instead of 0.25.
        /// </summary>
        internal static float[] HorizontalPositions = new float[] { 0, (float)(0.35), (float)(0.5), (float)(0.75), 1 };
        /// <summary>
        /// Three stops for RadialBrush, paired with its three colors; 0 is the circle's edge and 1
        /// its focus.
        /// </summary>
        internal static float[] RadialPositions = new float[] { 0, (float)(0.5), 1 };
        /// <summary>
        /// Three stops for EllipticalBrush, paired with its three colors in the same edge-to-focus
        /// order.
        /// </summary>
        internal static float[] EllipticalPositions = new float[] { 0, (float)(0.5), 1 };

        #region Initialization
        /// <summary>
        /// Runs once, before this class is first used: it clears the MinAngle cache and then makes
        /// the units this code calls into run their own setup.
        /// </summary>
        static RtDrawing()
        {
            CachedA = 0;
            CachedB = 0;
            CachedRadius = 0;
            CachedAngle = 0;
            // RunClassConstructor runs a type's static constructor only if it has not run yet, so
            // these five calls set up the System, RtGDI, Windows, Types and Math units in this
            // order before any method here uses them.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // Initialize has an empty body, so this call does no further work.
            RtDrawing.Initialize();
        }
        #endregion Initialization

        #region DrawPointSymbol
        /// <summary>
        /// Draws one marker centred on (X, Y) inside a box about Size units across. The pen width
        /// reduces the radius so that the stroke stays within Size: radius = (Size − width) / 2.
        /// Only the closed shapes (FiveStar, Circle, Square, Diamond, Delta, Nabla) use Fill. Dot,
        /// Cross, Ex and Star use Border alone, and a symbol value the switch does not list draws
        /// nothing.
        /// </summary>
        public static void DrawPointSymbol(Graphics Gr, Pen Border, Brush Fill, [In] float X, [In] float Y, [In] float Size, TRtPointSymbol Symbol)
        {
            float radius;
            float offset = Border.Width;
            float upOffset;
            float downOffset;
            PointF[] points;
            // A zero or negative pen width counts as 1, so the radius and the Dot's size never
            // come from a non-positive width.
            if (offset <= 0)
            {
                offset = 1;
            }
            checked
            {
                // Example: Size 9 with a 1-unit pen gives radius (9 − 1) / 2 = 4. Arms and shape
                // edges then reach 4 units from the centre, and the stroke adds half a unit
                // outside that.
                radius = ((float)(Convert.ToSingle(Convert.ToDouble(checked(Size - offset) / 2.0))));
                checked
                {
                    // offset now holds half the pen width (0.5 for a 1-unit pen). Dot uses it as
                    // the half-side of its square, and Star overwrites it with its own diagonal
                    // offset.
                    offset = ((float)(Convert.ToSingle(Convert.ToDouble(offset / 2.0))));
                    switch (Symbol)
                    {
                        case TRtPointSymbol.Dot:
                            // Dot fills a square whose side is the pen width (2 × offset), centred
                            // on the point and painted in the pen's color rather than with Fill.
                            Gr.FillRectangle(new SolidBrush(Border.Color), checked((float)(Convert.ToSingle(Convert.ToDouble(X - offset)))), checked((float)(Convert.ToSingle(Convert.ToDouble(Y - offset)))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(offset * 2.0))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(offset * 2.0))))));
                            break;
                        case TRtPointSymbol.Cross:
                            // Cross: four arms of length radius along the axes, each drawn outward
                            // from the centre.
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + radius))))), Y);
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - radius))))), Y);
                            Gr.DrawLine(Border, X, Y, X, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y + radius))))));
                            Gr.DrawLine(Border, X, Y, X, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y - radius))))));
                            break;
                        case TRtPointSymbol.Ex:
                            // Ex: four diagonals to the corners of the square of half-side radius,
                            // so each arm is radius × √2 long (5.66 for radius 4), longer than the
                            // Cross arms.
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + radius))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y + radius))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + radius))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y - radius))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - radius))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y + radius))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - radius))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y - radius))))));
                            break;
                        case TRtPointSymbol.Star:
                            // 0.7071067 is cos 45°. Using radius × 0.7071067 for both coordinates
                            // makes the diagonal arms exactly radius long, the same as the axis
                            // arms. For radius 4 the diagonal ends lie 2.83 units out on each
                            // axis.
                            offset = ((float)(Convert.ToSingle(checked(0.7071067 * radius))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + radius))))), Y);
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - radius))))), Y);
                            Gr.DrawLine(Border, X, Y, X, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y + radius))))));
                            Gr.DrawLine(Border, X, Y, X, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y - radius))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + offset))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y + offset))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + offset))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y - offset))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - offset))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y + offset))))));
                            Gr.DrawLine(Border, X, Y, checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - offset))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Y - offset))))));
                            break;
                        case TRtPointSymbol.FiveStar:
                            // FiveStar is a 12-point outline built from fixed multiples of radius
                            // around (X, Y). Points 10 and 11 repeat points 0 and 1, so the
                            // outline passes over its start again. The top tip sits radius × 1.08
                            // above the centre, 4.32 for radius 4. ExcludeSymbolSpace builds the
                            // same points, so the two must be changed together.
                            points = new PointF[12];
                            points[0].X = X;
                            points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 1.08)))));
                            points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) + radius * 0.27)))));
                            points[1].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 0.3)))));
                            points[2].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X + radius)))));
                            points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 0.3)))));
                            points[3].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) + radius * 0.4)))));
                            points[3].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) + radius * 0.12)))));
                            points[4].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) + radius * 0.64)))));
                            points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) + radius * 0.82)))));
                            points[5].X = X;
                            points[5].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) + radius * 0.4)))));
                            points[6].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) - radius * 0.64)))));
                            points[6].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) + radius * 0.82)))));
                            points[7].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) - radius * 0.4)))));
                            points[7].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) + radius * 0.12)))));
                            points[8].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(X - radius)))));
                            points[8].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 0.3)))));
                            points[9].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) - radius * 0.27)))));
                            points[9].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 0.3)))));
                            points[10].X = X;
                            points[10].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 1.08)))));
                            points[11].X = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(X) + radius * 0.27)))));
                            points[11].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(checked(Convert.ToDouble(Y) - radius * 0.3)))));
                            // Each closed shape is filled first and stroked second, so the border
                            // lies on top of the fill's edge.
                            Gr.FillPolygon(Fill, points);
                            Gr.DrawPolygon(Border, points);
                            break;
                        case TRtPointSymbol.Circle:
                            // Circle and Square use the box that starts at (X − radius, Y −
                            // radius) with side 2 × radius. For radius 4 at (10, 10) that box is
                            // 6, 6, 8, 8.
                            Gr.FillEllipse(Fill, checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))));
                            Gr.DrawEllipse(Border, checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))));
                            break;
                        case TRtPointSymbol.Square:
                            Gr.FillRectangle(Fill, checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))));
                            Gr.DrawRectangle(Border, checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))));
                            break;
                        case TRtPointSymbol.Diamond:
                            {
                                // Diamond vertices lie radius away along each axis, in the order
                                // top, right, bottom, left. The last two points repeat the first
                                // two.
                                points = new PointF[6];
                                points[0].X = X;
                                points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius))));
                                points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                                points[1].Y = Y;
                                points[2].X = X;
                                points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + radius))));
                                points[3].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                                points[3].Y = Y;
                                points[4].X = X;
                                points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius))));
                                points[5].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                                points[5].Y = Y;
                                Gr.FillPolygon(Fill, points);
                                Gr.DrawPolygon(Border, points);
                                break;
                            }
                        case TRtPointSymbol.Delta:
                            {
                                points = new PointF[5];
                                // Delta is an upward triangle: its apex is radius × 1.0076133
                                // above the centre, its base radius × 0.58124 below it, and its
                                // base corners at X ± radius. For radius 4 the apex is 4.03 up and
                                // the base 2.32 down. Points 3 and 4 repeat points 0 and 1.
                                upOffset = ((float)(Convert.ToSingle(checked(radius * 1.0076133))));
                                downOffset = ((float)(Convert.ToSingle(checked(radius * 0.58124))));
                                points[0].X = X;
                                points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                                points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                                points[1].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                                points[2].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                                points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                                points[3].X = X;
                                points[3].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                                points[4].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                                points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                                Gr.FillPolygon(Fill, points);
                                Gr.DrawPolygon(Border, points);
                                break;
                            }
                        case TRtPointSymbol.Nabla:
                            {
                                points = new PointF[5];
                                // Nabla mirrors Delta. The two factors swap roles, so the flat
                                // side is on top at Y − radius × 0.58124 and the tip is below at Y
                                // + radius × 1.0076133.
                                downOffset = ((float)(Convert.ToSingle(checked(radius * 1.0076133))));
                                upOffset = ((float)(Convert.ToSingle(checked(radius * 0.58124))));
                                points[0].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                                points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                                points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                                points[1].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                                points[2].X = X;
                                points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                                points[3].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                                points[3].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                                points[4].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                                points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                                Gr.FillPolygon(Fill, points);
                                Gr.DrawPolygon(Border, points);
                                break;
                            }
                    }
                }
            }
        }
        #endregion DrawPointSymbol

        #region ExcludeSymbolSpace
        /// <summary>
        /// Removes a filled marker's area from Gr's clip region, so that later drawing on Gr skips
        /// the marker's footprint. It repeats the closed-shape geometry of DrawPointSymbol but
        /// assumes a fixed 1-unit border, which gives radius = (Size − 1) / 2, or 4 for Size 9.
        /// Dot, Cross, Ex, Star and unlisted symbols leave the clip as it was. The exclusion stays
        /// on Gr after the call, so the caller resets the clip when it no longer wants it.
        /// </summary>
        public static void ExcludeSymbolSpace(Graphics Gr, [In] float X, [In] float Y, [In] float Size, TRtPointSymbol Symbol)
        {
            float radius;
            float upOffset;
            float downOffset;
            PointF[] points;
            checked
            {
                // The pen width plays no part here. With a pen wider than 1, DrawPointSymbol uses
                // a smaller radius, so the excluded shape reaches a little beyond the drawn
                // shape's centre line.
                radius = ((float)(Convert.ToSingle(Convert.ToDouble(checked(Size - 1.0) / 2.0))));
                GraphicsPath path;
                switch (Symbol)
                {
                    case TRtPointSymbol.FiveStar:
                        // Same 12 points as the FiveStar case of DrawPointSymbol, including the
                        // repeat of the first two at the end.
                        points = new PointF[12];
                        points[0].X = X;
                        points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 1.08))));
                        points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) + radius * 0.27))));
                        points[1].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 0.3))));
                        points[2].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                        points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 0.3))));
                        points[3].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) + radius * 0.4))));
                        points[3].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) + radius * 0.12))));
                        points[4].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) + radius * 0.64))));
                        points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) + radius * 0.82))));
                        points[5].X = X;
                        points[5].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) + radius * 0.4))));
                        points[6].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) - radius * 0.64))));
                        points[6].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) + radius * 0.82))));
                        points[7].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) - radius * 0.4))));
                        points[7].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) + radius * 0.12))));
                        points[8].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                        points[8].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 0.3))));
                        points[9].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) - radius * 0.27))));
                        points[9].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 0.3))));
                        points[10].X = X;
                        points[10].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 1.08))));
                        points[11].X = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(X) + radius * 0.27))));
                        points[11].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Convert.ToDouble(Y) - radius * 0.3))));
                        path = new GraphicsPath();
                        path.AddPolygon(points);
                        // CombineMode.Exclude makes the new clip the old clip minus the path, so
                        // successive calls for several markers each cut one more hole.
                        Gr.SetClip(path, CombineMode.Exclude);
                        break;
                    case TRtPointSymbol.Circle:
                        // The circle is added to a path through its bounding box: corner (X −
                        // radius, Y − radius), side 2 × radius.
                        path = new GraphicsPath();
                        path.AddEllipse(checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius)))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))), checked((float)(Convert.ToSingle(Convert.ToDouble(checked(radius * 2.0))))));
                        Gr.SetClip(path, CombineMode.Exclude);
                        break;
                    case TRtPointSymbol.Square:
                        // The square is excluded as a plain rectangle with the same box as the
                        // drawn Square, and needs no path.
                        RectangleF rect = new RectangleF();
                        rect.X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                        rect.Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius))));
                        rect.Width = checked((float)(Convert.ToSingle(Convert.ToDouble(radius * 2.0))));
                        rect.Height = checked((float)(Convert.ToSingle(Convert.ToDouble(radius * 2.0))));
                        Gr.SetClip(rect, CombineMode.Exclude);
                        break;
                    case TRtPointSymbol.Diamond:
                        {
                            // Same diamond points as in DrawPointSymbol, turned into a path so
                            // that it can be subtracted from the clip.
                            points = new PointF[6];
                            points[0].X = X;
                            points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius))));
                            points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                            points[1].Y = Y;
                            points[2].X = X;
                            points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + radius))));
                            points[3].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                            points[3].Y = Y;
                            points[4].X = X;
                            points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - radius))));
                            points[5].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                            points[5].Y = Y;
                            path = new GraphicsPath();
                            path.AddPolygon(points);
                            Gr.SetClip(path, CombineMode.Exclude);
                            break;
                        }
                    case TRtPointSymbol.Delta:
                        {
                            points = new PointF[5];
                            // Same Delta proportions as the drawn marker, so the excluded triangle
                            // matches the filled one for a 1-unit pen.
                            upOffset = ((float)(Convert.ToSingle(checked(radius * 1.0076133))));
                            downOffset = ((float)(Convert.ToSingle(checked(radius * 0.58124))));
                            points[0].X = X;
                            points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                            points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                            points[1].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                            points[2].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                            points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                            points[3].X = X;
                            points[3].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                            points[4].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                            points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                            path = new GraphicsPath();
                            path.AddPolygon(points);
                            Gr.SetClip(path, CombineMode.Exclude);
                            break;
                        }
                    case TRtPointSymbol.Nabla:
                        {
                            points = new PointF[5];
                            // Same Nabla proportions as the drawn marker: the flat side on top and
                            // the tip below.
                            downOffset = ((float)(Convert.ToSingle(checked(radius * 1.0076133))));
                            upOffset = ((float)(Convert.ToSingle(checked(radius * 0.58124))));
                            points[0].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                            points[0].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                            points[1].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                            points[1].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                            points[2].X = X;
                            points[2].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y + downOffset))));
                            points[3].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X - radius))));
                            points[3].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                            points[4].X = checked((float)(Convert.ToSingle(Convert.ToDouble(X + radius))));
                            points[4].Y = checked((float)(Convert.ToSingle(Convert.ToDouble(Y - upOffset))));
                            path = new GraphicsPath();
                            path.AddPolygon(points);
                            Gr.SetClip(path, CombineMode.Exclude);
                            break;
                        }
                }
            }
        }
        #endregion ExcludeSymbolSpace

        #region OrderedRect(Integer)
        /// <summary>
        /// Returns a TRect with Left ≤ Right and Top ≤ Bottom, whatever order the corners come in.
        /// Example: (10, 5, 2, 8) gives Left 2, Top 5, Right 10, Bottom 8. Equal values go to the
        /// else branches, which gives the same result.
        /// </summary>
        public static TRect OrderedRect(int Left, int Top, int Right, int Bottom)
        {
            TRect result = new TRect();
            if (Left < Right)
            {
                result.Left = Left;
                result.Right = Right;
            }
            else
            {
                result.Left = Right;
                result.Right = Left;
            }
            // Top and Bottom are ordered on their own, independently of the horizontal pair.
            if (Top < Bottom)
            {
                result.Top = Top;
                result.Bottom = Bottom;
            }
            else
            {
                result.Top = Bottom;
                result.Bottom = Top;
            }
            return result;
        }
        #endregion OrderedRect(Integer)

        #region OrderedRect(Single)

        /// <summary>
        /// Float version that returns X and Y with a non-negative Width and Height. Example: (10,
        /// 5, 2, 8) gives X 2, Y 5, Width 8, Height 3. The draw routines call it first, so their
        /// callers may pass the corners in either order.
        /// </summary>
        public static RectangleF OrderedRect(float Left, float Top, float Right, float Bottom)
        {
            RectangleF result = new RectangleF();
            checked
            {
                if (Left < Right)
                {
                    result.X = Left;
                    result.Width = (float)Convert.ToSingle(Right - Left);
                }
                else
                {
                    result.X = Right;
                    result.Width = (float)Convert.ToSingle(Left - Right);
                }
                if (Top < Bottom)
                {
                    result.Y = Top;
                    result.Height = (float)Convert.ToSingle(Bottom - Top);
                }
                else
                {
                    result.Y = Bottom;
                    result.Height = (float)Convert.ToSingle(Top - Bottom);
                }
                return result;
            }
        }
        #endregion OrderedRect(Single)

        #region TRectToRectF
        /// <summary>
        /// Converts a TRect into a RectangleF by turning its edges into a width and a height. It
        /// does no ordering, so a TRect with Right &lt; Left gives a negative Width.
        /// </summary>
        public static RectangleF TRectToRectF(TRect Rect)
        {
            RectangleF result = new RectangleF();
            checked
            {
                result.X = (float)Convert.ToSingle((float)Rect.Left);
                result.Y = (float)Convert.ToSingle((float)Rect.Top);
                // Right − Left is an integer subtraction inside checked, so a difference that
                // overflows throws OverflowException instead of wrapping.
                result.Width = (float)Convert.ToSingle((float)(Rect.Right - Rect.Left));
                result.Height = (float)Convert.ToSingle((float)(Rect.Bottom - Rect.Top));
                return result;
            }
        }
        #endregion TRectToRectF

        #region Draw3DBar (NoGradient)
        /// <summary>
        /// Draws a 3D bar whose gradients fit the bar itself: passing GradWidth 0 makes the
        /// overload below use the bar's own rectangle for the gradient.
        /// </summary>
        public static void Draw3DBar(Graphics Gr, Pen Line, [TRtColor] int FillColor, [In] float X1, [In] float Y1, [In] float X2, [In] float Y2, [In] float dX, [In] float dY)
        {
            Draw3DBar(Gr, Line, FillColor, X1, Y1, X2, Y2, dX, dY, 0, 0);
        }
        #endregion Draw3DBar (NoGradient)

        #region Draw3DBar (Gradient)

        /// <summary>
        /// Draws a box as three faces. The front rectangle spans (X1, Y1)–(X2, Y2); the top face
        /// and the right side face are pushed |dX| right and |dY| up, so the signs of dX and dY
        /// make no difference. FillColor is shaded through RtGDI.Brighten, lighter for the top and
        /// darker for the side. When GradWidth &gt; 0, the front and top gradients run across
        /// GradStart … GradStart + GradWidth instead of the bar's own width.
        /// </summary>
        public static void Draw3DBar(Graphics Gr, Pen Line, [TRtColor] int FillColor, [In] float X1, [In] float Y1, [In] float X2, [In] float Y2, [In] float dX, [In] float dY, [In] float GradStart, [In] float GradWidth)
        {
            Brush brush = default(Brush);
            RectangleF bar = new RectangleF();
            PointF[] face = new PointF[4];
            RectangleF gradientRect = new RectangleF();
            PointF[] gradientFace = new PointF[4];
            PointF[] outline = new PointF[6];
            RectangleF sideRect = new RectangleF();
            Color[] surroundColors = new Color[4];
            checked
            {
                // Sets the caller's pen to width 1 in place, and the pen keeps that width after
                // the call returns.
                Line.Width = (float)1.0;
                bar = OrderedRect(X1, Y1, X2, Y2);
                gradientRect = bar;
                // A zero or negative GradWidth leaves gradientRect equal to the bar. Only the
                // horizontal span is ever replaced; the vertical span stays the bar's.
                if (GradWidth > 0.0)
                {
                    gradientRect.X = GradStart;
                    gradientRect.Width = GradWidth;
                }
                try
                {
                    // Front brush: a horizontal (angle 0) three-stop gradient from 1.2×
                    // brightness, through the base color at the midpoint, to 0.8×.
                    brush = LinearBrush(gradientRect, 0, (float)0.5, RtGDI.Units.RtGDI.Brighten(FillColor, 1.2f), FillColor, RtGDI.Units.RtGDI.Brighten(FillColor, 0.8f));
                    // For an opaque color the whole silhouette is first filled with the front
                    // gradient, and the faces drawn next cover it. A translucent color skips this
                    // step, because that extra layer would show through beneath the faces.
                    if (RtGDI.Units.RtGDI.GetAlpha(FillColor) == 255)
                    {
                        // Silhouette hexagon, running clockwise from the front's top-left corner.
                        // Example: bar (0, 10, 20, 30) with dX 5 and dY 4 gives (0,10), (5,6),
                        // (25,6), (25,36), (20,40), (0,40).
                        outline[0].X = bar.X;
                        outline[0].Y = bar.Y;
                        outline[1].X = (float)Convert.ToSingle(bar.X + Math.Abs(Convert.ToDouble(dX)));
                        outline[1].Y = (float)Convert.ToSingle(bar.Y - Math.Abs(Convert.ToDouble(dY)));
                        outline[2].X = (float)Convert.ToSingle(bar.X + bar.Width + Math.Abs(Convert.ToDouble(dX)));
                        outline[2].Y = (float)Convert.ToSingle(bar.Y - Math.Abs(Convert.ToDouble(dY)));
                        outline[3].X = (float)Convert.ToSingle(bar.X + bar.Width + Math.Abs(Convert.ToDouble(dX)));
                        outline[3].Y = (float)Convert.ToSingle(bar.Y + bar.Height - Math.Abs(Convert.ToDouble(dY)));
                        outline[4].X = (float)Convert.ToSingle(bar.X + bar.Width);
                        outline[4].Y = (float)Convert.ToSingle(bar.Y + bar.Height);
                        outline[5].X = bar.X;
                        outline[5].Y = (float)Convert.ToSingle(bar.Y + bar.Height);
                        Gr.FillPolygon(brush, outline);
                    }
                    // The front face is filled and then outlined with the width-1 pen.
                    Gr.FillRectangle(brush, bar);
                    Gr.DrawRectangle(Line, bar.X, bar.Y, bar.Width, bar.Height);
                    // The front brush is freed here and the variable reused. The finally block
                    // frees whichever brush the variable holds at the end.
                    Borland.Delphi.TObjectHelper.Free(brush);
                    // Top face parallelogram: the front's top edge, plus the same edge moved |dX|
                    // right and |dY| up.
                    face[0].X = bar.X;
                    face[0].Y = bar.Y;
                    face[1].X = (float)Convert.ToSingle(bar.X + bar.Width);
                    face[1].Y = bar.Y;
                    face[2].X = (float)Convert.ToSingle(bar.X + bar.Width + Math.Abs(Convert.ToDouble(dX)));
                    face[2].Y = (float)Convert.ToSingle(bar.Y - Math.Abs(Convert.ToDouble(dY)));
                    face[3].X = (float)Convert.ToSingle(bar.X + Math.Abs(Convert.ToDouble(dX)));
                    face[3].Y = (float)Convert.ToSingle(bar.Y - Math.Abs(Convert.ToDouble(dY)));
                    // The same parallelogram built over gradientRect. It serves only as the shape
                    // of the path gradient, so the top's shading follows the same horizontal span
                    // as the front's.
                    gradientFace[0].X = gradientRect.X;
                    gradientFace[0].Y = gradientRect.Y;
                    gradientFace[1].X = (float)Convert.ToSingle(gradientRect.X + gradientRect.Width);
                    gradientFace[1].Y = gradientRect.Y;
                    gradientFace[2].X = (float)Convert.ToSingle(gradientRect.X + gradientRect.Width + Math.Abs(Convert.ToDouble(dX)));
                    gradientFace[2].Y = (float)Convert.ToSingle(gradientRect.Y - Math.Abs(Convert.ToDouble(dY)));
                    gradientFace[3].X = (float)Convert.ToSingle(gradientRect.X + Math.Abs(Convert.ToDouble(dX)));
                    gradientFace[3].Y = (float)Convert.ToSingle(gradientRect.Y - Math.Abs(Convert.ToDouble(dY)));
                    // Path gradient over the top face: a centre color at 1.325× brightness,
                    // blending to one color per corner at 1.3×, 1.2×, 1.1× and 1.35×, in
                    // gradientFace order.
                    brush = new PathGradientBrush(gradientFace);
                    ((PathGradientBrush)brush).CenterColor = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.325f));
                    surroundColors[0] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.3f));
                    surroundColors[1] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.2f));
                    surroundColors[2] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.1f));
                    surroundColors[3] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.35f));
                    ((PathGradientBrush)brush).SurroundColors = surroundColors;
                    // The top is filled with the path gradient and outlined. Its brush is freed
                    // before the side face reuses the variable.
                    Gr.FillPolygon(brush, face);
                    Gr.DrawPolygon(Line, face);
                    Borland.Delphi.TObjectHelper.Free(brush);
                    // Right side face: the front's right edge, plus the same edge moved |dX| right
                    // and |dY| up.
                    face[0].X = (float)Convert.ToSingle(bar.X + bar.Width);
                    face[0].Y = bar.Y;
                    face[1].X = (float)Convert.ToSingle(bar.X + bar.Width + Math.Abs(Convert.ToDouble(dX)));
                    face[1].Y = (float)Convert.ToSingle(bar.Y - Math.Abs(Convert.ToDouble(dY)));
                    face[2].X = (float)Convert.ToSingle(bar.X + bar.Width + Math.Abs(Convert.ToDouble(dX)));
                    face[2].Y = (float)Convert.ToSingle(bar.Y + bar.Height - Math.Abs(Convert.ToDouble(dY)));
                    face[3].X = (float)Convert.ToSingle(bar.X + bar.Width);
                    face[3].Y = (float)Convert.ToSingle(bar.Y + bar.Height);
                    // sideRect is the unskewed strip, |dX| wide, beside the bar. It only sets the
                    // extent of the side gradient; the face polygon sets the shape.
                    sideRect.X = (float)Convert.ToSingle(bar.X + bar.Width);
                    sideRect.Y = bar.Y;
                    sideRect.Width = (float)Convert.ToSingle(Math.Abs(Convert.ToDouble(dX)));
                    sideRect.Height = bar.Height;
                    // Side shading runs darker than the front: 0.6× through 0.5× to 0.4×
                    // brightness.
                    brush = LinearBrush(sideRect, 0, (float)0.5, RtGDI.Units.RtGDI.Brighten(FillColor, 0.6f), RtGDI.Units.RtGDI.Brighten(FillColor, 0.5f), RtGDI.Units.RtGDI.Brighten(FillColor, 0.4f));
                    Gr.FillPolygon(brush, face);
                    Gr.DrawPolygon(Line, face);
                }
                finally
                {
                    // Frees the side brush on normal exit, and on an exception frees whichever
                    // brush the variable holds at that point.
                    Borland.Delphi.TObjectHelper.Free(brush);
                }
            }
        }
        #endregion Draw3DBar (Gradient)

        #region MinAngle (Opt)
        /// <summary>
        /// Returns, in degrees, the start angle the cylinder routines use for arcs under a shear.
        /// The callers pass the ellipse's half-axes as a and b, and a value derived from their
        /// shear as R. The result is stored in the Cached fields, so repeated calls with the same
        /// three values skip the trigonometry. With R = 0: root = a², ArcTan2(a, a) = π/4, angle =
        /// 2π − π/2 = 3π/2, px = −a and py ≈ 0, which gives about ±180°, the value the unsheared
        /// branches use directly.
        /// </summary>
        internal static float MinAngle(float a, float b, float R)
        {
            double angle;
            double px;
            double py;
            double root;
            checked
            {
                // With a tolerance argument of 0, SameValue compares using the Math unit's default
                // small tolerance. If any one of the three inputs differs, the angle is recomputed
                // and the whole cache is overwritten.
                if (!Borland.Vcl.Units.Math.SameValue(CachedA, a, 0) || !Borland.Vcl.Units.Math.SameValue(CachedB, b, 0) || !Borland.Vcl.Units.Math.SameValue(CachedRadius, R, 0))
                {
                    CachedA = a;
                    CachedB = b;
                    CachedRadius = R;
                    root = Convert.ToDouble(R) * Convert.ToDouble(R) * (Convert.ToDouble(b) * Convert.ToDouble(b)) + Convert.ToDouble(a) * Convert.ToDouble(a);
                    // 6.283185307179586 is 2π. The first ArcTan2 yields a parameter angle on the
                    // ellipse, px and py are the point a·sin, b·cos at that angle, and the second
                    // ArcTan2 turns that point back into a polar angle in radians.
                    angle = 6.283185307179586 - 2.0 * Borland.Vcl.Units.Math.ArcTan2(R * b + Borland.Delphi.Units.System.Sqrt(root), Convert.ToDouble(a));
                    px = a * Borland.Delphi.Units.System.Sin(angle);
                    py = b * Borland.Delphi.Units.System.Cos(angle);
                    angle = Borland.Vcl.Units.Math.ArcTan2(py, px);
                    // Stored in degrees because the GDI+ arc calls that consume it take degrees.
                    CachedAngle = ((float)(Borland.Vcl.Units.Math.RadToDeg(angle)));
                }
                // On a cache hit, this returns the value computed for an earlier identical call.
                return CachedAngle;
            }
        }
        #endregion MinAngle

        #region DrawCylinderVertical
        /// <summary>
        /// Draws an upright cylinder filling (X1, Y1)–(X2, Y2), with an elliptical cap dY tall
        /// whose top lies dY above the box. When dX &gt; 0, both ellipses are skewed by a shear of
        /// dX / dY. All drawing uses local coordinates: Gr's transform is moved to the box's corner
        /// and put back at the end. The body has a five-color horizontal gradient and the cap an
        /// elliptical one.
        /// </summary>
        public static void DrawCylinderVertical(Graphics Gr, Pen Line, [TRtColor] int FillColor, [In] float X1, [In] float Y1, [In] float X2, [In] float Y2, [In] float dX, [In] float dY)
        {
            checked
            {
                GraphicsPath path;
                Matrix matrix;
                ColorBlend blend;
                Matrix oldTransform;
                Color[] colors = new Color[5];
                RectangleF bounds = OrderedRect(X1, Y1, X2, Y2);
                // bodyRect is the extent of the body gradient in local space: origin 0, 0, with
                // the width increased by dX to cover the sheared body.
                RectangleF bodyRect = bounds;
                bodyRect.X = 0f;
                bodyRect.Y = 0f;
                bodyRect.Width = (float)Convert.ToSingle(bodyRect.Width + dX);
                RectangleF topRect = new RectangleF();
                topRect.X = 0f;
                // topRect is the cap's bounding box, running from y = −dY to 0 in local space.
                topRect.Y = (float)Convert.ToSingle(0.0 - Convert.ToDouble(dY));
                topRect.Width = bounds.Width;
                topRect.Height = dY;
                Brush topBrush;
                LinearGradientBrush linearGradientBrush;
                float shear;
                float startAngle;
                PointF center = new PointF();
                // Highlight centre of the cap gradient, as fractions of its box: 35 % across and
                // 70 % down.
                center.X = 0.35f;
                center.Y = 0.7f;
                // Cap colors run lighter than the body: 1.2×, 1.4× and 1.6× brightness from the
                // first to the last blend position.
                topBrush = EllipticalBrush(topRect, center, RtGDI.Units.RtGDI.Brighten(FillColor, 1.2f), RtGDI.Units.RtGDI.Brighten(FillColor, 1.4f), RtGDI.Units.RtGDI.Brighten(FillColor, 1.6f));
                path = new GraphicsPath();
                blend = new ColorBlend();
                // Base, 1.4× highlight, base, 0.6× and 0.4× at stops 0, 0.25, 0.5, 0.75 and 1. The
                // two white colors given to the brush constructor are replaced by this blend.
                colors[0] = Color.FromArgb(FillColor);
                colors[1] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.4f));
                colors[2] = Color.FromArgb(FillColor);
                colors[3] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 0.6f));
                colors[4] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 0.4f));
                blend.Colors = colors;
                blend.Positions = VerticalPositions;
                // Horizontal mode makes the color bands run up and down the body, varying only
                // across its width.
                linearGradientBrush = new LinearGradientBrush(bodyRect, Color.White, Color.White, LinearGradientMode.Horizontal);
                linearGradientBrush.InterpolationColors = blend;
                // The Graphics.Transform getter returns a copy, so oldTransform can be put back
                // later and then freed. Every matrix here starts from it, so the caller's own
                // transform still applies beneath the local one.
                oldTransform = Gr.Transform;
                matrix = oldTransform.Clone();
                matrix.Translate(bounds.X, bounds.Y);
                // The shear needs dX > 0. A zero or negative dX draws an unskewed cylinder and
                // ignores dX, apart from the widened gradient extent.
                if (dX > 0.0)
                {
                    // shear = dX / dY, and Shear(−shear, 0) maps local (x, y) to (x − shear·y, y).
                    // Placing the base arc at x = Height·shear cancels the shift that its lower
                    // position would otherwise get, so both ellipse centres land at x = Width/2 +
                    // dX/2. Example: dX 6, dY 8, Height 40 gives shear 0.75, and the base arc
                    // starts at x 30.
                    shear = (float)Convert.ToSingle(dX / dY);
                    matrix.Shear((float)Convert.ToSingle(0.0 - Convert.ToDouble(shear)), 0);
                    Gr.Transform = matrix;
                    // MinAngle gets the cap's half-axes and the negative shear. Its result
                    // replaces 180 as the arc start, so the outline follows the skewed ellipse.
                    startAngle = MinAngle((float)Convert.ToSingle(bounds.Width / 2.0), (float)Convert.ToSingle(dY / 2.0), (float)Convert.ToSingle(0.0 - Convert.ToDouble(shear)));
                    // Lower half of the base ellipse: it starts a half turn before startAngle and
                    // sweeps 180 degrees.
                    path.AddArc((float)Convert.ToSingle(bounds.Height * shear), (float)Convert.ToSingle(bounds.Height - dY), bounds.Width, dY, (float)Convert.ToSingle(startAngle - 180.0), 180);
                    matrix = oldTransform.Clone();
                    matrix.Shear(shear, 0);
                    // The body brush gets a shear of the opposite sign, on top of the caller's
                    // transform.
                    linearGradientBrush.Transform = matrix;
                }
                else
                {
                    // Without a shear, the base arc from 0 to 180 traces the lower half of the
                    // base ellipse, and 180 is also where the cap arcs start.
                    startAngle = 180f;
                    Gr.Transform = matrix;
                    path.AddArc(0, (float)Convert.ToSingle(bounds.Height - dY), bounds.Width, dY, 0, 180);
                }
                // Runs backwards along the cap's lower half. Together with the base arc and
                // CloseFigure, this encloses the visible body between the two ellipses.
                path.AddArc(0, (float)Convert.ToSingle(0.0 - Convert.ToDouble(dY)), bounds.Width, dY, startAngle, -180);
                path.CloseFigure();
                // The body is filled before the cap, so the cap ellipse covers the body's top
                // edge.
                Gr.FillPath(linearGradientBrush, path);
                Gr.FillEllipse(topBrush, 0, (float)Convert.ToSingle(0.0 - Convert.ToDouble(dY)), bounds.Width, dY);
                // The body outline and the cap's far half are stroked last, so the lines sit on
                // top of both fills.
                Gr.DrawPath(Line, path);
                Gr.DrawArc(Line, 0, (float)Convert.ToSingle(0.0 - Convert.ToDouble(dY)), bounds.Width, dY, startAngle, 180);
                // The transform is put back before anything is freed, so the caller's Graphics
                // never keeps the local or sheared matrix.
                Gr.Transform = oldTransform;
                Borland.Delphi.TObjectHelper.Free(oldTransform);
                Borland.Delphi.TObjectHelper.Free(topBrush);
                Borland.Delphi.TObjectHelper.Free(linearGradientBrush);
                Borland.Delphi.TObjectHelper.Free(path);
                Borland.Delphi.TObjectHelper.Free(blend);
            }
        }
        #endregion DrawCylinderVertical

        #region DrawCylinderHorizontal

        /// <summary>
        /// Draws a lying cylinder over (X1, Y1)–(X2, Y2), with an end ellipse dX wide attached at
        /// the box's right edge, so the drawing reaches bounds.Width + dX. When dY &gt; 0, both
        /// ellipses are skewed by a vertical shear of dY / dX. Coordinates are local to the box's
        /// corner, and Gr's transform is put back at the end.
        /// </summary>
        public static void DrawCylinderHorizontal(Graphics Gr, Pen Line, [TRtColor] int FillColor, [In] float X1, [In] float Y1, [In] float X2, [In] float Y2, [In] float dX, [In] float dY)
        {
            checked
            {
                GraphicsPath path;
                Matrix matrix;
                ColorBlend blend;
                LinearGradientBrush linearGradientBrush;
                Color[] colors = new Color[5];
                Matrix oldTransform;
                RectangleF bounds = OrderedRect(X1, Y1, X2, Y2);
                RectangleF rect = bounds;
                rect.X = 0f;
                rect.Y = 0f;
                // rect is the extent of the gradient: its height grows by dY and its width is set
                // to match, giving a square of side Height + dY.
                rect.Height = (float)Convert.ToSingle(rect.Height + dY);
                rect.Width = rect.Height;
                path = new GraphicsPath();
                blend = new ColorBlend();
                colors[0] = Color.FromArgb(FillColor);
                colors[1] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 1.4f));
                colors[2] = Color.FromArgb(FillColor);
                // Same scheme as the upright body, except that the fourth stop is 0.7× and the
                // highlight sits at 0.35.
                colors[3] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 0.7f));
                colors[4] = Color.FromArgb(RtGDI.Units.RtGDI.Brighten(FillColor, 0.4f));
                blend.Colors = colors;
                blend.Positions = HorizontalPositions;
                // Vertical mode makes the color bands run along the length of the lying body.
                linearGradientBrush = new LinearGradientBrush(rect, Color.White, Color.White, LinearGradientMode.Vertical);
                linearGradientBrush.InterpolationColors = blend;
                // Saved for the same reason as in DrawCylinderVertical: it is a copy that is put
                // back and then freed.
                oldTransform = Gr.Transform;
                matrix = oldTransform.Clone();
                matrix.Translate(bounds.X, bounds.Y);
                RectangleF endRect = new RectangleF();
                Brush endBrush;
                PointF center = new PointF();
                // The shear needs dY > 0. Otherwise the end ellipses are drawn unskewed.
                if (dY > 0.0)
                {
                    // shear = dY / dX, and Shear(0, −shear) maps (x, y) to (x, y − shear·x).
                    // Placing the end arc at y = Width·shear cancels its horizontal offset, so
                    // both ellipse centres land at y = Height/2 − dY/2. Example: dX 8, dY 6 gives
                    // shear 0.75, and for Width 40 the end arc starts at y 30.
                    float shear = (float)Convert.ToSingle(dY / dX);
                    matrix.Shear(0, (float)Convert.ToSingle(0.0 - Convert.ToDouble(shear)));
                    Gr.Transform = matrix;
                    // Here MinAngle gets the end ellipse's half-axes and −1/shear, and 180 is
                    // subtracted from its result.
                    float startAngle = (float)Convert.ToSingle(MinAngle((float)Convert.ToSingle(dX / 2.0), (float)Convert.ToSingle(bounds.Height / 2.0), (float)Convert.ToSingle(-1.0 / shear)) - 180.0);
                    // Near half of the right end ellipse, starting a half turn before startAngle.
                    path.AddArc(bounds.Width, (float)Convert.ToSingle(bounds.Width * shear), dX, bounds.Height, (float)Convert.ToSingle(startAngle - 180.0), 180);
                    path.AddArc(0, 0, dX, bounds.Height, startAngle, -180);
                    path.CloseFigure();
                    matrix = oldTransform.Clone();
                    matrix.Translate(0f, bounds.Height);
                    // The gradient is rotated by atan(shear) + 90 degrees about the point (0,
                    // Height). For shear 0.75 that is 36.87 + 90 = 126.87 degrees.
                    matrix.Rotate((float)Convert.ToSingle(Borland.Vcl.Units.Math.RadToDeg(Borland.Delphi.Units.System.ArcTan(Convert.ToDouble(shear))) + 90.0));
                    linearGradientBrush.Transform = matrix;
                    Gr.FillPath(linearGradientBrush, path);
                    // End-cap box at the right end, shifted down by Width·shear to match the arc
                    // above.
                    endRect.X = bounds.Width;
                    endRect.Y = (float)Convert.ToSingle(bounds.Width * shear);
                    endRect.Width = dX;
                    endRect.Height = bounds.Height;
                    // Darker end face: 0.8×, 0.6× and 0.4× brightness, with a highlight centre
                    // 37.5 % across and 70 % down.
                    center.X = 0.375f;
                    center.Y = 0.7f;
                    endBrush = EllipticalBrush(endRect, center, RtGDI.Units.RtGDI.Brighten(FillColor, 0.8f), RtGDI.Units.RtGDI.Brighten(FillColor, 0.6f), RtGDI.Units.RtGDI.Brighten(FillColor, 0.4f));
                    // The end face is filled after the body so it covers the body's right edge,
                    // and the outline and the far half of the end are stroked afterwards.
                    Gr.FillEllipse(endBrush, endRect);
                    Gr.DrawPath(Line, path);
                    Gr.DrawArc(Line, bounds.Width, (float)Convert.ToSingle(bounds.Width * shear), dX, bounds.Height, startAngle, 180);
                }
                else
                {
                    Gr.Transform = matrix;
                    // Without a shear, the end arc from 90 to 270 is the left half of the right
                    // ellipse, and the arc from 270 back to 90 is the left half of the left
                    // ellipse. Closing the figure joins them into the body outline.
                    path.AddArc(bounds.Width, 0, dX, bounds.Height, 90, 180);
                    path.AddArc(0, 0, dX, bounds.Height, 270, -180);
                    path.CloseFigure();
                    Gr.FillPath(linearGradientBrush, path);
                    endRect.X = bounds.Width;
                    endRect.Y = 0;
                    endRect.Width = dX;
                    endRect.Height = bounds.Height;
                    center.X = 0.375f;
                    center.Y = 0.7f;
                    endBrush = EllipticalBrush(endRect, center, RtGDI.Units.RtGDI.Brighten(FillColor, 0.8f), RtGDI.Units.RtGDI.Brighten(FillColor, 0.6f), RtGDI.Units.RtGDI.Brighten(FillColor, 0.4f));
                    Gr.FillEllipse(endBrush, endRect);
                    Gr.DrawPath(Line, path);
                    // The right half of the end ellipse, from top through right to bottom,
                    // completes its outline.
                    Gr.DrawArc(Line, bounds.Width, 0, dX, bounds.Height, 270, 180);
                }
                // Same restore-then-free order as the upright cylinder.
                Gr.Transform = oldTransform;
                Borland.Delphi.TObjectHelper.Free(oldTransform);
                Borland.Delphi.TObjectHelper.Free(endBrush);
                Borland.Delphi.TObjectHelper.Free(linearGradientBrush);
                Borland.Delphi.TObjectHelper.Free(path);
                Borland.Delphi.TObjectHelper.Free(blend);
            }
        }
        #endregion DrawCylinderHorizontal

        #region RoundRect Helpers (paths)
        /// <summary>
        /// Rounding is the side of each corner arc's bounding square, which makes it the corner's
        /// diameter, not its radius. Example: Rect (0, 0, 100, 40) with Rounding 10 puts 10 × 10
        /// arcs at (0,0), (90,0), (90,30) and (0,30), clockwise from the top-left. Rounding ≤ 0
        /// gives a plain rectangle.
        /// </summary>
        internal static GraphicsPath RoundRectPath(RectangleF Rect, float Rounding)
        {
            checked
            {
                GraphicsPath path = new GraphicsPath();
                if (Rounding <= 0.0)
                {
                    path.AddRectangle(Rect);
                }
                else
                {
                    // Each arc sweeps a quarter turn, and GDI+ joins consecutive arcs with
                    // straight edges, so the path needs no explicit lines.
                    path.AddArc(Rect.X, Rect.Y, Rounding, Rounding, 180f, 90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), Rect.Y, Rounding, Rounding, 270f, 90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), Rounding, Rounding, 0f, 90f);
                    path.AddArc(Rect.X, (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), Rounding, Rounding, 90f, 90f);
                    path.CloseFigure();
                }
                return path;
            }
        }
        #endregion RoundRect Helpers (paths)

        #region RoundRect Helpers (paths one side only)

        /// <summary>
        /// Builds the band, Width thick, that runs along the left and top edges inside Rect and is
        /// filled as one side of a bevel. At the top-right and bottom-left corners its ends are cut
        /// on the diagonal toward the inner edge.
        /// </summary>
        internal static GraphicsPath RoundRectLeftTop(RectangleF Rect, float Rounding, float Width)
        {
            checked
            {
                PointF[] points = new PointF[6];
                GraphicsPath path = new GraphicsPath();
                // When Rounding ≤ Width the corners are square and the band is a six-point
                // polygon. Example: Rect (0, 0, 100, 40) with Width 1.5 gives (0,0), (100,0),
                // (98.5,1.5), (1.5,1.5), (1.5,38.5), (0,40).
                if (Rounding <= Width)
                {
                    points[0].X = Rect.X;
                    points[0].Y = Rect.Y;
                    points[1].X = (float)Convert.ToSingle(Rect.X + Rect.Width);
                    points[1].Y = Rect.Y;
                    points[2].X = (float)Convert.ToSingle(Rect.X + Rect.Width - Width);
                    points[2].Y = (float)Convert.ToSingle(Rect.Y + Width);
                    points[3].X = (float)Convert.ToSingle(Rect.X + Width);
                    points[3].Y = (float)Convert.ToSingle(Rect.Y + Width);
                    points[4].X = (float)Convert.ToSingle(Rect.X + Width);
                    points[4].Y = (float)Convert.ToSingle(Rect.Y + Rect.Height - Width);
                    points[5].X = Rect.X;
                    points[5].Y = (float)Convert.ToSingle(Rect.Y + Rect.Height);
                    path.AddLines(points);
                    path.CloseFigure();
                }
                else
                {
                    // Rounded band: three inner arcs of diameter Rounding − Width, inset by Width,
                    // run bottom-left → top-left → top-right. Three outer arcs of diameter
                    // Rounding then run back the other way, so the figure encloses the strip
                    // between the two outlines.
                    path.AddArc((float)Convert.ToSingle(Rect.X + Width), (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding + Width), (float)Convert.ToSingle(Rounding - Width), (float)Convert.ToSingle(Rounding - Width), 90f, 90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Width), (float)Convert.ToSingle(Rect.Y + Width), (float)Convert.ToSingle(Rounding - Width), (float)Convert.ToSingle(Rounding - Width), 180f, 90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding + Width), (float)Convert.ToSingle(Rect.Y + Width), (float)Convert.ToSingle(Rounding - Width), (float)Convert.ToSingle(Rounding - Width), 270f, 90f);
                    // Negative sweeps trace the outer arcs in reverse, so the path goes around the
                    // band instead of crossing itself.
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), Rect.Y, Rounding, Rounding, 0f, -90f);
                    path.AddArc(Rect.X, Rect.Y, Rounding, Rounding, 270f, -90f);
                    path.AddArc(Rect.X, (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), Rounding, Rounding, 180f, -90f);
                    path.CloseFigure();
                }
                return path;
            }
        }
        #endregion RoundRect Helpers (paths one side only)

        #region RoundRectRightBottom
        /// <summary>
        /// Mirror of RoundRectLeftTop: the band along the right and bottom edges. The two bands
        /// meet on the diagonals at the top-right and bottom-left corners, so together they cover
        /// the whole border.
        /// </summary>
        internal static GraphicsPath RoundRectRightBottom(RectangleF Rect, float Rounding, float Width)
        {
            checked
            {
                PointF[] points = new PointF[6];
                GraphicsPath path = new GraphicsPath();
                // Example for Rect (0, 0, 100, 40) with Width 1.5: (100,40), (100,0), (98.5,1.5),
                // (98.5,38.5), (1.5,38.5), (0,40). This shares both diagonal ends with the
                // left-top band.
                if (Rounding <= Width)
                {
                    points[0].X = (float)Convert.ToSingle(Rect.X + Rect.Width);
                    points[0].Y = (float)Convert.ToSingle(Rect.Y + Rect.Height);
                    points[1].X = (float)Convert.ToSingle(Rect.X + Rect.Width);
                    points[1].Y = Rect.Y;
                    points[2].X = (float)Convert.ToSingle(Rect.X + Rect.Width - Width);
                    points[2].Y = (float)Convert.ToSingle(Rect.Y + Width);
                    points[3].X = (float)Convert.ToSingle(Rect.X + Rect.Width - Width);
                    points[3].Y = (float)Convert.ToSingle(Rect.Y + Rect.Height - Width);
                    points[4].X = (float)Convert.ToSingle(Rect.X + Width);
                    points[4].Y = (float)Convert.ToSingle(Rect.Y + Rect.Height - Width);
                    points[5].X = Rect.X;
                    points[5].Y = (float)Convert.ToSingle(Rect.Y + Rect.Height);
                    path.AddLines(points);
                    path.CloseFigure();
                }
                else
                {
                    // Rounded band: outer arcs of diameter Rounding run top-right → bottom-right →
                    // bottom-left, then arcs of diameter Rounding − Width run back the other way.
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), Rect.Y, Rounding, Rounding, 270f, 90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), Rounding, Rounding, 0f, 90f);
                    path.AddArc(Rect.X, (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), Rounding, Rounding, 90f, 90f);
                    path.AddArc(Rect.X, (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), (float)Convert.ToSingle(Rounding - Width), (float)Convert.ToSingle(Rounding - Width), 180f, -90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), (float)Convert.ToSingle(Rect.Y + Rect.Height - Rounding), (float)Convert.ToSingle(Rounding - Width), (float)Convert.ToSingle(Rounding - Width), 90f, -90f);
                    path.AddArc((float)Convert.ToSingle(Rect.X + Rect.Width - Rounding), Rect.Y, (float)Convert.ToSingle(Rounding - Width), (float)Convert.ToSingle(Rounding - Width), 0f, -90f);
                    path.CloseFigure();
                }
                return path;
            }
        }
        #endregion RoundRectRightBottom

        #region DrawRoundRect

        /// <summary>
        /// Sets the bevel brush to white at alpha 210 of 255, giving a strong light edge.
        /// </summary>
        internal static void SetLightEdge([In] ref BrushHolder holder)
        {
            holder.dFill.Color = Color.FromArgb(210, 255, 255, 255);
        }

        /// <summary>
        /// Sets the bevel brush to black at alpha 90, giving a softer shadow edge.
        /// </summary>
        internal static void SetShadowEdge([In] ref BrushHolder holder)
        {
            holder.dFill.Color = Color.FromArgb(90, 0, 0, 0);
        }

        /// <summary>
        /// Fills Rect with Fill and can add a drop shadow behind it, a Border frame, and bevel
        /// strips. Frame takes priority over the bevels, because with Frame true both Raised and
        /// Lowered are cleared. The drawing order is shadow, body, frame, bevel, so each later
        /// layer paints over the earlier ones.
        /// </summary>
        public static void DrawRoundRect(Graphics Gr, Brush Fill, Pen Border, RectangleF Rect, float Rounding, [DefaultParameterValue(true)] bool Frame, [DefaultParameterValue(false)] bool DropShadow, [DefaultParameterValue(false)] bool Raised, [DefaultParameterValue(false)] bool Lowered)
        {
            BrushHolder holder = default(BrushHolder);
            GraphicsPath path;
            ColorBlend blend;
            GraphicsPath shape;
            Color[] shadowColors = new Color[3];
            SmoothingMode oldMode;
            RectangleF edgeRect;
            PathGradientBrush shadowBrush;
            float[] positions = new float[3];
            checked
            {
                if (Frame)
                {
                    Raised = false;
                    Lowered = false;
                }
                // Shadow box: the same X, the top moved down 2 and the height increased by 2 (so
                // the bottom moves down 4), the width increased by 5, and a corner diameter of
                // Rounding + 4. Example: Rect (10, 10, 50, 20) gives (10, 12, 55, 22).
                if (DropShadow)
                {
                    edgeRect = Rect;
                    edgeRect.Y = (float)Convert.ToSingle(edgeRect.Y + 2.0);
                    edgeRect.Height = (float)Convert.ToSingle(edgeRect.Height + 2.0);
                    edgeRect.Width = (float)Convert.ToSingle(edgeRect.Width + 5.0);
                    path = RoundRectPath(edgeRect, (float)Convert.ToSingle(Rounding + 4.0));
                    shadowBrush = new PathGradientBrush(path);
                    // In a path gradient, blend position 0 is the path's boundary and 1 its
                    // centre. The shadow is therefore transparent at the very edge and reaches
                    // alpha 100 five percent of the way in, which gives it a soft rim.
                    positions[0] = 0f;
                    positions[1] = 0.05f;
                    positions[2] = 1f;
                    shadowColors[0] = Color.FromArgb(0, 0, 0, 0);
                    shadowColors[1] = Color.FromArgb(100, 0, 0, 0);
                    shadowColors[2] = Color.FromArgb(100, 0, 0, 0);
                    blend = new ColorBlend();
                    blend.Positions = positions;
                    blend.Colors = shadowColors;
                    shadowBrush.InterpolationColors = blend;
                    Gr.FillPath(shadowBrush, path);
                    Borland.Delphi.TObjectHelper.Free(path);
                }
                // For square corners, antialiasing is switched off so the rectangle edges stay
                // sharp, and the previous mode is put back afterwards.
                if (Rounding <= 0.0)
                {
                    oldMode = Gr.SmoothingMode;
                    Gr.SmoothingMode = SmoothingMode.None;
                    Gr.FillRectangle(Fill, Rect);
                    if (Frame)
                    {
                        Gr.DrawRectangle(Border, Rect.X, Rect.Y, Rect.Width, Rect.Height);
                    }
                    Gr.SmoothingMode = oldMode;
                }
                else
                {
                    // Clamps the corner diameter to the rect. Example: a 30 × 20 rect with
                    // Rounding 50 gets 30, then 20. The clamped value also feeds the bevel helpers
                    // below.
                    if (Rounding > Rect.Width)
                    {
                        Rounding = Rect.Width;
                    }
                    if (Rounding > Rect.Height)
                    {
                        Rounding = Rect.Height;
                    }
                    // The same path is used for the fill and the frame, so the border follows the
                    // filled edge exactly.
                    shape = RoundRectPath(Rect, Rounding);
                    Gr.FillPath(Fill, shape);
                    if (Frame)
                    {
                        Gr.DrawPath(Border, shape);
                    }
                    Borland.Delphi.TObjectHelper.Free(shape);
                }
                // With square corners Rounding stays ≤ 0, so the bevel helpers take their straight
                // six-point branch.
                if (Raised || Lowered)
                {
                    // The brush is created with a placeholder color. SetLightEdge or SetShadowEdge
                    // recolors it before every fill.
                    holder.dFill = new SolidBrush(Color.Red);
                    // Raised: a light strip along the top-left and a shadow strip along the
                    // bottom-right.
                    if (Raised && !Lowered)
                    {
                        path = RoundRectLeftTop(Rect, Rounding, 1.5f);
                        SetLightEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                        path = RoundRectRightBottom(Rect, Rounding, 1.5f);
                        SetShadowEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                    }
                    // Lowered: the same two strips with the light and shadow swapped.
                    if (Lowered && !Raised)
                    {
                        path = RoundRectLeftTop(Rect, Rounding, 1.5f);
                        SetShadowEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                        path = RoundRectRightBottom(Rect, Rounding, 1.5f);
                        SetLightEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                    }
                    // Both flags: a raised outer ring, then a lowered ring inset by 1.5 on every
                    // side. This is reachable only when Frame is false.
                    if (Raised && Lowered)
                    {
                        path = RoundRectLeftTop(Rect, Rounding, 1.5f);
                        SetLightEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                        path = RoundRectRightBottom(Rect, Rounding, 1.5f);
                        SetShadowEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                        edgeRect = Rect;
                        // The inset shrinks width and height by 3 and moves the origin by 1.5, so
                        // the inner ring starts where the outer 1.5-wide ring ends. Example: (0,
                        // 0, 100, 40) becomes (1.5, 1.5, 97, 37).
                        edgeRect.Width = (float)Convert.ToSingle(edgeRect.Width - 3.0);
                        edgeRect.Height = (float)Convert.ToSingle(edgeRect.Height - 3.0);
                        edgeRect.X = (float)Convert.ToSingle(edgeRect.X + 1.5);
                        edgeRect.Y = (float)Convert.ToSingle(edgeRect.Y + 1.5);
                        path = RoundRectLeftTop(edgeRect, Rounding, 1.5f);
                        SetShadowEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                        path = RoundRectRightBottom(edgeRect, Rounding, 1.5f);
                        SetLightEdge(ref holder);
                        Gr.FillPath(holder.dFill, path);
                        Borland.Delphi.TObjectHelper.Free(path);
                    }
                    // The bevel brush is freed only in this branch, because it is created only
                    // when a bevel is drawn.
                    Borland.Delphi.TObjectHelper.Free(holder.dFill);
                }
            }
        }
        #endregion DrawRoundRect

        #region LinearBrush(RectangleF)
        /// <summary>
        /// Creates a three-stop linear gradient brush over View, with FirstColor at the start,
        /// MiddleColor at Center (a fraction from 0 to 1) and LastColor at the end. Angle is in
        /// degrees, as LinearGradientBrush takes it, and 0 runs left to right. The caller owns the
        /// returned brush and frees it.
        /// </summary>
        public static Brush LinearBrush(RectangleF View, float Angle, float Center, [TRtColor] int FirstColor, [TRtColor] int MiddleColor, [TRtColor] int LastColor)
        {
            ColorBlend blend;
            LinearGradientBrush linearGradientBrush;
            Brush result;
            checked
            {
                Color[] colors = new Color[3];
                float[] positions = new float[3];
                positions[0] = 0f;
                positions[1] = Center;
                positions[2] = 1f;
                RectangleF rect = View;
                // Grows the box by one unit on the left and top only: X and Y move back by 1 while
                // Width and Height grow by 1, so the right and bottom edges stay where they were.
                // Example: (10, 20, 50, 30) becomes (9, 19, 51, 31).
                rect.Y = (float)Convert.ToSingle(rect.Y - 1.0);
                rect.Height = (float)Convert.ToSingle(rect.Height + 1.0);
                rect.X = (float)Convert.ToSingle(rect.X - 1.0);
                rect.Width = (float)Convert.ToSingle(rect.Width + 1.0);
                // InterpolationColors below overrides the constructor's two colors. GDI+ requires
                // ColorBlend positions to start at 0, end at 1 and never decrease, so Center must
                // lie within 0 … 1.
                linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(FirstColor), Color.FromArgb(LastColor), Angle);
                colors[0] = Color.FromArgb(FirstColor);
                colors[1] = Color.FromArgb(MiddleColor);
                colors[2] = Color.FromArgb(LastColor);
                blend = new ColorBlend();
                blend.Positions = positions;
                blend.Colors = colors;
                linearGradientBrush.InterpolationColors = blend;
                result = linearGradientBrush;
                return result;
            }
        }
        #endregion LinearBrush(RectangleF)

        #region LinearBrush(TRect)

        /// <summary>
        /// TRect version: it converts the rectangle with TRectToRectF and builds the same brush.
        /// </summary>
        public static Brush LinearBrush(TRect View, float Angle, float Center, [TRtColor] int FirstColor, [TRtColor] int MiddleColor, [TRtColor] int LastColor)
        {
            Brush result = LinearBrush(TRectToRectF(View), Angle, Center, FirstColor, MiddleColor, LastColor);
            return result;
        }
        #endregion LinearBrush(TRect)

        #region RadialBrush(RectangleF)
        /// <summary>
        /// Creates a path gradient on the circle through all four corners of View, with its focus
        /// moved by Center, where (0.5, 0.5) is the middle of View. The first color sits at blend
        /// position 0, which for a path gradient is the circle's edge, and the last at position 1,
        /// the focus. The caller frees the returned brush.
        /// </summary>
        public static Brush RadialBrush(RectangleF View, PointF Center, [TRtColor] int CenterColor, [TRtColor] int MiddleColor, [TRtColor] int SurroundColor)
        {
            checked
            {
                // The focus offsets from View's middle, as a share of its size. Center.X 0.35 on a
                // View 60 wide gives (0.35 − 0.5) × 60 = −9.
                float offsetX = (float)Convert.ToSingle((Convert.ToDouble(Center.X) - 0.5) * View.Width);
                float offsetY = (float)Convert.ToSingle((Convert.ToDouble(Center.Y) - 0.5) * View.Height);
                float halfWidth = (float)Convert.ToSingle(View.Width / 2.0);
                float halfHeight = (float)Convert.ToSingle(View.Height / 2.0);
                // The diameter is View's diagonal. Example: View (0, 0, 60, 80) has half sizes 30
                // and 40, √(900 + 1600) = 50, a diameter of 100, and a circle box of (−20, −10,
                // 100, 100).
                float diameter = (float)Convert.ToSingle(Borland.Delphi.Units.System.Sqrt(Convert.ToDouble(halfWidth) * halfWidth + Convert.ToDouble(halfHeight) * halfHeight) * 2.0);
                float left = (float)Convert.ToSingle((View.Width - diameter) / 2.0);
                float top = (float)Convert.ToSingle((View.Height - diameter) / 2.0);
                PointF centerPoint = new PointF();
                // Focus = View's middle plus the offsets. For the example with Center (0.35, 0.7)
                // that is (30 − 9, 40 + 16) = (21, 56).
                centerPoint.X = (float)Convert.ToSingle(View.Width / 2.0 + View.X + offsetX);
                centerPoint.Y = (float)Convert.ToSingle(View.Height / 2.0 + View.Y + offsetY);
                // The circle's box is centred on View, so View's corners lie on the circle and no
                // part of View is left outside the gradient.
                RectangleF rect = new RectangleF((float)Convert.ToSingle(left + View.X), (float)Convert.ToSingle(top + View.Y), diameter, diameter);
                GraphicsPath graphicsPath = new GraphicsPath();
                graphicsPath.AddEllipse(rect);
                PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath);
                pathGradientBrush.CenterPoint = centerPoint;
                Color[] colors = new Color[3];
                colors[0] = Color.FromArgb(CenterColor);
                colors[1] = Color.FromArgb(MiddleColor);
                colors[2] = Color.FromArgb(SurroundColor);
                ColorBlend colorBlend = new ColorBlend();
                // These shared stops pair with the three colors, giving the edge, the midway ring
                // and the focus.
                colorBlend.Positions = RadialPositions;
                colorBlend.Colors = colors;
                pathGradientBrush.InterpolationColors = colorBlend;
                return pathGradientBrush;
            }
        }
        #endregion RadialBrush(RectangleF)

        #region RadialBrush(TRect)

        public static Brush RadialBrush(TRect View, PointF Center, [TRtColor] int CenterColor, [TRtColor] int MiddleColor, [TRtColor] int SurroundColor)
        {
            Brush result = RadialBrush(TRectToRectF(View), Center, CenterColor, MiddleColor, SurroundColor);
            return result;
        }
        #endregion RadialBrush(TRect)

        #region EllipticalBrush(RectangleF)
        /// <summary>
        /// Works like RadialBrush, but on an ellipse that keeps View's aspect ratio. Each axis is
        /// View's size times √2, which puts View's corners on the ellipse. The caller frees the
        /// returned brush.
        /// </summary>
        public static Brush EllipticalBrush(RectangleF View, PointF Center, [TRtColor] int CenterColor, [TRtColor] int MiddleColor, [TRtColor] int SurroundColor)
        {
            checked
            {
                float halfWidth = (float)Convert.ToSingle(View.Width / 2.0);
                float offsetX = (float)Convert.ToSingle((Convert.ToDouble(Center.X) - 0.5) * View.Width);
                // sqrt(2·(W/2)²)·2 = W·√2. Example: View (0, 0, 60, 80) gives an ellipse of 84.85
                // × 113.14 at (−12.43, −16.57).
                float width = (float)Convert.ToSingle(Borland.Delphi.Units.System.Sqrt(Convert.ToDouble(halfWidth) * halfWidth * 2.0) * 2.0);
                float left = (float)Convert.ToSingle((View.Width - width) / 2.0);
                float halfHeight = (float)Convert.ToSingle(View.Height / 2.0);
                float offsetY = (float)Convert.ToSingle((Convert.ToDouble(Center.Y) - 0.5) * View.Height);
                float height = (float)Convert.ToSingle(Borland.Delphi.Units.System.Sqrt(Convert.ToDouble(halfHeight) * halfHeight * 2.0) * 2.0);
                float top = (float)Convert.ToSingle((View.Height - height) / 2.0);
                PointF centerPoint = new PointF();
                // The focus is View's middle plus the same fractional offsets as in RadialBrush.
                // The cylinder caps pass 0.35 or 0.375 across and 0.7 down.
                centerPoint.X = (float)Convert.ToSingle(halfWidth + View.X + offsetX);
                centerPoint.Y = (float)Convert.ToSingle(halfHeight + View.Y + offsetY);
                RectangleF rect = new RectangleF((float)Convert.ToSingle(left + View.X), (float)Convert.ToSingle(top + View.Y), width, height);
                GraphicsPath graphicsPath = new GraphicsPath();
                graphicsPath.AddEllipse(rect);
                PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath);
                pathGradientBrush.CenterPoint = centerPoint;
                Color[] colors = new Color[3];
                colors[0] = Color.FromArgb(CenterColor);
                colors[1] = Color.FromArgb(MiddleColor);
                colors[2] = Color.FromArgb(SurroundColor);
                ColorBlend colorBlend = new ColorBlend();
                colorBlend.Positions = EllipticalPositions;
                colorBlend.Colors = colors;
                pathGradientBrush.InterpolationColors = colorBlend;
                return pathGradientBrush;
            }
        }
        #endregion EllipticalBrush(RectangleF)

        #region EllipticalBrush(TRect)

        /// <summary>
        /// TRect version: it converts the rectangle with TRectToRectF and builds the same
        /// elliptical brush.
        /// </summary>
        public static Brush EllipticalBrush(TRect View, PointF Center, [TRtColor] int CenterColor, [TRtColor] int MiddleColor, [TRtColor] int SurroundColor)
        {
            Brush result = EllipticalBrush(TRectToRectF(View), Center, CenterColor, MiddleColor, SurroundColor);
            return result;
        }

        #endregion
        #region Initialize
        /// <summary>
        /// Has an empty body; the static constructor calls it once.
        /// </summary>
        public static void Initialize()
        {
        }
        #endregion Initialize
    }
    #endregion Global class
}
