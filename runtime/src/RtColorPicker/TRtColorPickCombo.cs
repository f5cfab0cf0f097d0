/*
 * Implements an owner-drawn combo box that shows one colour swatch and, instead of a list, opens a
 * colour-picking popup when dropped down. The colour is held as a packed ARGB integer in
 * FActiveColor. ActiveColor and AsTColor both write it through SetActiveColor, which raises
 * OnChanged, repaints and passes the value to the property-link collection. DropDown either builds
 * a fresh tune-colours form that reports back through SetActiveColor, or configures the shared
 * RtColorPickerForm held in the RtColorPicker unit and hands it this combo as ParentPicker. Most
 * of the remaining members re-expose inherited properties unchanged.
 */
using RtColorPicker.Units;
using RtGDI.Units;
namespace RtColorPicker
{
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using RtGDI;
    
    
    [Borland.Delphi.TUnitNameAttribute("RtColorPicker")]
    public partial class TRtColorPickCombo : Borland.Vcl.TCustomComboBox
    {
        public class __n9940b98c3e59dcc46ccccf01 : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static __n9940b98c3e59dcc46ccccf01 __nb235c1e93c71e7796b98d39c = new __n9940b98c3e59dcc46ccccf01();

            public __n9940b98c3e59dcc46ccccf01()
            {
                FInstanceTypeHandle = typeof(TRtColorPickCombo).TypeHandle;
            }
        }

        /// <summary>
        /// Property-link collection bound to the "ActiveColor" property name in the constructor.
        /// Every SetActiveColor call reports to it, Loaded refreshes it, and Destroy frees whatever
        /// instance is held at that moment.
        /// </summary>
        internal RtPropertyLink.TRtPropertyLinks FLink;
        /// <summary>
        /// Set once Destroy has run, so that later Destroy calls do nothing.
        /// </summary>
        internal bool Disposed_;
        
        /// <summary>
        /// Defaults to true in the constructor. DropDown copies it to whichever popup it opens, so
        /// a change takes effect on the next drop-down.
        /// </summary>
        internal bool FEnableAlpha;
        
        /// <summary>
        /// Chooses the popup in DropDown: true opens a new tune-colours form, false opens the
        /// shared palette form.
        /// </summary>
        internal bool FDirectlyShowTuneColors;
        
        /// <summary>
        /// Current colour as an ARGB integer. DrawItem fills the swatch from it, and both popups
        /// are seeded with it.
        /// </summary>
        internal int FActiveColor;
        
        /// <summary>
        /// Single handler slot behind the OnChanged event; it holds at most one handler.
        /// </summary>
        internal Borland.Vcl.TNotifyEvent FOnChanged;
        
        /// <summary>
        /// Copied to the palette form's other-colours button on every palette drop-down; the
        /// tune-colours branch does not use it.
        /// </summary>
        internal string FOtherBtnCaption;
        
        /// <summary>
        /// Owner form's active control, recorded when the pointer enters the combo. DropDown passes
        /// it only to the tune-colours form.
        /// </summary>
        internal Borland.Vcl.TWinControl FFocusControl;
        
        /// <summary>
        /// Copied to the palette form's tune dialog title on every palette drop-down.
        /// </summary>
        internal string FDialogTitle;
        
        /// <summary>
        /// Records the focused control only when the owner is a TForm; otherwise the previously
        /// stored value is kept. The inherited handler always runs afterwards.
        /// </summary>
        [Borland.Delphi.MessageMethodAttribute(45075)]
        public virtual void CMMouseEnter(ref Borland.Vcl.TMessage Message)
        {
            // Save focus control
            if (((Borland.Vcl.TComponentHelper.get_Owner(this) != null) 
                        && ((Borland.Vcl.TComponentHelper.get_Owner(this) as Borland.Vcl.TForm) != null)))
            {
                FFocusControl = ((Borland.Vcl.TForm)(Borland.Vcl.TComponentHelper.get_Owner(this))).ActiveControl;
            }
            base.CMMouseEnter(ref Message);
        }
        
        /// <summary>
        /// Setting the same value again raises no OnChanged and causes no repaint, but the link is
        /// still told about the value on every call.
        /// </summary>
        internal void SetActiveColor([RtGDI.TRtColor()] int Value)
        {
            if ((Value != FActiveColor))
            {
                FActiveColor = Value;
                if ((FOnChanged != null))
                {
                    FOnChanged(this);
                }
                this.Invalidate();
            }
            FLink.SetLinkColor(Value);
        }
        
        /// <summary>
        /// Converts the stored ARGB value to a VCL TColor on each read; no TColor copy is stored.
        /// </summary>
        internal Borland.Vcl.TColor GetAsTColor()
        {
            Borland.Vcl.TColor Result;
            Result = RtGDI.Units.RtGDI.ARGBToTColor(FActiveColor);
            return Result;
        }
        
