/*
 * Growable array of float values with a separate count and capacity. FArray holds the storage,
 * FCount the number of valid entries and FCapacity the allocated length, which grows in steps of
 * FIncrement. Writes through the indexer or Add extend the count and grow the storage through
 * CheckCount, while reads reject an index at or past the count. Clear and Delete only lower the
 * count and keep the storage; setting Count resizes the storage to exactly that size.
 */
namespace RtVectors
{
using Borland.Delphi;
using Borland.Vcl.Units;
using RtLocalize.Units;
using RtVectors.Units;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;

[Borland.Delphi.TUnitNameAttribute("RtVectors")]
public partial class TRtSingleVector
{
    /// <summary>
    /// Number of valid entries; FArray may be longer, and slots past FCount keep old values after
    /// Clear or Delete.
    /// </summary>
    internal int FCount;
    internal int FCapacity;
    /// <summary>
    /// Growth step used by CheckCount; it equals the constructor's count, or 128 when that was not
    /// positive.
    /// </summary>
    internal int FIncrement;
    internal float[] FArray;

    /// <summary>
    /// Class-reference object for this type, passed as Self to the static class helpers below;
    /// Instance is one shared ready-made reference.
    /// </summary>
    public class SingleVectorClassRef : ClassRef
    {
        public static SingleVectorClassRef Instance = new SingleVectorClassRef();

        public SingleVectorClassRef()
        {
            FInstanceTypeHandle = typeof(TRtSingleVector).TypeHandle;
        }
    }

    internal float GetValue(int i)
    {
        float result;
        if (i < FCount)
        {
            result = FArray[i];
        }
        else
        {
            // Reading at or past the count raises a range error whose localized message is
            // formatted with the index.
            throw Borland.Vcl.ExceptionHelper.CreateFmt(ERangeError.RangeErrorClass.__nb235c1e93c71e7796b98d39c, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize), "RtLocalize:sVectorIdxOutOfRange"), new object[]{i});
        }

