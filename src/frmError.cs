/*
 * Error dialog that shows an exception's message and full text, and lets the user mail the details
 * to the administrator.
 */
using System;
using System.Net;
using System.Windows.Forms;

public partial class frmError : Form
{
    public frmError(Exception Error)
    {
        InitializeComponent();

        txtMessage.Text = Error.Message;
        txtDetails.Text = Error.ToString();
    }

    private void btnSend_Click(object sender, EventArgs e)
    {
        try
        {
            // Details are HTML-encoded inside pre, so angle brackets show as text and line breaks
            // are kept.
            cEmail.SendBug("Greška: " + txtMessage.Text, "<pre>" + WebUtility.HtmlEncode(txtDetails.Text) + "</pre>");

            lblStatus.Text = "Izvještaj je poslan administratoru.";
            // Send is disabled only after success, so a failed send can be retried.
            btnSend.Enabled = false;
        }
        catch (Exception ex)
        {
            lblStatus.Text = "Slanje nije uspjelo: " + ex.Message;
        }
    }
}
