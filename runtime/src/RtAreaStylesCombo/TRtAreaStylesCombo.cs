/*
 * An owner-drawn combo box that lets the user pick a TRtAreaStyle fill pattern, painting each
 * entry by its index with a brush from RtGDI in the chosen fore and back colors. The selected
 * style lives in FAreaStyle and is mirrored to ItemIndex. A choice made in the native list
 * (Change) or in the shared picker form (PickChanged) updates AreaStyle, raises OnValueChanged and
 * pushes the value to the TRtPropertyLinks object bound to "AreaStyle". When ShowPickList is on,
 * DropDown holds the native list at zero rows and instead places and shows the static
 * AreaStylesFrm below the control, wiring its OnValueChanged to PickChanged. Most remaining
 * members republish inherited properties and events with designer attributes.
 */
namespace RtAreaStylesCombo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

    using RtGDI;
    using RtPropertyLink;
    using RtAreaStylesPick;

    [TUnitNameAttribute("RtAreaStylesCombo")]
    public partial class TRtAreaStylesCombo : TCustomComboBox 
    {
        /// <summary>
        /// Nested helper with one static instance; its constructor records the TypeHandle of
        /// TRtAreaStylesCombo in the inherited FInstanceTypeHandle field.
        /// </summary>
        public class __n6b767a40cf3df4ad8b40cdcb : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Created once, when the nested class is first used.
            /// </summary>
            public static __n6b767a40cf3df4ad8b40cdcb __nb235c1e93c71e7796b98d39c = new __n6b767a40cf3df4ad8b40cdcb();

            public __n6b767a40cf3df4ad8b40cdcb()
            {
                FInstanceTypeHandle = typeof(TRtAreaStylesCombo).TypeHandle;
            }
        }

        /// <summary>
        /// Single handler behind OnValueChanged; the event accessors below replace it rather than
        /// combining delegates, so at most one listener is held.
        /// </summary>
        internal TNotifyEvent mValueChanged;
        /// <summary>
        /// Binding of this control's "AreaStyle" property, created in the constructor and freed in
        /// Destroy; Change and PickChanged call it without a null check.
        /// </summary>
        internal TRtPropertyLinks FLink;
        /// <summary>
        /// Set by the first Destroy so later calls do nothing.
        /// </summary>
        internal bool Disposed_;

        /// <summary>
        /// Pattern colors as ARGB integers from ColorToARGB, passed to GetAreaBrush when drawing
        /// and copied to the picker list on each drop-down.
        /// </summary>
        internal int FAreaForeColor;
        internal int FAreaBackColor;
        /// <summary>
        /// When true, the drop-down shows the picker form instead of the native list, whose row
        /// count is then held at zero.
        /// </summary>
        internal Boolean FDropPickList;
        /// <summary>
        /// Captured per draw message in CNDrawItem before DrawItem runs; when set, DrawItem skips
        /// the background fill and the selection frame.
        /// </summary>
        internal Boolean FDrawingEdit;
        internal TRtAreaStyle FAreaStyle;
        /// <summary>
        /// Requested row count, kept even while the native list is held at zero so it can be
        /// restored when ShowPickList is turned off.
        /// </summary>
        internal int FDropDownCount;

        /// <summary>
        /// Stores the style and selects the matching entry; an equal value is ignored, so no
        /// repaint happens.
        /// </summary>
        internal void SetAreaStyle(TRtAreaStyle Value) {
            if (Value != FAreaStyle) {
                FAreaStyle = Value;

                // The entry position doubles as the style value, the same mapping DrawItem and
                // Change use.
                ItemIndex = (int) Value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Repaints only on an actual change; the new color reaches the swatches through
        /// GetAreaBrush in the next DrawItem.
        /// </summary>
        internal void SetAreaForeColor([TRtColor] int Value) {
            if (FAreaForeColor != Value) {
                FAreaForeColor = Value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as the fore color: store, then repaint only when the value differs.
        /// </summary>
        internal void SetAreaBackColor([TRtColor] int Value) {
            if (FAreaBackColor != Value) {
                FAreaBackColor = Value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Handler attached to the picker list in DropDown. Reads the style chosen there, applies
        /// it through AreaStyle (selecting the entry and repainting), raises OnValueChanged, pushes
        /// the value to the link and hides the picker. Nothing happens if the shared form reference
        /// is null.
        /// </summary>
        internal void PickChanged(Object Sender)
        {
            if (RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm != null) {
                AreaStyle = RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.AreaStyle;

                if (mValueChanged != null) {
                    mValueChanged(this);
                }

                FLink.SetLink(AreaStyle);

                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Hide();
            }
        }

        /// <summary>
        /// Re-applies the stored count so the native row count switches between zero and
        /// FDropDownCount; turning the picker off with FDropDownCount 8 hands 8 to the base.
        /// </summary>
        internal void SetDropPickList(Boolean Value) {
            if (FDropPickList != Value) {
                FDropPickList = Value;

                SetDropDownCount(FDropDownCount);
            }
        }

        /// <summary>
        /// Records whether bit 0x1000 of the item state is set, then lets the base class dispatch
        /// to DrawItem, which reads FDrawingEdit; the flag must be stored before the base call.
        /// </summary>
        [MessageMethodAttribute(48171)]
        public virtual void CNDrawItem(ref TWMDrawItem Msg) {
            FDrawingEdit = ((Msg.DrawItemStruct.itemState & 0x1000) != 0);

            base.CNDrawItem(ref Msg);
        }

        /// <summary>
        /// Paints entry Index as a swatch of style Index; item text is never drawn. The swatch is
        /// inset 3 pixels on every side, so a Rect from (0,0) to (100,20) gets a fill at (3,3)
        /// sized 94 by 14. A selected entry, when FDrawingEdit is clear, also gets a 2-pixel frame
        /// inset 1 pixel in a color contrasting with the control color.
        /// </summary>
        protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State) {
            TRtAreaStyle AreaStyle_;

            int W_, H_;
            Graphics O;
            Brush B;
            Pen P;
            object TempObj;

            // With FDrawingEdit set the existing background is left and only the swatch is painted
            // over it.
            if (! FDrawingEdit) {
                Canvas.Brush.Color = this.Color;
                Canvas.FillRect(Rect);
            }

            W_ =  Rect.Right - Rect.Left;
            H_ = Rect.Bottom - Rect.Top;

            // A GDI+ Graphics over the VCL canvas device context lets the brush from RtGDI paint
            // directly onto it.
            O = Graphics.FromHdc(new System.IntPtr(Canvas.Handle));

            AreaStyle_ = (TRtAreaStyle) Index;

            B = RtGDI.Units.RtGDI.GetAreaBrush(AreaStyle_, FAreaForeColor, FAreaBackColor);

            O.FillRectangle(B, Rect.Left + 3, Rect.Top + 3, W_ - 6, H_ - 6);
            if ((! FDrawingEdit) && (State & TOwnerDrawState.odSelected) != 0) {
                // ContrastBackGround yields an ARGB value here, which FromArgb turns into the
                // frame color.
                P = new Pen(System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.ContrastBackGround(this.Color)));
                P.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                P.Width = 2.0f;
                O.DrawRectangle(P, Rect.Left + 1, Rect.Top + 1, W_ - 2, H_ - 2);

                // FreeAndNil takes an object by ref, so each typed local passes through TempObj
                // and is read back, leaving it null.
                TempObj = P;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj); P = (Pen) TempObj;
            }

            // Brush and Graphics are released on every path, after the optional frame has been
            // drawn with O.
            TempObj = B;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj); B = (Brush) TempObj;

            TempObj = O;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj); O = (Graphics) TempObj;
        }

        /// <summary>
        /// Runs after base change handling. Any valid selection becomes the AreaStyle, then
        /// OnValueChanged fires and the link is updated; both run even when the style equals the
        /// previous value. With ItemIndex -1 nothing is changed.
        /// </summary>
        protected internal override void Change() {
            base.Change();
            if (ItemIndex >= 0) {
                AreaStyle = (TRtAreaStyle) ItemIndex;
                if (mValueChanged != null) {
                    mValueChanged(this);
                }
                FLink.SetLink(AreaStyle);
            }
        }

        /// <summary>
        /// The base drop-down still runs first. With the picker enabled the native row count is
        /// forced to zero and the shared AreaStylesFrm is sized, colored, placed and shown instead.
        /// </summary>
        protected internal override void DropDown() {
            int H_;
            TPoint P;

            base.DropDown();
            if (FDropPickList) {
                base.SetDropDownCount(0);

                // At design time an existing picker form is reused. At run time a new form is
                // created on every drop-down, freeing and replacing the previous static reference.
                if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) ||
                    (RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm == null))
                {
                    // At run time this frees the form a previous drop-down created before
                    // replacing the static reference.
                    if (RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm != null) {
                        object OldFrm = RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldFrm);
                    }
                    RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm =
                            new TAreaStylesFrm(Borland.Vcl.Units.Forms.Application);
                }

                // The control's bottom-left corner in screen coordinates is where the picker's
                // top-left goes.
                P.X = 0;
                P.Y = Height;
                P = ClientToScreen(P);

                // Cells are at least 20 pixels; the list is 8 cells wide and 7 tall plus 2, so H_
                // 20 gives 162 by 142.
                H_ = this.ItemHeight;
                if (H_ < 20) {
                    H_ = 20;
                }

                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.ItemHeight = H_;
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.Width = 8 * H_ + 2;
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.Height = 7 * H_ + 2;

                // Colors and the current style are copied so the picker shows the same patterns
                // and highlights the combo's value.
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.AreaForeColor = FAreaForeColor;
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.AreaBackColor = FAreaBackColor;

                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.AreaStyle = this.AreaStyle;

                // Keeps the form inside the screen horizontally: with a screen width of 1024, a
                // form 200 wide and P.X 900, P.X becomes 824.
                if (P.X + RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Width > Borland.Vcl.Units.Forms.Screen.Width) {
                    P.X = Borland.Vcl.Units.Forms.Screen.Width - RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Width;
                }

                // If the form would run off the bottom it goes above the control: P.Y is the
                // control's bottom edge, so subtracting the form height and the control Height
                // puts the form's bottom at the control's top, e.g. P.Y 760, form 150, Height 22
                // gives 588.
                if (P.Y + RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Height > Borland.Vcl.Units.Forms.Screen.Height) {
                    P.Y = P.Y - RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Height - Height;
                }

                // The list background follows the combo's own Color.
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.Color = this.Color;

                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Left = P.X;
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Top = P.Y;

                // Reattached on every drop-down, so the shared form reports to whichever combo
                // opened it last.
                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.AreaStylesList.set_OnValueChanged(
                    new TNotifyEvent(PickChanged));

                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.Show();

                RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm.FormStyle = TFormStyle.fsStayOnTop;
            }
        }

        /// <summary>
        /// The requested count is always stored, while the native list receives zero whenever the
        /// picker is enabled; Value 12 with ShowPickList on stores 12 and passes 0 to the base.
        /// </summary>
        protected internal override void SetDropDownCount([In] int Value) {
            FDropDownCount = Value;

            if (FDropPickList) {
                base.SetDropDownCount(0);
            } else {
                base.SetDropDownCount(Value);
            }
        }

        /// <summary>
        /// The list is filled only when the window is created empty, with 54 placeholder entries
        /// whose text is ignored because drawing works by index. With no selection, the entry for
        /// the current AreaStyle is selected.
        /// </summary>
        protected internal override void CreateWnd() {
            int I;

            base.CreateWnd();

            if (Items.Count == 0) {
                I = 54;
                do {
                    Items.Add("1");
                    I--;
                } while (! (I == 0));

                if (ItemIndex < 0) {
                    ItemIndex = (int) FAreaStyle;
                }
            }
        }

        /// <summary>
        /// Once streaming finishes, the link is marked modified and then checked, in that order,
        /// with all loaded properties already in place.
        /// </summary>
        protected internal override void Loaded() {
            base.Loaded();

            FLink.Modified();
            FLink.CheckLink();
        }

        /// <summary>
        /// FLink is created first because Change and PickChanged use it unchecked; owner-draw fixed
        /// style makes the base call DrawItem for every entry.
        /// </summary>
        public TRtAreaStylesCombo(Component AOwner)
              : base(AOwner)
        {
            RtAreaStylesCombo.Units.RtAreaStylesCombo.TestDemo();

            FLink = new RtPropertyLink.TRtPropertyLinks(this, "AreaStyle");

            Style = TComboBoxStyle.csOwnerDrawFixed;

            FAreaForeColor = RtGDI.Units.RtGDI.ColorToARGB("Blue");
            FAreaBackColor = RtGDI.Units.RtGDI.ColorToARGB("Transparent");

            // The base count is set directly to 0 because the override would pass 8 through while
            // FDropPickList is still false; only then is the picker enabled.
            FDropDownCount = 8;
            base.SetDropDownCount(0);
            FDropPickList = true;

            // Matches the 20-pixel minimum cell height used for the picker in DropDown.
            ItemHeight = 20;

            return;
        }

        /// <summary>
        /// Guarded by Disposed_ so a second call does nothing; the link is freed before the base
        /// destructor runs.
        /// </summary>
        public override void Destroy() {
            if (! Disposed_) {
                FLink.Free();

                base.Destroy();

                Disposed_ = true;
            }

            return;
        }

        /// <summary>
        /// Setting this re-applies DropDownCount so the native row count follows the new mode.
        /// </summary>
        [BrowsableAttribute(true)]
        public Boolean ShowPickList {
            get {
                Boolean Result_ = FDropPickList;

                return Result_;
            }
            set {
                SetDropPickList(value);
            }
        }

        /// <summary>
        /// Returns the stored request, not the native count, which stays at zero while the picker
        /// is on.
        /// </summary>
        [DefaultValue(8)]
        [BrowsableAttribute(true)]
        public int DropDownCount {
            get {
                int Result_ = FDropDownCount;

                return Result_;
            }
            [param: In]
            set {
                SetDropDownCount(value);
            }
        }

        [BrowsableAttribute(true)]
        public TRtAreaStyle AreaStyle {
            get {
                TRtAreaStyle Result_ = FAreaStyle;

                return Result_;
            }
            set {
                SetAreaStyle(value);
            }
        }

        /// <summary>
        /// This and the following members republish inherited properties with designer attributes
        /// and add no logic beyond forwarding to base.
        /// </summary>
        [DefaultValue(0)]
        [BrowsableAttribute(true)]
        public new int MaxLength {
            get {
                int Result_ = base.MaxLength;

                return Result_;
            }
            set {
                base.MaxLength = value;
            }
        }

        [BrowsableAttribute(true)]
        public new int ItemHeight {
            get {
                int Result_ = base.ItemHeight;

                return Result_;
            }
            set {
                base.ItemHeight = value;
            }
        }

        /// <summary>
        /// The setter stores the given object as is; Destroy later frees whichever object FLink
        /// then holds.
        /// </summary>
        [BrowsableAttribute(true)]
        public TRtPropertyLinks PropertyLinks {
            get {
                TRtPropertyLinks Result_ = FLink;

                return Result_;
            }
            set {
                FLink = value;
            }
        }

        /// <summary>
        /// Setter goes through SetAreaForeColor, which repaints only on change.
        /// </summary>
        [BrowsableAttribute(true)]
        [RtGDI.TRtColor]
        public int AreaForeColor {
            [return: RtGDI.TRtColor]
            get {
                int Result_ = FAreaForeColor;

                return Result_;
            }
            [param: RtGDI.TRtColor]
            set {
                SetAreaForeColor(value);
            }
        }

        /// <summary>
        /// Setter goes through SetAreaBackColor with the same change check.
        /// </summary>
        [BrowsableAttribute(true)]
        [RtGDI.TRtColor]
        public int AreaBackColor {
            [return: RtGDI.TRtColor]
            get {
                int Result_ = FAreaBackColor;

                return Result_;
            }
            [param: RtGDI.TRtColor]
            set {
                SetAreaBackColor(value);
            }
        }

        [DefaultValue((short) 15)]
        [BrowsableAttribute(true)]
        public new TBevelEdges BevelEdges {
            get {
                TBevelEdges Result_ = base.BevelEdges;

                return Result_;
            }
            [param: In]
            set {
                base.BevelEdges = value;
            }
        }

        [DefaultValue((short) TBevelCut.bvRaised)]
        [BrowsableAttribute(true)]
        public new TBevelCut BevelInner {
            get {
                TBevelCut Result_ = base.BevelInner;

                return Result_;
            }
            [param: In]
            set {
                base.BevelInner = value;
            }
        }

        [DefaultValue((short) TBevelKind.bkNone)]
        [BrowsableAttribute(true)]
        public new TBevelKind BevelKind {
            get {
                TBevelKind Result_ = base.BevelKind;

                return Result_;
            }
            [param: In]
            set {
                base.BevelKind = value;
            }
        }

        [DefaultValue((short) TBevelCut.bvLowered)]
        [BrowsableAttribute(true)]
        public new TBevelCut BevelOuter {
            get {
                TBevelCut Result_ = base.BevelOuter;

                return Result_;
            }
            [param: In]
            set {
                base.BevelOuter = value;
            }
        }

        [DefaultValue((short) TAlign.alNone)]
        [BrowsableAttribute(true)]
        public new TAlign Align {
            get {
                TAlign Result_ = base.Align;

                return Result_;
            }
            set {
                base.Align = value;
            }
        }

        /// <summary>
        /// Explicit get_, set_ and stored_ methods act as the Anchors accessors and forward each
        /// call to base; Color, Ctl3D, Enabled, ShowHint and Visible follow the same pattern.
        /// </summary>
        [SpecialName]
        public new TAnchors get_Anchors() {
            TAnchors Result_ = base.Anchors;

            return Result_;
        }

        [SpecialName]
        public new void set_Anchors(TAnchors Value) {
            base.Anchors = Value;
        }

        public new Boolean stored_Anchors() {
            Boolean Result_ = false;

            Result_ = base.stored_Anchors();

            return Result_;
        }

        [SpecialName]
        public new TColor get_Color() {
            TColor Result_ = base.Color;

            return Result_;
        }

        [SpecialName]
        public new void set_Color(TColor Value) {
            base.Color = Value;
        }

        public new Boolean stored_Color() {
            Boolean Result_ = false;

            Result_ = base.stored_Color();

            return Result_;
        }

        [BrowsableAttribute(true)]
        public new TSizeConstraints Constraints {
            get {
                TSizeConstraints Result_ = base.Constraints;

                return Result_;
            }
            [param: In]
            set {
                base.Constraints = value;
            }
        }

        [SpecialName]
        public new Boolean get_Ctl3D() {
            Boolean Result_ = false;

            Result_ = base.Ctl3D;

            return Result_;
        }

        [SpecialName]
        public new void set_Ctl3D(Boolean Value) {
            base.Ctl3D = Value;
        }

        public new Boolean stored_Ctl3D() {
            Boolean Result_ = false;

            Result_ = base.stored_Ctl3D();

            return Result_;
        }

        [BrowsableAttribute(true)]
        [DefaultValue((short) (-12))]
        public new TCursor DragCursor {
            get {
                TCursor Result_ = base.DragCursor;

                return Result_;
            }
            set {
                base.DragCursor = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValue((short) TDragKind.dkDrag)]
        public new TDragKind DragKind {
            get {
                TDragKind Result_ = base.DragKind;

                return Result_;
            }
            set {
                base.DragKind = value;
            }
        }

        [DefaultValue((short) TDragMode.dmManual)]
        [BrowsableAttribute(true)]
        public new TDragMode DragMode {
            get {
                TDragMode Result_ = base.DragMode;

                return Result_;
            }
            set {
                base.DragMode = value;
            }
        }

        [SpecialName]
        public new Boolean get_Enabled() {
            Boolean Result_ = false;

            Result_ = base.Enabled;

            return Result_;
        }

        [SpecialName]
        public new void set_Enabled(Boolean Value) {
            base.Enabled = Value;
        }

        public new Boolean stored_Enabled() {
            Boolean Result_ = false;

            Result_ = base.stored_Enabled();

            return Result_;
        }

        /// <summary>
        /// These DefaultValue attributes are designer metadata only; the base class holds the
        /// actual values.
        /// </summary>
        [DefaultValue((short) 0)]
        [BrowsableAttribute(true)]
        public new Boolean ParentColor {
            get {
                Boolean Result_ = base.ParentColor;

                return Result_;
            }
            set {
                base.ParentColor = value;
            }
        }

        [BrowsableAttribute(true)]
        [DefaultValue((short) (-1))]
        public new Boolean ParentCtl3D {
            get {
                Boolean Result_ = base.ParentCtl3D;

                return Result_;
            }
            set {
                base.ParentCtl3D = value;
            }
        }

        [DefaultValue((short) (-1))]
        [BrowsableAttribute(true)]
        public new Boolean ParentShowHint {
            get {
                Boolean Result_ = base.ParentShowHint;

                return Result_;
            }
            set {
                base.ParentShowHint = value;
            }
        }

        [BrowsableAttribute(true)]
        public new TPopupMenu PopupMenu {
            get {
                TPopupMenu Result_ = base.PopupMenu;

                return Result_;
            }
            set {
                base.PopupMenu = value;
            }
        }

        [SpecialName]
        public new Boolean get_ShowHint() {
            Boolean Result_ = false;

            Result_ = base.ShowHint;

            return Result_;
        }

        [SpecialName]
        public new void set_ShowHint(Boolean Value) {
            base.ShowHint = Value;
        }

        public new Boolean stored_ShowHint() {
            Boolean Result_ = false;

            Result_ = base.stored_ShowHint();

            return Result_;
        }

        [BrowsableAttribute(true)]
        [DefaultValue((short) (-1))]
        public new TTabOrder TabOrder {
            get {
                TTabOrder Result_ = base.TabOrder;

                return Result_;
            }
            set {
                base.TabOrder = value;
            }
        }

        [DefaultValue((short) (-1))]
        [BrowsableAttribute(true)]
        public new Boolean TabStop {
            get {
                Boolean Result_ = base.TabStop;

                return Result_;
            }
            set {
                base.TabStop = value;
            }
        }

        [SpecialName]
        public new Boolean get_Visible() {
            Boolean Result_ = false;

            Result_ = base.Visible;

            return Result_;
        }

        [SpecialName]
        public new void set_Visible(Boolean Value) {
            base.Visible = Value;
        }

        public new Boolean stored_Visible() {
            Boolean Result_ = false;

            Result_ = base.stored_Visible();

            return Result_;
        }

        /// <summary>
        /// Synchronized locks on this instance, so reads and writes of mValueChanged through these
        /// accessors never overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnValueChanged() {
            TNotifyEvent Result_ = mValueChanged;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValueChanged(TNotifyEvent Value) {
            mValueChanged = Value;
        }

        /// <summary>
        /// add replaces any existing handler instead of chaining; remove clears the handler only
        /// when the given delegate equals the current one and otherwise leaves it.
        /// </summary>
        public event  TNotifyEvent OnValueChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnValueChanged(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (get_OnValueChanged() == value) {
                    set_OnValueChanged(null);
                }
            }
        }

        /// <summary>
        /// Same locking as the OnValueChanged accessors; these forward each inherited event to
        /// base.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick() {
            TNotifyEvent Result_ = base.OnClick;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value) {
            base.OnClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new Boolean stored_OnClick() {
            Boolean Result_ = false;

            Result_ = base.stored_OnClick();

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup() {
            TContextPopupEvent Result_ = base.OnContextPopup;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent Value) {
            base.OnContextPopup = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick() {
            TNotifyEvent Result_ = base.OnDblClick;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value) {
            base.OnDblClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop() {
            TDragDropEvent Result_ = base.OnDragDrop;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value) {
            base.OnDragDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver() {
            TDragOverEvent Result_ = base.OnDragOver;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value) {
            base.OnDragOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDropDown() {
            TNotifyEvent Result_ = base.OnDropDown;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDropDown(TNotifyEvent Value) {
            base.OnDropDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock() {
            TEndDragEvent Result_ = base.OnEndDock;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value) {
            base.OnEndDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag() {
            TEndDragEvent Result_ = base.OnEndDrag;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value) {
            base.OnEndDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnEnter() {
            TNotifyEvent Result_ = base.OnEnter;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEnter(TNotifyEvent Value) {
            base.OnEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnExit() {
            TNotifyEvent Result_ = base.OnExit;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnExit(TNotifyEvent Value) {
            base.OnExit = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyDown() {
            TKeyEvent Result_ = base.OnKeyDown;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(TKeyEvent Value) {
            base.OnKeyDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyPressEvent get_OnKeyPress() {
            TKeyPressEvent Result_ = base.OnKeyPress;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(TKeyPressEvent Value) {
            base.OnKeyPress = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyUp() {
            TKeyEvent Result_ = base.OnKeyUp;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(TKeyEvent Value) {
            base.OnKeyUp = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock() {
            TStartDockEvent Result_ = base.OnStartDock;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value) {
            base.OnStartDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag() {
            TStartDragEvent Result_ = base.OnStartDrag;

            return Result_;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value) {
            base.OnStartDrag = Value;
        }

        /// <summary>
        /// Forces the class constructor of RtAreaStylesCombo.Units.RtAreaStylesCombo to run before
        /// this type is used, so its static setup precedes any instance.
        /// </summary>
        static TRtAreaStylesCombo() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesCombo.Units.RtAreaStylesCombo).TypeHandle);
        }
    }
}
