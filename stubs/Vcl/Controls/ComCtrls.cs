// Stands in for the ComCtrls and ToolWin units: track bar, up-down, page control and tab sheets, tree view, tool bar and tool buttons, status bar, cool bar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TTrackBarOrientation { trHorizontal, trVertical }
	public enum TTickStyle { tsNone, tsAuto, tsManual }
	public enum TUDBtnType { btNext, btPrev }
	public enum TUDOrientation { udHorizontal, udVertical }
	public enum TToolButtonStyle { tbsButton, tbsCheck, tbsDropDown, tbsSeparator, tbsDivider }
	public enum TGradientDirection { gdHorizontal, gdVertical }
	public enum TTBDrawingStyle { dsNormal, dsGradient }

	public delegate void TUDClickEvent(object Sender, TUDBtnType Button);
	public delegate void TUDChangingEvent(object Sender, ref bool AllowChange);
	public delegate void TTabChangingEvent(object Sender, ref bool AllowChange);
	public delegate void TTVChangedEvent(object Sender, TTreeNode Node);
	public delegate void TTVChangingEvent(object Sender, TTreeNode Node, ref bool AllowChange);

	public class TTrackBar : TWinControl
	{
		public TTrackBar(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 150, 45);
			TabStop = true;
			Bar.ValueChanged += delegate { Changed(); };
		}

		WF.TrackBar Bar { get { return (WF.TrackBar)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.TrackBar { AutoSize = false, TickStyle = WF.TickStyle.BottomRight }; }

		public int Min { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
		public int Max { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
		public int Position { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(value, Bar.Maximum)); } }
		public int PageSize { get { return Bar.LargeChange; } set { Bar.LargeChange = value; } }
		public int SelStart { get; set; }
		public TTrackBarOrientation Orientation
		{
			get { return Bar.Orientation == WF.Orientation.Vertical ? TTrackBarOrientation.trVertical : TTrackBarOrientation.trHorizontal; }
			set { Bar.Orientation = value == TTrackBarOrientation.trVertical ? WF.Orientation.Vertical : WF.Orientation.Horizontal; }
		}
		/// <summary>
		/// tsManual is treated as tsAuto and the getter never returns it, unlike the VCL, where it
		/// draws only the end ticks and those added with SetTick.
		/// </summary>
		public TTickStyle TickStyle { get { return Bar.TickStyle == WF.TickStyle.None ? TTickStyle.tsNone : TTickStyle.tsAuto; } set { Bar.TickStyle = value == TTickStyle.tsNone ? WF.TickStyle.None : WF.TickStyle.BottomRight; } }
		public TNotifyEvent OnChange { get; set; }

		protected internal virtual void Changed()
		{
			if (OnChange != null)
				OnChange(this);
		}
	}

	public class TCustomUpDown : TWinControl
	{
		int FMin, FMax = 100, FPosition, FIncrement = 1;
		TWinControl FAssociate;

		public TCustomUpDown(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 17, 21);
			Bar.Minimum = 0;
			Bar.Maximum = 2;
			Bar.LargeChange = 1;
			Bar.Value = 1;
			Bar.Scroll += BarScroll;
		}

		WF.ScrollBar Bar { get { return (WF.ScrollBar)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.VScrollBar(); }

		void BarScroll(object sender, WF.ScrollEventArgs e)
		{
			if (e.Type == WF.ScrollEventType.SmallDecrement)
				Click(TUDBtnType.btNext);
			else if (e.Type == WF.ScrollEventType.SmallIncrement)
				Click(TUDBtnType.btPrev);
			e.NewValue = 1;
		}

		public int Min { get { return FMin; } set { FMin = value; } }
		public int Max { get { return FMax; } set { FMax = value; } }
		public int Increment { get { return FIncrement; } set { FIncrement = value; } }
		public int Position { get { return FPosition; } set { FPosition = Math.Max(FMin, Math.Min(value, FMax)); } }
		public bool Wrap { get; set; }
		/// <summary>
		/// Orientation is only stored: the arrows are always a vertical scroll bar, whereas the VCL
		/// lays them side by side for udHorizontal.
		/// </summary>
		public TUDOrientation Orientation { get; set; } = TUDOrientation.udVertical;
		public TWinControl Associate
		{
			get { return FAssociate; }
			set
			{
				FAssociate = value;
				if (value != null && value.Parent != null)
				{
					Parent = value.Parent;
					SetBounds(value.Left + value.Width, value.Top, Width, value.Height);
				}
			}
		}
		public new TUDClickEvent OnClick { get; set; }
		public TUDChangingEvent OnChanging { get; set; }

		protected internal virtual void Click(TUDBtnType Button)
		{
			bool allow = true;
			if (OnChanging != null)
				OnChanging(this, ref allow);
			if (!allow)
				return;
			int p = FPosition + (Button == TUDBtnType.btNext ? FIncrement : -FIncrement);
			if (p > FMax)
				p = Wrap ? FMin : FMax;
			if (p < FMin)
				p = Wrap ? FMax : FMin;
			FPosition = p;
			if (FAssociate != null && !(FAssociate is TCustomEdit && OnClick != null))
				FAssociate.Text = FPosition.ToString();
			if (OnClick != null)
				OnClick(this, Button);
		}
	}

	public class TUpDown : TCustomUpDown
	{
		public TUpDown(Component AOwner) : base(AOwner) { }
	}

	public class TTabSheet : TWinControl
	{
		public TTabSheet(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csAcceptsControls;
			FWindow.VisibleChanged += delegate { if (FWindow.Visible && OnShow != null) OnShow(this); };
		}

		public TNotifyEvent OnShow { get; set; }

		protected internal override WF.Control MakeWindow() { return new WF.TabPage { UseVisualStyleBackColor = true }; }

		public TPageControl PageControl { get { return Parent as TPageControl; } set { Parent = value; } }
		public int PageIndex
		{
			get { TPageControl p = PageControl; return p == null ? -1 : p.Tabs.TabPages.IndexOf((WF.TabPage)FWindow); }
			set
			{
				TPageControl p = PageControl;
				if (p == null)
					return;
				WF.TabPage t = (WF.TabPage)FWindow;
				p.Tabs.TabPages.Remove(t);
				p.Tabs.TabPages.Insert(Math.Min(value, p.Tabs.TabPages.Count), t);
			}
		}
		public int TabIndex { get { return PageIndex; } }
		public int ImageIndex { get; set; } = -1;
	}

	public class TPageControl : TWinControl
	{
		public TPageControl(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 289, 193);
			TabStop = true;
			Tabs.Selecting += delegate (object s, WF.TabControlCancelEventArgs e) { bool allow = true; if (OnChanging != null) OnChanging(this, ref allow); e.Cancel = !allow; FSelecting = allow; };
			Tabs.SelectedIndexChanged += delegate { if (!FSetting && FSelecting) Change(); FSelecting = false; };
		}

		internal WF.TabControl Tabs { get { return (WF.TabControl)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.TabControl(); }

		public int PageCount { get { return Tabs.TabPages.Count; } }
		public TTabSheet get_Pages(int Index) { return (TTabSheet)Tabs.TabPages[Index].Tag; }
		bool FSetting, FSelecting;
		public TTabSheet ActivePage
		{
			get { return Tabs.SelectedTab == null ? null : (TTabSheet)Tabs.SelectedTab.Tag; }
			// A null page is ignored and the current tab stays selected, while the VCL leaves no
			// page active.
			set { if (value != null) ActivePageIndex = Tabs.TabPages.IndexOf((WF.TabPage)value.FWindow); }
		}
		public int ActivePageIndex { get { return Tabs.SelectedIndex; } set { FSetting = true; try { Tabs.SelectedIndex = value; } finally { FSetting = false; } } }
		/// <summary>
		/// Images and the sheets' ImageIndex are only stored; no tab images are drawn, unlike the
		/// VCL.
		/// </summary>
		public TCustomImageList Images { get; set; }
		public TNotifyEvent OnChange { get; set; }
		public TTabChangingEvent OnChanging { get; set; }

		protected internal virtual void Change()
		{
			if (OnChange != null)
				OnChange(this);
		}
	}

	public class TTreeNode
	{
		internal WF.TreeNode FNode;
		internal TTreeNodes FOwner;

		internal TTreeNode(TTreeNodes Owner, string Text)
		{
			FOwner = Owner;
			FNode = new WF.TreeNode(Text ?? "");
			FNode.Tag = this;
		}

		internal static TTreeNode Of(WF.TreeNode Node) { return Node == null ? null : (TTreeNode)Node.Tag; }

		public string Text { get { return FNode.Text; } set { FNode.Text = value ?? ""; } }
		public object Data { get; set; }
		/// <summary>
		/// ImageIndex, SelectedIndex and StateIndex are only stored; the tree draws no node images,
		/// unlike the VCL.
		/// </summary>
		public int ImageIndex { get; set; } = -1;
		public int SelectedIndex { get; set; } = -1;
		public int StateIndex { get; set; } = -1;
		public TTreeNode Parent { get { return Of(FNode.Parent); } }
		public TTreeNodes Owner { get { return FOwner; } }
		public int Count { get { return FNode.Nodes.Count; } }
		/// <summary>
		/// The setter does nothing, while in the VCL setting it shows an expand button on a node
		/// with no children yet.
		/// </summary>
		public bool HasChildren { get { return FNode.Nodes.Count > 0; } set { } }
		public int Index { get { return FNode.Index; } }
		public bool Selected
		{
			get { return FNode.TreeView != null && FNode.TreeView.SelectedNode == FNode; }
			// Setting false does nothing here; the VCL clears the selection when this node is the
			// selected one.
			set { if (value && FOwner.FView != null) FOwner.FView.Tree.SelectedNode = FNode; }
		}
		public TTreeNode get_Item(int Index) { return Of(FNode.Nodes[Index]); }
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TTreeNode this[int Index] { get { return get_Item(Index); } }

		public TTreeNode getFirstChild() { return FNode.Nodes.Count > 0 ? Of(FNode.Nodes[0]) : null; }
		public TTreeNode getNextSibling() { return Of(FNode.NextNode); }
		public TTreeNode GetNext()
		{
			if (FNode.Nodes.Count > 0)
				return Of(FNode.Nodes[0]);
			for (WF.TreeNode n = FNode; n != null; n = n.Parent)
				if (n.NextNode != null)
					return Of(n.NextNode);
			return null;
		}
		public void Delete() { FNode.Remove(); }
		public void DeleteChildren() { FNode.Nodes.Clear(); }
		public void BeginDrag(bool Immediate, int Threshold = -1) { FOwner.FView.BeginDrag(Immediate, Threshold); }
	}

	public class TTreeNodes
	{
		internal TCustomTreeView FView;

		internal TTreeNodes(TCustomTreeView View) { FView = View; }

		internal List<TTreeNode> All()
		{
			List<TTreeNode> l = new List<TTreeNode>();
			Collect(FView.Tree.Nodes, l);
			return l;
		}

		static void Collect(WF.TreeNodeCollection Nodes, List<TTreeNode> l)
		{
			foreach (WF.TreeNode n in Nodes)
			{
				l.Add(TTreeNode.Of(n));
				Collect(n.Nodes, l);
			}
		}

		public int Count { get { return All().Count; } }
		public TTreeNode get_Item(int Index) { return All()[Index]; }
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TTreeNode this[int Index] { get { return get_Item(Index); } }

		public TTreeNode GetFirstNode() { return FView.Tree.Nodes.Count > 0 ? TTreeNode.Of(FView.Tree.Nodes[0]) : null; }
		public TTreeNode Add(TTreeNode Sibling, string S)
		{
			TTreeNode n = new TTreeNode(this, S);
			if (Sibling != null && Sibling.FNode.Parent != null)
				Sibling.FNode.Parent.Nodes.Add(n.FNode);
			else
				FView.Tree.Nodes.Add(n.FNode);
			return n;
		}
		public TTreeNode AddObject(TTreeNode Sibling, string S, object Ptr) { TTreeNode n = Add(Sibling, S); n.Data = Ptr; return n; }
		public TTreeNode AddChild(TTreeNode Parent, string S)
		{
			if (Parent == null)
				return Add(null, S);
			TTreeNode n = new TTreeNode(this, S);
			Parent.FNode.Nodes.Add(n.FNode);
			return n;
		}
		public TTreeNode Insert(TTreeNode Sibling, string S)
		{
			if (Sibling == null)
				return Add(null, S);
			TTreeNode n = new TTreeNode(this, S);
			WF.TreeNodeCollection c = Sibling.FNode.Parent != null ? Sibling.FNode.Parent.Nodes : FView.Tree.Nodes;
			c.Insert(Sibling.FNode.Index, n.FNode);
			return n;
		}
		public void Delete(TTreeNode Node) { Node.Delete(); }
		public void Clear() { FView.Tree.Nodes.Clear(); }
		public void BeginUpdate() { FView.Tree.BeginUpdate(); }
		public void EndUpdate() { FView.Tree.EndUpdate(); }
	}

	public class TCustomTreeView : TWinControl
	{
		TTreeNodes FItems;

		public TCustomTreeView(Component AOwner) : base(AOwner)
		{
			FColor = TColor.clWindow;
			SetBounds(0, 0, 121, 97);
			TabStop = true;
			Tree.HideSelection = false;
			FItems = new TTreeNodes(this);
			Tree.AfterSelect += delegate (object s, WF.TreeViewEventArgs e) { Change(TTreeNode.Of(e.Node)); };
			Tree.BeforeSelect += delegate (object s, WF.TreeViewCancelEventArgs e) { bool allow = true; if (OnChanging != null) OnChanging(this, TTreeNode.Of(e.Node), ref allow); e.Cancel = !allow; };
		}

		internal WF.TreeView Tree { get { return (WF.TreeView)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new WF.TreeView(); }

		/// <summary>
		/// Assigning Items does nothing here; the VCL copies the given nodes.
		/// </summary>
		public TTreeNodes Items { get { return FItems; } set { } }
		public TTreeNode Selected { get { return TTreeNode.Of(Tree.SelectedNode); } set { Tree.SelectedNode = value == null ? null : value.FNode; } }
		public bool HideSelection { get { return Tree.HideSelection; } set { Tree.HideSelection = value; } }
		/// <summary>
		/// WinForms LabelEdit starts false, so ReadOnly reads true on a new tree here, whereas the
		/// VCL default is false.
		/// </summary>
		public bool ReadOnly { get { return !Tree.LabelEdit; } set { Tree.LabelEdit = !value; } }
		public bool ShowLines { get { return Tree.ShowLines; } set { Tree.ShowLines = value; } }
		public int Indent { get { return Tree.Indent; } set { Tree.Indent = value; } }
		public TCustomImageList Images { get; set; }
		public TTVChangedEvent OnChange { get; set; }
		public TTVChangingEvent OnChanging { get; set; }

		protected internal virtual void Change(TTreeNode Node)
		{
			if (OnChange != null)
				OnChange(this, Node);
		}
	}

	public class TTreeView : TCustomTreeView
	{
		public TTreeView(Component AOwner) : base(AOwner) { }
	}

	public class TToolWindow : TWinControl
	{
		public TToolWindow(Component AOwner) : base(AOwner) { }

	}

	public class TToolBar : TToolWindow
	{
		int FButtonWidth = 23, FButtonHeight = 22;
		TCustomImageList FImages;

		public TToolBar(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csAcceptsControls;
			SetBounds(0, 0, 150, 29);
			Align = TAlign.alTop;
		}

		protected internal override WF.Control MakeWindow() { TControlWindow w = new TControlWindow(); w.NoFocus(); return w; }

		public int ButtonWidth { get { return FButtonWidth; } set { FButtonWidth = value; ArrangeButtons(); } }
		public int ButtonHeight { get { return FButtonHeight; } set { FButtonHeight = value; ArrangeButtons(); } }
		public TCustomImageList Images { get { return FImages; } set { FImages = value; Invalidate(); } }
		public bool Flat { get; set; } = true;
		/// <summary>
		/// ShowCaptions and List are only stored: a button draws its image or, failing that, its
		/// caption, never both, unlike the VCL with ShowCaptions set.
		/// </summary>
		public bool ShowCaptions { get; set; }
		public bool List { get; set; }
		public bool Transparent { get; set; }
		public int Indent { get; set; }
		public TColor GradientStartColor { get; set; } = TColor.clWindow;
		public TColor GradientEndColor { get; set; } = TColor.clBtnFace;
		public TGradientDirection GradientDirection { get; set; } = TGradientDirection.gdVertical;
		/// <summary>
		/// The gradient colours, direction, DrawingStyle and HotTrackColor are only stored and
		/// never used in painting.
		/// </summary>
		public TTBDrawingStyle DrawingStyle { get; set; }
		public TColor HotTrackColor { get; set; } = (TColor)0xEFD3C6;

		public TToolButton get_Buttons(int Index)
		{
			foreach (TControl c in FControls)
				if (c is TToolButton && Index-- == 0)
					return (TToolButton)c;
			// An index past the last button gives null here; the VCL raises a list index error.
			return null;
		}

		bool FArranging;

		// Lines up the buttons and other controls from the left, in the order of their places.
		internal void ArrangeButtons()
		{
			if (FArranging)
				return;
			FArranging = true;
			try
			{
				List<TControl> all = new List<TControl>(FControls);
				all.AddRange(FWinControls);
				int x = Indent;
				foreach (TControl c in all.OrderBy(c => c.Left))
				{
					if (!c.Visible)
						continue;
					TToolButton b = c as TToolButton;
					if (b == null)
					{
						c.SetBounds(x, c.Top, c.Width, c.Height);
						x += c.Width;
						continue;
					}
					int w = b.Style == TToolButtonStyle.tbsSeparator || b.Style == TToolButtonStyle.tbsDivider ? b.FWidth : FButtonWidth + (b.Style == TToolButtonStyle.tbsDropDown ? 13 : 0);
					b.SetButtonBounds(x, 0, w, FButtonHeight);
					x += w;
				}
			}
			finally
			{
				FArranging = false;
			}
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			ArrangeButtons();
		}
	}

	public class TToolButton : TGraphicControl
	{
		bool FDown, FPressed, FMouseIn;
		TToolButtonStyle FStyle;

		public TToolButton(Component AOwner) : base(AOwner)
		{
			FControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption;
			FWidth = 23;
			FHeight = 22;
		}

		TToolBar ToolBar { get { return FParent as TToolBar; } }

		public TToolButtonStyle Style { get { return FStyle; } set { FStyle = value; if (value == TToolButtonStyle.tbsSeparator || value == TToolButtonStyle.tbsDivider) FWidth = 8; Arrange(); } }
		public int ImageIndex { get; set; } = -1;
		public bool Grouped { get; set; }
		public bool AllowAllUp { get; set; }
		public bool Indeterminate { get; set; }
		public bool Wrap { get; set; }
		public TPopupMenu DropdownMenu { get; set; }
		public bool Down
		{
			get { return FDown; }
			set
			{
				if (FDown == value)
					return;
				FDown = value;
				if (value && Grouped && ToolBar != null)
					foreach (TControl c in GroupMates())
						((TToolButton)c).SetDownQuiet(false);
				Invalidate();
			}
		}

		void SetDownQuiet(bool Value)
		{
			FDown = Value;
			Invalidate();
		}

		List<TControl> GroupMates()
		{
			List<TControl> l = new List<TControl>();
			List<TControl> all = ToolBar.FControls;
			int i = all.IndexOf(this);
			for (int j = i - 1; j >= 0 && all[j] is TToolButton && ((TToolButton)all[j]).Grouped && ((TToolButton)all[j]).Style == TToolButtonStyle.tbsCheck; j--)
				l.Add(all[j]);
			for (int j = i + 1; j < all.Count && all[j] is TToolButton && ((TToolButton)all[j]).Grouped && ((TToolButton)all[j]).Style == TToolButtonStyle.tbsCheck; j++)
				l.Add(all[j]);
			return l;
		}

		void Arrange()
		{
			if (ToolBar != null)
				ToolBar.ArrangeButtons();
		}

		internal void SetButtonBounds(int X, int Y, int W, int H) { base.SetBounds(X, Y, W, H); }

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			Arrange();
		}

		protected internal override void SetParent(TWinControl AParent)
		{
			base.SetParent(AParent);
			Arrange();
		}

		internal override void SetVisible(bool Value)
		{
			base.SetVisible(Value);
			Arrange();
		}

		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft && Enabled)
			{
				FPressed = true;
				Invalidate();
			}
			base.MouseDown(Button, Shift, X, Y);
		}

		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			FPressed = false;
			Invalidate();
			base.MouseUp(Button, Shift, X, Y);
		}

		public override void CMMouseEnter(ref TMessage Message)
		{
			base.CMMouseEnter(ref Message);
			FMouseIn = true;
			Invalidate();
		}

		public override void CMMouseLeave(ref TMessage Message)
		{
			base.CMMouseLeave(ref Message);
			FMouseIn = false;
			Invalidate();
		}

		public bool CheckMenuDropdown()
		{
			if (DropdownMenu == null)
				return false;
			TPoint p = ClientToScreen(new TPoint(0, Height));
			DropdownMenu.PopupComponent = this;
			DropdownMenu.Popup(p.X, p.Y);
			return true;
		}

		protected internal override void Click()
		{
			if (FStyle == TToolButtonStyle.tbsCheck)
			{
				if (!FDown)
					Down = true;
				else if (!Grouped || AllowAllUp)
					Down = false;
			}
			if (FStyle == TToolButtonStyle.tbsDropDown && OnClick == null && CheckMenuDropdown())
				return;
			base.Click();
		}

		protected internal override void Paint()
		{
			Graphics g = Canvas.Graphics;
			Rectangle r = new Rectangle(0, 0, Width, Height);
			if (FStyle == TToolButtonStyle.tbsSeparator || FStyle == TToolButtonStyle.tbsDivider)
			{
				if (FStyle == TToolButtonStyle.tbsDivider)
					WF.ControlPaint.DrawBorder3D(g, new Rectangle(Width / 2 - 1, 2, 2, Height - 4), WF.Border3DStyle.Etched, WF.Border3DSide.Left);
				return;
			}
			bool down = FPressed || FDown;
			if (FDown && !FPressed)
				using (SolidBrush b = new SolidBrush(SystemColors.ControlLightLight))
					g.FillRectangle(b, r);
			if (down)
				WF.ControlPaint.DrawBorder3D(g, r, WF.Border3DStyle.SunkenOuter);
			else if (FMouseIn && Enabled)
				WF.ControlPaint.DrawBorder3D(g, r, WF.Border3DStyle.RaisedInner);
			int off = down ? 1 : 0;
			TToolBar bar = ToolBar;
			TCustomImageList images = bar != null ? bar.Images : null;
			if (images != null && ImageIndex >= 0 && ImageIndex < images.FImages.Count)
			{
				Image img = images.FImages[ImageIndex];
				int bw = FStyle == TToolButtonStyle.tbsDropDown ? Width - 13 : Width;
				int x = (bw - img.Width) / 2 + off, y = (Height - img.Height) / 2 + off;
				if (Enabled)
					g.DrawImage(img, x, y, img.Width, img.Height);
				else
					WF.ControlPaint.DrawImageDisabled(g, img, x, y, System.Drawing.Color.Transparent);
			}
			else if (Caption.Length > 0)
				WF.TextRenderer.DrawText(g, Caption, Font.ToFont(), new Rectangle(off, off, Width, Height), Enabled ? SystemColors.ControlText : SystemColors.GrayText, WF.TextFormatFlags.HorizontalCenter | WF.TextFormatFlags.VerticalCenter);
			if (FStyle == TToolButtonStyle.tbsDropDown)
			{
				int ax = Width - 9, ay = Height / 2 - 1;
				g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(ax, ay), new Point(ax + 5, ay), new Point(ax + 2, ay + 3) });
			}
		}
	}

	public class TStatusBar : TWinControl
	{
		public TStatusBar(Component AOwner) : base(AOwner)
		{
			Align = TAlign.alBottom;
		}

		protected internal override WF.Control MakeWindow() { return new WF.StatusBar(); }

		public string SimpleText { get { return FWindow.Text; } set { FWindow.Text = value ?? ""; } }
		/// <summary>
		/// SimplePanel starts true and is only stored, unlike the VCL default of false; SimpleText
		/// is always the bar's own text since no panels exist.
		/// </summary>
		public bool SimplePanel { get; set; } = true;
	}

	public class TCoolBar : TToolWindow
	{
		public TCoolBar(Component AOwner) : base(AOwner)
		{
			FControlStyle |= TControlStyle.csAcceptsControls;
			Align = TAlign.alTop;
		}

	}
}
