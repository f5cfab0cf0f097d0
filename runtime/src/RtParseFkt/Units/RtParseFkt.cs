/*
 * Keeps static registries of named one-argument math functions, numeric getters, string getters
 * and array getters, and expands marked tags in caption text into their values. The add methods
 * insert or overwrite an entry by case-insensitive id. The remove methods delete entries by id
 * prefix or by owning component, resizing the shared static arrays in place. ParseVariables finds
 * each tag and hands its content to FindTheVar. FindTheVar either returns a registered string,
 * expanded again, or evaluates the content with TRtFunctionParser and formats the number; it also
 * records the caller in the container's update list. The tree and list fillers turn the registries
 * into dotted paths for pickers, FindInTree and RefFromNode map between such paths and tree nodes,
 * and UpdateVariablesObjects makes each listed control re-parse and repaint.
 */
using System;
using System.ComponentModel;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtLocalize.Units;
using RtRichLabel.Units;
using DelphiSystem = Borland.Delphi.Units.System;
using VclMath = Borland.Vcl.Units.Math;

namespace RtParseFkt.Units
{
    /// <summary>
    /// All state lives in the four static arrays below, so every caller in the process sees and
    /// changes the same registries.
    /// </summary>
    public sealed class RtParseFkt
    {
        /// <summary>
        /// Holds the 28 built-in entries added by the static constructor; AddFunctionToList can
        /// overwrite them or append more.
        /// </summary>
        public static TRtFunctionRec[] GlobalFunctionList;

        /// <summary>
        /// Stays null until the first AddVariableToList call; every loop in this class takes a null
        /// array as length 0.
        /// </summary>
        public static TRtDoubleGetterRec[] GlobalVariableList;

        /// <summary>
        /// FindTheVar searches this list first, before it falls back to evaluating an expression.
        /// </summary>
        public static TRtStringGetterRec[] GlobalStringList;

        /// <summary>
        /// PopulateTreeWithVariables lists these entries with a "[]" suffix after their id.
        /// </summary>
        public static TRtDoubleArrayRec[] GlobalArrayList;

        /// <summary>
        /// Runs once before any member of the class is used, so GlobalFunctionList is filled before
        /// any lookup or tree fill.
        /// </summary>
        static RtParseFkt()
        {
            InitializeGlobalFunctions();
        }

        internal static void TestDemo()
        {
            int Sem;
            // A nonzero handle combined with GetLastError of 0 means the named mutex was newly
            // created, meaning no other handle to that name was open.
            Sem = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            // Only in that case is the handle closed, the modal error dialog shown, and the call
            // below made.
            if (Sem != 0 && Windows.GetLastError() == 0U)
            {
                Windows.CloseHandle(Sem);
                Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, TMsgDlgButtons.mbAbort, 0);
                DelphiSystem.__n5880a6bf6dee6806f5c21eb9();
            }
        }

        /// <summary>
        /// Builds the path prefix for an entry: empty for a null container, otherwise the reference
        /// returned by GetComponentRef followed by a dot. Callers append the Id, so a container
        /// whose reference is "G" and an id "Temp" give "G.Temp".
        /// </summary>
        internal static string GetAddition(Component Container)
        {
            string result;
            result = "";
            if (Container != null)
            {
                result = RtIO.Units.RtIO.GetComponentRef(Container) + ".";
            }
            return result;
        }

        /// <summary>
        /// Registers Owner with a container so the container keeps a list of dependent components.
        /// Only TRtSeries and TRtGraph2D containers take part; any other container type, or a null
        /// argument, is ignored.
        /// </summary>
        internal static void AddToUpdateList(Component Container, Component Owner)
        {
            if (Container != null && Owner != null)
            {
                if (Container is RtSeries.TRtSeries)
                {
                    // The IndexOf test keeps each owner in the list once, however many tags in its
                    // text refer to this container.
                    if ((Container as RtSeries.TRtSeries).FObjectsToUpdate.IndexOf(Owner) < 0)
                    {
                        (Container as RtSeries.TRtSeries).FObjectsToUpdate.Add(Owner);
                    }
                }
                else if (Container is RtGraph2D.TRtGraph2D)
                {
                    // Same duplicate guard as for series containers.
                    if ((Container as RtGraph2D.TRtGraph2D).FObjectsToUpdate.IndexOf(Owner) < 0)
                    {
                        (Container as RtGraph2D.TRtGraph2D).FObjectsToUpdate.Add(Owner);
                    }
                }
            }
        }

