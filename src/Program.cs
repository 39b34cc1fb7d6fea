using System;
using System.Windows.Forms;

namespace Belrirex_Propisi
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            cSettings.Init(cVar.AppPath + @"\Settings.xml");

            try
            {
                Application.Run(new frmBrowser());
            }
            catch (ObjectDisposedException)
            {
                // Mono: Application.Exit in Load (the registration dialog cancelled) disposes the
                // window before Run shows it; the program ends there as it should.
            }
        }
    }
}
