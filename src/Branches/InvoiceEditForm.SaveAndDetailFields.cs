/*
 * Builds a small detail table schema, saves the form's data tables to the active store in one
 * batch, and handles field validation, grid-column jumps and command dispatch for the edit form.
 * SaveRecord is the main path. It asks the user to confirm and may check the store for a matching
 * header. It then stamps one store timestamp and one generated token onto each row it keeps,
 * derives history and summary rows from the line rows, and inserts the tables between BeginBatch
 * and RunBatch. The Validate handlers copy edited control values into the first row of
 * acctDetailTable or headerTable, and SaveRecord reads many values from those rows.
 * EnableActionButtons switches on the same six flags that OnSettingsApplied turns into button
 * clicks, and ResetForm empties the controls and all six tables.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;



namespace Branches
{

    public partial class InvoiceEditForm : App.Controls.FileDropControl
    {

        /// <summary>
        /// Returns an empty five-column table. Each column is named by its caption lowercased with
        /// the current culture, and its caption comes from the string table. CaseSensitive = true
        /// makes string comparisons in the table's Select, filtering and sorting case sensitive.
        /// </summary>
        private DataTable BuildDetailTableSchema()
        {
            DataTable t = new DataTable();
            DataColumn dc;

            dc = new DataColumn();
            dc.Caption = Localization.StringTable.sb();
            dc.ColumnName = dc.Caption.ToLower();
            dc.DataType = typeof(string);
            dc.DefaultValue = Localization.StringTable.GetText4();
            t.Columns.Add(dc);

            dc = new DataColumn();
            dc.Caption = Localization.StringTable.Uo();
            dc.ColumnName = dc.Caption.ToLower();
            dc.DataType = typeof(byte);
            dc.DefaultValue = false;
            t.Columns.Add(dc);

            dc = new DataColumn();
            dc.Caption = Localization.StringTable.UP();
            dc.ColumnName = dc.Caption.ToLower();
            dc.DataType = typeof(string);
            dc.DefaultValue = Localization.StringTable.GetText4();
            t.Columns.Add(dc);

            dc = new DataColumn();
            dc.Caption = Localization.StringTable.Lc();
            dc.ColumnName = dc.Caption.ToLower();
            dc.DataType = typeof(string);
            dc.DefaultValue = Localization.StringTable.GetText4();
            t.Columns.Add(dc);

            dc = new DataColumn();
            dc.Caption = Localization.StringTable.UM();
            dc.ColumnName = dc.Caption.ToLower();
            dc.DataType = typeof(bool);
            dc.DefaultValue = 0;
            t.Columns.Add(dc);

            t.CaseSensitive = true;
            return t;
        }

        /// <summary>
        /// Returns one of five results. Unit means runningTotal is negative. Description means the
        /// user pressed Cancel, and Selected means No. Amount means the store check found a match.
        /// ItemCode covers all other cases, whether or not any row was written. Only the Yes path
        /// changes table rows or the store, and it updates the rows in place before writing, so a
        /// second call sees the stamps and flags left by the first.
        /// </summary>
        private InvoiceEditForm.SaveResult SaveRecord(Object sender, EventArgs e)
        {


            // The node is only filled and used on the path where CanAutoNumber() is false.
            App.Controls.SchemaNode node = new App.Controls.SchemaNode();

            // A negative runningTotal blocks the save before any prompt is shown; zero is allowed
            // through.
            if (runningTotal < 0m)
            {
                string caption;
                string message;
                caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.Uj(), global::App.AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                return InvoiceEditForm.SaveResult.Unit;
            }
            else
            {
                string caption;
                string message;

                caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.UK(), global::App.AppConfig.LastFileName);
                message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.Uk(), global::App.AppConfig.LastFileName);

                // Button3 makes Cancel the default, so pressing Enter on the prompt leaves the
                // tables and the store untouched.
                DialogResult U = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

                if (U == DialogResult.Cancel)
                {
                    return InvoiceEditForm.SaveResult.Description;
                }
                else if (U == DialogResult.No)
                {
                    return InvoiceEditForm.SaveResult.Selected;
                }
                else
                {



                    // When CanAutoNumber() is false, the header table is also inserted further
                    // down. So the store is queried first with a filter on the header's
                    // CachedString847 and CachedString848 values. A positive result shows an error
                    // and returns Amount before any row is stamped.
                    if (!CanAutoNumber())
                    {

                        node.Reset();

                        node.Title = StartupChecks.DataSource;
                        node.Description = StartupChecks.SessionToken;
                        node.Note = Localization.StringTable.LS();
                        // Name takes whatever CountColumn returns for the same source, session,
                        // LS() table and CachedString847 column; the whole node, with the SQL text
                        // in Alias, is then passed to ScalarInteger.
                        node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), Localization.StringTable.CachedString847());

                        // The lookup filters on both key columns of the header row. Each value
                        // goes through ActiveStore.EscapeValue before it is joined into the SQL text.
                        string Sql = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), Localization.StringTable.CachedString847()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(headerTable.Rows[0][Localization.StringTable.CachedString847()])) + Localization.StringTable.CachedString216();
                        // The second condition is joined with the store's own AndKeyword, with
                        // CachedString217 placed before the keyword and again before the second
                        // qualified column.
                        Sql = Sql + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                        Sql = Sql + Localization.StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), Localization.StringTable.CachedString848()) + Localization.StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(headerTable.Rows[0][Localization.StringTable.CachedString848()])) + Localization.StringTable.CachedString216();

                        node.Alias = Sql;

                        // Only a result above zero blocks the save; zero or a negative value lets
                        // it continue.
                        if (StartupChecks.ActiveStore.ScalarInteger(node) > 0)
                        {
                            caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                            message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.UO(), global::App.AppConfig.LastFileName);
                            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                            return InvoiceEditForm.SaveResult.Amount;
                        }

                    }

                    // The timestamp and the token are each taken once. They are written to the KL
                    // and KK columns of each stamped row below, with AuthToken in Kl, so all rows
                    // from one save carry identical values.
                    DateTime Obt_FEC = StartupChecks.ActiveStore.ReadTimestamp();

                    string Obt_USU = global::App.Utilities.CreateToken();

                    // The header keeps the transaction date as separate year, month and day parts
                    // read from TranDateBox, not from the CachedString856 text that
                    // ValidateAmountField stores.
                    headerTable.Rows[0][Localization.StringTable.MQ()] = TranDateBox().YearPart;
                    headerTable.Rows[0][Localization.StringTable.Mq()] = TranDateBox().MonthPart;
                    headerTable.Rows[0][Localization.StringTable.MR()] = TranDateBox().DayPart;

                    headerTable.Rows[0][Localization.StringTable.CachedString214()] = currencyCodeLabel;
                    headerTable.Rows[0][Localization.StringTable.KL()] = Obt_FEC;
                    headerTable.Rows[0][Localization.StringTable.Kl()] = global::App.AppConfig.AuthToken;
                    headerTable.Rows[0][Localization.StringTable.KK()] = Obt_USU;


                    // The single acctDetailTable row copies the header's CachedString847,
                    // CachedString848 and CachedString856 values, which ties it to the same header
                    // as the line rows.
                    acctDetailTable.Rows[0][Localization.StringTable.CachedString847()] = headerTable.Rows[0][Localization.StringTable.CachedString847()];
                    acctDetailTable.Rows[0][Localization.StringTable.CachedString848()] = headerTable.Rows[0][Localization.StringTable.CachedString848()];
                    acctDetailTable.Rows[0][Localization.StringTable.CachedString856()] = headerTable.Rows[0][Localization.StringTable.CachedString856()];

                    acctDetailTable.Rows[0][Localization.StringTable.KL()] = Obt_FEC;
                    acctDetailTable.Rows[0][Localization.StringTable.Kl()] = global::App.AppConfig.AuthToken;
                    acctDetailTable.Rows[0][Localization.StringTable.KK()] = Obt_USU;



                    // Conti counts line rows that will be saved, and it decides further down
                    // whether anything is written at all.
                    int Conti = 0;
                    for (int Int = 0; Int <= lineTable.Rows.Count - 1; Int++)
                    {
                        // A line is flagged through oL and left unstamped when its CachedString849
                        // text is blank after trimming or its lb value is zero. Only the remaining
                        // lines get the header keys and stamps and raise Conti. For example, three
                        // lines with texts "A", " " and "B" and lb values 5, 7 and 0 give Conti =
                        // 1: the second is flagged for blank text and the third for zero lb.
                        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lineTable.Rows[Int][Localization.StringTable.CachedString849()]).Trim().Length == 0)
                        {
                            lineTable.Rows[Int][Localization.StringTable.oL()] = true;
                        }
                        else if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(lineTable.Rows[Int][Localization.StringTable.lb()]) == 0m)
                        {
                            lineTable.Rows[Int][Localization.StringTable.oL()] = true;
                        }
                        else
                        {
                            lineTable.Rows[Int][Localization.StringTable.CachedString847()] = headerTable.Rows[0][Localization.StringTable.CachedString847()];
                            lineTable.Rows[Int][Localization.StringTable.CachedString848()] = headerTable.Rows[0][Localization.StringTable.CachedString848()];
                            lineTable.Rows[Int][Localization.StringTable.KL()] = Obt_FEC;
                            lineTable.Rows[Int][Localization.StringTable.Kl()] = global::App.AppConfig.AuthToken;
                            lineTable.Rows[Int][Localization.StringTable.KK()] = Obt_USU;
                            Conti += 1;

                        }

                    }


                    // Val_NET and Val_IMPT accumulate the negated per-line history values. They
                    // are later written to history row 0 and to the summary row.
                    decimal Val_NET = 0m;
                    decimal Val_IMPT = 0m;

                    // History row 0 is a total row filled after this loop. History rows 1 to n
                    // mirror lineTable and custTable rows 0 to n-1, so lineTable needs at least
                    // historyTable.Rows.Count - 1 rows. A history row is flagged through oL only
                    // when its line's lb is zero; unlike the line loop, a blank CachedString849
                    // does not flag it.
                    for (int Int = 1; Int <= historyTable.Rows.Count - 1; Int++)
                    {
                        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(lineTable.Rows[Int - 1][Localization.StringTable.lb()]) == 0m)
                        {
                            historyTable.Rows[Int][Localization.StringTable.oL()] = true;
                        }
                        else
                        {
                            historyTable.Rows[Int][Localization.StringTable.CachedString847()] = headerTable.Rows[0][Localization.StringTable.CachedString847()];
                            historyTable.Rows[Int][Localization.StringTable.CachedString848()] = headerTable.Rows[0][Localization.StringTable.CachedString848()];
                            historyTable.Rows[Int][Localization.StringTable.CachedString856()] = headerTable.Rows[0][Localization.StringTable.CachedString856()];
                            historyTable.Rows[Int][Localization.StringTable.CachedString849()] = lineTable.Rows[Int - 1][Localization.StringTable.CachedString849()];
                            // The CachedString369 value comes from acctDetailTable when the
                            // matching custTable row's UM flag is true, or when its Lc text equals
                            // acctDetailTable's value. That comparison is binary and case
                            // sensitive. Otherwise the value falls back to AppConfig.ReportFormat.
                            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(custTable.Rows[Int - 1][Localization.StringTable.UM()]))
                            {
                                historyTable.Rows[Int][Localization.StringTable.CachedString369()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString369()];
                            }
                            else if (Operators.CompareString(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(custTable.Rows[Int - 1][Localization.StringTable.Lc()]), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(acctDetailTable.Rows[0][Localization.StringTable.CachedString369()]), false) == 0)
                            {
                                historyTable.Rows[Int][Localization.StringTable.CachedString369()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString369()];
                            }
                            else
                            {
                                historyTable.Rows[Int][Localization.StringTable.CachedString369()] = global::App.AppConfig.ReportFormat;
                            }

                            historyTable.Rows[Int][Localization.StringTable.CachedString850()] = Localization.StringTable.GetText4();
                            historyTable.Rows[Int][Localization.StringTable.lu()] = lineTable.Rows[Int - 1][Localization.StringTable.lu()];
                            historyTable.Rows[Int][Localization.StringTable.lV()] = Localization.StringTable.GetText4();
                            historyTable.Rows[Int][Localization.StringTable.lv()] = lineTable.Rows[Int - 1][Localization.StringTable.lv()];
                            // val is the line's lb value multiplied by exchangeRate and negated,
                            // so a positive line amount yields a negative history amount.
                            decimal val = -1m * exchangeRate * Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(lineTable.Rows[Int - 1][Localization.StringTable.lb()]);
                            // A row whose CachedString369 equals ReportFormat stores 0 in lb, but
                            // val is still subtracted into Val_NET at the end of this branch.
                            if (Operators.CompareString(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(historyTable.Rows[Int][Localization.StringTable.CachedString369()]), global::App.AppConfig.ReportFormat, false) == 0)
                            {
                                historyTable.Rows[Int][Localization.StringTable.lb()] = 0;
                            } else {
                                historyTable.Rows[Int][Localization.StringTable.lb()] = val;
                            }
                            // val2 rounds lb times acctDetailTable's Lz to two places first, then
                            // scales by exchangeRate and negates; rounding happens before the
                            // exchange rate is applied.
                            decimal val2 = -1m * exchangeRate * global::App.Utilities.RoundDecimal(Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(lineTable.Rows[Int - 1][Localization.StringTable.lb()]) * Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(acctDetailTable.Rows[0][Localization.StringTable.Lz()]), 2);
                            historyTable.Rows[Int][Localization.StringTable.CachedString854()] = val2;
                            historyTable.Rows[Int][Localization.StringTable.KL()] = Obt_FEC;
                            historyTable.Rows[Int][Localization.StringTable.Kl()] = global::App.AppConfig.AuthToken;
                            historyTable.Rows[Int][Localization.StringTable.KK()] = Obt_USU;

                            // Subtracting the negated values makes the totals positive. With
                            // exchangeRate 2, lb 10 and Lz 0.18, val is -20 and RoundDecimal(1.8,
                            // 2) gives 1.80. So val2 is -3.60, and the totals grow by 20 and 3.60.
                            Val_NET = Val_NET - val;
                            Val_IMPT = Val_IMPT - val2;


                        }


                    }

                    // Row 0 takes the header keys plus acctDetailTable's CachedString849 and
                    // CachedString369, not any line's values.
                    historyTable.Rows[0][Localization.StringTable.CachedString847()] = headerTable.Rows[0][Localization.StringTable.CachedString847()];
                    historyTable.Rows[0][Localization.StringTable.CachedString848()] = headerTable.Rows[0][Localization.StringTable.CachedString848()];
                    historyTable.Rows[0][Localization.StringTable.CachedString856()] = headerTable.Rows[0][Localization.StringTable.CachedString856()];
                    historyTable.Rows[0][Localization.StringTable.CachedString849()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString849()];
                    historyTable.Rows[0][Localization.StringTable.CachedString369()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString369()];
                    historyTable.Rows[0][Localization.StringTable.CachedString850()] = Localization.StringTable.GetText4();
                    historyTable.Rows[0][Localization.StringTable.lu()] = Localization.StringTable.GetText4();
                    historyTable.Rows[0][Localization.StringTable.lV()] = Localization.StringTable.GetText4();
                    // The text joins a translated label with acctDetailTable's trimmed
                    // CachedString852, then GetText37, a second translated label and the trimmed
                    // customer name. CachedString217 separates each label from its value.
                    string totalText = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.Um(), global::App.AppConfig.LastFileName) + Localization.StringTable.CachedString217() + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(acctDetailTable.Rows[0][Localization.StringTable.CachedString852()]).Trim();
                    totalText = totalText + Localization.StringTable.GetText37() +
                                                global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Un(), Localization.StringTable.UN(), global::App.AppConfig.LastFileName) + Localization.StringTable.CachedString217() + CustNameTextBox().Text.Trim();

                    // Each tZ and ty marker in the text is replaced with companyName and
                    // currentCode in upper case; text without a marker passes through unchanged.
                    totalText = totalText.Replace(Localization.StringTable.tZ(), companyName.ToUpper());
                    totalText = totalText.Replace(Localization.StringTable.ty(), currentCode.ToUpper());

                    historyTable.Rows[0][Localization.StringTable.lv()] = totalText;

                    // The same ReportFormat rule as the line rows applies here: a matching
                    // CachedString369 stores 0 in lb, otherwise the net total. CachedString854
                    // always receives Val_IMPT.
                    if (Operators.CompareString(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(historyTable.Rows[0][Localization.StringTable.CachedString369()]), global::App.AppConfig.ReportFormat, false) == 0)
                    {
                        historyTable.Rows[0][Localization.StringTable.lb()] = 0;
                    }
                    else {
                        historyTable.Rows[0][Localization.StringTable.lb()] = Val_NET;
                    }

        
                    historyTable.Rows[0][Localization.StringTable.CachedString854()] = Val_IMPT;
                    historyTable.Rows[0][Localization.StringTable.KL()] = Obt_FEC;
                    historyTable.Rows[0][Localization.StringTable.Kl()] = global::App.AppConfig.AuthToken;
                    historyTable.Rows[0][Localization.StringTable.KK()] = Obt_USU;

                    // The summary row repeats the header keys and several acctDetailTable values.
                    // Its lb and CachedString854 take Val_NET and Val_IMPT directly, without the
                    // ReportFormat check applied to history row 0.
                    summaryTable.Rows[0][Localization.StringTable.CachedString847()] = headerTable.Rows[0][Localization.StringTable.CachedString847()];
                    summaryTable.Rows[0][Localization.StringTable.CachedString848()] = headerTable.Rows[0][Localization.StringTable.CachedString848()];
                    summaryTable.Rows[0][Localization.StringTable.CachedString856()] = headerTable.Rows[0][Localization.StringTable.CachedString856()];
                    summaryTable.Rows[0][Localization.StringTable.Ly()] = acctDetailTable.Rows[0][Localization.StringTable.Ly()];
                    summaryTable.Rows[0][Localization.StringTable.CachedString849()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString849()];
                    summaryTable.Rows[0][Localization.StringTable.CachedString369()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString369()];
                    summaryTable.Rows[0][Localization.StringTable.Lz()] = acctDetailTable.Rows[0][Localization.StringTable.Lz()];

                    summaryTable.Rows[0][Localization.StringTable.CachedString850()] = Localization.StringTable.GetText4();
                    summaryTable.Rows[0][Localization.StringTable.CachedString853()] = Localization.StringTable.CachedString889();
                    summaryTable.Rows[0][Localization.StringTable.CachedString852()] = acctDetailTable.Rows[0][Localization.StringTable.CachedString852()];
                    summaryTable.Rows[0][Localization.StringTable.CachedString851()] = currencyCode;


                    summaryTable.Rows[0][Localization.StringTable.lb()] = Val_NET;
                    summaryTable.Rows[0][Localization.StringTable.CachedString854()] = Val_IMPT;
                    summaryTable.Rows[0][Localization.StringTable.KL()] = Obt_FEC;
                    summaryTable.Rows[0][Localization.StringTable.Kl()] = global::App.AppConfig.AuthToken;
                    summaryTable.Rows[0][Localization.StringTable.KK()] = Obt_USU;



                    // With auto numbering and at least one saved line, the six command flags are
                    // switched on before the batch runs.
                    if ((CanAutoNumber() && Conti > 0))
                    {

                        EnableActionButtons();

                    }

                    // All writes run between ActiveStore.BeginBatch and ActiveStore.RunBatch, so the tables are
                    // stored together.
                    if ((Conti > 0 ))
                    {
                        // The header table joins the batch only when CanAutoNumber() is false, the
                        // same case that ran the store check above. The insert order is header,
                        // acctDetailTable, lineTable, summaryTable, then historyTable.
                        StartupChecks.ActiveStore.BeginBatch();

                        if (!CanAutoNumber())
                        {
                            StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LS(), headerTable);
                        }

                        StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LR(), acctDetailTable);
                        StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.tr(), lineTable);
                        StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.LW(), summaryTable);
                        StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, Localization.StringTable.lT(), historyTable);

                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);

                        return InvoiceEditForm.SaveResult.ItemCode;
                    }


                    // With no saveable lines nothing is written, yet the same ItemCode result is
                    // returned. The tables still keep the stamps and oL flags set above.
                    return InvoiceEditForm.SaveResult.ItemCode;
                }

            }




        }
        /// <summary>
        /// Focuses the grid and moves to column 0 of the current row. It then applies SetStyleMode
        /// to that row and sends the CachedString245 key string. CurrentCell must not be null,
        /// since its RowIndex is read before the move, and the column is chosen by position, so
        /// reordering grid columns changes the target.
        /// </summary>
        private void ActivateFirstColumn(System.Object sender, EventArgs e)
        {
            InvDetailGrid().Select();
            InvDetailGrid().CurrentCell = InvDetailGrid()[0, InvDetailGrid().CurrentCell.RowIndex];
            ((App.Controls.ExtendedDataGrid)InvDetailGrid()).SetStyleMode(InvDetailGrid().CurrentCell.RowIndex);
            System.Windows.Forms.SendKeys.Send(Localization.StringTable.CachedString245());
        }



        /// <summary>
        /// Same pattern as ActivateFirstColumn, but for column 2, calling SetLeftOffset on the
        /// current row.
        /// </summary>
        private void ActivateThirdColumn(System.Object sender, EventArgs e)
        {
            InvDetailGrid().Select();
            InvDetailGrid().CurrentCell = InvDetailGrid()[2, InvDetailGrid().CurrentCell.RowIndex];
            ((App.Controls.ExtendedDataGrid)InvDetailGrid()).SetLeftOffset(InvDetailGrid().CurrentCell.RowIndex);
            System.Windows.Forms.SendKeys.Send(Localization.StringTable.CachedString245());
        }

        /// <summary>
        /// Opens the lookup dialog; sender and arguments are ignored, as in the other OnCommand
        /// handlers below.
        /// </summary>
        private void OnCommandH(System.Object sender, EventArgs e)
        {
            OpenLookupDialog();
        }

        /// <summary>
        /// Same pattern for column 3, calling SetWidthOffset on the current row.
        /// </summary>
        private void ActivateFourthColumn(System.Object sender, EventArgs e)
        {
            InvDetailGrid().Select();
            InvDetailGrid().CurrentCell = InvDetailGrid()[3, InvDetailGrid().CurrentCell.RowIndex];
            ((App.Controls.ExtendedDataGrid)InvDetailGrid()).SetWidthOffset(InvDetailGrid().CurrentCell.RowIndex);
            System.Windows.Forms.SendKeys.Send(Localization.StringTable.CachedString245());
        }

        private void OnCommandI(System.Object sender, EventArgs e)
        {
            OpenCategoryDialog();
        }



        private void OnCommandJ(System.Object sender, EventArgs e)
        {
            OpenDescriptionDialog();
        }

        /// <summary>
        /// Runs the same UpdateFieldStates refresh that the due date and exchange rate validators
        /// call after storing a change.
        /// </summary>
        private void OnCommandK(System.Object sender, EventArgs e)
        {
            UpdateFieldStates();
        }

        /// <summary>
        /// Copies the currency box text into acctDetailTable's CachedString369, but only when it
        /// differs under a binary, case-sensitive compare. Picking ReportFormat forces the exchange
        /// rate to 1 in both the box and Lz. Other values leave the rate as it is, and SaveRecord
        /// later multiplies by Lz.
        /// </summary>
        private void ValidateDescriptionField(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (Operators.CompareString(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(GetCurrencyBox().Text), acctDetailTable.Rows[0][Localization.StringTable.CachedString369()].ToString(), false) == 0)
            {
                return;
            }

            acctDetailTable.Rows[0][Localization.StringTable.CachedString369()] = GetCurrencyBox().Text.ToString();
            if (Operators.CompareString(GetCurrencyBox().Text.ToString(), global::App.AppConfig.ReportFormat, false) == 0)
            {
                GetExchRateBox().SetValue(1m);
                acctDetailTable.Rows[0][Localization.StringTable.Lz()] = 1;
            }

        }

        /// <summary>
        /// Returns at once when the due date box's IsoDate text equals acctDetailTable's stored Ly
        /// text.
        /// </summary>
        private void ValidateDateField(Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (Operators.CompareString(DueDateBox().IsoDate, acctDetailTable.Rows[0][Localization.StringTable.Ly()].ToString(), false) == 0)
            {
                return;
            }

            if (DateTime.Compare(Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(DueDateBox().Text), Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(DueDateBox().Text)) < 0)
            {
                string caption;
                string message;
                caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Up(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Up(), Localization.StringTable.UQ(), global::App.AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                DueDateBox().CompactDate = acctDetailTable.Rows[0][Localization.StringTable.Ly()].ToString();
                e.Cancel = true;
            }
            else
            {
                // An accepted due date is stored as IsoDate text in Ly before UpdateFieldStates
                // runs.
                acctDetailTable.Rows[0][Localization.StringTable.Ly()] = DueDateBox().IsoDate;
                UpdateFieldStates();
            }
        }
        /// <summary>
        /// Checks the transaction date box. An unchanged value returns at once, and a value below
        /// AppConfig.DefaultFont or above AppConfig.DefaultFolder is rejected; values equal to
        /// either bound are accepted. Both checks are binary string compares of the IsoDate text,
        /// so the bounds must use the same text layout for the order to follow the calendar.
        /// </summary>
        private void ValidateAmountField(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (Operators.CompareString(TranDateBox().IsoDate, Microsoft.VisualBasic.CompilerServices.Conversions.ToString(headerTable.Rows[0][Localization.StringTable.CachedString856()]), false) == 0)
            {
                return;
            }

            if (Operators.CompareString(TranDateBox().IsoDate, global::App.AppConfig.DefaultFont, false) < 0)
            {

                string caption;
                string message;
                caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Uq(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Uq(), Localization.StringTable.UR(), global::App.AppConfig.LastFileName);

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                // The box is restored from the header's stored CachedString856, and e.Cancel =
                // true keeps focus on the control until a valid date is entered.
                TranDateBox().CompactDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(headerTable.Rows[0][Localization.StringTable.CachedString856()]);
                e.Cancel = true;
                return;
            }

            if (Operators.CompareString(TranDateBox().IsoDate, global::App.AppConfig.DefaultFolder, false) > 0)
            {
                string caption;
                string message;
                caption = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Uq(), Localization.StringTable.OM(), global::App.AppConfig.LastFileName);
                message = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.Uq(), Localization.StringTable.Ur(), global::App.AppConfig.LastFileName);

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);



                TranDateBox().CompactDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(headerTable.Rows[0][Localization.StringTable.CachedString856()]);
                e.Cancel = true;
                return;

            }

            // Only an accepted date reaches the header row; SaveRecord separately reads the box's
            // year, month and day parts.
            headerTable.Rows[0][Localization.StringTable.CachedString856()] = TranDateBox().IsoDate;
        }

        /// <summary>
        /// Maps six tab-page flags to TryClick on the edit, delete, new, save, previous and next
        /// buttons; any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(App.Controls.CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
            case App.Controls.CustomTabPage.TabPageFlag.Slot7:
                EditButton().TryClick();
                break;
            case App.Controls.CustomTabPage.TabPageFlag.Slot8:
                DeleteButton().TryClick();
                break;
            case App.Controls.CustomTabPage.TabPageFlag.Slot9:
                NewButton().TryClick();
                break;
            case App.Controls.CustomTabPage.TabPageFlag.Slot10:
                SaveButton().TryClick();
                break;
            case App.Controls.CustomTabPage.TabPageFlag.Slot16:
                PreviousButton().TryClick();
                break;
            case App.Controls.CustomTabPage.TabPageFlag.Slot17:
                NextButton().TryClick();
                break;
            }
        }

        /// <summary>
        /// Switches on exactly the six flags that OnSettingsApplied dispatches; this method never
        /// turns any of them off.
        /// </summary>
        private void EnableActionButtons()
        {

            commandStates.SetFlag(global::App.Controls.CustomTabPage.TabPageFlag.Slot16, true);
            commandStates.SetFlag(global::App.Controls.CustomTabPage.TabPageFlag.Slot17, true);
            commandStates.SetFlag(global::App.Controls.CustomTabPage.TabPageFlag.Slot7, true);
            commandStates.SetFlag(global::App.Controls.CustomTabPage.TabPageFlag.Slot8, true);
            commandStates.SetFlag(global::App.Controls.CustomTabPage.TabPageFlag.Slot9, true);
            commandStates.SetFlag(global::App.Controls.CustomTabPage.TabPageFlag.Slot10, true);

        }

        /// <summary>
        /// Stores the exchange rate box value in acctDetailTable's Lz only when it differs from the
        /// stored decimal, then runs UpdateFieldStates. SaveRecord uses Lz as the multiplier for
        /// each line's val2.
        /// </summary>
        private void ValidateQuantityField(Object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (GetExchRateBox().GetValue() == Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(acctDetailTable.Rows[0][Localization.StringTable.Lz()]))
            {
                return;
            }

            acctDetailTable.Rows[0][Localization.StringTable.Lz()] = GetExchRateBox().GetValue();
            UpdateFieldStates();

        }
        /// <summary>
        /// Read-only access to commandStates, the object whose flags EnableActionButtons sets.
        /// </summary>
        public App.Controls.CustomTabPage CommandStates
        {
            get
            {
                return commandStates;
            }
        }

        /// <summary>
        /// Returns the form to an empty, mostly read-only state with code as the voucher type.
        /// runningTotal goes back to 0, so SaveRecord's negative-total check starts fresh. Only the
        /// voucher type stays editable in all cases.
        /// </summary>
        private void ResetForm(string code = "")
        {
          
            runningTotal = 0m;
            VoucherTypeTextBox().Text = code;
            VoucherNoTextBox().Text = Localization.StringTable.GetText4();

            TranDateBox().CompactDate = Localization.StringTable.GetText4();
            CustCodeTextBox().Text = Localization.StringTable.GetText4();
            CustNameTextBox().Text = Localization.StringTable.GetText4();

            InvoiceNoTextBox().Text = Localization.StringTable.GetText4();
            DueDateBox().CompactDate = Localization.StringTable.GetText4();
            GetCurrencyBox().Items.Clear();
            GetExchRateBox().SetValue(0m);

            GetInChargeBox().Text = Localization.StringTable.GetText4();
            GetInChargeNameBox().Text = Localization.StringTable.GetText4();

            AcctCodeTextBox().Text = Localization.StringTable.GetText4();
            AcctNameTextBox().Text = Localization.StringTable.GetText4();

            CostCenterTextBox().Text = Localization.StringTable.GetText4();
            CostDescriptionTextBox().Text = Localization.StringTable.GetText4();

            ParticularTextBox().Text = Localization.StringTable.GetText4();
            TotalAmountNumericBox().SetValue(0m);

            LastUserTextBox().Text = Localization.StringTable.GetText4();
            LastUpdateTextBox().Text = Localization.StringTable.GetText4();
            ConfirmByTextBox().Text = Localization.StringTable.GetText4();
            ConfirmAtTextBox().Text = Localization.StringTable.GetText4();
            VoucherTypeTextBox().SetEditable(true);


            // Trim makes a code of only spaces count as blank, which leaves the voucher number box
            // and its search button disabled.
            if ((VoucherTypeTextBox().Text.Trim().Length == 0))
            {

                VoucherNoTextBox().SetEditable(false);
                SearchVoucherNoButton().Armed = false;

            } else {
                VoucherNoTextBox().SetEditable(true);
                SearchVoucherNoButton().Armed = true;
            }

            // All other inputs and search buttons are locked, and the grid becomes read-only with
            // full-row selection.
            TranDateBox().ControlEnabled = false;
            CustCodeTextBox().SetEditable(false);
            SearchCustCodeButton().Armed = false;

            InvoiceNoTextBox().SetEditable(false);
            DueDateBox().ControlEnabled = false;
            GetCurrencyBox().SetEnabled(false);
            GetExchRateBox().SetActive(false);

            GetInChargeBox().SetEditable(false);
            GetSearchStaffButton().Armed = false;

            ((App.Controls.ExtendedDataGrid)InvDetailGrid()).SetStylingEnabled(false);
            InvDetailGrid().ReadOnly = true;
            InvDetailGrid().SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            SearchAcctCodeButton().Armed = false;
            SearchCostCenterButton().Armed = false;
            SearchParticularButton().Armed = false;

            // isDirty reads true while the six tables and the grid rows are cleared, and false
            // once clearing is done.
            isDirty = true;

            // DataTable.Clear removes rows but keeps columns, so SaveRecord's Rows[0] reads need
            // new rows added before the next save.
            headerTable.Clear();
            acctDetailTable.Clear();
            lineTable.Clear();
            custTable.Clear();
            summaryTable.Clear();
            historyTable.Clear();

            GetCurrencyBox().Items.Clear();
            InvDetailGrid().Rows.Clear();


            isDirty = false;
        }
    }
}
