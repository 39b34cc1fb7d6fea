using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;

/// <summary>
/// Packs the Data folder (database and documents) as a new content version: the folder
/// &lt;folder&gt;\&lt;number&gt; holds Propisi.zip and Naziv.txt (the version name), as the update server serves it.
/// </summary>
public partial class frmUpdateMake : Form
{
    public frmUpdateMake()
    {
        InitializeComponent();

        txtVerzija.Text = (cVar.VersionContent + 1).ToString();
        txtFolder.Text = Path.Combine(cVar.AppPath, "Verzije");
    }

    private void btnNapravi_Click(object sender, EventArgs e)
    {
        int Version;
        if (!int.TryParse(txtVerzija.Text, out Version))
        {
            lblStatus.Text = "Broj verzije mora biti cijeli broj.";
            return;
        }

        string Folder = Path.Combine(txtFolder.Text, Version.ToString());
        Directory.CreateDirectory(Folder);

        using (ZipFile Zip = new ZipFile())
        {
            Zip.AddDirectory(Path.Combine(cVar.AppPath, "Data"));
            Zip.Save(Path.Combine(Folder, "Propisi.zip"));
        }

        File.WriteAllText(Path.Combine(Folder, "Naziv.txt"), txtNaziv.Text, Encoding.UTF8);

        lblStatus.Text = "Verzija " + Version + " je spremljena u " + Folder;
    }
}
