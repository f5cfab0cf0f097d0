/*
 * Republishes a line series' data, style and event members of TRtSeries, marking the properties
 * browsable and forwarding every getter, setter and event accessor to the base class. The
 * get_/set_ methods and the event add and remove accessors are marked Synchronized, so each call
 * takes the lock on this series instance. A nested factory creates TRtLineSeries instances and
 * names the base series factory as its parent class reference.
 */
#pragma warning disable 1591
namespace RtSeries {
[Borland.Delphi.TUnitNameAttribute("RtSeries")]
public partial class TRtLineSeries : TRtSeries {
    /// <summary>
    /// Pure forwarding; the attribute is what shows the inherited property as browsable.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public RtVectors.TRtCustomDoubleVector YData {
        get {
        return base.YData;
        }
        set {
            base.YData = value;
        }
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    public RtStyles.TRtLineSettings Line {
        get {
        return base.Line;
        }
        set {
            base.Line = value;
        }
    }
    [System.ComponentModel.BrowsableAttribute(true)]
    public RtStyles.TRtAreaSettings Area {
        get {
        return base.Area;
        }
        set {
            base.Area = value;
        }
    }
    /// <summary>
    /// Typed as TRtLineSeries here, so only another line series can be assigned as the band target
    /// through this property.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public TRtLineSeries DrawBandTo {
        get {
        return base.DrawBandTo;
        }
        set {
            base.DrawBandTo = value;
        }
    }
    /// <summary>
    /// Synchronized on an instance method locks this series for the whole call, as do the matching
    /// setter and event accessors.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRtValueTransformation get_XValueTransformation() {
        return base.get_XValueTransformation();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_XValueTransformation(TRtValueTransformation Value) {
        base.set_XValueTransformation(Value);
    }
    /// <summary>
    /// Handlers are attached to and removed from the base event, so both names refer to the same
    /// invocation list.
    /// </summary>
    public event TRtValueTransformation XValueTransformation {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            base.XValueTransformation += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            base.XValueTransformation -= value;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRtValueTransformation get_YValueTransformation() {
        return base.get_YValueTransformation();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_YValueTransformation(TRtValueTransformation Value) {
        base.set_YValueTransformation(Value);
    }
    public event TRtValueTransformation YValueTransformation {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            base.YValueTransformation += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            base.YValueTransformation -= value;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRtPenEventHandler get_OnGetPen() {
        return base.get_OnGetPen();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetPen(TRtPenEventHandler Value) {
        base.set_OnGetPen(Value);
    }
    public event TRtPenEventHandler OnGetPen {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            base.OnGetPen += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            base.OnGetPen -= value;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TRtBrushEventHandler get_OnGetBrush() {
        return base.get_OnGetBrush();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnGetBrush(TRtBrushEventHandler Value) {
        base.set_OnGetBrush(Value);
    }
    public event TRtBrushEventHandler OnGetBrush {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            base.OnGetBrush += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            base.OnGetBrush -= value;
        }
    }
    /// <summary>
    /// Runs the RtSeries unit's class constructor before this type is used.
    /// </summary>
    static TRtLineSeries() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
    }
    /// <summary>
    /// All construction is done by the base series constructor.
    /// </summary>
    public TRtLineSeries(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public partial class LineSeriesFactory : TRtSeries.SeriesFactory {
        /// <summary>
        /// Set once by the static constructor; kl returns the same object.
        /// </summary>
        public static LineSeriesFactory Instance;
        public static LineSeriesFactory kl {
            get {
            return Instance;
            }
        }
        /// <summary>
        /// Records the instance type and links the parent class reference to the base series
        /// factory's Instance2.
        /// </summary>
        public LineSeriesFactory() {
            FInstanceTypeHandle = typeof(TRtLineSeries).TypeHandle;
            FClassParent = TRtSeries.SeriesFactory.Instance2;
        }
        /// <summary>
        /// Creates Instance, then makes sure TRtLineSeries's static constructor has run.
        /// </summary>
        static LineSeriesFactory() {
            Instance = new TRtLineSeries.LineSeriesFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtLineSeries).TypeHandle);
        }
        /// <summary>
        /// Builds a line series owned by AOwner.
        /// </summary>
        public override object CreateInstance(System.ComponentModel.Component AOwner) {
            return new TRtLineSeries(AOwner);
        }
    }
    /// <summary>
    /// Derives from LineSeriesFactory and exposes the same shared Instance through its static
    /// property.
    /// </summary>
    public class __na0ea12eda6aecdeb1b8dd83b : LineSeriesFactory {
        public static LineSeriesFactory __nb235c1e93c71e7796b98d39c {
            get {
            return Instance;
            }
        }
    }
    /// <summary>
    /// Adds no members to LineSeriesFactory.
    /// </summary>
    public new class MetaClass : LineSeriesFactory {
    }
}
}

#pragma warning restore 1591
