/*
 * Runs a modal screen that settles one voucher line, chosen by row index in VoucherDetailTable,
 * against open invoices of the same account and currency. The constructor takes its tables and
 * views from a BranchMaintenanceForm and does no data work. On Load, LoadInvoices, RelateData and
 * RelateInvoice fill SettlementTable with ticked rows for invoices already settled on this line,
 * followed by unticked candidates, and the grid shows them through SettlementView. Every tick,
 * edit, select-all or advance pass goes through RelateSettlement, which adds, updates or flags as
 * deleted a settlement log entry and then calls CalculateTotals to refresh the three amount boxes.
 * EventFlag must be raised around checkbox writes made in code so that CellValueChanged does not
 * settle the row a second time. The exit button copies the latest totals back into the voucher
 * line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
    public partial class SettlementForm
    {
        /// <summary>
        /// Backing table for the grid, with thirteen columns in grid column order; RelateData
        /// clears and refills it and RelateInvoice appends to it.
        /// </summary>
        private DataTable SettlementTable;
        /// <summary>
        /// Sorted view over SettlementTable, bound as the grid's DataSource in
        /// Form_Settlement_Load; header clicks change its Sort, so grid row indexes follow this
        /// view, not the table.
        /// </summary>
        private DataView SettlementView;
        /// <summary>
        /// Owning form passed to the constructor; it supplies every table and view below, and
        /// BuildQuery for LoadInvoices.
        /// </summary>
        private BranchMaintenanceForm SourceForm;
        /// <summary>
        /// Settlement entries read and written by RelateSettlement. Entries belong to this voucher
        /// line when their CachedString849, CachedString369 and CachedString850 values match it,
        /// and they carry a DeletedField flag instead of being removed.
        /// </summary>
        private DataTable SettlementLogTable;
        /// <summary>
        /// View over SettlementLogTable used for keyed Find calls and, inside
        /// RetrieveAccuSettlement only, for a temporary RowFilter that is reset before that method
        /// returns.
        /// </summary>
        private DataView SettlementLogView;
        /// <summary>
        /// Invoice rows; LoadInvoices and LoadInvoiceRow append fetched rows by ItemArray, so
        /// fetched tables must share this table's column layout.
        /// </summary>
        private DataTable InvoiceTable;
        /// <summary>
        /// Searched with the two values LoadInvoices passes to Find; a hit means invoices for that
        /// pair are already loaded.
        /// </summary>
        private DataView InvoiceView;
        /// <summary>
        /// Four-value key view (CachedString849, CachedString369, type, number) used to read an
        /// invoice's rate and amounts.
        /// </summary>
        private DataView InvoiceKeyView;
        /// <summary>
        /// Row InitVoucherMasterRowIndex of this table is the voucher line being settled; it is
        /// read for its key fields and written on exit.
        /// </summary>
        private DataTable VoucherDetailTable;
        /// <summary>
        /// Read at the same row index as VoucherDetailTable to fill AcctNameBox.
        /// </summary>
        private DataTable VoucherNameTable;
        /// <summary>
        /// Only row 0 is read, for the two values matched on CachedString847 and CachedString848 in
        /// LoadInvoiceRow's where text.
        /// </summary>
        private DataTable VoucherMasterTable;
        // 來源類型
        private string SourceTypeString;
        /// <summary>
        /// Row index into VoucherDetailTable and VoucherNameTable for the line being settled.
        /// </summary>
        private int InitVoucherMasterRowIndex;
        /// <summary>
        /// Sign factor set in Form_Settlement_Load: -1 for the CachedString236 source type, 1 for
        /// CachedString881, and left at 0 for any other. Original and outstanding amounts are shown
        /// as this factor times stored invoice values; settlement amounts go to the log as minus
        /// this factor times the grid value, and RelateData reverses that, so with factor 1 a
        /// settlement of 500 is logged as -500 and shown again as 500.
        /// </summary>
        private decimal ReceiptPaymentMultiply;
        /// <summary>
        /// While true, CellValueChanged ignores checkbox changes; code that sets column 0 itself
        /// raises this first because it calls RelateSettlement on its own.
        /// </summary>
        private bool EventFlag;
        /// <summary>
        /// Translated title text that replaces TitlePlaceholder in the form's Text during Load.
        /// </summary>
        private string DescriptionString;
        /// <summary>
        /// Translated text that replaces SettlementPlaceholder in both the settlement column header
        /// and NetAmountLabel.
        /// </summary>
        private string SettlementHeaderString;
        /// <summary>
        /// Translated text that replaces OutstandingPlaceholder in the outstanding column header.
        /// </summary>
        private string OutstandingHeaderString;
        /// <summary>
        /// Name of the column the view was last sorted on; compared with the clicked column's Name
        /// to decide whether a click reverses the direction.
        /// </summary>
        private string SortColumnName;
        /// <summary>
        /// True when the last sort on SortColumnName was ascending; each repeat click flips it.
        /// </summary>
        private bool SortAscending;
        /// <summary>
        /// Count and sums are rebuilt from scratch by CalculateTotals on each call;
        /// Button_Exit_Click writes them to the voucher line, so they always reflect the last
        /// change made.
        /// </summary>
        private int SettlementCount;
        /// <summary>
        /// Debit sums add entries whose AmountField is zero or more; credit sums subtract negative
        /// ones and so stay positive. The Raw pair totals CachedString854 by the sign of
        /// AmountField, not by its own sign.
        /// </summary>
        private decimal DebitSum;
        private decimal CreditSum;
        private decimal DebitRawSum;
        private decimal CreditRawSum;

        /// <summary>
        /// Needs the owning form, the VoucherDetailTable row to settle and a source type. It stores
        /// these and takes the tables, and leaves all loading to Form_Settlement_Load.
        /// </summary>
        public SettlementForm(BranchMaintenanceForm DBAccess, int RowIndex, string SourceType)
        {
            // F2 and F10 are handled in this handler; KeyPreview, set in InitializeComponent, lets
            // the form see keys before the focused control does.
            KeyDown += Form_Settlement_KeyDown;
            Load += Form_Settlement_Load;
            // Built before InitializeComponent, but bound to the grid only in
            // Form_Settlement_Load.
            SettlementTable = CreateSettlementTable();
            EventFlag = false;

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            OriginalColumn.IsLocked = true;
            OriginalColumn.AllowEmpty = false;
            // Replaces the designer values for the three amount columns: locked, not allowed to be
            // empty, and two decimal places, which matches the two places used by
            // Utilities.FormatDecimal in RelateData and RelateInvoice.
            OriginalColumn.Precision = 2;
            OutstandingColumn.IsLocked = true;
            OutstandingColumn.AllowEmpty = false;
            OutstandingColumn.Precision = 2;
            SettlementColumn.IsLocked = true;
            SettlementColumn.AllowEmpty = false;
            SettlementColumn.Precision = 2;
            SourceForm = DBAccess;
            this.InitVoucherMasterRowIndex = RowIndex;
            this.SourceTypeString = SourceType;
            // Each table and view is read from SourceForm here, at construction, so SourceForm
            // must have them ready before this form is built.
            SettlementLogTable = SourceForm.SummaryTable;
            SettlementLogView = SourceForm.BranchView;
            InvoiceTable = SourceForm.BranchDetailTable;
            InvoiceView = SourceForm.BranchDetailView;
            InvoiceKeyView = SourceForm.BranchHistoryView;
            VoucherDetailTable = SourceForm.DetailTable;
            VoucherNameTable = SourceForm.BranchHistoryTable;
            VoucherMasterTable = SourceForm.HeaderTable;
        }

        /// <summary>
        /// Spreads Record.SettlementAmount over eligible grid rows in SortView order. Each row is
        /// settled in full until the remainder is smaller than a row's open amount, and that row
        /// then takes the remainder. Example with sign 1, an amount of 150 and two eligible rows
        /// open for 100 and 80 with nothing settled yet: the first row is settled at 100, leaving
        /// 50; the second at 0 + 50 = 50; Remaining becomes 0, so later rows are skipped.
        /// </summary>
        private void ApplyAdvanceSettlement(SettlementRecord Record)
        {
            // Stays 0 when PrimaryTypeCode matches none of the four codes in the switch; Remaining
            // is then 0 and every row fails the first eligibility test.
            decimal Sign = default;
            // Scratch table with one row per grid row, holding the values the advance order sorts
            // on.
            var SortTable = new DataTable();
            var SortView = new DataView();
            DataColumn DataColumn;
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.InvoiceTypeField();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            SortTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.CachedString875();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            SortTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.TranDateField();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            SortTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.OpenAmountField();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(decimal);
            DataColumn.DefaultValue = 0;
            SortTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.RowIndexField();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(int);
            DataColumn.DefaultValue = 0;
            SortTable.Columns.Add(DataColumn);
            // Case-sensitive, so string sorting in SortView follows exact case.
            SortTable.CaseSensitive = true;
            SortView = new DataView(SortTable);
            // AdvanceSortOrder decides which eligible rows take the amount first; the
            // RowIndexField column maps each sorted entry back to its grid row.
            SortView.Sort = StringTable.AdvanceSortOrder();
            int I = 0;
            // Copies each grid row: cell 1 is the type, cell 3 the number, cell 4 the compact
            // date, and the open amount is outstanding (cell 10) minus already settled (cell 12).
            while (I <= checked(SettlementGrid.Rows.Count - 1))
            {
                SortTable.Rows.Add();
                SortTable.Rows[I][StringTable.InvoiceTypeField()] = SettlementGrid.Rows[I].Cells[1].Value;
                SortTable.Rows[I][StringTable.CachedString875()] = SettlementGrid.Rows[I].Cells[3].Value;
                SortTable.Rows[I][StringTable.TranDateField()] = ((DateTextBoxCell)SettlementGrid.Rows[I].Cells[4]).GetCompactDate();
                // Cells 10 and 12 are bound to string columns of SettlementTable, so
                // Conversions.ToDecimal parses their formatted text.
                SortTable.Rows[I][StringTable.OpenAmountField()] = decimal.Subtract(Conversions.ToDecimal(SettlementGrid.Rows[I].Cells[10].Value), Conversions.ToDecimal(SettlementGrid.Rows[I].Cells[12].Value));
                SortTable.Rows[I][StringTable.RowIndexField()] = I;
                I = checked(I + 1);
            }

            // TypeCodeA and CachedString1024 give a sign of +1; TypeCodeB and CachedString1014
            // give -1.
            switch (Record.PrimaryTypeCode)
            {
                case var @case when @case == StringTable.TypeCodeA():
                    {
                        Sign = decimal.One;
                        break;
                    }

                case var case1 when case1 == StringTable.TypeCodeB():
                    {
                        Sign = decimal.MinusOne;
                        break;
                    }

                case var case2 when case2 == StringTable.CachedString1024():
                    {
                        Sign = decimal.One;
                        break;
                    }

                case var case3 when case3 == StringTable.CachedString1014():
                    {
                        Sign = decimal.MinusOne;
                        break;
                    }
            }

            // The loop uses Remaining only while it is above zero; Remaining is Sign times
            // SettlementAmount, so with sign -1 a row is taken only when SettlementAmount is
            // negative.
            decimal Remaining = decimal.Multiply(Sign, Record.SettlementAmount);
            I = 0;
            while (I <= checked(SortView.Count - 1))
            {
                // Index of the grid row this sorted entry came from.
                int RowIndex = Conversions.ToInteger(SortView[I].Row[StringTable.RowIndexField()]);
                // A row is taken only if the remainder is positive and the row's type equals
                // PrimaryTypeCode. Its compact date must lie within ReferenceCode..SubtitleText
                // and its number within ReferenceDate..ReferenceName, both as inclusive string
                // ranges, and it must still have a nonzero open amount.
                bool SwitchFlag = true;
                if (decimal.Compare(Remaining, 0m) <= 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(SettlementGrid.Rows[RowIndex].Cells[1].Value.ToString(), Record.PrimaryTypeCode, false) != 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(((DateTextBoxCell)SettlementGrid.Rows[RowIndex].Cells[4]).GetCompactDate(), Record.ReferenceCode, false) < 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(((DateTextBoxCell)SettlementGrid.Rows[RowIndex].Cells[4]).GetCompactDate(), Record.SubtitleText, false) > 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(SettlementGrid.Rows[RowIndex].Cells[3].Value.ToString(), Record.ReferenceDate, false) < 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(SettlementGrid.Rows[RowIndex].Cells[3].Value.ToString(), Record.ReferenceName, false) > 0)
                {
                    SwitchFlag = false;
                }
                else if (decimal.Compare(decimal.Subtract(Conversions.ToDecimal(SettlementGrid.Rows[RowIndex].Cells[10].Value), Conversions.ToDecimal(SettlementGrid.Rows[RowIndex].Cells[12].Value)), 0m) == 0)
                {
                    SwitchFlag = false;
                }

                if (SwitchFlag == true)
                {
                    // EventFlag is raised around the tick so CellValueChanged skips
                    // CheckSettlementRow; this loop calls RelateSettlement itself with its own
                    // amount.
                    EventFlag = true;
                    ((ThemedCheckBoxCell)SettlementGrid.Rows[RowIndex].Cells[0]).Value = true;
                    // The open amount is put into the remainder's sign so the two can be compared
                    // directly.
                    decimal OpenAmount = decimal.Multiply(Sign, decimal.Subtract(Conversions.ToDecimal(SettlementGrid.Rows[RowIndex].Cells[10].Value), Conversions.ToDecimal(SettlementGrid.Rows[RowIndex].Cells[12].Value)));
                    decimal SettleAmount;
                    // When the remainder covers the open amount, the row is settled at its whole
                    // outstanding value from cell 10; otherwise it is settled at what was already
                    // settled plus the signed remainder.
                    if (decimal.Compare(Remaining, OpenAmount) >= 0)
                    {
                        SettleAmount = Conversions.ToDecimal(SettlementGrid.Rows[RowIndex].Cells[10].Value);
                        // RelateSettlement runs before cell 12 is updated below. It reads only
                        // cells 1 and 3 of the row, so this order does not change what it stores.
                        RelateSettlement(RowIndex, SettleAmount);
                        Remaining = decimal.Subtract(Remaining, OpenAmount);
                    }
                    else
                    {
                        SettleAmount = decimal.Add(Conversions.ToDecimal(SettlementGrid.Rows[RowIndex].Cells[12].Value), decimal.Multiply(Sign, Remaining));
                        RelateSettlement(RowIndex, SettleAmount);
                        // Nothing is left, so every later row fails the first eligibility test.
                        Remaining = default;
                    }

                    ((StyledTextCell)SettlementGrid.Rows[RowIndex].Cells[12]).NumericValue = SettleAmount;
                    EventFlag = false;
                }

                I = checked(I + 1);
            }
        }

        /// <summary>
        /// Builds a SettlementRecord for the source type and checks that InvoiceTable holds rows of
        /// at least one of its two types. It then shows InvoiceSearchDialog with the record, and
        /// runs ApplyAdvanceSettlement when the dialog closes other than by Cancel and the amount
        /// is nonzero. Reached by the button or by F2.
        /// </summary>
        private void Button_Advance_Click(object sender, EventArgs e)
        {
            var Record = new SettlementRecord();
            int TypeCount = 0;
            Record.FormTitle = Text;
            Record.SettlementAmount = 0m;
            // CachedString236 selects the TypeCodeA/TypeCodeB pair and CachedString881 the
            // CachedString1024/CachedString1014 pair, the same split Form_Settlement_Load uses for
            // the sign factor. Any other source type leaves both types at their constructor
            // defaults.
            switch (SourceTypeString)
            {
                case var @case when @case == StringTable.CachedString236():
                    {
                        Record.PrimaryType = StringTable.TypeCodeA();
                        Record.PrimaryTypeLabel = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AdvanceSection(), StringTable.InvoiceTypeTextKey(), AppConfig.LastFileName);
                        Record.SecondaryType = StringTable.TypeCodeB();
                        Record.SecondaryTypeLabel = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AdvanceSection(), StringTable.TypeBTextKey(), AppConfig.LastFileName);
                        // PrimaryTypeCode keeps the code even if PrimaryType is cleared below for
                        // having no invoices; ApplyAdvanceSettlement filters on PrimaryTypeCode.
                        Record.PrimaryTypeCode = Record.PrimaryType;
                        break;
                    }

                case var case1 when case1 == StringTable.CachedString881():
                    {
                        Record.PrimaryType = StringTable.CachedString1024();
                        Record.PrimaryTypeLabel = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AdvanceSection(), StringTable.InvoiceTypeTextKey(), AppConfig.LastFileName);
                        Record.SecondaryType = StringTable.CachedString1014();
                        Record.SecondaryTypeLabel = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AdvanceSection(), StringTable.TypeDTextKey(), AppConfig.LastFileName);
                        Record.PrimaryTypeCode = Record.PrimaryType;
                        break;
                    }
            }

            // The count uses a row filter built from TypeFilterPrefix, the type and
            // CachedString216. A zero count clears the type on the record; otherwise the four
            // totals are filled as text from DataTable.Compute.
            if (Conversions.ToInteger(InvoiceTable.Compute(StringTable.CountExpression(), StringTable.TypeFilterPrefix() + Record.PrimaryType + StringTable.CachedString216())) == 0)
            {
                Record.PrimaryType = StringTable.GetText4();
            }
            else
            {
                Record.PrimaryDueTotal = InvoiceTable.Compute(StringTable.DueTotalExpression(), StringTable.TypeFilterPrefix() + Record.PrimaryType + StringTable.CachedString216()).ToString();
                Record.PrimarySettledTotal = InvoiceTable.Compute(StringTable.SettledTotalExpression(), StringTable.TypeFilterPrefix() + Record.PrimaryType + StringTable.CachedString216()).ToString();
                Record.PrimaryInterestTotal = InvoiceTable.Compute(StringTable.InterestTotalExpression(), StringTable.TypeFilterPrefix() + Record.PrimaryType + StringTable.CachedString216()).ToString();
                Record.PrimaryBalanceTotal = InvoiceTable.Compute(StringTable.BalanceTotalExpression(), StringTable.TypeFilterPrefix() + Record.PrimaryType + StringTable.CachedString216()).ToString();
                // TypeCount records how many of the two types have any invoices.
                TypeCount = checked(TypeCount + 1);
            }

            if (Conversions.ToInteger(InvoiceTable.Compute(StringTable.CountExpression(), StringTable.TypeFilterPrefix() + Record.SecondaryType + StringTable.CachedString216())) == 0)
            {
                Record.SecondaryType = StringTable.GetText4();
            }
            else
            {
                Record.SecondaryDueTotal = InvoiceTable.Compute(StringTable.DueTotalExpression(), StringTable.TypeFilterPrefix() + Record.SecondaryType + StringTable.CachedString216()).ToString();
                Record.SecondarySettledTotal = InvoiceTable.Compute(StringTable.SettledTotalExpression(), StringTable.TypeFilterPrefix() + Record.SecondaryType + StringTable.CachedString216()).ToString();
                Record.SecondaryInterestTotal = InvoiceTable.Compute(StringTable.InterestTotalExpression(), StringTable.TypeFilterPrefix() + Record.SecondaryType + StringTable.CachedString216()).ToString();
                Record.SecondaryBalanceTotal = InvoiceTable.Compute(StringTable.BalanceTotalExpression(), StringTable.TypeFilterPrefix() + Record.SecondaryType + StringTable.CachedString216()).ToString();
                TypeCount = checked(TypeCount + 1);
            }

            // With no invoices of either type, the dialog is not shown; a translated error box
            // appears and focus goes back to the grid.
            if (TypeCount == 0)
            {
                string MessageTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AdvanceSection(), StringTable.NoInvoiceTitleKey(), AppConfig.LastFileName);
                string MessageText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AdvanceSection(), StringTable.NoInvoiceMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(MessageText, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                SettlementGrid.Focus();
            }
            else
            {
                // The dialog receives the Record object itself, so anything it sets on Record,
                // including SettlementAmount, is read here after it closes.
                var SearchDialog = new InvoiceSearchDialog(Record);
                if (SearchDialog.ShowDialog() == DialogResult.Cancel)
                {
                    SearchDialog.Close();
                    SettlementGrid.Focus();
                }
                else
                {
                    SearchDialog.Close();
                    // A zero amount leaves nothing to spread, so the grid is only refocused.
                    if (decimal.Compare(Record.SettlementAmount, 0m) == 0)
                    {
                        SettlementGrid.Focus();
                    }
                    else
                    {
                        ApplyAdvanceSettlement(Record);
                        // Moves the current cell to the top-left after the advance pass, before
                        // refocusing.
                        SettlementGrid.CurrentCell = SettlementGrid[0, 0];
                        SettlementGrid.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the count, the net amount (DebitSum minus CreditSum) and the net CachedString854
        /// sum from the latest CalculateTotals into the voucher line. It then sets DialogResult to
        /// OK, which closes the modal form. Reached by the button or by F10. Example: sums of 300
        /// and 120 store 180 in AmountField.
        /// </summary>
        private void Button_Exit_Click(object sender, EventArgs e)
        {
            VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.SettlementCountField()] = SettlementCount;
            VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.AmountField()] = decimal.Subtract(DebitSum, CreditSum);
            VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString854()] = decimal.Subtract(DebitRawSum, CreditRawSum);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Ticks every grid row and settles it at its full outstanding amount.
        /// </summary>
        private void Button_SelectAll_Click(object sender, EventArgs e)
        {
            int I = 0;
            while (I <= checked(SettlementGrid.Rows.Count - 1))
            {
                // EventFlag suppresses CellValueChanged for the tick made in code;
                // RelateSettlement is called directly below.
                EventFlag = true;
                ((ThemedCheckBoxCell)SettlementGrid.Rows[I].Cells[0]).Value = true;
                EventFlag = false;
                ((StyledTextCell)SettlementGrid.Rows[I].Cells[12]).NumericValue = Conversions.ToDecimal(SettlementGrid.Rows[I].Cells[10].Value);
                // Cell 12 gets the formatted outstanding text from cell 10, while RelateSettlement
                // gets the decimal from cell 11; RelateData and RelateInvoice fill both cells from
                // the same figure. Each call ends in CalculateTotals, so the totals are recomputed
                // once per row.
                RelateSettlement(I, Conversions.ToDecimal(SettlementGrid.Rows[I].Cells[11].Value));
                I = checked(I + 1);
            }
        }

        /// <summary>
        /// Unticks every row, sets its settlement cell to 0 and passes 0 to RelateSettlement, which
        /// flags any existing log entry for the row as deleted and adds none.
        /// </summary>
        private void Button_UnSelectAll_Click(object sender, EventArgs e)
        {
            int I = 0;
            while (I <= checked(SettlementGrid.Rows.Count - 1))
            {
                EventFlag = true;
                ((ThemedCheckBoxCell)SettlementGrid.Rows[I].Cells[0]).Value = false;
                EventFlag = false;
                ((StyledTextCell)SettlementGrid.Rows[I].Cells[12]).NumericValue = 0m;
                RelateSettlement(I, 0m);
                I = checked(I + 1);
            }
        }

        /// <summary>
        /// Builds the thirteen-column table in the same order as the grid columns, because the rest
        /// of the form addresses cells by index (1 type, 3 number, 4 date, 10 outstanding, 11 raw
        /// outstanding, 12 settlement). Display columns are strings holding formatted text; only
        /// the raw original and raw outstanding columns, 9 and 11, are decimals. Column names are
        /// the lowercased captions.
        /// </summary>
        private DataTable CreateSettlementTable()
        {
            var DataTable = new DataTable();
            DataColumn DataColumn;
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.SelectionColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(bool);
            DataColumn.DefaultValue = false;
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.InvoiceTypeColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.InvoiceTypeDescriptionColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.InvoiceNoColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.TranDateColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.TranDateRawColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.DueDateColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.DueDateRawColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.OriginalColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.OriginalRawColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(decimal);
            DataColumn.DefaultValue = 0;
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.OutstandingColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.OutstandingRawColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(decimal);
            DataColumn.DefaultValue = 0;
            DataTable.Columns.Add(DataColumn);
            DataColumn = new DataColumn();
            DataColumn.Caption = StringTable.SettlementColumnName();
            DataColumn.ColumnName = DataColumn.Caption.ToLower();
            DataColumn.DataType = typeof(string);
            DataColumn.DefaultValue = StringTable.GetText4();
            DataTable.Columns.Add(DataColumn);
            // Makes string comparisons case-sensitive when the view sorts.
            DataTable.CaseSensitive = true;
            return DataTable;
        }

        /// <summary>
        /// After the settlement cell (12) is edited, stores its text as the cell's NumericValue,
        /// using 0 for blank text.
        /// </summary>
        private void DataGridView_SettlementList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 12)
            {
                if (SettlementGrid.CurrentCell.Value.ToString().Trim().Length == 0)
                {
                    ((StyledTextCell)SettlementGrid.CurrentCell).NumericValue = 0m;
                }
                else
                {
                    ((StyledTextCell)SettlementGrid.CurrentCell).NumericValue = Conversions.ToDecimal(SettlementGrid.CurrentCell.Value);
                }
            }
        }

        /// <summary>
        /// Only the settlement column is validated; ValidateSettlementCell does the work.
        /// </summary>
        private void DataGridView_SettlementList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 12)
            {
                ValidateSettlementCell(sender, e);
            }
        }

        /// <summary>
        /// Reacts only to the checkbox column, and only while EventFlag is false, that is, when the
        /// user ticks or unticks a box. The new state is read from CurrentCell, not from
        /// e.RowIndex.
        /// </summary>
        private void DataGridView_SettlementList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Ticks made in code (EventFlag true) are ignored because their caller has already
                // settled the row.
                if (EventFlag == true)
                {
                }
                else if (Conversions.ToBoolean(SettlementGrid.CurrentCell.Value))
                {
                    CheckSettlementRow(sender, e);
                }
                else
                {
                    UncheckSettlementRow(sender, e);
                }
            }
        }

        /// <summary>
        /// Settles the current row at its full raw outstanding amount from cell 11: that value is
        /// shown in cell 12 and recorded through RelateSettlement.
        /// </summary>
        private void CheckSettlementRow(object sender, DataGridViewCellEventArgs e)
        {
            int DataGridViewRowIndex = SettlementGrid.CurrentCell.RowIndex;
            ((StyledTextCell)SettlementGrid.Rows[DataGridViewRowIndex].Cells[12]).NumericValue = Conversions.ToDecimal(SettlementGrid.Rows[DataGridViewRowIndex].Cells[11].Value);
            RelateSettlement(DataGridViewRowIndex, Conversions.ToDecimal(SettlementGrid.Rows[DataGridViewRowIndex].Cells[11].Value));
        }

        /// <summary>
        /// Sets the current row's settlement to 0; RelateSettlement then flags its log entry as
        /// deleted, if one exists.
        /// </summary>
        private void UncheckSettlementRow(object sender, DataGridViewCellEventArgs e)
        {
            int DataGridViewRowIndex = SettlementGrid.CurrentCell.RowIndex;
            ((StyledTextCell)SettlementGrid.Rows[DataGridViewRowIndex].Cells[12]).NumericValue = 0m;
            RelateSettlement(DataGridViewRowIndex, 0m);
        }

        /// <summary>
        /// Takes the amount being committed to cell 12 from e.FormattedValue, treating null or
        /// blank as 0. It sets the checkbox to match, unticked for 0 and ticked otherwise, and
        /// records the amount through RelateSettlement before the cell value itself is committed.
        /// </summary>
        private void ValidateSettlementCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int DataGridViewRowIndex = SettlementGrid.CurrentCell.RowIndex;
            decimal CurrentSettlement;
            if (e.FormattedValue == null)
            {
                CurrentSettlement = 0m;
            }
            else if (e.FormattedValue.ToString().Trim().Length == 0)
            {
                CurrentSettlement = 0m;
            }
            else
            {
                CurrentSettlement = Conversions.ToDecimal(e.FormattedValue);
            }

            if (decimal.Compare(CurrentSettlement, 0m) == 0)
            {
                SettlementGrid.Rows[DataGridViewRowIndex].Cells[0].Value = false;
            }
            else
            {
                SettlementGrid.Rows[DataGridViewRowIndex].Cells[0].Value = true;
            }

            RelateSettlement(DataGridViewRowIndex, CurrentSettlement);
        }

        /// <summary>
        /// Makes sure InvoiceTable holds the invoices for the voucher line's
        /// CachedString849/CachedString369 pair. A hit in InvoiceView means they are already
        /// loaded. Otherwise the query from SourceForm.BuildQuery runs on
        /// StartupChecks.ActiveStore, and each result row is appended by ItemArray, which depends
        /// on matching column order.
        /// </summary>
        private void LoadInvoices()
        {
            string AcctCode = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()].ToString();
            string Currency = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()].ToString();
            int Index = InvoiceView.Find(new object[] { AcctCode, Currency });
            // Already present, so nothing is fetched.
            if (Index != -1)
            {
            }
            else
            {
                SchemaNode Query = SourceForm.BuildQuery(AcctCode, Currency);
                // The destination is set on the query before QueryTable runs it.
                Query.Destination = StringTable.InvoiceQueryDestination();
                DataTable ResultTable = StartupChecks.ActiveStore.QueryTable(Query);
                if (ResultTable.Rows.Count != 0)
                {
                    int I = 0;
                    while (I <= checked(ResultTable.Rows.Count - 1))
                    {
                        InvoiceTable.Rows.Add(ResultTable.Rows[I].ItemArray);
                        I = checked(I + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Sorts SettlementView when a header is clicked. Each formatted display column sorts
        /// through its raw twin so that dates and amounts order by value (4→5, 6→7, 8→9, 10→11);
        /// columns 2 and 3 sort by themselves. Other columns set no sort name.
        /// </summary>
        private void DataGridView_SettlementList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int ColumnIndex = e.ColumnIndex;
            GridCellNavigator.ColumnIndex2 SortColumn = GridCellNavigator.ColumnIndex2.Column0;
            string SortName = StringTable.GetText4();
            switch (ColumnIndex)
            {
                case 2:
                    {
                        SortColumn = GridCellNavigator.ColumnIndex2.Column2;
                        SortName = StringTable.InvoiceTypeDescriptionColumnName();
                        break;
                    }

                case 3:
                    {
                        SortColumn = GridCellNavigator.ColumnIndex2.Column3;
                        SortName = StringTable.InvoiceNoColumnName();
                        break;
                    }

                case 4:
                    {
                        SortColumn = GridCellNavigator.ColumnIndex2.Column5;
                        SortName = StringTable.TranDateRawColumnName();
                        break;
                    }

                case 6:
                    {
                        SortColumn = GridCellNavigator.ColumnIndex2.Column7;
                        SortName = StringTable.DueDateRawColumnName();
                        break;
                    }

                case 8:
                    {
                        SortColumn = GridCellNavigator.ColumnIndex2.Column9;
                        SortName = StringTable.OriginalRawColumnName();
                        break;
                    }

                case 10:
                    {
                        SortColumn = GridCellNavigator.ColumnIndex2.Column11;
                        SortName = StringTable.OutstandingRawColumnName();
                        break;
                    }
            }

            // Only the mapped columns get past this test.
            if (SortName.Trim().Length != 0)
            {
                // Grid column names come from the same StringTable names as SortName, so a match
                // means the same column was clicked again and the direction flips. Example: Load
                // sorts by InvoiceNoColumnName ascending; a click on column 3 then appends
                // DescendingSuffix, and a second click sorts ascending again.
                if (Operators.CompareString(SettlementGrid.Columns[(int)SortColumn].Name.ToUpper(), SortColumnName.ToUpper(), false) == 0)
                {
                    if (SortAscending)
                    {
                        SortName = SortName + StringTable.DescendingSuffix();
                        SortAscending = false;
                    }
                    else
                    {
                        SortAscending = true;
                    }
                }
                else
                {
                    // A newly chosen column always starts ascending.
                    SortColumnName = SortName;
                    SortAscending = true;
                }

                // Changing Sort reorders the grid rows, so a grid row index is only meaningful
                // until the next sort.
                SettlementView.Sort = SortName;
            }
        }

        /// <summary>
        /// Returns an invoice's rate and amounts from InvoiceKeyView, with OpenPrincipal and
        /// OpenInterest adjusted by the matching settlement log entries. With a non-blank LineNo,
        /// only non-deleted entries whose CachedString850 differs from LineNo are added, so the
        /// result is what stays open apart from that line's own settlement. With a blank LineNo,
        /// every matching entry, deleted or not, is added. Example: an open principal of 1000 and
        /// two entries from other lines of -300 and -200 give 500.
        /// </summary>
        private AmountTotals RetrieveAccuSettlement(string AcctCode, string Currency, string LineNo, string InvoiceType, string InvoiceNo)
        {
            var Totals = new AmountTotals();
            string[] KeyArray = new string[4];
            KeyArray[0] = AcctCode;
            KeyArray[1] = Currency;
            KeyArray[2] = InvoiceType;
            KeyArray[3] = InvoiceNo;
            // The four-value key must already be in InvoiceKeyView; RelateData fetches a missing
            // one through LoadInvoiceRow before reaching this call. LineNo is not part of this
            // lookup.
            int Index = InvoiceKeyView.Find(KeyArray);
            Totals.Rate = Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.RateField()]);
            Totals.BaseAmount = Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.BaseAmountField()]);
            Totals.AccruedAmount = Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.AccruedAmountField()]);
            Totals.OpenPrincipal = Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.OpenPrincipalField()]);
            Totals.OpenInterest = Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.OpenInterestField()]);
            // The filter is built from the same four values, each closed with CachedString216.
            string Filter = StringTable.AcctFilterPrefix() + AcctCode + StringTable.CachedString216();
            Filter = Filter + StringTable.CurrencyFilterPrefix() + Currency + StringTable.CachedString216();
            Filter = Filter + StringTable.TypeFilterPart() + InvoiceType + StringTable.CachedString216();
            Filter = Filter + StringTable.NumberFilterPrefix() + InvoiceNo + StringTable.CachedString216();
            SettlementLogView.RowFilter = Filter;
            int I = 0;
            while (I <= checked(SettlementLogView.Count - 1))
            {
                bool SwitchFlag;
                if (LineNo.Trim().Length != 0)
                {
                    if (!Conversions.ToBoolean(SettlementLogView[I].Row[StringTable.DeletedField()]))
                    {
                        SwitchFlag = Operators.CompareString(SettlementLogView[I].Row[StringTable.CachedString850()].ToString(), LineNo, false) != 0;
                    }
                    else
                    {
                        SwitchFlag = false;
                    }
                }
                else
                {
                    SwitchFlag = true;
                }

                if (SwitchFlag)
                {
                    Totals.OpenPrincipal = decimal.Add(Totals.OpenPrincipal, Conversions.ToDecimal(SettlementLogView[I].Row[StringTable.AmountField()]));
                    Totals.OpenInterest = decimal.Add(Totals.OpenInterest, Conversions.ToDecimal(SettlementLogView[I].Row[StringTable.CachedString854()]));
                }

                I = checked(I + 1);
            }

            // The filter is reset before returning because RelateInvoice and RelateSettlement also
            // search SettlementLogView with Find, and Find only sees rows that pass the current
            // RowFilter.
            SettlementLogView.RowFilter = StringTable.GetText4();
            return Totals;
        }

        /// <summary>
        /// Sends F2 to the advance button and F10 to the exit button through TryClick, and marks
        /// only those two keys as handled, so other keys still reach the focused control.
        /// </summary>
        private void Form_Settlement_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2 && e.KeyCode != Keys.F10)
            {
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        {
                            AdvanceButton.TryClick();
                            break;
                        }

                    case Keys.F10:
                        {
                            ExitButton.TryClick();
                            break;
                        }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Sets the sign factor and translated texts for the source type and puts the texts into
        /// the placeholders. It switches the grid to editable cell selection and the header boxes
        /// to read-only, then fills and binds the grid.
        /// </summary>
        private void Form_Settlement_Load(object sender, EventArgs e)
        {
            switch (SourceTypeString)
            {
                case var @case when @case == StringTable.CachedString236():
                    {
                        ReceiptPaymentMultiply = -1;
                        DescriptionString = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.LoadSection()), StringTable.TitleKeyA(), AppConfig.LastFileName);
                        SettlementHeaderString = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.LoadSection()), StringTable.SettlementHeaderKeyA(), AppConfig.LastFileName);
                        OutstandingHeaderString = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.LoadSection()), StringTable.OutstandingHeaderKeyA(), AppConfig.LastFileName);
                        break;
                    }

                case var case1 when case1 == StringTable.CachedString881():
                    {
                        ReceiptPaymentMultiply = 1;
                        DescriptionString = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.LoadSection()), StringTable.TitleKeyB(), AppConfig.LastFileName);
                        SettlementHeaderString = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.LoadSection()), StringTable.SettlementHeaderKeyB(), AppConfig.LastFileName);
                        OutstandingHeaderString = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.LoadSection()), StringTable.OutstandingHeaderKeyB(), AppConfig.LastFileName);
                        break;
                    }
            }

            // Each placeholder is replaced in the text that InitializeComponent set;
            // NetAmountLabel uses the same settlement wording as the settlement header.
            Text = Text.Replace(StringTable.TitlePlaceholder(), DescriptionString);
            OutstandingColumn.HeaderText = OutstandingColumn.HeaderText.Replace(StringTable.OutstandingPlaceholder(), OutstandingHeaderString);
            SettlementColumn.HeaderText = SettlementColumn.HeaderText.Replace(StringTable.SettlementPlaceholder(), SettlementHeaderString);
            NetAmountLabel.Text = NetAmountLabel.Text.Replace(StringTable.SettlementPlaceholder(), SettlementHeaderString);
            SettlementGrid.SetStylingEnabled(true);
            SettlementGrid.ReadOnly = false;
            SettlementGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            AcctCodeBox.SetEditable(false);
            AcctNameBox.SetEditable(false);
            CurrencyBox.SetEditable(false);
            // The settlement column is left out of these color changes.
            InvoiceTypeColumn.UseSystemColors = false;
            InvoiceTypeDescriptionColumn.UseSystemColors = false;
            InvoiceNoColumn.UseSystemColors = false;
            TranDateColumn.UseDefaultColors = false;
            DueDateColumn.UseDefaultColors = false;
            OriginalColumn.UseSystemColors = false;
            OutstandingColumn.UseSystemColors = false;
            // The three amount boxes are set inactive; CalculateTotals fills their values.
            ReceiptBox.SetActive(false);
            PaymentBox.SetActive(false);
            NetAmountBox.SetActive(false);
            AcctCodeBox.Text = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()].ToString();
            AcctNameBox.Text = VoucherNameTable.Rows[InitVoucherMasterRowIndex][StringTable.AcctNameField()].ToString();
            CurrencyBox.Text = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()].ToString();
            PaymentBox.SetValue(0m);
            ReceiptBox.SetValue(0m);
            NetAmountBox.SetValue(0m);
            // EventFlag stays true while the table is filled and bound, so CellValueChanged does
            // nothing during binding; it is cleared at the end of Load.
            EventFlag = true;
            // Order matters: LoadInvoices fills InvoiceTable, RelateData clears SettlementTable
            // and adds ticked rows from the log, and RelateInvoice appends unticked candidates
            // that have no live log entry.
            LoadInvoices();
            RelateData();
            RelateInvoice();
            SettlementView = new DataView(SettlementTable);
            // The view starts sorted by invoice number, and SortColumnName and SortAscending are
            // set to match, so the first click on that header reverses the order.
            SettlementView.Sort = StringTable.InvoiceNoColumnName();
            SortColumnName = StringTable.InvoiceNoColumnName();
            SortAscending = true;
            // Columns are bound by DataPropertyName by index, so the designer's column order,
            // CreateSettlementTable's column order and these lines must agree.
            SettlementGrid.AutoGenerateColumns = false;
            SettlementGrid.DataSource = SettlementView;
            SettlementGrid.Columns[0].DataPropertyName = StringTable.SelectionColumnName();
            SettlementGrid.Columns[1].DataPropertyName = StringTable.InvoiceTypeColumnName();
            SettlementGrid.Columns[2].DataPropertyName = StringTable.InvoiceTypeDescriptionColumnName();
            SettlementGrid.Columns[3].DataPropertyName = StringTable.InvoiceNoColumnName();
            SettlementGrid.Columns[4].DataPropertyName = StringTable.TranDateColumnName();
            SettlementGrid.Columns[5].DataPropertyName = StringTable.TranDateRawColumnName();
            SettlementGrid.Columns[6].DataPropertyName = StringTable.DueDateColumnName();
            SettlementGrid.Columns[7].DataPropertyName = StringTable.DueDateRawColumnName();
            SettlementGrid.Columns[8].DataPropertyName = StringTable.OriginalColumnName();
            SettlementGrid.Columns[9].DataPropertyName = StringTable.OriginalRawColumnName();
            SettlementGrid.Columns[10].DataPropertyName = StringTable.OutstandingColumnName();
            SettlementGrid.Columns[11].DataPropertyName = StringTable.OutstandingRawColumnName();
            SettlementGrid.Columns[12].DataPropertyName = StringTable.SettlementColumnName();
            // Fills the amount boxes from the log before the user changes anything.
            CalculateTotals();
            EventFlag = false;
        }

        /// <summary>
        /// Fetches one invoice by its four-value key from StartupChecks.ActiveStore and appends the
        /// first result row to InvoiceTable, so RelateData can use a log entry whose invoice
        /// LoadInvoices did not bring in. The query is carried in SchemaNode and ColumnDef fields:
        /// Name holds the select list, the ColumnDef at position 0 holds the join text in Format,
        /// Alias holds the where text and Source the ordering.
        /// </summary>
        private void LoadInvoiceRow(string[] InvoiceKeyArray)
        {
            var Query = new SchemaNode();
            var JoinColumn = new ColumnDef();
            // The select list takes nine CachedString999 columns and two CachedString846 columns
            // returned under the OpenPrincipalField and OpenInterestField names, each separated by
            // GetText37.
            string SelectText = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString369());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.LineNoField());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString851());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.ReferenceField());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.AmountField());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString854());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.AmountField(), StringTable.OpenPrincipalField());
            SelectText = SelectText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854(), StringTable.OpenInterestField());
            // The join text pairs CachedString999 with CachedString846 on CachedString849 and on
            // CachedString852, joined by AndKeyword, and ends with CachedString853 followed by
            // JoinSuffix.
            string JoinText = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            JoinText = JoinText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            JoinText = string.Concat(new string[] { JoinText, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()), StringTable.CachedString1000(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852()) });
            JoinText = JoinText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            JoinText = JoinText + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString853()) + StringTable.JoinSuffix();
            // Each key value goes through EscapeValue before it enters the text, and the company
            // fields come from the first voucher master row.
            string WhereText = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(InvoiceKeyArray[0]) + StringTable.CachedString216();
            WhereText = WhereText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            WhereText = string.Concat(new string[] { WhereText, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(InvoiceKeyArray[1]), StringTable.CachedString216() });
            WhereText = WhereText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            WhereText = string.Concat(new string[] { WhereText, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(InvoiceKeyArray[2]), StringTable.CachedString216() });
            WhereText = WhereText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            WhereText = string.Concat(new string[] { WhereText, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(InvoiceKeyArray[3]), StringTable.CachedString216() });
            WhereText = WhereText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // After the four key matches, the text continues with NotKeyword and LoadString443,
            // then the two matches on CachedString847 and CachedString848, and LoadString444 ends
            // it.
            WhereText = WhereText + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
            WhereText = WhereText + StringTable.LoadString443();
            WhereText = string.Concat(new string[] { WhereText, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(VoucherMasterTable.Rows[0][StringTable.CachedString847()].ToString()), StringTable.CachedString216() });
            WhereText = WhereText + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            WhereText = string.Concat(new string[] { WhereText, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(VoucherMasterTable.Rows[0][StringTable.CachedString848()].ToString()), StringTable.CachedString216() });
            WhereText = WhereText + StringTable.LoadString444();
            // Results are ordered by CachedString851, then CachedString852, of CachedString846.
            string OrderText = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851());
            OrderText = OrderText + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
            // Both objects are Reset before their fields are set.
            JoinColumn.Reset();
            JoinColumn.Name = StartupChecks.DataSource;
            JoinColumn.Type = StartupChecks.SessionToken;
            JoinColumn.Length = StringTable.SchemaName();
            JoinColumn.Decimals = StringTable.CachedString999();
            JoinColumn.Format = JoinText;
            Query.Reset();
            Query.Title = StartupChecks.DataSource;
            Query.Description = StartupChecks.SessionToken;
            Query.Note = StringTable.SchemaName();
            Query.Label = StringTable.CachedString846();
            Query.Name = SelectText;
            Query.SetColumnAt(0, JoinColumn);
            Query.Alias = WhereText;
            Query.Source = OrderText;
            Query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852()) + StringTable.CachedString217();
            // Only Rows[0] is used, so the query must return at least one row, and its columns
            // must line up with InvoiceTable for ItemArray to fit.
            InvoiceTable.Rows.Add(StartupChecks.ActiveStore.QueryTable(Query).Rows[0].ItemArray);
        }

        /// <summary>
        /// Rebuilds SettlementTable with one ticked row per non-deleted log entry of this voucher
        /// line (same CachedString849, CachedString369 and CachedString850). Two passes over the
        /// log put TypeCodeA and CachedString1024 entries first, and TypeCodeB and CachedString1014
        /// entries second.
        /// </summary>
        private void RelateData()
        {
            string[] InvoiceKeyArray = new string[4];
            SettlementTable.Clear();
            int I = 0;
            while (I <= 1)
            {
                int J = 0;
                while (J <= checked(SettlementLogTable.Rows.Count - 1))
                {
                    bool SwitchFlag = true;
                    if (Conversions.ToBoolean(SettlementLogTable.Rows[J][StringTable.DeletedField()]) == true)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString849()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()].ToString(), false) != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString369()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()].ToString(), false) != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString850()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString850()].ToString(), false) != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString851()].ToString(), StringTable.TypeCodeA(), false) == 0 & I != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString851()].ToString(), StringTable.TypeCodeB(), false) == 0 & I != 1)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString851()].ToString(), StringTable.CachedString1024(), false) == 0 & I != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(SettlementLogTable.Rows[J][StringTable.CachedString851()].ToString(), StringTable.CachedString1014(), false) == 0 & I != 1)
                    {
                        SwitchFlag = false;
                    }

                    if (SwitchFlag == true)
                    {
                        InvoiceKeyArray[0] = SettlementLogTable.Rows[J][StringTable.CachedString849()].ToString();
                        InvoiceKeyArray[1] = SettlementLogTable.Rows[J][StringTable.CachedString369()].ToString();
                        InvoiceKeyArray[2] = SettlementLogTable.Rows[J][StringTable.CachedString851()].ToString();
                        InvoiceKeyArray[3] = SettlementLogTable.Rows[J][StringTable.CachedString852()].ToString();
                        // A missing invoice is fetched with LoadInvoiceRow and looked up again, so
                        // the later reads of InvoiceKeyView[Index] find a row.
                        int Index = InvoiceKeyView.Find(InvoiceKeyArray);
                        if (Index == -1)
                        {
                            LoadInvoiceRow(InvoiceKeyArray);
                            Index = InvoiceKeyView.Find(InvoiceKeyArray);
                        }

                        // Passing this entry's CachedString850 as LineNo leaves out this voucher
                        // line's own entries, so the outstanding amount shown is what is open
                        // apart from this line's settlement.
                        AmountTotals Totals = RetrieveAccuSettlement(InvoiceKeyArray[0], InvoiceKeyArray[1], SettlementLogTable.Rows[J][StringTable.CachedString850()].ToString(), InvoiceKeyArray[2], InvoiceKeyArray[3]);
                        SettlementTable.Rows.Add();
                        int LastRow = checked(SettlementTable.Rows.Count - 1);
                        // Ticked because the invoice already has a live log entry for this line.
                        SettlementTable.Rows[LastRow][0] = true;
                        switch (SettlementLogTable.Rows[J][StringTable.CachedString851()].ToString())
                        {
                            case var @case when @case == StringTable.TypeCodeA():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.TypeCodeA();
                                    // Descriptions are translated from the SelectedSection
                                    // section; TypeCodeA and CachedString1024 share the
                                    // InvoiceTypeTextKey wording.
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SelectedSection(), StringTable.InvoiceTypeTextKey(), AppConfig.LastFileName);
                                    break;
                                }

                            case var case1 when case1 == StringTable.TypeCodeB():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.TypeCodeB();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SelectedSection(), StringTable.TypeBTextKey(), AppConfig.LastFileName);
                                    break;
                                }

                            case var case2 when case2 == StringTable.CachedString1024():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.CachedString1024();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SelectedSection(), StringTable.InvoiceTypeTextKey(), AppConfig.LastFileName);
                                    break;
                                }

                            case var case3 when case3 == StringTable.CachedString1014():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.CachedString1014();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SelectedSection(), StringTable.TypeDTextKey(), AppConfig.LastFileName);
                                    break;
                                }
                        }

                        SettlementTable.Rows[LastRow][3] = SettlementLogTable.Rows[J][StringTable.CachedString852()];
                        // Each date is stored twice: the FormatDateDefault text for display and,
                        // in the raw twin column, the unformatted value that sorting uses.
                        SettlementTable.Rows[LastRow][4] = DateHelper.FormatDateDefault(InvoiceKeyView[Index].Row[StringTable.TranDateField()].ToString());
                        SettlementTable.Rows[LastRow][5] = InvoiceKeyView[Index].Row[StringTable.TranDateField()].ToString();
                        SettlementTable.Rows[LastRow][6] = DateHelper.FormatDateDefault(InvoiceKeyView[Index].Row[StringTable.DueDateField()].ToString());
                        SettlementTable.Rows[LastRow][7] = InvoiceKeyView[Index].Row[StringTable.DueDateField()].ToString();
                        // Original and outstanding amounts are multiplied by the sign factor; the
                        // formatted text has two places and the raw column keeps the decimal.
                        SettlementTable.Rows[LastRow][8] = Utilities.FormatDecimal(decimal.Multiply(ReceiptPaymentMultiply, Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.BaseAmountField()])), 2);
                        SettlementTable.Rows[LastRow][9] = decimal.Multiply(ReceiptPaymentMultiply, Conversions.ToDecimal(InvoiceKeyView[Index].Row[StringTable.BaseAmountField()]));
                        SettlementTable.Rows[LastRow][10] = Utilities.FormatDecimal(decimal.Multiply(ReceiptPaymentMultiply, Totals.OpenPrincipal), 2);
                        SettlementTable.Rows[LastRow][11] = decimal.Multiply(ReceiptPaymentMultiply, Totals.OpenPrincipal);
                        // The log amount is stored as minus the sign factor times the settled
                        // amount, so multiplying by minus the factor again gives the settled
                        // amount back: with factor 1, -500 in the log shows as 500.
                        SettlementTable.Rows[LastRow][12] = Utilities.FormatDecimal(decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), Conversions.ToDecimal(SettlementLogTable.Rows[J][StringTable.AmountField()])), 2);
                    }

                    J = checked(J + 1);
                }

                I = checked(I + 1);
            }
        }

        /// <summary>
        /// Appends an unticked candidate row for each invoice of the voucher line's account and
        /// currency that has no live log entry for this line and still has a nonzero open principal
        /// after other lines' settlements. It uses the same two-pass type order as RelateData, and
        /// its rows come after the ticked rows in the table.
        /// </summary>
        private void RelateInvoice()
        {
            decimal OpenAmount = default;
            string[] InvoiceKeyArray = new string[5];
            int I = 0;
            while (I <= 1)
            {
                int J = 0;
                while (J <= checked(InvoiceTable.Rows.Count - 1))
                {
                    bool SwitchFlag = true;
                    if (Operators.CompareString(InvoiceTable.Rows[J][StringTable.InvoiceAcctField()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()].ToString(), false) != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(InvoiceTable.Rows[J][StringTable.InvoiceCurrencyField()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()].ToString(), false) != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(InvoiceTable.Rows[J][StringTable.InvoiceTypeField()].ToString(), StringTable.TypeCodeA(), false) == 0 & I != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(InvoiceTable.Rows[J][StringTable.InvoiceTypeField()].ToString(), StringTable.TypeCodeB(), false) == 0 & I != 1)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(InvoiceTable.Rows[J][StringTable.InvoiceTypeField()].ToString(), StringTable.CachedString1024(), false) == 0 & I != 0)
                    {
                        SwitchFlag = false;
                    }
                    else if (Operators.CompareString(InvoiceTable.Rows[J][StringTable.InvoiceTypeField()].ToString(), StringTable.CachedString1014(), false) == 0 & I != 1)
                    {
                        SwitchFlag = false;
                    }

                    if (SwitchFlag == true)
                    {
                        InvoiceKeyArray[0] = InvoiceTable.Rows[J][StringTable.InvoiceAcctField()].ToString();
                        InvoiceKeyArray[1] = InvoiceTable.Rows[J][StringTable.InvoiceCurrencyField()].ToString();
                        // The five-value key includes this voucher line's CachedString850, so Find
                        // matches a log entry for the same invoice on this line only; the values
                        // must follow the order of SettlementLogView's sort columns.
                        InvoiceKeyArray[2] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString850()].ToString();
                        InvoiceKeyArray[3] = InvoiceTable.Rows[J][StringTable.InvoiceTypeField()].ToString();
                        InvoiceKeyArray[4] = InvoiceTable.Rows[J][StringTable.CachedString875()].ToString();
                        int Index = SettlementLogView.Find(InvoiceKeyArray);
                        // A deleted entry does not exclude the invoice, so a settlement that was
                        // cleared shows up again as a candidate.
                        if (Index != -1 && !Conversions.ToBoolean(SettlementLogView[Index].Row[StringTable.DeletedField()]))
                        {
                            SwitchFlag = false;
                        }
                    }

                    if (SwitchFlag == true)
                    {
                        // Live settlements from other lines are taken off through their log
                        // amounts; a fully settled invoice gives 0 and is left out.
                        OpenAmount = RetrieveAccuSettlement(InvoiceKeyArray[0], InvoiceKeyArray[1], InvoiceKeyArray[2], InvoiceKeyArray[3], InvoiceKeyArray[4]).OpenPrincipal;
                        if (decimal.Compare(OpenAmount, 0m) == 0)
                        {
                            SwitchFlag = false;
                        }
                    }

                    if (SwitchFlag == true)
                    {
                        SettlementTable.Rows.Add();
                        int LastRow = checked(SettlementTable.Rows.Count - 1);
                        // Candidates start unticked, with a settlement of 0.
                        SettlementTable.Rows[LastRow][0] = false;
                        switch (InvoiceTable.Rows[J][StringTable.InvoiceTypeField()].ToString())
                        {
                            case var @case when @case == StringTable.TypeCodeA():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.TypeCodeA();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CandidateSection(), StringTable.InvoiceTypeTextKey(), AppConfig.LastFileName);
                                    break;
                                }

                            case var case1 when case1 == StringTable.TypeCodeB():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.TypeCodeB();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CandidateSection(), StringTable.TypeBTextKey(), AppConfig.LastFileName);
                                    break;
                                }

                            case var case2 when case2 == StringTable.CachedString1024():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.CachedString1024();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CandidateSection(), StringTable.InvoiceTypeTextKey(), AppConfig.LastFileName);
                                    break;
                                }

                            case var case3 when case3 == StringTable.CachedString1014():
                                {
                                    SettlementTable.Rows[LastRow][1] = StringTable.CachedString1014();
                                    SettlementTable.Rows[LastRow][2] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CandidateSection(), StringTable.TypeDTextKey(), AppConfig.LastFileName);
                                    break;
                                }
                        }

                        SettlementTable.Rows[LastRow][3] = InvoiceTable.Rows[J][StringTable.CachedString875()];
                        SettlementTable.Rows[LastRow][4] = DateHelper.FormatDateDefault(InvoiceTable.Rows[J][StringTable.TranDateField()].ToString()).ToString();
                        SettlementTable.Rows[LastRow][5] = InvoiceTable.Rows[J][StringTable.TranDateField()].ToString();
                        SettlementTable.Rows[LastRow][6] = DateHelper.FormatDateDefault(InvoiceTable.Rows[J][StringTable.DueDateField()].ToString()).ToString();
                        SettlementTable.Rows[LastRow][7] = InvoiceTable.Rows[J][StringTable.DueDateField()].ToString();
                        SettlementTable.Rows[LastRow][8] = Utilities.FormatDecimal(decimal.Multiply(ReceiptPaymentMultiply, Conversions.ToDecimal(InvoiceTable.Rows[J][StringTable.BaseAmountField()])), 2);
                        SettlementTable.Rows[LastRow][9] = decimal.Multiply(ReceiptPaymentMultiply, Conversions.ToDecimal(InvoiceTable.Rows[J][StringTable.BaseAmountField()]));
                        SettlementTable.Rows[LastRow][10] = Utilities.FormatDecimal(decimal.Multiply(ReceiptPaymentMultiply, OpenAmount), 2);
                        SettlementTable.Rows[LastRow][11] = decimal.Multiply(ReceiptPaymentMultiply, OpenAmount);
                        SettlementTable.Rows[LastRow][12] = Utilities.FormatDecimal(0m, 2);
                    }

                    J = checked(J + 1);
                }

                I = checked(I + 1);
            }
        }

        /// <summary>
        /// Recounts the log entries of this voucher line that are not deleted, splits their amounts
        /// by sign into debit and credit sums, and shows these in PaymentBox, ReceiptBox and
        /// NetAmountBox. Example: entries of 300 and -120 give DebitSum 300 and CreditSum 120, and
        /// the net box shows -ReceiptPaymentMultiply × 180, which is 180 when the factor is -1.
        /// </summary>
        private void CalculateTotals()
        {
            SettlementCount = 0;
            DebitSum = default;
            CreditSum = default;
            DebitRawSum = default;
            CreditRawSum = default;
            int I = 0;
            while (I <= checked(SettlementLogTable.Rows.Count - 1))
            {
                bool SwitchFlag = true;
                if (Conversions.ToBoolean(SettlementLogTable.Rows[I][StringTable.DeletedField()]) == true)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(SettlementLogTable.Rows[I][StringTable.CachedString849()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()].ToString(), false) != 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(SettlementLogTable.Rows[I][StringTable.CachedString369()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()].ToString(), false) != 0)
                {
                    SwitchFlag = false;
                }
                else if (Operators.CompareString(SettlementLogTable.Rows[I][StringTable.CachedString850()].ToString(), VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString850()].ToString(), false) != 0)
                {
                    SwitchFlag = false;
                }

                if (SwitchFlag == true)
                {
                    SettlementCount = checked(SettlementCount + 1);
                    // An amount of exactly zero is counted on the debit side.
                    if (decimal.Compare(Conversions.ToDecimal(SettlementLogTable.Rows[I][StringTable.AmountField()]), 0m) >= 0)
                    {
                        DebitSum = decimal.Add(DebitSum, Conversions.ToDecimal(SettlementLogTable.Rows[I][StringTable.AmountField()]));
                        DebitRawSum = decimal.Add(DebitRawSum, Conversions.ToDecimal(SettlementLogTable.Rows[I][StringTable.CachedString854()]));
                    }
                    else
                    {
                        // Subtracting a negative amount keeps CreditSum positive.
                        CreditSum = decimal.Subtract(CreditSum, Conversions.ToDecimal(SettlementLogTable.Rows[I][StringTable.AmountField()]));
                        CreditRawSum = decimal.Subtract(CreditRawSum, Conversions.ToDecimal(SettlementLogTable.Rows[I][StringTable.CachedString854()]));
                    }
                }

                I = checked(I + 1);
            }

            PaymentBox.SetValue(DebitSum);
            ReceiptBox.SetValue(CreditSum);
            NetAmountBox.SetValue(decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), decimal.Subtract(DebitSum, CreditSum)));
        }

        private void RelateSettlement(int I, decimal A)
        {
            string[] InvoiceKeyArray = new string[5];
            InvoiceKeyArray[0] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()].ToString();
            InvoiceKeyArray[1] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()].ToString();
            InvoiceKeyArray[2] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString850()].ToString();
            InvoiceKeyArray[3] = SettlementGrid.Rows[I].Cells[1].Value.ToString();
            InvoiceKeyArray[4] = SettlementGrid.Rows[I].Cells[3].Value.ToString();
            AmountTotals RelateInvoiceRow = RetrieveAccuSettlement(InvoiceKeyArray[0], InvoiceKeyArray[1], InvoiceKeyArray[2], InvoiceKeyArray[3], InvoiceKeyArray[4]);
            decimal AccuSettleSum;
            decimal CurrentReceiptPaymentSum;
            // An A of 0 sets both sums to 0, so a flagged-deleted entry is also left holding zero
            // amounts.
            if (decimal.Compare(A, 0m) == 0)
            {
                AccuSettleSum = 0m;
                CurrentReceiptPaymentSum = 0m;
            }
            else
            {
                AccuSettleSum = A;
                if (decimal.Compare(A, RelateInvoiceRow.OpenPrincipal) == 0)
                {
                    // Settling the whole remaining principal takes the whole remaining interest
                    // rather than a rounded share of it.
                    CurrentReceiptPaymentSum = RelateInvoiceRow.OpenInterest;
                }
                else if (decimal.Compare(RelateInvoiceRow.BaseAmount, 0m) == 0)
                {
                    // A BaseAmount of 0 rules out the ratio below, which would divide by it.
                    CurrentReceiptPaymentSum = Utilities.RoundDecimal(decimal.Multiply(A, RelateInvoiceRow.Rate), 2);
                }
                else
                {
                    CurrentReceiptPaymentSum = Utilities.RoundDecimal(decimal.Divide(decimal.Multiply(A, RelateInvoiceRow.AccruedAmount), RelateInvoiceRow.BaseAmount), 2);
                }
            }

            // Find sees only rows that pass SettlementLogView's current filter;
            // RetrieveAccuSettlement has already reset it.
            int Index = SettlementLogView.Find(InvoiceKeyArray);
            // An existing entry with A of 0 is kept but flagged deleted, so RelateData,
            // RelateInvoice and CalculateTotals treat it as absent, and a later nonzero A can
            // bring it back.
            if (Index != -1 && decimal.Compare(A, 0m) == 0)
            {
                SettlementLogView[Index].Row[StringTable.DeletedField()] = true;
                SettlementLogView[Index].Row[StringTable.AmountField()] = decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), AccuSettleSum);
                SettlementLogView[Index].Row[StringTable.CachedString854()] = decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), CurrentReceiptPaymentSum);
            }
            else if (Index != -1 && decimal.Compare(A, 0m) != 0)
            {
                // An existing entry with a nonzero A is cleared of its deleted flag and
                // overwritten, not added to.
                SettlementLogView[Index].Row[StringTable.DeletedField()] = false;
                SettlementLogView[Index].Row[StringTable.AmountField()] = decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), AccuSettleSum);
                SettlementLogView[Index].Row[StringTable.CachedString854()] = decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), CurrentReceiptPaymentSum);
            }
            else if (Index == -1 && decimal.Compare(A, 0m) != 0)
            {
                // With no entry and a nonzero A, a new log row is added with LineNoField 0 and the
                // NewEntryStatus value in CachedString853. With no entry and A of 0, nothing
                // changes.
                SettlementLogTable.Rows.Add();
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString849()] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString849()];
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString369()] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString369()];
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.LineNoField()] = 0;
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString850()] = VoucherDetailTable.Rows[InitVoucherMasterRowIndex][StringTable.CachedString850()];
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString853()] = StringTable.NewEntryStatus();
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString851()] = SettlementGrid.Rows[I].Cells[1].Value;
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString852()] = SettlementGrid.Rows[I].Cells[3].Value;
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.AmountField()] = decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), AccuSettleSum);
                SettlementLogTable.Rows[checked(SettlementLogTable.Rows.Count - 1)][StringTable.CachedString854()] = decimal.Multiply(decimal.Multiply(-1m, ReceiptPaymentMultiply), CurrentReceiptPaymentSum);
            }

            // Every path ends here, so the boxes and the sums written on exit follow each change.
            CalculateTotals();
        }

        /// <summary>
        /// Criteria and results passed between Button_Advance_Click, InvoiceSearchDialog and
        /// ApplyAdvanceSettlement. ApplyAdvanceSettlement reads PrimaryTypeCode and
        /// SettlementAmount, uses ReferenceCode and SubtitleText as bounds on the compact
        /// transaction date, and uses ReferenceDate and ReferenceName as bounds on the invoice
        /// number.
        /// </summary>
        public class SettlementRecord
        {
            /// <summary>
            /// Every string starts as StringTable.GetText4() and the amount starts at 0;
            /// Button_Advance_Click tests the amount after the dialog to decide whether to apply
            /// anything.
            /// </summary>
            public SettlementRecord()
            {
                FormTitle = StringTable.GetText4();
                SubtitleText = StringTable.GetText4();
                ReferenceCode = StringTable.GetText4();
                ReferenceName = StringTable.GetText4();
                ReferenceDate = StringTable.GetText4();
                PrimaryTypeCode = StringTable.GetText4();
                PrimaryType = StringTable.GetText4();
                PrimaryTypeLabel = StringTable.GetText4();
                PrimarySettledTotal = StringTable.GetText4();
                PrimaryDueTotal = StringTable.GetText4();
                PrimaryBalanceTotal = StringTable.GetText4();
                PrimaryInterestTotal = StringTable.GetText4();
                SecondaryType = StringTable.GetText4();
                SecondaryTypeLabel = StringTable.GetText4();
                SecondarySettledTotal = StringTable.GetText4();
                SecondaryDueTotal = StringTable.GetText4();
                SecondaryBalanceTotal = StringTable.GetText4();
                SecondaryInterestTotal = StringTable.GetText4();
                CurrencyCode = StringTable.GetText4();
                ProjectCode = StringTable.GetText4();
                CurrencyName = StringTable.GetText4();
                ProjectName = StringTable.GetText4();
                BankCode = StringTable.GetText4();
                Memo = StringTable.GetText4();
                SettlementAmount = default;
            }

            public string FormTitle { get; set; }
            public string SubtitleText { get; set; }
            public string ReferenceCode { get; set; }
            public string ReferenceName { get; set; }
            public string ReferenceDate { get; set; }
            public string PrimaryTypeCode { get; set; }
            public string PrimaryType { get; set; }
            public string PrimaryTypeLabel { get; set; }
            /// <summary>
            /// The four totals for each type hold DataTable.Compute results converted to text;
            /// Button_Advance_Click fills them only when that type has invoices.
            /// </summary>
            public string PrimarySettledTotal { get; set; }
            public string PrimaryDueTotal { get; set; }
            public string PrimaryBalanceTotal { get; set; }
            public string PrimaryInterestTotal { get; set; }
            public string SecondaryType { get; set; }
            public string SecondaryTypeLabel { get; set; }
            public string SecondarySettledTotal { get; set; }
            public string SecondaryDueTotal { get; set; }
            public string SecondaryBalanceTotal { get; set; }
            public string SecondaryInterestTotal { get; set; }
            public string CurrencyCode { get; set; }
            public string ProjectCode { get; set; }
            public string CurrencyName { get; set; }
            public string ProjectName { get; set; }
            public string BankCode { get; set; }
            public string Memo { get; set; }
            public decimal SettlementAmount { get; set; }
        }

        /// <summary>
        /// Result of RetrieveAccuSettlement: the invoice's rate and amounts from InvoiceKeyView,
        /// with OpenPrincipal and OpenInterest adjusted by settlement log entries. RelateData,
        /// RelateInvoice and RelateSettlement read it.
        /// </summary>
        private class AmountTotals
        {
            public AmountTotals()
            {
                Rate = default;
                BaseAmount = default;
                AccruedAmount = default;
                OpenPrincipal = default;
                OpenInterest = default;
            }

            public decimal Rate { get; set; }
            public decimal BaseAmount { get; set; }
            public decimal AccruedAmount { get; set; }
            /// <summary>
            /// RelateSettlement compares OpenPrincipal with the settlement amount to decide whether
            /// the whole OpenInterest is taken.
            /// </summary>
            public decimal OpenPrincipal { get; set; }
            public decimal OpenInterest { get; set; }
        }
    }
}
