/*
 * Declares a plain auto-layout parse-state struct and a byte enum whose members run from Second 0
 * to Day 3.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtDateTime
{
	[StructLayout(LayoutKind.Auto)]
	internal struct DateTimeParseState
	{
		public int dPos2;
		public string dRest;
		public string Text;
	}
	
	public enum TRtSecondsFormatRange : byte
	{
		Second,
		Minute,
		Hour,
		Day
	}
}
