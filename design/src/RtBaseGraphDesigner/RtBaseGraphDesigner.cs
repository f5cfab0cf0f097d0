/*
 * An empty unit class; its static constructor does nothing and it declares no members.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;

namespace RtBaseGraphDesigner
{
  public sealed class RtBaseGraphDesigner
  {
    static RtBaseGraphDesigner()
    {
    }
  }
}
