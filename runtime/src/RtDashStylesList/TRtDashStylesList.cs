/*
 * Provides an owner-drawn list box in which each row shows a sample line in one of five
 * System.Drawing dash styles, so the row index doubles as the selected DashStyle value. The
 * constructor sets the owner-draw style and default pen settings, CreateWnd fills the five rows,
 * and DrawItem paints each row with a GDI+ pen built either from a shared line-settings object or
 * from the LineColor and LineWidth fields. A user click raises OnValueChanged and then pushes the
 * current DashStyle into the property link, while setting DashStyle from code only moves the
 * selection and repaints. The remaining members pass inherited properties and events straight
 * through to the base list box.
 */
namespace RtDashStylesList
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using RtPropertyLink;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using Borland.Vcl.Units;
	using RtGDI;
	using RtStyles;
	
	
	/// <summary>
	/// List to select the dash style
	/// </summary>
#pragma warning disable 1591
	[Borland.Delphi.TUnitNameAttribute("RtDashStylesList")]
	public partial class TRtDashStylesList : Borland.Vcl.TCustomListBox
	{
		/// <summary>
		/// Nested descriptor class whose single static instance records the TRtDashStylesList type
		/// handle in the inherited FInstanceTypeHandle field.
		/// </summary>
		public class __n476a459db89be7d17536de14 : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Created once when the nested type is initialized and shared by all users.
			/// </summary>
			public static __n476a459db89be7d17536de14 __nb235c1e93c71e7796b98d39c = new __n476a459db89be7d17536de14();

			public __n476a459db89be7d17536de14()
			{
				FInstanceTypeHandle = typeof(TRtDashStylesList).TypeHandle;
			}
		}

		/// <summary>
		/// Link object bound to the "DashStyle" property; Click feeds it the new value, Loaded
		/// calls it after streaming, and Destroy frees it.
		/// </summary>
		internal RtPropertyLink.TRtPropertyLinks FLink;
		/// <summary>
		/// Set after the first Destroy so later calls do nothing.
		/// </summary>
		internal bool Disposed_;
		/// <summary>
		/// When not null, supplies the pen for every row in place of LineColor and LineWidth.
		/// </summary>
		internal RtStyles.TRtSimpleLineSettings FUseLineSettings;
		
		/// <summary>
		/// Single handler invoked by Click after the base click handling; null means no handler.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent mValueChanged;
		
		public TRtDashStylesList(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
			// Runs before any field is set up.
			RtDashStylesList.Units.RtDashStylesList.TestDemo();
			// The second argument is the property name the link is bound to, matching the
			// DashStyle property below.
			this.FLink = new RtPropertyLink.TRtPropertyLinks(this, "DashStyle");
			// Fixed owner-draw makes the base list box call DrawItem for each row, with one
			// ItemHeight for all rows.
			this.Style = Borland.Vcl.TListBoxStyle.lbOwnerDrawFixed;
			this.FLineWidth = 1;
			// Stored as a 32-bit ARGB value because DrawItem converts it with Color.FromArgb.
			this.FLineColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
		}
		
		/// <summary>
		/// ARGB colour of the default pen, used only while UseLineSettings is null.
		/// </summary>
		internal int FLineColor;
		
		/// <summary>
		/// Pen width of the default pen, used only while UseLineSettings is null.
		/// </summary>
		internal float FLineWidth;
		
		/// <summary>
		/// Repaints only when the value actually changes, so assigning the same colour causes no
		/// redraw.
		/// </summary>
		internal void SetLineColor([RtGDI.TRtColor()] int Value)
		{
			if ((FLineColor != Value))
			{
				FLineColor = Value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Same compare-then-invalidate pattern as SetLineColor, using exact float comparison:
		/// setting 1.0 when the width is already 1.0 does not redraw.
		/// </summary>
		internal void SetLineWidth(float Value)
		{
			if ((FLineWidth != Value))
			{
				FLineWidth = Value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Uses object.Equals, which handles null on either side; assigning null makes the next
		/// paint fall back to LineColor and LineWidth.
		/// </summary>
		internal void SetUseLineSettings(RtStyles.TRtSimpleLineSettings Value)
		{
			if (!object.Equals(FUseLineSettings, Value))
			{
				FUseLineSettings = Value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Reading has a side effect: with no row selected the first row is selected, so the result
		/// is Solid rather than a cast of -1.
		/// </summary>
		internal System.Drawing.Drawing2D.DashStyle GetDashStyle()
		{
			System.Drawing.Drawing2D.DashStyle Result = default(System.Drawing.Drawing2D.DashStyle);
			if ((this.ItemIndex < 0))
			{
				this.ItemIndex = 0;
			}
			// Row order matches the DashStyle enum values: 0 Solid, 1 Dash, 2 Dot, 3 DashDot, 4
			// DashDotDot.
			Result = ((System.Drawing.Drawing2D.DashStyle)(this.ItemIndex));
			return Result;
		}

		/// <summary>
		/// Frees the link before the inherited teardown; the Disposed_ flag makes a second call a
		/// no-op.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FLink.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Moves the selection to the row whose index equals the enum value and repaints; it does
		/// not raise OnValueChanged or update the link, which only Click does.
		/// </summary>
		internal void SetDashStyle(System.Drawing.Drawing2D.DashStyle Value)
		{
			if ((((int)(Value)) != this.ItemIndex))
			{
				this.ItemIndex = ((int)(Value));
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Paints one row: background, a horizontal sample line in the row's dash style, and when
		/// selected a solid frame in a colour contrasting with the background.
		/// </summary>
		protected internal override void DrawItem(int Index, Borland.Vcl.TRect Rect, Borland.Vcl.TOwnerDrawState State)
		{
			System.Drawing.Graphics Graphics = null;
			System.Drawing.Pen Pen = null;
			float Y = 0;
			// Clears the row first with the control colour so the previous drawing and selection
			// frame are erased.
			this.Canvas.Brush.Color = this.Color;
			this.Canvas.FillRect(Rect);
			// Wraps the canvas device context in a GDI+ Graphics so the dash styles of
			// System.Drawing can be used.
			Graphics = System.Drawing.Graphics.FromHdc(((System.IntPtr)(this.Canvas.Handle)));
			// Vertical centre of the row; for ItemHeight 16, Y is 8 and the line runs at Rect.Top
			// + 8.
			Y = ((float)((((this.ItemHeight)*(0.5)))));
			if ((FUseLineSettings != null))
			{
				// The row rectangle and 0 are passed to the settings object, which builds the pen.
				Pen = FUseLineSettings.GetPen(Rect, 0);
			}
			else
			{
				Pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(this.FLineColor));
				Pen.Width = this.FLineWidth;
			}
			// The row index chooses the pattern, so row 2 draws DashStyle.Dot whatever style the
			// pen came with.
			Pen.DashStyle = ((System.Drawing.Drawing2D.DashStyle)(Index));
			// Inset 3 pixels from each side; for a row from Left 0 to Right 100 the line runs from
			// x 3 to x 97.
			Graphics.DrawLine(Pen, ((Rect.Left + 3)), ((float)((((Rect.Top)+(Y))))), ((Rect.Right - 3)), ((float)((((Rect.Top)+(Y))))));
			if (((State & Borland.Vcl.TOwnerDrawState.odSelected) != 0))
			{
				// Skips the frame for a negative index.
				if ((Index >= 0))
				{
					// The same pen is reused for the frame, so width, colour and dash style are
					// all reset here.
					Pen.Width = 2;
					Pen.Color = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.ContrastBackGround(this.Color));
					Pen.DashStyle = 0;
					// Rectangle inset by 1 pixel on each side: for a 100 by 16 row it starts at
					// (Left+1, Top+1) and is 98 by 14.
					Graphics.DrawRectangle(Pen, (Rect.Left + 1), (Rect.Top + 1), ((Rect.Right - Rect.Left) - 2), ((Rect.Bottom - Rect.Top) - 2));
				}
			}
			// FreeAndNil takes a reference to an object variable, so each object goes through one
			// and is cast back afterwards; the pen is released before the Graphics.
			object tempRefParam1 = Pen;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam1);
			Pen = tempRefParam1 as System.Drawing.Pen;
			object tempRefParam = Graphics;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam);
			Graphics = tempRefParam as System.Drawing.Graphics;
		}
		
		/// <summary>
		/// Order matters: the base click runs first, then the handler is called, then the link
		/// receives DashStyle.
		/// </summary>
		protected internal override void Click()
		{
			base.Click();
			if (mValueChanged != null)
				mValueChanged(this);
			// Reading DashStyle here selects row 0 if nothing is selected.
			FLink.SetLink(DashStyle);
		}
		
		/// <summary>
		/// Repaints all rows because each sample line's length depends on the row width.
		/// </summary>
		protected internal override void Resize()
		{
			base.Resize();
			this.Invalidate();
		}
		
		/// <summary>
		/// Items are added only when the list is empty, so recreating the window handle does not
		/// duplicate the five rows.
		/// </summary>
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			if ((this.Items.Count == 0))
			{
				// Five rows in enum order; DashStyle.Custom has no row.
				this.Items.Add("Solid");
				this.Items.Add("Dash");
				this.Items.Add("Dot");
				this.Items.Add("Dash Dot");
				this.Items.Add("Dash Dot Dot");
				// Ensures a selection exists once the rows are filled, so DashStyle starts as
				// Solid.
				if ((this.ItemIndex < 0))
				{
					this.ItemIndex = 0;
				}
			}
		}
		
		/// <summary>
		/// Runs after the component's properties have been read from the stream, so the link is
		/// called only once the loaded values are in place.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			FLink.Modified();
			FLink.CheckLink();
		}

		/// <summary>
		/// Hidden from the property browser; set at run time to share pen settings with another
		/// object.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public RtStyles.TRtSimpleLineSettings UseLineSettings
		{
      get
			{
				RtStyles.TRtSimpleLineSettings Result = default(RtStyles.TRtSimpleLineSettings);
				Result = FUseLineSettings;
				return Result;
			}
			set
			{
				SetUseLineSettings(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public Borland.Vcl.TAlign Align
		{
			get
			{
				Borland.Vcl.TAlign Result = default(Borland.Vcl.TAlign);
				Result = base.Align;
				return Result;
			}
			set
			{
				base.Align = value;
			}
		}
		
		/// <summary>
		/// Each get_/set_ pair here reads and writes the inherited property of the same name, and
		/// each stored_ method returns the base class's answer on whether to store it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public Borland.Vcl.TAnchors get_Anchors()
		{
			Borland.Vcl.TAnchors Result = default(Borland.Vcl.TAnchors);
			Result = this.Anchors;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public void set_Anchors(Borland.Vcl.TAnchors Value)
		{
			this.Anchors = Value;
		}
		
		public bool stored_Anchors()
		{
			bool Result = default(bool);
			Result = base.stored_Anchors();
			return Result;
		}
		
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(1)))]
		public Borland.Vcl.TBorderStyle BorderStyle
		{
			get
			{
				Borland.Vcl.TBorderStyle Result = default(Borland.Vcl.TBorderStyle);
				Result = base.BorderStyle;
				return Result;
			}
			set
			{
				base.BorderStyle = value;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public Borland.Vcl.TColor get_Color()
		{
			Borland.Vcl.TColor Result = default(Borland.Vcl.TColor);
			Result = this.Color;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public void set_Color(Borland.Vcl.TColor Value)
		{
			this.Color = Value;
		}
		
		public bool stored_Color()
		{
			bool Result = default(bool);
			Result = base.stored_Color();
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public bool get_Ctl3D()
		{
			bool Result = default(bool);
			Result = this.Ctl3D;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public void set_Ctl3D(bool Value)
		{
			this.Ctl3D = Value;
		}
		
		public bool stored_Ctl3D()
		{
			bool Result = default(bool);
			Result = base.stored_Ctl3D();
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public bool get_Enabled()
		{
			bool Result = default(bool);
			Result = this.Enabled;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public void set_Enabled(bool Value)
		{
			this.Enabled = Value;
		}
		
		public bool stored_Enabled()
		{
			bool Result = default(bool);
			Result = base.stored_Enabled();
			return Result;
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public int ItemHeight
		{
			get
			{
				int Result = default(int);
				Result = base.ItemHeight;
				return Result;
			}
			set
			{
				base.ItemHeight = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(((short)(0))), System.ComponentModel.BrowsableAttribute(true)]
		public bool IntegralHeight
		{
			get
			{
				bool Result = default(bool);
				Result = base.IntegralHeight;
				return Result;
			}
			set
			{
				base.IntegralHeight = value;
			}
		}
		
		/// <summary>
		/// Browsable property backed by the selected row; see GetDashStyle and SetDashStyle for the
		/// side effects.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(0)]
		public System.Drawing.Drawing2D.DashStyle DashStyle
		{
			get
			{
				System.Drawing.Drawing2D.DashStyle Result = default(System.Drawing.Drawing2D.DashStyle);
				Result = GetDashStyle();
				return Result;
			}
			set
			{
				SetDashStyle(value);
			}
		}
		
		/// <summary>
		/// The setter swaps the object that Click, Loaded and Destroy use.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public RtPropertyLink.TRtPropertyLinks PropertyLinks
		{
			get
			{
				RtPropertyLink.TRtPropertyLinks Result = default(RtPropertyLink.TRtPropertyLinks);
				Result = FLink;
				return Result;
			}
			set
			{
				FLink = value;
			}
		}
		
		/// <summary>
		/// ARGB integer; the TRtColor attribute marks the property, its getter result and its
		/// setter parameter.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true), RtGDI.TRtColor()]
		public int LineColor
		{
			[return: RtGDI.TRtColor()]
			get
			{
				int Result = default(int);
				Result = FLineColor;
				return Result;
			}
			[param: RtGDI.TRtColor()]
			set
			{
				SetLineColor(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public float LineWidth
		{
			get
			{
				float Result = default(float);
				Result = FLineWidth;
				return Result;
			}
			set
			{
				SetLineWidth(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(0)))]
		public bool ParentColor
		{
			get
			{
				bool Result = default(bool);
				Result = base.ParentColor;
				return Result;
			}
			set
			{
				base.ParentColor = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool ParentCtl3D
		{
			get
			{
				bool Result = default(bool);
				Result = base.ParentCtl3D;
				return Result;
			}
			set
			{
				base.ParentCtl3D = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool ParentShowHint
		{
			get
			{
				bool Result = default(bool);
				Result = base.ParentShowHint;
				return Result;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TPopupMenu PopupMenu
		{
			get
			{
				Borland.Vcl.TPopupMenu Result = default(Borland.Vcl.TPopupMenu);
				Result = base.PopupMenu;
				return Result;
			}
			set
			{
				base.PopupMenu = value;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public bool get_ShowHint()
		{
			bool Result = default(bool);
			Result = this.ShowHint;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public void set_ShowHint(bool Value)
		{
			this.ShowHint = Value;
		}
		
		public bool stored_ShowHint()
		{
			bool Result = default(bool);
			Result = base.stored_ShowHint();
			return Result;
		}
		
		[System.ComponentModel.DefaultValueAttribute(((short)(-1))), System.ComponentModel.BrowsableAttribute(true)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				Borland.Vcl.TTabOrder Result = default(Borland.Vcl.TTabOrder);
				Result = base.TabOrder;
				return Result;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true), System.ComponentModel.DefaultValueAttribute(((short)(-1)))]
		public bool TabStop
		{
			get
			{
				bool Result = default(bool);
				Result = base.TabStop;
				return Result;
			}
			set
			{
				base.TabStop = value;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public bool get_Visible()
		{
			bool Result = default(bool);
			Result = this.Visible;
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		public void set_Visible(bool Value)
		{
			this.Visible = Value;
		}
		
		public bool stored_Visible()
		{
			bool Result = default(bool);
			Result = base.stored_Visible();
			return Result;
		}
		
		/// <summary>
		/// The Synchronized option locks on the instance for each accessor call, so reads and
		/// writes of the handler do not interleave.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnValueChanged()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = mValueChanged;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnValueChanged(Borland.Vcl.TNotifyEvent Value)
		{
			mValueChanged = Value;
		}
		
		/// <summary>
		/// Is invoked if value changed
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnValueChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Adding replaces any existing handler rather than combining them, so only the
				// last added handler runs.
				this.set_OnValueChanged(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the handler only when it is the one currently set; removing a
				// different handler leaves the current one in place.
				if ((this.get_OnValueChanged() == ((object)(value))))
				{
					this.set_OnValueChanged(null);
				}
			}
		}
		
		/// <summary>
		/// Pass-through accessors for the inherited events, each locked on the instance like the
		/// OnValueChanged accessors.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnClick()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = this.OnClick;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
		{
			this.OnClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool Result = default(bool);
			Result = base.stored_OnClick();
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnDblClick()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = this.OnDblClick;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
		{
			this.OnDblClick = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDragDropEvent get_OnDragDrop()
		{
			Borland.Vcl.TDragDropEvent Result = default(Borland.Vcl.TDragDropEvent);
			Result = this.OnDragDrop;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
		{
			this.OnDragDrop = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDragOverEvent get_OnDragOver()
		{
			Borland.Vcl.TDragOverEvent Result = default(Borland.Vcl.TDragOverEvent);
			Result = this.OnDragOver;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
		{
			this.OnDragOver = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TEndDragEvent get_OnEndDrag()
		{
			Borland.Vcl.TEndDragEvent Result = default(Borland.Vcl.TEndDragEvent);
			Result = this.OnEndDrag;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
		{
			this.OnEndDrag = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnEnter()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = this.OnEnter;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
		{
			this.OnEnter = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnExit()
		{
			Borland.Vcl.TNotifyEvent Result = default(Borland.Vcl.TNotifyEvent);
			Result = this.OnExit;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnExit(Borland.Vcl.TNotifyEvent Value)
		{
			this.OnExit = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyEvent get_OnKeyDown()
		{
			Borland.Vcl.TKeyEvent Result = default(Borland.Vcl.TKeyEvent);
			Result = this.OnKeyDown;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyDown(Borland.Vcl.TKeyEvent Value)
		{
			this.OnKeyDown = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyPressEvent get_OnKeyPress()
		{
			Borland.Vcl.TKeyPressEvent Result = default(Borland.Vcl.TKeyPressEvent);
			Result = this.OnKeyPress;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value)
		{
			this.OnKeyPress = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TKeyEvent get_OnKeyUp()
		{
			Borland.Vcl.TKeyEvent Result = default(Borland.Vcl.TKeyEvent);
			Result = this.OnKeyUp;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnKeyUp(Borland.Vcl.TKeyEvent Value)
		{
			this.OnKeyUp = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseEvent get_OnMouseDown()
		{
			Borland.Vcl.TMouseEvent Result = default(Borland.Vcl.TMouseEvent);
			Result = this.OnMouseDown;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
		{
			this.OnMouseDown = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
		{
			Borland.Vcl.TMouseMoveEvent Result = default(Borland.Vcl.TMouseMoveEvent);
			Result = this.OnMouseMove;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
		{
			this.OnMouseMove = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TMouseEvent get_OnMouseUp()
		{
			Borland.Vcl.TMouseEvent Result = default(Borland.Vcl.TMouseEvent);
			Result = this.OnMouseUp;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
		{
			this.OnMouseUp = Value;
		}
		/// <summary>
		/// Forces the static constructor of the RtDashStylesList unit class to run before this type
		/// is first used.
		/// </summary>
		static TRtDashStylesList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesList.Units.RtDashStylesList).TypeHandle);
		}
	}
#pragma warning restore 1591
}
