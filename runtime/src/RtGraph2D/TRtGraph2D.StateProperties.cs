/*
 * Scrolls graph axes, finishes zoom-rectangle and pan drags when the mouse is released, and
 * handles clicks outside the data area for zoom back and zoom reset. It also exposes run-time
 * state flags, caption and colour properties, and four zoom and pan events. ApplyScrollRange reads
 * FPanDragging to decide whether end rounding applies. MouseUp clears FZoomDragging and
 * FPanDragging before committing the drag, and the Zooming and Panning properties report those two
 * flags. Each event stores a single handler, so adding a handler replaces the previous one.
 */
namespace RtGraph2D
{
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;

public partial class TRtGraph2D : TCustomPanel
{
	/// <summary>
	/// Shifts one axis window by settings.dIncrement times the whole scroll range, keeps the
	/// window's span, and clamps the window to ScrollStart..ScrollStop. On a log axis the
	/// arithmetic is done in decades, and a twisted axis negates the step. Example on a linear
	/// axis: with scroll range 0..100, dIncrement 0.1 and Start..Stop of 75..95, delta is 10,
	/// giving 85..105. The stop is then clamped to 100 and the start becomes 80.
	/// </summary>
	private static void ApplyScrollRange(TRtGraph2D Self, ref ZoomSettings settings, RtAxis.TRtAxis AAxis)
	{
	Double newStart, newStop, delta;

	  if (AAxis.HasLogScaling)
	  {
		if (AAxis.Twisted)
		{
		  // The step is a fraction of the full scroll range in decades. For example, ScrollStart 1
		  // and ScrollStop 10000 span 4 decades, so dIncrement 0.25 moves the window by one
		  // decade.
		  delta = (-settings.dIncrement * (Math.Log10(AAxis.ScrollStop) - Math.Log10(AAxis.ScrollStart)));
		}
		else
		{
		  delta = (settings.dIncrement * (Math.Log10(AAxis.ScrollStop) - Math.Log10(AAxis.ScrollStart)));
		}
		if (Self.FPanDragging)
		{
		  newStart = RtMath.Units.RtMath.Exp10((Math.Log10(AAxis.Start) + delta));
		}
		else
		if ((AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor) || (AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor) || (AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMinor))
		{
		  // Both factors place newStart slightly below Start+delta. For example, a delta of 0.3
		  // decades becomes 0.29997, and -0.3 becomes -0.30003. Unlike the linear branch, no
		  // RoundEnd call follows here.
		  if (delta > 0F)
		  {
			newStart = RtMath.Units.RtMath.Exp10((Math.Log10(AAxis.Start) + delta * 0.9999));
		  }
		  else
		  {
			newStart = RtMath.Units.RtMath.Exp10((Math.Log10(AAxis.Start) + delta * 1.0001));
		  }
		}
		else
		{
		  newStart = RtMath.Units.RtMath.Exp10((Math.Log10(AAxis.Start) + delta));
		}
		if (newStart < AAxis.ScrollStart)
		{
		  newStart = AAxis.ScrollStart;
		}
		// Holding the decade span constant keeps the zoom ratio. For example, Start 10 and Stop
		// 1000 give a logSpan of 2, so newStart 100 yields newStop 10000.
		Double logSpan = (Math.Log10(AAxis.Stop) - Math.Log10(AAxis.Start));
		newStop = RtMath.Units.RtMath.Exp10((Math.Log10(newStart) + logSpan));
		// Clamping the top end recomputes the start from the same logSpan, so the window slides
		// back rather than shrinking.
		if (newStop > AAxis.ScrollStop)
		{
		  newStop = AAxis.ScrollStop;
		  newStart = RtMath.Units.RtMath.Exp10((Math.Log10(newStop) - logSpan));
		}
	  }
	  else
	  {
		if (AAxis.Twisted)
		{
		  delta = ( -settings.dIncrement * (AAxis.ScrollStop - AAxis.ScrollStart));
		}
		else
		{
		  delta = (settings.dIncrement * (AAxis.ScrollStop - AAxis.ScrollStart));
		}
		if (Self.FPanDragging)
		{
		  newStart = (AAxis.Start + delta);
		}
		else
		if ((AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor) || (AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor) || (AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMinor))
		{
		  // Biases newStart slightly low in the same way as the log branch, for example Start 20
		  // plus delta 10 gives 29.999. RoundEnd then snaps it, with its last argument true only
		  // for RndToMajor.
		  if (delta > 0F)
		  {
			newStart = (AAxis.Start + delta * 0.9999);
		  }
		  else
		  {
			newStart = (AAxis.Start + delta * 1.0001);
		  }
		  newStart = AAxis.RoundEnd(newStart,true,AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor);
		}
		else
		{
		  newStart = (AAxis.Start + delta);
		}
		if (newStart < AAxis.ScrollStart)
		{
		  newStart = AAxis.ScrollStart;
		}
		// The width Stop-Start is carried over unchanged, so scrolling never changes the zoom
		// level.
		newStop = (newStart + (AAxis.Stop - AAxis.Start));
		if (newStop > AAxis.ScrollStop)
		{
		  newStop = AAxis.ScrollStop;
		  newStart = (newStop - AAxis.Stop + AAxis.Start);
		  // After the upper clamp, rounding is applied again except while panning. A pan therefore
		  // ends exactly at ScrollStop, while a scroll step keeps rounded ends.
		  if (!Self.FPanDragging)
		  {
			if ((AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor) || (AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor) || (AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMinor))
			{
			  newStart = AAxis.RoundEnd(newStart,true,AAxis.EndRounding == RtAxis.TRtAxisEndRounding.RndToMajor);
			}
		  }
		}
	  }
	  // dZoom selects ZoomIn, the same call MouseUp uses to commit a pan, instead of a plain
	  // SetStartStop.
	  if (settings.dZoom)
	  {
		AAxis.ZoomIn(newStart, newStop);
	  }
	  else
	  {
		AAxis.SetStartStop(newStart, newStop);
	  }
	}


