/*
 * A modal picker that searches parts by keyword and returns the chosen part code and particular
 * name through PartCode and ParticularName. A keyword change, a header click or a request for more
 * rows calls QueueSearch. QueueSearch builds a query with BuildQuery and, under a lock on
 * pendingQueries, appends it with empty result and display slots to three parallel lists. A
 * BackgroundWorker started in Load runs only the newest queued query, stores its table in the
 * matching slot and reports that slot index as its progress value. On the UI thread,
 * Worker_ProgressChanged shows the table only if no newer query has been queued since. OK,
 * double-click and Cancel each stop the worker before closing the dialog.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports
{
    /// <summary>
    /// The constructor builds the controls, Load starts the worker and queues the first search, and
    /// the worker loop keeps running until OK, double-click or Cancel calls CancelAsync.
    /// </summary>
    [DesignerGenerated()]
    public class PartSearchDialog : ScaledForm
    {
        // Fields
        private IContainer components;
        /// <summary>
        /// Each control field is reached through a property of the same name, and several of those
        /// property setters attach event handlers, so InitializeComponent must assign controls
        /// through the properties and not the fields.
        /// </summary>
        [AccessedThroughProperty("OkButton")]
        private ScalingButton _okButton;
        [AccessedThroughProperty("CancelButton")]
        private ScalingButton _cancelButton;
        [AccessedThroughProperty("ParticularGrid")]
        private ExtendedDataGrid _particularGrid;
        [AccessedThroughProperty("KeywordBox")]
        private OverwriteTextBox _keywordBox;
        [AccessedThroughProperty("KeywordLabel")]
        private ScaledLabel _keywordLabel;
        [AccessedThroughProperty("PartCodeColumn")]
        private StyledTextColumn2 _partCodeColumn;
        [AccessedThroughProperty("ParticularColumn")]
        private StyledTextColumn2 _particularColumn;
        [AccessedThroughProperty("MoreDataButton")]
        private ScalingButton _moreDataButton;
        [AccessedThroughProperty("MultiWordBLabel")]
        private ScaledLabel _multiWordBLabel;
        [AccessedThroughProperty("WildcardBLabel")]
        private ScaledLabel _wildcardBLabel;
        [AccessedThroughProperty("MultiWordALabel")]
        private ScaledLabel _multiWordALabel;
        [AccessedThroughProperty("WildcardALabel")]
        private ScaledLabel _wildcardALabel;
        [AccessedThroughProperty("Worker")]
        private BackgroundWorker _worker;
        /// <summary>
        /// Holds the selection copied by StoreSelection; until a row is chosen it keeps the value
        /// set in the constructor.
        /// </summary>
        private string partCode;
        private string particularName;
        /// <summary>
        /// pendingQueries, results and displayTables are parallel lists. QueueSearch adds one entry
        /// to each under the lock on pendingQueries, so an index into one is valid for the others.
        /// A pendingQueries entry becomes null once the worker has run it.
        /// </summary>
        private List<SchemaNode> pendingQueries;
        private List<DataTable> results;
        private List<DataTable> displayTables;
        /// <summary>
        /// Cap on rows copied into the grid: it starts at 100, returns to 100 on every keyword
        /// change, and MoreDataButton doubles it.
        /// </summary>
        private int maxRows;
        /// <summary>
        /// sortColumn 0 means part code and 1 means particular; BuildQuery reads it with
        /// sortAscending to build the order expression.
        /// </summary>
        private int sortColumn;
        private bool sortAscending;
        // End of Fields

        public PartSearchDialog()
        {
            base.Load += new EventHandler(this.PartSearchDialog_Load);
            this.partCode = StringTable.GetText4();
            this.particularName = StringTable.GetText4();
            this.pendingQueries = new List<SchemaNode>();
            this.results = new List<DataTable>();
            this.displayTables = new List<DataTable>();
            // This is the same value KeywordBox_TextChanged restores, so each new keyword starts
            // again from 100 rows.
            this.maxRows = 100;
            this.sortColumn = 0;
            this.sortAscending = true;
            // The controls are assigned through their properties here, and that is the step that
            // attaches every event handler below.
            this.InitializeComponent();
        }

        // Methods
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally, so the form's own cleanup still happens if disposing
            // the components throws.
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Each control is created and assigned through its property, which wires its handlers.
        /// OkButton starts disarmed until ShowResults finds rows. The grid is read-only and its
        /// columns are NotSortable, so sorting happens by re-querying. KeywordBox forces upper case
        /// and allows up to 50 characters. The worker is set to report progress and accept
        /// cancellation, which DoWork and ProgressChanged depend on. AcceptButton and CancelButton
        /// map Enter and Escape to the two buttons.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.OkButton = new ScalingButton();
            this.CancelButton = new ScalingButton();
            this.ParticularGrid = new ExtendedDataGrid();
            this.PartCodeColumn = new StyledTextColumn2();
            this.ParticularColumn = new StyledTextColumn2();
            this.KeywordBox = new OverwriteTextBox();
            this.KeywordLabel = new ScaledLabel();
            this.MoreDataButton = new ScalingButton();
            this.MultiWordBLabel = new ScaledLabel();
            this.WildcardBLabel = new ScaledLabel();
            this.MultiWordALabel = new ScaledLabel();
            this.WildcardALabel = new ScaledLabel();
            this.Worker = new BackgroundWorker();
            ((ISupportInitialize)this.ParticularGrid).BeginInit();
            base.SuspendLayout();
            this.OkButton.Armed = false;
            this.OkButton.ScalingEnabled = true;
            this.OkButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.OkButton.HeightOffset = 0;
            this.OkButton.Location = new Point(0x25a, 0x13f);
            this.OkButton.Margin = new Padding(2, 28, 2, 2);
            this.OkButton.Name = StringTable.OkButtonName();
            this.OkButton.LeftOffset = 0;
            this.OkButton.WidthOffset = 0;
            this.OkButton.Size = new Size(0x60, 0x18);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.ToolTipText = StringTable.GetText4();
            this.OkButton.UseVisualStyleBackColor = true;
            this.CancelButton.Armed = true;
            this.CancelButton.ScalingEnabled = true;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.CancelButton.HeightOffset = 0;
            this.CancelButton.Location = new Point(0x2be, 0x13f);
            this.CancelButton.Margin = new Padding(2, 28, 2, 2);
            this.CancelButton.Name = StringTable.CancelButtonName();
            this.CancelButton.LeftOffset = 0;
            this.CancelButton.WidthOffset = 0;
            this.CancelButton.Size = new Size(0x60, 0x18);
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.ToolTipText = StringTable.GetText4();
            this.CancelButton.UseVisualStyleBackColor = true;
            this.ParticularGrid.SetStylingEnabled(true);
            this.ParticularGrid.AllowUserToAddRows = false;
            this.ParticularGrid.AllowUserToDeleteRows = false;
            this.ParticularGrid.AllowUserToResizeRows = false;
            this.ParticularGrid.ColumnHeadersHeight = 0x19;
            this.ParticularGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ParticularGrid.Columns.AddRange(new DataGridViewColumn[] { this.PartCodeColumn, this.ParticularColumn });
            this.ParticularGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.ParticularGrid.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ParticularGrid.SetStyleMode(0);
            this.ParticularGrid.Location = new Point(11, 0x30);
            this.ParticularGrid.Margin = new Padding(2);
            this.ParticularGrid.MultiSelect = false;
            this.ParticularGrid.Name = StringTable.ParticularGridName();
            this.ParticularGrid.ReadOnly = true;
            this.ParticularGrid.RowHeadersWidth = 30;
            this.ParticularGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ParticularGrid.RowTemplate.Height = 0x1b;
            this.ParticularGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ParticularGrid.SetLeftOffset(0);
            this.ParticularGrid.SetWidthOffset(0);
            this.ParticularGrid.Size = new Size(0x313, 0xbd);
            this.ParticularGrid.TabIndex = 8;
            this.PartCodeColumn.HeaderText = StringTable.PartCodeHeader();
            this.PartCodeColumn.Name = StringTable.PartCodeColumnName();
            this.PartCodeColumn.ReadOnly = true;
            this.PartCodeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PartCodeColumn.Width = 140;
            this.ParticularColumn.HeaderText = StringTable.ParticularHeader();
            this.ParticularColumn.Name = StringTable.ParticularColumnName();
            this.ParticularColumn.ReadOnly = true;
            this.ParticularColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ParticularColumn.Width = 595;
            this.KeywordBox.SetEditable(true);
            this.KeywordBox.BackColor = SystemColors.Window;
            this.KeywordBox.SetDefaultBackColor(SystemColors.Window);
            this.KeywordBox.SetReadOnlyBackColor(Color.FromArgb(0xff, 0xff, 0xd0));
            this.KeywordBox.CharacterCasing = CharacterCasing.Upper;
            this.KeywordBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KeywordBox.ForeColor = SystemColors.WindowText;
            this.KeywordBox.SetDefaultForeColor(SystemColors.WindowText);
            this.KeywordBox.SetReadOnlyForeColor(SystemColors.WindowText);
            this.KeywordBox.SetChangedSinceEnter(false);
            this.KeywordBox.SetCursorPosition(0);
            this.KeywordBox.Location = new Point(0x91, 11);
            this.KeywordBox.Margin = new Padding(2);
            this.KeywordBox.MaxLength = 50;
            this.KeywordBox.Name = StringTable.KeywordBoxName();
            this.KeywordBox.SetLastSelectionStart(0);
            this.KeywordBox.SetLastSelectionLength(0);
            this.KeywordBox.Size = new Size(500, 0x16);
            this.KeywordBox.TabIndex = 0x26;
            this.KeywordBox.SetStoredTag(StringTable.GetText4());
            this.KeywordBox.WordWrap = false;
            this.KeywordLabel.SetAppendTitleSuffix(true);
            this.KeywordLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KeywordLabel.Location = new Point(11, 14);
            this.KeywordLabel.Margin = new Padding(2);
            this.KeywordLabel.Name = StringTable.KeywordLabelName();
            this.KeywordLabel.SetLeftOffset(0);
            this.KeywordLabel.SetWidthOffset(0);
            this.KeywordLabel.Size = new Size(130, 0x16);
            this.KeywordLabel.TabIndex = 0x25;
            this.KeywordLabel.Text = "Search Key Word :";
            this.KeywordLabel.SetHintText(StringTable.GetText4());
            this.MoreDataButton.Armed = true;
            this.MoreDataButton.ScalingEnabled = true;
            this.MoreDataButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.MoreDataButton.HeightOffset = 0;
            this.MoreDataButton.Location = new Point(502, 319);
            this.MoreDataButton.Margin = new Padding(2, 28, 2, 2);
            this.MoreDataButton.Name = StringTable.MoreDataButtonName();
            this.MoreDataButton.LeftOffset = 0;
            this.MoreDataButton.WidthOffset = 0;
            this.MoreDataButton.Size = new Size(96, 24);
            this.MoreDataButton.TabIndex = 53;
            this.MoreDataButton.Text = StringTable.MoreDataButtonText();
            this.MoreDataButton.ToolTipText = StringTable.GetText4();
            this.MoreDataButton.UseVisualStyleBackColor = true;
            this.MultiWordBLabel.SetAppendTitleSuffix(true);
            this.MultiWordBLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.MultiWordBLabel.Location = new Point(0x2b, 0x10b);
            this.MultiWordBLabel.Margin = new Padding(2);
            this.MultiWordBLabel.Name = StringTable.MultiWordBLabelName();
            this.MultiWordBLabel.SetLeftOffset(0);
            this.MultiWordBLabel.SetWidthOffset(0);
            this.MultiWordBLabel.Size = new Size(0x2f3, 0x16);
            this.MultiWordBLabel.TabIndex = 60;
            this.MultiWordBLabel.Text = "* to find all particulras with a matching part, e.g. keyboard, *screen, co*, co*screen";
            this.MultiWordBLabel.SetHintText(StringTable.GetText4());
            this.WildcardBLabel.SetAppendTitleSuffix(true);
            this.WildcardBLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WildcardBLabel.Location = new Point(0x2b, 0xf5);
            this.WildcardBLabel.Margin = new Padding(2);
            this.WildcardBLabel.Name = StringTable.WildcardBLabelName();
            this.WildcardBLabel.SetLeftOffset(0);
            this.WildcardBLabel.SetWidthOffset(0);
            this.WildcardBLabel.Size = new Size(0x2f3, 0x16);
            this.WildcardBLabel.TabIndex = 0x3b;
            this.WildcardBLabel.Text = "More than 1 words allowed, all words will be searched, e.g. keyboard screen";
            this.WildcardBLabel.SetHintText(StringTable.GetText4());
            this.MultiWordALabel.SetAppendTitleSuffix(false);
            this.MultiWordALabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.MultiWordALabel.Location = new Point(11, 0x10b);
            this.MultiWordALabel.Margin = new Padding(2);
            this.MultiWordALabel.Name = StringTable.MultiWordALabelName();
            this.MultiWordALabel.SetLeftOffset(0);
            this.MultiWordALabel.SetWidthOffset(0);
            this.MultiWordALabel.Size = new Size(0x20, 0x16);
            this.MultiWordALabel.TabIndex = 0x3a;
            this.MultiWordALabel.Text = "B - ";
            this.MultiWordALabel.SetHintText(StringTable.GetText4());
            this.WildcardALabel.SetAppendTitleSuffix(false);
            this.WildcardALabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WildcardALabel.Location = new Point(11, 0xf5);
            this.WildcardALabel.Margin = new Padding(2);
            this.WildcardALabel.Name = StringTable.WildcardALabelName();
            this.WildcardALabel.SetLeftOffset(0);
            this.WildcardALabel.SetWidthOffset(0);
            this.WildcardALabel.Size = new Size(0x20, 0x16);
            this.WildcardALabel.TabIndex = 0x39;
            this.WildcardALabel.Text = "A - ";
            this.WildcardALabel.SetHintText(StringTable.GetText4());
            this.Worker.WorkerReportsProgress = true;
            this.Worker.WorkerSupportsCancellation = true;
            base.AcceptButton = this.OkButton;
            this.AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = this.CancelButton;
            base.ClientSize = new Size(0x329, 0x162);
            base.SetClientHeight(354);
            this.SetClientWidth(809);
            base.ControlBox = false;
            base.Controls.Add(this.MultiWordBLabel);
            base.Controls.Add(this.WildcardBLabel);
            base.Controls.Add(this.MultiWordALabel);
            base.Controls.Add(this.WildcardALabel);
            base.Controls.Add(this.MoreDataButton);
            base.Controls.Add(this.KeywordBox);
            base.Controls.Add(this.KeywordLabel);
            base.Controls.Add(this.ParticularGrid);
            base.Controls.Add(this.CancelButton);
            base.Controls.Add(this.OkButton);
            base.Name = StringTable.PartSearchDialogName();
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.PartSearchDialogTitle();
            ((ISupportInitialize)this.ParticularGrid).EndInit();
            base.ResumeLayout(false);
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Loops until CancelAsync is called. When nothing is queued it re-checks at once
            // instead of waiting.
            while (!worker.CancellationPending)
            {
                if (this.pendingQueries.Count == 0)
                {
                    continue;
                }
                int index;
                SchemaNode query;
                // Only the newest entry is taken. For example, if queries 0, 1 and 2 are queued
                // before the worker looks, it runs 2 and nulls it, and the next pass finds slot 2
                // null and skips it. Queries 0 and 1 never run, and their results stay null.
                lock (this.pendingQueries)
                {
                    index = this.pendingQueries.Count - 1;
                    query = this.pendingQueries[index];
                }
                // A null entry means the newest query has already been run, so the loop idles
                // until a new one is appended.
                if (query == null)
                {
                    continue;
                }
                DataTable table = null;
                Exception error = null;
                try
                {
                    // The query runs outside the lock so the UI thread can keep queueing. A
                    // failure is caught and passed on, so the loop survives and the error reaches
                    // the UI thread.
                    table = StartupChecks.ActiveStore.QueryTable(query);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // The result goes into the same slot index, which stays valid because the lists
                // only grow.
                lock (this.pendingQueries)
                {
                    this.results[index] = table;
                    this.pendingQueries[index] = null;
                }
                // ProgressPercentage carries the slot index, not a percentage, and UserState
                // carries the exception or null.
                worker.ReportProgress(index, error);
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int index = e.ProgressPercentage;
            // Once OK, double-click or Cancel has called CancelAsync, late reports are ignored.
            if (((BackgroundWorker)sender).CancellationPending)
            {
                return;
            }
            // A failed query shows its message and leaves the grid unchanged.
            if (e.UserState is Exception)
            {
                MessageBox.Show(this, ((Exception)e.UserState).Message);
                return;
            }
            // QueueSearch also runs on the UI thread, so comparing with Count here tells whether a
            // newer query was queued meanwhile. For example, slot 3 reported while Count is 5 is
            // dropped as stale.
            if (index == this.pendingQueries.Count - 1)
            {
                this.ShowResults(index);
            }
        }

        /// <summary>
        /// CancelAsync ends the DoWork loop at its next check, and setting DialogResult closes the
        /// modal dialog.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Worker.CancelAsync();
            base.DialogResult = DialogResult.Cancel;
        }

        private void MoreDataButton_Click(object sender, EventArgs e)
        {
            // Keeps the doubling inside int range. Starting from 100, 23 doublings reach
            // 838,860,800 and the next gives 1,677,721,600, which is above 1,073,741,824 and
            // blocks further clicks. One more doubling would pass int.MaxValue and make the
            // checked multiply throw.
            if (this.maxRows > 1073741824)
            {
                return;
            }
            // The query is run again with the larger cap instead of extending the current table.
            this.maxRows = checked(this.maxRows * 2);
            this.QueueSearch();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The dialog closes only when there is at least one row and a current row; otherwise
            // the click does nothing.
            if (this.ParticularGrid.Rows.Count == 0 || this.ParticularGrid.CurrentCell.RowIndex < 0)
            {
                return;
            }
            // The worker is stopped before the selection is stored and the dialog closes.
            this.Worker.CancelAsync();
            this.StoreSelection();
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The columns are NotSortable, so a header click changes the order expression and re-runs
        /// the query. Clicking the same header flips the direction, and clicking the other one
        /// resets to ascending. For example, part code ascending becomes descending on a second
        /// part code click, and a particular click then gives particular ascending.
        /// </summary>
        private void ParticularGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                    if (this.sortColumn == 0)
                    {
                        this.sortAscending = !this.sortAscending;
                    }
                    else
                    {
                        this.sortColumn = 0;
                        this.sortAscending = true;
                    }
                    // Passes the column name and the new direction so the grid marks the header.
                    this.ParticularGrid.AppendHeaderMarker(StringTable.PartCodeColumnName(), this.sortAscending);
                    break;
                case 1:
                    if (this.sortColumn == 1)
                    {
                        this.sortAscending = !this.sortAscending;
                    }
                    else
                    {
                        this.sortColumn = 1;
                        this.sortAscending = true;
                    }
                    this.ParticularGrid.AppendHeaderMarker(StringTable.ParticularColumnName(), this.sortAscending);
                    break;
            }
            // Runs for any column index; an index other than 0 or 1 leaves the sort unchanged but
            // still re-queries.
            this.QueueSearch();
        }

        private void ParticularGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on a header has RowIndex -1 and is ignored; otherwise this behaves
            // like OK.
            if (this.ParticularGrid.Rows.Count == 0 || e.RowIndex < 0)
            {
                return;
            }
            this.Worker.CancelAsync();
            this.StoreSelection();
            base.DialogResult = DialogResult.OK;
        }

        private void PartSearchDialog_Load(object sender, EventArgs e)
        {
            // Marks the part code header as ascending, which matches the constructor defaults of
            // sortColumn 0 and sortAscending true.
            this.ParticularGrid.AppendHeaderMarker(StringTable.PartCodeColumnName(), true);
            // With auto-generation off, only the two designer columns show. They bind through
            // DataPropertyName to the fields of the table ShowResults builds.
            this.ParticularGrid.AutoGenerateColumns = false;
            this.ParticularGrid.Columns[0].DataPropertyName = StringTable.PartCodeField();
            this.ParticularGrid.Columns[1].DataPropertyName = StringTable.ParticularField();
            // When LastFileName differs from the StringTable value, the two A labels move up by a
            // scaled 3 units.
            if (Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString320(), false) != 0)
            {
                this.WildcardALabel.Top = checked(this.WildcardALabel.Top - ScaleHelper.ScaleEdge(3, ScaleHelper.ScaleMode.Linear));
                this.MultiWordALabel.Top = checked(this.MultiWordALabel.Top - ScaleHelper.ScaleEdge(3, ScaleHelper.ScaleMode.Linear));
            }
            // Starts the consumer loop, then queues the initial search.
            this.Worker.RunWorkerAsync();
            this.QueueSearch();
        }

        private void StoreSelection()
        {
            // Reads the current row's cells by the column names in StringTable. Both callers first
            // check for rows and a valid row index.
            this.partCode = this.ParticularGrid.CurrentRow.Cells[StringTable.SelectedPartCodeColumn()].Value.ToString();
            this.particularName = this.ParticularGrid.CurrentRow.Cells[StringTable.SelectedParticularColumn()].Value.ToString();
        }

        /// <summary>
        /// Fills a SchemaNode with StartupChecks values, the two qualified columns joined into
        /// Name, the filter in Alias, the order in Mapping and maxRows + 1 in Precision.
        /// </summary>
        private SchemaNode BuildQuery()
        {
            SchemaNode node = new SchemaNode();
            string condition = StringTable.GetText4();
            bool hasWord = false;
            string codeCondition = StringTable.GetText4();
            string particularCondition = StringTable.GetText4();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.ParticularDbColumn();
            node.Label = StringTable.CachedString846();
            string columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.PartCodeDbColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ParticularDbColumn());
            node.Name = columns;
            // A filter is built only when the keyword has non-space text; otherwise Alias keeps
            // its initial StringTable value.
            if (this.KeywordBox.Text.Trim().Length != 0)
            {
                // Words are split on commas and blank pieces are skipped. For example, "KEY,
                // ,SCREEN" yields KEY and SCREEN.
                string[] words = this.KeywordBox.Text.Trim().Split(new char[] { ',' });
                for (int i = 0; i < words.Length; i++)
                {
                    if (words[i].Trim().Length == 0)
                    {
                        continue;
                    }
                    // From the second word on, each condition list is extended with OR before the
                    // next clause.
                    if (hasWord)
                    {
                        codeCondition = codeCondition + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                        particularCondition = particularCondition + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                    }
                    // The word is wrapped on both sides by a marker string and escaped by the
                    // store. Every marker is then replaced with the store's wildcard, so the word
                    // can match anywhere in the column.
                    string pattern = StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString280() + words[i].Trim() + StringTable.CachedString280(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard());
                    // Each word adds one LIKE clause per column, built with separator strings from
                    // StringTable.
                    codeCondition = string.Concat(new string[]
                    {
                        codeCondition,
                        StringTable.CachedString217(),
                        StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.PartCodeDbColumn()),
                        StringTable.CachedString217(),
                        StartupChecks.ActiveStore.LikeKeyword(),
                        StringTable.OperatorSuffix(),
                        pattern,
                        StringTable.CachedString216()
                    });
                    particularCondition = string.Concat(new string[]
                    {
                        particularCondition,
                        StringTable.CachedString217(),
                        StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ParticularDbColumn()),
                        StringTable.CachedString217(),
                        StartupChecks.ActiveStore.LikeKeyword(),
                        StringTable.OperatorSuffix(),
                        pattern,
                        StringTable.CachedString216()
                    });
                    hasWord = true;
                }
                // The final filter ORs all part code clauses with all particular clauses. Two
                // words give four LIKE tests, and any one match selects the row.
                if (hasWord)
                {
                    condition = codeCondition;
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                    condition = condition + StringTable.CachedString217() + particularCondition;
                }
            }
            node.Alias = condition;
            // sortField stays null only for a sortColumn other than 0 or 1, and then Mapping is
            // not set.
            string sortField = null;
            switch (this.sortColumn)
            {
                case 0:
                    sortField = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.PartCodeDbColumn());
                    break;
                case 1:
                    sortField = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ParticularDbColumn());
                    break;
            }
            if (sortField != null)
            {
                node.Mapping = this.sortAscending
                    ? sortField
                    : sortField + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            }
            node.Width = 0;
            // ShowResults arms MoreDataButton only when the result has more than maxRows rows, so
            // Precision is one above the cap. The guard in MoreDataButton_Click keeps this checked
            // addition in range.
            node.Precision = checked(this.maxRows + 1);
            node.Destination = StringTable.QueryDestination();
            return node;
        }

        private void ShowResults(int index)
        {
            // The grid is detached before its slot gets a new table.
            this.ParticularGrid.DataSource = null;
            // A fresh table is built from the schema on every display and stored in the slot's
            // displayTables entry.
            this.displayTables[index] = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.ParticularDbColumn()));
            // With 101 rows and maxRows 100, last is 99: 100 rows are copied and MoreDataButton is
            // armed. With 0 rows, last is -1: the loop is skipped and OkButton is disarmed.
            int last = checked(Math.Min(this.results[index].Rows.Count, this.maxRows) - 1);
            for (int i = 0; i <= last; i++)
            {
                DataRow row = this.displayTables[index].NewRow();
                // Values are read by database column name, converted to strings, and stored under
                // the grid's field names.
                row[StringTable.PartCodeField()] = this.results[index].Rows[i][StringTable.PartCodeDbColumn()].ToString();
                row[StringTable.ParticularField()] = this.results[index].Rows[i][StringTable.ParticularDbColumn()].ToString();
                this.displayTables[index].Rows.Add(row);
            }
            this.ParticularGrid.DataSource = this.displayTables[index];
            this.MoreDataButton.Armed = this.results[index].Rows.Count > this.maxRows;
            this.OkButton.Armed = this.results[index].Rows.Count != 0;
        }

        private void QueueSearch()
        {
            SchemaNode query = this.BuildQuery();
            // The lock keeps the three lists the same length while DoWork reads and writes them by
            // index.
            lock (this.pendingQueries)
            {
                this.results.Add(null);
                this.displayTables.Add(null);
                this.pendingQueries.Add(query);
            }
            // Focus returns to the keyword box, so typing can continue after a header click or a
            // More click.
            this.KeywordBox.Focus();
        }

        private void KeywordBox_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke queues a query, but the worker runs only the newest one.
            this.maxRows = 100;
            this.QueueSearch();
        }

        // Properties

        internal virtual ScalingButton OkButton
        {
            get
            {
                return this._okButton;
            }
            // Moves OkButton_Click from the previous button to the new one, so swapping the
            // control carries the handler with it.
            set
            {
                EventHandler handler = new EventHandler(this.OkButton_Click);
                if (this._okButton != null)
                {
                    this._okButton.Click -= handler;
                }
                this._okButton = value;
                if (this._okButton != null)
                {
                    this._okButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// The new modifier hides Form.CancelButton. InitializeComponent sets base.CancelButton
        /// separately so Escape presses this button.
        /// </summary>
        internal new virtual ScalingButton CancelButton
        {
            get
            {
                return this._cancelButton;
            }
            // Moves CancelButton_Click from the old button to the new one.
            set
            {
                EventHandler handler = new EventHandler(this.CancelButton_Click);
                if (this._cancelButton != null)
                {
                    this._cancelButton.Click -= handler;
                }
                this._cancelButton = value;
                if (this._cancelButton != null)
                {
                    this._cancelButton.Click += handler;
                }
            }
        }

        internal virtual ExtendedDataGrid ParticularGrid
        {
            get
            {
                return this._particularGrid;
            }
            // Moves both grid handlers, header click and cell double-click, to the new grid.
            set
            {
                DataGridViewCellMouseEventHandler handler = new DataGridViewCellMouseEventHandler(this.ParticularGrid_ColumnHeaderMouseClick);
                DataGridViewCellMouseEventHandler handler2 = new DataGridViewCellMouseEventHandler(this.ParticularGrid_CellMouseDoubleClick);
                if (this._particularGrid != null)
                {
                    this._particularGrid.ColumnHeaderMouseClick -= handler;
                    this._particularGrid.CellMouseDoubleClick -= handler2;
                }
                this._particularGrid = value;
                if (this._particularGrid != null)
                {
                    this._particularGrid.ColumnHeaderMouseClick += handler;
                    this._particularGrid.CellMouseDoubleClick += handler2;
                }
            }
        }

        internal virtual OverwriteTextBox KeywordBox
        {
            get
            {
                return this._keywordBox;
            }
            // Moves the TextChanged handler that queues searches to the new box.
            set
            {
                EventHandler handler = new EventHandler(this.KeywordBox_TextChanged);
                if (this._keywordBox != null)
                {
                    this._keywordBox.TextChanged -= handler;
                }
                this._keywordBox = value;
                if (this._keywordBox != null)
                {
                    this._keywordBox.TextChanged += handler;
                }
            }
        }

        internal virtual ScaledLabel KeywordLabel
        {
            get
            {
                return this._keywordLabel;
            }
            set
            {
                this._keywordLabel = value;
            }
        }

        internal virtual StyledTextColumn2 PartCodeColumn
        {
            get
            {
                return this._partCodeColumn;
            }
            set
            {
                this._partCodeColumn = value;
            }
        }

        internal virtual StyledTextColumn2 ParticularColumn
        {
            get
            {
                return this._particularColumn;
            }
            set
            {
                this._particularColumn = value;
            }
        }

        internal virtual ScalingButton MoreDataButton
        {
            get
            {
                return this._moreDataButton;
            }
            // Moves the doubling handler to the new button.
            set
            {
                EventHandler handler = new EventHandler(this.MoreDataButton_Click);
                if (this._moreDataButton != null)
                {
                    this._moreDataButton.Click -= handler;
                }
                this._moreDataButton = value;
                if (this._moreDataButton != null)
                {
                    this._moreDataButton.Click += handler;
                }
            }
        }

        internal virtual ScaledLabel MultiWordBLabel
        {
            get
            {
                return this._multiWordBLabel;
            }
            set
            {
                this._multiWordBLabel = value;
            }
        }

        internal virtual ScaledLabel WildcardBLabel
        {
            get
            {
                return this._wildcardBLabel;
            }
            set
            {
                this._wildcardBLabel = value;
            }
        }

        internal virtual ScaledLabel MultiWordALabel
        {
            get
            {
                return this._multiWordALabel;
            }
            set
            {
                this._multiWordALabel = value;
            }
        }

        internal virtual ScaledLabel WildcardALabel
        {
            get
            {
                return this._wildcardALabel;
            }
            set
            {
                this._wildcardALabel = value;
            }
        }

        internal virtual BackgroundWorker Worker
        {
            get
            {
                return this._worker;
            }
            // Moves both worker handlers to the new worker. Assigning a new worker while one is
            // running does not stop the old one.
            set
            {
                DoWorkEventHandler handler = new DoWorkEventHandler(this.Worker_DoWork);
                ProgressChangedEventHandler handler2 = new ProgressChangedEventHandler(this.Worker_ProgressChanged);
                if (this._worker != null)
                {
                    this._worker.DoWork -= handler;
                    this._worker.ProgressChanged -= handler2;
                }
                this._worker = value;
                if (this._worker != null)
                {
                    this._worker.DoWork += handler;
                    this._worker.ProgressChanged += handler2;
                }
            }
        }

        /// <summary>
        /// Only StoreSelection sets this, when OK or a double-click closes the dialog; after Cancel
        /// it keeps its constructor value.
        /// </summary>
        public string PartCode
        {
            get
            {
                return this.partCode;
            }
        }

        public string ParticularName
        {
            get
            {
                return this.particularName;
            }
        }
    }
}
