using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App;
using Branches;
using Reports;
using Reports2;
using Xunit;

namespace Accounting.Tests
{
    /// <summary>
    /// One test per menu command of Reports2.MainForm (and the quick menu): each creates what the
    /// handler creates and checks what the job lays out or computes before it needs the database.
    /// </summary>
    public class MenuCommandTests : IDisposable
    {
        private readonly bool debugger = DataStore.DebuggerAttached;
        private readonly string[] server = { Translator.ServerHost, Translator.UserName, Translator.UserPassword, Translator.DatabaseName, Translator.CharacterSet };

        public MenuCommandTests()
        {
            // As MainForm does first; with the debugger switch set, Translator looks texts up in
            // the translation database, which is unreachable here, so every text stays as given.
            AppHelpers.ConfigureDatabaseConnection();
            DataStore.DebuggerAttached = true;
        }

        public void Dispose()
        {
            DataStore.DebuggerAttached = debugger;
            Translator.ServerHost = server[0]; Translator.UserName = server[1]; Translator.UserPassword = server[2];
            Translator.DatabaseName = server[3]; Translator.CharacterSet = server[4];
        }

        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void WithKey(Action job)
        {
            byte[] key = StartupChecks.CipherKey, iv = StartupChecks.CipherIv;
            StartupChecks.CipherKey = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
            StartupChecks.CipherIv = new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 };
            try { job(); } finally { StartupChecks.CipherKey = key; StartupChecks.CipherIv = iv; }
        }

        [Fact]
        public void NewCompany_OkNeedsAllFiveNamesAndKeyIsPrefixFirst()
        {
            using (var form = new AccountEntryForm())
            {
                form.EnNameTextBox.Text = "Acme";
                form.ChNameTextBox.Text = "A";
                form.EnShortNameTextBox.Text = "Ac";
                form.ChShortNameTextBox.Text = "B";
                Assert.False(form.OkButton.Enabled);
                form.PrefixTextBox.Text = " ac1 ";
                Assert.True(form.OkButton.Enabled);
                Assert.StartsWith("ac1", form.BuildFullName());
                form.ChNameTextBox.Text = "  ";
                Assert.False(form.OkButton.Enabled);
            }
        }

        [Fact]
        public void UpgradeCompany_OkStartsDisabledAndNeedsAllFiveNames()
        {
            using (var form = new ChannelEntryForm())
            {
                form.Show();
                Assert.False(form.GetOkButton().Enabled);
                form.GetEnNameTextBox().Text = "Acme";
                form.GetChNameTextBox().Text = "A";
                form.GetEnShortNameTextBox().Text = "Ac";
                form.GetChShortNameTextBox().Text = "B";
                Assert.False(form.GetOkButton().Enabled);
                form.GetPrefixTextBox().Text = " old ";
                Assert.True(form.GetOkButton().Enabled);
                Assert.StartsWith("old", form.ComposeFullName());
            }
        }

        [Fact]
        public void OpenCompany_ListsThreeReadOnlyColumnsWithOkDisabledUntilRowsLoad()
        {
            using (var dialog = new CompanySelectDialog(CompanySelectDialog.DialogMode.Batch))
            {
                Assert.Equal(3, dialog.CompanyList.Columns.Count);
                Assert.True(dialog.CompanyList.ReadOnly);
                Assert.False(dialog.CompanyList.MultiSelect);
                Assert.Equal(DataGridViewSelectionMode.FullRowSelect, dialog.CompanyList.SelectionMode);
                Assert.False(dialog.OkButton.Enabled);
            }
        }

        [Fact]
        public void MonthEnd_LaysOutStartAboveEndDateBox()
        {
            using (var dialog = new PeriodEditDialog())
            {
                Assert.Equal(new Size(390, 162), dialog.ClientSize);
                Assert.Equal(new Point(151, 49), dialog.MonthStartBox.Location);
                Assert.Equal(new Point(151, 75), dialog.MonthEndBox.Location);
                Assert.Equal(10, dialog.MonthStartBox.MaxLength);
                Assert.Equal(10, dialog.MonthEndBox.MaxLength);
            }
        }

