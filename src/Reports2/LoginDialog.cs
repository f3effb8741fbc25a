/*
 * Shows a modal login dialog that asks for a login name and password, and keeps OK disabled until
 * the password box has text. On OK, it runs a count query through
 * Branches.StartupChecks.ActiveStore. The query matches the typed login name and an encrypted
 * login-name-plus-password value. A zero count shows an error and resets the boxes. Otherwise the
 * dialog calls Branches.AppHelpers.SaveRecordWithDialog with the four constructor values, and only
 * a true result closes the dialog with DialogResult.OK. The control properties attach the Click
 * and TextChanged handlers in their setters, so InitializeComponent's assignments are what wire
 * the events.
 */
#pragma warning disable 1591

namespace Reports2 {
    /// <summary>
    /// WinPassword の概要の説明です。
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class LoginDialog : App.Controls.ScaledForm {
        //Form construction override declaration cleanup component.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool f) {
            // The finally block makes base.Dispose run even if disposing the designer container
            // throws; the container is disposed only on the explicit (true) path.
            try {
                if (f) {
                    if ((components != null)) {
                        components.Dispose();
                    }
                }
            }
            finally { base.Dispose(f); }
        }


        //It is necessary for the Windows Form Designer.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing fields for the control properties below; InitializeComponent assigns them
        /// through those properties, never directly, so the event wiring in the setters runs.
        /// </summary>
        private App.Controls.ScaledLabel _DescriptionLabel;
        private App.Controls.ThemedPictureBox _DividerLine;
        private App.Controls.ScalingButton _OkButton;
        private App.Controls.ScalingButton _CancelButton;
        private App.Controls.OverwriteTextBox _PasswordBox;
        private App.Controls.ScaledLabel _PasswordLabel;
        private App.Controls.OverwriteTextBox _LoginNameBox;
        private App.Controls.ScaledLabel _LoginNameLabel;

