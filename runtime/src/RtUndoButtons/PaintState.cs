/*
 * Carries paint state, a single flag for painting on glass.
 */
using RtUndoStack;
using System.Runtime.InteropServices;
namespace RtUndoButtons
{
[StructLayout(LayoutKind.Auto)] internal struct PaintState { public bool PaintOnGlass; }
}
