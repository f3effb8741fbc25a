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
            try
            {
                if (f && components is object)
                    components.Dispose();
            }
            finally { base.Dispose(f); }
        }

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
            ((ISupportInitialize)GetAppendTitleSuffix()).BeginInit();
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
            GetAppendTitleSuffix().BackColor = Color.DimGray;
            GetAppendTitleSuffix().BackgroundImageLayout = ImageLayout.None;
            GetAppendTitleSuffix().InitialImage = null;
            GetAppendTitleSuffix().Location = new Point(11, 37);
            GetAppendTitleSuffix().Margin = new Padding(2, 2, 2, 2);
            GetAppendTitleSuffix().Name = StringTable.aBq();
            GetAppendTitleSuffix().WriteStoredMarginX(0);
            GetAppendTitleSuffix().WriteStoredMarginY(0);
            GetAppendTitleSuffix().Size = new Size(368, 2);
            GetAppendTitleSuffix().TabIndex = 2;
            GetAppendTitleSuffix().TabStop = false;
            // 
            // Button_OK
            // 
            GetClientHeight().Armed = true;
            GetClientHeight().ScalingEnabled = true;
            GetClientHeight().Enabled = false;
            GetClientHeight().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(136));
            GetClientHeight().Location = new Point(183, 127);
            GetClientHeight().Margin = new Padding(2, 28, 2, 2);
            GetClientHeight().Name = StringTable.So();
            GetClientHeight().LeftOffset = 0;
            GetClientHeight().WidthOffset = 0;
            GetClientHeight().Size = new Size(96, 24);
            GetClientHeight().TabIndex = 6;
            GetClientHeight().Text = StringTable.kL();
            GetClientHeight().ToolTipText = StringTable.GetText4();
            GetClientHeight().UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            GetClientWidth().Armed = true;
            GetClientWidth().ScalingEnabled = true;
            GetClientWidth().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(136));
            GetClientWidth().Location = new Point(283, 127);
            GetClientWidth().Margin = new Padding(2, 28, 2, 2);
            GetClientWidth().Name = StringTable.SP();
            GetClientWidth().LeftOffset = 0;
            GetClientWidth().WidthOffset = 0;
            GetClientWidth().Size = new Size(96, 24);
            GetClientWidth().TabIndex = 7;
            GetClientWidth().Text = StringTable.kl();
            GetClientWidth().ToolTipText = StringTable.GetText4();
            GetClientWidth().UseVisualStyleBackColor = true;
            // 
            // TextBox_Password
            // 
            CaptureFormImage().SetEditable(true);
            CaptureFormImage().BackColor = SystemColors.Window;
            CaptureFormImage().SetDefaultBackColor(SystemColors.Window);
            CaptureFormImage().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            CaptureFormImage().CharacterCasing = CharacterCasing.Lower;
            CaptureFormImage().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            CaptureFormImage().ForeColor = SystemColors.WindowText;
            CaptureFormImage().SetDefaultForeColor(SystemColors.WindowText);
            CaptureFormImage().SetReadOnlyForeColor(SystemColors.WindowText);
            CaptureFormImage().SetChangedSinceEnter(false);
            CaptureFormImage().Location = new Point(143, 75);
            CaptureFormImage().Margin = new Padding(2, 2, 2, 2);
            CaptureFormImage().MaxLength = 12;
            CaptureFormImage().Name = StringTable.aQP();
            CaptureFormImage().SetLastSelectionStart(0);
            CaptureFormImage().SetLastSelectionLength(0);
            CaptureFormImage().Size = new Size(149, 22);
            CaptureFormImage().TabIndex = 23;
            CaptureFormImage().SetStoredTag(StringTable.GetText4());
            CaptureFormImage().UseSystemPasswordChar = true;
            CaptureFormImage().WordWrap = false;
            // 
            // Label_Password
            // 
            ApplyFormScaling().SetAppendTitleSuffix(true);
            ApplyFormScaling().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            ApplyFormScaling().Location = new Point(11, 78);
            ApplyFormScaling().Margin = new Padding(2, 2, 2, 2);
            ApplyFormScaling().Name = StringTable.aQp();
            ApplyFormScaling().SetLeftOffset(0);
            ApplyFormScaling().SetWidthOffset(0);
            ApplyFormScaling().Size = new Size(128, 22);
            ApplyFormScaling().TabIndex = 22;
            ApplyFormScaling().Text = StringTable.aCp();
            ApplyFormScaling().SetHintText(StringTable.GetText4());
            // 
            // TextBox_LoginName
            // 
            GetExitCode().SetEditable(true);
            GetExitCode().BackColor = SystemColors.Window;
            GetExitCode().SetDefaultBackColor(SystemColors.Window);
            GetExitCode().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            GetExitCode().CharacterCasing = CharacterCasing.Lower;
            GetExitCode().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            GetExitCode().ForeColor = SystemColors.WindowText;
            GetExitCode().SetDefaultForeColor(SystemColors.WindowText);
            GetExitCode().SetReadOnlyForeColor(SystemColors.WindowText);
            GetExitCode().SetChangedSinceEnter(false);
            GetExitCode().Location = new Point(143, 49);
            GetExitCode().Margin = new Padding(2, 2, 2, 2);
            GetExitCode().MaxLength = 12;
            GetExitCode().Name = StringTable.aQQ();
            GetExitCode().SetLastSelectionStart(0);
            GetExitCode().SetLastSelectionLength(0);
            GetExitCode().Size = new Size(149, 22);
            GetExitCode().TabIndex = 30;
            GetExitCode().SetStoredTag(StringTable.GetText4());
            GetExitCode().WordWrap = false;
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
            Controls.Add(GetExitCode());
            Controls.Add(LoginNameLabel());
            Controls.Add(CaptureFormImage());
            Controls.Add(ApplyFormScaling());
            Controls.Add(GetClientWidth());
            Controls.Add(GetClientHeight());
            Controls.Add(GetAppendTitleSuffix());
            Controls.Add(DescriptionLabel());
            Name = StringTable.arh();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.arI();
            ((ISupportInitialize)GetAppendTitleSuffix()).EndInit();
            ResumeLayout(false);
        }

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

        internal virtual ThemedPictureBox GetAppendTitleSuffix()
		{
			var f = _horizontalLine;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetHorizontalLine(ThemedPictureBox f)
        {
            _horizontalLine = f;
        }

        internal virtual ScalingButton GetClientHeight()
		{
			var f = _okButton;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetOkButton(ScalingButton f)
        {
            // The Set* accessors move the event handler from the old control to the new one.
            // Replacing a control therefore never leaves the old one wired up or the new one
            // unwired.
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

        internal virtual ScalingButton GetClientWidth()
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

        internal virtual OverwriteTextBox CaptureFormImage()
		{
			var f = _passwordTextBox;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPasswordTextBox(OverwriteTextBox f)
        {
            // Its TextChanged keeps the OK button in step with whether a password is present.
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

        internal virtual ScaledLabel ApplyFormScaling()
		{
			var f = _passwordLabel;
            return f;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPasswordLabel(ScaledLabel f)
        {
            _passwordLabel = f;
        }

        internal virtual OverwriteTextBox GetExitCode()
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
            // The Load handler is attached before InitializeComponent. It only runs once the form
            // is shown, so the order does not matter for the controls it touches.
            Load += LoginForm_Load;
            InitializeComponent();
        }

        /// <summary>
        /// OK is enabled only when both the login name and the password are non-empty.
        /// </summary>
        private void UpdateOkButtonState()
        {
            bool f = true;
            if (GetExitCode().Text.Length == 0)
            {
                f = false;
            }

            if (CaptureFormImage().Text.Length == 0)
            {
                f = false;
            }

            if (f)
            {
                GetClientHeight().Enabled = true;
            }
            else
            {
                GetClientHeight().Enabled = false;
            }
        }

        private void LoginForm_Load(object f, EventArgs g)
        {
            // With a debugger attached, both fields are prefilled so sign-in can be skipped during
            // debugging. TextChanged then enables OK.
            if (DataStore.DebuggerAttached)
            {
                GetExitCode().Text = StringTable.Or();
                CaptureFormImage().Text = StringTable.ari();
            }

            // Focus starts on the login name. Its TabIndex is higher than the password's, so Tab
            // order alone would not put it first.
            GetExitCode().Focus();
        }

        /// <summary>
        /// Only the password box has a TextChanged handler, so this checks the password alone.
        /// Emptying the login name does not disable OK.
        /// </summary>
        private void PasswordTextBox_TextChanged(object f, EventArgs g)
        {
            if (CaptureFormImage().Text.Length == 0)
            {
                GetClientHeight().Enabled = false;
            }
            else
            {
                GetClientHeight().Enabled = true;
            }
        }

        private void OkButton_Click(object f, EventArgs g)
        {
            // The lookup is built as a single query string. Both typed values go through
            // ActiveStore.EscapeValue before they are joined in, and any new condition should be passed
            // through it the same way.
            SchemaNode h = new SchemaNode();
            h.Reset();
            h.Title = StartupChecks.DataSource;
            h.Description = StartupChecks.Scope;
            h.Note = StringTable.kU();
            h.Name = StartupChecks.ActiveStore.AllColumns();
            string i = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), StringTable.kW()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetExitCode().Text) + StringTable.CachedString216();
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // The stored credential is the login name, a separator and the password, encrypted
            // together with the shared key and IV. Changing the separator, the order or the casing
            // of either field makes every existing record stop matching.
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), StringTable.kX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(CryptoHelper.EncryptString(GetExitCode().Text + StringTable.kx() + CaptureFormImage().Text, StartupChecks.CipherKey, StartupChecks.CipherIv)) + StringTable.CachedString216();
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            i = i + StringTable.CachedString217() + StartupChecks.ActiveStore.NullSafeColumn(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.kU(), StringTable.kw()));
            h.Alias = i;
            h.Destination = StringTable.ku();
            DataTable j = StartupChecks.ActiveStore.QueryTable(h);
            // No row means the name or the credentials did not match. The dialog stays open, shows
            // the localized error, clears both fields and puts focus back on the login name.
            if (j.Rows.Count == 0)
            {
                string k = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aQT(), AppConfig.LastFileName);
                string l = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aQt(), AppConfig.LastFileName);
                MessageBox.Show(l, k, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                GetExitCode().Text = StringTable.GetText4();
                CaptureFormImage().Text = StringTable.GetText4();
                GetExitCode().Focus();
            }
            else
            {
                AppConfig.AuthToken = GetExitCode().Text;
                // Only the first matching row is read. Each column must exist in the result, or
                // the indexer throws before DialogResult is set, so session settings may be left
                // partly assigned.
                AppConfig.AuthorPrefix = j.Rows[0][StringTable.mX()].ToString();
                AppConfig.ProcessName = j.Rows[0][StringTable.arJ()].ToString();
                AppConfig.ModuleName = j.Rows[0][StringTable.arj()].ToString();
                AppConfig.MachineName = j.Rows[0][StringTable.arK()].ToString();
                AppConfig.LicenseKey = j.Rows[0][StringTable.ark()].ToString();
                AppConfig.LicenseOwner = j.Rows[0][StringTable.arL()].ToString();
                AppConfig.ProductVersion = j.Rows[0][StringTable.mY()].ToString();
                AppConfig.BuildNumber = j.Rows[0][StringTable.my()].ToString();
                // Conversions.ToBoolean throws on DBNull or on text it cannot convert, so these
                // two columns need a value in every user record.
                AppConfig.IsActivated = Conversions.ToBoolean(j.Rows[0][StringTable.arl()]);
                AppConfig.IsExpired = Conversions.ToBoolean(j.Rows[0][StringTable.arM()]);
                AppConfig.StartupPath = j.Rows[0][StringTable.arm()].ToString();
                AppConfig.ConfigPath = j.Rows[0][StringTable.arN()].ToString();
                // Identity.RaiseUpdated() runs after all session settings are assigned and before the dialog
                // closes, so it sees the new values.
                StartupChecks.Identity.RaiseUpdated();
                // Setting DialogResult on a modal form closes it, which ends the login.
                DialogResult = DialogResult.OK;
            }
        }

        private void CancelButton_Click(object f, EventArgs g)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
