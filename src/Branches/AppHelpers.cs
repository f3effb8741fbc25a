/*
 * Static helpers shared across the application: modal dialogs whose results become translated
 * message boxes, a row check against the active data store that can fall back to a LoginDialog,
 * key/value lookups and updates on AppConfig.ResultTable plus a routine that writes those rows to
 * a file, and text helpers that localize keys or cut strings at a separator. Most visible text
 * comes from Translator.Translate, called with a StringTable section and entry and with
 * AppConfig.LastFileName as the third argument. AddEntryIfMissing, GetEntryValue and SetEntryValue
 * share ResultTable, and SetEntryValue relies on column 0 holding each row's position, which
 * AddEntryIfMissing writes. Queries are built as SchemaNode objects and run through
 * StartupChecks.ActiveStore, which supplies column qualification, value escaping and the AND, OR
 * and descending keywords.
 */
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Reports2;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Branches
{
	/// <summary>
	/// A standard module, so every member is static and callers reach the helpers without creating
	/// an instance.
	/// </summary>
	[StandardModule]
	internal sealed class AppHelpers
	{
		public static void ShowBorderlessForm()
		{
			AboutForm aboutForm = new AboutForm();
			// The border is removed before ShowDialog, so the modal window opens without a title
			// bar.
			aboutForm.FormBorderStyle = FormBorderStyle.None;
			aboutForm.ShowDialog();
			// Close runs only after ShowDialog returns, once the user has dismissed the form.
			aboutForm.Close();
		}

		public static void ShowLoginDialog()
		{
			LanguageDialog languageDialog = new LanguageDialog();
			// On Cancel the dialog is closed and nothing is shown; any other result goes on to the
			// message.
			bool flag = languageDialog.ShowDialog() == DialogResult.Cancel;
			if (flag)
			{
				languageDialog.Close();
			}
			else
			{
				// The selected language is read before Close so the value is taken while the
				// dialog still exists.
				string text = languageDialog.GetSelectedLanguage();
				languageDialog.Close();
				string text2 = Translator.Translate(StringTable.GetString1705(), StringTable.GetString1706(), AppConfig.LastFileName);
				// The message template's placeholder (StringTable.GetString1708) is replaced with
				// the chosen language; the caption comes from the same section under
				// GetString1706.
				string text3 = Translator.Translate(StringTable.GetString1705(), StringTable.GetString1707(), AppConfig.LastFileName).Replace(StringTable.GetString1708(), text);
				MessageBox.Show(text3, text2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		public static void ShowConfigDialog()
		{
			DisplaySettingsDialog displayDialog = new DisplaySettingsDialog();
			// Fallback message: if the width index is outside 0 to 2, no case matches and this
			// initial value is what the message box shows.
			string text = StringTable.GetText4();
			bool flag = displayDialog.ShowDialog() == DialogResult.Cancel;
			if (flag)
			{
				displayDialog.Close();
			}
			else
			{
				// All three selections are copied out before Close, since the dialog is not used
				// after that.
				int num = displayDialog.SelectedScreenSizeIndex;
				string text2 = displayDialog.SelectedLanguage;
				int num2 = displayDialog.SelectedWindowWidthIndex;
				displayDialog.Close();
				string text3 = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1706(), AppConfig.LastFileName);
				// Picks one of nine message entries: screen index 0 and screen index 5 each have
				// three fixed texts chosen by width index, and every other screen index uses three
				// texts that also have the language substituted. For example, screen 3 with width
				// 1 selects GetString1718 and replaces GetString1717 with the chosen language.
				bool flag2 = num == 0;
				if (flag2)
				{
					switch (num2)
					{
					case 0:
						text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1710(), AppConfig.LastFileName);
						break;
					case 1:
						text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1711(), AppConfig.LastFileName);
						break;
					case 2:
						text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1712(), AppConfig.LastFileName);
						break;
					}
				}
				else
				{
					bool flag3 = num == 5;
					if (flag3)
					{
						switch (num2)
						{
						case 0:
							text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1713(), AppConfig.LastFileName);
							break;
						case 1:
							text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1714(), AppConfig.LastFileName);
							break;
						case 2:
							text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1715(), AppConfig.LastFileName);
							break;
						}
					}
					else
					{
						switch (num2)
						{
						case 0:
							text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1716(), AppConfig.LastFileName).Replace(StringTable.GetString1717(), text2);
							break;
						case 1:
							text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1718(), AppConfig.LastFileName).Replace(StringTable.GetString1717(), text2);
							break;
						case 2:
							text = Translator.Translate(StringTable.GetString1709(), StringTable.GetString1719(), AppConfig.LastFileName).Replace(StringTable.GetString1717(), text2);
							break;
						}
					}
				}
				MessageBox.Show(text, text3, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Returns true when the store already holds a row matching the user, object, group and
		/// action; otherwise it either reports the refusal and returns false (allowLogin false) or
		/// shows a LoginDialog and returns true unless it is cancelled. Both query nodes are filled
		/// on each call.
		/// </summary>
		public static bool SaveRecordWithDialog(string userName, string objectKey, string groupKey, string actionKey, string displayName, bool allowLogin = true, bool showMessage = true)
		{
			ColumnDef column = new ColumnDef();
			SchemaNode table = new SchemaNode();
			SchemaNode table2 = new SchemaNode();
			// When objectKey contains the marker string, the first nine characters and the last
			// one are dropped; a 15-character key becomes 5 characters. A key shorter than ten
			// characters would make Substring throw.
			bool flag = objectKey.IndexOf(StringTable.GetString1144()) >= 0;
			if (flag)
			{
				objectKey = objectKey.Substring(9);
				objectKey = objectKey.Substring(0, objectKey.Length - 1);
			}
			// Reset clears the node before its fields are set, so nothing from an earlier use
			// carries over.
			table.Reset();
			table.Title = StartupChecks.DataSource;
			table.Description = StartupChecks.Scope;
			table.Note = StringTable.GetString1135();
			table.Label = StringTable.CachedString846();
			table.Name = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488());
			// The filter is built in the store's own dialect: a userName match is joined by the
			// store's AND keyword to three alternatives joined by its OR keyword, the second and
			// third of which also require the object column to equal objectKey. Every user value
			// goes through EscapeValue.
			string filter = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1136()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(userName) + StringTable.CachedString216();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.AndKeyword() + StringTable.LoadString443();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488()) + StringTable.GetString1720();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.OrKeyword() + StringTable.LoadString443();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1721()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(objectKey) + StringTable.CachedString216();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488()) + StringTable.GetString1722();
			filter += StringTable.GetString1723();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.OrKeyword() + StringTable.LoadString443();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1721()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(objectKey) + StringTable.CachedString216();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217();
			// The compared value is groupKey lowercased, followed by StringTable.GetText4() when
			// actionKey is blank, or by CachedString314 and the lowercased actionKey otherwise.
			filter = filter + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(groupKey.ToLower() + ((actionKey.Trim().Length == 0) ? StringTable.GetText4() : (StringTable.CachedString314() + actionKey.ToLower()))) + StringTable.CachedString216();
			filter += StringTable.GetString1723();
			filter += StringTable.GetString1723();
			table.Alias = filter;
			// The column definition links the CachedString999 user column to the CachedString846
			// user column through CachedString1000, and the child node carries this link.
			column.Reset();
			column.Name = StartupChecks.DataSource;
			column.Type = StartupChecks.Scope;
			column.Length = StringTable.GetString1134();
			column.Decimals = StringTable.CachedString999();
			column.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetString1140()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1136());
			table2.Reset();
			table2.Title = StartupChecks.DataSource;
			table2.Description = StartupChecks.Scope;
			table2.Note = StringTable.GetString1135();
			table2.Label = StringTable.CachedString846();
			table2.Name = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488());
			table2.SetColumnAt(0, column);
			// The child filter repeats the parent's conditions; only its first term qualifies the
			// user column with CachedString999 in place of CachedString846.
			filter = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetString1136()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(userName) + StringTable.CachedString216();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.AndKeyword() + StringTable.LoadString443();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488()) + StringTable.GetString1720();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.OrKeyword() + StringTable.LoadString443();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1721()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(objectKey) + StringTable.CachedString216();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488()) + StringTable.GetString1722();
			filter += StringTable.GetString1723();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.OrKeyword() + StringTable.LoadString443();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1721()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(objectKey) + StringTable.CachedString216();
			filter += StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217();
			filter = filter + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetString1488()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(groupKey.ToLower() + ((actionKey.Trim().Length == 0) ? StringTable.GetText4() : (StringTable.CachedString314() + actionKey.ToLower()))) + StringTable.CachedString216();
			filter += StringTable.GetString1723();
			filter += StringTable.GetString1723();
			table2.Alias = filter;
			// The child node has to be attached before QueryTable runs, so the joined column is part of
			// the request.
			table.SetChildAt(0, table2);
			DataTable dataTable = StartupChecks.ActiveStore.QueryTable(table);
			// Any returned row counts as success, and no dialog is shown in that case.
			bool flag2 = dataTable.Rows.Count > 0;
			bool result;
			if (flag2)
			{
				result = true;
			}
			else
			{
				// With allowLogin false the method never opens the login dialog, and showMessage
				// only decides whether the refusal is displayed.
				bool flag3 = !allowLogin;
				if (flag3)
				{
					bool flag4 = showMessage;
					if (flag4)
					{
						string caption = Translator.Translate(StringTable.GetString1724(), StringTable.GetString1480(), AppConfig.LastFileName);
						string text = Translator.Translate(StringTable.GetString1724(), StringTable.GetString1725(), AppConfig.LastFileName);
						// Placeholders in the message are replaced with the localized action name
						// (empty for an unknown key) and the trimmed display name.
						text = text.Replace(StringTable.GetString1726(), LocalizeKey(actionKey));
						text = text.Replace(StringTable.GetString1727(), displayName.Trim());
						MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					}
					result = false;
				}
				else
				{
					// The dialog receives the already trimmed objectKey, not the value passed in.
					LoginDialog loginDialog = new LoginDialog(objectKey, groupKey, actionKey, displayName);
					bool flag5 = loginDialog.ShowDialog() == DialogResult.Cancel;
					if (flag5)
					{
						loginDialog.Close();
						result = false;
					}
					else
					{
						loginDialog.Close();
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Adds a row for key only when none matches; returns true if a row was added and false if
		/// one already existed.
		/// </summary>
		public static bool AddEntryIfMissing(string key)
		{
			// The filter is built from the uppercased key, while the new row below stores the key
			// exactly as given.
			string filterExpression = StringTable.GetString1728() + key.ToUpper() + StringTable.CachedString216();
			DataRow[] array = AppConfig.ResultTable.Select(filterExpression);
			bool flag = array.Length != 0;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				// A row with no initial values is appended and then filled by index: column 0 gets
				// its own position, column 1 the key and column 2 StringTable.GetText4(). The
				// fourth row added gets 3 in column 0. SetEntryValue depends on this position
				// value.
				AppConfig.ResultTable.Rows.Add(new object[0]);
				AppConfig.ResultTable.Rows[AppConfig.ResultTable.Rows.Count - 1][0] = AppConfig.ResultTable.Rows.Count - 1;
				AppConfig.ResultTable.Rows[AppConfig.ResultTable.Rows.Count - 1][1] = key;
				AppConfig.ResultTable.Rows[AppConfig.ResultTable.Rows.Count - 1][2] = StringTable.GetText4();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Assigns the Translator connection settings in place: host, user, password, database,
		/// table, character set and collation come from StringTable, and the port is fixed at 3306.
		/// Nothing is opened here.
		/// </summary>
		public static void ConfigureDatabaseConnection()
		{
			Translator.ServerHost = StringTable.CachedString414();
			Translator.ServerPort = 3306u;
			Translator.UserName = StringTable.GetString1729();
			Translator.UserPassword = StringTable.GetString1730();
			Translator.DatabaseName = StringTable.GetString1729();
			Translator.TableName = StringTable.GetString1731();
			Translator.CharacterSet = StringTable.GetString1732();
			Translator.CollationName = StringTable.GetText4();
		}

		/// <summary>
		/// Returns column 2 of the first row matching the uppercased key, or null when there is
		/// none. Callers need to check for null before using the result.
		/// </summary>
		public static string GetEntryValue(string key)
		{
			string filterExpression = StringTable.GetString1728() + key.ToUpper() + StringTable.CachedString216();
			DataRow[] array = AppConfig.ResultTable.Select(filterExpression);
			bool flag = array.Length == 0;
			string result;
			if (flag)
			{
				result = null;
			}
			else
			{
				string text = array[0].ItemArray[2].ToString();
				result = text;
			}
			return result;
		}

		/// <summary>
		/// Writes value into column 2 of the row whose column-0 position matches the first hit.
		/// Returns false, and changes nothing, when the key is not found.
		/// </summary>
		public static bool SetEntryValue(string key, string value)
		{
			string filterExpression = StringTable.GetString1728() + key.ToUpper() + StringTable.CachedString216();
			DataRow[] array = AppConfig.ResultTable.Select(filterExpression);
			bool flag = array.Length == 0;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				// The matched row's column 0 is used as an index into Rows, so this is correct
				// only while that column still equals the row's real position, as
				// AddEntryIfMissing sets it.
				AppConfig.ResultTable.Rows[Conversions.ToInteger(array[0].ItemArray[0])][2] = value;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Appends three translated entries and selects the first, so the combo box always starts
		/// at index 0; existing items are not cleared.
		/// </summary>
		public static void PopulateSortOptions(StyledComboBox comboBox)
		{
			comboBox.Items.Add(Translator.Translate(StringTable.GetString1733(), StringTable.GetString1734(), AppConfig.LastFileName));
			comboBox.Items.Add(Translator.Translate(StringTable.GetString1733(), StringTable.GetString1735(), AppConfig.LastFileName));
			comboBox.Items.Add(Translator.Translate(StringTable.GetString1733(), StringTable.GetString1736(), AppConfig.LastFileName));
			comboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Passes the status, info and detail messages to Utilities.SelectLocalizedText, in that
		/// order, with AppConfig.LastFileName as the language.
		/// </summary>
		public static string GetFirstNonEmptyValue()
		{
			return Utilities.SelectLocalizedText(new string[]
			{
				AppConfig.StatusMessage,
				AppConfig.InfoMessage,
				AppConfig.DetailMessage
			}, AppConfig.LastFileName);
		}

		/// <summary>
		/// Same as GetFirstNonEmptyValue, except the caller supplies the language.
		/// </summary>
		public static string GetFirstNonEmptyValueOf(string language)
		{
			return Utilities.SelectLocalizedText(new string[]
			{
				AppConfig.StatusMessage,
				AppConfig.InfoMessage,
				AppConfig.DetailMessage
			}, language);
		}

		public static void FillChoices(StyledComboBox comboBox)
		{
			AppHelpers.FillChoicesWithOption(comboBox, false);
		}

		/// <summary>
		/// Adds three translated entries, and a fourth only when AppConfig.IsSystem and
		/// withExtraOption are both true, then selects the first. FillChoices always passes false,
		/// so it yields three entries.
		/// </summary>
		public static void FillChoicesWithOption(StyledComboBox comboBox, bool withExtraOption)
		{
			comboBox.Items.Add(Translator.Translate(StringTable.GetString1737(), StringTable.GetString1738(), AppConfig.LastFileName));
			comboBox.Items.Add(Translator.Translate(StringTable.GetString1737(), StringTable.GetString1739(), AppConfig.LastFileName));
			comboBox.Items.Add(Translator.Translate(StringTable.GetString1737(), StringTable.GetString1740(), AppConfig.LastFileName));
			bool flag = AppConfig.IsSystem && withExtraOption;
			if (flag)
			{
				comboBox.Items.Add(Translator.Translate(StringTable.GetString1737(), StringTable.GetString1741(), AppConfig.LastFileName));
			}
			comboBox.SelectedIndex = 0;
		}

		public static string GetModeLabel(int mode)
		{
			return AppHelpers.GetModeLabelFor(mode, false);
		}

		/// <summary>
		/// Maps mode 0 to AppConfig.LastFileName and modes 1 to 3 to fixed strings; any other mode
		/// returns StringTable.GetText4(). The alternate argument does not change the result.
		/// </summary>
		public static string GetModeLabelFor(int mode, bool alternate)
		{
			string result = StringTable.GetText4();
			int num = mode;
			switch (num)
			{
			case 0:
				result = AppConfig.LastFileName;
				break;
			case 1:
				result = StringTable.CachedString320();
				break;
			case 2:
				result = StringTable.CachedString290();
				break;
			case 3:
				result = StringTable.CachedString291();
				break;
			}
			return result;
		}

		/// <summary>
		/// Asks the store for one scalar from the CachedString1742 table, filtered by comparing its
		/// GetString1743 column with value and sorted descending on that column. A null or empty
		/// result (CompareString treats null as empty) is replaced by the compact form of
		/// DateTime.MinValue.
		/// </summary>
		public static string GetFormattedDate(string value = "")
		{
			SchemaNode query = new SchemaNode();
			// An argument equal to StringTable.GetText4(), which includes the default when it
			// matches, is replaced by the compact MinValue date before it reaches the filter.
			bool flag = Operators.CompareString(value, StringTable.GetText4(), false) == 0;
			if (flag)
			{
				value = DateHelper.FormatCompactDate(DateTime.MinValue);
			}
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.GetString1742();
			query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetString1742(), StringTable.GetString1743());
			query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetString1742(), StringTable.GetString1743()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(value) + StringTable.CachedString216();
			query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetString1742(), StringTable.GetString1743()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
			// Width 0 and Precision 1 are set together with the filter (Alias) and the ordering
			// (Mapping) before ScalarText runs the query.
			query.Width = 0;
			query.Precision = 1;
			string text = StartupChecks.ActiveStore.ScalarText(query);
			bool flag2 = Operators.CompareString(text, null, false) == 0;
			if (flag2)
			{
				text = DateHelper.FormatCompactDate(DateTime.MinValue);
			}
			string result = text;
			return result;
		}

		/// <summary>
		/// Starts a program at the current directory plus GetString1744 and does not wait for it.
		/// Any exception from Start is caught and becomes a translated error box.
		/// </summary>
		public static void LaunchExternalTool()
		{
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = Directory.GetCurrentDirectory() + StringTable.GetString1744();
				process.Start();
			}
			catch (Exception ex)
			{
				// SetProjectError and ClearProjectError keep the Visual Basic Err state in step;
				// the flag alone carries the failure on to the message box.
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			bool flag2 = flag;
			if (flag2)
			{
				string text = Translator.Translate(StringTable.GetString1745(), StringTable.GetString1480(), AppConfig.LastFileName);
				string text2 = Translator.Translate(StringTable.GetString1745(), StringTable.GetString1746(), AppConfig.LastFileName);
				MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Builds the token in eight passes, since num runs from 0 through 7. Each pass appends
		/// eight characters, taken from index 2 of a DoubleMd5 of a new Utilities.CreateToken
		/// value, plus the CachedString270 separator. The GetString1747 suffix is added at the end,
		/// so the length is 8 times (8 plus the separator length) plus the suffix length.
		/// </summary>
		public static string GenerateRandomToken()
		{
			string text = StringTable.GetText4();
			int num = 0;
			do
			{
				text += CryptoHelper.DoubleMd5(Utilities.CreateToken()).Substring(2, 8) + StringTable.CachedString270();
				num++;
			}
			while (num <= 7);
			text += StringTable.GetString1747();
			return text;
		}

		/// <summary>
		/// Adds installed printer names to the combo box, then selects the system default through
		/// SelectDefaultPrinter. Items already in the list are kept.
		/// </summary>
		public static void LoadPrinterList(StyledComboBox comboBox)
		{
			int num = PrinterSettings.InstalledPrinters.Count - 1;
			int i = 0;
			while (i <= num)
			{
				// A printer is skipped when its uppercased name starts with GetString1748, meaning
				// IndexOf returns 0; names that contain it further in are still listed.
				bool flag = PrinterSettings.InstalledPrinters[i].ToUpper().IndexOf(StringTable.GetString1748()) != 0;
				if (flag)
				{
					string Left;
					try
					{
						// The name is read again inside a try, since the lookup may raise
						// Win32Exception; in that case the fallback value makes the check below
						// skip the entry.
						Left = PrinterSettings.InstalledPrinters[i];
					}
					catch (Win32Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Left = StringTable.GetText4();
						ProjectData.ClearProjectError();
					}
					bool flag2 = Operators.CompareString(Left, StringTable.GetText4(), false) != 0;
					if (flag2)
					{
						comboBox.Items.Add(PrinterSettings.InstalledPrinters[i]);
					}
				}
				i++;
			}
			AppHelpers.SelectDefaultPrinter(comboBox);
		}

		/// <summary>
		/// Selects the item whose text equals the default printer name of a new PrintDocument. If
		/// several match, the last one wins; if none matches, index 0 is selected.
		/// </summary>
		public static void SelectDefaultPrinter(StyledComboBox comboBox)
		{
			PrintDocument printDocument = new PrintDocument();
			string printerName = printDocument.PrinterSettings.PrinterName;
			int selectedIndex = 0;
			int num = comboBox.Items.Count - 1;
			int i = 0;
			while (i <= num)
			{
				bool flag = Operators.CompareString(comboBox.Items[i].ToString(), printerName, false) == 0;
				if (flag)
				{
					selectedIndex = i;
				}
				i++;
			}
			comboBox.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Serializes every ResultTable row, with its index and columns 1 and 2 passed through
		/// Utilities.SwapSeparators, into one string between header and footer pieces. Each piece
		/// is followed by StringTable.GetText1().
		/// </summary>
		public static void SaveTableToFile()
		{
			string text = StringTable.GetText4();
			string value = StringTable.GetText1();
			int num = 0;
			text = text + StringTable.GetString1749() + value;
			text = text + StringTable.GetString1750() + value;
			while (num < AppConfig.ResultTable.Rows.Count)
			{
				text = text + StringTable.GetString1751() + value;
				text = text + StringTable.GetString1752() + num.ToString() + StringTable.GetString1753() + value;
				text = text + StringTable.GetString1754() + Utilities.SwapSeparators(AppConfig.ResultTable.Rows[num][1].ToString(), false) + StringTable.GetString1753() + value;
				text = text + StringTable.GetString1755() + Utilities.SwapSeparators(AppConfig.ResultTable.Rows[num][2].ToString(), false) + StringTable.GetString1753() + value;
				text = text + StringTable.GetString1756() + value;
				num++;
			}
			text = text + StringTable.GetString1757() + value;
			// The loop body runs once either way: a successful write breaks, and any exception is
			// cleared and also breaks, so a failed write leaves the file unchanged and tells the
			// caller nothing.
			while (true)
			{
				try
				{
					// The target path is AppConfig.ThemeName, then LoadString421, then
					// AppConfig.LastFolder, in that order.
					File.WriteAllText(AppConfig.ThemeName + StringTable.LoadString421() + AppConfig.LastFolder, text);
					break;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
					break;
				}
			}
		}

		/// <summary>
		/// Builds an empty table from the CachedString1031 schema, adds one row holding a fixed
		/// value, AppConfig.ReportSubtitle and message, and inserts it through the active store
		/// under the current DataSource and Scope.
		/// </summary>
		public static void LogEvent(string message)
		{
			DataTable dataTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString1031()));
			DataRow dataRow = dataTable.NewRow();
			dataRow[StringTable.CachedString1032()] = StringTable.GetString1529();
			dataRow[StringTable.CachedString1033()] = AppConfig.ReportSubtitle;
			dataRow[StringTable.CachedString1034()] = message;
			dataTable.Rows.Add(dataRow);
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), dataTable);
		}

		/// <summary>
		/// Resolves a display name for key in two steps. A registered text resolver wins when it
		/// returns something other than StringTable.GetText4(). Otherwise the lowercased key is
		/// matched against eighteen known keys, each paired with an entry translated under section
		/// GetString1775. An unknown key returns GetText4().
		/// </summary>
		public static string LocalizeKey(string key)
		{
			string result = StringTable.GetText4();
			bool flag = DataProviders.TextResolverProvider() != null;
			if (flag)
			{
				// The resolver provider is fetched a second time here, so its delegate is the one
				// in place at the moment of this call.
				result = DataProviders.TextResolverProvider()(key);
				bool flag2 = Operators.CompareString(result, StringTable.GetText4(), false) != 0;
				if (flag2)
				{
					return result;
				}
			}
			// The key is lowercased before matching, so the comparison strings are expected in
			// lowercase.
			string text = key.ToLower();
			string entry;
			if (Operators.CompareString(text, StringTable.GetString1758(), false) == 0)
			{
				entry = StringTable.GetString1776();
			}
			else if (Operators.CompareString(text, StringTable.GetString1759(), false) == 0)
			{
				entry = StringTable.GetString1777();
			}
			else if (Operators.CompareString(text, StringTable.GetString1760(), false) == 0)
			{
				entry = StringTable.GetString1778();
			}
			else if (Operators.CompareString(text, StringTable.GetString1200(), false) == 0)
			{
				entry = StringTable.GetString1779();
			}
			else if (Operators.CompareString(text, StringTable.GetString1761(), false) == 0)
			{
				entry = StringTable.GetString1780();
			}
			else if (Operators.CompareString(text, StringTable.GetString1762(), false) == 0)
			{
				entry = StringTable.GetString1781();
			}
			else if (Operators.CompareString(text, StringTable.GetString1763(), false) == 0)
			{
				entry = StringTable.GetString1782();
			}
			else if (Operators.CompareString(text, StringTable.GetString1764(), false) == 0)
			{
				entry = StringTable.GetString1783();
			}
			else if (Operators.CompareString(text, StringTable.GetString1765(), false) == 0)
			{
				entry = StringTable.GetString1784();
			}
			else if (Operators.CompareString(text, StringTable.GetString1766(), false) == 0)
			{
				entry = StringTable.GetString1785();
			}
			else if (Operators.CompareString(text, StringTable.GetString1767(), false) == 0)
			{
				entry = StringTable.GetString1786();
			}
			else if (Operators.CompareString(text, StringTable.GetString1768(), false) == 0)
			{
				entry = StringTable.GetString1787();
			}
			else if (Operators.CompareString(text, StringTable.GetString1769(), false) == 0)
			{
				entry = StringTable.GetString1788();
			}
			else if (Operators.CompareString(text, StringTable.GetString1770(), false) == 0)
			{
				entry = StringTable.GetString1789();
			}
			else if (Operators.CompareString(text, StringTable.GetString1771(), false) == 0)
			{
				entry = StringTable.GetString1790();
			}
			else if (Operators.CompareString(text, StringTable.GetString1772(), false) == 0)
			{
				entry = StringTable.GetString1791();
			}
			else if (Operators.CompareString(text, StringTable.GetString1773(), false) == 0)
			{
				entry = StringTable.GetString1792();
			}
			else if (Operators.CompareString(text, StringTable.GetString1774(), false) == 0)
			{
				entry = StringTable.GetString1793();
			}
			else
			{
				return StringTable.GetText4();
			}
			result = Translator.Translate(StringTable.GetString1775(), entry, AppConfig.LastFileName);
			return result;
		}

		/// <summary>
		/// Trims text and cuts it to at most maxLength characters, preferring to end just before a
		/// CachedString217 separator. For maxLength 10 and a 25-character text, the first 11
		/// characters are kept, then searched backward from index 10. A separator at index 7 gives
		/// 7 characters, one at index 10 gives 10, and none gives a hard cut at 10.
		/// </summary>
		public static string TruncateAtWord(string text, int maxLength)
		{
			text = text.Trim();
			bool flag;
			// With maxLength 0 or less, a separator after position 0 makes the result the text up
			// to the first separator, whatever its length.
			if (maxLength <= 0)
			{
				flag = (text.IndexOf(StringTable.CachedString217()) > 0);
			}
			else
			{
				flag = false;
			}
			bool flag2 = flag;
			string result;
			if (flag2)
			{
				result = text.Substring(0, text.IndexOf(StringTable.CachedString217()));
			}
			else
			{
				bool flag3 = text.Trim().Length <= maxLength;
				if (flag3)
				{
					result = text;
				}
				else
				{
					// One character beyond the limit is kept, so a word that ends exactly at
					// maxLength, followed by a separator, is not cut.
					text = text.Substring(0, maxLength + 1);
					int num = maxLength;
					int num2 = num;
					while (num2 >= 0)
					{
						// Each position is compared as a one-character substring, so this search
						// finds the separator only if CachedString217 is a single character.
						bool flag4 = Operators.CompareString(text.Substring(num2, 1), StringTable.CachedString217(), false) == 0;
						if (flag4)
						{
							result = text.Substring(0, num2);
							return result;
						}
						num2--;
					}
					result = text.Substring(0, maxLength);
				}
			}
			return result;
		}

		/// <summary>
		/// Works like TruncateAtWord without the non-positive maxLength case; here, when
		/// firstWordOnly is set, a text longer than maxLength with no separator in its first
		/// maxLength characters is returned as its whole first word. For maxLength 5 and a
		/// 12-character first word, all 12 characters come back.
		/// </summary>
		public static string TruncateAtWordOptional(string text, int maxLength, bool firstWordOnly)
		{
			text = text.Trim();
			bool flag;
			if (firstWordOnly && text.Length > maxLength)
			{
				flag = (text.Substring(0, maxLength).IndexOf(StringTable.CachedString217()) < 0);
			}
			else
			{
				flag = false;
			}
			bool flag2 = flag;
			string result;
			if (flag2)
			{
				// With no separator anywhere, the whole trimmed text is returned, even if it is
				// longer than maxLength.
				if (text.IndexOf(StringTable.CachedString217()) >= 0)
				{
					result = text.Substring(0, text.IndexOf(StringTable.CachedString217()));
				}
				else
				{
					result = text;
				}
			}
			else
			{
				if (text.Trim().Length <= maxLength)
				{
					result = text;
				}
				else
				{
					// Same backward search as in TruncateAtWord: maxLength plus one characters are
					// kept, and the cut falls at the last separator at or before index maxLength.
					text = text.Substring(0, maxLength + 1);
					int num = maxLength;
					int num2 = num;
					while (num2 >= 0)
					{
						if (Operators.CompareString(text.Substring(num2, 1), StringTable.CachedString217(), false) == 0)
						{
							result = text.Substring(0, num2);
							return result;
						}
						num2--;
					}
					result = text.Substring(0, maxLength);
				}
			}
			return result;
		}
	}
}
