/*
 * Provides design-time editors for the Rt charting components. Property editors either open a
 * series-order dialog for a legend or list dataset field names. Component editors add context-menu
 * verbs that open a graph properties form or a vector values form. Each editor has a nested
 * MetaClass whose constructor records the editor's type handle and parent class entry; the
 * property-editor MetaClasses also build editor instances. The graph-part editors all find the
 * owning TRtGraph2D, open TDsgnGraphEdit on the page of the chosen part, and call
 * Designer.Modified after the modal form closes. A second namespace holds Win32 imports and two
 * small helpers.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtAxis;
using RtBars;
using RtGraph2D;
using RtGraphDesigner;
using RtLegend;
using RtLegendOrder;
using RtSeries;
using RtVectors;
using RtVectorsEditor;

namespace RtDesign
{
	/// <summary>
	/// Property editor for a legend's series order: it shows fixed read-only text, and its dialog
	/// button collects every series of the legend's graph and child graphs for the order form.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtLegendOrderPropEditor : TPropertyEditor
	{
		public class MetaClass : TPropertyEditor.__n669fd21aba9707c2e809415d
		{
			public static MetaClass Instance = new MetaClass();

			/// <summary>
			/// Records this editor's type handle and links to the parent class entry.
			/// </summary>
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtLegendOrderPropEditor).TypeHandle;
				FClassParent = TPropertyEditor.__n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c;
			}

			/// <summary>
			/// Returns a new editor of this class for the given designer and property count.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount)
			{
				return new TRtLegendOrderPropEditor(ADesigner, APropCount);
			}
		}

		/// <summary>
		/// Result that ShowModal returns when the order dialog is accepted; only then is a change
		/// reported.
		/// </summary>
		private const int mrOk = 1;

		public override void Edit()
		{
			// dList only gathers candidate series for the form; this method owns the list object
			// and frees it, with the form, in the finally block.
			var dList = new TList();
			var FList = new TLegendOrderForm(null);
			try
			{
				var FLegend = GetComponent(0) as TRtLegend;
				TRtGraph2D FGraph;
				var FList1 = FLegend.ItemsOrderList;
				// The form gets the legend's own order list object, so changes made in the dialog
				// apply to that list.
				FList.Order = FList1;
				if (FLegend.Graph != null)
				{
					// For a coupled graph, collection starts from the graph that is the parent of
					// its primary X axis, so the whole coupled group is scanned and not just this
					// member.
					if (FLegend.Graph.IsCoupledGraph)
					FGraph = (TRtGraph2D)FLegend.Graph.PrimaryXAxis.Parent;
					else FGraph = FLegend.Graph;
					// Coupling is rechecked when the graph needs recalculation, before its child
					// graphs are read.
					if (FGraph.NeedsRecalculate)
					FGraph.CheckCoupled();
					TRtLegendOrderPropEditor.SetBackList(ref dList, FGraph);
					// Child graph series come after the parent's, and SetBackList skips
					// duplicates: parent series A,B and child series B,C give the list A,B,C.
					if (FGraph.HasChildGraphs)
					{
						int I;
						var LastIndex = FGraph.FChildGraphs.Count - 1;
						for (I = 0; I <= LastIndex; I++)
						SetBackList(ref dList, FGraph.FChildGraphs[I] as TRtGraph2D);
					}
					FList.List = dList;
					// Both the editor and the legend are marked modified only on OK; a cancelled
					// dialog leaves the designer untouched.
					if (FList.ShowModal() == mrOk)
					{
						Modified();
						FLegend.Modified();
					}
				}
				else Dialogs.ShowMessage("No graph assigned");
			}
			finally
			{
				FList.Free();
				dList.Free();
			}
		}

		public override string GetValue()
		{
			string result = default;
			result = "(Series Order)";
			return result;
		}

		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default;
			// paDialog adds the ellipsis button that calls Edit, and paReadOnly stops the shown
			// text from being typed over.
			result = TPropertyAttributes.paDialog | TPropertyAttributes.paReadOnly;
			return result;
		}

		/// <summary>
		/// Appends each related series of AGraph that dList does not yet hold, keeping first-seen
		/// order; each IndexOf scans the whole list.
		/// </summary>
		private static void SetBackList(ref TList dList, TRtGraph2D AGraph)
		{
			int I;
			var LastIndex = AGraph.FRelatedSeries.Count - 1;
			for (I = 0; I <= LastIndex; I++)
			if (dList.IndexOf(AGraph.FRelatedSeries[I]) < 0)
			dList.Add(AGraph.FRelatedSeries[I]);
		}

		public TRtLegendOrderPropEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

	/// <summary>
	/// String property editor that offers a sorted drop-down of field names from the dataset behind
	/// the selected component's DataSource.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtFieldProperty : TPropertyEditor
	{
		public class MetaClass : TPropertyEditor.__n669fd21aba9707c2e809415d
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtFieldProperty).TypeHandle;
				FClassParent = TPropertyEditor.__n669fd21aba9707c2e809415d.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount)
			{
				return new TRtFieldProperty(ADesigner, APropCount);
			}
		}

		/// <summary>
		/// The chosen field name is stored as typed, with no check against the dataset.
		/// </summary>
		public override void SetValue([In] string Value)
		{
			SetStrValue(Value);
		}

		public override string GetValue()
		{
			string result = default;
			result = GetStrValue();
			return result;
		}

		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result = default;
			// paValueList fills the drop-down from GetValues, and paSortList sorts those names
			// alphabetically.
			result = TPropertyAttributes.paValueList | TPropertyAttributes.paSortList;
			return result;
		}

		public override void GetValues(TGetStrProc Proc)
		{
			int I;
			TDataSource FDatasource = default;
			// Only the first selected component is read; if it is neither a TRtAxis nor a TRtBars,
			// FDatasource stays null and the list is empty.
			var FBase = GetComponent(0);
			if (FBase is TRtAxis)
			FDatasource = (FBase as TRtAxis).DataSource;
			if (FBase is TRtBars)
			FDatasource = (FBase as TRtBars).DataSource;
			if (FDatasource != null && FDatasource.DataSet != null)
			{
				var FDataset = FDatasource.DataSet;
				// Field definitions are refreshed from the dataset before they are listed.
				FDataset.FieldDefs.Update();
				var LastIndex = FDataset.FieldDefs.Count - 1;
				for (I = 0; I <= LastIndex; I++)
				Proc.Invoke(FDataset.FieldDefs[I].Name);
			}
		}

		public TRtFieldProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

	/// <summary>
	/// Field editor for a TRtDoubleVector that lists only fields whose data type can be read as a
	/// number, date or time, or is a variant or interface field.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtNumberFieldProperty : TRtFieldProperty
	{
		public new class MetaClass : TRtFieldProperty.MetaClass
		{
			public static new MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtNumberFieldProperty).TypeHandle;
				// The parent entry is TRtFieldProperty's MetaClass instance, so the class chain
				// follows the inheritance.
				FClassParent = TRtFieldProperty.MetaClass.Instance;
			}

			public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount)
			{
				return new TRtNumberFieldProperty(ADesigner, APropCount);
			}
		}

		public override void GetValues(TGetStrProc Proc)
		{
			int I;
			TDataSet FDataset = default;
			var FVector = GetComponent(0) as TRtDoubleVector;
			TDataSource FDatasource = FVector.DataSource;
			if (FDatasource != null && FDatasource.DataSet != null)
			{
				FDataset = FDatasource.DataSet;
				FDataset.FieldDefs.Update();
				var LastIndex = FDataset.FieldDefs.Count - 1;
				for (I = 0; I <= LastIndex; I++)
				{
					var FieldType = FDataset.FieldDefs[I].DataType;
					// With fields Id ftAutoInc, Name ftString and Price ftFloat, only Id and Price
					// are offered.
					if (FieldType == TFieldType.ftSmallint || FieldType == TFieldType.ftInteger || FieldType == TFieldType.ftWord
						|| FieldType == TFieldType.ftFloat || FieldType == TFieldType.ftCurrency || FieldType == TFieldType.ftBCD
						|| FieldType == TFieldType.ftDate || FieldType == TFieldType.ftTime || FieldType == TFieldType.ftDateTime
						|| FieldType == TFieldType.ftAutoInc || FieldType == TFieldType.ftLargeint || FieldType == TFieldType.ftVariant
						|| FieldType == TFieldType.ftInterface || FieldType == TFieldType.ftTimeStamp || FieldType == TFieldType.ftFMTBcd)
					Proc.Invoke(FDataset.FieldDefs[I].Name);
				}
			}
		}

		public TRtNumberFieldProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
	}

	/// <summary>
	/// Component editor for a graph: double-click or the first verb opens the properties form, and
	/// the second verb calls the graph's own Modified.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtGraphEditor : TComponentEditor
	{
		public class MetaClass : TComponentEditor.TComponentEditorClass
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtGraphEditor).TypeHandle;
				FClassParent = TComponentEditor.TComponentEditorClass.Instance;
			}
		}

		public override void Edit()
		{
			var Form = new TDsgnGraphEdit(null);
			try
			{
				TRtGraph2D Chart = Component as TRtGraph2D;
				Form.Caption = "Set properties of: " + Chart.CaptionAsString();
				Form.FormsDesigner = Designer;
				Form.Graph = Chart;
				// Only this editor sets this flag, and it is set before the form is shown.
				Form.InteractiveCalculationRanges = false;
				Form.SetActivPage(Chart);
				Form.ShowModal();
				// Designer.Modified runs however the form was closed, since ShowModal's result is
				// not checked.
				Designer.Modified();
			}
			finally
			{
				Form.Free();
			}
		}

		public override void ExecuteVerb(int Index)
		{
			// Indexes match GetVerb and GetVerbCount; any index other than 0 or 1 does nothing.
			switch (Index)
			{
				case 0:
					this.Edit();
					break;
				case 1:
					(Component as TRtGraph2D).Modified();
					break;
			}
		}

		public override string GetVerb(int Index)
		{
			string result = default;
			// An index outside 0..1 returns the default null string.
			switch (Index)
			{
				case 0:
					result = "&Edit";
					break;
				case 1:
					result = "&Update Graph";
					break;
			}
			return result;
		}

		public override int GetVerbCount()
		{
			int result = default;
			result = 2;
			return result;
		}

		public TRtGraphEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

	/// <summary>
	/// Component editor for an axis: Edit opens the graph form on the axis page only when the
	/// axis's Parent is a TRtGraph2D, and otherwise does nothing.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtAxisEditor : TComponentEditor
	{
		public class MetaClass : TComponentEditor.TComponentEditorClass
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtAxisEditor).TypeHandle;
				FClassParent = TComponentEditor.TComponentEditorClass.Instance;
			}
		}

		public override void Edit()
		{
			TRtAxis Axis = Component as TRtAxis;
			if (Axis.Parent is TRtGraph2D)
			{
				TRtGraph2D Chart = Axis.Parent as TRtGraph2D;
				var Form = new TDsgnGraphEdit(null);
				try
				{
					Form.Caption = "Set properties of: " + Chart.CaptionAsString();
					Form.FormsDesigner = Designer;
					Form.Graph = Chart;
					Form.SetActivPage(Axis);
					Form.ShowModal();
					Designer.Modified();
				}
				finally
				{
					Form.Free();
				}
			}
		}

		public override void ExecuteVerb(int Index)
		{
			// The single verb at index 0 runs Edit, so subclasses that override Edit reuse this
			// verb.
			switch (Index)
			{
				case 0:
					this.Edit();
					break;
			}
		}

		public override string GetVerb(int Index)
		{
			string result = default;
			switch (Index)
			{
				case 0:
					result = "&Edit";
					break;
			}
			return result;
		}

		public override int GetVerbCount()
		{
			int result = default;
			result = 1;
			return result;
		}

		public TRtAxisEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

	/// <summary>
	/// Legend editor that keeps the axis editor's one Edit verb but opens the form of the legend's
	/// Graph on the legend page; without a graph nothing happens.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtLegendEditor : TRtAxisEditor
	{
		public new class MetaClass : TRtAxisEditor.MetaClass
		{
			public static new MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtLegendEditor).TypeHandle;
				FClassParent = TRtAxisEditor.MetaClass.Instance;
			}
		}

		public override void Edit()
		{
			TRtLegend Legend = Component as TRtLegend;
			if (Legend.Graph != null)
			{
				var Form = new TDsgnGraphEdit(null);
				try
				{
					Form.Caption = "Set properties of: " + Legend.Graph.CaptionAsString();
					Form.FormsDesigner = Designer;
					Form.Graph = Legend.Graph;
					Form.SetActivPage(Legend);
					Form.ShowModal();
					Designer.Modified();
				}
				finally
				{
					Form.Free();
				}
			}
		}

		public TRtLegendEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

	/// <summary>
	/// Series editor that finds its chart through the series' X axis parent; no form opens when the
	/// axis is missing, has no parent, or the parent is not a TRtGraph2D.
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtSeriesEditor : TRtAxisEditor
	{
		public new class MetaClass : TRtAxisEditor.MetaClass
		{
			public static new MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtSeriesEditor).TypeHandle;
				FClassParent = TRtAxisEditor.MetaClass.Instance;
			}
		}

		public override void Edit()
		{
			TRtSeries series = Component as TRtSeries;
			TRtGraph2D chart = null;
			if ((series.XAxis != null) && (series.XAxis.Parent != null))
			{
				chart = series.XAxis.Parent as TRtGraph2D;
			}
			if (chart != null)
			{
				var Form = new TDsgnGraphEdit(null);
				try
				{
					Form.Caption = "Set properties of: " + chart.CaptionAsString();
					Form.FormsDesigner = Designer;
					Form.Graph = chart;
					Form.SetActivPage(series);
					Form.ShowModal();
					Designer.Modified();
				}
				finally
				{
					Form.Free();
				}
			}
		}

		public TRtSeriesEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}

	/// <summary>
	/// Component editor that opens TVectorsEditorForm with the selected component as its source,
	/// offered as the one verb "&amp;Values Editor".
	/// </summary>
	[TUnitName("RtDesign")]
	public class TRtVectorsEditor : TComponentEditor
	{
		public class MetaClass : TComponentEditor.TComponentEditorClass
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtVectorsEditor).TypeHandle;
				FClassParent = TComponentEditor.TComponentEditorClass.Instance;
			}
		}

		public override void Edit()
		{
			var Form = new TVectorsEditorForm(null);
			try
			{
				Form.SourceComponent = Component;
				Form.ShowModal();
				// The designer is marked modified after every close of the form.
				Designer.Modified();
			}
			finally
			{
				Form.Free();
			}
		}

		public override void ExecuteVerb(int Index)
		{
			switch (Index)
			{
				case 0:
					this.Edit();
					break;
			}
		}

		public override string GetVerb(int Index)
		{
			string result = default;
			switch (Index)
			{
				case 0:
					result = "&Values Editor";
					break;
			}
			return result;
		}

		public override int GetVerbCount()
		{
			int result = default;
			result = 1;
			return result;
		}

		public TRtVectorsEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner)
		{
		}
	}
}

namespace Borland.Vcl.Units
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	/// <summary>
	/// Static Win32 declarations from kernel32 and user32, plus two small helpers.
	/// </summary>
	sealed class Windows
	{
		/// <summary>
		/// Pairs Win32 type names with the managed types used for them in this class.
		/// </summary>
		private struct TypeAliases
		{
			private LongBool BOOL;
			private nint PSID;
			private nint PSECURITY_DESCRIPTOR;
			private nint FARPROC;
			private nint TFarProc;
			private nint PROC_22;
			private TPoint TPoint;
			private TPoint tagPoint;
			private TPoint _POINTL;
			private TPoint TPointL;
			private nint ENUMRESTYPEPROC;
			private nint ENUMRESNAMEPROC;
			private nint ENUMRESLANGPROC;
			private nint TWinTrustSubject;
			private nint HDEVNOTIFY;
		}

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true, CharSet = CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern LongBool CloseHandle(int hObject);

		/// <summary>
		/// The raw import takes the initial-owner flag as an int; CreateMutex below converts it.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "CreateMutex", SetLastError = true, CharSet = CharSet.Auto)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int _CreateMutex(nint lpMutexAttributes, int bInitialOwner, string lpName);

		[DllImport("user32.dll", EntryPoint = "GetCaretPos", SetLastError = true, CharSet = CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern LongBool GetCaretPos(out TPoint lpPoint);

		[DllImport("user32.dll", EntryPoint = "GetDC", SetLastError = true, CharSet = CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: HDC()]
		internal static extern uint GetDC([HWND()] uint hWnd);

		[DllImport("user32.dll", EntryPoint = "ReleaseDC", SetLastError = true, CharSet = CharSet.Ansi)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int ReleaseDC([HWND()] uint hWnd, [HDC()] uint hDC);

		[DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true, CharSet = CharSet.Auto)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int SendMessage([HWND()] uint hWnd, uint Msg, int wParam, int lParam);
		/// <summary>
		/// Turns the LongBool flag into exactly 1 or 0 and returns the mutex handle as an int.
		/// </summary>
		internal static int CreateMutex(nint lpMutexAttributes, LongBool bInitialOwner, string lpName)
		{
			int result = 0;
			result = Windows._CreateMutex(lpMutexAttributes, (int)bInitialOwner != 0 ? 1 : 0, lpName);
			return result;
		}

		/// <summary>
		/// Packs l into the low 16 bits and h into the high 16 bits: l=0x0010, h=0x0002 gives
		/// 0x00020010, which is 131088; an h of 0x8000 or more gives a negative int.
		/// </summary>
		internal static int MakeLParam(ushort l, ushort h)
		{
			int result = 0;
			result = l | ((h) << 16);
			return result;
		}
		/// <summary>
		/// Runs the class constructors of the System unit and Types first, then calls dt.
		/// </summary>
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Windows.dt();
		}
		internal static void dt()
		{
		}
	}
}