        /// <summary>
        /// Each guarded wrapper computes d inside the condition and returns it only when it is
        /// finite. Otherwise it throws OverflowException, so 1e308 + 1e308 throws instead of
        /// yielding Infinity.
        /// </summary>
        internal static double _Plus(double One, double Two)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = One + Two) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        internal static double _Minus(double One, double Two)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = One - Two) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        /// <summary>
        /// Negating a finite number is always finite, so only an infinite or NaN argument throws
        /// here.
        /// </summary>
        internal static double _Negate(double One)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = -One) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        internal static double _Times(double One, double Two)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = One * Two) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        /// <summary>
        /// Division by zero is caught by the same test: 1 / 0 gives Infinity and 0 / 0 gives NaN,
        /// so both throw OverflowException.
        /// </summary>
        internal static double _Divide(double One, double Two)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = One / Two) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        /// <summary>
        /// Not guarded: whatever VclMath.Power returns, finite or not, is passed through.
        /// </summary>
        internal static double _Power(double One, double Two)
        {
            double result;
            result = VclMath.Power(One, Two);
            return result;
        }

        /// <summary>
        /// Abs of a finite value is finite, so this throws only for an infinite or NaN argument.
        /// </summary>
        internal static double _Abs(double One)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = System.Math.Abs(One)) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        /// <summary>
        /// From here on, most wrappers hand the argument straight to the Delphi or VCL routine
        /// without the finite check. Out-of-domain input such as ArcCos(2) gets whatever that
        /// routine returns or throws.
        /// </summary>
        internal static double _ArcCos(double One)
        {
            double result;
            result = VclMath.ArcCos(One);
            return result;
        }

        internal static double _ArcCosh(double One)
        {
            double result;
            result = VclMath.ArcCosh(One);
            return result;
        }

        internal static double _ArcSin(double One)
        {
            double result;
            result = VclMath.ArcSin(One);
            return result;
        }

        internal static double _ArcSinh(double One)
        {
            double result;
            result = VclMath.ArcSinh(One);
            return result;
        }

        internal static double _ArcTan(double One)
        {
            double result;
            result = DelphiSystem.ArcTan(One);
            return result;
        }

        internal static double _ArcTanh(double One)
        {
            double result;
            result = VclMath.ArcTanh(One);
            return result;
        }

        internal static double _Ceil(double One)
        {
            double result;
            result = VclMath.Ceil(One);
            return result;
        }

        internal static double _Cos(double One)
        {
            double result;
            result = DelphiSystem.Cos(One);
            return result;
        }

        internal static double _Cosh(double One)
        {
            double result;
            result = VclMath.Cosh(One);
            return result;
        }

        internal static double _Cotan(double One)
        {
            double result;
            result = VclMath.Cotan(One);
            return result;
        }

        /// <summary>
        /// DegToRad(180) gives pi; _RadToDeg is its inverse.
        /// </summary>
        internal static double _DegToRad(double One)
        {
            double result;
            result = VclMath.DegToRad(One);
            return result;
        }

        internal static double _Exp(double One)
        {
            double result;
            result = DelphiSystem.Exp(One);
            return result;
        }

        internal static double _Floor(double One)
        {
            double result;
            result = VclMath.Floor(One);
            return result;
        }

        /// <summary>
        /// Frac keeps the fractional part and Int the integral part, both with the argument's sign:
        /// Frac(2.75) = 0.75, Int(2.75) = 2 and Int(-2.75) = -2.
        /// </summary>
        internal static double _Frac(double One)
        {
            double result;
            result = DelphiSystem.Frac(One);
            return result;
        }

        internal static double _Int(double One)
        {
            double result;
            result = DelphiSystem.Int(One);
            return result;
        }

        internal static double _Ln(double One)
        {
            double result;
            result = DelphiSystem.Ln(One);
            return result;
        }

        /// <summary>
        /// Registered under both "Lg10" and "Lg".
        /// </summary>
        internal static double _Lg10(double One)
        {
            double result;
            result = VclMath.Log10(One);
            return result;
        }

        internal static double _Lg2(double One)
        {
            double result;
            result = VclMath.Log2(One);
            return result;
        }

        internal static double _RadToDeg(double One)
        {
            double result;
            result = VclMath.RadToDeg(One);
            return result;
        }

        /// <summary>
        /// Math.Round without a mode rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. The
        /// checked cast to long throws OverflowException for NaN or for values outside the long
        /// range, such as 1e19. A value that survives the cast is always finite, so the
        /// Infinity/NaN test never fires.
        /// </summary>
        internal static double _Round(double One)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = checked((long)System.Math.Round(One))) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        internal static double _Sin(double One)
        {
            double result;
            result = DelphiSystem.Sin(One);
            return result;
        }

        internal static double _Sinh(double One)
        {
            double result;
            result = VclMath.Sinh(One);
            return result;
        }

        internal static double _Sqrt(double One)
        {
            double result;
            result = DelphiSystem.Sqrt(One);
            return result;
        }

        /// <summary>
        /// Squaring can overflow where the argument is finite: 1e200 * 1e200 is Infinity and
        /// throws.
        /// </summary>
        internal static double _Sqr(double One)
        {
            double result;
            double d;
            result = !(Double.IsInfinity(d = One * One) || Double.IsNaN(d)) ? d : throw new System.OverflowException();
            return result;
        }

        internal static double _Tan(double One)
        {
            double result;
            result = VclMath.Tan(One);
            return result;
        }

        internal static double _Tanh(double One)
        {
            double result;
            result = VclMath.Tanh(One);
            return result;
        }

        /// <summary>
        /// Returns its argument unchanged; it is not among the entries InitGlobalFunctions
        /// registers.
        /// </summary>
        internal static double _Bracket(double One)
        {
            double result;
            result = One;
            return result;
        }

        /// <summary>
        /// Registers 28 entries, each with its id, a comment obtained from the call with the
        /// RtLocalize type and a key, and its wrapper. Because AddFunctionToList overwrites by
        /// case-insensitive id, running this again refreshes the entries instead of duplicating
        /// them.
        /// </summary>
        internal static void InitGlobalFunctions()
        {
            AddFunctionToList("Abs", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAbs"), _Abs, ref GlobalFunctionList);
            AddFunctionToList("ArcCos", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArcCos"), _ArcCos, ref GlobalFunctionList);
            AddFunctionToList("ArcCosh", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArcCosh"), _ArcCosh, ref GlobalFunctionList);
            AddFunctionToList("ArcSin", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArcSin"), _ArcSin, ref GlobalFunctionList);
            AddFunctionToList("ArcSinh", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArcSinh"), _ArcSinh, ref GlobalFunctionList);
            AddFunctionToList("ArcTan", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArcTan"), _ArcTan, ref GlobalFunctionList);
            AddFunctionToList("ArcTanh", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArcTanh"), _ArcTanh, ref GlobalFunctionList);
            AddFunctionToList("Ceil", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sCeil"), _Ceil, ref GlobalFunctionList);
            AddFunctionToList("Cos", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sCos"), _Cos, ref GlobalFunctionList);
            AddFunctionToList("Cosh", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sCosh"), _Cosh, ref GlobalFunctionList);
            AddFunctionToList("Cotan", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sCotan"), _Cotan, ref GlobalFunctionList);
            AddFunctionToList("DegToRad", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sDegToRad"), _DegToRad, ref GlobalFunctionList);
            AddFunctionToList("Exp", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sExp"), _Exp, ref GlobalFunctionList);
            AddFunctionToList("Floor", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFloor"), _Floor, ref GlobalFunctionList);
            AddFunctionToList("Frac", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFrac"), _Frac, ref GlobalFunctionList);
            AddFunctionToList("Int", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sInt"), _Int, ref GlobalFunctionList);
            AddFunctionToList("Ln", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLn"), _Ln, ref GlobalFunctionList);
            AddFunctionToList("Lg10", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLg10"), _Lg10, ref GlobalFunctionList);
            // Alias: "Lg" reuses the _Lg10 wrapper and the Lg10 comment key.
            AddFunctionToList("Lg", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLg10"), _Lg10, ref GlobalFunctionList);
            AddFunctionToList("Lg2", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLg2"), _Lg2, ref GlobalFunctionList);
            AddFunctionToList("RadToDeg", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sDegToRad"), _RadToDeg, ref GlobalFunctionList);
            AddFunctionToList("Round", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sRound"), _Round, ref GlobalFunctionList);
            AddFunctionToList("Sin", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSin"), _Sin, ref GlobalFunctionList);
            AddFunctionToList("Sinh", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSinh"), _Sinh, ref GlobalFunctionList);
            AddFunctionToList("Sqrt", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSqrt"), _Sqrt, ref GlobalFunctionList);
            AddFunctionToList("Sqr", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSqr"), _Sqr, ref GlobalFunctionList);
            AddFunctionToList("Tan", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sTan"), _Tan, ref GlobalFunctionList);
            AddFunctionToList("Tanh", DelphiSystem.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sTanh"), _Tanh, ref GlobalFunctionList);
        }

        /// <summary>
        /// Upserts by id. A case-insensitive match overwrites that slot in place and keeps its
        /// position; otherwise the array grows by one and the entry goes at the end. For example,
        /// adding "sin" when "Sin" sits at index 22 rewrites index 22 with Id "sin".
        /// </summary>
        public static void AddFunctionToList(string Id, string Comment, TRtOnePrmFunction AFunction, ref TRtFunctionRec[] AList)
        {
            int i;
            int j;
            bool IsOld;
            IsOld = false;
            j = -1;
            {
                i = 0;
                // For a null or empty list FORLIMIT is -1, so the search is skipped and the entry
                // is appended.
                int FORLIMIT = (AList != null ? AList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        // Both ids are upper-cased before the call, and a return of 0 counts as a
                        // match. So "ABS" and "abs" hit the same slot.
                        if (DelphiSystem.__n5c13c701d68c16d38d30a747(SysUtils.UpperCase(Id), SysUtils.UpperCase(AList[i].Id)) == 0)
                        {
                            IsOld = true;
                            j = i;
                            break;
                        }
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
            if (!IsOld)
            {
                // Array.Resize on a null reference creates a new one-element array, so the first
                // add works on an unset list.
                j = AList != null ? AList.Length : 0;
                System.Array.Resize(ref AList, j + 1);
            }
            // Record fields are written through the array element, so the change lands in the
            // caller's array and not in a copy.
            AList[j].Id = Id;
            AList[j].Comment = Comment;
            AList[j].AFunction = AFunction;
        }

        /// <summary>
        /// Same upsert rule as AddFunctionToList. The match looks only at Id, so registering the
        /// same id from a second container overwrites the first entry, including its Container.
        /// </summary>
        public static void AddVariableToList(string Id, string Comment, Component Container, TRtDoubleGetter AGetter, ref TRtDoubleGetterRec[] AList)
        {
            int i;
            int j;
            bool IsOld;
            IsOld = false;
            j = -1;
            {
                i = 0;
                int FORLIMIT = (AList != null ? AList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        if (DelphiSystem.__n5c13c701d68c16d38d30a747(SysUtils.UpperCase(Id), SysUtils.UpperCase(AList[i].Id)) == 0)
                        {
                            IsOld = true;
                            j = i;
                            break;
                        }
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
            if (!IsOld)
            {
                j = AList != null ? AList.Length : 0;
                System.Array.Resize(ref AList, j + 1);
            }
            AList[j].Id = Id;
            AList[j].Comment = Comment;
            AList[j].AGetter = AGetter;
            AList[j].Container = Container;
        }

        /// <summary>
        /// Same upsert rule as AddVariableToList: the id alone decides whether an existing slot is
        /// replaced.
        /// </summary>
        public static void AddStringToList(string Id, string Comment, Component Container, TRtStringGetter AGetter, ref TRtStringGetterRec[] AList)
        {
            int i;
            int j;
            bool IsOld;
            IsOld = false;
            j = -1;
            {
                i = 0;
                int FORLIMIT = (AList != null ? AList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        if (DelphiSystem.__n5c13c701d68c16d38d30a747(SysUtils.UpperCase(Id), SysUtils.UpperCase(AList[i].Id)) == 0)
                        {
                            IsOld = true;
                            j = i;
                            break;
                        }
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
            if (!IsOld)
            {
                j = AList != null ? AList.Length : 0;
                System.Array.Resize(ref AList, j + 1);
            }
            AList[j].Id = Id;
            AList[j].Comment = Comment;
            AList[j].AGetter = AGetter;
            AList[j].Container = Container;
        }

        /// <summary>
        /// Same upsert rule as AddVariableToList, for array getters.
        /// </summary>
        public static void AddArrayToList(string Id, string Comment, Component Container, TRtArrayValGetter AArray, ref TRtDoubleArrayRec[] AList)
        {
            int i;
            int j;
            bool IsOld;
            IsOld = false;
            j = -1;
            {
                i = 0;
                int FORLIMIT = (AList != null ? AList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        if (DelphiSystem.__n5c13c701d68c16d38d30a747(SysUtils.UpperCase(Id), SysUtils.UpperCase(AList[i].Id)) == 0)
                        {
                            IsOld = true;
                            j = i;
                            break;
                        }
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
            if (!IsOld)
            {
                j = AList != null ? AList.Length : 0;
                System.Array.Resize(ref AList, j + 1);
            }
            AList[j].Id = Id;
            AList[j].Comment = Comment;
            AList[j].AArray = AArray;
            AList[j].Container = Container;
        }

        /// <summary>
        /// Removes every entry whose id starts with Id, because Delphi Pos returns 1 only for a
        /// match at the first character. The test is case-sensitive. For example, "Arc" removes all
        /// six Arc* functions, while an empty Id matches nothing because Pos returns 0 for an empty
        /// substring.
        /// </summary>
        public static void RemoveFromFunctionsList(string Id, ref TRtFunctionRec[] AList)
        {
            int i;
            int j;
            {
                // The walk runs from the last index down, so shifting later entries left after a
                // removal never skips an entry that is still unchecked.
                i = (AList != null ? AList.Length : 0) - 1;
                if (i >= 0)
                {
                    do
                    {
                        if (DelphiSystem.Pos(Id, AList[i].Id) == 1)
                        {
                            // Entries after i move one slot left; when i is the last index,
                            // FORLIMIT is below i and nothing moves.
                            int FORLIMIT = AList.Length - 2;
                            {
                                j = i;
                                if (FORLIMIT >= j)
                                {
                                    do
                                    {
                                        AList[j] = AList[j + 1];
                                        j = j + 1;
                                    } while (j <= FORLIMIT);
                                }
                            }
                            // Dropping the last slot removes the now-duplicated tail entry; for a
                            // list of 5 with a match at index 1, entries 2..4 move to 1..3 and the
                            // length becomes 4.
                            System.Array.Resize(ref AList, AList.Length - 1);
                        }
                        i--;
                    } while (i != -1);
                }
            }
        }

        /// <summary>
        /// Removes every entry registered for Container, compared with Object.Equals. A null
        /// Container therefore removes exactly the entries that were added without one.
        /// </summary>
        public static void RemoveFromVariablesList(Component Container, ref TRtDoubleGetterRec[] AList)
        {
            int i;
            int j;
            {
                i = (AList != null ? AList.Length : 0) - 1;
                if (i >= 0)
                {
                    do
                    {
                        if (Object.Equals(Container, AList[i].Container))
                        {
                            int FORLIMIT = AList.Length - 2;
                            {
                                j = i;
                                if (FORLIMIT >= j)
                                {
                                    do
                                    {
                                        AList[j] = AList[j + 1];
                                        j = j + 1;
                                    } while (j <= FORLIMIT);
                                }
                            }
                            System.Array.Resize(ref AList, AList.Length - 1);
                        }
                        i--;
                    } while (i != -1);
                }
            }
        }

        /// <summary>
        /// Same backward shift-and-shrink removal by container as RemoveFromVariablesList.
        /// </summary>
        public static void RemoveFromStringList(Component Container, ref TRtStringGetterRec[] AList)
        {
            int i;
            int j;
            {
                i = (AList != null ? AList.Length : 0) - 1;
                if (i >= 0)
                {
                    do
                    {
                        if (Object.Equals(Container, AList[i].Container))
                        {
                            int FORLIMIT = AList.Length - 2;
                            {
                                j = i;
                                if (FORLIMIT >= j)
                                {
                                    do
                                    {
                                        AList[j] = AList[j + 1];
                                        j = j + 1;
                                    } while (j <= FORLIMIT);
                                }
                            }
                            System.Array.Resize(ref AList, AList.Length - 1);
                        }
                        i--;
                    } while (i != -1);
                }
            }
        }

        /// <summary>
        /// Same backward shift-and-shrink removal by container as RemoveFromVariablesList.
        /// </summary>
        public static void RemoveFromArrayList(Component Container, ref TRtDoubleArrayRec[] AList)
        {
            int i;
            int j;
            {
                i = (AList != null ? AList.Length : 0) - 1;
                if (i >= 0)
                {
                    do
                    {
                        if (Object.Equals(Container, AList[i].Container))
                        {
                            int FORLIMIT = AList.Length - 2;
                            {
                                j = i;
                                if (FORLIMIT >= j)
                                {
                                    do
                                    {
                                        AList[j] = AList[j + 1];
                                        j = j + 1;
                                    } while (j <= FORLIMIT);
                                }
                            }
                            System.Array.Resize(ref AList, AList.Length - 1);
                        }
                        i--;
                    } while (i != -1);
                }
            }
        }

        /// <summary>
        /// Compares two ids after cutting each at its first "(" or, if there is none, at its first
        /// "[". So "Temp[]" and "Temp" compare as "Temp" against "Temp". The ids count as equal
        /// when the final call returns 0.
        /// </summary>
        internal static bool IdsMatchIgnoringSuffix(string One, string Two)
        {
            bool result;
            int i;
            // Pos is 1-based and 0 means not found, so an id with neither marker is compared
            // whole.
            i = DelphiSystem.Pos("(", One);
            if (i == 0)
            {
                i = DelphiSystem.Pos("[", One);
            }
            if (i > 0)
            {
                One = DelphiSystem.__n96faef23f3f411bd0cf79c45(One, 1, i - 1);
            }
            i = DelphiSystem.Pos("(", Two);
            if (i == 0)
            {
                i = DelphiSystem.Pos("[", Two);
            }
            if (i > 0)
            {
                Two = DelphiSystem.__n96faef23f3f411bd0cf79c45(Two, 1, i - 1);
            }
            result = DelphiSystem.__n5c13c701d68c16d38d30a747(One, Two) == 0;
            return result;
        }

        /// <summary>
        /// Walks a dotted path such as "G.Temp" one segment at a time. It returns the node reached
        /// for the last segment, or null when some segment is never matched. ATree must not be
        /// null.
        /// </summary>
        public static TTreeNode FindInTree(string aId, TTreeNodes ATree)
        {
            TTreeNode result;
            TTreeNode node;
            int i;
            string Id;
            result = null;
            node = ATree.GetFirstNode();
            string tempId;
            // The loop runs once per dot-separated segment; tempId is cut after each dot until no
            // dot remains.
            for (tempId = aId; ; )
            {
                i = DelphiSystem.Pos(".", tempId);
                if (i > 0)
                {
                    Id = DelphiSystem.__n96faef23f3f411bd0cf79c45(tempId, 1, i - 1);
                    DelphiSystem.__n69a0037439630d3c9fbaef53(ref tempId, 1, i);
                }
                else
                    Id = tempId;
                // The search goes on from the node matched for the previous segment in GetNext
                // order, which visits the whole tree depth-first, not only that node's children.
                while (node != null && !IdsMatchIgnoringSuffix(node.Text, Id))
                    node = node.GetNext();
                // With no dot left, the segment just searched was the last one.
                if (i == 0)
                    break;
            }
            if (node != null)
            {
                result = node;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the dotted path of a node by prefixing parent texts up to the root. For node
        /// "Temp" under "G", the loop yields "G.Temp." and the trailing dot is then cut. ANode must
        /// not be null, since its Text is read before any test.
        /// </summary>
        public static string RefFromNode(TTreeNode ANode)
        {
            string result;
            TTreeNode n;
            n = ANode;
            result = "";
            do
            {
                result = n.Text + "." + result;
                n = n.Parent;
            } while (n != null);
            // Called with the string's last position and a count of 1, which takes off the dot
            // added after the leaf text.
            DelphiSystem.__n69a0037439630d3c9fbaef53(ref result, result != null ? result.Length : 0, 1);
            return result;
        }

        /// <summary>
        /// Adds a dotted path to the tree, reusing existing nodes for the leading segments and
        /// creating any that are missing. For "G.Temp" a node "G" is found or made, and "Temp" is
        /// then added under it.
        /// </summary>
        internal static void AddToTree(string aId, TTreeNodes ToTree)
        {
            TTreeNode node;
            int i;
            string Current;
            TTreeNode s;
            node = null;
            string tempId;
            for (tempId = aId; ; )
            {
                i = DelphiSystem.Pos(".", tempId);
                if (i > 0)
                {
                    Current = DelphiSystem.__n96faef23f3f411bd0cf79c45(tempId, 1, i - 1);
                    DelphiSystem.__n69a0037439630d3c9fbaef53(ref tempId, 1, i);
                    // The first segment is searched from the tree's first node; each later one
                    // from the node found or made for the segment before it.
                    s = node != null ? node : ToTree.GetFirstNode();
                    while (s != null && DelphiSystem.__n5c13c701d68c16d38d30a747(s.Text, Current) != 0)
                    {
                        s = s.GetNext();
                    }
                    if (s == null)
                    {
                        // AddChild with a null parent adds a top-level node, which is how the
                        // first missing segment lands at the root.
                        s = ToTree.AddChild(node, Current);
                    }
                    node = s;
                }
                else
                    break;
            }
            // The last segment is always added as a new child, even when a node with that text
            // exists, so registering the same path twice gives two leaves.
            ToTree.AddChild(node, tempId);
        }

        /// <summary>
        /// Rebuilds the tree from scratch, one path per string entry, made of the container prefix
        /// from GetAddition plus the id.
        /// </summary>
        public static void PopulateTreeWithStrings(TTreeNodes ATree)
        {
            int i;
            ATree.Clear();
            {
                i = 0;
                int FORLIMIT = (GlobalStringList != null ? GlobalStringList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        AddToTree(GetAddition(GlobalStringList[i].Container) + GlobalStringList[i].Id, ATree);
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
        }

        /// <summary>
        /// Fills one tree with both numeric variables and arrays; arrays get a "[]" suffix so they
        /// can be told apart.
        /// </summary>
        public static void PopulateTreeWithVariables(TTreeNodes ATree)
        {
            int i;
            ATree.Clear();
            {
                i = 0;
                int FORLIMIT = (GlobalVariableList != null ? GlobalVariableList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        AddToTree(GetAddition(GlobalVariableList[i].Container) + GlobalVariableList[i].Id, ATree);
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
            {
                i = 0;
                int FORLIMIT = (GlobalArrayList != null ? GlobalArrayList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        // IdsMatchIgnoringSuffix cuts at "[", so FindInTree still matches these
                        // nodes by the bare id.
                        AddToTree(GetAddition(GlobalArrayList[i].Container) + GlobalArrayList[i].Id + "[]", ATree);
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
        }

        /// <summary>
        /// Lists the names offered for expressions: three fixed names first, then each registered
        /// function with "()".
        /// </summary>
        public static void PopulateListWithFunctions(TStrings AList)
        {
            int i;
            AList.Clear();
            // These three names are listed here but are not entries of GlobalFunctionList.
            AList.Add("Pi");
            AList.Add("e");
            AList.Add("Random");
            {
                i = 0;
                int FORLIMIT = (GlobalFunctionList != null ? GlobalFunctionList.Length : 0) - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        AList.Add(GlobalFunctionList[i].Id + "()");
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
        }

        /// <summary>
        /// Resolves the text of one tag. If it equals the full path of a string entry, ignoring
        /// case, the entry's value is returned after its own tags are expanded. Otherwise the text
        /// is evaluated as an expression with an optional number format after ';'.
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        public static string FindTheVar(string Value, Component Owner)
        {
            string result;
            int i;
            bool IsVariable;
            int pp;
            string Aux;
            TRtFunctionParser FPa;
            result = "...";
            IsVariable = false;
            string tempValue;
            // The loop body runs exactly once because of the break at its end; the upper-cased
            // copy is what both branches work on.
            for (tempValue = SysUtils.UpperCase(Value); ; )
            {
                {
                    i = 0;
                    int FORLIMIT = (GlobalStringList != null ? GlobalStringList.Length : 0) - 1;
                    if (FORLIMIT >= i)
                    {
                        do
                        {
                            // The full path is GetAddition plus Id, so a string registered under
                            // container reference "G" as "Name" matches "g.name".
                            if (DelphiSystem.__n5c13c701d68c16d38d30a747(SysUtils.UpperCase(GetAddition(GlobalStringList[i].Container) + GlobalStringList[i].Id), tempValue) == 0)
                            {
                                IsVariable = true;
                                // Recorded before the getter runs, so the caller is registered
                                // even if the getter or the nested parse throws.
                                AddToUpdateList(GlobalStringList[i].Container, Owner);
                                // The value goes through ParseVariables again, so tags inside a
                                // registered string are expanded as well.
                                result = ParseVariables(GlobalStringList[i].AGetter(), Owner);
                                break;
                            }
                            i = i + 1;
                        } while (i <= FORLIMIT);
                    }
                }
                if (!IsVariable)
                {
                    Aux = "";
                    // Splits "SIN(X);0.00" into expression "SIN(X)" and format "0.00". Both are
                    // upper-case at this point, because tempValue was upper-cased.
                    pp = DelphiSystem.Pos(";", tempValue);
                    if (pp > 0)
                    {
                        Aux = DelphiSystem.__n96faef23f3f411bd0cf79c45(tempValue, pp + 1, tempValue != null ? tempValue.Length : 0);
                        DelphiSystem.__n69a0037439630d3c9fbaef53(ref tempValue, pp, tempValue != null ? tempValue.Length : 0);
                    }
                    // A new parser is made per call and freed in the finally block, even when
                    // evaluation or formatting throws.
                    FPa = new TRtFunctionParser();
                    try
                    {
                        FPa.FOwner = Owner;
                        FPa.Expression = tempValue;
                        // Exceptions from the parser or from FormatFloat are not caught here and
                        // reach the caller of ParseVariables.
                        result = SysUtils.FormatFloat(Aux, FPa.Result);
                    }
                    finally
                    {
                        FPa.Free();
                    }
                }
                break;
            }
            return result;
        }

        /// <summary>
        /// Expands every tag in Source in place, scanning left to right from position k. A doubled
        /// open or close marker becomes a single literal one. Text between an open and a close
        /// marker is replaced by FindTheVar's result. The loop ends when PosEx finds no further
        /// open marker.
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        public static string ParseVariables([RtRichLabel.TRtRichCaption] string Source, Component Owner)
        {
            string result;
            int i;
            int j;
            int k;
            bool qx;
            string v;
            string tempSource;
            // k is the 1-based position from which the next PosEx search starts.
            k = 1;
            tempSource = Source;
            do
            {
                AnsiString openTag = new AnsiString();
                openTag.Data = new byte[] { 60, 37 };
                AnsiString text = new AnsiString();
                // The search text is rebuilt on each pass because tempSource changes as tags are
                // replaced or markers removed.
                text.Data = DelphiSystem.__nb13b4484d67b9c3774c37499(tempSource);
                i = StrUtils.PosEx(openTag, text, k);
                qx = false;
                if (i > 0)
                {
                    // An open marker immediately followed by '<' and '%' is an escape: one marker
                    // is deleted, the other stays as literal text, and scanning resumes just past
                    // it.
                    if ((tempSource != null ? tempSource.Length : 0) > i + 2 && tempSource[i + 2 - 1] == '<' && tempSource[i + 3 - 1] == '%')
                    {
                        DelphiSystem.__n69a0037439630d3c9fbaef53(ref tempSource, i, 2);
                        k = i + 1;
                    }
                    else
                        qx = true;
                    AnsiString closeTag = new AnsiString();
                    closeTag.Data = new byte[] { 37, 62 };
                    text = new AnsiString();
                    text.Data = DelphiSystem.__nb13b4484d67b9c3774c37499(tempSource);
                    // The close marker is searched from k, so after an escape this finds the next
                    // close marker after the kept literal.
                    j = StrUtils.PosEx(closeTag, text, k);
                    // If no close marker follows, j is 0 (or before the open marker) and the open
                    // marker is left as it is, with scanning resumed after it.
                    if ((tempSource != null ? tempSource.Length : 0) > j + 2 && tempSource[j + 2 - 1] == '%' && tempSource[j + 3 - 1] == '>')
                    {
                        // A doubled close marker is reduced to one, in the same way as the open
                        // escape.
                        DelphiSystem.__n69a0037439630d3c9fbaef53(ref tempSource, j, 2);
                        k = j + 1;
                    }
                    // For a real tag with no usable close marker, or one right after the open
                    // marker, the text is left as is and scanning moves past the open marker.
                    if (qx && j < i + 2)
                        k = i + 2;
                    else if (qx)
                    {
                        // For "T=<%Temp%> K", i is 3 and j is 9. So v is the 4 characters from
                        // position 5 ("Temp"), and the delete removes 9 - 3 + 2 = 8 characters,
                        // the whole tag.
                        v = DelphiSystem.__n96faef23f3f411bd0cf79c45(tempSource, i + 2, j - i - 2);
                        DelphiSystem.__n69a0037439630d3c9fbaef53(ref tempSource, i, j - i + 2);
                        // The value is inserted where the tag began.
                        DelphiSystem.__n82cadd7a30a501b551c24b94(FindTheVar(v, Owner), ref tempSource, i);
                        // Scanning resumes one past the insert point, so a tag produced inside the
                        // inserted text after its first character is expanded as well.
                        k = i + 1;
                    }
                }
            } while (i != 0);
            result = tempSource;
            return result;
        }

        /// <summary>
        /// Makes each listed component rebuild its caption text and repaint. Entries of any type
        /// not checked below are skipped.
        /// </summary>
        public static void UpdateVariablesObjects(Borland.Vcl.TList AList)
        {
            int i;
            {
                i = 0;
                int FORLIMIT = AList.Count - 1;
                if (FORLIMIT >= i)
                {
                    do
                    {
                        // The type tests run in this order and the first that matches wins, so an
                        // object matching two of them gets only the first branch.
                        if (AList[i] is RtRichLabel.TRtRichLabel)
                        {
                            (AList[i] as RtRichLabel.TRtRichLabel).AdjustBounds();
                            (AList[i] as RtRichLabel.TRtRichLabel).Invalidate();
                        }
                        else if (AList[i] is RtCaptionEdit.TRtCaptionEdit)
                        {
                            (AList[i] as RtCaptionEdit.TRtCaptionEdit).FNeedParse = true;
                            (AList[i] as RtCaptionEdit.TRtCaptionEdit).Caption = (AList[i] as RtCaptionEdit.TRtCaptionEdit).Caption;
                            (AList[i] as RtCaptionEdit.TRtCaptionEdit).Invalidate();
                        }
                        else if (AList[i] is RtAxis.TRtAxis)
                        {
                            (AList[i] as RtAxis.TRtAxis).ParseCaption();
                            (AList[i] as RtAxis.TRtAxis).Invalidate();
                        }
                        else if (AList[i] is RtGraph2D.TRtGraph2D)
                        {
                            (AList[i] as RtGraph2D.TRtGraph2D).ParseCaption();
                            (AList[i] as RtGraph2D.TRtGraph2D).Invalidate();
                        }
                        else if (AList[i] is RtLegend.TRtLegend)
                        {
                            (AList[i] as RtLegend.TRtLegend).ParseCaption();
                            (AList[i] as RtLegend.TRtLegend).Invalidate();
                        }
                        else if (AList[i] is RtMarkers.TRtCrossHair)
                        {
                            (AList[i] as RtMarkers.TRtCrossHair).ParseCaption();
                            (AList[i] as RtMarkers.TRtCrossHair).Invalidate();
                        }
                        else if (AList[i] is RtMarkers.TRtLabelWithArrowMarker)
                        {
                            (AList[i] as RtMarkers.TRtLabelWithArrowMarker).ParseCaption();
                            (AList[i] as RtMarkers.TRtLabelWithArrowMarker).Invalidate();
                        }
                        i = i + 1;
                    } while (i <= FORLIMIT);
                }
            }
        }

        /// <summary>
        /// Public entry to the registration; calling it again restores any built-in entries removed
        /// in the meantime, without creating duplicates.
        /// </summary>
        public static void InitializeGlobalFunctions()
        {
            InitGlobalFunctions();
        }
    }
}
