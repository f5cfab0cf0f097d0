/*
 * Draws a data series as bars, where the category vector holds class boundaries and the value
 * vector gives each bar's length. Calculate finds the bar count and the value ranges. GetCount
 * links stacked series through FOtherBars and sets FTopMost, and CalculatePoints turns each bar
 * into a pair of corners plus a label record. PaintGr, run only by the first visible bar series in
 * the graph's related list, draws every related bar series interleaved by index. The setters for
 * overlay, orientation, bar style, depth and gap copy their value into each TRtBars in that
 * related list. Captions come from a string list or, in database mode, from a field read through
 * FDataLink by UpdateDB; state is saved in binary, XML and INI form.
 */
using RtSeries;
using RtGDI;
using RtIO;
using RtDrawing;
using RtRichLabel;
using RtAxis;
using RtLegend;
using RtVectors;
using RtStyles;
using RtStringFunctions;
using RtLocalize;
using Borland.Delphi;
using System;
using Borland.Vcl;

namespace RtBars
{
    [TUnitNameAttribute("RtBars")]
    public class TRtBars : RtSeries.TRtSeries
    {
        /// <summary>
        /// Caption texts by data index. They are used as labels when LabelFrom is not Value. This
        /// holds either the TStringList made in the constructor or a list handed in through
        /// Captions.
        /// </summary>
        protected internal TStrings FCaptions;
        /// <summary>
        /// True while FCaptions is the list created in the constructor. SetCaptionsList clears it
        /// when it adopts an outside list, and Dispose frees FCaptions only while it is still true.
        /// </summary>
        protected internal bool FOwnsCaptions = true;
        /// <summary>
        /// The OnChange handler that the adopted TStringList had before this series hooked it.
        /// CaptionsChanged calls it after refreshing the labels, so the earlier owner of the list
        /// keeps getting notified.
        /// </summary>
        protected internal TNotifyEvent mOldCaptionsChanged;
        /// <summary>
        /// The previous OnChanging handler of the adopted TStringList. CaptionsChanging forwards to
        /// it after pushing the undo entry.
        /// </summary>
        protected internal TNotifyEvent mOldCaptionsChanging;
        /// <summary>
        /// Link to the data source and caption field. Its OnUpdateData is routed to DBChanged in
        /// the constructor, and UpdateDB reads the captions through its DataSet and Field.
        /// </summary>
        protected internal TRtListLink FDataLink;
        /// <summary>
        /// True when captions come from the database. It makes Captions read null, makes
        /// SetCaptionsList reject a list, and picks the Database branch in every save format.
        /// </summary>
        protected internal bool FDBData;
        /// <summary>
        /// Set by DBModified and cleared at the end of UpdateDB, whether or not any records were
        /// read. While it is set, DBChanged does not mark the captions again.
        /// </summary>
        protected internal bool FDBModified;
        /// <summary>
        /// Re-entrancy guard. It is held while UpdateDB walks the data set and while
        /// CalculatePoints resizes the font and builds labels; DBChanged, UpdateDB and
        /// LabelModified do nothing while it is true.
        /// </summary>
        protected internal bool FSetting;
        protected internal TRtBarStyle FBarStyle;
        /// <summary>
        /// Stack makes bars build on the earlier stacked series sharing the category axis. Any
        /// other value places bars side by side within each class.
        /// </summary>
        protected internal TRtBarsOverlayStyle FOverlayStyle;
        protected internal bool FBarsHorizontal;
        /// <summary>
        /// 3D depth setting, 50 by default. CalculatePoints scales it by the bar width into FDepthX
        /// and FDepthY, and ExtraSpaceAt uses it for the 3D margin.
        /// </summary>
        protected internal double F3DDepth;
        /// <summary>
        /// Gap between classes as a percentage of the class width. CalculatePoints puts half of it
        /// before and half after the bars of each class.
        /// </summary>
        protected internal double FClassesDistance;
        /// <summary>
        /// Horizontal 3D offset from the last CalculatePoints pass. It is used when drawing cuboids
        /// and cylinders, in hit testing and to shift labels.
        /// </summary>
        protected internal float FDepthX;
        /// <summary>
        /// Vertical 3D offset from the last CalculatePoints pass, kept at 1 or more like FDepthX.
        /// </summary>
        protected internal float FDepthY;
        /// <summary>
        /// Ellipse shift for cylinders, taken from FDepthY when horizontal and FDepthX when
        /// vertical. It is 0 for the other styles, so the label shift by half of it then has no
        /// effect.
        /// </summary>
        protected internal float FZylShift;
        /// <summary>
        /// Earlier stacked bar series sharing this orientation and category axis, rebuilt by
        /// GetCount. Get_X and Get_Y sum their values, and CalculatePoints starts this bar where
        /// the last of them ended.
        /// </summary>
        protected internal TList FOtherBars;
        /// <summary>
        /// Set by GetCount. It is false when a later bar series shares the orientation and category
        /// axis, which turns OnTopOfBar labels into InTop for stacks and removes label margin in
        /// ExtraSpaceAt.
        /// </summary>
        protected internal bool FTopMost;
        /// <summary>
        /// Second corner of each bar, kept in step with FPoints and FPointIndex so that entry i of
        /// all three describes the same bar.
        /// </summary>
        protected internal TRtPointVector FBottomRight;
        /// <summary>
        /// Label font. Its Size is rewritten on every CalculatePoints pass from the narrowest bar
        /// and FLabelSize, so a size set from outside does not last.
        /// </summary>
        protected internal RtRichLabel.TRtFont FFont;
        /// <summary>
        /// One label record per point while labels are visible, index-aligned with FPoints. PaintGr
        /// reads entry j right after drawing bar j.
        /// </summary>
        protected internal RtRichLabel.TRtRichCaptionRecVector FLabels;
        protected internal TRtBarLabelPosition FLabelPosition;
        protected internal TRtBarLabelFrom FLabelFrom;
        /// <summary>
        /// FormatFloat pattern for value labels. Null or empty falls back to FloatToStr in FmtLab.
        /// </summary>
        protected internal string FLabelFormat;
        /// <summary>
        /// Label size relative to the narrowest bar: CalculatePoints sets the font size to MinWidth
        /// × 0.01 × FLabelSize, and ExtraSpaceAt scales the label margin by it.
        /// </summary>
        protected internal float FLabelSize;
        protected internal bool FLabelVertical;
        /// <summary>
        /// Single OnGetLabel handler. It may replace each label text during CalculatePoints.
        /// </summary>
        protected internal TRtBarLabelEventHandler mGetLabel;
        /// <summary>
        /// Set at the end of Dispose so that a second call does nothing.
        /// </summary>
        private bool Disposed_;

        /// <summary>
        /// FDBModified marks the database captions for reloading on the next UpdateDB.
        /// </summary>
        internal void DBModified()
        {
            FDBModified = true;
            // When labels are shown, LabelModified requests a recalculation, and CalculatePoints
            // then calls UpdateDB, which reloads the captions because FDBModified is now set.
            LabelModified();
        }

        internal string GetDataField()
        {
            string Result = default;
            // CaptionsField reads this, so the caption field name lives only in the link.
            Result = FDataLink.FieldName;
            return Result;
        }

        internal void SetDataField(string Value)
        {
            // Setting only a field name already switches to database mode, even without a data
            // source. UpdateDB later leaves the mode again if the link is still incomplete.
            FDataLink.FieldName = Value;
            FDBData = true;
            DBModified();
        }

        internal TDataSource GetDataSource()
        {
            TDataSource Result = default;
            // The data source is kept only in the link, so Notification compares against this
            // value when a component is removed.
            Result = FDataLink.DataSource;
            return Result;
        }

        /// <summary>
        /// Assignment is skipped while the component is loading with a fixed data source. Failures
        /// from the link are swallowed, and the captions still switch to database mode.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            try
            {
                if (!FDataLink.DataSourceFixed || ((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csLoading) == 0)
                {
                    FDataLink.DataSource = Value;
                }
            }
            catch
            {
            }

            // A null source takes the series out of database mode, so Captions returns the list in
            // FCaptions again.
            if (Value != null)
            {
                FDBData = true;
                DBModified();
                // FreeNotification makes Notification clear the link when the data source is
                // destroyed.
                Value.FreeNotification(this);
            }
            else
                FDBData = false;
        }

        /// <summary>
        /// This ignores updates during destruction, while a reload is already pending, or while
        /// this series is reading the data set itself.
        /// </summary>
        internal void DBChanged(object Sender)
        {
            if (((int)TComponentHelper.get_ComponentState(this) & (int)TComponentState.csDestroying) == 0 && FDBData && !FDBModified && !FSetting && FDataLink.DataSet != null)
            {
                DBModified();
            }
        }

        /// <summary>
        /// This copies the caption field of every record into FCaptions. The user's cursor position
        /// and the control state are restored afterwards. Without a complete link, the series drops
        /// out of database mode.
        /// </summary>
        internal void UpdateDB()
        {
            IntPtr curPos;
            bool restore;

            // The reload runs once per DBModified, because FDBModified is cleared below in every
            // branch. It is also skipped while FSetting is held.
            if (FDBData && FDBModified && !FSetting)
            {
                // The source, the data set and the field are all needed. If any is missing, the
                // else branch ends database mode so that the caption list is used instead.
                if (FDataLink != null && FDataLink.DataSource != null && FDataLink.DataSet != null && FDataLink.Field != null)
                {
                    TDataSet DS = FDataLink.DataSet;

                    // An inactive data set or one with disabled controls loads nothing.
                    // FDBModified is still cleared below, so the captions stay as they were until
                    // the next DBModified.
                    if ((DS.Active) && (!DS.ControlsDisabled()))
                    {
                        // Cleared first, so caption i always belongs to record i of this pass and
                        // old entries cannot remain.
                        FCaptions.Clear();

                        // Capacity is raised to the record count once, so adding the records does
                        // not grow the list step by step.
                        if (FCaptions.Capacity < FDataLink.DataSet.RecordCount)
                        {
                            FCaptions.Capacity = FDataLink.DataSet.RecordCount;
                        }

                        // FSetting is raised before any cursor movement, so the change
                        // notifications caused by First and Next reach DBChanged and are ignored
                        // there.
                        FSetting = true;
                        restore = false;
                        // A null bookmark means there was no position to restore, and the cursor
                        // is left on the last record.
                        curPos = DS.GetBookmark();

                        if (curPos != IntPtr.Zero)
                        {
                            restore = true;
                        }

                        try
                        {
                            // DisableControls stops data-aware controls from following each Next.
                            // The finally block turns them back on even when reading a field
                            // throws.
                            DS.DisableControls();
                            // Reading starts at the first record, so the captions follow data set
                            // order regardless of where the cursor was.
                            DS.First();

                            // A null field gives an empty caption, so caption indices stay aligned
                            // with the records.
                            while (!DS.Eof)
                            {
                                if (FDataLink.Field.IsNull)
                                {
                                    FCaptions.Add(string.Empty);
                                }
                                else
                                {
                                    FCaptions.Add(FDataLink.Field.AsString);
                                }

                                DS.Next();
                            }

                            if (restore)
                            {
                                DS.GotoBookmark(curPos);
                            }
                            else
                            {
                                DS.Last();
                            }

                        }
                        finally
                        {
                            // The bookmark is freed and FSetting dropped in the finally block.
                            // Otherwise an exception in the loop would leave the guard set, and
                            // later updates would be ignored.
                            DS.FreeBookmark(ref curPos);
                            DS.EnableControls();
                            FSetting = false;
                        }
                    }
                }
                else
                {
                    FDBData = false;
                }

                // Cleared in every branch, including the inactive data set and the incomplete
                // link.
                FDBModified = false;
            }
        }

        /// <summary>
        /// Undo is pushed before the change. The value is copied into every related bar series,
        /// because all of them are drawn and laid out together.
        /// </summary>
        internal void SetBarsStyle(TRtBarStyle Value)
        {
            int i;

            if (FBarStyle != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsStyle, "BarStyle");
                }

                FBarStyle = Value;

