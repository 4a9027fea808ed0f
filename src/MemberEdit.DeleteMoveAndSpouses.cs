/*
 * Handles deleting members and spouses, moving branches by drag and drop, switching tabs and
 * clearing the entry fields of the member editor. The field peiouid links these handlers:
 * dataGridView1_SelectionChanged sets it to a spouse ID, while peiou and
 * tabControl1_SelectedIndexChanged reset it to 0. button4_Click uses it to choose between deleting
 * a spouse row in HWA03 and deleting a member in HWA02. Queries are scoped by hwCommon.hwFamilyID
 * and treeView1's selected Tag. treeView2 node Tags hold member MIDs, and A0218 holds a member's
 * parent MID. After structural changes, the affected subtree is rebuilt from the database through
 * GetChildID and ProcTree.
 */
using System;
using System.Windows.Forms;
using System.Data;
using static dalneNor.GeneBrother;

namespace dalneNor
{
    public partial class MemberEdit : System.Windows.Forms.Form
    {
        // 删除子节点
        private void button4_Click(object sender, System.EventArgs e)
        {
            // A nonzero peiouid means a spouse row was picked in the grid, so only that HWA03 row
            // is deleted and the member is left alone.
            if (peiouid != 0)
            {
                DialogResult result = MessageBox.Show("确定删除该成员的妻子吗？", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    hwClass cll = new hwClass();
                    string sql = "DELETE FROM HWA03 WHERE ID=" + peiouid + ";";
                    cll.ExecSql(sql);
                    // peiou reloads the grid for the selected member and resets peiouid to 0, so
                    // the next click on this button targets the member itself.
                    peiou(Convert.ToInt32(treeView2.SelectedNode.Tag.ToString()));
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("确定删除该成员吗？", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    toolStripProgressBar1.Visible = true;
                    try
                    {
                        // Per the message, a Level 1 node is the first member of the volume and is
                        // refused; returning here leaves the progress bar visible.
                        if (treeView2.SelectedNode.Level == 1)
                        {
                            MessageBox.Show("该卷宗的第一成员无法删除！");
                            return;
                        }
                        toolStripProgressBar1.Value = 10;

                        string sql = "";
                        hwClass cll = new hwClass();
                        // Only the selected member's own row goes here; descendants are handled by
                        // the branch below.
                        sql = "DELETE FROM HWA02 WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID=" + treeView2.SelectedNode.Tag.ToString() + ";";
                        cll.ExecSql(sql);

                        // This confirmation is independent of the first: cancelling keeps the
                        // HWA03 rows whose MID is the deleted member's.
                        result = MessageBox.Show("确定删除该成员的妻子吗？", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.OK)
                        {
                            sql = "DELETE FROM HWA03 WHERE FID=" + hwCommon.hwFamilyID + " and MID=" + treeView2.SelectedNode.Tag.ToString() + ";";
                            cll.ExecSql(sql);
                        }

                        // With descendants, OK deletes the whole subtree, while cancel re-parents
                        // the direct children to the deleted member's parent.
                        if (treeView2.SelectedNode.Nodes.Count > 0)//判断有无子孙
                        {
                            result = MessageBox.Show("要删除该成员的所有子孙吗？", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK)
                            {
                                // GetChildID's result is pasted into an IN (...) list, so it must
                                // be text that is valid inside that list.
                                sql = "DELETE FROM HWA02 WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID IN (" + GetChildID(treeView2.SelectedNode.Tag.ToString(), "") + ");";
                                cll.ExecSql(sql);
                                treeView2.SelectedNode.Remove();
                            }
                            else
                            {
                                // Example: deleting member 7 whose parent is 3 turns every A0218=7
                                // row into A0218=3, lifting its children one level; grandchildren
                                // keep pointing at their own parents.
                                sql = "UPDATE HWA02 SET A0218=" + treeView2.SelectedNode.Parent.Tag.ToString() + " WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and A0218=" + treeView2.SelectedNode.Tag.ToString() + ";";
                                cll.ExecSql(sql);
                                // Reloads the parent's subtree ordered by parent then A0219,
                                // renaming columns for ProcTree; names pass through
                                // CodingToCharacter before display.
                                DataTable dtf = cll.GetTable("select MID AS ID,A0201 as A0101,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetChildID(treeView2.SelectedNode.Parent.Tag.ToString(), "") + ") order by A0218,A0219");
                                for (int i = 0; i < dtf.Rows.Count; i++)
                                {
                                    dtf.Rows[i]["A0101"] = cll.CodingToCharacter(dtf.Rows[i]["A0101"].ToString());
                                }

                                // The parent is kept in tn before Clear, because clearing its
                                // children removes the selected node and SelectedNode no longer
                                // leads to it.
                                TreeNode tn = treeView2.SelectedNode.Parent;
                                treeView2.SelectedNode.Parent.Nodes.Clear();
                                ProcTree(tn, ref dtf, "1", "1");
                            }
                        }
                        else
                        {
                            // For a leaf with siblings, the parent's children are rebuilt from the
                            // database so the deleted node disappears; a lone child is simply
                            // cleared away.
                            if (treeView2.SelectedNode.Parent.Nodes.Count > 1)
                            {
                                DataTable dtf = cll.GetTable("select MID AS ID,A0201 as A0101,A0218 as A0106,A0207 from HWA02 where FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID in (" + GetChildID(treeView2.SelectedNode.Parent.Tag.ToString(), "") + ") order by A0218,A0219");
                                for (int i = 0; i < dtf.Rows.Count; i++)
                                {
                                    dtf.Rows[i]["A0101"] = cll.CodingToCharacter(dtf.Rows[i]["A0101"].ToString());
                                }

                                TreeNode tn = treeView2.SelectedNode.Parent;
                                treeView2.SelectedNode.Parent.Nodes.Clear();
                                ProcTree(tn, ref dtf, "1", "1");
                            }
                            else
                            {
                                treeView2.SelectedNode.Parent.Nodes.Clear();
                            }
                        }

                        CleanScreen();
                    }
                    catch (Exception ex)
                    {
                        // Any exception from a query or from node access ends up here, and the
                        // rest of the steps are skipped.
                        MessageBox.Show("错误：" + ex.Message);
                    }
                    toolStripProgressBar1.Value = 0;
                }
            }
        }

        /// <summary>
        /// Resets member fields for the next entry; A0201 is kept unless hwAutoName is "0". A0219
        /// is the sibling order used in the ORDER BY, so "3" becomes "4" for the next sibling;
        /// non-numeric text there would throw.
        /// </summary>
        private void CleanScreen()//清除屏幕  
        {
            if (hwCommon.hwAutoName == "0")
            {
                A0201.Text = "";
            }
            A0202.Text = "";
            A0203.Text = "";
            A0204.SelectedIndex = 0;
            A0208.Text = "";
            A0209.Text = "";
            A0210.SelectedIndex = 0;
            A0211.Text = "";
            A0212.Text = "";
            A0213.Text = "";
            A0214.Text = "";
            A0215.Text = "";
            A0217.Checked = false;
            A0216.Text = "";
            if (A0219.Text.Trim() != "")
            {
                A0219.Text = (Convert.ToInt32(A0219.Text) + 1).ToString();
            }
            else
            {
                A0219.Text = "";
            }
            A0220.Text = "";
            A0222.Text = "";
            A0223.Text = "";
        }

        /// <summary>
        /// Resets spouse fields; each SelectedIndex = 0 requires the combo to hold at least one
        /// item.
        /// </summary>
        private void CleanScreenhw03()
        {
            A0301.Text = "";
            A0307.Text = "";
            A0302.SelectedIndex = 0;
            A0308.Text = "";
            A0309.Text = "";
            A0310.SelectedIndex = 0;
            A0311.Text = "";
            A0317.Text = "";
            A0319.SelectedIndex = 0;
            A0312.SelectedIndex = 0;
            A0313.Text = "";
            A0315.Text = "";
            A0314.Checked = false;
            A0316.Text = "";
        }

        private void treeView2_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // The TreeNode itself is the drag payload, which DragEnter and DragDrop check for.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeView2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only TreeNode payloads are accepted, so drags from other sources show no drop
            // effect.
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void treeView2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeNode draggedNode = null;
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            }
            else
            {
                MessageBox.Show("出错，无法正常移动！");
            }

