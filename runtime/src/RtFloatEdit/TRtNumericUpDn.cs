/*
 * Provides a numeric edit box with a TUpDown spinner docked at its right edge. Spinner clicks and
 * the up/down key handling both add or subtract Increment from Value, and throw OverflowException
 * if the result would be NaN or infinite. WMSize and CreateWnd reposition the spinner and, through
 * SetEditRect, shrink the edit's text area so that typed text stays clear of it. SetBtnWidth keeps
 * FBtnWidth and the spinner width equal. The long tail of members re-declares base properties,
 * events and get_/set_/stored_ accessors with new, forwarding each one to the base class.
 */
using Borland.Delphi;
using Borland.Vcl;
using RtPropertyLink;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RtFloatEdit
{
	[TUnitName("RtFloatEdit")]
	public class TRtNumericUpDn : TRtCustomDoubleEdit
	{
		/// <summary>
		/// Holds one static instance, whose constructor records TRtNumericUpDn's type handle in
		/// FInstanceTypeHandle.
		/// </summary>
		public class __nae97a471d0e57820a5ee742c : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public static __nae97a471d0e57820a5ee742c __nb235c1e93c71e7796b98d39c = new __nae97a471d0e57820a5ee742c();

			public __nae97a471d0e57820a5ee742c()
			{
				FInstanceTypeHandle = typeof(TRtNumericUpDn).TypeHandle;
			}
		}

        /// <summary>
        /// Created in the constructor. Every method except WMSize uses it without a null check, so
        /// those methods rely on construction having finished.
        /// </summary>
        internal TUpDown FUpDn;
        /// <summary>
        /// Step added or subtracted per spinner click or up/down key. It starts at 1 and is not
        /// range-checked, so a zero or negative step is accepted.
        /// </summary>
        internal double FIncrement;
        /// <summary>
        /// Width reserved for the spinner in WinWidth; SetBtnWidth keeps it equal to FUpDn.Width.
        /// </summary>
        internal int FBtnWidth;
        /// <summary>
        /// Usable text width left of the spinner, minus a 5-pixel gap: with ClientWidth 100 and
        /// FBtnWidth 15 the result is 80.
        /// </summary>
        internal override int WinWidth()
        {
            int result = default;
            result = ClientWidth - FBtnWidth - 5;
            return result;
        }
        [MessageMethod(5)]
        public virtual void WMSize(ref TWMSize Message)
        {
            base.WMSize(ref Message);
            // FUpDn is assigned in the constructor body after the base constructor has run, so
            // this check skips resize messages that arrive before the spinner exists.
            if (!(FUpDn == null))
            {
                // With 3D new-style controls the spinner is inset 5 pixels on the right and
                // bottom; otherwise it sits flush right and is inset 1 pixel at the top and 2 at
                // the bottom. For Width 120, Height 21 and a 15-wide spinner, the bounds are (100,
                // 0, 15, 16) versus (105, 1, 15, 18).
                if (Borland.Vcl.Units.Controls.NewStyleControls && Ctl3D)
                {
                    FUpDn.SetBounds(Width - FUpDn.Width - 5, 0, FUpDn.Width, Height - 5);
                }
                else
                {
                    FUpDn.SetBounds(Width - FUpDn.Width, 1, FUpDn.Width, Height - 3);
                }
                // The text rectangle depends on the spinner's new size, so it is recomputed after
                // every repositioning.
                SetEditRect();
            }
        }
        /// <summary>
        /// Limits the edit's text rectangle so text stops 2 pixels before the spinner: with
        /// ClientWidth 100 and a 15-wide spinner the rectangle is (0, 0, 83, ClientHeight). It
        /// sends messages to Handle, so it needs a window to exist.
        /// </summary>
        internal void SetEditRect()
        {
            Borland.Vcl.TRect R = default;
            R = new Borland.Vcl.TRect();
            IntPtr NewParam = default(IntPtr);
            // The rectangle is passed by pointer, so it is marshalled into unmanaged memory sized
            // for TRect. SendMessage is synchronous, so the buffer stays valid through each call
            // until FreeHGlobal releases it.
            NewParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Borland.Vcl.TRect)));
            Marshal.StructureToPtr(R, NewParam, false);
            Borland.Vcl.Units.Windows.SendMessage(Handle, 178, 0, (int)NewParam);
            // The new rectangle is built only from the client area and the spinner width, not from
            // anything the window wrote back into the buffer.
            R.Bottom = ClientHeight;
            R.Right = ClientWidth - FUpDn.Width - 2;
            R.Top = 0;
            R.Left = 0;
            Marshal.StructureToPtr(R, NewParam, false);
            Borland.Vcl.Units.Windows.SendMessage(Handle, 180, 0, (int)NewParam);
            Borland.Vcl.Units.Windows.SendMessage(Handle, 178, 0, (int)NewParam);
            Marshal.FreeHGlobal(NewParam);
        }
        /// <summary>
        /// Value here is this class's new property, which forwards reads and writes to base.Value.
        /// </summary>
        internal void UpDnClick(object Sender, TUDBtnType Button)
        {
            if (Button == TUDBtnType.btNext)
            {
                // The sum is checked before it is stored. For example, Value = double.MaxValue
                // with Increment 1e308 gives infinity, so OverflowException is thrown and Value is
                // left unchanged; a NaN Increment is rejected the same way.
                double fe = Value + FIncrement;
                if (!double.IsNaN(fe) && !double.IsInfinity(fe))
                {
                    Value = fe;
                }
                else
                {
                    throw new System.OverflowException();
                }
            }
            // This is a separate if rather than an else branch, but Button can equal only one
            // value, so a click makes at most one step.
            if (Button == TUDBtnType.btPrev)
            {
                double fe = Value - FIncrement;
                if (!double.IsNaN(fe) && !double.IsInfinity(fe))
                {
                    Value = fe;
                }
                else
                {
                    throw new System.OverflowException();
                }
            }
        }
        /// <summary>
        /// The width is stored in both places because WinWidth reads FBtnWidth while WMSize and
        /// SetEditRect read FUpDn.Width; DisplayOrHash is called afterwards.
        /// </summary>
        internal void SetBtnWidth(int Value)
        {
            FBtnWidth = Value;
            FUpDn.Width = Value;
            DisplayOrHash();
        }
        internal int GetAsInteger()
        {
            int result = default;
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. The conversion to
            // long is checked and throws OverflowException for NaN, infinity or values beyond
            // long; the narrowing to int sits outside the checked block.
            result = (int)checked((long)Math.Round(Value));
            return result;
        }
        internal void SetAsInteger(int Int)
        {
            // An int converts exactly to double, so the stored value carries no rounding from the
            // conversion.
            Value = Int;
        }
        protected internal override void SetEnabled(bool Value)
        {
            // The spinner is enabled or disabled together with the edit, and is updated before the
            // base handles the change.
            FUpDn.Enabled = Value;
            base.SetEnabled(Value);
        }
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            unchecked
            {
                // ORs style bits 4 and 33554432 into the style the base produced, keeping every
                // bit the base set.
                Params.Style = Params.Style | 4u | 33554432u;
            }
        }
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            // SetEditRect sends messages to Handle, so it must run after base.CreateWnd has made
            // the window.
            SetEditRect();
        }
        protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
        {
            // Key code 38 steps up and key code 40 steps down by Increment, with the same
            // NaN/infinity check as UpDnClick. The Increment property read returns FIncrement.
            if (Key == 38)
            {
                double fe = Value + Increment;
                if (!double.IsNaN(fe) && !double.IsInfinity(fe))
                {
                    Value = fe;
                }
                else
                {
                    throw new System.OverflowException();
                }
            }
            else
            {
                if (Key == 40)
                {
                    double fe = Value - Increment;
                    if (!double.IsNaN(fe) && !double.IsInfinity(fe))
                    {
                        Value = fe;
                    }
                    else
                    {
                        throw new System.OverflowException();
                    }
                }
            }
            // Every key, including the two stepping keys, still reaches base.KeyDown, so the base
            // handling sees the key after any step has been applied.
            base.KeyDown(ref Key, Shift);
        }
        public TRtNumericUpDn(Component AOwner) : base(AOwner)
        {
            // Defaults are a step of 1, zero decimal digits and a 15-pixel spinner; FBtnWidth and
            // FUpDn.Width are set separately to the same 15.
            FIncrement = 1f;
            FDigits = 0;
            FBtnWidth = 15;
            FUpDn = new TUpDown(this);
            FUpDn.Height = 1;
            FUpDn.Parent = this;
            FUpDn.Align = TAlign.alRight;
            FUpDn.Width = 15;
            // Associate ties the spinner to this edit. The spinner's own range of -32768 to 32767
            // is set here and is not linked to MinValue or MaxValue by this class. OnClick routes
            // clicks to UpDnClick, which steps Value by FIncrement.
            FUpDn.Associate = this;
            FUpDn.Min = -32768;
            FUpDn.Max = 32767;
            FUpDn.OnClick = UpDnClick;
        }
        /// <summary>
        /// Integer view of Value: reading rounds as GetAsInteger does, and writing stores the int
        /// as a double.
        /// </summary>
        [Browsable(false)]
        public int AsInteger
        {
            get
            {
                int result = default;
                result = GetAsInteger();
                return result;
            }
            set
            {
                SetAsInteger(value);
            }
        }
        /// <summary>
        /// The setter writes FIncrement directly, with no range check and no refresh.
        /// </summary>
        [Browsable(true)]
        public double Increment
        {
            get
            {
                double result = default;
                result = FIncrement;
                return result;
            }
            set
            {
                FIncrement = value;
            }
        }
        /// <summary>
        /// Writes go through SetBtnWidth, so FBtnWidth and the spinner width stay equal.
        /// </summary>
        [Browsable(true)]
        public int BtnWidth
        {
            get
            {
                int result = default;
                result = FBtnWidth;
                return result;
            }
            set
            {
                SetBtnWidth(value);
            }
        }
        /// <summary>
        /// This and the following re-declarations hide the base members with new and forward every
        /// read and write to base. They add Browsable(true) so each member shows in the property
        /// browser, and their DefaultValue attributes give the designer the default used to decide
        /// serialization.
        /// </summary>
        [Browsable(true)]
        public new int DecimalPlaces
        {
            get
            {
                int result = default;
                result = base.DecimalPlaces;
                return result;
            }
            set
            {
                base.DecimalPlaces = value;
            }
        }
        [Browsable(true)]
        public new double MinValue
        {
            get
            {
                double result = default;
                result = base.MinValue;
                return result;
            }
            set
            {
                base.MinValue = value;
            }
        }
        [Browsable(true)]
        public new double MaxValue
        {
            get
            {
                double result = default;
                result = base.MaxValue;
                return result;
            }
            set
            {
                base.MaxValue = value;
            }
        }
        [Browsable(true)]
        public new TRtPropertyLinks PropertyLinks
        {
            get
            {
                TRtPropertyLinks result = default;
                result = base.PropertyLinks;
                return result;
            }
            set
            {
                base.PropertyLinks = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TAlign Align
        {
            get
            {
                TAlign result = default;
                result = base.Align;
                return result;
            }
            set
            {
                base.Align=value;
            }
        }
        /// <summary>
        /// Anchors, Color, Ctl3D, Enabled, Font, ShowHint and Visible are exposed as
        /// get_/set_/stored_ method triples rather than properties, and each method forwards to the
        /// base member of the same name.
        /// </summary>
        public TAnchors get_Anchors()
        {
            TAnchors result = default;
            result = base.Anchors;
            return result;
        }
        public void set_Anchors(TAnchors Value)
        {
            base.Anchors=Value;
        }
        /// <summary>
        /// Returns the base's stored_ result unchanged; the same holds for every stored_ method
        /// below.
        /// </summary>
        public new bool stored_Anchors()
        {
            bool result = default;
            result = base.stored_Anchors();
            return result;
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool HideSelection
        {
            get
            {
                bool result = default;
                result = base.HideSelection;
                return result;
            }
            set
            {
                base.HideSelection=value;
            }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public new int MaxLength
        {
            get
            {
                int result = default;
                result = base.MaxLength;
                return result;
            }
            set
            {
                base.MaxLength=value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool AutoSelect
        {
            get
            {
                bool result = default;
                result = base.AutoSelect;
                return result;
            }
            set
            {
                base.AutoSelect=value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool AutoSize
        {
            get
            {
                bool result = default;
                result = base.AutoSize;
                return result;
            }
            set
            {
                base.AutoSize=value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)1)]
        public new TBorderStyle BorderStyle
        {
            get
            {
                TBorderStyle result = default;
                result = base.BorderStyle;
                return result;
            }
            set
            {
                base.BorderStyle=value;
            }
        }
        public new TColor get_Color()
        {
            TColor result = default;
            result = base.Color;
            return result;
        }
        public new void set_Color(TColor Value)
        {
            base.Color=Value;
        }
        public new bool stored_Color()
        {
            bool result = default;
            result = base.stored_Color();
            return result;
        }
        public new bool get_Ctl3D()
        {
            bool result = default;
            result = base.Ctl3D;
            return result;
        }
        public new void set_Ctl3D(bool Value)
        {
            base.Ctl3D=Value;
        }
        public new bool stored_Ctl3D()
        {
            bool result = default;
            result = base.stored_Ctl3D();
            return result;
        }
        [DefaultValue((short)(-12))]
        [Browsable(true)]
        public new TCursor DragCursor
        {
            get
            {
                TCursor result = default;
                result = base.DragCursor;
                return result;
            }
            set
            {
                base.DragCursor=value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragMode DragMode
        {
            get
            {
                TDragMode result = default;
                result = base.DragMode;
                return result;
            }
            set
            {
                base.DragMode=value;
            }
        }
        public new bool get_Enabled()
        {
            bool result = default;
            result = base.Enabled;
            return result;
        }
        public new void set_Enabled(bool Value)
        {
            base.Enabled=Value;
        }
        public new bool stored_Enabled()
        {
            bool result = default;
            result = base.stored_Enabled();
            return result;
        }
        public new TFont get_Font()
        {
            TFont result = default;
            result = base.Font;
            return result;
        }
        public new void set_Font(TFont Value)
        {
            base.Font=Value;
        }
        public new bool stored_Font()
        {
            bool result = default;
            result = base.stored_Font();
            return result;
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool ParentColor
        {
            get
            {
                bool result = default;
                result = base.ParentColor;
                return result;
            }
            set
            {
                base.ParentColor=value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool ParentCtl3D
        {
            get
            {
                bool result = default;
                result = base.ParentCtl3D;
                return result;
            }
            set
            {
                base.ParentCtl3D=value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentFont
        {
            get
            {
                bool result = default;
                result = base.ParentFont;
                return result;
            }
            set
            {
                base.ParentFont=value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool ParentShowHint
        {
            get
            {
                bool result = default;
                result = base.ParentShowHint;
                return result;
            }
            set
            {
                base.ParentShowHint=value;
            }
        }
        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            get
            {
                TPopupMenu result = default;
                result = base.PopupMenu;
                return result;
            }
            set
            {
                base.PopupMenu=value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool ReadOnly
        {
            get
            {
                bool result = default;
                result = base.ReadOnly;
                return result;
            }
            set
            {
                base.ReadOnly=value;
            }
        }
        public new bool get_ShowHint()
        {
            bool result = default;
            result = base.ShowHint;
            return result;
        }
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint=Value;
        }
        public new bool stored_ShowHint()
        {
            bool result = default;
            result = base.stored_ShowHint();
            return result;
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new TTabOrder TabOrder
        {
            get
            {
                TTabOrder result = default;
                result = base.TabOrder;
                return result;
            }
            set
            {
                base.TabOrder=value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool TabStop
        {
            get
            {
                bool result = default;
                result = base.TabStop;
                return result;
            }
            set
            {
                base.TabStop=value;
            }
        }
        /// <summary>
        /// Every write to Value inside this class, including UpDnClick, KeyDown and SetAsInteger,
        /// passes through this forwarder to base.Value.
        /// </summary>
        [Browsable(true)]
        public new double Value
        {
            get
            {
                double result = default;
                result = base.Value;
                return result;
            }
            set
            {
                base.Value=value;
            }
        }
        public new bool get_Visible()
        {
            bool result = default;
            result = base.Visible;
            return result;
        }
        public new void set_Visible(bool Value)
        {
            base.Visible=Value;
        }
        public new bool stored_Visible()
        {
            bool result = default;
            result = base.stored_Visible();
            return result;
        }
        /// <summary>
        /// Synchronized makes each event accessor lock on this instance, so concurrent callers of
        /// these accessors are serialized. The work inside is still a plain forward to the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnValueChanged()
        {
            TNotifyEvent result = default;
            result = base.get_OnValueChanged();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnValueChanged(TNotifyEvent Value)
        {
            base.set_OnValueChanged(Value);
        }
        /// <summary>
        /// Adding or removing a handler here changes the base class's OnValueChanged, so this
        /// declaration keeps no handler list of its own.
        /// </summary>
        public new event TNotifyEvent OnValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnValueChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnValueChanged -= value;
            }
        }
        /// <summary>
        /// OnClick has a stored_ companion like the property triples; the remaining event pairs,
        /// from OnDblClick to OnStartDrag, have only get_ and set_.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            TNotifyEvent result = default;
            result = base.OnClick;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value)
        {
            base.OnClick=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool result = default;
            result = base.stored_OnClick();
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick()
        {
            TNotifyEvent result = default;
            result = base.OnDblClick;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value)
        {
            base.OnDblClick=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            TDragDropEvent result = default;
            result = base.OnDragDrop;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value)
        {
            base.OnDragDrop=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            TDragOverEvent result = default;
            result = base.OnDragOver;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value)
        {
            base.OnDragOver=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            TEndDragEvent result = default;
            result = base.OnEndDrag;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value)
        {
            base.OnEndDrag=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnEnter()
        {
            TNotifyEvent result = default;
            result = base.OnEnter;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnEnter(TNotifyEvent Value)
        {
            base.OnEnter=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnExit()
        {
            TNotifyEvent result = default;
            result = base.OnExit;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnExit(TNotifyEvent Value)
        {
            base.OnExit=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyDown()
        {
            TKeyEvent result = default;
            result = base.OnKeyDown;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyDown(TKeyEvent Value)
        {
            base.OnKeyDown=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyPressEvent get_OnKeyPress()
        {
            TKeyPressEvent result = default;
            result = base.OnKeyPress;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyPress(TKeyPressEvent Value)
        {
            base.OnKeyPress=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TKeyEvent get_OnKeyUp()
        {
            TKeyEvent result = default;
            result = base.OnKeyUp;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnKeyUp(TKeyEvent Value)
        {
            base.OnKeyUp=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseDown()
        {
            TMouseEvent result = default;
            result = base.OnMouseDown;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(TMouseEvent Value)
        {
            base.OnMouseDown=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseMoveEvent get_OnMouseMove()
        {
            TMouseMoveEvent result = default;
            result = base.OnMouseMove;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.OnMouseMove=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseUp()
        {
            TMouseEvent result = default;
            result = base.OnMouseUp;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(TMouseEvent Value)
        {
            base.OnMouseUp=Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            TStartDragEvent result = default;
            result = base.OnStartDrag;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value)
        {
            base.OnStartDrag=Value;
        }
        /// <summary>
        /// Forces the RtFloatEdit unit's static initialization to run before the first
        /// TRtNumericUpDn is used.
        /// </summary>
        static TRtNumericUpDn()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
        }
	}
} // End of namespace RtFloatEdit
