/*
 * Implements a crosshair chart marker: a small movable control carries the caption, and two helper
 * controls, a horizontal strip FHHelper and a vertical strip FVHelper, run across the parent at
 * the hot point. SetHotDelta works out the marker box, the caption offset and where the hot point
 * sits inside the box, and it places the helper strips from FThick. UpdatePosition and DoMouseMove
 * then keep the box and both strips lined up with FHotPoint. The helpers follow the marker's
 * parent, visibility and invalidation. The caption quadrant and the X/Y axis location are saved
 * and loaded through binary streams, XML nodes and INI sections, each after the base class data.
 */
using System;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
namespace RtMarkers
{

///--- TRtCrossHair

[TUnitName("RtMarkers")]
public class TRtCrossHair : TRtMovable 
{
	/// <summary>
	/// Class descriptor for TRtCrossHair. It points to the TRtMovable descriptor as its parent and
	/// builds crosshair instances for an owner.
	/// </summary>
	public class __n6dfd7770c46eba6612686ac4 : TRtMovable.__nc6d85df873da4765be8bdb34
	{
		/// <summary>
		/// Shared singleton descriptor. CrossHairFactory.Instance hands out this same object.
		/// </summary>
		public static new __n6dfd7770c46eba6612686ac4 __nb235c1e93c71e7796b98d39c = new __n6dfd7770c46eba6612686ac4();

		public __n6dfd7770c46eba6612686ac4()
		{
			FInstanceTypeHandle = typeof(TRtCrossHair).TypeHandle;
			FClassParent = TRtMovable.__nc6d85df873da4765be8bdb34.__nb235c1e93c71e7796b98d39c;
		}

		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			return new TRtCrossHair(AOwner);
		}
	}

