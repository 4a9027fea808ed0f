using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalneNor
{
    public partial class MemberEdit
    {
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private TreeView treeView1;
        private TreeView treeView2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colA0301;
        private DataGridViewTextBoxColumn colA0319;
        private DataGridViewTextBoxColumn colA0317;
        private Button button1;
        private Button button2;
        private Button button4;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private Label labelA0201;
        private TextBox A0201;
        private Label labelA0202;
        private TextBox A0202;
        private Label labelA0203;
        private TextBox A0203;
        private Label labelA0204;
        private ComboBox A0204;
        private Label labelA0207;
        private TextBox A0207;
        private Label labelA0208;
        private TextBox A0208;
        private Label labelA0209;
        private TextBox A0209;
        private Label labelA0210;
        private ComboBox A0210;
        private Label labelA0211;
        private TextBox A0211;
        private Label labelA0212;
        private TextBox A0212;
        private Label labelA0213;
        private TextBox A0213;
        private Label labelA0214;
        private TextBox A0214;
        private Label labelA0215;
        private TextBox A0215;
        private Label labelA0216;
        private TextBox A0216;
        private Label labelA0219;
        private TextBox A0219;
        private Label labelA0220;
        private TextBox A0220;
        private Label labelA0222;
        private TextBox A0222;
        private Label labelA0223;
        private TextBox A0223;
        private Label labelA0224;
        private ComboBox A0224;
        private Label labelA0225;
        private ComboBox A0225;
        private Label labelA0227;
        private ComboBox A0227;
        private Label labelA0230;
        private TextBox A0230;
        private CheckBox A0217;
        private Label labelD0201;
        private TextBox D0201;
        private Label labelD0202;
        private TextBox D0202;
        private Label labelD0203;
        private TextBox D0203;
        private Label labelD0204;
        private ComboBox D0204;
        private Label labelD0207;
        private TextBox D0207;
        private Label labelD0208;
        private TextBox D0208;
        private Label labelD0209;
        private TextBox D0209;
        private Label labelD0210;
        private ComboBox D0210;
        private Label labelD0211;
        private TextBox D0211;
        private Label labelD0212;
        private TextBox D0212;
        private Label labelD0213;
        private TextBox D0213;
        private Label labelD0214;
        private TextBox D0214;
        private Label labelD0215;
        private TextBox D0215;
        private Label labelD0216;
        private TextBox D0216;
        private Label labelD0219;
        private TextBox D0219;
        private Label labelD0220;
        private TextBox D0220;
        private Label labelD0222;
        private TextBox D0222;
        private Label labelD0223;
        private TextBox D0223;
        private Label labelD0224;
        private ComboBox D0224;
        private Label labelD0225;
        private ComboBox D0225;
        private Label labelD0227;
        private ComboBox D0227;
        private Label labelD0230;
        private TextBox D0230;
        private CheckBox D0217;
        private Label labelA0301;
        private TextBox A0301;
        private Label labelA0302;
        private ComboBox A0302;
        private Label labelA0307;
        private TextBox A0307;
        private Label labelA0308;
        private TextBox A0308;
        private Label labelA0309;
        private TextBox A0309;
        private Label labelA0310;
        private ComboBox A0310;
        private Label labelA0311;
        private TextBox A0311;
        private Label labelA0312;
        private ComboBox A0312;
        private Label labelA0313;
        private TextBox A0313;
        private Label labelA0315;
        private TextBox A0315;
        private Label labelA0316;
        private TextBox A0316;
        private Label labelA0317;
        private TextBox A0317;
        private Label labelA0319;
        private ComboBox A0319;
        private CheckBox A0314;
        private RadioButton rB1;
        private RadioButton rB2;
        private RadioButton rB3;
        private RadioButton rB4;
        private RadioButton rB5;
        private RadioButton rB6;
        private RadioButton rB7;
        private RadioButton rB8;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TreeNode rootNode = new TreeNode("族谱卷宗");
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.treeView2 = new TreeView();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.colID = new DataGridViewTextBoxColumn();
            this.colA0301 = new DataGridViewTextBoxColumn();
            this.colA0319 = new DataGridViewTextBoxColumn();
            this.colA0317 = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button4 = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.labelA0201 = new Label();
            this.A0201 = new TextBox();
            this.labelA0202 = new Label();
            this.A0202 = new TextBox();
            this.labelA0203 = new Label();
            this.A0203 = new TextBox();
            this.labelA0204 = new Label();
            this.A0204 = new ComboBox();
            this.labelA0207 = new Label();
            this.A0207 = new TextBox();
            this.labelA0208 = new Label();
            this.A0208 = new TextBox();
            this.labelA0209 = new Label();
            this.A0209 = new TextBox();
            this.labelA0210 = new Label();
            this.A0210 = new ComboBox();
            this.labelA0211 = new Label();
            this.A0211 = new TextBox();
            this.labelA0212 = new Label();
            this.A0212 = new TextBox();
            this.labelA0213 = new Label();
            this.A0213 = new TextBox();
            this.labelA0214 = new Label();
            this.A0214 = new TextBox();
            this.labelA0215 = new Label();
            this.A0215 = new TextBox();
            this.labelA0216 = new Label();
            this.A0216 = new TextBox();
            this.labelA0219 = new Label();
            this.A0219 = new TextBox();
            this.labelA0220 = new Label();
            this.A0220 = new TextBox();
            this.labelA0222 = new Label();
            this.A0222 = new TextBox();
            this.labelA0223 = new Label();
            this.A0223 = new TextBox();
            this.labelA0224 = new Label();
            this.A0224 = new ComboBox();
            this.labelA0225 = new Label();
            this.A0225 = new ComboBox();
            this.labelA0227 = new Label();
            this.A0227 = new ComboBox();
            this.labelA0230 = new Label();
            this.A0230 = new TextBox();
            this.A0217 = new CheckBox();
            this.labelD0201 = new Label();
            this.D0201 = new TextBox();
            this.labelD0202 = new Label();
            this.D0202 = new TextBox();
            this.labelD0203 = new Label();
            this.D0203 = new TextBox();
            this.labelD0204 = new Label();
            this.D0204 = new ComboBox();
            this.labelD0207 = new Label();
            this.D0207 = new TextBox();
            this.labelD0208 = new Label();
            this.D0208 = new TextBox();
            this.labelD0209 = new Label();
            this.D0209 = new TextBox();
            this.labelD0210 = new Label();
            this.D0210 = new ComboBox();
            this.labelD0211 = new Label();
            this.D0211 = new TextBox();
            this.labelD0212 = new Label();
            this.D0212 = new TextBox();
            this.labelD0213 = new Label();
            this.D0213 = new TextBox();
            this.labelD0214 = new Label();
            this.D0214 = new TextBox();
            this.labelD0215 = new Label();
            this.D0215 = new TextBox();
            this.labelD0216 = new Label();
            this.D0216 = new TextBox();
            this.labelD0219 = new Label();
            this.D0219 = new TextBox();
            this.labelD0220 = new Label();
            this.D0220 = new TextBox();
            this.labelD0222 = new Label();
            this.D0222 = new TextBox();
            this.labelD0223 = new Label();
            this.D0223 = new TextBox();
            this.labelD0224 = new Label();
            this.D0224 = new ComboBox();
            this.labelD0225 = new Label();
            this.D0225 = new ComboBox();
            this.labelD0227 = new Label();
            this.D0227 = new ComboBox();
            this.labelD0230 = new Label();
            this.D0230 = new TextBox();
            this.D0217 = new CheckBox();
            this.labelA0301 = new Label();
            this.A0301 = new TextBox();
            this.labelA0302 = new Label();
            this.A0302 = new ComboBox();
            this.labelA0307 = new Label();
            this.A0307 = new TextBox();
            this.labelA0308 = new Label();
            this.A0308 = new TextBox();
            this.labelA0309 = new Label();
            this.A0309 = new TextBox();
            this.labelA0310 = new Label();
            this.A0310 = new ComboBox();
            this.labelA0311 = new Label();
            this.A0311 = new TextBox();
            this.labelA0312 = new Label();
            this.A0312 = new ComboBox();
            this.labelA0313 = new Label();
            this.A0313 = new TextBox();
            this.labelA0315 = new Label();
            this.A0315 = new TextBox();
            this.labelA0316 = new Label();
            this.A0316 = new TextBox();
            this.labelA0317 = new Label();
            this.A0317 = new TextBox();
            this.labelA0319 = new Label();
            this.A0319 = new ComboBox();
            this.A0314 = new CheckBox();
            this.rB1 = new RadioButton();
            this.rB2 = new RadioButton();
            this.rB3 = new RadioButton();
            this.rB4 = new RadioButton();
            this.rB5 = new RadioButton();
            this.rB6 = new RadioButton();
            this.rB7 = new RadioButton();
            this.rB8 = new RadioButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.splitContainer1.Panel2.Controls.Add(this.button4);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Size = new Size(900, 498);
            this.splitContainer1.SplitterDistance = 452;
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
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Size = new Size(900, 452);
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
            this.splitContainer3.Size = new Size(413, 452);
            this.splitContainer3.SplitterDistance = 140;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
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
            this.treeView2.AllowDrop = true;
            this.treeView2.Dock = DockStyle.Fill;
            this.treeView2.Indent = 19;
            this.treeView2.ItemHeight = 16;
            this.treeView2.Location = new Point(0, 0);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new Size(409, 307);
            this.treeView2.TabIndex = 9;
            this.treeView2.AfterExpand += new TreeViewEventHandler(this.treeView2_AfterExpand);
            this.treeView2.BeforeSelect += new TreeViewCancelEventHandler(this.treeView2_BeforeSelect);
            this.treeView2.AfterSelect += new TreeViewEventHandler(this.treeView2_AfterSelect);
            this.treeView2.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseDoubleClick);
            this.treeView2.ItemDrag += new ItemDragEventHandler(this.treeView2_ItemDrag);
            this.treeView2.DragEnter += new DragEventHandler(this.treeView2_DragEnter);
            this.treeView2.DragDrop += new DragEventHandler(this.treeView2_DragDrop);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(482, 448);
            this.tabControl1.TabIndex = 10;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelA0201);
            this.tabPage1.Controls.Add(this.A0201);
            this.tabPage1.Controls.Add(this.labelA0202);
            this.tabPage1.Controls.Add(this.A0202);
            this.tabPage1.Controls.Add(this.labelA0203);
            this.tabPage1.Controls.Add(this.A0203);
            this.tabPage1.Controls.Add(this.labelA0204);
            this.tabPage1.Controls.Add(this.A0204);
            this.tabPage1.Controls.Add(this.labelA0207);
            this.tabPage1.Controls.Add(this.A0207);
            this.tabPage1.Controls.Add(this.labelA0208);
            this.tabPage1.Controls.Add(this.A0208);
            this.tabPage1.Controls.Add(this.labelA0209);
            this.tabPage1.Controls.Add(this.A0209);
            this.tabPage1.Controls.Add(this.labelA0210);
            this.tabPage1.Controls.Add(this.A0210);
            this.tabPage1.Controls.Add(this.labelA0211);
            this.tabPage1.Controls.Add(this.A0211);
            this.tabPage1.Controls.Add(this.labelA0212);
            this.tabPage1.Controls.Add(this.A0212);
            this.tabPage1.Controls.Add(this.labelA0213);
            this.tabPage1.Controls.Add(this.A0213);
            this.tabPage1.Controls.Add(this.labelA0214);
            this.tabPage1.Controls.Add(this.A0214);
            this.tabPage1.Controls.Add(this.labelA0215);
            this.tabPage1.Controls.Add(this.A0215);
            this.tabPage1.Controls.Add(this.labelA0216);
            this.tabPage1.Controls.Add(this.A0216);
            this.tabPage1.Controls.Add(this.labelA0219);
            this.tabPage1.Controls.Add(this.A0219);
            this.tabPage1.Controls.Add(this.labelA0220);
            this.tabPage1.Controls.Add(this.A0220);
            this.tabPage1.Controls.Add(this.labelA0222);
            this.tabPage1.Controls.Add(this.A0222);
            this.tabPage1.Controls.Add(this.labelA0223);
            this.tabPage1.Controls.Add(this.A0223);
            this.tabPage1.Controls.Add(this.labelA0224);
            this.tabPage1.Controls.Add(this.A0224);
            this.tabPage1.Controls.Add(this.labelA0225);
            this.tabPage1.Controls.Add(this.A0225);
            this.tabPage1.Controls.Add(this.labelA0227);
            this.tabPage1.Controls.Add(this.A0227);
            this.tabPage1.Controls.Add(this.labelA0230);
            this.tabPage1.Controls.Add(this.A0230);
            this.tabPage1.Controls.Add(this.A0217);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(474, 422);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "添加成员";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelD0201);
            this.tabPage2.Controls.Add(this.D0201);
            this.tabPage2.Controls.Add(this.labelD0202);
            this.tabPage2.Controls.Add(this.D0202);
            this.tabPage2.Controls.Add(this.labelD0203);
            this.tabPage2.Controls.Add(this.D0203);
            this.tabPage2.Controls.Add(this.labelD0204);
            this.tabPage2.Controls.Add(this.D0204);
            this.tabPage2.Controls.Add(this.labelD0207);
            this.tabPage2.Controls.Add(this.D0207);
            this.tabPage2.Controls.Add(this.labelD0208);
            this.tabPage2.Controls.Add(this.D0208);
            this.tabPage2.Controls.Add(this.labelD0209);
            this.tabPage2.Controls.Add(this.D0209);
            this.tabPage2.Controls.Add(this.labelD0210);
            this.tabPage2.Controls.Add(this.D0210);
            this.tabPage2.Controls.Add(this.labelD0211);
            this.tabPage2.Controls.Add(this.D0211);
            this.tabPage2.Controls.Add(this.labelD0212);
            this.tabPage2.Controls.Add(this.D0212);
            this.tabPage2.Controls.Add(this.labelD0213);
            this.tabPage2.Controls.Add(this.D0213);
            this.tabPage2.Controls.Add(this.labelD0214);
            this.tabPage2.Controls.Add(this.D0214);
            this.tabPage2.Controls.Add(this.labelD0215);
            this.tabPage2.Controls.Add(this.D0215);
            this.tabPage2.Controls.Add(this.labelD0216);
            this.tabPage2.Controls.Add(this.D0216);
            this.tabPage2.Controls.Add(this.labelD0219);
            this.tabPage2.Controls.Add(this.D0219);
            this.tabPage2.Controls.Add(this.labelD0220);
            this.tabPage2.Controls.Add(this.D0220);
            this.tabPage2.Controls.Add(this.labelD0222);
            this.tabPage2.Controls.Add(this.D0222);
            this.tabPage2.Controls.Add(this.labelD0223);
            this.tabPage2.Controls.Add(this.D0223);
            this.tabPage2.Controls.Add(this.labelD0224);
            this.tabPage2.Controls.Add(this.D0224);
            this.tabPage2.Controls.Add(this.labelD0225);
            this.tabPage2.Controls.Add(this.D0225);
            this.tabPage2.Controls.Add(this.labelD0227);
            this.tabPage2.Controls.Add(this.D0227);
            this.tabPage2.Controls.Add(this.labelD0230);
            this.tabPage2.Controls.Add(this.D0230);
            this.tabPage2.Controls.Add(this.D0217);
            this.tabPage2.Controls.Add(this.rB6);
            this.tabPage2.Controls.Add(this.rB7);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(474, 422);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "修改成员";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.labelA0301);
            this.tabPage3.Controls.Add(this.A0301);
            this.tabPage3.Controls.Add(this.labelA0302);
            this.tabPage3.Controls.Add(this.A0302);
            this.tabPage3.Controls.Add(this.labelA0307);
            this.tabPage3.Controls.Add(this.A0307);
            this.tabPage3.Controls.Add(this.labelA0308);
            this.tabPage3.Controls.Add(this.A0308);
            this.tabPage3.Controls.Add(this.labelA0309);
            this.tabPage3.Controls.Add(this.A0309);
            this.tabPage3.Controls.Add(this.labelA0310);
            this.tabPage3.Controls.Add(this.A0310);
            this.tabPage3.Controls.Add(this.labelA0311);
            this.tabPage3.Controls.Add(this.A0311);
            this.tabPage3.Controls.Add(this.labelA0312);
            this.tabPage3.Controls.Add(this.A0312);
            this.tabPage3.Controls.Add(this.labelA0313);
            this.tabPage3.Controls.Add(this.A0313);
            this.tabPage3.Controls.Add(this.labelA0315);
            this.tabPage3.Controls.Add(this.A0315);
            this.tabPage3.Controls.Add(this.labelA0316);
            this.tabPage3.Controls.Add(this.A0316);
            this.tabPage3.Controls.Add(this.labelA0317);
            this.tabPage3.Controls.Add(this.A0317);
            this.tabPage3.Controls.Add(this.labelA0319);
            this.tabPage3.Controls.Add(this.A0319);
            this.tabPage3.Controls.Add(this.A0314);
            this.tabPage3.Controls.Add(this.rB8);
            this.tabPage3.Controls.Add(this.dataGridView1);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(474, 422);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "配偶";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rB1);
            this.groupBox1.Controls.Add(this.rB2);
            this.groupBox1.Controls.Add(this.rB3);
            this.groupBox1.Location = new Point(6, 334);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(270, 44);
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rB4);
            this.groupBox2.Controls.Add(this.rB5);
            this.groupBox2.Location = new Point(290, 334);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(150, 44);
            this.groupBox2.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colID,
            this.colA0301,
            this.colA0319,
            this.colA0317});
            this.dataGridView1.Location = new Point(6, 226);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(460, 190);
            this.dataGridView1.TabIndex = 69;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_SelectionChanged);
            // 
            // colID
            // 
            this.colID.HeaderText = "序号";
            this.colID.Name = "colID";
            this.colID.Visible = false;
            this.colID.Width = 100;
            // 
            // colA0301
            // 
            this.colA0301.HeaderText = "配偶名讳";
            this.colA0301.Name = "colA0301";
            this.colA0301.Width = 100;
            // 
            // colA0319
            // 
            this.colA0319.HeaderText = "A0319";
            this.colA0319.Name = "colA0319";
            this.colA0319.Width = 100;
            // 
            // colA0317
            // 
            this.colA0317.HeaderText = "A0317";
            this.colA0317.Name = "colA0317";
            this.colA0317.Width = 100;
            // 
            // labelA0201
            // 
            this.labelA0201.AutoSize = true;
            this.labelA0201.Location = new Point(6, 14);
            this.labelA0201.Name = "labelA0201";
            this.labelA0201.Text = "名讳";
            // 
            // A0201
            // 
            this.A0201.Location = new Point(72, 10);
            this.A0201.Name = "A0201";
            this.A0201.Size = new Size(150, 21);
            this.A0201.TabIndex = 1;
            this.A0201.KeyDown += new KeyEventHandler(this.A0201_KeyDown);
            // 
            // labelA0202
            // 
            this.labelA0202.AutoSize = true;
            this.labelA0202.Location = new Point(236, 14);
            this.labelA0202.Name = "labelA0202";
            this.labelA0202.Text = "A0202";
            // 
            // A0202
            // 
            this.A0202.Location = new Point(302, 10);
            this.A0202.Name = "A0202";
            this.A0202.Size = new Size(150, 21);
            this.A0202.TabIndex = 2;
            // 
            // labelA0203
            // 
            this.labelA0203.AutoSize = true;
            this.labelA0203.Location = new Point(6, 41);
            this.labelA0203.Name = "labelA0203";
            this.labelA0203.Text = "A0203";
            // 
            // A0203
            // 
            this.A0203.Location = new Point(72, 37);
            this.A0203.Name = "A0203";
            this.A0203.Size = new Size(150, 21);
            this.A0203.TabIndex = 3;
            // 
            // labelA0204
            // 
            this.labelA0204.AutoSize = true;
            this.labelA0204.Location = new Point(236, 41);
            this.labelA0204.Name = "labelA0204";
            this.labelA0204.Text = "A0204";
            // 
            // A0204
            // 
            this.A0204.Location = new Point(302, 37);
            this.A0204.Name = "A0204";
            this.A0204.Size = new Size(150, 21);
            this.A0204.TabIndex = 4;
            this.A0204.SelectedIndexChanged += new EventHandler(this.A0204_SelectedIndexChanged);
            // 
            // labelA0207
            // 
            this.labelA0207.AutoSize = true;
            this.labelA0207.Location = new Point(6, 68);
            this.labelA0207.Name = "labelA0207";
            this.labelA0207.Text = "世";
            // 
            // A0207
            // 
            this.A0207.Location = new Point(72, 64);
            this.A0207.Name = "A0207";
            this.A0207.Size = new Size(150, 21);
            this.A0207.TabIndex = 5;
            // 
            // labelA0208
            // 
            this.labelA0208.AutoSize = true;
            this.labelA0208.Location = new Point(236, 68);
            this.labelA0208.Name = "labelA0208";
            this.labelA0208.Text = "字辈";
            // 
            // A0208
            // 
            this.A0208.Location = new Point(302, 64);
            this.A0208.Name = "A0208";
            this.A0208.Size = new Size(150, 21);
            this.A0208.TabIndex = 6;
            // 
            // labelA0209
            // 
            this.labelA0209.AutoSize = true;
            this.labelA0209.Location = new Point(6, 95);
            this.labelA0209.Name = "labelA0209";
            this.labelA0209.Text = "A0209";
            // 
            // A0209
            // 
            this.A0209.Location = new Point(72, 91);
            this.A0209.Name = "A0209";
            this.A0209.Size = new Size(150, 21);
            this.A0209.TabIndex = 7;
            // 
            // labelA0210
            // 
            this.labelA0210.AutoSize = true;
            this.labelA0210.Location = new Point(236, 95);
            this.labelA0210.Name = "labelA0210";
            this.labelA0210.Text = "性别";
            // 
            // A0210
            // 
            this.A0210.Location = new Point(302, 91);
            this.A0210.Name = "A0210";
            this.A0210.Size = new Size(150, 21);
            this.A0210.TabIndex = 8;
            // 
            // labelA0211
            // 
            this.labelA0211.AutoSize = true;
            this.labelA0211.Location = new Point(6, 122);
            this.labelA0211.Name = "labelA0211";
            this.labelA0211.Text = "A0211";
            // 
            // A0211
            // 
            this.A0211.Location = new Point(72, 118);
            this.A0211.Name = "A0211";
            this.A0211.Size = new Size(150, 21);
            this.A0211.TabIndex = 9;
            // 
            // labelA0212
            // 
            this.labelA0212.AutoSize = true;
            this.labelA0212.Location = new Point(236, 122);
            this.labelA0212.Name = "labelA0212";
            this.labelA0212.Text = "A0212";
            // 
            // A0212
            // 
            this.A0212.Location = new Point(302, 118);
            this.A0212.Name = "A0212";
            this.A0212.Size = new Size(150, 21);
            this.A0212.TabIndex = 10;
            // 
            // labelA0213
            // 
            this.labelA0213.AutoSize = true;
            this.labelA0213.Location = new Point(6, 149);
            this.labelA0213.Name = "labelA0213";
            this.labelA0213.Text = "A0213";
            // 
            // A0213
            // 
            this.A0213.Location = new Point(72, 145);
            this.A0213.Name = "A0213";
            this.A0213.Size = new Size(150, 21);
            this.A0213.TabIndex = 11;
            // 
            // labelA0214
            // 
            this.labelA0214.AutoSize = true;
            this.labelA0214.Location = new Point(236, 149);
            this.labelA0214.Name = "labelA0214";
            this.labelA0214.Text = "A0214";
            // 
            // A0214
            // 
            this.A0214.Location = new Point(302, 145);
            this.A0214.Name = "A0214";
            this.A0214.Size = new Size(150, 21);
            this.A0214.TabIndex = 12;
            // 
            // labelA0215
            // 
            this.labelA0215.AutoSize = true;
            this.labelA0215.Location = new Point(6, 176);
            this.labelA0215.Name = "labelA0215";
            this.labelA0215.Text = "A0215";
            // 
            // A0215
            // 
            this.A0215.Location = new Point(72, 172);
            this.A0215.Name = "A0215";
            this.A0215.Size = new Size(150, 21);
            this.A0215.TabIndex = 13;
            // 
            // labelA0216
            // 
            this.labelA0216.AutoSize = true;
            this.labelA0216.Location = new Point(236, 176);
            this.labelA0216.Name = "labelA0216";
            this.labelA0216.Text = "A0216";
            // 
            // A0216
            // 
            this.A0216.Location = new Point(302, 172);
            this.A0216.Name = "A0216";
            this.A0216.Size = new Size(150, 21);
            this.A0216.TabIndex = 14;
            // 
            // labelA0219
            // 
            this.labelA0219.AutoSize = true;
            this.labelA0219.Location = new Point(6, 203);
            this.labelA0219.Name = "labelA0219";
            this.labelA0219.Text = "排位";
            // 
            // A0219
            // 
            this.A0219.Location = new Point(72, 199);
            this.A0219.Name = "A0219";
            this.A0219.Size = new Size(150, 21);
            this.A0219.TabIndex = 15;
            // 
            // labelA0220
            // 
            this.labelA0220.AutoSize = true;
            this.labelA0220.Location = new Point(236, 203);
            this.labelA0220.Name = "labelA0220";
            this.labelA0220.Text = "A0220";
            // 
            // A0220
            // 
            this.A0220.Location = new Point(302, 199);
            this.A0220.Name = "A0220";
            this.A0220.Size = new Size(150, 21);
            this.A0220.TabIndex = 16;
            // 
            // labelA0222
            // 
            this.labelA0222.AutoSize = true;
            this.labelA0222.Location = new Point(6, 230);
            this.labelA0222.Name = "labelA0222";
            this.labelA0222.Text = "A0222";
            // 
            // A0222
            // 
            this.A0222.Location = new Point(72, 226);
            this.A0222.Name = "A0222";
            this.A0222.Size = new Size(150, 21);
            this.A0222.TabIndex = 17;
            // 
            // labelA0223
            // 
            this.labelA0223.AutoSize = true;
            this.labelA0223.Location = new Point(236, 230);
            this.labelA0223.Name = "labelA0223";
            this.labelA0223.Text = "A0223";
            // 
            // A0223
            // 
            this.A0223.Location = new Point(302, 226);
            this.A0223.Name = "A0223";
            this.A0223.Size = new Size(150, 21);
            this.A0223.TabIndex = 18;
            // 
            // labelA0224
            // 
            this.labelA0224.AutoSize = true;
            this.labelA0224.Location = new Point(6, 257);
            this.labelA0224.Name = "labelA0224";
            this.labelA0224.Text = "A0224";
            // 
            // A0224
            // 
            this.A0224.Location = new Point(72, 253);
            this.A0224.Name = "A0224";
            this.A0224.Size = new Size(150, 21);
            this.A0224.TabIndex = 19;
            // 
            // labelA0225
            // 
            this.labelA0225.AutoSize = true;
            this.labelA0225.Location = new Point(236, 257);
            this.labelA0225.Name = "labelA0225";
            this.labelA0225.Text = "A0225";
            // 
            // A0225
            // 
            this.A0225.Location = new Point(302, 253);
            this.A0225.Name = "A0225";
            this.A0225.Size = new Size(150, 21);
            this.A0225.TabIndex = 20;
            // 
            // labelA0227
            // 
            this.labelA0227.AutoSize = true;
            this.labelA0227.Location = new Point(6, 284);
            this.labelA0227.Name = "labelA0227";
            this.labelA0227.Text = "A0227";
            // 
            // A0227
            // 
            this.A0227.Location = new Point(72, 280);
            this.A0227.Name = "A0227";
            this.A0227.Size = new Size(150, 21);
            this.A0227.TabIndex = 21;
            // 
            // labelA0230
            // 
            this.labelA0230.AutoSize = true;
            this.labelA0230.Location = new Point(236, 284);
            this.labelA0230.Name = "labelA0230";
            this.labelA0230.Text = "A0230";
            // 
            // A0230
            // 
            this.A0230.Location = new Point(302, 280);
            this.A0230.Name = "A0230";
            this.A0230.Size = new Size(150, 21);
            this.A0230.TabIndex = 22;
            // 
            // A0217
            // 
            this.A0217.AutoSize = true;
            this.A0217.Location = new Point(72, 309);
            this.A0217.Name = "A0217";
            this.A0217.TabIndex = 23;
            this.A0217.Text = "A0217";
            this.A0217.UseVisualStyleBackColor = true;
            // 
            // labelD0201
            // 
            this.labelD0201.AutoSize = true;
            this.labelD0201.Location = new Point(6, 14);
            this.labelD0201.Name = "labelD0201";
            this.labelD0201.Text = "名讳";
            // 
            // D0201
            // 
            this.D0201.Location = new Point(72, 10);
            this.D0201.Name = "D0201";
            this.D0201.Size = new Size(150, 21);
            this.D0201.TabIndex = 24;
            // 
            // labelD0202
            // 
            this.labelD0202.AutoSize = true;
            this.labelD0202.Location = new Point(236, 14);
            this.labelD0202.Name = "labelD0202";
            this.labelD0202.Text = "A0202";
            // 
            // D0202
            // 
            this.D0202.Location = new Point(302, 10);
            this.D0202.Name = "D0202";
            this.D0202.Size = new Size(150, 21);
            this.D0202.TabIndex = 25;
            // 
            // labelD0203
            // 
            this.labelD0203.AutoSize = true;
            this.labelD0203.Location = new Point(6, 41);
            this.labelD0203.Name = "labelD0203";
            this.labelD0203.Text = "A0203";
            // 
            // D0203
            // 
            this.D0203.Location = new Point(72, 37);
            this.D0203.Name = "D0203";
            this.D0203.Size = new Size(150, 21);
            this.D0203.TabIndex = 26;
            // 
            // labelD0204
            // 
            this.labelD0204.AutoSize = true;
            this.labelD0204.Location = new Point(236, 41);
            this.labelD0204.Name = "labelD0204";
            this.labelD0204.Text = "A0204";
            // 
            // D0204
            // 
            this.D0204.Location = new Point(302, 37);
            this.D0204.Name = "D0204";
            this.D0204.Size = new Size(150, 21);
            this.D0204.TabIndex = 27;
            // 
            // labelD0207
            // 
            this.labelD0207.AutoSize = true;
            this.labelD0207.Location = new Point(6, 68);
            this.labelD0207.Name = "labelD0207";
            this.labelD0207.Text = "世";
            // 
            // D0207
            // 
            this.D0207.Location = new Point(72, 64);
            this.D0207.Name = "D0207";
            this.D0207.Size = new Size(150, 21);
            this.D0207.TabIndex = 28;
            // 
            // labelD0208
            // 
            this.labelD0208.AutoSize = true;
            this.labelD0208.Location = new Point(236, 68);
            this.labelD0208.Name = "labelD0208";
            this.labelD0208.Text = "字辈";
            // 
            // D0208
            // 
            this.D0208.Location = new Point(302, 64);
            this.D0208.Name = "D0208";
            this.D0208.Size = new Size(150, 21);
            this.D0208.TabIndex = 29;
            // 
            // labelD0209
            // 
            this.labelD0209.AutoSize = true;
            this.labelD0209.Location = new Point(6, 95);
            this.labelD0209.Name = "labelD0209";
            this.labelD0209.Text = "A0209";
            // 
            // D0209
            // 
            this.D0209.Location = new Point(72, 91);
            this.D0209.Name = "D0209";
            this.D0209.Size = new Size(150, 21);
            this.D0209.TabIndex = 30;
            // 
            // labelD0210
            // 
            this.labelD0210.AutoSize = true;
            this.labelD0210.Location = new Point(236, 95);
            this.labelD0210.Name = "labelD0210";
            this.labelD0210.Text = "性别";
            // 
            // D0210
            // 
            this.D0210.Location = new Point(302, 91);
            this.D0210.Name = "D0210";
            this.D0210.Size = new Size(150, 21);
            this.D0210.TabIndex = 31;
            // 
            // labelD0211
            // 
            this.labelD0211.AutoSize = true;
            this.labelD0211.Location = new Point(6, 122);
            this.labelD0211.Name = "labelD0211";
            this.labelD0211.Text = "A0211";
            // 
            // D0211
            // 
            this.D0211.Location = new Point(72, 118);
            this.D0211.Name = "D0211";
            this.D0211.Size = new Size(150, 21);
            this.D0211.TabIndex = 32;
            // 
            // labelD0212
            // 
            this.labelD0212.AutoSize = true;
            this.labelD0212.Location = new Point(236, 122);
            this.labelD0212.Name = "labelD0212";
            this.labelD0212.Text = "A0212";
            // 
            // D0212
            // 
            this.D0212.Location = new Point(302, 118);
            this.D0212.Name = "D0212";
            this.D0212.Size = new Size(150, 21);
            this.D0212.TabIndex = 33;
            // 
            // labelD0213
            // 
            this.labelD0213.AutoSize = true;
            this.labelD0213.Location = new Point(6, 149);
            this.labelD0213.Name = "labelD0213";
            this.labelD0213.Text = "A0213";
            // 
            // D0213
            // 
            this.D0213.Location = new Point(72, 145);
            this.D0213.Name = "D0213";
            this.D0213.Size = new Size(150, 21);
            this.D0213.TabIndex = 34;
            // 
            // labelD0214
            // 
            this.labelD0214.AutoSize = true;
            this.labelD0214.Location = new Point(236, 149);
            this.labelD0214.Name = "labelD0214";
            this.labelD0214.Text = "A0214";
            // 
            // D0214
            // 
            this.D0214.Location = new Point(302, 145);
            this.D0214.Name = "D0214";
            this.D0214.Size = new Size(150, 21);
            this.D0214.TabIndex = 35;
            // 
            // labelD0215
            // 
            this.labelD0215.AutoSize = true;
            this.labelD0215.Location = new Point(6, 176);
            this.labelD0215.Name = "labelD0215";
            this.labelD0215.Text = "A0215";
            // 
            // D0215
            // 
            this.D0215.Location = new Point(72, 172);
            this.D0215.Name = "D0215";
            this.D0215.Size = new Size(150, 21);
            this.D0215.TabIndex = 36;
            // 
            // labelD0216
            // 
            this.labelD0216.AutoSize = true;
            this.labelD0216.Location = new Point(236, 176);
            this.labelD0216.Name = "labelD0216";
            this.labelD0216.Text = "A0216";
            // 
            // D0216
            // 
            this.D0216.Location = new Point(302, 172);
            this.D0216.Name = "D0216";
            this.D0216.Size = new Size(150, 21);
            this.D0216.TabIndex = 37;
            // 
            // labelD0219
            // 
            this.labelD0219.AutoSize = true;
            this.labelD0219.Location = new Point(6, 203);
            this.labelD0219.Name = "labelD0219";
            this.labelD0219.Text = "排位";
            // 
            // D0219
            // 
            this.D0219.Location = new Point(72, 199);
            this.D0219.Name = "D0219";
            this.D0219.Size = new Size(150, 21);
            this.D0219.TabIndex = 38;
            // 
            // labelD0220
            // 
            this.labelD0220.AutoSize = true;
            this.labelD0220.Location = new Point(236, 203);
            this.labelD0220.Name = "labelD0220";
            this.labelD0220.Text = "A0220";
            // 
            // D0220
            // 
            this.D0220.Location = new Point(302, 199);
            this.D0220.Name = "D0220";
            this.D0220.Size = new Size(150, 21);
            this.D0220.TabIndex = 39;
            // 
            // labelD0222
            // 
            this.labelD0222.AutoSize = true;
            this.labelD0222.Location = new Point(6, 230);
            this.labelD0222.Name = "labelD0222";
            this.labelD0222.Text = "A0222";
            // 
            // D0222
            // 
            this.D0222.Location = new Point(72, 226);
            this.D0222.Name = "D0222";
            this.D0222.Size = new Size(150, 21);
            this.D0222.TabIndex = 40;
            // 
            // labelD0223
            // 
            this.labelD0223.AutoSize = true;
            this.labelD0223.Location = new Point(236, 230);
            this.labelD0223.Name = "labelD0223";
            this.labelD0223.Text = "A0223";
            // 
            // D0223
            // 
            this.D0223.Location = new Point(302, 226);
            this.D0223.Name = "D0223";
            this.D0223.Size = new Size(150, 21);
            this.D0223.TabIndex = 41;
            // 
            // labelD0224
            // 
            this.labelD0224.AutoSize = true;
            this.labelD0224.Location = new Point(6, 257);
            this.labelD0224.Name = "labelD0224";
            this.labelD0224.Text = "A0224";
            // 
            // D0224
            // 
            this.D0224.Location = new Point(72, 253);
            this.D0224.Name = "D0224";
            this.D0224.Size = new Size(150, 21);
            this.D0224.TabIndex = 42;
            // 
            // labelD0225
            // 
            this.labelD0225.AutoSize = true;
            this.labelD0225.Location = new Point(236, 257);
            this.labelD0225.Name = "labelD0225";
            this.labelD0225.Text = "A0225";
            // 
            // D0225
            // 
            this.D0225.Location = new Point(302, 253);
            this.D0225.Name = "D0225";
            this.D0225.Size = new Size(150, 21);
            this.D0225.TabIndex = 43;
            // 
            // labelD0227
            // 
            this.labelD0227.AutoSize = true;
            this.labelD0227.Location = new Point(6, 284);
            this.labelD0227.Name = "labelD0227";
            this.labelD0227.Text = "A0227";
            // 
            // D0227
            // 
            this.D0227.Location = new Point(72, 280);
            this.D0227.Name = "D0227";
            this.D0227.Size = new Size(150, 21);
            this.D0227.TabIndex = 44;
            // 
            // labelD0230
            // 
            this.labelD0230.AutoSize = true;
            this.labelD0230.Location = new Point(236, 284);
            this.labelD0230.Name = "labelD0230";
            this.labelD0230.Text = "A0230";
            // 
            // D0230
            // 
            this.D0230.Location = new Point(302, 280);
            this.D0230.Name = "D0230";
            this.D0230.Size = new Size(150, 21);
            this.D0230.TabIndex = 45;
            // 
            // D0217
            // 
            this.D0217.AutoSize = true;
            this.D0217.Location = new Point(72, 309);
            this.D0217.Name = "D0217";
            this.D0217.TabIndex = 46;
            this.D0217.Text = "A0217";
            this.D0217.UseVisualStyleBackColor = true;
            // 
            // labelA0301
            // 
            this.labelA0301.AutoSize = true;
            this.labelA0301.Location = new Point(6, 14);
            this.labelA0301.Name = "labelA0301";
            this.labelA0301.Text = "配偶名讳";
            // 
            // A0301
            // 
            this.A0301.Location = new Point(72, 10);
            this.A0301.Name = "A0301";
            this.A0301.Size = new Size(150, 21);
            this.A0301.TabIndex = 47;
            // 
            // labelA0302
            // 
            this.labelA0302.AutoSize = true;
            this.labelA0302.Location = new Point(236, 14);
            this.labelA0302.Name = "labelA0302";
            this.labelA0302.Text = "A0302";
            // 
            // A0302
            // 
            this.A0302.DropDownStyle = ComboBoxStyle.DropDownList;
            this.A0302.Location = new Point(302, 10);
            this.A0302.Name = "A0302";
            this.A0302.Size = new Size(150, 21);
            this.A0302.TabIndex = 48;
            // 
            // labelA0307
            // 
            this.labelA0307.AutoSize = true;
            this.labelA0307.Location = new Point(6, 41);
            this.labelA0307.Name = "labelA0307";
            this.labelA0307.Text = "A0307";
            // 
            // A0307
            // 
            this.A0307.Location = new Point(72, 37);
            this.A0307.Name = "A0307";
            this.A0307.Size = new Size(150, 21);
            this.A0307.TabIndex = 49;
            // 
            // labelA0308
            // 
            this.labelA0308.AutoSize = true;
            this.labelA0308.Location = new Point(236, 41);
            this.labelA0308.Name = "labelA0308";
            this.labelA0308.Text = "A0308";
            // 
            // A0308
            // 
            this.A0308.Location = new Point(302, 37);
            this.A0308.Name = "A0308";
            this.A0308.Size = new Size(150, 21);
            this.A0308.TabIndex = 50;
            // 
            // labelA0309
            // 
            this.labelA0309.AutoSize = true;
            this.labelA0309.Location = new Point(6, 68);
            this.labelA0309.Name = "labelA0309";
            this.labelA0309.Text = "A0309";
            // 
            // A0309
            // 
            this.A0309.Location = new Point(72, 64);
            this.A0309.Name = "A0309";
            this.A0309.Size = new Size(150, 21);
            this.A0309.TabIndex = 51;
            // 
            // labelA0310
            // 
            this.labelA0310.AutoSize = true;
            this.labelA0310.Location = new Point(236, 68);
            this.labelA0310.Name = "labelA0310";
            this.labelA0310.Text = "A0310";
            // 
            // A0310
            // 
            this.A0310.DropDownStyle = ComboBoxStyle.DropDownList;
            this.A0310.Location = new Point(302, 64);
            this.A0310.Name = "A0310";
            this.A0310.Size = new Size(150, 21);
            this.A0310.TabIndex = 52;
            // 
            // labelA0311
            // 
            this.labelA0311.AutoSize = true;
            this.labelA0311.Location = new Point(6, 95);
            this.labelA0311.Name = "labelA0311";
            this.labelA0311.Text = "A0311";
            // 
            // A0311
            // 
            this.A0311.Location = new Point(72, 91);
            this.A0311.Name = "A0311";
            this.A0311.Size = new Size(150, 21);
            this.A0311.TabIndex = 53;
            // 
            // labelA0312
            // 
            this.labelA0312.AutoSize = true;
            this.labelA0312.Location = new Point(236, 95);
            this.labelA0312.Name = "labelA0312";
            this.labelA0312.Text = "A0312";
            // 
            // A0312
            // 
            this.A0312.Location = new Point(302, 91);
            this.A0312.Name = "A0312";
            this.A0312.Size = new Size(150, 21);
            this.A0312.TabIndex = 54;
            // 
            // labelA0313
            // 
            this.labelA0313.AutoSize = true;
            this.labelA0313.Location = new Point(6, 122);
            this.labelA0313.Name = "labelA0313";
            this.labelA0313.Text = "A0313";
            // 
            // A0313
            // 
            this.A0313.Location = new Point(72, 118);
            this.A0313.Name = "A0313";
            this.A0313.Size = new Size(150, 21);
            this.A0313.TabIndex = 55;
            // 
            // labelA0315
            // 
            this.labelA0315.AutoSize = true;
            this.labelA0315.Location = new Point(236, 122);
            this.labelA0315.Name = "labelA0315";
            this.labelA0315.Text = "A0315";
            // 
            // A0315
            // 
            this.A0315.Location = new Point(302, 118);
            this.A0315.Name = "A0315";
            this.A0315.Size = new Size(150, 21);
            this.A0315.TabIndex = 56;
            // 
            // labelA0316
            // 
            this.labelA0316.AutoSize = true;
            this.labelA0316.Location = new Point(6, 149);
            this.labelA0316.Name = "labelA0316";
            this.labelA0316.Text = "A0316";
            // 
            // A0316
            // 
            this.A0316.Location = new Point(72, 145);
            this.A0316.Name = "A0316";
            this.A0316.Size = new Size(150, 21);
            this.A0316.TabIndex = 57;
            // 
            // labelA0317
            // 
            this.labelA0317.AutoSize = true;
            this.labelA0317.Location = new Point(236, 149);
            this.labelA0317.Name = "labelA0317";
            this.labelA0317.Text = "A0317";
            // 
            // A0317
            // 
            this.A0317.Location = new Point(302, 145);
            this.A0317.Name = "A0317";
            this.A0317.Size = new Size(150, 21);
            this.A0317.TabIndex = 58;
            // 
            // labelA0319
            // 
            this.labelA0319.AutoSize = true;
            this.labelA0319.Location = new Point(6, 176);
            this.labelA0319.Name = "labelA0319";
            this.labelA0319.Text = "A0319";
            // 
            // A0319
            // 
            this.A0319.Location = new Point(72, 172);
            this.A0319.Name = "A0319";
            this.A0319.Size = new Size(150, 21);
            this.A0319.TabIndex = 59;
            // 
            // A0314
            // 
            this.A0314.AutoSize = true;
            this.A0314.Location = new Point(302, 174);
            this.A0314.Name = "A0314";
            this.A0314.TabIndex = 60;
            this.A0314.Text = "A0314";
            this.A0314.UseVisualStyleBackColor = true;
            // 
            // rB1
            // 
            this.rB1.Checked = true;
            this.rB1.Location = new Point(10, 18);
            this.rB1.Name = "rB1";
            this.rB1.Size = new Size(80, 20);
            this.rB1.TabIndex = 61;
            this.rB1.Text = "老顶父";
            this.rB1.UseVisualStyleBackColor = true;
            this.rB1.CheckedChanged += new EventHandler(this.rB1_CheckedChanged);
            // 
            // rB2
            // 
            this.rB2.Location = new Point(95, 18);
            this.rB2.Name = "rB2";
            this.rB2.Size = new Size(80, 20);
            this.rB2.TabIndex = 62;
            this.rB2.Text = "老兄弟";
            this.rB2.UseVisualStyleBackColor = true;
            this.rB2.CheckedChanged += new EventHandler(this.rB2_CheckedChanged);
            // 
            // rB3
            // 
            this.rB3.Location = new Point(180, 18);
            this.rB3.Name = "rB3";
            this.rB3.Size = new Size(80, 20);
            this.rB3.TabIndex = 63;
            this.rB3.Text = "新顶父";
            this.rB3.UseVisualStyleBackColor = true;
            this.rB3.CheckedChanged += new EventHandler(this.rB3_CheckedChanged);
            // 
            // rB4
            // 
            this.rB4.Checked = true;
            this.rB4.Location = new Point(10, 18);
            this.rB4.Name = "rB4";
            this.rB4.Size = new Size(60, 20);
            this.rB4.TabIndex = 64;
            this.rB4.Text = "名";
            this.rB4.UseVisualStyleBackColor = true;
            // 
            // rB5
            // 
            this.rB5.Location = new Point(80, 18);
            this.rB5.Name = "rB5";
            this.rB5.Size = new Size(60, 20);
            this.rB5.TabIndex = 65;
            this.rB5.Text = "字";
            this.rB5.UseVisualStyleBackColor = true;
            // 
            // rB6
            // 
            this.rB6.Checked = true;
            this.rB6.Location = new Point(72, 334);
            this.rB6.Name = "rB6";
            this.rB6.Size = new Size(60, 20);
            this.rB6.TabIndex = 66;
            this.rB6.Text = "名";
            this.rB6.UseVisualStyleBackColor = true;
            // 
            // rB7
            // 
            this.rB7.Location = new Point(142, 334);
            this.rB7.Name = "rB7";
            this.rB7.Size = new Size(60, 20);
            this.rB7.TabIndex = 67;
            this.rB7.Text = "字";
            this.rB7.UseVisualStyleBackColor = true;
            // 
            // rB8
            // 
            this.rB8.Location = new Point(302, 201);
            this.rB8.Name = "rB8";
            this.rB8.Size = new Size(60, 20);
            this.rB8.TabIndex = 68;
            this.rB8.Text = "名";
            this.rB8.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new Point(169, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 130;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(348, 11);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 132;
            this.button4.Text = "删\u3000除";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(528, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 131;
            this.button2.Text = "退\u3000出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(900, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(300, 16);
            // 
            // MemberEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 520);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MemberEdit";
            this.Text = "成员管理";
            this.Load += new EventHandler(this.MemberEdit_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
