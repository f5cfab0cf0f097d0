/*
 * Fits a model with up to sixteen coefficients to XData/YData by a downhill simplex search that
 * minimizes a weighted residual sum. The model is either a handler assigned through
 * FittingFunction or an Expression in X and the letters A to P, evaluated by a TRtFunctionParser
 * whose variable getters read FX and FCurrentCorner. Calculate checks its inputs and calls
 * SetPrms, which counts the data, can build inverse Akima splines through SetupCovar, and resizes
 * all state through SetOrder. It then seeds the simplex in InitSimplex, loops reflect, expand,
 * contract and shrink steps, and ends with GetStatistics. ComputeChiSquare is the single
 * objective, and it points FCurrentCorner and eCalcChi.Coefficients at the corner being scored, so
 * every model call sees that trial corner.
 */
namespace RtFitting {
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;

using RtInterpolationCalculations;
using RtParseFkt;
using RtVectors;

[Borland.Delphi.TUnitNameAttribute("RtFitting")]
public class TRtSimplexFit : RtFunctionSeries.TRtCalculation {
        #region Fields
        /// <summary>
        /// Selects the covariance objective in ComputeChiSquare and the covariance formula for
        /// Probability; SetPrms clears it when the spline setup fails.
        /// </summary>
        internal bool FDoCovariance;
        /// <summary>
        /// Set by StopIterations and tested only after each full simplex pass, so a request made
        /// from OnIteration ends the run after the current pass.
        /// </summary>
        internal bool FStopIterations;
        /// <summary>
        /// The sender passed to every handler call; the constructor sets it to this instance.
        /// </summary>
        internal object FSender;
        #endregion
        
        #region Methods
        /// <summary>
        /// Copies Source element by element into Target, which must be at least as long as Source;
        /// a null Source copies nothing.
        /// </summary>
        internal void AssignArrays(double[] Source, double[] Target)
        {
            int a;
            int upper;
            
            // upper is the last index; it is incremented below so the do-while stops after index
            // Source.Length - 1.
            upper = (Source != null ? Source.Length : 0) - 1;
            a = 0;
            if (upper >= a)
            {
                ++upper;
                do
                {
                    Target[a] = Source[a];
                    ++a;
                }
                while (a != upper);
            }
        }
        
        /// <summary>
        /// Builds the inverse splines used by the covariance objective. It compacts the valid
        /// points, sorts them, merges neighbours with equal x and then equal y, and splits the
        /// result into runs where y rises or falls strictly. Each run gets an Akima interpolation
        /// that maps y back to x, stored in dSplines, and dRangeIdx records the exclusive end index
        /// of each run. Throws ArithmeticException with sNotEnoughDataCovar when fewer than three
        /// points are left at either check.
        /// </summary>
        internal void SetupCovar()
        {
            double[] _x = null, _y = null, XX = null, YY = null;
            double[] source;
            double[] resized;
            int length;
            int copyCount;
            double value;
            int k;
            int i;
            int j;
            int DP;
            int to1;
            bool Current;
            TRtCustomDoubleVector SplineX;
            TRtCustomDoubleVector SplineY;
            TRtInterpolationCalculation SplineCalculation;
            int to2;
            int to3;
            
            // The four buffers start null, so each of these blocks simply allocates a zero-filled
            // array of FCount elements.
            source = _x;
            length = FCount;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            _x = resized;
            
            source = _y;
            length = FCount;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            _y = resized;
            
            source = XX;
            length = FCount;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            XX = resized;
            
            source = YY;
            length = FCount;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            YY = resized;
            
            // Copies only the points that IsValid accepts, packed to the front; i ends as the
            // number of valid points.
            i = 0;
            to1 = FCount - 1;
            j = 0;
            if (to1 >= j)
            {
                to1++;
                do
                {
                    if (IsValid(j))
                    {
                        _x[i] = XData[j];
                        _y[i] = YData[j];
                        i++;
                    }
                    j++;
                }
                while (j != to1);
            }
            
            // With fewer than three valid points no spline run can be built; SetPrms catches this
            // and rethrows it as sRecIndef.
            if (i < 3)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNotEnoughDataCovar"));
            }
            
            // Trims _x and _y to the i valid points so the sort and the merges below see no
            // trailing zeros.
            source = _x;
            length = i;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            _x = resized;
            
            source = _y;
            length = i;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            _y = resized;
            
            RtMath.Units.RtMath.QuickSortYtoX(0, i - 1, ref _x, ref _y);
            // First merge pass: neighbours with equal x collapse into one entry whose y is the
            // average of the pair, so XX/YY hold DP distinct x values. Example: x [1,1,2], y
            // [4,6,5] gives XX [1,2], YY [5,5].
            DP = 1;
            XX[0] = _x[0];
            YY[0] = _y[0];
            to2 = i - 1;
            j = 1;
            if (to2 >= j)
            {
                to2++;
                do
                {
                    // The average uses the raw _y pair, not the running YY value, so each merge
                    // averages only two adjacent inputs.
                    if (_x[j - 1] == _x[j])
                    {
                        value = (_y[j - 1] + _y[j]) / 2.0;
                        YY[DP - 1] = double.IsFinite(value) ? value : throw new System.OverflowException();
                    }
                    else
                    {
                        XX[DP] = _x[j];
                        YY[DP] = _y[j];
                        DP++;
                    }
                    j++;
                }
                while (j != to2);
            }
            
            // Second merge pass: neighbours with equal y collapse and their x values are averaged,
            // so no two consecutive y values are equal and every step rises or falls strictly,
            // which the run splitting below needs. Example: XX [1,2,3], YY [4,4,6] gives x
            // [1.5,3], y [4,6].
            i = DP;
            DP = 1;
            _x[0] = XX[0];
            _y[0] = YY[0];
            to3 = i - 1;
            j = 1;
            if (to3 >= j)
            {
                to3++;
                do
                {
                    if (YY[j - 1] == YY[j])
                    {
                        value = (XX[j - 1] + XX[j]) / 2.0;
                        _x[DP - 1] = double.IsFinite(value) ? value : throw new System.OverflowException();
                    }
                    else
                    {
                        _x[DP] = XX[j];
                        _y[DP] = YY[j];
                        DP++;
                    }
                    j++;
                }
                while (j != to3);
            }
            