	public class CrossHairFactory : __n6dfd7770c46eba6612686ac4
	{
		public static __n6dfd7770c46eba6612686ac4 Instance = __nb235c1e93c71e7796b98d39c;
	}

/// <summary>
/// Horizontal strip control: a full-width band 2*FThick+1 pixels tall, centred on the hot point's Y
/// and using the north-south sizing cursor.
/// </summary>
internal TRtHHelper FHHelper;
/// <summary>
/// Vertical strip control: a full-height band 2*FThick+1 pixels wide, centred on the hot point's X
/// and using the east-west sizing cursor.
/// </summary>
internal TRtVHelper FVHelper;
internal TRtXHairCaptionPosition FCaptionQadrant;
/// <summary>
/// Half the line width, set in SetHotDelta. It is raised to at least 2 only after the marker box
/// has been sized, so the strips are never thinner than 5 pixels.
/// </summary>
internal int FThick;

/// <summary>
/// Bit masks tested against the component state in SetParent.
/// </summary>
private const int csDestroying = 8;
private const int csDesigning = 16;

///--- private methods ---

internal override void Modified() { 
  base.Modified();
  // The helpers are created only after the base constructor returns, so this guard covers calls
  // made before they exist and calls made while there is no parent.
  if( (! (base.Parent is null)) && (! (FHHelper is null)) && (! (FVHelper is null)) )  {
   FHHelper.Invalidate();
   FVHelper.Invalidate();
  }
 }

internal TCursor GetHCursor() {
TCursor Result = default;
Result = FHHelper.Cursor;
return Result;
}

internal void SetHCursor( TCursor Value) { 
  FHHelper.Cursor = Value;
 }

internal TCursor GetVCursor() {
TCursor Result = default;
Result = FVHelper.Cursor;
return Result;
}

internal void SetVCursor( TCursor Value) { 
  FVHelper.Cursor = Value;
 }

/// <summary>
/// Dragging moves the hot point by the mouse offset from FDragStart. The control is then moved by
/// the same amount, so each move is measured again from the grab point.
/// </summary>
internal override void DoMouseMove( TShiftState Shift, int X, int Y) { 
  if( FDragging )  {
    int dx, dy;
    
    dx = X-FDragStart.X;
    dy = Y-FDragStart.Y;
    FHotPoint.X = FHotPoint.X+dx;
    FHotPoint.Y = FHotPoint.Y+dy;
    // Keeps the hot point inside the parent, from 0 to Width-1 and from 0 to Height-1. For
    // example, with a 400-pixel-wide parent, a hot X of 395 dragged by +10 stops at 399.
    if( FHotPoint.X<0 ) FHotPoint.X = 0;
     else if( FHotPoint.X>Parent.Width-1 ) FHotPoint.X = Parent.Width-1;
    if( FHotPoint.Y<0 ) FHotPoint.Y = 0;
     else if( FHotPoint.Y>Parent.Height-1 ) FHotPoint.Y = Parent.Height-1;
    // Turns the pixel hot point back into axis values, either by snapping to a series or directly.
    // This happens before the moving event fires, so handlers see the updated values.
    if( FSnapToSeries ) SearchSeriesSnap(); else SetRealPoint();
    if( mMarkerMoving != null ) mMarkerMoving(this);
    // The box's top-left corner is the hot point minus FHotDelta. Only the across position of each
    // strip changes; each keeps its extent along its own direction.
    SetBounds(FHotPoint.X-FHotDelta.X,FHotPoint.Y-FHotDelta.Y,Width,Height);
    FHHelper.SetBounds(FHHelper.Left,FHotPoint.Y-FThick,FHHelper.Width,FHHelper.Height);
    FVHelper.SetBounds(FHotPoint.X-FThick,FVHelper.Top,FVHelper.Width,FVHelper.Height);
    UpdateBkOnMove();
  }
 }

internal void SetCaptionPosition( TRtXHairCaptionPosition Value) { 
  // Nothing happens when the value is unchanged. On a real change the undo stack is given the
  // property before the field is assigned.
  if( ((byte)FCaptionQadrant)!=((byte)Value) )  {
    if( FUndoStack != null ) FUndoStack.PushProperty(this,RtLocalize.Units.RtLocalize.sXHairCaptionPosition,"CaptionPosition");
    FCaptionQadrant = Value;
    UpdatePosition();
  }
 }

protected internal override void SetParent(TWinControl AParent)  {
  base.SetParent(AParent);
  // Once a parent is set, the helper strips are moved to that same parent, except while the
  // component is being destroyed. At design time, positions are recalculated.
  if( (((int)TComponentHelper.get_ComponentState(this)) & csDestroying)==0 && base.Parent!=null)
  {
    FHHelper.Parent = base.Parent;
    FVHelper.Parent = base.Parent;
  }
  if( (((int)TComponentHelper.get_ComponentState(this)) & csDesigning)!=0 && base.Parent!=null)
  {
    Calculate();
  }
 }

protected internal override void Paint() { 
  // Brings the marker to the front when a recalculation is pending, so the caption box is drawn
  // above other controls.
  if( FRecalculate )
    BringToFront();
  base.Paint();
 }

[MessageMethod(Borland.Vcl.Units.Messages.CM_VISIBLECHANGED)]
public virtual void CMVisibleChanged( ref TMessage Msg) { 
  base.CMVisibleChanged(ref Msg);
  FHHelper.Visible = Visible;
  FVHelper.Visible = Visible;
 }

///--- persistance ---

protected internal override void WriteToInner( IXMLNode Node) { 
  IXMLNode Child;
  
  base.WriteToInner(Node);
  // Adds to the "Caption" child node, which is expected to exist after the base write. The
  // quadrant is stored as its byte value.
  Child = Node.GetChildNodes().GetNode("Caption");
  Child.SetAttribute("Position",(byte)FCaptionQadrant);
  // The axes are saved as component references, and the values as strings made by DoubleToStr.
  Child = Node.AddChild("Location",-1);
  Child.SetAttribute("XAxis",RtIO.Units.RtIO.GetComponentRef(XAxis));
  Child.SetAttribute("X",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X));
  Child.SetAttribute("YAxis",RtIO.Units.RtIO.GetComponentRef(YAxis));
  Child.SetAttribute("Y",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y));
 }


///--- public methods ---

