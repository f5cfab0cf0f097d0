/*
 * Draws a chart series of arrows in which each data index gives a base point (XData, YData) and a
 * tip offset by two delta vectors (DeltaX, DeltaY), each passed through an optional transformation
 * delegate. TestAllAssigned links the series to its graph and axes once every vector is present
 * and undoes those links when one goes away. Calculate finds axis ranges that cover both bases and
 * tips. CalculatePoints converts them to world points, and PaintGr draws one line per arrow from
 * those cached lists. The settings and delta vector references round-trip through binary streams,
 * XML and INI files, always in the same order.
 */
using System;
using Borland.Delphi;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl; 

namespace RtArrows {
[Borland.Delphi.TUnitNameAttribute("RtArrows")]
public partial class TRtArrows : RtSeries.TRtSeries {
   /// <summary>
   /// Arrow style settings. The constructor also stores this object in FLineSettings, so the line
   /// pen settings and the arrow settings are one object.
   /// </summary>
   protected internal RtStyles.TRtArrowSettings FArrow;
   /// <summary>
   /// Vector of X offsets from each base point to its tip. It is null until assigned through
   /// DeltaX.
   /// </summary>
   protected internal RtVectors.TRtCustomDoubleVector FdX;
   protected internal RtVectors.TRtCustomDoubleVector FdY;
   /// <summary>
   /// World-space tip of each drawn arrow, kept parallel to FPoints and FPointIndex so entry i of
   /// all three describes the same arrow.
   /// </summary>
   protected internal RtVectors.TRtPointVector FTips;
   /// <summary>
   /// Optional delegate applied to each raw DeltaX value in GetDx. It is separate from the base
   /// series' XValueTransformation, which applies to the base X.
   /// </summary>
   protected internal RtSeries.TRtValueTransformation mXDeltaTransformation;
   protected internal RtSeries.TRtValueTransformation mYDeltaTransformation;
   /// <summary>
   /// Set by Dispose so that a second call does not free FTips again.
   /// </summary>
   private bool Disposed_;

   /// <summary>
   /// Switches the series to a new DeltaX vector. Nothing happens if the same vector is passed
   /// again. The old vector forgets this series unless it is already being destroyed, the undo
   /// stack records the property before the field changes, and the new vector registers the series
   /// and sends free notifications so Notification can clear the reference. TestAllAssigned then
   /// attaches the series to the graph or detaches it, depending on whether every vector is now
   /// present.
   /// </summary>
   internal void SetDeltaX(RtVectors.TRtCustomDoubleVector Value) { 
      if (! Object.Equals(Value,FdX)) { 
         if (FdX != null && !((TComponentHelper.get_ComponentState(FdX) & TComponentState.csDestroying)!=0)) { 
            FdX.FRelatedSeries.Remove(this);
         } 
         if (FUndoStack != null) {
            FUndoStack.PushProperty(this,RtLocalize.Units.RtLocalize.sArrowsDeltaX,"DeltaX");
         } 
         FdX = Value;
         if (Value != null) { 
            FdX.FRelatedSeries.Add(this);
         } 
         if (Value != null) Value.FreeNotification(this); 
         TestAllAssigned();
      } 
   } 

   /// <summary>
   /// Mirrors SetDeltaX for the Y offsets, with the same order of unlink, undo push, assign, link,
   /// free notification and TestAllAssigned.
   /// </summary>
   internal void SetDeltaY(RtVectors.TRtCustomDoubleVector Value) { 
      if (! Object.Equals(Value,FdY)) { 
         if (FdY != null && !((TComponentHelper.get_ComponentState(FdY) & TComponentState.csDestroying)!=0)) { 
            FdY.FRelatedSeries.Remove(this);
         } 
         if (FUndoStack != null) {
            FUndoStack.PushProperty(this,RtLocalize.Units.RtLocalize.sArrowsDeltaY,"DeltaY");
         } 
         FdY = Value;
         if (Value != null) { 
            FdY.FRelatedSeries.Add(this);
         } 
         if (Value != null) Value.FreeNotification(this); 
         TestAllAssigned();
      } 
   } 

   /// <summary>
   /// Setting the delegate changes the tip positions, so the cached ranges are marked as modified.
   /// </summary>
   internal void SetXDeltaTransformation(RtSeries.TRtValueTransformation Value) { 
      mXDeltaTransformation = Value;
      RangesModified();
   } 

