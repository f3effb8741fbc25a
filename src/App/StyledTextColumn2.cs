using System;

using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Design;

using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    /// <summary>
    /// Grid text column whose settings (colours, casing, format, length, read-only) are read by its
    /// editing control and cells; its cell template is a NumericTextCell.
    /// </summary>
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

        public StyledTextColumn2()
        {
            // The editing control casts the current cell to NumericTextCell, so cells of this
            // column must keep this template type.
            base.CellTemplate = new NumericTextCell();
            this.cellAlignment = DataGridViewContentAlignment.MiddleLeft;
            this.useSystemColors = true;
            this.allowEditing = true;
            this.normalBackColor = SystemColors.Window;
            // Default highlight back colour; ResetColors uses the same value, so change both
            // together.
            this.highlightBackColor = Color.FromArgb(0xff, 0xff, 0xd0);
            this.inputCasing = CharacterCasing.Upper;
            // Default format; FormatName falls back to this same string for any unrecognised
            // value.
            this.formatName = Localization.StringTable.CachedString320();
            this.normalForeColor = SystemColors.WindowText;
            this.highlightForeColor = SystemColors.WindowText;
            this.isReadOnly = false;
            // Zero is the initial value; nothing in this class enforces a limit from it.
            this.maxInputLength = 0;
            this.Width = 100;
        }

        public DataGridViewContentAlignment CellAlignment() { return this.cellAlignment; }

        public void CellAlignment(DataGridViewContentAlignment value) { this.cellAlignment = value; }

        public bool UseSystemColors() { return this.useSystemColors; }

        public void UseSystemColors(bool value) {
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

        public bool AllowEditing() { return this.allowEditing; }

        public void AllowEditing(bool value) { this.allowEditing = value; }

        public Color NormalBackColor() { return this.normalBackColor; }

        public void NormalBackColor(Color value) {
                this.normalBackColor = value;
                // Writes the back colour straight to the style even when highlight colours are
                // active, so setting it can override the UseSystemColors choice until
                // UseSystemColors is set again.
                this.DefaultCellStyle.BackColor = this.normalBackColor;
            }

        public Color HighlightBackColor() { return this.highlightBackColor; }

        public void HighlightBackColor(Color value) {
                this.highlightBackColor = value;
                // Likewise applied unconditionally, whatever UseSystemColors currently is.
                this.DefaultCellStyle.BackColor = this.highlightBackColor;
            }

        public CharacterCasing InputCasing() { return this.inputCasing; }

        public void InputCasing(CharacterCasing value) { this.inputCasing = value; }

        public string FormatName() { return this.formatName; }

        public void FormatName(string value) {
                // Only two format names are accepted, compared case-sensitively after
                // upper-casing; any other value, including an empty string, resets to the default
                // format. A null value throws here.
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

        public Color NormalForeColor() { return this.normalForeColor; }

        public void NormalForeColor(Color value) {
                this.normalForeColor = value;
                // Fore colours, unlike back colours, only reach the style when their pair is the
                // active one.
                if (this.useSystemColors)
                {
                    this.DefaultCellStyle.ForeColor = this.normalForeColor;
                }
            }

        public Color HighlightForeColor() { return this.highlightForeColor; }

        public void HighlightForeColor(Color value) {
                this.highlightForeColor = value;
                if (!this.useSystemColors)
                {
                    this.DefaultCellStyle.ForeColor = this.highlightForeColor;
                }
            }

        public bool IsReadOnly() { return this.isReadOnly; }

        public void IsReadOnly(bool value) { this.isReadOnly = value; }

        /// <summary>
        /// Goes through the property setters, so the style ends with the highlight back colour and
        /// the fore colour of whichever pair is active.
        /// </summary>
        public void ResetColors()
        {
            this.NormalBackColor = SystemColors.Window;
            this.HighlightBackColor = Color.FromArgb(0xff, 0xff, 0xd0);
            this.NormalForeColor = SystemColors.WindowText;
            this.HighlightForeColor = SystemColors.WindowText;
        }

        public int MaxInputLength() { return this.maxInputLength; }

        public void MaxInputLength(int value) { this.maxInputLength = value; }
    }
}
