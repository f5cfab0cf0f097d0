/*
 * With several handlers attached, the caller gets only the last one's return value.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtFitting
{
	public delegate double TRtFittingFunctionHandler(System.Object Sender, TRtFittingFunctionArgs e);
}
