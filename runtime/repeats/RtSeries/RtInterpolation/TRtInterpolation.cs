/*
 * Presents an interpolating function series whose computation is held by one
 * TRtInterpolationCalculation object, created in the constructor and shared with the base class
 * through FCalculation. The public properties route through getter and setter methods that read or
 * write that object. Each setter pushes an undo entry, and it resets FLastCount only when the
 * change affects the active interpolation method. The same four settings are saved and loaded in
 * binary, XML and INI form. Every loader assigns through the properties, so the setter rules also
 * run during loading.
 */
using System;

namespace RtInterpolation
{
    [Borland.Delphi.TUnitNameAttribute("RtInterpolation")]
    public class TRtInterpolation : RtFunctionSeries.TRtFunctionSeries
    {
        /// <summary>
        /// Indexed getters handed to the parser in RegisterVariables. Each one reads the current
        /// Minima or Maxima array, so an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        internal double GetXMinima(int Idx)
        {
            double a;
            a = Minima[Idx].X;
            return a;
        }

        internal double GetXMaxima(int Idx)
        {
            double a;
            a = Maxima[Idx].X;
            return a;
        }

        internal double GetYMinima(int Idx)
        {
            double a;
            a = Minima[Idx].Y;
            return a;
        }

        internal double GetYMaxima(int Idx)
        {
            double a;
            a = Maxima[Idx].Y;
            return a;
        }

        /// <summary>
        /// Virtual, and the Minima and Maxima properties call these methods rather than reading
        /// FInterpolation directly, so a subclass can replace the source of the extrema.
        /// </summary>
        protected internal virtual RtInterpolationCalculations.TRtDoublePoint[] GetMinima()
        {
            RtInterpolationCalculations.TRtDoublePoint[] a;
            a = FInterpolation.Minima;
            return a;
        }

        protected internal virtual RtInterpolationCalculations.TRtDoublePoint[] GetMaxima()
        {
            RtInterpolationCalculations.TRtDoublePoint[] a;
            a = FInterpolation.Maxima;
            return a;
        }

        [return: RtRichLabel.TRtRichCaption()]
        protected internal override string GetFormula()
        {
            string a;
            a = default(string);
            // Chooses the localized caption by the active method. A method outside the three cases
            // leaves the result at its default value.
            switch (FInterpolation.InterpolationMethod)
            {
                case RtInterpolationCalculations.TRtInterpolationMethod.Akima:
                    a = RtLocalize.Units.RtLocalize.sAkimaInt;
                    break;

                case RtInterpolationCalculations.TRtInterpolationMethod.CubicSpline:
                    a = RtLocalize.Units.RtLocalize.sNormalSplineInt;
                    break;

                case RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline:
                    a = RtLocalize.Units.RtLocalize.sApproxSplineInt;
                    break;

            }
            return a;
        }

        protected internal RtInterpolationCalculations.TRtInterpolationMethod GetInterpolationMethod()
        {
            RtInterpolationCalculations.TRtInterpolationMethod a;
            a = FInterpolation.InterpolationMethod;
            return a;
        }

        protected internal void SetInterpolationMethod(RtInterpolationCalculations.TRtInterpolationMethod Value)
        {
            // Assigning the same value does nothing: no undo entry is pushed and the cached state
            // is not reset.
            if (FInterpolation.InterpolationMethod != Value)
            {
                if (FUndoStack != null)
                {
                    // Called before the assignment, while the old value is still in place.
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sInterpolationMethod, "InterpolationMethod");
                }
                FInterpolation.InterpolationMethod = Value;
                // The minimum point count depends on the method: 3 for ApproximativeSpline and 6
                // for Akima and CubicSpline.
                if (FInterpolation.InterpolationMethod == RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline)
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
            bool a;
            a = FInterpolation.SmoothPoints;
            return a;
        }

