/*
 * Saves a TRtGraph2D panel to an XML element tree and rebuilds it from one, and records vector
 * states for undo. WriteTo adds one element named after the runtime type. Under it go an optional
 * Vectors section, then Axes, RelatedSeries, RelatedLegends, Markers, Properties, Caption with its
 * font, Zoom, Grid and two gradient entries. ReadFrom takes that element and finds each section by
 * name. It reuses components that resolve from their stored reference and creates the rest.
 * UndoPushSeriesVectors and the Vectors section both draw on the list from GetVectorsList.
 */
using System;
using System.Drawing;
using Borland.Vcl;
using RtIO;
using RtLocalize;
using RtGDI;
using RtStyles;
using RtSeries;
using RtAxis;
using RtMarkers;
using RtVectors;
using RtStringFunctions;
using RtLegend;
using RtUndoStack;

namespace RtGraph2D
{
    public partial class TRtGraph2D : TCustomPanel
    {
        /// <summary>
        /// Writes the whole chart as one new child of Node. Values are written only when
        /// IncludeValues is true. ReadFrom must then be given the child element this creates, not
        /// Node itself.
        /// </summary>
        public void WriteTo(IXMLNode Node, bool IncludeValues = false)
        {
            int I;
            // TempNode is a cursor. AddChild moves it down and GetParentNode moves it back up.
            // Each section must finish on the graph element so that the next section is added as
            // its sibling rather than nested inside it.
            IXMLNode TempNode = Node;

            // The element is named after the runtime type, so a subclass instance writes its own
            // class name here.
            TempNode = TempNode.AddChild(GetType().Name, -1);
            // Name holds a component reference from GetComponentRef, not the plain Name property.
            // ReadFrom resolves these references with GetComponentFromRef.
            TempNode.SetAttribute("Name", RtIO.Units.RtIO.GetComponentRef(this));

            if (IncludeValues)
            {
                // Vectors must be the first child of the graph element, because ReadFrom only
                // checks child 0 to decide whether values were saved.
                TempNode = TempNode.AddChild("Vectors", -1);
                TList TVL = GetVectorsList();
                try
                {
                    TempNode.SetAttribute("Count", TVL.Count);
                    for (I = 0; I <= TVL.Count - 1; I++)
                        (TVL.get_Items(I) as TRtDoubleVector).WriteTo(TempNode);
                }
                finally
                {
                    // The list from GetVectorsList is freed in the finally block, so it is
                    // released even if a vector's WriteTo throws.
                    TVL.Free();
                    // This is done in finally so the cursor is back on the graph element before
                    // Axes is added.
                    TempNode = TempNode.GetParentNode();
                }

            }

            // The first pass counts only named axes so that Count equals the number of children
            // the second pass writes. For example, three axes with one unnamed gives Count 2 and
            // two axis children.
            int TC = 0;
            for (I = 0; I <= ControlCount - 1; I++)
            {
                if (get_Controls(I) is TRtAxis)
                    if ((get_Controls(I)).Name != "")
                        TC++;
            }

            // Axes is added directly under the graph element, because the Vectors finally block
            // already returned the cursor there.
            TempNode = TempNode.AddChild("Axes", -1);
            TempNode.SetAttribute("Count", TC);
            for (I = 0; I <= ControlCount - 1; I++)
            {
                if (get_Controls(I) is TRtAxis)
                    if ((get_Controls(I)).Name != "")
                        (get_Controls(I) as TRtAxis).WriteTo(TempNode);
            }

            // Series use the same count-then-write pattern as axes, but they come from
            // FRelatedSeries rather than from Controls. Unnamed series are skipped in both passes.
            TC = 0;
            for (I = 0; I <= FRelatedSeries.Count - 1; I++)
            {
                if ((FRelatedSeries.get_Items(I) as TRtSeries).Name != "")
                    TC++;
            }

            // This steps back out of Axes so RelatedSeries becomes its sibling.
            TempNode = TempNode.GetParentNode();
            TempNode = TempNode.AddChild("RelatedSeries", -1);
            TempNode.SetAttribute("Count", TC);
            for (I = 0; I <= FRelatedSeries.Count - 1; I++)
            {
                if ((FRelatedSeries.get_Items(I) as TRtSeries).Name != "")
                    (FRelatedSeries.get_Items(I) as TRtSeries).WriteTo(TempNode);
            }


            // Legends follow the same rule: only named entries of FRelatedLegends are counted and
            // written.
            TC = 0;
            for (I = 0; I <= FRelatedLegends.Count - 1; I++)
            {
                if ((FRelatedLegends.get_Items(I) as TRtLegend).Name != "")
                    TC++;
            }

            TempNode = TempNode.GetParentNode();
            TempNode = TempNode.AddChild("RelatedLegends", -1);
            TempNode.SetAttribute("Count", TC);
            for (I = 0; I <= FRelatedLegends.Count - 1; I++)
            {
                if ((FRelatedLegends.get_Items(I) as TRtLegend).Name != "")
                    (FRelatedLegends.get_Items(I) as TRtLegend).WriteTo(TempNode);
            }

            // Markers are the TRtMovable controls. As with axes, unnamed ones are left out of both
            // the count and the output.
            TC = 0;
            for (I = 0; I <= ControlCount - 1; I++)
            {
                if (get_Controls(I) is TRtMovable)
                    if ((get_Controls(I)).Name != "")
                        TC++;
            }

            TempNode = TempNode.GetParentNode();
            TempNode = TempNode.AddChild("Markers", -1);
            TempNode.SetAttribute("Count", TC);
            for (I = 0; I <= ControlCount - 1; I++)
            {
                if (get_Controls(I) is TRtMovable)
                    if ((get_Controls(I)).Name != "")
                        (get_Controls(I) as TRtMovable).WriteTo(TempNode);
            }

            // Enumerations are stored as byte values. ReadFrom casts them back with
            // Convert.ToByte, so their underlying values must fit in a byte.
            TempNode = TempNode.GetParentNode();
            TempNode = TempNode.AddChild("Properties", -1);
            TempNode.SetAttribute("Visible", Visible);
            TempNode.SetAttribute("Anchors", (byte)Anchors);
            TempNode.SetAttribute("Align", (byte)Align);
            TempNode.SetAttribute("Top", Top);
            TempNode.SetAttribute("Left", Left);
            TempNode.SetAttribute("Width", Width);
            TempNode.SetAttribute("Height", Height);
            TempNode.SetAttribute("BorderStyle", (byte)BorderStyle);
            TempNode.SetAttribute("Hint", Hint);
            TempNode.SetAttribute("ParentShowHint", ParentShowHint);
            TempNode.SetAttribute("ShowHint", ShowHint);
            TempNode.SetAttribute("BackColor", RtGDI.Units.RtGDI.ARGBToString(FBackColor, true));
            TempNode.SetAttribute("DataAreaColor", RtGDI.Units.RtGDI.ARGBToString(FDataAreaColor, true));
            TempNode.SetAttribute("ZeroOrigin", FZeroOrigin);
            // The primary axes are stored only as references. On reading, they can resolve only
            // after the Axes section has created or found those components.
            TempNode.SetAttribute("PrimaryXAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryXAxis));
            TempNode.SetAttribute("PrimaryYAxis", RtIO.Units.RtIO.GetComponentRef(FPrimaryYAxis));
            // Floating-point distances go through DoubleToStr. ReadFrom parses them with
            // DoubleFromStr, so the two must stay paired.
            TempNode.SetAttribute("DistanceBorderAxisTop", (RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisTop)));
            TempNode.SetAttribute("DistanceBorderAxisBottom", (RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisBottom)));
            TempNode.SetAttribute("DistanceBorderAxisLeft", (RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisLeft)));
            TempNode.SetAttribute("DistanceBorderAxisRight", (RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FDistanceBorderAxisRight)));

            TempNode = TempNode.GetParentNode();
            // Caption nests its own Properties element and the font. The cursor goes Caption, then
            // Properties, then back to Caption, then back to the graph element.
            TempNode = TempNode.AddChild("Caption", -1);
            TempNode.SetAttribute("Text", Caption);

            TempNode = TempNode.AddChild("Properties", -1);
            TempNode.SetAttribute("Visible", FCaptionVisible);
            TempNode.SetAttribute("Alignment", (byte)FCaptionAlignment);
            TempNode.SetAttribute("Color", RtGDI.Units.RtGDI.ARGBToString(CaptionColor, false));
            TempNode.SetAttribute("DistanceBefore", (RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceBefore)));
            TempNode.SetAttribute("DistanceAfter", (RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FCaptionDistanceAfter)));
            TempNode = TempNode.GetParentNode();

            // The font is written under the Caption element, next to its Properties child.
            // ReadFrom reads it from that same element.
            RtIO.Units.RtIO.ToNode(TempNode, Font);
            TempNode = TempNode.GetParentNode();

            // Zoom
            TempNode = TempNode.AddChild("Zoom", -1);
            // Zoom settings are attributes on one flat element. The shift-state values for
            // starting zoom and panning are stored as bytes.
            TempNode.SetAttribute("Auto", FZoom.Auto);
            TempNode.SetAttribute("BufferType", (byte)FZoom.BufferType);
            TempNode.SetAttribute("OptimizeSeries", FZoom.OptimizeSeries);
            TempNode.SetAttribute("BackOnClickBeside", FZoom.BackOnClickBeside);
            TempNode.SetAttribute("ResetOnDoubleClickBeside", FZoom.ResetOnDoubleClickBeside);
            TempNode.SetAttribute("ResetOnRightBottomLeftTopFrame", FZoom.ResetOnRightBottomLeftTopFrame);
            TempNode.SetAttribute("HScrollbarVisible", FZoom.HScrollbarVisible);
            TempNode.SetAttribute("VScrollbarVisible", FZoom.VScrollbarVisible);
            TempNode.SetAttribute("StartZoom", (byte)FZoom.StartZoom);
            TempNode.SetAttribute("StartPanning", (byte)FZoom.StartPanning);

            // Grid

            TempNode = TempNode.GetParentNode();
            // The four grid objects are written as named entries inside a single Grid element.
            TempNode = TempNode.AddChild("Grid", -1);
            RtIO.Units.RtIO.ToNode(TempNode, FMajorGridHorizontal, "MajorGridHorizontal");
            RtIO.Units.RtIO.ToNode(TempNode, FMajorGridVertical, "MajorGridVertical");
            RtIO.Units.RtIO.ToNode(TempNode, FMinorGridHorizontal, "MinorGridHorizontal");
            RtIO.Units.RtIO.ToNode(TempNode, FMinorGridVertical, "MinorGridVertical");
            TempNode = TempNode.GetParentNode();

            // The gradients sit directly under the graph element, not under Grid, because the
            // cursor was moved back up first.
            RtIO.Units.RtIO.ToNode(TempNode, FBackgroundGradient, "BackgroundGradient");
            RtIO.Units.RtIO.ToNode(TempNode, FDataAreaGradient, "DataAreaGradient");

        }

        /// <summary>
        /// Rebuilds the chart from an element produced by WriteTo. Section order matters: vectors
        /// come before axes, axes before series and markers, and everything before PrimaryXAxis and
        /// PrimaryYAxis, which are resolved by reference. FLoading and BeginUpdate cover the whole
        /// load. Both are undone in the finally block, so a failing read still leaves the chart out
        /// of update mode.
        /// </summary>
        public void ReadFrom(IXMLNode Node)
        {
            FLoading = true;
            
            int I;
            IXMLNode TempNode;
            String TempRef;
            String TempName;
            RtVectors.TRtDoubleVector TempVector = null;
            RtAxis.TRtAxis TempAxis;
            RtSeries.TRtSeries TempSeries;
            TRtLegend TempLegend;
            TRtMovable TempMovable;
            TempNode = Node;

            // This records whether the saved data held vectors. Each axis's ReadFrom receives the
            // flag.
            bool AxesIncludeVectors = false;

            // BeginUpdate comes before the try, so EndUpdate in the finally block is paired with
            // it.
            BeginUpdate();


            try
            {
                // Only the first child is tested. A Vectors section placed anywhere else is
                // ignored, and the axes are then read with AxesIncludeVectors false.
                if (Node.GetChildNodes().GetNode(0).GetNodeName() == "Vectors")
                {
                    AxesIncludeVectors = true;
                    TempNode = Node.GetChildNodes().GetNode(0);
                    for (I = 0; I <= TempNode.GetChildNodes().GetCount() - 1; I++)
                    {
                        IXMLNode TN = TempNode.GetChildNodes().GetNode(I);
                        TempName = Convert.ToString(TN.GetAttribute("Name"));
                        if (TempName != "")
                        {
                            // An existing component found by reference is reused. Otherwise a
                            // vector is created, owned by the owner named in the reference, and
                            // given the component part of the reference as its Name.
                            TempVector = RtIO.Units.RtIO.GetComponentFromRef(TempName) as TRtDoubleVector;
                            if (TempVector == null)
                            {
                                TempVector = new RtVectors.TRtDoubleVector((RtIO.Units.RtIO.RefOwner(TempName)));
                                TempVector.Name = RtIO.Units.RtIO.ComponentName(TempName);
                            }
                            // ReadFrom runs on both reused and new vectors, so saved values
                            // overwrite whatever a reused vector held.
                            TempVector.ReadFrom(TN);
                        }
                    }
                }

                TempNode = Node.GetChildNodes().GetNode("Axes");
                for (I = 0; I <= TempNode.GetChildNodes().GetCount() - 1; I++)
                {
                    IXMLNode TN = TempNode.GetChildNodes().GetNode(I);
                    TempName = Convert.ToString(TN.GetAttribute("Name"));
                    if (TempName != "")
                    {
                        TempAxis = RtIO.Units.RtIO.GetComponentFromRef(TempName) as RtAxis.TRtAxis;
                        if (TempAxis == null)
                        {
                            // A new axis is created from the reference and parented to this graph.
                            // A reused axis keeps its current Parent.
                            TempAxis = new RtAxis.TRtAxis((RtIO.Units.RtIO.RefOwner(TempName)));
                            TempAxis.Name = RtIO.Units.RtIO.ComponentName(TempName);
                            TempAxis.Parent = this;
                        }
                        TempAxis.ReadFrom(TN, AxesIncludeVectors);
                    }
                }

                // Only the list is cleared here; the series components themselves are not freed.
                // The list then holds just the named series found in the file, in file order.
                FRelatedSeries.Clear();
                TempNode = Node.GetChildNodes().GetNode("RelatedSeries");
                for (I = 0; I <= TempNode.GetChildNodes().GetCount() - 1; I++)
                {
                    IXMLNode TN = TempNode.GetChildNodes().GetNode(I);
                    // The element name is compared with a series' runtime type name and is passed
                    // to GetTypedSeries, so it acts as the series type.
                    TempRef = TN.GetNodeName();

                    TempName = Convert.ToString(TN.GetAttribute("Name"));
                    if (TempName != "")
                    {
                        TempSeries = RtIO.Units.RtIO.GetComponentFromRef(TempName) as RtSeries.TRtSeries;
                        // If the reference resolves to a series of a different type, that series
                        // is freed. FreeAndNil sets TRC to null, so TempSeries becomes null and
                        // the next branch builds one of the saved type. For example, a saved
                        // element of type B whose reference names an existing series of type A
                        // ends up as a new B.
                        if (TempSeries != null)
                            if (TempSeries.GetType().Name != TempRef)
                            {
                                object TRC = TempSeries;
                                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TRC);
                                TempSeries = TRC as RtSeries.TRtSeries;
                            }
                        if (TempSeries == null)
                        {
                            TempSeries = RtGraph2D.Units.RtGraph2D.GetTypedSeries(TempRef, TempName);
                        }
                        // The series is added to the list before ReadFrom, and Calculate runs
                        // after ReadFrom so it works on the restored settings.
                        FRelatedSeries.Add(TempSeries);
                        TempSeries.ReadFrom(TN);
                        TempSeries.Calculate();
                    }
                }

                FRelatedLegends.Clear();
                TempNode = Node.GetChildNodes().GetNode("RelatedLegends");
                for (I = 0; I <= TempNode.GetChildNodes().GetCount() - 1; I++)
                {
                    IXMLNode TN = TempNode.GetChildNodes().GetNode(I);
                    TempName = Convert.ToString(TN.GetAttribute("Name"));
                    if (TempName != "")
                    {
                        TempLegend = RtIO.Units.RtIO.GetComponentFromRef(TempName) as TRtLegend;
                        if (TempLegend == null)
                        {
                            // New legends get their owner and Name from the reference in the same
                            // way as vectors.
                            TempLegend = new TRtLegend((RtIO.Units.RtIO.RefOwner(TempName)));
                            TempLegend.Name = RtIO.Units.RtIO.ComponentName(TempName);
                        }
                        TempLegend.ReadFrom(TN);
                        // Parent is set only when the legend has none after ReadFrom, so a legend
                        // that already has a parent keeps it. Graph is always pointed at this
                        // chart.
                        if (TempLegend.Parent == null)
                        {
                            TempLegend.Parent = this;
                        }
                        TempLegend.Graph = this;
                    }
                }

                // This loop runs backwards because freeing a control removes it from Controls and
                // shifts the indices after it. A forward loop would skip every control that
                // follows a freed one.
                for (I = ControlCount - 1; I >= 0; I--)
                {
                    if (get_Controls(I) is TRtMovable)
                        get_Controls(I).Free();
                }

                TempNode = Node.GetChildNodes().GetNode("Markers");

                for (I = 0; I <= TempNode.GetChildNodes().GetCount() - 1; I++)
                {
                    IXMLNode TN = TempNode.GetChildNodes().GetNode(I);
                    TempRef = TN.GetNodeName();
                    TempName = Convert.ToString(TN.GetAttribute("Name"));
                    if (TempName != "")
                    {
                        TempMovable = RtIO.Units.RtIO.GetComponentFromRef(TempName) as TRtMovable;
                        if (TempMovable == null)
                        {
                            // When the reference does not resolve, GetTypedMarker builds a marker
                            // from the element name (its type), the reference and this graph.
                            TempMovable = RtGraph2D.Units.RtGraph2D.GetTypedMarker(TempRef, TempName, this);
                        }
                        TempMovable.ReadFrom(TN);
                    }
                }

                // Every section after this is found by name, so its position among the graph
                // element's children does not matter.
                TempNode = Node.GetChildNodes().GetNode("Properties");

                Visible = Convert.ToBoolean(TempNode.GetAttribute("Visible"));
                Anchors = (TAnchors)Convert.ToByte(TempNode.GetAttribute("Anchors"));
                Align = (TAlign)Convert.ToByte(TempNode.GetAttribute("Align"));
                Top = Convert.ToInt32(TempNode.GetAttribute("Top"));
                Left = Convert.ToInt32(TempNode.GetAttribute("Left"));
                Width = Convert.ToInt32(TempNode.GetAttribute("Width"));
                Height = Convert.ToInt32(TempNode.GetAttribute("Height"));
                BorderStyle = (TBorderStyle)Convert.ToByte(TempNode.GetAttribute("BorderStyle"));
                Hint = Convert.ToString(TempNode.GetAttribute("Hint"));
                ParentShowHint = Convert.ToBoolean(TempNode.GetAttribute("ParentShowHint"));
                ShowHint = Convert.ToBoolean(TempNode.GetAttribute("ShowHint"));

                BackColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(TempNode.GetAttribute("BackColor")));
                DataAreaColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(TempNode.GetAttribute("DataAreaColor")));

                ZeroOrigin = Convert.ToBoolean(TempNode.GetAttribute("ZeroOrigin"));
                // The axes are resolved here rather than earlier because the Axes section above
                // has by now created or reused every named axis these references can point to.
                PrimaryXAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(TempNode.GetAttribute("PrimaryXAxis"))) as RtAxis.TRtAxis;
                PrimaryYAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(TempNode.GetAttribute("PrimaryYAxis"))) as RtAxis.TRtAxis;

                // Distances are parsed as double and narrowed to float.
                DistanceBorderAxisTop = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(TempNode.GetAttribute("DistanceBorderAxisTop"))));
                DistanceBorderAxisBottom = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(TempNode.GetAttribute("DistanceBorderAxisBottom"))));
                DistanceBorderAxisLeft = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(TempNode.GetAttribute("DistanceBorderAxisLeft"))));
                DistanceBorderAxisRight = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(TempNode.GetAttribute("DistanceBorderAxisRight"))));

                TempNode = Node.GetChildNodes().GetNode("Caption");
                Caption = Convert.ToString(TempNode.GetAttribute("Text"));
                TempNode = TempNode.GetChildNodes().GetNode("Properties");

                // These fields are assigned directly, so the corresponding property setters do not
                // run for visibility, alignment or the two distances. Caption and CaptionColor go
                // through their properties.
                FCaptionVisible = Convert.ToBoolean(TempNode.GetAttribute("Visible"));
                FCaptionAlignment = (TAlignment)Convert.ToByte(TempNode.GetAttribute("Alignment"));

                CaptionColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(TempNode.GetAttribute("Color")));

                FCaptionDistanceBefore = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(TempNode.GetAttribute("DistanceBefore"))));
                FCaptionDistanceAfter = (float)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(TempNode.GetAttribute("DistanceAfter"))));

                // The cursor moves from Caption's Properties element back to Caption, where
                // WriteTo placed the font.
                TempNode = TempNode.GetParentNode();
                RtIO.Units.RtIO.FromNode(TempNode, Font);

                TempNode = Node.GetChildNodes().GetNode("Zoom");
                FZoom.Auto = Convert.ToBoolean(TempNode.GetAttribute("Auto"));
                FZoom.BufferType = (TRtZoomBufferType)Convert.ToByte(TempNode.GetAttribute("BufferType"));
                FZoom.OptimizeSeries = Convert.ToBoolean(TempNode.GetAttribute("OptimizeSeries"));
                FZoom.BackOnClickBeside = Convert.ToBoolean(TempNode.GetAttribute("BackOnClickBeside"));
                FZoom.ResetOnDoubleClickBeside = Convert.ToBoolean(TempNode.GetAttribute("ResetOnDoubleClickBeside"));
                FZoom.ResetOnRightBottomLeftTopFrame = Convert.ToBoolean(TempNode.GetAttribute("ResetOnRightBottomLeftTopFrame"));
                FZoom.HScrollbarVisible = Convert.ToBoolean(TempNode.GetAttribute("HScrollbarVisible"));
                FZoom.VScrollbarVisible = Convert.ToBoolean(TempNode.GetAttribute("VScrollbarVisible"));
                FZoom.StartZoom = (TShiftState)Convert.ToByte(TempNode.GetAttribute("StartZoom"));
                FZoom.StartPanning = (TShiftState)Convert.ToByte(TempNode.GetAttribute("StartPanning"));

                // Grid

                TempNode = Node.GetChildNodes().GetNode("Grid");

                RtIO.Units.RtIO.FromNode(TempNode, FMajorGridHorizontal, "MajorGridHorizontal");
                RtIO.Units.RtIO.FromNode(TempNode, FMajorGridVertical, "MajorGridVertical");
                RtIO.Units.RtIO.FromNode(TempNode, FMinorGridHorizontal, "MinorGridHorizontal");
                RtIO.Units.RtIO.FromNode(TempNode, FMinorGridVertical, "MinorGridVertical");
                // The cursor returns to the graph element so the gradients are read from the level
                // WriteTo wrote them at.
                TempNode = TempNode.GetParentNode();

                RtIO.Units.RtIO.FromNode(TempNode, FBackgroundGradient, "BackgroundGradient");
                RtIO.Units.RtIO.FromNode(TempNode, FDataAreaGradient, "DataAreaGradient");


            }
            finally
            {
                // This runs even if a section is missing or fails to parse, so the chart always
                // leaves update mode and FLoading is reset.
                EndUpdate();
                FLoading = false;
            }
        }

        /// <summary>
        /// This does nothing when there is no undo stack or when it is disabled. Otherwise it
        /// records the current state of every vector from GetVectorsList.
        /// </summary>
        public void UndoPushSeriesVectors()
        {
            if ((FUndoStack != null) && (FUndoStack.Enabled == true))
            {
                int I;
                TList VL;
                VL = GetVectorsList();
                try
                {
                    // The pushes are bracketed by StartGroup and StopGroup under a localized
                    // label, so all vector states are recorded as one group.
                    FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sGraphData"));
                    for (I = 0; I <= VL.Count - 1; I++)
                        FUndoStack.PushVectorState(VL.get_Items(I) as TRtDoubleVector, "");
                    FUndoStack.StopGroup();
                }
                finally
                {
                    // As in WriteTo, the list is freed in finally whether or not a push throws.
                    VL.Free();
                }
            }
        }
    }
}