public TRtCrossHair(System.ComponentModel.Component AOwner) : base(AOwner) {
  FHHelper = new TRtHHelper(this);
  FVHelper = new TRtVHelper(this);
  // Default cursors: vertical resize on the horizontal strip, horizontal resize on the vertical
  // strip, and move in all directions on the caption box.
  FHHelper.Cursor = TCursor.crSizeNS;
  FVHelper.Cursor = TCursor.crSizeWE;
  Cursor = TCursor.crSizeAll;
  FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
  FCaptionVisible = true;
  FCaptionQadrant = TRtXHairCaptionPosition.RightTop;
 }

/// <summary>
/// Draws the crosshair lines only while the parent TRtGraph2D is producing an image. The caption is
/// drawn whenever it is visible and not empty.
/// </summary>
public override void PaintGr(Graphics Gr) {
Pen Pn;

  GetClipRect();
  if( Parent is RtGraph2D.TRtGraph2D && ((RtGraph2D.TRtGraph2D)Parent).DoingImage )
  {
    // FClipRect comes from GetClipRect above. The pen is freed after both lines are drawn.
    Pn = FLineSettings.GetPen(FClipRect,0);
    // With clipping to data and an axis set, a line is left out when its value lies outside that
    // axis's Start..Stop range.
    if( ! FClipToData || FYAxis==null || Y>=YAxis.Start && Y<=YAxis.Stop )
      Gr.DrawLine(Pn,FHHelper.Left-Left,FHotDelta.Y,FHHelper.Width-Left+FHHelper.Left,FHotDelta.Y);
    if( ! FClipToData || FXAxis==null || X>=XAxis.Start && X<=XAxis.Stop )
      Gr.DrawLine(Pn,FHotDelta.X,FVHelper.Top-Top-1,FHotDelta.X,FVHelper.Height-Top+FVHelper.Top-1);
    TObjectHelper.Free(Pn);
  }
  if( FCaptionVisible && !string.IsNullOrEmpty(Caption) )  {
    if( FClipToData && Parent is RtGraph2D.TRtGraph2D )  {
      // Clipping to data limits the caption to the clip rectangle as well.
      Gr.SetClip(FClipRect,System.Drawing.Drawing2D.CombineMode.Intersect);
    }
    FCaptionRec.PaintGr(Gr);
  }
 }

