/*
 * Saves a TRtGraph2D chart to a binary stream and rebuilds it from one. WriteTo writes a fixed
 * sequence: the chart's own reference, an include-values flag, optional data vectors, then counted
 * blocks of axes, series, legends and movable markers, then panel, caption, zoom, grid and
 * gradient settings. ReadFrom reads the same sequence in the same order. For each child record it
 * finds the named component or creates one, then rewinds so the child reads its own record. Both
 * methods must change together, because every field has a fixed width and position.
 */
using System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using RtLegend;
using RtAxis;
using RtStyles;
using RtVectors;
using RtSeries;
using RtMarkers;
using RtIO;
using RtStringFunctions;
using RtGDI;
using RtRichLabel;
namespace RtGraph2D
{

  // TRtGraph2D
  public partial class TRtGraph2D : Borland.Vcl.TCustomPanel
  {

    /// <summary>
    /// Each child block is a 4-byte count followed by that many records. Only items with a
    /// non-empty Name are written, because ReadFrom finds or creates each child through its
    /// name-based reference.
    /// </summary>
    public void WriteTo(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool IncludeValues)
    {
      // The chart's own reference comes first. ReadFrom reads it only to step past it.
      RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this));
      // This one-byte flag tells ReadFrom whether a vector block follows and is passed on to each
      // axis's ReadFrom.
      Stream.Write(IncludeValues, 1);
      int count;
      bool flag;
      if (IncludeValues)
      {
        // Only the list object is freed in the finally block. The vectors it lists are left alive.
        Borland.Vcl.TList vectors = GetVectorsList();
        try
        {
          count = vectors.Count;
          Stream.Write(count, 4);
          for (int index = 0; index < vectors.Count; index++)
          {
            (vectors[index] as RtVectors.TRtDoubleVector).WriteTo(Stream);
          }
        }
        finally
        {
          vectors.Free();
        }
      }

      // The count pass uses the same test as the write pass so the count matches the records that
      // follow. For example, with three axis children of which one has an empty Name, the count is
      // 2 and two axis records follow.
      count = 0;
      for (int index = 0; index < ControlCount; index++)
      {
        if (get_Controls(index) is RtAxis.TRtAxis && !string.IsNullOrEmpty(get_Controls(index).Name))
        {
          count++;
        }
      }
      Stream.Write(count, 4);
      for (int index = 0; index < ControlCount; index++)
      {
        if (get_Controls(index) is RtAxis.TRtAxis && !string.IsNullOrEmpty(get_Controls(index).Name))
        {
          (get_Controls(index) as RtAxis.TRtAxis).WriteTo(Stream);
        }
      }

      // Series are taken from FRelatedSeries, not from child controls, so a series is saved only
      // if the chart tracks it there.
      count = 0;
      for (int index = 0; index < FRelatedSeries.Count; index++)
      {
        if (!string.IsNullOrEmpty((FRelatedSeries[index] as RtSeries.TRtSeries).Name))
        {
          count++;
        }
      }
      Stream.Write(count, 4);
      for (int index = 0; index < FRelatedSeries.Count; index++)
      {
        if (!string.IsNullOrEmpty((FRelatedSeries[index] as RtSeries.TRtSeries).Name))
        {
          (FRelatedSeries[index] as RtSeries.TRtSeries).WriteTo(Stream);
        }
      }

      count = 0;
      for (int index = 0; index < FRelatedLegends.Count; index++)
      {
        if (!string.IsNullOrEmpty((FRelatedLegends[index] as RtLegend.TRtLegend).Name))
        {
          count++;
        }
      }
      Stream.Write(count, 4);
      for (int index = 0; index < FRelatedLegends.Count; index++)
      {
        if (!string.IsNullOrEmpty((FRelatedLegends[index] as RtLegend.TRtLegend).Name))
        {
          (FRelatedLegends[index] as RtLegend.TRtLegend).WriteTo(Stream);
        }
      }

      // Markers are any TRtMovable child controls. ReadFrom frees all existing ones before reading
      // this block.
      count = 0;
      for (int index = 0; index < ControlCount; index++)
      {
        if (get_Controls(index) is RtMarkers.TRtMovable && !string.IsNullOrEmpty(get_Controls(index).Name))
        {
          count++;
        }
      }
      Stream.Write(count, 4);
      for (int index = 0; index < ControlCount; index++)
      {
        if (get_Controls(index) is RtMarkers.TRtMovable && !string.IsNullOrEmpty(get_Controls(index).Name))
        {
          (get_Controls(index) as RtMarkers.TRtMovable).WriteTo(Stream);
        }
      }

