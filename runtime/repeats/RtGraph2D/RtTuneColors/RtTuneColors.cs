/*
 * Declares a callback receiving one int marked with the TRtColor attribute.
 */
using RtGDI;

namespace RtTuneColors {
  public delegate void SetColorsCallback([TRtColor()]
    int Value);
}
