/*
 * Plots the first derivative of an interpolated series. TRtDifferential keeps all of
 * TRtInterpolation's setup and sends its per-point value, its minima and maxima, and its formula
 * caption to the slope members of the shared FInterpolation object. A nested factory is built once
 * in its static constructor and creates instances for an owner. When the series is attached to a
 * graph, it takes the graph's primary X axis. It then looks for another vertical axis that is not
 * a slave, so the slope gets its own scale; at design time it can create that axis after asking.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using RtLocalize.Units;
using RtIO.Units;
using RtParseFkt.Units;
using RtInterpolation;

namespace RtDifferential
{
    public partial class TRtDifferential: RtInterpolation.TRtInterpolation
    {

        public partial class DifferentialFactory: RtInterpolation.TRtInterpolation.InterpolationFactory
        {
            /// <summary>
            /// Shared factory object. The static constructor below assigns it, and both Instance
            /// and the nested subclass's property return it.
            /// </summary>
            public static DifferentialFactory mq;

            /// <summary>
            /// Hides the inherited Instance, so access through this type returns the differential
            /// factory.
            /// </summary>
            public static new DifferentialFactory Instance
            {
                get
                {
                    return mq;
                }
            }

            /// <summary>
            /// Records TRtDifferential as the type this factory builds and sets FClassParent from
            /// InterpolationFactory.mh.
            /// </summary>
            public DifferentialFactory()
            {
                FInstanceTypeHandle = typeof(TRtDifferential).TypeHandle;
                FClassParent = RtInterpolation.TRtInterpolation.InterpolationFactory.mh;
            }

            /// <summary>
            /// Creates the shared instance, then forces TRtDifferential's static constructor to
            /// run, which in turn runs the RtDifferential unit's class constructor before any
            /// instance exists.
            /// </summary>
            static DifferentialFactory()
            {
                mq = new TRtDifferential.DifferentialFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtDifferential).TypeHandle);
            }

            /// <summary>
            /// Builds a TRtDifferential owned by AOwner. The return type is object to match the
            /// base override.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object result = new TRtDifferential(AOwner);
                return result;
            }
        }

        /// <summary>
        /// Exposes the same shared factory through a static property named
        /// __nb235c1e93c71e7796b98d39c.
        /// </summary>
        public class __n89b0c6954e9ab3a44ad2287d : DifferentialFactory
        {
            public static DifferentialFactory __nb235c1e93c71e7796b98d39c
            {
                get
                {
                    return mq;
                }
            }
        }


        /// <summary>
        /// The caption text depends on the interpolation method. Each of the three listed methods
        /// has its own key. For any other method no case matches and the result stays null.
        /// </summary>
        [return: RtRichLabel.TRtRichCaption]
        protected internal override string GetFormula()
        {
            string result = default(string);
            switch (FInterpolation.InterpolationMethod)
            {
                case RtInterpolationCalculations.TRtInterpolationMethod.Akima:
                {
                    result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sAkimaDiff");
                    break;
                }

                case RtInterpolationCalculations.TRtInterpolationMethod.CubicSpline:
                {
                    result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sNormalSplineDiff");
                    break;
                }

                case RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline:
                {
                    result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sApproxSplineDiff");
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the minima of the derivative held by FInterpolation, not those of the
        /// interpolated curve.
        /// </summary>
        protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMinima()
        {
            RtInterpolationCalculations.TRtDoublePoint[] result;
            result = FInterpolation.DifferentialMinima;
            return result;
        }

        /// <summary>
        /// Returns the maxima of the derivative held by FInterpolation, not those of the
        /// interpolated curve.
        /// </summary>
        protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMaxima()
        {
            RtInterpolationCalculations.TRtDoublePoint[] result;
            result = FInterpolation.DifferentialMaxima;
            return result;
        }

        /// <summary>
        /// Each value is the interpolation's slope at AtX, so the drawn curve is the first
        /// derivative.
        /// </summary>
        public override double GetY(double AtX)
        {
            double result;
            result = FInterpolation.Slope(AtX);
            return result;
        }

        /// <summary>
        /// X always follows the graph's primary X axis. Y is the first child control, in control
        /// order, that is a TRtAxis, is not horizontal, is not the primary Y axis and is not a
        /// slave axis. Example: controls [PrimaryYAxis, horizontal axis H, vertical axis A] give A.
        /// </summary>
        public override void SetDefaultAxis(RtGraph2D.TRtGraph2D FromGraph)
        {
            XAxis = FromGraph.PrimaryXAxis;
            int i = 0;
            int t = FromGraph.ControlCount - 1;
            while (t>=i)
            {
                if (!object.Equals(FromGraph.get_Controls(i), FromGraph.PrimaryYAxis) && FromGraph.get_Controls(i) is RtAxis.TRtAxis && !((RtAxis.TRtAxis)FromGraph.get_Controls(i)).Horizontal && !((RtAxis.TRtAxis)FromGraph.get_Controls(i)).IsSlaveAxis)
                {
                    YAxis = (RtAxis.TRtAxis)FromGraph.get_Controls(i);
                    break;
                }

                i+= 1;
            }
            // A prompt appears only when no axis matched, YAxis is still null, and the component
            // is in design mode. At runtime with no match, YAxis keeps its earlier value, which
            // may be null.
            if (YAxis==null && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.CsDesigning)==Borland.Vcl.TComponentState.CsDesigning)
            {
                // A dialog result of 6 creates a new axis. Any other answer falls back to the
                // primary Y axis.
                if (Borland.Vcl.Units.Dialogs.MessageDlg(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize),"RtLocalize:sNoSecondaryAxis"), Borland.Vcl.TMsgDlgType.MtConfirmation, Borland.Vcl.TMsgDlgButtons.MbYes|Borland.Vcl.TMsgDlgButtons.MbNo, 0) == 6)
                {
                    // The new axis is owned by the graph's owner and placed at the graph's right
                    // edge, halfway down. It is named through RtIO.UniqueName from the base YAxis.
                    RtAxis.TRtAxis NewYAxis = new RtAxis.TRtAxis(Borland.Vcl.TComponentHelper.get_Owner(FromGraph));
                    NewYAxis.Left = FromGraph.Width;
                    NewYAxis.Top = FromGraph.Height / 2;
                    NewYAxis.Parent = FromGraph;
                    NewYAxis.Name = RtIO.Units.RtIO.UniqueName(Borland.Vcl.TComponentHelper.get_Owner(FromGraph), "YAxis");
                    NewYAxis.Caption = "2nd Y-Axis";
                    // Calculate and Modified run only after parent, name and caption are set, and
                    // before the axis is assigned to this series.
                    NewYAxis.Calculate();
                    NewYAxis.Modified();
                    YAxis = NewYAxis;
                }
                else
                {
                    YAxis = FromGraph.PrimaryYAxis;
                }
            }
        }

        /// <summary>
        /// Forces the RtDifferential unit's class constructor to run before this type is used.
        /// </summary>
        static TRtDifferential()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDifferential.Units.RtDifferential).TypeHandle);
        }

        public TRtDifferential(System.ComponentModel.Component AOwner):base(AOwner)
        {
        }
    }

}
