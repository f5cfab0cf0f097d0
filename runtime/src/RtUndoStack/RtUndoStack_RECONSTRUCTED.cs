/*
 * Read-only TStrings views over a TRtUndoStack: TRtUndoList lists undo comments and TRtRedoList
 * lists redo comments. Both take their count and entries from the stack's current group index on
 * each call, so they always show the stack's present state.
 */
namespace RtUndoStack
{
    [Borland.Delphi.TUnitNameAttribute("RtUndoStack")]
    public partial class TRtUndoList : Borland.Vcl.TStrings
    {
        /// <summary>
        /// Must be assigned before Get or GetCount is called, because both read from it directly.
        /// </summary>
        internal TRtUndoStack FUndoStack;

        protected internal override string Get(int Index)
        {
            string result;
            // Reverses the order, so index 0 is the highest group. With FUndoGroupIdx = 2,
            // Items[0] is group 2's comment and Items[2] is group 0's.
            result = FUndoStack.GetUndoComment(FUndoStack.FUndoGroupIdx - Index);
            return result;
        }

        protected internal override int GetCount()
        {
            int result;
            // A group index of -1 gives Count 0, an empty list.
            result = FUndoStack.FUndoGroupIdx + 1;
            return result;
        }

        /// <summary>
        /// Clear, Delete and Insert do nothing, so the list cannot be edited through these calls.
        /// </summary>
        public override void Clear()
        {
        }

        public override void Delete(int Index)
        {
        }

        public override void Insert(int Index, [System.Runtime.InteropServices.InAttribute()] string S)
        {
        }
        static TRtUndoList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
        }
    }
}

namespace RtUndoStack
{
    [Borland.Delphi.TUnitNameAttribute("RtUndoStack")]
    public partial class TRtRedoList : RtUndoStack.TRtUndoList
    {

        /// <summary>
        /// Same reversed mapping as the undo list, but based on FRedoGroupIdx and GetRedoComment.
        /// </summary>
        protected internal override string Get(int Index)
        {
            string result;
            result = FUndoStack.GetRedoComment(FUndoStack.FRedoGroupIdx - Index);
            return result;
        }

        protected internal override int GetCount()
        {
            int result;
            result = FUndoStack.FRedoGroupIdx + 1;
            return result;
        }
        static TRtRedoList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
        }
    }
}
