/*
 * Static helpers that turn database values and form strings into typed values or display text, and
 * build small HTML fragments for pages. The methods share no state and only FixNull calls its own
 * overload, so each can be used alone. Parsing and formatting follow the current culture, so
 * results depend on the thread's culture settings.
 */
using System;
using System.Data.SqlClient;

public class cFun
{
    public cFun()
    {
    }

    /// <summary>
    /// Check if the suplied object is a DBNull.
    /// </summary>
    /// <param name="dbvalue">Object</param>
    /// <returns>Null object verification</returns>
    public static string FixNull(object dbvalue)
    {
        // Empty default and format mean that both DBNull and C# null come back as "".
        return FixNull(dbvalue, "", "");
    }

    /// <summary>
    /// Check if the suplied object is a DBNull. If null, return DefVal.
    /// </summary>
    /// <param name="dbvalue">object tested</param>
    /// <param name="DefVal">In case of null value return this</param>
    /// <returns>Replaced object for db value</returns>
    public static string FixNull(object dbvalue, string DefVal, string FormatString)
    {
        // DBNull gives DefVal, C# null always gives "" whatever DefVal and FormatString are, and
        // anything else gives the formatted value or its ToString. Because DefVal is a string, a
        // numeric format does not change it: FixNull(DBNull.Value, "0", "{0:N2}") returns "0",
        // while FixNull(12.5, "", "{0:N2}") returns "12.50" under a culture that uses a dot.
        if (ReferenceEquals(dbvalue, DBNull.Value))
        {
            if (FormatString != "")
            {
                return string.Format(FormatString, DefVal);
            }
            else
            {
                return DefVal;
            }
        }
        else if (dbvalue == null)
        {
            return "";
        }
        else
        {
            if (FormatString != "")
            {
                return string.Format(FormatString, dbvalue);
            }
            else
            {
                return dbvalue.ToString();
            }

        }
    }



    /// <summary>
    /// Only the exact empty string maps to null. Whitespace or unparsable text throws
    /// FormatException, and a null string converts to DateTime.MinValue.
    /// </summary>
    public static DateTime? String2Date(string Value)
    {
        if (Value == string.Empty)
            return null;
        else
            return Convert.ToDateTime(Value);
    }

