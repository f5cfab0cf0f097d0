/*
 * Property getters and setters for a graph axis control. Each setter compares the new value with
 * its backing field, records the change on the undo stack, normalizes the value, stores it and
 * then asks the axis to update through Modified, RangeModified or DoInvalidate. Undo recording is
 * skipped when FUndoStack is null or while FInSetPropertiesFromUndoStack is set, so values
 * restored from the stack are not recorded a second time. Changes that also move other properties,
 * such as end modes, master axis or automatic tick parts, push a named group holding each affected
 * property so one undo step restores them together. When the parent is a TRtGraph2D, scaling and
 * stop-end changes also reach its zoom state.
 */
namespace RtAxis
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public partial class TRtAxis : TGraphicControl
    {
        /// <summary>
        /// Resolves a localization key of the form "RtLocalize:sName" through a runtime helper,
        /// passing the RtLocalize unit type; the result becomes the caption of an undo entry or an
        /// exception message.
        /// </summary>
        private static string LocalizedString(string key)
        {
            return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), key);
        }

        /// <summary>
        /// Returns the magnitude of a value for setters that only accept non-negative sizes and
        /// parts, for example -2.5 becomes 2.5.
        /// </summary>
        private static double CheckedAbs(double value)
        {
            double result = System.Math.Abs(value);
            // NaN or infinity is rejected with OverflowException rather than stored, so the field
            // keeps its previous value when the input is not a finite number.
            if (double.IsNaN(result) || double.IsInfinity(result))
            {
                throw new System.OverflowException();
            }
            return result;
        }

        /// <summary>
        /// Changing the scaling kind can force automatic tick parts, refreshes the cached log flag
        /// and resets the parent graph's zoom.
        /// </summary>
        internal void SetScaling(TRtAxisScaling Value)
        {
            if (this.FScaling != Value)
            {
                // The property is pushed before the field is written, so the stack is handed the
                // property while it still holds the old value.
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisScaling"), "Scaling");
                }
                this.FScaling = Value;
                // The range test relies on the enum order: every scaling from DateTime through
                // Time turns automatic tick parts on, because SetAutoTickParts refuses any change
                // at those scalings.
                if ((Value >= TRtAxisScaling.DateTime) && (Value <= TRtAxisScaling.Time))
                {
                    this.FAutoTickParts = true;
                }
                // FHasLogScaling caches whether the scaling lies between Logarithmic and
                // ExtraLogarithmic inclusive, using the same ordered-range test.
                this.FHasLogScaling = (this.FScaling >= TRtAxisScaling.Logarithmic) && (this.FScaling <= TRtAxisScaling.ExtraLogarithmic);
                object parent = this.Parent;
                // Only a TRtGraph2D parent has its zoom reset; any other parent, or none, is left
                // as it is.
                if (parent is RtGraph2D.TRtGraph2D)
                {
                    ((RtGraph2D.TRtGraph2D) parent).ZoomReset();
                }
                this.Modified();
            }
        }

        /// <summary>
        /// Negative levels are clamped to zero after being stored, for example -3 is kept as 0.
        /// </summary>
        internal void SetLogToNormalScalingLevel(double Value)
        {
            if (this.FLogToNormalScalingLevel != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisLogToNormalScalingLevel"), "LogToNormalScalingLevel");
                }
                this.FLogToNormalScalingLevel = Value;
                if (this.FLogToNormalScalingLevel < 0.0)
                {
                    this.FLogToNormalScalingLevel = 0.0;
                }
                // The level only affects logarithmic scalings, so for other scalings the value is
                // stored without triggering Modified.
                if ((this.FScaling >= TRtAxisScaling.Logarithmic) && (this.FScaling <= TRtAxisScaling.ExtraLogarithmic))
                {
                    this.Modified();
                }
            }
        }

        /// <summary>
        /// Installed as the OnChange handler of a rubric TStringList by SetRubrics; it updates the
        /// axis first and then forwards to whatever handler the list had before.
        /// </summary>
        internal void RubricsChanged(object Sender)
        {
            this.Modified();
            if (this.mOldRubrixChanged != null)
            {
                this.mOldRubrixChanged(Sender);
            }
        }

        /// <summary>
        /// Installed as OnChanging, so it runs before the list is edited and the undo stack records
        /// the rubrics while they are still unchanged.
        /// </summary>
        internal void RubricsChanging(object Sender)
        {
            if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
            {
                this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisRubrics"), "Rubrics");
            }
            // The saved handler is chained so that code which subscribed to the list before it was
            // assigned here still gets its notification.
            if (this.mOldRubrixChanging != null)
            {
                this.mOldRubrixChanging(Sender);
            }
        }

        /// <summary>
        /// When the axis is data-bound through FDBData, rubrics are not exposed and null is
        /// returned even though FRubrics still exists.
        /// </summary>
        internal TStrings GetRubrics()
        {
            if (this.FDBData)
            {
                return null;
            }
            return this.FRubrics;
        }

        /// <summary>
        /// Assigning rubrics to a data-bound axis is only allowed with null; any other list raises
        /// EExternal with the localized message.
        /// </summary>
        internal void SetRubrics(TStrings Value)
        {
            if (this.FDBData && (Value != null))
            {
                throw new EExternal(LocalizedString("RtLocalize:sRubricsDB"));
            }
            if (!Object.Equals(Value, this.FRubrics))
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisRubrics"), "Rubrics");
                }
                // Null does not drop the list: the current FRubrics is cleared in place, so the
                // axis keeps its list object and ownership.
                if (Value == null)
                {
                    this.FRubrics.Clear();
                }
                else
                {
                    // A list the axis created itself is freed before the reference is replaced;
                    // from then on the axis holds the caller's list and does not own it.
                    if (this.FOwnsRubrics)
                    {
                        this.FRubrics.Free();
                    }
                    this.FOwnsRubrics = false;
                    this.FRubrics = Value;
                    // Only a TStringList gets hooked: its existing OnChange and OnChanging
                    // handlers are saved in mOldRubrixChanged and mOldRubrixChanging and replaced
                    // by RubricsChanged and RubricsChanging, which forward to them.
                    if ((this.FRubrics != null) && (this.FRubrics is TStringList))
                    {
                        this.mOldRubrixChanged = ((TStringList) this.FRubrics).OnChange;
                        this.mOldRubrixChanging = ((TStringList) this.FRubrics).OnChanging;
                        ((TStringList) this.FRubrics).OnChange = new TNotifyEvent(this.RubricsChanged);
                        ((TStringList) this.FRubrics).OnChanging = new TNotifyEvent(this.RubricsChanging);
                    }
                }
                this.Modified();
            }
        }

        /// <summary>
        /// Stores the side of the plot the axis sits on; the position also decides which
        /// caption-distance field DistanceNumbersCaption and DistanceToBorder map to.
        /// </summary>
        internal void SetPosition(TRtAxisPosition Value)
        {
            if (this.FPosition != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisPosition"), "Position");
                }
                this.FPosition = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Automatic tick parts can only be toggled for scalings ordered below DateTime; for date
        /// and time scalings the request is ignored and the flag stays as SetScaling left it.
        /// </summary>
        internal void SetAutoTickParts(bool Value)
        {
            if (this.FAutoTickParts != Value)
            {
                if (this.FScaling < TRtAxisScaling.DateTime)
                {
                    if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                    {
                        // Switching from manual to automatic will let the automatic mode replace
                        // the manual parts, so a group records LabelPart, MajorTickPart, TickPart
                        // and the flag itself, letting one undo bring the manual parts back.
                        if (!this.FAutoTickParts)
                        {
                            this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisAutoTickParts"));
                            this.FUndoStack.PushProperty(this, "", "LabelPart");
                            this.FUndoStack.PushProperty(this, "", "MajorTickPart");
                            this.FUndoStack.PushProperty(this, "", "TickPart");
                            this.FUndoStack.PushProperty(this, "", "AutoTickParts");
                            this.FUndoStack.StopGroup();
                        }
                        else
                        {
                            // Switching from automatic to manual only changes the flag, so a
                            // single entry is enough.
                            this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisAutoTickParts"), "AutoTickParts");
                        }
                    }
                    this.FAutoTickParts = Value;
                    this.Modified();
                }
            }
        }

        /// <summary>
        /// The factor is clamped to the range 0.1 to 10 before the comparison, for example 0.05
        /// becomes 0.1 and 12 becomes 10, so an out-of-range value that clamps to the current
        /// factor changes nothing.
        /// </summary>
        internal void SetLabelDistanceFactor(float Value)
        {
            if (Value < 0.1)
            {
                Value = 0.1f;
            }
            if (Value > 10f)
            {
                Value = 10f;
            }
            if (this.FLabelDistanceFactor != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisLabelDistanceFactor"), "LabelDistanceFactor");
                }
                this.FLabelDistanceFactor = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Manual label spacing; while automatic tick parts are on, the call is ignored entirely.
        /// </summary>
        internal void SetLabelPart(double Value)
        {
            if (!this.FAutoTickParts)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    // The undo entry is pushed on every accepted call, without first comparing the
                    // new value with the current one.
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisLabelPart"), "LabelPart");
                }
                // Zero is replaced with 0.001 and the sign is then dropped by CheckedAbs, so the
                // stored part is always positive, for example -0.5 is stored as 0.5 and 0 as
                // 0.001.
                if (Value == 0f)
                {
                    Value = 0.001;
                }
                this.FLabelPart = CheckedAbs(Value);
                this.Modified();
            }
        }

        /// <summary>
        /// Same rules as SetLabelPart applied to the major tick spacing: ignored under automatic
        /// tick parts, zero becomes 0.001, the sign is removed.
        /// </summary>
        internal void SetMajorPart(double Value)
        {
            if (!this.FAutoTickParts)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisMajorTickPart"), "MajorTickPart");
                }
                if (Value == 0f)
                {
                    Value = 0.001;
                }
                this.FMajorTickPart = CheckedAbs(Value);
                this.Modified();
            }
        }

        /// <summary>
        /// Same rules as SetLabelPart applied to the minor tick spacing.
        /// </summary>
        internal void SetTickPart(double Value)
        {
            if (!this.FAutoTickParts)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisTickPart"), "TickPart");
                }
                if (Value == 0f)
                {
                    Value = 0.001;
                }
                this.FTickPart = CheckedAbs(Value);
                this.Modified();
            }
        }

        /// <summary>
        /// The axis line thickness is stored as a magnitude through CheckedAbs and triggers a full
        /// Modified update.
        /// </summary>
        internal void SetAxisThicknes(float Value)
        {
            if (this.FAxisThick != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisThicknes"), "AxisThicknes");
                }
                // The double result of CheckedAbs is narrowed back to float for storage.
                this.FAxisThick = (float) CheckedAbs(Value);
                this.Modified();
            }
        }

        /// <summary>
        /// Major tick thickness is stored as a magnitude; unlike the axis thickness it only
        /// requests DoInvalidate instead of Modified.
        /// </summary>
        internal void SetMajorThickThicknes(float Value)
        {
            if (this.FMajorThick != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisMajorTickThicknes"), "MajorTickThicknes");
                }
                this.FMajorThick = (float) CheckedAbs(Value);
                this.DoInvalidate();
            }
        }

        /// <summary>
        /// Minor tick thickness follows the same rules as the major one and also only requests
        /// DoInvalidate.
        /// </summary>
        internal void SetMinorTickThicknes(float Value)
        {
            if (this.FTickThick != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisTickThicknes"), "TickThicknes");
                }
                this.FTickThick = (float) CheckedAbs(Value);
                this.DoInvalidate();
            }
        }

        /// <summary>
        /// After storing the magnitude, Modified is used only when the minor ticks are now longer
        /// than the major ticks; otherwise DoInvalidate is enough.
        /// </summary>
        internal void SetTickLength(float Value)
        {
            if (this.FTickLength != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisTickLength"), "TickLength");
                }
                this.FTickLength = (float) CheckedAbs(Value);
                // For example with a major length of 5, setting the minor length to 7 goes through
                // Modified, while setting it to 4 only invalidates.
                if (this.FTickLength > this.FMajorTickLength)
                {
                    this.Modified();
                }
                else
                {
                    this.DoInvalidate();
                }
            }
        }

        /// <summary>
        /// Mirror of SetTickLength: Modified is used while the major ticks are at least as long as
        /// the minor ticks, otherwise DoInvalidate.
        /// </summary>
        internal void SetMajorTickLength(float Value)
        {
            if (this.FMajorTickLength != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisMajorTickLength"), "MajorTickLength");
                }
                this.FMajorTickLength = (float) CheckedAbs(Value);
                // For example with a minor length of 3, a major length of 6 goes through Modified,
                // while a major length of 2 leaves the minor ticks longer and only invalidates.
                if (this.FTickLength <= this.FMajorTickLength)
                {
                    this.Modified();
                }
                else
                {
                    this.DoInvalidate();
                }
            }
        }

        /// <summary>
        /// Flips the direction ticks are drawn in relative to the data area; stored as given and
        /// followed by Modified.
        /// </summary>
        internal void SetTicksPointToData(bool Value)
        {
            if (this.FTicksPointToData != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisTicksPointToData"), "TicksPointToData");
                }
                this.FTicksPointToData = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Shows or hides the axis numbers; stored as given and followed by Modified.
        /// </summary>
        internal void SetNumbersVisible(bool Value)
        {
            if (this.FNumbersVisible != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisNumbersVisible"), "NumbersVisible");
                }
                this.FNumbersVisible = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Stored as given and followed by Modified, like the other boolean layout flags.
        /// </summary>
        internal void SetTwisted(bool Value)
        {
            if (this.FTwisted != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisTwisted"), "Twisted");
                }
                this.FTwisted = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Links this axis to a master axis, or unlinks it when Value is null; a successful link
        /// also sets FIsSlaveAxis.
        /// </summary>
        internal void SetMasterAxis(TRtAxis Value)
        {
            if (!Object.Equals(Value, this.FMasterAxis))
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    // Becoming a slave for the first time changes Start, Stop and Scaling along
                    // with the link, so those are recorded in one group; an axis that is already a
                    // slave records only MasterAxis.
                    if (!this.FIsSlaveAxis)
                    {
                        this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisMasterAxis"));
                        this.FUndoStack.PushProperty(this, "", "Start");
                        this.FUndoStack.PushProperty(this, "", "Stop");
                        this.FUndoStack.PushProperty(this, "", "Scaling");
                        this.FUndoStack.PushProperty(this, "", "IsSlaveAxis");
                        this.FUndoStack.PushProperty(this, "", "MasterAxis");
                        this.FUndoStack.StopGroup();
                    }
                    else
                    {
                        this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisMasterAxis"), "MasterAxis");
                    }
                }
                // Null clears the link and the slave flag in one step.
                if (Value == null)
                {
                    this.FMasterAxis = null;
                    this.FIsSlaveAxis = false;
                    this.Modified();
                }
                else if ((!Object.Equals(this.FMasterAxis, Value) && !Object.Equals(Value, this)) && ((Value.Horizontal == this.Horizontal) && !Value.FIsSlaveAxis))
                {
                    this.FMasterAxis = Value;
                    this.FIsSlaveAxis = true;
                    this.Modified();
                }
            }
        }

        /// <summary>
        /// Toggles slave mode on its own, leaving FMasterAxis unchanged.
        /// </summary>
        internal void SetIsSlaveAxis(bool Value)
        {
            if (this.FIsSlaveAxis != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    // Turning slave mode on while a master is already assigned changes Start, Stop
                    // and Scaling as well, so those are grouped; every other case records only the
                    // flag.
                    if (!this.FIsSlaveAxis && (this.FMasterAxis != null))
                    {
                        this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisIsSlaveAxis"));
                        this.FUndoStack.PushProperty(this, "", "Start");
                        this.FUndoStack.PushProperty(this, "", "Stop");
                        this.FUndoStack.PushProperty(this, "", "Scaling");
                        this.FUndoStack.PushProperty(this, "", "IsSlaveAxis");
                        this.FUndoStack.StopGroup();
                    }
                    else
                    {
                        this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisIsSlaveAxis"), "IsSlaveAxis");
                    }
                }
                this.FIsSlaveAxis = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Slope of the slave relation, stored as given without any range check.
        /// </summary>
        internal void SetSlaveSlope(double Value)
        {
            if (this.FSlaveSlope != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisSlaveSlope"), "SlaveSlope");
                }
                this.FSlaveSlope = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Offset of the slave relation, stored as given without any range check.
        /// </summary>
        internal void SetSlaveOffset(double Value)
        {
            if (this.FSlaveOffset != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisSlaveOffset"), "SlaveOffset");
                }
                this.FSlaveOffset = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// For DateTime scaling the value is clamped to the span between SysUtils.MinDateTime and
        /// MaxDateTime before the comparison; Date and Time scalings are not clamped here.
        /// </summary>
        internal void SetStart(double Value)
        {
            if (this.FScaling == TRtAxisScaling.DateTime)
            {
                if ((TDateTime) Value < SysUtils.MinDateTime())
                {
                    Value = (double) SysUtils.MinDateTime();
                }
                if ((TDateTime) Value > SysUtils.MaxDateTime())
                {
                    Value = (double) SysUtils.MaxDateTime();
                }
            }
            if (this.FStart != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisStart"), "Start");
                }
                // Start, initial start and last start are set together, so the new value also
                // becomes the reference range kept in those fields.
                this.FStart = this.FInitialStart = this.FLastStart = Value;
                // Only in the designer are the series vectors rescaled to the new range right
                // away.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                {
                    this.DsgnRescaleSeriesVectors();
                }
                this.Modified();
            }
        }

        /// <summary>
        /// Same clamping, triple assignment and design-time rescale as SetStart, applied to the
        /// stop end of the range.
        /// </summary>
        internal void SetStop(double Value)
        {
            if (this.FScaling == TRtAxisScaling.DateTime)
            {
                if ((TDateTime) Value < SysUtils.MinDateTime())
                {
                    Value = (double) SysUtils.MinDateTime();
                }
                if ((TDateTime) Value > SysUtils.MaxDateTime())
                {
                    Value = (double) SysUtils.MaxDateTime();
                }
            }
            if (this.FStop != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisStop"), "Stop");
                }
                this.FStop = this.FInitialStop = this.FLastStop = Value;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                {
                    this.DsgnRescaleSeriesVectors();
                }
                this.Modified();
            }
        }

        /// <summary>
        /// MovingSlit is only a valid mode for the stop end; a request for it at the start is
        /// coerced to Fixed.
        /// </summary>
        internal void SetStartEnd(TRtAxisEnd Value)
        {
            if (Value == TRtAxisEnd.MovingSlit)
            {
                Value = TRtAxisEnd.Fixed;
            }
            if (this.FStartEnd != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    // Changing an end mode can also move the range, so Start and Stop are grouped
                    // with the mode for a single undo step.
                    this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisStartEnd"));
                    this.FUndoStack.PushProperty(this, "", "Start");
                    this.FUndoStack.PushProperty(this, "", "Stop");
                    this.FUndoStack.PushProperty(this, "", "StartEnd");
                    this.FUndoStack.StopGroup();
                }
                this.FStartEnd = Value;
                // Fixed goes through RangeModified while any other start mode goes through
                // Modified.
                if (this.FStartEnd == TRtAxisEnd.Fixed)
                {
                    this.RangeModified();
                }
                else
                {
                    this.Modified();
                }
            }
        }

        internal void SetStopEnd(TRtAxisEnd Value)
        {
            if (this.FStopEnd != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    // The group also records the parent zoom's Auto flag and the scrollbar for
                    // this axis's orientation, because the MovingSlit branch below may change
                    // them.
                    this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisStopEnd"));
                    object parent = this.Parent;
                    if (parent is RtGraph2D.TRtGraph2D)
                    {
                        this.FUndoStack.PushProperty(((RtGraph2D.TRtGraph2D) parent).Zoom, "", "Auto");
                        if (this.Horizontal)
                        {
                            this.FUndoStack.PushProperty(((RtGraph2D.TRtGraph2D) parent).Zoom, "", "HScrollbarVisible");
                        }
                        else
                        {
                            this.FUndoStack.PushProperty(((RtGraph2D.TRtGraph2D) parent).Zoom, "", "VScrollbarVisible");
                        }
                    }
                    this.FUndoStack.PushProperty(this, "", "Start");
                    this.FUndoStack.PushProperty(this, "", "Stop");
                    this.FUndoStack.PushProperty(this, "", "StartEnd");
                    this.FUndoStack.PushProperty(this, "", "StopEnd");
                    this.FUndoStack.StopGroup();
                }
                this.FStopEnd = Value;
                // A moving slit needs the start end to be Fixed, so FStartEnd is set directly, and
                // the parent zoom's automatic mode and this axis's scrollbar are switched off.
                if (this.FStopEnd == TRtAxisEnd.MovingSlit)
                {
                    this.FStartEnd = TRtAxisEnd.Fixed;
                    object parent = this.Parent;
                    if (parent is RtGraph2D.TRtGraph2D)
                    {
                        ((RtGraph2D.TRtGraph2D) parent).Zoom.Auto = false;
                        if (this.Horizontal)
                        {
                            ((RtGraph2D.TRtGraph2D) parent).Zoom.HScrollbarVisible = false;
                        }
                        else
                        {
                            ((RtGraph2D.TRtGraph2D) parent).Zoom.VScrollbarVisible = false;
                        }
                    }
                }
                // AutoRange and MovingSlit go through RangeModified; any other stop mode goes
                // through Modified.
                if ((this.FStopEnd == TRtAxisEnd.AutoRange) || (this.FStopEnd == TRtAxisEnd.MovingSlit))
                {
                    this.RangeModified();
                }
                else
                {
                    this.Modified();
                }
            }
        }

        /// <summary>
        /// The rounding mode can change the visible range, so Start and Stop are grouped with it in
        /// the undo entry.
        /// </summary>
        internal void SetEndRounding(TRtAxisEndRounding Value)
        {
            if (this.FEndRounding != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisEndRounding"));
                    this.FUndoStack.PushProperty(this, "", "Start");
                    this.FUndoStack.PushProperty(this, "", "Stop");
                    this.FUndoStack.PushProperty(this, "", "EndRounding");
                    this.FUndoStack.StopGroup();
                }
                this.FEndRounding = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// The upper limit for the extra exponent is stored as a magnitude through CheckedAbs.
        /// </summary>
        internal void SetMaxForExtraExponent(double Value)
        {
            if (this.FMaxForExtraExponent != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisMaxForExtraExponent"), "MaxForExtraExponent");
                }
                this.FMaxForExtraExponent = CheckedAbs(Value);
                this.Modified();
            }
        }

        /// <summary>
        /// The lower limit for the extra exponent is stored as a magnitude through CheckedAbs.
        /// </summary>
        internal void SetMinForExtraExponent(double Value)
        {
            if (this.FMinForExtraExponent != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisMinForExtraExponent"), "MinForExtraExponent");
                }
                this.FMinForExtraExponent = CheckedAbs(Value);
                this.Modified();
            }
        }

        /// <summary>
        /// Stored as given, including negative values, unlike the thickness and length setters.
        /// </summary>
        internal void SetDistanceValuesAxis(float Value)
        {
            if (this.FDistanceValuesAxis != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisDistanceValuesAxis"), "DistanceValuesAxis");
                }
                this.FDistanceValuesAxis = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Stored as given without a range check, like SetDistanceValuesAxis.
        /// </summary>
        internal void SetDistanceAxisLabels(float Value)
        {
            if (this.FDistanceAxisLabels != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisDistanceAxisLabels"), "DistanceAxisLabels");
                }
                this.FDistanceAxisLabels = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Stored as given without a range check, like the other distance setters.
        /// </summary>
        internal void SetDistanceAxisExtraExponent(float Value)
        {
            if (this.FDistanceAxisExtraExponent != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisDistanceAxisExtraExponent"), "DistanceAxisExtraExponent");
                }
                this.FDistanceAxisExtraExponent = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// DistanceNumbersCaption and DistanceToBorder share the two caption-distance fields and
        /// swap them by position: for Bottom and Right this returns FCaptionDistanceBefore, for any
        /// other position FCaptionDistanceAfter.
        /// </summary>
        internal float GetDistanceNumbersCaption()
        {
            if ((this.FPosition != TRtAxisPosition.Bottom) && (this.FPosition != TRtAxisPosition.Right))
            {
                return this.FCaptionDistanceAfter;
            }
            return this.FCaptionDistanceBefore;
        }

        /// <summary>
        /// The comparison goes through the DistanceNumbersCaption property, so it reads the same
        /// field that the branch below writes for the current position.
        /// </summary>
        internal void SetDistanceNumbersCaption(float Value)
        {
            if (this.DistanceNumbersCaption != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisDistanceNumbersCaption"), "DistanceNumbersCaption");
                }
                if ((this.FPosition == TRtAxisPosition.Bottom) || (this.FPosition == TRtAxisPosition.Right))
                {
                    this.FCaptionDistanceBefore = Value;
                }
                else
                {
                    this.FCaptionDistanceAfter = Value;
                }
                this.Modified();
            }
        }

        /// <summary>
        /// Opposite mapping to GetDistanceNumbersCaption: Bottom and Right read
        /// FCaptionDistanceAfter, other positions read FCaptionDistanceBefore.
        /// </summary>
        internal float GetDistanceToBorder()
        {
            if ((this.FPosition != TRtAxisPosition.Bottom) && (this.FPosition != TRtAxisPosition.Right))
            {
                return this.FCaptionDistanceBefore;
            }
            return this.FCaptionDistanceAfter;
        }

        /// <summary>
        /// For example with Position set to Left, setting 4 writes FCaptionDistanceBefore, the same
        /// field that CaptionDistanceBefore exposes directly.
        /// </summary>
        internal void SetDistanceToBorder(float Value)
        {
            if (this.DistanceToBorder != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisDistanceToBorder"), "DistanceToBorder");
                }
                if ((this.FPosition == TRtAxisPosition.Bottom) || (this.FPosition == TRtAxisPosition.Right))
                {
                    this.FCaptionDistanceAfter = Value;
                }
                else
                {
                    this.FCaptionDistanceBefore = Value;
                }
                this.Modified();
            }
        }

        /// <summary>
        /// The slit width can move the visible range, so Start and Stop are grouped with it in the
        /// undo entry.
        /// </summary>
        internal void SetMovingSlitWidth(double Value)
        {
            if (this.FMovingSlitWidth != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisMovingSlitWidth"));
                    this.FUndoStack.PushProperty(this, "", "Start");
                    this.FUndoStack.PushProperty(this, "", "Stop");
                    this.FUndoStack.PushProperty(this, "", "MovingSlitWidth");
                    this.FUndoStack.StopGroup();
                }
                this.FMovingSlitWidth = Value;
                // In the designer, setting a slit width switches the stop end to MovingSlit by
                // writing FStopEnd directly, so the start-end and zoom changes made in SetStopEnd
                // do not happen here.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                {
                    this.FStopEnd = TRtAxisEnd.MovingSlit;
                }
                // RangeModified is called whether or not the stop end is a moving slit.
                this.RangeModified();
            }
        }

        /// <summary>
        /// Same grouping, design-time switch to MovingSlit and RangeModified call as
        /// SetMovingSlitWidth, applied to the slit increment.
        /// </summary>
        internal void SetMovingSlitIncrement(double Value)
        {
            if (this.FMovingSlitIncrement != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.StartGroup(LocalizedString("RtLocalize:sAxisMovingSlitIncrement"));
                    this.FUndoStack.PushProperty(this, "", "Start");
                    this.FUndoStack.PushProperty(this, "", "Stop");
                    this.FUndoStack.PushProperty(this, "", "MovingSlitIncrement");
                    this.FUndoStack.StopGroup();
                }
                this.FMovingSlitIncrement = Value;
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
                {
                    this.FStopEnd = TRtAxisEnd.MovingSlit;
                }
                this.RangeModified();
            }
        }

        /// <summary>
        /// Horizontal alignment of the caption text, stored as given and followed by Modified.
        /// </summary>
        internal void SetCaptionAlignment(TAlignment Value)
        {
            if (this.FCaptionAlignment != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisCaptionAlignment"), "CaptionAlignment");
                }
                this.FCaptionAlignment = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// The caption color is not a separate field; it is read from the fill color of the caption
        /// font.
        /// </summary>
        [return: RtGDI.TRtColor]
        internal int GetCaptionColor()
        {
            return this.FCaptionRec.Font.FillColor;
        }

        /// <summary>
        /// Writes the fill color of the caption font and records the change; no Modified or
        /// DoInvalidate call is made in this method.
        /// </summary>
        internal void SetCaptionColor([RtGDI.TRtColor] int Value)
        {
            if (this.FCaptionRec.Font.FillColor != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisCaptionColor"), "CaptionColor");
                }
                this.FCaptionRec.Font.FillColor = Value;
            }
        }

        /// <summary>
        /// Direct access to the distance that DistanceNumbersCaption or DistanceToBorder also
        /// reaches, depending on Position.
        /// </summary>
        internal void SetCaptionDistanceAfter(float Value)
        {
            if (this.FCaptionDistanceAfter != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisCaptionDistanceAfter"), "CaptionDistanceAfter");
                }
                this.FCaptionDistanceAfter = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Direct access to the other shared caption distance, reached through
        /// DistanceNumbersCaption for Bottom and Right and through DistanceToBorder otherwise.
        /// </summary>
        internal void SetCaptionDistanceBefore(float Value)
        {
            if (this.FCaptionDistanceBefore != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisCaptionDistanceBefore"), "CaptionDistanceBefore");
                }
                this.FCaptionDistanceBefore = Value;
                this.Modified();
            }
        }

        /// <summary>
        /// Returns the font object held in FCaptionRec itself, not a copy, so changes made through
        /// the result apply to the caption directly.
        /// </summary>
        internal RtRichLabel.TRtFont GetCaptionFont()
        {
            return this.FCaptionRec.Font;
        }

        /// <summary>
        /// The current font records itself on the undo stack first, then Assign copies the given
        /// font into the existing object, so the axis keeps its own font instance.
        /// </summary>
        internal void SetCaptionFont(RtRichLabel.TRtFont Value)
        {
            this.FCaptionRec.Font.PushToUndoStack(this.FUndoStack, LocalizedString("RtLocalize:sAxisCaptionFont"));
            this.FCaptionRec.Font.Assign(Value);
        }

        /// <summary>
        /// Shows or hides the axis caption; stored as given and followed by Modified.
        /// </summary>
        internal void SetCaptionVisible(bool Value)
        {
            if (this.FCaptionVisible != Value)
            {
                if (!((this.FUndoStack == null) || this.FInSetPropertiesFromUndoStack))
                {
                    this.FUndoStack.PushProperty(this, LocalizedString("RtLocalize:sAxisCaptionVisible"), "CaptionVisible");
                }
                this.FCaptionVisible = Value;
                this.Modified();
            }
        }
    }
}
