partial class frmBrowser
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TreeView tvPropisi;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.WebBrowser webBrowser1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Button btnNatrag;
    private System.Windows.Forms.Button btnNaprijed;
    private System.Windows.Forms.Button btnPrethodni;
    private System.Windows.Forms.Button btnSljedeci;
    private System.Windows.Forms.Button btnEkran;
    private System.Windows.Forms.Button btnTrazi;
    private System.Windows.Forms.Button btnIspis;
    private System.Windows.Forms.ImageList imageListTreeView;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtRijec;
    private System.Windows.Forms.TextBox txtReference;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.DataGridView gvRijeci;
    private System.Windows.Forms.StatusStrip ssStatus;
    private System.Windows.Forms.Button btnUpdateNew;
    private System.Windows.Forms.ContextMenuStrip cmContent;
    private System.Windows.Forms.ToolStripMenuItem tsAdd;
    private System.Windows.Forms.ToolStripMenuItem tsEdit;
    private System.Windows.Forms.ToolStripMenuItem tsDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsGore;
    private System.Windows.Forms.ToolStripMenuItem tsDolje;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Riječ;
    private System.Windows.Forms.DataGridViewTextBoxColumn MbrRijec;
    private System.Windows.Forms.DataGridViewTextBoxColumn Drvo_SubRoot;
    private System.Windows.Forms.CheckBox cbFilter;
    private System.Windows.Forms.Button btnPostavke;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrowser));
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tvPropisi = new System.Windows.Forms.TreeView();
        this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.panel2 = new System.Windows.Forms.Panel();
        this.cbFilter = new System.Windows.Forms.CheckBox();
        this.label3 = new System.Windows.Forms.Label();
        this.gvRijeci = new System.Windows.Forms.DataGridView();
        this.Riječ = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MbrRijec = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Drvo_SubRoot = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.txtRijec = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.txtReference = new System.Windows.Forms.TextBox();
        this.cmContent = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsAdd = new System.Windows.Forms.ToolStripMenuItem();
        this.tsEdit = new System.Windows.Forms.ToolStripMenuItem();
        this.tsDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsGore = new System.Windows.Forms.ToolStripMenuItem();
        this.tsDolje = new System.Windows.Forms.ToolStripMenuItem();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.panel1 = new System.Windows.Forms.Panel();
        this.webBrowser1 = new System.Windows.Forms.WebBrowser();
        this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.btnNatrag = new System.Windows.Forms.Button();
        this.btnNaprijed = new System.Windows.Forms.Button();
        this.btnPrethodni = new System.Windows.Forms.Button();
        this.btnSljedeci = new System.Windows.Forms.Button();
        this.btnEkran = new System.Windows.Forms.Button();
        this.btnTrazi = new System.Windows.Forms.Button();
        this.btnIspis = new System.Windows.Forms.Button();
        this.btnUpdateNew = new System.Windows.Forms.Button();
        this.btnPostavke = new System.Windows.Forms.Button();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.ssStatus = new System.Windows.Forms.StatusStrip();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gvRijeci)).BeginInit();
        this.cmContent.SuspendLayout();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(300, 653);
        this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
        this.tabControl1.TabIndex = 3;
        this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.tvPropisi);
        this.tabPage1.Location = new System.Drawing.Point(4, 24);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(292, 625);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Sadržaj";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // tvPropisi
        // 
        this.tvPropisi.AllowDrop = true;
        this.tvPropisi.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tvPropisi.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tvPropisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.tvPropisi.HideSelection = false;
        this.tvPropisi.ImageKey = "Adobe LiveCycle 8 Folder.ico";
        this.tvPropisi.ImageList = this.imageListTreeView;
        this.tvPropisi.Indent = 19;
        this.tvPropisi.ItemHeight = 20;
        this.tvPropisi.Location = new System.Drawing.Point(3, 3);
        this.tvPropisi.Name = "tvPropisi";
        this.tvPropisi.SelectedImageIndex = 5;
        this.tvPropisi.ShowRootLines = false;
        this.tvPropisi.Size = new System.Drawing.Size(286, 619);
        this.tvPropisi.TabIndex = 1;
        this.tvPropisi.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPropisi_ItemDrag);
        this.tvPropisi.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPropisi_AfterSelect);
        this.tvPropisi.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPropisi_DragDrop);
        this.tvPropisi.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPropisi_DragEnter);
        this.tvPropisi.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPropisi_DragOver);
        this.tvPropisi.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvPropisi_KeyUp);
        this.tvPropisi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvPropisi_MouseUp);
        // 
        // imageListTreeView
        // 
        this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
        this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListTreeView.Images.SetKeyName(0, "DOCUMENT.ICO");
        this.imageListTreeView.Images.SetKeyName(1, "folder2.ico");
        this.imageListTreeView.Images.SetKeyName(2, "Openfolder.ico");
        this.imageListTreeView.Images.SetKeyName(3, "note_edit.ico");
        this.imageListTreeView.Images.SetKeyName(4, "Folder1.ico");
        this.imageListTreeView.Images.SetKeyName(5, "ico_right.ico");
        this.imageListTreeView.Images.SetKeyName(6, "Adobe LiveCycle 8 Folder.ico");
        this.imageListTreeView.Images.SetKeyName(7, "Addres_Book_Red.ico");
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.splitContainer2);
        this.tabPage2.Location = new System.Drawing.Point(4, 24);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(292, 625);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "Ključne riječi i reference";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // splitContainer2
        // 
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.splitContainer2.Location = new System.Drawing.Point(3, 3);
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer2.Panel1
        // 
        this.splitContainer2.Panel1.Controls.Add(this.panel2);
        // 
        // splitContainer2.Panel2
        // 
        this.splitContainer2.Panel2.Controls.Add(this.label2);
        this.splitContainer2.Panel2.Controls.Add(this.txtReference);
        this.splitContainer2.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.splitContainer2.Panel2.Margin = new System.Windows.Forms.Padding(3);
        this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(5);
        this.splitContainer2.Size = new System.Drawing.Size(286, 619);
        this.splitContainer2.SplitterDistance = 515;
        this.splitContainer2.TabIndex = 0;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.cbFilter);
        this.panel2.Controls.Add(this.label3);
        this.panel2.Controls.Add(this.gvRijeci);
        this.panel2.Controls.Add(this.txtRijec);
        this.panel2.Controls.Add(this.label1);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Margin = new System.Windows.Forms.Padding(0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(286, 515);
        this.panel2.TabIndex = 3;
        // 
        // cbFilter
        // 
        this.cbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cbFilter.AutoSize = true;
        this.cbFilter.Location = new System.Drawing.Point(214, 4);
        this.cbFilter.Name = "cbFilter";
        this.cbFilter.Size = new System.Drawing.Size(63, 19);
        this.cbFilter.TabIndex = 5;
        this.cbFilter.Text = "Filtriraj";
        this.cbFilter.UseVisualStyleBackColor = true;
        this.cbFilter.CheckedChanged += new System.EventHandler(this.cbFilter_CheckedChanged);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label3.ForeColor = System.Drawing.Color.Blue;
        this.label3.Location = new System.Drawing.Point(8, 62);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(91, 15);
        this.label3.TabIndex = 4;
        this.label3.Text = "Ključne riječi";
        // 
        // gvRijeci
        // 
        this.gvRijeci.AllowUserToAddRows = false;
        this.gvRijeci.AllowUserToDeleteRows = false;
        this.gvRijeci.AllowUserToResizeRows = false;
        this.gvRijeci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gvRijeci.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.gvRijeci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gvRijeci.ColumnHeadersVisible = false;
        this.gvRijeci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.MbrRijec,
        this.Riječ,
        this.Drvo_SubRoot});
        this.gvRijeci.Location = new System.Drawing.Point(6, 80);
        this.gvRijeci.Name = "gvRijeci";
        this.gvRijeci.ReadOnly = true;
        this.gvRijeci.RowHeadersVisible = false;
        this.gvRijeci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gvRijeci.Size = new System.Drawing.Size(280, 432);
        this.gvRijeci.TabIndex = 3;
        this.gvRijeci.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvRijeci_CellDoubleClick);
        // 
        // Riječ
        // 
        this.Riječ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.Riječ.DataPropertyName = "Rijec";
        this.Riječ.HeaderText = "Riječ";
        this.Riječ.Name = "Riječ";
        this.Riječ.ReadOnly = true;
        // 
        // MbrRijec
        // 
        this.MbrRijec.DataPropertyName = "Mbr_Rijec";
        this.MbrRijec.HeaderText = "Column1";
        this.MbrRijec.Name = "MbrRijec";
        this.MbrRijec.ReadOnly = true;
        this.MbrRijec.Visible = false;
        // 
        // Drvo_SubRoot
        // 
        this.Drvo_SubRoot.DataPropertyName = "Drvo_SubRoot";
        this.Drvo_SubRoot.HeaderText = "Column1";
        this.Drvo_SubRoot.Name = "Drvo_SubRoot";
        this.Drvo_SubRoot.ReadOnly = true;
        this.Drvo_SubRoot.Visible = false;
        // 
        // txtRijec
        // 
        this.txtRijec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtRijec.Location = new System.Drawing.Point(6, 25);
        this.txtRijec.Name = "txtRijec";
        this.txtRijec.Size = new System.Drawing.Size(277, 21);
        this.txtRijec.TabIndex = 2;
        this.txtRijec.TextChanged += new System.EventHandler(this.txtRijec_TextChanged);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(3, 6);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(102, 15);
        this.label1.TabIndex = 1;
        this.label1.Text = "Traži ključnu riječ";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label2.ForeColor = System.Drawing.Color.Blue;
        this.label2.Location = new System.Drawing.Point(8, 5);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(73, 15);
        this.label2.TabIndex = 2;
        this.label2.Text = "Reference";
        // 
        // txtReference
        // 
        this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtReference.BackColor = System.Drawing.Color.White;
        this.txtReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtReference.Location = new System.Drawing.Point(5, 23);
        this.txtReference.Multiline = true;
        this.txtReference.Name = "txtReference";
        this.txtReference.ReadOnly = true;
        this.txtReference.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtReference.Size = new System.Drawing.Size(281, 72);
        this.txtReference.TabIndex = 0;
        // 
        // cmContent
        // 
        this.cmContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsAdd,
        this.tsEdit,
        this.tsDelete,
        this.toolStripSeparator1,
        this.tsGore,
        this.tsDolje});
        this.cmContent.Name = "cmContent";
        this.cmContent.Size = new System.Drawing.Size(136, 120);
        this.cmContent.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmContent_ItemClicked);
        // 
        // tsAdd
        // 
        this.tsAdd.Name = "tsAdd";
        this.tsAdd.Size = new System.Drawing.Size(135, 22);
        this.tsAdd.Tag = "1";
        this.tsAdd.Text = "Dodaj - F3";
        // 
        // tsEdit
        // 
        this.tsEdit.Name = "tsEdit";
        this.tsEdit.Size = new System.Drawing.Size(135, 22);
        this.tsEdit.Tag = "2";
        this.tsEdit.Text = "Izmjeni - F4";
        // 
        // tsDelete
        // 
        this.tsDelete.Name = "tsDelete";
        this.tsDelete.Size = new System.Drawing.Size(135, 22);
        this.tsDelete.Tag = "3";
        this.tsDelete.Text = "Obriši - F8";
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
        // 
        // tsGore
        // 
        this.tsGore.Name = "tsGore";
        this.tsGore.Size = new System.Drawing.Size(135, 22);
        this.tsGore.Tag = "4";
        this.tsGore.Text = "Gore";
        // 
        // tsDolje
        // 
        this.tsDolje.Name = "tsDolje";
        this.tsDolje.Size = new System.Drawing.Size(135, 22);
        this.tsDolje.Tag = "5";
        this.tsDolje.Text = "Dolje";
        // 
        // splitContainer1
        // 
        this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.splitContainer1.Location = new System.Drawing.Point(12, 12);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.panel1);
        this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 22, 3, 1);
        this.splitContainer1.Size = new System.Drawing.Size(905, 653);
        this.splitContainer1.SplitterDistance = 300;
        this.splitContainer1.TabIndex = 4;
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.webBrowser1);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 22);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(598, 630);
        this.panel1.TabIndex = 3;
        // 
        // webBrowser1
        // 
        this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowser1.Location = new System.Drawing.Point(0, 0);
        this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser1.Name = "webBrowser1";
        this.webBrowser1.Size = new System.Drawing.Size(596, 628);
        this.webBrowser1.TabIndex = 2;
        this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
        // 
        // printPreviewDialog1
        // 
        this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
        this.printPreviewDialog1.Enabled = true;
        this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
        this.printPreviewDialog1.Name = "printPreviewDialog1";
        this.printPreviewDialog1.Visible = false;
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
        this.flowLayoutPanel1.Controls.Add(this.btnNatrag);
        this.flowLayoutPanel1.Controls.Add(this.btnNaprijed);
        this.flowLayoutPanel1.Controls.Add(this.btnPrethodni);
        this.flowLayoutPanel1.Controls.Add(this.btnSljedeci);
        this.flowLayoutPanel1.Controls.Add(this.btnEkran);
        this.flowLayoutPanel1.Controls.Add(this.btnTrazi);
        this.flowLayoutPanel1.Controls.Add(this.btnIspis);
        this.flowLayoutPanel1.Controls.Add(this.btnUpdateNew);
        this.flowLayoutPanel1.Controls.Add(this.btnPostavke);
        this.flowLayoutPanel1.Location = new System.Drawing.Point(916, 13);
        this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
        this.flowLayoutPanel1.Size = new System.Drawing.Size(80, 652);
        this.flowLayoutPanel1.TabIndex = 5;
        // 
        // btnNatrag
        // 
        this.btnNatrag.Image = ((System.Drawing.Image)(resources.GetObject("btnNatrag.Image")));
        this.btnNatrag.Location = new System.Drawing.Point(3, 23);
        this.btnNatrag.Name = "btnNatrag";
        this.btnNatrag.Size = new System.Drawing.Size(75, 61);
        this.btnNatrag.TabIndex = 0;
        this.btnNatrag.Text = "Natrag";
        this.btnNatrag.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnNatrag.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnNatrag.UseVisualStyleBackColor = true;
        this.btnNatrag.Click += new System.EventHandler(this.btnNatrag_Click);
        // 
        // btnNaprijed
        // 
        this.btnNaprijed.Image = ((System.Drawing.Image)(resources.GetObject("btnNaprijed.Image")));
        this.btnNaprijed.Location = new System.Drawing.Point(3, 90);
        this.btnNaprijed.Name = "btnNaprijed";
        this.btnNaprijed.Size = new System.Drawing.Size(75, 61);
        this.btnNaprijed.TabIndex = 1;
        this.btnNaprijed.Text = "Naprijed";
        this.btnNaprijed.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnNaprijed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnNaprijed.UseVisualStyleBackColor = true;
        this.btnNaprijed.Click += new System.EventHandler(this.btnNaprijed_Click);
        // 
        // btnPrethodni
        // 
        this.btnPrethodni.Image = ((System.Drawing.Image)(resources.GetObject("btnPrethodni.Image")));
        this.btnPrethodni.Location = new System.Drawing.Point(3, 157);
        this.btnPrethodni.Name = "btnPrethodni";
        this.btnPrethodni.Size = new System.Drawing.Size(75, 61);
        this.btnPrethodni.TabIndex = 2;
        this.btnPrethodni.Text = "Prethodni";
        this.btnPrethodni.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnPrethodni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnPrethodni.UseVisualStyleBackColor = true;
        this.btnPrethodni.Click += new System.EventHandler(this.btnPrethodni_Click);
        // 
        // btnSljedeci
        // 
        this.btnSljedeci.Image = ((System.Drawing.Image)(resources.GetObject("btnSljedeci.Image")));
        this.btnSljedeci.Location = new System.Drawing.Point(3, 224);
        this.btnSljedeci.Name = "btnSljedeci";
        this.btnSljedeci.Size = new System.Drawing.Size(75, 61);
        this.btnSljedeci.TabIndex = 3;
        this.btnSljedeci.Text = "Sljedeći";
        this.btnSljedeci.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnSljedeci.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnSljedeci.UseVisualStyleBackColor = true;
        this.btnSljedeci.Click += new System.EventHandler(this.btnSljedeci_Click);
        // 
        // btnEkran
        // 
        this.btnEkran.Image = ((System.Drawing.Image)(resources.GetObject("btnEkran.Image")));
        this.btnEkran.Location = new System.Drawing.Point(3, 291);
        this.btnEkran.Name = "btnEkran";
        this.btnEkran.Size = new System.Drawing.Size(75, 61);
        this.btnEkran.TabIndex = 4;
        this.btnEkran.Text = "Ekran";
        this.btnEkran.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnEkran.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnEkran.UseVisualStyleBackColor = true;
        this.btnEkran.Click += new System.EventHandler(this.btnEkran_Click);
        // 
        // btnTrazi
        // 
        this.btnTrazi.Image = ((System.Drawing.Image)(resources.GetObject("btnTrazi.Image")));
        this.btnTrazi.Location = new System.Drawing.Point(3, 358);
        this.btnTrazi.Name = "btnTrazi";
        this.btnTrazi.Size = new System.Drawing.Size(75, 61);
        this.btnTrazi.TabIndex = 5;
        this.btnTrazi.Text = "Traži";
        this.btnTrazi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnTrazi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnTrazi.UseVisualStyleBackColor = true;
        this.btnTrazi.Click += new System.EventHandler(this.btnTrazi_Click);
        // 
        // btnIspis
        // 
        this.btnIspis.Image = ((System.Drawing.Image)(resources.GetObject("btnIspis.Image")));
        this.btnIspis.Location = new System.Drawing.Point(3, 425);
        this.btnIspis.Name = "btnIspis";
        this.btnIspis.Size = new System.Drawing.Size(75, 61);
        this.btnIspis.TabIndex = 6;
        this.btnIspis.Text = "Ispis";
        this.btnIspis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnIspis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnIspis.UseVisualStyleBackColor = true;
        this.btnIspis.Click += new System.EventHandler(this.btnIspis_Click);
        // 
        // btnUpdateNew
        // 
        this.btnUpdateNew.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateNew.Image")));
        this.btnUpdateNew.Location = new System.Drawing.Point(3, 492);
        this.btnUpdateNew.Name = "btnUpdateNew";
        this.btnUpdateNew.Size = new System.Drawing.Size(75, 61);
        this.btnUpdateNew.TabIndex = 7;
        this.btnUpdateNew.Text = "Nova verzija";
        this.btnUpdateNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnUpdateNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnUpdateNew.UseVisualStyleBackColor = true;
        this.btnUpdateNew.Visible = false;
        this.btnUpdateNew.Click += new System.EventHandler(this.btnUpdateNew_Click);
        // 
        // btnPostavke
        // 
        this.btnPostavke.Image = global::Belrirex_Propisi.Properties.Resources.settings;
        this.btnPostavke.Location = new System.Drawing.Point(3, 559);
        this.btnPostavke.Name = "btnPostavke";
        this.btnPostavke.Size = new System.Drawing.Size(75, 61);
        this.btnPostavke.TabIndex = 8;
        this.btnPostavke.Text = "Postavke";
        this.btnPostavke.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.btnPostavke.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnPostavke.UseVisualStyleBackColor = true;
        this.btnPostavke.Click += new System.EventHandler(this.btnPostavke_Click);
        // 
        // ssStatus
        // 
        this.ssStatus.Location = new System.Drawing.Point(0, 668);
        this.ssStatus.Name = "ssStatus";
        this.ssStatus.Size = new System.Drawing.Size(996, 22);
        this.ssStatus.TabIndex = 6;
        this.ssStatus.Text = "statusStrip1";
        // 
        // frmBrowser
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(996, 690);
        this.Controls.Add(this.ssStatus);
        this.Controls.Add(this.flowLayoutPanel1);
        this.Controls.Add(this.splitContainer1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "frmBrowser";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "BELRIREX Propisi";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.frmBrowser_Load);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        this.splitContainer2.Panel2.PerformLayout();
        this.splitContainer2.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gvRijeci)).EndInit();
        this.cmContent.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
