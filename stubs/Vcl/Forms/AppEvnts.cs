// Stands in for the VCL AppEvnts unit (TApplicationEvents) and TTimer.
using System;
using System.ComponentModel;

namespace Borland.Vcl
{
	public delegate void TIdleEvent(object Sender, ref bool Done);

	public class TApplicationEvents : Component
	{
		public TIdleEvent OnIdle;
		public TApplicationEvents(Component AOwner) { }
	}

	public class TTimer : Component
	{
		public bool Enabled;
		public int Interval = 1000;
		public TNotifyEvent OnTimer;
		public TTimer(Component AOwner) { }
	}
}
