// Stands in, until their owners have them, for types of other areas that the controls need.
using System.ComponentModel;

namespace Borland.Vcl
{

	static class PendingControls
	{
		internal static void Own(Component AOwner, Component c)
		{
			if (AOwner != null)
				TComponentHelper.InsertComponent(AOwner, c);
		}
		internal static string GetName(Component c) { return TComponentHelper.get_Name(c); }
		internal static void SetName(Component c, string Value) { TComponentHelper.set_Name(c, Value); }
	}
}
