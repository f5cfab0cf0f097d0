/*
 * Draws a point series with error bars. Four optional vectors give, for each data index, the
 * distance from the point to the right, left, upper and lower end of its bar. Calculate widens the
 * axis ranges by these distances, CalculatePoints turns each bar end into a world coordinate kept
 * in four lists, and PaintGr draws the line, then the bars through DrawIndicators, then the
 * symbols. The Delta setters link the series and each vector both ways, so Notification can clear
 * a property when its vector is removed. The stream, XML and INI routines save the line settings
 * and the four vector references in a fixed order.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using RtIO.Units;
using RtGDI.Units;
using RtVectors.Units;
using RtSeries.Units;
using RtUndoStack.Units;
using RtStyles.Units;
using RtMath.Units;
using RtLocalize.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RtSeries
{
	public partial class TRtPointWithErrorSeries : TRtPointSeries
	{
		/// <summary>
		/// Error distances for the right-hand bar ends, indexed by data index rather than by drawn
		/// point; may be null, and may be shorter than the X and Y data.
		/// </summary>
		internal RtVectors.TRtCustomDoubleVector FdXPlus;
		internal RtVectors.TRtCustomDoubleVector FdXMinus;
		internal RtVectors.TRtCustomDoubleVector FdYPlus;
		internal RtVectors.TRtCustomDoubleVector FdYMinus;
		/// <summary>
		/// World coordinates of the right-hand bar ends. They are rebuilt by CalculatePoints and
		/// read by DrawIndicators at the position of the drawn point, not at the data index.
		/// </summary>
		internal RtVectors.TRtSingleVector FWdXPlus;
		internal RtVectors.TRtSingleVector FWdXMinus;
		internal RtVectors.TRtSingleVector FWdYPlus;
		internal RtVectors.TRtSingleVector FWdYMinus;
		/// <summary>
		/// Style of the bars; its colour, width and dash are copied into FErrorIndicatorsPen by
		/// TestVisbleChanged.
		/// </summary>
		internal RtStyles.TRtLineSettings FErrorIndicator;
		internal System.Drawing.Pen FErrorIndicatorsPen;
		/// <summary>
		/// Last seen visibility of the bars, so TestVisbleChanged calls RangesModified only when
		/// visibility actually changes.
		/// </summary>
		internal bool FLastIndicatorsVisible;
		/// <summary>
		/// Optional per-point hooks that replace the stored error distance; each getter takes the
		/// absolute value of whatever they return.
		/// </summary>
		internal TRtValueTransformation mGetDxPlusTransformation;
		internal TRtValueTransformation mGetDxMinusTransformation;
		internal TRtValueTransformation mGetDyPlusTransformation;
		internal TRtValueTransformation mGetDyMinusTransformation;
		/// <summary>
		/// Single handler asked, point by point, which pen to use for a bar and whether to draw it.
		/// </summary>
		internal TRtPenEventHandler mOnGetIndicatorsPen;
		/// <summary>
		/// Guards Dispose so the owned pen, settings and lists are freed once only.
		/// </summary>
		private bool Disposed_;
		internal void SetErrorIndicator(RtStyles.TRtLineSettings Value)
		{
			// Copies the settings into the existing instance instead of replacing it, so the
			// callback handed over in the constructor stays attached.
			this.FErrorIndicator.Assign(Value);
		}



		internal double GetDxPlus(int Idx)
		{
			// A null vector or an index at or past its end gives 0. Otherwise the sign is dropped,
			// so a stored -2.5 becomes 2.5.
			double Result = this.FdXPlus != null && Idx < this.FdXPlus.Count ? System.Math.Abs(this.FdXPlus[Idx]) : 0;

					// The hook receives the already positive value and the data index. Its result
					// is made positive again, so a handler returning -3 yields 3.
					if (this.mGetDxPlusTransformation != null)
					{

TRtTransformEventArgs Args;
Args.Value = Result;
Args.Index = Idx;
Result = System.Math.Abs(this.mGetDxPlusTransformation(this, Args));

					}

					return Result;
		}


		internal double GetDxMinus(int Idx)
		{
			double Result = this.FdXMinus != null && Idx < this.FdXMinus.Count ? System.Math.Abs(this.FdXMinus[Idx]) : 0;

					if (this.mGetDxMinusTransformation != null)
					{

TRtTransformEventArgs Args;
Args.Value = Result;
Args.Index = Idx;
Result = System.Math.Abs(this.mGetDxMinusTransformation(this, Args));

					}

					return Result;
		}


		internal double GetDyPlus(int Idx)
		{
			double Result = this.FdYPlus != null && Idx < this.FdYPlus.Count ? System.Math.Abs(this.FdYPlus[Idx]) : 0;

					if (this.mGetDyPlusTransformation != null)
					{

TRtTransformEventArgs Args;
Args.Value = Result;
Args.Index = Idx;
Result = System.Math.Abs(this.mGetDyPlusTransformation(this, Args));

					}

					return Result;
		}


		internal double GetDyMinus(int Idx)
		{
			double Result = this.FdYMinus != null && Idx < this.FdYMinus.Count ? System.Math.Abs(this.FdYMinus[Idx]) : 0;

					if (this.mGetDyMinusTransformation != null)
					{

TRtTransformEventArgs Args;
Args.Value = Result;
Args.Index = Idx;
Result = System.Math.Abs(this.mGetDyMinusTransformation(this, Args));

					}

					return Result;
		}


		internal void SetDeltaXPlus(RtVectors.TRtCustomDoubleVector Value)
		{
			// Assigning the vector already in use does nothing: no undo entry is pushed and no
			// redraw is requested.
			if (!Equals(Value, this.FdXPlus))
			{

				// Unlinks the old vector from this series unless that vector is being destroyed.
				if (this.FdXPlus != null && (this.FdXPlus.ComponentState & (TComponentState.csDestroying)) == 0)
				{

 this.FdXPlus.FRelatedSeries.Remove(this);

				}

				if (FUndoStack != null)
				{

 // Pushed before the field changes, so the undo stack sees the old value.
 FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaXPlus, "DeltaXPlus");

				}

				// Records whether the property was empty before, because the design-time data
				// shift below runs only on the first assignment.
				var b = this.FdXPlus == null;

this.FdXPlus = Value;

				if (Value != null)
				{

 Value.FRelatedSeries.Add(this);
if ((this.ComponentState & (TComponentState.csDesigning)) != 0)
{

 if (this.FdXPlus.Count == 0)
{
// At design time, an empty vector is filled with 11 sample errors between LStop and 2*LStop. LStop
// is one twentieth of the axis span; for an axis from 0 to 100, the errors fall between 5 and 10.
// Without an axis, they fall between 0.5 and 1.
double LStop = this.XAxis != null ? ((this.XAxis.Stop - this.XAxis.Start) / 20) : 0.5;
					for (int i = 0; i != 11; ++i) this.FdXPlus[i] = (LStop) + (Borland.Delphi.Units.System.Random() * (LStop));
}
// Only when the property was empty before, and X data is a TRtDoubleVector without persistent
// values. Then X values 1 to 10 are moved down by i/10 of the last sample error: with FdXPlus[10]
// = 8, X[5] drops by 4 and X[10] by 8.
if ((b && FXData is RtVectors.TRtDoubleVector && !((RtVectors.TRtDoubleVector) FXData).PersistentValues)) {
					for (int i = 1; i != 11; ++i) this.FXData[i] = (FXData[i] - ((i / 10.0) * FdXPlus[10]));
}

				}

				}

				if (Value != null)
				{

 // Requests free notification, so Notification can set the property back to null when this vector
 // is removed.
 Value.FreeNotification(this);

				}

				if (this.FXAxis != null)
				{

 // Bar ends change the extent of the series, so the axis range and the graph are told.
 this.FXAxis.RangeModified();

				}

				if (this.FGraph != null)
				{

 this.FGraph.SeriesModified();

				}

			}

		}


		internal void SetDeltaXMinus(RtVectors.TRtCustomDoubleVector Value)
		{
			if (!Equals(Value, this.FdXMinus))
			{

				if (this.FdXMinus != null && (this.FdXMinus.ComponentState & (TComponentState.csDestroying)) == 0)
				{

 this.FdXMinus.FRelatedSeries.Remove(this);

				}

				if (FUndoStack != null)
				{

 FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaXMinus, "DeltaXMinus");

				}

				// Same steps as SetDeltaXPlus, with the left-hand bar ends.
				var b = this.FdXMinus == null;

this.FdXMinus = Value;

				if (Value != null)
				{

 Value.FRelatedSeries.Add(this);
if ((this.ComponentState & (TComponentState.csDesigning)) != 0)
{

 if (this.FdXMinus.Count == 0)
{
double LStop = this.XAxis != null ? ((this.XAxis.Stop - this.XAxis.Start) / 20) : 0.5;
					for (int i = 0; i != 11; ++i) this.FdXMinus[i] = (LStop) + (Borland.Delphi.Units.System.Random() * (LStop));
}
if ((b && FXData is RtVectors.TRtDoubleVector && !((RtVectors.TRtDoubleVector) FXData).PersistentValues)) {
					// Adds (10 - i)/10 of the first sample error to X values 0 to 9. With
					// FdXMinus[0] = 6, X[0] rises by 6 and X[9] by 0.6.
					for (int i = 0; i != 10; ++i) this.FXData[i] = (FXData[i] + ((10 - (i)) / 10.0) * FdXMinus[0]);
}

				}

				}

				if (Value != null)
				{

 Value.FreeNotification(this);

				}

				if (this.FXAxis != null)
				{

 this.FXAxis.RangeModified();

				}

				if (this.FGraph != null)
				{

 this.FGraph.SeriesModified();

				}

			}

		}


		internal void SetDeltaYPlus(RtVectors.TRtCustomDoubleVector Value)
		{
			if (!Equals(Value, this.FdYPlus))
			{

				if (this.FdYPlus != null && (this.FdYPlus.ComponentState & (TComponentState.csDestroying)) == 0)
				{

 this.FdYPlus.FRelatedSeries.Remove(this);

				}

				if (FUndoStack != null)
				{

 FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaYPlus, "DeltaYPlus");

				}

				// Same steps as SetDeltaXPlus, with the upper bar ends on the Y data and the Y
				// axis.
				var b = this.FdYPlus == null;

this.FdYPlus = Value;

				if (Value != null)
				{

 Value.FRelatedSeries.Add(this);
if ((this.ComponentState & (TComponentState.csDesigning)) != 0)
{

 if (this.FdYPlus.Count == 0)
{
// Sample errors use one twentieth of the Y axis span, or 0.5 when there is no Y axis.
double LStop = this.YAxis != null ? ((this.YAxis.Stop - this.YAxis.Start) / 20) : 0.5;
					for (int i = 0; i != 11; ++i) this.FdYPlus[i] = (LStop) + (Borland.Delphi.Units.System.Random() * (LStop));
}
if ((b && FYData is RtVectors.TRtDoubleVector && !((RtVectors.TRtDoubleVector) FYData).PersistentValues)) {
					for (int i = 1; i != 11; ++i) this.FYData[i] = (FYData[i] - ((i / 10.0) * FdYPlus[10]));
}

				}

				}

				if (Value != null)
				{

 Value.FreeNotification(this);

				}

				if (this.FYAxis != null)
				{

 this.FYAxis.RangeModified();

				}

				if (this.FGraph != null)
				{

 this.FGraph.SeriesModified();

				}

			}

		}


		internal void SetDeltaYMinus(RtVectors.TRtCustomDoubleVector Value)
		{
			if (!Equals(Value, this.FdYMinus))
			{

				if (this.FdYMinus != null && (this.FdYMinus.ComponentState & (TComponentState.csDestroying)) == 0)
				{

 this.FdYMinus.FRelatedSeries.Remove(this);

				}

				if (FUndoStack != null)
				{

 FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaYMinus, "DeltaYMinus");

				}

				// Same steps as SetDeltaXPlus, with the lower bar ends on the Y data and the Y
				// axis.
				var b = this.FdYMinus == null;

this.FdYMinus = Value;

				if (Value != null)
				{

 Value.FRelatedSeries.Add(this);
if ((this.ComponentState & (TComponentState.csDesigning)) != 0)
{

 if (this.FdYMinus.Count == 0)
{
double LStop = this.YAxis != null ? ((this.YAxis.Stop - this.YAxis.Start) / 20) : 0.5;
					for (int i = 0; i != 11; ++i) this.FdYMinus[i] = (LStop) + (Borland.Delphi.Units.System.Random() * (LStop));
}
if ((b && FYData is RtVectors.TRtDoubleVector && !((RtVectors.TRtDoubleVector) FYData).PersistentValues)) {
					// Raises Y values 0 to 9 by a share of the first sample error that shrinks
					// from 10/10 down to 1/10.
					for (int i = 0; i != 10; ++i) this.FYData[i] = (FYData[i] + ((10 - (i)) / 10.0) * FdYMinus[0]);
}

				}

				}

				if (Value != null)
				{

 Value.FreeNotification(this);

				}

				if (this.FYAxis != null)
				{

 this.FYAxis.RangeModified();

				}

				if (this.FGraph != null)
				{

 this.FGraph.SeriesModified();

				}

			}

		}


		internal void DrawIndicators(System.Drawing.Graphics Gr)
		{
			// Half the length of each end cap. A symbol size of 9 gives Cap 4, so each cap is 8
			// pixels long.
			float Cap = ((float) ((this.FPointSymbolSettings.Size - 1) / 2.0));

// Args is created once before the loop. A handler's changes to Pen or Visible stay in place for
// the following points unless the handler resets them.
TRtPenEventArgs Args = default(TRtPenEventArgs);
Args.Pen = this.FErrorIndicatorsPen;
Args.Visible = this.FErrorIndicator.Visible;
// Walks drawn points by position. FPointIndex maps each position back to its data index for the
// handler.
int tmp1; tmp1 = this.FPointCount - 1; for (int i = 0; i <= tmp1; i++)
			{

				if (mOnGetIndicatorsPen != null)
					{

						int Idx = this.FPointIndex[i];

Args.Index = Idx;
// The handler gets the transformed data values of the point, not its screen position.
Args.X = TransformX(this.FXData[Idx], Idx);
Args.Y = TransformY(this.FYData[Idx], Idx);
this.mOnGetIndicatorsPen(this, ref Args);

					}

					if (Args.Visible)
					{

						// Each side is drawn only where its world list has an entry at this
						// position. Each side is a stem from the point to the bar end, plus a cap
						// across that end.
						if (i < this.FWdXPlus.Count)
					{

 Gr.DrawLine(Args.Pen, this.FPoints[i].X, this.FPoints[i].Y, this.FWdXPlus[i], this.FPoints[i].Y);
Gr.DrawLine(Args.Pen, this.FWdXPlus[i], (this.FPoints[i].Y - Cap), this.FWdXPlus[i], (this.FPoints[i].Y + Cap));

					}

					if (i < this.FWdXMinus.Count)
					{

 Gr.DrawLine(Args.Pen, this.FWdXMinus[i], this.FPoints[i].Y, this.FPoints[i].X, this.FPoints[i].Y);
Gr.DrawLine(Args.Pen, this.FWdXMinus[i], (this.FPoints[i].Y - Cap), this.FWdXMinus[i], (this.FPoints[i].Y + Cap));

					}

					if (i < this.FWdYPlus.Count)
					{

 // Draws the Y stems from the bar end to the point. DrawLine gives the same segment in either
 // direction.
 Gr.DrawLine(Args.Pen, this.FPoints[i].X, this.FWdYPlus[i], this.FPoints[i].X, this.FPoints[i].Y);
Gr.DrawLine(Args.Pen, (this.FPoints[i].X - Cap), this.FWdYPlus[i], (this.FPoints[i].X + Cap), this.FWdYPlus[i]);

					}

					if (i < this.FWdYMinus.Count)
					{

 Gr.DrawLine(Args.Pen, this.FPoints[i].X, this.FWdYMinus[i], this.FPoints[i].X, this.FPoints[i].Y);
Gr.DrawLine(Args.Pen, (this.FPoints[i].X - Cap), this.FWdYMinus[i], (this.FPoints[i].X + Cap), this.FWdYMinus[i]);

					}

					}

			}

		}


		internal void SetDxPlusTransformation(TRtValueTransformation Value)
		{
			// Setting a hook changes the error distances, and so the ranges, which is why
			// RangesModified follows.
			this.mGetDxPlusTransformation = Value;
this.RangesModified();
		}


		internal void SetDxMinusTransformation(TRtValueTransformation Value)
		{
			this.mGetDxMinusTransformation = Value;
this.RangesModified();
		}


		internal void SetDyPlusTransformation(TRtValueTransformation Value)
		{
			this.mGetDyPlusTransformation = Value;
this.RangesModified();
		}


		internal void SetDyMinusTransformation(TRtValueTransformation Value)
		{
			this.mGetDyMinusTransformation = Value;
this.RangesModified();
		}


		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
// Only removals matter, and none while this series is itself being destroyed.
if ((this.ComponentState & (TComponentState.csDestroying)) == 0 && (Operation == Borland.Vcl.TOperation.opRemove))
{

 if (Equals(AComponent, this.FdXPlus))
{
// Goes through the property setter, so the reference is cleared with the same undo push, unlinking
// and redraw as any other assignment.
this.DeltaXPlus = null;

}

				if (Equals(AComponent, this.FdXMinus))
{
this.DeltaXMinus = null;

}

				if (Equals(AComponent, this.FdYPlus))
{
this.DeltaYPlus = null;

}

				if (Equals(AComponent, this.FdYMinus))
{
this.DeltaYMinus = null;

}

				}

		}


		protected internal override void SetUndoStack(RtUndoStack.TRtUndoStack Value)
		{
			base.SetUndoStack(Value);
// Keeps the bar style on the same undo stack as the series, so style edits can be undone as well.
this.FErrorIndicator.UndoStack = this.FUndoStack;
		}


		protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
		{
			base.WriteToInner(Node);
// Writes the bar settings under a child node named ErrorIndicator, with the four vector references
// as attributes. ReadFrom(IXMLNode) reads that same node back.
var node = Node.AddChild("ErrorIndicator");
RtIO.Units.RtIO.ToNode(node, this.FErrorIndicator, "Line");
node.SetAttribute("DeltaXPlus", this.DataRef((this.DeltaXPlus)));
node.SetAttribute("DeltaXMinus", this.DataRef((this.DeltaXMinus)));
node.SetAttribute("DeltaYPlus", this.DataRef((this.DeltaYPlus)));
node.SetAttribute("DeltaYMinus", this.DataRef((this.DeltaYMinus)));
		}


		public TRtPointWithErrorSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Owned pen that draws the bars; it starts out gray and is updated whenever
			// TestVisbleChanged runs.
			FErrorIndicatorsPen = new System.Drawing.Pen(System.Drawing.Color.Gray);

			// TestVisbleChanged is handed to the settings as their callback, which keeps the pen
			// in step with them.
			FErrorIndicator = new RtStyles.TRtLineSettings(TestVisbleChanged);

FErrorIndicator.Color = RtGDI.Units.RtGDI.ColorToARGB("Gray");
// The four world lists are created here and never replaced; CalculatePoints only clears them and
// fills them again.
FWdXPlus = new RtVectors.TRtSingleVector();
FWdXMinus = new RtVectors.TRtSingleVector();
FWdYPlus = new RtVectors.TRtSingleVector();
FWdYMinus = new RtVectors.TRtSingleVector();
		}


		public override void Dispose()
		{
			if (!this.Disposed_)
			{

 // Frees everything the constructor created, then disposes the base. Disposed_ makes a second call
 // do nothing.
 Borland.Delphi.TObjectHelper.Free(this.FErrorIndicatorsPen);
this.FErrorIndicator.Free();
this.FWdXPlus.Free();
this.FWdXMinus.Free();
this.FWdYPlus.Free();
this.FWdYMinus.Free();
base.Dispose();
this.Disposed_ = true;

			}

		}


		public override void TestVisbleChanged()
		{
			FErrorIndicatorsPen.Color = System.Drawing.Color.FromArgb(FErrorIndicator.Color);
FErrorIndicatorsPen.Width = (float) FErrorIndicator.Width;
FErrorIndicatorsPen.DashStyle = FErrorIndicator.DashStyle;
// A change of visibility alters SeriesVisible and Calculate, so the ranges are refreshed. Colour,
// width and dash changes only touch the pen.
if (FErrorIndicator.Visible != FLastIndicatorsVisible)
{

 FLastIndicatorsVisible = FErrorIndicator.Visible;
RangesModified();

			}

			base.TestVisbleChanged();
		}


		public override void CalculatePoints()
		{
			int Idx;
base.CalculatePoints();
// The world lists are rebuilt for all points on every call, as DrawIndicators reads them by
// point position.
this.FWdXPlus.Clear();
this.FWdXMinus.Clear();
this.FWdYPlus.Clear();
this.FWdYMinus.Clear();

			// With no data or hidden bars the lists stay empty, and DrawIndicators draws nothing.
			if (FCount != 0 && this.FErrorIndicator.Visible)
			{

				int tmp1; tmp1 = this.FPointCount - 1; for (int i = 0; i <= tmp1; i++)
			{
Idx = FPointIndex[i];

				if (FdXPlus != null && Idx < this.FdXPlus.Count)
			{

 // Each bar end is the transformed data value plus or minus the error, mapped to world coordinates
 // by the axis. For X = 10 with DxPlus = 2, the axis maps 12.
 this.FWdXPlus.Add(this.FXAxis.NumberToWorld(TransformX(this.XData[Idx], Idx) + this.GetDxPlus(Idx)));

			}

			if (FdXMinus != null && Idx < this.FdXMinus.Count)
			{

 this.FWdXMinus.Add(this.FXAxis.NumberToWorld(TransformX(this.XData[Idx], Idx) - this.GetDxMinus(Idx)));

			}

			if (this.FdYPlus != null && Idx < this.FdYPlus.Count)
			{

 this.FWdYPlus.Add(this.FYAxis.NumberToWorld(TransformY(this.YData[Idx], Idx) + this.GetDyPlus(Idx)));

			}

			if (this.FdYMinus != null && Idx < this.FdYMinus.Count)
			{

 this.FWdYMinus.Add(this.FYAxis.NumberToWorld(TransformY(this.YData[Idx], Idx) - this.GetDyMinus(Idx)));

			}

			}

			}

		}


		public override int GetItemHeight()
		{
			int Result = base.GetItemHeight();
// Adds 8 to the legend row only when vertical bars are shown, so there is room for the stems above
// and below the symbol.
if (this.ErrorIndicator.Visible)
{

 if (this.FdYPlus != null || this.FdYMinus != null)
{
Result = Result + 8;

 }

			}

			return Result;
		}


		public override bool HasValuesAt(int Idx)
		{
			// True when outliers are shown, or when neither X nor Y at this index is an outlier.
			bool Result = OutliersVisible || ((XData.IsOutlier(Idx) || YData.IsOutlier(Idx)) != true);
// While outliers are hidden, an outlier flag in any error vector at this index hides the point as
// well.
if (Result && !OutliersVisible)
{

 if (this.FdXMinus != null && Idx < this.FdXMinus.Count && FdXMinus.IsOutlier(Idx))
{
Result = false;

 }

			if (this.FdXPlus != null && Idx < this.FdXPlus.Count && FdXPlus.IsOutlier(Idx))
{
Result = false;

 }

			if (this.FdYMinus != null && Idx < this.FdYMinus.Count && FdYMinus.IsOutlier(Idx))
{
Result = false;

 }

			if (this.FdYPlus != null && Idx < this.FdYPlus.Count && FdYPlus.IsOutlier(Idx))
{
Result = false;

 }

			}

			return Result;
		}


		public override bool SeriesVisible()
		{
			// A series that has no line, area or symbols still counts as visible when its bars are
			// shown and at least one error vector is set.
			bool Result = FVisible && (this.FLineSettings.Visible || this.FAreaSettings.Visible || this.FPointSymbolSettings.Visible || (this.FErrorIndicator.Visible && (this.FdXPlus != null || this.FdXMinus != null || this.FdYPlus != null || this.FdYMinus != null)));
return Result;
		}


		public override void PaintGr(System.Drawing.Graphics Gr)
		{
			if (this.FXAxis != null && this.FYAxis != null && this.FGraph != null && this.SeriesVisible())
			{

 // Points are recalculated only when flagged, so the world lists stay in step with FPoints.
 if (this.FRecalculatePoints)
{
CalculatePoints();

 }

			if (this.FPointCount > 0)
			{

 // With a fill that is not fully opaque, the current clip is saved and holes are cut with
 // ShootHolesToClip before the line and bars are drawn.
 if (this.FPointCount > 1 && (RtGDI.Units.RtGDI.GetAlpha(this.FPointSymbolSettings.FillColor) != 255))
{
FOriginalClip = Gr.Clip.Clone();

					ShootHolesToClip(Gr);

}

				if (this.FPointCount > 1)
			{

 DrawLine(Gr);

			}

			// Bars are drawn after the line and while the cut clip is still active. The clip is
			// restored before the symbols are drawn on top.
			DrawIndicators(Gr);

			if (this.FPointCount > 1 && (RtGDI.Units.RtGDI.GetAlpha(this.FPointSymbolSettings.FillColor) != 255)) {
					Gr.SetClip(this.FOriginalClip, System.Drawing.Drawing2D.CombineMode.Replace);
}
			DrawSymbols(Gr);

			}

			}

		}


		public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e)
		{
			this.DrawListItem(e, LegendItemStyle.Filled);
		}


		public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e, LegendItemStyle Style)
		{
			if (this.FErrorIndicator.Visible)
			{

 if (this.DeltaXPlus != null || this.DeltaXMinus != null || this.DeltaYPlus != null || this.DeltaYMinus != null)
{
// Same cap half-length as on the chart, so the legend caps match the plotted ones.
float Cap = ((float) (((this.FPointSymbolSettings.Size - 1) / 2.0)));

					float LErrWidth = ErrorIndicator.Width;
					// A width of 0 counts as 1 when sizing the legend bars.
					if (LErrWidth == 0)
					{
						LErrWidth = 1;

}
					// Vertical stems reach half the item height, less two pen widths. Horizontal
					// stems reach a quarter of the item width, less two pen widths. A 40 by 16
					// item with width 1 gives hss 7 and wss 9.5.
					float hss = ((float) (((e.Rect.Height - (2 * LErrWidth)) / 2)));

					float wss = ((float) (((e.Rect.Width - (2 * LErrWidth)) / 4)));

					System.Drawing.PointF ctr = new System.Drawing.PointF();
					ctr.X = ((float) (e.Rect.X + (e.Rect.Width / 2.0)));
					ctr.Y = ((float) (e.Rect.Y + (e.Rect.Height / 2.0)));
					// With horizontal error vectors, a Filled legend item is drawn with the
					// AscendingDiagonal style instead.
					if (Style == LegendItemStyle.Filled)
					{

						if (this.DeltaXPlus != null || this.DeltaXMinus != null)
						{

							Style = LegendItemStyle.AscendingDiagonal;

}

					}


					base.DrawListItem(e, Style);

					if (this.DeltaXPlus != null)
					{

						// Stems start one pixel past the cap half-length from the centre and end
						// at the cap.
						e.Graphics.DrawLine(this.FErrorIndicatorsPen, (ctr.X + Cap + 1), ctr.Y, (ctr.X + wss), ctr.Y);

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, (ctr.X + wss), (ctr.Y - Cap), (ctr.X + wss), (ctr.Y + Cap));

					}

					if (this.DeltaXMinus != null)
					{

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, (ctr.X - Cap - 1), ctr.Y, (ctr.X - wss), ctr.Y);

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, (ctr.X - wss), (ctr.Y - Cap), (ctr.X - wss), (ctr.Y + Cap));

					}

					if (this.DeltaYPlus != null)
					{

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, ctr.X, (ctr.Y - Cap - 1), ctr.X, (ctr.Y - hss));

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, (ctr.X - Cap), (ctr.Y - hss), (ctr.X + Cap), (ctr.Y - hss));

					}

					if (this.DeltaYMinus != null)
					{

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, ctr.X, (ctr.Y + Cap + 1), ctr.X, (ctr.Y + hss));

						e.Graphics.DrawLine(this.FErrorIndicatorsPen, (ctr.X - Cap), (ctr.Y + hss), (ctr.X + Cap), (ctr.Y + hss));

					}



					}
			else

					{
						base.DrawListItem(e, Style);

					}

					}

					else

					{
						base.DrawListItem(e, Style);

					}

		}


		public override void Calculate()
		{
			// Runs only when bars are visible, both data vectors exist and at least one error
			// vector is set. Otherwise the base calculation runs below.
			if (this.FErrorIndicator.Visible && this.FXData != null && this.FYData != null && (FdXPlus != null || FdXMinus != null || FdYPlus != null || FdYMinus != null))
			{

 // Works only when data has grown since the last run. A count that stayed the same or shrank
 // changes nothing here.
 if (this.FXData.Count > this.FLastCount || this.FYData.Count > this.FLastCount)
{
this.FCount = this.GetCount();

					if (FLastCount < this.FCount && this.FCount >= this.FMinCount)
					{
						double CValue;

						// Starts from the extreme values so the first point with values replaces
						// them.
						double XStart = Borland.Vcl.Units.Math.MaxDouble;
						double XStop = -Borland.Vcl.Units.Math.MaxDouble;
						int tmp1; tmp1 = this.FCount - 1; for (int i = 0; i <= tmp1; i++)
					{

 if (HasValuesAt(i))
					{
CValue = TransformX(FXData[i], i) - GetDxMinus(i);

						// On a log axis, lower ends at or below zero are skipped. X = 3 with
						// DxMinus = 5 gives -2, which is ignored.
						if (this.FXAxis.HasLogScaling)
						{

							if (CValue > 0 && CValue < XStart)
						{

 XStart = CValue;

						}

						}

						else

						{

							if (CValue < XStart)
						{

 XStart = CValue;

						}

						}

						}

						}

						int tmp2; tmp2 = FCount - 1; for (int i = 0; i <= tmp2; i++)
					{

 if (HasValuesAt(i))
					{
// The upper X bound is the largest value plus its right-hand error.
CValue = TransformX(FXData[i], i) + GetDxPlus(i);

						if (CValue > XStop)
						{

							XStop = CValue;

						}

						}

						}

						// If no point had values, XStart is still MaxDouble and XStop still
						// -MaxDouble, and the swap turns them into -MaxDouble and MaxDouble.
						if (XStart > XStop)
					{
CValue = XStart;
XStart = XStop;
XStop = CValue;

					}

					// The axis is told only when a bound really moved.
					if (XStart != this.FXStart || XStop != this.FXStop)
					{

 FXStart = XStart;
FXStop = XStop;
this.FXAxis.RangeModified();

					}

					double YStart = Borland.Vcl.Units.Math.MaxDouble;
					double YStop = -Borland.Vcl.Units.Math.MaxDouble;
					int tmp3; tmp3 = this.FCount - 1; for (int i = 0; i <= tmp3; i++)
					{

 if (HasValuesAt(i))
					{
CValue = TransformY(FYData[i], i) - GetDyMinus(i);

						if (this.FYAxis.HasLogScaling)
						{

							if (CValue > 0 && CValue < YStart)
						{

							YStart = CValue;

						}

						}

						else

						{

							if (CValue < YStart)
						{

 YStart = CValue;

						}

						}

						}

						}

						int tmp4; tmp4 = this.FCount - 1; for (int i = 0; i <= tmp4; i++)
					{

 if (!FYData.IsOutlier(i))
					{
// The upper Y bound is the largest value plus its upper error.
CValue = TransformY(FYData[i], i) + GetDyPlus(i);

						if (CValue > YStop)
						{

							YStop = CValue;

						}

						}

						}

						if (YStart > YStop)
						{
							CValue = YStart;
YStart = YStop;
YStop = CValue;

					}

					if (YStart != this.FYStart || YStop != this.FYStop)
					{

 this.FYStart = YStart;
this.FYStop = YStop;
this.FYAxis.RangeModified();

					}

					// After the range update, the points are flagged for recalculation, a repaint
					// is requested and the count is stored, so the next call works only on more
					// data.
					CheckLinkedMarkers();
this.FRecalculatePoints = true;
Invalidate();
this.FLastCount = this.FCount;

					}

			}

					// Returning here skips base.Calculate entirely, since this branch has already
					// done the range work.
					return;

			}

			base.Calculate();
		}


		public override void WriteTo(TStream Stream)
		{
			base.WriteTo(Stream);
// Write order: the bar settings, then the four references, then a one-byte false flag.
// ReadFrom(TStream) must read in exactly this order.
RtIO.Units.RtIO.ToStream((Stream), this.FErrorIndicator);
RtIO.Units.RtIO.StringToStream((Stream), this.DataRef((this.DeltaXPlus)));
RtIO.Units.RtIO.StringToStream((Stream), this.DataRef((this.DeltaXMinus)));
RtIO.Units.RtIO.StringToStream((Stream), this.DataRef((this.DeltaYPlus)));
RtIO.Units.RtIO.StringToStream((Stream), this.DataRef((this.DeltaYMinus)));
bool HasSettings = false;
Stream.Write(HasSettings, 1);
		}


		public override void ReadFrom(TStream Stream)
		{
			base.ReadFrom(Stream);
RtIO.Units.RtIO.FromStream((Stream), this.FErrorIndicator);
// Each reference is resolved to a component. Anything that is not a TRtCustomDoubleVector yields
// null, and the setter then runs as for any assignment.
this.DeltaXPlus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream((Stream))) as RtVectors.TRtCustomDoubleVector;
this.DeltaXMinus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream((Stream))) as RtVectors.TRtCustomDoubleVector;
this.DeltaYPlus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream((Stream))) as RtVectors.TRtCustomDoubleVector;
this.DeltaYMinus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream((Stream))) as RtVectors.TRtCustomDoubleVector;
bool HasSettings = false;
// Reads the flag and then drops it, so the stream position matches what WriteTo wrote.
Stream.Read(ref HasSettings, 1);
		}


		public override void ReadFrom(Borland.Vcl.IXMLNode Node)
		{
			base.ReadFrom(Node);
var node = Node.GetChildNodes().GetNode("ErrorIndicator");
RtIO.Units.RtIO.FromNode(node, this.FErrorIndicator, "Line");
this.DeltaXPlus = RtIO.Units.RtIO.GetComponentFromRef((string) (node.GetAttribute("DeltaXPlus"))) as RtVectors.TRtCustomDoubleVector;
this.DeltaXMinus = RtIO.Units.RtIO.GetComponentFromRef((string) (node.GetAttribute("DeltaXMinus"))) as RtVectors.TRtCustomDoubleVector;
this.DeltaYPlus = RtIO.Units.RtIO.GetComponentFromRef((string) (node.GetAttribute("DeltaYPlus"))) as RtVectors.TRtCustomDoubleVector;
this.DeltaYMinus = RtIO.Units.RtIO.GetComponentFromRef((string) (node.GetAttribute("DeltaYMinus"))) as RtVectors.TRtCustomDoubleVector;
		}


		public override void WriteTo(TCustomIniFile Ini, string Section)
		{
			base.WriteTo(Ini, Section);
RtIO.Units.RtIO.ToIni(Ini, Section, "ErrorIndicator", this.FErrorIndicator);
Ini.WriteString(Section, "DeltaXPlus", this.DataRef((this.DeltaXPlus)));
Ini.WriteString(Section, "DeltaXMinus", this.DataRef((this.DeltaXMinus)));
Ini.WriteString(Section, "DeltaYPlus", this.DataRef((this.DeltaYPlus)));
Ini.WriteString(Section, "DeltaYMinus", this.DataRef((this.DeltaYMinus)));
		}


		public override void ReadFrom(TCustomIniFile Ini, string Section)
		{
			base.ReadFrom(Ini, Section);
RtIO.Units.RtIO.FromIni(Ini, Section, "ErrorIndicator", this.FErrorIndicator);
// The current reference is the default, so a missing key keeps the vector already set.
this.DeltaXPlus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaXPlus", this.DataRef((this.DeltaXPlus)))) as RtVectors.TRtCustomDoubleVector;
this.DeltaXMinus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaXMinus", this.DataRef((this.DeltaXMinus)))) as RtVectors.TRtCustomDoubleVector;
this.DeltaYPlus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaYPlus", this.DataRef((this.DeltaYPlus)))) as RtVectors.TRtCustomDoubleVector;
this.DeltaYMinus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaYMinus", this.DataRef((this.DeltaYMinus)))) as RtVectors.TRtCustomDoubleVector;
		}


		public override void CheckDBVectors()
		{
			base.CheckDBVectors();
// Only TRtDoubleVector instances whose DBData is set are asked to update from their database.
if (FdXPlus != null && FdXPlus is RtVectors.TRtDoubleVector)
{

 var X = (RtVectors.TRtDoubleVector) FdXPlus;

				if (X.DBData)
			{

 X.UpdateDB();

			}

			}

			if (FdXMinus != null && FdXMinus is RtVectors.TRtDoubleVector)
			{

 var X = (RtVectors.TRtDoubleVector) FdXMinus;

				if (X.DBData)
			{

 X.UpdateDB();

			}

			}

			if (FdYPlus != null && FdYPlus is RtVectors.TRtDoubleVector)
			{

 var X = (RtVectors.TRtDoubleVector) FdYPlus;

				if (X.DBData)
			{

 X.UpdateDB();

			}

			}

			if (FdYMinus != null && FdYMinus is RtVectors.TRtDoubleVector)
			{

 var X = (RtVectors.TRtDoubleVector) FdYMinus;

				if (X.DBData)
			{

 X.UpdateDB();

			}

			}

		}


		[System.ComponentModel.Browsable(true)]
		public RtStyles.TRtLineSettings ErrorIndicator
		{
			get
			{
				return this.FErrorIndicator;
			}

			set
			{
				// Goes through SetErrorIndicator, which copies the values into the existing
				// settings object.
				this.SetErrorIndicator(value);
			}
		}


		[System.ComponentModel.Browsable(true)]
		public RtVectors.TRtCustomDoubleVector DeltaXPlus
		{
			get
			{
				return this.FdXPlus;
			}

			set
			{
				// Every assignment, including one from the designer, goes through SetDeltaXPlus
				// with its undo push and range refresh.
				this.SetDeltaXPlus(value);
			}
		}


		[System.ComponentModel.Browsable(true)]
		public RtVectors.TRtCustomDoubleVector DeltaXMinus
		{
			get
			{
				return this.FdXMinus;
			}

			set
			{
				this.SetDeltaXMinus(value);
			}
		}


		[System.ComponentModel.Browsable(true)]
		public RtVectors.TRtCustomDoubleVector DeltaYPlus
		{
			get
			{
				return this.FdYPlus;
			}

			set
			{
				this.SetDeltaYPlus(value);
			}
		}


		[System.ComponentModel.Browsable(true)]
		public RtVectors.TRtCustomDoubleVector DeltaYMinus
		{
			get
			{
				return this.FdYMinus;
			}

			set
			{
				this.SetDeltaYMinus(value);
			}
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DxPlusTransformation()
		{
			return this.mGetDxPlusTransformation;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DxPlusTransformation(TRtValueTransformation Value)
		{
			this.SetDxPlusTransformation(Value);
			}




		/// <summary>
		/// Holds a single handler. Adding one replaces any earlier handler, and removing clears the
		/// slot only when the same delegate is given.
		/// </summary>
		public event TRtValueTransformation DxPlusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.set_DxPlusTransformation(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (ReferenceEquals(this.get_DxPlusTransformation(), value)) this.set_DxPlusTransformation(null); }
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DxMinusTransformation()
		{
			return this.mGetDxMinusTransformation;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DxMinusTransformation(TRtValueTransformation Value)
		{
			this.SetDxMinusTransformation(Value);
			}




		public event TRtValueTransformation DxMinusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.set_DxMinusTransformation(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (ReferenceEquals(this.get_DxMinusTransformation(), value)) this.set_DxMinusTransformation(null); }
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DyPlusTransformation()
		{
			return this.mGetDyPlusTransformation;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DyPlusTransformation(TRtValueTransformation Value)
		{
			this.SetDyPlusTransformation(Value);
			}




		public event TRtValueTransformation DyPlusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.set_DyPlusTransformation(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (ReferenceEquals(this.get_DyPlusTransformation(), value)) this.set_DyPlusTransformation(null); }
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DyMinusTransformation()
		{
			return this.mGetDyMinusTransformation;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DyMinusTransformation(TRtValueTransformation Value)
		{
			this.SetDyMinusTransformation(Value);
			}




		public event TRtValueTransformation DyMinusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.set_DyMinusTransformation(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (ReferenceEquals(this.get_DyMinusTransformation(), value)) this.set_DyMinusTransformation(null); }
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtPenEventHandler get_OnGetIndicatorsPen()
		{
			return this.mOnGetIndicatorsPen;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetIndicatorsPen(TRtPenEventHandler Value)
		{
			// Unlike the transformation setters, this does not call RangesModified, since the pen
			// affects drawing only.
			this.mOnGetIndicatorsPen = Value;
			}




		public event TRtPenEventHandler OnGetIndicatorsPen
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.set_OnGetIndicatorsPen(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (ReferenceEquals(this.get_OnGetIndicatorsPen(), value)) this.set_OnGetIndicatorsPen(null); }
		}


		static TRtPointWithErrorSeries()
		{
			// Makes sure the class constructor of RtSeries.Units.RtSeries has run before this type
			// is used.
			RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);

		}


		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PointWithErrorSeriesClass : TRtPointSeries.PointSeriesFactory
		{
			/// <summary>
			/// Single shared factory, created by the static constructor below and returned by
			/// Instance.
			/// </summary>
			public static PointWithErrorSeriesClass ky;

			public new static PointWithErrorSeriesClass Instance
			{
				get { return ky; }
			}

			public PointWithErrorSeriesClass() 
			{
				// Records the type this factory builds, and its parent factory.
				FInstanceTypeHandle = typeof(TRtPointWithErrorSeries).TypeHandle;
				FClassParent = TRtPointSeries.PointSeriesFactory.kz;


			}

			static PointWithErrorSeriesClass()
			{
				// Creates the shared factory, then makes sure the series class constructor has
				// run.
				ky = new TRtPointWithErrorSeries.PointWithErrorSeriesClass();
				RuntimeHelpers.RunClassConstructor(typeof(TRtPointWithErrorSeries).TypeHandle);

			}


		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			// Builds a new error-bar series for the given owner.
			object Result = new TRtPointWithErrorSeries(AOwner);
			return Result;
		}
		}

		/// <summary>
		/// Hands out the same shared factory under another static property name.
		/// </summary>
		public class __n1890da77411d1b790940fff2 : PointWithErrorSeriesClass
		{
			public static PointWithErrorSeriesClass __nb235c1e93c71e7796b98d39c
			{
				get { return ky; }
			}
		}


	}

}
