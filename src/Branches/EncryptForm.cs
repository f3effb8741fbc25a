using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
    /// <summary>
    /// The password-encrypt tool of the main menu: turns a user name and password into the value
    /// stored in the users table, encrypted the same way as the staff account and login forms do
    /// (user name, separator, password) with the key and IV held by StartupChecks.
    /// </summary>
    [DesignerGenerated()]
    public class EncryptForm : ScaledForm
    {
        private IContainer components;

        private ScaledLabel Label_UserName;
        private OverwriteTextBox TextBox_UserName;
        private ScaledLabel Label_Password;
        private OverwriteTextBox TextBox_Password;
        private OverwriteTextBox TextBox_Encrypted;
        private ScalingButton Button_Encrypt;
        private ScalingButton Button_Exit;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try { if (disposing && this.components is object) { this.components.Dispose(); } }
            finally { base.Dispose(disposing); }
        }

        public EncryptForm() : base()
        {
            InitializeComponent();
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label_UserName = new ScaledLabel();
            TextBox_UserName = new OverwriteTextBox();
            Label_Password = new ScaledLabel();
            TextBox_Password = new OverwriteTextBox();
            TextBox_Encrypted = new OverwriteTextBox();
            Button_Encrypt = new ScalingButton();
            Button_Exit = new ScalingButton();
            SuspendLayout();
            Label_UserName.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_UserName.Location = new Point(11, 14);
            Label_UserName.Name = "Label_UserName";
            Label_UserName.Size = new Size(112, 22);
            Label_UserName.TabIndex = 0;
            Label_UserName.Text = StringTable.UserNameLabelText();
            TextBox_UserName.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_UserName.Location = new Point(127, 11);
            TextBox_UserName.Name = "TextBox_UserName";
            TextBox_UserName.Size = new Size(352, 22);
            TextBox_UserName.TabIndex = 1;
            TextBox_UserName.CharacterCasing = CharacterCasing.Normal;
            Label_Password.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_Password.Location = new Point(11, 40);
            Label_Password.Name = "Label_Password";
            Label_Password.Size = new Size(112, 22);
            Label_Password.TabIndex = 2;
            Label_Password.Text = StringTable.PasswordLabelText();
            TextBox_Password.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_Password.Location = new Point(127, 37);
            TextBox_Password.Name = "TextBox_Password";
            TextBox_Password.Size = new Size(352, 22);
            TextBox_Password.TabIndex = 3;
            TextBox_Password.CharacterCasing = CharacterCasing.Normal;
            TextBox_Encrypted.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_Encrypted.Location = new Point(127, 63);
            TextBox_Encrypted.Name = "TextBox_Encrypted";
            TextBox_Encrypted.ReadOnly = true;
            TextBox_Encrypted.Size = new Size(352, 22);
            TextBox_Encrypted.TabIndex = 4;
            TextBox_Encrypted.CharacterCasing = CharacterCasing.Normal;
            Button_Encrypt.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Encrypt.Location = new Point(283, 97);
            Button_Encrypt.Name = "Button_Encrypt";
            Button_Encrypt.Size = new Size(96, 24);
            Button_Encrypt.TabIndex = 5;
            Button_Encrypt.Text = StringTable.OkButtonText();
            Button_Encrypt.UseVisualStyleBackColor = true;
            Button_Encrypt.Click += Button_Encrypt_Click;
            Button_Exit.DialogResult = DialogResult.Cancel;
            Button_Exit.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Exit.Location = new Point(383, 97);
            Button_Exit.Name = "Button_Exit";
            Button_Exit.Size = new Size(96, 24);
            Button_Exit.TabIndex = 6;
            Button_Exit.Text = StringTable.CancelButtonText();
            Button_Exit.UseVisualStyleBackColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = Button_Exit;
            ClientSize = new Size(490, 132);
            Controls.Add(Label_UserName);
            Controls.Add(TextBox_UserName);
            Controls.Add(Label_Password);
            Controls.Add(TextBox_Password);
            Controls.Add(TextBox_Encrypted);
            Controls.Add(Button_Encrypt);
            Controls.Add(Button_Exit);
            Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EncryptForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// A blank user name or password gives no result. The value is built exactly as the users
        /// table stores it, so it can be pasted into that table.
        /// </summary>
        private void Button_Encrypt_Click(object sender, EventArgs e)
        {
            if (TextBox_UserName.Text.Trim().Length == 0 || TextBox_Password.Text.Length == 0)
                return;
            TextBox_Encrypted.Text = CryptoHelper.EncryptString(TextBox_UserName.Text.Trim() + StringTable.PasswordSeparator() + TextBox_Password.Text, StartupChecks.CipherKey, StartupChecks.CipherIv);
        }
    }
}
