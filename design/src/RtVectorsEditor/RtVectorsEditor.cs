/*
 * Declares the RtVectorsEditor unit class, which has no members and whose static constructor does
 * nothing.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using RtBaseGraphDesigner;
using RtCaptionEdit;
using RtCaptionEditor.Units;
using RtFloatEdit.Units;
using RtGraph2D;
using RtStringListEditor.Units;
using RtVectors;

namespace RtVectorsEditor
{
  public sealed class RtVectorsEditor
  {
    static RtVectorsEditor()
    {
    }
  }
}
