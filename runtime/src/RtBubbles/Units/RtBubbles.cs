/*
 * Gives the RtBubbles type an empty initialization hook that its static constructor calls before
 * first use; the using lines only bring names into scope.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtBubbles.Units
{
    using RtSeries.Units;
    using RtVectors.Units;
    using RtGDI.Units;
    using RtLegend.Units;
    using RtUndoStack.Units;
    using RtStyles.Units;
    using RtAxis.Units;
    using RtGraph2D.Units;
    using RtIO.Units;
    using RtLocalize.Units;

    public sealed class RtBubbles
    {
        static RtBubbles()
        {
            InitializeBubbles();
        }

        public static void InitializeBubbles()
        {
        }
    }
}