        /// <summary>
        /// Goes through the ActiveColor setter, so a TColor assignment fires the same change
        /// notification and link update as an ARGB one.
        /// </summary>
        internal void SetAsTColor(Borland.Vcl.TColor Value)
        {
            ActiveColor = RtGDI.Units.RtGDI.TColorToARGB(Value);
        }
        
        /// <summary>
        /// Space is derived from the control's Height, not from Rect. With Height 22, Space is 22/9
        /// = 2. For Rect (0,0,36,16), MidX is 18 and MidY is 8, so the white frame runs from (2,2)
        /// to (34,14). The black blocks cover (3,3)-(18,8) and (18,8)-(33,13), and the fill starts
        /// at (3,3) with size 36-4-2 = 30 by 16-4-2 = 10.
        /// </summary>
        protected internal override void DrawItem(int Index, Borland.Vcl.TRect Rect, Borland.Vcl.TOwnerDrawState State)
        {
            int Space = (Height / 9);
            Borland.Vcl.TCanvas Gc;
            int MidX = ((Rect.Right - Rect.Left) 
                        / 2);
            int MidY = ((Rect.Bottom - Rect.Top) 
                        / 2);
            Gc = this.Canvas;
            Gc.Pen.Color = ((Borland.Vcl.TColor)(8421504));
            Gc.Brush.Color = Borland.Vcl.TColors.clWhite;
            Gc.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
            Gc.Rectangle((Rect.Left + Space), (Rect.Top + Space), (Rect.Right - Space), (Rect.Bottom - Space));
            // The two black quarters over the white base form a two-by-two check, so a colour with
            // partial alpha drawn on top shows both backgrounds through it.
            Gc.Pen.Color = Borland.Vcl.TColors.clBlack;
            Gc.Brush.Color = Borland.Vcl.TColors.clBlack;
            Gc.Rectangle((Rect.Left + Space + 1), (Rect.Top + Space + 1), (Rect.Left + MidX), (Rect.Top + MidY));
            Gc.Rectangle((Rect.Left + MidX), (Rect.Top + MidY), (Rect.Right - Space - 1), (Rect.Bottom - Space - 1));
            // The fill uses GDI+ on the canvas handle because VCL brushes take a TColor with no
            // alpha, while Color.FromArgb keeps the alpha byte of FActiveColor.
            System.Drawing.Graphics dGraphics = System.Drawing.Graphics.FromHdc(new System.IntPtr(this.Canvas.Handle));
            System.Drawing.SolidBrush Brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(FActiveColor));
            dGraphics.FillRectangle(Brush, (Rect.Left + Space + 1), (Rect.Top + Space + 1), (Rect.Right - Rect.Left 
                            - (2 * Space) 
                            - 2), (Rect.Bottom - Rect.Top 
                            - (2 * Space) 
                            - 2));
            // The Graphics object and the brush are both released before returning. A new pair is
            // created on every paint.
            object tmpVar = dGraphics;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpVar);
            dGraphics = ((System.Drawing.Graphics)(tmpVar));
            object tmpVar0 = Brush;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpVar0);
            Brush = ((System.Drawing.SolidBrush)(tmpVar0));
        }
        
        /// <summary>
        /// The three listed key codes open the popup. The inherited KeyDown is never called, so
        /// every other key gets no inherited combo handling.
        /// </summary>
        protected internal override void KeyDown(ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            switch (Key)
            {
                case 13:
                case 32:
                case 40:
                    this.DropDown();
                    break;
            }
        }
        
        /// <summary>
        /// An owner-drawn combo draws its edit area from the selected item. Without one item and
        /// ItemIndex 0 there would be nothing selected, and so no DrawItem call to paint the
        /// swatch. The item text is never shown.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            if ((this.Items.Count == 0))
            {
                this.Items.Add("1");
            }
            ItemIndex = 0;
        }
        
        /// <summary>
        /// Opens either the tune dialog or the shared palette form below the control, so that the
        /// returned colour flows back through SetActiveColor. At run time a new palette form is
        /// made on every drop-down and the previous one is freed. At design time the existing one
        /// is reused once created.
        /// </summary>
        protected internal override void DropDown()
        {
            // At run time this branch always runs and replaces the form. At design time it runs
            // only while no form exists yet.
            if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0) 
                        || (RtColorPicker.Units.RtColorPicker.RtColorPickerForm == null))
            {
                if ((RtColorPicker.Units.RtColorPicker.RtColorPickerForm != null))
                {
                    object OldForm = RtColorPicker.Units.RtColorPicker.RtColorPickerForm;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldForm);
                }
                // The new palette form is owned by Application rather than by this combo, and it
                // is stored in the unit-level field shared by every combo.
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm = new TRtColorPickerForm(Borland.Vcl.Units.Forms.Application);
                if ((Borland.Vcl.Units.Forms.Application.MainForm != null))
                {
                    RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Font = Borland.Vcl.Units.Forms.Application.MainForm.Font;
                    // Takes the main form's font but caps its size at 12.
                    if ((RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Font.Size > 12))
                    {
                        RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Font.Size = 12;
                    }
                }
            }
            RtTuneColors.TTuneColorsForm Form;
            Borland.Vcl.TPoint p = new Borland.Vcl.TPoint();
            p.X = 0;
            // Starts just below the control's bottom-left corner, converted from client to screen
            // coordinates.
            p.Y = Height;
            p = this.ClientToScreen(p);
            if (FDirectlyShowTuneColors)
            {
                Form = new RtTuneColors.TTuneColorsForm(Borland.Vcl.Units.Forms.Application);
                // Pulls the form left so its right edge meets the screen edge.
                if ((p.X + Form.Width) > Borland.Vcl.Units.Forms.Screen.Width)
                    p.X = Borland.Vcl.Units.Forms.Screen.Width - Form.Width;
                // Flips the form above the control instead. With the control top at screen Y 700,
                // Height 22 and a form 200 high on a 768-pixel screen, p.Y starts at 722. Since
                // 722+200 > 768, p.Y becomes 722-200-22 = 500, and the form's bottom sits on the
                // control's top.
                if ((p.Y + Form.Height) > Borland.Vcl.Units.Forms.Screen.Height)
                    p.Y = p.Y - Form.Height - Height;
                Form.Left = p.X;
                Form.Top = p.Y;
                Form.ActiveColor = ActiveColor;
                Form.FousControl = FFocusControl;
                Form.EnableAlpha = FEnableAlpha;
                // SetActiveColor is passed as the callback, so the chosen colour comes back with
                // the same notification path as a property assignment.
                Form.Show(SetActiveColor);
            }
            else
            {
                // The same right-edge and below-or-above placement as the tune branch, measured
                // against the palette form's size.
                if (((p.X + RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Width) > Borland.Vcl.Units.Forms.Screen.Width)) p.X = (Borland.Vcl.Units.Forms.Screen.Width - RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Width);
                if (((p.Y + RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Height) > Borland.Vcl.Units.Forms.Screen.Height)) p.Y = ((p.Y - RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Height) - Height);
                // Every setting is re-applied on each drop-down, because the shared form may last
                // have served a different combo.
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Color = Color;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Left = p.X;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Top = p.Y;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.ParentPicker = this;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.EnableAlpha = EnableAlpha;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.PickColor = FActiveColor;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.OtherBtn.Caption = FOtherBtnCaption;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.RtTuneColorsDialog1.Title = FDialogTitle;
                RtColorPicker.Units.RtColorPicker.RtColorPickerForm.Show();
            }
        }
        
        /// <summary>
        /// Runs after streamed properties are read, so the link is told about the loaded
        /// ActiveColor and then checked, in that order.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FLink.Modified();
            FLink.CheckLink();
        }

        /// <summary>
        /// Runs the static initialization of the RtColorPicker unit class before this type is first
        /// used. That class holds the shared palette form field used by DropDown.
        /// </summary>
        static TRtColorPickCombo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
        }
        
        public TRtColorPickCombo(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
            RtColorPicker.Units.RtColorPicker.TestDemo();
            // The link is created before any property assignment, because SetActiveColor calls
            // into FLink unconditionally.
            FLink = new RtPropertyLink.TRtPropertyLinks(this, "ActiveColor");
            AutoSize = false;
            Height = 22;
            Width = 40;
            // Writes the field directly, so the default red raises no OnChanged and makes no link
            // call.
            FActiveColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
            FEnableAlpha = true;
            FOtherBtnCaption = "&Other colors...";
            FDialogTitle = "Tune Colors";
            // Owner-draw fixed style is what routes painting through DrawItem.
            Style = Borland.Vcl.TComboBoxStyle.csOwnerDrawFixed;
        }
        
        /// <summary>
        /// FLink is freed before the inherited destroy. Because of the Disposed_ check, a second
        /// call skips both steps.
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
        /// Keeps the item height six pixels under the control height, and only recomputes it when
        /// the height actually changes. For example, a height of 22 gives an ItemHeight of 16.
        /// </summary>
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            if ((AHeight != Height))
            {
                ItemHeight = (AHeight - 6);
            }
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
        }
        
        /// <summary>
        /// Hidden from the property browser because it is a converted view of ActiveColor and holds
        /// no separate state.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Borland.Vcl.TColor AsTColor
        {
            get
            {
                return GetAsTColor();
            }
            set
            {
                SetAsTColor(value);
            }
        }
        
        /// <summary>
        /// The setter goes through SetActiveColor, so designer and code assignments raise OnChanged
        /// and update the link. Reads return the field unchanged.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [RtGDI.TRtColor()]
        public int ActiveColor
        {
            [return: RtGDI.TRtColor()]
            get
            {
                return FActiveColor;
            }
            [param: RtGDI.TRtColor()]
            set
            {
                SetActiveColor(value);
            }
        }
        
        /// <summary>
        /// A plain field write with no repaint or notification. It is read only when DropDown
        /// configures a popup.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool EnableAlpha
        {
            get
            {
                return FEnableAlpha;
            }
            set
            {
                FEnableAlpha = value;
            }
        }
        
        /// <summary>
        /// Read on each DropDown call; changing it while a popup is open has no effect on that
        /// popup.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool DirectlyShowTuneColors
        {
            get
            {
                return FDirectlyShowTuneColors;
            }
            set
            {
                FDirectlyShowTuneColors = value;
            }
        }
        
        /// <summary>
        /// Used only by the palette branch of DropDown, which copies it to the tune dialog title.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DialogTitle
        {
            get
            {
                return FDialogTitle;
            }
            set
            {
                FDialogTitle = value;
            }
        }
        
        /// <summary>
        /// The getter returns the same instance that Loaded refreshes and Destroy frees.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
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
        /// Used only by the palette branch of DropDown, which copies it to the other-colours button
        /// caption.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [Borland.Vcl.TCaption()]
        public string OtherBtnCaption
        {
            [return: Borland.Vcl.TCaption()]
            get
            {
                return FOtherBtnCaption;
            }
            [param: Borland.Vcl.TCaption()]
            set
            {
                FOtherBtnCaption = value;
            }
        }
        
        /// <summary>
        /// The accessors are synchronized on the instance, so reads and writes of the single
        /// handler slot lock this object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChanged()
        {
            return FOnChanged;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChanged(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChanged = Value;
        }
        
        /// <summary>
        /// Adding a handler replaces any existing one rather than chaining it. Removing clears the
        /// slot only when the given delegate equals the one stored, so removing a handler that was
        /// already replaced does nothing.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChanged(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if ((this.get_OnChanged() == value))
                {
                    this.set_OnChanged(null);
                }
            }
        }
        
        /// <summary>
        /// Passes straight through to the inherited OnEnter slot, under the same instance lock as
        /// OnChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnEnter()
        {
            return base.OnEnter;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        /// <summary>
        /// This get, set and stored trio and the ones for Hint, ShowHint and Visible re-expose the
        /// inherited members unchanged; each stored method returns the inherited stored answer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Enabled()
        {
            return base.Enabled;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }

        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_Hint()
        {
            return base.Hint;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Hint(string Value)
        {
            base.Hint = Value;
        }

        public bool stored_Hint()
        {
            return base.stored_Hint();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_ShowHint()
        {
            return base.ShowHint;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }

        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Visible()
        {
            return base.Visible;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Visible(bool Value)
        {
            base.Visible = Value;
        }

        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Re-published so the size limits show in the property browser; values go straight to the
        /// inherited property.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.Constraints = value;
            }
        }

        /// <summary>
        /// The DefaultValue attributes here and on the following properties give the designer the
        /// value it treats as unchanged. Reads and writes still go directly to the inherited
        /// members.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public Borland.Vcl.TAlign Align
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

        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.TAnchors get_Anchors()
        {
            return base.Anchors;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Anchors(Borland.Vcl.TAnchors Value)
        {
            base.Anchors = Value;
        }

        public bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool ParentShowHint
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

        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TPopupMenu PopupMenu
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

        /// <summary>
        /// The inner and outer bevel properties carry different default values but both pass
        /// through to the inherited bevel settings.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((short)2)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TBevelCut BevelInner
        {
            get
            {
                return base.BevelInner;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.BevelInner = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute((short)1)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TBevelCut BevelOuter
        {
            get
            {
                return base.BevelOuter;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.BevelOuter = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TBevelWidth BevelWidth
        {
            get
            {
                return base.BevelWidth;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.BevelWidth = value;
            }
        }

        /// <summary>
        /// Border width is passed through unchanged; nothing in this class reads it when drawing
        /// the swatch.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public Borland.Vcl.TBorderWidth BorderWidth
        {
            get
            {
                return base.BorderWidth;
            }
            set
            {
                base.BorderWidth = value;
            }
        }

        /// <summary>
        /// The combo background colour returned here is what DropDown copies onto the shared
        /// palette form each time it opens.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public Borland.Vcl.TColor get_Color()
        {
            return base.Color;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Color(Borland.Vcl.TColor Value)
        {
            base.Color = Value;
        }

        public bool stored_Color()
        {
            return base.stored_Color();
        }
    }
}
