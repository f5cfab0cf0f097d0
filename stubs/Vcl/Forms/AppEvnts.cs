// Stands in for the AppEvnts unit (TApplicationEvents) and TTimer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public delegate void TIdleEvent(object Sender, ref bool Done);
	public delegate void TActionEvent(TBasicAction Action, ref bool Handled);

	public class TApplicationEvents : Component
	{
		internal static List<TApplicationEvents> FAll = new List<TApplicationEvents>();

		public TIdleEvent OnIdle;
		public TActionEvent OnActionUpdate;

		public TApplicationEvents(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FAll.Add(this);
			Borland.Vcl.Units.Forms.Application.HookIdle();
		}

		protected override void Dispose(bool disposing)
		{
			FAll.Remove(this);
			base.Dispose(disposing);
		}
	}

	public class TTimer : Component
	{
		WF.Timer FTimer = new WF.Timer();

		public TNotifyEvent OnTimer;

		public TTimer(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FTimer.Interval = 1000;
			FTimer.Enabled = true;
			FTimer.Tick += delegate { if (OnTimer != null) OnTimer(this); };
		}

		public bool Enabled { get { return FTimer.Enabled; } set { FTimer.Enabled = value; } }
		public int Interval { get { return FTimer.Interval; } set { FTimer.Interval = value; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing) FTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class AppEvnts
	{
	}
}
