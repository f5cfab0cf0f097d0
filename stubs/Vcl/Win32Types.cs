// Stands in for the Win32 types the Windows unit names: handle-type attributes (HDC, HWND, HRGN, HGDIOBJ) marking uint handles, and DRAWITEMSTRUCT.
namespace Borland.Vcl
{
	using System;

	public sealed class HDCAttribute : Attribute { }
	public sealed class HWNDAttribute : Attribute { }
	public sealed class HRGNAttribute : Attribute { }
	public sealed class HGDIOBJAttribute : Attribute { }

	public struct tagDRAWITEMSTRUCT
	{
		public int CtlType;
		public int CtlID;
		public int itemID;
		public int itemAction;
		public int itemState;
		public IntPtr hwndItem;
		public IntPtr hDC;
		public TRect rcItem;
		public int itemData;
	}
}
