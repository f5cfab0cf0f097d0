/*
 * Handles hit-testing, change notices, zooming and image export for the graph panel.
 * FindSeriesPoint and ZoomTo turn screen positions into data values through each series' axes.
 * Modified, SeriesModified and LegendsModified pass change notices on to axes, series, legends,
 * child graphs, a coupled parent graph and open graph editor forms. ZoomTo, ZoomBack and ZoomReset
 * move the axis ranges and keep child graphs and, for a coupled graph, its parent graph and
 * sibling graphs in step. Every export path renders through PaintToImage into a metafile or bitmap
 * cropped by ImageGraphLeft and ImageGraphHeight, with FDoingMetafile set while a metafile is
 * being recorded.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtGDI.Units;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Clipbrd;
using static Borland.Vcl.Units.Forms;
using static Borland.Vcl.Units.SysUtils;
using Math = Borland.Vcl.Units.Math;

namespace RtGraph2D;

public partial class TRtGraph2D : TCustomPanel
{
   /// <summary>
   /// Windows clipboard format identifier for an enhanced metafile handle (CF_ENHMETAFILE), passed
   /// with the metafile handle in CopyToClipboard.
   /// </summary>
   private const ushort CfEnhMetafile = 14;

   /// <summary>
   /// Hit-tests the mouse position against the related series and returns the first hit. If nothing
   /// is hit, Found is false, InSeries is null, X and Y are 0 and Index is -1.
   /// </summary>
   public TRtFindSeriesPointResult FindSeriesPoint(int MouseX, int MouseY)
   {
      TRtFindSeriesPointResult Result = new();
      int I;
      RtSeries.TRtSeries S;
      int N;
      Result.Found = false;
      Result.InSeries = null;
      Result.X = 0.0;
      Result.Y = 0.0;
      Result.Index = -1;
      // The search runs from the last series back to the first, so a later series wins when
      // several overlap. After SortLayers, a later series is also the one with the higher Layer.
      I = FRelatedSeries.Count - 1;
      if (I >= 0)
      {
         do
         {
            S = (RtSeries.TRtSeries)FRelatedSeries[I];
            N = S.FindPoint(MouseX, MouseY);
            if (N >= 0)
            {
               Result.Index = N;
               Result.InSeries = FRelatedSeries[I];
               // A function series has no stored point to report, so Index is reset to -1. X comes
               // from the mouse X through the series' X axis, and Y is the function evaluated at
               // that X.
               if (FRelatedSeries[I] is RtFunctionSeries.TRtFunctionSeries)
               {
                  Result.Index = -1;
                  Result.X = S.XAxis.WorldToNumber((float)(double)(MouseX));
                  Result.Y = ((RtFunctionSeries.TRtFunctionSeries)FRelatedSeries[I]).GetY(Result.X);
               }
               else
               {
                  // For data series, the reported X and Y are the transformed values of point N,
                  // not the raw XData and YData.
                  Result.X = S.TransformX(S.XData[N], N);
                  Result.Y = S.TransformY(S.YData[N], N);
               }

               Result.Found = true;
               break;
            }

            I -= 1;
         } while (!(I == -1));
      }

      return Result;
   }

   /// <summary>
   /// Flags a recalculation, notifies an axis and repaints. Only the first TRtAxis found among the
   /// child controls is told, because the loop stops at the first match.
   /// </summary>
   public void Modified()
   {
      FRecalculate = true;
      int Start = 0;
      int Stop = ControlCount - 1;
      int I = Start;
      if (I <= Stop)
      {
         Stop += 1;
         do
         {
            if (get_Controls(I) is RtAxis.TRtAxis)
            {
               ((RtAxis.TRtAxis)get_Controls(I)).Modified();
               break;
            }

            I += 1;
         } while (!(I == Stop));
      }

      DoInvalidate();
   }

   public void LegendsModified()
   {
      // Nothing is propagated while this graph is being destroyed.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
      {
         // A coupled graph hands the notice to the graph that owns its primary X axis. That graph
         // then refreshes its own child graphs' legends, this graph's included.
         if (FIsCoupledGraph && FPrimaryXAxis is not null && FPrimaryXAxis.Parent is not null)
         {
            ((TRtGraph2D)FPrimaryXAxis.Parent).LegendsModified();
         }

         // Each child graph's legends are refreshed directly; the child graphs themselves are not
         // called, so the notice does not recurse further.
         if (FHasChildGraphs)
         {
            int Start = 0;
            int Stop = FChildGraphs.Count - 1;
            int I = Start;
            if (I <= Stop)
            {
               Stop += 1;
               do
               {
                  TRtGraph2D ChildGraph = (TRtGraph2D)FChildGraphs[I];
                  int JStart = 0;
                  int JStop = ChildGraph.FRelatedLegends.Count - 1;
                  int J = JStart;
                  if (J <= JStop)
                  {
                     JStop += 1;
                     do
                     {
                        ((RtLegend.TRtLegend)ChildGraph.FRelatedLegends[J]).Modified();
                        J += 1;
                     } while (!(J == JStop));
                  }

                  I += 1;
               } while (!(I == Stop));
            }
         }

         int Start2 = 0;
         int Stop2 = FRelatedLegends.Count - 1;
         int I2 = Start2;
         if (I2 <= Stop2)
         {
            Stop2 += 1;
            do
            {
               ((RtLegend.TRtLegend)FRelatedLegends[I2]).Modified();
               I2 += 1;
            } while (!(I2 == Stop2));
         }

         // Any open TGraphEdit form is told to rebuild its legend view, whichever graph it is
         // editing.
         int Start3 = 0;
         int Stop3 = Screen.FormCount - 1;
         int I3 = Start3;
         if (I3 <= Stop3)
         {
            Stop3 += 1;
            do
            {
               if (Screen.get_Forms(I3) is RtGraphEdit.TGraphEdit)
               {
                  ((RtGraphEdit.TGraphEdit)Screen.get_Forms(I3)).UpdateLegends();
               }

               I3 += 1;
            } while (!(I3 == Stop3));
         }
      }
   }

   /// <summary>
   /// Tells every related series that its points changed, then repaints, unless the component is
   /// being destroyed.
   /// </summary>
   public void SeriesModified()
   {
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
      {
         int Start = 0;
         int Stop = FRelatedSeries.Count - 1;
         int I = Start;
         if (I <= Stop)
         {
            Stop += 1;
            do
            {
               ((RtSeries.TRtSeries)FRelatedSeries[I]).PointsModified();
               I += 1;
            } while (!(I == Stop));
         }

         // While a pan drag is in progress the repaint is skipped, and the series are only marked
         // as changed.
         if (!FPanDragging)
         {
            DoInvalidate();
         }
      }
   }

   /// <summary>
   /// Reorders FRelatedSeries by ascending Layer, then renumbers Layer to match the list position.
   /// For each position I, the later entry with the smallest Layer strictly below I's is swapped
   /// in. Example: layers [5, 2, 7] become [2, 5, 7] and are then renumbered 0, 1, 2.
   /// </summary>
   public void SortLayers()
   {
      int Start = 0;
      int Stop = FRelatedSeries.Count - 1;
      int I = Start;
      if (I <= Stop)
      {
         Stop += 1;
         do
         {
            int L = ((RtSeries.TRtSeries)FRelatedSeries[I]).Layer;
            int AA = L;
            int J = -1;
            int Start2 = I + 1;
            int Stop2 = FRelatedSeries.Count - 1;
            int I2 = Start2;
            if (I2 <= Stop2)
            {
               Stop2 += 1;
               do
               {
                  if (((RtSeries.TRtSeries)FRelatedSeries[I2]).Layer < AA)
                  {
                     AA = ((RtSeries.TRtSeries)FRelatedSeries[I2]).Layer;
                     J = I2;
                  }

                  I2 += 1;
               } while (!(I2 == Stop2));
            }

            // J is either -1 or at least I + 1, so J > 0 only means a smaller layer was found
            // further on.
            if (J > 0)
            {
               object DD = FRelatedSeries[J];
               FRelatedSeries[J] = FRelatedSeries[I];
               FRelatedSeries[I] = DD;
            }

            I += 1;
         } while (!(I == Stop));
      }

      // After this step Layer always equals the list index, so gaps and duplicates in the old
      // layer values disappear.
      int Start3 = 0;
      int Stop3 = FRelatedSeries.Count - 1;
      I = Start3;
      if (I <= Stop3)
      {
         Stop3 += 1;
         do
         {
            ((RtSeries.TRtSeries)FRelatedSeries[I]).Layer = I;
            I += 1;
         } while (!(I == Stop3));
      }

      // Once the order is final, bar series get RangesModified.
      int Start4 = 0;
      int Stop4 = FRelatedSeries.Count - 1;
      I = Start4;
      if (I <= Stop4)
      {
         Stop4 += 1;
         do
         {
            if (FRelatedSeries[I] is RtBars.TRtBars)
            {
               ((RtBars.TRtBars)FRelatedSeries[I]).RangesModified();
            }

            I += 1;
         } while (!(I == Stop4));
      }
   }

   /// <summary>
   /// Zooms all axes to the screen rectangle between two corners, given in either order. With
   /// OptimizeSeries, each axis fits the visible data points that lie inside the rectangle;
   /// otherwise each axis takes the rectangle's own range.
   /// </summary>
   public void ZoomTo(TPoint Corner1, TPoint Corner2)
   {
      int I;
      RtSeries.TRtSeries S;
      int Min1 = Math.Min(Corner1.X, Corner2.X);
      int Max1 = Math.Max(Corner1.X, Corner2.X);
      int Min2 = Math.Min(Corner1.Y, Corner2.Y);
      int Max2 = Math.Max(Corner1.Y, Corner2.Y);
      // The rectangle is clipped to the drawing area. Example: corners (80,40) and (120,90) with
      // drawing area X = 100 give Min1 = 100, Max1 = 120, Min2 = 40, Max2 = 90.
      if (Min1 < FDrawingArea.X)
      {
         Min1 = Math.Floor(FDrawingArea.X);
      }

      if (Max1 > FDrawingArea.X + FDrawingArea.Width)
      {
         Max1 = Math.Ceil(FDrawingArea.X + FDrawingArea.Width);
      }

      if (Min2 < FDrawingArea.Y)
      {
         Min2 = Math.Floor(FDrawingArea.Y);
      }

      if (Max2 > FDrawingArea.Y + FDrawingArea.Height)
      {
         Max2 = Math.Ceil(FDrawingArea.Y + FDrawingArea.Height);
      }

      // S1 and S2 hold the new minimum and maximum for each axis, indexed in parallel with FAxes.
      double[] S1 = new double[0];
      double[] S2 = new double[0];
      Array.Resize(ref S1, FAxes.Count);
      Array.Resize(ref S2, FAxes.Count);
      // Batches the axis changes so the graph repaints once, at the matching EndUpdate.
      BeginUpdate();
      if (FZoom.OptimizeSeries)
      {
         int Start = 0;
         int Stop = FAxes.Count - 1;
         I = Start;
         if (I <= Stop)
         {
            Stop += 1;
            do
            {
               // These start values mean the first point inside the box sets both the min and the
               // max. An axis that gets no point keeps S1 > S2.
               S1[I] = Math.MaxDouble;
               S2[I] = -Math.MaxDouble;
               I += 1;
            } while (!(I == Stop));
         }

         int Start2 = 0;
         int Stop2 = FRelatedSeries.Count - 1;
         I = Start2;
         if (I <= Stop2)
         {
            Stop2 += 1;
            do
            {
               S = (RtSeries.TRtSeries)FRelatedSeries[I];
               if (S.SeriesVisible())
               {
                  // If the series' axes are not found in FAxes, their ranges fall back to slots 0
                  // and 1.
                  int XAxisI = 0, YAxisI = 1;
                  int Start3 = 0;
                  int Stop3 = FAxes.Count - 1;
                  int J = Start3;
                  if (J <= Stop3)
                  {
                     Stop3 += 1;
                     do
                     {
                        if (FAxes[J].Equals(S.XAxis))
                        {
                           XAxisI = J;
                        }

                        if (FAxes[J].Equals(S.YAxis))
                        {
                           YAxisI = J;
                        }

                        J += 1;
                     } while (!(J == Stop3));
                  }

                  double XMin = S.XAxis.WorldToNumber(Min1), XMax = S.XAxis.WorldToNumber(Max1);
                  if (XMax < XMin)
                  {
                     RtMath.Units.RtMath.Swap(ref XMax, ref XMin);
                  }

                  // Screen Y grows downward, so the bottom edge Max2 gives the low data value and
                  // Min2 the high one. The swap covers axes whose mapping is reversed.
                  double YMin = S.YAxis.WorldToNumber(Max2), YMax = S.YAxis.WorldToNumber(Min2);
                  if (YMax < YMin)
                  {
                     RtMath.Units.RtMath.Swap(ref YMax, ref YMin);
                  }

                  int Start4 = 0;
                  int Stop4 = S.Count - 1;
                  J = Start4;
                  if (J <= Stop4)
                  {
                     Stop4 += 1;
                     do
                     {
                        // Points without values are skipped. A point counts only if both its
                        // transformed X and Y lie inside the box.
                        if (S.HasValuesAt(J))
                        {
                           double x = S.TransformX(S.XData[J], J), y = S.TransformY(S.YData[J], J);
                           if (x >= XMin && x <= XMax && y >= YMin && y <= YMax)
                           {
                              if (x < S1[XAxisI])
                              {
                                 S1[XAxisI] = x;
                              }

                              if (x > S2[XAxisI])
                              {
                                 S2[XAxisI] = x;
                              }

                              if (y < S1[YAxisI])
                              {
                                 S1[YAxisI] = y;
                              }

                              if (y > S2[YAxisI])
                              {
                                 S2[YAxisI] = y;
                              }
                           }
                        }

                        J += 1;
                     } while (!(J == Stop4));
                  }
               }

               I += 1;
            } while (!(I == Stop2));
         }
      }
      else
      {
         // Without OptimizeSeries, each axis converts the clipped rectangle edges on its own
         // orientation. The swap ensures S1 <= S2.
         int Start5 = 0;
         int Stop5 = FAxes.Count - 1;
         I = Start5;
         if (I <= Stop5)
         {
            Stop5 += 1;
            do
            {
               RtAxis.TRtAxis A1 = (RtAxis.TRtAxis)FAxes[I];
               if (A1.Horizontal)
               {
                  S1[I] = A1.WorldToNumber(Min1);
                  S2[I] = A1.WorldToNumber(Max1);
               }
               else
               {
                  S1[I] = A1.WorldToNumber(Max2);
                  S2[I] = A1.WorldToNumber(Min2);
               }

               if (S2[I] < S1[I])
               {
                  RtMath.Units.RtMath.Swap(ref S1[I], ref S2[I]);
               }

               I += 1;
            } while (!(I == Stop5));
         }
      }

      int Start6 = 0;
      int Stop6 = FAxes.Count - 1;
      I = Start6;
      if (I <= Stop6)
      {
         Stop6 += 1;
         do
         {
            RtAxis.TRtAxis A1 = (RtAxis.TRtAxis)FAxes[I];
            // An axis with no points in the box keeps S2 < S1, so it is only invalidated and its
            // range stays as it was.
            if (S2[I] >= S1[I])
            {
               A1.ZoomIn(S1[I], S2[I]);
            }
            else
            {
               A1.Invalidate();
            }

            I += 1;
         } while (!(I == Stop6));
      }

      // Child zoom stacks are adjusted before EndUpdate triggers the repaint.
      FixChildZoomStack();
      EndUpdate();
   }

   /// <summary>
   /// Returns the plain text of the title, or the component Name when the title is null or empty.
   /// </summary>
   public string CaptionAsString()
   {
      string Result = FTitleRec.PlainText;
      if (System.String.IsNullOrEmpty(Result))
      {
         Result = Name;
      }

      return Result;
   }

   internal bool GetCanZoomBack()
   {
      // Zooming back is possible if either primary axis has an earlier zoom state; a missing axis
      // counts as false.
      bool Result = (FPrimaryXAxis is not null && FPrimaryXAxis.CanZoomBack) || (FPrimaryYAxis is not null && FPrimaryYAxis.CanZoomBack);
      return Result;
   }

   /// <summary>
   /// Steps every axis one zoom level back and refreshes the series. It does the same for child
   /// graphs and, for a coupled graph, for the original graph and its other children. Does nothing
   /// when CanZoomBack is false.
   /// </summary>
   public void ZoomBack()
   {
      if (CanZoomBack)
      {
         int Start = 0;
         int Stop = ControlCount - 1;
         int I = Start;
         if (I <= Stop)
         {
            Stop += 1;
            do
            {
               if (get_Controls(I) is RtAxis.TRtAxis)
               {
                  RtAxis.TRtAxis A = (RtAxis.TRtAxis)get_Controls(I);
                  A.ZoomBack();
               }

               I += 1;
            } while (!(I == Stop));
         }

         SeriesModified();
         // Child graphs share this graph's primary X axis. That axis was already stepped back
         // above, so it is skipped here to avoid popping it twice.
         if (FHasChildGraphs)
         {
            int Start2 = 0;
            int Stop2 = FChildGraphs.Count - 1;
            int I2 = Start2;
            if (I2 <= Stop2)
            {
               Stop2 += 1;
               do
               {
                  TRtGraph2D C = (TRtGraph2D)FChildGraphs[I2];
                  int Start3 = 0;
                  int Stop3 = C.FAxes.Count - 1;
                  int I3 = Start3;
                  if (I3 <= Stop3)
                  {
                     Stop3 += 1;
                     do
                     {
                        if (!C.FAxes[I3].Equals(FPrimaryXAxis))
                        {
                           ((RtAxis.TRtAxis)C.FAxes[I3]).ZoomBack();
                        }

                        I3 += 1;
                     } while (!(I3 == Stop3));
                  }

                  C.SeriesModified();
                  I2 += 1;
               } while (!(I2 == Stop2));
            }
         }

         // A coupled graph's primary X axis belongs to the original graph, which is found as that
         // axis's parent. All of the original graph's axes step back, including the shared X axis.
         if (FIsCoupledGraph)
         {
            TRtGraph2D OrigGraph = (TRtGraph2D)FPrimaryXAxis.Parent;
            int Start4 = 0;
            int Stop4 = OrigGraph.FAxes.Count - 1;
            int I4 = Start4;
            if (I4 <= Stop4)
            {
               Stop4 += 1;
               do
               {
                  ((RtAxis.TRtAxis)OrigGraph.FAxes[I4]).ZoomBack();
                  I4 += 1;
               } while (!(I4 == Stop4));
            }

            OrigGraph.SeriesModified();
            int Start5 = 0;
            int Stop5 = OrigGraph.FChildGraphs.Count - 1;
            int I5 = Start5;
            if (I5 <= Stop5)
            {
               Stop5 += 1;
               do
               {
                  // This graph was handled above, so it is skipped among the original graph's
                  // children.
                  if (!OrigGraph.FChildGraphs[I5].Equals(this))
                  {
                     TRtGraph2D C = (TRtGraph2D)OrigGraph.FChildGraphs[I5];
                     int Start6 = 0;
                     int Stop6 = C.FAxes.Count - 1;
                     int I6 = Start6;
                     if (I6 <= Stop6)
                     {
                        Stop6 += 1;
                        do
                        {
                           if (!C.FAxes[I6].Equals(FPrimaryXAxis))
                           {
                              ((RtAxis.TRtAxis)C.FAxes[I6]).ZoomBack();
                           }

                           I6 += 1;
                        } while (!(I6 == Stop6));
                     }

                     C.SeriesModified();
                  }

                  I5 += 1;
               } while (!(I5 == Stop5));
            }
         }
      }
   }

   /// <summary>
   /// Resets the axis ranges through RangeModified and refreshes the series. Unlike ZoomBack, it
   /// does not check whether a zoom exists. Child graphs and a coupled original graph are reset the
   /// same way.
   /// </summary>
   public void ZoomReset()
   {
      int Start = 0;
      int Stop = FAxes.Count - 1;
      int I = Start;
      if (I <= Stop)
      {
         Stop += 1;
         do
         {
            ((RtAxis.TRtAxis)FAxes[I]).RangeModified();
            I += 1;
         } while (!(I == Stop));
      }

      SeriesModified();
      if (FHasChildGraphs)
      {
         int Start2 = 0;
         int Stop2 = FChildGraphs.Count - 1;
         int I2 = Start2;
         if (I2 <= Stop2)
         {
            Stop2 += 1;
            do
            {
               TRtGraph2D C = (TRtGraph2D)FChildGraphs[I2];
               int Start3 = 0;
               int Stop3 = C.FAxes.Count - 1;
               int I3 = Start3;
               if (I3 <= Stop3)
               {
                  Stop3 += 1;
                  do
                  {
                     if (!C.FAxes[I3].Equals(FPrimaryXAxis))
                     {
                        ((RtAxis.TRtAxis)C.FAxes[I3]).RangeModified();
                     }

                     I3 += 1;
                  } while (!(I3 == Stop3));
               }

               C.SeriesModified();
               I2 += 1;
            } while (!(I2 == Stop2));
         }
      }

      // Here the shared primary X axis is skipped on the original graph as well as on its
      // children.
      if (FIsCoupledGraph)
      {
         TRtGraph2D OrigGraph = (TRtGraph2D)FPrimaryXAxis.Parent;
         int Start4 = 0;
         int Stop4 = OrigGraph.FAxes.Count - 1;
         int I4 = Start4;
         if (I4 <= Stop4)
         {
            Stop4 += 1;
            do
            {
               if (!OrigGraph.FAxes[I4].Equals(FPrimaryXAxis))
               {
                  ((RtAxis.TRtAxis)OrigGraph.FAxes[I4]).RangeModified();
               }

               I4 += 1;
            } while (!(I4 == Stop4));
         }

         OrigGraph.SeriesModified();
         int Start5 = 0;
         int Stop5 = OrigGraph.FChildGraphs.Count - 1;
         int I5 = Start5;
         if (I5 <= Stop5)
         {
            Stop5 += 1;
            do
            {
               if (!OrigGraph.FChildGraphs[I5].Equals(this))
               {
                  TRtGraph2D C = (TRtGraph2D)OrigGraph.FChildGraphs[I5];
                  int Start6 = 0;
                  int Stop6 = C.FAxes.Count - 1;
                  int I6 = Start6;
                  if (I6 <= Stop6)
                  {
                     Stop6 += 1;
                     do
                     {
                        if (!C.FAxes[I6].Equals(FPrimaryXAxis))
                        {
                           ((RtAxis.TRtAxis)C.FAxes[I6]).RangeModified();
                        }

                        I6 += 1;
                     } while (!(I6 == Stop6));
                  }

                  C.SeriesModified();
               }

               I5 += 1;
            } while (!(I5 == Stop5));
         }
      }
   }

   /// <summary>
   /// Nests: every BeginUpdate needs a matching EndUpdate before repaints resume.
   /// </summary>
   public void BeginUpdate()
   {
      FUpdateCount += 1;
   }

   /// <summary>
   /// The repaint happens only when the outermost EndUpdate brings the counter to zero and a
   /// recalculation was flagged.
   /// </summary>
   public void EndUpdate()
   {
      FUpdateCount -= 1;
      if (!Updating() && FRecalculate)
      {
         DoInvalidate();
      }
   }

   public bool Updating()
   {
      bool Result = FUpdateCount > 0;
      return Result;
   }

   /// <summary>
   /// Renders a BMP with the background filled with TransparentExchangeColor. That color is then
   /// marked transparent on the bitmap, so background pixels show through when it is drawn. The
   /// caller owns the returned bitmap.
   /// </summary>
   public TBitmap AsTBitmap([DefaultParameterValue(Colors.clWhite)] TColor TransparentExchangeColor)
   {
      TBitmap Result = new();
      TMemoryStream M = new();
      try
      {
         SaveImage(M, TRtImageFileFormat.BMP, true, TransparentExchangeColor);
         M.Position = 0;
         Result.LoadFromStream(M);
         Result.Transparent = true;
         Result.TransparentColor = TransparentExchangeColor;
      }
      finally
      {
         M.Free();
      }

      return Result;
   }

   /// <summary>
   /// Renders an EMF into a memory stream and loads it into a new TMetafile, which the caller owns.
   /// </summary>
   public TMetafile AsTMetafile()
   {
      TMetafile Result = new();
      TMemoryStream M = new();
      try
      {
         SaveImage(M, TRtImageFileFormat.EMF, false, Colors.clWhite);
         M.Position = 0;
         Result.LoadFromStream(M);
      }
      finally
      {
         M.Free();
      }

      return Result;
   }

   /// <summary>
   /// Records the graph into a metafile based on this control's screen DC, then draws it scaled
   /// onto the printer's DC. Rect sets the target area, scaled by Ratio. Does nothing for a null
   /// printer.
   /// </summary>
   public void PrintTo(TPrinter APrinter, TRect Rect)
   {
      float Ratio;
      if (APrinter is not null)
      {
         FDoingMetafile = true;
         RectangleF Bounds = new();
         Bounds.X = 0;
         Bounds.Y = 0;
         float ImageLeft = ImageGraphLeft();
         Bounds.Width = (float)(Width - ImageLeft);
         Bounds.Height = ImageGraphHeight();
         Graphics PrintGraphics = CreateGraphics();
         nint Dc = PrintGraphics.GetHdc();
         Metafile Image = new(Dc, Bounds, MetafileFrameUnit.Pixel);
         // Painting is shifted left by ImageLeft, so the area left of the graph image is cropped
         // out.
         PaintToImage(Image, (float)-ImageLeft, 0);
         uint Dc2 = APrinter.Handle;
         Graphics PGraphics = Graphics.FromHdc((IntPtr)(int)Dc2);
         // Ratio compares the image width with the page's long side. That is the page height in
         // portrait and the page width in landscape, multiplied by 1200/600.
         if (APrinter.Orientation == TPrinterOrientation.poPortrait)
         {
            Ratio = (float)(Bounds.Width / APrinter.PageHeight * ((float)1200 / 600));
         }
         else
         {
            Ratio = (float)(Bounds.Width / APrinter.PageWidth * ((float)1200 / 600));
         }

         RectangleF PrintBounds = new();
         PrintBounds.X = (float)((double)Rect.Left * Ratio);
         PrintBounds.Y = (float)((double)Rect.Top * Ratio);
         PrintBounds.Width = (float)(double)(Rect.Right - Rect.Left) * Ratio;
         PrintBounds.Height = (float)(double)(Rect.Bottom - Rect.Top) * Ratio;
         PGraphics.DrawImage(Image, PrintBounds);
         TObjectHelper.Free(PGraphics);
         TObjectHelper.Free(Image);
         PrintGraphics.ReleaseHdc(Dc);
         TObjectHelper.Free(PrintGraphics);
         FDoingMetafile = false;
      }
   }

   /// <summary>
   /// Writes the graph image to Stream, cropped to Width - ImageGraphLeft by ImageGraphHeight. EMF
   /// is recorded as a metafile straight into the stream; the other formats go through a 32-bit
   /// ARGB bitmap.
   /// </summary>
   public void SaveImage(TStream Stream, TRtImageFileFormat Format, [DefaultParameterValue(false)] bool RemoveTransparency,
                         [DefaultParameterValue(Colors.clWhite)] TColor TransparentExchangeColor)
   {
      Image pic;
      Graphics Graph;
      Rectangle Bounds = new();
      Bounds.X = 0;
      Bounds.Y = 0;
      int ImageLeft = ImageGraphLeft();
      Bounds.Width = Width - ImageLeft;
      Bounds.Height = ImageGraphHeight();
      if (Format == TRtImageFileFormat.EMF)
      {
         FDoingMetafile = true;
         Graph = CreateGraphics();
         nint Dc = Graph.GetHdc();
         pic = new Metafile(Stream, Dc, Bounds, MetafileFrameUnit.Pixel);
         PaintToImage(pic, -ImageLeft, 0);
         // The metafile is freed before the screen DC is released, ending the recording while the
         // reference DC is still valid.
         TObjectHelper.Free(pic);
         Graph.ReleaseHdc(Dc);
         TObjectHelper.Free(Graph);
         FDoingMetafile = false;
      }
      else
      {
         pic = new Bitmap(Bounds.Width, Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
         Graph = Graphics.FromImage(pic);
         // With RemoveTransparency, the background is filled with TransparentExchangeColor instead
         // of transparent pixels. AsTBitmap relies on this to rebuild transparency afterwards.
         if (RemoveTransparency)
         {
            Graph.Clear(System.Drawing.Color.FromArgb(RtGDI.Units.RtGDI.TColorToARGB(TransparentExchangeColor)));
         }
         else
         {
            Graph.Clear(System.Drawing.Color.Transparent);
         }

         PaintToImage(pic, -ImageLeft, 0);
         switch (Format)
         {
            case TRtImageFileFormat.BMP:
            {
               pic.Save(Stream, System.Drawing.Imaging.ImageFormat.Bmp);
               break;
            }

            case TRtImageFileFormat.JPEG:
            {
               pic.Save(Stream, System.Drawing.Imaging.ImageFormat.Jpeg);
               break;
            }

            case TRtImageFileFormat.PNG:
            {
               pic.Save(Stream, System.Drawing.Imaging.ImageFormat.Png);
               break;
            }

            case TRtImageFileFormat.GIF:
            {
               pic.Save(Stream, System.Drawing.Imaging.ImageFormat.Gif);
               break;
            }

            case TRtImageFileFormat.TIFF:
            {
               pic.Save(Stream, System.Drawing.Imaging.ImageFormat.Tiff);
               break;
            }
         }

         TObjectHelper.Free(pic);
         TObjectHelper.Free(Graph);
      }
   }

   /// <summary>
   /// Creates or overwrites the file, and closes it in the finally block even if rendering fails.
   /// </summary>
   public void SaveImage(string Filename, TRtImageFileFormat Format, [DefaultParameterValue(false)] bool RemoveTransparency,
                         [DefaultParameterValue(Colors.clWhite)] TColor TransparentExchangeColor)
   {
      TStream S = new TFileStream(Filename, fmCreate);
      try
      {
         SaveImage(S, Format, RemoveTransparency, TransparentExchangeColor);
      }
      finally
      {
         S.Free();
      }
   }

   /// <summary>
   /// Records the graph as an in-memory enhanced metafile and puts its handle on the clipboard in
   /// enhanced-metafile format. FDoingMetafile stays set during the recording.
   /// </summary>
   public void CopyToClipboard()
   {
      FDoingMetafile = true;
      Graphics Gr;
      Metafile PIC;
      Rectangle Bounds = new();
      Bounds.X = 0;
      Bounds.Y = 0;
      int ImageLeft = ImageGraphLeft();
      Bounds.Width = Width - ImageLeft;
      Bounds.Height = ImageGraphHeight();
      Gr = CreateGraphics();
      nint Dc = Gr.GetHdc();
      PIC = new Metafile(Dc, Bounds, MetafileFrameUnit.Pixel);
      PaintToImage(PIC, -ImageLeft, 0);
      Clipboard().SetAsHandle(CfEnhMetafile, (int)PIC.GetHenhmetafile());
      TObjectHelper.Free(PIC);
      Gr.ReleaseHdc(Dc);
      TObjectHelper.Free(Gr);
      FDoingMetafile = false;
   }

   /// <summary>
   /// File wrapper for the stream overload of WriteTo. It creates or overwrites the file and closes
   /// it even if writing fails.
   /// </summary>
   public void WriteTo(string FileName, [DefaultParameterValue(false)] bool IncludeValues)
   {
      TStream S = new TFileStream(FileName, fmCreate);
      try
      {
         WriteTo(S, IncludeValues);
      }
      finally
      {
         S.Free();
      }
   }

   /// <summary>
   /// File wrapper for the stream overload of ReadFrom. Other processes may still read the file but
   /// cannot write it while it is open.
   /// </summary>
   public void ReadFrom(string FileName)
   {
      TStream S = new TFileStream(FileName, fmOpenRead | fmShareDenyWrite);
      try
      {
         ReadFrom(S);
      }
      finally
      {
         S.Free();
      }
   }
}