	public override void MouseUp(TMouseButton Button, TShiftState Shift, System.Int32 X, System.Int32 Y)
	{
	RtAxis.TRtAxis axis;
	Int32 lastIndex, index;
	  if (FZoomDragging)
	  {
		FZoomDragging = false;
		Boolean resetFrame = false;
		if (FZoom.FResetOnRightBottomLeftTopFrame)
		{
		  // The reset gesture is a drag that starts at or beyond the drawing area's right-bottom
		  // corner and ends at or beyond its left-top corner. For example, with an area of X 50, Y
		  // 30, width 400 and height 300, the drag must start at or beyond (450,330) and end at or
		  // before (50,30).
		  resetFrame = ((FDragStart.X >= FDrawingArea.X + FDrawingArea.Width) && (FDragStart.Y >= FDrawingArea.Y + FDrawingArea.Height) && (FLastDrag.X <= FDrawingArea.X) && (FLastDrag.Y <= FDrawingArea.Y));
		}
		if (resetFrame)
		{
		  ZoomReset();
		}
		else
		if ((Math.Abs(FLastDrag.X - FDragStart.X) > 4) && (Math.Abs(FLastDrag.Y - FDragStart.Y) > 4))
		{
		  // Reached only when the drag moved more than 4 pixels both horizontally and vertically.
		  // OnEndZoom fires after ZoomTo, and only on this path, not on reset.
		  ZoomTo(FDragStart, FLastDrag);
		  if (mEndZoom != null) mEndZoom(this);
		}
		else
		{
		  // A drag that is too small to zoom ends here, and the control only repaints.
		  Invalidate();
		}
	  }
	  if (FPanDragging)
	  {
		FPanDragging = false;
		Cursor = FOldCursor;
		// The lastIndex >= index guard skips the do-while when FAxes is empty. Otherwise every
		// axis has its panned Start..Stop committed through ZoomIn.
		lastIndex = FAxes.Count - 1;
		index = 0;
		if (lastIndex >= index)
		{
		  do
		  {
			axis = FAxes[index] as RtAxis.TRtAxis;
			axis.ZoomIn(axis.Start, axis.Stop);
			index = index + 1;
		  } while (index != lastIndex + 1);
		}
		// Runs after all axes are committed and before OnEndPanning, so handlers see the final
		// axis state.
		FixChildZoomStack();
		if (mEndPanning != null) mEndPanning(this);
	  }
	  // The base MouseUp runs last, after the zoom and pan state has been cleared and committed.
	  base.MouseUp(Button, Shift, X, Y);
	}


