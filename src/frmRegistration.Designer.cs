partial class frmRegistration
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    public System.Windows.Forms.TextBox txtSerialNumber;
    public System.Windows.Forms.TextBox txtActivationKey;
    public System.Windows.Forms.Label lblStatus;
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
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.txtSerialNumber = new System.Windows.Forms.TextBox();
        this.txtActivationKey = new System.Windows.Forms.TextBox();
        this.lblStatus = new System.Windows.Forms.Label();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 15);
        this.label1.Text = "Serijski broj:";
        // 
        // txtSerialNumber
        // 
        this.txtSerialNumber.Location = new System.Drawing.Point(120, 12);
        this.txtSerialNumber.Name = "txtSerialNumber";
        this.txtSerialNumber.ReadOnly = true;
        this.txtSerialNumber.Size = new System.Drawing.Size(300, 20);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 45);
        this.label2.Text = "Aktivacijski ključ:";
        // 
        // txtActivationKey
        // 
        this.txtActivationKey.Location = new System.Drawing.Point(120, 42);
        this.txtActivationKey.Name = "txtActivationKey";
        this.txtActivationKey.Size = new System.Drawing.Size(300, 20);
        // 
        // lblStatus
        // 
        this.lblStatus.ForeColor = System.Drawing.Color.Red;
        this.lblStatus.Location = new System.Drawing.Point(12, 72);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(408, 30);
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(264, 108);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.Text = "U redu";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(345, 108);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.Text = "Odustani";
        // 
        // frmRegistration
        // 
        this.AcceptButton = this.btnOK;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(434, 143);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtSerialNumber);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.txtActivationKey);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmRegistration";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Registracija";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