      // From here on, panel properties follow at fixed widths. ReadFrom reads each field back with
      // the same width, in the same order.
      Stream.Write(Visible, 1);
      // Anchors is packed into one byte, and ReadFrom casts that byte straight back to TAnchors.
      Stream.Write((byte)(int)Anchors, 1);
      Stream.Write((byte)Align, 1);
      Stream.Write(Top, 4);
      Stream.Write(Left, 4);
      Stream.Write(Width, 4);
      Stream.Write(Height, 4);
      Stream.Write((byte)BorderStyle, 1);
      RtIO.Units.RtIO.StringToStream(Stream, Hint);
      Stream.Write(ParentShowHint, 1);
      Stream.Write(ShowHint, 1);
      Stream.Write((long)FBackColor, 4);
      Stream.Write((long)FDataAreaColor, 4);
      Stream.Write(FZeroOrigin, 1);
      // The primary axes are stored as references rather than as data. They resolve on load
      // because the axis block has already been read.
      RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(FPrimaryXAxis));
      RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(FPrimaryYAxis));
      Stream.Write(FDistanceBorderAxisTop, 4);
      Stream.Write(FDistanceBorderAxisBottom, 4);
      Stream.Write(FDistanceBorderAxisLeft, 4);
      Stream.Write(FDistanceBorderAxisRight, 4);
      // Caption uses EncodeToStream, unlike the plain StringToStream used for Hint. ReadFrom must
      // use the matching DecodeFromStream.
      RtIO.Units.RtIO.EncodeToStream(Stream, Caption);
      Stream.Write((byte)FCaptionAlignment, 1);
      // The caption colour is taken from the title font's fill colour and is restored through the
      // CaptionColor property.
      Stream.Write((long)FTitleRec.Font.FillColor, 4);
      Stream.Write(FCaptionDistanceBefore, 4);
      Stream.Write(FCaptionDistanceAfter, 4);
      RtIO.Units.RtIO.ToStream(Stream, Font);
      Stream.Write(FZoom.Auto, 1);
      Stream.Write(FZoom.OptimizeSeries, 1);
      Stream.Write(FZoom.BackOnClickBeside, 1);
      Stream.Write(FZoom.ResetOnDoubleClickBeside, 1);
      Stream.Write(FZoom.ResetOnRightBottomLeftTopFrame, 1);
      Stream.Write(FZoom.HScrollbarVisible, 1);
      Stream.Write(FZoom.VScrollbarVisible, 1);
      Stream.Write((byte)(int)FZoom.StartZoom, 1);
      Stream.Write((byte)(int)FZoom.StartPanning, 1);
      RtIO.Units.RtIO.ToStream(Stream, FMajorGridHorizontal);
      RtIO.Units.RtIO.ToStream(Stream, FMajorGridVertical);
      RtIO.Units.RtIO.ToStream(Stream, FMinorGridHorizontal);
      RtIO.Units.RtIO.ToStream(Stream, FMinorGridVertical);
      // A true flag marks that the two gradients follow. The closing false byte is read by
      // ReadFrom inside its gradient branch and then ignored.
      flag = true;
      Stream.Write(flag, 1);
      RtIO.Units.RtIO.ToStream(Stream, BackgroundGradient);
      RtIO.Units.RtIO.ToStream(Stream, DataAreaGradient);
      flag = false;
      Stream.Write(flag, 1);
    }

    /// <summary>
    /// Restores the chart from a stream written by WriteTo. FLoading and BeginUpdate stay set until
    /// the end, so property setters can tell a load is in progress. EndUpdate is reached only on
    /// success, because an exception leaves both set.
    /// </summary>
    public void ReadFrom(Borland.Vcl.TStream Stream)
    {
      FLoading = true;
      BeginUpdate();
      // The value read here is overwritten before use. The read only moves the stream past the
      // chart reference written first.
      string reference = RtIO.Units.RtIO.StringFromStream(Stream);
      string className;
      int count = 0;
      int intValue = 0;
      bool boolValue = false;
      byte byteValue = 0;
      float floatValue = 0;
      long position;

      Stream.Read(ref boolValue, 1);
      bool includeValues = boolValue;
      // The vector block exists only when the writer set the flag, so this branch must test the
      // same byte.
      if (includeValues)
      {
        Stream.Read(ref count, 4);
        for (int index = 0; index < count; index++)
        {
          // The position is saved before the reference is peeked, so the vector's ReadFrom can
          // start from the beginning of its own record.
          position = Stream.Position;
          reference = RtIO.Units.RtIO.StringFromStream(Stream);
          if (!string.IsNullOrEmpty(reference))
          {
            RtVectors.TRtDoubleVector vector = RtIO.Units.RtIO.GetComponentFromRef(reference) as RtVectors.TRtDoubleVector;
            if (vector == null)
            {
              // A vector not found by reference is created with the owner named in the reference
              // and given the stored name, so later lookups find it.
              vector = new RtVectors.TRtDoubleVector(RtIO.Units.RtIO.RefOwner(reference));
              vector.Name = RtIO.Units.RtIO.ComponentName(reference);
            }
            Stream.Position = position;
            vector.ReadFrom(Stream);
          }
        }
      }

      Stream.Read(ref count, 4);
      for (int index = 0; index < count; index++)
      {
        position = Stream.Position;
        reference = RtIO.Units.RtIO.StringFromStream(Stream);
        if (!string.IsNullOrEmpty(reference))
        {
          RtAxis.TRtAxis axis = RtIO.Units.RtIO.GetComponentFromRef(reference) as RtAxis.TRtAxis;
          if (axis == null)
          {
            // A new axis is parented to this chart. An existing axis keeps its current parent.
            axis = new RtAxis.TRtAxis(RtIO.Units.RtIO.RefOwner(reference));
            axis.Name = RtIO.Units.RtIO.ComponentName(reference);
            axis.Parent = this;
          }
          Stream.Position = position;
          // includeValues is passed on so the axis reads whatever value data WriteTo wrote for it.
          axis.ReadFrom(Stream, includeValues);
        }
      }

      // The related-series list is rebuilt from the stream alone. Series not in the stream are
      // dropped from the list but not freed.
      FRelatedSeries.Clear();
      Stream.Read(ref count, 4);
      for (int index = 0; index < count; index++)
      {
        position = Stream.Position;
        // Series records begin with the class name, then the reference. Both are peeked before the
        // stream is rewound.
        className = RtIO.Units.RtIO.StringFromStream(Stream);
        reference = RtIO.Units.RtIO.StringFromStream(Stream);
        if (!string.IsNullOrEmpty(reference))
        {
          RtSeries.TRtSeries series = RtIO.Units.RtIO.GetComponentFromRef(reference) as RtSeries.TRtSeries;
          // An existing component with the same reference but a different class cannot read this
          // record. It is freed, and FreeAndNil leaves series null, so a series of the stored
          // class is built below.
          if (series != null && series.GetType().Name != className)
          {
            object oldSeries = series;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref oldSeries);
            series = oldSeries as RtSeries.TRtSeries;
          }
          if (series == null)
          {
            series = RtGraph2D.Units.RtGraph2D.GetTypedSeries(className, reference);
          }
          FRelatedSeries.Add(series);
          Stream.Position = position;
          series.ReadFrom(Stream);
          // Calculate runs after each series is loaded, so derived values match the restored
          // settings.
          series.Calculate();
        }
      }

      FRelatedLegends.Clear();
      Stream.Read(ref count, 4);
      for (int index = 0; index < count; index++)
      {
        position = Stream.Position;
        reference = RtIO.Units.RtIO.StringFromStream(Stream);
        if (!string.IsNullOrEmpty(reference))
        {
          RtLegend.TRtLegend legend = RtIO.Units.RtIO.GetComponentFromRef(reference) as RtLegend.TRtLegend;
          if (legend == null)
          {
            legend = new RtLegend.TRtLegend(RtIO.Units.RtIO.RefOwner(reference));
            legend.Name = RtIO.Units.RtIO.ComponentName(reference);
          }
          Stream.Position = position;
          legend.ReadFrom(Stream);
          // The legend's ReadFrom may assign a parent. Only a legend still without one is placed
          // on this chart.
          if (legend.Parent == null)
          {
            legend.Parent = this;
          }
          // The graph link is set after ReadFrom in every case, so a stored value cannot leave the
          // legend pointing elsewhere.
          legend.Graph = this;
        }
      }

      // The loop counts down because freeing a control removes it from Controls, which shifts
      // every later index. Counting up would skip markers.
      for (int index = ControlCount - 1; index >= 0; index--)
      {
        if (get_Controls(index) is RtMarkers.TRtMovable)
        {
          get_Controls(index).Free();
        }
      }

      // With the old markers gone, lookups mostly miss, so markers are rebuilt from their stored
      // class name through GetTypedMarker.
      Stream.Read(ref count, 4);
      for (int index = 0; index < count; index++)
      {
        position = Stream.Position;
        className = RtIO.Units.RtIO.StringFromStream(Stream);
        reference = RtIO.Units.RtIO.StringFromStream(Stream);
        if (!string.IsNullOrEmpty(reference))
        {
          RtMarkers.TRtMovable marker = RtIO.Units.RtIO.GetComponentFromRef(reference) as RtMarkers.TRtMovable;
          if (marker == null)
          {
            marker = RtGraph2D.Units.RtGraph2D.GetTypedMarker(className, reference, this);
          }
          Stream.Position = position;
          marker.ReadFrom(Stream);
        }
      }

      // The remaining reads mirror WriteTo's panel section field by field, in the same order and
      // widths.
      Stream.Read(ref boolValue, 1);
      Visible = boolValue;
      Stream.Read(ref byteValue, 1);
      Anchors = (Borland.Vcl.TAnchors)byteValue;
      Stream.Read(ref byteValue, 1);
      Align = (Borland.Vcl.TAlign)byteValue;
      Stream.Read(ref intValue, 4);
      Top = intValue;
      Stream.Read(ref intValue, 4);
      Left = intValue;
      Stream.Read(ref intValue, 4);
      Width = intValue;
      Stream.Read(ref intValue, 4);
      Height = intValue;
      Stream.Read(ref byteValue, 1);
      BorderStyle = (Borland.Vcl.TBorderStyle)byteValue;
      Hint = RtIO.Units.RtIO.StringFromStream(Stream);
      Stream.Read(ref boolValue, 1);
      ParentShowHint = boolValue;
      Stream.Read(ref boolValue, 1);
      ShowHint = boolValue;
      Stream.Read(ref intValue, 4);
      BackColor = intValue;
      Stream.Read(ref intValue, 4);
      DataAreaColor = intValue;
      Stream.Read(ref boolValue, 1);
      ZeroOrigin = boolValue;
      // These lookups work only because the axis block above has already created or updated the
      // referenced axes.
      PrimaryXAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
      PrimaryYAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
      Stream.Read(ref floatValue, 4);
      DistanceBorderAxisTop = floatValue;
      Stream.Read(ref floatValue, 4);
      DistanceBorderAxisBottom = floatValue;
      Stream.Read(ref floatValue, 4);
      DistanceBorderAxisLeft = floatValue;
      Stream.Read(ref floatValue, 4);
      DistanceBorderAxisRight = floatValue;
      Caption = RtIO.Units.RtIO.DecodeFromStream(Stream);
      Stream.Read(ref byteValue, 1);
      CaptionAlignment = (Borland.Vcl.TAlignment)byteValue;
      Stream.Read(ref intValue, 4);
      CaptionColor = intValue;
      Stream.Read(ref floatValue, 4);
      CaptionDistanceBefore = floatValue;
      Stream.Read(ref floatValue, 4);
      CaptionDistanceAfter = floatValue;
      RtIO.Units.RtIO.FromStream(Stream, Font);
      Stream.Read(ref boolValue, 1);
      FZoom.Auto = boolValue;
      Stream.Read(ref boolValue, 1);
      FZoom.OptimizeSeries = boolValue;
      Stream.Read(ref boolValue, 1);
      FZoom.BackOnClickBeside = boolValue;
      Stream.Read(ref boolValue, 1);
      FZoom.ResetOnDoubleClickBeside = boolValue;
      Stream.Read(ref boolValue, 1);
      FZoom.ResetOnRightBottomLeftTopFrame = boolValue;
      Stream.Read(ref boolValue, 1);
      FZoom.HScrollbarVisible = boolValue;
      Stream.Read(ref boolValue, 1);
      FZoom.VScrollbarVisible = boolValue;
      Stream.Read(ref byteValue, 1);
      FZoom.StartZoom = (Borland.Vcl.TShiftState)byteValue;
      Stream.Read(ref byteValue, 1);
      FZoom.StartPanning = (Borland.Vcl.TShiftState)byteValue;
      RtIO.Units.RtIO.FromStream(Stream, FMajorGridHorizontal);
      RtIO.Units.RtIO.FromStream(Stream, FMajorGridVertical);
      RtIO.Units.RtIO.FromStream(Stream, FMinorGridHorizontal);
      RtIO.Units.RtIO.FromStream(Stream, FMinorGridVertical);
      // If the flag is false, the stream holds no gradients and reading ends here. If it is true,
      // both gradients are read, then the trailing flag is consumed.
      Stream.Read(ref boolValue, 1);
      if (boolValue)
      {
        RtIO.Units.RtIO.FromStream(Stream, BackgroundGradient);
        RtIO.Units.RtIO.FromStream(Stream, DataAreaGradient);
        Stream.Read(ref boolValue, 1);
      }
      // Updates resume only after every field has been applied. The setters above therefore ran
      // with FLoading set.
      EndUpdate();
      FLoading = false;
    }

  }
  // TRtGraph2D

}
