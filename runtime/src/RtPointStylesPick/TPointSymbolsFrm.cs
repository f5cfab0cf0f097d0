/*
 * Pop-up form that holds a point-symbol list, which the combo box fills and positions on each
 * drop-down; the form hides itself as soon as it loses activation.
 */
namespace RtPointStylesPick
{
    using System.ComponentModel;

    using System.Runtime.InteropServices;

    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;

    using RtPointSymbolsList;

    [TUnitNameAttribute("RtPointStylesPick")]
    public class TPointSymbolsFrm : TForm
    {

        /// <summary>
        /// The combo box sets this list's size, colors, border width and current symbol, then
        /// subscribes to its OnValueChanged before showing the form.
        /// </summary>
        public RtPointSymbolsList.TRtPointSymbolsList PointSymbolsList;

        /// <summary>
        /// Hiding on deactivation dismisses the pop-up when the user clicks anywhere else.
        /// </summary>
        public void FormDeactivate(object Sender)
        {
            Hide();
        }

        public TPointSymbolsFrm(Component AOwner)
            : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TPointSymbolsFrm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TCustomForm.__n42ae3995bb5a27f8201ec102))][In] TCustomForm.__n42ae3995bb5a27f8201ec102 a)
            : base(AOwner, Dummy, a)
        {
        }

    }
}
