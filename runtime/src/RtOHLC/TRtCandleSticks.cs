namespace RtOHLC
{
using System.Linq;

using System;
using System.Drawing;

/*#xmldoc#
<summary>
<para>TRtCandleSticks has the same format as TRtOHLC but the OHLC-bars are drawn direfently. The OHLC-bars are drawn as candle-sticks.</para>
</summary>
<history>
Version 3.0 First Built
</history>
#xmldoc#*/
[Borland.Delphi.TUnitName("RtOHLC")]
public class TRtCandleSticks : TRtCustomOHLC
{
  protected internal int FBullColor;
  protected internal int FBearColor;
  protected internal bool FShadowsSameColorAsFill;

  internal void SetBullColor([RtGDI.TRtColorAttribute()] int Value)
  {
    if (FBullColor != Value)
    {
      if (FUndoStack != null) FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCandlesBullColor, "BullColor");
      FBullColor = Value;
      this.Invalidate();
    }
  }

  internal void SetBearColor([RtGDI.TRtColorAttribute()] int Value)
  {
    if (FBearColor != Value)
    {
      if (FUndoStack != null) FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCandlesBearColor, "BearColor");
      FBearColor = Value;
      this.Invalidate();
    }
  }

  internal void SetShadowsSameColorAsFill(bool Value)
  {
    if (FShadowsSameColorAsFill != Value)
    {
      if (FUndoStack != null) FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sCandlesShadowsSameColorAsFill, "ShadowsSameColorAsFill");
      FShadowsSameColorAsFill = Value;
      this.Invalidate();
    }
  }

  protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
  {
    base.WriteToInner(Node);
    Borland.Vcl.IXMLNode N = Node.AddChild("CandleSticks", -1);
    N.SetAttribute("BullColor", RtGDI.Units.RtGDI.ARGBToString(BullColor, false));
    N.SetAttribute("BearColor", RtGDI.Units.RtGDI.ARGBToString(BearColor, false));
    N.SetAttribute("ShadowsSameColorAsFill", this.ShadowsSameColorAsFill);
  }

  public TRtCandleSticks(System.ComponentModel.Component AOwner) : base(AOwner)
  {
    Line.Color = RtGDI.Units.RtGDI.ColorToARGB("Black");
    FBullColor = RtGDI.Units.RtGDI.ColorToARGB("Green");
    FBearColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
    this.FBarWidth = 6;
  }
  //***** Public *****//
  /*#xmldoc#
<summary>
          <para>Returns the height (in pixels) of an item of the series: the bar width plus 2.</para>
</summary>
<returns>The item height.</returns>
#xmldoc#*/
  public override int GetItemHeight()
  {
    int result = (int)(System.Math.Round(this.FBarWidth + 2d));
    return result;
  }

  /*#xmldoc#
<summary>
          <para>Metode is used by RtGridGraph and calculates the extra space (in pixels) needed by the series at a given border.</para>
</summary>
<param name="Border">Which border to calculate extra space for.</param>
<returns>The extra space.</returns>
#xmldoc#*/
  public override float ExtraSpaceAt(RtAxis.TRtAxisPosition Border)
  {
    float result;
    if (Border == RtAxis.TRtAxisPosition.Left || Border == RtAxis.TRtAxisPosition.Right)
    {
      result = (float)(this.BarWidth / 2d);
    }
    else
    {
      result = 0f;
    }
    return result;
  }

  /*#xmldoc#
<summary>
 <para>Method is overwritten from RtSeries.</para>
  <para>Method is used by RtGridGraph to paint the series with symbols. The symbol is centered at the pair of coordinates (XData[I], YData[I]).</para>
</summary>
<param name="Gr">The graphics object the series is painted on.</param>
#xmldoc#*/
  public override void PaintGr(System.Drawing.Graphics Gr)
  {
    int I;
    int IX;
    float High;
    float Low;

    RtSeries.TRtPenEventArgs PenE = new RtSeries.TRtPenEventArgs();
    if ((this.XAxis != null) && (this.YAxis != null) && (this.FGraph != null) && (Visible))
    {
      if (this.FRecalculatePoints) CalculatePoints();
      if (this.FCount > 0)
      {
        PenE.Pen = LinePen;
        PenE.Visible = this.Line.Visible;
        System.Drawing.SolidBrush MySB = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this.Line.Color));
        for (I = 0; I <= this.FPoints.Count - 1; ++I)
        {
          IX = FPointIndex[I];
          if (this.FOpenData[IX] < this.CloseData[IX])
          {
            MySB.Color = System.Drawing.Color.FromArgb(this.FBullColor);
          }
          else if (this.FOpenData[IX] > this.CloseData[IX])
          {
            MySB.Color = System.Drawing.Color.FromArgb(this.BearColor);
          }
          else
          {
            MySB.Color = System.Drawing.Color.Black;
          }
          if (this.FShadowsSameColorAsFill)
            PenE.Pen.Color = MySB.Color;
          else
            PenE.Pen.Color = System.Drawing.Color.FromArgb(this.Line.Color);
          if (this.FOpenPoint[I] < this.FPoints[I].Y)
          {
            Low = this.FOpenPoint[I];
            High = this.FPoints[I].Y;
          }
          else
          {
            High = this.FOpenPoint[I];
            Low = this.FPoints[I].Y;
          }
          Gr.FillRectangle(MySB, (float)(this.FPoints[I].X - this.FBarWidth / 2), Low, this.FBarWidth, ((float)(High - Low)));
          if (null != mGetPen)
          {
            PenE.Index = IX;
            PenE.X = TransformX(this.XData[IX], IX);
            PenE.Y = TransformY(this.YData[IX], IX);
            mGetPen(this, ref PenE);
          }
          if (PenE.Visible)
          {
            if ((float)(High - Low) < 1f)
              Gr.DrawLine(PenE.Pen, (float)(this.FPoints[I].X- this.FBarWidth / 2), Low, (float)(this.FPoints[I].X + this.FBarWidth / 2), Low);
            else
              Gr.DrawRectangle(PenE.Pen, (float)(this.FPoints[I].X - this.FBarWidth / 2), Low, this.FBarWidth, (float)(High - Low));
            Gr.DrawLine(PenE.Pen, this.FPoints[I].X, High, this.FPoints[I].X, this.FLowPoint[I]);
            Gr.DrawLine(PenE.Pen, this.FPoints[I].X, Low, this.FPoints[I].X, this.FHighPoint[I]);
          }
        }
      }
    }
  }

  /*#xmldoc#
<summary>
 <para> Method is used by RtLegend to paint the symbol used in this series in the legend.</para>
</summary>
<param name="e">The graphics object and the rectangle the symbol is painted in.</param>
<remarks>
 </remarks>
#xmldoc#*/
  public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e)
  {
    DrawListItem(e, RtSeries.LegendItemStyle.Filled);
  }

  /*#xmldoc#
<summary>
          <para>Method is used by RtLegend to paint the symbol used in this series in the legend.</para>
</summary>
<param name="e">The graphics object and the rectangle the symbol is painted in.</param>
<param name="Style">Style to be used wjen drawing items.</param>
<remarks>
#xmldoc#*/
  public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e, RtSeries.LegendItemStyle Style)
  {
    System.Drawing.SolidBrush MySB;
    float X;

    System.Drawing.RectangleF CSR = new System.Drawing.RectangleF();
    X = (float)(e.Rect.Y + e.Rect.Height / 2d - 1d);
    CSR.X = (float)(e.Rect.X + e.Rect.Width / 4d);
    CSR.Y = (float)(X - this.FBarWidth / 2);
    CSR.Width = (float)(e.Rect.Width / 4d);
    CSR.Height = this.FBarWidth;
    System.Drawing.RectangleF CSR2 = CSR;
    CSR2.X = (float)(e.Rect.X + e.Rect.Width / 2d);
    System.Drawing.RectangleF Frame = CSR;
    Frame.Width = (float)(e.Rect.Width / 2d);
    MySB = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this.FBullColor));
    e.Graphics.FillRectangle(MySB, CSR);
    MySB.Color = System.Drawing.Color.FromArgb(this.FBearColor);
    e.Graphics.FillRectangle(MySB, CSR2);
    if (Line.Visible)
    {
      System.Drawing.Pen CP;
      CP = Line.GetPen(e.Rect, 0f);
      e.Graphics.DrawRectangle(CP, Frame.X, Frame.Y, Frame.Width, Frame.Height);
      e.Graphics.DrawLine(CP, e.Rect.X, X, CSR.X, X);
      e.Graphics.DrawLine(CP, (float)(e.Rect.X + e.Rect.Width * 3 / 4d), X, e.Rect.X + e.Rect.Width, X);
      CP.Dispose();
    }
    MySB.Dispose();
  }

  /*#xmldoc#
<summary>
<para>
 Writes candle-stick properties to a stream.
</para>
</summary>
<param name="Stream">
#xmldoc#*/
  public override void WriteTo(Borland.Vcl.TStream Stream)
  {
    base.WriteTo(Stream);
    Stream.Write((long)this.FBullColor, 4);
    Stream.Write((long)this.FBearColor, 4);
    Stream.Write(this.FShadowsSameColorAsFill, 1);
    bool X = false;
    Stream.Write(X, 1);//old Option1
  }

  /*#xmldoc#
<summary>
<para>
 Reads candle-stick properties from a stream.
</para>
</summary>
<param name="Stream">
#xmldoc#*/
  public override void ReadFrom(Borland.Vcl.TStream Stream)
  {
    base.ReadFrom(Stream);
    bool CRead = false;
    int TempRead = 0;
    Stream.Read(ref TempRead, 4);
    BullColor = TempRead;
    Stream.Read(ref TempRead, 4);
    BearColor = TempRead;
    Stream.Read(ref CRead, 1);
    ShadowsSameColorAsFill = CRead;
    Stream.Read(ref CRead, 1);//old Option1
  }

  /*#xmldoc#
<summary>
<para>
 Reads candle-stick properties from a Node.
</para>
</summary>
<param name="Node">
#xmldoc#*/
  public override void ReadFrom(Borland.Vcl.IXMLNode Node)
  {
    base.ReadFrom(Node);
    Borland.Vcl.IXMLNode N = Node.GetChildNodes().GetNode("CandleSticks");
    BullColor = RtGDI.Units.RtGDI.ColorToARGB(System.Convert.ToString(N.GetAttribute("BullColor")));
    BearColor = RtGDI.Units.RtGDI.ColorToARGB(System.Convert.ToString(N.GetAttribute("BearColor")));
    ShadowsSameColorAsFill = System.Convert.ToBoolean(N.GetAttribute("ShadowsSameColorAsFill"));
  }

  /*#xmldoc#
<summary>
<para>
 Writes candle-stick properties to an Ini file.
</para>
</summary>
<param name="Ini">
 </param>
<param name="Section">
#xmldoc#*/
  public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
  {
    base.WriteTo(Ini, Section);
    Ini.WriteString(Section, "BullColor", RtGDI.Units.RtGDI.ARGBToString(BullColor, false));
    Ini.WriteString(Section, "BearColor", RtGDI.Units.RtGDI.ARGBToString(BearColor, false));
    Ini.WriteBool(Section, "ShadowsSameColorAsFill", this.FShadowsSameColorAsFill);
  }

  /*#xmldoc#
<summary>
<para>
 Reads candle-stick properties from an Ini file.
</para>
</summary>
<param name="Ini">
<param name="Section">
#xmldoc#*/
  public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
  {
    base.ReadFrom(Ini, Section);
    BullColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "BullColor", RtGDI.Units.RtGDI.ARGBToString(FBullColor, false)));
    BearColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "BearColor", RtGDI.Units.RtGDI.ARGBToString(FBearColor, false)));
    ShadowsSameColorAsFill = Ini.ReadBool(Section, "ShadowsSameColorAsFill", this.FShadowsSameColorAsFill);
  }


  //***** Public properties *****//

  /*#xmldoc#
<summary>
          <para>The color used for bars where CloseData is greater than OpenData.</para>
</summary>
#xmldoc#*/
  [RtGDI.TRtColorAttribute()]
  [System.ComponentModel.Browsable(true)]
  public int BullColor
  {
    [return: RtGDI.TRtColorAttribute()]
    get
    {
      int result = FBullColor;
      return result;
    }

    [param: RtGDI.TRtColorAttribute()]
    set
    {
      SetBullColor(value);
    }

  }

  /*#xmldoc#
<summary>
 <para>The color used for bars where CloseData is less than OpenData.</para>
</summary>
#xmldoc#*/
  [System.ComponentModel.Browsable(true)]
  [RtGDI.TRtColorAttribute()]
  public int BearColor
  {
    [return: RtGDI.TRtColorAttribute()]
    get
    {
      int result = FBearColor;
      return result;
    }

    [param: RtGDI.TRtColorAttribute()]
    set
    {
      SetBearColor(value);
    }

  }

  /*#xmldoc#
<summary>
<para><code>True</code> - The shadows (the lines going out of the fillled rectangle) will have the same color as the fill color (BullColor, or BearColor).</para>
<para><code>False</code> - The shadows will have color as the Line.Color setting.</para>
</summary>
#xmldoc#*/
  [System.ComponentModel.Browsable(true)]
  public bool ShadowsSameColorAsFill
  {
    get
    {
      bool result = FShadowsSameColorAsFill;
      return result;
    }
    set
    {
      SetShadowsSameColorAsFill(value);
    }
  }

  static TRtCandleSticks()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtOHLC.Units.RtOHLC).TypeHandle);
  }

    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CandleSticksClassInfo : TRtCustomOHLC.ClassFactory
    {
        public static CandleSticksClassInfo mb;
        public static CandleSticksClassInfo Instance { get { return mb; } }
        public CandleSticksClassInfo()
        {
            FInstanceTypeHandle = typeof(TRtCandleSticks).TypeHandle;
            FClassParent = TRtCustomOHLC.ClassFactory.lo;
        }
        static CandleSticksClassInfo()
        {
            mb = new TRtCandleSticks.CandleSticksClassInfo();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtCandleSticks).TypeHandle);
        }
        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            object __result = new TRtCandleSticks(AOwner);
            return __result;
        }
    }
    public class __nd8f3e27fb15f52a45238771a : CandleSticksClassInfo
    {
        public static CandleSticksClassInfo __nb235c1e93c71e7796b98d39c { get { return mb; } }
    }
}
}
