/*
 * Holds process-wide static values taken from the running assembly's location, and two properties
 * that read settings again on every access.
 */
using System;
using System.IO;

public class cVar
{
    public static string AppPath = Path.GetDirectoryName(typeof(cVar).Assembly.Location);

    public static string assemblyName = Path.GetFileName(typeof(cVar).Assembly.Location);

    public static string[] Delimiter3 = { "#|#" };

    public static string ActivationKey = "";

    public static string mailAdmin = "admin@mailhost.example";

    public static string ShowUpdate
    {
        get { return cSettings.Get("ShowUpdate"); }
    }

    public static int VersionContent
    {
        get
        {
            int Version;
            // TryParse leaves Version at 0 when the setting is missing or not numeric, so such
            // values read as 0.
            int.TryParse(cSettings.Get("VersionContent"), out Version);
            return Version;
        }
    }
}
