/*
 * Checks browsing in frmBrowser opened with false. It covers the loaded tree, the details shown
 * for a selected entry, keyword search and filtering in gvRijeci, jumping from a keyword to its
 * entries, stepping through entries and the full-screen toggle. Selecting a tree node fills
 * txtReference, the HtmlFilename field and the keyword grid, so each test sets SelectedNode before
 * reading them.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>Browsing the tree and the keywords, begun behind the licence check.</summary>
public class BrowseTests
{
    /// <summary>
    /// Returns column 1 of the keyword grid, the keyword text, for each row now in the grid.
    /// </summary>
    static string[] Keywords(frmBrowser f)
    {
        return Ui.Field<DataGridView>(f, "gvRijeci").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
    }

    [Fact]
    public void TreeLoadsAndSelectingAnEntryShowsItsReferenceDocumentAndKeywords()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(false);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");

            // The first root node carries the tag 3, and Zakoni's children are listed as Rad, Pdv,
            // Pravilnik.
            Assert.Equal("3", tv.Nodes[0].Tag.ToString());
            Assert.Equal(new[] { "Zakon o radu", "Zakon o PDV-u", "Pravilnik o PDV-u" }, Ui.Node(f, I.Zakoni).Nodes.Cast<TreeNode>().Select(n => n.Text));

            tv.SelectedNode = Ui.Node(f, I.Rad);

            Assert.Equal("NN 93/14", Ui.Field<TextBox>(f, "txtReference").Text);
            Assert.Equal("zor.htm", Ui.Field<string>(f, "HtmlFilename"));
            Assert.Equal(new[] { "porez", "rad", "ugovor" }, Keywords(f));

            tv.SelectedNode = Ui.Node(f, I.Pravilnik);
            // Pravilnik has no document, so the file name becomes empty instead of keeping Rad's
            // zor.htm.
            Assert.Equal("", Ui.Field<string>(f, "HtmlFilename"));

            // Selecting a collapsed root is expected to expand it.
            tv.Nodes[0].Collapse();
            tv.SelectedNode = tv.Nodes[0];
            Assert.True(tv.Nodes[0].IsExpanded);
        });
    }

    [Fact]
    public void TypingAKeywordSelectsTheFirstMatchOrFiltersWithFiltriraj()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(false);
            Ui.Field<TreeView>(f, "tvPropisi").SelectedNode = Ui.Node(f, I.Rad);
            DataGridView gv = Ui.Field<DataGridView>(f, "gvRijeci");

            // With filtering off, typing ug only moves the current row to the first match, ugovor,
            // and all three rows stay.
            Ui.Field<TextBox>(f, "txtRijec").Text = "ug";
            Assert.Equal("ugovor", gv.CurrentRow.Cells[1].Value);
            Assert.Equal(3, gv.Rows.Count);

            // With cbFilter on, the text filters by containment: o keeps porez and ugovor and
            // drops rad.
            Ui.Field<CheckBox>(f, "cbFilter").Checked = true;
            Ui.Field<TextBox>(f, "txtRijec").Text = "o";
            Assert.Equal(new[] { "porez", "ugovor" }, Keywords(f));

            // 50% is contained in no keyword, so the grid ends up empty.
            Ui.Field<TextBox>(f, "txtRijec").Text = "50%";
            Assert.Empty(Keywords(f));
        });
    }

    [Fact]
    public void DoubleClickOnAKeywordSelectsItsOneEntryOrOpensThePicker()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(false);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");
            tv.SelectedNode = Ui.Node(f, I.Pdv);
            DataGridView gv = Ui.Field<DataGridView>(f, "gvRijeci");

            // ugovor belongs to one entry only, so double-clicking it selects Rad directly and
            // shows Rad's reference.
            gv.CurrentCell = gv.Rows[Keywords(f).ToList().IndexOf("ugovor")].Cells[1];
            Ui.Call(f, "gvRijeci_CellDoubleClick", gv, new DataGridViewCellEventArgs(1, gv.CurrentCell.RowIndex));
            Assert.Equal(I.Rad.ToString(), tv.SelectedNode.Tag.ToString());
            Assert.Equal("NN 93/14", Ui.Field<TextBox>(f, "txtReference").Text);

            string[] Offered = null;
            // porez belongs to two entries, so frmOdabirRijec lists both titles. The callback
            // picks the second row, which is Pravilnik.
            Ui.Answer("frmOdabirRijec", d =>
            {
                frmOdabirRijec p = (frmOdabirRijec)d;
                Offered = p.gvDrvo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                p.gvDrvo.CurrentCell = p.gvDrvo.Rows[1].Cells[0];
                p.btnOK.PerformClick();
            });
            gv.CurrentCell = gv.Rows[Keywords(f).ToList().IndexOf("porez")].Cells[1];
            Ui.Call(f, "gvRijeci_CellDoubleClick", gv, new DataGridViewCellEventArgs(1, gv.CurrentCell.RowIndex));

            Assert.Equal(new[] { "Zakon o PDV-u", "Pravilnik o PDV-u" }, Offered);
            Assert.Equal(I.Pravilnik.ToString(), tv.SelectedNode.Tag.ToString());

            // Closed without a choice: the selection stays.
            Ui.Answer("frmOdabirRijec", DialogResult.Cancel);
            Ui.Call(f, "gvRijeci_CellDoubleClick", gv, new DataGridViewCellEventArgs(1, gv.CurrentCell.RowIndex));
            Assert.Equal(I.Pravilnik.ToString(), tv.SelectedNode.Tag.ToString());
        });
    }

    [Fact]
    public void PreviousNextAndFullScreen()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            Ui.Ids I = Ui.Seed();
            frmBrowser f = Ui.Browser(false);
            TreeView tv = Ui.Field<TreeView>(f, "tvPropisi");
            tv.SelectedNode = Ui.Node(f, I.Rad);

            Ui.Call(f, "btnSljedeci_Click", null, null);
            Assert.Equal(I.Pdv.ToString(), tv.SelectedNode.Tag.ToString());
            // From Pdv, two more Next steps end on Pravilnik, the last entry, instead of wrapping
            // round. Previous then returns to Pdv.
            Ui.Call(f, "btnSljedeci_Click", null, null);
            Ui.Call(f, "btnSljedeci_Click", null, null);
            Assert.Equal(I.Pravilnik.ToString(), tv.SelectedNode.Tag.ToString());
            Ui.Call(f, "btnPrethodni_Click", null, null);
            Assert.Equal(I.Pdv.ToString(), tv.SelectedNode.Tag.ToString());

            SplitContainer sc = f.splitContainer1;
            // The splitter distance is saved first, because hiding and then showing tabControl1
            // must restore it exactly.
            int Distance = sc.SplitterDistance;
            Ui.Call(f, "btnEkran_Click", null, null);
            Assert.False(Ui.Field<TabControl>(f, "tabControl1").Visible);
            Ui.Call(f, "btnEkran_Click", null, null);
            Assert.True(Ui.Field<TabControl>(f, "tabControl1").Visible);
            Assert.Equal(Distance, sc.SplitterDistance);
        });
    }
}
