/*
 * Turns the differential graph type into its integral counterpart. It keeps the inherited
 * interpolation object and changes only what it asks of it: the integral's value at a point, the
 * integral's minima and maxima, and a formula caption chosen by interpolation method. A nested
 * factory builds instances for an owner and links to the differential factory as its parent.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtIntegral
{
	using RtInterpolationCalculations;
	using RtDifferential;
	[Borland.Delphi.TUnitNameAttribute("RtIntegral")]
	public partial class TRtIntegral : RtDifferential.TRtDifferential
	{
		[return: RtRichLabel.TRtRichCaption]
		protected internal override string GetFormula()
		{
			// Stays null when the interpolation method matches none of the three cases, so any
			// other method yields no formula text.
			string Result = default;
			switch (FInterpolation.InterpolationMethod)
			{
				case RtInterpolationCalculations.TRtInterpolationMethod.Akima:
					Result = Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAkimaIntegral");
					break;
				case RtInterpolationCalculations.TRtInterpolationMethod.CubicSpline:
					Result = Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNormalSplineIntegral");
					break;
				case RtInterpolationCalculations.TRtInterpolationMethod.ApproximativeSpline:
					Result = Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sApproxSplineIntegral");
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the interpolation's IntegralMinima array as it is; GetMaxima does the same with
		/// IntegralMaxima.
		/// </summary>
		protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMinima()
		{
			RtInterpolationCalculations.TRtDoublePoint[] Result = FInterpolation.IntegralMinima;
			return Result;
		}
		
		protected internal override RtInterpolationCalculations.TRtDoublePoint[] GetMaxima()
		{
			RtInterpolationCalculations.TRtDoublePoint[] Result = FInterpolation.IntegralMaxima;
			return Result;
		}
		
		/// <summary>
		/// The curve value at AtX is the integral of the interpolated data, evaluated by
		/// FInterpolation.
		/// </summary>
		public override double GetY(double AtX)
		{
			double Result = FInterpolation.Integral(AtX);
			return Result;
		}
		
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class RtIntegralFactory : RtDifferential.TRtDifferential.DifferentialFactory
		{
			public static RtIntegralFactory mr;

			public static new RtIntegralFactory Instance
			{
				get
				{
					return mr;
				}
			}

			public  RtIntegralFactory()
			{
				FInstanceTypeHandle = typeof(TRtIntegral).TypeHandle;
				// Reading DifferentialFactory.mq runs that factory's static constructor first if
				// it has not yet run, so the parent link is set to its shared instance.
				FClassParent = RtDifferential.TRtDifferential.DifferentialFactory.mq;
			}
			static RtIntegralFactory()
			{
				mr = new TRtIntegral.RtIntegralFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtIntegral).TypeHandle);
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TRtIntegral(AOwner);
				return Result;
			}
		}

		public class __ndb9930ba2b6543f14c4b15f5 : RtIntegralFactory
		{
			public static RtIntegralFactory __nb235c1e93c71e7796b98d39c
			{
				get
				{
					return mr;
				}
			}
		}
		
		static TRtIntegral()
		{
			//InitializeUnit
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIntegral.Units.RtIntegral).TypeHandle);
		}

		public TRtIntegral(System.ComponentModel.Component AOwner): base(AOwner)
		{
		}
	}
}
