/*
 * Draws an XY series as a line with a point symbol at each plotted point, and saves and loads the
 * symbol settings to binary streams, XML and INI files. All symbol settings live in one
 * TRtPointSymbolSettings instance whose change callback is TestVisbleChanged, which copies colors
 * and width onto the symbol pen and brush and repaints when the size changes. PaintGr recalculates
 * points when flagged and thins them by pixel distance in CalculatePoints. When the fill is not
 * fully opaque it clips symbol areas out while the line is drawn, then draws the symbols,
 * optionally through a per-point handler. Every persistence override calls the base first, so the
 * symbol data follows the line series data.
 */
using System;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using Borland.Vcl;
using System.ComponentModel;

// The unit RtSeries

namespace RtSeries
{
	#region Interfaces

	#endregion

	#region Forward Declarations

	#endregion

	#region Types

	[TUnitName("RtSeries")]
	public partial class TRtPointSeries : TRtLineSeries
	{
		/// <summary>
		/// Replaced only through Assign, never by a new instance, so the change callback and undo
		/// stack set on it stay in place until Dispose frees it.
		/// </summary>
		protected internal RtStyles.TRtPointSymbolSettings FPointSymbolSettings;
		protected internal Pen FSymbolPen;
		protected internal Brush FSymbolBrush;
		/// <summary>
		/// True only while FSymbolPen is the pen created in the constructor; when true, the pen is
		/// freed on replacement and in Dispose, so a pen supplied from outside is never freed here.
		/// </summary>
		protected internal bool FOwnsSymbolPen;
		protected internal bool FOwnsSymbolBrush;
		/// <summary>
		/// Size seen by the last TestVisbleChanged call, kept so a repaint and legend update happen
		/// only when the size really changes; for example 11 to 11 does nothing, while 11 to 13
		/// invalidates.
		/// </summary>
		protected internal float FLastSymbolSize;
		/// <summary>
		/// Clip saved before symbol areas are excluded and put back right after, in PaintGr and
		/// DrawListItem.
		/// </summary>
		protected internal System.Drawing.Region FOriginalClip;
		/// <summary>
		/// Single handler, not a multicast list; when set, DrawSymbols asks it for the look of each
		/// point.
		/// </summary>
		protected internal PointSymbolEventHandler mPointSymbol;
		private bool Disposed_;
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PointSeriesFactory : LineSeriesFactory
		{
			public static PointSeriesFactory kz;
			
			public new static PointSeriesFactory Instance
			{
				get { return kz; }
			}
			
			/// <summary>
			/// Registers TRtPointSeries as the instance type and the line series factory's shared
			/// instance as the parent class reference.
			/// </summary>
			public PointSeriesFactory()
			{
				FInstanceTypeHandle = typeof (TRtPointSeries).TypeHandle;
				FClassParent = LineSeriesFactory.kl;
			}
			
			/// <summary>
			/// Creates the shared factory and forces the TRtPointSeries class constructor to run,
			/// so the type is initialized before the factory is used.
			/// </summary>
			static PointSeriesFactory()
			{
				kz = new PointSeriesFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TRtPointSeries).TypeHandle);
			}
			
