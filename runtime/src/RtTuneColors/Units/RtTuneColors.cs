/*
 * Initializes the units the color-tuning form depends on, including both edit units and RtGDI,
 * then runs an empty hook. It also holds a shared form reference and a small count constant.
 * Unlike the other units, it has no demo check. Forcing RtIntegerEdit and RtFloatEdit here brings
 * up RtPropertyLink and the rest of their chains. RtTuneColorsDialog forces this class, so
 * initializing the dialog unit initializes everything beneath it.
 */
#region

using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtIntegerEdit.Units;
using RtGDI.Units;
using RtFloatEdit.Units;

#endregion

namespace RtTuneColors.Units
{
    public sealed class RtTuneColors
    {
        /// <summary>
        /// A byte constant, so its range is 0 to 255. Arithmetic with it widens it to int, and as a
        /// const its value is compiled into each caller.
        /// </summary>
        public const byte PreviousColorsCnt = 12;

        /// <summary>
        /// A single process-wide slot for the form, shared by every reader. It is not assigned in
        /// this file, so it holds its type's default value until other code sets it.
        /// </summary>
        public static TTuneColorsForm TuneColorsForm;

        /// <summary>
        /// RtIntegerEdit is forced before ImgList, and RtFloatEdit only after RtGDI. The integer
        /// edit already forces RtPropertyLink, so unless an earlier unit has done so,
        /// RtPropertyLink initializes during the RtIntegerEdit step. The later request through
        /// RtFloatEdit then finds it done.
        /// </summary>
        static RtTuneColors()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIntegerEdit.Units.RtIntegerEdit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ImgList).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ToolWin).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtFloatEdit.Units.RtFloatEdit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Registry).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.IniFiles).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            RtTuneColors.InitializeTuneColors();

        }

        /// <summary>
        /// Empty hook, called after the last listed unit has been initialized.
        /// </summary>
        public static void InitializeTuneColors()
        {
        }

        /// <summary>
        /// Declares one field of the SetColorsCallback type and one of the form type.
        /// </summary>
        private class TuneColorsTypes
        {
            private global::RtTuneColors.SetColorsCallback SetColorsCallback;
            private global::RtTuneColors.TTuneColorsForm TTuneColorsForm;
        }
    }
}
