/*
 * A DataGridView check-box column that makes ThemedCheckBoxCell its cell template. It keeps window
 * and alternate back and fore colours in its DefaultCellStyle, which the column's cells inherit
 * unless their own Style sets a colour. UseDefaultColors selects the palette and copies its back
 * and fore colours. WindowBackColor writes in either mode; the other colour setters write only
 * while their palette is active. ValueText admits only two StringTable values, compared
 * upper-cased, and falls back to a third.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Localization;

namespace App
{
    public class ThemedCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        private DataGridViewContentAlignment cellAlignment = DataGridViewContentAlignment.MiddleCenter;
        /// <summary>
        /// True selects the window* colours, false the alternate* colours. Only back and fore
        /// colours exist at column level.
        /// </summary>
        private bool useDefaultColors = true;
        private bool isThreeState = false;
        private Color windowBackColor = SystemColors.Window;
        private Color alternateBackColor = Color.FromArgb(255, 255, 208);
        private string valueText = StringTable.CachedString320();
        private Color windowForeColor = SystemColors.WindowText;
        private Color alternateForeColor = SystemColors.WindowText;
        private bool isFlagged = false;
        private int maxLength = 0;
        public ThemedCheckBoxColumn() : base()
        {
            // The grid clones CellTemplate for each new cell of this column, which is how its
            // cells become ThemedCheckBoxCell. Width is the starting width in pixels.
            CellTemplate = new ThemedCheckBoxCell();
            Width = 100;
        }

        public DataGridViewContentAlignment CellAlignment
        {
            get
            {
                return cellAlignment;
            }
            set
            {
                cellAlignment = value;
            }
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
                // DefaultCellStyle changes show in every cell of the column that has no colour of
                // its own in Style, so this repaints those cells in the chosen palette.
                if (useDefaultColors == true)
                {
                    DefaultCellStyle.BackColor = windowBackColor;
                    DefaultCellStyle.ForeColor = windowForeColor;
                }
                else
                {
                    DefaultCellStyle.BackColor = alternateBackColor;
                    DefaultCellStyle.ForeColor = alternateForeColor;
                }
            }
        }

        public bool IsThreeState
        {
            get
            {
                return isThreeState;
            }
            set
            {
                isThreeState = value;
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
                // Unlike the cell and the other colour setters, this writes DefaultCellStyle in
                // either mode.
                DefaultCellStyle.BackColor = windowBackColor;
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
                // Applied only in alternate mode.
                if (useDefaultColors == false)
                    DefaultCellStyle.BackColor = alternateBackColor;
            }
        }

        public string ValueText
        {
            get
            {
                return valueText;
            }
            set
            {
                // ToUpper uses the current culture and throws for a null value. The single &
                // evaluates both comparisons, which have no side effects, so the test acts as a
                // plain and.
                var TempValue = value.ToUpper();
                // Unrecognised text does not keep the previous value but resets to the
                // CachedString320 default.
                if (TempValue != StringTable.CachedString290() & TempValue != StringTable.CachedString291()) { valueText = StringTable.CachedString320(); return; }
                // At this point value.ToUpper() equals one of the two accepted texts. valueText
                // therefore ends up equal to what CachedString290, CachedString291 or
                // CachedString320 returned.
                valueText = value.ToUpper();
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
                    DefaultCellStyle.ForeColor = windowForeColor;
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
                    DefaultCellStyle.ForeColor = alternateForeColor;
            }
        }

        public bool IsFlagged
        {
            get
            {
                return isFlagged;
            }
            set
            {
                isFlagged = value;
            }
        }

        /// <summary>
        /// Restores the stock colours; DefaultCellStyle ends up with the back colour of the
        /// current mode.
        /// </summary>
        public void ResetColors()
        {
            WindowBackColor = SystemColors.Window;
            AlternateBackColor = Color.FromArgb(255, 255, 208);
            WindowForeColor = SystemColors.WindowText;
            AlternateForeColor = SystemColors.WindowText;
        }

        public int MaxLength
        {
            get
            {
                return maxLength;
            }
            set
            {
                maxLength = value;
            }
        }
    }
}
