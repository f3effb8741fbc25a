/*
 * Assigns voucher numbers and saves the voucher header through a conditional batch on
 * StartupChecks.ActiveStore, retrying with the next number until the store returns a positive
 * result. It also imports a dropped Excel workbook into new header and detail tables and adds a
 * balancing row. It wires menu items whose setters move click handlers, and fills print requests
 * on other desktop pages. HeaderTable, DetailTable, SummaryTable, originalValue and the form's
 * text boxes are shared across these methods. The scale overrides create the menu items that the
 * layout overrides add to the drop-downs, so those items need to exist before layout runs.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
    public partial class BranchMaintenanceForm : FileDropControl
    {
        public void SaveVoucher(string token)
        {
            // The same query object is used twice: first to find the highest stored number, then,
            // after Reset, to build the select that runs inside the save batch.
            SchemaNode query = new SchemaNode();
            string branchCode = StringTable.GetText4();
            int numberStart = 0;
            int numberLength = 0;
            int lastNumber = 0;
            string voucherNo = StringTable.GetText4();
            ulong result = 0UL;
            int mailCount = 0;
            // Reset clears earlier settings before Title, Description, Note and Name are set for
            // this lookup.
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.DatabaseKind();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848());
            // Every lookup is limited to rows whose CachedString847 column equals the first text
            // box's text. The value passes through EscapeValue before it is concatenated into the
            // filter.
            string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
            filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // Three numbering schemes are handled: a branch-code prefix when the session is valid,
            // and otherwise a short or long scheme chosen by originalValue. Each scheme sets
            // numberStart and numberLength, which give where the sequence digits sit inside a
            // stored number. If no scheme matches, numberLength stays 0, and the retry loop throws
            // on its first pass because 1 >= 10^0.
            if (StartupChecks.IsSessionValid)
            {
                // An empty box is replaced by a code chosen from StartupChecks.TempPath. The code
                // then becomes the first part of every number in this scheme.
                branchCode = GetBranchCodeBox().Text.Trim();
                if (Operators.CompareString(branchCode, StringTable.GetText4(), false) == 0)
                {
                    string mode = StartupChecks.TempPath;
                    if (Operators.CompareString(mode, StringTable.PrimaryMode(), false) == 0)
                    {
                        branchCode = StringTable.PrimaryBranchCode();
                    }
                    else if (Operators.CompareString(mode, StringTable.SecondaryMode(), false) == 0)
                    {
                        branchCode = StringTable.SecondaryBranchCode();
                    }
                    else
                    {
                        branchCode = StringTable.DefaultBranchCode();
                    }
                }
                // A code of any other length is replaced by DefaultBranchCode(). The fixed offset
                // numberStart = 8 set below depends on a prefix of fixed width.
                if (branchCode.Length != 3)
                {
                    branchCode = StringTable.DefaultBranchCode();
                }
                // The voucher-number column is compared with the prefix (code, CachedString249()
                // and four characters of IsoDate from index 2) and with the same prefix plus
                // MaxSequenceSuffix(). The two clauses are joined by AndKeyword(), so only numbers
                // for this prefix are read back.
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(branchCode + StringTable.CachedString249() + GetNameValidator().IsoDate.Substring(2, 4)) + StringTable.CachedString216();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(branchCode + StringTable.CachedString249() + GetNameValidator().IsoDate.Substring(2, 4) + StringTable.MaxSequenceSuffix()) + StringTable.CachedString216();
                numberStart = 8;
                numberLength = 3;
            }
            else if (Operators.CompareString(originalValue, StringTable.ShortNumberingMode(), false) == 0)
            {
                // The short scheme has no branch code: the period characters alone are the prefix,
                // so the three sequence digits start at index 4.
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(GetNameValidator().IsoDate.Substring(2, 4)) + StringTable.CachedString216();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(GetNameValidator().IsoDate.Substring(2, 4) + StringTable.MaxSequenceSuffix()) + StringTable.CachedString216();
                numberStart = 4;
                numberLength = 3;
            }
            else if (Operators.CompareString(originalValue, StringTable.LongNumberingMode(), false) == 0)
            {
                // The long scheme uses MaxLongSequenceSuffix() for the upper bound and reads four
                // sequence digits from index 4.
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(GetNameValidator().IsoDate.Substring(2, 4)) + StringTable.CachedString216();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(GetNameValidator().IsoDate.Substring(2, 4) + StringTable.MaxLongSequenceSuffix()) + StringTable.CachedString216();
                numberStart = 4;
                numberLength = 4;
            }
            query.Alias = filter;
            // Rows come back ordered by the voucher-number column with DescendingKeyword(). The
            // scan below takes the first row whose digits parse as its starting point.
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            DataTable existing = StartupChecks.ActiveStore.QueryTable(query);
            if (existing.Rows.Count == 0)
            {
                lastNumber = 0;
            }
            else
            {
                // An empty result leaves lastNumber at 0, so the first candidate is 1.
                int lastRow = checked(existing.Rows.Count - 1);
                int rowIndex = 0;
                while (rowIndex <= lastRow)
                {
                    // The length check runs before Substring, so a short stored value is skipped
                    // instead of throwing. A failed TryParse writes 0 into lastNumber, so if no
                    // row parses, numbering starts again at 1. For example, with numberStart 4 and
                    // numberLength 3, a stored value whose characters 4 to 6 are "012" gives
                    // lastNumber 12 and the next candidate 13.
                    if (existing.Rows[rowIndex][StringTable.CachedString848()].ToString().Trim().Length >= checked(numberStart + numberLength) && int.TryParse(existing.Rows[rowIndex][StringTable.CachedString848()].ToString().Substring(numberStart, numberLength), out lastNumber))
                    {
                        break;
                    }
                    rowIndex = checked(rowIndex + 1);
                }
            }
            // Each pass tries the next number and a positive result from the store ends the
            // loop. When no number of numberLength digits is left for the period it throws instead.
            while (true)
            {
                lastNumber = checked(lastNumber + 1);
                // The upper limit is 10^numberLength. With three digits, 999 is the last number
                // tried, and reaching 1000 throws.
                if (lastNumber >= checked((int)Math.Pow(10, numberLength)))
                {
                    throw new InvalidOperationException("No voucher number could be saved for this period.");
                }
                if (StartupChecks.IsSessionValid)
                {
                    string codePart = branchCode;
                    string separator = StringTable.CachedString249();
                    string period = GetNameValidator().IsoDate.Substring(2, 4);
                    // Adding 1000 and dropping the leading digit zero-pads the sequence to three
                    // digits, e.g. lastNumber 7 gives 1007 and then "007". lastNumber stays
                    // below 1000 here, so no digit is dropped.
                    int sequence = checked(1000 + lastNumber);
                    voucherNo = codePart + separator + period + sequence.ToString().Substring(1, 3);
                }
                else if (Operators.CompareString(originalValue, StringTable.ShortNumberingMode(), false) == 0)
                {
                    string period = GetNameValidator().IsoDate.Substring(2, 4);
                    // The short scheme pads to three digits the same way, e.g. lastNumber 45 gives
                    // 1045 and then "045".
                    int sequence = checked(1000 + lastNumber);
                    voucherNo = period + sequence.ToString().Substring(1, 3);
                }
                else if (Operators.CompareString(originalValue, StringTable.LongNumberingMode(), false) == 0)
                {
                    string period = GetNameValidator().IsoDate.Substring(2, 4);
                    // The long scheme pads to four digits: lastNumber 42 gives 10042 and then
                    // "0042". lastNumber stays below 10000 here.
                    int sequence = checked(10000 + lastNumber);
                    voucherNo = period + sequence.ToString().Substring(1, 4);
                }
                // The candidate is written into header row 0 before InsertStatements reads
                // HeaderTable, so the insert added to the batch carries this number.
                HeaderTable.Rows[0][StringTable.CachedString848()] = voucherNo;
                // The batch declares the result variable and the code parameter, inserts the
                // header, and selects the CachedString305 and token columns for this type and
                // number. It then branches on the token: when the clause holds it returns
                // ResultParameter(); otherwise it deletes the matching rows and returns
                // CachedString272().
                StartupChecks.ActiveStore.BeginBatch(ImportBase.Slot.Slot7);
                StartupChecks.ActiveStore.DeclareVariable(StringTable.ResultParameter(), ImportBase.Slot.Slot7, 0);
                StartupChecks.ActiveStore.DeclareVariable(StringTable.CodeParameter(), ImportBase.Slot.Slot1, 10, StringTable.GetText4());
                StartupChecks.ActiveStore.AddToBatch(StartupChecks.ActiveStore.InsertStatements(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), HeaderTable)[0]);
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.DatabaseKind();
                string columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString305()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.TokenColumn());
                query.Name = columns;
                // The select filter matches the voucher type and the candidate number, so it reads
                // back the row this batch just inserted or a row another save already holds under
                // that number.
                filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(voucherNo) + StringTable.CachedString216();
                query.Alias = filter;
                query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString305());
                query.Width = 0;
                query.Precision = 1;
                query.Pattern = StringTable.CommandTemplate();
                StartupChecks.ActiveStore.AddToBatch(StartupChecks.ActiveStore.SelectStatement(query));
                // The condition joins TokenClausePrefix() and this call's escaped token, so the
                // branch depends on whose token the selected row carries.
                StartupChecks.ActiveStore.BeginIf(StringTable.TokenClausePrefix() + StartupChecks.ActiveStore.EscapeValue(token) + StringTable.CachedString216());
                StartupChecks.ActiveStore.ReturnValue(StringTable.ResultParameter());
                StartupChecks.ActiveStore.Else();
                filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(voucherNo) + StringTable.CachedString216();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), StringTable.TokenColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(token) + StringTable.CachedString216();
                // The delete filter adds the token to the type and number, so only rows written
                // with this call's token are removed, and a row saved under another token is left
                // in place.
                StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DatabaseKind(), filter);
                StartupChecks.ActiveStore.ReturnValue(StringTable.CachedString272());
                StartupChecks.ActiveStore.EndIf();
                // RunBatch's value is converted to ulong. Any positive value ends the loop; any
                // other value leads to another pass with the next number.
                result = Conversions.ToULong(StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource));
                if (result > 0)
                {
                    break;
                }
                // mailCount caps notifications at three per call. Later failed passes still retry
                // but send no mail. Each body lists the type, candidate number, token and the
                // result returned.
                if (mailCount < 3)
                {
                    string body = StringTable.GetText4();
                    var mail = new MailSender();
                    body = body + StringTable.MailIntro();
                    body = body + StringTable.MailHeading();
                    body = body + StringTable.MailTypeLabel() + GetFirstTextBox().Text + StringTable.CachedString326();
                    body = body + StringTable.MailVoucherNoLabel() + voucherNo + StringTable.CachedString326();
                    body = body + StringTable.MailTokenLabel() + token + StringTable.CachedString326();
                    body = body + StringTable.MailResultLabel() + result.ToString().Trim() + StringTable.CachedString326();
                    mail.SetHost(StringTable.GetText31());
                    mail.SetPort(2550);
                    mail.AddTo(StringTable.GetText32(), AppConfig.FooterText + StringTable.GetText33());
                    mail.SetSenderAddress(StringTable.GetText32());
                    mail.SetSenderName(AppConfig.FooterText + StringTable.GetText33());
                    mail.SetSubject(StringTable.GetText34() + AppConfig.CompanyName.Trim() + StringTable.MailSubjectSuffix());
                    mail.SetBody(body);
                    mail.Send();
                    mailCount = checked(mailCount + 1);
                }
            }
            // The result the batch returned is kept in the header's CachedString305 column, the
            // same column the batch selected.
            HeaderTable.Rows[0][StringTable.CachedString305()] = result;
            // Detail and summary rows receive the final number. For an empty table, Count - 1 is
            // -1, so the loop body never runs.
            int lastDetail = checked(DetailTable.Rows.Count - 1);
            int index = 0;
            while (index <= lastDetail)
            {
                DetailTable.Rows[index][StringTable.CachedString848()] = voucherNo;
                index = checked(index + 1);
            }
            int lastSummary = checked(SummaryTable.Rows.Count - 1);
            index = 0;
            while (index <= lastSummary)
            {
                SummaryTable.Rows[index][StringTable.CachedString848()] = voucherNo;
                index = checked(index + 1);
            }
            // The saved number is shown in the second text box, which ShowVoucherReport and
            // ShowVoucherList read as both the start and the end of the range.
            GetSecondTextBox().Text = voucherNo;
        }

        /// <summary>
        /// Only the first dropped path is read. ValidateDragFile has already accepted the drop only
        /// when that path's upper-cased extension matches ExcelExtension(). The first worksheet's
        /// data becomes one header row plus detail rows, and nothing is saved unless the matched
        /// amounts total more than zero.
        /// </summary>
        private void ImportWorkbook(object sender, DragEventArgs e)
        {
            OfficeOpenXml.ExcelPackage package = null;
            OfficeOpenXml.ExcelWorkbook workbook = null;
            string fileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            DataTable header = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString869()));
            DataTable details = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString864()));
            // codes is indexed by column - 1. Only columns 12 to 26 (slots 11 to 25) are filled,
            // and the lower slots stay null and are never read.
            string[] codes = new string[26];
            decimal total = default;

            package = new OfficeOpenXml.ExcelPackage(new FileInfo(fileName));
            workbook = package.Workbook;
            OfficeOpenXml.ExcelWorksheet sheet = workbook.Worksheets[1];
            DataRow row = header.NewRow();
            row[StringTable.YearColumn()] = DateAndTime.Today.Year;
            row[StringTable.MonthColumn()] = DateAndTime.Today.Month;
            row[StringTable.DayColumn()] = DateAndTime.Today.Day;
            row[StringTable.CachedString847()] = StringTable.DefaultVoucherType();
            // The worksheet's name becomes the voucher number, and the detail rows copy it from
            // the header.
            row[StringTable.CachedString848()] = sheet.Name;
            row[StringTable.CachedString856()] = DateHelper.FormatCompactDate(DateAndTime.Today);
            row[StringTable.CachedString214()] = StringTable.ImportSourceValue();
            row[StringTable.CreatedAtColumn()] = StartupChecks.ActiveStore.ReadTimestamp();
            row[StringTable.CreatedByColumn()] = AppConfig.AuthToken;
            row[StringTable.UpdatedAtColumn()] = DateAndTime.Now;
            row[StringTable.UpdatedByColumn()] = AppConfig.AuthToken;
            // One token from CreateToken is stored on the header and copied to every detail row,
            // so all rows of this import share it.
            row[StringTable.TokenColumn()] = Utilities.CreateToken();
            header.Rows.Add(row);
            // Row 5 of columns 12 to 26 holds one code per column. ReadVoucherCode returns
            // GetText4() for a column that cannot be used.
            for (int column = 12; column <= 26; column = checked(column + 1))
            {
                codes[checked(column - 1)] = ReadVoucherCode(sheet, column);
            }
            // Rows 10 to 209 (200 rows) are scanned. Column 7 gives the row's amount, and a
            // missing, unparsable or zero amount skips the row.
            for (int rowIndex = 10; rowIndex <= 209; rowIndex = checked(rowIndex + 1))
            {
                decimal amount = ReadAmount(sheet, rowIndex, 7);
                if (decimal.Compare(amount, decimal.Zero) != 0)
                {
                    for (int column = 12; column <= 26; column = checked(column + 1))
                    {
                        // A detail row is added for every column with a usable code whose cell
                        // equals the row's amount exactly. One sheet row can yield several
                        // details: amount 150 matched in columns 14 and 20 gives two rows and adds
                        // 300 to total.
                        if (Operators.CompareString(codes[checked(column - 1)], StringTable.GetText4(), false) != 0 && decimal.Compare(ReadAmount(sheet, rowIndex, column), amount) == 0)
                        {
                            row = details.NewRow();
                            row[StringTable.CachedString847()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CachedString847()]);
                            row[StringTable.CachedString848()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CachedString848()]);
                            row[StringTable.CachedString856()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CachedString856()]);
                            row[StringTable.CachedString849()] = codes[checked(column - 1)];
                            row[StringTable.CachedString369()] = AppConfig.ReportFormat;
                            // The remark is RemarkPrefix() followed by the upper-cased column-3
                            // value from ReadCategory.
                            row[StringTable.RemarkColumn()] = StringTable.RemarkPrefix() + ReadCategory(sheet, rowIndex);
                            row[StringTable.CachedString854()] = amount;
                            row[StringTable.CreatedAtColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CreatedAtColumn()]);
                            row[StringTable.CreatedByColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CreatedByColumn()]);
                            row[StringTable.UpdatedAtColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.UpdatedAtColumn()]);
                            row[StringTable.UpdatedByColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.UpdatedByColumn()]);
                            row[StringTable.TokenColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.TokenColumn()]);
                            details.Rows.Add(row);
                            total = decimal.Add(total, amount);
                        }
                    }
                }
            }
            // The balancing row posts the negated total to BalancingAccount(), e.g. a total of 300
            // gives -300, so the detail amounts sum to zero. Its remark joins characters 0 to 3
            // and 4 to 5 of the compact date with CachedString254().
            if (decimal.Compare(total, decimal.Zero) > 0)
            {
                row = details.NewRow();
                row[StringTable.CachedString847()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CachedString847()]);
                row[StringTable.CachedString848()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CachedString848()]);
                row[StringTable.CachedString856()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CachedString856()]);
                row[StringTable.CachedString849()] = StringTable.BalancingAccount();
                row[StringTable.CachedString369()] = AppConfig.ReportFormat;
                row[StringTable.RemarkColumn()] = StringTable.RemarkPrefix() + header.Rows[0][StringTable.CachedString856()].ToString().Substring(0, 4) + StringTable.CachedString254() + header.Rows[0][StringTable.CachedString856()].ToString().Substring(4, 2);
                row[StringTable.CachedString854()] = decimal.Multiply(decimal.MinusOne, total);
                row[StringTable.CreatedAtColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CreatedAtColumn()]);
                row[StringTable.CreatedByColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.CreatedByColumn()]);
                row[StringTable.UpdatedAtColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.UpdatedAtColumn()]);
                row[StringTable.UpdatedByColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.UpdatedByColumn()]);
                row[StringTable.TokenColumn()] = RuntimeHelpers.GetObjectValue(header.Rows[0][StringTable.TokenColumn()]);
                details.Rows.Add(row);
            }
            // When the total is zero or negative, neither the balancing row nor the save happens.
            // Otherwise the header and details are saved in one batch, and then the type and
            // number are passed to SendLookupKeys.
            if (decimal.Compare(total, decimal.Zero) > 0)
            {
                StartupChecks.ActiveStore.BeginBatch();
                StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString869(), header);
                StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString864(), details);
                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                SendLookupKeys(header.Rows[0][StringTable.CachedString847()].ToString(), header.Rows[0][StringTable.CachedString848()].ToString());
            }
            package.Dispose();
        }

        /// <summary>
        /// Sets the drag effect to Copy only when the first button is not armed, the data is a file
        /// drop, and the first file's upper-cased extension matches ExcelExtension(). Any other
        /// case returns early and leaves e.Effect as it was.
        /// </summary>
        private void ValidateDragFile(object sender, DragEventArgs e)
        {
            string fileName = null;
            if (GetFirstButton().Armed)
            {
                return;
            }
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }
            fileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            if (Operators.CompareString(Path.GetExtension(fileName).ToUpper(), StringTable.ExcelExtension(), false) != 0)
            {
                return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Reads the trimmed row-5 value of a column and returns it as the voucher code. A null
        /// cell, a first character other than LoadString512(), or a value containing
        /// CachedString217() returns GetText4() instead, and ImportWorkbook treats that value as no
        /// code.
        /// </summary>
        private string ReadVoucherCode(OfficeOpenXml.ExcelWorksheet sheet, int column)
        {
            if (sheet.Cells[ExcelCells.ToCellAddress(5, column)].Value == null)
            {
                return StringTable.GetText4();
            }
            string code = sheet.Cells[ExcelCells.ToCellAddress(5, column)].Value.ToString().Trim();
            // A cell that trims to an empty string is rejected before Substring(0, 1) is read.
            if (code.Length == 0 || Operators.CompareString(code.Substring(0, 1), StringTable.LoadString512(), false) != 0)
            {
                return StringTable.GetText4();
            }
            if (code.IndexOf(StringTable.CachedString217()) >= 0)
            {
                return StringTable.GetText4();
            }
            return code;
        }

        /// <summary>
        /// Reads column 3 of a sheet row, trimmed and upper-cased, for use in a detail remark. A
        /// null cell gives GetText4().
        /// </summary>
        private string ReadCategory(OfficeOpenXml.ExcelWorksheet sheet, int rowIndex)
        {
            if (sheet.Cells[ExcelCells.ToCellAddress(rowIndex, 3)].Value == null)
            {
                return StringTable.GetText4();
            }
            return sheet.Cells[ExcelCells.ToCellAddress(rowIndex, 3)].Value.ToString().Trim().ToUpper();
        }

        /// <summary>
        /// Returns the cell's value parsed as a decimal with decimal.TryParse, which uses the
        /// current culture. A null cell or text that does not parse gives 0, so ImportWorkbook
        /// skips that amount.
        /// </summary>
        private decimal ReadAmount(OfficeOpenXml.ExcelWorksheet sheet, int rowIndex, int column)
        {
            if (sheet.Cells[ExcelCells.ToCellAddress(rowIndex, column)].Value == null)
            {
                return 0m;
            }
            decimal amount = 0m;
            if (!decimal.TryParse(sheet.Cells[ExcelCells.ToCellAddress(rowIndex, column)].Value.ToString(), out amount))
            {
                return 0m;
            }
            return amount;
        }

        /// <summary>
        /// The setter moves OnConfirmClick from the old item to the new one. Removing a fresh
        /// EventHandler works because delegates with the same target and method compare equal, so
        /// replacing the item never leaves the handler attached twice. Synchronized locks on the
        /// instance for the whole setter.
        /// </summary>
        private LocalizedMenuItem ChangeVoucherNoItem
        {
            get
            {
                LocalizedMenuItem item = changeVoucherNoItem;
                return item;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(OnConfirmClick);
                LocalizedMenuItem item = changeVoucherNoItem;
                if (item != null)
                {
                    item.Click -= handler;
                }
                changeVoucherNoItem = value;
                item = changeVoucherNoItem;
                if (item != null)
                {
                    item.Click += handler;
                }
            }
        }

        /// <summary>
        /// Plain synchronized holder for the first separator, with no handler wiring.
        /// </summary>
        private SpacedSeparator ActionSeparator01
        {
            get
            {
                SpacedSeparator separator = actionSeparator01;
                return separator;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                actionSeparator01 = value;
            }
        }

        /// <summary>
        /// Same detach-and-attach pattern as ChangeVoucherNoItem, here for ToggleAutoNo.
        /// </summary>
        private LocalizedMenuItem AutoNoItem
        {
            get
            {
                LocalizedMenuItem item = autoNoItem;
                return item;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToggleAutoNo);
                LocalizedMenuItem item = autoNoItem;
                if (item != null)
                {
                    item.Click -= handler;
                }
                autoNoItem = value;
                item = autoNoItem;
                if (item != null)
                {
                    item.Click += handler;
                }
            }
        }

        /// <summary>
        /// Plain synchronized holder for the second separator.
        /// </summary>
        private SpacedSeparator ActionSeparator02
        {
            get
            {
                SpacedSeparator separator = actionSeparator02;
                return separator;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                actionSeparator02 = value;
            }
        }

        /// <summary>
        /// Moves the PopulateGrid click handler to whichever item is assigned.
        /// </summary>
        private LocalizedMenuItem CopyVoucherItem
        {
            get
            {
                LocalizedMenuItem item = copyVoucherItem;
                return item;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(PopulateGrid);
                LocalizedMenuItem item = copyVoucherItem;
                if (item != null)
                {
                    item.Click -= handler;
                }
                copyVoucherItem = value;
                item = copyVoucherItem;
                if (item != null)
                {
                    item.Click += handler;
                }
            }
        }

        /// <summary>
        /// Moves the OrderForms click handler to whichever item is assigned.
        /// </summary>
        private LocalizedMenuItem PasteVoucherItem
        {
            get
            {
                LocalizedMenuItem item = pasteVoucherItem;
                return item;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(OrderForms);
                LocalizedMenuItem item = pasteVoucherItem;
                if (item != null)
                {
                    item.Click -= handler;
                }
                pasteVoucherItem = value;
                item = pasteVoucherItem;
                if (item != null)
                {
                    item.Click += handler;
                }
            }
        }

        /// <summary>
        /// Moves the OnBrowseForwardClick click handler to whichever item is assigned.
        /// </summary>
        private LocalizedMenuItem PrintVoucherItem
        {
            get
            {
                LocalizedMenuItem item = printVoucherItem;
                return item;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(OnBrowseForwardClick);
                LocalizedMenuItem item = printVoucherItem;
                if (item != null)
                {
                    item.Click -= handler;
                }
                printVoucherItem = value;
                item = printVoucherItem;
                if (item != null)
                {
                    item.Click += handler;
                }
            }
        }

        /// <summary>
        /// Moves the OnBrowseBackClick click handler to whichever item is assigned.
        /// </summary>
        private LocalizedMenuItem PrintVoucherListItem
        {
            get
            {
                LocalizedMenuItem item = printVoucherListItem;
                return item;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(OnBrowseBackClick);
                LocalizedMenuItem item = printVoucherListItem;
                if (item != null)
                {
                    item.Click -= handler;
                }
                printVoucherListItem = value;
                item = printVoucherListItem;
                if (item != null)
                {
                    item.Click += handler;
                }
            }
        }

        /// <summary>
        /// Items are added only while the drop-down is empty, so repeated layout passes do not add
        /// them twice. The items are the ones OnBeforeScale created, so that method has to run
        /// first.
        /// </summary>
        public override void OnBeforeLayout()
        {
            if (AppConfig.ActiveStatusForm.DropDownItems.Count == 0)
            {
                AppConfig.ActiveStatusForm.DropDownItems.AddRange(new ToolStripItem[]
                {
                ChangeVoucherNoItem, ActionSeparator01, AutoNoItem, ActionSeparator02, CopyVoucherItem, PasteVoucherItem
                });
                AppConfig.ActiveStatusForm.Visible = true;
            }
        }

        /// <summary>
        /// Adds the two print items from OnAfterScale, again only when the pending drop-down is
        /// still empty.
        /// </summary>
        public override void OnAfterLayout()
        {
            if (AppConfig.PendingStatusForm.DropDownItems.Count == 0)
            {
                AppConfig.PendingStatusForm.DropDownItems.AddRange(new ToolStripItem[] { PrintVoucherItem, PrintVoucherListItem });
                AppConfig.PendingStatusForm.Visible = true;
            }
        }

        /// <summary>
        /// Each item is created through its property, so assigning it also attaches its click
        /// handler. SetDefaultText receives this form's object path.
        /// </summary>
        public override void OnBeforeScale()
        {
            ChangeVoucherNoItem = new LocalizedMenuItem();
            ChangeVoucherNoItem.SetLocalizeText(true);
            ChangeVoucherNoItem.SetDefaultText(Utilities.BuildObjectPath(this));
            ChangeVoucherNoItem.Name = StringTable.ChangeVoucherNoName();
            ChangeVoucherNoItem.Text = StringTable.ChangeVoucherNoText();
            ActionSeparator01 = new SpacedSeparator();
            ActionSeparator01.Name = StringTable.Separator01Name();
            AutoNoItem = new LocalizedMenuItem();
            AutoNoItem.SetLocalizeText(true);
            AutoNoItem.SetDefaultText(Utilities.BuildObjectPath(this));
            AutoNoItem.Name = StringTable.AutoNoName();
            AutoNoItem.Text = StringTable.AutoNoText();
            // When CanSubmit() is true, the auto-number item and the separator before it are
            // hidden. Otherwise the separator is shown and the item starts checked.
            if (CanSubmit())
            {
                ActionSeparator01.Visible = false;
                AutoNoItem.Visible = false;
            }
            else
            {
                ActionSeparator01.Visible = true;
                AutoNoItem.Checked = true;
            }
            ActionSeparator02 = new SpacedSeparator();
            ActionSeparator02.Name = StringTable.Separator02Name();
            CopyVoucherItem = new LocalizedMenuItem();
            CopyVoucherItem.SetLocalizeText(true);
            CopyVoucherItem.SetDefaultText(Utilities.BuildObjectPath(this));
            CopyVoucherItem.Name = StringTable.CopyVoucherName();
            CopyVoucherItem.Text = StringTable.CopyVoucherText();
            PasteVoucherItem = new LocalizedMenuItem();
            PasteVoucherItem.SetLocalizeText(true);
            PasteVoucherItem.SetDefaultText(Utilities.BuildObjectPath(this));
            PasteVoucherItem.Name = StringTable.CopyVoucherName();
            PasteVoucherItem.Text = StringTable.PasteVoucherText();
        }

        public override void OnAfterScale()
        {
            PrintVoucherItem = new LocalizedMenuItem();
            PrintVoucherItem.SetLocalizeText(true);
            PrintVoucherItem.SetDefaultText(Utilities.BuildObjectPath(this));
            PrintVoucherItem.Name = StringTable.PrintVoucherName();
            PrintVoucherItem.Text = StringTable.PrintVoucherText();
            PrintVoucherListItem = new LocalizedMenuItem();
            PrintVoucherListItem.SetLocalizeText(true);
            PrintVoucherListItem.SetDefaultText(Utilities.BuildObjectPath(this));
            PrintVoucherListItem.Name = StringTable.PrintVoucherListName();
            PrintVoucherListItem.Text = StringTable.PrintVoucherListText();
        }

        /// <summary>
        /// Builds a print request and hands it to the VoucherPrintForm hosted as the first control
        /// of the given desktop page. The type and a single-voucher range from the second text box
        /// are filled in only when the fourth button is armed; otherwise the request is passed with
        /// its defaults.
        /// </summary>
        private void ShowVoucherReport(int pageIndex)
        {
            VoucherPrintForm.PrintRequest request = new VoucherPrintForm.PrintRequest();
            if (GetFourthButton().Armed)
            {
                request.VoucherType = GetFirstTextBox().Text;
                request.StartVoucherNo = GetSecondTextBox().Text;
                request.EndVoucherNo = GetSecondTextBox().Text;
            }
            ((VoucherPrintForm)MyServices.Forms.MainForm.CompanyDesktop.PageAt(pageIndex).Controls[0]).SetFormValues(request);
        }

        /// <summary>
        /// Works like ShowVoucherReport, but targets a VoucherReportForm page and calls
        /// SetFieldsFromRequest.
        /// </summary>
        private void ShowVoucherList(int pageIndex)
        {
            VoucherReportForm.VoucherPrintRequest request = new VoucherReportForm.VoucherPrintRequest();
            if (GetFourthButton().Armed)
            {
                request.VoucherType = GetFirstTextBox().Text;
                request.StartVoucherNo = GetSecondTextBox().Text;
                request.EndVoucherNo = GetSecondTextBox().Text;
            }
            ((VoucherReportForm)MyServices.Forms.MainForm.CompanyDesktop.PageAt(pageIndex).Controls[0]).SetFieldsFromRequest(request);
        }

        /// <summary>
        /// Nothing changes when originalValue is empty. A checked item is cleared only after
        /// SaveRecordWithDialog succeeds, and short-circuiting skips the dialog entirely when the
        /// item is unchecked, so checking it needs no save.
        /// </summary>
        private void ToggleAutoNo(object sender, EventArgs e)
        {
            if (originalValue.Length == 0 || (AutoNoItem.Checked && !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.AutoNoSettingKey(), StringTable.AutoNoSettingValue(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AutoNoPromptSuffix(), StringTable.DatabaseKind(), AppConfig.LastFileName), true, true)))
            {
                return;
            }
            AutoNoItem.Checked = !AutoNoItem.Checked;
        }
    }
}
