/*
 * Groups the sub-diagonal, super-diagonal and diagonal counts in one auto-layout record.
 */
using System.Runtime.InteropServices;

namespace RtMath {
  [StructLayout(LayoutKind.Auto)]
  internal struct BandDiagonals {
    public int SubDiags;
    public int DiagonalCount;
    public int SuperDiags;
  }
}
