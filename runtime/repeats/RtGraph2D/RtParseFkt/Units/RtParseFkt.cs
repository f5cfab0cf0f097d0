/*
 * Keeps process-wide registries of named one-argument math functions, numeric variables, string
 * variables and arrays, and expands `<%...%>` placeholders in captions against them. Registration
 * methods update an entry with the same Id, ignoring case, or append a new one; removal methods
 * drop every entry whose Id starts with a given prefix. When a caption is expanded, a placeholder
 * matching a registered string is replaced by that string, itself expanded, and the owning
 * component is recorded on the string's container for later refresh. Any other placeholder is
 * evaluated as an expression with an optional format after ';'. Tree and list helpers show the
 * registered dotted Ids in VCL controls, and the static constructor initializes dependent units
 * before registering the built-in functions.
 */
using System;
using System.ComponentModel;
using RtDataType = System.Double;

namespace RtParseFkt.Units
{
  /// <summary>
  /// Static-only holder; every member is static and the registries below are shared by all graphs,
  /// series and captions in the process.
  /// </summary>
  public sealed class RtParseFkt
  {
    /// <summary>
    /// Built-in and user-registered functions, filled by InitGlobalFunctions from the static
    /// constructor; looked up by Id, ignoring case.
    /// </summary>
    public static TRtFunctionRec[] GlobalFunctionsList;
    /// <summary>
    /// Numeric variables keyed by dotted Id; null until the first AddVariableToList, and readers
    /// here treat null as empty.
    /// </summary>
    public static TRtDoubleGetterRec[] GlobalVariablesList;
    /// <summary>
    /// String variables whose getter text is substituted for `&lt;%Id%&gt;` placeholders; null
    /// until the first AddStringToList.
    /// </summary>
    public static TRtStringGetterRec[] GlobalStringsList;
    /// <summary>
    /// Named arrays, shown in the variables tree with a "[]" suffix; null until the first
    /// AddArrayToList.
    /// </summary>
    public static TRtDoubleArrayRec[] GlobalArraysList;

    /// <summary>
    /// Creates a named mutex and, only when that name did not already exist, closes the handle,
    /// shows an error dialog and ends the process.
    /// </summary>
    internal static void TestDemo()
    {
      // GetLastError returns 0 here only when this call created the mutex; if the name already
      // existed it reports ERROR_ALREADY_EXISTS, and execution continues.
      int mutex = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
      if ((mutex != 0) && (Borland.Vcl.Units.Windows.GetLastError() == 0))
      {
        Borland.Vcl.Units.Windows.CloseHandle(mutex);
        Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\r" + "only running with Borland - CodeGear IDE", Borland.Vcl.TMsgDlgType.mtError, new Borland.Vcl.TMsgDlgButtons(Borland.Vcl.TMsgDlgBtn.mbAbort), 0);
        Borland.Delphi.Units.System.Halt();
      }
    }

    /// <summary>
    /// Records Owner on the container so the container can later refresh it, for example through
    /// UpdateVariablesObjects. Only TRtSeries and TRtGraph2D containers are handled; any other type
    /// or a null argument is ignored.
    /// </summary>
    internal static void AddToUpdateList(Component Container, Component Owner)
    {
			if ((Container != null) && (Owner != null))
      {
				if (Container is RtSeries.TRtSeries)
        {
					// The IndexOf check keeps each owner in the list at most once, however many
					// placeholders refer to the same container.
					if ((Container as RtSeries.TRtSeries).FObjectsToUpdate.IndexOf(Owner) < 0)
          {
						(Container as RtSeries.TRtSeries).FObjectsToUpdate.Add(Owner);
          }
        }
				else if (Container is RtGraph2D.TRtGraph2D)
        {
					if ((Container as RtGraph2D.TRtGraph2D).FObjectsToUpdate.IndexOf(Owner) < 0)
          {
						(Container as RtGraph2D.TRtGraph2D).FObjectsToUpdate.Add(Owner);
          }
        }
      }
    }

    /// <summary>
    /// The arithmetic wrappers turn a non-finite double result into an OverflowException instead of
    /// letting it flow into later terms.
    /// </summary>
    internal static RtDataType _Plus(RtDataType One, RtDataType Two)
    {
      RtDataType Result = (One + Two);
      // IsFinite is false for both infinity and NaN, so 1e308 + 1e308 and also Inf + (-Inf) throw.
      if (!double.IsFinite(Result)) throw new OverflowException();
      return Result;
    }

    internal static RtDataType _Minus(RtDataType One, RtDataType Two)
    {
      RtDataType Result = (One - Two);
      if (!double.IsFinite(Result)) throw new OverflowException();
      return Result;
    }

