/*
 * Gives the RtBars type an initialization hook, which its static constructor calls before first
 * use, and a private nested class that refers to each listed type through a field.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtBars.Units
{
    using RtSeries.Units;
    using RtStyles.Units;
    using RtVectors.Units;
    using RtAxis.Units;
    using RtGDI.Units;
    using RtLegend.Units;
    using RtUndoStack.Units;
    using RtRichLabel.Units;
    using RtIO.Units;
    using RtDrawing.Units;
    using RtStringFunctions.Units;
    using RtLocalize.Units;
    using RtGraph2D.Units;

    public sealed class RtBars
    {
        static RtBars()
        {
            InitializeBars();
        }

        public static void InitializeBars()
        {
        }

        /// <summary>
        /// Each field has the same name as its type. C# allows this and binds the name to the field
        /// or the type by context, so renaming one does not rename the other.
        /// </summary>
        private class BarTypeDeclarations
        {
            private TRtBarLabelPosition TRtBarLabelPosition;
            private TRtBarLabelFrom TRtBarLabelFrom;
            private TRtBarLabelEventArgs TRtBarLabelEventArgs;
            private TRtBarLabelEventHandler TRtBarLabelEventHandler;
            private TRtBarsOverlayStyle TRtBarsOverlayStyle;
            private TRtBarStyle TRtBarStyle;
        }
    }
}
