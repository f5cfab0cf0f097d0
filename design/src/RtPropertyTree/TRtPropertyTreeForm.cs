/*
 * Edits the list of link targets of a TRtPropertyLinks object by picking properties in a tree.
 * ItemList shows one entry per link plus a placeholder as its last line. Clicking an entry selects
 * the matching tree node, and changing the tree node writes that node's full property path into
 * the selected entry. The caller assigns PropertyLinks, fills the tree with AddComponentToTree and
 * prunes it with ClearEmptyForks before showing the form; on OK, the list without its last line
 * replaces the links' items.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtPropertyLink;

namespace RtPropertyTree
{
	[TUnitName("RtPropertyTree")]
	public partial class TRtPropertyTreeForm : TForm
	{
		public TBitBtn BitBtn1;
		public TTreeView PropertyView;
		public TBitBtn BitBtn2;
		public TListBox ItemList;
		public TActionList ActionList1;
		public TAction DeleteSelection;
		public TBitBtn DelBtn;
		public TLabel RefLab;
		TRtPropertyLinks FPropertyLink;
		/// <summary>
		/// Set while ItemListClick moves the tree selection, so PropertyViewChange does not copy
		/// the node back into the list.
		/// </summary>
		bool FSyncingTree;

		public void PropertyViewChange(object Sender, TTreeNode Node)
		{
			if (!FSyncingTree && ItemList.ItemIndex >= 0)
			{
				string NodeString = RtPropertyTree.Units.RtPropertyTree.FullPropertyFromTree(PropertyView);
				ItemList.Items[ItemList.ItemIndex] = NodeString;
				// When the placeholder at the end has just been filled in, a new placeholder is
				// appended so another link can be added.
				if (ItemList.Items.Count == ItemList.ItemIndex + 1)
					ItemList.Items.Add("(Please select this item to add new link)");
			}
		}

		public void FormShow(object Sender)
		{
			if (FPropertyLink != null)
			{
				RefLab.Caption = FPropertyLink.ManagedProperty + "->";

				ItemList.Items.Clear();

				FPropertyLink.UpdateLinkNames();

				int tempVar = 0;
				int tempVar2 = FPropertyLink.Items.Count - 1;
				int I = tempVar;
				if (I <= tempVar2)
				{
					do
					{
						ItemList.Items.Add(FPropertyLink.Items[I]);
						I = I + 1;
					} while (I != tempVar2 + 1);
				}

				// No entry is selected in the freshly filled list, so the placeholder is added and
				// selected.
				if (ItemList.ItemIndex < 0)
				{
					ItemList.Items.Add("(Please select this item to add new link)");
					ItemList.ItemIndex = ItemList.Items.Count - 1;
				}
			}
		}

		public void PropertyViewDblClick(object Sender)
		{
			ModalResult = TModalResult.mrOk;
		}

		public void FormClose(object Sender, ref TCloseAction Action)
		{
			if (ModalResult == TModalResult.mrOk && FPropertyLink != null)
			{
				FPropertyLink.Items.Clear();

				int tempVar = 0;
				// Stops at Count - 2 so the last line, the placeholder, is never stored; empty
				// entries are skipped as well.
				int tempVar2 = ItemList.Items.Count - 2;
				int I = tempVar;
				if (I <= tempVar2)
				{
					do
					{
						if (!string.IsNullOrEmpty(ItemList.Items[I]))
						{
							FPropertyLink.Items.Add(ItemList.Items[I]);
						}
						I = I + 1;
					} while (I != tempVar2 + 1);
				}
				FPropertyLink.Modified();
				// Modified and CheckLink run only after every item has been copied.
				FPropertyLink.CheckLink();
			}
		}

		public void ItemListClick(object Sender)
		{
			FSyncingTree = true;
			try
			{
				RtPropertyTree.Units.RtPropertyTree.SetActiveInTree(ItemList.Items[ItemList.ItemIndex], PropertyView);
			}
			finally
			{
				FSyncingTree = false;
			}
		}

		public void DeleteSelectionExecute(object Sender)
		{
			// The last line cannot be deleted. After a delete, selecting the same index moves the
			// selection to the entry that followed.
			if (ItemList.ItemIndex < ItemList.Items.Count - 1)
			{
				int CI = ItemList.ItemIndex;
				ItemList.Items.Delete(CI);
				ItemList.ItemIndex = CI;
			}
		}

		public void ActionList1Update(TBasicAction Action, ref bool Handled)
		{
			DelBtn.Enabled = ItemList.ItemIndex < ItemList.Items.Count - 1;
		}

		void SetPropertyLink(TRtPropertyLinks Value)
		{
			FPropertyLink = Value;
		}

		public void AddComponentToTree(System.ComponentModel.Component AComponent)
		{
			if (FPropertyLink != null)
			{
				// Tree building needs the link object's type filter and kind, so nothing is added
				// until PropertyLinks is set.
				RtPropertyTree.Units.RtPropertyTree.DoPropertyTree(PropertyView, null, AComponent, 
					FPropertyLink.TypeFilter, FPropertyLink.TypeKind);
			}
		}

		public void ClearEmptyForks()
		{
			if (PropertyView.Items != null)
			{
				// Walks backward: nodes with a negative StateIndex are deleted, and the rest have
				// StateIndex reset to -1.
				int tempVar = PropertyView.Items.Count - 1;
				if (tempVar >= 0)
				{
					int I = tempVar;
					do
					{
						if (PropertyView.Items[I].StateIndex < 0)
						{
							PropertyView.Items[I].Delete();
						}
						else
						{
							PropertyView.Items[I].StateIndex = -1;
						}
						I = I - 1;
					} while (I != -1);
				}

				int tempVar2 = PropertyView.Items.Count - 1;
				if (tempVar2 >= 0)
				{
					int I = tempVar2;
					do
					{
						// A leaf that is its parent's only child is merged into the parent.
						// Walking backward, a chain A > B > C first becomes A > "B.C" and then
						// "A.B.C".
						if (!PropertyView.Items[I].HasChildren && PropertyView.Items[I].Parent != null 
							&& PropertyView.Items[I].Parent.Count == 1)
						{
							TTreeNode N = PropertyView.Items[I].Parent;
							N.Text = N.Text + "." + PropertyView.Items[I].Text;
							N.DeleteChildren();
						}
						I = I - 1;
					} while (I != -1);
				}
			}
		}

		public TRtPropertyTreeForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		public TRtPropertyTreeForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
		{
		}

		[System.ComponentModel.Browsable(false)]
		public TRtPropertyLinks PropertyLinks { get { { TRtPropertyLinks Result = FPropertyLink; return Result; } } set { SetPropertyLink(value); } }
	}
} /* RtPropertyTree */
