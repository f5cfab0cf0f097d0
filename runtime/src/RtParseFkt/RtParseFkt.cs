/*
 * Parses an arithmetic expression string into a tree of TRtNode objects and evaluates that tree on
 * demand. Setting Expression strips spaces, turns square brackets into round ones and checks
 * bracket balance. BuildTree then splits the uppercased text recursively: additive operators
 * first, then multiplicative, leading signs, powers, global arrays, function calls, variables and
 * finally numeric constants. Names are looked up in the parser's own FunctionsList and
 * VariablesList before the shared global lists, and each matched variable or array registers its
 * container through AddToUpdateList. Reading Result walks the tree each time, calling getters and
 * functions through delegates, so variable values are read at evaluation time, not at parse time.
 */
namespace RtParseFkt {
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	/// <summary>
	/// Entry shape for a named array, with the field names TryParseArrayAccess reads from
	/// GlobalArrayList entries: GetAddition(Container) plus Id, uppercased, forms the lookup name,
	/// and AArray reads an element by integer index.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("RtParseFkt")]
	public struct TRtDoubleArrayRec
	{
		public string Id;
		public string Comment;
		public Component Container;
		public TRtArrayValGetter AArray;
	}

	[TUnitName("RtParseFkt")]
	public partial class TRtFunctionParser : IDisposable
	{
		/// <summary>
		/// Holds the text after space removal and bracket replacement, in its original case; the
		/// uppercased copy is only passed to BuildTree.
		/// </summary>
		internal string FExpression = null;
		/// <summary>
		/// Root of the parsed tree; null when no expression is set or the last parse failed.
		/// </summary>
		internal TRtNode FStartNode = null;
		/// <summary>
		/// Passed to AddToUpdateList together with the container of every matched variable or
		/// array.
		/// </summary>
		internal Component FOwner = null;
		/// <summary>
		/// Searched before GlobalFunctionList, so an entry here hides a global function with the
		/// same Id.
		/// </summary>
		public TRtFunctionRec[] FunctionsList = null;
		/// <summary>
		/// Seeded by the constructor with Pi, e and Random and searched before GlobalVariableList.
		/// </summary>
		public TRtDoubleGetterRec[] VariablesList = null;
		/// <summary>
		/// Makes Dispose free the tree only once.
		/// </summary>
		protected internal bool Disposed_ = false;

		/// <summary>
		/// Getter behind the Pi variable registered in the constructor.
		/// </summary>
		internal double PiValue()
		{
			double Result = 0;
			Result = 3.141592653589793;
			return Result;
		}

		/// <summary>
		/// Getter behind the e variable registered in the constructor.
		/// </summary>
		internal double EulerValue()
		{
			double Result = 0;
			Result = 2.71828182845905;
			return Result;
		}

		/// <summary>
		/// Returns a fresh value on each call, so every evaluation of an expression using Random
		/// can differ; the generator is seeded once in the constructor.
		/// </summary>
		internal double _Random()
		{
			double Result = 0;
			Result = Borland.Delphi.Units.System.Random();
			return Result;
		}

		/// <summary>
		/// Treats null and "" as equal; otherwise the comparison is exact and case-sensitive, so
		/// name lookups rely on both sides being uppercased.
		/// </summary>
		private static bool SameString(string Left, string Right)
		{
			return string.Equals(Left ?? "", Right ?? "", StringComparison.Ordinal);
		}

		/// <summary>
		/// Delphi-style Copy with a 1-based Index: an Index below 1 is raised to 1 and Count is cut
		/// to what remains, so CopyString("ABC", 2, 5) yields "BC"; a start past the end, a
		/// non-positive count or a null S yields "".
		/// </summary>
		private static string CopyString(string S, int Index, int Count)
		{
			int Length = S != null ? S.Length : 0;
			if (Index < 1)
				Index = 1;
			if (Count > Length - Index + 1)
				Count = Length - Index + 1;
			if (Count <= 0)
				return "";
			return S.Substring(Index - 1, Count);
		}

