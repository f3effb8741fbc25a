/*
 * Text-box editor for grid cells that treats the current cell as a NumericTextCell and its column
 * as a StyledTextColumn2, so hosting it anywhere else throws InvalidCastException. When the cell's
 * ShowSelection is true, clicks and key presses raise Clicked and pass a Tab on instead of
 * editing, and mouse presses and moves collapse any selection. Otherwise typing follows the shared
 * AppConfig.ShowPreview flag, which the Insert key toggles; while the flag is false, a printable
 * character overwrites the character at the caret.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    public class StyledEditingControl : DataGridViewTextBoxEditingControl
    {
        public event ActionHandler Clicked;

        public StyledEditingControl()
        {
        }

        private StyledTextColumn2 CurrentColumn
        {
            get { return ((StyledTextColumn2)this.EditingControlDataGridView.Columns[this.CurrentColumnIndex]); }
        }

        private int CurrentColumnIndex
        {
            get { return this.EditingControlDataGridView.CurrentCell.ColumnIndex; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (((NumericTextCell)this.EditingControlDataGridView.CurrentCell).ShowSelection)
            {
                if (this.Clicked != null)
                {
                    this.Clicked();
                }
                base.ProcessDialogKey(Keys.Tab);
            }
            else
            {
                base.OnClick(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Insert) && !e.Shift)
            {
                AppConfig.ShowPreview = !AppConfig.ShowPreview;
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Saved first because assigning Text below resets the caret position.
            int selectionStart = base.SelectionStart;
            if (((NumericTextCell)this.EditingControlDataGridView.CurrentCell).ShowSelection)
            {
                if (this.Clicked != null)
                {
                    this.Clicked();
                }
                base.ProcessDialogKey(Keys.Tab);
                e.Handled = true;
            }
            else if ((((!AppConfig.ShowPreview && !char.IsControl(e.KeyChar)) && (base.SelectionLength == 0)) && (base.SelectionStart != base.Text.Length)))
            {
                // Example: with text ABC and the caret at 1, typing x gives AxC with the caret at
                // 2. At the end of the text, or with a selection, the base insert runs instead.
                base.Text = base.Text.Substring(0, base.SelectionStart) + Conversions.ToString(e.KeyChar) + base.Text.Substring(base.SelectionStart + 1, (base.Text.Length - base.SelectionStart) - 1);
                base.SelectionStart = selectionStart + 1;
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (((NumericTextCell)this.EditingControlDataGridView.CurrentCell).ShowSelection)
            {
                base.SelectionLength = 0;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (((NumericTextCell)this.EditingControlDataGridView.CurrentCell).ShowSelection)
            {
                base.SelectionLength = 0;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// While AppConfig.IsLoaded is true, base.OnValidating is skipped, so the Validating event
        /// is not raised.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (!AppConfig.IsLoaded)
            {
                base.OnValidating(e);
            }
        }

        /// <summary>
        /// Ignores selectAll: the caret always goes to position 0 with nothing selected, and letter
        /// casing comes from the current column's InputCasing.
        /// </summary>
        public override void PrepareEditingControlForEdit(bool selectAll)
        {
            base.PrepareEditingControlForEdit(false);
            base.SelectionLength = 0;
            base.SelectionStart = 0;
            base.CharacterCasing = ((StyledTextColumn2)this.EditingControlDataGridView.Columns[this.EditingControlDataGridView.CurrentCell.ColumnIndex]).InputCasing;
        }

        // Nested Types
        public delegate void ActionHandler();
    }
}
