/*
 * A record that pairs a string Id and Comment with a TRtOnePrmFunction value; its static
 * constructor runs the RtParseFkt unit's class constructor first.
 */
namespace RtParseFkt
{
    /// <summary>
    /// Auto layout lets the runtime order the fields, so the record has no fixed memory layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
    [Borland.Delphi.TUnitNameAttribute("RtParseFkt")]
    public struct TRtFunctionRec
    {

        public string Id;

        public string Comment;

        public RtParseFkt.TRtOnePrmFunction AFunction;
        static TRtFunctionRec()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtParseFkt.Units.RtParseFkt).TypeHandle);
        }
    }
}
