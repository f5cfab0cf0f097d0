// Placeholders for types owned by other areas (controls, delphi) until their branches have them.
using System;
using System.ComponentModel;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);

	public class TComponentClassPending
	{
		protected RuntimeTypeHandle FInstanceTypeHandle;
		protected TComponentClassPending FClassParent;
		public virtual object __n44d8890f883820620ec58307(Component AOwner) { return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner); }
	}
}
