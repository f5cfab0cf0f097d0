/*
 * Sets up, lays out and coordinates a graph panel. The constructor builds the title font, grid
 * lines, gradients, hidden scroll bars and a polling timer, and Loaded registers variables and
 * measures the caption once loading is done. Calculate collects the child axes, plus a primary X
 * axis borrowed from another graph, and refreshes the coupling through CheckCoupled. It then lays
 * the axes out, running once more when new axes appear. Graphs that share one X axis form a group:
 * CoupledGraphs lists the others, and the zoom methods step the axes of the whole group so their
 * zoom stacks keep the same stages. PaintToImage and the ImageGraph helpers draw and size the
 * graph together with its child graphs.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using RtAxis;
using RtRichLabel;
using RtStyles;

namespace RtGraph2D
{
	public partial class TRtGraph2D : TCustomPanel
	{
		/// <summary>
		/// Class reference for TRtGraph2D: it records TRtGraph2D's type handle, and its factory
		/// method builds a new graph for the given owner.
		/// </summary>
		public class __nfb723c4077b406af78d88055 : __na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Single shared instance, which MetaClass.Instance also hands out.
			/// </summary>
			public static __nfb723c4077b406af78d88055 __nb235c1e93c71e7796b98d39c = new __nfb723c4077b406af78d88055();

			public __nfb723c4077b406af78d88055()
			{
				FInstanceTypeHandle = typeof(TRtGraph2D).TypeHandle;
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TRtGraph2D(AOwner);
			}
		}

		public class MetaClass : __nfb723c4077b406af78d88055
		{
			public static __nfb723c4077b406af78d88055 Instance = __nb235c1e93c71e7796b98d39c;
		}

		/// <summary>
		/// Builds every owned settings object first. The callbacks passed in send font, grid and
		/// gradient changes to DoInvalidate, and title size changes to ParseCaption.
		/// </summary>
		public TRtGraph2D(Component AOwner) : base(AOwner)
		{
			RtGraph2D.Units.RtGraph2D.TestDemo();
			// These five lists start empty, and Notification drops any component from them when
			// that component is freed.
			FRelatedSeries = new TList();
			FRelatedLegends = new TList();
			FAxes = new TList();
			FChildGraphs = new TList();
			FObjectsToUpdate = new TList();
			FZoom = new TRtZoomSettings();
			FZoom.FParentGraph = this;
			// The title font repaints when it changes and re-measures the caption when its size
			// changes.
			FTitleRec.Font = new TRtFont(new ModifiedCallback(DoInvalidate));
			FTitleRec.Font.set_OnNeedsResize(new ModifiedCallback(ParseCaption));
			FTitleRec.Font.Name = "Arial";
			FTitleRec.Font.Size = 14;
			FTitleRec.Font.Style = TFontStyles.fsBold;
			FTitleRec.Font.FillColor = System.Drawing.Color.Black.ToArgb();
			FTitleRec.Font.OnChange = new TNotifyEvent(FontChanged);
			// The inherited Font gets its own change handler, and ParentFont is turned off so the
			// graph keeps its own font.
			base.Font.OnChange = new TNotifyEvent(ParentFontChanged);
			ParentFont = false;
			FTitleRec.Align = TRtContentAlignment.TopCenter;
			FCaptionAlignment = TAlignment.taCenter;
			FCaptionVisible = true;
			FCaptionDistanceBefore = 5;
			FCaptionDistanceAfter = 5;
			FMajorGridHorizontal = new TRtLineSettings(new ModifiedCallback(DoInvalidate));
			FMajorGridVertical = new TRtLineSettings(new ModifiedCallback(DoInvalidate));
			FMinorGridHorizontal = new TRtLineSettings(new ModifiedCallback(DoInvalidate));
			FMinorGridVertical = new TRtLineSettings(new ModifiedCallback(DoInvalidate));
			FMajorGridHorizontal.Color = System.Drawing.Color.Silver.ToArgb();
			FMajorGridVertical.Color = System.Drawing.Color.Silver.ToArgb();
			FMinorGridHorizontal.Color = System.Drawing.Color.Gainsboro.ToArgb();
			FMinorGridVertical.Color = System.Drawing.Color.Gainsboro.ToArgb();
			FBackgroundGradient = new TRtGradientSettings(new ModifiedCallback(DoInvalidate));
			FDataAreaGradient = new TRtGradientSettings(new ModifiedCallback(DoInvalidate));
			FBackColor = System.Drawing.Color.White.ToArgb();
			FDataAreaColor = System.Drawing.Color.White.ToArgb();
			FDistanceBorderAxisTop = 10;
			FDistanceBorderAxisBottom = 10;
			FDistanceBorderAxisLeft = 10;
			FDistanceBorderAxisRight = 10;
			FSmoothingMode = TRtSmoothingMode.AntiAlias;
			FOnce = true;
			FRecalculate = true;
			// Both scroll bars start hidden, sit on the graph at position 0 in a 0..10000 range,
			// and report to the same Scroll handler.
			FHScrollBar = new TScrollBar(this);
			FHScrollBar.Visible = false;
			FHScrollBar.Parent = this;
			FHScrollBar.SetParams(0, 0, 10000);
			FHScrollBar.OnScroll = new TScrollEvent(Scroll);
			FVScrollbar = new TScrollBar(this);
			FVScrollbar.Kind = TScrollBarKind.sbVertical;
			FVScrollbar.Visible = false;
			FVScrollbar.Parent = this;
			FVScrollbar.SetParams(0, 0, 10000);
			FVScrollbar.OnScroll = new TScrollEvent(Scroll);
			// The timer polls the series every 500 ms, but stays off while the graph is in the
			// designer.
			FPollingTimer = new TTimer(this);
			FPollingTimer.Interval = 500;
			FPollingTimer.OnTimer = new TNotifyEvent(SeriesPoll);
			FPollingTimer.Enabled = (this.ComponentState & TComponentState.csDesigning) == 0;
			// This goes through the SetBounds override below, so auto-sized axes that already
			// exist take the 400 x 300 default.
			SetBounds(Left, Top, 400, 300);
		}

		public override void Destroy()
		{
			// The timer stops first, so SeriesPoll cannot fire while the graph is being torn down.
			FPollingTimer.Enabled = false;
			DeRegisterVariables();
			FMajorGridHorizontal.Free();
			FMajorGridVertical.Free();
			FMinorGridHorizontal.Free();
			FMinorGridVertical.Free();
			FBackgroundGradient.Free();
			FDataAreaGradient.Free();
			FTitleRec.Font.Free();
			base.Destroy();
		}

		protected internal override void Paint()
		{
			// A GDI+ surface over the VCL canvas handle. PaintGr draws everything on it, and the
			// finally releases the surface even if painting throws.
			System.Drawing.Graphics gr = System.Drawing.Graphics.FromHdc((IntPtr)(int)base.Canvas.Handle);
			try
			{
				PaintGr(gr);
			}
			finally
			{
				gr.Free();
			}
		}

		protected internal override void Resize()
		{
			// Marks the layout stale before the inherited resize runs.
			Modified();
			base.Resize();
		}

		/// <summary>
		/// Gives the auto-sized axes the graph's width or height at once, as the layout does, so
		/// their ends are not first rounded at the size the axis constructor gave them.
		/// </summary>
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			for (int i = 0; i < ControlCount; i++)
			{
				TRtAxis axis = get_Controls(i) as TRtAxis;
				// Horizontal auto-sized axes take the client width and vertical ones the client
				// height. Other controls and fixed-size axes are left alone.
				if (axis != null && axis.FAutoSize && axis.Horizontal)
				{
					axis.Width = ClientWidth;
				}
				else if (axis != null && axis.FAutoSize)
				{
					axis.Height = ClientHeight;
				}
			}
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			// Variables and the caption are handled only after loading, when every referenced
			// component exists.
			RegisterVariables();
			ParseCaption();
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Only removals count here, and only while the graph itself is not being destroyed.
			// Every field and list that refers to the freed component lets go of it.
			if (Operation == TOperation.opRemove && (this.ComponentState & TComponentState.csDestroying) == 0)
			{
				if (AComponent == FUndoStack)
				{
					UndoStack = null;
				}
				if (AComponent == FPrimaryXAxis)
				{
					FPrimaryXAxis = null;
				}
				if (AComponent == FPrimaryYAxis)
				{
					FPrimaryYAxis = null;
				}
				// TList.Remove does nothing for a component that is not in the list, so every list
				// can be tried.
				FAxes.Remove(AComponent);
				FRelatedSeries.Remove(AComponent);
				FRelatedLegends.Remove(AComponent);
				FChildGraphs.Remove(AComponent);
				FObjectsToUpdate.Remove(AComponent);
				Modified();
			}
		}

		internal void DoInvalidate()
		{
			// No repaint is requested while the graph is updating.
			if (!Updating())
			{
				Invalidate();
			}
		}

		internal void ParseCaption()
		{
			// Measuring needs a device context, which exists only once the graph has a parent.
			// Without a parent, only Modified runs.
			if (Parent != null)
			{
				System.Drawing.Graphics gr = CreateGraphics();
				FTitleRec.ParseForSize(gr, this);
				gr.Free();
			}
			Modified();
		}

		internal void SetHighQuality(System.Drawing.Graphics Gr, bool Value)
		{
			if (Value)
			{
				// The ordinal of FSmoothingMode picks from these four GDI+ modes in this order. An
				// ordinal outside 0..3 throws IndexOutOfRangeException.
				Gr.SmoothingMode = new System.Drawing.Drawing2D.SmoothingMode[] { System.Drawing.Drawing2D.SmoothingMode.None, System.Drawing.Drawing2D.SmoothingMode.HighSpeed, System.Drawing.Drawing2D.SmoothingMode.AntiAlias, System.Drawing.Drawing2D.SmoothingMode.HighQuality }[(int)FSmoothingMode];
			}
			else
			{
				Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			}
		}

		internal void CaptureBk()
		{
			// A bitmap the size of the graph, filled with the parent's colour, or with the brush's
			// current colour when there is no parent.
			FBackground = new TBitmap();
			FBackground.Width = Width;
			FBackground.Height = Height;
			if (Parent != null)
			{
				FBackground.Canvas.Brush.Color = Parent.Color;
			}
			FBackground.Canvas.FillRect(ClientRect);
		}

		/// <summary>
		/// Takes the first horizontal and vertical child axes as primary axes, creating them when
		/// the graph has none.
		/// </summary>
		internal void TestPrimaryAxis()
		{
			// FDoingPrimary stays set while FirstAxis may create axes, and the finally clears it
			// even if that throws.
			FDoingPrimary = true;
			try
			{
				if (FPrimaryXAxis == null)
				{
					FPrimaryXAxis = FirstAxis(TRtAxisPosition.Bottom);
				}
				if (FPrimaryYAxis == null)
				{
					FPrimaryYAxis = FirstAxis(TRtAxisPosition.Left);
				}
			}
			finally
			{
				FDoingPrimary = false;
			}
		}

		TRtAxis FirstAxis(TRtAxisPosition Position)
		{
			// Only Bottom counts as horizontal; any other position looks for a vertical axis.
			bool horizontal = Position == TRtAxisPosition.Bottom;
			for (int i = 0; i < ControlCount; i++)
			{
				if (get_Controls(i) is TRtAxis && ((TRtAxis)get_Controls(i)).Horizontal == horizontal)
				{
					return (TRtAxis)get_Controls(i);
				}
			}
			// When no axis matches, a new one is made. It is owned by the graph's owner, placed on
			// the graph and given the graph's undo stack.
			TRtAxis axis = new TRtAxis(this.Owner);
			axis.Position = Position;
			axis.Parent = this;
			axis.UndoStack = FUndoStack;
			return axis;
		}

		/// <summary>
		/// Lists the axes (a coupled graph's borrowed X axis too), finds the coupled graphs and
		/// lays out every axis and the drawing area.
		/// </summary>
		internal void Calculate()
		{
			// Snapshot of the axes from the last pass, used to spot axes added since then.
			TList known = new TList();
			for (int i = 0; i < FAxes.Count; i++)
			{
				known.Add(FAxes[i]);
			}
			FAxes.Clear();
			for (int i = 0; i < ControlCount; i++)
			{
				if (get_Controls(i) is TRtAxis)
				{
					FAxes.Add(get_Controls(i));
				}
			}
			// A primary X axis that lies on another graph is still listed, so a coupled graph lays
			// out against the borrowed axis.
			if (FPrimaryXAxis != null && FAxes.IndexOf(FPrimaryXAxis) < 0)
			{
				FAxes.Add(FPrimaryXAxis);
			}
			CheckCoupled();
			// FRecalculate stays set only when Updating() returns true.
			FRecalculate = Updating();
			for (int i = 0; i < FAxes.Count; i++)
			{
				if (((TRtAxis)FAxes[i]).Parent == this)
				{
					((TRtAxis)FAxes[i]).Calculate();
					break;
				}
			}
			bool refit = false;
			for (int i = 0; i < FAxes.Count; i++)
			{
				// A new axis gets fresh ranges and forces another pass. That pass finds every axis
				// in its snapshot, so the recursion ends after one more run unless further axes
				// appear.
				if (known.IndexOf(FAxes[i]) < 0)
				{
					((TRtAxis)FAxes[i]).RangeModified();
					((TRtAxis)FAxes[i]).GetNewRanges();
					refit = true;
				}
			}
			known.Free();
			if (refit)
			{
				Calculate();
				return;
			}
			for (int i = 0; i < FRelatedSeries.Count; i++)
			{
				((RtSeries.TRtSeries)FRelatedSeries[i]).TestVisbleChanged();
			}
		}

		/// <summary>
		/// A graph whose primary X axis lies on another graph is coupled to it; the graphs that
		/// borrow this graph's axis are its child graphs.
		/// </summary>
		public void CheckCoupled()
		{
			// A graph is coupled when its primary X axis is parented by a different TRtGraph2D.
			FIsCoupledGraph = FPrimaryXAxis != null && FPrimaryXAxis.Parent != this && FPrimaryXAxis.Parent is TRtGraph2D;
			FChildGraphs.Clear();
			Component owner = this.Owner;
			// Child graphs are the components of this graph's owner whose primary X axis sits on
			// this graph.
			if (owner != null)
			{
				for (int i = 0; i < owner.ComponentCount; i++)
				{
					TRtGraph2D graph = TComponentHelper.get_Components(owner, i) as TRtGraph2D;
					if (graph != null && graph != this && graph.FPrimaryXAxis != null && graph.FPrimaryXAxis.Parent == this)
					{
						FChildGraphs.Add(graph);
					}
				}
			}
			FHasChildGraphs = FChildGraphs.Count > 0;
			// The graph that owns the borrowed axis refreshes its own child list as well.
			if (FIsCoupledGraph)
			{
				((TRtGraph2D)FPrimaryXAxis.Parent).CheckCoupled();
			}
		}

		/// <summary>
		/// The graphs that share this graph's X axis: the graph owning it and its child graphs,
		/// without this one.
		/// </summary>
		TList CoupledGraphs()
		{
			// The caller must free the returned list. Example: graphs B and C borrow A's X axis;
			// for B the list holds A and C, for A it holds B and C.
			TList result = new TList();
			TRtGraph2D main = this;
			if (FIsCoupledGraph)
			{
				main = (TRtGraph2D)FPrimaryXAxis.Parent;
				result.Add(main);
			}
			for (int i = 0; i < main.FChildGraphs.Count; i++)
			{
				if (main.FChildGraphs[i] != this)
				{
					result.Add(main.FChildGraphs[i]);
				}
			}
			return result;
		}

		/// <summary>
		/// After this graph's axes took a zoom step, the other axes of the coupled graphs take one
		/// at their current range, so every zoom stack keeps the same stages.
		/// </summary>
		internal void FixChildZoomStack()
		{
			TList graphs = CoupledGraphs();
			for (int i = 0; i < graphs.Count; i++)
			{
				TRtGraph2D graph = (TRtGraph2D)graphs[i];
				for (int j = 0; j < graph.FAxes.Count; j++)
				{
					TRtAxis axis = (TRtAxis)graph.FAxes[j];
					// Axes that this graph also lists, such as the shared X axis, have already
					// taken the step and are skipped.
					if (FAxes.IndexOf(axis) < 0)
					{
						axis.ZoomIn(axis.Start, axis.Stop);
					}
				}
				graph.SeriesModified();
			}
			graphs.Free();
		}

		internal void RepaintChildGraphs()
		{
			TList graphs = CoupledGraphs();
			for (int i = 0; i < graphs.Count; i++)
			{
				((TRtGraph2D)graphs[i]).SeriesModified();
			}
			graphs.Free();
		}

		internal bool GetCanRedoZoom()
		{
			// Redo is possible while either primary axis is below its last stage. With a buffer of
			// 5, stage 3 can redo and stage 4 cannot.
			return FPrimaryXAxis != null && FPrimaryXAxis.ZoomStage < FPrimaryXAxis.ZoomBufferSize - 1 || FPrimaryYAxis != null && FPrimaryYAxis.ZoomStage < FPrimaryYAxis.ZoomBufferSize - 1;
		}

		internal int GetZoomBufferSize()
		{
			return FPrimaryXAxis != null ? FPrimaryXAxis.ZoomBufferSize : 0;
		}

		internal int GetCurrentZoomStage()
		{
			return FPrimaryXAxis != null ? FPrimaryXAxis.ZoomStage : 0;
		}

		public void RedoZoom()
		{
			if (CanRedoZoom)
			{
				for (int i = 0; i < FAxes.Count; i++)
				{
					((TRtAxis)FAxes[i]).RedoZoom();
				}
				SeriesModified();
				// -1 tells StepOtherAxes to redo instead of jumping to a stage.
				StepOtherAxes(-1);
			}
		}

		public void ZoomToStage(int Stage)
		{
			for (int i = 0; i < FAxes.Count; i++)
			{
				((TRtAxis)FAxes[i]).ZoomToStage(Stage);
			}
			SeriesModified();
			StepOtherAxes(Stage);
		}

		/// <summary>
		/// Moves the axes of the coupled graphs that this graph does not hold to the next zoom
		/// stage (Stage -1) or to the given stage.
		/// </summary>
		void StepOtherAxes(int Stage)
		{
			TList graphs = CoupledGraphs();
			for (int i = 0; i < graphs.Count; i++)
			{
				TRtGraph2D graph = (TRtGraph2D)graphs[i];
				for (int j = 0; j < graph.FAxes.Count; j++)
				{
					TRtAxis axis = (TRtAxis)graph.FAxes[j];
					if (FAxes.IndexOf(axis) < 0)
					{
						if (Stage < 0)
						{
							axis.RedoZoom();
						}
						else
						{
							axis.ZoomToStage(Stage);
						}
					}
				}
				graph.SeriesModified();
			}
			graphs.Free();
		}

		/// <summary>
		/// Paints the graph, its markers and labels, and the child graphs at their place, moved
		/// by DX, DY.
		/// </summary>
		internal void PaintToImage(System.Drawing.Image Image, float DX, float DY)
		{
			MetaGraphicsHolder frame;
			// One Graphics over the image draws this graph shifted by DX, DY, then each child
			// graph shifted by its offset from this graph.
			frame.dMeta = System.Drawing.Graphics.FromImage(Image);
			frame.dMeta.TranslateTransform(DX, DY);
			PaintToMetafile(ref frame, this, this);
			for (int i = 0; i < FChildGraphs.Count; i++)
			{
				TRtGraph2D child = (TRtGraph2D)FChildGraphs[i];
				frame.dMeta.ResetTransform();
				// Example: with DX and DY 0, a child whose Top is 120 px below this graph's Top is
				// drawn 120 px lower.
				frame.dMeta.TranslateTransform(DX + child.Left - Left, DY + child.Top - Top);
				PaintToMetafile(ref frame, this, child);
			}
			frame.dMeta.Free();
		}

		/// <summary>
		/// The image leaves out a vertical scroll bar on the left: it starts at the leftmost left
		/// axis of this graph and its child graphs.
		/// </summary>
		internal int ImageGraphLeft()
		{
			ResultHolder frame;
			frame.Result = 0;
			// Without a visible vertical scroll bar the image starts at 0. Otherwise
			// FindLeftmostAxis starts from the bar's width and checks this graph and each child.
			if (FVScrollbar != null && FVScrollbar.Visible)
			{
				frame.Result = FVScrollbar.Width;
				FindLeftmostAxis(ref frame, this);
				for (int i = 0; i < FChildGraphs.Count; i++)
				{
					FindLeftmostAxis(ref frame, (TRtGraph2D)FChildGraphs[i]);
				}
			}
			return frame.Result;
		}

		/// <summary>
		/// The image height leaves out the horizontal scroll bar and reaches down over the child
		/// graphs.
		/// </summary>
		internal int ImageGraphHeight()
		{
			// Example: a height of 300 with a 17 px horizontal bar gives 283; a child whose bottom
			// lies 450 px below this graph's Top raises the result to 450.
			int result = Height;
			if (FHScrollBar != null && FHScrollBar.Visible)
			{
				result = result - FHScrollBar.Height;
			}
			for (int i = 0; i < FChildGraphs.Count; i++)
			{
				TRtGraph2D child = (TRtGraph2D)FChildGraphs[i];
				result = Math.Max(result, child.Top + child.Height - Top);
			}
			return result;
		}
	}
}
