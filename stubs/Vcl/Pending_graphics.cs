// Placeholders for types owned by other areas (delphi, classes) until their branches have them.
namespace Borland.Vcl
{
	public struct TRect
	{
		public int Left, Top, Right, Bottom;
	}

	public abstract class TStream
	{
		protected internal System.IO.Stream FStream;
	}

	public struct TPoint
	{
		public int X, Y;
	}
}
