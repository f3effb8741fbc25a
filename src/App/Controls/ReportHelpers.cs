/*
 * Provides two kinds of helpers. The first is date arithmetic: it moves a date forward to a
 * Saturday, the 15th or the month end, then adds a day count in which each full 30 days counts as
 * one calendar month. The second is a set of queries that fill a SchemaNode request, send it to
 * StartupChecks.ActiveStore and turn the returned DataTable into string arrays. AdjustDate picks
 * the forward move by mode and passes its result to AddDaysByMonth, and FormatAdjustedDate formats
 * and reorders the outcome. Each query method reads the shared StartupChecks.DataSource,
 * SessionToken and ActiveStore, calls Reset on a new SchemaNode before filling it, and passes
 * caller values through EscapeValue before joining them into condition text.
 */
using System;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Data;
using Branches;
using Localization;

namespace App.Controls
{
    internal static class ReportHelpers
    {

        /// <summary>
        /// Steps forward one day at a time until the day is the 15th or the month's last day, so
        /// days 1 to 15 go to the 15th and later days go to the month end. A date already on either
        /// day is returned unchanged with its time of day. Example: 16 Feb 2024 becomes 29 Feb
        /// 2024.
        /// </summary>
        private static DateTime NextMidOrMonthEnd(DateTime date)
        {
            int year = date.Year;
            int month = date.Month;
            int daysInMonth;
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    {
                        daysInMonth = 31;
                        break;
                    }
                case 4:
                case 6:
                case 9:
                case 11:
                    {
                        daysInMonth = 30;
                        break;
                    }
                case 2:
                default:
                    {
                        // Gregorian leap rule: divisible by 4, except centuries not divisible by
                        // 400, so 2000 gives 29 days and 1900 gives 28.
                        if (year % 4 == 0 & (year % 100 != 0 | year % 400 == 0))
                        {
                            daysInMonth = 29;
                        }
                        else
                        {
                            daysInMonth = 28;
                        }
                        break;
                    }
            }
            // The loop cannot cross into the next month, because it reaches the 15th or
            // daysInMonth first.
            while (date.Day != 15 && date.Day != daysInMonth)
                date += new TimeSpan(1, 0, 0, 0);
            return date;
        }
        /// <summary>
        /// Steps day by day to the last day of the date's own month, so 10 Apr becomes 30 Apr and a
        /// month-end date comes back as is.
        /// </summary>
        private static DateTime MonthEnd(DateTime date)
        {
            int year = date.Year;
            int month = date.Month;
            int daysInMonth;
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    {
                        daysInMonth = 31;
                        break;
                    }
                case 4:
                case 6:
                case 9:
                case 11:
                    {
                        daysInMonth = 30;
                        break;
                    }
                case 2:
                default:
                    {
                        if (year % 4 == 0 & (year % 100 != 0 | year % 400 == 0))
                        {
                            daysInMonth = 29;
                        }
                        else
                        {
                            daysInMonth = 28;
                        }
                        break;
                    }
            }
            while (date.Day != daysInMonth)
                date += new TimeSpan(1, 0, 0, 0);
            return date;
        }
        private static DateTime NextSaturday(DateTime date)
        {
            // Weekday with a Sunday-first week returns 1 for Sunday through 7 for Saturday, so
            // this moves to the coming Saturday and returns a Saturday unchanged.
            while (DateAndTime.Weekday(date, FirstDayOfWeek.Sunday) != 7)
                date += new TimeSpan(1, 0, 0, 0);
            return date;
        }
        /// <summary>
        /// Each whole 30 of days advances the month by one. The day is then kept, clamped to the
        /// new month's length, or pinned to its last day if the start was a month end, and the
        /// remaining days are added with roll-over. The result has no time of day because it is
        /// rebuilt from year, month and day.
        /// </summary>
        private static DateTime AddDaysByMonth(DateTime date, int days)
        {
            int year = date.Year;
            int month = date.Month;
            int day = date.Day;
            bool wasMonthEnd = false;
            int daysInMonth;
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    {
                        daysInMonth = 31;
                        break;
                    }
                case 4:
                case 6:
                case 9:
                case 11:
                    {
                        daysInMonth = 30;
                        break;
                    }
                case 2:
                default:
                    {
                        if (year % 4 == 0 & (year % 100 != 0 | year % 400 == 0))
                        {
                            daysInMonth = 29;
                        }
                        else
                        {
                            daysInMonth = 28;
                        }
                        break;
                    }
            }
            // Recorded before months are added so a month-end start stays a month end. Example: 30
            // Apr plus 30 days gives 31 May, not 30 May.
            if (day == daysInMonth)
            {
                wasMonthEnd = true;
            }
            // Example: 75 days gives two months with 15 left over. Month 13 wraps to 1 and
            // increments the year.
            while (days >= 30)
            {
                days = days - 30;
                month = month + 1;
                if (month > 12)
                {
                    month = month - 12;
                    year = year + 1;
                }
            } //while
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    {
                        daysInMonth = 31;
                        break;
                    }
                case 4:
                case 6:
                case 9:
                case 11:
                    {
                        daysInMonth = 30;
                        break;
                    }
                case 2:
                default:
                    {
                        if (year % 4 == 0 & (year % 100 != 0 | year % 400 == 0))
                        {
                            daysInMonth = 29;
                        }
                        else
                        {
                            daysInMonth = 28;
                        }
                        break;
                    }
            }
            if (wasMonthEnd)
            {
                day = daysInMonth;
            }
            else
            {
                // Clamps a day that does not exist in the target month. Example: 30 Jan 2023 plus
                // 30 days gives 28 Feb 2023.
                if (day > daysInMonth)
                {
                    day = daysInMonth;
                }
            }
            // Leftover days under 30 are added here, and the loop below carries any overflow into
            // later months. A negative days value skips the month loop and is added directly; if
            // it takes day below 1, the DateTime constructor throws ArgumentOutOfRangeException.
            day = day + days;
            // Trace: 31 Jan 2023 plus 45 days moves to month 2 with 15 left and pins the day to
            // 28. Day 43 then exceeds 28, so 15 carries into March and the result is 15 Mar 2023.
            while (true)
            {
                switch (month)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        {
                            daysInMonth = 31;
                            break;
                        }
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        {
                            daysInMonth = 30;
                            break;
                        }
                    case 2:
                    default:
                        {
                            if (year % 4 == 0 & (year % 100 != 0 | year % 400 == 0))
                            {
                                daysInMonth = 29;
                            }
                            else
                            {
                                daysInMonth = 28;
                            }
                            break;
                        }
                }
                if (day <= daysInMonth)
                    break;
                day = day - daysInMonth;
                month = month + 1;
                if (month > 12)
                {
                    month = month - 12;
                    year = year + 1;
                }
            }
            DateTime result = new DateTime(year, month, day);
            return result;
        }
        /// <summary>
        /// Returns one column's values for rows that match the given value. The value passes
        /// through EscapeValue before it is joined into the condition text. The array has one entry per
        /// returned row, so an empty result gives an empty array.
        /// </summary>
        public static string[] QueryValues(string value)
        {
            SchemaNode tbCreator = new SchemaNode();


            // Reset is called before any field is set, the same order every query method here
            // follows.
            tbCreator.Reset();

            tbCreator.Title = StartupChecks.DataSource;
            tbCreator.Description = StartupChecks.SessionToken;
            tbCreator.Note = StringTable.CachedString212();
            tbCreator.Flagged = true;
            tbCreator.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString213());

            // The condition text has three pieces joined by CachedString217. First comes a match
            // of column CachedString214 against the escaped value, then AndKeyword, then a
            // condition on the same column used for Name and Mapping.
            string tbCreatorWhere = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString214()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(value) + StringTable.CachedString216();
            tbCreatorWhere += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            tbCreatorWhere += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString213()) + StringTable.CachedString218();
            tbCreator.Alias = tbCreatorWhere;

            tbCreator.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString213());

            tbCreator.Destination = StringTable.CachedString219();

            // Only column CachedString220 of each returned row is read, and ToString turns a
            // DBNull cell into an empty string.
            DataTable dt = StartupChecks.ActiveStore.QueryTable(tbCreator);

            string[] values = new string[dt.Rows.Count - 1 + 1];
            for (int i = 0, loopTo = dt.Rows.Count - 1; i <= loopTo; i++)
                values[i] = dt.Rows[i][StringTable.CachedString220()].ToString();
            return values;
        }
        public static DateTime AdjustDate(DateTime date, int mode, int days)
        {
            DateTime result = date;
            var selector = mode;
            switch (selector)
            {
                case 0:
                    {
                        result = AddDaysByMonth(date, days);
                        break;
                    }
                case 1:
                    {
                        result = AddDaysByMonth(NextSaturday(date), days);
                        break;
                    }
                case 2:
                    {
                        result = AddDaysByMonth(NextMidOrMonthEnd(date), days);
                        break;
                    }
                case 3:
                    {
                        result = AddDaysByMonth(MonthEnd(date), days);
                        break;
                    }
            }
            return result;
        }
        public static string FormatAdjustedDate(DateTime date, int mode, int days)
        {
            DateTime adjusted = AdjustDate(date, mode, days);
            string text = adjusted.ToString(AppConfig.OutputFormat);
            // Reorders the formatted text as characters 4 to 7, then 2 to 3, then 0 to 1. If
            // OutputFormat yields day, month and four-digit year, as in 31012024, the result is
            // 20240131. Text shorter than 8 characters makes Substring throw.
            string formatted = text.Substring(4, 4) + text.Substring(2, 2) + text.Substring(0, 2);
            return formatted;
        }

        /// <summary>
        /// Collects every value of columns CachedString222, 223 and 224 from rows whose
        /// CachedString214 column matches value, skipping values equal to GetText4(). Returns them
        /// as one list, sorted ascending with duplicates removed.
        /// </summary>
        public static string[] QueryUniqueDates(string value)
        {
            DataTable dt = new DataTable();
            SchemaNode tbCreator = new SchemaNode();

            // The local table has only this string column, so all three source columns land in it
            // and sort and de-duplicate together.
            dt.Columns.Add(new DataColumn(StringTable.CachedString221(), typeof(string)));


            tbCreator.Reset();

            tbCreator.Title = StartupChecks.DataSource;
            tbCreator.Description = StartupChecks.SessionToken;
            tbCreator.Note = StringTable.CachedString212();

            string tbCreatorText = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString222());
            // Name lists the three columns separated by GetText37().
            tbCreatorText += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString223());
            tbCreatorText += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString224());
            tbCreator.Name = tbCreatorText;

            tbCreator.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString214()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(value) + StringTable.CachedString216();

            tbCreator.Destination = StringTable.CachedString225();

            DataTable result = StartupChecks.ActiveStore.QueryTable(tbCreator);

            for (int i = 0, loopTo = result.Rows.Count - 1; i <= loopTo; i++)
            {
                // The ?? operators treat a null on either side as an empty string for the
                // comparison.
                if ((result.Rows[i][StringTable.CachedString222()].ToString() ?? "") != (StringTable.GetText4() ?? ""))
                {
                    // Rows.Add() with no arguments appends a blank row, which is then filled
                    // through the last index.
                    dt.Rows.Add();
                    dt.Rows[dt.Rows.Count - 1][StringTable.CachedString221()] = RuntimeHelpers.GetObjectValue(result.Rows[i][StringTable.CachedString222()]);
                }

                if ((result.Rows[i][StringTable.CachedString223()].ToString() ?? "") != (StringTable.GetText4() ?? ""))
                {
                    dt.Rows.Add();
                    dt.Rows[dt.Rows.Count - 1][StringTable.CachedString221()] = RuntimeHelpers.GetObjectValue(result.Rows[i][StringTable.CachedString223()]);
                }

                if ((result.Rows[i][StringTable.CachedString224()].ToString() ?? "") != (StringTable.GetText4() ?? ""))
                {
                    dt.Rows.Add();
                    dt.Rows[dt.Rows.Count - 1][StringTable.CachedString221()] = RuntimeHelpers.GetObjectValue(result.Rows[i][StringTable.CachedString224()]);
                }
            }

            var dv = new DataView(dt) { Sort = StringTable.CachedString221() };
            // ToTable with distinct set to true keeps one row per value, and the view's Sort
            // orders them ascending, so B, A, B becomes A, B.
            DataTable dtSorted = dv.ToTable(true, new string[] { StringTable.CachedString221() });
            string[] values = new string[dtSorted.Rows.Count - 1 + 1];
            for (int i = 0, loopTo = dtSorted.Rows.Count - 1; i <= loopTo; i++)
                values[i] = dtSorted.Rows[i][StringTable.CachedString221()].ToString();
            return values;
        }

        public static object[] QuerySingle(string value)
        {
            // Wraps the single value in an array, so the result has the same three-list shape that
            // QueryByColumns returns.
            object[] lists = QueryByColumns(new string[] { value });
            return lists;
        }
        /// <summary>
        /// Returns three string arrays, one each for columns CachedString222, 223 and 224. Each
        /// holds the distinct sorted values of that column over rows matching any entry of values,
        /// plus one leading entry where the rules below add it.
        /// </summary>
        public static object[] QueryByColumns(string[] values)
        {
            SchemaNode tbCreator = new SchemaNode();
            // Each list starts with one slot, so the no-rows branches can store GetText4() at
            // index 0.
            string[] string1 = new string[1];
            string[] string2 = new string[1];
            string[] string3 = new string[1];
            int num;
            DataTable data;
            DataView view;
            DataTable dtSorted;

            tbCreator.Reset();

            tbCreator.Title = StartupChecks.DataSource;
            tbCreator.Description = StartupChecks.SessionToken;
            tbCreator.Note = StringTable.CachedString212();
            string tbCreatorText = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString222());
            tbCreatorText += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString223());
            tbCreatorText += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString224());
            tbCreator.Name = tbCreatorText;


            // The condition starts from GetText4(), and for an empty values array it stays only
            // that text.
            string tbCreatorWhere = StringTable.GetText4();

            for (int i = 0, loopTo = values.GetLength(0) - 1; i <= loopTo; i++)
            {

                // From the second value on, each condition is preceded by AllColumns() padded with
                // CachedString217 on both sides, so two values give cond1, joiner, cond2.
                if (i > 0)
                {
                    tbCreatorWhere = tbCreatorWhere + StringTable.CachedString217() + StartupChecks.ActiveStore.AllColumns() + StringTable.CachedString217();
                }

                tbCreatorWhere = tbCreatorWhere + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString212(), StringTable.CachedString214()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(values[i]) + StringTable.CachedString216();
            }

            tbCreator.Alias = tbCreatorWhere;
            tbCreator.Destination = StringTable.CachedString225();

            data = StartupChecks.ActiveStore.QueryTable(tbCreator);

            view = new DataView(data) { Sort = StringTable.CachedString222() };
            // Distinct ascending values of the first column. The other two columns are sorted
            // separately from the same data below.
            dtSorted = view.ToTable(true, new string[] { StringTable.CachedString222() });

            if (dtSorted.Rows.Count == 0)
            {
                string1[0] = StringTable.GetText4();
            }
            else
            {
                // If the first sorted value is blank after trimming, num is 0 and that row serves
                // as the leading entry. Otherwise num is 1 and GetText4() goes in at index 0,
                // shifting every value up one place. Example: distinct A, B gives [GetText4(), A,
                // B], and distinct blank, A gives [blank, A].
                if (dtSorted.Rows[0][StringTable.CachedString222()].ToString().Trim().Length == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }

                // Length works out to Rows.Count + num.
                string1 = new string[dtSorted.Rows.Count + num - 1 + 1];
                if (num == 1)
                {
                    string1[0] = StringTable.GetText4();
                }

                for (int i = 0, loopTo1 = dtSorted.Rows.Count - 1; i <= loopTo1; i++)
                    string1[i + num] = dtSorted.Rows[i][StringTable.CachedString222()].ToString();
            }

            // Same procedure for the second column, reusing view and num.
            view = new DataView(data) { Sort = StringTable.CachedString223() };
            dtSorted = view.ToTable(true, new string[] { StringTable.CachedString223() });

            if (dtSorted.Rows.Count == 0)
            {
                string2[0] = StringTable.GetText4();
            }
            else
            {
                if (dtSorted.Rows[0][StringTable.CachedString223()].ToString().Trim().Length == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }

                string2 = new string[dtSorted.Rows.Count + num - 1 + 1];
                if (num == 1)
                {
                    string2[0] = StringTable.GetText4();
                }

                for (int i = 0, loopTo2 = dtSorted.Rows.Count - 1; i <= loopTo2; i++)
                    string2[i + num] = dtSorted.Rows[i][StringTable.CachedString223()].ToString();
            }

            // Same procedure for the third column.
            view = new DataView(data) { Sort = StringTable.CachedString224() };
            dtSorted = view.ToTable(true, new string[] { StringTable.CachedString224() });

            if (dtSorted.Rows.Count == 0)
            {
                string3[0] = StringTable.GetText4();
            }
            else
            {
                if (dtSorted.Rows[0][StringTable.CachedString224()].ToString().Trim().Length == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }

                string3 = new string[dtSorted.Rows.Count + num - 1 + 1];
                if (num == 1)
                {
                    string3[0] = StringTable.GetText4();
                }

                for (int i = 0, loopTo3 = dtSorted.Rows.Count - 1; i <= loopTo3; i++)
                    string3[i + num] = dtSorted.Rows[i][StringTable.CachedString224()].ToString();
            }


            // The order here matches the column order in Name: 222, then 223, then 224.
            object[] result = { string1, string2, string3 };
            return result;
        }
    }
}
