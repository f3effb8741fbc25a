/*
 * Lets the user view and edit mail-sending settings (host, port, user name, password and an SSL
 * flag) that are stored as name/value rows in the active data store. On Load, the form first calls
 * AppHelpers.SaveRecordWithDialog. If that returns false, the form just sets DialogResult to OK.
 * Otherwise it queries the settings rows into smtpSettingsTable and copies each row's value into
 * the matching control, decrypting the user name and password. Edits to host or port re-run a
 * check that enables OK only when both are filled. OK asks a Yes/No/Cancel question, and on Yes
 * writes the controls back into the same rows, stamps them and saves the table.
 */
namespace Reports2
{
	using App;
	using App.Controls;
	using Branches;
	using Localization;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	/// <summary>
	/// Each control is kept in a private field behind a property; properties whose setters swap
	/// event handlers are how InitializeComponent wires the form's events.
	/// </summary>
	[DesignerGenerated]
	public class SmtpSettingsForm : ScaledForm
	{
		#region Form1
		internal virtual ScaledLabel DescriptionLabel
		{
			get
			{
				return descriptionLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				descriptionLabel = value;
			}
		}

		internal virtual ThemedPictureBox HorizontalLinePicture
		{
			get
			{
				return horizontalLinePicture;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				horizontalLinePicture = value;
			}
		}

		internal virtual ScaledLabel SmtpHostLabel
		{
			get
			{
				return smtpHostLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				smtpHostLabel = value;
			}
		}

		/// <summary>
		/// The setter detaches Button_OK_Click from the old button before attaching it to the new
		/// one, so reassigning the control never leaves the handler on two buttons or twice on one.
		/// </summary>
		internal virtual ScalingButton OkButton
		{
			get
			{
				return okButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_OK_Click;
				ScalingButton button = okButton;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				okButton = value;
				button = okButton;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Declared with new, this hides Form.CancelButton, so assigning it stores the field and
		/// wires Button_Cancel_Click but does not set the base form property.
		/// </summary>
		internal new virtual ScalingButton CancelButton
		{
			get
			{
				return cancelButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_Cancel_Click;
				ScalingButton button = cancelButton;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				cancelButton = value;
				button = cancelButton;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Attaching TextChanged here means any host edit, including text set during load, re-runs
		/// SetNecessaryItemsAreFilled.
		/// </summary>
		internal virtual OverwriteTextBox SmtpHostTextBox
		{
			get
			{
				return smtpHostTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = TextBox_SMTPHost_TextChanged;
				OverwriteTextBox textBox = smtpHostTextBox;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}
				smtpHostTextBox = value;
				textBox = smtpHostTextBox;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}

		internal virtual ScaledLabel SmtpPortLabel
		{
			get
			{
				return smtpPortLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				smtpPortLabel = value;
			}
		}

		internal virtual OverwriteTextBox SmtpUserTextBox
		{
			get
			{
				return smtpUserTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				smtpUserTextBox = value;
			}
		}

		internal virtual ScaledLabel SmtpUserLabel
		{
			get
			{
				return smtpUserLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				smtpUserLabel = value;
			}
		}

		internal virtual OverwriteTextBox SmtpPasswordTextBox
		{
			get
			{
				return smtpPasswordTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				smtpPasswordTextBox = value;
			}
		}

		internal virtual ScaledLabel SmtpPasswordLabel
		{
			get
			{
				return smtpPasswordLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				smtpPasswordLabel = value;
			}
		}

		internal virtual ScalingCheckBox UseSslCheckBox
		{
			get
			{
				return useSslCheckBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				useSslCheckBox = value;
			}
		}

		/// <summary>
		/// Same wiring as the host box, so port changes also re-evaluate whether OK may be enabled.
		/// </summary>
		internal virtual NumericTextBox SmtpPortNumericBox
		{
			get
			{
				return smtpPortNumericBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = NumericBox_SMTPPort_TextChanged;
				NumericTextBox numericBox = smtpPortNumericBox;
				if (numericBox != null)
				{
					numericBox.TextChanged -= eventHandler;
				}
				smtpPortNumericBox = value;
				numericBox = smtpPortNumericBox;
				if (numericBox != null)
				{
					numericBox.TextChanged += eventHandler;
				}
			}
		}

		[DebuggerNonUserCode]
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

		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("DescriptionLabel")]
		private ScaledLabel descriptionLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("HorizontalLinePicture")]
		private ThemedPictureBox horizontalLinePicture;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpHostLabel")]
		private ScaledLabel smtpHostLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("OkButton")]
		private ScalingButton okButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("CancelButton")]
		private ScalingButton cancelButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpHostTextBox")]
		private OverwriteTextBox smtpHostTextBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpPortLabel")]
		private ScaledLabel smtpPortLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpUserTextBox")]
		private OverwriteTextBox smtpUserTextBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpUserLabel")]
		private ScaledLabel smtpUserLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpPasswordTextBox")]
		private OverwriteTextBox smtpPasswordTextBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpPasswordLabel")]
		private ScaledLabel smtpPasswordLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("UseSslCheckBox")]
		private ScalingCheckBox useSslCheckBox;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SmtpPortNumericBox")]
		private NumericTextBox smtpPortNumericBox;