			public override object CreateInstance(Component AOwner)
			{
				object result;
				result = new TRtPointSeries(AOwner);
				return result;
			}
		}
		
		public class __n2fa9d8f1bdfcccb71a0771ef : PointSeriesFactory
		{
			public static PointSeriesFactory __nb235c1e93c71e7796b98d39c
			{
				get { return kz; }
			}
		}
		
		/// <summary>
		/// Copies the given settings into the existing instance instead of replacing it, so the
		/// callback and undo stack stay bound; Assign fires one change notification and pushes no
		/// undo entries.
		/// </summary>
		internal void SetPointSymbolSettings(RtStyles.TRtPointSymbolSettings Value)
		{
			FPointSymbolSettings.Assign(Value);
		}
		
		/// <summary>
		/// Draws a symbol at every thinned point in FPoints. With a handler, the arguments start
		/// from the series settings and are reused across points: only Index, X and Y are reset
		/// each time, so any Size, Symbol, Visible, Pen or Brush the handler sets carries over to
		/// later points unless it sets them again.
		/// </summary>
		internal void DrawSymbols(Graphics Gr)
		{
			int z = 0;
			
			PointSymbolEventArgs VarArgs = new PointSymbolEventArgs();
			if (mPointSymbol != null)
			{
				VarArgs.Size = FPointSymbolSettings.Size;
				VarArgs.Symbol = FPointSymbolSettings.PointSymbol;
				VarArgs.Visible = FPointSymbolSettings.Visible;
				VarArgs.Pen = FSymbolPen;
				VarArgs.Brush = FSymbolBrush;
				int PlotIndex = 0;
				int stop__1 = FPointCount - 1;
				if (stop__1 >= PlotIndex)
				{
					int __stop__1 = stop__1 + 1;
					do
					{
						// FPointIndex maps the thinned plot index back to the data index, so the
						// handler sees the data index and data-based coordinates, while the symbol
						// is drawn at the cached FPoints position.
						z = FPointIndex[PlotIndex];
						VarArgs.Index = z;
						VarArgs.X = TransformX(FXData[z], z);
						VarArgs.Y = TransformY(FYData[z], z);
						mPointSymbol(this, ref VarArgs);
						if (VarArgs.Visible)
						{
							RtDrawing.Units.RtDrawing.DrawPointSymbol(Gr, VarArgs.Pen, VarArgs.Brush, FPoints[PlotIndex].X, FPoints[PlotIndex].Y, VarArgs.Size, VarArgs.Symbol);
						}

						PlotIndex++;
					} while (PlotIndex != __stop__1);
				}

			}
			else
				if (FPointSymbolSettings.Visible)
			{
				// Without a handler, the Visible setting switches all symbols at once; with a
				// handler, the handler decides per point instead.
				int PlotIndex = 0;
				int stop__1 = FPointCount - 1;
				if (stop__1 >= PlotIndex)
				{
					int __stop__1 = stop__1 + 1;
					do
					{
						RtDrawing.Units.RtDrawing.DrawPointSymbol(Gr, FSymbolPen, FSymbolBrush, FPoints[PlotIndex].X, FPoints[PlotIndex].Y, FPointSymbolSettings.Size, FPointSymbolSettings.PointSymbol);
						PlotIndex++;
					} while (PlotIndex != __stop__1);
				}

			}

		}
		/// <summary>
		/// Applies ExcludeSymbolSpace at each plotted point with the current symbol size and shape;
		/// callers save Gr.Clip before this and restore it afterwards.
		/// </summary>
		internal void ShootHolesToClip(Graphics Gr)
		{
			int PlotIndex = 0;
			int stop__1 = FPointCount - 1;
			if (stop__1 >= PlotIndex)
			{
				int __stop__1 = stop__1 + 1;
				do
				{
					RtDrawing.Units.RtDrawing.ExcludeSymbolSpace(Gr, FPoints[PlotIndex].X, FPoints[PlotIndex].Y, FPointSymbolSettings.Size, FPointSymbolSettings.PointSymbol);
					PlotIndex++;
				} while (PlotIndex != __stop__1);
			}

		}
		/// <summary>
		/// Frees the current pen only if this series created it, then takes the new pen without
		/// ownership, so the caller stays responsible for freeing it; once replaced, the series
		/// never owns a pen again.
		/// </summary>
		internal void SetSymbolPen(Pen Value)
		{
			if (FOwnsSymbolPen)
			{
				TObjectHelper.Free(FSymbolPen);
			}

			FOwnsSymbolPen = false;
			FSymbolPen = Value;
			Invalidate();
		}
		
		/// <summary>
		/// Same ownership rule as SetSymbolPen, applied to the fill brush.
		/// </summary>
		internal void SetSymbolBrush(Brush Value)
		{
			if (FOwnsSymbolBrush)
			{
				TObjectHelper.Free(FSymbolBrush);
			}

			FOwnsSymbolBrush = false;
			FSymbolBrush = Value;
			Invalidate();
		}

		/// <summary>
		/// Forwards the undo stack to the symbol settings, so symbol property changes are pushed
		/// onto the stack the base stores in FUndoStack.
		/// </summary>
		protected internal override void SetUndoStack(RtUndoStack.TRtUndoStack Value)
		{
			base.SetUndoStack(Value);

			FPointSymbolSettings.UndoStack = FUndoStack;
		}

		/// <summary>
		/// Adds one PointSymbol child after the base content; numbers go through DoubleToStr and
		/// colors through ARGBToString, the forms ReadFrom(IXMLNode) parses back, and the symbol is
		/// stored as its byte value.
		/// </summary>
		protected internal override void WriteToInner(IXMLNode Node)
		{
			base.WriteToInner(Node);

			IXMLNode PointSymbol = Node.AddChild("PointSymbol", -1);
			PointSymbol.SetAttribute("Visible", FPointSymbolSettings.Visible);
			PointSymbol.SetAttribute("Size", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FPointSymbolSettings.Size));
			PointSymbol.SetAttribute("BorderLineWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FPointSymbolSettings.BorderLineWidth));
			PointSymbol.SetAttribute("BorderColor", RtGDI.Units.RtGDI.ARGBToString(FPointSymbolSettings.BorderColor, false));
			PointSymbol.SetAttribute("FillColor", RtGDI.Units.RtGDI.ARGBToString(FPointSymbolSettings.FillColor, false));
			PointSymbol.SetAttribute("Symbol", (byte)FPointSymbolSettings.PointSymbol);
		}
		
		/// <summary>
		/// When symbols are visible, builds a thinned point list: the first point of the range is
		/// always kept, and a later point with values is kept only if it lies more than one pixel
		/// from the last kept point in X or in Y. For example, with last kept (10, 10), a point at
		/// (10.5, 10.8) is skipped and one at (11.2, 10) is kept. Without symbols the base
		/// calculation is used.
		/// </summary>
		public override void CalculatePoints()
		{
			int a = 0, b = 0;
			int Index = 0;
			
			PointF Pt = new PointF();
			int stop__1 = 0;
			if (FPointSymbolSettings.Visible)
			{
				// The lists are cleared only when no points were calculated before; otherwise new
				// points are appended to the existing ones.
				if (FLastPointsCount == 0)
				{
					FPoints.Clear();
					FPointIndex.Clear();
					FPointCount = 0;
				}

				if (FCount != 0)
				{
					GetCalcPointsStartStop(ref a, ref b);
					// The start point is added without the distance test and without a HasValuesAt
					// check.
					Pt = GetCalcPoint(a);
					FPoints.Add(Pt);
					FPointCount++;
					FPointIndex.Add(a);
					Index = a + 1;
					stop__1 = b;
					if (stop__1 >= Index)
					{
						int __stop__2 = stop__1 + 1;
						do
						{
							if (HasValuesAt(Index))
							{
								Pt = GetCalcPoint(Index);
								PointF Q = FPoints[FPointCount-1];
								// Compared against the last kept point, not the previous data
								// point, so a drift made of many sub-pixel steps still yields a
								// new point once it adds up to more than one pixel.
								if ((Math.Abs(Pt.X - Q.X) > 1f) || (Math.Abs(Pt.Y - Q.Y) > 1f))
								{
									FPointCount++;
									FPoints.Add(Pt);
									FPointIndex.Add(Index);
								}

							}

							Index++;
						} while (Index != __stop__2);
					}

					// Recording the count and clearing the flag makes PaintGr skip recalculation
					// until something sets FRecalculatePoints again.
					FLastPointsCount = FCount;
					FRecalculatePoints = false;
					AddBandPoints();
				}

			}
			else
				base.CalculatePoints();

		}
		
		/// <summary>
		/// Change callback of the symbol settings, run after every setting change. It pushes border
		/// color and width onto the current pen, and the fill color onto the brush only when that
		/// brush is a SolidBrush, including a pen or brush supplied from outside. Other brush types
		/// keep their own colors.
		/// </summary>
		public override void TestVisbleChanged()
		{
			FSymbolPen.Color = Color.FromArgb(FPointSymbolSettings.BorderColor);
			FSymbolPen.Width = FPointSymbolSettings.BorderLineWidth;
			if (FSymbolBrush is SolidBrush)
			{
				(FSymbolBrush as SolidBrush).Color = Color.FromArgb(FPointSymbolSettings.FillColor);
			}

			// Only a size change repaints the series and tells the graph that legends changed.
			if (FPointSymbolSettings.Size != FLastSymbolSize)
			{
				FLastSymbolSize = FPointSymbolSettings.Size;
				Invalidate();
				if (FGraph != null)
				{
					FGraph.LegendsModified();
				}

			}

			base.TestVisbleChanged();
		}
		
		/// <summary>
		/// Legend rows grow to fit a visible symbol plus one pixel on each side: a size 11 symbol
		/// gives 13 whenever the base height is smaller.
		/// </summary>
		public override int GetItemHeight()
		{
			int Result = base.GetItemHeight();
			
			if (PointSymbol.Visible && (PointSymbol.Size + 2d) > Result)
			{
				Result = (int)((long)Math.Round(PointSymbol.Size + 2d));
			}

			return Result;
		}
		
		/// <summary>
		/// Uses the symbol size as the hit-test tolerance, through the overload that takes a size.
		/// </summary>
		public override int FindPoint(int X, int Y)
		{
			int Result = FindPoint(X, Y, FPointSymbolSettings.Size);
			
			return Result;
		}
		
		/** Returns Extra Pixels Needed to fit data Within plot area */
		public override float ExtraSpaceAt(RtAxis.TRtAxisPosition Border)
		{
			float Result = 0;
			
			// Half the symbol plus half its border, plus one pixel: size 11 with border width 1
			// gives (11 + 1) / 2 + 1 = 7. The border side is ignored, and a series with fewer than
			// two X values reserves nothing.
			if (FVisible && FPointSymbolSettings.Visible && (XData.Count > 1))
			{
				Result = (float)((PointSymbol.Size + PointSymbol.BorderLineWidth) / 2d + 1d);
			}
			else
			{
				Result = 0;
			}

			return Result;
		}
		
		/// <summary>
		/// A series counts as visible when it is visible itself and any of line, area or symbols is
		/// shown, so a symbols-only series still paints.
		/// </summary>
		public override bool SeriesVisible()
		{
			bool Result = false;
			
			Result = FVisible && (FLineSettings.Visible || FAreaSettings.Visible || FPointSymbolSettings.Visible);
			return Result;
		}
		
		/// <summary>
		/// Requires both axes and the graph; with a single point no line is drawn and only the
		/// symbol is painted.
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
					// The clip changed by ShootHolesToClip applies to DrawLine only; the clip
					// saved here is restored before DrawSymbols, so symbols are drawn with the
					// original clip.
					if (FPointCount > 1 && RtGDI.Units.RtGDI.GetAlpha(FPointSymbolSettings.FillColor) != 255)
					{
						FOriginalClip = Gr.Clip.Clone();
						ShootHolesToClip(Gr);
					}

					if (FPointCount > 1)
					{
						DrawLine(Gr);
					}

					// Same condition as the save above, so the restore happens exactly when a clip
					// was saved; FillColor must not change between the two checks.
					if (FPointCount > 1 && RtGDI.Units.RtGDI.GetAlpha(FPointSymbolSettings.FillColor) != 255)
					{
						Gr.SetClip(FOriginalClip, System.Drawing.Drawing2D.CombineMode.Replace);
					}

					DrawSymbols(Gr);
				}

			}
		}
		
		/// <summary>
		/// The symbol space at the center of the item rectangle is excluded for translucent fills
		/// while the base draws its sample, a Filled style is drawn as HalfHorizontal, and the
		/// symbol is drawn last at that center.
		/// </summary>
		public override void DrawListItem(RtLegend.TRtLegendItemDrawArgs e, RtSeries.LegendItemStyle Style)
		{
			if (RtGDI.Units.RtGDI.GetAlpha(FPointSymbolSettings.FillColor) != 255)
			{
				FOriginalClip = e.Graphics.Clip.Clone();
				RtDrawing.Units.RtDrawing.ExcludeSymbolSpace(e.Graphics, (float) (e.Rect.X + e.Rect.Width / 2d), (float) (e.Rect.Y + e.Rect.Height / 2d), FPointSymbolSettings.Size, FPointSymbolSettings.PointSymbol);
			}

			if (Style == LegendItemStyle.Filled)
			{
				Style = LegendItemStyle.HalfHorizontal;
			}

			base.DrawListItem(e, Style);
			if (RtGDI.Units.RtGDI.GetAlpha(FPointSymbolSettings.FillColor) != 255)
			{
				e.Graphics.SetClip(FOriginalClip, System.Drawing.Drawing2D.CombineMode.Replace);
			}

			if (FPointSymbolSettings.Visible)
			{
				RtDrawing.Units.RtDrawing.DrawPointSymbol(e.Graphics, FSymbolPen, FSymbolBrush, (float) (e.Rect.X + e.Rect.Width / 2d), (float) (e.Rect.Y + e.Rect.Height / 2d), FPointSymbolSettings.Size, FPointSymbolSettings.PointSymbol);
			}

		}
		
		#region Reading && Writing Files

		/// <summary>
		/// Appends after the base data: visible (1 byte), size and border width (4 each), border
		/// and fill color (4 each), symbol (1 byte) and a trailing zero byte; ReadFrom(TStream)
		/// must read the same fields in this order.
		/// </summary>
		public override void WriteTo(TStream Stream)
		{
			base.WriteTo(Stream);
			Stream.Write(FPointSymbolSettings.Visible, 1);
			Stream.Write(FPointSymbolSettings.Size, 4);
			Stream.Write(FPointSymbolSettings.BorderLineWidth, 4);
			Stream.Write((long)FPointSymbolSettings.BorderColor, 4);
			Stream.Write((long)FPointSymbolSettings.FillColor, 4);
			Stream.Write((byte)FPointSymbolSettings.PointSymbol, 1);
			bool Empty = false;
			Stream.Write(Empty, 1);
		}
		
		public override void ReadFrom(TStream Stream)
		{
			bool Empty = false;
			
			base.ReadFrom(Stream);
			// The local named Empty first carries the Visible flag, then receives the trailing
			// byte written by WriteTo, which is read and discarded.
			Stream.Read(ref Empty, 1);
			FPointSymbolSettings.Visible = Empty;
			float S = 0;
			Stream.Read(ref S, 4);
			FPointSymbolSettings.Size = S;
			Stream.Read(ref S, 4);
			FPointSymbolSettings.BorderLineWidth = S;
			int I = 0;
			// Colors come back into an int, matching the 4-byte count used when writing.
			Stream.Read(ref I, 4);
			FPointSymbolSettings.BorderColor = I;
			Stream.Read(ref I, 4);
			FPointSymbolSettings.FillColor = I;
			byte B = 0;
			Stream.Read(ref B, 1);
			FPointSymbolSettings.PointSymbol = (RtDrawing.TRtPointSymbol)B;
			Stream.Read(ref Empty, 1);
		}

		/// <summary>
		/// Reads every attribute WriteToInner writes; the values go through the setters, so each
		/// changed value pushes an undo entry when a stack is set and calls TestVisbleChanged.
		/// </summary>
		public override void ReadFrom(IXMLNode Node)
		{
			base.ReadFrom(Node);
			IXMLNode PointSymbol = Node.GetChildNodes().GetNode("PointSymbol");
			FPointSymbolSettings.Visible = Convert.ToBoolean(PointSymbol.GetAttribute("Visible"));
			FPointSymbolSettings.Size = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(PointSymbol.GetAttribute("Size")));
			FPointSymbolSettings.BorderLineWidth = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(PointSymbol.GetAttribute("BorderLineWidth")));
			FPointSymbolSettings.BorderColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(PointSymbol.GetAttribute("BorderColor")));
			FPointSymbolSettings.FillColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(PointSymbol.GetAttribute("FillColor")));
			FPointSymbolSettings.PointSymbol = (RtDrawing.TRtPointSymbol)Convert.ToByte(PointSymbol.GetAttribute("Symbol"));
		}

        /// <summary>
        /// Stores each setting under a key prefixed with PointSymbol. in the given section, in the
        /// same string forms the XML writer uses.
        /// </summary>
        public override void WriteTo(TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteBool(Section, "PointSymbol.Visible", FPointSymbolSettings.Visible);
            Ini.WriteString(Section, "PointSymbol.Size", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FPointSymbolSettings.Size));
            Ini.WriteString(Section, "PointSymbol.BorderLineWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FPointSymbolSettings.BorderLineWidth));
            Ini.WriteString(Section, "PointSymbol.BorderColor", RtGDI.Units.RtGDI.ARGBToString(FPointSymbolSettings.BorderColor, false));
            Ini.WriteString(Section, "PointSymbol.FillColor", RtGDI.Units.RtGDI.ARGBToString(FPointSymbolSettings.FillColor, false));
            Ini.WriteInteger(Section, "PointSymbol.Symbol", (byte)FPointSymbolSettings.PointSymbol);
        }

        /// <summary>
        /// Each read uses the current value as its default, so a missing key leaves that setting
        /// unchanged and, because the setters ignore equal values, fires no change.
        /// </summary>
        public override void ReadFrom(TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            FPointSymbolSettings.Visible = Ini.ReadBool(Section, "PointSymbol.Visible", FPointSymbolSettings.Visible);
            FPointSymbolSettings.Size = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "PointSymbol.Size", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FPointSymbolSettings.Size)));
            FPointSymbolSettings.BorderLineWidth = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "PointSymbol.BorderLineWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FPointSymbolSettings.BorderLineWidth)));
            FPointSymbolSettings.BorderColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "PointSymbol.BorderColor", RtGDI.Units.RtGDI.ARGBToString(FPointSymbolSettings.BorderColor, false)));
            FPointSymbolSettings.FillColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "PointSymbol.FillColor", RtGDI.Units.RtGDI.ARGBToString(FPointSymbolSettings.FillColor, false)));
            FPointSymbolSettings.PointSymbol = (RtDrawing.TRtPointSymbol)(byte)Ini.ReadInteger(Section, "PointSymbol.Symbol", (byte)FPointSymbolSettings.PointSymbol);
        }
        #endregion

        /// <summary>
        /// The settings get TestVisbleChanged as their callback, so every later change refreshes
        /// the pen, brush and size state; FLastSymbolSize starts at the default size so the first
        /// real size change is detected.
        /// </summary>
        public TRtPointSeries(Component AOwner)
			: base(AOwner)
		{
			FSymbolPen = new Pen(Color.Blue);
			FSymbolBrush = new SolidBrush(Color.Blue);
			FOwnsSymbolPen = true;
			FOwnsSymbolBrush = true;
			FPointSymbolSettings = new RtStyles.TRtPointSymbolSettings(TestVisbleChanged);
			FLastSymbolSize = FPointSymbolSettings.Size;
			FMinCount = 1;
		}
		
		/// <summary>
		/// Frees only the pen and brush this series created, then the settings and the base; the
		/// flag makes repeated calls do nothing.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				if (FOwnsSymbolPen)
				{
					TObjectHelper.Free(FSymbolPen);
				}

				if (FOwnsSymbolBrush)
				{
					TObjectHelper.Free(FSymbolBrush);
				}

				FPointSymbolSettings.Free();
				base.Dispose();

				Disposed_ = true;
			}

		}

		#region Properties

        /// <summary>
        /// Setting this hands over a pen the series will not free; see SetSymbolPen.
        /// </summary>
        [Browsable(false)]
		public Pen SymbolBorderPen
		{
			get
			{
				Pen Result = FSymbolPen;
				return Result;
			}
			set
			{
				SetSymbolPen(value);
			}
		}

        [Browsable(false)]
        public Brush SymbolFillBrush
		{
			get
			{
				Brush Result = FSymbolBrush;
				return Result;
			}
			set
			{
				SetSymbolBrush(value);
			}
		}

        /// <summary>
        /// Setting copies values into the existing settings object; the getter returns that live
        /// object, so changes made through it notify this series.
        /// </summary>
        [Browsable(true)]
        public RtStyles.TRtPointSymbolSettings PointSymbol
		{
			get
			{
				RtStyles.TRtPointSymbolSettings Result = FPointSymbolSettings;
				return Result;
			}
			set
			{
				SetPointSymbolSettings(value);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public PointSymbolEventHandler get_OnGetPointSymbol()
		{
			PointSymbolEventHandler Result = mPointSymbol;
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetPointSymbol(PointSymbolEventHandler Value)
		{
			mPointSymbol = Value;
		}
		
		/// <summary>
		/// Holds one handler only: adding replaces any earlier handler, and removing clears it only
		/// when the given delegate equals the current one. All accessors are synchronized on this
		/// instance.
		/// </summary>
		public event PointSymbolEventHandler OnGetPointSymbol
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetPointSymbol(value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnGetPointSymbol() == value)
				{
					set_OnGetPointSymbol(null);
				}

			}
		}

		#endregion

		
	}
	#endregion

	#region Implementation

	#endregion

	#region Initialization
		
    

	#endregion

}