            //取得拖动节点位置
            Position.X = e.X;
            Position.Y = e.Y;
            // e.X and e.Y are screen coordinates and must be converted before GetNodeAt can find
            // the node under the cursor.
            Position = treeView2.PointToClient(Position);
            TreeNode targetNode = treeView2.GetNodeAt(Position);

            // This refuses a drop onto the dragged node itself or onto any node below it.
            TreeNode above = targetNode;
            // Example: dropping A onto its grandchild G walks G, then G's parent, then A, and
            // stops at A; above is non-null and nothing moves.
            while (above != null && above != draggedNode)
                above = above.Parent;
            if (targetNode != null && above == null)
            {
                DialogResult result = MessageBox.Show("确定要移动该分支吗？", "移动确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // The dragged node is detached and then re-added under the drop target.
                    draggedNode.Remove();
                    targetNode.Nodes.Add(draggedNode);
                    hwClass cll = new hwClass();
                    // Only the dragged row's parent MID changes; its descendants still point at
                    // its MID, so the whole branch follows in the database.
                    cll.ExecSql("UPDATE HWA02 SET A0218=" + targetNode.Tag.ToString() + " WHERE FID=" + hwCommon.hwFamilyID + " and A0200=" + treeView1.SelectedNode.Tag.ToString() + " and MID = " + draggedNode.Tag.ToString());
                }
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab 0 hides the delete button and resets peiouid, so spouse state from another tab
            // cannot leak into member edits.
            if (tabControl1.SelectedIndex == 0)
            {
                CleanScreenhw03();
                button4.Visible = false;
                button1.Text = "保存";
                peiouid = 0;
            }
            else
            {
                // Other tabs show the delete button unless hwCanEdit is "2".
                if (hwCommon.hwCanEdit != "2")
                    button4.Visible = true;
            }
        }

