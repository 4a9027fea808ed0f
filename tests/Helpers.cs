/*
 * These helpers set up and drive the GeneBrother tests. Database makes a new SQLite file, serves
 * it through TdsServer on a free port, starts the program against that server and seeds members
 * through SqlClient. Ui runs each test body on an STA thread and answers any message boxes it
 * raises. Ui also reaches the form's private controls and protected event methods by reflection.
 * Ui's prompt list and answer queue are static, which is why test parallelization is turned off
 * for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dalneNor.Tests
{
    /// <summary>
    /// A fresh database on the SQL Server stand-in at a free port, with the program started on it.
    /// </summary>
    sealed class Database : IDisposable
    {
        /// <summary>
        /// A new GUID file name means the file never exists yet, so TdsServer runs the schema file
        /// on it.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        readonly TdsServer server;

        public Database()
        {
            server = new TdsServer(file, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dalneNor.sql"));
            // Port 0 lets the listener take a free port, and server.Port then gives that port for
            // the connection string.
            server.Start(0);
            Program.Start("server=127.0.0.1," + server.Port + ";database=dalneNor;uid=test;pwd=test");
        }

        /// <summary>
        /// Adds a member to the seeded volume; MID 1 is its first member.
        /// </summary>
        public Database Member(int mid, int parent, int generation, string name, int order)
        {
            using (SqlConnection conn = new SqlConnection(hwCommon.hwWebConn))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO HWA02 (ID,FID,MID,A0200,A0201,A0207,A0210,A0217,A0218,A0219) VALUES (@p0,0,@p0,1,@p1,@p2,'1',0,@p3,@p4)", conn))
            {
                // The values bind to @p0 to @p4 in order. MID goes into both ID and MID, the coded
                // name into A0201, generation into A0207, parent into A0218 and order into A0219.
                object[] values = { mid, new hwClass().CharacterToCoding(name), generation, parent, order };
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            return this;
        }

        public static DataTable Query(string sql, params object[] values)
        {
            return new hwClass().GetParamTable(sql, values);
        }

        /// <summary>
        /// A member's column, decoded where it holds a name.
        /// </summary>
        public static string Of(int mid, string column)
        {
            // The column name is put into the SQL text itself, while the MID is bound as @p0.
            DataTable dt = Query("select " + column + " from HWA02 where MID=@p0", mid);
            // With no member of that MID, Rows[0] throws instead of giving null.
            string value = dt.Rows[0][0].ToString();
            return column == "A0201" ? new hwClass().CodingToCharacter(value) : value;
        }

        public void Dispose()
        {
            server.Stop();
            // This closes the pooled connections that were opened against the stopped server.
            SqlConnection.ClearAllPools();
        }
    }

    /// <summary>
    /// Runs a test's body on a thread of its own, answering the MessageBox prompts it causes in
    /// turn (OK when no answer is queued) and keeping their texts.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Prompts = new List<string>();
        static readonly Queue<DialogResult> answers = new Queue<DialogResult>();

        public static void Run(Action body)
        {
            Exception error = null;
            // The lists are static, so clearing them here keeps one test's prompts and answers out
            // of the next.
            Prompts.Clear();
            answers.Clear();
            Thread thread = new Thread(() =>
            {
                // A WinForms timer ticks only while this thread pumps messages, which a modal
                // MessageBox does, so Answer can close the box that is blocking the body.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += Answer;
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Stop();
                // ToList takes a copy first, because disposing a form removes it from OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            });
            thread.IsBackground = true;
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A background thread that is still stuck after two minutes fails the test and does
            // not keep the process alive.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the test did not end");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Queue(params DialogResult[] results)
        {
            foreach (DialogResult result in results)
                answers.Enqueue(result);
        }

        static void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    Prompts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // Setting DialogResult closes the modal box. When no answer is queued, OK is
                    // used.
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
            }
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            // DoEvents lets the form's load and show handlers run before the caller inspects it.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            // The controls are private fields found by name. A wrong name gives null from
            // GetField, so GetValue throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises a control's event the way a user's action does, through its On method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            // The On method is looked up by the exact runtime type of args.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
            Application.DoEvents();
        }

        public static TreeNode Node(TreeView tree, string tag)
        {
            // First throws when no node carries the tag. Every node is expected to have a Tag.
            return All(tree.Nodes).First(n => n.Tag.ToString() == tag);
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Nodes come in pre-order: each node, then all of its descendants.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        /// <summary>
        /// Expands 长子 (2): its next three generations 4, 5 and 6 load, 5 shown as text. Then a
        /// double-click on 孙 (4) loads its whole branch, 5, 6 and 7.
        /// </summary>
        public static void ExpandThenDoubleClick(TreeView lineage, string text)
        {
            TreeNode eldest = Node(lineage, "2");
            eldest.Expand();
            Application.DoEvents();
            // Expanding 长子 adds 孙 (4), 曾孙 (5) and 玄孙 (6), each a child of the one before, so three
            // generations are loaded.
            Assert.Equal(new[] { "4", "5", "6" }, All(eldest.Nodes).Select(n => n.Tag.ToString()));
            Assert.Equal(text, Node(lineage, "5").Text);
            TreeNode grandson = Node(lineage, "4");
            Raise(lineage, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(grandson, MouseButtons.Left, 2, 0, 0));
            // 来孙 (7), which is four generations below 长子, is present only after the double-click.
            Assert.Equal(new[] { "5", "6", "7" }, All(grandson.Nodes).Select(n => n.Tag.ToString()));
        }

        /// <summary>
        /// Chooses the seeded volume in treeView1, which builds its lineage in treeView2.
        /// </summary>
        public static TreeView OpenVolume(Form form)
        {
            TreeView volumes = Get<TreeView>(form, "treeView1");
            // Nodes[0] is the root, and its first child is the seeded volume, 第一卷.
            volumes.SelectedNode = volumes.Nodes[0].Nodes[0];
            Application.DoEvents();
            return Get<TreeView>(form, "treeView2");
        }
    }
}
