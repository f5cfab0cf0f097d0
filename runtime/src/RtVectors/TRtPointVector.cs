/*
 * Keeps a growable list of PointF values, with a used count (FCount) that sits inside an allocated
 * capacity (FCapacity) grown in steps of FIncrement. Reads go through GetValue, GetX and GetY,
 * which check the index against the count. Writes go through CheckCount first, so writing past the
 * end grows the array and raises the count. The public indexer, the X/Y accessors, Add and Count
 * all route into these internal helpers, and the nested enumerator walks positions 0 to Count-1
 * through the indexer.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace RtVectors
{
    public class TRtPointVector
    {
        internal int FCount;
        internal int FCapacity;
        internal int FIncrement;
        internal PointF[] FArray;

        /// <summary>
        /// Sets the capacity to exactly NewCount, but only when NewCount is not smaller than the
        /// current capacity, so the Capacity setter never shrinks the array. Unlike CheckCount, it
        /// ignores FIncrement and leaves FCount unchanged.
        /// </summary>
        internal void SetCapacity(int NewCount)
        {
            if (NewCount >= FCapacity)
            {
                FCapacity = NewCount;
                Array.Resize(ref FArray, FCapacity);
            }
        }

        /// <summary>
        /// Builds, but does not throw, a range error whose message is a localized resource string
        /// formatted with the index. Callers throw the returned exception themselves.
        /// </summary>
        internal static Exception IndexOutOfRange(int Index)
        {
            string message = Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVectorIdxOutOfRange");
            return Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.ERangeError.RangeErrorClass.Instance, message, new object[] { Index });
        }

        internal PointF GetValue(int Index)
        {
            // Reads are limited to positions below FCount, even though the array may hold more
            // slots than that.
            if (Index < FCount)
            {
                return FArray[Index];
            }
            throw IndexOutOfRange(Index);
        }

        /// <summary>
        /// Grows the capacity in whole steps of FIncrement. For example, with capacity 128 and
        /// increment 128, a NewCount of 300 gives 256 and then 384. FCount is raised to NewCount
        /// here but never lowered.
        /// </summary>
        internal void CheckCount(int NewCount)
        {
            if (NewCount > FCapacity)
            {
                while (FCapacity < NewCount)
                {
                    FCapacity += FIncrement;
                }
                Array.Resize(ref FArray, FCapacity);
            }
            if (NewCount >= FCount)
            {
                FCount = NewCount;
            }
        }

        /// <summary>
        /// Writing past Count extends Count to Index + 1. Any skipped slots keep whatever the array
        /// already held, which after Clear can be earlier points.
        /// </summary>
        internal void SetValue(int Index, PointF Value)
        {
            CheckCount(Index + 1);
            FArray[Index] = Value;
        }

        internal float GetX(int Index)
        {
            if (Index < FCount)
            {
                return FArray[Index].X;
            }
            throw IndexOutOfRange(Index);
        }

        internal void SetX(int Index, float Value)
        {
            CheckCount(Index + 1);
            FArray[Index].X = Value;
        }

        internal float GetY(int Index)
        {
            if (Index < FCount)
            {
                return FArray[Index].Y;
            }
            throw IndexOutOfRange(Index);
        }

        internal void SetY(int Index, float Value)
        {
            CheckCount(Index + 1);
            FArray[Index].Y = Value;
        }

        public TRtPointVector() : this(0)
        {
        }

        /// <summary>
        /// NewCount serves as both the initial capacity and the growth step. Zero or a negative
        /// value falls back to 128.
        /// </summary>
        public TRtPointVector(int NewCount)
        {
            if (NewCount > 0)
            {
                FIncrement = NewCount;
            }
            else
            {
                FIncrement = 128;
            }
            Array.Resize(ref FArray, FIncrement);
            FCount = 0;
            FCapacity = FIncrement;
        }

        /// <summary>
        /// Returns the new count, which is the one-based position of the added point. Adding to an
        /// empty vector stores at slot 0 and returns 1.
        /// </summary>
        public int Add(PointF Value)
        {
            CheckCount(FCount + 1);
            FArray[FCount - 1] = Value;
            return FCount;
        }

        /// <summary>
        /// Only the count is reset; the array contents and capacity are kept.
        /// </summary>
        public void Clear()
        {
            FCount = 0;
        }

        public TRtPointVectorEnum GetEnumerator()
        {
            return new TRtPointVectorEnum(this);
        }

        [Browsable(false)]
        public int Capacity
        {
            get
            {
                return FCapacity;
            }
            set
            {
                SetCapacity(value);
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public PointF this[int Index]
        {
            get
            {
                return GetValue(Index);
            }
            set
            {
                SetValue(Index, value);
            }
        }

        public float get_X(int Index)
        {
            return GetX(Index);
        }

        public void set_X(int Index, float Value)
        {
            SetX(Index, Value);
        }

        public float get_Y(int Index)
        {
            return GetY(Index);
        }

        public void set_Y(int Index, float Value)
        {
            SetY(Index, Value);
        }

        /// <summary>
        /// Returns the backing array itself, whose length is Capacity rather than Count. The array
        /// is replaced with a new one whenever the vector grows.
        /// </summary>
        [Browsable(false)]
        public PointF[] Values
        {
            get
            {
                return FArray;
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return FCount;
            }
            set
            {
                // CheckCount grows the array when needed, and the following assignment also allows
                // Count to shrink, which CheckCount alone never does.
                CheckCount(value);
                FCount = value;
            }
        }

        /// <summary>
        /// Starts before the first item. MoveNext compares against Count on each call, and Current
        /// reads through the indexer, so it is range-checked.
        /// </summary>
        public class TRtPointVectorEnum
        {
            internal int FIndex;
            internal TRtPointVector FVector;

            public TRtPointVectorEnum(TRtPointVector AVector)
            {
                FIndex = -1;
                FVector = AVector;
            }

            public PointF GetCurrent()
            {
                return FVector[FIndex];
            }

            public bool MoveNext()
            {
                bool result = (FIndex < FVector.Count - 1);

                if (result)
                {
                    FIndex++;
                }
                return result;
            }

            [Browsable(false)]
            public PointF Current
            {
                get
                {
                    return GetCurrent();
                }
            }
        }
    }
}