        protected internal void SetDoSmoothing(bool Value)
        {
            if (FInterpolation.SmoothPoints != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, RtLocalize.Units.RtLocalize.sFnSmoothPoints, "SmoothPoints");
                }
                FInterpolation.SmoothPoints = Value;
                // Smoothing settings only affect the non-approximative methods, and only when a
                // smoothing range is set. Switching SmoothPoints with SmoothingRange at 0, or
                // under ApproximativeSpline, leaves FLastCount unchanged.
                if (FInterpolation.InterpolationMethod != RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline && FInterpolation.SmoothingRange != 0)
                {
                    FLastCount = 0;
                }
            }

        }

        protected internal double GetSmoothM()
        {
            double a;
            a = FInterpolation.SmoothingRange;
            return a;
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
                // The mirror of the SmoothPoints rule: a new range only resets FLastCount when
                // smoothing is switched on and the method is not ApproximativeSpline.
                if (FInterpolation.InterpolationMethod != RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline && FInterpolation.SmoothPoints)
                {
                    FLastCount = 0;
                }
            }

        }

        protected internal double GetElasticityFactor()
        {
            double a;
            a = FInterpolation.ElasticityFactor;
            return a;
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
                // ElasticityFactor is only used by ApproximativeSpline, so the other methods
                // ignore changes to it.
                if (FInterpolation.InterpolationMethod == RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline)
                {
                    FLastCount = 0;
                }
            }

        }

        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            Borland.Vcl.IXMLNode Int;
            // Base data is written first, and the interpolation settings go into their own
            // "Interpolation" child node. ReadFrom(IXMLNode) expects that node name and these
            // attribute names.
            base.WriteToInner(Node);
            Int = Node.AddChild("Interpolation", -1);
            // Stores the method as its numeric byte value, not its name.
            Int.SetAttribute("Method", (object)(byte)InterpolationMethod);
            Int.SetAttribute("SmoothPoints", (object)SmoothPoints);
            Int.SetAttribute("SmoothingRange", (object)RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange));
            Int.SetAttribute("ElasticityFactor", (object)RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor));
        }

        public TRtInterpolation(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // FCalculation and FInterpolation refer to the same object, so base-class work on
            // FCalculation sees the settings changed here. FMinCount starts at 3, the
            // ApproximativeSpline value, until SetInterpolationMethod changes the method.
            FInterpolation = new RtInterpolationCalculations.TRtInterpolationCalculation();
            FCalculation = FInterpolation;
            FMinCount = 3;
        }

        public override void Dispose()
        {
            // The Disposed_ flag makes a second Dispose call do nothing. The calculation object is
            // freed before the base class is disposed.
            if (!Disposed_)
            {
                FInterpolation.Free();
                base.Dispose();
                Disposed_ = true;
            }

        }

        /// <summary>
        /// Evaluation is left entirely to the calculation object for the active method.
        /// </summary>
        public override double GetY(double AtX)
        {
            double a;
            a = FInterpolation.Interpolate(AtX);
            return a;
        }

        public override void RegisterVariables()
        {
            base.RegisterVariables();
            // Exposes the two numeric settings and the extrema coordinates to the expression
            // parser by name. Each entry holds a delegate bound to this instance, so the values
            // are read live when an expression is evaluated.
            RtParseFkt.Units.RtParseFkt.AddVariableToList("SmoothingRange", RtLocalize.Units.RtLocalize.sSmoothingRange, this, new RtParseFkt.TRtDoubleGetter(GetSmoothM), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("ElasticityFactor", RtLocalize.Units.RtLocalize.sElasticityFactor, this, new RtParseFkt.TRtDoubleGetter(GetElasticityFactor), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Maxima.X", RtLocalize.Units.RtLocalize.sMaxima, this, new RtParseFkt.TRtArrayValGetter(GetXMaxima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Maxima.Y", RtLocalize.Units.RtLocalize.sMaxima, this, new RtParseFkt.TRtArrayValGetter(GetYMaxima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Minima.X", RtLocalize.Units.RtLocalize.sMaxima, this, new RtParseFkt.TRtArrayValGetter(GetXMinima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Minima.Y", RtLocalize.Units.RtLocalize.sMaxima, this, new RtParseFkt.TRtArrayValGetter(GetYMinima), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
        }

        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            bool B;
            // Binary layout after the base data: 1 byte method, 1 byte SmoothPoints, 8 bytes
            // SmoothingRange, 8 bytes ElasticityFactor, then 1 byte always written as false, for
            // 19 bytes in all. ReadFrom(TStream) must read the same fields in the same order and
            // sizes.
            base.WriteTo(Stream);
            Stream.Write((byte)FInterpolation.InterpolationMethod, 1);
            Stream.Write(FInterpolation.SmoothPoints, 1);
            Stream.Write(FInterpolation.SmoothingRange, 8);
            Stream.Write(FInterpolation.ElasticityFactor, 8);
            B = false;
            Stream.Write(B, 1);
        }

        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            byte V;
            bool B;
            double V2;
            base.ReadFrom(Stream);
            V = 0;
            Stream.Read(ref V, 1);
            // The method is assigned before the smoothing values so that their setters test the
            // reset conditions against the loaded method, not the previous one.
            InterpolationMethod = (RtInterpolationCalculations.TRtInterpolationMethod)V;
            B = false;
            Stream.Read(ref B, 1);
            SmoothPoints = B;
            V2 = 0;
            // V2 is reused for both doubles. Each Read overwrites all 8 bytes.
            Stream.Read(ref V2, 8);
            SmoothingRange = V2;
            Stream.Read(ref V2, 8);
            ElasticityFactor = V2;
            // Consumes the trailing byte written by WriteTo so the stream is positioned after this
            // object's data. Its value is not used.
            Stream.Read(ref B, 1);
        }

        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            Borland.Vcl.IXMLNode Int;
            base.ReadFrom(Node);
            Int = Node.GetChildNodes().GetNode("Interpolation");
            // Reads the numeric method written by WriteToInner. Convert.ToByte throws if the
            // attribute text is not a number from 0 to 255.
            InterpolationMethod = (RtInterpolationCalculations.TRtInterpolationMethod)Convert.ToByte(Int.GetAttribute("Method"));
            SmoothPoints = Convert.ToBoolean(Int.GetAttribute("SmoothPoints"));
            SmoothingRange = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Int.GetAttribute("SmoothingRange")));
            ElasticityFactor = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(Int.GetAttribute("ElasticityFactor")));
        }

        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            // The method is stored as an integer, limited to a byte by the cast.
            Ini.WriteInteger(Section, "Method", (int)(byte)InterpolationMethod);
            Ini.WriteBool(Section, "SmoothPoints", SmoothPoints);
            Ini.WriteString(Section, "SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange));
            Ini.WriteString(Section, "ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor));
        }

        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            // Each Read call uses the current value as its default, so a missing key leaves that
            // setting unchanged. The (byte) cast keeps only the low 8 bits: a stored value of 300
            // becomes 44.
            InterpolationMethod = (RtInterpolationCalculations.TRtInterpolationMethod)(byte)Ini.ReadInteger(Section, "Method", (int)(byte)InterpolationMethod);
            SmoothPoints = Ini.ReadBool(Section, "SmoothPoints", SmoothPoints);
            SmoothingRange = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "SmoothingRange", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(SmoothingRange)));
            ElasticityFactor = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "ElasticityFactor", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(ElasticityFactor)));
        }

        /// <summary>
        /// Hidden from the property browser because the extrema are computed results, not settings.
        /// The property has no setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public RtInterpolationCalculations.TRtDoublePoint[] Minima
        {
            get
            {
                RtInterpolationCalculations.TRtDoublePoint[] a;
                a = GetMinima();
                return a;
            }

        }

        [System.ComponentModel.Browsable(false)]
        public RtInterpolationCalculations.TRtDoublePoint[] Maxima
        {
            get
            {
                RtInterpolationCalculations.TRtDoublePoint[] a;
                a = GetMaxima();
                return a;
            }

        }

        /// <summary>
        /// The remaining four properties are the persisted settings. Their setters carry the undo
        /// and reset rules above.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public RtInterpolationCalculations.TRtInterpolationMethod InterpolationMethod
        {
            get
            {
                RtInterpolationCalculations.TRtInterpolationMethod a;
                a = GetInterpolationMethod();
                return a;
            }

            set
            {
                SetInterpolationMethod(value);
            }

        }

        [System.ComponentModel.Browsable(true)]
        public bool SmoothPoints
        {
            get
            {
                bool a;
                a = GetDoSmoothing();
                return a;
            }

            set
            {
                SetDoSmoothing(value);
            }

        }

        [System.ComponentModel.Browsable(true)]
        public double SmoothingRange
        {
            get
            {
                double a;
                a = GetSmoothM();
                return a;
            }

            set
            {
                SetSmoothM(value);
            }

        }

        [System.ComponentModel.Browsable(true)]
        public double ElasticityFactor
        {
            get
            {
                double a;
                a = GetElasticityFactor();
                return a;
            }

            set
            {
                SetElasticityFactor(value);
            }

        }

        static TRtInterpolation()
        {
            // Runs the type initializer of the RtInterpolation.Units.RtInterpolation class before
            // this type is first used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtInterpolation.Units.RtInterpolation).TypeHandle);
        }

    }

}
