/*
 * Declares a parameterless modification callback and three gradient fill styles.
 */
using RtSeries;

namespace RtStyles {
  public delegate void ModifiedCallback();
  public enum TRtGradientStyle : byte {
    Linear = 0,
    Radial = 1,
    Elliptical = 2
  }
}
