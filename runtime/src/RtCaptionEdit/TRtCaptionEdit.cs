using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using WF = System.Windows.Forms;

namespace RtCaptionEdit
{
	/// <summary>
	/// Edits a rich caption: Caption holds the caption codes the graph parses, the window shows
	/// the caption formatted as it is drawn, with each variable shown by its value and kept whole.
	/// Formatting applies to the selection, or to the text typed next when nothing is selected.
	/// </summary>
	[TUnitNameAttribute("RtCaptionEdit")]
	public class TRtCaptionEdit : TCustomEdit
	{
		public class __n2580573ce06e496598aa4ab3 : __na21253d601aa31a4612b438b
		{
			public static __n2580573ce06e496598aa4ab3 __nb235c1e93c71e7796b98d39c = new __n2580573ce06e496598aa4ab3();
			public __n2580573ce06e496598aa4ab3() { FInstanceTypeHandle = typeof(TRtCaptionEdit).TypeHandle; }
			public override object __n44d8890f883820620ec58307(Component AOwner) { return new TRtCaptionEdit(AOwner); }
		}

		// Flags are toggles against the caption font's style, as the codes are: 1 \b, 2 \i, 4 \u,
		// 8 \s, 16 superscript (\+), 32 subscript (\-). Color and FontName null mean the caption's own.
		struct TCaptionFormat
		{
			public int Flags;
			public string Color, FontName;

			public bool Same(TCaptionFormat F) { return F.Flags == Flags && F.Color == Color && F.FontName == FontName; }
		}

		// One shown character; the characters showing one variable's value share its Var number.
		class TCaptionChar
		{
			public char C;
			public int Var;
			public string Variable;
			public TCaptionFormat F;
		}

		const int Super = 16, Sub = 32;
		// What Apply changes: the flags, the colour or the font name.
		const int ChangeFlags = 0, ChangeColor = 1, ChangeFontName = 2;

		// The characters (TCaptionChar), and each variable's value as the object of its name.
		TList FChars = new TList();
		TStringList FValues = new TStringList();
		WF.RichTextBox FBox;
		int FUpdating, FLastStart, FVarCount;
		TCaptionFormat FPending;
		bool FPendingSet;
		TAlignment FAlignment;

		/// <summary>
		/// Set, the next Caption assignment evaluates every variable again instead of showing the
		/// values it had.
		/// </summary>
		public bool FNeedParse;
		public TNotifyEvent OnSelectionChange;

		public TRtCaptionEdit(Component AOwner) : base(AOwner)
		{
			RtCaptionEdit.Units.RtCaptionEdit.TestDemo();
			AutoSelect = false;
			FBox.SelectionChanged += delegate { SelectionMoved(); };
		}

		protected internal override WF.Control MakeWindow()
		{
			FBox = new WF.RichTextBox { ScrollBars = WF.RichTextBoxScrollBars.None };
			return FBox;
		}

		public new void set_OnEnter(TNotifyEvent Value) { OnEnter = Value; }
		public void set_OnSelectionChange(TNotifyEvent Value) { OnSelectionChange = Value; }

		public new string Caption
		{
			get { return Codes(); }
			set
			{
				if (FNeedParse)
					FValues.Clear();
				FNeedParse = false;
				Parse(value ?? "");
				Render(0, 0);
				base.Change();
			}
		}

		public TAlignment Alignment
		{
			get { return FAlignment; }
			set { FAlignment = value; Render(FBox.SelectionStart, FBox.SelectionLength); }
		}

		public bool Bold { get { return Styled(1, TFontStyles.fsBold); } set { SetStyled(1, TFontStyles.fsBold, value); } }
		public bool Italic { get { return Styled(2, TFontStyles.fsItalic); } set { SetStyled(2, TFontStyles.fsItalic, value); } }
		public bool Underline { get { return Styled(4, TFontStyles.fsUnderline); } set { SetStyled(4, TFontStyles.fsUnderline, value); } }
		public bool Strikeout { get { return Styled(8, TFontStyles.fsStrikeOut); } set { SetStyled(8, TFontStyles.fsStrikeOut, value); } }
		public bool Superscript { get { return (SelFormat.Flags & Super) != 0; } set { SetFlags(value ? Super | Sub : Super, value ? Super : 0); } }
		public bool Subscript { get { return (SelFormat.Flags & Sub) != 0; } set { SetFlags(value ? Super | Sub : Sub, value ? Sub : 0); } }

