/*
 * Gives RtInterpolationCalculations an initialization hook run by its static constructor, plus a
 * private nested class that refers to the interpolation types through fields.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtInterpolationCalculations.Units
{
    using RtFunctionSeries.Units;
    using RtLocalize.Units;
    using RtMath.Units;
    using RtVectors.Units;

    public sealed class RtInterpolationCalculations
    {
        static RtInterpolationCalculations()
        {
            InitializeInterpolationCalculations();
        }

        public static void InitializeInterpolationCalculations()
        {
        }

        private class InterpolationTypeDeclarations
        {
            private TRtInterpolationMethod TRtInterpolationMethod;
            private TRtDoublePoint TRtDoublePoint;
            /// <summary>
            /// Unlike its sibling fields, this one is an array of the point type, yet its name
            /// reads like a type name of its own.
            /// </summary>
            private TRtDoublePoint[] TRtDoublePointArray;
            private TRtInterpolationCalculation TRtInterpolationCalculation;
        }
    }
}
