/*
 * Stores the shared LineSettingsForm reference and initializes the types it depends on when the
 * class is first touched. One entry is RtSimpleLineSettingsFm, whose own static constructor
 * initializes its whole list before this loop moves on to RtGDI. Entries that appear in both lists
 * are initialized only once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using Borland.Vcl;
using System.Windows.Forms;

namespace RtLineSettingsFm.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    public sealed class RtLineSettingsFm
    {
        /// <summary>
        /// Defaults to null; this class never assigns it.
        /// </summary>
        public static TLineSettingsForm LineSettingsForm;
        static RtLineSettingsFm()
        {
            Type[] usedUnits =
            {
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.Messages),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Variants),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Graphics),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Forms),
                typeof(Borland.Vcl.Units.Dialogs),
                typeof(Borland.Vcl.Units.StdCtrls),
                typeof(Borland.Vcl.Units.Buttons),
                typeof(RtStyles.Units.RtStyles),
                typeof(RtFloatEdit.Units.RtFloatEdit),
                typeof(RtDashStylesList.Units.RtDashStylesList),
                typeof(RtColorPicker.Units.RtColorPicker),
                typeof(RtGradientFrame.Units.RtGradientFrame),
                typeof(RtSimpleLineSettingsFm.Units.RtSimpleLineSettingsFm),
                typeof(RtGDI.Units.RtGDI)
            };
            // Each call waits until that type's class constructor has finished, so the order of
            // the list is the order of initialization.
            foreach (Type unit in usedUnits)
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// The body is empty; a call from outside only serves to trigger the static constructor on
        /// first access.
        /// </summary>
        public static void InitializeUnit()
        {
        }
    }
}
