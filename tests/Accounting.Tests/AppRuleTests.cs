using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using App;
using App.Controls;
using Localization;
using Xunit;

namespace Accounting.Tests
{
    public class AppRuleTests : IDisposable
    {
        private readonly List<string> dirs = new List<string>();

        private string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid().ToString("N"));
            dirs.Add(Directory.CreateDirectory(dir).FullName);
            return dir;
        }

        public void Dispose()
        {
            foreach (string dir in dirs) try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static string Jpeg(string dir, string name, int width)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bitmap = new Bitmap(width, 40))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        private static int PageCount(string pdf)
        {
            return new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages;
        }

        // ---- Jobs ----

        [Fact]
        public void SaveImagesAsPdfWritesOnePagePerImage()
        {
            string dir = TempDir(), saved = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir; // the re-encoded JPEG goes to a relative temporary path
            try
            {
                string pdf = Path.Combine(dir, "scan.pdf");
                PdfTools.SaveImagesAsPdf(pdf, new List<string> { Jpeg(dir, "a.jpg", 60), Jpeg(dir, "b.jpg", 80) });
                Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
                Assert.Equal(2, PageCount(pdf));
                Assert.Equal(3, Directory.GetFiles(dir).Length); // the temporary JPEG was removed
            }
            finally { Environment.CurrentDirectory = saved; }
        }

        [Fact]
        public void MergePdfsJoinsEveryPageOfEverySource()
        {
            string dir = TempDir();
            string one = Path.Combine(dir, "one.pdf"), two = Path.Combine(dir, "two.pdf"), merged = Path.Combine(dir, "all.pdf");
            PdfTools.SaveImageAsPdf(one, Jpeg(dir, "a.jpg", 60));
            PdfTools.MergePdfs(new List<string> { one, one }, two);
            PdfTools.MergePdfs(new List<string> { two, one }, merged);
            Assert.Equal(2, PageCount(two));
            Assert.Equal(3, PageCount(merged));
        }

        [Fact]
        public void CryptoHelperRoundTripsTextAndComputesKnownDigests()
        {
            byte[] key = Encoding.ASCII.GetBytes("0123456789abcdefFEDCBA98"), iv = Encoding.ASCII.GetBytes("ivivivi8");
            string cipher = CryptoHelper.EncryptString("user|päss wörd", key, iv);
            Assert.Equal(24, Convert.FromBase64String(cipher).Length); // 16 UTF-8 bytes pad to three 8-byte blocks
            Assert.Equal("user|päss wörd", CryptoHelper.DecryptString(cipher, key, iv));
            Assert.Equal(CryptoHelper.FromHex("900150983cd24fb0d6963f7d28e17f72"), CryptoHelper.Md5Hash(Encoding.ASCII.GetBytes("abc")));
            Assert.Equal(CryptoHelper.FromHex("d41d8cd98f00b204e9800998ecf8427e"), CryptoHelper.Md5HashText(""));
            Assert.Equal(new byte[] { 0x0A, 0xFF }, CryptoHelper.FromHex("0aFF"));
            Assert.Equal("äb€", CryptoHelper.FromBase64(CryptoHelper.ToBase64("äb€")));
        }

        [Theory]
        [InlineData("20240131", 1, "20240229")]   // leap February clamps to 29
        [InlineData("20230131", 1, "20230228")]
        [InlineData("19000131", 1, "19000228")]   // century year, not leap
        [InlineData("20000131", 1, "20000229")]   // 400-year rule, leap
        [InlineData("20240331", 1, "20240430")]   // 30-day month
        [InlineData("20241115", 14, "20260115")]  // carries into the year
        [InlineData("20240315", -14, "20230115")] // borrows from the year
        [InlineData("20240131", 0, "20240131")]
        public void DateHelperAddMonthsWrapsYearsAndClampsDays(string date, int months, string expected)
        {
            Assert.Equal(expected, DateHelper.AddMonths(date, months));
        }

        [Fact]
        public void DateHelperConvertsCompactDates()
        {
            Assert.Equal("15/03/2024", DateHelper.FormatDate("20240315", "/", false));
            Assert.Equal("15.03.24", DateHelper.FormatDate(new DateTime(2024, 3, 15), ".", true));
            Assert.Equal("20240315", DateHelper.ReverseDateParts("15/03/2024"));
            Assert.Equal(new DateTime(2024, 2, 29), DateHelper.ParseDate("20240229"));
            Assert.Equal(new string(' ', 8), DateHelper.FormatCompactDate(DateHelper.ParseDate("   ")));
            Assert.Equal(366, DateHelper.GetDaysBetween("20250101", "20240101"));
            Assert.Equal(0, DateHelper.GetDaysBetween("20250101", " "));
            Assert.Equal("20240301", DateHelper.AddDays("20240228", 2));
            Assert.Equal("20231231", DateHelper.AddDays("20240101", -1));
            Assert.Equal("  ", DateHelper.AddDays("  ", 5));
            Assert.True(DateHelper.IsLeapYear("20000101"));
            Assert.False(DateHelper.IsLeapYear("21000101"));
            Assert.False(DateHelper.IsLeapYear(" "));
        }

        [Theory]
        [InlineData(2024, "2024-02-10", "2024-09-17")] // no leap month
        [InlineData(2023, "2023-01-22", "2023-09-29")] // leap month before the eighth
        [InlineData(2006, "2006-01-29", "2006-10-06")] // leap month at position 8 (leap seventh)
        [InlineData(2014, "2014-01-31", "2014-09-08")] // leap month after the eighth
        public void FestivalDatesFollowTheLunisolarCalendar(int year, string newYear, string midAutumn)
        {
            Assert.Equal(DateTime.Parse(newYear), FestivalDates.LunarNewYear(year));
            Assert.Equal(DateTime.Parse(midAutumn), FestivalDates.MidAutumnDate(year));
        }

        [Fact]
        public void DateTextBoxReadsTypedDates()
        {
            var box = new DateTextBox();
            box.Text = "15/03/2024";
            Assert.Equal("20240315", box.IsoDate);
            Assert.Equal(new DateTime(2024, 3, 15), box.DateValue);
            box.Text = "15/03/24";
            Assert.Equal(DateTime.MinValue, box.DateValue);
        }

        [Theory]
        [InlineData("31/04/2024", "30")]
        [InlineData("30/02/2024", "29")]
        [InlineData("29/02/2023", "28")]
        [InlineData("29/02/1900", "28")]
        [InlineData("29/02/2000", "29")]
        [InlineData("31/12/2024", "31")]
        public void DateTextBoxNormalizeDateClampsTheDay(string text, string day)
        {
            var box = new DateTextBox();
            box.Text = text;
            box.NormalizeDate();
            Assert.Equal(day, box.DayPart);
        }

        [Fact]
        public void DateTextBoxLeaveRefillsADateWithoutYearAndRaisesDayZero()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var box = new DateTextBox { FillMode = DateTextBox.DatePreset.Custom, PresetText = "20240101" };
                var next = new System.Windows.Forms.TextBox();
                form.Controls.Add(box);
                form.Controls.Add(next);
                form.Show();
                string sep = StringTable.CachedString254();
                // The separators are hidden strings, so the digits are given as OnLeave sees them
                // once the separators are taken out.
                form.ActiveControl = box;
                box.Text = "1205    "; // day and month typed, year left blank
                form.ActiveControl = next;
                Assert.Equal("01" + sep + "01" + sep + "2024", box.Text); // refilled from the preset
                form.ActiveControl = box;
                box.Text = "00052024";
                form.ActiveControl = next;
                Assert.Equal("01" + sep + "05" + sep + "2024", box.Text);
            }
        }

        [Fact]
        public void DateEditingControlLeavesABlankHintCellBlank()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var grid = new System.Windows.Forms.DataGridView();
                grid.Columns.Add(new StyledTextColumn { ShowHint = true });
                grid.Rows.Add();
                var box = new DateEditingControl { EditingControlDataGridView = grid };
                var other = new System.Windows.Forms.TextBox { Top = 200 };
                grid.Controls.Add(box);
                form.Controls.Add(grid);
                form.Controls.Add(other);
                form.Show();
                grid.CurrentCell = grid[0, 0];
                foreach (string blank in new[] { "", new string(' ', 10) }) // empty, and blanked by Delete
                {
                    box.Text = blank;
                    box.Focus();
                    other.Focus();
                    Assert.Equal(blank, box.Text);
                }
            }
        }

        [Fact]
        public void GridColumnsShowTheBackColourOfTheSelectedPair()
        {
            // Set as the designers do: the normal pair selected, then both back colours.
            Color white = Color.FromArgb(255, 255, 255), yellow = Color.FromArgb(255, 255, 208);
            var text = new StyledTextColumn2 { UseSystemColors = true, NormalBackColor = white, HighlightBackColor = yellow };
            var check = new ThemedCheckBoxColumn { UseDefaultColors = true, WindowBackColor = white, AlternateBackColor = yellow };
            var combo = new ThemedComboBoxColumn { UseDefaultColors = true, WindowBackColor = white, AlternateBackColor = yellow };
            Func<Color[]> backs = () => new[] { text.DefaultCellStyle.BackColor, check.DefaultCellStyle.BackColor, combo.DefaultCellStyle.BackColor };
            Assert.Equal(new[] { white, white, white }, backs());
            text.ResetColors();
            check.ResetColors();
            combo.ResetColors();
            Assert.Equal(new[] { SystemColors.Window, SystemColors.Window, SystemColors.Window }, backs());
            text.UseSystemColors = false;
            check.UseDefaultColors = false;
            combo.UseDefaultColors = false;
            text.ResetColors();
            check.ResetColors();
            combo.ResetColors();
            Assert.Equal(new[] { yellow, yellow, yellow }, backs());
        }

        [Fact]
        public void NumericTextBoxRoundsItsValueAndReadsNonNumbersAsZero()
        {
            var box = new NumericTextBox();
            box.SetValue(2.345m);
            Assert.Equal(2.35m, box.GetValue());
            box.SetDecimalPlaces(0);
            box.SetValue(-7.5m);
            Assert.Equal(-8m, box.GetValue());
            box.Text = "12a";
            Assert.Equal(0m, box.GetValue());
        }

        [Fact]
        public void NumericTextBoxBackspaceDeletesAndALoneSeparatorLeavesBlank()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var box = new NumericTextBox();
                var next = new System.Windows.Forms.TextBox();
                form.Controls.Add(box);
                form.Controls.Add(next);
                form.Show();
                form.ActiveControl = box;
                box.Text = "123";
                box.SelectionStart = 3;
                TypeKey(box, '\b');
                Assert.Equal("12", box.Text);
                box.Text = "";
                TypeKey(box, '.'); // only the decimal separator
                form.ActiveControl = next;
                Assert.Equal(StringTable.GetText4(), box.Text);
            }
        }

        private static void TypeKey(System.Windows.Forms.Control control, char key)
        {
            var message = System.Windows.Forms.Message.Create(control.Handle, 0x102 /* WM_CHAR */, (IntPtr)key, IntPtr.Zero);
            control.WindowTarget.OnMessage(ref message);
        }

        private static DataTable Accounts()
        {
            var t = new DataTable();
            t.Columns.Add("code", typeof(string));
            t.Columns.Add("kind", typeof(int));
            t.Columns.Add("amount", typeof(decimal));
            t.Rows.Add("C", 2, 3.5m);
            t.Rows.Add("A", 1, DBNull.Value);
            t.Rows.Add("B", 2, 1m);
            t.Rows.Add("D", 1, 4m);
            return t;
        }

        [Fact]
        public void RowCursorWalksTheTableToItsEnd()
        {
            var cursor = new RowCursor(Accounts());
            var codes = new StringBuilder();
            for (cursor.MoveFirst(); !cursor.IsEof(); cursor.MoveNext()) codes.Append(cursor.GetString("code"));
            Assert.Equal("CABD", codes.ToString());
            cursor.MoveNext();
            Assert.Equal(4, cursor.Position());
            cursor.SetPosition(1);
            Assert.Equal(0m, cursor.GetDecimal("amount"));
            Assert.Equal(1, cursor.GetInt32("kind"));
            cursor.SetPosition(-1);
            Assert.True(cursor.IsEof());
        }

        [Fact]
        public void RowCursorSeeksTheFirstOfEqualKeysInTheCurrentIndex()
        {
            var cursor = new RowCursor(Accounts());
            cursor.AddIndex("kind, code", "byKind");
            cursor.AddIndex("kind", "kindOnly");
            cursor.UseIndex("byKind");
            Assert.True(cursor.Seek(2, "C"));
            Assert.Equal(3, cursor.Position());
            cursor.UseIndex("kindOnly");
            Assert.True(cursor.Seek(2));
            cursor.MoveNext();
            Assert.False(cursor.IsEof());
            cursor.MoveNext();
            Assert.True(cursor.IsEof()); // both kind-2 rows were visited from the first of them
            Assert.False(cursor.Seek(9));
            Assert.True(cursor.IsEof());
            cursor.SelectIndex(0);
            cursor.MoveFirst();
            Assert.Equal("C", cursor.GetString("code"));
            Assert.Throws<ArgumentException>(() => cursor.UseIndex("missing"));
        }

        [Fact]
        public void RowCursorBookmarksNumberRowsUnderTheirOwnIndex()
        {
            var cursor = new RowCursor(Accounts());
            cursor.CreateBookmark("mark", "marks");
            for (cursor.MoveFirst(); !cursor.IsEof(); cursor.MoveNext()) cursor.SetBookmark("mark", 10 - cursor.Position());
            Assert.Equal(typeof(int), cursor.Table().Columns["mark"].DataType);
            cursor.UseIndex("marks");
            Assert.True(cursor.Seek(9));
            Assert.Equal("A", cursor.GetString("code"));
            cursor.RemoveBookmark("marks");
            cursor.MoveFirst();
            Assert.Equal("C", cursor.GetString("code")); // back to the table's own order
            Assert.Throws<ArgumentException>(() => cursor.UseIndex("marks"));
        }

        // ---- Rules ----

        [Fact]
        public void TextPackerRoundTripsThroughPrefixAndSuffix()
        {
            string text = string.Concat(System.Linq.Enumerable.Repeat("Ledger Überweisung 42; ", 40));
            var packer = new TextPacker(Encoding.UTF8, text, TextPacker.InputKind.Plain, "", "<<", ">>");
            string payload = packer.GetPayload();
            Assert.StartsWith("<<", payload);
            Assert.EndsWith(">>", payload);
            Assert.True(packer.GetCompressionRatio() < 0.2);
            Assert.Equal(text, new TextPacker(Encoding.UTF8, payload, TextPacker.InputKind.Encoded, "", "<<", ">>").GetPlainText());

            packer.SetPlainText("");
            Assert.Equal("", packer.GetPayload()); // no prefix or suffix around an empty payload
            packer.SetPayload("not base64 at all");
            Assert.Equal("", packer.GetPlainText());
        }

        [Fact]
        public void TextPackerPasswordEncryptsAndReencodes()
        {
            var plain = new TextPacker(Encoding.UTF8, "secret ledger", TextPacker.InputKind.Plain);
            var locked = new TextPacker(Encoding.UTF8, "secret ledger", TextPacker.InputKind.Plain, "pw");
            Assert.NotEqual(plain.GetPayload(), locked.GetPayload());
            plain.SetPassword("pw"); // re-encodes the plain text under the password
            Assert.Equal(locked.GetPayload(), plain.GetPayload());
            Assert.Equal("secret ledger", new TextPacker(Encoding.UTF8, locked.GetPayload(), TextPacker.InputKind.Encoded, "pw").GetPlainText());
            var reader = new TextPacker(Encoding.UTF8, locked.GetPayload(), TextPacker.InputKind.Encoded, "wrong");
            Assert.Equal("", reader.GetPlainText());
            reader.SetPassword("pw"); // decodes the held payload again
            Assert.Equal("secret ledger", reader.GetPlainText());
        }

        [Theory]
        [InlineData(null, 2166136261u)]
        [InlineData("", 2166136261u)]
        [InlineData("a", 0xE40C292Cu)]
        [InlineData("foobar", 0xBF9CF968u)]
        public void Fnv1aHashMatchesTheReferenceValues(string text, uint hash)
        {
            Assert.Equal(hash, Branches.Fnv1aHasher.ComputeHash(text));
        }

        [Theory]
        [InlineData(1, 1, "A")]
        [InlineData(7, 26, "Z")]
        [InlineData(3, 27, "AA")]
        [InlineData(12, 28, "AB")]
        [InlineData(10, 52, "AZ")]
        [InlineData(2, 702, "ZZ")]
        public void CellReferencesAndColumnLettersAgree(int row, int column, string letters)
        {
            string empty = StringTable.GetText4();
            Assert.Equal(empty + letters + row, ExcelCells.ToCellAddress(row, column));
            Assert.Equal(empty + letters, ExcelCells.ToCellReference(row, column, ExcelCells.ReferenceStyle.Letters));
            Assert.Equal(empty + row, ExcelCells.ToCellReference(row, column, ExcelCells.ReferenceStyle.Digits));
            Assert.Equal(empty + letters + row, RangeHelper.CellReference(row, column));
            Assert.Equal(empty + letters, RangeHelper.CellReference(row, column, RangeHelper.AddressPart.Column));
            Assert.Equal(empty + row, RangeHelper.CellReference(row, column, RangeHelper.AddressPart.Row));
            Assert.Equal(column, ExcelCells.ColumnToIndex(letters.ToLower()));
        }

        [Fact]
        public void BuildSchemaFromGridReadsFiveColumnRows()
        {
            FieldTable schema = DataTableLoader.BuildSchemaFromGrid(new string[,] {
                { "Code", "C", "0", "10", StringTable.CachedString411() },
                { "Amount", "N", "2", "12", "" } });
            Assert.Equal(2, schema.GetRowCount());
            Assert.Equal("code", schema.GetName(0));
            Assert.True(schema.GetIndexed(0));
            Assert.False(schema.GetIndexed(1));
            Assert.Equal(2, schema.GetDecimals(1));
            Assert.Equal(12, schema.GetLength(1));
            Assert.Equal(0, DataTableLoader.BuildSchemaFromGrid(new string[0, 5]).GetRowCount());
            Assert.Throws<InvalidCastException>(() => DataTableLoader.BuildSchemaFromGrid(new string[,] { { "x", "C", "two", "1", "" } }));
        }

        [Fact]
        public void FileCacheMonitorDropsUnlockedFilesAndKeepsLockedOnes()
        {
            string dir = TempDir();
            string free = Path.Combine(dir, "free.tmp"), held = Path.Combine(dir, "held.tmp");
            File.WriteAllText(free, "x");
            File.WriteAllText(held, "x");
            var monitor = new FileCacheMonitor();
            monitor.Watch(free, FileCacheMonitor.WatchMode.Immediate);
            monitor.Watch(held, FileCacheMonitor.WatchMode.Immediate);
            using (new FileStream(held, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal(1, monitor.CountWatched());
                Assert.Equal(new List<string> { held }, monitor.GetPaths());
            }
            Assert.False(File.Exists(free));
            Assert.True(File.Exists(held));
        }

        [Fact]
        public void FileCacheMonitorConfirmModeDeletesOnlyWhenAsked()
        {
            string dir = TempDir();
            string kept = Path.Combine(dir, "kept.tmp"), done = Path.Combine(dir, "done.tmp");
            File.WriteAllText(kept, "x");
            File.WriteAllText(done, "x");
            var monitor = new FileCacheMonitor();
            monitor.AddChangeHandler(args => args.SetDeleteRequested(args.GetFilePath() == done));
            monitor.Watch(kept, FileCacheMonitor.WatchMode.Confirm);
            monitor.Watch(done, FileCacheMonitor.WatchMode.Confirm);
            Thread.Sleep(300);
            File.AppendAllText(kept, "y");
            File.AppendAllText(done, "y");
            for (int i = 0; i < 50 && File.Exists(done); i++) Thread.Sleep(100);
            Assert.False(File.Exists(done));
            Assert.True(File.Exists(kept));
        }
    }
}
