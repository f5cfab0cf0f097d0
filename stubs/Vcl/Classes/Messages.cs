// Stands in for the Messages unit: the message records (TMessage, TWM*) and the message constants the code reads from it.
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
		public uint DC;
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
		public const int CM_VISIBLECHANGED = 0xB00B;

		// A message sent to a window through user32: EM_CHARFROMPOS packs its point in LParam.
		internal static int SendMessage(uint Handle, int Msg, int WParam, int LParam)
		{
			return SendStructMessage(Handle, Msg, WParam, Msg == 215 ? (object)new TPoint((short)LParam, LParam >> 16) : LParam);
		}

		/// <summary>
		/// Unlike user32's SendMessage, this stub acts only on a WinForms text box and only for
		/// messages 214 and 215; anything else returns 0. For 215 it gives the bare character
		/// index, with no line number in the high word.
		/// </summary>
		public static int SendStructMessage(uint Handle, int Msg, int WParam, object LParam)
		{
			System.Windows.Forms.TextBoxBase Edit = System.Windows.Forms.Control.FromHandle((IntPtr)Handle) as System.Windows.Forms.TextBoxBase;
			if (Edit == null)
				return 0;
			if (Msg == 215)
				return Edit.GetCharIndexFromPosition(new System.Drawing.Point(((TPoint)LParam).X, ((TPoint)LParam).Y));
			if (Msg == 214)
			{
				System.Drawing.Point P = Edit.GetPositionFromCharIndex(WParam);
				return P.Y << 16 | P.X & 0xFFFF;
			}
			return 0;
		}
	}
}
