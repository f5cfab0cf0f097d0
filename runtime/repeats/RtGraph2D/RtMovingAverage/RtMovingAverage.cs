/*
 * Declares a window record for moving averages and byte-backed enums for averaging direction,
 * weighting method and range method.
 */
using System.Runtime.InteropServices;

namespace RtMovingAverage {
  /// <summary>
  /// Auto layout lets the runtime reorder fields, so this struct cannot be marshaled to unmanaged
  /// code.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct AverageWindow {
    public int FirstI;
    public int LastI;
    public int aCount;
    public double[] Values;
    public double MinValue;
    public double Factor;
  }
  public enum TRtAveragingDirection : byte {
    OnlyDownwards = 0,
    UpAndDownwards = 1
  }
  public enum TRtAveragingMethod : byte {
    Simple = 0,
    LinearWeighted = 1,
    ExponentiallyWeighted = 2
  }
  public enum TRtAveragingRangeMethod : byte {
    NasCount = 0,
    NasXDistance = 1
  }
}
