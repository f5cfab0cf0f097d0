/*
 * A 2D graph panel: this part keeps its undo stack, captions, colors, margins, grid and gradient
 * settings, scroll-bar panning and background erasing. Most property setters compare against the
 * stored value and push the old value onto FUndoStack before changing it. Color-only changes then
 * call DoInvalidate, while changes that affect layout call Modified. SetUndoStack hands one stack
 * to the zoom settings, related series and legends, child axes and movable controls, and the grid
 * and gradient objects. Scroll turns a scroll-bar event into a normalized increment and applies it
 * to every axis of the scrolled orientation.
 */
using System;
using System.Drawing;

using Borland.Delphi;
using Borland.Vcl;
using RtMarkers;


namespace RtGraph2D
{
	[Borland.Delphi.TUnitNameAttribute("RtGraph2D")]
	public partial class TRtGraph2D: TCustomPanel
	{
        /// <summary>
        /// Does nothing when the stack is unchanged. Otherwise it pushes the new stack into every
        /// collaborator listed below, so all undoable edits land on the same stack.
        /// FreeNotification registers this graph with a non-null stack so it can be notified when
        /// that stack is freed.
        /// </summary>
        internal void SetUndoStack(RtUndoStack.TRtUndoStack Value)
		{
			if (!object.Equals(Value, FUndoStack))
			{
				FUndoStack = Value;
				FZoom.FUndoStack = Value;
				if (Value != null)
				{
					Value.FreeNotification(this);
				}
				for (int i = 0; i < FRelatedSeries.Count; i++)
				{
					RtSeries.TRtSeries series = FRelatedSeries.get_Items(i) as RtSeries.TRtSeries;
					series.UndoStack = FUndoStack;
				}
				for (int i = 0; i < FRelatedLegends.Count; i++)
				{
					RtLegend.TRtLegend legend = FRelatedLegends.get_Items(i) as RtLegend.TRtLegend;
					legend.UndoStack = FUndoStack;
				}
				for (int i = 0; i < ControlCount; i++)
				{
					// A child control may pass both type tests, and it then receives the stack
					// once per branch.
					if (get_Controls(i) is RtAxis.TRtAxis)
					{
						RtAxis.TRtAxis axis = get_Controls(i) as RtAxis.TRtAxis;
						axis.UndoStack = FUndoStack;
					}
					if (get_Controls(i) is TRtMovable)
					{
						TRtMovable mm = get_Controls(i) as TRtMovable;
						mm.UndoStack = FUndoStack;
					}
				}
				FMajorGridHorizontal.UndoStack = FUndoStack;
				FMajorGridVertical.UndoStack = FUndoStack;
				FMinorGridHorizontal.UndoStack = FUndoStack;
				FMinorGridVertical.UndoStack = FUndoStack;
				FBackgroundGradient.UndoStack = FUndoStack;
				FDataAreaGradient.UndoStack = FUndoStack;
			}
		}
		internal void SeriesPoll(object Sender)
		{
			// Skips polling during an update, while a recalculation is pending, or when no series
			// is attached.
			if (!Updating() && !FRecalculate && (FRelatedSeries.Count > 0))
			{
				TestSeriesAndAxis();
			}
		}
		internal void SetMajorGridHorizontal(RtStyles.TRtLineSettings Value)
		{
			// Assign copies the settings into the existing owned object rather than replacing it.
			// That keeps the instance that received the undo stack in SetUndoStack.
			FMajorGridHorizontal.Assign(Value);
		}
		internal void SetMinorGridHorizontal(RtStyles.TRtLineSettings Value)
		{
			FMinorGridHorizontal.Assign(Value);
		}
		internal void SetMajorGridVertical(RtStyles.TRtLineSettings Value)
		{
			FMajorGridVertical.Assign(Value);
		}
		internal void SetMinorGridVertical(RtStyles.TRtLineSettings Value)
		{
			FMinorGridVertical.Assign(Value);
		}
		internal void SetBackgroundGradient(RtStyles.TRtGradientSettings Value)
		{
			FBackgroundGradient.Assign(Value);
		}
		internal void SetDataAreaGradient(RtStyles.TRtGradientSettings Value)
		{
			FDataAreaGradient.Assign(Value);
		}
		internal void FontChanged(object Sender)
		{
			// Bit 1 of ComponentState is treated here as the loading flag.
			const int csLoadingFlag = 1;
			// A font change made outside loading and outside ParentFontChanged (which sets
			// FSetting) detaches this control from its parent and desktop fonts.
			if ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csLoadingFlag) == 0) && (!FSetting))
			{
				ParentFont = false;
				DesktopFont = false;
			}
		}
		internal bool MouseInDataArea()
		{
			bool result = false;
			// The cursor is read in screen coordinates and converted to client coordinates before
			// being compared with FDrawingArea.
			TPoint APoint = ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
			// Every edge is inclusive. With X=10 and Width=100, any X from 10 through 110 counts
			// as inside.
			if (((APoint.X >= FDrawingArea.X) && (APoint.X <= FDrawingArea.X + FDrawingArea.Width)) && ((APoint.Y >= FDrawingArea.Y) && (APoint.Y <= FDrawingArea.Y + FDrawingArea.Height)))
			{
				result = true;
			}
			return result;
		}
		internal System.Drawing.Graphics CreateGraphics()
		{
			// With a parent, the Graphics draws on this control's canvas DC. Otherwise it falls
			// back to the screen.
			if (Parent != null)
			{
				return System.Drawing.Graphics.FromHdc((System.IntPtr)(int)Canvas.Handle);
			}
			else
			{
				// The screen DC is owned by the Graphics object and released when it is disposed.
                System.Drawing.Graphics result= System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);
                return result;
			}
		}
		[return: RtRichLabel.TRtRichCaption()]
		internal string GetCaption()
		{
			string result = FTitleRec.Caption;
			return result;
		}
		internal void SetCaption([RtRichLabel.TRtRichCaption()] string Value)
		{
			// The comparison is ordinal and uses the untrimmed value. For example, "Axis " against
			// a stored "Axis" counts as a change, pushes undo and stores "Axis" again.
			if (System.String.CompareOrdinal(Value, FTitleRec.Caption) != 0)
			{
				// The undo entry is pushed before the field changes, so it records the previous
				// caption.
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphCaption, "Caption");
				}
				FTitleRec.Caption = Borland.Vcl.Units.SysUtils.TrimRight(Value);
				// The parsed caption and dependent objects are refreshed only after the trimmed
				// text is stored.
				ParseCaption();
				RtParseFkt.Units.RtParseFkt.UpdateVariablesObjects(FObjectsToUpdate);
			}
		}
		[return: RtRichLabel.TRtRichCaption()]
		internal string GetNameAsString()
		{
			string result = Name;
			return result;
		}
		internal void RegisterVariables()
		{
			// Registration needs both a parent and a name. Otherwise FNameAddition stays empty,
			// which makes DeRegisterVariables a no-op.
			if ((Parent != null) && !System.String.IsNullOrEmpty(Name))
			{
				// If the component reference were R, the keys registered below would be "R.Name"
				// and "R.Caption".
				FNameAddition = RtIO.Units.RtIO.GetComponentRef(this) + ".";
				RtParseFkt.Units.RtParseFkt.AddStringToList(FNameAddition + "Name", RtLocalize.Units.RtLocalize.sGraphName, this, new RtParseFkt.TRtStringGetter(GetNameAsString), ref RtParseFkt.Units.RtParseFkt.GlobalStringList);
				RtParseFkt.Units.RtParseFkt.AddStringToList(FNameAddition + "Caption", RtLocalize.Units.RtLocalize.sGraphCaption, this, new RtParseFkt.TRtStringGetter(GetCaption), ref RtParseFkt.Units.RtParseFkt.GlobalStringList);
			}
			else
			{
				FNameAddition = "";
			}
		}
		internal void DeRegisterVariables()
		{
			if (!System.String.IsNullOrEmpty(FNameAddition))
			{
				// Removes every entry owned by this graph from the variable, string and array
				// lists, not just the two strings added in RegisterVariables.
				RtParseFkt.Units.RtParseFkt.RemoveFromVariablesList(this, ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
				RtParseFkt.Units.RtParseFkt.RemoveFromStringList(this, ref RtParseFkt.Units.RtParseFkt.GlobalStringList);
				RtParseFkt.Units.RtParseFkt.RemoveFromArrayList(this, ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
			}
		}
		/// <summary>
		/// Recalculates series before axes, so that GetNewRanges sees current data.
		/// </summary>
		internal void TestSeriesAndAxis()
		{
			if ((FRelatedSeries != null) && (FRelatedSeries.Count > 0))
			{
				for (int i = 0; i < FRelatedSeries.Count; i++)
				{
					// Only series that are both auto-updating and visible are refreshed.
					// CheckDBVectors runs before Calculate for each one.
					if ((FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).AutoUpdate && (FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).SeriesVisible())
					{
						(FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).CheckDBVectors();
						(FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).Calculate();
					}
				}
				for (int i = 0; i < ControlCount; i++)
				{
					if (get_Controls(i) is RtAxis.TRtAxis)
					{
						RtAxis.TRtAxis axis = (RtAxis.TRtAxis)get_Controls(i);
						axis.GetNewRanges();
					}
				}
			}
		}
		internal void SetCaptionAlignment(Borland.Vcl.TAlignment Value)
		{
			if (FCaptionAlignment != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphCaptionAlignment, "CaptionAlignment");
				}
				FCaptionAlignment = Value;
				// Each horizontal alignment maps to the top row of the title's content alignment.
				switch (FCaptionAlignment) {
					case TAlignment.taLeftJustify:
					{
						FTitleRec.Align = RtRichLabel.TRtContentAlignment.TopLeft;
						break;
					}
					case TAlignment.taRightJustify:
					{
						FTitleRec.Align = RtRichLabel.TRtContentAlignment.TopRight;
						break;
					}
					case TAlignment.taCenter:
					{
						FTitleRec.Align = RtRichLabel.TRtContentAlignment.TopCenter;
						break;
					}
				}
				// Alignment changes the title layout, so Modified is called rather than
				// DoInvalidate.
				Modified();
			}
		}
		internal void SetBackColor([RtGDI.TRtColor()] int Value)
		{
			if (FBackColor != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphBackColor, "BackColor");
				}
				FBackColor = Value;
				DoInvalidate();
			}
		}
		[return: RtGDI.TRtColor()]
		internal int GetCaptionColor()
		{
			// The caption color is stored as the font's ARGB fill color.
			int result = FTitleRec.Font.FillColor;
			return result;
		}
		internal void SetCaptionColor([RtGDI.TRtColor()] int Value)
		{
			if (FTitleRec.Font.FillColor != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphCaptionColor, "CaptionColor");
				}
				FTitleRec.Font.FillColor = Value;
				// Font.Color is derived from FillColor so the two color representations stay in
				// sync.
				FTitleRec.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(FTitleRec.Font.FillColor);
				DoInvalidate();
			}
		}
		internal void SetCaptionDistanceAfter(float Value)
		{
			if (FCaptionDistanceAfter != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphCaptionDistanceAfter, "CaptionDistanceAfter");
				}
				FCaptionDistanceAfter = Value;
				Modified();
			}
		}
		internal void SetCaptionDistanceBefore(float Value)
		{
			if (FCaptionDistanceBefore != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphCaptionDistanceBefore, "CaptionDistanceBefore");
				}
				FCaptionDistanceBefore = Value;
				Modified();
			}
		}
		internal RtRichLabel.TRtFont GetCaptionFont()
		{
			RtRichLabel.TRtFont result = FTitleRec.Font;
			return result;
		}
		internal void SetCaptionFont(RtRichLabel.TRtFont Value)
		{
			// The font pushes its own undo entry before Assign overwrites it.
			FTitleRec.Font.PushToUndoStack(FUndoStack, RtLocalize.Units.RtLocalize.sGraphFont);
			FTitleRec.Font.Assign(Value);
		}
		internal bool GetStoreFont()
		{
			// The font is stored only when it is not inherited from the parent.
			bool result = !ParentFont;
			return result;
		}
		internal void SetCaptionVisible(bool Value)
		{
			if (FCaptionVisible != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphCaptionVisible, "CaptionVisible");
				}
				FCaptionVisible = Value;
				Modified();
			}
		}
		internal void SetDataAreaColor([RtGDI.TRtColor()] int Value)
		{
			if (FDataAreaColor != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphDataAreaColor, "DataAreaColor");
				}
				FDataAreaColor = Value;
				DoInvalidate();
			}
		}
		internal void SetZeroOrigin(bool Value)
		{
			if (Value != FZeroOrigin)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphZeroOrigin, "ZeroOrigin");
				}
				FZeroOrigin = Value;
				Modified();
			}
		}
		internal void SetDistanceBorderAxisTop(float Value)
		{
			if (Value != FDistanceBorderAxisTop)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphDistanceBorderAxisTop, "DistanceBorderAxisTop");
				}
				FDistanceBorderAxisTop = Value;
				Modified();
			}
		}
		internal void SetDistanceBorderAxisBottom(float Value)
		{
			if (Value != FDistanceBorderAxisBottom)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphDistanceBorderAxisBottom, "DistanceBorderAxisBottom");
				}
				FDistanceBorderAxisBottom = Value;
				Modified();
			}
		}
		internal void SetDistanceBorderAxisLeft(float Value)
		{
			if (Value != FDistanceBorderAxisLeft)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphDistanceBorderAxisLeft, "DistanceBorderAxisLeft");
				}
				FDistanceBorderAxisLeft = Value;
				Modified();
			}
		}
		internal void SetDistanceBorderAxisRight(float Value)
		{
			if (Value != FDistanceBorderAxisRight)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphDistanceBorderAxisRight, "DistanceBorderAxisRight");
				}
				FDistanceBorderAxisRight = Value;
				Modified();
			}
		}
		internal void SetPrimaryXAxis(RtAxis.TRtAxis Value)
		{
			if (!object.Equals(Value, FPrimaryXAxis))
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphPrimaryXAxis, "PrimaryXAxis");
				}
				RtAxis.TRtAxis OldAxis = FPrimaryXAxis;
				FPrimaryXAxis = Value;
				// Coupling is rechecked on this graph. If the replaced axis belongs to another
				// TRtGraph2D, that graph is rechecked too, since it may have lost its coupling.
				CheckCoupled();
				if (OldAxis != null && OldAxis.Parent is TRtGraph2D)
				{
					((TRtGraph2D)OldAxis.Parent).CheckCoupled();
				}
				Modified();
			}
		}
		internal void SetPrimaryYAxis(RtAxis.TRtAxis Value)
		{
			if (!object.Equals(Value, FPrimaryYAxis))
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sGraphPrimaryYAxis, "PrimaryYAxis");
				}
				FPrimaryYAxis = Value;
				Modified();
			}
		}
		internal void SetSmoothingMode(TRtSmoothingMode Value)
		{
			if (Value != FSmoothingMode)
			{
				FSmoothingMode = Value;
				// No undo entry is pushed here, and the control is only repainted.
				Invalidate();
			}
		}
		/// <summary>
		/// Turns a scroll-bar event into an increment expressed as a fraction of the axis's full
		/// scroll range (ScrollStart..ScrollStop). It then applies that increment to every axis
		/// with the same orientation as the scrolled one.
		/// </summary>
		internal void Scroll(object Sender, TScrollCode ScrollCode, ref int ScrollPos)
		{
			ScrollState state = default;
            {
				// Panning counts as dragging only while the thumb is being tracked.
				FPanDragging = ScrollCode == TScrollCode.scTrack;
				RtAxis.TRtAxis axis;
				int dir;
				// The horizontal bar drives the primary X axis and any other bar drives the
				// primary Y axis. A non-twisted vertical axis gets dir = -1, so line-down and
				// page-down give negative increments.
				if (object.Equals(Sender, FHScrollBar))
				{
					axis = FPrimaryXAxis;
					if (axis.Twisted)
					{
						dir = -1;
					}
					else
					{
						dir = 1;
					}
				}
				else
				{
					axis = FPrimaryYAxis;
					if (axis.Twisted)
					{
						dir = 1;
					}
					else
					{
						dir = -1;
					}
				}
				state.dIncrement = 0.0d;
				switch (ScrollCode)
				{
					case TScrollCode.scLineUp:
					{
						// Line scrolls use the small-increment setting. The step is one visible
						// span (Stop - Start), one major tick, one minor tick, or NormalizeConst.
						switch (FZoom.ScrollSmallIncrement)
						{
							case TRtScrollIncrement.Page:
							{
								state.dIncrement = -dir * (axis.Stop - axis.Start);
								break;
							}
							case TRtScrollIncrement.MajorTick:
							{
								state.dIncrement = -dir * axis.MajorIncrement();
								break;
							}
							case TRtScrollIncrement.MinorTick:
							{
								state.dIncrement = -dir * axis.MinorIncrement();
								break;
							}
							case TRtScrollIncrement.Pixel:
							{
								state.dIncrement = -dir * axis.NormalizeConst;
								break;
							}
						}
						break;
					}
					case TScrollCode.scLineDown:
					{
						switch (FZoom.ScrollSmallIncrement)
						{
							case TRtScrollIncrement.Page:
							{
								state.dIncrement = dir * (axis.Stop - axis.Start);
								break;
							}
							case TRtScrollIncrement.MajorTick:
							{
								state.dIncrement = dir * axis.MajorIncrement();
								break;
							}
							case TRtScrollIncrement.MinorTick:
							{
								state.dIncrement = dir * axis.MinorIncrement();
								break;
							}
							case TRtScrollIncrement.Pixel:
							{
								state.dIncrement = dir * axis.NormalizeConst;
								break;
							}
						}
						break;
					}
					case TScrollCode.scPageUp:
					{
						// Page scrolls use the large-increment setting, with the same four step
						// kinds as line scrolls.
						switch (FZoom.ScrollLargeIncrement)
						{
							case TRtScrollIncrement.Page:
							{
								state.dIncrement = -dir * (axis.Stop - axis.Start);
								break;
							}
							case TRtScrollIncrement.MajorTick:
							{
								state.dIncrement = -dir * axis.MajorIncrement();
								break;
							}
							case TRtScrollIncrement.MinorTick:
							{
								state.dIncrement = -dir * axis.MinorIncrement();
								break;
							}
							case TRtScrollIncrement.Pixel:
							{
								state.dIncrement = -dir * axis.NormalizeConst;
								break;
							}
						}
						break;
					}
					case TScrollCode.scPageDown:
					{
						switch (FZoom.ScrollLargeIncrement)
						{
							case TRtScrollIncrement.Page:
							{
								state.dIncrement = dir * (axis.Stop - axis.Start);
								break;
							}
							case TRtScrollIncrement.MajorTick:
							{
								state.dIncrement = dir * axis.MajorIncrement();
								break;
							}
							case TRtScrollIncrement.MinorTick:
							{
								state.dIncrement = dir * axis.MinorIncrement();
								break;
							}
							case TRtScrollIncrement.Pixel:
							{
								state.dIncrement = dir * axis.NormalizeConst;
								break;
							}
						}
						break;
					}
					case TScrollCode.scPosition:
					{
						// scPosition leaves the increment at 0, so the axes are only re-zoomed,
						// not moved.
						break;
					}
					case TScrollCode.scTrack:
					{
						// ScrollPos runs on a 0..10000 scale across ScrollStart..ScrollStop, and
						// the increment is the target position minus the current Start (or Stop
						// when dir < 0). In linear mode with ScrollStart=0, ScrollStop=100,
						// Start=10 and ScrollPos=2500, the increment is 2500*100/10000 + 0 - 10 =
						// 15.
						if (axis.HasLogScaling)
						{
							if (dir < 0)
							{
								state.dIncrement = (10000 - ScrollPos) * (Math.Log10(axis.ScrollStop) - Math.Log10(axis.ScrollStart)) / 10000 + Math.Log10(axis.ScrollStart) - Math.Log10(axis.Stop);
							}
							else
							{
								state.dIncrement = ScrollPos * (Math.Log10(axis.ScrollStop) - Math.Log10(axis.ScrollStart)) / 10000 + Math.Log10(axis.ScrollStart) - Math.Log10(axis.Start);
							}
						}
						else
						{
							if (dir < 0)
							{
								// For dir < 0 the position is inverted, so 10000 - ScrollPos
								// locates the new Stop.
								state.dIncrement = (10000 - ScrollPos) * (axis.ScrollStop - axis.ScrollStart) / 10000 + axis.ScrollStart - axis.Stop;
							}
							else
							{
								state.dIncrement = ScrollPos * (axis.ScrollStop - axis.ScrollStart) / 10000 + axis.ScrollStart - axis.Start;
							}
						}
						break;
					}
				}
				// Dividing by the full scroll range gives a fraction. In the tracking example
				// above, 15/100 = 0.15. Log axes divide in log10 units instead.
				if (axis.HasLogScaling)
				{
					state.dIncrement = state.dIncrement / (Math.Log10(axis.ScrollStop) - Math.Log10(axis.ScrollStart));
				}
				else
				{
					state.dIncrement = state.dIncrement / (axis.ScrollStop - axis.ScrollStart);
				}
				if (axis.Twisted)
				{
					state.dIncrement = -state.dIncrement;
				}
				// Tracking and line scrolls do not zoom. Page scrolls and the remaining codes set
				// dZoom, which later re-zooms the other axes and fixes the child zoom stacks.
				if ((ScrollCode == TScrollCode.scTrack) || (ScrollCode < TScrollCode.scPageUp))
				{
					state.dZoom = false;
				}
				else
				{
					state.dZoom = true;
				}
				for (int i = 0; i < FAxes.Count; i++)
				{
					// Axes of the scrolled orientation get the shared increment. When dZoom is
					// set, the others are zoomed to their own current Start..Stop.
					if ((FAxes.get_Items(i) as RtAxis.TRtAxis).Horizontal == axis.Horizontal)
					{
						ApplyAxisScroll(this, ref state, FAxes.get_Items(i) as RtAxis.TRtAxis);
					}
					else
					{
						if (state.dZoom)
						{
							(FAxes.get_Items(i) as RtAxis.TRtAxis).ZoomIn((FAxes.get_Items(i) as RtAxis.TRtAxis).Start, (FAxes.get_Items(i) as RtAxis.TRtAxis).Stop);
						}
					}
					// SeriesModified runs once per axis in FAxes, not once per scroll.
					SeriesModified();
				}
				if (state.dZoom)
				{
					FixChildZoomStack();
				}
				RepaintChildGraphs();
			}
		}
		[Borland.Delphi.MessageMethodAttribute(0xB012)]
		public virtual void CMTextChanged(ref TMessage Msg)
		{
			// The inherited Text is copied as is, with no trimming, no undo entry and no
			// ParseCaption, unlike SetCaption.
			FTitleRec.Caption = base.Text;
			Modified();
		}
		internal void ParentFontChanged(object Sender)
		{
			if (ParentFont && Parent != null)
			{
				// FSetting stops FontChanged from clearing ParentFont while the parent's font is
				// copied in.
				FSetting = true;
				TFont f = Parent.Font;
				Font.Assign(f);
				FSetting = false;
			}
		}
		[Borland.Delphi.MessageMethodAttribute(0x14)]
		public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			// Custom erasing happens only when the back color is not fully opaque and no image is
			// being rendered.
			if ((RtGDI.Units.RtGDI.GetAlpha(FBackColor) != 255) && !FDoingImage)
			{
				if (FDoBackGnd)
				{
					// The first erase captures the background. Later erases paint the cached
					// bitmap.
					if (FBackground == null)
					{
						CaptureBk();
					}
					else
					{
						TCanvas c = new TCanvas();
						try
						{
							c.Handle = Message.DC;
							c.Draw(0, 0, FBackground);
						}
						finally
						{
                            // The borrowed DC belongs to the message, so it is detached from the
                            // temporary canvas before the canvas is freed.
                            c.Handle = 0;
                            c.Free();
						}
					}
				}
				else if (Parent.DoubleBuffered)
				{
					Borland.Vcl.Units.Controls.PerformEraseBackground(this, Message.DC);
				}
				else
				{
					Borland.Vcl.Units.Themes.ThemeServices().DrawParentBackground(Handle, Message.DC, IntPtr.Zero, false);
				}
			}
			// Always reports the background as erased, including the opaque case where nothing was
			// drawn.
			Message.Result = 1;
		}
		internal Borland.Vcl.TList GetVectorsList()
		{
            RtSeries.TRtSeries Series;
            // A new list is built on every call and handed to the caller.
            Borland.Vcl.TList result = new Borland.Vcl.TList();
            for (int i = 0; i < FRelatedSeries.Count; i++)
			{
				Series = FRelatedSeries.get_Items(i) as RtSeries.TRtSeries;
				// Only named series contribute. Each X or Y vector is added if it is a named
				// TRtDoubleVector not already in the list, so two series sharing one X vector add
				// it once.
				if (!System.String.IsNullOrEmpty(Series.Name))
				{
					if ((Series.XData is RtVectors.TRtDoubleVector) && (result.IndexOf(Series.XData) < 0) && !System.String.IsNullOrEmpty(Series.XData.Name))
					{
						result.Add(Series.XData);
					}
					if ((Series.YData is RtVectors.TRtDoubleVector) && (result.IndexOf(Series.YData) < 0) && !System.String.IsNullOrEmpty(Series.YData.Name))
					{
						result.Add(Series.YData);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Plot rectangle in client coordinates, tested by MouseInDataArea.
		/// </summary>
		public RectangleF FDrawingArea;
		public RtRichLabel.TRtRichCaptionRec FTitleRec;
		/// <summary>
		/// Items are cast to TRtSeries wherever this list is iterated.
		/// </summary>
		public Borland.Vcl.TList FRelatedSeries;
		public Borland.Vcl.TList FRelatedLegends;
		/// <summary>
		/// Scroll walks this list to move or re-zoom each axis.
		/// </summary>
		public Borland.Vcl.TList FAxes;
		public Borland.Vcl.TList FChildGraphs;
		/// <summary>
		/// Passed to UpdateVariablesObjects after each caption change.
		/// </summary>
		public Borland.Vcl.TList FObjectsToUpdate;
		public Borland.Vcl.TRect FLastClip;

		/// <summary>
		/// ARGB value, and its alpha channel decides whether WMEraseBkgnd draws anything.
		/// </summary>
		internal int FBackColor;
		internal int FDataAreaColor;
		internal bool FDoBackGnd;
		internal bool FZeroOrigin;
		internal bool FRecalculate;
		internal bool FZoomDragging;
		internal bool FPanDragging;
		/// <summary>
		/// While set, WMEraseBkgnd skips its custom background drawing.
		/// </summary>
		internal bool FDoingImage;
		internal bool FDoingMetafile;
		internal bool FOnce,FDoingPrimary,FLoading;
        internal bool FCaptionVisible, FHasChildGraphs,FIsCoupledGraph;
		internal bool FDoRepaint;
		/// <summary>
		/// Guard held by ParentFontChanged so FontChanged leaves ParentFont alone.
		/// </summary>
		internal bool FSetting;
		internal int FUpdateCount;
		internal RtAxis.TRtAxis FPrimaryXAxis;
		internal RtAxis.TRtAxis FPrimaryYAxis;
		internal float FDistanceBorderAxisTop;
		internal float FDistanceBorderAxisBottom;
		internal float FDistanceBorderAxisLeft;
		internal float FDistanceBorderAxisRight;
		internal float FCaptionDistanceAfter;
		internal float FCaptionDistanceBefore;
		internal TPoint FDragStart;
		internal TPoint FLastDrag;
		internal double[] FInitialStarts;
		internal double[] FInitialStops;
		internal Borland.Vcl.TCursor FOldCursor;
		internal Borland.Vcl.TScrollBar FHScrollBar;
		internal Borland.Vcl.TScrollBar FVScrollbar;
		/// <summary>
		/// Prefix for registered variable keys. When it is empty, nothing is registered and
		/// DeRegisterVariables skips removal.
		/// </summary>
		internal string FNameAddition;
		internal Borland.Vcl.TAlignment FCaptionAlignment;
		internal TRtSmoothingMode FSmoothingMode;
		/// <summary>
		/// Cached background bitmap, captured by CaptureBk on the first erase and then drawn on
		/// later erases.
		/// </summary>
		internal Borland.Vcl.TBitmap FBackground;
		internal  TTimer FPollingTimer;
        internal Borland.Vcl.TNotifyEvent mBeginZoom;
        internal  Borland.Vcl.TNotifyEvent mEndZoom;
        internal Borland.Vcl.TNotifyEvent mBeginPanning;
        internal Borland.Vcl.TNotifyEvent mEndPanning;
		/// <summary>
		/// Supplies the scroll increment settings used by Scroll and receives the undo stack in
		/// SetUndoStack.
		/// </summary>
		internal RtGraph2D.TRtZoomSettings FZoom;
		internal RtUndoStack.TRtUndoStack FUndoStack;
		internal RtStyles.TRtLineSettings FMajorGridHorizontal;
		internal RtStyles.TRtLineSettings FMajorGridVertical;
		internal RtStyles.TRtLineSettings FMinorGridHorizontal;
		internal RtStyles.TRtLineSettings FMinorGridVertical;
		internal RtStyles.TRtGradientSettings FBackgroundGradient;
		internal RtStyles.TRtGradientSettings FDataAreaGradient;
    }
}
