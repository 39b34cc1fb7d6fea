/*
 * Main browser window. It builds a tree of entries from the cDrvo table into tvPropisi, shows the
 * selected entry's HTML file in webBrowser1 with its reference text, and lists the keywords (from
 * cRijec) of the subtree the entry belongs to. Selecting a node runs AfterSelect, then Data_Load,
 * then Load_Html and Data_LoadRijecSearch. Double-clicking a keyword jumps to a linked entry
 * through FindInTreeView. Editing commands write to the database first, then patch the TreeView by
 * hand and reload dtTree, which the lookups read. An update check runs on a worker thread and
 * changes the status strip through Invoke.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Belrirex_Propisi;
using Belrirex_Propisi.PropisiService;
using cls;
using db;
using Ionic.Zip;
using System.Web.Services;
using System.Threading;
using Belrirex_Propisi.Properties;


public partial class frmBrowser : Form
{
    /// <summary>
    /// Every row of cDrvo.Select: Mbr_Drvo, Mbr_DrvoParent, Naslov, Filename, Reference. It builds
    /// the tree and is searched by Data_Load and webBrowser1_DocumentCompleted, so it is reloaded
    /// after every add or edit.
    /// </summary>
    private DataTable dtTree;
    /// <summary>
    /// Keywords with their Drvo_SubRoot. This is the table the keyword grid filters, and Propis_Add
    /// hands it to its dialog as the full keyword list.
    /// </summary>
    private DataTable dtRijec;
    private DataTable dtRijecSub;
    /// <summary>
    /// Distinct keyword list that Propis_Edit offers in its dialog.
    /// </summary>
    private DataTable dtRijecDistinct;

    /// <summary>
    /// File name of the loaded entry, relative to the Data folder, or empty when the entry has no
    /// document. Propis_Edit prefills its dialog from it.
    /// </summary>
    private string HtmlFilename = "";

    /// <summary>
    /// Splitter location and distance saved by btnEkran_Click while the left pane is hidden, and
    /// restored on the next click.
    /// </summary>
    Point oPoint;
    int oDistance;

    /// <summary>
    /// Set to false by gvRijeci_CellDoubleClick while it selects a node in code. AfterSelect then
    /// skips its reload, and the handler calls Data_Load itself without refreshing the keyword
    /// grid.
    /// </summary>
    bool RefreshRijeciGlobal = true;



    /// <summary>
    /// Unhandled exceptions on the UI thread's message loop go to frmError instead of the default
    /// Windows Forms dialog.
    /// </summary>
    public frmBrowser()
    {
        InitializeComponent();

        Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

    }

    void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
        frmError f = new frmError(e.Exception);
        
        f.ShowDialog();
    }
    
    /// <summary>
    /// Settings_Load comes first because it may show registration and it sets the connection string
    /// that the later loads use. Data_CheckForUpdate only starts an asynchronous call, so it does
    /// not delay loading. Turning TopMost on and off raises the window once without leaving it
    /// above other windows.
    /// </summary>
    private void frmBrowser_Load(object sender, EventArgs e)
    {
        Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;

        Settings_Load();

        Data_CheckForUpdate();

        Data_LoadTree();

        Data_LoadRijec();

        ClearTemp();

        // Work around:
        this.TopMost = true;
        this.TopMost = false;        
    }

    /// <summary>
    /// Set by the back and forward buttons so the next DocumentCompleted reselects the tree node
    /// for the page shown. It is cleared after each completed document.
    /// </summary>
    bool IsBack = false;

    /// <summary>
    /// An unregistered install must register, and Cancel exits the application. Admin rights ("1")
    /// are checked only in the already-registered branch. They show the update-build button and
    /// attach the edit context menu, which tvPropisi_KeyUp also uses as its admin test.
    /// </summary>
    private void Settings_Load() 
    {
        if (!cRegistration.IsRegisterd())
        {           
            frmRegistration f = new frmRegistration(frmRegistration.eRegistrationType.New);

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                Application.Exit();
        }
        else
        {
            if (cRegistration.Admin == "1")
            {
                btnUpdateNew.Visible = true;

                tvPropisi.ContextMenuStrip = cmContent;
            }
        }

        // The database is read from the Data folder under the application path.
        cOleDbDatabase.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                          + cVar.AppPath + @"\Data\BelrirexLaw;Persist Security Info=True;Jet OLEDB:Database Password=""<database-password>""";

    }

    #region Update
    
    /// <summary>
    /// Skipped when ShowUpdate is "0". UpdateCheck is called through a delegate's BeginInvoke, so
    /// the service call runs on a thread-pool thread and the form keeps loading.
    /// </summary>
    private void Data_CheckForUpdate()
    {
        if (cVar.ShowUpdate != "0")
        {
            Propisi Service = new Propisi();
            cRequest.SetProxy(Service);

            UpdateCheckDelegate oUpdateCheck = Service.UpdateCheck;

            AsyncCallback UpdateCheckCallback = new AsyncCallback(Data_CheckForUpdate_Finished);

            // The reply is taken in the callback through EndInvoke.
            oUpdateCheck.BeginInvoke(cVar.ActivationKey, UpdateCheckCallback, null);
        }
    }

    /// <summary>
    /// Matches the signature of Service.UpdateCheck so it can be run with BeginInvoke and
    /// EndInvoke.
    /// </summary>
    public delegate String UpdateCheckDelegate(String ActivationCode);

    /// <summary>
    /// Runs on a worker thread. Every exception is swallowed, whether a failed service call
    /// surfacing from EndInvoke, a decrypt failure or a reply with too few fields, so the status
    /// strip is left untouched.
    /// </summary>
    private void Data_CheckForUpdate_Finished(IAsyncResult Result)
    {
        try
        {

            // The AsyncResult returns the delegate instance that started the call, and only that
            // instance can call EndInvoke to collect the reply.
            System.Runtime.Remoting.Messaging.AsyncResult oAsyncResult =
                              (System.Runtime.Remoting.Messaging.AsyncResult)Result;

            UpdateCheckDelegate oUpdateCheck =
                        (UpdateCheckDelegate)oAsyncResult.AsyncDelegate;

            string Version = cEncrypt.Decrypt64(oUpdateCheck.EndInvoke(Result));

            // The decrypted reply holds fields separated by Delimiter3, the first being the
            // version number. For example, a first field of 12 against a VersionContent of 11
            // shows the update notice.
            int VersionNew = Convert.ToInt32(Version.Split(cVar.Delimiter3, StringSplitOptions.None)[0]);

            string FolderName = Version.Split(cVar.Delimiter3, StringSplitOptions.None)[1];

            string VersionName = Version.Split(cVar.Delimiter3, StringSplitOptions.None)[2];


            if (VersionNew > cVar.VersionContent)
            {
                // The status strip belongs to the UI thread, so it is changed through Invoke. The
                // items end up as label at index 0, separator at 1 and update button at 2.
                ssStatus.Invoke(new MethodInvoker(delegate
                {
                    ssStatus.Items.Add(new ToolStripLabel("Obavijest: Dostupno ažuriranje aplikacije"));
                    ssStatus.Items[0].ForeColor = Color.Red;
                    ssStatus.Items.Add(new ToolStripSeparator());
                    ssStatus.Items.Add(new ToolStripButton("Ažuriraj", null, btnUpdate_Click));
                    ssStatus.Items[2].ForeColor = Color.Green;

                }));

                // Toggles the label colour 15 times, 700 ms apart, for about 10.5 seconds. It
                // starts red and ends black after the odd number of toggles. Sleep blocks only the
                // worker thread.
                for (int t = 0; t < 15; t++)
                {
                    ssStatus.Invoke(new MethodInvoker(delegate
                    {
                        if (ssStatus.Items[0].ForeColor == Color.Red)
                            ssStatus.Items[0].ForeColor = Color.Black;
                        else
                            ssStatus.Items[0].ForeColor = Color.Red;

                    }));

                    Thread.Sleep(700);
                }
            }
            else
            {

                // When there is no newer version, only the update button is added. With an empty
                // strip it lands at index 0, which is the item coloured green.
                ssStatus.Invoke(new MethodInvoker(delegate
                {

                    ssStatus.Items.Add(new ToolStripButton("Ažuriraj", null, btnUpdate_Click));
                    ssStatus.Items[0].ForeColor = Color.Green;

                }));
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Handler of the status-strip update button created in both branches of the update callback.
    /// </summary>
    private void btnUpdate_Click(object sender, EventArgs e)
    { 
        frmUpdate f = new frmUpdate();

        f.ShowDialog();     
    }

    #endregion
    
    #region Rijeci
    
    /// <summary>
    /// All three keyword tables come from one cRijec, which is disposed afterwards. The grid is
    /// then redrawn with an empty search, so it shows every keyword of the current subtree.
    /// </summary>
    private void Data_LoadRijec()
    {
        using (cRijec oRijec = new cRijec())
        {
            dtRijec = oRijec.Select_SubRoot();
            dtRijecSub = oRijec.Select();
            dtRijecDistinct = oRijec.Select_DistinctRijec();
        }

        Data_LoadRijecSearch("");


    }

    /// <summary>
    /// Escapes text for a LIKE pattern in a DataColumn expression. Wildcards and brackets are
    /// wrapped in brackets so they match literally, and single quotes are doubled for the string
    /// literal. For example, 50% becomes 50[%] and d'o becomes d''o.
    /// </summary>
    private static string EscapeLikeValue(string Value)
    {
        StringBuilder sb = new StringBuilder();

        foreach (char c in Value)
        {
            if (c == '*' || c == '%' || c == '[' || c == ']')
                sb.Append('[').Append(c).Append(']');
            else if (c == '\'')
                sb.Append("''");
            else
                sb.Append(c);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Three modes. An empty search shows every keyword of the subtree. With Filtriraj checked,
    /// only keywords containing the text are shown. Otherwise all keywords are shown sorted and the
    /// grid jumps to the first one starting with the text. With no selected node nothing changes.
    /// </summary>
    private void Data_LoadRijecSearch(String Rijec)
    {
        if (tvPropisi.SelectedNode == null) return;


        // Dohvati SubRoot iz Treeviewa (koristi se tako da se prikazu sve relevantne rijeci)

        String Drvo_SubRoot = GetDrvo_SubRoot(tvPropisi.SelectedNode).ToString();

        // A root node gives a subtree of -1, so only keyword rows stored with -1 match.
        if (Rijec.Trim() == String.Empty)
        {
            DataView view = new DataView(dtRijec);
            view.RowFilter = "Drvo_SubRoot = " + Drvo_SubRoot;
            gvRijeci.DataSource = view;
        }
        else
        {
            if (cbFilter.Checked)
            {
                DataView view = new DataView(dtRijec);
                // The % on both sides makes this a contains match.
                view.RowFilter = "Rijec  like '%" + EscapeLikeValue(Rijec) + "%' and Drvo_SubRoot = " + Drvo_SubRoot;
                gvRijeci.DataSource = view;
            }
            else
            {
                DataView view = new DataView(dtRijec);

                view.Sort = "Rijec";
                view.RowFilter = "Drvo_SubRoot = " + Drvo_SubRoot;

                // Matches are read from dtRijec, not from the sorted view. The loop below finds
                // the grid row whose visible word equals the first match.
                DataRow[] Row = dtRijec.Select("Rijec  like '" + EscapeLikeValue(Rijec) + "%' and Drvo_SubRoot = " + Drvo_SubRoot);

                if (Row.Length > 0)
                {
                    gvRijeci.DataSource = view;

                    // Cells[1] is the Riječ column, because the grid's columns were added as
                    // MbrRijec, Riječ, Drvo_SubRoot. The loop does not break, so when a word
                    // appears in more than one row the last one becomes current.
                    for (int t = 0; t < gvRijeci.Rows.Count; t++)
                    {
                        if (gvRijeci.Rows[t].Cells[1].Value.ToString() == Row[0]["Rijec"].ToString())
                        {
                            try
                            {
                                // Puts the match about four rows below the top. For a match in
                                // rows 0 to 3 the negative index throws, and the scroll position
                                // is left as it was.
                                gvRijeci.FirstDisplayedScrollingRowIndex = t - 4;
                            }
                            catch (Exception) { }

                            gvRijeci.CurrentCell = gvRijeci.Rows[t].Cells[1];
                        }
                    }
                }
                else
                {
                    gvRijeci.DataSource = view;
                }
            }

        }
    }
    #endregion

    #region DataLoad

    /// <summary>
    /// Reloads only the table. The TreeView is not rebuilt, so callers patch its nodes themselves.
    /// </summary>
    private void Data_LoadDtTree()
    {

        using (cDrvo oDrvo = new cDrvo())
        { 
            dtTree = oDrvo.Select();
        }
    }

    /// <summary>
    /// Roots are rows with a null parent. The tree is built recursively, then the first root is
    /// expanded.
    /// </summary>
    private void Data_LoadTree()
    {


        Data_LoadDtTree();


        Data_LoadTreeRek(dtTree.Select("Mbr_DrvoParent is Null"), null);

        tvPropisi.Nodes[0].Expand();

    }

    /// <summary>
    /// Each node's Tag is its Mbr_Drvo as a string. Children are found with one dtTree.Select per
    /// row. Leaves get image 7; nodes with children keep the tree's default image.
    /// </summary>
    private void Data_LoadTreeRek(DataRow[] oRows, TreeNode Node)
    {
        TreeNode NewNode;
        DataRow[] Rows;

        foreach (DataRow Row in oRows)
        {
            NewNode = new TreeNode((String)Row["Naslov"]);
            NewNode.Tag = Row["Mbr_Drvo"].ToString();

            if (Node == null)
            {
                tvPropisi.Nodes.Add(NewNode);
            }
            else
                Node.Nodes.Add(NewNode);


            Rows = dtTree.Select("Mbr_DrvoParent  = " + Row["Mbr_Drvo"].ToString());

            if (Rows.Length > 0)
            {
                Data_LoadTreeRek(Rows, NewNode);
            }
            else
            {
                NewNode.ImageIndex = 7;
            }
        }
    }


    /// <summary>
    /// Loads the newly selected entry unless a caller has suppressed it.
    /// </summary>
    private void tvPropisi_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (RefreshRijeciGlobal)
            Data_Load(tvPropisi.SelectedNode.Tag.ToString(), true);
    }


    /// <summary>
    /// When the id is not found, the previous document, HtmlFilename and reference stay as they
    /// were. When Filename is empty, the browser keeps the old page but HtmlFilename is cleared, so
    /// an edit sees no document.
    /// </summary>
    private void Data_Load(String Mbr_Drvo, Boolean RefreshRijeci)
    {
        if (Mbr_Drvo != String.Empty)
        {

            DataRow[] Rows = dtTree.Select("Mbr_Drvo = " + Mbr_Drvo);

            if (Rows.Length > 0)
            {

                if (Rows[0]["Filename"].ToString() != String.Empty)
                {
                    HtmlFilename = (String)Rows[0]["Filename"];

                    Load_Html(HtmlFilename);

                    txtReference.Text = (String)Rows[0]["Reference"];
                }
                else
                {
                    HtmlFilename = string.Empty;

                    txtReference.Text = (String)Rows[0]["Reference"];

                }
            }
        }


        if (RefreshRijeci)
        {

            Data_LoadRijecSearch(txtRijec.Text);
        }

        // expand
        if (tvPropisi.SelectedNode.Nodes.Count > 0)
            if (!tvPropisi.SelectedNode.IsExpanded)
            {
                // Collapses the siblings before expanding the selected node, so only one branch at
                // each level is open. A root's siblings are the tree's roots.
                foreach (TreeNode Node in (tvPropisi.SelectedNode.Parent != null ? tvPropisi.SelectedNode.Parent.Nodes : tvPropisi.Nodes))
                {
                    Node.Collapse();
                }
                tvPropisi.SelectedNode.Expand();
            }
    }

    /// <summary>
    /// Navigation is asynchronous, and webBrowser1_DocumentCompleted fires when it finishes.
    /// </summary>
    private void Load_Html(String Filename)
    {
        webBrowser1.Navigate(cVar.AppPath + @"\Data\" + Filename);
    }

    #endregion

    /// <summary>
    /// Every keystroke re-runs the keyword search.
    /// </summary>
    private void txtRijec_TextChanged(object sender, EventArgs e)
    {
        Data_LoadRijecSearch(txtRijec.Text);
    }

    /// <summary>
    /// IsBack is set before navigating so the completed page can pick its tree node.
    /// </summary>
    private void btnNatrag_Click(object sender, EventArgs e)
    {
        IsBack = true;
        webBrowser1.GoBack();

    }

    private void btnNaprijed_Click(object sender, EventArgs e)
    {
        IsBack = true;
        webBrowser1.GoForward();
    }

    /// <summary>
    /// Uses the browser control's own print dialog for the current page.
    /// </summary>
    private void btnIspis_Click(object sender, EventArgs e)
    {
        webBrowser1.ShowPrintDialog();



    }

    /// <summary>
    /// Toggles a full-width document view. The first click saves the split position, collapses the
    /// left pane to 0 and hides the tabs. The next click restores both.
    /// </summary>
    private void btnEkran_Click(object sender, EventArgs e)
    {
        if (tabControl1.Visible)
        {
            oPoint = splitContainer1.Location;
            oDistance = splitContainer1.SplitterDistance;

            splitContainer1.SplitterDistance = 0;

            tabControl1.Visible = false;
        }
        else
        {
            splitContainer1.Location = oPoint;
            splitContainer1.SplitterDistance = oDistance;

            tabControl1.Visible = true;
        }
    }

    /// <summary>
    /// Focus follows the tab: index 1 focuses the keyword box, index 0 the tree.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (tabControl1.SelectedIndex == 1)
            txtRijec.Focus();

        if (tabControl1.SelectedIndex == 0)
            tvPropisi.Focus();
    }

    /// <summary>
    /// The browser must have focus before SendKeys so that Ctrl+F opens its find box and not one
    /// elsewhere.
    /// </summary>
    private void btnTrazi_Click(object sender, EventArgs e)
    {
        webBrowser1.Focus();

        SendKeys.Send("^f");
    }

    /// <summary>
    /// Moves only among siblings, never across parents. Changing SelectedNode fires AfterSelect,
    /// which loads the entry.
    /// </summary>
    private void btnPrethodni_Click(object sender, EventArgs e)
    {
        if (tvPropisi.SelectedNode != null && tvPropisi.SelectedNode.PrevNode != null)
            tvPropisi.SelectedNode = tvPropisi.SelectedNode.PrevNode;

        tvPropisi.Focus();
    }

    private void btnSljedeci_Click(object sender, EventArgs e)
    {
        if (tvPropisi.SelectedNode != null && tvPropisi.SelectedNode.NextNode != null)
            tvPropisi.SelectedNode = tvPropisi.SelectedNode.NextNode;

        tvPropisi.Focus();
    }

    /// <summary>
    /// Finds the entries linked to the double-clicked keyword and keeps those in the current
    /// subtree. More than one shows frmOdabirRijec to choose. Exactly one is taken directly. None,
    /// or a chooser result of 0 or less, does nothing.
    /// </summary>
    private void gvRijeci_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        frmOdabirRijec f = new frmOdabirRijec();

        DataTable dt;

        int Mbr_Drvo = 0;

        // Return drvo
        using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
        { 
            // Column 0 is the hidden Mbr_Rijec column, and the cast needs it to hold an Int32.
            dt = oDrvoRijec.Select((Int32)gvRijeci[0, gvRijeci.CurrentCell.RowIndex].Value);
        }

        int Drvo_SubRoot = GetDrvo_SubRoot(tvPropisi.SelectedNode);


        // Filtriraj datatable
        dt = new DataView(dt) { RowFilter = "Drvo_SubRoot = " + Drvo_SubRoot }.ToTable();



        if (dt.Rows.Count > 1)
        {
            f.oDt = dt;

            f.ShowDialog();

            Mbr_Drvo = f.Mbr_Drvo;
        }
        else if (dt.Rows.Count == 1)
        {
            Mbr_Drvo = (Int32)dt.Rows[0]["Mbr_Drvo"];
        }

        if (Mbr_Drvo > 0)
        {
            // Keeps AfterSelect from resetting the keyword grid while navigating away from it.
            RefreshRijeciGlobal = false;

            FindInTreeView(tvPropisi.Nodes, Mbr_Drvo.ToString());

            Data_Load(Mbr_Drvo.ToString(), false);

            RefreshRijeciGlobal = true;
        }
    }

    /// <summary>
    /// Depth-first search of the whole tree comparing Tag text. An int Tag from Propis_Add matches
    /// too. The search does not stop, so with repeated ids the last node visited stays selected.
    /// Each selection fires AfterSelect.
    /// </summary>
    private void FindInTreeView(TreeNodeCollection Nodes, String Mbr_Drvo)
    {
        foreach (TreeNode tn in Nodes)
        {
            if (tn.Tag.ToString() == Mbr_Drvo)
            {
                tn.TreeView.SelectedNode = tn;
            }

            FindInTreeView(tn.Nodes, Mbr_Drvo);
        }
    }

    private void btnUpdateNew_Click(object sender, EventArgs e)
    {
        frmUpdateMake f = new frmUpdateMake();

        f.ShowDialog();
    }

    #region Novi propisi
    /// <summary>
    /// Empties the Update folder at startup, creating it when missing. Only top-level files are
    /// deleted; subfolders remain.
    /// </summary>
    private void ClearTemp()
    {

        if (!System.IO.Directory.Exists(cVar.AppPath + @"\Update"))
            System.IO.Directory.CreateDirectory(cVar.AppPath + @"\Update");

        String[] Files = System.IO.Directory.GetFiles(cVar.AppPath + @"\Update");

        foreach (String Filename in Files)
        {
            System.IO.File.Delete(Filename);
        }
    }
    #endregion

    /// <summary>
    /// Climbs until the parent's Tag is "3" and returns that node's id, which is the keyword
    /// subtree id. For a path 3 &gt; 10 &gt; 25 &gt; 40, starting at 40 returns 10, and starting at
    /// 10 also returns 10. Root nodes return -1.
    /// </summary>
    private int GetDrvo_SubRoot(TreeNode oNodeRoot)
    {
        // find root

        if (oNodeRoot.Parent != null)
        {
            while (oNodeRoot.Parent.Tag.ToString() != "3") 
            {
                oNodeRoot = oNodeRoot.Parent;
            }
            return Convert.ToInt32(oNodeRoot.Tag);
        }
        else
            return -1;


        
    }

    #region Office

    /// <summary>
    /// Adds a child under the selected node. Mbr_Drvo -1 marks a new entry, and SelectByMbrDrvo(-1)
    /// supplies its keyword table.
    /// </summary>
    private void Propis_Add()
    {
        frmContentAdd f = new frmContentAdd();

        f.Action = frmContentAdd.eAction.Add;

        f.Mbr_Drvo = -1;

        f.Mbr_DrvoParent = Convert.ToInt32(tvPropisi.SelectedNode.Tag);
        f.lblTitle.Text = tvPropisi.SelectedNode.Text;

        f.txtNaziv.Text = String.Empty;
        f.txtReference.Text = String.Empty;
        f.lblDokument.Text = String.Empty;
        f.HtmlFilename = String.Empty;

        using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
        {
            f.dtRijeci = oDrvoRijec.SelectByMbrDrvo(f.Mbr_Drvo);
        }

        f.dtRijeciSve = dtRijec;
        f.gvRijeci.DataSource = f.dtRijeci;
        f.gvRijeciSve.DataSource = f.dtRijeciSve;

        // The id of the inserted row, later used as the new node's Tag.
        int Mbr_Drvo = 0;

        // The dialog is shown again whenever the insert fails with the generic OleDb error code,
        // which this code reports as an HTML document already being attached. Other OleDb errors
        // are thrown on.
        while (true)
        {
            if (f.ShowDialog() != DialogResult.OK)
                return;

            Mbr_Drvo = 0;

            using (cDrvo oDrvo = new cDrvo())
            {
                int Drvo_SubRoot = GetDrvo_SubRoot(tvPropisi.SelectedNode);
                try
                {
                    // Select_Max of the parent supplies the order value for the new row. The
                    // subtree id is computed from the selected node, which becomes the new row's
                    // parent.
                    Mbr_Drvo = oDrvo.Insert(f.txtNaziv.Text, f.txtReference.Text, f.lblDokument.Text, f.Mbr_DrvoParent, oDrvo.Select_Max(f.Mbr_DrvoParent), Drvo_SubRoot.ToString());

                    f.Mbr_Drvo = Mbr_Drvo;
                }
                catch (OleDbException exc)
                {
                    if (exc.ErrorCode == -2147467259)
                    {
                        MessageBox.Show("HTML dokument je već pridružen");
                        continue;
                    }
                    throw;
                }
            }

            break;
        }

        // GetChanges returns only changed rows, or null when none. Added rows insert the word and
        // link it. Deleted rows read Mbr_Rijec from the Original version, because a deleted row's
        // current values cannot be read. Modified rows are ignored.
        DataTable dt = f.dtRijeci.GetChanges();

        if (dt != null)
        {
            foreach (DataRow Row in dt.Rows)
            {
                using (cRijec oRijec = new cRijec())
                {
                    using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
                    {

                        if (Row.RowState == DataRowState.Added)
                        {

                            int Mbr_Rijec = oRijec.Insert((String)Row["Rijec"]);

                            oDrvoRijec.Insert(Mbr_Rijec, f.Mbr_Drvo);

                        }
                        else if (Row.RowState == DataRowState.Deleted)
                        {
                            oDrvoRijec.Delete((Int32)Row["Mbr_Rijec", DataRowVersion.Original], f.Mbr_Drvo);
                        }
                    }
                }
            }
        }


        // The node is appended last under its parent with an int Tag. Image 6 marks an entry
        // without a document and 3 one with a document. dtTree is reloaded so Data_Load can find
        // the new id; the keyword tables are not reloaded here.
        TreeNode NewNode = new TreeNode();
        NewNode.Text = f.txtNaziv.Text;
        NewNode.Tag = Mbr_Drvo;

        if (f.lblDokument.Text == String.Empty)
            NewNode.ImageIndex = 6;
        else
            NewNode.ImageIndex = 3;

        tvPropisi.SelectedNode.Nodes.Add(NewNode);

        Data_LoadDtTree();
    }

    /// <summary>
    /// Prefills the dialog from what Data_Load last showed (txtReference and HtmlFilename), so it
    /// depends on the selected node having been loaded.
    /// </summary>
    private void Propis_Edit()
    {
        frmContentAdd f = new frmContentAdd();

        f.Action = frmContentAdd.eAction.Edit;

        f.Mbr_Drvo = Convert.ToInt32(tvPropisi.SelectedNode.Tag);

        f.lblTitle.Text = tvPropisi.SelectedNode.Parent.Text;

        f.txtNaziv.Text = tvPropisi.SelectedNode.Text;
        f.txtReference.Text = txtReference.Text;
        f.lblDokument.Text = HtmlFilename;
        f.HtmlFilename = cVar.AppPath + @"\Data\" + HtmlFilename;

        using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
        {
            f.dtRijeci = oDrvoRijec.SelectByMbrDrvo(f.Mbr_Drvo);
        }

        f.dtRijeciSve = dtRijecDistinct;
        f.gvRijeci.DataSource = f.dtRijeci;
        f.gvRijeciSve.DataSource = f.dtRijeciSve;

        // Same retry loop as Propis_Add: the generic OleDb error code reshows the dialog, and
        // other errors are thrown on.
        while (true)
        {
            if (f.ShowDialog() != DialogResult.OK)
                return;


            using (cDrvo oDrvo = new cDrvo())
            {
                int Drvo_SubRoot = GetDrvo_SubRoot(tvPropisi.SelectedNode);

                try
                {
                    oDrvo.Update(f.Mbr_Drvo, f.txtNaziv.Text, f.txtReference.Text, f.lblDokument.Text, Drvo_SubRoot.ToString());
                }
                catch (OleDbException exc)
                {
                    if (exc.ErrorCode == -2147467259)
                    {
                        MessageBox.Show("HTML dokument je već pridružen");
                        continue;
                    }
                    throw;
                }
            }

            break;
        }

        // Keyword links are applied the same way as in Propis_Add: added rows insert and link,
        // deleted rows unlink using their Original Mbr_Rijec.
        DataTable dt = f.dtRijeci.GetChanges();

        if (dt != null)
        {
            foreach (DataRow Row in dt.Rows)
            {
                using (cRijec oRijec = new cRijec())
                {
                    using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
                    {

                        if (Row.RowState == DataRowState.Added)
                        {

                            int Mbr_Rijec = oRijec.Insert((String)Row["Rijec"]);

                            oDrvoRijec.Insert(Mbr_Rijec, f.Mbr_Drvo);

                        }
                        else if (Row.RowState == DataRowState.Deleted)
                        {
                            oDrvoRijec.Delete((Int32)Row["Mbr_Rijec", DataRowVersion.Original], f.Mbr_Drvo);
                        }
                    }
                }
            }
        }

        // Updated in place, so the node's position and parent do not change.
        TreeNode NewNode = tvPropisi.SelectedNode;

        NewNode.Text = f.txtNaziv.Text;

        if (f.lblDokument.Text == String.Empty)
            NewNode.ImageIndex = 6;
        else
            NewNode.ImageIndex = 3;

        Data_LoadDtTree();

        // Reloading the keyword tables also redraws the grid.
        Data_LoadRijec(); // Refresh keywords
    }

    /// <summary>
    /// After confirmation the row is deleted by id, and the node is removed from the view together
    /// with its child nodes.
    /// </summary>
    private void Propis_Delete()
    {
        if (MessageBox.Show("Jeste li sigurni?", "Pitanje", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            using (cDrvo oDrvo = new cDrvo())
            {
                oDrvo.Delete(Convert.ToInt32(tvPropisi.SelectedNode.Tag));
            }

            tvPropisi.SelectedNode.Remove();
        }
    }

    
    
    /// <summary>
    /// Both moves ask for confirmation, then reorder the node in the view and swap order values in
    /// the database.
    /// </summary>
    private void Propis_MoveUp()
    {
        if (MessageBox.Show("Jeste li sigurni?", "Pitanje", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            Node_MoveUp();
        }
    }

    private void Propis_MoveDown()
    {
        if (MessageBox.Show("Jeste li sigurni?", "Pitanje", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            Node_MoveDown();
        }
    }

    #endregion

    /// <summary>
    /// Dispatches on the Tag strings "1" to "5" that the menu items carry.
    /// </summary>
    private void cmContent_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem.Tag.ToString() == "1")
            Propis_Add();
        else if (e.ClickedItem.Tag.ToString() == "2")
            Propis_Edit();
        else if (e.ClickedItem.Tag.ToString() == "3")
            Propis_Delete();
        else if (e.ClickedItem.Tag.ToString() == "4")
            Propis_MoveUp();
        else if (e.ClickedItem.Tag.ToString() == "5")
            Propis_MoveDown();


    }

    #region Move

    /// <summary>
    /// A right-click makes the clicked node SelectedNode, which the menu commands act on. The
    /// change also loads that entry through AfterSelect.
    /// </summary>
    private void tvPropisi_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            Point p = new Point(e.X, e.Y);

            TreeNode node = tvPropisi.GetNodeAt(p);
            if (node != null)
            {
                tvPropisi.SelectedNode = node;


            }
        }
    }

    // Called when we start dragging a node:
    public void tvPropisi_ItemDrag(object sender, ItemDragEventArgs e)
    {
        // Passes the TreeNode itself as the drag data. DoDragDrop returns when the drag ends.
        tvPropisi.FindForm().DoDragDrop(e.Item, DragDropEffects.Move);
    }

    // Called when a dragged node enters the control:
    public void tvPropisi_DragEnter(object sender, DragEventArgs e)
    {
        // Accepts only data that carries a TreeNode.
        if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
        {
            e.Effect = DragDropEffects.Move;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    // Called when a node is dragged over the control:
    public void tvPropisi_DragOver(object sender, DragEventArgs e)
    {
        // Process if it contains a TreeNode:
        if (!e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
            return;

        // The drag reports screen coordinates, so they are converted to the tree's client area.
        // The node under the cursor becomes SelectedNode, and DragDrop later reads it as the
        // target. Each change also fires AfterSelect.
        TreeView treeView1 = (TreeView)sender;

        // Retrieve the node at the drop location:
        Point targetPoint = treeView1.PointToClient(new Point(e.X, e.Y));
        TreeNode targetNode = treeView1.GetNodeAt(targetPoint);

        // Confirm that the node at the drop location is not 
        // dragged node or a descendant of the dragged node:
        if (!ReferenceEquals(treeView1, targetNode))
        {
            treeView1.SelectedNode = targetNode;

            TreeNode draggedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
            // Walks up from the target. Reaching the dragged node means the target is the node
            // itself or one of its descendants, which the move is refused for.
            for (TreeNode tmpNode = targetNode;
                tmpNode != null;
               tmpNode = tmpNode.Parent)
            {
                if (ReferenceEquals(tmpNode, draggedNode))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
        }

        // Okay to continue, so move the node:
        e.Effect = DragDropEffects.Move;
    }

    // If user has dropped node somewhere, get a reference to the
    // node being dragged and move it to new location:
    public void tvPropisi_DragDrop(object sender, DragEventArgs e)
    {
        // Process if it contains a TreeNode:
        if (!e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
            return;

        // Takes the target from SelectedNode as last set by DragOver. Dropping on empty space
        // leaves it null, so nothing happens.
        TreeView treeView1 = (TreeView)sender;

        // Retrieve the node that was dragged:
        TreeNode draggedNode =
        (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

        // Retrieve the node at the drop location:
        TreeNode targetNode = treeView1.SelectedNode;

        if (targetNode == null)
            return;
        


        // Remove the node from its current location:
        if (!targetNode.Equals(draggedNode))
        {
            // Defaults to No so a stray Enter does not move the node.
            if (MessageBox.Show("Jeste li sigurni?", "Pitanje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            using (cDrvo oDrvo = new cDrvo())
            {
                // Only the parent link is written. The node is appended last among the target's
                // children in the view, and its order value is unchanged.
                oDrvo.Update_Mbr_DrvoParent(Convert.ToInt32(draggedNode.Tag), Convert.ToInt32(targetNode.Tag));
            }

            draggedNode.Remove();

            // Add the node to the new location:
            


            if (targetNode == null)
            {
                treeView1.Nodes.Add(draggedNode);
            }
            else
            {
                targetNode.Nodes.Add(draggedNode);
            }

            // Gives the new parent the image for an entry without a document.
            draggedNode.Parent.ImageIndex = 6;

            // Ensure that the node we just dragged and dropped is displayed.
            draggedNode.EnsureVisible();

            treeView1.SelectedNode = draggedNode;
        }
    }

    /// <summary>
    /// Clone copies the node with its Tag and children. The clone is inserted before the previous
    /// sibling, then the original is removed. For children A, B, C with B selected, inserting at 0
    /// gives B', A, B, C, and removing B gives B', A, C. Expansion is restored because the clone
    /// starts collapsed.
    /// </summary>
    public void Node_MoveUp()
    {
        if (tvPropisi.SelectedNode == null || tvPropisi.SelectedNode.PrevNode == null)
            return;

        TreeNode Node = tvPropisi.SelectedNode;
        TreeNode ParentNode = tvPropisi.SelectedNode.Parent;
        Boolean Expanded = Node.IsExpanded;

        TreeNode newNode = (TreeNode)tvPropisi.SelectedNode.Clone();

        ParentNode.Nodes.Insert(tvPropisi.SelectedNode.Index - 1, newNode);
        ParentNode.Nodes.Remove(Node);

        tvPropisi.SelectedNode = newNode;

        if (Expanded)
        {
            tvPropisi.SelectedNode.Expand();
        }

        // Swaps order values with the node now just after, which is the former previous sibling.
        MoveInDatabase(Convert.ToInt32(newNode.Tag), Convert.ToInt32(newNode.NextNode.Tag), -1);
    }

    /// <summary>
    /// Inserts at Index + 2 because the original still holds its slot. For A, B, C with B at 1,
    /// inserting at 3 gives A, B, C, B', and removing B gives A, C, B'. The order values are then
    /// swapped with the new PrevNode, C.
    /// </summary>
    public void Node_MoveDown()
    {
        if (tvPropisi.SelectedNode.NextNode == null)
            return;

        TreeNode Node = tvPropisi.SelectedNode;
        TreeNode ParentNode = tvPropisi.SelectedNode.Parent;
        Boolean Expanded = Node.IsExpanded;

        TreeNode newNode = (TreeNode)tvPropisi.SelectedNode.Clone();

        ParentNode.Nodes.Insert(tvPropisi.SelectedNode.Index + 2, newNode);
        ParentNode.Nodes.Remove(tvPropisi.SelectedNode);

        tvPropisi.SelectedNode = newNode;

        if (Expanded)
        {
            tvPropisi.SelectedNode.Expand();
        }

        MoveInDatabase(Convert.ToInt32(newNode.Tag), Convert.ToInt32(newNode.PrevNode.Tag), 1);
    }

    /// <summary>
    /// Swaps the Order_Id of the two rows. If either row is missing, nothing is written, although
    /// the view has already moved.
    /// </summary>
    private void MoveInDatabase(Int32 Mbr_Drvo, Int32 Mbr_DrvoNew, Int32 Number)
    {
        using (cDrvo oDrvo = new cDrvo())
        {
            DataRow Row = oDrvo.Select(Mbr_Drvo);
            DataRow RowNew = oDrvo.Select(Mbr_DrvoNew);

            if (Row != null && RowNew != null)
            {
                oDrvo.Update_Order(Mbr_Drvo, (int)RowNew["Order_Id"]);
                oDrvo.Update_Order(Mbr_DrvoNew, (int)Row["Order_Id"]);
            }
        }
    }
    #endregion




    private void tvPropisi_KeyUp(object sender, KeyEventArgs e)
    {
        // The keys, like the edit context menu, are the administrator's alone.
        if (tvPropisi.ContextMenuStrip != cmContent)
            return;

        // The keys match the menu labels. The up and down moves have no key.
        if (e.KeyCode == Keys.F3)
            Propis_Add();

        else if (e.KeyCode == Keys.F4)
            Propis_Edit();

        else if (e.KeyCode == Keys.F8)
            Propis_Delete();
    }



    /// <summary>
    /// Re-runs the current search in the newly chosen mode.
    /// </summary>
    private void cbFilter_CheckedChanged(object sender, EventArgs e)
    {
        Data_LoadRijecSearch(txtRijec.Text);
    }

    /// <summary>
    /// After back or forward, the page's last URL segment is looked up as a Filename, with quotes
    /// doubled for the filter, and its node is selected. That selection runs Data_Load, which
    /// navigates to the same file once more, and that document then completes with IsBack already
    /// false.
    /// </summary>
    private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        if (IsBack)
        {
            DataRow[] Rows = dtTree.Select("Filename = '"+webBrowser1.Url.Segments[webBrowser1.Url.Segments.Length-1].Replace("'", "''")+"'");

            if (Rows.Length > 0)
            {
                FindInTreeView(tvPropisi.Nodes, Rows[0]["Mbr_drvo"].ToString());
            }
        }

        IsBack = false;
    }

    /// <summary>
    /// Opens the settings dialog modally.
    /// </summary>
    private void btnPostavke_Click(object sender, EventArgs e)
    {
        frmSettings f = new frmSettings();

        f.ShowDialog();
    }
}
