/*
 * Declares the value shapes used by RtParseFkt: a struct that wraps one term string, a byte-sized
 * enum of five argument kinds, and delegates that yield a double from nothing, from an index, or
 * from one or two doubles, plus one delegate that yields a string.
 */
namespace RtParseFkt
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct ParseTerm
    {
        public string Term;
    }

    /// <summary>
    /// Stored in one byte with values 0 to 4, so it can be kept compactly alongside other data.
    /// </summary>
    [TUnitName("RtParseFkt")]
    public enum TRtArg : byte
    {
        Constant = 0,
        Getter = 1,
        DoubleArray = 2,
        OnePrm = 3,
        TwoPrm = 4
    }

    [TUnitName("RtParseFkt")]
    public delegate double TRtArrayValGetter(int Idx);

    [TUnitName("RtParseFkt")]
    public delegate double TRtDoubleGetter();

    [TUnitName("RtParseFkt")]
    public delegate double TRtOnePrmFunction(double One);

    [TUnitName("RtParseFkt")]
    [return: RtRichLabel.TRtRichCaption]
    public delegate string TRtStringGetter();

    [TUnitName("RtParseFkt")]
    public delegate double TRtTwoPrmFunction(double One, double Two);
}
