// Stands in for the Classes, Contnrs, Registry and WinUtils units' routines and constants.
using System;

namespace Borland.Vcl.Units
{
	public static class Classes
	{
		public const int fmCreate = 0xFFFF;
	}

	public static class Contnrs
	{
	}
}
