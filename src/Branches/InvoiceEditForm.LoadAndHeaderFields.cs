/*
 * Loads one invoice voucher from StartupChecks.ActiveStore into the form and checks edits to its
 * header fields. LoadRecord selects a header row by the text of VoucherTypeTextBox and
 * VoucherNoTextBox plus currencyCodeLabel, then fills six DataTables, the detail grid and the
 * header controls. Row 0 of acctDetailTable becomes the stored copy that ValidateCode,
 * ValidateName and ValidateTitle compare against and write accepted values into, so those handlers
 * rely on a successful load first. StartupChecks.ClientInfo is shared lookup state that LoadRecord
 * and ValidateCode reload with Refresh before reading account fields. Escape key handlers open
 * search dialogs that fill a box and queue a keystroke, and UpdateButtonStates arms the toolbar
 * from headerDirty, isEditing and the two key boxes.
 */
#pragma warning disable 1591

namespace Branches
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class InvoiceEditForm : App.Controls.FileDropControl
    {
        /// <summary>
        /// Loads the voucher named by VoucherTypeTextBox and VoucherNoTextBox into the form. Returns false
        /// and leaves every table and grid untouched when the header query finds no row; notifyIfMissing only
        /// decides whether the user is told. On success all six tables are cleared and refilled, so
        /// anything held in them beforehand is lost.
        /// </summary>
        private bool LoadRecord(bool notifyIfMissing)
        {
            // One SchemaNode serves every query in this method: each query begins with Reset and
            // then sets Title, Description, Note, Name, Alias and Destination again, and only the
            // line, summary and history queries also set Mapping.
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();

            // Until a voucher is loaded only the two key fields and SearchVoucherNoButton are usable;
            // every detail field, the staff lookup, the grid and the three action buttons start
            // disabled and read-only. The later validators re-enable them once an edit passes.
            this.VoucherTypeTextBox().SetEditable(true);
            this.VoucherNoTextBox().SetEditable(true);
            this.SearchVoucherNoButton().Armed = true;
            this.TranDateBox().ControlEnabled = false;
            this.CustCodeTextBox().SetEditable(false);
            this.SearchCustCodeButton().Armed = false;
            this.InvoiceNoTextBox().SetEditable(false);
            this.DueDateBox().ControlEnabled = false;
            this.GetCurrencyBox().SetEnabled(false);
            this.GetExchRateBox().SetActive(false);
            this.GetInChargeBox().SetEditable(false);
            this.GetSearchStaffButton().Armed = false;
            ((App.Controls.ExtendedDataGrid)this.InvDetailGrid()).SetStylingEnabled(false);
            // ValidateName reads IsStylingEnabled to tell whether the grid is still locked, so
            // switching styling off just above is what lets the next passing in-charge check
            // unlock the grid together with the three search buttons.
            this.InvDetailGrid().ReadOnly = true;
            // FullRowSelect goes with the locked state; the unlock path in ValidateName switches
            // the grid back to CellSelect.
            this.InvDetailGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.SearchAcctCodeButton().Armed = false;
            this.SearchCostCenterButton().Armed = false;
            this.SearchParticularButton().Armed = false;
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = Localization.StringTable.LS();
            // Note takes LS() here and the same LS() is the table argument of every
            // QualifiedColumn call in the filter below; each later query likewise uses one value
            // both for Note and for its own qualified columns.
            query.Name = StartupChecks.ActiveStore.AllColumns();
            // The filter joins three field-equals-value terms with the same joiner and an AndKeyword() term
            // between each: the name key, the amount key and the currency code. The header,
            // account-detail, line, summary and history queries all select on the same key fields.
            string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), Localization.StringTable.CachedString847()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherTypeTextBox().Text) + Localization.StringTable.CachedString216();
            // The pieces are appended strictly in the order term, CachedString217, AndKeyword(),
            // CachedString217, next term, and every later two-term filter is built the same way.
            filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), Localization.StringTable.CachedString848()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherNoTextBox().Text) + Localization.StringTable.CachedString216();
            filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // The third term takes currencyCodeLabel from form state rather than from a text box,
            // so the header lookup depends on that field as well; the four later queries filter
            // only on the two text-box terms.
            filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), Localization.StringTable.CachedString214()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.currencyCodeLabel) + Localization.StringTable.CachedString216();
            query.Alias = filter;
            query.Destination = Localization.StringTable.US();
            // Only the row count and row 0 of this result are used, so any further matching rows
            // are ignored.
            DataTable headerRows = StartupChecks.ActiveStore.QueryTable(query);
            bool notFound = headerRows.Rows.Count == 0;
            bool showMessage;
            string caption, message;
            bool loaded;

            if (notFound)
            {
                // notifyIfMissing affects only the message box; the method returns false either
                // way.
                showMessage = notifyIfMissing;
                if (showMessage)
                {
                    // Caption and text are both looked up through Translator with one key built
                    // from BuildObjectPath(this) and Us(); OM() selects the caption and UT() the
                    // message, a pattern the validators below repeat with their own keys.
                    caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.Us(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                    message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.Us(), Localization.StringTable.UT(), global::App.AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // The locking at the top of the method has already run, so even a failed load
                // leaves the detail fields, staff lookup and grid disabled, while the grid keeps
                // its previous rows.
                loaded = false;
            }
            else
            {
                // isDirty stays true while the fields are filled and is cleared only at the end of
                // this branch, so if any read below throws, the form is left with isDirty true and
                // partly filled tables.
                this.isDirty = true;
                this.runningTotal = new decimal(0L);
                // headerTable and custTable keep their column schema and are refilled by adding
                // rows; acctDetailTable, lineTable, summaryTable and historyTable are cleared here
                // but then replaced outright by QueryTable results further down.
                this.headerTable.Clear();
                this.acctDetailTable.Clear();
                this.lineTable.Clear();
                this.custTable.Clear();
                this.summaryTable.Clear();
                this.historyTable.Clear();
                // The currency list and grid rows are emptied so that the single-item list and the
                // index-matched grid rows built below start from nothing.
                this.GetCurrencyBox().Items.Clear();
                this.InvDetailGrid().Rows.Clear();
                // ItemArray is copied by position, so headerTable's columns must follow the header
                // query's column order; more values than headerTable has columns makes Add throw.
                this.headerTable.Rows.Add(headerRows.Rows[0].ItemArray);
                // The TranDateBox value comes from the ToString text of the stored column, and
                // ValidateCode later reads it back through DateValue when working out a due date.
                this.TranDateBox().CompactDate = this.headerTable.Rows[0][Localization.StringTable.CachedString856()].ToString();
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                // This query uses LR() with only the two key-field terms; ValidateTitle's
                // invoice-number count also runs against LR().
                query.Note = Localization.StringTable.LR();
                query.Name = StartupChecks.ActiveStore.AllColumns();
                filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LR(), Localization.StringTable.CachedString847()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherTypeTextBox().Text) + Localization.StringTable.CachedString216();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LR(), Localization.StringTable.CachedString848()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherNoTextBox().Text) + Localization.StringTable.CachedString216();
                query.Alias = filter;
                query.Destination = Localization.StringTable.Ut();
                // acctDetailTable is replaced by the query result rather than filled, so any other
                // reference to the old table keeps the cleared one.
                this.acctDetailTable = StartupChecks.ActiveStore.QueryTable(query);
                // Rows[0] is read without a count check, so a header row with no matching LR() row
                // throws here; this CachedString849 value is also what ValidateCode compares the
                // box against.
                this.CustCodeTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString();
                // ClientInfo is loaded with the account code so the GetTextValue reads just after
                // it return that account's fields; the line loop reloads it per line, so
                // ClientInfo ends up holding the last line's account.
                StartupChecks.ClientInfo.Refresh(this.CustCodeTextBox().Text);

                bool hasLzValue;
                // When the language check fails, hasLzValue is false and the reference falls back to the
                // lZ field; otherwise the lz field is used whenever it is not the GetText4 value.
                if (global::App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4())) {
                    hasLzValue = (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lz()), Localization.StringTable.GetText4(), false) != 0);
                } else {
                    hasLzValue = false;
                }
                bool useLzValue = hasLzValue;
                if (useLzValue)
                {
                    this.CustNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lz());
                }
                else
                {
                    this.CustNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lZ());
                }

                // InvoiceNoTextBox and the stored CachedString852 value start equal, which
                // ValidateTitle treats as unchanged until the user edits the box.
                this.InvoiceNoTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString852()].ToString();
                this.DueDateBox().CompactDate = this.acctDetailTable.Rows[0][Localization.StringTable.Ly()].ToString();
                // Only the stored currency goes into the list, so after a load the combo offers
                // that single value; ValidateCode rebuilds the list when the account changes.
                this.GetCurrencyBox().Items.Add(this.acctDetailTable.Rows[0][Localization.StringTable.CachedString369()].ToString());
                ((System.Windows.Forms.ComboBox)this.GetCurrencyBox()).Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString369()].ToString();
                // The exchange rate comes from the Lz column, the same column ValidateCode resets
                // to 1 when the account changes.
                decimal exchangeRate = Conversions.ToDecimal(this.acctDetailTable.Rows[0][Localization.StringTable.Lz()]);
                this.GetExchRateBox().SetValue(exchangeRate);
                this.GetInChargeBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.lm()].ToString();
                // Trim makes a code made only of spaces count as empty, which skips the staff
                // query and shows GetText4() as the name.
                bool hasInCharge = this.GetInChargeBox().Text.Trim().Length != 0;
                DataTable staffRows;
                bool useUvName;

                if (hasInCharge)
                {
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.SessionToken;
                    query.Note = Localization.StringTable.UU();
                    query.Name = StartupChecks.ActiveStore.AllColumns();
                    query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.UU(), Localization.StringTable.Uu()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetInChargeBox().Text) + Localization.StringTable.CachedString216();
                    // The staff filter matches GetInChargeBox text against Uu(); ValidateName
                    // builds the same filter but with destination uD() instead of UV().
                    query.Destination = Localization.StringTable.UV();
                    // staffRows.Rows[0] is read without a count check, so a stored in-charge code must
                    // still exist in the staff table or this load throws.
                    staffRows = StartupChecks.ActiveStore.QueryTable(query);

                    bool hasUvName;
                    if (global::App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4())) {
                        // Unlike the customer-name test above, which compares the lz value with
                        // GetText4(), this test uses trimmed length, so a Uv value of only spaces
                        // falls back to UW().
                        hasUvName = staffRows.Rows[0][Localization.StringTable.Uv()].ToString().Trim().Length != 0;
                    } else {
                        hasUvName = false;
                    }
                    useUvName = hasUvName;

                    if (useUvName)
                    {
                        this.GetInChargeNameBox().Text = staffRows.Rows[0][Localization.StringTable.Uv()].ToString();
                    }
                    else
                    {
                        this.GetInChargeNameBox().Text = staffRows.Rows[0][Localization.StringTable.UW()].ToString();
                    }
                }
                else
                {
                    // With no in-charge code the staff table is not read at all.
                    this.GetInChargeNameBox().Text = Localization.StringTable.GetText4();
                }

                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = Localization.StringTable.tr();
                query.Name = StartupChecks.ActiveStore.AllColumns();
                filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.tr(), Localization.StringTable.CachedString847()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherTypeTextBox().Text) + Localization.StringTable.CachedString216();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.tr(), Localization.StringTable.CachedString848()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherNoTextBox().Text) + Localization.StringTable.CachedString216();
                query.Alias = filter;
                // Mapping is set on the line, summary and history queries only, each time with
                // that query's own table and CachedString305().
                query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.tr(), Localization.StringTable.CachedString305());
                query.Destination = Localization.StringTable.Uw();
                this.lineTable = StartupChecks.ActiveStore.QueryTable(query);
                // lastIndex is the last index, so an empty line table gives lastIndex = -1 and the loop body
                // never runs. AcctCodeTextBox and the other fields filled after the loop read
                // lineTable.Rows[0] and custTable.Rows[0] directly, so a voucher with no lines
                // throws there.
                int lastIndex = this.lineTable.Rows.Count - 1;
                int index = 0;

                bool needsLookup;
                while (index <= lastIndex)
                {
                    // Each line refreshes ClientInfo with its own CachedString849 value, the
                    // column that also fills CustCodeTextBox from acctDetailTable, so the name,
                    // flags and currency stored for the line come from that line's account.
                    StartupChecks.ClientInfo.Refresh(this.lineTable.Rows[index][Localization.StringTable.CachedString849()].ToString());
                    // custTable, the grid and lineTable are kept in step by index: each pass adds
                    // one custTable row and one grid row, then writes to row index of each. Adding
                    // rows anywhere else would shift the indexes.
                    this.custTable.Rows.Add(new object[0]);
                    // Rows.Add() with no arguments appends one empty row; its index equals index
                    // only because the grid was cleared above and nothing else adds grid rows
                    // inside the loop.
                    this.InvDetailGrid().Rows.Add();
                    // Cells 0, 2, 3 and 4 are filled from the line; cell 1 is left as the new row
                    // gives it.
                    this.InvDetailGrid().Rows[index].Cells[0].Value = RuntimeHelpers.GetObjectValue(this.lineTable.Rows[index][Localization.StringTable.CachedString849()]);
                    this.InvDetailGrid().Rows[index].Cells[2].Value = RuntimeHelpers.GetObjectValue(this.lineTable.Rows[index][Localization.StringTable.lu()]);
                    // Cell 4 is cast to App.StyledTextCell and set through NumericValue, so column
                    // 4 must hold cells of that type or the cast throws.
                    this.InvDetailGrid().Rows[index].Cells[3].Value = RuntimeHelpers.GetObjectValue(this.lineTable.Rows[index][Localization.StringTable.lv()]);
                    ((App.StyledTextCell) this.InvDetailGrid().Rows[index].Cells[4]).NumericValue = Conversions.ToDecimal(this.lineTable.Rows[index][Localization.StringTable.lb()]);

                    bool lineHasLzValue;
                    if (global::App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4())) {
                        // Trimmed length decides here, as in the staff test; the chosen name goes
                        // into custTable's sb() column, which AcctNameTextBox later shows for row
                        // 0.
                        lineHasLzValue = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lz()).Trim().Length != 0;
                    } else {
                        lineHasLzValue = false;
                    }
                    if (lineHasLzValue)
                    {
                        this.custTable.Rows[index][Localization.StringTable.sb()] = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lz());
                    }
                    else
                    {
                        this.custTable.Rows[index][Localization.StringTable.sb()] = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lZ());
                    }

                    // Uo() and UM() store the account's Kr() and MB() flags and Lc() its
                    // CachedString369() value; MB() is the same flag ValidateCode copies into
                    // currencyEnabled.
                    this.custTable.Rows[index][Localization.StringTable.Uo()] = StartupChecks.ClientInfo.GetBoolValue(Localization.StringTable.Kr());
                    this.custTable.Rows[index][Localization.StringTable.Lc()] = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.CachedString369());
                    this.custTable.Rows[index][Localization.StringTable.UM()] = StartupChecks.ClientInfo.GetBoolValue(Localization.StringTable.MB());
                    // The lookup runs only when the trimmed lu value differs from GetText4();
                    // otherwise custTable's UP() column for this row is not written in this pass
                    // and keeps what the new row was given.
                    needsLookup = Operators.CompareString(this.lineTable.Rows[index][Localization.StringTable.lu()].ToString().Trim(), Localization.StringTable.GetText4(), false) != 0;

                    if (needsLookup)
                    {
                        query.Reset();
                        query.Title = StartupChecks.DataSource;
                        query.Description = StartupChecks.SessionToken;
                        query.Note = Localization.StringTable.LT();
                        query.Name = StartupChecks.ActiveStore.AllColumns();
                        // The lu value goes into the filter untrimmed through EscapeValue, while
                        // needsLookup tested its trimmed form.
                        query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LT(), Localization.StringTable.lu()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.lineTable.Rows[index][Localization.StringTable.lu()].ToString()) + Localization.StringTable.CachedString216();
                        query.Destination = Localization.StringTable.UX();
                        // lookupRows.Rows[0] is read in the else branch without a count check, so a line's
                        // lu value must match a row.
                        DataTable lookupRows = StartupChecks.ActiveStore.QueryTable(query);

                        // luBlank is decided after the query has run; when it is true the query
                        // result is not read and UP() gets GetText4().
                        bool luBlank = this.lineTable.Rows[index][Localization.StringTable.lu()].ToString().Trim().Length == 0;
                        bool useUxValue;

                        if (luBlank)
                        {
                            this.custTable.Rows[index][Localization.StringTable.UP()] = Localization.StringTable.GetText4();
                        }
                        else
                        {
                            bool hasUxValue;
                            if (global::App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4())) {
                                // The Ux() text is preferred when the language check passes and it
                                // is not blank after trimming; otherwise UY() fills UP().
                                hasUxValue = lookupRows.Rows[0][Localization.StringTable.Ux()].ToString().Trim().Length != 0;
                            } else {
                                hasUxValue = false;
                            }
                            useUxValue = hasUxValue;
                            if (useUxValue)
                            {
                                this.custTable.Rows[index][Localization.StringTable.UP()] = lookupRows.Rows[0][Localization.StringTable.Ux()].ToString();
                            }
                            else
                            {
                                this.custTable.Rows[index][Localization.StringTable.UP()] = lookupRows.Rows[0][Localization.StringTable.UY()].ToString();
                            }
                        }
                    }

                    // Example: line amounts 100.00, 250.50 and -20.00 give runningTotal 330.50,
                    // the value TotalAmountNumericBox shows.
                    this.runningTotal = decimal.Add(this.runningTotal, Conversions.ToDecimal(this.lineTable.Rows[index][Localization.StringTable.lb()]));
                    // checked makes an overflow of index throw OverflowException instead of
                    // wrapping.
                    checked
                    {
                        ++index;
                    }
                }

                // The summary and history queries have the same shape as the line query with their
                // own tables, LW() and lT(); this method only stores their results in summaryTable
                // and historyTable.
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = Localization.StringTable.LW();
                query.Name = StartupChecks.ActiveStore.AllColumns();
                filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LW(), Localization.StringTable.CachedString847()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherTypeTextBox().Text) + Localization.StringTable.CachedString216();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LW(), Localization.StringTable.CachedString848()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherNoTextBox().Text) + Localization.StringTable.CachedString216();
                query.Alias = filter;
                query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LW(), Localization.StringTable.CachedString305());
                query.Destination = Localization.StringTable.Uy();
                this.summaryTable = StartupChecks.ActiveStore.QueryTable(query);
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = Localization.StringTable.lT();
                query.Name = StartupChecks.ActiveStore.AllColumns();
                filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.lT(), Localization.StringTable.CachedString847()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherTypeTextBox().Text) + Localization.StringTable.CachedString216();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.lT(), Localization.StringTable.CachedString848()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.VoucherNoTextBox().Text) + Localization.StringTable.CachedString216();
                query.Alias = filter;
                query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.lT(), Localization.StringTable.CachedString305());
                query.Destination = Localization.StringTable.UZ();
                this.historyTable = StartupChecks.ActiveStore.QueryTable(query);
                // The detail text boxes show the first line only: its account code, the custTable
                // name, the lu value, the UP() description and the lv() particular.
                this.AcctCodeTextBox().Text = this.lineTable.Rows[0][Localization.StringTable.CachedString849()].ToString();
                this.AcctNameTextBox().Text = this.custTable.Rows[0][Localization.StringTable.sb()].ToString();
                this.CostCenterTextBox().Text = this.lineTable.Rows[0][Localization.StringTable.lu()].ToString();
                this.CostDescriptionTextBox().Text = this.custTable.Rows[0][Localization.StringTable.UP()].ToString();
                this.ParticularTextBox().Text = this.lineTable.Rows[0][Localization.StringTable.lv()].ToString();
                // TotalAmountNumericBox receives the sum built in the loop, which stays zero only
                // when every line amount is zero.
                this.TotalAmountNumericBox().SetValue(this.runningTotal);
                // The last-user and last-update fields come from the Kl() and KL() header columns,
                // the date formatted with Uz(); Conversions.ToDate throws if the KL() value cannot
                // be converted.
                this.LastUserTextBox().Text = this.headerTable.Rows[0][Localization.StringTable.Kl()].ToString();
                App.Controls.OverwriteTextBox phoneBox = this.LastUpdateTextBox();
                System.DateTime date = Conversions.ToDate(this.headerTable.Rows[0][Localization.StringTable.KL()]);
                phoneBox.Text = date.ToString(Localization.StringTable.Uz());
                // KS() is read as a boolean; when true the confirm fields show lD() and the lc()
                // date in the same Uz() format, otherwise both get GetText4().
                if (Conversions.ToBoolean(this.headerTable.Rows[0][Localization.StringTable.KS()]))
                {
                    this.ConfirmByTextBox().Text = this.headerTable.Rows[0][Localization.StringTable.lD()].ToString();
                    App.Controls.OverwriteTextBox cityBox = this.ConfirmAtTextBox();
                    date = Conversions.ToDate(this.headerTable.Rows[0][Localization.StringTable.lc()]);
                    cityBox.Text = date.ToString(Localization.StringTable.Uz());
                }
                else
                {
                    this.ConfirmByTextBox().Text = Localization.StringTable.GetText4();
                    this.ConfirmAtTextBox().Text = Localization.StringTable.GetText4();
                }

                // isDirty is cleared only after every field has been set, right before success is
                // reported.
                this.isDirty = false;
                loaded = true;
            }

            return loaded;
        }

        /// <summary>
        /// Shows AccountSearchForm on dbConnection and puts the chosen code into CustCodeTextBox;
        /// Close is called on both branches after ShowDialog returns, and on accept focus moves to
        /// CustCodeTextBox before SendKeys queues CachedString245, so the keystroke goes to that
        /// box.
        /// </summary>
        private void OpenLookupDialog()
        {
            AccountSearchForm dialog = new AccountSearchForm(this.dbConnection);
            bool cancelled = dialog.ShowDialog() == DialogResult.Cancel;

            if (cancelled)
            {
                dialog.Close();
                this.CustCodeTextBox().Focus();
                // SelectionLength 0 leaves the cursor in the box without its text selected.
                this.CustCodeTextBox().SelectionLength = 0;
            }
            else
            {
                this.CustCodeTextBox().Text = dialog.GetSelectedAccountCode();
                dialog.Close();
                this.CustCodeTextBox().Focus();
                SendKeys.Send(Localization.StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Same flow as OpenLookupDialog, with a StaffSearchForm built without arguments and its
        /// SelectedValue written into GetInChargeBox before focus moves there and the keystroke is
        /// queued.
        /// </summary>
        private void OpenCategoryDialog()
        {
            Reports.StaffSearchForm dialog = new Reports.StaffSearchForm();
            bool cancelled = dialog.ShowDialog() == DialogResult.Cancel;
            if (cancelled)
            {
                dialog.Close();
                this.GetInChargeBox().Focus();
                this.GetInChargeBox().SelectionLength = 0;
            }
            else
            {
                this.GetInChargeBox().Text = dialog.SelectedValue();
                dialog.Close();
                this.GetInChargeBox().Focus();
                SendKeys.Send(Localization.StringTable.CachedString245());
            }
        }

        private void OpenDescriptionDialog()
        {
            // The voucher search is pre-filtered with the current name key and currency code, and
            // the chosen voucher number goes into VoucherNoTextBox. On Cancel focus returns to
            // VoucherTypeTextBox.
            VoucherSearchDialog dialog = new VoucherSearchDialog(this.VoucherTypeTextBox().Text, this.currencyCodeLabel);
            bool cancelled = dialog.ShowDialog() == DialogResult.Cancel;

            if (cancelled)
            {
                dialog.Close();
                this.VoucherTypeTextBox().Focus();
                this.VoucherTypeTextBox().SelectionLength = 0;
            }
            else
            {
                // The chosen number replaces the VoucherNoTextBox text before Close, and focus is
                // moved there first so the queued CachedString245 keystroke reaches that box.
                this.VoucherNoTextBox().Text = dialog.SelectedVoucherNo();
                dialog.Close();
                this.VoucherNoTextBox().Focus();
                SendKeys.Send(Localization.StringTable.CachedString245());
            }
        }

        private void OnLookupKeyPress(object sender, KeyPressEventArgs e)
        {
            bool isEscape = e.KeyChar == '\u001B';
            if (isEscape)
            {
                this.OpenLookupDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validating handler for the CustCodeTextBox value: a change is measured by exact,
        /// case-sensitive comparison with the CachedString849 value in acctDetailTable row 0. A
        /// blank code, a code ClientInfo cannot load, or an account whose CachedString214 value
        /// differs from currencyName is rejected with a message, the stored code is put back and
        /// Cancel is set; an accepted code updates row 0, the due date, currency and exchange rate.
        /// </summary>
        private void ValidateCode(object sender, CancelEventArgs e)
        {
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();
            // This read requires acctDetailTable to hold a row, which a successful LoadRecord
            // guarantees since it reads Rows[0] itself.
            bool unchanged = Operators.CompareString(this.CustCodeTextBox().Text, this.acctDetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString(), false) == 0;
            if (unchanged)
            {

            }
            else
            {
                bool isBlank = this.CustCodeTextBox().Text.Trim().Length == 0;
                string caption, message;

                if (isBlank)
                {
                    // All three ValidateCode messages share the uA() key; the ty() placeholder in
                    // the message gets currentCode, lower-cased only in the currency message.
                    caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.uA(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                    message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.uA(), Localization.StringTable.ua(), global::App.AppConfig.LastFileName);
                    message = message.Replace(Localization.StringTable.ty(), this.currentCode);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    // The stored code is written back before Cancel is set, so focus stays in the
                    // box with the last accepted code shown.
                    this.CustCodeTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    StartupChecks.ClientInfo.Refresh(this.CustCodeTextBox().Text);
                    // A RowCount of 0 after loading the code is treated as account not found.
                    bool notFound = StartupChecks.ClientInfo.RowCount == 0;
                    if (notFound)
                    {
                        caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.uA(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                        message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.uA(), Localization.StringTable.uB(), global::App.AppConfig.LastFileName);
                        message = message.Replace(Localization.StringTable.ty(), this.currentCode);
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        this.CustCodeTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString();
                        e.Cancel = true;
                    }
                    else
                    {
                        // The account's CachedString214 value must equal currencyName exactly;
                        // CachedString214 is also the column the header filter in LoadRecord
                        // matches against currencyCodeLabel.
                        if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.CachedString214()), this.currencyName, false) != 0)
                        {
                            caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.uA(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                            message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.uA(), Localization.StringTable.ub(), global::App.AppConfig.LastFileName);
                            message = message.Replace(Localization.StringTable.ty(), this.currentCode.ToLower());
                            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            this.CustCodeTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString();
                            e.Cancel = true;
                        }
                        else
                        {
                            query.Reset();
                            query.Title = StartupChecks.DataSource;
                            query.Description = StartupChecks.SessionToken;
                            query.Note = Localization.StringTable.CachedString212();
                            query.Name = StartupChecks.ActiveStore.AllColumns();
                            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.CachedString212(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.CustCodeTextBox().Text) + Localization.StringTable.CachedString216();
                            query.Destination = Localization.StringTable.uC();
                            // accountRows.Rows[0] is read below without a count check, so the code
                            // must exist in the CachedString212 table as well as load into
                            // ClientInfo.
                            DataTable accountRows = StartupChecks.ActiveStore.QueryTable(query);
                            // Writing the new code into row 0 makes the next ValidateCode call on
                            // the same text take the unchanged path.
                            this.acctDetailTable.Rows[0][Localization.StringTable.CachedString849()] = this.CustCodeTextBox().Text;
                            // The Ly date is worked out from the TranDateBox value and two integers
                            // from the account's lP and ln columns, so it changes whenever the
                            // account does.
                            this.acctDetailTable.Rows[0][Localization.StringTable.Ly()] = global::App.Controls.ReportHelpers.FormatAdjustedDate(this.TranDateBox().DateValue, Conversions.ToInteger(accountRows.Rows[0][Localization.StringTable.lP()]), Conversions.ToInteger(accountRows.Rows[0][Localization.StringTable.ln()]));
                            this.acctDetailTable.Rows[0][Localization.StringTable.CachedString369()] = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.CachedString369());
                            // Lz is the column LoadRecord reads for the exchange rate; after an
                            // account change it and GetExchRateBox both go back to 1.
                            this.acctDetailTable.Rows[0][Localization.StringTable.Lz()] = 1;
                            // currencyEnabled decides below whether the currency list is fixed to
                            // the account's currency or built from ActiveView.
                            this.currencyEnabled = StartupChecks.ClientInfo.GetBoolValue(Localization.StringTable.MB());

                            bool hasLzValue;
                            if (global::App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4())) {
                                hasLzValue = Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lz()), Localization.StringTable.GetText4(), false) != 0;
                            } else {
                                hasLzValue = false;
                            }
                            if (hasLzValue)
                            {
                                this.CustNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lz());
                            }
                            else
                            {
                                this.CustNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(Localization.StringTable.lZ());
                            }

                            this.DueDateBox().CompactDate = this.acctDetailTable.Rows[0][Localization.StringTable.Ly()].ToString();
                            this.GetCurrencyBox().Items.Clear();
                            if (!this.currencyEnabled)
                            {
                                this.GetCurrencyBox().Items.Add(this.acctDetailTable.Rows[0][Localization.StringTable.CachedString369()].ToString());
                                // Only this branch changes the enabled state of the currency box;
                                // the other branch leaves it as it was.
                                this.GetCurrencyBox().SetEnabled(false);
                            }
                            else
                            {
                                // ToTable(true, ...) keeps the distinct Lc()/uc() pairs of
                                // ActiveView, and the loop adds Lc() wherever uc() is false.
                                // Example: rows (A,false), (A,false), (B,true), (C,false) give
                                // three distinct pairs and the items A and C; a code found with
                                // both flags is added once, from its false pair.
                                DataTable currencyRows = global::App.DataStore.ActiveView.ToTable(true, new string[]
                                {
                                    Localization.StringTable.Lc(),
                                    Localization.StringTable.uc()
                                });
                                // An empty result gives lastIndex -1, so the loop never runs and
                                // the list stays empty.
                                int lastIndex = checked(currencyRows.Rows.Count - 1);
                                int index = 0;
                                while (index <= lastIndex)
                                {
                                    if (!Conversions.ToBoolean(currencyRows.Rows[index][Localization.StringTable.uc()]))
                                    {
                                        this.GetCurrencyBox().Items.Add(currencyRows.Rows[index][Localization.StringTable.Lc()].ToString());
                                    }
                                    index = checked(index + 1);
                                }
                            }

                            ((System.Windows.Forms.ComboBox)(object)this.GetCurrencyBox()).Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString369()].ToString();
                            this.GetExchRateBox().SetValue(decimal.One);
                            // UpdateFieldStates runs only on the accepted path; a rejected edit
                            // returns with Cancel set and field states unchanged.
                            this.UpdateFieldStates();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On Escape the staff search opens and Handled = true keeps the character out of the box.
        /// </summary>
        private void OnCategoryKeyPress(object sender, KeyPressEventArgs e)
        {
            bool isEscape = e.KeyChar == '\u001B';
            if (isEscape)
            {
                this.OpenCategoryDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validating handler for the in-charge code, compared case-sensitively with the lm() value
        /// in acctDetailTable row 0. A changed non-blank code must be found by the staff query; an
        /// unknown one is rejected and the stored code restored, while a found or blank code is
        /// written to lm() and the name box updated. Every path except rejection unlocks the grid
        /// and the three search buttons if they are still locked.
        /// </summary>
        private void ValidateName(object sender, CancelEventArgs e)
        {
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();

            bool unchanged = Operators.CompareString(this.GetInChargeBox().Text, this.acctDetailTable.Rows[0][Localization.StringTable.lm()].ToString(), false) == 0;
            if (unchanged)
            {
                // Leaving the box without a change is enough to unlock the grid after a load;
                // UpdateFieldStates is not called on this path.
                bool gridLocked = !this.InvDetailGrid().IsStylingEnabled();
                if (gridLocked)
                {
                    ((App.Controls.ExtendedDataGrid) this.InvDetailGrid()).SetStylingEnabled(true);
                    this.InvDetailGrid().ReadOnly = false;
                    this.InvDetailGrid().SelectionMode = DataGridViewSelectionMode.CellSelect;
                    this.SearchAcctCodeButton().Armed = true;
                    this.SearchCostCenterButton().Armed = true;
                    this.SearchParticularButton().Armed = true;
                }
            }
            else
            {
                bool hasCode = this.GetInChargeBox().Text.Trim().Length != 0;
                DataTable staffRows;
                bool notFound;
                string caption, message;
                bool useUvName;

                if (hasCode)
                {
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.SessionToken;
                    query.Note = Localization.StringTable.UU();
                    query.Name = StartupChecks.ActiveStore.AllColumns();
                    query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.UU(), Localization.StringTable.Uu()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetInChargeBox().Text) + Localization.StringTable.CachedString216();
                    query.Destination = Localization.StringTable.uD();
                    staffRows = StartupChecks.ActiveStore.QueryTable(query);
                    // Here, unlike LoadRecord, an empty staff result is checked; the early return
                    // skips both the unlock and UpdateFieldStates.
                    notFound = staffRows.Rows.Count == 0;
                    if (notFound)
                    {
                        caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.ud(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                        message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.ud(), Localization.StringTable.uE(), global::App.AppConfig.LastFileName);
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // The stored lm() value is restored through Conversions.ToString before
                        // Cancel keeps focus in the box.
                        this.GetInChargeBox().Text = Conversions.ToString(this.acctDetailTable.Rows[0][Localization.StringTable.lm()]);
                        e.Cancel = true;
                        return;
                    }
                    this.acctDetailTable.Rows[0][Localization.StringTable.lm()] = this.GetInChargeBox().Text;

                    bool hasUvName;
                    if (global::App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4())) {
                        hasUvName = staffRows.Rows[0][Localization.StringTable.Uv()].ToString().Trim().Length != 0;
                    } else {
                        hasUvName = false;
                    }
                    useUvName = hasUvName;
                    if (useUvName)
                    {
                        this.GetInChargeNameBox().Text = staffRows.Rows[0][Localization.StringTable.Uv()].ToString();
                    }
                    else
                    {
                        this.GetInChargeNameBox().Text = staffRows.Rows[0][Localization.StringTable.UW()].ToString();
                    }
                }
                else
                {
                    // The raw text is stored, so a code of only spaces is written as typed while
                    // the name box shows GetText4().
                    this.acctDetailTable.Rows[0][Localization.StringTable.lm()] = this.GetInChargeBox().Text;
                    this.GetInChargeNameBox().Text = Localization.StringTable.GetText4();
                }
                // As on the unchanged-code path above, the grid and the three action buttons are
                // unlocked together the first time a check passes.
                if (!this.InvDetailGrid().IsStylingEnabled())
                {
                    ((App.Controls.ExtendedDataGrid) this.InvDetailGrid()).SetStylingEnabled(true);
                    this.InvDetailGrid().ReadOnly = false;
                    this.InvDetailGrid().SelectionMode = DataGridViewSelectionMode.CellSelect;
                    this.SearchAcctCodeButton().Armed = true;
                    this.SearchCostCenterButton().Armed = true;
                    this.SearchParticularButton().Armed = true;
                }
                this.UpdateFieldStates();
            }
        }

        /// <summary>
        /// A change is measured by exact, case-sensitive comparison with the stored CachedString852
        /// value, and a rejected number is replaced by that stored value with Cancel set.
        /// </summary>
        private void ValidateTitle(object sender, CancelEventArgs e)
        {
            App.Controls.SchemaNode query = new App.Controls.SchemaNode();

            // Validating handler for the InvoiceNoTextBox value. It must not be blank and must not
            // already be in use. When categoryEnabled is set, that check only looks within the
            // current account code.
            bool unchanged = Operators.CompareString(this.InvoiceNoTextBox().Text, this.acctDetailTable.Rows[0][Localization.StringTable.CachedString852()].ToString(), false) == 0;
            if (unchanged)
            {

            }
            else
            {
                bool isBlank = this.InvoiceNoTextBox().Text.Trim().Length == 0;
                string caption, message;
                if (isBlank)
                {
                    caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.ue(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                    message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.ue(), Localization.StringTable.uF(), global::App.AppConfig.LastFileName);
                    message = message.Replace(Localization.StringTable.tZ(), this.companyName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    this.InvoiceNoTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString852()].ToString();
                    e.Cancel = true;
                }
                else
                {
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.SessionToken;
                    query.Note = Localization.StringTable.LR();
                    // Name is built with CountColumn over CachedString852, and the result of
                    // ScalarInteger is compared with zero: a result of 2 or 1 rejects the number,
                    // 0 accepts it.
                    query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LR(), Localization.StringTable.CachedString852());
                    string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LR(), Localization.StringTable.CachedString852()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.InvoiceNoTextBox().Text) + Localization.StringTable.CachedString216();
                    if (this.categoryEnabled)
                    {
                        filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        // With categoryEnabled the second term uses the current CustCodeTextBox
                        // text, not the code stored in acctDetailTable.
                        filter = filter + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LR(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.CustCodeTextBox().Text) + Localization.StringTable.CachedString216();
                    }
                    query.Alias = filter;
                    if (decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(query)), decimal.Zero) > 0)
                    {
                        caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.ue(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                        message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath((object) this) + Localization.StringTable.ue(), Localization.StringTable.uf(), global::App.AppConfig.LastFileName);
                        // Both ValidateTitle messages share the ue() key and replace the tZ()
                        // placeholder with companyName.
                        message = message.Replace(Localization.StringTable.tZ(), this.companyName);
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        this.InvoiceNoTextBox().Text = this.acctDetailTable.Rows[0][Localization.StringTable.CachedString852()].ToString();
                        e.Cancel = true;
                    }
                    else
                    {
                        // The accepted number is written to row 0, so it becomes the reference for
                        // the next unchanged test.
                        this.acctDetailTable.Rows[0][Localization.StringTable.CachedString852()] = this.InvoiceNoTextBox().Text;
                        this.UpdateFieldStates();
                    }
                }
            }
        }

        /// <summary>
        /// Arms the six toolbar buttons from headerDirty, isEditing and the key boxes. With
        /// headerDirty set and isEditing clear all six are disarmed; with isEditing set they keep
        /// their previous state. Otherwise a blank key box leaves only New armed, a key box changed
        /// by the user (not by code) disarms all six, and a clean key arms Previous, Next, Edit,
        /// Delete and New with Save off.
        /// </summary>
        private void UpdateButtonStates()
        {
            bool isHeaderPending;
            if (this.headerDirty)
            {
                isHeaderPending = !this.isEditing;
            } else {
                isHeaderPending = false;
            }
            bool lockAll = isHeaderPending;
            bool editing, keyMissing, keyChanged;

            if (lockAll)
            {
                this.PreviousButton().Armed = false;
                this.NextButton().Armed = false;
                this.EditButton().Armed = false;
                this.DeleteButton().Armed = false;
                this.NewButton().Armed = false;
                this.SaveButton().Armed = false;
            }
            else
            {
                editing = this.isEditing;
                if (!editing)
                {
                    bool isKeyMissing;
                    if (this.VoucherTypeTextBox().Text.Trim().Length != 0) {
                        isKeyMissing = this.VoucherNoTextBox().Text.Trim().Length == 0;
                    } else {
                        isKeyMissing = true;
                    }
                    keyMissing = isKeyMissing;
                    if (keyMissing)
                    {
                        this.PreviousButton().Armed = false;
                        this.NextButton().Armed = false;
                        this.EditButton().Armed = false;
                        this.DeleteButton().Armed = false;
                        this.NewButton().Armed = true;
                        this.SaveButton().Armed = false;
                    }
                    else
                    {
                        bool isKeyChanged;
                        // The two tests combine as an OR: a user change in the type box decides
                        // alone, otherwise the number box is checked; & evaluates both sides of
                        // each test.
                        if (!(this.VoucherTypeTextBox().IsDirty() & !this.VoucherTypeTextBox().IsTextSetByCode())) {
                            isKeyChanged = this.VoucherNoTextBox().IsDirty() & !this.VoucherNoTextBox().IsTextSetByCode();
                        } else {
                            isKeyChanged = true;
                        }
                        keyChanged = isKeyChanged;
                        if (keyChanged)
                        {
                            this.PreviousButton().Armed = false;
                            this.NextButton().Armed = false;
                            this.EditButton().Armed = false;
                            this.DeleteButton().Armed = false;
                            this.NewButton().Armed = false;
                            this.SaveButton().Armed = false;
                        }
                        else
                        {
                            this.PreviousButton().Armed = true;
                            this.NextButton().Armed = true;
                            this.EditButton().Armed = true;
                            this.DeleteButton().Armed = true;
                            this.NewButton().Armed = true;
                            this.SaveButton().Armed = false;
                        }
                    }
                }
            }
            // IsPrinting applies after every branch above, the editing case included, disarming
            // New, Delete and Edit while Previous, Next and Save keep what was set.
            if (global::App.AppConfig.IsPrinting)
            {
                this.NewButton().Armed = false;
                this.DeleteButton().Armed = false;
                this.EditButton().Armed = false;
            }
        }

        /// <summary>
        /// After a description change with a dirty header and auto-numbering allowed, the uG value
        /// is written into VoucherNoTextBox and a CachedString245 keystroke is queued to move on, as a
        /// lookup would.
        /// </summary>
        private void OnDescriptionChanged(object sender, EventArgs e)
        {
            // Button states are refreshed on every change first; CanAutoNumber is consulted only
            // when headerDirty is set.
            this.UpdateButtonStates();
            bool canAutoNumber;
            if (this.headerDirty)
            {
                canAutoNumber = this.CanAutoNumber();
            } else {
                canAutoNumber = false;
            }
            if (canAutoNumber)
            {
                this.VoucherNoTextBox().Text = Localization.StringTable.uG();
                // SendKeys.Send does not wait for the keystroke to be processed, so it reaches
                // whichever control has focus when the message loop handles it.
                SendKeys.Send(Localization.StringTable.CachedString245());
            }
        }

        /// <summary>
        /// On Escape the voucher search opens and Handled = true keeps the character out of the
        /// box.
        /// </summary>
        private void OnDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001B')
            {
                this.OpenDescriptionDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// OnFieldChanged and OnFieldLeave only refresh the toolbar, so each box they handle
        /// re-runs the UpdateButtonStates rules on every edit and again on leaving.
        /// </summary>
        private void OnFieldChanged(object sender, EventArgs e)
        {
            this.UpdateButtonStates();
        }

        private void OnFieldLeave(object sender, EventArgs e)
        {
            this.UpdateButtonStates();
        }

        /// <summary>
        /// Uses the same headerDirty and not-isEditing test as UpdateButtonStates: when it holds
        /// SaveHeader handles the event, outside edit mode CheckHeaderChanged does, and in edit
        /// mode nothing runs. The same CancelEventArgs is passed on, so either callee can set
        /// Cancel for this validation.
        /// </summary>
        private void ValidateEntry(object sender, CancelEventArgs e)
        {
            bool isHeaderPending;
            if (this.headerDirty)
            {
                isHeaderPending = !this.isEditing;
            } else {
                isHeaderPending = false;
            }
            if (isHeaderPending)
            {
                this.SaveHeader(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else
            {
                bool editing = this.isEditing;
                if (!editing)
                {
                    this.CheckHeaderChanged(RuntimeHelpers.GetObjectValue(sender), e);
                }
            }
        }
    }
}
