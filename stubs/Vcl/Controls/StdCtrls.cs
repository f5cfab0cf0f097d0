// Stands in for the StdCtrls unit: labels, edits, memo, buttons, check and radio buttons, group box, combo and list boxes, scroll bar.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TTextLayout { tlTop, tlCenter, tlBottom }
	public enum TEditCharCase { ecNormal, ecUpperCase, ecLowerCase }
	public enum TCheckBoxState { cbUnchecked, cbChecked, cbGrayed }
	public enum TLeftRight { taLeftJustify, taRightJustify }
	public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }
	public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed, lbOwnerDrawVariable, lbVirtual, lbVirtualOwnerDraw }
	public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }
	public enum TScrollBarKind { sbHorizontal, sbVertical }
	public enum TScrollCode { scLineUp, scLineDown, scPageUp, scPageDown, scPosition, scTrack, scTop, scBottom, scEndScroll }
	[Flags]
	public enum TOwnerDrawState
	{
		odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16, odDefault = 32, odHotLight = 64, odInactive = 128,
		odNoAccel = 256, odNoFocusRect = 512, odReserved1 = 1024, odReserved2 = 2048, odComboBoxEdit = 4096, Selected = odSelected
	}

	public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);
	public delegate void TMeasureItemEvent(TWinControl Control, int Index, ref int Height);
	public delegate void TScrollEvent(object Sender, TScrollCode ScrollCode, ref int ScrollPos);

	public class TCustomLabel : TGraphicControl
	{
		public TCustomLabel(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csOpaque | TControlStyle.csReplicatable;
			FWidth = 65;
			FHeight = 17;
			AutoSize = true;
		}

		public TAlignment Alignment { get; set; }
		public TTextLayout Layout { get; set; }
		public bool WordWrap { get; set; }
		public bool ShowAccelChar { get; set; } = true;
		public bool Transparent
		{
			get { return (ControlStyle & TControlStyle.csOpaque) == 0; }
			set { if (value) ControlStyle &= ~TControlStyle.csOpaque; else ControlStyle |= TControlStyle.csOpaque; Invalidate(); }
		}
		/// <summary>
		/// FocusControl is only stored; unlike a VCL label, pressing the caption's accelerator key
		/// does not focus this control.
		/// </summary>
		public TWinControl FocusControl { get; set; }

		internal override void SetText(string Value)
		{
			base.SetText(Value);
			AdjustBounds();
		}

		protected internal override void SetAutoSize(bool Value)
		{
			base.SetAutoSize(Value);
			AdjustBounds();
		}

		internal override void FontChanged()
		{
			base.FontChanged();
			AdjustBounds();
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			AdjustBounds();
		}

		public override void AdjustBounds()
		{
			// A word-wrapping auto-sized label keeps its size in this stub, whereas the VCL still
			// fits its height to the wrapped text.
			if (!AutoSize || WordWrap || (ComponentState & TComponentState.csLoading) != 0)
				return;
			Size s = WF.TextRenderer.MeasureText(Caption.Length > 0 ? Caption : " ", Font.ToFont());
			SetBounds(Left, Top, s.Width, s.Height);
		}

		protected new virtual void Paint()
		{
			Graphics g = Canvas.Graphics;
			if (!Transparent)
				using (SolidBrush b = new SolidBrush(Borland.Vcl.Units.Graphics.ToColor(Color)))
					g.FillRectangle(b, 0, 0, Width, Height);
			WF.TextFormatFlags f = WordWrap ? WF.TextFormatFlags.WordBreak : WF.TextFormatFlags.SingleLine;
			f |= Alignment == TAlignment.taCenter ? WF.TextFormatFlags.HorizontalCenter : Alignment == TAlignment.taRightJustify ? WF.TextFormatFlags.Right : WF.TextFormatFlags.Left;
			f |= Layout == TTextLayout.tlCenter ? WF.TextFormatFlags.VerticalCenter : Layout == TTextLayout.tlBottom ? WF.TextFormatFlags.Bottom : WF.TextFormatFlags.Top;
			if (!ShowAccelChar)
				f |= WF.TextFormatFlags.NoPrefix;
			WF.TextRenderer.DrawText(g, Caption, Font.ToFont(), new Rectangle(0, 0, Width, Height), Enabled ? Borland.Vcl.Units.Graphics.ToColor(Font.Color) : SystemColors.GrayText, f);
		}
		protected new virtual void Resize() { base.Resize(); }
		internal override void DoPaint() { Paint(); }
		internal override void DoResize() { Resize(); }
	}

	public class TLabel : TCustomLabel
	{
		public TLabel(Component AOwner) : base(AOwner) { }
	}

	// Items of a list or combo box as strings with objects, kept in the box's own item collection.
	class TItemStrings : TStrings
	{
		internal class Item
		{
			public string S;
			public object O;
			public override string ToString() { return S; }
		}

		IList FList;
		public TItemStrings(IList List) { FList = List; }

		protected internal override int GetCount() { return FList.Count; }
		protected internal override string Get(int Index) { return ((Item)FList[Index]).S; }
		protected internal override void Put(int Index, string S) { Item i = (Item)FList[Index]; FList[Index] = new Item { S = S, O = i.O }; }
		protected internal override object GetObject(int Index) { return ((Item)FList[Index]).O; }
		protected internal override void PutObject(int Index, object AObject) { ((Item)FList[Index]).O = AObject; }
		public override void Insert(int Index, string S) { FList.Insert(Index, new Item { S = S ?? "" }); }
		public override int AddObject(string S, object AObject) { return FList.Add(new Item { S = S ?? "", O = AObject }); }
		public override void InsertObject(int Index, string S, object AObject) { FList.Insert(Index, new Item { S = S ?? "", O = AObject }); }
		public override void Delete(int Index) { FList.RemoveAt(Index); }
		public override void Clear() { FList.Clear(); }
	}

	// Lines of a text box.
	class TLineStrings : TStrings
	{
		WF.TextBoxBase FBox;
		public TLineStrings(WF.TextBoxBase Box) { FBox = Box; }

		string[] Lines
		{
			get { string t = FBox.Text; if (t.Length == 0) return new string[0]; if (t.EndsWith("\r\n")) t = t.Substring(0, t.Length - 2); return t.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); }
			set { FBox.Text = string.Join("\r\n", value); }
		}

		protected internal override int GetCount() { return Lines.Length; }
		protected internal override string Get(int Index) { return Lines[Index]; }
		protected internal override void Put(int Index, string S) { string[] l = Lines; l[Index] = S; Lines = l; }
		public override void Insert(int Index, string S) { System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>(Lines); l.Insert(Index, S ?? ""); Lines = l.ToArray(); }
		public override void Delete(int Index) { System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>(Lines); l.RemoveAt(Index); Lines = l.ToArray(); }
		public override void Clear() { FBox.Text = ""; }
	}

	public class TCustomEdit : TWinControl
	{
		public TCustomEdit(Component AOwner) : base(AOwner)
		{
			FColor = TColor.clWindow;
			Box.BackColor = SystemColors.Window;
			TabStop = true;
			Box.TextChanged += delegate { Change(); };
		}

		internal WF.TextBoxBase Box { get { return (WF.TextBoxBase)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.TextBox(); }

		public TNotifyEvent OnChange { get; set; }
		public bool AutoSelect { get; set; } = true;
		public bool HideSelection { get { return Box.HideSelection; } set { Box.HideSelection = value; } }
		/// <summary>
		/// Zero maps to the Windows Forms default of 32767. Unlike the VCL, where zero means no
		/// limit, text stays capped at 32767 characters, and a limit of exactly 32767 reads back as
		/// zero.
		/// </summary>
		public int MaxLength { get { return Box.MaxLength == 32767 ? 0 : Box.MaxLength; } set { Box.MaxLength = value == 0 ? 32767 : value; } }
		public bool ReadOnly { get { return Box.ReadOnly; } set { Box.ReadOnly = value; } }
		public bool Modified { get { return Box.Modified; } set { Box.Modified = value; } }
		public TBorderStyle BorderStyle
		{
			get { return Box.BorderStyle == WF.BorderStyle.None ? TBorderStyle.bsNone : TBorderStyle.bsSingle; }
			set { Box.BorderStyle = value == TBorderStyle.bsNone ? WF.BorderStyle.None : WF.BorderStyle.Fixed3D; }
		}
		public TEditCharCase CharCase
		{
			get { WF.TextBox t = FWindow as WF.TextBox; return t == null ? TEditCharCase.ecNormal : (TEditCharCase)(int)t.CharacterCasing; }
			set { WF.TextBox t = FWindow as WF.TextBox; if (t != null) t.CharacterCasing = (WF.CharacterCasing)(int)value; }
		}
		public char PasswordChar
		{
			get { WF.TextBox t = FWindow as WF.TextBox; return t == null ? '\0' : t.PasswordChar; }
			set { WF.TextBox t = FWindow as WF.TextBox; if (t != null) t.PasswordChar = value; }
		}
		public int SelStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
		public int SelLength { get { return Box.SelectionLength; } set { Box.SelectionLength = value; } }
		public string SelText { get { return Box.SelectedText; } set { Box.SelectedText = value; } }

		public void SelectAll() { Box.SelectAll(); }
		public void Clear() { Box.Clear(); }
		public void ClearSelection() { Box.SelectedText = ""; }
		public void CopyToClipboard() { Box.Copy(); }
		public void Undo() { Box.Undo(); }

		protected internal virtual void Change()
		{
			if (OnChange != null)
				OnChange(this);
		}

		protected internal override void DoEnter()
		{
			if (AutoSelect && !(FWindow is WF.TextBox && ((WF.TextBox)FWindow).Multiline))
				Box.SelectAll();
			base.DoEnter();
		}
	}

	public class TEdit : TCustomEdit
	{
		public TEdit(Component AOwner) : base(AOwner) { SetBounds(0, 0, 121, 21); }
	}

	public class TCustomMemo : TCustomEdit
	{
		TStrings FLines;

		public TCustomMemo(Component AOwner) : base(AOwner)
		{
			WF.TextBox t = (WF.TextBox)FWindow;
			t.Multiline = true;
			t.AcceptsReturn = true;
			SetBounds(0, 0, 185, 89);
			FLines = new TLineStrings(Box);
		}

		public TStrings Lines { get { return FLines; } set { FLines.Assign(value); } }
		public bool WordWrap { get { return Box.WordWrap; } set { Box.WordWrap = value; } }
		public TScrollStyle ScrollBars { get { return (TScrollStyle)(int)((WF.TextBox)FWindow).ScrollBars; } set { ((WF.TextBox)FWindow).ScrollBars = (WF.ScrollBars)(int)value; } }
		/// <summary>
		/// Alignment is only stored; the memo text stays left-aligned, unlike the VCL memo.
		/// </summary>
		public TAlignment Alignment { get; set; }
	}

	public class TMemo : TCustomMemo
	{
		public TMemo(Component AOwner) : base(AOwner) { }
	}

	public class TButtonControl : TWinControl
	{
		public TButtonControl(Component AOwner) : base(AOwner)
		{
			TabStop = true;
		}

		/// <summary>
		/// WordWrap is only stored and does not wrap the caption as it does in the VCL.
		/// </summary>
		public bool WordWrap { get; set; }
	}

	public class TButton : TButtonControl
	{
		public TButton(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 75, 25);
			FWindow.Click += delegate { Click(); };
		}

		protected internal override WF.Control MakeWindow() { return new WF.Button { UseVisualStyleBackColor = true }; }

		public TModalResult ModalResult { get; set; }
		/// <summary>
		/// Default and Cancel are only stored; Enter and Esc do not click this button as they do in
		/// the VCL.
		/// </summary>
		public bool Default { get; set; }
		public bool Cancel { get; set; }

		protected internal override void Click()
		{
			if (ModalResult != TModalResult.mrNone)
				for (TWinControl p = Parent; p != null; p = p.Parent)
					if (p is TCustomForm)
					{
						((TCustomForm)p).ModalResult = ModalResult;
						break;
					}
			base.Click();
		}
	}

	public class TCustomCheckBox : TButtonControl
	{
		bool FSetting;

		public TCustomCheckBox(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 97, 17);
			Check.CheckStateChanged += delegate { if (!FSetting) Click(); };
		}

		WF.CheckBox Check { get { return (WF.CheckBox)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.CheckBox(); }

		public TLeftRight Alignment
		{
			get { return Check.CheckAlign == ContentAlignment.MiddleRight ? TLeftRight.taLeftJustify : TLeftRight.taRightJustify; }
			set { Check.CheckAlign = value == TLeftRight.taLeftJustify ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
		}
		public bool Checked { get { return Check.Checked; } set { State = value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked; } }
		public TCheckBoxState State
		{
			get { return Check.CheckState == WF.CheckState.Checked ? TCheckBoxState.cbChecked : Check.CheckState == WF.CheckState.Indeterminate ? TCheckBoxState.cbGrayed : TCheckBoxState.cbUnchecked; }
			set { Check.CheckState = value == TCheckBoxState.cbChecked ? WF.CheckState.Checked : value == TCheckBoxState.cbGrayed ? WF.CheckState.Indeterminate : WF.CheckState.Unchecked; }
		}
	}

	public class TCheckBox : TCustomCheckBox
	{
		public TCheckBox(Component AOwner) : base(AOwner) { }
	}

	public class TRadioButton : TButtonControl
	{
		public TRadioButton(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 113, 17);
			Radio.CheckedChanged += delegate { if (Radio.Checked) Click(); };
		}

		WF.RadioButton Radio { get { return (WF.RadioButton)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.RadioButton(); }

		public bool Checked { get { return Radio.Checked; } set { Radio.Checked = value; } }
		public TLeftRight Alignment
		{
			get { return Radio.CheckAlign == ContentAlignment.MiddleRight ? TLeftRight.taLeftJustify : TLeftRight.taRightJustify; }
			set { Radio.CheckAlign = value == TLeftRight.taLeftJustify ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
		}
	}

	public class TCustomGroupBox : TCustomControl
	{
		public TCustomGroupBox(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csAcceptsControls;
			SetBounds(0, 0, 185, 105);
		}

		protected internal override WF.Control MakeWindow() { return new WF.GroupBox(); }
	}

	public class TGroupBox : TCustomGroupBox
	{
		public TGroupBox(Component AOwner) : base(AOwner) { }
	}

	public class TCustomListBox : TWinControl
	{
		TStrings FItems;
		TListBoxStyle FStyle;
		internal TWindowCanvas FCanvas;

		public TCustomListBox(Component AOwner) : base(AOwner)
		{
			FCanvas = new TWindowCanvas(this);
			FColor = TColor.clWindow;
			List.BackColor = SystemColors.Window;
			List.IntegralHeight = false;
			SetBounds(0, 0, 121, 97);
			TabStop = true;
			FItems = new TItemStrings(List.Items);
			List.DrawItem += ListDrawItem;
			List.MeasureItem += ListMeasureItem;
			List.SelectedIndexChanged += delegate { if (!FSetting && !((TListWindow)List).FInMouse && WF.Control.MouseButtons == WF.MouseButtons.None) Click(); };
			List.MouseUp += delegate (object s, WF.MouseEventArgs e) { if (e.Button == WF.MouseButtons.Left && List.IndexFromPoint(e.X, e.Y) != WF.ListBox.NoMatches) Click(); };
			List.ClientSizeChanged += delegate { SetColumnWidth(); };
		}

		bool FSetting;

		internal WF.ListBox List { get { return (WF.ListBox)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new TListWindow(); }
		internal override bool OwnMouseClicks { get { return false; } }

		// A selection made with the mouse counts as one click, raised when the button is released.
		class TListWindow : WF.ListBox
		{
			internal bool FInMouse;

			protected override void WndProc(ref WF.Message m)
			{
				FInMouse = m.Msg >= 0x201 && m.Msg <= 0x203;
				try { base.WndProc(ref m); }
				finally { FInMouse = false; }
			}
		}

		public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
		public TCanvas Canvas { get { return FCanvas.Get(); } }
		public int ItemIndex { get { HandleNeeded(); return List.SelectedIndex; } set { HandleNeeded(); FSetting = true; try { List.SelectedIndex = value < List.Items.Count ? value : -1; } finally { FSetting = false; } } }
		public int Count { get { return List.Items.Count; } }
		public int TopIndex { get { return List.TopIndex; } set { List.TopIndex = value; } }
		public int ItemHeight { get { return List.ItemHeight; } set { if (value > 0) List.ItemHeight = value; } }
		public bool IntegralHeight { get { return List.IntegralHeight; } set { List.IntegralHeight = value; } }
		public bool Sorted { get { return List.Sorted; } set { List.Sorted = value; } }
		public bool MultiSelect { get { return List.SelectionMode == WF.SelectionMode.MultiExtended; } set { List.SelectionMode = value ? WF.SelectionMode.MultiExtended : WF.SelectionMode.One; } }
		public int SelCount { get { return List.SelectedIndices.Count; } }
		int FColumns;
		public int Columns { get { return FColumns; } set { FColumns = value; List.MultiColumn = value > 0; SetColumnWidth(); } }
		void SetColumnWidth() { if (FColumns > 0) List.ColumnWidth = Math.Max(List.ClientSize.Width / FColumns, 1); }
		public TBorderStyle BorderStyle
		{
			get { return List.BorderStyle == WF.BorderStyle.None ? TBorderStyle.bsNone : TBorderStyle.bsSingle; }
			set { List.BorderStyle = value == TBorderStyle.bsNone ? WF.BorderStyle.None : WF.BorderStyle.Fixed3D; }
		}
		public TListBoxStyle Style
		{
			get { return FStyle; }
			set
			{
				FStyle = value;
				// lbVirtual and lbVirtualOwnerDraw only pick a draw mode here. Items still come
				// from Items, with none of the data events a VCL virtual list box uses.
				List.DrawMode = value == TListBoxStyle.lbOwnerDrawFixed || value == TListBoxStyle.lbVirtualOwnerDraw ? WF.DrawMode.OwnerDrawFixed : value == TListBoxStyle.lbOwnerDrawVariable ? WF.DrawMode.OwnerDrawVariable : WF.DrawMode.Normal;
			}
		}
		public TDrawItemEvent OnDrawItem { get; set; }
		public TMeasureItemEvent OnMeasureItem { get; set; }

		public bool get_Selected(int Index) { return List.GetSelected(Index); }
		public void set_Selected(int Index, bool Value) { List.SetSelected(Index, Value); }
		public int ItemAtPos(TPoint Pos, bool Existing)
		{
			int i = List.IndexFromPoint(Pos.X, Pos.Y);
			return i == WF.ListBox.NoMatches ? (Existing ? -1 : List.Items.Count) : i;
		}
		public void Clear() { FItems.Clear(); }
		public void SelectAll() { for (int i = 0; i < List.Items.Count; i++) List.SetSelected(i, true); }
		public void ClearSelection() { List.ClearSelected(); }

		void ListMeasureItem(object sender, WF.MeasureItemEventArgs e)
		{
			int h = ItemHeight;
			MeasureItem(e.Index, ref h);
			e.ItemHeight = h;
		}

		protected internal virtual void MeasureItem(int Index, ref int Height)
		{
			if (OnMeasureItem != null)
				OnMeasureItem(this, Index, ref Height);
		}

		void ListDrawItem(object sender, WF.DrawItemEventArgs e)
		{
			if (e.Index < 0)
				return;
			FCanvas.Begin(e.Graphics);
			FCanvas.Font.Assign(Font);
			FCanvas.Brush.Color = (e.State & WF.DrawItemState.Selected) != 0 ? TColor.clHighlight : Color;
			FCanvas.Font.Color = (e.State & WF.DrawItemState.Selected) != 0 ? TColor.clHighlightText : Font.Color;
			Rectangle r = e.Bounds;
			DrawItem(e.Index, new TRect(r.Left, r.Top, r.Right, r.Bottom), OwnerDrawState(e.State));
			FCanvas.Release();
		}

		internal static TOwnerDrawState OwnerDrawState(WF.DrawItemState s)
		{
			TOwnerDrawState r = 0;
			if ((s & WF.DrawItemState.Selected) != 0) r |= TOwnerDrawState.odSelected;
			if ((s & WF.DrawItemState.Grayed) != 0) r |= TOwnerDrawState.odGrayed;
			if ((s & WF.DrawItemState.Disabled) != 0) r |= TOwnerDrawState.odDisabled;
			if ((s & WF.DrawItemState.Checked) != 0) r |= TOwnerDrawState.odChecked;
			if ((s & WF.DrawItemState.Focus) != 0) r |= TOwnerDrawState.odFocused;
			if ((s & WF.DrawItemState.Default) != 0) r |= TOwnerDrawState.odDefault;
			if ((s & WF.DrawItemState.HotLight) != 0) r |= TOwnerDrawState.odHotLight;
			if ((s & WF.DrawItemState.ComboBoxEdit) != 0) r |= TOwnerDrawState.odComboBoxEdit;
			return r;
		}

		internal static void DefaultDrawItem(TCanvas Canvas, TRect Rect, string Text)
		{
			Rectangle r = new Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
			using (SolidBrush b = new SolidBrush(Borland.Vcl.Units.Graphics.ToColor(Canvas.Brush.Color)))
				Canvas.Graphics.FillRectangle(b, r);
			WF.TextRenderer.DrawText(Canvas.Graphics, Text, Canvas.Font.ToFont(), r, Borland.Vcl.Units.Graphics.ToColor(Canvas.Font.Color), WF.TextFormatFlags.VerticalCenter | WF.TextFormatFlags.SingleLine);
		}

		protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			if (OnDrawItem != null)
			{
				OnDrawItem(this, Index, Rect, State);
				return;
			}
			DefaultDrawItem(FCanvas, Rect, Index < FItems.Count ? FItems.Get(Index) : "");
		}
	}

	public class TListBox : TCustomListBox
	{
		public TListBox(Component AOwner) : base(AOwner) { }
	}

	public class TCustomCombo : TWinControl
	{
		internal TWindowCanvas FCanvas;

		public TCustomCombo(Component AOwner) : base(AOwner)
		{
			FCanvas = new TWindowCanvas(this);
		}

		public TCanvas Canvas { get { return FCanvas.Get(); } }
	}

	public class TCustomComboBox : TCustomCombo
	{
		TStrings FItems;
		TComboBoxStyle FStyle;
		int FDropDownCount = 8;

		public TCustomComboBox(Component AOwner) : base(AOwner)
		{
			FColor = TColor.clWindow;
			Combo.BackColor = SystemColors.Window;
			SetBounds(0, 0, 145, 21);
			TabStop = true;
			FItems = new TItemStrings(Combo.Items);
			Combo.DrawItem += ComboDrawItem;
			Combo.MeasureItem += ComboMeasureItem;
			Combo.SelectedIndexChanged += delegate { if (!FSetting) { Change(); Click(); } };
			Combo.TextUpdate += delegate { Change(); };
			Combo.DropDown += delegate { DropDown(); Combo.BeginInvoke((Action)delegate { if (!Combo.Focused) Combo.DroppedDown = false; }); };
			Combo.DropDownClosed += delegate { CloseUp(); };
		}

		internal WF.ComboBox Combo { get { return (WF.ComboBox)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.ComboBox(); }
		internal override bool OwnMouseClicks { get { return false; } }

		public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
		bool FSetting;
		public int ItemIndex { get { HandleNeeded(); return Combo.SelectedIndex; } set { HandleNeeded(); FSetting = true; try { Combo.SelectedIndex = value < Combo.Items.Count ? value : -1; } finally { FSetting = false; } } }
		public int ItemHeight { get { return Combo.ItemHeight; } set { if (value > 0) Combo.ItemHeight = value; } }
		public int MaxLength { get { return Combo.MaxLength; } set { Combo.MaxLength = value; } }
		public bool Sorted { get { return Combo.Sorted; } set { Combo.Sorted = value; } }
		public bool DroppedDown { get { return Combo.DroppedDown; } set { Combo.DroppedDown = value; } }
		public int SelStart { get { return Combo.SelectionStart; } set { Combo.SelectionStart = value; } }
		public int SelLength { get { return Combo.SelectionLength; } set { Combo.SelectionLength = value; } }
		public string SelText { get { return Combo.SelectedText; } set { Combo.SelectedText = value; } }
		/// <summary>
		/// CharCase is only stored; the combo text is not converted to upper or lower case as in
		/// the VCL.
		/// </summary>
		public TEditCharCase CharCase { get; set; }
		public int DropDownCount { get { return FDropDownCount; } set { SetDropDownCount(value); } }
		public TComboBoxStyle Style
		{
			get { return FStyle; }
			set
			{
				FStyle = value;
				Combo.DropDownStyle = value == TComboBoxStyle.csDropDown ? WF.ComboBoxStyle.DropDown : value == TComboBoxStyle.csSimple ? WF.ComboBoxStyle.Simple : WF.ComboBoxStyle.DropDownList;
				Combo.DrawMode = value == TComboBoxStyle.csOwnerDrawFixed ? WF.DrawMode.OwnerDrawFixed : value == TComboBoxStyle.csOwnerDrawVariable ? WF.DrawMode.OwnerDrawVariable : WF.DrawMode.Normal;
			}
		}
		public TNotifyEvent OnChange { get; set; }
		public TNotifyEvent OnDropDown { get; set; }
		public TNotifyEvent OnCloseUp { get; set; }
		public TNotifyEvent OnSelect { get; set; }
		public TDrawItemEvent OnDrawItem { get; set; }
		public TMeasureItemEvent OnMeasureItem { get; set; }

		public void Clear() { FItems.Clear(); Combo.Text = ""; }
		public void SelectAll() { Combo.SelectAll(); }

		protected internal virtual void SetDropDownCount(int Value)
		{
			FDropDownCount = Value;
			if (Value > 0)
				Combo.MaxDropDownItems = Value;
		}

		protected internal virtual void Change()
		{
			if (OnChange != null)
				OnChange(this);
		}
		protected internal override void Click()
		{
			if (OnSelect != null)
				OnSelect(this);
			base.Click();
		}
		protected internal virtual void DropDown()
		{
			if (OnDropDown != null)
				OnDropDown(this);
		}
		protected internal virtual void CloseUp()
		{
			if (OnCloseUp != null)
				OnCloseUp(this);
		}

		void ComboMeasureItem(object sender, WF.MeasureItemEventArgs e)
		{
			int h = ItemHeight;
			MeasureItem(e.Index, ref h);
			e.ItemHeight = h;
		}

		protected internal virtual void MeasureItem(int Index, ref int Height)
		{
			if (OnMeasureItem != null)
				OnMeasureItem(this, Index, ref Height);
		}

		int FDrawIndex;
		TRect FDrawRect;
		TOwnerDrawState FDrawState;

		void ComboDrawItem(object sender, WF.DrawItemEventArgs e)
		{
			FCanvas.Begin(e.Graphics);
			FCanvas.Font.Assign(Font);
			FCanvas.Brush.Color = (e.State & WF.DrawItemState.Selected) != 0 ? TColor.clHighlight : Color;
			FCanvas.Font.Color = (e.State & WF.DrawItemState.Selected) != 0 ? TColor.clHighlightText : Font.Color;
			Rectangle r = e.Bounds;
			FDrawIndex = e.Index;
			FDrawRect = new TRect(r.Left, r.Top, r.Right, r.Bottom);
			FDrawState = TCustomListBox.OwnerDrawState(e.State);
			TWMDrawItem m = new TWMDrawItem();
			m.Msg = CN_DRAWITEM;
			m.DrawItemStruct.itemID = e.Index;
			m.DrawItemStruct.itemState = (int)FDrawState;
			m.DrawItemStruct.rcItem = FDrawRect;
			Send(CN_DRAWITEM, ref m);
			FCanvas.Release();
		}

		[Borland.Delphi.MessageMethod(CN_DRAWITEM)]
		public virtual void CNDrawItem(ref TWMDrawItem Message)
		{
			if (FDrawIndex >= 0)
				DrawItem(FDrawIndex, FDrawRect, FDrawState);
			else
				FCanvas.FillRect(FDrawRect);
		}

		protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			if (OnDrawItem != null)
			{
				OnDrawItem(this, Index, Rect, State);
				return;
			}
			TCustomListBox.DefaultDrawItem(FCanvas, Rect, Index >= 0 && Index < FItems.Count ? FItems.Get(Index) : "");
		}
	}

	public class TComboBox : TCustomComboBox
	{
		public TComboBox(Component AOwner) : base(AOwner) { }
	}

	public class TScrollBar : TWinControl
	{
		TScrollBarKind FKind;
		int FPageSize;

		public TScrollBar(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 121, 17);
			HookBar();
		}

		WF.ScrollBar Bar { get { return (WF.ScrollBar)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.HScrollBar(); }

		void HookBar()
		{
			Bar.Scroll += BarScroll;
		}

		void BarScroll(object sender, WF.ScrollEventArgs e)
		{
			int pos = e.NewValue;
			Scroll((TScrollCode)(int)e.Type, ref pos);
			e.NewValue = Math.Max(Min, Math.Min(pos, Max));
		}

		public TScrollBarKind Kind
		{
			get { return FKind; }
			set
			{
				if (FKind == value)
					return;
				FKind = value;
				WF.ScrollBar old = Bar;
				WF.ScrollBar bar = value == TScrollBarKind.sbVertical ? (WF.ScrollBar)new WF.VScrollBar() : new WF.HScrollBar();
				bar.Minimum = old.Minimum;
				bar.Maximum = old.Maximum;
				bar.Value = old.Value;
				bar.LargeChange = old.LargeChange;
				bar.SmallChange = old.SmallChange;
				bar.Bounds = new Rectangle(old.Left, old.Top, old.Height, old.Width);
				bar.Visible = old.Visible;
				WF.Control p = old.Parent;
				old.Parent = null;
				FWindow = bar;
				bar.Tag = this;
				bar.Parent = p;
				HookBar();
				old.Dispose();
			}
		}
		public int Min { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
		public int Max { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
		public int Position
		{
			get { return Bar.Value; }
			set { int v = Math.Max(Bar.Minimum, Math.Min(value, Bar.Maximum)); if (Bar.Value != v) { Bar.Value = v; Change(); } }
		}
		public int SmallChange { get { return Bar.SmallChange; } set { Bar.SmallChange = value; } }
		public int LargeChange { get { return Bar.LargeChange; } set { Bar.LargeChange = value; } }
		public int PageSize
		{
			get { return FPageSize; }
			// Setting PageSize here overwrites LargeChange, which the VCL keeps as a separate
			// property.
			set { FPageSize = value; Bar.LargeChange = Math.Max(value, 1); }
		}
		public TNotifyEvent OnChange { get; set; }
		public TScrollEvent OnScroll { get; set; }

		public void SetParams(int APosition, int AMin, int AMax)
		{
			Min = AMin;
			Max = AMax;
			Position = APosition;
		}

		protected internal virtual void Change()
		{
			if (OnChange != null)
				OnChange(this);
		}

		protected internal virtual void Scroll(TScrollCode ScrollCode, ref int ScrollPos)
		{
			if (OnScroll != null)
				OnScroll(this, ScrollCode, ref ScrollPos);
			// Change runs for every scroll code except scEndScroll, even when the position stays
			// the same. It also runs before the bar takes the new value, so OnChange still reads
			// the old Position. The VCL calls Change only after the position actually changes.
			if (ScrollCode != TScrollCode.scEndScroll)
				Change();
		}
	}
}
