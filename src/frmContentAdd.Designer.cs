partial class frmContentAdd
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.Label lblTitle;
    public System.Windows.Forms.TextBox txtNaziv;
    public System.Windows.Forms.TextBox txtReference;
    public System.Windows.Forms.Label lblDokument;
    public System.Windows.Forms.Button btnDokument;
    public System.Windows.Forms.DataGridView gvRijeci;
    public System.Windows.Forms.DataGridView gvRijeciSve;
    private System.Windows.Forms.DataGridViewTextBoxColumn Rijec;
    private System.Windows.Forms.DataGridViewTextBoxColumn RijecSve;
    public System.Windows.Forms.TextBox txtRijec;
    public System.Windows.Forms.Button btnDodaj;
    public System.Windows.Forms.Button btnUkloni;
    public System.Windows.Forms.Button btnOK;
    public System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.OpenFileDialog ofdDokument;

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
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.lblTitle = new System.Windows.Forms.Label();
        this.txtNaziv = new System.Windows.Forms.TextBox();
        this.txtReference = new System.Windows.Forms.TextBox();
        this.lblDokument = new System.Windows.Forms.Label();
        this.btnDokument = new System.Windows.Forms.Button();
        this.gvRijeci = new System.Windows.Forms.DataGridView();
        this.gvRijeciSve = new System.Windows.Forms.DataGridView();
        this.Rijec = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.RijecSve = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.txtRijec = new System.Windows.Forms.TextBox();
        this.btnDodaj = new System.Windows.Forms.Button();
        this.btnUkloni = new System.Windows.Forms.Button();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.ofdDokument = new System.Windows.Forms.OpenFileDialog();
        ((System.ComponentModel.ISupportInitialize)(this.gvRijeci)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvRijeciSve)).BeginInit();
        this.SuspendLayout();
        // 
        // lblTitle
        // 
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.lblTitle.Location = new System.Drawing.Point(12, 9);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(560, 20);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 39);
        this.label1.Text = "Naziv:";
        // 
        // txtNaziv
        // 
        this.txtNaziv.Location = new System.Drawing.Point(100, 36);
        this.txtNaziv.Name = "txtNaziv";
        this.txtNaziv.Size = new System.Drawing.Size(472, 20);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 65);
        this.label2.Text = "Referenca:";
        // 
        // txtReference
        // 
        this.txtReference.Location = new System.Drawing.Point(100, 62);
        this.txtReference.Multiline = true;
        this.txtReference.Name = "txtReference";
        this.txtReference.Size = new System.Drawing.Size(472, 60);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(12, 133);
        this.label3.Text = "Dokument:";
        // 
        // lblDokument
        // 
        this.lblDokument.Location = new System.Drawing.Point(100, 133);
        this.lblDokument.Name = "lblDokument";
        this.lblDokument.Size = new System.Drawing.Size(366, 20);
        // 
        // btnDokument
        // 
        this.btnDokument.Location = new System.Drawing.Point(472, 128);
        this.btnDokument.Name = "btnDokument";
        this.btnDokument.Size = new System.Drawing.Size(100, 23);
        this.btnDokument.Text = "Odaberi...";
        this.btnDokument.Click += new System.EventHandler(this.btnDokument_Click);
        // 
        // gvRijeci
        // 
        this.gvRijeci.AllowUserToAddRows = false;
        this.gvRijeci.AllowUserToDeleteRows = false;
        this.gvRijeci.AutoGenerateColumns = false;
        this.gvRijeci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.Rijec});
        this.gvRijeci.Location = new System.Drawing.Point(12, 162);
        this.gvRijeci.Name = "gvRijeci";
        this.gvRijeci.ReadOnly = true;
        this.gvRijeci.RowHeadersVisible = false;
        this.gvRijeci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gvRijeci.Size = new System.Drawing.Size(275, 220);
        // 
        // Rijec
        // 
        this.Rijec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.Rijec.DataPropertyName = "Rijec";
        this.Rijec.HeaderText = "Ključne riječi";
        this.Rijec.Name = "Rijec";
        // 
        // gvRijeciSve
        // 
        this.gvRijeciSve.AllowUserToAddRows = false;
        this.gvRijeciSve.AllowUserToDeleteRows = false;
        this.gvRijeciSve.AutoGenerateColumns = false;
        this.gvRijeciSve.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.RijecSve});
        this.gvRijeciSve.Location = new System.Drawing.Point(297, 162);
        this.gvRijeciSve.Name = "gvRijeciSve";
        this.gvRijeciSve.ReadOnly = true;
        this.gvRijeciSve.RowHeadersVisible = false;
        this.gvRijeciSve.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gvRijeciSve.Size = new System.Drawing.Size(275, 220);
        this.gvRijeciSve.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvRijeciSve_CellDoubleClick);
        // 
        // RijecSve
        // 
        this.RijecSve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.RijecSve.DataPropertyName = "Rijec";
        this.RijecSve.HeaderText = "Sve riječi (dvoklik dodaje)";
        this.RijecSve.Name = "RijecSve";
        // 
        // txtRijec
        // 
        this.txtRijec.Location = new System.Drawing.Point(12, 390);
        this.txtRijec.Name = "txtRijec";
        this.txtRijec.Size = new System.Drawing.Size(150, 20);
        // 
        // btnDodaj
        // 
        this.btnDodaj.Location = new System.Drawing.Point(168, 388);
        this.btnDodaj.Name = "btnDodaj";
        this.btnDodaj.Size = new System.Drawing.Size(55, 23);
        this.btnDodaj.Text = "Dodaj";
        this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
        // 
        // btnUkloni
        // 
        this.btnUkloni.Location = new System.Drawing.Point(229, 388);
        this.btnUkloni.Name = "btnUkloni";
        this.btnUkloni.Size = new System.Drawing.Size(58, 23);
        this.btnUkloni.Text = "Ukloni";
        this.btnUkloni.Click += new System.EventHandler(this.btnUkloni_Click);
        // 
        // btnOK
        // 
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(416, 426);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.Text = "U redu";
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(497, 426);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.Text = "Odustani";
        // 
        // ofdDokument
        // 
        this.ofdDokument.Filter = "HTML dokumenti|*.htm;*.html";
        // 
        // frmContentAdd
        // 
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(584, 461);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtNaziv);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.txtReference);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.lblDokument);
        this.Controls.Add(this.btnDokument);
        this.Controls.Add(this.gvRijeci);
        this.Controls.Add(this.gvRijeciSve);
        this.Controls.Add(this.txtRijec);
        this.Controls.Add(this.btnDodaj);
        this.Controls.Add(this.btnUkloni);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmContentAdd";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Propis";
        this.Load += new System.EventHandler(this.frmContentAdd_Load);
        ((System.ComponentModel.ISupportInitialize)(this.gvRijeci)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvRijeciSve)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