/// <summary>
/// Sizes the marker around the hot point. tx and ty are the margins to the left of and above the
/// hot point, and bx and by are the margins to the right and below. Each starts at FThick and grows
/// to hold the caption and its offsets. The caption's alignment anchor is placed relative to the
/// hot point.
/// </summary>
public override void SetHotDelta() {
int n, tx, ty, bx, by;

  FThick = (int)Math.Round(FLineSettings.Width/2);
  FWidth = Width;
  FHeight = Height;
  FLeft = Left;
  FTop = Top;
  tx = FThick;
  ty = FThick;
  bx = FThick;
  by = FThick;
  if( FCaptionVisible && !string.IsNullOrEmpty(Caption) )  {
    // A vertical caption swaps its measures: its Height widens the box sideways and its Width
    // extends it up or down.
    if( FCaptionVertical )  {
      switch( FCaptionQadrant )  {
        case TRtXHairCaptionPosition.RightTop:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
          if( -FCaptionDeltaX>tx ) tx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaX;
          if( n>bx ) bx = n;
          if( -FCaptionDeltaY>by ) by = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaY;
          if( n>ty ) ty = n;
          FCaptionRec.X = tx + FCaptionDeltaX;
          FCaptionRec.Y = ty - FCaptionDeltaY;
          break;
        case TRtXHairCaptionPosition.RightBottom:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
          if( -FCaptionDeltaX>tx ) tx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaX;
          if( n>bx ) bx = n;
          if( FCaptionDeltaY>ty ) ty = FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaY;
          if( n>by ) by = n;
          FCaptionRec.X = tx + FCaptionDeltaX;
          FCaptionRec.Y = ty + FCaptionDeltaY;
          break;
        case TRtXHairCaptionPosition.LeftBottom:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;
          if( -FCaptionDeltaX>bx ) bx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaX;
          if( n>tx ) tx = n;
          if( -FCaptionDeltaY>ty ) ty = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaY;
          if( n>by ) by = n;
          FCaptionRec.X = tx - FCaptionDeltaX;
          FCaptionRec.Y = ty + FCaptionDeltaY;
          break;
        case TRtXHairCaptionPosition.LeftTop:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
          if( -FCaptionDeltaX>bx ) bx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaX;
          if( n>tx ) tx = n;
          if( -FCaptionDeltaY>by ) by = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaY;
          if( n>ty ) ty = n;
          FCaptionRec.X = tx - FCaptionDeltaX;
          FCaptionRec.Y = ty - FCaptionDeltaY;
          break;
      }
    }
    else
    {
      // Horizontal RightTop example: FThick=1, DeltaX=4, DeltaY=3, caption 50x12. Then tx=1,
      // bx=54, by=1 and ty=15. The caption anchor is at (5,12), aligned bottom-left. The box is
      // 56x17 with FHotDelta=(1,15).
      switch( FCaptionQadrant )  {
        case TRtXHairCaptionPosition.RightTop:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomLeft;
          if( -FCaptionDeltaX>tx ) tx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaX;
          if( n>bx ) bx = n;
          if( -FCaptionDeltaY>by ) by = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaY;
          if( n>ty ) ty = n;
          FCaptionRec.X = tx + FCaptionDeltaX;
          FCaptionRec.Y = ty - FCaptionDeltaY;
          break;
        case TRtXHairCaptionPosition.RightBottom:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
          if( -FCaptionDeltaX>tx ) tx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaX;
          if( n>bx ) bx = n;
          if( -FCaptionDeltaY>ty ) ty = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaY;
          if( n>by ) by = n;
          FCaptionRec.X = tx + FCaptionDeltaX;
          FCaptionRec.Y = ty + FCaptionDeltaY;
          break;
        // Left quadrants put the caption's extent into tx, and the negative X offset into bx. The
        // caption X is measured back from the hot point (tx - DeltaX).
        case TRtXHairCaptionPosition.LeftBottom:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
          if( -FCaptionDeltaX>bx ) bx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaX;
          if( n>tx ) tx = n;
          if( -FCaptionDeltaY>ty ) ty = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaY;
          if( n>by ) by = n;
          FCaptionRec.X = tx - FCaptionDeltaX;
          FCaptionRec.Y = ty + FCaptionDeltaY;
          break;
        case TRtXHairCaptionPosition.LeftTop:
          FCaptionRec.Align = RtRichLabel.TRtContentAlignment.BottomRight;
          if( -FCaptionDeltaX>bx ) bx = -FCaptionDeltaX;
          n = (int)Math.Round((float)(FCaptionRec.Width))+FCaptionDeltaX;
          if( n>tx ) tx = n;
          if( -FCaptionDeltaY>by ) by = -FCaptionDeltaY;
          n = (int)Math.Round((float)(FCaptionRec.Height))+FCaptionDeltaY;
          if( n>ty ) ty = n;
          FCaptionRec.X = tx - FCaptionDeltaX;
          FCaptionRec.Y = ty - FCaptionDeltaY;
          break;
      }
    }
    FHotDelta.X = tx;
    FHotDelta.Y = ty;
  }
  else
  {
    // With no caption the box is a square with a 6-pixel margin around the line thickness. For
    // example, FThick=1 gives tx=7 and a 15x15 box.
    tx = FThick+6;
    ty = FThick+6;
    bx = FThick+6;
    by = FThick+6;
    FHotDelta.X = FThick+6;
    FHotDelta.Y = FThick+6;
  }
  FHotPoint.X = FLeft+FHotDelta.X;
  FHotPoint.Y = FTop+FHotDelta.Y;
  FLeft = FHotPoint.X-FHotDelta.X;
  FTop = FHotPoint.Y-FHotDelta.Y;
  // The +1 counts the hot point's own pixel column and row.
  FWidth = tx+bx+1;
  FHeight = ty+by+1;
  if( FThick<2 ) FThick = 2;
  if( Parent!=null )  {
    if( FClipToData && Parent is RtGraph2D.TRtGraph2D )  {
      // When clipping to a graph's data, the strips cover only the drawing area, rounded to whole
      // pixels, instead of the whole parent.
      FHHelper.SetBounds((int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.X)),FHotPoint.Y-FThick,(int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.Width)),2*FThick+1);
      FVHelper.SetBounds(FHotPoint.X-FThick,(int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.Y)),2*FThick+1,(int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.Height)));
    }
    else
    {
      FHHelper.SetBounds(0,FHotPoint.Y-FThick,Parent.Width,2*FThick+1);
      FVHelper.SetBounds(FHotPoint.X-FThick,0,2*FThick+1,Parent.Height);
    }
  }
 }

