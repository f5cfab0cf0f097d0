// Stands in for the Messages unit: the message records (TMessage, TWM*) and the WM_/CM_/CN_ constants the code uses.
using System;

namespace Borland.Vcl
{
	public struct TMessage
	{
		public int Msg;
		public int WParam;
		public int LParam;
		public int Result;
	}

	public struct TWMNoParams
	{
		public int Msg;
		public int Unused;
		public int Result;
	}

	public struct TWMPosition
	{
		public int Msg;
		public int Unused;
		public short XPos;
		public short YPos;
		public int Result;

		public TSmallPoint Pos { get { TSmallPoint p; p.x = XPos; p.y = YPos; return p; } set { XPos = value.x; YPos = value.y; } }
	}

	public struct TWMEraseBkgnd
	{
		public int Msg;
		public IntPtr DC;
		public int Unused;
		public int Result;
	}

	public struct TWMSize
	{
		public int Msg;
		public int SizeType;
		public short Width;
		public short Height;
		public int Result;
	}

	public struct TWMKey
	{
		public int Msg;
		public short CharCode;
		public short Unused;
		public int KeyData;
		public int Result;
	}

	public struct TWMDrawItem
	{
		public int Msg;
		public int Ctl;
		public tagDRAWITEMSTRUCT DrawItemStruct;
		public int Result;
	}
}

namespace Borland.Vcl.Units
{
	public static class Messages
	{
		public const int WM_SIZE = 0x0005;
		public const int WM_KILLFOCUS = 0x0008;
		public const int WM_DRAWITEM = 0x002B;
		public const int WM_CHAR = 0x0102;
		public const int CM_BASE = 0xB000;
		public const int CM_HITTEST = CM_BASE + 10;
		public const int CM_ENTER = CM_BASE + 26;
		public const int CM_EXIT = CM_BASE + 27;
		public const int CM_MOUSEENTER = CM_BASE + 19;
		public const int CM_MOUSELEAVE = CM_BASE + 20;
		public const int CM_TEXTCHANGED = CM_BASE + 18;
		public const int CM_VISIBLECHANGED = CM_BASE + 11;
		public const int CN_BASE = 0xBC00;
	}
}
