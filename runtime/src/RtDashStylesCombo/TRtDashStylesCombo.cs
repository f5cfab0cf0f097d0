/*
 * Shows the five GDI+ line dash styles in an owner-drawn combo box, drawing each item as a sample
 * line rather than text. Item index and DashStyle value are the same number, so SetDashStyle
 * selects the matching item and Change reads the selection back into DashStyle, then fires
 * OnValueChanged and pushes the value to the property links. DrawItem builds its pen either from
 * UseLineSettings or from LineColor and LineWidth. CNDrawItem records a state bit before each
 * draw, which decides whether DrawItem paints the background and the selection frame. The
 * remaining members republish inherited properties and events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtDashStylesCombo.Units;
using RtGDI;
using RtGDI.Units;
using RtPropertyLink;
using RtStyles;

namespace RtDashStylesCombo
{
    [TUnitName("RtDashStylesCombo")]
    public partial class TRtDashStylesCombo: TCustomComboBox
    {
        /// <summary>
        /// Its constructor records the combo's type handle in the inherited FInstanceTypeHandle
        /// field; the static field holds one instance, created when the nested type is initialised.
        /// </summary>
        public class __n2a6a44ccee1f339da50c3630 : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static __n2a6a44ccee1f339da50c3630 __nb235c1e93c71e7796b98d39c = new __n2a6a44ccee1f339da50c3630();

            public __n2a6a44ccee1f339da50c3630()
            {
                FInstanceTypeHandle = typeof(TRtDashStylesCombo).TypeHandle;
            }
        }

        /// <summary>
        /// Single OnValueChanged handler; adding a handler replaces it, so Change calls at most one
        /// handler.
        /// </summary>
        internal TNotifyEvent
        mValueChanged;
        /// <summary>
        /// Links bound to the DashStyle property name; created in the constructor, updated in
        /// Change and Loaded, and freed by Destroy.
        /// </summary>
        internal TRtPropertyLinks FLink;
        internal bool Disposed_;
        /// <summary>
        /// When non-null, DrawItem takes its pen from this object and ignores FLineColor and
        /// FLineWidth.
        /// </summary>
        internal TRtSimpleLineSettings FUseLineSettings;
        internal int
        FLineColor;
        internal float
        FLineWidth;
        /// <summary>
        /// Per-message flag set by CNDrawItem: true when bit 4096 of the item state is set.
        /// DrawItem then skips the background fill and the selection frame.
        /// </summary>
        internal bool
        FDrawingEdit;
        /// <summary>
        /// Mirrors ItemIndex; both hold the same integer because the item list follows the
        /// DashStyle enumeration order.
        /// </summary>
        internal System.Drawing.Drawing2D.DashStyle
        FDashStyle;
        /// <summary>
        /// Repaints only on a real change; the value is an ARGB integer that is later given to
        /// Color.FromArgb.
        /// </summary>
        internal void SetLineColor([TRtColor] int Value)
        {
            if (!(System.Object.Equals(FLineColor, Value)) ) 
            {
                FLineColor = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// The equality check keeps repeated assignments of the same width from repainting;
        /// DrawItem reads the width only when no UseLineSettings object is set.
        /// </summary>
        internal void SetLineWidth(float Value)
        {
            if (!(FLineWidth == Value) ) 
            {
                FLineWidth = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// Repaints when a different settings object, or null, is assigned; null switches DrawItem
        /// back to LineColor and LineWidth.
        /// </summary>
        internal void SetUseLineSettings(TRtSimpleLineSettings Value)
        {
            if (!(System.Object.Equals(FUseLineSettings, Value)) ) 
            {
                FUseLineSettings = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// Keeps the selection in step with the value: for example, DashStyle.Dot (2) selects the
        /// third item, "Dot". The early exit leaves ItemIndex and the display untouched when the
        /// value is already held.
        /// </summary>
        internal void SetDashStyle(System.Drawing.Drawing2D.DashStyle Value)
        {
            if (!(Value == FDashStyle) ) 
            {
                FDashStyle = Value;
                base.ItemIndex = unchecked((int)(Value));
                Invalidate();
            }
        }
        /// <summary>
        /// The flag is set before the base handler is called, so it is current for any DrawItem
        /// call that handler makes.
        /// </summary>
        [MessageMethod(48171)]
        public virtual void CNDrawItem(ref TWMDrawItem Msg)
        {
            FDrawingEdit = ((4096 & Msg.DrawItemStruct.itemState) != 0);
            base.CNDrawItem(ref Msg);
        }
        /// <summary>
        /// Draws one item: an optional background fill, a horizontal sample line in the item's dash
        /// style and, when bit 1 of State is set outside the flagged case, a contrasting frame.
        /// GDI+ draws onto the VCL canvas through its device handle.
        /// </summary>
        protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
        {
            if (!(FDrawingEdit) ) 
            {
                base.Canvas.Brush.Color = Color;
                base.Canvas.FillRect(Rect);
            }
            // Vertical centre offset: with ItemHeight 16 and Rect.Top 32, the line runs at y = 40,
            // from Rect.Left + 3 to Rect.Right - 3.
            float
            a = (System.Convert.ToSingle((float)((ItemHeight)*(0.5F))));
            System.Drawing.Graphics
            b = System.Drawing.Graphics.FromHdc(new IntPtr(  (int)(base.Canvas.Handle)));
            System.Drawing.Pen
            e;
            // The pen from either branch has its DashStyle, and for the frame its Width and Color,
            // overwritten below. It is released with FreeAndNil at the end.
            if (!(FUseLineSettings == null)) 
            e = FUseLineSettings.GetPen(Rect, 0); else 
            {
                e = new System.Drawing.Pen(System.Drawing.Color.FromArgb(FLineColor));
                e.Width = FLineWidth;
            }
            // A negative index draws no line, but the frame below can still be drawn.
            if (Index >= 0) 
            {
                // The item index becomes the dash style directly; for example, index 3 gives
                // DashDot.
                e.DashStyle = unchecked((System.Drawing.Drawing2D.DashStyle)(Index));
                b.DrawLine(e, System.Convert.ToSingle((float)(Rect.Left + 3)), System.Convert.ToSingle((float)(Rect.Top + (float)(a))), System.Convert.ToSingle(Rect.Right - 3.0F), System.Convert.ToSingle((float)(Rect.Top + (float)(a))));
            }
            // The frame reuses the same pen, now solid, 2 wide and in a colour that contrasts with
            // the control Color.
            if ((!(FDrawingEdit)) 
                        && ((1 & (int)State) != 0)) 
            {
                e.Width = 2;
                e.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                e.Color = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.ContrastBackGround(Color));
                // Inset by one pixel: for Rect (0,0,100,16) the frame starts at (1,1) and is 98 by
                // 14.
                b.DrawRectangle(e, Rect.Left + 1, Rect.Top + 1, Rect.Right - Rect.Left - 2, Rect.Bottom - Rect.Top - 2);
            }
            // Pen and Graphics are released after drawing; the Graphics was created from the
            // canvas handle with FromHdc.
            object e__temp = e;
            SysUtils.FreeAndNil(ref e__temp);
            e = e__temp as System.Drawing.Pen;
            object b__temp = b;
            SysUtils.FreeAndNil(ref b__temp);
            b = b__temp as System.Drawing.Graphics;
        }
        /// <summary>
        /// Runs after the base change handling; a negative ItemIndex, meaning no selection, changes
        /// nothing and raises no notification.
        /// </summary>
        protected internal override void Change()
        {
            base.Change();
            if (base.ItemIndex >= 0)
            {
                // Goes through SetDashStyle, so FDashStyle is updated and the control repainted
                // before the handler and then the links see the new value.
                DashStyle = (System.Drawing.Drawing2D.DashStyle)base.ItemIndex;
                if (mValueChanged != null)
                    mValueChanged(this);
                FLink.SetLink(DashStyle);
            }
        }
        /// <summary>
        /// Fills the list only when it is empty, so repeated calls add no duplicates and items
        /// already present are kept; a missing selection then defaults to index 0.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            if (base.Items.Count == 0) 
            {
                // This order must match the DashStyle enumeration, Solid 0 through DashDotDot 4,
                // because indexes are cast straight to DashStyle.
                base.Items.Add("Solid");
                base.Items.Add("Dash");
                base.Items.Add("Dot");
                base.Items.Add("Dash Dot");
                base.Items.Add("Dash Dot Dot");
                if (base.ItemIndex < 0) 
                    base.ItemIndex = 0;
            }
        }
        /// <summary>
        /// Calls the link methods only after base loading, so they see the streamed DashStyle.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FLink.Modified();
            FLink.CheckLink();
        }
        /// <summary>
        /// The links are created first. csOwnerDrawFixed makes the control draw items through
        /// DrawItem with one shared ItemHeight. The default pen is 1 wide, in the ARGB form of
        /// "Red".
        /// </summary>
        public TRtDashStylesCombo(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FLink = new TRtPropertyLinks(this, "DashStyle");
            base.Style = TComboBoxStyle.csOwnerDrawFixed;
            FLineWidth = 1.0F;
            FLineColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
        }
        /// <summary>
        /// The Disposed_ guard makes a second Destroy a no-op; the links are freed before the base
        /// teardown.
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
        /// Hidden from the object inspector, so it is set from code; reading it returns the stored
        /// reference.
        /// </summary>
        [Browsable(false)]
        public TRtSimpleLineSettings UseLineSettings
        {
            get
            {
                TRtSimpleLineSettings TMPResult = FUseLineSettings;
                return TMPResult;
            }
			set
            {
                SetUseLineSettings(value);
            }
        }
        /// <summary>
        /// The default 0 is DashStyle.Solid, which matches the item CreateWnd selects.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get
            {
                System.Drawing.Drawing2D.DashStyle TMPResult = FDashStyle;
                return TMPResult;
            }
			set
            {
                SetDashStyle(value);
            }
        }
        /// <summary>
        /// The setter swaps the reference directly; Destroy frees whatever object is held at that
        /// time.
        /// </summary>
        [Browsable(true)]
        public TRtPropertyLinks PropertyLinks
        {
            get
            {
                TRtPropertyLinks TMPResult = FLink;
                return TMPResult;
            }
			set
            {
                FLink = value;
            }
        }
        /// <summary>
        /// An integer ARGB value, not a TColor; the constructor's default is red.
        /// </summary>
        [Browsable(true)]
        [TRtColor]
        public int LineColor
        {
            [return: TRtColor()]
            get
            {
                int Tmpint = FLineColor;
                return Tmpint;
            }
			[param: TRtColor()]
			set
            {
                SetLineColor(value);
            }
        }
        /// <summary>
        /// Pen width used by DrawItem when UseLineSettings is null; starts at 1.0.
        /// </summary>
        [Browsable(true)]
        public float LineWidth
        {
            get
            {
                float Tmpfloat = FLineWidth;
                return Tmpfloat;
            }
			set
            {
                SetLineWidth(value);
            }
        }
        /// <summary>
        /// This and the following republished properties hide the inherited ones and pass values
        /// straight through. Their DefaultValue attributes tell designers and serializers which
        /// values count as unchanged.
        /// </summary>
        [DefaultValue((short)15)]
        [Browsable(true)]
        public new TBevelEdges BevelEdges
        {
            get
            {
                TBevelEdges TMPResult = base.BevelEdges;
                return TMPResult;
            }
            [param: In]
            set
            {
                base.BevelEdges = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)2)]
        public new TBevelCut BevelInner
        {
            get
            {
                TBevelCut TMPResult = base.BevelInner;
                return TMPResult;
            }
            [param: In]
            set
            {
                base.BevelInner = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TBevelKind BevelKind
        {
            get
            {
                TBevelKind TMPResult = base.BevelKind;
                return TMPResult;
            }
            [param: In]
            set
            {
                base.BevelKind = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)1)]
        public new TBevelCut BevelOuter
        {
            get
            {
                TBevelCut TMPResult = base.BevelOuter;
                return TMPResult;
            }
            [param: In]
            set
            {
                base.BevelOuter = value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TAlign Align
        {
            get
            {
                TAlign TMPResult = base.Align;
                return TMPResult;
            }
            set
            {
                base.Align = value;
            }
        }
        /// <summary>
        /// Accessor groups of get_, set_ and stored_ forward to the inherited member; stored_
        /// returns the base decision on whether the value is written out.
        /// </summary>
        public new TAnchors get_Anchors()
        {
            TAnchors TMPResult = base.Anchors;
            return TMPResult;
        }
        public new void set_Anchors(TAnchors Value)
        {
            base.Anchors = Value;
        }
        public new bool stored_Anchors()
        {
            bool StoredResult = base.stored_Anchors();
            return StoredResult;
        }
        /// <summary>
        /// DrawItem reads the inherited Color for the background fill and for the frame's contrast
        /// colour, so changing it alters both.
        /// </summary>
        public new TColor get_Color()
        {
            TColor TMPResult = base.Color;
            return TMPResult;
        }
        public new void set_Color(TColor Value)
        {
            base.Color = Value;
        }
        public new bool stored_Color()
        {
            bool StoredResult = base.stored_Color();
            return StoredResult;
        }
        [Browsable(true)]
        public new TSizeConstraints Constraints
        {
            get
            {
                TSizeConstraints TMPResult = base.Constraints;
                return TMPResult;
            }
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }
        public new bool get_Ctl3D()
        {
            bool TMPResult = base.Ctl3D;
            return TMPResult;
        }
        public new void set_Ctl3D(bool Value)
        {
            base.Ctl3D = Value;
        }
        public new bool stored_Ctl3D()
        {
            bool StoredResult = base.stored_Ctl3D();
            return StoredResult;
        }
        [DefaultValue((short)(-12))]
        [Browsable(true)]
        public new TCursor DragCursor
        {
            get
            {
                TCursor TMPResult = base.DragCursor;
                return TMPResult;
            }
            set
            {
                base.DragCursor = value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TDragKind DragKind
        {
            get
            {
                TDragKind TMPResult = base.DragKind;
                return TMPResult;
            }
            set
            {
                base.DragKind = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragMode DragMode
        {
            get
            {
                TDragMode TMPResult = base.DragMode;
                return TMPResult;
            }
            set
            {
                base.DragMode = value;
            }
        }
        /// <summary>
        /// Number of rows shown in the open list; all five items fit within the default of 8.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(8)]
        public new int DropDownCount
        {
            get
            {
                int Tmpint = base.DropDownCount;
                return Tmpint;
            }
            [param: In]
            set
            {
                base.DropDownCount = value;
            }
        }
        public new bool get_Enabled()
        {
            bool TMPResult = base.Enabled;
            return TMPResult;
        }
        public new void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }
        public new bool stored_Enabled()
        {
            bool StoredResult = base.stored_Enabled();
            return StoredResult;
        }
        /// <summary>
        /// DrawItem places the sample line at half this height, so changing it moves the line along
        /// with the item.
        /// </summary>
        [Browsable(true)]
        public new int ItemHeight
        {
            get
            {
                int Tmpint = base.ItemHeight;
                return Tmpint;
            }
            set
            {
                base.ItemHeight = value;
            }
        }
        [Browsable(true)]
        [DefaultValue(0)]
        public new int MaxLength
        {
            get
            {
                int Tmpint = base.MaxLength;
                return Tmpint;
            }
            set
            {
                base.MaxLength = value;
            }
        }
        /// <summary>
        /// When true, the control takes its parent's colour, which also changes DrawItem's
        /// background and frame contrast.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool ParentColor
        {
            get
            {
                bool TMPResult = base.ParentColor;
                return TMPResult;
            }
            set
            {
                base.ParentColor = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentCtl3D
        {
            get
            {
                bool TMPResult = base.ParentCtl3D;
                return TMPResult;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool ParentShowHint
        {
            get
            {
                bool TMPResult = base.ParentShowHint;
                return TMPResult;
            }
            set
            {
                base.ParentShowHint = value;
            }
        }
        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get
            {
                TPopupMenu TMPResult = base.PopupMenu;
                return TMPResult;
            }
            set
            {
                base.PopupMenu = value;
            }
        }
        public new bool get_ShowHint()
        {
            bool TMPResult = base.ShowHint;
            return TMPResult;
        }
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }
        public new bool stored_ShowHint()
        {
            bool StoredResult = base.stored_ShowHint();
            return StoredResult;
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new TTabOrder TabOrder
        {
            get
            {
                TTabOrder TMPResult = base.TabOrder;
                return TMPResult;
            }
            set
            {
                base.TabOrder = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool TabStop
        {
            get
            {
                bool TMPResult = base.TabStop;
                return TMPResult;
            }
            set
            {
                base.TabStop = value;
            }
        }
        public new bool get_Visible()
        {
            bool TMPResult = base.Visible;
            return TMPResult;
        }
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        public new bool stored_Visible()
        {
            bool StoredResult = base.stored_Visible();
            return StoredResult;
        }
        /// <summary>
        /// Synchronized accessors lock on the instance, so reads and writes of the single handler
        /// do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnValueChanged()
        {
            TNotifyEvent TMPResult = mValueChanged;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValueChanged(TNotifyEvent value)
        {
            mValueChanged = value;
        }
        /// <summary>
        /// Adding a handler replaces any existing one instead of combining them. Removing clears it
        /// only when the same delegate is passed; otherwise nothing changes.
        /// </summary>
        public event TNotifyEvent OnValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.set_OnValueChanged(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { if (this.get_OnValueChanged() == value) { this.set_OnValueChanged(null); } }
        }
        /// <summary>
        /// The remaining event accessors forward to the inherited handler properties under the
        /// instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            TNotifyEvent TMPResult = base.OnClick;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent value)
        {
            base.OnClick = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool StoredResult = base.stored_OnClick();
            return StoredResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup()
        {
            TContextPopupEvent TMPResult = base.OnContextPopup;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent value)
        {
            base.OnContextPopup = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick()
        {
            TNotifyEvent TMPResult = base.OnDblClick;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent value)
        {
            base.OnDblClick = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            TDragDropEvent TMPResult = base.OnDragDrop;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent value)
        {
            base.OnDragDrop = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            TDragOverEvent TMPResult = base.OnDragOver;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent value)
        {
            base.OnDragOver = value;
        }
        /// <summary>
        /// OnDropDown goes to the inherited handler; the items are filled in CreateWnd, not on
        /// drop-down.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDropDown()
        {
            TNotifyEvent TMPResult = base.OnDropDown;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDropDown(TNotifyEvent value)
        {
            base.OnDropDown = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock()
        {
            TEndDragEvent TMPResult = base.OnEndDock;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent value)
        {
            base.OnEndDock = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            TEndDragEvent TMPResult = base.OnEndDrag;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent value)
        {
            base.OnEndDrag = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnEnter()
        {
            TNotifyEvent TMPResult = base.OnEnter;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEnter(TNotifyEvent value)
        {
            base.OnEnter = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnExit()
        {
            TNotifyEvent TMPResult = base.OnExit;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnExit(TNotifyEvent value)
        {
            base.OnExit = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyDown()
        {
            TKeyEvent TMPResult = base.OnKeyDown;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(TKeyEvent value)
        {
            base.OnKeyDown = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyPressEvent get_OnKeyPress()
        {
            TKeyPressEvent TMPResult = base.OnKeyPress;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(TKeyPressEvent value)
        {
            base.OnKeyPress = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyUp()
        {
            TKeyEvent TMPResult = base.OnKeyUp;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(TKeyEvent value)
        {
            base.OnKeyUp = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock()
        {
            TStartDockEvent TMPResult = base.OnStartDock;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent value)
        {
            base.OnStartDock = value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            TStartDragEvent TMPResult = base.OnStartDrag;
            return TMPResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent value)
        {
            base.OnStartDrag = value;
        }
        /// <summary>
        /// Forces the class constructor of RtDashStylesCombo.Units.RtDashStylesCombo to run before
        /// this type is used.
        /// </summary>
        static TRtDashStylesCombo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesCombo.Units.RtDashStylesCombo).TypeHandle);
        }
    }
}
