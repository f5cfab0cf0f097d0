/*
 * Holds the color picker's preset tables and a shared form reference as static state, filled once
 * by the type initializer before any member is first used. The static constructor builds the
 * gradient table and the system color list first and only then calls InitializeColorPicker, so
 * that method can already read both arrays. TestDemo creates a named mutex and, only when that
 * call made it new, shows a modal error dialog and then calls a runtime routine.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using RtGDI.Units;
using RtPropertyLink.Units;
using RtTuneColorsDialog.Units;
using RtTuneColors.Units;
using RtLocalize.Units;

namespace RtColorPicker.Units
{
	#region RtColorPicker

	public sealed class RtColorPicker
	{
        static RtColorPicker()
        {
            #region Color Presets

            // The initializer must hold exactly GradientColorsCnt values or the code will not
            // compile; here 7 rows of 8 give 56.
            GradientColors = new uint[GradientColorsCnt]
                {
                    0xFF000000, 0xFF808080, 0xFF000040, 0xFF004040, 0xFF004000, 0xFF404000, 0xFF400000, 0xFF400040,
                    0xFF202020, 0xFF909090, 0xFF000080, 0xFF008080, 0xFF008000, 0xFF808000, 0xFF800000, 0xFF800080,
                    0xFF303030, 0xFFA0A0A0, 0xFF0000C0, 0xFF00C0C0, 0xFF00C000, 0xFFC0C000, 0xFFC00000, 0xFFC000C0,
                    0xFF404040, 0xFFB0B0B0, 0xFF0000FF, 0xFF00FFFF, 0xFF00FF00, 0xFFFFFF00, 0xFFFF0000, 0xFFFF00FF,
                    0xFF505050, 0xFFC0C0C0, 0xFF4040FF, 0xFF40FFFF, 0xFF40FF40, 0xFFFFFF40, 0xFFFF4040, 0xFFFF40FF,
                    0xFF606060, 0xFFD0D0D0, 0xFF8080FF, 0xFF80FFFF, 0xFF80FF80, 0xFFFFFF80, 0xFFFF8080, 0xFFFF80FF,
                    0xFF707070, 0xFFFFFFFF, 0xFFC0C0FF, 0xFFC0FFFF, 0xFFC0FFC0, 0xFFFFFFC0, 0xFFFFC0C0, 0xFFFFC0FF
                };
            // Each entry packs two parts split by '|': a short identifier on the left and longer
            // readable text on the right, e.g. "Menu|Menu Background". The 28 entries must match
            // SystemColorsCnt.
            SystemColorsPreset = new string[SystemColorsCnt]
                {
                    "ActiveBorder|Active Window Border",
                    "ActiveCaption|Active Window Header Background",
                    "ActiveCaptionText|Active Window Header Text",
                    "InactiveBorder|Inactive Window Border",
                    "InactiveCaption|Inactive Window Header Background",
                    "InactiveCaptionText|Inactive Window Header Text",
                    "AppWorkSpace|Appplication Background",
                    "Control|Control Background",
                    "ControlDark|Control Shadow",
                    "ControlLightLight|Control Highlight",
                    "ControlText|Control Text",
                    "ScrollBar|Scrollbar",
                    "Desktop|Desktop",
                    "GrayText|Gray Text",
                    "Highlight|Highlight",
                    "HighlightText|Highlight Text",
                    "HotTrack|Hot Track",
                    "Info|Info Background",
                    "InfoText|Info Text",
                    "Menu|Menu Background",
                    "MenuText|Menu Text",
                    "Window|Window",
                    "WindowFrame|Window Frame",
                    "WindowText|Window Text",
                    "AntiqueWhite|AntiqueWhite",
                    "Gold|Gold",
                    "CornflowerBlue|CornflowerBlue",
                    "Transparent|Transparent"
                };
            #endregion

            InitializeColorPicker();
        }


		#region variable definitions

        internal static uint[] GradientColors;
        internal static string[] SystemColorsPreset;

        public const byte
            GradientColorsCnt = 56,
            SystemColorsCnt = 28;

        public static TRtColorPickerForm RtColorPickerForm;
        #endregion



		internal static void TestDemo()
		{
            int mutex = Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
            // A nonzero handle with last error 0 means this call created the mutex; if the name
            // already exists, Windows sets an already-exists error and the branch is skipped.
            if (mutex != 0 && Windows.GetLastError() == 0)
			{
				Windows.CloseHandle(mutex);
				// The button set is a bit mask with only the bit at mbAbort's ordinal set, so the
				// dialog shows a single Abort button.
				Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", TMsgDlgType.mtError, (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbAbort), 0);
				Borland.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
			}
		}

		public static void InitializeColorPicker()
		{
		}
	}

	#endregion

}
