/*
 * A DataGridView check-box cell that keeps two colour palettes, window and alternate, each with
 * back, fore, selection-back and selection-fore colours. UseDefaultColors picks the active
 * palette. Each colour setter stores its value but writes it into the cell's Style only while that
 * palette is active. A cell's Style ranks above its column's DefaultCellStyle, so colours written
 * here override those a ThemedCheckBoxColumn sets for this cell. ResetColors restores the stock
 * values through the same setters.
 */
using System.Windows.Forms;
using System.Drawing;

namespace App
{
    public class ThemedCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// True makes the window* fields drive Style, false the alternate* fields. The initial
        /// values below stay out of Style until a setter runs.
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
        public ThemedCheckBoxCell() : base()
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
                // Switching copies only the back and fore colours of the chosen palette, so a back
                // or fore colour changed while its palette was inactive shows now. Style's
                // selection colours keep what was last written.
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
                // Example: with UseDefaultColors false, setting WindowBackColor only stores it,
                // and Style.BackColor still shows alternateBackColor until UseDefaultColors is set
                // true.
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
        /// Each assignment goes through its setter, so the four colours of the active palette land
        /// in Style and the other four are only stored. UseDefaultColors is left unchanged.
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
                // Switching modes does not touch it; only this setter and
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
                // As with the selection back colour, the selected text colour changes only through
                // this setter or its alternate counterpart.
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
