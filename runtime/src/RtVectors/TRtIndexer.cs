/*
 * A read-only vector whose element i is the number i, with its length taken from a reference
 * vector. Count, minimum, maximum, their indices and the sum are all computed directly from that
 * length instead of from stored data. Without a reference vector it reads as empty. Writing an
 * element throws.
 */
#pragma warning disable 1591
namespace RtVectors {
[Borland.Delphi.TUnitNameAttribute("RtVectors")]
public partial class TRtIndexer : TRtCustomDoubleVector {
    /// <summary>
    /// Set through RefVector; only its Count and IsChanged are read.
    /// </summary>
    internal TRtCustomDoubleVector FRefVector;
    /// <summary>
    /// The smallest index is always 0; like GetMaximum, it records the current Count in FLastCount.
    /// </summary>
    internal override double GetMinimum() {
        double result = default;
        result = 0.0;
        FLastCount = Count;
        return result;
    }
    internal override double GetMaximum() {
        double result = default;
        // For a count of 5 the maximum is 4; an empty vector gives 0 rather than -1.
        result = GetCount() - 1;
        if (result < 0.0) {
            result = 0.0;
        }
        FLastCount = Count;
        return result;
    }
    internal override double GetMinimumIncludingOutliers() {
        return GetMinimum();
    }
    internal override double GetMaximumIncludingOutliers() {
        return GetMaximum();
    }
    /// <summary>
    /// Index 0 when the reference has elements, otherwise -1 for no element.
    /// </summary>
    internal override int GetMinimumIdx() {
        if (FRefVector is object && FRefVector.Count > 0) {
            return 0;
        } else {
            return -1;
        }
    }
    internal override int GetMaximumIdx() {
        if (FRefVector is object && FRefVector.Count > 0) {
            return FRefVector.Count - 1;
        } else {
            return -1;
        }
    }
    internal override int GetMinimumIdxIncludingOutliers() {
        return GetMinimumIdx();
    }
    internal override int GetMaximumIdxIncludingOutliers() {
        return GetMaximumIdx();
    }
    /// <summary>
    /// Values equal their indices, so they always ascend.
    /// </summary>
    internal override bool GetOnlyAscending() {
        return true;
    }
    internal override double GetSum() {
        int count;
        double result = default;
        count = GetCount();
        // The sum 0 + 1 + … + (n - 1) in closed form, done in double: n = 5 gives 4 / 2 * 5 = 10,
        // and n = 0 gives 0.
        result = checked((count - 1d) / 2d * count);
        return result;
    }
    internal override double GetSumIncludingOutliers() {
        return GetSum();
    }
    internal override int GetCount() {
        int result = default;
        if (FRefVector is object) {
            result = FRefVector.Count;
        } else {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// The indexer changes exactly when its reference vector does.
    /// </summary>
    public override bool IsChanged() {
        bool result = default;
        if (FRefVector is object) {
            result = FRefVector.IsChanged();
        } else {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Returns i itself with no range check against the reference length.
    /// </summary>
    protected internal override double GetValue(int i) {
        double result = default;
        if (FRefVector is object) {
            result = i;
        } else {
            result = 0.0;
        }
        return result;
    }
    /// <summary>
    /// Elements are derived, so every write throws EExternal with a localized message.
    /// </summary>
    protected internal override void SetValue(int i, double n) {
        throw new Borland.Vcl.EExternal(Borland.Delphi.Units.System.@__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSetIndexerValueNotSupported"));
    }
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.Runtime.CompilerServices.IndexerName("Items")]
    public double this[int i] {
        get {
            return base[i];
        }
        set {
            base[i] = value;
        }
    }
    /// <summary>
    /// Write-only; setting it does not clear any cached state in this class.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public TRtCustomDoubleVector RefVector {
        set {
            FRefVector = value;
        }
    }
    /// <summary>
    /// Runs the RtVectors unit's class constructor before this type is used.
    /// </summary>
    static TRtIndexer() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
    }
    public TRtIndexer(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public partial class IndexerFactory : TRtCustomDoubleVector.RtCustomDoubleVectorClass {
        public static IndexerFactory Instance;
        /// <summary>
        /// Records the instance type and links the parent class reference to the base vector
        /// factory's Instance2.
        /// </summary>
        public IndexerFactory() {
            FInstanceTypeHandle = typeof(TRtIndexer).TypeHandle;
            FClassParent = TRtCustomDoubleVector.RtCustomDoubleVectorClass.Instance2;
        }
        static IndexerFactory() {
            Instance = new TRtIndexer.IndexerFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtIndexer).TypeHandle);
        }
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            return new TRtIndexer(AOwner);
        }
    }
}
}

#pragma warning restore 1591
