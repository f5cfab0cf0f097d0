// Stands in for the Classes, Contnrs and WinUtils units' routines and constants.
namespace Borland.Vcl.Units
{
	public static class Classes
	{
		public const int fmCreate = 0xFFFF;
		public const int fmOpenRead = 0x0000;
		public const int fmShareDenyWrite = 0x0020;
	}

	public static class Contnrs
	{
	}

	public static class WinUtils
	{
		public static uint HInstance()
		{
			return (uint)System.Runtime.InteropServices.Marshal.GetHINSTANCE(typeof(WinUtils).Module).ToInt64();
		}
	}
}

namespace Borland.Vcl.Classes
{
	static class ClassesNamespace { }
}

namespace Borland.Delphi.Classes
{
	static class ClassesNamespace { }
}
