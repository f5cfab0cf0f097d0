// Stands in for the Clipbrd unit: the clipboard object, keeping the handles put on it by format.
using System.Collections.Generic;

namespace Borland.Vcl
{
	public class TClipboard : TGraphicsObject
	{
		Dictionary<ushort, int> FHandles = new Dictionary<ushort, int>();

		public void SetAsHandle(ushort Format, int Value)
		{
			FHandles[Format] = Value;
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Clipbrd
	{
		static TClipboard FClipboard;

		public static TClipboard Clipboard()
		{
			if (FClipboard == null)
				FClipboard = new TClipboard();
			return FClipboard;
		}
	}
}
