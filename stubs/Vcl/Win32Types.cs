// Stands in for the Win32 handle-type attributes (HDC, HWND, HRGN, HGDIOBJ) that mark uint handles in the Windows unit's imports.
namespace Borland.Vcl
{
	using System;

	public sealed class HDCAttribute : Attribute { }
	public sealed class HWNDAttribute : Attribute { }
	public sealed class HRGNAttribute : Attribute { }
	public sealed class HGDIOBJAttribute : Attribute { }
}
