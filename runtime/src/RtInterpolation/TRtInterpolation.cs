/*
 * Wraps a TRtInterpolationCalculation as a function series. The constructor creates it and gives
 * the same object to the base class through FCalculation, and GetY evaluates the curve by calling
 * its Interpolate. Each public property goes through a Get/Set pair over the calculation's fields.
 * A setter acts only on a real change: it pushes an undo entry when FUndoStack exists, stores the
 * value, and zeroes FLastCount when the change matters to the selected method. The four settings
 * are saved and loaded in binary, XML and INI form, always through the properties, so loading also
 * sets FMinCount.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.ComponentModel;

namespace RtInterpolation
{
    [TUnitName("RtInterpolation")]
    public partial class TRtInterpolation : RtFunctionSeries.TRtFunctionSeries
    {
        /// <summary>
        /// Owned by this series and freed in Dispose; the base class holds the same object through
        /// FCalculation, so replacing this field alone would leave the two references pointing at
        /// different calculations.
        /// </summary>
        protected internal RtInterpolationCalculations.TRtInterpolationCalculation FInterpolation;
        /// <summary>
        /// Set after the first Dispose, so a second call neither frees the calculation again nor
        /// repeats the base cleanup.
        /// </summary>
        private bool Disposed_;

        /// <summary>
        /// Element accessors for the extrema arrays, registered as array getters in
        /// RegisterVariables. Each reads the current array through the Minima or Maxima property,
        /// so an Idx outside 0..Length-1 raises IndexOutOfRangeException.
        /// </summary>
        internal double GetXMinima(int Idx) {
            return Minima[Idx].X;
        }

        internal double GetXMaxima(int Idx) {
            return Maxima[Idx].X;
        }

        internal double GetYMinima(int Idx) {
            return Minima[Idx].Y;
        }

        internal double GetYMaxima(int Idx) {
            return Maxima[Idx].Y;
        }

        /// <summary>
        /// Virtual, so a derived series can supply the extrema from elsewhere. By default the
        /// arrays come straight from the calculation object, and both the public properties and the
        /// index getters go through these two methods.
        /// </summary>
        protected internal virtual RtInterpolationCalculations.TRtDoublePoint[] GetMinima() {
            return FInterpolation.Minima;
        }
        protected internal virtual RtInterpolationCalculations.TRtDoublePoint[] GetMaxima() {
            return FInterpolation.Maxima;
        }

         /// <summary>
         /// Picks the caption for the current method from the string returned for its key; a method
         /// outside the three handled cases leaves Result at its default, so null is returned.
         /// </summary>
         [return: RtRichLabel.TRtRichCaption]
        protected internal override string GetFormula()
        {
            string Result = default(string);
            switch (FInterpolation.InterpolationMethod)
            {
                case RtInterpolationCalculations.TRtInterpolationMethod.Akima:
                    Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAkimaInt");
                    break;
                case RtInterpolationCalculations.TRtInterpolationMethod.CubicSpline:
                    Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNormalSplineInt");
                    break;
                case RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline:
                    Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sApproxSplineInt");
                    break;
            }
            return Result;
        }

        protected internal RtInterpolationCalculations.TRtInterpolationMethod GetInterpolationMethod() {
            return FInterpolation.InterpolationMethod;
        }

        /// <summary>
        /// The undo entry is pushed while the field still holds the old method. FMinCount then
        /// follows the new method: 3 for ApproximativeSpline and 6 for Akima or CubicSpline, so
        /// switching from ApproximativeSpline to Akima raises it from 3 to 6. FLastCount is zeroed
        /// on every real change of method, with no further test.
        /// </summary>
        protected internal void SetInterpolationMethod(RtInterpolationCalculations.TRtInterpolationMethod Value) {
            if (FInterpolation.InterpolationMethod != Value) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sInterpolationMethod"), "InterpolationMethod");
                }
                FInterpolation.InterpolationMethod = Value;
                if (FInterpolation.InterpolationMethod == RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline) {
                    FMinCount = 3;
                } else {
                    FMinCount = 6;
                }
                FLastCount = 0;
            }
        }

        protected internal bool GetDoSmoothing() {
            return FInterpolation.SmoothPoints;
        }

        /// <summary>
        /// FLastCount is zeroed only when the method is not ApproximativeSpline and SmoothingRange
        /// is nonzero. Toggling SmoothPoints with a range of 0, or under ApproximativeSpline,
        /// stores the flag and leaves FLastCount as it was. The bitwise &amp; on 0/1 values
        /// evaluates both tests and acts as a logical and here.
        /// </summary>
        protected internal void SetDoSmoothing(bool Value) {
            if (FInterpolation.SmoothPoints != Value) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFnSmoothPoints"), "SmoothPoints");
                }
                FInterpolation.SmoothPoints = Value;
                if (((FInterpolation.InterpolationMethod != RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline ? 1 : 0) & (FInterpolation.SmoothingRange != 0 ? 1 : 0)) != 0) {
                    FLastCount = 0;
                }
            }
        }

        protected internal double GetSmoothM() {
            return FInterpolation.SmoothingRange;
        }

        /// <summary>
        /// Mirror of SetDoSmoothing: a new range zeroes FLastCount only when SmoothPoints is on and
        /// the method is not ApproximativeSpline. The exact != comparison means any difference in
        /// the double counts as a change.
        /// </summary>
        protected internal void SetSmoothM(double Value) {
            if (FInterpolation.SmoothingRange != Value) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFnSmoothingRange"), "SmoothingRange");
                }
                FInterpolation.SmoothingRange = Value;
                if (((FInterpolation.InterpolationMethod != RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline ? 1 : 0) & (FInterpolation.SmoothPoints ? 1 : 0)) != 0) {
                    FLastCount = 0;
                }
            }
        }

        protected internal double GetElasticityFactor() {
            return FInterpolation.ElasticityFactor;
        }

        /// <summary>
        /// Here the elasticity factor is tied only to ApproximativeSpline. Under Akima or
        /// CubicSpline the new value is stored, but FLastCount is left alone.
        /// </summary>
        protected internal void SetElasticityFactor(double Value) {
            if (FInterpolation.ElasticityFactor != Value) {
                if (FUndoStack != null) {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sFnElasticityFactor"), "ElasticityFactor");
                }
                FInterpolation.ElasticityFactor = Value;
                if (FInterpolation.InterpolationMethod == RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline) {
                    FLastCount = 0;
                }
            }
        }

        /// <summary>
        /// Adds an Interpolation child after the base data. The method is written as its byte value
        /// and both doubles as DoubleToStr text, the form that ReadFrom(IXMLNode) parses back with
        /// DoubleFromStr.
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            Borland.Vcl.IXMLNode PointsSettings = Node.AddChild("Interpolation", -1);
            PointsSettings.SetAttribute("Method", Borland.Vcl.OleVariantHelper.op_Implicit((byte)InterpolationMethod));
            PointsSettings.SetAttribute("SmoothPoints", Borland.Vcl.OleVariantHelper.op_Implicit(SmoothPoints));
            PointsSettings.SetAttribute("SmoothingRange", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange)));
            PointsSettings.SetAttribute("ElasticityFactor", Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor)));
        }

        /// <summary>
        /// FMinCount starts at 3, the value SetInterpolationMethod gives ApproximativeSpline. It is
        /// recomputed only when InterpolationMethod is set to a different value.
        /// </summary>
        public TRtInterpolation(System.ComponentModel.Component AOwner) : base(AOwner) {
            FInterpolation = new RtInterpolationCalculations.TRtInterpolationCalculation();
            FCalculation = FInterpolation;
            FMinCount = 3;
        }

        /// <summary>
        /// Frees the calculation before base.Dispose runs, and only on the first call.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_)
            {
                FInterpolation.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Evaluates the current curve at AtX by delegating to the calculation; no range check is
        /// made here.
        /// </summary>
        public override double GetY(double AtX) {
            return FInterpolation.Interpolate(AtX);
        }

        /// <summary>
        /// Adds two scalar variables and four extrema arrays to the global RtParseFkt lists. Each
        /// is bound by a delegate to this instance, so every lookup calls the getter and reads the
        /// value current at that moment.
        /// </summary>
        public override void RegisterVariables() {
            base.RegisterVariables();
            RtParseFkt.Units.RtParseFkt.AddVariableToList("SmoothingRange", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSmoothingRange"), this, new RtParseFkt.TRtDoubleGetter(GetSmoothM), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("ElasticityFactor", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sElasticityFactor"), this, new RtParseFkt.TRtDoubleGetter(GetElasticityFactor), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Maxima.X", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMaxima"), this, new RtParseFkt.TRtArrayValGetter(GetXMaxima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Maxima.Y", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMaxima"), this, new RtParseFkt.TRtArrayValGetter(GetYMaxima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Minima.X", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMaxima"), this, new RtParseFkt.TRtArrayValGetter(GetXMinima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Minima.Y", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMaxima"), this, new RtParseFkt.TRtArrayValGetter(GetYMinima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
        }

        /// <summary>
        /// Binary layout after the base data: 1 byte method, 1 byte SmoothPoints, 8 bytes
        /// SmoothingRange, 8 bytes ElasticityFactor, then one constant false byte, 19 bytes in all.
        /// ReadFrom(TStream) must consume the same fields in the same order.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream) {
            base.WriteTo(Stream);
            Stream.Write((byte)FInterpolation.InterpolationMethod, 1);
            Stream.Write(FInterpolation.SmoothPoints, 1);
            Stream.Write(FInterpolation.SmoothingRange, 8);
            Stream.Write(FInterpolation.ElasticityFactor, 8);
            bool dummy = false;
            Stream.Write(dummy, 1);
        }

        /// <summary>
        /// Reads the 19 bytes written by WriteTo in the same order and assigns them through the
        /// properties, so each setter runs: undo entries may be pushed, and FMinCount is set from
        /// the loaded method. The method is assigned first, so the smoothing setters already see it
        /// when deciding whether to zero FLastCount. The last byte is read only to move past it.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TStream Stream) {
            base.ReadFrom(Stream);
            byte b = default(byte);
            Stream.Read(ref b, 1);
            InterpolationMethod = (RtInterpolationCalculations.TRtInterpolationMethod)b;
            bool dummy = default(bool);
            Stream.Read(ref dummy, 1);
            SmoothPoints = dummy;
            double d = default(double);
            Stream.Read(ref d, 8);
            SmoothingRange = d;
            Stream.Read(ref d, 8);
            ElasticityFactor = d;
            Stream.Read(ref dummy, 1);
        }

        /// <summary>
        /// Finds the Interpolation child written by WriteToInner and assigns each attribute through
        /// the properties. The method goes first, so later setters test against the loaded method.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.IXMLNode Node) {
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode Settings = Node.GetChildNodes().GetNode((object)(Borland.Vcl.OleVariantHelper.op_Implicit("Interpolation")));
            InterpolationMethod = (RtInterpolationCalculations.TRtInterpolationMethod)System.Convert.ToByte(Settings.GetAttribute("Method"));
            SmoothPoints = Borland.Vcl.OleVariantHelper.op_Implicit(Settings.GetAttribute("SmoothPoints"));
            SmoothingRange = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(Settings.GetAttribute("SmoothingRange")));
            ElasticityFactor = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(Settings.GetAttribute("ElasticityFactor")));
        }

        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section) {
            base.WriteTo(Ini, Section);
            Ini.WriteInteger(Section, "Method", (byte)InterpolationMethod);
            Ini.WriteBool(Section, "SmoothPoints", SmoothPoints);
            Ini.WriteString(Section, "SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange));
            Ini.WriteString(Section, "ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor));
        }

        /// <summary>
        /// Each read passes the current property value as its default, so a missing key leaves that
        /// setting unchanged. The doubles go through the same string form that WriteTo uses.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section) {
            base.ReadFrom(Ini, Section);
            InterpolationMethod = (RtInterpolationCalculations.TRtInterpolationMethod)(byte)Ini.ReadInteger(Section, "Method", (byte)InterpolationMethod);
            SmoothPoints = Ini.ReadBool(Section, "SmoothPoints", SmoothPoints);
            SmoothingRange = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange)));
            ElasticityFactor = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor)));
        }

        /// <summary>
        /// Read-only and hidden from property browsers; each access returns whatever array
        /// GetMinima yields at that moment.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public RtInterpolationCalculations.TRtDoublePoint[] Minima
        {
            get
            {
                return GetMinima();
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public RtInterpolationCalculations.TRtDoublePoint[] Maxima
        {
            get
            {
                return GetMaxima();
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public RtInterpolationCalculations.TRtInterpolationMethod InterpolationMethod
        {
            get
            {
                return GetInterpolationMethod();
            }
            set
            {
                SetInterpolationMethod(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool SmoothPoints
        {
            get
            {
                return GetDoSmoothing();
            }
            set
            {
                SetDoSmoothing(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public double SmoothingRange
        {
            get
            {
                return GetSmoothM();
            }
            set
            {
                SetSmoothM(value);
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public double ElasticityFactor
        {
            get
            {
                return GetElasticityFactor();
            }
            set
            {
                SetElasticityFactor(value);
            }
        }
        /// <summary>
        /// Forces the class constructor of RtInterpolation.Units.RtInterpolation to run before this
        /// type is used.
        /// </summary>
        static TRtInterpolation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolation.Units.RtInterpolation).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class InterpolationFactory : RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory
        {
            /// <summary>
            /// Single shared factory, created in the static constructor and exposed through
            /// Instance and through the nested class's property.
            /// </summary>
            public static InterpolationFactory mh;

            public static new InterpolationFactory Instance
            {
                get
                {
                    return mh;
                }
            }

            /// <summary>
            /// Records the series type this factory builds and takes FClassParent from the base
            /// factory's kk.
            /// </summary>
            public InterpolationFactory()  {
                FInstanceTypeHandle = typeof(TRtInterpolation).TypeHandle;
                FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory.kk;
            }
            /// <summary>
            /// Creates the shared instance, then forces TRtInterpolation's static constructor,
            /// which in turn runs the unit's class constructor.
            /// </summary>
            static InterpolationFactory() {
                mh = new TRtInterpolation.InterpolationFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtInterpolation).TypeHandle);
            }
            /// <summary>
            /// Builds a new series owned by AOwner, returned as object as the override signature
            /// requires.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object Result = new TRtInterpolation(AOwner);
                return Result;
            }
        }

        /// <summary>
        /// Exposes the same shared factory under a second static property name and adds no
        /// behavior.
        /// </summary>
        public class __n56388d15b7e4f7671112c9e6 : InterpolationFactory
        {
            public static InterpolationFactory __nb235c1e93c71e7796b98d39c
            {
                get
                {
                    return mh;
                }
            }
        }
    }
}
