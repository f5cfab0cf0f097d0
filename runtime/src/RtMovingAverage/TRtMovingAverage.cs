/*
 * Wraps a TRtMovingAverageCalculation as a function series. The constructor creates it and shares
 * it with the base class through FCalculation, and GetY asks it for the value at an X. Each public
 * property maps to a Get/Set pair over the calculation's fields. A setter acts only on a real
 * change: it pushes an undo entry when FUndoStack exists, stores the value and zeroes FLastCount.
 * N and ExponentialFactorForN are stored as finite non-negative magnitudes, with the factor capped
 * at 1. The five settings are saved and loaded in binary, XML and INI form through the same
 * properties.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.ComponentModel;

namespace RtMovingAverage
{
    [TUnitName("RtMovingAverage")]
    public partial class TRtMovingAverage : RtFunctionSeries.TRtFunctionSeries
    {
        /// <summary>
        /// Owned by this series and freed in Dispose; the base class's FCalculation refers to the
        /// same object.
        /// </summary>
        private TRtMovingAverageCalculation FAvg;
        private bool Disposed_;

        internal TRtAveragingMethod GetAveragingMethod()  {
            return FAvg.AveragingMethod;
        }

        /// <summary>
        /// The three enum setters share one pattern: the undo push happens while the old value is
        /// still stored, then the assignment, then FLastCount is zeroed on every real change, with
        /// no dependence on other settings.
        /// </summary>
        internal void SetAveragingMethod(TRtAveragingMethod Value) {
            if (Value != FAvg.AveragingMethod) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMvgAvgAveragingMethod"), "AveragingMethod");
                }
                FAvg.AveragingMethod = Value;
                FLastCount = 0;
            }
        }

        internal TRtAveragingDirection GetAveragingDirection() {
            return FAvg.AveragingDirection;
        }

        internal void SetAveragingDirection(TRtAveragingDirection Value) {
            if (Value != FAvg.AveragingDirection)
            {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMvgAvgAveragingDirection"), "AveragingDirection");
                }
                FAvg.AveragingDirection = Value;
                FLastCount = 0;
            }
        }

        internal TRtAveragingRangeMethod GetAveragingRangeMethod() {
            return FAvg.AveragingRangeMethod;
        }

        internal void SetAveragingRangeMethod(TRtAveragingRangeMethod Value)
        {
            if (Value != FAvg.AveragingRangeMethod) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMvgAvgAveragingRangeMethod"), "AveragingRangeMethod");
                }
                FAvg.AveragingRangeMethod = Value;
                FLastCount = 0;
            }
        }

        internal double GetN() {
            return FAvg.WindowSize;
        }

        /// <summary>
        /// Stores the magnitude, so a window of -5 becomes 5. NaN or an infinite value raises
        /// OverflowException before WindowSize is touched, so the stored size keeps its previous
        /// value.
        /// </summary>
        internal void SetN(double Value) {
            if (Value != FAvg.WindowSize) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMvgAvgN"), "N");
                }
                double AbsValue = System.Math.Abs(Value);
                if (double.IsNaN(AbsValue) || double.IsInfinity(AbsValue)) {
                    throw new System.OverflowException();
                }
                FAvg.WindowSize = AbsValue;
                FLastCount = 0;
            }
        }

        internal double GetExponentialFactorForN() {
            return FAvg.ExponentialFactorForN;
        }

        /// <summary>
        /// Keeps the factor in 0..1: a magnitude above 1 is replaced by 1, otherwise the magnitude
        /// is kept. For example, 2.5 gives 1, -4 gives 1, -0.3 gives 0.3 and 0.7 stays 0.7. NaN and
        /// infinities are rejected with OverflowException before any clamping.
        /// </summary>
        internal void SetExponentialFactorForN(double Value) {
            if (Value != FAvg.ExponentialFactorForN) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMvgAvgExponentialFactorForN"), "ExponentialFactorForN");
                }
                double AbsValue = System.Math.Abs(Value);
                if (double.IsNaN(AbsValue) || double.IsInfinity(AbsValue)) {
                    throw new System.OverflowException();
                }
                // Only the upper bound is handled here; a negative Value is left as is until the
                // Abs on the next step.
                if (AbsValue > 1) {
                    Value = 1;
                }
                // Recomputed from the possibly clamped Value, so a negative input within range,
                // such as -0.3, is stored as 0.3.
                AbsValue = System.Math.Abs(Value);
                if (double.IsNaN(AbsValue) || double.IsInfinity(AbsValue)) {
                    throw new System.OverflowException();
                }
                FAvg.ExponentialFactorForN = AbsValue;
                FLastCount = 0;
            }
        }
         /// <summary>
         /// Returns the caption for the averaging method; a value outside the three handled cases
         /// returns null.
         /// </summary>
         [return: RtRichLabel.TRtRichCaption]
        protected internal override string GetFormula()
        {
            string Result = default(string);
            switch (AveragingMethod) {
                case TRtAveragingMethod.Simple:
                    Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSimple");
                    break;
                case TRtAveragingMethod.LinearWeighted:
                    Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLinearWeighted");
                    break;
                case TRtAveragingMethod.ExponentiallyWeighted:
                    Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sExponentiallyWeighted");
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Writes a MovingAverage child holding the three enums as byte values and N and the factor
        /// as DoubleToStr text, under the attribute names that ReadFrom(IXMLNode) looks up.
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            Borland.Vcl.IXMLNode AveragingSettings = Node.AddChild("MovingAverage", -1);
            AveragingSettings.SetAttribute("AveragingMethod", Borland.Vcl.OleVariantHelper.op_Implicit((byte)AveragingMethod));
            AveragingSettings.SetAttribute("AveragingDirection", Borland.Vcl.OleVariantHelper.op_Implicit((byte)AveragingDirection));
            AveragingSettings.SetAttribute("AveragingRangeMethod", Borland.Vcl.OleVariantHelper.op_Implicit((byte)AveragingRangeMethod));
            AveragingSettings.SetAttribute("N", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(N)));
            AveragingSettings.SetAttribute("ExponentialFactorForN", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ExponentialFactorForN)));
        }

        /// <summary>
        /// FMinCount starts at 2, and no setter in this class changes it.
        /// </summary>
        public TRtMovingAverage(System.ComponentModel.Component AOwner) : base( AOwner) {
            FAvg = new TRtMovingAverageCalculation();
            FCalculation = FAvg;
            FMinCount = 2;
        }

        /// <summary>
        /// Frees the calculation before the base cleanup, and only on the first call.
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

        /// <summary>
        /// Delegates evaluation at AtX to the calculation with no range check.
        /// </summary>
        public override double GetY(double AtX) {
            return FAvg.GetY(AtX);
        }

        /// <summary>
        /// Adds N and ExponentialFactorForN to the global variable list, each bound by a delegate
        /// to this instance's getter. The three enum settings are not added.
        /// </summary>
        public override void RegisterVariables()
        {
            base.RegisterVariables();
            RtParseFkt.Units.RtParseFkt.AddVariableToList(@"N", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAveragingN"), this, new RtParseFkt.TRtDoubleGetter(GetN), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList(@"ExponentialFactorForN", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sExponentialFactorForN"), this, new RtParseFkt.TRtDoubleGetter(GetExponentialFactorForN), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
        }

        /// <summary>
        /// Layout after the base data: three 1-byte enum values (method, direction, range method),
        /// an 8-byte window size, an 8-byte factor and one constant false byte, 20 bytes in all.
        /// ReadFrom(TStream) reads them back in this order.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            base.WriteTo(Stream);
            Stream.Write((byte)FAvg.AveragingMethod, 1);
            Stream.Write((byte)FAvg.AveragingDirection, 1);
            Stream.Write((byte)FAvg.AveragingRangeMethod, 1);
            Stream.Write(FAvg.WindowSize, 8);
            Stream.Write(FAvg.ExponentialFactorForN, 8);
            bool dummy = false;
            Stream.Write(dummy, 1);
        }

        /// <summary>
        /// Consumes the 20 bytes in write order through the property setters, so N and the factor
        /// pass the same normalization as user input; a stream whose N decodes to NaN or infinity
        /// raises OverflowException here. One byte buffer is reused for all three enums, and the
        /// trailing byte is discarded.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            base.ReadFrom(Stream);
            byte b = default(byte);
            Stream.Read(ref b, 1);
            AveragingMethod = (TRtAveragingMethod)b;
            Stream.Read(ref b, 1);
            AveragingDirection = (TRtAveragingDirection)b;
            Stream.Read(ref b, 1);
            AveragingRangeMethod = (TRtAveragingRangeMethod)b;
            double d = default(double);
            Stream.Read(ref d, 8);
            N = d;
            Stream.Read(ref d, 8);
            ExponentialFactorForN = d;
            bool dummy = default(bool);
            Stream.Read(ref dummy, 1);
        }

        /// <summary>
        /// Reads the MovingAverage child written by WriteToInner. Each enum attribute is converted
        /// with Convert.ToByte before the cast, and the doubles go through DoubleFromStr and then
        /// the normalizing setters.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode AveragingSettings = Node.GetChildNodes().GetNode((object)(Borland.Vcl.OleVariantHelper.op_Implicit("MovingAverage")));
            AveragingMethod = (TRtAveragingMethod)System.Convert.ToByte(AveragingSettings.GetAttribute("AveragingMethod"));
            AveragingDirection = (TRtAveragingDirection)System.Convert.ToByte(AveragingSettings.GetAttribute("AveragingDirection"));
            AveragingRangeMethod = (TRtAveragingRangeMethod)System.Convert.ToByte(AveragingSettings.GetAttribute("AveragingRangeMethod"));
            N = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(AveragingSettings.GetAttribute("N")));
            ExponentialFactorForN = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(AveragingSettings.GetAttribute("ExponentialFactorForN")));
        }

        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteInteger(Section, "AveragingMethod", (byte)AveragingMethod);
            Ini.WriteInteger(Section, "AveragingDirection", (byte)AveragingDirection);
            Ini.WriteInteger(Section, "AveragingRangeMethod", (byte)AveragingRangeMethod);
            Ini.WriteString(Section, "N", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(N));
            Ini.WriteString(Section, "ExponentialFactorForN", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ExponentialFactorForN));
        }

        /// <summary>
        /// Each key defaults to the current value, so an INI section that lacks a key keeps that
        /// setting as it is.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            AveragingMethod = (TRtAveragingMethod)(byte)Ini.ReadInteger(Section, "AveragingMethod", (byte)AveragingMethod);
            AveragingDirection = (TRtAveragingDirection)(byte)Ini.ReadInteger(Section, "AveragingDirection", (byte)AveragingDirection);
            AveragingRangeMethod = (TRtAveragingRangeMethod)(byte)Ini.ReadInteger(Section, "AveragingRangeMethod", (byte)AveragingRangeMethod);
            N = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "N", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(N)));
            ExponentialFactorForN = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "ExponentialFactorForN", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ExponentialFactorForN)));
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtAveragingMethod AveragingMethod
        {
            get
            {
                return GetAveragingMethod();
            }
            set
            {
                SetAveragingMethod(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtAveragingDirection AveragingDirection
        {
            get
            {
                return GetAveragingDirection();
            }
            set
            {
                SetAveragingDirection(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public TRtAveragingRangeMethod AveragingRangeMethod
        {
            get
            {
                return GetAveragingRangeMethod();
            }
            set
            {
                SetAveragingRangeMethod(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public double N
        {
            get
            {
                return GetN();
            }
            set
            {
                SetN(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public double ExponentialFactorForN
        {
            get
            {
                return GetExponentialFactorForN();
            }
            set
            {
                SetExponentialFactorForN(value);
            }
        }

        /// <summary>
        /// Forces the class constructor of RtMovingAverage.Units.RtMovingAverage to run before this
        /// type is used.
        /// </summary>
        static TRtMovingAverage() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMovingAverage.Units.RtMovingAverage).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class MovingAverageFactory : RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory
        {
            /// <summary>
            /// Single shared factory, created in the static constructor and exposed through
            /// Instance and through the nested class's property.
            /// </summary>
            public static MovingAverageFactory mj;

            public static new MovingAverageFactory Instance
            {
                get
                {
                    return mj;
                }
            }

            /// <summary>
            /// Records the series type this factory builds and takes FClassParent from the base
            /// factory's kk.
            /// </summary>
            public MovingAverageFactory()  {
                FInstanceTypeHandle = typeof(TRtMovingAverage).TypeHandle;
                FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory.kk;
            }
            /// <summary>
            /// Creates the shared instance, then forces TRtMovingAverage's static constructor,
            /// which in turn runs the unit's class constructor.
            /// </summary>
            static MovingAverageFactory() {
                mj = new TRtMovingAverage.MovingAverageFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtMovingAverage).TypeHandle);
            }
            /// <summary>
            /// Builds a new moving-average series owned by AOwner, returned as object as the
            /// override requires.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object Result = new TRtMovingAverage(AOwner);
                return Result;
            }
        }

        /// <summary>
        /// Exposes the same shared factory under a second static property name and adds no
        /// behavior.
        /// </summary>
        public class __n1e37a9fbe4159956424bf9dc : MovingAverageFactory
        {
            public static MovingAverageFactory __nb235c1e93c71e7796b98d39c
            {
                get
                {
                    return mj;
                }
            }
        }
    }
}
