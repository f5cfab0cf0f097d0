/*
 * Handlers get the caller's array itself, so element writes are seen by it.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtFitting
{
	public delegate void TRtFittingCornerHandler(System.Object Sender, double[] Coefficients);
}
