// Stands in for TTabSheet.OnShow of the ComCtrls unit (the page became the one shown) until that stand-in has it.
namespace Borland.Vcl
{
	public static class PendingViewsGraphEdit
	{
		extension(TTabSheet S)
		{
			public TNotifyEvent OnShow
			{
				set { S.Window.VisibleChanged += delegate { if (S.Window.Visible) value(S); }; }
			}
		}
	}
}
