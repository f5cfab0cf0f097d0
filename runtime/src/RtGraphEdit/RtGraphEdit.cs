/*
 * Exposes a windowed control's color and its stored check as public members, each delegating
 * straight to the base class.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using System.ComponentModel;
using System.Drawing;
namespace RtGraphEdit
{
  #region TColorHack
  internal class TColorHack : Borland.Vcl.TWinControl
  {
    #region Properties
    /// <summary>
    /// Declared with new, so this accessor is reached only through a reference typed as TColorHack;
    /// base-typed references bind to the inherited member.
    /// </summary>
    public new Borland.Vcl.TColor Color
    {
      get
      {
        return base.Color;
      }
      set
      {
        base.Color = value;
      }
    }
    #endregion
    #region Methods
    public new bool stored_Color()
    {
      bool result = base.stored_Color();
      return result;
    }
    #endregion
    #region Constructors
    public TColorHack(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }
    #endregion
  }
  #endregion
}
namespace RtGraphEdit.Units
{
  [Borland.Vcl.EditorBrowsable(Borland.Vcl.EditorBrowsableState.Never)]
  public partial class RtGraphEdit
  {
  }
}
