/*
 * Computes holiday dates as DateTime values for a given year in three ways: a fixed Gregorian
 * date, a lookup of per-year StringTable entries that DateHelper.ParseDate turns into a date, and
 * the framework's ChineseLunisolarCalendar. The two lookup methods read the same hundred entries,
 * CachedString892 through CachedString991, and fall back to CachedString251 for years they cannot
 * match. One finds an entry by comparing its leading text with the year; the other uses a fixed
 * year-to-entry switch. The calendar-based methods compute the date instead of looking it up, so
 * their coverage is the calendar's own range. Every method other than the constructor is static,
 * and each call builds its own list or calendar, so no state carries between calls.
 */
using System;
using Localization;

namespace App
{
    /// <summary>
    /// Sealed and has no fields, so instances carry no state; callers use the static methods
    /// directly, and creating an instance gives them nothing extra.
    /// </summary>
    sealed public class FestivalDates
    {

        /// <summary>
        /// Empty public constructor; there is nothing to initialise because the class holds no
        /// fields.
        /// </summary>
        public FestivalDates()
        {
        }

        /// <summary>
        /// Returns 25 December of the given year at midnight, with DateTimeKind.Unspecified,
        /// because the plain constructor sets no kind.
        /// </summary>
        public static DateTime ChristmasDate(int year)
        {
            // The DateTime constructor throws ArgumentOutOfRangeException for years below 1 or
            // above 9999, and nothing checks the year first, so that exception reaches the caller.
            // For example, year 2024 gives 2024-12-25 00:00.
            DateTime result = new DateTime(year, 12, 25);
            return result;
        }

