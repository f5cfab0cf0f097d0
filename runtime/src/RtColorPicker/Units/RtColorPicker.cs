/*
 * Holds shared data for the color picker controls: a table of 56 color values and a list of 28
 * named colors. The static constructor fills both once, before first use. A static slot keeps a
 * picker form instance. It also carries the same mutex check as other units, which warns and halts
 * the process when no other process holds the named mutex.
 */
namespace RtColorPicker.Units {
	using System;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using RtGDI.Units;
	using RtPropertyLink.Units;
	using RtTuneColors.Units;
	using RtTuneColorsDialog.Units;
	
	public sealed class RtColorPicker {
		/// <summary>
		/// Matches the length of GradientColors, which is laid out as 7 rows of 8 entries.
		/// </summary>
		public const byte GradientColorsCnt = 56;
		/// <summary>
		/// Matches the length of SystemColorsPreset.
		/// </summary>
		public const byte SystemColorsCnt = 28;
		public static TRtColorPickerForm RtColorPickerForm;

		internal static uint[] GradientColors;
		internal static string[] SystemColorsPreset;

		private sealed class ColorPickerRefs {
			private TRtColorBtn TRtColorBtn;
			private TRtColorPickCombo TRtColorPickCombo;
			private TRtColorPickerForm TRtColorPickerForm;
		}

		internal static void TestDemo() {
			// If the named mutex already exists, GetLastError is nonzero and the block is skipped;
			// otherwise the new handle is closed, the warning shown and the process halted.
			int mutex = Borland.Vcl.Units.Windows.CreateMutex(IntPtr.Zero, false, "Ms990469566");
			if ((mutex != 0) &&
				(Borland.Vcl.Units.Windows.GetLastError()==0)) {
				
				Borland.Vcl.Units.Windows.CloseHandle(mutex);
				Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!" + ("\r") + "only running with Borland - CodeGear IDE", TMsgDlgType.mtWarning,
					Borland.Vcl.TMsgDlgButtons.mbOK, 0);
				Borland.Delphi.Units.System.Halt();
			}
		}

		static RtColorPicker() {
			// Every value has 0xFF in its top byte; 7 rows of 8 give the 56 entries that
			// GradientColorsCnt states.
			GradientColors = new uint[] {
				0xFF000000u, 0xFF808080u, 0xFF000040u, 0xFF004040u, 0xFF004000u, 0xFF404000u, 0xFF400000u, 0xFF400040u,
				0xFF202020u, 0xFF909090u, 0xFF000080u, 0xFF008080u, 0xFF008000u, 0xFF808000u, 0xFF800000u, 0xFF800080u,
				0xFF303030u, 0xFFA0A0A0u, 0xFF0000C0u, 0xFF00C0C0u, 0xFF00C000u, 0xFFC0C000u, 0xFFC00000u, 0xFFC000C0u,
				0xFF404040u, 0xFFB0B0B0u, 0xFF0000FFu, 0xFF00FFFFu, 0xFF00FF00u, 0xFFFFFF00u, 0xFFFF0000u, 0xFFFF00FFu,
				0xFF505050u, 0xFFC0C0C0u, 0xFF4040FFu, 0xFF40FFFFu, 0xFF40FF40u, 0xFFFFFF40u, 0xFFFF4040u, 0xFFFF40FFu,
				0xFF606060u, 0xFFD0D0D0u, 0xFF8080FFu, 0xFF80FFFFu, 0xFF80FF80u, 0xFFFFFF80u, 0xFFFF8080u, 0xFFFF80FFu,
				0xFF707070u, 0xFFFFFFFFu, 0xFFC0C0FFu, 0xFFC0FFFFu, 0xFFC0FFC0u, 0xFFFFFFC0u, 0xFFFFC0C0u, 0xFFFFC0FFu
				};
			// Each entry joins a color name and a display label with '|', e.g. "Info|Info
			// Background"; the last is written as one literal but has the same form.
			SystemColorsPreset = new String[] {
				"ActiveBorder" + ("|") + "Active Window Border",
				"ActiveCaption" + ("|") + "Active Window Header Background",
				"ActiveCaptionText" + ("|") + "Active Window Header Text",
				"InactiveBorder" + ("|") + "Inactive Window Border",
				"InactiveCaption" + ("|") + "Inactive Window Header Background",
				"InactiveCaptionText" + ("|") + "Inactive Window Header Text",
				"AppWorkSpace" + ("|") + "Appplication Background",
				"Control" + ("|") + "Control Background",
				"ControlDark" + ("|") + "Control Shadow",
				"ControlLightLight" + ("|") + "Control Highlight",
				"ControlText" + ("|") + "Control Text",
				"ScrollBar" + ("|") + "Scrollbar",
				"Desktop" + ("|") + "Desktop",
				"GrayText" + ("|") + "Gray Text",
				"Highlight" + ("|") + "Highlight",
				"HighlightText" + ("|") + "Highlight Text",
				"HotTrack" + ("|") + "Hot Track",
				"Info" + ("|") + "Info Background",
				"InfoText" + ("|") + "Info Text",
				"Menu" + ("|") + "Menu Background",
				"MenuText" + ("|") + "Menu Text",
				"Window" + ("|") + "Window",
				"WindowFrame" + ("|") + "Window Frame",
				"WindowText" + ("|") + "Window Text",
				"AntiqueWhite" + ("|") + "AntiqueWhite",
				"Gold" + ("|") + "Gold",
				"CornflowerBlue" + ("|") + "CornflowerBlue",
				"Transparent|Transparent"

				};
			// NoOp has an empty body, so this call leaves both tables as built above.
			NoOp();
		}

		public static void NoOp() {
		}

		public RtColorPicker() : base() {
		}
	}
}
