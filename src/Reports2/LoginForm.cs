/*
 * Shows a login dialog that asks for a login name and password, looks the pair up as one store
 * query, and on a match copies the first matching row into application-wide settings before
 * closing with OK. The constructor subscribes to Load and then builds the controls. The setters
 * wire the Click and TextChanged handlers to the controls as they are assigned. The OK handler
 * then reads both text boxes, builds the query through StartupChecks.ActiveStore, and either
 * resets the fields or fills AppConfig and raises the identity update. Cancel just sets the dialog
 * result.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class LoginForm : ScaledForm
    {
        /// <summary>
        /// Component container that Dispose releases; it is used only when it is non-null at
        /// disposal time.
        /// </summary>
        private IContainer components;
        private ScaledLabel _descriptionLabel;
        private ThemedPictureBox _horizontalLine;
        private ScalingButton _okButton;
        private ScalingButton _cancelButton;
        private OverwriteTextBox _passwordTextBox;
        private ScaledLabel _passwordLabel;
        private OverwriteTextBox _loginNameTextBox;
        private ScaledLabel _loginNameLabel;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool f)
        {
            // The finally block makes base.Dispose run even if disposing the container throws.
            try
            {
                if (f && components is object)
                    components.Dispose();
            }
            finally { base.Dispose(f); }
        }

        /// <summary>
        /// Controls are assigned through the Set methods, not the fields, so the Click and
        /// TextChanged handlers get attached as each control is created.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SetDescriptionLabel(new ScaledLabel());
            this.SetHorizontalLine(new ThemedPictureBox());
            this.SetOkButton(new ScalingButton());
            this.SetCancelButton(new ScalingButton());
            this.SetPasswordTextBox(new OverwriteTextBox());
            this.SetPasswordLabel(new ScaledLabel());
            this.SetLoginNameTextBox(new OverwriteTextBox());
            this.SetLoginNameLabel(new ScaledLabel());
            ((ISupportInitialize)HorizontalLine()).BeginInit();
            SuspendLayout();
            // 
            // Label_Description01
            // 
            DescriptionLabel().SetAppendTitleSuffix(true);
            DescriptionLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            DescriptionLabel().Location = new Point(11, 11);
            DescriptionLabel().Margin = new Padding(2, 2, 2, 2);
            DescriptionLabel().Name = StringTable.aBp();
            DescriptionLabel().SetLeftOffset(0);
            DescriptionLabel().SetWidthOffset(0);
            DescriptionLabel().Size = new Size(368, 22);
            DescriptionLabel().TabIndex = 0;
            DescriptionLabel().Text = StringTable.aQo();
            DescriptionLabel().SetHintText(StringTable.GetText4());
            // 
            // PictureBox_HLine
            // 
            HorizontalLine().BackColor = Color.DimGray;
            HorizontalLine().BackgroundImageLayout = ImageLayout.None;
            HorizontalLine().InitialImage = null;
            HorizontalLine().Location = new Point(11, 37);
            HorizontalLine().Margin = new Padding(2, 2, 2, 2);
            HorizontalLine().Name = StringTable.aBq();
            HorizontalLine().WriteStoredMarginX(0);
            HorizontalLine().WriteStoredMarginY(0);
            HorizontalLine().Size = new Size(368, 2);
            HorizontalLine().TabIndex = 2;
            HorizontalLine().TabStop = false;
            // 
            // Button_OK
            // 
            OkButton().Armed = true;
            OkButton().ScalingEnabled = true;
            OkButton().Enabled = false;
            OkButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(136));
            OkButton().Location = new Point(183, 127);
            OkButton().Margin = new Padding(2, 28, 2, 2);
            OkButton().Name = StringTable.So();
            OkButton().LeftOffset = 0;
            OkButton().WidthOffset = 0;
            OkButton().Size = new Size(96, 24);
            OkButton().TabIndex = 6;
            OkButton().Text = StringTable.kL();
            OkButton().ToolTipText = StringTable.GetText4();
            OkButton().UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            CancelButtonControl().Armed = true;
            CancelButtonControl().ScalingEnabled = true;
            CancelButtonControl().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(136));
            CancelButtonControl().Location = new Point(283, 127);
            CancelButtonControl().Margin = new Padding(2, 28, 2, 2);
            CancelButtonControl().Name = StringTable.SP();
            CancelButtonControl().LeftOffset = 0;
            CancelButtonControl().WidthOffset = 0;
            CancelButtonControl().Size = new Size(96, 24);
            CancelButtonControl().TabIndex = 7;
            CancelButtonControl().Text = StringTable.kl();
            CancelButtonControl().ToolTipText = StringTable.GetText4();
            CancelButtonControl().UseVisualStyleBackColor = true;
            // 
            // TextBox_Password
            // 
            PasswordTextBox().SetEditable(true);
            PasswordTextBox().BackColor = SystemColors.Window;
            PasswordTextBox().SetDefaultBackColor(SystemColors.Window);
            PasswordTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            PasswordTextBox().CharacterCasing = CharacterCasing.Lower;
            PasswordTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            PasswordTextBox().ForeColor = SystemColors.WindowText;
            PasswordTextBox().SetDefaultForeColor(SystemColors.WindowText);
            PasswordTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            PasswordTextBox().SetChangedSinceEnter(false);
            PasswordTextBox().Location = new Point(143, 75);
            PasswordTextBox().Margin = new Padding(2, 2, 2, 2);
            PasswordTextBox().MaxLength = 12;
            PasswordTextBox().Name = StringTable.aQP();
            PasswordTextBox().SetLastSelectionStart(0);
            PasswordTextBox().SetLastSelectionLength(0);
            PasswordTextBox().Size = new Size(149, 22);
            PasswordTextBox().TabIndex = 23;
            PasswordTextBox().SetStoredTag(StringTable.GetText4());
            PasswordTextBox().UseSystemPasswordChar = true;
            PasswordTextBox().WordWrap = false;
            // 
            // Label_Password
            // 
            PasswordLabel().SetAppendTitleSuffix(true);
            PasswordLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            PasswordLabel().Location = new Point(11, 78);
            PasswordLabel().Margin = new Padding(2, 2, 2, 2);
            PasswordLabel().Name = StringTable.aQp();
            PasswordLabel().SetLeftOffset(0);
            PasswordLabel().SetWidthOffset(0);
            PasswordLabel().Size = new Size(128, 22);
            PasswordLabel().TabIndex = 22;
            PasswordLabel().Text = StringTable.aCp();
            PasswordLabel().SetHintText(StringTable.GetText4());
            // 
            // TextBox_LoginName
            // 
            LoginNameTextBox().SetEditable(true);
            LoginNameTextBox().BackColor = SystemColors.Window;
            LoginNameTextBox().SetDefaultBackColor(SystemColors.Window);
            LoginNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            LoginNameTextBox().CharacterCasing = CharacterCasing.Lower;
            LoginNameTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            LoginNameTextBox().ForeColor = SystemColors.WindowText;
            LoginNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
            LoginNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            LoginNameTextBox().SetChangedSinceEnter(false);
            LoginNameTextBox().Location = new Point(143, 49);
            LoginNameTextBox().Margin = new Padding(2, 2, 2, 2);
            LoginNameTextBox().MaxLength = 12;
            LoginNameTextBox().Name = StringTable.aQQ();
            LoginNameTextBox().SetLastSelectionStart(0);
            LoginNameTextBox().SetLastSelectionLength(0);
            LoginNameTextBox().Size = new Size(149, 22);
            LoginNameTextBox().TabIndex = 30;
            LoginNameTextBox().SetStoredTag(StringTable.GetText4());
            LoginNameTextBox().WordWrap = false;
            // 
            // Label_LoginName
            // 
            LoginNameLabel().SetAppendTitleSuffix(true);
            LoginNameLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            LoginNameLabel().Location = new Point(11, 52);
            LoginNameLabel().Margin = new Padding(2, 2, 2, 2);
            LoginNameLabel().Name = StringTable.aQq();
            LoginNameLabel().SetLeftOffset(0);
            LoginNameLabel().SetWidthOffset(0);
            LoginNameLabel().Size = new Size(128, 22);
            LoginNameLabel().TabIndex = 29;
            LoginNameLabel().Text = StringTable.aCO();
            LoginNameLabel().SetHintText(StringTable.GetText4());
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(390, 162);
            SetClientHeight(162);
            SetClientWidth(390);
            ControlBox = false;
            Controls.Add(LoginNameTextBox());
            Controls.Add(LoginNameLabel());
            Controls.Add(PasswordTextBox());
            Controls.Add(PasswordLabel());
            Controls.Add(CancelButtonControl());
            Controls.Add(OkButton());
            Controls.Add(HorizontalLine());
            Controls.Add(DescriptionLabel());
            Name = StringTable.arh();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.arI();
            ((ISupportInitialize)HorizontalLine()).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Each control has a plain getter and a synchronized setter; the setter is where event
        /// handlers are attached.
        /// </summary>
        internal virtual ScaledLabel DescriptionLabel()
		{
			var f = _descriptionLabel;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetDescriptionLabel(ScaledLabel f)
        {
            _descriptionLabel = f;
        }

        internal virtual ThemedPictureBox HorizontalLine()
		{
			var f = _horizontalLine;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetHorizontalLine(ThemedPictureBox f)
        {
            _horizontalLine = f;
        }

        internal virtual ScalingButton OkButton()
		{
			var f = _okButton;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetOkButton(ScalingButton f)
        {
            // Detaching from the old button before attaching to the new one keeps exactly one
            // Click subscription. Passing null leaves the form with no OK handler attached.
            EventHandler g = OkButton_Click;
            ScalingButton h = _okButton;
            if (h is object)
            {
                h.Click -= g;
            }

            _okButton = f;
            h = _okButton;
            if (h is object)
            {
                h.Click += g;
            }
        }

        internal virtual ScalingButton CancelButtonControl()
		{
			var f = _cancelButton;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCancelButton(ScalingButton f)
        {
            EventHandler g = CancelButton_Click;
            ScalingButton h = _cancelButton;
            if (h is object)
            {
                h.Click -= g;
            }

            _cancelButton = f;
            h = _cancelButton;
            if (h is object)
            {
                h.Click += g;
            }
        }

        internal virtual OverwriteTextBox PasswordTextBox()
		{
			var f = _passwordTextBox;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPasswordTextBox(OverwriteTextBox f)
        {
            // Password edits drive the OK button's Enabled state through this handler, starting
            // from the disabled state set in InitializeComponent.
            EventHandler g = PasswordTextBox_TextChanged;
            OverwriteTextBox h = _passwordTextBox;
            if (h is object)
            {
                h.TextChanged -= g;
            }

            _passwordTextBox = f;
            h = _passwordTextBox;
            if (h is object)
            {
                h.TextChanged += g;
            }
        }

        internal virtual ScaledLabel PasswordLabel()
		{
			var f = _passwordLabel;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPasswordLabel(ScaledLabel f)
        {
            _passwordLabel = f;
        }

        internal virtual OverwriteTextBox LoginNameTextBox()
		{
			var f = _loginNameTextBox;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLoginNameTextBox(OverwriteTextBox f)
        {
            _loginNameTextBox = f;
        }

        internal virtual ScaledLabel LoginNameLabel()
		{
			var f = _loginNameLabel;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLoginNameLabel(ScaledLabel f)
        {
            _loginNameLabel = f;
        }

        public LoginForm()
        {
            // Load is subscribed before the controls exist; this is fine because the handler runs
            // only when the form is shown, after InitializeComponent has finished.
            Load += LoginForm_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Enables OK only when both text boxes are non-empty. For example, name "ab" with an empty
        /// password leaves f false, so OK is disabled.
        /// </summary>
        private void UpdateOkButtonState()
        {
            bool f = true;
            if (LoginNameTextBox().Text.Length == 0)
            {
                f = false;
            }

            if (PasswordTextBox().Text.Length == 0)
            {
                f = false;
            }

            if (f)
            {
                OkButton().Enabled = true;
            }
            else
            {
                OkButton().Enabled = false;
            }
        }

        private void LoginForm_Load(object f, EventArgs g)
        {
            if (DataStore.DebuggerAttached)
            {
                LoginNameTextBox().Text = StringTable.Or();
                PasswordTextBox().Text = StringTable.ari();
            }

            // Focus starts on the login name, which is the first field to fill.
            LoginNameTextBox().Focus();
        }

        /// <summary>
        /// Only the password length is checked here. For example, password "x" with an empty login
        /// name enables OK, and clearing the password disables it again.
        /// </summary>
        private void PasswordTextBox_TextChanged(object f, EventArgs g)
        {
            if (PasswordTextBox().Text.Length == 0)
            {
                OkButton().Enabled = false;
            }
            else
            {
                OkButton().Enabled = true;
            }
        }

        private void OkButton_Click(object f, EventArgs g)
        {
            // The lookup is built as a single query string. Both typed values go through
            // ActiveStore.EscapeValue before they are joined in, and any new condition should be passed
            // through it the same way.
            SchemaNode h = new SchemaNode();
            // Reset clears the node before its fields are filled, so nothing carries over into
            // this query.
            h.Reset();
            h.Title = StartupChecks.DataSource;
            h.Description = StartupChecks.Scope;
            h.Note = StringTable.kU();
            // Name receives the full column list and Alias receives the condition string built
            // below; QueryTable reads both.
            h.Name = StartupChecks.ActiveStore.AllColumns();
            string i = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), StringTable.kW()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(LoginNameTextBox().Text) + StringTable.CachedString216();
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // The password is never compared in plain form. The login name, a string-table
            // separator and the password are encrypted together with the startup key and IV, then
            // escaped. Stored values only match if they were produced the same way, so changing
            // the separator, key or IV stops existing rows from matching.
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), StringTable.kX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(CryptoHelper.EncryptString(LoginNameTextBox().Text + StringTable.kx() + PasswordTextBox().Text, StartupChecks.CipherKey, StartupChecks.CipherIv)) + StringTable.CachedString216();
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // The third condition passes a qualified column through NullSafeColumn rather than
            // comparing it to a typed value.
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.NullSafeColumn(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), StringTable.kw()));
            h.Alias = i;
            h.Destination = StringTable.ku();
            // A row count of zero means no stored row matched both the name and the encrypted
            // credential.
            DataTable j = StartupChecks.ActiveStore.QueryTable(h);
            if (j.Rows.Count == 0)
            {
                // The caption and message are looked up by this form's object path plus a key, so
                // renaming the form changes which translations are found.
                string k = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aQT(), AppConfig.LastFileName);
                string l = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aQt(), AppConfig.LastFileName);
                MessageBox.Show(l, k, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Both fields are cleared and DialogResult is left unset, so the dialog stays open
                // for another attempt.
                LoginNameTextBox().Text = StringTable.GetText4();
                PasswordTextBox().Text = StringTable.GetText4();
                LoginNameTextBox().Focus();
            }
            else
            {
                // AuthToken takes the typed login name, while every other setting comes from the
                // first row only; any later rows are ignored.
                AppConfig.AuthToken = LoginNameTextBox().Text;
                AppConfig.AuthorPrefix = j.Rows[0][StringTable.mX()].ToString();
                AppConfig.ProcessName = j.Rows[0][StringTable.arJ()].ToString();
                AppConfig.ModuleName = j.Rows[0][StringTable.arj()].ToString();
                AppConfig.MachineName = j.Rows[0][StringTable.arK()].ToString();
                AppConfig.LicenseKey = j.Rows[0][StringTable.ark()].ToString();
                AppConfig.LicenseOwner = j.Rows[0][StringTable.arL()].ToString();
                AppConfig.ProductVersion = j.Rows[0][StringTable.mY()].ToString();
                AppConfig.BuildNumber = j.Rows[0][StringTable.my()].ToString();
                // Conversions.ToBoolean converts the stored value and throws if it cannot be read
                // as a boolean, which would abort the login before Identity.RaiseUpdated runs.
                AppConfig.IsActivated = Conversions.ToBoolean(j.Rows[0][StringTable.arl()]);
                AppConfig.IsExpired = Conversions.ToBoolean(j.Rows[0][StringTable.arM()]);
                AppConfig.StartupPath = j.Rows[0][StringTable.arm()].ToString();
                AppConfig.ConfigPath = j.Rows[0][StringTable.arN()].ToString();
                // Identity.RaiseUpdated() runs after all session settings are assigned and before the dialog
                // closes, so it sees the new values.
                StartupChecks.Identity.RaiseUpdated();
                // When the form is shown with ShowDialog, setting DialogResult closes it and
                // returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void CancelButton_Click(object f, EventArgs g)
        {
            // The control box is off, so this button is the form's own way to close with Cancel.
            DialogResult = DialogResult.Cancel;
        }
    }
}
