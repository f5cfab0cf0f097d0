// Stands in for the Menus unit: TMenuItem and TPopupMenu over a Windows Forms context menu.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public class TMenuItem : Component
	{
		internal WF.ToolStripItem FItem;
		internal List<TMenuItem> FItems = new List<TMenuItem>();
		internal TMenuItem FParent;
		string FCaption = "";

		public TMenuItem(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FItem = new WF.ToolStripMenuItem();
			FItem.Click += delegate { Click(); };
		}

		public TNotifyEvent OnClick { get; set; }
		/// <summary>
		/// ImageIndex and Hint are only stored here; unlike the VCL, no image or hint is shown.
		/// </summary>
		public int ImageIndex { get; set; } = -1;
		public string Hint { get; set; } = "";

		public string Caption
		{
			get { return FCaption; }
			set
			{
				FCaption = value ?? "";
				if (FCaption == "-" && !(FItem is WF.ToolStripSeparator))
				{
					WF.ToolStripItem old = FItem;
					FItem = new WF.ToolStripSeparator();
					if (FParent != null)
						FParent.Replace(old, FItem);
				}
				FItem.Text = FCaption;
			}
		}

		public bool Enabled { get { return FItem.Enabled; } set { FItem.Enabled = value; } }
		public bool Visible { get { return FItem.Available; } set { FItem.Available = value; } }
		public bool Checked
		{
			get { WF.ToolStripMenuItem m = FItem as WF.ToolStripMenuItem; return m != null && m.Checked; }
			set { WF.ToolStripMenuItem m = FItem as WF.ToolStripMenuItem; if (m != null) m.Checked = value; }
		}
		public int Count { get { return FItems.Count; } }
		public TMenuItem get_Items(int Index) { return FItems[Index]; }
		public TMenuItem Parent { get { return FParent; } }

		internal virtual WF.ToolStripItemCollection Children { get { return ((WF.ToolStripMenuItem)FItem).DropDownItems; } }

		internal void Replace(WF.ToolStripItem Old, WF.ToolStripItem New)
		{
			int i = Children.IndexOf(Old);
			if (i >= 0)
			{
				Children.RemoveAt(i);
				Children.Insert(i, New);
			}
		}

		public void Add(TMenuItem Item) { Insert(FItems.Count, Item); }
		/// <summary>
		/// The VCL raises an error for an item that already has a parent; this stub inserts it
		/// unchecked.
		/// </summary>
		public void Insert(int Index, TMenuItem Item)
		{
			FItems.Insert(Index, Item);
			Item.FParent = this;
			Children.Insert(Index, Item.FItem);
		}
		/// <summary>
		/// A non-child item is ignored here, where the VCL raises an error.
		/// </summary>
		public void Remove(TMenuItem Item)
		{
			FItems.Remove(Item);
			Children.Remove(Item.FItem);
			Item.FParent = null;
		}
		public void Clear()
		{
			foreach (TMenuItem m in FItems.ToArray())
				Remove(m);
		}

		public virtual void Click()
		{
			if (OnClick != null)
				OnClick(this);
		}

		public void SetParentComponent(Component Value)
		{
			if (Value is TMenuItem)
				((TMenuItem)Value).Add(this);
			else if (Value is TPopupMenu)
				((TPopupMenu)Value).Items.Add(this);
		}
	}

	class TRootMenuItem : TMenuItem
	{
		internal WF.ContextMenuStrip FStrip;
		public TRootMenuItem(WF.ContextMenuStrip Strip) : base(null) { FStrip = Strip; }
		internal override WF.ToolStripItemCollection Children { get { return FStrip.Items; } }
	}

	public class TPopupMenu : Component
	{
		internal WF.ContextMenuStrip FStrip = new WF.ContextMenuStrip();
		TMenuItem FItems;

		public TPopupMenu(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FItems = new TRootMenuItem(FStrip);
			FStrip.Opening += delegate { if (OnPopup != null) OnPopup(this); };
		}

		public TMenuItem Items { get { return FItems; } }
		public TNotifyEvent OnPopup { get; set; }
		public Component PopupComponent { get; set; }

		public virtual void Popup(int X, int Y)
		{
			FStrip.Show(new Point(X, Y));
		}
	}
}
