/*
 * Holds shared static state, namely one form reference and two two-entry integer tables, plus an
 * initialization hook that the static constructor runs.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtUndoButtons.Units
{
    using RtGraph2D.Units;
    using RtUndoStack.Units;
    using RtLocalize.Units;

    public sealed class RtUndoButtons
    {
        /// <summary>
        /// Public and static, so all code shares one slot; nothing in this class assigns it.
        /// </summary>
        public static TRtUndoListFrm RtUndoListFrm;

        /// <summary>
        /// Internal and not readonly, so any code in the assembly can change these entries for
        /// every user.
        /// </summary>
        internal static int[] DownStyles = {4, 2};
        internal static int[] FillStyles = {2048, 0};

        static RtUndoButtons()
        {
            InitializeUndoButtons();
        }

        public static void InitializeUndoButtons()
        {
        }

        private class UndoButtonComponents
        {
            private TRtDropDnButton TRtDropDnButton;
            private TRtUndoButton TRtUndoButton;
            private TRtRedoButton TRtRedoButton;
            private TRtUndoListFrm TRtUndoListFrm;
        }
    }
}
