/*
 * Implements the drop-down list form for undo/redo buttons, a redo button, an owner-drawn list box
 * for picking area fill styles, and an argument struct for bar labels. The owning button fills in
 * FForRedo and FParentBtn on the form. FormShow then binds the list to the undo or redo list of
 * the button's stack. Hovering sets the selection and the status text, drawing highlights every
 * item up to the selection, and a click undoes or redoes that many levels before FormDeactivate
 * resets the button. The area-style list treats an item's index as the style value, and each
 * static constructor here forces its unit class's static constructor to run first.
 */
using System;
namespace RtUndoButtons
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    /// <summary>
    /// Pop-up form listing the undo or redo levels of its parent button's stack; a selection at
    /// index N covers levels 0 through N.
    /// </summary>
    [TUnitName("RtUndoButtons")]
    public class TRtUndoListFrm : TForm
    {
        public TPanel Panel1;
        public TListBox LevelsList;
        public TBevel Bevel1;
        public TLabel StatusLab;
        /// <summary>
        /// Chooses between the stack's RedoList (true) and UndoList (false) in every handler, so it
        /// must be set before the form is shown.
        /// </summary>
        internal bool FForRedo;
        /// <summary>
        /// Button that owns this form; every handler dereferences it, so it must be assigned before
        /// FormShow, and FormDeactivate writes its state fields directly.
        /// </summary>
        internal TRtDropDnButton FParentBtn;
        /// <summary>
        /// Binds the list box to the matching list of the parent's stack and resets the status
        /// caption to the no-selection text for that mode.
        /// </summary>
        public void FormShow(object Sender) {
            if (FForRedo)
            {
                LevelsList.Items = FParentBtn.UndoStack.RedoList;
                StatusLab.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sRedoStatus0");
            }
            else
            {
                LevelsList.Items = FParentBtn.UndoStack.UndoList;
                StatusLab.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sUndoStatus0");
            }
        }
        public void LevelsListMouseMove(System.Object Sender, TShiftState Shift, int X, int Y) {
            // With the second argument false, ItemAtPos also yields an index when the pointer is
            // not over an item, so the selection follows the mouse and needs no click.
            LevelsList.ItemIndex = LevelsList.ItemAtPos(Borland.Vcl.Units.Types.Point(X, Y), false);
            // The first item, index 0, gets its own caption key, while every other index is
            // formatted into the status string.
            if (LevelsList.ItemIndex == 0)
            {
                if (FForRedo)
                {
                    StatusLab.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sRedoStatus0");
                }
                else
                {
                    StatusLab.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sUndoStatus0");
                }
            }
            else
            {
                if (FForRedo)
                {
                    // The number shown is ItemIndex + 1, so hovering the third item (index 2)
                    // reports 3 levels.
                    StatusLab.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sRedoStatus"), new object[] { LevelsList.ItemIndex + 1 });
                }
                else
                {
                    StatusLab.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sUndoStatus"), new object[] { LevelsList.ItemIndex + 1 });
                }
            }
            // Repaint is needed because LevelsListDrawItem highlights every item up to ItemIndex,
            // not just the selected one, so moving the pointer changes several rows at once.
            LevelsList.Invalidate();
        }
        /// <summary>
        /// Passes the hovered index to the stack, so clicking index 2 asks for three levels (0
        /// through 2), then closes the list through FormDeactivate.
        /// </summary>
        public void LevelsListClick(System.Object Sender) {
            if (FForRedo)
            {
                FParentBtn.UndoStack.Redo(LevelsList.ItemIndex);
            }
            else
            {
                FParentBtn.UndoStack.Undo(LevelsList.ItemIndex);
            }
            FormDeactivate(Sender);
        }
        /// <summary>
        /// Puts both halves of the parent button back to the up state, clears its dropped-down and
        /// mouse-in flags, and repaints it before hiding, so the button no longer looks pressed
        /// after the list closes.
        /// </summary>
        public void FormDeactivate(System.Object Sender) {
            FParentBtn.FLeftState = TButtonState.bsUp;
            FParentBtn.FRightState = TButtonState.bsUp;
            FParentBtn.FDroppedDn = false;
            FParentBtn.FMouseInControl = false;
            FParentBtn.Invalidate();
            Hide();
        }
        /// <summary>
        /// Character 27 is Escape, which hides the form without calling Undo or Redo.
        /// </summary>
        public void FormKeyPress(System.Object Sender, ref char Key) {
            if (Key == ((char) (27)))
            {
                Hide();
            }
        }
        /// <summary>
        /// Owner-draw handler that highlights every item whose index is at or below the selection,
        /// so with ItemIndex 2 rows 0, 1 and 2 are filled with the highlight colors. Other rows
        /// keep whatever brush and font the canvas already has. The text is read from the stack's
        /// list, not from the list box items.
        /// </summary>
        public void LevelsListDrawItem(TWinControl Control, int Index, TRect Rect, Borland.Vcl.TOwnerDrawState State) {
            TListBox AListBox = ((TListBox) (Control));
            if (Index <= AListBox.ItemIndex)
            {
                AListBox.Canvas.Brush.Color = Borland.Vcl.TColor.clHighlight;
                AListBox.Canvas.Font.Color = Borland.Vcl.TColor.clHighlightText;
            }
            AListBox.Canvas.FillRect(Rect);
            if (FForRedo)
            {
                AListBox.Canvas.TextOut(Rect.Left, Rect.Top, FParentBtn.UndoStack.RedoList[Index]);
            }
            else
            {
                AListBox.Canvas.TextOut(Rect.Left, Rect.Top, FParentBtn.UndoStack.UndoList[Index]);
            }
        }
        /// <summary>
        /// Forces the static constructor of the RtUndoButtons unit class to run before this type is
        /// used; the other static constructors below do the same for their own unit classes.
        /// </summary>
        static TRtUndoListFrm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoButtons.Units.RtUndoButtons).TypeHandle);
        }
        public TRtUndoListFrm(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        /// <summary>
        /// CreateNew-style constructor that passes Dummy and Marker straight to the base form
        /// constructor.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TRtUndoListFrm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.DefaultParameterValue(((Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102) (0)))] Borland.Vcl.TCustomForm.__n42ae3995bb5a27f8201ec102 Marker) : 
                base(AOwner, Dummy, Marker)
        {
        }
    }

    /// <summary>
    /// Drop-down button whose left part redoes one level and whose right part opens the level list.
    /// </summary>
    [TUnitName("RtUndoButtons")]
    public class TRtRedoButton : TRtDropDnButton
    {
        /// <summary>
        /// Class-reference type whose constructor records TRtRedoButton's type handle in
        /// FInstanceTypeHandle; the static field holds one shared instance created when the type is
        /// initialized.
        /// </summary>
        public class __ne1d80dbc5a540721c1c2a76e : TGraphicControl.GraphicControlClassRef
        {
            public static __ne1d80dbc5a540721c1c2a76e __nb235c1e93c71e7796b98d39c = new __ne1d80dbc5a540721c1c2a76e();

            public __ne1d80dbc5a540721c1c2a76e()
            {
                FInstanceTypeHandle = typeof(TRtRedoButton).TypeHandle;
            }
        }

        /// <summary>
        /// Redoes only level 0, a single step, and does nothing when there is no stack or nothing
        /// to redo.
        /// </summary>
        internal override void LeftClick() {
            if ((FUndoStack != null) && (FUndoStack.CanRedo))
            {
                FUndoStack.Redo(0);
            }
        }
        internal override void RightClick() {
            ShowListWindow();
        }
        /// <summary>
        /// Idle handler that keeps the button enabled only while a stack is attached and it can
        /// redo. Setting Done to true reports that no further idle processing is requested.
        /// </summary>
        internal override void DoIdle(System.Object Sender, ref bool Done) {
            Enabled = !((FUndoStack == null) || (!FUndoStack.CanRedo));
            Done = true;
        }
        static TRtRedoButton()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoButtons.Units.RtUndoButtons).TypeHandle);
        }
        /// <summary>
        /// GetBtnGlypImages is called after the REDOBUTTON bitmap is loaded into FGlyph from the
        /// module's resources, so it works on the redo glyph.
        /// </summary>
        public TRtRedoButton(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
            FGlyph.LoadFromResourceName(Borland.Vcl.Units.WinUtils.HInstance(), "REDOBUTTON");
            GetBtnGlypImages();
        }
    }
}
namespace RtAreaStylesList
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    [TUnitName("RtAreaStylesList")]
    public partial class TRtAreaStylesList : Borland.Vcl.TCustomListBox
    {
        /// <summary>
        /// Handler slot for OnValueChanged; it holds one handler at a time.
        /// </summary>
        internal TNotifyEvent mValueChanged;
        internal int FAreaForeColor;
        internal int FAreaBackColor;
        /// <summary>
        /// Property-link object bound to the AreaStyle property; it is created in the constructor,
        /// notified in Loaded, and freed in Destroy.
        /// </summary>
        internal RtPropertyLink.TRtPropertyLinks FLink;
        /// <summary>
        /// Guards Destroy so that a second call does not free FLink or run the base destroy again.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// Maps the selected item index straight to a style value. With no selection it first
        /// selects item 0, so reading the style can change ItemIndex. The unchecked byte cast keeps
        /// only the low 8 bits, so an index of 300 would become 44; the 54 items from CreateWnd
        /// stay within 0 to 53.
        /// </summary>
        internal RtGDI.TRtAreaStyle GetAreaStyle() {
            RtGDI.TRtAreaStyle Result = new RtGDI.TRtAreaStyle();
            if (ItemIndex < 0)
            {
                ItemIndex = 0;
            }
            Result = ((RtGDI.TRtAreaStyle) (unchecked(((byte) (ItemIndex)))));
            return Result;
        }
        /// <summary>
        /// Only a changed value updates the selection and repaints; setting the current style does
        /// nothing.
        /// </summary>
        internal void SetAreaStyle(RtGDI.TRtAreaStyle Value) {
            if (((int) (Value)) != ItemIndex)
            {
                ItemIndex = ((int) (Value));
                this.Invalidate();
            }
        }
        /// <summary>
        /// Both color setters skip the repaint when the value is unchanged, and every item is
        /// redrawn with the new color because DrawItem reads these fields for each swatch.
        /// </summary>
        internal void SetAreaForeColor([RtGDI.TRtColor()] int Value) {
            if (FAreaForeColor != Value)
            {
                FAreaForeColor = Value;
                this.Invalidate();
            }
        }
        internal void SetAreaBackColor([RtGDI.TRtColor()] int Value) {
            if (FAreaBackColor != Value)
            {
                FAreaBackColor = Value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Paints each item as a swatch of the style whose number equals Index. For a 20x20 cell,
        /// the background is filled with the control color and the style brush fills a 14x14
        /// rectangle inset by 3 pixels. A selected item gets a 2-pixel outline inset by 1, in a
        /// color derived from ContrastBackGround of the control color. Drawing uses a Graphics
        /// object made from the window handle rather than the VCL canvas. The pen, brush and
        /// Graphics created here are released through FreeAndNil before returning.
        /// </summary>
        protected internal override void DrawItem(int Index, TRect Rect, Borland.Vcl.TOwnerDrawState State) {
            int W = Rect.Right - Rect.Left;
            int H = Rect.Bottom - Rect.Top;
            Canvas.Brush.Color = Color;
            Canvas.FillRect(Rect);
            System.Drawing.Graphics grx = System.Drawing.Graphics.FromHwnd(((System.IntPtr) (Handle)));
            Brush AreaBrush = RtGDI.Units.RtGDI.GetAreaBrush(((RtGDI.TRtAreaStyle) (unchecked(((byte) (Index))))), FAreaForeColor, FAreaBackColor);
            grx.FillRectangle(AreaBrush, Rect.Left + 3, Rect.Top + 3, W - 6, H - 6);
            if (((State & Borland.Vcl.TOwnerDrawState.odSelected) != 0) && (Index >= 0))
            {
                Pen pen1 = new Pen(System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.ContrastBackGround(Color)));
                pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                pen1.Width = 2;
                grx.DrawRectangle(pen1, Rect.Left + 1, Rect.Top + 1, W - 2, H - 2);
                object PenObj = pen1;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref PenObj);
                pen1 = PenObj as Pen;
            }
            object BrushObj = AreaBrush;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref BrushObj);
            AreaBrush = BrushObj as Brush;
            object GraphicsObj = grx;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref GraphicsObj);
            grx = GraphicsObj as System.Drawing.Graphics;
        }
        /// <summary>
        /// Once the window exists, an empty list receives 54 placeholder items, one per style index
        /// 0 to 53; their text is never drawn because the list is owner-drawn. With no selection,
        /// the last item (53) is selected.
        /// </summary>
        protected internal override void CreateWnd() {
            base.CreateWnd();
            if (Items.Count == 0)
            {
                int Remaining = 54;
                // Do-while with Remaining counting down from 54 runs exactly 54 times.
                do 
                {
                    Items.Add("1");
                } while(--Remaining != 0);
                if (ItemIndex < 0)
                {
                    ItemIndex = 53;
                }
            }
        }
        /// <summary>
        /// Invalidate after resizing so every swatch is repainted at its new cell size.
        /// </summary>
        protected internal override void Resize() {
            base.Resize();
            this.Invalidate();
        }
        /// <summary>
        /// After the component's properties have been streamed in, the link is told of a
        /// modification and then checked, in that order.
        /// </summary>
        protected internal override void Loaded() {
            base.Loaded();
            FLink.Modified();
            FLink.CheckLink();
        }
        /// <summary>
        /// Sets up the owner-draw style and the default colors, blue foreground on a transparent
        /// background. The eight columns with ItemHeight 20 and Width 164 give cells of roughly 20
        /// by 20 pixels.
        /// </summary>
        public TRtAreaStylesList(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
            RtAreaStylesList.Units.RtAreaStylesList.TestDemo();
            FLink = new RtPropertyLink.TRtPropertyLinks(this, "AreaStyle");
            Style = TListBoxStyle.lbOwnerDrawFixed;
            FAreaForeColor = RtGDI.Units.RtGDI.ColorToARGB("Blue");
            FAreaBackColor = RtGDI.Units.RtGDI.ColorToARGB("Transparent");
            Columns = 8;
            ItemHeight = 20;
            Width = 164;
            Height = 144;
        }
        /// <summary>
        /// FLink is freed before the base destroy runs, and the flag is set afterwards, so only the
        /// first call does any work.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_)
            {
                FLink.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// This and the following new members forward to the inherited member of the same name with
        /// no added logic, only adding Browsable and DefaultValue attributes.
        /// </summary>
        [System.ComponentModel.DefaultValue(((short) (0)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TAlign Align
        {
            get
            {
                Borland.Vcl.TAlign Result = new Borland.Vcl.TAlign();
                Result = base.Align;
                return Result;
            }
            set
            {
                base.Align = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new Borland.Vcl.TAnchors get_Anchors() {
            Borland.Vcl.TAnchors Result = new Borland.Vcl.TAnchors();
            Result = base.Anchors;
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new void set_Anchors(Borland.Vcl.TAnchors Value) {
            base.Anchors = Value;
        }
        public new bool stored_Anchors() {
            bool Result = false;
            Result = base.stored_Anchors();
            return Result;
        }
        [System.ComponentModel.DefaultValue(((short) (1)))]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TBorderStyle BorderStyle
        {
            get
            {
                Borland.Vcl.TBorderStyle Result = new Borland.Vcl.TBorderStyle();
                Result = base.BorderStyle;
                return Result;
            }
            set
            {
                base.BorderStyle = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new Borland.Vcl.TColor get_Color() {
            Borland.Vcl.TColor Result = new Borland.Vcl.TColor();
            Result = base.Color;
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new void set_Color(Borland.Vcl.TColor Value) {
            base.Color = Value;
        }
        public new bool stored_Color() {
            bool Result = false;
            Result = base.stored_Color();
            return Result;
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(0)]
        public new int Columns
        {
            get
            {
                int Result = base.Columns;
                return Result;
            }
            set
            {
                base.Columns = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new bool get_Ctl3D() {
            bool Result = false;
            Result = base.Ctl3D;
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new void set_Ctl3D(bool Value) {
            base.Ctl3D = Value;
        }
        public new bool stored_Ctl3D() {
            bool Result = false;
            Result = base.stored_Ctl3D();
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new bool get_Enabled() {
            bool Result = false;
            Result = base.Enabled;
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new void set_Enabled(bool Value) {
            base.Enabled = Value;
        }
        public new bool stored_Enabled() {
            bool Result = false;
            Result = base.stored_Enabled();
            return Result;
        }
        [System.ComponentModel.Browsable(true)]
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
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short) (0)))]
        public new bool IntegralHeight
        {
            get
            {
                bool Result = false;
                Result = base.IntegralHeight;
                return Result;
            }
            set
            {
                base.IntegralHeight = value;
            }
        }
        /// <summary>
        /// The getter goes through GetAreaStyle, so reading AreaStyle with no selection selects
        /// item 0.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public RtGDI.TRtAreaStyle AreaStyle
        {
            get
            {
                RtGDI.TRtAreaStyle Result = new RtGDI.TRtAreaStyle();
                Result = GetAreaStyle();
                return Result;
            }
            set
            {
                this.SetAreaStyle(value);
            }
        }
        /// <summary>
        /// The setter replaces FLink outright, and Destroy frees whichever link is current at that
        /// time.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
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
        [RtGDI.TRtColor()]
        [System.ComponentModel.Browsable(true)]
        public int AreaForeColor
        {
            [return: RtGDI.TRtColor()]
            get
            {
                int Result = 0;
                Result = FAreaForeColor;
                return Result;
            }
            [param: RtGDI.TRtColor()]
            set
            {
                this.SetAreaForeColor(value);
            }
        }
        [RtGDI.TRtColor()]
        [System.ComponentModel.Browsable(true)]
        public int AreaBackColor
        {
            [return: RtGDI.TRtColor()]
            get
            {
                int Result = 0;
                Result = FAreaBackColor;
                return Result;
            }
            [param: RtGDI.TRtColor()]
            set
            {
                this.SetAreaBackColor(value);
            }
        }
        [System.ComponentModel.DefaultValue(((short) (0)))]
        [System.ComponentModel.Browsable(true)]
        public new bool ParentColor
        {
            get
            {
                bool Result = false;
                Result = base.ParentColor;
                return Result;
            }
            set
            {
                base.ParentColor = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short) (-1)))]
        public new bool ParentCtl3D
        {
            get
            {
                bool Result = false;
                Result = base.ParentCtl3D;
                return Result;
            }
            set
            {
                base.ParentCtl3D = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short) (-1)))]
        public new bool ParentShowHint
        {
            get
            {
                bool Result = false;
                Result = base.ParentShowHint;
                return Result;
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
                Borland.Vcl.TPopupMenu Result = base.PopupMenu;
                return Result;
            }
            set
            {
                base.PopupMenu = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new bool get_ShowHint() {
            bool Result = false;
            Result = base.ShowHint;
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new void set_ShowHint(bool Value) {
            base.ShowHint = Value;
        }
        public new bool stored_ShowHint() {
            bool Result = false;
            Result = base.stored_ShowHint();
            return Result;
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short) (-1)))]
        public new Borland.Vcl.TTabOrder TabOrder
        {
            get
            {
                Borland.Vcl.TTabOrder Result = new Borland.Vcl.TTabOrder();
                Result = base.TabOrder;
                return Result;
            }
            set
            {
                base.TabOrder = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short) (-1)))]
        public new bool TabStop
        {
            get
            {
                bool Result = false;
                Result = base.TabStop;
                return Result;
            }
            set
            {
                base.TabStop = value;
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new bool get_Visible() {
            bool Result = false;
            Result = base.Visible;
            return Result;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public new void set_Visible(bool Value) {
            base.Visible = Value;
        }
        public new bool stored_Visible() {
            bool Result = false;
            Result = base.stored_Visible();
            return Result;
        }
        /// <summary>
        /// Synchronized accessors lock on the instance while reading or writing the handler slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnValueChanged() {
            Borland.Vcl.TNotifyEvent Result = mValueChanged;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnValueChanged(Borland.Vcl.TNotifyEvent Value) {
            mValueChanged = Value;
        }
        /// <summary>
        /// Adding a handler replaces the one already stored rather than combining them. Removing
        /// clears the slot only when the given handler is the one currently stored, otherwise it
        /// leaves the slot unchanged.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnValueChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnValueChanged(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnValueChanged() == ((object) value))
                {
                    this.set_OnValueChanged(null);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnClick() {
            Borland.Vcl.TNotifyEvent Result = base.OnClick;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClick(Borland.Vcl.TNotifyEvent Value) {
            base.OnClick = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick() {
            bool Result = false;
            Result = base.stored_OnClick();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnDblClick() {
            Borland.Vcl.TNotifyEvent Result = base.OnDblClick;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(Borland.Vcl.TNotifyEvent Value) {
            base.OnDblClick = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDragDropEvent get_OnDragDrop() {
            Borland.Vcl.TDragDropEvent Result = base.OnDragDrop;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value) {
            base.OnDragDrop = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDragOverEvent get_OnDragOver() {
            Borland.Vcl.TDragOverEvent Result = base.OnDragOver;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(Borland.Vcl.TDragOverEvent Value) {
            base.OnDragOver = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TEndDragEvent get_OnEndDrag() {
            Borland.Vcl.TEndDragEvent Result = base.OnEndDrag;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value) {
            base.OnEndDrag = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnEnter() {
            Borland.Vcl.TNotifyEvent Result = base.OnEnter;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEnter(Borland.Vcl.TNotifyEvent Value) {
            base.OnEnter = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnExit() {
            Borland.Vcl.TNotifyEvent Result = base.OnExit;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnExit(Borland.Vcl.TNotifyEvent Value) {
            base.OnExit = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TKeyEvent get_OnKeyDown() {
            Borland.Vcl.TKeyEvent Result = base.OnKeyDown;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(Borland.Vcl.TKeyEvent Value) {
            base.OnKeyDown = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TKeyPressEvent get_OnKeyPress() {
            Borland.Vcl.TKeyPressEvent Result = base.OnKeyPress;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value) {
            base.OnKeyPress = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TKeyEvent get_OnKeyUp() {
            Borland.Vcl.TKeyEvent Result = base.OnKeyUp;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(Borland.Vcl.TKeyEvent Value) {
            base.OnKeyUp = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseEvent get_OnMouseDown() {
            Borland.Vcl.TMouseEvent Result = base.OnMouseDown;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(Borland.Vcl.TMouseEvent Value) {
            base.OnMouseDown = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseMoveEvent get_OnMouseMove() {
            Borland.Vcl.TMouseMoveEvent Result = base.OnMouseMove;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value) {
            base.OnMouseMove = Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseEvent get_OnMouseUp() {
            Borland.Vcl.TMouseEvent Result = base.OnMouseUp;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(Borland.Vcl.TMouseEvent Value) {
            base.OnMouseUp = Value;
        }
        static TRtAreaStylesList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtAreaStylesList.Units.RtAreaStylesList).TypeHandle);
        }
    }
}
namespace RtBars
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    /// <summary>
    /// Carries a caption and an index for a bar label; with LayoutKind.Auto the runtime chooses the
    /// field layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto), TUnitName("RtBars")]
    public struct TRtBarLabelEventArgs
    {
        public string Caption;
        public int Index;
        static TRtBarLabelEventArgs()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtBars.Units.RtBars).TypeHandle);
        }
    }
}
