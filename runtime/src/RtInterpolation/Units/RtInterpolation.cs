/*
 * Gives the RtInterpolation type an empty initialization hook that its static constructor calls
 * once before the type is first used; the other lines only import namespaces.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace RtInterpolation.Units
{
    using RtFunctionSeries.Units;
    using RtInterpolationCalculations.Units;
    using RtVectors.Units;
    using RtLocalize.Units;
    using RtParseFkt.Units;
    using RtStringFunctions.Units;
    using RtRichLabel.Units;
    using RtUndoStack.Units;

    public sealed class RtInterpolation
    {
        static RtInterpolation()
        {
            InitializeInterpolation();
        }

        public static void InitializeInterpolation()
        {
        }
    }
}
