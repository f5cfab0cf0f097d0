/*
 * Holds the x, y and optional weight vectors, an x range and an outlier switch, and gives each
 * data index a transformed value, a weight and a validity flag. Subclasses override Calculate and
 * read the data only through XAt, YAt, WeightAt and IsValid, so each optional transformation
 * delegate is applied consistently. The nested meta class and the wrapper methods below it forward
 * class-reference and object operations to TObjectHelper.
 */
using System;
using Borland.Delphi;

namespace RtFunctionSeries
{
	[TUnitName("RtFunctionSeries")]
	public partial class TRtCalculation
	{
		public RtVectors.TRtCustomDoubleVector XData;
		public RtVectors.TRtCustomDoubleVector YData;
		public RtVectors.TRtCustomDoubleVector Weight;
		public double Start;
		public double Stop;
		public bool OutliersVisible;
		public RtSeries.TRtValueTransformation mXValueTransformation;
		public RtSeries.TRtValueTransformation mYValueTransformation;
		public RtSeries.TRtValueTransformation mWeightValueTransformation;

		public TRtCalculation()
		{
			RtFunctionSeries.Units.RtFunctionSeries.TestDemo();
			// Start and Stop default to the whole double range, so IsValid excludes no point by x
			// range until a caller narrows them.
			Start = -Borland.Vcl.Units.Math.MaxDouble;
			Stop = Borland.Vcl.Units.Math.MaxDouble;
		}

		/// <summary>
		/// NaN or infinity becomes an OverflowException, which derives from ArithmeticException, so
		/// the catch (ArithmeticException) blocks in subclasses also catch a failed accumulation.
		/// </summary>
		protected static double CheckFinite(double Value)
		{
			if (double.IsNaN(Value) || double.IsInfinity(Value))
			{
				throw new System.OverflowException();
			}
			return Value;
		}

		/// <summary>
		/// Virtual so subclasses can transform further. When a delegate is set, its return value
		/// replaces the raw value, and it receives the index as well.
		/// </summary>
		public virtual double XAt(int Idx)
		{double result;
			result = XData[Idx];
			if (mXValueTransformation != null)
			{
				RtSeries.TRtTransformEventArgs Args = new RtSeries.TRtTransformEventArgs();
				Args.Value = result;
				Args.Index = Idx;
				result = mXValueTransformation(this, Args);
			}
			return result;
		}

		public virtual double YAt(int Idx)
		{double result;
			result = YData[Idx];
			if (mYValueTransformation != null)
			{
				RtSeries.TRtTransformEventArgs Args = new RtSeries.TRtTransformEventArgs();
				Args.Value = result;
				Args.Index = Idx;
				result = mYValueTransformation(this, Args);
			}
			return result;
		}

		/// <summary>
		/// A negative weight counts by its absolute value, so -2 gives 2. Without a Weight vector
		/// every point weighs 1. The transformation runs afterwards, and its result is also made
		/// absolute and checked for finiteness.
		/// </summary>
		public double WeightAt(int Idx)
		{double result = 0;
			if (Weight != null)
			{
				result = CheckFinite(Math.Abs(Weight[Idx]));
			}
			else
			{
				result = 1;
			}
			if (mWeightValueTransformation != null)
			{
				RtSeries.TRtTransformEventArgs Args = new RtSeries.TRtTransformEventArgs();
				Args.Value = result;
				Args.Index = Idx;
				result = CheckFinite(Math.Abs(mWeightValueTransformation(this, Args)));
			}
			return result;
		}

		/// <summary>
		/// With OutliersVisible set, every index is valid, even outside Start..Stop. Otherwise a
		/// point is dropped if any vector marks it as an outlier or its raw XData value lies
		/// outside the closed range [Start, Stop]. The range test uses XData, not XAt, so
		/// transformations do not move points in or out of range.
		/// </summary>
		public bool IsValid(int Idx)
		{bool result = false;
			if (OutliersVisible)
			{
				result = true;
			}
			else
			{
				result = !(XData.IsOutlier(Idx) || YData.IsOutlier(Idx) || XData[Idx] < Start || XData[Idx] > Stop);
				if (Weight != null)
				{
					result = result && !Weight.IsOutlier(Idx);
				}
			}
			return result;
		}

		/// <summary>
		/// Does nothing here; subclasses put the fitting in their overrides.
		/// </summary>
		public virtual void Calculate()
		{}

		/// <summary>
		/// Class reference whose type handle is TRtCalculation; the static class-information
		/// wrappers take it as Self.
		/// </summary>
		public class CalculationMeta : ClassRef
		{
			public static CalculationMeta Instance = new CalculationMeta();

			public CalculationMeta()
			{
				FInstanceTypeHandle = typeof(TRtCalculation).TypeHandle;
			}
		}

		/// <summary>
		/// These members only forward to TObjectHelper with this instance or the given class
		/// reference.
		/// </summary>
		public void Free()
		{   TObjectHelper.Free(this);  }

		public ClassRef ClassType()
		{   return TObjectHelper.ClassType(this);  }

		public static String ClassName(CalculationMeta Self)
		{   return TObjectHelper.ClassName(Self);  }

		public static bool ClassNameIs(CalculationMeta Self, String Name)
		{   return TObjectHelper.ClassNameIs(Self, Name);  }

		public static ClassRef ClassParent(CalculationMeta Self)
		{   return TObjectHelper.ClassParent(Self);  }

		public static Type ClassInfo(CalculationMeta Self)
		{   return TObjectHelper.ClassInfo(Self);  }

		public static bool InheritsFrom(CalculationMeta Self, ClassRef AClass)
		{   return TObjectHelper.InheritsFrom(Self, AClass);  }

		public static System.Reflection.MemberInfo MethodAddress(CalculationMeta Self, String AName)
		{   return TObjectHelper.MethodAddress(Self, AName);  }

		public static String MethodName(CalculationMeta Self, System.Reflection.MemberInfo ACode)
		{   return TObjectHelper.MethodName(Self, ACode);  }

		public Object FieldAddress(String AName)
		{   return TObjectHelper.FieldAddress(this, AName);  }

		public void Dispatch(ref Object Message)
		{   TObjectHelper.Dispatch(this, ref Message);  }


	}


}
