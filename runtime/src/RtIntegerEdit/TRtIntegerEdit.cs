/*
 * Implements an integer-only edit box that keeps an int value (FValue) in step with its text,
 * optionally limited to a range. Keystrokes are filtered in WMCHAR, and Change accepts each edited
 * text that parses and fits the range. On focus loss, ValidateText and DisplayOrHash clamp the
 * value and redraw it, showing a row of '#' when the digits are wider than the control. FLastValid
 * keeps the real digits so CMEnter can put them back. Each accepted value raises the value-changed
 * handler and is passed to FLink, a property link created for the "Value" property.
 */
namespace RtIntegerEdit
{
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi;
  using RtPropertyLink;
  using System;
  using System.ComponentModel;

  [TUnitNameAttribute("RtIntegerEdit")]
  public partial class TRtIntegerEdit : TCustomEdit
  {
    /// <summary>
    /// Nested class whose constructor records the type handle of TRtIntegerEdit; the static field
    /// holds one shared instance.
    /// </summary>
    public class __na56943705b2a8f878f9373f6 : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static __na56943705b2a8f878f9373f6 __nb235c1e93c71e7796b98d39c = new __na56943705b2a8f878f9373f6();

      public __na56943705b2a8f878f9373f6()
      {
        FInstanceTypeHandle = typeof(TRtIntegerEdit).TypeHandle;
      }
    }

    internal RtPropertyLink.TRtPropertyLinks FLink;
    internal bool Disposed_;
    internal int FMinValue = 0;
    internal int FMaxValue = 0;
    internal int FValue = 0;
    /// <summary>
    /// Caret position and selection length saved on exit or keystroke and put back by CMEnter.
    /// </summary>
    internal int FLastCursorPos = 0;
    internal int FLastSelLength = 0;
    /// <summary>
    /// While true, Change ignores the call, so text written by the control itself is not re-parsed
    /// as user input.
    /// </summary>
    internal bool FSetting = false;
    /// <summary>
    /// Set by SetValue when the value changes while focused; the next CMEnter then selects all the
    /// text.
    /// </summary>
    internal bool FNeedSelectAll = false;
    /// <summary>
    /// Digits of the last accepted value; unlike Text, this is never replaced by the '#' overflow
    /// display.
    /// </summary>
    internal string FLastValid;
    internal TNotifyEvent mValueChanged;
    /// <summary>
    /// Created on first use by DisplayOrHash to measure text width, and freed in Destroy.
    /// </summary>
    internal TCanvas FCanvas;

    /// <summary>
    /// Width available for the digits, used by DisplayOrHash to decide whether they fit.
    /// </summary>
    internal virtual int WinWidth()
    {
      int result = 0;
      result = ClientWidth;
      return result;
    }

    /// <summary>
    /// Parses the current text, clamps it and, if the result differs from FValue, stores it,
    /// rewrites the text, beeps and raises the handler. Text that does not parse throws inside
    /// StrToInt and is ignored, leaving FValue as it was.
    /// </summary>
    internal void ValidateText()
    {
      try 
      {
        int N = SysUtils.StrToInt(Text);
        N = Check(N);
        // No change is made when the clamped number equals FValue, e.g. min 1, max 10, FValue 10,
        // text "15": N clamps to 10 and nothing happens here.
        if (N != FValue)
        {
          FValue = N;
          FLastValid = SysUtils.IntToStr(N);
          Text = FLastValid;
          SysUtils.Beep();
          if (mValueChanged != null)
            mValueChanged.Invoke(this);
        }
      }
      catch(Exception)
      {
      }
    }

    /// <summary>
    /// Clamps Value into [FMinValue, FMaxValue], but only when the maximum is greater than the
    /// minimum; with equal limits (both 0 by default) or max below min, any value passes unchanged.
    /// Example: min 1, max 10 gives 15 -&gt; 10, -3 -&gt; 1, 7 -&gt; 7.
    /// </summary>
    internal int Check(int Value)
    {
      int result = 0;
      result = Value;
      if (FMaxValue > FMinValue)
      {
        if (Value < FMinValue)
          result = FMinValue;
        else
        if (Value > FMaxValue)
          result = FMaxValue;
      }
      return result;
    }

