/*
 * A combo-box editor for ThemedComboBoxCell that opens its list on the Down arrow and starts each
 * edit with no text selected and a padded inset. It skips the base validation step while
 * AppConfig.IsLoaded is true.
 */
using System.Windows.Forms;

namespace App
{
    public class ThemedComboBoxEditingControl : DataGridViewComboBoxEditingControl
    {
        private ThemedComboBoxColumn CurrentColumn
        {
            get
            {
                // Throws InvalidCastException if the current cell's column is not a
                // ThemedComboBoxColumn.
                return (ThemedComboBoxColumn)EditingControlDataGridView.Columns[CurrentColumnIndex];
            }
        }

        private int CurrentColumnIndex
        {
            get
            {
                return EditingControlDataGridView.CurrentCell.ColumnIndex;
            }
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (AppConfig.IsLoaded)
            {
                // do nothing at this time...
            }
            else
            {
                // Control.OnValidating raises the Validating event, so handlers run only when
                // AppConfig.IsLoaded is false.
                base.OnValidating(e);
            }
        }

        public override void PrepareEditingControlForEdit(bool selectAll)
        {
            // The selectAll argument is ignored; false is passed and the selection is then cleared
            // to start at position zero.
            base.PrepareEditingControlForEdit(false);
            this.SelectionLength = 0;
            this.SelectionStart = 0;
            this.Padding = new Padding(10); // for padding to left inward
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Down && !this.DroppedDown)
            {
                this.DroppedDown = true;
                // Returning true consumes the key, so the grid does not also act on it; once the
                // list is open, Down goes to the base handling.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
