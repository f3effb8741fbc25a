/*
 * Shows a read-only, single-row grid of companies read from the active store and records the
 * user's pick. Load fills the grid through one query; OK or a grid double-click calls
 * AcceptSelection, which stores the selected row's lowercased prefix wrapped in two string-table
 * pieces and returns OK, while Cancel returns Cancel. In Batch mode the title and description
 * placeholders are first replaced with translated text. OK starts disabled and is enabled only
 * when the query returns rows.
 */
using App.Controls;
using System;
using App;
using System.Windows.Forms;
using System.Data;
using Branches;
using Localization;

namespace Reports
{
    public partial class CompanySelectDialog
    {
        /// <summary>
        /// The Load handler is attached and the default SelectedCompany is set before
        /// InitializeComponent, and _mode is stored after it; Load fires only when the dialog is
        /// shown, so _mode is set by then.
        /// </summary>
        public CompanySelectDialog(CompanySelectDialog.DialogMode mode)
        {
            Load += this.CompanySelectDialog_Load;
            _selectedCompany = StringTable.GetText4();
            InitializeComponent();
            _mode = mode;
        }
        private CompanySelectDialog.DialogMode _mode;

        /// <summary>
        /// Every row is checked and a later selected row would overwrite an earlier one, though
        /// MultiSelect is off. If no row is selected, _selectedCompany keeps its constructor
        /// default and DialogResult is still OK.
        /// </summary>
        private void AcceptSelection()
        {

            int lastIndex = CompanyList.Rows.Count - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                bool selected = CompanyList.Rows[index].Selected;
                if (selected)
                {
                    _selectedCompany = StringTable.SelectionOpen() + CompanyList.Rows[index].Cells[StringTable.PrefixCellKey()].Value.ToString() + StringTable.CachedString314();
                }
            }
            DialogResult = DialogResult.OK;
        }

        private string _selectedCompany;

        public string SelectedCompany
        {
            get
            {
                return _selectedCompany;
            }
        }

        private void CompanySelectDialog_Load(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            // Standard leaves the title and label as designed, and any other value falls through
            // the same way.
            switch (_mode)
            {
                case CompanySelectDialog.DialogMode.Batch:
                    Text = Text.Replace(StringTable.TitlePlaceholder(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.GetText197(), AppConfig.LastFileName));
                    DescriptionLabel.Text = DescriptionLabel.Text.Replace(StringTable.TitlePlaceholder(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DescriptionTranslationKey(), AppConfig.LastFileName));
                    break;
                case CompanySelectDialog.DialogMode.Standard:
                    break;
            }
            // Reset runs before the query fields are set. Name gets three qualified columns joined
            // by one separator, and Mapping reuses the first of them.
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.Scope;
            query.Note = StringTable.CompanyTableKey();
            string fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompanyTableKey(), StringTable.NameFieldKey());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompanyTableKey(), StringTable.OtherNameFieldKey());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompanyTableKey(), StringTable.PrefixFieldKey());
            query.Name = fields;
            query.Alias = StartupChecks.ActiveStore.TrueValue();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CompanyTableKey(), StringTable.NameFieldKey());
            query.Width = 0;
            query.Precision = AppConfig.WindowWidth;
            query.Destination = StringTable.QueryDestination();
            DataTable table = StartupChecks.ActiveStore.QueryTable(query);
            // Each table row i fills grid row i, which assumes the grid is empty at load. A table
            // with 3 rows gives lastIndex 2 and grid rows 0 to 2.
            int lastIndex = table.Rows.Count - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                CompanyList.Rows.Add();
                CompanyList.Rows[index].Cells[StringTable.NameCellKey()].Value = table.Rows[index][StringTable.NameFieldKey()].ToString();
                CompanyList.Rows[index].Cells[StringTable.OtherNameCellKey()].Value = table.Rows[index][StringTable.OtherNameFieldKey()].ToString();
                // The prefix is lowercased here, so SelectedCompany always carries the lowercase
                // form.
                CompanyList.Rows[index].Cells[StringTable.PrefixCellKey()].Value = table.Rows[index][StringTable.PrefixFieldKey()].ToString().ToLower();
            }
            if (table.Rows.Count > 0)
            {
                OkButton.Enabled = true;
            }
        }

        /// <summary>
        /// A double-click calls AcceptSelection even when the list is empty and OK is still
        /// disabled.
        /// </summary>
        private void CompanyList_DoubleClick(object sender, EventArgs e)
        {
            AcceptSelection();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            AcceptSelection();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        public enum DialogMode : int
        {
            Batch = 1,
            Standard = 2
        }
    }
}
