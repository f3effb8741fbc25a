/*
 * Looks up display text for a key and source text, choosing between two alternative translated
 * columns by language code. LoadTranslations fills the shared TranslationTable from an embedded
 * XML resource, and Translate filters that table for a match. When DataStore.DebuggerAttached is
 * set, LoadTranslations does nothing and Translate instead goes to a MySQL table through
 * TranslateFromDatabase. That path can also run non-query commands against the same table when a
 * key has no row yet. Helpers convert Chinese script with StrConv and map the installed UI culture
 * to a language code.
 */
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;

namespace App
{
  /// <summary>
  /// Static holder for translation settings and lookups, kept as a standard module so its members
  /// are shared process-wide.
  /// </summary>
  [StandardModule]
  internal sealed class Translator
  {
    public const string EnglishCode = "EN";
    public const string SimplifiedChineseCode = "SC";
    public const string TraditionalChineseCode = "TC";
    /// <summary>
    /// Five-column table built by LoadTranslations and filtered by Translate; it stays null until
    /// LoadTranslations runs without a debugger attached.
    /// </summary>
    public static DataTable TranslationTable;
    public static string CodePrefix = StringTable.CachedString241();
    public static string ErrorMarker = StringTable.CachedString412();
    public static string NullMarker = StringTable.CachedString413();
    public static string ServerHost = StringTable.CachedString414();
    /// <summary>
    /// Port 3306 is the MySQL default; the host, credentials, database, table and character set
    /// fields around it feed the connection builder in TranslateFromDatabase.
    /// </summary>
    public static uint ServerPort = 3306;
    public static string UserName = StringTable.GetText4();
    public static string UserPassword = StringTable.GetText4();
    public static string DatabaseName = StringTable.GetText4();
    public static string TableName = StringTable.GetText4();
    public static string CharacterSet = StringTable.GetText4();
    public static string CollationName = StringTable.GetText4();

    public static string Translate(string key, string text, string language)
    {
      // The prefix length is both names plus 18 characters; for names of length 5 and 6 that is
      // 29.
      int num1 = checked (AppConfig.SourceName.Length + AppConfig.TargetName.Length + 18);
      // When the upper-cased prefix matches the expected pattern, the ten characters after it are
      // replaced by CachedString416. With a 29-character prefix, characters 29 through 38 are
      // dropped and key.Substring(39) is kept.
      if (key.Length > num1 && Operators.CompareString(key.ToUpper().Substring(0, num1), AppConfig.SourceName.ToUpper() + StringTable.CachedString271() + AppConfig.TargetName.ToUpper() + StringTable.CachedString415(), false) == 0)
        key = key.Substring(0, num1) + StringTable.CachedString416() + key.Substring(checked (num1 + 10));
      // Without a debugger the in-memory table answers; with one, every lookup goes to the
      // database.
      if (!DataStore.DebuggerAttached)
      {
        // The filter matches the upper-cased key and the separator-swapped text, so the key's case
        // does not matter but the text must match as stored.
        string Filter = StringTable.LoadString417() + key.ToUpper() + StringTable.LoadString418() + Utilities.SwapSeparators(text, true) + StringTable.CachedString216();
        DataRow[] dataRowArray = Translator.TranslationTable.Select(Filter);
        if (dataRowArray.Length == 0)
          return text;
        string Left1 = dataRowArray[0][StringTable.LoadString419()].ToString();
        string Left2 = dataRowArray[0][StringTable.LoadString420()].ToString();
        // Only the first matching row is used. Column 419 is returned for language CachedString290
        // and column 420 for CachedString291, each only when non-empty; any other language, or an
        // empty column, yields the original text.
        return !(Operators.CompareString(language.ToUpper(), StringTable.CachedString290(), false) == 0 && Left1.Length != 0 || Operators.CompareString(language.ToUpper(), StringTable.CachedString291(), false) == 0 && Left2.Length != 0) ? text : (!(Operators.CompareString(language.ToUpper(), StringTable.CachedString290(), false) == 0 & Left1.Length != 0) ? Left2 : Left1);
      }
      return Translator.TranslateFromDatabase(key, text, language);
    }

