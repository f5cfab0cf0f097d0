/*
 * Holds the shared StringListEditor reference; the static constructor calls the empty Initialize,
 * so the field starts out null.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtCaptionEdit.Units;
using RtColorPicker.Units;

namespace RtStringListEditor.Units
{
  public sealed class RtStringListEditor
  {
    public static TStringListEditor StringListEditor;
    static RtStringListEditor()
    {
      Initialize();
    }

    public static void Initialize()
    {
    }
  }
}
