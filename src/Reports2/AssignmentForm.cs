/*
 * Lets the user tick users, companies, features and groups in four option columns, keeps the
 * matching assignment rows in memory while they do, and writes the changed rows back when saved.
 * Load queries four tables through StartupChecks.ActiveStore and wraps each in a RowCursor with
 * named indexes. It then fills the panels, building the feature column as a tree of levels 0 to 3.
 * Each later tick goes through a Chosen handler, which inserts, flags or unflags rows and then
 * calls RecalculateFeatureLevels and RefreshCheckStates. The counters markedUserCount,
 * plainUserCount and selectedCompanyCount are shared by every handler and set the totals each
 * option is measured against. Every row a handler inserts or re-flags is stamped with changeToken,
 * and SaveButton_Click builds its row filters from that token.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
    [DesignerGenerated()]
    public class AssignmentForm : ScaledForm
    {

        // 表单重写窗体释放方法，以清理组件列表。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even when disposing the component container
            // throws, so the form's own handle and child controls are still released.
            try
            {
                // components is null if InitializeComponent never ran. On the finalizer path
                // (disposing false), managed components are left alone.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        // Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing fields for the properties below. Assign through the properties, not the fields,
        /// because only the property setters attach and detach the Chosen and Click handlers.
        /// </summary>
        private OptionPanel userListPanel;
        private ScaledLabel userListLabel;
        private ScaledLabel companyListLabel;
        private OptionPanel companyListPanel;
        private ScaledLabel groupListLabel;
        private OptionPanel groupListPanel;
        private ScaledLabel featureListLabel;
        private OptionPanel featureListPanel;
        private ScalingButton synchronizeButton;
        private ScalingButton saveButton;
        /// <summary>
        /// Created with the components container, so it is disposed together with that container in
        /// Dispose.
        /// </summary>
        private ToolTip hintTooltip;


        /// <summary>
        /// Builds the four columns and two buttons. The columns sit side by side with 4-pixel gaps:
        /// users run from x 11 to 231, companies from 235 to 495, features from 499 to 785 and
        /// groups from 789 to 1009, inside a 1020-wide client area. The buttons end at 875 and
        /// 1009, so Save lines up with the right edge of the group column. Each control is assigned
        /// through its property, which is what wires its handler.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            UserListPanel = new OptionPanel();
            UserListLabel = new ScaledLabel();
            CompanyListLabel = new ScaledLabel();
            CompanyListPanel = new OptionPanel();
            GroupListLabel = new ScaledLabel();
            GroupListPanel = new OptionPanel();
            FeatureListLabel = new ScaledLabel();
            FeatureListPanel = new OptionPanel();
            SynchronizeButton = new ScalingButton();
            SaveButton = new ScalingButton();
            HintTooltip = new ToolTip(components);
            SuspendLayout();
            // 
            // UserListPanel
            // 
            ((ThemedPanel)UserListPanel).WriteEnabledState(true);
            UserListPanel.AutoScroll = true;
            UserListPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)UserListPanel).WriteEnabledBackColor(SystemColors.Window);
            UserListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            UserListPanel.BorderStyle = BorderStyle.Fixed3D;
            UserListPanel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            UserListPanel.Location = new Point(11, 37);
            UserListPanel.Margin = new Padding(2);
            UserListPanel.Name = StringTable.CachedString4698();
            UserListPanel.WriteStoredMarginY(0);
            UserListPanel.WriteStoredMarginZ(0);
            UserListPanel.Size = new Size(220, 458);
            UserListPanel.TabIndex = 6;
            // 
            // UserListLabel
            // 
            UserListLabel.SetAppendTitleSuffix(true);
            UserListLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            UserListLabel.Location = new Point(11, 11);
            UserListLabel.Margin = new Padding(2);
            UserListLabel.Name = StringTable.CachedString4699();
            UserListLabel.SetLeftOffset(0);
            UserListLabel.SetWidthOffset(0);
            UserListLabel.Size = new Size(220, 22);
            UserListLabel.TabIndex = 9;
            UserListLabel.Text = StringTable.CachedString4700();
            UserListLabel.SetHintText(StringTable.GetText4());
            // 
            // CompanyListLabel
            // 
            CompanyListLabel.SetAppendTitleSuffix(true);
            CompanyListLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CompanyListLabel.Location = new Point(235, 11);
            CompanyListLabel.Margin = new Padding(2);
            CompanyListLabel.Name = StringTable.CachedString4701();
            CompanyListLabel.SetLeftOffset(0);
            CompanyListLabel.SetWidthOffset(0);
            CompanyListLabel.Size = new Size(260, 22);
            CompanyListLabel.TabIndex = 11;
            CompanyListLabel.Text = StringTable.CachedString4702();
            CompanyListLabel.SetHintText(StringTable.GetText4());
            // 
            // CompanyListPanel
            // 
            ((ThemedPanel)CompanyListPanel).WriteEnabledState(true);
            CompanyListPanel.AutoScroll = true;
            CompanyListPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)CompanyListPanel).WriteEnabledBackColor(SystemColors.Window);
            CompanyListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            CompanyListPanel.BorderStyle = BorderStyle.Fixed3D;
            CompanyListPanel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CompanyListPanel.Location = new Point(235, 37);
            CompanyListPanel.Margin = new Padding(2);
            CompanyListPanel.Name = StringTable.CachedString4703();
            CompanyListPanel.WriteStoredMarginY(0);
            CompanyListPanel.WriteStoredMarginZ(0);
            CompanyListPanel.Size = new Size(260, 458);
            CompanyListPanel.TabIndex = 10;
            // 
            // GroupListLabel
            // 
            GroupListLabel.SetAppendTitleSuffix(true);
            GroupListLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GroupListLabel.Location = new Point(789, 11);
            GroupListLabel.Margin = new Padding(2);
            GroupListLabel.Name = StringTable.CachedString4704();
            GroupListLabel.SetLeftOffset(0);
            GroupListLabel.SetWidthOffset(0);
            GroupListLabel.Size = new Size(220, 22);
            GroupListLabel.TabIndex = 13;
            GroupListLabel.Text = StringTable.CachedString4705();
            GroupListLabel.SetHintText(StringTable.GetText4());
            // 
            // GroupListPanel
            // 
            ((ThemedPanel)GroupListPanel).WriteEnabledState(true);
            GroupListPanel.AutoScroll = true;
            GroupListPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)GroupListPanel).WriteEnabledBackColor(SystemColors.Window);
            GroupListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            GroupListPanel.BorderStyle = BorderStyle.Fixed3D;
            GroupListPanel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GroupListPanel.Location = new Point(789, 37);
            GroupListPanel.Margin = new Padding(2);
            GroupListPanel.Name = StringTable.CachedString4706();
            GroupListPanel.WriteStoredMarginY(0);
            GroupListPanel.WriteStoredMarginZ(0);
            GroupListPanel.Size = new Size(220, 458);
            GroupListPanel.TabIndex = 12;
            // 
            // FeatureListLabel
            // 
            FeatureListLabel.SetAppendTitleSuffix(true);
            FeatureListLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FeatureListLabel.Location = new Point(499, 11);
            FeatureListLabel.Margin = new Padding(2);
            FeatureListLabel.Name = StringTable.CachedString4707();
            FeatureListLabel.SetLeftOffset(0);
            FeatureListLabel.SetWidthOffset(0);
            FeatureListLabel.Size = new Size(286, 22);
            FeatureListLabel.TabIndex = 15;
            FeatureListLabel.Text = StringTable.CachedString4708();
            FeatureListLabel.SetHintText(StringTable.GetText4());
            // 
            // FeatureListPanel
            // 
            ((ThemedPanel)FeatureListPanel).WriteEnabledState(true);
            FeatureListPanel.AutoScroll = true;
            FeatureListPanel.BackColor = SystemColors.Window;
            ((ThemedPanel)FeatureListPanel).WriteEnabledBackColor(SystemColors.Window);
            FeatureListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            FeatureListPanel.BorderStyle = BorderStyle.Fixed3D;
            FeatureListPanel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FeatureListPanel.Location = new Point(499, 37);
            FeatureListPanel.Margin = new Padding(2);
            FeatureListPanel.Name = StringTable.CachedString4709();
            FeatureListPanel.WriteStoredMarginY(0);
            FeatureListPanel.WriteStoredMarginZ(0);
            FeatureListPanel.Size = new Size(286, 458);
            FeatureListPanel.TabIndex = 14;
            // 
            // SynchronizeButton
            // 
            SynchronizeButton.Armed = true;
            SynchronizeButton.ScalingEnabled = true;
            SynchronizeButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SynchronizeButton.Location = new Point(745, 525);
            SynchronizeButton.Margin = new Padding(2, 28, 2, 2);
            SynchronizeButton.Name = StringTable.CachedString4710();
            SynchronizeButton.LeftOffset = 0;
            SynchronizeButton.WidthOffset = 0;
            SynchronizeButton.Size = new Size(130, 24);
            SynchronizeButton.TabIndex = 64;
            SynchronizeButton.TabStop = false;
            SynchronizeButton.Text = StringTable.CachedString4711();
            SynchronizeButton.ToolTipText = StringTable.GetText4();
            SynchronizeButton.UseVisualStyleBackColor = true;
            // 
            // SaveButton
            // 
            SaveButton.Armed = true;
            SaveButton.ScalingEnabled = true;
            SaveButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SaveButton.Location = new Point(879, 525);
            SaveButton.Margin = new Padding(2, 28, 2, 2);
            SaveButton.Name = StringTable.CachedString1985();
            SaveButton.LeftOffset = 0;
            SaveButton.WidthOffset = 0;
            SaveButton.Size = new Size(130, 24);
            SaveButton.TabIndex = 66;
            SaveButton.TabStop = false;
            SaveButton.Text = StringTable.CachedString1986();
            SaveButton.ToolTipText = StringTable.GetText4();
            SaveButton.UseVisualStyleBackColor = true;
            // 
            // AssignmentForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1020, 560);
            SetClientHeight(560);
            SetClientWidth(1020);
            ControlBox = false;
            Controls.Add(GroupListLabel);
            Controls.Add(GroupListPanel);
            Controls.Add(SaveButton);
            Controls.Add(SynchronizeButton);
            Controls.Add(FeatureListLabel);
            Controls.Add(FeatureListPanel);
            Controls.Add(CompanyListLabel);
            Controls.Add(CompanyListPanel);
            Controls.Add(UserListLabel);
            Controls.Add(UserListPanel);
            Name = StringTable.CachedString4712();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.CachedString4713();
            ResumeLayout(false);
        }

        /// <summary>
        /// Assigning a panel moves UserListPanel_Chosen from the old panel to the new one, and
        /// assigning null only detaches it. The other option panels and both buttons use the same
        /// pattern.
        /// </summary>
        internal virtual OptionPanel UserListPanel
        {
            get
            {
                return userListPanel;
            }

            // A Synchronized instance accessor locks on the form itself, so two assignments cannot
            // interleave their detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                OptionPanel.ChosenEventHandler handler = UserListPanel_Chosen;
                var withBlock = userListPanel;
                // The handler is detached from the outgoing panel first, so a replaced panel no
                // longer calls back into this form.
                if (withBlock is object)
                    withBlock.RemoveChosenHandler(handler);
                userListPanel = value;
                withBlock = userListPanel;
                if (withBlock is object)
                    withBlock.AddChosenHandler(handler);
            }
        }

        internal virtual ScaledLabel UserListLabel
        {
            get
            {
                return userListLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                userListLabel = value;
            }
        }

        internal virtual ScaledLabel CompanyListLabel
        {
            get
            {
                return companyListLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                companyListLabel = value;
            }
        }

        /// <summary>
        /// Same detach-then-attach swap as UserListPanel, here binding CompanyListPanel_Chosen.
        /// </summary>
        internal virtual OptionPanel CompanyListPanel
        {
            get
            {
                return companyListPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                OptionPanel.ChosenEventHandler handler = CompanyListPanel_Chosen;
                var withBlock = companyListPanel;
                if (withBlock is object)
                    withBlock.RemoveChosenHandler(handler);
                companyListPanel = value;
                withBlock = companyListPanel;
                if (withBlock is object)
                    withBlock.AddChosenHandler(handler);
            }
        }

        internal virtual ScaledLabel GroupListLabel
        {
            get
            {
                return groupListLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                groupListLabel = value;
            }
        }

        /// <summary>
        /// Same swap, binding GroupListPanel_Chosen.
        /// </summary>
        internal virtual OptionPanel GroupListPanel
        {
            get
            {
                return groupListPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                OptionPanel.ChosenEventHandler handler = GroupListPanel_Chosen;
                var withBlock = groupListPanel;
                if (withBlock is object)
                    withBlock.RemoveChosenHandler(handler);
                groupListPanel = value;
                withBlock = groupListPanel;
                if (withBlock is object)
                    withBlock.AddChosenHandler(handler);
            }
        }

        internal virtual ScaledLabel FeatureListLabel
        {
            get
            {
                return featureListLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                featureListLabel = value;
            }
        }

        /// <summary>
        /// Same swap, binding FeatureListPanel_Chosen.
        /// </summary>
        internal virtual OptionPanel FeatureListPanel
        {
            get
            {
                return featureListPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                OptionPanel.ChosenEventHandler handler = FeatureListPanel_Chosen;
                var withBlock = featureListPanel;
                if (withBlock is object)
                    withBlock.RemoveChosenHandler(handler);
                featureListPanel = value;
                withBlock = featureListPanel;
                if (withBlock is object)
                    withBlock.AddChosenHandler(handler);
            }
        }

        internal virtual ScalingButton SynchronizeButton
        {
            get
            {
                return synchronizeButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Delegates built from the same method and target compare equal, which is what
                // lets Click -= remove the handler an earlier assignment added.
                EventHandler handler = SynchronizeButton_Click;
                var withBlock = synchronizeButton;
                if (withBlock is object)
                    withBlock.Click -= handler;
                synchronizeButton = value;
                withBlock = synchronizeButton;
                if (withBlock is object)
                    withBlock.Click += handler;
            }
        }

        internal virtual ScalingButton SaveButton
        {
            get
            {
                return saveButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SaveButton_Click;
                var withBlock = saveButton;
                if (withBlock is object)
                    withBlock.Click -= handler;
                saveButton = value;
                withBlock = saveButton;
                if (withBlock is object)
                    withBlock.Click += handler;
            }
        }

        internal virtual ToolTip HintTooltip
        {
            get
            {
                return hintTooltip;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                hintTooltip = value;
            }
        }
        /// <summary>
        /// Cursor over the first query result. Load indexes it and fills the company column from
        /// it.
        /// </summary>
        private RowCursor companyCursor;
        /// <summary>
        /// Cursor over the second query result. Its index named by CachedString4714 is also the
        /// view that SaveButton_Click filters and copies.
        /// </summary>
        private RowCursor userCursor;
        /// <summary>
        /// Holds user and group rows. Seek on the CachedString1134 index takes (user, group). No
        /// method in this form removes a row; revoking sets the CachedString1530 flag instead.
        /// </summary>
        private RowCursor groupCursor;
        /// <summary>
        /// Feature rows, reached through several indexes. The key arrays passed to Seek show that
        /// CachedString4716 takes (user, company, feature), CachedString4723 takes (user, company)
        /// and CachedString4725 takes (user, feature). Methods switch the current index freely, so
        /// call UseIndex before seeking.
        /// </summary>
        private RowCursor featureCursor;

        /// <summary>
        /// View over AppConfig.CachedTable, sorted so that Find can jump to a directory's rows in
        /// AddFollowingFeatures.
        /// </summary>
        private DataView featureView;

        /// <summary>
        /// Number of companies counted as checked. It multiplies the selected user total to give
        /// the full value for company-scoped features; for example, 3 users and 2 companies give 6.
        /// </summary>
        private int selectedCompanyCount;
        /// <summary>
        /// Selected users whose GetSavedIndex() is true. They count toward company and feature
        /// totals but are skipped by group assignment.
        /// </summary>
        private int markedUserCount;
        /// <summary>
        /// Selected users whose GetSavedIndex() is false. These are the only users groups are
        /// written for, so group totals use this count alone.
        /// </summary>
        private int plainUserCount;
        /// <summary>
        /// Written into every row this form inserts, flags or unflags, and used to build the save
        /// filters. Rows that are already in the wanted state are left with their old value.
        /// </summary>
        private string changeToken;
        /// <summary>
        /// Hooks Load and KeyDown, zeroes the counters and creates a fresh changeToken before the
        /// controls are built, so each form instance stamps its edits with its own token.
        /// </summary>
        public AssignmentForm()
        {
            KeyDown += AssignmentForm_KeyDown;
            Load += AssignmentForm_Load;

            selectedCompanyCount = 0;
            markedUserCount = 0;
            plainUserCount = 0;
            changeToken = Utilities.CreateToken();
            InitializeComponent();
        }

        /// <summary>
        /// Shows a Yes/No/Cancel box whose default is the third button, Cancel. Cancel returns and
        /// keeps the form open. No closes it with DialogResult.Cancel and writes nothing. Yes
        /// copies the filtered user, feature and group rows, stamps them, saves them in one batch
        /// and closes with DialogResult.OK.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4523(), StringTable.CachedString2100(), AppConfig.LastFileName);
            var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4523(), StringTable.CachedString2101(), AppConfig.LastFileName);
            var result = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (result == DialogResult.Cancel)
                return;
            if (result == DialogResult.No)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            // The filter expression is built around changeToken. ToTable copies only the rows the
            // filter lets through, and the next line overwrites the filter as soon as the copy
            // exists.
            userCursor.IndexView(StringTable.CachedString4714()).RowFilter = StringTable.CachedString4715() + changeToken + StringTable.CachedString216();
            // ToTable returns a new DataTable, so stamping the copy below does not change the
            // cursor's own rows.
            var ds = new RowCursor(userCursor.IndexView(StringTable.CachedString4714()).ToTable());
            userCursor.IndexView(StringTable.CachedString4714()).RowFilter = StringTable.GetText4();
            // Same filter, copy and overwrite steps for the feature cursor's view.
            featureCursor.IndexView(StringTable.CachedString4716()).RowFilter = StringTable.CachedString4715() + changeToken + StringTable.CachedString216();
            var featureRows = new RowCursor(featureCursor.IndexView(StringTable.CachedString4716()).ToTable());
            featureCursor.IndexView(StringTable.CachedString4716()).RowFilter = StringTable.GetText4();
            // Same steps for the group cursor, on its CachedString1134 view.
            groupCursor.IndexView(StringTable.CachedString1134()).RowFilter = StringTable.CachedString4715() + changeToken + StringTable.CachedString216();
            var groupRows = new RowCursor(groupCursor.IndexView(StringTable.CachedString1134()).ToTable());
            groupCursor.IndexView(StringTable.CachedString1134()).RowFilter = StringTable.GetText4();
            // One timestamp is read for the whole save, so every row in this batch carries the
            // same value.
            var now = StartupChecks.ActiveStore.ReadTimestamp();
            // SelectIndex(0) and MoveFirst put the copy on its first row. The loop then writes the
            // timestamp and AppConfig.AuthToken into two columns of each row until IsEof.
            ds.SelectIndex(0);
            ds.MoveFirst();
            while (!ds.IsEof())
            {
                ds.SetDate(StringTable.CachedString1062(), now);
                ds.SetText(StringTable.CachedString1063(), AppConfig.AuthToken);
                ds.MoveNext();
            }

            // Same stamping for the feature copy.
            featureRows.SelectIndex(0);
            featureRows.MoveFirst();
            while (!featureRows.IsEof())
            {
                featureRows.SetDate(StringTable.CachedString1062(), now);
                featureRows.SetText(StringTable.CachedString1063(), AppConfig.AuthToken);
                featureRows.MoveNext();
            }

            // Same stamping for the group copy.
            groupRows.SelectIndex(0);
            groupRows.MoveFirst();
            while (!groupRows.IsEof())
            {
                groupRows.SetDate(StringTable.CachedString1062(), now);
                groupRows.SetText(StringTable.CachedString1063(), AppConfig.AuthToken);
                groupRows.MoveNext();
            }

            // When all three copies are empty, no batch is opened, but the form still closes with
            // OK below.
            if (ds.Count() > 0 || featureRows.Count() > 0 || groupRows.Count() > 0)
            {
                // BeginBatch opens the batch, each non-empty copy is queued with SaveTable under
                // its own table string, and RunBatch runs the batch against
                // StartupChecks.DataSource. Empty copies are skipped rather than saved.
                StartupChecks.ActiveStore.BeginBatch();
                if (ds.Count() > 0)
                    StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1132(), ds.Table());
                if (featureRows.Count() > 0)
                    StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString4717(), featureRows.Table());
                if (groupRows.Count() > 0)
                    StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1134(), groupRows.Table());
                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            }

            // On a form shown with ShowDialog, setting DialogResult closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Forces every feature and group option that is not Unchecked, including Indeterminate
        /// ones, to Checked. Each of them is then written for the current selection of users, and
        /// of companies where that applies, so partial assignments become complete.
        /// </summary>
        private void SynchronizeButton_Click(object sender, EventArgs e)
        {
            int last = FeatureListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                CountCheckBox item = FeatureListPanel.OptionAt(i);
                // Options whose stored text trims to empty are skipped here. Only options with a
                // value are written as rows.
                if (item.GetStoredText().Trim().Length == 0)
                    continue;
                if (item.CheckState == CheckState.Unchecked)
                    continue;
                ((ScalingCheckBox)item).SetUseAltHandlers(true);
                // The state change is bracketed by SetUseAltHandlers(true) and
                // SetUseAltHandlers(false). The write is then made by a direct call below rather
                // than through FeatureListPanel_Chosen.
                item.CheckState = CheckState.Checked;
                ((ScalingCheckBox)item).SetUseAltHandlers(false);
                // A true GetPreviousCheckState() sends the option down the company-less path.
                // Every other option is written once per checked company.
                if (item.GetPreviousCheckState())
                {
                    AssignOwnFeature(item);
                }
                else
                {
                    AssignFeature(item);
                }
            }

            // Every group option that is not Unchecked is forced to Checked and re-assigned.
            // AssignGroup itself skips marked users.
            last = GroupListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                CountCheckBox item = GroupListPanel.OptionAt(i);
                if (item.CheckState == CheckState.Unchecked)
                    continue;
                ((ScalingCheckBox)item).SetUseAltHandlers(true);
                item.CheckState = CheckState.Checked;
                ((ScalingCheckBox)item).SetUseAltHandlers(false);
                AssignGroup(item);
            }
        }

        /// <summary>
        /// Counts a newly checked company. It then calls GetCheckedPending on each company-scoped
        /// feature, once for every selected user who holds an active row for this company and that
        /// feature. A row counts as active only while its CachedString1530 flag is false.
        /// </summary>
        private void CheckCompany(CountCheckBox company)
        {
            // The cast reaches the ScalingCheckBox GetPreviousCheckState, which returns a
            // CheckState rather than the bool used on features. The count rises only when the
            // company was Unchecked before, so moving from Indeterminate to Checked does not count
            // it twice.
            if (((ScalingCheckBox)company).GetPreviousCheckState() == CheckState.Unchecked)
                selectedCompanyCount = checked(selectedCompanyCount + 1);
            // The company's saved value becomes the selected user total; for example, 2 marked and
            // 3 plain users give 5.
            company.SetSavedIndex(checked(markedUserCount + plainUserCount));
            // The three-key (user, company, feature) index must be current before the Seek calls
            // in the loop.
            featureCursor.UseIndex(StringTable.CachedString4716());
            int lastUser = UserListPanel.OptionCount() - 1;
            for (int u = 0; u <= lastUser; u++)
            {
                CountCheckBox user = UserListPanel.OptionAt(u);
                if (user.CheckState == CheckState.Unchecked)
                    continue;
                int lastFeature = FeatureListPanel.OptionCount() - 1;
                for (int f = 0; f <= lastFeature; f++)
                {
                    CountCheckBox feature = FeatureListPanel.OptionAt(f);
                    // Company-less features are skipped, because their rows do not depend on which
                    // companies are checked.
                    if (feature.GetPreviousCheckState())
                        continue;
                    // The call is made once per matching selected user, so a feature matched for
                    // two users receives two calls.
                    if (featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                        feature.GetCheckedPending();
                }
            }
        }

        /// <summary>
        /// Mirror of CheckCompany. It lowers the company count, clears the company's saved value
        /// and calls GetScaleTextEnabled on each company-scoped feature, once per selected user
        /// with an active row for this company.
        /// </summary>
        private void UncheckCompany(CountCheckBox company)
        {
            selectedCompanyCount = checked(selectedCompanyCount - 1);
            company.SetSavedIndex(0);
            featureCursor.UseIndex(StringTable.CachedString4716());
            int lastUser = UserListPanel.OptionCount() - 1;
            for (int u = 0; u <= lastUser; u++)
            {
                CountCheckBox user = UserListPanel.OptionAt(u);
                if (user.CheckState == CheckState.Unchecked)
                    continue;
                int lastFeature = FeatureListPanel.OptionCount() - 1;
                for (int f = 0; f <= lastFeature; f++)
                {
                    CountCheckBox feature = FeatureListPanel.OptionAt(f);
                    if (feature.GetPreviousCheckState())
                        continue;
                    if (featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                        feature.GetScaleTextEnabled();
                }
            }
        }

        /// <summary>
        /// F9 triggers Synchronize and F10 triggers Save through TryClick. Keys.F9 and Keys.F10 are
        /// the adjacent values 120 and 121, so the range test admits exactly these two keys. Only
        /// they are marked Handled; every other key passes on unchanged.
        /// </summary>
        private void AssignmentForm_KeyDown(object sender, KeyEventArgs e)
        {
            bool isShortcut = false;
            if (e.KeyCode >= Keys.F9 && e.KeyCode <= Keys.F10)
                isShortcut = true;
            if (!isShortcut)
                return;
            switch (e.KeyCode)
            {
                case Keys.F9:
                    {
                        SynchronizeButton.TryClick();
                        break;
                    }

                case Keys.F10:
                    {
                        SaveButton.TryClick();
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Calls AppHelpers.SaveRecordWithDialog first and closes with OK if it returns false.
        /// Otherwise it queries four tables in a single QueryTables call and wraps each in a
        /// RowCursor with named indexes. It then fills the user, group, company and feature panels
        /// in that order. The feature tree comes from AppConfig.PendingTable, directory rows in
        /// AppConfig.CachedTable, an optional matrix provider and a fixed tail of translated
        /// options.
        /// </summary>
        private void AssignmentForm_Load(object sender, EventArgs e)
        {
            var menuNode = new SchemaNode();
            var companyNode = new SchemaNode();
            var groupNode = new SchemaNode();
            var featureNode = new SchemaNode();
            SchemaNode[] nodes = new SchemaNode[4];
            // Holds the group value of the last shown pending row. A level-0 heading is added only
            // when a row's value differs from it; for example, group values A, A, B give two
            // headings.
            var lastGroup = StringTable.GetText4();

            // A false result ends loading before any cursor is built, and the form closes with
            // DialogResult.OK.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StringTable.GetText4(), StringTable.CachedString1489(), StringTable.GetText4(), Text, true, true))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // Every SchemaNode gets the data source as Title and the scope as Description. Note
            // names the table and Name the column list. The first node asks for three qualified
            // columns joined by GetText37(); the other three ask for AllColumns().
            menuNode.Reset();
            menuNode.Title = StartupChecks.DataSource;
            menuNode.Description = StartupChecks.Scope;
            menuNode.Note = StringTable.CachedString1141();
            var columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.CachedString1142());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.CachedString1362());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.CachedString1363());
            menuNode.Name = columns;
            companyNode.Reset();
            companyNode.Title = StartupChecks.DataSource;
            companyNode.Description = StartupChecks.Scope;
            companyNode.Note = StringTable.CachedString1132();
            companyNode.Name = StartupChecks.ActiveStore.AllColumns();
            groupNode.Reset();
            groupNode.Title = StartupChecks.DataSource;
            groupNode.Description = StartupChecks.Scope;
            groupNode.Note = StringTable.CachedString1134();
            groupNode.Name = StartupChecks.ActiveStore.AllColumns();
            featureNode.Reset();
            featureNode.Title = StartupChecks.DataSource;
            featureNode.Description = StartupChecks.Scope;
            featureNode.Note = StringTable.CachedString1135();
            featureNode.Name = StartupChecks.ActiveStore.AllColumns();
            nodes[0] = menuNode;
            nodes[1] = companyNode;
            nodes[2] = groupNode;
            nodes[3] = featureNode;
            // The results are read by position: tables[0], the three-column query, becomes
            // companyCursor; tables[1] becomes userCursor; tables[2] becomes groupCursor; and
            // tables[3] becomes featureCursor.
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);
            companyCursor = new RowCursor(tables[0]);
            // AddIndex takes the key columns first and the index name second. UseIndex, IndexView
            // and the Seek calls refer to an index by that name.
            companyCursor.AddIndex(StringTable.CachedString1362(), StringTable.CachedString4718());
            companyCursor.AddIndex(StringTable.CachedString1142(), StringTable.CachedString4719());
            companyCursor.UseIndex(StringTable.CachedString4719());
            userCursor = new RowCursor(tables[1]);
            userCursor.AddIndex(StringTable.CachedString1346(), StringTable.CachedString4720());
            userCursor.AddIndex(StringTable.CachedString1136(), StringTable.CachedString4714());
            userCursor.UseIndex(StringTable.CachedString4720());
            groupCursor = new RowCursor(tables[2]);
            groupCursor.AddIndex(StringTable.CachedString1136(), StringTable.CachedString4714());
            groupCursor.AddIndex(StringTable.CachedString4721(), StringTable.CachedString1134());
            groupCursor.UseIndex(StringTable.CachedString4714());
            // featureCursor gets six indexes. The handlers seek on CachedString4716 with three
            // keys, CachedString4723 and CachedString4725 with two keys each, and IndexView reads
            // CachedString4716 when saving.
            featureCursor = new RowCursor(tables[3]);
            featureCursor.AddIndex(StringTable.CachedString1136(), StringTable.CachedString4714());
            featureCursor.AddIndex(StringTable.CachedString1721(), StringTable.CachedString3847());
            featureCursor.AddIndex(StringTable.CachedString1488(), StringTable.CachedString3844());
            featureCursor.AddIndex(StringTable.CachedString4722(), StringTable.CachedString4723());
            featureCursor.AddIndex(StringTable.CachedString4724(), StringTable.CachedString4725());
            featureCursor.AddIndex(StringTable.CachedString4726(), StringTable.CachedString4716());
            featureCursor.UseIndex(StringTable.CachedString4714());
            // A DataView sorted on a column lets Find search that column, which
            // AddFollowingFeatures relies on before walking forward through matching rows.
            featureView = new DataView(AppConfig.CachedTable, StringTable.GetText4(), StringTable.GetText208(), DataViewRowState.CurrentRows);
            string text;

            // First pass: users whose CachedString1137 flag is true are added with
            // AddCheckedOption, with a translated label before the code. Each of them also becomes
            // an option in the group column, keyed by the same code.
            userCursor.MoveFirst();
            while (!userCursor.IsEof())
            {
                if (userCursor.GetBoolean(StringTable.CachedString1137()))
                {
                    text = StringTable.LoadString485() + Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4604(), AppConfig.LastFileName) + StringTable.CachedString1069() + userCursor.GetString(StringTable.CachedString1346());
                    UserListPanel.AddCheckedOption(text, userCursor.GetString(StringTable.CachedString1136()), 0);
                    GroupListPanel.AddOption(userCursor.GetString(StringTable.CachedString1346()), userCursor.GetString(StringTable.CachedString1136()), 0);
                }

                userCursor.MoveNext();
            }

            userCursor.MoveFirst();
            while (!userCursor.IsEof())
            {
                // Second pass: the remaining unflagged users are added with AddOption and a
                // capitalized code. Users whose code equals either of two excluded strings are
                // left out; the comparison is binary and case-sensitive because TextCompare is
                // false.
                if (!userCursor.GetBoolean(StringTable.CachedString1137()) && Operators.CompareString(userCursor.GetString(StringTable.CachedString1136()), StringTable.CachedString1491(), TextCompare: false) != 0 && Operators.CompareString(userCursor.GetString(StringTable.CachedString1136()), StringTable.CachedString1166(), TextCompare: false) != 0)
                {
                    text = StringTable.LoadString485() + Utilities.CapitalizeWord(userCursor.GetString(StringTable.CachedString1136())) + StringTable.CachedString1069() + userCursor.GetString(StringTable.CachedString1346());
                    UserListPanel.AddOption(text, userCursor.GetString(StringTable.CachedString1136()), 0);
                }

                userCursor.MoveNext();
            }

            // Each company label starts with the upper-cased code. The alternate name column is
            // appended when Translator.IsSupportedLanguage returns true and that column differs
            // from StringTable.GetText4(); otherwise the default name column is used. The option
            // value is the raw code.
            companyCursor.MoveFirst();
            while (!companyCursor.IsEof())
            {
                text = StringTable.LoadString485() + companyCursor.GetString(StringTable.CachedString1142()).ToUpper() + StringTable.CachedString1069();
                if (Translator.IsSupportedLanguage(StringTable.GetText4()) && Operators.CompareString(companyCursor.GetString(StringTable.CachedString1363()), StringTable.GetText4(), TextCompare: false) != 0)
                {
                    text = text + companyCursor.GetString(StringTable.CachedString1363());
                }
                else
                {
                    text = text + companyCursor.GetString(StringTable.CachedString1362());
                }

                CompanyListPanel.AddOption(text, companyCursor.GetString(StringTable.CachedString1142()), 0);
                companyCursor.MoveNext();
            }

            // The first feature option is added with AddMarkedOption at level 1. Its value is the
            // same string passed to SaveRecordWithDialog above.
            FeatureListPanel.AddMarkedOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString1493(), AppConfig.LastFileName), StringTable.CachedString1489(), 1);
            int lastRow = AppConfig.PendingTable.Rows.Count - 1;
            for (int index = 0; index <= lastRow; index++)
            {
                DataRow row = AppConfig.PendingTable.Rows[index];
                // Whether a pending row is shown depends on its upper-cased icon column. The first
                // value shows unless StartupChecks.MachineId occurs in the CachedString1430
                // column. Four other values show only while their AppConfig switch is on. An icon
                // equal to StartupChecks.MachineId always shows, and anything else is hidden.
                string icon = row[StringTable.CachedString1429()].ToString().ToUpper();
                bool show;
                if (Operators.CompareString(icon, StringTable.CachedString405(), TextCompare: false) == 0 && row[StringTable.CachedString1430()].ToString().ToUpper().IndexOf(StartupChecks.MachineId) == -1)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString406(), TextCompare: false) == 0 && AppConfig.IsVerbose)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString407(), TextCompare: false) == 0 && AppConfig.IsDebug)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString408(), TextCompare: false) == 0 && AppConfig.IsQuiet)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString409(), TextCompare: false) == 0 && AppConfig.IsHidden)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StartupChecks.MachineId, TextCompare: false) == 0)
                {
                    show = true;
                }
                else
                {
                    show = false;
                }

                if (!show)
                    continue;

                // AppConfig.LastFileName is compared with two strings to pick the heading and name
                // columns, and any other value falls back to the third pair. AddFollowingFeatures
                // makes the same three-way choice with its own columns.
                string language = AppConfig.LastFileName;
                string groupColumn;
                string nameColumn;
                if (Operators.CompareString(language, StringTable.CachedString290(), TextCompare: false) == 0)
                {
                    groupColumn = StringTable.CachedString4728();
                    nameColumn = StringTable.CachedString1434();
                }
                else if (Operators.CompareString(language, StringTable.CachedString291(), TextCompare: false) == 0)
                {
                    groupColumn = StringTable.CachedString4729();
                    nameColumn = StringTable.CachedString1435();
                }
                else
                {
                    groupColumn = StringTable.CachedString4730();
                    nameColumn = StringTable.CachedString1433();
                }

                if (Operators.CompareString(row[StringTable.CachedString4604()].ToString(), lastGroup, TextCompare: false) != 0)
                {
                    FeatureListPanel.AddOption(row[groupColumn].ToString(), StringTable.GetText4(), 0);
                    lastGroup = row[StringTable.CachedString4604()].ToString();
                }

                // A pending row takes one of three shapes. A non-blank CachedString4731 list gives
                // a level-1 option plus one level-2 option per list entry, followed by directory
                // children when CachedString4732 is true. A set CachedString4732 flag with no list
                // gives a level-1 option and the directory children. Otherwise the row gives a
                // single level-1 option.
                if (row[StringTable.CachedString4731()].ToString().Trim().Length != 0)
                {
                    FeatureListPanel.AddOption(row[nameColumn].ToString(), StringTable.GetText4(), 1);
                    AddFeatureOptions(row[nameColumn].ToString(), row[StringTable.CachedString1432()].ToString(), row[StringTable.CachedString4731()].ToString(), 2);
                    if (Conversions.ToBoolean(row[StringTable.CachedString4732()]))
                        AddFollowingFeatures(row[StringTable.CachedString1432()].ToString());
                }
                else if (Conversions.ToBoolean(row[StringTable.CachedString4732()]))
                {
                    FeatureListPanel.AddOption(row[nameColumn].ToString(), StringTable.GetText4(), 1);
                    AddFollowingFeatures(row[StringTable.CachedString1432()].ToString());
                }
                else
                {
                    // The localized key text has its placeholder replaced with the row's name, so
                    // one template serves every row. The value joins the CachedString1432 code to
                    // the lower-cased key.
                    text = AppHelpers.LocalizeKey(row[StringTable.CachedString4733()].ToString()).Replace(StringTable.CachedString4734(), row[nameColumn].ToString());
                    string code = row[StringTable.CachedString1432()].ToString() + StringTable.CachedString314() + row[StringTable.CachedString4733()].ToString().ToLower();
                    FeatureListPanel.AddOption(text, code, 1);
                }
            }

            // The provider's result is read as rows of three cells: label, value and level. index
            // steps by 3 and is divided by 3 to get the row; for example, a 2×3 array has Length
            // 6, which gives index 0 and 3 and so rows 0 and 1. GridMatrixProvider() is called
            // once for the null test and again to get the delegate it invokes.
            if (DataProviders.GridMatrixProvider() is object)
            {
                object[,] matrix = DataProviders.GridMatrixProvider().Invoke();
                int lastCell = matrix.Length - 1;
                for (int index = 0; index <= lastCell; index += 3)
                {
                    int matrixRow = (int)Math.Floor(index / 3d);
                    FeatureListPanel.AddOption(matrix[matrixRow, 0].ToString(), matrix[matrixRow, 1].ToString(), Conversions.ToInteger(matrix[matrixRow, 2]));
                }
            }

            // The upgrade options, a level-0 heading and one level-1 option, are added only when
            // StartupChecks.IsUpgradeCandidate is true.
            if (StartupChecks.IsUpgradeCandidate)
            {
                FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4735(), AppConfig.LastFileName), StringTable.GetText4(), 0);
                FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4736(), AppConfig.LastFileName), StringTable.CachedString3846(), 1);
            }

            // A fixed tail closes the list: a level-0 heading, then level-1 options, one of which
            // appears only when AppConfig.IsReadOnly is true.
            FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4737(), AppConfig.LastFileName), StringTable.GetText4(), 0);
            FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4738(), AppConfig.LastFileName), StringTable.CachedString4739(), 1);
            if (AppConfig.IsReadOnly)
            {
                FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4740(), AppConfig.LastFileName), StringTable.CachedString4741(), 1);
            }

            FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4742(), AppConfig.LastFileName), StringTable.CachedString4743(), 1);
            FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4744(), AppConfig.LastFileName), StringTable.CachedString4745(), 1);
            FeatureListPanel.AddOption(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString4727(), StringTable.CachedString4746(), AppConfig.LastFileName), StringTable.CachedString4747(), 1);
        }

        /// <summary>
        /// Makes the feature active for every selected user in every company that is not Unchecked.
        /// A missing row is inserted with the lower-cased feature and changeToken, and a flagged
        /// row is unflagged and restamped. A row that is already active is left untouched.
        /// </summary>
        private void AssignFeature(CountCheckBox feature)
        {
            int lastCompany = CompanyListPanel.OptionCount() - 1;
            for (int c = 0; c <= lastCompany; c++)
            {
                CountCheckBox company = CompanyListPanel.OptionAt(c);
                if (company.CheckState == CheckState.Unchecked)
                    continue;
                // Each company it touches also has its saved value reset to the selected user
                // total.
                company.SetSavedIndex(checked(markedUserCount + plainUserCount));
                int lastUser = UserListPanel.OptionCount() - 1;
                for (int u = 0; u <= lastUser; u++)
                {
                    CountCheckBox user = UserListPanel.OptionAt(u);
                    if (user.CheckState == CheckState.Unchecked)
                        continue;
                    featureCursor.UseIndex(StringTable.CachedString4716());
                    bool found = featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText(), feature.GetStoredText() });
                    if (!found)
                    {
                        var newRow = featureCursor.NewRow();
                        newRow[StringTable.CachedString1136()] = user.GetStoredText();
                        newRow[StringTable.CachedString1721()] = company.GetStoredText();
                        newRow[StringTable.CachedString1488()] = feature.GetStoredText().ToLower();
                        newRow[StringTable.CachedString1060()] = changeToken;
                        featureCursor.AddRow(newRow);
                    }
                    else if (featureCursor.GetBoolean(StringTable.CachedString1530()))
                    {
                        featureCursor.SetFlag(StringTable.CachedString1530(), false);
                        featureCursor.SetText(StringTable.CachedString1060(), changeToken);
                    }
                }

                // Written inside the company loop, so it is set once per checked company, with the
                // same value each time. If no company is checked, the loop body never runs and the
                // feature's saved value stays as it was. For example, 3 users and 2 companies give
                // 6.
                feature.SetSavedIndex(checked((markedUserCount + plainUserCount) * selectedCompanyCount));
            }
        }

        /// <summary>
        /// Flags every active (user, company, feature) row for the selected users and checked
        /// companies, and restamps it with changeToken. Missing rows are not created. The feature's
        /// saved value drops to 0, but again only when at least one company is checked.
        /// </summary>
        private void RevokeFeature(CountCheckBox feature)
        {
            int lastCompany = CompanyListPanel.OptionCount() - 1;
            for (int c = 0; c <= lastCompany; c++)
            {
                CountCheckBox company = CompanyListPanel.OptionAt(c);
                if (company.CheckState == CheckState.Unchecked)
                    continue;
                int lastUser = UserListPanel.OptionCount() - 1;
                for (int u = 0; u <= lastUser; u++)
                {
                    CountCheckBox user = UserListPanel.OptionAt(u);
                    if (user.CheckState == CheckState.Unchecked)
                        continue;
                    featureCursor.UseIndex(StringTable.CachedString4716());
                    if (featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                    {
                        featureCursor.SetFlag(StringTable.CachedString1530(), true);
                        featureCursor.SetText(StringTable.CachedString1060(), changeToken);
                    }
                }

                feature.SetSavedIndex(0);
            }
        }

        /// <summary>
        /// Checks and assigns every company-scoped option nested under a blank-value heading. The
        /// walk follows panel order: after the heading, each deeper option is processed, and the
        /// walk stops at the first option at the heading's level or shallower. For example, a
        /// level-1 heading followed by options at levels 2, 2 and 1 has the two level-2 options
        /// assigned, and the walk stops at the second level-1.
        /// </summary>
        private void CheckFeatureBranch(CountCheckBox branch)
        {
            int level = 0;
            bool inside = false;
            int last = FeatureListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                CountCheckBox item = FeatureListPanel.OptionAt(i);
                // Company-less options are skipped entirely, so they are neither checked nor able
                // to end the branch.
                if (item.GetPreviousCheckState())
                    continue;
                if (inside && item.GetPreviousChecked() <= level)
                    break;
                // This test comes before the ReferenceEquals check, so the heading itself is never
                // assigned; only its descendants are.
                if (inside)
                {
                    ((ScalingCheckBox)item).SetUseAltHandlers(true);
                    item.CheckState = CheckState.Checked;
                    ((ScalingCheckBox)item).SetUseAltHandlers(false);
                    AssignFeature(item);
                }

                if (ReferenceEquals(item, branch))
                {
                    level = item.GetPreviousChecked();
                    inside = true;
                }
            }

            // The heading gets the full total here, and the RecalculateFeatureLevels call the
            // handler makes afterwards recomputes it from the children.
            branch.SetSavedIndex(checked((markedUserCount + plainUserCount) * selectedCompanyCount));
        }

        /// <summary>
        /// Reverse of CheckFeatureBranch: the descendants are set Unchecked and revoked, and the
        /// heading's saved value is set to 0.
        /// </summary>
        private void UncheckFeatureBranch(CountCheckBox branch)
        {
            int level = 0;
            bool inside = false;
            int last = FeatureListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                CountCheckBox item = FeatureListPanel.OptionAt(i);
                if (item.GetPreviousCheckState())
                    continue;
                if (inside && item.GetPreviousChecked() <= level)
                    break;
                if (inside)
                {
                    ((ScalingCheckBox)item).SetUseAltHandlers(true);
                    item.CheckState = CheckState.Unchecked;
                    ((ScalingCheckBox)item).SetUseAltHandlers(false);
                    RevokeFeature(item);
                }

                if (ReferenceEquals(item, branch))
                {
                    level = item.GetPreviousChecked();
                    inside = true;
                }
            }

            branch.SetSavedIndex(0);
        }

        /// <summary>
        /// Adds one option per comma-separated entry in list, at the given level. Each label is the
        /// localized entry with its placeholder replaced by name. Each value is code, then a
        /// separator string, then the lower-cased entry. For example, a list of a,b gives two
        /// options, and a list with no comma gives one.
        /// </summary>
        private void AddFeatureOptions(string name, string code, string list, int level)
        {
            var features = list.Split(',');
            int last = features.Length - 1;
            for (int j = 0; j <= last; j++)
            {
                var text = AppHelpers.LocalizeKey(features[j]).Replace(StringTable.CachedString1727(), name);
                var value = code + StringTable.CachedString314() + features[j].ToLower();
                FeatureListPanel.AddOption(text, value, level);
            }
        }

        /// <summary>
        /// Adds the CachedTable rows whose sort column equals directory. Each becomes either a
        /// level-2 option, or a level-2 heading with level-3 children from AddFeatureOptions. The
        /// same icon rules as in Load decide which rows are shown.
        /// </summary>
        private void AddFollowingFeatures(string directory)
        {
            var start = featureView.Find(directory);
            // Find returns -1 when no row has this key, in which case nothing is added.
            if (start == -1)
                return;
            for (int i = start, loopTo = featureView.Count - 1; i <= loopTo; i++)
            {
                DataRow row = featureView[i].Row;
                // Both sides are upper-cased before the comparison. Because the view is sorted on
                // this column, the first mismatch ends the run of matching rows.
                if (Operators.CompareString(row[StringTable.GetText208()].ToString().ToUpper(), directory.ToUpper(), TextCompare: false) != 0)
                    break;
                string icon = row[StringTable.CachedString1429()].ToString().ToUpper();
                bool show;
                if (Operators.CompareString(icon, StringTable.CachedString405(), TextCompare: false) == 0 && row[StringTable.CachedString1430()].ToString().ToUpper().IndexOf(StartupChecks.MachineId) == -1)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString406(), TextCompare: false) == 0 && AppConfig.IsVerbose)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString407(), TextCompare: false) == 0 && AppConfig.IsDebug)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString408(), TextCompare: false) == 0 && AppConfig.IsQuiet)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StringTable.CachedString409(), TextCompare: false) == 0 && AppConfig.IsHidden)
                {
                    show = true;
                }
                else if (Operators.CompareString(icon, StartupChecks.MachineId, TextCompare: false) == 0)
                {
                    show = true;
                }
                else
                {
                    show = false;
                }

                if (show)
                {
                    var language = AppConfig.LastFileName;
                    string column;
                    // The test is written in inverted order but is still a three-way choice: the
                    // first string picks CachedString1440, the second CachedString1441, and any
                    // other value CachedString1439.
                    if (Operators.CompareString(language, StringTable.CachedString290(), TextCompare: false) != 0)
                    {
                        if (Operators.CompareString(language, StringTable.CachedString291(), TextCompare: false) == 0)
                        {
                            column = StringTable.CachedString1441();
                        }
                        else
                        {
                            column = StringTable.CachedString1439();
                        }
                    }
                    else
                    {
                        column = StringTable.CachedString1440();
                    }

                    // A non-blank list gives a level-2 heading with level-3 children. Otherwise
                    // the row gives a single level-2 option whose value joins the code to the
                    // lower-cased key.
                    if (row[StringTable.CachedString4731()].ToString().Trim().Length != 0)
                    {
                        FeatureListPanel.AddOption(row[column].ToString(), StringTable.GetText4(), 2);
                        AddFeatureOptions(row[column].ToString(), row[StringTable.CachedString1432()].ToString(), row[StringTable.CachedString4731()].ToString(), 3);
                    }
                    else
                    {
                        var text = AppHelpers.LocalizeKey(row[StringTable.CachedString4733()].ToString()).Replace(StringTable.CachedString1727(), row[column].ToString());
                        var code = row[StringTable.CachedString1432()].ToString() + StringTable.CachedString314() + row[StringTable.CachedString4733()].ToString().ToLower();
                        FeatureListPanel.AddOption(text, code, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the group active for each selected user whose GetSavedIndex() is false, inserting
        /// a row stamped with changeToken or unflagging a flagged one. Because marked users are
        /// skipped, the group's saved value is plainUserCount alone; for example, 2 plain and 1
        /// marked selected users give 2.
        /// </summary>
        private void AssignGroup(CountCheckBox group)
        {
            int last = UserListPanel.OptionCount() - 1;
            for (int u = 0; u <= last; u++)
            {
                CountCheckBox user = UserListPanel.OptionAt(u);
                if (user.CheckState == CheckState.Unchecked || user.GetSavedIndex())
                    continue;
                groupCursor.UseIndex(StringTable.CachedString1134());
                bool found = groupCursor.Seek(new object[] { user.GetStoredText(), group.GetStoredText() });
                if (!found)
                {
                    var newRow = groupCursor.NewRow();
                    newRow[StringTable.CachedString1136()] = user.GetStoredText();
                    newRow[StringTable.CachedString1140()] = group.GetStoredText();
                    newRow[StringTable.CachedString1060()] = changeToken;
                    groupCursor.AddRow(newRow);
                }
                else if (groupCursor.GetBoolean(StringTable.CachedString1530()))
                {
                    groupCursor.SetFlag(StringTable.CachedString1530(), false);
                    groupCursor.SetText(StringTable.CachedString1060(), changeToken);
                }
            }

            group.SetSavedIndex(plainUserCount);
        }

        /// <summary>
        /// Flags the active (user, group) rows of selected plain users and restamps them; missing
        /// rows stay missing. The group's saved value drops to 0.
        /// </summary>
        private void RevokeGroup(CountCheckBox group)
        {
            int last = UserListPanel.OptionCount() - 1;
            for (int u = 0; u <= last; u++)
            {
                CountCheckBox user = UserListPanel.OptionAt(u);
                if (user.CheckState == CheckState.Unchecked || user.GetSavedIndex())
                    continue;
                groupCursor.UseIndex(StringTable.CachedString1134());
                if (groupCursor.Seek(new object[] { user.GetStoredText(), group.GetStoredText() }) && !groupCursor.GetBoolean(StringTable.CachedString1530()))
                {
                    groupCursor.SetFlag(StringTable.CachedString1530(), true);
                    groupCursor.SetText(StringTable.CachedString1060(), changeToken);
                }
            }

            group.SetSavedIndex(0);
        }

        /// <summary>
        /// Indeterminate matches neither case, so it only triggers the recount. The recount runs in
        /// every case, because the company count is a factor in the full value of every
        /// company-scoped feature.
        /// </summary>
        private void CompanyListPanel_Chosen(object sender, EventArgs e)
        {
            switch (((CountCheckBox)sender).CheckState)
            {
                case CheckState.Unchecked:
                    {
                        UncheckCompany((CountCheckBox)sender);
                        break;
                    }

                case CheckState.Checked:
                    {
                        CheckCompany((CountCheckBox)sender);
                        break;
                    }
            }

            RecalculateFeatureLevels();
            RefreshCheckStates();
        }

        /// <summary>
        /// A feature option is handled in one of three ways. A blank value makes it a branch
        /// heading, handled together with its descendants. A true GetPreviousCheckState() sends it
        /// down the company-less path, keyed by user only. Any other option is written per checked
        /// company. Indeterminate triggers no write in any of the three branches.
        /// </summary>
        private void FeatureListPanel_Chosen(object sender, EventArgs e)
        {
            if (((CountCheckBox)sender).GetStoredText().Trim().Length == 0)
            {
                switch (((CountCheckBox)sender).CheckState)
                {
                    case CheckState.Unchecked:
                        {
                            UncheckFeatureBranch((CountCheckBox)sender);
                            break;
                        }

                    case CheckState.Checked:
                        {
                            CheckFeatureBranch((CountCheckBox)sender);
                            break;
                        }
                }
            }
            else if (((CountCheckBox)sender).GetPreviousCheckState())
            {
                switch (((CountCheckBox)sender).CheckState)
                {
                    case CheckState.Unchecked:
                        {
                            RevokeOwnFeature((CountCheckBox)sender);
                            break;
                        }

                    case CheckState.Checked:
                        {
                            AssignOwnFeature((CountCheckBox)sender);
                            break;
                        }
                }
            }
            else
            {
                switch (((CountCheckBox)sender).CheckState)
                {
                    case CheckState.Unchecked:
                        {
                            RevokeFeature((CountCheckBox)sender);
                            break;
                        }

                    case CheckState.Checked:
                        {
                            AssignFeature((CountCheckBox)sender);
                            break;
                        }
                }
            }

            RecalculateFeatureLevels();
            RefreshCheckStates();
        }

        /// <summary>
        /// Group ticks write or flag rows only for plain users, then headings and totals are
        /// recomputed.
        /// </summary>
        private void GroupListPanel_Chosen(object sender, EventArgs e)
        {
            switch (((CountCheckBox)sender).CheckState)
            {
                case CheckState.Unchecked:
                    {
                        RevokeGroup((CountCheckBox)sender);
                        break;
                    }

                case CheckState.Checked:
                    {
                        AssignGroup((CountCheckBox)sender);
                        break;
                    }
            }

            RecalculateFeatureLevels();
            RefreshCheckStates();
        }

        /// <summary>
        /// A user change alters the totals used everywhere. SelectUser and DeselectUser update the
        /// marked or plain count before adjusting companies, features and groups.
        /// </summary>
        private void UserListPanel_Chosen(object sender, EventArgs e)
        {
            switch (((CountCheckBox)sender).CheckState)
            {
                case CheckState.Unchecked:
                    {
                        DeselectUser((CountCheckBox)sender);
                        break;
                    }

                case CheckState.Checked:
                    {
                        SelectUser((CountCheckBox)sender);
                        break;
                    }
            }

            RecalculateFeatureLevels();
            RefreshCheckStates();
        }

        /// <summary>
        /// Company-less counterpart of AssignFeature. Rows are keyed by user,
        /// StringTable.GetText4() in the company column and the feature, so each selected user gets
        /// a single row whatever companies are checked. The feature's saved value becomes the
        /// selected user total.
        /// </summary>
        private void AssignOwnFeature(CountCheckBox feature)
        {
            featureCursor.UseIndex(StringTable.CachedString4716());
            int last = UserListPanel.OptionCount() - 1;
            for (int u = 0; u <= last; u++)
            {
                CountCheckBox user = UserListPanel.OptionAt(u);
                if (user.CheckState == CheckState.Unchecked)
                    continue;
                var found = featureCursor.Seek(new object[] { user.GetStoredText(), StringTable.GetText4(), feature.GetStoredText() });
                if (!found)
                {
                    var newRow = featureCursor.NewRow();
                    newRow[StringTable.CachedString1136()] = user.GetStoredText();
                    newRow[StringTable.CachedString1721()] = StringTable.GetText4();
                    newRow[StringTable.CachedString1488()] = feature.GetStoredText();
                    newRow[StringTable.CachedString1060()] = changeToken;
                    featureCursor.AddRow(newRow);
                }
                else if (featureCursor.GetBoolean(StringTable.CachedString1530()))
                {
                    featureCursor.SetFlag(StringTable.CachedString1530(), false);
                    featureCursor.SetText(StringTable.CachedString1060(), changeToken);
                }
            }

            feature.SetSavedIndex(checked(markedUserCount + plainUserCount));
        }

        /// <summary>
        /// Flags each selected user's active company-less row for the feature and restamps it. The
        /// feature's saved value drops to 0.
        /// </summary>
        private void RevokeOwnFeature(CountCheckBox feature)
        {
            featureCursor.UseIndex(StringTable.CachedString4716());
            int last = UserListPanel.OptionCount() - 1;
            for (int u = 0; u <= last; u++)
            {
                CountCheckBox user = UserListPanel.OptionAt(u);
                if (user.CheckState == CheckState.Unchecked)
                    continue;
                var found = featureCursor.Seek(new object[] { user.GetStoredText(), StringTable.GetText4(), feature.GetStoredText() });
                if (found && featureCursor.GetBoolean(StringTable.CachedString1530()) == false)
                {
                    featureCursor.SetFlag(StringTable.CachedString1530(), true);
                    featureCursor.SetText(StringTable.CachedString1060(), changeToken);
                }
            }

            feature.SetSavedIndex(0);
        }

        /// <summary>
        /// Pushes the current totals into every option through SetWidthOffset. Companies and
        /// company-less features get the selected user total, company-scoped features get that
        /// total times selectedCompanyCount, and groups get plainUserCount. For example, 1 marked
        /// and 2 plain users with 2 companies give 3, 3, 6 and 2.
        /// </summary>
        public void RefreshCheckStates()
        {
            int last = CompanyListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                CompanyListPanel.OptionAt(i).SetWidthOffset(checked(markedUserCount + plainUserCount));
            }

            // The feature list is walked twice, once for each kind of option, because the two
            // kinds are measured against different totals.
            last = FeatureListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                if (!FeatureListPanel.OptionAt(i).GetPreviousCheckState())
                    continue;
                FeatureListPanel.OptionAt(i).SetWidthOffset(checked(markedUserCount + plainUserCount));
            }

            last = FeatureListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                if (FeatureListPanel.OptionAt(i).GetPreviousCheckState())
                    continue;
                FeatureListPanel.OptionAt(i).SetWidthOffset(checked((markedUserCount + plainUserCount) * selectedCompanyCount));
            }

            last = GroupListPanel.OptionCount() - 1;
            for (int i = 0; i <= last; i++)
            {
                GroupListPanel.OptionAt(i).SetWidthOffset(plainUserCount);
            }
        }

        /// <summary>
        /// Sets each feature heading's saved value from its direct children. The list is walked
        /// bottom-up, so a heading's children are met before the heading itself, and their
        /// GetEnabled() values are folded into highest and lowest. The heading then gets 0 when
        /// every child is 0, the full total when every child equals it, and full plus 65537
        /// otherwise. Options at other levels are ignored during a pass, so deeper grandchildren do
        /// not break a parent's run.
        /// </summary>
        public void RecalculateFeatureLevels()
        {
            int highest = 0;
            int lowest = int.MaxValue;
            bool seen = false;
            // Levels are processed from deepest to shallowest: level 2 compares with its level 3
            // children, then level 1 with its level 2 children, then level 0 with its level 1
            // children. Each pass uses the values the previous pass just wrote.
            int level = 2;
            do
            {
                int last = FeatureListPanel.OptionCount() - 1;
                for (int i = last; i >= 0; i--)
                {
                    CountCheckBox item = FeatureListPanel.OptionAt(i);
                    // full does not change during the call. For example, 3 users and 2 companies
                    // give 6: children of 6 and 6 give 6, children of 0 and 0 give 0, and children
                    // of 6 and 0 give 65543.
                    int full = checked((markedUserCount + plainUserCount) * selectedCompanyCount);
                    if (item.GetPreviousChecked() == checked(level + 1))
                    {
                        highest = Math.Max(highest, item.GetEnabled());
                        lowest = Math.Min(lowest, item.GetEnabled());
                        seen = true;
                    }
                    else if (seen && item.GetPreviousChecked() == level)
                    {
                        if (highest == 0 && lowest == 0)
                        {
                            item.SetSavedIndex(0);
                        }
                        else if (highest == full && lowest == full)
                        {
                            item.SetSavedIndex(full);
                        }
                        else
                        {
                            item.SetSavedIndex(checked(full + 65537));
                        }

                        // Resetting here starts a fresh accumulation for the next heading higher
                        // up the list.
                        highest = 0;
                        lowest = int.MaxValue;
                        seen = false;
                    }
                }

                level = checked(level - 1);
            }
            while (level >= 0);
        }

        /// <summary>
        /// Adds a newly selected user to the marked or plain count. It then calls GetCheckedPending
        /// on every company, feature and group for which the user holds active rows. All companies
        /// are tested, checked or not. A company is added to selectedCompanyCount when its
        /// GetEnabled() is 1 right after that call.
        /// </summary>
        private void SelectUser(CountCheckBox user)
        {
            if (user.GetSavedIndex())
            {
                // checked arithmetic throws OverflowException instead of wrapping, here and in
                // every other counter update.
                markedUserCount = checked(markedUserCount + 1);
            }
            else
            {
                plainUserCount = checked(plainUserCount + 1);
            }

            int lastCompany = CompanyListPanel.OptionCount() - 1;
            for (int c = 0; c <= lastCompany; c++)
            {
                CountCheckBox company = CompanyListPanel.OptionAt(c);
                // UseIndex is called inside the loop because the inner feature scan switches
                // featureCursor to the three-key index. Without the reset, the next company's
                // two-key Seek would run against that index.
                featureCursor.UseIndex(StringTable.CachedString4723());
                bool assigned = featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530());
                if (assigned)
                {
                    company.GetCheckedPending();
                    if (company.GetEnabled() == 1)
                        selectedCompanyCount = checked(selectedCompanyCount + 1);
                    featureCursor.UseIndex(StringTable.CachedString4716());
                    int lastFeature = FeatureListPanel.OptionCount() - 1;
                    for (int f = 0; f <= lastFeature; f++)
                    {
                        CountCheckBox feature = FeatureListPanel.OptionAt(f);
                        if (feature.GetPreviousCheckState())
                            continue;
                        if (featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                            feature.GetCheckedPending();
                    }
                }
            }

            // Company-less options are looked up on the two-key (user, feature) index.
            featureCursor.UseIndex(StringTable.CachedString4725());
            int last = FeatureListPanel.OptionCount() - 1;
            for (int f = 0; f <= last; f++)
            {
                CountCheckBox feature = FeatureListPanel.OptionAt(f);
                if (!feature.GetPreviousCheckState())
                    continue;
                if (featureCursor.Seek(new object[] { user.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                    feature.GetCheckedPending();
            }

            // Groups are looked up for every selected user, marked or plain, although AssignGroup
            // writes rows only for plain users.
            groupCursor.UseIndex(StringTable.CachedString1134());
            last = GroupListPanel.OptionCount() - 1;
            for (int g = 0; g <= last; g++)
            {
                CountCheckBox group = GroupListPanel.OptionAt(g);
                if (groupCursor.Seek(new object[] { user.GetStoredText(), group.GetStoredText() }) && !groupCursor.GetBoolean(StringTable.CachedString1530()))
                    group.GetCheckedPending();
            }
        }

        /// <summary>
        /// Undoes SelectUser. It lowers the matching count and calls GetScaleTextEnabled on every
        /// company, feature and group for which the user holds active rows. A company leaves
        /// selectedCompanyCount when its GetEnabled() reaches 0 after that call.
        /// </summary>
        private void DeselectUser(CountCheckBox user)
        {
            if (user.GetSavedIndex())
            {
                markedUserCount = checked(markedUserCount - 1);
            }
            else
            {
                plainUserCount = checked(plainUserCount - 1);
            }

            int lastCompany = CompanyListPanel.OptionCount() - 1;
            for (int c = 0; c <= lastCompany; c++)
            {
                CountCheckBox company = CompanyListPanel.OptionAt(c);
                // Reset on each iteration because the inner scan switches to the three-key index,
                // as in SelectUser.
                featureCursor.UseIndex(StringTable.CachedString4723());
                if (featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                {
                    company.GetScaleTextEnabled();
                    if (company.GetEnabled() == 0)
                        selectedCompanyCount = checked(selectedCompanyCount - 1);
                    featureCursor.UseIndex(StringTable.CachedString4716());
                    int lastFeature = FeatureListPanel.OptionCount() - 1;
                    for (int f = 0; f <= lastFeature; f++)
                    {
                        CountCheckBox feature = FeatureListPanel.OptionAt(f);
                        if (feature.GetPreviousCheckState())
                            continue;
                        if (featureCursor.Seek(new object[] { user.GetStoredText(), company.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                            feature.GetScaleTextEnabled();
                    }
                }
            }

            // Company-less options are matched on the two-key (user, feature) index, mirroring
            // SelectUser.
            featureCursor.UseIndex(StringTable.CachedString4725());
            int last = FeatureListPanel.OptionCount() - 1;
            for (int f = 0; f <= last; f++)
            {
                CountCheckBox feature = FeatureListPanel.OptionAt(f);
                if (!feature.GetPreviousCheckState())
                    continue;
                if (featureCursor.Seek(new object[] { user.GetStoredText(), feature.GetStoredText() }) && !featureCursor.GetBoolean(StringTable.CachedString1530()))
                    feature.GetScaleTextEnabled();
            }

            groupCursor.UseIndex(StringTable.CachedString1134());
            last = GroupListPanel.OptionCount() - 1;
            for (int g = 0; g <= last; g++)
            {
                CountCheckBox group = GroupListPanel.OptionAt(g);
                if (groupCursor.Seek(new object[] { user.GetStoredText(), group.GetStoredText() }) && !groupCursor.GetBoolean(StringTable.CachedString1530()))
                    group.GetScaleTextEnabled();
            }
        }
    }
}
