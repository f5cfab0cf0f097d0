/*
 * Saves the graph's settings to an INI section and restores them, and handles mouse-down and
 * mouse-move for rubber-band zooming and drag panning. WriteTo writes a count followed by indexed
 * subsections, such as Section + ".Axes(0)", for vectors, named axes, related series, legends and
 * markers, and then flat keys for layout, colours, caption, zoom options, grids and gradients.
 * ReadFrom reads the same groups in the same order, reusing components found by reference name and
 * creating the rest. MouseDown records the drag start and, depending on the shift state, starts a
 * focus-rectangle zoom or takes a snapshot of every axis range. MouseMove then redraws the
 * rectangle or shifts each axis from that snapshot, using the FZoomDragging and FPanDragging flags
 * shared by both handlers.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtAxis;
using RtDrawing;
using RtGDI;
using RtGraph2D;
using RtIO;
using RtLegend;
using RtMarkers;
using RtMath;
using RtSeries;
using RtStringFunctions;
using RtStyles;
using RtVectors;

namespace RtGraph2D
{
	public partial class TRtGraph2D : TCustomPanel
	{
		/// <summary>
		/// This method is called form PASCAL and RTTI can not be used. 
		/// All data members which are not accessible from PASCAL are written to Ini.
		/// </summary>
		/// <param name="Ini">The ini.</param>
		/// <param name="Section">The section.</param>
		/// <param name="IncludeValues">if set to <c>true</c> [include values].</param>
		public void WriteTo(TCustomIniFile Ini, string Section, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeValues)
		{
			// The graph's own component reference is stored under Name, built by GetComponentRef.
			Ini.WriteString(Section, "Name", RtIO.Units.RtIO.GetComponentRef(this));
			int index;
			int count;
			TList vectors;
			int last;
			// Vector data is written only when IncludeValues is true. ReadFrom treats a positive
			// Vectors.Count as "vectors loaded" and passes that flag to each axis it reads.
			if (IncludeValues)
			{
				// The list returned here is freed in the finally block, so this method owns the
				// TList. Freeing a TList does not free the vectors it points to.
				vectors = GetVectorsList();
				try
				{
					Ini.WriteInteger(Section, "Vectors.Count", vectors.Count);
					// Every loop in this file follows this pattern. Set last = Count - 1, skip the
					// loop when it is below 0, then bump last so the do-while runs exactly Count
					// times. For example, Count 3 gives last 2, which becomes 3, and index takes
					// the values 0, 1 and 2. Count 0 runs nothing.
					last = vectors.Count - 1;
					index = 0;
					if (last >= index)
					{
						last++;
						// Vectors are numbered by their position in the list. Unlike the groups
						// below, no entry is filtered out.
						do
						{
							((TRtDoubleVector)vectors.get_Items(index)).WriteTo(Ini, Section + ".Vectors(" + SysUtils.IntToStr(index) + ")");
							index++;
						}
						while (index != last);
					}
				}
				finally
				{
					vectors.Free();
				}
			}
			// Axes are handled in two passes over Controls that use the same filter: a TRtAxis
			// with a non-empty Name. The first pass only counts and writes Axes.Count. The second
			// writes each match under a dense index. For example, Controls [axisA, unnamed axis,
			// panel, axisB] give Axes.Count 2, Axes(0)=axisA and Axes(1)=axisB. Both conditions
			// must stay identical, or the stored count will not match the subsections.
			count = 0;
			last = base.ControlCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (base.get_Controls(index) is TRtAxis && !string.IsNullOrEmpty(base.get_Controls(index).Name))
					{
						count++;
					}
					index++;
				}
				while (index != last);
			}
			Ini.WriteInteger(Section, "Axes.Count", count);
			// The second pass numbers subsections with count, not with the control index, so
			// skipped controls leave no gaps.
			count = 0;
			last = base.ControlCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (base.get_Controls(index) is TRtAxis && !string.IsNullOrEmpty(base.get_Controls(index).Name))
					{
						((TRtAxis)base.get_Controls(index)).WriteTo(Ini, Section + ".Axes(" + SysUtils.IntToStr(count) + ")");
						count++;
					}
					index++;
				}
				while (index != last);
			}
			// Related series use the same count-then-write scheme over FRelatedSeries, skipping
			// unnamed items. Every item is cast to TRtSeries.
			count = 0;
			last = FRelatedSeries.Count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (!string.IsNullOrEmpty(((TRtSeries)FRelatedSeries.get_Items(index)).Name))
					{
						count++;
					}
					index++;
				}
				while (index != last);
			}
			Ini.WriteInteger(Section, "RelatedSeries.Count", count);
			count = 0;
			last = FRelatedSeries.Count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (!string.IsNullOrEmpty(((TRtSeries)FRelatedSeries.get_Items(index)).Name))
					{
						((TRtSeries)FRelatedSeries.get_Items(index)).WriteTo(Ini, Section + ".RelatedSeries(" + SysUtils.IntToStr(count) + ")");
						count++;
					}
					index++;
				}
				while (index != last);
			}
			// Related legends follow the same two-pass scheme, with every item of FRelatedLegends
			// cast to TRtLegend.
			count = 0;
			last = FRelatedLegends.Count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (!string.IsNullOrEmpty(((TRtLegend)FRelatedLegends.get_Items(index)).Name))
					{
						count++;
					}
					index++;
				}
				while (index != last);
			}
			Ini.WriteInteger(Section, "RelatedLegends.Count", count);
			count = 0;
			last = FRelatedLegends.Count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (!string.IsNullOrEmpty(((TRtLegend)FRelatedLegends.get_Items(index)).Name))
					{
						((TRtLegend)FRelatedLegends.get_Items(index)).WriteTo(Ini, Section + ".RelatedLegends(" + SysUtils.IntToStr(count) + ")");
						count++;
					}
					index++;
				}
				while (index != last);
			}
			// Any child control that is a TRtMovable, subclasses included, is written as a marker
			// when it has a Name.
			count = 0;
			last = base.ControlCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (base.get_Controls(index) is TRtMovable && !string.IsNullOrEmpty(base.get_Controls(index).Name))
					{
						count++;
					}
					index++;
				}
				while (index != last);
			}
			Ini.WriteInteger(Section, "Markers.Count", count);
			count = 0;
			last = base.ControlCount - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					if (base.get_Controls(index) is TRtMovable && !string.IsNullOrEmpty(base.get_Controls(index).Name))
					{
						((TRtMovable)base.get_Controls(index)).WriteTo(Ini, Section + ".Markers(" + SysUtils.IntToStr(count) + ")");
						count++;
					}
					index++;
				}
				while (index != last);
			}
			Ini.WriteBool(Section, "Visible", base.Visible);
			// The Anchors set is stored as an int, while Align and BorderStyle are stored as byte
			// ordinals. ReadFrom narrows all three through byte when converting back.
			Ini.WriteInteger(Section, "Anchors", (int)base.Anchors);
			Ini.WriteInteger(Section, "Align", (byte)Align);
			Ini.WriteInteger(Section, "Top", base.Top);
			Ini.WriteInteger(Section, "Left", base.Left);
			Ini.WriteInteger(Section, "Width", base.Width);
			Ini.WriteInteger(Section, "Height", base.Height);
			Ini.WriteInteger(Section, "BorderStyle", (byte)BorderStyle);
			Ini.WriteString(Section, "Hint", this.Hint);
			Ini.WriteBool(Section, "ParentShowHint", ParentShowHint);
			Ini.WriteBool(Section, "ShowHint", ((TControl)this).ShowHint);
			// Colours are stored as strings from ARGBToString. ReadFrom turns them back with
			// ColorToARGB.
			Ini.WriteString(Section, "BackColor", RtGDI.Units.RtGDI.ARGBToString(FBackColor, true));
			Ini.WriteString(Section, "DataAreaColor", RtGDI.Units.RtGDI.ARGBToString(FDataAreaColor, true));
			Ini.WriteBool(Section, "ZeroOrigin", FZeroOrigin);
			Ini.WriteString(Section, "PrimaryXAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryXAxis));
			Ini.WriteString(Section, "PrimaryYAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryYAxis));
			// The margins are stored as text by DoubleToStr. ReadFrom parses them with
			// DoubleFromStr and rejects results that turn into infinity or NaN as a float.
			Ini.WriteString(Section, "DistanceBorderAxisTop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisTop));
			Ini.WriteString(Section, "DistanceBorderAxisBottom", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisBottom));
			Ini.WriteString(Section, "DistanceBorderAxisLeft", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisLeft));
			Ini.WriteString(Section, "DistanceBorderAxisRight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisRight));
			// The caption is passed through EncodeForIni before storing. ReadFrom reverses this
			// with DecodeFomIni.
			Ini.WriteString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(Caption));
			Ini.WriteBool(Section, "Caption.Visible", FCaptionVisible);
			Ini.WriteInteger(Section, "Caption.Alignment", (byte)FCaptionAlignment);
			Ini.WriteString(Section, "Caption.Color", RtGDI.Units.RtGDI.ARGBToString(CaptionColor, false));
			Ini.WriteString(Section, "Caption.DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore));
			Ini.WriteString(Section, "Caption.DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter));
			// The key is named Caption.Font, but the value saved is the control's Font property.
			RtIO.Units.RtIO.ToIni(Ini, Section, "Caption.Font", Font);
			Ini.WriteBool(Section, "Zoom.Auto", FZoom.Auto);
			Ini.WriteInteger(Section, "Zoom.BufferType", (byte)FZoom.BufferType);
			Ini.WriteBool(Section, "Zoom.OptimizeSeries", FZoom.OptimizeSeries);
			Ini.WriteBool(Section, "Zoom.BackOnClickBeside", FZoom.BackOnClickBeside);
			Ini.WriteBool(Section, "Zoom.ResetOnDoubleClickBeside", FZoom.ResetOnDoubleClickBeside);
			Ini.WriteBool(Section, "Zoom.ResetOnRightBottomLeftTopFrame", FZoom.ResetOnRightBottomLeftTopFrame);
			Ini.WriteBool(Section, "Zoom.HScrollbarVisible", FZoom.HScrollbarVisible);
			Ini.WriteBool(Section, "Zoom.VScrollbarVisible", FZoom.VScrollbarVisible);
			// The shift states that start zooming and panning are stored as ints. MouseDown
			// compares Shift against them for an exact match.
			Ini.WriteInteger(Section, "Zoom.StartZoom", (int)FZoom.StartZoom);
			Ini.WriteInteger(Section, "Zoom.StartPanning", (int)FZoom.StartPanning);
			// Grid and gradient objects are serialized by RtIO's ToIni under their own key
			// prefixes. FromIni at the end of ReadFrom reads them back.
			RtIO.Units.RtIO.ToIni(Ini, Section, "MajorGridHorizontal", FMajorGridHorizontal);
			RtIO.Units.RtIO.ToIni(Ini, Section, "MajorGridVertical", FMajorGridVertical);
			RtIO.Units.RtIO.ToIni(Ini, Section, "MinorGridHorizontal", FMinorGridHorizontal);
			RtIO.Units.RtIO.ToIni(Ini, Section, "MinorGridVertical", FMinorGridVertical);
			RtIO.Units.RtIO.ToIni(Ini, Section, "BackgroundGradient", FBackgroundGradient);
			RtIO.Units.RtIO.ToIni(Ini, Section, "DataAreaGradient", FDataAreaGradient);
		}

		/// <summary>
		/// This method is called form PASCAL and RTTI can not be used. 
		/// All data members which are not accessible from PASCAL are read from Ini.
		/// </summary>
		/// <param name="Ini">The ini.</param>
		/// <param name="Section">The section.</param>
		public void ReadFrom(TCustomIniFile Ini, string Section)
		{
			// FLoading stays true while the settings are applied. It is not reset if an exception
			// is thrown partway through, for example by the overflow checks below.
			FLoading = true;
			int index;
			int last;
			string section;
			string name;
			string typeName;
			object component;
			// vectorsLoaded becomes true only when Vectors.Count is positive, which happens only
			// if WriteTo ran with IncludeValues. Each axis.ReadFrom below receives this flag.
			bool vectorsLoaded = false;
			int count = Ini.ReadInteger(Section, "Vectors.Count", 0);
			if (count > 0)
			{
				vectorsLoaded = true;
				last = count - 1;
				index = 0;
				if (last >= index)
				{
					last++;
					do
					{
						// Vector subsections are addressed by position 0..count-1, matching the
						// numbering in WriteTo.
						section = Section + ".Vectors(" + SysUtils.IntToStr(index) + ")";
						name = Ini.ReadString(section, "Name", "");
						// An entry with an empty Name is skipped, but index still advances, so
						// later entries keep their numbers.
						if (!string.IsNullOrEmpty(name))
						{
							component = RtIO.Units.RtIO.GetComponentFromRef(name);
							TRtDoubleVector vector;
							// A component found by reference is reused if it already has the right
							// type. Otherwise a new vector is created, owned by RefOwner(name) and
							// named ComponentName(name).
							if (!(component is TRtDoubleVector))
							{
								vector = new TRtDoubleVector(RtIO.Units.RtIO.RefOwner(name));
								vector.Name = RtIO.Units.RtIO.ComponentName(name);
							}
							else
							{
								vector = (TRtDoubleVector)component;
							}
							vector.ReadFrom(Ini, section);
						}
						index++;
					}
					while (index != last);
				}
			}
			count = Ini.ReadInteger(Section, "Axes.Count", 0);
			last = count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					section = Section + ".Axes(" + SysUtils.IntToStr(index) + ")";
					name = Ini.ReadString(section, "Name", "");
					if (!string.IsNullOrEmpty(name))
					{
						component = RtIO.Units.RtIO.GetComponentFromRef(name);
						TRtAxis axis;
						if (!(component is TRtAxis))
						{
							axis = new TRtAxis(RtIO.Units.RtIO.RefOwner(name));
							axis.Name = RtIO.Units.RtIO.ComponentName(name);
							// A newly created axis is parented to this graph, which makes it a
							// child control. WriteTo finds axes by scanning Controls.
							axis.Parent = this;
						}
						else
						{
							axis = (TRtAxis)component;
						}
						// Each axis receives vectorsLoaded as its third argument.
						axis.ReadFrom(Ini, section, vectorsLoaded);
					}
					index++;
				}
				while (index != last);
			}
			// The list is cleared first, so afterwards it holds exactly the named series read from
			// the file, in file order.
			FRelatedSeries.Clear();
			count = Ini.ReadInteger(Section, "RelatedSeries.Count", 0);
			last = count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					section = Section + ".RelatedSeries(" + SysUtils.IntToStr(index) + ")";
					typeName = Ini.ReadString(section, "Type", "");
					name = Ini.ReadString(section, "Name", "");
					if (!string.IsNullOrEmpty(name))
					{
						component = RtIO.Units.RtIO.GetComponentFromRef(name);
						TRtSeries series = component as TRtSeries;
						// When the existing series' class name differs from the stored Type
						// string, that series is freed. FreeAndNil sets freed to null, so series
						// becomes null and the branch below rebuilds it through GetTypedSeries.
						if (series != null && series.GetType().Name != typeName)
						{
							object freed = series;
							SysUtils.FreeAndNil(ref freed);
							series = freed as TRtSeries;
						}
						if (series == null)
						{
							series = RtGraph2D.Units.RtGraph2D.GetTypedSeries(typeName, name);
						}
						// The series is added to the list before its settings are read. Calculate
						// runs only after ReadFrom has applied them.
						FRelatedSeries.Add(series);
						series.ReadFrom(Ini, section);
						series.Calculate();
					}
					index++;
				}
				while (index != last);
			}
			// Legends are cleared and reloaded the same way. A reused legend keeps any Parent it
			// already has, and every loaded legend gets Graph set to this graph.
			FRelatedLegends.Clear();
			count = Ini.ReadInteger(Section, "RelatedLegends.Count", 0);
			last = count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					section = Section + ".RelatedLegends(" + SysUtils.IntToStr(index) + ")";
					name = Ini.ReadString(section, "Name", "");
					if (!string.IsNullOrEmpty(name))
					{
						component = RtIO.Units.RtIO.GetComponentFromRef(name);
						TRtLegend legend;
						if (!(component is TRtLegend))
						{
							legend = new TRtLegend(RtIO.Units.RtIO.RefOwner(name));
							legend.Name = RtIO.Units.RtIO.ComponentName(name);
						}
						else
						{
							legend = (TRtLegend)component;
						}
						legend.ReadFrom(Ini, section);
						if (legend.Parent == null)
						{
							legend.Parent = this;
						}
						legend.Graph = this;
					}
					index++;
				}
				while (index != last);
			}
			// All marker controls are freed before the markers are read. The loop runs from the
			// last index down to 0 because freeing a control removes it from Controls. For
			// example, with 3 controls it visits indices 2, 1 and 0, so none is skipped as the
			// list shrinks.
			index = base.ControlCount - 1;
			if (index >= 0)
			{
				do
				{
					if (base.get_Controls(index) is TRtMovable)
					{
						base.get_Controls(index).Free();
					}
					index--;
				}
				while (index != -1);
			}
			// The markers freed above no longer exist, so a reference below resolves to a
			// TRtMovable only if it is held outside this graph's controls. All others are built by
			// GetTypedMarker, which is given the stored Type, the name and this graph.
			count = Ini.ReadInteger(Section, "Markers.Count", 0);
			last = count - 1;
			index = 0;
			if (last >= index)
			{
				last++;
				do
				{
					section = Section + ".Markers(" + SysUtils.IntToStr(index) + ")";
					typeName = Ini.ReadString(section, "Type", "");
					name = Ini.ReadString(section, "Name", "");
					if (!string.IsNullOrEmpty(name))
					{
						component = RtIO.Units.RtIO.GetComponentFromRef(name);
						TRtMovable marker;
						if (!(component is TRtMovable))
						{
							marker = RtGraph2D.Units.RtGraph2D.GetTypedMarker(typeName, name, this);
						}
						else
						{
							marker = (TRtMovable)component;
						}
						marker.ReadFrom(Ini, section);
					}
					index++;
				}
				while (index != last);
			}
			// Each flat key is read with the current value as its default, so a missing key leaves
			// that property unchanged.
			base.Visible = Ini.ReadBool(Section, "Visible", base.Visible);
			// The stored int is narrowed to byte before the cast, so only its low 8 bits reach the
			// enum or set.
			base.Anchors = (TAnchors)(byte)Ini.ReadInteger(Section, "Anchors", (int)base.Anchors);
			Align = (TAlign)(byte)Ini.ReadInteger(Section, "Align", (byte)Align);
			base.Top = Ini.ReadInteger(Section, "Top", base.Top);
			base.Left = Ini.ReadInteger(Section, "Left", base.Left);
			base.Width = Ini.ReadInteger(Section, "Width", base.Width);
			base.Height = Ini.ReadInteger(Section, "Height", base.Height);
			BorderStyle = (TBorderStyle)(byte)Ini.ReadInteger(Section, "BorderStyle", (byte)BorderStyle);
			this.Hint = Ini.ReadString(Section, "Hint", this.Hint);
			ParentShowHint = Ini.ReadBool(Section, "ParentShowHint", ParentShowHint);
			((TControl)this).ShowHint = Ini.ReadBool(Section, "ShowHint", ((TControl)this).ShowHint);
			BackColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "BackColor", RtGDI.Units.RtGDI.ARGBToString(FBackColor, true)));
			DataAreaColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "DataAreaColor", RtGDI.Units.RtGDI.ARGBToString(FDataAreaColor, true)));
			ZeroOrigin = Ini.ReadBool(Section, "ZeroOrigin", FZeroOrigin);
			// The primary axes are resolved after the axes section, so a reference can point to an
			// axis created above. The "as" cast yields null when the reference names something
			// that is not an axis.
			PrimaryXAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "PrimaryXAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryXAxis))) as TRtAxis;
			PrimaryYAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "PrimaryYAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryYAxis))) as TRtAxis;
			// The text is parsed as a double and then narrowed to float. For example, "1e40"
			// exceeds the float range, becomes infinity and throws OverflowException, and none of
			// the settings below are applied.
			float value = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DistanceBorderAxisTop", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisTop)));
			if (float.IsInfinity(value) || float.IsNaN(value))
			{
				throw new System.OverflowException();
			}
			DistanceBorderAxisTop = value;
			value = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DistanceBorderAxisBottom", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisBottom)));
			if (float.IsInfinity(value) || float.IsNaN(value))
			{
				throw new System.OverflowException();
			}
			DistanceBorderAxisBottom = value;
			value = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DistanceBorderAxisLeft", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisLeft)));
			if (float.IsInfinity(value) || float.IsNaN(value))
			{
				throw new System.OverflowException();
			}
			DistanceBorderAxisLeft = value;
			value = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "DistanceBorderAxisRight", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisRight)));
			if (float.IsInfinity(value) || float.IsNaN(value))
			{
				throw new System.OverflowException();
			}
			DistanceBorderAxisRight = value;
			// The value read is wrapped in AnsiString and decoded by DecodeFomIni. This reverses
			// the EncodeForIni applied in WriteTo.
			Caption = RtIO.Units.RtIO.DecodeFomIni(new AnsiString(Ini.ReadString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(Caption))));
			CaptionVisible = Ini.ReadBool(Section, "Caption.Visible", FCaptionVisible);
			CaptionAlignment = (TAlignment)(byte)Ini.ReadInteger(Section, "Caption.Alignment", (byte)FCaptionAlignment);
			CaptionColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "Caption.Color", RtGDI.Units.RtGDI.ARGBToString(CaptionColor, false)));
			value = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Caption.DistanceBefore", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore)));
			if (float.IsInfinity(value) || float.IsNaN(value))
			{
				throw new System.OverflowException();
			}
			CaptionDistanceBefore = value;
			value = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Caption.DistanceAfter", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter)));
			if (float.IsInfinity(value) || float.IsNaN(value))
			{
				throw new System.OverflowException();
			}
			CaptionDistanceAfter = value;
			// The font is restored into the control's Font property, matching WriteTo.
			RtIO.Units.RtIO.FromIni(Ini, Section, "Caption.Font", Font);
			FZoom.Auto = Ini.ReadBool(Section, "Zoom.Auto", FZoom.Auto);
			FZoom.BufferType = (TRtZoomBufferType)(byte)Ini.ReadInteger(Section, "Zoom.BufferType", (byte)FZoom.BufferType);
			FZoom.OptimizeSeries = Ini.ReadBool(Section, "Zoom.OptimizeSeries", FZoom.OptimizeSeries);
			FZoom.BackOnClickBeside = Ini.ReadBool(Section, "Zoom.BackOnClickBeside", FZoom.BackOnClickBeside);
			FZoom.ResetOnDoubleClickBeside = Ini.ReadBool(Section, "Zoom.ResetOnDoubleClickBeside", FZoom.ResetOnDoubleClickBeside);
			FZoom.ResetOnRightBottomLeftTopFrame = Ini.ReadBool(Section, "Zoom.ResetOnRightBottomLeftTopFrame", FZoom.ResetOnRightBottomLeftTopFrame);
			FZoom.HScrollbarVisible = Ini.ReadBool(Section, "Zoom.HScrollbarVisible", FZoom.HScrollbarVisible);
			FZoom.VScrollbarVisible = Ini.ReadBool(Section, "Zoom.VScrollbarVisible", FZoom.VScrollbarVisible);
			// The zoom and panning shift states go through byte, like the other enum values.
			FZoom.StartZoom = (TShiftState)(byte)Ini.ReadInteger(Section, "Zoom.StartZoom", (int)FZoom.StartZoom);
			FZoom.StartPanning = (TShiftState)(byte)Ini.ReadInteger(Section, "Zoom.StartPanning", (int)FZoom.StartPanning);
			RtIO.Units.RtIO.FromIni(Ini, Section, "MajorGridHorizontal", FMajorGridHorizontal);
			RtIO.Units.RtIO.FromIni(Ini, Section, "MajorGridVertical", FMajorGridVertical);
			RtIO.Units.RtIO.FromIni(Ini, Section, "MinorGridHorizontal", FMinorGridHorizontal);
			RtIO.Units.RtIO.FromIni(Ini, Section, "MinorGridVertical", FMinorGridVertical);
			RtIO.Units.RtIO.FromIni(Ini, Section, "BackgroundGradient", FBackgroundGradient);
			RtIO.Units.RtIO.FromIni(Ini, Section, "DataAreaGradient", FDataAreaGradient);
			// This line is reached only after every setting above has been applied without an
			// exception.
			FLoading = false;
		}

		/// <summary>
		/// Mouses the move event function.
		/// Implements conditions whether to drag the mouse pointer.
		/// </summary>
		/// <param name="Shift">The state of various internal keys</param>
		/// <param name="X">The pixel location of the cursor horizontal</param>
		/// <param name="Y">The pixel location of the cursor vertical</param>
		public override void MouseMove(TShiftState Shift, int X, int Y)
		{
			// During a zoom drag, the previous rectangle is drawn again to erase it, because
			// DrawFocusRect inverts pixels. Then the end point moves and the new rectangle is
			// drawn.
			if (FZoomDragging)
			{
				Canvas.DrawFocusRect(RtDrawing.Units.RtDrawing.OrderedRect(FDragStart.X, FDragStart.Y, FLastDrag.X, FLastDrag.Y));
				FLastDrag.X = X;
				FLastDrag.Y = Y;
				Canvas.DrawFocusRect(RtDrawing.Units.RtDrawing.OrderedRect(FDragStart.X, FDragStart.Y, FLastDrag.X, FLastDrag.Y));
			}
			if (FPanDragging)
			{
				// Offsets are measured from the drag start, not from the previous move. For
				// example, dragging from (100,50) to (110,40) gives deltaX = 100 - 110 = -10 and
				// deltaY = 40 - 50 = -10.
				int deltaX = FDragStart.X - X;
				int deltaY = -(FDragStart.Y - Y);
				// Panning is applied when the mouse has moved on at least one axis; a purely
				// horizontal or purely vertical move shifts only the axes of that direction.
				if (System.Math.Abs(deltaX) > 0 || System.Math.Abs(deltaY) > 0)
				{
					// Pixel deltas are converted to axis units with the primary axes'
					// NormalizeConst, and a twisted primary axis flips the sign. Each axis then
					// applies its own Twisted flag as well.
					double offsetX = deltaX * FPrimaryXAxis.NormalizeConst;
					double offsetY = deltaY * FPrimaryYAxis.NormalizeConst;
					if (FPrimaryXAxis.Twisted)
					{
						offsetX = -offsetX;
					}
					if (FPrimaryYAxis.Twisted)
					{
						offsetY = -offsetY;
					}
					// Axis i uses snapshot slot i from MouseDown. This depends on FAxes keeping
					// the same order and count as when FInitialStarts and FInitialStops were
					// sized.
					int last = FAxes.Count - 1;
					int i = 0;
					if (last >= i)
					{
						last++;
						do
						{
							TRtAxis axis = (TRtAxis)FAxes.get_Items(i);
							double offset;
							if (axis.Horizontal)
							{
								offset = offsetX;
							}
							else
							{
								offset = offsetY;
							}
							if (axis.Twisted)
							{
								offset = -offset;
							}
							double start;
							double stop;
							// For log axes the snapshot holds log10 values, so the offset is
							// applied in decades. For example, Start 10 and Stop 1000 are stored
							// as 1 and 3; an offset of 0.5 gives 10^1.5 ≈ 31.6 and 10^3.5 ≈ 3162.
							if (axis.HasLogScaling)
							{
								start = RtMath.Units.RtMath.Exp10(FInitialStarts[i] + offset);
								stop = RtMath.Units.RtMath.Exp10(FInitialStops[i] + offset);
							}
							else
							{
								start = FInitialStarts[i] + offset;
								stop = FInitialStops[i] + offset;
							}
							// The new range is applied only if it lies within
							// ScrollStart..ScrollStop. Otherwise the axis keeps the range it had
							// after the previous move.
							if (start >= axis.ScrollStart && stop <= axis.ScrollStop)
							{
								axis.SetStartStop(start, stop);
							}
							i++;
						}
						while (i != last);
					}
					// These refresh calls run after every nonzero move, even when no axis range
					// changed.
					SeriesModified();
					RepaintChildGraphs();
				}
			}
			// The inherited handler always runs, whether or not a drag is active.
			base.MouseMove(Shift, X, Y);
		}

		/// <summary>
		/// Mouses the down event function.
		/// Implements conditions whether the graph should be zoomed or dragged.
		/// </summary>
		/// <param name="Button">The pressed mouse button TMouseButton</param>
		/// <param name="Shift">The state of various internal keys</param>
		/// <param name="X">The pixel location of the cursor horizontal</param>
		/// <param name="Y">The pixel location of the cursor vertical</param>
		public override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// Without FZoom.Auto no drag starts and no snapshot is taken, but the inherited
			// handler still runs.
			if (FZoom.Auto)
			{
				FDragStart.X = X;
				FDragStart.Y = Y;
				// FLastDrag equals the start point, so the first focus rectangle has zero size.
				// The next MouseMove redraws that same rectangle to erase it.
				FLastDrag = FDragStart;
				// Shift must equal StartZoom exactly, so extra held keys or buttons prevent
				// zooming. If StartZoom and StartPanning are equal and CanZoomBack is true, both
				// drags start together.
				if (Shift == FZoom.StartZoom)
				{
					FZoomDragging = true;
					Canvas.DrawFocusRect(RtDrawing.Units.RtDrawing.OrderedRect(FDragStart.X, FDragStart.Y, FLastDrag.X, FLastDrag.Y));
					if (mBeginZoom != null)
					{
						mBeginZoom(this);
					}
				}
				if (CanZoomBack && Shift == FZoom.StartPanning)
				{
					FPanDragging = true;
					// The current cursor is kept in FOldCursor before the panning cursor from
					// FZoom replaces it.
					FOldCursor = base.Cursor;
					base.Cursor = FZoom.PanningCursor;
					// Both arrays are resized to one slot per axis, in the FAxes order that
					// MouseMove indexes.
					System.Array.Resize(ref FInitialStarts, FAxes.Count);
					System.Array.Resize(ref FInitialStops, FAxes.Count);
					int last = FAxes.Count - 1;
					int i = 0;
					if (last >= i)
					{
						last++;
						do
						{
							TRtAxis axis = (TRtAxis)FAxes.get_Items(i);
							// Log axes store log10 of Start and Stop, so MouseMove can add offsets
							// in decades and convert back with Exp10.
							if (axis.HasLogScaling)
							{
								FInitialStarts[i] = Math.Log10(axis.Start);
								FInitialStops[i] = Math.Log10(axis.Stop);
							}
							else
							{
								FInitialStarts[i] = axis.Start;
								FInitialStops[i] = axis.Stop;
							}
							i++;
						}
						while (i != last);
					}
					// The BeginPanning event fires only after the snapshot is complete.
					if (mBeginPanning != null)
					{
						mBeginPanning(this);
					}
				}
			}
			base.MouseDown(Button, Shift, X, Y);
		}
	}
}
