/*
 * Grid text column whose cells are NumericTextCell instances and which holds two colour pairs,
 * normal and highlight, plus editing settings. UseSystemColors chooses which pair is written into
 * DefaultCellStyle. Each colour setter writes through only when its pair is active, except the
 * normal back colour. CellAlignment, AllowEditing, IsReadOnly and MaxInputLength are only stored
 * here, while StyledEditingControl reads InputCasing when editing starts.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Design;

using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    public class StyledTextColumn2 : DataGridViewTextBoxColumn
    {
        // Field
        private DataGridViewContentAlignment cellAlignment;
        private bool useSystemColors;
        private bool allowEditing;
        private Color normalBackColor;
        private Color highlightBackColor;
        private CharacterCasing inputCasing;
        private string formatName;
        private Color normalForeColor;
        private Color highlightForeColor;
        private bool isReadOnly;
        private int maxInputLength;

        /// <summary>
        /// Sets the fields directly rather than through the setters, so no colour reaches
        /// DefaultCellStyle until a colour property or UseSystemColors is assigned. By default
        /// input is upper-cased and the width is 100.
        /// </summary>
        public StyledTextColumn2()
        {
            base.CellTemplate = new NumericTextCell();
            this.cellAlignment = DataGridViewContentAlignment.MiddleLeft;
            this.useSystemColors = true;
            this.allowEditing = true;
            this.normalBackColor = SystemColors.Window;
            this.highlightBackColor = Color.FromArgb(0xff, 0xff, 0xd0);
            this.inputCasing = CharacterCasing.Upper;
            this.formatName = Localization.StringTable.CachedString320();
            this.normalForeColor = SystemColors.WindowText;
            this.highlightForeColor = SystemColors.WindowText;
            this.isReadOnly = false;
            this.maxInputLength = 0;
            this.Width = 100;
        }

        public DataGridViewContentAlignment CellAlignment
        {
            get { return this.cellAlignment; }
            set { this.cellAlignment = value; }
        }

        /// <summary>
        /// Assigning it, even to its current value, copies both colours of the chosen pair into
        /// DefaultCellStyle; true picks the normal pair.
        /// </summary>
        public bool UseSystemColors
        {
            get { return this.useSystemColors; }
            set
            {
                this.useSystemColors = value;
                if (this.useSystemColors)
                {
                    this.DefaultCellStyle.BackColor = this.normalBackColor;
                    this.DefaultCellStyle.ForeColor = this.normalForeColor;
                }
                else
                {
                    this.DefaultCellStyle.BackColor = this.highlightBackColor;
                    this.DefaultCellStyle.ForeColor = this.highlightForeColor;
                }
            }
        }

        public bool AllowEditing
        {
            get { return this.allowEditing; }
            set { this.allowEditing = value; }
        }

        public Color NormalBackColor
        {
            get { return this.normalBackColor; }
            // Writes DefaultCellStyle.BackColor whatever UseSystemColors is; ResetColors sets
            // HighlightBackColor after this, so the active pair still ends up in the style.
            set
            {
                this.normalBackColor = value;
                this.DefaultCellStyle.BackColor = this.normalBackColor;
            }
        }

        public Color HighlightBackColor
        {
            get { return this.highlightBackColor; }
            set
            {
                this.highlightBackColor = value;
                // Only applied when the highlight pair is the active one.
                if (!this.useSystemColors)
                {
                    this.DefaultCellStyle.BackColor = this.highlightBackColor;
                }
            }
        }

        /// <summary>
        /// Applied as the editing control's CharacterCasing each time editing starts.
        /// </summary>
        public CharacterCasing InputCasing
        {
            get { return this.inputCasing; }
            set { this.inputCasing = value; }
        }

        public string FormatName
        {
            get { return this.formatName; }
            // Upper-cases the value and keeps it only if it matches one of two string-table names,
            // compared ordinally; anything else falls back to the constructor's default name. A
            // null value throws NullReferenceException at ToUpper.
            set
            {
                string str = value.ToUpper();

                if (Operators.CompareString(str, Localization.StringTable.CachedString290(), false) == 0) {
                    this.formatName = value.ToUpper();
                }
                else if (Operators.CompareString(str, Localization.StringTable.CachedString291(), false) == 0) {
                    this.formatName = value.ToUpper();
                }
                else {
                    this.formatName = Localization.StringTable.CachedString320();
                }
            }
        }

        public Color NormalForeColor
        {
            get { return this.normalForeColor; }
            set
            {
                this.normalForeColor = value;
                if (this.useSystemColors)
                {
                    this.DefaultCellStyle.ForeColor = this.normalForeColor;
                }
            }
        }

        public Color HighlightForeColor
        {
            get { return this.highlightForeColor; }
            set
            {
                this.highlightForeColor = value;
                if (!this.useSystemColors)
                {
                    this.DefaultCellStyle.ForeColor = this.highlightForeColor;
                }
            }
        }

        /// <summary>
        /// Only stored; it does not change the ReadOnly property inherited from the column.
        /// </summary>
        public bool IsReadOnly
        {
            get { return this.isReadOnly; }
            set { this.isReadOnly = value; }
        }

        /// <summary>
        /// Goes through the property setters, so the style ends with the back colour and
        /// the fore colour of whichever pair is active.
        /// </summary>
        public void ResetColors()
        {
            this.NormalBackColor = SystemColors.Window;
            this.HighlightBackColor = Color.FromArgb(0xff, 0xff, 0xd0);
            this.NormalForeColor = SystemColors.WindowText;
            this.HighlightForeColor = SystemColors.WindowText;
        }

        public int MaxInputLength
        {
            get { return this.maxInputLength; }
            set { this.maxInputLength = value; }
        }
    }
}
