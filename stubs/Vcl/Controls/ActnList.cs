// Stands in for the ActnList unit: TBasicAction, TAction and TActionList.
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
	public class TBasicAction : Component
	{
		public TBasicAction(Component AOwner) { TComponentHelper.Create(this, AOwner); }

		public TNotifyEvent OnExecute { get; set; }
		public TNotifyEvent OnUpdate { get; set; }

		public virtual bool Execute()
		{
			if (OnExecute == null)
				return false;
			OnExecute(this);
			return true;
		}
		public virtual bool Update()
		{
			if (OnUpdate == null)
				return false;
			OnUpdate(this);
			return true;
		}
	}

	public class TAction : TBasicAction
	{
		bool FEnabled = true, FVisible = true;
		internal List<TControl> FClients = new List<TControl>();

		public TAction(Component AOwner) : base(AOwner) { }

		/// <summary>
		/// Caption, Hint, Checked and ImageIndex are only stored here, unlike the VCL, which passes
		/// them on to linked controls; only Enabled and Visible reach FClients.
		/// </summary>
		public string Caption { get; set; } = "";
		public string Hint { get; set; } = "";
		public bool Enabled { get { return FEnabled; } set { FEnabled = value; foreach (TControl c in FClients) c.Enabled = value; } }
		public bool Visible { get { return FVisible; } set { FVisible = value; foreach (TControl c in FClients) c.Visible = value; } }
		public bool Checked { get; set; }
		public int ImageIndex { get; set; } = -1;
		public TActionList ActionList { get; set; }

		public void SetParentComponent(Component Value)
		{
			if (Value is TActionList)
				ActionList = (TActionList)Value;
		}
	}

	public class TActionList : Component
	{
		public TActionList(Component AOwner) { TComponentHelper.Create(this, AOwner); }

		public TActionEvent OnUpdate { get; set; }

	}
}
