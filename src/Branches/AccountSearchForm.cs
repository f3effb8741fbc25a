using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
    /// <summary>
    /// Search dialog for customer and supplier accounts (the client table), opened from the
    /// invoice, account and party report forms. It lists the accounts of the kind chosen by the
    /// search mode whose code or names contain any of the comma-separated keywords, and returns the
    /// chosen code.
    /// </summary>
    [DesignerGenerated()]
    public class AccountSearchForm : OkCancelForm
    {
        /// <summary>
        /// WildcardAny and MultiWordAll list customer accounts, WildcardAll and MultiWordAny
        /// supplier accounts; the callers pick the value by party kind.
        /// </summary>
        public enum SearchMode
        {
            WildcardAny = 1,
            WildcardAll,
            MultiWordAll,
            MultiWordAny
        }

        private OverwriteTextBox TextBox_SearchKeyWord;
        private ExtendedDataGrid DataGridView_AccountList;
        private ScalingButton Button_OK;
        private ScalingButton Button_Cancel;

        private SearchMode searchMode;
        private string selectedAccountCode;

        public AccountSearchForm(SearchMode mode) : base()
        {
            Load += new EventHandler(AccountSearchForm_Load);
            selectedAccountCode = StringTable.GetText4();
            InitializeComponent();
            searchMode = mode;
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TextBox_SearchKeyWord = new OverwriteTextBox();
            DataGridView_AccountList = new ExtendedDataGrid();
            Button_OK = new ScalingButton();
            Button_Cancel = new ScalingButton();
            ((ISupportInitialize)DataGridView_AccountList).BeginInit();
            SuspendLayout();
            TextBox_SearchKeyWord.Font = DialogFont();
            TextBox_SearchKeyWord.Location = new Point(11, 11);
            TextBox_SearchKeyWord.Name = "TextBox_SearchKeyWord";
            TextBox_SearchKeyWord.Size = new Size(787, 22);
            TextBox_SearchKeyWord.TabIndex = 0;
            TextBox_SearchKeyWord.TextChanged += SearchKeyWord_TextChanged;
            DataGridView_AccountList.AllowUserToAddRows = false;
            DataGridView_AccountList.AllowUserToDeleteRows = false;
            DataGridView_AccountList.Location = new Point(11, 39);
            DataGridView_AccountList.MultiSelect = false;
            DataGridView_AccountList.Name = "DataGridView_AccountList";
            DataGridView_AccountList.ReadOnly = true;
            DataGridView_AccountList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView_AccountList.Size = new Size(787, 220);
            DataGridView_AccountList.TabIndex = 1;
            DataGridView_AccountList.CellMouseDoubleClick += AccountList_CellMouseDoubleClick;
            Button_OK.Name = "Button_OK";
            Button_OK.Click += ButtonOk_Click;
            Button_Cancel.Name = "Button_Cancel";
            AcceptButton = Button_OK;
            LayoutOkCancel("AccountSearchForm", 809, 302, Button_OK, Button_Cancel, 2, TextBox_SearchKeyWord, DataGridView_AccountList);
            ((ISupportInitialize)DataGridView_AccountList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Before OK is used this returns the empty start value.
        /// </summary>
        public string GetSelectedAccountCode()
        {
            return selectedAccountCode;
        }

        private void AccountSearchForm_Load(object sender, EventArgs e)
        {
            ShowAccounts();
            TextBox_SearchKeyWord.Focus();
        }

        private void SearchKeyWord_TextChanged(object sender, EventArgs e)
        {
            ShowAccounts();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (DataGridView_AccountList.Rows.Count != 0 && DataGridView_AccountList.CurrentRow != null)
            {
                StoreSelectedAccount();
                DialogResult = DialogResult.OK;
            }
        }

        private void AccountList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (DataGridView_AccountList.Rows.Count != 0 && e.RowIndex >= 0)
            {
                StoreSelectedAccount();
                DialogResult = DialogResult.OK;
            }
        }

        private void StoreSelectedAccount()
        {
            selectedAccountCode = DataGridView_AccountList.CurrentRow.Cells[StringTable.CachedString849()].Value.ToString();
        }

        /// <summary>
        /// The account kind comes from the search mode. Keywords are comma-separated and blank
        /// ones are skipped; each one may match the code or either name, as in the account lookup.
        /// The kind and the keyword patterns are passed as parameters of the given command.
        /// </summary>
        private App.Controls.SchemaNode BuildQuery(MySql.Data.MySqlClient.MySqlCommand command)
        {
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            string kind;
            if (searchMode == SearchMode.WildcardAny || searchMode == SearchMode.MultiWordAll)
                kind = StringTable.CachedString1231();
            else
                kind = StringTable.CachedString1232();
            string codeColumn = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString849());
            string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString214()) + " = @kind";
            command.Parameters.AddWithValue("@kind", kind);
            string keywords = StringTable.GetText4();
            bool any = false;
            int count = 0;
            foreach (string word in TextBox_SearchKeyWord.Text.Trim().Split(','))
            {
                if (word.Trim().Length == 0)
                    continue;
                string pattern = StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString280() + word.Trim() + StringTable.CachedString280(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard());
                string marker = "@k" + count.ToString();
                count++;
                command.Parameters.AddWithValue(marker, pattern);
                foreach (string column in new string[] { StringTable.CachedString849(), StringTable.lZ(), StringTable.lz() })
                {
                    if (any)
                        keywords = keywords + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                    keywords = keywords + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), column) + StringTable.CachedString217() + StartupChecks.ActiveStore.LikeKeyword() + StringTable.CachedString217() + marker;
                    any = true;
                }
            }
            if (any)
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.LoadString443() + StringTable.CachedString217() + keywords + StringTable.LoadString444();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString212();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            query.Alias = filter;
            query.Mapping = codeColumn;
            query.Destination = StringTable.LookupDestination();
            return query;
        }

        private void ShowAccounts()
        {
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            DataTable found = StartupChecks.ActiveStore.QueryTable(BuildQuery(command), command);
            DataTable shown = new DataTable();
            foreach (string column in new string[] { StringTable.CachedString849(), StringTable.lZ(), StringTable.lz() })
                shown.Columns.Add(column, typeof(string));
            foreach (DataRow row in found.Rows)
                shown.Rows.Add(row[StringTable.CachedString849()].ToString(), row[StringTable.lZ()].ToString(), row[StringTable.lz()].ToString());
            DataGridView_AccountList.DataSource = shown;
            Button_OK.Enabled = shown.Rows.Count != 0;
        }
    }
}
