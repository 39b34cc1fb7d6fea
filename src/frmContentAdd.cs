using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Adds or edits an entry: title, reference, its HTML document and its keywords. The caller writes
/// the rows of dtRijeci that GetChanges returns (Added and Deleted).
/// </summary>
public partial class frmContentAdd : Form
{
    public enum eAction { Add, Edit }

    public eAction Action;

    public int Mbr_Drvo;

    public int Mbr_DrvoParent;

    public string HtmlFilename = "";

    public DataTable dtRijeci;

    public DataTable dtRijeciSve;

    public frmContentAdd()
    {
        InitializeComponent();
    }

    private void frmContentAdd_Load(object sender, EventArgs e)
    {
        this.Text = Action == eAction.Add ? "Novi propis" : "Uređivanje propisa";
    }

    private void btnDokument_Click(object sender, EventArgs e)
    {
        if (ofdDokument.ShowDialog() != DialogResult.OK)
            return;

        // The document is kept in the Data folder; the entry stores only its file name.
        string Filename = Path.Combine(Path.Combine(cVar.AppPath, "Data"), Path.GetFileName(ofdDokument.FileName));

        if (Path.GetFullPath(ofdDokument.FileName) != Path.GetFullPath(Filename))
            File.Copy(ofdDokument.FileName, Filename, true);

        HtmlFilename = Filename;
        lblDokument.Text = Path.GetFileName(Filename);
    }

    private void AddRijec(string Rijec)
    {
        if (Rijec.Trim() == String.Empty)
            return;

        DataRow Row = dtRijeci.NewRow();
        Row["Rijec"] = Rijec.Trim();
        dtRijeci.Rows.Add(Row);
    }

    private void btnDodaj_Click(object sender, EventArgs e)
    {
        AddRijec(txtRijec.Text);

        txtRijec.Text = String.Empty;
    }

    private void gvRijeciSve_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        if (gvRijeciSve.CurrentRow != null)
            AddRijec(((DataRowView)gvRijeciSve.CurrentRow.DataBoundItem)["Rijec"].ToString());
    }

    private void btnUkloni_Click(object sender, EventArgs e)
    {
        if (gvRijeci.CurrentRow != null)
            ((DataRowView)gvRijeci.CurrentRow.DataBoundItem).Row.Delete();
    }
}
