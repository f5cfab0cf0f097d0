/*
 * Shows a set of double vectors side by side in a string grid so they can be edited, and passes
 * each change back to the vectors and to the graph that draws them. SetSourceComponent builds the
 * grid: it gathers every non-DB vector owned by the same owner as the given component, marks
 * columns as date-time when a graph series shows them on a date-time axis, and fills the cells.
 * Grid column c and row r show FDataArray[c-1][r-1]; row 0 holds names and column 0 holds indices.
 * The toolbar actions, cell edits and the function panel change the vectors and the cells
 * together, then call InvalidateParent so the graph redraws.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using TComponent = System.ComponentModel.Component;
using TObject = System.Object;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace RtVectorsEditor
{
	[Borland.Delphi.TUnitNameAttribute("RtVectorsEditor")]
	public partial class TVectorsEditorForm : TForm
	{
		/// <summary>
		/// Vectors in owner order; grid column j+1 shows FDataArray[j].
		/// </summary>
		internal RtVectors.TRtDoubleVector[] FDataArray;
		/// <summary>
		/// Runs parallel to FDataArray; true makes a column show and parse values as date-time text
		/// instead of plain numbers.
		/// </summary>
		internal bool[] FIsDateTime;
		internal RtParseFkt.TRtFunctionParser FParser;
		public TToolBar ToolBar1;
		public TToolButton ExitBtn;
		public TToolButton DelBtn;
		public TToolButton DelColBtn;
		public TToolButton DateTimeBtn;
		public TImageList ImageList1;
		public TStringGrid DataGrid;
		public TToolButton FunctionBtn;
		public TActionList ActionList1;
		public TAction DeleteCell;
		public TAction ClearColumn;
		public TAction DateTimeCol;
		public TAction CloseForm;
		public TAction CalcFn;
		public TPanel FunctionPanel;
		public TEdit FunctionEdit;
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label3;
		public TBitBtn CalcExecuteBtn;
		public RtIntegerEdit.TRtIntegerEdit FromEdit;
		public RtIntegerEdit.TRtIntegerEdit ToEdit;
		public TToolButton ToolButton1;
		public TPanel Panel1;
		public TCheckBox PersistentCheck;
		internal TComponent FSourceComponent;
		internal RtGraph2D.TRtGraph2D FParent;
		/// <summary>
		/// Row index that the parser's "#" variable returns through _RowNumber while
		/// CalcExecuteBtnClick fills a range.
		/// </summary>
		internal double _Row;
		/// <summary>
		/// Count of vectors gathered into FDataArray and FIsDateTime.
		/// </summary>
		internal int FColumnsAvailable;

		/// <summary>
		/// Gathers the vectors that sit on a date-time scaled axis, so SetSourceComponent can flag
		/// their columns.
		/// </summary>
		private struct TDateTimeColsRec
		{
			public RtVectors.TRtCustomDoubleVector[] DateTimeCols;
		}

		public void CloseFormExecute(TObject Sender)
		{
			Close();
		}
		public void DeleteCellExecute(TObject Sender)
		{
			int I=0;
			int j=0;
			int DelCount=0;
			// A selection of grid rows 3 to 5 gives DelCount 3.
			DelCount = DataGrid.Selection.Bottom - DataGrid.Selection.Top + 1;
			j = DataGrid.Selection.Left;
			for (; j<=DataGrid.Selection.Right; j++)              
			{
				// Each cell moves up by DelCount rows so the grid matches the vector after the
				// deletions below.
				for (I = DataGrid.Selection.Top; I<=FDataArray[j - 1].Count - DelCount; I++)                   //Shift values up
				    DataGrid.set_Cells(j, I, DataGrid.get_Cells(j, I + DelCount));
				for (I = FDataArray[j - 1].Count - DelCount + 1; I<=FDataArray[j - 1].Count; I++)         //Clear last entries of Column
				    DataGrid.set_Cells(j, I, "");
			}
			for (j = DataGrid.Selection.Left; j<=DataGrid.Selection.Right; j++)              
			{
				// Top-1 is the vector index of the first selected row; each deletion moves the
				// next selected value into that index, so deleting there DelCount times removes
				// the whole block.
				for (I = DataGrid.Selection.Top; I<=DataGrid.Selection.Bottom; I++)  
				    FDataArray[j - 1].Delete(DataGrid.Selection.Top - 1);
			}
			InvalidateParent();
		}
		public void ClearColumnExecute(TObject Sender)
		{
			int k=0;
			// Row 0 is the name header, so clearing starts at row 1.
			for (k = 1; k<=DataGrid.RowCount - 1; k++)              
			    DataGrid.set_Cells(DataGrid.Col, k, "");
			FDataArray[DataGrid.Col - 1].Clear();
			InvalidateParent();
		}
		public void DateTimeColExecute(TObject Sender)
		{
			// Toggles the column's format, then redraws its values in the new format; the stored
			// doubles stay the same.
			FIsDateTime[DataGrid.Col - 1] = ! FIsDateTime[DataGrid.Col - 1];
			if (FIsDateTime[DataGrid.Col - 1])
			{
				for (int k = 0, Last = FDataArray[DataGrid.Col - 1].Count - 1 ; k <= Last; k++)
				    DataGrid.set_Cells(DataGrid.Col, k + 1, SysUtils.DateTimeToStr((TDateTime)FDataArray[DataGrid.Col - 1][k]));
			}
			else
			    for (int k = 0, Last = FDataArray[DataGrid.Col - 1].Count - 1; k <= Last; k++)
				    DataGrid.set_Cells(DataGrid.Col, k + 1, SysUtils.FloatToStr(FDataArray[DataGrid.Col - 1][k]));
		}
		public void PersistentCheckClick(TObject Sender)
		{
			int k=0;
			
			// One checkbox drives PersistentValues on every column.
			for (k = 0; k <= FColumnsAvailable - 1; k++)
				FDataArray[k].PersistentValues = PersistentCheck.Checked;
		}
		public void CalcFnExecute(TObject Sender)
		{
			FunctionPanel.Visible = ! FunctionPanel.Visible;
			FunctionBtn.Down = FunctionPanel.Visible;
			if (FunctionPanel.Visible)
			{
				// Defaults the range to the whole current column, from index 0 to Count-1.
				FromEdit.Value = 0;
				ToEdit.Value = FDataArray[DataGrid.Col - 1].Count - 1;
				FunctionEdit.SetFocus();
			}
		}
		public void CalcExecuteBtnClick(TObject Sender)
		{
			int I=0;
			int OldRowCount=0;
			
			if (!string.IsNullOrEmpty(FunctionEdit.Text))
			{
				OldRowCount = DataGrid.RowCount;
				// The grid needs To+1 data rows plus the header and one empty row, so with To = 10
				// and RowCount 5 it grows to 13.
				if (DataGrid.RowCount - 2 < ToEdit.Value)
				    DataGrid.RowCount = ToEdit.Value + 3;
				_Row = FromEdit.Value;
				FParser.Expression = FunctionEdit.Text;
				for (I = FromEdit.Value; I<=ToEdit.Value; I++)              
				{
					// The "#" variable registered in FormCreate reads _Row through _RowNumber, so
					// an expression can use the current index.
					_Row = I;
					// Rows up to OldRowCount-3 already carry an index label from
					// SetSourceComponent; rows past that are new and need one, which may also
					// widen column 0.
					if (I > OldRowCount - 3)
					{
						DataGrid.set_Cells(0, I + 1, SysUtils.IntToStr(I));
						DataGrid.set_ColWidths(0, DataGrid.Canvas.TextWidth(SysUtils.IntToStr(I)) + 5);
					}
					// The indexer grows the vector when I is past Count.
					FDataArray[DataGrid.Col - 1][I] = FParser.Result;
					if (FIsDateTime[DataGrid.Col - 1])
					    DataGrid.set_Cells(DataGrid.Col, I + 1, SysUtils.DateTimeToStr((TDateTime)FDataArray[DataGrid.Col - 1][I]));
					else
					    DataGrid.set_Cells(DataGrid.Col, I + 1, SysUtils.FloatToStr(FDataArray[DataGrid.Col - 1][I]));
				}
				InvalidateParent();
			}
		}
		public void DataGridSetEditText(TObject Sender, int ACol, int ARow, string Value)
		{
			try
			{
				// ACol and ARow are grid positions, one more than the column and vector index.
				if (FIsDateTime[ACol - 1])
				    FDataArray[ACol - 1][ARow - 1] = (double)SysUtils.StrToDateTime(Value);
				else
				    FDataArray[ACol - 1][ARow - 1] = SysUtils.StrToFloat(Value);
				// A value that fails to parse raises before this line, so the exception is
				// swallowed and neither the vector nor the graph is changed.
				InvalidateParent();
			}
			catch (Exception)
			{
			}
		}
		public void FromEditValueChanged(TObject Sender)
		{
			// Together with ToEditValueChanged this keeps 0 <= From <= To; setting From to 7 while
			// To is 4 raises To to 7.
			if (FromEdit.Value < 0)
			    FromEdit.Value = 0;
			if (FromEdit.Value > ToEdit.Value)
			    ToEdit.Value = FromEdit.Value;
		}
		public void ToEditValueChanged(TObject Sender)
		{
			if (ToEdit.Value < 0)
			    ToEdit.Value = 0;
			if (ToEdit.Value < FromEdit.Value)
			    FromEdit.Value = ToEdit.Value;
		}
		public void FormCreate(TObject Sender)
		{
			FParser = new RtParseFkt.TRtFunctionParser();
			// Registers "#" as a parser variable whose value comes from _RowNumber.
			RtParseFkt.Units.RtParseFkt.AddVariableToList("#", "Rownumber", this, new RtParseFkt.TRtDoubleGetter(_RowNumber), ref FParser.VariablesList);
		}
		public void FunctionEditEnter(TObject Sender)
		{
			// Highlights the grid rows the function will fill, rows From+1 to To+1 of the current
			// column.
			UpdateColSel();
		}
		internal double _RowNumber()
		{
			double Result=0;
			
			Result = _Row;
			return Result;
		}

		/// <summary>
		/// Linear search by Object.Equals; gives false when no date-time vector was gathered.
		/// </summary>
		private static bool FIsDateTimeCol(TDateTimeColsRec d, RtVectors.TRtDoubleVector AVector)
		{
			bool Result=false;
			int i=0;
			
			Result = false;
			for (i = 0; i <= (d.DateTimeCols != null ? d.DateTimeCols.Length : 0) - 1; i++)
			{
				if (Object.Equals(d.DateTimeCols[i], AVector))
				{
					Result = true;
					break;
				}
			}
			return Result;
		}
		internal void UpdateColSel()
		{
			TRect ASelection = new TRect();
			ASelection.Left = DataGrid.Col;
			ASelection.Right = DataGrid.Col;
			ASelection.Top = FromEdit.Value + 1;
			ASelection.Bottom = ToEdit.Value + 1;
			DataGrid.Selection = ASelection;
		}
		/// <summary>
		/// FParent stays null unless SetSourceComponent found a graph series using the selected
		/// vector; in that case nothing is notified.
		/// </summary>
		internal void InvalidateParent()
		{
			if (FParent != null)
			    FParent.Modified();
		}
		internal void SetSourceComponent(TComponent AComponent)
		{
			TDateTimeColsRec d=new TDateTimeColsRec();
			int j=0;
			int Row=0;
			int MaxCount=0;
			int SelCol=0;
			RtSeries.TRtSeries Series=null;
			int ColWidth=0;
			// Resets the column list, so each call rebuilds the grid from scratch.
			FDataArray = new RtVectors.TRtDoubleVector[0];
			MaxCount = 0;
			FColumnsAvailable = 0;
			bool HasPersistent=false;
			HasPersistent = false;
			// SelCol is the 1-based grid column of AComponent; it stays 1 if AComponent is not
			// among the gathered vectors.
			SelCol = 1;
			for (j = 0; j<=TComponentHelper.get_ComponentCount(TComponentHelper.get_Owner(AComponent)) - 1; j++)              
			{
				// Vectors marked DBData are left out of the grid.
				if (TComponentHelper.get_Components(TComponentHelper.get_Owner(AComponent), j) is RtVectors.TRtDoubleVector && ! ((RtVectors.TRtDoubleVector)TComponentHelper.get_Components(TComponentHelper.get_Owner(AComponent), j)).DBData)
				{
					FColumnsAvailable++;
					if (Object.Equals(TComponentHelper.get_Components(TComponentHelper.get_Owner(AComponent), j), AComponent))
					    SelCol = FColumnsAvailable;
					System.Array.Resize(ref FDataArray, FColumnsAvailable);
					FDataArray[FColumnsAvailable - 1] = (RtVectors.TRtDoubleVector)TComponentHelper.get_Components(TComponentHelper.get_Owner(AComponent), j);
					if (FDataArray[FColumnsAvailable - 1].Count > MaxCount)
					    MaxCount = FDataArray[FColumnsAvailable - 1].Count;
					if (FDataArray[FColumnsAvailable - 1].PersistentValues)
					    HasPersistent = true;
				}
			}
			for (j = 0; j<=TComponentHelper.get_ComponentCount(TComponentHelper.get_Owner(AComponent)) - 1; j++)              
			{
				// A second pass, since FDataArray must be complete before series can be matched
				// against the selected column.
				if (TComponentHelper.get_Components(TComponentHelper.get_Owner(AComponent), j) is RtSeries.TRtSeries)
				{
					Series = (RtSeries.TRtSeries)TComponentHelper.get_Components(TComponentHelper.get_Owner(AComponent), j);
					if (Series.XAxis != null && Series.XAxis.Parent != null && Series.XAxis.Parent is RtGraph2D.TRtGraph2D)
					{
						// FParent is set only when the series uses the selected vector as XData
						// or YData. Otherwise it stays as it was, and InvalidateParent does nothing
						// while it is null.
						if (Object.Equals(Series.XData, FDataArray[SelCol - 1]) || Object.Equals(Series.YData, FDataArray[SelCol - 1]))
						    FParent = (RtGraph2D.TRtGraph2D)Series.XAxis.Parent;
						if (Series.XAxis.Scaling == RtAxis.TRtAxisScaling.DateTime)
						{
							System.Array.Resize(ref d.DateTimeCols, (d.DateTimeCols != null ? d.DateTimeCols.Length : 0) + 1);
							d.DateTimeCols[d.DateTimeCols.Length - 1] = Series.XData;
						}
						if (Series.YAxis.Scaling == RtAxis.TRtAxisScaling.DateTime)
						{
							System.Array.Resize(ref d.DateTimeCols, (d.DateTimeCols != null ? d.DateTimeCols.Length : 0) + 1);
							d.DateTimeCols[d.DateTimeCols.Length - 1] = Series.YData;
						}
					}
				}
			}
			// A vector on any date-time axis of a series tied to a TRtGraph2D is flagged, even
			// when that series does not use the selected vector.
			System.Array.Resize(ref FIsDateTime, FColumnsAvailable);
			for (j = 0; j <= FColumnsAvailable - 1; j++)              
			    FIsDateTime[j] = FIsDateTimeCol(d, FDataArray[j]);
			DataGrid.ColCount = FColumnsAvailable + 1;
			// Adds one row for the header and one empty row below the longest vector; with
			// MaxCount 4 the grid has 6 rows.
			DataGrid.RowCount = MaxCount + 2;
			DataGrid.set_ColWidths(0, DataGrid.Canvas.TextWidth(SysUtils.IntToStr(MaxCount + 2)) + 5);             
			DataGrid.set_Cells(0, 0, "#");
			for (Row = 1; Row <= MaxCount; Row++)               
			    DataGrid.set_Cells(0, Row, SysUtils.IntToStr(Row - 1));
			for (j = 0; j <= FColumnsAvailable - 1; j++)              
			{
				// Each column starts as wide as its name plus 5 pixels and grows to fit its widest
				// cell.
				ColWidth = DataGrid.Canvas.TextWidth(FDataArray[j].Name) + 5;
				DataGrid.set_Cells(j + 1, 0, FDataArray[j].Name);
				for (Row = 0; Row <= FDataArray[j].Count - 1; Row++)
				{
					if (FIsDateTime[j])
					    DataGrid.set_Cells(j + 1, Row + 1, SysUtils.DateTimeToStr((TDateTime)FDataArray[j][Row]));
					else
					    DataGrid.set_Cells(j + 1, Row + 1, SysUtils.FloatToStr(FDataArray[j][Row]));
					if (ColWidth < DataGrid.Canvas.TextWidth(DataGrid.get_Cells(j + 1, Row + 1)) + 5)
					    ColWidth = DataGrid.Canvas.TextWidth(DataGrid.get_Cells(j + 1, Row + 1)) + 5;
				}
				DataGrid.set_ColWidths(j + 1, ColWidth);
			}
			DataGrid.Col = SelCol;
			DataGrid.Row = 1;
			PersistentCheck.Checked = HasPersistent;
		}
		
		[BrowsableAttribute(false)]
		public TComponent SourceComponent
		{
			get
			{
				TComponent Result = FSourceComponent;
				return Result;
			}
			set
			{
				TComponent Value=value;
				SetSourceComponent(Value);
			}
		}
		
		public TVectorsEditorForm(TComponent AOwner):base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TVectorsEditorForm(TComponent AOwner, int Dummy = 0, TCustomForm.__n42ae3995bb5a27f8201ec102 _Dummy_ = 0):base(AOwner, Dummy, _Dummy_)
		{
		}

		public TVectorsEditorForm(TComponent AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
		{
		}

		static TVectorsEditorForm()
		{
			// Runs the static constructor of the unit class before the form type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtVectorsEditor.Units.RtVectorsEditor).TypeHandle);
		}
	}
}
