/*
 * Holds one shared form reference and a fixed count of twelve previous colors as static members;
 * the static constructor calls InitializeTuneColors once before first use.
 */
using Borland.Delphi;
using Borland.Vcl;

using RtIntegerEdit.Units;
using RtFloatEdit.Units;
using RtLocalize.Units;
using RtPropertyLink.Units;
using RtRichLabel.Units;
using RtGDI.Units;
using RtStringFunctions.Units;
using RtIO.Units;
using RtAxis.Units;
using RtStyles.Units;

namespace RtTuneColors.Units
{
	#region RtTuneColors

	public sealed class RtTuneColors
	{
        static RtTuneColors()
        {
            InitializeTuneColors();
        }


		#region variable definitions

		public static TTuneColorsForm TuneColorsForm;

		public const byte PreviousColorsCnt = 12;

		#endregion


		public static void InitializeTuneColors()
		{
		}

	}

	#endregion

}
