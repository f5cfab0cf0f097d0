/*
 * Delegate taking the sender and an Exception object, returning nothing.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtFunctionSeries
{
	public delegate void TRtCalculationErrorHandler(object Sender, System.Exception e);
}
