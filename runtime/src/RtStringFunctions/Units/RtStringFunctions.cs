/*
 * Converts between strings and numbers using a period as the decimal point whatever the locale's
 * separator is, finds characters in strings, and names positive indexes with letters. Array values
 * are packed into strings joined by semicolons: Americanize and DeAmericanize swap the locale
 * separator and the period, so DoubleArrayToString and StringToDoubleArray reverse each other.
 * ExtractOneInt and ExtractOneDouble read one number from the front of a string and shorten it by
 * reference, so repeated calls walk a list. Most loops use the runtime's 1-based Pos, Copy, Insert
 * and Delete against 0-based indexing.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtLocalize.Units;
namespace RtStringFunctions.Units {
    public sealed class RtStringFunctions {
        public const string Hashes = "#############################################";
        
        /// <summary>
        /// Runs the class constructors of the listed runtime units in order before any member here
        /// is used, then calls the empty InitializeUnits hook.
        /// </summary>
        static RtStringFunctions() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            InitializeUnits();
        }
        
        /// <summary>
        /// Returns the 1-based position of the last From in Source, or -1 when it is absent or
        /// Source is null or empty; for "a.b.c" and '.' the scan goes back from 5 and returns 4.
        /// </summary>
        public static int LastPos([System.Runtime.InteropServices.In] char From, [System.Runtime.InteropServices.In] string Source) {
            int Result;
            int I;
            Result = -1;
            I = (Source != null ? Source.Length : 0);
            if (I < 1)
                return Result;
            do {
                if (Source[I - 1] == From) {
                    Result = I;
                    break;
                }
                I--;
            } while (!(I == 0));
            return Result;
        }
        
        public static int LastPointPos([System.Runtime.InteropServices.In] string Source) {
            int Result = LastPos('.', Source);
            return Result;
        }
        
        /// <summary>
        /// With Digits 0 this uses plain FloatToStr; otherwise it formats at precision Digits, then
        /// while the text is longer than Digits it lowers the precision by one and formats again,
        /// stopping at precision 0. For 123.456 and Digits 4, "123.5" is 5 long, so precision 3
        /// gives "123".
        /// </summary>
        public static string RealToStrDigits(double r, int Digits) {
            int Dec;
            string Result;
            Dec = Digits;
            if (Dec == 0) {
                Result = SysUtils.FloatToStr(r);
            } else {
                Result = SysUtils.FloatToStrF(r, Borland.Vcl.TFloatFormat.ffGeneral, Dec, Dec);
                for (; (((Dec > 0) && ((Result != null ? Result.Length : 0) > Digits))); Result = SysUtils.FloatToStrF(r, Borland.Vcl.TFloatFormat.ffGeneral, Dec, 0)) {
                    Dec--;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Linear scan that returns false for null or empty Source and stops at the first match.
        /// </summary>
        public static bool CharIn(char Ch, string Source) {
            int i;
            int iEnd;
            bool Result = false;
            i = 1;
            iEnd = (Source != null ? Source.Length : 0);
            if (iEnd < i)
                return Result;
            iEnd++;
            do {
                if (Source[i - 1] == Ch) {
                    Result = true;
                    break;
                }
                i++;
            } while (!(i == iEnd));
            return Result;
        }
        
        /// <summary>
        /// Prepends one character per base-26 step to a "." sentinel, then deletes the last
        /// character, which is that sentinel. For i = 28: (27 % 26) + 65 = 66, i becomes 1; then 0
        /// + 65 = 65, i becomes 0, giving the characters 65 then 66. When i is 0 or less only the
        /// sentinel is deleted and "" is returned.
        /// </summary>
        public static string IndexToAlphabet(int i) {
            char c;
            string Result = ".";
            if (i > 0) {
                do {
                    c = (char)((((i - 1) % 26) + 65));
                    Borland.Delphi.Units.System.Insert(c.ToString(), ref Result, 1);
                    i = (i - 1) / 26;
                } while (!(i <= 0));
            }
            Borland.Delphi.Units.System.Delete(ref Result, (Result != null ? Result.Length : 0), 1);
            return Result;
        }
        
        public static double[] StringToDoubleArray(string Source) {
            int Separator;
            double[] Result = null;
            // Periods become the locale separator first, because StrToFloat reads locale-formatted
            // text.
            string S = DeAmericanize(Source);
            int i = 0;
            // Pos gives the 1-based index of the first semicolon, or 0, which marks the last piece
            // and ends the loop; Delete drops the piece together with its semicolon.
            do {
                Separator = Borland.Delphi.Units.System.Pos(";", S);
                string s;
                if (Separator > 0) {
                    s = Borland.Delphi.Units.System.Copy(S, 1, (Separator - 1));
                    Borland.Delphi.Units.System.Delete(ref S, 1, Separator);
                } else {
                    s = S;
                }
                ++(i);
                // The array grows by one per piece, so "1.5;2" yields two elements; an empty
                // Source still sends one empty piece to StrToFloat.
                System.Array.Resize(ref Result, i);
                Result[i - 1] = SysUtils.StrToFloat(s);
            } while (!(Separator == 0));
            return Result;
        }
        
        public static string DoubleArrayToString(double[] Source) {
            int i;
            int iEnd;
            string Result;
            if ((Source != null ? Source.Length : 0) > 0) {
                Result = SysUtils.FloatToStr(Source [0]);
                i = 1;
                iEnd = (Source != null ? Source.Length : 0) - 1;
                if (iEnd >= i) {
                    iEnd++;
                    do {
                        Result += ";" + SysUtils.FloatToStr(Source [i]);
                        i++;
                    } while (!(i == iEnd));
                }
                // Runs after joining, so every locale separator in the text becomes a period, and
                // StringToDoubleArray can read it back.
                Result = Americanize(Result);
            } else {
                Result = "";
            }
            return Result;
        }
        
        /// <summary>
        /// Same splitting as StringToDoubleArray but with no separator conversion, parsing each
        /// piece with StrToInt.
        /// </summary>
        public static int[] StringToIntegerArray(string Source) {
            int Separator;
            int[] Result = null;
            string S = Source;
            int i = 0;
            do {
                Separator = Borland.Delphi.Units.System.Pos(";", S);
                string s;
                if (Separator > 0) {
                    s = Borland.Delphi.Units.System.Copy(S, 1, (Separator - 1));
                    Borland.Delphi.Units.System.Delete(ref S, 1, Separator);
                } else {
                    s = S;
                }
                ++(i);
                System.Array.Resize(ref Result, i);
                Result[i - 1] = SysUtils.StrToInt(s);
            } while (!(Separator == 0));
            return Result;
        }
        
        /// <summary>
        /// Joins with semicolons with no locale handling; a null or empty array gives "".
        /// </summary>
        public static string IntegerArrayToString(int[] Source) {
            int i;
            int iEnd;
            string Result;
            if ((Source != null ? Source.Length : 0) > 0) {
                Result = (Source [0]).ToString();
                i = 1;
                iEnd = (Source != null ? Source.Length : 0) - 1;
                if (iEnd >= i) {
                    iEnd++;
                    do {
                        Result += ";" + (Source [i]).ToString();
                        i++;
                    } while (!(i == iEnd));
                }
            } else {
                Result = "";
            }
            return Result;
        }
        
        public static string Americanize(string Source) {
            string Result;
            // When the locale already uses a period the input is returned unchanged.
            if (SysUtils.DecimalSeparator == ".") {
                Result = Source;
            } else {
                Result = StrUtils.AnsiReplaceStr(Source, SysUtils.DecimalSeparator, ".");
            }
            return Result;
        }
        
        public static string DeAmericanize(string Source) {
            // Runs even when the separator is a period, where the replacement changes nothing.
            string Result = StrUtils.AnsiReplaceStr(Source, ".", SysUtils.DecimalSeparator);
            return Result;
        }
        
        /// <summary>
        /// True only for character codes 43, 45 and 48 through 57; the short Flag exists only to be
        /// turned into the bool.
        /// </summary>
        public static bool IsIntegerDigit(char Ch) {
            short Flag;
            int Code = Ch;
            if ((((((Code == 43) || (Code == 45))) || (Code >= 48) && (Code <= 57)))) {
                Flag = 1;
            } else {
                Flag = 0;
            }
            bool Result = ((Flag) != 0);
            return Result;
        }
        
        /// <summary>
        /// Accepts the codes IsIntegerDigit does plus 46, 101 and 69; EraseToNumber uses it to find
        /// where a number may start.
        /// </summary>
        public static bool IsAmericanNumberDigit(char Ch) {
            short Flag;
            int Code = Ch;
            if ((((((((((((Code == 43) || (Code == 45))) || (Code == 46))) || (Code == 101))) || (Code == 69))) || (Code >= 48) && (Code <= 57)))) {
                Flag = 1;
            } else {
                Flag = 0;
            }
            bool Result = ((Flag) != 0);
            return Result;
        }
        
        /// <summary>
        /// Drops leading characters that fail IsIntegerDigit, then parses the rest; Code is 0 when
        /// all of it parsed, otherwise the 1-based index of the first bad character. S = "ab12,34"
        /// becomes "12,34", parsing stops at Code 3, S becomes "34", and the copy cut to "12"
        /// returns 12.
        /// </summary>
        public static int ExtractOneInt(ref string S) {
            int Result;
            int Code = 0;
            string St;
            while (!(((((S != null ? S.Length : 0) <= 0) || IsIntegerDigit(S [0]))))) {
                Borland.Delphi.Units.System.Delete(ref S, 1, 1);
            }
            St = S;
            Result = Borland.Delphi.Units.System.ValLong(S, ref Code);
            if (Code == 0) {
                S = "";
            } else {
                // Removes the parsed digits and the character that ended them, leaving S at the
                // next value.
                Borland.Delphi.Units.System.Delete(ref S, 1, Code);
            }
            if (Code > 0) {
                // Cuts the copy just before the bad character and parses again; a second failure
                // throws EConvertError with the localized message.
                Borland.Delphi.Units.System.Delete(ref St, Code, (St != null ? St.Length : 0));
                Result = Borland.Delphi.Units.System.ValLong(St, ref Code);
            }
            if (Code > 0)
                throw new Borland.Delphi.EConvertError(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sExtrInt"));
            return Result;
        }
        
        public static double ExtractOneDouble(ref string S) {
            double Result;
            int Code = 0;
            string Caps;
            // Moves to the first character that can begin a number; Caps keeps an upper-case copy
            // for the NaN check and the second parse.
            EraseToNumber(ref S);
            Caps = SysUtils.UpperCase(S);
            Result = Borland.Delphi.Units.System.ValExt(S, ref Code);
            if (Code == 0) {
                S = "";
            } else {
                // A leading NaN stops the parse, so it is taken as Double.NaN and its three
                // characters are removed before moving on.
                if (Borland.Delphi.Units.System.Pos("NAN", Caps) == 1) {
                    Code = 0;
                    Result = Double.NaN;
                    Borland.Delphi.Units.System.Delete(ref S, 1, 3);
                } else {
                    Borland.Delphi.Units.System.Delete(ref S, 1, Code);
                }
                // Advances S to the next number so the following call starts on it.
                EraseToNumber(ref S);
            }
            // As in ExtractOneInt, the copy is cut before the bad character and parsed again. For
            // "x 1.5e3;2", parsing stops at Code 6, S becomes "2", and "1.5E3" gives 1500.
            if (Code > 0) {
                Borland.Delphi.Units.System.Delete(ref Caps, Code, (Caps != null ? Caps.Length : 0));
                Result = Borland.Delphi.Units.System.ValExt(Caps, ref Code);
            }
            if (Code > 0)
                throw new Borland.Delphi.EConvertError(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sExtrDouble"));
            return Result;
        }
        
        public static void EraseToNumber(ref string S) {
            string S2;
            S2 = S;
            if (((S2 != null ? S2.Length : 0) <= 0))
                return;
            // A leading E or e passes IsAmericanNumberDigit, so when the next character is not a
            // digit it is dropped first so the skipping loop can continue. Only one such character
            // is removed.
            if ((((S [0] == 'E') || (S [0] == 'e'))) && ((S.Length > 1) && !IsIntegerDigit(S [1]))) {
                Borland.Delphi.Units.System.Delete(ref S, 1, 1);
            }
            while (((S != null ? S.Length : 0) > 0) && !IsAmericanNumberDigit(S [0])) {
                Borland.Delphi.Units.System.Delete(ref S, 1, 1);
            }
        }
        
        /// <summary>
        /// Formats with the locale and then swaps in a period, so DoubleFromStr reads it back on
        /// any locale.
        /// </summary>
        public static string DoubleToStr(double Value) {
            string Result = Americanize(SysUtils.FloatToStr(Value));
            return Result;
        }
        
        public static double DoubleFromStr(string Value) {
            double Result = SysUtils.StrToFloat(DeAmericanize(Value));
            return Result;
        }
        
        public static void InitializeUnits() {}
    }
}