		/// <summary>
		/// Tests membership in a 32-byte, 256-bit set; a null set, a negative value or a code
		/// beyond the set's bytes returns false, so characters above 255 never match.
		/// </summary>
		private static bool InCharSet(byte[] Ids, int Value)
		{
			return Ids != null && Value >= 0 && (Value >> 3) < Ids.Length && (Ids[Value >> 3] & (1 << (Value & 7))) != 0;
		}

		/// <summary>
		/// Compares against the stored text, which already has spaces removed and square brackets
		/// replaced, so reassigning text with spaces or square brackets re-parses even when nothing
		/// changed. A null or empty value frees the tree, after which GetResult throws until a new
		/// expression is set.
		/// </summary>
		internal void SetExpression(string Value)
		{
			if (!SameString(FExpression, Value))
			{
				FExpression = Value;
				if (SameString(FExpression, ""))
				{
					object tmp0_ = FStartNode;
					SysUtils.FreeAndNil(ref tmp0_);
					FStartNode = tmp0_ as TRtNode;
				}
				else
				{
					FExpression = StrUtils.AnsiReplaceStr(FExpression, " ", "");
					// Square brackets become round ones, so "[A+B]*2" is handled like "(A+B)*2",
					// with the bracketed part going to TryParseFunctionCall as an unnamed group.
					FExpression = StrUtils.AnsiReplaceStr(FExpression, "[", "(");
					FExpression = StrUtils.AnsiReplaceStr(FExpression, "]", ")");
					Parse();
				}
			}
		}

