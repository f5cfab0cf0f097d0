/*
 * An owner-drawn list box lets the user pick a point symbol: each item's index is cast to a
 * TRtPointSymbol and drawn through RtDrawing.DrawPointSymbol in the configured border colour, fill
 * colour and line width. A click copies ItemIndex into FPointSymbol, raises the single
 * OnValueChanged handler and passes the symbol to the property link. Setting Symbol from code
 * moves ItemIndex instead and raises neither the handler nor the link. CreateWnd fills the ten
 * items, Loaded asks the link to refresh, and Destroy frees it once. Most other members re-expose
 * list box properties and events unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace RtPointSymbolsList
{
	[Borland.Delphi.TUnitNameAttribute("RtPointSymbolsList")]
	public partial class TRtPointSymbolsList : Borland.Vcl.TCustomListBox
	{
		/// <summary>
		/// Keeps one static instance whose constructor stores the type handle of
		/// TRtPointSymbolsList in FInstanceTypeHandle.
		/// </summary>
		public class __n471e0aa2166ca48702d13512 : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static __n471e0aa2166ca48702d13512 __nb235c1e93c71e7796b98d39c = new __n471e0aa2166ca48702d13512();

			public __n471e0aa2166ca48702d13512()
			{
				FInstanceTypeHandle = typeof(TRtPointSymbolsList).TypeHandle;
			}
		}

		/// <summary>
		/// Created in the constructor with the property name "Symbol". Click, Loaded and Destroy
		/// all use it, so it must not be null when they run.
		/// </summary>
		internal RtPropertyLink.TRtPropertyLinks FLink;
		/// <summary>
		/// Set only after the first Destroy finishes, so a second Destroy call returns before
		/// freeing FLink again.
		/// </summary>
		internal bool Disposed_;
		/// <summary>
		/// Holds at most one handler, because the OnValueChanged add accessor overwrites it instead
		/// of combining delegates.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent mValueChanged;
		/// <summary>
		/// Both colours are ARGB integers that DrawItem passes straight to Color.FromArgb, so the
		/// alpha byte counts as well.
		/// </summary>
		internal System.Int32 FSymbolBorderColor;
		internal System.Int32 FSymbolFillColor;
		internal System.Single FSymbolBorderLineWidth;
		/// <summary>
		/// Follows ItemIndex after a click or a SetPointSymbol call, so its enum value is also the
		/// position of the item that shows it.
		/// </summary>
		internal RtDrawing.TRtPointSymbol FPointSymbol;
		/// <summary>
		/// Changes only the stored symbol and the selection. It never raises mValueChanged or calls
		/// FLink.SetLink, so listeners learn only of changes made by the user.
		/// </summary>
		internal void SetPointSymbol(RtDrawing.TRtPointSymbol Value)
		{
			// The symbol value doubles as the list index, so it is compared with ItemIndex; when
			// they already match only the stored symbol is taken.
			FPointSymbol = Value;
			if ((int) Value != ItemIndex)
			{
				ItemIndex = (int) Value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// This setter and the two below repaint only when the value really changes, so assigning
		/// the same value again costs no redraw.
		/// </summary>
		internal void SetSymbolBorderColor([RtGDI.TRtColor] System.Int32 Value)
		{
			if (FSymbolBorderColor != Value)
			{
				FSymbolBorderColor = Value;
				Invalidate();
			}
		}
		
		internal void SetSymbolFillColor([RtGDI.TRtColor] System.Int32 Value)
		{
			if (FSymbolFillColor != Value)
			{
				FSymbolFillColor = Value;
				Invalidate();
			}
		}
		
		internal void SetSymbolBorderLineWidth(System.Single Value)
		{
			if (FSymbolBorderLineWidth != Value)
			{
				FSymbolBorderLineWidth = Value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Paints one cell. It clears the cell to the control's Color, draws the symbol for this
		/// index with anti-aliasing, and adds a contrasting frame when the item is selected.
		/// </summary>
		protected internal override void DrawItem(System.Int32 Index, Borland.Vcl.TRect Rect, Borland.Vcl.TOwnerDrawState State)
		{
System.Int32 aHeight;
System.Int32 aWidth = default(System.Int32);
System.Drawing.Graphics g = default(System.Drawing.Graphics);
System.Drawing.Pen aPen = default(System.Drawing.Pen);
System.Drawing.SolidBrush aBrush = default(System.Drawing.SolidBrush);
System.Object aObject;
{
// For example, a cell from (0,0) to (20,20) gives aWidth 20 and aHeight 20. The symbol is centred
// at (9,9) with size 16, and a selection frame starts at (1,1) and is 18 by 18.
aWidth = Rect.Right - Rect.Left;
aHeight = Rect.Bottom - Rect.Top;
// Filling with the background first wipes the earlier symbol and any old selection frame, since
// every later step draws only on top of this.
Canvas.Brush.Color = Color;
Canvas.FillRect(Rect);
// GDI+ draws on the whole window handle, using the coordinates of the Rect that the list box
// supplied.
g = System.Drawing.Graphics.FromHwnd(new IntPtr(Handle));
aPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(FSymbolBorderColor));
aBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(FSymbolFillColor));
g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
aPen.Width = FSymbolBorderLineWidth;
// The symbol's size comes from the cell height only, so a cell narrower than it is tall can clip
// the symbol sideways.
RtDrawing.Units.RtDrawing.DrawPointSymbol(g, aPen, aBrush, (System.Single) (Rect.Left + (aWidth / 2.0) - 1), (System.Single) (Rect.Top + (aHeight / 2.0) - 1), aHeight - 4, (RtDrawing.TRtPointSymbol) Index);
// The pen is reused here. Dash style, colour, smoothing and width are all reset so the frame is a
// crisp solid line that stands out against the background Color.
if (((int) State & ((int) Borland.Vcl.TOwnerDrawState.odSelected)) != 0 & Index >= 0)
{
	aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
	aPen.Color = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.ContrastBackGround(Color));
	g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
	aPen.Width = 2;
	g.DrawRectangle(aPen, Rect.Left + 1, Rect.Top + 1, aWidth - 2, aHeight - 2);
}
// The pen, the brush and the Graphics are released on every call, because DrawItem creates new
// ones for each cell.
aObject = aPen;
SysUtils.FreeAndNil(ref aObject);
aObject = aBrush;
SysUtils.FreeAndNil(ref aObject);
aObject = g;
SysUtils.FreeAndNil(ref aObject);
}
}
		
		/// <summary>
		/// Cell sizes depend on the control's size, so the whole list is repainted after a resize.
		/// </summary>
		protected internal override void Resize()
		{
{
base.Resize();
Invalidate();
}
}
		
		/// <summary>
		/// base.Click runs first, and in VCL it raises OnClick, so OnClick handlers still see the
		/// previous Symbol. OnValueChanged and the link then get the new value.
		/// </summary>
		protected internal override void Click()
		{
			base.Click();
			FPointSymbol = (RtDrawing.TRtPointSymbol) ItemIndex;
			if (mValueChanged != null)
				mValueChanged(this);
			FLink.SetLink(FPointSymbol);
		}
		
		/// <summary>
		/// The item texts are never drawn, since DrawItem paints only symbols. What matters is the
		/// count of ten, which gives symbol indexes 0 through 9.
		/// </summary>
		protected internal override void CreateWnd()
		{
System.Int32 i;
{
base.CreateWnd();
// Items are added only when the list is empty, so a window that is created again does not end up
// with twenty items.
if (Items.Count == 0)
{
	for (i = 1; i <= 10; i++)
	{
		Items.Add("1");
	}
	// Selects index 5 only when nothing is selected yet, so a selection made before the window
	// existed is kept.
	if (ItemIndex < 0)
	{
		ItemIndex = 5;
	}
}
}
}
		
		/// <summary>
		/// Runs after the streamed properties are set, so the link is refreshed and checked against
		/// the loaded values.
		/// </summary>
		protected internal override void Loaded()
		{
{
base.Loaded();
FLink.Modified();
FLink.CheckLink();
}
}
		
		/// <summary>
		/// FLink is built before any property is set, because Click, Loaded and Destroy all use it.
		/// </summary>
		public TRtPointSymbolsList(System.ComponentModel.Component AOwner) : base(AOwner)
		{
{
RtPointSymbolsList.Units.RtPointSymbolsList.TestDemo();
FLink = new RtPropertyLink.TRtPropertyLinks(this, "Symbol");
// The list must be owner drawn with a fixed height, or the list box would never call DrawItem.
Style = TListBoxStyle.lbOwnerDrawFixed;
FSymbolBorderColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
FSymbolFillColor = RtGDI.Units.RtGDI.ColorToARGB("Gainsboro");
FSymbolBorderLineWidth = 1F;
// With five columns, a width of 104 and cells 20 high, a height of 44 shows the ten symbols as two
// rows of five.
Columns = 5;
ItemHeight = 20;
Width = 104;
Height = 44;
}
}
		
		/// <summary>
		/// FLink is freed before the base Destroy runs. The guard then keeps a repeat call from
		/// freeing it a second time.
		/// </summary>
		override public void Destroy()
		{
			if (this.Disposed_)
				return;
			FLink.Free();
			base.Destroy();
			this.Disposed_ = true;
		}
		
		/// <summary>
		/// This and the other plain properties below only hand the value on to the inherited one.
		/// They change only its declared visibility and designer attributes.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}
		
		public new Borland.Vcl.TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}
		
		/// <summary>
		/// The stored_ methods return what the base class returns, so streaming decides exactly as
		/// the list box does.
		/// </summary>
		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) 1)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}
		
		public new Borland.Vcl.TColor Color
		{
			get
			{
				return base.Color;
			}
			set
			{
				base.Color = value;
			}
		}
		
		public new bool stored_Color()
		{
			return base.stored_Color();
		}
		
		public new bool Ctl3D
		{
			get
			{
				return base.Ctl3D;
			}
			set
			{
				base.Ctl3D = value;
			}
		}
		
		public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}
		
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
		
		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		
		[System.ComponentModel.Browsable(true)]
		public new System.Int32 ItemHeight
		{
			get
			{
				return base.ItemHeight;
			}
			set
			{
				base.ItemHeight = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public new System.Boolean IntegralHeight
		{
			get
			{
				return base.IntegralHeight;
			}
			set
			{
				base.IntegralHeight = value;
			}
		}
		
		/// <summary>
		/// The getter returns FPointSymbol and the setter goes through SetPointSymbol, which moves
		/// the selection and repaints.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public RtDrawing.TRtPointSymbol Symbol
		{
			get
			{
				return FPointSymbol;
			}
			set
			{
				SetPointSymbol(value);
			}
		}
		
		/// <summary>
		/// The setter swaps the object that Click, Loaded and Destroy work with. It does not free
		/// the old one or copy anything from it.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public RtPropertyLink.TRtPropertyLinks PropertyLinks
		{
			get
			{
				return FLink;
			}
			set
			{
				FLink = value;
			}
		}
		
		/// <summary>
		/// Writes go through SetSymbolBorderColor, so only a real change causes a repaint. The same
		/// holds for the fill colour and the line width below.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[RtGDI.TRtColor]
		public System.Int32 SymbolBorderColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return FSymbolBorderColor;
			}
			
			[param: RtGDI.TRtColor]
			set
			{
				SetSymbolBorderColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[RtGDI.TRtColor]
		public System.Int32 SymbolFillColor
		{
			[return: RtGDI.TRtColor]
			get
			{
				return FSymbolFillColor;
			}
			
			[param: RtGDI.TRtColor]
			set
			{
				SetSymbolFillColor(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public System.Single SymbolBorderLineWidth
		{
			get
			{
				return FSymbolBorderLineWidth;
			}
			set
			{
				SetSymbolBorderLineWidth(value);
			}
		}
		
		/// <summary>
		/// The constructor sets Columns to 5, which is a different value from the one given in this
		/// attribute.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0)]
		[System.ComponentModel.Browsable(true)]
		public new System.Int32 Columns
		{
			get
			{
				return base.Columns;
			}
			set
			{
				base.Columns = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public new System.Boolean ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public new System.Boolean ParentCtl3D
		{
			get
			{
				return base.ParentCtl3D;
			}
			set
			{
				base.ParentCtl3D = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public new System.Boolean ParentShowHint
		{
			get
			{
				return base.ParentShowHint;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}
		
		public new bool ShowHint
		{
			get
			{
				return base.ShowHint;
			}
			set
			{
				base.ShowHint = value;
			}
		}
		
		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				return base.TabOrder;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public new System.Boolean TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}
		
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		
		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}
		
		/// <summary>
		/// This accessor and set_OnValueChanged are Synchronized, so they lock on the instance
		/// while reading or writing mValueChanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnValueChanged()
		{
			return mValueChanged;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnValueChanged(Borland.Vcl.TNotifyEvent Value)
		{
			mValueChanged = Value;
		}
		
		/// <summary>
		/// Works like a single-handler property and not like a multicast event.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnValueChanged
		{
			// Adding a handler replaces the one already stored, so only the handler added last is
			// called.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnValueChanged(value);
			}
			
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// The handler is cleared only when the delegate removed is the one stored now, so
				// removing any other handler has no effect.
				if (get_OnValueChanged() == value)
				{
					set_OnValueChanged(null);
				}
			}
		}
		
		/// <summary>
		/// This event and the ones below only pass through to the inherited events. Their accessors
		/// are marked Synchronized.
		/// </summary>
		public new Borland.Vcl.TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnClick;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnClick = value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		
		public new Borland.Vcl.TNotifyEvent OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDblClick;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDblClick = value;
			}
		}
		
		/// <summary>
		/// The drag events forward unchanged to the base class. Apart from the Synchronized
		/// accessors, these and the events after them behave as in TCustomListBox.
		/// </summary>
		public new Borland.Vcl.TDragDropEvent OnDragDrop
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragDrop;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragDrop = value;
			}
		}
		
		public new Borland.Vcl.TDragOverEvent OnDragOver
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragOver;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragOver = value;
			}
		}
		
		public new Borland.Vcl.TEndDragEvent OnEndDrag
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDrag;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDrag = value;
			}
		}
		
		public new Borland.Vcl.TNotifyEvent OnEnter
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEnter;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEnter = value;
			}
		}
		
		public new Borland.Vcl.TNotifyEvent OnExit
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnExit;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnExit = value;
			}
		}
		
		/// <summary>
		/// The key events pass the base handlers through unchanged, so keyboard handling stays
		/// exactly as in the list box.
		/// </summary>
		public new Borland.Vcl.TKeyEvent OnKeyDown
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnKeyDown;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyDown = value;
			}
		}
		
		public new Borland.Vcl.TKeyPressEvent OnKeyPress
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnKeyPress;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyPress = value;
			}
		}
		
		public new Borland.Vcl.TKeyEvent OnKeyUp
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnKeyUp;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyUp = value;
			}
		}
		
		/// <summary>
		/// Mouse events pass through in the same way. Selection on a click still goes through
		/// Click, not through these handlers.
		/// </summary>
		public new Borland.Vcl.TMouseEvent OnMouseDown
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseDown;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseDown = value;
			}
		}
		
		public new Borland.Vcl.TMouseMoveEvent OnMouseMove
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseMove;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseMove = value;
			}
		}
		
		/// <summary>
		/// Like the other mouse events, the setter stores the handler on the base control with no
		/// added processing.
		/// </summary>
		public new Borland.Vcl.TMouseEvent OnMouseUp
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseUp;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseUp = value;
			}
		}
	}
}