public override void UpdatePosition() { 
  // Applies the same strip placement as the end of SetHotDelta, using the current FHotPoint and
  // FThick.
  base.UpdatePosition();
  if( Parent!=null )  {
    if( FClipToData && Parent is RtGraph2D.TRtGraph2D )  {
      FHHelper.SetBounds((int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.X)),FHotPoint.Y-FThick,(int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.Width)),2*FThick+1);
      FVHelper.SetBounds(FHotPoint.X-FThick,(int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.Y)),2*FThick+1,(int)Math.Round((float)(((RtGraph2D.TRtGraph2D)Parent).FDrawingArea.Height)));
    }
    else
    {
      FHHelper.SetBounds(0,FHotPoint.Y-FThick,Parent.Width,2*FThick+1);
      FVHelper.SetBounds(FHotPoint.X-FThick,0,2*FThick+1,Parent.Height);
    }
  }
 }

public override void WriteTo( TStream Stream) {
  base.WriteTo(Stream);
  // Binary layout after the base data: the quadrant byte, the X and Y axis references as strings,
  // X and Y as 8-byte doubles, and a trailing 1-byte false flag. ReadFrom must read them in the
  // same order.
  Stream.Write((byte)FCaptionQadrant,1);
  RtIO.Units.RtIO.StringToStream(Stream,RtIO.Units.RtIO.GetComponentRef(XAxis));
  RtIO.Units.RtIO.StringToStream(Stream,RtIO.Units.RtIO.GetComponentRef(YAxis));
  Stream.Write(X,8);
  Stream.Write(Y,8);
  bool tmp = false;
  Stream.Write(tmp,1);
 }

public override void ReadFrom( TStream Stream) {
double d = 0;
bool b = false;

  base.ReadFrom(Stream);
  byte tmp = 0;
  Stream.Read(ref tmp,1);
  // Setting the quadrant through the property goes through SetCaptionPosition, so a changed value
  // also updates the position.
  CaptionPosition = (TRtXHairCaptionPosition)(tmp);
  XAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
  YAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
  Stream.Read(ref d,8);
  X = d;
  Stream.Read(ref d,8);
  Y = d;
  // The trailing flag byte is read only to keep the stream in step; its value is not used.
  Stream.Read(ref b,1);
 }

public override void ReadFrom( IXMLNode Node) {
  IXMLNode locnode;
  
  base.ReadFrom(Node);
  locnode = Node.GetChildNodes().GetNode("Caption");
  // Reads the "Caption" and "Location" children written by WriteToInner. The axes are set before
  // their values.
  CaptionPosition = (TRtXHairCaptionPosition)Convert.ToByte(locnode.GetAttribute("Position"));
  locnode = Node.GetChildNodes().GetNode("Location");
  XAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(locnode.GetAttribute("XAxis"))) as RtAxis.TRtAxis;
  X = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(locnode.GetAttribute("X")));
  YAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(locnode.GetAttribute("YAxis"))) as RtAxis.TRtAxis;
  Y = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(locnode.GetAttribute("Y")));
 }

public override void WriteTo( TCustomIniFile Ini, string Section) {
  base.WriteTo(Ini,Section);
  Ini.WriteInteger(Section,"Caption.Position",(byte)FCaptionQadrant);
  Ini.WriteString(Section,"XAxis",RtIO.Units.RtIO.GetComponentRef(FXAxis));
  Ini.WriteString(Section,"X",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X));
  Ini.WriteString(Section,"YAxis",RtIO.Units.RtIO.GetComponentRef(FYAxis));
  Ini.WriteString(Section,"Y",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y));
 }

