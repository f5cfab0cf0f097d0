/*
 * Provides an undo toolbar button built on a drop-down button. Left click undoes through
 * FUndoStack, right click opens the list window, and an idle handler enables the button only when
 * an undo is possible. Its glyph comes from an embedded resource.
 */
namespace RtUndoButtons
{
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi;
  using System.ComponentModel;

  [TUnitNameAttribute("RtUndoButtons")]
  public class TRtUndoButton : TRtDropDnButton
  {
    public class __n1dba815801f885dab8bd4b0b : TGraphicControl.GraphicControlClassRef
    {
      public static __n1dba815801f885dab8bd4b0b __nb235c1e93c71e7796b98d39c = new __n1dba815801f885dab8bd4b0b();

      public __n1dba815801f885dab8bd4b0b()
      {
        FInstanceTypeHandle = typeof(TRtUndoButton).TypeHandle;
      }
    }

    internal override void LeftClick()
    {
      if (FUndoStack != null)
      {
        if (FUndoStack.CanUndo)
          FUndoStack.Undo(0);
      }
    }

    internal override void RightClick()
    {
      ShowListWindow();
    }

    internal override void DoIdle(object Sender, ref bool Done)
    {
      int E = 0;
      // A missing stack counts the same as nothing to undo.
      if ((FUndoStack == null) || (!FUndoStack.CanUndo))
        E = 0;
      else
        E = 1;
      Enabled = E != 0;
      // Marks idle processing as finished for this pass.
      Done = true;
    }

    public TRtUndoButton(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      // Loads the glyph before GetBtnGlypImages builds the button images from it.
      FGlyph.LoadFromResourceName(WinUtils.HInstance(), "UNDOBUTTON");
      GetBtnGlypImages();
    }
  }
}
