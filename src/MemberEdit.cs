/*
 * Lets the user add, edit and save family members and their spouses in the HWA02 and HWA03 tables,
 * organised by volume. On load the combo boxes are filled and treeView1 is built from the HWA01
 * volumes. Choosing a volume fills treeView2 with a lineage drawn from its members, and a member's
 * children are loaded on expand or double-click. Choosing a member loads its row into the D fields
 * of the edit tab and calls peiou. button1_Click then acts on whichever tab is open: it inserts a
 * member, updates the chosen one, or inserts or updates a spouse.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using static dalneNor.GeneBrother;

namespace dalneNor
{
	public partial class MemberEdit : System.Windows.Forms.Form
	{
        /// <summary>
        /// Row ID of the spouse being edited. Zero lets the spouse tab insert; with "更新" on button1
        /// the UPDATE targets this ID.
        /// </summary>
        private int peiouid = 0;
        private Point Position;

        public MemberEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every combo box gets its items before the first BindTree call, so the trees are built
        /// against filled combo boxes.
        /// </summary>
        private void MemberEdit_Load(object sender, EventArgs e)
        {
            // A0210 is bound before A0204, whose SelectedIndexChanged picks an A0210 item.
            BindCombo(new ComboBox[] { A0210, D0210 }, "1", "男", "2", "女");
            BindCombo(new ComboBox[] { A0204, D0204 }, "1", "子", "2", "嗣子", "3", "女", "4", "继子", "5", "养子", "6", "养女");
            BindCombo(new ComboBox[] { A0302 }, "原配", "原配", "继配", "继配", "侧室", "侧室");
            BindCombo(new ComboBox[] { A0310 }, "女", "女", "男", "男");
            // Each of these boxes gets one blank item, so setting SelectedIndex to 0 later, as the
            // save path does for A0224 and A0225, picks that blank entry.
            BindCombo(new ComboBox[] { A0312, A0319, A0224, A0225, A0227, D0224, D0225, D0227 }, "", "");
            BindTree("1");
            treeView1.ExpandAll();
        }

        // items holds value and text pairs.
        private static void BindCombo(ComboBox[] boxes, params string[] items)
        {
            foreach (ComboBox box in boxes)
            {
                // Each box gets its own DataTable. Boxes sharing one data source would share the
                // form's currency manager, and picking an item in one would move the others.
                DataTable dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("Name");
                // items is read in value and text pairs, so ("1","男","2","女") gives two rows. An
                // odd count would make items[i + 1] run past the end.
                for (int i = 0; i < items.Length; i += 2)
                    dt.Rows.Add(items[i], items[i + 1]);
                box.DisplayMember = "Name";
                box.ValueMember = "ID";
                box.DataSource = dt;
            }
        }

        //treeNo:1 分卷谱,2 分世系
        private void BindTree(string treeNo)
        {
            // The root's Tag is "0", which treeView2_AfterSelect uses to tell the root from a
            // member.
            TreeNode newTreenode = new TreeNode();
            newTreenode.Tag = "0";
            newTreenode.Expand();
            try
            {
                hwClass hwC = new hwClass();
                DataTable dt;
                // "2" rebuilds treeView2 for the volume selected in treeView1, so it needs a
                // selected volume. treeView1_AfterSelect only calls it for a level-1 node.
                if (treeNo == "2")
                {
                    // Columns are aliased to ID, A0101 and A0106 so member rows have the same
                    // shape as the volume rows that ProcTree also receives. The MID list comes
                    // from GetRecID, which covers a start member and two generations below it.
                    dt = hwC.GetParamTable("select MID AS ID,A0201 as A0101,A0210,A0218 as A0106,A0207 from HWA02 where FID=@p0 and A0200=@p1 and MID in (" + GetRecID(treeView1.SelectedNode.Tag.ToString()) + ") order by A0218,A0219", hwCommon.hwFamilyID, treeView1.SelectedNode.Tag.ToString());
                    DispName(hwC, dt);
                    treeView2.Nodes.Clear();
                    newTreenode.Text = "世系图";
                    treeView2.Nodes.Add(ProcTree(newTreenode, ref dt, "1", "0"));
                }
                else
                {
                    // Every volume row gets A0106 of 0, the same value as the root node's Tag.
                    dt = hwC.GetParamTable("select A0100 AS ID,A0101,A0102,0 as A0106 from HWA01 where FID=@p0 order by A0107", hwCommon.hwFamilyID);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString());
                        dt.Rows[i]["A0102"] = hwC.CodingToCharacter(dt.Rows[i]["A0102"].ToString());
                    }
                    // Names and second names are decoded before the tree is cleared and rebuilt
                    // under the "卷宗" root.
                    treeView1.Nodes.Clear();
                    newTreenode.Text = "卷宗";
                    treeView1.Nodes.Add(ProcTree(newTreenode, ref dt, "0", "0"));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the queries or the tree building is shown in a message box
                // instead of leaving the form.
                MessageBox.Show("错误：" + ex.Message);
            }
        }

        /// <summary>
        /// Together with treeView1_BeforeSelect this keeps exactly one volume node painted
        /// IndianRed. Only level-1 nodes, the volumes under the root, reload treeView2.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeView1.SelectedNode = e.Node;
            treeView1.SelectedNode.BackColor = Color.IndianRed;
            // Saving and deleting key rows by the volume, so the root, which is no volume,
            // disables them.
            if (e.Node.Level == 1)
            {
                BindTree("2");
                button1.Enabled = true;
                button4.Enabled = true;
                treeView2.Visible = true;
            }
            else
            {
                button1.Enabled = false;
                button4.Enabled = false;
                treeView2.Visible = false;
            }
        }

        /// <summary>
        /// Runs before the new node is selected, so the outgoing node goes back to white before
        /// AfterSelect colours the incoming one.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Selecting a member fills the edit tab. The root node, tagged "0", only gets highlighted.
        /// </summary>
        private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeView2.SelectedNode = e.Node;
            treeView2.SelectedNode.BackColor = Color.IndianRed;
            // The root has no row in HWA02, so the method stops before any lookup.
            if (e.Node.Tag.ToString().Trim() == "0")
                return;
            // The first tab's generation and order follow the chosen member through rB1, back on 老顶父.
            if (rB1.Checked)
                rB1_CheckedChanged(rB1, e);
            else
                rB1.Checked = true;
            hwClass hwC = new hwClass();
            // The row is found by family, by the volume's Tag in treeView1 and by the member's MID
            // in treeView2.
            DataTable dt = hwC.GetParamTable("select * from HWA02 where FID=@p0 and A0200=@p1 and MID=@p2", hwCommon.hwFamilyID, treeView1.SelectedNode.Tag.ToString(), e.Node.Tag.ToString());
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                // Each D02xx field shows column A02xx; these are stored through CharacterToCoding.
                foreach (TextBox box in new TextBox[] { D0201, D0202, D0203, D0208, D0211, D0212, D0216, D0220, D0222, D0223, D0230 })
                    box.Text = hwC.CodingToCharacter(row["A" + box.Name.Substring(1)].ToString());
                // These fields are copied as stored, without CodingToCharacter. Control names map
                // to columns, so D0207 reads A0207.
                foreach (TextBox box in new TextBox[] { D0207, D0209, D0213, D0214, D0215, D0219 })
                    box.Text = row["A" + box.Name.Substring(1)].ToString();
                // The combo boxes are set by value, matching the ID column that BindCombo fills.
                D0204.SelectedValue = row["A0204"].ToString();
                D0210.SelectedValue = row["A0210"].ToString();
                D0224.SelectedValue = row["A0224"].ToString();
                D0225.Text = row["A0225"].ToString();
                D0227.SelectedValue = row["A0227"].ToString();
                D0217.Checked = row["A0217"].ToString() == "1";
                // The radio pair follows A0228 by comparing it with rB6's caption, which is the
                // text the save path writes. Any other stored value checks rB7.
                rB6.Checked = row["A0228"].ToString() == rB6.Text;
                rB7.Checked = !rB6.Checked;
            }
            // Int32.Parse needs a numeric Tag, which member nodes have because their Tag is the
            // MID.
            peiou(Int32.Parse(e.Node.Tag.ToString()));
        }

        private void treeView2_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView2.SelectedNode != null)
            {
                treeView2.SelectedNode.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: "O'Neil"
        /// becomes "O''Neil".
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Checks that a text is a plain decimal before it is put unquoted into SQL, and returns it
        /// trimmed.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Only a leading sign and a decimal point are allowed, with invariant culture. "-3.5"
            // passes, while "1,000", "1e3" and "" throw FormatException. button1_Click's catch
            // shows that error.
            if (!decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                throw new FormatException(value);
            return value.Trim();
        }

        /// <summary>
        /// The open tab picks the action: 0 inserts a member, 1 updates the chosen member, 2
        /// inserts or updates a spouse. Every failure, including a SqlNumber FormatException, ends
        /// in the catch block's message box.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sSQL = "";
                hwClass hwC = new hwClass();
                string sA0217 = "";
                string sA0207 = "0";
                string sA0209 = "0";
                string A0219D = "0";
                string A0228;

                DataTable dt;
                string firstTopMID, nextMID;
                SqlDataAdapter adapter;
                SqlCommandBuilder builder;
                string oldMID;
                int i, j;
                OleDbDataAdapter adapter2;
                OleDbCommandBuilder builder2;

                // The default values "0" for sA0207, sA0209 and A0219D stand in for blank boxes,
                // so SqlNumber never sees an empty string from these fields.
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        if (A0201.Text == "")
                        {
                            MessageBox.Show("成员名讳不能为空！");
                        }
                        else
                        {
                            A0228 = rB5.Text;

                            if (rB4.Checked)
                                A0228 = rB4.Text;

                            // Dots and dashes are stripped from the three date boxes, and the
                            // cleaned text is written back into them: "1920.03.05" becomes
                            // "19200305".
                            A0213.Text = A0213.Text.Replace(".", "").Replace("-", "");
                            A0214.Text = A0214.Text.Replace(".", "").Replace("-", "");
                            A0215.Text = A0215.Text.Replace(".", "").Replace("-", "");


                            if (A0217.Checked)
                            {
                                sA0217 = "1";
                            }
                            else
                            {
                                sA0217 = "0";
                            }

                            if (A0207.Text.Trim() != "")
                                sA0207 = A0207.Text;

                            if (A0209.Text.Trim() != "")
                                sA0209 = A0209.Text;

                            if (A0219.Text.Trim() != "")
                                A0219D = A0219.Text;

                            // All three branches fill the same INSERT column list. They differ in
                            // the MID they give the new row and in A0218, which points to its
                            // parent's MID.
                            if (rB1.Checked) //老顶父
                            {
                                // The new MID is the volume's highest MID plus one. If the highest
                                // is 41, the new member gets 42.
                                dt = hwC.GetTable("select top 1 MID+1 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " order by MID desc");
                                // A0218 is the selected member's MID, so the new row becomes that
                                // member's child. ID comes from hwCommon.hwA02ID, which is raised
                                // after the insert runs.
                                sSQL = "INSERT INTO HWA02 (ID,FID,MID,A0200,A0201,A0202,A0203,A0204,A0207,A0208,A0209,A0210,A0211,A0212,A0213,A0214,A0215,A0216,A0217,A0218,A0219,A0220,A0222,A0223,A0224,A0225,A0226,A0227,A0228,A0230) VALUES (" + hwCommon.hwA02ID + "," + hwCommon.hwFamilyID + "," + dt.Rows[0][0].ToString() +
                                    "," + treeView1.SelectedNode.Tag.ToString() + ",'" + hwC.CharacterToCoding(A0201.Text) + "','" + hwC.CharacterToCoding(A0202.Text) + "','" + hwC.CharacterToCoding(A0203.Text) + "','" + A0204.SelectedValue + "'," + SqlNumber(sA0207) + ",'" + hwC.CharacterToCoding(A0208.Text) + "'," + SqlNumber(sA0209) + ",'" + A0210.SelectedValue + "','" + hwC.CharacterToCoding(A0211.Text) + "','" + hwC.CharacterToCoding(A0212.Text) + "','" + SqlText(A0213.Text) + "','" + SqlText(A0214.Text) + "','" + SqlText(A0215.Text) + "','" + hwC.CharacterToCoding(A0216.Text) + "'," + sA0217 + "," + treeView2.SelectedNode.Tag.ToString() + "," + SqlNumber(A0219D) + ",'" + hwC.CharacterToCoding(A0220.Text) + "','" + hwC.CharacterToCoding(A0222.Text) + "','" + hwC.CharacterToCoding(A0223.Text) + "','" + A0224.SelectedValue + "','" + SqlText(A0225.Text) +
                                    "',0,'" + A0227.SelectedValue.ToString() + "','" + A0228 + "','" + hwC.CharacterToCoding(A0230.Text) + "');";
                            }
                            else if (rB2.Checked) //老兄弟
                            {
                                // A level-1 node has the root as parent, and the root has no MID
                                // to give a sibling as A0218.
                                if (treeView2.SelectedNode.Level == 1)
                                {
                                    MessageBox.Show("第一个成员不能添加兄弟！");
                                    return;
                                }
                                dt = hwC.GetTable("select top 1 MID+1 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " order by MID desc");
                                // Here A0218 takes the Tag of the selected member's parent, so the
                                // new row shares that parent and sits beside the selected member.
                                sSQL = "INSERT INTO HWA02 (ID,FID,MID,A0200,A0201,A0202,A0203,A0204,A0207,A0208,A0209,A0210,A0211,A0212,A0213,A0214,A0215,A0216,A0217,A0218,A0219,A0220,A0222,A0223,A0224,A0225,A0226,A0227,A0228,A0230) VALUES (" + hwCommon.hwA02ID + "," + hwCommon.hwFamilyID + "," + dt.Rows[0][0].ToString() +
                                    "," + treeView1.SelectedNode.Tag.ToString() + ",'" + hwC.CharacterToCoding(A0201.Text) + "','" + hwC.CharacterToCoding(A0202.Text) + "','" + hwC.CharacterToCoding(A0203.Text) + "','" + A0204.SelectedValue + "'," + SqlNumber(sA0207) + ",'" + hwC.CharacterToCoding(A0208.Text) + "'," + SqlNumber(sA0209) + ",'" + A0210.SelectedValue + "','" + hwC.CharacterToCoding(A0211.Text) + "','" + hwC.CharacterToCoding(A0212.Text) + "','" + SqlText(A0213.Text) + "','" + SqlText(A0214.Text) + "','" + SqlText(A0215.Text) + "','" + hwC.CharacterToCoding(A0216.Text) + "'," + sA0217 + "," + treeView2.SelectedNode.Parent.Tag.ToString() + "," + SqlNumber(A0219D) + ",'" + hwC.CharacterToCoding(A0220.Text) + "','" + hwC.CharacterToCoding(A0222.Text) + "','" + hwC.CharacterToCoding(A0223.Text) + "','" + A0224.SelectedValue + "','" + SqlText(A0225.Text) +
                                    "',0,'" + A0227.SelectedValue.ToString() + "','" + A0228 + "','" + hwC.CharacterToCoding(A0230.Text) + "');";
                            }
                            else //新顶父
                            {
                                // The new top ancestor will take the MID of an existing member
                                // whose A0218 is 0, and every member's MID moves up one place to
                                // free it.
                                dt = hwC.GetTable("SELECT TOP 1 MID FROM HWA02 WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218=0"); //第一个顶父的MID号
                                firstTopMID = dt.Rows[0][0].ToString();
                                // nextMID is one past the current highest MID and becomes the last
                                // row's new MID after the shift.
                                dt = hwC.GetTable("SELECT TOP 1 MID+1 FROM HWA02 WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " order by MID desc"); //最后一个
                                nextMID = dt.Rows[0][0].ToString();
                                dt = new DataTable();

                                // hwVerType "0" uses the SqlClient adapter; any other value runs
                                // the same steps through OleDb. The command builder supplies the
                                // update commands for the rows changed in memory.
                                if (hwCommon.hwVerType == "0")
                                {
                                    adapter = new SqlDataAdapter("SELECT ID,MID,A0218,hwID FROM HWA02 WHERE A0200=" + treeView1.SelectedNode.Tag.ToString() + " ORDER BY MID", hwCommon.hwConn);
                                    builder = new SqlCommandBuilder(adapter);
                                    adapter.Fill(dt);
                                    // The first row by MID gets firstTopMID as its parent before
                                    // the shift. The inner loop starts at j = i + 1, so this value
                                    // is never overwritten.
                                    dt.Rows[0][2] = firstTopMID; //首个顶父的父ID替换为新顶父的MID

                                    // Flag marks rows whose parent link has already moved. Each
                                    // old MID is one that an earlier row now holds, so without the
                                    // mark a link could move twice.
                                    dt.Columns.Add("Flag");
                                    // Trace with MIDs 1, 2 and 3, where 2 and 3 are both children
                                    // of 1. At i=0 row 0 takes MID 2, and rows 2 and 3 re-point
                                    // from 1 to 2 and are flagged. At i=1 old MID 2 matches them
                                    // again but they are skipped. Row 1 takes MID 3 and the last
                                    // row takes nextMID 4.
                                    for (i = 0; i < dt.Rows.Count - 1; i++)
                                    {
                                        oldMID = dt.Rows[i][1].ToString();
                                        dt.Rows[i][1] = dt.Rows[i + 1][1].ToString();
                                        for (j = i + 1; j < dt.Rows.Count; j++)
                                        {
                                            // Parent links are compared as strings, so they must
                                            // match the text form of the MID.
                                            if (dt.Rows[j][2].ToString().Equals(oldMID) && dt.Rows[j]["Flag"].ToString() != "1")
                                            {
                                                dt.Rows[j][2] = dt.Rows[i][1].ToString();
                                                dt.Rows[j]["Flag"] = "1";
                                            }
                                        }
                                    }
                                    // The helper column exists only in memory and is removed
                                    // before the rows go back to the database.
                                    dt.Columns.Remove("Flag");
                                    dt.Rows[dt.Rows.Count - 1][1] = nextMID;

                                    adapter.Update(dt);
                                }
                                else
                                {
                                    // Same shift as the SqlClient branch above, through
                                    // OleDbDataAdapter.
                                    adapter2 = new OleDbDataAdapter("SELECT ID,MID,A0218,hwID FROM HWA02 WHERE A0200=" + treeView1.SelectedNode.Tag.ToString() + " ORDER BY MID", hwCommon.hwConn);
                                    builder2 = new OleDbCommandBuilder(adapter2);
                                    adapter2.Fill(dt);
                                    dt.Rows[0][2] = firstTopMID; //首个顶父的父ID替换为新顶父的MID

                                    dt.Columns.Add("Flag");
                                    for (i = 0; i < dt.Rows.Count - 1; i++)
                                    {
                                        oldMID = dt.Rows[i][1].ToString();
                                        dt.Rows[i][1] = dt.Rows[i + 1][1].ToString();
                                        for (j = i + 1; j < dt.Rows.Count; j++)
                                        {
                                            if (dt.Rows[j][2].ToString().Equals(oldMID) && dt.Rows[j]["Flag"].ToString() != "1")
                                            {
                                                dt.Rows[j][2] = dt.Rows[i][1].ToString();
                                                dt.Rows[j]["Flag"] = "1";
                                            }
                                        }
                                    }
                                    dt.Columns.Remove("Flag");
                                    dt.Rows[dt.Rows.Count - 1][1] = nextMID;

                                    adapter2.Update(dt);
                                }

                                // The new ancestor takes firstTopMID with A0218 0, generation
                                // A0207 1, A0209 1 and A0219 1, ignoring what is typed in those
                                // boxes.
                                sSQL = "INSERT INTO HWA02 (ID,FID,MID,A0200,A0201,A0202,A0203,A0204,A0207,A0208,A0209,A0210,A0211,A0212,A0213,A0214,A0215,A0216,A0217,A0218,A0219,A0220,A0222,A0223,A0224,A0225,A0226,A0227,A0228,A0230) VALUES (" + hwCommon.hwA02ID + "," + hwCommon.hwFamilyID + "," + firstTopMID +
                                    "," + treeView1.SelectedNode.Tag.ToString() + ",'" + hwC.CharacterToCoding(A0201.Text) + "','" + hwC.CharacterToCoding(A0202.Text) + "','" + hwC.CharacterToCoding(A0203.Text) + "','" + A0204.SelectedValue + "',1,'" + hwC.CharacterToCoding(A0208.Text) + "',1,'" + A0210.SelectedValue + "','" + hwC.CharacterToCoding(A0211.Text) + "','" + hwC.CharacterToCoding(A0212.Text) + "','" + SqlText(A0213.Text) + "','" + SqlText(A0214.Text) + "','" + SqlText(A0215.Text) + "','" + hwC.CharacterToCoding(A0216.Text) + "'," + sA0217 + ",0,1,'" + hwC.CharacterToCoding(A0220.Text) + "','" + hwC.CharacterToCoding(A0222.Text) + "','" + hwC.CharacterToCoding(A0223.Text) + "','" + A0224.SelectedValue + "','" + SqlText(A0225.Text) +
                                    "',0,'" + A0227.SelectedValue.ToString() + "','" + A0228 + "','" + hwC.CharacterToCoding(A0230.Text) + "');";
                                // This runs before the INSERT below, so every existing member in
                                // the volume moves down one generation and the new ancestor keeps
                                // generation 1.
                                hwC.ExecSql("UPDATE HWA02 SET A0207=A0207+1 WHERE A0200=" + treeView1.SelectedNode.Tag.ToString());
                            }

                            hwC.ExecSql(sSQL);
                            // hwA02ID is raised only after ExecSql returns, so a failed insert
                            // leaves the next ID unchanged.
                            hwCommon.hwA02ID = hwCommon.hwA02ID + 1;
                            // Reads back the row with the highest MID to draw the new node. Under
                            // 新顶父 that is not the new row, but that branch rebuilds the whole
                            // tree.
                            dt = hwC.GetTable("select top 1 MID as ID,A0201 as A0101,A0210,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " order by MID desc");

                            // Names here always get a sex suffix: "[男]" for A0210 "1" and "[女]"
                            // for any other value.
                            for (i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i]["A0210"].ToString().Equals("1"))
                                    dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString()) + "[男]";
                                else
                                    dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString()) + "[女]";
                            }

                            if (rB1.Checked) //表示为顶祖加成员
                            {
                                ProcTree(treeView2.SelectedNode, ref dt, "1", "1");
                            }
                            else if (rB2.Checked) //表示为兄弟加成员
                            {
                                TreeNode rootnode = new TreeNode();
                                // The node text is "[generation世]name". "id" finds the ID column
                                // because DataRow lookup by name falls back to a case-insensitive
                                // match.
                                rootnode.Text = "[" + dt.Rows[0]["A0207"].ToString().Trim() + "世]" + dt.DefaultView[0]["A0101"].ToString().Trim();
                                rootnode.Tag = dt.Rows[0]["id"].ToString().Trim();
                                // Name "1" marks the node as loaded, so treeView2_AfterExpand will
                                // not query children for it.
                                rootnode.Name = "1";
                                treeView2.SelectedNode.Parent.Nodes.Add(rootnode);
                            }
                            else
                            {
                                BindTree("2");
                            }

                            // After the insert the form is cleared and the two combo boxes return
                            // to their first item.
                            CleanScreen();
                            A0224.SelectedIndex = 0;
                            A0225.SelectedIndex = 0;
                        }
                        break;
                    case 1:
                        // Updates the member chosen in treeView2 with the values from the D
                        // fields.
                        if (D0201.Text == "")
                        {
                            MessageBox.Show("成员名讳不能为空！");
                        }
                        else
                        {
                            if (D0217.Checked)
                            {
                                sA0217 = "1";
                            }
                            else
                            {
                                sA0217 = "0";
                            }

                            A0228 = rB7.Text;

                            if (rB6.Checked)
                                A0228 = rB6.Text;

                            if (D0207.Text.Trim() != "")
                                sA0207 = D0207.Text;

                            if (D0209.Text.Trim() != "")
                                sA0209 = D0209.Text;

                            if (D0219.Text.Trim() != "")
                                A0219D = D0219.Text;

                            // The dates are cleaned inline here and the boxes keep their dots and
                            // dashes. The WHERE clause pins the row by family, volume and the
                            // selected MID.
                            sSQL = "UPDATE HWA02 SET A0201='" + hwC.CharacterToCoding(D0201.Text) + "',A0202='" + hwC.CharacterToCoding(D0202.Text) + "',A0203='" + hwC.CharacterToCoding(D0203.Text) + "',A0204='" + D0204.SelectedValue + "',A0207=" + SqlNumber(sA0207) + ",A0208='" + hwC.CharacterToCoding(D0208.Text) + "',A0209=" + SqlNumber(sA0209) + ",A0210='" + D0210.SelectedValue + "',A0211='" + hwC.CharacterToCoding(D0211.Text) + "',A0212='" + hwC.CharacterToCoding(D0212.Text) + "',A0213='" + SqlText(D0213.Text.Replace(".", "").Replace("-", "")) + "',A0214='" + SqlText(D0214.Text.Replace(".", "").Replace("-", "")) + "',A0215='" + SqlText(D0215.Text.Replace(".", "").Replace("-", "")) + "',A0216='" + hwC.CharacterToCoding(D0216.Text) + "',A0217=" + sA0217 + ",A0219=" + SqlNumber(A0219D) + ",A0220='" + hwC.CharacterToCoding(D0220.Text) + "',A0222='" + hwC.CharacterToCoding(D0222.Text) + "',A0223='" + hwC.CharacterToCoding(D0223.Text) + "',A0224='" + D0224.SelectedValue +
                                "',A0225='" + SqlText(D0225.Text) + "',A0227='" + D0227.SelectedValue.ToString() + "',A0228='" + A0228 + "',A0230='" + hwC.CharacterToCoding(D0230.Text) + "' WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID=" + treeView2.SelectedNode.Tag.ToString() + "";
                            hwC.ExecSql(sSQL);
                            MessageBox.Show("数据已保存！");

                            // The node is relabelled from the typed values without a reload, so a
                            // blank generation shows as "[0世]".
                            if (D0210.SelectedValue.ToString().Equals("1"))
                            {
                                treeView2.SelectedNode.Text = "[" + sA0207 + "世]" + D0201.Text + "[男]";
                            }
                            else
                            {
                                treeView2.SelectedNode.Text = "[" + sA0207 + "世]" + D0201.Text + "[女]";
                            }
                        }
                        break;
                    // peiou
                    case 2:
                        // The spouse tab adds or edits an HWA03 row linked to the selected member
                        // by volume and MID.
                        if (A0301.Text == "")
                        {
                            MessageBox.Show("配偶名讳不能为空！");
                        }
                        else
                        {
                            // The checkbox value goes into A0314 as a quoted '0' or '1', unlike
                            // A0217, which is written unquoted.
                            if (A0314.Checked)
                            {
                                sA0217 = "1";
                            }
                            else
                            {
                                sA0217 = "0";
                            }

                            // Inserting needs the "保存" caption and no spouse loaded (peiouid 0).
                            // With "更新" the row with ID peiouid is updated. Any other caption does
                            // nothing.
                            if (button1.Text == "保存" && peiouid == 0)
                            {
                                A0224.SelectedIndex = 0;
                                sSQL = "INSERT INTO HWA03 (ID,FID,A0300,MID,A0301,A0302,A0307,A0308,A0319,A0309,A0310,A0311,A0312,A0313,A0314,A0315,A0316,A0317) VALUES (" + hwCommon.hwA03ID + "," + hwCommon.hwFamilyID + "," + treeView1.SelectedNode.Tag.ToString() + "," + treeView2.SelectedNode.Tag.ToString() + ",'" + hwC.CharacterToCoding(A0301.Text) + "','" + SqlText(A0302.Text) + "','" + hwC.CharacterToCoding(A0307.Text) + "','" + hwC.CharacterToCoding(A0308.Text) + "','" + hwC.CharacterToCoding(A0319.Text) + "','" + SqlText(A0309.Text) + "','" + hwC.CharacterToCoding(A0310.Text) + "','" + SqlText(A0311.Text) + "','" + hwC.CharacterToCoding(A0312.Text) + "','" + SqlText(A0313.Text.Trim()) + "','" + sA0217 + "','" + SqlText(A0315.Text.Trim()) + "','" + hwC.CharacterToCoding(A0316.Text) + "','" + SqlText(A0317.Text) + "');";
                                hwC.ExecSql(sSQL);
                                // The next spouse ID is raised after the insert, and peiou reloads
                                // the selected member's spouses.
                                hwCommon.hwA03ID++;
                                peiou(Int32.Parse(treeView2.SelectedNode.Tag.ToString()));
                                MessageBox.Show("数据添加成功！");
                                CleanScreenhw03();
                                A0224.SelectedIndex = 0;
                                A0225.SelectedIndex = 0;
                            }
                            else if (button1.Text == "更新")
                            {
                                sSQL = "UPDATE HWA03 SET A0301='" + hwC.CharacterToCoding(A0301.Text) + "',A0302='" + SqlText(A0302.Text) + "',A0307='" + hwC.CharacterToCoding(A0307.Text) + "',A0308='" + hwC.CharacterToCoding(A0308.Text) + "',A0309='" + SqlText(A0309.Text) + "',A0310='" + hwC.CharacterToCoding(A0310.Text) + "',A0311='" + SqlText(A0311.Text) + "',A0312='" + hwC.CharacterToCoding(A0312.Text) + "',A0313='" + SqlText(A0313.Text.Trim()) + "',A0314='" + sA0217 + "',A0315='" + SqlText(A0315.Text.Trim()) + "',A0316='" + hwC.CharacterToCoding(A0316.Text) + "',A0317='" + SqlText(A0317.Text) + "',A0319='" + hwC.CharacterToCoding(A0319.Text) + "'  where ID=" + peiouid + ";";
                                hwC.ExecSql(sSQL);
                                peiou(Int32.Parse(treeView2.SelectedNode.Tag.ToString()));
                                MessageBox.Show("数据成功更新！");
                                CleanScreenhw03();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("错误：" + err.Message);
            }
        }

		private void button2_Click(object sender, System.EventArgs e)
		{
            Close();
        }

        /// <summary>
        /// Builds a comma-separated MID list for BindTree: a start member plus two generations
        /// below it.
        /// </summary>
        protected string GetRecID(string FolderID)
        {
            int j;
            hwClass hwC = new hwClass();
            DataTable dtTemp;
            string idList;
            // The start is the lowest MID in the volume when hwMemEditID is "0" or hwCanEdit is
            // "2". Otherwise it is the lowest MID at or above hwMemEditID.
            if (hwCommon.hwMemEditID == "0" || hwCommon.hwCanEdit =="2")
                dtTemp = hwC.GetTable("select top 1 MID AS ID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + FolderID + " order by Mid");
            else
                dtTemp = hwC.GetTable("select top 1 MID AS ID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + FolderID + " and MID>=" + hwCommon.hwMemEditID + " order by Mid");

            idList = dtTemp.Rows[0][0].ToString();

            // Each round adds every MID whose parent is already in the list, and the list keeps
            // earlier entries. Start 5 with children 6 and 7 gives "5,6,7". The next round adds 6,
            // 7, 8 and 9 again, and the repeats do no harm inside the IN clause.
            for (j = 0; j <= 1; j++)
            {
                dtTemp = hwC.GetTable("select distinct MID AS ID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + FolderID + " and A0218 in (" + idList + ")");

                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    if (idList == "")
                    {
                        idList = dtTemp.Rows[i][0].ToString();
                    }
                    else
                    {
                        idList = idList + "," + dtTemp.Rows[i][0].ToString();
                    }
                }
            }
            return idList;
        }

        /// <summary>
        /// Loads children lazily when a member node below the first level is expanded. Name "1"
        /// marks a node whose children are already loaded.
        /// </summary>
        private void treeView2_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level > 1) //父成员
            {
                if (!e.Node.Name.Equals("1"))
                {
                    hwClass hwC = new hwClass();
                    // GetChildID with "1" fetches up to three generations below the node, ordered
                    // by parent and then by A0219.
                    DataTable dt = hwC.GetTable("select MID AS ID,A0201 as A0101,A0210,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetChildID(e.Node.Tag.ToString(), "1") + ") order by A0218,A0219");

                    DispName(hwC, dt);

                    e.Node.Nodes.Clear();
                    // The node is marked before ProcTree runs, so expanding it again does not
                    // query again.
                    e.Node.Name = "1";
                    ProcTree(e.Node, ref dt, "1", "0");
                }
            }
        }

        /// <summary>
        /// Decodes each A0101 name in place. With hwDispSex "1" it appends "[男]" for A0210 "1" and
        /// "[女]" for any other value, including blank.
        /// </summary>
        private void DispName(hwClass hwC, DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (hwCommon.hwDispSex == "1")
                {
                    if (dt.Rows[i]["A0210"].ToString().Equals("1"))
                        dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString()) + "[男]";
                    else
                        dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString()) + "[女]";
                }
                else
                {
                    dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString());
                }
            }
        }

        /// <summary>
        /// Returns the descendants of NodeID as a comma-separated MID list, without NodeID itself.
        /// "1" stops after three generations, and any other value follows every generation to the
        /// end.
        /// </summary>
        protected string GetChildID(string NodeID, string NodeLevel)
        {
            int j;
            hwClass hwC = new hwClass();
            DataTable dtTemp;
            string idList = "";
            if (NodeLevel.Equals("1"))
            {
                // Each round swaps NodeID for the next generation only. Node 6 with children 8 and
                // 9 and grandchild 12 gives "8,9,12", then stops early when a round finds nothing.
                for (j = 0; j <= 2; j++)
                {
                    dtTemp = hwC.GetTable("select distinct MID AS ID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218 in (" + NodeID + ")");
                    NodeID = "";

                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (NodeID == "")
                        {
                            NodeID = dtTemp.Rows[i][0].ToString();
                        }
                        else
                        {
                            NodeID = NodeID + "," + dtTemp.Rows[i][0].ToString();
                        }
                    }
                    if (NodeID == "")
                    {
                        break;
                    }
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
            else
            {
                // This branch loops while a generation returns rows, each query using the MIDs
                // just found as parents.
                dtTemp = hwC.GetTable("select distinct MID AS ID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218 in (" + NodeID + ")");
                NodeID = "";
                while (dtTemp.Rows.Count > 0)
                {
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (NodeID == "")
                        {
                            NodeID = dtTemp.Rows[i][0].ToString();
                        }
                        else
                        {
                            NodeID = NodeID + "," + dtTemp.Rows[i][0].ToString();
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
                    dtTemp = hwC.GetTable("select distinct MID AS ID from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218 in (" + NodeID + ")");
                    NodeID = "";
                }
            }

            return idList;
        }

        /// <summary>
        /// Double-clicking a member with child nodes replaces them with its whole subtree. Names
        /// are decoded without a sex suffix because the query does not select A0210.
        /// </summary>
        private void treeView2_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level > 1 && e.Node.Nodes.Count>0) //父成员
            {
                hwClass hwC = new hwClass();
                DataTable dt = hwC.GetTable("select MID AS ID,A0201 as A0101,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetChildID(e.Node.Tag.ToString(),"") + ") order by A0218,A0219");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["A0101"] = hwC.CodingToCharacter(dt.Rows[i]["A0101"].ToString());
                }

                e.Node.Nodes.Clear();
                // Name "1" stops treeView2_AfterExpand from reloading this node when ExpandAll
                // below opens it.
                e.Node.Name = "1";
                ProcTree(e.Node, ref dt, "1", "1");
                e.Node.ExpandAll();
            }
        }
	}
}
