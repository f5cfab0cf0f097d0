// Stands in for the Themes unit: theme services that report themes as off.
using System;

namespace Borland.Vcl
{
	public enum TThemedToolBar
	{
		ttbSplitButtonNormal, ttbSplitButtonHot, ttbSplitButtonPressed, ttbSplitButtonDisabled,
		ttbSplitButtonDropDownNormal, ttbSplitButtonDropDownHot, ttbSplitButtonDropDownPressed, ttbSplitButtonDropDownDisabled
	}

	public struct TThemedElementDetails
	{
		public int Part;
		public int State;
	}

	public class TThemeServices
	{
		/// <summary>
		/// Always false in this stub; VCL's is true when visual styles are active.
		/// </summary>
		public bool ThemesEnabled { get { return false; } }

		public TThemedElementDetails GetElementDetails(TThemedToolBar Detail)
		{
			TThemedElementDetails Result;
			Result.Part = Detail < TThemedToolBar.ttbSplitButtonDropDownNormal ? 1 : 2;
			Result.State = (int)Detail % 4 + 1;
			return Result;
		}

		/// <summary>
		/// Draws nothing in this stub, unlike VCL.
		/// </summary>
		public void DrawElement(uint DC, TThemedElementDetails Details, TRect R)
		{
		}

		public TRect ContentRect(uint DC, TThemedElementDetails Details, TRect BoundingRect)
		{
			return BoundingRect;
		}

		public bool DrawParentBackground(uint Window, uint Target, IntPtr Details, bool OnlyIfTransparent)
		{
			return false;
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Themes
	{
		static TThemeServices FThemeServices = new TThemeServices();

		public static TThemeServices ThemeServices()
		{
			return FThemeServices;
		}
	}
}
