/*
 * Runs the ActiveX unit's startup. Its static constructor makes the System, Messages, Windows and
 * Types units initialize first, then calls the empty InitializeActiveXUnit hook.
 */
#pragma warning disable 1591
namespace Borland.Vcl.Units
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// "Unit ActiveX" 
    /// </summary>
    internal sealed class ActiveX
    {
        
        /// <summary>
        /// RunClassConstructor runs a type's static constructor at most once, so a dependency that
        /// has already started is not started again.
        /// </summary>
        static ActiveX()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeActiveXUnit();
        }
        
        internal static void InitializeActiveXUnit()
        {
        }
    }
}
#pragma warning restore 1591
