// Stands in for the VCL ImgList unit: TCustomImageList and TImageList, a list of equal-sized images.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Borland.Vcl
{
	public class TCustomImageList : Component
	{
		internal List<Image> FImages = new List<Image>();

		public int Width = 16;
		public int Height = 16;

		public TCustomImageList(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		public int Count { get { return FImages.Count; } }

		public int Add(TBitmap Image, TBitmap Mask)
		{
			FImages.Add(new Bitmap(Image.ToImage()));
			return FImages.Count - 1;
		}

		public void Replace(int Index, TBitmap Image, TBitmap Mask)
		{
			FImages[Index] = new Bitmap(Image.ToImage());
		}
	}

	public class TImageList : TCustomImageList
	{
		public TImageList(Component AOwner) : base(AOwner)
		{
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class ImgList
	{
	}
}