    /// <summary>
    /// Writes FValue as text and, if the control is not focused and the digits are wider than
    /// WinWidth, replaces them with '#' characters. Does nothing until the control has a parent.
    /// </summary>
    internal void DisplayOrHash()
    {
      if (Parent != null)
      {
        FSetting = true;
        Text = SysUtils.IntToStr(FValue);
        // While focused the full number is always shown, so the user can edit it.
        if (!Focused())
        {
          if (FCanvas == null)
          {
            // The canvas is bound to this control so TextWidth measures with its device context.
            FCanvas = new TControlCanvas();
            ((TControlCanvas)(FCanvas)).Control = this;
          }
          // Copied on each call so the measurement follows any font change.
          FCanvas.Font = Font;
          if (FCanvas.TextWidth(Text) > WinWidth())
            Text = "#############################################";
        }
        FSetting = false;
      }
    }

    /// <summary>
    /// Clamps the value, shows it, records it as the last valid text and then notifies the handler
    /// and FLink, in that order. Any exception puts the localized error text into the box.
    /// </summary>
    internal void SetValue(int Value)
    {
      try 
      {
        FValue = Check(Value);
        FSetting = true;
        Text = SysUtils.IntToStr(FValue);
        // Taken before DisplayOrHash, which may replace Text with '#', so FLastValid holds the
        // digits.
        FLastValid = Text;
        DisplayOrHash();
        if (Focused())
          FNeedSelectAll = true;
        FSetting = false;
        if (mValueChanged != null)
          mValueChanged.Invoke(this);
        // FLink is used without a null check, so it must be set.
        FLink.SetLink(FValue);
      }
      catch(Exception)
      {
        Text = RtLocalize.Units.RtLocalize.sErr;
      }
    }

    /// <summary>
    /// Re-applies the current value so it is clamped to the new limit, e.g. value 50 with max set
    /// to 20 (min 0) becomes 20. The handler and FLink are notified even if the value stays the
    /// same.
    /// </summary>
    internal void SetMinValue(int Value)
    {
      if (Value != FMinValue)
      {
        FMinValue = Value;
        SetValue(FValue);
      }
    }

    internal void SetMaxValue(int Value)
    {
      if (Value != FMaxValue)
      {
        FMaxValue = Value;
        SetValue(FValue);
      }
    }

    /// <summary>
    /// On focus gain, swaps any '#' display for the stored digits and restores the caret and
    /// selection saved on exit.
    /// </summary>
    [MessageMethod(0xB01A)]
    public virtual void CMEnter(ref TWMNoParams Msg) 
    {
      Text = FLastValid;
      // A saved value of 0 is treated as nothing saved and leaves the default position.
      if (FLastCursorPos > 0)
        SelStart = FLastCursorPos;
      if (FLastSelLength > 0)
        SelLength = FLastSelLength;
      // Runs after the saved selection is restored, so a pending select-all overrides it.
      if (FNeedSelectAll)
      {
        SelectAll();
        FNeedSelectAll = false;
      }
      base.CMEnter(ref Msg);
    }

    /// <summary>
    /// On focus loss, saves caret and selection before the text is rewritten, then clamps the typed
    /// value and redraws it, possibly as '#'.
    /// </summary>
    [MessageMethod(0xB01B)]
    public virtual void CMExit(ref TWMNoParams Msg) 
    {
      FLastCursorPos = SelStart;
      FLastSelLength = SelLength;
      ValidateText();
      // Also rewrites text left out of range when ValidateText made no change, by showing FValue
      // again.
      DisplayOrHash();
      SelStart = 0;
      base.CMExit(ref Msg);
    }

    /// <summary>
    /// Lets through only digits, '-', and control codes 8 (Backspace), 1, 3, 22, 24 and 26 (Ctrl+A,
    /// Ctrl+C, Ctrl+V, Ctrl+X, Ctrl+Z). Every other character is dropped with a beep and never
    /// reaches the base edit.
    /// </summary>
    [MessageMethod(0x0102)]
    public virtual void WMCHAR(ref TWMKey Msg) 
    {
      char C = Convert.ToChar(Msg.CharCode);
      // '-' is allowed in any position; a misplaced one makes StrToInt fail in Change, so the text
      // is not accepted.
      if (((C < '0') || (C > '9')) && (C != '-') && ((C != 8) && (C != 3) && (C != 1) && (C != 24) && (C != 22) && (C != 26)))
      {
        // Enter commits the typed value and raises OnDblClick; it is still dropped and beeps like
        // other rejected keys.
        if (C == '\x000D')
        {
          ValidateText();
          if (OnDblClick != null)
            OnDblClick.Invoke(this);
        }
        Msg.Result = 0;
        SysUtils.Beep();
      }
      else
      {
        FLastCursorPos = SelStart;
        base.WMChar(ref Msg);
      }
    }

