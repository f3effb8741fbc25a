namespace Branches
{
    using App.Controls;
    using App;
    using Localization;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class InvoiceEditForm : FileDropControl
    {
        private void SaveHeader(object sender, CancelEventArgs e)
        {
            SchemaNode query = new SchemaNode();
            
            if (AmountTextBox().Text.Trim().Length == 0)
            {
                ResetForm(StringTable.GetText4());
                headerDirty = false;
                NameTextBox().Focus();
            }
            else
            {
                if (!CanAutoNumber())
                {
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.SessionToken;
                    query.Note = StringTable.LS();
                    query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847());
                    string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(NameTextBox().Text) + StringTable.CachedString216();
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(AmountTextBox().Text) + StringTable.CachedString216();
                    query.Alias = filter;
                    if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0M)
                    {
                        string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ug(), StringTable.OM(), AppConfig.LastFileName);
                        string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ug(), StringTable.UO(), AppConfig.LastFileName);
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        AmountTextBox().Text = StringTable.GetText4();
                        e.Cancel = true;
                        return;
                    }
                }
                NameTextBox().SetEditable(false);
                AmountTextBox().SetEditable(false);
                RefreshButton().Armed = false;
                ZoneField().ControlEnabled = true;
                TagTextBox().SetEditable(true);
                ResetButton().Armed = true;
                ConfirmButton().Armed = true;
                isEditing = true;
                headerTable.Rows.Add();
                acctDetailTable.Rows.Add();
                summaryTable.Rows.Add();
                historyTable.Rows.Add();
                AddLedgerRows();
                headerTable.Rows[0][StringTable.CachedString847()] = NameTextBox().Text;
                headerTable.Rows[0][StringTable.CachedString848()] = AmountTextBox().Text;
                headerTable.Rows[0][StringTable.CachedString856()] = DateHelper.GetTodayCompact();
                acctDetailTable.Rows[0][StringTable.Ly()] = RuntimeHelpers.GetObjectValue(headerTable.Rows[0][StringTable.CachedString856()]);
                ZoneField().DateValue = DateHelper.ParseDate(headerTable.Rows[0][StringTable.CachedString856()].ToString());
                CheckField().DateValue = DateHelper.ParseDate(acctDetailTable.Rows[0][StringTable.Ly()].ToString());
                ZoneField().Focus();
            }
        }
        
        private void CheckHeaderChanged(object sender, CancelEventArgs e)
        {       
            if (AmountTextBox().Text.Trim().Length == 0)
            {
                ResetForm(NameTextBox().Text);
            }
            else
            {
                if ((headerTable.Rows.Count == 1) && (Operators.CompareString(AmountTextBox().Text, headerTable.Rows[0][StringTable.CachedString848()].ToString(), false) == 0))
                {
                    return;
                }
                if (!LoadRecord(true))
                {
                    AmountTextBox().Text = StringTable.GetText4();
                    ResetForm(NameTextBox().Text);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        
        private void OnNewRequested(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void OnSearchRequested(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void OnReloadRequested(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void ValidateForm(object sender, CancelEventArgs e)
        {
            if (headerDirty && !isEditing)
            {
                ValidateHeaderFields(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else if (!isEditing)
            {
                ValidateCodeChange(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void ValidateHeaderFields(object sender, CancelEventArgs e)
        {      
            if (NameTextBox().Text.Trim().Length == 0)
            {
                ResetForm(StringTable.GetText4());
                headerDirty = false;
                e.Cancel = true;
            }
            else
            {
                ResetForm(NameTextBox().Text);
            }
        }
        
        private void ValidateCodeChange(object sender, CancelEventArgs e)
        {       
            if (NameTextBox().Text.Trim().Length == 0)
            {
                ResetForm(StringTable.GetText4());
            }
            else
            {
                if ((headerTable.Rows.Count == 1) && (Operators.CompareString(NameTextBox().Text, headerTable.Rows[0][StringTable.CachedString847()].ToString(), false) == 0))
                {
                    return;
                }
                ResetForm(NameTextBox().Text);
            }
        }
        
        private void UpdateRowCells(object sender, DataGridViewCellEventArgs e)
        {
           
            if (ResultsGrid().SelectionMode != DataGridViewSelectionMode.FullRowSelect)
            {
                switch (checked(e.ColumnIndex))
                {
                    case 0:
                        ResultsGrid().Rows[e.RowIndex].Cells[0].Value = RuntimeHelpers.GetObjectValue(lineTable.Rows[e.RowIndex][StringTable.CachedString849()]);
                        ResultsGrid().Rows[e.RowIndex].Cells[1].Value = RuntimeHelpers.GetObjectValue(custTable.Rows[e.RowIndex][StringTable.sb()]);
                        break;
                    case 1:
                        break;
                    case 2:
                        ResultsGrid().Rows[e.RowIndex].Cells[2].Value = RuntimeHelpers.GetObjectValue(lineTable.Rows[e.RowIndex][StringTable.lu()]);
                        break;
                    case 3:
                        ResultsGrid().Rows[e.RowIndex].Cells[3].Value = RuntimeHelpers.GetObjectValue(lineTable.Rows[e.RowIndex][StringTable.lv()]);
                        break;
                    case 4:
                        ((StyledTextCell)ResultsGrid().Rows[e.RowIndex].Cells[4]).NumericValue = Conversions.ToDecimal(lineTable.Rows[e.RowIndex][StringTable.lb()]);
                        break;
                }
                if ((e.RowIndex == checked(ResultsGrid().Rows.Count - 1)) && (lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString().Trim().Length != 0))
                {
                    AddLedgerRows();
                }
            }
        }
        
        private void ApplyRowState(int rowIndex)
        {
            bool itemState = true;
            bool nameState = false;
            bool descriptionState = true;
            bool noteState = true;
            bool amountState = true;
            if (lineTable.Rows[rowIndex][StringTable.CachedString849()].ToString().Trim().Length == 0)
            {
                itemState = true;
                descriptionState = false;
                noteState = false;
                amountState = false;
            }
            else if (Conversions.ToBoolean(custTable.Rows[rowIndex][StringTable.Uo()]))
            {
                descriptionState = false;
            }
            ((NumericTextCell)ResultsGrid().Rows[rowIndex].Cells[0]).UseDefaultStyle = itemState;
            ((NumericTextCell)ResultsGrid().Rows[rowIndex].Cells[1]).UseDefaultStyle = nameState;
            ((NumericTextCell)ResultsGrid().Rows[rowIndex].Cells[2]).UseDefaultStyle = descriptionState;
            ((NumericTextCell)ResultsGrid().Rows[rowIndex].Cells[3]).UseDefaultStyle = noteState;
            ((StyledTextCell)ResultsGrid().Rows[rowIndex].Cells[4]).UseDefaultColors = amountState;
        }
        
        private void ValidateCellByColumn(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
            if (ResultsGrid().SelectionMode != DataGridViewSelectionMode.FullRowSelect)
            {
                switch (checked(e.ColumnIndex))
                {
                    case 0:
                        this.ValidateItemCell(RuntimeHelpers.GetObjectValue(sender), e);
                        break;

                    case 1:
                        break;

                    case 2:
                        this.ValidateDescriptionCell(RuntimeHelpers.GetObjectValue(sender), e);
                        break;

                    case 3:
                        this.ValidateNoteCell(RuntimeHelpers.GetObjectValue(sender), e);
                        break;

                    case 4:
                        this.ValidateAmountCell(RuntimeHelpers.GetObjectValue(sender), e);
                        break;
                }
            }
        }
        
        private void LoadDetailFields(object sender, DataGridViewCellEventArgs e, bool load, bool force)
        {
            
            if (load)
            {
                if (lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString().Trim().Length == 0)
                {
                    PrintButton().Armed = false;
                    SubmitButton().Armed = false;
                    CodeTextBox().Text = StringTable.GetText4();
                    NotesTextBox().Text = StringTable.GetText4();
                    RegionTextBox().Text = StringTable.GetText4();
                    SearchTextBox().Text = StringTable.GetText4();
                    EmailTextBox().Text = StringTable.GetText4();
                }
                else
                {
                    PrintButton().Armed = true;
                    SubmitButton().Armed = true;
                    CodeTextBox().Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    NotesTextBox().Text = custTable.Rows[e.RowIndex][StringTable.sb()].ToString();
                    RegionTextBox().Text = lineTable.Rows[e.RowIndex][StringTable.lu()].ToString();
                    SearchTextBox().Text = custTable.Rows[e.RowIndex][StringTable.UP()].ToString();
                    EmailTextBox().Text = lineTable.Rows[e.RowIndex][StringTable.lv()].ToString();
                }
            }
        }
        
        private void ValidateItemCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
            string code = ResultsGrid().SearchText;
            if (code.Trim().Length != 0)
            {
                ResultsGrid().SearchText = StringTable.GetText4();
            }
            else
            {
                code = ((e.FormattedValue == null) ? StringTable.GetText4() : e.FormattedValue.ToString());
            }
            if (e.RowIndex == checked(ResultsGrid().Rows.Count - 1) && (code.Trim().Length == 0))
            {
                return;
            }
            else if (code.Trim().Length == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.uh(), AppConfig.LastFileName);
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)ResultsGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                e.Cancel = true;
            }
            else
            {
                StartupChecks.ClientInfo.Refresh(code);
                if (StartupChecks.ClientInfo.RowCount == 0)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.uI(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ((TextBox)ResultsGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.Ma()), StringTable.CachedString311(), false) != 0)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.ui(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ((TextBox)ResultsGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString214()), StringTable.MP(), false) != 0)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.uJ(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ((TextBox)ResultsGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    CodeTextBox().Text = code;
                    if (CodeTextBox().Text.Trim().Length != 0)
                    {
                        StartupChecks.ClientInfo.Refresh(CodeTextBox().Text);
                        if (Translator.IsSupportedLanguage(StringTable.GetText4()) && (StartupChecks.ClientInfo.GetTextValue(StringTable.lz()).Trim().Length != 0))
                        {
                            NotesTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lz());
                        }
                        else
                        {
                            NotesTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lZ());
                        }
                        lineTable.Rows[e.RowIndex][StringTable.CachedString849()] = code;
                        custTable.Rows[e.RowIndex][StringTable.sb()] = NotesTextBox().Text;
                        custTable.Rows[e.RowIndex][StringTable.Uo()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.Kr());
                        custTable.Rows[e.RowIndex][StringTable.UM()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.MB());
                        custTable.Rows[e.RowIndex][StringTable.Lc()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369());
                    }
                    this.ApplyRowState(e.RowIndex);
                }
            }
        }
        
        private void ValidateDescriptionCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
            SchemaNode query = new SchemaNode();
            string caption;
            string code = ResultsGrid().Category;
            if (code.Trim().Length != 0)
            {
                ResultsGrid().Category = StringTable.GetText4();
            }
            else
            {
                code = ((e.FormattedValue == null) ? StringTable.GetText4() : e.FormattedValue.ToString());
            }
            if (code.Trim().Length == 0)
            {
                RegionTextBox().Text = StringTable.GetText4();
                SearchTextBox().Text = StringTable.GetText4();
                lineTable.Rows[e.RowIndex][StringTable.lu()] = StringTable.GetText4();
                custTable.Rows[e.RowIndex][StringTable.UP()] = StringTable.GetText4();
            }
            else
            {
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.LT();
                query.Name = StartupChecks.ActiveStore.AllColumns();
                query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(code) + StringTable.CachedString216();
                query.Destination = StringTable.uj();
                DataTable table = StartupChecks.ActiveStore.QueryTable(query);
                if (table.Rows.Count == 0)
                {
                    caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uK(), StringTable.OM(), AppConfig.LastFileName);
                    string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uK(), StringTable.uk(), AppConfig.LastFileName);
                    MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ((TextBox)ResultsGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.lu()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    RegionTextBox().Text = code;
                    if (RegionTextBox().Text.Trim().Length == 0)
                    {
                        SearchTextBox().Text = StringTable.GetText4();
                    }
                    else
                    {
                        if (!Translator.IsSupportedLanguage(StringTable.GetText4()) || (table.Rows[0][StringTable.Ux()].ToString().Trim().Length == 0))
                        {
                            SearchTextBox().Text = table.Rows[0][StringTable.UY()].ToString();
                        }
                        else
                        {
                            SearchTextBox().Text = table.Rows[0][StringTable.Ux()].ToString();
                        }
                        lineTable.Rows[e.RowIndex][StringTable.lu()] = code;
                        custTable.Rows[e.RowIndex][StringTable.UP()] = SearchTextBox().Text;
                    }
                    this.ApplyRowState(e.RowIndex);
                }
            }
        }
        
        private void ValidateNoteCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
           
            string note = ResultsGrid().Keyword;
            if (note.Trim().Length != 0)
            {
                ResultsGrid().Keyword = StringTable.GetText4();
            }
            else
            {
                note = (e.FormattedValue == null) ? StringTable.GetText4() : e.FormattedValue.ToString();
            }
            EmailTextBox().Text = note;
            lineTable.Rows[e.RowIndex][StringTable.lv()] = note;
            this.ApplyRowState(e.RowIndex);
        }
        
        private void ValidateAmountCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal amount;
            if (e.FormattedValue == null)
            {
                amount = 0M;
            }
            else if (e.FormattedValue.ToString().Trim().Length == 0)
            {
                amount = 0M;
            }
            else
            {
                amount = Conversions.ToDecimal(e.FormattedValue);
            }
            runningTotal = decimal.Add(decimal.Subtract(runningTotal, Conversions.ToDecimal(lineTable.Rows[e.RowIndex][StringTable.lb()])), amount);
            PreviewPanel().SetValue(runningTotal);
            lineTable.Rows[e.RowIndex][StringTable.lb()] = amount;
            this.ApplyRowState(e.RowIndex);
        }

        private enum SaveResult : int
        {
            Saved = 0,
            Discarded = 1,
            Cancelled = 2,
            Rejected = 3,
            Invalid = 4,
            // Names SaveRecord uses for the same outcomes: a negative total or a duplicate key
            // keeps the form editable, Cancel and No are as above, and a write is Saved.
            Unit = Rejected,
            Amount = Rejected,
            Description = Cancelled,
            Selected = Discarded,
            ItemCode = Saved
        }
    }
}