        [Fact]
        public void FiscalYearEnd_ButtonsSitBottomRightAndBlankStartIsRefused()
        {
            using (var form = new FiscalYearEditorForm())
            {
                Assert.Equal(new Size(390, 216), form.ClientSize);
                Assert.Equal(new Point(183, 181), form.OkButton.Location);
                Assert.Equal(new Point(283, 181), form.CancelButton.Location);
                Assert.False(form.ControlBox);
                Call(form, "OkButton_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void ChangeLanguage_OffersThreeChoicesMappedToLanguageCodes()
        {
            using (var dialog = new Branches.LanguageDialog())
            {
                dialog.Show();
                Assert.Equal(3, dialog.GetLanguageComboBox().Items.Count);
                Assert.Equal(AppConfig.LastFileName, dialog.GetSelectedLanguage());
                dialog.GetLanguageComboBox().SelectedIndex = 1;
                Assert.Equal(Localization.StringTable.CachedString320(), dialog.GetSelectedLanguage());
                dialog.GetLanguageComboBox().SelectedIndex = 3 - 1;
                Assert.Equal(Localization.StringTable.CachedString290(), dialog.GetSelectedLanguage());
            }
        }

        [Fact]
        public void ChangeScreenSize_LaysOutTwoFixedListsEmptyUntilTheSettingsAreRead()
        {
            using (var dialog = new DisplaySettingsDialog())
            {
                Assert.Equal(new Size(390, 232), dialog.ClientSize);
                Assert.Equal(new Point(147, 111), dialog.GetComboScreenSize().Location);
                Assert.Equal(new Point(147, 141), dialog.GetComboWindowWidth().Location);
                Assert.Equal(ComboBoxStyle.DropDownList, dialog.GetComboWindowWidth().DropDownStyle);
                Assert.Equal(-1, dialog.SelectedScreenSizeIndex);
            }
        }

        [Fact]
        public void Backup_LaysOutFileBoxAndRefusesBlankName()
        {
            using (var form = new FileBackupForm())
            {
                Assert.Equal(new Size(390, 86), form.ClientSize);
                Assert.Equal(4, form.Controls.Count);
                Assert.Equal(new Point(183, 51), form.OkButton.Location);
                form.FileTextBox.Text = "   ";
                Call(form, "OkButton_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void Restore_ReadsTheNamedFileFirstAndRestoresTheCursor()
        {
            using (var form = new ImportDialog())
            {
                form.FileTextBox.Text = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
                var e = Assert.Throws<TargetInvocationException>(() => Call(form, "OkButton_Click", null, EventArgs.Empty));
                Assert.IsType<FileNotFoundException>(e.InnerException);
                Assert.Equal(Cursors.Default, form.Cursor);
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Theory]
        [InlineData(false, false, 0, 50)]
        [InlineData(false, true, 52, 2)]
        [InlineData(true, false, 56, 50)]
        public void NewUser_ModeAddsExtraRowsAndGrowsTheDialog(bool upgrade, bool offline, int growth, int extraLength)
        {
            int plain;
            using (var dialog = new StaffAccountDialog()) plain = dialog.Height;
            StartupChecks.IsUpgradeCandidate = upgrade;
            StartupChecks.IsOfflineMode = offline;
            try
            {
                using (var dialog = new StaffAccountDialog())
                {
                    Assert.Equal(plain + growth, dialog.Height);
                    Assert.Equal(extraLength, dialog.Extra01TextBox.MaxLength);
                }
            }
            finally { StartupChecks.IsUpgradeCandidate = false; StartupChecks.IsOfflineMode = false; }
        }

        [Fact]
        public void UserRights_HandlesOnlyF9AndF10()
        {
            using (var form = new AssignmentForm())
            {
                var f9 = new KeyEventArgs(Keys.F9);
                var f8 = new KeyEventArgs(Keys.F8);
                Call(form, "AssignmentForm_KeyDown", form, f9);
                Call(form, "AssignmentForm_KeyDown", form, f8);
                Assert.True(f9.Handled);
                Assert.False(f8.Handled);
            }
        }

        [Fact]
        public void ChangePassword_MasksBothBoxesAndNeedsBothFilled()
        {
            using (var form = new ChangePasswordForm())
            {
                Assert.True(form.GetNewPasswordBox().UseSystemPasswordChar && form.GetRetypePasswordBox().UseSystemPasswordChar);
                Assert.Equal(12, form.GetNewPasswordBox().MaxLength);
                form.GetNewPasswordBox().Text = "secret";
                Assert.False(form.GetOkButton().Enabled);
                form.GetRetypePasswordBox().Text = "secret";
                Assert.True(form.GetOkButton().Enabled);
            }
        }

        [Fact]
        public void ErrorLists_PrintDialogHidesRequestAndReturnsTheChosenAction()
        {
            // History error list (App.ReportExporter) and booking error list (ExportController)
            // both open PrintOptionsDialog(true, false).
            using (var dialog = new PrintOptionsDialog(true, false))
            {
                Assert.False(dialog.RequestButton.Visible);
                Assert.Equal(155, dialog.Button_Preview.Left);
                Assert.Equal(279, dialog.PrintButton.Left);
                dialog.Show();
                Assert.Equal(3, dialog.ComboBox_Language.Items.Count);
                Assert.Equal(AppConfig.LastFileName, dialog.SelectedLanguage);
                Call(dialog, "Print_Click", null, EventArgs.Empty);
                Assert.Equal(PrintOptionsDialog.PrintChoice.Print, dialog.Result);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void TableExports_ARejectedLoginFailsWithTheLoginError()
        {
            // GMaster, MainMenu, SubMenu and Translate tables open their own connection.
            Translator.ServerHost = "127.0.0.1"; Translator.UserName = "accounting"; Translator.UserPassword = "wrong"; Translator.CharacterSet = "utf8";
            Assert.Throws<MySql.Data.MySqlClient.MySqlException>(() => SettingsTextExporter.ExportSettingsFile());
            Assert.Throws<MySql.Data.MySqlClient.MySqlException>(() => Branches.ReportExporter.ExportPrimaryReport());
            Assert.Throws<MySql.Data.MySqlClient.MySqlException>(() => Branches.ReportExporter.ExportSecondaryReport());
            Assert.Throws<MySql.Data.MySqlClient.MySqlException>(() => ReportExporter2.ExportRecords());
        }

        [Fact]
        public void PasswordEncrypt_EncryptsUserAndPasswordOnlyWhenBothGiven()
        {
            WithKey(() =>
            {
                using (var form = new EncryptForm())
                {
                    var encrypted = Get<TextBox>(form, "TextBox_Encrypted");
                    Get<TextBox>(form, "TextBox_Password").Text = "pw1";
                    Call(form, "Button_Encrypt_Click", null, EventArgs.Empty);
                    Assert.Equal(0, encrypted.Text.Length);
                    Get<TextBox>(form, "TextBox_UserName").Text = " boss ";
                    Call(form, "Button_Encrypt_Click", null, EventArgs.Empty);
                    string plain = CryptoHelper.DecryptString(encrypted.Text, StartupChecks.CipherKey, StartupChecks.CipherIv);
                    Assert.Equal("boss" + Localization.StringTable.PasswordSeparator() + "pw1", plain);
                }
            });
        }

        [Fact]
        public void OptionsList_CodeCarriesTheTickedFlagsThroughEncryption()
        {
            WithKey(() =>
            {
                using (var form = new EncryptDecryptForm())
                {
                    form.CheckBox_Branch.Checked = true;
                    form.CheckBox_SMTPInfo.Checked = true;
                    string code = form.TextBox_Original.Text;
                    Assert.Equal(8, code.Split(new[] { Localization.StringTable.CachedString270() }, StringSplitOptions.None).Length - 1);
                    Call(form, "Button_Encrypt_Click", null, EventArgs.Empty);
                    form.CheckBox_Branch.Checked = false;
                    form.CheckBox_SMTPInfo.Checked = false;
                    form.CheckBox_Consolid.Checked = true;
                    Call(form, "Button_Decrypt_Click", null, EventArgs.Empty);
                    Assert.True(form.CheckBox_Branch.Checked && form.CheckBox_SMTPInfo.Checked);
                    Assert.False(form.CheckBox_Consolid.Checked || form.CheckBox_DualLanguage.Checked);
                    Assert.Equal(code, form.TextBox_Original.Text);
                }
            });
        }

        [Fact]
        public void Notes_LaysOutOneUnwrappedMultilineBox()
        {
            using (var form = new NotesForm())
            {
                var notes = form.GetNotes();
                Assert.True(notes.Multiline);
                Assert.False(notes.WordWrap);
                Assert.Equal(ScrollBars.Both, notes.ScrollBars);
                Assert.Equal(CharacterCasing.Upper, notes.CharacterCasing);
                Assert.Equal(new Size(1200, 570), form.ClientSize);
            }
        }

        private static string MakePdf(string dir, string name, int pages)
        {
            string path = Path.Combine(dir, name);
            var document = new iTextSharp.text.Document();
            iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            for (int i = 0; i < pages; i++) { document.NewPage(); document.Add(new iTextSharp.text.Paragraph("page " + i)); }
            document.Close();
            return path;
        }

        [Fact]
        public void SelectScanner_MergePdfsKeepsEveryPageOfEverySource()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                var files = new List<string> { MakePdf(dir, "a.pdf", 1), MakePdf(dir, "b.pdf", 2) };
                PdfTools.MergePdfs(files, Path.Combine(dir, "out.pdf"));
                Assert.Equal(3, new iTextSharp.text.pdf.PdfReader(Path.Combine(dir, "out.pdf")).NumberOfPages);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void SmtpSettings_OkNeedsHostAndNonZeroPort()
        {
            using (var form = new SmtpSettingsForm())
            {
                form.SmtpHostTextBox.Text = "mail";
                form.SmtpPortNumericBox.SetValue(25m);
                Assert.True(form.OkButton.Enabled);
                form.SmtpPortNumericBox.SetValue(0m);
                Assert.False(form.OkButton.Enabled);
                form.SmtpPortNumericBox.SetValue(587m);
                form.SmtpHostTextBox.Text = "";
                Assert.False(form.OkButton.Enabled);
            }
        }

        [Fact]
        public void DatabaseSettings_OkTakesANewDatabaseNameTypedIntoTheList()
        {
            using (var form = new DatabaseSettingsForm())
            {
                form.SqlServerTextBox.Text = "127.0.0.1";
                form.SqlPortTextBox.Text = "3306";
                form.SqlUserTextBox.Text = "accounting";
                form.SqlPasswordTextBox.Text = "accounting";
                Assert.True(form.SearchDatabaseButton.Enabled);
                Assert.False(form.OkButton.Enabled);
                // A search enables the list even when it lists no database, so that a new name can be typed.
                form.SqlDatabaseComboBox.Enabled = true;
                form.SqlDatabaseComboBox.Text = "newbooks";
                Assert.True(form.OkButton.Enabled);
            }
        }

        [Fact]
        public void QuickMenu_LoadLinesUpButtonsAndShowsHintWhenNoItemIsStored()
        {
            using (var bar = new ShortcutBar())
            {
                bar.CreateControl();
                Assert.Equal(new Point(2, 4), bar.ExitButton.Location);
                Assert.Equal(bar.ExitButton.Right + 2, bar.CloseCompanyButton.Left);
                Assert.Equal(bar.CloseCompanyButton.Right + 2, bar.MyComputerButton.Left);
                Assert.Equal(bar.MyComputerButton.Right + 2, bar.MyDocumentButton.Left);
                Assert.True(bar.QuickMenuItem00.Left > bar.MyDocumentButton.Right);
                Assert.Equal(bar.QuickMenuItem00.Left + 14, bar.HintsLabel.Left);
                Assert.False(bar.QuickMenuItem00.Visible || bar.QuickMenuItem15.Visible || bar.HintsLabel.Visible);
                bar.ArrangeItems();
                Assert.True(bar.HintsLabel.Visible);
            }
        }

        [Fact]
        public void InvoiceEntry_AChangedStaffCodeThatPassesArmsTheDetailSearchButtons()
        {
            // The constructor stops at DataTableLoader.BuildSchema (the field catalogue is a hidden
            // resource) after FileDropControl has queued the control; it is laid out from there and
            // given the one account-detail row, locked grid and disarmed buttons a load leaves.
            int queued = DataStore.PendingActions.Count;
            Assert.Throws<NullReferenceException>(() => new InvoiceEditForm(new App.Controls.CustomTabPage("Arial", 9f), ""));
            var form = (InvoiceEditForm)DataStore.PendingActions.FindLast(a => a.Value is InvoiceEditForm).Value;
            DataStore.PendingActions.RemoveRange(queued, DataStore.PendingActions.Count - queued);
            using (form)
            {
                Call(form, "InitializeComponent");
                var detail = new System.Data.DataTable();
                detail.Columns.Add(Localization.StringTable.lm());
                detail.Rows.Add("S1");
                form.GetType().GetField("acctDetailTable", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, detail);
                form.InvDetailGrid().SetStylingEnabled(false);
                form.SearchAcctCodeButton().Armed = form.SearchCostCenterButton().Armed = form.SearchParticularButton().Armed = false;
                form.GetInChargeBox().Text = "";
                Call(form, "ValidateName", form.GetInChargeBox(), new System.ComponentModel.CancelEventArgs());
                Assert.True(form.InvDetailGrid().IsStylingEnabled());
                Assert.True(form.SearchAcctCodeButton().Armed && form.SearchCostCenterButton().Armed && form.SearchParticularButton().Armed);
            }
        }
    }
}
