/*
 * Maintains one plotted data series: it links an X and a Y data vector, two axes and the graph
 * that owns the Y axis, and draws the data as a line with an optional filled area. Setters for
 * data, axes and visibility go through TestAllAssigned, RangesModified and PointsModified, which
 * register the series with graph and axes, reset cached ranges and flag the screen points for
 * rebuilding. Calculate later scans newly added values to update the data ranges. PaintGr runs
 * CalculatePoints when flagged and then DrawLine paints. FPoints and FPointIndex are shared by
 * drawing, hit testing and the nearest-point queries, which return nothing while a rebuild is
 * pending. Settings are saved and loaded as binary streams, XML nodes and INI sections, and
 * snapped markers are kept aligned with value indices.
 */
using Borland.Delphi;

namespace RtSeries
{
	[global::Borland.Delphi.TUnitName("RtSeries")]
	public partial class TRtSeries : global::System.ComponentModel.Component, global::System.IDisposable
	{
		/// <summary>
		/// Bit masks tested against the component state to tell loading, destruction and design
		/// time apart.
		/// </summary>
		private const int ComponentStateLoading = 1;
		private const int ComponentStateDestroying = 8;
		private const int ComponentStateDesigning = 16;
		/// <summary>
		/// Mode values handed to TFileStream by the file-name overloads of WriteTo and ReadFrom.
		/// </summary>
		private const ushort FileModeCreate = 0xFFFF;
		private const ushort FileModeReadShareDenyWrite = 0x20;

		/// <summary>
		/// Lets Dispose run its cleanup only once.
		/// </summary>
		private bool FDisposed;
		/// <summary>
		/// Graph the series is drawn in. TestAllAssigned takes it from the Y axis parent and sets
		/// it back to null when the links are incomplete.
		/// </summary>
		protected internal global::RtGraph2D.TRtGraph2D FGraph;
		protected internal global::RtVectors.TRtCustomDoubleVector FXData;
		protected internal global::RtVectors.TRtCustomDoubleVector FYData;
		/// <summary>
		/// Internal vector that TestAllAssigned puts in whichever data slot is empty, with its
		/// RefVector pointed at the other vector. DataRef writes it as an empty reference.
		/// </summary>
		protected internal global::RtVectors.TRtIndexer FIndexer;
		protected internal global::RtAxis.TRtAxis FXAxis;
		protected internal global::RtAxis.TRtAxis FYAxis;
		/// <summary>
		/// Screen coordinates of the line, followed by the polygon-closing points that
		/// AddBandPoints appends.
		/// </summary>
		protected internal global::RtVectors.TRtPointVector FPoints;
		/// <summary>
		/// Data index behind each entry of FPoints, so hit tests and handlers can map a pixel point
		/// back to its values.
		/// </summary>
		protected internal global::RtVectors.TRtIntegerVector FPointIndex;
		protected internal global::RtUndoStack.TRtUndoStack FUndoStack;
		protected internal global::RtStyles.TRtLineSettings FLineSettings;
		protected internal global::RtStyles.TRtAreaSettings FAreaSettings;
		protected internal global::System.Drawing.Pen FPen;
		protected internal global::System.Drawing.Brush FBrush;
		/// <summary>
		/// When true, FPen or FBrush was built here from the line or area settings and is freed and
		/// rebuilt by TestVisbleChanged. SetPen and SetBrush set it to false.
		/// </summary>
		protected internal bool FOwnsPen;
		protected internal bool FOwnsBrush;
		/// <summary>
		/// Components that refer to this series by name or caption. They are refreshed through
		/// UpdateVariablesObjects, and Notification drops them when they are removed.
		/// </summary>
		protected internal global::Borland.Vcl.TList FObjectsToUpdate;
		protected internal TRtSeries FMergeLegendItemWith;
		protected internal TRtLineSeries FDrawBandTo;
		protected internal string FCaption;
		protected internal bool FVisible;
		protected internal bool FLastVisible;
		protected internal bool FOutliersVisible;
		protected internal bool FIncludeInLegend;
		protected internal bool FAutoUpdate;
		/// <summary>
		/// Set when FPoints no longer matches the data. PaintGr rebuilds the points, and the
		/// nearest-point and FindPoint queries return empty results while it is set.
		/// </summary>
		protected internal bool FRecalculatePoints;
		protected internal int FLayer;
		/// <summary>
		/// FCount is the paired value count from the last Calculate, and FLastCount is how many
		/// values its last range scan covered.
		/// </summary>
		protected internal int FCount;
		protected internal int FLastCount;
		/// <summary>
		/// Calculate ignores data with fewer paired values than this; the constructor sets it to 2.
		/// </summary>
		protected internal int FMinCount;
		/// <summary>
		/// FPointCount counts the line points in FPoints, and FAreaPointCount also counts the
		/// closing points. FLastPointsCount is the data count already turned into points; zero
		/// forces a full rebuild.
		/// </summary>
		protected internal int FPointCount;
		protected internal int FAreaPointCount;
		protected internal int FLastPointsCount;
		/// <summary>
		/// Range of transformed values found by Calculate. RangesModified resets them to MaxDouble
		/// and -MaxDouble so that any real value replaces them.
		/// </summary>
		protected internal double FXStart;
		protected internal double FXStop;
		protected internal double FYStart;
		protected internal double FYStop;
		/// <summary>
		/// Single handlers, not multicast: each event add accessor overwrites the stored delegate.
		/// </summary>
		protected internal TRtValueTransformation mXValueTransformation;
		protected internal TRtValueTransformation mYValueTransformation;
		protected internal TRtPenEventHandler mGetPen;
		protected internal TRtBrushEventHandler mGetBrush;

		public class SeriesClassRef : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
		}

