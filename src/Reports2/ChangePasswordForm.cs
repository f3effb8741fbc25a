/*
 * Lets the signed-in user set a new password for their own account and, when an access check
 * allows it, for other accounts listed in a drop-down. On Load the form builds a user query, reads
 * the result into the RowCursor kept in userCursor and fills the combo box in the cursor's row
 * order. OK later moves that same cursor to the row behind the selected entry. Text changes in
 * either password box re-run UpdateOkButtonState, so OK is enabled only while both boxes hold
 * text. On OK, matching entries are encrypted with the user name and written to the users table as
 * one batched update, and then the fields are reset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using global::App;
using global::App.Controls;
using global::Branches;
using global::Localization;
using global::Microsoft.VisualBasic;
using global::Microsoft.VisualBasic.CompilerServices;

namespace Reports2 {
    [DesignerGenerated]
    public class ChangePasswordForm : ScaledForm {
        private IContainer components;

        /// <summary>
        /// These control fields are reached through the Get/Set pairs below. The setters for OK,
        /// Cancel and both password boxes move their event handlers when the control is replaced,
        /// so assigning a field directly would leave its handler unattached.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button_OK")]
        private ScalingButton okButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button_Cancel")]
        private ScalingButton cancelButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox_NewPassword")]
        private OverwriteTextBox newPasswordBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_NewPassword")]
        private ScaledLabel newPasswordLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox_RetypePassword")]
        private OverwriteTextBox retypePasswordBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_RetypePassword")]
        private ScaledLabel retypePasswordLabel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ComboBox_UserName")]
        private StyledComboBox userNameComboBox;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_UserName")]
        private ScaledLabel userNameLabel;

        /// <summary>
        /// Created in the Load handler and read again by OkButton_Click, so OK relies on Load
        /// having run. Row 0 is the first row the query returns, and it is shown as combo entry 0.
        /// </summary>
        private RowCursor userCursor;
        /// <summary>
        /// Set from the access check in the Load handler. When true, the other-users query is
        /// attached, so more rows reach the combo box.
        /// </summary>
        private bool canChangeOtherUsers;

        /// <summary>
        /// The finally block makes base.Dispose run even if disposing the container throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Creates each control through its setter before setting any property, so Click and
        /// TextChanged handlers are wired first, and lays everything out between SuspendLayout and
        /// ResumeLayout(false). OK starts disabled. Both password boxes are masked, limited to 12
        /// characters and lowercase what is typed. Cancel carries DialogResult.Cancel and is also
        /// the form's CancelButton, so Escape triggers it; with ControlBox off, this is the only
        /// way to close the form.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent() {
            SetOkButton(new ScalingButton());
            SetCancelButton(new ScalingButton());
            SetNewPasswordBox(new OverwriteTextBox());
            SetNewPasswordLabel(new ScaledLabel());
            SetRetypePasswordBox(new OverwriteTextBox());
            SetRetypePasswordLabel(new ScaledLabel());
            SetUserNameComboBox(new StyledComboBox());
            SetUserNameLabel(new ScaledLabel());
            SuspendLayout();

            GetOkButton().Armed = true;
            GetOkButton().ScalingEnabled = true;
            GetOkButton().Enabled = false;
            GetOkButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            GetOkButton().Location = new Point(175, 119);
            GetOkButton().Margin = new Padding(2, 28, 2, 2);
            GetOkButton().Name = StringTable.OkButtonName();
            GetOkButton().LeftOffset = 0;
            GetOkButton().WidthOffset = 0;
            GetOkButton().Size = new Size(96, 24);
            GetOkButton().TabIndex = 6;
            GetOkButton().Text = StringTable.OkText();
            GetOkButton().ToolTipText = StringTable.GetText4();
            GetOkButton().UseVisualStyleBackColor = true;

            GetCancelButton().Armed = true;
            GetCancelButton().ScalingEnabled = true;
            GetCancelButton().DialogResult = DialogResult.Cancel;
            GetCancelButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            GetCancelButton().Location = new Point(275, 119);
            GetCancelButton().Margin = new Padding(2, 28, 2, 2);
            GetCancelButton().Name = StringTable.CancelButtonName();
            GetCancelButton().LeftOffset = 0;
            GetCancelButton().WidthOffset = 0;
            GetCancelButton().Size = new Size(96, 24);
            GetCancelButton().TabIndex = 7;
            GetCancelButton().Text = StringTable.CancelText();
            GetCancelButton().ToolTipText = StringTable.GetText4();
            GetCancelButton().UseVisualStyleBackColor = true;

            GetNewPasswordBox().SetEditable(true);
            GetNewPasswordBox().BackColor = SystemColors.Window;
            GetNewPasswordBox().SetDefaultBackColor(SystemColors.Window);
            GetNewPasswordBox().SetReadOnlyBackColor(Color.FromArgb(0xff, 0xff, 0xd0));
            GetNewPasswordBox().CharacterCasing = CharacterCasing.Lower;
            GetNewPasswordBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetNewPasswordBox().ForeColor = SystemColors.WindowText;
            GetNewPasswordBox().SetDefaultForeColor(SystemColors.WindowText);
            GetNewPasswordBox().SetReadOnlyForeColor(SystemColors.WindowText);
            GetNewPasswordBox().SetChangedSinceEnter(false);
            GetNewPasswordBox().Location = new Point(151, 41);
            GetNewPasswordBox().Margin = new Padding(2);
            GetNewPasswordBox().MaxLength = 12;
            GetNewPasswordBox().Name = StringTable.NewPasswordBoxName();
            GetNewPasswordBox().SetLastSelectionStart(0);
            GetNewPasswordBox().SetLastSelectionLength(0);
            GetNewPasswordBox().Size = new Size(149, 22);
            GetNewPasswordBox().TabIndex = 23;
            GetNewPasswordBox().SetStoredTag(StringTable.GetText4());
            GetNewPasswordBox().UseSystemPasswordChar = true;
            GetNewPasswordBox().WordWrap = false;

            GetNewPasswordLabel().SetAppendTitleSuffix(true);
            GetNewPasswordLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetNewPasswordLabel().Location = new Point(11, 44);
            GetNewPasswordLabel().Margin = new Padding(2);
            GetNewPasswordLabel().Name = StringTable.NewPasswordLabelName();
            GetNewPasswordLabel().SetLeftOffset(0);
            GetNewPasswordLabel().SetWidthOffset(0);
            GetNewPasswordLabel().Size = new Size(136, 22);
            GetNewPasswordLabel().TabIndex = 22;
            GetNewPasswordLabel().Text = StringTable.NewPasswordCaption();
            GetNewPasswordLabel().SetHintText(StringTable.GetText4());

            GetRetypePasswordBox().SetEditable(true);
            GetRetypePasswordBox().BackColor = SystemColors.Window;
            GetRetypePasswordBox().SetDefaultBackColor(SystemColors.Window);
            GetRetypePasswordBox().SetReadOnlyBackColor(Color.FromArgb(0xff, 0xff, 0xd0));
            GetRetypePasswordBox().CharacterCasing = CharacterCasing.Lower;
            GetRetypePasswordBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetRetypePasswordBox().ForeColor = SystemColors.WindowText;
            GetRetypePasswordBox().SetDefaultForeColor(SystemColors.WindowText);
            GetRetypePasswordBox().SetReadOnlyForeColor(SystemColors.WindowText);
            GetRetypePasswordBox().SetChangedSinceEnter(false);
            GetRetypePasswordBox().Location = new Point(151, 67);
            GetRetypePasswordBox().Margin = new Padding(2);
            GetRetypePasswordBox().MaxLength = 12;
            GetRetypePasswordBox().Name = StringTable.RetypePasswordBoxName();
            GetRetypePasswordBox().SetLastSelectionStart(0);
            GetRetypePasswordBox().SetLastSelectionLength(0);
            GetRetypePasswordBox().Size = new Size(149, 22);
            GetRetypePasswordBox().TabIndex = 75;
            GetRetypePasswordBox().SetStoredTag(StringTable.GetText4());
            GetRetypePasswordBox().UseSystemPasswordChar = true;
            GetRetypePasswordBox().WordWrap = false;

            GetRetypePasswordLabel().SetAppendTitleSuffix(true);
            GetRetypePasswordLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetRetypePasswordLabel().Location = new Point(11, 70);
            GetRetypePasswordLabel().Margin = new Padding(2);
            GetRetypePasswordLabel().Name = StringTable.RetypePasswordLabelName();
            GetRetypePasswordLabel().SetLeftOffset(0);
            GetRetypePasswordLabel().SetWidthOffset(0);
            GetRetypePasswordLabel().Size = new Size(136, 22);
            GetRetypePasswordLabel().TabIndex = 74;
            GetRetypePasswordLabel().Text = StringTable.RetypePasswordCaption();
            GetRetypePasswordLabel().SetHintText(StringTable.GetText4());

            GetUserNameComboBox().SetEnabled(true);
            GetUserNameComboBox().BackColor = SystemColors.Window;
            GetUserNameComboBox().SetNormalBackColor(SystemColors.Window);
            GetUserNameComboBox().SetDisabledBackColor(Color.FromArgb(0xff, 0xff, 0xd0));
            GetUserNameComboBox().DrawMode = DrawMode.OwnerDrawVariable;
            GetUserNameComboBox().DropDownStyle = ComboBoxStyle.DropDownList;
            GetUserNameComboBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetUserNameComboBox().ForeColor = SystemColors.WindowText;
            GetUserNameComboBox().SetNormalForeColor(SystemColors.WindowText);
            GetUserNameComboBox().SetDisabledForeColor(SystemColors.WindowText);
            GetUserNameComboBox().FormattingEnabled = true;
            GetUserNameComboBox().SetOwnerDrawEnabled(false);
            GetUserNameComboBox().IntegralHeight = false;
            GetUserNameComboBox().Location = new Point(151, 11);
            GetUserNameComboBox().Margin = new Padding(2);
            GetUserNameComboBox().Name = StringTable.UserNameComboName();
            GetUserNameComboBox().SetLeftOffset(0);
            GetUserNameComboBox().SetWidthOffset(0);
            GetUserNameComboBox().Size = new Size(220, 26);
            GetUserNameComboBox().TabIndex = 77;
            GetUserNameComboBox().SetStoredText(StringTable.GetText4());

            GetUserNameLabel().SetAppendTitleSuffix(true);
            GetUserNameLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetUserNameLabel().Location = new Point(11, 14);
            GetUserNameLabel().Margin = new Padding(2);
            GetUserNameLabel().Name = StringTable.UserNameLabelName();
            GetUserNameLabel().SetLeftOffset(0);
            GetUserNameLabel().SetWidthOffset(0);
            GetUserNameLabel().Size = new Size(136, 22);
            GetUserNameLabel().TabIndex = 76;
            GetUserNameLabel().Text = StringTable.UserNameCaption();
            GetUserNameLabel().SetHintText(StringTable.GetText4());

            AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = GetCancelButton();
            base.ClientSize = new Size(382, 154);
            SetClientHeight(154);
            SetClientWidth(382);
            ControlBox = false;
            Controls.Add(GetUserNameComboBox());
            Controls.Add(GetUserNameLabel());
            Controls.Add(GetRetypePasswordBox());
            Controls.Add(GetRetypePasswordLabel());
            Controls.Add(GetNewPasswordBox());
            Controls.Add(GetNewPasswordLabel());
            Controls.Add(GetCancelButton());
            Controls.Add(GetOkButton());
            Name = StringTable.ChangePasswordFormName();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.ChangePasswordTitle();
            ResumeLayout(false);
        }

        [SpecialName]
        internal virtual ScalingButton GetOkButton() {
            return this.okButton;
        }

        /// <summary>
        /// Follows the WithEvents pattern: it unhooks OkButton_Click from the old button, stores
        /// the new one and hooks it again when non-null, so passing null only detaches.
        /// Synchronized makes the swap take a lock on this instance.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetOkButton(ScalingButton WithEventsVariable) {
            EventHandler handler = this.OkButton_Click;
            if (this.okButton != null) {
                this.okButton.Click -= handler;
            }
            this.okButton = WithEventsVariable;
            if (this.okButton != null) {
                this.okButton.Click += handler;
            }
        }
        [SpecialName]
        internal virtual ScalingButton GetCancelButton() {
            return this.cancelButton;
        }

        /// <summary>
        /// Same handler swap as SetOkButton, moving CancelButton_Click.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCancelButton(ScalingButton WithEventsVariable) {
            EventHandler handler = this.CancelButton_Click;
            if (this.cancelButton != null) {
                this.cancelButton.Click -= handler;
            }
            this.cancelButton = WithEventsVariable;
            if (this.cancelButton != null) {
                this.cancelButton.Click += handler;
            }
        }
        [SpecialName]
        internal virtual OverwriteTextBox GetNewPasswordBox() {
            return this.newPasswordBox;
        }

        /// <summary>
        /// Same swap, moving NewPasswordBox_TextChanged so typing keeps the OK state current.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetNewPasswordBox(OverwriteTextBox WithEventsVariable) {
            EventHandler handler = this.NewPasswordBox_TextChanged;
            if (this.newPasswordBox != null) {
                this.newPasswordBox.TextChanged -= handler;
            }
            this.newPasswordBox = WithEventsVariable;
            if (this.newPasswordBox != null) {
                this.newPasswordBox.TextChanged += handler;
            }
        }
        [SpecialName]
        internal virtual ScaledLabel GetNewPasswordLabel() {
            return this.newPasswordLabel;
        }

        /// <summary>
        /// Labels have no handlers, so their setters only store the control.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetNewPasswordLabel(ScaledLabel WithEventsVariable) {
            this.newPasswordLabel = WithEventsVariable;
        }
        [SpecialName]
        internal virtual OverwriteTextBox GetRetypePasswordBox() {
            return this.retypePasswordBox;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetRetypePasswordBox(OverwriteTextBox WithEventsVariable) {
            EventHandler handler = this.RetypePasswordBox_TextChanged;
            if (this.retypePasswordBox != null) {
                this.retypePasswordBox.TextChanged -= handler;
            }
            this.retypePasswordBox = WithEventsVariable;
            if (this.retypePasswordBox != null) {
                this.retypePasswordBox.TextChanged += handler;
            }
        }
        [SpecialName]
        internal virtual ScaledLabel GetRetypePasswordLabel() {
            return this.retypePasswordLabel;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetRetypePasswordLabel(ScaledLabel WithEventsVariable) {
            this.retypePasswordLabel = WithEventsVariable;
        }
        [SpecialName]
        internal virtual StyledComboBox GetUserNameComboBox() {
            return this.userNameComboBox;
        }

        /// <summary>
        /// The combo box gets no handlers; its selection is read only when OK is clicked.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetUserNameComboBox(StyledComboBox WithEventsVariable) {
            this.userNameComboBox = WithEventsVariable;
        }
        [SpecialName]
        internal virtual ScaledLabel GetUserNameLabel() {
            return this.userNameLabel;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetUserNameLabel(ScaledLabel WithEventsVariable) {
            this.userNameLabel = WithEventsVariable;
        }
        /// <summary>
        /// Load is hooked before InitializeComponent. canChangeOtherUsers stays false until the
        /// Load handler sets it.
        /// </summary>
        public ChangePasswordForm() {
            base.Load += new EventHandler(this.ChangePasswordForm_Load);
            this.canChangeOtherUsers = false;
            InitializeComponent();
        }

        /// <summary>
        /// Setting the form's DialogResult closes it when it is shown modally.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e) {
            base.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Reached only while both boxes have text, since UpdateOkButtonState keeps OK disabled
        /// otherwise. A mismatch shows a translated error and leaves every field as it is so the
        /// user can retype. A match writes the change, confirms it and resets the form.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e) {
            SectionDef update = new SectionDef();
            // CompareString with textCompare false compares in binary, so case counts.
            // CharacterCasing has already lowercased both inputs.
            if (Operators.CompareString(GetNewPasswordBox().Text, GetRetypePasswordBox().Text, false) != 0) {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.MismatchTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.MismatchMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            } else {
                // Maps the combo index back to a cursor row. Load puts row 0 at entry 0, a
                // separator at entry 1 when more rows exist, and row i at entry i+1. Example:
                // entry 3 gives position 2.
                if (GetUserNameComboBox().SelectedIndex == 0) {
                    this.userCursor.SetPosition(0);
                } else {
                    this.userCursor.SetPosition(GetUserNameComboBox().SelectedIndex - 1);
                }
                // The timestamp comes from the store rather than the local clock, and the store's
                // own date pattern formats it below.
                DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
                // A fresh token is made for each save and written to the modified-token column.
                string token = Utilities.CreateToken();
                // Reset clears the update object before its key, group, header, four value slots
                // and Code are filled.
                update.Reset();
                update.Key = StartupChecks.DataSource;
                update.Group = StartupChecks.Scope;
                update.Header = StringTable.UsersTable();
                // Slot 0 sets the password column to the encryption, with the shared key and IV,
                // of the selected row's user name, a separator and the new password. Because the
                // user name is part of the input, the same password yields different stored values
                // for different users.
                update.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.PasswordColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(CryptoHelper.EncryptString(this.userCursor.GetString(StringTable.UserNameColumn()) + StringTable.PasswordKeySeparator() + GetNewPasswordBox().Text, StartupChecks.CipherKey, StartupChecks.CipherIv)) + StringTable.CachedString216());
                // Slots 1 to 3 record when the change was made, who made it (AuthToken) and the
                // new token.
                update.SetValueAt(1, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.ModifiedDateColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(now.ToString(StartupChecks.ActiveStore.DateTimeFormat())) + StringTable.CachedString216());
                update.SetValueAt(2, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.ModifiedByColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(AppConfig.AuthToken) + StringTable.CachedString216());
                update.SetValueAt(3, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.ModifiedTokenColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(token) + StringTable.CachedString216());
                // Code holds the condition that chooses which rows are updated: the user-name
                // column compared against the selected row's user name.
                update.Code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.UserNameColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.userCursor.GetString(StringTable.UserNameColumn())) + StringTable.CachedString216();
                // Pending batch work is dropped first, so RunBatch executes only this update
                // against DataSource.
                StartupChecks.ActiveStore.CancelBatch();
                StartupChecks.ActiveStore.Update(update);
                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.PasswordSavedTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.PasswordSavedMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // The form stays open after saving. It returns to entry 0, resets both boxes and
                // refocuses the first one, and the TextChanged handlers then re-evaluate OK.
                GetUserNameComboBox().SelectedIndex = 0;
                GetNewPasswordBox().Text = StringTable.GetText4();
                GetRetypePasswordBox().Text = StringTable.GetText4();
                GetNewPasswordBox().Focus();
            }
        }

        /// <summary>
        /// Builds the user query, loads the rows into userCursor and fills the combo box. This must
        /// finish before OkButton_Click can use the cursor.
        /// </summary>
        private void ChangePasswordForm_Load(object sender, System.EventArgs e)
        {
        	SchemaNode query = new SchemaNode();
        	SchemaNode otherUsersQuery = new SchemaNode();
        	// The result of this call with the user-admin right decides whether other users' rows
        	// are added to the query.
        	this.canChangeOtherUsers = AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StringTable.GetText4(), StringTable.UserAdminRight(), StringTable.GetText4(), StringTable.GetText4(), false, false);
        	// This query reads the same table and four columns as the main query but gives the
        	// sort-order alias a different constant. Its filter combines the user-name column
        	// differing from AuthToken, an extra user-name condition, and NOT applied to the
        	// enabled column.
        	otherUsersQuery.Reset();
        	otherUsersQuery.Title = StartupChecks.DataSource;
        	otherUsersQuery.Description = StartupChecks.Scope;
        	otherUsersQuery.Note = StringTable.UsersTable();
        	string selectList = StartupChecks.ActiveStore.AliasExpression(StringTable.LoadString496(), StringTable.SortOrderAlias());
        	selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.FullNameColumn());
        	selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.UserNameColumn());
        	selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.RowKindAlias());
        	otherUsersQuery.Name = selectList;
        	string filter = String.Concat(new string[]
        	{
        		StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.UserNameColumn()),
        		StringTable.NotEqualsQuote(),
        		StartupChecks.ActiveStore.EscapeValue(AppConfig.AuthToken),
        		StringTable.CachedString216()
        	});
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.UserNameColumn()) + StringTable.UserNameCondition();
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.EnabledColumn());
        	otherUsersQuery.Alias = filter;
        	// The main query's filter compares the user name with AuthToken through a different
        	// operator string than the query above and adds the same NOT on the enabled column.
        	query.Reset();
        	query.Title = StartupChecks.DataSource;
        	query.Description = StartupChecks.Scope;
        	query.Note = StringTable.UsersTable();
        	selectList = StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.SortOrderAlias());
        	selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.FullNameColumn());
        	selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.UserNameColumn());
        	selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.RowKindAlias());
        	query.Name = selectList;
        	filter = String.Concat(new string[]
        	{
        		StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.UserNameColumn()),
        		StringTable.CachedString215(),
        		StartupChecks.ActiveStore.EscapeValue(AppConfig.AuthToken),
        		StringTable.CachedString216()
        	});
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
        	filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UsersTable(), StringTable.EnabledColumn());
        	query.Alias = filter;
        	// Only when allowed, the other-users query becomes child 0 of the main query, and
        	// Format is set to the quoted sort-order alias and full-name column.
        	if (this.canChangeOtherUsers)
        	{
        		query.SetChildAt(0, otherUsersQuery);
        		selectList = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.SortOrderAlias());
        		selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.FullNameColumn());
        		query.Format = selectList;
        	}
        	query.Destination = StringTable.UserListTarget();

        	// The cursor wraps the table returned for the finished query. Its row order decides
        	// the order of the combo entries.
        	this.userCursor = new RowCursor(StartupChecks.ActiveStore.QueryTable(query));
        	// This bookmark records each row's combo position while the list is filled and is
        	// removed once filling ends.
        	this.userCursor.CreateBookmark(StringTable.UserListBookmark(), StringTable.UserListBookmark());
        	this.userCursor.SetPosition(0);
        	this.userCursor.MoveFirst();
        	// Entry 0 is the first row, shown as trimmed full name and user name joined by fixed
        	// strings.
        	GetUserNameComboBox().Items.Add(this.userCursor.GetString(StringTable.FullNameColumn()).Trim() + StringTable.LoadString443() + this.userCursor.GetString(StringTable.UserNameColumn()).Trim() + StringTable.LoadString444());

        	this.userCursor.SetBookmark(StringTable.UserListBookmark(), 0);
        	this.userCursor.MoveNext();
        	// The separator is added only when a second row exists, which is why every later row
        	// sits one entry past its row number.
        	if (!this.userCursor.IsEof())
        	{
        		GetUserNameComboBox().Items.Add(StringTable.CachedString249());
        	}

        	// i counts rows from 1, the second row, and each row's entry is at index i+1. Example
        	// with three rows: the entries are row 0, separator, row 1, row 2, with bookmark
        	// values 0, 1 and 2.
        	for (int i = 1; !this.userCursor.IsEof(); i++)
        	{
        		GetUserNameComboBox().Items.Add(this.userCursor.GetString(StringTable.FullNameColumn()).Trim() + StringTable.LoadString443() + this.userCursor.GetString(StringTable.UserNameColumn()).Trim() + StringTable.LoadString444());
        		this.userCursor.SetBookmark(StringTable.UserListBookmark(), i);
        		this.userCursor.MoveNext();
        	}

        	// After the bookmark is removed, OkButton_Click finds rows by arithmetic on
        	// SelectedIndex.
        	this.userCursor.RemoveBookmark(StringTable.UserListBookmark());
        	// Resetting both boxes fires TextChanged, so the OK state is recalculated before the
        	// user types.
        	GetUserNameComboBox().SelectedIndex = 0;
        	GetNewPasswordBox().Text = StringTable.GetText4();
        	GetRetypePasswordBox().Text = StringTable.GetText4();
        	GetNewPasswordBox().Focus();
        }

        /// <summary>
        /// OK is enabled only when both boxes hold at least one character; whether they match is
        /// checked later in OkButton_Click. Example: "abc" and an empty retype box leave OK
        /// disabled.
        /// </summary>
        private void UpdateOkButtonState()
        {
        	bool flag = true;

        	if (!(GetNewPasswordBox().Text.Length != 0))
        	{
        		flag = false;
        	}
        	else if (!(GetRetypePasswordBox().Text.Length != 0))
        	{
        		flag = false;
        	}

        	if (flag)
        	{
        		GetOkButton().Enabled = true;
        		return;
        	}

        	GetOkButton().Enabled = false;
        }

        /// <summary>
        /// Both boxes call the same method, so typing in either one can enable or disable OK.
        /// </summary>
        private void NewPasswordBox_TextChanged(object sender, EventArgs e) {
            this.UpdateOkButtonState();
        }

        private void RetypePasswordBox_TextChanged(object sender, EventArgs e)
        {
        	this.UpdateOkButtonState();
        }
    }
}
