/*
 * Keeps the shared SimpleLinesettingsForm reference and, on first use of the class, forces static
 * initialization of the types it depends on. The static constructor walks usedUnits in order, runs
 * each type's class constructor, and then calls InitializeUnit.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using System.Drawing;
using Borland.Vcl;
using Borland.Vcl.Buttons;
using System.Windows.Forms;

namespace RtSimpleLineSettingsFm.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    public sealed class RtSimpleLineSettingsFm
    {
        /// <summary>
        /// Starts out null, and no code here sets it.
        /// </summary>
        public static TSimpleLinesettingsForm SimpleLinesettingsForm;
        static RtSimpleLineSettingsFm()
        {
            // Entries are initialized from top to bottom, and each one finishes before the next
            // starts, so a type placed later can rely on the earlier ones being ready.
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
                typeof(RtFloatEdit.Units.RtFloatEdit),
                typeof(RtDashStylesList.Units.RtDashStylesList),
                typeof(RtColorPicker.Units.RtColorPicker),
                typeof(RtGradientFrame.Units.RtGradientFrame),
                typeof(RtStyles.Units.RtStyles),
                typeof(RtGDI.Units.RtGDI)
            };
            foreach (Type unit in usedUnits)
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            // Runs after every listed type has been initialized; its body is empty, so this call
            // does nothing more.
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }
    }
}