    internal static RtDataType _Negate(RtDataType One)
    {
      RtDataType Result = -(One);
      if (!double.IsFinite(Result)) throw new OverflowException();
      return Result;
    }

    internal static RtDataType _Times(RtDataType One, RtDataType Two)
    {
      RtDataType Result = (One * Two);
      if (!double.IsFinite(Result)) throw new OverflowException();
      return Result;
    }

    /// <summary>
    /// Division by zero is caught through the same check: 1/0 gives +Infinity and 0/0 gives NaN,
    /// and both throw.
    /// </summary>
    internal static RtDataType _Divide(RtDataType One, RtDataType Two)
    {
      RtDataType Result = (One / Two);
			if (!double.IsFinite(Result)) throw new OverflowException();
			return Result;
    }

    /// <summary>
    /// From here on, most wrappers return the VCL math result unchecked, so a domain error surfaces
    /// however that routine reports it and is not turned into an OverflowException.
    /// </summary>
    internal static RtDataType _Power(RtDataType One, RtDataType Two)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Power(One, Two);
      return Result;
    }

    internal static RtDataType _Abs(RtDataType One)
    {
      RtDataType Result = System.Math.Abs(One);
			if (!double.IsFinite(Result)) throw new OverflowException();
			return Result;
    }

    internal static RtDataType _ArcCos(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.ArcCos(One);
      return Result;
    }

    internal static RtDataType _ArcCosh(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.ArcCosh(One);
      return Result;
    }

    internal static RtDataType _ArcSin(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.ArcSin(One);
      return Result;
    }

    internal static RtDataType _ArcSinh(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.ArcSinh(One);
      return Result;
    }

    internal static RtDataType _ArcTan(RtDataType One)
    {
			RtDataType Result = Borland.Delphi.Units.System.ArcTan(One);
      return Result;
    }

    internal static RtDataType _ArcTanh(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.ArcTanh(One);
      return Result;
    }

    internal static RtDataType _Ceil(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Ceil(One);
      return Result;
    }

    internal static RtDataType _Cos(RtDataType One)
    {
      RtDataType Result = Borland.Delphi.Units.System.Cos(One);
      return Result;
    }

    internal static RtDataType _Cosh(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Cosh(One);
      return Result;
    }

    internal static RtDataType _Cotan(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Cotan(One);
      return Result;
    }

    internal static RtDataType _DegToRad(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.DegToRad(One);
      return Result;
    }

    internal static RtDataType _Exp(RtDataType One)
    {
			RtDataType Result = Borland.Delphi.Units.System.Exp(One);
      return Result;
    }

    internal static RtDataType _Floor(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Floor(One);
      return Result;
    }

    internal static RtDataType _Frac(RtDataType One)
    {
      RtDataType Result = Borland.Delphi.Units.System.Frac(One);
      return Result;
    }

    internal static RtDataType _Int(RtDataType One)
    {
      RtDataType Result = Borland.Delphi.Units.System.Int(One);
      return Result;
    }

    internal static RtDataType _Ln(RtDataType One)
    {
			RtDataType Result = Borland.Delphi.Units.System.Ln(One);
      return Result;
    }

    internal static RtDataType _Lg10(RtDataType One)
    {
			RtDataType Result = Borland.Vcl.Units.Math.Log10(One);
      return Result;
    }

    internal static RtDataType _Lg2(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Log2(One);
      return Result;
    }

    internal static RtDataType _RadToDeg(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.RadToDeg(One);
      return Result;
    }

    /// <summary>
    /// Rounds through a checked conversion to long, so the result is always a whole number within
    /// the long range.
    /// </summary>
    internal static RtDataType _Round(RtDataType One)
    {
      // Math.Round uses banker's rounding by default: 2.5 gives 2 and 3.5 gives 4. NaN, infinities
      // and values beyond the long range throw OverflowException from the checked cast.
      RtDataType Result = checked((long)System.Math.Round(One));
			if (!double.IsFinite(Result)) throw new OverflowException();
			return Result;
    }

    internal static RtDataType _Sin(RtDataType One)
    {
			RtDataType Result = Borland.Delphi.Units.System.Sin(One);
      return Result;
    }

    internal static RtDataType _Sinh(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Sinh(One);
      return Result;
    }

    internal static RtDataType _Sqrt(RtDataType One)
    {
			RtDataType Result = Borland.Delphi.Units.System.Sqrt(One);
      return Result;
    }

    internal static RtDataType _Sqr(RtDataType One)
    {
      RtDataType Result = (One * One);
			if (!double.IsFinite(Result)) throw new OverflowException();
			return Result;
    }

    internal static RtDataType _Tan(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Tan(One);
      return Result;
    }

