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
            
            if (VoucherNoTextBox().Text.Trim().Length == 0)
            {
                ResetForm(StringTable.GetText4());
                headerDirty = false;
                VoucherTypeTextBox().Focus();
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
                    string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text) + StringTable.CachedString216();
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text) + StringTable.CachedString216();
                    query.Alias = filter;
                    if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0M)
                    {
                        string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ug(), StringTable.OM(), AppConfig.LastFileName);
                        string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ug(), StringTable.UO(), AppConfig.LastFileName);
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        VoucherNoTextBox().Text = StringTable.GetText4();
                        e.Cancel = true;
                        return;
                    }
                }
                VoucherTypeTextBox().SetEditable(false);
                VoucherNoTextBox().SetEditable(false);
                SearchVoucherNoButton().Armed = false;
                TranDateBox().ControlEnabled = true;
                CustCodeTextBox().SetEditable(true);
                SearchCustCodeButton().Armed = true;
                SaveButton().Armed = true;
                isEditing = true;
                headerTable.Rows.Add();
                acctDetailTable.Rows.Add();
                summaryTable.Rows.Add();
                historyTable.Rows.Add();
                AddLedgerRows();
                headerTable.Rows[0][StringTable.CachedString847()] = VoucherTypeTextBox().Text;
                headerTable.Rows[0][StringTable.CachedString848()] = VoucherNoTextBox().Text;
                headerTable.Rows[0][StringTable.CachedString856()] = DateHelper.GetTodayCompact();
                acctDetailTable.Rows[0][StringTable.Ly()] = RuntimeHelpers.GetObjectValue(headerTable.Rows[0][StringTable.CachedString856()]);
                TranDateBox().DateValue = DateHelper.ParseDate(headerTable.Rows[0][StringTable.CachedString856()].ToString());
                DueDateBox().DateValue = DateHelper.ParseDate(acctDetailTable.Rows[0][StringTable.Ly()].ToString());
                TranDateBox().Focus();
            }
        }
        
        private void CheckHeaderChanged(object sender, CancelEventArgs e)
        {       
            if (VoucherNoTextBox().Text.Trim().Length == 0)
            {
                ResetForm(VoucherTypeTextBox().Text);
            }
            else
            {
                if ((headerTable.Rows.Count == 1) && (Operators.CompareString(VoucherNoTextBox().Text, headerTable.Rows[0][StringTable.CachedString848()].ToString(), false) == 0))
                {
                    return;
                }
                if (!LoadRecord(true))
                {
                    VoucherNoTextBox().Text = StringTable.GetText4();
                    ResetForm(VoucherTypeTextBox().Text);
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
            if (VoucherTypeTextBox().Text.Trim().Length == 0)
            {
                ResetForm(StringTable.GetText4());
                headerDirty = false;
                e.Cancel = true;
            }
            else
            {
                ResetForm(VoucherTypeTextBox().Text);
            }
        }
        
        private void ValidateCodeChange(object sender, CancelEventArgs e)
        {       
            if (VoucherTypeTextBox().Text.Trim().Length == 0)
            {
                ResetForm(StringTable.GetText4());
            }
            else
            {
                if ((headerTable.Rows.Count == 1) && (Operators.CompareString(VoucherTypeTextBox().Text, headerTable.Rows[0][StringTable.CachedString847()].ToString(), false) == 0))
                {
                    return;
                }
                ResetForm(VoucherTypeTextBox().Text);
            }
        }
        
        private void UpdateRowCells(object sender, DataGridViewCellEventArgs e)
        {
           
            if (InvDetailGrid().SelectionMode != DataGridViewSelectionMode.FullRowSelect)
            {
                switch (checked(e.ColumnIndex))
                {
                    case 0:
                        InvDetailGrid().Rows[e.RowIndex].Cells[0].Value = RuntimeHelpers.GetObjectValue(lineTable.Rows[e.RowIndex][StringTable.CachedString849()]);
                        InvDetailGrid().Rows[e.RowIndex].Cells[1].Value = RuntimeHelpers.GetObjectValue(custTable.Rows[e.RowIndex][StringTable.sb()]);
                        break;
                    case 1:
                        break;
                    case 2:
                        InvDetailGrid().Rows[e.RowIndex].Cells[2].Value = RuntimeHelpers.GetObjectValue(lineTable.Rows[e.RowIndex][StringTable.lu()]);
                        break;
                    case 3:
                        InvDetailGrid().Rows[e.RowIndex].Cells[3].Value = RuntimeHelpers.GetObjectValue(lineTable.Rows[e.RowIndex][StringTable.lv()]);
                        break;
                    case 4:
                        ((StyledTextCell)InvDetailGrid().Rows[e.RowIndex].Cells[4]).NumericValue = Conversions.ToDecimal(lineTable.Rows[e.RowIndex][StringTable.lb()]);
                        break;
                }
                if ((e.RowIndex == checked(InvDetailGrid().Rows.Count - 1)) && (lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString().Trim().Length != 0))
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
            ((NumericTextCell)InvDetailGrid().Rows[rowIndex].Cells[0]).UseDefaultStyle = itemState;
            ((NumericTextCell)InvDetailGrid().Rows[rowIndex].Cells[1]).UseDefaultStyle = nameState;
            ((NumericTextCell)InvDetailGrid().Rows[rowIndex].Cells[2]).UseDefaultStyle = descriptionState;
            ((NumericTextCell)InvDetailGrid().Rows[rowIndex].Cells[3]).UseDefaultStyle = noteState;
            ((StyledTextCell)InvDetailGrid().Rows[rowIndex].Cells[4]).UseDefaultColors = amountState;
        }
        
        private void ValidateCellByColumn(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
            if (InvDetailGrid().SelectionMode != DataGridViewSelectionMode.FullRowSelect)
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
                    SearchCostCenterButton().Armed = false;
                    SearchParticularButton().Armed = false;
                    AcctCodeTextBox().Text = StringTable.GetText4();
                    AcctNameTextBox().Text = StringTable.GetText4();
                    CostCenterTextBox().Text = StringTable.GetText4();
                    CostDescriptionTextBox().Text = StringTable.GetText4();
                    ParticularTextBox().Text = StringTable.GetText4();
                }
                else
                {
                    SearchCostCenterButton().Armed = true;
                    SearchParticularButton().Armed = true;
                    AcctCodeTextBox().Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    AcctNameTextBox().Text = custTable.Rows[e.RowIndex][StringTable.sb()].ToString();
                    CostCenterTextBox().Text = lineTable.Rows[e.RowIndex][StringTable.lu()].ToString();
                    CostDescriptionTextBox().Text = custTable.Rows[e.RowIndex][StringTable.UP()].ToString();
                    ParticularTextBox().Text = lineTable.Rows[e.RowIndex][StringTable.lv()].ToString();
                }
            }
        }
        
        private void ValidateItemCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
            string code = InvDetailGrid().SearchText;
            if (code.Trim().Length != 0)
            {
                InvDetailGrid().SearchText = StringTable.GetText4();
            }
            else
            {
                code = ((e.FormattedValue == null) ? StringTable.GetText4() : e.FormattedValue.ToString());
            }
            if (e.RowIndex == checked(InvDetailGrid().Rows.Count - 1) && (code.Trim().Length == 0))
            {
                return;
            }
            else if (code.Trim().Length == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.uh(), AppConfig.LastFileName);
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)InvDetailGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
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
                    ((TextBox)InvDetailGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.Ma()), StringTable.CachedString311(), false) != 0)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.ui(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ((TextBox)InvDetailGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString214()), StringTable.MP(), false) != 0)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.uH(), StringTable.uJ(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ((TextBox)InvDetailGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    AcctCodeTextBox().Text = code;
                    if (AcctCodeTextBox().Text.Trim().Length != 0)
                    {
                        StartupChecks.ClientInfo.Refresh(AcctCodeTextBox().Text);
                        if (Translator.IsSupportedLanguage(StringTable.GetText4()) && (StartupChecks.ClientInfo.GetTextValue(StringTable.lz()).Trim().Length != 0))
                        {
                            AcctNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lz());
                        }
                        else
                        {
                            AcctNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lZ());
                        }
                        lineTable.Rows[e.RowIndex][StringTable.CachedString849()] = code;
                        custTable.Rows[e.RowIndex][StringTable.sb()] = AcctNameTextBox().Text;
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
            string code = InvDetailGrid().Category;
            if (code.Trim().Length != 0)
            {
                InvDetailGrid().Category = StringTable.GetText4();
            }
            else
            {
                code = ((e.FormattedValue == null) ? StringTable.GetText4() : e.FormattedValue.ToString());
            }
            if (code.Trim().Length == 0)
            {
                CostCenterTextBox().Text = StringTable.GetText4();
                CostDescriptionTextBox().Text = StringTable.GetText4();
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
                    ((TextBox)InvDetailGrid().EditingTextBox()).Text = lineTable.Rows[e.RowIndex][StringTable.lu()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    CostCenterTextBox().Text = code;
                    if (CostCenterTextBox().Text.Trim().Length == 0)
                    {
                        CostDescriptionTextBox().Text = StringTable.GetText4();
                    }
                    else
                    {
                        if (!Translator.IsSupportedLanguage(StringTable.GetText4()) || (table.Rows[0][StringTable.Ux()].ToString().Trim().Length == 0))
                        {
                            CostDescriptionTextBox().Text = table.Rows[0][StringTable.UY()].ToString();
                        }
                        else
                        {
                            CostDescriptionTextBox().Text = table.Rows[0][StringTable.Ux()].ToString();
                        }
                        lineTable.Rows[e.RowIndex][StringTable.lu()] = code;
                        custTable.Rows[e.RowIndex][StringTable.UP()] = CostDescriptionTextBox().Text;
                    }
                    this.ApplyRowState(e.RowIndex);
                }
            }
        }
        
        private void ValidateNoteCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
           
            string note = InvDetailGrid().Keyword;
            if (note.Trim().Length != 0)
            {
                InvDetailGrid().Keyword = StringTable.GetText4();
            }
            else
            {
                note = (e.FormattedValue == null) ? StringTable.GetText4() : e.FormattedValue.ToString();
            }
            ParticularTextBox().Text = note;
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
            TotalAmountNumericBox().SetValue(runningTotal);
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