    /// <summary>
    /// Accepts the edited text as the new value when it parses and either no range is set or it
    /// lies within the range. Otherwise FValue and FLastValid keep their old values. Example: min
    /// 1, max 10, typing "1" then "12" leaves FValue 1 until exit, when it is clamped to 10.
    /// </summary>
    protected internal override void Change()
    {
      if (!FSetting)
      {
        try 
        {
          int N = SysUtils.StrToInt(Text);
          if ((FMaxValue <= FMinValue) || ((N >= FMinValue) && (N <= FMaxValue)))
          {
            FLastValid = Text;
            FValue = N;
            if (mValueChanged != null)
              mValueChanged.Invoke(this);
            FLink.SetLink(FValue);
          }
        }
        catch(Exception)
        {
        }
      }
    }

    /// <summary>
    /// A new size may change whether the digits fit, so the display is recomputed.
    /// </summary>
    protected internal override void Resize()
    {
      base.Resize();
      if (Parent != null)
        DisplayOrHash();
    }

    /// <summary>
    /// After loading from a stream, tells the link it was modified and then has it check itself, in
    /// that order.
    /// </summary>
    protected internal override void Loaded()
    {
      base.Loaded();
      FLink.Modified();
      FLink.CheckLink();
    }

    /// <summary>
    /// Starts with value 0 and no range, with min and max both 0, so Check lets any value through.
    /// </summary>
    public TRtIntegerEdit(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      RtIntegerEdit.Units.RtIntegerEdit.TestDemo();
      FLink = new TRtPropertyLinks(this, "Value");
      Text = "0";
      FLastValid = "0";
      FMinValue = 0;
      FMaxValue = 0;
      FLastCursorPos = 0;
    }

    /// <summary>
    /// Runs once; Disposed_ turns later calls into no-ops. The canvas goes through an object local
    /// because FreeAndNil takes an object by reference, and the nil result is copied back into
    /// FCanvas.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        object CanvasObject = FCanvas;
        SysUtils.FreeAndNil(ref CanvasObject);
        FCanvas = CanvasObject as TCanvas;
        FLink.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// The following properties republish base-class properties unchanged, with designer visibility
    /// and default-value attributes; stored_ methods forward the base storage checks.
    /// </summary>
    [DefaultValue((short)(0))]
    [Browsable(true)]
    public TAlign Align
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

