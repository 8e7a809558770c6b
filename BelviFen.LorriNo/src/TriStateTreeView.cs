using System.Collections.Generic;
using System.Windows.Forms;

namespace BelviFen.LorriNo
{
    /// <summary>
    /// A tree whose check boxes follow each other: checking a node checks or clears all nodes
    /// below it, and a parent is checked when all its children are (Mixed when only some are).
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        private bool updating = false;

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // Setting Checked on other nodes below raises OnAfterCheck again. The flag makes those
            // nested events skip the cascade, and base is still called for each of them.
            if (!updating && e.Node != null)
            {
                updating = true;
                try
                {
                    e.Node.SetCheckedState(e.Node.Checked ? TriCheckedState.Checked : TriCheckedState.UnChecked);
                    SetChildren(e.Node, e.Node.Checked);
                    UpdateParents(e.Node.Parent);
                }
                finally
                {
                    // Reset in finally, so an exception cannot leave the tree ignoring every later
                    // check.
                    updating = false;
                }
            }
            base.OnAfterCheck(e);
        }

        private static void SetChildren(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                child.SetCheckedState(isChecked ? TriCheckedState.Checked : TriCheckedState.UnChecked);
                SetChildren(child, isChecked);
            }
        }

        private static void UpdateParents(TreeNode parent)
        {
            while (parent != null)
            {
                int checkedCount = 0;
                bool mixed = false;
                foreach (TreeNode child in parent.Nodes)
                {
                    TriCheckedState state = child.GetCheckedState();
                    if (state == TriCheckedState.Checked) checkedCount++;
                    else if (state == TriCheckedState.Mixed) mixed = true;
                }
                // For example, 2 of 3 children checked gives Mixed, and any Mixed child makes the
                // parent Mixed too. A node without children counts as all checked.
                TriCheckedState parentState = checkedCount == parent.Nodes.Count ? TriCheckedState.Checked
                    : (checkedCount > 0 || mixed ? TriCheckedState.Mixed : TriCheckedState.UnChecked);
                // The native check box is set only when the state is fully Checked. Mixed shows
                // unchecked there and lives only in the state table.
                parent.Checked = parentState == TriCheckedState.Checked;
                parent.SetCheckedState(parentState);
                parent = parent.Parent;
            }
        }
    }

    /// <summary>
    /// The tri-state value of a tree node, kept beside its Checked flag.
    /// </summary>
    public static class TreeNodeExtension
    {
        /// <summary>
        /// A weak table, so an entry goes away with its node and never keeps a removed node alive.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<TreeNode, object> states =
            new System.Runtime.CompilerServices.ConditionalWeakTable<TreeNode, object>();

        public static void SetCheckedState(this TreeNode node, TriCheckedState state)
        {
            // Add throws on an existing key, so the old entry is removed first.
            states.Remove(node);
            states.Add(node, state);
        }

        public static TriCheckedState GetCheckedState(this TreeNode node)
        {
            object state;
            if (states.TryGetValue(node, out state))
            {
                return (TriCheckedState)state;
            }
            // A node whose state was never set falls back to its Checked flag.
            return node.Checked ? TriCheckedState.Checked : TriCheckedState.UnChecked;
        }
    }
}
