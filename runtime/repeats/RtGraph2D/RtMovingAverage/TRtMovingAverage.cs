/*
 * Presents a moving average as a function series by delegating to one TRtMovingAverageCalculation,
 * which the constructor stores in both FAvg and the inherited FCalculation. GetY forwards to
 * FAvg.GetY. Each property setter ignores an unchanged value, pushes an undo entry when an undo
 * stack exists, stores the value in FAvg and always resets FLastCount to 0. N and
 * ExponentialFactorForN pass through FiniteAbs before storage, and the factor is capped at 1.
 * Settings are persisted as a binary stream, an XML node or an ini section after the base class's
 * data, and are read back through the same setters.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using RtFunctionSeries;
using RtLocalize.Units;
using RtMovingAverage;
using RtParseFkt.Units;
using RtRichLabel;
using RtStringFunctions.Units;

namespace RtMovingAverage
{
    [TUnitName("RtMovingAverage")]
    public class TRtMovingAverage : TRtFunctionSeries
    {
        /// <summary>
        /// Returns the magnitude of Value, for example -3 gives 3. NaN or either infinity throws
        /// OverflowException, which the setters call before assigning, so the stored value is left
        /// unchanged.
        /// </summary>
        private static double FiniteAbs(double Value)
        {
            double d = Math.Abs(Value);
            if (double.IsNaN(d) || double.IsInfinity(d))
            {
                throw new OverflowException();
            }

            return d;
        }

        internal TRtAveragingMethod GetAveragingMethod()
        {
            return FAvg.AveragingMethod;
        }

        internal void SetAveragingMethod(TRtAveragingMethod Value)
        {
            // Any real change resets FLastCount, unlike the interpolation series, which resets it
            // only in some cases.
            if (Value != FAvg.AveragingMethod)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sMvgAvgAveragingMethod, "AveragingMethod");
                }

                FAvg.AveragingMethod = Value;
                FLastCount = 0;
            }
        }

        internal TRtAveragingDirection GetAveragingDirection()
        {
            return FAvg.AveragingDirection;
        }

        internal void SetAveragingDirection(TRtAveragingDirection Value)
        {
            if (Value != FAvg.AveragingDirection)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sMvgAvgAveragingDirection, "AveragingDirection");
                }

                FAvg.AveragingDirection = Value;
                FLastCount = 0;
            }
        }

        internal TRtAveragingRangeMethod GetAveragingRangeMethod()
        {
            return FAvg.AveragingRangeMethod;
        }

        internal void SetAveragingRangeMethod(TRtAveragingRangeMethod Value)
        {
            if (Value != FAvg.AveragingRangeMethod)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sMvgAvgAveragingRangeMethod, "AveragingRangeMethod");
                }

                FAvg.AveragingRangeMethod = Value;
                FLastCount = 0;
            }
        }

        internal double GetN()
        {
            return FAvg.N;
        }

        internal void SetN(double Value)
        {
            // The raw Value is compared with the stored magnitude. With 5 stored, assigning -5
            // counts as a change: it pushes undo and stores 5 again.
            if (Value != FAvg.N)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sMvgAvgN, "N");
                }

                FAvg.N = FiniteAbs(Value);
                FLastCount = 0;
            }
        }

        internal double GetExponentialFactorForN()
        {
            return FAvg.ExponentialFactorForN;
        }

        internal void SetExponentialFactorForN(double Value)
        {
            if (Value != FAvg.ExponentialFactorForN)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sMvgAvgExponentialFactorForN, "ExponentialFactorForN");
                }

                // Caps the magnitude at 1. For example, -2.5 becomes 1 and then stores 1, while
                // -0.4 passes the test and stores 0.4.
                if (FiniteAbs(Value) > 1)
                {
                    Value = 1;
                }

                FAvg.ExponentialFactorForN = FiniteAbs(Value);
                FLastCount = 0;
            }
        }

        [return: TRtRichCaption]
        protected internal override string GetFormula()
        {
            string result = default;
            // Picks the localized caption for the averaging method; a value outside these three
            // cases leaves result null.
            switch (AveragingMethod)
            {
                case TRtAveragingMethod.Simple:
                    result = RtLocalize.Units.RtLocalize.sSimple;
                    break;
                case TRtAveragingMethod.LinearWeighted:
                    result = RtLocalize.Units.RtLocalize.sLinearWeighted;
                    break;
                case TRtAveragingMethod.ExponentiallyWeighted:
                    result = RtLocalize.Units.RtLocalize.sExponentiallyWeighted;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Writes a child element "MovingAverage" with the three enums as byte numbers and N and
        /// the factor as DoubleToStr text, under the names ReadFrom(IXMLNode) expects.
        /// </summary>
        protected internal override void WriteToInner(IXMLNode Node)
        {
            base.WriteToInner(Node);
            IXMLNode Nd = Node.AddChild("MovingAverage", -1);
            Nd.SetAttribute("AveragingMethod", (byte)AveragingMethod);
            Nd.SetAttribute("AveragingDirection", (byte)AveragingDirection);
            Nd.SetAttribute("AveragingRangeMethod", (byte)AveragingRangeMethod);
            Nd.SetAttribute("N", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(N));
            Nd.SetAttribute("ExponentialFactorForN", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ExponentialFactorForN));
        }

        /// <summary>
        /// Needs at least 2 points, and unlike the interpolation series no setter changes this
        /// minimum.
        /// </summary>
        public TRtMovingAverage(Component AOwner) : base(AOwner)
        {
            FAvg = new TRtMovingAverageCalculation();
            FCalculation = FAvg;
            FMinCount = 2;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls no-ops, and FAvg is freed before the base class
        /// is disposed.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FAvg.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        public override double GetY(double AtX)
        {
            return FAvg.GetY(AtX);
        }

        public override void RegisterVariables()
        {
            base.RegisterVariables();
            // Only N and the exponential factor are exposed to the parser, and only when a name
            // prefix is set, for example prefix + "N".
            if (!string.IsNullOrEmpty(FNameAddition))
            {
                RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "N", RtLocalize.Units.RtLocalize.sAveragingN, this, GetN, ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "ExponentialFactorForN", RtLocalize.Units.RtLocalize.sExponentialFactorForN, this, GetExponentialFactorForN, ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
            }
        }

        public override void WriteTo(TStream Stream)
        {
            base.WriteTo(Stream);
            // Binary layout after the base data: three 1-byte enums (method, direction, range
            // method), 8 bytes N, 8 bytes factor, then 1 byte that is always false, 20 bytes in
            // all.
            Stream.Write((byte)FAvg.AveragingMethod, 1);
            Stream.Write((byte)FAvg.AveragingDirection, 1);
            Stream.Write((byte)FAvg.AveragingRangeMethod, 1);
            Stream.Write(FAvg.N, 8);
            Stream.Write(FAvg.ExponentialFactorForN, 8);
            bool defaultOptimized = default;
            Stream.Write(defaultOptimized, 1);
        }

        public override void ReadFrom(TStream Stream)
        {
            base.ReadFrom(Stream);
            byte b = 0;
            Stream.Read(ref b, 1);
            // Each value goes through its property, so the setters run: undo pushes, FLastCount
            // resets, and for N and the factor the FiniteAbs check and the cap at 1.
            AveragingMethod = (TRtAveragingMethod)b;
            Stream.Read(ref b, 1);
            AveragingDirection = (TRtAveragingDirection)b;
            Stream.Read(ref b, 1);
            AveragingRangeMethod = (TRtAveragingRangeMethod)b;
            double d = default;
            Stream.Read(ref d, 8);
            N = d;
            Stream.Read(ref d, 8);
            ExponentialFactorForN = d;
            bool defaultOptimized = default;
            // Reads the trailing byte so the stream position matches what WriteTo wrote; the value
            // is discarded.
            Stream.Read(ref defaultOptimized, 1);
        }

        public override void ReadFrom(IXMLNode Node)
        {
            base.ReadFrom(Node);
            IXMLNode node = Node.GetChildNodes().GetNode("MovingAverage");
            // A missing attribute or a non-numeric text makes Convert.ToByte fail, since no
            // default is applied here, unlike the ini reader.
            AveragingMethod = (TRtAveragingMethod)Convert.ToByte(node.GetAttribute("AveragingMethod"));
            AveragingDirection = (TRtAveragingDirection)Convert.ToByte(node.GetAttribute("AveragingDirection"));
            AveragingRangeMethod = (TRtAveragingRangeMethod)Convert.ToByte(node.GetAttribute("AveragingRangeMethod"));
            N = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(node.GetAttribute("N")));
            ExponentialFactorForN = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(node.GetAttribute("ExponentialFactorForN")));
        }

        public override void WriteTo(TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteInteger(Section, "AveragingMethod", (byte)AveragingMethod);
            Ini.WriteInteger(Section, "AveragingDirection", (byte)AveragingDirection);
            Ini.WriteInteger(Section, "AveragingRangeMethod", (byte)AveragingRangeMethod);
            Ini.WriteString(Section, "N", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(N));
            Ini.WriteString(Section, "ExponentialFactorForN", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ExponentialFactorForN));
        }

        public override void ReadFrom(TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            // Current values serve as defaults, so missing keys keep the present settings. Each
            // integer is narrowed to a byte before the enum cast, matching the byte numbers
            // written.
            AveragingMethod = (TRtAveragingMethod)(byte)Ini.ReadInteger(Section, "AveragingMethod", (byte)AveragingMethod);
            AveragingDirection = (TRtAveragingDirection)(byte)Ini.ReadInteger(Section, "AveragingDirection", (byte)AveragingDirection);
            AveragingRangeMethod = (TRtAveragingRangeMethod)(byte)Ini.ReadInteger(Section, "AveragingRangeMethod", (byte)AveragingRangeMethod);
            N = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "N", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(N)));
            ExponentialFactorForN = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "ExponentialFactorForN", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ExponentialFactorForN)));
        }

        /// <summary>
        /// These browsable properties forward to the internal Get and Set methods, so assignments
        /// from anywhere get the same undo, validation and FLastCount handling.
        /// </summary>
        [Browsable(true)]
        public TRtAveragingMethod AveragingMethod
        {
            get => GetAveragingMethod();
            set => SetAveragingMethod(value);
        }

        [Browsable(true)]
        public TRtAveragingDirection AveragingDirection
        {
            get => GetAveragingDirection();
            set => SetAveragingDirection(value);
        }

        [Browsable(true)]
        public TRtAveragingRangeMethod AveragingRangeMethod
        {
            get => GetAveragingRangeMethod();
            set => SetAveragingRangeMethod(value);
        }

        [Browsable(true)]
        public double N
        {
            get => GetN();
            set => SetN(value);
        }

        [Browsable(true)]
        public double ExponentialFactorForN
        {
            get => GetExponentialFactorForN();
            set => SetExponentialFactorForN(value);
        }
    }
}
