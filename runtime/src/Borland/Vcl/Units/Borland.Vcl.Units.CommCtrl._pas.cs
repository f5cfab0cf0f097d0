/*
 * Starts the CommCtrl unit. It makes six units initialize in a fixed order (System, Types,
 * Windows, Messages, ActiveX, WinUtils) and then calls its own empty InitializeCommCtrlUnit hook.
 */
#pragma warning disable 1591
namespace Borland.Vcl.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    /// <summary>
    /// "Unit CommCtrl" 
    /// </summary>
    internal sealed class CommCtrl
    {
        
        static CommCtrl()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            // The ActiveX constructor also starts Windows and Messages. Both already ran on the
            // lines above, so those calls do nothing here.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
            // Called last, so any code added to the hook can rely on every listed unit being
            // initialized.
            InitializeCommCtrlUnit();
        }
        
        internal static void InitializeCommCtrlUnit()
        {
        }
    }
}
#pragma warning restore 1591