        /// <summary>
        /// Looks up the date by content. It gathers one hundred StringTable entries in a list,
        /// keeps the last one whose first four characters equal the year's decimal text, and parses
        /// that text with DateHelper.ParseDate. The list is rebuilt and every entry is checked on
        /// each call, so the cost grows with the number of entries.
        /// </summary>
        public static DateTime SpringFestivalByScan(int year)
        {
            // Local list, filled afresh on each call. Its order decides which entry wins when more
            // than one matches, because the loop keeps overwriting dateText.
            var dates = new System.Collections.Generic.List<string>();
            // Starts as the fallback text, CachedString251, which is parsed if no entry matches.
            // SpringFestivalBySwitch parses the same entry in its default branch.
            string dateText = StringTable.CachedString251();
            // Entries are added in ascending order, from CachedString892 at index 0 to
            // CachedString991 at index 99, so the list holds 100 items. The switch below ties year
            // 2000 + k to CachedString(892 + k), but this scan matches on leading text. The two
            // methods therefore return the same date for a year only when that entry's first four
            // characters spell the year.
            dates.Add(StringTable.CachedString892());
            dates.Add(StringTable.CachedString893());
            dates.Add(StringTable.CachedString894());
            dates.Add(StringTable.CachedString895());
            dates.Add(StringTable.CachedString896());
            dates.Add(StringTable.CachedString897());
            dates.Add(StringTable.CachedString898());
            dates.Add(StringTable.CachedString899());
            dates.Add(StringTable.CachedString900());
            dates.Add(StringTable.CachedString901());
            dates.Add(StringTable.CachedString902());
            dates.Add(StringTable.CachedString903());
            dates.Add(StringTable.CachedString904());
            dates.Add(StringTable.CachedString905());
            dates.Add(StringTable.CachedString906());
            dates.Add(StringTable.CachedString907());
            dates.Add(StringTable.CachedString908());
            dates.Add(StringTable.CachedString909());
            dates.Add(StringTable.CachedString910());
            dates.Add(StringTable.CachedString911());
            dates.Add(StringTable.CachedString912());
            dates.Add(StringTable.CachedString913());
            dates.Add(StringTable.CachedString914());
            dates.Add(StringTable.CachedString915());
            dates.Add(StringTable.CachedString916());
            dates.Add(StringTable.CachedString917());
            dates.Add(StringTable.CachedString918());
            dates.Add(StringTable.CachedString919());
            dates.Add(StringTable.CachedString920());
            dates.Add(StringTable.CachedString921());
            dates.Add(StringTable.CachedString922());
            dates.Add(StringTable.CachedString923());
            dates.Add(StringTable.CachedString924());
            dates.Add(StringTable.CachedString925());
            dates.Add(StringTable.CachedString926());
            dates.Add(StringTable.CachedString927());
            dates.Add(StringTable.CachedString928());
            dates.Add(StringTable.CachedString929());
            dates.Add(StringTable.CachedString930());
            dates.Add(StringTable.CachedString931());
            dates.Add(StringTable.CachedString932());
            dates.Add(StringTable.CachedString933());
            dates.Add(StringTable.CachedString934());
            dates.Add(StringTable.CachedString935());
            dates.Add(StringTable.CachedString936());
            dates.Add(StringTable.CachedString937());
            dates.Add(StringTable.CachedString938());
            dates.Add(StringTable.CachedString939());
            dates.Add(StringTable.CachedString940());
            dates.Add(StringTable.CachedString941());
            dates.Add(StringTable.CachedString942());
            dates.Add(StringTable.CachedString943());
            dates.Add(StringTable.CachedString944());
            dates.Add(StringTable.CachedString945());
            dates.Add(StringTable.CachedString946());
            dates.Add(StringTable.CachedString947());
            dates.Add(StringTable.CachedString948());
            dates.Add(StringTable.CachedString949());
            dates.Add(StringTable.CachedString950());
            dates.Add(StringTable.CachedString951());
            dates.Add(StringTable.CachedString952());
            dates.Add(StringTable.CachedString953());
            dates.Add(StringTable.CachedString954());
            dates.Add(StringTable.CachedString955());
            dates.Add(StringTable.CachedString956());
            dates.Add(StringTable.CachedString957());
            dates.Add(StringTable.CachedString958());
            dates.Add(StringTable.CachedString959());
            dates.Add(StringTable.CachedString960());
            dates.Add(StringTable.CachedString961());
            dates.Add(StringTable.CachedString962());
            dates.Add(StringTable.CachedString963());
            dates.Add(StringTable.CachedString964());
            dates.Add(StringTable.CachedString965());
            dates.Add(StringTable.CachedString966());
            dates.Add(StringTable.CachedString967());
            dates.Add(StringTable.CachedString968());
            dates.Add(StringTable.CachedString969());
            dates.Add(StringTable.CachedString970());
            dates.Add(StringTable.CachedString971());
            dates.Add(StringTable.CachedString972());
            dates.Add(StringTable.CachedString973());
            dates.Add(StringTable.CachedString974());
            dates.Add(StringTable.CachedString975());
            dates.Add(StringTable.CachedString976());
            dates.Add(StringTable.CachedString977());
            dates.Add(StringTable.CachedString978());
            dates.Add(StringTable.CachedString979());
            dates.Add(StringTable.CachedString980());
            dates.Add(StringTable.CachedString981());
            dates.Add(StringTable.CachedString982());
            dates.Add(StringTable.CachedString983());
            dates.Add(StringTable.CachedString984());
            dates.Add(StringTable.CachedString985());
            dates.Add(StringTable.CachedString986());
            dates.Add(StringTable.CachedString987());
            dates.Add(StringTable.CachedString988());
            dates.Add(StringTable.CachedString989());
            dates.Add(StringTable.CachedString990());
            dates.Add(StringTable.CachedString991());

            // Last valid index, which is 99 for the 100 entries added above. The loop bound is
            // inclusive, so every index from 0 to dCount is visited.
            int dCount = dates.Count - 1;

            // There is no break, so the loop runs to the end even after a match, and with
            // duplicated leading text the later entry wins. For year 2010, all 100 prefixes are
            // compared against "2010" and the last match is kept.
            for (int loopCounter = 0, loopTo = dCount; loopCounter <= loopTo; loopCounter++)
            {
                // Substring(0, 4) throws ArgumentOutOfRangeException for any entry shorter than
                // four characters, and that ends the whole lookup. CompareString with false
                // compares in binary order rather than by culture text rules, and returns 0 only
                // on an exact match. A year whose decimal text is not four characters long, such
                // as 999 or 10000, can never equal a four-character prefix, so it falls through to
                // the fallback text.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(dates[loopCounter].Substring(0, 4), year.ToString(), false) == 0)
                    dateText = dates[loopCounter];
            }
            // Parsing happens once, after the scan, on either the matched entry or the fallback.
            // Whatever DateHelper.ParseDate does with text it cannot read is what the caller gets.
            DateTime result = DateHelper.ParseDate(dateText);
            return result;
        }

