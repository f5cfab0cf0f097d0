/*
 * Declares the callback shapes for fitting code: one handler receives a coefficient array, another
 * returns a double from its arguments. It also declares a one-string record.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGraph2D.Units;
using RtMath.Units;
using RtParseFkt.Units;
using RtSeries.Units;
using System.Drawing.Drawing2D;

namespace RtFitting
{
	/// <summary>
	/// The array is passed as a reference, so a handler that writes into it changes the caller's
	/// array.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtFitting")]
	public delegate void TRtFittingCornerHandler(object Sender, System.Double[] Coefficients);
	
	[Borland.Delphi.TUnitNameAttribute("RtFitting")]
	public delegate System.Double TRtFittingFunctionHandler(object Sender, TRtFittingFunctionArgs e);
	
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct FittingText
	{
		public global::System.String dS;
	}
}
