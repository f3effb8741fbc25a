/*
 * A DataGridView combo-box cell with the same two-palette colour scheme as ThemedCheckBoxCell.
 * UseDefaultColors picks window or alternate colours, and each colour setter writes the cell's
 * Style only while its palette is active. New rows start with the GetText4 text, and editing uses
 * ThemedComboBoxEditingControl. Colours written to Style here take precedence over the
 * ThemedComboBoxColumn's DefaultCellStyle for this cell only.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Localization;

namespace App
{
    public class ThemedComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// True makes the window* fields drive Style, false the alternate* fields. The initial
        /// values reach Style only once a setter runs.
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
        public ThemedComboBoxCell() : base()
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
                // Switching applies only back and fore colours. Style's selection colours keep
                // what was last written until a selection setter runs while its palette is active.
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
                // With the alternate palette active, a new window back colour is only stored; it
                // appears once UseDefaultColors is set true.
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
        /// This is the cell's value in the grid's new-row line, taken from StringTable.GetText4.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return StringTable.GetText4();
            }
        }
        /// <summary>
        /// DataGridView hosts a ThemedComboBoxEditingControl while the cell is edited, so that
        /// control's keyboard, padding and validation behaviour apply here.
        /// </summary>
        public override System.Type EditType
        {
            get
            {
                return typeof(ThemedComboBoxEditingControl);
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

        /// <summary>
        /// Goes through each setter, so the active palette's four colours land in Style and the
        /// other four are only stored. UseDefaultColors itself is left as is.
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
                // Style.SelectionBackColor is painted behind the cell while it is selected.
                // Switching modes does not update it; only this setter and
                // AlternateSelectionBackColor do.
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
    }
}
