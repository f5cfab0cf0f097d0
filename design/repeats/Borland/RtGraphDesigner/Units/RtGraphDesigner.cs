/*
 * Declares the RtGraphDesigner unit class, which has no members and whose static constructor does
 * nothing.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtBaseGraphDesigner;
using RtCaptionEdit;
using RtFloatEdit;
using RtGraph2D;
using RtIntegerEdit;
using RtParseFkt.Units;
using RtStringListEditor.Units;

namespace RtGraphDesigner.Units
{
  public sealed class RtGraphDesigner
  {
    static RtGraphDesigner()
    {
    }
  }
}
