using Borland.Delphi;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RtPropertyLink
{
    /// <summary>
    /// A record containing information about a property.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("RtPropertyLink")]
    public struct TRtPropertyRec
    {
        /// Information about the property that should be linked to.
        public MemberInfo PropInfo;

        /// The component that owns the property.
        public object Instance;

        /// The name of the component within the component chain.
        public string InstanceName;

        /// The (ultimate) owner of the component.
        public Component TheComponent;

        static TRtPropertyRec()
        {
            // Forces the unit's static initialization to run before this record type is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(RtPropertyLink.Units.RtPropertyLink).TypeHandle);
        }
    }
}