        //Note: The following procedure is required for the Windows Form Designer.
        //It may be changed using the Windows Form Designer.
        //Do not change using the Program Editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            DescriptionLabel = new App.Controls.ScaledLabel();
            DividerLine = new App.Controls.ThemedPictureBox();
            OkButton = new App.Controls.ScalingButton();
            CancelButton = new App.Controls.ScalingButton();
            PasswordBox = new App.Controls.OverwriteTextBox();
            PasswordLabel = new App.Controls.ScaledLabel();
            LoginNameBox = new App.Controls.OverwriteTextBox();
            LoginNameLabel = new App.Controls.ScaledLabel();
            ((System.ComponentModel.ISupportInitialize)this.DividerLine).BeginInit();
            SuspendLayout();
            // 
            // Label_Description01
            // 
            DescriptionLabel.SetAppendTitleSuffix(true);
            DescriptionLabel.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DescriptionLabel.Location = new System.Drawing.Point(11, 11);
            DescriptionLabel.Margin = new System.Windows.Forms.Padding(2);
            DescriptionLabel.Name = "Label_Description01";
            DescriptionLabel.SetLeftOffset(0);
            DescriptionLabel.SetWidthOffset(0);
            DescriptionLabel.Size = new System.Drawing.Size(368, 22);
            DescriptionLabel.TabIndex = 0;
            DescriptionLabel.Text = Localization.StringTable.LoginDescriptionText();
            DescriptionLabel.SetHintText(Localization.StringTable.GetText4());
            // 
            // PictureBox_HLine
            // 
            DividerLine.BackColor = System.Drawing.Color.DimGray;
            DividerLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            DividerLine.InitialImage = null;
            DividerLine.Location = new System.Drawing.Point(11, 37);
            DividerLine.Margin = new System.Windows.Forms.Padding(2);
            DividerLine.Name = "PictureBox_HLine";
            DividerLine.WriteStoredMarginX(0);
            DividerLine.WriteStoredMarginY(0);
            DividerLine.Size = new System.Drawing.Size(368, 2);
            DividerLine.TabIndex = 2;
            DividerLine.TabStop = false;
            // 
            // Button_OK
            // 
            OkButton.Armed = true;
            OkButton.ScalingEnabled = true;
            OkButton.Enabled = false;
            OkButton.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            OkButton.Location = new System.Drawing.Point(183, 127);
            OkButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            OkButton.Name = "Button_OK";
            OkButton.LeftOffset = 0;
            OkButton.WidthOffset = 0;
            OkButton.Size = new System.Drawing.Size(96, 24);
            OkButton.TabIndex = 6;
            OkButton.Text = "OK";
            OkButton.ToolTipText = Localization.StringTable.GetText4();
            OkButton.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            CancelButton.Armed = true;
            CancelButton.ScalingEnabled = true;
            CancelButton.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            CancelButton.Location = new System.Drawing.Point(283, 127);
            CancelButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            CancelButton.Name = "Button_Cancel";
            CancelButton.LeftOffset = 0;
            CancelButton.WidthOffset = 0;
            CancelButton.Size = new System.Drawing.Size(96, 24);
            CancelButton.TabIndex = 7;
            CancelButton.Text = "取消";
            CancelButton.ToolTipText = Localization.StringTable.GetText4();
            CancelButton.UseVisualStyleBackColor = true;
            // 
            // TextBox_Password
            // 
            PasswordBox.SetEditable(true);
            PasswordBox.BackColor = System.Drawing.SystemColors.Window;
            PasswordBox.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            PasswordBox.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            PasswordBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            PasswordBox.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            PasswordBox.ForeColor = System.Drawing.SystemColors.WindowText;
            PasswordBox.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            PasswordBox.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            PasswordBox.SetChangedSinceEnter(false);
            PasswordBox.Location = new System.Drawing.Point(143, 75);
            PasswordBox.Margin = new System.Windows.Forms.Padding(2);
            PasswordBox.MaxLength = 12;
            PasswordBox.Name = "TextBox_Password";
            PasswordBox.SetLastSelectionStart(0);
            PasswordBox.SetLastSelectionLength(0);
            PasswordBox.Size = new System.Drawing.Size(149, 22);
            PasswordBox.TabIndex = 23;
            PasswordBox.SetStoredTag(Localization.StringTable.GetText4());
            PasswordBox.UseSystemPasswordChar = true;
            PasswordBox.WordWrap = false;
            // 
            // Label_Password
            // 
            PasswordLabel.SetAppendTitleSuffix(true);
            PasswordLabel.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            PasswordLabel.Location = new System.Drawing.Point(11, 78);
            PasswordLabel.Margin = new System.Windows.Forms.Padding(2);
            PasswordLabel.Name = "Label_Password";
            PasswordLabel.SetLeftOffset(0);
            PasswordLabel.SetWidthOffset(0);
            PasswordLabel.Size = new System.Drawing.Size(128, 22);
            PasswordLabel.TabIndex = 22;
            PasswordLabel.Text = "パスワード・・・";
            PasswordLabel.SetHintText(Localization.StringTable.GetText4());
            // 
            // TextBox_LoginName
            // 
            LoginNameBox.SetEditable(true);
            LoginNameBox.BackColor = System.Drawing.SystemColors.Window;
            LoginNameBox.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            LoginNameBox.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            LoginNameBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            LoginNameBox.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LoginNameBox.ForeColor = System.Drawing.SystemColors.WindowText;
            LoginNameBox.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            LoginNameBox.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            LoginNameBox.SetChangedSinceEnter(false);
            LoginNameBox.Location = new System.Drawing.Point(143, 49);
            LoginNameBox.Margin = new System.Windows.Forms.Padding(2);
            LoginNameBox.MaxLength = 12;
            LoginNameBox.Name = "TextBox_LoginName";
            LoginNameBox.SetLastSelectionStart(0);
            LoginNameBox.SetLastSelectionLength(0);
            LoginNameBox.Size = new System.Drawing.Size(149, 22);
            LoginNameBox.TabIndex = 30;
            LoginNameBox.SetStoredTag(Localization.StringTable.GetText4());
            LoginNameBox.WordWrap = false;
            // 
            // Label_LoginName
            // 
            LoginNameLabel.SetAppendTitleSuffix(true);
            LoginNameLabel.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LoginNameLabel.Location = new System.Drawing.Point(11, 52);
            LoginNameLabel.Margin = new System.Windows.Forms.Padding(2);
            LoginNameLabel.Name = "Label_LoginName";
            LoginNameLabel.SetLeftOffset(0);
            LoginNameLabel.SetWidthOffset(0);
            LoginNameLabel.Size = new System.Drawing.Size(128, 22);
            LoginNameLabel.TabIndex = 29;
            LoginNameLabel.Text = "ログイン名・・・";
            LoginNameLabel.SetHintText(Localization.StringTable.GetText4());
            // 
            // WinPassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(390, 162);
            this.SetClientHeight(162);
            this.SetClientWidth(390);
            ControlBox = false;
            this.Controls.Add(LoginNameBox);
            this.Controls.Add(LoginNameLabel);
            this.Controls.Add(PasswordBox);
            this.Controls.Add(PasswordLabel);
            this.Controls.Add(CancelButton);
            this.Controls.Add(OkButton);
            this.Controls.Add(DividerLine);
            this.Controls.Add(DescriptionLabel);
            this.Name = "WinPassword";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "";
            ((System.ComponentModel.ISupportInitialize)this.DividerLine).EndInit();
            ResumeLayout(false);
        }

        //Required by the Windows Form Designer
        internal virtual App.Controls.ScaledLabel DescriptionLabel {
            // Plain pass-through getter; this control needs no event wiring.
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _DescriptionLabel;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DescriptionLabel = value;
            }
        }

        /// <summary>
        /// The setter is synchronized (locks the instance) like the others, but only stores the
        /// control.
        /// </summary>
        internal virtual App.Controls.ThemedPictureBox DividerLine {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _DividerLine;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _DividerLine = value;
            }
        }

        /// <summary>
        /// Assigning this property is the only place OkButton_Click is attached to a button.
        /// </summary>
        internal virtual App.Controls.ScalingButton OkButton {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _OkButton;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // A fresh delegate still removes an earlier subscription because delegates compare
                // equal by target and method; this keeps reassignment from double-subscribing.
                System.EventHandler handler = new System.EventHandler(this.OkButton_Click);
                if (_OkButton != null) {
                    _OkButton.Click -= handler;
                }

                _OkButton = value;
                if (_OkButton != null) {
                    // A null assignment leaves no button subscribed.
                    _OkButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// The new modifier hides Form.CancelButton, so assigning this property does not set the
        /// form's Escape-key cancel button; only CancelButton_Click closes the dialog as cancelled.
        /// </summary>
        internal new virtual App.Controls.ScalingButton CancelButton {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _CancelButton;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler handler = new System.EventHandler(this.CancelButton_Click);
                if (_CancelButton != null) {
                    _CancelButton.Click -= handler;
                }

                _CancelButton = value;
                if (_CancelButton != null) {
                    _CancelButton.Click += handler;
                }
            }
        }



        /// <summary>
        /// The setter moves the TextChanged subscription to the new box; it is what ties password
        /// input to the enabled state of OK.
        /// </summary>
        internal virtual App.Controls.OverwriteTextBox PasswordBox {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _PasswordBox;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Same remove-then-add pattern as OkButton, so reassigning the box keeps exactly
                // one handler.
                System.EventHandler handler = new System.EventHandler(this.PasswordBox_TextChanged);
                if (_PasswordBox != null) {
                    _PasswordBox.TextChanged -= handler;
                }

                _PasswordBox = value;
                if (_PasswordBox != null) {
                    _PasswordBox.TextChanged += handler;
                }
            }
        }

        internal virtual App.Controls.ScaledLabel PasswordLabel {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _PasswordLabel;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _PasswordLabel = value;
            }
        }


        /// <summary>
        /// No handler is attached to the login name box, so its text has no effect on the OK
        /// button.
        /// </summary>
        internal virtual App.Controls.OverwriteTextBox LoginNameBox {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _LoginNameBox;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _LoginNameBox = value;
            }
        }

        internal virtual App.Controls.ScaledLabel LoginNameLabel {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return _LoginNameLabel;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _LoginNameLabel = value;
            }
        }

        /// <summary>
        /// Load is subscribed before InitializeComponent builds the controls; Form_Load runs later,
        /// when the form is shown, after every field below has been set.
        /// </summary>
        public LoginDialog(string id, string pass, string company, string pgname) {
            Load += Form_Load;

            //Windows Form デザイナで必要です。
            InitializeComponent();

            //インスタンス作成時の処理
            _ID = id;
            // These four values are used only for the title at load and for the
            // SaveRecordWithDialog call after a successful match.
            _Pass = pass;
            _Company = company;
            _PGName = pgname;

        }

        /// <summary>
        /// Set once in the constructor and never changed afterward.
        /// </summary>
        System.String _ID;
        System.String _Pass;
        System.String _Company;
        System.String _PGName;

        //イベント
        //---------------------------------------------
        //ログイン前の処理
        //---------------------------------------------
        private void Form_Load(object sender, System.EventArgs e) {
            // Trim needs _Company to be non-null; an empty or whitespace-only company picks the
            // translated login title instead of placeholder substitution.
            if (_Company.Trim().Length == 0) {
                this.Text = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.TitleKeySuffix(), Localization.StringTable.LoginTitleText(), App.AppConfig.LastFileName);
            }
            else {
                // Substitutes the ":コード:" and ":PG名称:" placeholders in whatever title the form has
                // at load time.
                this.Text = this.Text.Replace(":コード:", Branches.AppHelpers.LocalizeKey(_Company)).Replace(":PG名称:", _PGName);
            }

            // Puts the caret in the login name box, the first field to fill in.
            LoginNameBox.Focus();
        }

        //---------------------------------------------
        //入力処理
        //---------------------------------------------
        private void PasswordBox_TextChanged(object sender, System.EventArgs e) {
            //パスワード入力必須
            if (PasswordBox.Text.Length == 0) {
                // An empty password keeps OK disabled, matching its initial Enabled = false.
                OkButton.Enabled = false;
            }
            else {
                // Any character at all enables OK; the login name is not checked here.
                OkButton.Enabled = true;
            }

        }

        //---------------------------------------------
        //ログイン名とパスワードを確認
        //---------------------------------------------
        private void OkButton_Click(object sender, System.EventArgs e) {
            // Reset is called before any field is set, so the node starts from its default state.
            App.Controls.SchemaNode objCND = new App.Controls.SchemaNode();
            objCND.Reset();

            // 検索条件設定
            objCND.Title = Branches.StartupChecks.DataSource;
            objCND.Description = Branches.StartupChecks.Scope;
            objCND.Note = Localization.StringTable.UserTableName();
            // Name holds the count expression with its alias, built from the same data source and
            // scope as Title and Description.
            objCND.Name = Branches.StartupChecks.ActiveStore.CountColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.CountExpression(), Localization.StringTable.LoginNameColumn(), Localization.StringTable.CountAlias());

            // The login-name condition puts the escaped box text between two string-table
            // fragments after the qualified login column.
            string SQL = string.Concat(Branches.StartupChecks.ActiveStore.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.UserTableName(), Localization.StringTable.LoginNameColumn()), Localization.StringTable.CachedString215(), Branches.StartupChecks.ActiveStore.EscapeValue(LoginNameBox.Text), Localization.StringTable.CachedString216());
            // Appends a fragment and the store's AND keyword to join the second condition.
            SQL = string.Concat(SQL, Localization.StringTable.CachedString217(), Branches.StartupChecks.ActiveStore.AndKeyword());
            // The stored password column is compared with the escaped encryption of login name +
            // separator + password under CipherKey and CipherIv. Both boxes use
            // CharacterCasing.Lower, so typed text reaches this step already lowercased.
            SQL = string.Concat(new string[] {
                SQL,
                Localization.StringTable.CachedString217(),
                Branches.StartupChecks.ActiveStore.QualifiedColumn(Branches.StartupChecks.DataSource, Branches.StartupChecks.Scope, Localization.StringTable.UserTableName(), Localization.StringTable.PasswordColumn()),
                Localization.StringTable.CachedString215(),
                Branches.StartupChecks.ActiveStore.EscapeValue(App.CryptoHelper.EncryptString(string.Concat(LoginNameBox.Text, Localization.StringTable.CredentialSeparator(), PasswordBox.Text), Branches.StartupChecks.CipherKey, Branches.StartupChecks.CipherIv)),
                Localization.StringTable.CachedString216()
            });
            // The composed condition is passed to the query in Alias.
            objCND.Alias = SQL;
            objCND.Destination = Localization.StringTable.QueryDestination();

            // The returned table is expected to have at least one row; its first cell holds the
            // count.
            System.Data.DataTable dt = Branches.StartupChecks.ActiveStore.QueryTable(objCND);

            string strPTitle, strMSG;
            // A count of 0 means no user matched. Any other value, for example 1, goes on to
            // registration.
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dt.Rows[0][0]) == 0) {
                //見出し
                strPTitle = App.Translator.Translate(string.Concat(App.Utilities.BuildObjectPath(this), Localization.StringTable.MessageKeySuffix()), Localization.StringTable.LoginErrorTitle(), App.AppConfig.LastFileName);

                //メッセージ本文
                strMSG = App.Translator.Translate(string.Concat(App.Utilities.BuildObjectPath(this), Localization.StringTable.MessageKeySuffix()), Localization.StringTable.LoginErrorMessage(), App.AppConfig.LastFileName);
                // The error box is modal, so the reset below happens only after the user dismisses
                // it.
                System.Windows.Forms.MessageBox.Show(strMSG, strPTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                // Both boxes get the same string-table value. Setting the password box fires
                // PasswordBox_TextChanged, which sets OK to match the new text.
                LoginNameBox.Text = Localization.StringTable.GetText4();
                PasswordBox.Text = Localization.StringTable.GetText4();
                // Focus returns to the login name box so the user can re-enter both fields.
                LoginNameBox.Focus();
            }
            else {
                // The matched login name is passed together with the constructor values. A false
                // result shows the registration error and leaves the dialog open.
                if (!Branches.AppHelpers.SaveRecordWithDialog(LoginNameBox.Text, _ID, _Pass, _Company, _PGName, false, false)) {
                    //見出し
                    strPTitle = App.Translator.Translate(string.Concat(App.Utilities.BuildObjectPath(this), Localization.StringTable.MessageKeySuffix()), Localization.StringTable.RegistrationErrorTitle(), App.AppConfig.LastFileName);

                    //メッセージ本文
                    strMSG = App.Translator.Translate(string.Concat(App.Utilities.BuildObjectPath(this), Localization.StringTable.MessageKeySuffix()), Localization.StringTable.RegistrationErrorMessage(), App.AppConfig.LastFileName);
                    // The same placeholders as the title are filled in, here with the program name
                    // trimmed.
                    strMSG = strMSG.Replace(":コード:", Branches.AppHelpers.LocalizeKey(_Company)).Replace(":PG名称:", _PGName.Trim());
                    System.Windows.Forms.MessageBox.Show(strMSG, strPTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                else {
                    // Setting DialogResult on a modal form closes it; this is the only path that
                    // returns OK.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }

        }

        //---------------------------------------------
        //ログイン画面消去
        //---------------------------------------------
        private void CancelButton_Click(object sender, System.EventArgs e) {
            // Closes the modal dialog as cancelled without any query.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }

}