        private void A0201_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Pressing Enter in the name box runs the same save as button1.
                button1_Click(sender, e);
            }
        }

        private void rB1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rB1.Checked)
            {
                if (treeView2.SelectedNode != null)
                {
                    if (treeView2.SelectedNode.Level != 0)
                    {
                        string hao = treeView2.SelectedNode.Text;
                        // Reads the generation from the node text: for "第12世张三", IndexOf gives 3,
                        // Substring(1, 2) is "12", and A0207 becomes 13. Text without 世 or digits
                        // would throw. A0219 places the new child after the existing children.
                        A0207.Text = (Convert.ToInt32(hao.Substring(1, hao.IndexOf("世") - 1)) + 1).ToString();
                        A0219.Text = (treeView2.SelectedNode.Nodes.Count + 1).ToString();
                    }
                }
            }
        }

        private void rB2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rB2.Checked)
            {
                if (treeView2.SelectedNode != null)
                {
                    if (treeView2.SelectedNode.Level != 0)
                    {
                        // A brother shares the selected node's generation, read from its text as
                        // rB1 does.
                        string hao = treeView2.SelectedNode.Text;
                        A0207.Text = Convert.ToInt32(hao.Substring(1, hao.IndexOf("世") - 1)).ToString();
                        // A new brother is ordered after all current siblings, for example 4 when
                        // the parent has 3 children.
                        A0219.Text = (treeView2.SelectedNode.Parent.Nodes.Count + 1).ToString();
                    }
                }
            }
        }

        private void rB3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rB3.Checked)
            {
                if (treeView2.SelectedNode != null)
                {
                    if (treeView2.SelectedNode.Level != 0)
                    {
                        // rB3 resets the generation to 1 and leaves A0219 as it is.
                        A0207.Text = "1";
                    }
                }
            }
        }

        private void A0204_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string s = A0204.SelectedValue.ToString();
            // A0204 values "3" and "6" select the second A0210 item; any other value selects the
            // first.
            if (s == "3" || s == "6")
            {
                A0210.SelectedIndex = 1;
            }
            else
            {
                A0210.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the HWA03 rows whose MID is mid. It resets peiouid and the button text, so a
        /// following save adds a spouse rather than updating one.
        /// </summary>
        private void peiou(int mid)
        {
            button1.Text = "保存";
            peiouid = 0;
            hwClass cll = new hwClass();
            DataTable dt = cll.GetTable("select ID,A0301,A0319,A0317 from HWA03 WHERE MID=" + mid + ";");
            // Clearing first makes grid row i line up with result row i in the loop.
            dataGridView1.Rows.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows are added in query order, so grid row i matches dt row i.
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = dt.Rows[i]["ID"].ToString();
                    dataGridView1.Rows[i].Cells[1].Value = cll.CodingToCharacter(dt.Rows[i]["A0301"].ToString());
                    dataGridView1.Rows[i].Cells[2].Value = cll.CodingToCharacter(dt.Rows[i]["A0319"].ToString());
                    dataGridView1.Rows[i].Cells[3].Value = dt.Rows[i]["A0317"].ToString();
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            A0311.Enabled = true;         
            hwClass cll = new hwClass();
            // Cell 0 holds the HWA03 ID written by peiou; this is the peiouid that button4_Click
            // deletes.
            peiouid = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString());
            string sql = "select top 1 * from HWA03 where ID=" + peiouid + ";";
            DataTable dt = cll.GetTable(sql);
            if (dt.Rows.Count > 0)
            {
                // The caption "更新" marks button1 as updating the selected spouse rather than
                // adding one.
                button1.Text = "更新";
                A0302.Text = "";
                A0312.Text = "";
                A0301.Text = dataGridView1.CurrentRow.Cells[1].Value.ToString();
                A0302.SelectedValue = dt.Rows[0]["A0302"].ToString();
                A0307.Text = cll.CodingToCharacter(dt.Rows[0]["A0307"].ToString());
                A0308.Text = cll.CodingToCharacter(dt.Rows[0]["A0308"].ToString());
                A0319.Text = "";
                A0310.Text = "";
                A0319.SelectedText = cll.CodingToCharacter(dt.Rows[0]["A0319"].ToString());
                A0310.SelectedValue = cll.CodingToCharacter(dt.Rows[0]["A0310"].ToString());
                A0311.Text = dt.Rows[0]["A0311"].ToString();
                A0309.Text = dt.Rows[0]["A0309"].ToString();
                A0317.Text = dt.Rows[0]["A0317"].ToString();
                A0312.SelectedValue = cll.CodingToCharacter(dt.Rows[0]["A0312"].ToString());
                A0313.Text = dt.Rows[0]["A0313"].ToString();
                A0315.Text = dt.Rows[0]["A0315"].ToString();
                A0316.Text = cll.CodingToCharacter(dt.Rows[0]["A0316"].ToString());
                // rB8 is checked only when A0318 is "名"; otherwise its state is left as it was.
                if (dt.Rows[0]["A0318"].ToString() == "名")
                {
                    rB8.Checked = true;
                }
            }
            else
            {
                // When no row matches, the query text itself is shown.
                MessageBox.Show(sql);
            }
        }
    }
}
