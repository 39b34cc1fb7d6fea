/*
 * Drives the administrator's tree editing in frmBrowser, opened with true, and checks each change
 * against the rows read back through cDrvo and cDrvoRijec. Each test starts a fresh app folder and
 * seed, selects a node, registers callbacks for the dialogs the action raises, and then fires the
 * key or menu handler. The callbacks are always registered before the key that raises their
 * dialog. The assertions compare the tree nodes with what Row and Keywords return, so both the
 * screen and the database must agree.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using cls;
using db;
using Xunit;

/// <summary>The administrator's editing of the tree, written to the database.</summary>
public class AdminTests
{
    /// <summary>
    /// Reads one Drvo row by its id through a fresh cDrvo that is disposed before the row is used.
    /// Callers read columns such as Naslov, Order_Id and Mbr_DrvoParent from the result, and a null
    /// result means the entry is gone.
    /// </summary>
    static DataRow Row(int Mbr_Drvo)
    {
        using (cDrvo oDrvo = new cDrvo())
            return oDrvo.Select(Mbr_Drvo);
    }

    /// <summary>
    /// Gives the Rijec column of every keyword row linked to an entry, in the order SelectByMbrDrvo
    /// returns them. The tests compare it with alphabetical arrays, so they rely on that order.
    /// </summary>
    static string[] Keywords(int Mbr_Drvo)
    {
        using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
            return oDrvoRijec.SelectByMbrDrvo(Mbr_Drvo).Rows.Cast<DataRow>().Select(r => r["Rijec"].ToString()).ToArray();
    }

    /// <summary>
    /// Sends a key to the tree as a KeyUp event with no sender, which is how the tests reach the
    /// F3, F4 and F8 actions.
    /// </summary>
    static void Key(frmBrowser f, Keys Key)
    {
        Ui.Call(f, "tvPropisi_KeyUp", null, new KeyEventArgs(Key));
    }

    [Fact]
    public void AddWithF3WritesTheEntryAndItsKeywords()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(true);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");
            // Adding happens under the selected node, so Zakoni becomes the parent of the new
            // entry.
            tv.SelectedNode = Ui.Node(f, I.Zakoni);

            Ui.Answer("frmContentAdd", d =>
            {
                frmContentAdd a = (frmContentAdd)d;
                a.txtNaziv.Text = "Zakon o trgovini";
                a.txtReference.Text = "NN 87/08";
                a.lblDokument.Text = "zot.htm";
                a.txtRijec.Text = "trgovina";
                a.btnDodaj.PerformClick();
                // Picks the existing keyword porez from the full keyword list and adds it by
                // double-click, so the entry gets one typed keyword and one chosen keyword.
                a.gvRijeciSve.CurrentCell = a.gvRijeciSve.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].Value.ToString() == "porez").Cells[0];
                Ui.Call(a, "gvRijeciSve_CellDoubleClick", null, null);
                a.btnOK.PerformClick();
            });
            Key(f, Keys.F3);

            // Zakoni already has three children, so the new entry is expected at index 3 with
            // Order_Id 4 and with Drvo_SubRoot equal to Zakoni.
            TreeNode New = Ui.Node(f, I.Zakoni).Nodes[3];
            Assert.Equal("Zakon o trgovini", New.Text);
            DataRow r = Row((int)New.Tag);
            Assert.Equal(new object[] { I.Zakoni, "Zakon o trgovini", "NN 87/08", "zot.htm", 4, I.Zakoni },
                new[] { r["Mbr_DrvoParent"], r["Naslov"], r["Reference"], r["FileName"], r["Order_Id"], r["Drvo_SubRoot"] });
            // Both keywords are stored: the chosen porez and the typed trgovina, in that order.
            Assert.Equal(new[] { "porez", "trgovina" }, Keywords((int)New.Tag));
        });
    }

    [Fact]
    public void ASecondEntryWithTheSameDocumentIsRefused()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(true);
            Ui.Field<TreeView>(f, "tvPropisi").SelectedNode = Ui.Node(f, I.Zakoni);

            // Captured inside the message-box callback so that the refusal text can be checked
            // after the key handler returns.
            string Message = null;
            Ui.Answer("frmContentAdd", d =>
            {
                ((frmContentAdd)d).txtNaziv.Text = "Kopija";
                ((frmContentAdd)d).lblDokument.Text = "zor.htm";
                // zor.htm already belongs to an entry, so confirming the add dialog raises a
                // message box. Its callback records the text, registers Cancel as the answer to
                // the next frmContentAdd, and closes the box with OK.
                Ui.Answer("MessageBoxForm", m =>
                {
                    Message = Ui.Field<string>(m, "msgbox_text");
                    Ui.Answer("frmContentAdd", DialogResult.Cancel);
                    m.DialogResult = DialogResult.OK;
                });
                d.DialogResult = DialogResult.OK;
            });
            Key(f, Keys.F3);

            Assert.Equal("HTML dokument je već pridružen", Message);
            // Nothing was written: Zakoni keeps three children and the table still holds five
            // rows.
            Assert.Equal(3, Ui.Node(f, I.Zakoni).Nodes.Count);
            using (cDrvo oDrvo = new cDrvo())
                Assert.Equal(5, oDrvo.Select().Rows.Count);
        });
    }

    [Fact]
    public void EditWithF4WritesTheTitleAndTheKeywordChanges()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(true);
            Ui.Field<TreeView>(f, "tvPropisi").SelectedNode = Ui.Node(f, I.Rad);

            string[] Shown = null;
            Ui.Answer("frmContentAdd", d =>
            {
                frmContentAdd a = (frmContentAdd)d;
                // Records what the dialog shows before any change: the title, the reference, the
                // document and the parent's title in lblTitle.
                Shown = new[] { a.txtNaziv.Text, a.txtReference.Text, a.lblDokument.Text, a.lblTitle.Text };
                a.txtNaziv.Text = "Zakon o radu (pročišćeni tekst)";
                // Removes ugovor and then adds the typed plaća. The final assertion expects
                // exactly plaća and rad.
                a.gvRijeci.CurrentCell = a.gvRijeci.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "ugovor").Cells[0];
                a.btnUkloni.PerformClick();
                a.txtRijec.Text = "plaća";
                a.btnDodaj.PerformClick();
                a.btnOK.PerformClick();
            });
            Key(f, Keys.F4);

            Assert.Equal(new[] { "Zakon o radu", "NN 93/14", "zor.htm", "Zakoni" }, Shown);
            // Both the stored row and the tree node must carry the new title.
            Assert.Equal("Zakon o radu (pročišćeni tekst)", Row(I.Rad)["Naslov"]);
            Assert.Equal("Zakon o radu (pročišćeni tekst)", Ui.Node(f, I.Rad).Text);
            Assert.Equal(new[] { "plaća", "rad" }, Keywords(I.Rad));
        });
    }

    [Fact]
    public void DeleteWithF8AsksFirst()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(true);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");
            tv.SelectedNode = Ui.Node(f, I.Pravilnik);

            // The first F8 is answered No, so the row must survive.
            Ui.Answer("MessageBoxForm", DialogResult.No);
            Key(f, Keys.F8);
            Assert.NotNull(Row(I.Pravilnik));

            // Without the administrator's menu the key does nothing; the answer waits for the next.
            tv.ContextMenuStrip = null;
            Ui.Answer("MessageBoxForm", DialogResult.Yes);
            Key(f, Keys.F8);
            Assert.NotNull(Row(I.Pravilnik));

            // With cmContent restored, the Yes registered earlier answers this F8. Pravilnik is
            // deleted and Zakoni is left with two children.
            tv.ContextMenuStrip = Ui.Field<ContextMenuStrip>(f, "cmContent");
            Key(f, Keys.F8);
            Assert.Null(Row(I.Pravilnik));
            Assert.Equal(2, Ui.Node(f, I.Zakoni).Nodes.Count);
        });
    }

    [Fact]
    public void MoveUpAndDownFromTheMenuSwapTheOrder()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(true);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");
            // The administrator's browser sets cmContent as the tree's menu, and the move items
            // are reached through its ItemClicked handler.
            Assert.Same(Ui.Field<ContextMenuStrip>(f, "cmContent"), tv.ContextMenuStrip);
            tv.SelectedNode = Ui.Node(f, I.Pdv);

            Ui.Answer("MessageBoxForm", DialogResult.Yes);
            // tsGore on Pdv, confirmed with Yes, swaps Pdv with Rad above it. The node order
            // becomes Pdv, Rad, Pravilnik, and the stored Order_Id values become 1 for Pdv and 2
            // for Rad.
            Ui.Call(f, "cmContent_ItemClicked", null, new ToolStripItemClickedEventArgs(Ui.Field<ToolStripMenuItem>(f, "tsGore")));
            Assert.Equal(new[] { I.Pdv, I.Rad, I.Pravilnik }, Ui.Node(f, I.Zakoni).Nodes.Cast<TreeNode>().Select(n => int.Parse(n.Tag.ToString())));
            Assert.Equal(new object[] { 1, 2 }, new[] { Row(I.Pdv)["Order_Id"], Row(I.Rad)["Order_Id"] });

            Ui.Answer("MessageBoxForm", DialogResult.Yes);
            // tsDolje moves Pdv back down, which gives Rad 1 and Pdv 2.
            Ui.Call(f, "cmContent_ItemClicked", null, new ToolStripItemClickedEventArgs(Ui.Field<ToolStripMenuItem>(f, "tsDolje")));
            Assert.Equal(new[] { I.Rad, I.Pdv, I.Pravilnik }, Ui.Node(f, I.Zakoni).Nodes.Cast<TreeNode>().Select(n => int.Parse(n.Tag.ToString())));
            Assert.Equal(new object[] { 2, 1 }, new[] { Row(I.Pdv)["Order_Id"], Row(I.Rad)["Order_Id"] });
        });
    }

    [Fact]
    public void DragAndDropMovesTheEntryToTheNewParent()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(true);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");
            TreeNode Dragged = Ui.Node(f, I.Pravilnik);
            tv.SelectedNode = Ui.Node(f, I.Pdv);

            Ui.Answer("MessageBoxForm", DialogResult.Yes);
            // The drop handler is called directly with Pravilnik as the dragged data. With zero
            // drop coordinates, the test expects the selected node Pdv to become the new parent,
            // both in the tree and in Mbr_DrvoParent.
            f.tvPropisi_DragDrop(tv, new DragEventArgs(new DataObject(Dragged), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));

            Assert.Same(Ui.Node(f, I.Pdv), Dragged.Parent);
            Assert.Equal(I.Pdv, Row(I.Pravilnik)["Mbr_DrvoParent"]);
        });
    }
}
