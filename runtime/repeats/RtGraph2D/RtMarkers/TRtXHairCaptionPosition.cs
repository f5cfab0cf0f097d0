/*
 * Enumerates four caption placements, each pairing right or left with top or bottom.
 */
namespace RtMarkers {
  public enum TRtXHairCaptionPosition : byte {
    RightTop = 0,
    RightBottom = 1,
    LeftBottom = 2,
    LeftTop = 3
  }
}
