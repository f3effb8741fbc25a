/*
 * Reads rows from a MySQL table, using connection settings, a database name and a table name from
 * App.Translator. It writes the first five columns of each row to a UTF-8 text file, one line per
 * column, with each value trimmed and passed through EscapeText. The SQL text and every fixed
 * piece of output come from Localization.StringTable. The file is written only when the query
 * returns rows, and a message box reports completion either way.
 */
using MySql.Data.MySqlClient;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Branches {
	[StandardModule]
	internal static class ReportExporter2
	{
		public static void ExportRecords()
		{
			MySqlConnection connection = new MySqlConnection();
			MySqlConnectionStringBuilder connectionStringBuilder = new MySqlConnectionStringBuilder();
			connectionStringBuilder.Clear();
			connectionStringBuilder.Server = App.Translator.ServerHost;
			connectionStringBuilder.Port = (uint)App.Translator.ServerPort;
			connectionStringBuilder.UserID = App.Translator.UserName;
			connectionStringBuilder.Password = App.Translator.UserPassword;
			connectionStringBuilder.Database = App.Translator.DatabaseName;
			connectionStringBuilder.CharacterSet = App.Translator.CharacterSet;
			connectionStringBuilder.UseCompression = true;
			// Passing true keeps the password in the generated string, which the Open call below
			// needs to log in.
			connection.ConnectionString = connectionStringBuilder.GetConnectionString(true);
			try
			{
				connection.Open();
			}
			catch (Exception ex)
			{
                // A failed open is recorded and cleared through the Visual Basic runtime, and the
                // connection is disposed. The error is passed on, so the query below does not run.
                ProjectData.SetProjectError(ex);
				connection.Dispose();
                ProjectData.ClearProjectError();
				throw;
			}
			// The database and table names are joined into the SQL text as they stand, between
			// fixed string-table fragments.
			string CommandText = Localization.StringTable.QuerySelectPrefix() + App.Translator.DatabaseName + Localization.StringTable.LoadString424() + App.Translator.TableName + Localization.StringTable.LoadString425();
			CommandText += Localization.StringTable.QueryTail();
			MySqlCommand command = new MySqlCommand();
			command.Connection = connection;
			command.CommandText = CommandText;
			MySqlDataReader reader = command.ExecuteReader();
			if (reader.HasRows)
			{
				// The path is the language code plus a suffix, relative to the working directory;
				// false overwrites any existing file.
				StreamWriter writer = new StreamWriter(App.AppConfig.LanguageCode + Localization.StringTable.ExportFileSuffix(), false, Encoding.UTF8, 16384);
				writer.WriteLine(Localization.StringTable.DocumentHeader());
				writer.WriteLine(Localization.StringTable.RootOpenTag());
				while (reader.Read())
				{
					writer.WriteLine(Localization.StringTable.RecordOpenTag());
					// Columns are read by position 0 to 4, so the query must return at least five;
					// a NULL arrives as DBNull, whose ToString gives an empty string.
					writer.WriteLine(Localization.StringTable.Field1OpenTag() + EscapeText(reader.GetValue(0).ToString().Trim(), false) + Localization.StringTable.FieldCloseTag());
					writer.WriteLine(Localization.StringTable.Field2OpenTag() + EscapeText(reader.GetValue(1).ToString().Trim(), false) + Localization.StringTable.FieldCloseTag());
					writer.WriteLine(Localization.StringTable.Field3OpenTag() + EscapeText(reader.GetValue(2).ToString().Trim(), false) + Localization.StringTable.FieldCloseTag());
					writer.WriteLine(Localization.StringTable.Field4OpenTag() + EscapeText(reader.GetValue(3).ToString().Trim(), false) + Localization.StringTable.FieldCloseTag());
					writer.WriteLine(Localization.StringTable.Field5OpenTag() + EscapeText(reader.GetValue(4).ToString().Trim(), false) + Localization.StringTable.FieldCloseTag());
					writer.WriteLine(Localization.StringTable.RecordCloseTag());
				}
				writer.WriteLine(Localization.StringTable.RootCloseTag());
				// Closing flushes the 16384-byte buffer, so the final lines reach the file.
				writer.Close();
			}
			reader.Close();
			connection.Close();
			// This also shows when no rows matched and no file was created.
			MessageBox.Show(Localization.StringTable.ExportDoneMessage(), Localization.StringTable.ExportDoneTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Each Replace works on the result of the one before it, so a replacement text containing
		/// a later search string is replaced again; every call here passes false.
		/// </summary>
		private static string EscapeText(string text, bool forAttribute)
		{
			text = text.Replace(Localization.StringTable.CachedString247(), Localization.StringTable.EscapeReplacement1()).Replace(Localization.StringTable.LoadString469(), Localization.StringTable.EscapeReplacement2()).Replace(Localization.StringTable.LoadString471(), Localization.StringTable.EscapeReplacement3());
			if (forAttribute)
			{
				return text.Replace(Localization.StringTable.CachedString216(), Localization.StringTable.LoadString461());
			}
			return text.Replace(Localization.StringTable.LoadString462(), Localization.StringTable.LoadString463());
		}
	}
}
