/*
 * Smooths a Y series against X with a moving average and passes the smoothed points to an
 * interpolation object, so values can be read at any X. Calculate keeps only valid samples with
 * their weights and sorts them by X when the source is not known to be ascending. For each point
 * it picks a window, either by sample count or by X distance, and averages with simple, linear or
 * exponential weighting. The results go into IntX and IntA, which FInterpolation reads as its
 * data, and then the interpolation is calculated. GetY runs Calculate first while FRecalculate is
 * still set.
 */
using System;

namespace RtMovingAverage {
    [Borland.Delphi.TUnitNameAttribute("RtMovingAverage")]
    public class TRtMovingAverageCalculation : RtFunctionSeries.TRtCalculation {
        /// <summary>
        /// Set by the constructor and cleared only at the end of a successful Calculate; GetY
        /// checks it to calculate on first use.
        /// </summary>
        internal bool FRecalculate;
        internal RtInterpolationCalculations.TRtInterpolationCalculation FInterpolation;
        /// <summary>
        /// IntX and IntA are given to FInterpolation by reference in the constructor, so refilling
        /// them in Calculate changes what the interpolation reads.
        /// </summary>
        internal RtVectors.TRtCustomDoubleVector IntX;
        internal RtVectors.TRtCustomDoubleVector IntA;
        public double WindowSize;
        public double ExponentialFactorForN;
        public TRtAveragingMethod AveragingMethod;
        public TRtAveragingDirection AveragingDirection;
        public TRtAveragingRangeMethod AveragingRangeMethod;
        public TRtMovingAverageCalculation() {
            FRecalculate = true;
            IntX = new RtVectors.TRtCustomDoubleVector(null);
            IntA = new RtVectors.TRtCustomDoubleVector(null);
            FInterpolation = new RtInterpolationCalculations.TRtInterpolationCalculation();
            FInterpolation.XData = IntX;
            FInterpolation.YData = IntA;
            ExponentialFactorForN = 0.9;
            WindowSize = 10;
            AveragingMethod = TRtAveragingMethod.LinearWeighted;
            AveragingDirection = TRtAveragingDirection.OnlyDownwards;
            AveragingRangeMethod = TRtAveragingRangeMethod.NasCount;
        }
        public override void Calculate() {
            MovingAverageState state = default(MovingAverageState);
            int idx;
            int j;
            double weight;
            int count;
            double sum, weightSum;
            double logFactor = 1;
            if (XData == null) {
                throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNoCalculationX);
            }
            if (YData == null) {
                throw new System.ArithmeticException(RtLocalize.Units.RtLocalize.sNoCalculationY);
            }
            // The shortest of X, Y and, when present, Weight bounds the scan, so no series is
            // indexed past its end.
            count = Borland.Vcl.Units.Math.Min(XData.Count, YData.Count);
            if (Weight != null) {
                count = Borland.Vcl.Units.Math.Min(count, Weight.Count);
            }
            // A negative window is made positive in the public field itself, so the caller sees
            // the changed value afterwards.
            if (WindowSize < 0) {
                WindowSize = System.Math.Abs(WindowSize);
            }
            // The factor is clamped into (0, 1], and zero becomes 1e-300 so Ln stays finite;
            // logFactor is then at most 0 and exponential weights shrink with distance, e.g.
            // factor 0.9, dF 1, distance 2 gives exp(2·ln 0.9) = 0.81.
            if (AveragingMethod == TRtAveragingMethod.ExponentiallyWeighted) {
                if (ExponentialFactorForN < 0) {
                    ExponentialFactorForN = System.Math.Abs(ExponentialFactorForN);
                }
                if (ExponentialFactorForN > 1) {
                    ExponentialFactorForN = 1;
                }
                if (ExponentialFactorForN == 0) {
                    ExponentialFactorForN = 1e-300;
                }
                logFactor = Borland.Delphi.Units.System.Ln(ExponentialFactorForN);
            }
            double[] yValues = null, averages = null, weights = null;
            int lastInput;
            int lastSorted;
            int lastOutput;
            {
                // The arrays are first sized to count as an upper bound, then trimmed to aCount
                // once invalid points have been dropped.
                var dtemp1 = state.dX;
                System.Array.Resize(ref dtemp1, count);
                state.dX = dtemp1;
            }
            {
                var dtemp1 = yValues;
                System.Array.Resize(ref dtemp1, count);
                yValues = dtemp1;
            }
            {
                var dtemp1 = weights;
                System.Array.Resize(ref dtemp1, count);
                weights = dtemp1;
            }
            state.aCount = 0;
            lastInput = count - 1;
            // Points that fail IsValid are skipped and the rest are packed to the front, keeping
            // X, Y and weight at the same index.
            for (idx = 0; idx <= lastInput; ++idx) {
                if (IsValid(idx)) {
                    state.dX[state.aCount] = XAt(idx);
                    yValues[state.aCount] = YAt(idx);
                    weights[state.aCount] = WeightAt(idx);
                    state.aCount = state.aCount + 1;
                }
            }
            {
                double[] dtemp1 = state.dX;
                int dtemp2 = state.aCount;
                System.Array.Resize(ref dtemp1, dtemp2);
                state.dX = dtemp1;
            }
            {
                double[] dtemp1 = yValues;
                int dtemp2 = state.aCount;
                System.Array.Resize(ref dtemp1, dtemp2);
                yValues = dtemp1;
            }
            {
                double[] dtemp1 = weights;
                int dtemp2 = state.aCount;
                System.Array.Resize(ref dtemp1, dtemp2);
                weights = dtemp1;
            }
            {
                double[] dtemp1 = averages;
                int dtemp2 = state.aCount;
                System.Array.Resize(ref dtemp1, dtemp2);
                averages = dtemp1;
            }
            if (!XData.OnlyAscending) {
                // All three arrays are sorted together by X, so each Y and weight stays paired
                // with its X.
                RtMath.Units.RtMath.QuickSortYWtoX(0, state.aCount - 1, ref state.dX, ref yValues, ref weights);
            }
            lastSorted = state.aCount - 1;
            for (idx = 0; idx <= lastSorted; ++idx) {
                {
                    TRtMovingAverageCalculation Self = this;
                    // NasCount measures the window in samples: with WindowSize 10 and idx 3,
                    // FirstI is 3 - 10 = -7, clamped to 0; LastI is idx for OnlyDownwards,
                    // otherwise idx + 10 capped at the last sample.
                    if (Self.AveragingRangeMethod == TRtAveragingRangeMethod.NasCount) {
                        state.FirstI = (int) (idx - System.Math.Round(Self.WindowSize));
                        if (state.FirstI < 0) {
                            state.FirstI = 0;
                        }
                        if (Self.AveragingDirection == TRtAveragingDirection.OnlyDownwards) {
                            state.LastI = idx;
                        } else {
                            state.LastI = (int) (idx + System.Math.Round(Self.WindowSize));
                            if (state.LastI > state.aCount - 1) {
                                state.LastI = state.aCount - 1;
                            }
                        }
                    } else {
                        // The downward walk stops at the first sample whose X gap reaches
                        // WindowSize, and that sample is still included: with X = 0,1,2,…, window
                        // 2 and idx 5, FirstI ends at 3. The upward walk extends only for
                        // UpAndDownwards.
                        state.FirstI = idx;
                        while ((state.FirstI > 0) && ((state.dX[idx] - state.dX[state.FirstI]) < Self.WindowSize)) {
                            state.FirstI = state.FirstI - 1;
                        }
                        state.LastI = idx;
                        if (Self.AveragingDirection == TRtAveragingDirection.UpAndDownwards) {
                            while ((state.LastI < state.aCount - 1) && ((state.dX[state.LastI] - state.dX[idx]) < Self.WindowSize)) {
                                state.LastI = state.LastI + 1;
                            }
                        }
                    }
                    // dN is the X span of the window, doubled for UpAndDownwards. dF rescales
                    // distances by WindowSize / dN for the exponential case, and dN of 0 gives dF
                    // 1.
                    state.dN = state.dX[state.LastI] - state.dX[state.FirstI];
                    if (Self.AveragingDirection == TRtAveragingDirection.UpAndDownwards) {
                        state.dN = 2 * state.dN;
                    }
                    if (state.dN == 0) {
                        state.dF = 1;
                    } else {
                        state.dF = Self.WindowSize / state.dN;
                    }
                    sum = 0;
                    weightSum = 0;
                    switch (Self.AveragingMethod) {
                        case TRtAveragingMethod.Simple:
                            for (j = state.FirstI; j <= state.LastI; ++j) {
                                sum = sum + weights[j] * yValues[j];
                                weightSum = weightSum + weights[j];
                            }
                            break;
                        case TRtAveragingMethod.LinearWeighted:
                            // Linear weight is 1 - |dX| / dN, e.g. 0.75 for distance 1 when dN is
                            // 4. Points at distance dN or more get no positive weight and are
                            // skipped.
                            for (j = state.FirstI; j <= state.LastI; ++j) {
                                if (state.dN == 0) {
                                    weight = 1;
                                } else {
                                    weight = 1 - (System.Math.Abs(state.dX[j] - state.dX[idx])) / state.dN;
                                }
                                if (weight > 0) {
                                    sum = sum + weights[j] * yValues[j] * weight;
                                    weightSum = weightSum + weights[j] * weight;
                                }
                            }
                            break;
                        case TRtAveragingMethod.ExponentiallyWeighted:
                            for (j = state.FirstI; j <= state.LastI; ++j) {
                                // Each weight is factor^(dF·distance), computed as exp of its log,
                                // so the decay is tied to the window size and not to raw X units.
                                weight = Borland.Delphi.Units.System.Exp(logFactor * state.dF * (System.Math.Abs(state.dX[j] - state.dX[idx])));
                                if (weight > 0) {
                                    sum = sum + weights[j] * yValues[j] * weight;
                                    weightSum = weightSum + weights[j] * weight;
                                }
                            }
                            break;
                    }
                    // If the weights in the window sum to zero, this division of doubles gives a
                    // non-finite value rather than throwing.
                    averages[idx] = sum / weightSum;
                }
            }
            // Earlier output is replaced completely, so IntX and IntA always match the latest
            // sorted, valid samples.
            IntX.Clear();
            IntA.Clear();
            lastOutput = state.aCount - 1;
            for (idx = 0; idx <= lastOutput; ++idx) {
                IntX.Add(state.dX[idx]);
                IntA.Add(averages[idx]);
            }
            // The interpolation is recalculated after its data vectors are refilled, and only then
            // is the flag cleared.
            FInterpolation.Calculate();
            FRecalculate = false;
        }
        /// <summary>
        /// Calculates on demand when needed, then returns the interpolated average at AtX.
        /// </summary>
        public double GetY(double AtX) {
            if (FRecalculate) {
                this.Calculate();
            }
            double result = FInterpolation.Interpolate(AtX);
            return result;
        }
    }
}
