/*
 * Fits a polynomial of adjustable order to a series' data and exposes its statistics and
 * coefficients. A TRtPolynomialCalculation in FPoly, shared with the base class as FCalculation,
 * does the fitting. This class keeps Order, the minimum value count FMinCount and the coefficient
 * array in step. GetY evaluates the polynomial from the current coefficients, and GetFormula
 * builds the shown equation from Order. Order is the only setting saved through stream, XML and
 * INI, and a nested factory builds instances.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace RtPolynomial
{
    [Borland.Delphi.TUnitName("RtPolynomial")]
    public class TRtPolynomial : RtFunctionSeries.TRtFunctionSeries
    {
        /// <summary>
        /// The fit engine; the constructor also stores it in FCalculation, and Dispose frees it.
        /// </summary>
        private TRtPolynomialCalculation FPoly;
        private bool Disposed_;

        /// <summary>
        /// A real change pushes an undo entry first, zeroes FLastCount and sets FMinCount to Order
        /// + 1, the number of coefficients an order-N polynomial has: order 2 needs 3 values and
        /// order 5 needs 6.
        /// </summary>
        internal void SetOrder(int Value)
        {
            if (FPoly.Order != Value)
            {
                if (FUndoStack != null)
                {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sPolynOrder"), "Order");
                }
                FPoly.Order = Value;
                FLastCount = 0;
                FMinCount = FPoly.Order + 1;
            }
        }

        internal int GetOrder()
        {
            int result = FPoly.Order;
            return result;
        }

        internal double GetAverageX()
        {
            double result = FPoly.AverageX;
            return result;
        }

        internal double GetAverageY()
        {
            double result = FPoly.AverageY;
            return result;
        }

        internal double GetVarianceX()
        {
            double result = FPoly.VarianceX;
            return result;
        }

        internal double GetVarianceY()
        {
            double result = FPoly.VarianceY;
            return result;
        }

        internal double Getr2()
        {
            double result = FPoly.Probability;
            return result;
        }

        internal double GetQRel()
        {
            double result = FPoly.QRel;
            return result;
        }

        internal double GetSumOfResiduals()
        {
            double result = FPoly.SumOfResiduals;
            return result;
        }

        /// <summary>
        /// An Index above Order raises ERangeError with a localized message; otherwise Index is
        /// used directly as the position in FPoly.Coeffs.
        /// </summary>
        internal double GetCoeff(int Index)
        {
            if (Index > FPoly.Order)
            {
                throw new Borland.Delphi.ERangeError(Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sIdxPoly"));
            }
            double result = FPoly.Coeffs[Index];
            return result;
        }

        /// <summary>
        /// Shows at most five explicit terms. Orders below 6 list every power up to Order, while
        /// higher orders list powers 2..4 and then "+...+" with the Order term. Each power is
        /// written as a lowercased letter from IndexToAlphabet, then X and the exponent between \+
        /// markers. Orders 0 and 1 leave plain "Y=a+bX".
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        protected internal override string GetFormula()
        {
            int index, count;
            string result = "Y=a+bX";
            index = 2;
            if (FPoly.Order < 6)
            {
                count = FPoly.Order;
            }
            else
            {
                count = 4;
            }
            // The if guards the do-while, whose body runs at least once; without it an Order below
            // 2 would never reach the exit value count + 1.
            if (index <= count)
                do
                {
                    result = result + "+" + Borland.Vcl.Units.SysUtils.LowerCase(RtStringFunctions.Units.RtStringFunctions.IndexToAlphabet(index + 1)) + "X\\+" + Borland.Vcl.Units.SysUtils.IntToStr(index) + "\\+";
                    index = index + 1;
                } while (index != count + 1);
            if (FPoly.Order > 5)
            {
                result = result + "+...+" + Borland.Vcl.Units.SysUtils.LowerCase(RtStringFunctions.Units.RtStringFunctions.IndexToAlphabet(FPoly.Order)) + "X\\+" + Borland.Vcl.Units.SysUtils.IntToStr(FPoly.Order) + "\\+";
            }
            return result;
        }

        /// <summary>
        /// Writes a Polynomial child with an Order attribute after the base content, under the name
        /// that ReadFrom(IXMLNode) looks up.
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            Borland.Vcl.IXMLNode NewNode = Node.AddChild("Polynomial", -1);
            NewNode.SetAttribute("Order", Order);
        }

        /// <summary>
        /// The starting order 2 is set directly on FPoly, bypassing SetOrder and its undo entry, so
        /// FMinCount is set to 3 by hand to match.
        /// </summary>
        public TRtPolynomial(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FPoly = new TRtPolynomialCalculation();
            FCalculation = (FPoly);
            FPoly.Order = 2;
            FMinCount = 3;
            // Resizes Coeffs to three entries, copying up to three existing values and leaving the
            // rest 0; for example, an array of 5 keeps its first 3, and a null one becomes
            // {0,0,0}.
            double[] I1;
            double[] tempcounter1 = FPoly.Coeffs;
            double[] TempCounter2 = new double[3];
            I1 = TempCounter2;
            if (tempcounter1 != null)
            {
                int I2;
                if ((I2 = tempcounter1.Length) > 3)
                {
                    I2 = 3;
                }
                if (I2 > 0)
                {
                    System.Array.Copy(tempcounter1, I1, I2);
                }
            }
            FPoly.Coeffs = I1;
        }

        /// <summary>
        /// The Disposed_ guard keeps a second call from freeing FPoly again.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FPoly.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Evaluates the polynomial from FPoly.Coeffs at AtX as given; unlike the linear
        /// regression, no log-axis transform is applied here.
        /// </summary>
        public override double GetY(double AtX)
        {
            double result = RtMath.Units.RtMath.Polynom(AtX, FPoly.Coeffs);
            return result;
        }

        /// <summary>
        /// Registers the scalar statistics by name with localized captions, plus Coefficients as an
        /// array whose getter is GetCoeff, so parser access past Order goes through its range
        /// check.
        /// </summary>
        public override void RegisterVariables()
        {
            base.RegisterVariables();
            RtParseFkt.Units.RtParseFkt.AddVariableToList("AverageX", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAverageX"), this, new RtParseFkt.TRtDoubleGetter(GetAverageX), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("AverageY", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAverageY"), this, new RtParseFkt.TRtDoubleGetter(GetAverageY), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("VarianceX", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVarianceX"), this, new RtParseFkt.TRtDoubleGetter(GetVarianceX), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("VarianceY", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVarianceY"), this, new RtParseFkt.TRtDoubleGetter(GetVarianceY), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("Probability", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sr2"), this, new RtParseFkt.TRtDoubleGetter(Getr2), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("QRel", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sQRel"), this, new RtParseFkt.TRtDoubleGetter(GetQRel), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("SumOfResiduals", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSumOfResiduals"), this, new RtParseFkt.TRtDoubleGetter(GetSumOfResiduals), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Coefficients", Borland.Delphi.Units.System.__GetResStr(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sCoefficient"), this, new RtParseFkt.TRtArrayValGetter(GetCoeff), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
        }

        /// <summary>
        /// Binary layout after the base data: a 4-byte Order, then a 1-byte false that ReadFrom
        /// reads and discards.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            base.WriteTo(Stream);
            int I1 = Order;
            Stream.Write(I1, 4);
            bool b = false;
            Stream.Write(b, 1);
        }

        /// <summary>
        /// Order is assigned through the property setter, so FMinCount is updated and an undo entry
        /// is pushed when the order changes and an undo stack exists.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            base.ReadFrom(Stream);
            int i1 = default(int);
            Stream.Read(ref i1, 4);
            Order = i1;
            bool b = default(bool);
            Stream.Read(ref b, 1);
        }

        /// <summary>
        /// Reads the Polynomial child written by WriteToInner and assigns Order through its setter.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode tmp2 = Node.GetChildNodes().GetNode((object)"Polynomial");
            Order = System.Convert.ToInt32(tmp2.GetAttribute("Order"));
        }

        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.WriteTo(Ini, Section);
            Ini.WriteInteger(Section, "Order", Order);
        }

        /// <summary>
        /// A missing Order key keeps the current order.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            base.ReadFrom(Ini, Section);
            Order = Ini.ReadInteger(Section, "Order", Order);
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
        public double QRel
        {
            get
            {
                double result = GetQRel();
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
        /// Coefficients indexer; the range check comes from GetCoeff.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Coefficients")]
        [System.ComponentModel.Browsable(false)]
        public double this[int Index]
        {
            get
            {
                double result = GetCoeff(Index);
                return result;
            }
        }

        /// <summary>
        /// Order is the one browsable, saved setting, and its setter keeps FMinCount in step.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int Order
        {
            get
            {
                int result = GetOrder();
                return result;
            }
            set
            {
                SetOrder(value);
            }
        }

        /// <summary>
        /// Forces the RtPolynomial unit's class constructor to run before this type is used.
        /// </summary>
        static TRtPolynomial()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtPolynomial.Units.RtPolynomial).TypeHandle);
        }

        /// <summary>
        /// Records TRtPolynomial's type handle, with the base function-series factory as its
        /// parent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class PolynomialFactory : RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory
        {
            public PolynomialFactory()
            {
                FInstanceTypeHandle = typeof(TRtPolynomial).TypeHandle;
                FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory.Instance;
            }

            private static PolynomialFactory instance;

            public static new PolynomialFactory Instance
            {
                get
                {
                    return instance;
                }
            }

            /// <summary>
            /// Builds the single Instance, then runs TRtPolynomial's static constructor.
            /// </summary>
            static PolynomialFactory()
            {
                instance = new TRtPolynomial.PolynomialFactory();

                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtPolynomial).TypeHandle);
            }
            /// <summary>
            /// Each call returns a new polynomial series for AOwner, starting at order 2.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object result = new TRtPolynomial(AOwner);
                return result;
            }
        }

        /// <summary>
        /// Exposes the factory Instance through a static property of its own.
        /// </summary>
        public class __nee10658d10c5b1a7a9e5524a : PolynomialFactory
        {
            public static PolynomialFactory __nb235c1e93c71e7796b98d39c
            {
                get
                {
                    return Instance;
                }
            }
        }
    }
}
