/*
 * Builds a two-level tree of zones and their terminals, and keeps its check boxes and selection
 * consistent. generateTreeList fills the tree from ZoneBLL data, expands it and selects the first
 * terminal. AfterSelect moves a selected zone on to its first child, repaints the highlight by
 * hand and raises OnSelectedChanged. AfterCheck pushes a check down to all descendants and
 * recomputes the parent from its siblings. CheckedTerminals walks the whole tree on each read.
 */
namespace BelviFen.LorriNo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using BelviFen.BLL.Terminal;
    using BelviFen.Entities.Terminals;
    using BelviFen.Global.Core;

    public partial class TerminalTreeList : XtraUserControl
    {
        /// <summary>
        /// Node painted with the highlight colours, so AfterSelect can restore it before
        /// highlighting the next node; null until the first selection.
        /// </summary>
        private TreeNode lastSelectedNode = null;

        public event SelectedChangedEvent OnSelectedChanged;
        public delegate void SelectedChangedEvent(TreeNode selectedNode);

        /// <summary>
        /// Reused buffer: every read of CheckedTerminals clears and refills it, so a list returned
        /// earlier changes as well.
        /// </summary>
        private List<Terminal> checkedTerminalList = new List<Terminal>();

        public TerminalTreeList()
        {
            InitializeComponent();
        }

        public bool CheckBox
        {
            set
            {
                this.treeView1.CheckBoxes = value;
            }
        }

        /// <summary>
        /// Only Type 1 adds nodes. A zone with an empty terminal list gets no node, while a zone
        /// whose terminals are all filtered out still gets an empty node.
        /// </summary>
        private void getChildNode(int Type, int parentNo, TreeNode pNode)
        {
            BelviFen.BLL.Terminal.TerminalBLL terminalBLL = new BelviFen.BLL.Terminal.TerminalBLL();
            List<Terminal> terminals = new List<Terminal>();
            if (Type == 1)
            {
                //Type=1为按区域分类显示方式
                //首先加载区域的树形节点
                ZoneBLL bllZone = new ZoneBLL();
                List<Zone> zoneList = bllZone.GetZoneTerminalList();
                foreach (Zone zone in zoneList)
                {
                    //加载区域节点的设备列表
                    terminals = new List<Terminal>(zone.terminalList);
                    if (terminals.Count > 0)
                    {
                        //添加区域子节点
                        TreeNode nodeZone = AddTreeNode(pNode, zone.zoneName, zone.zoneName, false, zone, 0);
                        foreach (Terminal terminal in terminals)
                        {
                            // Terminals below category 10 show only when not Android, and those
                            // above 10 only on Android, so category 10 shows in neither mode.
                            if((terminal.terminal_category<10)&&!GlobaVaribles.IsAndroid)
                            {
                                //添加 设备
                                AddTreeNode(nodeZone, terminal.id.ToString(), terminal.ToString(), false, terminal, 1);
                            }
                            else if ((terminal.terminal_category > 10) && GlobaVaribles.IsAndroid)
                            {
                                AddTreeNode(nodeZone, terminal.id.ToString(), terminal.ToString(), false, terminal, 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null parent puts the node at the root. Tag holds the zone or terminal object, and
        /// imageIndex 0 or 1 picks the group or terminal icon for both the normal and the selected
        /// state.
        /// </summary>
        public TreeNode AddTreeNode(TreeNode parentNode, string nodeName, string nodeText,
            bool isChecked, object nodeValue, int imageIndex)
        {
            TreeNode treeNode = new TreeNode(nodeText);
            treeNode.ImageIndex = imageIndex;
            treeNode.SelectedImageIndex = imageIndex;
            treeNode.Name = nodeName;
            treeNode.Tag = nodeValue;
            treeNode.Checked = isChecked;
            if (parentNode == null)
            {
                this.treeView1.Nodes.Add(treeNode);
            }
            else
            {
                parentNode.Nodes.Add(treeNode);
            }
            return treeNode;
        }

        public void generateTreeList()
        {
            this.treeView1.AfterCheck -= treeView1_AfterCheck;
            getChildNode(1, 0, null);
            this.treeView1.AfterCheck += treeView1_AfterCheck;

            //展开所有节点.
            this.treeView1.ExpandAll();
            //设定:设备树形结构的焦点: 
            this.treeView1.Focus();
            //选中第一个代表区域节点
            if (treeView1.Nodes.Count > 0)
            {
                // Selecting the first zone passes the selection on to its first terminal.
                SelectedTerminalNode(treeView1.Nodes[0]);
            }
        }

        /// <summary>
        /// Assigning a different node raises AfterSelect again, and that nested call runs this
        /// method too. Re-assigning the node already selected raises nothing, which ends the
        /// nesting at a leaf.
        /// </summary>
        private void SelectedTerminalNode(TreeNode node)
        {
            if (node.Nodes.Count > 0)
            {
                treeView1.SelectedNode = node.Nodes[0];
            }
            else
            {
                treeView1.SelectedNode = node;
            }
        }

        public List<Terminal> CheckedTerminals
        {
            get
            {
                this.GetCheckedTerminals();
                return this.checkedTerminalList;
            }
        }

        private void GetCheckedTerminals()
        {
            this.checkedTerminalList.Clear();
            GetCheckedTerminals(this.treeView1.Nodes);
        }

        private void GetCheckedTerminals(TreeNodeCollection tnc)
        {
            foreach (TreeNode n in tnc)
            {
                if (n.Nodes.Count != 0)
                {
                    this.GetCheckedTerminals(n.Nodes);
                }

                // Collects only nodes whose Tag type name is Terminal, compared ignoring case, so
                // checked zone nodes are skipped.
                if ((n.Tag != null) && n.Tag.GetType().Name.ToUpper().Equals("Terminal".ToUpper()))
                {
                    Terminal terminal = n.Tag as Terminal;
                    if (n.Checked)
                    {
                        this.checkedTerminalList.Add(terminal);
                    }
                }
            }
        }

        /// <summary>
        /// True when every sibling of n, n included, is checked; n must have a parent, or
        /// Parent.Nodes throws.
        /// </summary>
        private bool nextCheck(TreeNode n)
        {
            foreach (TreeNode n2 in n.Parent.Nodes)
            {
                if (!n2.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets every descendant, at any depth, to the given state.
        /// </summary>
        private void cycleChild(TreeNode tn, bool check)
        {
            if (tn.Nodes.Count != 0)
            {
                foreach (TreeNode child in tn.Nodes)
                {
                    child.Checked = check;
                    cycleChild(child, check);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Sets only the direct parent, and takes its state from the siblings rather than from
        /// check.
        /// </summary>
        private void cycleParent(TreeNode tn, bool check)
        {
            TreeNode parent = tn.Parent;
            if (parent != null)
            {
                if (nextCheck(tn))
                    parent.Checked = true;
                else
                    parent.Checked = false;
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (lastSelectedNode != null)
            {
                lastSelectedNode.ForeColor = this.treeView1.ForeColor;
                lastSelectedNode.BackColor = Color.Empty;
            }
            this.lastSelectedNode = e.Node;
            lastSelectedNode.ForeColor = SystemColors.HighlightText;
            lastSelectedNode.BackColor = SystemColors.Highlight;
            SelectedTerminalNode(e.Node);
            // For a zone, the nested AfterSelect has already raised this event for its first
            // terminal, and it is raised here again with that same node.
            if (OnSelectedChanged != null)
            {
                this.OnSelectedChanged(this.treeView1.SelectedNode);
            }
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Detached so the Checked changes made by cycleChild and cycleParent do not re-enter
            // this handler. Example: in a zone with three terminals, two of them checked, checking
            // the third checks the zone. Unchecking any one terminal then unchecks the zone and
            // leaves the others as they are.
            this.treeView1.AfterCheck -= treeView1_AfterCheck;
            if (e.Node.Checked)
            {
                cycleChild(e.Node, true);
                if (e.Node.Parent != null)
                {
                    if (nextCheck(e.Node))
                    {
                        cycleParent(e.Node, true);
                    }
                    else
                    {
                        cycleParent(e.Node, false);
                    }
                }
            }
            else if (!e.Node.Checked)
            {
                cycleChild(e.Node, false);
                cycleParent(e.Node, false);
            }
            this.treeView1.AfterCheck += treeView1_AfterCheck;
        }
    }
}
