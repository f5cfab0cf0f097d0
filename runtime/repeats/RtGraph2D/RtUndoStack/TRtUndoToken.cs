/*
 * Enumerates seven undo token kinds, including group start and stop markers.
 */
namespace RtUndoStack {
  public enum TRtUndoToken : byte {
    udProperty = 0,
    udComponent = 1,
    udFreeComponent = 2,
    udEditState = 3,
    udVectorState = 4,
    udStartGroup = 5,
    udStopGroup = 6
  }
}
