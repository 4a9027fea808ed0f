using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalneNor.Tests
{
    public class GeneBrotherTests
    {
        // 始祖(1) has 长子(2) and 次子(3); 长子 > 孙(4) > 曾孙(5) > 玄孙(6) > 来孙(7).
        static Database Lineage()
        {
            // Member takes MID, parent MID, generation, name and order, so 次子, with order 1, sorts
            // before 长子, with order 2, although 长子 has the lower MID.
            return new Database().Member(2, 1, 2, "长子", 2).Member(3, 1, 2, "次子", 1).Member(4, 2, 3, "孙", 1)
                .Member(5, 4, 4, "曾孙", 1).Member(6, 5, 5, "玄孙", 1).Member(7, 6, 6, "来孙", 1);
        }

        [Fact]
        public void OpeningListsTheVolumes()
        {
            using (new Database())
            {
                Ui.Run(() =>
                {
                    TreeView volumes = Ui.Get<TreeView>(Ui.Show(new GeneBrother()), "treeView1");
                    Assert.Equal("第一卷", Assert.Single(volumes.Nodes[0].Nodes.Cast<TreeNode>()).Text);
                });
            }
        }

        [Fact]
        public void ChoosingAVolumeBuildsThreeGenerationsOfItsLineage()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    TreeView lineage = Ui.OpenVolume(Ui.Show(new GeneBrother()));
                    Assert.Equal("[1世]始祖", lineage.Nodes[0].Nodes[0].Text);
                    // Siblings are in their saved order.
                    Assert.Equal(new[] { "[2世]次子", "[2世]长子" }, lineage.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Only generations 1 to 3 are built, so 曾孙 (5) and those below it are not yet
                    // in the tree.
                    Assert.Equal(new[] { "1", "2", "3", "4" }, Ui.All(lineage.Nodes[0].Nodes).Select(n => n.Tag.ToString()).OrderBy(t => t));
                });
            }
        }

        [Fact]
        public void ChangingAChildsOrderAndSavingWritesIt()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    GeneBrother form = Ui.Show(new GeneBrother());
                    TreeView lineage = Ui.OpenVolume(form);
                    lineage.SelectedNode = Ui.Node(lineage, "1");
                    DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
                    // Columns 0, 1 and 3 hold MID, name and order, so row 1 is 次子 with order 1.
                    Assert.Equal(new[] { "2:长子:2", "3:次子:1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value + ":" + r.Cells[3].Value));
                    // This changes 次子's order from 1 to 3. 长子's order of 2 is left as it was.
                    grid[3, 1].Value = "3";
                    Ui.Get<Button>(form, "button1").PerformClick();
                    // The root is no volume, so it leaves nothing to save.
                    TreeView volumes = Ui.Get<TreeView>(form, "treeView1");
                    volumes.SelectedNode = volumes.Nodes[0];
                    Ui.Get<Button>(form, "button1").PerformClick();
                });
                // This is checked outside Ui.Run, because Prompts is filled on the UI thread and
                // is complete only after that thread has ended.
                Assert.Equal(new[] { "数据已保存！" }, Ui.Prompts);
                Assert.Equal("3", Database.Of(3, "A0219"));
                Assert.Equal("2", Database.Of(2, "A0219"));
            }
        }

        [Fact]
        public void ExpandingLoadsTheNextGenerationsAndADoubleClickTheWholeBranch()
        {
            using (Lineage())
            {
                Ui.Run(() =>
                {
                    // "[4世]曾孙" is the text that node 5 is expected to show once 长子 is expanded.
                    Ui.ExpandThenDoubleClick(Ui.OpenVolume(Ui.Show(new GeneBrother())), "[4世]曾孙");
                });
            }
        }
    }
}
