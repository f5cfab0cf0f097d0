/*
 * An edit control that holds one double and shows it as a plain number, a date-time or a time
 * span. Typing runs Change, which parses the text and accepts it only when it is inside the range.
 * Leaving the control runs ValidateText, which clamps a rejected entry, and then DisplayOrHash,
 * which may shorten digits or show hashes when the text is too wide. Entering the control restores
 * the last accepted text and the saved selection. SetValue clamps and formats a value, fires the
 * value event and pushes it through the property link. FSetting is shared by these paths so that
 * Change ignores text the control writes itself.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtDateTime;
using RtLocalize;
using RtPropertyLink;
using RtStringFunctions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace RtFloatEdit
{
    /// <summary>
    /// An edit field for floating point numbers.
    /// </summary>
    [TUnitName("RtFloatEdit")]
    public partial class TRtCustomDoubleEdit : TCustomEdit
    {
        /// <summary>
        /// Created in the constructor for the "Value" property. SetValue and accepted edits push
        /// FValue through it, Loaded refreshes it and Destroy frees it.
        /// </summary>
        internal TRtPropertyLinks FLink;
        /// <summary>
        /// Makes Destroy run its freeing steps only once.
        /// </summary>
        internal bool Disposed_;
        /// <summary>
        /// The range applies only while FMaxValue &gt; FMinValue, so the constructor's 0/0 means no
        /// limit.
        /// </summary>
        internal double FMinValue;
        internal double FMaxValue;
        /// <summary>
        /// The stored value; in date-time mode it is cast to and from TDateTime.
        /// </summary>
        internal double FValue;
        /// <summary>
        /// Saved on exit and restored on enter, but only when positive.
        /// </summary>
        internal int FLastCursorPos;
        internal int FLastSelLength;
        /// <summary>
        /// -1 (the constructor default) selects the general FloatToStr form; SetDigits clamps to
        /// 0..18, so -1 cannot be set again through the setter.
        /// </summary>
        internal int FDigits;
        /// <summary>
        /// True while the control assigns Text itself, so Change skips parsing that text.
        /// </summary>
        internal bool FSetting;
        /// <summary>
        /// Set when a value arrives while unfocused; CMEnter then selects all once and clears it.
        /// </summary>
        internal bool FNeedSelectAll;
        /// <summary>
        /// AsDateTime and AsTimeSpan exclude each other: each setter clears the other flag when it
        /// turns its own flag on.
        /// </summary>
        internal bool FAsDateTime;
        internal bool FAsTimeSpan;
        internal bool FDoHashes;
        /// <summary>
        /// Full text of the last accepted value, restored on entry in place of a shortened or
        /// hashed display.
        /// </summary>
        internal string FLastValid;
        /// <summary>
        /// When not empty, this takes precedence over FDigits in DoubleStr.
        /// </summary>
        internal string FFormat;
        internal TNotifyEvent mValueChanged;
        /// <summary>
        /// Created lazily by DisplayOrHash only to measure text width; freed in Destroy.
        /// </summary>
        internal TCanvas FCanvas;

        static TRtCustomDoubleEdit()
        {
            // Forces the unit's class constructor to run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
        }

        /// <summary>
        /// Format wins when set; otherwise a negative FDigits gives the general form, and any other
        /// value gives fixed notation with FDigits decimals, e.g. FDigits 2 turns 3.14159 into
        /// "3.14".
        /// </summary>
        internal string DoubleStr(double Value)
        {
            string Result;
            if (string.IsNullOrEmpty(FFormat))
            {
                if (FDigits < 0)
                {
                    Result = SysUtils.FloatToStr(Value);
                }
                else
                {
                    Result = SysUtils.FloatToStrF(Value, TFloatFormat.ffFixed, 18, FDigits);
                }
            }
            else
            {
                Result = SysUtils.FormatFloat(FFormat, Value);
            }

            return Result;
        }

        /// <summary>
        /// Parses the text in the current mode and clamps it with Check. Text, FLastValid and
        /// FValue are rewritten, with a beep and the event, only when the clamped value differs
        /// from FValue. Because Change already stored any in-range entry, this mostly triggers for
        /// rejected entries: with range 0..10, FValue 5 and typed "15", the text becomes "10".
        /// Parse errors are swallowed and leave the text as typed.
        /// </summary>
        internal void ValidateText()
        {
            double d;

            if (FAsDateTime)
            { try
                {
                    d = (double)SysUtils.StrToDateTime(Text);
                    d = Check(d);
                    if (d != FValue)
                    {
                        Text = SysUtils.DateTimeToStr((TDateTime)d);
                        FLastValid = Text;
                        FValue = d;
                        SysUtils.Beep();
                        if (mValueChanged != null)
                            mValueChanged(this);
                    }
                }
                catch (Exception)
                {
                }
               }
            else if (FAsTimeSpan)
            { try {

                    d = RtDateTime.Units.RtDateTime.DoubleFomTimeSpanStr(Text);
                    d = Check(d);
                    if (d != FValue)
                    {
                        Text = RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(d);
                        FLastValid = Text;
                        FValue = d;
                        SysUtils.Beep();
                        if (mValueChanged != null)
                            mValueChanged(this);
                    }
                }
                catch (Exception)
                {
                }
                }
            else
            { try {

                    d = SysUtils.StrToFloat(Text);
                    d = Check(d);
                    if (d != FValue)
                    {
                        Text = DoubleStr(d);
                        FLastValid = Text;
                        FValue = d;
                        SysUtils.Beep();
                        if (mValueChanged != null)
                            mValueChanged(this);
                    }
                }
                catch (Exception)
                {
                }
                }
        }

        /// <summary>
        /// Clamps to [FMinValue, FMaxValue] only when Max &gt; Min: with range 0..10, 12 becomes
        /// 10; with 0/0, 12 stays 12. In date-time mode the result is also clamped to the two fixed
        /// bounds below.
        /// </summary>
        internal double Check(double Value)
        {
            double Result = Value;
            if (FMaxValue > FMinValue)
            {
                if (Result < FMinValue)
                    Result = FMinValue;
                else if (Result > FMaxValue)
                    Result = FMaxValue;
            }
            if (FAsDateTime)
            {
                if (Result < -693593.0)
                    Result = -693593.0;
                if (Result > 2958465.99998843)
                    Result = 2958465.99998843;
            }

            return Result;
        }

        /// <summary>
        /// Does nothing without a Parent. Date-time and time-span text is shown in full, or
        /// replaced by hashes when FDoHashes is set and it is wider than WinWidth.
        /// </summary>
        internal void DisplayOrHash()
        {
            int L;
            int I;

            if (Parent != null)
            {
                FSetting = true;

                if (FAsDateTime)
                {
                    Text = SysUtils.DateTimeToStr((TDateTime)FValue);
                    if (FDoHashes)
                    {
                        // Measure the text to see if it would fit. If not show ### instead
                        if (FCanvas == null)
                        {
                            FCanvas = new TControlCanvas();
                            (FCanvas as TControlCanvas).Control = this;
                        }
                        // Copied on every call so measurements follow the current font.
                        FCanvas.Font = Font;

                        if (FCanvas.TextWidth(Text) > WinWidth())
                            Text = "#############################################";
                    }
                }
                else if (FAsTimeSpan)
                {
                    Text = RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(FValue);
                    if (FDoHashes)
                    {
                        // Measure the text to see if it would fit. If not show ### instead
                        if (FCanvas == null)
                        {
                            FCanvas = new TControlCanvas();
                            (FCanvas as TControlCanvas).Control = this;
                        }
                        FCanvas.Font = Font;

                        if (FCanvas.TextWidth(Text) > WinWidth())
                            Text = "#############################################";
                    }
                }
                else
                {
                    Text = DoubleStr(FValue);

                    // Decrease the number of digits until the text fits
                    if (FCanvas == null)
                    {
                        FCanvas = new TControlCanvas();
                        (FCanvas as TControlCanvas).Control = this;
                    }
                    FCanvas.Font = Font;

                    L = FCanvas.TextWidth(Text);
                    // Starting at 19 makes the first retry use 18 digits. The loop goes down to 2
                    // digits at most, and hashes appear only if the text is still too wide and
                    // FDoHashes is set.
                    I = 19;
                    if (L > WinWidth() + 2)
                    {
                        while (I > 2 && L > WinWidth() + 2)
                        {
                            I--;
                            Text = RtStringFunctions.Units.RtStringFunctions.RealToStrDigits(FValue, I);
                            L = FCanvas.TextWidth(Text);
                        }
                        if (FDoHashes && L > WinWidth() + 2)
                            Text = "#############################################";
                    }
                }

                FSetting = false;
            }
        }

        /// <summary>
        /// Clamps the value, formats it for the current mode and records it as the last valid text.
        /// When unfocused, it also shortens or hashes the display and flags select-all for the next
        /// entry. The event and link update fire even when the value is unchanged. Any exception
        /// replaces the text with the localized error string.
        /// </summary>
        internal void SetValue(double Value)
        {
            try
            {
                FValue = Check(Value);
                FSetting = true;
                if (FAsDateTime)
                    Text = SysUtils.DateTimeToStr((TDateTime)FValue);
                else if (FAsTimeSpan)
                    Text = RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(FValue);
                else
                    Text = DoubleStr(FValue);
                FLastValid = Text;

                // If the form is active then display the value with decimal point. Otherwise
                // convert the value to ## for display.
                if (!this.Focused())
                {
                    DisplayOrHash();
                    FNeedSelectAll = true;
                }
                FSetting = false;
                if (mValueChanged != null)
                    mValueChanged(this);
                FLink.SetLink(FValue);
            }
            catch (Exception)
            {
                Text = RtLocalize.Units.RtLocalize.LocalString("RtLocalize:sErr");
            }
        }

        internal void SetMinValue(double Value)
        {
            if (Value != FMinValue)
            {
                FMinValue = Value;
                // Clamps both limits into the fixed bounds whatever the mode; SetValue then
                // re-clamps the current value to the new range.
                CheckDateTimeMinMax();
                SetValue(FValue);
            }
        }

        internal void SetMaxValue(double Value)
        {
            if (Value != FMaxValue)
            {
                FMaxValue = Value;
                // Same steps as SetMinValue, for the upper limit.
                CheckDateTimeMinMax();
                SetValue(FValue);
            }
        }

        internal void CheckDateTimeMinMax()
        {
            // Uses the same fixed bounds that Check applies to date-time values.
            if (FMinValue < -693593.0)
                FMinValue = -693593.0;
            if (FMinValue > 2958465.99998843)
                FMinValue = 2958465.99998843;
            if (FMaxValue < -693593.0)
                FMaxValue = -693593.0;
            if (FMaxValue > 2958465.99998843)
                FMaxValue = 2958465.99998843;
        }

        internal void SetAsDateTime(bool Value)
        {
            if (Value != FAsDateTime)
            {
                FAsDateTime = Value;
                if (FAsDateTime)
                    FAsTimeSpan = false;
                if (FAsDateTime)
                    CheckDateTimeMinMax();
                // Reformats the stored value in the new mode.
                SetValue(FValue);
                if (!this.Focused())
                    DisplayOrHash();
            }
        }

        internal void SetAsTimeSpan(bool Value)
        {
            if (Value != FAsTimeSpan)
            {
                FAsTimeSpan = Value;
                if (FAsTimeSpan)
                    FAsDateTime = false;
                // Reformats the stored value in the new mode; turning time span off falls back to
                // the numeric form.
                SetValue(FValue);
                if (!this.Focused())
                    DisplayOrHash();
            }
        }

        internal void SetDoHashes(bool Value)
        {
            if (FDoHashes != Value)
            {
                FDoHashes = Value;
                // Only the display changes; FValue and FLastValid are untouched.
                if (!this.Focused())
                    DisplayOrHash();
            }
        }

        internal void SetFormat(string Value)
        {
            if ((Value ?? "") != (FFormat ?? ""))
            {
                FFormat = Value;
                // Display only; the text restored on entry keeps its earlier formatting.
                if (!this.Focused())
                    DisplayOrHash();
            }
        }

        internal void SetDigits(int Value)
        {
            if (Value != FDigits)
            {
                // The comparison happens before clamping, so setting 25 while FDigits is 18 still
                // redisplays and ends at 18.
                FDigits = Value;
                if (FDigits < 0)
                    FDigits = 0;
                if (FDigits > 18)
                    FDigits = 18;
                if (!this.Focused())
                {
                    DisplayOrHash();
                }
            }
        }

        /// <summary>
        /// Show text on enter
        /// </summary>
        [MessageMethod(0xb01a)]
        public virtual void CMEnter(ref TWMNoParams Msg)
        {
            // Restores the unshortened text so editing starts from the full value rather than from
            // digits or hashes cut for display.
            Text = FLastValid;
            if (FLastCursorPos > 0)
                SelStart = FLastCursorPos;
            if (FLastSelLength > 0)
                SelLength = FLastSelLength;
            // Runs after the saved selection, so a value set while unfocused overrides it with a
            // full selection.
            if (FNeedSelectAll)
            {
                SelectAll();
                FNeedSelectAll = false;
            }
            base.CMEnter(ref Msg);
        }

        /// <summary>
        /// Validates the text on exit and shows hashes if it does not fit
        /// </summary>
        [MessageMethod(0xb01b)]
        public virtual void CMExit(ref TWMNoParams Msg)
        {
            // Saved before ValidateText and DisplayOrHash replace the text.
            FLastCursorPos = SelStart;
            FLastSelLength = SelLength;
            ValidateText();
            DisplayOrHash();
            // Scrolls the display back to the start of the text.
            SelStart = 0;
            base.CMExit(ref Msg);
        }

        /// <summary>
        /// Usable text width: client width minus a 5-pixel margin.
        /// </summary>
        internal virtual int WinWidth() => ClientWidth - 5;

        /// <summary>
        /// Parses on every edit unless the control is writing the text itself or the text is empty.
        /// In-range values are stored unclamped and pushed to the event and link; unparsable or
        /// out-of-range text leaves FValue and FLastValid unchanged for ValidateText to handle on
        /// exit.
        /// </summary>
        protected internal override void Change()
        {
            if (!FSetting && !string.IsNullOrEmpty(Text))
            { try
                {
                    double d;
                    if (FAsDateTime)
                    {
                        d = (double)SysUtils.StrToDateTime(Text);
                    }
                    else if (FAsTimeSpan)
                    {
                        d = RtDateTime.Units.RtDateTime.DoubleFomTimeSpanStr(Text);
                    }
                    else
                    {
                        d = SysUtils.StrToFloat(Text);
                    }

                    // With range 0..10, "7" is accepted and "15" is not; with 0/0 every parsed
                    // value is accepted.
                    if (FMaxValue <= FMinValue || d >= FMinValue && d <= FMaxValue)
                    {
                        FLastValid = Text;
                        FValue = d;
                        if (mValueChanged != null)
                            mValueChanged(this);
                        FLink.SetLink(FValue);
                    }
                }
                catch (Exception)
                {
                }
                }
        }

        protected internal override void Resize()
        {
            base.Resize();
            // Skipped while focused so the text being edited is not replaced.
            if (Parent != null && !this.Focused())
                DisplayOrHash();
        }

        protected internal override void Loaded()
        {
            base.Loaded();
            // Refreshes the link once streamed properties are in place.
            FLink.Modified();
            FLink.CheckLink();
        }

        /// <summary>
        /// The value
        /// </summary>
        protected internal double Value { get { double Result = FValue; return Result; 
            } set {
            SetValue(value); } }

        /// <summary>
        /// Is called when the value is changed.
        /// </summary>
        [Browsable(false)]
        protected internal event TNotifyEvent OnValueChanged { add { set_OnValueChanged(value); }
            remove
            {
                // Only one handler is held, so removal clears it only when the same delegate is
                // passed.
                if (ReferenceEquals(get_OnValueChanged(), value))
                    set_OnValueChanged(null);
            }
        }
        protected internal TNotifyEvent get_OnValueChanged()
        {
            TNotifyEvent Result = mValueChanged; return(Result);
        }
        /// <summary>
        /// Adding a handler replaces any previous one instead of combining them.
        /// </summary>
        protected internal void set_OnValueChanged(TNotifyEvent Value)
        {
            mValueChanged = Value;
        }

        /// <summary>
        /// Decides if the value is shown asDateTime.
        /// </summary>
        protected internal bool AsDateTime { get { bool Result = FAsDateTime; return Result; 
            } set
            {
            SetAsDateTime(value); } }

        /// <summary>
        /// Decides if the value is shown asTimeSpan.
        /// </summary>
        protected internal bool AsTimeSpan { get { bool Result = FAsTimeSpan; return Result; 
            } set
            {
            SetAsTimeSpan(value); } }

        /// <summary>
        /// Decides if the value is shown as hashes when the text does not fit.
        /// </summary>
        protected internal bool DoHashes { get { bool Result = FDoHashes; return Result; 
            } set
            {
            SetDoHashes(value); } }

        /// <summary>
        /// Format of the value number.
        /// </summary>
        protected internal string Format { get { string Result = FFormat; return Result; } set { SetFormat(value); 
        } }

        /// <summary>
        /// Decimal places of the value number.
        /// </summary>
        protected internal int DecimalPlaces { get { int Result = FDigits; return Result; 
            } set
            {
            SetDigits(value); } }


        /// <summary>
        /// Minimum value of the value number.
        /// </summary>
        protected internal double MinValue { get { double Result = FMinValue; return Result; 
            } set
            {
            SetMinValue(value); } }

        /// <summary>
        /// Maximum of the value number.
        /// </summary>
        protected internal double MaxValue { get { double Result = FMaxValue; return Result; 
            } set
            {
            SetMaxValue(value); } }

        public TRtCustomDoubleEdit(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            RtFloatEdit.Units.RtFloatEdit.TestDemo();

            // The link is bound to the "Value" property by name.
            FLink = new TRtPropertyLinks(this, "Value");
            FLastValid = "0";
            Text = FLastValid;
            FLastCursorPos = 0;
            FMinValue = 0.0;
            FMaxValue = 0.0;
            FDigits = -1;
            FDoHashes = true;
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                // Goes through an object variable for the ref parameter, then copies the result
                // back so FCanvas ends null.
                object canvasObject = FCanvas;
                SysUtils.FreeAndNil(ref canvasObject);
                FCanvas = canvasObject as TCanvas;

                FLink.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Object used for linking to other properties.
        /// </summary>
        [Browsable(false)]
        public TRtPropertyLinks PropertyLinks { get { TRtPropertyLinks Result = FLink; return Result; 
            } set {
            // Replaces the reference; Destroy frees whatever link is held at that time.
            FLink = value; } }
    }
}
