/*
 * A DataGridView text cell that holds a date as fixed-position text: three parts at characters
 * 0-1, 3-4 and 6-9, joined by the StringTable.CachedString254 text. It converts that text to and
 * from DateTime and an eight-character compact form. The Date setter and SetCompactDate write
 * Value, and SetToday and SetDateText go through SetCompactDate. GetDay, GetMonth, GetYear,
 * GetCompactDate and the Date getter read fixed positions back, so they line up only while
 * CachedString254 yields one character. Separately, the cell keeps two colour palettes, and
 * UseDefaultColors picks which one feeds the cell's Style.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    public class DateTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// True makes the window* fields drive Style, false the alternate* fields. Each colour
        /// setter writes Style only while its own palette is active, and the initial values below
        /// reach Style only once a setter runs.
        /// </summary>
        private bool useDefaultColors = true;
        private Color windowBackColor = SystemColors.Window;
        private Color alternateBackColor = Color.FromArgb(255, 255, 208);
        private Color windowForeColor = SystemColors.WindowText;
        private Color alternateForeColor = SystemColors.WindowText;
        private Color selectionBackColor = SystemColors.Highlight;
        private Color alternateSelectionBackColor = SystemColors.Highlight;
        private Color selectionForeColor = SystemColors.HighlightText;
        private Color alternateSelectionForeColor = SystemColors.HighlightText;
        public DateTextBoxCell() : base()
        {
        }

        public bool UseDefaultColors
        {
            get
            {
                return useDefaultColors;
            }
            set
            {
                useDefaultColors = value;
                // Switching copies just the back and fore colours of the chosen palette. Style's
                // selection colours keep what an earlier setter wrote until a selection setter
                // runs in the new mode.
                if (useDefaultColors == true)
                {
                    Style.BackColor = windowBackColor;
                    Style.ForeColor = windowForeColor;
                }
                else
                {
                    Style.BackColor = alternateBackColor;
                    Style.ForeColor = alternateForeColor;
                }
            }
        }

        public Color WindowBackColor
        {
            get
            {
                return windowBackColor;
            }
            set
            {
                windowBackColor = value;
                if (useDefaultColors == true)
                {
                    Style.BackColor = windowBackColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        public Color AlternateBackColor
        {
            get
            {
                return alternateBackColor;
            }
            set
            {
                alternateBackColor = value;
                if (useDefaultColors == false)
                {
                    Style.BackColor = alternateBackColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        /// <summary>
        /// Returns characters 0-1, or the GetText4 text for a null value. There is no length check,
        /// so a non-null value shorter than two characters makes Substring throw.
        /// </summary>
        public string GetDay()
        {
            if (Value != null)
            {
                return Value.ToString().Substring(0, 2);
            }
            else
            {
                return StringTable.GetText4();
            }
        }
        /// <summary>
        /// New rows start with the GetText4 text, the same value the setters store when they get no
        /// usable date.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return StringTable.GetText4();
            }
        }
        /// <summary>
        /// DataGridView hosts a DateEditingControl when editing of this cell begins.
        /// </summary>
        public override System.Type EditType
        {
            get
            {
                return typeof(DateEditingControl);
            }
        }

        public Color WindowForeColor
        {
            get
            {
                return windowForeColor;
            }
            set
            {
                windowForeColor = value;
                if (useDefaultColors == true)
                {
                    Style.ForeColor = windowForeColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        public Color AlternateForeColor
        {
            get
            {
                return alternateForeColor;
            }
            set
            {
                alternateForeColor = value;
                if (useDefaultColors == false)
                {
                    Style.ForeColor = alternateForeColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        public System.DateTime Date
        {
            get
            {
                // Only a 10-character value, the length the setters produce, is parsed. Null or
                // any other length reads as DateTime.MinValue, which the setter also treats as no
                // date.
                if (Value != null && Value.ToString().Length == 10)
                {
                    // Conversions.ToDate parses by Visual Basic conversion rules and throws for
                    // 10-character text it cannot read as a date.
                    return Conversions.ToDate(Value.ToString());
                }
                else
                {
                    return System.DateTime.MinValue;
                }
            }
            set
            {
                if (DateTime.Compare(value, DateTime.MinValue) != 0)
                {
                    // Formats the date with DataStore.SessionKey as the format string and moves
                    // its characters 0-1, 2-3 and 4-7 to positions 0-1, 3-4 and 6-9. That format
                    // must therefore yield at least eight characters.
                    Value = value.ToString(DataStore.SessionKey).Substring(0, 2) + StringTable.CachedString254() + value.ToString(DataStore.SessionKey).Substring(2, 2) + StringTable.CachedString254() + value.ToString(DataStore.SessionKey).Substring(4, 4);
                }
                else
                {
                    Value = StringTable.GetText4();
                }
            }
        }

        /// <summary>
        /// Returns characters 3-4. A non-null value needs at least five characters or Substring
        /// throws.
        /// </summary>
        public string GetMonth()
        {
            if (Value != null)
            {
                return Value.ToString().Substring(3, 2);
            }
            else
            {
                return StringTable.GetText4();
            }
        }

        /// <summary>
        /// Reorders the stored text as characters 6-9, then 3-4, then 0-1. With S being the
        /// CachedString254 text, a stored 12S34S5678 returns 56783412. A value that is not exactly
        /// 10 characters long gives the GetText4 text.
        /// </summary>
        public string GetCompactDate()
        {
            if (Value != null && Value.ToString().Length == 10)
            {
                return Value.ToString().Substring(6, 4) + Value.ToString().Substring(3, 2) + Value.ToString().Substring(0, 2);
            }
            else
            {
                return StringTable.GetText4();
            }
        }

        /// <summary>
        /// Inverse of GetCompactDate: an eight-character input is cut at 0-3, 4-5 and 6-7 and
        /// written back in reverse order with the CachedString254 text between, so 56783412 becomes
        /// 12S34S5678. Any other length stores the GetText4 text, and a null AValue throws when
        /// Length is read.
        /// </summary>
        public void SetCompactDate(string AValue)
        {
            if (AValue.Length == 8)
            {
                Value = AValue.Substring(6, 2) + StringTable.CachedString254() + AValue.Substring(4, 2) + StringTable.CachedString254() + AValue.Substring(0, 4);
            }
            else
            {
                Value = StringTable.GetText4();
            }
        }

        /// <summary>
        /// Runs through the setters, so the active palette is also written into Style while the
        /// inactive one is only stored.
        /// </summary>
        public void ResetColors()
        {
            WindowBackColor = SystemColors.Window;
            AlternateBackColor = Color.FromArgb(255, 255, 208);
            WindowForeColor = SystemColors.WindowText;
            AlternateForeColor = SystemColors.WindowText;
            SelectionBackColor = SystemColors.Highlight;
            AlternateSelectionBackColor = SystemColors.Highlight;
            SelectionForeColor = SystemColors.HighlightText;
            AlternateSelectionForeColor = SystemColors.HighlightText;
        }

        public Color SelectionBackColor
        {
            get
            {
                return selectionBackColor;
            }
            set
            {
                selectionBackColor = value;
                if (useDefaultColors == true)
                {
                    Style.SelectionBackColor = selectionBackColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        public Color AlternateSelectionBackColor
        {
            get
            {
                return alternateSelectionBackColor;
            }
            set
            {
                alternateSelectionBackColor = value;
                if (useDefaultColors == false)
                {
                    Style.SelectionBackColor = alternateSelectionBackColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        public Color SelectionForeColor
        {
            get
            {
                return selectionForeColor;
            }
            set
            {
                selectionForeColor = value;
                if (useDefaultColors == true)
                {
                    Style.SelectionForeColor = selectionForeColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        public Color AlternateSelectionForeColor
        {
            get
            {
                return alternateSelectionForeColor;
            }
            set
            {
                alternateSelectionForeColor = value;
                if (useDefaultColors == false)
                {
                    Style.SelectionForeColor = alternateSelectionForeColor;
                    // in Case Value Changes at Runtime
                }
            }
        }

        /// <summary>
        /// SetToday and SetDateText depend on DateHelper returning eight characters; anything else
        /// leaves the cell holding the GetText4 text.
        /// </summary>
        public void SetToday()
        {
            SetCompactDate(DateHelper.GetTodayCompact());
        }
        public void SetDateText(DateTime AValue)
        {
            SetCompactDate(DateHelper.FormatCompactDate(AValue));
        }
        /// <summary>
        /// Returns characters 6-9; a non-null value needs at least 10 characters.
        /// </summary>
        public string GetYear()
        { if (Value != null) { return Value.ToString().Substring(6, 4); } else { return StringTable.GetText4(); } }
    }
}
