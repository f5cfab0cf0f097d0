/*
 * Gives RtMovingAverage an initialization hook run by its static constructor and a private nested
 * class that refers to each averaging type through one field.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtMovingAverage.Units
{
    using RtFunctionSeries.Units;
    using RtInterpolationCalculations.Units;
    using RtVectors.Units;
    using RtLocalize.Units;
    using RtMath.Units;
    using RtParseFkt.Units;
    using RtStringFunctions.Units;
    using RtRichLabel.Units;
    using RtUndoStack.Units;

    public sealed class RtMovingAverage
    {
        static RtMovingAverage()
        {
            InitializeMovingAverage();
        }

        public static void InitializeMovingAverage()
        {
        }

        /// <summary>
        /// Field names repeat their type names. Inside this class, a bare name such as
        /// TRtAveragingMethod means the field where a value is expected and the type otherwise.
        /// </summary>
        private class MovingAverageTypeDeclarations
        {
            private TRtAveragingMethod TRtAveragingMethod;
            private TRtAveragingDirection TRtAveragingDirection;
            private TRtAveragingRangeMethod TRtAveragingRangeMethod;
            private TRtMovingAverageCalculation TRtMovingAverageCalculation;
        }
    }
}
