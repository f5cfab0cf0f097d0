/*
 * Holds the shared ArrowSettingsForm reference; the static constructor calls the empty Initialize,
 * so the field starts out null.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtColorPicker.Units;
using RtDashStylesCombo.Units;
using RtFloatEdit.Units;
using RtGDI.Units;
using RtStyles.Units;

namespace RtArrowSettings.Units
{
  public sealed class RtArrowSettings
  {
    public static TArrowSettingsForm ArrowSettingsForm;
    static RtArrowSettings()
    {
      Initialize();
    }

    public static void Initialize()
    {
    }
  }
}
