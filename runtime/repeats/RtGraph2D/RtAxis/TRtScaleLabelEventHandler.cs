/*
 * Args go by ref, so a handler's changes to e reach the raiser.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RtAxis
{
	public delegate void TRtScaleLabelEventHandler(object Sender, ref TRtScaleLabelEventArgs e);
}
