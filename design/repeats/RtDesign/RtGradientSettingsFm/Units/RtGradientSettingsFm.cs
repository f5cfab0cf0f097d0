/*
 * Holds the shared GradientSettingsForm reference and makes sure a fixed list of dependent types
 * finishes its static initialization before this class is used. The static constructor runs each
 * listed type's class constructor in array order and then calls InitializeUnit. The first read of
 * the field or the first call to InitializeUnit starts that sequence.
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

namespace RtGradientSettingsFm.Units
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    public sealed class RtGradientSettingsFm
    {
        /// <summary>
        /// Nothing in this class assigns it, so it stays null until other code stores a form here.
        /// </summary>
        public static TGradientSettingsForm GradientSettingsForm;
        static RtGradientSettingsFm()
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
                typeof(RtFloatEdit.Units.RtFloatEdit),
                typeof(RtMarkers.Units.RtMarkers),
                typeof(Borland.Vcl.Units.StdCtrls),
                typeof(RtColorPicker.Units.RtColorPicker),
                typeof(Borland.Vcl.Units.ExtCtrls),
                typeof(Borland.Vcl.Units.Buttons),
                typeof(RtGradientFrame.Units.RtGradientFrame),
                typeof(RtGDI.Units.RtGDI),
                typeof(RtDrawing.Units.RtDrawing)
            };
            // RunClassConstructor does not run a type's class constructor again if it has already
            // run, so a type listed here and in another class is initialized only once.
            foreach (Type unit in usedUnits)
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }
    }
}
