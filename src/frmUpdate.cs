/*
 * Asks the update web service for the newest content version when the form opens, lets the user
 * download that version's Propisi.zip from the configured UpdateUrl, then unpacks it over the Data
 * folder and records the new version in settings. The load handler fills VersionNew and
 * FolderName, which the download click uses to build the URL and the completion handler stores.
 * oDownload is non-null only while a download runs, and that decides whether the cancel button
 * stops the download or closes the form.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Belrirex_Propisi.PropisiService;
using Ionic.Zip;

/// <summary>
/// Downloads the newest content version from the update server and unpacks it into the Data folder.
/// </summary>
public partial class frmUpdate : Form
{
    private int VersionNew;
    private string FolderName;
    private string DownloadFilename;
    private cFileDownload oDownload;

    public frmUpdate()
    {
        InitializeComponent();
    }

    private void frmUpdate_Load(object sender, EventArgs e)
    {
        try
        {
            Propisi Service = new Propisi();
            cRequest.SetProxy(Service);

            // Version number, folder name and version name, as in frmBrowser.Data_CheckForUpdate_Finished.
            string[] Version = cEncrypt.Decrypt64(Service.UpdateCheck(cVar.ActivationKey)).Split(cVar.Delimiter3, StringSplitOptions.None);

            // Version[0] must parse as an integer and the reply must have at least three parts;
            // otherwise the exception lands in the catch below, and the download stays disabled
            // just as when the server cannot be reached.
            VersionNew = Convert.ToInt32(Version[0]);
            FolderName = Version[1];

            if (VersionNew > cVar.VersionContent)
                lblVerzija.Text = "Nova verzija: " + Version[2];
            else
            {
                lblVerzija.Text = "Instalirana je najnovija verzija: " + Version[2];
                btnPreuzmi.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            lblVerzija.Text = "Poslužitelj za ažuriranje nije dostupan.";
            btnPreuzmi.Enabled = false;
        }
    }

    private void btnPreuzmi_Click(object sender, EventArgs e)
    {
        btnPreuzmi.Enabled = false;

        string Folder = Path.Combine(cVar.AppPath, "Update");
        Directory.CreateDirectory(Folder);
        DownloadFilename = Path.Combine(Folder, "Propisi.zip");

        oDownload = new cFileDownload();
        oDownload.ProgressChanged += new cFileDownload.ChangedEventHandler(oDownload_ProgressChanged);
        oDownload.DownloadCompleted += new cFileDownload.CompletedEventHandler(oDownload_DownloadCompleted);

        // FolderName is appended straight to UpdateUrl, so the setting needs its trailing
        // separator: a URL ending in '/' plus folder 12 gives '.../12/Propisi.zip'. The completion
        // handler reads DownloadFilename, so the file must end up under that name in Folder.
        oDownload.Download(ConfigurationManager.AppSettings["UpdateUrl"] + FolderName + "/Propisi.zip", Folder);
    }

    private void oDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        pbDownload.Value = Math.Min(Math.Max(e.ProgressPercentage, 0), 100);
    }

    private void oDownload_DownloadCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Cleared first so that btnOdustani closes the form instead of calling Stop on a download
        // that has already finished.
        oDownload = null;

        if (e.Cancelled)
        {
            lblStatus.Text = "Preuzimanje je prekinuto.";
            btnPreuzmi.Enabled = true;
            return;
        }

        if (e.Error != null)
        {
            lblStatus.Text = "Preuzimanje nije uspjelo: " + e.Error.Message;
            btnPreuzmi.Enabled = true;
            return;
        }

        using (ZipFile Zip = ZipFile.Read(DownloadFilename))
        {
            Zip.ExtractAll(Path.Combine(cVar.AppPath, "Data"), ExtractExistingFileAction.OverwriteSilently);
        }

        // Stored only after extraction succeeds: if reading or unpacking the zip throws, the old
        // version number stays and the update can be repeated.
        cSettings.Set("VersionContent", VersionNew.ToString());
        cSettings.Store();

        lblStatus.Text = "Ažuriranje je završeno. Ponovno pokrenite aplikaciju.";
        MessageBox.Show(lblStatus.Text, "Ažuriranje");
    }

    private void btnOdustani_Click(object sender, EventArgs e)
    {
        if (oDownload != null)
            oDownload.Stop();
        else
            this.Close();
    }
}
