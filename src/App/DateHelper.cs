/*
 * Converts between DateTime values and eight-character yyyyMMdd strings and does calendar
 * arithmetic on those strings. ParseDate and FormatCompactDate are the conversion points most
 * methods pass through: the month-boundary helpers build a string, parse it, shift it with
 * DateTime arithmetic and format it back. Display methods slice the compact string at fixed
 * offsets and join day, month and year with a separator. Blank strings and DateTime.MinValue both
 * stand for an empty date.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using App.Controls;

namespace App
{
    sealed class DateHelper
    {
        public static string GetStoredValue()
        {
            return Localization.StringTable.CachedString382();
        }

        /// <summary>
        /// Passes today's compact date to GetLastDayOfMonth, so its month-12 and next-month rules
        /// apply.
        /// </summary>
        public static string GetEndOfCurrentMonth()
        {
            return GetLastDayOfMonth(FormatCompactDate(DateAndTime.Today));
        }

        public static string GetCurrentMonthStart()
        {
            return GetMonthStart(FormatCompactDate(DateAndTime.Today));
        }

        /// <summary>
        /// Reads year, month and day from offsets 0, 4 and 6, so "20240307" becomes 7 March 2024. A
        /// blank string yields new DateTime(), which equals DateTime.MinValue and which
        /// FormatCompactDate writes back as eight spaces, so an empty date survives a round trip.
        /// Null throws on Trim, and out-of-range fields throw from the DateTime constructor.
        /// </summary>
        public static DateTime ParseDate(string g)
        {
            return (g.Trim().Length != 0) ? new System.DateTime(Conversions.ToInteger(g.Substring(0, 4)), Conversions.ToInteger(g.Substring(4, 2)), Conversions.ToInteger(g.Substring(6, 2))) : new System.DateTime();
        }

        /// <summary>
        /// These overloads only supply the string-table separator and a false flag, converting a
        /// DateTime with FormatCompactDate; the string, separator, flag overload does the work.
        /// </summary>
        public static string FormatDate(System.DateTime g)
        {
            return FormatDate(FormatCompactDate(g), Localization.StringTable.CachedString254(), false);
        }

        public static string FormatDateDefault(string g)
        {
            return FormatDate(g, Localization.StringTable.CachedString254(), false);
        }

        public static string FormatDate(System.DateTime g, string h)
        {
            return FormatDate(FormatCompactDate(g), h, false);
        }

        public static string FormatDate(string g, string h)
        {
            return FormatDate(g, h, false);
        }

        public static string FormatDate(System.DateTime g, bool h)
        {
            return FormatDate(FormatCompactDate(g), Localization.StringTable.CachedString254(), h);
        }

        public static string FormatDate(string g, bool h)
        {
            return FormatDate(g, Localization.StringTable.CachedString254(), h);
        }

        public static string FormatDate(System.DateTime g, string h, bool i)
        {
            return FormatDate(FormatCompactDate(g), h, i);
        }

        /// <summary>
        /// Slices day, separator, month, separator, year: with separator "-", "20240307" gives
        /// "07-03-2024", or "07-03-24" when i is true. Blank input returns the table's GetText4
        /// value.
        /// </summary>
        public static string FormatDate(string g, string h, bool i)
        {
            string result = Localization.StringTable.GetText4();
            if (g.Trim().Length != 0)
            {
                result = g.Substring(6, 2) + h + g.Substring(4, 2) + h;
                result += i ? g.Substring(2, 2) : g.Substring(0, 4);
            }
            return result;
        }

        /// <summary>
        /// These overloads supply the string-table separator and DateStyle.Default; the string,
        /// separator, style overload does the work.
        /// </summary>
        public static string FormatDateStyled(System.DateTime g)
        {
            return FormatDateStyled(FormatCompactDate(g), Localization.StringTable.CachedString217(), DateStyle.Default);
        }

        public static string FormatDateStyled(string g)
        {
            return FormatDateStyled(g, Localization.StringTable.CachedString217(), DateStyle.Default);
        }

        public static string FormatDateStyled(System.DateTime g, string h)
        {
            return FormatDateStyled(FormatCompactDate(g), h, DateStyle.Default);
        }

        public static string FormatDateStyled(string g, string h)
        {
            return FormatDateStyled(g, h, DateStyle.Default);
        }

        public static string FormatDateStyled(System.DateTime g, DateStyle h)
        {
            return FormatDateStyled(FormatCompactDate(g), Localization.StringTable.CachedString217(), h);
        }

        public static string FormatDateStyled(string g, DateStyle h)
        {
            return FormatDateStyled(g, Localization.StringTable.CachedString217(), h);
        }

        public static string FormatDateStyled(System.DateTime g, string h, DateStyle i)
        {
            return FormatDateStyled(FormatCompactDate(g), h, i);
        }

        /// <summary>
        /// Three switches derive independent settings from the style: whether the day leads, which
        /// format goes to the month-name lookup, and whether the year is cut to two digits. For
        /// "20240307" with DateStyle.Padded the result is "07", separator, the translated March
        /// name, separator, "24".
        /// </summary>
        public static string FormatDateStyled(string g, string h, DateStyle i)
        {
            if (g.Trim().Length == 0)
            {
                return Localization.StringTable.GetText4();
            }

            // The day is shown only for styles 1, 2, 5, 6, 9, 10, 13 and 14; any value outside the
            // enum leaves it out.
            bool includeDay = false;
            switch (i)
            {
                case DateStyle.Default:
                case DateStyle.IncludeYear:
                case DateStyle.Spaced:
                case DateStyle.Padded:
                case DateStyle.Abbreviated:
                case DateStyle.Long:
                case DateStyle.Weekday:
                case DateStyle.Localized:
                    includeDay = true;
                    break;
            }

            string monthFormat;
            switch (i)
            {
                case DateStyle.Spaced:
                case DateStyle.Padded:
                case DateStyle.Wrapped:
                case DateStyle.Bracketed:
                    monthFormat = Localization.StringTable.CachedString320();
                    break;
                case DateStyle.Abbreviated:
                case DateStyle.Long:
                case DateStyle.Full:
                case DateStyle.Ordinal:
                    monthFormat = Localization.StringTable.CachedString291();
                    break;
                case DateStyle.Weekday:
                case DateStyle.Localized:
                case DateStyle.Extended:
                case DateStyle.Verbose:
                    monthFormat = Localization.StringTable.CachedString290();
                    break;
                // Default, IncludeYear, Numeric, Compact and any value outside the enum use the
                // format held in AppConfig.LastFileName.
                default:
                    monthFormat = AppConfig.LastFileName;
                    break;
            }

            // Even-numbered styles take the two-digit year.
            bool shortYear = false;
            switch (i)
            {
                case DateStyle.IncludeYear:
                case DateStyle.Compact:
                case DateStyle.Padded:
                case DateStyle.Bracketed:
                case DateStyle.Long:
                case DateStyle.Ordinal:
                case DateStyle.Localized:
                case DateStyle.Verbose:
                    shortYear = true;
                    break;
            }

            // Without the day, the result starts from the table's GetText4 value and the month
            // name is appended to it.
            string result = Localization.StringTable.GetText4();
            if (includeDay)
            {
                result = g.Substring(6, 2) + h;
            }

            string group = Localization.StringTable.CachedString383();
            // The month number picks the per-month key translated within the fixed group; a month
            // outside 1 to 12 matches no case, so only the separator and year follow.
            switch (Conversions.ToInteger(g.Substring(4, 2)))
            {
                case 1:
                    result += Translator.Translate(group, Localization.StringTable.CachedString384(), monthFormat);
                    break;
                case 2:
                    result += Translator.Translate(group, Localization.StringTable.CachedString385(), monthFormat);
                    break;
                case 3:
                    result += Translator.Translate(group, Localization.StringTable.CachedString386(), monthFormat);
                    break;
                case 4:
                    result += Translator.Translate(group, Localization.StringTable.CachedString387(), monthFormat);
                    break;
                case 5:
                    result += Translator.Translate(group, Localization.StringTable.CachedString388(), monthFormat);
                    break;
                case 6:
                    result += Translator.Translate(group, Localization.StringTable.CachedString389(), monthFormat);
                    break;
                case 7:
                    result += Translator.Translate(group, Localization.StringTable.CachedString390(), monthFormat);
                    break;
                case 8:
                    result += Translator.Translate(group, Localization.StringTable.CachedString391(), monthFormat);
                    break;
                case 9:
                    result += Translator.Translate(group, Localization.StringTable.CachedString392(), monthFormat);
                    break;
                case 10:
                    result += Translator.Translate(group, Localization.StringTable.CachedString393(), monthFormat);
                    break;
                case 11:
                    result += Translator.Translate(group, Localization.StringTable.CachedString394(), monthFormat);
                    break;
                case 12:
                    result += Translator.Translate(group, Localization.StringTable.CachedString395(), monthFormat);
                    break;
            }

            result += h;
            result += shortYear ? g.Substring(2, 2) : g.Substring(0, 4);
            return result;
        }

        public static bool IsBlank(string g)
        {
            return g.Trim().Length == 0;
        }

        /// <summary>
        /// Steps back one day from the date GetCurrentMonthStart builds; the day it lands on
        /// depends on the table string GetMonthStart appends.
        /// </summary>
        public static string GetYesterday()
        {
            return FormatCompactDate(ParseDate(GetCurrentMonthStart()).AddDays(-1d));
        }

        public static string GetPreviousDayOf(string g)
        {
            return FormatCompactDate(ParseDate(GetMonthStart(g)).AddDays(-1d));
        }

        /// <summary>
        /// Keeps the first six characters, year and month, of GetYesterday's result and appends the
        /// table string GetMonthStart uses as a day.
        /// </summary>
        public static string GetCurrentYearMonth()
        {
            return GetYesterday().Substring(0, 6) + Localization.StringTable.CachedString396();
        }

        public static string GetYearMonthOf(string g)
        {
            return GetPreviousDayOf(g).Substring(0, 6) + Localization.StringTable.CachedString396();
        }

        public static string GetConfiguredStamp()
        {
            return Localization.StringTable.CachedString397();
        }

        public static string GetCurrentCode()
        {
            return Localization.StringTable.CachedString251();
        }

        /// <summary>
        /// Shifts the month field by h, wrapping into 1 to 12 one year at a time, then clamps the
        /// day to the target month. For "20240131" and h = 1 the month becomes February of leap
        /// year 2024, so the day clamps to 29: "20240229". For "20240315" and h = -5 the month
        /// becomes -2, wraps to 10 and the year drops to 2023: "20231015".
        /// </summary>
        public static string AddMonths(string g, int h)
        {
            int year = Conversions.ToInteger(g.Substring(0, 4));
            int month = Conversions.ToInteger(g.Substring(4, 2));
            int day = Conversions.ToInteger(g.Substring(6, 2));
            // checked makes an overflowing month or year throw OverflowException.
            month = checked(month + h);
            if (h > 0)
            {
                while (month > 12)
                {
                    month = checked(month - 12);
                    year = checked(year + 1);
                }
            }
            else if (h < 0)
            {
                while (month < 1)
                {
                    month = checked(month + 12);
                    year = checked(year - 1);
                }
            }

            if (month == 2)
            {
                // Rounding year/4 and multiplying back gives the year only when it is divisible by
                // 4, so this branch catches common years; the next one catches century years such
                // as 1900 that are not divisible by 400.
                if (Math.Round(year / 4d, 0) * 4d != year)
                {
                    day = Math.Min(day, 28);
                }
                else if (year % 100 == 0 && year % 400 != 0)
                {
                    day = Math.Min(day, 28);
                }
                else
                {
                    day = Math.Min(day, 29);
                }
            }
            else if (month == 4 || month == 6 || month == 9 || month == 11)
            {
                day = Math.Min(day, 30);
            }

            // Adding 100 and dropping the first digit zero-pads: month 4 becomes "104", then "04".
            return year.ToString() + checked(month + 100).ToString().Substring(1) + checked(day + 100).ToString().Substring(1);
        }

        /// <summary>
        /// Builds a string for the following month, parses it and steps back one day; month + 101
        /// both advances and pads, so April (4) gives "05".
        /// </summary>
        public static string GetLastDayOfMonth(string g)
        {
            int year = Conversions.ToInteger(g.Substring(0, 4));
            int month = Conversions.ToInteger(g.Substring(4, 2));
            // December is handled separately because month + 101 would give month 13, which the
            // DateTime constructor in ParseDate rejects; the year is joined with a fixed table
            // string instead.
            if (month == 12)
            {
                return year.ToString() + Localization.StringTable.CachedString398();
            }
            DateTime firstOfNextMonth = ParseDate(year.ToString() + checked(month + 101).ToString().Substring(1) + Localization.StringTable.CachedString396());
            return FormatCompactDate(firstOfNextMonth.AddDays(-1d));
        }

        /// <summary>
        /// Keeps the year and zero-padded month of g and replaces the day with a table string; the
        /// day in g is never read.
        /// </summary>
        public static string GetMonthStart(string g)
        {
            int year = Conversions.ToInteger(g.Substring(0, 4));
            int month = Conversions.ToInteger(g.Substring(4, 2));
            return year.ToString() + checked(month + 100).ToString().Substring(1) + Localization.StringTable.CachedString396();
        }

        /// <summary>
        /// Parses GetTomorrow's result, moves one month with DateTime.AddMonths, which clamps the
        /// day to the target month's length, then steps back one day.
        /// </summary>
        public static string GetEndOfNextMonth()
        {
            DateTime date = ParseDate(GetTomorrow());
            date = date.AddMonths(1);
            return FormatCompactDate(date.AddDays(-1d));
        }

        public static string GetEndOfNextMonthOf(string g)
        {
            DateTime date = ParseDate(GetNextDayOf(g));
            date = date.AddMonths(1);
            return FormatCompactDate(date.AddDays(-1d));
        }

        /// <summary>
        /// GetTomorrow and GetNextDayOf step one day past the date GetLastDayOfMonth returns, for
        /// today or for g.
        /// </summary>
        public static string GetTomorrow()
        {
            return FormatCompactDate(ParseDate(GetEndOfCurrentMonth()).AddDays(1d));
        }

        public static string GetNextDayOf(string g)
        {
            return FormatCompactDate(ParseDate(GetLastDayOfMonth(g)).AddDays(1d));
        }

        /// <summary>
        /// MinValue, which ParseDate returns for a blank string, becomes eight spaces to keep the
        /// field width; 7 March 2024 becomes "20240307".
        /// </summary>
        public static string FormatCompactDate(System.DateTime g)
        {
            if (System.DateTime.Compare(g, System.DateTime.MinValue) == 0)
            {
                return Strings.Space(8);
            }
            return g.Year.ToString() + checked(g.Month + 100).ToString().Substring(1) + checked(g.Day + 100).ToString().Substring(1);
        }

        /// <summary>
        /// Reads day, month and year at offsets 0, 3 and 6, skipping the characters at 2 and 5, so
        /// "07.03.2024" gives "20240307". Blank input gives ten spaces.
        /// </summary>
        public static string ReverseDateParts(string g)
        {
            if (g.Trim().Length == 0)
            {
                return Strings.Space(10);
            }
            return g.Substring(6, 4) + g.Substring(3, 2) + g.Substring(0, 2);
        }

        /// <summary>
        /// Applies FormatCompactDate's zero-padding to today, without its MinValue check.
        /// </summary>
        public static string GetTodayCompact()
        {
            string result = DateAndTime.Today.Year.ToString();
            result += checked(DateAndTime.Today.Month + 100).ToString().Substring(1);
            result += checked(DateAndTime.Today.Day + 100).ToString().Substring(1);
            return result;
        }

        /// <summary>
        /// Returns g minus h in whole days, positive when g is later: "20240310" and "20240301"
        /// give 9. Either string blank gives 0.
        /// </summary>
        public static int GetDaysBetween(string g, string h)
        {
            int days = 0;
            if (g.Trim().Length != 0 && h.Trim().Length != 0)
            {
                TimeSpan span = ParseDate(g) - ParseDate(h);
                days = span.Days;
            }
            return days;
        }

        /// <summary>
        /// Blank g or h of zero returns g unchanged; otherwise g is parsed, shifted and
        /// reformatted. Negative h is negated so Subtract receives a positive span.
        /// </summary>
        public static string AddDays(string g, int h)
        {
            if (g.Trim().Length != 0)
            {
                if (h > 0)
                {
                    g = FormatCompactDate(ParseDate(g).Add(new TimeSpan(h, 0, 0, 0)));
                }
                else if (h < 0)
                {
                    g = FormatCompactDate(ParseDate(g).Subtract(new TimeSpan(checked(-1 * h), 0, 0, 0)));
                }
            }
            return g;
        }

        /// <summary>
        /// Gregorian rule on the first four characters: 2000 is a leap year, 1900 is not. Blank
        /// input returns false.
        /// </summary>
        public static bool IsLeapYear(string g)
        {
            if (g.Trim().Length == 0)
            {
                return false;
            }
            decimal year = Conversions.ToDecimal(g.Substring(0, 4));
            return year % 4m == 0m && (year % 100m != 0m || year % 400m == 0m);
        }

        /// <summary>
        /// The styles form four blocks of four, one per month-name format; within a block: day with
        /// four-digit year, day with two-digit year, no day with four-digit year, no day with
        /// two-digit year.
        /// </summary>
        public enum DateStyle : int
        {
            Default = 1,
            IncludeYear = 2,
            Numeric = 3,
            Compact = 4,
            Spaced = 5,
            Padded = 6,
            Wrapped = 7,
            Bracketed = 8,
            Abbreviated = 9,
            Long = 10,
            Full = 11,
            Ordinal = 12,
            Weekday = 13,
            Localized = 14,
            Extended = 15,
            Verbose = 16,
        }
    }
}
