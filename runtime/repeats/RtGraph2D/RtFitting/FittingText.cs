/*
 * Auto-layout struct holding a single string field, Text.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtFitting
{
	[StructLayout(LayoutKind.Auto)]
	internal struct FittingText
	{
		public string Text;
	}
}