    public static string TranslateFromDatabase(string key, string text, string language)
    {
      // Each call opens and closes its own connection, so nothing is pooled in this class between
      // lookups.
      MySqlConnection mySqlConnection = new MySqlConnection();
      MySqlConnectionStringBuilder connectionStringBuilder = new MySqlConnectionStringBuilder();
      string str1 = StringTable.GetText4();
      bool flag1 = false;
      connectionStringBuilder.Clear();
      connectionStringBuilder.Server = Translator.ServerHost;
      connectionStringBuilder.Port = Translator.ServerPort;
      connectionStringBuilder.UserID = Translator.UserName;
      connectionStringBuilder.Password = Translator.UserPassword;
      connectionStringBuilder.Database = Translator.DatabaseName;
      connectionStringBuilder.CharacterSet = Translator.CharacterSet;
      connectionStringBuilder.UseCompression = true;
      // Passing true keeps the password in the resulting connection string, which the connection
      // needs to log in.
      mySqlConnection.ConnectionString = connectionStringBuilder.GetConnectionString(true);
      try
      {
        mySqlConnection.Open();
      }
      catch (Exception ex)
      {
        // A failed Open is swallowed and the untranslated text returned, so callers never see
        // connection errors.
        ProjectData.SetProjectError(ex);
        mySqlConnection.Dispose();
        ProjectData.ClearProjectError();
        return text;
      }
      // The replaced text, not the caller's original, is what every later query uses and what is
      // returned on a miss.
      text = text.Replace(StringTable.LoadString421(), StringTable.LoadString422());
      string cmdText1 = StringTable.LoadString423() + Translator.DatabaseName + StringTable.LoadString424() + Translator.TableName + StringTable.LoadString425() + StringTable.LoadString426() + key.ToUpper() + StringTable.LoadString427() + Utilities.SwapSeparators(text, true) + StringTable.LoadString428();
      string left2 = text;
      MySqlCommand mySqlCommand = new MySqlCommand();
      mySqlCommand.Connection = mySqlConnection;
      mySqlCommand.CommandText = cmdText1;
      MySqlDataReader mySqlDataReader1 = mySqlCommand.ExecuteReader();
      if (mySqlDataReader1.HasRows)
      {
        mySqlDataReader1.Read();
        // Reader columns 3 and 4 play the roles of the table's 419 and 420 columns in Translate,
        // with the same language and non-empty rules.
        string left3 = mySqlDataReader1.GetValue(3).ToString();
        string left4 = mySqlDataReader1.GetValue(4).ToString();
        str1 = Operators.CompareString(language.ToUpper(), StringTable.CachedString290(), false) != 0 || left3.Length <= 0 ? (Operators.CompareString(language.ToUpper(), StringTable.CachedString291(), false) != 0 || left4.Length <= 0 ? left2 : left4) : left3;
        flag1 = true;
      }
      // The reader must be closed before the connection runs another command, since a MySQL
      // connection allows only one open reader.
      mySqlDataReader1.Close();
      if (!flag1)
      {
        // Second attempt matches on the text alone, ignoring the key, to reuse translations stored
        // under another key.
        string cmdText2 = StringTable.LoadString423() + Translator.DatabaseName + StringTable.LoadString424() + Translator.TableName + StringTable.LoadString425() + StringTable.LoadString429() + Utilities.SwapSeparators(left2, true) + StringTable.LoadString430() + StringTable.LoadString431();
        MySqlCommand mySqlCommand1 = new MySqlCommand();
        mySqlCommand1.Connection = mySqlConnection;
        mySqlCommand1.CommandText = cmdText2;
        MySqlDataReader mySqlDataReader2 = mySqlCommand1.ExecuteReader();
        if (mySqlDataReader2.HasRows)
        {
          mySqlDataReader2.Read();
          string Left1 = mySqlDataReader2.GetValue(3).ToString();
          string Left2 = mySqlDataReader2.GetValue(4).ToString();
          // Closed before the non-query on the same connection for the same one-reader rule.
          mySqlDataReader2.Close();
          // Non-query built from the upper-cased key, the text and both values found by text, so
          // the next lookup for this key can hit on the first query.
          string cmdText3 = StringTable.LoadString432() + Translator.DatabaseName + StringTable.LoadString424() + Translator.TableName + StringTable.LoadString425() + StringTable.LoadString433() + StringTable.LoadString434() + StringTable.LoadString435() + key.ToUpper() + StringTable.LoadString436() + Utilities.SwapSeparators(left2, true) + StringTable.LoadString436() + Utilities.SwapSeparators(Left1, true) + StringTable.LoadString436() + Utilities.SwapSeparators(Left2, true) + StringTable.LoadString437();
          mySqlCommand1.Connection = mySqlConnection;
          mySqlCommand1.CommandText = cmdText3;
          mySqlCommand1.ExecuteNonQuery();
          str1 = Operators.CompareString(language.ToUpper(), StringTable.CachedString290(), false) != 0 || Left1.Length <= 0 ? (Operators.CompareString(language.ToUpper(), StringTable.CachedString291(), false) != 0 || Left2.Length <= 0 ? left2 : Left2) : Left1;
          flag1 = true;
        }
        else
          mySqlDataReader2.Close();
      }
      if (!flag1)
      {
        // With no match by key or text, a non-query carrying only the key and text runs, and the
        // text is returned untranslated.
        string cmdText2 = StringTable.LoadString432() + Translator.DatabaseName + StringTable.LoadString424() + Translator.TableName + StringTable.LoadString425() + StringTable.LoadString433() + StringTable.LoadString434() + StringTable.LoadString435() + key.ToUpper() + StringTable.LoadString436() + Utilities.SwapSeparators(left2, true) + StringTable.LoadString438();
        mySqlCommand.Connection = mySqlConnection;
        mySqlCommand.CommandText = cmdText2;
        mySqlCommand.ExecuteNonQuery();
        str1 = left2;
      }
      mySqlConnection.Close();
      mySqlConnection.Dispose();
      return str1;
    }

