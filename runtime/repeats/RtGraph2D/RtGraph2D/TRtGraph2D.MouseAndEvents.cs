/*
 * Restores a graph control from an INI file and handles its mouse-driven zoom and pan; the rest is
 * the property, state-flag and single-handler event surface of the same class. ReadFrom rebuilds,
 * in order, the vectors, axes, related series, legends and markers, each from a numbered
 * subsection, and then reads the panel's own settings. MouseDown, MouseMove and MouseUp share the
 * drag fields FDragStart, FLastDrag, FZoomDragging and FPanDragging. MouseDown must run first: it
 * records the drag origin and snapshots each axis range into FInitialStarts and FInitialStops.
 * Click and DblClick read the same drag points to tell a click beside the data area from a drag.
 */
using Borland.Delphi;
using _SysUtils_ = Borland.Vcl.Units.SysUtils;
using RtGDI;
using RtIO;
using RtMarkers;
using RtAxis;
using RtLegend;
using RtSeries;
using RtVectors;
using RtDrawing;
using RtRichLabel;
using RtMath;
using System;
using System.ComponentModel;
namespace RtGraph2D {
	using SysUtils = _SysUtils_;
	using RtIO = RtIO.Units.RtIO;
	using RtGDI = RtGDI.Units.RtGDI;
	using RtDrawing = RtDrawing.Units.RtDrawing;
	using RtMath = RtMath.Units.RtMath;
	using Borland.Vcl;