		public TColor SelColor
		{
			get
			{
				string c = SelFormat.Color;
				return c == null ? Font.Color : RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.RichIDToTRtColor(c));
			}
			set
			{
				string c = value == Font.Color ? null : RtGDI.Units.RtGDI.ARGBToString(RtGDI.Units.RtGDI.TColorToARGB(value), false);
				Apply(ChangeColor, 0, 0, c);
			}
		}

		public string FontName
		{
			get { return SelFormat.FontName ?? Font.Name; }
			set
			{
				string n = string.IsNullOrEmpty(value) || value == Font.Name ? null : value;
				Apply(ChangeFontName, 0, 0, n);
			}
		}

		/// <summary>
		/// The variable (the text between "&lt;%" and "%&gt;") at the start of the selection, else "".
		/// Setting replaces the selection by that variable, leaving the caret before it.
		/// </summary>
		public string SelVariable
		{
			get
			{
				int s = SelStart;
				return s < FChars.Count && CharAt(s).Var != 0 ? CharAt(s).Variable : "";
			}
			set
			{
				int s = Math.Min(SelStart, FChars.Count), v = ValueIndex(value);
				TCaptionFormat f = SelFormat;
				for (int i = Math.Min(SelLength, FChars.Count - s); i > 0; i--)
					FChars.Delete(s);
				if (v >= 0)
					FValues.Delete(v);
				Insert(s, Value(value), ++FVarCount, value, f);
				Render(s, 0);
				base.Change();
			}
		}

		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			// Enter starts a new line, unless the form's own key handler takes it.
			if (Key == '\r' && OnKeyPress != null)
				Key = '\0';
		}

		public override void CMFontChanged(ref TMessage Message)
		{
			Render(FBox.SelectionStart, FBox.SelectionLength);
		}

		bool Styled(int Flag, TFontStyles Style)
		{
			return ((SelFormat.Flags & Flag) != 0) != ((Font.Style & Style) != 0);
		}

		void SetStyled(int Flag, TFontStyles Style, bool On)
		{
			SetFlags(Flag, On != ((Font.Style & Style) != 0) ? Flag : 0);
		}

		void SetFlags(int Clear, int Set)
		{
			Apply(ChangeFlags, Clear, Set, null);
		}

		// The format of the first selected character; with no selection, the format typing gets.
		TCaptionFormat SelFormat
		{
			get
			{
				int s = Math.Min(SelStart, FChars.Count);
				if (SelLength > 0 && s < FChars.Count)
					return CharAt(s).F;
				if (FPendingSet)
					return FPending;
				if (s > 0)
					return CharAt(s - 1).F;
				return FChars.Count > 0 ? CharAt(0).F : new TCaptionFormat();
			}
		}

		TCaptionChar CharAt(int Index)
		{
			return (TCaptionChar)FChars.get_Items(Index);
		}

		// The format with the flags Clear off and Set on, or with the colour or the font name S.
		TCaptionFormat Changed(TCaptionFormat F, int Change, int Clear, int Set, string S)
		{
			TCaptionFormat Result = F;
			if (Change == ChangeColor)
				Result.Color = S;
			else if (Change == ChangeFontName)
				Result.FontName = S;
			else
				Result.Flags = F.Flags & ~Clear | Set;
			return Result;
		}

		void Apply(int Change, int Clear, int Set, string S)
		{
			int s = Math.Min(SelStart, FChars.Count), l = Math.Min(SelLength, FChars.Count - s);
			if (l == 0)
			{
				FPending = Changed(SelFormat, Change, Clear, Set, S);
				FPendingSet = true;
				return;
			}
			for (int i = s; i < s + l; i++)
				CharAt(i).F = Changed(CharAt(i).F, Change, Clear, Set, S);
			Render(s, l);
			base.Change();
		}

		// The index of the variable's value in FValues, else -1.
		int ValueIndex(string Variable)
		{
			int Result = -1;
			for (int i = 0; i < FValues.Count; i++)
				if (string.CompareOrdinal(FValues[i], Variable) == 0)
					Result = i;
			return Result;
		}

		string Value(string Variable)
		{
			string v;
			int i = ValueIndex(Variable);
			if (i >= 0)
				v = (string)FValues.get_Objects(i);
			else
			{
				v = RtParseFkt.Units.RtParseFkt.FindTheVar(Variable, this);
				if (string.IsNullOrEmpty(v))
					v = "<%" + Variable + "%>";
				FValues.AddObject(Variable, v);
			}
			return v;
		}

		void Insert(int Index, string S, int Var, string Variable, TCaptionFormat F)
		{
			for (int i = 0; i < S.Length; i++)
				FChars.Insert(Index + i, new TCaptionChar { C = S[i], Var = Var, Variable = Variable, F = F });
		}

		// Reads the codes as the graph does: "<%v%>" a variable ("<%<%" stands for "<%"), \b \i \u \s \+ \- toggles, \c[colour] \f[font] (empty: the caption's
		// own), \\ a backslash, CR a line break; a backslash before any other character is dropped.
		void Parse(string S)
		{
			FChars.Clear();
			FPendingSet = false;
			TCaptionFormat f = new TCaptionFormat();
			int i = 0;
			while (i < S.Length)
			{
				if (string.CompareOrdinal(S, i, "<%<%", 0, 4) == 0)
				{
					Insert(FChars.Count, "<%", 0, null, f);
					i += 4;
					continue;
				}
				if (string.CompareOrdinal(S, i, "<%", 0, 2) == 0)
				{
					int e = S.IndexOf("%>", i + 2, StringComparison.Ordinal);
					if (e >= 0)
					{
						string v = S.Substring(i + 2, e - i - 2);
						Insert(FChars.Count, Value(v), ++FVarCount, v, f);
						i = e + 2;
						continue;
					}
				}
				char c = S[i++];
				if (c == '\\')
				{
					if (i >= S.Length)
						break;
					int k = "bius".IndexOf(S[i]);
					if (k >= 0)
						f.Flags ^= 1 << k;
					else if (S[i] == '+')
						f.Flags = f.Flags & ~Sub ^ Super;
					else if (S[i] == '-')
						f.Flags = f.Flags & ~Super ^ Sub;
					else if (S[i] == 'c' || S[i] == 'f')
					{
						int e = S.IndexOf(']', i);
						if (e < 0)
							continue;
						string n = e > i + 2 ? S.Substring(i + 2, e - i - 2) : null;
						if (S[i] == 'c')
							f.Color = n;
						else
							f.FontName = n;
						i = e;
					}
					else if (S[i] != '\\')
						continue;
					else
						Insert(FChars.Count, "\\", 0, null, f);
					i++;
				}
				else if (c == '\r')
					Insert(FChars.Count, "\n", 0, null, f);
				else if (c != '\n')
					Insert(FChars.Count, c.ToString(), 0, null, f);
			}
		}

		// Writes the codes Parse reads, each only where the format changes.
		string Codes()
		{
			StringBuilder r = new StringBuilder();
			TCaptionFormat f = new TCaptionFormat();
			for (int i = 0; i < FChars.Count; i++)
			{
				TCaptionChar c = CharAt(i);
				if (c.F.FontName != f.FontName)
					r.Append("\\f[" + c.F.FontName + "]");
				if (c.F.Color != f.Color)
					r.Append("\\c[" + c.F.Color + "]");
				for (int k = 0; k < 4; k++)
					if (((c.F.Flags ^ f.Flags) & 1 << k) != 0)
						r.Append('\\').Append("bius"[k]);
				int s = c.F.Flags & (Super | Sub);
				if (s != (f.Flags & (Super | Sub)))
					r.Append(s == Super || s == 0 && (f.Flags & Super) != 0 ? "\\+" : "\\-");
				f = c.F;
				if (c.Var != 0)
				{
					r.Append("<%" + c.Variable + "%>");
					while (i + 1 < FChars.Count && CharAt(i + 1).Var == c.Var)
						i++;
				}
				else if (c.C == '<' && i + 1 < FChars.Count && CharAt(i + 1).C == '%' && CharAt(i + 1).Var == 0 && CharAt(i + 1).F.Same(f))
				{
					r.Append("<%<%");
					i++;
				}
				else if (c.C == '\n')
					r.Append('\r');
				else if (c.C == '\\')
					r.Append("\\\\");
				else
					r.Append(c.C);
			}
			return r.ToString();
		}

		// Shows the characters, each run of one format in its font, colour and script.
		void Render(int ASelStart, int ASelLength)
		{
			FUpdating++;
			try
			{
				StringBuilder t = new StringBuilder();
				for (int i = 0; i < FChars.Count; i++)
					t.Append(CharAt(i).C);
				FBox.Text = t.ToString();
				int size = Math.Max(Font.Size, 1);
				for (int i = 0, j; i < FChars.Count; i = j)
				{
					TCaptionFormat f = CharAt(i).F;
					for (j = i + 1; j < FChars.Count && CharAt(j).F.Same(f); j++)
						;
					FontStyle st = (FontStyle)(((int)Font.Style ^ f.Flags) & 15);
					int script = (f.Flags & Super) != 0 ? 1 : (f.Flags & Sub) != 0 ? -1 : 0;
					FBox.Select(i, j - i);
					FBox.SelectionFont = new Font(f.FontName ?? Font.Name, script == 0 ? size : size * 0.66f, st, GraphicsUnit.Point);
					FBox.SelectionColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(f.Color == null ? RtGDI.Units.RtGDI.TColorToARGB(Font.Color) : RtGDI.Units.RtGDI.RichIDToTRtColor(f.Color)));
					FBox.SelectionCharOffset = script * size / 3;
				}
				FBox.SelectAll();
				FBox.SelectionAlignment = FAlignment == TAlignment.taCenter ? WF.HorizontalAlignment.Center : FAlignment == TAlignment.taRightJustify ? WF.HorizontalAlignment.Right : WF.HorizontalAlignment.Left;
				FBox.Select(ASelStart, ASelLength);
				FLastStart = FBox.SelectionStart;
			}
			finally
			{
				FUpdating--;
			}
		}

		// Takes typing, deleting and pasting into the characters: the changed span is found by
		// comparing the shown text with them; a variable touched by a deletion goes whole, typing
		// never enters one, new text gets the pending format or that of the text it replaces or follows.
		protected internal override void Change()
		{
			if (FUpdating > 0)
				return;
			string t = FBox.Text;
			int n = FChars.Count, a = 0, q = 0;
			while (a < n && a < t.Length && CharAt(a).C == t[a])
				a++;
			a = Math.Min(a, Math.Max(0, FBox.SelectionStart - Math.Max(0, t.Length - n)));
			while (q < n - a && q < t.Length - a && CharAt(n - 1 - q).C == t[t.Length - 1 - q])
				q++;
			string s = t.Substring(a, t.Length - q - a);
			int b = n - q;
			TCaptionFormat f = FPendingSet ? FPending : b > a ? CharAt(a).F : a > 0 ? CharAt(a - 1).F : n > 0 ? CharAt(0).F : new TCaptionFormat();
			if (a == b)
			{
				while (b > 0 && b < n && CharAt(b).Var != 0 && CharAt(b).Var == CharAt(b - 1).Var)
					b++;
				a = b;
			}
			else
			{
				while (a > 0 && a < n && CharAt(a).Var != 0 && CharAt(a).Var == CharAt(a - 1).Var)
					a--;
				while (b > 0 && b < n && CharAt(b).Var != 0 && CharAt(b).Var == CharAt(b - 1).Var)
					b++;
			}
			for (int i = a; i < b; i++)
				FChars.Delete(a);
			Insert(a, s, 0, null, f);
			FPendingSet = false;
			Render(a + s.Length, 0);
			base.Change();
			SelectionMoved();
		}

		// A position inside a variable goes to its start (Dir below 0), its end (above 0) or the
		// nearer of both.
		int Snap(int P, int Dir)
		{
			if (P <= 0 || P >= FChars.Count || CharAt(P).Var == 0 || CharAt(P).Var != CharAt(P - 1).Var)
				return P;
			int a = P, b = P;
			while (a > 0 && CharAt(a - 1).Var == CharAt(P).Var)
				a--;
			while (b < FChars.Count && CharAt(b).Var == CharAt(P).Var)
				b++;
			return Dir < 0 || Dir == 0 && P - a <= b - P ? a : b;
		}

		// The caret steps over a variable in the direction it moves by one, else goes to its nearer
		// edge; a selection takes in every variable it touches.
		void SelectionMoved()
		{
			if (FUpdating > 0 || FBox.TextLength != FChars.Count)
				return;
			int s = FBox.SelectionStart, e = s + FBox.SelectionLength;
			if (e == s)
				s = e = Snap(s, s == FLastStart + 1 ? 1 : s == FLastStart - 1 ? -1 : 0);
			else
			{
				s = Snap(s, -1);
				e = Snap(e, 1);
			}
			if (s != FBox.SelectionStart || e - s != FBox.SelectionLength)
			{
				FUpdating++;
				FBox.Select(s, e - s);
				FUpdating--;
			}
			if (s != FLastStart || e != s)
				FPendingSet = false;
			FLastStart = s;
			if (OnSelectionChange != null)
				OnSelectionChange(this);
		}
	}
}
