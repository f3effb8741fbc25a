/*
 * A DataGridView combo-box column whose cell template is ThemedComboBoxCell. Its DefaultCellStyle
 * carries window or alternate back and fore colours for every cell without its own Style colour.
 * UseDefaultColors picks and applies the palette. WindowBackColor writes in either mode; the other
 * colour setters write only while their palette is active. ValueText admits only two StringTable
 * values after upper-casing and otherwise resets to a third; the remaining properties just store
 * what they are given.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Localization;

namespace App
{


    public class ThemedComboBoxColumn : DataGridViewComboBoxColumn
    {
        private DataGridViewContentAlignment cellAlignment = DataGridViewContentAlignment.MiddleLeft;
        /// <summary>
        /// True selects the window* colours, false the alternate* colours. Only back and fore
        /// colours exist at column level.
        /// </summary>
        private bool useDefaultColors = true;
        private bool isThreeState = true;
        private Color windowBackColor = SystemColors.Window;
        private Color alternateBackColor = Color.FromArgb(255, 255, 208);
        private string valueText = StringTable.CachedString320();
        private Color windowForeColor = SystemColors.WindowText;
        private Color alternateForeColor = SystemColors.WindowText;
        private bool isFlagged = false;
        private int maxLength = 0;
        public ThemedComboBoxColumn() : base()
        {
            // New cells in this column are clones of CellTemplate, so they become
            // ThemedComboBoxCell and use its editing control. Width gives the starting width in
            // pixels.
            CellTemplate = new ThemedComboBoxCell();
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
                // Repaints every cell without a Style colour of its own in the chosen palette.
                // Selection colours are not set at column level.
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
                // Writes DefaultCellStyle in either mode.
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
                // Applied only when defaults are not active, like the fore colour setters.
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
                // Upper-cased with the current culture; a null value throws. Both sides of the
                // single & are evaluated, which has no side effects here.
                var TempValue = value.ToUpper();
                // Unrecognised text resets to the CachedString320 default rather than keeping the
                // old value.
                if (TempValue != StringTable.CachedString290() & TempValue != StringTable.CachedString291()) { valueText = StringTable.CachedString320(); return; }
                // value.ToUpper() equals an accepted text at this point. valueText therefore ends
                // up equal to what CachedString290, CachedString291 or CachedString320 returned.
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
        /// DefaultCellStyle keeps the back colour of the active mode.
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
