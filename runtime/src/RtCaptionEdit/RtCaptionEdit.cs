/*
 * Keeps a growable array of caption-variable records, where the number in use (FCount) is tracked
 * apart from the allocated length (FCapacity). Grow adds one record through CheckCount, which
 * reallocates in steps of FIncrement. Assigning Count goes through SetCount and resizes the
 * storage to exactly the requested length. Delete shifts later records down and Clear only resets
 * the count, so Values exposes the whole backing array, including slots past Count. The other
 * members pass Delphi object services on to TObjectHelper, and each type's static constructor
 * first runs the unit's class constructor.
 */
namespace RtCaptionEdit {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.System;
    
    [TUnitNameAttribute("RtCaptionEdit")]
    public partial class TRtCaptionVariableRecVector {
        /// <summary>
        /// Class reference for the vector: it stores the vector's type handle, and the shared
        /// Instance is what the static class methods below receive as Self.
        /// </summary>
        public class CaptionVariableRecVectorFactory : ClassRef {
            public static CaptionVariableRecVectorFactory Instance = new CaptionVariableRecVectorFactory();
            public CaptionVariableRecVectorFactory() {
                FInstanceTypeHandle = typeof(TRtCaptionVariableRecVector).TypeHandle;
            }
        }
        /// <summary>
        /// Number of records in use, which may be less than FArray.Length.
        /// </summary>
        internal int FCount;
        /// <summary>
        /// Allocated length, the size that each reallocation gives FArray.
        /// </summary>
        internal int FCapacity;
        /// <summary>
        /// Step by which CheckCount raises the capacity; the constructor sets it to 10.
        /// </summary>
        internal int FIncrement;
        internal RtCaptionEdit.TRtCaptionVariableRec[] FArray;
        /// <summary>
        /// Sets both count and capacity to NewCount and reallocates to that exact length, so it can
        /// shrink as well as grow. For example, count 3, capacity 10 and NewCount 5 give a 5-slot
        /// array holding the first 5 old slots. It does nothing when NewCount already equals both.
        /// </summary>
        internal void SetCount(int NewCount) {
            if (((NewCount != this.FCapacity) 
                        || (NewCount != this.FCount))) {
                this.FCapacity = NewCount;
                TRtCaptionVariableRecVector n = this;
                RtCaptionEdit.TRtCaptionVariableRec[] r = this.FArray;
                int a = this.FCapacity;
                RtCaptionEdit.TRtCaptionVariableRec[] b = r;
                int _as = a;
                // A negative length is clamped to 0 for the allocation only.
                if ((a < 0)) {
                    _as = 0;
                }
                RtCaptionEdit.TRtCaptionVariableRec[] _by = new RtCaptionEdit.TRtCaptionVariableRec[_as];
                RtCaptionEdit.TRtCaptionVariableRec[] e = _by;
                // Copies min(old length, new length) records, and copies nothing when the old
                // array is null or the new length is not positive.
                if (((a > 0) 
                            && (b != null))) {
                    int i;
                    if (((i = b.Length) > a)) {
                        i = a;
                    }
                    if ((i > 0)) {
                        Array.Copy(b, e, i);
                    }
                }
                n.FArray = _by;
                this.FCount = NewCount;
            }
        }
        /// <summary>
        /// Makes room for NewCount records and raises FCount to it, never lowering it. Capacity
        /// grows in whole FIncrement steps: capacity 10 and NewCount 11 give 20, with the 10 old
        /// slots copied over. When NewCount equals the capacity, the loop adds nothing but the
        /// array is still reallocated at the same size.
        /// </summary>
        internal void CheckCount(int NewCount) {
            if ((NewCount >= this.FCapacity)) {
                while ((this.FCapacity < NewCount)) {
                    this.FCapacity += this.FIncrement;
                }
                TRtCaptionVariableRecVector n = this;
                RtCaptionEdit.TRtCaptionVariableRec[] r = this.FArray;
                int a = this.FCapacity;
                RtCaptionEdit.TRtCaptionVariableRec[] b = r;
                int _as = a;
                if ((a < 0)) {
                    _as = 0;
                }
                RtCaptionEdit.TRtCaptionVariableRec[] _by = new RtCaptionEdit.TRtCaptionVariableRec[_as];
                RtCaptionEdit.TRtCaptionVariableRec[] e = _by;
                if (((a > 0) 
                            && (b != null))) {
                    int i;
                    if (((i = b.Length) > a)) {
                        i = a;
                    }
                    if ((i > 0)) {
                        Array.Copy(b, e, i);
                    }
                }
                n.FArray = _by;
            }
            if ((NewCount >= this.FCount)) {
                this.FCount = NewCount;
            }
        }
        /// <summary>
        /// Starts with a count of 0 and a 10-slot array; FArray is still null here, so the copy
        /// branch is skipped.
        /// </summary>
        public TRtCaptionVariableRecVector() {
            this.FIncrement = 10;
            TRtCaptionVariableRecVector n = this;
            RtCaptionEdit.TRtCaptionVariableRec[] r = this.FArray;
            int a = this.FIncrement;
            RtCaptionEdit.TRtCaptionVariableRec[] b = r;
            int _as = a;
            if ((a < 0)) {
                _as = 0;
            }
            RtCaptionEdit.TRtCaptionVariableRec[] _by = new RtCaptionEdit.TRtCaptionVariableRec[_as];
            RtCaptionEdit.TRtCaptionVariableRec[] e = _by;
            if (((a > 0) 
                        && (b != null))) {
                int i;
                if (((i = b.Length) > a)) {
                    i = a;
                }
                if ((i > 0)) {
                    Array.Copy(b, e, i);
                }
            }
            n.FArray = _by;
            this.FCount = 0;
            this.FCapacity = this.FIncrement;
        }
        /// <summary>
        /// Adds one slot and returns the new count, so the added record sits at index result - 1;
        /// after Clear or Delete that slot may still hold an earlier record's data.
        /// </summary>
        public int Grow() {
            this.CheckCount((this.FCount + 1));
            int a = this.FCount;
            return a;
        }
        /// <summary>
        /// Only the count is reset; the array, its capacity and the old records stay in place.
        /// </summary>
        public void Clear() {
            this.FCount = 0;
        }
        /// <summary>
        /// Removes the record at Idx by copying each later record one place down and then lowering
        /// the count. For example, count 4 and Idx 1 copy slots 2 and 3 into 1 and 2 and leave a
        /// count of 3. An Idx at or past the count is ignored, and the last old slot keeps its now
        /// duplicated record.
        /// </summary>
        public void Delete(int Idx) {
            if ((Idx < this.FCount)) {
                if ((this.FCount > (Idx + 1))) {
                    int e = Idx;
                    int a;
                    int b = (this.FCount - 2);
                    a = e;
                    if ((b >= a)) {
                        // b becomes the exclusive end FCount - 1, so the loop stops after moving
                        // the last record in use.
                        b++;
                        do {
                            ref RtCaptionEdit.TRtCaptionVariableRec _i = ref this.FArray[a];
                            _i = this.FArray[(a + 1)];
                            a++;
                        }
                        while ((a != b));
                    }
                }
                this.FCount--;
            }
        }
        [BrowsableAttribute(false)]
        public RtCaptionEdit.TRtCaptionVariableRec[] Values {
            get {
                // Returns the backing array itself, whose length is the capacity; only the first
                // Count entries are in use.
                RtCaptionEdit.TRtCaptionVariableRec[] a = this.FArray;
                return a;
            }
        }
        [BrowsableAttribute(false)]
        public int Count {
            get {
                int a = this.FCount;
                return a;
            }
            set {
                // Goes through SetCount, so assigning resizes the storage to exactly this value.
                this.SetCount(value);
            }
        }
        /// <summary>
        /// Free and the members below pass the call on to TObjectHelper; the static ones take the
        /// class reference as Self instead of an instance.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
        public Borland.Delphi.ClassRef ClassType() {
            ClassRef result = TObjectHelper.ClassType(this);
            return result;
        }
        [TMethodAttribute(4u)]
        public static string ClassName(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self) {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        [TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
        public static Borland.Delphi.ClassRef ClassParent(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self) {
            ClassRef result = TObjectHelper.ClassParent(Self);
            return result;
        }
        [TMethodAttribute(4u)]
        public static Type ClassInfo(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self) {
            Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self, Borland.Delphi.ClassRef AClass) {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        [TMethodAttribute(4u)]
        public static string MethodName(RtCaptionEdit.TRtCaptionVariableRecVector.CaptionVariableRecVectorFactory Self, System.Reflection.MemberInfo ACode) {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref (Message));
        }
        /// <summary>
        /// Runs the RtCaptionEdit unit's class constructor before this type is first used.
        /// </summary>
        static TRtCaptionVariableRecVector() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
        }
    }
    
    /// <summary>
    /// One caption-variable entry: an edit start and length, plus variable and value strings.
    /// </summary>
    [StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
    [TUnitNameAttribute("RtCaptionEdit")]
    public struct TRtCaptionVariableRec {
        public int EditStart;
        public int EditLength;
        public string Variable;
        public string Value;
        static TRtCaptionVariableRec() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
        }
    }
}
