/*
 * By-ref args: each handler in the list sees earlier handlers' changes.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace RtBars
{
	public delegate void TRtBarLabelEventHandler(object Sender, ref TRtBarLabelEventArgs e);
}
