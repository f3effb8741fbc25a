/*
 * Shows a dialog that either registers a new account from a full set of contact details or checks
 * an existing account code and password, sends the request through Utilities.DownloadText, and
 * keeps up to the first 12 characters of the reply as the result code. InitializeComponent stores
 * each control through its Set accessor. Those accessors attach TextChanged or CheckedChanged
 * handlers, and each handler reruns Form_CheckControls, which enables OK only when every rule for
 * the chosen mode passes. Switching the radios also runs Form_ChangePage, which changes which
 * boxes can be edited and clears all of them. The OK and Cancel clicks set DialogResult, and
 * callers then read GetResultCode.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
	/// <summary>
	/// The two radios inside the status panel choose the mode. With the not-registered radio
	/// checked, the detail fields are edited and sent. With the registered radio checked, only the
	/// account code and password are used.
	/// </summary>
	[DesignerGenerated]
	public class RegistrationForm : ScaledForm
	{
		private IContainer components;
		private ScaledLabel _descriptionLabel;
		private ThemedPictureBox _hLinePictureBox;
		private ScaledLabel _statusLabel;
		private ScalingButton _okButton;
		private ScalingButton _cancelButton;
		private OverwriteTextBox _enNameTextBox;
		private ScaledLabel _enNameLabel;
		private OverwriteTextBox _passwordTextBox;
		private ScaledLabel _passwordLabel;
		private ScaledLabel _contactLabel;
		private OverwriteTextBox _accountCodeTextBox;
		private ScaledLabel _accountCodeLabel;
		private OverwriteTextBox _chNameTextBox;
		private ScaledLabel _chNameLabel;
		private OverwriteTextBox _address1TextBox;
		private ScaledLabel _addressLabel;
		private OverwriteTextBox _address2TextBox;
		private OverwriteTextBox _address3TextBox;
		private OverwriteTextBox _address4TextBox;
		private OverwriteTextBox _contactTextBox;
		private OverwriteTextBox _telephoneTextBox;
		private ScaledLabel _telephoneLabel;
		private OverwriteTextBox _faxTextBox;
		private ScaledLabel _faxLabel;
		private OverwriteTextBox _emailTextBox;
		private ScaledLabel _emailLabel;
		private OverwriteTextBox _passwordRetypeTextBox;
		private ScaledLabel _passwordRetypeLabel;
		private ThemedPanel _statusPanel;
		private ScalableRadioButton _registeredRadio;
		private ScalableRadioButton _notRegisteredRadio;
		/// <summary>
		/// Value returned by GetResultCode. The constructor seeds it with StringTable.GetText4(). A
		/// successful OK click replaces it with up to 12 reply characters, and no other code path
		/// changes it.
		/// </summary>
		private string _resultCode;

		/// <summary>
		/// Disposes the components container only on an explicit dispose. The finally block still
		/// runs base disposal if that call throws.
		/// </summary>
		[DebuggerNonUserCode()]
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

		/// <summary>
		/// Creates every control before setting any property, so a handler raised while properties
		/// are set finds all controls already stored. BeginInit and the two SuspendLayout calls are
		/// paired with EndInit and ResumeLayout(false) at the end, so no layout pass runs on
		/// half-set controls. Every text box uppercases input through CharacterCasing.Upper,
		/// including the two masked password boxes, so the later password comparison sees
		/// uppercased text. OK starts disabled and the not-registered radio starts checked.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetDescriptionLabel(new ScaledLabel());
			this.SetHLinePictureBox(new ThemedPictureBox());
			this.SetStatusLabel(new ScaledLabel());
			this.SetOkButton(new ScalingButton());
			this.SetCancelButton(new ScalingButton());
			this.SetEnNameTextBox(new OverwriteTextBox());
			this.SetEnNameLabel(new ScaledLabel());
			this.SetPasswordTextBox(new OverwriteTextBox());
			this.SetPasswordLabel(new ScaledLabel());
			this.SetContactLabel(new ScaledLabel());
			this.SetAccountCodeTextBox(new OverwriteTextBox());
			this.SetAccountCodeLabel(new ScaledLabel());
			this.SetChNameTextBox(new OverwriteTextBox());
			this.SetChNameLabel(new ScaledLabel());
			this.SetAddress1TextBox(new OverwriteTextBox());
			this.SetAddressLabel(new ScaledLabel());
			this.SetAddress2TextBox(new OverwriteTextBox());
			this.SetAddress3TextBox(new OverwriteTextBox());
			this.SetAddress4TextBox(new OverwriteTextBox());
			this.SetContactTextBox(new OverwriteTextBox());
			this.SetTelephoneTextBox(new OverwriteTextBox());
			this.SetTelephoneLabel(new ScaledLabel());
			this.SetFaxTextBox(new OverwriteTextBox());
			this.SetFaxLabel(new ScaledLabel());
			this.SetEmailTextBox(new OverwriteTextBox());
			this.SetEmailLabel(new ScaledLabel());
			this.SetPasswordRetypeTextBox(new OverwriteTextBox());
			this.SetPasswordRetypeLabel(new ScaledLabel());
			this.SetStatusPanel(new ThemedPanel());
			this.SetRegisteredRadio(new ScalableRadioButton());
			this.SetNotRegisteredRadio(new ScalableRadioButton());

			((ISupportInitialize)GetHLinePictureBox()).BeginInit();
			GetStatusPanel().SuspendLayout();
			base.SuspendLayout();
			GetDescriptionLabel().SetAppendTitleSuffix(true);
			GetDescriptionLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetDescriptionLabel().Location = new Point(11, 11);
			GetDescriptionLabel().Margin = new Padding(2);
			GetDescriptionLabel().Name = StringTable.aBp();
			GetDescriptionLabel().SetLeftOffset(0);
			GetDescriptionLabel().SetWidthOffset(0);
			GetDescriptionLabel().Size = new Size(528, 22);
			GetDescriptionLabel().TabIndex = 0;
			GetDescriptionLabel().Text = StringTable.asm();
			GetDescriptionLabel().SetHintText(StringTable.GetText4());
			GetHLinePictureBox().BackColor = Color.DimGray;
			GetHLinePictureBox().BackgroundImageLayout = ImageLayout.None;
			GetHLinePictureBox().InitialImage = null;
			GetHLinePictureBox().Location = new Point(11, 37);
			GetHLinePictureBox().Margin = new Padding(2);
			GetHLinePictureBox().Name = StringTable.aBq();
			GetHLinePictureBox().WriteStoredMarginX(0);
			GetHLinePictureBox().WriteStoredMarginY(0);
			GetHLinePictureBox().Size = new Size(528, 2);
			GetHLinePictureBox().TabIndex = 2;
			GetHLinePictureBox().TabStop = false;
			GetStatusLabel().SetAppendTitleSuffix(true);
			GetStatusLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetStatusLabel().Location = new Point(11, 52);
			GetStatusLabel().Margin = new Padding(2);
			GetStatusLabel().Name = StringTable.asN();
			GetStatusLabel().SetLeftOffset(0);
			GetStatusLabel().SetWidthOffset(0);
			GetStatusLabel().Size = new Size(147, 22);
			GetStatusLabel().TabIndex = 4;
			GetStatusLabel().Text = StringTable.asn();
			GetStatusLabel().SetHintText(StringTable.GetText4());
			GetOkButton().Armed = true;
			GetOkButton().ScalingEnabled = true;
			GetOkButton().Enabled = false;
			GetOkButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			GetOkButton().HeightOffset = 0;
			GetOkButton().Location = new Point(343, 424);
			GetOkButton().Margin = new Padding(2, 28, 2, 2);
			GetOkButton().Name = StringTable.So();
			GetOkButton().LeftOffset = 0;
			GetOkButton().WidthOffset = 0;
			GetOkButton().Size = new Size(96, 24);
			GetOkButton().TabIndex = 6;
			GetOkButton().Text = StringTable.kL();
			GetOkButton().ToolTipText = StringTable.GetText4();
			GetOkButton().UseVisualStyleBackColor = true;
			GetCancelButton().Armed = true;
			GetCancelButton().ScalingEnabled = true;
			GetCancelButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			GetCancelButton().HeightOffset = 0;
			GetCancelButton().Location = new Point(443, 424);
			GetCancelButton().Margin = new Padding(2, 28, 2, 2);
			GetCancelButton().Name = StringTable.SP();
			GetCancelButton().LeftOffset = 0;
			GetCancelButton().WidthOffset = 0;
			GetCancelButton().Size = new Size(96, 24);
			GetCancelButton().TabIndex = 7;
			GetCancelButton().Text = StringTable.kl();
			GetCancelButton().ToolTipText = StringTable.GetText4();
			GetCancelButton().UseVisualStyleBackColor = true;
			GetEnNameTextBox().SetEditable(true);
			GetEnNameTextBox().BackColor = SystemColors.Window;
			GetEnNameTextBox().SetDefaultBackColor(SystemColors.Window);
			GetEnNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetEnNameTextBox().CharacterCasing = CharacterCasing.Upper;
			GetEnNameTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetEnNameTextBox().ForeColor = SystemColors.WindowText;
			GetEnNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetEnNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetEnNameTextBox().SetChangedSinceEnter(false);
			GetEnNameTextBox().SetCursorPosition(0);
			GetEnNameTextBox().Location = new Point(162, 153);
			GetEnNameTextBox().Margin = new Padding(2);
			GetEnNameTextBox().MaxLength = 100;
			GetEnNameTextBox().Name = StringTable.aBR();
			GetEnNameTextBox().SetLastSelectionStart(0);
			GetEnNameTextBox().SetLastSelectionLength(0);
			GetEnNameTextBox().Size = new Size(377, 22);
			GetEnNameTextBox().TabIndex = 12;
			GetEnNameTextBox().SetStoredTag(StringTable.GetText4());
			GetEnNameTextBox().WordWrap = false;
			GetEnNameLabel().SetAppendTitleSuffix(true);
			GetEnNameLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetEnNameLabel().Location = new Point(11, 156);
			GetEnNameLabel().Margin = new Padding(2);
			GetEnNameLabel().Name = StringTable.aBr();
			GetEnNameLabel().SetLeftOffset(0);
			GetEnNameLabel().SetWidthOffset(0);
			GetEnNameLabel().Size = new Size(147, 22);
			GetEnNameLabel().TabIndex = 11;
			GetEnNameLabel().Text = StringTable.WX();
			GetEnNameLabel().SetHintText(StringTable.GetText4());
			GetPasswordTextBox().SetEditable(true);
			GetPasswordTextBox().BackColor = SystemColors.Window;
			GetPasswordTextBox().SetDefaultBackColor(SystemColors.Window);
			GetPasswordTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetPasswordTextBox().CharacterCasing = CharacterCasing.Upper;
			GetPasswordTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetPasswordTextBox().ForeColor = SystemColors.WindowText;
			GetPasswordTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetPasswordTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetPasswordTextBox().SetChangedSinceEnter(false);
			GetPasswordTextBox().SetCursorPosition(0);
			GetPasswordTextBox().Location = new Point(162, 101);
			GetPasswordTextBox().Margin = new Padding(2);
			GetPasswordTextBox().MaxLength = 24;
			GetPasswordTextBox().Name = StringTable.aQP();
			GetPasswordTextBox().SetLastSelectionStart(0);
			GetPasswordTextBox().SetLastSelectionLength(0);
			GetPasswordTextBox().Size = new Size(149, 22);
			GetPasswordTextBox().TabIndex = 14;
			GetPasswordTextBox().SetStoredTag(StringTable.GetText4());
			GetPasswordTextBox().UseSystemPasswordChar = true;
			GetPasswordTextBox().WordWrap = false;
			GetPasswordLabel().SetAppendTitleSuffix(true);
			GetPasswordLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetPasswordLabel().Location = new Point(11, 104);
			GetPasswordLabel().Margin = new Padding(2);
			GetPasswordLabel().Name = StringTable.aQp();
			GetPasswordLabel().SetLeftOffset(0);
			GetPasswordLabel().SetWidthOffset(0);
			GetPasswordLabel().Size = new Size(147, 22);
			GetPasswordLabel().TabIndex = 13;
			GetPasswordLabel().Text = StringTable.aCp();
			GetPasswordLabel().SetHintText(StringTable.GetText4());
			GetContactLabel().SetAppendTitleSuffix(true);
			GetContactLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetContactLabel().Location = new Point(11, 297);
			GetContactLabel().Margin = new Padding(2);
			GetContactLabel().Name = StringTable.wH();
			GetContactLabel().SetLeftOffset(0);
			GetContactLabel().SetWidthOffset(0);
			GetContactLabel().Size = new Size(147, 22);
			GetContactLabel().TabIndex = 22;
			GetContactLabel().Text = StringTable.asO();
			GetContactLabel().SetHintText(StringTable.GetText4());
			GetAccountCodeTextBox().SetEditable(true);
			GetAccountCodeTextBox().BackColor = SystemColors.Window;
			GetAccountCodeTextBox().SetDefaultBackColor(SystemColors.Window);
			GetAccountCodeTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetAccountCodeTextBox().CharacterCasing = CharacterCasing.Upper;
			GetAccountCodeTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAccountCodeTextBox().ForeColor = SystemColors.WindowText;
			GetAccountCodeTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetAccountCodeTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetAccountCodeTextBox().SetChangedSinceEnter(false);
			GetAccountCodeTextBox().SetCursorPosition(0);
			GetAccountCodeTextBox().Location = new Point(162, 75);
			GetAccountCodeTextBox().Margin = new Padding(2);
			GetAccountCodeTextBox().MaxLength = 12;
			GetAccountCodeTextBox().Name = StringTable.aso();
			GetAccountCodeTextBox().SetLastSelectionStart(0);
			GetAccountCodeTextBox().SetLastSelectionLength(0);
			GetAccountCodeTextBox().Size = new Size(149, 22);
			GetAccountCodeTextBox().TabIndex = 28;
			GetAccountCodeTextBox().SetStoredTag(StringTable.GetText4());
			GetAccountCodeTextBox().WordWrap = false;
			GetAccountCodeLabel().SetAppendTitleSuffix(true);
			GetAccountCodeLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAccountCodeLabel().Location = new Point(11, 78);
			GetAccountCodeLabel().Margin = new Padding(2);
			GetAccountCodeLabel().Name = StringTable.asP();
			GetAccountCodeLabel().SetLeftOffset(0);
			GetAccountCodeLabel().SetWidthOffset(0);
			GetAccountCodeLabel().Size = new Size(147, 22);
			GetAccountCodeLabel().TabIndex = 27;
			GetAccountCodeLabel().Text = StringTable.To();
			GetAccountCodeLabel().SetHintText(StringTable.GetText4());
			GetChNameTextBox().SetEditable(true);
			GetChNameTextBox().BackColor = SystemColors.Window;
			GetChNameTextBox().SetDefaultBackColor(SystemColors.Window);
			GetChNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetChNameTextBox().CharacterCasing = CharacterCasing.Upper;
			GetChNameTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetChNameTextBox().ForeColor = SystemColors.WindowText;
			GetChNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetChNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetChNameTextBox().SetChangedSinceEnter(false);
			GetChNameTextBox().SetCursorPosition(0);
			GetChNameTextBox().Location = new Point(162, 179);
			GetChNameTextBox().Margin = new Padding(2);
			GetChNameTextBox().MaxLength = 100;
			GetChNameTextBox().Name = StringTable.aBT();
			GetChNameTextBox().SetLastSelectionStart(0);
			GetChNameTextBox().SetLastSelectionLength(0);
			GetChNameTextBox().Size = new Size(377, 22);
			GetChNameTextBox().TabIndex = 30;
			GetChNameTextBox().SetStoredTag(StringTable.GetText4());
			GetChNameTextBox().WordWrap = false;
			GetChNameLabel().SetAppendTitleSuffix(true);
			GetChNameLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetChNameLabel().Location = new Point(11, 182);
			GetChNameLabel().Margin = new Padding(2);
			GetChNameLabel().Name = StringTable.aBt();
			GetChNameLabel().SetLeftOffset(0);
			GetChNameLabel().SetWidthOffset(0);
			GetChNameLabel().Size = new Size(147, 22);
			GetChNameLabel().TabIndex = 29;
			GetChNameLabel().Text = StringTable.Ww();
			GetChNameLabel().SetHintText(StringTable.GetText4());
			GetAddress1TextBox().SetEditable(true);
			GetAddress1TextBox().BackColor = SystemColors.Window;
			GetAddress1TextBox().SetDefaultBackColor(SystemColors.Window);
			GetAddress1TextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetAddress1TextBox().CharacterCasing = CharacterCasing.Upper;
			GetAddress1TextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAddress1TextBox().ForeColor = SystemColors.WindowText;
			GetAddress1TextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetAddress1TextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetAddress1TextBox().SetChangedSinceEnter(false);
			GetAddress1TextBox().SetCursorPosition(0);
			GetAddress1TextBox().Location = new Point(162, 205);
			GetAddress1TextBox().Margin = new Padding(2);
			GetAddress1TextBox().MaxLength = 50;
			GetAddress1TextBox().Name = StringTable.Wx();
			GetAddress1TextBox().SetLastSelectionStart(0);
			GetAddress1TextBox().SetLastSelectionLength(0);
			GetAddress1TextBox().Size = new Size(377, 22);
			GetAddress1TextBox().TabIndex = 32;
			GetAddress1TextBox().SetStoredTag(StringTable.GetText4());
			GetAddress1TextBox().WordWrap = false;
			GetAddressLabel().SetAppendTitleSuffix(true);
			GetAddressLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAddressLabel().Location = new Point(11, 208);
			GetAddressLabel().Margin = new Padding(2);
			GetAddressLabel().Name = StringTable.WY();
			GetAddressLabel().SetLeftOffset(0);
			GetAddressLabel().SetWidthOffset(0);
			GetAddressLabel().Size = new Size(147, 22);
			GetAddressLabel().TabIndex = 31;
			GetAddressLabel().Text = StringTable.Wy();
			GetAddressLabel().SetHintText(StringTable.GetText4());
			GetAddress2TextBox().SetEditable(true);
			GetAddress2TextBox().BackColor = SystemColors.Window;
			GetAddress2TextBox().SetDefaultBackColor(SystemColors.Window);
			GetAddress2TextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetAddress2TextBox().CharacterCasing = CharacterCasing.Upper;
			GetAddress2TextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAddress2TextBox().ForeColor = SystemColors.WindowText;
			GetAddress2TextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetAddress2TextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetAddress2TextBox().SetChangedSinceEnter(false);
			GetAddress2TextBox().SetCursorPosition(0);
			GetAddress2TextBox().Location = new Point(162, 226);
			GetAddress2TextBox().Margin = new Padding(2);
			GetAddress2TextBox().MaxLength = 50;
			GetAddress2TextBox().Name = StringTable.WZ();
			GetAddress2TextBox().SetLastSelectionStart(0);
			GetAddress2TextBox().SetLastSelectionLength(0);
			GetAddress2TextBox().Size = new Size(377, 22);
			GetAddress2TextBox().TabIndex = 33;
			GetAddress2TextBox().SetStoredTag(StringTable.GetText4());
			GetAddress2TextBox().WordWrap = false;
			GetAddress3TextBox().SetEditable(true);
			GetAddress3TextBox().BackColor = SystemColors.Window;
			GetAddress3TextBox().SetDefaultBackColor(SystemColors.Window);
			GetAddress3TextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetAddress3TextBox().CharacterCasing = CharacterCasing.Upper;
			GetAddress3TextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAddress3TextBox().ForeColor = SystemColors.WindowText;
			GetAddress3TextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetAddress3TextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetAddress3TextBox().SetChangedSinceEnter(false);
			GetAddress3TextBox().SetCursorPosition(0);
			GetAddress3TextBox().Location = new Point(162, 247);
			GetAddress3TextBox().Margin = new Padding(2);
			GetAddress3TextBox().MaxLength = 50;
			GetAddress3TextBox().Name = StringTable.Wz();
			GetAddress3TextBox().SetLastSelectionStart(0);
			GetAddress3TextBox().SetLastSelectionLength(0);
			GetAddress3TextBox().Size = new Size(377, 22);
			GetAddress3TextBox().TabIndex = 34;
			GetAddress3TextBox().SetStoredTag(StringTable.GetText4());
			GetAddress3TextBox().WordWrap = false;
			GetAddress4TextBox().SetEditable(true);
			GetAddress4TextBox().BackColor = SystemColors.Window;
			GetAddress4TextBox().SetDefaultBackColor(SystemColors.Window);
			GetAddress4TextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetAddress4TextBox().CharacterCasing = CharacterCasing.Upper;
			GetAddress4TextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetAddress4TextBox().ForeColor = SystemColors.WindowText;
			GetAddress4TextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetAddress4TextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetAddress4TextBox().SetChangedSinceEnter(false);
			GetAddress4TextBox().SetCursorPosition(0);
			GetAddress4TextBox().Location = new Point(162, 268);
			GetAddress4TextBox().Margin = new Padding(2);
			GetAddress4TextBox().MaxLength = 50;
			GetAddress4TextBox().Name = StringTable.wA();
			GetAddress4TextBox().SetLastSelectionStart(0);
			GetAddress4TextBox().SetLastSelectionLength(0);
			GetAddress4TextBox().Size = new Size(377, 22);
			GetAddress4TextBox().TabIndex = 35;
			GetAddress4TextBox().SetStoredTag(StringTable.GetText4());
			GetAddress4TextBox().WordWrap = false;
			GetContactTextBox().SetEditable(true);
			GetContactTextBox().BackColor = SystemColors.Window;
			GetContactTextBox().SetDefaultBackColor(SystemColors.Window);
			GetContactTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetContactTextBox().CharacterCasing = CharacterCasing.Upper;
			GetContactTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetContactTextBox().ForeColor = SystemColors.WindowText;
			GetContactTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetContactTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetContactTextBox().SetChangedSinceEnter(false);
			GetContactTextBox().SetCursorPosition(0);
			GetContactTextBox().Location = new Point(162, 294);
			GetContactTextBox().Margin = new Padding(2);
			GetContactTextBox().MaxLength = 50;
			GetContactTextBox().Name = StringTable.wg();
			GetContactTextBox().SetLastSelectionStart(0);
			GetContactTextBox().SetLastSelectionLength(0);
			GetContactTextBox().Size = new Size(377, 22);
			GetContactTextBox().TabIndex = 36;
			GetContactTextBox().SetStoredTag(StringTable.GetText4());
			GetContactTextBox().WordWrap = false;
			GetTelephoneTextBox().SetEditable(true);
			GetTelephoneTextBox().BackColor = SystemColors.Window;
			GetTelephoneTextBox().SetDefaultBackColor(SystemColors.Window);
			GetTelephoneTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetTelephoneTextBox().CharacterCasing = CharacterCasing.Upper;
			GetTelephoneTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetTelephoneTextBox().ForeColor = SystemColors.WindowText;
			GetTelephoneTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetTelephoneTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetTelephoneTextBox().SetChangedSinceEnter(false);
			GetTelephoneTextBox().SetCursorPosition(0);
			GetTelephoneTextBox().Location = new Point(162, 320);
			GetTelephoneTextBox().Margin = new Padding(2);
			GetTelephoneTextBox().MaxLength = 50;
			GetTelephoneTextBox().Name = StringTable.wC();
			GetTelephoneTextBox().SetLastSelectionStart(0);
			GetTelephoneTextBox().SetLastSelectionLength(0);
			GetTelephoneTextBox().Size = new Size(377, 22);
			GetTelephoneTextBox().TabIndex = 38;
			GetTelephoneTextBox().SetStoredTag(StringTable.GetText4());
			GetTelephoneTextBox().WordWrap = false;
			GetTelephoneLabel().SetAppendTitleSuffix(true);
			GetTelephoneLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetTelephoneLabel().Location = new Point(11, 323);
			GetTelephoneLabel().Margin = new Padding(2);
			GetTelephoneLabel().Name = StringTable.wc();
			GetTelephoneLabel().SetLeftOffset(0);
			GetTelephoneLabel().SetWidthOffset(0);
			GetTelephoneLabel().Size = new Size(147, 22);
			GetTelephoneLabel().TabIndex = 37;
			GetTelephoneLabel().Text = StringTable.wD();
			GetTelephoneLabel().SetHintText(StringTable.GetText4());
			GetFaxTextBox().SetEditable(true);
			GetFaxTextBox().BackColor = SystemColors.Window;
			GetFaxTextBox().SetDefaultBackColor(SystemColors.Window);
			GetFaxTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetFaxTextBox().CharacterCasing = CharacterCasing.Upper;
			GetFaxTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetFaxTextBox().ForeColor = SystemColors.WindowText;
			GetFaxTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetFaxTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetFaxTextBox().SetChangedSinceEnter(false);
			GetFaxTextBox().SetCursorPosition(0);
			GetFaxTextBox().Location = new Point(162, 346);
			GetFaxTextBox().Margin = new Padding(2);
			GetFaxTextBox().MaxLength = 50;
			GetFaxTextBox().Name = StringTable.wI();
			GetFaxTextBox().SetLastSelectionStart(0);
			GetFaxTextBox().SetLastSelectionLength(0);
			GetFaxTextBox().Size = new Size(377, 22);
			GetFaxTextBox().TabIndex = 40;
			GetFaxTextBox().SetStoredTag(StringTable.GetText4());
			GetFaxTextBox().WordWrap = false;
			GetFaxLabel().SetAppendTitleSuffix(true);
			GetFaxLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetFaxLabel().Location = new Point(11, 349);
			GetFaxLabel().Margin = new Padding(2);
			GetFaxLabel().Name = StringTable.wi();
			GetFaxLabel().SetLeftOffset(0);
			GetFaxLabel().SetWidthOffset(0);
			GetFaxLabel().Size = new Size(147, 22);
			GetFaxLabel().TabIndex = 39;
			GetFaxLabel().Text = StringTable.wJ();
			GetFaxLabel().SetHintText(StringTable.GetText4());
			GetEmailTextBox().SetEditable(true);
			GetEmailTextBox().BackColor = SystemColors.Window;
			GetEmailTextBox().SetDefaultBackColor(SystemColors.Window);
			GetEmailTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetEmailTextBox().CharacterCasing = CharacterCasing.Upper;
			GetEmailTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetEmailTextBox().ForeColor = SystemColors.WindowText;
			GetEmailTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetEmailTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetEmailTextBox().SetChangedSinceEnter(false);
			GetEmailTextBox().SetCursorPosition(0);
			GetEmailTextBox().Location = new Point(162, 372);
			GetEmailTextBox().Margin = new Padding(2);
			GetEmailTextBox().MaxLength = 50;
			GetEmailTextBox().Name = StringTable.wF();
			GetEmailTextBox().SetLastSelectionStart(0);
			GetEmailTextBox().SetLastSelectionLength(0);
			GetEmailTextBox().Size = new Size(377, 22);
			GetEmailTextBox().TabIndex = 42;
			GetEmailTextBox().SetStoredTag(StringTable.GetText4());
			GetEmailTextBox().WordWrap = false;
			GetEmailLabel().SetAppendTitleSuffix(true);
			GetEmailLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetEmailLabel().Location = new Point(11, 375);
			GetEmailLabel().Margin = new Padding(2);
			GetEmailLabel().Name = StringTable.wf();
			GetEmailLabel().SetLeftOffset(0);
			GetEmailLabel().SetWidthOffset(0);
			GetEmailLabel().Size = new Size(147, 22);
			GetEmailLabel().TabIndex = 41;
			GetEmailLabel().Text = StringTable.aSq();
			GetEmailLabel().SetHintText(StringTable.GetText4());
			GetPasswordRetypeTextBox().SetEditable(true);
			GetPasswordRetypeTextBox().BackColor = SystemColors.Window;
			GetPasswordRetypeTextBox().SetDefaultBackColor(SystemColors.Window);
			GetPasswordRetypeTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetPasswordRetypeTextBox().CharacterCasing = CharacterCasing.Upper;
			GetPasswordRetypeTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetPasswordRetypeTextBox().ForeColor = SystemColors.WindowText;
			GetPasswordRetypeTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetPasswordRetypeTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetPasswordRetypeTextBox().SetChangedSinceEnter(false);
			GetPasswordRetypeTextBox().SetCursorPosition(0);
			GetPasswordRetypeTextBox().Location = new Point(162, 127);
			GetPasswordRetypeTextBox().Margin = new Padding(2);
			GetPasswordRetypeTextBox().MaxLength = 12;
			GetPasswordRetypeTextBox().Name = StringTable.asp();
			GetPasswordRetypeTextBox().SetLastSelectionStart(0);
			GetPasswordRetypeTextBox().SetLastSelectionLength(0);
			GetPasswordRetypeTextBox().Size = new Size(149, 22);
			GetPasswordRetypeTextBox().TabIndex = 44;
			GetPasswordRetypeTextBox().SetStoredTag(StringTable.GetText4());
			GetPasswordRetypeTextBox().UseSystemPasswordChar = true;
			GetPasswordRetypeTextBox().WordWrap = false;
			GetPasswordRetypeLabel().SetAppendTitleSuffix(true);
			GetPasswordRetypeLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetPasswordRetypeLabel().Location = new Point(11, 130);
			GetPasswordRetypeLabel().Margin = new Padding(2);
			GetPasswordRetypeLabel().Name = StringTable.asQ();
			GetPasswordRetypeLabel().SetLeftOffset(0);
			GetPasswordRetypeLabel().SetWidthOffset(0);
			GetPasswordRetypeLabel().Size = new Size(147, 22);
			GetPasswordRetypeLabel().TabIndex = 43;
			GetPasswordRetypeLabel().Text = StringTable.asq();
			GetPasswordRetypeLabel().SetHintText(StringTable.GetText4());
			GetStatusPanel().WriteEnabledState(true);
			GetStatusPanel().BackColor = Color.FromArgb(255, 255, 255);
			GetStatusPanel().WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
			GetStatusPanel().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
			GetStatusPanel().Controls.Add(GetRegisteredRadio());
			GetStatusPanel().Controls.Add(GetNotRegisteredRadio());
			GetStatusPanel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetStatusPanel().WriteStoredMarginX(0);
			GetStatusPanel().Location = new Point(162, 50);
			GetStatusPanel().Margin = new Padding(2);
			GetStatusPanel().Name = StringTable.asR();
			GetStatusPanel().WriteStoredMarginY(0);
			GetStatusPanel().WriteStoredMarginZ(0);
			GetStatusPanel().Size = new Size(377, 22);
			GetStatusPanel().TabIndex = 47;
			GetRegisteredRadio().SetControlEnabled(true);
			GetRegisteredRadio().SetScaleText(true);
			GetRegisteredRadio().BackColor = Color.FromArgb(255, 255, 255);
			GetRegisteredRadio().SetEnabledBackColor(Color.FromArgb(255, 255, 255));
			GetRegisteredRadio().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			GetRegisteredRadio().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetRegisteredRadio().Location = new Point(153, 0);
			GetRegisteredRadio().Margin = new Padding(2);
			GetRegisteredRadio().Name = StringTable.asr();
			GetRegisteredRadio().SetLeftInset(0);
			GetRegisteredRadio().SetWidthInset(0);
			GetRegisteredRadio().Size = new Size(149, 22);
			GetRegisteredRadio().TabIndex = 47;
			GetRegisteredRadio().Text = StringTable.asS();
			GetRegisteredRadio().SetStateKey(StringTable.GetText4());
			GetRegisteredRadio().UseVisualStyleBackColor = false;
			GetNotRegisteredRadio().SetControlEnabled(true);
			GetNotRegisteredRadio().SetScaleText(true);
			GetNotRegisteredRadio().BackColor = Color.FromArgb(255, 255, 255);
			GetNotRegisteredRadio().SetEnabledBackColor(Color.FromArgb(255, 255, 255));
			GetNotRegisteredRadio().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			GetNotRegisteredRadio().Checked = true;
			GetNotRegisteredRadio().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			GetNotRegisteredRadio().Location = new Point(0, 0);
			GetNotRegisteredRadio().Margin = new Padding(2);
			GetNotRegisteredRadio().Name = StringTable.ass();
			GetNotRegisteredRadio().SetLeftInset(0);
			GetNotRegisteredRadio().SetWidthInset(0);
			GetNotRegisteredRadio().Size = new Size(149, 22);
			GetNotRegisteredRadio().TabIndex = 46;
			GetNotRegisteredRadio().TabStop = true;
			GetNotRegisteredRadio().Text = StringTable.asT();
			GetNotRegisteredRadio().SetStateKey(StringTable.GetText4());
			GetNotRegisteredRadio().UseVisualStyleBackColor = false;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(550, 459);
			this.SetClientHeight(459);
			this.SetClientWidth(550);
			this.ControlBox = false;
			this.Controls.Add(GetStatusPanel());
			this.Controls.Add(GetPasswordRetypeTextBox());
			this.Controls.Add(GetPasswordRetypeLabel());
			this.Controls.Add(GetEmailTextBox());
			this.Controls.Add(GetEmailLabel());
			this.Controls.Add(GetFaxTextBox());
			this.Controls.Add(GetFaxLabel());
			this.Controls.Add(GetTelephoneTextBox());
			this.Controls.Add(GetTelephoneLabel());
			this.Controls.Add(GetContactTextBox());
			this.Controls.Add(GetAddress4TextBox());
			this.Controls.Add(GetAddress3TextBox());
			this.Controls.Add(GetAddress2TextBox());
			this.Controls.Add(GetAddress1TextBox());
			this.Controls.Add(GetAddressLabel());
			this.Controls.Add(GetChNameTextBox());
			this.Controls.Add(GetChNameLabel());
			this.Controls.Add(GetAccountCodeTextBox());
			this.Controls.Add(GetAccountCodeLabel());
			this.Controls.Add(GetContactLabel());
			this.Controls.Add(GetPasswordTextBox());
			this.Controls.Add(GetPasswordLabel());
			this.Controls.Add(GetEnNameTextBox());
			this.Controls.Add(GetEnNameLabel());
			this.Controls.Add(GetCancelButton());
			this.Controls.Add(GetOkButton());
			this.Controls.Add(GetStatusLabel());
			this.Controls.Add(GetHLinePictureBox());
			this.Controls.Add(GetDescriptionLabel());
			this.Name = StringTable.ast();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.oP();
			((ISupportInitialize)GetHLinePictureBox()).EndInit();
			GetStatusPanel().ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Each control has a getter and setter pair. Plain setters only store the reference.
		/// Setters for the buttons, text boxes and radios also move their event handler from the
		/// old control to the new one.
		/// </summary>
		internal virtual ScaledLabel GetDescriptionLabel()
		{
			ScaledLabel result = this._descriptionLabel;
			return result;
		}

		/// <summary>
		/// Synchronized makes the setter lock on the form instance, so two threads cannot
		/// interleave the swap of one control.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetDescriptionLabel(ScaledLabel value)
		{
			this._descriptionLabel = value;
		}

		internal virtual ThemedPictureBox GetHLinePictureBox()
		{
			ThemedPictureBox result = this._hLinePictureBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetHLinePictureBox(ThemedPictureBox value)
		{
			this._hLinePictureBox = value;
		}

		internal virtual ScaledLabel GetStatusLabel()
		{
			ScaledLabel result = this._statusLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetStatusLabel(ScaledLabel value)
		{
			this._statusLabel = value;
		}

		internal virtual ScalingButton GetOkButton()
		{
			ScalingButton result = this._okButton;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetOkButton(ScalingButton value)
		{
			// A freshly created delegate can still remove an earlier subscription, because
			// delegates for the same method and target compare equal.
			EventHandler value2 = new EventHandler(Button_OK_Click);

			ScalingButton button = this._okButton;
			if (button != null)
			{
				// Unsubscribing the replaced button first means it stops raising Button_OK_Click.
				// Setting the same button twice therefore still leaves one subscription, not two.
				button.Click -= value2;
			}

			this._okButton = value;

			button = this._okButton;
			if (button != null)
			{
				button.Click += value2;
			}
		}

		internal virtual ScalingButton GetCancelButton()
		{
			ScalingButton result = this._cancelButton;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCancelButton(ScalingButton value)
		{
			// Same swap pattern as the OK button, wiring Button_Cancel_Click to the Click event.
			EventHandler value2 = new EventHandler(Button_Cancel_Click);

			ScalingButton button = this._cancelButton;
			if (button != null)
			{
				button.Click -= value2;
			}

			this._cancelButton = value;

			button = this._cancelButton;
			if (button != null)
			{
				button.Click += value2;
			}
		}

		internal virtual OverwriteTextBox GetEnNameTextBox()
		{
			OverwriteTextBox result = this._enNameTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEnNameTextBox(OverwriteTextBox value)
		{
			// From here on, every text box setter follows the same swap pattern for TextChanged.
			// Each wired handler only reruns the OK check.
			EventHandler value2 = new EventHandler(TextBox_EnName_Changed);

			OverwriteTextBox textBox = this._enNameTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._enNameTextBox = value;

			textBox = this._enNameTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetEnNameLabel()
		{
			ScaledLabel result = this._enNameLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEnNameLabel(ScaledLabel value)
		{
			this._enNameLabel = value;
		}

		internal virtual OverwriteTextBox GetPasswordTextBox()
		{
			OverwriteTextBox result = this._passwordTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPasswordTextBox(OverwriteTextBox value)
		{
			// The password box takes part in both modes, so its changes matter whichever radio is
			// checked.
			EventHandler value2 = new EventHandler(TextBox_Password_Changed);

			OverwriteTextBox textBox = this._passwordTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._passwordTextBox = value;

			textBox = this._passwordTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetPasswordLabel()
		{
			ScaledLabel result = this._passwordLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPasswordLabel(ScaledLabel value)
		{
			this._passwordLabel = value;
		}

		internal virtual ScaledLabel GetContactLabel()
		{
			ScaledLabel result = this._contactLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetContactLabel(ScaledLabel value)
		{
			this._contactLabel = value;
		}

		internal virtual OverwriteTextBox GetAccountCodeTextBox()
		{
			OverwriteTextBox result = this._accountCodeTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAccountCodeTextBox(OverwriteTextBox value)
		{
			// The account code only counts toward enabling OK when the registered radio is
			// checked.
			EventHandler value2 = new EventHandler(TextBox_AccountCode_Changed);

			OverwriteTextBox textBox = this._accountCodeTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._accountCodeTextBox = value;

			textBox = this._accountCodeTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetAccountCodeLabel()
		{
			ScaledLabel result = this._accountCodeLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAccountCodeLabel(ScaledLabel value)
		{
			this._accountCodeLabel = value;
		}

		internal virtual OverwriteTextBox GetChNameTextBox()
		{
			OverwriteTextBox result = this._chNameTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetChNameTextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_ChName_Changed);

			OverwriteTextBox textBox = this._chNameTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._chNameTextBox = value;

			textBox = this._chNameTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetChNameLabel()
		{
			ScaledLabel result = this._chNameLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetChNameLabel(ScaledLabel value)
		{
			this._chNameLabel = value;
		}

		internal virtual OverwriteTextBox GetAddress1TextBox()
		{
			OverwriteTextBox result = this._address1TextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAddress1TextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Address1_Changed);

			OverwriteTextBox textBox = this._address1TextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._address1TextBox = value;

			textBox = this._address1TextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetAddressLabel()
		{
			ScaledLabel result = this._addressLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAddressLabel(ScaledLabel value)
		{
			this._addressLabel = value;
		}

		internal virtual OverwriteTextBox GetAddress2TextBox()
		{
			OverwriteTextBox result = this._address2TextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAddress2TextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Address2_Changed);

			OverwriteTextBox textBox = this._address2TextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._address2TextBox = value;

			textBox = this._address2TextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual OverwriteTextBox GetAddress3TextBox()
		{
			OverwriteTextBox result = this._address3TextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAddress3TextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Address3_Changed);

			OverwriteTextBox textBox = this._address3TextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._address3TextBox = value;

			textBox = this._address3TextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual OverwriteTextBox GetAddress4TextBox()
		{
			OverwriteTextBox result = this._address4TextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetAddress4TextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Address4_Changed);

			OverwriteTextBox textBox = this._address4TextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._address4TextBox = value;

			textBox = this._address4TextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual OverwriteTextBox GetContactTextBox()
		{
			OverwriteTextBox result = this._contactTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetContactTextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Contact_Changed);

			OverwriteTextBox textBox = this._contactTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._contactTextBox = value;

			textBox = this._contactTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual OverwriteTextBox GetTelephoneTextBox()
		{
			OverwriteTextBox result = this._telephoneTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTelephoneTextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Telephone_Changed);

			OverwriteTextBox textBox = this._telephoneTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._telephoneTextBox = value;

			textBox = this._telephoneTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetTelephoneLabel()
		{
			ScaledLabel result = this._telephoneLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTelephoneLabel(ScaledLabel value)
		{
			this._telephoneLabel = value;
		}

		internal virtual OverwriteTextBox GetFaxTextBox()
		{
			OverwriteTextBox result = this._faxTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFaxTextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Fax_Changed);

			OverwriteTextBox textBox = this._faxTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._faxTextBox = value;

			textBox = this._faxTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetFaxLabel()
		{
			ScaledLabel result = this._faxLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFaxLabel(ScaledLabel value)
		{
			this._faxLabel = value;
		}

		internal virtual OverwriteTextBox GetEmailTextBox()
		{
			OverwriteTextBox result = this._emailTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEmailTextBox(OverwriteTextBox value)
		{
			EventHandler value2 = new EventHandler(TextBox_Email_Changed);

			OverwriteTextBox textBox = this._emailTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._emailTextBox = value;

			textBox = this._emailTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetEmailLabel()
		{
			ScaledLabel result = this._emailLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEmailLabel(ScaledLabel value)
		{
			this._emailLabel = value;
		}

		internal virtual OverwriteTextBox GetPasswordRetypeTextBox()
		{
			OverwriteTextBox result = this._passwordRetypeTextBox;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPasswordRetypeTextBox(OverwriteTextBox value)
		{
			// The retype box is checked against the password box for exact equality in
			// not-registered mode.
			EventHandler value2 = new EventHandler(TextBox_PasswordRetype_Changed);

			OverwriteTextBox textBox = this._passwordRetypeTextBox;
			if (textBox != null)
			{
				textBox.TextChanged -= value2;
			}

			this._passwordRetypeTextBox = value;

			textBox = this._passwordRetypeTextBox;
			if (textBox != null)
			{
				textBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel GetPasswordRetypeLabel()
		{
			ScaledLabel result = this._passwordRetypeLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPasswordRetypeLabel(ScaledLabel value)
		{
			this._passwordRetypeLabel = value;
		}

		internal virtual ThemedPanel GetStatusPanel()
		{
			ThemedPanel result = this._statusPanel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetStatusPanel(ThemedPanel value)
		{
			this._statusPanel = value;
		}

		internal virtual ScalableRadioButton GetRegisteredRadio()
		{
			ScalableRadioButton result = this._registeredRadio;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetRegisteredRadio(ScalableRadioButton value)
		{
			// Switching radios raises CheckedChanged on both buttons, so Form_ChangePage and
			// Form_CheckControls can run once per radio on a single switch. Both methods read the
			// radios' current states, so the repeat leaves the same result.
			EventHandler value2 = new EventHandler(Radio_Registered_CheckedChanged);

			ScalableRadioButton radio = this._registeredRadio;
			if (radio != null)
			{
				radio.CheckedChanged -= value2;
			}

			this._registeredRadio = value;

			radio = this._registeredRadio;
			if (radio != null)
			{
				radio.CheckedChanged += value2;
			}
		}

		internal virtual ScalableRadioButton GetNotRegisteredRadio()
		{
			ScalableRadioButton result = this._notRegisteredRadio;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNotRegisteredRadio(ScalableRadioButton value)
		{
			EventHandler value2 = new EventHandler(Radio_NotRegistered_CheckedChanged);

			ScalableRadioButton radio = this._notRegisteredRadio;
			if (radio != null)
			{
				radio.CheckedChanged -= value2;
			}

			this._notRegisteredRadio = value;

			radio = this._notRegisteredRadio;
			if (radio != null)
			{
				radio.CheckedChanged += value2;
			}
		}

		public RegistrationForm()
		{
			// Load is subscribed before the controls exist, so the first OK evaluation on load
			// covers whatever state InitializeComponent left.
			base.Load += new EventHandler(FormLicense_Load);

			// Seeded before InitializeComponent so GetResultCode returns a defined value even if
			// OK never succeeds.
			this._resultCode = StringTable.GetText4();

			InitializeComponent();
		}

		public string GetResultCode()
		{
			// Holds the seed value unless an OK click stored a code. Every Cancel path leaves the
			// previous value in place, so read it only after a DialogResult.OK close.
			string result = this._resultCode;
			return result;
		}

		/// <summary>
		/// Sets which of the thirteen text boxes can be edited, then clears all of them, so
		/// switching modes never carries typed values across. Not-registered makes the account code
		/// read-only and the other twelve editable. Registered leaves only the account code and
		/// password editable.
		/// </summary>
		private void Form_ChangePage()
		{
			bool @checked = GetNotRegisteredRadio().Checked;
			if (@checked)
			{
				GetAccountCodeTextBox().SetEditable(false);
				GetPasswordTextBox().SetEditable(true);
				GetPasswordRetypeTextBox().SetEditable(true);
				GetEnNameTextBox().SetEditable(true);
				GetChNameTextBox().SetEditable(true);
				GetAddress1TextBox().SetEditable(true);
				GetAddress2TextBox().SetEditable(true);
				GetAddress3TextBox().SetEditable(true);
				GetAddress4TextBox().SetEditable(true);
				GetContactTextBox().SetEditable(true);
				GetTelephoneTextBox().SetEditable(true);
				GetFaxTextBox().SetEditable(true);
				GetEmailTextBox().SetEditable(true);
			}
			else
			{
				GetAccountCodeTextBox().SetEditable(true);
				GetPasswordTextBox().SetEditable(true);
				// In registered mode the retype box and all detail boxes are locked, matching the
				// rules in Form_CheckControls, which ignore them in this mode.
				GetPasswordRetypeTextBox().SetEditable(false);
				GetEnNameTextBox().SetEditable(false);
				GetChNameTextBox().SetEditable(false);
				GetAddress1TextBox().SetEditable(false);
				GetAddress2TextBox().SetEditable(false);
				GetAddress3TextBox().SetEditable(false);
				GetAddress4TextBox().SetEditable(false);
				GetContactTextBox().SetEditable(false);
				GetTelephoneTextBox().SetEditable(false);
				GetFaxTextBox().SetEditable(false);
				GetEmailTextBox().SetEditable(false);
			}
			// Setting Text on a box whose text changes raises its TextChanged, so
			// Form_CheckControls may run once per box here. The radio handlers run it once more
			// afterwards.
			GetAccountCodeTextBox().Text = StringTable.GetText4();
			GetPasswordTextBox().Text = StringTable.GetText4();
			GetPasswordRetypeTextBox().Text = StringTable.GetText4();
			GetEnNameTextBox().Text = StringTable.GetText4();
			GetChNameTextBox().Text = StringTable.GetText4();
			GetAddress1TextBox().Text = StringTable.GetText4();
			GetAddress2TextBox().Text = StringTable.GetText4();
			GetAddress3TextBox().Text = StringTable.GetText4();
			GetAddress4TextBox().Text = StringTable.GetText4();
			GetContactTextBox().Text = StringTable.GetText4();
			GetTelephoneTextBox().Text = StringTable.GetText4();
			GetFaxTextBox().Text = StringTable.GetText4();
			GetEmailTextBox().Text = StringTable.GetText4();
		}
		private void Form_CheckControls()
		{
			// pOK starts true and any failing rule clears it, so OK ends up enabled only when
			// every rule for the current mode passes. Blank means zero length after Trim, so a
			// field holding only spaces fails.
			bool pOK = true;
			bool @checked = GetRegisteredRadio().Checked;
			bool flag;
			if (@checked)
			{
				// Registered mode needs only a non-blank account code and password.
				flag = (GetAccountCodeTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetPasswordTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
			}
			else
			{
				flag = (GetPasswordTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetPasswordRetypeTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				// The untrimmed texts are compared ordinally. For example, "ABC" and "ABC " both
				// pass the blank checks above but differ here, which disables OK.
				flag = (string.CompareOrdinal(GetPasswordTextBox().Text, GetPasswordRetypeTextBox().Text) != 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetEnNameTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetChNameTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				// One address line is enough: lengths 0+5+0+0 = 5 pass, and only all four blank
				// fail. The checked context throws on overflow rather than wrapping the sum.
				flag = checked(GetAddress1TextBox().Text.Trim().Length + GetAddress2TextBox().Text.Trim().Length + GetAddress3TextBox().Text.Trim().Length + GetAddress4TextBox().Text.Trim().Length) == 0;
				if (flag)
				{
					pOK = false;
				}
				flag = (GetContactTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetTelephoneTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetFaxTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
				flag = (GetEmailTextBox().Text.Trim().Length == 0);
				if (flag)
				{
					pOK = false;
				}
			}
			// The button state is set on every call in both directions, so a field emptied after
			// OK was enabled turns it off again.
			bool flag2 = pOK;
			if (flag2)
			{
				GetOkButton().Enabled = true;
			}
			else
			{
				GetOkButton().Enabled = false;
			}
		}
		private void FormLicense_Load(object sender, EventArgs e)
		{
			// Evaluates the rules once so OK reflects the initial field contents before any edit,
			// then gives focus to the not-registered radio.
			this.Form_CheckControls();
			this.GetNotRegisteredRadio().Focus();
		}
		private void Radio_Registered_CheckedChanged(object sender, EventArgs e)
		{
			// Clears and relocks the fields first, then checks them, so the OK state matches the
			// cleared fields.
			this.Form_ChangePage();
			this.Form_CheckControls();
		}
		private void Radio_NotRegistered_CheckedChanged(object sender, EventArgs e)
		{
			this.Form_ChangePage();
			this.Form_CheckControls();
		}
		/// <summary>
		/// Editing any one field re-evaluates every rule, not just that field's, because
		/// Form_CheckControls always checks the whole form.
		/// </summary>
		private void TextBox_EnName_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Password_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_AccountCode_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_ChName_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Address1_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Address2_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Address3_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Address4_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Contact_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Telephone_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Fax_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_Email_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		private void TextBox_PasswordRetype_Changed(object sender, EventArgs e)
		{
			this.Form_CheckControls();
		}
		/// <summary>
		/// In not-registered mode this sends the new-account details and keeps the reply. In
		/// registered mode it checks that the reply echoes the typed account code. An empty reply
		/// or a mismatched code ends with Cancel.
		/// </summary>
		private void Button_OK_Click(object sender, EventArgs e)
		{
			bool @checked = GetNotRegisteredRadio().Checked;
			if (@checked)
			{
				// Builds one request string by appending pairs of a StringTable piece and a value
				// run through Utilities.NormalizeText. In order, the values are a resolved product
				// path, the password, both names, four address lines, contact, telephone, fax,
				// email, the machine id and a random token. Each typed field is trimmed first.
				string s = StringTable.asU();
				s = s + StringTable.asu() + Utilities.NormalizeText(ProductPathResolver.ResolvePath(ProductPathResolver.PathKind.Secondary));
				s = s + StringTable.asV() + Utilities.NormalizeText(GetPasswordTextBox().Text.Trim());
				s = s + StringTable.asv() + Utilities.NormalizeText(GetEnNameTextBox().Text.Trim());
				s = s + StringTable.asW() + Utilities.NormalizeText(GetChNameTextBox().Text.Trim());
				s = s + StringTable.asw() + Utilities.NormalizeText(GetAddress1TextBox().Text.Trim());
				s = s + StringTable.asX() + Utilities.NormalizeText(GetAddress2TextBox().Text.Trim());
				s = s + StringTable.asx() + Utilities.NormalizeText(GetAddress3TextBox().Text.Trim());
				s = s + StringTable.asY() + Utilities.NormalizeText(GetAddress4TextBox().Text.Trim());
				s = s + StringTable.asy() + Utilities.NormalizeText(GetContactTextBox().Text.Trim());
				s = s + StringTable.asZ() + Utilities.NormalizeText(GetTelephoneTextBox().Text.Trim());
				s = s + StringTable.asz() + Utilities.NormalizeText(GetFaxTextBox().Text.Trim());
				s = s + StringTable.aTA() + Utilities.NormalizeText(GetEmailTextBox().Text.Trim());
				s = s + StringTable.aTa() + Utilities.NormalizeText(StartupChecks.MachineId.Trim());
				s = s + StringTable.aTB() + Utilities.NormalizeText(AppHelpers.GenerateRandomToken());
				string text = Utilities.DownloadText(s);
				// An empty reply cancels without touching _resultCode.
				bool flag = text.Length == 0;
				if (flag)
				{
					this.DialogResult = DialogResult.Cancel;
					return;
				}
				// Strings.Mid is 1-based. A 16-character reply such as "ABCDEFGHIJKLMNOP" keeps
				// "ABCDEFGHIJKL", and a reply shorter than 12 characters is kept whole.
				this._resultCode = Strings.Mid(text, 1, 12);
			}
			else
			{
				string text;
				string s2;
				// The first attempt sends the typed password after CryptoHelper.DecryptString with
				// the startup key and IV. Any exception while building or sending that request is
				// caught, and text is set to StringTable.GetText4().
				try
				{
					s2 = StringTable.aTb();
					s2 = s2 + StringTable.oW() + Utilities.NormalizeText(GetAccountCodeTextBox().Text);
					s2 = s2 + StringTable.asV() + Utilities.NormalizeText(CryptoHelper.DecryptString(GetPasswordTextBox().Text, StartupChecks.CipherKey, StartupChecks.CipherIv));
					text = Utilities.DownloadText(s2);
				}
				catch (Exception)
				{
					text = StringTable.GetText4();
				}
				// On an empty first reply, the request is sent again with the password exactly as
				// typed. A second empty reply cancels.
				bool flag2 = text.Length == 0;
				if (flag2)
				{
					s2 = StringTable.aTb();
					// The account code is sent untrimmed on both attempts and is compared
					// untrimmed below.
					s2 = s2 + StringTable.oW() + Utilities.NormalizeText(GetAccountCodeTextBox().Text);
					s2 = s2 + StringTable.asV() + Utilities.NormalizeText(GetPasswordTextBox().Text);
					text = Utilities.DownloadText(s2);
					flag2 = (text.Length == 0);
					if (flag2)
					{
						this.DialogResult = DialogResult.Cancel;
						return;
					}
				}
				// Accepts only when the reply's first 12 characters equal the typed code exactly.
				// For example, a typed "AB12" against the reply "AB12XXXXXXXX" gives
				// "AB12XXXXXXXX", which differs, so the dialog cancels.
				string text2 = Strings.Mid(text, 1, 12);
				bool flag3 = string.CompareOrdinal(text2, GetAccountCodeTextBox().Text) != 0;
				if (flag3)
				{
					this.DialogResult = DialogResult.Cancel;
					return;
				}
				// The code is stored only after the match succeeds. Both branches then fall
				// through to the OK result.
				this._resultCode = text2;
			}
			this.DialogResult = DialogResult.OK;
		}
		private void Button_Cancel_Click(object sender, EventArgs e)
		{
			// Leaves _resultCode as it was, so GetResultCode still returns the seed or an earlier
			// code.
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
