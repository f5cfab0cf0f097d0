// Stands in for the Grids unit: TStringGrid over a Windows Forms data grid view.
using System;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public struct TGridRect
	{
		public int Left, Top, Right, Bottom;

		public static implicit operator TGridRect(TRect R) { TGridRect g; g.Left = R.Left; g.Top = R.Top; g.Right = R.Right; g.Bottom = R.Bottom; return g; }
		public static implicit operator TRect(TGridRect G) { return new TRect(G.Left, G.Top, G.Right, G.Bottom); }
	}

	public class TCustomGrid : TWinControl
	{
		int FFixedCols = 1, FFixedRows = 1;
		TWindowCanvas FCanvas;

		public TCustomGrid(Component AOwner) : base(AOwner)
		{
			FCanvas = new TWindowCanvas(this);
			FColor = TColor.clWindow;
			SetBounds(0, 0, 320, 120);
			TabStop = true;
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.ColumnHeadersVisible = false;
			Grid.RowHeadersVisible = false;
			Grid.SelectionMode = WF.DataGridViewSelectionMode.CellSelect;
			ColCount = 5;
			RowCount = 5;
		}

		internal WF.DataGridView Grid { get { return (WF.DataGridView)FWindow; } }
		protected internal override WF.Control MakeWindow() { return new GridWindow(); }

		// Keeps the current cell when the window is made or bound, where the data grid view would move it to the first cell.
		class GridWindow : WF.DataGridView
		{
			protected override void OnHandleCreated(EventArgs e)
			{
				Point Cell = CurrentCellAddress;
				base.OnHandleCreated(e);
				Restore(Cell);
			}

			protected override void OnBindingContextChanged(EventArgs e)
			{
				Point Cell = CurrentCellAddress;
				base.OnBindingContextChanged(e);
				Restore(Cell);
			}

			void Restore(Point Cell)
			{
				if (Cell.X >= 0 && Cell.X < ColumnCount && Cell.Y >= 0 && Cell.Y < RowCount)
					CurrentCell = this[Cell.X, Cell.Y];
			}
		}

		public TCanvas Canvas { get { return FCanvas.Get(); } }

		public int ColCount
		{
			get { return Grid.ColumnCount; }
			set
			{
				Grid.ColumnCount = value;
				foreach (WF.DataGridViewColumn c in Grid.Columns)
					c.SortMode = WF.DataGridViewColumnSortMode.NotSortable;
				FixedCols = FFixedCols;
			}
		}
		public int RowCount { get { return Grid.RowCount; } set { Grid.RowCount = value; FixedRows = FFixedRows; } }
		public int FixedCols
		{
			get { return FFixedCols; }
			set
			{
				// The value is not checked against ColCount, unlike VCL, which raises
				// EInvalidGridOperation when the fixed count is not below the column count. Fixed
				// columns are only made read-only and shaded, not frozen, so they scroll sideways,
				// unlike fixed columns in VCL.
				FFixedCols = value;
				for (int i = 0; i < Grid.ColumnCount; i++)
				{
					Grid.Columns[i].ReadOnly = i < value;
					Grid.Columns[i].DefaultCellStyle.BackColor = i < value ? SystemColors.Control : SystemColors.Window;
				}
			}
		}
		public int FixedRows
		{
			get { return FFixedRows; }
			set
			{
				FFixedRows = value;
				for (int i = 0; i < Grid.RowCount; i++)
				{
					Grid.Rows[i].ReadOnly = i < value;
					Grid.Rows[i].DefaultCellStyle.BackColor = i < value ? SystemColors.Control : System.Drawing.Color.Empty;
				}
				if (value > 0 && value <= Grid.RowCount)
					Grid.Rows[value - 1].Frozen = true;
			}
		}
		public int Col
		{
			get { return Grid.CurrentCell == null ? FFixedCols : Grid.CurrentCell.ColumnIndex; }
			set { Grid.CurrentCell = Grid[value, Row]; }
		}
		public int Row
		{
			get { return Grid.CurrentCell == null ? FFixedRows : Grid.CurrentCell.RowIndex; }
			set { Grid.CurrentCell = Grid[Col, value]; }
		}
		public TGridRect Selection
		{
			get
			{
				TGridRect r;
				r.Left = r.Right = Col;
				r.Top = r.Bottom = Row;
				foreach (WF.DataGridViewCell c in Grid.SelectedCells)
				{
					r.Left = Math.Min(r.Left, c.ColumnIndex);
					r.Right = Math.Max(r.Right, c.ColumnIndex);
					r.Top = Math.Min(r.Top, c.RowIndex);
					r.Bottom = Math.Max(r.Bottom, c.RowIndex);
				}
				return r;
			}
			set
			{
				Grid.ClearSelection();
				Grid.CurrentCell = Grid[value.Left, value.Top];
				for (int c = value.Left; c <= value.Right; c++)
					for (int r = value.Top; r <= value.Bottom; r++)
						Grid[c, r].Selected = true;
			}
		}
		public void set_ColWidths(int Index, int Value) { Grid.Columns[Index].Width = Math.Max(Value, 2); }
	}

	public delegate void TSetEditEvent(object Sender, int ACol, int ARow, string Value);

	public class TDrawGrid : TCustomGrid
	{
		public TDrawGrid(Component AOwner) : base(AOwner)
		{
			Grid.CellEndEdit += delegate (object s, WF.DataGridViewCellEventArgs e) { if (OnSetEditText != null) OnSetEditText(this, e.ColumnIndex, e.RowIndex, Convert.ToString(Grid[e.ColumnIndex, e.RowIndex].Value)); };
		}

		public TSetEditEvent OnSetEditText { get; set; }
	}

	public class TStringGrid : TDrawGrid
	{
		public TStringGrid(Component AOwner) : base(AOwner) { }

		public string get_Cells(int ACol, int ARow) { return Convert.ToString(Grid[ACol, ARow].Value); }
		public void set_Cells(int ACol, int ARow, string Value) { Grid[ACol, ARow].Value = Value; }
		public object get_Objects(int ACol, int ARow) { return Grid[ACol, ARow].Tag; }
		public void set_Objects(int ACol, int ARow, object Value) { Grid[ACol, ARow].Tag = Value; }
	}
}
