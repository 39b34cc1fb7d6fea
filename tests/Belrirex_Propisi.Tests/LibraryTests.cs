/*
 * Checks the helper classes in cls directly, without forms. It covers the cEncrypt and cEncryptor
 * round trips, the conversion and formatting rules of cFun, null handling in cSqlParameters, and
 * the connection state of cOleDbDatabase after a transaction. Only the last test touches the
 * database, so only it needs a fresh app folder and seed first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using cls;
using Xunit;

/// <summary>The library classes' own rules.</summary>
public class LibraryTests
{
    [Fact]
    public void EncryptRoundTrips()
    {
        string Text = "3#|#3#|#Prosinac – ažurirano";
        Assert.NotEqual(Text, cEncrypt.Encrypt64(Text));
        Assert.Equal(Text, cEncrypt.Decrypt64(cEncrypt.Encrypt64(Text)));
        // Creating and disposing a cEncrypt instance must not change what the static Encrypt64 and
        // Decrypt64 produce.
        using (new cEncrypt()) { }
        Assert.Equal(Text, cEncrypt.Decrypt64(cEncrypt.Encrypt64(Text)));
    }

    [Fact]
    public void EncryptorRoundTripsWithThePasswordAndGivesEmptyForAWrongOne()
    {
        string Secret = cEncryptor.Encrypt("Poruka šđčćž", "lozinka");

        Assert.Equal("Poruka šđčćž", cEncryptor.Decrypt(Secret, "lozinka"));
        // A wrong password gives an empty string, not an exception.
        Assert.Equal("", cEncryptor.Decrypt(Secret, "kriva"));
    }

    [Fact]
    public void FunRules()
    {
        Assert.Equal("", cFun.FixNull(DBNull.Value));
        // The default text and format apply to DBNull, but null gives an empty string even when
        // both are passed. A real value still goes through the format, so 5 with D3 gives 005.
        Assert.Equal("[n/a]", cFun.FixNull(DBNull.Value, "n/a", "[{0}]"));
        Assert.Equal("", cFun.FixNull(null, "n/a", "[{0}]"));
        Assert.Equal("005", cFun.FixNull(5, "", "{0:D3}"));

        Assert.Null(cFun.String2Date(""));
        Assert.Null(cFun.String2NullableInt(""));
        Assert.Equal(7, cFun.String2NullableInt("7"));
        Assert.Null(cFun.String2NullableDouble(""));
        Assert.Null(cFun.String2NullableDateTime(""));

        Assert.True(cFun.IsNumeric("12"));
        Assert.False(cFun.IsNumeric("12a"));
        int i;
        Assert.True(cFun.IsInteger("42", out i));
        Assert.Equal(42, i);
        Assert.False(cFun.IsInteger("4.2", out i));
        Assert.True(cFun.IsDate("2026-12-14"));
        Assert.False(cFun.IsDate("nije datum"));
        // DateTime.MinValue does not count as a date.
        Assert.False(cFun.IsDate((object)DateTime.MinValue));

        string n = Environment.NewLine;
        // Blank lines are dropped: a, an empty line and b give two list items, not three.
        Assert.Equal("<ul>" + n + "<li>a</li><li>b</li>" + n + "</ul>", cFun.FormatDescription("a" + n + n + "b"));
        Assert.Equal("", cFun.FormatDescription2(""));
        Assert.Equal("<b>Napomena</b><br/>a<br/>b<br />", cFun.FormatDescription2("a" + n + "b"));
        Assert.Equal("", cFun.FormatAvailability(""));
        Assert.Equal("<ul><li><b>Raspoloživo : </b>a</li><li>b</li></ul>", cFun.FormatAvailability("a" + n + "b"));
        // Each word of the search text is wrapped in bold wherever it occurs, and the text's own
        // casing is kept. So rad inside radu becomes <b>rad</b>u, and (1) is matched literally.
        Assert.Equal("<b>Ugovor</b> o <b>rad</b>u", cFun.Highlight("rad ugovor", "Ugovor o radu"));
        Assert.Equal("čl. <b>(1)</b>", cFun.Highlight("(1)", "čl. (1)"));

        Assert.Equal("nn.hr", cFun.FixURL("HTTP://nn.hr", false));
        Assert.Equal("http://nn.hr", cFun.FixURL("nn.hr", true));
        Assert.Equal("http://http://", cFun.FixURL("http://", true));
        Assert.Equal("https://nn.hr", cFun.FixURL("https://nn.hr", true));

        CultureInfo Culture = Thread.CurrentThread.CurrentCulture;
        // MonthName follows the current culture, so the test pins en-US and then restores the
        // previous culture.
        Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        Assert.Equal("March", cFun.MonthName(3));
        Thread.CurrentThread.CurrentCulture = Culture;
    }

    [Fact]
    public void SqlParametersTurnAnEmptyStringIntoNullOnlyWhenAsked()
    {
        cSqlParameters P = new cSqlParameters();
        // The last argument turns an empty string into DBNull. A null becomes DBNull as well, and
        // a non-empty value is kept unchanged.
        P.AddInput("@Prazno", "", SqlDbType.NVarChar, 50, true);
        P.AddInput("@Ostavi", "", SqlDbType.NVarChar, 50, false);
        P.AddInput("@Tekst", "x", SqlDbType.NVarChar, 50, true);
        P.AddInput("@Nista", null, SqlDbType.NVarChar, 50, true);

        Assert.Equal(DBNull.Value, P["@Prazno"].Value);
        Assert.Equal("", P["@Ostavi"].Value);
        Assert.Equal("x", P["@Tekst"].Value);
        Assert.Equal(DBNull.Value, P["@Nista"].Value);
    }

    [Fact]
    public void OleDbDatabaseAfterACommitRunsWithoutTheTransactionAndClosesAgain()
    {
        Ui.NewAppPath();
        Ui.Seed();
        using (cOleDbDatabase Db = new cOleDbDatabase())
        {
            Db.Transaction_Begin();
            Db.Sql_Exec("DELETE FROM Drvo_Rijec");
            Db.Transaction_Commit();

            // The delete made inside the committed transaction is seen by the next select on the
            // same object, and the connection ends up closed again.
            Assert.Equal(0, Db.Sql_Select("Select * from Drvo_Rijec").Rows.Count);
            Assert.Equal(ConnectionState.Closed, Db.OleDbConnection.State);
        }
    }
}
