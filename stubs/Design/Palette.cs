// Stands in for the IDE's component palette: Classes.RegisterComponents as the design package calls it, and the pages it fills.
using System.Collections.Generic;
using Borland.Delphi;

namespace Borland.Vcl.Design.Units
{
	public static class Palette
	{
		public static readonly List<(string Page, TClass[] ComponentClasses)> Pages = new List<(string, TClass[])>();

		extension(Borland.Vcl.Units.Classes)
		{
			public static void RegisterComponents(string Page, __na21253d601aa31a4612b438b[] ComponentClasses)
			{
				Pages.Add((Page, ComponentClasses));
			}
		}
	}
}
