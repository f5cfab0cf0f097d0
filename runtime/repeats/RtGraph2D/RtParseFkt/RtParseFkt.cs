/*
 * Declares delegate shapes for constants, getters, array indexers and one- or two-parameter
 * functions, plus an enum whose members mirror those argument kinds.
 */
using System.Runtime.InteropServices;
using RtRichLabel;

namespace RtParseFkt {
  [StructLayout(LayoutKind.Auto)]
  internal struct ParsedTerm {
    public string Term;
  }
  public enum TRtArg : byte {
    Constant = 0,
    Getter = 1,
    DoubleArray = 2,
    OnePrm = 3,
    TwoPrm = 4
  }
  public delegate double TRtArrayValGetter(int Idx);
  public delegate double TRtDoubleGetter();
  public delegate double TRtOnePrmFunction(double One);
  /// <summary>
  /// The return target applies TRtRichCaption to the returned string, not to the delegate type.
  /// </summary>
  [return: TRtRichCaption()]
  public delegate string TRtStringGetter();
  public delegate double TRtTwoPrmFunction(double One, double Two);
}
