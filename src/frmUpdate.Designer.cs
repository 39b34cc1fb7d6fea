partial class frmUpdate
{
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.Label lblVerzija;
    public System.Windows.Forms.ProgressBar pbDownload;
    public System.Windows.Forms.Label lblStatus;
    public System.Windows.Forms.Button btnPreuzmi;
    public System.Windows.Forms.Button btnOdustani;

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
        this.lblVerzija = new System.Windows.Forms.Label();
        this.pbDownload = new System.Windows.Forms.ProgressBar();
        this.lblStatus = new System.Windows.Forms.Label();
        this.btnPreuzmi = new System.Windows.Forms.Button();
        this.btnOdustani = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lblVerzija
        // 
        this.lblVerzija.Location = new System.Drawing.Point(12, 12);
        this.lblVerzija.Name = "lblVerzija";
        this.lblVerzija.Size = new System.Drawing.Size(410, 20);
        // 
        // pbDownload
        // 
        this.pbDownload.Location = new System.Drawing.Point(12, 40);
        this.pbDownload.Name = "pbDownload";
        this.pbDownload.Size = new System.Drawing.Size(410, 23);
        // 
        // lblStatus
        // 
        this.lblStatus.Location = new System.Drawing.Point(12, 70);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(410, 30);
        // 
        // btnPreuzmi
        // 
        this.btnPreuzmi.Location = new System.Drawing.Point(266, 106);
        this.btnPreuzmi.Name = "btnPreuzmi";
        this.btnPreuzmi.Size = new System.Drawing.Size(75, 23);
        this.btnPreuzmi.Text = "Preuzmi";
        this.btnPreuzmi.Click += new System.EventHandler(this.btnPreuzmi_Click);
        // 
        // btnOdustani
        // 
        this.btnOdustani.Location = new System.Drawing.Point(347, 106);
        this.btnOdustani.Name = "btnOdustani";
        this.btnOdustani.Size = new System.Drawing.Size(75, 23);
        this.btnOdustani.Text = "Odustani";
        this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
        // 
        // frmUpdate
        // 
        this.ClientSize = new System.Drawing.Size(434, 141);
        this.Controls.Add(this.lblVerzija);
        this.Controls.Add(this.pbDownload);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.btnPreuzmi);
        this.Controls.Add(this.btnOdustani);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmUpdate";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Ažuriranje";
        this.Load += new System.EventHandler(this.frmUpdate_Load);
        this.ResumeLayout(false);
    }

    #endregion
}
