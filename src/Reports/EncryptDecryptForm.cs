/*
 * Lets a user build a code string, encrypt it, and decrypt one back into its option check boxes.
 * Toggling any of the seven check boxes regenerates the plain code in TextBox_Original from eight
 * random hash slices followed by one flag per checked box. Encrypt turns the trimmed plain text
 * into TextBox_Encrypted, and Decrypt reverses it with the same StartupChecks key and IV. Decrypt
 * then sets each box from the flags it finds, which can fire the generator, and writes the
 * decrypted text last. Event wiring lives in the property setters, which InitializeComponent goes
 * through when it creates each control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports
{
    /// <summary>
    /// A fixed-size dialog with no control box, so Button_Exit is the way to close it from within
    /// the form.
    /// </summary>
    [DesignerGenerated()]
    public class EncryptDecryptForm : ScaledForm
    {
        //Required by the Windows Form Designer
        private IContainer components;

        /// <summary>
        /// Backing fields for the internal properties below. Assign the properties, not these
        /// fields, or the Click and CheckedChanged handlers are not attached.
        /// </summary>
        private ScalingButton _Button_Exit;
        private OverwriteTextBox _TextBox_Encrypted;
        private ScaledLabel _Label_Encrypted;
        private OverwriteTextBox _TextBox_Original;
        private ScaledLabel _Label_Original;
        private ScalingButton _Button_Decrypt;
        private ScalingButton _Button_Encrypt;
        private ScalingCheckBox _CheckBox_SChinese;
        private ScalingCheckBox _CheckBox_TChinese;
        private ScalingCheckBox _CheckBox_Branch;
        private ScalingCheckBox _CheckBox_Consolid;
        private ScalingCheckBox _CheckBox_CostCenter;
        private ScalingCheckBox _CheckBox_DualLanguage;
        private ScalingCheckBox _CheckBox_SMTPInfo;

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and is skipped while null. The
            // finally makes sure base cleanup runs even if that throws.
            try { if (disposing && this.components is object) { this.components.Dispose(); } }
            finally { base.Dispose(disposing); }
        }

        public EncryptDecryptForm() : base()
        {
            // Load runs after InitializeComponent has set both text boxes to upper case, which
            // M_Form_Load then undoes.
            Load += new EventHandler(M_Form_Load);
            // This call is required by the designer.
            InitializeComponent();
        }

        // NOTE: the following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Button_Exit = new ScalingButton();
            TextBox_Encrypted = new OverwriteTextBox();
            Label_Encrypted = new ScaledLabel();
            TextBox_Original = new OverwriteTextBox();
            Label_Original = new ScaledLabel();
            Button_Decrypt = new ScalingButton();
            Button_Encrypt = new ScalingButton();
            CheckBox_SChinese = new ScalingCheckBox();
            CheckBox_TChinese = new ScalingCheckBox();
            CheckBox_Branch = new ScalingCheckBox();
            CheckBox_Consolid = new ScalingCheckBox();
            CheckBox_CostCenter = new ScalingCheckBox();
            CheckBox_DualLanguage = new ScalingCheckBox();
            CheckBox_SMTPInfo = new ScalingCheckBox();
            SuspendLayout();
            // 
            // Button_Exit
            // 
            Button_Exit.Armed = true;
            Button_Exit.ScalingEnabled = true;
            Button_Exit.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Exit.HeightOffset = 0;
            Button_Exit.Location = new Point(383, 271);
            Button_Exit.Margin = new Padding(2, 28, 2, 2);
            Button_Exit.Name = "Button_Exit";
            Button_Exit.LeftOffset = 0;
            Button_Exit.WidthOffset = 0;
            Button_Exit.Size = new Size(96, 24);
            Button_Exit.TabIndex = 6;
            Button_Exit.Text = "退出(&X)";
            Button_Exit.ToolTipText = StringTable.GetText4();
            Button_Exit.UseVisualStyleBackColor = true;
            // 
            // TextBox_Encrypted
            // 
            TextBox_Encrypted.SetEditable(true);
            TextBox_Encrypted.BackColor = SystemColors.Window;
            TextBox_Encrypted.SetDefaultBackColor(SystemColors.Window);
            TextBox_Encrypted.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_Encrypted.CharacterCasing = CharacterCasing.Upper;
            TextBox_Encrypted.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_Encrypted.ForeColor = SystemColors.WindowText;
            TextBox_Encrypted.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_Encrypted.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_Encrypted.SetChangedSinceEnter(false);
            TextBox_Encrypted.SetCursorPosition(0);
            TextBox_Encrypted.Location = new Point(127, 37);
            TextBox_Encrypted.Margin = new Padding(2);
            TextBox_Encrypted.Name = "TextBox_Encrypted";
            TextBox_Encrypted.SetLastSelectionStart(0);
            TextBox_Encrypted.SetLastSelectionLength(0);
            TextBox_Encrypted.Size = new Size(352, 22);
            TextBox_Encrypted.TabIndex = 23;
            TextBox_Encrypted.SetStoredTag(StringTable.GetText4());
            TextBox_Encrypted.WordWrap = false;
            // 
            // Label_Encrypted
            // 
            Label_Encrypted.SetAppendTitleSuffix(true);
            Label_Encrypted.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_Encrypted.Location = new Point(11, 40);
            Label_Encrypted.Margin = new Padding(2);
            Label_Encrypted.Name = "Label_Encrypted";
            Label_Encrypted.SetLeftOffset(0);
            Label_Encrypted.SetWidthOffset(0);
            Label_Encrypted.Size = new Size(112, 22);
            Label_Encrypted.TabIndex = 22;
            Label_Encrypted.Text = "加密后并版码(&1):";
            Label_Encrypted.SetHintText(StringTable.GetText4());
            // 
            // TextBox_Original
            // 
            TextBox_Original.SetEditable(true);
            TextBox_Original.BackColor = SystemColors.Window;
            TextBox_Original.SetDefaultBackColor(SystemColors.Window);
            TextBox_Original.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_Original.CharacterCasing = CharacterCasing.Upper;
            TextBox_Original.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_Original.ForeColor = SystemColors.WindowText;
            TextBox_Original.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_Original.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_Original.SetChangedSinceEnter(false);
            TextBox_Original.SetCursorPosition(0);
            TextBox_Original.Location = new Point(127, 11);
            TextBox_Original.Margin = new Padding(2);
            TextBox_Original.Name = "TextBox_Original";
            TextBox_Original.SetLastSelectionStart(0);
            TextBox_Original.SetLastSelectionLength(0);
            TextBox_Original.Size = new Size(352, 22);
            TextBox_Original.TabIndex = 30;
            TextBox_Original.SetStoredTag(StringTable.GetText4());
            TextBox_Original.WordWrap = false;
            // 
            // Label_Original
            // 
            Label_Original.SetAppendTitleSuffix(true);
            Label_Original.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_Original.Location = new Point(11, 14);
            Label_Original.Margin = new Padding(2);
            Label_Original.Name = "Label_Original";
            Label_Original.SetLeftOffset(0);
            Label_Original.SetWidthOffset(0);
            Label_Original.Size = new Size(112, 22);
            Label_Original.TabIndex = 29;
            Label_Original.Text = "原始版码(&0):";
            Label_Original.SetHintText(StringTable.GetText4());
            // 
            // Button_Decrypt
            // 
            Button_Decrypt.Armed = true;
            Button_Decrypt.ScalingEnabled = true;
            Button_Decrypt.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Decrypt.HeightOffset = 0;
            Button_Decrypt.Location = new Point(283, 271);
            Button_Decrypt.Margin = new Padding(2, 28, 2, 2);
            Button_Decrypt.Name = "Button_Decrypt";
            Button_Decrypt.LeftOffset = 0;
            Button_Decrypt.WidthOffset = 0;
            Button_Decrypt.Size = new Size(96, 24);
            Button_Decrypt.TabIndex = 31;
            Button_Decrypt.Text = "解密(&D)";
            Button_Decrypt.ToolTipText = StringTable.GetText4();
            Button_Decrypt.UseVisualStyleBackColor = true;
            // 
            // Button_Encrypt
            // 
            Button_Encrypt.Armed = true;
            Button_Encrypt.ScalingEnabled = true;
            Button_Encrypt.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Encrypt.HeightOffset = 0;
            Button_Encrypt.Location = new Point(183, 271);
            Button_Encrypt.Margin = new Padding(2, 28, 2, 2);
            Button_Encrypt.Name = "Button_Encrypt";
            Button_Encrypt.LeftOffset = 0;
            Button_Encrypt.WidthOffset = 0;
            Button_Encrypt.Size = new Size(96, 24);
            Button_Encrypt.TabIndex = 32;
            Button_Encrypt.Text = "加密(&E)";
            Button_Encrypt.ToolTipText = StringTable.GetText4();
            Button_Encrypt.UseVisualStyleBackColor = true;
            // 
            // CheckBox_SChinese
            // 
            CheckBox_SChinese.SetEnabled(true);
            CheckBox_SChinese.SetScaleTextEnabled(true);
            CheckBox_SChinese.BackColor = SystemColors.Control;
            CheckBox_SChinese.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_SChinese.SetSavedIndex(0);
            CheckBox_SChinese.Location = new Point(127, 167);
            CheckBox_SChinese.Margin = new Padding(2);
            CheckBox_SChinese.Name = "CheckBox_SChinese";
            CheckBox_SChinese.SetUseAltHandlers(false);
            CheckBox_SChinese.SetParentOffset(0);
            CheckBox_SChinese.SetWidthOffset(0);
            CheckBox_SChinese.Size = new Size(352, 22);
            CheckBox_SChinese.TabIndex = 221;
            CheckBox_SChinese.Text = "简体(&5)";
            CheckBox_SChinese.SetStoredText(StringTable.GetText4());
            CheckBox_SChinese.UseVisualStyleBackColor = false;
            // 
            // CheckBox_TChinese
            // 
            CheckBox_TChinese.SetEnabled(true);
            CheckBox_TChinese.SetScaleTextEnabled(true);
            CheckBox_TChinese.BackColor = SystemColors.Control;
            CheckBox_TChinese.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_TChinese.SetSavedIndex(0);
            CheckBox_TChinese.Location = new Point(127, 193);
            CheckBox_TChinese.Margin = new Padding(2);
            CheckBox_TChinese.Name = "CheckBox_TChinese";
            CheckBox_TChinese.SetUseAltHandlers(false);
            CheckBox_TChinese.SetParentOffset(0);
            CheckBox_TChinese.SetWidthOffset(0);
            CheckBox_TChinese.Size = new Size(352, 22);
            CheckBox_TChinese.TabIndex = 222;
            CheckBox_TChinese.Text = "繁體(&6)";
            CheckBox_TChinese.SetStoredText(StringTable.GetText4());
            CheckBox_TChinese.UseVisualStyleBackColor = false;
            // 
            // CheckBox_Branch
            // 
            CheckBox_Branch.SetEnabled(true);
            CheckBox_Branch.SetScaleTextEnabled(true);
            CheckBox_Branch.BackColor = SystemColors.Control;
            CheckBox_Branch.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_Branch.SetSavedIndex(0);
            CheckBox_Branch.Location = new Point(127, 63);
            CheckBox_Branch.Margin = new Padding(2);
            CheckBox_Branch.Name = "CheckBox_Branch";
            CheckBox_Branch.SetUseAltHandlers(false);
            CheckBox_Branch.SetParentOffset(0);
            CheckBox_Branch.SetWidthOffset(0);
            CheckBox_Branch.Size = new Size(352, 22);
            CheckBox_Branch.TabIndex = 223;
            CheckBox_Branch.Text = StringTable.CachedString226();
            CheckBox_Branch.SetStoredText(StringTable.GetText4());
            CheckBox_Branch.UseVisualStyleBackColor = false;
            // 
            // CheckBox_Consolid
            // 
            CheckBox_Consolid.SetEnabled(true);
            CheckBox_Consolid.SetScaleTextEnabled(true);
            CheckBox_Consolid.BackColor = SystemColors.Control;
            CheckBox_Consolid.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_Consolid.SetSavedIndex(0);
            CheckBox_Consolid.Location = new Point(127, 89);
            CheckBox_Consolid.Margin = new Padding(2);
            CheckBox_Consolid.Name = "CheckBox_Consolid";
            CheckBox_Consolid.SetUseAltHandlers(false);
            CheckBox_Consolid.SetParentOffset(0);
            CheckBox_Consolid.SetWidthOffset(0);
            CheckBox_Consolid.Size = new Size(352, 22);
            CheckBox_Consolid.TabIndex = 224;
            CheckBox_Consolid.Text = StringTable.CachedString220();
            CheckBox_Consolid.SetStoredText(StringTable.GetText4());
            CheckBox_Consolid.UseVisualStyleBackColor = false;
            // 
            // CheckBox_CostCenter
            // 
            CheckBox_CostCenter.SetEnabled(true);
            CheckBox_CostCenter.SetScaleTextEnabled(true);
            CheckBox_CostCenter.BackColor = SystemColors.Control;
            CheckBox_CostCenter.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_CostCenter.SetSavedIndex(0);
            CheckBox_CostCenter.Location = new Point(127, 115);
            CheckBox_CostCenter.Margin = new Padding(2);
            CheckBox_CostCenter.Name = "CheckBox_CostCenter";
            CheckBox_CostCenter.SetUseAltHandlers(false);
            CheckBox_CostCenter.SetParentOffset(0);
            CheckBox_CostCenter.SetWidthOffset(0);
            CheckBox_CostCenter.Size = new Size(352, 22);
            CheckBox_CostCenter.TabIndex = 225;
            CheckBox_CostCenter.Text = "成本中心版(&D)";
            CheckBox_CostCenter.SetStoredText(StringTable.GetText4());
            CheckBox_CostCenter.UseVisualStyleBackColor = false;
            // 
            // CheckBox_DualLanguage
            // 
            CheckBox_DualLanguage.SetEnabled(true);
            CheckBox_DualLanguage.SetScaleTextEnabled(true);
            CheckBox_DualLanguage.BackColor = SystemColors.Control;
            CheckBox_DualLanguage.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_DualLanguage.SetSavedIndex(0);
            CheckBox_DualLanguage.Location = new Point(127, 219);
            CheckBox_DualLanguage.Margin = new Padding(2);
            CheckBox_DualLanguage.Name = "CheckBox_DualLanguage";
            CheckBox_DualLanguage.SetUseAltHandlers(false);
            CheckBox_DualLanguage.SetParentOffset(0);
            CheckBox_DualLanguage.SetWidthOffset(0);
            CheckBox_DualLanguage.Size = new Size(352, 22);
            CheckBox_DualLanguage.TabIndex = 226;
            CheckBox_DualLanguage.Text = "双语版(&L)";
            CheckBox_DualLanguage.SetStoredText(StringTable.GetText4());
            CheckBox_DualLanguage.UseVisualStyleBackColor = false;
            // 
            // CheckBox_SMTPInfo
            // 
            CheckBox_SMTPInfo.SetEnabled(true);
            CheckBox_SMTPInfo.SetScaleTextEnabled(true);
            CheckBox_SMTPInfo.BackColor = SystemColors.Control;
            CheckBox_SMTPInfo.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_SMTPInfo.SetSavedIndex(0);
            CheckBox_SMTPInfo.Location = new Point(127, 141);
            CheckBox_SMTPInfo.Margin = new Padding(2);
            CheckBox_SMTPInfo.Name = "CheckBox_SMTPInfo";
            CheckBox_SMTPInfo.SetUseAltHandlers(false);
            CheckBox_SMTPInfo.SetParentOffset(0);
            CheckBox_SMTPInfo.SetWidthOffset(0);
            CheckBox_SMTPInfo.Size = new Size(352, 22);
            CheckBox_SMTPInfo.TabIndex = 227;
            CheckBox_SMTPInfo.Text = "SMTP信息版(&T)";
            CheckBox_SMTPInfo.SetStoredText(StringTable.GetText4());
            CheckBox_SMTPInfo.UseVisualStyleBackColor = false;
            // 
            // EncryptDecryptForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(490, 306);
            SetClientHeight(306);
            SetClientWidth(490);
            ControlBox = false;
            Controls.Add(CheckBox_SMTPInfo);
            Controls.Add(CheckBox_DualLanguage);
            Controls.Add(CheckBox_CostCenter);
            Controls.Add(CheckBox_Consolid);
            Controls.Add(CheckBox_Branch);
            Controls.Add(CheckBox_TChinese);
            Controls.Add(CheckBox_SChinese);
            Controls.Add(Button_Encrypt);
            Controls.Add(Button_Decrypt);
            Controls.Add(TextBox_Original);
            Controls.Add(Label_Original);
            Controls.Add(TextBox_Encrypted);
            Controls.Add(Label_Encrypted);
            Controls.Add(Button_Exit);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EncryptDecryptForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Quick Encrypt / Decrypt";
            ResumeLayout(false);
        }

        /// <summary>
        /// Each event-bearing property unhooks its handler from the old control before storing the
        /// new one and hooks it after, so swapping a control never leaves a handler on two controls
        /// or attached twice. The Synchronized setter locks the form instance while doing it.
        /// </summary>
        internal virtual ScalingButton Button_Exit
        {
            get { return _Button_Exit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button_Exit != null)
                    _Button_Exit.Click -= Button_Exit_Click;
                _Button_Exit = value;
                if (_Button_Exit != null)
                    _Button_Exit.Click += Button_Exit_Click;
            }
        }

        /// <summary>
        /// Plain accessor with no event wiring; the handlers read and write the text boxes directly
        /// through these properties.
        /// </summary>
        internal virtual OverwriteTextBox TextBox_Encrypted
        {
            get { return _TextBox_Encrypted; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TextBox_Encrypted = value; }
        }

        internal virtual ScaledLabel Label_Encrypted
        {
            get { return _Label_Encrypted; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_Encrypted = value; }
        }

        internal virtual OverwriteTextBox TextBox_Original
        {
            get { return _TextBox_Original; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TextBox_Original = value; }
        }

        internal virtual ScaledLabel Label_Original
        {
            get { return _Label_Original; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_Original = value; }
        }

        internal virtual ScalingButton Button_Decrypt
        {
            get { return _Button_Decrypt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button_Decrypt != null)
                    _Button_Decrypt.Click -= Button_Decrypt_Click;
                _Button_Decrypt = value;
                if (_Button_Decrypt != null)
                    _Button_Decrypt.Click += Button_Decrypt_Click;
            }
        }

        internal virtual ScalingButton Button_Encrypt
        {
            get { return _Button_Encrypt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button_Encrypt != null)
                    _Button_Encrypt.Click -= Button_Encrypt_Click;
                _Button_Encrypt = value;
                if (_Button_Encrypt != null)
                    _Button_Encrypt.Click += Button_Encrypt_Click;
            }
        }

        /// <summary>
        /// All seven check boxes share Button_Code_Gen_Click on CheckedChanged, so every change of
        /// a box rebuilds the whole code with new random parts. This happens whether the user or
        /// Button_Decrypt_Click makes the change.
        /// </summary>
        internal virtual ScalingCheckBox CheckBox_SChinese
        {
            get { return _CheckBox_SChinese; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_SChinese != null)
                    _CheckBox_SChinese.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_SChinese = value;
                if (_CheckBox_SChinese != null)
                    _CheckBox_SChinese.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        internal virtual ScalingCheckBox CheckBox_TChinese
        {
            get { return _CheckBox_TChinese; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_TChinese != null)
                    _CheckBox_TChinese.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_TChinese = value;
                if (_CheckBox_TChinese != null)
                    _CheckBox_TChinese.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        internal virtual ScalingCheckBox CheckBox_Branch
        {
            get { return _CheckBox_Branch; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_Branch != null)
                    _CheckBox_Branch.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_Branch = value;
                if (_CheckBox_Branch != null)
                    _CheckBox_Branch.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        internal virtual ScalingCheckBox CheckBox_Consolid
        {
            get { return _CheckBox_Consolid; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_Consolid != null)
                    _CheckBox_Consolid.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_Consolid = value;
                if (_CheckBox_Consolid != null)
                    _CheckBox_Consolid.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        internal virtual ScalingCheckBox CheckBox_CostCenter
        {
            get { return _CheckBox_CostCenter; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_CostCenter != null)
                    _CheckBox_CostCenter.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_CostCenter = value;
                if (_CheckBox_CostCenter != null)
                    _CheckBox_CostCenter.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        internal virtual ScalingCheckBox CheckBox_DualLanguage
        {
            get { return _CheckBox_DualLanguage; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_DualLanguage != null)
                    _CheckBox_DualLanguage.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_DualLanguage = value;
                if (_CheckBox_DualLanguage != null)
                    _CheckBox_DualLanguage.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        internal virtual ScalingCheckBox CheckBox_SMTPInfo
        {
            get { return _CheckBox_SMTPInfo; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CheckBox_SMTPInfo != null)
                    _CheckBox_SMTPInfo.CheckedChanged -= Button_Code_Gen_Click;
                _CheckBox_SMTPInfo = value;
                if (_CheckBox_SMTPInfo != null)
                    _CheckBox_SMTPInfo.CheckedChanged += Button_Code_Gen_Click;
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
        /// caller; nothing on the form is saved.
        /// </summary>
        private void Button_Exit_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the code by appending pieces to the starting value from StringTable.GetText4,
        /// then shows it in TextBox_Original.
        /// </summary>
        private void Button_Code_Gen_Click(object eventSender, EventArgs eventArgs)
        {
            string code = StringTable.GetText4();
            // The loop runs i = 0 through 7 inclusive, eight times. Each pass hashes a fresh
            // token, takes the 8 characters at indexes 2 through 9, and appends the
            // CachedString270 separator, so the random part is eight 8-character groups, each
            // followed by that separator.
            var loopTo = 7;
            for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i++)
                code += CryptoHelper.DoubleMd5(Utilities.CreateToken()).Substring(2, 8) + StringTable.CachedString270();
            // Flags are appended in a fixed order after the random groups: branch, consolidation,
            // cost center, SMTP, simplified, traditional, dual language. Button_Decrypt_Click only
            // tests whether each flag occurs, so the order shapes the text but not how the flags
            // are read back.
            if (CheckBox_Branch.Checked)
                code += StringTable.BranchFlag();
            if (CheckBox_Consolid.Checked)
                code += StringTable.ConsolidationFlag();
            if (CheckBox_CostCenter.Checked)
                code += StringTable.CostCenterFlag();
            if (CheckBox_SMTPInfo.Checked)
                code += StringTable.SmtpInfoFlag();
            if (CheckBox_SChinese.Checked)
                code += StringTable.SimplifiedChineseFlag();
            if (CheckBox_TChinese.Checked)
                code += StringTable.TraditionalChineseFlag();
            if (CheckBox_DualLanguage.Checked)
                code += StringTable.DualLanguageFlag();
            // Replaces whatever was in the box, including a decrypted code, and leaves
            // TextBox_Encrypted unchanged, so the two boxes can disagree until Encrypt is pressed
            // again.
            TextBox_Original.Text = code;
        }

        /// <summary>
        /// The designer sets CharacterCasing.Upper on both boxes. Switching to Normal here means
        /// typed or pasted text reaches Encrypt and Decrypt with its case as entered.
        /// </summary>
        private void M_Form_Load(object eventSender, EventArgs eventArgs)
        {
            TextBox_Encrypted.CharacterCasing = CharacterCasing.Normal;
            TextBox_Original.CharacterCasing = CharacterCasing.Normal;
        }

        private void Button_Encrypt_Click(object eventSender, EventArgs eventArgs)
        {
            // Empty or whitespace-only input does nothing, leaving TextBox_Encrypted as it was.
            if (TextBox_Original.Text.Trim().Length == 0)
                return;
            // Uses the same StartupChecks.CipherKey and CipherIv as Button_Decrypt_Click, so text
            // encrypted here decrypts there. Leading and trailing spaces are removed before
            // encrypting.
            TextBox_Encrypted.Text = CryptoHelper.EncryptString(TextBox_Original.Text.Trim(), StartupChecks.CipherKey, StartupChecks.CipherIv);
        }

        private void Button_Decrypt_Click(object eventSender, EventArgs eventArgs)
        {
            // Same guard as Encrypt: blank input does nothing, and the check boxes keep their
            // state.
            if (TextBox_Encrypted.Text.Trim().Length == 0)
                return;
            // Each box's CheckedChanged writes a new code into TextBox_Original, so the flags are read
            // from the decrypted text itself, which is shown once every box is set.
            string original = CryptoHelper.DecryptString(TextBox_Encrypted.Text.Trim(), StartupChecks.CipherKey, StartupChecks.CipherIv);
            // A flag counts only when found past the first character, since IndexOf returns 0 for
            // a match at the start and -1 for none. In codes from Button_Code_Gen_Click, each flag
            // follows eight groups of at least 8 characters, so it sits at index 64 or later and
            // passes the test.
            if (original.IndexOf(StringTable.BranchFlag()) > 0)
                CheckBox_Branch.Checked = true;
            else
                CheckBox_Branch.Checked = false;
            if (original.IndexOf(StringTable.ConsolidationFlag()) > 0)
                CheckBox_Consolid.Checked = true;
            else
                CheckBox_Consolid.Checked = false;
            if (original.IndexOf(StringTable.CostCenterFlag()) > 0)
                CheckBox_CostCenter.Checked = true;
            else
                CheckBox_CostCenter.Checked = false;
            if (original.IndexOf(StringTable.SmtpInfoFlag()) > 0)
                CheckBox_SMTPInfo.Checked = true;
            else
                CheckBox_SMTPInfo.Checked = false;
            if (original.IndexOf(StringTable.SimplifiedChineseFlag()) > 0)
                CheckBox_SChinese.Checked = true;
            else
                CheckBox_SChinese.Checked = false;
            if (original.IndexOf(StringTable.TraditionalChineseFlag()) > 0)
                CheckBox_TChinese.Checked = true;
            else
                CheckBox_TChinese.Checked = false;
            if (original.IndexOf(StringTable.DualLanguageFlag()) > 0)
                CheckBox_DualLanguage.Checked = true;
            else
                CheckBox_DualLanguage.Checked = false;
            // If this assignment moved above the check box updates, any box whose state changed
            // would replace the decrypted text with a freshly generated code.
            TextBox_Original.Text = original;
        }
    }
}
