/*
 * Reads and writes the Drvo, Rijec and Drvo_Rijec tables, where Drvo rows point to a parent
 * through Mbr_DrvoParent and are ordered by Order_Id. Each class inherits a base that lazily
 * creates one cOleDbDatabase per object and disposes it. Methods build SQL by concatenation,
 * escape text with SqlText, reduce numeric strings with SqlNumber, and run the result through DB.
 */
using System;
using System.Data;
using cls;

[System.Diagnostics.DebuggerStepThrough()]
public class cDbGeneric: IDisposable
{
    cOleDbDatabase _DB = null;
    public cDbGeneric()
    {
    }
    /// <summary>
    /// Created on first access and reused by every later call on this object; Dispose releases it
    /// only if it was created.
    /// </summary>
    public cOleDbDatabase DB {
        get {
            if (_DB == null)
                _DB = new cOleDbDatabase();
            return _DB;
        }
        set {
            if (_DB == value)
                return;
            _DB = value;
        }
    }

    protected static string SqlText(string Value)
    {
        // Doubles single quotes so the value can sit inside a quoted SQL literal, so it's becomes
        // it''s; null becomes an empty string.
        if (Value == null)
            return string.Empty;
        return Value.Replace("'", "''");
    }

    protected static string SqlNumber(string Value)
    {
        int Number;
        // Returns the integer formatted invariantly, or the SQL literal null when the text is not
        // an int: "42" gives 42, and "abc" or "" gives null.
        if (int.TryParse(Value, out Number))
            return Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        return "null";
    }

    #region " IDisposable Support "
    private bool _disposedValue = false;

    private void Dispose(bool disposing)
    {
        if (!_disposedValue) {
            if (disposing) {
                if (_DB != null)
                    _DB.Dispose();
            }
        }
        // Set even on a second call, so repeated Dispose calls do nothing further.
        _disposedValue = true;
    }
    public void Dispose()
    {
        // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion


}

namespace db
{
    class cDrvo : cDbGeneric
    {
        public DataTable Select()
        {
            cOleDbParameters P = new cOleDbParameters();
            return DB.Sql_Select("Select * from Drvo Order by Order_Id", P);
        }

        public DataRow Select(int Mbr_Drvo)
        {
            cOleDbParameters P = new cOleDbParameters();
            try {
                // Rows[0] throws IndexOutOfRangeException when no row matches, and that case
                // returns null.
                return DB.Sql_Select("Select * from Drvo WHERE Mbr_Drvo = " + Mbr_Drvo.ToString(), P).Rows[0];
            } catch (IndexOutOfRangeException) {
                return null;
            }

        }

        public int Select_Max(int Mbr_DrvoParent)
        {
            cOleDbParameters P = new cOleDbParameters();
            // Gives the next free Order_Id among the children of one parent, so siblings with 1, 2
            // and 5 give 6. With no children MAX yields NULL, and the first child gets 1.
            object R = DB.Sql_ExecScalar("Select MAX(Order_Id)+1 FROM Drvo WHERE Mbr_DrvoParent = " + Mbr_DrvoParent.ToString(), P);
            if (R.Equals(DBNull.Value))
                R = 1;
            return (int)R;
        }

        public int Insert(string Naslov, string Reference, string Filename, int Mbr_DrvoParent, int OrderId, string Drvo_SubRoot)
        {
            cOleDbParameters P = new cOleDbParameters();
            // An empty file name is stored as NULL; any other name is escaped and quoted.
            if (Filename == string.Empty)
                Filename = "null";
            else
                Filename = "'" + SqlText(Filename) + "'";

            // "-1" means no sub-root and is stored as NULL. Other values go through SqlNumber, so
            // "7" stores 7 and non-numeric text also becomes NULL.
            if (Drvo_SubRoot == "-1")
                Drvo_SubRoot = "null";
            else
                Drvo_SubRoot = SqlNumber(Drvo_SubRoot);
            // The value Sql_Insert returns is converted to int and passed back to the caller.
            return Convert.ToInt32(DB.Sql_Insert("INSERT INTO Drvo (Mbr_DrvoParent,Naslov,Order_ID,FileName,Reference,Drvo_SubRoot) VALUES (" + Mbr_DrvoParent.ToString() + ",'" + SqlText(Naslov) + "','" + OrderId.ToString() + "'," + Filename + ",'" + SqlText(Reference) + "'," + Drvo_SubRoot + ")", P));
        }

        public void Update(int Mbr_Drvo, string Naslov, string Reference, string Filename, string Drvo_SubRoot)
        {
            cOleDbParameters P = new cOleDbParameters();
            if (Filename == string.Empty)
                Filename = "null";
            else
                Filename = "'" + SqlText(Filename) + "'";

            // Uses the same NULL mapping as Insert for the file name and the sub-root.
            if (Drvo_SubRoot == "-1")
                Drvo_SubRoot = "null";
            else
                Drvo_SubRoot = SqlNumber(Drvo_SubRoot);

            DB.Sql_Exec("UPDATE Drvo SET Naslov = '" + SqlText(Naslov) + "',FileName = " + Filename + ", Reference = '" + SqlText(Reference) + "', Drvo_SubRoot = " + Drvo_SubRoot + " WHERE Mbr_Drvo = " + Mbr_Drvo.ToString(), P);
        }
        /// <summary>
        /// Moves a node under another parent without changing its Order_Id; Update_Order sets the
        /// position separately.
        /// </summary>
        public int Update_Mbr_DrvoParent(int Mbr_Drvo, int Mbr_DrvoParent)
        {
            cOleDbParameters P = new cOleDbParameters();
            return Convert.ToInt32(DB.Sql_Insert("UPDATE Drvo SET Mbr_DrvoParent = " + Mbr_DrvoParent.ToString() + " WHERE Mbr_Drvo = " + Mbr_Drvo.ToString(), P));
        }

