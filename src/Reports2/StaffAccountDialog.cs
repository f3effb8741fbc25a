/*
 * Collects the details of a new user account or group and inserts one row for it into the user
 * table of the active store. The constructor adds extra rows for the upgrade or offline mode
 * reported by StartupChecks. Load fills the staff-type list and clears the form. The radio, combo
 * and Validating handlers all lead to UpdateOkButtonState, which decides when OK is enabled. OK
 * first runs duplicate lookups and stops with a message box on any conflict; otherwise it writes
 * the row in a batch and clears the form for the next entry without closing the dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
	/// <summary>
	/// Has no control box, so the user leaves it through the Cancel button or the Escape key; OK
	/// saves and resets but never closes the form.
	/// </summary>
	[DesignerGenerated]
	public class StaffAccountDialog : ScaledForm
	{
		/// <summary>
		/// Disposed together with the form, but only when it is not null.
		/// </summary>
		private IContainer containerComponents;

		private ScaledLabel _Label_Description01;

		private ThemedPictureBox _PictureBox_HLine;

		/// <summary>
		/// Starts disabled. Only UpdateOkButtonState turns it on, and its Click handler performs
		/// the lookups and the insert.
		/// </summary>
		private ScalingButton _Button_OK;

		private ScalingButton _Button_Cancel;

		/// <summary>
		/// Masked, lowercased and limited to 12 characters. The retype box has the same settings,
		/// so the two values can be compared exactly.
		/// </summary>
		private OverwriteTextBox _TextBox_Password;

		private ScaledLabel _Label_Password;

		/// <summary>
		/// Lowercased and limited to 12 characters. Its text is both checked for duplicates and
		/// written to the user-name column.
		/// </summary>
		private OverwriteTextBox _TextBox_UserName;

		private ScaledLabel _Label_UserName;

		/// <summary>
		/// Both radios sit inside UserGroupPanel, so checking one unchecks the other. ResetForm
		/// makes User the default.
		/// </summary>
		private ScalableRadioButton _Radio_User;

		private ScalableRadioButton _Radio_Group;

		private ScaledLabel _Label_UserGroup;

		private OverwriteTextBox _TextBox_RetypePassword;

		private ScaledLabel _Label_RetypePassword;

		/// <summary>
		/// Uppercased, up to 50 characters, and required for users and groups alike.
		/// </summary>
		private OverwriteTextBox _TextBox_FullName;

		private ScaledLabel _Label_FullName;

		/// <summary>
		/// Optional, and written only for user accounts.
		/// </summary>
		private OverwriteTextBox _TextBox_Email;

		private ScaledLabel _Label_Email;

		/// <summary>
		/// Hidden by default. Only the offline branch of the constructor moves it, shows it and
		/// cuts it to 2 characters.
		/// </summary>
		private OverwriteTextBox _TextBox_Extra02;

		private ScaledLabel _Label_Extra02;

		/// <summary>
		/// Hidden by default. The upgrade and offline branches of the constructor both show it,
		/// with a different caption in each.
		/// </summary>
		private OverwriteTextBox _TextBox_Extra01;

		private ScaledLabel _Label_Extra01;

		private ThemedPanel _Panel_UserGroup;

		/// <summary>
		/// Hidden unless IsUpgradeCandidate. Load fills its items, and its selected index decides
		/// which staff-type value is stored.
		/// </summary>
		private StyledComboBox _ComboBox_StaffType;

		private ScaledLabel _Label_StaffType;

		/// <summary>
		/// Disposes the container only on an explicit dispose. The finally block makes sure the
		/// base form still releases its resources if that call throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool isDisposing)
		{
			try
			{
				if (isDisposing && this.containerComponents != null)
				{
					this.containerComponents.Dispose();
				}
			}
			finally
			{
				base.Dispose(isDisposing);
			}
		}

		/// <summary>
		/// Builds every control through the properties below, so each assignment also wires that
		/// control's event handlers. Layout and the picture box's initialization stay suspended
		/// until all settings are applied. The staff-type row and both extra rows are placed near
		/// the bottom and hidden; the constructor moves and shows the ones the current mode needs.
		/// The form's CancelButton is set to the Cancel button so Escape triggers it. The client
		/// area starts at 532 by 267, with the buttons at y 232.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.LabelDescription = new ScaledLabel();
			this.HLineSeparator = new ThemedPictureBox();
			this.OkButton = new ScalingButton();
			this.CancelButton = new ScalingButton();
			this.PasswordTextBox = new OverwriteTextBox();
			this.PasswordLabel = new ScaledLabel();
			this.UserNameTextBox = new OverwriteTextBox();
			this.UserNameLabel = new ScaledLabel();
			this.UserRadio = new ScalableRadioButton();
			this.GroupRadio = new ScalableRadioButton();
			this.UserGroupLabel = new ScaledLabel();
			this.RetypePasswordTextBox = new OverwriteTextBox();
			this.RetypePasswordLabel = new ScaledLabel();
			this.FullNameTextBox = new OverwriteTextBox();
			this.FullNameLabel = new ScaledLabel();
			this.EmailTextBox = new OverwriteTextBox();
			this.EmailLabel = new ScaledLabel();
			this.Extra02TextBox = new OverwriteTextBox();
			this.Extra02Label = new ScaledLabel();
			this.Extra01TextBox = new OverwriteTextBox();
			this.Extra01Label = new ScaledLabel();
			this.UserGroupPanel = new ThemedPanel();
			this.StaffTypeComboBox = new StyledComboBox();
			this.StaffTypeLabel = new ScaledLabel();
			((ISupportInitialize)this.HLineSeparator).BeginInit();
			this.UserGroupPanel.SuspendLayout();
			base.SuspendLayout();
			this.LabelDescription.SetAppendTitleSuffix(true);
			this.LabelDescription.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.LabelDescription.Location = new Point(11, 11);
			this.LabelDescription.Margin = new Padding(2);
			this.LabelDescription.Name = StringTable.DescriptionLabelName();
			this.LabelDescription.SetLeftOffset(0);
			this.LabelDescription.SetWidthOffset(0);
			this.LabelDescription.Size = new Size(510, 22);
			this.LabelDescription.TabIndex = 0;
			this.LabelDescription.Text = StringTable.DescriptionLabelText();
			this.LabelDescription.SetHintText(StringTable.GetText4());
			this.HLineSeparator.BackColor = Color.DimGray;
			this.HLineSeparator.BackgroundImageLayout = ImageLayout.None;
			this.HLineSeparator.InitialImage = null;
			this.HLineSeparator.Location = new Point(11, 37);
			this.HLineSeparator.Margin = new Padding(2);
			this.HLineSeparator.Name = StringTable.HLineName();
			this.HLineSeparator.WriteStoredMarginX(0);
			this.HLineSeparator.WriteStoredMarginY(0);
			this.HLineSeparator.Size = new Size(510, 2);
			this.HLineSeparator.TabIndex = 2;
			this.HLineSeparator.TabStop = false;
			this.OkButton.Armed = true;
			this.OkButton.ScalingEnabled = true;
			this.OkButton.Enabled = false;
			this.OkButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			this.OkButton.HeightOffset = 0;
			this.OkButton.Location = new Point(325, 232);
			this.OkButton.Margin = new Padding(2, 28, 2, 2);
			this.OkButton.Name = StringTable.OkButtonName();
			this.OkButton.LeftOffset = 0;
			this.OkButton.WidthOffset = 0;
			this.OkButton.Size = new Size(96, 24);
			this.OkButton.TabIndex = 6;
			this.OkButton.Text = StringTable.OkButtonText();
			this.OkButton.ToolTipText = StringTable.GetText4();
			this.OkButton.UseVisualStyleBackColor = true;
			this.CancelButton.Armed = true;
			this.CancelButton.ScalingEnabled = true;
			this.CancelButton.DialogResult = DialogResult.Cancel;
			this.CancelButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			this.CancelButton.HeightOffset = 0;
			this.CancelButton.Location = new Point(425, 232);
			this.CancelButton.Margin = new Padding(2, 28, 2, 2);
			this.CancelButton.Name = StringTable.CancelButtonName();
			this.CancelButton.LeftOffset = 0;
			this.CancelButton.WidthOffset = 0;
			this.CancelButton.Size = new Size(96, 24);
			this.CancelButton.TabIndex = 7;
			this.CancelButton.Text = StringTable.CancelButtonText();
			this.CancelButton.ToolTipText = StringTable.GetText4();
			this.CancelButton.UseVisualStyleBackColor = true;
			this.PasswordTextBox.SetEditable(true);
			this.PasswordTextBox.BackColor = SystemColors.Window;
			this.PasswordTextBox.SetDefaultBackColor(SystemColors.Window);
			this.PasswordTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.PasswordTextBox.CharacterCasing = CharacterCasing.Lower;
			this.PasswordTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.PasswordTextBox.ForeColor = SystemColors.WindowText;
			this.PasswordTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.PasswordTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.PasswordTextBox.SetChangedSinceEnter(false);
			this.PasswordTextBox.SetCursorPosition(0);
			this.PasswordTextBox.Location = new Point(151, 102);
			this.PasswordTextBox.Margin = new Padding(2);
			this.PasswordTextBox.MaxLength = 12;
			this.PasswordTextBox.Name = StringTable.PasswordTextBoxName();
			this.PasswordTextBox.SetLastSelectionStart(0);
			this.PasswordTextBox.SetLastSelectionLength(0);
			this.PasswordTextBox.Size = new Size(149, 22);
			this.PasswordTextBox.TabIndex = 23;
			this.PasswordTextBox.SetStoredTag(StringTable.GetText4());
			this.PasswordTextBox.UseSystemPasswordChar = true;
			this.PasswordTextBox.WordWrap = false;
			this.PasswordLabel.SetAppendTitleSuffix(true);
			this.PasswordLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.PasswordLabel.Location = new Point(11, 105);
			this.PasswordLabel.Margin = new Padding(2);
			this.PasswordLabel.Name = StringTable.PasswordLabelName();
			this.PasswordLabel.SetLeftOffset(0);
			this.PasswordLabel.SetWidthOffset(0);
			this.PasswordLabel.Size = new Size(136, 22);
			this.PasswordLabel.TabIndex = 22;
			this.PasswordLabel.Text = StringTable.PasswordLabelText();
			this.PasswordLabel.SetHintText(StringTable.GetText4());
			this.UserNameTextBox.SetEditable(true);
			this.UserNameTextBox.BackColor = SystemColors.Window;
			this.UserNameTextBox.SetDefaultBackColor(SystemColors.Window);
			this.UserNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.UserNameTextBox.CharacterCasing = CharacterCasing.Lower;
			this.UserNameTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.UserNameTextBox.ForeColor = SystemColors.WindowText;
			this.UserNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.UserNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.UserNameTextBox.SetChangedSinceEnter(false);
			this.UserNameTextBox.SetCursorPosition(0);
			this.UserNameTextBox.Location = new Point(151, 76);
			this.UserNameTextBox.Margin = new Padding(2);
			this.UserNameTextBox.MaxLength = 12;
			this.UserNameTextBox.Name = StringTable.UserNameTextBoxName();
			this.UserNameTextBox.SetLastSelectionStart(0);
			this.UserNameTextBox.SetLastSelectionLength(0);
			this.UserNameTextBox.Size = new Size(149, 22);
			this.UserNameTextBox.TabIndex = 30;
			this.UserNameTextBox.SetStoredTag(StringTable.GetText4());
			this.UserNameTextBox.WordWrap = false;
			this.UserNameLabel.SetAppendTitleSuffix(true);
			this.UserNameLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.UserNameLabel.Location = new Point(11, 79);
			this.UserNameLabel.Margin = new Padding(2);
			this.UserNameLabel.Name = StringTable.UserNameLabelName();
			this.UserNameLabel.SetLeftOffset(0);
			this.UserNameLabel.SetWidthOffset(0);
			this.UserNameLabel.Size = new Size(136, 22);
			this.UserNameLabel.TabIndex = 29;
			this.UserNameLabel.Text = StringTable.UserNameLabelText();
			this.UserNameLabel.SetHintText(StringTable.GetText4());
			this.UserRadio.ControlEnabled = true;
			this.UserRadio.ScaleText = true;
			this.UserRadio.BackColor = Color.FromArgb(255, 255, 255);
			this.UserRadio.EnabledBackColor = Color.FromArgb(255, 255, 255);
			this.UserRadio.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.UserRadio.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.UserRadio.Location = new Point(4, 0);
			this.UserRadio.Margin = new Padding(2);
			this.UserRadio.Name = StringTable.UserRadioName();
			this.UserRadio.LeftInset = 0;
			this.UserRadio.WidthInset = 0;
			this.UserRadio.Size = new Size(96, 22);
			this.UserRadio.TabIndex = 74;
			this.UserRadio.TabStop = true;
			this.UserRadio.Text = StringTable.UserTable();
			this.UserRadio.StateKey = StringTable.GetText4();
			this.UserRadio.UseVisualStyleBackColor = false;
			this.GroupRadio.ControlEnabled = true;
			this.GroupRadio.ScaleText = true;
			this.GroupRadio.BackColor = Color.FromArgb(255, 255, 255);
			this.GroupRadio.EnabledBackColor = Color.FromArgb(255, 255, 255);
			this.GroupRadio.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.GroupRadio.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.GroupRadio.Location = new Point(108, 0);
			this.GroupRadio.Margin = new Padding(2);
			this.GroupRadio.Name = StringTable.GroupRadioName();
			this.GroupRadio.LeftInset = 0;
			this.GroupRadio.WidthInset = 0;
			this.GroupRadio.Size = new Size(96, 22);
			this.GroupRadio.TabIndex = 73;
			this.GroupRadio.TabStop = true;
			this.GroupRadio.Text = StringTable.GroupRadioText();
			this.GroupRadio.StateKey = StringTable.GetText4();
			this.GroupRadio.UseVisualStyleBackColor = false;
			this.UserGroupLabel.SetAppendTitleSuffix(true);
			this.UserGroupLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.UserGroupLabel.Location = new Point(11, 52);
			this.UserGroupLabel.Margin = new Padding(2);
			this.UserGroupLabel.Name = StringTable.UserGroupLabelName();
			this.UserGroupLabel.SetLeftOffset(0);
			this.UserGroupLabel.SetWidthOffset(0);
			this.UserGroupLabel.Size = new Size(136, 22);
			this.UserGroupLabel.TabIndex = 71;
			this.UserGroupLabel.Text = StringTable.UserGroupLabelText();
			this.UserGroupLabel.SetHintText(StringTable.GetText4());
			this.RetypePasswordTextBox.SetEditable(true);
			this.RetypePasswordTextBox.BackColor = SystemColors.Window;
			this.RetypePasswordTextBox.SetDefaultBackColor(SystemColors.Window);
			this.RetypePasswordTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.RetypePasswordTextBox.CharacterCasing = CharacterCasing.Lower;
			this.RetypePasswordTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.RetypePasswordTextBox.ForeColor = SystemColors.WindowText;
			this.RetypePasswordTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.RetypePasswordTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.RetypePasswordTextBox.SetChangedSinceEnter(false);
			this.RetypePasswordTextBox.SetCursorPosition(0);
			this.RetypePasswordTextBox.Location = new Point(151, 128);
			this.RetypePasswordTextBox.Margin = new Padding(2);
			this.RetypePasswordTextBox.MaxLength = 12;
			this.RetypePasswordTextBox.Name = StringTable.RetypePasswordTextBoxName();
			this.RetypePasswordTextBox.SetLastSelectionStart(0);
			this.RetypePasswordTextBox.SetLastSelectionLength(0);
			this.RetypePasswordTextBox.Size = new Size(149, 22);
			this.RetypePasswordTextBox.TabIndex = 75;
			this.RetypePasswordTextBox.SetStoredTag(StringTable.GetText4());
			this.RetypePasswordTextBox.UseSystemPasswordChar = true;
			this.RetypePasswordTextBox.WordWrap = false;
			this.RetypePasswordLabel.SetAppendTitleSuffix(true);
			this.RetypePasswordLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.RetypePasswordLabel.Location = new Point(11, 131);
			this.RetypePasswordLabel.Margin = new Padding(2);
			this.RetypePasswordLabel.Name = StringTable.RetypePasswordLabelName();
			this.RetypePasswordLabel.SetLeftOffset(0);
			this.RetypePasswordLabel.SetWidthOffset(0);
			this.RetypePasswordLabel.Size = new Size(136, 22);
			this.RetypePasswordLabel.TabIndex = 74;
			this.RetypePasswordLabel.Text = StringTable.RetypePasswordLabelText();
			this.RetypePasswordLabel.SetHintText(StringTable.GetText4());
			this.FullNameTextBox.SetEditable(true);
			this.FullNameTextBox.BackColor = SystemColors.Window;
			this.FullNameTextBox.SetDefaultBackColor(SystemColors.Window);
			this.FullNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.FullNameTextBox.CharacterCasing = CharacterCasing.Upper;
			this.FullNameTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.FullNameTextBox.ForeColor = SystemColors.WindowText;
			this.FullNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.FullNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.FullNameTextBox.SetChangedSinceEnter(false);
			this.FullNameTextBox.SetCursorPosition(0);
			this.FullNameTextBox.Location = new Point(151, 154);
			this.FullNameTextBox.Margin = new Padding(2);
			this.FullNameTextBox.MaxLength = 50;
			this.FullNameTextBox.Name = StringTable.FullNameTextBoxName();
			this.FullNameTextBox.SetLastSelectionStart(0);
			this.FullNameTextBox.SetLastSelectionLength(0);
			this.FullNameTextBox.Size = new Size(360, 22);
			this.FullNameTextBox.TabIndex = 77;
			this.FullNameTextBox.SetStoredTag(StringTable.GetText4());
			this.FullNameTextBox.WordWrap = false;
			this.FullNameLabel.SetAppendTitleSuffix(true);
			this.FullNameLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.FullNameLabel.Location = new Point(11, 157);
			this.FullNameLabel.Margin = new Padding(2);
			this.FullNameLabel.Name = StringTable.FullNameLabelName();
			this.FullNameLabel.SetLeftOffset(0);
			this.FullNameLabel.SetWidthOffset(0);
			this.FullNameLabel.Size = new Size(136, 22);
			this.FullNameLabel.TabIndex = 76;
			this.FullNameLabel.Text = StringTable.FullNameLabelText();
			this.FullNameLabel.SetHintText(StringTable.GetText4());
			this.EmailTextBox.SetEditable(true);
			this.EmailTextBox.BackColor = SystemColors.Window;
			this.EmailTextBox.SetDefaultBackColor(SystemColors.Window);
			this.EmailTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.EmailTextBox.CharacterCasing = CharacterCasing.Upper;
			this.EmailTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.EmailTextBox.ForeColor = SystemColors.WindowText;
			this.EmailTextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.EmailTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.EmailTextBox.SetChangedSinceEnter(false);
			this.EmailTextBox.SetCursorPosition(0);
			this.EmailTextBox.Location = new Point(151, 180);
			this.EmailTextBox.Margin = new Padding(2);
			this.EmailTextBox.MaxLength = 50;
			this.EmailTextBox.Name = StringTable.EmailTextBoxName();
			this.EmailTextBox.SetLastSelectionStart(0);
			this.EmailTextBox.SetLastSelectionLength(0);
			this.EmailTextBox.Size = new Size(360, 22);
			this.EmailTextBox.TabIndex = 79;
			this.EmailTextBox.SetStoredTag(StringTable.GetText4());
			this.EmailTextBox.WordWrap = false;
			this.EmailLabel.SetAppendTitleSuffix(true);
			this.EmailLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.EmailLabel.Location = new Point(11, 183);
			this.EmailLabel.Margin = new Padding(2);
			this.EmailLabel.Name = StringTable.EmailLabelName();
			this.EmailLabel.SetLeftOffset(0);
			this.EmailLabel.SetWidthOffset(0);
			this.EmailLabel.Size = new Size(136, 22);
			this.EmailLabel.TabIndex = 78;
			this.EmailLabel.Text = StringTable.EmailLabelText();
			this.EmailLabel.SetHintText(StringTable.GetText4());
			this.Extra02TextBox.SetEditable(true);
			this.Extra02TextBox.BackColor = SystemColors.Window;
			this.Extra02TextBox.SetDefaultBackColor(SystemColors.Window);
			this.Extra02TextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.Extra02TextBox.CharacterCasing = CharacterCasing.Upper;
			this.Extra02TextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.Extra02TextBox.ForeColor = SystemColors.WindowText;
			this.Extra02TextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.Extra02TextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.Extra02TextBox.SetChangedSinceEnter(false);
			this.Extra02TextBox.SetCursorPosition(0);
			this.Extra02TextBox.Location = new Point(151, 325);
			this.Extra02TextBox.Margin = new Padding(2);
			this.Extra02TextBox.MaxLength = 50;
			this.Extra02TextBox.Name = StringTable.Extra02TextBoxName();
			this.Extra02TextBox.SetLastSelectionStart(0);
			this.Extra02TextBox.SetLastSelectionLength(0);
			this.Extra02TextBox.Size = new Size(360, 22);
			this.Extra02TextBox.TabIndex = 83;
			this.Extra02TextBox.SetStoredTag(StringTable.GetText4());
			this.Extra02TextBox.Visible = false;
			this.Extra02TextBox.WordWrap = false;
			this.Extra02Label.SetAppendTitleSuffix(true);
			this.Extra02Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.Extra02Label.Location = new Point(11, 328);
			this.Extra02Label.Margin = new Padding(2);
			this.Extra02Label.Name = StringTable.Extra02LabelName();
			this.Extra02Label.SetLeftOffset(0);
			this.Extra02Label.SetWidthOffset(0);
			this.Extra02Label.Size = new Size(136, 22);
			this.Extra02Label.TabIndex = 82;
			this.Extra02Label.Text = StringTable.Extra02LabelText();
			this.Extra02Label.SetHintText(StringTable.GetText4());
			this.Extra02Label.Visible = false;
			this.Extra01TextBox.SetEditable(true);
			this.Extra01TextBox.BackColor = SystemColors.Window;
			this.Extra01TextBox.SetDefaultBackColor(SystemColors.Window);
			this.Extra01TextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.Extra01TextBox.CharacterCasing = CharacterCasing.Upper;
			this.Extra01TextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.Extra01TextBox.ForeColor = SystemColors.WindowText;
			this.Extra01TextBox.SetDefaultForeColor(SystemColors.WindowText);
			this.Extra01TextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			this.Extra01TextBox.SetChangedSinceEnter(false);
			this.Extra01TextBox.SetCursorPosition(0);
			this.Extra01TextBox.Location = new Point(151, 299);
			this.Extra01TextBox.Margin = new Padding(2);
			this.Extra01TextBox.MaxLength = 50;
			this.Extra01TextBox.Name = StringTable.Extra01TextBoxName();
			this.Extra01TextBox.SetLastSelectionStart(0);
			this.Extra01TextBox.SetLastSelectionLength(0);
			this.Extra01TextBox.Size = new Size(360, 22);
			this.Extra01TextBox.TabIndex = 81;
			this.Extra01TextBox.SetStoredTag(StringTable.GetText4());
			this.Extra01TextBox.Visible = false;
			this.Extra01TextBox.WordWrap = false;
			this.Extra01Label.SetAppendTitleSuffix(true);
			this.Extra01Label.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.Extra01Label.Location = new Point(11, 302);
			this.Extra01Label.Margin = new Padding(2);
			this.Extra01Label.Name = StringTable.Extra01LabelName();
			this.Extra01Label.SetLeftOffset(0);
			this.Extra01Label.SetWidthOffset(0);
			this.Extra01Label.Size = new Size(136, 22);
			this.Extra01Label.TabIndex = 80;
			this.Extra01Label.Text = StringTable.Extra01LabelText();
			this.Extra01Label.SetHintText(StringTable.GetText4());
			this.Extra01Label.Visible = false;
			this.UserGroupPanel.WriteEnabledState(true);
			this.UserGroupPanel.BackColor = Color.FromArgb(255, 255, 255);
			this.UserGroupPanel.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
			this.UserGroupPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.UserGroupPanel.Controls.Add(this.UserRadio);
			this.UserGroupPanel.Controls.Add(this.GroupRadio);
			this.UserGroupPanel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.UserGroupPanel.WriteStoredMarginX(0);
			this.UserGroupPanel.Location = new Point(153, 50);
			this.UserGroupPanel.Margin = new Padding(2);
			this.UserGroupPanel.Name = StringTable.UserGroupPanelName();
			this.UserGroupPanel.WriteStoredMarginY(0);
			this.UserGroupPanel.WriteStoredMarginZ(0);
			this.UserGroupPanel.Size = new Size(224, 22);
			this.UserGroupPanel.TabIndex = 73;
			this.StaffTypeComboBox.SetEnabled(true);
			this.StaffTypeComboBox.BackColor = SystemColors.Window;
			this.StaffTypeComboBox.SetNormalBackColor(SystemColors.Window);
			this.StaffTypeComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.StaffTypeComboBox.SetTextCasing(CharacterCasing.Upper);
			this.StaffTypeComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			this.StaffTypeComboBox.DropDownHeight = 140;
			this.StaffTypeComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.StaffTypeComboBox.ForeColor = SystemColors.WindowText;
			this.StaffTypeComboBox.SetNormalForeColor(SystemColors.WindowText);
			this.StaffTypeComboBox.SetDisabledForeColor(SystemColors.WindowText);
			this.StaffTypeComboBox.FormattingEnabled = true;
			this.StaffTypeComboBox.SetOwnerDrawEnabled(false);
			this.StaffTypeComboBox.IntegralHeight = false;
			this.StaffTypeComboBox.ItemHeight = 20;
			this.StaffTypeComboBox.SetListOffset(0);
			this.StaffTypeComboBox.Location = new Point(151, 269);
			this.StaffTypeComboBox.Margin = new Padding(2);
			this.StaffTypeComboBox.MaxLength = 12;
			this.StaffTypeComboBox.Name = StringTable.StaffTypeComboBoxName();
			this.StaffTypeComboBox.SetLeftOffset(0);
			this.StaffTypeComboBox.SetWidthOffset(0);
			this.StaffTypeComboBox.Size = new Size(180, 26);
			this.StaffTypeComboBox.TabIndex = 202;
			this.StaffTypeComboBox.SetStoredText(StringTable.GetText4());
			this.StaffTypeComboBox.Visible = false;
			this.StaffTypeLabel.SetAppendTitleSuffix(true);
			this.StaffTypeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.StaffTypeLabel.Location = new Point(11, 272);
			this.StaffTypeLabel.Margin = new Padding(2);
			this.StaffTypeLabel.Name = StringTable.StaffTypeLabelName();
			this.StaffTypeLabel.SetLeftOffset(0);
			this.StaffTypeLabel.SetWidthOffset(0);
			this.StaffTypeLabel.Size = new Size(136, 22);
			this.StaffTypeLabel.TabIndex = 201;
			this.StaffTypeLabel.Text = StringTable.StaffTypeLabelText();
			this.StaffTypeLabel.SetHintText(StringTable.GetText4());
			this.StaffTypeLabel.Visible = false;
			base.AutoScaleMode = AutoScaleMode.None;
			base.CancelButton = this.CancelButton;
			base.ClientSize = new Size(532, 267);
			this.SetClientHeight(267);
			this.SetClientWidth(532);
			base.ControlBox = false;
			base.Controls.Add(this.StaffTypeComboBox);
			base.Controls.Add(this.StaffTypeLabel);
			base.Controls.Add(this.Extra02TextBox);
			base.Controls.Add(this.Extra02Label);
			base.Controls.Add(this.Extra01TextBox);
			base.Controls.Add(this.Extra01Label);
			base.Controls.Add(this.EmailTextBox);
			base.Controls.Add(this.EmailLabel);
			base.Controls.Add(this.FullNameTextBox);
			base.Controls.Add(this.FullNameLabel);
			base.Controls.Add(this.RetypePasswordTextBox);
			base.Controls.Add(this.RetypePasswordLabel);
			base.Controls.Add(this.UserGroupPanel);
			base.Controls.Add(this.UserGroupLabel);
			base.Controls.Add(this.UserNameTextBox);
			base.Controls.Add(this.UserNameLabel);
			base.Controls.Add(this.PasswordTextBox);
			base.Controls.Add(this.PasswordLabel);
			base.Controls.Add(this.CancelButton);
			base.Controls.Add(this.OkButton);
			base.Controls.Add(this.HLineSeparator);
			base.Controls.Add(this.LabelDescription);
			base.Name = StringTable.StaffAccountDialogName();
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.StaffAccountDialogText();
			((ISupportInitialize)this.HLineSeparator).EndInit();
			this.UserGroupPanel.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		internal virtual ScaledLabel LabelDescription
		{
			get
			{
				return this._Label_Description01;
			}
			// Every setter here is synchronized on the form instance, so two threads cannot
			// replace the same control at once.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_Description01 = value;
			}
		}

		internal virtual ThemedPictureBox HLineSeparator
		{
			get
			{
				return this._PictureBox_HLine;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._PictureBox_HLine = value;
			}
		}

		/// <summary>
		/// Replacing the button moves the Click subscription. The handler is removed from the old
		/// instance, so a swapped-out button no longer triggers the insert, and then attached to
		/// the new one. The removal works because delegates to the same method on the same instance
		/// compare equal.
		/// </summary>
		internal virtual ScalingButton OkButton
		{
			get
			{
				return this._Button_OK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.OkButton_Click);
				ScalingButton button = this._Button_OK;
				if (button != null)
				{
					button.Click -= handler;
				}
				this._Button_OK = value;
				button = this._Button_OK;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		/// <summary>
		/// Hides Form.CancelButton behind a button-typed property. InitializeComponent assigns this
		/// button to base.CancelButton so that Escape clicks it.
		/// </summary>
		internal virtual new ScalingButton CancelButton
		{
			get
			{
				return this._Button_Cancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.CancelButton_Click);
				ScalingButton button = this._Button_Cancel;
				if (button != null)
				{
					button.Click -= handler;
				}
				this._Button_Cancel = value;
				button = this._Button_Cancel;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		/// <summary>
		/// Validating fires when focus leaves the box, so the OK state is rechecked only then, not
		/// on every keystroke.
		/// </summary>
		internal virtual OverwriteTextBox PasswordTextBox
		{
			get
			{
				return this._TextBox_Password;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(this.PasswordTextBox_Validating);
				OverwriteTextBox textBox = this._TextBox_Password;
				if (textBox != null)
				{
					textBox.Validating -= handler;
				}
				this._TextBox_Password = value;
				textBox = this._TextBox_Password;
				if (textBox != null)
				{
					textBox.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel PasswordLabel
		{
			get
			{
				return this._Label_Password;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_Password = value;
			}
		}

		internal virtual OverwriteTextBox UserNameTextBox
		{
			get
			{
				return this._TextBox_UserName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(this.UserNameTextBox_Validating);
				OverwriteTextBox textBox = this._TextBox_UserName;
				if (textBox != null)
				{
					textBox.Validating -= handler;
				}
				this._TextBox_UserName = value;
				textBox = this._TextBox_UserName;
				if (textBox != null)
				{
					textBox.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel UserNameLabel
		{
			get
			{
				return this._Label_UserName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_UserName = value;
			}
		}

		internal virtual ScalableRadioButton UserRadio
		{
			get
			{
				return this._Radio_User;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.UserRadio_CheckedChanged);
				ScalableRadioButton radio = this._Radio_User;
				if (radio != null)
				{
					radio.CheckedChanged -= handler;
				}
				this._Radio_User = value;
				radio = this._Radio_User;
				if (radio != null)
				{
					radio.CheckedChanged += handler;
				}
			}
		}

		internal virtual ScalableRadioButton GroupRadio
		{
			get
			{
				return this._Radio_Group;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.GroupRadio_CheckedChanged);
				ScalableRadioButton radio = this._Radio_Group;
				if (radio != null)
				{
					radio.CheckedChanged -= handler;
				}
				this._Radio_Group = value;
				radio = this._Radio_Group;
				if (radio != null)
				{
					radio.CheckedChanged += handler;
				}
			}
		}

		internal virtual ScaledLabel UserGroupLabel
		{
			get
			{
				return this._Label_UserGroup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_UserGroup = value;
			}
		}

		internal virtual OverwriteTextBox RetypePasswordTextBox
		{
			get
			{
				return this._TextBox_RetypePassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(this.RetypePasswordTextBox_Validating);
				OverwriteTextBox textBox = this._TextBox_RetypePassword;
				if (textBox != null)
				{
					textBox.Validating -= handler;
				}
				this._TextBox_RetypePassword = value;
				textBox = this._TextBox_RetypePassword;
				if (textBox != null)
				{
					textBox.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel RetypePasswordLabel
		{
			get
			{
				return this._Label_RetypePassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_RetypePassword = value;
			}
		}

		internal virtual OverwriteTextBox FullNameTextBox
		{
			get
			{
				return this._TextBox_FullName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(this.FullNameTextBox_Validating);
				OverwriteTextBox textBox = this._TextBox_FullName;
				if (textBox != null)
				{
					textBox.Validating -= handler;
				}
				this._TextBox_FullName = value;
				textBox = this._TextBox_FullName;
				if (textBox != null)
				{
					textBox.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel FullNameLabel
		{
			get
			{
				return this._Label_FullName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_FullName = value;
			}
		}

		/// <summary>
		/// Unlike the other text boxes, this one gets no Validating handler, so editing the e-mail
		/// never changes whether OK is enabled.
		/// </summary>
		internal virtual OverwriteTextBox EmailTextBox
		{
			get
			{
				return this._TextBox_Email;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._TextBox_Email = value;
			}
		}

		internal virtual ScaledLabel EmailLabel
		{
			get
			{
				return this._Label_Email;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_Email = value;
			}
		}

		internal virtual OverwriteTextBox Extra02TextBox
		{
			get
			{
				return this._TextBox_Extra02;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(this.Extra02TextBox_Validating);
				OverwriteTextBox textBox = this._TextBox_Extra02;
				if (textBox != null)
				{
					textBox.Validating -= handler;
				}
				this._TextBox_Extra02 = value;
				textBox = this._TextBox_Extra02;
				if (textBox != null)
				{
					textBox.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel Extra02Label
		{
			get
			{
				return this._Label_Extra02;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_Extra02 = value;
			}
		}

		internal virtual OverwriteTextBox Extra01TextBox
		{
			get
			{
				return this._TextBox_Extra01;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(this.Extra01TextBox_Validating);
				OverwriteTextBox textBox = this._TextBox_Extra01;
				if (textBox != null)
				{
					textBox.Validating -= handler;
				}
				this._TextBox_Extra01 = value;
				textBox = this._TextBox_Extra01;
				if (textBox != null)
				{
					textBox.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel Extra01Label
		{
			get
			{
				return this._Label_Extra01;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_Extra01 = value;
			}
		}

		internal virtual ThemedPanel UserGroupPanel
		{
			get
			{
				return this._Panel_UserGroup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Panel_UserGroup = value;
			}
		}

		/// <summary>
		/// A change of selection switches whether Extra01 is editable and rechecks the OK state.
		/// </summary>
		internal virtual StyledComboBox StaffTypeComboBox
		{
			get
			{
				return this._ComboBox_StaffType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.StaffTypeComboBox_SelectedIndexChanged);
				StyledComboBox comboBox = this._ComboBox_StaffType;
				if (comboBox != null)
				{
					comboBox.SelectedIndexChanged -= handler;
				}
				this._ComboBox_StaffType = value;
				comboBox = this._ComboBox_StaffType;
				if (comboBox != null)
				{
					comboBox.SelectedIndexChanged += handler;
				}
			}
		}

		internal virtual ScaledLabel StaffTypeLabel
		{
			get
			{
				return this._Label_StaffType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label_StaffType = value;
			}
		}

		/// <summary>
		/// Hooks Load before the controls are built. It then adds rows below the e-mail line for
		/// the current mode and grows the form by the same amount, so the buttons stay at the
		/// bottom.
		/// </summary>
		public StaffAccountDialog()
		{
			base.Load += new EventHandler(this.StaffAccountDialog_Load);
			this.InitializeComponent();
			int heightOffset = 0;
			// Upgrade mode takes precedence over offline mode. When neither is set, heightOffset
			// stays 0 and the shifts at the end move nothing.
			if (StartupChecks.IsUpgradeCandidate)
			{
				// Labels and input controls are offset separately because each label's top sits 3
				// pixels below its box's top. For example, the e-mail label at 183 puts the
				// staff-type label at 209, and the e-mail box at 180 puts the combo at 206.
				this.StaffTypeLabel.Top = checked(this.EmailLabel.Top + 26);
				this.StaffTypeComboBox.Top = checked(this.EmailTextBox.Top + 26);
				// The combo is 26 pixels high against 22 for a text box, so this step is 30,
				// placing the Extra01 label at 239 and its box at 236.
				this.Extra01Label.Top = checked(this.StaffTypeLabel.Top + 30);
				this.Extra01TextBox.Top = checked(this.StaffTypeComboBox.Top + 30);
				this.StaffTypeLabel.Visible = true;
				this.StaffTypeComboBox.Visible = true;
				((Label)this.Extra01Label).Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.StaffAccountSectionKey(), StringTable.StaffCodeCaptionKey(), AppConfig.LastFileName);
				// In this mode Extra01 keeps the designer's 50-character limit and full width, and
				// only its caption changes.
				this.Extra01Label.Visible = true;
				this.Extra01TextBox.Visible = true;
				// One 26-pixel row plus one 30-pixel row makes 56, which moves the buttons from
				// 232 to 288.
				heightOffset = 56;
			}
			else if (StartupChecks.IsOfflineMode)
			{
				// Places both extra rows directly under e-mail: labels at 209 and 235, boxes at
				// 206 and 232.
				this.Extra01Label.Top = checked(this.EmailLabel.Top + 26);
				this.Extra01TextBox.Top = checked(this.EmailTextBox.Top + 26);
				this.Extra02Label.Top = checked(this.Extra01Label.Top + 26);
				this.Extra02TextBox.Top = checked(this.Extra01TextBox.Top + 26);
				((Label)this.Extra01Label).Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.StaffAccountSectionKey(), StringTable.Extra01CaptionKey(), AppConfig.LastFileName);
				// Both extra boxes are narrowed to 40 pixels and capped at 2 characters in this
				// mode, overriding the designer's 360 and 50.
				this.Extra01TextBox.Width = 40;
				this.Extra01TextBox.MaxLength = 2;
				this.Extra01Label.Visible = true;
				this.Extra01TextBox.Visible = true;
				((Label)this.Extra02Label).Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.StaffAccountSectionKey(), StringTable.Extra02CaptionKey(), AppConfig.LastFileName);
				this.Extra02TextBox.Width = 40;
				this.Extra02TextBox.MaxLength = 2;
				this.Extra02Label.Visible = true;
				this.Extra02TextBox.Visible = true;
				// Two 26-pixel rows make 52, which puts the buttons at 284.
				heightOffset = 52;
			}
			// The buttons, the outer height and the stored client height all move by the same
			// offset, so the scaled form's recorded size matches the enlarged layout.
			this.CancelButton.Top = checked(this.CancelButton.Top + heightOffset);
			this.OkButton.Top = checked(this.OkButton.Top + heightOffset);
			base.Height = checked(base.Height + heightOffset);
			this.SetClientHeight(checked(this.GetClientHeight() + heightOffset));
		}

		/// <summary>
		/// Setting DialogResult on a modally shown form closes it with Cancel.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Runs three lookups in one call and checks for conflicts in a fixed order. Any conflict
		/// shows an error box and returns without writing, leaving the typed values in place.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			// Each node names the data source, scope and user table. Its Alias joins a qualified
			// column and the escaped, trimmed input with fixed string-table pieces.
			SchemaNode userQuery = new SchemaNode();
			SchemaNode extra01Query = new SchemaNode();
			SchemaNode extra02Query = new SchemaNode();
			SchemaNode[] queries = new SchemaNode[3];
			userQuery.Reset();
			userQuery.Title = StartupChecks.DataSource;
			userQuery.Description = StartupChecks.Scope;
			userQuery.Note = StringTable.UserTable();
			userQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.UserNameColumn());
			userQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.UserNameColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.UserNameTextBox.Text.Trim()) + StringTable.CachedString216();
			extra01Query.Reset();
			extra01Query.Title = StartupChecks.DataSource;
			extra01Query.Description = StartupChecks.Scope;
			extra01Query.Note = StringTable.UserTable();
			// Selects both extra columns. The Alias puts the Extra01 input against each column,
			// joined by the store's OR keyword, so a value already held in either column is
			// reported as taken.
			extra01Query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra01Column()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra02Column());
			extra01Query.Alias = string.Concat(new string[]
			{
				StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra01Column()),
				StringTable.CachedString215(),
				StartupChecks.ActiveStore.EscapeValue(this.Extra01TextBox.Text.Trim()),
				StringTable.CachedString216(),
				StringTable.CachedString217(),
				StartupChecks.ActiveStore.OrKeyword(),
				StringTable.CachedString217(),
				StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra02Column()),
				StringTable.CachedString215(),
				StartupChecks.ActiveStore.EscapeValue(this.Extra01TextBox.Text.Trim()),
				StringTable.CachedString216()
			});
			extra02Query.Reset();
			extra02Query.Title = StartupChecks.DataSource;
			extra02Query.Description = StartupChecks.Scope;
			extra02Query.Note = StringTable.UserTable();
			// Built the same way as the previous node, but from the Extra02 input.
			extra02Query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra01Column()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra02Column());
			extra02Query.Alias = string.Concat(new string[]
			{
				StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra01Column()),
				StringTable.CachedString215(),
				StartupChecks.ActiveStore.EscapeValue(this.Extra02TextBox.Text.Trim()),
				StringTable.CachedString216(),
				StringTable.CachedString217(),
				StartupChecks.ActiveStore.OrKeyword(),
				StringTable.CachedString217(),
				StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), StringTable.Extra02Column()),
				StringTable.CachedString215(),
				StartupChecks.ActiveStore.EscapeValue(this.Extra02TextBox.Text.Trim()),
				StringTable.CachedString216()
			});
			queries[0] = userQuery;
			queries[1] = extra01Query;
			queries[2] = extra02Query;
			// Results are read by position, in the order the nodes were placed in the array.
			DataTable[] array = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
			// An existing row for the user name blocks the insert in every mode, for users and
			// groups alike.
			if (array[0].Rows.Count > 0)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
				MessageBox.Show(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.UserExistsMessageKey(), AppConfig.LastFileName), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// Uses a binary, case-sensitive comparison, so any difference between the two password
			// boxes stops the save.
			if (Operators.CompareString(this.PasswordTextBox.Text, this.RetypePasswordTextBox.Text, false) != 0)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
				MessageBox.Show(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.PasswordMismatchMessageKey(), AppConfig.LastFileName), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The extra lookups run in every mode but are acted on only offline, for user accounts
			// with a non-empty value. An empty Extra01 is never treated as a duplicate.
			if (StartupChecks.IsOfflineMode && this.UserRadio.Checked && this.Extra01TextBox.Text.Trim().Length > 0 && array[1].Rows.Count > 0)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
				MessageBox.Show(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.Extra01ExistsMessageKey(), AppConfig.LastFileName), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			if (StartupChecks.IsOfflineMode && this.UserRadio.Checked && this.Extra02TextBox.Text.Trim().Length > 0 && array[2].Rows.Count > 0)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
				MessageBox.Show(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageSectionKey(), StringTable.Extra02ExistsMessageKey(), AppConfig.LastFileName), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The creation time comes from the store rather than the local clock, and a freshly
			// created token marks the record.
			DateTime dateTime = StartupChecks.ActiveStore.ReadTimestamp();
			string token = Utilities.CreateToken();
			// Adds one empty row to a table shaped like the user table and fills it column by
			// column. Columns not set here keep the row's default values.
			DataTable dataTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.UserTable()));
			dataTable.Rows.Add(new object[0]);
			dataTable.Rows[0][StringTable.UserNameColumn()] = this.UserNameTextBox.Text;
			if (this.UserRadio.Checked)
			{
				// Encrypts the user name, a separator and the password together with the startup
				// key and IV, so the stored value ties the password to this user name.
				dataTable.Rows[0][StringTable.PasswordColumn()] = CryptoHelper.EncryptString(this.UserNameTextBox.Text + StringTable.PasswordSeparator() + this.PasswordTextBox.Text, StartupChecks.CipherKey, StartupChecks.CipherIv);
			}
			dataTable.Rows[0][StringTable.FullNameColumn()] = this.FullNameTextBox.Text;
			if (this.UserRadio.Checked)
			{
				dataTable.Rows[0][StringTable.EmailColumn()] = this.EmailTextBox.Text;
				if (StartupChecks.IsUpgradeCandidate)
				{
					// Index 0 stores the same text as the list's first item, and indexes 1 and 2
					// store the two fixed staff-type values. Any other index, such as -1 with
					// nothing selected, leaves the column unset. Extra01 is stored whatever the
					// type.
					int selectedIndex = ((ComboBox)this.StaffTypeComboBox).SelectedIndex;
					if (selectedIndex != 0)
					{
						if (selectedIndex != 1)
						{
							if (selectedIndex == 2)
							{
								dataTable.Rows[0][StringTable.StaffTypeColumn()] = StringTable.StaffTypeValue2();
							}
						}
						else
						{
							dataTable.Rows[0][StringTable.StaffTypeColumn()] = StringTable.StaffTypeValue1();
						}
					}
					else
					{
						dataTable.Rows[0][StringTable.StaffTypeColumn()] = StringTable.GetText4();
					}
					dataTable.Rows[0][StringTable.Extra01Column()] = this.Extra01TextBox.Text;
				}
				else if (StartupChecks.IsOfflineMode)
				{
					dataTable.Rows[0][StringTable.Extra01Column()] = this.Extra01TextBox.Text;
					dataTable.Rows[0][StringTable.Extra02Column()] = this.Extra02TextBox.Text;
				}
			}
			else
			{
				// For a group, only the name, full name, group flag and audit columns are written;
				// no password or e-mail.
				dataTable.Rows[0][StringTable.IsGroupColumn()] = true;
			}
			dataTable.Rows[0][StringTable.CreatedAtColumn()] = dateTime;
			dataTable.Rows[0][StringTable.CreatedByColumn()] = AppConfig.AuthToken;
			dataTable.Rows[0][StringTable.RecordTokenColumn()] = token;
			// The insert is queued between BeginBatch and RunBatch, so the row is sent only when
			// the batch runs against the data source.
			StartupChecks.ActiveStore.BeginBatch();
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.UserTable(), dataTable);
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			// The dialog stays open after a successful insert, and resetting clears the inputs for
			// the next account.
			this.ResetForm();
		}

		/// <summary>
		/// Only the second option (index 1) takes an Extra01 value. Any other choice makes the box
		/// read-only and overwrites its text with the list's first-item string, so a leftover code
		/// is not saved with another type.
		/// </summary>
		private void StaffTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ComboBox)this.StaffTypeComboBox).SelectedIndex != 1)
			{
				this.Extra01TextBox.SetEditable(false);
				this.Extra01TextBox.Text = StringTable.GetText4();
			}
			else
			{
				this.Extra01TextBox.SetEditable(true);
			}
			this.UpdateOkButtonState();
		}

		/// <summary>
		/// The three options are added only in upgrade mode, and the first uses the same string
		/// that ResetForm writes into cleared fields. ResetForm then runs, checking User and
		/// selecting index 0.
		/// </summary>
		private void StaffAccountDialog_Load(object sender, EventArgs e)
		{
			if (StartupChecks.IsUpgradeCandidate)
			{
				this.StaffTypeComboBox.Items.Clear();
				this.StaffTypeComboBox.Items.Add(StringTable.GetText4());
				this.StaffTypeComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.StaffAccountSectionKey(), StringTable.StaffTypeOption1Key(), AppConfig.LastFileName));
				this.StaffTypeComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.StaffAccountSectionKey(), StringTable.StaffTypeOption2Key(), AppConfig.LastFileName));
			}
			this.ResetForm();
		}

		/// <summary>
		/// Both radios call the same method because changing one flips the other. A single click
		/// can therefore run it twice, which changes nothing since ApplyAccountType only reads the
		/// current state.
		/// </summary>
		private void UserRadio_CheckedChanged(object sender, EventArgs e)
		{
			this.ApplyAccountType();
		}

		private void GroupRadio_CheckedChanged(object sender, EventArgs e)
		{
			this.ApplyAccountType();
		}

		/// <summary>
		/// Groups need no password, e-mail, staff type or extra codes. While Group is checked those
		/// boxes become read-only and the combo is disabled; their text is kept, not cleared.
		/// </summary>
		private void ApplyAccountType()
		{
			if (this.UserRadio.Checked)
			{
				this.PasswordTextBox.SetEditable(true);
				this.RetypePasswordTextBox.SetEditable(true);
				this.EmailTextBox.SetEditable(true);
				this.StaffTypeComboBox.SetEnabled(true);
				this.Extra01TextBox.SetEditable(true);
				this.Extra02TextBox.SetEditable(true);
			}
			else
			{
				this.PasswordTextBox.SetEditable(false);
				this.RetypePasswordTextBox.SetEditable(false);
				this.EmailTextBox.SetEditable(false);
				this.StaffTypeComboBox.SetEnabled(false);
				this.Extra01TextBox.SetEditable(false);
				this.Extra02TextBox.SetEditable(false);
			}
			this.UpdateOkButtonState();
		}

		/// <summary>
		/// Checking User first runs ApplyAccountType, so every input is editable before the texts
		/// are cleared. Setting the index to 0 raises the staff-type handler whenever the index
		/// actually changes, which makes Extra01 read-only again.
		/// </summary>
		private void ResetForm()
		{
			this.UserRadio.Checked = true;
			this.UserNameTextBox.Text = StringTable.GetText4();
			this.PasswordTextBox.Text = StringTable.GetText4();
			this.RetypePasswordTextBox.Text = StringTable.GetText4();
			this.FullNameTextBox.Text = StringTable.GetText4();
			this.EmailTextBox.Text = StringTable.GetText4();
			((ComboBox)this.StaffTypeComboBox).SelectedIndex = 0;
			this.Extra01TextBox.Text = StringTable.GetText4();
			this.Extra02TextBox.Text = StringTable.GetText4();
			// Focus returns to the first field so the next entry can start at once.
			this.UserNameTextBox.Focus();
		}

		/// <summary>
		/// Checks the user name first, then the password and the retype (for users only), then the
		/// full name; the first empty one disables OK. For example, Group checked with name and
		/// full name filled and the password empty gives an enabled button. Lengths are not
		/// trimmed, so a single space counts as filled. The upgrade rule is checked separately:
		/// with staff type index 1, an empty Extra01 also disables OK.
		/// </summary>
		private void UpdateOkButtonState()
		{
			bool flag = true;
			if (this.UserNameTextBox.Text.Length == 0)
			{
				flag = false;
			}
			else if (this.UserRadio.Checked && this.PasswordTextBox.Text.Length == 0)
			{
				flag = false;
			}
			else if (this.UserRadio.Checked && this.RetypePasswordTextBox.Text.Length == 0)
			{
				flag = false;
			}
			else if (this.FullNameTextBox.Text.Length == 0)
			{
				flag = false;
			}
			if (StartupChecks.IsUpgradeCandidate && ((ComboBox)this.StaffTypeComboBox).SelectedIndex == 1 && this.Extra01TextBox.Text.Length == 0)
			{
				flag = false;
			}
			if (flag)
			{
				this.OkButton.Enabled = true;
				return;
			}
			this.OkButton.Enabled = false;
		}

		/// <summary>
		/// Like the other Validating handlers, it only rechecks OK and never sets e.Cancel, so
		/// focus can always leave the field.
		/// </summary>
		private void Extra01TextBox_Validating(object sender, CancelEventArgs e)
		{
			this.UpdateOkButtonState();
		}

		private void Extra02TextBox_Validating(object sender, CancelEventArgs e)
		{
			this.UpdateOkButtonState();
		}

		private void FullNameTextBox_Validating(object sender, CancelEventArgs e)
		{
			this.UpdateOkButtonState();
		}

		private void PasswordTextBox_Validating(object sender, CancelEventArgs e)
		{
			this.UpdateOkButtonState();
		}

		private void RetypePasswordTextBox_Validating(object sender, CancelEventArgs e)
		{
			this.UpdateOkButtonState();
		}

		private void UserNameTextBox_Validating(object sender, CancelEventArgs e)
		{
			this.UpdateOkButtonState();
		}
	}
}
