/*
 * Builds and navigates a tree view of component property paths. DoPropertyTree walks a component,
 * its named owned components and its properties, handing each property to DoProperty. DoProperty
 * recurses into non-null class-typed values and passes other properties to AddProperty for type
 * filtering. Matching properties get StateIndex 10, and that mark is copied up to each ancestor
 * whose StateIndex is negative. FullPropertyFromTree turns the selected node into a dotted path,
 * and SetActiveInTree does the reverse by selecting the node a dotted path names.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtPropertyLink.Units;

namespace RtPropertyTree.Units
{
    public sealed class RtPropertyTree
    {
        public static TRtPropertyTreeForm RtPropertyTreeForm;

        /// <summary>
        /// Builds a dotted path by walking from the selected node up to the root. The selection
        /// must not be null, because the loop reads the node's text before any check.
        /// </summary>
        internal static string FullPropertyFromTree(TTreeView TheView)
        {
            TTreeNode ANode;                                // Local
            string Result = "";                             // Local

            ANode = TheView.Selected;
            do
            {
                Result = ANode.Text + "." + Result;
                ANode = ANode.Parent;
            } while (!(ANode == null));

            // Each step appends a dot, so Form1 > Font > Size first gives "Form1.Font.Size." and
            // this removes the trailing dot.
            Borland.Delphi.Units.System.Delete(ref Result, Result.Length, 1);
            return Result;
        }

        internal static void SetActiveInTree(string TheProperty, TTreeView TheView)
        {
            int I;                                  // Local
            string S;                               // Local
            string AString;                         // Local
            bool Found;                             // Local

            // Consumes the path one segment at a time, matching each segment against one sibling
            // level and then descending into the first child of the match. The tree must have a
            // first node.
            AString = TheProperty;
            TheView.SetFocus();
            TTreeNode ANode = TheView.Items.GetFirstNode();

            do
            {
                I = Borland.Delphi.Units.System.Pos(".", AString);
                S = Borland.Delphi.Units.System.Copy(AString, 1, I - 1);

                // Keeps the whole unconsumed path, so a node whose text contains dots can still
                // match it in one step.
                string TwoLevelAgo = AString;
                Borland.Delphi.Units.System.Delete(ref AString, 1, I);

                if (I == 0) S = AString;

                do
                {
                    Found = ANode.Text == S;
                    if (Found)
                    {
                        TheView.Selected = ANode;
                        ANode = ANode.getFirstChild();
                    }
                    else
                    {
                        // A match on the whole remaining path ends the search: I = 0 and a null
                        // node both stop the outer loop.
                        Found = ANode.Text == TwoLevelAgo;
                        if (Found)
                        {
                            TheView.Selected = ANode;
                            I = 0;
                            ANode = null;
                        }
                        else
                        {
                            // Ends with ANode null and Found false if no sibling matches, which
                            // also stops the outer loop and leaves the deepest match selected.
                            ANode = ANode.getNextSibling();
                        }
                    }
                } while (!((Found) || (ANode == null)));

            } while (!((Found == false) || (I == 0) || (ANode == null)));
        }

        /// <summary>
        /// Try to add a new property to the tree, filtering
        /// on the requested type
        /// </summary>
        internal static void AddProperty(ref DoPropertyStruct h, TTreeNode ANode, MemberInfo AProp)
        {
            // With no type-name filter, a property is accepted only if its type kind equals
            // FTypeKind.
            if (string.IsNullOrEmpty(h.FTypeFilter) && (h.FTypeKind == TTypeInfoHelper.Kind(TPropInfoHelper.PropType(AProp))))
            {
                TTreeNode TreeNode = h.TheView.Items.AddChild(ANode, AProp.Name);
                TreeNode.StateIndex = 10;

                do
                {
                    TreeNode = TreeNode.Parent;
                    // Marks each ancestor up to the root, so the branches that lead to an accepted
                    // property can be told apart. On a null node the lifted comparison is false,
                    // and the loop then ends.
                    if (TreeNode?.StateIndex < 0)
                        TreeNode.StateIndex = 10;
                } while (!(TreeNode == null));
            }
            else if ((h.FTypeFilter == TPropInfoHelper.PropType(AProp).Name) ||
                     ((h.FTypeFilter == "Double") && (TPropInfoHelper.PropType(AProp).Name == "Single")))
            {
                TTreeNode TreeNode = h.TheView.Items.AddChild(ANode, AProp.Name);
                TreeNode.StateIndex = 10;

                do
                {
                    TreeNode = TreeNode.Parent;
                    if (TreeNode?.StateIndex < 0)
                        TreeNode.StateIndex = 10;
                } while (!(TreeNode == null));
            }
        }

        internal static void DoProperty(TTreeView TheView, TTreeNode Root, object TheObj, MemberInfo Info, 
                                       string FTypeFilter, TTypeKind FTypeKind)
        {
            int I;                                  // Local
            int Last;                               // Local

            DoPropertyStruct h = new DoPropertyStruct();
            h.FTypeKind = FTypeKind;
            h.FTypeFilter = FTypeFilter;
            h.TheView = TheView;

            // Class-typed properties become branches. A null value adds nothing, and a branch node
            // is added even when none of its children pass the filter.
            if (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(Info)) == TTypeKind.tkClass)
            {
                object TheProp = TypInfo.GetObjectProp(TheObj, Info, null);

                if (TheProp != null)
                {
                    TTreeNode TreeNode = h.TheView.Items.AddChild(Root, Info.Name);
                    MemberInfo[] pl = TypInfo.GetPropList(TPropInfoHelper.PropType(Info));

                    // Only the first PropCount entries of the property list are visited.
                    Last = TypInfo.GetTypeData(TPropInfoHelper.PropType(Info)).PropCount() - 1;
                    for (I = 0; I <= Last; ++I)
                        DoProperty(h.TheView, TreeNode, TheProp, pl[I], h.FTypeFilter, h.FTypeKind);
                }
            }
            else
            {
                AddProperty(ref h, Root, Info);
            }
        }

        internal static void DoPropertyTree(TTreeView TheView, TTreeNode Root, Component TheComp, 
                                          string FTypeFilter, TTypeKind FTypeKind) 
        {
            int I;                                  // Local
            int J;                                  // Local
            int Last;                               // Local
            MemberInfo Info;                        // Local

            TTreeNode TreeNode;
            // An unnamed component adds no node of its own, and its contents go straight under
            // Root.
            if (!string.IsNullOrEmpty(TComponentHelper.get_Name(TheComp)))
                TreeNode = TheView.Items.AddChild(Root, TComponentHelper.get_Name(TheComp));
            else
                TreeNode = Root;

            Last = TComponentHelper.get_ComponentCount(TheComp) - 1;
            for (I = 0; I <= Last; ++I)
            {
                // Owned components without a name are skipped. Named ones get their subtrees
                // before this component's own properties are added.
                if (!string.IsNullOrEmpty(TComponentHelper.get_Name(TComponentHelper.get_Components(TheComp, I))))
                    DoPropertyTree(TheView, TreeNode, TComponentHelper.get_Components(TheComp, I), FTypeFilter, FTypeKind);
            }

            MemberInfo[] pl = TypInfo.GetPropList(TheComp.GetType());
            Last = TypInfo.GetTypeData(TheComp.GetType()).PropCount() - 1;
            for (J = 0; J <= Last; ++J)
            {
                Info = pl[J];
                DoProperty(TheView, TreeNode, TheComp, Info, FTypeFilter, FTypeKind);
            }
        }

        public RtPropertyTree()
        {
        }

        /// <summary>
        /// Bundles the filter settings and target view for AddProperty, which takes them by ref.
        /// </summary>
        public struct DoPropertyStruct
        {
            public TTypeKind FTypeKind;
            public string FTypeFilter;
            public TTreeView TheView;
        }
    }
}
