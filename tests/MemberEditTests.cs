/*
 * Drives the MemberEdit form against a seeded lineage. It covers adding children, brothers and a
 * new top ancestor, editing a member's fields and managing spouses. It also covers deleting
 * members with or without their descendants, moving a branch by drag and drop, and expanding the
 * tree. Each test seeds with Lineage inside a using block and runs the form inside Ui.Run, then
 * checks Ui.Prompts and reads rows back through Database. Open and Click end with
 * Application.DoEvents, so the form's handlers finish before the next step reads anything.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalneNor.Tests
{
    public class MemberEditTests
    {
        // 始祖(1) has 长子(2) and 次子(3); 长子 > 孙(4) > 曾孙(5).
        static Database Lineage()
        {
            // The Member arguments match the assertions below as MID, parent (A0218), generation
            // (A0207), name and sibling order (A0219), and member 1 is not added here.
            return new Database().Member(2, 1, 2, "长子", 1).Member(3, 1, 2, "次子", 2).Member(4, 2, 3, "孙", 1).Member(5, 4, 4, "曾孙", 1);
        }

        /// <summary>
        /// Opens MemberEdit on the seeded volume, chooses the member tagged mid and the tab.
        /// </summary>
        static MemberEdit Open(string mid, int tab)
        {
            MemberEdit form = Ui.Show(new MemberEdit());
            TreeView lineage = Ui.OpenVolume(form);
            lineage.SelectedNode = Ui.Node(lineage, mid);
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = tab;
            // DoEvents lets the selection and tab-change handlers run before the form is handed
            // back to the test.
            Application.DoEvents();
            return form;
        }

        static T Get<T>(Form form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        static void Click(Form form, string button)
        {
            // PerformClick raises the button's Click handler, and DoEvents then drains whatever
            // that handler posted.
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        static string Count(string table)
        {
            // The table name is joined straight into the SQL text, so callers pass only fixed
            // table names.
            return Database.Query("select count(*) from " + table).Rows[0][0].ToString();
        }

        [Fact]
        public void AddingUnderTheSelectedMemberWritesTheChildAndShowsItsNode()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("2", 0);
                    TextBox name = Get<TextBox>(form, "A0201");
                    // Return in the still-empty name box inserts nothing: the count stays at five,
                    // member 1 plus the four seeded by Lineage.
                    Ui.Raise(name, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Equal("5", Count("HWA02"));
                    // A0207 already shows generation 3, one below the selected member's generation
                    // 2.
                    Assert.Equal("3", Get<TextBox>(form, "A0207").Text);
                    name.Text = "新孙";
                    Click(form, "button1");
                    TreeView lineage = Get<TreeView>(form, "treeView2");
                    // Node text is generation, name and sex, as in [3世]新孙[男], and the new node
                    // sits under member 2.
                    Assert.Contains("[3世]新孙[男]", Ui.Node(lineage, "2").Nodes.Cast<TreeNode>().Select(n => n.Text));
                    lineage.SelectedNode = Ui.Node(lineage, "1");
                    name.Text = "三子";
                    Click(form, "button1");
                });
                // There is only this one prompt, and both clicks saved rows 6 and 7, so it came
                // from the Return press on the empty name.
                Assert.Equal(new[] { "成员名讳不能为空！" }, Ui.Prompts);
                Assert.Equal("新孙", Database.Of(6, "A0201"));
                Assert.Equal("2", Database.Of(6, "A0218"));
                Assert.Equal("3", Database.Of(6, "A0207"));
                // The sibling order is 2 because 孙 already holds order 1 under member 2.
                Assert.Equal("2", Database.Of(6, "A0219"));
                // 三子 under member 1 gets generation 2 and order 3, after 长子 (1) and 次子 (2).
                Assert.Equal("1:2:3", string.Join(":", Database.Of(7, "A0218"), Database.Of(7, "A0207"), Database.Of(7, "A0219")));
            }
        }

        [Fact]
        public void AddingABrotherTakesTheParentAndIsRefusedOnTheFirstMember()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("3", 0);
                    // With rB2 chosen, the new member is a brother of member 3 and so takes its
                    // parent 1, generation 2 and the next order, 3.
                    Get<RadioButton>(form, "rB3").Checked = true;
                    Get<RadioButton>(form, "rB2").Checked = true;
                    Get<TextBox>(form, "A0201").Text = "三子";
                    Click(form, "button1");
                    TreeView lineage = Get<TreeView>(form, "treeView2");
                    Assert.Contains("[2世]三子[男]", Ui.Node(lineage, "1").Nodes.Cast<TreeNode>().Select(n => n.Text));
                    lineage.SelectedNode = Ui.Node(lineage, "1");
                    // Selecting another member puts the mode back on rB1.
                    Assert.True(Get<RadioButton>(form, "rB1").Checked);
                    Get<RadioButton>(form, "rB2").Checked = true;
                    Get<TextBox>(form, "A0201").Text = "四子";
                    Click(form, "button1");
                });
                // The brother of the first member is refused with this message, so only 三子 was
                // written, making six rows.
                Assert.Equal(new[] { "第一个成员不能添加兄弟！" }, Ui.Prompts);
                Assert.Equal("三子", Database.Of(6, "A0201"));
                Assert.Equal("1", Database.Of(6, "A0218"));
                Assert.Equal("2", Database.Of(6, "A0207"));
                Assert.Equal("3", Database.Of(6, "A0219"));
                Assert.Equal("6", Count("HWA02"));
            }
        }

        [Fact]
        public void ANewTopAncestorShiftsTheLineageDownOneGeneration()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("3", 0);
                    // With rB3 chosen, the new member goes to the top of the lineage even though
                    // member 3 is selected.
                    Get<RadioButton>(form, "rB3").Checked = true;
                    Get<TextBox>(form, "A0201").Text = "远祖";
                    Click(form, "button1");
                    Assert.Equal("[1世]远祖[男]", Get<TreeView>(form, "treeView2").Nodes[0].Nodes[0].Text);
                });
                Assert.Empty(Ui.Prompts);
                DataTable rows = Database.Query("select A0201,MID,A0218,A0207 from HWA02 order by MID");
                // Names are stored coded, so each one is decoded before comparing.
                hwClass cls = new hwClass();
                // Every member moves down by one: MID, parent and generation each grow by one. For
                // example, 曾孙 goes from MID 5, parent 4, generation 4 to 6, 5, 5, while 远祖 takes
                // MID 1 with parent 0.
                Assert.Equal(new[] { "远祖:1:0:1", "始祖:2:1:2", "长子:3:2:3", "次子:4:2:3", "孙:5:3:4", "曾孙:6:5:5" },
                    rows.Rows.Cast<DataRow>().Select(r => cls.CodingToCharacter(r[0].ToString()) + ":" + r[1] + ":" + r[2] + ":" + r[3]));
            }
        }

        [Fact]
        public void EditingFillsTheFieldsAndSavingWritesThemBack()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("2", 1);
                    TextBox name = Get<TextBox>(form, "D0201");
                    Assert.Equal("长子", name.Text);
                    Assert.Equal("2", Get<TextBox>(form, "D0207").Text);
                    // The D tab is filled from member 2's stored row, including the combo's value.
                    Assert.Equal("1", Get<ComboBox>(form, "D0210").SelectedValue);
                    name.Text = "伯";
                    // A date typed with dashes is stored as 19010203.
                    Get<TextBox>(form, "D0213").Text = "1901-02-03";
                    Click(form, "button1");
                    Assert.Equal("[2世]伯[男]", Ui.Node(Get<TreeView>(form, "treeView2"), "2").Text);
                    // The root is no volume, so it leaves nothing to save or delete.
                    TreeView volumes = Get<TreeView>(form, "treeView1");
                    volumes.SelectedNode = volumes.Nodes[0];
                    name.Text = "叔";
                    Click(form, "button1");
                    Click(form, "button4");
                });
                // There is only one prompt, so the save and the delete on the root neither
                // prompted nor wrote anything, and the stored name stays 伯.
                Assert.Equal(new[] { "数据已保存！" }, Ui.Prompts);
                Assert.Equal("伯", Database.Of(2, "A0201"));
                Assert.Equal("19010203", Database.Of(2, "A0213"));
            }
        }

        [Fact]
        public void SpousesAreAddedUpdatedOneByOneAndDeleted()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("2", 2);
                    TextBox name = Get<TextBox>(form, "A0301");
                    name.Text = "王氏";
                    Click(form, "button1");
                    name.Text = "赵氏";
                    Click(form, "button1");
                    DataGridView grid = Get<DataGridView>(form, "dataGridView1");
                    // Grid column 1 holds the spouse name, in the order the spouses were added.
                    Assert.Equal(new[] { "王氏", "赵氏" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    grid.CurrentCell = grid[1, 0];
                    Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
                    // Clicking a row switches button1 to update mode and loads that row's fields,
                    // whose type and sex hold 原配 and 女.
                    Assert.Equal("更新", Get<Button>(form, "button1").Text);
                    Assert.Equal("王氏", name.Text);
                    Assert.Equal("原配:女", Get<ComboBox>(form, "A0302").Text + ":" + Get<ComboBox>(form, "A0310").Text);
                    name.Text = "李氏";
                    Click(form, "button1");
                    // The update rewrote the first row in place, so it keeps its position ahead of
                    // 赵氏.
                    Assert.Equal(new[] { "李氏", "赵氏" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    grid.CurrentCell = grid[1, 1];
                    Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 1));
                    Click(form, "button4");
                    Assert.Equal(new[] { "李氏" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                });
                // Deleting a spouse asks for confirmation, and the row is gone, so the answer was
                // to go ahead.
                Assert.Equal(new[] { "数据添加成功！", "数据添加成功！", "数据成功更新！", "确定删除该成员的妻子吗？" }, Ui.Prompts);
                DataTable rows = Database.Query("select ID,MID,A0301,A0302,A0310 from HWA03");
                hwClass cls = new hwClass();
                // The kept record has ID 1 and MID 2; A0301 and A0310 are stored coded, while
                // A0302 is stored as plain text.
                Assert.Equal("1:2:李氏:原配:女", string.Join(":", rows.Rows[0][0], rows.Rows[0][1], cls.CodingToCharacter(rows.Rows[0][2].ToString()), rows.Rows[0][3], cls.CodingToCharacter(rows.Rows[0][4].ToString())));
                Assert.Equal(1, rows.Rows.Count);
            }
        }

        [Fact]
        public void DeletingRefusesTheFirstMemberAndRemovesALeaf()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("1", 1);
                    // The first member of a volume is refused only after the confirmation question
                    // has been asked.
                    Click(form, "button4");
                    TreeView lineage = Get<TreeView>(form, "treeView2");
                    lineage.SelectedNode = Ui.Node(lineage, "3");
                    Click(form, "button4");
                    Assert.DoesNotContain("3", Ui.All(lineage.Nodes).Select(n => n.Tag.ToString()));
                });
                Assert.Equal(new[] { "确定删除该成员吗？", "该卷宗的第一成员无法删除！", "确定删除该成员吗？", "确定删除该成员的妻子吗？" }, Ui.Prompts);
                // Of MIDs 1 and 3, only 1 is left, so the leaf was removed and the first member
                // kept.
                Assert.Equal("1", Database.Query("select group_concat(MID) from HWA02 where MID in (1,3)").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void DeletingAMemberKeepsItsDescendantsUnderItsParentOrDeletesThem()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("2", 1);
                    // The first two answers are OKs for the questions at Prompts[0] and
                    // Prompts[1], and the third is Cancel for the question whether to delete all
                    // descendants.
                    Ui.Queue(DialogResult.OK, DialogResult.OK, DialogResult.Cancel);
                    Click(form, "button4");
                    // With descendants kept, 孙 (4) moves up to the deleted member's parent 1.
                    Assert.Equal("1", Database.Of(4, "A0218"));
                    TreeView lineage = Get<TreeView>(form, "treeView2");
                    Assert.Equal("1", Ui.Node(lineage, "4").Parent.Tag.ToString());
                    lineage.SelectedNode = Ui.Node(lineage, "4");
                    // This second delete removes 4 together with its child 5, which leaves MIDs 1
                    // and 3 in HWA02.
                    Click(form, "button4");
                    Assert.DoesNotContain("4", Ui.All(lineage.Nodes).Select(n => n.Tag.ToString()));
                });
                Assert.Equal("要删除该成员的所有子孙吗？", Ui.Prompts[2]);
                Assert.Equal("1,3", Database.Query("select group_concat(MID) from HWA02").Rows[0][0].ToString());
            }
        }

        [Fact]
        public void DraggingABranchOntoAMemberMovesItWithItsDescendants()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    MemberEdit form = Open("3", 0);
                    TreeView lineage = Get<TreeView>(form, "treeView2");
                    void Drag(string dragged, string onto)
                    {
                        // Expanding all makes the target visible with usable bounds, and the drop
                        // point is 2 pixels inside them, converted to screen coordinates as
                        // DragEventArgs expects.
                        lineage.ExpandAll();
                        TreeNode target = Ui.Node(lineage, onto);
                        Point drop = lineage.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
                        Ui.Raise(lineage, "OnDragDrop", new DragEventArgs(new DataObject(Ui.Node(lineage, dragged)), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                    }
                    Drag("4", "3");
                    // The branch moves with its child: 5 stays under 4, which makes it a
                    // grandchild of 3.
                    Assert.Equal("3", Ui.Node(lineage, "4").Parent.Tag.ToString());
                    // A drop below the dragged member, here on its grandchild, is refused.
                    Ui.Queue(DialogResult.Cancel);
                    Drag("3", "5");
                    // After the refused drop, 3 still has parent 1.
                    Assert.Equal("1", Ui.Node(lineage, "3").Parent.Tag.ToString());
                });
                Assert.Equal(new[] { "确定要移动该分支吗？" }, Ui.Prompts);
                // After the move, 4's parent is 3 in the table, while 5 still points to 4.
                Assert.Equal("3", Database.Of(4, "A0218"));
                Assert.Equal("4", Database.Of(5, "A0218"));
                Assert.Equal("1", Database.Of(3, "A0218"));
            }
        }

        [Fact]
        public void ExpandingLoadsTheNextGenerationsAndADoubleClickTheWholeBranch()
        {
            // Two more generations put 玄孙 and 来孙 below 曾孙, so the named node has two levels
            // beneath it.
            using (Lineage().Member(6, 5, 5, "玄孙", 1).Member(7, 6, 6, "来孙", 1))
            {
                Ui.Run(() =>
                {
                    Ui.ExpandThenDoubleClick(Get<TreeView>(Open("1", 0), "treeView2"), "[4世]曾孙[男]");
                });
            }
        }
    }
}
