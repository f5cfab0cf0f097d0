/*
 * The static constructor runs Initialize, which is empty, so loading this does nothing.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
  internal sealed class RichEdit
  {
    static RichEdit()
    {
      Initialize();
    }

    internal static void Initialize()
    {
    }
  }
}
