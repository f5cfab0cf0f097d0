// Stands in, until the delphi branch has them, for the Types unit's TSmallPoint and the TPersistent class that other areas derive from.
using System;

namespace Borland.Vcl
{
	public struct TSmallPoint
	{
		public short x;
		public short y;
	}

	public class TPersistent : MarshalByRefObject, IPersistent
	{
		public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
		protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
		protected internal virtual void DefineProperties(TFiler Filer) { }
		protected internal virtual MarshalByRefObject GetOwner() { return null; }
		void IPersistent.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
		void IPersistent.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
		MarshalByRefObject IPersistent.GetOwner() { return GetOwner(); }
	}
}
