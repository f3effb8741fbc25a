/*
 * Fills an Excel workbook template with a three-sheet report built from the rows in Renderer, then
 * opens, saves or prints it. BuildWorkbook2 runs the report query and writes header cells on all
 * three sheets. It then walks the category table from ResourceLookup.BuildPairTable, sends each
 * category to one sheet, and writes a bold heading, a row for each record with a non-zero amount,
 * and a subtotal row. Subtotal rows are also recorded into SiteArr slots through AppendRowValues,
 * and later categories write those slots back out as combined rows through WriteWorksheetRow when
 * the codes collected in _strPayment allow it. Unused period columns and empty sheets are then
 * removed, and the request's Profile decides the ending.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class DisclosureReportForm : FileDropControl
    {
        /// <summary>
        /// Returns false when RunReport fails, when Renderer has no rows, or when the worker is
        /// cancelled, and calls ReportBuilder.SaveReport before each of those returns. argument
        /// must be a ReportRequest. worker may be null: Excel is then made visible, and no progress
        /// or cancellation check takes place. With a worker, progress goes to 50 after the first
        /// scan, rises toward 90 across the categories and reaches 100 at the end.
        /// </summary>
        public bool BuildWorkbook2(object argument, ProgressDialog dialog, System.ComponentModel.BackgroundWorker worker)
        {
            var que = (ReportRequest)argument;

            // Path of the template copy written to disk. The same path is opened in Excel and
            // later saved and started, or printed and deleted.
            string _str = null;
            string cellText;
            Microsoft.Office.Interop.Excel.Worksheet tws = null;
            // Set when the scan below finds matching codes. It is passed to IsReservedName, and it
            // chooses between slot 7 and slot 8 for some categories and whether the slot 7 row is
            // written.
            bool _blSiteInvoice = false;

            // Collects each distinct Md value found in the StringTable.YC() list, so the length
            // test after the scan can set _blSiteInvoice.
            string _strSite = StringTable.GetText4();
            int StartingPoint;
            int tsht;
            // Next free row on each of the three sheets, indexed by sheet 0 to 2. Every sheet
            // starts at 6, and a sheet still at 6 at the end received nothing and is deleted.
            int[] nextRow = new int[3];
            int _totalColumn;
            // Eleven slots of 122 cells, rows 0 to 10. AppendRowValues fills a slot from a
            // subtotal row, and WriteWorksheetRow writes it back out. A non-zero length in column
            // 0 of a slot is how the code tells that the slot holds something to write.
            string[,] SiteArr = new string[11, 122];
            // Grows with each written category code, wrapped in CachedString280, and with marker
            // codes for combined rows already written. The IndexOf tests after each category use
            // this text to decide which combined rows to add, so they depend on the order of the
            // category table.
            string _strPayment = StringTable.GetText4();
            // First data row of the category block currently open. Zero means no block is open,
            // and it is reset to zero after each subtotal row.
            int defaultColumn = 0;

            // RunReport fills Renderer. Both early exits still call SaveReport.
            if (!RunReport(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(argument), dialog, worker))
            {
                ReportBuilder.SaveReport();
                return false;
            }

            if (Renderer.Count() == 0)
            {
                ReportBuilder.SaveReport();
                return false;
            }

            // The session owns the Excel application instance. Close2 is called on both
            // cancellation paths and in each of the three closing branches below.
            ProgressDialog.ExcelSession obj_bff = new ProgressDialog.ExcelSession();

            Microsoft.Office.Interop.Excel.Application objExcApp = obj_bff.ExcelApp;
            // Without a background worker, Excel is shown so the user can watch the workbook being
            // filled.
            if (worker == null)
            {
                objExcApp.Visible = true;
            }

            // A full pass over Renderer that only builds _strSite. Each Md value that occurs in
            // the YC() list is appended once, because the second IndexOf test skips values already
            // collected.
            Renderer.MoveFirst();
            while (!Renderer.IsEof())
            {
                if (StringTable.YC().IndexOf(Renderer.GetString(StringTable.Md())) >= 0 && _strSite.IndexOf(Renderer.GetString(StringTable.Md())) < 0)
                {
                    _strSite = _strSite + Renderer.GetString(StringTable.Md());
                }

                Renderer.MoveNext();
            }

            // _blSiteInvoice is set only when the collected text is longer than 2 characters.
            if (_strSite.Length > 2)
            {
                _blSiteInvoice = true;
            }

            // First cancellation point. It sits after Excel has started, so it closes the session
            // before returning.
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    obj_bff.Close2();
                    ReportBuilder.SaveReport();
                    return false;
                }

                worker.ReportProgress(50);
            }

            // Clean up the array and make it blank.
            {
                // r runs from 0 to 10 and c from 0 to 121, which covers every cell of the 11 by
                // 122 array.
                int r = 0;
                int c;
                do
                {
                    c = 0;
                    do
                    {
                        SiteArr[r, c] = StringTable.GetText4();
                        c = checked(c + 1);
                    }
                    while (c <= 121);
                    r = checked(r + 1);
                }
                while (r <= 10);
            }

            // The template depends on the mode. When the mode matches neither value, the first
            // template is used.
            if (Operators.CompareString(que.Mode, StringTable.CachedString320(), false) == 0)
            {
                // Writes the embedded template bytes to a file and keeps the returned path.
                // Everything that follows works on that file, not on the resource.
                _str = Utilities.SaveBytesToFile(AppResources.GetBytes51(), StringTable.LoadString607(), null);
            }
            else if (Operators.CompareString(que.Mode, StringTable.CachedString290(), false) == 0)
            {
                _str = Utilities.SaveBytesToFile(AppResources.GetBytes53(), StringTable.LoadString607(), null);
            }
            else
            {
                _str = Utilities.SaveBytesToFile(AppResources.GetBytes51(), StringTable.LoadString607(), null);
            }

            // Every optional parameter is Missing.Value, so Excel uses its default open settings.
            Microsoft.Office.Interop.Excel.Workbook _wb = objExcApp.Workbooks.Open(_str, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            ((Microsoft.Office.Interop.Excel._Workbook)_wb).Activate();

            // Sheet index 0, 1 and 2 maps to the sheet names avy, avZ and avz. Every switch below
            // and the nextRow array use the same mapping.
            for (int _s = 0; _s <= 2; _s++)
            {
                if (_s == 0)
                {
                    tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avy()];
                    ((Microsoft.Office.Interop.Excel._Worksheet)tws).Activate();
                }
                else if (_s == 1)
                {
                    tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avZ()];
                    ((Microsoft.Office.Interop.Excel._Worksheet)tws).Activate();
                }
                else if (_s == 2)
                {
                    tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avz()];
                    ((Microsoft.Office.Interop.Excel._Worksheet)tws).Activate();
                }

                // Only the two known modes write a message into cell CachedString877. For any
                // other mode, the cell keeps the template's content.
                if (Operators.CompareString(que.Mode, StringTable.CachedString320(), false) == 0)
                {
                    tws.Range[StringTable.CachedString877(), Missing.Value].Formula = AppConfig.StatusMessage;
                }
                else if (Operators.CompareString(que.Mode, StringTable.CachedString290(), false) == 0)
                {
                    tws.Range[StringTable.CachedString877(), Missing.Value].Formula = AppConfig.DetailMessage;
                }

                // With IncludeDetails, each sheet title gets the branch panel's selection text
                // between LoadString443 and LoadString444. Each sheet uses its own translation
                // key.
                if (IncludeDetails)
                {
                    switch (_s)
                    {
                        case 0:
                            {
                                tws.Range[StringTable.VK(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWA(), que.Mode)
                                + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                break;
                            }
                        case 1:
                            {
                                tws.Range[StringTable.VK(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWa(), que.Mode)
                                + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                break;
                            }
                        case 2:
                            {
                                tws.Range[StringTable.VK(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWB(), que.Mode)
                                + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                break;
                            }
                    }
                }
                else
                {
                    // Without details, the title is only the translated text, again with a
                    // separate key for each sheet.
                    switch (_s)
                    {
                        case 0:
                            {
                                tws.Range[StringTable.VK(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWb(), que.Mode);
                                break;
                            }
                        case 1:
                            {
                                tws.Range[StringTable.VK(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWC(), que.Mode);
                                break;
                            }
                        case 2:
                            {
                                tws.Range[StringTable.VK(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWc(), que.Mode);
                                break;
                            }
                    }
                }

                // Replaces the VM placeholder in the translated text with today's date and writes
                // the result to cell xO.
                cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), que.Mode);
                cellText = cellText.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                tws.Range[StringTable.xO(), Missing.Value].Formula = cellText;
                cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.xo(), que.Mode);
                // The start value is parsed and moved back one day before formatting. For example,
                // a start value of 1 March gives the last day of February.
                cellText = cellText.Replace(StringTable.xP(), DateHelper.FormatDate(DateHelper.ParseDate(que.StartValue).AddDays(-1d), true));
                tws.Range[StringTable.xp(), Missing.Value].Formula = cellText;

                // One header cell for each period, in row 4. Period index 0 goes to column 4 and
                // index 2 to column 6. When que.Count is 0, no period header is written.
                for (_totalColumn = 0; _totalColumn <= checked(que.Count - 1); _totalColumn++)
                {
                    if (_s == 0)
                    {
                        // The first sheet puts the translated text, with the period's second slot
                        // date in place of the Wc placeholder, above each period column.
                        cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YG(), que.Mode);
                        cellText = cellText.Replace(StringTable.Wc(), DateHelper.FormatDate(que.GetSecondSlot(_totalColumn), true));
                    }
                    else
                    {
                        // The other sheets build a range label: the first two characters of the
                        // formatted first slot date, then CachedString249, then the formatted
                        // second slot date.
                        cellText = DateHelper.FormatDate(que.GetFirstSlot(_totalColumn), true).Substring(0, 2);
                        cellText = cellText + StringTable.CachedString249();
                        cellText = cellText + DateHelper.FormatDate(que.GetSecondSlot(_totalColumn), true);
                    }

                    tws.Range[RangeHelper.CellReference(4, checked(_totalColumn + 4)), Missing.Value].Formula = cellText;
                }

                // The end-date header goes to the fixed cell yC, whatever the number of periods.
                cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YG(), que.Mode);
                cellText = cellText.Replace(StringTable.Wc(), DateHelper.FormatDate(que.EndValue, true));
                tws.Range[StringTable.yC(), Missing.Value].Formula = cellText;
                // Writes AppConfig.ReportFormat into cell XU, into each period column of row 5 and
                // into cell xQ.
                tws.Range[StringTable.XU(), Missing.Value].Formula = AppConfig.ReportFormat;

                for (_totalColumn = 0; _totalColumn <= checked(que.Count - 1); _totalColumn++)
                {
                    tws.Range[RangeHelper.CellReference(5, checked(_totalColumn + 4)), Missing.Value].Formula = AppConfig.ReportFormat;
                }

                tws.Range[StringTable.xQ(), Missing.Value].Formula = AppConfig.ReportFormat;
            }

            // Each row of the table is one category: column 0 holds the heading text written above
            // its block, and column 1 holds the category code.
            string[,] SiteArr1 = ResourceLookup.BuildPairTable(que.Mode, true);

            // Data on every sheet starts below the header rows. A first heading lands in row 7 and
            // its first record in row 8.
            nextRow[0] = 6;
            nextRow[1] = 6;
            nextRow[2] = 6;

            // Length counts every cell, and the code treats the table as two columns wide. For
            // example, 15 rows give a Length of 30, so the loop runs indices 0 to 14.
            int _Number = checked((int)Math.Round(SiteArr1.Length / 2d) - 1);

            for (StartingPoint = 0; StartingPoint <= _Number; StartingPoint++)
            {
                string category = SiteArr1[StartingPoint, 1];
                // The level must be 0, 1 or 2, because it both picks the sheet and indexes
                // nextRow.
                tsht = ResolveCategoryLevel(category);

                switch (tsht)
                {
                    case 0:
                        {
                            tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avy()];
                            break;
                        }
                    case 1:
                        {
                            tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avZ()];
                            break;
                        }
                    case 2:
                        {
                            tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avz()];
                            break;
                        }
                }

                ((Microsoft.Office.Interop.Excel._Worksheet)tws).Activate();

                // Seek on index Ya finds the first record of the category. If there is none,
                // Renderer is at end of file.
                Renderer.UseIndex(StringTable.Ya());
                Renderer.Seek(category);
                // Every amount written as a number is multiplied by this factor. Cells written as
                // formulas are not.
                int factor = ResolveCategoryFlag(category);

                bool isMg = Operators.CompareString(category, StringTable.Mg(), false) == 0;
                bool isMf = Operators.CompareString(category, StringTable.Mf(), false) == 0;

                // The block is processed when the category has a record, or when category Mg has
                // slot 3 pending or category Mf has slot 10 pending. The last two cases can
                // produce a block even without records.
                if (!Renderer.IsEof() || (isMg && SiteArr[3, 0].Length != 0) || (isMf && SiteArr[10, 0].Length != 0))
                {
                    int _loc;

                    // The position is read before switching to index Yb and restored after it, so
                    // the found record stays current. The walk then continues in Yb order.
                    _loc = Renderer.Position();
                    Renderer.UseIndex(StringTable.Yb());
                    Renderer.SetPosition(_loc);
                    var first = false;
                    // The loop runs while the current record belongs to the category. It also runs
                    // once more while no heading has been written and an Mg or Mf slot is pending.
                    // For example, at end of file with slot 10 pending for Mf, it runs once,
                    // writes the heading and stops.
                    while ((!Renderer.IsEof() && Operators.CompareString(Renderer.GetString(StringTable.Md()), category, false) == 0)
                        || (!first && ((isMg && SiteArr[3, 0].Length != 0) || (isMf && SiteArr[10, 0].Length != 0))))
                    {
                        if (!Renderer.IsEof() && Operators.CompareString(Renderer.GetString(StringTable.Md()), category, false) == 0)
                        {
                            // err stays true only when the opening amount and every period amount
                            // are zero. Such a record is skipped without writing anything and does
                            // not trigger the heading.
                            bool err = true;
                            if (decimal.Compare(Renderer.GetDecimal(StringTable.xM()), decimal.Zero) != 0)
                            {
                                err = false;
                            }

                            for (_totalColumn = 0; _totalColumn <= checked(que.Count - 1); _totalColumn++)
                            {
                                // Period column names add a three-digit suffix to xm(). For
                                // example, index 7 gives 1007, and Substring(1) leaves 007.
                                if (decimal.Compare(Renderer.GetDecimal(StringTable.xm() + checked(1000 + _totalColumn).ToString().Substring(1)), decimal.Zero) != 0)
                                {
                                    err = false;
                                }
                            }

                            if (err)
                            {
                                Renderer.MoveNext();
                                continue;
                            }
                        }

                        // The heading goes one row below the next free row and is followed by a
                        // data row. For example, with nextRow at 6, the heading is in row 7 and
                        // nextRow becomes 8, which also becomes defaultColumn.
                        if (!first)
                        {
                            tws.Range[StringTable.CachedString238() + checked(nextRow[tsht] + 1).ToString(), Missing.Value].Formula = SiteArr1[StartingPoint, 0];
                            tws.Range[StringTable.CachedString238() + checked(nextRow[tsht] + 1).ToString(), Missing.Value].Font.Bold = true;
                            nextRow[tsht] = checked(nextRow[tsht] + 2);
                            defaultColumn = nextRow[tsht];
                            first = true;
                        }

                        // This is true only before the first record row of the block is written.
                        // For Mg with slot 4 pending, the translated label and the slot 4 values
                        // then take that first row.
                        if (defaultColumn == nextRow[tsht])
                        {
                            if (isMg && SiteArr[4, 0].Length != 0)
                            {
                                tws.Range[StringTable.Vp() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yh(), que.Mode);
                                WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 4, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                                nextRow[tsht] = checked(nextRow[tsht] + 1);
                            }
                        }

                        // This is false on the extra pass made only for a pending slot. That pass
                        // writes no record row.
                        if (!Renderer.IsEof() && Operators.CompareString(Renderer.GetString(StringTable.Md()), category, false) == 0)
                        {
                            tws.Range[StringTable.Vp() + nextRow[tsht].ToString(), Missing.Value].Formula = Utilities.SelectTextOrFallback(Renderer.GetString(StringTable.lZ()), Renderer.GetString(StringTable.lz()), que.Mode);
                            // The opening amount goes to column CachedString306, scaled by factor.
                            tws.Range[StringTable.CachedString306() + nextRow[tsht].ToString(), Missing.Value].Formula = decimal.Multiply(factor, Renderer.GetDecimal(StringTable.xM()));
                            decimal total = Renderer.GetDecimal(StringTable.xM());
                            int lastColumn = checked(que.Count - 1);
                            // On the first sheet each period cell shows the cumulative balance,
                            // which is the opening amount plus the periods so far. For example, an
                            // opening of 100 and periods of 10 and 20 give 110 and 130. Other
                            // sheets show only the period movement. total always ends as the
                            // opening amount plus all periods.
                            for (_totalColumn = 0; _totalColumn <= lastColumn; _totalColumn++)
                            {
                                decimal periodAmount = Renderer.GetDecimal(StringTable.xm() + checked(1000 + _totalColumn).ToString().Substring(1));
                                if (tsht == 0)
                                {
                                    tws.Range[RangeHelper.CellReference(nextRow[tsht], checked(_totalColumn + 4)), Missing.Value].Formula = decimal.Multiply(factor, decimal.Add(total, periodAmount));
                                }
                                else
                                {
                                    tws.Range[RangeHelper.CellReference(nextRow[tsht], checked(_totalColumn + 4)), Missing.Value].Formula = decimal.Multiply(factor, periodAmount);
                                }
                                // total adds the unscaled period amounts. The factor is applied
                                // only when a value is written.
                                total = decimal.Add(total, Renderer.GetDecimal(StringTable.xm() + checked(1000 + _totalColumn).ToString().Substring(1)));
                            }

                            // The account classification of the record's Ii value decides how the
                            // total cell in column xq is filled.
                            switch (ReportBuilder.ClassifyAccount(Renderer.GetString(StringTable.Ii())))
                            {
                                case LedgerBuilder.AccountCategory.Primary:
                                    {
                                        // Primary accounts get a formula on this row. Its prefix
                                        // is aVx when the first period's first slot equals Caption
                                        // plus one day, and avu otherwise.
                                        if (Operators.CompareString(que.GetFirstSlot(0), DateHelper.AddDays(que.Caption, 1), false) == 0)
                                        {
                                            tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = StringTable.aVx() + nextRow[tsht].ToString();
                                        }
                                        else
                                        {
                                            tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = StringTable.avu() + nextRow[tsht].ToString();
                                        }

                                        break;
                                    }

                                case LedgerBuilder.AccountCategory.Secondary:
                                    {
                                        // Secondary accounts take their total from the last period
                                        // column, which is column que.Count + 3.
                                        tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = StringTable.xX() + RangeHelper.CellReference(nextRow[tsht], checked(que.Count + 3));
                                        break;
                                    }

                                default:
                                    {
                                        // On the first sheet, the total is the scaled running
                                        // balance, the opening amount plus all periods. On the
                                        // other sheets, it is a formula built around this row's
                                        // number.
                                        if (tsht == 0)
                                        {
                                            tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = decimal.Multiply(factor, total);
                                        }
                                        else
                                        {
                                            tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = StringTable.yc() + nextRow[tsht].ToString() + StringTable.xr() + nextRow[tsht].ToString() + StringTable.xs();
                                        }

                                        break;
                                    }
                            }

                            // Moves to the next record and the next row only after a record row
                            // has been written. Skipped zero records advance Renderer at the
                            // continue statement instead.
                            Renderer.MoveNext();
                            nextRow[tsht] = checked(nextRow[tsht] + 1);
                        }
                    }

                    // For Mf with slot 10 pending, two rows follow the records. The first row has
                    // zero in the opening and total cells, and each period cell is a formula over
                    // the column to its left in this row and the next row. For example, at row 20,
                    // column 4 refers to column 3 in rows 20 and 21. The second row holds slot
                    // 10's values.
                    if (isMf && SiteArr[10, 0].Length != 0)
                    {
                        tws.Range[StringTable.Vp() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWD(), que.Mode);
                        tws.Range[StringTable.CachedString306() + nextRow[tsht].ToString(), Missing.Value].Formula = 0;
                        int w = checked(que.Count - 1);
                        for (_totalColumn = 0; _totalColumn <= w; _totalColumn++)
                        {
                            checked
                            {
                                tws.Range[RangeHelper.CellReference(nextRow[tsht], _totalColumn + 4), Missing.Value].Formula = StringTable.xX() + RangeHelper.CellReference(nextRow[tsht], _totalColumn + 3) + StringTable.CachedString275() + RangeHelper.CellReference(nextRow[tsht] + 1, _totalColumn + 3);
                            }
                        }

                        tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = 0;
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        tws.Range[StringTable.Vp() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aWd(), que.Mode);
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 10, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                    }

                    // A non-zero defaultColumn means a heading was written, so a subtotal row
                    // closes the block. For example, data in rows 8 to 12 puts the subtotal
                    // formulas, spanning rows 8 to 12, in row 13. The border is drawn around rows
                    // 8 to 12, and nextRow then becomes 14.
                    if (defaultColumn != 0)
                    {
                        tws.Range[StringTable.CachedString306() + nextRow[tsht].ToString(), Missing.Value].Formula = StringTable.yc() + defaultColumn.ToString() + StringTable.XY() + checked(nextRow[tsht] - 1).ToString() + StringTable.xs();
                        int w = checked(que.Count - 1);
                        for (_totalColumn = 0; _totalColumn <= w; _totalColumn++)
                        {
                            checked
                            {
                                tws.Range[RangeHelper.CellReference(nextRow[tsht], _totalColumn + 4), Missing.Value].Formula = StringTable.yD() + RangeHelper.CellReference(defaultColumn, _totalColumn + 4) + StringTable.CachedString237() + RangeHelper.CellReference(nextRow[tsht] - 1, _totalColumn + 4) + StringTable.xs();
                            }
                        }

                        tws.Range[StringTable.xq() + nextRow[tsht].ToString(), Missing.Value].Formula = StringTable.aWE() + defaultColumn.ToString() + StringTable.xu() + checked(nextRow[tsht] - 1).ToString() + StringTable.xs();
                        RangeHelper.ApplyBorders(objExcApp, tws, StringTable.CachedString306() + defaultColumn.ToString() + StringTable.xu() + checked(nextRow[tsht] - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
                        // IsReservedName, given the category and _blSiteInvoice, decides whether
                        // the subtotal row also gets its own border.
                        if (IsReservedName(category, _blSiteInvoice))
                        {
                            RangeHelper.ApplyBorders(objExcApp, tws, StringTable.CachedString306() + nextRow[tsht].ToString() + StringTable.xu() + nextRow[tsht].ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
                        }

                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        // Records the category in _strPayment so the follow-up checks below, and
                        // those of later categories, can see that it produced a subtotal.
                        _strPayment = _strPayment + StringTable.CachedString280() + category + StringTable.CachedString280();

                        // Maps the category to one or two SiteArr slots and passes the subtotal
                        // row, nextRow - 1, with joiner CachedString275 or CachedString249. A
                        // category matching none of these codes adds nothing to any slot.
                        if (Operators.CompareString(category, StringTable.MI(), false) == 0 || Operators.CompareString(category, StringTable.Mi(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 0, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.ME(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 1, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.Me(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString249(), StringTable.GetText4(), ref SiteArr, 1, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.MJ(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString249(), StringTable.GetText4(), ref SiteArr, 0, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.Mj(), false) == 0 || isMf)
                        {
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 2, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.RN(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 5, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.Rn(), false) == 0 || Operators.CompareString(category, StringTable.RO(), false) == 0 || Operators.CompareString(category, StringTable.Ro(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 3, checked(nextRow[tsht] - 1));
                        }
                        else if (isMg)
                        {
                            AppendRowValues(ref que, StringTable.CachedString249(), StringTable.GetText4(), ref SiteArr, 5, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.RP(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 6, checked(nextRow[tsht] - 1));
                            AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 8, checked(nextRow[tsht] - 1));
                        }
                        else if (Operators.CompareString(category, StringTable.Rp(), false) == 0 || Operators.CompareString(category, StringTable.RQ(), false) == 0 || Operators.CompareString(category, StringTable.Rq(), false) == 0)
                        {
                            // These categories add to slot 7 when site codes were found, and to
                            // slot 8 with the other joiner when none were.
                            if (_blSiteInvoice)
                            {
                                AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 7, checked(nextRow[tsht] - 1));
                            }
                            else
                            {
                                AppendRowValues(ref que, StringTable.CachedString249(), StringTable.GetText4(), ref SiteArr, 8, checked(nextRow[tsht] - 1));
                            }
                        }
                        else if (Operators.CompareString(category, StringTable.RR(), false) == 0 || Operators.CompareString(category, StringTable.Mh(), false) == 0 || Operators.CompareString(category, StringTable.lr(), false) == 0)
                        {
                            AppendRowValues(ref que, StringTable.CachedString249(), StringTable.GetText4(), ref SiteArr, 9, checked(nextRow[tsht] - 1));
                        }

                        // Closes the block, so the next category starts with no heading row
                        // recorded.
                        defaultColumn = 0;
                    }
                }

                // Follow-up rows run for each category whether or not it produced any rows. Each
                // one depends on codes already in _strPayment and appends its own marker code,
                // which later checks test in turn.
                if (Operators.CompareString(category, StringTable.Me(), false) == 0)
                {
                    // When YK or Yk was recorded, writes a bold label and slot 1 as a bordered
                    // row. That row is then added to slot 0.
                    if (_strPayment.IndexOf(StringTable.YK()) >= 0 || _strPayment.IndexOf(StringTable.Yk()) >= 0)
                    {
                        _strPayment = _strPayment + StringTable.YL();
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yl(), que.Mode);
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Font.Bold = true;
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 1, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 0, checked(nextRow[tsht] - 1));
                    }
                }
                else if (Operators.CompareString(category, StringTable.MJ(), false) == 0)
                {
                    // Writes slot 0 with a double line style when any of YM, Ym, YL or YN has been
                    // recorded.
                    if (_strPayment.IndexOf(StringTable.YM()) >= 0 || _strPayment.IndexOf(StringTable.Ym()) >= 0 || _strPayment.IndexOf(StringTable.YL()) >= 0 || _strPayment.IndexOf(StringTable.YN()) >= 0)
                    {
                        _strPayment = _strPayment + StringTable.Yn();
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 0, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                    }
                }
                else if (isMf)
                {
                    if (_strPayment.IndexOf(StringTable.YO()) >= 0 || _strPayment.IndexOf(StringTable.Yo()) >= 0)
                    {
                        _strPayment = _strPayment + StringTable.YP();
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 2, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                    }
                }
                else if (Operators.CompareString(category, StringTable.Ro(), false) == 0)
                {
                    // Writes slot 3 under the Yh label and adds the row to slot 4, passing aWe in
                    // place of GetText4.
                    if (_strPayment.IndexOf(StringTable.Yp()) >= 0 || _strPayment.IndexOf(StringTable.YQ()) >= 0 || _strPayment.IndexOf(StringTable.Yq()) >= 0)
                    {
                        _strPayment = _strPayment + StringTable.YR();
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yh(), que.Mode);
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Font.Bold = true;
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 3, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        AppendRowValues(ref que, StringTable.CachedString275(), StringTable.aWe(), ref SiteArr, 4, checked(nextRow[tsht] - 1));
                    }
                }
                else if (isMg)
                {
                    // Writes slot 5 under a bold label, then adds the row to both slot 6 and slot
                    // 8.
                    if (_strPayment.IndexOf(StringTable.YS()) >= 0 || _strPayment.IndexOf(StringTable.Ys()) >= 0)
                    {
                        _strPayment = _strPayment + StringTable.YT();
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yt(), que.Mode);
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Font.Bold = true;
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 5, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 6, checked(nextRow[tsht] - 1));
                        AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 8, checked(nextRow[tsht] - 1));
                    }
                }
                else if (Operators.CompareString(category, StringTable.RP(), false) == 0)
                {
                    // This check needs both YT and YU, not just one of them.
                    if (_strPayment.IndexOf(StringTable.YT()) >= 0 && _strPayment.IndexOf(StringTable.YU()) >= 0)
                    {
                        _strPayment = _strPayment + StringTable.Yu();
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 6, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                    }
                }
                else if (Operators.CompareString(category, StringTable.Rq(), false) == 0)
                {
                    // With site codes, slot 7 is written first and added to slot 8, so the slot 8
                    // row that may follow includes it.
                    if (_blSiteInvoice)
                    {
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 7, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        AppendRowValues(ref que, StringTable.CachedString249(), StringTable.GetText4(), ref SiteArr, 8, checked(nextRow[tsht] - 1));
                    }

                    // Needs one of YT or Yu and also one of YV, Yv or YW. It writes slot 8 and
                    // adds the row to slot 9.
                    if ((_strPayment.IndexOf(StringTable.YT()) >= 0 || _strPayment.IndexOf(StringTable.Yu()) >= 0)
                        && (_strPayment.IndexOf(StringTable.YV()) >= 0 || _strPayment.IndexOf(StringTable.Yv()) >= 0 || _strPayment.IndexOf(StringTable.YW()) >= 0))
                    {
                        _strPayment = _strPayment + StringTable.Yw();
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YX(), que.Mode);
                        tws.Range[StringTable.CachedString238() + nextRow[tsht].ToString(), Missing.Value].Font.Bold = true;
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 8, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                        AppendRowValues(ref que, StringTable.CachedString275(), StringTable.GetText4(), ref SiteArr, 9, checked(nextRow[tsht] - 1));
                    }
                }
                else if (Operators.CompareString(category, StringTable.lr(), false) == 0)
                {
                    // Writes slot 9 when one of the three earlier markers and one of Yx, YY or Yy
                    // are all present.
                    if ((_strPayment.IndexOf(StringTable.YT()) >= 0 || _strPayment.IndexOf(StringTable.Yu()) >= 0 || _strPayment.IndexOf(StringTable.Yw()) >= 0)
                        && (_strPayment.IndexOf(StringTable.Yx()) >= 0 || _strPayment.IndexOf(StringTable.YY()) >= 0 || _strPayment.IndexOf(StringTable.Yy()) >= 0))
                    {
                        _strPayment = _strPayment + StringTable.YZ();
                        WriteWorksheetRow(objExcApp, tws, ref que, ref SiteArr, 9, nextRow[tsht], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);
                        nextRow[tsht] = checked(nextRow[tsht] + 1);
                    }

                    // Gives the last written row a double border line, adds it to slot 10 with
                    // aWF, and sets that row's height to 24.3 by selecting it.
                    if (_strPayment.IndexOf(StringTable.YT()) >= 0 || _strPayment.IndexOf(StringTable.Yu()) >= 0 || _strPayment.IndexOf(StringTable.Yw()) >= 0 || _strPayment.IndexOf(StringTable.YZ()) >= 0)
                    {
                        RangeHelper.ApplyBorders(objExcApp, tws, StringTable.CachedString306() + checked(nextRow[tsht] - 1).ToString() + StringTable.xu() + checked(nextRow[tsht] - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble, false, true, false, false, false, false);
                        AppendRowValues(ref que, StringTable.CachedString275(), StringTable.aWF(), ref SiteArr, 10, checked(nextRow[tsht] - 1));
                        string lastRowRange = checked(nextRow[tsht] - 1).ToString() + StringTable.CachedString237() + checked(nextRow[tsht] - 1).ToString();
                        ((Microsoft.Office.Interop.Excel.Range)tws.Rows[lastRowRange, Missing.Value]).Select();
                        ((Microsoft.Office.Interop.Excel.Range)objExcApp.Selection).RowHeight = 24.3;
                    }
                }

                if (worker != null)
                {
                    if (worker.CancellationPending)
                    {
                        obj_bff.Close2();
                        ReportBuilder.SaveReport();
                        return false;
                    }

                    // Maps the category index onto the range 50 to 90. For example, with 20
                    // categories, index 10 reports 50 + 40 × 10 / 20 = 70.
                    worker.ReportProgress(checked(50 + (int)Math.Round(40d * ((double)StartingPoint / (double)(int)Math.Round(SiteArr1.Length / 2d)))));
                }
            }

            // Delete the extra columns after the last period column
            for (tsht = 0; tsht <= 2; tsht++)
            {
                // Sheets are fetched by name, so the same mapping works whatever the current tab
                // order.
                switch (tsht)
                {
                    case 0:
                        {
                            tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avy()];
                            break;
                        }
                    case 1:
                        {
                            tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avZ()];
                            break;
                        }
                    case 2:
                        {
                            tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avz()];
                            break;
                        }
                }

                ((Microsoft.Office.Interop.Excel._Worksheet)tws).Activate();

                // Deletes every column from que.Count + 4 onward on each sheet, so unused
                // template period columns disappear.
                string columns = RangeHelper.CellReference(1, checked(que.Count + 4), RangeHelper.AddressPart.Column) + StringTable.xr();
                ((Microsoft.Office.Interop.Excel.Range)tws.Columns[columns, Missing.Value]).Select();
                ((Microsoft.Office.Interop.Excel.Range)objExcApp.Selection).Delete(Missing.Value);
            }

            // Remove the sheets that received no rows
            tsht = 0;
            // Removes sheets still at the start row. If all three are empty, the last one is kept,
            // because Excel refuses to delete the only remaining sheet.
            do
            {
                // For example, nextRow values of 6, 9 and 6 delete sheets 0 and 2, while 6, 6 and
                // 6 delete sheets 0 and 1 and keep sheet 2.
                if (nextRow[tsht] == 6 && !(tsht == 2 && nextRow[0] == 6 && nextRow[1] == 6))
                {
                    switch (tsht)
                    {
                        case 0:
                            {
                                tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avy()];
                                break;
                            }
                        case 1:
                            {
                                tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avZ()];
                                break;
                            }
                        case 2:
                            {
                                tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avz()];
                                break;
                            }
                    }

                    ((Microsoft.Office.Interop.Excel._Worksheet)tws).Select(Missing.Value);
                    // Deletes through the window's selected sheets, so the Select call just before
                    // it decides which sheet goes.
                    objExcApp.ActiveWindow.SelectedSheets.Delete();
                }

                tsht = checked(tsht + 1);
            } while (tsht <= 2);

            // Renderer is checked again here. With no rows, only the session is closed, and the
            // workbook is neither saved nor printed.
            if (Renderer.Count() == 0)
            {
                obj_bff.Close2();
            }
            else if (que.Profile == ProgressDialog.TaskKind.None)
            {
                // Walks the sheets from 2 down to 0, activating each sheet that has data and
                // selecting cell xV. The lowest-numbered sheet with data is therefore the one left
                // active when the file is saved.
                tsht = 2;
                do
                {
                    if (nextRow[tsht] > 6)
                    {
                        switch (tsht)
                        {
                            case 0:
                                {
                                    tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avy()];
                                    break;
                                }
                            case 1:
                                {
                                    tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avZ()];
                                    break;
                                }
                            case 2:
                                {
                                    tws = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Sheets[StringTable.avz()];
                                    break;
                                }
                        }

                        ((Microsoft.Office.Interop.Excel._Worksheet)tws).Activate();
                        tws.Range[StringTable.xV(), Missing.Value].Select();
                    }

                    tsht = checked(tsht + -1);
                } while (tsht >= 0);

                // The workbook is saved and closed before the session ends, so the file on disk is
                // complete before it is started.
                _wb.Save();

                ((Microsoft.Office.Interop.Excel._Workbook)_wb).Close(Missing.Value, Missing.Value, Missing.Value);

                obj_bff.Close2();
                // Process.Start opens the saved path through the shell, so the default program for
                // that file type opens it. The path is then logged.
                Process.Start(_str);
                AppHelpers.LogEvent(_str);
            }
            else if (que.Profile == ProgressDialog.TaskKind.Idle)
            {
                ((Microsoft.Office.Interop.Excel._Workbook)_wb).PrintOut(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                ((Microsoft.Office.Interop.Excel._Workbook)_wb).Close(Missing.Value, Missing.Value, Missing.Value);
                // For printing, the temporary template copy is deleted after printing and closing.
                // For any other profile, neither branch runs and only the steps below follow.
                File.Delete(_str);
                obj_bff.Close2();
            }

            // SaveReport is also called on every early return above, so each finished or aborted
            // run reaches it.
            ReportBuilder.SaveReport();

            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            // True only on this path, after all categories were processed without cancellation.
            return true;
        }
    }
}
