partial class frmSettings
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    public System.Windows.Forms.TextBox txtProxyAddress;
    public System.Windows.Forms.TextBox txtProxyPort;
    public System.Windows.Forms.TextBox txtProxyUser;
    public System.Windows.Forms.TextBox txtProxyPassword;
    public System.Windows.Forms.CheckBox cbShowUpdate;
    public System.Windows.Forms.Button btnActivation;
    public System.Windows.Forms.Button btnExtend;
    public System.Windows.Forms.Button btnSave;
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
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.txtProxyAddress = new System.Windows.Forms.TextBox();
        this.txtProxyPort = new System.Windows.Forms.TextBox();
        this.txtProxyUser = new System.Windows.Forms.TextBox();
        this.txtProxyPassword = new System.Windows.Forms.TextBox();
        this.cbShowUpdate = new System.Windows.Forms.CheckBox();
        this.btnActivation = new System.Windows.Forms.Button();
        this.btnExtend = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 15);
        this.label1.Text = "Proxy adresa:";
        // 
        // txtProxyAddress
        // 
        this.txtProxyAddress.Location = new System.Drawing.Point(120, 12);
        this.txtProxyAddress.Name = "txtProxyAddress";
        this.txtProxyAddress.Size = new System.Drawing.Size(250, 20);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 41);
        this.label2.Text = "Port:";
        // 
        // txtProxyPort
        // 
        this.txtProxyPort.Location = new System.Drawing.Point(120, 38);
        this.txtProxyPort.Name = "txtProxyPort";
        this.txtProxyPort.Size = new System.Drawing.Size(80, 20);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(12, 67);
        this.label3.Text = "Korisnik:";
        // 
        // txtProxyUser
        // 
        this.txtProxyUser.Location = new System.Drawing.Point(120, 64);
        this.txtProxyUser.Name = "txtProxyUser";
        this.txtProxyUser.Size = new System.Drawing.Size(250, 20);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(12, 93);
        this.label4.Text = "Lozinka:";
        // 
        // txtProxyPassword
        // 
        this.txtProxyPassword.Location = new System.Drawing.Point(120, 90);
        this.txtProxyPassword.Name = "txtProxyPassword";
        this.txtProxyPassword.PasswordChar = '*';
        this.txtProxyPassword.Size = new System.Drawing.Size(250, 20);
        // 
        // cbShowUpdate
        // 
        this.cbShowUpdate.AutoSize = true;
        this.cbShowUpdate.Location = new System.Drawing.Point(15, 122);
        this.cbShowUpdate.Name = "cbShowUpdate";
        this.cbShowUpdate.Text = "Provjeri ažuriranja pri pokretanju";
        // 
        // btnActivation
        // 
        this.btnActivation.Location = new System.Drawing.Point(15, 152);
        this.btnActivation.Name = "btnActivation";
        this.btnActivation.Size = new System.Drawing.Size(120, 23);
        this.btnActivation.Text = "Aktivacija";
        this.btnActivation.Click += new System.EventHandler(this.btnActivation_Click);
        // 
        // btnExtend
        // 
        this.btnExtend.Location = new System.Drawing.Point(141, 152);
        this.btnExtend.Name = "btnExtend";
        this.btnExtend.Size = new System.Drawing.Size(150, 23);
        this.btnExtend.Text = "Produženje pretplate";
        this.btnExtend.Click += new System.EventHandler(this.btnExtend_Click);
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(214, 190);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(75, 23);
        this.btnSave.Text = "Spremi";
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(295, 190);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.Text = "Odustani";
        // 
        // frmSettings
        // 
        this.AcceptButton = this.btnSave;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(384, 225);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtProxyAddress);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.txtProxyPort);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.txtProxyUser);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.txtProxyPassword);
        this.Controls.Add(this.cbShowUpdate);
        this.Controls.Add(this.btnActivation);
        this.Controls.Add(this.btnExtend);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmSettings";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Postavke";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