    /// <summary>
    /// An empty argument falls back to AppConfig.LastFileName; the comparison is case-sensitive,
    /// unlike Translate, which upper-cases the language.
    /// </summary>
    public static bool IsSupportedLanguage(string language = "")
    {
      bool flag = false;
      if (language.Length == 0)
        language = AppConfig.LastFileName;
      if (Operators.CompareString(language, StringTable.CachedString291(), false) == 0 || Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Does nothing under a debugger, which is why Translate then never reads TranslationTable.
    /// </summary>
    public static void LoadTranslations()
    {
      int num1 = 0;
      int num2 = 0;
      if (DataStore.DebuggerAttached)
        return;
      Translator.TranslationTable = new DataTable(StringTable.LoadString439());
      // Column order matters: index 0 takes an integer and indexes 1 to 4 take strings, matching
      // the field counter below.
      Translator.TranslationTable.Columns.Add(StringTable.CachedString305(), typeof (uint));
      Translator.TranslationTable.Columns.Add(StringTable.LoadString440(), typeof (string));
      Translator.TranslationTable.Columns.Add(StringTable.LoadString441(), typeof (string));
      Translator.TranslationTable.Columns.Add(StringTable.LoadString419(), typeof (string));
      Translator.TranslationTable.Columns.Add(StringTable.LoadString420(), typeof (string));
      // The XML comes from an embedded resource, so no file or network access is involved.
      XmlReader xmlReader = XmlReader.Create(new StringReader(AppResources.GetString7()));
      checked
      {
        while (xmlReader.Read())
        {
          // Each row element appends a row with defaults and resets the field counter, so fields
          // always fill the newest row.
          if (xmlReader.NodeType == XmlNodeType.Element && Operators.CompareString(xmlReader.Name.ToUpper(), StringTable.CachedString374(), false) == 0)
          {
            Translator.TranslationTable.Rows.Add();
            ++num2;
            num1 = 0;
            Translator.TranslationTable.Rows[num2 - 1][0] = 0;
            Translator.TranslationTable.Rows[num2 - 1][1] = StringTable.GetText4();
            Translator.TranslationTable.Rows[num2 - 1][2] = StringTable.GetText4();
            Translator.TranslationTable.Rows[num2 - 1][3] = StringTable.GetText4();
            Translator.TranslationTable.Rows[num2 - 1][4] = StringTable.GetText4();
          }
          else if (xmlReader.NodeType == XmlNodeType.Element && Operators.CompareString(xmlReader.Name.ToUpper(), StringTable.CachedString375(), false) == 0)
          {
            // Each field element advances the counter; the text node inside it goes to column
            // counter minus one.
            ++num1;
          }
          else
          {
            XmlNodeType nodeType = xmlReader.NodeType;
            // Only nodes whose type name matches CachedString376 are stored, and only for counters
            // 1 to 5. A sixth field under one row is ignored; after a row and three fields, the
            // content lands in column 2.
            if (Operators.CompareString(nodeType.ToString().ToUpper(), StringTable.CachedString376(), false) == 0 && num1 == 1)
              Translator.TranslationTable.Rows[num2 - 1][num1 - 1] = xmlReader.ReadContentAsInt();
            else if (Operators.CompareString(nodeType.ToString().ToUpper(), StringTable.CachedString376(), false) == 0 && num1 == 2)
              Translator.TranslationTable.Rows[num2 - 1][num1 - 1] = xmlReader.ReadContentAsString();
            else if (Operators.CompareString(nodeType.ToString().ToUpper(), StringTable.CachedString376(), false) == 0 && num1 == 3)
              Translator.TranslationTable.Rows[num2 - 1][num1 - 1] = xmlReader.ReadContentAsString();
            else if (Operators.CompareString(nodeType.ToString().ToUpper(), StringTable.CachedString376(), false) == 0 && num1 == 4)
              Translator.TranslationTable.Rows[num2 - 1][num1 - 1] = xmlReader.ReadContentAsString();
            else if (Operators.CompareString(nodeType.ToString().ToUpper(), StringTable.CachedString376(), false) == 0 && num1 == 5)
              Translator.TranslationTable.Rows[num2 - 1][num1 - 1] = xmlReader.ReadContentAsString();
          }
        }
      }
    }

    public static string ToSimplifiedChinese(string text)
    {
      // StrConv is called with locale 9; characters with no conversion pass through unchanged.
      return Strings.StrConv(text, VbStrConv.SimplifiedChinese, 9);
    }

    public static string ToTraditionalChinese(string text)
    {
      return Strings.StrConv(text, VbStrConv.TraditionalChinese, 9);
    }

    public static string GetCultureLanguageCode()
    {
      // Uses the installed UI culture of the operating system, not the current thread's culture.
      switch (CultureInfo.InstalledUICulture.LCID)
      {
        case 4:
          return StringTable.CachedString291();
        case 1028:
          return StringTable.CachedString290();
        case 2052:
          return StringTable.CachedString291();
        case 3076:
          return StringTable.CachedString290();
        case 4100:
          return StringTable.CachedString291();
        case 5124:
          return StringTable.CachedString290();
        case 31748:
          return StringTable.CachedString290();
        // Each listed LCID maps to one of the two Chinese codes; every other culture gets
        // CachedString320.
        default:
          return StringTable.CachedString320();
      }
    }
  }
}
