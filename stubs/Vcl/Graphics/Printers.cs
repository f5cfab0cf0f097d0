// Stands in for the Printers unit: a printer whose page is a bitmap, as there is no printer.
namespace Borland.Vcl
{
	public enum TPrinterOrientation
	{
		poPortrait, poLandscape
	}

	public class TPrinter : TGraphicsObject
	{
		TBitmap FPage;

		public TPrinterOrientation Orientation;

		public TPrinter()
		{
			FPage = new TBitmap();
			FPage.Width = 816;
			FPage.Height = 1056;
		}

		public int PageWidth { get { return Orientation == TPrinterOrientation.poPortrait ? FPage.Width : FPage.Height; } }
		public int PageHeight { get { return Orientation == TPrinterOrientation.poPortrait ? FPage.Height : FPage.Width; } }
		public uint Handle { get { return FPage.Canvas.Handle; } }
	}
}