        /// <summary>
        /// Looks up the date by position: each year from 2000 to 2099 names its own StringTable
        /// entry, and the chosen text goes to DateHelper.ParseDate. Unlike SpringFestivalByScan, it
        /// fetches only one string per call and never inspects the entry's content before parsing.
        /// </summary>
        public static DateTime SpringFestivalBySwitch(int year)
        {
            DateTime result;
            // Year 2000 + k selects CachedString(892 + k): 2000 reads 892, 2050 reads 942 and 2099
            // reads 991. To cover a new year, add a case and its entry here and also add that
            // entry to the list in SpringFestivalByScan, so both methods cover it.
            switch (year)
            {
                // First year with its own entry; any year below it goes to the default branch.
                case 2000:
                    {
                        // Each entry is parsed only when its year is requested, so a malformed
                        // entry affects only that year's call.
                        result = DateHelper.ParseDate(StringTable.CachedString892());
                        break;
                    }

                case 2001:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString893());
                        break;
                    }

                case 2002:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString894());
                        break;
                    }

                case 2003:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString895());
                        break;
                    }

                case 2004:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString896());
                        break;
                    }

                case 2005:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString897());
                        break;
                    }

                case 2006:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString898());
                        break;
                    }

                case 2007:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString899());
                        break;
                    }

                case 2008:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString900());
                        break;
                    }

                case 2009:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString901());
                        break;
                    }

                case 2010:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString902());
                        break;
                    }

                case 2011:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString903());
                        break;
                    }

                case 2012:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString904());
                        break;
                    }

                case 2013:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString905());
                        break;
                    }

                case 2014:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString906());
                        break;
                    }

                case 2015:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString907());
                        break;
                    }

                case 2016:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString908());
                        break;
                    }

                case 2017:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString909());
                        break;
                    }

                case 2018:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString910());
                        break;
                    }

                case 2019:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString911());
                        break;
                    }

                case 2020:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString912());
                        break;
                    }

                case 2021:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString913());
                        break;
                    }

                case 2022:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString914());
                        break;
                    }

                case 2023:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString915());
                        break;
                    }

                case 2024:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString916());
                        break;
                    }

                case 2025:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString917());
                        break;
                    }

                case 2026:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString918());
                        break;
                    }

                case 2027:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString919());
                        break;
                    }

                case 2028:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString920());
                        break;
                    }

                case 2029:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString921());
                        break;
                    }

                case 2030:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString922());
                        break;
                    }

                case 2031:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString923());
                        break;
                    }

                case 2032:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString924());
                        break;
                    }

                case 2033:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString925());
                        break;
                    }

                case 2034:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString926());
                        break;
                    }

                case 2035:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString927());
                        break;
                    }

                case 2036:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString928());
                        break;
                    }

                case 2037:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString929());
                        break;
                    }

                case 2038:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString930());
                        break;
                    }

                case 2039:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString931());
                        break;
                    }

                case 2040:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString932());
                        break;
                    }

                case 2041:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString933());
                        break;
                    }

                case 2042:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString934());
                        break;
                    }

                case 2043:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString935());
                        break;
                    }

                case 2044:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString936());
                        break;
                    }

                case 2045:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString937());
                        break;
                    }

                case 2046:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString938());
                        break;
                    }

                case 2047:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString939());
                        break;
                    }

                case 2048:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString940());
                        break;
                    }

                case 2049:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString941());
                        break;
                    }

                case 2050:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString942());
                        break;
                    }

                case 2051:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString943());
                        break;
                    }

                case 2052:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString944());
                        break;
                    }

                case 2053:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString945());
                        break;
                    }

                case 2054:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString946());
                        break;
                    }

                case 2055:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString947());
                        break;
                    }

                case 2056:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString948());
                        break;
                    }

                case 2057:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString949());
                        break;
                    }

                case 2058:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString950());
                        break;
                    }

                case 2059:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString951());
                        break;
                    }

                case 2060:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString952());
                        break;
                    }

                case 2061:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString953());
                        break;
                    }

                case 2062:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString954());
                        break;
                    }

                case 2063:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString955());
                        break;
                    }

                case 2064:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString956());
                        break;
                    }

                case 2065:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString957());
                        break;
                    }

                case 2066:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString958());
                        break;
                    }

                case 2067:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString959());
                        break;
                    }

                case 2068:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString960());
                        break;
                    }

                case 2069:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString961());
                        break;
                    }

                case 2070:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString962());
                        break;
                    }

                case 2071:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString963());
                        break;
                    }

                case 2072:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString964());
                        break;
                    }

                case 2073:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString965());
                        break;
                    }

                case 2074:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString966());
                        break;
                    }

                case 2075:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString967());
                        break;
                    }

                case 2076:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString968());
                        break;
                    }

                case 2077:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString969());
                        break;
                    }

                case 2078:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString970());
                        break;
                    }

                case 2079:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString971());
                        break;
                    }

                case 2080:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString972());
                        break;
                    }

                case 2081:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString973());
                        break;
                    }

                case 2082:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString974());
                        break;
                    }

                case 2083:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString975());
                        break;
                    }

                case 2084:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString976());
                        break;
                    }

                case 2085:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString977());
                        break;
                    }

                case 2086:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString978());
                        break;
                    }

                case 2087:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString979());
                        break;
                    }

                case 2088:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString980());
                        break;
                    }

                case 2089:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString981());
                        break;
                    }

                case 2090:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString982());
                        break;
                    }

                case 2091:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString983());
                        break;
                    }

                case 2092:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString984());
                        break;
                    }

                case 2093:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString985());
                        break;
                    }

                case 2094:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString986());
                        break;
                    }

                case 2095:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString987());
                        break;
                    }

                case 2096:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString988());
                        break;
                    }

                case 2097:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString989());
                        break;
                    }

                case 2098:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString990());
                        break;
                    }

                case 2099:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString991());
                        break;
                    }

                // Years outside 2000 to 2099, including zero and negative years, all parse
                // CachedString251, the same text SpringFestivalByScan starts from. Any
                // out-of-range year therefore yields whatever that single entry parses to.
                default:
                    {
                        result = DateHelper.ParseDate(StringTable.CachedString251());
                        break;
                    }
            }
            // Every branch, including default, assigns result before breaking, which is what lets
            // the compiler accept reading it here.
            return result;
        }

        /// <summary>
        /// Computes the Gregorian date on which the first month of the given Chinese lunisolar year
        /// begins. It uses no lookup table, so its coverage is the calendar's supported range
        /// rather than a fixed list of years.
        /// </summary>
        public static DateTime LunarNewYear(int year)
        {
            // A new calendar is created on each call; nothing is cached between calls.
            var cal = new System.Globalization.ChineseLunisolarCalendar();
            // Asks for month 1, day 1, at midnight. This calendar gives a leap month its own
            // number, but a leap month never comes first, so index 1 is the first ordinary month
            // and needs no leap adjustment, unlike in MidAutumnDate. A year outside the calendar's
            // supported range makes ToDateTime throw ArgumentOutOfRangeException.
            var dt = cal.ToDateTime(year, 1, 1, 0, 0, 0, 0);
            return dt;
        }

        /// <summary>
        /// Finds the Gregorian date of day 15 of the eighth ordinary month of the given Chinese
        /// lunisolar year. ChineseLunisolarCalendar numbers months in sequence, with any leap month
        /// taking its own number. The index of the eighth ordinary month therefore depends on where
        /// that year's leap month falls, which the branch below settles.
        /// </summary>
        public static DateTime MidAutumnDate(int year)
        {
            var cal = new System.Globalization.ChineseLunisolarCalendar();
            // GetLeapMonth returns 0 when the year has no leap month. Otherwise it returns the
            // index the leap month occupies, one more than the month it repeats, so a leap month
            // following the fourth month reports 5. A year the calendar does not support makes
            // this call throw ArgumentOutOfRangeException, before any date is built.
            int leapMonth = cal.GetLeapMonth(year);
            DateTime offDate;
            // A leap month at index 8 or lower pushes the eighth ordinary month up to index 9.
            // When the leap month is at index 9, it repeats the eighth month, which itself stays
            // at index 8. At 0 or above 9, nothing before the eighth month shifts, so those cases
            // also use 8. For example, a reported 5 selects index 9, while 0 or 9 selects index 8.
            if ((leapMonth >= 1) & (leapMonth <= 8))
            {
                // checked(8 + 1) is the constant 9 and cannot overflow. It is the index of the
                // eighth ordinary month once a leap month sits before it.
                offDate = cal.ToDateTime(year, checked(8 + 1), 15, 0, 0, 0, 0);
            }
            else
            {
                // No leap month falls before the eighth, so ordinary month numbers and indexes
                // agree up to month 8 and day 15 of index 8 is the wanted day.
                offDate = cal.ToDateTime(year, 8, 15, 0, 0, 0, 0);
            }
            // Returns midnight of that Gregorian day, with no further adjustment.
            return offDate;
        }
    }
}