        return result;
    }

    internal void SetCount(int NewCount)
    {
        // Capacity is set to exactly the new count, so setting Count both grows and shrinks the
        // storage. Example: with count 3 and capacity 128, Count = 5 gives a 5-long array whose
        // entries 3 and 4 are whatever the array held there.
        if (NewCount != FCapacity || NewCount != FCount)
        {
            FCapacity = NewCount;
            System.Array.Resize(ref FArray, System.Math.Max(FCapacity, 0));
            FCount = NewCount;
        }
    
    }
    internal void CheckCount(int NewCount)
    {
        // Grows in whole FIncrement steps until the capacity covers NewCount. Example: capacity
        // 128, increment 128, NewCount 300 gives 256 and then 384.
        if (FCapacity <= NewCount)
        {
            while (FCapacity < NewCount)
            {
                FCapacity += FIncrement;
            }

            System.Array.Resize(ref FArray, System.Math.Max(FCapacity, 0));
        }

        // The count only grows here; writing below the count leaves it unchanged.
        if (NewCount >= FCount)
        {
            FCount = NewCount;
        }
    
    }
    internal void SetValue(int i, float n)
    {
        // Writing past the end extends the count to i + 1; any skipped slots keep whatever the
        // storage held there.
        CheckCount(i + 1);
        FArray[i] = n;
    }

    internal void SetCapacity(int NewCount)
    {
        // This setter can only grow the capacity; a smaller value is ignored, and the count is
        // never touched.
        if (NewCount > FCapacity)
        {
            FCapacity = NewCount;
            System.Array.Resize(ref FArray, System.Math.Max(FCapacity, 0));
        }
    
    }
    public TRtSingleVector() : this(0)
    {
    }
    
    public TRtSingleVector(int NewCount)
    {
        if (NewCount > 0)
        {
            FIncrement = NewCount;
        }
        else
        {
            FIncrement = 128;
        }
    
        // The first allocation equals the growth step, so a new vector has FIncrement slots and no
        // entries.
        System.Array.Resize(ref FArray, System.Math.Max(FIncrement, 0));
        FCount = 0;
        FCapacity = FIncrement;
    }
    
    public int Add([System.Runtime.InteropServices.In] float n)
    {
        int result;
        // CheckCount raises the count first, so the value goes into slot FCount - 1. The result is
        // the new count, one more than the value's index: the first Add on an empty vector stores
        // at 0 and returns 1.
        CheckCount(FCount + 1);
        FArray[FCount - 1] = n;
        result = FCount;
        return result;
    }
    public void Clear()
    {
        // Only the count is reset; storage and capacity stay, so old values remain visible through
        // Values.
        FCount = 0;
    }
    
    public void Delete(int Idx)
    {
        int i;
        int tmp;
        // An index at or past the count is ignored. Later entries move down one place: with count
        // 4, Delete(1) copies entries 2 and 3 to 1 and 2 and leaves count 3. Deleting the last
        // entry only lowers the count.
        if (Idx < FCount)
        {
            if (FCount > Idx + 1)
            {
                int _temp_0 = Idx;
                tmp = FCount - 2;
                i = _temp_0;
                if (tmp >= i)
                {
                    tmp++;
                    do
                    {
                        FArray[i] = FArray[i + 1];
                        i++;
                    }
                    while (i != tmp);
                
                }
            
            }
        
            FCount--;
        }
    
    }
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.BrowsableAttribute(false)]
    public float this[int i]
    {
        get
        {
            float tmpvalue = GetValue(i);
            return tmpvalue;
        }
    
        set
        {
            SetValue(i, value);
        }
    
    }
    [System.ComponentModel.BrowsableAttribute(false)]
    public float[] Values
    {
        // Returns the storage itself, whose length is the capacity rather than the count; writes
        // to it change the vector without updating the count.
        get
        {
            float[] tmpvalue = FArray;
            return tmpvalue;
    
        }
    
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public int Capacity
    {
        get
        {
            int tmpvalue = FCapacity;
            return tmpvalue;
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
            int tmpvalue = FCount;
            return tmpvalue;
        }
    
        set
        {
            SetCount(value);
        }
    
    }

    /// <summary>
    /// Free and the static class helpers below only forward to TObjectHelper.
    /// </summary>
    public void Free()
    {
       TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ClassRef))]
    public ClassRef ClassType()
    {
        ClassRef result;
        result = TObjectHelper.ClassType(this);
        return result;
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(SingleVectorClassRef Self)
    {
        string result;
        result = TObjectHelper.ClassName(Self);
        return result;
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(SingleVectorClassRef Self, [System.Runtime.InteropServices.In] string Name)
    {
        bool result;
        result = TObjectHelper.ClassNameIs(Self, Name);
        return result;
    
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: TAliasType(typeof(ClassRef))]
    public static ClassRef ClassParent(SingleVectorClassRef Self)
    {
        ClassRef result;
        result = TObjectHelper.ClassParent(Self);
        return result;
    
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(SingleVectorClassRef Self)
    {
        System.Type result;
        result = TObjectHelper.ClassInfo(Self);
        return result;
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(SingleVectorClassRef Self, ClassRef AClass)
    {
        bool result;
        result = TObjectHelper.InheritsFrom(Self, AClass);
        return result;
    }
    
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(SingleVectorClassRef Self, [System.Runtime.InteropServices.In] string AName)
    {
        System.Reflection.MemberInfo result;
        result = TObjectHelper.MethodAddress(Self, AName);
        return result;
    
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(SingleVectorClassRef Self, System.Reflection.MemberInfo ACode)
    {
        string result;
        result = TObjectHelper.MethodName(Self, ACode);
        return result;
    
    }
    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
        object result;
        result = TObjectHelper.FieldAddress(this, AName);
        return result;
    }

    public void Dispatch(ref object Message)
    {
       TObjectHelper.Dispatch(this, ref Message);
    }

}

}
