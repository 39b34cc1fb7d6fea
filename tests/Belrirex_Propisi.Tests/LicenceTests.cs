/*
 * Covers the licence path at start: Program.Main raising frmRegistration, the refusal of bad
 * activation keys in that form, and the saving and loading of a key by cRegistration. The last
 * test runs with the current directory set to the new app folder and restores it in finally.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>The start and the licence check: the registration dialog and the key file.</summary>
public class LicenceTests
{
    [Fact]
    public void StartShowsTheRegistrationDialogWithTheSerialNumberAndCancelEndsTheProgram()
    {
        Ui.RunAlone(() =>
        {
            string Dir = Ui.NewAppPath();
            string Serial = null, Error = null;
            Ui.Answer("frmRegistration", d =>
            {
                Serial = ((frmRegistration)d).txtSerialNumber.Text;
                ((frmRegistration)d).btnCancel.PerformClick();
            });
            Ui.Answer("frmError", d => { Error = ((frmError)d).txtDetails.Text; d.Close(); });

            // Main is private and static, so it is invoked through reflection. It returns once the
            // registration dialog is cancelled.
            typeof(Belrirex_Propisi.Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            Assert.Equal(cRegistration.GetSerialNumber(), Serial);
            // The serial shown must be the one GetSerialNumber computes and must not be 0. No
            // error dialog may appear.
            Assert.NotEqual("0", Serial);
            Assert.Null(Error);
            // After the run, an Update folder exists under the app folder.
            Assert.True(Directory.Exists(Path.Combine(Dir, "Update")));
        });
    }

    [Fact]
    public void AnEmptyOrWrongKeyIsRefusedAndTheDialogStays()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            frmRegistration f = new frmRegistration(frmRegistration.eRegistrationType.New);
            f.Show();

            // Each of the three unacceptable keys must set the same status text and leave
            // DialogResult as None, so the form stays open.
            foreach (string Key in new[] { "", "bm90IGEga2V5", "not base64 at all" })
            {
                f.lblStatus.Text = "";
                f.txtActivationKey.Text = Key;
                f.btnOK.PerformClick();

                Assert.Equal("Aktivacijski ključ nije ispravan.", f.lblStatus.Text);
                Assert.Equal(DialogResult.None, f.DialogResult);
            }
            // None of the refused keys is saved.
            Assert.Equal("", cRegistration.ActivationKey_Load());
        });
    }

    [Fact]
    public void ASavedKeyIsWhatTheStartReadsAndOneThatDoesNotFitIsRefused()
    {
        string Dir = Ui.NewAppPath();
        string Cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Dir;
        try
        {
            cRegistration.ActivationSave("c2F2ZWQga2V5");

            Assert.Equal("c2F2ZWQga2V5", cRegistration.ActivationKey_Load());
            // A saved key that does not fit is still loaded and copied into cVar.ActivationKey,
            // but IsRegisterd gives false.
            Assert.False(cRegistration.IsRegisterd());
            Assert.Equal("c2F2ZWQga2V5", cVar.ActivationKey);
        }
        finally
        {
            Environment.CurrentDirectory = Cwd;
        }
    }
}
