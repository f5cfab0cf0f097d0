/*
 * Draws a point series with optional error bars in four directions (plus and minus on X and on Y),
 * each read from a linked vector of doubles. The DeltaXPlus, DeltaXMinus, DeltaYPlus and
 * DeltaYMinus setters link a vector to the series, record undo, and ask for free notification so a
 * removed vector is unlinked again. Calculate widens the series' X and Y data ranges by the error
 * extents. CalculatePoints turns each drawn point's error ends into NumberToWorld values stored in
 * four single vectors, which DrawIndicators reads during PaintGr. Error sizes pass through the
 * Get* methods, which take absolute values and apply optional transformation callbacks. Stream,
 * XML and ini serialization store the ErrorIndicator line settings plus references to the four
 * vectors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using RtLocalize.Units;

namespace RtSeries
{
	[Borland.Delphi.TUnitNameAttribute("RtSeries")]
	public partial class TRtPointWithErrorSeries : TRtPointSeries
	{
		#region internal procedure SetErrorIndicator(const Value: TRtLineSettings)
		/// <summary>
		/// Copies the given settings into the existing FErrorIndicator through Assign, so the field
		/// keeps the same instance and the passed object is not stored.
		/// </summary>
		internal void SetErrorIndicator(RtStyles.TRtLineSettings Value)
		{
			FErrorIndicator.Assign(Value);
		}
		#endregion
		#region internal function GetDxPlus(Idx: System.Int32): double
		/// <summary>
		/// Returns the size of the positive X error at Idx, and the result is never negative. A
		/// missing vector or an Idx at or past Count gives 0; otherwise the stored value is made
		/// absolute. If a transformation is set, it receives that value with the index, and its
		/// result is made absolute again. Example: a stored value of -0.3 gives 0.3, and a callback
		/// returning -0.6 gives 0.6.
		/// </summary>
		internal double GetDxPlus(int Idx)
		{
			double iret;
			TRtPointWithErrorSeries TempGetDxPlus_TransParam;
			// The Count check lets an error vector be shorter than the data; points beyond its end
			// get zero error.
			if (FdXPlus != null && Idx < FdXPlus.Count)
			{
				iret = Math.Abs(FdXPlus[Idx]);
			}
			else
			{
				iret = 0d;
			}
			if (mGetDxPlusTransformation != null)
			{
				TempGetDxPlus_TransParam = this;
				RtStyles.TRtTransformEventArgs TempGetDxPlus_TransParam2;
				TempGetDxPlus_TransParam2.Value = iret;
				TempGetDxPlus_TransParam2.Index = Idx;
				// The second Math.Abs keeps a callback from flipping the bar to the other side of
				// the point.
				iret = Math.Abs(mGetDxPlusTransformation.Invoke(TempGetDxPlus_TransParam, TempGetDxPlus_TransParam2));
			}
			return iret;
		}
		#endregion
		#region internal function GetDxMinus(Idx: System.Int32): double
		/// <summary>
		/// Same steps as GetDxPlus, for the negative X error held in FdXMinus and its
		/// transformation.
		/// </summary>
		internal double GetDxMinus(int Idx)
		{
			double iret;
			TRtPointWithErrorSeries TempGetDxMinus_TransParam;
			if (FdXMinus != null && Idx < FdXMinus.Count)
			{
				iret = Math.Abs(FdXMinus[Idx]);
			}
			else
			{
				iret = 0d;
			}
			if (mGetDxMinusTransformation != null)
			{
				TempGetDxMinus_TransParam = this;
				RtStyles.TRtTransformEventArgs TempGetDxMinus_TransParam2;
				TempGetDxMinus_TransParam2.Value = iret;
				TempGetDxMinus_TransParam2.Index = Idx;
				iret = Math.Abs(mGetDxMinusTransformation.Invoke(TempGetDxMinus_TransParam, TempGetDxMinus_TransParam2));
			}
			return iret;
		}
		#endregion
		#region internal function GetDyPlus(Idx: System.Int32): double
		/// <summary>
		/// Same steps as GetDxPlus, for the positive Y error held in FdYPlus and its
		/// transformation.
		/// </summary>
		internal double GetDyPlus(int Idx)
		{
			double iret;
			TRtPointWithErrorSeries TempGetDyPlus_TransParam;
			if (FdYPlus != null && Idx < FdYPlus.Count)
			{
				iret = Math.Abs(FdYPlus[Idx]);
			}
			else
			{
				iret = 0d;
			}
			if (mGetDyPlusTransformation != null)
			{
				TempGetDyPlus_TransParam = this;
				RtStyles.TRtTransformEventArgs TempGetDyPlus_TransParam2;
				TempGetDyPlus_TransParam2.Value = iret;
				TempGetDyPlus_TransParam2.Index = Idx;
				iret = Math.Abs(mGetDyPlusTransformation.Invoke(TempGetDyPlus_TransParam, TempGetDyPlus_TransParam2));
			}
			return iret;
		}
		#endregion
		#region internal function GetDyMinus(Idx: System.Int32): double
		/// <summary>
		/// Same steps as GetDxPlus, for the negative Y error held in FdYMinus and its
		/// transformation.
		/// </summary>
		internal double GetDyMinus(int Idx)
		{
			double iret;
			TRtPointWithErrorSeries TempGetDyMinus_TransParam;
			if (FdYMinus != null && Idx < FdYMinus.Count)
			{
				iret = Math.Abs(FdYMinus[Idx]);
			}
			else
			{
				iret = 0d;
			}
			if (mGetDyMinusTransformation != null)
			{
				TempGetDyMinus_TransParam = this;
				RtStyles.TRtTransformEventArgs TempGetDyMinus_TransParam2;
				TempGetDyMinus_TransParam2.Value = iret;
				TempGetDyMinus_TransParam2.Index = Idx;
				iret = Math.Abs(mGetDyMinusTransformation.Invoke(TempGetDyMinus_TransParam, TempGetDyMinus_TransParam2));
			}
			return iret;
		}
		#endregion
		#region internal procedure SetDeltaXPlus(Value: RtVectors.TRtCustomDoubleVector)
		/// <summary>
		/// Links a vector as the positive X error source and does nothing if it is already linked.
		/// Otherwise it detaches this series from the old vector's FRelatedSeries and records undo.
		/// It then attaches the series to the new vector, fills design-time sample data, requests
		/// FreeNotification, and has the X axis and the graph refresh.
		/// </summary>
		internal void SetDeltaXPlus(RtVectors.TRtCustomDoubleVector Value)
		{
			double YWidth;
			int J;
			bool NoneWasDefined;
			if (!object.Equals(Value, FdXPlus))
			{
				// The Destroying check skips editing the related-series list of a vector that is
				// already being torn down.
				if (FdXPlus != null && (FdXPlus.ComponentState.Value & TComponentState.Destroying) == 0)
					FdXPlus.FRelatedSeries.Remove(this);
				if (FUndoStack != null)
				{
					// PushProperty runs before FdXPlus is replaced, so at that moment the
					// DeltaXPlus property still returns the old vector.
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaXPlus, "DeltaXPlus");
				}
				// Remembers whether this is the first vector linked here; only then is the X data
				// shifted below.
				NoneWasDefined = FdXPlus == null;
				FdXPlus = Value;
				if (Value != null)
				{
					FdXPlus.FRelatedSeries.Add(this);
					// Design time only. An empty vector gets 11 sample entries (indices 0 to 10),
					// each between YWidth and 2*YWidth. YWidth is a twentieth of the X axis span,
					// or 0.5 without an axis. Example: an axis from 0 to 100 gives YWidth 5 and
					// entries in [5, 10).
					if ((((TComponentState)this.ComponentState.Value) & TComponentState.Designing) != 0)
					{
						if (FdXPlus.Count == 0)
						{
							YWidth = (XAxis != null) ? (XAxis.Stop - XAxis.Start) / 20 : 0.5;
							for (J = 0; J <= 10; J++)
								FdXPlus[J] = YWidth + (Borland.Delphi.Units.System.Random() * YWidth);
						}
						// For the first vector, and only when X data is a TRtDoubleVector without
						// PersistentValues, X points 1 to 10 are moved down by J/10 of entry 10.
						// Example: J=5 subtracts half of FdXPlus[10].
						if (NoneWasDefined && (FXData is RtVectors.TRtDoubleVector) && !((RtVectors.TRtDoubleVector)(object)FXData).PersistentValues)
						{
							for (J = 1; J <= 10; J++)
								FXData[J] = FXData[J] - ((((double)J) / 10) * FdXPlus[10]);
						}
					}
				}
				// With FreeNotification, Notification runs when the vector is removed, and that
				// clears the link.
				if (Value != null)
					Value.FreeNotification(this);
				if (FXAxis != null)
				{
					// The error extents feed the X range computed in Calculate, so the axis has to
					// re-evaluate its range.
					FXAxis.RangeModified();
				}
				if (FGraph != null)
				{
					FGraph.SeriesModified();
				}
			}
		}
		#endregion
		#region internal procedure SetDeltaXMinus(Value: RtVectors.TRtCustomDoubleVector)
		/// <summary>
		/// Same sequence as SetDeltaXPlus, applied to FdXMinus with its own undo label.
		/// </summary>
		internal void SetDeltaXMinus(RtVectors.TRtCustomDoubleVector Value)
		{
			double YWidth;
			int J;
			bool NoneWasDefined;
			if (!object.Equals(Value, FdXMinus))
			{
				if (FdXMinus != null && (FdXMinus.ComponentState.Value & TComponentState.Destroying) == 0)
					FdXMinus.FRelatedSeries.Remove(this);
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaXMinus, "DeltaXMinus");
				}
				NoneWasDefined = FdXMinus == null;
				FdXMinus = Value;
				if (Value != null)
				{
					FdXMinus.FRelatedSeries.Add(this);
					if ((((TComponentState)this.ComponentState.Value) & TComponentState.Designing) != 0)
					{
						if (FdXMinus.Count == 0)
						{
							YWidth = (XAxis != null) ? (XAxis.Stop - XAxis.Start) / 20 : 0.5;
							for (J = 0; J <= 10; J++)
								FdXMinus[J] = YWidth + (Borland.Delphi.Units.System.Random() * YWidth);
						}
						// For the first minus vector, X points 0 to 9 are moved up by (10-J)/10 of
						// entry 0. Example: J=0 adds all of FdXMinus[0], and J=9 adds a tenth of
						// it.
						if (NoneWasDefined && (FXData is RtVectors.TRtDoubleVector) && !((RtVectors.TRtDoubleVector)(object)FXData).PersistentValues)
						{
							for (J = 0; J <= 10 - 1; J++)
								FXData[J] = FXData[J] + (((double)(10 - J)) / 10 * FdXMinus[0]);
						}
					}
				}
				if (Value != null)
					Value.FreeNotification(this);
				if (FXAxis != null)
				{
					FXAxis.RangeModified();
				}
				if (FGraph != null)
				{
					FGraph.SeriesModified();
				}
			}
		}
		#endregion
		#region internal procedure SetDeltaYPlus(Value: RtVectors.TRtCustomDoubleVector)
		/// <summary>
		/// Same sequence as SetDeltaXPlus, applied to FdYPlus; sample widths come from the Y axis
		/// span, and the Y axis is refreshed.
		/// </summary>
		internal void SetDeltaYPlus(RtVectors.TRtCustomDoubleVector Value)
		{
			double YWidth;
			int J;
			bool NoneWasDefined;
			if (!object.Equals(Value, FdYPlus))
			{
				if (FdYPlus != null && (FdYPlus.ComponentState.Value & TComponentState.Destroying) == 0)
					FdYPlus.FRelatedSeries.Remove(this);
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaYPlus, "DeltaYPlus");
				}
				NoneWasDefined = FdYPlus == null;
				FdYPlus = Value;
				if (Value != null)
				{
					FdYPlus.FRelatedSeries.Add(this);
					if ((((TComponentState)this.ComponentState.Value) & TComponentState.Designing) != 0)
					{
						if (FdYPlus.Count == 0)
						{
							YWidth = (YAxis != null) ? (YAxis.Stop - YAxis.Start) / 20 : 0.5;
							for (J = 0; J <= 10; J++)
								FdYPlus[J] = YWidth + (Borland.Delphi.Units.System.Random() * YWidth);
						}
						// First Y plus vector only: Y points 1 to 10 are lowered by J/10 of
						// FdYPlus[10].
						if (NoneWasDefined && (FYData is RtVectors.TRtDoubleVector) && !((RtVectors.TRtDoubleVector)(object)FYData).PersistentValues)
						{
							for (J = 1; J <= 10; J++)
								FYData[J] = FYData[J] - ((((double)J) / 10) * FdYPlus[10]);
						}
					}
				}
				if (Value != null)
					Value.FreeNotification(this);
				if (FYAxis != null)
				{
					FYAxis.RangeModified();
				}
				if (FGraph != null)
				{
					FGraph.SeriesModified();
				}
			}
		}
		#endregion
		#region internal procedure SetDeltaYMinus(Value: RtVectors.TRtCustomDoubleVector)
		/// <summary>
		/// Same sequence as SetDeltaYPlus, applied to FdYMinus.
		/// </summary>
		internal void SetDeltaYMinus(RtVectors.TRtCustomDoubleVector Value)
		{
			double YWidth;
			int J;
			bool NoneWasDefined;
			if (!object.Equals(Value, FdYMinus))
			{
				if (FdYMinus != null && (FdYMinus.ComponentState.Value & TComponentState.Destroying) == 0)
					FdYMinus.FRelatedSeries.Remove(this);
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sSeriesDeltaYMinus, "DeltaYMinus");
				}
				NoneWasDefined = FdYMinus == null;
				FdYMinus = Value;
				if (Value != null)
				{
					FdYMinus.FRelatedSeries.Add(this);
					if ((((TComponentState)this.ComponentState.Value) & TComponentState.Designing) != 0)
					{
						if (FdYMinus.Count == 0)
						{
							YWidth = (YAxis != null) ? (YAxis.Stop - YAxis.Start) / 20 : 0.5;
							for (J = 0; J <= 10; J++)
								FdYMinus[J] = YWidth + (Borland.Delphi.Units.System.Random() * YWidth);
						}
						// First Y minus vector only: Y points 0 to 9 are raised by (10-J)/10 of
						// FdYMinus[0].
						if (NoneWasDefined && (FYData is RtVectors.TRtDoubleVector) && !((RtVectors.TRtDoubleVector)(object)FYData).PersistentValues)
						{
							for (J = 0; J <= 10 - 1; J++)
								FYData[J] = FYData[J] + (((double)(10 - J)) / 10 * FdYMinus[0]);
						}
					}
				}
				if (Value != null)
					Value.FreeNotification(this);
				if (FYAxis != null)
				{
					FYAxis.RangeModified();
				}
				if (FGraph != null)
				{
					FGraph.SeriesModified();
				}
			}
		}
		#endregion
		#region internal procedure DrawIndicators(Gr: Graphics)
		/// <summary>
		/// Draws the bars for every drawn point J. Each bar runs from FPoints[J] to its end value
		/// from CalculatePoints and ends in a cap 2*W long. W is half of (symbol size - 1); for
		/// example, Size 9 gives W = 4 and 8-pixel caps. A direction is drawn only when its end
		/// vector has an entry J.
		/// </summary>
		internal void DrawIndicators(Graphics Gr)
		{
			int J;
			int I;
			float W;
			// e is set up once before the loop. Any Pen or Visible value that the handler sets for
			// one point stays in effect for the points after it.
			RtStyles.TRtPenEventArgs e = default;
			W = (float)((FPointSymbolSettings.Size - 1d) / 2d);
			e.Pen = FErrorIndicatorsPen;
			e.Visible = FErrorIndicator.Visible;
			for (J = 0; J <= FPointCount - 1; J++)
			{
				// The handler receives the data index from FPointIndex and the transformed X and Y
				// values, so it can pick a pen or hide the bars per point.
				if (mOnGetIndicatorsPen != null)
				{
					I = FPointIndex[J];
					e.Index = I;
					e.X = TransformX(FXData[I], I);
					e.Y = TransformY(FYData[I], I);
					mOnGetIndicatorsPen.Invoke(this, ref e);
				}
				if (e.Visible)
				{
					if (J < FWdXPlus.Count)
					{
						// Horizontal bar from the point to the plus end, then a vertical cap at
						// that end.
						Gr.DrawLine(e.Pen, FPoints[J].X, FPoints[J].Y, FWdXPlus[J], FPoints[J].Y);
						Gr.DrawLine(e.Pen, FWdXPlus[J], FPoints[J].Y - W, FWdXPlus[J], FPoints[J].Y + W);
					}
					if (J < FWdXMinus.Count)
					{
						Gr.DrawLine(e.Pen, FWdXMinus[J], FPoints[J].Y, FPoints[J].X, FPoints[J].Y);
						Gr.DrawLine(e.Pen, FWdXMinus[J], FPoints[J].Y - W, FWdXMinus[J], FPoints[J].Y + W);
					}
					if (J < FWdYPlus.Count)
					{
						// Vertical bars use X from the point and Y from the end vectors, with
						// horizontal caps.
						Gr.DrawLine(e.Pen, FPoints[J].X, FWdYPlus[J], FPoints[J].X, FPoints[J].Y);
						Gr.DrawLine(e.Pen, FPoints[J].X - W, FWdYPlus[J], FPoints[J].X + W, FWdYPlus[J]);
					}
					if (J < FWdYMinus.Count)
					{
						Gr.DrawLine(e.Pen, FPoints[J].X, FWdYMinus[J], FPoints[J].X, FPoints[J].Y);
						Gr.DrawLine(e.Pen, FPoints[J].X - W, FWdYMinus[J], FPoints[J].X + W, FWdYMinus[J]);
					}
				}
			}
		}
		#endregion
		#region internal procedure SetDxPlusTransformation(Value: RtStyles.TRtValueTransformation)
		/// <summary>
		/// Changing a transformation changes bar lengths, and with them the data range, so
		/// RangesModified is called. The three setters below do the same.
		/// </summary>
		internal void SetDxPlusTransformation(TRtValueTransformation Value)
		{
			mGetDxPlusTransformation = Value;
			RangesModified();
		}
		#endregion
		#region internal procedure SetDxMinusTransformation(Value: RtStyles.TRtValueTransformation)
		internal void SetDxMinusTransformation(TRtValueTransformation Value)
		{
			mGetDxMinusTransformation = Value;
			RangesModified();
		}
		#endregion
		#region internal procedure SetDyPlusTransformation(Value: RtStyles.TRtValueTransformation)
		internal void SetDyPlusTransformation(TRtValueTransformation Value)
		{
			mGetDyPlusTransformation = Value;
			RangesModified();
		}
		#endregion
		#region internal procedure SetDyMinusTransformation(Value: RtStyles.TRtValueTransformation)
		internal void SetDyMinusTransformation(TRtValueTransformation Value)
		{
			mGetDyMinusTransformation = Value;
			RangesModified();
		}
		#endregion
		#region protected internal override procedure Notification(AComponent: System.ComponentModel.Component; Operation: TOperation)
		/// <summary>
		/// When a linked error vector is removed while this series is not being destroyed, the
		/// matching property is set to null. Going through the setter also detaches the series,
		/// pushes undo and refreshes the axis and graph.
		/// </summary>
		protected internal override void Notification(Component AComponent, Borland.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if ((this.ComponentState.Value & TComponentState.Destroying) == 0 && Operation == Borland.Vcl.TOperation.opRemove)
			{
				if ((FdXPlus != null) && object.Equals(AComponent, FdXPlus))
				{
					DeltaXPlus = null;
				}
				if ((FdXMinus != null) && object.Equals(AComponent, FdXMinus))
				{
					DeltaXMinus = null;
				}
				if ((FdYPlus != null) && object.Equals(AComponent, FdYPlus))
				{
					DeltaYPlus = null;
				}
				if ((FdYMinus != null) && object.Equals(AComponent, FdYMinus))
				{
					DeltaYMinus = null;
				}
			}
		}
		#endregion
		#region protected internal override procedure SetUndoStack(const Value: RtUndoStack.TRtUndoStack)
		/// <summary>
		/// Keeps FErrorIndicator on the same undo stack as the series, so edits to the bar settings
		/// are recorded together with series edits.
		/// </summary>
		protected internal override void SetUndoStack(RtUndoStack.TRtUndoStack Value)
		{
			base.SetUndoStack(Value);
			FErrorIndicator.UndoStack = FUndoStack;
		}
		#endregion
		#region protected internal override procedure WriteToInner(const Node: XmlDoc.IXMLNode)
		/// <summary>
		/// Adds an ErrorIndicator child node holding the line settings under "Line", plus four
		/// attributes holding DataRef references to the vectors. ReadFrom(IXMLNode) reads back the
		/// same names.
		/// </summary>
		protected internal override void WriteToInner(IXMLNode Node)
		{
			base.WriteToInner(Node);
			IXMLNode TempWriteToInner_Variable0;
			TempWriteToInner_Variable0 = Node.AddChild("ErrorIndicator", -1);
			{
				RtIO.Units.RtIO.ToNode(TempWriteToInner_Variable0, FErrorIndicator, "Line");
				TempWriteToInner_Variable0.SetAttribute("DeltaXPlus", DataRef(FdXPlus));
				TempWriteToInner_Variable0.SetAttribute("DeltaXMinus", DataRef(FdXMinus));
				TempWriteToInner_Variable0.SetAttribute("DeltaYPlus", DataRef(FdYPlus));
				TempWriteToInner_Variable0.SetAttribute("DeltaYMinus", DataRef(FdYMinus));
			}
		}
		#endregion
		#region public constructor Create(AOwner: System.ComponentModel.Component)
		/// <summary>
		/// FErrorIndicator is given TestVisbleChanged as its change callback, so setting edits are
		/// copied to FErrorIndicatorsPen. The four single vectors hold the bar ends filled by
		/// CalculatePoints.
		/// </summary>
		public TRtPointWithErrorSeries(Component AOwner) : base(AOwner)
		{
			FErrorIndicatorsPen = new Pen(Color.Gray);
			FErrorIndicator = new RtStyles.TRtLineSettings(TestVisbleChanged);
			FErrorIndicator.Color = RtGDI.Units.RtGDI.ColorToARGB("Gray");
			FWdXPlus = new RtVectors.TRtSingleVector();
			FWdXMinus = new RtVectors.TRtSingleVector();
			FWdYPlus = new RtVectors.TRtSingleVector();
			FWdYMinus = new RtVectors.TRtSingleVector();
		}
		#endregion
		#region public override destructor Destroy
		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing. Only the pen, the settings and the
		/// four end vectors are freed here; the linked error vectors are only referenced by this
		/// series.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				TObjectHelper.Free(FErrorIndicatorsPen);
				FErrorIndicator.Free();
				FWdXPlus.Free();
				FWdXMinus.Free();
				FWdYPlus.Free();
				FWdYMinus.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		#endregion
		#region public override procedure TestVisbleChanged()
		/// <summary>
		/// Copies the ErrorIndicator color, width and dash style onto the pen used by
		/// DrawIndicators and DrawListItem. Only a change in visibility calls RangesModified,
		/// because Calculate includes the error extents only while the bars are visible.
		/// </summary>
		public override void TestVisbleChanged()
		{
			FErrorIndicatorsPen.Color = Color.FromArgb(FErrorIndicator.Color);
			FErrorIndicatorsPen.Width = FErrorIndicator.Width;
			FErrorIndicatorsPen.DashStyle = FErrorIndicator.DashStyle;
			if (FErrorIndicator.Visible != FLastIndicatorsVisible)
			{
				FLastIndicatorsVisible = FErrorIndicator.Visible;
				RangesModified();
			}
			base.TestVisbleChanged();
		}
		#endregion
		#region public override procedure CalculatePoints()
		/// <summary>
		/// After the base fills FPoints and FPointIndex, each bar end is computed in data units
		/// (transformed value plus or minus its error) and then mapped with NumberToWorld. Example:
		/// X = 10 with a DxPlus of 2 adds NumberToWorld(12) to FWdXPlus.
		/// </summary>
		public override void CalculatePoints()
		{
			int I;
			int J;
			base.CalculatePoints();
			// The end-point vectors are cleared on every call and rebuilt for all visible points.
			FWdXPlus.Clear();
			FWdXMinus.Clear();
			FWdYPlus.Clear();
			FWdYMinus.Clear();
			// With no data or hidden bars, the end vectors stay empty and DrawIndicators draws
			// nothing.
			if ((FCount != 0) && FErrorIndicator.Visible)
			{
				for (I = 0; I <= FPointCount - 1; I++)
				{
					J = FPointIndex[I];
					if ((FdXPlus != null) && (J < FdXPlus.Count))
						FWdXPlus.Add(FXAxis.NumberToWorld(TransformX(XData[J], J) + GetDxPlus(J)));
					if ((FdXMinus != null) && (J < FdXMinus.Count))
						FWdXMinus.Add(FXAxis.NumberToWorld(TransformX(XData[J], J) - GetDxMinus(J)));
					if ((FdYPlus != null) && (J < FdYPlus.Count))
						FWdYPlus.Add(FYAxis.NumberToWorld(TransformY(YData[J], J) + GetDyPlus(J)));
					if ((FdYMinus != null) && (J < FdYMinus.Count))
						FWdYMinus.Add(FYAxis.NumberToWorld(TransformY(YData[J], J) - GetDyMinus(J)));
				}
			}
		}
		#endregion
		#region public override function GetItemHeight(): System.Int32
		/// <summary>
		/// Makes the legend item 8 units taller when visible bars include a Y error vector, leaving
		/// room for the vertical bars drawn in DrawListItem.
		/// </summary>
		public override int GetItemHeight()
		{
			int iret;
			iret = base.GetItemHeight();
			if (ErrorIndicator.Visible)
			{
				if ((FdYPlus != null) || (FdYMinus != null))
				{
					iret += 8;
				}
			}
			return iret;
		}
		#endregion
		#region public override function HasValuesAt(Idx: System.Int32): System.Boolean
		/// <summary>
		/// When outliers are shown, every index counts as having values. Otherwise an index is
		/// excluded if its X or Y data is an outlier, or if any linked error vector that reaches it
		/// marks it as an outlier. Calculate uses this to pick the points that shape the ranges.
		/// </summary>
		public override bool HasValuesAt(int Idx)
		{
			bool iret;
			if (OutliersVisible)
				iret = true;
			else
			{
				iret = !(XData.IsOutlier(Idx) || YData.IsOutlier(Idx));
				if (iret)
				{
					if ((FdXMinus != null) && (Idx < FdXMinus.Count) && FdXMinus.IsOutlier(Idx))
						iret = false;
					if ((FdXPlus != null) && (Idx < FdXPlus.Count) && FdXPlus.IsOutlier(Idx))
						iret = false;
					if ((FdYMinus != null) && (Idx < FdYMinus.Count) && FdYMinus.IsOutlier(Idx))
						iret = false;
					if ((FdYPlus != null) && (Idx < FdYPlus.Count) && FdYPlus.IsOutlier(Idx))
						iret = false;
				}
			}
			return iret;
		}
		#endregion
		#region public override function SeriesVisible(): System.Boolean
		/// <summary>
		/// Visible error bars with at least one linked vector keep the series visible even when its
		/// line, area and symbols are all hidden.
		/// </summary>
		public override bool SeriesVisible()
		{
			bool iret;
			iret = FVisible && (FLineSettings.Visible || FAreaSettings.Visible || FPointSymbolSettings.Visible || (FErrorIndicator.Visible && ((FdXPlus != null) || (FdXMinus != null) || (FdYPlus != null) || (FdYMinus != null))));
			return iret;
		}
		#endregion
		#region public override procedure PaintGr(Gr: Graphics)
		/// <summary>
		/// Draws in this order: line, error bars, symbols, so the symbols end up on top. When the
		/// symbol fill alpha is not 255 and there is more than one point, the clip is saved and
		/// ShootHolesToClip changes it before the line and bars are drawn. The saved clip is
		/// restored before the symbols are drawn.
		/// </summary>
		public override void PaintGr(Graphics Gr)
		{
			if ((FXAxis != null) && (FYAxis != null) && (FGraph != null) && SeriesVisible())
			{
				if (FRecalculatePoints)
				{
					CalculatePoints();
				}
				if (FPointCount > 0)
				{
					if ((FPointCount > 1) && RtGDI.Units.RtGDI.GetAlpha(FPointSymbolSettings.FillColor) != 255)
					{
						FOriginalClip = Gr.Clip.Clone();
						ShootHolesToClip(Gr);
					}
					if (FPointCount > 1)
						DrawLine(Gr);
					DrawIndicators(Gr);
					if ((FPointCount > 1) && RtGDI.Units.RtGDI.GetAlpha(FPointSymbolSettings.FillColor) != 255)
					{
						Gr.SetClip(FOriginalClip, System.Drawing.Drawing2D.CombineMode.Replace);
					}
					DrawSymbols(Gr);
				}
			}
		}
		#endregion
		#region public override procedure DrawListItem(e: RtLegend.TRtLegendItemDrawArgs)
		/// <summary>
		/// Forwards to the two-argument overload with the SerieProperty style.
		/// </summary>
		public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e)
		{
			DrawListItem(e, LegendItemStyle.SerieProperty);
		}
		#endregion
		#region public override procedure DrawListItem(e: RtLegend.TRtLegendItemDrawArgs, Style: RtLegend.LegendItemStyle)
		/// <summary>
		/// Draws a legend glyph with bars around the center P0. H is the vertical reach and W2,
		/// after reuse, the horizontal reach, both inset by the pen width (0 counts as 1). Example:
		/// a 40x20 rect with width 1 gives H = 9 and W2 = 9.5. Bars start at W + 1 from the center,
		/// clear of the symbol.
		/// </summary>
		public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e, LegendItemStyle Style)
		{
			PointF P0 = default;
			float W;
			float W2;
			float H;
			if (FErrorIndicator.Visible && ((DeltaXPlus != null) || (DeltaXMinus != null) || (DeltaYPlus != null) || (DeltaYMinus != null)))
			{
				W = (float)((FPointSymbolSettings.Size - 1d) / 2d);
				W2 = ErrorIndicator.Width;
				if (W2 == 0)
					W2 = 1;
				H = (float)((e.Rect.Height - 2d * W2) / 2d);
				W2 = (float)((e.Rect.Width - 2d * W2) / 4d);
				P0.X = (float)(e.Rect.X + e.Rect.Width / 2d);
				P0.Y = (float)(e.Rect.Y + e.Rect.Height / 2d);
				// With X errors linked, a SerieProperty request is passed to the base as
				// AscendingDiagonal.
				if (Style == RtLegend.LegendItemStyle.SerieProperty)
				{
					if ((DeltaXPlus != null) || (DeltaXMinus != null))
						Style = RtLegend.LegendItemStyle.AscendingDiagonal;
				}
				base.DrawListItem(e, Style);
				if (DeltaXPlus != null)
				{
					e.Graphics.DrawLine(FErrorIndicatorsPen, (float)(P0.X + W + 1), P0.Y, (float)(P0.X + W2), P0.Y);
					e.Graphics.DrawLine(FErrorIndicatorsPen, (float)(P0.X + W2), P0.Y - W, (float)(P0.X + W2), P0.Y + W);
				}
				if (DeltaXMinus != null)
				{
					e.Graphics.DrawLine(FErrorIndicatorsPen, (float)(P0.X - W - 1), P0.Y, (float)(P0.X - W2), P0.Y);
					e.Graphics.DrawLine(FErrorIndicatorsPen, (float)(P0.X - W2), P0.Y - W, (float)(P0.X - W2), P0.Y + W);
				}
				if (DeltaYPlus != null)
				{
					e.Graphics.DrawLine(FErrorIndicatorsPen, P0.X, (float)(P0.Y - W - 1), P0.X, P0.Y - H);
					e.Graphics.DrawLine(FErrorIndicatorsPen, P0.X - W, P0.Y - H, P0.X + W, P0.Y - H);
				}
				if (DeltaYMinus != null)
				{
					e.Graphics.DrawLine(FErrorIndicatorsPen, P0.X, (float)(P0.Y + W + 1), P0.X, P0.Y + H);
					e.Graphics.DrawLine(FErrorIndicatorsPen, P0.X - W, P0.Y + H, P0.X + W, P0.Y + H);
				}
			}
			else
				base.DrawListItem(e, Style);
		}
		#endregion
		#region public override procedure Calculate()
		/// <summary>
		/// Runs only when the bars are visible, both data vectors exist and at least one error
		/// vector is linked; otherwise the base computes the ranges. The ranges are rebuilt only
		/// when a data count grows past FLastCount. The X range spans from the smallest x minus
		/// DxMinus to the largest x plus DxPlus; Y is computed the same way.
		/// </summary>
		public override void Calculate()
		{
			int I;
			double Start;
			double Stop;
			double HVal;
			if (FErrorIndicator.Visible && (FXData != null) && (FYData != null))
			{
				if ((FdXPlus != null) || (FdXMinus != null) || (FdYPlus != null) || (FdYMinus != null))
				{
					if ((FXData.Count > FLastCount) || (FYData.Count > FLastCount))
					{
						FCount = GetCount();
						// Recomputes only once the count reaches FMinCount and has grown since the
						// last pass.
						if ((FLastCount < FCount) && (FCount >= FMinCount))
						{
							Start = double.MaxValue;
							Stop = -double.MaxValue;
							for (I = 0; I <= FCount - 1; I++)
							{
								if (HasValuesAt(I))
								{
									HVal = TransformX(FXData[I], I) - GetDxMinus(I);
									// On a log axis, a lower bound that is zero or negative is
									// skipped, so the range start stays positive.
									if (FXAxis.HasLogScaling)
									{
										if ((HVal > 0) && (HVal < Start))
											Start = HVal;
									}
									else if (HVal < Start)
										Start = HVal;
								}
							}
							for (I = 0; I <= FCount - 1; I++)
							{
								if (HasValuesAt(I))
								{
									HVal = TransformX(FXData[I], I) + GetDxPlus(I);
									if (HVal > Stop)
										Stop = HVal;
								}
							}
							// If no point qualified, Start stays at MaxValue and Stop at
							// -MaxValue. The swap then gives the range from -MaxValue to MaxValue.
							if (Start > Stop)
							{
								HVal = Start;
								Start = Stop;
								Stop = HVal;
							}
							// The axis is told about the range only when a bound actually changed.
							if ((Start != FXStart) || (Stop != FXStop))
							{
								FXStart = Start;
								FXStop = Stop;
								FXAxis.RangeModified();
							}
							Start = double.MaxValue;
							Stop = -double.MaxValue;
							for (I = 0; I <= FCount - 1; I++)
							{
								if (HasValuesAt(I))
								{
									HVal = TransformY(FYData[I], I) - GetDyMinus(I);
									if (FYAxis.HasLogScaling)
									{
										if ((HVal > 0) && (HVal < Start))
											Start = HVal;
									}
									else if (HVal < Start)
										Start = HVal;
								}
							}
							for (I = 0; I <= FCount - 1; I++)
							{
								if (!FYData.IsOutlier(I))
								{
									HVal = TransformY(FYData[I], I) + GetDyPlus(I);
									if (HVal > Stop)
										Stop = HVal;
								}
							}
							if (Start > Stop)
							{
								HVal = Start;
								Start = Stop;
								Stop = HVal;
							}
							if ((Start != FYStart) || (Stop != FYStop))
							{
								FYStart = Start;
								FYStop = Stop;
								FYAxis.RangeModified();
							}
							// Flags the points for recalculation on the next PaintGr and stores
							// FCount, so later calls skip the work until more data arrives.
							CheckLinkedMarkers();
							FRecalculatePoints = true;
							Invalidate();
							FLastCount = FCount;
						}
					}
					// This return also skips base.Calculate whenever error vectors are linked,
					// including when the count did not grow.
					return;
				}
			}
			base.Calculate();
		}
		#endregion
		#region public override procedure WriteTo(Stream: Classes.TStream)
		/// <summary>
		/// After the base data, writes the line settings, then the references in the order XPlus,
		/// XMinus, YPlus, YMinus, then a false boolean of size 1. ReadFrom(TStream) must read in
		/// exactly this order.
		/// </summary>
		public override void WriteTo(TStream Stream)
		{
			base.WriteTo(Stream);
			RtIO.Units.RtIO.ToStream(Stream, FErrorIndicator);
			RtIO.Units.RtIO.StringToStream(Stream, DataRef(FdXPlus));
			RtIO.Units.RtIO.StringToStream(Stream, DataRef(FdXMinus));
			RtIO.Units.RtIO.StringToStream(Stream, DataRef(FdYPlus));
			RtIO.Units.RtIO.StringToStream(Stream, DataRef(FdYMinus));
			bool sData = false;
			Stream.Write(sData, 1);
		}
		#endregion
		#region public override procedure ReadFrom(Stream: Classes.TStream)
		/// <summary>
		/// Reads in the order WriteTo produced. Assigning through the properties relinks the
		/// vectors, pushes undo and registers notifications; a reference that does not resolve to a
		/// TRtCustomDoubleVector becomes null through the as cast. The trailing boolean is read and
		/// not used.
		/// </summary>
		public override void ReadFrom(TStream Stream)
		{
			bool sData = false;
			base.ReadFrom(Stream);
			RtIO.Units.RtIO.FromStream(Stream, FErrorIndicator);
			DeltaXPlus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
			DeltaXMinus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
			DeltaYPlus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
			DeltaYMinus = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtVectors.TRtCustomDoubleVector;
			Stream.Read(ref sData, 1);
		}
		#endregion
		#region public override procedure ReadFrom(const Node: XmlDoc.IXMLNode)
		/// <summary>
		/// Reads the ErrorIndicator child written by WriteToInner and relinks the four vectors
		/// through their setters.
		/// </summary>
		public override void ReadFrom(IXMLNode Node)
		{
			base.ReadFrom(Node);
			IXMLNode N;
			N = ((Node.GetChildNodes()).GetNode("ErrorIndicator"));
			RtIO.Units.RtIO.FromNode(N, FErrorIndicator, "Line");
			DeltaXPlus = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(N.GetAttribute("DeltaXPlus"))) as RtVectors.TRtCustomDoubleVector;
			DeltaXMinus = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(N.GetAttribute("DeltaXMinus"))) as RtVectors.TRtCustomDoubleVector;
			DeltaYPlus = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(N.GetAttribute("DeltaYPlus"))) as RtVectors.TRtCustomDoubleVector;
			DeltaYMinus = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(N.GetAttribute("DeltaYMinus"))) as RtVectors.TRtCustomDoubleVector;
		}
		#endregion
		#region public override procedure WriteTo(Ini: Inifiles.TCustomIniFile; const Section: System.String)
		/// <summary>
		/// Writes the line settings under the ErrorIndicator key, plus one key per vector
		/// reference, into the given section.
		/// </summary>
		public override void WriteTo(TCustomIniFile Ini, string Section)
		{
			base.WriteTo(Ini, Section);
			RtIO.Units.RtIO.ToIni(Ini, Section, "ErrorIndicator", FErrorIndicator);
			Ini.WriteString(Section, "DeltaXPlus", DataRef(FdXPlus));
			Ini.WriteString(Section, "DeltaXMinus", DataRef(FdXMinus));
			Ini.WriteString(Section, "DeltaYPlus", DataRef(FdYPlus));
			Ini.WriteString(Section, "DeltaYMinus", DataRef(FdYMinus));
		}
		#endregion
		#region public override procedure ReadFrom(Ini: Inifiles.TCustomIniFile; const Section: System.String)
		/// <summary>
		/// The current reference is used as the default for each key, so a missing key keeps the
		/// vector that is already linked.
		/// </summary>
		public override void ReadFrom(TCustomIniFile Ini, string Section)
		{
			base.ReadFrom(Ini, Section);
			RtIO.Units.RtIO.FromIni(Ini, Section, "ErrorIndicator", FErrorIndicator);
			DeltaXPlus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaXPlus", DataRef(FdXPlus))) as RtVectors.TRtCustomDoubleVector;
			DeltaXMinus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaXMinus", DataRef(FdXMinus))) as RtVectors.TRtCustomDoubleVector;
			DeltaYPlus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaYPlus", DataRef(FdYPlus))) as RtVectors.TRtCustomDoubleVector;
			DeltaYMinus = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DeltaYMinus", DataRef(FdYMinus))) as RtVectors.TRtCustomDoubleVector;
		}
		#endregion
		#region public override procedure CheckDBVectors()
		/// <summary>
		/// After the base, every linked error vector that is a TRtDoubleVector with DBData set has
		/// UpdateDB called.
		/// </summary>
		public override void CheckDBVectors()
		{
			base.CheckDBVectors();
			if ((FdXPlus != null) && (FdXPlus is RtVectors.TRtDoubleVector))
			{
				if (((RtVectors.TRtDoubleVector)(object)(FdXPlus)).DBData)
				{
					((RtVectors.TRtDoubleVector)(object)(FdXPlus)).UpdateDB();
				}
			}
			if ((FdXMinus != null) && (FdXMinus is RtVectors.TRtDoubleVector))
			{
				if (((RtVectors.TRtDoubleVector)(object)(FdXMinus)).DBData)
				{
					((RtVectors.TRtDoubleVector)(object)(FdXMinus)).UpdateDB();
				}
			}
			if ((FdYPlus != null) && (FdYPlus is RtVectors.TRtDoubleVector))
			{
				if (((RtVectors.TRtDoubleVector)(object)(FdYPlus)).DBData)
				{
					((RtVectors.TRtDoubleVector)(object)(FdYPlus)).UpdateDB();
				}
			}
			if ((FdYMinus != null) && (FdYMinus is RtVectors.TRtDoubleVector))
			{
				if (((RtVectors.TRtDoubleVector)(object)(FdYMinus)).DBData)
				{
					((RtVectors.TRtDoubleVector)(object)(FdYMinus)).UpdateDB();
				}
			}
		}
		#endregion
		/// <summary>
		/// The setter copies the settings through SetErrorIndicator and does not replace the
		/// instance.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		#region published property ErrorIndicator..
		public RtStyles.TRtLineSettings ErrorIndicator
		{
			get
			{
				RtStyles.TRtLineSettings iret;
				iret = FErrorIndicator;
				return iret;
			}
			set
			{
				SetErrorIndicator(value);
			}
		}
		#endregion
		/// <summary>
		/// The four Delta setters go through SetDelta*, which handle linking, undo, notification
		/// and range refresh.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		#region published property DeltaXPlus..
		public RtVectors.TRtCustomDoubleVector DeltaXPlus
		{
			get
			{
				RtVectors.TRtCustomDoubleVector iret;
				iret = FdXPlus;
				return iret;
			}
			set
			{
				SetDeltaXPlus(value);
			}
		}
		#endregion
		[System.ComponentModel.Browsable(true)]
		#region published property DeltaXMinus..
		public RtVectors.TRtCustomDoubleVector DeltaXMinus
		{
			get
			{
				RtVectors.TRtCustomDoubleVector iret;
				iret = FdXMinus;
				return iret;
			}
			set
			{
				SetDeltaXMinus(value);
			}
		}
		#endregion
		[System.ComponentModel.Browsable(true)]
		#region published property DeltaYPlus..
		public RtVectors.TRtCustomDoubleVector DeltaYPlus
		{
			get
			{
				RtVectors.TRtCustomDoubleVector iret;
				iret = FdYPlus;
				return iret;
			}
			set
			{
				SetDeltaYPlus(value);
			}
		}
		#endregion
		[System.ComponentModel.Browsable(true)]
		#region published property DeltaYMinus..
		public RtVectors.TRtCustomDoubleVector DeltaYMinus
		{
			get
			{
				RtVectors.TRtCustomDoubleVector iret;
				iret = FdYMinus;
				return iret;
			}
			set
			{
				SetDeltaYMinus(value);
			}
		}
		#endregion
		#region public property DxPlusTransformation..
		/// <summary>
		/// The transformation accessors are synchronized on the instance; the setter also triggers
		/// RangesModified.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DxPlusTransformation()
		{
			TRtValueTransformation iret;
			iret = mGetDxPlusTransformation;
			return iret;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DxPlusTransformation(TRtValueTransformation Value)
		{
			SetDxPlusTransformation(Value);
		}
		/// <summary>
		/// Each event holds a single callback: add replaces any earlier one, and remove clears the
		/// field whichever handler is passed.
		/// </summary>
		public event TRtValueTransformation DxPlusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_DxPlusTransformation(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_DxPlusTransformation(null);
			}
		}
		#endregion
		#region public property DxMinusTransformation..
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DxMinusTransformation()
		{
			TRtValueTransformation iret;
			iret = mGetDxMinusTransformation;
			return iret;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DxMinusTransformation(TRtValueTransformation Value)
		{
			SetDxMinusTransformation(Value);
		}
		public event TRtValueTransformation DxMinusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_DxMinusTransformation(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_DxMinusTransformation(null);
			}
		}
		#endregion
		#region public property DyPlusTransformation..
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DyPlusTransformation()
		{
			TRtValueTransformation iret;
			iret = mGetDyPlusTransformation;
			return iret;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DyPlusTransformation(TRtValueTransformation Value)
		{
			SetDyPlusTransformation(Value);
		}
		public event TRtValueTransformation DyPlusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_DyPlusTransformation(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_DyPlusTransformation(null);
			}
		}
		#endregion
		#region public property DyMinusTransformation..
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtValueTransformation get_DyMinusTransformation()
		{
			TRtValueTransformation iret;
			iret = mGetDyMinusTransformation;
			return iret;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_DyMinusTransformation(TRtValueTransformation Value)
		{
			SetDyMinusTransformation(Value);
		}
		public event TRtValueTransformation DyMinusTransformation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_DyMinusTransformation(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_DyMinusTransformation(null);
			}
		}
		#endregion
		#region public property OnGetIndicatorsPen..
		/// <summary>
		/// Unlike the transformations, changing this handler calls no range update, because it only
		/// affects how the bars are drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRtPenEventHandler get_OnGetIndicatorsPen()
		{
			TRtPenEventHandler iret;
			iret = mOnGetIndicatorsPen;
			return iret;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetIndicatorsPen(TRtPenEventHandler Value)
		{
			mOnGetIndicatorsPen = Value;
		}
		/// <summary>
		/// Single-handler event: add replaces the current handler and remove sets it to null.
		/// </summary>
		public event TRtPenEventHandler OnGetIndicatorsPen
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetIndicatorsPen(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnGetIndicatorsPen(null);
			}
		}
		#endregion
		/// <summary>
		/// Forces the class constructor of RtSeries.Units.RtSeries to run before this type is used.
		/// </summary>
		static TRtPointWithErrorSeries()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
		}
	}
}
