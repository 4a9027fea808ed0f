/*
 * A form for editing the 排位 value of members inside one genealogy volume. Picking a volume in the
 * upper tree builds a lineage tree of that volume's members in the lower tree. Picking a lineage
 * node loads its direct children into the grid, where only the 排位 column can be edited; saving
 * writes that column back row by row. The lineage tree loads a few generations at a time:
 * expanding a deep node loads up to three more, and double-clicking loads all of them. Every query
 * reads treeView1.SelectedNode.Tag as the volume key, so a volume must stay selected while the
 * lower tree and the grid are in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dalneNor
{
    /// <summary>
    /// 修订排位
    /// </summary>
    public class GeneBrother : Form
    {
        /// <summary>
        /// Nested layout: splitContainer1 puts the work area above the buttons, splitContainer2
        /// puts the trees left of the grid, and splitContainer3 stacks the volume tree above the
        /// lineage tree.
        /// </summary>
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private TreeView treeView1;
        private TreeView treeView2;
        private Button button2;
        private Button button1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn A0201;
        private DataGridViewTextBoxColumn A0208;
        private DataGridViewTextBoxColumn A0219;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases the container's components only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns are added in the order ID, A0201, A0208, A0219, and button1_Click reads
        /// cells by those positions (0 and 3). The root node added here is replaced when the form
        /// loads. Saving starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode rootNode = new TreeNode("族谱卷宗");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeneBrother));
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.treeView2 = new TreeView();
            this.dataGridView1 = new DataGridView();
            this.ID = new DataGridViewTextBoxColumn();
            this.A0201 = new DataGridViewTextBoxColumn();
            this.A0208 = new DataGridViewTextBoxColumn();
            this.A0219 = new DataGridViewTextBoxColumn();
            this.button2 = new Button();
            this.button1 = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Size = new Size(692, 429);
            this.splitContainer1.SplitterDistance = 359;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer2.Panel2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.splitContainer2.Size = new Size(692, 359);
            this.splitContainer2.SplitterDistance = 413;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.treeView1);
            this.splitContainer3.Panel2.Controls.Add(this.treeView2);
            this.splitContainer3.Size = new Size(413, 359);
            this.splitContainer3.SplitterDistance = 140;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.Indent = 19;
            this.treeView1.ItemHeight = 16;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            rootNode.Name = "节点0";
            rootNode.Text = "族谱卷宗";
            this.treeView1.Nodes.AddRange(new TreeNode[] {
            rootNode});
            this.treeView1.Size = new Size(409, 136);
            this.treeView1.TabIndex = 8;
            this.treeView1.BeforeSelect += new TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // treeView2
            // 
            this.treeView2.Dock = DockStyle.Fill;
            this.treeView2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.treeView2.Indent = 19;
            this.treeView2.ItemHeight = 16;
            this.treeView2.Location = new Point(0, 0);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new Size(409, 214);
            this.treeView2.TabIndex = 9;
            this.treeView2.AfterExpand += new TreeViewEventHandler(this.treeView2_AfterExpand);
            this.treeView2.BeforeSelect += new TreeViewCancelEventHandler(this.treeView2_BeforeSelect);
            this.treeView2.AfterSelect += new TreeViewEventHandler(this.treeView2_AfterSelect);
            this.treeView2.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseDoubleClick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.A0201,
            this.A0208,
            this.A0219});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(274, 355);
            this.dataGridView1.TabIndex = 2;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "序号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.ID.Width = 60;
            // 
            // A0201
            // 
            this.A0201.DataPropertyName = "A0201";
            this.A0201.HeaderText = "名讳";
            this.A0201.Name = "A0201";
            this.A0201.ReadOnly = true;
            this.A0201.Width = 60;
            // 
            // A0208
            // 
            this.A0208.DataPropertyName = "A0208";
            this.A0208.HeaderText = "字辈";
            this.A0208.Name = "A0208";
            this.A0208.ReadOnly = true;
            this.A0208.Width = 60;
            // 
            // A0219
            // 
            this.A0219.DataPropertyName = "A0219";
            this.A0219.HeaderText = "排位";
            this.A0219.Name = "A0219";
            this.A0219.Width = 60;
            // 
            // button2
            // 
            this.button2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new Point(528, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 131;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new Point(169, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 130;
            this.button1.Text = "保  存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new Point(0, 407);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(692, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(300, 16);
            // 
            // GeneBrother
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(692, 429);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GeneBrother";
            this.Text = "兄弟排位";
            this.Load += new EventHandler(this.GeneBrother_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public GeneBrother()
        {
            InitializeComponent();
        }
        public string NodeID1 = "";
        public string NodeID2 = "";

        private void GeneBrother_Load(object sender, EventArgs e)
        {
            // Replaces the placeholder root from InitializeComponent with the volume tree loaded
            // from HWA01.
            BindTree("1");
            treeView1.ExpandAll();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // BeforeSelect has just cleared the old node's colour, so only the current selection
            // stays highlighted.
            treeView1.SelectedNode = e.Node;
            treeView1.SelectedNode.BackColor = Color.IndianRed;
            // Level 1 nodes are volumes. Picking one rebuilds the lineage tree and disables saving
            // until a parent is picked, since saving keys rows by this volume; the root is no
            // volume, so it disables saving too.
            if (e.Node.Level == 1)
            {
                BindTree("2");
                button1.Enabled = false;
                // The lineage tree is hidden while no volume is selected, because its queries need
                // the volume's Tag.
                treeView2.Visible = true;
            }
            else
            {
                button1.Enabled = false;
                treeView2.Visible = false;
            }
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Resets the outgoing node to white before the selection moves; the matching
            // AfterSelect paints the new node.
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = Color.White;
            }
        }

        private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag "0" marks the lineage root built by BindTree, which is not a member, so saving
            // stays off.
            if (e.Node.Tag.ToString().Trim() != "0")
            {
                treeView2.SelectedNode = e.Node;
                treeView2.SelectedNode.BackColor = Color.IndianRed;
                button1.Enabled = true;
                hwClass cls = new hwClass();
                // Loads the rows in this volume whose A0218 equals the selected node's Tag, that
                // is, the node's direct children. Their MID is aliased to ID to match the grid
                // column bindings.
                DataTable hwTable = cls.GetTable("SELECT MID AS ID,A0201,A0208,A0219 FROM HWA02 WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218=" + e.Node.Tag.ToString());
                for (int i = 0; i < hwTable.Rows.Count; i++)
                {
                    // Empty values are left as they are; only non-empty text is passed through
                    // CodingToCharacter.
                    if (hwTable.Rows[i]["A0201"].ToString().Length > 0) hwTable.Rows[i]["A0201"] = cls.CodingToCharacter(hwTable.Rows[i]["A0201"].ToString());
                    if (hwTable.Rows[i]["A0208"].ToString().Length > 0) hwTable.Rows[i]["A0208"] = cls.CodingToCharacter(hwTable.Rows[i]["A0208"].ToString());
                }
                // Columns bind by DataPropertyName, so the aliases in the query decide what each
                // column shows.
                dataGridView1.DataSource = hwTable;
            }
            else
            {
                button1.Enabled = false;
            }
        }

        private void treeView2_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView2.SelectedNode != null)
            {
                treeView2.SelectedNode.BackColor = Color.White;
            }
        }

        //数据填充
        internal static TreeNode ProcTree(TreeNode node, ref DataTable hwTable, string A0207, string NodeName)
        {
            TreeNode NewNode;
            // The filter in force is saved because the recursive call below replaces it on the
            // same shared view.
            string StrRow = hwTable.DefaultView.RowFilter;
            // Selects the rows whose parent column equals this node's Tag. Tag is placed in the
            // expression without quotes, so it must read as a number.
            hwTable.DefaultView.RowFilter = "A0106 = " + node.Tag.ToString().Trim();
            try
            {
                for (int i = 0; i < hwTable.DefaultView.Count; i++)
                {
                    NewNode = new TreeNode();
                    // A0207 "1" puts the generation before the name, e.g. a row with A0207 3 and
                    // name X shows as "[3世]X".
                    if (A0207 == "1")
                    {
                        NewNode.Text = "[" + hwTable.DefaultView[i]["A0207"].ToString().Trim() + "世]" + hwTable.DefaultView[i]["A0101"].ToString().Trim();
                    }
                    else
                    {
                        NewNode.Text = hwTable.DefaultView[i]["A0101"].ToString().Trim();
                    }
                    // The row's id becomes the Tag, so the recursive call below selects this
                    // node's own children.
                    NewNode.Tag = hwTable.DefaultView[i]["id"].ToString().Trim();
                    NewNode.Name = NodeName;
                    // The recursive call leaves the caller's filter restored, so DefaultView[i] on
                    // the next pass still indexes this node's children.
                    node.Nodes.Add(ProcTree(NewNode, ref hwTable, A0207, NodeName));
                }
            }
            catch
            {
                // On any failure the filter is still restored, and the node comes back with the
                // children added so far.
                hwTable.DefaultView.RowFilter = StrRow;
                return node;
            }
            hwTable.DefaultView.RowFilter = StrRow;
            return node;
        }

        //treeNo:1 分卷谱,2 分世系
        private void BindTree(string treeNo)
        {
            TreeNode newTreenode = new TreeNode();
            // Tag "0" makes ProcTree attach the rows whose parent column is 0. For volumes that is
            // every row, because the query selects 0 as A0106.
            newTreenode.Tag = "0";
            newTreenode.Expand();
            string SqlTree = "";
            try
            {
                hwClass cls = new hwClass();
                DataTable hwTable;
                if (treeNo == "2")
                {
                    // The parent column A0218 and the name column are aliased to A0106 and A0101,
                    // so ProcTree can use the same column names for both trees. Only the members
                    // listed by GetRecID are loaded.
                    SqlTree = "select MID AS ID,A0201 as A0101,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetRecID(treeView1.SelectedNode.Tag.ToString()) + ") order by A0218,A0219";
                    hwTable = cls.GetTable(SqlTree);

                    for (int i = 0; i < hwTable.Rows.Count; i++)
                    {
                        hwTable.Rows[i]["A0101"] = cls.CodingToCharacter(hwTable.Rows[i]["A0101"].ToString());
                    }
                }
                else
                {
                    // Volumes come back in A0107 order, and ProcTree adds them in that order.
                    hwTable = cls.GetTable("select A0100 AS ID,A0101,A0102,0 as A0106 from HWA01 where FID=" + hwCommon.hwFamilyID + " order by A0107");
                    for (int i = 0; i < hwTable.Rows.Count; i++)
                    {
                        hwTable.Rows[i]["A0101"] = cls.CodingToCharacter(hwTable.Rows[i]["A0101"].ToString());
                        hwTable.Rows[i]["A0102"] = cls.CodingToCharacter(hwTable.Rows[i]["A0102"].ToString());
                    }
                }
                if (hwTable != null)
                {
                    switch (treeNo)
                    {
                        case "1":
                            // Each rebuild clears the target tree first, so selecting a volume
                            // again does not add a second copy.
                            treeView1.Nodes.Clear();
                            newTreenode.Text = "卷宗";
                            treeView1.Nodes.Add(ProcTree(newTreenode, ref hwTable, "0", "0"));
                            break;
                        case "2":
                            treeView2.Nodes.Clear();
                            newTreenode.Text = "世系图";
                            treeView2.Nodes.Add(ProcTree(newTreenode, ref hwTable, "1", "0"));
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message);
            }
        }

        /****************************************************************************
		 * 保存
		 * *************************************************************************/
        private void button1_Click(object sender, EventArgs e)
        {
            //进度提示
            toolStripProgressBar1.Visible = true;
            // The bar is only a rough signal: it shows 60 during the loop and drops back to 0 once
            // the message box closes.
            toolStripProgressBar1.Value = 60;
            hwClass cls = new hwClass();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Column 3 is the editable 排位 cell and column 0 is the hidden MID. Single quotes
                // are doubled before the value goes into the string literal, and a null cell
                // becomes an empty string through Convert.ToString.
                cls.ExecSql("UPDATE HWA02 SET A0219='" + Convert.ToString(dataGridView1[3, i].Value).Replace("'", "''") + "' WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID=" + dataGridView1[0, i].Value.ToString());
            }
            MessageBox.Show("数据已保存！");
            toolStripProgressBar1.Value = 100;
            toolStripProgressBar1.Value = 0;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected string GetRecID(string FolderID)
        {
            hwClass cls = new hwClass();
            // Starts from the lowest MID in the volume. If the volume has no rows, Rows[0] throws,
            // and BindTree's catch shows the message.
            DataTable hwTable = cls.GetTable("select top 1 MID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + FolderID + " order by mid");
            string idList = hwTable.Rows[0][0].ToString();
            // Runs twice. Each pass adds every row whose A0218 is in the list so far, so the
            // result reaches two links below the first row. Ids found in the first pass are found
            // again in the second.
            for (int i = 0; i <= 1; i++)
            {
                hwTable = cls.GetTable("select distinct MID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + FolderID + " and A0218 in (" + idList + ")");
                for (int j = 0; j < hwTable.Rows.Count; j++)
                {
                    if (idList == "")
                    {
                        idList = hwTable.Rows[j][0].ToString();
                    }
                    else
                    {
                        idList = idList + "," + hwTable.Rows[j][0].ToString();
                    }
                }
            }
            return idList;
        }

        /// <summary>
        /// Joins the first column of every result row with commas, e.g. rows 4, 9 give "4,9"; an
        /// empty result gives "".
        /// </summary>
        protected string GetRec(string sql)
        {
            hwClass cls = new hwClass();
            DataTable hwTable = cls.GetTable(sql);
            string idList = "";
            for (int i = 0; i < hwTable.Rows.Count; i++)
            {
                if (idList == "")
                {
                    idList = hwTable.Rows[i][0].ToString();
                }
                else
                {
                    idList = idList + "," + hwTable.Rows[i][0].ToString();
                }
            }
            return idList;
        }

        private void treeView2_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Levels 0 and 1 were already loaded by BindTree. Only deeper nodes fetch their
            // descendants when they are expanded.
            if (e.Node.Level > 1)
            {
                // Name "1" marks a node whose subtree has already been reloaded, so expanding it
                // again does not query again.
                if (!e.Node.Name.Equals("1"))
                {
                    hwClass cls = new hwClass();
                    DataTable hwTable = cls.GetTable("select MID AS ID,A0201 as A0101,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetChildID(e.Node.Tag.ToString(), "1") + ") order by A0218,A0219");
                    for (int i = 0; i < hwTable.Rows.Count; i++)
                    {
                        hwTable.Rows[i]["A0101"] = cls.CodingToCharacter(hwTable.Rows[i]["A0101"].ToString());
                    }
                    e.Node.Nodes.Clear();

                    e.Node.Name = "1";
                    // Children get Name "0", so each of them reloads its own subtree the first
                    // time it is expanded.
                    ProcTree(e.Node, ref hwTable, "1", "0");
                }
            }
        }

        protected string GetChildID(string NodeID, string NodeLevel)
        {
            hwClass cls = new hwClass();
            DataTable hwTable;
            string idList = "";
            if (NodeLevel.Equals("1"))
            {
                // Up to three rounds. Each round replaces NodeID with the children of the last
                // round and stops early when none are found. E.g. node 5 with child 8, and 8 with
                // children 12 and 13, gives "8,12,13". The starting node itself is not in the
                // result.
                for (int j = 0; j <= 2; j++)
                {
                    hwTable = cls.GetTable("select distinct MID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218 in (" + NodeID + ")");
                    NodeID = "";
                    for (int i = 0; i < hwTable.Rows.Count; i++)
                    {
                        if (NodeID == "")
                        {
                            NodeID = hwTable.Rows[i][0].ToString();
                        }
                        else
                        {
                            NodeID = NodeID + "," + hwTable.Rows[i][0].ToString();
                        }
                    }
                    if (NodeID == "")
                    {
                        break;
                    }
                    else
                    {
                        if (idList == "")
                        {
                            idList = NodeID;
                        }
                        else
                        {
                            idList = idList + "," + NodeID;
                        }
                    }
                }
            }
            else
            {
                // With any other level it keeps descending until a round finds no children, so the
                // result covers every descendant.
                hwTable = cls.GetTable("select distinct MID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218 in (" + NodeID + ")");
                NodeID = "";
                while (hwTable.Rows.Count > 0)
                {
                    for (int i = 0; i < hwTable.Rows.Count; i++)
                    {
                        if (NodeID == "")
                        {
                            NodeID = hwTable.Rows[i][0].ToString();
                        }
                        else
                        {
                            NodeID = NodeID + "," + hwTable.Rows[i][0].ToString();
                        }
                    }
                    if (idList == "")
                    {
                        idList = NodeID;
                    }
                    else
                    {
                        idList = idList + "," + NodeID;
                    }
                    hwTable = cls.GetTable("select distinct MID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218 in (" + NodeID + ")");
                    NodeID = "";
                }
            }
            return idList;
        }

        private void treeView2_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only deep nodes that already show children are expanded fully; leaves and the top
            // two levels are skipped.
            if (e.Node.Level > 1 && e.Node.Nodes.Count > 0)
            {
                hwClass cls = new hwClass();
                DataTable hwTable = cls.GetTable("select MID AS ID,A0201 as A0101,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetChildID(e.Node.Tag.ToString(), "") + ") order by A0218,A0219");
                for (int i = 0; i < hwTable.Rows.Count; i++)
                {
                    hwTable.Rows[i]["A0101"] = cls.CodingToCharacter(hwTable.Rows[i]["A0101"].ToString());
                }
                e.Node.Nodes.Clear();

                // Set before ExpandAll so the AfterExpand that ExpandAll raises skips this node.
                e.Node.Name = "1";
                // NodeName "1" marks every new child as loaded, because this query already
                // returned all descendants.
                ProcTree(e.Node, ref hwTable, "1", "1");
                e.Node.ExpandAll();
            }
        }
    }
}
