/*
 * Settings dialog that fills its controls from stored proxy and update-check values when built and
 * writes them back on save. It also opens the registration dialog in activation or extension mode.
 */
using System;
using System.Windows.Forms;

public partial class frmSettings : Form
{
    public frmSettings()
    {
        InitializeComponent();

        txtProxyAddress.Text = cSettings.Get("ProxyAddress");
        txtProxyPort.Text = cSettings.Get("ProxyPort");
        txtProxyUser.Text = cSettings.Get("ProxyUser");
        txtProxyPassword.Text = cSettings.Get("ProxyPassword");
        // Any stored value other than "0", including an empty one, checks the box.
        cbShowUpdate.Checked = cVar.ShowUpdate != "0";
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        cSettings.Set("ProxyAddress", txtProxyAddress.Text.Trim());
        cSettings.Set("ProxyPort", txtProxyPort.Text.Trim());
        cSettings.Set("ProxyUser", txtProxyUser.Text.Trim());
        // Only the password is stored without trimming, so leading or trailing spaces are kept.
        cSettings.Set("ProxyPassword", txtProxyPassword.Text);
        cSettings.Set("ShowUpdate", cbShowUpdate.Checked ? "1" : "0");

        cSettings.Store();

        // Setting DialogResult closes the modal dialog with OK; Cancel skips every Set and the
        // Store call.
        this.DialogResult = DialogResult.OK;
    }

    private void btnActivation_Click(object sender, EventArgs e)
    {
        frmRegistration f = new frmRegistration(frmRegistration.eRegistrationType.Activation);

        f.ShowDialog();
    }

    private void btnExtend_Click(object sender, EventArgs e)
    {
        frmRegistration f = new frmRegistration(frmRegistration.eRegistrationType.Extend);

        f.ShowDialog();
    }
}
