partial class frmError
{
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.TextBox txtMessage;
    public System.Windows.Forms.TextBox txtDetails;
    public System.Windows.Forms.Label lblStatus;
    public System.Windows.Forms.Button btnSend;
    public System.Windows.Forms.Button btnClose;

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
        this.txtMessage = new System.Windows.Forms.TextBox();
        this.txtDetails = new System.Windows.Forms.TextBox();
        this.lblStatus = new System.Windows.Forms.Label();
        this.btnSend = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // txtMessage
        // 
        this.txtMessage.Location = new System.Drawing.Point(12, 12);
        this.txtMessage.Name = "txtMessage";
        this.txtMessage.ReadOnly = true;
        this.txtMessage.Size = new System.Drawing.Size(510, 20);
        // 
        // txtDetails
        // 
        this.txtDetails.Location = new System.Drawing.Point(12, 38);
        this.txtDetails.Multiline = true;
        this.txtDetails.Name = "txtDetails";
        this.txtDetails.ReadOnly = true;
        this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.txtDetails.Size = new System.Drawing.Size(510, 220);
        // 
        // lblStatus
        // 
        this.lblStatus.Location = new System.Drawing.Point(12, 268);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(270, 23);
        // 
        // btnSend
        // 
        this.btnSend.Location = new System.Drawing.Point(288, 264);
        this.btnSend.Name = "btnSend";
        this.btnSend.Size = new System.Drawing.Size(153, 23);
        this.btnSend.Text = "Pošalji administratoru";
        this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Location = new System.Drawing.Point(447, 264);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.Text = "Zatvori";
        // 
        // frmError
        // 
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(534, 299);
        this.Controls.Add(this.txtMessage);
        this.Controls.Add(this.txtDetails);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.btnSend);
        this.Controls.Add(this.btnClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmError";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Greška";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
