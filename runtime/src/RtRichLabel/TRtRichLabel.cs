/*
 * Draws a label whose rich caption can be rotated and placed by one of the nine alignments handled
 * in AdjustBounds. Setters for caption, angle and alignment store into FCaptionRec, then call
 * AdjustBounds and Invalidate. AdjustBounds measures the caption, can resize the control to the
 * rotated bounding box, and works out the drawing origin FXOffs/FYOffs for the current alignment
 * and quadrant. Paint wraps the canvas handle in a GDI+ Graphics and passes it to PaintGr, which
 * fills the background and paints the caption at that origin. FOnce holds layout back until the
 * first Paint, and FSetting keeps a copy of the parent font from counting as a user font change.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Drawing;

namespace RtRichLabel
{
  public class TRtRichLabel : TCustomLabel
  {
    /// <summary>
    /// Shared single instance whose constructor records TRtRichLabel's type handle in the inherited
    /// FInstanceTypeHandle field.
    /// </summary>
    public class __n9adb490fae36cd2dc2fbd33f : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static __n9adb490fae36cd2dc2fbd33f __nb235c1e93c71e7796b98d39c = new __n9adb490fae36cd2dc2fbd33f();

      public __n9adb490fae36cd2dc2fbd33f()
      {
        FInstanceTypeHandle = typeof(TRtRichLabel).TypeHandle;
      }
    }

    /// <summary>
    /// Message number that the MessageMethod attribute routes to CMTextChanged.
    /// </summary>
    private const int CM_TEXTCHANGED = 0xB012;

    /// <summary>
    /// Holds the caption text, font, angle, alignment and paint position, so most public properties
    /// read and write here rather than through inherited label state.
    /// </summary>
    internal TRtRichCaptionRec FCaptionRec;
    /// <summary>
    /// Set by the constructor so that AdjustBounds returns at once until the first Paint clears it
    /// and runs the layout.
    /// </summary>
    internal bool FOnce;
    /// <summary>
    /// True only while ParentFontChanged copies the parent font, so the OnChange that this copy
    /// fires does not clear ParentFont.
    /// </summary>
    internal bool FSetting;
    /// <summary>
    /// Drawing origin worked out by AdjustBounds and copied into FCaptionRec.X/Y by PaintGr just
    /// before the caption paints.
    /// </summary>
    internal float FXOffs;
    internal float FYOffs;
    /// <summary>
    /// Background as an ARGB integer, kept apart from the inherited Color; PaintGr turns it into a
    /// brush with Color.FromArgb.
    /// </summary>
    internal int FBackColor;

    /// <summary>
    /// Only repaints, because the background has no effect on the measured caption size.
    /// </summary>
    internal void SetBackColor([RtGDI.TRtColor] int Value)
    {
      if (FBackColor != Value)
      {
        FBackColor = Value;
        Invalidate();
      }
    }

    /// <summary>
    /// Writes the ARGB value into the caption font fill and a converted TColor into the inherited
    /// Font so both agree; that Font change fires FontChanged, which clears ParentFont unless the
    /// component is loading.
    /// </summary>
    internal void SetForeColor([RtGDI.TRtColor] int Value)
    {
      if (ForeColor != Value)
      {
        FCaptionRec.Font.FFillColor = Value;
        base.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(Value);
        Invalidate();
      }
    }

    [return: RtGDI.TRtColor]
    internal int GetForeColor()
    {
      return FCaptionRec.Font.FillColor;
    }

    /// <summary>
    /// The stored angle is passed through FitTo360Degrees, and the bounds are laid out again
    /// because rotation changes the bounding box and the origin.
    /// </summary>
    internal void SetAngle(float Value)
    {
      if (Angle != Value)
      {
        FCaptionRec.Angle = (float)RtMath.Units.RtMath.FitTo360Degrees(Value);
        AdjustBounds();
        Invalidate();
      }
    }

    internal TRtContentAlignment GetAlign()
    {
      return FCaptionRec.Align;
    }

    /// <summary>
    /// Alignment changes only the origin chosen in AdjustBounds, but that method also reruns the
    /// autosize step.
    /// </summary>
    internal void SetAlign(TRtContentAlignment Value)
    {
      if (TextAlign != Value)
      {
        FCaptionRec.Align = Value;
        AdjustBounds();
        Invalidate();
      }
    }

    [return: TRtRichCaption]
    internal string GetCaption()
    {
      return FCaptionRec.Caption;
    }

    /// <summary>
    /// Null and empty compare as equal, so setting null over an empty caption does nothing;
    /// otherwise trailing blanks are trimmed before storing and the layout runs again.
    /// </summary>
    internal void SetCaption([TRtRichCaption] string Value)
    {
      if ((Caption ?? string.Empty) != (Value ?? string.Empty))
      {
        FCaptionRec.Caption = SysUtils.TrimRight(Value);
        AdjustBounds();
        Invalidate();
      }
    }

    [return: TRtRichCaption]
    internal string GetPlainText()
    {
      return FCaptionRec.PlainText;
    }

    internal TRtFont GetFont()
    {
      return FCaptionRec.Font;
    }

    /// <summary>
    /// Copies Value into the existing TRtFont, so the instance made in the constructor stays the
    /// one freed in Destroy.
    /// </summary>
    internal void SetFont(TRtFont Value)
    {
      FCaptionRec.Font.Assign(Value);
    }

    internal bool GetStoreFont()
    {
      return !ParentFont;
    }

    /// <summary>
    /// A change to the inherited Font made at design or run time, and not during loading or a
    /// parent copy, turns off ParentFont and DesktopFont.
    /// </summary>
    internal void FontChanged(object Sender)
    {
      if ((ComponentState & TComponentState.csLoading) == 0 && !FSetting)
      {
        ParentFont = false;
        DesktopFont = false;
      }
    }

    /// <summary>
    /// FSetting brackets the Assign so that the OnChange it fires reaches FontChanged with the
    /// guard set.
    /// </summary>
    internal void ParentFontChanged(object Sender)
    {
      if (Parent != null && ParentFont)
      {
        FSetting = true;
        TFont parentFont = Parent.Font;
        base.Font.Assign(parentFont);
        FSetting = false;
      }
    }

    [Borland.Delphi.MessageMethod(CM_TEXTCHANGED)]
    public virtual void CMTextChanged(ref TMessage Msg)
    {
      Caption = Text;
      if (Parent != null)
      {
        AdjustBounds();
        Invalidate();
      }
    }

    /// <summary>
    /// Any size change, including one asked for by the caption font through OnNeedsResize,
    /// recomputes the origin against the new Width and Height.
    /// </summary>
    protected override void Resize()
    {
      AdjustBounds();
      Invalidate();
    }

    /// <summary>
    /// Runs the layout held back by FOnce on the first paint, then disposes the Graphics in finally
    /// even if painting throws.
    /// </summary>
    protected override void Paint()
    {
      if (FOnce)
      {
        FOnce = false;
        AdjustBounds();
      }
      Graphics gr = Graphics.FromHdc((IntPtr)Canvas.Handle);
      try
      {
        PaintGr(gr);
      }
      finally
      {
        gr.Dispose();
      }
    }

    /// <summary>
    /// Returns early with no Parent or before the first Paint; otherwise it measures the caption,
    /// then picks FXOffs/FYOffs from the alignment and the quadrant of Angle.
    /// </summary>
    public override void AdjustBounds()
    {
      if (Parent == null || FOnce)
        return;

      Graphics gr = Graphics.FromHdc((IntPtr)Canvas.Handle);
      FCaptionRec.ParseForSize(gr, this);
      gr.Dispose();

      // Absolute sine and cosine make the bounding-box sums below positive in every quadrant.
      double rad = Angle * System.Math.PI / 180d;
      float sinA = (float)System.Math.Abs(System.Math.Sin(rad));
      float cosA = (float)System.Math.Abs(System.Math.Cos(rad));
      float w = FCaptionRec.Width;
      float h = FCaptionRec.Height;

      // With autosize and no loading in progress, the control takes the rotated box; e.g. w=100,
      // h=20 at 30 degrees gives 86.6+10=96.6 and 17.32+50=67.32, rounded after adding 0.5 to 97
      // by 68.
      if ((ComponentState & TComponentState.csLoading) == 0 && Autosize)
      {
        float boundsW = cosA * w + sinA * h;
        float boundsH = cosA * h + sinA * w;
        SetBounds(Left, Top, (int)System.Math.Round(boundsW + 0.5), (int)System.Math.Round(boundsH + 0.5));
      }

      // Read after SetBounds so that alignment uses the control's current size, whether or not
      // autosize just changed it.
      float cw = Width;
      float ch = Height;
      int quadrant = RtMath.Units.RtMath.Quadrant(Angle);

      // The switches have no default branch, so an alignment or quadrant value outside those
      // listed leaves the previous offsets in place.
      switch (FCaptionRec.Align)
      {
        // In quadrant 1 with w=100, h=20 at 30 degrees, the origin is x=0, y=0.5*100=50, so the
        // rotated text clears the top edge.
        case TRtContentAlignment.TopLeft:
          switch (quadrant)
          {
            case 1:
              FXOffs = 0f;
              FYOffs = sinA * w;
              break;
            case 2:
              FXOffs = cosA * w;
              FYOffs = cosA * h + sinA * w;
              break;
            case 3:
              FXOffs = cosA * w + sinA * h;
              FYOffs = cosA * h;
              break;
            case 4:
              FXOffs = sinA * h;
              FYOffs = 0f;
              break;
          }
          break;

        case TRtContentAlignment.TopCenter:
          switch (quadrant)
          {
            case 1:
              FXOffs = (cw - sinA * h) / 2f;
              FYOffs = sinA * w / 2f;
              break;
            case 2:
              FXOffs = (cw - sinA * h) / 2f;
              FYOffs = cosA * h + sinA * w / 2f;
              break;
            case 3:
              FXOffs = (cw + sinA * h) / 2f;
              FYOffs = cosA * h + sinA * w / 2f;
              break;
            case 4:
              FXOffs = (cw + sinA * h) / 2f;
              FYOffs = sinA * w / 2f;
              break;
          }
          break;

        case TRtContentAlignment.TopRight:
          switch (quadrant)
          {
            case 1:
              FXOffs = cw - sinA * h;
              FYOffs = 0f;
              break;
            case 2:
              FXOffs = cw - cosA * w - sinA * h;
              FYOffs = cosA * h;
              break;
            case 3:
              FXOffs = cw - cosA * w;
              FYOffs = cosA * h + sinA * w;
              break;
            case 4:
              FXOffs = cw;
              FYOffs = sinA * w;
              break;
          }
          break;

        case TRtContentAlignment.MiddleLeft:
          switch (quadrant)
          {
            case 1:
              FXOffs = sinA * h / 2f;
              FYOffs = (ch + sinA * w) / 2f;
              break;
            case 2:
              FXOffs = cosA * w + sinA * h / 2f;
              FYOffs = (ch + sinA * w) / 2f;
              break;
            case 3:
              FXOffs = cosA * w + sinA * h / 2f;
              FYOffs = (ch - sinA * w) / 2f;
              break;
            case 4:
              FXOffs = sinA * h / 2f;
              FYOffs = (ch - sinA * w) / 2f;
              break;
          }
          break;

        // Centred text uses the middle of the control in every quadrant, so the angle does not
        // enter here.
        case TRtContentAlignment.MiddleCenter:
          FXOffs = cw / 2f;
          FYOffs = ch / 2f;
          break;

        case TRtContentAlignment.MiddleRight:
          switch (quadrant)
          {
            case 1:
              FXOffs = cw - sinA * h / 2f;
              FYOffs = (ch - sinA * w) / 2f;
              break;
            case 2:
              FXOffs = cw - cosA * w - sinA * h / 2f;
              FYOffs = (ch - sinA * w) / 2f;
              break;
            case 3:
              FXOffs = cw - cosA * w - sinA * h / 2f;
              FYOffs = (ch + sinA * w) / 2f;
              break;
            case 4:
              FXOffs = cw - sinA * h / 2f;
              FYOffs = (ch + sinA * w) / 2f;
              break;
          }
          break;

        case TRtContentAlignment.BottomLeft:
          switch (quadrant)
          {
            case 1:
              FXOffs = sinA * h;
              FYOffs = ch;
              break;
            case 2:
              FXOffs = cosA * w + sinA * h;
              FYOffs = ch - cosA * h;
              break;
            case 3:
              FXOffs = cosA * w;
              FYOffs = ch - cosA * h - sinA * w;
              break;
            case 4:
              FXOffs = 0f;
              FYOffs = ch - sinA * w;
              break;
          }
          break;

        case TRtContentAlignment.BottomCenter:
          switch (quadrant)
          {
            case 1:
              FXOffs = (cw + sinA * h) / 2f;
              FYOffs = ch - sinA * w / 2f;
              break;
            case 2:
              FXOffs = (cw + sinA * h) / 2f;
              FYOffs = ch - sinA * w / 2f - cosA * h;
              break;
            case 3:
              FXOffs = (cw - sinA * h) / 2f;
              FYOffs = ch - cosA * h - sinA * w / 2f;
              break;
            case 4:
              FXOffs = (cw - sinA * h) / 2f;
              FYOffs = ch - sinA * w / 2f;
              break;
          }
          break;

        case TRtContentAlignment.BottomRight:
          switch (quadrant)
          {
            case 1:
              FXOffs = cw;
              FYOffs = ch - sinA * w;
              break;
            case 2:
              FXOffs = cw - cosA * w;
              FYOffs = ch - sinA * w - cosA * h;
              break;
            case 3:
              FXOffs = cw - cosA * w - sinA * h;
              FYOffs = ch - cosA * h;
              break;
            case 4:
              FXOffs = cw - sinA * h;
              FYOffs = ch;
              break;
          }
          break;
      }
    }

    /// <summary>
    /// Public so that any Graphics can be painted; it fills the whole client area with BackColor,
    /// then sets the origin from AdjustBounds before the caption paints.
    /// </summary>
    public void PaintGr(Graphics Gr)
    {
      SolidBrush brush = new SolidBrush(Color.FromArgb(BackColor));
      try
      {
        Gr.FillRectangle(brush, 0, 0, Width, Height);
        FCaptionRec.X = FXOffs;
        FCaptionRec.Y = FYOffs;
        FCaptionRec.PaintGr(Gr);
      }
      finally
      {
        brush.Dispose();
      }
    }

    /// <summary>
    /// Gives the caption an empty string and a TRtFont that invalidates on change and calls Resize
    /// when it needs a new size, then hooks FontChanged to the inherited Font.
    /// </summary>
    public TRtRichLabel(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      RtRichLabel.Units.RtRichLabel.TestDemo();
      FCaptionRec.Caption = "";
      FCaptionRec.Font = new TRtFont(Invalidate);
      FCaptionRec.Font.set_OnNeedsResize(Resize);
      // Starts the ARGB background from the inherited Color converted by TColorToARGB.
      FBackColor = RtGDI.Units.RtGDI.TColorToARGB(Color);
      FOnce = true;
      base.Font.OnChange = FontChanged;
    }

    /// <summary>
    /// Frees the caption font that the constructor created before the inherited teardown.
    /// </summary>
    public override void Destroy()
    {
      FCaptionRec.Font.Free();
      base.Destroy();
    }

    /// <summary>
    /// Read-only and hidden from the designer; the text is taken from FCaptionRec.PlainText.
    /// </summary>
    [Browsable(false)]
    [TRtRichCaption]
    public string PlainText
    {
      get { return GetPlainText(); }
    }

    [Browsable(true)]
    public float Angle
    {
      get { return FCaptionRec.Angle; }
      set { SetAngle(value); }
    }

    [RtGDI.TRtColor]
    [Browsable(true)]
    public int BackColor
    {
      get { return FBackColor; }
      set { SetBackColor(value); }
    }

    [RtGDI.TRtColor]
    [Browsable(true)]
    public int ForeColor
    {
      get { return GetForeColor(); }
      set { SetForeColor(value); }
    }

    [TRtRichCaption]
    [Browsable(true)]
    public new string Caption
    {
      get { return GetCaption(); }
      set { SetCaption(value); }
    }

    [Browsable(true)]
    public TRtContentAlignment TextAlign
    {
      get { return GetAlign(); }
      set { SetAlign(value); }
    }

    /// <summary>
    /// The members from here on redeclare inherited ones to publish them with designer attributes;
    /// each one passes straight through to base.
    /// </summary>
    [DefaultValue(TAlign.alNone)]
    [Browsable(true)]
    public new TAlign Align
    {
      get { return base.Align; }
      set { base.Align = value; }
    }

    public new TAnchors Anchors
    {
      get { return base.Anchors; }
      set { base.Anchors = value; }
    }

    public new bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    /// <summary>
    /// Maps to the inherited AutoSize; AdjustBounds resizes the control only while this is true.
    /// </summary>
    [DefaultValue(true)]
    [Browsable(true)]
    public bool Autosize
    {
      get { return base.AutoSize; }
      set { base.AutoSize = value; }
    }

    [Browsable(true)]
    [DefaultValue(typeof(TCursor), "-12")]
    public new TCursor DragCursor
    {
      get { return base.DragCursor; }
      set { base.DragCursor = value; }
    }

    [Browsable(true)]
    [DefaultValue(TDragMode.dmManual)]
    public new TDragMode DragMode
    {
      get { return base.DragMode; }
      set { base.DragMode = value; }
    }

    public new bool Enabled
    {
      get { return base.Enabled; }
      set { base.Enabled = value; }
    }

    public new bool stored_Enabled()
    {
      return base.stored_Enabled();
    }

    [Browsable(true)]
    public new TWinControl FocusControl
    {
      get { return base.FocusControl; }
      set { base.FocusControl = value; }
    }

    /// <summary>
    /// Hides the inherited TFont with the caption's TRtFont, so designer and code edit the rich
    /// caption font.
    /// </summary>
    public new TRtFont Font
    {
      get { return GetFont(); }
      set { SetFont(value); }
    }

    /// <summary>
    /// Font is stored only when it is not taken from the parent, as GetStoreFont returns
    /// !ParentFont.
    /// </summary>
    public bool stored_Font()
    {
      return GetStoreFont();
    }

    [DefaultValue(true)]
    [Browsable(true)]
    public new bool ParentFont
    {
      get { return base.ParentFont; }
      set { base.ParentFont = value; }
    }

    [DefaultValue(true)]
    [Browsable(true)]
    public new bool ParentShowHint
    {
      get { return base.ParentShowHint; }
      set { base.ParentShowHint = value; }
    }

    [Browsable(true)]
    public new TPopupMenu PopupMenu
    {
      get { return base.PopupMenu; }
      set { base.PopupMenu = value; }
    }

    public new bool ShowHint
    {
      get { return base.ShowHint; }
      set { base.ShowHint = value; }
    }

    public new bool stored_ShowHint()
    {
      return base.stored_ShowHint();
    }

    public new bool Visible
    {
      get { return base.Visible; }
      set { base.Visible = value; }
    }

    public new bool stored_Visible()
    {
      return base.stored_Visible();
    }

    public new TNotifyEvent OnClick
    {
      get { return base.OnClick; }
      set { base.OnClick = value; }
    }

    public new bool stored_OnClick()
    {
      return base.stored_OnClick();
    }

    public new TNotifyEvent OnDblClick
    {
      get { return base.OnDblClick; }
      set { base.OnDblClick = value; }
    }

    public new TDragDropEvent OnDragDrop
    {
      get { return base.OnDragDrop; }
      set { base.OnDragDrop = value; }
    }

    public new TDragOverEvent OnDragOver
    {
      get { return base.OnDragOver; }
      set { base.OnDragOver = value; }
    }

    public new TEndDragEvent OnEndDrag
    {
      get { return base.OnEndDrag; }
      set { base.OnEndDrag = value; }
    }

    public new TMouseEvent OnMouseDown
    {
      get { return base.OnMouseDown; }
      set { base.OnMouseDown = value; }
    }

    public new TMouseMoveEvent OnMouseMove
    {
      get { return base.OnMouseMove; }
      set { base.OnMouseMove = value; }
    }

    public new TMouseEvent OnMouseUp
    {
      get { return base.OnMouseUp; }
      set { base.OnMouseUp = value; }
    }

    public new TStartDragEvent OnStartDrag
    {
      get { return base.OnStartDrag; }
      set { base.OnStartDrag = value; }
    }
  }
}
