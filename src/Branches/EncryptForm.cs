using System;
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
    public class EncryptForm : OkCancelForm
    {
        private ScaledLabel Label_UserName;
        private OverwriteTextBox TextBox_UserName;
        private ScaledLabel Label_Password;
        private OverwriteTextBox TextBox_Password;
        private OverwriteTextBox TextBox_Encrypted;
        private ScalingButton Button_Encrypt;
        private ScalingButton Button_Exit;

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
            Label_UserName.Font = DialogFont();
            Label_UserName.Location = new Point(11, 14);
            Label_UserName.Name = "Label_UserName";
            Label_UserName.Size = new Size(112, 22);
            Label_UserName.TabIndex = 0;
            Label_UserName.Text = StringTable.UserNameLabelText();
            TextBox_UserName.Font = DialogFont();
            TextBox_UserName.Location = new Point(127, 11);
            TextBox_UserName.Name = "TextBox_UserName";
            TextBox_UserName.Size = new Size(352, 22);
            TextBox_UserName.TabIndex = 1;
            TextBox_UserName.CharacterCasing = CharacterCasing.Normal;
            Label_Password.Font = DialogFont();
            Label_Password.Location = new Point(11, 40);
            Label_Password.Name = "Label_Password";
            Label_Password.Size = new Size(112, 22);
            Label_Password.TabIndex = 2;
            Label_Password.Text = StringTable.PasswordLabelText();
            TextBox_Password.Font = DialogFont();
            TextBox_Password.Location = new Point(127, 37);
            TextBox_Password.Name = "TextBox_Password";
            TextBox_Password.Size = new Size(352, 22);
            TextBox_Password.TabIndex = 3;
            TextBox_Password.CharacterCasing = CharacterCasing.Normal;
            TextBox_Encrypted.Font = DialogFont();
            TextBox_Encrypted.Location = new Point(127, 63);
            TextBox_Encrypted.Name = "TextBox_Encrypted";
            TextBox_Encrypted.ReadOnly = true;
            TextBox_Encrypted.Size = new Size(352, 22);
            TextBox_Encrypted.TabIndex = 4;
            TextBox_Encrypted.CharacterCasing = CharacterCasing.Normal;
            Button_Encrypt.Name = "Button_Encrypt";
            Button_Encrypt.Click += Button_Encrypt_Click;
            Button_Exit.Name = "Button_Exit";
            LayoutOkCancel("EncryptForm", 490, 132, Button_Encrypt, Button_Exit, 5, Label_UserName, TextBox_UserName, Label_Password, TextBox_Password, TextBox_Encrypted);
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
