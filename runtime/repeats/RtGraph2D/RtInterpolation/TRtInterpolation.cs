/*
 * Presents an interpolation curve as a function series by delegating all numeric work to one
 * TRtInterpolationCalculation object, which the constructor stores in both FInterpolation and the
 * inherited FCalculation. GetY passes each x to that object's Interpolate. The public properties
 * route through Set* methods. Each setter ignores an unchanged value, pushes an undo entry when an
 * undo stack exists, writes the value into the calculation object, and resets FLastCount to 0 in
 * the cases it lists. Settings are saved and loaded as a binary stream, an XML node or an ini
 * section, always after the base class's own data. Loading assigns through the properties, so the
 * same setters run.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using RtFunctionSeries;
using RtInterpolationCalculations;
using RtLocalize.Units;
using RtParseFkt.Units;
using RtRichLabel;
using RtStringFunctions.Units;

namespace RtInterpolation
{
    [TUnitName("RtInterpolation")]
    public class TRtInterpolation : TRtFunctionSeries
    {
        /// <summary>
        /// Indexed getter that RegisterVariables hands to the parser for "Minima.X"; Idx goes
        /// straight into the array, so an index outside it throws as ordinary array access does.
        /// </summary>
        internal double GetXMinima(int Idx)
        {
            return Minima[Idx].X;
        }

        /// <summary>
        /// Parser getter for "Maxima.X", indexing the Maxima array the same way.
        /// </summary>
        internal double GetXMaxima(int Idx)
        {
            return Maxima[Idx].X;
        }

        /// <summary>
        /// Parser getter for "Minima.Y", taking the Y component of the same Minima entry used by
        /// GetXMinima.
        /// </summary>
        internal double GetYMinima(int Idx)
        {
            return Minima[Idx].Y;
        }

        /// <summary>
        /// Parser getter for "Maxima.Y".
        /// </summary>
        internal double GetYMaxima(int Idx)
        {
            return Maxima[Idx].Y;
        }

        /// <summary>
        /// Virtual source of the Minima property and of the indexed getters above, so an override
        /// changes what both the property and the parser see.
        /// </summary>
        protected internal virtual TRtDoublePoint[] GetMinima()
        {
            return FInterpolation.Minima;
        }

        /// <summary>
        /// Virtual source of the Maxima property, read by GetXMaxima and GetYMaxima.
        /// </summary>
        protected internal virtual TRtDoublePoint[] GetMaxima()
        {
            return FInterpolation.Maxima;
        }

        [return: TRtRichCaption]
        protected internal override string GetFormula()
        {
            string result = default;
            // Picks the localized caption for the current method; a method value outside these
            // three cases leaves result null.
            switch (FInterpolation.InterpolationMethod)
            {
                case TRtInterpolationMethod.Akima:
                    result = RtLocalize.Units.RtLocalize.sAkimaInt;
                    break;
                case TRtInterpolationMethod.CubicSpline:
                    result = RtLocalize.Units.RtLocalize.sNormalSplineInt;
                    break;
                case TRtInterpolationMethod.ApproximativeSpline:
                    result = RtLocalize.Units.RtLocalize.sApproxSplineInt;
                    break;
            }

            return result;
        }

        protected internal TRtInterpolationMethod GetInterpolationMethod()
        {
            return FInterpolation.InterpolationMethod;
        }

        protected internal void SetInterpolationMethod(TRtInterpolationMethod Value)
        {
            // Assigning the current value returns at once, so no undo entry is pushed and
            // FLastCount is kept.
            if (FInterpolation.InterpolationMethod != Value)
            {
                if (FUndoStack != null)
                {
                    // The undo entry is pushed before the assignment below, while the property
                    // still returns the old value.
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sInterpolationMethod, "InterpolationMethod");
                }

                FInterpolation.InterpolationMethod = Value;
                // The approximative spline sets FMinCount to 3; Akima and the cubic spline set it
                // to 6.
                if (FInterpolation.InterpolationMethod == TRtInterpolationMethod.ApproximativeSpline)
                {
                    FMinCount = 3;
                }
                else
                {
                    FMinCount = 6;
                }

                FLastCount = 0;
            }
        }

        protected internal bool GetDoSmoothing()
        {
            return FInterpolation.SmoothPoints;
        }

        protected internal void SetDoSmoothing(bool Value)
        {
            // Same pattern as SetInterpolationMethod: only a real change pushes undo and stores
            // the value.
            if (FInterpolation.SmoothPoints != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFnSmoothPoints, "SmoothPoints");
                }

                FInterpolation.SmoothPoints = Value;
                // FLastCount is reset only when the method is not the approximative spline and
                // SmoothingRange is non-zero. For example, toggling smoothing while the range is 0
                // leaves FLastCount as it was.
                if ((FInterpolation.InterpolationMethod != TRtInterpolationMethod.ApproximativeSpline) &&
                    FInterpolation.SmoothingRange != 0)
                {
                    FLastCount = 0;
                }
            }
        }

        protected internal double GetSmoothM()
        {
            return FInterpolation.SmoothingRange;
        }

        protected internal void SetSmoothM(double Value)
        {
            if (FInterpolation.SmoothingRange != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFnSmoothingRange, "SmoothingRange");
                }

                FInterpolation.SmoothingRange = Value;
                // Mirror of the SetDoSmoothing test: a new range resets FLastCount only if
                // smoothing is on and the method is not the approximative spline.
                if ((FInterpolation.InterpolationMethod != TRtInterpolationMethod.ApproximativeSpline) &&
                    FInterpolation.SmoothPoints)
                {
                    FLastCount = 0;
                }
            }
        }

        protected internal double GetElasticityFactor()
        {
            return FInterpolation.ElasticityFactor;
        }

        protected internal void SetElasticityFactor(double Value)
        {
            if (FInterpolation.ElasticityFactor != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFnElasticityFactor, "ElasticityFactor");
                }

                FInterpolation.ElasticityFactor = Value;
                // Elasticity resets FLastCount only under the approximative spline; under Akima or
                // the cubic spline the value is stored without a reset.
                if (FInterpolation.InterpolationMethod == TRtInterpolationMethod.ApproximativeSpline)
                {
                    FLastCount = 0;
                }
            }
        }

        /// <summary>
        /// Writes a child element "Interpolation" with the method as its byte number and both
        /// doubles as DoubleToStr text. ReadFrom(IXMLNode) reads back the same four attribute
        /// names.
        /// </summary>
        protected internal override void WriteToInner(IXMLNode Node)
        {
            base.WriteToInner(Node);
            IXMLNode Nd = Node.AddChild("Interpolation", -1);
            Nd.SetAttribute("Method", (byte)InterpolationMethod);
            Nd.SetAttribute("SmoothPoints", SmoothPoints);
            Nd.SetAttribute("SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange));
            Nd.SetAttribute("ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor));
        }

        /// <summary>
        /// FMinCount starts at 3 whatever the calculation's initial method is; it is only set to 3
        /// or 6 once SetInterpolationMethod sees a change.
        /// </summary>
        public TRtInterpolation(Component AOwner) : base(AOwner)
        {
            FInterpolation = new TRtInterpolationCalculation();
            FCalculation = FInterpolation;
            FMinCount = 3;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls no-ops. The calculation object is freed before
        /// the base class is disposed.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FInterpolation.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        public override double GetY(double AtX)
        {
            return FInterpolation.Interpolate(AtX);
        }

        public override void RegisterVariables()
        {
            base.RegisterVariables();
            // Nothing is registered without a name prefix. With one, the names are the prefix plus
            // "SmoothingRange", "ElasticityFactor", "Maxima.X" and so on, each bound to the getter
            // above.
            if (!string.IsNullOrEmpty(FNameAddition))
            {
                RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "SmoothingRange", RtLocalize.Units.RtLocalize.sSmoothingRange, this, GetSmoothM, ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "ElasticityFactor", RtLocalize.Units.RtLocalize.sElasticityFactor, this, GetElasticityFactor, ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
                RtParseFkt.Units.RtParseFkt.AddArrayToList(FNameAddition + "Maxima.X", RtLocalize.Units.RtLocalize.sMaxima, this, GetXMaxima, ref RtParseFkt.Units.RtParseFkt.GlobalArraysList);
                RtParseFkt.Units.RtParseFkt.AddArrayToList(FNameAddition + "Maxima.Y", RtLocalize.Units.RtLocalize.sMaxima, this, GetYMaxima, ref RtParseFkt.Units.RtParseFkt.GlobalArraysList);
                RtParseFkt.Units.RtParseFkt.AddArrayToList(FNameAddition + "Minima.X", RtLocalize.Units.RtLocalize.sMaxima, this, GetXMinima, ref RtParseFkt.Units.RtParseFkt.GlobalArraysList);
                RtParseFkt.Units.RtParseFkt.AddArrayToList(FNameAddition + "Minima.Y", RtLocalize.Units.RtLocalize.sMaxima, this, GetYMinima, ref RtParseFkt.Units.RtParseFkt.GlobalArraysList);
            }
        }

        public override void WriteTo(TStream Stream)
        {
            base.WriteTo(Stream);
            // Binary layout after the base data: 1 byte method, 1 byte SmoothPoints, 8 bytes
            // SmoothingRange, 8 bytes ElasticityFactor, then 1 byte that is always false, 19 bytes
            // in all. ReadFrom(TStream) reads in this exact order.
            Stream.Write((byte)FInterpolation.InterpolationMethod, 1);
            Stream.Write(FInterpolation.SmoothPoints, 1);
            Stream.Write(FInterpolation.SmoothingRange, 8);
            Stream.Write(FInterpolation.ElasticityFactor, 8);
            bool defaultOptimized = default;
            Stream.Write(defaultOptimized, 1);
        }

        public override void ReadFrom(TStream Stream)
        {
            base.ReadFrom(Stream);
            byte b = 0;
            Stream.Read(ref b, 1);
            // Assigned through the property, so SetInterpolationMethod runs: it may push undo and
            // it updates FMinCount.
            InterpolationMethod = (TRtInterpolationMethod)b;
            bool defaultOptimized = default;
            Stream.Read(ref defaultOptimized, 1);
            SmoothPoints = defaultOptimized;
            double d = default;
            Stream.Read(ref d, 8);
            SmoothingRange = d;
            Stream.Read(ref d, 8);
            ElasticityFactor = d;
            // Reads the trailing byte so the stream position ends where WriteTo left it; the value
            // is not used.
            Stream.Read(ref defaultOptimized, 1);
        }

        public override void ReadFrom(IXMLNode Node)
        {
            base.ReadFrom(Node);
            IXMLNode Nd = Node.GetChildNodes().GetNode("Interpolation");
            // The method comes back from its byte number, the same form WriteToInner stored.
            InterpolationMethod = (TRtInterpolationMethod)Convert.ToByte(Nd.GetAttribute("Method"));
            SmoothPoints = Convert.ToBoolean(Nd.GetAttribute("SmoothPoints"));
            SmoothingRange = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Nd.GetAttribute("SmoothingRange")));
            ElasticityFactor = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Nd.GetAttribute("ElasticityFactor")));
        }

        public override void WriteTo(TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            // The ini keys match the XML attribute names; the method is written as its byte
            // number.
            Ini.WriteInteger(Section, "Method", (byte)InterpolationMethod);
            Ini.WriteBool(Section, "SmoothPoints", SmoothPoints);
            Ini.WriteString(Section, "SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange));
            Ini.WriteString(Section, "ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor));
        }

        public override void ReadFrom(TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            // Each current value is the read default, so a missing key keeps the present setting.
            // The method is narrowed to a byte before the enum cast, matching how it was written.
            InterpolationMethod = (TRtInterpolationMethod)(byte)Ini.ReadInteger(Section, "Method", (byte)InterpolationMethod);
            SmoothPoints = Ini.ReadBool(Section, "SmoothPoints", SmoothPoints);
            SmoothingRange = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange)));
            ElasticityFactor = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor)));
        }

        [Browsable(false)]
        public TRtDoublePoint[] Minima => GetMinima();

        [Browsable(false)]
        public TRtDoublePoint[] Maxima => GetMaxima();

        /// <summary>
        /// These four browsable properties only forward to the Get and Set methods above, so the
        /// setters' undo and FLastCount handling also applies to code that assigns them.
        /// </summary>
        [Browsable(true)]
        public TRtInterpolationMethod InterpolationMethod
        {
            get => GetInterpolationMethod();
            set => SetInterpolationMethod(value);
        }

        [Browsable(true)]
        public bool SmoothPoints
        {
            get => GetDoSmoothing();
            set => SetDoSmoothing(value);
        }

        [Browsable(true)]
        public double SmoothingRange
        {
            get => GetSmoothM();
            set => SetSmoothM(value);
        }

        [Browsable(true)]
        public double ElasticityFactor
        {
            get => GetElasticityFactor();
            set => SetElasticityFactor(value);
        }
    }
}
