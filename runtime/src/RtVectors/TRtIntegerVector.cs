/*
 * A growable int array. FArray holds the items, FCapacity tracks the array length and FCount says
 * how many leading slots are in use. Writes past the end go through CheckCount, which grows the
 * array in steps of FIncrement and raises FCount. Reads are limited to indices below FCount. Clear
 * and Delete only lower FCount, so slots past Count keep their old values until they are
 * overwritten. The remaining class-style methods hand off to TObjectHelper.
 */
namespace RtVectors
{
    [Borland.Delphi.TUnitNameAttribute("RtVectors")]
    public partial class TRtIntegerVector
    {

        /// <summary>
        /// Number of leading FArray slots that count as items.
        /// </summary>
        internal int FCount;

        /// <summary>
        /// Tracks FArray's length and is changed together with every Array.Resize call.
        /// </summary>
        internal int FCapacity;

        /// <summary>
        /// Step used when growing. It is set only in the constructor and is always positive, which
        /// lets CheckCount's loop finish.
        /// </summary>
        internal int FIncrement;

        internal int[] FArray;

        internal int GetValue(int i)
        {
            int result;
            // Indices at or past Count raise ERangeError with the localized sVectorIdxOutOfRange
            // message, which includes the index.
            if (i < FCount)
            {
                result = FArray[i];
            }
            else
            {
                throw Borland.Vcl.ExceptionHelper.CreateFmt(
                            Borland.Delphi.ERangeError.RangeErrorClass.Instance,
                            Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize),
                                        "RtLocalize:sVectorIdxOutOfRange"),
                            new object[] {
                                        i});
            }
            return result;
        }

        /// <summary>
        /// Setting Count resizes the array to exactly NewCount, so capacity may shrink; new slots
        /// are zero and dropped values are lost.
        /// </summary>
        internal void SetCount(int NewCount)
        {
            if (NewCount != FCapacity || NewCount != FCount)
            {
                FCapacity = NewCount;
                System.Array.Resize(ref this.FArray, System.Math.Max(FCapacity, 0));
                FCount = NewCount;
            }
        }

        /// <summary>
        /// Grows capacity to the first multiple-step value that is at least NewCount. With capacity
        /// 128, increment 128 and NewCount 300, it grows to 256 and then 384. FCount only ever
        /// rises here.
        /// </summary>
        internal void CheckCount(int NewCount)
        {
            if (NewCount >= FCapacity)
            {
                while (FCapacity < NewCount)
                {
                    FCapacity = FCapacity + FIncrement;
                }
                System.Array.Resize(ref this.FArray, System.Math.Max(FCapacity, 0));
            }
            if (NewCount >= FCount)
            {
                FCount = NewCount;
            }
        }

        /// <summary>
        /// Writing beyond Count extends Count to i + 1. Slots in between keep whatever the array
        /// held: zero for newly grown slots, or old values left by Clear or Delete.
        /// </summary>
        internal void SetValue(int i, int n)
        {
            CheckCount(i + 1);
            this.FArray[i] = n;
        }

        /// <summary>
        /// Capacity only grows. A smaller value is ignored and Count is unchanged.
        /// </summary>
        internal void SetCapacity(int NewCount)
        {
            if (NewCount >= FCapacity)
            {
                FCapacity = NewCount;
                System.Array.Resize(ref this.FArray, System.Math.Max(FCapacity, 0));
            }
        }

        public TRtIntegerVector()
            : this(0)
        {
        }

        /// <summary>
        /// NewCount sets the starting capacity and growth step, not the item count. Zero or
        /// negative values fall back to 128, and the vector starts empty.
        /// </summary>
        public TRtIntegerVector(int NewCount)
        {
            if (NewCount > 0)
            {
                FIncrement = NewCount;
            }
            else
            {
                FIncrement = 128;
            }
            System.Array.Resize(ref this.FArray, System.Math.Max(FIncrement, 0));
            FCount = 0;
            FCapacity = FIncrement;
        }

        /// <summary>
        /// Returns the new Count, which is one more than the item's index: adding to an empty
        /// vector returns 1.
        /// </summary>
        public int Add([System.Runtime.InteropServices.InAttribute()]  int n)
        {
            int result;
            CheckCount(FCount + 1);
            this.FArray[FCount - 1] = n;
            result = FCount;
            return result;
        }

        /// <summary>
        /// Keeps the array and capacity; only the item count is reset.
        /// </summary>
        public void Clear()
        {
            FCount = 0;
        }

        /// <summary>
        /// Indices at or past Count are ignored. For Count 5 and Idx 1, slots 1 to 3 receive the
        /// values from 2 to 4, then Count becomes 4.
        /// </summary>
        public void Delete(int Idx)
        {
            if (Idx < FCount)
            {
                if (FCount > Idx + 1)
                {
                    // endIdx is moved one past the last target slot, so the loop copies each i
                    // from Idx to Count - 2.
                    int endIdx = FCount - 2;
                    {
                        int i = Idx;
                        if (endIdx >= i)
                        {
                            endIdx++;
                            do
                            {
                                this.FArray[i] = this.FArray[i + 1];
                                i++;
                            } while (i != endIdx);
                        }
                    }
                }
                FCount--;
            }
        }

        [System.Runtime.CompilerServices.IndexerNameAttribute("Items")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public int this[int i]
        {
            get
            {
                int result;
                result = GetValue(i);
                return result;
            }
            set
            {
                SetValue(i, value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public int[] Values
        {
            get
            {
                int[] result;
                // Returns the backing array itself. Its length is Capacity, not Count, and a later
                // resize replaces it, so a reference kept earlier stops showing new writes.
                result = this.FArray;
                return result;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public int Capacity
        {
            get
            {
                int result;
                result = FCapacity;
                return result;
            }
            set
            {
                SetCapacity(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public int Count
        {
            get
            {
                int result;
                result = FCount;
                return result;
            }
            // Goes through SetCount, which resizes the array to exactly the new count.
            set
            {
                SetCount(value);
            }
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return : Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
        public Borland.Delphi.ClassRef ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These class procedures take an IntegerVectorClass reference as Self and pass it to
        /// TObjectHelper.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static string ClassName(RtVectors.TRtIntegerVector.IntegerVectorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static bool ClassNameIs(RtVectors.TRtIntegerVector.IntegerVectorClass Self, [System.Runtime.InteropServices.InAttribute()]  string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        [return : Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
        public static Borland.Delphi.ClassRef ClassParent(RtVectors.TRtIntegerVector.IntegerVectorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static System.Type ClassInfo(RtVectors.TRtIntegerVector.IntegerVectorClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static bool InheritsFrom(RtVectors.TRtIntegerVector.IntegerVectorClass Self, Borland.Delphi.ClassRef AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static System.Reflection.MemberInfo MethodAddress(RtVectors.TRtIntegerVector.IntegerVectorClass Self, [System.Runtime.InteropServices.InAttribute()]  string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkClassProcedure)]
        public static string MethodName(RtVectors.TRtIntegerVector.IntegerVectorClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()]  string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the RtVectors unit type's class constructor so its initialization has happened.
        /// </summary>
        static TRtIntegerVector()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
        }
    }
}