   internal void SetYDeltaTransformation(RtSeries.TRtValueTransformation Value) { 
      mYDeltaTransformation = Value;
      RangesModified();
   } 

   /// <summary>
   /// Returns the X offset at Idx. When mXDeltaTransformation is set, the raw value and index go
   /// through it first. For example, a raw 2.0 with a delegate that doubles values gives 4.0.
   /// </summary>
   internal double GetDx(int Idx) { 
      RtSeries.TRtTransformEventArgs e;
      double Value;
      Value = FdX[Idx];
      if (mXDeltaTransformation != null) { 
         e.Value = Value;
         e.Index = Idx;
         Value = mXDeltaTransformation(this,e);
      } 
      return Value;
   } 

   internal double GetDy(int Idx) { 
      RtSeries.TRtTransformEventArgs e;
      double Value;
      Value = FdY[Idx];
      if (mYDeltaTransformation != null) { 
         e.Value = Value;
         e.Index = Idx;
         Value = mYDeltaTransformation(this,e);
      } 
      return Value;
   } 

   /// <summary>
   /// The number of complete arrows is the smallest count among the four vectors. It is 0 if any
   /// vector is unassigned. For example, counts of 10, 12, 8 and 11 give 8.
   /// </summary>
   protected internal override int GetCount() { 
      int Result;
      Result=0;
      if (XData != null && YData != null && FdX != null && FdY != null) { 
         Result = XData.Count;
         if (YData.Count < Result) Result = YData.Count;
         if (FdX.Count < Result) Result = FdX.Count;
         if (FdY.Count < Result) Result = FdY.Count;
      } 
      return Result;
   } 

