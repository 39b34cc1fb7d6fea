using System;
using System.Windows.Forms;

public partial class frmRegistration : Form
{
    public enum eRegistrationType { New, Activation, Extend }

    private eRegistrationType RegistrationType;

    public frmRegistration(eRegistrationType RegistrationType)
    {
        InitializeComponent();

        this.RegistrationType = RegistrationType;

        if (RegistrationType == eRegistrationType.Activation)
            this.Text = "Aktivacija";
        else if (RegistrationType == eRegistrationType.Extend)
            this.Text = "Produženje pretplate";

        // The user sends this number to get an activation key for this machine.
        txtSerialNumber.Text = cRegistration.GetSerialNumber();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        string ActivationKey = txtActivationKey.Text.Trim();

        try
        {
            if (cRegistration.IsRegisterd(ActivationKey, RegistrationType))
            {
                cRegistration.ActivationSave(ActivationKey);
                cVar.ActivationKey = ActivationKey;

                this.DialogResult = DialogResult.OK;
                return;
            }

            lblStatus.Text = "Aktivacijski ključ nije ispravan.";
        }
        catch (Exception ex)
        {
            // IsRegisterd throws plain exceptions with messages written for the user; anything
            // else comes from a key that can't be read at all.
            lblStatus.Text = ex.GetType() == typeof(Exception) ? ex.Message : "Aktivacijski ključ nije ispravan.";
        }
    }
}
