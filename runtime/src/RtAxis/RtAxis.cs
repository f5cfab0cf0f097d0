/*
 * Declares value structs for axis label events, seconds and date-time tick settings, and
 * point-search results, plus a growable boolean vector and a form that hides itself when
 * deactivated. The vector keeps a logical count (FCount) inside a larger backing array
 * (FCapacity), and grows that array in steps of FIncrement. Add, SetValue and the indexer setter
 * go through CheckCount to make room. Reads past the count raise a range error, and Count's setter
 * resizes the array to the exact count.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtAxis
{
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("RtAxis")]
    public struct TRtScaleLabelEventArgs
    {
        public double Value;
        public string Caption;
    }
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("RtAxis")]
    public struct TRtSecParameters
    {
        public TRtDtRegion Rgn;
        public int Exponent;
        public RtDateTime.TRtSecondsFormatRange Format;
    }
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("RtAxis")]
    public struct TRtDtParameters
    {
        public TRtDtRegion MajorRgn;
        public TRtDtRegion MinorRgn;
        public int Increment;
        public int MajorMod;
        public int LabelMod;
        public string Format;
    }
}

namespace RtVectors
{
    [TUnitName("RtVectors")]
    public partial class TRtBooleanVector
    {
        /// <summary>
        /// Number of elements in use; FArray may be longer, and slots from FCount up to FCapacity
        /// are spare.
        /// </summary>
        internal int FCount;
        internal int FCapacity;
        /// <summary>
        /// Growth step set once by the constructor, always positive, so the loop in CheckCount
        /// ends.
        /// </summary>
        internal int FIncrement;
        internal bool[] FArray;

        public class BooleanVectorMeta : ClassRef
        {
            /// <summary>
            /// Shared class reference whose type handle points at TRtBooleanVector, passed as Self
            /// to the static class-level helpers below.
            /// </summary>
            public static BooleanVectorMeta Instance = new BooleanVectorMeta();

            public BooleanVectorMeta()
            {
                FInstanceTypeHandle = typeof(TRtBooleanVector).TypeHandle;
            }
        }

        /// <summary>
        /// Returns a new array of the requested length holding the first min(old, new) elements,
        /// with the rest false; for example, 3 elements resized to 5 keeps those 3 and appends 2
        /// false slots. A negative length gives an empty array.
        /// </summary>
        private static bool[] ResizeArray(bool[] source, int length)
        {
            bool[] target = new bool[length < 0 ? 0 : length];
            if (length > 0 && source != null)
            {
                int copyCount = source.Length > length ? length : source.Length;
                if (copyCount > 0)
                {
                    System.Array.Copy(source, target, copyCount);
                }
            }
            return target;
        }

        /// <summary>
        /// Sets capacity and count to exactly NewCount, truncating or zero-filling the array,
        /// unlike CheckCount which rounds up by FIncrement and never shrinks.
        /// </summary>
        internal void SetCount(int NewCount)
        {
            if (((NewCount != FCapacity) || (NewCount != FCount)))
            {
                FCapacity = NewCount;
                (this).FArray = ResizeArray(FArray, FCapacity);
                FCount = NewCount;
            }
        }

        /// <summary>
        /// Grows capacity in whole steps of FIncrement until it reaches NewCount; for example,
        /// capacity 128 with step 128 and NewCount 300 becomes 384. The count is raised to NewCount
        /// but never lowered.
        /// </summary>
        internal void CheckCount(int NewCount)
        {
            if ((NewCount >= FCapacity))
            {
                while ((FCapacity < NewCount))
                {
                    FCapacity += FIncrement;
                }
                (this).FArray = ResizeArray(FArray, FCapacity);
            }
            if ((NewCount >= FCount))
            {
                FCount = NewCount;
            }
        }

        internal bool GetValue(int i)
        {
            bool RtAxisResult;
            // Indices at or past the count are refused even when the backing array is long enough.
            if ((i < FCount))
            {
                RtAxisResult = FArray[i];
            }
            else
            {
                throw Borland.Vcl.ExceptionHelper.CreateFmt(ERangeError.RangeErrorClass.Instance, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVectorIdxOutOfRange"), new object[] { i });
            }
            return RtAxisResult;
        }

        internal void SetValue(int i, bool n)
        {
            // Writing past the end extends the count to i + 1, so the gap between the old count
            // and i reads as whatever the array already held there.
            CheckCount(i + 1);
            (this).FArray[i] = n;
        }

        public TRtBooleanVector() : this(0)
        {
        }

        public TRtBooleanVector(int NewCount)
        {
            // A positive argument sets both the initial capacity and the growth step; zero or less
            // falls back to 128.
            if ((NewCount > 0))
            {
                FIncrement = NewCount;
            }
            else
            {
                FIncrement = 128;
            }
            (this).FArray = ResizeArray(FArray, FIncrement);
            FCount = 0;
            FCapacity = FIncrement;
        }

        public int Add(bool n)
        {
            // CheckCount has already raised FCount, so the new value goes at FCount - 1. The
            // return value is the new count, one more than the slot used; the first Add on an
            // empty vector stores at 0 and returns 1.
            CheckCount(FCount + 1);
            FArray[FCount - 1] = n;
             int result = FCount;
             
             return result;
        }

        public void Clear()
        {
            // Only the count is reset; capacity and array contents stay, so Values still exposes
            // the old entries.
            FCount = 0;
        }

        public void Delete(int Idx)
        {
            // An index at or past the count does nothing.
            if ((Idx < FCount))
            {
                // Shifts later elements down one place; for example, with count 4, deleting at 1
                // moves items 2 and 3 to 1 and 2, and the count becomes 3. Capacity is left
                // unchanged.
                if ((FCount > (Idx + 1)))
                {
                    for (int _countingVar_ = Idx; _countingVar_ < FCount - 1; _countingVar_++)
                    {
                        FArray[_countingVar_] = FArray[_countingVar_ + 1];
                    }
                }
                FCount--;
            }
        }
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public bool this[int i]
        {
            get
            {
                 bool RtAxisResult = GetValue(i);
                 
                 return RtAxisResult;
            }
            set
            {
                SetValue(i, value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool[] Values
        {
            get
            {
                 bool[] RtAxisResult = FArray;
                 
                 return RtAxisResult;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                 int RtAxisResult = FCount;
                 
                 return RtAxisResult;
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

        [TMethod(4u)]
        public static string ClassName(BooleanVectorMeta Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(BooleanVectorMeta Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(ClassRef))]
        public static ClassRef ClassParent(BooleanVectorMeta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(BooleanVectorMeta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(BooleanVectorMeta Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(BooleanVectorMeta Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(BooleanVectorMeta Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}

namespace RtGraph2D
{
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("RtGraph2D")]
    public struct TRtFindSeriesPointResult
    {
        public bool Found;
        public object InSeries;
        public int Index;
        public double X;
        public double Y;
    }
}

namespace RtAreaStylesPick
{
    [TUnitName("RtAreaStylesPick")]
    public class TAreaStylesFrm : Borland.Vcl.TForm
    {
        public RtAreaStylesList.TRtAreaStylesList AreaStylesList;

        /// <summary>
        /// Hides the form as soon as it loses activation, so it acts as a popup that closes when
        /// focus moves elsewhere.
        /// </summary>
        public void FormDeactivate(object Sender)
        {
            Hide();
        }

        public TAreaStylesFrm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TAreaStylesFrm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TCustomForm.TCreateMode))] TCustomForm.TCreateMode Mode) : base(AOwner, Dummy, Mode)
        {
        }
    }
}
