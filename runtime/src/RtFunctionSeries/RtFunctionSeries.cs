/*
 * Declares one event signature whose handler gets the sender and an Exception object.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RtFunctionSeries
{
	[Borland.Delphi.TUnitNameAttribute("RtFunctionSeries")]
	public delegate void TRtCalculationErrorHandler(object Sender, global::System.Exception e);
}