    internal static RtDataType _Tanh(RtDataType One)
    {
      RtDataType Result = Borland.Vcl.Units.Math.Tanh(One);
      return Result;
    }

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		internal static RtDataType _Bracket(RtDataType One)
		{
			RtDataType Result = One;
			return Result;
		}

		/// <summary>
		/// Registers each built-in under its Id with a localized description. Because
		/// AddFunctionToList updates an existing Id in place, running this again keeps the list
		/// length unchanged and resets those Ids to these delegates.
		/// </summary>
		internal static void InitGlobalFunctions()
		{
			AddFunctionToList(@"Abs", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sAbs"), new TRtOnePrmFunction(_Abs), ref GlobalFunctionsList);
			AddFunctionToList(@"ArcCos", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sArcCos"), new TRtOnePrmFunction(_ArcCos), ref GlobalFunctionsList);
			AddFunctionToList(@"ArcCosh", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sArcCosh"), new TRtOnePrmFunction(_ArcCosh), ref GlobalFunctionsList);
			AddFunctionToList(@"ArcSin", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sArcSin"), new TRtOnePrmFunction(_ArcSin), ref GlobalFunctionsList);
			AddFunctionToList(@"ArcSinh", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sArcSinh"), new TRtOnePrmFunction(_ArcSinh), ref GlobalFunctionsList);
			AddFunctionToList(@"ArcTan", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sArcTan"), new TRtOnePrmFunction(_ArcTan), ref GlobalFunctionsList);
			AddFunctionToList(@"ArcTanh", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sArcTanh"), new TRtOnePrmFunction(_ArcTanh), ref GlobalFunctionsList);
			AddFunctionToList(@"Ceil", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sCeil"), new TRtOnePrmFunction(_Ceil), ref GlobalFunctionsList);
			AddFunctionToList(@"Cos", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sCos"), new TRtOnePrmFunction(_Cos), ref GlobalFunctionsList);
			AddFunctionToList(@"Cosh", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sCosh"), new TRtOnePrmFunction(_Cosh), ref GlobalFunctionsList);
			AddFunctionToList(@"Cotan", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sCotan"), new TRtOnePrmFunction(_Cotan), ref GlobalFunctionsList);
			AddFunctionToList(@"DegToRad", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sDegToRad"), new TRtOnePrmFunction(_DegToRad), ref GlobalFunctionsList);
			AddFunctionToList(@"Exp", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sExp"), new TRtOnePrmFunction(_Exp), ref GlobalFunctionsList);
			AddFunctionToList(@"Floor", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sFloor"), new TRtOnePrmFunction(_Floor), ref GlobalFunctionsList);
			AddFunctionToList(@"Frac", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sFrac"), new TRtOnePrmFunction(_Frac), ref GlobalFunctionsList);
			AddFunctionToList(@"Int", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sInt"), new TRtOnePrmFunction(_Int), ref GlobalFunctionsList);
			AddFunctionToList(@"Ln", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sLn"), new TRtOnePrmFunction(_Ln), ref GlobalFunctionsList);
			AddFunctionToList(@"Lg10", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sLg10"), new TRtOnePrmFunction(_Lg10), ref GlobalFunctionsList);
			// "Lg" is a second Id for the same delegate and description as "Lg10".
			AddFunctionToList(@"Lg", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sLg10"), new TRtOnePrmFunction(_Lg10), ref GlobalFunctionsList);
			AddFunctionToList(@"Lg2", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sLg2"), new TRtOnePrmFunction(_Lg2), ref GlobalFunctionsList);
			AddFunctionToList(@"RadToDeg", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sDegToRad"), new TRtOnePrmFunction(_RadToDeg), ref GlobalFunctionsList);
			AddFunctionToList(@"Round", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sRound"), new TRtOnePrmFunction(_Round), ref GlobalFunctionsList);
			AddFunctionToList(@"Sin", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sSin"), new TRtOnePrmFunction(_Sin), ref GlobalFunctionsList);
			AddFunctionToList(@"Sinh", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sSinh"), new TRtOnePrmFunction(_Sinh), ref GlobalFunctionsList);
			AddFunctionToList(@"Sqrt", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sSqrt"), new TRtOnePrmFunction(_Sqrt), ref GlobalFunctionsList);
			AddFunctionToList(@"Sqr", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sSqr"), new TRtOnePrmFunction(_Sqr), ref GlobalFunctionsList);
			AddFunctionToList(@"Tan", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sTan"), new TRtOnePrmFunction(_Tan), ref GlobalFunctionsList);
			AddFunctionToList(@"Tanh", Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), @"RtLocalize:sTanh"), new TRtOnePrmFunction(_Tanh), ref GlobalFunctionsList);
		}

		/// <summary>
		/// Updates or appends one function entry. Ids match case-insensitively, so adding "ABS"
		/// when "Abs" exists overwrites that slot, including its Id spelling, rather than growing
		/// the list.
		/// </summary>
		public static void AddFunctionToList(string Id, string Comment, TRtOnePrmFunction AFunction, ref TRtFunctionRec[] AList)
		{
			int cnt;
			int hel = -1;
			bool added = false;
			// A null list is treated as empty, and the loop body never runs.
			for(cnt = 0; cnt <= (AList != null ? AList.Length : 0) - 1; cnt++)
			{
				if(0 == String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(Id), Borland.Vcl.Units.SysUtils.UpperCase(AList[cnt].Id)))
				{
					added = true;
					hel = cnt;
					break;
				}
			}
			// No match: the new slot goes at the old length. Array.Resize on a null reference
			// creates a one-element array, so the first registration also works.
			if(added == false)
			{
				hel = AList != null ? AList.Length : 0;
				Array.Resize(ref AList, (AList != null ? AList.Length : 0) + 1);
			}
			// Fields are assigned one at a time into the array slot, either the matched index or
			// the newly added last index.
			AList[hel].Id = Id;
			AList[hel].Comment = Comment;
			AList[hel].AFunction = AFunction;
		}

		/// <summary>
		/// Same update-or-append rule as AddFunctionToList, also storing the container used by
		/// AddToUpdateList when the value is read.
		/// </summary>
		public static void AddVariableToList(string Id, string Comment, Component Container, TRtDoubleGetter AGetter, ref TRtDoubleGetterRec[] AList)
		{
			int cnt;
			int hel = -1;
			bool added = false;
			for(cnt = 0; cnt <= (AList != null ? AList.Length : 0) - 1; cnt++)
			{
				if(0 == String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(Id), Borland.Vcl.Units.SysUtils.UpperCase(AList[cnt].Id)))
				{
					added = true;
					hel = cnt;
					break;
				}
			}
			if(added == false)
			{
				hel = AList != null ? AList.Length : 0;
				Array.Resize(ref AList, (AList != null ? AList.Length : 0) + 1);
			}
			AList[hel].Id = Id;
			AList[hel].Comment = Comment;
			AList[hel].AGetter = AGetter;
			AList[hel].Container = Container;
		}

		/// <summary>
		/// Same update-or-append rule; FindTheVar reads these entries when it expands a
		/// placeholder.
		/// </summary>
		public static void AddStringToList(string Id, string Comment, Component Container, TRtStringGetter AGetter, ref TRtStringGetterRec[] AList)
		{
			int cnt;
			int hel = -1;
			bool added = false;
			for(cnt = 0; cnt <= (AList != null ? AList.Length : 0) - 1; cnt++)
			{
				if(0 == String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(Id), Borland.Vcl.Units.SysUtils.UpperCase(AList[cnt].Id)))
				{
					added = true;
					hel = cnt;
					break;
				}
			}
			if(added == false)
			{
				hel = AList != null ? AList.Length : 0;
				Array.Resize(ref AList, (AList != null ? AList.Length : 0) + 1);
			}
			AList[hel].Id = Id;
			AList[hel].Comment = Comment;
			AList[hel].AGetter = AGetter;
			AList[hel].Container = Container;
		}

		/// <summary>
		/// Same update-or-append rule for array getters; the tree shows these Ids with "[]"
		/// appended.
		/// </summary>
		public static void AddArrayToList(string Id, string Comment, Component Container, TRtArrayValGetter AArray, ref TRtDoubleArrayRec[] AList)
		{
			int cnt;
			int hel = -1;
			bool added = false;
			for(cnt = 0; cnt <= (AList != null ? AList.Length : 0) - 1; cnt++)
			{
				if(0 == String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(Id), Borland.Vcl.Units.SysUtils.UpperCase(AList[cnt].Id)))
				{
					added = true;
					hel = cnt;
					break;
				}
			}
			if(added == false)
			{
				hel = AList != null ? AList.Length : 0;
				Array.Resize(ref AList, (AList != null ? AList.Length : 0) + 1);
			}
			AList[hel].Id = Id;
			AList[hel].Comment = Comment;
			AList[hel].AArray = AArray;
			AList[hel].Container = Container;
		}

		/// <summary>
		/// Removes every entry whose Id begins with Id (Pos == 1), with case mattering. For
		/// example, removing "Sin" also removes "Sinh", and a prefix like "Graph1." removes all its
		/// members.
		/// </summary>
		public static void RemoveFromFunctionsList(string Id, ref TRtFunctionRec[] AList)
		{
			int idx, cnt;
			// The walk runs from the end, so shifting later entries down and shrinking the array
			// never moves an entry that has not been checked yet.
			for(cnt = (AList != null ? AList.Length : 0) - 1; cnt >= 0; cnt--)
			{
				if(1 == Borland.Delphi.Units.System.Pos(Id, AList[cnt].Id))
				{
					// Shifts the following entries one place left over the removed slot; the
					// resize then drops the duplicated last element.
					for(idx = cnt; idx <= (AList != null ? AList.Length : 0) - 2; idx++)
					{
						AList[idx] = AList[idx + 1];
					}
					Array.Resize(ref AList, (AList != null ? AList.Length : 0) - 1);
				}
			}
		}

		/// <summary>
		/// Same prefix removal as RemoveFromFunctionsList, for numeric variables.
		/// </summary>
		public static void RemoveFromVariablesList(string Id, ref TRtDoubleGetterRec[] AList)
		{
			int idx, cnt;
			for(cnt = (AList != null ? AList.Length : 0) - 1; cnt >= 0; cnt--)
			{
				if(1 == Borland.Delphi.Units.System.Pos(Id, AList[cnt].Id))
				{
					for(idx = cnt; idx <= (AList != null ? AList.Length : 0) - 2; idx++)
					{
						AList[idx] = AList[idx + 1];
					}
					Array.Resize(ref AList, (AList != null ? AList.Length : 0) - 1);
				}
			}
		}

		/// <summary>
		/// Same prefix removal, for string variables.
		/// </summary>
		public static void RemoveFromStringList(string Id, ref TRtStringGetterRec[] AList)
		{
			int idx, cnt;
			for(cnt = (AList != null ? AList.Length : 0) - 1; cnt >= 0; cnt--)
			{
				if(1 == Borland.Delphi.Units.System.Pos(Id, AList[cnt].Id))
				{
					for(idx = cnt; idx <= (AList != null ? AList.Length : 0) - 2; idx++)
					{
						AList[idx] = AList[idx + 1];
					}
					Array.Resize(ref AList, (AList != null ? AList.Length : 0) - 1);
				}
			}
		}

		/// <summary>
		/// Same prefix removal, for arrays.
		/// </summary>
		public static void RemoveFromArrayList(string Id, ref TRtDoubleArrayRec[] AList)
		{
			int idx, cnt;
			for(cnt = (AList != null ? AList.Length : 0) - 1; cnt >= 0; cnt--)
			{
				if(1 == Borland.Delphi.Units.System.Pos(Id, AList[cnt].Id))
				{
					for(idx = cnt; idx <= (AList != null ? AList.Length : 0) - 2; idx++)
					{
						AList[idx] = AList[idx + 1];
					}
					Array.Resize(ref AList, (AList != null ? AList.Length : 0) - 1);
				}
			}
		}

    /// <summary>
    /// Compares two names after cutting each at its first '(' or, if there is none, its first '['.
    /// The comparison is ordinal, so case matters. "Sin(x)" equals "Sin", and "Data[]" equals
    /// "Data".
    /// </summary>
    internal static bool CompareIgnoringArguments(string One, string Two)
    {
      // Pos is 1-based and returns 0 when absent, so Copy(One, 1, p - 1) keeps exactly the
      // characters before the bracket.
      int p = Borland.Delphi.Units.System.Pos("(", One);
      if (p == 0)
      {
        p = Borland.Delphi.Units.System.Pos("[", One);
      }
      if (p > 0)
      {
        One = Borland.Delphi.Units.System.Copy(One, 1, p - (1));
      }
      p = Borland.Delphi.Units.System.Pos("(", Two);
      if (p == 0)
      {
        p = Borland.Delphi.Units.System.Pos("[", Two);
      }
      if (p > 0)
      {
        Two = Borland.Delphi.Units.System.Copy(Two, 1, p - (1));
      }
      bool Result = String.CompareOrdinal(One, Two) == 0;
      return Result;
    }

    /// <summary>
    /// Finds the node for a dotted Id such as "Graph.Series1.Y". Returns null if any segment has no
    /// match or the tree is empty.
    /// </summary>
    public static Borland.Vcl.TTreeNode FindInTree(string aId, Borland.Vcl.TTreeNodes ATree)
    {
      Borland.Vcl.TTreeNode aRootItem;
      int aPos;
      string aKey;
      Borland.Vcl.TTreeNode Result = null;
      aRootItem = ATree.GetFirstNode();
      string TmpId = aId;
      // Each segment is taken off the front of TmpId; the last pass has aPos = 0, uses the
      // remaining text and ends the loop.
      do
      {
        aPos = Borland.Delphi.Units.System.Pos(".", TmpId);
        if (aPos > 0)
        {
          aKey = Borland.Delphi.Units.System.Copy(TmpId, 1, aPos - (1));
          Borland.Delphi.Units.System.Delete(ref TmpId, 1, aPos);
        }
        else
        {
          aKey = TmpId;
        }
        // The search continues in tree order (GetNext) from the node matched for the previous
        // segment, not only among its children, and the text is compared ignoring any "(...)" or
        // "[...]" tail.
        while ((aRootItem != null) && (CompareIgnoringArguments(aRootItem.Text, aKey) == false))
        {
          aRootItem = aRootItem.GetNext();
        }
      }
      while (aPos != 0);
      if (aRootItem != null)
      {
        Result = aRootItem;
      }
      return Result;
    }

    /// <summary>
    /// Builds the dotted Id of a node by prepending each ancestor's text. For example, Y under
    /// Series1 under Graph gives "Graph.Series1.Y". ANode must not be null because its Text is read
    /// before any check.
    /// </summary>
    public static string RefFromNode(Borland.Vcl.TTreeNode ANode)
    {
      Borland.Vcl.TTreeNode tmpNode = ANode;
      string Result = "";
      do
      {
        Result = tmpNode.Text + "." + Result;
        tmpNode = tmpNode.Parent;
      }
      while (!(tmpNode == null));
      // Every step appended a '.', so the last character is always a trailing dot; removing it
      // turns "Graph.Series1.Y." into "Graph.Series1.Y".
      Borland.Delphi.Units.System.Delete(ref Result, Result != null ? Result.Length : 0, 1);
      return Result;
    }

    /// <summary>
    /// Adds a dotted Id to the tree, reusing or creating one node per segment before the last dot
    /// and then always adding the final segment as a new child.
    /// </summary>
    internal static void AddToTree(string aId, Borland.Vcl.TTreeNodes ToTree)
    {
      Borland.Vcl.TTreeNode aItem;
      int aPos;
      string aKey;
      Borland.Vcl.TTreeNode aRootItem = null;
      string tmpId = aId;
      do
      {
        aPos = Borland.Delphi.Units.System.Pos(".", tmpId);
        if (aPos > 0)
        {
          aKey = Borland.Delphi.Units.System.Copy(tmpId, 1, aPos - (1));
          Borland.Delphi.Units.System.Delete(ref tmpId, 1, aPos);
          // The lookup for each segment starts at the previous segment's node, or at the first
          // node for the first segment, and walks forward in tree order with an exact,
          // case-sensitive text match.
          aItem = aRootItem != null ? aRootItem : ToTree.GetFirstNode();
          while ((aItem != null) && (String.CompareOrdinal(aItem.Text, aKey) != 0))
          {
            aItem = aItem.GetNext();
          }
          // A missing segment is created under the previous one. With a null parent, AddChild
          // makes a top-level node.
          if (aItem == null)
          {
            aItem = ToTree.AddChild(aRootItem, aKey);
          }
          aRootItem = aItem;
        }
      }
      while (aPos != 0);
      // The leaf is added without a lookup. An Id with no dot, such as "X", becomes a top-level
      // node.
      ToTree.AddChild(aRootItem, tmpId);
    }

		/// <summary>
		/// Rebuilds the tree from scratch, so it always mirrors GlobalStringsList in registration
		/// order.
		/// </summary>
		public static void PopulateTreeWithStrings(Borland.Vcl.TTreeNodes ATree)
		{
			int idx;
			ATree.Clear();
			int lastIdx = (GlobalStringsList != null ? GlobalStringsList.Length : 0) - 1;
			for(idx = 0; idx <= lastIdx; idx++)
			{
				AddToTree(GlobalStringsList[idx].Id, ATree);
			}
		}

		/// <summary>
		/// Rebuilds the tree from variables first and then arrays.
		/// </summary>
		public static void PopulateTreeWithVariables(Borland.Vcl.TTreeNodes ATree)
		{
			int idx;
			ATree.Clear();
			int lastIdx = (GlobalVariablesList != null ? GlobalVariablesList.Length : 0) - 1;
			for(idx = 0; idx <= lastIdx; idx++)
			{
				AddToTree(GlobalVariablesList[idx].Id, ATree);
			}
			int lastArrayIdx = (GlobalArraysList != null ? GlobalArraysList.Length : 0) - 1;
			for(idx = 0; idx <= lastArrayIdx; idx++)
			{
				// The "[]" suffix marks array leaves; FindInTree still finds them by bare name
				// because CompareIgnoringArguments cuts at '['.
				AddToTree(GlobalArraysList[idx].Id + "[]", ATree);
			}
		}

    /// <summary>
    /// Fills the list with three fixed names ahead of the registered functions, each shown with
    /// "()" appended.
    /// </summary>
    public static void PopulateListWithFunctions(Borland.Vcl.TStrings AList)
    {
      AList.Clear();
      // These three names are added as literals and are not taken from GlobalFunctionsList.
      AList.Add(@"Pi");
      AList.Add(@"e");
      AList.Add(@"Random");
      int idx;
      int lastIdx = (GlobalFunctionsList != null ? GlobalFunctionsList.Length : 0) - 1;
      for (idx = 0; idx <= lastIdx; idx++)
      {
        AList.Add(GlobalFunctionsList[idx].Id + @"()");
      }
    }

		/// <summary>
		/// Resolves the text inside one placeholder. Registered strings take priority; anything
		/// else is evaluated as an expression.
		/// </summary>
		[return:RtRichLabel.TRtRichCaption]
		public static string FindTheVar(string Value, Component Owner)
		{
			string Result;
			int idx;
			bool FoundIt;
			TRtFunctionParser aParser;
			Result = "...";
			FoundIt = false;
			// The whole value is uppercased once, so both the string lookup and the expression,
			// including any format after ';', see uppercase text.
			string NewVal = Borland.Vcl.Units.SysUtils.UpperCase(Value);
			int lastIdx = (GlobalStringsList != null ? GlobalStringsList.Length : 0) - 1;
			for(idx = 0; idx <= lastIdx; idx++)
			{
				// On a match, the getter's text is passed through ParseVariables again, so
				// placeholders inside a registered string are expanded too.
				if(0 == String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(GlobalStringsList[idx].Id), NewVal))
				{
					FoundIt = true;
					// Registration happens before the getter is read, so the owner gets refreshed
					// when this string's container updates.
					AddToUpdateList(GlobalStringsList[idx].Container, Owner);
					Result = ParseVariables((GlobalStringsList[idx].AGetter.Invoke()), Owner);
					break;
				}
			}
			if(FoundIt == false)
			{
				string Format = "";
				// Text after the first ';' is the FormatFloat pattern and the text before it is
				// the expression. For example, "X;0.00" gives expression "X" and format "0.00".
				int d = Borland.Delphi.Units.System.Pos(";", NewVal);
				if(d > 0)
				{
					Format = Borland.Delphi.Units.System.Copy(NewVal, d + 1, NewVal != null ? NewVal.Length : 0);
					Borland.Delphi.Units.System.Delete(ref NewVal, d, NewVal != null ? NewVal.Length : 0);
				}
				aParser = new TRtFunctionParser();
				try
				{
					// The owner is set before Expression so the parser has it when the expression
					// is assigned.
					aParser.FOwner = Owner;
					aParser.Expression = NewVal;
					// Any parser or format exception propagates to the caller; the finally block
					// still frees the parser.
					Result = Borland.Vcl.Units.SysUtils.FormatFloat(Format, aParser.Result);
				}
				finally
				{
					aParser.Free();
				}
			}
			return Result;
		}

		/// <summary>
		/// Expands every `&lt;%name%&gt;` placeholder with FindTheVar and turns the escapes
		/// "&lt;%&lt;%" and "%&gt;%&gt;" into the literal "&lt;%" and "%&gt;". The loop ends when
		/// no "&lt;%" remains at or after sp.
		/// </summary>
		[return:RtRichLabel.TRtRichCaption]
		public static string ParseVariables([RtRichLabel.TRtRichCaption] string Source, Component Owner)
		{
			string Result;
			int p1, p2, sp;
			bool anyVar;
			Result = Source;
			sp = 1;
			do
			{
				// PosEx and the Delete and Insert calls use 1-based positions, while Result[...]
				// indexing is 0-based. Result[p1 + 1] is therefore the character just after "<%".
				p1 = Borland.Vcl.Units.StrUtils.PosEx("<%", Result, sp);
				anyVar = false;
				if(p1 > 0)
				{
					if((Result != null ? Result.Length : 0) > p1 + (2))
					{
						// A doubled opener is an escape: one "<%" is deleted and the search
						// resumes past the remaining '<', so it stays as literal text.
						if(Result[p1 + 1] == '<' && Result[p1 + 2] == '%')
						{
							Borland.Delphi.Units.System.Delete(ref Result, p1, 2);
							sp = p1 + 1;
						}
						else
						{
							anyVar = true;
						}
					}
					else
					{
						anyVar = true;
					}
					// The first "%>" after sp closes the placeholder; a doubled closer is cut to
					// one the same way as the opener escape.
					p2 = Borland.Vcl.Units.StrUtils.PosEx("%>", Result, sp);
					if((Result != null ? Result.Length : 0) > p2 + (2))
					{
						if(Result[p2 + 1] == '%' && Result[p2 + 2] == '>')
						{
							Borland.Delphi.Units.System.Delete(ref Result, p2, 2);
							sp = p2 + 1;
						}
					}
					// An opener with no closer after it is left as-is, and scanning continues two
					// characters later.
					if(anyVar == true && p2 < p1 + 2)
					{
						sp = p1 + 2;
					}
					else if(anyVar == true)
					{
						// For "T=<%X%>" with p1 = 3 and p2 = 6, TheVar is "X". Deleting 6 - 3 + 2
						// = 5 characters at 3 removes "<%X%>", and the value is inserted at 3.
						string TheVar = Borland.Delphi.Units.System.Copy(Result, p1 + 2, p2 - p1 - 2);
						Borland.Delphi.Units.System.Delete(ref Result, p1, p2 - p1 + 2);
						Borland.Delphi.Units.System.Insert(FindTheVar(TheVar, Owner), ref Result, p1);
						sp = p1 + 1;
					}
				}
			}
			while(p1 != 0);
			return Result;
		}

		/// <summary>
		/// Refreshes each object in the list, typically an FObjectsToUpdate list filled by
		/// AddToUpdateList.
		/// </summary>
		public static void UpdateVariablesObjects(Borland.Vcl.TList AList)
		{
			int idx;
			// The bound is taken once, so the list should not change length while it is refreshed.
			int lastIdx = AList.Count - 1;
			for(idx = 0; idx <= lastIdx; idx++)
			{
				// The first matching type wins, and items of other types are skipped. Rich labels
				// are resized and repainted. Caption edits set FNeedParse and then assign Caption
				// to itself so the setter runs with that flag on. The remaining types call
				// ParseCaption and then Invalidate.
				if((AList[idx] as Component) is RtRichLabel.TRtRichLabel)
				{
					(AList[idx] as RtRichLabel.TRtRichLabel).AdjustBounds();
					((RtRichLabel.TRtRichLabel)(AList[idx] as RtRichLabel.TRtRichLabel)).Invalidate();
				}
				else if((AList[idx] as Component) is RtCaptionEdit.TRtCaptionEdit)
				{
					(AList[idx] as RtCaptionEdit.TRtCaptionEdit).FNeedParse = true;
					(AList[idx] as RtCaptionEdit.TRtCaptionEdit).Caption = (AList[idx] as RtCaptionEdit.TRtCaptionEdit).Caption;
					((RtCaptionEdit.TRtCaptionEdit)(AList[idx] as RtCaptionEdit.TRtCaptionEdit)).Invalidate();
				}
				else if((AList[idx] as Component) is RtAxis.TRtAxis)
				{
					(AList[idx] as RtAxis.TRtAxis).ParseCaption();
					((RtAxis.TRtAxis)(AList[idx] as RtAxis.TRtAxis)).Invalidate();
				}
				else if((AList[idx] as Component) is RtGraph2D.TRtGraph2D)
				{
					(AList[idx] as RtGraph2D.TRtGraph2D).ParseCaption();
					((RtGraph2D.TRtGraph2D)(AList[idx] as RtGraph2D.TRtGraph2D)).Invalidate();
				}
				else if((AList[idx] as Component) is RtLegend.TRtLegend)
				{
					(AList[idx] as RtLegend.TRtLegend).ParseCaption();
					((RtLegend.TRtLegend)(AList[idx] as RtLegend.TRtLegend)).Invalidate();
				}
				else if((AList[idx] as Component) is RtMarkers.TRtCrossHair)
				{
					(AList[idx] as RtMarkers.TRtCrossHair).ParseCaption();
					((RtMarkers.TRtCrossHair)(AList[idx] as RtMarkers.TRtCrossHair)).Invalidate();
				}
				else if((AList[idx] as Component) is RtMarkers.TRtLabelWithArrowMarker)
				{
					(AList[idx] as RtMarkers.TRtLabelWithArrowMarker).ParseCaption();
					((RtMarkers.TRtLabelWithArrowMarker)(AList[idx] as RtMarkers.TRtLabelWithArrowMarker)).Invalidate();
				}
			}
		}

		/// <summary>
		/// Runs the type initializers of the listed units before this class registers anything, so
		/// their static state exists when InitializeModule runs.
		/// </summary>
		static RtParseFkt()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAxis.Units.RtAxis).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStringFunctions.Units.RtStringFunctions).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Must come after the calls above, since registration loads localized descriptions
			// from RtLocalize.
			InitializeModule();
		}

		/// <summary>
		/// Can be called again; the update-in-place rule keeps the list length, but any user entry
		/// reusing a built-in Id is reset to the built-in delegate.
		/// </summary>
		public static void InitializeModule()
    {
      InitGlobalFunctions();
    }
  }
}
