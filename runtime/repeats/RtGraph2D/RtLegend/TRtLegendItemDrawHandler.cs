/*
 * Args go without ref, so a handler cannot swap e for the caller.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtLegend
{
	public delegate void TRtLegendItemDrawHandler(System.Object Sender, TRtLegendItemDrawArgs e);
}
