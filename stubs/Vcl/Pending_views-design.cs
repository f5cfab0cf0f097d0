// Stands in for TStringGrid.OnSetEditText of the Grids unit (the text of a cell the user edited) until that stand-in has it.
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public delegate void TSetEditEvent(object Sender, int ACol, int ARow, string Value);

	public static class PendingViewsDesign
	{
		extension(TStringGrid G)
		{
			public TSetEditEvent OnSetEditText
			{
				set { G.Grid.CellEndEdit += delegate (object s, WF.DataGridViewCellEventArgs e) { value(G, e.ColumnIndex, e.RowIndex, G.get_Cells(e.ColumnIndex, e.RowIndex)); }; }
			}
		}
	}
}
