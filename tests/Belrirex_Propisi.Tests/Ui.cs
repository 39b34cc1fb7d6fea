using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using cls;
using db;

/// <summary>
/// Test helpers: a UI thread per test, answers to modal dialogs, private members, a fresh program
/// folder, frmBrowser as it stands after a passed licence check, and the stand-in servers.
/// </summary>
static class Ui
{
    public static readonly string BinDir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
    public static readonly string RepoDir = Path.GetFullPath(Path.Combine(BinDir, "../../../../.."));

    // One UI thread for every test: Mono's WindowsFormsSynchronizationContext posts to the thread
    // that first made a control, so BackgroundWorker events would be lost on a thread of its own.
    static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    static Ui()
    {
        Thread UiThread = new Thread(() =>
        {
            foreach (Action a in Work.GetConsumingEnumerable())
                a();
        }) { IsBackground = true };
        UiThread.SetApartmentState(ApartmentState.STA);
        UiThread.Start();
    }

    public static void Run(Action Body)
    {
        Run(Body, Work.Add);
    }

    /// <summary>On a thread of its own, for a test whose program ends with Application.Exit.</summary>
    public static void RunAlone(Action Body)
    {
        Run(Body, a =>
        {
            Thread Alone = new Thread(() => a());
            Alone.SetApartmentState(ApartmentState.STA);
            Alone.Start();
        });
    }

    static void Run(Action Body, Action<Action> Start)
    {
        Exception Error = null;
        ManualResetEventSlim Done = new ManualResetEventSlim();
        Start(() =>
        {
            try { Body(); }
            catch (Exception ex) { Error = ex; }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
                Done.Set();
            }
        });
        if (!Done.Wait(TimeSpan.FromMinutes(2)))
            throw new TimeoutException("The UI thread did not finish.");
        if (Error != null)
            ExceptionDispatchInfo.Capture(Error).Throw();
    }

    /// <summary>Answers the next visible form of that type (Mono's MessageBox is a "MessageBoxForm").</summary>
    public static void Answer(string FormType, Action<Form> Answer)
    {
        System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = 100 };
        Timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == FormType && x.Visible);
            if (f == null)
                return;
            Timer.Stop();
            Timer.Dispose();
            Answer(f);
        };
        Timer.Start();
    }

    public static void Answer(string FormType, DialogResult Result)
    {
        Answer(FormType, f => f.DialogResult = Result);
    }

    /// <summary>Pumps the UI thread until the condition holds.</summary>
    public static bool WaitFor(Func<bool> Condition, int Seconds = 20)
    {
        DateTime End = DateTime.Now.AddSeconds(Seconds);
        while (!Condition())
        {
            if (DateTime.Now > End)
                return false;
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return true;
    }

    public static T Field<T>(object o, string Name)
    {
        return (T)o.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    public static object Call(object o, string Name, params object[] Args)
    {
        try
        {
            return o.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, Args);
        }
        catch (TargetInvocationException ex)
        {
            ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
    }

    /// <summary>A new program folder: Data with the shipped schema, empty settings, no update check.</summary>
    public static string NewAppPath()
    {
        string Dir = Path.Combine(Path.GetTempPath(), "propisi-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(Dir, "Data"));
        File.Copy(Path.Combine(BinDir, "Data", "BelrirexLaw.sql"), Path.Combine(Dir, "Data", "BelrirexLaw.sql"));
        cVar.AppPath = Dir;
        cSettings.Init(Path.Combine(Dir, "Settings.xml"));
        cSettings.Set("ShowUpdate", "0");
        return Dir;
    }

    /// <summary>The database in the program folder, as Settings_Load names it (password aside).</summary>
    static string ConnectionString
    {
        get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + cVar.AppPath + @"\Data\BelrirexLaw"; }
    }

    /// <summary>
    /// frmBrowser shown as Load leaves it after a passed licence check: what Settings_Load sets then
    /// is set here (the connection string; for the administrator the menu and the new-version
    /// button), and the rest of Load runs as written.
    /// </summary>
    public static frmBrowser Browser(bool Admin)
    {
        frmBrowser f = new frmBrowser();
        f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, typeof(frmBrowser).GetMethod("frmBrowser_Load", BindingFlags.Instance | BindingFlags.NonPublic));

        cOleDbDatabase.ConnectionString = ConnectionString;
        if (Admin)
        {
            Field<Button>(f, "btnUpdateNew").Visible = true;
            Field<TreeView>(f, "tvPropisi").ContextMenuStrip = Field<ContextMenuStrip>(f, "cmContent");
        }

        f.Show();
        foreach (string Step in new[] { "Data_CheckForUpdate", "Data_LoadTree", "Data_LoadRijec", "ClearTemp" })
            Call(f, Step);
        return f;
    }

    public class Ids { public int Zakoni, Rad, Pdv, Pravilnik; }

    /// <summary>Propisi(3) > Zakoni > Zakon o radu [rad, ugovor], Zakon o PDV-u [porez], Pravilnik o PDV-u [porez].</summary>
    public static Ids Seed()
    {
        cOleDbDatabase.ConnectionString = ConnectionString;
        Ids I = new Ids();
        using (cDrvo oDrvo = new cDrvo())
        {
            I.Zakoni = oDrvo.Insert("Zakoni", "", "", 3, 1, "-1");
            I.Rad = oDrvo.Insert("Zakon o radu", "NN 93/14", "zor.htm", I.Zakoni, 1, I.Zakoni.ToString());
            I.Pdv = oDrvo.Insert("Zakon o PDV-u", "NN 73/13", "pdv.htm", I.Zakoni, 2, I.Zakoni.ToString());
            I.Pravilnik = oDrvo.Insert("Pravilnik o PDV-u", "NN 79/13", "", I.Zakoni, 3, I.Zakoni.ToString());
        }
        using (cRijec oRijec = new cRijec())
        using (cDrvoRijec oDrvoRijec = new cDrvoRijec())
        {
            oDrvoRijec.Insert(oRijec.Insert("rad"), I.Rad);
            oDrvoRijec.Insert(oRijec.Insert("ugovor"), I.Rad);
            oDrvoRijec.Insert(oRijec.Insert("porez"), I.Pdv);
            oDrvoRijec.Insert(oRijec.Insert("porez"), I.Pravilnik);
        }
        return I;
    }

    public static TreeNode Node(frmBrowser f, int Mbr_Drvo)
    {
        return Nodes(Field<TreeView>(f, "tvPropisi").Nodes).First(n => n.Tag.ToString() == Mbr_Drvo.ToString());
    }

    static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection Nodes)
    {
        foreach (TreeNode n in Nodes)
        {
            yield return n;
            foreach (TreeNode c in Ui.Nodes(n.Nodes))
                yield return c;
        }
    }

    /// <summary>Starts a stand-in from stubs/ and waits until it listens on the port.</summary>
    public static Process Stub(string Name, string Folder, int Port)
    {
        Directory.CreateDirectory(Folder);
        Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(RepoDir, "stubs", Name, "bin", "Debug", "net48", Name + ".exe") + "\" \"" + Folder + "\" " + Port) { UseShellExecute = false });
        for (int t = 0; t < 100; t++)
        {
            try
            {
                using (TcpClient c = new TcpClient("127.0.0.1", Port))
                    if (!p.HasExited)
                        return p;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        if (!p.HasExited)
            p.Kill();
        throw new TimeoutException(Name + " did not start.");
    }
}
