/*
 * Keeps a growable list of TRtRichCaptionRec records and adds two small argument structs for
 * legend items. The vector holds a backing array FArray whose first FCount slots are live, while
 * FCapacity tracks the allocated size. Writes through Add or the indexer call CheckCount, which
 * grows capacity in steps of FIncrement, whereas the Count setter resizes to an exact size. Clear
 * and Delete only lower FCount, so old records stay in the array until they are overwritten.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtRichLabel
{
	using RtRichLabel.Units;
	[TUnitName("RtRichLabel")]
	public partial class TRtRichCaptionRecVector
	{
		/// <summary>
		/// Singleton class reference whose type handle points at TRtRichCaptionRecVector; the
		/// static class-method wrappers below take it as Self.
		/// </summary>
		public class RichCaptionRecVectorFactory : ClassRef
		{
			public static RichCaptionRecVectorFactory Instance = new RichCaptionRecVectorFactory();

			public RichCaptionRecVectorFactory()
			{
				FInstanceTypeHandle = typeof(TRtRichCaptionRecVector).TypeHandle;
			}
		}

		internal int FCount, FCapacity, FIncrement;
		internal TRtRichCaptionRec[] FArray;
		internal TRtRichCaptionRec GetValue(int i)
		{
			TRtRichCaptionRec Result = default(TRtRichCaptionRec);
			// Only the upper bound is checked, so a read at or past Count raises ERangeError with
			// the index in the message.
			if (i < FCount)
				Result = FArray[i];
			else
				throw ExceptionHelper.CreateFmt(ERangeError.RangeErrorClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVectorIdxOutOfRange"), new object[]{i});
			return Result;
		}

		/// <summary>
		/// Always returns a new array; a negative length becomes 0, and min(old length, NewLength)
		/// items are copied, e.g. 20 old items resized to 5 keep the first 5.
		/// </summary>
		private static TRtRichCaptionRec[] ResizeArray(TRtRichCaptionRec[] Source, int NewLength)
		{
			int Length = NewLength;
			if (Length < 0)
				Length = 0;
			TRtRichCaptionRec[] Result = new TRtRichCaptionRec[Length];
			if ((NewLength > 0) && (Source != null))
			{
				int Copied = Source.Length;
				if (Copied > NewLength)
					Copied = NewLength;
				if (Copied > 0)
					System.Array.Copy(Source, Result, Copied);
			}
			return Result;
		}

		internal void SetCount(int NewCount)
		{
			// Capacity and count both become exactly NewCount, so count 3 with capacity 20 and
			// SetCount(3) still reallocates to length 3.
			if (((NewCount != FCapacity) || (NewCount != FCount)))
			{
				FCapacity = NewCount;
				FArray = ResizeArray(FArray, FCapacity);
				FCount = NewCount;
			}
		}

		internal void CheckCount(int NewCount)
		{
			// Capacity climbs in whole increments, e.g. capacity 20 with increment 20 and NewCount
			// 45 goes 40 then 60.
			if ((NewCount >= FCapacity))
			{
				while ((FCapacity < NewCount))
					FCapacity += FIncrement;
				FArray = ResizeArray(FArray, FCapacity);
			}
			// Count is only ever raised here, never lowered.
			if ((NewCount >= FCount))
				FCount = NewCount;
		}

		internal void SetValue(int i, TRtRichCaptionRec n)
		{
			// Writing past Count extends Count to i+1, and slots in the gap show whatever the
			// array already held, including records left by Clear or Delete.
			CheckCount(i + 1);
			FArray[i] = n;
		}

		public TRtRichCaptionRecVector()
			: this(0)
		{
		}

		public TRtRichCaptionRecVector(int NewCount)
			: base()
		{
			// The argument is both the initial capacity and the growth step; zero or less falls
			// back to 20.
			if ((NewCount > 0))
				FIncrement = NewCount;
			else
				FIncrement = 20;
			FArray = ResizeArray(FArray, FIncrement);
			FCount = 0;
			FCapacity = FIncrement;
		}

		public int Add([In] TRtRichCaptionRec n)
		{
			CheckCount(FCount + 1);
			FArray[FCount - 1] = n;
			// Returns the new count, i.e. index+1: the first Add on an empty vector stores at 0
			// and returns 1.
			return FCount;
		}

		public void Clear()
		{
			// The array and its capacity are kept.
			FCount = 0;
		}

		public void Delete(int Pos)
		{
			// A Pos at or past Count is silently ignored.
			if ((Pos < FCount))
			{
				if ((FCount > Pos + 1))
				{
					// Shifts later items left, e.g. count 4 and Delete(1) moves items 2 and 3 to 1
					// and 2, leaving a copy of the old last item in slot 3.
					for (int i = Pos, Last = FCount - 2; i <= Last; i++)
						FArray[i] = FArray[i + 1];
				}
				FCount--;
			}
		}

		[IndexerName("Items")]
		[Browsable(false)]
		public TRtRichCaptionRec this[int i]
		{
			get
			{
				TRtRichCaptionRec Result = default(TRtRichCaptionRec);
				Result = GetValue(i);
				return Result;
			}
			set
			{
				SetValue(i, value);
			}
		}

		/// <summary>
		/// Hands out the backing array itself, whose length is the capacity, so only the first
		/// Count entries are live.
		/// </summary>
		[Browsable(false)]
		public TRtRichCaptionRec[] Values
		{
			get
			{
				TRtRichCaptionRec[] Result = null;
				Result = FArray;
				return Result;
			}
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				int Result = 0;
				Result = FCount;
				return Result;
			}
			set
			{
				SetCount(value);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These class-method wrappers pass the factory as Self and forward to TObjectHelper.
		/// </summary>
		[TMethod(4)]
		public static string ClassName(RichCaptionRecVectorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(RichCaptionRecVectorFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(RichCaptionRecVectorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static Type ClassInfo(RichCaptionRecVectorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(RichCaptionRecVectorFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(RichCaptionRecVectorFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(RichCaptionRecVectorFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}

namespace RtLegend
{
	using RtLegend.Units;
	/// <summary>
	/// Groups the Graphics, bounds and item index handed over together for one legend entry.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("RtLegend")]
	public struct TRtLegendItemDrawArgs
	{
		public System.Drawing.Graphics Graphics;
		public Rectangle Rect;
		public int Index;
	}
}

namespace RtLegend
{
	using RtLegend.Units;
	/// <summary>
	/// Pairs a caption string with the index of its legend item.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("RtLegend")]
	public struct TRtLegendItemCaptionEventArgs
	{
		public string Caption;
		public int Index;
	}
}
