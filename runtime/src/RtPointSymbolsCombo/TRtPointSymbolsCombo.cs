/*
 * Owner-drawn combo box for choosing a point symbol, which draws each item as a symbol and keeps
 * one shared pop-up picker form. The items are ten placeholder strings, and each item index is
 * cast directly to a symbol value, so the selected index and Symbol stay in step. When
 * ShowPickList is true, DropDown keeps the native list count at zero and instead sizes, positions
 * and shows the shared TPointSymbolsFrm. The picker's choice comes back through PickChanged.
 * Either path sets Symbol, raises OnValueChanged and pushes the value through the property link.
 * Most remaining members only republish or forward inherited properties and events.
 */
namespace RtPointSymbolsCombo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;

    using RtGDI;
    using RtPointSymbolsList;
    using RtPropertyLink;

    [TUnitNameAttribute("RtPointSymbolsCombo")]
    public partial class TRtPointSymbolsCombo : TCustomComboBox
    {
        public class __n12d1cf61b8669403990e2fbd : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Created once when the type is first used; its constructor records the combo box's
            /// type handle.
            /// </summary>
            public static __n12d1cf61b8669403990e2fbd __nb235c1e93c71e7796b98d39c = new __n12d1cf61b8669403990e2fbd();

            public __n12d1cf61b8669403990e2fbd()
            {
                FInstanceTypeHandle = typeof(TRtPointSymbolsCombo).TypeHandle;
            }
        }

        /// <summary>
        /// Created in the constructor and bound to the "Symbol" property name; Change and
        /// PickChanged push each new symbol through it, and Destroy frees it.
        /// </summary>
        internal RtPropertyLink.TRtPropertyLinks FLink;
        /// <summary>
        /// Set after the first Destroy so that later calls do nothing.
        /// </summary>
        internal bool Disposed_;

        /// <summary>
        /// True shows the pop-up picker on drop-down instead of the native list; while true, the
        /// native drop-down count is held at 0.
        /// </summary>
        internal bool FDropPickList;

        /// <summary>
        /// Set by CNDrawItem just before DrawItem runs; true means the item being painted is the
        /// edit portion rather than a list row.
        /// </summary>
        internal bool FDrawingEdit;

        /// <summary>
        /// Single-slot handler: adding OnValueChanged replaces it, and it is null when no one
        /// listens.
        /// </summary>
        internal TNotifyEvent mValueChanged;

        internal int FSymbolBorderColor;

        internal int FSymbolFillColor;

        internal float FSymbolBorderLineWidth;

        /// <summary>
        /// The requested count, kept even while picker mode forces the native count to 0, so it can
        /// be restored when picker mode is turned off.
        /// </summary>
        internal int FDropDownCount;

        internal RtDrawing.TRtPointSymbol FPointSymbol;

        /// <summary>
        /// Runs when the pop-up list reports a change. It does nothing if the shared form is
        /// already gone. Sender is cast to the list type, so only that list should raise it. The
        /// event and the link update fire even if the symbol is unchanged.
        /// </summary>
        internal void PickChanged(object Sender)
        {
            if (RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm != null)
            {
                // Going through the Symbol setter also moves ItemIndex and repaints, so the
                // combo's edit area shows the picked symbol.
                Symbol = ((RtPointSymbolsList.TRtPointSymbolsList)Sender).Symbol;

                if (mValueChanged != null) mValueChanged(this);
                FLink.SetLink(Symbol);
                // Hiding rather than freeing lets the next DropDown reuse or replace the form.
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Hide();
            }
        }

        /// <summary>
        /// Skips work when the value is unchanged. Otherwise it selects the item whose index equals
        /// the symbol's ordinal, so it relies on CreateWnd having added enough items.
        /// </summary>
        internal void SetPointSymbol(RtDrawing.TRtPointSymbol Value)
        {
            if (Value != FPointSymbol)
            {
                FPointSymbol = Value;
                base.ItemIndex = (int)Value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Each colour and width setter stores the new value and invalidates only on a real change;
        /// DrawItem reads the fields on the next paint.
        /// </summary>
        internal void SetSymbolBorderColor([TRtColor] int Value)
        {
            if (FSymbolBorderColor != Value)
            {
                FSymbolBorderColor = Value;
                base.Invalidate();
            }
        }

        internal void SetSymbolFillColor([TRtColor] int Value)
        {
            if (FSymbolFillColor != Value)
            {
                FSymbolFillColor = Value;
                base.Invalidate();
            }
        }

        internal void SetSymbolBorderLineWidth(float Value)
        {
            if (FSymbolBorderLineWidth != Value)
            {
                FSymbolBorderLineWidth = Value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Calls SetDropDownCount with the stored count, so the native count switches between 0 in
        /// picker mode and the stored count otherwise. Example: with a stored count of 8, turning
        /// picker mode off gives the base a count of 8.
        /// </summary>
        internal void SetDropPickList(bool Value)
        {
            if (FDropPickList != Value)
            {
                FDropPickList = Value;
                SetDropDownCount(FDropDownCount);
            }
        }

        [MessageMethodAttribute(0xbc2b /* CN_BASE + WM_DRAWITEM */)]
        public virtual void CNDrawItem(ref TWMDrawItem Msg)
        {
            // Must be captured before base.CNDrawItem, because that call is what invokes DrawItem,
            // and DrawItem cannot otherwise tell the edit area from a list row.
            FDrawingEdit = (Msg.DrawItemStruct.itemState & (int)TOwnerDrawState.odComboBoxEdit) != 0;
            base.CNDrawItem(ref Msg);
        }

        /// <summary>
        /// Draws the symbol whose ordinal equals Index, centred in Rect and sized from the row
        /// height, through GDI+ on the canvas's device context.
        /// </summary>
        protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
        {
            // The edit portion is not filled here, so only list rows get a fresh background in the
            // control's Color.
            if (!FDrawingEdit)
            {
                Canvas.Brush.Color = Color;
                Canvas.FillRect(Rect);
            }
            // Despite its name, mid holds the full rect width, and half of it is taken below.
            // Example: Rect (0,0)-(44,20) gives centre (21, 9) and symbol size 16.
            int mid = Rect.Right - Rect.Left;
            int hgt = Rect.Bottom - Rect.Top;
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc((IntPtr)Canvas.Handle);
            System.Drawing.Pen p = default(System.Drawing.Pen);
            System.Drawing.SolidBrush b = default(System.Drawing.SolidBrush);

            p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(FSymbolBorderColor));
            b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(FSymbolFillColor));
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            p.Width = FSymbolBorderLineWidth;
            RtDrawing.Units.RtDrawing.DrawPointSymbol(g, p, b, (float)(Rect.Left + mid / 2.0 - 1), (float)(Rect.Top + hgt / 2.0 - 1), hgt - 4, (RtDrawing.TRtPointSymbol)Index);
            // The selection frame is drawn only for list rows, never in the edit area. It uses a
            // contrast colour against Color and no anti-aliasing, so the 2-pixel rectangle stays
            // crisp.
            if ((!FDrawingEdit) && (State & TOwnerDrawState.odSelected) != 0)
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                p.Color = System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.ContrastBackGround(Color));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                p.Width = 2;
                g.DrawRectangle(p, Rect.Left + 1, Rect.Top + 1, mid - 2, hgt - 2);
            }
            // FreeAndNil takes a ref object, so each GDI+ object is passed through an object-typed
            // temporary and the typed variable is read back afterwards.
            object _temp_object = p;
            SysUtils.FreeAndNil(ref _temp_object);
            p = _temp_object as System.Drawing.Pen;
            object _temp_object_ = b;
            SysUtils.FreeAndNil(ref _temp_object_);
            b = _temp_object_ as System.Drawing.SolidBrush;
            object _temp_object__ = g;
            SysUtils.FreeAndNil(ref _temp_object__);
            g = _temp_object__ as System.Drawing.Graphics;
        }

        /// <summary>
        /// Native-list selection path: a negative ItemIndex means nothing is selected, and then no
        /// event or link update happens.
        /// </summary>
        protected internal override void Change()
        {
            base.Change();
            if (base.ItemIndex >= 0)
            {
                // Setting Symbol re-assigns the same ItemIndex, so SetPointSymbol finds no change
                // beyond the stored field and does not recurse into Change.
                Symbol = (RtDrawing.TRtPointSymbol)base.ItemIndex;
                if (mValueChanged != null) mValueChanged(this);
                FLink.SetLink(Symbol);
            }
        }

        /// <summary>
        /// In picker mode, this replaces the native list with the shared pop-up form, placed
        /// directly below the control in screen coordinates.
        /// </summary>
        protected internal override void DropDown()
        {
            TPoint P = default(TPoint);

            base.DropDown();
            if (FDropPickList)
            {
                // Keeps the native list count at 0 while the pop-up form is shown in its place.
                base.SetDropDownCount(0);
                // At design time an existing pop-up form is reused. At run time a fresh form is
                // created on every drop-down, and the previous one is freed.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm == null)
                {
                    if (RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm != null)
                    {
                        object OldForm = RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm;
                        SysUtils.FreeAndNil(ref OldForm);
                    }
                    // The form is owned by Application rather than by this control, so it is
                    // shared by every combo box through the unit-level variable.
                    RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm = new RtPointStylesPick.TPointSymbolsFrm(Borland.Vcl.Units.Forms.Application);
                }
                P.X = 0;
                P.Y = Height;
                P = ClientToScreen(P);
                int TmpItemHeight = ItemHeight;
                // Rows are never smaller than 20 pixels. Example: an ItemHeight of 20 gives a list
                // of 5*20+2 = 102 by 2*20+2 = 42 pixels.
                if (TmpItemHeight < 20) TmpItemHeight = 20;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.ItemHeight = TmpItemHeight;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.Width = 5 * TmpItemHeight + 2;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.Height = 2 * TmpItemHeight + 2;

                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.SymbolBorderColor = FSymbolBorderColor;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.SymbolFillColor = FSymbolFillColor;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.SymbolBorderLineWidth = FSymbolBorderLineWidth;
                // The list gets the current symbol, colours and width from this control, so the
                // pop-up matches what the combo box draws.
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.Symbol = Symbol;

                // If the form would run past the right screen edge, it is shifted left so its
                // right edge meets the screen edge.
                if (P.X + RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Width > Borland.Vcl.Units.Forms.Screen.Width)
                    P.X = Borland.Vcl.Units.Forms.Screen.Width - RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Width;
                // If there is no room below, the form is moved above the control: its height and
                // the control's height are subtracted, because P.Y starts at the control's bottom
                // edge.
                if (P.Y + RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Height > Borland.Vcl.Units.Forms.Screen.Height)
                    P.Y = P.Y - RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Height - Height;

                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.Color = Color;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Left = P.X;
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Top = P.Y;
                // Subscribes PickChanged so the picked symbol flows back into this control.
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.PointSymbolsList.OnValueChanged += new TNotifyEvent(PickChanged);
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.Show();
                // Stay-on-top is set after Show. The form's FormDeactivate handler hides it again
                // once focus moves away.
                RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm.FormStyle = TFormStyle.fsStayOnTop;
            }
            return;

        }

        /// <summary>
        /// Always stores the requested count, so the DropDownCount getter reports it. The base
        /// control only receives it when picker mode is off.
        /// </summary>
        protected internal override void SetDropDownCount([In] int Value)
        {
            FDropDownCount = Value;
            if (FDropPickList)
                base.SetDropDownCount(0);
            else
                base.SetDropDownCount(Value);
        }

        protected internal override void CreateWnd()
        {

            int I = 0;
            base.CreateWnd();
            // Items are only added when the list is empty, so recreating the window handle does
            // not duplicate them.
            if (base.Items.Count == 0)
            {
                I = 10;
                do
                {
                    // The text is never painted, because DrawItem draws a symbol from the index.
                    // Ten items give indices 0 to 9, the range that ItemIndex and symbol casts use
                    // here.
                    base.Items.Add("1");
                    I = I - 1;
                } while (I != 0);
                // Falls back to the item of the current symbol when nothing is selected yet.
                if (ItemIndex < 0) ItemIndex = (int)FPointSymbol;
            }
            return;

        }

        /// <summary>
        /// Runs after streamed properties are in place, so the link sees the loaded Symbol;
        /// Modified is called before CheckLink.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FLink.Modified();
            FLink.CheckLink();
        }

        public TRtPointSymbolsCombo(System.ComponentModel.Component AOwner): base(AOwner)
        {

            RtPointSymbolsCombo.Units.RtPointSymbolsCombo.TestDemo();
            // The link is created before any property is set, because Change and PickChanged call
            // FLink and would fail on null.
            FLink = new RtPropertyLink.TRtPropertyLinks(this, "Symbol");
            // Owner-draw fixed style is what makes the control call CNDrawItem and DrawItem for
            // every row.
            Style = TComboBoxStyle.csOwnerDrawFixed;
            FSymbolBorderColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
            FSymbolFillColor = RtGDI.Units.RtGDI.ColorToARGB("Gainsboro");
            FSymbolBorderLineWidth = 1f;
            // This matches the DefaultValue of 8 on DropDownCount. The base count is set to 0
            // directly because picker mode is enabled just below.
            FDropDownCount = 8;
            base.SetDropDownCount(0);

            FDropPickList = true;
            ItemHeight = 20;
            Width = 44;
            Height = 22;
            return;

        }

        /// <summary>
        /// Frees the current property link before the base control, and only once.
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
        /// Published toggle for picker mode; see SetDropPickList for how the native drop-down count
        /// follows it.
        /// </summary>
        [Browsable(true)]
        public bool ShowPickList
        
        {
            get
            {
                bool Result = FDropPickList;
                return Result;
            
            }
            set
            {
                SetDropPickList(value);
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute(8)]
        public int DropDownCount
        {
            // Returns the stored count, not the base control's, which is 0 while picker mode is
            // on.
            get
            {
                int Result = FDropDownCount;
                return Result;
            
            }
            [param: In]
            set
            {
                SetDropDownCount(value);
            }
        }

        /// <summary>
        /// The selected point symbol; its ordinal is also the selected item index.
        /// </summary>
        [Browsable(true)]
        public RtDrawing.TRtPointSymbol Symbol
        {
            get
            {
                RtDrawing.TRtPointSymbol Result = FPointSymbol;
                return Result;
            
            }
            set
            {
                SetPointSymbol(value);
            }
        }

        /// <summary>
        /// The setter replaces the link reference, and Destroy frees whichever link is current at
        /// that time.
        /// </summary>
        [Browsable(true)]
        public RtPropertyLink.TRtPropertyLinks PropertyLinks
        {
            get
            {
                RtPropertyLink.TRtPropertyLinks Result = FLink;
                return Result;
            
            }
            set
            {
                FLink = value;
            }
        }

        [Browsable(true)]
        [TRtColor]
        public int SymbolBorderColor
        
        {
            [return: TRtColor]
            get
            {
                int Result = FSymbolBorderColor;
                return Result;
            
            }
            [param: TRtColor]
            set
            {
                SetSymbolBorderColor(value);
            }
        }

        [TRtColorAttribute()]
        [Browsable(true)]
        public int SymbolFillColor
        {
            [return: TRtColor]
            get
            {
                int Result = FSymbolFillColor;
                return Result;
            
            }
            [param: TRtColor]
            set
            {
                SetSymbolFillColor(value);
            }
        }

        [Browsable(true)]
        public float SymbolBorderLineWidth
        
        {
            get
            {
                float Result = FSymbolBorderLineWidth;
                return Result;
            
            }
            set
            {
                SetSymbolBorderLineWidth(value);
            }
        }

        /// <summary>
        /// The Bevel, Align and Constraints members republish inherited properties with designer
        /// defaults and add no logic of their own.
        /// </summary>
        [Browsable(true)]
        [DefaultValueAttribute((short)15/*[beLeft,beTop,beRight,beBottom]*/)]
        public TBevelEdges BevelEdges
        {
            get
            {
                TBevelEdges Result = base.BevelEdges;
                return Result;
            
            }
            [param: In]
            set
            {
                base.BevelEdges = value;
            }
        }

        [DefaultValueAttribute((short)2/*bvSpace*/)]
        [Browsable(true)]
        public TBevelCut BevelInner
        
        {
            get
            {
                TBevelCut Result = base.BevelInner;
                return Result;
            
            }
            [param: In]
            set
            {
                base.BevelInner = value;
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)0/*bkNone*/)]
        public TBevelKind BevelKind
        
        {
            get
            {
                TBevelKind Result = base.BevelKind;
                return Result;
            
            }
            [param: In]
            set
            {
                base.BevelKind = value;
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)1/*bvRaised*/)]
        public TBevelCut BevelOuter
        
        {
            get
            {
                TBevelCut Result = base.BevelOuter;
                return Result;
            
            }
            [param: In]
            set
            {
                base.BevelOuter = value;
            }
        }

        [DefaultValueAttribute((short)0/*alNone*/)]
        [Browsable(true)]
        public new TAlign Align
        
        {
            get
            {
                TAlign Result = base.Align;
                return Result;
            
            }
            set
            {
                base.Align = value;
            }
        }

        public new TAnchors Anchors
        
        {
            get
            {
                TAnchors Result = base.Anchors;
                return Result;
            }
            set
            {
                base.Anchors = value;
            }
        }

        /// <summary>
        /// This and the other stored_ methods forward to the base class's decision on whether the
        /// property value is written when streaming.
        /// </summary>
        public new bool stored_Anchors()
        {
            bool Result = base.stored_Anchors();
            return Result;
        }

        public new TColor Color
        
        {
            get
            {
                TColor Result = base.Color;
                return Result;
            }
            set
            {
                base.Color = value;
            }
        }

        public new bool stored_Color()
        {
            bool Result = base.stored_Color();
            return Result;
        }

        [Browsable(true)]
        public TSizeConstraints Constraints
        
        {
            get
            {
                TSizeConstraints Result = base.Constraints;
                return Result;
            
            }
            [param: In]
            set
            {
                base.Constraints = value;
            }
        }

        public new bool Ctl3D
        
        {
            get
            {
                bool Result = base.Ctl3D;
                return Result;
            }
            set
            {
                base.Ctl3D = value;
            }
        }

        public new bool stored_Ctl3D()
        {
            bool Result = base.stored_Ctl3D();
            return Result;
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)(-12)/*crDefault*/)]
        public new TCursor DragCursor
        
        {
            get
            {
                TCursor Result = base.DragCursor;
                return Result;
            
            }
            set
            {
                base.DragCursor = value;
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)0/*dkDrag*/)]
        public new TDragKind DragKind
        
        {
            get
            {
                TDragKind Result = base.DragKind;
                return Result;
            
            }
            set
            {
                base.DragKind = value;
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)0/*dmManual*/)]
        public new TDragMode DragMode
        
        {
            get
            {
                TDragMode Result = base.DragMode;
                return Result;
            
            }
            set
            {
                base.DragMode = value;
            }
        }

        public new bool Enabled
        
        {
            get
            {
                bool Result = base.Enabled;
                return Result;
            }
            set
            {
                base.Enabled = value;
            }
        }

        public new bool stored_Enabled()
        {
            bool Result = base.stored_Enabled();
            return Result;
        }

        /// <summary>
        /// ItemHeight sets the height of each owner-drawn row, so it also sets the symbol size in
        /// DrawItem and the pop-up row height in DropDown (minimum 20).
        /// </summary>
        [Browsable(true)]
        public new int ItemHeight
        
        {
            get
            {
                int Result = base.ItemHeight;
                return Result;
            
            }
            set
            {
                base.ItemHeight = value;
            }
        }

        [DefaultValueAttribute(0)]
        [Browsable(true)]
        public new int MaxLength
        
        {
            get
            {
                int Result = base.MaxLength;
                return Result;
            
            }
            set
            {
                base.MaxLength = value;
            }
        }

        [DefaultValueAttribute((short)0)]
        [Browsable(true)]
        public new bool ParentColor
        
        {
            get
            {
                bool Result = base.ParentColor;
                return Result;
            
            }
            set
            {
                base.ParentColor = value;
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)(-1))]
        public new bool ParentCtl3D
        
        {
            get
            {
                bool Result = base.ParentCtl3D;
                return Result;
            
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }

        [DefaultValueAttribute((short)(-1))]
        [Browsable(true)]
        public new bool ParentShowHint
        
        {
            get
            {
                bool Result = base.ParentShowHint;
                return Result;
            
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
                TPopupMenu Result = base.PopupMenu;
                return Result;
            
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
                bool Result = base.ShowHint;
                return Result;
            }
            set
            {
                base.ShowHint = value;
            }
        }

        public new bool stored_ShowHint()
        {
            bool Result = base.stored_ShowHint();
            return Result;
        }

        [DefaultValueAttribute((short)(-1))]
        [Browsable(true)]
        public new TTabOrder TabOrder
        
        {
            get
            {
                TTabOrder Result = base.TabOrder;
                return Result;
            
            }
            set
            {
                base.TabOrder = value;
            }
        }

        [Browsable(true)]
        [DefaultValueAttribute((short)(-1))]
        public new bool TabStop
        
        {
            get
            {
                bool Result = base.TabStop;
                return Result;
            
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
                bool Result = base.Visible;
                return Result;
            }
            set
            {
                base.Visible = value;
            }
        }

        public new bool stored_Visible()
        {
            bool Result = base.stored_Visible();
            return Result;
        }

        /// <summary>
        /// The getter and setter lock on this instance, like the event accessors that call them.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnValueChanged()
        {
            TNotifyEvent Result = mValueChanged;
            return Result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValueChanged(TNotifyEvent Value)
        {
            mValueChanged = Value;
        }

        /// <summary>
        /// Holds only one handler at a time: add overwrites any previous handler, and remove clears
        /// the slot only when given the handler currently stored.
        /// </summary>
        public event TNotifyEvent OnValueChanged

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnValueChanged(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnValueChanged() == (object)value) set_OnValueChanged(null);
            }
        }

        /// <summary>
        /// This and the following events forward straight to the inherited handlers under an
        /// instance lock, so they behave exactly like the base control's events.
        /// </summary>
        public new TNotifyEvent OnClick

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnClick;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnClick = value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool Result = base.stored_OnClick();
            return Result;
        }

        public new TContextPopupEvent OnContextPopup

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnContextPopup;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnContextPopup = value;
            }
        }

        public new TNotifyEvent OnDblClick

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDblClick;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDblClick = value;
            }
        }

        public new TDragDropEvent OnDragDrop

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDragDrop;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDragDrop = value;
            }
        }

        public new TDragOverEvent OnDragOver

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDragOver;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDragOver = value;
            }
        }

        /// <summary>
        /// Refers to the inherited drop-down handler slot; it is separate from the pop-up picker
        /// logic in DropDown.
        /// </summary>
        public new TNotifyEvent OnDropDown

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDropDown;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDropDown = value;
            }
        }

        public new TEndDragEvent OnEndDock

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnEndDock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEndDock = value;
            }
        }

        public new TEndDragEvent OnEndDrag

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnEndDrag;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEndDrag = value;
            }
        }

        public new TNotifyEvent OnEnter

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnEnter;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEnter = value;
            }
        }

        public new TNotifyEvent OnExit

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnExit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnExit = value;
            }
        }

        public new TKeyEvent OnKeyDown

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnKeyDown;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyDown = value;
            }
        }

        public new TKeyPressEvent OnKeyPress

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnKeyPress;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyPress = value;
            }
        }

        public new TKeyEvent OnKeyUp

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnKeyUp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyUp = value;
            }
        }

        public new TStartDockEvent OnStartDock

        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnStartDock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnStartDock = value;
            }
        }

        /// <summary>
        /// The last forwarded event; like the others, it has no logic of its own beyond the lock
        /// and the base property.
        /// </summary>
        public new TStartDragEvent OnStartDrag
        
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnStartDrag;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnStartDrag = value;
            }
        }


    }
}