    public TAnchors Anchors
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.Anchors;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.Anchors = value;
      }
    }

    public bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool AutoSelect
    {
      get
      {
        return base.AutoSelect;
      }
      set
      {
        base.AutoSelect = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool AutoSize
    {
      get
      {
        return base.AutoSize;
      }
      set
      {
        base.AutoSize = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short)(1))]
    public TBorderStyle BorderStyle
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

    public TColor Color
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.Color;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.Color = value;
      }
    }

    public bool stored_Color()
    {
      return base.stored_Color();
    }

    public bool Ctl3D
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.Ctl3D;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.Ctl3D = value;
      }
    }

    public bool stored_Ctl3D()
    {
      return base.stored_Ctl3D();
    }

    [DefaultValue((short)(-12))]
    [Browsable(true)]
    public TCursor DragCursor
    {
      get
      {
        return base.DragCursor;
      }
      set
      {
        base.DragCursor = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short)(0))]
    public TDragMode DragMode
    {
      get
      {
        return base.DragMode;
      }
      set
      {
        base.DragMode = value;
      }
    }

    public bool Enabled
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.Enabled;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.Enabled = value;
      }
    }

    public bool stored_Enabled()
    {
      return base.stored_Enabled();
    }

    public TFont Font
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.Font;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.Font = value;
      }
    }

    public bool stored_Font()
    {
      return base.stored_Font();
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool HideSelection
    {
      get
      {
        return base.HideSelection;
      }
      set
      {
        base.HideSelection = value;
      }
    }

    [Browsable(true)]
    [DefaultValue(0)]
    public int MaxLength
    {
      get
      {
        return base.MaxLength;
      }
      set
      {
        base.MaxLength = value;
      }
    }

    /// <summary>
    /// Setting a limit re-clamps and re-shows the current value through SetMinValue or SetMaxValue.
    /// </summary>
    [Browsable(true)]
    public int MinValue
    {
      get
      {
        return FMinValue;
      }
      set
      {
        SetMinValue(value);
      }
    }

    [Browsable(true)]
    public int MaxValue
    {
      get
      {
        return FMaxValue;
      }
      set
      {
        SetMaxValue(value);
      }
    }

    [Browsable(true)]
    [DefaultValue((short)(0))]
    public bool ParentColor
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

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool ParentCtl3D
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

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool ParentFont
    {
      get
      {
        return base.ParentFont;
      }
      set
      {
        base.ParentFont = value;
      }
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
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

    /// <summary>
    /// The link object that SetValue, Change, Loaded and Destroy call; replacing it here changes
    /// which link receives updates.
    /// </summary>
    [Browsable(true)]
    public TRtPropertyLinks PropertyLinks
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

    [Browsable(true)]
    public TPopupMenu PopupMenu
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

    [Browsable(true)]
    [DefaultValue((short)(0))]
    public bool ReadOnly
    {
      get
      {
        return base.ReadOnly;
      }
      set
      {
        base.ReadOnly = value;
      }
    }

    public bool ShowHint
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.ShowHint;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.ShowHint = value;
      }
    }

    public bool stored_ShowHint()
    {
      return base.stored_ShowHint();
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public TTabOrder TabOrder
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

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool TabStop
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

    /// <summary>
    /// Reads the stored number; writing goes through SetValue, which clamps it and notifies.
    /// </summary>
    [Browsable(true)]
    public int Value
    {
      get
      {
        return FValue;
      }
      set
      {
        SetValue(value);
      }
    }

    public bool Visible
    {
      [System.Runtime.CompilerServices.SpecialName]
      get
      {
        return base.Visible;
      }
      [System.Runtime.CompilerServices.SpecialName]
      set
      {
        base.Visible = value;
      }
    }

    public bool stored_Visible()
    {
      return base.stored_Visible();
    }

    /// <summary>
    /// Holds at most one handler: adding replaces any existing one, and removing clears it only
    /// when the same delegate object is passed.
    /// </summary>
    public event TNotifyEvent OnValueChanged
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnValueChanged(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (get_OnValueChanged() == (object)value)
          set_OnValueChanged(null);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnValueChanged()
    {
      TNotifyEvent result = default(TNotifyEvent);
      result = mValueChanged;
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnValueChanged(TNotifyEvent Value)
    {
      mValueChanged = Value;
    }

    public TNotifyEvent OnClick
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnClick;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnClick = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      return base.stored_OnClick();
    }

    /// <summary>
    /// Also raised by WMCHAR when Enter is pressed.
    /// </summary>
    public TNotifyEvent OnDblClick
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnDblClick;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnDblClick = value;
      }
    }

    public TDragDropEvent OnDragDrop
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnDragDrop;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnDragDrop = value;
      }
    }

    public TDragOverEvent OnDragOver
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnDragOver;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnDragOver = value;
      }
    }

    public TEndDragEvent OnEndDrag
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnEndDrag;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnEndDrag = value;
      }
    }

    public TNotifyEvent OnEnter
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnEnter;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnEnter = value;
      }
    }

    public TNotifyEvent OnExit
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnExit;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnExit = value;
      }
    }

    public TKeyEvent OnKeyDown
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnKeyDown;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnKeyDown = value;
      }
    }

    public TKeyPressEvent OnKeyPress
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnKeyPress;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnKeyPress = value;
      }
    }

    public TKeyEvent OnKeyUp
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnKeyUp;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnKeyUp = value;
      }
    }

    public TMouseEvent OnMouseDown
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnMouseDown;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnMouseDown = value;
      }
    }

    public TMouseMoveEvent OnMouseMove
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnMouseMove;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnMouseMove = value;
      }
    }

    public TMouseEvent OnMouseUp
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnMouseUp;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnMouseUp = value;
      }
    }

    public TStartDragEvent OnStartDrag
    {
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      get
      {
        return base.OnStartDrag;
      }
      [System.Runtime.CompilerServices.SpecialName]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        base.OnStartDrag = value;
      }
    }
  }
}
