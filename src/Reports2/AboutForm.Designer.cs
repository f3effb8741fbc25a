namespace Reports2
{
    public class AboutForm: App.Controls.ScaledForm
    {
        private System.ComponentModel.IContainer components = null;

        public AboutForm()
        {
            Load += new System.EventHandler(this.AboutForm_Load);
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label_Description = new App.Controls.ScaledLabel();
            this.Label_Version = new App.Controls.ScaledLabel();
            this.Label_Copyright = new App.Controls.ScaledLabel();
            this.Label_Register = new App.Controls.ScaledLabel();
            this.UserControl_Background = new App.Controls.LocalizedUserControl();
            this.Label_Expire = new App.Controls.ScaledLabel();
            this.Label_Framework = new App.Controls.ScaledLabel();
            this.SuspendLayout();
            this.Label_Description.SetAppendTitleSuffix(true);
            this.Label_Description.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Description.Location = new System.Drawing.Point(13, 89);
            this.Label_Description.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Description.Name = "Label_Description";
            this.Label_Description.SetLeftOffset(0);
            this.Label_Description.SetWidthOffset(0);
            this.Label_Description.Size = new System.Drawing.Size(578, 25);
            this.Label_Description.TabIndex = 1;
            this.Label_Description.Text = "Label_Description";
            this.Label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Description.SetHintText(Localization.StringTable.GetText4());
            this.Label_Description.Visible = false;
            this.Label_Version.SetAppendTitleSuffix(true);
            this.Label_Version.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Version.Location = new System.Drawing.Point(15, 121);
            this.Label_Version.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Version.Name = "Label_Version";
            this.Label_Version.SetLeftOffset(0);
            this.Label_Version.SetWidthOffset(0);
            this.Label_Version.Size = new System.Drawing.Size(570, 18);
            this.Label_Version.TabIndex = 2;
            this.Label_Version.Text = "Label_Version";
            this.Label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Version.SetHintText(Localization.StringTable.GetText4());
            this.Label_Version.Visible = false;
            this.Label_Copyright.SetAppendTitleSuffix(true);
            this.Label_Copyright.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Copyright.Location = new System.Drawing.Point(15, 300);
            this.Label_Copyright.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Copyright.Name = "Label_Copyright";
            this.Label_Copyright.SetLeftOffset(0);
            this.Label_Copyright.SetWidthOffset(0);
            this.Label_Copyright.Size = new System.Drawing.Size(570, 18);
            this.Label_Copyright.TabIndex = 3;
            this.Label_Copyright.Text = "Label_Copyright";
            this.Label_Copyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Copyright.SetHintText(Localization.StringTable.GetText4());
            this.Label_Copyright.Visible = false;
            this.Label_Register.SetAppendTitleSuffix(true);
            this.Label_Register.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Register.Location = new System.Drawing.Point(15, 159);
            this.Label_Register.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Register.Name = "Label_Register";
            this.Label_Register.SetLeftOffset(0);
            this.Label_Register.SetWidthOffset(0);
            this.Label_Register.Size = new System.Drawing.Size(570, 18);
            this.Label_Register.TabIndex = 5;
            this.Label_Register.Text = "Label_Register";
            this.Label_Register.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Register.SetHintText(Localization.StringTable.GetText4());
            this.Label_Register.Visible = false;
            this.UserControl_Background.SetTextLocalizable(false);
            this.UserControl_Background.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UserControl_Background.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.UserControl_Background.Location = new System.Drawing.Point(0, 0);
            this.UserControl_Background.Margin = new System.Windows.Forms.Padding(2);
            this.UserControl_Background.Name = "UserControl_Background";
            this.UserControl_Background.SetHorizontalPadding(0);
            this.UserControl_Background.SetVerticalPadding(0);
            this.UserControl_Background.Size = new System.Drawing.Size(600, 335);
            this.UserControl_Background.TabIndex = 6;
            this.Label_Expire.SetAppendTitleSuffix(true);
            this.Label_Expire.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Expire.Location = new System.Drawing.Point(15, 178);
            this.Label_Expire.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Expire.Name = "Label_Expire";
            this.Label_Expire.SetLeftOffset(0);
            this.Label_Expire.SetWidthOffset(0);
            this.Label_Expire.Size = new System.Drawing.Size(570, 18);
            this.Label_Expire.TabIndex = 7;
            this.Label_Expire.Text = "Label_Expire";
            this.Label_Expire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Expire.SetHintText(Localization.StringTable.GetText4());
            this.Label_Expire.Visible = false;
            this.Label_Framework.SetAppendTitleSuffix(true);
            this.Label_Framework.Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Framework.Location = new System.Drawing.Point(15, 140);
            this.Label_Framework.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Framework.Name = "Label_Framework";
            this.Label_Framework.SetLeftOffset(0);
            this.Label_Framework.SetWidthOffset(0);
            this.Label_Framework.Size = new System.Drawing.Size(570, 18);
            this.Label_Framework.TabIndex = 8;
            this.Label_Framework.Text = "Label_Framework";
		    this.Label_Framework.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label_Framework.SetHintText(Localization.StringTable.GetText4());
            this.Label_Framework.Visible = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 335);
            this.SetClientHeight(335);
            this.SetClientWidth(600);
            this.ControlBox = false;
            this.Controls.Add(this.Label_Framework);
            this.Controls.Add(this.Label_Expire);
            this.Controls.Add(this.Label_Register);
            this.Controls.Add(this.Label_Copyright);
            this.Controls.Add(this.Label_Version);
            this.Controls.Add(this.Label_Description);
            this.Controls.Add(this.UserControl_Background);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AboutForm";
            this.ResumeLayout(false);
        }

        private App.Controls.ScaledLabel _Label_Description;

		internal virtual App.Controls.ScaledLabel Label_Description
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _Label_Description;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_Label_Description != null)
                {
                    _Label_Description.Click -= value_Click;
                }
                _Label_Description = value;
                if (_Label_Description != null)
                {
                    _Label_Description.Click += value_Click;
                }
            }
		}

        private App.Controls.ScaledLabel _Label_Version;

		internal virtual App.Controls.ScaledLabel Label_Version
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _Label_Version;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_Label_Version != null)
                {
                    _Label_Version.Click -= value_Click;
                }
                _Label_Version = value;
                if (_Label_Version != null)
                {
                    _Label_Version.Click += value_Click;
                }
            }
		}

        private App.Controls.ScaledLabel _Label_Copyright;

		internal virtual App.Controls.ScaledLabel Label_Copyright
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _Label_Copyright;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_Label_Copyright != null)
                {
                    _Label_Copyright.Click -= value_Click;
                }
                _Label_Copyright = value;
                if (_Label_Copyright != null)
                {
                    _Label_Copyright.Click += value_Click;
                }
            }
		}

        private App.Controls.ScaledLabel _Label_Register;

		internal virtual App.Controls.ScaledLabel Label_Register
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _Label_Register;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_Label_Register != null)
                {
                    _Label_Register.Click -= value_Click;
                }
                _Label_Register = value;
                if (_Label_Register != null)
                {
                    _Label_Register.Click += value_Click;
                }
            }
		}

        private App.Controls.LocalizedUserControl _UserControl_Background;

		internal virtual App.Controls.LocalizedUserControl UserControl_Background
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _UserControl_Background;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_UserControl_Background != null)
                {
                    _UserControl_Background.Click -= value_Click;
                }
                _UserControl_Background = value;
                if (_UserControl_Background != null)
                {
                    _UserControl_Background.Click += value_Click;
                }
            }
		}

        private App.Controls.ScaledLabel _Label_Expire;

		internal virtual App.Controls.ScaledLabel Label_Expire
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _Label_Expire;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_Label_Expire != null)
                {
                    _Label_Expire.Click -= value_Click;
                }
                _Label_Expire = value;
                if (_Label_Expire != null)
                {
                    _Label_Expire.Click += value_Click;
                }
            }
		}

        private App.Controls.ScaledLabel _Label_Framework;

		internal virtual App.Controls.ScaledLabel Label_Framework
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return _Label_Framework;
			}
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = this.Button_Close_Click;
                if (_Label_Framework != null)
                {
                    _Label_Framework.Click -= value_Click;
                }
                _Label_Framework = value;
                if (_Label_Framework != null)
                {
                    _Label_Framework.Click += value_Click;
                }
            }
		}

        private void Button_Close_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void AboutForm_Load(object sender, System.EventArgs e)
        {
            System.Drawing.Bitmap background = new System.Drawing.Bitmap(UserControl_Background.Width, UserControl_Background.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(background);
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();

            System.Drawing.Bitmap source = App.Controls.AppResources.GetBitmap01();
            System.Drawing.Rectangle sourceRect = new System.Drawing.Rectangle(0, 0, source.Size.Width, source.Size.Height);
            System.Drawing.Rectangle targetRect = new System.Drawing.Rectangle(0, 0, UserControl_Background.Width, UserControl_Background.Height);
            graphics.DrawImage(source, targetRect, sourceRect, System.Drawing.GraphicsUnit.Pixel);

            DrawLabelText(graphics, format, Label_Description, Label_Description.Text);

            string text = Label_Version.Text.Replace(Localization.StringTable.ValueToken(), App.ProductPathResolver.ResolvePath(App.ProductPathResolver.PathKind.Quaternary));
            DrawLabelText(graphics, format, Label_Version, text);

            string[] paths;
            if (System.Environment.Version.Major == 3)
            {
                paths = App.RegistryConfig.GetPaths();
            }
            else
            {
                paths = App.RegistryConfig.GetDefaultPaths();
            }
            if (paths[0].Length != 0)
            {
                text = Label_Framework.Text.Replace(Localization.StringTable.ValueToken(), Localization.StringTable.FrameworkPrefix() + paths[0]);
                if (paths[1].Length != 0)
                {
                    text = text + Localization.StringTable.FrameworkDetailOpen() + paths[1] + Localization.StringTable.LoadString444();
                }
            }
            else
            {
                text = Label_Framework.Text.Replace(Localization.StringTable.ValueToken(), Localization.StringTable.GetText4());
            }
            DrawLabelText(graphics, format, Label_Framework, text);

            if (App.Translator.IsSupportedLanguage(Localization.StringTable.GetText4()) && App.AppConfig.CopyrightText.Trim().Length != 0)
            {
                text = Label_Register.Text.Replace(Localization.StringTable.CompanyToken(), App.AppConfig.CopyrightText);
            }
            else
            {
                text = Label_Register.Text.Replace(Localization.StringTable.CompanyToken(), App.AppConfig.CompanyName);
            }
            text = text + Localization.StringTable.LoadString443() + App.AppConfig.ProductName + Localization.StringTable.LoadString444();
            DrawLabelText(graphics, format, Label_Register, text);

            text = Label_Expire.Text.Replace(Localization.StringTable.ExpiryToken(), App.DateHelper.FormatDateDefault(App.AppConfig.ConnectionString));
            DrawLabelText(graphics, format, Label_Expire, text);

            text = Label_Copyright.Text.Replace(Localization.StringTable.YearToken(), System.DateTime.Today.Year.ToString());
            DrawLabelText(graphics, format, Label_Copyright, text);

            graphics.Dispose();
            UserControl_Background.BackgroundImage = background;
        }

        private static void DrawLabelText(System.Drawing.Graphics graphics, System.Drawing.StringFormat format, App.Controls.ScaledLabel label, string text)
        {
            System.Drawing.Font font = new System.Drawing.Font(label.Font.Name, label.Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            System.Drawing.RectangleF bounds = new System.Drawing.RectangleF(label.Left, label.Top, label.Width, label.Height);
            format.Alignment = System.Drawing.StringAlignment.Near;
            format.Trimming = System.Drawing.StringTrimming.Word;
            graphics.DrawString(text, font, System.Drawing.Brushes.LightGray, bounds, format);
        }
    }
}