		/// <summary>
		/// Factory that builds TRtSeries instances for a given owner. Its static constructor
		/// creates the shared Instance2 and runs the TRtSeries class constructor.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class SeriesFactory : SeriesClassRef
		{
			public static SeriesFactory Instance2;

			static SeriesFactory()
			{
				Instance2 = new SeriesFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtSeries).TypeHandle);
			}

			public SeriesFactory()
			{
				// Records TRtSeries as the type this factory produces.
				FInstanceTypeHandle = typeof(TRtSeries).TypeHandle;
			}

			public virtual object CreateInstance(global::System.ComponentModel.Component AOwner)
			{
				return new TRtSeries(AOwner);
			}

			/// <summary>
			/// Overrides the inherited member by delegating to CreateInstance with the same owner,
			/// so an override of CreateInstance also takes effect here.
			/// </summary>
			public override object __n44d8890f883820620ec58307(global::System.ComponentModel.Component AOwner)
			{
				return CreateInstance(AOwner);
			}
		}

		/// <summary>
		/// Exposes the shared factory through the static Instance property.
		/// </summary>
		public class MetaClass : SeriesFactory
		{
			public static SeriesFactory Instance
			{
				get { return Instance2; }
			}
		}

		/// <summary>
		/// Returns the short type name of the given class reference, without its namespace.
		/// </summary>
		public static string ClassName(global::Borland.Delphi.TClass AClass)
		{
			return AClass.InstanceType.Name;
		}

		/// <summary>
		/// Copies the values from Value into the series' own settings object, which stays in place;
		/// the reference passed in is not kept.
		/// </summary>
		internal void SetLineSettings(global::RtStyles.TRtLineSettings Value)
		{
			FLineSettings.Assign(Value);
		}

		internal void SetAreaSettings(global::RtStyles.TRtAreaSettings Value)
		{
			FAreaSettings.Assign(Value);
		}

		[return: global::RtRichLabel.TRtRichCaption]
		internal string GetCaption()
		{
			return FCaption;
		}

		[return: global::RtRichLabel.TRtRichCaption]
		internal string MyName()
		{
			return global::Borland.Vcl.TComponentHelper.GetName(this);
		}

		/// <summary>
		/// The undo entry is pushed while the field still holds the old value. TestVisbleChanged
		/// then rebuilds the drawing objects and tells the axes to recompute if the effective
		/// visibility flipped.
		/// </summary>
		internal void SetVisible(bool Value)
		{
			if (Value != FVisible)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesVisible"), "Visible");
				}
				FVisible = Value;
				TestVisbleChanged();
			}
		}

		/// <summary>
		/// Showing or hiding outliers changes which indices HasValuesAt accepts, so ranges and
		/// points are reset through RangesModified.
		/// </summary>
		internal void SetOutliersVisible(bool Value)
		{
			if (Value != FOutliersVisible)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesOutliersVisible"), "OutliersVisible");
				}
				FOutliersVisible = Value;
				RangesModified();
			}
		}

		internal void SetCaption([global::RtRichLabel.TRtRichCaption] string Value)
		{
			// Null is treated as empty in the comparison. The stored value is right-trimmed, so
			// setting "A " over "A" still pushes an undo entry and then stores "A" again.
			if (string.CompareOrdinal(Value ?? "", FCaption ?? "") != 0)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesCaption"), "Caption");
				}
				FCaption = global::Borland.Vcl.Units.SysUtils.TrimRight(Value);
				// Refreshes dependents that show this caption before the legends are rebuilt.
				global::RtParseFkt.Units.RtParseFkt.UpdateVariablesObjects(FObjectsToUpdate);
				if (FGraph != null)
				{
					FGraph.LegendsModified();
				}
			}
		}

		internal void SetIncludeInLegend(bool Value)
		{
			if (Value != FIncludeInLegend)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesIncludeInLegend"), "IncludeInLegend");
				}
				FIncludeInLegend = Value;
				if (FGraph != null)
				{
					FGraph.Invalidate();
					FGraph.LegendsModified();
				}
			}
		}

		internal void SetLayer(int Value)
		{
			if (Value != FLayer)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesLayering"), "Layer");
				}
				FLayer = Value;
				if (FGraph != null)
				{
					FGraph.Modified();
				}
			}
		}

		/// <summary>
		/// Can only lower FLastCount, never raise it, and keeps FLastPointsCount no larger. For
		/// example, FLastCount 100 and FLastPointsCount 80 with Value 40 both become 40, while
		/// Value 200 changes nothing. A lower FLastCount lets Calculate scan again, and a lower
		/// FLastPointsCount makes CalculatePoints start from there.
		/// </summary>
		internal void SetLastCount(int Value)
		{
			if (FLastCount > Value)
			{
				FLastCount = Value;
			}
			if (FLastPointsCount > FLastCount)
			{
				FLastPointsCount = FLastCount;
			}
		}

		/// <summary>
		/// Any change of transformation invalidates both the ranges and the points.
		/// </summary>
		internal void SetXValueTransformation(TRtValueTransformation Value)
		{
			mXValueTransformation = Value;
			RangesModified();
		}

		internal void SetYValueTransformation(TRtValueTransformation Value)
		{
			mYValueTransformation = Value;
			RangesModified();
		}

		/// <summary>
		/// Detaches from the old axis's series list unless that axis is being destroyed, and asks
		/// the new axis for a free notification. TestAllAssigned then adds the series to the new
		/// axis and its graph.
		/// </summary>
		internal void SetXAxis(global::RtAxis.TRtAxis Value)
		{
			if (Value != FXAxis)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesXAxis"), "XAxis");
				}
				if (FXAxis != null && ((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(FXAxis) & ComponentStateDestroying) == 0 && FXAxis.FRelatedSeries != null)
				{
					FXAxis.FRelatedSeries.Remove(this);
				}
				FXAxis = Value;
				if (Value != null)
				{
					Value.FreeNotification(this);
				}
				TestAllAssigned();
			}
		}

		internal void SetYAxis(global::RtAxis.TRtAxis Value)
		{
			if (Value != FYAxis)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesYAxis"), "YAxis");
				}
				if (FYAxis != null && ((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(FYAxis) & ComponentStateDestroying) == 0 && FYAxis.FRelatedSeries != null)
				{
					FYAxis.FRelatedSeries.Remove(this);
				}
				FYAxis = Value;
				if (Value != null)
				{
					Value.FreeNotification(this);
				}
				TestAllAssigned();
			}
		}

		/// <summary>
		/// A null value is ignored while the current X data is the internal indexer. Any other
		/// change records undo, moves the series between the vectors' related-series lists and
		/// reruns TestAllAssigned.
		/// </summary>
		internal void SetXData(global::RtVectors.TRtCustomDoubleVector Value)
		{
			if (Value != FXData)
			{
				if (Value != null || !(FXData is global::RtVectors.TRtIndexer))
				{
					if (FUndoStack != null)
					{
						FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesXData"), "XData");
					}
					// The internal indexer is never unregistered here, and neither is a vector
					// that is already being destroyed.
					if (FXData != null && ((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(FXData) & ComponentStateDestroying) == 0 && FXData != FIndexer)
					{
						FXData.FRelatedSeries.Remove(this);
					}
					FXData = Value;
					if (Value != null)
					{
						FXData.FRelatedSeries.Add(this);
					}
					// Clearing X while Y is the indexer clears Y too. With both slots empty,
					// TestAllAssigned takes its else branch and detaches the series from axes and
					// graph.
					if (Value == null && FYData == FIndexer)
					{
						FYData = null;
					}
					if (Value != null)
					{
						Value.FreeNotification(this);
					}
					TestAllAssigned();
				}
			}
		}

		/// <summary>
		/// Mirror of SetXData for the Y slot: null is ignored while Y is the indexer, and clearing
		/// Y while X is the indexer clears X too.
		/// </summary>
		internal void SetYData(global::RtVectors.TRtCustomDoubleVector Value)
		{
			if (Value != FYData)
			{
				if (Value != null || !(FYData is global::RtVectors.TRtIndexer))
				{
					if (FUndoStack != null)
					{
						FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesYData"), "YData");
					}
					if (FYData != null && ((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(FYData) & ComponentStateDestroying) == 0 && FYData != FIndexer)
					{
						FYData.FRelatedSeries.Remove(this);
					}
					FYData = Value;
					if (Value != null)
					{
						FYData.FRelatedSeries.Add(this);
					}
					if (Value == null && FXData == FIndexer)
					{
						FXData = null;
					}
					if (Value != null)
					{
						Value.FreeNotification(this);
					}
					TestAllAssigned();
				}
			}
		}

		/// <summary>
		/// Frees the previous pen only if this series built it, then marks the new pen as supplied
		/// by the caller, so TestVisbleChanged and Dispose no longer replace or free it.
		/// </summary>
		internal void SetPen(global::System.Drawing.Pen Value)
		{
			if (FOwnsPen)
			{
				global::Borland.Delphi.TObjectHelper.Free(FPen);
			}
			FOwnsPen = false;
			FPen = Value;
			Invalidate();
		}

		/// <summary>
		/// Same ownership rule as SetPen, applied to the area brush.
		/// </summary>
		internal void SetBrush(global::System.Drawing.Brush Value)
		{
			if (FOwnsBrush)
			{
				global::Borland.Delphi.TObjectHelper.Free(FBrush);
			}
			FOwnsBrush = false;
			FBrush = Value;
			Invalidate();
		}

		/// <summary>
		/// Paints the area first and the line second, so the line lies on top. Each part uses a
		/// per-segment path when a handler is set and a whole-shape path otherwise.
		/// </summary>
		internal void DrawLine(global::System.Drawing.Graphics Gr)
		{
			global::System.Drawing.PointF[] points = null;
			if (FAreaSettings.Visible)
			{
				if (mGetBrush != null)
				{
					// Five-point polygon for one segment: two series points, two baseline points,
					// and the first point repeated to close the shape.
					global::System.Drawing.PointF[] quad = new global::System.Drawing.PointF[5];
					float baseY;
					// The baseline is the axis start when the axis starts above zero, and
					// otherwise the world position of zero.
					if (FYAxis.Start > 0)
					{
						baseY = FYAxis.NumberToWorld(FYAxis.Start);
					}
					else
					{
						baseY = (float)(FYAxis.NumberToWorld(0d) - 0.5);
					}
					quad[2].Y = baseY;
					quad[3].Y = baseY;
					TRtBrushEventArgs brushArgs = new TRtBrushEventArgs();
					brushArgs.Brush = FBrush;
					brushArgs.Visible = FAreaSettings.Visible;
					// One handler call per segment from FPoints[a] to FPoints[a+1]. With fewer
					// than two points the loop does not run.
					int lastArea = FPointCount - 2;
					for (int a = 0; a <= lastArea; a++)
					{
						// For function series the handler gets Index -1, an X recovered from the
						// pixel position, and a Y from GetY. Other series pass the data index
						// behind the point and its transformed values.
						if (this is global::RtFunctionSeries.TRtFunctionSeries)
						{
							brushArgs.Index = -1;
							brushArgs.X = FXAxis.WorldToNumber(FPoints[a].X);
							brushArgs.Y = GetY(brushArgs.X);
						}
						else
						{
							int index = FPointIndex[a];
							brushArgs.Index = index;
							brushArgs.X = TransformX(FXData[index], index);
							brushArgs.Y = TransformY(FYData[index], index);
						}
						// The handler may change Brush and Visible. brushArgs is reused across
						// segments, so a change carries over to later segments unless the handler
						// sets the values again.
						mGetBrush(this, ref brushArgs);
						if (brushArgs.Visible)
						{
							quad[0] = FPoints[a];
							// The right edge is widened by half a pixel so that neighbouring
							// segment fills meet without a seam.
							quad[1].X = (float)(FPoints[a + 1].X + 0.5);
							quad[1].Y = FPoints[a + 1].Y;
							quad[2].X = (float)(FPoints[a + 1].X + 0.5);
							quad[3].X = FPoints[a].X;
							quad[4] = FPoints[a];
							Gr.FillPolygon(brushArgs.Brush, quad);
						}
					}
				}
				else
				{
					// Without a handler the whole area is one polygon of FAreaPointCount points:
					// the line points plus the closing points added by AddBandPoints.
					points = new global::System.Drawing.PointF[FAreaPointCount];
					global::System.Array.Copy(FPoints.Values, points, FAreaPointCount);
					Gr.FillPolygon(FBrush, points);
				}
			}
			if (FLineSettings.Visible)
			{
				if (mGetPen != null)
				{
					TRtPenEventArgs penArgs = new TRtPenEventArgs();
					penArgs.Pen = FPen;
					penArgs.Visible = FLineSettings.Visible;
					int lastLine = FPointCount - 2;
					for (int a = 0; a <= lastLine; a++)
					{
						if (this is global::RtFunctionSeries.TRtFunctionSeries)
						{
							penArgs.Index = -1;
							penArgs.X = FXAxis.WorldToNumber(FPoints[a].X);
							penArgs.Y = GetY(penArgs.X);
						}
						else
						{
							int index = FPointIndex[a];
							penArgs.Index = index;
							penArgs.X = TransformX(FXData[index], index);
							penArgs.Y = TransformY(FYData[index], index);
						}
						// Same protocol as the area pass, with a pen in place of a brush; each
						// visible segment is drawn on its own.
						mGetPen(this, ref penArgs);
						if (penArgs.Visible)
						{
							Gr.DrawLine(penArgs.Pen, FPoints[a], FPoints[a + 1]);
						}
					}
				}
				else
				{
					// Fast path that draws through the graph canvas with GDI calls when
					// CanDoCanvasDraw allows it. Otherwise GDI+ DrawLines is used with FPen.
					if (CanDoCanvasDraw())
					{
						int offset;
						// When the clip's left edge is positive, every X coordinate is shifted by
						// its negative. For example, a clip left of 30 moves a point at X 130 to
						// 100.
						if (FGraph.FLastClip.Left > 0)
						{
							offset = -FGraph.FLastClip.Left;
						}
						else
						{
							offset = 0;
						}
						FGraph.Canvas.Pen.Color = global::RtGDI.Units.RtGDI.ARGBToTColor(Line.Color);
						FGraph.Canvas.Pen.Width = (int)global::System.Math.Round((double)Line.Width);
						FGraph.Canvas.Pen.Style = (global::Borland.Vcl.TPenStyle)(int)Line.DashStyle;
						// Clip region over the drawing area, shifted by the same offset, so the
						// polyline stays inside the plot.
						uint region = global::Borland.Vcl.Units.Windows.CreateRectRgn(
							offset + (int)global::System.Math.Round((double)FGraph.FDrawingArea.X),
							(int)global::System.Math.Round((double)FGraph.FDrawingArea.Y),
							offset + (int)global::System.Math.Round((double)(FGraph.FDrawingArea.X + FGraph.FDrawingArea.Width)),
							(int)global::System.Math.Round((double)(FGraph.FDrawingArea.Y + FGraph.FDrawingArea.Height)));
						global::Borland.Vcl.Units.Windows.ExtSelectClipRgn(FGraph.Canvas.Handle, region, 1);
						global::Borland.Vcl.Units.Windows.SetMiterLimit(FGraph.Canvas.Handle, 0f, global::System.IntPtr.Zero);
						FGraph.Canvas.MoveTo(offset + (int)global::System.Math.Round((double)FPoints.Values[0].X), (int)global::System.Math.Round((double)FPoints.Values[0].Y));
						int lastPoint = FPointCount - 1;
						for (int a = 1; a <= lastPoint; a++)
						{
							FGraph.Canvas.LineTo(offset + (int)global::System.Math.Round((double)FPoints.Values[a].X), (int)global::System.Math.Round((double)FPoints.Values[a].Y));
						}
						// Clipping is removed and the region deleted once the polyline is drawn.
						global::Borland.Vcl.Units.Windows.SelectClipRgn(FGraph.Canvas.Handle, 0u);
						global::Borland.Vcl.Units.Windows.DeleteObject(region);
					}
					else
					{
						// Copies exactly FPointCount points, so the appended area-closing points
						// are not stroked.
						points = new global::System.Drawing.PointF[FPointCount];
						global::System.Array.Copy(FPoints.Values, points, FPointCount);
						Gr.DrawLines(FPen, points);
					}
				}
			}
		}

		/// <summary>
		/// Reader and writer callbacks for the Layer custom property that DefineProperties
		/// registers.
		/// </summary>
		internal void LoadLayer(global::Borland.Vcl.TReader Reader)
		{
			FLayer = Reader.ReadInteger();
		}

		internal void StoreLayer(global::Borland.Vcl.TWriter Writer)
		{
			Writer.WriteInteger(FLayer);
		}

		/// <summary>
		/// A series cannot merge its legend item with itself; passing itself is treated as null.
		/// </summary>
		internal void SetMergeLegendItemWith(TRtSeries Value)
		{
			if (Value == this)
			{
				Value = null;
			}
			if (FMergeLegendItemWith != Value)
			{
				FMergeLegendItemWith = Value;
				if (FGraph != null)
				{
					FGraph.LegendsModified();
				}
			}
		}

		/// <summary>
		/// Self is treated as null here too. A new band target resets the points, because
		/// AddBandPoints closes the area along the target's points.
		/// </summary>
		internal void SetDrawBandTo(TRtLineSeries Value)
		{
			if (Value == this)
			{
				Value = null;
			}
			if (FDrawBandTo != Value)
			{
				FDrawBandTo = Value;
				PointsModified();
			}
		}

		/// <summary>
		/// Passes the undo stack on to the line and area settings, and asks for a free notification
		/// so Notification can clear the stack.
		/// </summary>
		protected internal virtual void SetUndoStack(global::RtUndoStack.TRtUndoStack Value)
		{
			if (Value != FUndoStack)
			{
				FUndoStack = Value;
				if (Value != null)
				{
					Value.FreeNotification(this);
				}
				FLineSettings.UndoStack = FUndoStack;
				FAreaSettings.UndoStack = FUndoStack;
			}
		}

		/// <summary>
		/// Truncates FPoints to the line points, which drops old closing points, and then appends a
		/// new closing outline. With a band target, the target's points are appended in reverse
		/// order, so the polygon runs out along this line and back along the other. Otherwise two
		/// baseline points are appended below the last and the first points. For example, 3 line
		/// points give an FAreaPointCount of 5.
		/// </summary>
		protected internal void AddBandPoints()
		{
			FPoints.Count = FPointCount;
			if (FDrawBandTo != null && FDrawBandTo.Count > 0)
			{
				// A band target forces the area visible. The target's points are recalculated
				// first if they are stale.
				FAreaSettings.Visible = true;
				if (FDrawBandTo.FRecalculatePoints)
				{
					FDrawBandTo.CalculatePoints();
				}
				for (int a = FDrawBandTo.FPointCount - 1; a >= 0; a--)
				{
					FPoints.Add(FDrawBandTo.FPoints[a]);
				}
				FAreaPointCount = FPointCount + FDrawBandTo.FPointCount;
			}
			else
			{
				// Baseline half a pixel above the axis start, or above zero when the axis starts
				// at or below zero.
				float baseY;
				if (FYAxis.Start > 0)
				{
					baseY = (float)(FYAxis.NumberToWorld(FYAxis.Start) - 0.5);
				}
				else
				{
					baseY = (float)(FYAxis.NumberToWorld(0d) - 0.5);
				}
				global::System.Drawing.PointF point = FPoints[FPointCount - 1];
				point.Y = baseY;
				FPoints.Add(point);
				point = FPoints[0];
				point.Y = baseY;
				FPoints.Add(point);
				FAreaPointCount = FPointCount + 2;
			}
		}

		/// <summary>
		/// Walks the graph's controls and updates each movable marker snapped to this series. A
		/// marker whose index is at or beyond FCount, or has no values, is hidden. Otherwise it is
		/// shown and moved to the transformed values at its index; horizontal markers take only Y
		/// and vertical markers only X.
		/// </summary>
		protected internal void CheckLinkedMarkers()
		{
			if (FGraph != null)
			{
				int last = FGraph.ControlCount - 1;
				for (int a = 0; a <= last; a++)
				{
					global::Borland.Vcl.TControl control = FGraph.get_Controls(a);
					if (control is global::RtMarkers.TRtMovable)
					{
						global::RtMarkers.TRtMovable movable = (global::RtMarkers.TRtMovable)control;
						if (movable.SnapToSeriesValues && movable.SnappedSeries == this && movable.SnappedIdx >= 0)
						{
							if (movable.SnappedIdx < FCount)
							{
								if (HasValuesAt(movable.SnappedIdx))
								{
									control.Visible = true;
									if (control is global::RtMarkers.TRtLabelWithArrowMarker)
									{
										global::RtMarkers.TRtLabelWithArrowMarker labelMarker = (global::RtMarkers.TRtLabelWithArrowMarker)control;
										labelMarker.X = TransformX(XData[labelMarker.SnappedIdx], labelMarker.SnappedIdx);
										labelMarker.Y = TransformY(YData[labelMarker.SnappedIdx], labelMarker.SnappedIdx);
									}
									else if (control is global::RtMarkers.TRtCrossHair)
									{
										global::RtMarkers.TRtCrossHair crossHair = (global::RtMarkers.TRtCrossHair)control;
										crossHair.X = TransformX(XData[crossHair.SnappedIdx], crossHair.SnappedIdx);
										crossHair.Y = TransformY(YData[crossHair.SnappedIdx], crossHair.SnappedIdx);
									}
									else if (control is global::RtMarkers.TRtHorizontalMarker)
									{
										global::RtMarkers.TRtHorizontalMarker horizontalMarker = (global::RtMarkers.TRtHorizontalMarker)control;
										horizontalMarker.Y = TransformY(YData[horizontalMarker.SnappedIdx], horizontalMarker.SnappedIdx);
									}
									else if (control is global::RtMarkers.TRtVerticalMarker)
									{
										global::RtMarkers.TRtVerticalMarker verticalMarker = (global::RtMarkers.TRtVerticalMarker)control;
										verticalMarker.X = TransformX(XData[verticalMarker.SnappedIdx], verticalMarker.SnappedIdx);
									}
								}
								else
								{
									control.Visible = false;
								}
							}
							else
							{
								control.Visible = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Converts the data pair at Idx to world coordinates: the transformation is applied first,
		/// then the axis mapping.
		/// </summary>
		protected internal global::System.Drawing.PointF GetCalcPoint(int Idx)
		{
			global::System.Drawing.PointF point = new global::System.Drawing.PointF();
			point.X = FXAxis.NumberToWorld(TransformX(FXData[Idx], Idx));
			point.Y = FYAxis.NumberToWorld(TransformY(FYData[Idx], Idx));
			return point;
		}

		/// <summary>
		/// Picks the span of data indices that CalculatePoints converts. The span starts at
		/// FLastPointsCount, so after an append only the new values are handled. For ascending X
		/// with a span of more than 20, values outside the X axis are trimmed but one is kept on
		/// each side. For example, X 0..99 with an axis of 50..60 gives 49 to 61. Both ends then
		/// skip indices without values.
		/// </summary>
		protected internal void GetCalcPointsStartStop(ref int AStart, ref int AStop)
		{
			if (FCount == 0)
			{
				AStart = 0;
				AStop = 0;
			}
			else
			{
				AStart = FLastPointsCount;
				AStop = FCount - 1;
				if (FXData.OnlyAscending && AStop - AStart > 20)
				{
					while (TransformX(XData[AStart + 1], AStart + 1) < FXAxis.Start && AStart + 1 < AStop)
					{
						AStart = AStart + 1;
					}
					while (TransformX(XData[AStop - 1], AStop - 1) > FXAxis.Stop && AStop - 1 > AStart)
					{
						AStop = AStop - 1;
					}
				}
				if (AStart > AStop)
				{
					AStart = AStop;
				}
				while (!HasValuesAt(AStart))
				{
					AStart = AStart + 1;
				}
				while (!HasValuesAt(AStop))
				{
					AStop = AStop - 1;
				}
			}
		}

		/// <summary>
		/// Renames the component and refreshes the objects that refer to the series by name.
		/// </summary>
		protected internal virtual void SetName([global::Borland.Vcl.TComponentName] string NewName)
		{
			global::Borland.Vcl.TComponentHelper.SetName(this, NewName);
			global::RtParseFkt.Units.RtParseFkt.UpdateVariablesObjects(FObjectsToUpdate);
		}

		/// <summary>
		/// The internal indexer is written as an empty reference; any other vector is written as
		/// its component reference.
		/// </summary>
		protected internal string DataRef(global::RtVectors.TRtCustomDoubleVector Ref)
		{
			if (Ref is global::RtVectors.TRtIndexer)
			{
				return "";
			}
			return global::RtIO.Units.RtIO.GetComponentRef(Ref);
		}

		/// <summary>
		/// Paired count is the shorter of the two vectors, or 0 while either is missing. For
		/// example, 10 X values and 7 Y values give 7.
		/// </summary>
		protected internal virtual int GetCount()
		{
			int result = 0;
			if (FXData != null && FYData != null)
			{
				result = FXData.Count;
				if (FYData.Count < result)
				{
					result = FYData.Count;
				}
			}
			return result;
		}

		/// <summary>
		/// Removes every entry this series added to the global variable, string and array lists.
		/// </summary>
		protected internal void DeRegisterVariables()
		{
			global::RtParseFkt.Units.RtParseFkt.RemoveFromVariablesList(this, ref global::RtParseFkt.Units.RtParseFkt.GlobalVariableList);
			global::RtParseFkt.Units.RtParseFkt.RemoveFromStringList(this, ref global::RtParseFkt.Units.RtParseFkt.GlobalStringList);
			global::RtParseFkt.Units.RtParseFkt.RemoveFromArrayList(this, ref global::RtParseFkt.Units.RtParseFkt.GlobalArrayList);
		}

		/// <summary>
		/// Exchanges the X and Y vectors and their transformations. If the indexer is in use, it is
		/// pointed at the vector now in the other slot. Ranges and points are not reset here.
		/// </summary>
		protected internal void SwapDataVecs()
		{
			global::RtVectors.TRtCustomDoubleVector oldXData = FXData;
			FXData = FYData;
			FYData = oldXData;
			if (FXData == FIndexer)
			{
				FIndexer.RefVector = FYData;
			}
			if (FYData == FIndexer)
			{
				FIndexer.RefVector = FXData;
			}
			TRtValueTransformation oldXTransformation = mXValueTransformation;
			mXValueTransformation = mYValueTransformation;
			mYValueTransformation = oldXTransformation;
		}

		/// <summary>
		/// Skipped while this series is itself being destroyed. Data, axis and undo references are
		/// cleared through their setters, so lists and links are updated. Merge and band references
		/// are cleared directly, without undo or legend updates.
		/// </summary>
		protected internal virtual void Notification(global::System.ComponentModel.Component AComponent, global::Borland.Vcl.TOperation Operation)
		{
			global::Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
			if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) == 0 && Operation == global::Borland.Vcl.TOperation.opRemove)
			{
				FObjectsToUpdate.Remove(AComponent);
				if (AComponent == FXData)
				{
					XData = null;
				}
				if (AComponent == FYData)
				{
					YData = null;
				}
				if (AComponent == FXAxis)
				{
					XAxis = null;
				}
				if (AComponent == FYAxis)
				{
					YAxis = null;
				}
				if (AComponent == FMergeLegendItemWith)
				{
					FMergeLegendItemWith = null;
				}
				if (AComponent == FDrawBandTo)
				{
					FDrawBandTo = null;
				}
				if (AComponent == FUndoStack)
				{
					UndoStack = null;
				}
			}
		}

		/// <summary>
		/// Registers Layer as a custom stored property handled by LoadLayer and StoreLayer.
		/// </summary>
		protected internal virtual void DefineProperties(global::Borland.Vcl.TFiler Filer)
		{
			global::Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
			Filer.DefineProperty("Layer", new global::Borland.Vcl.TReaderProc(LoadLayer), new global::Borland.Vcl.TWriterProc(StoreLayer), true);
		}

		/// <summary>
		/// Writes the series into Node: a name attribute, a Caption child, a Properties child
		/// holding flags and layer, the line and area settings, and a Links child of component
		/// references. ReadFrom(IXMLNode) reads the same layout.
		/// </summary>
		protected internal virtual void WriteToInner(global::Borland.Vcl.IXMLNode Node)
		{
			global::Borland.Vcl.IXMLNode child = Node;
			child.SetAttribute("Name", global::RtIO.Units.RtIO.GetComponentRef(this));
			child = child.AddChild("Caption", -1);
			child.SetText(FCaption);
			child = Node.AddChild("Properties", -1);
			child.SetAttribute("Visible", FVisible);
			child.SetAttribute("OutliersVisible", FOutliersVisible);
			child.SetAttribute("AutoUpdate", FAutoUpdate);
			child.SetAttribute("IncludeInLegend", FIncludeInLegend);
			child.SetAttribute("Layer", FLayer);
			global::RtIO.Units.RtIO.ToNode(Node, FLineSettings, "Line");
			global::RtIO.Units.RtIO.ToNode(Node, FAreaSettings);
			child = Node.AddChild("Links", -1);
			child.SetAttribute("XData", DataRef(FXData));
			child.SetAttribute("YData", DataRef(FYData));
			child.SetAttribute("XAxis", global::RtIO.Units.RtIO.GetComponentRef(FXAxis));
			child.SetAttribute("YAxis", global::RtIO.Units.RtIO.GetComponentRef(FYAxis));
			child.SetAttribute("MergeLegendItemWith", global::RtIO.Units.RtIO.GetComponentRef(FMergeLegendItemWith));
			child.SetAttribute("DrawBandTo", global::RtIO.Units.RtIO.GetComponentRef(FDrawBandTo));
		}

		protected internal TRtLineSeries DrawBandTo
		{
			get { return FDrawBandTo; }
			set { SetDrawBandTo(value); }
		}

		/// <summary>
		/// Adding replaces the current transformation, and removing clears it only when the same
		/// delegate is passed. Both go through the setter, so ranges reset.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		protected internal event TRtValueTransformation XValueTransformation
		{
			add { SetXValueTransformation(value); }
			remove
			{
				if (mXValueTransformation == (object)value)
				{
					SetXValueTransformation(null);
				}
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		protected internal event TRtValueTransformation YValueTransformation
		{
			add { SetYValueTransformation(value); }
			remove
			{
				if (mYValueTransformation == (object)value)
				{
					SetYValueTransformation(null);
				}
			}
		}

		/// <summary>
		/// Adding stores the single handler without resetting anything; removing clears it only for
		/// the same delegate.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		protected internal event TRtPenEventHandler OnGetPen
		{
			add { mGetPen = value; }
			remove
			{
				if (mGetPen == (object)value)
				{
					mGetPen = null;
				}
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		protected internal event TRtBrushEventHandler OnGetBrush
		{
			add { mGetBrush = value; }
			remove
			{
				if (mGetBrush == (object)value)
				{
					mGetBrush = null;
				}
			}
		}

		protected internal TRtValueTransformation get_XValueTransformation()
		{
			return mXValueTransformation;
		}

		protected internal void set_XValueTransformation(TRtValueTransformation Value)
		{
			SetXValueTransformation(Value);
		}

		protected internal TRtValueTransformation get_YValueTransformation()
		{
			return mYValueTransformation;
		}

		protected internal void set_YValueTransformation(TRtValueTransformation Value)
		{
			SetYValueTransformation(Value);
		}

		protected internal TRtPenEventHandler get_OnGetPen()
		{
			return mGetPen;
		}

		protected internal void set_OnGetPen(TRtPenEventHandler Value)
		{
			mGetPen = Value;
		}

		protected internal TRtBrushEventHandler get_OnGetBrush()
		{
			return mGetBrush;
		}

		protected internal void set_OnGetBrush(TRtBrushEventHandler Value)
		{
			mGetBrush = Value;
		}

		/// <summary>
		/// Destroys every marker snapped to this series. Controls are walked from the last to the
		/// first, because destroying a marker removes it from the graph's control list.
		/// </summary>
		public void ClearLinkedMarkers()
		{
			if (FGraph != null)
			{
				int last = FGraph.ControlCount - 1;
				for (int a = last; a >= 0; a--)
				{
					if (FGraph.get_Controls(a) is global::RtMarkers.TRtMovable)
					{
						global::RtMarkers.TRtMovable movable = (global::RtMarkers.TRtMovable)FGraph.get_Controls(a);
						if (movable.SnapToSeriesValues && movable.SnappedSeries == this && movable.SnappedIdx >= 0)
						{
							movable.Destroy();
						}
					}
				}
			}
		}

		/// <summary>
		/// After the value at Idx is deleted, markers snapped to Idx are freed and markers snapped
		/// beyond it move one index down. For example, deleting index 3 frees the marker at 3 and
		/// moves the one at 5 to 4.
		/// </summary>
		public void DeleteLinkedMarkers(int Idx)
		{
			if (FGraph != null)
			{
				for (int a = FGraph.ControlCount - 1; a >= 0; a--)
				{
					if (FGraph.get_Controls(a) is global::RtMarkers.TRtMovable)
					{
						global::RtMarkers.TRtMovable movable = (global::RtMarkers.TRtMovable)FGraph.get_Controls(a);
						if (movable.SnapToSeriesValues && movable.SnappedSeries == this && movable.SnappedIdx >= 0)
						{
							if (movable.SnappedIdx == Idx)
							{
								movable.Free();
							}
							else if (movable.SnappedIdx > Idx)
							{
								movable.SnappedIdx = movable.SnappedIdx - 1;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// After a value is inserted at Idx, markers snapped at Idx or later move one index up and
		/// stay on their values.
		/// </summary>
		public void ValueInsertedLinkedMarkers(int Idx)
		{
			if (FGraph != null)
			{
				int last = FGraph.ControlCount - 1;
				for (int b = 0; b <= last; b++)
				{
					if (FGraph.get_Controls(b) is global::RtMarkers.TRtMovable)
					{
						global::RtMarkers.TRtMovable movable = (global::RtMarkers.TRtMovable)FGraph.get_Controls(b);
						if (movable.SnapToSeriesValues && movable.SnappedSeries == this && movable.SnappedIdx >= 0 && movable.SnappedIdx >= Idx)
						{
							movable.SnappedIdx = movable.SnappedIdx + 1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks each database-backed double vector in use to refresh itself.
		/// </summary>
		public virtual void CheckDBVectors()
		{
			if (FXData != null && FXData is global::RtVectors.TRtDoubleVector)
			{
				global::RtVectors.TRtDoubleVector xVector = (global::RtVectors.TRtDoubleVector)FXData;
				if (xVector.DBData)
				{
					xVector.UpdateDB();
				}
			}
			if (FYData != null && FYData is global::RtVectors.TRtDoubleVector)
			{
				global::RtVectors.TRtDoubleVector yVector = (global::RtVectors.TRtDoubleVector)FYData;
				if (yVector.DBData)
				{
					yVector.UpdateDB();
				}
			}
		}

		public TRtSeries(global::System.ComponentModel.Component AOwner)
		{
			// Runs before the base component is initialised.
			global::RtSeries.Units.RtSeries.TestDemo();
			global::Borland.Vcl.TComponentHelper.Create(this, AOwner);
			FObjectsToUpdate = new global::Borland.Vcl.TList();
			FOwnsPen = true;
			FOwnsBrush = true;
			// Both settings objects call TestVisbleChanged when modified; the line starts visible
			// and the area hidden.
			FLineSettings = new global::RtStyles.TRtLineSettings(new global::RtStyles.ModifiedCallback(TestVisbleChanged));
			FLineSettings.Visible = true;
			FAreaSettings = new global::RtStyles.TRtAreaSettings(new global::RtStyles.ModifiedCallback(TestVisbleChanged));
			FAreaSettings.Visible = false;
			FLastVisible = true;
			FVisible = true;
			FPoints = new global::RtVectors.TRtPointVector();
			FPointIndex = new global::RtVectors.TRtIntegerVector();
			FIndexer = new global::RtVectors.TRtIndexer(this);
			FAutoUpdate = true;
			FIncludeInLegend = true;
			FMinCount = 2;
			// The default caption is the class name without its first character, made unique
			// within the owner; for TRtSeries, "RtSeries" is passed to UniqueName.
			string className = global::Borland.Delphi.TObjectHelper.ClassName(global::Borland.Delphi.TObjectHelper.ClassType(this));
			FCaption = global::RtIO.Units.RtIO.UniqueName(AOwner, className.Substring(1));
			// At design time the series attaches to a graph found among the owner's components;
			// with several graphs, the last one found wins. SetDefaultAxis writes the axis fields
			// directly.
			if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) != 0 && AOwner != null)
			{
				global::System.ComponentModel.Component owner = global::Borland.Vcl.TComponentHelper.get_Owner(this);
				int last = global::Borland.Vcl.TComponentHelper.get_ComponentCount(owner) - 1;
				for (int a = 0; a <= last; a++)
				{
					if (global::Borland.Vcl.TComponentHelper.get_Components(owner, a) is global::RtGraph2D.TRtGraph2D)
					{
						global::RtGraph2D.TRtGraph2D graph = (global::RtGraph2D.TRtGraph2D)global::Borland.Vcl.TComponentHelper.get_Components(owner, a);
						SetDefaultAxis(graph);
						FGraph = graph;
					}
				}
			}
			RegisterVariables();
		}

		/// <summary>
		/// Runs once: removes the variable registrations, frees the pen and brush only if owned,
		/// frees the helper objects, calls the base Dispose, and then marks itself disposed.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!FDisposed)
			{
				DeRegisterVariables();
				if (FOwnsPen && FPen != null)
				{
					global::Borland.Delphi.TObjectHelper.Free(FPen);
				}
				if (FOwnsBrush && FBrush != null)
				{
					global::Borland.Delphi.TObjectHelper.Free(FBrush);
				}
				FLineSettings.Free();
				FAreaSettings.Free();
				FObjectsToUpdate.Free();
				FPoints.Free();
				FPointIndex.Free();
				FIndexer.Free();
				base.Dispose();
				FDisposed = true;
			}
		}

		/// <summary>
		/// True only when not rendering to an image, the smoothing mode is 0, there are more than
		/// 100 values, the line colour is fully opaque, and the line is at most 1 wide or solid.
		/// For example, 500 values at width 2 solid gives true, width 2 dashed gives false, and 100
		/// values gives false.
		/// </summary>
		public bool CanDoCanvasDraw()
		{
			return !(FGraph.DoingImage
				|| (int)FGraph.SmoothingMode != 0
				|| FCount <= 100
				|| global::RtGDI.Units.RtGDI.GetAlpha(Line.Color) != 255
				|| (!(Line.Width <= 1f) && Line.DashStyle != global::System.Drawing.Drawing2D.DashStyle.Solid));
		}

		/// <summary>
		/// Turns the data span into screen points and merges runs that stay within one pixel. With
		/// FLastPointsCount 0 the cache is cleared and rebuilt. Otherwise the stored points are
		/// kept and rewritten from the first index of the span onward. Ends by appending the
		/// closing points and clearing the recalculation flag.
		/// </summary>
		public virtual void CalculatePoints()
		{
			int start = 0;
			int stop = 0;
			if (FLastPointsCount == 0)
			{
				FPoints.Clear();
				FPointIndex.Clear();
				FPointCount = 0;
			}
			if (Count != 0)
			{
				GetCalcPointsStartStop(ref start, ref stop);
				global::System.Drawing.PointF last = GetCalcPoint(start);
				global::System.Drawing.PointF current;
				int pointNo = FPointCount;
				// Backs up to the first stored point whose data index is at or after start, so new
				// data overwrites from there.
				while (pointNo > 0 && FPointIndex[pointNo - 1] >= start)
				{
					pointNo = pointNo - 1;
				}
				int index = start + 1;
				do
				{
					// Each pass stores the previous point, last, with its index and then takes the
					// next counted value as current.
					if (HasValuesAt(index))
					{
						FPoints[pointNo] = last;
						FPointIndex[pointNo] = index - 1;
						current = GetCalcPoint(index);
						// Values landing within one pixel of last in both X and Y are skipped, so
						// a dense cluster yields a single point. The slot after pointNo is filled
						// provisionally and overwritten when pointNo advances.
						while (index < stop && global::System.Math.Abs(last.X - current.X) < 1f && global::System.Math.Abs(last.Y - current.Y) < 1f)
						{
							FPoints[pointNo + 1] = current;
							FPointIndex[pointNo + 1] = index;
							index = index + 1;
							while (!HasValuesAt(index))
							{
								index = index + 1;
							}
							current = GetCalcPoint(index);
						}
						// When X stays within a pixel but Y moves, the vertical run is followed
						// while Y keeps moving the same way, and only its far end is kept. Pixel Y
						// values 100, 80, 60, 40 at one X collapse to a single segment from 100 to
						// 40.
						if (index < stop - 1 && global::System.Math.Abs(last.X - current.X) < 1f)
						{
							global::System.Drawing.PointF next = GetCalcPoint(index + 1);
							bool rising = last.Y < current.Y;
							while (index < stop - 1
								&& (rising ? current.Y <= next.Y : current.Y >= next.Y)
								&& global::System.Math.Abs(last.X - next.X) < 1f)
							{
								current = next;
								FPoints[pointNo + 1] = next;
								FPointIndex[pointNo + 1] = index;
								index = index + 1;
								while (!HasValuesAt(index + 1))
								{
									index = index + 1;
								}
								next = GetCalcPoint(index + 1);
							}
						}
						last = current;
						pointNo = pointNo + 1;
					}
					index = index + 1;
				}
				while (index <= stop);
				// Stores the final point. FLastPointsCount records FCount so the next call
				// continues from there.
				FPoints[pointNo] = last;
				FPointIndex[pointNo] = index - 1;
				FPointCount = pointNo + 1;
				FLastPointsCount = FCount;
				AddBandPoints();
				FRecalculatePoints = false;
			}
		}

		/// <summary>
		/// Does nothing without a graph. Otherwise it rebuilds the owned pen and brush for the
		/// current drawing area and repaints. When SeriesVisible has changed since the last check,
		/// both axes are told to recompute their ranges.
		/// </summary>
		public virtual void TestVisbleChanged()
		{
			if (FGraph != null)
			{
				if (FOwnsPen && FPen != null)
				{
					global::Borland.Delphi.TObjectHelper.Free(FPen);
				}
				if (FOwnsBrush && FBrush != null)
				{
					global::Borland.Delphi.TObjectHelper.Free(FBrush);
				}
				if (FOwnsPen)
				{
					FPen = FLineSettings.GetPen(FGraph.FDrawingArea, 0f);
				}
				if (FOwnsBrush)
				{
					FBrush = FAreaSettings.GetBrush(FGraph.FDrawingArea);
				}
				Invalidate();
				if (SeriesVisible() != FLastVisible)
				{
					FLastVisible = SeriesVisible();
					if (FXAxis != null)
					{
						FXAxis.RangeModified();
					}
					if (FYAxis != null)
					{
						FYAxis.RangeModified();
					}
				}
			}
		}

		/// <summary>
		/// Legend item height is the rounded line width when the line shows, plus 6 when the area
		/// shows. For example, width 2.4 with a visible area gives 8.
		/// </summary>
		public virtual int GetItemHeight()
		{
			int result = 0;
			if (Line.Visible)
			{
				result = (int)global::System.Math.Round((double)Line.Width);
			}
			if (Area.Visible)
			{
				result += 6;
			}
			return result;
		}

		/// <summary>
		/// Returns the caption, or the component name when the caption is empty.
		/// </summary>
		[return: global::RtRichLabel.TRtRichCaption]
		public new string ToString()
		{
			if (!string.IsNullOrEmpty(FCaption))
			{
				return FCaption;
			}
			return global::Borland.Vcl.TComponentHelper.GetName(this);
		}

		/// <summary>
		/// With outliers visible every index counts. Otherwise an index counts only if neither its
		/// X nor its Y value is an outlier.
		/// </summary>
		public virtual bool HasValuesAt(int Idx)
		{
			if (FOutliersVisible)
			{
				return true;
			}
			return !(FXData.IsOutlier(Idx) || FYData.IsOutlier(Idx));
		}

		/// <summary>
		/// Linearly interpolates the untransformed Y at AtX from two neighbouring counted values;
		/// it returns 0 with no values and the only Y with one value. For ascending X, upper is the
		/// first index from 1 whose X is above AtX, or else the last index, and lower is the
		/// counted index before it. For example, X 0,10,20 with Y 0,5,10 at AtX 15 gives upper 2,
		/// lower 1 and a result of 7.5. For other data both ends are found by scanning inward from
		/// either end.
		/// </summary>
		public virtual double GetY(double AtX)
		{
			double result = 0d;
			if (FCount > 0)
			{
				if (FCount == 1)
				{
					result = FYData[0];
				}
				else
				{
					int upper = -1;
					int lower;
					if (FXData.OnlyAscending)
					{
						for (int i = 1; i <= FCount - 1; i++)
						{
							if (HasValuesAt(i) && FXData[i] > AtX)
							{
								upper = i;
								break;
							}
						}
						if (upper < 0)
						{
							upper = FCount - 1;
							while (upper > 0 && !HasValuesAt(upper))
							{
								upper--;
							}
						}
						lower = upper - 1;
						while (lower > 0 && !HasValuesAt(lower))
						{
							lower--;
						}
					}
					else
					{
						upper = 0;
						while (upper < FCount - 1 && !HasValuesAt(upper))
						{
							upper++;
						}
						while (upper < FCount - 1 && HasValuesAt(upper) && FXData[upper] < AtX)
						{
							upper++;
						}
						lower = FCount - 1;
						while (lower > 0 && !HasValuesAt(lower))
						{
							lower--;
						}
						while (lower > 0 && HasValuesAt(lower) && FXData[lower] > AtX)
						{
							lower--;
						}
					}
					// If both ends meet on an index without values, upper moves back to a counted
					// index. If they meet on a counted index, InterpolateY returns its Y.
					if (upper == lower)
					{
						while (upper > 0 && !HasValuesAt(upper))
						{
							upper--;
						}
					}
					result = InterpolateY(upper, lower, AtX);
				}
			}
			return result;
		}

		/// <summary>
		/// Searches the cached screen points inside the drawing area for the one closest to
		/// FromPosition. Distance holds the squared pixel distance; for example, dx 3 and dy 4 give
		/// 25. Returns Found false and Index -1 while the points await recalculation.
		/// </summary>
		public TRtNearestPointResult NearestPoint(global::Borland.Vcl.TPoint FromPosition)
		{
			TRtNearestPointResult result = new TRtNearestPointResult();
			result.Found = false;
			result.Distance = global::Borland.Vcl.Units.Math.MaxSingle;
			result.Index = -1;
			if (!FRecalculatePoints)
			{
				int last = FPointCount - 1;
				for (int a = 0; a <= last; a++)
				{
					global::System.Drawing.PointF point = FPoints[a];
					if (point.X <= FGraph.FDrawingArea.Width + FGraph.FDrawingArea.X
						&& point.X >= FGraph.FDrawingArea.X
						&& point.Y <= FGraph.FDrawingArea.Height + FGraph.FDrawingArea.Y
						&& point.Y >= FGraph.FDrawingArea.Y)
					{
						double dx = (double)point.X - FromPosition.X;
						double dy = (double)point.Y - FromPosition.Y;
						float distance = (float)(dx * dx + dy * dy);
						if (distance < result.Distance)
						{
							result.Found = true;
							result.Distance = distance;
							if (this is global::RtFunctionSeries.TRtFunctionSeries)
							{
								result.Index = -1;
								result.X = FXAxis.WorldToNumber(point.X);
								result.Y = GetY(result.X);
							}
							else
							{
								result.Index = FPointIndex[a];
								result.X = TransformX(XData[result.Index], result.Index);
								result.Y = TransformY(YData[result.Index], result.Index);
							}
							result.ThePoint.X = point.X;
							result.ThePoint.Y = point.Y;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Like NearestPoint, but compares only the absolute X distance and checks only the
		/// horizontal bounds of the drawing area.
		/// </summary>
		public TRtNearestPointResult NearestX(int FromX)
		{
			TRtNearestPointResult result = new TRtNearestPointResult();
			result.Found = false;
			result.Distance = global::Borland.Vcl.Units.Math.MaxSingle;
			result.Index = -1;
			if (!FRecalculatePoints)
			{
				int last = FPointCount - 1;
				for (int a = 0; a <= last; a++)
				{
					global::System.Drawing.PointF point = FPoints[a];
					if (point.X <= FGraph.FDrawingArea.Width + FGraph.FDrawingArea.X && point.X >= FGraph.FDrawingArea.X)
					{
						float distance = (float)global::System.Math.Abs((double)point.X - FromX);
						if (distance < result.Distance)
						{
							result.Found = true;
							result.Distance = distance;
							if (this is global::RtFunctionSeries.TRtFunctionSeries)
							{
								result.Index = -1;
								result.X = FXAxis.WorldToNumber(point.X);
								result.Y = GetY(result.X);
							}
							else
							{
								result.Index = FPointIndex[a];
								result.X = TransformX(XData[result.Index], result.Index);
								result.Y = TransformY(YData[result.Index], result.Index);
							}
							result.ThePoint.X = point.X;
							result.ThePoint.Y = point.Y;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Like NearestX, but along Y: only vertical bounds and the absolute Y distance count.
		/// </summary>
		public TRtNearestPointResult NearestY(int FromY)
		{
			TRtNearestPointResult result = new TRtNearestPointResult();
			result.Found = false;
			result.Distance = global::Borland.Vcl.Units.Math.MaxSingle;
			result.Index = -1;
			if (!FRecalculatePoints)
			{
				int last = FPointCount - 1;
				for (int a = 0; a <= last; a++)
				{
					global::System.Drawing.PointF point = FPoints[a];
					if (point.Y <= FGraph.FDrawingArea.Height + FGraph.FDrawingArea.Y && point.Y >= FGraph.FDrawingArea.Y)
					{
						float distance = (float)global::System.Math.Abs((double)point.Y - FromY);
						if (distance < result.Distance)
						{
							result.Found = true;
							result.Distance = distance;
							if (this is global::RtFunctionSeries.TRtFunctionSeries)
							{
								result.Index = -1;
								result.X = FXAxis.WorldToNumber(point.X);
								result.Y = GetY(result.X);
							}
							else
							{
								result.Index = FPointIndex[a];
								result.X = TransformX(XData[result.Index], result.Index);
								result.Y = TransformY(YData[result.Index], result.Index);
							}
							result.ThePoint.X = point.X;
							result.ThePoint.Y = point.Y;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the data index of the first cached point whose square of plus or minus Delta
		/// contains (X, Y), or -1. The match is the first in point order, not the closest.
		/// </summary>
		public virtual int FindPoint(int X, int Y, float Delta)
		{
			int result = -1;
			if (!FRecalculatePoints)
			{
				int last = FPointCount - 1;
				for (int a = 0; a <= last; a++)
				{
					global::System.Drawing.PointF point = FPoints[a];
					if ((double)(point.X - Delta) <= X
						&& (double)(point.X + Delta) >= X
						&& (double)(point.Y - Delta) <= Y
						&& (double)(point.Y + Delta) >= Y)
					{
						result = FPointIndex[a];
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses a tolerance of one pixel.
		/// </summary>
		public virtual int FindPoint(int X, int Y)
		{
			return FindPoint(X, Y, 1f);
		}

		/// <summary>
		/// Returns Value unchanged when no X transformation is set; otherwise it returns the
		/// handler's result for the value and its index.
		/// </summary>
		public double TransformX(double Value, int Idx)
		{
			double result = Value;
			if (mXValueTransformation != null)
			{
				TRtTransformEventArgs args = new TRtTransformEventArgs();
				args.Value = result;
				args.Index = Idx;
				result = mXValueTransformation(this, args);
			}
			return result;
		}

		/// <summary>
		/// Same as TransformX, using the Y transformation.
		/// </summary>
		public double TransformY(double Value, int Idx)
		{
			double result = Value;
			if (mYValueTransformation != null)
			{
				TRtTransformEventArgs args = new TRtTransformEventArgs();
				args.Value = result;
				args.Index = Idx;
				result = mYValueTransformation(this, args);
			}
			return result;
		}

		/// <summary>
		/// Draws the legend sample in e.Rect. The area is filled as the full rect, the lower half,
		/// or a triangle, depending on Style. The line is then drawn along the top edge of the
		/// possibly halved rect, or along the triangle's diagonal. Rect fills use a brush built for
		/// the rect and freed afterwards; the triangles use FBrush.
		/// </summary>
		public virtual void DrawListItem(global::RtLegend.TRtLegendItemDrawArgs e, LegendItemStyle Style)
		{
			global::System.Drawing.RectangleF rect = new global::System.Drawing.RectangleF(e.Rect.X, e.Rect.Y, e.Rect.Width, e.Rect.Height);
			global::System.Drawing.PointF[] triangle = new global::System.Drawing.PointF[3];
			global::System.Drawing.Brush brush = null;
			if (Area.Visible)
			{
				brush = Area.GetBrush(rect);
			}
			switch (Style)
			{
				case LegendItemStyle.Filled:
					if (Area.Visible)
					{
						e.Graphics.FillRectangle(brush, rect);
					}
					break;
				case LegendItemStyle.HalfHorizontal:
					// Halves the height and moves the rect down, so the fill covers the lower half
					// and the line at rect.Y runs through the middle.
					rect.Height = rect.Height / 2f;
					rect.Y = rect.Y + rect.Height;
					if (Area.Visible)
					{
						e.Graphics.FillRectangle(brush, rect);
					}
					break;
				case LegendItemStyle.AscendingDiagonal:
					triangle[0].X = e.Rect.X;
					triangle[0].Y = e.Rect.Y + e.Rect.Height;
					triangle[1].X = e.Rect.X + e.Rect.Width;
					triangle[1].Y = e.Rect.Y;
					triangle[2].X = e.Rect.X + e.Rect.Width;
					triangle[2].Y = e.Rect.Y + e.Rect.Height;
					if (Area.Visible)
					{
						e.Graphics.FillPolygon(FBrush, triangle);
					}
					break;
				case LegendItemStyle.DescendingDiagonal:
					triangle[0].X = e.Rect.X + e.Rect.Width;
					triangle[0].Y = e.Rect.Y + e.Rect.Height;
					triangle[1].X = e.Rect.X;
					triangle[1].Y = e.Rect.Y;
					triangle[2].X = e.Rect.X;
					triangle[2].Y = e.Rect.Y + e.Rect.Height;
					if (Area.Visible)
					{
						e.Graphics.FillPolygon(FBrush, triangle);
					}
					break;
			}
			if (Area.Visible)
			{
				global::Borland.Delphi.TObjectHelper.Free(brush);
			}
			if (Line.Visible)
			{
				global::System.Drawing.Pen pen = FLineSettings.GetPen(rect, 0f);
				switch (Style)
				{
					case LegendItemStyle.Filled:
					case LegendItemStyle.HalfHorizontal:
						e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y);
						break;
					case LegendItemStyle.AscendingDiagonal:
					case LegendItemStyle.DescendingDiagonal:
						e.Graphics.DrawLine(pen, triangle[0], triangle[1]);
						break;
				}
				global::Borland.Delphi.TObjectHelper.Free(pen);
			}
		}

		/// <summary>
		/// Uses the full rect when the line is hidden, and the half style otherwise.
		/// </summary>
		public virtual void DrawListItem(global::RtLegend.TRtLegendItemDrawArgs e)
		{
			if (!Line.Visible)
			{
				DrawListItem(e, LegendItemStyle.Filled);
			}
			else
			{
				DrawListItem(e, LegendItemStyle.HalfHorizontal);
			}
		}

		/// <summary>
		/// Draws one legend symbol that combines this series with every series whose
		/// MergeLegendItemWith is this one, in the graph's series order. Line and area parts are
		/// counted first to choose a layout. For example, two area-only series give maxCount 2, so
		/// they draw as HalfHorizontal and then AscendingDiagonal. With three or more parts, the
		/// order is DescendingDiagonal, HalfHorizontal, AscendingDiagonal, then default. Only
		/// series with a visible part advance to the next slot.
		/// </summary>
		public void DrawMergedItems(global::RtLegend.TRtLegendItemDrawArgs e)
		{
			if (FGraph != null)
			{
				TRtSeries series;
				int lineCount = 0;
				int areaCount = 0;
				int drawnCount = 0;
				int last = FGraph.FRelatedSeries.Count - 1;
				for (int b = 0; b <= last; b++)
				{
					series = FGraph.FRelatedSeries.get_Items(b) as TRtSeries;
					if (series == this || series.MergeLegendItemWith == this)
					{
						if (series.Line.Visible)
						{
							lineCount++;
						}
						if (series.Area.Visible)
						{
							areaCount++;
						}
					}
				}
				int maxCount = global::Borland.Vcl.Units.Math.Max(lineCount, areaCount);
				last = FGraph.FRelatedSeries.Count - 1;
				for (int b = 0; b <= last; b++)
				{
					series = FGraph.FRelatedSeries.get_Items(b) as TRtSeries;
					if (series == this || series.MergeLegendItemWith == this)
					{
						if (drawnCount == 0)
						{
							if (areaCount == 1 && lineCount == 0 || maxCount <= 1)
							{
								series.DrawListItem(e);
							}
							else if (maxCount > 2)
							{
								series.DrawListItem(e, LegendItemStyle.DescendingDiagonal);
							}
							else
							{
								series.DrawListItem(e, LegendItemStyle.HalfHorizontal);
							}
						}
						else if (drawnCount == 1)
						{
							if (maxCount > 2)
							{
								series.DrawListItem(e, LegendItemStyle.HalfHorizontal);
							}
							else
							{
								series.DrawListItem(e, LegendItemStyle.AscendingDiagonal);
							}
						}
						else if (drawnCount == 2)
						{
							series.DrawListItem(e, LegendItemStyle.AscendingDiagonal);
						}
						else
						{
							series.DrawListItem(e);
						}
						if (series.Line.Visible || series.Area.Visible)
						{
							drawnCount++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the axis fields directly, without undo, list registration or TestAllAssigned.
		/// </summary>
		public virtual void SetDefaultAxis(global::RtGraph2D.TRtGraph2D FromGraph)
		{
			FXAxis = FromGraph.PrimaryXAxis;
			FYAxis = FromGraph.PrimaryYAxis;
		}

		/// <summary>
		/// Publishes Name and Caption as string variables in the global list, read through MyName
		/// and GetCaption.
		/// </summary>
		public virtual void RegisterVariables()
		{
			global::RtParseFkt.Units.RtParseFkt.AddStringToList("Name", global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesInternalName"), this, new global::RtParseFkt.TRtStringGetter(MyName), ref global::RtParseFkt.Units.RtParseFkt.GlobalStringList);
			global::RtParseFkt.Units.RtParseFkt.AddStringToList("Caption", global::Borland.Delphi.Units.System.LoadResString(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sSeriesLegendCaption"), this, new global::RtParseFkt.TRtStringGetter(GetCaption), ref global::RtParseFkt.Units.RtParseFkt.GlobalStringList);
		}

		/// <summary>
		/// The base class reserves no extra space at any border.
		/// </summary>
		public virtual float ExtraSpaceAt(global::RtAxis.TRtAxisPosition Border)
		{
			return 0f;
		}

		/// <summary>
		/// Visible only when the series flag is on and at least the line or the area shows.
		/// </summary>
		public virtual bool SeriesVisible()
		{
			return FVisible && (FLineSettings.Visible || FAreaSettings.Visible);
		}

		/// <summary>
		/// Repaints the graph and every legend of it and of its child graphs, and updates the
		/// legends in each open TGraphEdit form.
		/// </summary>
		public void Invalidate()
		{
			if (FGraph != null)
			{
				FGraph.DoInvalidate();
				if (FGraph.HasChildGraphs)
				{
					int lastChild = FGraph.FChildGraphs.Count - 1;
					for (int a = 0; a <= lastChild; a++)
					{
						global::RtGraph2D.TRtGraph2D childGraph = FGraph.FChildGraphs.get_Items(a) as global::RtGraph2D.TRtGraph2D;
						int lastChildLegend = childGraph.FRelatedLegends.Count - 1;
						for (int b = 0; b <= lastChildLegend; b++)
						{
							(childGraph.FRelatedLegends.get_Items(b) as global::RtLegend.TRtLegend).Invalidate();
						}
					}
				}
				int lastLegend = FGraph.FRelatedLegends.Count - 1;
				for (int a = 0; a <= lastLegend; a++)
				{
					(FGraph.FRelatedLegends.get_Items(a) as global::RtLegend.TRtLegend).Invalidate();
				}
				int lastForm = global::Borland.Vcl.Units.Forms.Screen.FormCount - 1;
				for (int a = 0; a <= lastForm; a++)
				{
					if (global::Borland.Vcl.Units.Forms.Screen.get_Forms(a) is global::RtGraphEdit.TGraphEdit)
					{
						((global::RtGraphEdit.TGraphEdit)global::Borland.Vcl.Units.Forms.Screen.get_Forms(a)).UpdateLegends();
					}
				}
			}
		}

		/// <summary>
		/// Requires both axes. Resets the ranges and sets FLastCount to 0 so the next Calculate
		/// rescans every value. It also forces a full point rebuild and notifies both axes.
		/// </summary>
		public void RangesModified()
		{
			if (XAxis != null && YAxis != null)
			{
				FXStart = global::Borland.Vcl.Units.Math.MaxDouble;
				FXStop = -global::Borland.Vcl.Units.Math.MaxDouble;
				FYStart = global::Borland.Vcl.Units.Math.MaxDouble;
				FYStop = -global::Borland.Vcl.Units.Math.MaxDouble;
				FLastCount = 0;
				FCount = 0;
				PointsModified();
				FXAxis.RangeModified();
				FYAxis.RangeModified();
			}
		}

		/// <summary>
		/// FLastPointsCount 0 makes the next CalculatePoints clear its cache and start at index 0.
		/// </summary>
		public void PointsModified()
		{
			FLastPointsCount = 0;
			FRecalculatePoints = true;
			Invalidate();
		}

		/// <summary>
		/// Paints only when both axes and a graph are set and the series is visible. It rebuilds
		/// flagged points, then draws when at least two values are paired.
		/// </summary>
		public virtual void PaintGr(global::System.Drawing.Graphics Gr)
		{
			if (FXAxis != null && FYAxis != null && FGraph != null && SeriesVisible())
			{
				if (FRecalculatePoints)
				{
					CalculatePoints();
				}
				if (FCount > 0 && FCount > 1)
				{
					DrawLine(Gr);
				}
			}
		}

		/// <summary>
		/// Links the series when both axes and at least one data vector are set, and otherwise
		/// unlinks it from axes and graph. On linking, the graph becomes the Y axis parent, an
		/// empty data slot gets the indexer, both axes list the series, and ranges and legends are
		/// refreshed.
		/// </summary>
		public virtual void TestAllAssigned()
		{
			if (FXAxis != null && FYAxis != null && (FXData != null || FYData != null))
			{
				// A series whose Y axis now sits on another graph leaves the old graph's list
				// first.
				if (FGraph != null && FGraph != FYAxis.Parent)
				{
					FGraph.FRelatedSeries.Remove(this);
				}
				if (FYAxis.Parent is global::RtGraph2D.TRtGraph2D)
				{
					FGraph = (global::RtGraph2D.TRtGraph2D)FYAxis.Parent;
					if (FGraph.FRelatedSeries.IndexOf(this) < 0)
					{
						int state = (int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this);
						// A series added at design time outside loading gets the next layer
						// number. For example, a third series on a graph with two gets layer 2.
						if ((state & ComponentStateDesigning) != 0 && (state & ComponentStateLoading) == 0)
						{
							FLayer = FGraph.FRelatedSeries.Count;
						}
						FGraph.FRelatedSeries.Add(this);
						FGraph.FreeNotification(this);
						if (FUndoStack == null)
						{
							UndoStack = FGraph.UndoStack;
						}
					}
				}
				if (FGraph != null)
				{
					// Fills an empty data slot with the indexer and points the indexer at the
					// other vector.
					if (FXData == null)
					{
						FXData = FIndexer;
					}
					if (FXData == FIndexer)
					{
						FIndexer.RefVector = FYData;
					}
					if (FYData == null)
					{
						FYData = FIndexer;
					}
					if (FYData == FIndexer)
					{
						FIndexer.RefVector = FXData;
					}
					if (FXAxis.FRelatedSeries.IndexOf(this) < 0)
					{
						FXAxis.FRelatedSeries.Add(this);
					}
					if (FYAxis.FRelatedSeries.IndexOf(this) < 0)
					{
						FYAxis.FRelatedSeries.Add(this);
					}
					if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) != 0)
					{
						FGraph.BeginUpdate();
						double step;
						// At design time an empty double vector gets 11 sample values: the axis
						// Start, nine jittered steps, and Stop. An axis of 0..100 gives a step of
						// 10, X values of a*10 plus up to 2, and Y values of a*10 plus up to 10.
						if (FXData != null && FXData is global::RtVectors.TRtDoubleVector && FXData.Count == 0)
						{
							step = (FXAxis.Stop - FXAxis.Start) / 10d;
							FXData.Add(FXAxis.Start);
							for (int a = 1; a < 10; a++)
							{
								FXData.Add(FXAxis.Start + (a * step + global::Borland.Delphi.Units.System.Random() * step * 0.2));
							}
							FXData.Add(FXAxis.Stop);
						}
						if (FYData != null && FYData is global::RtVectors.TRtDoubleVector && FYData.Count == 0)
						{
							step = (FYAxis.Stop - FYAxis.Start) / 10d;
							FYData.Add(FYAxis.Start);
							for (int a = 1; a < 10; a++)
							{
								FYData.Add(FYAxis.Start + (a * step + global::Borland.Delphi.Units.System.Random() * step));
							}
							FYData.Add(FYAxis.Stop);
							FYAxis.ShrinkOtherYs();
						}
						FGraph.EndUpdate();
					}
					RangesModified();
					FGraph.LegendsModified();
					FGraph.Modified();
				}
			}
			else
			{
				// Incomplete links: the series is removed from both axes and the graph, the graph
				// is told its series and legends changed, and FGraph becomes null.
				if (FXAxis != null && FXAxis.FRelatedSeries != null && FXAxis.FRelatedSeries.IndexOf(this) >= 0)
				{
					FXAxis.FRelatedSeries.Remove(this);
				}
				if (FYAxis != null && FYAxis.FRelatedSeries != null && FYAxis.FRelatedSeries.IndexOf(this) >= 0)
				{
					FYAxis.FRelatedSeries.Remove(this);
				}
				if (FGraph != null)
				{
					FGraph.FRelatedSeries.Remove(this);
					if (FGraph.PrimaryYAxis != null)
					{
						FGraph.PrimaryYAxis.RangeModified();
					}
					FGraph.SeriesModified();
					FGraph.LegendsModified();
					FGraph = null;
				}
			}
		}

		/// <summary>
		/// Runs only when a vector has grown past FLastCount and the paired count reaches
		/// FMinCount. It updates the X and Y ranges, repositions markers, flags the points for
		/// rebuilding, repaints, and records FLastCount.
		/// </summary>
		public virtual void Calculate()
		{
			if (FXData != null && FYData != null)
			{
				if (FXData.Count > FLastCount || FYData.Count > FLastCount)
				{
					FCount = GetCount();
					if (FLastCount < FCount && FCount >= FMinCount)
					{
						double value;
						double minimum;
						double maximum;
						// When X is longer than Y, the vector's own extremes could come from
						// unpaired values, so only the first FCount values are scanned,
						// transformed.
						if (FXData.Count > FYData.Count)
						{
							minimum = global::Borland.Vcl.Units.Math.MaxDouble;
							maximum = -global::Borland.Vcl.Units.Math.MaxDouble;
							int lastX = FCount - 1;
							for (int a = 0; a <= lastX; a++)
							{
								if (HasValuesAt(a))
								{
									value = TransformX(FXData[a], a);
									if (value < minimum)
									{
										minimum = value;
									}
									if (value > maximum)
									{
										maximum = value;
									}
								}
							}
						}
						else if (mXValueTransformation != null)
						{
							if (FOutliersVisible)
							{
								minimum = TransformX(FXData.MinimumIncludingOutliers, FXData.MinimumIdxIncludingOutliers);
								maximum = TransformX(FXData.MaximumIncludingOutliers, FXData.MaximumIdxIncludingOutliers);
							}
							else
							{
								minimum = TransformX(FXData.Minimum, FXData.MinimumIdx);
								maximum = TransformX(FXData.Maximum, FXData.MaximumIdx);
							}
							if (minimum > maximum)
							{
								value = minimum;
								minimum = maximum;
								maximum = value;
							}
						}
						else if (FOutliersVisible)
						{
							minimum = FXData.MinimumIncludingOutliers;
							maximum = FXData.MaximumIncludingOutliers;
						}
						else
						{
							minimum = FXData.Minimum;
							maximum = FXData.Maximum;
						}
						// A logarithmic axis cannot place values at or below zero, so the minimum
						// becomes the smallest positive counted value. If there is none, it stays
						// MaxDouble.
						if (FXAxis.HasLogScaling && minimum <= 0)
						{
							minimum = global::Borland.Vcl.Units.Math.MaxDouble;
							int lastLogX = FXData.Count - 1;
							for (int a = 0; a <= lastLogX; a++)
							{
								if (HasValuesAt(a))
								{
									value = TransformX(FXData[a], a);
									if (value > 0 && value < minimum)
									{
										minimum = value;
									}
								}
							}
						}
						// The axis is notified only when the range actually changed.
						if (minimum != FXStart || maximum != FXStop)
						{
							FXStart = minimum;
							FXStop = maximum;
							FXAxis.RangeModified();
						}
						if (FYData.Count > FXData.Count)
						{
							minimum = global::Borland.Vcl.Units.Math.MaxDouble;
							maximum = -global::Borland.Vcl.Units.Math.MaxDouble;
							int lastY = FCount - 1;
							for (int a = 0; a <= lastY; a++)
							{
								if (HasValuesAt(a))
								{
									value = TransformY(FYData[a], a);
									if (value < minimum)
									{
										minimum = value;
									}
									if (value > maximum)
									{
										maximum = value;
									}
								}
							}
						}
						else if (mYValueTransformation != null)
						{
							if (FOutliersVisible)
							{
								minimum = TransformY(FYData.MinimumIncludingOutliers, FYData.MinimumIdxIncludingOutliers);
								maximum = TransformY(FYData.MaximumIncludingOutliers, FYData.MaximumIdxIncludingOutliers);
							}
							else
							{
								minimum = TransformY(FYData.Minimum, FYData.MinimumIdx);
								maximum = TransformY(FYData.Maximum, FYData.MaximumIdx);
							}
							if (minimum > maximum)
							{
								value = minimum;
								minimum = maximum;
								maximum = value;
							}
						}
						else if (FOutliersVisible)
						{
							minimum = FYData.MinimumIncludingOutliers;
							maximum = FYData.MaximumIncludingOutliers;
						}
						else
						{
							minimum = FYData.Minimum;
							maximum = FYData.Maximum;
						}
						if (FYAxis.HasLogScaling && minimum <= 0)
						{
							minimum = global::Borland.Vcl.Units.Math.MaxDouble;
							int lastLogY = FYData.Count - 1;
							for (int a = 0; a <= lastLogY; a++)
							{
								if (HasValuesAt(a))
								{
									value = TransformY(FYData[a], a);
									if (value > 0 && value < minimum)
									{
										minimum = value;
									}
								}
							}
						}
						if (minimum != FYStart || maximum != FYStop)
						{
							FYStart = minimum;
							FYStop = maximum;
							FYAxis.RangeModified();
						}
						CheckLinkedMarkers();
						FRecalculatePoints = true;
						Invalidate();
						FLastCount = FCount;
					}
				}
			}
		}

		/// <summary>
		/// Opens a TFileStream, writes through the stream overload, and frees the stream even when
		/// writing throws.
		/// </summary>
		public void WriteTo(string FileName)
		{
			global::Borland.Vcl.TStream stream = new global::Borland.Vcl.TFileStream(FileName, FileModeCreate);
			try
			{
				WriteTo(stream);
			}
			finally
			{
				stream.Free();
			}
		}

		public void ReadFrom(string FileName)
		{
			global::Borland.Vcl.TStream stream = new global::Borland.Vcl.TFileStream(FileName, FileModeReadShareDenyWrite);
			try
			{
				ReadFrom(stream);
			}
			finally
			{
				stream.Free();
			}
		}

		/// <summary>
		/// Binary layout: class name, component reference, and encoded caption. Then four 1-byte
		/// flags (Visible, OutliersVisible, IncludeInLegend, AutoUpdate) and a 4-byte layer. Then
		/// the line and area settings, and references for X data, Y data, X axis and Y axis. Last
		/// come a true byte, the merge and band references, and a false byte.
		/// </summary>
		public virtual void WriteTo(global::Borland.Vcl.TStream Stream)
		{
			global::RtIO.Units.RtIO.StringToStream(Stream, global::Borland.Delphi.TObjectHelper.ClassName(global::Borland.Delphi.TObjectHelper.ClassType(this)));
			global::RtIO.Units.RtIO.StringToStream(Stream, global::RtIO.Units.RtIO.GetComponentRef(this));
			global::RtIO.Units.RtIO.EncodeToStream(Stream, FCaption);
			Stream.Write(FVisible, 1);
			Stream.Write(FOutliersVisible, 1);
			Stream.Write(FIncludeInLegend, 1);
			Stream.Write(FAutoUpdate, 1);
			Stream.Write(FLayer, 4);
			global::RtIO.Units.RtIO.ToStream(Stream, FLineSettings);
			global::RtIO.Units.RtIO.ToStream(Stream, FAreaSettings);
			global::RtIO.Units.RtIO.StringToStream(Stream, DataRef(FXData));
			global::RtIO.Units.RtIO.StringToStream(Stream, DataRef(FYData));
			global::RtIO.Units.RtIO.StringToStream(Stream, global::RtIO.Units.RtIO.GetComponentRef(FXAxis));
			global::RtIO.Units.RtIO.StringToStream(Stream, global::RtIO.Units.RtIO.GetComponentRef(FYAxis));
			bool hasMore = true;
			Stream.Write(hasMore, 1);
			global::RtIO.Units.RtIO.StringToStream(Stream, global::RtIO.Units.RtIO.GetComponentRef(FMergeLegendItemWith));
			global::RtIO.Units.RtIO.StringToStream(Stream, global::RtIO.Units.RtIO.GetComponentRef(FDrawBandTo));
			hasMore = false;
			Stream.Write(hasMore, 1);
		}

		/// <summary>
		/// Reads that layout and skips the class name and reference. The byte after the axis
		/// references decides whether the merge and band references follow, so a stream with a
		/// false byte there still loads. Values go through the property setters, so undo and
		/// linking run as for user changes; DrawBandTo is set directly.
		/// </summary>
		public virtual void ReadFrom(global::Borland.Vcl.TStream Stream)
		{
			global::RtIO.Units.RtIO.StringFromStream(Stream);
			global::RtIO.Units.RtIO.StringFromStream(Stream);
			Caption = global::RtIO.Units.RtIO.DecodeFromStream(Stream);
			bool flag = false;
			Stream.Read(ref flag, 1);
			Visible = flag;
			Stream.Read(ref flag, 1);
			OutliersVisible = flag;
			Stream.Read(ref flag, 1);
			IncludeInLegend = flag;
			Stream.Read(ref flag, 1);
			AutoUpdate = flag;
			int layer = 0;
			Stream.Read(ref layer, 4);
			Layer = layer;
			global::RtIO.Units.RtIO.FromStream(Stream, FLineSettings);
			global::RtIO.Units.RtIO.FromStream(Stream, FAreaSettings);
			XData = global::RtIO.Units.RtIO.GetComponentFromRef(global::RtIO.Units.RtIO.StringFromStream(Stream)) as global::RtVectors.TRtCustomDoubleVector;
			YData = global::RtIO.Units.RtIO.GetComponentFromRef(global::RtIO.Units.RtIO.StringFromStream(Stream)) as global::RtVectors.TRtCustomDoubleVector;
			XAxis = global::RtIO.Units.RtIO.GetComponentFromRef(global::RtIO.Units.RtIO.StringFromStream(Stream)) as global::RtAxis.TRtAxis;
			YAxis = global::RtIO.Units.RtIO.GetComponentFromRef(global::RtIO.Units.RtIO.StringFromStream(Stream)) as global::RtAxis.TRtAxis;
			Stream.Read(ref flag, 1);
			if (flag)
			{
				MergeLegendItemWith = global::RtIO.Units.RtIO.GetComponentFromRef(global::RtIO.Units.RtIO.StringFromStream(Stream)) as TRtSeries;
				FDrawBandTo = global::RtIO.Units.RtIO.GetComponentFromRef(global::RtIO.Units.RtIO.StringFromStream(Stream)) as TRtLineSeries;
				Stream.Read(ref flag, 1);
			}
		}

		/// <summary>
		/// Wraps WriteToInner in a child element named after the class.
		/// </summary>
		public void WriteTo(global::Borland.Vcl.IXMLNode Node)
		{
			global::Borland.Vcl.IXMLNode child = Node.AddChild(global::Borland.Delphi.TObjectHelper.ClassName(global::Borland.Delphi.TObjectHelper.ClassType(this)), -1);
			WriteToInner(child);
		}

		/// <summary>
		/// Reads the layout written by WriteToInner from Node, through the property setters.
		/// </summary>
		public virtual void ReadFrom(global::Borland.Vcl.IXMLNode Node)
		{
			global::Borland.Vcl.IXMLNode child = Node.GetChildNodes().GetNode("Caption");
			Caption = child.GetText();
			child = Node.GetChildNodes().GetNode("Properties");
			Visible = global::System.Convert.ToBoolean(child.GetAttribute("Visible"));
			OutliersVisible = global::System.Convert.ToBoolean(child.GetAttribute("OutliersVisible"));
			AutoUpdate = global::System.Convert.ToBoolean(child.GetAttribute("AutoUpdate"));
			IncludeInLegend = global::System.Convert.ToBoolean(child.GetAttribute("IncludeInLegend"));
			Layer = global::System.Convert.ToInt32(child.GetAttribute("Layer"));
			global::RtIO.Units.RtIO.FromNode(Node, FLineSettings, "Line");
			global::RtIO.Units.RtIO.FromNode(Node, FAreaSettings);
			child = Node.GetChildNodes().GetNode("Links");
			XData = global::RtIO.Units.RtIO.GetComponentFromRef(global::System.Convert.ToString(child.GetAttribute("XData"))) as global::RtVectors.TRtCustomDoubleVector;
			YData = global::RtIO.Units.RtIO.GetComponentFromRef(global::System.Convert.ToString(child.GetAttribute("YData"))) as global::RtVectors.TRtCustomDoubleVector;
			XAxis = global::RtIO.Units.RtIO.GetComponentFromRef(global::System.Convert.ToString(child.GetAttribute("XAxis"))) as global::RtAxis.TRtAxis;
			YAxis = global::RtIO.Units.RtIO.GetComponentFromRef(global::System.Convert.ToString(child.GetAttribute("YAxis"))) as global::RtAxis.TRtAxis;
			MergeLegendItemWith = global::RtIO.Units.RtIO.GetComponentFromRef(global::System.Convert.ToString(child.GetAttribute("MergeLegendItemWith"))) as TRtSeries;
			DrawBandTo = global::RtIO.Units.RtIO.GetComponentFromRef(global::System.Convert.ToString(child.GetAttribute("DrawBandTo"))) as TRtLineSeries;
		}

		/// <summary>
		/// Writes the same values as the other formats as keys of one INI section, with the caption
		/// encoded for INI.
		/// </summary>
		public virtual void WriteTo(global::Borland.Vcl.TCustomIniFile Ini, string Section)
		{
			Ini.WriteString(Section, "Type", global::Borland.Delphi.TObjectHelper.ClassName(global::Borland.Delphi.TObjectHelper.ClassType(this)));
			Ini.WriteString(Section, "Name", global::RtIO.Units.RtIO.GetComponentRef(this));
			Ini.WriteString(Section, "Caption", global::RtIO.Units.RtIO.EncodeForIni(FCaption));
			Ini.WriteBool(Section, "Visible", FVisible);
			Ini.WriteBool(Section, "OutliersVisible", FOutliersVisible);
			Ini.WriteBool(Section, "AutoUpdate", FAutoUpdate);
			Ini.WriteBool(Section, "IncludeInLegend", FIncludeInLegend);
			Ini.WriteInteger(Section, "Layer", FLayer);
			global::RtIO.Units.RtIO.ToIni(Ini, Section, "Line", FLineSettings);
			global::RtIO.Units.RtIO.ToIni(Ini, Section, "Area", FAreaSettings);
			Ini.WriteString(Section, "XData", DataRef(FXData));
			Ini.WriteString(Section, "YData", DataRef(FYData));
			Ini.WriteString(Section, "XAxis", global::RtIO.Units.RtIO.GetComponentRef(FXAxis));
			Ini.WriteString(Section, "YAxis", global::RtIO.Units.RtIO.GetComponentRef(FYAxis));
			Ini.WriteString(Section, "MergeLegendItemWith", global::RtIO.Units.RtIO.GetComponentRef(FMergeLegendItemWith));
			Ini.WriteString(Section, "DrawBandTo", global::RtIO.Units.RtIO.GetComponentRef(FDrawBandTo));
		}

		/// <summary>
		/// Every key falls back to the current value, so missing keys leave settings unchanged. The
		/// caption is turned into bytes with the system default encoding before it is decoded.
		/// </summary>
		public virtual void ReadFrom(global::Borland.Vcl.TCustomIniFile Ini, string Section)
		{
			global::Borland.Delphi.AnsiString encodedCaption;
			encodedCaption.Data = global::System.Text.Encoding.Default.GetBytes(Ini.ReadString(Section, "Caption", global::RtIO.Units.RtIO.EncodeForIni(FCaption)) ?? "");
			Caption = global::RtIO.Units.RtIO.DecodeFomIni(encodedCaption);
			Visible = Ini.ReadBool(Section, "Visible", FVisible);
			OutliersVisible = Ini.ReadBool(Section, "OutliersVisible", FOutliersVisible);
			AutoUpdate = Ini.ReadBool(Section, "AutoUpdate", FAutoUpdate);
			IncludeInLegend = Ini.ReadBool(Section, "IncludeInLegend", FIncludeInLegend);
			Layer = Ini.ReadInteger(Section, "Layer", FLayer);
			global::RtIO.Units.RtIO.FromIni(Ini, Section, "Line", FLineSettings);
			global::RtIO.Units.RtIO.FromIni(Ini, Section, "Area", FAreaSettings);
			XData = global::RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "XData", DataRef(FXData))) as global::RtVectors.TRtCustomDoubleVector;
			YData = global::RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "YData", DataRef(FYData))) as global::RtVectors.TRtCustomDoubleVector;
			XAxis = global::RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "XAxis", global::RtIO.Units.RtIO.GetComponentRef(FXAxis))) as global::RtAxis.TRtAxis;
			YAxis = global::RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "YAxis", global::RtIO.Units.RtIO.GetComponentRef(FYAxis))) as global::RtAxis.TRtAxis;
			MergeLegendItemWith = global::RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "MergeLegendItemWith", global::RtIO.Units.RtIO.GetComponentRef(FMergeLegendItemWith))) as TRtSeries;
			DrawBandTo = global::RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DrawBandTo", global::RtIO.Units.RtIO.GetComponentRef(FDrawBandTo))) as TRtLineSeries;
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::RtUndoStack.TRtUndoStack UndoStack
		{
			get { return FUndoStack; }
			set { SetUndoStack(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public bool RecalculatePoints
		{
			get { return FRecalculatePoints; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public int LastCount
		{
			get { return FLastCount; }
			set { SetLastCount(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public double XStart
		{
			get { return FXStart; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public double YStart
		{
			get { return FYStart; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public double XStop
		{
			get { return FXStop; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public double YStop
		{
			get { return FYStop; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public int Count
		{
			get { return FCount; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::RtVectors.TRtPointVector Points
		{
			get { return FPoints; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::RtVectors.TRtIntegerVector PointIndex
		{
			get { return FPointIndex; }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::System.Drawing.Pen LinePen
		{
			get { return FPen; }
			set { SetPen(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::System.Drawing.Brush AreaBrush
		{
			get { return FBrush; }
			set { SetBrush(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public int Layer
		{
			get { return FLayer; }
			set { SetLayer(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::RtVectors.TRtCustomDoubleVector YData
		{
			get { return FYData; }
			set { SetYData(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::RtStyles.TRtLineSettings Line
		{
			get { return FLineSettings; }
			set { SetLineSettings(value); }
		}

		[global::System.ComponentModel.Browsable(false)]
		public global::RtStyles.TRtAreaSettings Area
		{
			get { return FAreaSettings; }
			set { SetAreaSettings(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public bool Visible
		{
			get { return FVisible; }
			set { SetVisible(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		[global::RtRichLabel.TRtRichCaption]
		public string Caption
		{
			[return: global::RtRichLabel.TRtRichCaption]
			get { return FCaption; }
			[param: global::RtRichLabel.TRtRichCaption]
			set { SetCaption(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public bool IncludeInLegend
		{
			get { return FIncludeInLegend; }
			set { SetIncludeInLegend(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public TRtSeries MergeLegendItemWith
		{
			get { return FMergeLegendItemWith; }
			set { SetMergeLegendItemWith(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public bool AutoUpdate
		{
			get { return FAutoUpdate; }
			// Stored without side effects; nothing in this class reads it except the save
			// routines.
			set { FAutoUpdate = value; }
		}

		[global::System.ComponentModel.Browsable(true)]
		public bool OutliersVisible
		{
			get { return FOutliersVisible; }
			set { SetOutliersVisible(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public global::RtAxis.TRtAxis XAxis
		{
			get { return FXAxis; }
			set { SetXAxis(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public global::RtAxis.TRtAxis YAxis
		{
			get { return FYAxis; }
			set { SetYAxis(value); }
		}

		[global::System.ComponentModel.Browsable(true)]
		public global::RtVectors.TRtCustomDoubleVector XData
		{
			get { return FXData; }
			set { SetXData(value); }
		}

		/// <summary>
		/// Linear interpolation through (X[One], Y[One]) and (X[Two], Y[Two]); the same index
		/// returns Y[One] unchanged.
		/// </summary>
		private double InterpolateY(int One, int Two, double AtX)
		{
			if (One == Two)
			{
				return FYData[One];
			}
			double deltaX = FXData[Two] - FXData[One];
			double deltaY = FYData[Two] - FYData[One];
			double offset = AtX - FXData[One];
			return FYData[One] + offset * deltaY / deltaX;
		}
	}
}
