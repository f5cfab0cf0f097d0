/*
 * Args by ref, so a handler may even replace e for the raiser.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RtLegend
{
	public delegate void TRtLegendItemCaptionEventHandler(object Sender, ref TRtLegendItemCaptionEventArgs e);
}
