using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Picks one of the entries that a keyword links to; Mbr_Drvo stays 0 when closed without a choice.
/// </summary>
public partial class frmOdabirRijec : Form
{
    public DataTable oDt;

    public int Mbr_Drvo = 0;

    public frmOdabirRijec()
    {
        InitializeComponent();
    }

    private void frmOdabirRijec_Load(object sender, EventArgs e)
    {
        gvDrvo.DataSource = oDt;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        if (gvDrvo.CurrentRow == null)
            return;

        Mbr_Drvo = (Int32)((DataRowView)gvDrvo.CurrentRow.DataBoundItem)["Mbr_Drvo"];

        this.DialogResult = DialogResult.OK;
    }

    private void gvDrvo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        btnOK_Click(sender, e);
    }
}
