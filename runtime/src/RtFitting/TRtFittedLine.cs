/*
 * Draws a curve fitted to a series' data by a TRtSimplexFit that the line owns and also installs
 * as its calculation object. The fit's settings (expression, iterations, order, coefficients,
 * covariance flag and callbacks) are exposed as properties, and most setters push an undo entry
 * before changing the fit. CalculateFunction passes the series' data and limits to the fit, runs
 * it outside design mode, and then samples GetY across the display range to set the Y extent.
 * Settings and coefficients are saved and loaded through a VCL filer, a binary stream, an XML node
 * and an INI section. The fit's statistics are registered with the expression parser as named
 * variables and an array.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using RtParseFkt.Units;
using RtFunctionSeries;
using RtGraph2D;
using RtFitting.Units;

namespace RtFitting
{
    public partial class TRtFittedLine: RtFunctionSeries.TRtFunctionSeries
    {
        /// <summary>
        /// Fit engine owned by this line. The constructor creates it and Dispose frees it. The
        /// constructor also stores it in FCalculation, so both fields refer to the same object.
        /// </summary>
        private TRtSimplexFit FFit;
        /// <summary>
        /// Guards Dispose so that freeing the fit and the base disposal happen at most once.
        /// </summary>
        private bool Disposed_;

        public partial class FittedLineFactory: RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory
        {
            /// <summary>
            /// Shared factory object. The static constructor below assigns it, and both Instance
            /// and the nested subclass's property return it.
            /// </summary>
            public static FittedLineFactory ml;

            /// <summary>
            /// Hides the inherited Instance, so access through this type returns the fitted-line
            /// factory.
            /// </summary>
            public static new FittedLineFactory Instance
            {
                get
                {
                    return ml;
                }
            }

            /// <summary>
            /// Records TRtFittedLine as the type this factory builds and sets FClassParent from
            /// FunctionSeriesFactory.kk.
            /// </summary>
            public FittedLineFactory()
            {
                FInstanceTypeHandle = typeof(TRtFittedLine).TypeHandle;
                FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactory.kk;
            }

            /// <summary>
            /// Creates the shared instance, then forces TRtFittedLine's static constructor to run,
            /// which in turn runs the RtFitting unit's class constructor.
            /// </summary>
            static FittedLineFactory()
            {
                ml = new TRtFittedLine.FittedLineFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtFittedLine).TypeHandle);
            }

            /// <summary>
            /// Builds a TRtFittedLine owned by AOwner. The return type is object to match the base
            /// override.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object result = new TRtFittedLine(AOwner);
                return result;
            }
        }

        /// <summary>
        /// Exposes the same shared factory through a static property named
        /// __nb235c1e93c71e7796b98d39c.
        /// </summary>
        public class __na27997587df60c3c3bf08d97 : FittedLineFactory
        {
            public static FittedLineFactory __nb235c1e93c71e7796b98d39c
            {
                get
                {
                    return ml;
                }
            }
        }

        /// <summary>
        /// Hides the inherited MetaClass with a type that adds nothing to FittedLineFactory.
        /// </summary>
        public new class MetaClass : FittedLineFactory
        {
        }


        /// <summary>
        /// Decides whether the filer writes the Coeffs property: only when Order is above zero.
        /// With Order 0, StoreCoefficients is never asked to write anything.
        /// </summary>
        private static bool HasCoefficients(TRtFittedLine Self)
        {
            bool result = Self.Order > 0;
            return result;
        }

        /// <summary>
        /// Records undo under the Coefficients property with the sFitCoeffs caption, the same entry
        /// SetCoefficients uses. It is pushed on every call, even when Value equals the current
        /// order.
        /// </summary>
        internal void SetOrder(int Value)
        {
            if (FUndoStack != null & true)
            {
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sFitCoeffs"), "Coefficients");
            }

            FFit.Order = Value;
        }

        internal int GetOrder()
        {
            int result;
            result = FFit.Order;
            return result;
        }

        /// <summary>
        /// This getter and the other statistic getters that follow forward to the fit. They back
        /// the read-only properties and are also handed to the parser as delegates in
        /// RegisterVariables.
        /// </summary>
        internal double GetAverageX()
        {
            double result;
            result = FFit.AverageX;
            return result;
        }

        internal double GetAverageY()
        {
            double result;
            result = FFit.AverageY;
            return result;
        }

        internal double GetVarianceX()
        {
            double result;
            result = FFit.VarianceX;
            return result;
        }

        internal double GetVarianceY()
        {
            double result;
            result = FFit.VarianceY;
            return result;
        }

        /// <summary>
        /// Returns the fit's Probability. It is registered with the parser as Probability under
        /// caption key sr2.
        /// </summary>
        internal double Getr2()
        {
            double result;
            result = FFit.Probability;
            return result;
        }

        internal double GetSumOfResiduals()
        {
            double result;
            result = FFit.SumOfResiduals;
            return result;
        }

        internal int GetIterations()
        {
            int result;
            result = FFit.Iterations;
            return result;
        }

        /// <summary>
        /// Unlike the order and coefficient setters, this one does nothing, and pushes no undo
        /// entry, when Value equals the current count.
        /// </summary>
        internal void SetIterations(int Value)
        {
            if (Iterations != Value)
            {
                if (FUndoStack != null & true)
                {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sFitIterations"), "Iterations");
                }

                FFit.Iterations = Value;
            }
        }

        internal string GetExpression()
        {
            string result;
            result = FFit.Expression;
            return result;
        }

        /// <summary>
        /// Acts only when __n5c13c701d68c16d38d30a747 returns nonzero for the new and current text.
        /// After storing the text, one of two things happens. If the fit reports that it works from
        /// an expression, FLastCount is reset to 0. Otherwise RtParseFkt.UpdateVariablesObjects
        /// runs over FObjectsToUpdate.
        /// </summary>
        internal void SetExpression(string Value)
        {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, Expression) != 0)
            {
                if (FUndoStack != null & true)
                {
                    FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sFitExpression"), "Expression");
                }

                FFit.Expression = Value;
                if (FFit.FromExpression())
                {
                    FLastCount = 0;
                }
                else
                {
                    RtParseFkt.Units.RtParseFkt.UpdateVariablesObjects(FObjectsToUpdate);
                }
            }
        }

        /// <summary>
        /// The fitting-function handler and both event handlers live on the fit object. These
        /// accessors only pass them through.
        /// </summary>
        internal TRtFittingFunctionHandler GetFittingFunction()
        {
            TRtFittingFunctionHandler result;
            result = FFit.get_FittingFunction();
            return result;
        }

        internal void SetFittingFunction(TRtFittingFunctionHandler Value)
        {
            FFit.set_FittingFunction(Value);
        }

        internal Borland.Vcl.TNotifyEvent GetOnIteration()
        {
            Borland.Vcl.TNotifyEvent result;
            result = FFit.get_OnIteration();
            return result;
        }

        internal void SetOnIteration(Borland.Vcl.TNotifyEvent Value)
        {
            FFit.set_OnIteration(Value);
        }

        internal TRtFittingCornerHandler GetOnNewCorner()
        {
            TRtFittingCornerHandler result;
            result = FFit.get_OnNewCorner();
            return result;
        }

        internal void SetOnNewCorner(TRtFittingCornerHandler Value)
        {
            FFit.set_OnNewCorner(Value);
        }

        /// <summary>
        /// Array getter for the parser's Coefficients array. Index goes straight into the fit's
        /// array, so it is zero-based, and an index outside 0..Length-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal double GetCoeff(int Index)
        {
            double result;
            result = FFit.Coefficients[Index];
            return result;
        }

        internal double[] GetCoefficients()
        {
            double[] result;
            result = FFit.Coefficients;
            return result;
        }

        /// <summary>
        /// Pushes an undo entry on every assignment, even when the same array is set again.
        /// </summary>
        internal void SetCoefficients(double[] Value)
        {
            if (FUndoStack != null & true)
            {
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sFitCoeffs"), "Coefficients");
            }

            FFit.Coefficients = Value;
        }

        internal bool GetDoCovariance()
        {
            bool result;
            result = FFit.DoCovariance;
            return result;
        }

        internal void SetDoCovariance(bool Value)
        {
            if (FUndoStack != null & true)
            {
                FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sFitDoCovariance"), "DoCovariance");
            }

            FFit.DoCovariance = Value;
        }

        /// <summary>
        /// Reads a filer list of floats. Each item grows vals by one element, the earlier values
        /// are copied across, and the new value goes in the last slot. Example: the list 1.5, 2.0,
        /// 0.3 ends with cnt 3 and vals [1.5, 2.0, 0.3]. An empty list leaves cnt 0 and vals null.
        /// </summary>
        internal void LoadCoefficients(Borland.Vcl.TReader Reader)
        {
            Reader.ReadListBegin();
            int cnt = 0;
            double[] vals = default(double[]);
            var _StartVar1 = Reader;
            try
            {

                while (!(_StartVar1.EndOfList() == true))
                {
                    cnt++;
                    double[] _l1;
                    {
                        double[] _s1 = vals;
                        int _s2 = cnt;
                        if (cnt<0)
                        {
                            _s2 = 0;
                        }
                        double[] _l2 = new double[_s2];

                        double[] _s3 = _l2;
                        if (cnt> 0 && _s1!=null)
                        {
                            int _s4 = _s1.Length;
                            if (_s4>cnt)
                            {
                                _s4 = cnt;
                            }
                            if (_s4> 0)
                            {
                                System.Array.Copy(_s1,_s3,_s4);
                            }
                        }
                        _l1= _l2;
                    }
                    vals = _l1;
                    vals[cnt-1] = _StartVar1.ReadFloat();
                }
            }
            finally
            {
            }
            // Assigns the fit directly, so loading does not push the undo entry that the
            // Coefficients property would.
            FFit.Coefficients = vals;
            _StartVar1.ReadListEnd();
            // Order can only grow here. A list shorter than the current Order leaves Order
            // unchanged; a longer one raises it through the property, which also pushes undo.
            if (cnt>Order)
            {
                Order = cnt;
            }
        }

        /// <summary>
        /// Writes exactly Order values from index 0, whatever the array's length, so the fit must
        /// hold at least Order coefficients. Example: Order 3 writes indexes 0, 1 and 2.
        /// </summary>
        internal void StoreCoefficients(Borland.Vcl.TWriter Writer)
        {
            Writer.WriteListBegin();
            int f = 0;
            int t = Order - 1;
            int i = f;
            if (t>=i)
            {
                t++;
                do
                {
                    Writer.WriteFloat(FFit.Coefficients[i]);
                    i++;
                }
                while (i!=t);

            }
            Writer.WriteListEnd();
        }

        /// <summary>
        /// The caption is the fit's expression text itself.
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        protected internal override string GetFormula()
        {
            string result;
            result = FFit.Expression;
            return result;
        }

        /// <summary>
        /// Does nothing until the series has at least FMinCount points. The fit gets data, weights,
        /// the calculation range and its sender first. Outside design mode the fit is then run, and
        /// the curve is sampled afterwards so the Y extent reflects the new result.
        /// </summary>
        protected internal override void CalculateFunction()
        {
            double Stepsize = default(double);
            double yMin = default(double);
            double yMax = default(double);
            double x = default(double);
            double y = default(double);
            if (FCount >= FMinCount)
            {
                SetLimits();
                FCalculation.OutliersVisible = OutliersVisible;
                FCalculation.XData = XData;
                FCalculation.YData = YData;
                FCalculation.Weight = FWeight;
                FCalculation.Start = FCalcStart;
                FCalculation.Stop = FCalcStop;
                FFit.FSender = this;
                // At design time the fit is not run. GetY then supplies a placeholder wave instead
                // of fitted values.
                if (!((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.CsDesigning)==Borland.Vcl.TComponentState.CsDesigning))
                {
                    // Raises ArithmeticException with the sNoFittingFktDefined text when the fit
                    // works from an expression and Expression is empty.
                    if (FFit.FromExpression() == true && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Expression, "") == 0)
                    {
                        throw new System.ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sNoFittingFktDefined"));
                    }

                    FCalculation.mXValueTransformation = get_XValueTransformation();
                    FCalculation.mYValueTransformation = get_YValueTransformation();
                    FCalculation.Calculate();
                }

                // Samples once per horizontal pixel: Stepsize is the display span divided by
                // XAxis.Width. Example: display 0..100 on a 200-pixel axis gives step 0.5 and x =
                // 0, 0.5, …, 100. If Width is 0, the step is not finite and at most FDisplayStart
                // is sampled.
                Stepsize = (FDisplayStop-FDisplayStart)/ XAxis.Width;
                x = FDisplayStart;
                yMin = Borland.Vcl.Units.Math.MaxDouble;
                yMax = -Borland.Vcl.Units.Math.MaxDouble;
                while (x<=FDisplayStop)
                {
                    y = GetY(x);
                    if (y<yMin)
                    {
                        yMin = y;
                    }

                    if (y>yMax)
                    {
                        yMax = y;
                    }

                    x = x+Stepsize;
                }

                // When other series exist and Y clipping is on, the extent is left inverted (start
                // MaxDouble, stop -MaxDouble) instead of using the sampled minimum and maximum.
                // The same inverted pair results when no point was sampled.
                if (!(AnyOtherSeries()==true && FClipYValues==true))
                {
                    FYStart = yMin;
                    FYStop = yMax;
                }
                else
                {
                    FYStart = Borland.Vcl.Units.Math.MaxDouble;
                    FYStop = -Borland.Vcl.Units.Math.MaxDouble;
                }

                // The calculated callback runs only after the Y extent has been set.
                if (mCalculated!=null)
                {
                    mCalculated.Invoke(this);
                }
            }
        }

        /// <summary>
        /// Adds a binary Coeffs property read by LoadCoefficients and written by StoreCoefficients.
        /// Whether it is written is decided once, here, from the current Order.
        /// </summary>
        protected internal override void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            base.DefineProperties(Filer);
            {
                Filer.DefineProperty("Coeffs",new Borland.Vcl.TReaderProc(LoadCoefficients),new Borland.Vcl.TWriterProc(StoreCoefficients),TRtFittedLine.HasCoefficients(this));
            }
        }

        /// <summary>
        /// Adds a Fit child holding the covariance, iteration and expression attributes. Inside it
        /// goes a Coefficients child with a Count attribute and one Item per coefficient, in index
        /// order. Here Count is the array length, with null as 0, not Order. Example: [1, 2] gives
        /// Count 2 and two Items.
        /// </summary>
        protected internal override void WriteToInner(Borland.Vcl.IXMLNode Node)
        {
            base.WriteToInner(Node);
            int i = default(int);
            int t = default(int);
            int Cnt = default(int);
            Borland.Vcl.IXMLNode Item = default(Borland.Vcl.IXMLNode);
            Borland.Vcl.IXMLNode FitNode = Node.AddChild("Fit", -1);
            FitNode.SetAttribute("DoCovariance", Borland.Vcl.OleVariantHelper.op_Implicit(DoCovariance));
            FitNode.SetAttribute("Iterations", Borland.Vcl.OleVariantHelper.op_Implicit(Iterations));
            FitNode.SetAttribute("Expression", Borland.Vcl.OleVariantHelper.op_Implicit(Expression));
            FitNode = FitNode.AddChild("Coefficients", -1);
            double[] h1 = FFit.Coefficients;
            int h2;
            if (h1==null)
            {
                h2 = 0;
            }
            else
            {
                h2 = h1.Length;
            }

            Cnt = h2;
            FitNode.SetAttribute("Count", Borland.Vcl.OleVariantHelper.op_Implicit(Cnt));
            if (Cnt> 0)
            {
                int _s1 = 0;
                i = Cnt - 1;
                t = _s1;
                if (i>=t)
                {
                    i+= 1;
                    do
                    {
                        Item = FitNode.AddChild("Item", -1);
                        Item.SetText(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FFit.Coefficients[t]));
                        t+= 1;
                    }
                    while (t!=i);

                }

            }
        }

        /// <summary>
        /// The fit starts with 300 iterations. It is also installed as FCalculation, so the
        /// inherited calculation settings reach this same fit.
        /// </summary>
        public TRtFittedLine(System.ComponentModel.Component AOwner):base(AOwner)
        {
            FFit = new TRtSimplexFit();
            FFit.Iterations = 300;
            FCalculation = FFit;
        }

        /// <summary>
        /// Frees the fit before the base disposal. Later calls do nothing because Disposed_ is
        /// already true.
        /// </summary>
        public override void Dispose()
        {
            if (Disposed_==false)
            {
                FFit.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        public bool FromExpression()
        {
            bool result;
            result = FFit.FromExpression();
            return result;
        }

        /// <summary>
        /// At design time this returns a placeholder: (sin(x + n) + 1) × half the Y axis span +
        /// YAxis.Start, where n is FGraph.FRelatedSeries.Count. The result stays between the axis
        /// Start and Stop. Example: axis 0..10, n 0, x 0 gives (0 + 1) × 5 + 0 = 5.
        /// </summary>
        public override double GetY(double AtX)
        {
            double result;
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.CsDesigning)==Borland.Vcl.TComponentState.CsDesigning)
            {
                double h2 = (YAxis.Stop-YAxis.Start)*0.5;
                result = (Borland.Delphi.Units.System.Sin(AtX+FGraph.FRelatedSeries.Count)+1.0)*h2+YAxis.Start;
            }
            else
            {
                result = FFit.GetY(AtX);
            }

            return result;
        }

        /// <summary>
        /// After the base registrations, adds six scalar getters and one indexed coefficient getter
        /// to the global parser lists, each bound to this instance.
        /// </summary>
        public override void RegisterVariables()
        {
            base.RegisterVariables();
            RtParseFkt.Units.RtParseFkt.AddVariableToList("AverageX", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sAverageX"), this, new RtParseFkt.TRtDoubleGetter(GetAverageX), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("AverageY", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sAverageY"), this, new RtParseFkt.TRtDoubleGetter(GetAverageY), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("VarianceX", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sVarianceX"), this, new RtParseFkt.TRtDoubleGetter(GetVarianceX), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("VarianceY", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sVarianceY"), this, new RtParseFkt.TRtDoubleGetter(GetVarianceY), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("Probability", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sr2"), this, new RtParseFkt.TRtDoubleGetter(Getr2), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddVariableToList("SumOfResiduals", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sSumOfResiduals"), this, new RtParseFkt.TRtDoubleGetter(GetSumOfResiduals), ref RtParseFkt.Units.RtParseFkt.GlobalVariableList);
            RtParseFkt.Units.RtParseFkt.AddArrayToList("Coefficients", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sCoefficient"), this, new RtParseFkt.TRtArrayValGetter(GetCoeff), ref RtParseFkt.Units.RtParseFkt.GlobalArrayList);
        }

        /// <summary>
        /// Binary layout after the base data: a 1-byte covariance flag, a 4-byte iteration count, a
        /// 4-byte coefficient count (array length, null as 0), 8 bytes per coefficient, the
        /// expression string, and one false byte. ReadFrom(TStream) must read the same fields in
        /// the same order and sizes. Example: two coefficients add 4 + 16 bytes.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TStream Stream)
        {
            bool b = default(bool);
            int i = default(int);
            int t = default(int);
            int Cnt = default(int);
            base.WriteTo(Stream);
            Stream.Write(FFit.DoCovariance, 1);
            Stream.Write(FFit.Iterations, 4);
            double[] h1 = FFit.Coefficients;
            int h2;
            if (h1==null)
            {
                h2 = 0;
            }
            else
            {
                h2 = h1.Length;
            }

            Cnt = h2;
            Stream.Write(Cnt, 4);
            int _s1 = 0;
            i = Cnt - 1;
            t = _s1;
            if (i>=t)
            {
                i+= 1;
                do
                {
                    Stream.Write(Coefficients[t], 8);
                    t+= 1;
                }
                while (t!=i);

            }
            RtIO.Units.RtIO.StringToStream(Stream, Expression);
            // The trailing byte is always written as false. ReadFrom reads it into b and does not
            // use it.
            b = false;
            Stream.Write(b, 1);
        }

        /// <summary>
        /// Reads fields in WriteTo's order. DoCovariance and Iterations go through their property
        /// setters, so undo entries may be pushed while loading. The coefficient array is newly
        /// allocated at the stored count, nothing is copied into it, and a negative count gives an
        /// empty array and no reads.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TStream Stream)
        {
            int h1 = default(int);
            int t = default(int);
            bool b = default(bool);
            int i = default(int);
            double[] _l1 = default(double[]);
            double dd = default(double);
            double[] tmp = default(double[]);
            base.ReadFrom(Stream);
            Stream.Read(ref b, 1);
            DoCovariance = b;
            Stream.Read(ref i, 4);
            Iterations = i;
            Stream.Read(ref i, 4);
            _l1 = (tmp=default(double[]));
            double[] _s1 = tmp;
            int _s2 = i;
            if (i<0)
            {
                _s2 = 0;
            }
            double[] _l2 = new double[_s2];

            double[] _s3 = _l2;
            if (i> 0 && _s1!=null)
            {
                int _s4 = _s1.Length;
                if (_s4>i)
                {
                    _s4 = i;
                }
                if (_s4> 0)
                {
                    System.Array.Copy(_s1,_s3,_s4);
                }
            }
            _l1= _l2;
            tmp = _l1;
            int _s5 = 0;
            h1 = i - 1;
            t = _s5;
            if (h1>=t)
            {
                h1+= 1;
                do
                {
                    Stream.Read(ref dd, 8);
                    tmp[t] = dd;
                    t+= 1;
                }
                while (t!=h1);

            }
            // Coefficients is assigned before Expression, so the expression setter's reset or
            // variable update runs after the coefficients are already in place.
            Coefficients = tmp;
            Expression = RtIO.Units.RtIO.StringFromStream(Stream);
            Stream.Read(ref b, 1);
        }

        /// <summary>
        /// Mirrors WriteToInner. Attributes set through properties, so the same setter rules apply.
        /// Coefficient nodes are taken by position 0..Count-1 and each text is parsed with
        /// DoubleFromStr, so Count must not exceed the number of child nodes.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.IXMLNode Node)
        {
            int h1 = default(int);
            int t = default(int);
            int Cnt = default(int);
            double[] _l1 = default(double[]);
            double[] tmp = default(double[]);
            base.ReadFrom(Node);
            Borland.Vcl.IXMLNode FitNode = Node.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("Fit"));
            DoCovariance = Borland.Vcl.OleVariantHelper.op_Implicit(FitNode.GetAttribute("DoCovariance"));
            Iterations = Borland.Vcl.OleVariantHelper.op_Implicit(FitNode.GetAttribute("Iterations"));
            Expression = Borland.Vcl.OleVariantHelper.op_Implicit(FitNode.GetAttribute("Expression"));
            FitNode = FitNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("Coefficients"));
            Cnt = Borland.Vcl.OleVariantHelper.op_Implicit(FitNode.GetAttribute("Count"));
            _l1 = (tmp=default(double[]));
            double[] _s1 = tmp;
            int _s2 = Cnt;
            if (Cnt<0)
            {
                _s2 = 0;
            }
            double[] _l2 = new double[_s2];

            double[] _s3 = _l2;
            if (Cnt> 0 && _s1!=null)
            {
                int _s4 = _s1.Length;
                if (_s4>Cnt)
                {
                    _s4 = Cnt;
                }
                if (_s4> 0)
                {
                    System.Array.Copy(_s1,_s3,_s4);
                }
            }
            _l1= _l2;
            tmp = _l1;
            h1 = Cnt - 1;
            t = 0;
            if (h1>=t)
            {
                h1+= 1;
                do
                {
                    tmp[t] = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(FitNode.GetChildNodes().GetNode(t).GetText());
                    t+= 1;
                }
                while (t!=h1);

            }
            Coefficients = tmp;
        }

        /// <summary>
        /// Stores Order and the first Order coefficients as one string of DoubleToStr texts
        /// separated by single spaces. Example: Order 3 with 1, 2.5, -4 joins three texts. When
        /// Order is 0 or less, the text is None.
        /// </summary>
        public override void WriteTo(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            string Coeffs = default(string);
            base.WriteTo(Ini, Section);
            Ini.WriteBool(Section, "DoCovariance", DoCovariance);
            Ini.WriteInteger(Section, "Iterations", Iterations);
            Ini.WriteString(Section, "Expression", Expression);
            Ini.WriteInteger(Section, "Order", Order);
            int t;
            if (Order> 0)
            {
                Coeffs = RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FFit.Coefficients[0]);
                int _s1 = 1;
                t = Order - 1;
                int i = _s1;
                if (t>=i)
                {
                    t+= 1;
                    do
                    {
                        Coeffs = Coeffs + " "+RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FFit.Coefficients[i]);
                        i+= 1;
                    }
                    while (i!=t);

                }
            }
            else
            {
                Coeffs = "None";
            }
            Ini.WriteString(Section, "Coefficients", Coeffs);
        }

        /// <summary>
        /// Current property values serve as defaults for the first three keys. The array is
        /// allocated at the stored Order (negative as 0), and Order itself is not assigned here.
        /// Unless the text equals None, ExtractOneDouble is called Ord times with cs passed by
        /// reference. With None the array stays all zeros.
        /// </summary>
        public override void ReadFrom(Borland.Vcl.TCustomIniFile Ini, string Section)
        {
            int h1 = default(int);
            int t = default(int);
            base.ReadFrom(Ini, Section);
            DoCovariance = Ini.ReadBool(Section, "DoCovariance", DoCovariance);
            Iterations = Ini.ReadInteger(Section, "Iterations", Iterations);
            Expression = Ini.ReadString(Section, "Expression", Expression);
            int Ord = Ini.ReadInteger(Section, "Order", 0);
            double[] _l1 = default(double[]);
            {
                double[] _s1 = default(double[]);
                int _s2 = Ord;
                if (Ord<0)
                {
                    _s2 = 0;
                }
                double[] _l2 = new double[_s2];

                double[] _s3 = _l2;
                if (Ord> 0 && _s1!=null)
                {
                    int _s4 = _s1.Length;
                    if (_s4>Ord)
                    {
                        _s4 = Ord;
                    }
                    if (_s4> 0)
                    {
                        System.Array.Copy(_s1,_s3,_s4);
                    }
                }
                _l1= _l2;
            }
            double[] vals = _l1;
            string cs = Ini.ReadString(Section, "Coefficients", "None");
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(cs, "None") != 0)
            {
                int _s5 = 0;
                h1 = Ord - 1;
                t = _s5;
                if (h1>=t)
                {
                    h1+= 1;
                    do
                    {
                        vals[t] = RtStringFunctions.Units.RtStringFunctions.ExtractOneDouble(ref cs);
                        t+= 1;
                    }
                    while (t!=h1);

                }
            }
            Coefficients = vals;
        }

        /// <summary>
        /// This and the following statistic properties are read-only, hidden from the property
        /// browser, and read the fit's values on each access.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double AverageX
        {
            get
            {
                double _r1;
                {
                    _r1 = GetAverageX();
                }
                double result = (double)_r1;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double AverageY
        {
            get
            {
                double _r1;
                {
                    _r1 = GetAverageY();
                }
                double result = (double)_r1;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double VarianceX
        {
            get
            {
                double _r1;
                {
                    _r1 = GetVarianceX();
                }
                double result = (double)_r1;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double VarianceY
        {
            get
            {
                double _r1;
                {
                    _r1 = GetVarianceY();
                }
                double result = (double)_r1;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double Probability
        {
            get
            {
                double _r1;
                {
                    _r1 = Getr2();
                }
                double result = (double)_r1;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double SumOfResiduals
        {
            get
            {
                double _r1;
                {
                    _r1 = GetSumOfResiduals();
                }
                double result = (double)_r1;
                return result;
            }
        }

        /// <summary>
        /// Hidden from the browser. The setter goes through SetOrder, so every assignment records
        /// undo under Coefficients.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Order
        {
            get
            {
                int _r1;
                {
                    _r1 = GetOrder();
                }
                int result = _r1;
                return result;
            }
            set
            {
                {
                    SetOrder(value);
                }
            }
        }

        /// <summary>
        /// The setter goes through SetIterations, which ignores an unchanged value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int Iterations
        {
            get
            {
                int _r1;
                {
                    _r1 = GetIterations();
                }
                int result = _r1;
                return result;
            }
            set
            {
                {
                    SetIterations(value);
                }
            }
        }

        /// <summary>
        /// The setter goes through SetExpression, which compares the text and may reset FLastCount
        /// or update parser variables.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Expression
        {
            get
            {
                string _r1;
                {
                    _r1 = GetExpression();
                }
                string result = _r1;
                return result;
            }
            set
            {
                {
                    SetExpression(value);
                }
            }
        }

        /// <summary>
        /// Has no Browsable attribute. The setter records undo on every assignment, including
        /// assignments made while loading from a stream, XML or INI.
        /// </summary>
        public double[] Coefficients
        {
            get
            {
                double[] _r1;
                {
                    _r1 = GetCoefficients();
                }
                double[] result = _r1;
                return result;
            }
            set
            {
                {
                    SetCoefficients(value);
                }
            }
        }

        public bool stored_Coefficients()
        {
            bool result = false;
            return result;
        }

        [System.ComponentModel.Browsable(true)]
        public bool DoCovariance
        {
            get
            {
                bool _r1;
                {
                    _r1 = GetDoCovariance();
                }
                bool result = _r1;
                return result;
            }
            set
            {
                {
                    SetDoCovariance(value);
                }
            }
        }

        /// <summary>
        /// Synchronized on this instance. The event accessors below route through this getter and
        /// the setter below it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRtFittingFunctionHandler get_FittingFunction()
        {
            TRtFittingFunctionHandler result = GetFittingFunction();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_FittingFunction(TRtFittingFunctionHandler Value)
        {
            SetFittingFunction(Value);
        }

        /// <summary>
        /// Holds a single handler: adding one replaces the previous handler instead of combining
        /// with it.
        /// </summary>
        public event TRtFittingFunctionHandler FittingFunction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_FittingFunction(value);
            }
            // Clears the handler only when value is the one currently set. Removing any other
            // handler leaves it in place.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_FittingFunction() == (object)value)
                {
                    set_FittingFunction(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnIteration()
        {
            TNotifyEvent result = GetOnIteration();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnIteration(TNotifyEvent Value)
        {
            SetOnIteration(Value);
        }

        /// <summary>
        /// Holds a single handler: adding one replaces the previous handler, and removal clears it
        /// only when value is the handler currently set.
        /// </summary>
        public event TNotifyEvent OnIteration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnIteration(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnIteration() == (object)value)
                {
                    set_OnIteration(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRtFittingCornerHandler get_OnNewCorner()
        {
            TRtFittingCornerHandler result = GetOnNewCorner();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnNewCorner(TRtFittingCornerHandler Value)
        {
            SetOnNewCorner(Value);
        }

        /// <summary>
        /// Holds a single handler: adding one replaces the previous handler, and removal clears it
        /// only when value is the handler currently set.
        /// </summary>
        public event TRtFittingCornerHandler OnNewCorner
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnNewCorner(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnNewCorner() == (object)value)
                {
                    set_OnNewCorner(null);
                }
            }
        }

        /// <summary>
        /// Passes the stop request to the fit.
        /// </summary>
        public void StopIterations()
        {
            FFit.StopIterations();
        }

        /// <summary>
        /// Forces the RtFitting unit's class constructor to run before this type is used.
        /// </summary>
        static TRtFittedLine()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFitting.Units.RtFitting).TypeHandle);
        }
    }

}
