/*
 * Holds the shared PointSymbolSettingsForm reference and prepares its dependencies on first use of
 * the class. The static constructor runs the class constructor of each type in usedUnits in listed
 * order, including RtPointSymbolsList and Borland.Vcl.Units.Math, and then calls the empty
 * InitializeUnit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using Borland.Vcl;
using System.Windows.Forms;

namespace RtPointSymbolSettingsFm.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    public sealed class RtPointSymbolSettingsFm
    {
        /// <summary>
        /// This class leaves it null until other code assigns a form.
        /// </summary>
        public static TPointSymbolSettingsForm PointSymbolSettingsForm;
        static RtPointSymbolSettingsFm()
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
                typeof(RtStyles.Units.RtStyles),
                typeof(Borland.Vcl.Units.StdCtrls),
                typeof(RtPointSymbolsList.Units.RtPointSymbolsList),
                typeof(RtColorPicker.Units.RtColorPicker),
                typeof(RtFloatEdit.Units.RtFloatEdit),
                typeof(Borland.Vcl.Units.Buttons),
                typeof(Borland.Vcl.Units.Math)
            };
            // A type that was already initialized, for example by another settings class that
            // lists it, is not run again.
            foreach (Type unit in usedUnits)
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }
    }
}
