/*
 * Exercises the settings screen, the application of the proxy, the mailed report of the error
 * dialog and the cEmail overloads. Mails go to an SMTP server process that is started once on port
 * 2525 and whose messages are read as .eml files from MailFolder. Mails clears that folder, runs
 * the send and waits for the files, and Decode makes them readable for Contains checks. The
 * settings tests write through the screen or cSettings and read Settings.xml back from the fresh
 * app folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>The settings screen, the error dialog's mailed report and cEmail (through the SMTP stand-in).</summary>
public class SettingsMailTests
{
    /// <summary>
    /// A folder unique to this run, so that mail files from other runs are never read.
    /// </summary>
    static readonly string MailFolder = Path.Combine(Path.GetTempPath(), "propisi-mail-" + Guid.NewGuid().ToString("N"));
    static Process Smtp;

    /// <summary>Sends through the SMTP stand-in and gives back each message it wrote, decoded.</summary>
    static string[] Mails(Action Send, int Count = 1)
    {
        // The server process is started on first use and killed when the test process exits.
        if (Smtp == null)
        {
            Smtp = Ui.Stub("SmtpServer", MailFolder, 2525);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Smtp.Kill();
        }
        // Old files are deleted so that only the messages from this send are counted.
        foreach (string f in Directory.GetFiles(MailFolder))
            File.Delete(f);

        Send();

        // Polls up to 100 times at 100 ms, about ten seconds, until Count files exist. On timeout
        // it returns what it found, and the caller's assertions fail. The files are sorted by
        // name.
        for (int t = 0; t < 100 && Directory.GetFiles(MailFolder, "*.eml").Length < Count; t++)
            Thread.Sleep(100);
        return Directory.GetFiles(MailFolder, "*.eml").OrderBy(f => f).Select(f => Decode(File.ReadAllText(f))).ToArray();
    }

    static string Decode(string Eml)
    {
        // Decodes RFC 2047 encoded words in UTF-8. B words are read as base64; in Q words an
        // underscore becomes a space and each =XX becomes one byte given in hex.
        Eml = Regex.Replace(Eml, @"=\?utf-8\?B\?([^?]*)\?=", m => Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value)), RegexOptions.IgnoreCase);
        Eml = Regex.Replace(Eml, @"=\?utf-8\?Q\?([^?]*)\?=", m => Encoding.UTF8.GetString(Regex.Matches(m.Groups[1].Value.Replace('_', ' '), "=([0-9A-F]{2})|.")
            .Cast<Match>().Select(c => c.Groups[1].Success ? Convert.ToByte(c.Groups[1].Value, 16) : (byte)c.Value[0]).ToArray()), RegexOptions.IgnoreCase);
        // The header ends at the first blank line. If the header declares base64 transfer
        // encoding, the body after that line is decoded as UTF-8 and the header is kept as it is.
        int Body = Eml.IndexOf("\r\n\r\n");
        if (Regex.IsMatch(Eml.Substring(0, Body), "Content-Transfer-Encoding: base64", RegexOptions.IgnoreCase))
            Eml = Eml.Substring(0, Body + 4) + Encoding.UTF8.GetString(Convert.FromBase64String(Eml.Substring(Body + 4).Trim()));
        return Eml;
    }

    [Fact]
    public void SettingsAreStoredAndReadBackAfterARestart()
    {
        Ui.Run(() =>
        {
            string Dir = Ui.NewAppPath();
            bool Checked = true;
            Ui.Answer("frmSettings", d =>
            {
                frmSettings f = (frmSettings)d;
                // The checkbox is read before it is set, which shows ShowUpdate off in a fresh
                // folder.
                Checked = f.cbShowUpdate.Checked;
                f.txtProxyAddress.Text = "proxy.local";
                f.txtProxyPort.Text = "3128";
                f.txtProxyUser.Text = "ivo";
                f.txtProxyPassword.Text = "tajna";
                f.cbShowUpdate.Checked = true;
                f.btnSave.PerformClick();
            });
            Ui.Field<Button>(Ui.Browser(false), "btnPostavke").PerformClick();
            Assert.False(Checked);

            // Reloading from the file stands for a restart. The checkbox is stored as 1, a key
            // never set reads as empty, and a new frmSettings fills its fields from the stored
            // values.
            cSettings.Init(Path.Combine(Dir, "Settings.xml"));
            Assert.Equal(new[] { "proxy.local", "3128", "ivo", "tajna", "1" },
                new[] { "ProxyAddress", "ProxyPort", "ProxyUser", "ProxyPassword", "ShowUpdate" }.Select(cSettings.Get));
            Assert.Equal("", cSettings.Get("NikadPostavljeno"));
            Assert.Equal("proxy.local", new frmSettings().txtProxyAddress.Text);
        });
    }

    [Fact]
    public void TheProxyFromTheSettingsIsAppliedAndWithoutOneNothingChanges()
    {
        Ui.NewAppPath();
        HttpWebRequest Plain = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:1/");
        IWebProxy Before = Plain.Proxy;
        // With no proxy settings, SetProxy leaves the request's proxy object untouched.
        cRequest.SetProxy(Plain);
        Assert.Same(Before, Plain.Proxy);

        cSettings.Set("ProxyAddress", "proxy.local");
        cSettings.Set("ProxyPort", "3128");
        cSettings.Set("ProxyUser", "ivo");
        cSettings.Set("ProxyPassword", "tajna");
        WebClient Client = new WebClient();
        cRequest.SetProxy(Client);

        WebProxy Proxy = (WebProxy)Client.Proxy;
        // The address and port are combined into one URI, and the user and password become network
        // credentials.
        Assert.Equal(new Uri("http://proxy.local:3128/"), Proxy.Address);
        Assert.Equal("tajna", ((NetworkCredential)Proxy.Credentials).Password);
    }

    [Fact]
    public void TheSettingsScreenOpensRegistrationAsActivationAndAsExtend()
    {
        Ui.Run(() =>
        {
            Ui.NewAppPath();
            frmSettings f = new frmSettings();
            f.Show();
            string Shown = "";
            foreach (Button b in new[] { f.btnActivation, f.btnExtend })
            {
                // Each button opens frmRegistration, whose title names the mode. The callback
                // records the title and cancels.
                Ui.Answer("frmRegistration", d => { Shown += d.Text + ";"; d.DialogResult = DialogResult.Cancel; });
                b.PerformClick();
            }
            Assert.Equal("Aktivacija;Produženje pretplate;", Shown);
        });
    }

    [Fact]
    public void AnUnhandledErrorOpensTheErrorDialogWhoseReportReachesTheAdministrator()
    {
        string[] Sent = Mails(() => Ui.Run(() =>
        {
            Ui.NewAppPath();
            string Status = null;
            Ui.Answer("frmError", d =>
            {
                ((frmError)d).btnSend.PerformClick();
                Status = ((frmError)d).lblStatus.Text;
                d.Close();
            });
            // The thread-exception handler is invoked directly with a made-up error. The callback
            // sends the report and reads the status before closing the dialog.
            Ui.Call(new frmBrowser(), "Application_ThreadException", null, new ThreadExceptionEventArgs(new InvalidOperationException("Veza je pukla")));
            Assert.Equal("Izvještaj je poslan administratoru.", Status);
        }));

        Assert.Single(Sent);
        // The report goes to cVar.mailAdmin, with the error message in the subject and the
        // exception's text, type included, in the body.
        Assert.Contains("To: " + cVar.mailAdmin, Sent[0]);
        Assert.Contains("Subject: Greška: Veza je pukla", Sent[0]);
        Assert.Contains("System.InvalidOperationException: Veza je pukla", Sent[0]);
    }

    [Fact]
    public void EmailOverloadsSendFromToAndReplyToAsGiven()
    {
        string[] Sent = Mails(() =>
        {
            cEmail.SendEmail("ana@nn.example", "Jedan", "Tijelo 1");
            cEmail.SendEmail("ured@nn.example", "ana@nn.example", "Dva", "Tijelo 2");
            MailMessage Mail = new MailMessage { Subject = "Tri", Body = "Tijelo 3" };
            Mail.To.Add("ana@nn.example");
            cEmail.SendEmail(Mail);
            cEmail.SendEmail("ured@nn.example", "Ured", "odgovor@nn.example", "ana@nn.example", "Ana", "Cetiri", "Tijelo 4");
        }, 4);

        string One = Sent.Single(m => m.Contains("Subject: Jedan"));
        // The overloads without a sender use the configured default address, and the overload
        // given one sends from it. The seven-argument overload keeps the default address but shows
        // the given name, sets the given reply address and names the recipient.
        Assert.Contains("From: admin@mailhost.example", One);
        Assert.Contains("To: ana@nn.example", One);
        Assert.Contains("From: ured@nn.example", Sent.Single(m => m.Contains("Subject: Dva")));
        Assert.Contains("From: admin@mailhost.example", Sent.Single(m => m.Contains("Subject: Tri")));
        string Four = Sent.Single(m => m.Contains("Subject: Cetiri"));
        Assert.Contains("From: \"Ured\" <admin@mailhost.example>", Four);
        Assert.Contains("Reply-To: \"Ured\" <odgovor@nn.example>", Four);
        Assert.Contains("To: \"Ana\" <ana@nn.example>", Four);
        Assert.Contains("Tijelo 4", Four);
    }
}