	public override void Click()
	{
	  // Zoom back needs the press and release to be within 4 pixels in both directions, outside
	  // the data area, and an available earlier stage. MouseUp zooms only above 4 pixels, so a
	  // movement of exactly 4 pixels neither zooms nor zooms back.
	  if (FZoom.FBackOnClickBeside && CanZoomBack && ((Math.Abs(FLastDrag.X - FDragStart.X) < 4) && (Math.Abs(FLastDrag.Y - FDragStart.Y) < 4) && (!MouseInDataArea())))
	  {
		ZoomBack();
	  }
	  base.Click();
	}


	public override void DblClick()
	{
	  // A reset is also gated by CanZoomBack, so a double click outside the data area does nothing
	  // at the first zoom stage.
	  if (FZoom.FResetOnDoubleClickBeside && CanZoomBack && (!MouseInDataArea()))
	  {
		ZoomReset();
	  }
	  base.DblClick();
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean CanZoomBack
	{
	  get
	  {
	  Boolean result;
		result = GetCanZoomBack();
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean CanRedoZoom
	{
	  get
	  {
	  Boolean result;
		result = GetCanRedoZoom();
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public System.Int32 ZoomBufferSize
	{
	  get
	  {
		System.Int32 result = 0;
		result = GetZoomBufferSize();
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public System.Int32 ZoomStage
	{
	  get
	  {
	  Int32 result = 0;
		result = GetCurrentZoomStage();
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean Zooming
	{
	  get
	  {
	  Boolean result;
		result = FZoomDragging;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean Panning
	{
	  get
	  {
	  Boolean result;
		result = FPanDragging;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Borland.Vcl.TScrollBar HorizontalScrollBar
	{
	  get
	  {
	  Borland.Vcl.TScrollBar result = null;
		result = FHScrollBar;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Borland.Vcl.TScrollBar VerticalScrollbar
	{
	  get
	  {
	  Borland.Vcl.TScrollBar result = null;
		result = FVScrollbar;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean DoingImage
	{
	  get
	  {
	  Boolean result;
		result = FDoingImage;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean DoingMetafile
	{
	  get
	  {
	  Boolean result;
		result = FDoingMetafile;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean DoingPrimary
	{
	  get
	  {
	  Boolean result;
		result = FDoingPrimary;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean Loading
	{
	  get
	  {
	  Boolean result;
		result = FLoading;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean IsCoupledGraph
	{
	  get
	  {
	  Boolean result;
		result = FIsCoupledGraph;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean HasChildGraphs
	{
	  get
	  {
	  Boolean result;
		result = FHasChildGraphs;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Boolean NeedsRecalculate
	{
	  get
	  {
	  Boolean result;
		result = FRecalculate;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(false)]
	public Borland.Vcl.TCanvas Canvas
	{
	  get
	  {
	  Borland.Vcl.TCanvas result;
		result = base.Canvas;
		return result;
	  }
	}


	[System.ComponentModel.Browsable(true)]
	public TRtSmoothingMode SmoothingMode
	{
	  get
	  {
	    return FSmoothingMode;
	  }
	  set
	  {
	    SetSmoothingMode(value);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	public TRtZoomSettings Zoom
	{
	  get
	  {
	    return FZoom;
	  }
	  // Unlike the other settable properties here, this stores the reference directly and calls no
	  // setter routine.
	  set
	  {
	    FZoom = value;
	  }
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnBeginZoom()
	{
	  return mBeginZoom;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnBeginZoom(TNotifyEvent Value)
	{
	  mBeginZoom = Value;
	}
	/// <summary>
	/// Adding a handler overwrites the stored one. Removing a handler clears it only if it is the
	/// same handler currently stored, otherwise it is ignored. The accessors are synchronized on
	/// the instance.
	/// </summary>
	public event TNotifyEvent OnBeginZoom
	{
	  [MethodImpl(MethodImplOptions.Synchronized)] add
	  {
	    set_OnBeginZoom(value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)] remove
	  {
	    if (get_OnBeginZoom() == (object)value) set_OnBeginZoom(null);
	  }
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnEndZoom()
	{
	  return mEndZoom;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnEndZoom(TNotifyEvent Value)
	{
	  mEndZoom = Value;
	}
	/// <summary>
	/// Raised by MouseUp only after a rectangle zoom, not after a zoom reset.
	/// </summary>
	public event TNotifyEvent OnEndZoom
	{
	  [MethodImpl(MethodImplOptions.Synchronized)] add
	  {
	    set_OnEndZoom(value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)] remove
	  {
	    if (get_OnEndZoom() == (object)value) set_OnEndZoom(null);
	  }
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnBeginPanning()
	{
	  return mBeginPanning;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnBeginPanning(TNotifyEvent Value)
	{
	  mBeginPanning = Value;
	}
	public event TNotifyEvent OnBeginPanning
	{
	  [MethodImpl(MethodImplOptions.Synchronized)] add
	  {
	    set_OnBeginPanning(value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)] remove
	  {
	    if (get_OnBeginPanning() == (object)value) set_OnBeginPanning(null);
	  }
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnEndPanning()
	{
	  return mEndPanning;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnEndPanning(TNotifyEvent Value)
	{
	  mEndPanning = Value;
	}
	/// <summary>
	/// Raised by MouseUp after every axis is committed and FixChildZoomStack has run.
	/// </summary>
	public event TNotifyEvent OnEndPanning
	{
	  [MethodImpl(MethodImplOptions.Synchronized)] add
	  {
	    set_OnEndPanning(value);
	  }
	  [MethodImpl(MethodImplOptions.Synchronized)] remove
	  {
	    if (get_OnEndPanning() == (object)value) set_OnEndPanning(null);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	[RtRichLabel.TRtRichCaption]
	public String Caption
	{
	  get
	  {
	  String result;
		result = GetCaption();
		return result;
	  }
	  set
	  {
		SetCaption(value);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	public Borland.Vcl.TAlignment CaptionAlignment
	{
	  get
	  {
	    return FCaptionAlignment;
	  }
	  set
	  {
	    SetCaptionAlignment(value);
	  }
	}

	[System.ComponentModel.Browsable(true)]
	[RtGDI.TRtColor]
	public System.Int32 CaptionColor
	{
	  get
	  {
		System.Int32 result = 0;
		result = GetCaptionColor();
		return result;
	  }
	  set
	  {
		SetCaptionColor(value);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	public System.Single CaptionDistanceAfter
	{
	  get
	  {
		return FCaptionDistanceAfter;
	  }
	  set
	  {
	    SetCaptionDistanceAfter(value);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	public System.Single CaptionDistanceBefore
	{
	  get
	  {
		return FCaptionDistanceBefore;
	  }
	  set
	  {
	    SetCaptionDistanceBefore(value);
	  }
	}


	public RtRichLabel.TRtFont CaptionFont
	{
	  get
	  {
	  RtRichLabel.TRtFont result;
		result = GetCaptionFont();
		return result;
	  }
	  set
	  {
		SetCaptionFont(value);
	  }
	}
	/// <summary>
	/// Returns GetStoreFont() as the storage test for CaptionFont.
	/// </summary>
	public Boolean stored_CaptionFont()
	{
	  return GetStoreFont();
	}


	[System.ComponentModel.Browsable(true)]
	public System.Boolean CaptionVisible
	{
	  get
	  {
	    return FCaptionVisible;
	  }
	  set
	  {
	    SetCaptionVisible(value);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	[RtGDI.TRtColor]
	public System.Int32 BackColor
	{
	  get
	  {
	    return FBackColor;
	  }
	  set
	  {
	    SetBackColor(value);
	  }
	}


	[System.ComponentModel.Browsable(true)]
	[RtGDI.TRtColor]
	public System.Int32 DataAreaColor
	{
	  get
	  {
	    return FDataAreaColor;
	  }
	  set
	  {
	    SetDataAreaColor(value);
	  }
	}
}

}
