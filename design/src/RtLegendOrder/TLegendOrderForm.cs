/*
 * Lets the user reorder a list of series in an owner-drawn list box, using toolbar buttons or drag
 * and drop, and draws each row with the series' legend symbol and text. SetList fills the box with
 * the series named in Order first, then any others from the given list. Order must therefore be
 * set before List for a saved order to take effect. OKButtonClick compares the box with the
 * original list and rewrites Order with component references up to the last differing position.
 * The mouse and draw handlers share the drag state in FDragging, FDragStartIdx, FDragOverIdx and
 * FDragRect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Borland.Vcl;


using RtGDI;
using RtIO;
using RtSeries;
using RtLegend;
using RtGraph2D;
using RtRichLabel;

namespace RtLegendOrder
{
    [Borland.Delphi.TUnitNameAttribute("RtLegendOrder")]
    public partial class TLegendOrderForm : TForm
    {
        /// <summary>
        /// Colors for the selected row, and for the dragged row while a drag is in progress.
        /// </summary>
        private static readonly TColor clHighlight = unchecked((TColor)(-16777203));
        private static readonly TColor clHighlightText = unchecked((TColor)(-16777202));

        public TListBox SeriesListBox;
        public TToolBar ToolBar1;
        public TImageList ImageList1;
        public TToolButton TopButton;
        public TToolButton UpButton;
        public TToolButton DnButton;
        public TToolButton BottomButton;
        public TBitBtn OKBtn;
        public TBitBtn CancelBtn;
        /// <summary>
        /// Series list given through List; OKButtonClick compares the box against it.
        /// </summary>
        internal TList FList;
        /// <summary>
        /// Component reference strings that give the saved order; SetList reads it and
        /// OKButtonClick rebuilds it.
        /// </summary>
        internal TStrings FOrder;
        internal bool FDragging;
        internal int FDragStartIdx;
        internal int FDragOverIdx;
        /// <summary>
        /// Small box around the mouse-down point; Right == 0 means no press is pending, and leaving
        /// the box while the left button is held starts a drag.
        /// </summary>
        internal TRect FDragRect;

        public TLegendOrderForm(Component AOwner) : base(AOwner)
        {
        }

        public TLegendOrderForm(Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
        {
        }

        /// <summary>
        /// Moves the selected row to the top; does nothing when nothing is selected (-1) or the row
        /// is already first.
        /// </summary>
        public void TopButtonClick(object Sender)
        {
          int Pos;

          Pos = SeriesListBox.ItemIndex;
          if (Pos>0) 
          {
            SeriesListBox.Items.Move(Pos,0);
            SeriesListBox.ItemIndex = 0;
          }
        }

        public void UpButtonClick(object Sender)
        {
          int Pos;

          Pos = SeriesListBox.ItemIndex;
          if (Pos>0) 
          {
            SeriesListBox.Items.Move(Pos,Pos-1);
            SeriesListBox.ItemIndex = Pos-1;
          }
        }

        public void DnButtonClick(object Sender)
        {
          int Pos;

          Pos = SeriesListBox.ItemIndex;
          // Needs a selection that is not the last row, so with 5 items and Pos 4 nothing moves.
          if (Pos>=0 && Pos<(SeriesListBox.Items.Count-1)) 
          {
            SeriesListBox.Items.Move(Pos,Pos+1);
            SeriesListBox.ItemIndex = Pos+1;
          }
        }

        public void BottomButtonClick(object Sender)
        {
          int Pos;

          Pos = SeriesListBox.ItemIndex;
          if (Pos>=0 && Pos<(SeriesListBox.Items.Count-1)) 
          {
            SeriesListBox.Items.Move(Pos,SeriesListBox.Items.Count-1);
            SeriesListBox.ItemIndex = SeriesListBox.Items.Count-1;
          }
        }

        public void OKButtonClick(object Sender)
        {
          int I;
          int equalpos = -1;
          //find the last position that differs
          //if the current order and the series order are equal, then
          //the original order was the same i.e. nothing has to be
          //saved to improve the performance.
          for (I = FList.Count-1; I >= 0; I--)
          {
            if ((SeriesListBox.Items.get_Objects(I) as TRtSeries).Name 
              != (FList.get_Items(I) as TRtSeries).Name)
            {
              equalpos = I;
              break;
            }
          }

          // The existing Order object is reused, so a caller holding it sees the new contents; if
          // nothing moved, equalpos stays -1 and Order ends up empty.
          if (FOrder == null)
            FOrder = new TStringList();
          else
            FOrder.Clear();

          for (I = 0; I <= equalpos; I++)
          {
            //always test the class, it may be something wrong in the list
            if (SeriesListBox.Items.get_Objects(I) is TRtSeries)
              //use the reference, that can be changed later to the name, as required
              FOrder.Add(RtIO.Units.RtIO.GetComponentRef(SeriesListBox.Items.get_Objects(I) as TRtSeries));
          }
        }

        public void SeriesListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
        {
          Graphics gr;

          // A GDI+ Graphics is wrapped around the list box canvas handle for anti-aliased drawing
          // and is disposed in the finally block.
          gr = Graphics.FromHdc((IntPtr) SeriesListBox.Canvas.Handle);
          gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
          
          try
          {
              TColor color;
              TColor fontcolor;

              // While dragging, only the row where the drag began is highlighted, whatever the
              // selection state.
              if (FDragging)
              {
                if (Index == FDragStartIdx)
                {
                  color = clHighlight;
                  fontcolor = clHighlightText;
                }
                else
                {
                  color = SeriesListBox.Color;
                  fontcolor = SeriesListBox.Font.Color;
                }
              }
              else if ((TOwnerDrawState.odSelected & State) != 0)
              {
                color = clHighlight;
                fontcolor = clHighlightText;
              }
              else
              {
                color = SeriesListBox.Color;
                fontcolor = SeriesListBox.Font.Color;
              }
        
              SeriesListBox.Canvas.Brush.Color = color;
              SeriesListBox.Canvas.FillRect(Rect);

              TRtLegendItemDrawArgs ItemArgs = new TRtLegendItemDrawArgs();

              ItemArgs.Graphics = gr;
              // The symbol area starts 2 px in from the left and is 46 px wide and ItemHeight-2
              // tall; the caption starts at 50 px, just past it.
              ItemArgs.Rect.Y = Rect.Top;
              ItemArgs.Rect.X = Rect.Left + 2;
              ItemArgs.Rect.Width = 46;
              ItemArgs.Rect.Height = SeriesListBox.ItemHeight - 2;
              
              ItemArgs.Index = Index;

              // Rows without a series object, such as the "No series available" placeholder, get
              // no symbol and show their string as the caption.
              TRtSeries series = SeriesListBox.Items.get_Objects(Index) as TRtSeries;
              if (series != null)
                series.DrawMergedItems(ItemArgs);

              TRtRichCaptionRec Caption = new TRtRichCaptionRec();
              
              Caption.Angle = 0;
              Caption.Align = TRtContentAlignment.MiddleLeft;
              Caption.Font = new TRtFont(null);
              Caption.Font.Assign(SeriesListBox.Font);
              // The caption color is forced to the chosen font color so that text on a highlighted
              // row uses the highlight text color.
              Caption.FColorOverride = RtGDI.Units.RtGDI.TColorToARGB(fontcolor);
              Caption.Caption = (series != null) ? series.ToString() : SeriesListBox.Items.get_Strings(Index);
              Caption.X = Rect.Left + 50;
              Caption.Y = Rect.Top + 3;

              Caption.PaintGr(gr);
          }
          finally {   
                 gr.Dispose(); 
          }
        }

        public void SeriesListBoxMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
          TPoint pt;
 
          pt.X = X;
          pt.Y = Y;
          // Records the row under the mouse; a press over no row leaves FDragStartIdx at -1 and
          // sets no drag box.
          FDragStartIdx = SeriesListBox.ItemAtPos(pt,true);
          if (FDragStartIdx>=0)
          {
            FDragOverIdx = FDragStartIdx;
            // The box is only set when none is pending, e.g. X=10, Y=5 gives 9..11 by 4..6, so any
            // movement beyond one pixel starts a drag.
            if (FDragRect.Right == 0)
            {
              FDragRect.Left = X-1;
              FDragRect.Right = X+1;
              FDragRect.Top = Y-1;
              FDragRect.Bottom = Y+1;
            }
          }
        }

        public void SeriesListBoxMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
          // Reacts only when the left button is the sole shift state, so a drag with a modifier
          // key held is ignored.
          if (Shift == TShiftState.ssLeft)
          {
            if (FDragging)
            {
              int idx;
              TPoint pt;
              pt.X = X;
              pt.Y = Y;
              idx = SeriesListBox.ItemAtPos(pt,true);
              if (idx>=0)
              {
                if (idx != FDragOverIdx)
                {
                  FDragOverIdx = idx;
                  SeriesListBox.Invalidate();
                }
              }
              // The no-drop cursor shows over the starting row or outside the list box; otherwise
              // the vertical-resize cursor shows a valid target.
              if (FDragOverIdx == FDragStartIdx)
                SeriesListBox.Cursor = TCursor.crNo;
              else
                SeriesListBox.Cursor = TCursor.crSizeNS;
              if (X<0 || X> SeriesListBox.Width || Y<0 || Y> SeriesListBox.Height)
                SeriesListBox.Cursor = TCursor.crNo;
            }
            else if (FDragRect.Right != 0)
            {
              // Leaving the small box around the press point turns the pending press into a drag.
              if (X<FDragRect.Left || X>FDragRect.Right
                || Y<FDragRect.Top || Y>FDragRect.Bottom)
              {
                //start dragging
                FDragging = true;
              }
            }
          }
        }

        public void SeriesListBoxMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
          // Ends a drag by clearing the box and flag; the row moves only if the drop target
          // differs from the start and the release point lies inside the list box.
          if (FDragging)
          {
            SeriesListBox.Cursor = TCursor.crDefault;
            FDragRect.Left = 0;
            FDragRect.Top = 0;
            FDragRect.Right = 0;
            FDragRect.Bottom = 0;
            FDragging = false;
            //move the series
            if ((FDragStartIdx != FDragOverIdx) && (X>=0 
              && X<=SeriesListBox.Width && Y>=0 && Y<=SeriesListBox.Height))
            {
              SeriesListBox.Items.Move(FDragStartIdx, FDragOverIdx);
              SeriesListBox.ItemIndex = FDragOverIdx;
            }
          }
        }

        internal void SetList(TList Value)
        {
          // Clears any pending drag box left from an earlier use of the form.
          FDragRect.Left = 0;
          FDragRect.Top = 0;
          FDragRect.Right = 0;
          FDragRect.Bottom = 0;

          FList = Value;
          SeriesListBox.Items.Clear();
          if (Value.Count>0)
          {
            int I;
            Component comp;
            int newitemheight;
            newitemheight = 20;
            //first add series specified in FOrder.
            //if some series ain't in FOrder, add these at the end            
            if (FOrder != null)
              for (I=0; I<=FOrder.Count-1; I++)
              {
                // Saved references are resolved back to components, and those not in the new list
                // are skipped.
                comp = RtIO.Units.RtIO.GetComponentFromRef(FOrder.get_Strings(I));
                if (Value.IndexOf(comp) >=0)
                  SeriesListBox.Items.AddObject("", comp);
              }
            //add nonexisting in FOrder
            for (I=0; I<=Value.Count-1; I++)
            { 
              // Each series from the list that is not already present is appended, so series
              // placed by Order are not added twice.
              if (SeriesListBox.Items.IndexOfObject(Value.get_Items(I))<0)
                SeriesListBox.Items.AddObject("",Value.get_Items(I));
            }
            //increase the item height if symbols are present
            for (I=0; I<=(SeriesListBox.Items.Count-1); I++)
            {
              // Row height is at least 20 and grows to fit the largest point symbol plus 4,
              // rounded; for example, a symbol size of 22 gives a row height of 26.
              if (SeriesListBox.Items.get_Objects(I) is TRtPointSeries )
                if (((TRtPointSeries)SeriesListBox.Items.get_Objects(I)).PointSymbol.Size + 4 > newitemheight)
                  newitemheight = (int) Math.Round(((TRtPointSeries)SeriesListBox.Items.get_Objects(I)).PointSymbol.Size + 4);
            }
            SeriesListBox.ItemHeight = newitemheight;
        
            SeriesListBox.ItemIndex = 0;
            ToolBar1.Enabled = true;
          }
          else
          {
            // An empty list shows a placeholder string with no object and disables the toolbar, so
            // the move buttons cannot act on it.
            SeriesListBox.Items.Add("No series available");
            ToolBar1.Enabled = false;
          }

        }

        /// <summary>
        /// Write-only; assigning it refills the list box through SetList.
        /// </summary>
        [Browsable(false)]
        public TList List
        {
          set
          {
            SetList(value);
          }
        }

        /// <summary>
        /// Direct access to the saved reference strings with no copying; set it before List so
        /// SetList can apply it.
        /// </summary>
        [Browsable(false)]
        public TStrings Order
        {
          get
          {
            return FOrder;
          }
          set
          {
            FOrder = value;
          }
        }
    }
}