            i = DP;
            // Merging can leave fewer than three distinct points, which again makes the spline
            // setup impossible.
            if (i < 3)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNotEnoughDataCovar"));
            }
            // The lists are reused across calls and cleared so splines from an earlier Calculate
            // do not remain.
            if (dSplines == null)
            {
                dSplines = new TList();
            }
            else
            {
                dSplines.Clear();
            }
            if (dRangeIdx == null)
            {
                dRangeIdx = new TRtIntegerVector();
            }
            else
            {
                dRangeIdx.Clear();
            }
            // DP is the first index of the current run and j scans forward from it; Current is
            // true while the run rises.
            DP = 0;
            j = 1;
            // Reads _y[1], which exists because at least three points are guaranteed here.
            Current = _y[0] < _y[1];
            do
            {
                SplineX = new TRtCustomDoubleVector(null);
                SplineY = new TRtCustomDoubleVector(null);
                SplineCalculation = new TRtInterpolationCalculation();
                SplineCalculation.InterpolationMethod = TRtInterpolationMethod.Akima;
                SplineCalculation.OutliersVisible = OutliersVisible;
                SplineCalculation.Start = -Borland.Vcl.Units.Math.MaxDouble;
                SplineCalculation.Stop = Borland.Vcl.Units.Math.MaxDouble;
                // Extends j while the step keeps the run's direction, so j stops at the first
                // index that breaks it or at i.
                if (Current)
                {
                    while (j < i && _y[j - 1] < _y[j])
                    {
                        j++;
                    }
                }
                else
                {
                    while (j < i && _y[j - 1] > _y[j])
                    {
                        j++;
                    }
                }
                // Adds points DP through j-1, the whole monotone run, to the spline input.
                to1 = j - 1;
                k = DP;
                if (to1 >= k)
                {
                    to1++;
                    do
                    {
                        SplineX.Add(_x[k]);
                        SplineY.Add(_y[k]);
                        k++;
                    }
                    while (k != to1);
                }
                
                // A run of only two points is extended by one linearly extrapolated point, x[j-1]
                // + (x[j-1] - x[j-2]) and likewise for y, giving the Akima interpolation three
                // points. Example: points (1,2),(3,5) add (5,8).
                if (j - DP < 3)
                {
                    value = _x[j - 1] + _x[j - 1] - _x[j - 2];
                    SplineX.Add(double.IsFinite(value) ? value : throw new System.OverflowException());
                    value = _y[j - 1] + _y[j - 1] - _y[j - 2];
                    SplineY.Add(double.IsFinite(value) ? value : throw new System.OverflowException());
                }
                // The axes are swapped on purpose: y is the independent variable, so the spline
                // returns the x that a run reaches at a given y.
                SplineCalculation.XData = SplineY;
                SplineCalculation.YData = SplineX;
                SplineCalculation.Calculate();
                dSplines.Add(SplineCalculation);
                // Stores the exclusive end index of this run; InterpolateSpline picks a run by
                // comparing a point index with these values.
                dRangeIdx.Add(j);
                Current = !Current;
                // The next run starts at this run's last point, so neighbouring runs share the
                // turning point. Example: y [1,3,2,4] gives runs 0..1, 1..2 and 2..3 and dRangeIdx
                // [2,3,4].
                DP = j - 1;
                j = DP + 1;
            }
            while (j < i);
        }
        
        /// <summary>
        /// Prepares one Calculate run: fixes FCount, checks that enough valid points exist,
        /// optionally builds the covariance splines, resizes the simplex state for FOrder, and
        /// replaces zero coefficients.
        /// </summary>
        internal void SetPrms()
        {
            // FCount is the smallest of the X, Y and (when set) Weight counts, so the indexed
            // loops elsewhere stay inside every vector.
            FCount = XData.Count;
            if (YData.Count < FCount)
            {
                FCount = YData.Count;
            }
            if (Weight != null && Weight.Count < FCount)
            {
                FCount = Weight.Count;
            }
            int i;
            int iv;
            int k;
            int validCount = 0;
            iv = FCount - 1;
            i = 0;
            if (iv >= i)
            {
                iv++;
                do
                {
                    if (IsValid(i))
                    {
                        validCount++;
                    }
                    ++i;
                }
                while (i != iv);
            }
            
            // At least as many valid points as coefficients are required; for example, Order 3
            // with two valid points throws sNotEnoughData.
            if (validCount < FOrder)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNotEnoughData"));
            }
            
            if (FDoCovariance)
            {
                try
                {
                    SetupCovar();
                }
                catch (System.Exception _e2)
                {
                    // Unwraps a non-Exception throw so the stored object is the original error.
                    object e = _e2 is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_e2).WrappedException : _e2;
                    
                    Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = e;
                    // Covariance mode is switched off before the rethrow, so later Calculate calls
                    // use ordinary least squares until DoCovariance is set again.
                    FDoCovariance = false;
                    throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sRecIndef"));
                }
            }
            
            // Re-applying the current order brings every array to its required size even if data
            // or order changed since it was last set.
            SetOrder(FOrder);
            
            // A zero start coefficient is replaced by 1.0 because InitSimplex builds each corner
            // by multiplying one coefficient by 2.05; a zero would give a corner equal to the
            // start corner and a flat simplex.
            k = FOrder - 1;
            i = 0;
            if (k >= i)
            {
                k++;
                do
                {
                    if (FCoefs[i] == 0)
                    {
                        FCoefs[i] = 1.0;
                    }
                    ++i;
                }
                while (i != k);
            }
        }
        
        /// <summary>
        /// Resizes all order-dependent state while keeping the existing values: Simplex gets
        /// FOrder+1 corners of FOrder values each, ChiSqrs and Center get FOrder+1 entries, and
        /// dCoefs and FCoefs get FOrder. Negative orders are clamped to zero.
        /// </summary>
        internal void SetOrder(int Value)
        {
            int i;
            int j;
            int oldLength;
            int rows;
            int columns;
            int row;
            int length;
            int copyCount;
            double[][] oldSimplex;
            double[][] newSimplex;
            double[] source;
            double[] resized;
            
            if (Value < 0)
            {
                Value = 0;
            }
            // The old coefficient count marks where newly added slots begin, which are filled with
            // 0.5 below.
            oldLength = FCoefs != null ? FCoefs.Length : 0;
            FOrder = Value;
            
            oldSimplex = Simplex;
            rows = FOrder + 1;
            columns = FOrder;
            // Existing rows are carried over by reference and each row is then reallocated to the
            // new column count, keeping its leading values.
            newSimplex = new double[rows < 0 ? 0 : rows][];
            if (rows > 0)
            {
                if (oldSimplex != null)
                {
                    copyCount = oldSimplex.Length;
                    if (copyCount > rows)
                    {
                        copyCount = rows;
                    }
                    if (copyCount > 0)
                    {
                        System.Array.Copy(oldSimplex, newSimplex, copyCount);
                    }
                }
                row = 0;
                do
                {
                    source = newSimplex[row];
                    resized = new double[columns < 0 ? 0 : columns];
                    if (columns > 0 && source != null)
                    {
                        copyCount = source.Length;
                        if (copyCount > columns)
                        {
                            copyCount = columns;
                        }
                        if (copyCount > 0)
                        {
                            System.Array.Copy(source, resized, copyCount);
                        }
                    }
                    newSimplex[row] = resized;
                    row++;
                }
                while (row < rows);
            }
            Simplex = newSimplex;
            
            source = ChiSqrs;
            length = FOrder + 1;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            ChiSqrs = resized;
            
            source = Center;
            length = FOrder + 1;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            Center = resized;
            
            source = dCoefs;
            length = FOrder;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            dCoefs = resized;
            
            source = FCoefs;
            length = FOrder;
            resized = new double[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                copyCount = source.Length;
                if (copyCount > length)
                {
                    copyCount = length;
                }
                if (copyCount > 0)
                {
                    System.Array.Copy(source, resized, copyCount);
                }
            }
            FCoefs = resized;
            
            // Only slots past the old length get 0.5. Example: growing from 2 to 4 coefficients
            // sets FCoefs[2] and FCoefs[3] to 0.5 and keeps the first two.
            j = FOrder - 1;
            i = oldLength;
            if (j >= i)
            {
                j++;
                do
                {
                    FCoefs[i] = 0.5;
                    ++i;
                }
                while (i != j);
            }
            // FCurrentCorner and the handler arguments share the FCoefs array, so Coefficients and
            // model evaluation see these values at once.
            FCurrentCorner = FCoefs;
            eCalcChi.Coefficients = FCoefs;
        }
        
        /// <summary>
        /// Computes weighted means, sample variances and a goodness figure for the fitted data. The
        /// means use only valid points; the variance sums run over every index below FCount. Any
        /// non-finite intermediate result throws OverflowException.
        /// </summary>
        internal void GetStatistics()
        {
            FAverageX = 0.0;
            FAverageY = 0.0;
            FVarianceX = 0.0;
            FVarianceY = 0.0;
            int j;
            int to1;
            double SumWX;
            double SumWY;
            double SumW;
            double value;
            double deviation;
            double product;
            SumWX = 0.0;
            SumWY = 0.0;
            SumW = 0.0;
            to1 = FCount - 1;
            j = 0;
            if (to1 >= j)
            {
                to1 = to1 + 1;
                do
                {
                    if (IsValid(j))
                    {
                        // Each valid point adds weight times x to SumWX, weight times y to SumWY
                        // and its weight to SumW.
                        value = SumWX + WeightAt(j) * XAt(j);
                        SumWX = double.IsFinite(value) ? value : throw new System.OverflowException();
                        value = SumWY + WeightAt(j) * YAt(j);
                        SumWY = double.IsFinite(value) ? value : throw new System.OverflowException();
                        value = SumW + WeightAt(j);
                        SumW = double.IsFinite(value) ? value : throw new System.OverflowException();
                    }
                    j++;
                }
                while (j != to1);
            }
            
            // With no positive total weight the averages stay 0.0 as reset above.
            if (SumW > 0)
            {
                value = SumWX / SumW;
                FAverageX = double.IsFinite(value) ? value : throw new System.OverflowException();
                value = SumWY / SumW;
                FAverageY = double.IsFinite(value) ? value : throw new System.OverflowException();
            }
            to1 = FCount - 1;
            j = 0;
            if (to1 >= j)
            {
                to1 = to1 + 1;
                do
                {
                    deviation = XAt(j) - FAverageX;
                    value = FVarianceX + WeightAt(j) * (deviation * deviation);
                    FVarianceX = double.IsFinite(value) ? value : throw new System.OverflowException();
                    deviation = YAt(j) - FAverageY;
                    value = FVarianceY + WeightAt(j) * (deviation * deviation);
                    FVarianceY = double.IsFinite(value) ? value : throw new System.OverflowException();
                    ++j;
                }
                while (j != to1);
            }
            
            // The Probability formulas use the raw weighted squared-deviation sums, before the
            // division by SumW - 1 below. In covariance mode the residual sum is scaled by the
            // geometric mean of the x and y sums; otherwise by the y sum alone.
            if (FDoCovariance)
            {
                value = FVarianceX * FVarianceY;
                product = double.IsFinite(value) ? value : throw new System.OverflowException();
                value = 1.0 - FCurrentChiSquare / System.Math.Sqrt(product);
                FProbability = double.IsFinite(value) ? value : throw new System.OverflowException();
            }
            else
            {
                // Example: residual sum 2 and y deviation sum 8 give Probability 1 - 2/8 = 0.75.
                value = 1.0 - FCurrentChiSquare / FVarianceY;
                FProbability = double.IsFinite(value) ? value : throw new System.OverflowException();
            }
            
            // Converts the sums to sample variances. Example: SumW 3 divides by 2. A total weight
            // of exactly 1 makes the divisor zero, the result non-finite, and the check throws
            // OverflowException.
            value = FVarianceX / (SumW - 1);
            FVarianceX = double.IsFinite(value) ? value : throw new System.OverflowException();
            value = FVarianceY / (SumW - 1);
            FVarianceY = double.IsFinite(value) ? value : throw new System.OverflowException();
        }
        
        /// <summary>
        /// Sets the coefficients from Value, first changing Order to Value.Length when the length
        /// differs, which resizes all simplex arrays; then copies FOrder values.
        /// </summary>
        internal void SetCoefs(double[] Value)
        {
            int i;
            int j;
            int oldLength;
            
            oldLength = FCoefs != null ? FCoefs.Length : 0;
            // A null Value counts as length 0, so Order becomes 0 and nothing is copied.
            if ((Value != null ? Value.Length : 0) - 1 != oldLength - 1)
            {
                Order = (Value != null ? Value.Length : 0) - 1 + 1;
            }
            j = FOrder - 1;
            i = 0;
            if (j >= i)
            {
                j++;
                do
                {
                    FCoefs[i] = Value[i];
                    ++i;
                }
                while (i != j);
            }
            FCurrentCorner = FCoefs;
            eCalcChi.Coefficients = FCoefs;
        }
        
        /// <summary>
        /// Creates the expression parser once and registers X plus the sixteen coefficient letters
        /// A to P, each bound to a getter that reads FX or one slot of FCurrentCorner. Later calls
        /// return at once.
        /// </summary>
        internal void PrepareParser()
        {
            if (FFunctionParser == null)
            {
                FFunctionParser = new TRtFunctionParser();
                RtParseFkt.Units.RtParseFkt.AddVariableToList("X", "X-Value", null, new RtParseFkt.TRtDoubleGetter(GetX), ref FFunctionParser.VariablesList);
                // Letter A maps to FCurrentCorner[0], B to [1], and so on up to P at [15]; a
                // letter beyond the current coefficient count indexes past the array.
                RtParseFkt.Units.RtParseFkt.AddVariableToList("A", "Variable a", null, new RtParseFkt.TRtDoubleGetter(GetCornerA), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("B", "Variable b", null, new RtParseFkt.TRtDoubleGetter(GetCornerB), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("C", "Variable c", null, new RtParseFkt.TRtDoubleGetter(GetCornerC), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("D", "Variable d", null, new RtParseFkt.TRtDoubleGetter(GetCornerD), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("E", "Variable e", null, new RtParseFkt.TRtDoubleGetter(GetCornerE), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("F", "Variable f", null, new RtParseFkt.TRtDoubleGetter(GetCornerF), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("G", "Variable g", null, new RtParseFkt.TRtDoubleGetter(GetCornerG), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("H", "Variable h", null, new RtParseFkt.TRtDoubleGetter(GetCornerH), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("I", "Variable i", null, new RtParseFkt.TRtDoubleGetter(GetCornerI), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("J", "Variable j", null, new RtParseFkt.TRtDoubleGetter(GetCornerJ), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("K", "Variable k", null, new RtParseFkt.TRtDoubleGetter(GetCornerK), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("L", "Variable l", null, new RtParseFkt.TRtDoubleGetter(GetCornerL), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("M", "Variable m", null, new RtParseFkt.TRtDoubleGetter(GetCornerM), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("N", "Variable n", null, new RtParseFkt.TRtDoubleGetter(GetCornerN), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("O", "Variable o", null, new RtParseFkt.TRtDoubleGetter(GetCornerO), ref FFunctionParser.VariablesList);
                RtParseFkt.Units.RtParseFkt.AddVariableToList("P", "Variable p", null, new RtParseFkt.TRtDoubleGetter(GetCornerP), ref FFunctionParser.VariablesList);
            }
        }
        
        /// <summary>
        /// Checks FExpression for an X variable and for the highest coefficient letter used, and
        /// sets Order from that letter, which resizes the simplex state. Throws sNoX or sNoAP when
        /// either is missing.
        /// </summary>
        internal void CheckExpression()
        {
            FittingText text = new FittingText();
            int i;
            int Highest;
            
            text.dS = Borland.Vcl.Units.SysUtils.UpperCase(FExpression);
            Borland.Vcl.Units.StrUtils.AnsiReplaceStr(text.dS, " ", "");
            Highest = -1;
            if (! ContainsToken(ref text, this, 'X'))
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNoX"));
            }
            // Scans character codes from 80 ('P') down to 65 ('A') and stops at the first letter
            // found as a standalone token; the loop ends before 64.
            i = 80;
            do
            {
                if (ContainsToken(ref text, this, (char)(i)))
                {
                    // Example: "A*X+C" finds C (67) first, so Highest is 2 and Order becomes 3,
                    // which also makes B a fitted coefficient even though the expression does not
                    // use it.
                    Highest = i - 65;
                    break;
                }
                --i;
            }
            while (i != 64);
            if (Highest < 0)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNoAP"));
            }
            Order = Highest + 1;
            FFunctionParser.Expression = FExpression;
        }
        
        /// <summary>
        /// A non-null handler becomes the model used by every chi-square evaluation; null switches
        /// back to the parsed expression, which prepares the parser and re-checks the expression,
        /// and so may change Order or throw.
        /// </summary>
        internal void SetFittingFkt(TRtFittingFunctionHandler Value)
        {
            FFittingFkt = Value;
            if (Value != null)
            {
                FCalcChi = Value;
            }
            else
            {
                FCalcChi = new TRtFittingFunctionHandler(GetParsedFn);
                PrepareParser();
                CheckExpression();
            }
        }
        
        /// <summary>
        /// Only when the comparison call reports a difference is the expression stored; it is
        /// parsed and checked at once only while no fitting handler is set.
        /// </summary>
        internal void SetExpression(string Value)
        {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, FExpression) != 0)
            {
                FExpression = Value;
                if (FFittingFkt == null)
                {
                    PrepareParser();
                    CheckExpression();
                }
            }
        }
        
        /// <summary>
        /// Getter for parser variable A; it reads FCurrentCorner, which ComputeChiSquare points at
        /// the corner being scored.
        /// </summary>
        internal double GetCornerA()
        {
            double result = default(double);
            result = FCurrentCorner[0];
            return result;
        }
        
        internal double GetCornerB()
        {
            double result = default(double);
            result = FCurrentCorner[1];
            return result;
        }
        
        internal double GetCornerC()
        {
            double result = default(double);
            result = FCurrentCorner[2];
            return result;
        }
        
        internal double GetCornerD()
        {
            double result = default(double);
            result = FCurrentCorner[3];
            return result;
        }
        
        internal double GetCornerE()
        {
            double result = default(double);
            result = FCurrentCorner[4];
            return result;
        }
        
        internal double GetCornerF()
        {
            double result = default(double);
            result = FCurrentCorner[5];
            return result;
        }
        
        internal double GetCornerG()
        {
            double result = default(double);
            result = FCurrentCorner[6];
            return result;
        }
        
        internal double GetCornerH()
        {
            double result = default(double);
            result = FCurrentCorner[7];
            return result;
        }
        
        internal double GetCornerI()
        {
            double result = default(double);
            result = FCurrentCorner[8];
            return result;
        }
        
        internal double GetCornerJ()
        {
            double result = default(double);
            result = FCurrentCorner[9];
            return result;
        }
        
        internal double GetCornerK()
        {
            double result = default(double);
            result = FCurrentCorner[10];
            return result;
        }
        
        internal double GetCornerL()
        {
            double result = default(double);
            result = FCurrentCorner[11];
            return result;
        }
        
        internal double GetCornerM()
        {
            double result = default(double);
            result = FCurrentCorner[12];
            return result;
        }
        
        internal double GetCornerN()
        {
            double result = default(double);
            result = FCurrentCorner[13];
            return result;
        }
        
        internal double GetCornerO()
        {
            double result = default(double);
            result = FCurrentCorner[14];
            return result;
        }
        
        internal double GetCornerP()
        {
            double result = default(double);
            result = FCurrentCorner[15];
            return result;
        }
        
        /// <summary>
        /// Getter for parser variable X; GetParsedFn stores the point's x in FX before the parser
        /// result is read.
        /// </summary>
        internal double GetX()
        {
            double result = default(double);
            result = FX;
            return result;
        }
        
        /// <summary>
        /// Default model: puts e.X into FX, where the registered X getter reads it, then returns
        /// the parser's result. Coefficients come from FCurrentCorner, not from e.Coefficients.
        /// </summary>
        internal double GetParsedFn(object Sender, TRtFittingFunctionArgs e)
        {
            double result = default(double);
            FX = e.X;
            result = FFunctionParser.Result;
            return result;
        }
        
        public TRtSimplexFit()
        {
            // Order -1 makes Calculate throw sSimplexNoOrder until Order, Coefficients or an
            // expression sets a positive order.
            FOrder = -1;
            FExpression = "";
            // Without a handler the model defaults to the parsed expression.
            FCalcChi = new TRtFittingFunctionHandler(GetParsedFn);
            FCurrentChiSquare = 1.0;
            FAverageX = 1.0;
            FAverageY = 1.0;
            FVarianceX = 1.0;
            FVarianceY = 1.0;
            FProbability = 1.0;
            FSender = this;
        }
        
        /// <summary>
        /// True when the model comes from Expression, that is, when no fitting handler is assigned.
        /// </summary>
        public bool FromExpression()
        {
            bool result = default(bool);
            result = FFittingFkt == null;
            return result;
        }
        
        /// <summary>
        /// Evaluates the current model at AtX with whatever coefficients eCalcChi holds; after
        /// Calculate these are the best corner in FCoefs.
        /// </summary>
        public double GetY(double AtX)
        {
            double result = default(double);
            eCalcChi.X = AtX;
            result = FCalcChi(FSender, eCalcChi);
            return result;
        }
        
        /// <summary>
        /// Only sets a flag; Calculate checks it after each complete iteration, including after
        /// OnIteration returns.
        /// </summary>
        public void StopIterations()
        {
            FStopIterations = true;
        }
        
        /// <summary>
        /// Runs the downhill simplex fit. Each pass reflects the worst corner through the centroid
        /// of the others; a result better than the best is tried again twice as far out, and one
        /// still worse than the second-worst is contracted halfway back, possibly followed by a
        /// shrink toward the best corner. The best corner is then copied to FCoefs and OnIteration
        /// fires. GetStatistics runs at the end even when no iterations were made.
        /// </summary>
        public override void Calculate()
        {
            if (XData == null)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNoCalculationX"));
            }
            if (YData == null)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNoCalculationY"));
            }
            // A model is required: either a fitting handler, or an expression that the comparison
            // call does not match to the empty literal.
            if (get_FittingFunction() == null && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Expression, "") == 0)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNoFittingFktDefined"));
            }
            // FIteration counts down from Iterations; since the loop keeps going while it is at
            // least zero, Iterations 2 runs three passes, with CurrentIteration at 1, 0 and -1
            // after each.
            FIteration = Iterations;
            FStopIterations = false;
            // Tested before SetPrms so an unset order fails early; SetPrms then rechecks the data
            // against it.
            if (FOrder <= 0)
            {
                throw new ArithmeticException(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSimplexNoOrder"));
            }
            // Can throw for too little data or failed covariance setup, before the simplex is
            // touched.
            SetPrms();
            if (Iterations > 0)
            {
                // Builds and scores all FOrder+1 corners and sets Min, Max and Two, which the
                // first ComputeCenter needs.
                InitSimplex(this);
                do
                {
                    ComputeCenter(this);
                    // The worst corner is overwritten in place by its reflection through the
                    // centroid, Center + (Center - worst). Example: centroid 1, worst 0 gives 2.
                    ReflectCorner(this, 1.0, ref Simplex[Max]);
                    ChiSqrs[Max] = ComputeChiSquare(this, ref Simplex[Max]);
                    // The reflected corner beats the best: it is saved in dCoefs and
                    // FCurrentChiSquare, and an expansion is tried from it.
                    if (ChiSqrs[Min] > ChiSqrs[Max])
                    {
                        AssignArrays(Simplex[Max], dCoefs);
                        FCurrentChiSquare = ChiSqrs[Max];
                        // With Simplex[Max] now the reflected point R, factor -2 gives 2R -
                        // Center. Example: centroid 1, R 2 gives 3, twice the reflection distance
                        // from the centroid.
                        ReflectCorner(this, -2.0, ref Simplex[Max]);
                        ChiSqrs[Max] = ComputeChiSquare(this, ref Simplex[Max]);
                        // If the expansion is not strictly better than the reflection, the saved
                        // reflected corner and its chi-square are restored.
                        if (ChiSqrs[Max] >= FCurrentChiSquare)
                        {
                            AssignArrays(dCoefs, Simplex[Max]);
                            ChiSqrs[Max] = FCurrentChiSquare;
                        }
                    }
                    else if (ChiSqrs[Two] < ChiSqrs[Max])
                    {
                        // Reflection was still worse than the second-worst corner; factor -0.5
                        // moves to (Center + R)/2, with centroid 1 and R 2 giving 1.5.
                        ReflectCorner(this, -0.5, ref Simplex[Max]);
                        ChiSqrs[Max] = ComputeChiSquare(this, ref Simplex[Max]);
                        if (ChiSqrs[Two] >= ChiSqrs[Max])
                        {
                            ShrinkSimplex(this);
                        }
                    }
                    // Re-ranks the corners after the step; the best corner is then published to
                    // FCoefs, FCurrentCorner and the handler arguments so Coefficients, GetY and
                    // OnIteration see it.
                    FindExtremes(this);
                    FCurrentChiSquare = ChiSqrs[Min];
                    AssignArrays(Simplex[Min], FCoefs);
                    FCurrentCorner = FCoefs;
                    eCalcChi.Coefficients = FCoefs;
                    if (mDoDisplay != null)
                    {
                        mDoDisplay(FSender);
                    }
                    // The loop also ends when the residual sum reaches exactly zero.
                    FIteration--;
                }
                while (!FStopIterations && FIteration >= 0 && FCurrentChiSquare != 0);
            }
            GetStatistics();
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// Returns FCurrentCorner, which between iterations is FCoefs but during an OnNewCorner
        /// callback is the trial corner being scored.
        /// </summary>
        [Browsable(false)]
        public double[] Coefficients {
            get {
                double[] result = default(double[]);
                result = FCurrentCorner;
                return result;
            }
            set {
                SetCoefs(value);
            }
        }
        
        /// <summary>
        /// When set, SetPrms builds the inverse splines and ComputeChiSquare uses the product of
        /// horizontal and vertical distances.
        /// </summary>
        [Browsable(false)]
        public bool DoCovariance {
            get {
                bool result = default(bool);
                result = FDoCovariance;
                return result;
            }
            set {
                FDoCovariance = value;
            }
        }
        
        /// <summary>
        /// Number of simplex passes is Iterations + 1 when positive; zero or less skips the search
        /// and only computes statistics.
        /// </summary>
        [Browsable(false)]
        public int Iterations {
            get {
                int result = default(int);
                result = FIterations;
                return result;
            }
            set {
                FIterations = value;
            }
        }
        
        [Browsable(false)]
        public int CurrentIteration {
            get {
                int result = default(int);
                result = FIteration;
                return result;
            }
        }
        
        /// <summary>
        /// Setting Order resizes all simplex arrays, keeping existing coefficients and filling new
        /// ones with 0.5.
        /// </summary>
        [Browsable(false)]
        public int Order {
            get {
                int result = default(int);
                result = FOrder;
                return result;
            }
            set {
                SetOrder(value);
            }
        }
        
        /// <summary>
        /// The objective value of the best corner after Calculate; before any iteration it keeps
        /// its constructor value 1.0.
        /// </summary>
        [Browsable(false)]
        public double SumOfResiduals {
            get {
                double result = default(double);
                result = FCurrentChiSquare;
                return result;
            }
        }
        
        [Browsable(false)]
        public double AverageX {
            get {
                double result = default(double);
                result = FAverageX;
                return result;
            }
        }
        
        [Browsable(false)]
        public double AverageY {
            get {
                double result = default(double);
                result = FAverageY;
                return result;
            }
        }
        
        [Browsable(false)]
        public double VarianceX {
            get {
                double result = default(double);
                result = FVarianceX;
                return result;
            }
        }
        
        [Browsable(false)]
        public double VarianceY {
            get {
                double result = default(double);
                result = FVarianceY;
                return result;
            }
        }
        
        /// <summary>
        /// One minus the residual sum relative to the data's spread, computed by GetStatistics.
        /// </summary>
        [Browsable(false)]
        public double Probability {
            get {
                double result = default(double);
                result = FProbability;
                return result;
            }
        }
        
        /// <summary>
        /// Setting a different expression re-parses it and updates Order unless a fitting handler
        /// is assigned.
        /// </summary>
        [Browsable(false)]
        public string Expression {
            get {
                string result = default(string);
                result = FExpression;
                return result;
            }
            set {
                SetExpression(value);
            }
        }
        
        /// <summary>
        /// Synchronized accessors take the instance lock, so get and set of the handler do not
        /// interleave across threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtFittingFunctionHandler get_FittingFunction() {
            TRtFittingFunctionHandler result = default(TRtFittingFunctionHandler);
            result = FFittingFkt;
            return result;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_FittingFunction(TRtFittingFunctionHandler Value) {
            SetFittingFkt(Value);
        }
        
        /// <summary>
        /// Holds one handler, not a list: adding replaces the current handler and re-routes the
        /// model; removing clears it only when the same delegate is passed, which switches back to
        /// the expression and re-checks it.
        /// </summary>
        [Browsable(false)]
        public event TRtFittingFunctionHandler FittingFunction {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_FittingFunction(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (get_FittingFunction() == (object)value)
                {
                    set_FittingFunction(null);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnIteration() {
            Borland.Vcl.TNotifyEvent result = default(Borland.Vcl.TNotifyEvent);
            result = mDoDisplay;
            return result;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnIteration(Borland.Vcl.TNotifyEvent Value) {
            mDoDisplay = Value;
        }
        
        /// <summary>
        /// Single-handler event raised after each simplex pass with FSender; adding replaces any
        /// earlier handler.
        /// </summary>
        [Browsable(false)]
        public event Borland.Vcl.TNotifyEvent OnIteration {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnIteration(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (get_OnIteration() == (object)value)
                {
                    set_OnIteration(null);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRtFittingCornerHandler get_OnNewCorner() {
            TRtFittingCornerHandler result = default(TRtFittingCornerHandler);
            result = mNewCorner;
            return result;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewCorner(TRtFittingCornerHandler Value) {
            mNewCorner = Value;
        }
        
        /// <summary>
        /// Single-handler event raised by ComputeChiSquare with each corner before it is scored.
        /// </summary>
        [Browsable(false)]
        public event TRtFittingCornerHandler OnNewCorner {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnNewCorner(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (get_OnNewCorner() == (object)value)
                {
                    set_OnNewCorner(null);
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Runs the class constructor of RtFitting.Units.RtFitting before this type is used, so its
        /// static state exists when the separator checks are called.
        /// </summary>
        static TRtSimplexFit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFitting.Units.RtFitting).TypeHandle);
        }
        
        #region Fields
        internal int FCount;
        /// <summary>
        /// Indices into Simplex and ChiSqrs of the best corner (Min), the worst (Max) and the worst
        /// of the rest (Two), set by FindExtremes.
        /// </summary>
        internal int Min;
        internal int Max;
        internal int Two;
        internal int FIteration;
        internal int FIterations;
        internal int FOrder;
        /// <summary>
        /// FOrder+1 corners, each a full coefficient vector of FOrder values; ChiSqrs holds the
        /// matching objective values.
        /// </summary>
        internal double[][] Simplex;
        internal double FCurrentChiSquare;
        internal double FAverageX;
        internal double FAverageY;
        internal double FVarianceX;
        internal double FVarianceY;
        internal double FProbability;
        internal double FX;
        internal double[] ChiSqrs;
        /// <summary>
        /// Centroid of all corners except Max, filled by ComputeCenter.
        /// </summary>
        internal double[] Center;
        /// <summary>
        /// Scratch copy of the reflected corner while an expansion is tried.
        /// </summary>
        internal double[] dCoefs;
        internal double[] FCoefs;
        /// <summary>
        /// The coefficient array the model reads; usually FCoefs, temporarily the corner being
        /// scored.
        /// </summary>
        internal double[] FCurrentCorner;
        /// <summary>
        /// Inverse Akima splines, one per monotone run, and the exclusive end index of each run;
        /// both are filled by SetupCovar.
        /// </summary>
        internal TList dSplines;
        internal TRtIntegerVector dRangeIdx;
        internal string FExpression;
        internal TNotifyEvent mDoDisplay;
        internal TRtFittingCornerHandler mNewCorner;
        internal TRtFittingFunctionHandler FCalcChi;
        internal TRtFittingFunctionHandler FFittingFkt;
        internal double[] eCorner;
        /// <summary>
        /// One argument object reused for every model call; X and Coefficients are overwritten
        /// before each call.
        /// </summary>
        internal TRtFittingFunctionArgs eCalcChi;
        internal TRtFunctionParser FFunctionParser;
        #endregion
        
        #region Methods
        /// <summary>
        /// Returns true when C appears in the upper-cased expression with the start or a character
        /// accepted by IsLeftSeparator before it, and the end or a character accepted by
        /// IsRightSeparator after it, so a letter inside a longer name counts only if those checks
        /// allow it.
        /// </summary>
        private static bool ContainsToken([System.Runtime.InteropServices.In] ref FittingText text, [System.Runtime.InteropServices.In()]TRtSimplexFit Self, char C)
        {
            int i;
            int L;
            string expression;
            bool result = default(bool);
            result = false;
            i = 1;
            expression = Self.FExpression;
            L = expression != null ? expression.Length : 0;
            do
            {
                if (text.dS[i - 1] == C)
                {
                    // The first and last positions count as boundaries, so the neighbour checks
                    // never index outside the string.
                    if (i == 1 || RtFitting.Units.RtFitting.IsLeftSeparator(text.dS[i - 1 - 1]))
                    {
                        if (i == L || RtFitting.Units.RtFitting.IsRightSeparator(text.dS[i + 1 - 1]))
                        {
                            result = true;
                        }
                    }
                }
                ++i;
            }
            while (!result && i <= L);
            return result;
        }
        
        /// <summary>
        /// Returns the x that the run containing data index Idx reaches at height AtX, using that
        /// run's y-to-x spline.
        /// </summary>
        private static double InterpolateSpline([System.Runtime.InteropServices.In()]TRtSimplexFit Self, int Idx, double AtX)
        {
            double result = default(double);
            int Current;
            Current = 0;
            // Picks the first run whose exclusive end index is at least Idx. Example with ends
            // [2,3,4]: Idx 2 uses run 0 and Idx 3 uses run 1.
            while (Self.dRangeIdx[Current] < Idx)
                ++Current;
            result = (Self.dSplines.get_Items(Current) as TRtInterpolationCalculation).Interpolate(AtX);
            return result;
        }
        
        /// <summary>
        /// Scores one corner: makes it the current coefficients, reports it through OnNewCorner,
        /// then sums weighted errors. Ordinary mode adds weight times the squared vertical residual
        /// for each index below FCount; covariance mode uses only valid points. Any non-finite sum
        /// throws OverflowException.
        /// </summary>
        private static double ComputeChiSquare([System.Runtime.InteropServices.In()]TRtSimplexFit Self, ref double[] Corner)
        {
            double result = default(double);
            int i;
            int to1;
            double y;
            double splineX;
            double value;
            double absolute;
            double residual;
            // FCurrentCorner and eCalcChi must point at this corner before the model is called,
            // since the parser getters and a custom handler read the coefficients from there.
            Self.FCurrentCorner = Corner;
            Self.eCalcChi.Coefficients = Corner;
            if (Self.mNewCorner != null)
            {
                Self.eCorner = Corner;
                Self.mNewCorner(Self.FSender, Self.eCorner);
            }
            
            result = 0.0;
            if (Self.FDoCovariance)
            {
                to1 = Self.FCount - 1;
                i = 0;
                if (to1 >= i)
                {
                    ++to1;
                    do
                    {
                        if (Self.IsValid(i))
                        {
                            Self.eCalcChi.X = Self.XAt(i);
                            y = Self.FCalcChi(Self.FSender, Self.eCalcChi);
                            // Maps the model's y back to an x through the inverse spline, giving
                            // how far the curve lies sideways from the data point at that height.
                            splineX = InterpolateSpline(Self, i, y);
                            // Error is the absolute product of the horizontal and vertical
                            // distances. Example: data (2,5), model y 4, spline x 1.5 gives
                            // |0.5*1| = 0.5 before weighting.
                            value = (Self.XAt(i) - splineX) * (Self.YAt(i) - y);
                            value = Math.Abs(double.IsFinite(value) ? value : throw new OverflowException());
                            absolute = double.IsFinite(value) ? value : throw new OverflowException();
                            value = result + Self.WeightAt(i) * absolute;
                            result = double.IsFinite(value) ? value : throw new OverflowException();
                        }
                        ++i;
                    }
                    while (i != to1);
                }
            }
            else
            {
                to1 = Self.FCount - 1;
                i = 0;
                if (to1 >= i)
                {
                    ++to1;
                    do
                    {
                        Self.eCalcChi.X = Self.XAt(i);
                        residual = Self.YAt(i) - Self.FCalcChi(Self.FSender, Self.eCalcChi);
                        value = result + Self.WeightAt(i) * (residual * residual);
                        result = double.IsFinite(value) ? value : throw new OverflowException();
                        ++i;
                    }
                    while (i != to1);
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Scans ChiSqrs over the FOrder+1 corners: Max gets the largest value, later indices
        /// winning ties, and Min the smallest. Two is then the largest among all corners except
        /// Max.
        /// </summary>
        private static void FindExtremes([System.Runtime.InteropServices.In()]TRtSimplexFit Self)
        {
            int i;
            int upper;
            Self.Min = 0;
            Self.Max = 0;
            upper = Self.FOrder;
            i = 0;
            if (upper >= i)
            {
                ++upper;
                do
                {
                    if (Self.ChiSqrs[i] >= Self.ChiSqrs[Self.Max])
                    {
                        Self.Max = i;
                    }
                    else if (Self.ChiSqrs[i] <= Self.ChiSqrs[Self.Min])
                    {
                        Self.Min = i;
                    }
                    ++i;
                }
                while (i != upper);
            }
            
            // Example: ChiSqrs [3,1,5] gives Max 2 and Min 1, and Two starts at Min and ends at 0.
            Self.Two = Self.Min;
            upper = Self.FOrder;
            i = 0;
            if (upper >= i)
            {
                ++upper;
                do
                {
                    if (i != Self.Max && Self.ChiSqrs[i] >= Self.ChiSqrs[Self.Two])
                    {
                        Self.Two = i;
                    }
                    ++i;
                }
                while (i != upper);
            }
        }
        
        /// <summary>
        /// Seeds the simplex from FCoefs: the last corner is the start point itself, and corner i
        /// is the start with coefficient i multiplied by 2.05. Example: start [0.5,1] gives corners
        /// [1.025,1], [0.5,2.05] and [0.5,1]. All corners are scored before FindExtremes ranks
        /// them.
        /// </summary>
        private static void InitSimplex([System.Runtime.InteropServices.In()]TRtSimplexFit Self)
        {
            int i;
            int upper;
            double value;
            Self.AssignArrays(Self.FCoefs, Self.Simplex[Self.FOrder]);
            Self.ChiSqrs[Self.FOrder] = ComputeChiSquare(Self, ref Self.Simplex[Self.FOrder]);
            upper = Self.FOrder - 1;
            i = 0;
            if (upper >= i)
            {
                ++upper;
                do
                {
                    Self.AssignArrays(Self.FCoefs, Self.Simplex[i]);
                    value = Self.Simplex[i][i] * 2.05;
                    Self.Simplex[i][i] = double.IsFinite(value) ? value : throw new OverflowException();
                    Self.ChiSqrs[i] = ComputeChiSquare(Self, ref Self.Simplex[i]);
                    ++i;
                }
                while (i != upper);
            }
            
            FindExtremes(Self);
        }
        
        /// <summary>
        /// For each coefficient, averages that value over the FOrder corners other than Max,
        /// dividing by FOrder because one of the FOrder+1 corners is left out.
        /// </summary>
        private static void ComputeCenter([System.Runtime.InteropServices.In()]TRtSimplexFit Self)
        {
            int i;
            int j;
            int upperI;
            int upperJ;
            double value;
            upperI = Self.FOrder - 1;
            i = 0;
            if (upperI >= i)
            {
                ++upperI;
                do
                {
                    Self.Center[i] = 0.0;
                    upperJ = Self.FOrder;
                    j = 0;
                    if (upperJ >= j)
                    {
                        ++upperJ;
                        do
                        {
                            if (j != Self.Max)
                            {
                                value = Self.Center[i] + Self.Simplex[j][i];
                                Self.Center[i] = double.IsFinite(value) ? value : throw new OverflowException();
                            }
                            ++j;
                        }
                        while (j != upperJ);
                    }
                    
                    value = Self.Center[i] / Self.FOrder;
                    Self.Center[i] = double.IsFinite(value) ? value : throw new OverflowException();
                    ++i;
                }
                while (i != upperI);
            }
        }
        
        /// <summary>
        /// Writes Center + Factor*(Center - Simplex[Max]) into Corner. Corner may be Simplex[Max]
        /// itself; each element is read before it is written, so the in-place update is consistent.
        /// </summary>
        private static void ReflectCorner([System.Runtime.InteropServices.In()]TRtSimplexFit Self, double Factor, ref double[] Corner)
        {
            int i;
            int upper;
            double value;
            upper = Self.FOrder - 1;
            i = 0;
            if (upper >= i)
            {
                ++upper;
                do
                {
                    value = Self.Center[i] + Factor * (Self.Center[i] - Self.Simplex[Self.Max][i]);
                    Corner[i] = double.IsFinite(value) ? value : throw new OverflowException();
                    ++i;
                }
                while (i != upper);
            }
        }
        
        /// <summary>
        /// Moves every corner except Min halfway toward Min and rescores each moved corner; Min
        /// itself and its score stay unchanged.
        /// </summary>
        private static void ShrinkSimplex([System.Runtime.InteropServices.In()]TRtSimplexFit Self)
        {
            int i;
            int j;
            int upperI;
            int upperJ;
            double value;
            upperJ = Self.FOrder;
            j = 0;
            if (upperJ >= j)
            {
                ++upperJ;
                do
                {
                    if (j != Self.Min)
                    {
                        upperI = Self.FOrder - 1;
                        i = 0;
                        if (upperI >= i)
                        {
                            ++upperI;
                            do
                            {
                                value = (Self.Simplex[j][i] + Self.Simplex[Self.Min][i]) * 0.5;
                                Self.Simplex[j][i] = double.IsFinite(value) ? value : throw new OverflowException();
                                ++i;
                            }
                            while (i != upperI);
                        }
                        
                        Self.ChiSqrs[j] = ComputeChiSquare(Self, ref Self.Simplex[j]);
                    }
                    ++j;
                }
                while (j != upperJ);
            }
        }
        #endregion
}
}