	public partial class TRtGraph2D : TCustomPanel {
		/// <summary>
		/// FLoading stays true for the whole restore, and the Loading property exposes it. Sections
		/// are read in a fixed order: axes must exist before the primary axes are resolved by
		/// reference, and series before legends and markers that may point at them.
		/// </summary>
		public void ReadFrom(TCustomIniFile Ini, string Section) {
			FLoading = true;
			{
				string refe;
				bool withStrings = false;
				int Count = Ini.ReadInteger(Section, @"Vectors.Count", 0);
				if (Count > 0) {
					string VectSection;
					TRtDoubleVector vect;
					// Vectors are restored only when the section lists at least one. In that case
					// each axis is later told, through withStrings, to read its string data as
					// well.
					withStrings = true;
					for (int i = 0; i <= Count - 1; i ++) {
						VectSection = Section + @".Vectors(" + SysUtils.IntToStr(i) + @")";
						refe = Ini.ReadString(VectSection, @"Name", @"");
						if (refe != @"") {
							// Each named object is reused when its reference already resolves to a
							// component of the right class. Otherwise it is created under the
							// owner and name that the reference encodes.
							vect = RtIO.GetComponentFromRef(refe) as TRtDoubleVector;
							if (vect == null) {
								vect = new TRtDoubleVector(RtIO.RefOwner(refe));
								vect.Name = RtIO.ComponentName(refe);
							}

							vect.ReadFrom(Ini, VectSection);
						}

					}

				}

				Count = Ini.ReadInteger(Section, @"Axes.Count", 0);
				string AxisSection;
				for (int i = 0; i <= Count - 1; i ++) {
					AxisSection = Section + @".Axes(" + SysUtils.IntToStr(i) + @")";
					refe = Ini.ReadString(AxisSection, @"Name", @"");
					if (refe != @"") {
						TRtAxis axis;
						axis = RtIO.GetComponentFromRef(refe) as TRtAxis;
						if (axis == null) {
							axis = new TRtAxis(RtIO.RefOwner(refe));
							axis.Name = RtIO.ComponentName(refe);
							// Only newly created axes are parented to this graph; existing axes
							// keep their current parent.
							axis.Parent = this;
						}

						axis.ReadFrom(Ini, AxisSection, withStrings);
					}

				}

				// The related-series list is rebuilt from scratch, so entries not present in the
				// file are dropped from it, though not freed here.
				FRelatedSeries.Clear();
				Count = Ini.ReadInteger(Section, @"RelatedSeries.Count", 0);
				string SerieSection;
				TRtSeries series;
				object tmp68;
				for (int i = 0; i <= Count - 1; i ++) {
					SerieSection = Section + @".RelatedSeries(" + SysUtils.IntToStr(i) + @")";
					refe = Ini.ReadString(SerieSection, @"Type", @"");
					string serName = System.Convert.ToString(Ini.ReadString(SerieSection, @"Name", @""));
					if (serName != @"") {
						series = RtIO.GetComponentFromRef(serName) as TRtSeries;
						// A series found under the stored name but with a different class than the
						// stored Type is freed. FreeAndNil leaves tmp68 null, so series becomes
						// null and is recreated with the right type just below.
						if (series != null && TRtSeries.ClassName(series) != refe) {
							tmp68 = series;
							SysUtils.FreeAndNil(ref tmp68);
							series = tmp68 as TRtSeries;
						}

						if (series == null) {
							series = RtGraph2D.Units.RtGraph2D.GetTypedSeries(refe, serName);
						}

						FRelatedSeries.Add(series);
						// Calculate runs after ReadFrom so the series' derived data reflects the
						// settings just loaded.
						series.ReadFrom(Ini, SerieSection);
						series.Calculate();
					}

				}

				FRelatedLegends.Clear();
				Count = Ini.ReadInteger(Section, @"RelatedLegends.Count", 0);
				string LegSection;
				TRtLegend leg;
				for (int i = 0; i <= Count - 1; i ++) {
					LegSection = Section + @".RelatedLegends(" + SysUtils.IntToStr(i) + @")";
					refe = Ini.ReadString(LegSection, @"Name", @"");
					if (refe != @"") {
						leg = RtIO.GetComponentFromRef(refe) as TRtLegend;
						if (leg == null) {
							leg = new TRtLegend(RtIO.RefOwner(refe));
							leg.Name = RtIO.ComponentName(refe);
						}

						leg.ReadFrom(Ini, LegSection);
						// A legend that already has a parent keeps it, but every listed legend is
						// bound to this graph.
						if (leg.Parent == null) {
							leg.Parent = this;
						}

						leg.Graph = this;
					}

				}

				// All existing movable markers are freed before the stored ones are loaded. The
				// loop runs backward because freeing a child control removes it from Controls,
				// which would shift later indexes in a forward loop.
				for (int i = ControlCount - 1; i >= 0; --i) {
					if (get_Controls(i) is TRtMovable) {
						get_Controls(i).Free();
					}

				}

				string MarSection;
				TRtMovable mov;
				Count = Ini.ReadInteger(Section, @"Markers.Count", 0);
				for (int i = 0; i <= Count - 1; i ++) {
					MarSection = Section + @".Markers(" + SysUtils.IntToStr(i) + @")";
					refe = Ini.ReadString(MarSection, @"Type", @"");
					string markName = System.Convert.ToString(Ini.ReadString(MarSection, @"Name", @""));
					if (markName != @"") {
						mov = RtIO.GetComponentFromRef(markName) as TRtMovable;
						if (mov == null) {
							// Markers not found by reference are created by type name with this
							// graph passed in, then read from their subsection.
							mov = RtGraph2D.Units.RtGraph2D.GetTypedMarker(refe, markName, this);
						}

						mov.ReadFrom(Ini, MarSection);
					}

				}

				// Each plain setting uses the current value as its default, so a missing key
				// leaves that property unchanged.
				Visible = Ini.ReadBool(Section, @"Visible", Visible);
				// Set and enum properties are stored as integers and cast back through uint to
				// their set or enum type.
				base.Anchors = (TAnchors) (int) (uint) Ini.ReadInteger(Section, @"Anchors", (int) base.Anchors);
				Align = (TAlign) (int) (uint) Ini.ReadInteger(Section, @"Align", (int) Align);
				Top = Ini.ReadInteger(Section, @"Top", Top);
				Left = Ini.ReadInteger(Section, @"Left", Left);
				Width = Ini.ReadInteger(Section, @"Width", Width);
				Height = Ini.ReadInteger(Section, @"Height", Height);
				BorderStyle = (TBorderStyle) (int) (uint) Ini.ReadInteger(Section, @"BorderStyle", (int) BorderStyle);
				Hint = Ini.ReadString(Section, @"Hint", Hint);
				ParentShowHint = Ini.ReadBool(Section, @"ParentShowHint", ParentShowHint);
				ShowHint = Ini.ReadBool(Section, @"ShowHint", ShowHint);
				BackColor = RtGDI.ColorToARGB(Ini.ReadString(Section, @"BackColor", RtGDI.ARGBToString(FBackColor, true)));
				DataAreaColor = RtGDI.ColorToARGB(Ini.ReadString(Section, @"DataAreaColor", RtGDI.ARGBToString(FDataAreaColor, true)));
				ZeroOrigin = Ini.ReadBool(Section, @"ZeroOrigin", FZeroOrigin);
				// The primary axes are stored as component references; the default is the current
				// axis' own reference, so a missing key keeps the current axis.
				PrimaryXAxis = RtIO.GetComponentFromRef(Ini.ReadString(Section, @"PrimaryXAxis", RtIO.GetComponentRef(FPrimaryXAxis))) as TRtAxis;
				PrimaryYAxis = RtIO.GetComponentFromRef(Ini.ReadString(Section, @"PrimaryYAxis", RtIO.GetComponentRef(FPrimaryYAxis))) as TRtAxis;
				DistanceBorderAxisTop = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, @"DistanceBorderAxisTop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisTop)));
				DistanceBorderAxisBottom = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, @"DistanceBorderAxisBottom", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisBottom)));
				DistanceBorderAxisLeft = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, @"DistanceBorderAxisLeft", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisLeft)));
				DistanceBorderAxisRight = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, @"DistanceBorderAxisRight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisRight)));
				{
					AnsiString tempj0Inparam;
					// The caption is stored in encoded form. The raw INI text is turned into
					// legacy chars and decoded through DecodeFomIni before it is assigned.
					tempj0Inparam.Data = Strings.StringToLegacyChars(Ini.ReadString(Section, @"Caption", RtIO.EncodeForIni(Caption)));
					Caption = RtIO.DecodeFomIni(tempj0Inparam);
				}

				CaptionVisible = Ini.ReadBool(Section, @"Caption.Visible", FCaptionVisible);
				CaptionAlignment = (TAlignment) (int) (uint) Ini.ReadInteger(Section, @"Caption.Alignment", (int) FCaptionAlignment);
				CaptionColor = RtGDI.ColorToARGB(Ini.ReadString(Section, @"Caption.Color", RtGDI.ARGBToString(CaptionColor, false)));
				CaptionDistanceBefore = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, @"Caption.DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore)));
				CaptionDistanceAfter = (float) RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, @"Caption.DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter)));
				RtIO.FromIni(Ini, Section, @"Caption.Font", Font);
				FZoom.Auto = Ini.ReadBool(Section, @"Zoom.Auto", FZoom.Auto);
				FZoom.OptimizeSeries = Ini.ReadBool(Section, @"Zoom.OptimizeSeries", FZoom.OptimizeSeries);
				FZoom.BackOnClickBeside = Ini.ReadBool(Section, @"Zoom.BackOnClickBeside", FZoom.OptimizeSeries);
				FZoom.ResetOnDoubleClickBeside = Ini.ReadBool(Section, @"Zoom.ResetOnDoubleClickBeside", FZoom.OptimizeSeries);
				FZoom.ResetOnRightBottomLeftTopFrame = Ini.ReadBool(Section, @"Zoom.ResetOnRightBottomLeftTopFrame", FZoom.OptimizeSeries);
				FZoom.HScrollbarVisible = Ini.ReadBool(Section, @"Zoom.HScrollbarVisible", FZoom.HScrollbarVisible);
				FZoom.VScrollbarVisible = Ini.ReadBool(Section, @"Zoom.VScrollbarVisible", FZoom.VScrollbarVisible);
				FZoom.StartZoom = (TShiftState) (int) (uint) Ini.ReadInteger(Section, @"Zoom.StartZoom", (int) (uint) FZoom.StartZoom);
				FZoom.StartPanning = (TShiftState) (int) (uint) Ini.ReadInteger(Section, @"Zoom.StartPanning", (int) (uint) FZoom.StartPanning);
				RtIO.FromIni(Ini, Section, @"MajorGridHorizontal", FMajorGridHorizontal);
				RtIO.FromIni(Ini, Section, @"MajorGridVertical", FMajorGridVertical);
				RtIO.FromIni(Ini, Section, @"MinorGridHorizontal", FMinorGridHorizontal);
				RtIO.FromIni(Ini, Section, @"MinorGridVertical", FMinorGridVertical);
				RtIO.FromIni(Ini, Section, @"BackgroundGradient", FBackgroundGradient);
				RtIO.FromIni(Ini, Section, @"DataAreaGradient", FDataAreaGradient);
			}
			FLoading = false;

		}
		/// <summary>
		/// While zooming, the old focus rectangle is drawn a second time to erase it (DrawFocusRect
		/// draws by XOR), and then the rectangle for the new mouse position is drawn.
		/// </summary>
		public override void MouseMove(TShiftState Shift, int X, int Y) {
			if (FZoomDragging) {
				Canvas.DrawFocusRect(RtDrawing.OrderedRect(FDragStart.X, FDragStart.Y, FLastDrag.X, FLastDrag.Y));
				FLastDrag.X = X;
				FLastDrag.Y = Y;
				Canvas.DrawFocusRect(RtDrawing.OrderedRect(FDragStart.X, FDragStart.Y, FLastDrag.X, FLastDrag.Y));
			}

			double ax, ay, tstart, tstop;
			int dx, dy;
			// The pan offset is always measured from the MouseDown position and applied to the
			// range snapshot taken there, not to the current range, so repeated moves do not add
			// up rounding drift.
			if (FPanDragging) {
				dx = FDragStart.X - X;
				// Y is negated so that dragging the mouse down (Y grows) gives a positive dy,
				// matching a vertical axis whose values grow upward.
				dy = -(FDragStart.Y - Y);
				// The view pans when the mouse has moved on either axis. A purely horizontal or
				// purely vertical drag pans along that direction only.
				if (System.Math.Abs(dx) > 0 || System.Math.Abs(dy) > 0) {
					// The pixel offsets are scaled by the primary axes' NormalizeConst and shared
					// by all horizontal and all vertical axes. For example, dragging 10 pixels
					// right gives dx = -10; with NormalizeConst 0.5, ax = -5, so a 0..100 axis
					// becomes -5..95.
					ax = dx * FPrimaryXAxis.NormalizeConst;
					ay = dy * FPrimaryYAxis.NormalizeConst;
					// A twisted primary axis flips the shift once. Each axis flips it again if it
					// is twisted itself, so its shift is relative to the primary axis' direction.
					if (FPrimaryXAxis.Twisted) {
						ax = -ax;
					}

					if (FPrimaryYAxis.Twisted) {
						ay = -ay;
					}

					TRtAxis axis;
					double dif;
					for (int i = 0; i <= FAxes.Count - 1; i ++) {
						axis = FAxes[i] as TRtAxis;
						if (axis.Horizontal()) {
							dif = ax;
						}
						else {
							dif = ay;
						}

						if (axis.Twisted) {
							dif = -dif;
						}

						// Log axes were snapshotted as log10 values, so the shift is added in log
						// space and converted back. For example, 10..1000 is stored as 1..3; a dif
						// of 0.5 gives 10^1.5..10^3.5, which keeps the visible number of decades.
						if (axis.HasLogScaling) {
							tstart = RtMath.Exp10(FInitialStarts[i] + dif);
							tstop = RtMath.Exp10(FInitialStops[i] + dif);
						}
						else {
							tstart = FInitialStarts[i] + dif;
							tstop = FInitialStops[i] + dif;
						}

						// An axis moves only if the whole shifted range stays inside its scroll
						// bounds. Otherwise it keeps its last range while other axes may still
						// move.
						if (tstart >= axis.ScrollStart && tstop <= axis.ScrollStop) {
							axis.SetStartStop(tstart, tstop);
						}

					}

					SeriesModified();
					RepaintChildGraphs();
				}

			}

			base.MouseMove(Shift, X, Y);
		}

		/// <summary>
		/// Drags are tracked only when automatic zoom is on, and zoom or pan starts only when the
		/// shift state exactly equals the configured one. FLastDrag starts equal to FDragStart, so
		/// the first focus rectangle has zero size.
		/// </summary>
		public override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
			if (FZoom.Auto) {
				FDragStart.X = X;
				FDragStart.Y = Y;
				FLastDrag = FDragStart;
				// Start Zoom action
				if (Shift == FZoom.StartZoom) {
					FZoomDragging = true;
					Canvas.DrawFocusRect(RtDrawing.OrderedRect(FDragStart.X, FDragStart.Y, FLastDrag.X, FLastDrag.Y));
					if (mBeginZoom != null) {
						mBeginZoom(this);
					}

				}

				// Start Pan action
				if (CanZoomBack() && Shift == FZoom.StartPanning) {
					FPanDragging = true;
					FOldCursor = Cursor;
					Cursor = FZoom.PanningCursor;
					// The snapshot arrays are resized to the current axis count and filled with
					// each axis' range, as log10 for log axes, in the form MouseMove expects.
					System.Array.Resize(ref FInitialStarts, FAxes.Count);
					System.Array.Resize(ref FInitialStops, FAxes.Count);
					TRtAxis axis;
					for (int i = 0; i <= FAxes.Count - 1; i ++) {
						axis = FAxes[i] as TRtAxis;
						if (axis.HasLogScaling) {
							FInitialStarts[i] = System.Math.Log10(axis.Start);
							FInitialStops[i] = System.Math.Log10(axis.Stop);
						}
						else {
							FInitialStarts[i] = axis.Start;
							FInitialStops[i] = axis.Stop;
						}

					}

					if (mBeginPanning != null) {
						mBeginPanning(this);
					}

				}

			}

			base.MouseDown(Button, Shift, X, Y);
		}

		public override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
			if (FZoomDragging) {
				FZoomDragging = false;
				bool condition;
				// A reset is requested by a drag that starts beyond the drawing area's right and
				// bottom edges and ends beyond its left and top edges, that is, a rectangle drawn
				// from bottom-right to top-left around the whole area.
				if (FZoom.FResetOnRightBottomLeftTopFrame) {
					condition = FDragStart.X >= FDrawingArea.X + FDrawingArea.Width && FDragStart.Y >= FDrawingArea.Y + FDrawingArea.Height && FLastDrag.X <= FDrawingArea.X && FLastDrag.Y <= FDrawingArea.Y;
				}
				else {
					condition = false;
				}

				if (condition) {
					ZoomReset();
				}
				else if (System.Math.Abs(FLastDrag.X - FDragStart.X) > 4 && System.Math.Abs(FLastDrag.Y - FDragStart.Y) > 4) {
					ZoomTo(FDragStart, FLastDrag);
					if (mEndZoom != null) {
						mEndZoom(this);
					}

				}
				else {
					this.Invalidate();
				}

			}

			if (FPanDragging) {
				FPanDragging = false;
				Cursor = FOldCursor;
				TRtAxis axis;
				// At the end of a pan, each axis' current range is passed to its ZoomIn, and
				// FixChildZoomStack is then called before OnEndPanning fires.
				for (int i = 0; i <= FAxes.Count - 1; i ++) {
					axis = FAxes[i] as TRtAxis;
					axis.ZoomIn(axis.Start, axis.Stop);
				}

				FixChildZoomStack();
				if (mEndPanning != null) {
					mEndPanning(this);
				}

			}

			base.MouseUp(Button, Shift, X, Y);
		}

		public override void Click() {
			// A click goes back one zoom step only when back-on-click is enabled and there is a
			// zoom to go back from. The mouse must also have moved less than 4 pixels since
			// MouseDown and be outside the data area.
			if (FZoom.FBackOnClickBeside && CanZoomBack() && System.Math.Abs(FLastDrag.X - FDragStart.X) < 4 && System.Math.Abs(FLastDrag.Y - FDragStart.Y) < 4 && !MouseInDataArea()) {
				ZoomBack();
			}

			base.Click();
		}

		public override void DblClick() {
			// Double-clicking outside the data area resets the zoom, but only when that option is
			// on and a zoom is active.
			if (FZoom.FResetOnDoubleClickBeside && CanZoomBack() && !MouseInDataArea()) {
				ZoomReset();
			}

			base.DblClick();
		}

		/// <summary>
		/// These non-browsable properties expose runtime state flags and child controls as
		/// read-only values.
		/// </summary>
		[Browsable(false)]
		public bool Zooming {
			get {
				return FZoomDragging;
			}
		}
		[Browsable(false)]
		public bool Panning {
			get {
				return FPanDragging;
			}
		}
		[Browsable(false)]
		public TScrollBar HorizontalScrollBar {
			get {
				return FHScrollBar;
			}
		}
		[Browsable(false)]
		public TScrollBar VerticalScrollbar {
			get {
				return FVScrollbar;
			}
		}
		[Browsable(false)]
		public bool DoingImage {
			get {
				return FDoingImage;
			}
		}
		[Browsable(false)]
		public bool DoingMetafile {
			get {
				return FDoingMetafile;
			}
		}
		[Browsable(false)]
		public bool DoingPrimary {
			get {
				return FDoingPrimary;
			}
		}
		[Browsable(false)]
		public bool Loading {
			get {
				return FLoading;
			}
		}
		[Browsable(false)]
		public bool IsCoupledGraph {
			get {
				return FIsCoupledGraph;
			}
		}
		[Browsable(false)]
		public bool HasChildGraphs {
			get {
				return FHasChildGraphs;
			}
		}
		[Browsable(false)]
		public bool NeedsRecalculate {
			get {
				return FRecalculate;
			}
		}
		/// <summary>
		/// Exposes the inherited canvas publicly; the zoom code draws its focus rectangle on it.
		/// </summary>
		[Browsable(false)]
		public TCanvas Canvas {
			get {
				return base.Canvas;
			}
		}
		[Browsable(true)]
		public TRtSmoothingMode SmoothingMode {
			get {
				return FSmoothingMode;
			}

			set {
				SetSmoothingMode(value);
			}
		}

		[Browsable(true)]
		public TRtZoomSettings Zoom {
			get {
				return FZoom;
			}

			// The zoom settings object is replaced, not copied into, so the graph uses the very
			// instance assigned.
			set {
				FZoom = value;
			}
		}

		public TNotifyEvent get_OnBeginZoom() {
			return mBeginZoom;
		}

		public void set_OnBeginZoom(TNotifyEvent Value) {
			mBeginZoom = Value;
		}

		/// <summary>
		/// Each event holds a single handler. Adding one replaces any previous handler, and
		/// removing clears the slot only when the given handler is the one stored.
		/// </summary>
		public event TNotifyEvent OnBeginZoom {
			add {
				set_OnBeginZoom(value);
			}

			remove {
				if (get_OnBeginZoom() == value) {
					set_OnBeginZoom(null);
				}
			}
		}

		public TNotifyEvent get_OnEndZoom() {
			return mEndZoom;
		}

		public void set_OnEndZoom(TNotifyEvent Value) {
			mEndZoom = Value;
		}

		public event TNotifyEvent OnEndZoom {
			add {
				set_OnEndZoom(value);
			}

			remove {
				if (get_OnEndZoom() == value) {
					set_OnEndZoom(null);
				}
			}
		}

		public TNotifyEvent get_OnBeginPanning() {
			return mBeginPanning;
		}

		public void set_OnBeginPanning(TNotifyEvent Value) {
			mBeginPanning = Value;
		}

		public event TNotifyEvent OnBeginPanning {
			add {
				set_OnBeginPanning(value);
			}

			remove {
				if (get_OnBeginPanning() == value) {
					set_OnBeginPanning(null);
				}
			}
		}

		public TNotifyEvent get_OnEndPanning() {
			return mEndPanning;
		}

		public void set_OnEndPanning(TNotifyEvent Value) {
			mEndPanning = Value;
		}

		public event TNotifyEvent OnEndPanning {
			add {
				set_OnEndPanning(value);
			}

			remove {
				if (get_OnEndPanning() == value) {
					set_OnEndPanning(null);
				}
			}
		}

		/// <summary>
		/// The caption is read and written through GetCaption and SetCaption, and ReadFrom stores
		/// and reads it in INI-encoded form.
		/// </summary>
		[Browsable(true), TRtRichCaption]
		public string Caption {
			[return:TRtRichCaption]
			get {
				return GetCaption();
			}

			[param:TRtRichCaption]
			set {
				SetCaption(value);
			}
		}

		[Browsable(true)]
		public TAlignment CaptionAlignment {
			get {
				return FCaptionAlignment;
			}

			set {
				SetCaptionAlignment(value);
			}
		}

		[Browsable(true), TRtColor]
		public int CaptionColor {
			[return:TRtColor]
			get {
				return GetCaptionColor();
			}

			[param:TRtColor]
			set {
				SetCaptionColor(value);
			}
		}

		[Browsable(true)]
		public float CaptionDistanceAfter {
			get {
				return FCaptionDistanceAfter;
			}

			set {
				SetCaptionDistanceAfter(value);
			}
		}

		[Browsable(true)]
		public float CaptionDistanceBefore {
			get {
				return FCaptionDistanceBefore;
			}

			set {
				SetCaptionDistanceBefore(value);
			}
		}

		public TRtFont CaptionFont {
			get {
				return GetCaptionFont();
			}

			set {
				SetCaptionFont(value);
			}
		}

		/// <summary>
		/// Whether the caption font is stored is decided by GetStoreFont.
		/// </summary>
		public bool stored_CaptionFont() {
			return GetStoreFont();
		}

		[Browsable(true)]
		public bool CaptionVisible {
			get {
				return FCaptionVisible;
			}

			set {
				SetCaptionVisible(value);
			}
		}

		/// <summary>
		/// Colors are int ARGB values; ReadFrom reads them as strings and converts them with
		/// ColorToARGB.
		/// </summary>
		[Browsable(true), TRtColor]
		public int BackColor {
			[return:TRtColor]
			get {
				return FBackColor;
			}

			[param:TRtColor]
			set {
				SetBackColor(value);
			}
		}

		[Browsable(true), TRtColor]
		public int DataAreaColor {
			[return:TRtColor]
			get {
				return FDataAreaColor;
			}

			[param:TRtColor]
			set {
				SetDataAreaColor(value);
			}
		}
	}

}