		/// <summary>
		/// Evaluates the whole tree on each call; with no tree it throws EExternal carrying the
		/// localized sNoExpression text.
		/// </summary>
		internal double GetResult()
		{
			double Result = 0;
			if (FStartNode != null)
			{
				Result = FStartNode.GetResult();
			}
			else
			{
				throw new EExternal(Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNoExpression"));
			}
			return Result;
		}

		/// <summary>
		/// Tries each recognizer in a fixed order and stops at the first one that builds a node
		/// into ANode; recognizers call back here for their sub-terms. Lower-precedence operators
		/// are split first, so they sit nearer the root and are applied last: "1+2*3" splits at '+'
		/// into "1" and "2*3". The sign check comes after '*' and '/' but before '^', so "-2^2"
		/// becomes Negate(2^2). If nothing matches, an ArithmeticException names the term.
		/// </summary>
		internal void BuildTree(ref TRtNode ANode, string Term)
		{
			ParseTerm ATerm;
			ATerm.Term = Term;
			if (!ht(this, ref ANode, ref ATerm) && !hv(this, ref ANode, ref ATerm) && !TryParseSign(this, ref ANode, ref ATerm) && !hw(this, ref ANode, ref ATerm) && !TryParseArrayAccess(ref ANode, this, ref ATerm) && !TryParseFunctionCall(this, ref ANode, ref ATerm) && !TryParseVariable(ref ANode, ref ATerm, this) && !TryParseConstant(ref ANode, ref ATerm))
				throw new System.ArithmeticException(SysUtils.Format(Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sParserError"), new object[] { ATerm.Term }));
		}

		/// <summary>
		/// Scans right to left for an operator from Ids that is outside all brackets, so the last
		/// such operator is found. Reading backwards, ')' opens a level and '(' closes it. In
		/// "A-(B-C)" the match is the '-' at position 2. A match at position 1 is ignored, which
		/// leaves leading signs to TryParseSign. A match right after '^' is also ignored, so "2^-3"
		/// is not split at the '-', nor is a sign after a digit and 'E', so "2.5E-3" stays one
		/// number. Term must be non-empty, or indexing fails.
		/// </summary>
		private static bool ScanBackForOperator([System.Runtime.InteropServices.In] ref ParseTerm ATerm, byte[] Ids, ref int FoundPosition)
		{
			bool b = true;
			bool Found = false;
			int brackets = 0;
			// Starts one past the end because the loop decrements before reading, so the first
			// character examined is the last one.
			FoundPosition = (ATerm.Term != null ? ATerm.Term.Length : 0) + 1;
			do
			{
				FoundPosition = FoundPosition - 1;
				switch (ATerm.Term[FoundPosition - 1])
				{
					case '(':
						brackets = brackets - 1;
						break;
					case ')':
						brackets = brackets + 1;
						break;
					default:
						Found = brackets == 0 && InCharSet(Ids, ATerm.Term[FoundPosition - 1]) && FoundPosition > 1 && ATerm.Term[FoundPosition - 1 - 1] != '^' && !(FoundPosition > 2 && ATerm.Term[FoundPosition - 2] == 'E' && char.IsDigit(ATerm.Term[FoundPosition - 3]));
						break;
				}
			}
			while (!(Found == b) && FoundPosition != 1);
			return Found;
		}

		/// <summary>
		/// Builds the character set from Operators (byte C &gt;&gt; 3, bit C &amp; 7; '+' is 43, so
		/// byte 5, bit 3). The found operator's index in Operators picks the delegate from
		/// Functions, so both must list operators in the same order. Splitting at the last
		/// top-level operator makes chains left-associative: "8-2-1" splits at position 4 into
		/// "8-2" and "1", and "2^3^2" groups as (2^3)^2.
		/// </summary>
		private static bool TryParseOperator(TRtFunctionParser Self, ref TRtNode ANode, ref ParseTerm ATerm, string Operators, params TRtTwoPrmFunction[] Functions)
		{
			byte[] Ids = new byte[32];
			foreach (char C in Operators)
				Ids[C >> 3] |= (byte) (1 << (C & 7));
			int P = 0;
			if (!ScanBackForOperator(ref ATerm, Ids, ref P))
				return false;
			ANode = new TRtNode();
			ANode.Token = TRtArg.TwoPrm;
			ANode.ATwoPrmFunction = Functions[Operators.IndexOf(ATerm.Term[P - 1])];
			Self.BuildTree(ref ANode.NodeOne, CopyString(ATerm.Term, 1, P - 1));
			Self.BuildTree(ref ANode.NodeTwo, CopyString(ATerm.Term, P + 1, ATerm.Term.Length - P));
			return true;
		}

		private static bool ht(TRtFunctionParser Self, ref TRtNode ANode, ref ParseTerm ATerm)
		{
			return TryParseOperator(Self, ref ANode, ref ATerm, "+-", RtParseFkt.Units.RtParseFkt._Plus, RtParseFkt.Units.RtParseFkt._Minus);
		}

		private static bool hv(TRtFunctionParser Self, ref TRtNode ANode, ref ParseTerm ATerm)
		{
			return TryParseOperator(Self, ref ANode, ref ATerm, "*/", RtParseFkt.Units.RtParseFkt._Times, RtParseFkt.Units.RtParseFkt._Divide);
		}

		private static bool hw(TRtFunctionParser Self, ref TRtNode ANode, ref ParseTerm ATerm)
		{
			return TryParseOperator(Self, ref ANode, ref ATerm, "^", RtParseFkt.Units.RtParseFkt._Power);
		}

		/// <summary>
		/// Reached only after the '+'/'-' and '*'/'/' splits found nothing, so a sign here applies
		/// to the whole rest of the term. A leading '-' wraps the rest in a Negate node, while a
		/// leading '+' is dropped and the rest parsed straight into ANode. Term[0] is read
		/// unconditionally, so the term must be non-empty.
		/// </summary>
		private static bool TryParseSign([System.Runtime.InteropServices.In] TRtFunctionParser Self, [System.Runtime.InteropServices.In] ref TRtNode ANode, [System.Runtime.InteropServices.In] ref ParseTerm ATerm)
		{
			bool Result = false;
			switch (ATerm.Term[0])
			{
				case '+':
				case '-':
					if (ATerm.Term[0] == '-')
					{
						(ATerm.Term) = ATerm.Term.Remove(0, 1);
						ANode = new TRtNode();
						(ANode.Token) = TRtArg.OnePrm;
						(ANode.AOnePrmFunction) = new TRtOnePrmFunction(RtParseFkt.Units.RtParseFkt._Negate);
						Self.BuildTree(ref ANode.NodeOne, ATerm.Term);
					}
					else
					{
						(ATerm.Term) = ATerm.Term.Remove(0, 1);
						Self.BuildTree(ref ANode, ATerm.Term);
					}
					Result = true;
					break;
			}
			return Result;
		}

		/// <summary>
		/// Last resort in BuildTree: any text StrToFloat accepts becomes a constant node, and its
		/// exception is swallowed so BuildTree can report sParserError with the term instead.
		/// </summary>
		private static bool TryParseConstant([System.Runtime.InteropServices.In] ref TRtNode ANode, [System.Runtime.InteropServices.In] ref ParseTerm ATerm)
		{
			bool Result = false;
			try
			{
				double _ConstVal = SysUtils.StrToFloat(ATerm.Term);
				ANode = new TRtNode();
				(ANode.Token) = TRtArg.Constant;
				(ANode.AConstant) = _ConstVal;
				Result = true;
			}
			catch (System.Exception)
			{
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// Searches this parser's VariablesList before GlobalVariableList and takes the first entry
		/// whose uppercased GetAddition(Container) + Id equals the whole term. The node stores the
		/// getter delegate, not its value, so the variable is read anew on each evaluation.
		/// </summary>
		private static bool TryParseVariable([System.Runtime.InteropServices.In] ref TRtNode ANode, [System.Runtime.InteropServices.In] ref ParseTerm ATerm, [System.Runtime.InteropServices.In] TRtFunctionParser Self)
		{
			int i = 0;
			int _lcv1 = 0;
			bool Result = false;
			_lcv1 = (Self.VariablesList != null ? Self.VariablesList.Length : 0) - 1;
			i = 0;
			// The do-while, with its bound raised by one, visits indices 0 to Length-1 and is
			// skipped for an empty or null list; the same pattern recurs in the lookups below.
			if (i <= _lcv1)
			{
				_lcv1++;
				do
				{
					if (SameString(ATerm.Term, SysUtils.UpperCase(RtParseFkt.Units.RtParseFkt.GetAddition(Self.VariablesList[i].Container) + Self.VariablesList[i].Id)))
					{
						// The matched entry's container goes to AddToUpdateList with this parser's
						// FOwner before the node is built.
						RtParseFkt.Units.RtParseFkt.AddToUpdateList(Self.VariablesList[i].Container, Self.FOwner);
						Result = true;
						ANode = new TRtNode();
						(ANode.Token) = TRtArg.Getter;
						(ANode.AGetter) = Self.VariablesList[i].AGetter;
						break;
					}
					i++;
				}
				while (i != _lcv1);
			}
			if (!Result)
			{
				_lcv1 = (RtParseFkt.Units.RtParseFkt.GlobalVariableList != null ? RtParseFkt.Units.RtParseFkt.GlobalVariableList.Length : 0) - 1;
				i = 0;
				if (i <= _lcv1)
				{
					_lcv1++;
					do
					{
						if (SameString(ATerm.Term, SysUtils.UpperCase(RtParseFkt.Units.RtParseFkt.GetAddition(RtParseFkt.Units.RtParseFkt.GlobalVariableList[i].Container) + RtParseFkt.Units.RtParseFkt.GlobalVariableList[i].Id)))
						{
							RtParseFkt.Units.RtParseFkt.AddToUpdateList(RtParseFkt.Units.RtParseFkt.GlobalVariableList[i].Container, Self.FOwner);
							Result = true;
							ANode = new TRtNode();
							(ANode.Token) = TRtArg.Getter;
							(ANode.AGetter) = RtParseFkt.Units.RtParseFkt.GlobalVariableList[i].AGetter;
							break;
						}
						i++;
					}
					while (i != _lcv1);
				}
			}
			return Result;
		}

		/// <summary>
		/// The name is the text before the first '(' and only GlobalArrayList is searched; because
		/// this runs before TryParseFunctionCall, an array hides a function of the same name. The
		/// index text is everything between that '(' and the last character: "A(I+1)" has Pos 2,
		/// name "A" and index "I+1". Without '(' Pos is 0 and false is returned.
		/// </summary>
		private static bool TryParseArrayAccess([System.Runtime.InteropServices.In] ref TRtNode ANode, [System.Runtime.InteropServices.In] TRtFunctionParser Self, [System.Runtime.InteropServices.In] ref ParseTerm ATerm)
		{
			int i = 0;
			int _lcv2 = 0;
			int Pos = Borland.Delphi.Units.System.Pos("(", ATerm.Term);
			bool Result = false;
			string Id = "";
			Id = CopyString(ATerm.Term, 1, Pos - 1);
			Result = false;
			if (Pos > 0)
			{
				_lcv2 = (RtParseFkt.Units.RtParseFkt.GlobalArrayList != null ? RtParseFkt.Units.RtParseFkt.GlobalArrayList.Length : 0) - 1;
				i = 0;
				if (i <= _lcv2)
				{
					_lcv2++;
					do
					{
						if (SameString(Id, SysUtils.UpperCase(RtParseFkt.Units.RtParseFkt.GetAddition(RtParseFkt.Units.RtParseFkt.GlobalArrayList[i].Container) + RtParseFkt.Units.RtParseFkt.GlobalArrayList[i].Id)))
						{
							RtParseFkt.Units.RtParseFkt.AddToUpdateList(RtParseFkt.Units.RtParseFkt.GlobalArrayList[i].Container, Self.FOwner);
							Result = true;
							ANode = new TRtNode();
							(ANode.Token) = TRtArg.DoubleArray;
							(ANode.AArray) = RtParseFkt.Units.RtParseFkt.GlobalArrayList[i].AArray;
							Self.BuildTree(ref ANode.NodeOne, CopyString(ATerm.Term, (Pos + 1), (ATerm.Term != null ? ATerm.Term.Length : 0) - Pos - 1));
							break;
						}
						i++;
					}
					while (i != _lcv2);
				}
			}
			return Result;
		}

		/// <summary>
		/// A term starting with '(' has an empty name and becomes a _Bracket node over its inside,
		/// so "(1+2)" wraps "1+2". Otherwise FunctionsList is searched before GlobalFunctionList
		/// for an entry whose uppercased Id equals the name. Each function takes exactly one
		/// argument, the whole text inside the brackets, so "F(1+2)" passes the value of "1+2".
		/// </summary>
		private static bool TryParseFunctionCall([System.Runtime.InteropServices.In] TRtFunctionParser Self, [System.Runtime.InteropServices.In] ref TRtNode ANode, [System.Runtime.InteropServices.In] ref ParseTerm ATerm)
		{
			int i = 0;
			int _lcv3 = 0;
			int Pos = Borland.Delphi.Units.System.Pos("(", ATerm.Term);
			bool Result = false;
			string Id = "";
			if (Pos > 0)
			{
				Id = CopyString(ATerm.Term, 1, Pos - 1);
				if (SameString(Id, ""))
				{
					Result = true;
					ANode = new TRtNode();
					(ANode.AOnePrmFunction) = new TRtOnePrmFunction(RtParseFkt.Units.RtParseFkt._Bracket);
					(ANode.Token) = TRtArg.OnePrm;
					Self.BuildTree(ref ANode.NodeOne, CopyString(ATerm.Term, (Pos + 1), (ATerm.Term != null ? ATerm.Term.Length : 0) - Pos - 1));
				}
				else
				{
					_lcv3 = (Self.FunctionsList != null ? Self.FunctionsList.Length : 0) - 1;
					i = 0;
					if (i <= _lcv3)
					{
						_lcv3++;
						do
						{
							if (SameString(Id, SysUtils.UpperCase(Self.FunctionsList[i].Id)))
							{
								Result = true;
								ANode = new TRtNode();
								(ANode.Token) = TRtArg.OnePrm;
								(ANode.AOnePrmFunction) = Self.FunctionsList[i].AFunction;
								Self.BuildTree(ref ANode.NodeOne, CopyString(ATerm.Term, (Pos + 1), (ATerm.Term != null ? ATerm.Term.Length : 0) - Pos - 1));
								break;
							}
							i++;
						}
						while (i != _lcv3);
					}
					if (!Result)
					{
						_lcv3 = (RtParseFkt.Units.RtParseFkt.GlobalFunctionList != null ? RtParseFkt.Units.RtParseFkt.GlobalFunctionList.Length : 0) - 1;
						i = 0;
						if (i <= _lcv3)
						{
							_lcv3++;
							do
							{
								if (SameString(Id, SysUtils.UpperCase(RtParseFkt.Units.RtParseFkt.GlobalFunctionList[i].Id)))
								{
									Result = true;
									ANode = new TRtNode();
									(ANode.Token) = TRtArg.OnePrm;
									(ANode.AOnePrmFunction) = RtParseFkt.Units.RtParseFkt.GlobalFunctionList[i].AFunction;
									Self.BuildTree(ref ANode.NodeOne, CopyString(ATerm.Term, (Pos + 1), (ATerm.Term != null ? ATerm.Term.Length : 0) - Pos - 1));
									break;
								}
								i++;
							}
							while (i != _lcv3);
						}
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Checks only that the counts of '(' and ')' match. A surplus of '(' throws
		/// sMissingCloseBracket and a surplus of ')' throws sMissingOpenBracket, each formatted
		/// with the signed difference: "((1)" reports 1 and "(1))" reports -1.
		/// </summary>
		internal void Parse()
		{
			int brackets = 0;
			int i = 0;
			if ((FExpression != null ? FExpression.Length : 0) > 0)
			{
				brackets = 0;
				if (1 <= (FExpression != null ? FExpression.Length : 0))
				{
					for (i = 1; i <= (FExpression != null ? FExpression.Length : 0); i++)
						switch (FExpression[i - 1])
						{
							case '(':
								brackets = brackets + 1;
								break;
							case ')':
								brackets = brackets - 1;
								break;
						}
				}
				// The previous tree is released before the brackets are checked, so a failed check
				// leaves no old result, and before the new one is built into the same field.
				if (FStartNode != null)
				{
					object tmp1_ = FStartNode;
					SysUtils.FreeAndNil(ref tmp1_);
					FStartNode = tmp1_ as TRtNode;
				}
				if (brackets > 0)
					throw new System.ArithmeticException(SysUtils.Format(Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMissingCloseBracket"), new object[] { brackets }));
				if (brackets < 0)
					throw new System.ArithmeticException(SysUtils.Format(Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMissingOpenBracket"), new object[] { brackets }));
				try
				{
					// Uppercasing lets names match the uppercased list names and lets the exponent
					// test in ScanBackForOperator see 'E'.
					BuildTree(ref FStartNode, SysUtils.UpperCase(FExpression));
				}
				catch (System.Exception)
				{
					// BuildTree writes nodes into FStartNode as it goes, so a failure leaves a
					// partial tree; it is freed and the exception rethrown, leaving FStartNode
					// null.
					object tmp2_ = FStartNode;
					SysUtils.FreeAndNil(ref tmp2_);
					FStartNode = tmp2_ as TRtNode;
					throw;
				}
			}
		}

		/// <summary>
		/// Seeds the random generator and registers Pi, e and Random in this instance's
		/// VariablesList with localized descriptions and no container, so they are found before any
		/// global variable of the same name.
		/// </summary>
		public TRtFunctionParser()
		{
			RtParseFkt.Units.RtParseFkt.TestDemo();
			Borland.Delphi.Units.System.Randomize();
			RtParseFkt.Units.RtParseFkt.AddVariableToList("Pi", Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sPi"), null, new TRtDoubleGetter(PiValue), ref VariablesList);
			RtParseFkt.Units.RtParseFkt.AddVariableToList("e", Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sE"), null, new TRtDoubleGetter(EulerValue), ref VariablesList);
			RtParseFkt.Units.RtParseFkt.AddVariableToList("Random", Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sRandom"), null, new TRtDoubleGetter(_Random), ref VariablesList);
		}

		/// <summary>
		/// Frees the tree once; the flag makes later calls do nothing, and FunctionsList and
		/// VariablesList are left as they are.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FStartNode != null)
				{
					object tmp3_ = FStartNode;
					SysUtils.FreeAndNil(ref tmp3_);
					FStartNode = tmp3_ as TRtNode;
				}
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reading returns the stored text, not the uppercased text that was parsed, so setting "A
		/// + [B]" reads back "A+(B)". Writing goes through SetExpression and can throw on a bad
		/// expression.
		/// </summary>
		[Browsable(false)]
		public string Expression
		{
			set
			{
				string Value = "";
				Value = value;
				SetExpression(Value);
			}
			get
			{
				string Result = null;
				Result = FExpression;
				return Result;
			}
		}

		/// <summary>
		/// Each read re-evaluates the tree, so getter-backed values such as Random are fetched
		/// again.
		/// </summary>
		[Browsable(false)]
		public double Result
		{
			get
			{
				double Result = 0;
				Result = GetResult();
				return Result;
			}
		}

		/// <summary>
		/// Free and the class-reference members after it forward to TObjectHelper with this
		/// instance or the given class reference.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Borland.Delphi.ClassRef))]
		public Borland.Delphi.ClassRef ClassType()
		{
			Borland.Delphi.ClassRef Result = default(Borland.Delphi.ClassRef);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		[TMethod(4)]
		public static string ClassName(TRtFunctionParser.ClassRef Self)
		{
			string Result = null;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}

		[TMethod(4)]
		public static bool ClassNameIs(TRtFunctionParser.ClassRef Self, [System.Runtime.InteropServices.In] string Name)
		{
			bool Result = false;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}

		[TMethod(4)]
		[return: TAliasType(typeof(Borland.Delphi.ClassRef))]
		public static Borland.Delphi.ClassRef ClassParent(TRtFunctionParser.ClassRef Self)
		{
			Borland.Delphi.ClassRef Result = default(Borland.Delphi.ClassRef);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}

		[TMethod(4)]
		public static Type ClassInfo(TRtFunctionParser.ClassRef Self)
		{
			Type Result = null;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}

		[TMethod(4)]
		public static bool InheritsFrom(TRtFunctionParser.ClassRef Self, Borland.Delphi.ClassRef AClass)
		{
			bool Result = false;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}

		[TMethod(4)]
		public static MemberInfo MethodAddress(TRtFunctionParser.ClassRef Self, [System.Runtime.InteropServices.In] string AName)
		{
			MemberInfo Result = null;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}

		[TMethod(4)]
		public static string MethodName(TRtFunctionParser.ClassRef Self, MemberInfo ACode)
		{
			string Result = null;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			object Result = null;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("RtParseFkt")]
	public partial class TRtNode : IDisposable
	{
		/// <summary>
		/// Class reference for TRtNode; Instance is a shared object, and the constructor ties every
		/// instance to TRtNode's type handle.
		/// </summary>
		public class ClassRef : Borland.Delphi.ClassRef
		{
			public static ClassRef Instance = new ClassRef();

			public ClassRef()
			{
				FInstanceTypeHandle = typeof(TRtNode).TypeHandle;
			}
		}

		/// <summary>
		/// Selects which of the following fields GetResult uses; a fresh node is a Constant with
		/// AConstant 0 and evaluates to 0.
		/// </summary>
		public TRtArg Token = TRtArg.Constant;
		public double AConstant = 0;
		public TRtDoubleGetter AGetter = null;
		public TRtArrayValGetter AArray = null;
		public TRtOnePrmFunction AOnePrmFunction = null;
		public TRtTwoPrmFunction ATwoPrmFunction = null;
		/// <summary>
		/// NodeOne is the index for DoubleArray, the operand for OnePrm and the left operand for
		/// TwoPrm; NodeTwo is used only as the right operand of TwoPrm.
		/// </summary>
		public TRtNode NodeOne = null;
		public TRtNode NodeTwo = null;
		protected internal bool Disposed_ = false;

		/// <summary>
		/// Result starts as AConstant, so the Constant token needs no case. Children are evaluated
		/// before the node's delegate is applied, on every call, with nothing cached.
		/// </summary>
		public double GetResult()
		{
			double Result = 0;
			Result = AConstant;
			switch (Token)
			{
				case TRtArg.DoubleArray :
					// Math.Round rounds halves to even, so an index value of 2.5 reads element 2
					// and 3.5 reads element 4; the checked conversion to long throws
					// OverflowException for NaN or values beyond long's range.
					Result = AArray((int) checked((long) System.Math.Round(NodeOne.GetResult())));
					break;
				case TRtArg.Getter :
					Result = AGetter();
					break;
				case TRtArg.OnePrm :
					Result = AOnePrmFunction(NodeOne.GetResult());
					break;
				case TRtArg.TwoPrm :
					Result = ATwoPrmFunction(NodeOne.GetResult(), NodeTwo.GetResult());
					break;
			}
			return Result;
		}

		/// <summary>
		/// Calls Free on each child that is present; the flag makes a second call do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (NodeOne != null)
				{
					NodeOne.Free();
				}
				if (NodeTwo != null)
				{
					NodeTwo.Free();
				}
				Disposed_ = true;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Borland.Delphi.ClassRef))]
		public Borland.Delphi.ClassRef ClassType()
		{
			Borland.Delphi.ClassRef Result = default(Borland.Delphi.ClassRef);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		[TMethod(4)]
		public static string ClassName(TRtNode.ClassRef Self)
		{
			string Result = null;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}

		[TMethod(4)]
		public static bool ClassNameIs(TRtNode.ClassRef Self, [System.Runtime.InteropServices.In] string Name)
		{
			bool Result = false;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}

		[TMethod(4)]
		[return: TAliasType(typeof(Borland.Delphi.ClassRef))]
		public static Borland.Delphi.ClassRef ClassParent(TRtNode.ClassRef Self)
		{
			Borland.Delphi.ClassRef Result = default(Borland.Delphi.ClassRef);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}

		[TMethod(4)]
		public static Type ClassInfo(TRtNode.ClassRef Self)
		{
			Type Result = null;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}

		[TMethod(4)]
		public static bool InheritsFrom(TRtNode.ClassRef Self, Borland.Delphi.ClassRef AClass)
		{
			bool Result = false;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}

		[TMethod(4)]
		public static MemberInfo MethodAddress(TRtNode.ClassRef Self, [System.Runtime.InteropServices.In] string AName)
		{
			MemberInfo Result = null;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}

		[TMethod(4)]
		public static string MethodName(TRtNode.ClassRef Self, MemberInfo ACode)
		{
			string Result = null;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			object Result = null;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TSetElementType(typeof(AnsiChar))]
	internal class AnsiCharSetMarker : TUniqueTypeModifier
	{
	}
}