                if (FGraph != null)
                {
                    // The related list can include this series. The other bar series get the field
                    // set directly, with no undo entry and no RangesModified of their own.
                    for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            (FGraph.FRelatedSeries[i] as TRtBars).FBarStyle = Value;
                        }
                    }
                }

                // Bar style changes the 3D margin computed in ExtraSpaceAt, so the ranges and
                // layout are recomputed rather than only repainted.
                RangesModified();
            }
        }

        internal void SetBarsHorizontal(bool Value)
        {
            int i;

            if (FBarsHorizontal != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsHorizontal, "BarsHorizontal");
                }

                // The flag of this series is set here. Its vectors are swapped in the loop below
                // only when it is part of the graph's related list.
                FBarsHorizontal = Value;

                if (FGraph != null)
                {
                    for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            // Each related series swaps its data vectors, so the category and
                            // value data keep their roles under the new orientation.
                            TRtBars s = FGraph.FRelatedSeries[i] as TRtBars;
                            s.FBarsHorizontal = Value;
                            s.SwapDataVecs();
                            s.RangesModified();
                        }
                    }

                    // After every bar series has flipped, the graph's legends are marked modified.
                    FGraph.LegendsModified();
                }

                // For horizontal bars, pending messages are processed and the chart is marked
                // modified a second time, so that the new layout is applied.
                if (FBarsHorizontal && FGraph != null)
                {
                    Borland.Vcl.Units.Forms.Application.ProcessMessages();
                    FGraph.Modified();
                }
            }
        }

        internal void Set3DDepth(double Value)
        {
            int i;

            if (F3DDepth != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsDepth3D, "Depth3D");
                }

                // Only the stored depth changes here. The drawn depth comes from the next
                // CalculatePoints pass, which scales it by the bar width.
                F3DDepth = Value;

                if (FGraph != null)
                {
                    for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            (FGraph.FRelatedSeries[i] as TRtBars).F3DDepth = Value;
                        }
                    }
                }

                // Depth feeds the extra margin in ExtraSpaceAt, so the ranges are recalculated
                // rather than only repainted.
                RangesModified();
            }
        }

        internal void SetClassesDistance(double Value)
        {
            int i;

            if (FClassesDistance != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsClassesDistance, "ClassesDistance");
                }

                // The gap changes both the bar widths in CalculatePoints and the margin in
                // ExtraSpaceAt.
                FClassesDistance = Value;

                if (FGraph != null)
                {
                    for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            (FGraph.FRelatedSeries[i] as TRtBars).FClassesDistance = Value;
                        }
                    }
                }

                // Range recalculation makes the new gap show up in both the layout and the
                // margins.
                RangesModified();
            }
        }

        internal void SetOverlayStyle(TRtBarsOverlayStyle Value)
        {
            int i;

            if (FOverlayStyle != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsOverlayStyle, "OverlayStyle");
                }

                // This setter does not call RangesModified. The chart is marked modified only
                // through FGraph, so without a graph only the field changes.
                FOverlayStyle = Value;

                if (FGraph != null)
                {
                    // The overlay style of every related bar series is changed inside one
                    // BeginUpdate and EndUpdate block.
                    FGraph.BeginUpdate();

                    for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            (FGraph.FRelatedSeries[i] as TRtBars).FOverlayStyle = Value;
                        }
                    }

                    // The update block is closed before the extra message pass, so the second
                    // Modified takes effect.
                    if (FBarsHorizontal)
                    {
                        FGraph.Modified();
                        FGraph.EndUpdate();
                        Borland.Vcl.Units.Forms.Application.ProcessMessages();
                        FGraph.Modified();
                    }
                    else
                    {
                        FGraph.Modified();
                        FGraph.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Labels above the bar change the needed margins, so the ranges are recalculated. Other
        /// positions only move points. Invisible labels need nothing.
        /// </summary>
        internal void LabelModified()
        {
            // The FSetting check matters because CalculatePoints changes FFont.Size, and the
            // font's resize callback is LabelModified. Without the check, building labels would
            // request yet another recalculation.
            if (FLabelPosition != TRtBarLabelPosition.Invisible && !FSetting)
            {
                switch (FLabelPosition)
                {
                    // OnTopOfBar labels stick out past the bars and add to ExtraSpaceAt, so the
                    // ranges must be redone.
                    case TRtBarLabelPosition.OnTopOfBar:
                        RangesModified();
                        break;

                    default:
                        // Labels inside the bars only need their positions recomputed.
                        PointsModified();
                        break;
                }
            }
        }

        /// <summary>
        /// The list's previous handlers are still called after this series reacts.
        /// </summary>
        internal void CaptionsChanged(object Sender)
        {
            // The labels are refreshed first, then the previous OnChange handler of the list runs.
            LabelModified();

            if (mOldCaptionsChanged != null)
            {
                mOldCaptionsChanged(Sender);
            }
        }

        internal void CaptionsChanging(object Sender)
        {
            // Undo is pushed before the list changes, so the entry holds the old contents.
            if (FUndoStack != null)
            {
                FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsCaptionsList, "Captions");
            }

            if (mOldCaptionsChanging != null)
            {
                mOldCaptionsChanging(Sender);
            }
        }

        /// <summary>
        /// In database mode there is no editable caption list, so null is returned.
        /// </summary>
        internal TStrings GetCaptionsList()
        {
            TStrings Result = default;

            if (FDBData)
            {
                // In database mode the list is not exposed, even though FCaptions still holds the
                // loaded database captions.
                Result = null;
            }
            else
            {
                Result = FCaptions;
            }

            return Result;
        }

        /// <summary>
        /// A non-null list may not be assigned in database mode. Null clears the current list and
        /// does not replace it.
        /// </summary>
        internal void SetCaptionsList(TStrings Value)
        {
            // In database mode only null is accepted, and it only clears the captions loaded from
            // the database.
            if (FDBData && Value != null)
            {
                throw new EExternal(RtLocalize.Units.RtLocalize.sCaptionsDB);
            }

            // Assigning the list already held does nothing, not even an undo entry.
            if (!object.Equals(Value, FCaptions))
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsCaptionsList, "Captions");
                }

                if (Value == null)
                {
                    // Null empties the current list. The object and its ownership stay as they
                    // are, so an owned list remains owned.
                    FCaptions.Clear();
                }
                else
                {
                    // An owned list is freed before it is replaced. The new list is only
                    // referenced, so this series never frees it.
                    if (FOwnsCaptions)
                    {
                        // The list made in the constructor is freed before the reference is
                        // replaced. An adopted list is never freed by this series.
                        FCaptions.Free();
                    }

                    // From here on the series only references the list. Dispose leaves it to its
                    // owner.
                    FOwnsCaptions = false;
                    FCaptions = Value;

                    // The series hooks the change events of a TStringList to refresh labels and
                    // record undo, and keeps the handlers already set on it.
                    if (FCaptions != null && FCaptions is TStringList)
                    {
                        // Only a TStringList is hooked. Another TStrings type is used as it is,
                        // without automatic label refresh or undo on change.
                        mOldCaptionsChanged = (FCaptions as TStringList).OnChange;
                        (FCaptions as TStringList).OnChange = CaptionsChanged;
                        mOldCaptionsChanging = (FCaptions as TStringList).OnChanging;
                        (FCaptions as TStringList).OnChanging = CaptionsChanging;
                    }
                }

                // The labels are refreshed for the new contents whether the list was cleared or
                // replaced.
                LabelModified();
            }
        }

        /// <summary>
        /// LabelSize is scaled by the font size ratio, so the relative label size follows the new
        /// font. For example, old size 12, new size 24 and LabelSize 20 give 40.
        /// </summary>
        internal void SetFont(RtRichLabel.TRtFont Value)
        {
            int oldSize;

            // The font's own undo helper records the font before any change.
            FFont.PushToUndoStack(FUndoStack, RtLocalize.Units.RtLocalize.sBarsFont);
            // The old size is taken before Assign, because the label size is rescaled against it
            // below.
            oldSize = FFont.Size;
            FFont.Assign(Value);
            FLabelSize = (float)(FFont.Size / (double)oldSize * FLabelSize);

            if (FLabelSize != (double)oldSize)
            {
                LabelModified();
            }
        }

        [return: RtGDI.TRtColor]
        internal int GetLabelColor()
        {
            int Result = default;
            // The label colour is the fill colour of the label font, not a separate field.
            Result = FFont.FillColor;
            return Result;
        }

        internal void SetLabelColor([RtGDI.TRtColor]
        int Value)
        {
            // Setting the same colour does nothing, not even an undo entry.
            if (FFont.FillColor != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsLabelColor, "LabelColor");
                }

                // FFont.FillColor is also what the binary, XML and INI formats save as the label
                // colour.
                FFont.FillColor = Value;

                // A colour change only needs a repaint when labels are shown.
                if (FLabelPosition != TRtBarLabelPosition.Invisible)
                {
                    Invalidate();
                }
            }
        }

        internal void SetLabelFormat(string Value)
        {
            // Ordinal comparison is exact and case-sensitive, and null differs from empty, so
            // changing null to an empty string still counts as a change.
            if (string.CompareOrdinal(FLabelFormat, Value) != 0)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsLabelFormat, "LabelFormat");
                }

                // Value labels are reformatted on the next point pass through FmtLab.
                FLabelFormat = Value;
                LabelModified();
            }
        }

        internal void SetLabelFrom(TRtBarLabelFrom Value)
        {
            // A change of source switches the labels between formatted values and caption texts.
            if (FLabelFrom != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsLabelFrom, "LabelFrom");
                }

                FLabelFrom = Value;
                LabelModified();
            }
        }

        internal void SetLabelPosition(TRtBarLabelPosition Value)
        {
            if (FLabelPosition != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsLabelPosition, "LabelPosition");
                }

                // RangesModified is called directly here, not LabelModified. LabelModified does
                // nothing for Invisible, so turning labels off would otherwise leave the old label
                // margin in place.
                FLabelPosition = Value;
                RangesModified();
            }
        }

        internal void SetLabelVertical(bool Value)
        {
            if (FLabelVertical != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsLabelVertical, "LabelVertical");
                }

                // Vertical labels swap width and height in placement and change which formula
                // ExtraSpaceAt uses.
                FLabelVertical = Value;
                LabelModified();
            }
        }

        internal void SetLabelSize(float Value)
        {
            if (FLabelSize != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sBarsLabelSize, "LabelSize");
                }

                // The new size takes effect when CalculatePoints next derives the font size from
                // it.
                FLabelSize = Value;
                LabelModified();
            }
        }

        internal double Get_X(int Idx)
        {
            double Result = default;
            TRtBars Bar;
            int i;

            // When stacked horizontally, the result is the sum of the transformed X values of
            // every lower stacked series at this index, plus this series' own value. Lower series
            // that have no value at the index add nothing.
            if (FOverlayStyle == TRtBarsOverlayStyle.Stack && FBarsHorizontal)
            {
                // Example for three stacked horizontal series with untransformed values 2, 3 and 4
                // at index 1: the third series' Get_X(1) sums 2 and 3 from FOtherBars, adds its
                // own 4 and gives 9.
                Result = 0;

                for (i = 0; i <= FOtherBars.Count - 1; i++)
                {
                    Bar = FOtherBars[i] as TRtBars;

                    // An indexer always has a value. A real vector that is too short or has a gap
                    // at this index is skipped, so that reading past its end never happens.
                    if (!(Bar.XData is TRtIndexer) && (Bar.XData.Count <= Idx || !Bar.HasValuesAt(Idx)))
                    {
                        continue;
                    }

                    // Each lower series applies its own transform to its own value, so series with
                    // different transforms still stack in transformed units.
                    Result += Bar.TransformX(Bar.XData[Idx], Idx);
                }

                // A gap in this series adds nothing, so the result is just the total of the lower
                // series.
                if ((XData is TRtIndexer) || HasValuesAt(Idx))
                {
                    Result += TransformX(XData[Idx], Idx);
                }
            }
            else
                if ((XData is TRtIndexer) || HasValuesAt(Idx))
            {
                // Without stacking the value is only this series' transformed value at the index.
                Result = TransformX(XData[Idx], Idx);
            }
            else
            {
                // A missing value gives 0, which is the zero line of the value axis.
                Result = 0;
            }

            return Result;
        }

        /// <summary>
        /// This mirrors Get_X for vertical stacking, where the Y values are added.
        /// </summary>
        internal double Get_Y(int Idx)
        {
            double Result = default;
            TRtBars Bar;
            int i;

            if (FOverlayStyle == TRtBarsOverlayStyle.Stack && !FBarsHorizontal)
            {
                // The sum starts at 0, so with no lower series the result is the plain transformed
                // value.
                Result = 0;

                for (i = 0; i <= FOtherBars.Count - 1; i++)
                {
                    Bar = FOtherBars[i] as TRtBars;

                    // The same skip rule as in Get_X, applied to the Y vector. An indexer always
                    // counts, and a short or gapped vector is skipped.
                    if (!(Bar.YData is TRtIndexer) && (Bar.YData.Count <= Idx || !Bar.HasValuesAt(Idx)))
                    {
                        continue;
                    }

                    Result += Bar.TransformY(Bar.YData[Idx], Idx);
                }

                // This series' own value goes on top of the lower sums.
                if ((YData is TRtIndexer) || HasValuesAt(Idx))
                {
                    Result += TransformY(YData[Idx], Idx);
                }
            }
            else
                if ((YData is TRtIndexer) || HasValuesAt(Idx))
            {
                // Unstacked or horizontal: just this series' transformed Y value, which is a class
                // boundary when the bars lie horizontally.
                Result = TransformY(YData[Idx], Idx);
            }
            else
            {
                // A gap maps to 0.
                Result = 0;
            }

            return Result;
        }

        /// <summary>
        /// Without a format the default float text is used. Otherwise the text follows the SysUtils
        /// FormatFloat pattern.
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        internal string FmtLab(double Num)
        {
            string Result = default;

            // Both null and empty choose the unformatted text.
            if (string.IsNullOrEmpty(FLabelFormat))
            {
                Result = Borland.Vcl.Units.SysUtils.FloatToStr(Num);
            }
            else
            {
                // Example: format "0.0" and 3.14159 give "3.1".
                Result = Borland.Vcl.Units.SysUtils.FormatFloat(FLabelFormat, Num);
            }

            return Result;
        }

        /// <summary>
        /// Removal of the linked data source switches the captions out of database mode.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            // The base class handles its own references first.
            base.Notification(AComponent, Operation);

            // The removed component is compared with the data source held by the link. Removal of
            // any other component leaves database mode alone.
            if (Operation == TOperation.opRemove && FDataLink != null && object.Equals(AComponent, DataSource))
            {
                FDBData = false;
                // The link is cleared so that it does not keep pointing to a freed component, and
                // captions fall back to the list.
                FDataLink.DataSource = null;
            }
        }

        protected internal override int GetCount()
        {
            int Result = default;

            // Without both vectors the count stays 0, and Calculate and CalculatePoints then
            // produce nothing.
            if (XData != null && YData != null)
            {
                // The category vector holds class boundaries: bar i spans from boundary i to
                // boundary i+1. The count is therefore one less than the boundary count. For
                // example, 5 values with 5 boundaries give 4 bars, and 5 values with 3 boundaries
                // give 2.
                if (FBarsHorizontal)
                {
                    Result = XData.Count;

                    // An indexer supplies any index, so it never limits the count.
                    if (!(YData is TRtIndexer) && YData.Count <= Result)
                    {
                        // Example for horizontal bars: 5 values in X and 5 boundaries in Y give 4
                        // bars.
                        Result = YData.Count - 1;
                    }
                }
                else
                {
                    Result = YData.Count;

                    if (!(XData is TRtIndexer) && XData.Count <= Result)
                    {
                        Result = XData.Count - 1;
                    }
                }

                // Trailing outliers are dropped from the end only. An outlier in the middle still
                // counts as a bar.
                if (!OutliersVisible)
                {
                    if (FBarsHorizontal)
                    {
                        // Example: 4 bars where the last two values are outliers. Index 3 is
                        // checked and the count drops to 3, index 2 drops it to 2, and index 1 is
                        // not an outlier, so 2 bars remain.
                        while (Result > 0 && XData.IsOutlier(Result - 1))
                        {
                            Result--;
                        }
                    }
                    else
                    {
                        while (Result > 0 && YData.IsOutlier(Result - 1))
                        {
                            Result--;
                        }
                    }
                }

                // In stacked mode, each series collects the earlier bar series in the related list
                // that also stack, share its orientation and share its category axis (the Y axis
                // when horizontal, the X axis when vertical). Get_X and Get_Y then add their
                // values on top of those lower series.
                if (Result > 0)
                {
                    int r;
                    int i;
                    TRtBars Bar;

                    if (FOverlayStyle == TRtBarsOverlayStyle.Stack)
                    {
                        // The list is rebuilt on every call, so it follows the current order of
                        // the related list and current settings.
                        FOtherBars.Clear();

                        // Only series before this one in the related list are searched, so
                        // position in that list decides what is stacked below.
                        for (r = 0; r <= FGraph.FRelatedSeries.IndexOf(this) - 1; r++)
                        {
                            if (FGraph.FRelatedSeries[r] is TRtBars)
                            {
                                TRtBars s = FGraph.FRelatedSeries[r] as TRtBars;

                                // Series that do not stack or that lie in the other orientation
                                // are never counted as below.
                                if (s.OverlayStyle == TRtBarsOverlayStyle.Stack && s.BarsHorizontal == FBarsHorizontal)
                                {
                                    // Horizontal bars share categories on the Y axis and vertical
                                    // bars on the X axis, so that axis must be the same object.
                                    if (s.BarsHorizontal && object.Equals(s.YAxis, YAxis) || !s.BarsHorizontal && object.Equals(s.XAxis, XAxis))
                                    {
                                        // The element added is the series s itself, taken again
                                        // from the related list.
                                        FOtherBars.Add(s.FGraph.FRelatedSeries[r]);

                                        // This series is registered with the lower series' value
                                        // vector, so that a change in a lower bar's data also
                                        // reaches the bars stacked on it.
                                        if (s.FBarsHorizontal)
                                        {
                                            // The IndexOf check keeps this series from being
                                            // registered more than once, since GetCount runs on
                                            // every Calculate.
                                            if (s.XData.FRelatedSeries.IndexOf(this) < 0)
                                            {
                                                s.XData.FRelatedSeries.Add(this);
                                            }
                                        }
                                        else
                                            if (s.YData.FRelatedSeries.IndexOf(this) < 0)
                                        {
                                            s.YData.FRelatedSeries.Add(this);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // FTopMost stays true only while no later bar series shares this orientation
                    // and category axis. Labels above the bar and the extra top or right margin
                    // depend on it.
                    FTopMost = true;

                    // Only series after this one are searched, so the last series in the stack
                    // order is the topmost.
                    for (i = FGraph.FRelatedSeries.IndexOf(this) + 1; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            Bar = FGraph.FRelatedSeries[i] as TRtBars;

                            if (Bar.BarsHorizontal == FBarsHorizontal)
                            {
                                // The same category-axis test as in the stacking search above.
                                if (Bar.BarsHorizontal && object.Equals(Bar.YAxis, YAxis) || !Bar.BarsHorizontal && object.Equals(Bar.XAxis, XAxis))
                                {
                                    // One later series is enough to settle the flag.
                                    FTopMost = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// This writes the Bars and Labels nodes, then either a Database node or a Captions node as
        /// the last child, which ReadFrom(IXMLNode) depends on.
        /// </summary>
        protected internal override void WriteToInner(IXMLNode Node)
        {
            base.WriteToInner(Node);

            int i;
            IXMLNode C = Node.AddChild("Bars", -1);
            C.SetAttribute("OverlayStyle", (byte)FOverlayStyle);
            C.SetAttribute("Horizontal", FBarsHorizontal);
            C.SetAttribute("Depth3D", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(F3DDepth));
            C.SetAttribute("ClassesDistance", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FClassesDistance));

            C = Node.AddChild("Labels", -1);
            C.SetAttribute("Size", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelSize));
            C.SetAttribute("Vertical", FLabelVertical);
            C.SetAttribute("Color", RtGDI.Units.RtGDI.ARGBToString(FFont.FillColor, false));
            C.SetAttribute("Position", (byte)FLabelPosition);
            C.SetAttribute("From", (byte)FLabelFrom);
            C.SetAttribute("Format", FLabelFormat);

            C = C.AddChild("Font", -1);
            C.SetAttribute("Name", Font.Name);
            C.SetAttribute("Style", Borland.Vcl.Units.SysUtils.IntToStr((int)Font.Style));
            if (FDBData)
            {
                C = Node.AddChild("Database", -1);
                C.SetAttribute("DataSource", RtIO.Units.RtIO.GetComponentRef(DataSource));
                C.SetAttribute("CaptionsField", CaptionsField);
            }
            else
            {
                C = Node.AddChild("Captions", -1);
                C.SetAttribute("Count", FCaptions.Count);

                if (FCaptions.Count > 0)
                {
                    for (i = 0; i <= FCaptions.Count - 1; i++)
                    {
                        IXMLNode I = C.AddChild("Item", -1);
                        I.SetText(FCaptions[i]);
                    }
                }
            }
        }

        /// <summary>
        /// The defaults are blue outline, navy fill, depth 50, hidden value labels, bold 12-point
        /// Arial and label size 20. The caption list is created and owned here.
        /// </summary>
        public TRtBars(System.ComponentModel.Component AOwner) 
            : base(AOwner)
        {
            Line.Color = RtGDI.Units.RtGDI.ColorToARGB("Blue");
            Area.ForeColor = RtGDI.Units.RtGDI.ColorToARGB("Navy");
            Area.Visible = true;
            F3DDepth = 50;
            FOtherBars = new TList();
            FBottomRight = new TRtPointVector();
            FLabelPosition = TRtBarLabelPosition.Invisible;
            FLabelFrom = TRtBarLabelFrom.Value;
            FFont = new TRtFont(Invalidate);
            FFont.set_OnNeedsResize(LabelModified);
            FFont.Name = "Arial";
            FFont.Size = 12;
            FFont.Style = TFontStyles.fsBold;
            FFont.Color = TColor.clRed;
            FLabelSize = 20;
            FLabels = new RtRichLabel.TRtRichCaptionRecVector();
            FCaptions = new TStringList();
            (FCaptions as TStringList).OnChange = CaptionsChanged;
            (FCaptions as TStringList).OnChanging = CaptionsChanging;
            FDataLink = new TRtListLink();
            FDataLink.OnUpdateData = DBChanged;
        }

        /// <summary>
        /// The guard makes repeated Dispose calls free the owned objects only once.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FOtherBars.Free();
                FBottomRight.Free();
                FFont.Free();
                FLabels.Free();
                if (FOwnsCaptions)
                {
                    FCaptions.Free();
                }
                FDataLink.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// This computes one rectangle per bar: FPoints holds the top-left corner, FBottomRight
        /// holds the opposite corner, and FPointIndex holds the data index. It also computes the 3D
        /// depths, the label font size and one label record per bar. The lists are rebuilt on
        /// every pass.
        /// </summary>
        public override void CalculatePoints()
        {
            float d;
            int i, j, LogCount;
            System.Drawing.PointF Pt1 = default, Pt2 = default;
            double Gap = FClassesDistance;
            double Layer = F3DDepth;
            float W = 0, E, T, ClassStart, ClassEnd;
            double MinWidth;
            RtRichLabel.TRtRichCaptionRec R = default;
            float LabW, LabH;
            int NumOverlayedBar;
            TRtBarLabelEventArgs LabEvntArg = default;
            string S;
            bool StackedBelow;

            System.Drawing.Graphics LabelGraphics;

            // All three lists are emptied first. With no bars they stay empty, so neither drawing
            // nor hit testing sees stale rectangles.
            FPoints.Clear();
            FBottomRight.Clear();
            FPointIndex.Clear();

            // Empty vectors or a zero count skip the layout, but FLastPointsCount and
            // FRecalculatePoints are still updated at the end.
            if (FCount > 0 && XData.Count > 0 && YData.Count > 0)
            {
                // First determine the width of the bars
                j = 1;

                // Stacked bars take the full class width. Side-by-side bars split it between every
                // non-stacked bar series on the same category axis, and j is this series' 1-based
                // slot. The largest gap and depth among them are used, so that all of them line
                // up.
                if (FOverlayStyle == TRtBarsOverlayStyle.Stack)
                {
                    // A stack uses the whole usable width of the class, with this series in slot
                    // 1.
                    NumOverlayedBar = 1;
                }
                else
                {
                    // The count starts at 0 and includes this series when it is found in the list.
                    NumOverlayedBar = 0;

                    // The loop visits every bar series in the related list, before and after this
                    // one, so all side-by-side series agree on the number of slots.
                    for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                    {
                        if (FGraph.FRelatedSeries[i] is TRtBars)
                        {
                            TRtBars s = FGraph.FRelatedSeries[i] as TRtBars;

                            if (s.OverlayStyle == TRtBarsOverlayStyle.Stack)
                            {
                                // Stacked series take no slot, and their gap and depth are not
                                // used here.
                                continue;
                            }

                            if (s.FBarsHorizontal && object.Equals(s.YAxis, YAxis) || !s.FBarsHorizontal && object.Equals(s.XAxis, XAxis))
                            {
                                NumOverlayedBar++;

                                // Slot j is this series' 1-based position among the side-by-side
                                // series, counted in related-list order.
                                if (object.Equals(s.FGraph.FRelatedSeries[i], this))
                                {
                                    j = NumOverlayedBar;
                                }

                                // The largest gap and depth win, so every side-by-side series lays
                                // out its classes the same way.
                                if (s.FClassesDistance > Gap)
                                {
                                    Gap = s.FClassesDistance;
                                }

                                if (s.F3DDepth > Layer)
                                {
                                    Layer = s.F3DDepth;
                                }
                            }
                        }
                    }
                }

                // E is the world coordinate of value 0 on the value axis. Unstacked bars grow from
                // it.
                if (FBarsHorizontal)
                {
                    E = (float)XAxis.NumberToWorld(0);
                }
                else
                {
                    E = (float)YAxis.NumberToWorld(0);
                }

                // MinWidth starts at the largest double, so the first bar's width always replaces
                // it.
                MinWidth = double.MaxValue;

                // Bar i spans from boundary i (LogCount) to boundary i+1 (idx), read through Get_X
                // or Get_Y.
                for (i = 0; i <= FCount - 1; i++)
                {
                    LogCount = i;
                    int idx = i + 1;

                    if (FBarsHorizontal)
                    {
                        // A twisted category axis runs the other way, so the boundaries are
                        // swapped to keep ClassStart on the same side.
                        if (YAxis.Twisted)
                        {
                            ClassEnd = YAxis.NumberToWorld(Get_Y(LogCount));
                            ClassStart = YAxis.NumberToWorld(Get_Y(idx));
                        }
                        else
                        {
                            ClassStart = YAxis.NumberToWorld(Get_Y(LogCount));
                            ClassEnd = YAxis.NumberToWorld(Get_Y(idx));
                        }

                        // Gap is a percentage of the class width, and it is split half before and
                        // half after. For example, a class 100 wide with Gap 20 gives T = 10 and a
                        // usable width W of 80. With two bars side by side, slot 2 covers offsets
                        // 50 to 90 from the class start.
                        W = (float)Math.Abs(ClassStart - ClassEnd);
                        T = (float)(W * Gap / 200);
                        W = (float)(W - 2 * T);

                        // On the horizontal axis, screen Y grows downward, so the bars are laid
                        // out by subtracting from the class start.
                        Pt2.Y = (float)(-T + (ClassStart - (double)W / NumOverlayedBar * (j - 1)));
                        Pt1.Y = (float)(-T + (ClassStart - (double)W / NumOverlayedBar * j));
                        // The value end of a horizontal bar comes from the stacked or plain X
                        // value.
                        Pt2.X = XAxis.NumberToWorld(Get_X(LogCount));

                        // A stacked bar starts where the topmost lower series ended at the same
                        // index. Otherwise it starts at the zero line E of the value axis.
                        if (FOverlayStyle == TRtBarsOverlayStyle.Stack && FOtherBars.Count > 0 && (FOtherBars[FOtherBars.Count - 1] as TRtBars).FBottomRight.Count > LogCount)
                        {
                            // This reads the lower series' rectangles as they stand, so they must
                            // be current. PaintGr recalculates the series in related-list order,
                            // lower ones first.
                            System.Drawing.PointF Pt = (FOtherBars[FOtherBars.Count - 1] as TRtBars).FBottomRight[LogCount];
                            Pt1.X = Pt.X;
                        }
                        else
                        {
                            // Unstacked horizontal bars start one unit right of the zero line,
                            // while vertical bars below start exactly at E.
                            Pt1.X = (float)(E + 1);
                        }
                    }
                    else
                    {
                        if (XAxis.Twisted)
                        {
                            ClassEnd = XAxis.NumberToWorld(Get_X(LogCount));
                            ClassStart = XAxis.NumberToWorld(Get_X(idx));
                        }
                        else
                        {
                            ClassStart = XAxis.NumberToWorld(Get_X(LogCount));
                            ClassEnd = XAxis.NumberToWorld(Get_X(idx));
                        }

                        // Vertical example: a class from world 100 to 200 with Gap 20 gives W =
                        // 100, T = 10 and W = 80. With two slots, slot 1 spans X from 110 to 150.
                        W = (float)Math.Abs(ClassEnd - ClassStart);
                        T = (float)(W * Gap / 200);
                        W = (float)(W - 2 * T);
                        Pt1.X = (float)(T + ClassStart + (double)W / NumOverlayedBar * (j - 1));
                        Pt2.X = (float)(T + ClassStart + (double)W / NumOverlayedBar * j);
                        // The top edge comes from the stacked or plain Y value, so a stacked bar's
                        // top is the stack's total.
                        Pt1.Y = YAxis.NumberToWorld(Get_Y(LogCount));

                        if (FOverlayStyle == TRtBarsOverlayStyle.Stack && FOtherBars.Count > 0 && (FOtherBars[FOtherBars.Count - 1] as TRtBars).FPoints.Count > LogCount)
                        {
                            // A stacked vertical bar's bottom is the top of the topmost lower
                            // series at this index.
                            System.Drawing.PointF Pt = (FOtherBars[FOtherBars.Count - 1] as TRtBars).FPoints[LogCount];
                            Pt2.Y = Pt.Y;
                        }
                        else
                        {
                            Pt2.Y = E;
                        }
                    }

                    // The narrowest usable width sets the label font size below.
                    if (W < MinWidth)
                    {
                        MinWidth = W;
                    }

                    // The three lists grow together, one entry per bar, in data order.
                    FPoints.Add(Pt1);
                    FPointIndex.Add(LogCount);
                    FBottomRight.Add(Pt2);
                }

                // The depths are derived from the last computed width W. For example, W = 80 with
                // Layer 50 gives FDepthX of about 16.7 and FDepthY = 10. Both are kept at least 1.
                FDepthX = (float)(W * Layer / 240);
                // Both depths use the W of the last bar only, not MinWidth.
                FDepthY = (float)(W * Layer / 400);

                // A zero or negative width would give a zero or negative depth, so both depths are
                // kept at 1 or more.
                if (FDepthX <= 0)
                {
                    FDepthX = 1;
                }

                if (FDepthY <= 0)
                {
                    FDepthY = 1;
                }

                // Cylinders use the depth across the bar as the ellipse shift. Labels are moved by
                // half of that shift so that they stay centred on the curved face.
                if (FBarStyle == TRtBarStyle.Cylinder)
                {
                    if (FBarsHorizontal)
                    {
                        FZylShift = FDepthY;
                    }
                    else
                    {
                        FZylShift = FDepthX;
                    }
                }
                else
                {
                    FZylShift = 0;
                }

                // A non-positive minimum width would produce a zero or negative font, so 100 is
                // used instead.
                if (MinWidth <= 0)
                {
                    // The fallback also covers bars that collapsed to zero width, such as a class
                    // with equal boundaries.
                    MinWidth = 100;
                }

                // The database captions are refreshed just before the labels read them. UpdateDB
                // returns at once when nothing changed.
                UpdateDB();
                // FSetting is held while the font is resized and the labels are built, so that
                // DBChanged and UpdateDB ignore the notifications those steps cause.
                FSetting = true;
                // The label font scales with the narrowest bar. For example, MinWidth 80 with
                // LabelSize 20 gives 80 × 0.01 × 20 = 16.
                d = (float)(MinWidth * 0.01 * FLabelSize);
                // Math.Round rounds halves to even, so 16.5 becomes 16 and 17.5 becomes 18.
                FFont.Size = (int)Math.Round((double)d);

                // The label records are cleared even when labels are invisible, so FLabels stays
                // empty in that case.
                FLabels.Clear();
                if (FLabelPosition != TRtBarLabelPosition.Invisible)
                {
                    // A Graphics on the chart canvas is needed only to measure the label text, and
                    // it is freed after the loop.
                    LabelGraphics = System.Drawing.Graphics.FromHdc((System.IntPtr)(int)FGraph.Canvas.Handle);
                    // A bar is stacked below when it stacks and a later series covers the same
                    // categories.
                    StackedBelow = FOverlayStyle == TRtBarsOverlayStyle.Stack && !FTopMost;

                    // A bar with another stack above it has no free space over its top. The stored
                    // LabelPosition is therefore changed to InTop, and it stays InTop afterwards.
                    if (StackedBelow && FLabelPosition == TRtBarLabelPosition.OnTopOfBar)
                    {
                        // This writes the field without undo. Later passes then see InTop, and the
                        // property reads InTop from now on.
                        FLabelPosition = TRtBarLabelPosition.InTop;
                    }

                    for (i = 0; i <= FPoints.Count - 1; i++)
                    {
                        S = string.Empty;
                        // j now holds the data index of point i, which is also the caption index
                        // and the index passed to OnGetLabel.
                        j = FPointIndex[i];

                        if (FLabelFrom == TRtBarLabelFrom.Value)
                        {
                            if (FBarsHorizontal)
                            {
                                // The label shows this series' own transformed value, not the
                                // stacked total that sets the bar's length.
                                S = FmtLab(TransformX(XData[j], j));
                            }
                            else
                            {
                                S = FmtLab(TransformY(YData[j], j));
                            }
                        }
                        else
                            if (j < FCaptions.Count)
                        {
                            // A data index past the end of the caption list leaves the label
                            // empty.
                            S = FCaptions[j];
                        }

                        // OnGetLabel may replace the caption built from the value or from the
                        // caption list. It receives the data index, not the point index.
                        if (mGetLabel != null)
                        {
                            // LabEvntArg is passed by reference, so the handler's Caption is read
                            // back as the label text.
                            LabEvntArg.Caption = S;
                            LabEvntArg.Index = j;
                            mGetLabel(this, ref LabEvntArg);
                            S = LabEvntArg.Caption;
                        }

                        // R is one struct reused for every label, and every field set here is
                        // overwritten for each bar.
                        R.Caption = S;
                        R.Font = FFont;
                        R.FColorOverride = 0;
                        // The label is measured with the font before the angle is set, so width
                        // and height are the unrotated text size.
                        R.ParseForSize(LabelGraphics, null);
                        R.Align = RtRichLabel.TRtContentAlignment.MiddleCenter;

                        // Vertical text swaps the width and the height used for placement.
                        if (FLabelVertical)
                        {
                            if (FBarsHorizontal)
                            {
                                // Horizontal bars turn the text to 270 degrees and vertical bars
                                // to 90.
                                R.Angle = 270;
                            }
                            else
                            {
                                R.Angle = 90;
                            }

                            LabH = R.Width;
                            LabW = R.Height;
                        }
                        else
                        {
                            R.Angle = 0;
                            LabW = R.Width;
                            LabH = R.Height;
                        }

                        if (FBarsHorizontal)
                        {
                            // Horizontal labels are centred across the bar's thickness.
                            R.Y = (float)(FPoints[i].Y + (FBottomRight[i].Y - FPoints[i].Y) * 0.5);

                            switch (FLabelPosition)
                            {
                                case TRtBarLabelPosition.Invisible:
                                    break;

                                case TRtBarLabelPosition.OnBottom:
                                    if (FLabelVertical)
                                    {
                                        // Example for OnBottom with a horizontal label 40 wide and
                                        // 10 high: R.X lies 20 + 5 = 25 units past the bar's base.
                                        R.X = FPoints[i].X + LabW;
                                    }
                                    else
                                    {
                                        R.X = (float)(FPoints[i].X + LabW * 0.5 + LabH * 0.5);
                                    }

                                    break;

                                case TRtBarLabelPosition.Centered:
                                    // Centered puts the label halfway between base and end.
                                    R.X = (float)(FPoints[i].X + (FBottomRight[i].X - FPoints[i].X) * 0.5);
                                    break;

                                case TRtBarLabelPosition.GoldenCut:
                                    // For horizontal bars, 0.618 is measured from the base. In the
                                    // vertical case below, 0.381966 is measured from the top,
                                    // which is the same point 0.618 up from the base.
                                    R.X = (float)(FPoints[i].X + (FBottomRight[i].X - FPoints[i].X) * 0.6180339);
                                    break;

                                case TRtBarLabelPosition.ThreeFourth:
                                    // Three quarters of the way from base to end.
                                    R.X = (float)(FPoints[i].X + (FBottomRight[i].X - FPoints[i].X) * 0.75);
                                    break;

                                case TRtBarLabelPosition.InTop:
                                    if (FLabelVertical)
                                    {
                                        // InTop places the label near the bar's end, inside the
                                        // bar.
                                        R.X = FBottomRight[i].X - LabW;
                                    }
                                    else
                                    {
                                        R.X = (float)(FBottomRight[i].X - LabW * 0.5 - LabH * 0.5);
                                    }

                                    break;

                                case TRtBarLabelPosition.OnTopOfBar:
                                    if (FLabelVertical)
                                    {
                                        // OnTopOfBar places the label past the bar's end.
                                        R.X = (float)(FBottomRight[i].X + LabW * 0.5);
                                    }
                                    else
                                    {
                                        R.X = (float)(FBottomRight[i].X + LabW * 0.5 + LabH * 0.25);
                                    }

                                    if (FBarStyle == TRtBarStyle.Cuboid)
                                    {
                                        // Cuboids raise the label by half the vertical depth so
                                        // that it sits level with the 3D top face.
                                        R.Y = (float)(R.Y - FDepthY * 0.5);
                                    }

                                    if (FBarStyle != TRtBarStyle.Flat)
                                    {
                                        // Cuboids and cylinders push the label past the 3D face.
                                        R.X = R.X + FDepthX;
                                    }

                                    break;
                            }

                            // A label that does not fit inside the bar is moved past the bar's
                            // end. Under a stacked bar it is centred instead, because the space
                            // past the end belongs to the bar above.
                            if (FLabelPosition != TRtBarLabelPosition.OnTopOfBar)
                            {
                                // Example: a bar from X 100 to 130 with a label 40 wide, centred
                                // at 115. 115 > 130 − 20, so the label does not fit and is moved.
                                if (R.X > FBottomRight[i].X - LabW * 0.5 || R.X < FPoints[i].X + LabW * 0.5)
                                {
                                    if (StackedBelow)
                                    {
                                        R.X = (float)(FPoints[i].X + (FBottomRight[i].X - FPoints[i].X) * 0.5);
                                    }
                                    else
                                    {
                                        if (FLabelVertical)
                                        {
                                            R.X = (float)(FBottomRight[i].X + LabW * 0.5);
                                        }
                                        else
                                        {
                                            R.X = (float)(FBottomRight[i].X + LabW * 0.5 + LabH * 0.25);
                                        }

                                        if (FBarStyle == TRtBarStyle.Cuboid)
                                        {
                                            R.Y = (float)(R.Y - FDepthY * 0.5);
                                        }

                                        if (FBarStyle != TRtBarStyle.Flat)
                                        {
                                            R.X = R.X + FDepthX;
                                        }
                                    }
                                }
                            }

                            // Cylinder labels are moved by half the ellipse shift. For other
                            // styles the shift is 0.
                            R.Y = (float)(R.Y - FZylShift * 0.5);
                        }
                        else
                        {
                            // Vertical labels are centred across the bar's width.
                            R.X = (float)(FPoints[i].X + (FBottomRight[i].X - FPoints[i].X) * 0.5);

                            switch (FLabelPosition)
                            {
                                case TRtBarLabelPosition.Invisible:
                                    break;

                                case TRtBarLabelPosition.OnBottom:
                                    // OnBottom: three quarters of a label height above the bar's
                                    // base.
                                    R.Y = (float)(FBottomRight[i].Y - LabH * 0.75);
                                    break;

                                case TRtBarLabelPosition.Centered:
                                    // Centered: halfway between top and base.
                                    R.Y = (float)(FPoints[i].Y + (FBottomRight[i].Y - FPoints[i].Y) * 0.5);
                                    break;

                                case TRtBarLabelPosition.GoldenCut:
                                    R.Y = (float)(FPoints[i].Y + (FBottomRight[i].Y - FPoints[i].Y) * 0.381966);
                                    break;

                                case TRtBarLabelPosition.ThreeFourth:
                                    // ThreeFourth measures a quarter from the top, the same point
                                    // as three quarters up from the base.
                                    R.Y = (float)(FPoints[i].Y + (FBottomRight[i].Y - FPoints[i].Y) * 0.25);
                                    break;

                                case TRtBarLabelPosition.InTop:
                                    // InTop: three quarters of a label height below the bar's top.
                                    R.Y = (float)(FPoints[i].Y + LabH * 0.75);
                                    break;

                                case TRtBarLabelPosition.OnTopOfBar:
                                    // OnTopOfBar: the label's centre sits half a label height
                                    // above the top.
                                    R.Y = (float)(FPoints[i].Y - LabH * 0.5);

                                    if (FBarStyle == TRtBarStyle.Cuboid)
                                    {
                                        // Cuboids shift the label right by half the horizontal
                                        // depth, to the middle of the top face.
                                        R.X = (float)(R.X + FDepthX * 0.5);
                                    }

                                    if (FBarStyle != TRtBarStyle.Flat)
                                    {
                                        // 3D styles raise the label by the full vertical depth,
                                        // above the top face.
                                        R.Y = R.Y - FDepthY;
                                    }

                                    break;
                            }

                            if (FLabelPosition != TRtBarLabelPosition.OnTopOfBar)
                            {
                                // A label that does not fit between top and base is moved above
                                // the bar, or centred when another stack sits on this bar.
                                if (R.Y < FPoints[i].Y + LabH * 0.5 || R.Y > FBottomRight[i].Y - LabH * 0.5)
                                {
                                    if (StackedBelow)
                                    {
                                        R.Y = (float)(FPoints[i].Y + (FBottomRight[i].Y - FPoints[i].Y) * 0.5);
                                    }
                                    else
                                    {
                                        R.Y = (float)(FPoints[i].Y - LabH * 0.5);

                                        if (FBarStyle == TRtBarStyle.Cuboid)
                                        {
                                            R.X = (float)(R.X + FDepthX * 0.5);
                                        }

                                        if (FBarStyle != TRtBarStyle.Flat)
                                        {
                                            R.Y = R.Y - FDepthY;
                                        }
                                    }
                                }
                            }

                            // Vertical cylinder labels are moved right by half the ellipse shift.
                            R.X = (float)(R.X + FZylShift * 0.5);
                        }

                        // A record is added for every point, so FLabels stays aligned with FPoints
                        // for PaintGr and ExtraSpaceAt.
                        FLabels.Add(R);
                    }

                    TObjectHelper.Free(LabelGraphics);
                }

                // The guard is dropped only after the font and labels are settled, so their
                // notifications were ignored.
                FSetting = false;
            }

            // The point count of this pass is recorded, and the points are marked current.
            FLastPointsCount = FCount;
            FRecalculatePoints = false;
        }

        public override int FindPoint(int X, int Y)
        {
            int Result = default;
            int i;
            // -1 means no bar was hit, also returned while the points are stale.
            Result = -1;

            if (!FRecalculatePoints)
            {
                for (i = 0; i <= Points.Count - 1; i++)
                {
                    // The hit box spans from the first corner to the second, widened by FDepthX to
                    // the right and FDepthY to the top for the 3D faces. Example: a bar from (100,
                    // 50) to (130, 200) with depths 5 and 3 is hit at (133, 48).
                    if (Points[i].X <= X && X <= FBottomRight[i].X + FDepthX && Points[i].Y - FDepthY <= Y && Y <= FBottomRight[i].Y)
                    {
                        // The data index is returned, not the point index. The first matching bar
                        // wins.
                        Result = FPointIndex[i];
                        break;
                    }
                }
            }

            return Result;
        }
        /// <summary>
        /// This returns the extra margin this series needs at a border, in axis-normalised units.
        /// It covers the 3D depth and the labels drawn past the bar ends. The left border and None
        /// always get 0.
        /// </summary>
        public override float ExtraSpaceAt(TRtAxisPosition Border)
        {
            float Result = default;
            int i;
            float BarWidth, Norm;
            float LabSpace;
            float TempY;
            float AxisStart;
            Result = 0;

            // Margin is only needed with bars, a graph and label records. The left border always
            // gets 0.
            if (FCount > 0 && FGraph != null && FLabels != null && Border != TRtAxisPosition.Left)
            {
                if (FBarsHorizontal)
                {
                    // BarWidth is the value-free share of the category axis per bar, in axis
                    // units.
                    BarWidth = (float)((YAxis.Stop - YAxis.Start) / FCount);
                    Norm = (float)YAxis.NormalizeConst;
                }
                else
                {
                    BarWidth = (float)((XAxis.Stop - XAxis.Start) / FCount);
                    Norm = (float)XAxis.NormalizeConst;
                }

                // Flat bars need no 3D margin.
                if (FBarStyle != TRtBarStyle.Flat)
                {
                    if (Border == TRtAxisPosition.Top)
                    {
                        if (YAxis.Twisted)
                        {
                            // AxisStart is the room the axis already leaves beyond the data, which
                            // is subtracted so that only the missing part is requested.
                            AxisStart = (float)((FYStart - YAxis.Start) / YAxis.NormalizeConst);
                        }
                        else
                        {
                            AxisStart = (float)((YAxis.Stop - FYStop) / YAxis.NormalizeConst);
                        }

                        Result = Result - AxisStart;

                        if (FBarsHorizontal)
                        {
                            // For horizontal bars, half the gap share of one class is also
                            // subtracted at the top.
                            Result = (float)(Result - BarWidth * FClassesDistance / Norm * 0.005);
                        }

                        // Example with BarWidth 10, ClassesDistance 20, depth 50 and Norm 100: (10
                        // − 0.2) × 50 × 0.0026 / 100 ≈ 0.0127.
                        Result = (float)(Result + (BarWidth - 0.01 * FClassesDistance) * F3DDepth * 0.0026 / Norm);
                    }
                    else
                    {
                        if (XAxis.Twisted)
                        {
                            AxisStart = (float)((FXStart - XAxis.Start) / XAxis.NormalizeConst);
                        }
                        else
                        {
                            AxisStart = (float)((XAxis.Stop - FXStop) / XAxis.NormalizeConst);
                        }

                        Result = Result - AxisStart;

                        if (!FBarsHorizontal)
                        {
                            Result = (float)(Result - BarWidth * FClassesDistance / Norm * 0.005);
                        }

                        Result = (float)(Result + (BarWidth - 0.01 * FClassesDistance) * F3DDepth * 0.0043 / Norm);
                    }
                }

                // Top label space only applies to vertical bars, whose labels can stick out above.
                if (Border == TRtAxisPosition.Top && FLabelPosition != TRtBarLabelPosition.Invisible && !FBarsHorizontal)
                {
                    // Only the outermost bar can overflow with its label, so lower stacked series
                    // add no label space.
                    if (FOverlayStyle != TRtBarsOverlayStyle.Stack || FTopMost)
                    {
                        // The label geometry is needed here, so stale points are computed first.
                        if (FRecalculatePoints)
                        {
                            // Label positions are needed here, so stale points are recalculated
                            // first. This also rebuilds FLabels.
                            CalculatePoints();
                        }

                        // MinVal starts at the largest float, so any qualifying label replaces it.
                        // j stays −1 when none qualifies.
                        float MinVal = 3.40282346638528860E+0038f;
                        int j = -1;
                        float YEnd;
                        if (YAxis.Twisted)
                        {
                            // YEnd is the world position of the data end on the Y axis, the start
                            // when the axis is twisted.
                            YEnd = (float)YAxis.NumberToWorld(YStart);
                        }
                        else
                        {
                            YEnd = (float)YAxis.NumberToWorld(YStop);
                        }

                        if (FLabelVertical)
                        {
                            for (i = 0; i <= FLabels.Count - 1; i++)
                            {
                                // Only labels that stick out above their bar and reach past the
                                // axis end count. The highest of them sets the space.
                                TempY = (float)(FLabels[i].Y - FLabels[i].Width * 0.5);

                                if (TempY < FPoints[i].Y && TempY <= YEnd && TempY < MinVal)
                                {
                                    MinVal = TempY;
                                    j = i;
                                }
                            }

                            if (j < 0)
                            {
                                LabSpace = 0;
                            }
                            else
                            {
                                // Example: a label 40 wide and 10 high, LabelSize 20, BarWidth 10
                                // and Norm 100 give 4 × 20 × 0.013 × 10 / 100 = 0.104.
                                LabSpace = (float)(FLabels[j].Width / FLabels[j].Height * FLabelSize * 0.013 * BarWidth / Norm);
                            }
                        }
                        else
                        {
                            for (i = 0; i <= FLabels.Count - 1; i++)
                            {
                                // Labels centred at or below the bar's top never stick out, so
                                // they are skipped.
                                if (FLabels[i].Y >= FPoints[i].Y)
                                {
                                    continue;
                                }

                                TempY = (float)(FLabels[i].Y - FLabels[i].Height * 0.5);

                                if (TempY < FPoints[i].Y && TempY <= YEnd && TempY < MinVal)
                                {
                                    MinVal = TempY;
                                    j = i;
                                }
                            }

                            if (j < 0)
                            {
                                LabSpace = 0;
                            }
                            else
                            {
                                // For horizontal text the space depends only on the label size,
                                // not on the text.
                                LabSpace = (float)(FLabelSize * 0.013 * BarWidth / Norm);
                            }
                        }

                        Result = Result + LabSpace;
                    }
                }

                // Right-border label space only applies to horizontal bars, whose labels can reach
                // past the right end.
                if (Border == TRtAxisPosition.Right && FLabelPosition != TRtBarLabelPosition.Invisible && FBarsHorizontal)
                {
                    if (FOverlayStyle != TRtBarsOverlayStyle.Stack || FTopMost)
                    {
                        if (FRecalculatePoints)
                        {
                            CalculatePoints();
                        }

                        float LogLabID;

                        float MaxVal = 0;
                        int j = -1;
                        float YEnd;
                        // Despite its name, YEnd here is the world position of the data end on the
                        // X axis.
                        if (XAxis.Twisted)
                        {
                            YEnd = (float)XAxis.NumberToWorld(XStart);
                        }
                        else
                        {
                            YEnd = (float)XAxis.NumberToWorld(XStop);
                        }

                        if (FLabelVertical)
                        {
                            for (i = 0; i <= FLabels.Count - 1; i++)
                            {
                                // A vertical label's right edge is its centre plus half its
                                // height, since the rotated height lies along X.
                                LogLabID = (float)(FLabels[i].X + FLabels[i].Height * 0.5);

                                if (LogLabID > FPoints[i].X && LogLabID >= YEnd && LogLabID > MaxVal)
                                {
                                    MaxVal = LogLabID;
                                    j = i;
                                }
                            }

                            if (j < 0)
                            {
                                LabSpace = 0;
                            }
                            else
                            {
                                LabSpace = (float)(FLabelSize * 0.013 * BarWidth / Norm);
                            }
                        }
                        else
                        {
                            for (i = 0; i <= FLabels.Count - 1; i++)
                            {
                                // The right edge of a horizontal label includes the extra quarter
                                // of its height used by OnTopOfBar placement.
                                LogLabID = (float)(FLabels[i].X + FLabels[i].Width * 0.5 + FLabels[i].Height * 0.25);

                                if (!(LogLabID > FPoints[i].X && LogLabID >= YEnd && LogLabID > MaxVal))
                                {
                                    continue;
                                }

                                MaxVal = LogLabID;
                                j = i;
                            }

                            if (j < 0)
                            {
                                LabSpace = 0;
                            }
                            else
                            {
                                // The text's width-to-height ratio enters here, so longer labels
                                // ask for more room.
                                LabSpace = (float)((FLabels[j].Width / FLabels[j].Height + 0.25) * FLabelSize * 0.013 * BarWidth / Norm);
                            }
                        }

                        Result = Result + LabSpace;
                    }
                }
            }

            return Result;
        }
        /// <summary>
        /// This rescans the ranges only when new data exceeds what was processed last time. Because
        /// of the class boundaries, the category vector needs one more value than the bar count.
        /// </summary>
        public override void Calculate()
        {
            int i, I1, I2;
            double D;
            double YMax, YMin, XMax, XMin;

            if (XData != null && YData != null)
            {
                if (FBarsHorizontal)
                {
                    // Horizontal example: FLastCount 4 needs more than 4 values in X and more than
                    // 5 boundaries in Y before any work is done.
                    if (XData.Count <= FLastCount || !(YData is TRtIndexer) && YData.Count <= FLastCount + 1)
                    {
                        return;
                    }
                }
                else
                    if (YData.Count <= FLastCount || !(XData is TRtIndexer) && XData.Count <= FLastCount + 1)
                {
                    return;
                }

                // GetCount also rebuilds FOtherBars and FTopMost, which Get_X and Get_Y below rely
                // on.
                FCount = GetCount();

                if (FLastCount < FCount)
                {
                    // Min and max start at opposite extremes so that the first value found sets
                    // both.
                    XMin = double.MaxValue;
                    XMax = -double.MaxValue;
                    YMin = double.MaxValue;
                    YMax = -double.MaxValue;

                    if (XData is TRtIndexer)
                    {
                        // An indexer starts the maximum at 0 instead.
                        XMax = 0;
                    }

                    if (YData is TRtIndexer)
                    {
                        YMax = 0;
                    }

                    // The category loop runs to FCount, which includes the last boundary. The
                    // value loop stops at FCount - 1.
                    if (FBarsHorizontal)
                    {
                        // Horizontal bars have values in X, so only FCount − 1 entries are scanned
                        // there.
                        I1 = FCount - 1;
                    }
                    else
                    {
                        I1 = FCount;
                    }

                    for (i = 0; i <= I1; i++)
                    {
                        // Gaps in a real vector are skipped, so they do not pull the range toward
                        // 0.
                        if (!(XData is TRtIndexer) && !HasValuesAt(i))
                        {
                            continue;
                        }

                        // Get_X includes the stacked sum, so the range covers the top of the whole
                        // stack.
                        D = Get_X(i);

                        if (D < XMin)
                        {
                            XMin = D;
                        }

                        if (D > XMax)
                        {
                            XMax = D;
                        }
                    }

                    if (FBarsHorizontal)
                    {
                        I2 = FCount;
                    }
                    else
                    {
                        I2 = FCount - 1;
                    }

                    for (i = 0; i <= I2; i++)
                    {
                        if (!(YData is TRtIndexer) && !HasValuesAt(i))
                        {
                            continue;
                        }

                        // For vertical bars these are stacked totals; for horizontal bars they are
                        // class boundaries up to index FCount.
                        D = Get_Y(i);

                        if (D < YMin)
                        {
                            YMin = D;
                        }

                        if (D > YMax)
                        {
                            YMax = D;
                        }
                    }

                    // The value range always includes zero, so bars grow from the zero line even
                    // when all values have the same sign.
                    if (FBarsHorizontal)
                    {
                        if (XMin > 0)
                        {
                            XMin = 0;
                        }

                        if (XMax < 0)
                        {
                            XMax = 0;
                        }
                    }
                    else
                    {
                        if (YMin > 0)
                        {
                            YMin = 0;
                        }

                        if (YMax < 0)
                        {
                            YMax = 0;
                        }
                    }

                    // The axis is told only when the range really changed, which avoids needless
                    // relayout.
                    if (XMin != FXStart || XMax != FXStop)
                    {
                        FXStart = XMin;
                        FXStop = XMax;
                        XAxis.RangeModified();
                    }

                    if (YMin != FYStart || YMax != FYStop)
                    {
                        FYStart = YMin;
                        FYStop = YMax;
                        YAxis.RangeModified();
                    }

                    // FLastCount is raised last, so an early return above skips the work until
                    // more data arrives.
                    CheckLinkedMarkers();
                    // New points are needed whenever the data grew, even if the ranges stayed the
                    // same.
                    FRecalculatePoints = true;
                    Invalidate();
                    FLastCount = FCount;
                }
            }
        }

        /// <summary>
        /// Only the first visible bar series in the related list paints anything. It draws every
        /// bar series, interleaved by point index, so that 3D faces overlap in order. The other
        /// series return without drawing.
        /// </summary>
        public override void PaintGr(System.Drawing.Graphics Gr)
        {
            TList OrderedList;
            int i, j, k, m;
            int MaximumID;
            System.Drawing.Pen Pen;
            int BrushClr;
            RtSeries.TRtPenEventArgs PenEvArg = default;
            RtSeries.TRtBrushEventArgs BrushEvArg = default;
            System.Drawing.RectangleF R;
            float b;
            System.Drawing.PointF TopLeftPoint, BottomRightPoint;

            // Nothing is drawn without both axes, a graph and a visible series.
            if (XAxis != null && YAxis != null && FGraph != null && SeriesVisible())
            {
                if (FRecalculatePoints)
                {
                    CalculatePoints();
                }

                if (FCount > 0)
                {
                    // OrderedList holds every visible bar series in related-list order and is
                    // freed in the finally block.
                    OrderedList = new TList();

                    try
                    {
                        for (i = 0; i <= FGraph.FRelatedSeries.Count - 1; i++)
                        {
                            if (FGraph.FRelatedSeries[i] is TRtBars)
                            {
                                TRtBars s = FGraph.FRelatedSeries[i] as TRtBars;

                                // Hidden or incompletely set up bar series are left out of the
                                // interleaved drawing.
                                if (s.XAxis == null || s.YAxis == null || s.FGraph == null || !s.SeriesVisible())
                                {
                                    continue;
                                }

                                OrderedList.Add(s.FGraph.FRelatedSeries[i]);
                            }
                        }

                        // Only the first visible bar series draws. For the others the whole body
                        // below is skipped.
                        if (object.Equals(OrderedList[0], this))
                        {
                            // MaximumID becomes the largest point count among the series, so the
                            // outer loop reaches every bar of the longest one.
                            MaximumID = 0;

                            for (i = 0; i <= OrderedList.Count - 1; i++)
                            {
                                TRtBars s2 = OrderedList[i] as TRtBars;

                                // Every series' points must be current before the interleaved pass
                                // reads their rectangles.
                                if (s2.FRecalculatePoints)
                                {
                                    s2.CalculatePoints();
                                }

                                if (s2.FPoints.Count > MaximumID)
                                {
                                    MaximumID = s2.FPoints.Count;
                                }
                            }

                            // Index j is the outer loop and series k the inner one, so bar j of
                            // every series is drawn before bar j + 1 of any series.
                            for (j = 0; j <= MaximumID - 1; j++)
                            {
                                for (k = 0; k <= OrderedList.Count - 1; k++)
                                {
                                    TRtBars Bar = OrderedList[k] as TRtBars;

                                    // Shorter series simply stop contributing once j passes their
                                    // last bar.
                                    if (Bar.FPoints.Count <= j)
                                    {
                                        continue;
                                    }

                                    // The fill colour passed to the 3D drawers starts as the area
                                    // colour.
                                    BrushClr = Bar.Area.ForeColor;

                                    TopLeftPoint = Bar.FPoints[j];
                                    float TempX = TopLeftPoint.X;
                                    TopLeftPoint = Bar.FPoints[j];
                                    float TempY = TopLeftPoint.Y;
                                    BottomRightPoint = Bar.FBottomRight[j];
                                    float TempX0 = BottomRightPoint.X;
                                    BottomRightPoint = Bar.FBottomRight[j];
                                    // OrderedRect builds a rectangle from the two corners in
                                    // whatever order they lie, so bars below the zero line still
                                    // give a positive size.
                                    R = RtDrawing.Units.RtDrawing.OrderedRect(TempX, TempY, TempX0, BottomRightPoint.Y);

                                    // A gradient pen is only made for flat bars. It depends on the
                                    // rectangle and is freed after the bar.
                                    if (Bar.Line.Gradient.Visible && Bar.FBarStyle == TRtBarStyle.Flat)
                                    {
                                        Pen = Bar.Line.GetPen(R, 0);
                                    }
                                    else
                                    {
                                        Pen = Bar.LinePen;
                                    }

                                    // Brushes made here and gradient pens are owned by this loop
                                    // and are freed after each bar. A shared brush or pen is never
                                    // freed here.
                                    if (Bar.FOwnsBrush)
                                    {
                                        // An owned brush is built for this bar's rectangle, so
                                        // gradients follow each bar.
                                        BrushEvArg.Brush = Bar.Area.GetBrush(R);
                                    }
                                    else
                                    {
                                        BrushEvArg.Brush = Bar.AreaBrush;
                                    }

                                    BrushEvArg.Visible = Bar.Area.Visible;

                                    if (!BrushEvArg.Visible)
                                    {
                                        // Hidden fill turns the colour given to the 3D drawers
                                        // transparent.
                                        BrushClr = System.Drawing.Color.Transparent.ToArgb();
                                    }

                                    PenEvArg.Pen = Pen;
                                    PenEvArg.Visible = Bar.Line.Visible;

                                    if (!PenEvArg.Visible)
                                    {
                                        // Pen becomes transparent for the 3D drawers, while
                                        // PenEvArg.Pen keeps the original and flat bars check
                                        // PenEvArg.Visible instead.
                                        Pen = System.Drawing.Pens.Transparent;
                                    }

                                    // The brush and pen handlers receive the data index and the
                                    // transformed values, and they may hide the fill or the
                                    // outline for a single bar.
                                    if (Bar.mGetBrush != null)
                                    {
                                        // Handlers receive the data index and the series' own
                                        // transformed values, not stacked totals.
                                        m = Bar.FPointIndex[j];
                                        BrushEvArg.Index = m;
                                        BrushEvArg.X = Bar.TransformX(Bar.XData[m], m);
                                        BrushEvArg.Y = Bar.TransformY(Bar.YData[m], m);
                                        Bar.mGetBrush(OrderedList[k] as TRtBars, ref BrushEvArg);

                                        if (!BrushEvArg.Visible)
                                        {
                                            // A handler hiding the fill makes the 3D colour
                                            // transparent as well.
                                            BrushClr = System.Drawing.Color.Transparent.ToArgb();
                                        }
                                    }

                                    if (Bar.mGetPen != null)
                                    {
                                        m = Bar.FPointIndex[j];
                                        PenEvArg.Index = m;
                                        PenEvArg.X = Bar.TransformX(Bar.XData[m], m);
                                        PenEvArg.Y = Bar.TransformY(Bar.YData[m], m);
                                        Bar.mGetPen(OrderedList[k] as TRtBars, ref PenEvArg);

                                        if (!PenEvArg.Visible)
                                        {
                                            Pen = System.Drawing.Pens.Transparent;
                                        }
                                    }

                                    switch (Bar.FBarStyle)
                                    {
                                        case TRtBarStyle.Flat:
                                            // A flat bar is drawn only when it is larger than its
                                            // outline. It is shrunk by half the pen width so that
                                            // the outline stays inside the rectangle.
                                            if (R.Height > PenEvArg.Pen.Width && R.Width > PenEvArg.Pen.Width)
                                            {
                                                // Example: a pen 2 wide shrinks the rectangle by 1
                                                // on each side.
                                                b = (float)(-(double)PenEvArg.Pen.Width / 2);
                                                R.Inflate(b, b);

                                                if (BrushEvArg.Visible)
                                                {
                                                    Gr.FillRectangle(BrushEvArg.Brush, R);
                                                }

                                                if (PenEvArg.Visible)
                                                {
                                                    Gr.DrawRectangle(PenEvArg.Pen, R.X, R.Y, R.Width, R.Height);
                                                }
                                            }

                                            break;

                                        case TRtBarStyle.Cuboid:
                                            // Cuboids are skipped only when both fill and outline
                                            // are hidden.
                                            if (BrushEvArg.Visible || PenEvArg.Visible)
                                            {
                                                if (Bar.FBarsHorizontal)
                                                {
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempX1 = TopLeftPoint.X;
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempY1 = TopLeftPoint.Y;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    float TempX2 = BottomRightPoint.X;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    // Horizontal cuboids also receive the drawing area's
                                                    // X and width.
                                                    RtDrawing.Units.RtDrawing.Draw3DBar(Gr, Pen, BrushClr, TempX1, TempY1, TempX2, BottomRightPoint.Y, Bar.FDepthX, Bar.FDepthY, Bar.FGraph.FDrawingArea.X, Bar.FGraph.FDrawingArea.Width);
                                                }
                                                else
                                                {
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempX3 = TopLeftPoint.X;
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempY2 = TopLeftPoint.Y;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    float TempX4 = BottomRightPoint.X;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    // Vertical cuboids are drawn without the
                                                    // drawing-area arguments.
                                                    RtDrawing.Units.RtDrawing.Draw3DBar(Gr, Pen, BrushClr, TempX3, TempY2, TempX4, BottomRightPoint.Y, Bar.FDepthX, Bar.FDepthY);
                                                }
                                            }

                                            break;

                                        case TRtBarStyle.Cylinder:
                                            if (BrushEvArg.Visible || PenEvArg.Visible)
                                            {
                                                if (Bar.FBarsHorizontal)
                                                {
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempX5 = TopLeftPoint.X;
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempY3 = TopLeftPoint.Y;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    float TempX6 = BottomRightPoint.X;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    // Horizontal cylinders use FDepthX and the ellipse
                                                    // shift.
                                                    RtDrawing.Units.RtDrawing.DrawCylinderHorizontal(Gr, Pen, BrushClr, TempX5, TempY3, TempX6, BottomRightPoint.Y, Bar.FDepthX, Bar.FZylShift);
                                                }
                                                else
                                                {
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempX7 = TopLeftPoint.X;
                                                    TopLeftPoint = Bar.FPoints[j];
                                                    float TempY4 = TopLeftPoint.Y;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    float TempX8 = BottomRightPoint.X;
                                                    BottomRightPoint = Bar.FBottomRight[j];
                                                    // Vertical cylinders use the ellipse shift and
                                                    // FDepthY.
                                                    RtDrawing.Units.RtDrawing.DrawCylinderVertical(Gr, Pen, BrushClr, TempX7, TempY4, TempX8, BottomRightPoint.Y, Bar.FZylShift, Bar.FDepthY);
                                                }
                                            }

                                            break;
                                    }

                                    // Entry j of FLabels belongs to bar j, as CalculatePoints
                                    // built them together.
                                    if (Bar.FLabelPosition != TRtBarLabelPosition.Invisible)
                                    {
                                        // Labels are painted right after their own bar, so the
                                        // next bar in the interleaved order can cover them.
                                        Bar.FLabels.Values[j].PaintGr(Gr);
                                    }

                                    // Only brushes made in this loop are freed. The series' shared
                                    // brush stays alive.
                                    if (Bar.FOwnsBrush)
                                    {
                                        TObjectHelper.Free(BrushEvArg.Brush);
                                    }

                                    // The same condition that made a gradient pen above frees it
                                    // here.
                                    if (Bar.Line.Gradient.Visible && Bar.FBarStyle == TRtBarStyle.Flat)
                                    {
                                        TObjectHelper.Free(PenEvArg.Pen);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The list is freed even when drawing throws.
                        OrderedList.Free();
                    }
                }
            }
        }

        public override void DrawListItem(TRtLegendItemDrawArgs e)
        {
            // The one-argument form always uses the Filled legend style.
            DrawListItem(e, RtSeries.LegendItemStyle.Filled);
        }

        /// <summary>
        /// This draws the legend sample in the bar style. Cuboids get a depth of a quarter of the
        /// item height and a clip width of at least 200.
        /// </summary>
        public override void DrawListItem(TRtLegendItemDrawArgs e, RtSeries.LegendItemStyle Style)
        {
            System.Drawing.Pen LPen;
            // A fresh pen is made for the legend rectangle and freed at the end.
            LPen = Line.GetPen(e.Rect, 0);

            if (!Line.Visible)
            {
                // A hidden line keeps the pen but makes it transparent, so the cuboid and cylinder
                // samples still get a pen.
                LPen.Color = System.Drawing.Color.Transparent;
            }

            float LineWidth, Depth;

            System.Drawing.Brush LBrush;
            switch (FBarStyle)
            {
                case TRtBarStyle.Flat:
                    // The inset uses at least 1, even for thinner pens.
                    LineWidth = LPen.Width;

                    if (LineWidth < 1)
                    {
                        LineWidth = 1;
                    }

                    if (Area.Visible)
                    {
                        LBrush = Area.GetBrush(e.Rect);
                        // Example: a 30 by 10 item at (0, 0) with width 1 is filled at (1, 1) with
                        // size 28 by 8.
                        e.Graphics.FillRectangle(LBrush, (float)(e.Rect.X + LineWidth), (float)(e.Rect.Y + LineWidth), (float)(e.Rect.Width - 2 * LineWidth), (float)(e.Rect.Height - 2 * LineWidth));
                        TObjectHelper.Free(LBrush);
                    }

                    if (Line.Visible)
                    {
                        e.Graphics.DrawRectangle(LPen, (float)(e.Rect.X + LineWidth), (float)(e.Rect.Y + LineWidth), (float)(e.Rect.Width - 2 * LineWidth), (float)(e.Rect.Height - 2 * LineWidth));
                    }

                    break;

                case TRtBarStyle.Cuboid:
                    if (Area.Visible || Line.Visible)
                    {
                        // Example: an item 16 high gives a depth of 4.
                        Depth = (float)(e.Rect.Height / 4d);
                        // The clip width passed to Draw3DBar is at least 200, or the item width
                        // when that is larger.
                        LineWidth = 200;

                        if ((double)e.Rect.Width > LineWidth)
                        {
                            LineWidth = e.Rect.Width;
                        }

                        RtDrawing.Units.RtDrawing.Draw3DBar(e.Graphics, LPen, Area.ForeColor, e.Rect.X, (float)(e.Rect.Y + Depth), (float)(e.Rect.X + e.Rect.Width - Depth - 1), e.Rect.Y + e.Rect.Height - 1, Depth, Depth, 0, LineWidth);
                    }

                    break;

                case TRtBarStyle.Cylinder:
                    if (Area.Visible || Line.Visible)
                    {
                        // The cylinder shift is a quarter of the item height.
                        LineWidth = (float)(e.Rect.Height / 4d);
                        RtDrawing.Units.RtDrawing.DrawCylinderHorizontal(e.Graphics, LPen, Area.ForeColor, e.Rect.X, (float)(e.Rect.Y + LineWidth), (float)(e.Rect.X + e.Rect.Width - LineWidth - 1), e.Rect.Y + e.Rect.Height - 1, LineWidth, 0);
                    }

                    break;
            }

            TObjectHelper.Free(LPen);
        }

        /// <summary>
        /// The field order and the sizes must match ReadFrom(TStream) exactly. BarStyle is not part
        /// of this stream.
        /// </summary>
        public override void WriteTo(TStream Stream)
        {
            // The base series' fields come first in the stream.
            base.WriteTo(Stream);

            // The byte counts fix the layout: 1 for enums and flags, 8 for doubles and 4 for the
            // label size.
            Stream.Write((byte)FOverlayStyle, 1);
            Stream.Write(FBarsHorizontal, 1);
            Stream.Write(F3DDepth, 8);
            Stream.Write(FClassesDistance, 8);
            Stream.Write(FLabelSize, 4);
            Stream.Write(FLabelVertical, 1);
            // The label colour takes 4 bytes, and ReadFrom reads those 4 bytes into an int.
            Stream.Write((long)FFont.FillColor, 4);
            Stream.Write((byte)FLabelPosition, 1);
            Stream.Write((byte)FLabelFrom, 1);
            // Label format and font name are stored with the stream string helper, not with the
            // caption encoding.
            RtIO.Units.RtIO.StringToStream(Stream, FLabelFormat);
            RtIO.Units.RtIO.StringToStream(Stream, Font.Name);
            int i;
            TFontStyles LFont = Font.Style;
            Stream.Write((byte)LFont, 1);
            // This flag tells the reader whether a data source reference or a caption list
            // follows.
            Stream.Write(FDBData, 1);

            if (FDBData)
            {
                RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(DataSource));
                RtIO.Units.RtIO.StringToStream(Stream, CaptionsField);
            }
            else
            {
                int Count = FCaptions.Count;
                // The count is written as 4 bytes ahead of the captions, so the reader knows how
                // many to decode.
                Stream.Write(Count, 4);

                for (i = 0; i <= Count - 1; i++)
                {
                    // Captions use EncodeToStream, so any text, including multiple lines, comes
                    // back whole through DecodeFromStream.
                    RtIO.Units.RtIO.EncodeToStream(Stream, FCaptions[i]);
                }
            }

            // The trailing flag is always written as false. ReadFrom reads it and ignores it.
            bool InlineObject = false;
            // The last byte keeps the stream in step with ReadFrom, which reads it.
            Stream.Write(InlineObject, 1);
        }

        /// <summary>
        /// This reads in the same order as WriteTo(TStream). It goes through the public setters, so
        /// each value pushes undo and propagates to the related bar series.
        /// </summary>
        public override void ReadFrom(TStream Stream)
        {
            // The base series' part is read first, matching the order of WriteTo.
            base.ReadFrom(Stream);
            int i;
            int Count = 0;
            bool B = false;
            double ZeroDouble = 0;
            float ZeroFloat = 0;
            byte ZeroByte = 0;
            // The same small buffers are reused for every field. Only their sizes need to match
            // what was written.
            Stream.Read(ref ZeroByte, 1);
            OverlayStyle = (TRtBarsOverlayStyle)ZeroByte;
            Stream.Read(ref B, 1);
            BarsHorizontal = B;
            Stream.Read(ref ZeroDouble, 8);
            Depth3D = ZeroDouble;
            Stream.Read(ref ZeroDouble, 8);
            ClassesDistance = ZeroDouble;
            Stream.Read(ref ZeroFloat, 4);
            LabelSize = ZeroFloat;
            Stream.Read(ref B, 1);
            LabelVertical = B;
            Stream.Read(ref Count, 4);
            // The colour goes through the property, so it pushes undo and repaints when labels are
            // shown.
            LabelColor = Count;
            Stream.Read(ref ZeroByte, 1);
            LabelPosition = (TRtBarLabelPosition)ZeroByte;
            Stream.Read(ref ZeroByte, 1);
            LabelFrom = (TRtBarLabelFrom)ZeroByte;
            // The format is written to the field directly, so this step pushes no undo and
            // triggers no label refresh.
            FLabelFormat = RtIO.Units.RtIO.StringFromStream(Stream);
            Font.Name = RtIO.Units.RtIO.StringFromStream(Stream);
            Stream.Read(ref ZeroByte, 1);
            Font.Style = (TFontStyles)ZeroByte;
            Stream.Read(ref B, 1);

            if (B)
            {
                // Assigning a non-null source turns database mode on through SetDataSource.
                DataSource = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TDataSource;
                CaptionsField = RtIO.Units.RtIO.StringFromStream(Stream);
            }
            else
            {
                // The list is emptied first, so loaded captions replace the old ones.
                FCaptions.Clear();
                Stream.Read(ref Count, 4);

                // The loop only counts down. The captions are still appended in the order they
                // were written.
                for (i = Count - 1; i >= 0; i += -1)
                {
                    FCaptions.Add(RtIO.Units.RtIO.DecodeFromStream(Stream));
                }
            }

            // The trailing byte is read only to leave the stream positioned after this series.
            Stream.Read(ref B, 1);
        }

        public override void ReadFrom(IXMLNode Node)
        {
            // The base series reads its own elements first.
            base.ReadFrom(Node);
            int i;
            IXMLNode Child;

            Child = Node.GetChildNodes().GetNode("Bars");
            OverlayStyle = (TRtBarsOverlayStyle)Convert.ToByte(Child.GetAttribute("OverlayStyle"));
            BarsHorizontal = Convert.ToBoolean(Child.GetAttribute("Horizontal"));
            // The setters run, so each value is copied into the related bar series and pushes
            // undo.
            Depth3D = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("Depth3D")));
            ClassesDistance = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("ClassesDistance")));

            Child = Node.GetChildNodes().GetNode("Labels");
            LabelSize = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Child.GetAttribute("Size")));
            LabelVertical = Convert.ToBoolean(Child.GetAttribute("Vertical"));
            LabelColor = RtGDI.Units.RtGDI.ColorToARGB(Convert.ToString(Child.GetAttribute("Color")));
            LabelPosition = (TRtBarLabelPosition)Convert.ToByte(Child.GetAttribute("Position"));
            LabelFrom = (TRtBarLabelFrom)Convert.ToByte(Child.GetAttribute("From"));
            // The format goes through the setter here, unlike the binary reader.
            LabelFormat = Convert.ToString(Child.GetAttribute("Format"));

            Child = Child.GetChildNodes().GetNode("Font");
            Font.Name = Convert.ToString(Child.GetAttribute("Name"));
            // The style is stored as a decimal string and converted back to the set's byte value.
            Font.Style = (TFontStyles)(byte)Borland.Vcl.Units.SysUtils.StrToInt(Convert.ToString(Child.GetAttribute("Style")));
            // The result of stepping back up is not used. The next lookup starts from Node.
            Child = Child.GetParentNode();

            // The last child of the node is expected to be Database or Captions, as written by
            // WriteToInner. Any other last child is read as a caption list.
            Child = Node.GetChildNodes().Last();

            // The node name is compared ordinally and exactly.
            if (string.CompareOrdinal(Child.GetNodeName(), "Database") == 0)
            {
                DataSource = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(Child.GetAttribute("DataSource"))) as TDataSource;
                CaptionsField = Convert.ToString(Child.GetAttribute("CaptionsField"));
            }
            else
            {
                // Existing captions are dropped before the loaded ones are added.
                FCaptions.Clear();

                // Each child's text becomes one caption, in document order.
                for (i = 0; i <= Child.GetChildNodes().GetCount() - 1; i++)
                {
                    FCaptions.Add(Child.GetChildNodes().GetNode(i).GetText());
                }
            }
        }

        /// <summary>
        /// Unlike the binary and XML formats, this one also stores BarStyle.
        /// </summary>
        public override void WriteTo(TCustomIniFile Ini, string Section)
        {
            // The base settings go into the same section first.
            base.WriteTo(Ini, Section);
            Ini.WriteInteger(Section, "OverlayStyle", (byte)FOverlayStyle);
            Ini.WriteBool(Section, "BarsHorizontal", FBarsHorizontal);
            // The bar style is written as its byte value.
            Ini.WriteInteger(Section, "BarStyle", (byte)FBarStyle);
            Ini.WriteString(Section, "Depth3D", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(F3DDepth));
            Ini.WriteString(Section, "ClassesDistance", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FClassesDistance));
            Ini.WriteString(Section, "Font.Name", Font.Name);
            Ini.WriteInteger(Section, "Font.Style", (int)Font.Style);
            Ini.WriteString(Section, "LabelSize", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelSize));
            Ini.WriteBool(Section, "LabelVertical", FLabelVertical);
            Ini.WriteString(Section, "LabelColor", RtGDI.Units.RtGDI.ARGBToString(FFont.FillColor, false));
            Ini.WriteInteger(Section, "LabelPosition", (byte)FLabelPosition);
            Ini.WriteInteger(Section, "LabelFrom", (byte)FLabelFrom);
            Ini.WriteString(Section, "LabelFormat", FLabelFormat);
            // The flag decides which keys follow, as in the other formats.
            Ini.WriteBool(Section, "FromDatabase", FDBData);

            if (FDBData)
            {
                Ini.WriteString(Section, "DataSource", RtIO.Units.RtIO.GetComponentRef(DataSource));
                Ini.WriteString(Section, "CaptionsField", CaptionsField);
            }
            else
            {
                // The count comes first so that the reader knows how many Captions[i] keys to
                // read.
                Ini.WriteInteger(Section, "Captions.Count", FCaptions.Count);
                int i;

                for (i = 0; i <= FCaptions.Count - 1; i++)
                {
                    // Each caption is encoded so that any text fits into one INI value.
                    Ini.WriteString(Section, "Captions[" + Borland.Vcl.Units.SysUtils.IntToStr(i) + "]", RtIO.Units.RtIO.EncodeForIni(FCaptions[i]));
                }
            }
        }

        public override void ReadFrom(TCustomIniFile Ini, string Section)
        {
            // Each key's default is the current value, so a missing key leaves that setting
            // unchanged.
            base.ReadFrom(Ini, Section);
            int i;
            int Count;
            bool FromDB;
            OverlayStyle = (TRtBarsOverlayStyle)(byte)Ini.ReadInteger(Section, "OverlayStyle", (byte)FOverlayStyle);
            BarsHorizontal = Ini.ReadBool(Section, "BarsHorizontal", FBarsHorizontal);
            // BarStyle is only in the INI format, so this is the only reader that restores it.
            BarStyle = (TRtBarStyle)(byte)Ini.ReadInteger(Section, "BarStyle", (byte)FBarStyle);
            Depth3D = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Depth3D", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(F3DDepth)));
            ClassesDistance = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "ClassesDistance", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FClassesDistance)));
            Font.Name = Ini.ReadString(Section, "Font.Name", Font.Name);
            Font.Style = (TFontStyles)(byte)Ini.ReadInteger(Section, "Font.Style", (int)Font.Style);
            LabelSize = (float)RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "LabelSize", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FLabelSize)));
            LabelVertical = Ini.ReadBool(Section, "LabelVertical", FLabelVertical);
            // The colour is written to the font directly, bypassing LabelColor, so no undo entry
            // or repaint comes from this step.
            FFont.FillColor = RtGDI.Units.RtGDI.ColorToARGB(Ini.ReadString(Section, "LabelColor", RtGDI.Units.RtGDI.ARGBToString(FFont.FillColor, false)));
            LabelPosition = (TRtBarLabelPosition)(byte)Ini.ReadInteger(Section, "LabelPosition", (byte)FLabelPosition);
            LabelFrom = (TRtBarLabelFrom)(byte)Ini.ReadInteger(Section, "LabelFrom", (byte)FLabelFrom);
            LabelFormat = Ini.ReadString(Section, "LabelFormat", FLabelFormat);
            // When the flag is missing, the captions are read as a list. A missing count gives an
            // empty list.
            FromDB = Ini.ReadBool(Section, "FromDatabase", false);

            // The field is read only in database mode. An empty flag leaves the captions as a
            // list.
            if (FromDB)
            {
                // The current data source and field are used as defaults when the keys are
                // missing.
                DataSource = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "DataSource", RtIO.Units.RtIO.GetComponentRef(DataSource))) as TDataSource;
                // Setting the field through the property also marks the captions for reload.
                CaptionsField = Ini.ReadString(Section, "CaptionsField", CaptionsField);
            }
            else
            {
                // The list is cleared even when Captions.Count is missing, so the result is then
                // empty.
                FCaptions.Clear();
                Count = Ini.ReadInteger(Section, "Captions.Count", 0);

                for (i = 0; i <= Count - 1; i++)
                {
                    // A missing Captions[i] key gives an empty string, which is then decoded.
                    FCaptions.Add(RtIO.Units.RtIO.DecodeFomIni(Ini.ReadString(Section, "Captions[" + Borland.Vcl.Units.SysUtils.IntToStr(i) + "]", string.Empty)));
                }
            }
        }

        /// <summary>
        /// This is the horizontal 3D depth from the last point calculation.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public float DepthX
        {
            get
            {
                float Result = default;
                // The value is only as current as the last CalculatePoints pass.
                Result = FDepthX;
                return Result;
            }
        }

        /// <summary>
        /// This is the vertical 3D depth from the last point calculation.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public float DepthY
        {
            get
            {
                float Result = default;
                // Like DepthX, this is current only after a point calculation.
                Result = FDepthY;
                return Result;
            }
        }

        /// <summary>
        /// Setting a field switches the captions to database mode.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public string CaptionsField
        {
            get
            {
                // The field name is read from the data link.
                return GetDataField();
            }

            set
            {
                // Any assignment, even an empty name, switches to database mode through
                // SetDataField.
                SetDataField(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                // The data source is read from the link.
                return GetDataSource();
            }

            set
            {
                // Null leaves database mode, and a component switches it on.
                SetDataSource(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtBarsOverlayStyle OverlayStyle
        {
            get
            {
                return FOverlayStyle;
            }

            set
            {
                // The setter copies the style into every related bar series and marks the graph
                // modified.
                SetOverlayStyle(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public bool BarsHorizontal
        {
            get
            {
                return FBarsHorizontal;
            }

            set
            {
                // The setter swaps the data vectors of every related bar series.
                SetBarsHorizontal(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtBarStyle BarStyle
        {
            get
            {
                return FBarStyle;
            }

            set
            {
                // The setter copies the style to every related bar series.
                SetBarsStyle(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public double Depth3D
        {
            get
            {
                return F3DDepth;
            }

            set
            {
                // The setter copies the depth to every related bar series.
                Set3DDepth(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public double ClassesDistance
        {
            get
            {
                return FClassesDistance;
            }

            set
            {
                // The setter copies the gap to every related bar series.
                SetClassesDistance(value);
            }
        }

        /// <summary>
        /// This reads null while the captions come from a database.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        public TStrings Captions
        {
            get
            {
                // Returns null in database mode.
                return GetCaptionsList();
            }

            set
            {
                // A non-null list in database mode raises an exception, and null clears the
                // current captions.
                SetCaptionsList(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtFont Font
        {
            get
            {
                // The live font object is returned, so changes to it act on the labels directly.
                return FFont;
            }

            set
            {
                // The given font is copied into the existing font object, and the label size is
                // rescaled by the font size ratio.
                SetFont(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        [RtGDI.TRtColor]
        public int LabelColor
        {
            [return: RtGDI.TRtColor]
            get
            {
                // The label colour is the fill colour of FFont.
                return GetLabelColor();
            }

            [param: RtGDI.TRtColor]
            set
            {
                // The setter pushes undo and repaints only when labels are visible.
                SetLabelColor(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public string LabelFormat
        {
            get
            {
                return FLabelFormat;
            }

            set
            {
                // The setter compares ordinally before recording undo.
                SetLabelFormat(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtBarLabelFrom LabelFrom
        {
            get
            {
                return FLabelFrom;
            }

            set
            {
                // The setter switches between value labels and caption labels.
                SetLabelFrom(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtBarLabelPosition LabelPosition
        {
            get
            {
                return FLabelPosition;
            }

            set
            {
                // The setter always recalculates ranges, including when labels are turned off.
                SetLabelPosition(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public float LabelSize
        {
            get
            {
                return FLabelSize;
            }

            set
            {
                // The font size follows from this value on the next point pass.
                SetLabelSize(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public bool LabelVertical
        {
            get
            {
                return FLabelVertical;
            }

            set
            {
                // The setter pushes undo and refreshes the labels.
                SetLabelVertical(value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRtBarLabelEventHandler get_OnGetLabel()
        {
            TRtBarLabelEventHandler Result = default;
            // Returns the single stored handler or null.
            Result = mGetLabel;
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetLabel(TRtBarLabelEventHandler Value)
        {
            // Replaces any earlier handler, since only one is kept.
            mGetLabel = Value;
        }

        /// <summary>
        /// Only one handler is held. Adding replaces it, and removing clears it only if it is the
        /// current one.
        /// </summary>
        public event TRtBarLabelEventHandler OnGetLabel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Adding a handler replaces the current one.
                set_OnGetLabel(value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // A handler other than the current one is ignored on removal.
                if (object.Equals(get_OnGetLabel(),value))
                {
                    set_OnGetLabel(null);
                }
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public new RtVectors.TRtCustomDoubleVector YData
        {
            get
            {
                RtVectors.TRtCustomDoubleVector Result = default;
                // Passes straight through to the base series' Y vector.
                Result = base.YData;
                return Result;
            }

            set
            {
                base.YData = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public new RtStyles.TRtLineSettings Line
        {
            get
            {
                RtStyles.TRtLineSettings Result = default;
                // The line settings are the base series' own object.
                Result = base.Line;
                return Result;
            }

            set
            {
                base.Line = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(true)]
        public new RtStyles.TRtAreaSettings Area
        {
            get
            {
                RtStyles.TRtAreaSettings Result = default;
                // The area settings are the base series' own object.
                Result = base.Area;
                return Result;
            }

            set
            {
                base.Area = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_XValueTransformation()
        {
            TRtValueTransformation Result = default;
            // Passes straight through to the base series' getter.
            Result = base.get_XValueTransformation();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_XValueTransformation(TRtValueTransformation Value)
        {
            base.set_XValueTransformation(Value);
        }

        public new event TRtValueTransformation XValueTransformation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The handler is added to the base series' event.
                base.XValueTransformation += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.XValueTransformation -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRtValueTransformation get_YValueTransformation()
        {
            TRtValueTransformation Result = default;
            // Passes straight through to the base series' getter.
            Result = base.get_YValueTransformation();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_YValueTransformation(TRtValueTransformation Value)
        {
            base.set_YValueTransformation(Value);
        }

        public new event TRtValueTransformation YValueTransformation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The handler is added to the base series' event.
                base.YValueTransformation += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.YValueTransformation -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public RtSeries.TRtPenEventHandler get_OnGetPen()
        {
            RtSeries.TRtPenEventHandler Result = default;
            // Passes straight through to the base series' getter.
            Result = base.get_OnGetPen();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetPen(RtSeries.TRtPenEventHandler Value)
        {
            base.set_OnGetPen(Value);
        }

        public new event RtSeries.TRtPenEventHandler OnGetPen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The handler is added to the base series' event.
                base.OnGetPen += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetPen -= value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public RtSeries.TRtBrushEventHandler get_OnGetBrush()
        {
            RtSeries.TRtBrushEventHandler Result = default;
            // Passes straight through to the base series' getter.
            Result = base.get_OnGetBrush();
            return Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetBrush(RtSeries.TRtBrushEventHandler Value)
        {
            base.set_OnGetBrush(Value);
        }

        public new event RtSeries.TRtBrushEventHandler OnGetBrush
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // The handler is added to the base series' event.
                base.OnGetBrush += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetBrush -= value;
            }
        }
        /// <summary>
        /// The static constructor forces the unit's class constructor to run before the class is
        /// used.
        /// </summary>
        static TRtBars()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtBars.Units.RtBars).TypeHandle);
        }

        /// <summary>
        /// This factory creates bar series for the series registry and names the generic series
        /// factory as its parent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class BarsClassInfo : TRtSeries.SeriesFactory
        {
            /// <summary>
            /// Shared factory instance, created by the static constructor below and returned by the
            /// Instance properties.
            /// </summary>
            public static BarsClassInfo ma;

            public BarsClassInfo()
            {
                // The factory records TRtBars as the type it produces.
                FInstanceTypeHandle = typeof(TRtBars).TypeHandle;
                // The generic series factory's shared instance is recorded as the parent.
                FClassParent = TRtSeries.SeriesFactory.Instance2;
            }

            static BarsClassInfo()
            {
                ma = new TRtBars.BarsClassInfo();
                // The shared instance exists before TRtBars' own static constructor is forced to
                // run.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtBars).TypeHandle);
            }
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object Result = default;
                // Each call creates a new bar series with its default style, owned by AOwner.
                Result = new TRtBars(AOwner);
                return Result;
            }
        }

        /// <summary>
        /// A subclass that returns the same shared factory through its static property.
        /// </summary>
        public class __n8b208b396877850f9dd0590e : BarsClassInfo
        {
            public static BarsClassInfo __nb235c1e93c71e7796b98d39c
            {
                get { return ma; }
            }
        }

        public new class MetaClass : BarsClassInfo
        {
            /// <summary>
            /// Returns the single factory instance shared by all bar series.
            /// </summary>
            public static BarsClassInfo Instance
            {
                get { return ma; }
            }
        }
    }
}
