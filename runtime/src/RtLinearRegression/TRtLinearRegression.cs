/*
 * Fits a straight line to a series' data, draws it and exposes the fit's statistics. A
 * TRtLinearRegressionCalculation object in FRegr does the fitting and is also handed to the base
 * class as FCalculation. CalculateFunction copies the data, weights, calculation range and axis
 * log flags into it, runs Calculate, then takes the Y range from GetY at the display bounds.
 * CalculatePoints and GetY both evaluate Offset + Slope·x, using log10 of x on a log X axis and
 * raising 10 to the result on a log Y axis. FixedOffset and Offset are the only settings saved
 * through stream, XML and INI, and a nested factory builds instances for an owner.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace RtLinearRegression
{
    /// <summary>
    /// Every statistic getter reads FRegr directly, so each value reflects the last Calculate run
    /// until the next one.
    /// </summary>
    [Borland.Delphi.TUnitName("RtLinearRegression")]
    public class TRtLinearRegression : RtFunctionSeries.TRtFunctionSeries
    {
        /// <summary>
        /// Holds the fit inputs and results; the constructor also stores it in FCalculation, so
        /// base-class and derived code share one object, and Dispose frees it.
        /// </summary>
        private TRtLinearRegressionCalculation FRegr;
        /// <summary>
        /// Set after the first Dispose so that repeated calls free FRegr only once.
        /// </summary>
        private bool Disposed_;

        internal bool GetFixedOffset()
        {
            bool result = FRegr.FixedOffset;
            return result;
        }

        /// <summary>
        /// Only a real change does anything. The undo entry is pushed while FixedOffset still holds
        /// the old value, and then FLastCount is zeroed, the same step SetOffset and the
        /// polynomial's SetOrder take after changing a fit parameter.
        /// </summary>
        internal void SetFixedOffset(bool Value)
        {
            if (FRegr.FixedOffset != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLinRegFixOffset"), "FixedOffset");
                }
                FRegr.FixedOffset = Value;
                FLastCount = 0;
            }
        }

        internal double GetSlope()
        {
            double result = FRegr.Slope;
            return result;
        }

        internal double GetDeltaSlope()
        {
            double result = FRegr.DeltaSlope;
            return result;
        }

        internal double GetOffset()
        {
            double result = FRegr.Offset;
            return result;
        }

        /// <summary>
        /// A yes/no warning is shown only at design time, outside loading and while the offset is
        /// not fixed; a dialog result of 6 turns FixedOffset on before the value is stored.
        /// </summary>
        internal void SetOffset(double Value)
        {
            if (FRegr.Offset != Value)
            {
                if (((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) && (!FRegr.FixedOffset) &&
                    ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0) &&
                    (Borland.Vcl.Units.Dialogs.MessageDlg(Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sOnlySetIfFixed"), Borland.Vcl.TMsgDlgType.mtWarning, Borland.Vcl.TMsgDlgButtons.mbYes | Borland.Vcl.TMsgDlgButtons.mbNo, 0) == 6))
                {
                    FRegr.FixedOffset = true;
                }
                // This is tested after the prompt, so accepting the prompt also records the change
                // on the undo stack. With the offset still free, the value is written to FRegr but
                // leaves no undo entry.
                if (FRegr.FixedOffset && (FUndoStack != null))
                {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLinRegOffset"), "Offset");
                }
                FRegr.Offset = Value;
                FLastCount = 0;
            }
        }

        internal double GetDeltaOffset()
        {
            double result = FRegr.DeltaOffset;
            return result;
        }

        internal double GetAverageX()
        {
            double result = FRegr.AverageX;
            return result;
        }

        internal double GetAverageY()
        {
            double result = FRegr.AverageY;
            return result;
        }

        internal double GetVarianceX()
        {
            double result = FRegr.VarianceX;
            return result;
        }

        internal double GetVarianceY()
        {
            double result = FRegr.VarianceY;
            return result;
        }

        /// <summary>
        /// Exposed as Probability and registered under the sr2 caption; it reads FRegr.Probability.
        /// </summary>
        internal double Getr2()
        {
            double result = FRegr.Probability;
            return result;
        }

        internal double GetR()
        {
            double result = FRegr.Correlation;
            return result;
        }

        internal double GetSumOfResiduals()
        {
            double result = FRegr.SumOfResiduals;
            return result;
        }

        /// <summary>
        /// Builds the shown equation from the axis scalings alone, and no fitted numbers are
        /// inserted. For example, log Y with linear X gives "lg(Y)=a+b(X)", and two log axes give
        /// "lg(Y)=a+b(lg(X))".
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        protected internal override string GetFormula()
        {
            string result;
            if (YAxis.HasLogScaling)
            {
                result = "lg(Y)=a+b(";
            }
            else
            {
                result = "Y=a+b(";
            }
            if (XAxis.HasLogScaling)
            {
                result += "lg(X))";
            }
            else
            {
                result += "X)";
            }
            return result;
        }

        /// <summary>
        /// Needs at least two values (FCount &gt; 1); otherwise nothing is recalculated and
        /// mCalculated is not raised.
        /// </summary>
        protected internal override void CalculateFunction()
        {
            double n, m, p;
            if (FCount > 1)
            {
                RtAxis.TRtAxisScaling xs = XAxis.Scaling;
                // An X scaling from Log up to, but not including, Seconds combined with a positive
                // LogToNormalScalingLevel is reported to the user, and the level is reset to 0
                // before fitting.
                if ((xs >= RtAxis.TRtAxisScaling.Log) && (xs < RtAxis.TRtAxisScaling.Seconds) && (XAxis.LogToNormalScalingLevel > 0))
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLogXandRegr"));
                    XAxis.LogToNormalScalingLevel = 0;
                }
                RtAxis.TRtAxisScaling ys = YAxis.Scaling;
                // Same check and reset for the Y axis, with its own message.
                if ((ys >= RtAxis.TRtAxisScaling.Log) && (ys < RtAxis.TRtAxisScaling.Seconds) && (YAxis.LogToNormalScalingLevel > 0))
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLogYandRegr"));
                    YAxis.LogToNormalScalingLevel = 0;
                }
                // SetLimits is called before FCalcStart/FCalcStop and FDisplayStart/FDisplayStop
                // are read below.
                SetLimits();
                FRegr.OutliersVisible = OutliersVisible;
                FRegr.XData = XData;
                FRegr.YData = YData;
                FRegr.Weight = FWeight;
                // These are the same HasLogScaling flags that GetY and CalculatePoints use for
                // their log10/Exp10 steps, so the fit and the drawing follow one axis setup.
                FRegr.XLog = XAxis.HasLogScaling;
                FRegr.YLog = YAxis.HasLogScaling;
                FRegr.Start = FCalcStart;
                FRegr.Stop = FCalcStop;
                // Value transformations are taken from the axes only at run time; in the designer
                // FRegr keeps whatever it held before.
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
                {
                    FRegr.mXValueTransformation = get_XValueTransformation();
                    FRegr.mYValueTransformation = get_YValueTransformation();
                }
                // Calculate runs only after every input above is set, and GetY reads its results
                // just below.
                FRegr.Calculate();
                // The Y range is the line's value at both display ends, ordered with Min/Max
                // because a negative slope gives n > m. For example, Offset 1 and Slope −2 over X
                // 0..3 give n = 1 and m = −5, so FYStart is −5 and FYStop is 1.
                n = this.GetY(FDisplayStart);
                m = this.GetY(FDisplayStop);
                // When other series exist and FClipYValues is set, the range is set inverted
                // instead: FYStart is MaxDouble and FYStop is −MaxDouble.
                if ((!AnyOtherSeries()) || (!FClipYValues))
                {
                    FYStart = Borland.Vcl.Units.Math.Min(n, m);
                    FYStop = Borland.Vcl.Units.Math.Max(n, m);
                }
                else
                {
                    FYStart = Borland.Vcl.Units.Math.MaxDouble;
                    double d;
                    if (double.IsFinite(p = -Borland.Vcl.Units.Math.MaxDouble))
                    {
                        d = p;
                    }
                    else
                    {
                        throw new System.OverflowException();
                    }
                    FYStop = d;
                }
                // mCalculated, if assigned, is notified only after FRegr and the Y range are up to
                // date.
                if (mCalculated != null)
                {
                    mCalculated(this);
                }
            }
        }

        /// <summary>
        /// Adds a LinearRegression child after the base content; Offset is written only when it is
        /// fixed, matching ReadFrom(IXMLNode).
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            Borland.Vcl.IXMLNode NewNode = Node.AddChild("LinearRegression", -1);
            NewNode.SetAttribute("FixedOffset", FixedOffset);
            if (FixedOffset)
            {
                NewNode.SetAttribute("Offset", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Offset));
            }
        }

        /// <summary>
        /// FCalculation is pointed at FRegr so that base-class code works on the same calculation
        /// object.
        /// </summary>
        public TRtLinearRegression(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FRegr = new TRtLinearRegressionCalculation();
            FCalculation = FRegr;
        }

        /// <summary>
        /// FRegr is freed before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FRegr.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The buffers are cleared only when FLastPointsCount is 0. The line itself is rebuilt
        /// whenever there are two or more values and the last calculation did not fail.
        /// </summary>
        public override void CalculatePoints()
        {
            if (FLastPointsCount == 0)
            {
                // Clears the point list and its index and resets FPointCount together.
                FPoints.Clear();
                FPointIndex.Clear();
                FPointCount = 0;
            }
            double startNumber, stopNumber, startPos, stopPos;
            System.Drawing.PointF pt0 = default(System.Drawing.PointF), pt1 = default(System.Drawing.PointF);
            double fv1, fv2, fv5, fv6;
            if (FCount > 1 && !FCalculationFailed)
            {
                // Endpoints are evaluated in fit space, so on a log X axis the display bounds
                // become log10 values; for example, 10..1000 gives 1..3.
                if (XAxis.HasLogScaling)
                {
                    startNumber = Borland.Vcl.Units.Math.Log10(FDisplayStart);
                    stopNumber = Borland.Vcl.Units.Math.Log10(FDisplayStop);
                }
                else
                {
                    startNumber = FDisplayStart;
                    stopNumber = FDisplayStop;
                }
                // On a log Y axis the line value is an exponent that Exp10 converts back; for
                // example, Offset 0.5 and Slope 1 at x = 1 give 1.5, which is a Y of about 31.6.
                // In every branch a non-finite intermediate throws OverflowException.
                if (YAxis.HasLogScaling)
                {
                    double fv3;
                    if (double.IsFinite(fv1 = FRegr.Offset + FRegr.Slope * startNumber))
                    {
                        fv3 = fv1;
                    }
                    else
                    {
                        throw new System.OverflowException();
                    }
                    startPos = RtMath.Units.RtMath.Exp10(fv3);
                    double fv4;
                    if (double.IsFinite(fv2 = FRegr.Offset + FRegr.Slope * stopNumber))
                    {
                        fv4 = fv2;
                    }
                    else
                    {
                        throw new System.OverflowException();
                    }
                    stopPos = RtMath.Units.RtMath.Exp10(fv4);
                }
                else
                {
                    if (double.IsFinite(fv5 = FRegr.Offset + FRegr.Slope * startNumber))
                    {
                        startPos = fv5;
                    }
                    else
                    {
                        throw new System.OverflowException();
                    }
                    if (double.IsFinite(fv6 = FRegr.Offset + FRegr.Slope * stopNumber))
                    {
                        stopPos = fv6;
                    }
                    else
                    {
                        throw new System.OverflowException();
                    }
                }
                // X world coordinates come from the untransformed display bounds and Y from the
                // back-transformed values, so both are passed to NumberToWorld in the axes' own
                // number units.
                pt0.X = XAxis.NumberToWorld(FDisplayStart);
                pt1.X = XAxis.NumberToWorld(FDisplayStop);
                pt0.Y = YAxis.NumberToWorld(startPos);
                pt1.Y = YAxis.NumberToWorld(stopPos);
                // The line fills exactly slots 0 and 1, and AddBandPoints is called only once both
                // points and FPointCount are set.
                FPoints[0] = pt0;
                FPoints[1] = pt1;
                FPointCount = 2;
                AddBandPoints();
            }
            // This is recorded even when no line was built, so later calls skip the clearing step
            // unless FCount was 0.
            FLastPointsCount = FCount;
            FRecalculatePoints = false;
        }

        /// <summary>
        /// Evaluates Offset + Slope·x with the same axis handling as CalculatePoints; for example,
        /// linear axes with Offset 2, Slope 0.5 and AtX 4 give 4. An infinite or NaN intermediate
        /// throws OverflowException instead of being returned.
        /// </summary>
        public override double GetY(double AtX)
        {
            double result, fv;
            double newValue;
            if (XAxis.HasLogScaling)
            {
                newValue = Borland.Vcl.Units.Math.Log10(AtX);
            }
            else
            {
                newValue = AtX;
            }
            if (YAxis.HasLogScaling)
            {
                double fv2;
                if (double.IsFinite(fv = FRegr.Offset + FRegr.Slope * newValue))
                {
                    fv2 = fv;
                }
                else
                {
                    throw new System.OverflowException();
                }
                result = RtMath.Units.RtMath.Exp10(fv2);
            }
            else
            {
                double fv1, fv3;
                if (double.IsFinite(fv1 = FRegr.Offset + FRegr.Slope * newValue))
                {
                    fv3 = fv1;
                }
                else
                {
                    throw new System.OverflowException();
                }
                result = fv3;
            }
            return result;
        }

        /// <summary>
        /// Each statistic is registered by name with a localized caption and a getter delegate, so
        /// parser expressions read the current FRegr value when they are evaluated. Probability
        /// maps to Getr2 and Correlation to GetR.
        /// </summary>
        public override void RegisterVariables()
        {
            base.RegisterVariables();
            RtParseFkt.Units.RtParseFkt.AddVariableToList("Offset", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sOffset1"), this, new RtParseFkt.TRtDoubleGetter(GetOffset), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("Slope", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSlope"), this, new RtParseFkt.TRtDoubleGetter(GetSlope), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("DeltaSlope", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sDeltaSlope"), this, new RtParseFkt.TRtDoubleGetter(GetDeltaSlope), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("DeltaOffset", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sDeltaOffset"), this, new RtParseFkt.TRtDoubleGetter(GetDeltaOffset), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("AverageX", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAverageX"), this, new RtParseFkt.TRtDoubleGetter(GetAverageX), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("AverageY", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAverageY"), this, new RtParseFkt.TRtDoubleGetter(GetAverageY), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("VarianceX", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVarianceX"), this, new RtParseFkt.TRtDoubleGetter(GetVarianceX), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("VarianceY", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVarianceY"), this, new RtParseFkt.TRtDoubleGetter(GetVarianceY), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("Probability", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sr2"), this, new RtParseFkt.TRtDoubleGetter(Getr2), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("Correlation", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sR"), this, new RtParseFkt.TRtDoubleGetter(GetR), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("SumOfResiduals", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSumOfResiduals"), this, new RtParseFkt.TRtDoubleGetter(GetSumOfResiduals), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
        }

        /// <summary>
        /// Binary layout after the base data: a 1-byte FixedOffset, an 8-byte Offset only when
        /// fixed, then a 1-byte false that ReadFrom reads and discards.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            base.WriteTo(Stream);
            bool I1 = FixedOffset;
            Stream.Write(I1, 1);
            if (FixedOffset)
            {
                double Temp = Offset;
                Stream.Write(Temp, 8);
            }
            I1 = false;
            Stream.Write(I1, 1);
        }

        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            // FixedOffset is assigned before Offset so that SetOffset sees a fixed offset and
            // skips its design-time warning. A stream whose flag is false carries no Offset bytes.
            base.ReadFrom(Stream);
            bool b = default(bool);
            Stream.Read(ref b, 1);
            FixedOffset = b;
            double Temp = default(double);
            if (FixedOffset)
            {
                Stream.Read(ref Temp, 8);
                Offset = Temp;
            }
            Stream.Read(ref b, 1);
        }

        /// <summary>
        /// Expects the LinearRegression child written by WriteToInner, and sets the flag before
        /// Offset for the same reason as the stream reader.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode tmp2 = Node.GetChildNodes().GetNode((object)"LinearRegression");
            FixedOffset = System.Convert.ToBoolean(tmp2.GetAttribute("FixedOffset"));
            if (FixedOffset)
            {
                Offset = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(System.Convert.ToString(tmp2.GetAttribute("Offset")));
            }
        }

        /// <summary>
        /// Offset is written as text through DoubleToStr, and only when it is fixed.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteBool(Section, "FixedOffset", FixedOffset);
            if (FixedOffset)
            {
                Ini.WriteString(Section, "Offset", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Offset));
            }
        }

        /// <summary>
        /// Missing keys fall back to the current property values, so an absent entry leaves the
        /// property unchanged.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            FixedOffset = Ini.ReadBool(Section, "FixedOffset", FixedOffset);
            if (FixedOffset)
            {
                Offset = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Offset", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Offset)));
            }
        }

        /// <summary>
        /// Fit results are hidden from the property browser and are read-only views of FRegr.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Slope
        {
            get
            {
                double result = GetSlope();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double DeltaSlope
        {
            get
            {
                double result = GetDeltaSlope();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double DeltaOffset
        {
            get
            {
                double result = GetDeltaOffset();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double AverageX
        {
            get
            {
                double result = GetAverageX();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double AverageY
        {
            get
            {
                double result = GetAverageY();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double VarianceX
        {
            get
            {
                double result = GetVarianceX();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double VarianceY
        {
            get
            {
                double result = GetVarianceY();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double Probability
        {
            get
            {
                double result = Getr2();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double Correlation
        {
            get
            {
                double result = GetR();
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double SumOfResiduals
        {
            get
            {
                double result = GetSumOfResiduals();
                return result;
            }
        }

        /// <summary>
        /// FixedOffset and Offset are the browsable, saved settings, and both setters push undo
        /// entries.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool FixedOffset
        {
            get
            {
                bool result = GetFixedOffset();
                return result;
            }
            set
            {
                SetFixedOffset(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public double Offset
        {
            get
            {
                double result = GetOffset();
                return result;
            }
            set
            {
                SetOffset(value);
            }
        }

        /// <summary>
        /// Forces the RtLinearRegression unit's class constructor to run before this type is used.
        /// </summary>
        static TRtLinearRegression()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLinearRegression.Units.RtLinearRegression).TypeHandle);
        }

        /// <summary>
        /// Records TRtLinearRegression's type handle, links to the base function-series factory as
        /// its parent, and builds instances for an owner.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class LinearRegressionFactory : RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory
        {
            public LinearRegressionFactory()
            {
                FInstanceTypeHandle = typeof(TRtLinearRegression).TypeHandle;
                FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory.Instance;
            }

            private static LinearRegressionFactory instance;

            public static new LinearRegressionFactory Instance
            {
                get
                {
                    return instance;
                }
            }

            /// <summary>
            /// Creates the single Instance, then forces TRtLinearRegression's static constructor to
            /// run.
            /// </summary>
            static LinearRegressionFactory()
            {
                instance = new TRtLinearRegression.LinearRegressionFactory();

                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtLinearRegression).TypeHandle);
            }
            /// <summary>
            /// Each call returns a new series owned by AOwner.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object result = new TRtLinearRegression(AOwner);
                return result;
            }
        }

        /// <summary>
        /// Exposes the factory Instance through a static property of its own.
        /// </summary>
        public class __nfda9edbf1fb3ed3e5cd951e4 : LinearRegressionFactory
        {
            public static LinearRegressionFactory __nb235c1e93c71e7796b98d39c
            {
                get
                {
                    return Instance;
                }
            }
        }
    }
}