    /// <summary>
    /// Same rule as String2Date: "" gives null, null gives 0, and anything that is not an Int32
    /// throws FormatException or OverflowException.
    /// </summary>
    public static int? String2NullableInt(string Str)
    {
        if (Str == string.Empty)
            return null;
        else
            return Convert.ToInt32(Str);
    }
    /// <summary>
    /// Test if the call parameter is an numeric value. true-if it's a numer or 
    /// false otherwise.
    /// </summary>
    /// <param name="Numeric">True-if it's a numer or false otherwise.</param>
    /// <returns></returns>
    public static bool IsNumeric(string Numeric)
    {
        // Accepts anything double.TryParse takes in the current culture, including signs,
        // exponents and thousands separators. Null gives false.
        double number;
        // flag indicating if an integer was successfully parsed
        if (double.TryParse(Numeric, out number))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// When parsing fails, intresult is 0 and the method returns false.
    /// </summary>
    public static bool IsInteger(string Numeric, out int intresult)
    {
       
        // flag indicating if an integer was successfully parsed
        if (int.TryParse(Numeric, out intresult))
        {
            return true;
        }

        return false;
    }

    public static double? String2NullableDouble(string Str)
    {
        if (Str == string.Empty)
            return null;
        else
            return Convert.ToDouble(Str);
    }

    /// <summary>
    /// Only C# null is replaced. DBNull.Value passes through unchanged.
    /// </summary>
    public static object Null2EmptyString(object obj)
    {
        if (obj == null)
        {
            return string.Empty;
        }
        else
        {
            return obj;
        }
    }
    /// <summary>
    /// Anything other than DBNull must be a boxed DateTime or the cast throws. The output has a
    /// zero-padded two-digit day, a two-digit month and a four-digit year, separated by dots.
    /// </summary>
    public static string Null2StringDate(object obj)
    {
        if (obj == DBNull.Value)
        {
            return null;
        }
        else
        {
            return ((DateTime)obj).ToString("dd.MM.yyyy");
        }
    }

    public static DateTime? String2NullableDateTime(string Str)
    {
        if (Str == string.Empty)
            return null;
        else
            return Convert.ToDateTime(Str);
    }

    /// <summary>
    /// DBNull also ends up as "", because its ToString returns an empty string.
    /// </summary>
    public static string NullToString(object value)
    {

        if (value == null)
        {
            return string.Empty;
        }
        else
        {
            return value.ToString();
        }
    }

    /// <summary>
    /// Turns each line into a list item. Empty items left by blank lines are removed at the end, so
    /// "a", newline, newline, "b" gives one ul with the items a and b. An empty Desc gives the ul
    /// tags with two newlines between them.
    /// </summary>
    public static string FormatDescription(string Desc)
    {
        Desc = Desc.Replace(Environment.NewLine + Environment.NewLine, Environment.NewLine + Environment.NewLine);
        Desc = Desc.Replace(Environment.NewLine, "</li><li>");
        Desc = "<ul>" + Environment.NewLine + "<li>" + Desc + "</li>" + Environment.NewLine + "</ul>";
        return Desc.Replace("<li></li>", "");
    }
    /// <summary>
    /// An empty Desc yields "" and no heading. Otherwise a fixed bold heading comes first, and
    /// newlines become br tags.
    /// </summary>
    public static string FormatDescription2(string Desc)
    {
        if (Desc == string.Empty)
            return "";
        else
        {
            Desc = "<b>Napomena</b><br/>" + Desc.Replace(Environment.NewLine, "<br/>");
            Desc += "<br />";
            return Desc;
        }
    }

    /// <summary>
    /// Relies on DateTime.Parse throwing. Null input throws ArgumentNullException, which is caught,
    /// so the result is false.
    /// </summary>
    public static bool IsDate(string strDate)
    {
        DateTime dt;
        bool isDate = true;
        try
        {
            dt = DateTime.Parse(strDate);
        }
        catch
        {
            isDate = false;
        }
        return isDate;
    }

    /// <summary>
    /// The fixed bold label sits inside the first list item, and each further line becomes its own
    /// item. Items left empty by blank lines are removed.
    /// </summary>
    public static string FormatAvailability(string Desc)
    {
        if (Desc == string.Empty)
            return "";
        else
        {
            Desc = "<ul><li><b>Raspoloživo : </b>" + Desc;
            Desc = Desc.Replace(Environment.NewLine, "</li><li>");
            Desc += "</li></ul>";
            return Desc.Replace("<li></li>", "");
        }
    }

    /// <summary>
    /// The search is escaped so that regex metacharacters match literally. Then the escaped space
    /// becomes an alternation, so each word is matched on its own. For example, "red car" escapes
    /// to red\ car, which becomes red|car, and "Red Car" comes out as &lt;b&gt;Red&lt;/b&gt;
    /// &lt;b&gt;Car&lt;/b&gt;. Trim keeps a stray "|" from appearing at either end.
    /// </summary>
    public static string Highlight(string Search, string InputText)
    {
        System.Text.RegularExpressions.Regex r =
          new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(Search.Trim()).Replace("\\ ", "|"),
          System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        return r.Replace(InputText, new System.Text.RegularExpressions.MatchEvaluator(ReplaceKeyWords));

    }

    public static string ReplaceKeyWords(System.Text.RegularExpressions.Match m)
    {
        return "<b>" + m.Value + "</b>";
    }

    /// <summary>
    /// Unlike the string overload, this also rejects the MinValue and MaxValue dates, so the text
    /// form of default(DateTime) gives false.
    /// </summary>
    public static bool IsDate(object obj)
    {
        string strTest = obj.ToString();

        try
        {
            DateTime TestDate = DateTime.Parse(strTest);
            if (TestDate != DateTime.MinValue && TestDate != DateTime.MaxValue)

                //valid date
                return true;

            return false;
        }
        catch
        {

            //datetime.parse bombed, so it's not a valid date or datatype
            return false;
        }

    }


    /// <summary> 
    /// The method returns a month name , based on an integer.
    /// </summary>
    /// <param name="monthNum">The month as a integer.</param>
    /// <returns>The month name as in : Ian/ Jan.</returns>
    public static string MonthName(int monthNum)
    {
        // The year and day only make the DateTime valid. The month name comes from the current
        // culture, and a monthNum outside 1 to 12 throws ArgumentOutOfRangeException.
        DateTime dtTemp = new DateTime(1, monthNum, 1);
        return dtTemp.ToString("MMMM");
    }

    public static string FixURL(string URL, bool Withhttp)
    {
        string URL2;
        if (URL.Length > 7)
        {
            if (URL.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
            {
                URL2 = URL.Substring(7);
            }
            else
                URL2 = URL;
        }
        else
            URL2 = URL;


        string RetVal;
        if (Withhttp && !URL2.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
            RetVal = "http://" + URL2;
        else
            RetVal = URL2;

        return RetVal;
    }
}