public override void ReadFrom( TCustomIniFile Ini, string Section) {
  base.ReadFrom(Ini,Section);
  // Each missing INI key falls back to the current value. Missing axis keys fall back to an empty
  // reference string.
  CaptionPosition = (TRtXHairCaptionPosition)(byte)Ini.ReadInteger(Section,"Caption.Position", (byte)FCaptionQadrant);
  XAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section,"XAxis","")) as RtAxis.TRtAxis;
  X = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section,"X",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X)));
  YAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section,"YAxis","")) as RtAxis.TRtAxis;
  Y = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section,"Y",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y)));
 }

///--- published ---

[RtRichLabel.TRtRichCaption]
[System.ComponentModel.Browsable(true)]
public string Caption {
[return: RtRichLabel.TRtRichCaption]
  get {
  string Result = default;
  Result = base.Caption;
  return Result;
  }
  [param: RtRichLabel.TRtRichCaption]
  set { 
    base.Caption = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public bool CaptionVisible {
  get {
  bool Result = default;
  Result = base.CaptionVisible;
  return Result;
  }
  set { 
    base.CaptionVisible = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public bool CaptionVertical {
  get {
  bool Result = default;
  Result = base.CaptionVertical;
  return Result;
  }
  set { 
    base.CaptionVertical = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public int CaptionDeltaX {
  get {
  int Result = default;
  Result = base.CaptionDeltaX;
  return Result;
  }
  set { 
    base.CaptionDeltaX = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public int CaptionDeltaY {
  get {
  int Result = default;
  Result = base.CaptionDeltaY;
  return Result;
  }
  set { 
    base.CaptionDeltaY = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public TRtXHairCaptionPosition CaptionPosition {
  get {
  TRtXHairCaptionPosition Result = default;
  Result = FCaptionQadrant;
  return Result;
  }
  set { 
   // Goes through SetCaptionPosition so that undo and repositioning happen.
   SetCaptionPosition(value);
   }
 }

[System.ComponentModel.Browsable(true)]
public TCursor HorizontalCursor {
  get {
  TCursor Result = default;
  Result = GetHCursor();
  return Result;
  }
  set { 
   // The cursor is stored on the horizontal strip itself, not on the marker.
   SetHCursor(value);
   }
 }

[System.ComponentModel.Browsable(true)]
public TCursor VerticalCursor {
  get {
  TCursor Result = default;
  Result = GetVCursor();
  return Result;
  }
  set { 
   // The cursor is stored on the vertical strip itself.
   SetVCursor(value);
   }
 }

public RtRichLabel.TRtFont Font {
  get {
  RtRichLabel.TRtFont Result = default;
  Result = base.Font;
  return Result;
  }
  set { 
    base.Font = value;
   }
 }

/// <summary>
/// Passes the base class's decision on whether the font is stored.
/// </summary>
public bool stored_Font() {
bool Result = default;
        Result = base.stored_Font();
        return Result;
 }

[System.ComponentModel.Browsable(true)]
public RtStyles.TRtSimpleLineSettings Line {
  get {
  RtStyles.TRtSimpleLineSettings Result = default;
  Result = base.Line;
  return Result;
  }
  set { 
    base.Line = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public RtAxis.TRtAxis XAxis {
  get {
  RtAxis.TRtAxis Result = default;
  Result = base.XAxis;
  return Result;
  }
  set { 
    base.XAxis = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public double X {
  get {
  double Result = default;
  Result = base.X;
  return Result;
  }
  set { 
    base.X = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public RtAxis.TRtAxis YAxis {
  get {
  RtAxis.TRtAxis Result = default;
  Result = base.YAxis;
  return Result;
  }
  set { 
    base.YAxis = value;
   }
 }

[System.ComponentModel.Browsable(true)]
public double Y {
  get {
  double Result = default;
  Result = base.Y;
  return Result;
  }
  set { 
    base.Y = value;
   }
 }

static TRtCrossHair()
{
  // Forces the RtMarkers unit's class constructor to run before this class is used.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
} /* Unit initialization */

} // TRtCrossHair

} // namespace RtMarkers
