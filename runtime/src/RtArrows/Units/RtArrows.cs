/*
 * Gives the RtArrows type an initialization hook that its static constructor calls before the
 * type's first use.
 */
using System.Drawing.Drawing2D;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtArrows.Units
{
    using RtUndoStack.Units;
    using RtSeries.Units;
    using RtVectors.Units;
    using RtStyles.Units;
    using RtAxis.Units;
    using RtGDI.Units;
    using RtGraph2D.Units;
    using RtLocalize.Units;
    using RtStringFunctions.Units;
    using RtIO.Units;
    using RtDrawing.Units;
    using RtMath.Units;

    public sealed class RtArrows
    {
        static RtArrows()
        {
            InitializeArrows();
        }

        /// <summary>
        /// An outside first call runs this body twice, once through the static constructor and then
        /// directly, so any code added here must allow repeats.
        /// </summary>
        public static void InitializeArrows()
        {
        }
    }
}