        public int Update_Order(int Mbr_Drvo, int Order_Id)
        {
            cOleDbParameters P = new cOleDbParameters();
            return Convert.ToInt32(DB.Sql_Insert("UPDATE Drvo SET Order_Id = " + Order_Id.ToString() + " WHERE Mbr_Drvo = " + Mbr_Drvo.ToString(), P));
        }

        public void Delete(int Mbr_Drvo)
        {
            cOleDbParameters P = new cOleDbParameters();
            DB.Sql_Exec("DELETE FROM Drvo WHERE Mbr_Drvo = " + Mbr_Drvo.ToString(), P);
        }
    }

    class cDrvoRijec : cDbGeneric
    {
        public DataTable Select(int Mbr_Rijec)
        {
            cOleDbParameters P = new cOleDbParameters();
            // Returns the nodes linked to one word, in tree order, with each node's Drvo_SubRoot.
            return DB.Sql_Select("SELECT Drvo.Mbr_Drvo, Drvo.Naslov, Drvo_SubRoot FROM Drvo_Rijec INNER JOIN Drvo On Drvo.Mbr_Drvo = Drvo_Rijec.Mbr_Drvo Where Mbr_Rijec = " + Mbr_Rijec.ToString() + " Order by Order_Id", P);
        }
        public DataTable SelectByMbrDrvo(int Mbr_Drvo)
        {
            cOleDbParameters P = new cOleDbParameters();
            // Returns the words linked to one node, in alphabetical order.
            return DB.Sql_Select("SELECT Drvo_Rijec.Mbr_Drvo, Drvo_Rijec.Mbr_Rijec, Rijec.Rijec FROM Drvo_Rijec INNER JOIN Rijec On Rijec.Mbr_Rijec = Drvo_Rijec.Mbr_Rijec Where Drvo_Rijec.Mbr_Drvo = " + Mbr_Drvo.ToString() + " Order by Rijec", P);
        }

        public void Insert(int Mbr_Rijec, int Mbr_Drvo)
        {
            cOleDbParameters P = new cOleDbParameters();
            DB.Sql_Exec("INSERT INTO Drvo_Rijec (Mbr_Rijec, Mbr_Drvo) VALUES (" + Mbr_Rijec.ToString() + "," + Mbr_Drvo.ToString() + ")", P);
        }

        public void Delete(int Mbr_Rijec, int Mbr_Drvo)
        {
            cOleDbParameters P = new cOleDbParameters();
            DB.Sql_Insert("DELETE FROM Drvo_Rijec Where Mbr_Rijec =" + Mbr_Rijec.ToString() + " AND Mbr_Drvo = " + Mbr_Drvo.ToString(), P);
        }
    }


    class cRijec : cDbGeneric
    {
        public DataTable Select()
        {
            cOleDbParameters P = new cOleDbParameters();
            return DB.Sql_Select("Select * from Rijec Order by Rijec", P);
        }
        public DataTable Select_SubRoot()
        {
            cOleDbParameters P = new cOleDbParameters();
            // Lists each word once per distinct sub-root among its linked nodes, because DISTINCT
            // covers all Rijec columns plus Drvo_SubRoot.
            return DB.Sql_Select("SELECT DISTINCT Rijec.*,Drvo_SubRoot FROM Rijec,Drvo_Rijec,Drvo WHERE Rijec.Mbr_Rijec=Drvo_Rijec.Mbr_Rijec AND Drvo_Rijec.Mbr_Drvo=Drvo.Mbr_Drvo ORDER BY Rijec", P);
        }

        public DataRow Select(string Rijec)
        {
            cOleDbParameters P = new cOleDbParameters();
            try {
                return DB.Sql_Select("Select * from Rijec WHERE Rijec = '" + SqlText(Rijec) + "'", P).Rows[0];
            } catch (IndexOutOfRangeException) {
                return null;
            }
        }

        public DataTable Select_DistinctRijec()
        {
            cOleDbParameters P = new cOleDbParameters();
            return DB.Sql_Select("SELECT DISTINCT Rijec.Rijec FROM Rijec ORDER BY Rijec", P);
        }

        public int Insert(string Rijec)
        {
            cOleDbParameters P = new cOleDbParameters();

            // A word that already exists returns its Mbr_Rijec and nothing is inserted, so words
            // added only through this method appear once.
            DataRow R = Select(Rijec);
            if (R != null)
                return (int)R["Mbr_Rijec"];
            else
               return Convert.ToInt32(DB.Sql_Insert("INSERT INTO Rijec (Rijec) VALUES ('" + SqlText(Rijec) + "')", P));
        }

        public void Delete(string Mbr_Rijec)
        {
            cOleDbParameters P = new cOleDbParameters();
            // SqlNumber turns a non-numeric id into null, and then the WHERE clause matches no
            // row.
            DB.Sql_Insert("DELETE FROM Rijec Where Mbr_Rijec =" + SqlNumber(Mbr_Rijec), P);
        }
    }
}
