/*
 * A line-chart series type that adds no behaviour of its own. Each property, accessor pair and
 * event re-exposes the matching TRtSeries member, marked browsable or synchronized, and forwards
 * straight to the base, which keeps all storage and change handling. DrawBandTo narrows the base
 * value with `as`. A nested metaclass ties itself to this type's handle and a parent reference,
 * and its factory method builds a new TRtLineSeries for a given owner. Static constructors make
 * sure the RtSeries unit class and this type are initialised first.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RtVectors;
using RtStyles;
using RtSeries.Units;
using RtSeries;
namespace RtSeries
{
[TUnitName("RtSeries")]
public class TRtLineSeries : TRtSeries
{
	/// <summary>
	/// Browsable(true) lists this inherited value in designer property grids; reads and writes
	/// change nothing beyond the base.
	/// </summary>
	[Browsable(true)]
	public TRtCustomDoubleVector YData
	{
		get
		{
			TRtCustomDoubleVector result = base.YData;
			return result;
		}
		set
		{
			base.YData = value; 
			
		}
	}
	
	[Browsable(true)]
	public TRtLineSettings Line
	{
		get
		{
			TRtLineSettings result = base.Line;
			return result;
		}
		set
		{
			base.Line = value; 
			
		}
	}
	
	[Browsable(true)]
	public TRtAreaSettings Area
	{
		get
		{
			TRtAreaSettings result = base.Area;
			return result;
		}
		set
		{
			base.Area = value; 
			
		}
	}
	
	[Browsable(true)]
	public TRtLineSeries DrawBandTo
	{
		get
		{
			// `as` gives null when the base holds a band target that is not a TRtLineSeries, so
			// that case reads the same as having no target.
			TRtLineSeries result = base.DrawBandTo as TRtLineSeries;
			return result;
		}
		set
		{
			base.DrawBandTo = value; 
			
		}
	}
	
	/// <summary>
	/// Synchronized locks on this instance for the call, as on every accessor below; since each
	/// member only forwards, calls through a TRtLineSeries or a TRtSeries reference reach the same
	/// base logic.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TRtValueTransformation get_XValueTransformation()
	{
		TRtValueTransformation result = base.get_XValueTransformation();
		return result;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_XValueTransformation(TRtValueTransformation Value)
	{
		base.set_XValueTransformation(Value);
	}
	
	/// <summary>
	/// The handler list lives in the base; add and remove only pass the delegate through.
	/// </summary>
	public new event TRtValueTransformation XValueTransformation
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			base.XValueTransformation += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			base.XValueTransformation -= value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TRtValueTransformation get_YValueTransformation()
	{
		TRtValueTransformation result = base.get_YValueTransformation();
		return result;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_YValueTransformation(TRtValueTransformation Value)
	{
		base.set_YValueTransformation(Value);
	}
	
	public new event TRtValueTransformation YValueTransformation
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			base.YValueTransformation += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			base.YValueTransformation -= value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TRtPenEventHandler get_OnGetPen()
	{
		TRtPenEventHandler result = base.get_OnGetPen();
		return result;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnGetPen(TRtPenEventHandler Value)
	{
		base.set_OnGetPen(Value);
	}
	
	public new event TRtPenEventHandler OnGetPen
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			base.OnGetPen += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			base.OnGetPen -= value;
		}
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new TRtBrushEventHandler get_OnGetBrush()
	{
		TRtBrushEventHandler result = base.get_OnGetBrush();
		return result;
	}
	
	[MethodImpl(MethodImplOptions.Synchronized)]
	public new void set_OnGetBrush(TRtBrushEventHandler Value)
	{
		base.set_OnGetBrush(Value);
	}
	
	public new event TRtBrushEventHandler OnGetBrush
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			base.OnGetBrush += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			base.OnGetBrush -= value;
		}
	}
	
	[CLSCompliant(false)]
	[ComVisible(false)]
	public class LineSeriesMetaClass : TRtSeries.aq
	{
		public LineSeriesMetaClass() : base()
		{
			// This handle is also the one whose class constructor the static constructor below
			// forces to run.
			this.FInstanceTypeHandle = typeof(TRtLineSeries).TypeHandle;
			this.FClassParent = RtSeries.TRtSeries.aq.jr;
		}
		
		static LineSeriesMetaClass()
		{
			// The shared instance is stored before TRtLineSeries is initialised, and that step in
			// turn runs the RtSeries unit class constructor.
			RtSeries.TRtLineSeries.LineSeriesMetaClass.lx = new TRtLineSeries.LineSeriesMetaClass();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(RtSeries.TRtLineSeries.LineSeriesMetaClass.lx.FInstanceTypeHandle);
		}
		
		/// <summary>
		/// Returns object, so callers must cast the new series.
		/// </summary>
		public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
		{
			object result = new TRtLineSeries(AOwner);
			return result;
		}
	}
	
	static TRtLineSeries()
	{
		// RunClassConstructor does nothing if that constructor has already run, so repeat calls
		// are harmless.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
	}
	
	public TRtLineSeries(System.ComponentModel.Component AOwner) : base(AOwner)
	{
	}
	
}

}
