/*
 * Restores the graph panel's whole setup from an XML node tree, writes the same kind of setup to a
 * section of an INI file, and saves every data vector's state onto the undo stack as one group.
 * ReadFrom works through named child nodes in a fixed order: an optional Vectors block, then Axes,
 * RelatedSeries, RelatedLegends and Markers, then the panel's own Properties, Caption, Zoom and
 * Grid settings. Each component is looked up by its reference name and created only when that
 * lookup fails. WriteTo first counts the named axes, series, legends and markers, then writes each
 * one to a numbered subsection. All three methods read or change the shared FRelatedSeries and
 * FRelatedLegends lists and the panel's child controls.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
namespace RtGraph2D
{
public partial class TRtGraph2D : Borland.Vcl.TCustomPanel
{
// TRtGraph2D

    #region TRtGraph2D.ReadFrom(TXMLNode);
    public void ReadFrom (Borland.Vcl.IXMLNode Node)
        {
            int i = 0;
            Borland.Vcl.IXMLNode Child = default(Borland.Vcl.IXMLNode);
            RtLegend.TRtLegend Legend = default(RtLegend.TRtLegend);
            Borland.Vcl.IXMLNode AxisNode = default(Borland.Vcl.IXMLNode);
            string CompName = default(string);
            string CompClass = default(string);
            RtVectors.TRtDoubleVector Vect = default(RtVectors.TRtDoubleVector);
            RtAxis.TRtAxis Axis = default(RtAxis.TRtAxis);
            RtSeries.TRtSeries Series = default(RtSeries.TRtSeries);
            RtMarkers.TRtMovable Marker = default(RtMarkers.TRtMovable);
            // Stays false unless the first child node is Vectors; each axis gets this flag, so it
            // knows whether a Vectors section came with it.
            bool ComponentsNamed = false;
            // FLoading and the BeginUpdate count are set here and reset in the finally block at the
            // end of this method, so a failing read still ends the update.
            FLoading = true;
            BeginUpdate();
            try
            {
            // The Vectors block is found only when it is the very first child node, and the name
            // must match exactly because CompareStr is case-sensitive and returns 0 only on
            // equality.
            if ((Borland.Delphi.Units.System.CompareStr(Convert.ToString(Node.GetChildNodes().GetNode((System.Int32)0).GetNodeName()), "Vectors")) == 0)
            {
                ComponentsNamed = true;
                Child = Node.GetChildNodes().GetNode((System.Int32)0);
                // The upper bound is count minus one, so a node with no children gives -1 and the
                // loop body never runs; every later loop in this method uses the same pattern.
                int stop0 = (Child.GetChildNodes().GetCount()) - 1;
                for (i = 0; i <= stop0; ++i)
                {
                    AxisNode = Child.GetChildNodes().GetNode((System.Int32)i);
                    CompName = Convert.ToString(AxisNode.GetAttribute("Name"));
                    // An entry with an empty Name attribute is skipped completely, so no component
                    // is looked up or created for it.
                    if ((Borland.Delphi.Units.System.CompareStr(CompName, "")) != 0)
                    {
                        // The reference may resolve to a component of another type; the as cast
                        // then yields null and the code below creates a new vector.
                        Vect = RtIO.Units.RtIO.GetComponentFromRef(CompName) as RtVectors.TRtDoubleVector;
                        if (Vect == null)
                        {
                            // The owner and the component name both come from the same reference
                            // string, through RefOwner and ComponentName.
                            Vect = new RtVectors.TRtDoubleVector(RtIO.Units.RtIO.RefOwner(CompName));
                            Vect.Name = RtIO.Units.RtIO.ComponentName(CompName);
                        }
                        Vect.ReadFrom(AxisNode);
                    }
                }
            }
            // Axes are read after the vectors, and each one is told through ComponentsNamed
            // whether a Vectors block was present.
            Child = Node.GetChildNodes().GetNode("Axes");
            int stop1 = (Child.GetChildNodes().GetCount()) - 1;
            for (i = 0; i <= stop1; ++i)
            {
                AxisNode = Child.GetChildNodes().GetNode((System.Int32)i);
                CompName = Convert.ToString(AxisNode.GetAttribute("Name"));
                if ((Borland.Delphi.Units.System.CompareStr(CompName, "")) != 0)
                {
                    Axis = RtIO.Units.RtIO.GetComponentFromRef(CompName) as RtAxis.TRtAxis;
                    if (Axis == null)
                    {
                        Axis = new RtAxis.TRtAxis(RtIO.Units.RtIO.RefOwner(CompName));
                        Axis.Name = RtIO.Units.RtIO.ComponentName(CompName);
                        // Only newly created axes are parented to this panel; an axis found by
                        // reference keeps its current parent.
                        Axis.Parent = (Borland.Vcl.TWinControl)(this);
                    }
                    Axis.ReadFrom(AxisNode, ComponentsNamed);
                }
            }
            // The list is rebuilt in node order; a series that was listed before but is missing
            // from the node simply drops out of the list and is not freed here.
            FRelatedSeries.Clear();
            Child = Node.GetChildNodes().GetNode("RelatedSeries");
            int stop2 = (Child.GetChildNodes().GetCount()) - 1;
            for (i = 0; i <= stop2; ++i)
            {
                AxisNode = Child.GetChildNodes().GetNode((System.Int32)i);
                // The node's element name holds the series class name. It is used to check an
                // existing series and to create a new one.
                CompClass = Convert.ToString(AxisNode.GetNodeName());
                CompName = Convert.ToString(AxisNode.GetAttribute("Name"));
                if ((Borland.Delphi.Units.System.CompareStr(CompName, "")) != 0)
                {
                    Series = RtIO.Units.RtIO.GetComponentFromRef(CompName) as RtSeries.TRtSeries;
                    // If an existing series has a different class name than the node, it is freed.
                    // FreeAndNil takes an object by ref, so the series passes through an object
                    // local, which comes back null and clears Series. The next block then
                    // recreates it with the right type.
                    if (Series != null && (Borland.Delphi.Units.System.CompareStr((RtSeries.TRtSeries.ClassName(Borland.Delphi.Units.System.ClassType(Series) as RtSeries.TRtSeries.SeriesClassRef)), CompClass)) != 0)
                    {
                        object SeriesObject = Series;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref SeriesObject);
                        Series = SeriesObject as RtSeries.TRtSeries;
                    }
                    if (Series == null)
                    {
                        Series = RtGraph2D.Units.RtGraph2D.GetTypedSeries(CompClass, CompName);
                    }
                    // The series joins the list before it reads its settings, and Calculate runs
                    // only after ReadFrom so that derived values use the loaded data.
                    FRelatedSeries.Add(Series);
                    Series.ReadFrom(AxisNode);
                    Series.Calculate();
                }
            }
            // Legends are handled like series, with the list cleared first, except that no class
            // check or typed factory is involved.
            FRelatedLegends.Clear();
            Child = Node.GetChildNodes().GetNode("RelatedLegends");
            int stop3 = (Child.GetChildNodes().GetCount()) - 1;
            for (i = 0; i <= stop3; ++i)
            {
                AxisNode = Child.GetChildNodes().GetNode((System.Int32)i);
                CompName = Convert.ToString(AxisNode.GetAttribute("Name"));
                if ((Borland.Delphi.Units.System.CompareStr(CompName, "")) != 0)
                {
                    Legend = RtIO.Units.RtIO.GetComponentFromRef(CompName) as RtLegend.TRtLegend;
                    if (Legend == null)
                    {
                        Legend = new RtLegend.TRtLegend(RtIO.Units.RtIO.RefOwner(CompName));
                        Legend.Name = RtIO.Units.RtIO.ComponentName(CompName);
                    }
                    Legend.ReadFrom(AxisNode);
                    // The legend reads its node before it is parented, and an existing parent is
                    // kept; in every case the legend is tied to this graph.
                    if (Legend.Parent == null)
                    {
                        Legend.Parent = (Borland.Vcl.TWinControl)(this);
                    }
                    Legend.Graph = this;
                }
            }
            // Freeing a VCL control removes it from its parent's Controls list, so the loop runs
            // downward. With three controls where index 1 is a marker, freeing it moves index 2
            // down to 1, which has already been checked, so no control is skipped.
            for (i = ControlCount - 1; i >= 0; --i)
            {
                if ((this.get_Controls((System.Int32)(i)) as RtMarkers.TRtMovable) != null)
                {
                    this.get_Controls((System.Int32)(i)).Free();
                }
            }
            Child = Node.GetChildNodes().GetNode("Markers");
            int stop4 = (Child.GetChildNodes().GetCount()) - 1;
            for (i = 0; i <= stop4; ++i)
            {
                AxisNode = Child.GetChildNodes().GetNode((System.Int32)i);
                CompClass = Convert.ToString(AxisNode.GetNodeName());
                CompName = Convert.ToString(AxisNode.GetAttribute("Name"));
                if ((Borland.Delphi.Units.System.CompareStr(CompName, "")) != 0)
                {
                    // Markers that were child controls have just been freed, so a marker found
                    // here comes from elsewhere; otherwise GetTypedMarker builds one from the
                    // node's class name, with this panel passed as the third argument.
                    Marker = RtIO.Units.RtIO.GetComponentFromRef(CompName) as RtMarkers.TRtMovable;
                    if (Marker == null)
                    {
                        Marker = RtGraph2D.Units.RtGraph2D.GetTypedMarker(CompClass, CompName, this);
                    }
                    Marker.ReadFrom(AxisNode);
                }
            }
            Child = Node.GetChildNodes().GetNode("Properties");
            Visible = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("Visible"))));
            // Anchors is read as a byte and cast back to the set type; StartZoom and StartPanning
            // below use the same encoding.
            Anchors = (Borland.Vcl.TAnchors)(Convert.ToByte((Convert.ToByte(Child.GetAttribute("Anchors")))));
            // Enum.Parse is called with ignoreCase true, so Align accepts the value name in any
            // letter case, and a numeric string also parses.
            Align = (Borland.Vcl.TAlign)(Enum.Parse(typeof(Borland.Vcl.TAlign), Convert.ToString(Child.GetAttribute("Align")), true));
            Top = Convert.ToInt32((Convert.ToInt32(Child.GetAttribute("Top"))));
            Left = Convert.ToInt32((Convert.ToInt32(Child.GetAttribute("Left"))));
            Width = Convert.ToInt32((Convert.ToInt32(Child.GetAttribute("Width"))));
            Height = Convert.ToInt32((Convert.ToInt32(Child.GetAttribute("Height"))));
            BorderStyle = (Borland.Vcl.TBorderStyle)(Enum.Parse(typeof(Borland.Vcl.TBorderStyle), Convert.ToString(Child.GetAttribute("BorderStyle")), true));
            Hint = Convert.ToString((Convert.ToString(Child.GetAttribute("Hint"))));
            ParentShowHint = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("ParentShowHint"))));
            ShowHint = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("ShowHint"))));
            // Colours are stored as strings and converted to an ARGB integer by ColorToARGB before
            // they are assigned.
            BackColor = Convert.ToInt32((int)RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(Child.GetAttribute("BackColor"))));
            DataAreaColor = Convert.ToInt32((int)RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(Child.GetAttribute("DataAreaColor"))));
            ZeroOrigin = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("ZeroOrigin"))));
            // The primary axes are resolved only after the Axes loop has run, so axes created
            // above can be found; a reference that is not an axis yields null.
            PrimaryXAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(Child.GetAttribute("PrimaryXAxis"))) as RtAxis.TRtAxis;
            PrimaryYAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(Child.GetAttribute("PrimaryYAxis"))) as RtAxis.TRtAxis;
            // Each distance is parsed as a double by DoubleFromStr and then narrowed to single
            // precision.
            DistanceBorderAxisTop = System.Convert.ToSingle(checked((object)(double)(float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("DistanceBorderAxisTop")))));
            DistanceBorderAxisBottom = System.Convert.ToSingle(checked((object)(double)(float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("DistanceBorderAxisBottom")))));
            DistanceBorderAxisLeft = System.Convert.ToSingle(checked((object)(double)(float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("DistanceBorderAxisLeft")))));
            DistanceBorderAxisRight = System.Convert.ToSingle(checked((object)(double)(float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("DistanceBorderAxisRight")))));
            // The caption text sits on the Caption node itself, and its other settings sit on the
            // nested Properties node.
            Child = Node.GetChildNodes().GetNode("Caption");
            Caption = Convert.ToString((Convert.ToString(Child.GetAttribute("Text"))));
            Child = Child.GetChildNodes().GetNode("Properties");
            // Visibility, alignment and both distances go straight into the backing fields, while
            // CaptionColor is set through its property.
            FCaptionVisible = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("Visible"))));
            FCaptionAlignment = (Borland.Vcl.TAlignment)(Enum.Parse(typeof(Borland.Vcl.TAlignment), Convert.ToString(Child.GetAttribute("Alignment")), true));
            CaptionColor = Convert.ToInt32((int)RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(Child.GetAttribute("Color"))));
            FCaptionDistanceBefore = System.Convert.ToSingle(checked((object)(double)(float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("DistanceBefore")))));
            FCaptionDistanceAfter = System.Convert.ToSingle(checked((object)(double)(float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("DistanceAfter")))));
            // This steps back up from Properties to the Caption node, so the font is read from the
            // Caption node.
            Child = Child.GetParentNode();
            RtIO.Units.RtIO.FromNode(Child, Font);
            Child = Node.GetChildNodes().GetNode("Zoom");
            FZoom.Auto = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("Auto"))));
            FZoom.OptimizeSeries = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("OptimizeSeries"))));
            FZoom.BackOnClickBeside = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("BackOnClickBeside"))));
            FZoom.ResetOnDoubleClickBeside = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("ResetOnDoubleClickBeside"))));
            FZoom.ResetOnRightBottomLeftTopFrame = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("ResetOnRightBottomLeftTopFrame"))));
            FZoom.HScrollbarVisible = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("HScrollbarVisible"))));
            FZoom.VScrollbarVisible = Convert.ToBoolean((Convert.ToBoolean(Child.GetAttribute("VScrollbarVisible"))));
            FZoom.StartZoom = (Borland.Vcl.TShiftState)(Convert.ToByte((Convert.ToByte(Child.GetAttribute("StartZoom")))));
            FZoom.StartPanning = (Borland.Vcl.TShiftState)(Convert.ToByte((Convert.ToByte(Child.GetAttribute("StartPanning")))));
            Child = Node.GetChildNodes().GetNode("Grid");
            // The four grid-line objects are filled from the Grid node, each one under its own
            // name.
            RtIO.Units.RtIO.FromNode(Child, FMajorGridHorizontal, "MajorGridHorizontal");
            RtIO.Units.RtIO.FromNode(Child, FMajorGridVertical, "MajorGridVertical");
            RtIO.Units.RtIO.FromNode(Child, FMinorGridHorizontal, "MinorGridHorizontal");
            RtIO.Units.RtIO.FromNode(Child, FMinorGridVertical, "MinorGridVertical");
            // The parent of Grid is the root node, so both gradients are read from the graph's top
            // level and not from inside Grid.
            Child = Child.GetParentNode();
            RtIO.Units.RtIO.FromNode(Child, FBackgroundGradient, "BackgroundGradient");
            RtIO.Units.RtIO.FromNode(Child, FDataAreaGradient, "DataAreaGradient");
            }
            finally
            {
                // EndUpdate runs while FLoading is still true, and it runs even when reading
                // throws, so the update count stays balanced.
                EndUpdate();
                FLoading = false;
            }
        }

    #endregion
    #region procedure TRtGraph2D.UndoPushSeriesVectors();
    /// <summary>
    /// Does nothing when there is no undo stack or it is disabled. Otherwise it pushes the state of
    /// every vector from GetVectorsList between StartGroup and StopGroup, under a localized group
    /// label.
    /// </summary>
    public void UndoPushSeriesVectors () 
    {
        if ((object)FUndoStack != null && FUndoStack.Enabled)
        {
            Borland.Vcl.TList List = default(Borland.Vcl.TList);
            int i = 0;
            // GetVectorsList hands back a new list that this method owns, and the finally block
            // frees it.
            List = GetVectorsList();
            try
            {
                FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGraphData"));
                int stop5 = (List.Count) - 1;
                for (i = 0; i <= stop5; ++i)
                {
                    // An empty string is passed as the second argument of each push.
                    FUndoStack.PushVectorState((List.get_Items(i)) as RtVectors.TRtDoubleVector, "");
                }
                FUndoStack.StopGroup();
            }

            finally
            {
                List.Free();
            }
        }
    }

    #endregion
    #region TRtGraph2D.WriteTo(TCustomIniFile, string, bool = false);
    /// <summary>
    /// Writes the panel's reference under the key Name. Vector data is written only when
    /// IncludeValues is true, to subsections such as "Graph1.Vectors(0)" for a Section of "Graph1".
    /// </summary>
    public void WriteTo (Borland.Vcl.TCustomIniFile Ini, string Section, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IncludeValues)
        {
            int i = 0;
            Borland.Vcl.TList ValList = default(Borland.Vcl.TList);
            int Count = 0;
            Ini.WriteString(Section, "Name", RtIO.Units.RtIO.GetComponentRef(this));
            if (IncludeValues)
            {
                ValList = GetVectorsList();
                try
                {
                    // Here the count covers every vector in the list, with no filter by name,
                    // unlike the counts that follow.
                    Ini.WriteInteger(Section, "Vectors.Count", Convert.ToInt32((ValList.Count)));
                    int stop6 = (ValList.Count) - 1;
                    for (i = 0; i <= stop6; ++i)
                    {
                        ((ValList.get_Items(i)) as RtVectors.TRtDoubleVector).WriteTo(Ini, Section + ".Vectors(" + Borland.Vcl.Units.SysUtils.IntToStr(i) + ")");
                    }
                }

                finally
                {
                    ValList.Free();
                }
            }
            Count = 0;
            // This is the first of two passes over the controls. It counts only axes with a
            // non-empty Name, so Axes.Count matches the number of subsections the next loop
            // writes.
            int stop7 = (ControlCount) - 1;
            for (i = 0; i <= stop7; ++i)
            {
                if ((this.get_Controls((System.Int32)(i)) as RtAxis.TRtAxis) != null && (Borland.Delphi.Units.System.CompareStr(this.get_Controls((System.Int32)(i)).Name, "")) != 0)
                {
                    Count++;
                }
            }
            Ini.WriteInteger(Section, "Axes.Count", Convert.ToInt32((Count)));
            Count = 0;
            int stop8 = (ControlCount) - 1;
            // The subsection index is Count, not i, so the numbers have no gaps. With controls
            // [axis A, unnamed axis, axis B], A goes to ".Axes(0)" and B to ".Axes(1)", and
            // Axes.Count is 2.
            for (i = 0; i <= stop8; ++i)
            {
                if ((this.get_Controls((System.Int32)(i)) as RtAxis.TRtAxis) != null && (Borland.Delphi.Units.System.CompareStr(this.get_Controls((System.Int32)(i)).Name, "")) != 0)
                {
                    (this.get_Controls((System.Int32)(i)) as RtAxis.TRtAxis).WriteTo(Ini, Section + ".Axes(" + Borland.Vcl.Units.SysUtils.IntToStr(Count) + ")");
                    Count++;
                }
            }
            Count = 0;
            // Related series use the same count-then-write pattern, but over FRelatedSeries and
            // not the child controls; series with an empty name are left out of both passes.
            int stop9 = (FRelatedSeries.Count) - 1;
            for (i = 0; i <= stop9; ++i)
            {
                if ((Borland.Delphi.Units.System.CompareStr((FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).Name, "")) != 0)
                {
                    Count++;
                }
            }
            Ini.WriteInteger(Section, "RelatedSeries.Count", Convert.ToInt32((Count)));
            Count = 0;
            int stop10 = (FRelatedSeries.Count) - 1;
            for (i = 0; i <= stop10; ++i)
            {
                if ((Borland.Delphi.Units.System.CompareStr((FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).Name, "")) != 0)
                {
                    (FRelatedSeries.get_Items(i) as RtSeries.TRtSeries).WriteTo(Ini, Section + ".RelatedSeries(" + Borland.Vcl.Units.SysUtils.IntToStr(Count) + ")");
                    Count++;
                }
            }
            Count = 0;
            // Related legends are counted and written the same way, from FRelatedLegends.
            int stop11 = (FRelatedLegends.Count) - 1;
            for (i = 0; i <= stop11; ++i)
            {
                if ((Borland.Delphi.Units.System.CompareStr(((FRelatedLegends.get_Items(i) as RtLegend.TRtLegend)).Name, "")) != 0)
                {
                    Count++;
                }
            }
            Ini.WriteInteger(Section, "RelatedLegends.Count", Convert.ToInt32((Count)));
            Count = 0;
            int stop12 = (FRelatedLegends.Count) - 1;
            for (i = 0; i <= stop12; ++i)
            {
                if ((Borland.Delphi.Units.System.CompareStr(((FRelatedLegends.get_Items(i) as RtLegend.TRtLegend)).Name, "")) != 0)
                {
                    (FRelatedLegends.get_Items(i)as RtLegend.TRtLegend).WriteTo(Ini, Section + ".RelatedLegends(" + Borland.Vcl.Units.SysUtils.IntToStr(Count) + ")");
                    Count++;
                }
            }
            Count = 0;
            // Markers are found among the child controls by their TRtMovable type. Unnamed markers
            // are not counted and not written.
            int stop13 = (ControlCount) - 1;
            for (i = 0; i <= stop13; ++i)
            {
                if ((this.get_Controls((System.Int32)(i)) as RtMarkers.TRtMovable) != null && (Borland.Delphi.Units.System.CompareStr(this.get_Controls((System.Int32)(i)).Name, "")) != 0)
                {
                    Count++;
                }
            }
            Ini.WriteInteger(Section, "Markers.Count", Convert.ToInt32((Count)));
            Count = 0;
            int stop14 = (ControlCount) - 1;
            for (i = 0; i <= stop14; ++i)
            {
                if ((this.get_Controls((System.Int32)(i)) as RtMarkers.TRtMovable) != null && (Borland.Delphi.Units.System.CompareStr(this.get_Controls((System.Int32)(i)).Name, "")) != 0)
                {
                    (this.get_Controls((System.Int32)(i)) as RtMarkers.TRtMovable).WriteTo(Ini, Section + ".Markers(" + Borland.Vcl.Units.SysUtils.IntToStr(Count) + ")");
                    Count++;
                }
            }
            Ini.WriteBool(Section, "Visible", Convert.ToBoolean((Convert.ToBoolean(Visible))));
            // Enumerations and sets are stored as the integer value of their byte, not by name.
            Ini.WriteInteger(Section, "Anchors", Convert.ToInt32((Convert.ToByte(Anchors))));
            Ini.WriteInteger(Section, "Align", Convert.ToInt32((Convert.ToByte(Align))));
            Ini.WriteInteger(Section, "Top", Convert.ToInt32((Convert.ToInt32(Top))));
            Ini.WriteInteger(Section, "Left", Convert.ToInt32((Convert.ToInt32(Left))));
            Ini.WriteInteger(Section, "Width", Convert.ToInt32((Convert.ToInt32(Width))));
            Ini.WriteInteger(Section, "Height", Convert.ToInt32((Convert.ToInt32(Height))));
            Ini.WriteInteger(Section, "BorderStyle", Convert.ToInt32((Convert.ToByte(BorderStyle))));
            Ini.WriteString(Section, "Hint", Convert.ToString((Convert.ToString(Hint))));
            Ini.WriteBool(Section, "ParentShowHint", Convert.ToBoolean((Convert.ToBoolean(ParentShowHint))));
            Ini.WriteBool(Section, "ShowHint", Convert.ToBoolean((Convert.ToBoolean(ShowHint))));
            // Colours are written as strings by ARGBToString; the panel colours pass true as the
            // second argument and the caption colour passes false.
            Ini.WriteString(Section, "BackColor", Convert.ToString(RtGDI.Units.RtGDI.ARGBToString(FBackColor, true)));
            Ini.WriteString(Section, "DataAreaColor", Convert.ToString(RtGDI.Units.RtGDI.ARGBToString(FDataAreaColor, true)));
            Ini.WriteBool(Section, "ZeroOrigin", Convert.ToBoolean((Convert.ToBoolean(FZeroOrigin))));
            // The primary axes are stored as component references, made by GetComponentRef.
            Ini.WriteString(Section, "PrimaryXAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryXAxis));
            Ini.WriteString(Section, "PrimaryYAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryYAxis));
            Ini.WriteString(Section, "DistanceBorderAxisTop", Convert.ToString(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisTop)));
            Ini.WriteString(Section, "DistanceBorderAxisBottom", Convert.ToString(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisBottom)));
            Ini.WriteString(Section, "DistanceBorderAxisLeft", Convert.ToString(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisLeft)));
            Ini.WriteString(Section, "DistanceBorderAxisRight", Convert.ToString(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisRight)));
            // Only the caption text goes through EncodeForIni; Hint is written as it is.
            Ini.WriteString(Section, "Caption", Convert.ToString(RtIO.Units.RtIO.EncodeForIni(Caption)));
            Ini.WriteBool(Section, "Caption.Visible", Convert.ToBoolean((Convert.ToBoolean(FCaptionVisible))));
            Ini.WriteInteger(Section, "Caption.Alignment", Convert.ToInt32((Convert.ToByte(FCaptionAlignment))));
            Ini.WriteString(Section, "Caption.Color", Convert.ToString(RtGDI.Units.RtGDI.ARGBToString(CaptionColor, false)));
            Ini.WriteString(Section, "Caption.DistanceBefore", Convert.ToString(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore)));
            Ini.WriteString(Section, "Caption.DistanceAfter", Convert.ToString(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter)));
            // The font is written under the key prefix "Caption.Font", and the data comes from the
            // panel's Font.
            RtIO.Units.RtIO.ToIni(Ini, Section, "Caption.Font", Font);
            Ini.WriteBool(Section, "Zoom.Auto", Convert.ToBoolean((Convert.ToBoolean(FZoom.Auto))));
            Ini.WriteBool(Section, "Zoom.OptimizeSeries", Convert.ToBoolean((Convert.ToBoolean(FZoom.OptimizeSeries))));
            Ini.WriteBool(Section, "Zoom.BackOnClickBeside", Convert.ToBoolean((Convert.ToBoolean(FZoom.BackOnClickBeside))));
            Ini.WriteBool(Section, "Zoom.ResetOnDoubleClickBeside", Convert.ToBoolean((Convert.ToBoolean(FZoom.ResetOnDoubleClickBeside))));
            Ini.WriteBool(Section, "Zoom.ResetOnRightBottomLeftTopFrame", Convert.ToBoolean((Convert.ToBoolean(FZoom.ResetOnRightBottomLeftTopFrame))));
            Ini.WriteBool(Section, "Zoom.HScrollbarVisible", Convert.ToBoolean((Convert.ToBoolean(FZoom.HScrollbarVisible))));
            Ini.WriteBool(Section, "Zoom.VScrollbarVisible", Convert.ToBoolean((Convert.ToBoolean(FZoom.VScrollbarVisible))));
            Ini.WriteInteger(Section, "Zoom.StartZoom", Convert.ToInt32((Convert.ToByte(FZoom.StartZoom))));
            Ini.WriteInteger(Section, "Zoom.StartPanning", Convert.ToInt32((Convert.ToByte(FZoom.StartPanning))));
            // Each grid-line and gradient object is written by ToIni under its own name within the
            // same section.
            RtIO.Units.RtIO.ToIni(Ini, Section, "MajorGridHorizontal", FMajorGridHorizontal);
            RtIO.Units.RtIO.ToIni(Ini, Section, "MajorGridVertical", FMajorGridVertical);
            RtIO.Units.RtIO.ToIni(Ini, Section, "MinorGridHorizontal", FMinorGridHorizontal);
            RtIO.Units.RtIO.ToIni(Ini, Section, "MinorGridVertical", FMinorGridVertical);
            RtIO.Units.RtIO.ToIni(Ini, Section, "BackgroundGradient", FBackgroundGradient);
            RtIO.Units.RtIO.ToIni(Ini, Section, "DataAreaGradient", FDataAreaGradient);
        }

    #endregion
    // TRtGraph2D
}
}
