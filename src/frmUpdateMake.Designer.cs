partial class frmUpdateMake
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.TextBox txtVerzija;
    public System.Windows.Forms.TextBox txtNaziv;
    public System.Windows.Forms.TextBox txtFolder;
    public System.Windows.Forms.Label lblStatus;
    public System.Windows.Forms.Button btnNapravi;
    public System.Windows.Forms.Button btnZatvori;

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
        this.txtVerzija = new System.Windows.Forms.TextBox();
        this.txtNaziv = new System.Windows.Forms.TextBox();
        this.txtFolder = new System.Windows.Forms.TextBox();
        this.lblStatus = new System.Windows.Forms.Label();
        this.btnNapravi = new System.Windows.Forms.Button();
        this.btnZatvori = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 15);
        this.label1.Text = "Broj verzije:";
        // 
        // txtVerzija
        // 
        this.txtVerzija.Location = new System.Drawing.Point(100, 12);
        this.txtVerzija.Name = "txtVerzija";
        this.txtVerzija.Size = new System.Drawing.Size(80, 20);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 41);
        this.label2.Text = "Naziv verzije:";
        // 
        // txtNaziv
        // 
        this.txtNaziv.Location = new System.Drawing.Point(100, 38);
        this.txtNaziv.Name = "txtNaziv";
        this.txtNaziv.Size = new System.Drawing.Size(322, 20);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(12, 67);
        this.label3.Text = "Mapa verzija:";
        // 
        // txtFolder
        // 
        this.txtFolder.Location = new System.Drawing.Point(100, 64);
        this.txtFolder.Name = "txtFolder";
        this.txtFolder.Size = new System.Drawing.Size(322, 20);
        // 
        // lblStatus
        // 
        this.lblStatus.Location = new System.Drawing.Point(12, 92);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(410, 30);
        // 
        // btnNapravi
        // 
        this.btnNapravi.Location = new System.Drawing.Point(266, 128);
        this.btnNapravi.Name = "btnNapravi";
        this.btnNapravi.Size = new System.Drawing.Size(75, 23);
        this.btnNapravi.Text = "Napravi";
        this.btnNapravi.Click += new System.EventHandler(this.btnNapravi_Click);
        // 
        // btnZatvori
        // 
        this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnZatvori.Location = new System.Drawing.Point(347, 128);
        this.btnZatvori.Name = "btnZatvori";
        this.btnZatvori.Size = new System.Drawing.Size(75, 23);
        this.btnZatvori.Text = "Zatvori";
        // 
        // frmUpdateMake
        // 
        this.CancelButton = this.btnZatvori;
        this.ClientSize = new System.Drawing.Size(434, 163);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtVerzija);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.txtNaziv);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.txtFolder);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.btnNapravi);
        this.Controls.Add(this.btnZatvori);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmUpdateMake";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Nova verzija";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
