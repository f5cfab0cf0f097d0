/*
 * Gives the RtOHLC type an empty initialization hook that its static constructor calls before the
 * type is first used; the other lines only import namespaces.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtOHLC.Units
{
    using RtSeries.Units;
    using RtVectors.Units;
    using RtAxis.Units;
    using RtGDI.Units;
    using RtLegend.Units;
    using RtGraph2D.Units;
    using RtStyles.Units;
    using RtIO.Units;
    using RtLocalize.Units;
    using RtStringFunctions.Units;
    using RtUndoStack.Units;

    public sealed class RtOHLC
    {
        static RtOHLC()
        {
            InitializeOhlc();
        }

        public static void InitializeOhlc()
        {
        }
    }
}
