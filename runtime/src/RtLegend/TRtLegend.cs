/*
 * Implements a legend box that lists the series of a graph and of the graphs coupled with it.
 * Every setter pushes the old value onto the undo stack before changing it, then calls Modified.
 * Modified sets FRecalculate and, for a legend placed on a graph, asks the graph to lay itself out
 * again. PreparePaint collects the series through UpdateItems, measures the captions and sizes the
 * control; PaintGr then draws the box, caption and item grid from the values PreparePaint stored.
 * The settings are saved to and read back from a binary stream, an XML node or an INI section, and
 * each read ends in EndRead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using RtGraph2D;
using RtRichLabel;
using RtSeries;
using RtStyles;
using RtUndoStack;

namespace RtLegend
{
	[TUnitNameAttribute("RtLegend")]
	public partial class TRtLegend : TGraphicControl
	{
		/// <summary>
		/// Class reference that records TRtLegend's type handle and names the TGraphicControl class
		/// reference as its parent.
		/// </summary>
		public class __n785a040d103425b86d6fd814 : TGraphicControl.GraphicControlClassRef
		{
			/// <summary>
			/// Shared instance of this class reference.
			/// </summary>
			public static __n785a040d103425b86d6fd814 __nb235c1e93c71e7796b98d39c = new __n785a040d103425b86d6fd814();

			public __n785a040d103425b86d6fd814()
			{
				FInstanceTypeHandle = typeof(TRtLegend).TypeHandle;
				FClassParent = TGraphicControl.GraphicControlClassRef.Instance;
			}
		}

		public class MetaClass : __n785a040d103425b86d6fd814
		{
			/// <summary>
			/// MetaClass.Instance is a separate MetaClass object, not the shared instance above.
			/// </summary>
			public static new MetaClass Instance = new MetaClass();
		}

		/// <summary>
		/// The graph whose series are listed. Notification clears it when that graph is freed.
		/// </summary>
		internal TRtGraph2D FGraph;
		internal TRtUndoStack FUndoStack;
		/// <summary>
		/// Caption text, font and measured size of the legend's title.
		/// </summary>
		internal TRtRichCaptionRec FCaptionRec;
		/// <summary>
		/// Font of the item captions. Every item record borrows this one object, so it is freed
		/// only once, here.
		/// </summary>
		internal TRtFont FFont;
		internal TRtLineSettings FFrame;
		internal TRtGradientSettings FBackgroundGradient;
		/// <summary>
		/// Series gathered by UpdateItems, in display order.
		/// </summary>
		internal TList FItems;
		/// <summary>
		/// Component references of the series that must come first, in this order.
		/// </summary>
		internal TStringList FItemsOrderList;
		internal TRtLegendPosition FPosition;
		internal TRtItemsOrder FItemsOrder;
		internal TAlignment FCaptionAlignment;
		internal int FBackColor;
		internal int FColumns;
		internal int FRows;
		internal float FItemWidth;
		internal float FItemHeight;
		internal float FDistanceToBorder;
		internal float FDistanceItemCaption;
		internal float FDistanceBetweenColumns;
		internal float FDistanceBetweenLines;
		internal float FCornerRounding;
		internal float FCaptionDistanceBefore;
		internal float FCaptionDistanceAfter;
		internal bool FCaptionVisible;
		internal bool FDropShadow;
		internal bool FBorderRaised;
		internal bool FBorderLowered;
		/// <summary>
		/// Set by Modified. While it is set, PaintGr runs PreparePaint first.
		/// </summary>
		internal bool FRecalculate;
		/// <summary>
		/// Series that get an item of their own, filled by PreparePaint and parallel to FItemRecs.
		/// </summary>
		internal TRtSeries[] FShown;
		internal TRtRichCaptionRec[] FItemRecs;
		/// <summary>
		/// Grid and box metrics that PreparePaint computes and PaintGr reads: the column and row
		/// counts, the size of one cell, the top of the first row, and the box size without the
		/// shadow.
		/// </summary>
		internal int FColCount;
		internal int FRowCount;
		internal float FCellWidth;
		internal float FCellHeight;
		internal float FItemsTop;
		internal float FBoxWidth;
		internal float FBoxHeight;
		/// <summary>
		/// Optional handlers: one may change each item's caption, the other replaces the series'
		/// own drawing of the item sample.
		/// </summary>
		internal TRtLegendItemCaptionEventHandler mItemCaption;
		internal TRtLegendItemDrawHandler mItemDraw;

		public TRtLegend(Component AOwner) : base(AOwner)
		{
			RtLegend.Units.RtLegend.TestDemo();
			// Both fonts repaint when they change and run Modified when their size changes, which
			// lays the legend out again.
			FCaptionRec.Font = new TRtFont(new ModifiedCallback(DoInvalidate));
			FCaptionRec.Font.set_OnNeedsResize(new ModifiedCallback(Modified));
			FCaptionRec.Font.Name = "Arial";
			FCaptionRec.Font.Size = 10;
			FCaptionRec.Font.Style = TFontStyles.fsBold;
			FCaptionRec.Font.FillColor = System.Drawing.Color.Black.ToArgb();
			FCaptionRec.Caption = "";
			FFont = new TRtFont(new ModifiedCallback(DoInvalidate));
			FFont.set_OnNeedsResize(new ModifiedCallback(Modified));
			FFont.Name = "Arial";
			FFont.Size = 9;
			FFont.FillColor = System.Drawing.Color.Black.ToArgb();
			FFrame = new TRtLineSettings(new ModifiedCallback(DoInvalidate));
			FFrame.Visible = true;
			FFrame.Color = System.Drawing.Color.Black.ToArgb();
			FFrame.Width = 1;
			FBackgroundGradient = new TRtGradientSettings(new ModifiedCallback(DoInvalidate));
			FItems = new TList();
			FItemsOrderList = new TStringList();
			// Changes to the order list are recorded for undo before they happen and mark the
			// legend modified after.
			FItemsOrderList.OnChange = new TNotifyEvent(ItemsOrderChanged);
			FItemsOrderList.OnChanging = new TNotifyEvent(ItemsOrderChanging);
			FBackColor = System.Drawing.Color.White.ToArgb();
			FColumns = 1;
			FRows = 1;
			FItemWidth = 30;
			FItemHeight = 12;
			FDistanceToBorder = 5;
			FDistanceItemCaption = 5;
			FDistanceBetweenColumns = 10;
			FDistanceBetweenLines = 2;
			FCaptionVisible = true;
			FCaptionAlignment = TAlignment.taCenter;
			FCaptionDistanceAfter = 4;
			FRecalculate = true;
			// Initial size only; PreparePaint sets the real size from the content.
			Width = 100;
			Height = 50;
		}

		public override void Destroy()
		{
			// The legend leaves the graph's legend list. The graph lays itself out again only if
			// it is not being destroyed itself.
			if (FGraph != null)
			{
				FGraph.FRelatedLegends.Remove(this);
				if ((TComponentHelper.get_ComponentState(FGraph) & TComponentState.csDestroying) == 0)
				{
					FGraph.Modified();
				}
			}
			// FItemRecs hold only references to FFont, so only the objects made in the constructor
			// are freed.
			FCaptionRec.Font.Free();
			FFont.Free();
			FFrame.Free();
			FBackgroundGradient.Free();
			FItems.Free();
			FItemsOrderList.Free();
			base.Destroy();
		}

		/// <summary>
		/// Each setter ignores an unchanged value, pushes the old value to the undo stack under the
		/// property name before storing the new one, then calls Modified.
		/// </summary>
		internal void SetPosition(TRtLegendPosition Value)
		{
			if (Value != FPosition)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendPosition, "Position");
				FPosition = Value;
				Modified();
			}
		}

		internal void SetItemsOrder(TRtItemsOrder Value)
		{
			if (Value != FItemsOrder)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendItemsOrder, "ItemsOrder");
				FItemsOrder = Value;
				Modified();
			}
		}

		/// <summary>
		/// Columns is used only for ByColumn order. PreparePaint treats values below 1 as 1 and
		/// caps them at the number of items.
		/// </summary>
		internal void SetColumns(int Value)
		{
			if (Value != FColumns)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendColumns, "Columns");
				FColumns = Value;
				Modified();
			}
		}

		/// <summary>
		/// Rows is used only when items are ordered by row, with the same limits as Columns.
		/// </summary>
		internal void SetRows(int Value)
		{
			if (Value != FRows)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendRows, "Rows");
				FRows = Value;
				Modified();
			}
		}

		internal void SetItemWidth(float Value)
		{
			if (Value != FItemWidth)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendItemWidth, "ItemWidth");
				FItemWidth = Value;
				Modified();
			}
		}

		/// <summary>
		/// The item height is also the smallest cell height; taller captions make the cells taller.
		/// </summary>
		internal void SetItemHeight(float Value)
		{
			if (Value != FItemHeight)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendItemHeight, "ItemHeight");
				FItemHeight = Value;
				Modified();
			}
		}

		/// <summary>
		/// The margin is added on each side of the box, so the box grows by twice this value in
		/// width.
		/// </summary>
		internal void SetDistanceToBorder(float Value)
		{
			if (Value != FDistanceToBorder)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendDistanceToBorder, "DistanceToBorder");
				FDistanceToBorder = Value;
				Modified();
			}
		}

		internal void SetDistanceItemCaption(float Value)
		{
			if (Value != FDistanceItemCaption)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendDistanceItemCaption, "DistanceItemCaption");
				FDistanceItemCaption = Value;
				Modified();
			}
		}

		internal void SetDistanceBetweenColumns(float Value)
		{
			if (Value != FDistanceBetweenColumns)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendDistanceBetweenColumns, "DistanceBetweenColumns");
				FDistanceBetweenColumns = Value;
				Modified();
			}
		}

		internal void SetDistanceBetweenLines(float Value)
		{
			if (Value != FDistanceBetweenLines)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendDistanceBetweenLines, "DistanceBetweenLines");
				FDistanceBetweenLines = Value;
				Modified();
			}
		}

		internal void SetCornerRounding(float Value)
		{
			if (Value != FCornerRounding)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCornerRounding, "CornerRounding");
				FCornerRounding = Value;
				Modified();
			}
		}

		/// <summary>
		/// A drop shadow adds 5 px to the control's width and 4 px to its height.
		/// </summary>
		internal void SetDropShadow(bool Value)
		{
			if (Value != FDropShadow)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendDropShadow, "DropShadow");
				FDropShadow = Value;
				Modified();
			}
		}

		internal void SetBorderRaised(bool Value)
		{
			if (Value != FBorderRaised)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendBorderRaised, "BorderRaised");
				FBorderRaised = Value;
				Modified();
			}
		}

		internal void SetBorderLowered(bool Value)
		{
			if (Value != FBorderLowered)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendBorderLowered, "BorderLowered");
				FBorderLowered = Value;
				Modified();
			}
		}

		/// <summary>
		/// Used only while the background gradient is not visible.
		/// </summary>
		internal void SetBackColor(int Value)
		{
			if (Value != FBackColor)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendBackColor, "BackColor");
				FBackColor = Value;
				Modified();
			}
		}

		internal void SetCaptionAlignment(TAlignment Value)
		{
			if (Value != FCaptionAlignment)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCaptionAlignment, "CaptionAlignment");
				FCaptionAlignment = Value;
				Modified();
			}
		}

		internal void SetCaptionVisible(bool Value)
		{
			if (Value != FCaptionVisible)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCaptionVisible, "CaptionVisible");
				FCaptionVisible = Value;
				Modified();
			}
		}

		internal void SetCaptionDistanceBefore(float Value)
		{
			if (Value != FCaptionDistanceBefore)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCaptionDistanceBefore, "CaptionDistanceBefore");
				FCaptionDistanceBefore = Value;
				Modified();
			}
		}

		internal void SetCaptionDistanceAfter(float Value)
		{
			if (Value != FCaptionDistanceAfter)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCaptionDistanceAfter, "CaptionDistanceAfter");
				FCaptionDistanceAfter = Value;
				Modified();
			}
		}

		/// <summary>
		/// Without an undo stack the change is made but not recorded. The comment is a resource
		/// name that is loaded as localised text.
		/// </summary>
		internal void PushUndo(string Comment, string PropName)
		{
			if (FUndoStack != null)
			{
				FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), Comment), PropName);
			}
		}

		internal void DoInvalidate()
		{
			// Invalidate is requested only once the legend has a parent.
			if (Parent != null)
			{
				Invalidate();
			}
		}

		/// <summary>
		/// A legend on a graph changes the graph's layout, so the graph is marked modified and lays
		/// the legend out again; elsewhere the legend just repaints.
		/// </summary>
		public void Modified()
		{
			// Set before either branch runs, so the next paint lays the legend out again.
			FRecalculate = true;
			if (Parent is TRtGraph2D)
			{
				((TRtGraph2D)Parent).Modified();
			}
			else
			{
				DoInvalidate();
			}
		}

		/// <summary>
		/// Runs before the order list changes, so the undo stack keeps the previous order.
		/// </summary>
		internal void ItemsOrderChanging(object Sender)
		{
			PushUndo(RtLocalize.Units.RtLocalize.sLegendItemsOrderList, "ItemsOrderList");
		}

		internal void ItemsOrderChanged(object Sender)
		{
			Modified();
		}

		/// <summary>
		/// Joins the graph's legends even when it is the graph already set, because the graph
		/// empties its list before loading and sets Graph again for each legend it reads.
		/// </summary>
		internal void SetGraph(TRtGraph2D Value)
		{
			if (Value != FGraph)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendGraph, "Graph");
				if (FGraph != null)
				{
					FGraph.FRelatedLegends.Remove(this);
				}
				FGraph = Value;
			}
			// FreeNotification lets Notification clear FGraph when the graph is freed.
			if (FGraph != null && FGraph.FRelatedLegends.IndexOf(this) < 0)
			{
				FGraph.FRelatedLegends.Add(this);
				FGraph.FreeNotification(this);
				// An undo stack already set on the legend is kept; otherwise the legend takes the
				// graph's stack.
				if (FUndoStack == null)
				{
					UndoStack = FGraph.UndoStack;
				}
			}
			Modified();
		}

		internal void SetUndoStack(TRtUndoStack Value)
		{
			// The frame and the background gradient share the legend's undo stack.
			// FreeNotification lets Notification clear the stack if it is freed.
			if (Value != FUndoStack)
			{
				FUndoStack = Value;
				if (Value != null)
				{
					Value.FreeNotification(this);
				}
				FFrame.UndoStack = Value;
				FBackgroundGradient.UndoStack = Value;
			}
		}

		internal void SetCaption([TRtRichCaption()] string Value)
		{
			// The comparison is ordinal, so a change of letter case alone still counts. Trailing
			// blanks are trimmed from what is stored.
			if (string.CompareOrdinal(Value, FCaptionRec.Caption) != 0)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCaption, "Caption");
				FCaptionRec.Caption = Borland.Vcl.Units.SysUtils.TrimRight(Value);
				ParseCaption();
			}
		}

		internal void SetCaptionColor(int Value)
		{
			// No Modified is needed here: the font's own change callback, given in the
			// constructor, repaints.
			if (Value != FCaptionRec.Font.FillColor)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendCaptionColor, "CaptionColor");
				FCaptionRec.Font.FillColor = Value;
			}
		}

		internal void SetForeColor(int Value)
		{
			if (Value != FFont.FillColor)
			{
				PushUndo(RtLocalize.Units.RtLocalize.sLegendForeColor, "ForeColor");
				FFont.FillColor = Value;
			}
		}

		internal void SetCaptionFont(TRtFont Value)
		{
			// The whole font is pushed as one undo entry before Assign copies the new settings in.
			// The legend keeps its own font object.
			FCaptionRec.Font.PushToUndoStack(FUndoStack, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), RtLocalize.Units.RtLocalize.sLegendCaptionFont));
			FCaptionRec.Font.Assign(Value);
		}

		internal void SetFont(TRtFont Value)
		{
			FFont.PushToUndoStack(FUndoStack, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), RtLocalize.Units.RtLocalize.sLegendFont));
			FFont.Assign(Value);
		}

		/// <summary>
		/// Parses the caption against the legend's variables and measures it. The canvas needs a
		/// parent, so without one the caption is measured when the legend is laid out.
		/// </summary>
		public void ParseCaption()
		{
			if (Parent != null)
			{
				// The Graphics is disposed right after measuring. Modified follows in both cases,
				// so the layout is redone.
				Graphics Gr = Graphics.FromHdc((IntPtr)(int)Canvas.Handle);
				FCaptionRec.ParseForSize(Gr, this);
				Gr.Dispose();
			}
			Modified();
		}

		[return: TRtRichCaption()]
		public string CaptionAsString()
		{
			return FCaptionRec.PlainText;
		}

		/// <summary>
		/// Lists the series of the graph (of its main graph when coupled) and of its child graphs,
		/// those named in ItemsOrderList first in that order, then the others in graph order.
		/// </summary>
		internal void UpdateItems()
		{
			TRtGraph2D Main;
			int i;
			int j;
			FItems.Clear();
			if (FGraph != null)
			{
				Main = FGraph;
				// A coupled graph borrows its X axis from another graph. That graph is taken as
				// the main one, so every legend of the group lists the same series.
				if (Main.IsCoupledGraph && Main.PrimaryXAxis != null && Main.PrimaryXAxis.Parent is TRtGraph2D)
				{
					Main = (TRtGraph2D)Main.PrimaryXAxis.Parent;
				}
				AddSeries(Main);
				if (Main.HasChildGraphs)
				{
					for (i = 0; i < Main.FChildGraphs.Count; i++)
					{
						AddSeries(Main.FChildGraphs.get_Items(i) as TRtGraph2D);
					}
				}
				// Walks the order list from its end and moves each series it finds to the front,
				// so they end up in list order. Example: items S1 S2 S3 S4 with order list S2 S3
				// become S3 S1 S2 S4, then S2 S3 S1 S4. Names that match no listed series are
				// skipped.
				for (i = FItemsOrderList.Count - 1; i >= 0; i--)
				{
					j = FItems.IndexOf(RtIO.Units.RtIO.GetComponentFromRef(FItemsOrderList.get_Strings(i)));
					if (j >= 0)
					{
						FItems.Move(j, 0);
					}
				}
			}
		}

		internal void AddSeries(TRtGraph2D AGraph)
		{
			for (int i = 0; i < AGraph.FRelatedSeries.Count; i++)
			{
				// A series that is already listed is not added twice. FreeNotification lets
				// Notification drop it when it is freed.
				if (FItems.IndexOf(AGraph.FRelatedSeries.get_Items(i)) < 0)
				{
					FItems.Add(AGraph.FRelatedSeries.get_Items(i));
					((Component)AGraph.FRelatedSeries.get_Items(i)).FreeNotification(this);
				}
			}
		}

		/// <summary>
		/// Measures the caption and one item per series in the legend (a series merged into
		/// another is drawn in that one's item), arranges the items in Columns or Rows as
		/// ItemsOrder says and sizes the legend to hold them.
		/// </summary>
		public void PreparePaint()
		{
			int Count = 0;
			int k;
			float Width_;
			float Height_;
			TRtSeries Series;
			TRtLegendItemCaptionEventArgs Args;
			// Without a parent there is no canvas. FRecalculate stays set, so a later paint tries
			// again.
			if (Parent == null)
			{
				return;
			}
			UpdateItems();
			FShown = new TRtSeries[FItems.Count];
			for (k = 0; k < FItems.Count; k++)
			{
				Series = FItems.get_Items(k) as TRtSeries;
				// Series left out of the legend, and series merged into another series' item, get
				// no item of their own.
				if (Series.IncludeInLegend && Series.MergeLegendItemWith == null)
				{
					FShown[Count] = Series;
					Count++;
				}
			}
			Array.Resize(ref FShown, Count);
			FItemRecs = new TRtRichCaptionRec[Count];
			FCellWidth = 0;
			FCellHeight = FItemHeight;
			Graphics Gr = Graphics.FromHdc((IntPtr)(int)Canvas.Handle);
			try
			{
				for (k = 0; k < Count; k++)
				{
					// The series' ToString is the default caption, and OnItemCaption may replace
					// it using the item index.
					Args.Caption = FShown[k].ToString();
					Args.Index = k;
					if (mItemCaption != null)
					{
						mItemCaption(this, ref Args);
					}
					FItemRecs[k].Caption = Args.Caption;
					FItemRecs[k].Font = FFont;
					FItemRecs[k].Align = TRtContentAlignment.MiddleLeft;
					FItemRecs[k].ParseForSize(Gr, this);
					// All cells share one size: that of the widest and tallest item caption, but
					// never lower than ItemHeight.
					FCellWidth = Math.Max(FCellWidth, FItemRecs[k].Width);
					FCellHeight = Math.Max(FCellHeight, FItemRecs[k].Height);
				}
				FCaptionRec.ParseForSize(Gr, this);
			}
			finally
			{
				Gr.Dispose();
			}
			// Example: a widest caption of 60, ItemWidth 30 and DistanceItemCaption 5 give cells
			// 95 wide.
			FCellWidth = FCellWidth + FItemWidth + FDistanceItemCaption;
			FColCount = 0;
			FRowCount = 0;
			if (Count > 0)
			{
				// Examples with 5 items: ByColumn with Columns 2 gives 2 columns of 3 rows, and by
				// row with Rows 2 gives 2 rows of 3 columns. Columns 10 with 3 items gives 3
				// columns of 1 row. With no items both counts stay 0.
				if (FItemsOrder == TRtItemsOrder.ByColumn)
				{
					FColCount = Math.Min(Math.Max(FColumns, 1), Count);
					FRowCount = (Count + FColCount - 1) / FColCount;
				}
				else
				{
					FRowCount = Math.Min(Math.Max(FRows, 1), Count);
					FColCount = (Count + FRowCount - 1) / FRowCount;
				}
			}
			// Gaps fall only between columns and between rows, so 2 cells of 95 with a gap of 10
			// make 200.
			Width_ = FColCount * FCellWidth + Math.Max(FColCount - 1, 0) * FDistanceBetweenColumns;
			Height_ = FRowCount * FCellHeight + Math.Max(FRowCount - 1, 0) * FDistanceBetweenLines;
			FItemsTop = FDistanceToBorder;
			// A visible, non-empty caption can widen the box, and it pushes the items down by its
			// height plus its two distances.
			if (FCaptionVisible && !string.IsNullOrEmpty(FCaptionRec.Caption))
			{
				Width_ = Math.Max(Width_, FCaptionRec.Width);
				FItemsTop = FItemsTop + FCaptionDistanceBefore + FCaptionRec.Height + FCaptionDistanceAfter;
			}
			// The box adds the border margin on each side. The control adds one more pixel and,
			// with a shadow, 5 more in width and 4 in height. Continuing the example, 200 becomes
			// a box 210 wide and a control 211 wide, or 216 with a shadow.
			FBoxWidth = Width_ + 2 * FDistanceToBorder;
			FBoxHeight = FItemsTop + Height_ + FDistanceToBorder;
			Width_ = FBoxWidth + 1;
			Height_ = FBoxHeight + 1;
			if (FDropShadow)
			{
				Width_ = Width_ + 5;
				Height_ = Height_ + 4;
			}
			SetBounds(Left, Top, (int)Math.Ceiling(Width_), (int)Math.Ceiling(Height_));
			// Cleared only after the new size is set.
			FRecalculate = false;
		}

		/// <summary>
		/// Paints at the origin of Gr: the box, the caption and the items, each item's sample
		/// drawn by its series (or by OnItemDraw) with its caption to the right.
		/// </summary>
		public void PaintGr(Graphics Gr)
		{
			int k;
			float X;
			float Y;
			TRtLegendItemDrawArgs Args;
			// Clears any clip left on the Graphics before drawing.
			Gr.ResetClip();
			if (FRecalculate)
			{
				PreparePaint();
			}
			// Nothing has been laid out yet, as when PreparePaint had no parent or a series was
			// just removed.
			if (FItemRecs == null)
			{
				return;
			}
			RectangleF Box = new RectangleF(0, 0, FBoxWidth, FBoxHeight);
			Brush Fill;
			if (FBackgroundGradient.Visible)
			{
				// A visible gradient replaces BackColor.
				Fill = FBackgroundGradient.GetBrush(Box, 0);
			}
			else
			{
				Fill = new SolidBrush(System.Drawing.Color.FromArgb(FBackColor));
			}
			Pen Border = FFrame.GetPen(Box, 0);
			RtDrawing.Units.RtDrawing.DrawRoundRect(Gr, Fill, Border, Box, FCornerRounding, FFrame.Visible, FDropShadow, FBorderRaised, FBorderLowered);
			Fill.Dispose();
			Border.Dispose();
			if (FCaptionVisible && !string.IsNullOrEmpty(FCaptionRec.Caption))
			{
				// The caption sits DistanceToBorder plus CaptionDistanceBefore below the top. Its
				// X is the anchor for the chosen alignment: the left margin, the right margin or
				// the box centre.
				FCaptionRec.Y = FDistanceToBorder + FCaptionDistanceBefore;
				switch (FCaptionAlignment)
				{
					case TAlignment.taLeftJustify:
						FCaptionRec.X = FDistanceToBorder;
						FCaptionRec.Align = TRtContentAlignment.TopLeft;
						break;
					case TAlignment.taRightJustify:
						FCaptionRec.X = FBoxWidth - FDistanceToBorder;
						FCaptionRec.Align = TRtContentAlignment.TopRight;
						break;
					default:
						FCaptionRec.X = FBoxWidth / 2;
						FCaptionRec.Align = TRtContentAlignment.TopCenter;
						break;
				}
				FCaptionRec.PaintGr(Gr);
			}
			for (k = 0; k < FItemRecs.Length; k++)
			{
				// By column, items fill a column before moving right; by row, they fill a row
				// before moving down. Example: 5 items in 3 rows by column put item 4 in column 1,
				// row 1.
				if (FItemsOrder == TRtItemsOrder.ByColumn)
				{
					X = k / FRowCount;
					Y = k % FRowCount;
				}
				else
				{
					X = k % FColCount;
					Y = k / FColCount;
				}
				X = FDistanceToBorder + X * (FCellWidth + FDistanceBetweenColumns);
				Y = FItemsTop + Y * (FCellHeight + FDistanceBetweenLines);
				Args.Graphics = Gr;
				// The sample rectangle is ItemHeight tall, centred vertically in the cell and
				// rounded to whole pixels.
				Args.Rect = Rectangle.Round(new RectangleF(X, Y + (FCellHeight - FItemHeight) / 2, FItemWidth, FItemHeight));
				Args.Index = k;
				if (mItemDraw != null)
				{
					mItemDraw(this, Args);
				}
				else
				{
					FShown[k].DrawMergedItems(Args);
				}
				// The caption starts to the right of the sample, with its middle on the cell's
				// centre line to match MiddleLeft.
				FItemRecs[k].X = X + FItemWidth + FDistanceItemCaption;
				FItemRecs[k].Y = Y + FCellHeight / 2;
				FItemRecs[k].PaintGr(Gr);
			}
		}

		/// <summary>
		/// A legend on a graph is painted by the graph; elsewhere it paints itself.
		/// </summary>
		protected internal override void Paint()
		{
			if (!(Parent is TRtGraph2D))
			{
				Graphics Gr = Graphics.FromHdc((IntPtr)(int)Canvas.Handle);
				PaintGr(Gr);
				Gr.Dispose();
			}
		}

		/// <summary>
		/// Put on a graph, the legend takes it as its Graph when it has none.
		/// </summary>
		protected internal override void SetParent(TWinControl AParent)
		{
			base.SetParent(AParent);
			// A Graph already set is kept, even when the legend moves onto another graph.
			if (AParent is TRtGraph2D && FGraph == null)
			{
				Graph = (TRtGraph2D)AParent;
			}
			if (AParent != null)
			{
				// Now that there is a parent, the caption can be measured.
				ParseCaption();
			}
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == TOperation.opRemove)
			{
				// Only the reference is cleared here.
				if (AComponent == FGraph)
				{
					FGraph = null;
				}
				if (AComponent == FUndoStack)
				{
					UndoStack = null;
				}
				// A freed series leaves the items. Dropping FItemRecs keeps PaintGr from drawing
				// it before the next layout.
				if (FItems.IndexOf(AComponent) >= 0)
				{
					FItems.Remove(AComponent);
					FRecalculate = true;
					FItemRecs = null;
				}
			}
		}

		protected internal override void VisibleChanging()
		{
			// Records the visibility for undo before it changes.
			PushUndo(RtLocalize.Units.RtLocalize.sLegendVisible, "Visible");
		}

		public override void CMVisibleChanged(ref TMessage Message)
		{
			// On a graph, a change of visibility changes the graph's layout, so the graph is
			// marked modified.
			if (Parent is TRtGraph2D)
			{
				((TRtGraph2D)Parent).Modified();
			}
		}

		public void WriteTo(TStream Stream)
		{
			int i;
			// The record holds the component name and the parent name, then fixed-size values: one
			// byte for flags and enumerations, four for integers, floats and the colour. The
			// settings objects, the caption, and the count and names of the order list follow.
			// ReadFrom must read them in the same order and sizes.
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this));
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(Parent));
			Stream.Write(Visible, 1);
			Stream.Write(Left, 4);
			Stream.Write(Top, 4);
			Stream.Write(FPosition, 1);
			Stream.Write(FItemsOrder, 1);
			Stream.Write(FColumns, 4);
			Stream.Write(FRows, 4);
			Stream.Write(FItemWidth, 4);
			Stream.Write(FItemHeight, 4);
			Stream.Write(FDistanceToBorder, 4);
			Stream.Write(FDistanceItemCaption, 4);
			Stream.Write(FDistanceBetweenColumns, 4);
			Stream.Write(FDistanceBetweenLines, 4);
			Stream.Write(FCornerRounding, 4);
			Stream.Write(FDropShadow, 1);
			Stream.Write(FBorderRaised, 1);
			Stream.Write(FBorderLowered, 1);
			Stream.Write(FBackColor, 4);
			RtIO.Units.RtIO.ToStream(Stream, FBackgroundGradient);
			RtIO.Units.RtIO.ToStream(Stream, FFrame);
			RtIO.Units.RtIO.ToStream(Stream, FFrame.Gradient);
			RtIO.Units.RtIO.ToStream(Stream, FFont);
			RtIO.Units.RtIO.EncodeToStream(Stream, FCaptionRec.Caption);
			Stream.Write(FCaptionVisible, 1);
			Stream.Write((byte)FCaptionAlignment, 1);
			Stream.Write(FCaptionDistanceBefore, 4);
			Stream.Write(FCaptionDistanceAfter, 4);
			RtIO.Units.RtIO.ToStream(Stream, FCaptionRec.Font);
			Stream.Write(FItemsOrderList.Count, 4);
			for (i = 0; i < FItemsOrderList.Count; i++)
			{
				RtIO.Units.RtIO.StringToStream(Stream, FItemsOrderList.get_Strings(i));
			}
		}

		/// <summary>
		/// Reads what WriteTo wrote, in the same order. The legend goes on its stored parent when
		/// that one exists.
		/// </summary>
		public void ReadFrom(TStream Stream)
		{
			int i;
			int Count = 0;
			int ALeft = 0;
			int ATop = 0;
			bool AVisible = false;
			byte B = 0;
			// The stored name is read and dropped; the legend keeps its own name.
			RtIO.Units.RtIO.StringFromStream(Stream);
			// The parent is set first, so the caption can be measured in EndRead.
			ReadParent(RtIO.Units.RtIO.StringFromStream(Stream));
			Stream.Read(ref AVisible, 1);
			Stream.Read(ref ALeft, 4);
			Stream.Read(ref ATop, 4);
			// Values are read straight into the backing fields, bypassing the setters and their
			// undo entries.
			Stream.Read(ref FPosition, 1);
			Stream.Read(ref FItemsOrder, 1);
			Stream.Read(ref FColumns, 4);
			Stream.Read(ref FRows, 4);
			Stream.Read(ref FItemWidth, 4);
			Stream.Read(ref FItemHeight, 4);
			Stream.Read(ref FDistanceToBorder, 4);
			Stream.Read(ref FDistanceItemCaption, 4);
			Stream.Read(ref FDistanceBetweenColumns, 4);
			Stream.Read(ref FDistanceBetweenLines, 4);
			Stream.Read(ref FCornerRounding, 4);
			Stream.Read(ref FDropShadow, 1);
			Stream.Read(ref FBorderRaised, 1);
			Stream.Read(ref FBorderLowered, 1);
			Stream.Read(ref FBackColor, 4);
			RtIO.Units.RtIO.FromStream(Stream, FBackgroundGradient);
			RtIO.Units.RtIO.FromStream(Stream, FFrame);
			RtIO.Units.RtIO.FromStream(Stream, FFrame.Gradient);
			RtIO.Units.RtIO.FromStream(Stream, FFont);
			FCaptionRec.Caption = RtIO.Units.RtIO.DecodeFromStream(Stream);
			Stream.Read(ref FCaptionVisible, 1);
			Stream.Read(ref B, 1);
			FCaptionAlignment = (TAlignment)B;
			Stream.Read(ref FCaptionDistanceBefore, 4);
			Stream.Read(ref FCaptionDistanceAfter, 4);
			RtIO.Units.RtIO.FromStream(Stream, FCaptionRec.Font);
			Stream.Read(ref Count, 4);
			// The order list is rebuilt inside one update.
			FItemsOrderList.BeginUpdate();
			FItemsOrderList.Clear();
			for (i = 0; i < Count; i++)
			{
				FItemsOrderList.Add(RtIO.Units.RtIO.StringFromStream(Stream));
			}
			FItemsOrderList.EndUpdate();
			// Visibility and position come last, through EndRead.
			EndRead(AVisible, ALeft, ATop);
		}

		public void WriteTo(IXMLNode Node)
		{
			// Float values are written as text with DoubleToStr and read back with DoubleFromStr.
			// The caption and the order list go into child nodes.
			IXMLNode N = Node.AddChild("Legend", -1);
			N.SetAttribute("Name", RtIO.Units.RtIO.GetComponentRef(this));
			N.SetAttribute("Parent", RtIO.Units.RtIO.GetComponentRef(Parent));
			N.SetAttribute("Visible", Visible);
			N.SetAttribute("Left", Left);
			N.SetAttribute("Top", Top);
			N.SetAttribute("Position", (byte)FPosition);
			N.SetAttribute("ItemsOrder", (byte)FItemsOrder);
			N.SetAttribute("Columns", FColumns);
			N.SetAttribute("Rows", FRows);
			N.SetAttribute("ItemWidth", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FItemWidth));
			N.SetAttribute("ItemHeight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FItemHeight));
			N.SetAttribute("DistanceToBorder", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceToBorder));
			N.SetAttribute("DistanceItemCaption", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceItemCaption));
			N.SetAttribute("DistanceBetweenColumns", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBetweenColumns));
			N.SetAttribute("DistanceBetweenLines", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBetweenLines));
			N.SetAttribute("CornerRounding", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCornerRounding));
			N.SetAttribute("DropShadow", FDropShadow);
			N.SetAttribute("BorderRaised", FBorderRaised);
			N.SetAttribute("BorderLowered", FBorderLowered);
			N.SetAttribute("BackColor", FBackColor);
			RtIO.Units.RtIO.ToNode(N, FBackgroundGradient, "BackgroundGradient");
			RtIO.Units.RtIO.ToNode(N, FFrame, "Frame");
			RtIO.Units.RtIO.ToNode(N, FFrame.Gradient, "FrameGradient");
			RtIO.Units.RtIO.ToNode(N, FFont);
			IXMLNode C = N.AddChild("Caption", -1);
			C.SetAttribute("Text", FCaptionRec.Caption);
			C.SetAttribute("Visible", FCaptionVisible);
			C.SetAttribute("Alignment", (byte)FCaptionAlignment);
			C.SetAttribute("DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore));
			C.SetAttribute("DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter));
			RtIO.Units.RtIO.ToNode(C, FCaptionRec.Font);
			C = N.AddChild("ItemsOrderList", -1);
			for (int i = 0; i < FItemsOrderList.Count; i++)
			{
				C.AddChild("Item", -1).SetAttribute("Name", FItemsOrderList.get_Strings(i));
			}
		}

		/// <summary>
		/// Reads the node WriteTo added (the graph passes it, found by its Name).
		/// </summary>
		public void ReadFrom(IXMLNode Node)
		{
			ReadParent(Convert.ToString(Node.GetAttribute("Parent")));
			// Enumerations are stored as their byte values and cast back.
			FPosition = (TRtLegendPosition)Convert.ToByte(Node.GetAttribute("Position"));
			FItemsOrder = (TRtItemsOrder)Convert.ToByte(Node.GetAttribute("ItemsOrder"));
			FColumns = Convert.ToInt32(Node.GetAttribute("Columns"));
			FRows = Convert.ToInt32(Node.GetAttribute("Rows"));
			FItemWidth = ReadFloat(Node, "ItemWidth");
			FItemHeight = ReadFloat(Node, "ItemHeight");
			FDistanceToBorder = ReadFloat(Node, "DistanceToBorder");
			FDistanceItemCaption = ReadFloat(Node, "DistanceItemCaption");
			FDistanceBetweenColumns = ReadFloat(Node, "DistanceBetweenColumns");
			FDistanceBetweenLines = ReadFloat(Node, "DistanceBetweenLines");
			FCornerRounding = ReadFloat(Node, "CornerRounding");
			FDropShadow = Convert.ToBoolean(Node.GetAttribute("DropShadow"));
			FBorderRaised = Convert.ToBoolean(Node.GetAttribute("BorderRaised"));
			FBorderLowered = Convert.ToBoolean(Node.GetAttribute("BorderLowered"));
			FBackColor = Convert.ToInt32(Node.GetAttribute("BackColor"));
			RtIO.Units.RtIO.FromNode(Node, FBackgroundGradient, "BackgroundGradient");
			RtIO.Units.RtIO.FromNode(Node, FFrame, "Frame");
			RtIO.Units.RtIO.FromNode(Node, FFrame.Gradient, "FrameGradient");
			RtIO.Units.RtIO.FromNode(Node, FFont);
			// Expects the Caption and ItemsOrderList child nodes that WriteTo adds.
			IXMLNode C = Node.GetChildNodes().GetNode("Caption");
			FCaptionRec.Caption = Convert.ToString(C.GetAttribute("Text"));
			FCaptionVisible = Convert.ToBoolean(C.GetAttribute("Visible"));
			FCaptionAlignment = (TAlignment)Convert.ToByte(C.GetAttribute("Alignment"));
			FCaptionDistanceBefore = ReadFloat(C, "DistanceBefore");
			FCaptionDistanceAfter = ReadFloat(C, "DistanceAfter");
			RtIO.Units.RtIO.FromNode(C, FCaptionRec.Font);
			C = Node.GetChildNodes().GetNode("ItemsOrderList");
			FItemsOrderList.BeginUpdate();
			FItemsOrderList.Clear();
			for (int i = 0; i < C.GetChildNodes().GetCount(); i++)
			{
				FItemsOrderList.Add(Convert.ToString(C.GetChildNodes().GetNode(i).GetAttribute("Name")));
			}
			FItemsOrderList.EndUpdate();
			EndRead(Convert.ToBoolean(Node.GetAttribute("Visible")), Convert.ToInt32(Node.GetAttribute("Left")), Convert.ToInt32(Node.GetAttribute("Top")));
		}

		internal static float ReadFloat(IXMLNode Node, string Name)
		{
			return (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Node.GetAttribute(Name)));
		}

		internal static float ReadFloat(TCustomIniFile Ini, string Section, string Ident, float Default)
		{
			// The default is turned into text, so a missing key yields the current value
			// unchanged.
			return (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, Ident, RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Default)));
		}

		internal static void WriteFloat(TCustomIniFile Ini, string Section, string Ident, float Value)
		{
			Ini.WriteString(Section, Ident, RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Value));
		}

		public void WriteTo(TCustomIniFile Ini, string Section)
		{
			// The same settings as the stream form, under named keys. The order list is written as
			// a count plus keys numbered from 0.
			Ini.WriteString(Section, "Name", RtIO.Units.RtIO.GetComponentRef(this));
			Ini.WriteString(Section, "Parent", RtIO.Units.RtIO.GetComponentRef(Parent));
			Ini.WriteBool(Section, "Visible", Visible);
			Ini.WriteInteger(Section, "Left", Left);
			Ini.WriteInteger(Section, "Top", Top);
			Ini.WriteInteger(Section, "Position", (int)FPosition);
			Ini.WriteInteger(Section, "ItemsOrder", (int)FItemsOrder);
			Ini.WriteInteger(Section, "Columns", FColumns);
			Ini.WriteInteger(Section, "Rows", FRows);
			WriteFloat(Ini, Section, "ItemWidth", FItemWidth);
			WriteFloat(Ini, Section, "ItemHeight", FItemHeight);
			WriteFloat(Ini, Section, "DistanceToBorder", FDistanceToBorder);
			WriteFloat(Ini, Section, "DistanceItemCaption", FDistanceItemCaption);
			WriteFloat(Ini, Section, "DistanceBetweenColumns", FDistanceBetweenColumns);
			WriteFloat(Ini, Section, "DistanceBetweenLines", FDistanceBetweenLines);
			WriteFloat(Ini, Section, "CornerRounding", FCornerRounding);
			Ini.WriteBool(Section, "DropShadow", FDropShadow);
			Ini.WriteBool(Section, "BorderRaised", FBorderRaised);
			Ini.WriteBool(Section, "BorderLowered", FBorderLowered);
			Ini.WriteInteger(Section, "BackColor", FBackColor);
			RtIO.Units.RtIO.ToIni(Ini, Section, "BackgroundGradient", FBackgroundGradient);
			RtIO.Units.RtIO.ToIni(Ini, Section, "Frame", FFrame);
			RtIO.Units.RtIO.ToIni(Ini, Section, "FrameGradient", FFrame.Gradient);
			RtIO.Units.RtIO.ToIni(Ini, Section, "Font", FFont);
			Ini.WriteString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(FCaptionRec.Caption));
			Ini.WriteBool(Section, "CaptionVisible", FCaptionVisible);
			Ini.WriteInteger(Section, "CaptionAlignment", (int)FCaptionAlignment);
			WriteFloat(Ini, Section, "CaptionDistanceBefore", FCaptionDistanceBefore);
			WriteFloat(Ini, Section, "CaptionDistanceAfter", FCaptionDistanceAfter);
			RtIO.Units.RtIO.ToIni(Ini, Section, "CaptionFont", FCaptionRec.Font);
			Ini.WriteInteger(Section, "ItemsOrderList.Count", FItemsOrderList.Count);
			for (int i = 0; i < FItemsOrderList.Count; i++)
			{
				Ini.WriteString(Section, "ItemsOrderList(" + i + ")", FItemsOrderList.get_Strings(i));
			}
		}

		/// <summary>
		/// Each key defaults to the current value, so missing keys leave the setting unchanged.
		/// </summary>
		public void ReadFrom(TCustomIniFile Ini, string Section)
		{
			ReadParent(Ini.ReadString(Section, "Parent", ""));
			FPosition = (TRtLegendPosition)Ini.ReadInteger(Section, "Position", (int)FPosition);
			FItemsOrder = (TRtItemsOrder)Ini.ReadInteger(Section, "ItemsOrder", (int)FItemsOrder);
			FColumns = Ini.ReadInteger(Section, "Columns", FColumns);
			FRows = Ini.ReadInteger(Section, "Rows", FRows);
			FItemWidth = ReadFloat(Ini, Section, "ItemWidth", FItemWidth);
			FItemHeight = ReadFloat(Ini, Section, "ItemHeight", FItemHeight);
			FDistanceToBorder = ReadFloat(Ini, Section, "DistanceToBorder", FDistanceToBorder);
			FDistanceItemCaption = ReadFloat(Ini, Section, "DistanceItemCaption", FDistanceItemCaption);
			FDistanceBetweenColumns = ReadFloat(Ini, Section, "DistanceBetweenColumns", FDistanceBetweenColumns);
			FDistanceBetweenLines = ReadFloat(Ini, Section, "DistanceBetweenLines", FDistanceBetweenLines);
			FCornerRounding = ReadFloat(Ini, Section, "CornerRounding", FCornerRounding);
			FDropShadow = Ini.ReadBool(Section, "DropShadow", FDropShadow);
			FBorderRaised = Ini.ReadBool(Section, "BorderRaised", FBorderRaised);
			FBorderLowered = Ini.ReadBool(Section, "BorderLowered", FBorderLowered);
			FBackColor = Ini.ReadInteger(Section, "BackColor", FBackColor);
			RtIO.Units.RtIO.FromIni(Ini, Section, "BackgroundGradient", FBackgroundGradient);
			RtIO.Units.RtIO.FromIni(Ini, Section, "Frame", FFrame);
			RtIO.Units.RtIO.FromIni(Ini, Section, "FrameGradient", FFrame.Gradient);
			RtIO.Units.RtIO.FromIni(Ini, Section, "Font", FFont);
			FCaptionRec.Caption = RtIO.Units.RtIO.DecodeFomIni(Ini.ReadString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(FCaptionRec.Caption)));
			FCaptionVisible = Ini.ReadBool(Section, "CaptionVisible", FCaptionVisible);
			FCaptionAlignment = (TAlignment)Ini.ReadInteger(Section, "CaptionAlignment", (int)FCaptionAlignment);
			FCaptionDistanceBefore = ReadFloat(Ini, Section, "CaptionDistanceBefore", FCaptionDistanceBefore);
			FCaptionDistanceAfter = ReadFloat(Ini, Section, "CaptionDistanceAfter", FCaptionDistanceAfter);
			RtIO.Units.RtIO.FromIni(Ini, Section, "CaptionFont", FCaptionRec.Font);
			FItemsOrderList.BeginUpdate();
			FItemsOrderList.Clear();
			// A missing count reads as 0, which leaves the list empty; a missing entry is added as
			// an empty name.
			for (int i = 0; i < Ini.ReadInteger(Section, "ItemsOrderList.Count", 0); i++)
			{
				FItemsOrderList.Add(Ini.ReadString(Section, "ItemsOrderList(" + i + ")", ""));
			}
			FItemsOrderList.EndUpdate();
			// Missing Visible, Left and Top keys keep the current values.
			EndRead(Ini.ReadBool(Section, "Visible", Visible), Ini.ReadInteger(Section, "Left", Left), Ini.ReadInteger(Section, "Top", Top));
		}

		internal void ReadParent(string Ref)
		{
			// A reference that resolves to no window control leaves the parent unchanged.
			TWinControl AParent = RtIO.Units.RtIO.GetComponentFromRef(Ref) as TWinControl;
			if (AParent != null)
			{
				Parent = AParent;
			}
		}

		internal void EndRead(bool AVisible, int ALeft, int ATop)
		{
			Visible = AVisible;
			// Keeps the current size; PreparePaint sets the size from the content.
			SetBounds(ALeft, ATop, Width, Height);
			ParseCaption();
		}

		[Browsable(false)]
		public TRtUndoStack UndoStack { get { return FUndoStack; } set { SetUndoStack(value); } }

		/// <summary>
		/// Each read first rebuilds the list from the graphs.
		/// </summary>
		[Browsable(false)]
		public TList Items { get { UpdateItems(); return FItems; } }

		public TRtGraph2D Graph { get { return FGraph; } set { SetGraph(value); } }

		public TRtLegendPosition Position { get { return FPosition; } set { SetPosition(value); } }

		public TRtItemsOrder ItemsOrder { get { return FItemsOrder; } set { SetItemsOrder(value); } }

		/// <summary>
		/// Assign copies the given names into the legend's own list.
		/// </summary>
		public TStrings ItemsOrderList { get { return FItemsOrderList; } set { FItemsOrderList.Assign(value); } }

		public int Columns { get { return FColumns; } set { SetColumns(value); } }

		public int Rows { get { return FRows; } set { SetRows(value); } }

		public float ItemWidth { get { return FItemWidth; } set { SetItemWidth(value); } }

		public float ItemHeight { get { return FItemHeight; } set { SetItemHeight(value); } }

		public float DistanceToBorder { get { return FDistanceToBorder; } set { SetDistanceToBorder(value); } }

		public float DistanceItemCaption { get { return FDistanceItemCaption; } set { SetDistanceItemCaption(value); } }

		public float DistanceBetweenColumns { get { return FDistanceBetweenColumns; } set { SetDistanceBetweenColumns(value); } }

		public float DistanceBetweenLines { get { return FDistanceBetweenLines; } set { SetDistanceBetweenLines(value); } }

		public float CornerRounding { get { return FCornerRounding; } set { SetCornerRounding(value); } }

		public bool DropShadow { get { return FDropShadow; } set { SetDropShadow(value); } }

		public bool BorderRaised { get { return FBorderRaised; } set { SetBorderRaised(value); } }

		public bool BorderLowered { get { return FBorderLowered; } set { SetBorderLowered(value); } }

		[RtGDI.TRtColor()]
		public int BackColor { get { return FBackColor; } set { SetBackColor(value); } }

		[RtGDI.TRtColor()]
		public int ForeColor { get { return FFont.FillColor; } set { SetForeColor(value); } }

		public TRtGradientSettings BackgroundGradient { get { return FBackgroundGradient; } set { FBackgroundGradient.Assign(value); } }

		public TRtLineSettings Frame { get { return FFrame; } set { FFrame.Assign(value); } }

		public new TRtFont Font { get { return FFont; } set { SetFont(value); } }

		[TRtRichCaption()]
		public new string Caption { get { return FCaptionRec.Caption; } set { SetCaption(value); } }

		[RtGDI.TRtColor()]
		public int CaptionColor { get { return FCaptionRec.Font.FillColor; } set { SetCaptionColor(value); } }

		public TAlignment CaptionAlignment { get { return FCaptionAlignment; } set { SetCaptionAlignment(value); } }

		public TRtFont CaptionFont { get { return FCaptionRec.Font; } set { SetCaptionFont(value); } }

		public bool CaptionVisible { get { return FCaptionVisible; } set { SetCaptionVisible(value); } }

		public float CaptionDistanceBefore { get { return FCaptionDistanceBefore; } set { SetCaptionDistanceBefore(value); } }

		public float CaptionDistanceAfter { get { return FCaptionDistanceAfter; } set { SetCaptionDistanceAfter(value); } }

		/// <summary>
		/// OnItemCaption is read only in PreparePaint, so a new handler shows after the next
		/// Modified. OnItemDraw is used on every paint.
		/// </summary>
		public TRtLegendItemCaptionEventHandler OnItemCaption { get { return mItemCaption; } set { mItemCaption = value; } }

		public TRtLegendItemDrawHandler OnItemDraw { get { return mItemDraw; } set { mItemDraw = value; } }
	}
}