   /// <summary>
   /// When a delta vector that this series registered for free notification is removed, the
   /// property is cleared through its setter, which unlinks it and detaches the series through
   /// TestAllAssigned. This is skipped while the series itself is being destroyed.
   /// </summary>
   protected internal override void Notification(Component AComponent, TOperation Operation) {
      base.Notification(AComponent, Operation);
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying)==0 && Operation == TOperation.opRemove) { 
         if (Object.Equals(AComponent, FdX)) DeltaX = null;
         if (Object.Equals(AComponent, FdY)) DeltaY = null;
      } 
   } 

   /// <summary>
   /// Writes an "Arrows" child node holding the arrow settings and the references to the delta
   /// vectors. ReadFrom(IXMLNode) reads the same attribute names back.
   /// </summary>
   protected internal override void WriteToInner(IXMLNode Node) {
      IXMLNode NArr;
      base.WriteToInner(Node);
      NArr = Node.AddChild("Arrows",-1);
      NArr.SetAttribute("Visible",FArrow.Visible);
      NArr.SetAttribute("PointLength",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.PointLength));
      NArr.SetAttribute("InnerLength",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.InnerLength));
      NArr.SetAttribute("PointHeight",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.PointHeight));
      NArr.SetAttribute("DeltaX",DataRef(FdX));
      NArr.SetAttribute("DeltaY",DataRef(FdY));
   } 

   /// <summary> Constructor 
   /// </summary>
   public TRtArrows(Component AOwner) : base (AOwner) {
      // The arrow settings call TestVisbleChanged when they are modified. The existing line
      // settings object is freed and FLineSettings then points at FArrow, so it must not be freed
      // separately.
      FArrow =  new RtStyles.TRtArrowSettings(new RtStyles.ModifiedCallback(TestVisbleChanged));
      FLineSettings.Free();
      FLineSettings = FArrow;
      FTips = new RtVectors.TRtPointVector();
      // Calculate updates ranges only when there is at least one complete arrow.
      FMinCount = 1;
   } 

   /// <summary> Destructor 
   /// </summary>
   public override void Dispose() {
      // The guard makes repeated Dispose calls free FTips and call the base Dispose only once.
      if (! Disposed_) {
         FTips.Free();
         base.Dispose();
         Disposed_ = true;
      } 
   } 

   /// <summary> This method calculates the screen points. 
   /// </summary>
   public override void CalculatePoints() { 
      int i;
      PointF p = new PointF();
      PointF tip = new PointF();
      // When no points were cached before, all three parallel lists start empty. Otherwise new
      // points are appended after the existing ones.
      if (FLastPointsCount == 0) { 
         FPoints.Clear();
         FPointIndex.Clear();
         FTips.Clear();
      } 
      if (FCount != 0) { 
         int first = 0;
         int last = 0;
         // GetCalcPointsStartStop sets the inclusive range of indices to convert.
         GetCalcPointsStartStop(ref first,ref last);
         for(i = first; i <= last; i += 1) {
            if (HasValuesAt(i)) {  
               p.X = XAxis.NumberToWorld(TransformX(XData[i],i));
               p.Y = YAxis.NumberToWorld(TransformY(YData[i],i));
               // The offset is added in data units after the base value is transformed, and the
               // result is then mapped to the world. For example, a base X of 5 with a DeltaX of 2
               // puts the tip at world(7).
               tip.X = XAxis.NumberToWorld(TransformX(XData[i],i)+GetDx(i));
               tip.Y = YAxis.NumberToWorld(TransformY(YData[i],i)+GetDy(i));
               // The base point, the data index and the tip are added together, which keeps the
               // lists parallel even when HasValuesAt skips an index.
               FPoints.Add(p);
               FPointIndex.Add(i);
               FTips.Add(tip);
            } 
         }  
         // Recording the count and clearing the flag stops PaintGr from converting the same points
         // again.
         FLastPointsCount = FCount;
         FRecalculatePoints = false;
      } 
   } 

   /// <summary>
   /// When outliers are visible every index counts. Otherwise an index is dropped if any of the
   /// four vectors marks it as an outlier.
   /// </summary>
   public override Boolean HasValuesAt(int Idx) { 
      bool Result;
      if (OutliersVisible) { 
         Result = true;
      } 
      else { 
         Result = !(XData.IsOutlier(Idx) || YData.IsOutlier(Idx) || FdX.IsOutlier(Idx) || FdY.IsOutlier(Idx));
      } 
      return Result;
   } 

   public override Boolean SeriesVisible() { 
      bool Result;
      // The series draws only if both the series and its arrow settings are visible.
      Result = Visible && FArrow.Visible;
      return Result;
   } 

   /// <summary> This method test for all assigned elements and set some internal field variables.
   /// </summary>
   public override void TestAllAssigned() { 
      // The series can join a graph only with both axes, at least one of XData or YData, and both
      // delta vectors. If any of these is missing, control falls through to the teardown at the
      // end.
      if (XAxis != null && YAxis != null) { 
         if (XData != null || YData != null) { 
            if (FdX != null && FdY != null) { 
               // The graph is taken from the Y axis's parent. If this series was registered with a
               // different graph, it leaves that graph's list first.
               if (FGraph != null && !Object.Equals(FGraph, YAxis.Parent)) FGraph.FRelatedSeries.Remove(this);
               if (YAxis.Parent is RtGraph2D.TRtGraph2D) { 
                  FGraph = (RtGraph2D.TRtGraph2D)YAxis.Parent;
                  if (FGraph.FRelatedSeries.IndexOf(this) < 0) { 
                     // A series added at design time, and not while loading, is given the next
                     // layer index, which puts it after the series already in the graph.
                     if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning)!=0 && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading)==0) FLayer = FGraph.FRelatedSeries.Count;
                     FGraph.FRelatedSeries.Add(this);
                     FGraph.FreeNotification(this);
                     if (UndoStack == null) UndoStack = FGraph.UndoStack;
                  } 
               }  

               if (FGraph != null) { 
                  // A missing X or Y vector is replaced by FIndexer, whose RefVector is then
                  // pointed at the vector that is present.
                  if (XData == null) XData = FIndexer;
                  if (Object.Equals(XData, FIndexer)) FIndexer.RefVector = YData;
                  if (YData == null) YData = FIndexer;
                  if (Object.Equals(YData, FIndexer)) FIndexer.RefVector = XData;
                  if (XAxis.FRelatedSeries.IndexOf(this) < 0) XAxis.FRelatedSeries.Add(this);
                  if (YAxis.FRelatedSeries.IndexOf(this) < 0) YAxis.FRelatedSeries.Add(this);
                  // At design time, empty numeric vectors are filled with sample data. Each delta
                  // gets 11 values in [d, 2d), where d is one fifteenth of the axis span. For
                  // example, an axis from 0 to 150 gives d = 10 and deltas from 10 to 20.
                  if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning)!=0) { 
                     FGraph.BeginUpdate();
                     if (FdX is RtVectors.TRtDoubleVector && FdX.Count == 0) { 
                        double dx;
                        dx = (XAxis.Stop-XAxis.Start)/15.0;
                        for(int indexTo = 10, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                           FdX[index] = dx+Borland.Delphi.Units.System.Random()*dx;
                        } 
                     } 
                     if (FdY is RtVectors.TRtDoubleVector && FdY.Count == 0) { 
                        double dy;
                        dy = (YAxis.Stop-YAxis.Start)/15.0;
                        for(int indexTo = 10, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                           FdY[index] = dy+Borland.Delphi.Units.System.Random()*dy;
                        } 
                     } 
                     if (XData != null && XData is RtVectors.TRtDoubleVector && XData.Count == 0) { 
                        double dx;
                        // The sample bases are spread so that the last arrow's tip lands on the
                        // axis stop. With a span of 0 to 150 and FdX[10] = 15, dx = 13.5. The
                        // bases run 0, then about 13.5·i plus up to 2.7 of jitter, and end at 135,
                        // so the last tip reaches 150.
                        dx = (XAxis.Stop-XAxis.Start-FdX[10])/10.0;
                        XData.Add(XAxis.Start);
                        for(int indexTo = 9, index = 1, boundary = indexTo + 1; index != boundary; index += 1) {
                           XData.Add(XAxis.Start+(index*dx+Borland.Delphi.Units.System.Random()*dx*0.2));
                        } 
                        XData.Add(XAxis.Stop-FdX[10]);
                     } 
                     if (YData != null && YData is RtVectors.TRtDoubleVector && YData.Count == 0) { 
                        double dy;
                        dy = (YAxis.Stop-YAxis.Start-FdY[10])/10.0;
                        YData.Add(YAxis.Start);
                        for(int indexTo = 9, index = 1, boundary = indexTo + 1; index != boundary; index += 1) {
                           YData.Add(YAxis.Start+(index*dy+Borland.Delphi.Units.System.Random()*dy*0.2));
                        } 
                        YData.Add(YAxis.Stop-FdY[10]);
                        YAxis.ShrinkOtherYs();
                     } 
                     // BeginUpdate and EndUpdate bracket the filling of the sample data.
                     FGraph.EndUpdate();
                  } 
                  RangesModified();
                  FGraph.LegendsModified();
                  FGraph.Modified();
               } 
               // Successful attachment returns here, so the teardown below runs only when
               // something required is missing.
               return;
            }
         } 
      } 
      // Teardown removes the series from both axes and from the graph, then tells the graph and
      // the primary Y axis to refresh.
      if (XAxis != null && XAxis.FRelatedSeries != null && XAxis.FRelatedSeries.IndexOf(this) >= 0) XAxis.FRelatedSeries.Remove(this);
      if (YAxis != null && YAxis.FRelatedSeries != null && YAxis.FRelatedSeries.IndexOf(this) >= 0) YAxis.FRelatedSeries.Remove(this);
      if (FGraph != null ) { 
         FGraph.FRelatedSeries.Remove(this);
         if (FGraph.PrimaryYAxis != null) FGraph.PrimaryYAxis.RangeModified();
         FGraph.SeriesModified();
         FGraph.LegendsModified();
         FGraph = null;
      } 
   } 

   public override void Calculate() { 
      int i;
      double xMin;
      double xMax;
      double t;
      double yMin;
      double yMax;
      if (FArrow.Visible && XData != null && YData != null) { 
         // Ranges are recomputed only when some vector has grown past the last count that was
         // processed.
         if (XData.Count > FLastCount || YData.Count > FLastCount || (FdX != null && FdX.Count > FLastCount || FdY != null && FdY.Count > FLastCount)) { 
            FCount = GetCount();
            if (FLastCount < FCount && FCount >= FMinCount) { 
               // The X range starts inverted, with MaxDouble as the minimum and -MaxDouble as the
               // maximum, so the first accepted value sets both ends.
               xMin = Borland.Vcl.Units.Math.MaxDouble;
               xMax =  - Borland.Vcl.Units.Math.MaxDouble;
               for(int indexTo = FCount-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                  i = index;
                  if (HasValuesAt(i)) {  
                     t = TransformX(XData[i],i);
                     if (t < xMin) xMin = t;
                     if (t > xMax) xMax = t;
                  } 
               } 
               // If no index passed HasValuesAt, the sentinels are still inverted. Swapping them
               // gives the range -MaxDouble to MaxDouble.
               if (xMin > xMax) { 
                  t = xMin;
                  xMin = xMax;
                  xMax = t;
               } 
               // A second pass widens the range to include the tips, so arrows that point outside
               // the bases still fit on the axis. For example, bases from 0 to 10 with a DeltaX of
               // 3 at x = 10 give a range of 0 to 13.
               for(int indexTo = FCount-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                  i = index;
                  if (HasValuesAt(i)) {  
                     t = TransformX(XData[i],i)+GetDx(i);
                     if (t < xMin) xMin = t;
                     if (t > xMax) xMax = t;
                  } 
               } 
               // The axis is notified only when the range has changed.
               if (xMin != FXStart || xMax != FXStop) { 
                  FXStart = xMin;
                  FXStop = xMax;
                  XAxis.RangeModified();
               } 
               yMin = Borland.Vcl.Units.Math.MaxDouble;
               yMax =  - Borland.Vcl.Units.Math.MaxDouble;
               for(int indexTo = FCount-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                  i = index;
                  if (HasValuesAt(i)) {  
                     t = TransformY(YData[i],i);
                     if (t < yMin) yMin = t;
                     if (t > yMax) yMax = t;
                  } 
               } 
               if (yMin > yMax) { 
                  t = yMin;
                  yMin = yMax;
                  yMax = t;
               } 
               for(int indexTo = FCount-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                  i = index;
                  if (HasValuesAt(i)) {  
                     t = TransformY(YData[i],i)+GetDy(i);
                     if (t < yMin) yMin = t;
                     if (t > yMax) yMax = t;
                  } 
               } 
               if (yMin != FYStart || yMax != FYStop) { 
                  FYStart = yMin;
                  FYStop = yMax;
                  YAxis.RangeModified();
               } 
               // After the ranges are updated, the cached screen points are flagged as stale and a
               // repaint is requested. The processed count is stored last.
               CheckLinkedMarkers();
               FRecalculatePoints = true;
               Invalidate();
               FLastCount = FCount;
            } 
         } 
      } 
   } 

   public override void PaintGr(Graphics Gr) { 
      int i;
      int idData;
      PointF p;
      Pen p1;
      float r;
      RectangleF R;
      float Rotation;
      RtSeries.TRtPenEventArgs e;
      if (XAxis != null && YAxis != null && FGraph != null && SeriesVisible()) { 
         // Screen points are recalculated lazily, right before drawing, if Calculate has marked
         // them stale.
         if (FRecalculatePoints) CalculatePoints();
         if (FCount > 0) { 
            // When an OnGetPen handler is set, it may change the pen or hide each arrow. It
            // receives the data index and the transformed base coordinates.
            if (mGetPen!=null) {   
               e.Pen = LinePen;
               e.Visible = FArrow.Visible;
               for(int indexTo = FPoints.Count-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                  i = index;
                  idData = FPointIndex[i];
                  e.Index = idData;
                  e.X = TransformX(XData[idData],idData);
                  e.Y = TransformY(YData[idData],idData);
                  mGetPen(this,ref e);
                  if (e.Visible) Gr.DrawLine(e.Pen,FPoints[i],FTips[i]);
               } 
            }
            else  { 
               // A linear gradient needs a per-arrow pen whose brush is fitted to the arrow's
               // bounding box and rotated along its direction.
               if (Line.Gradient.Visible && Line.Gradient.Style==RtStyles.TRtGradientStyle.Linear) { 
                  for(int indexTo = FPoints.Count-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                     i = index;
                     p = FPoints[i];
                     r = p.X;
                     p = FPoints[i];
                     R = RtDrawing.Units.RtDrawing.OrderedRect(r,p.Y,FTips[i].X,FTips[i].Y);
                     // Rotation follows the arrow's direction: 0 or 180 degrees for a horizontal
                     // arrow, 270 for a near-vertical arrow whose tip has the smaller Y, and
                     // otherwise ArrowAngle of the bounding box, shifted by 180 degrees when the
                     // arrow runs from right to left.
                     if (FTips[i].Y == FPoints[i].Y) { 
                        if (FPoints[i].X < FTips[i].X) { 
                           Rotation = 0f;
                        } 
                        else { 
                           Rotation = 180f;
                        } 
                     } 
                     else if (FTips[i].Y < FPoints[i].Y) { 
                        if (FPoints[i].X < FTips[i].X) { 
                           Rotation = (float) ArrowAngle(R.Width,R.Height);
                        } 
                        else if (R.Width < 0.0001) { 
                           Rotation = 270.0f;
                        } 
                        else { 
                           Rotation = (float) (ArrowAngle(-R.Width,R.Height)-180.0);
                        } 
                     } 
                     else if (FPoints[i].X < FTips[i].X) { 
                        Rotation = (float) ArrowAngle(-R.Width,R.Height);
                     } 
                     else { 
                        Rotation = (float) (ArrowAngle(R.Width,R.Height)-180.0);
                     } 
                     // A horizontal or vertical arrow has a zero-height or zero-width box, so each
                     // side is widened to at least the pen width before the gradient pen is built.
                     if (R.Height <= LinePen.Width) R.Height = LinePen.Width;
                     if (R.Width <= LinePen.Width) R.Width = LinePen.Width;
                     p1 = Line.GetPen(R,Rotation);
                     Gr.DrawLine(p1,FPoints[i],FTips[i]);
                     // A new gradient pen is created for every arrow, so each one is freed right
                     // after its line is drawn.
                     Borland.Delphi.TObjectHelper.Free(p1);
                  }  
               }
               else  { 
                  for(int indexTo = FPoints.Count-1, index = 0, boundary = indexTo + 1; index != boundary; index += 1) {
                     i = index;
                     Gr.DrawLine(LinePen,FPoints[i],FTips[i]);
                  }  
               } 
            } 
         } 
      } 
   }

   public override void WriteTo(TStream Stream) {
      Boolean DummyBoolean;
      base.WriteTo(Stream);
      // Binary layout: the visibility in 1 byte, the point length, inner length and point height
      // in 4 bytes each, the DeltaX and DeltaY references as strings, and then one false byte.
      // ReadFrom(TStream) has to read these in exactly this order.
      Stream.Write(FArrow.Visible,1);
      Stream.Write(FArrow.PointLength,4);
      Stream.Write(FArrow.InnerLength,4);
      Stream.Write(FArrow.PointHeight,4);
      RtIO.Units.RtIO.StringToStream(Stream,DataRef(FdX));
      RtIO.Units.RtIO.StringToStream(Stream,DataRef(FdY));
      DummyBoolean = false;
      Stream.Write(DummyBoolean,1);
   }

   public override void ReadFrom(TStream Stream) {
      base.ReadFrom(Stream);

      // Reads the fields in the same order that WriteTo(TStream) writes them.
      Boolean Visible_local = false; Stream.Read(ref Visible_local,1);
      FArrow.Visible = Visible_local;
      Single Value_local = 0f; Stream.Read(ref Value_local,4);
      FArrow.PointLength = Value_local;
      Stream.Read(ref Value_local,4);
      FArrow.InnerLength = Value_local;
      Stream.Read(ref Value_local,4);
      FArrow.PointHeight = Value_local;
      // Delta references are resolved to components and assigned through the properties, so the
      // linking and TestAllAssigned in the setters run. A reference that does not resolve to a
      // double vector becomes null.
      DeltaX =  RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
      DeltaY =  RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
      // Reads the final byte that WriteTo writes and discards its value.
      Stream.Read(ref Visible_local,1);
   }

   public override void ReadFrom(IXMLNode Node) {
      base.ReadFrom(Node);
      IXMLNode NArr;
      // Reads the "Arrows" child written by WriteToInner.
      NArr = Node.GetChildNodes().GetNode("Arrows");
      FArrow.Visible = Convert.ToBoolean(NArr.GetAttribute("Visible"));
      FArrow.PointLength = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(NArr.GetAttribute("PointLength")));
      FArrow.InnerLength = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(NArr.GetAttribute("InnerLength")));
      FArrow.PointHeight = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(NArr.GetAttribute("PointHeight")));
      DeltaX =  RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(NArr.GetAttribute("DeltaX"))) as RtVectors.TRtCustomDoubleVector;
      DeltaY =  RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(NArr.GetAttribute("DeltaY"))) as RtVectors.TRtCustomDoubleVector;
   } 

   public override void WriteTo(TCustomIniFile Ini, string Section) {
      base.WriteTo(Ini,Section);
      Ini.WriteBool(Section,"Arrow.Visible",FArrow.Visible);
      Ini.WriteString(Section,"Arrow.PointLength",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.PointLength));
      Ini.WriteString(Section,"Arrow.InnerLength",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.InnerLength));
      Ini.WriteString(Section,"Arrow.PointHeight",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.PointHeight));
      Ini.WriteString(Section,"DeltaX",DataRef(FdX));
      Ini.WriteString(Section,"DeltaY",DataRef(FdY));
   } 

   public override void ReadFrom(TCustomIniFile Ini, string Section) {
      base.ReadFrom(Ini,Section);
      // Each key falls back to the current value when it is missing from the section.
      FArrow.Visible = Ini.ReadBool(Section,"Arrow.Visible",FArrow.Visible);
      FArrow.PointLength = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section,"Arrow.PointLength",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.PointLength)));
      FArrow.InnerLength = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section,"Arrow.InnerLength",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.InnerLength)));
      FArrow.PointHeight = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section,"Arrow.PointHeight",RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FArrow.PointHeight)));
      DeltaX =  RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section,"DeltaX",DataRef(FdX))) as RtVectors.TRtCustomDoubleVector;
      DeltaY =  RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section,"DeltaY",DataRef(FdY))) as RtVectors.TRtCustomDoubleVector;
   } 
   /// <summary>
   /// After the base vectors, each delta vector that is a TRtDoubleVector with DBData set is asked
   /// to update from its database.
   /// </summary>
   public override void CheckDBVectors() {
      base.CheckDBVectors();
      if (FdX != null && FdX is RtVectors.TRtDoubleVector) { 
         RtVectors.TRtDoubleVector v = null;
         v = (RtVectors.TRtDoubleVector)FdX;
         if (v.DBData) v.UpdateDB();
      } 
      if (FdY != null && FdY is RtVectors.TRtDoubleVector) { 
         RtVectors.TRtDoubleVector v = null;
         v = (RtVectors.TRtDoubleVector)FdY;
         if (v.DBData) v.UpdateDB();
      } 
   } 

   static TRtArrows() { 
      // Runs the static initializer of the unit type before this class is first used.
      RuntimeHelpers.RunClassConstructor(typeof(RtArrows.Units.RtArrows).TypeHandle);
   } 
   
   /// <summary> Complete data Y. 
   /// </summary>
   [Browsable(true)]
   public new RtVectors.TRtCustomDoubleVector YData { 
      get {
         return base.YData;
      }
      set {
         base.YData = value; } } 

   /// <summary> This property contains the arrow settings. 
   /// </summary>
   [Browsable(true)]
   public RtStyles.TRtArrowSettings Arrow { 
      get {
         return FArrow;
      }
      set {
         FArrow = value; } } 

   /// <summary> This property contains a reference to the delta X vector. Only vectors using the
   ///  numeric storage model can be assigned.
   /// </summary>
   [Browsable(true)]
   public RtVectors.TRtCustomDoubleVector DeltaX { 
      get {
         return FdX;
      }
      set {
         SetDeltaX(value);
      } 
   } 

   /// <summary> This property contains a reference to the delta Y vector. Only vectors using the
   ///  numeric storage model can be assigned.
   /// </summary>
   [Browsable(true)]
   public RtVectors.TRtCustomDoubleVector DeltaY { 
      get {
         return FdY;
      }
      set {
         SetDeltaY(value);
      } 
   } 

   [MethodImpl(MethodImplOptions.Synchronized)]
   public RtSeries.TRtValueTransformation get_XDeltaTransformation() {
      return mXDeltaTransformation;
   }
   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_XDeltaTransformation(RtSeries.TRtValueTransformation Value) {
      SetXDeltaTransformation(Value);
   }
   /// <summary>
   /// Add replaces the single stored delegate instead of combining handlers. Remove clears it only
   /// when the same delegate is passed.
   /// </summary>
   public event RtSeries.TRtValueTransformation XDeltaTransformation { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         set_XDeltaTransformation(value);
      } 
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         if (get_XDeltaTransformation() == (object) value) 
            set_XDeltaTransformation(null);
      } 
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public RtSeries.TRtValueTransformation get_YDeltaTransformation() {
      return mYDeltaTransformation;
   }
   [MethodImpl(MethodImplOptions.Synchronized)]
   public void set_YDeltaTransformation(RtSeries.TRtValueTransformation Value) {
      SetYDeltaTransformation(Value);
   }
   public event RtSeries.TRtValueTransformation YDeltaTransformation { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         set_YDeltaTransformation(value);
      } 
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         if (get_YDeltaTransformation() == (object) value) 
            set_YDeltaTransformation(null);
      } 
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public new RtSeries.TRtValueTransformation get_XValueTransformation() {
      return base.get_XValueTransformation();
   }
   [MethodImpl(MethodImplOptions.Synchronized)]
   public new void set_XValueTransformation(RtSeries.TRtValueTransformation Value) {
      base.set_XValueTransformation(Value);
   }
   /// <summary>
   /// These redeclarations add synchronized accessors around the base transformation and pen events
   /// and leave their behavior to the base class.
   /// </summary>
   public new event RtSeries.TRtValueTransformation XValueTransformation { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         base.XValueTransformation += value;
      } 
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         base.XValueTransformation -= value;
      } 
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public new RtSeries.TRtValueTransformation get_YValueTransformation() {
      return base.get_YValueTransformation();
   }
   [MethodImpl(MethodImplOptions.Synchronized)]
   public new void set_YValueTransformation(RtSeries.TRtValueTransformation Value) {
      base.set_YValueTransformation(Value);
   }
   public new event RtSeries.TRtValueTransformation YValueTransformation { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         base.YValueTransformation += value;
      } 
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         base.YValueTransformation -= value;
      } 
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public new RtSeries.TRtPenEventHandler get_OnGetPen() {
      return base.get_OnGetPen();
   }
   [MethodImpl(MethodImplOptions.Synchronized)]
   public new void set_OnGetPen(RtSeries.TRtPenEventHandler Value) {
      base.set_OnGetPen(Value);
   }
   public new event RtSeries.TRtPenEventHandler OnGetPen { 
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         base.OnGetPen += value;
      } 
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         base.OnGetPen -= value;
      } 
   }

   [ComVisibleAttribute(false), CLSCompliant(false)]
   public class ArrowsFactory : RtSeries.TRtSeries.SeriesFactory {
      /// <summary>
      /// The static constructor creates the shared Instance and makes sure the static constructor
      /// of TRtArrows has run.
      /// </summary>
      public static readonly ArrowsFactory Instance; static ArrowsFactory(){Instance=new ArrowsFactory(); RuntimeHelpers.RunClassConstructor(typeof(RtArrows.TRtArrows).TypeHandle);} 

      public ArrowsFactory() : base() {
         FInstanceTypeHandle = typeof(RtArrows.TRtArrows).TypeHandle;
         FClassParent = RtSeries.TRtSeries.SeriesFactory.Instance2;
      } 

      //instance creator
      public override Object CreateInstance(Component AOwner) {
         return new TRtArrows(AOwner);
      }
   };// ArrowsFactory 

   /// <summary>
   /// Exposes the shared ArrowsFactory Instance through a static property.
   /// </summary>
   public class __n1e85ce911d23b6e858bd380d : ArrowsFactory {
      public static ArrowsFactory __nb235c1e93c71e7796b98d39c { get { return Instance; } }
   }

   /// <summary>
   /// Returns the angle of arctan(-dY/dX) in degrees, which lies between -90 and 90, and 270 when
   /// dX is exactly 0. For example, dX = 10 and dY = 10 give -45.
   /// </summary>
   private static float ArrowAngle(double dX, double dY) {
      float Result;
      if (dX == 0.0) { 
         Result = 270f;
      } 
      else { 
         Result = (float) Borland.Vcl.Units.Math.RadToDeg(Borland.Delphi.Units.System.ArcTan(-dY/dX));
      } 
      return Result;
   } 
} 
}
