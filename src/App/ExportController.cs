/*
 * Checks related tables against one another and writes any differences to a spreadsheet, which is
 * then opened or printed. LoadSheets builds seven query descriptions and runs them in one
 * QueryTables call. It wraps each result table in an indexed RowCursor and stores the cursors in
 * the seven fields. ExportToExcel calls LoadSheets first, so the cursors are always filled before
 * they are read. It then walks the header rows one key at a time, looks up matching rows in the
 * other cursors, compares totals and marks each row it visits. Differences and unvisited rows are
 * written to a worksheet, which is saved and then opened or printed. ShowExportDialog picks the
 * mode and runs the export either through a ProgressDialog or directly on the calling thread.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Branches;
using Localization;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using Reports2;
using ProgressDialog = Reports2.ProgressDialog;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;

namespace App
{
    /// <summary>
    /// The seven cursor fields are the only state shared between calls. Each call to LoadSheets
    /// replaces all of them, so one instance should not run two exports at the same time.
    /// </summary>
    public class ExportController
    {
        /// <summary>
        /// Carries the dialog's choices into ExportToExcel. It travels as a plain object through
        /// ProgressDialog and LoadSheets and is cast back to ExportOptions at each use.
        /// </summary>
        public class ExportOptions
        {
            /// <summary>
            /// Starts as CachedString320 and is replaced by the dialog's SelectedLanguage.
            /// ExportToExcel passes it through AppHelpers.GetFirstNonEmptyValueOf and writes the
            /// result into cell CachedString877.
            /// </summary>
            private string outputPath;

            /// <summary>
            /// Decides what happens after the file is saved. None opens it with Process.Start, Idle
            /// prints it through Excel and then deletes it, and any other value leaves the saved
            /// file untouched.
            /// </summary>
            private ProgressDialog.TaskKind exportAction;


            public string OutputPath
            {
                get
                {
                    string result = outputPath;
                    return result;
                }
                set
                {
                    outputPath = value;
                }
            }

            public ProgressDialog.TaskKind ExportAction
            {
                get
                {
                    ProgressDialog.TaskKind result = exportAction;
                    return result;
                }
                set
                {
                    exportAction = value;
                }
            }

            /// <summary>
            /// Only outputPath gets a value here; exportAction keeps the enum's default until
            /// ShowExportDialog sets it.
            /// </summary>
            public ExportOptions()
            {
                outputPath = StringTable.CachedString320();
            }
        }

        /// <summary>
        /// Covers the first query result and is indexed on column CachedString993. It drives the
        /// main loop in ExportToExcel, which expects rows that share a key to sit next to each
        /// other in index order.
        /// </summary>
        private RowCursor headerCursor;

        /// <summary>
        /// Holds the detail rows for each header key. It is searched by that key and then grouped a
        /// second time by column CachedString1002, and each row it visits has its marker column
        /// CachedString855 set to 1.
        /// </summary>
        private RowCursor basicInfoCursor;

        /// <summary>
        /// Indexed on CachedString1008 and searched with a three-part key: header key, sub-key and
        /// a constant. A found row is marked, and rows left unmarked are listed in the last sweep.
        /// </summary>
        private RowCursor creditsCursor;

        /// <summary>
        /// Searched with a single value rather than an array, on column CachedString849. It is only
        /// checked for presence and is never marked.
        /// </summary>
        private RowCursor cashAdvanceCursor;

        /// <summary>
        /// Searched with two-part keys, either header key plus sub-key or header key plus a
        /// constant. Every found row is marked, and unmarked rows are listed in the second sweep.
        /// </summary>
        private RowCursor depositsCursor;

        /// <summary>
        /// Used in the same way as cashAdvanceCursor: a single-value lookup on column
        /// CachedString849 that only reports a missing row.
        /// </summary>
        private RowCursor stampingFeesCursor;

        /// <summary>
        /// Indexed on column CachedString848. Rows are marked only when their CachedString847
        /// column also equals CachedString1007.
        /// </summary>
        private RowCursor miscellaneousCursor;

        /// <summary>
        /// Cancelling the options dialog ends the method before any query runs. Otherwise the
        /// choice decides ExportAction and whether a progress dialog is shown.
        /// </summary>
        public void ShowExportDialog()
        {
            ExportOptions options = new ExportOptions();
            PrintOptionsDialog dialog = new PrintOptionsDialog(true, false);
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                return;
            }

            // The dialog's SelectedLanguage becomes the value that ExportToExcel later writes into
            // the sheet.
            options.OutputPath = dialog.SelectedLanguage;
            // printMode only reaches the ProgressDialog constructor. The Test choice never creates
            // that dialog, so its printMode stays at the default.
            ProgressDialog.TaskKind printMode = default(ProgressDialog.TaskKind);
            // Preview maps to None, so the file is opened after saving, and Print maps to Idle, so
            // it is sent to the printer. Test also maps to None but runs without a progress
            // dialog. A result not listed here leaves ExportAction at its default, so the file is
            // only saved.
            switch (dialog.Result)
            {
                case PrintOptionsDialog.PrintChoice.Preview:
                    options.ExportAction = ProgressDialog.TaskKind.None;
                    printMode = ProgressDialog.TaskKind.None;
                    break;
                case PrintOptionsDialog.PrintChoice.Print:
                    options.ExportAction = ProgressDialog.TaskKind.Idle;
                    printMode = ProgressDialog.TaskKind.Idle;
                    break;
                case PrintOptionsDialog.PrintChoice.Test:
                    options.ExportAction = ProgressDialog.TaskKind.None;
                    break;
            }

            // The dialog is closed before the export starts, and its Result is still read
            // afterwards to choose how the export runs.
            dialog.Close();
            if (dialog.Result != PrintOptionsDialog.PrintChoice.Test)
            {
                // ExportToExcel is registered as the dialog's worker method, so its signature must
                // stay compatible with ProgressDialog.WorkerPredicate. The dialog then decides
                // when to call it and with which worker.
                ProgressDialog progress = new ProgressDialog(StringTable.CachedString844(), printMode, options);
                progress.SetPredicate(new ProgressDialog.WorkerPredicate(ExportToExcel));
                progress.ShowDialog();
            }
            else
            {
                // Runs with no ProgressDialog and no BackgroundWorker, so every cancellation check
                // and progress report is skipped. The return value is ignored here.
                ExportToExcel(options);
            }
        }

        /// <summary>
        /// Builds the seven SchemaNode descriptions plus one ColumnDef, runs them in a single query
        /// and sets up a cursor with an index for each result. It returns false only when the
        /// worker asks to cancel after the query has finished. In that case the cursors are already
        /// assigned.
        /// </summary>
        public bool LoadSheets(object _objAcctParams, ProgressDialog _pbrpParBarReport, BackgroundWorker _wkrBackgroundWorker)
        {
            ExportOptions options = (ExportOptions)_objAcctParams;
            // These two values are the bounds in every range filter below (header, detail,
            // credits, deposits and miscellaneous). Each one passes through EscapeValue before it
            // is joined into a filter.
            string startParam = StringTable.CachedString858();
            string endParam = StringTable.CachedString860();
            // Statement is attached to BasicInformation as column 0. Its Format links column
            // CachedString993 of table CachedString999 to the same column of table
            // CachedString846, using the text CachedString1000 between them.
            ColumnDef Statement = new ColumnDef();
            SchemaNode Header = new SchemaNode();
            SchemaNode BasicInformation = new SchemaNode();
            SchemaNode CreditsAndLoanReceivables = new SchemaNode();
            SchemaNode CashAdvance = new SchemaNode();
            SchemaNode Deposits = new SchemaNode();
            SchemaNode StampingFees = new SchemaNode();
            SchemaNode Miscellaneous = new SchemaNode();
            // The position in this array is the position of the matching table in QueryTables'
            // result. The reads from array2 below depend on this exact order.
            SchemaNode[] array = new SchemaNode[7];
            // Every node follows the same pattern. After Reset it gets Title = DataSource,
            // Description = SessionToken, its own Note, Label = CachedString846, a column list in
            // Name, a filter in Alias, plus Mapping and Destination.
            Header.Reset();
            Header.Title = StartupChecks.DataSource;
            Header.Description = StartupChecks.SessionToken;
            Header.Note = StringTable.CachedString992();
            Header.Label = StringTable.CachedString846();
            // Column lists are built by joining names from TableColumn with GetText37 between them. The
            // order here is the order the columns are requested in.
            string tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString993()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString994()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString995()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            // Header selects four columns and has no marker column, so header rows are never
            // marked and are never listed in the unmatched sweeps.
            Header.Name = tExt;
            // The filter compares one column against both startParam and endParam, and both values
            // are passed through EscapeValue.
            tExt = StartupChecks.ActiveStore.NullSafeColumn(StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString996())) + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString997()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(startParam) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString997()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(endParam) + StringTable.CachedString216();
            Header.Alias = tExt;
            // Header's Mapping is the key column CachedString993, the same column its cursor is
            // indexed on below.
            Header.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString993());
            Header.Destination = StringTable.CachedString998();
            Statement.Reset();
            Statement.Name = StartupChecks.DataSource;
            Statement.Type = StartupChecks.SessionToken;
            Statement.Length = StringTable.CachedString992();
            Statement.Decimals = StringTable.CachedString999();
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString993()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString993());
            Statement.Format = tExt;
            BasicInformation.Reset();
            BasicInformation.Title = StartupChecks.DataSource;
            BasicInformation.Description = StartupChecks.SessionToken;
            BasicInformation.Note = StringTable.CachedString1001();
            BasicInformation.Label = StringTable.CachedString846();
            // The last item, AliasExpression(CachedString272, CachedString855), adds the marker
            // column CachedString855. This is the column that ExportToExcel reads with GetInt32
            // and sets to 1. Detail, credits, deposits and miscellaneous include it; header, cash
            // advance and stamping fees do not.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString993()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1002()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1003()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1004()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1005()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305()) + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.CachedString855());
            BasicInformation.Name = tExt;
            BasicInformation.SetColumnAt(0, Statement);
            // The detail range filter tests column CachedString997 of table CachedString999, which
            // is the table Statement links in, rather than table CachedString846.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString997()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(startParam) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString997()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(endParam) + StringTable.CachedString216();
            BasicInformation.Alias = tExt;
            // The detail Mapping holds two columns, the key and CachedString1002. These are the
            // same two columns ExportToExcel groups detail rows by.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString993()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1002());
            BasicInformation.Mapping = tExt;
            BasicInformation.Destination = StringTable.CachedString1006();
            CreditsAndLoanReceivables.Reset();
            CreditsAndLoanReceivables.Title = StartupChecks.DataSource;
            CreditsAndLoanReceivables.Description = StartupChecks.SessionToken;
            CreditsAndLoanReceivables.Note = StringTable.CachedString845();
            CreditsAndLoanReceivables.Label = StringTable.CachedString846();
            // Credits asks for nine columns plus the marker. ExportToExcel later reads
            // CachedString847, CachedString848, CachedString849, CachedString854 and
            // CachedString305 from them.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString850())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString853())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305())+ StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.CachedString855());
            CreditsAndLoanReceivables.Name = tExt;
            
            // Credits, deposits and miscellaneous share this filter. It first tests column
            // CachedString847 with the operator text CachedString215 against the escaped constant
            // CachedString1007. It then applies the range on column CachedString856, unlike header
            // and detail, which use CachedString997.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847())+ StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString1007())+ StringTable.CachedString216()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.AndKeyword()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856())+ StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(startParam)+ StringTable.CachedString216()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.AndKeyword()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856())+ StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(endParam) + StringTable.CachedString216();
            CreditsAndLoanReceivables.Alias = tExt;
            CreditsAndLoanReceivables.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            CreditsAndLoanReceivables.Destination = StringTable.CachedString861();
            CashAdvance.Reset();
            CashAdvance.Title = StartupChecks.DataSource;
            CashAdvance.Description = StartupChecks.SessionToken;
            CashAdvance.Note = StringTable.CachedString862();
            CashAdvance.Label = StringTable.CachedString846();
            // Cash advance needs only column CachedString849, which is also the column its index
            // is built on.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            CashAdvance.Name = tExt;
            // Cash advance and stamping fees use TrueValue() with no argument as their alias, unlike the
            // other descriptions.
            CashAdvance.Alias = StartupChecks.ActiveStore.TrueValue();
            CashAdvance.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            CashAdvance.Destination = StringTable.CachedString863();
            Deposits.Reset();
            Deposits.Title = StartupChecks.DataSource;
            Deposits.Description = StartupChecks.SessionToken;
            Deposits.Note = StringTable.CachedString864();
            Deposits.Label = StringTable.CachedString846();
            // Deposits requests six columns plus the marker. The sweep in ExportToExcel prints
            // CachedString847, CachedString848 and CachedString305 from each unmarked row.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString850())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305())+ StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.CachedString855());
            Deposits.Name = tExt;
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847())+ StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString1007())+ StringTable.CachedString216()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.AndKeyword()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856())+ StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(startParam)+ StringTable.CachedString216()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.AndKeyword()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856())+ StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(endParam) + StringTable.CachedString216();
            Deposits.Alias = tExt;
            Deposits.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            Deposits.Destination = StringTable.CachedString865();
            StampingFees.Reset();
            StampingFees.Title = StartupChecks.DataSource;
            StampingFees.Description = StartupChecks.SessionToken;
            StampingFees.Note = StringTable.CachedString866();
            StampingFees.Label = StringTable.CachedString846();
            // Stamping fees selects CachedString849, which is its index column, plus
            // CachedString867. It shares the no-argument TrueValue alias with cash advance.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString867());
            StampingFees.Name = tExt;
            StampingFees.Alias = StartupChecks.ActiveStore.TrueValue();
            StampingFees.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            StampingFees.Destination = StringTable.CachedString868();
            Miscellaneous.Reset();
            Miscellaneous.Title = StartupChecks.DataSource;
            Miscellaneous.Description = StartupChecks.SessionToken;
            Miscellaneous.Note = StringTable.CachedString869();
            Miscellaneous.Label = StringTable.CachedString846();
            // Miscellaneous needs only the two columns the main loop compares, CachedString847 and
            // CachedString848, plus the marker.
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847())+ StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848())+ StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.CachedString855());
            Miscellaneous.Name = tExt;
            tExt = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847())+ StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString1007())+ StringTable.CachedString216()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.AndKeyword()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856())+ StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(startParam)+ StringTable.CachedString216()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.AndKeyword()+ StringTable.CachedString217()+ StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856())+ StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(endParam) + StringTable.CachedString216();
            Miscellaneous.Alias = tExt;
            Miscellaneous.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            Miscellaneous.Destination = StringTable.CachedString870();
            array[0] = Header;
            array[1] = BasicInformation;
            array[2] = CreditsAndLoanReceivables;
            array[3] = CashAdvance;
            array[4] = Deposits;
            array[5] = StampingFees;
            array[6] = Miscellaneous;
            // Only the first seven tables are read, by position. QueryTables must return them in
            // the same order as the array it was given.
            DataTable[] array2 = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, array);
            DataTable table = array2[0];
            DataTable table2 = array2[1];
            DataTable table3 = array2[2];
            DataTable table4 = array2[3];
            DataTable table5 = array2[4];
            DataTable table6 = array2[5];
            DataTable table7 = array2[6];
            headerCursor = new RowCursor(table);
            basicInfoCursor = new RowCursor(table2);
            creditsCursor = new RowCursor(table3);
            cashAdvanceCursor = new RowCursor(table4);
            depositsCursor = new RowCursor(table5);
            stampingFeesCursor = new RowCursor(table6);
            miscellaneousCursor = new RowCursor(table7);
            // Each cursor gets one index under the shared name CachedString873, and the UseIndex
            // calls below then select it. The later Seek calls depend on these indexes: one key
            // for header, detail and miscellaneous, three for credits, two for deposits, and a
            // single value for cash advance and stamping fees.
            headerCursor.AddIndex(StringTable.CachedString993(), StringTable.CachedString873());
            basicInfoCursor.AddIndex(StringTable.CachedString993(), StringTable.CachedString873());
            creditsCursor.AddIndex(StringTable.CachedString1008(), StringTable.CachedString873());
            cashAdvanceCursor.AddIndex(StringTable.CachedString849(), StringTable.CachedString873());
            depositsCursor.AddIndex(StringTable.CachedString1009(), StringTable.CachedString873());
            stampingFeesCursor.AddIndex(StringTable.CachedString849(), StringTable.CachedString873());
            miscellaneousCursor.AddIndex(StringTable.CachedString848(), StringTable.CachedString873());
            headerCursor.UseIndex(StringTable.CachedString873());
            basicInfoCursor.UseIndex(StringTable.CachedString873());
            creditsCursor.UseIndex(StringTable.CachedString873());
            cashAdvanceCursor.UseIndex(StringTable.CachedString873());
            depositsCursor.UseIndex(StringTable.CachedString873());
            stampingFeesCursor.UseIndex(StringTable.CachedString873());
            miscellaneousCursor.UseIndex(StringTable.CachedString873());
            // Cancellation is checked only once, after all queries and indexes are done, and 30 is
            // reported as the first progress step.
            if (_wkrBackgroundWorker != null)
            {
                if (_wkrBackgroundWorker.CancellationPending)
                {
                    return false;
                }

                _wkrBackgroundWorker.ReportProgress(30);
            }

            return true;
        }

        /// <summary>
        /// Returns false if LoadSheets was cancelled, if all four main cursors are empty, or if
        /// cancellation is requested in any loop. Otherwise it saves the file, opens or prints it,
        /// and returns true. The optional parameters let ShowExportDialog call it directly in Test
        /// mode.
        /// </summary>
        public bool ExportToExcel(object _objAcctParams, ProgressDialog _pbrpParBarReport =  null, BackgroundWorker _wkrBackgroundWorker =  null)
        {
            ExportOptions options = (ExportOptions)_objAcctParams;
            string path = null;
            // Messages are collected here in the order problems are found. They are written to the
            // sheet only after the whole header loop finishes.
            List<string> list = new List<string>();
            // GetObjectValue hands back the same ExportOptions reference, because it is a class,
            // so LoadSheets sees the same options object.
            if (!LoadSheets(RuntimeHelpers.GetObjectValue(_objAcctParams), _pbrpParBarReport, _wkrBackgroundWorker))
            {
                return false;
            }
            // The export stops with false only when all four of these cursors report 0 from Count().
            // Detail, cash advance and stamping fee counts are not part of this test.
            if (headerCursor.Count() == 0 && creditsCursor.Count() == 0 && depositsCursor.Count() == 0 && miscellaneousCursor.Count() == 0)
            {
                return false;
            }

            // Writes the embedded workbook bytes from GetBytes33 to a file named from
            // LoadString609. That path is filled, saved, and then opened or printed and deleted.
            path = Utilities.SaveBytesToFile(AppResources.GetBytes33(), StringTable.LoadString609(), null);
            ExcelPackage excelPackage = new ExcelPackage(new FileInfo(path));
            ExcelWorkbook workbook = excelPackage.Workbook;
            // The worksheet is looked up by the name from GetText107. The Excel print step later
            // selects the sheet by the same name.
            ExcelWorksheet excelWorksheet = workbook.Worksheets[StringTable.GetText107()];
            excelWorksheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(options.OutputPath);
            // num2 is reused: first as the per-key count of miscellaneous rows, then from 4 upward
            // as the next sheet row to write.
            int num2;
            // Each pass of this loop handles one whole group of header rows with the same key. The
            // inner counting loop leaves the cursor on the next group's first row, so the outer
            // loop never calls MoveNext itself.
            headerCursor.MoveFirst();
            while (!headerCursor.IsEof())
            {
                // The key, the second value and the starting total are taken from the group's
                // first row. num7 then collects the detail amounts for this key, so it is the
                // header amount plus the detail sum.
                string text = headerCursor.GetString(StringTable.CachedString993());
                string value = headerCursor.GetString(StringTable.CachedString994());
                decimal num7 = headerCursor.GetDecimal(StringTable.CachedString995());
                // Counts rows with the same key, using case-sensitive comparison. For keys A, A, B
                // the count for A is 2, a CachedString1010 message is added, and the cursor stops
                // on B.
                int num8 = 0;
                while (!headerCursor.IsEof() && Operators.CompareString(headerCursor.GetString(StringTable.CachedString993()), text, TextCompare: false) == 0)
                {
                    num8 = checked(num8 + 1);
                    headerCursor.MoveNext();
                }
                if (num8 > 1)
                {
                    list.Add(StringTable.CachedString1010() + text + StringTable.LoadString444());
                }
                num2 = 0;
                // Miscellaneous rows are searched by the header key. A key with none gets a
                // CachedString1011 message. The loop marks and counts only rows whose
                // CachedString847 equals CachedString1007 and whose CachedString848 equals the
                // key, and stops at the first row that fails either test. A count above 1 adds a
                // CachedString1012 message.
                miscellaneousCursor.Seek(new object[] { text });
                if (miscellaneousCursor.IsEof())
                {
                    list.Add(StringTable.CachedString1011() + text + StringTable.LoadString444());
                }
                while (!miscellaneousCursor.IsEof() && Operators.CompareString(miscellaneousCursor.GetString(StringTable.CachedString847()), StringTable.CachedString1007(), TextCompare: false) == 0 && Operators.CompareString(miscellaneousCursor.GetString(StringTable.CachedString848()), text, TextCompare: false) == 0)
                {
                    miscellaneousCursor.SetInt32(StringTable.CachedString855(), 1);
                    num2 = checked(num2 + 1);
                    miscellaneousCursor.MoveNext();
                }
                if (num2 > 1)
                {
                    list.Add(StringTable.CachedString1012() + text + StringTable.LoadString444());
                }
                // Detail rows for the key are grouped again by sub-key text2 (column
                // CachedString1002). Each sub-group gets its own num3, and all of them add to the
                // shared num7.
                basicInfoCursor.Seek(new object[] { text });
                if (basicInfoCursor.IsEof())
                {
                    list.Add(StringTable.CachedString1013() + text + StringTable.LoadString444());
                }
                while (!basicInfoCursor.IsEof() && Operators.CompareString(basicInfoCursor.GetString(StringTable.CachedString993()), text, TextCompare: false) == 0)
                {
                    string text2 = basicInfoCursor.GetString(StringTable.CachedString1002());
                    decimal num3 = default(decimal);
                    while (!basicInfoCursor.IsEof() && Operators.CompareString(basicInfoCursor.GetString(StringTable.CachedString993()), text, TextCompare: false) == 0 && Operators.CompareString(basicInfoCursor.GetString(StringTable.CachedString1002()), text2, TextCompare: false) == 0)
                    {
                        // Each detail row adds its CachedString1005 amount to num7 and subtracts
                        // both its CachedString1004 and CachedString1003 amounts from num3. For
                        // example, header 100 with rows (5, 10, 2) and (7, 4, 1) gives num7 = 112
                        // and num3 = -17. Every row is marked as matched.
                        num7 = decimal.Add(num7, basicInfoCursor.GetDecimal(StringTable.CachedString1005()));
                        num3 = decimal.Subtract(decimal.Subtract(num3, basicInfoCursor.GetDecimal(StringTable.CachedString1004())), basicInfoCursor.GetDecimal(StringTable.CachedString1003()));
                        basicInfoCursor.SetInt32(StringTable.CachedString855(), 1);
                        basicInfoCursor.MoveNext();
                    }

                    // A sub-key equal to GetText4 skips all lookups for that sub-group. Its rows
                    // are already marked, and the loop moves on to the next sub-group.
                    if (Operators.CompareString(text2, StringTable.GetText4(), TextCompare: false) == 0)
                    {
                        continue;
                    }

                    // A lookup that leaves IsEof() true is reported as missing. Processing continues
                    // either way, so one key can add several messages.
                    cashAdvanceCursor.Seek(text2);
                    if (cashAdvanceCursor.IsEof())
                    {
                        list.Add(StringTable.CachedString882() + text2 + StringTable.LoadString444());
                    }

                    // Credits is searched with key, sub-key and CachedString1014. If the row is
                    // found, its CachedString854 amount must equal num3. The message shows both
                    // values negated: num3 = -17 against -15 prints 17 and 15. The row is marked
                    // whether or not the amounts match.
                    creditsCursor.Seek(new object[] { text, text2, StringTable.CachedString1014() });
                    if (creditsCursor.IsEof())
                    {
                        list.Add(StringTable.CachedString1015() + text + StringTable.GetText37() + text2 + StringTable.CachedString1016());
                    }
                    else
                    {
                        if (decimal.Compare(creditsCursor.GetDecimal(StringTable.CachedString854()), num3) != 0)
                        {
                            List<string> list2 = list;
                            string[] array = new string[9];
                            array[0] = StringTable.CachedString1017();
                            array[1] = text;
                            array[2] = StringTable.GetText37();
                            array[3] = text2;
                            array[4] = StringTable.CachedString1018();
                            array[5] = decimal.Multiply(decimal.MinusOne, num3).ToString();
                            array[6] = StringTable.GetText37();
                            decimal num11 = decimal.Multiply(decimal.MinusOne, creditsCursor.GetDecimal(StringTable.CachedString854()));
                            array[7] = num11.ToString();
                            array[8] = StringTable.LoadString444();
                            list2.Add(string.Concat(array));
                        }

                        creditsCursor.SetInt32(StringTable.CachedString855(), 1);
                    }

                    // A missing stamping fee row for the sub-key only adds a message; nothing else
                    // depends on it.
                    stampingFeesCursor.Seek(text2);
                    if (stampingFeesCursor.IsEof())
                    {
                        list.Add(StringTable.CachedString880() + text2 + StringTable.LoadString444());
                    }

                    // This deposits check uses the same rule as credits: CachedString854 must
                    // equal num3, both values are shown negated, and the found row is marked.
                    depositsCursor.Seek(new object[] { text, text2 });
                    if (depositsCursor.IsEof())
                    {
                        list.Add(StringTable.CachedString1019() + text + StringTable.GetText37() + text2 + StringTable.LoadString444());
                    }
                    else
                    {
                        if (decimal.Compare(depositsCursor.GetDecimal(StringTable.CachedString854()), num3) != 0)
                        {
                            List<string> list3 = list;
                            string[] array2 = new string[9];
                            array2[0] = StringTable.CachedString1020();
                            array2[1] = text;
                            array2[2] = StringTable.GetText37();
                            array2[3] = text2;
                            array2[4] = StringTable.GetText37();
                            array2[5] = decimal.Multiply(decimal.MinusOne, num3).ToString();
                            array2[6] = StringTable.GetText37();
                            decimal num11 = decimal.Multiply(decimal.MinusOne, depositsCursor.GetDecimal(StringTable.CachedString854()));
                            array2[7] = num11.ToString();
                            array2[8] = StringTable.LoadString444();
                            list3.Add(string.Concat(array2));
                        }

                        depositsCursor.SetInt32(StringTable.CachedString855(), 1);
                    }

                    // This second deposits row, found with the key and CachedString1021, must hold
                    // the opposite sign. With num3 = -17 it must contain 17, and the message shows
                    // num3 as it is and the stored amount negated.
                    depositsCursor.Seek(new object[] { text, StringTable.CachedString1021() });
                    if (depositsCursor.IsEof())
                    {
                        list.Add(StringTable.CachedString1019() + text + StringTable.CachedString1022());
                    }
                    else
                    {
                        if (decimal.Compare(depositsCursor.GetDecimal(StringTable.CachedString854()), decimal.Multiply(decimal.MinusOne, num3)) != 0)
                        {
                            List<string> list4 = list;
                            string[] array3 = new string[7];
                            array3[0] = StringTable.CachedString1020();
                            array3[1] = text;
                            array3[2] = StringTable.CachedString1023();
                            array3[3] = num3.ToString();
                            array3[4] = StringTable.GetText37();
                            array3[5] = decimal.Multiply(decimal.MinusOne, depositsCursor.GetDecimal(StringTable.CachedString854())).ToString();
                            array3[6] = StringTable.LoadString444();
                            list4.Add(string.Concat(array3));
                        }

                        depositsCursor.SetInt32(StringTable.CachedString855(), 1);
                    }
                }

                // After all sub-groups, the header's own second value gets the same lookups, using
                // the running total num7. If the key has no detail rows, num7 is just the header's
                // CachedString995 amount.
                cashAdvanceCursor.Seek(value);
                if (cashAdvanceCursor.IsEof())
                {
                    list.Add(StringTable.CachedString882() + value + StringTable.LoadString444());
                }

                // Credits is searched with CachedString1024 as the third key part. Here the
                // amounts are compared and shown without negation, unlike the sub-key check above.
                creditsCursor.Seek(new object[] { text, value, StringTable.CachedString1024() });
                if (creditsCursor.IsEof())
                {
                    list.Add(StringTable.CachedString1015() + text + StringTable.GetText37() + value + StringTable.CachedString1025());
                }
                else
                {
                    if (decimal.Compare(creditsCursor.GetDecimal(StringTable.CachedString854()), num7) != 0)
                    {
                        List<string> list5 = list;
                        string[] array4 = new string[9];
                        array4[0] = StringTable.CachedString1017();
                        array4[1] = text;
                        array4[2] = StringTable.GetText37();
                        array4[3] = value;
                        array4[4] = StringTable.CachedString1026();
                        array4[5] = num7.ToString();
                        array4[6] = StringTable.GetText37();
                        decimal num10 = creditsCursor.GetDecimal(StringTable.CachedString854());
                        array4[7] = num10.ToString();
                        array4[8] = StringTable.LoadString444();
                        list5.Add(string.Concat(array4));
                    }

                    creditsCursor.SetInt32(StringTable.CachedString855(), 1);
                }

                // As with the sub-keys, a missing stamping fee row for the header value only adds
                // a message.
                stampingFeesCursor.Seek(value);
                if (stampingFeesCursor.IsEof())
                {
                    list.Add(StringTable.CachedString880() + value + StringTable.LoadString444());
                }

                // Deposits for key plus header value must match num7 directly.
                depositsCursor.Seek(new object[] { text, value });
                if (depositsCursor.IsEof())
                {
                    list.Add(StringTable.CachedString1019() + text + StringTable.GetText37() + value + StringTable.LoadString444());
                }
                else
                {
                    if (decimal.Compare(depositsCursor.GetDecimal(StringTable.CachedString854()), num7) != 0)
                    {
                        List<string> list6 = list;
                        string[] array5 = new string[9];
                        array5[0] = StringTable.CachedString1020();
                        array5[1] = text;
                        array5[2] = StringTable.GetText37();
                        array5[3] = value;
                        array5[4] = StringTable.GetText37();
                        array5[5] = num7.ToString();
                        array5[6] = StringTable.GetText37();
                        decimal num11 = depositsCursor.GetDecimal(StringTable.CachedString854());
                        array5[7] = num11.ToString();
                        array5[8] = StringTable.LoadString444();
                        list6.Add(string.Concat(array5));
                    }

                    depositsCursor.SetInt32(StringTable.CachedString855(), 1);
                }

                // Deposits for the key plus CachedString1027 must hold -num7. For example, num7 =
                // 112 expects -112, and the message shows 112 and the stored amount negated.
                depositsCursor.Seek(new object[] { text, StringTable.CachedString1027() });
                if (depositsCursor.IsEof())
                {
                    list.Add(StringTable.CachedString1019() + text + StringTable.CachedString1028());
                }
                else
                {
                    if (decimal.Compare(depositsCursor.GetDecimal(StringTable.CachedString854()), decimal.Multiply(decimal.MinusOne, num7)) != 0)
                    {
                        List<string> list7 = list;
                        string[] array6 = new string[7];
                        array6[0] = StringTable.CachedString1020();
                        array6[1] = text;
                        array6[2] = StringTable.CachedString1029();
                        array6[3] = num7.ToString();
                        array6[4] = StringTable.GetText37();
                        decimal decimal2 = decimal.Multiply(decimal.MinusOne, depositsCursor.GetDecimal(StringTable.CachedString854()));
                        array6[5] = decimal2.ToString();
                        array6[6] = StringTable.LoadString444();
                        list7.Add(string.Concat(array6));
                    }

                    depositsCursor.SetInt32(StringTable.CachedString855(), 1);
                }

                // Cancellation and progress are checked once per header group, not once per row.
                // The division by Count() only happens inside the loop, so an empty header table
                // never reaches it.
                if (_wkrBackgroundWorker != null)
                {
                    if (_wkrBackgroundWorker.CancellationPending)
                    {
                        return false;
                    }

                    // Progress during the key loop runs from 30 to 60. For example, Position() at 5 with
                    // Count() at 20 gives 30 + 0.25 * 30 = 37.5, and Math.Round uses banker's
                    // rounding, which gives 38.
                    _wkrBackgroundWorker.ReportProgress(Convert.ToInt32(Math.Round(30.0 + (double)headerCursor.Position() / (double)headerCursor.Count() * 30.0)));
                }
            }

            // Messages fill column CachedString238 from row 4 downward. With three messages they
            // take rows 4 to 6, and the sweeps below continue at row 7.
            num2 = 4;
            // An empty message list gives -1 here, so the loop body never runs and the sweeps
            // start at row 4.
            int lastIndex = checked(list.Count - 1);
            for (int index = 0; index <= lastIndex; index = checked(index + 1))
            {
                excelWorksheet.Cells[StringTable.CachedString238() + Conversions.ToString(num2)].Value = list[index];
                num2 = checked(num2 + 1);
            }

            // Each sweep restarts its cursor with MoveFirst() and lists only rows still at 0 on the marker
            // column. They are written after all mismatch messages, in the order detail, deposits,
            // credits.
            basicInfoCursor.MoveFirst();
            // Lists detail rows that were never visited under any header key, showing columns
            // CachedString993 and CachedString305. Progress for this sweep runs from 70 to 80.
            while (!basicInfoCursor.IsEof())
            {
                if (basicInfoCursor.GetInt32(StringTable.CachedString855()) == 0)
                {
                    excelWorksheet.Cells[StringTable.CachedString238() + Conversions.ToString(num2)].Value = StringTable.CachedString1030() + basicInfoCursor.GetString(StringTable.CachedString993()) + StringTable.GetText37() + basicInfoCursor.GetString(StringTable.CachedString305()) + StringTable.LoadString444();
                    num2 = checked(num2 + 1);
                }

                if (_wkrBackgroundWorker != null)
                {
                    if (_wkrBackgroundWorker.CancellationPending)
                    {
                        return false;
                    }

                    _wkrBackgroundWorker.ReportProgress(Convert.ToInt32(Math.Round(70.0 + (double)basicInfoCursor.Position() / (double)basicInfoCursor.Count() * 10.0)));
                }

                basicInfoCursor.MoveNext();
            }

            // Lists deposit rows that no two-part lookup reached. Progress for this sweep uses the
            // same 70 to 80 range as the detail sweep.
            depositsCursor.MoveFirst();
            while (!depositsCursor.IsEof())
            {
                if (depositsCursor.GetInt32(StringTable.CachedString855()) == 0)
                {
                    excelWorksheet.Cells[StringTable.CachedString238() + Conversions.ToString(num2)].Value = StringTable.CachedString887() + depositsCursor.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + depositsCursor.GetString(StringTable.CachedString848()) + StringTable.GetText37() + depositsCursor.GetString(StringTable.CachedString305()) + StringTable.LoadString444();
                    num2 = checked(num2 + 1);
                }

                if (_wkrBackgroundWorker != null)
                {
                    if (_wkrBackgroundWorker.CancellationPending)
                    {
                        return false;
                    }

                    _wkrBackgroundWorker.ReportProgress(Convert.ToInt32(Math.Round(70.0 + (double)depositsCursor.Position() / (double)depositsCursor.Count() * 10.0)));
                }

                depositsCursor.MoveNext();
            }

            // Lists credit rows that no three-part lookup reached, with four columns each.
            // Progress for this sweep runs from 80 to 90.
            creditsCursor.MoveFirst();
            while (!creditsCursor.IsEof())
            {
                if (creditsCursor.GetInt32(StringTable.CachedString855()) == 0)
                {
                    excelWorksheet.Cells[StringTable.CachedString238() + Conversions.ToString(num2)].Value = StringTable.CachedString888() + creditsCursor.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + creditsCursor.GetString(StringTable.CachedString848()) + StringTable.GetText37() + creditsCursor.GetString(StringTable.CachedString849()) + StringTable.GetText37() + creditsCursor.GetString(StringTable.CachedString305()) + StringTable.LoadString444();
                    num2 = checked(num2 + 1);
                }

                if (_wkrBackgroundWorker != null)
                {
                    if (_wkrBackgroundWorker.CancellationPending)
                    {
                        return false;
                    }

                    _wkrBackgroundWorker.ReportProgress(Convert.ToInt32(Math.Round(80.0 + (double)creditsCursor.Position() / (double)creditsCursor.Count() * 10.0)));
                }

                creditsCursor.MoveNext();
            }

            // Save writes back to the same path the package was opened from. The open and print
            // steps below both need this saved file.
            excelPackage.Save();
            // With None, the saved file is opened with the program the shell associates with it,
            // and the path is passed to LogEvent. The file is not deleted.
            if (options.ExportAction == ProgressDialog.TaskKind.None)
            {
                Process.Start(path);
                AppHelpers.LogEvent(path);
            }
            else
            {
                // With Idle, Excel opens the saved file with default arguments, activates the
                // GetText107 sheet and prints it with default settings. The workbook is closed and
                // the file is deleted before the Excel session ends.
                if (options.ExportAction == ProgressDialog.TaskKind.Idle)
                {
                    ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
                    Application application = session.ExcelApp;
                    Workbook workbook2 = application.Workbooks.Open(path, RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing));
                    ((_Workbook)workbook2).Activate();
                    Worksheet worksheet = (Worksheet)workbook2.Sheets[StringTable.GetText107()];
                    ((_Worksheet)worksheet).Activate();
                    worksheet.PrintOut(RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing));
                    workbook2.Close(RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing), RuntimeHelpers.GetObjectValue(Type.Missing));
                    File.Delete(path);
                    session.Close2();
                }
            }
            // 100 is reported only on the success path, and only when a worker is present.
            if (_wkrBackgroundWorker != null)
            {
                _wkrBackgroundWorker.ReportProgress(100);
            }

            return true;
        }
    }
}
