/*
 * Runs the content update cycle end to end against an update server process on port 8731 that
 * serves the Packages folder. One fresh folder builds version 2 as administrator through
 * frmUpdateMake. A second fresh folder at version 0 then sees the notice in ssStatus, downloads
 * through frmUpdate, and ends with the document, five tree rows and VersionContent 2. The other
 * tests check a silent start when no server answers, and that a cancelled cFileDownload leaves no
 * file. The waits poll, because the update check and the download finish after the calls that
 * start them return.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using cls;
using db;
using Xunit;

/// <summary>Content updates through the update-server stand-in, and the download itself.</summary>
public class UpdateTests
{
    /// <summary>
    /// The status strip's items: none, the Ažuriraj button alone, or the notice, an empty item and
    /// the button.
    /// </summary>
    static ToolStripItemCollection Status(frmBrowser f)
    {
        return Ui.Field<StatusStrip>(f, "ssStatus").Items;
    }

    [Fact]
    public void ANewVersionMadeByTheAdministratorIsAnnouncedDownloadedAndUnpacked()
    {
        string Packages = Path.Combine(Path.GetTempPath(), "propisi-verzije-" + Guid.NewGuid().ToString("N"));
        Process Server = Ui.Stub("UpdateServer", Packages, 8731);
        try
        {
            Ui.Run(() =>
            {
                // The administrator's folder: content with a document, packed as version 2.
                string Admin = Ui.NewAppPath();
                Ui.Seed();
                // A document under Data goes into the package, so the user side can check that it
                // arrives unchanged.
                File.WriteAllText(Path.Combine(Admin, "Data", "zor.htm"), "<html>Zakon o radu</html>");
                string Proposed = null;
                Ui.Answer("frmUpdateMake", d =>
                {
                    frmUpdateMake m = (frmUpdateMake)d;
                    // In a fresh folder the proposed version is 1, and the test overrides it with
                    // 2.
                    Proposed = m.txtVerzija.Text;
                    m.txtVerzija.Text = "2";
                    m.txtNaziv.Text = "Prosinac 2026";
                    m.txtFolder.Text = Packages;
                    m.btnNapravi.PerformClick();
                    m.Close();
                });
                Ui.Field<Button>(Ui.Browser(true), "btnUpdateNew").PerformClick();
                Assert.Equal("1", Proposed);

                // A user's program at version 0 with an empty database.
                string User = Ui.NewAppPath();
                // ShowUpdate set to 1 makes the browser check for updates when it opens.
                cSettings.Set("ShowUpdate", "1");
                frmBrowser f = Ui.Browser(false);
                Assert.True(Ui.WaitFor(() => Status(f).Count == 3));
                Assert.Equal(new[] { "Obavijest: Dostupno ažuriranje aplikacije", "", "Ažuriraj" }, Status(f).Cast<ToolStripItem>().Select(i => i.Text));

                string Offered = null;
                int Progress = 0;
                Ui.Answer("frmUpdate", d =>
                {
                    frmUpdate u = (frmUpdate)d;
                    Offered = u.lblVerzija.Text;
                    // Registered before Preuzmi, so the message box raised by the download is
                    // closed with OK.
                    Ui.Answer("MessageBoxForm", DialogResult.OK);
                    u.btnPreuzmi.PerformClick();
                    Ui.WaitFor(() => u.lblStatus.Text != "");
                    // Waits for the progress bar to reach 100, with a limit of 5.
                    Ui.WaitFor(() => u.pbDownload.Value == 100, 5);
                    Progress = u.pbDownload.Value;
                    u.Close();
                });
                ((ToolStripButton)Status(f)[2]).PerformClick();

                Assert.Equal("Nova verzija: Prosinac 2026", Offered);
                Assert.Equal(100, Progress);
                Assert.Equal("<html>Zakon o radu</html>", File.ReadAllText(Path.Combine(User, "Data", "zor.htm")));
                using (cDrvo oDrvo = new cDrvo())
                    Assert.Equal(5, oDrvo.Select().Rows.Count);
                cSettings.Init(Path.Combine(User, "Settings.xml"));
                Assert.Equal(2, cVar.VersionContent);

                // The next check finds nothing newer: only the button.
                frmBrowser g = Ui.Browser(false);
                Assert.True(Ui.WaitFor(() => Status(g).Count > 0));
                // A fixed wait gives a late notice time to appear, if one were coming. Only the
                // button may be there.
                Ui.WaitFor(() => false, 1);
                Assert.Equal(new[] { "Ažuriraj" }, Status(g).Cast<ToolStripItem>().Select(i => i.Text));
            });
        }
        finally
        {
            Server.Kill();
        }
    }

    [Fact]
    public void WithTheServerStoppedTheStartGoesOnWithoutAMessage()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            cSettings.Set("ShowUpdate", "1");
            frmBrowser f = Ui.Browser(false);

            // A fixed wait of 3 lets the failed check finish. After it, the strip must be empty
            // and no other form may be visible.
            Ui.WaitFor(() => false, 3);

            Assert.Empty(Status(f));
            Assert.Equal(new[] { "frmBrowser" }, Application.OpenForms.Cast<Form>().Where(x => x.Visible).Select(x => x.GetType().Name));
        });
    }

    [Fact]
    public void ACancelledDownloadLeavesNoPartialFile()
    {
        // A slow server that gives no size: a kilobyte every 100 ms.
        HttpListener Slow = new HttpListener();
        Slow.Prefixes.Add("http://127.0.0.1:8733/");
        Slow.Start();
        // Each request gets 1000 chunks of 1000 bytes with no length header, so the download is
        // still running when it is stopped. Exceptions after Stop are swallowed, and the loop ends
        // once the listener stops.
        new Thread(() =>
        {
            while (Slow.IsListening)
            {
                try
                {
                    HttpListenerContext c = Slow.GetContext();
                    for (int t = 0; t < 1000; t++)
                    {
                        c.Response.OutputStream.Write(new byte[1000], 0, 1000);
                        c.Response.OutputStream.Flush();
                        Thread.Sleep(100);
                    }
                }
                catch (Exception) { }
            }
        }) { IsBackground = true }.Start();

        try
        {
            string Folder = Ui.NewAppPath();
            string File = Path.Combine(Folder, "Propisi.zip");
            cFileDownload oDownload = new cFileDownload();
            RunWorkerCompletedEventArgs Done = null;
            // Only the progress is subscribed; the end is read from the worker itself.
            oDownload.ProgressChanged += (s, e) => { if (System.IO.File.Exists(File)) oDownload.Stop(); };
            oDownload.oBW.RunWorkerCompleted += (s, e) => Done = e;

            oDownload.Download("http://127.0.0.1:8733/Propisi.zip", Folder);

            // Waits up to about ten seconds for completion. A cancelled result and no Propisi.zip
            // on disk mean the partial file was removed.
            for (int t = 0; t < 100 && Done == null; t++)
                Thread.Sleep(100);
            Assert.True(Done.Cancelled);
            Assert.False(System.IO.File.Exists(File));
        }
        finally
        {
            Slow.Stop();
        }
    }
}
