/*
 * Defines four-byte color records in which named byte fields overlay one int, so a color can be
 * read per channel or as a single packed value. It also defines TRtColor, which reports int as its
 * underlying type. RgbColor and RgbColorPacked place R, G and B at bytes 0 to 2 and leave byte 3
 * unnamed. The three Bgra records place B, G, R and A at bytes 0 to 3. Each struct's static
 * constructor first runs the class constructor of RtGDI.Units.RtGDI.
 */
namespace RtGDI
{
    /// <summary>
    /// Explicit layout with Size 4 fixes each byte at its offset and makes RGB share the same four
    /// bytes. On a little-endian machine, R=0x12, G=0x34 and B=0x56 with byte 3 zero read back as
    /// RGB 0x00563412. Byte 3 can only be written through RGB.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit,
                Pack = 1,
                Size = 4)]
    internal struct RgbColor
    {

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public byte R;

        [System.Runtime.InteropServices.FieldOffsetAttribute(1)]
        public byte G;

        [System.Runtime.InteropServices.FieldOffsetAttribute(2)]
        public byte B;

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int RGB;
        static RgbColor()
        {
            // Makes sure the RtGDI unit type's class constructor has run; every struct here does
            // the same.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        }
    }
}

namespace RtGDI
{
    /// <summary>
    /// GetImplType returns typeof(int), the same type named in the alias attribute.
    /// </summary>
    [Borland.Delphi.TAliasAttribute(typeof(int))]
    public class TRtColor : Borland.Delphi.TUniqueTypeModifier
    {

        public static System.Type GetImplType()
        {
            System.Type result;
            result = typeof(int);
            return result;
        }
    }
}

namespace RtGDI
{
    /// <summary>
    /// Same layout as RgbColor: R, G and B at bytes 0 to 2, overlaid by RGB.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit,
                Pack = 1,
                Size = 4)]
    internal struct RgbColorPacked
    {

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public byte R;

        [System.Runtime.InteropServices.FieldOffsetAttribute(1)]
        public byte G;

        [System.Runtime.InteropServices.FieldOffsetAttribute(2)]
        public byte B;

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int RGB;
        static RgbColorPacked()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        }
    }
}

namespace RtGDI
{
    /// <summary>
    /// Blue sits at the lowest address. On a little-endian machine, A=0xFF, R=0x10, G=0x20 and
    /// B=0x30 give ARGB 0xFF102030, with alpha in the top byte.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit,
                Pack = 1,
                Size = 4)]
    internal struct BgraColor
    {

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public byte B;

        [System.Runtime.InteropServices.FieldOffsetAttribute(1)]
        public byte G;

        [System.Runtime.InteropServices.FieldOffsetAttribute(2)]
        public byte R;

        [System.Runtime.InteropServices.FieldOffsetAttribute(3)]
        public byte A;

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int ARGB;
        static BgraColor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        }
    }
}

namespace RtGDI
{
    /// <summary>
    /// Same B, G, R, A layout as BgraColor, overlaid by ARGB.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit,
                Pack = 1,
                Size = 4)]
    internal struct BgraColorValue
    {

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public byte B;

        [System.Runtime.InteropServices.FieldOffsetAttribute(1)]
        public byte G;

        [System.Runtime.InteropServices.FieldOffsetAttribute(2)]
        public byte R;

        [System.Runtime.InteropServices.FieldOffsetAttribute(3)]
        public byte A;

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int ARGB;
        static BgraColorValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        }
    }
}

namespace RtGDI
{
    /// <summary>
    /// Same B, G, R, A layout as BgraColor, overlaid by ARGB.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit,
                Pack = 1,
                Size = 4)]
    internal struct BgraColorData
    {

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public byte B;

        [System.Runtime.InteropServices.FieldOffsetAttribute(1)]
        public byte G;

        [System.Runtime.InteropServices.FieldOffsetAttribute(2)]
        public byte R;

        [System.Runtime.InteropServices.FieldOffsetAttribute(3)]
        public byte A;

        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int ARGB;
        static BgraColorData()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
        }
    }
}
