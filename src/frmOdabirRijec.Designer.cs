partial class frmOdabirRijec
{
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.DataGridView gvDrvo;
    private System.Windows.Forms.DataGridViewTextBoxColumn Naslov;
    public System.Windows.Forms.Button btnOK;
    public System.Windows.Forms.Button btnCancel;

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
        this.gvDrvo = new System.Windows.Forms.DataGridView();
        this.Naslov = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.gvDrvo)).BeginInit();
        this.SuspendLayout();
        // 
        // gvDrvo
        // 
        this.gvDrvo.AllowUserToAddRows = false;
        this.gvDrvo.AllowUserToDeleteRows = false;
        this.gvDrvo.AutoGenerateColumns = false;
        this.gvDrvo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.Naslov});
        this.gvDrvo.Location = new System.Drawing.Point(12, 12);
        this.gvDrvo.MultiSelect = false;
        this.gvDrvo.Name = "gvDrvo";
        this.gvDrvo.ReadOnly = true;
        this.gvDrvo.RowHeadersVisible = false;
        this.gvDrvo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gvDrvo.Size = new System.Drawing.Size(460, 250);
        this.gvDrvo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDrvo_CellDoubleClick);
        // 
        // Naslov
        // 
        this.Naslov.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.Naslov.DataPropertyName = "Naslov";
        this.Naslov.HeaderText = "Propis";
        this.Naslov.Name = "Naslov";
        this.Naslov.ReadOnly = true;
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(316, 270);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.Text = "Odaberi";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(397, 270);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.Text = "Odustani";
        // 
        // frmOdabirRijec
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(484, 305);
        this.Controls.Add(this.gvDrvo);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmOdabirRijec";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Odabir propisa";
        this.Load += new System.EventHandler(this.frmOdabirRijec_Load);
        ((System.ComponentModel.ISupportInitialize)(this.gvDrvo)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
