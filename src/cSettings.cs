/*
 * Keeps application options as name/value string pairs in one static DataSet that is loaded from
 * and saved to an XML file. Init must run first: it records the file path and either reads the
 * file or builds an empty ConfigValues table with OptionName and OptionValue columns. Get and Set
 * then filter that table by name, and Store writes the whole DataSet back. All state is static, so
 * the whole process shares one set of options.
 */
using System;
using System.Data;
using System.IO;

	
public class cSettings
{
    /// <summary>
    /// Stays null until Init runs, so Get, Set and Store depend on Init having been called.
    /// </summary>
    private static DataSet DSoptions;

    private static string _Filename;
    public static string Filename
    {
        get
        {
            return _Filename;
        }
        set
        {
            _Filename = value;
        }
    }


    /// <summary>
    /// Session options
    /// </summary>
    /// <param name="ConfigFile">The path for storing the config file</param>
    public static void Init(string ConfigFile)
    {
        _Filename = ConfigFile;
        DSoptions = new DataSet("ConfigOpt");

        // When the file is missing, or it cannot be read or parsed, the code falls back to the
        // same empty ConfigValues table. Either way Get and Set have a table to work on.
        if (File.Exists(ConfigFile))
        {
            try
            {
                // The whole file is read into a string and the file is closed before parsing, so
                // the file is not held open while ReadXml runs.
                FileStream fileStream = new FileStream(_Filename, System.IO.FileMode.Open);
                StreamReader reader = new StreamReader(fileStream);
                string strXML = reader.ReadToEnd();
                reader.Close();
                fileStream.Close();

                StringReader theReader = new StringReader(strXML);
                // The XML must hold a ConfigValues table, which is the layout Store writes.
                DSoptions.ReadXml(theReader);
            }
            catch (Exception)
            {
                DataTable starttable = new DataTable("ConfigValues");
                starttable.Columns.Add("OptionName", Type.GetType("System.String"));
                starttable.Columns.Add("OptionValue", Type.GetType("System.String"));
                DSoptions.Tables.Add(starttable);
            }

        }
        else
        {
            //Init a new DataTable
            DataTable starttable = new DataTable("ConfigValues");
            starttable.Columns.Add("OptionName", Type.GetType("System.String"));
            starttable.Columns.Add("OptionValue", Type.GetType("System.String"));
            DSoptions.Tables.Add(starttable);
        }
    }

    /// <summary>
    /// Store the data 
    /// </summary>
    public static void Store()
    {
        Store(_Filename);
    }
    /// <summary>
    /// Store the data to a location
    /// </summary>
    /// <param name="ConfigFile">Path and name for file</param>
    public static void Store(string ConfigFile)
    {
        // Also repoints Filename, so a later parameterless Store writes to this new path.
        _Filename = ConfigFile;
        DSoptions.WriteXml(ConfigFile);
    }

    /// <summary>
    /// Get a setting value
    /// </summary>
    /// <param name="OptionName">The name of the option</param>
    /// <returns>Requested string value. Empty string if option was not found.</returns>
    public static string Get(string OptionName)
    {
        DataView Dvw = DSoptions.Tables["ConfigValues"].DefaultView;
        // The filter is set on the table's shared DefaultView and stays in place after the call.
        // When a name occurs more than once, only the first matching row is used.
        Dvw.RowFilter = "OptionName='" + OptionName + "'";
        if (Dvw.Count > 0)
        {
            return Convert.ToString(Dvw[0]["OptionValue"]);
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Set a new option value
    /// </summary>
    /// <param name="OptionName">The name of the option</param>
    /// <param name="OptionValue">A new value for specified option</param>
    public static void Set(string OptionName, string OptionValue)
    {
        DataView Dvw = DSoptions.Tables["ConfigValues"].DefaultView;
        Dvw.RowFilter = "OptionName='" + OptionName + "'";
        if (Dvw.Count > 0)
        {
            // Editing through the view row changes the underlying table row.
            Dvw[0]["OptionValue"] = OptionValue;
        }
        else
        {
            // An unknown name is appended as a new row. All changes stay in memory until Store is
            // called.
            DataRow NewRow = DSoptions.Tables["ConfigValues"].NewRow();
            NewRow["OptionName"] = OptionName;
            NewRow["OptionValue"] = OptionValue;
            DSoptions.Tables["ConfigValues"].Rows.Add(NewRow);
        }
    }
}