		/// <summary>
		/// Filled by Form_Email_Load and updated in place and saved by Button_OK_Click; both walk
		/// its rows and pick the target by the item-name column.
		/// </summary>
		private DataTable smtpSettingsTable;
		#endregion

		/// <summary>
		/// OK starts disabled until host and port pass SetNecessaryItemsAreFilled. The host, user
		/// and password boxes start with upper-case casing, which Load switches to Normal before
		/// filling them. The port box starts at value 0, which the check treats as unset.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.DescriptionLabel = new ScaledLabel();
			this.HorizontalLinePicture = new ThemedPictureBox();
			this.SmtpHostLabel = new ScaledLabel();
			this.OkButton = new ScalingButton();
			this.CancelButton = new ScalingButton();
			this.SmtpHostTextBox = new OverwriteTextBox();
			this.SmtpPortLabel = new ScaledLabel();
			this.SmtpUserTextBox = new OverwriteTextBox();
			this.SmtpUserLabel = new ScaledLabel();
			this.SmtpPasswordTextBox = new OverwriteTextBox();
			this.SmtpPasswordLabel = new ScaledLabel();
			this.UseSslCheckBox = new ScalingCheckBox();
			this.SmtpPortNumericBox = new NumericTextBox();
			((ISupportInitialize)this.HorizontalLinePicture).BeginInit();
			this.SuspendLayout();
			this.DescriptionLabel.SetAppendTitleSuffix(true);
			this.DescriptionLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.DescriptionLabel.Location = new Point(11, 11);
			this.DescriptionLabel.Margin = new Padding(2);
			this.DescriptionLabel.Name = StringTable.aBp();
			this.DescriptionLabel.SetLeftOffset(0);
			this.DescriptionLabel.SetWidthOffset(0);
			this.DescriptionLabel.Size = new Size(448, 22);
			this.DescriptionLabel.TabIndex = 0;
			this.DescriptionLabel.Text = StringTable.aCK();
			this.DescriptionLabel.SetHintText(StringTable.GetText4());
			this.HorizontalLinePicture.BackColor = Color.DimGray;
			this.HorizontalLinePicture.BackgroundImageLayout = ImageLayout.None;
			this.HorizontalLinePicture.InitialImage = null;
			this.HorizontalLinePicture.Location = new Point(11, 37);
			this.HorizontalLinePicture.Margin = new Padding(2);
			this.HorizontalLinePicture.Name = StringTable.aBq();
			this.HorizontalLinePicture.WriteStoredMarginX(0);
			this.HorizontalLinePicture.WriteStoredMarginY(0);
			this.HorizontalLinePicture.Size = new Size(448, 2);
			this.HorizontalLinePicture.TabIndex = 2;
			this.HorizontalLinePicture.TabStop = false;
			this.SmtpHostLabel.SetAppendTitleSuffix(true);
			this.SmtpHostLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpHostLabel.Location = new Point(11, 52);
			this.SmtpHostLabel.Margin = new Padding(2);
			this.SmtpHostLabel.Name = StringTable.aCk();
			this.SmtpHostLabel.SetLeftOffset(0);
			this.SmtpHostLabel.SetWidthOffset(0);
			this.SmtpHostLabel.Size = new Size(128, 22);
			this.SmtpHostLabel.TabIndex = 4;
			this.SmtpHostLabel.Text = StringTable.aCL();
			this.SmtpHostLabel.SetHintText(StringTable.GetText4());
			this.OkButton.Armed = true;
			this.OkButton.ScalingEnabled = true;
			this.OkButton.Enabled = false;
			this.OkButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.OkButton.HeightOffset = 0;
			this.OkButton.Location = new Point(263, 191);
			this.OkButton.Margin = new Padding(2, 28, 2, 2);
			this.OkButton.Name = StringTable.So();
			this.OkButton.LeftOffset = 0;
			this.OkButton.WidthOffset = 0;
			this.OkButton.Size = new Size(96, 24);
			this.OkButton.TabIndex = 6;
			this.OkButton.Text = StringTable.kL();
			this.OkButton.ToolTipText = StringTable.GetText4();
			this.OkButton.UseVisualStyleBackColor = true;
			this.CancelButton.Armed = true;
			this.CancelButton.ScalingEnabled = true;
			this.CancelButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.CancelButton.HeightOffset = 0;
			this.CancelButton.Location = new Point(363, 191);
			this.CancelButton.Margin = new Padding(2, 28, 2, 2);
			this.CancelButton.Name = StringTable.SP();
			this.CancelButton.LeftOffset = 0;
			this.CancelButton.WidthOffset = 0;
			this.CancelButton.Size = new Size(96, 24);
			this.CancelButton.TabIndex = 7;
			this.CancelButton.Text = StringTable.kl();
			this.CancelButton.ToolTipText = StringTable.GetText4();
			this.CancelButton.UseVisualStyleBackColor = true;
			this.SmtpHostTextBox.SetEditable(true);
			this.SmtpHostTextBox.BackColor = SystemColors.Window;
			this.SmtpHostTextBox.SetDefaultBackColor(SystemColors.Window);
			this.SmtpHostTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.SmtpHostTextBox.CharacterCasing = CharacterCasing.Upper;
			this.SmtpHostTextBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpHostTextBox.ForeColor = SystemColors.WindowText;
			this.SmtpHostTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.SmtpHostTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.SmtpHostTextBox.SetChangedSinceEnter(false);
			this.SmtpHostTextBox.SetCursorPosition(0);
			this.SmtpHostTextBox.Location = new Point(143, 49);
			this.SmtpHostTextBox.Margin = new Padding(2);
			this.SmtpHostTextBox.MaxLength = 64;
			this.SmtpHostTextBox.Name = StringTable.aCl();
			this.SmtpHostTextBox.SetLastSelectionStart(0);
			this.SmtpHostTextBox.SetLastSelectionLength(0);
			this.SmtpHostTextBox.Size = new Size(316, 22);
			this.SmtpHostTextBox.TabIndex = 8;
			this.SmtpHostTextBox.SetStoredTag(StringTable.GetText4());
			this.SmtpHostTextBox.WordWrap = false;
			this.SmtpPortLabel.SetAppendTitleSuffix(true);
			this.SmtpPortLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpPortLabel.Location = new Point(11, 78);
			this.SmtpPortLabel.Margin = new Padding(2);
			this.SmtpPortLabel.Name = StringTable.aCM();
			this.SmtpPortLabel.SetLeftOffset(0);
			this.SmtpPortLabel.SetWidthOffset(0);
			this.SmtpPortLabel.Size = new Size(128, 22);
			this.SmtpPortLabel.TabIndex = 9;
			this.SmtpPortLabel.Text = StringTable.aCm();
			this.SmtpPortLabel.SetHintText(StringTable.GetText4());
			this.SmtpUserTextBox.SetEditable(true);
			this.SmtpUserTextBox.BackColor = SystemColors.Window;
			this.SmtpUserTextBox.SetDefaultBackColor(SystemColors.Window);
			this.SmtpUserTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.SmtpUserTextBox.CharacterCasing = CharacterCasing.Upper;
			this.SmtpUserTextBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpUserTextBox.ForeColor = SystemColors.WindowText;
			this.SmtpUserTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.SmtpUserTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.SmtpUserTextBox.SetChangedSinceEnter(false);
			this.SmtpUserTextBox.SetCursorPosition(0);
			this.SmtpUserTextBox.Location = new Point(143, 101);
			this.SmtpUserTextBox.Margin = new Padding(2);
			this.SmtpUserTextBox.MaxLength = 32;
			this.SmtpUserTextBox.Name = StringTable.aCN();
			this.SmtpUserTextBox.SetLastSelectionStart(0);
			this.SmtpUserTextBox.SetLastSelectionLength(0);
			this.SmtpUserTextBox.Size = new Size(149, 22);
			this.SmtpUserTextBox.TabIndex = 12;
			this.SmtpUserTextBox.SetStoredTag(StringTable.GetText4());
			this.SmtpUserTextBox.WordWrap = false;
			this.SmtpUserLabel.SetAppendTitleSuffix(true);
			this.SmtpUserLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpUserLabel.Location = new Point(11, 104);
			this.SmtpUserLabel.Margin = new Padding(2);
			this.SmtpUserLabel.Name = StringTable.aCn();
			this.SmtpUserLabel.SetLeftOffset(0);
			this.SmtpUserLabel.SetWidthOffset(0);
			this.SmtpUserLabel.Size = new Size(128, 22);
			this.SmtpUserLabel.TabIndex = 11;
			this.SmtpUserLabel.Text = StringTable.aCO();
			this.SmtpUserLabel.SetHintText(StringTable.GetText4());
			this.SmtpPasswordTextBox.SetEditable(true);
			this.SmtpPasswordTextBox.BackColor = SystemColors.Window;
			this.SmtpPasswordTextBox.SetDefaultBackColor(SystemColors.Window);
			this.SmtpPasswordTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.SmtpPasswordTextBox.CharacterCasing = CharacterCasing.Upper;
			this.SmtpPasswordTextBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpPasswordTextBox.ForeColor = SystemColors.WindowText;
			this.SmtpPasswordTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.SmtpPasswordTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.SmtpPasswordTextBox.SetChangedSinceEnter(false);
			this.SmtpPasswordTextBox.SetCursorPosition(0);
			this.SmtpPasswordTextBox.Location = new Point(143, 127);
			this.SmtpPasswordTextBox.Margin = new Padding(2);
			this.SmtpPasswordTextBox.MaxLength = 32;
			this.SmtpPasswordTextBox.Name = StringTable.aCo();
			this.SmtpPasswordTextBox.PasswordChar = '*';
			this.SmtpPasswordTextBox.SetLastSelectionStart(0);
			this.SmtpPasswordTextBox.SetLastSelectionLength(0);
			this.SmtpPasswordTextBox.Size = new Size(149, 22);
			this.SmtpPasswordTextBox.TabIndex = 14;
			this.SmtpPasswordTextBox.SetStoredTag(StringTable.GetText4());
			this.SmtpPasswordTextBox.UseSystemPasswordChar = true;
			this.SmtpPasswordTextBox.WordWrap = false;
			this.SmtpPasswordLabel.SetAppendTitleSuffix(true);
			this.SmtpPasswordLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpPasswordLabel.Location = new Point(11, 130);
			this.SmtpPasswordLabel.Margin = new Padding(2);
			this.SmtpPasswordLabel.Name = StringTable.aCP();
			this.SmtpPasswordLabel.SetLeftOffset(0);
			this.SmtpPasswordLabel.SetWidthOffset(0);
			this.SmtpPasswordLabel.Size = new Size(128, 22);
			this.SmtpPasswordLabel.TabIndex = 13;
			this.SmtpPasswordLabel.Text = StringTable.aCp();
			this.SmtpPasswordLabel.SetHintText(StringTable.GetText4());
			this.UseSslCheckBox.SetEnabled(true);
			this.UseSslCheckBox.SetScaleTextEnabled(true);
			this.UseSslCheckBox.BackColor = SystemColors.Control;
			this.UseSslCheckBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.UseSslCheckBox.SetSavedIndex(0);
			this.UseSslCheckBox.Location = new Point(143, 153);
			this.UseSslCheckBox.Margin = new Padding(2);
			this.UseSslCheckBox.Name = StringTable.aCQ();
			this.UseSslCheckBox.SetUseAltHandlers(false);
			this.UseSslCheckBox.SetParentOffset(0);
			this.UseSslCheckBox.SetWidthOffset(0);
			this.UseSslCheckBox.Size = new Size(236, 22);
			this.UseSslCheckBox.TabIndex = 222;
			this.UseSslCheckBox.Text = StringTable.aCq();
			this.UseSslCheckBox.SetStoredText(StringTable.GetText4());
			this.UseSslCheckBox.UseVisualStyleBackColor = false;
			this.SmtpPortNumericBox.SetAllowNegative(true);
			this.SmtpPortNumericBox.SetActive(true);
			this.SmtpPortNumericBox.BackColor = SystemColors.Window;
			this.SmtpPortNumericBox.SetEnabledBackColor(SystemColors.Window);
			this.SmtpPortNumericBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.SmtpPortNumericBox.SetAutoFormat(false);
			this.SmtpPortNumericBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SmtpPortNumericBox.ForeColor = SystemColors.WindowText;
			this.SmtpPortNumericBox.SetEnabledForeColor(SystemColors.WindowText);
			this.SmtpPortNumericBox.SetDisabledForeColor(SystemColors.WindowText);
			this.SmtpPortNumericBox.SetIsLocked(false);
			this.SmtpPortNumericBox.SetPendingCount(2);
			this.SmtpPortNumericBox.Location = new Point(143, 75);
			this.SmtpPortNumericBox.Margin = new Padding(2);
			this.SmtpPortNumericBox.SetDecimalPlaces(0);
			this.SmtpPortNumericBox.MaxLength = 6;
			this.SmtpPortNumericBox.Name = StringTable.aCR();
			this.SmtpPortNumericBox.SetLeftOffset(0);
			this.SmtpPortNumericBox.SetWidthOffset(0);
			this.SmtpPortNumericBox.Size = new Size(56, 22);
			this.SmtpPortNumericBox.TabIndex = 223;
			this.SmtpPortNumericBox.Text = StringTable.CachedString272();
			this.SmtpPortNumericBox.TextAlign = HorizontalAlignment.Right;
			this.SmtpPortNumericBox.SetUserTag(StringTable.GetText4());
			this.SmtpPortNumericBox.SetValue(new decimal(new int[4]));
			this.SmtpPortNumericBox.WordWrap = false;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(470, 226);
			this.SetClientHeight(226);
			this.SetClientWidth(470);
			this.ControlBox = false;
			this.Controls.Add(this.SmtpPortNumericBox);
			this.Controls.Add(this.UseSslCheckBox);
			this.Controls.Add(this.SmtpPasswordTextBox);
			this.Controls.Add(this.SmtpPasswordLabel);
			this.Controls.Add(this.SmtpUserTextBox);
			this.Controls.Add(this.SmtpUserLabel);
			this.Controls.Add(this.SmtpPortLabel);
			this.Controls.Add(this.SmtpHostTextBox);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.SmtpHostLabel);
			this.Controls.Add(this.HorizontalLinePicture);
			this.Controls.Add(this.DescriptionLabel);
			this.Name = StringTable.aCr();
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.aCS();
			((ISupportInitialize)this.HorizontalLinePicture).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Load is subscribed before the controls exist, but it cannot fire until the form is
		/// shown, by which point InitializeComponent has run.
		/// </summary>
		public SmtpSettingsForm()
		{
			base.Load += Form_Email_Load;
			this.InitializeComponent();
		}

		/// <summary>
		///		必要な項目(SMTPホストとSMTPポート番号)が入力されていれば「OK」ボタンをEnabledステートにし,そうでなければDisabledステートにする.
		/// </summary>
		private void SetNecessaryItemsAreFilled()
		{
			// Starts as allowed and is turned off by either failing test. Host "mail" with port 25
			// enables OK. An empty host, or port exactly 0, disables it. Any other port value,
			// including a negative one, passes.
			bool flag = true;
			bool flag2 = SmtpHostTextBox.Text.Length == 0;
			if (flag2)
			{
				flag = false;
			}
			int num = Decimal.Compare(SmtpPortNumericBox.GetValue(), 0m);
			if (num == 0)
			{
				flag = false;
			}
			bool flag3 = flag;
			if (flag3)
			{
				OkButton.Enabled = true;
			}
			else
			{
				OkButton.Enabled = false;
			}
		}

		/// <summary>
		/// 連携メール→SMTPオプション設定画面のロードイベント.
		/// </summary>
		private void Form_Email_Load(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			// The form is populated only when this call returns true; a false result sets
			// DialogResult to OK and skips the query.
			bool flag = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.aCs(), StringTable.GetText101(), base.Text, true, true);
			if (flag)
			{
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				// Reset clears the node before it is filled in as a query description: source,
				// session, table key (Note), a column label, the column list and a filter (Alias)
				// built from a column reference and a store-escaped value.
				node.Reset();
				node.Title = StartupChecks.DataSource;
				node.Description = StartupChecks.SessionToken;
				node.Note = StringTable.aCT();
				node.Label = StringTable.CachedString846();
				node.Name = StartupChecks.ActiveStore.AllColumns();
				node.Alias = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.Km()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.aCt()) + StringTable.CachedString216();
				node.Destination = StringTable.aCU();
				this.smtpSettingsTable = StartupChecks.ActiveStore.QueryTable(node);
				// For an empty result this is -1, so the loop body never runs and the controls
				// keep their designer defaults.
				int num = checked(this.smtpSettingsTable.Rows.Count - 1);
				for (int num2 = 0; num2 <= num; num2 = checked(num2 + 1))
				{
					// Item names are compared with binary (case-sensitive) comparison. Rows
					// matching no known name are ignored, and if a name appears twice the later
					// row wins.
					string itemName = this.smtpSettingsTable.Rows[num2][StringTable.Kn()].ToString();
					if (Operators.CompareString(itemName, StringTable.aCu(), false) == 0)
					{
						// Casing is set to Normal before the text is assigned, so the stored host
						// is shown as is and not converted to upper case.
						this.SmtpHostTextBox.CharacterCasing = CharacterCasing.Normal;
						this.SmtpHostTextBox.Text = this.smtpSettingsTable.Rows[num2][StringTable.KP()].ToString();
					}
					else if (Operators.CompareString(itemName, StringTable.aCV(), false) == 0)
					{
						// The stored value is converted to decimal and pushed through SetValue,
						// which is what SetNecessaryItemsAreFilled later reads.
						this.SmtpPortNumericBox.TextAlign = HorizontalAlignment.Left;
						this.SmtpPortNumericBox.SetValue(Conversions.ToDecimal(this.smtpSettingsTable.Rows[num2][StringTable.KP()]));
					}
					else if (Operators.CompareString(itemName, StringTable.aCv(), false) == 0)
					{
						this.SmtpUserTextBox.CharacterCasing = CharacterCasing.Normal;
						// A stored value equal to StringTable.GetText4() is copied straight into
						// the box; any other value is decrypted with the session cipher key and
						// IV.
						bool flag2 = Operators.CompareString(this.smtpSettingsTable.Rows[num2][StringTable.KP()].ToString(), StringTable.GetText4(), false) == 0;
						if (flag2)
						{
							this.SmtpUserTextBox.Text = StringTable.GetText4();
						}
						else
						{
							this.SmtpUserTextBox.Text = CryptoHelper.DecryptString(this.smtpSettingsTable.Rows[num2][StringTable.KP()].ToString(), StartupChecks.CipherKey, StartupChecks.CipherIv);
						}
					}
					else if (Operators.CompareString(itemName, StringTable.aCW(), false) == 0)
					{
						this.SmtpPasswordTextBox.CharacterCasing = CharacterCasing.Normal;
						bool flag3 = Operators.CompareString(this.smtpSettingsTable.Rows[num2][StringTable.KP()].ToString(), StringTable.GetText4(), false) == 0;
						if (flag3)
						{
							this.SmtpPasswordTextBox.Text = StringTable.GetText4();
						}
						else
						{
							this.SmtpPasswordTextBox.Text = CryptoHelper.DecryptString(this.smtpSettingsTable.Rows[num2][StringTable.KP()].ToString(), StartupChecks.CipherKey, StartupChecks.CipherIv);
						}
					}
					else if (Operators.CompareString(itemName, StringTable.aCw(), false) == 0)
					{
						// The box is checked whenever the stored value differs from
						// StringTable.CachedString272(); Button_OK_Click writes that same string
						// back for unchecked.
						this.UseSslCheckBox.BackColor = this.BackColor;
						bool value = Operators.CompareString(this.smtpSettingsTable.Rows[num2][StringTable.KP()].ToString(), StringTable.CachedString272(), false) != 0;
						this.UseSslCheckBox.Checked = value;
					}
				}
				// Focus lands on the host box, the first required field.
				this.SmtpHostTextBox.Focus();
			}
		}

		/// <summary>
		/// 「SMTPホスト」テキストボックスのTextChangedイベント.
		/// </summary>
		private void TextBox_SMTPHost_TextChanged(object sender, EventArgs e)
		{
			// Every host edit re-evaluates the OK button's enabled state.
			this.SetNecessaryItemsAreFilled();
		}

		/// <summary>
		/// 「SMTPポート番号」オプションのTextChangedイベント.
		/// </summary>
		private void NumericBox_SMTPPort_TextChanged(object sender, EventArgs e)
		{
			// Every port edit re-evaluates the OK button's enabled state.
			this.SetNecessaryItemsAreFilled();
		}

		/// <summary>
		/// 「OK」ボタンのClickイベント.
		/// </summary>
		private void Button_OK_Click(object sender, EventArgs e)
		{
			// Title and message are looked up by this form's object path plus a suffix, for the
			// file named in AppConfig.LastFileName.
			string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.UK(), AppConfig.LastFileName);
			string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Uk(), AppConfig.LastFileName);
			// The third button (Cancel) is the default, so pressing Enter leaves the settings
			// unsaved and the form open.
			DialogResult dialogResult = MessageBox.Show(text, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
			if (dialogResult == DialogResult.Cancel)
			{
			}
			else
			{
				if (dialogResult == DialogResult.No)
				{
					// No closes the form with Cancel and saves nothing.
					base.DialogResult = DialogResult.Cancel;
				}
				else
				{
					// The timestamp and token are taken once, so every row written in this save
					// carries the same pair.
					DateTime d = StartupChecks.ActiveStore.ReadTimestamp();
					string token = Utilities.CreateToken();
					int num = checked(this.smtpSettingsTable.Rows.Count - 1);
					for (int num2 = 0; num2 <= num; num2 = checked(num2 + 1))
					{
						string itemName = this.smtpSettingsTable.Rows[num2][StringTable.Kn()].ToString();
						if (Operators.CompareString(itemName, StringTable.aCu(), false) == 0)
						{
							this.smtpSettingsTable.Rows[num2][StringTable.KP()] = this.SmtpHostTextBox.Text;
						}
						else if (Operators.CompareString(itemName, StringTable.aCV(), false) == 0)
						{
							// The port is stored as the decimal value's string, so 25 becomes
							// "25".
							this.smtpSettingsTable.Rows[num2][StringTable.KP()] = this.SmtpPortNumericBox.GetValue().ToString();
						}
						else if (Operators.CompareString(itemName, StringTable.aCv(), false) == 0)
						{
							// This mirrors the load rule: a box equal to StringTable.GetText4() is
							// stored unchanged, and any other text is encrypted with the same key
							// and IV used for decryption.
							if (Operators.CompareString(this.SmtpUserTextBox.Text, StringTable.GetText4(), false) == 0)
							{
								this.smtpSettingsTable.Rows[num2][StringTable.KP()] = StringTable.GetText4();
							}
							else
							{
								this.smtpSettingsTable.Rows[num2][StringTable.KP()] = CryptoHelper.EncryptString(this.SmtpUserTextBox.Text, StartupChecks.CipherKey, StartupChecks.CipherIv);
							}
						}
						else if (Operators.CompareString(itemName, StringTable.aCW(), false) == 0)
						{
							if (Operators.CompareString(this.SmtpPasswordTextBox.Text, StringTable.GetText4(), false) == 0)
							{
								this.smtpSettingsTable.Rows[num2][StringTable.KP()] = StringTable.GetText4();
							}
							else
							{
								this.smtpSettingsTable.Rows[num2][StringTable.KP()] = CryptoHelper.EncryptString(this.SmtpPasswordTextBox.Text, StartupChecks.CipherKey, StartupChecks.CipherIv);
							}
						}
						else if (Operators.CompareString(itemName, StringTable.aCw(), false) == 0)
						{
							// Interaction.IIf evaluates both strings and returns one as object,
							// hence ToString. Checked stores StringTable.LoadString496();
							// unchecked stores the value the load handler reads as off.
							this.smtpSettingsTable.Rows[num2][StringTable.KP()] = Interaction.IIf(this.UseSslCheckBox.Checked, StringTable.LoadString496(), StringTable.CachedString272()).ToString();
						}
						// These stamps are written on every row, including rows whose name matched
						// none of the branches above.
						this.smtpSettingsTable.Rows[num2][StringTable.KL()] = d;
						this.smtpSettingsTable.Rows[num2][StringTable.Kl()] = AppConfig.AuthToken;
						this.smtpSettingsTable.Rows[num2][StringTable.KK()] = token;
					}
					// The table is saved under the same StringTable.aCT() key used as the node's
					// Note when loading, so the updated rows go back where they came from.
					StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.aCT(), this.smtpSettingsTable);
					base.DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>
		///	「キャンセル」ボタンのClickイベント.
		/// </summary>
		private void Button_Cancel_Click(object sender, EventArgs e)
		{
			// Closes without touching smtpSettingsTable or the store.
			base.DialogResult = DialogResult.Cancel;
		}
	}
}
