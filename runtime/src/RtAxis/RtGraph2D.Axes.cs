/*
 * Property setters and getters for an axis, all following one pattern: skip the work when the
 * value is unchanged, record the old value on the undo stack if one is attached, normalize the
 * input, store it, then notify through Modified, DoInvalidate or RangeModified. Where a change
 * also moves other properties, the undo entries go into one group, so a single undo restores them
 * together. The settings depend on each other: Seconds and DateTime scaling force automatic tick
 * parts, and automatic tick parts make the manual part setters do nothing. A MovingSlit stop end
 * pins the start end to Fixed and turns off the parent graph's automatic zoom and this axis's
 * scrollbar. The axis position decides which of the two caption distance fields backs each derived
 * distance property.
 */
using System;
using System.Drawing;

using Borland.Delphi;
using Borland.Vcl;
using RtRichLabel;
using RtGraph2D;
using RtGDI;
using RtLocalize;

namespace RtAxis {
	public partial class TRtAxis {
		/// <summary>
		/// Records the old scaling for undo, applies it, and updates the cached log-scaling flag.
		/// If the axis sits in a TRtGraph2D, that graph's zoom is reset before Modified runs.
		/// </summary>
		internal void SetScaling(TRtAxisScaling Value) {
			if (FScaling != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisScaling, "Scaling");
				}
				FScaling = Value;
				// The Seconds and DateTime scalings need automatic tick parts. Forcing them
				// on here keeps the manual part setters from taking effect.
				if ((FScaling >= TRtAxisScaling.Seconds) && (FScaling < TRtAxisScaling.Rubrics)) {
					FAutoTickParts = true;
				}
				// Log scaling covers the enum range from Log up to, but not including, Seconds.
				// SetLogToNormalScalingLevel relies on the same range.
				this.FHasLogScaling = (((FScaling) >= TRtAxisScaling.Log) && ((FScaling) < TRtAxisScaling.Seconds));
				// Only a TRtGraph2D parent has its zoom reset; any other parent is left as it is.
				if ((Parent is TRtGraph2D)) {
					((TRtGraph2D) Parent).ZoomReset();
				}
				Modified();
			}
		}

		/// <summary>
		/// A negative level is stored as 0, so -3 becomes 0. The new value is always stored, but
		/// Modified runs only while a log scaling is active; under other scalings the level waits
		/// silently until log scaling is chosen.
		/// </summary>
		internal void SetLogToNormalScalingLevel(double Value) {
			if (FLogToNormalScalingLevel != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisLogToNormalScalingLevel, "LogToNormalScalingLevel");
				}
				FLogToNormalScalingLevel = Value;
				if (FLogToNormalScalingLevel < 0) {
					FLogToNormalScalingLevel = 0;
				}
				if ((FScaling >= TRtAxisScaling.Log) && (FScaling < TRtAxisScaling.Seconds)) {
					Modified();
				}
			}
		}

		/// <summary>
		/// Installed by SetRubrics as the rubric list's OnChange handler. It marks the axis
		/// modified and then passes the event on to whatever handler the list had before, so that
		/// handler still fires.
		/// </summary>
		internal void RubricsChanged(System.Object Sender) {
			Modified();
			if (mOldRubrixChanged != null) {
				mOldRubrixChanged(Sender);
			}
		}

		/// <summary>
		/// Installed as OnChanging, so the undo entry for Rubrics is taken before the list's
		/// contents change. It then passes the event on to the list's earlier OnChanging handler.
		/// </summary>
		internal void RubricsChanging(System.Object Sender) {
			if (FUndoStack != null) {
				FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisRubrics, "Rubrics");
			}
			if (mOldRubrixChanging != null) {
				mOldRubrixChanging(Sender);
			}
		}

		/// <summary>
		/// Returns null while FDBData is set, even though FRubrics still holds a list.
		/// </summary>
		internal TStrings GetRubrics() {
			TStrings result;
			if (FDBData) {
				result = null;
			} else {
				result = FRubrics;
			}
			return result;
		}

		/// <summary>
		/// Assigning a non-null list while FDBData is set throws EExternal before anything changes;
		/// null is still accepted in that state.
		/// </summary>
		internal void SetRubrics(TStrings Value) {
			if (FDBData && Value != null) {
				throw (new EExternal(RtLocalize.Units.RtLocalize.sRubricsDB));
			}
			if (!object.Equals(Value, FRubrics)) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisRubrics, "Rubrics");
				}
				// Null empties the current list in place and keeps the same object. The event
				// hooks and the ownership flag are left untouched.
				if (Value == null) {
					FRubrics.Clear();
				} else {
					// The old list is freed only if the axis owns it. The caller's list is then
					// adopted without taking ownership, so a later replacement will not free it.
					if (FOwnsRubrics) {
						FRubrics.Free();
					}
					FOwnsRubrics = false;
					FRubrics = Value;
					// Only a TStringList gets the change hooks. The previous handlers are saved so
					// that RubricsChanged and RubricsChanging can pass the events on to them.
					if ((FRubrics != null) && (FRubrics is TStringList)) {
						mOldRubrixChanged = ((TStringList) FRubrics).OnChange;
						mOldRubrixChanging = ((TStringList) FRubrics).OnChanging;
						((TStringList) FRubrics).OnChange = (new TNotifyEvent(RubricsChanged));
						((TStringList) FRubrics).OnChanging = (new TNotifyEvent(RubricsChanging));
					}
				}
				Modified();
			}
		}

		internal void SetPosition(TRtAxisPosition Value) {
			if (FPosition != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisPosition, "Position");
				}
				FPosition = Value;
				Modified();
			}
		}

		/// <summary>
		/// Has no effect while scaling is Seconds or above; there the call is ignored and no undo
		/// entry is written.
		/// </summary>
		internal void SetAutoTickParts(bool Value) {
			if (FAutoTickParts != Value) {
				// From Seconds upward the tick parts are always automatic, as SetScaling forces them
				// on, so this change is ignored there.
				if (FScaling < TRtAxisScaling.Seconds) {
					if (FUndoStack != null) {
						// !atp -> atp: push aggregate action
						if (!FAutoTickParts) {
							// The group also records the three manual part values, so one undo
							// step brings back both the flag and the parts that were in use
							// before.
							FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisAutoTickParts);
							FUndoStack.PushProperty(this, "", "LabelPart");
							FUndoStack.PushProperty(this, "", "MajorTickPart");
							FUndoStack.PushProperty(this, "", "TickPart");
							FUndoStack.PushProperty(this, "", "AutoTickParts");
							FUndoStack.StopGroup();
						} else {
							// atp -> !atp
							FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisAutoTickParts, "AutoTickParts");
						}
					}
					FAutoTickParts = Value;
					Modified();
				}
			}
		}

		/// <summary>
		/// Clamps the factor to the range 0.1 to 10 before comparing it with the stored value. For
		/// example, 25 is stored as 10 and 0.05 as 0.1, so these values can still count as
		/// unchanged.
		/// </summary>
		internal void SetLabelDistanceFactor(float Value) {
			if (Value < 0.1) {
				Value = 0.1F;
			}
			if (Value > 10) {
				Value = 10F;
			}
			if (FLabelDistanceFactor != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisLabelDistanceFactor, "LabelDistanceFactor");
				}
				FLabelDistanceFactor = Value;
				Modified();
			}
		}

		/// <summary>
		/// Ignored while automatic tick parts are on; no undo entry and no notification. In manual
		/// mode it always pushes undo and calls Modified, even for an equal value.
		/// </summary>
		internal void SetLabelPart(double Value) {
			if (!FAutoTickParts) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisLabelPart, "LabelPart");
				}
				// Zero becomes 0.001 and negatives are made positive, so -2 is stored as 2. The
				// stored part is therefore always greater than 0.
				if (Value == 0) {
					Value = 0.001;
				}
				FLabelPart = Math.Abs(Value);
				Modified();
			}
		}

		/// <summary>
		/// Same rules as SetLabelPart, applied to the major tick spacing: ignored in automatic
		/// mode, 0 becomes 0.001, and the sign is dropped.
		/// </summary>
		internal void SetMajorPart(double Value) {
			if (!FAutoTickParts) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisMajorTickPart, "MajorTickPart");
				}
				if (Value == 0) {
					Value = 0.001;
				}
				FMajorTickPart = Math.Abs(Value);
				Modified();
			}
		}

		/// <summary>
		/// Same rules for the minor tick spacing. The literal 0F compares the same way as 0 against
		/// a double.
		/// </summary>
		internal void SetTickPart(double Value) {
			if (!FAutoTickParts) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisTickPart, "TickPart");
				}
				if (Value == 0F) {
					Value = 0.001;
				}
				FTickPart = Math.Abs(Value);
				Modified();
			}
		}

		/// <summary>
		/// The stored thickness is the absolute value, while the unchanged-value check uses the raw
		/// input; with 2 stored, passing -2 still writes an undo entry.
		/// </summary>
		internal void SetAxisThicknes(float Value) {
			if (FAxisThick != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisThicknes, "AxisThicknes");
				}
				FAxisThick = Math.Abs(Value);
				Modified();
			}
		}

		/// <summary>
		/// Major tick thickness only triggers DoInvalidate, not Modified.
		/// </summary>
		internal void SetMajorThickThicknes(float Value) {
			if (FMajorThick != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisMajorTickThicknes, "MajorTickThicknes");
				}
				FMajorThick = Math.Abs(Value);
				DoInvalidate();
			}
		}

		internal void SetMinorTickThicknes(float Value) {
			if (FTickThick != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisTickThicknes, "TickThicknes");
				}
				FTickThick = Math.Abs(Value);
				DoInvalidate();
			}
		}

		/// <summary>
		/// The absolute value is stored. Which notification runs depends on how the new length
		/// compares with the major tick length. Example: with a major length of 5, setting 7 calls
		/// Modified and setting 3 calls DoInvalidate.
		/// </summary>
		internal void SetTickLength(float Value) {
			if (FTickLength != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisTickLength, "TickLength");
				}
				FTickLength = Math.Abs(Value);
				if (FTickLength > FMajorTickLength) {
					Modified();
				} else {
					DoInvalidate();
				}
			}
		}

		/// <summary>
		/// The mirror of SetTickLength. Example: with a minor length of 4, a new major length of 6
		/// (or 4) calls Modified, while 2 calls DoInvalidate.
		/// </summary>
		internal void SetMajorTickLength(float Value) {
			if (FMajorTickLength != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisMajorTickLength, "MajorTickLength");
				}
				FMajorTickLength = Math.Abs(Value);
				if (FTickLength <= FMajorTickLength) {
					Modified();
				} else {
					DoInvalidate();
				}
			}
		}

		internal void SetTicksPointToData(bool Value) {
			if (FTicksPointToData != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisTicksPointToData, "TicksPointToData");
				}
				FTicksPointToData = Value;
				Modified();
			}
		}

		internal void SetNumbersVisible(bool Value) {
			if (FNumbersVisible != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisNumbersVisible, "NumbersVisible");
				}
				FNumbersVisible = Value;
				Modified();
			}
		}

		internal void SetTwisted(bool Value) {
			if (FTwisted != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisTwisted, "Twisted");
				}
				FTwisted = Value;
				Modified();
			}
		}

		/// <summary>
		/// When the axis is not yet a slave, the group also records Start, Stop, Scaling and
		/// IsSlaveAxis, so undoing the link restores those as well. The undo entry is written
		/// before the checks below decide whether the link is made.
		/// </summary>
		internal void SetMasterAxis(TRtAxis Value) {
			if (!object.Equals(Value, FMasterAxis)) {
				if (FUndoStack != null) {
					if (!FIsSlaveAxis) {
						FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisMasterAxis);
						FUndoStack.PushProperty(this, "", "Start");
						FUndoStack.PushProperty(this, "", "Stop");
						FUndoStack.PushProperty(this, "", "Scaling");
						FUndoStack.PushProperty(this, "", "IsSlaveAxis");
						FUndoStack.PushProperty(this, "", "MasterAxis");
						FUndoStack.StopGroup();
					} else {
						FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisMasterAxis, "MasterAxis");
					}
				}
				// Null always detaches the axis. A non-null master is taken only if it is a
				// different axis with the same orientation that is not itself a slave; otherwise
				// the call changes nothing.
				if (Value == null) {
					FMasterAxis = null;
					FIsSlaveAxis = false;
					Modified();
				} else if (!object.Equals(FMasterAxis, Value) && !object.Equals(Value, this) && Value.Horizontal == Horizontal && !Value.FIsSlaveAxis) {
					FMasterAxis = Value;
					FIsSlaveAxis = true;
					Modified();
				}
			}
		}

		/// <summary>
		/// When a master is assigned and the axis is not a slave yet, the undo group records the
		/// range and scaling together with the flag. Clearing the flag, or setting it without a
		/// master, records only the flag.
		/// </summary>
		internal void SetIsSlaveAxis(bool Value) {
			if (FIsSlaveAxis != Value) {
				if (FUndoStack != null) {
					if (!FIsSlaveAxis && FMasterAxis != null) {
						FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisIsSlaveAxis);
						FUndoStack.PushProperty(this, "", "Start");
						FUndoStack.PushProperty(this, "", "Stop");
						FUndoStack.PushProperty(this, "", "Scaling");
						FUndoStack.PushProperty(this, "", "IsSlaveAxis");
						FUndoStack.StopGroup();
					} else {
						FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisIsSlaveAxis, "IsSlaveAxis");
					}
				}
				FIsSlaveAxis = Value;
				Modified();
			}
		}

		internal void SetSlaveSlope(double Value) {
			if (FSlaveSlope != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisSlaveSlope, "SlaveSlope");
				}
				FSlaveSlope = Value;
				Modified();
			}
		}

		internal void SetSlaveOffset(double Value) {
			if (FSlaveOffset != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisSlaveOffset, "SlaveOffset");
				}
				FSlaveOffset = Value;
				Modified();
			}
		}

		/// <summary>
		/// Under DateTime scaling the value is clamped into the range that TDateTime supports
		/// before the comparison. The stored value is copied into FInitialStart and FLastStart,
		/// keeping all three equal after an explicit set.
		/// </summary>
		internal void SetStart(double Value) {
			if (FScaling == TRtAxisScaling.DateTime) {
				if ((TDateTime) Value < Borland.Vcl.Units.SysUtils.MinDateTime()) {
					Value = (double) Borland.Vcl.Units.SysUtils.MinDateTime();
				}
				if ((TDateTime) Value > Borland.Vcl.Units.SysUtils.MaxDateTime()) {
					Value = (double) Borland.Vcl.Units.SysUtils.MaxDateTime();
				}
			}
			if (FStart != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisStart, "Start");
				}
				FStart = Value;
				FInitialStart = FStart;
				FLastStart = FStart;
				// In design mode the series vectors are rescaled to match the new start right
				// away.
				if ((ComponentState & TComponentState.csDesigning) != 0) {
					DsgnRescaleSeriesVectors();
				}
				Modified();
			}
		}

		/// <summary>
		/// Mirrors SetStart for the upper end of the range: clamped under DateTime scaling, copied
		/// into FInitialStop and FLastStop, and rescaled in design mode.
		/// </summary>
		internal void SetStop(double Value) {
			if (FScaling == TRtAxisScaling.DateTime) {
				if ((TDateTime) Value < Borland.Vcl.Units.SysUtils.MinDateTime()) {
					Value = (double) Borland.Vcl.Units.SysUtils.MinDateTime();
				}
				if ((TDateTime) Value > Borland.Vcl.Units.SysUtils.MaxDateTime()) {
					Value = (double) Borland.Vcl.Units.SysUtils.MaxDateTime();
				}
			}
			if (FStop != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisStop, "Stop");
				}
				FStop = Value;
				FInitialStop = FStop;
				FLastStop = FStop;
				if ((ComponentState & TComponentState.csDesigning) != 0) {
					DsgnRescaleSeriesVectors();
				}
				Modified();
			}
		}

		/// <summary>
		/// MovingSlit is never kept on the start end; it is turned into Fixed, so only the stop end
		/// can be a moving slit.
		/// </summary>
		internal void SetStartEnd(TRtAxisEnd Value) {
			if (Value == TRtAxisEnd.MovingSlit) {
				Value = TRtAxisEnd.Fixed;
			}
			if (FStartEnd != Value) {
				if (FUndoStack != null) {
					FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisStartEnd);
					FUndoStack.PushProperty(this, "", "Start");
					FUndoStack.PushProperty(this, "", "Stop");
					FUndoStack.PushProperty(this, "", "StartEnd");
					FUndoStack.StopGroup();
				}
				FStartEnd = Value;
				// AutoRange calls RangeModified; every other end type calls plain Modified.
				if (FStartEnd == TRtAxisEnd.AutoRange) {
					RangeModified();
				} else {
					Modified();
				}
			}
		}

		/// <summary>
		/// The undo group records Start, Stop, StartEnd and, for a TRtGraph2D parent, the zoom
		/// properties too, because choosing MovingSlit changes all of them.
		/// </summary>
		internal void SetStopEnd(TRtAxisEnd Value) {
			if (FStopEnd != Value) {
				if (FUndoStack != null) {
					FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisStopEnd);
					if (Parent is TRtGraph2D) {
						FUndoStack.PushProperty(((TRtGraph2D) Parent).Zoom, "", "Auto");
						if (Horizontal) {
							FUndoStack.PushProperty(((TRtGraph2D) Parent).Zoom, "", "HScrollbarVisible");
						} else {
							FUndoStack.PushProperty(((TRtGraph2D) Parent).Zoom, "", "VScrollbarVisible");
						}
					}
					FUndoStack.PushProperty(this, "", "Start");
					FUndoStack.PushProperty(this, "", "Stop");
					FUndoStack.PushProperty(this, "", "StartEnd");
					FUndoStack.PushProperty(this, "", "StopEnd");
					FUndoStack.StopGroup();
				}
				FStopEnd = Value;
				// A moving slit pins the start end to Fixed and, inside a TRtGraph2D, turns off
				// automatic zoom and the scrollbar for this axis's orientation.
				if (FStopEnd == TRtAxisEnd.MovingSlit) {
					FStartEnd = TRtAxisEnd.Fixed;
					if (Parent is TRtGraph2D) {
						((TRtGraph2D) Parent).Zoom.Auto = false;
						if (Horizontal) {
							((TRtGraph2D) Parent).Zoom.HScrollbarVisible = false;
						} else {
							((TRtGraph2D) Parent).Zoom.VScrollbarVisible = false;
						}
					}
				}
				// AutoRange and MovingSlit call RangeModified; Fixed and any other end type call
				// plain Modified.
				if (FStopEnd == TRtAxisEnd.AutoRange || FStopEnd == TRtAxisEnd.MovingSlit) {
					RangeModified();
				} else {
					Modified();
				}
			}
		}

		/// <summary>
		/// Start and Stop are recorded with the rounding mode, so undo restores them along with it.
		/// </summary>
		internal void SetEndRounding(TRtAxisEndRounding Value) {
			if (FEndRounding != Value) {
				if (FUndoStack != null) {
					FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisEndRounding);
					FUndoStack.PushProperty(this, "", "Start");
					FUndoStack.PushProperty(this, "", "Stop");
					FUndoStack.PushProperty(this, "", "EndRounding");
					FUndoStack.StopGroup();
				}
				FEndRounding = Value;
				Modified();
			}
		}

		/// <summary>
		/// The absolute value is stored, so -1000 becomes 1000; the check for an unchanged value
		/// uses the raw input.
		/// </summary>
		internal void SetMaxForExtraExponent(double Value) {
			if (FMaxForExtraExponent != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisMaxForExtraExponent, "MaxForExtraExponent");
				}
				FMaxForExtraExponent = Math.Abs(Value);
				Modified();
			}
		}

		internal void SetMinForExtraExponent(double Value) {
			if (FMinForExtraExponent != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisMinForExtraExponent, "MinForExtraExponent");
				}
				FMinForExtraExponent = Math.Abs(Value);
				Modified();
			}
		}

		internal void SetDistanceValuesAxis(float Value) {
			if (FDistanceValuesAxis != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisDistanceValuesAxis, "DistanceValuesAxis");
				}
				FDistanceValuesAxis = Value;
				Modified();
			}
		}

		internal void SetDistanceAxisLabels(float Value) {
			if (FDistanceAxisLabels != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisDistanceAxisLabels, "DistanceAxisLabels");
				}
				FDistanceAxisLabels = Value;
				Modified();
			}
		}

		internal void SetDistanceAxisExtraExponent(float Value) {
			if (FDistanceAxisExtraExponent != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisDistanceAxisExtraExponent, "DistanceAxisExtraExponent");
				}
				FDistanceAxisExtraExponent = Value;
				Modified();
			}
		}

		/// <summary>
		/// Which field backs this value depends on the position. On Bottom or Right it is
		/// FCaptionDistanceBefore; on every other position it is FCaptionDistanceAfter.
		/// GetDistanceToBorder uses the opposite field.
		/// </summary>
		internal float GetDistanceNumbersCaption() {
			if (FPosition == TRtAxisPosition.Bottom || FPosition == TRtAxisPosition.Right) {
				return FCaptionDistanceBefore;
			} else {
				return FCaptionDistanceAfter;
			}
		}

		/// <summary>
		/// Compares against the derived property and then writes whichever caption distance field
		/// the current position maps to it. Changing Position afterwards therefore changes which
		/// stored value this property reports.
		/// </summary>
		internal void SetDistanceNumbersCaption(float Value) {
			if (this.DistanceNumbersCaption != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisDistanceNumbersCaption, "DistanceNumbersCaption");
				}
				if (FPosition == TRtAxisPosition.Bottom || FPosition == TRtAxisPosition.Right) {
					FCaptionDistanceBefore = Value;
				} else {
					FCaptionDistanceAfter = Value;
				}
				Modified();
			}
		}

		/// <summary>
		/// The counterpart of GetDistanceNumbersCaption. On Bottom or Right it reads
		/// FCaptionDistanceAfter, otherwise FCaptionDistanceBefore.
		/// </summary>
		internal float GetDistanceToBorder() {
			if (FPosition == TRtAxisPosition.Bottom || FPosition == TRtAxisPosition.Right) {
				return FCaptionDistanceAfter;
			} else {
				return FCaptionDistanceBefore;
			}
		}

		/// <summary>
		/// Writes the field opposite to the one used by SetDistanceNumbersCaption, so on one axis
		/// the two properties never share a field.
		/// </summary>
		internal void SetDistanceToBorder(float Value) {
			if (this.DistanceToBorder != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisDistanceToBorder, "DistanceToBorder");
				}
				if (FPosition == TRtAxisPosition.Bottom || FPosition == TRtAxisPosition.Right) {
					FCaptionDistanceAfter = Value;
				} else {
					FCaptionDistanceBefore = Value;
				}
				Modified();
			}
		}

		/// <summary>
		/// In design mode the stop end is switched to MovingSlit by writing the field directly. The
		/// start end and the zoom changes that SetStopEnd would make are left as they are, and
		/// RangeModified runs in every case.
		/// </summary>
		internal void SetMovingSlitWidth(double Value) {
			if (FMovingSlitWidth != Value) {
				if (FUndoStack != null) {
					FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisMovingSlitWidth);
					FUndoStack.PushProperty(this, "", "Start");
					FUndoStack.PushProperty(this, "", "Stop");
					FUndoStack.PushProperty(this, "", "MovingSlitWidth");
					FUndoStack.StopGroup();
				}
				FMovingSlitWidth = Value;
				if ((ComponentState & TComponentState.csDesigning) != 0) {
					FStopEnd = TRtAxisEnd.MovingSlit;
				}
				RangeModified();
			}
		}

		/// <summary>
		/// Follows the same pattern as SetMovingSlitWidth: Start and Stop are grouped for undo,
		/// design mode switches the stop end to MovingSlit, and RangeModified always runs.
		/// </summary>
		internal void SetMovingSlitIncrement(double Value) {
			if (FMovingSlitIncrement != Value) {
				if (FUndoStack != null) {
					FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sAxisMovingSlitIncrement);
					FUndoStack.PushProperty(this, "", "Start");
					FUndoStack.PushProperty(this, "", "Stop");
					FUndoStack.PushProperty(this, "", "MovingSlitIncrement");
					FUndoStack.StopGroup();
				}
				FMovingSlitIncrement = Value;
				if ((ComponentState & TComponentState.csDesigning) != 0) {
					FStopEnd = TRtAxisEnd.MovingSlit;
				}
				RangeModified();
			}
		}

		internal void SetCaptionAlignment(TAlignment Value) {
			if (FCaptionAlignment != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisCaptionAlignment, "CaptionAlignment");
				}
				FCaptionAlignment = Value;
				Modified();
			}
		}

		[return: TRtColor]
		internal int GetCaptionColor() {
			int result = FCaptionRec.Font.FillColor;
			return result;
		}

		/// <summary>
		/// Reads and writes the fill color of the caption font, so this value and the CaptionFont
		/// property share the same storage.
		/// </summary>
		internal void SetCaptionColor([TRtColor] int Value) {
			if (FCaptionRec.Font.FillColor != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisCaptionColor, "CaptionColor");
				}
				FCaptionRec.Font.FillColor = Value;
			}
		}

		internal void SetCaptionDistanceAfter(float Value) {
			if (FCaptionDistanceAfter != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisCaptionDistanceAfter, "CaptionDistanceAfter");
				}
				FCaptionDistanceAfter = Value;
				Modified();
			}
		}

		internal void SetCaptionDistanceBefore(float Value) {
			if (FCaptionDistanceBefore != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisCaptionDistanceBefore, "CaptionDistanceBefore");
				}
				FCaptionDistanceBefore = Value;
				Modified();
			}
		}

		internal TRtFont GetCaptionFont() {
			TRtFont result = FCaptionRec.Font;
			return result;
		}

		/// <summary>
		/// The caption font pushes its own state onto the undo stack and then copies the settings
		/// from Value, keeping its existing font object.
		/// </summary>
		internal void SetCaptionFont(TRtFont Value) {
			FCaptionRec.Font.PushToUndoStack(FUndoStack, RtLocalize.Units.RtLocalize.sAxisCaptionFont);
			FCaptionRec.Font.Assign(Value);
		}

		internal void SetCaptionVisible(bool Value) {
			if (FCaptionVisible != Value) {
				if (FUndoStack != null) {
					FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sAxisCaptionVisible, "CaptionVisible");
				}
				FCaptionVisible = Value;
				Modified();
			}
		}
	}
}
