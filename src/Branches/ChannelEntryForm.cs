/*
 * Runs a modal dialog that creates a new database from a folder of dBase files the user picks. The
 * search button reads one file to prefill the name, short-name, currency and fiscal date boxes and
 * to derive a lowercase prefix, then unlocks the editable boxes. Each change to a tracked box
 * reruns UpdateOkButtonState, which enables OK only while all five required boxes are non-blank.
 * OK checks the shared store for a duplicate name or prefix and then calls CreateDatabase.
 * CreateDatabase creates the tables, writes the company and fiscal rows in one batch, runs the
 * Import methods in a fixed order and registers five table links. On success the dialog publishes
 * the new names through StartupChecks and AppConfig and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using App;
using App.Controls;
using Microsoft.VisualBasic.CompilerServices;
using str = Localization.StringTable;

namespace Branches
{
	/// <summary>
	/// Each control lives in a private field reached only through a Get/Set method pair. The
	/// setters for controls that raise events also move the event handler from the old control to
	/// the new one, so InitializeComponent's construction calls are what wire every handler.
	/// </summary>
	[DesignerGenerated]
	public class ChannelEntryForm : ScaledForm
	{
		private IContainer components;

		/// <summary>
		/// Backing fields for the controls. Code should go through the matching Get/Set methods
		/// rather than these fields, because the setters for buttons and tracked text boxes also
		/// subscribe and unsubscribe handlers.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Description01")]
		private ScaledLabel _Label_Description01;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("PictureBox_HLine")]
		private ThemedPictureBox _PictureBox_HLine;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_OK")]
		private ScalingButton _Button_OK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_Cancel")]
		private ScalingButton _Button_Cancel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_EnName")]
		private OverwriteTextBox _TextBox_EnName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_EnName")]
		private ScaledLabel _Label_EnName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Prefix")]
		private ScaledLabel _Label_Prefix;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_ChName")]
		private OverwriteTextBox _TextBox_ChName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_ChName")]
		private ScaledLabel _Label_ChName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_Prefix")]
		private OverwriteTextBox _TextBox_Prefix;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Currency")]
		private ScaledLabel _Label_Currency;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("DateBox_Fiscal")]
		private DateTextBox _DateBox_Fiscal;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Fiscal")]
		private ScaledLabel _Label_Fiscal;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Prefix2")]
		private ScaledLabel _Label_Prefix2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_Path")]
		private OverwriteTextBox _TextBox_Path;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_Path")]
		private ScaledLabel _Label_Path;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button_SearchPath")]
		private ScalingButton _Button_SearchPath;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_Currency")]
		private OverwriteTextBox _TextBox_Currency;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_ChShortName")]
		private OverwriteTextBox _TextBox_ChShortName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_ChShortName")]
		private ScaledLabel _Label_ChShortName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_EnShortName")]
		private OverwriteTextBox _TextBox_EnShortName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label_EnShortName")]
		private ScaledLabel _Label_EnShortName;

		/// <summary>
		/// Holds a value read from the picked source file in SearchPathButton_Click until
		/// CreateDatabase copies it into the company row. It stays null until a file has been read.
		/// </summary>
		private string _extraField1;

		/// <summary>
		/// Second value carried from SearchPathButton_Click to CreateDatabase in the same way; it
		/// is null until a file has been read.
		/// </summary>
		private string _extraField2;

		/// <summary>
		/// Disposes the component container only when disposing explicitly. The finally block makes
		/// sure the base form still releases its controls and window handle even if the container's
		/// Dispose throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds the layout in three phases: construct every control through its setter, which
		/// also wires handlers, then set each control's properties, then add all of them to
		/// Controls. Building every control first matters: if assigning the fiscal box Text raises
		/// TextChanged, UpdateOkButtonState reads five other text boxes, and they must already
		/// exist. The name, short-name, prefix, path and currency boxes start non-editable with the
		/// pale read-only back colour, the date box starts with ControlEnabled false, and OK starts
		/// disabled. BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the
		/// end.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			SetDescriptionLabel(new ScaledLabel());
			SetHorizontalLine(new ThemedPictureBox());
			SetOkButton(new ScalingButton());
			SetCancelButton(new ScalingButton());
			SetEnNameTextBox(new OverwriteTextBox());
			SetEnNameLabel(new ScaledLabel());
			SetPrefixLabel(new ScaledLabel());
			SetChNameTextBox(new OverwriteTextBox());
			SetChNameLabel(new ScaledLabel());
			SetPrefixTextBox(new OverwriteTextBox());
			SetCurrencyLabel(new ScaledLabel());
			SetFiscalDateBox(new DateTextBox());
			SetFiscalLabel(new ScaledLabel());
			SetPrefix2Label(new ScaledLabel());
			SetPathTextBox(new OverwriteTextBox());
			SetPathLabel(new ScaledLabel());
			SetSearchPathButton(new ScalingButton());
			SetCurrencyTextBox(new OverwriteTextBox());
			SetChShortNameTextBox(new OverwriteTextBox());
			SetChShortNameLabel(new ScaledLabel());
			SetEnShortNameTextBox(new OverwriteTextBox());
			SetEnShortNameLabel(new ScaledLabel());
			((ISupportInitialize)GetHorizontalLine()).BeginInit();
			SuspendLayout();
			GetDescriptionLabel().SetAppendTitleSuffix(true);
			GetDescriptionLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetDescriptionLabel().Location = new Point(11, 11);
			GetDescriptionLabel().Margin = new Padding(2);
			GetDescriptionLabel().Name = str.CachedString2839();
			GetDescriptionLabel().SetLeftOffset(0);
			GetDescriptionLabel().SetWidthOffset(0);
			GetDescriptionLabel().Size = new Size(528, 40);
			GetDescriptionLabel().TabIndex = 0;
			GetDescriptionLabel().Text = str.CachedString2840();
			GetDescriptionLabel().SetHintText(str.GetText4());
			GetHorizontalLine().BackColor = Color.DimGray;
			GetHorizontalLine().BackgroundImageLayout = ImageLayout.None;
			GetHorizontalLine().InitialImage = null;
			GetHorizontalLine().Location = new Point(11, 55);
			GetHorizontalLine().Margin = new Padding(2);
			GetHorizontalLine().Name = str.CachedString2841();
			GetHorizontalLine().WriteStoredMarginX(0);
			GetHorizontalLine().WriteStoredMarginY(0);
			GetHorizontalLine().Size = new Size(528, 2);
			GetHorizontalLine().TabIndex = 2;
			GetHorizontalLine().TabStop = false;
			GetOkButton().Armed = true;
			GetOkButton().ScalingEnabled = true;
			GetOkButton().Enabled = false;
			GetOkButton().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			GetOkButton().Location = new Point(343, 297);
			GetOkButton().Margin = new Padding(2, 28, 2, 2);
			GetOkButton().Name = str.CachedString1901();
			GetOkButton().LeftOffset = 0;
			GetOkButton().WidthOffset = 0;
			GetOkButton().Size = new Size(96, 24);
			GetOkButton().TabIndex = 6;
			GetOkButton().Text = str.CachedString1114();
			GetOkButton().ToolTipText = str.GetText4();
			GetOkButton().UseVisualStyleBackColor = true;
			GetCancelButton().Armed = true;
			GetCancelButton().ScalingEnabled = true;
			GetCancelButton().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			GetCancelButton().Location = new Point(443, 297);
			GetCancelButton().Margin = new Padding(2, 28, 2, 2);
			GetCancelButton().Name = str.CachedString1902();
			GetCancelButton().LeftOffset = 0;
			GetCancelButton().WidthOffset = 0;
			GetCancelButton().Size = new Size(96, 24);
			GetCancelButton().TabIndex = 7;
			GetCancelButton().Text = str.CachedString1115();
			GetCancelButton().ToolTipText = str.GetText4();
			GetCancelButton().UseVisualStyleBackColor = true;
			GetEnNameTextBox().SetEditable(false);
			GetEnNameTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetEnNameTextBox().SetDefaultBackColor(SystemColors.Window);
			GetEnNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetEnNameTextBox().CharacterCasing = CharacterCasing.Upper;
			GetEnNameTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetEnNameTextBox().ForeColor = SystemColors.WindowText;
			GetEnNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetEnNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetEnNameTextBox().SetChangedSinceEnter(false);
			GetEnNameTextBox().Location = new Point(162, 93);
			GetEnNameTextBox().Margin = new Padding(2);
			GetEnNameTextBox().Name = str.CachedString2842();
			GetEnNameTextBox().SetLastSelectionStart(0);
			GetEnNameTextBox().SetLastSelectionLength(0);
			GetEnNameTextBox().Size = new Size(351, 22);
			GetEnNameTextBox().TabIndex = 12;
			GetEnNameTextBox().SetStoredTag(str.GetText4());
			GetEnNameTextBox().WordWrap = false;
			GetEnNameLabel().SetAppendTitleSuffix(true);
			GetEnNameLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetEnNameLabel().Location = new Point(11, 96);
			GetEnNameLabel().Margin = new Padding(2);
			GetEnNameLabel().Name = str.CachedString2843();
			GetEnNameLabel().SetLeftOffset(0);
			GetEnNameLabel().SetWidthOffset(0);
			GetEnNameLabel().Size = new Size(147, 22);
			GetEnNameLabel().TabIndex = 11;
			GetEnNameLabel().Text = str.CachedString2334();
			GetEnNameLabel().SetHintText(str.GetText4());
			GetPrefixLabel().SetAppendTitleSuffix(true);
			GetPrefixLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetPrefixLabel().Location = new Point(11, 252);
			GetPrefixLabel().Margin = new Padding(2);
			GetPrefixLabel().Name = str.CachedString2844();
			GetPrefixLabel().SetLeftOffset(0);
			GetPrefixLabel().SetWidthOffset(0);
			GetPrefixLabel().Size = new Size(147, 22);
			GetPrefixLabel().TabIndex = 22;
			GetPrefixLabel().Text = str.CachedString2845();
			GetPrefixLabel().SetHintText(str.GetText4());
			GetChNameTextBox().SetEditable(false);
			GetChNameTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetChNameTextBox().SetDefaultBackColor(SystemColors.Window);
			GetChNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetChNameTextBox().CharacterCasing = CharacterCasing.Upper;
			GetChNameTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetChNameTextBox().ForeColor = SystemColors.WindowText;
			GetChNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetChNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetChNameTextBox().SetChangedSinceEnter(false);
			GetChNameTextBox().Location = new Point(162, 119);
			GetChNameTextBox().Margin = new Padding(2);
			GetChNameTextBox().Name = str.CachedString2846();
			GetChNameTextBox().SetLastSelectionStart(0);
			GetChNameTextBox().SetLastSelectionLength(0);
			GetChNameTextBox().Size = new Size(351, 22);
			GetChNameTextBox().TabIndex = 30;
			GetChNameTextBox().SetStoredTag(str.GetText4());
			GetChNameTextBox().WordWrap = false;
			GetChNameLabel().SetAppendTitleSuffix(true);
			GetChNameLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetChNameLabel().Location = new Point(11, 122);
			GetChNameLabel().Margin = new Padding(2);
			GetChNameLabel().Name = str.CachedString2847();
			GetChNameLabel().SetLeftOffset(0);
			GetChNameLabel().SetWidthOffset(0);
			GetChNameLabel().Size = new Size(147, 22);
			GetChNameLabel().TabIndex = 29;
			GetChNameLabel().Text = str.CachedString2333();
			GetChNameLabel().SetHintText(str.GetText4());
			GetPrefixTextBox().SetEditable(false);
			GetPrefixTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetPrefixTextBox().SetDefaultBackColor(SystemColors.Window);
			GetPrefixTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetPrefixTextBox().CharacterCasing = CharacterCasing.Lower;
			GetPrefixTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetPrefixTextBox().ForeColor = SystemColors.WindowText;
			GetPrefixTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetPrefixTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetPrefixTextBox().SetChangedSinceEnter(false);
			GetPrefixTextBox().Location = new Point(162, 249);
			GetPrefixTextBox().Margin = new Padding(2);
			GetPrefixTextBox().Name = str.CachedString2848();
			GetPrefixTextBox().SetLastSelectionStart(0);
			GetPrefixTextBox().SetLastSelectionLength(0);
			GetPrefixTextBox().Size = new Size(135, 22);
			GetPrefixTextBox().TabIndex = 36;
			GetPrefixTextBox().SetStoredTag(str.GetText4());
			GetPrefixTextBox().WordWrap = false;
			GetCurrencyLabel().SetAppendTitleSuffix(true);
			GetCurrencyLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetCurrencyLabel().Location = new Point(11, 226);
			GetCurrencyLabel().Margin = new Padding(2);
			GetCurrencyLabel().Name = str.CachedString2049();
			GetCurrencyLabel().SetLeftOffset(0);
			GetCurrencyLabel().SetWidthOffset(0);
			GetCurrencyLabel().Size = new Size(147, 22);
			GetCurrencyLabel().TabIndex = 37;
			GetCurrencyLabel().Text = str.CachedString2328();
			GetCurrencyLabel().SetHintText(str.GetText4());
			GetFiscalDateBox().UseDateMask = false;
			GetFiscalDateBox().ControlEnabled = false;
			GetFiscalDateBox().BackColor = Color.FromArgb(255, 255, 208);
			GetFiscalDateBox().EnabledBackColor = SystemColors.Window;
			GetFiscalDateBox().DisabledBackColor = Color.FromArgb(255, 255, 208);
			GetFiscalDateBox().FillMode = DateTextBox.DatePreset.Today;
			GetFiscalDateBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetFiscalDateBox().ForeColor = SystemColors.WindowText;
			GetFiscalDateBox().EnabledForeColor = SystemColors.WindowText;
			GetFiscalDateBox().DisabledForeColor = SystemColors.WindowText;
			GetFiscalDateBox().DateValue = new DateTime(0L);
			GetFiscalDateBox().SelectOnEnter = false;
			GetFiscalDateBox().Location = new Point(162, 197);
			GetFiscalDateBox().Margin = new Padding(2);
			GetFiscalDateBox().MaxLength = 10;
			GetFiscalDateBox().Name = str.CachedString2849();
			GetFiscalDateBox().CompactDate = str.GetText4();
			GetFiscalDateBox().LeftInset = 0;
			GetFiscalDateBox().WidthInset = 0;
			GetFiscalDateBox().Size = new Size(135, 22);
			GetFiscalDateBox().TabIndex = 40;
			GetFiscalDateBox().Text = str.CachedString260();
			GetFiscalDateBox().PlaceholderText = str.GetText4();
			GetFiscalDateBox().WordWrap = false;
			GetFiscalLabel().SetAppendTitleSuffix(true);
			GetFiscalLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetFiscalLabel().Location = new Point(11, 200);
			GetFiscalLabel().Margin = new Padding(2);
			GetFiscalLabel().Name = str.CachedString2850();
			GetFiscalLabel().SetLeftOffset(0);
			GetFiscalLabel().SetWidthOffset(0);
			GetFiscalLabel().Size = new Size(147, 22);
			GetFiscalLabel().TabIndex = 39;
			GetFiscalLabel().Text = str.CachedString2851();
			GetFiscalLabel().SetHintText(str.GetText4());
			GetPrefix2Label().SetAppendTitleSuffix(true);
			GetPrefix2Label().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetPrefix2Label().Location = new Point(301, 252);
			GetPrefix2Label().Margin = new Padding(2);
			GetPrefix2Label().Name = str.CachedString2852();
			GetPrefix2Label().SetLeftOffset(0);
			GetPrefix2Label().SetWidthOffset(0);
			GetPrefix2Label().Size = new Size(238, 22);
			GetPrefix2Label().TabIndex = 44;
			GetPrefix2Label().Text = str.CachedString2853();
			GetPrefix2Label().SetHintText(str.GetText4());
			GetPathTextBox().SetEditable(false);
			GetPathTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetPathTextBox().SetDefaultBackColor(SystemColors.Window);
			GetPathTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetPathTextBox().CharacterCasing = CharacterCasing.Upper;
			GetPathTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetPathTextBox().ForeColor = SystemColors.WindowText;
			GetPathTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetPathTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetPathTextBox().SetChangedSinceEnter(false);
			GetPathTextBox().Location = new Point(162, 67);
			GetPathTextBox().Margin = new Padding(2);
			GetPathTextBox().Name = str.CachedString2854();
			GetPathTextBox().SetLastSelectionStart(0);
			GetPathTextBox().SetLastSelectionLength(0);
			GetPathTextBox().Size = new Size(351, 22);
			GetPathTextBox().TabIndex = 56;
			GetPathTextBox().SetStoredTag(str.GetText4());
			GetPathTextBox().WordWrap = false;
			GetPathLabel().SetAppendTitleSuffix(true);
			GetPathLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetPathLabel().Location = new Point(11, 70);
			GetPathLabel().Margin = new Padding(2);
			GetPathLabel().Name = str.CachedString2855();
			GetPathLabel().SetLeftOffset(0);
			GetPathLabel().SetWidthOffset(0);
			GetPathLabel().Size = new Size(147, 22);
			GetPathLabel().TabIndex = 55;
			GetPathLabel().Text = str.CachedString2856();
			GetPathLabel().SetHintText(str.GetText4());
			GetSearchPathButton().Armed = true;
			GetSearchPathButton().ScalingEnabled = true;
			GetSearchPathButton().BackColor = Color.Transparent;
			GetSearchPathButton().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			GetSearchPathButton().Image = AppResources.GetBitmap81();
			GetSearchPathButton().Location = new Point(517, 67);
			GetSearchPathButton().Margin = new Padding(2);
			GetSearchPathButton().Name = str.CachedString2857();
			GetSearchPathButton().LeftOffset = 0;
			GetSearchPathButton().WidthOffset = 0;
			GetSearchPathButton().Size = new Size(22, 22);
			GetSearchPathButton().TabIndex = 64;
			GetSearchPathButton().TabStop = false;
			GetSearchPathButton().ToolTipText = str.GetText4();
			GetSearchPathButton().UseVisualStyleBackColor = true;
			GetCurrencyTextBox().SetEditable(false);
			GetCurrencyTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetCurrencyTextBox().SetDefaultBackColor(SystemColors.Window);
			GetCurrencyTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetCurrencyTextBox().CharacterCasing = CharacterCasing.Upper;
			GetCurrencyTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetCurrencyTextBox().ForeColor = SystemColors.WindowText;
			GetCurrencyTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetCurrencyTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetCurrencyTextBox().SetChangedSinceEnter(false);
			GetCurrencyTextBox().Location = new Point(162, 223);
			GetCurrencyTextBox().Margin = new Padding(2);
			GetCurrencyTextBox().Name = str.CachedString2858();
			GetCurrencyTextBox().SetLastSelectionStart(0);
			GetCurrencyTextBox().SetLastSelectionLength(0);
			GetCurrencyTextBox().Size = new Size(69, 22);
			GetCurrencyTextBox().TabIndex = 65;
			GetCurrencyTextBox().SetStoredTag(str.GetText4());
			GetCurrencyTextBox().WordWrap = false;
			GetChShortNameTextBox().SetEditable(false);
			GetChShortNameTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetChShortNameTextBox().SetDefaultBackColor(SystemColors.Window);
			GetChShortNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetChShortNameTextBox().CharacterCasing = CharacterCasing.Upper;
			GetChShortNameTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetChShortNameTextBox().ForeColor = SystemColors.WindowText;
			GetChShortNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetChShortNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetChShortNameTextBox().SetChangedSinceEnter(false);
			GetChShortNameTextBox().Location = new Point(162, 171);
			GetChShortNameTextBox().Margin = new Padding(2);
			GetChShortNameTextBox().MaxLength = 16;
			GetChShortNameTextBox().Name = str.CachedString2859();
			GetChShortNameTextBox().SetLastSelectionStart(0);
			GetChShortNameTextBox().SetLastSelectionLength(0);
			GetChShortNameTextBox().Size = new Size(160, 22);
			GetChShortNameTextBox().TabIndex = 69;
			GetChShortNameTextBox().SetStoredTag(str.GetText4());
			GetChShortNameTextBox().WordWrap = false;
			GetChShortNameLabel().SetAppendTitleSuffix(true);
			GetChShortNameLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetChShortNameLabel().Location = new Point(11, 174);
			GetChShortNameLabel().Margin = new Padding(2);
			GetChShortNameLabel().Name = str.CachedString2860();
			GetChShortNameLabel().SetLeftOffset(0);
			GetChShortNameLabel().SetWidthOffset(0);
			GetChShortNameLabel().Size = new Size(147, 22);
			GetChShortNameLabel().TabIndex = 68;
			GetChShortNameLabel().Text = str.CachedString2861();
			GetChShortNameLabel().SetHintText(str.GetText4());
			GetEnShortNameTextBox().SetEditable(false);
			GetEnShortNameTextBox().BackColor = Color.FromArgb(255, 255, 208);
			GetEnShortNameTextBox().SetDefaultBackColor(SystemColors.Window);
			GetEnShortNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			GetEnShortNameTextBox().CharacterCasing = CharacterCasing.Upper;
			GetEnShortNameTextBox().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetEnShortNameTextBox().ForeColor = SystemColors.WindowText;
			GetEnShortNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
			GetEnShortNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			GetEnShortNameTextBox().SetChangedSinceEnter(false);
			GetEnShortNameTextBox().Location = new Point(162, 145);
			GetEnShortNameTextBox().Margin = new Padding(2);
			GetEnShortNameTextBox().MaxLength = 32;
			GetEnShortNameTextBox().Name = str.CachedString2862();
			GetEnShortNameTextBox().SetLastSelectionStart(0);
			GetEnShortNameTextBox().SetLastSelectionLength(0);
			GetEnShortNameTextBox().Size = new Size(200, 22);
			GetEnShortNameTextBox().TabIndex = 67;
			GetEnShortNameTextBox().SetStoredTag(str.GetText4());
			GetEnShortNameTextBox().WordWrap = false;
			GetEnShortNameLabel().SetAppendTitleSuffix(true);
			GetEnShortNameLabel().Font = new Font(str.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetEnShortNameLabel().Location = new Point(11, 148);
			GetEnShortNameLabel().Margin = new Padding(2);
			GetEnShortNameLabel().Name = str.CachedString2863();
			GetEnShortNameLabel().SetLeftOffset(0);
			GetEnShortNameLabel().SetWidthOffset(0);
			GetEnShortNameLabel().Size = new Size(147, 22);
			GetEnShortNameLabel().TabIndex = 66;
			GetEnShortNameLabel().Text = str.CachedString2864();
			GetEnShortNameLabel().SetHintText(str.GetText4());
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(550, 332);
			SetClientHeight(332);
			SetClientWidth(550);
			ControlBox = false;
			Controls.Add(GetChShortNameTextBox());
			Controls.Add(GetChShortNameLabel());
			Controls.Add(GetEnShortNameTextBox());
			Controls.Add(GetEnShortNameLabel());
			Controls.Add(GetCurrencyTextBox());
			Controls.Add(GetSearchPathButton());
			Controls.Add(GetPathTextBox());
			Controls.Add(GetPathLabel());
			Controls.Add(GetPrefix2Label());
			Controls.Add(GetFiscalDateBox());
			Controls.Add(GetFiscalLabel());
			Controls.Add(GetCurrencyLabel());
			Controls.Add(GetPrefixTextBox());
			Controls.Add(GetChNameTextBox());
			Controls.Add(GetChNameLabel());
			Controls.Add(GetPrefixLabel());
			Controls.Add(GetEnNameTextBox());
			Controls.Add(GetEnNameLabel());
			Controls.Add(GetCancelButton());
			Controls.Add(GetOkButton());
			Controls.Add(GetHorizontalLine());
			Controls.Add(GetDescriptionLabel());
			Name = str.CachedString2865();
			StartPosition = FormStartPosition.CenterScreen;
			Text = str.CachedString2866();
			((ISupportInitialize)GetHorizontalLine()).EndInit();
			ResumeLayout(false);
		}

		internal virtual ScaledLabel GetDescriptionLabel()
		{
			return _Label_Description01;
		}

		/// <summary>
		/// Synchronized makes the setter lock on the form instance, so two setter calls cannot
		/// interleave. This setter only stores the field because labels carry no handler here.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetDescriptionLabel(ScaledLabel value)
		{
			_Label_Description01 = value;
		}

		internal virtual ThemedPictureBox GetHorizontalLine()
		{
			return _PictureBox_HLine;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetHorizontalLine(ThemedPictureBox value)
		{
			_PictureBox_HLine = value;
		}

		internal virtual ScalingButton GetOkButton()
		{
			return _Button_OK;
		}

		/// <summary>
		/// Moves the Click handler from the old button to the new one. It detaches from the
		/// previous field value, stores the new value, then attaches, so replacing a button never
		/// leaves two subscriptions. A null value just leaves the field empty with nothing
		/// subscribed.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetOkButton(ScalingButton value)
		{
			// The delegate is built once and used for both removal and addition. Delegates to the
			// same method on the same instance compare equal, so the -= finds the subscription
			// that an earlier call added.
			EventHandler eventHandler = OkButton_Click;
			ScalingButton button = _Button_OK;
			if (button != null)
			{
				button.Click -= eventHandler;
			}
			_Button_OK = value;
			button = _Button_OK;
			if (button != null)
			{
				button.Click += eventHandler;
			}
		}

		internal virtual ScalingButton GetCancelButton()
		{
			return _Button_Cancel;
		}

		/// <summary>
		/// Uses the same detach/store/attach sequence as SetOkButton, with CancelButton_Click as
		/// the handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCancelButton(ScalingButton value)
		{
			EventHandler eventHandler = CancelButton_Click;
			ScalingButton button = _Button_Cancel;
			if (button != null)
			{
				button.Click -= eventHandler;
			}
			_Button_Cancel = value;
			button = _Button_Cancel;
			if (button != null)
			{
				button.Click += eventHandler;
			}
		}

		internal virtual OverwriteTextBox GetEnNameTextBox()
		{
			return _TextBox_EnName;
		}

		/// <summary>
		/// Ties the EnName box's TextChanged to a recheck of the OK button. Replacing the box moves
		/// the subscription, so the old box stops affecting the button.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEnNameTextBox(OverwriteTextBox value)
		{
			EventHandler eventHandler = EnNameTextBox_TextChanged;
			OverwriteTextBox textBox = _TextBox_EnName;
			if (textBox != null)
			{
				textBox.TextChanged -= eventHandler;
			}
			_TextBox_EnName = value;
			textBox = _TextBox_EnName;
			if (textBox != null)
			{
				textBox.TextChanged += eventHandler;
			}
		}

		internal virtual ScaledLabel GetEnNameLabel()
		{
			return _Label_EnName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEnNameLabel(ScaledLabel value)
		{
			_Label_EnName = value;
		}

		internal virtual ScaledLabel GetPrefixLabel()
		{
			return _Label_Prefix;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrefixLabel(ScaledLabel value)
		{
			_Label_Prefix = value;
		}

		internal virtual OverwriteTextBox GetChNameTextBox()
		{
			return _TextBox_ChName;
		}

		/// <summary>
		/// Same pattern for the ChName box; its changes feed UpdateOkButtonState.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetChNameTextBox(OverwriteTextBox value)
		{
			EventHandler eventHandler = ChNameTextBox_TextChanged;
			OverwriteTextBox textBox = _TextBox_ChName;
			if (textBox != null)
			{
				textBox.TextChanged -= eventHandler;
			}
			_TextBox_ChName = value;
			textBox = _TextBox_ChName;
			if (textBox != null)
			{
				textBox.TextChanged += eventHandler;
			}
		}

		internal virtual ScaledLabel GetChNameLabel()
		{
			return _Label_ChName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetChNameLabel(ScaledLabel value)
		{
			_Label_ChName = value;
		}

		internal virtual OverwriteTextBox GetPrefixTextBox()
		{
			return _TextBox_Prefix;
		}

		/// <summary>
		/// Same pattern for the prefix box. The prefix is one of the five required fields, and both
		/// duplicate checks in OkButton_Click and the database name depend on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrefixTextBox(OverwriteTextBox value)
		{
			EventHandler eventHandler = PrefixTextBox_TextChanged;
			OverwriteTextBox textBox = _TextBox_Prefix;
			if (textBox != null)
			{
				textBox.TextChanged -= eventHandler;
			}
			_TextBox_Prefix = value;
			textBox = _TextBox_Prefix;
			if (textBox != null)
			{
				textBox.TextChanged += eventHandler;
			}
		}

		internal virtual ScaledLabel GetCurrencyLabel()
		{
			return _Label_Currency;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCurrencyLabel(ScaledLabel value)
		{
			_Label_Currency = value;
		}

		internal virtual DateTextBox GetFiscalDateBox()
		{
			return _DateBox_Fiscal;
		}

		/// <summary>
		/// The fiscal date box's TextChanged also triggers UpdateOkButtonState, although that
		/// method does not test the date.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFiscalDateBox(DateTextBox value)
		{
			EventHandler eventHandler = FiscalDateBox_TextChanged;
			DateTextBox dateBox = _DateBox_Fiscal;
			if (dateBox != null)
			{
				dateBox.TextChanged -= eventHandler;
			}
			_DateBox_Fiscal = value;
			dateBox = _DateBox_Fiscal;
			if (dateBox != null)
			{
				dateBox.TextChanged += eventHandler;
			}
		}

		internal virtual ScaledLabel GetFiscalLabel()
		{
			return _Label_Fiscal;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetFiscalLabel(ScaledLabel value)
		{
			_Label_Fiscal = value;
		}

		internal virtual ScaledLabel GetPrefix2Label()
		{
			return _Label_Prefix2;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrefix2Label(ScaledLabel value)
		{
			_Label_Prefix2 = value;
		}

		internal virtual OverwriteTextBox GetPathTextBox()
		{
			return _TextBox_Path;
		}

		/// <summary>
		/// The path box gets no change handler, so editing the path never re-evaluates OK.
		/// DerivePrefixFromPath and every Import method read their paths from its Text.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPathTextBox(OverwriteTextBox value)
		{
			_TextBox_Path = value;
		}

		internal virtual ScaledLabel GetPathLabel()
		{
			return _Label_Path;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPathLabel(ScaledLabel value)
		{
			_Label_Path = value;
		}

		internal virtual ScalingButton GetSearchPathButton()
		{
			return _Button_SearchPath;
		}

		/// <summary>
		/// Wires SearchPathButton_Click, the only code path that fills and unlocks the entry boxes.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSearchPathButton(ScalingButton value)
		{
			EventHandler eventHandler = SearchPathButton_Click;
			ScalingButton button = _Button_SearchPath;
			if (button != null)
			{
				button.Click -= eventHandler;
			}
			_Button_SearchPath = value;
			button = _Button_SearchPath;
			if (button != null)
			{
				button.Click += eventHandler;
			}
		}

		internal virtual OverwriteTextBox GetCurrencyTextBox()
		{
			return _TextBox_Currency;
		}

		/// <summary>
		/// The currency box has no handler and is not part of the OK check. ImportAccountTable
		/// copies its Text into rows whose source flag is zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCurrencyTextBox(OverwriteTextBox value)
		{
			_TextBox_Currency = value;
		}

		internal virtual OverwriteTextBox GetChShortNameTextBox()
		{
			return _TextBox_ChShortName;
		}

		/// <summary>
		/// Same handler pattern for the ChShortName box, which is a required field.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetChShortNameTextBox(OverwriteTextBox value)
		{
			EventHandler eventHandler = ChShortNameTextBox_TextChanged;
			OverwriteTextBox textBox = _TextBox_ChShortName;
			if (textBox != null)
			{
				textBox.TextChanged -= eventHandler;
			}
			_TextBox_ChShortName = value;
			textBox = _TextBox_ChShortName;
			if (textBox != null)
			{
				textBox.TextChanged += eventHandler;
			}
		}

		internal virtual ScaledLabel GetChShortNameLabel()
		{
			return _Label_ChShortName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetChShortNameLabel(ScaledLabel value)
		{
			_Label_ChShortName = value;
		}

		internal virtual OverwriteTextBox GetEnShortNameTextBox()
		{
			return _TextBox_EnShortName;
		}

		/// <summary>
		/// Same handler pattern for the EnShortName box, which is a required field.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEnShortNameTextBox(OverwriteTextBox value)
		{
			EventHandler eventHandler = EnShortNameTextBox_TextChanged;
			OverwriteTextBox textBox = _TextBox_EnShortName;
			if (textBox != null)
			{
				textBox.TextChanged -= eventHandler;
			}
			_TextBox_EnShortName = value;
			textBox = _TextBox_EnShortName;
			if (textBox != null)
			{
				textBox.TextChanged += eventHandler;
			}
		}

		internal virtual ScaledLabel GetEnShortNameLabel()
		{
			return _Label_EnShortName;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetEnShortNameLabel(ScaledLabel value)
		{
			_Label_EnShortName = value;
		}

		/// <summary>
		/// Load is subscribed before InitializeComponent runs. Load itself only fires when the form
		/// is first shown, so ChannelEntryForm_Load always finds the controls built.
		/// </summary>
		public ChannelEntryForm()
		{
			Load += new EventHandler(ChannelEntryForm_Load);
			InitializeComponent();
		}

		/// <summary>
		/// Validates in three steps: first a name-count query, then a fixed prefix value, then a
		/// prefix-count query. Each failure shows a translated error and leaves the dialog open;
		/// only when all three pass does it try CreateDatabase.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			// One SchemaNode is reused for both count queries. Reset is called before each set of
			// fields is filled, so no value from the first query carries into the second.
			SchemaNode query = new SchemaNode();
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.Scope;
			query.Note = str.CachedString1360();
			// Name holds a count expression built by CountColumn. Alias holds a condition
			// comparing the qualified column with the escaped EnName text, wrapped between two
			// fixed strings. EscapeValue is applied to the typed text before it is joined into the
			// condition.
			query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.Scope, str.CachedString1141(), str.CachedString1362(), str.CachedString2084());
			query.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, str.CachedString1360(), str.CachedString1362()), str.CachedString215(), StartupChecks.ActiveStore.EscapeValue(GetEnNameTextBox().Text), str.CachedString216());
			query.Destination = str.CachedString2867();
			// The result is read as a single count in Rows[0][0]. An empty result table would make
			// that index throw.
			DataTable result = StartupChecks.ActiveStore.QueryTable(query);
			string title;
			string message;
			// A nonzero count means the shared table already has a row whose column matches this
			// EnName text. CreateDatabase fills that same column from the EnName box, so this
			// keeps the name unique.
			if (Conversions.ToInteger(result.Rows[0][0]) != 0)
			{
				// Title and message are both looked up through Translator with the form's object
				// path plus one fixed key. They share the same title key and differ only in the
				// message key.
				title = Translator.Translate(Utilities.BuildObjectPath(this) + str.CachedString2868(), str.CachedString1480(), AppConfig.LastFileName);
				message = Translator.Translate(Utilities.BuildObjectPath(this) + str.CachedString2868(), str.CachedString2869(), AppConfig.LastFileName);
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else if (Operators.CompareString(GetPrefixTextBox().Text.ToLower(), str.CachedString2870(), false) == 0)
			{
				title = Translator.Translate(Utilities.BuildObjectPath(this) + str.CachedString2868(), str.CachedString1480(), AppConfig.LastFileName);
				message = Translator.Translate(Utilities.BuildObjectPath(this) + str.CachedString2868(), str.CachedString2871(), AppConfig.LastFileName);
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				query.Reset();
				query.Title = StartupChecks.DataSource;
				query.Description = StartupChecks.Scope;
				query.Note = str.CachedString1360();
				// The second count targets the column that CreateDatabase fills with the
				// lowercased prefix, so the prefix is also lowercased here before it is escaped
				// and compared.
				query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.Scope, str.CachedString1141(), str.CachedString1142(), str.CachedString2084());
				query.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, str.CachedString1360(), str.CachedString1142()), str.CachedString215(), StartupChecks.ActiveStore.EscapeValue(GetPrefixTextBox().Text.ToLower()), str.CachedString216());
				query.Destination = str.CachedString2867();
				result = StartupChecks.ActiveStore.QueryTable(query);
				if (Conversions.ToInteger(result.Rows[0][0]) != 0)
				{
					title = Translator.Translate(Utilities.BuildObjectPath(this) + str.CachedString2868(), str.CachedString1480(), AppConfig.LastFileName);
					message = Translator.Translate(Utilities.BuildObjectPath(this) + str.CachedString2868(), str.CachedString2872(), AppConfig.LastFileName);
					MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					// Armed is cleared before the work starts and set again only when
					// CreateDatabase returns false. On success it stays cleared because the dialog
					// closes.
					GetOkButton().Armed = false;
					// The database name is the lowercased prefix between two fixed strings.
					// CreateDatabase and ImportContactTable rebuild the same expression, and it is
					// stored again as SessionToken below, so all of them name the same database.
					if (!CreateDatabase(str.CachedString1144() + GetPrefixTextBox().Text.ToLower() + str.CachedString314()))
					{
						GetOkButton().Armed = true;
					}
					else
					{
						// Publishes the new database name, the bare lowercased prefix and the
						// fiscal ISO date to shared settings for the code that opened this dialog.
						StartupChecks.SessionToken = str.CachedString1144() + GetPrefixTextBox().Text.ToLower() + str.CachedString314();
						StartupChecks.TempPath = GetPrefixTextBox().Text.ToLower();
						AppConfig.DefaultFolder = GetFiscalDateBox().IsoDate;
						// Assigning DialogResult on a form shown with ShowDialog closes it and
						// returns OK to the caller.
						DialogResult = DialogResult.OK;
					}
				}
			}
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Closes the dialog with Cancel without touching the store.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Reads one dBase file to prefill the form. The folder part of its path becomes the source
		/// of every later Import method.
		/// </summary>
		private void SearchPathButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			DbfReader reader = new DbfReader();
			dialog.Filter = str.CachedString2873();
			// Prefilling only happens when the dialog returns OK and the chosen name differs from
			// the GetText4 value. Any other outcome takes the else branch.
			if (dialog.ShowDialog() == DialogResult.OK && Operators.CompareString(dialog.FileName, str.GetText4(), false) != 0)
			{
				// No MoveFirst is called, so the fields below come from whichever row the new
				// cursor starts on.
				RowCursor company = new RowCursor(reader.ReadTable(dialog.FileName));
				// Removes the last 11 characters of the chosen path: a 40-character FileName
				// leaves its first 29. The Import methods append their own suffixes to this text,
				// and a FileName shorter than 11 characters throws ArgumentOutOfRangeException.
				GetPathTextBox().Text = dialog.FileName.Substring(0, checked(dialog.FileName.Length - 11));
				// EnName and EnShortName receive the same title-cased source value; both are
				// unlocked below so the user can shorten the second.
				GetEnNameTextBox().Text = ToTitleCase(company.GetString(str.CachedString1136()));
				GetEnShortNameTextBox().Text = ToTitleCase(company.GetString(str.CachedString1136()));
				// When the source name contains one fixed substring, the ChName boxes get fixed
				// text. Otherwise both are copied from a separate source column.
				if (company.GetString(str.CachedString1136()).IndexOf(str.CachedString2874()) >= 0)
				{
					GetChNameTextBox().Text = str.CachedString2875();
					GetChShortNameTextBox().Text = str.CachedString2876();
				}
				else
				{
					GetChNameTextBox().Text = company.GetString(str.CachedString2877());
					GetChShortNameTextBox().Text = company.GetString(str.CachedString2877());
				}
				// The fiscal date is set through CompactDate from the source column rather than
				// through Text.
				GetFiscalDateBox().CompactDate = company.GetString(str.CachedString2878());
				_extraField1 = company.GetString(str.CachedString1366());
				_extraField2 = company.GetString(str.CachedString1367());
				GetCurrencyTextBox().Text = company.GetString(str.CachedString369());
				// Must come after the path box is filled, because DerivePrefixFromPath reads that
				// box. Setting the prefix and the name boxes fires their TextChanged handlers, so
				// OK can become enabled here.
				GetPrefixTextBox().Text = DerivePrefixFromPath();
				// Unlocks the five required boxes. The path and currency boxes stay read-only, and
				// the date box keeps its initial enabled state.
				GetEnNameTextBox().SetEditable(true);
				GetChNameTextBox().SetEditable(true);
				GetEnShortNameTextBox().SetEditable(true);
				GetChShortNameTextBox().SetEditable(true);
				GetPrefixTextBox().SetEditable(true);
			}
			else
			{
				// Clears the path and locks the boxes again, but the other boxes keep their
				// earlier text. The path box has no change handler, so this branch does not
				// recompute the OK state.
				GetPathTextBox().Text = str.GetText4();
				GetEnNameTextBox().SetEditable(false);
				GetChNameTextBox().SetEditable(false);
				GetEnShortNameTextBox().SetEditable(false);
				GetChShortNameTextBox().SetEditable(false);
				GetPrefixTextBox().SetEditable(false);
			}
		}

		/// <summary>
		/// Returns the trimmed prefix followed by one fixed string. Unlike the name built in
		/// OkButton_Click, it has no leading fixed part and does not lowercase the prefix.
		/// </summary>
		[SpecialName]
		public string ComposeFullName()
		{
			return GetPrefixTextBox().Text.Trim() + str.CachedString314();
		}

		/// <summary>
		/// Builds the new database in order: prepare the company and fiscal rows, batch the table
		/// creation and the two inserts, run the nine imports, then register five links. Reaching
		/// the end returns true.
		/// </summary>
		private bool CreateDatabase(string databaseName)
		{
			SectionDef constraint = new SectionDef();
			ClientTable clients = DataTableLoader.BuildClientList();
			// Stays null unless ImportEntryTable meets a row with a blank key; ImportPeriodTable
			// then reads the value back through the same ref variable.
			string openingDate = null;
			// One timestamp read from the store is shared by every row written here and by every
			// Import method.
			DateTime timestamp = StartupChecks.ActiveStore.ReadTimestamp();
			// One token is shared by the company row and the fiscal row, tying the two together.
			string token = Utilities.CreateToken();
			string database = str.CachedString1144() + GetPrefixTextBox().Text.ToLower() + str.CachedString314();
			// BuildSchemaTable gives an empty table with the named schema. Adding an empty object
			// array creates one row with default values, which is then filled column by column.
			DataTable company = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1141()));
			company.Rows.Add(new object[0]);
			company.Rows[0][str.CachedString1142()] = GetPrefixTextBox().Text.ToLower();
			company.Rows[0][str.CachedString1362()] = GetEnNameTextBox().Text;
			company.Rows[0][str.CachedString1363()] = GetChNameTextBox().Text;
			company.Rows[0][str.CachedString1364()] = GetEnShortNameTextBox().Text;
			company.Rows[0][str.CachedString1365()] = GetChShortNameTextBox().Text;
			company.Rows[0][str.CachedString369()] = GetCurrencyTextBox().Text;
			company.Rows[0][str.CachedString1366()] = _extraField1;
			company.Rows[0][str.CachedString1367()] = _extraField2;
			company.Rows[0][str.CachedString1062()] = timestamp;
			// This row records AppConfig.AuthToken, while the Import methods write one fixed
			// string into the same column of their rows.
			company.Rows[0][str.CachedString1063()] = AppConfig.AuthToken;
			company.Rows[0][str.CachedString1060()] = token;
			// The fiscal table gets one row holding the date box's ISO date plus the same
			// timestamp, auth token and token as the company row.
			DataTable fiscal = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1742()));
			fiscal.Rows.Add(new object[0]);
			fiscal.Rows[0][str.CachedString1743()] = GetFiscalDateBox().IsoDate;
			fiscal.Rows[0][str.CachedString1062()] = timestamp;
			fiscal.Rows[0][str.CachedString1063()] = AppConfig.AuthToken;
			fiscal.Rows[0][str.CachedString1060()] = token;
			// BeginBatch and RunBatch bracket the table creation and the two inserts, so those
			// statements reach the store together before any import runs.
			StartupChecks.ActiveStore.BeginBatch();
			// The loop runs from 0 to the row count minus one. With 5 clients, last is 4 and i
			// takes 0 to 4; with none, last is -1 and the loop body never runs.
			int last = checked(clients.GetRowCount() - 1);
			for (int i = 0; i <= last; i = checked(i + 1))
			{
				// Master entries are skipped. Each other entry gets a table in the new database
				// named by its serial id, with the schema built from that same id.
				if (!clients.GetIsMaster(i))
				{
					StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, database, clients.GetSerialId(i), DataTableLoader.BuildSchema(clients.GetSerialId(i)), false);
				}
			}
			// The company row goes into the shared scope rather than the new database. That is the
			// table both duplicate checks in OkButton_Click query.
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, str.CachedString1360(), company);
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, database, str.CachedString2879(), fiscal);
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			// Import order matters. ImportEntryTable must run before ImportPeriodTable because it
			// sets openingDate, and the detail and item imports must run before the extra imports
			// that add to the same tables.
			ImportCodeTable(databaseName, timestamp);
			ImportContactTable(databaseName, timestamp);
			ImportEntryTable(databaseName, timestamp, ref openingDate);
			ImportAccountTable(databaseName, timestamp);
			ImportDetailTable(databaseName, timestamp);
			ImportItemTable(databaseName, timestamp);
			ImportExtraDetailTable(databaseName, timestamp);
			ImportExtraItemTable(databaseName, timestamp);
			ImportPeriodTable(databaseName, timestamp, ref openingDate);
			string code;
			// Each link block calls Reset first so no field from the previous block carries over.
			// The first four blocks link a table to the same second table; the fifth links a
			// different pair.
			constraint.Reset();
			constraint.Key = StartupChecks.DataSource;
			constraint.Group = database;
			constraint.Header = str.CachedString1188();
			constraint.Lines = new string[1] { str.CachedString1180() };
			// Lines names one joined table, so SetValueAt(0, …) supplies its single value: the two
			// tables' token columns with a fixed operator string between them.
			constraint.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1188(), str.CachedString1060()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString1060()));
			code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1188(), str.CachedString847()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString847());
			// The condition joins two column comparisons with the store's AND keyword, padded by a
			// fixed separator string on each side.
			code = code + str.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			code = code + str.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1188(), str.CachedString848()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString848());
			constraint.Code = code;
			StartupChecks.ActiveStore.Update(constraint);
			constraint.Reset();
			constraint.Key = StartupChecks.DataSource;
			constraint.Group = database;
			constraint.Header = str.CachedString1234();
			constraint.Lines = new string[1] { str.CachedString1180() };
			constraint.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1234(), str.CachedString1060()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString1060()));
			code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1234(), str.CachedString847()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString847());
			code = code + str.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			code = code + str.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1234(), str.CachedString848()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString848());
			constraint.Code = code;
			StartupChecks.ActiveStore.Update(constraint);
			constraint.Reset();
			constraint.Key = StartupChecks.DataSource;
			constraint.Group = database;
			constraint.Header = str.CachedString2063();
			constraint.Lines = new string[1] { str.CachedString1180() };
			constraint.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString2063(), str.CachedString1060()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString1060()));
			code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString2063(), str.CachedString847()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString847());
			code = code + str.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			code = code + str.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString2063(), str.CachedString848()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString848());
			constraint.Code = code;
			StartupChecks.ActiveStore.Update(constraint);
			constraint.Reset();
			constraint.Key = StartupChecks.DataSource;
			constraint.Group = database;
			constraint.Header = str.CachedString1178();
			constraint.Lines = new string[1] { str.CachedString1180() };
			constraint.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1178(), str.CachedString1060()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString1060()));
			code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1178(), str.CachedString847()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString847());
			code = code + str.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			code = code + str.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1178(), str.CachedString848()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1180(), str.CachedString848());
			constraint.Code = code;
			StartupChecks.ActiveStore.Update(constraint);
			constraint.Reset();
			constraint.Key = StartupChecks.DataSource;
			constraint.Group = database;
			constraint.Header = str.CachedString212();
			// The fifth link joins its tables on one column only, so it has no AND clause.
			constraint.Lines = new string[1] { str.CachedString1054() };
			constraint.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString212(), str.CachedString1060()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1054(), str.CachedString1060()));
			code = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString212(), str.CachedString849()) + str.CachedString1000() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, str.CachedString1054(), str.CachedString849());
			constraint.Code = code;
			StartupChecks.ActiveStore.Update(constraint);
			// Any exception from the steps above propagates out through OkButton_Click uncaught,
			// leaving the dialog open with OK still disarmed.
			return true;
		}

		private string DerivePrefixFromPath()
		{
			// Works on the path box text, which SearchPathButton_Click has already cut to its
			// folder part.
			string text = GetPathTextBox().Text;
			string result;
			// The last eight characters, lowercased, must equal one fixed suffix, or the result is
			// the GetText4 value. Text shorter than eight characters makes Substring throw.
			if (text.Substring(checked(text.Length - 8)).ToLower() != str.CachedString2880())
			{
				result = str.GetText4();
			}
			else
			{
				// Drops the eight matched characters before searching for the marker.
				text = text.Substring(0, checked(text.Length - 8));
				// Each pass drops everything up to and including the first character of the first
				// marker match, and the loop ends once no marker remains. With a one-character
				// marker M, "xxMyyMzz" becomes "yyMzz" and then "zz".
				while (text.IndexOf(str.LoadString421()) >= 0)
				{
					text = text.Substring(checked(text.IndexOf(str.LoadString421()) + 1));
				}
				// Removes three fixed strings from the last segment and lowercases the result. The
				// prefix box also has lower CharacterCasing.
				result = text.Replace(str.CachedString217(), str.GetText4()).Replace(str.CachedString249(), str.GetText4()).Replace(str.CachedString314(), str.GetText4()).ToLower();
			}
			return result;
		}

		private void ChannelEntryForm_Load(object sender, EventArgs e)
		{
			// Sets the OK state once at show time, since no required box has changed yet; with the
			// boxes as built, OK stays disabled.
			UpdateOkButtonState();
			// Fills in the default date after the OK check. The date is not part of that check, so
			// the order does not change the result.
			GetFiscalDateBox().SetDefaultDate();
			// Gives initial focus to Cancel rather than to the read-only entry boxes.
			GetCancelButton().Focus();
		}

		/// <summary>
		/// Uppercases the first character and every character that follows the separator string,
		/// and lowercases all others. With separator S, "aBc" + S + "dEF" becomes "Abc" + S +
		/// "Def". Empty input returns the GetText4 value unchanged, and null input throws at
		/// input.Length.
		/// </summary>
		public string ToTitleCase(string input)
		{
			string text = str.GetText4();
			int num = checked(input.Length - 1);
			int num2 = 0;
			while (true)
			{
				if (num2 <= num)
				{
					bool flag;
					// Each character's case depends only on the single character before it, so two
					// separators in a row leave the second one as it is and uppercase the
					// character that follows.
					if (num2 != 0)
					{
						flag = (Operators.CompareString(input.Substring(checked(num2 - 1), 1), str.CachedString217(), false) == 0);
					}
					else
					{
						flag = true;
					}
					if (flag)
					{
						text += input.Substring(num2, 1).ToUpper();
					}
					else
					{
						text += input.Substring(num2, 1).ToLower();
					}
					num2 = checked(num2 + 1);
					continue;
				}
				return text;
			}
		}

		private DataTable LoadAccountTemplate()
		{
			// Row and column are one-based counters: row counts matching row elements so far, and
			// column counts matching cell elements within the current row.
			int column = 0;
			int row = 0;
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1054()));
			// The template XML comes from an embedded resource string and is read forward-only.
			XmlReader reader = XmlReader.Create(new StringReader(AppResources.GetString6()));
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element && Operators.CompareString(reader.Name.ToUpper(), str.CachedString374(), false) == 0)
				{
					// Each matching row element appends an empty row and resets the cell counter,
					// so cells that follow fill the newest row.
					table.Rows.Add(new object[0]);
					row = checked(row + 1);
					column = 0;
				}
				else if (reader.NodeType == XmlNodeType.Element && Operators.CompareString(reader.Name.ToUpper(), str.CachedString375(), false) == 0)
				{
					// Each matching cell element advances the counter. Text nodes then land in the
					// column the counter points at.
					column = checked(column + 1);
				}
				else if (Operators.CompareString(reader.NodeType.ToString().ToUpper(), str.CachedString376(), false) == 0 && column >= 3 && column <= 21)
				{
					// The checked block makes the byte cast throw OverflowException for values
					// above 255 instead of wrapping.
					checked
					{
						// Only cells 3 through 21 are stored. Cells 8 and 14 are stored as int,
						// cells 11 to 13 as byte, and the rest as strings. For example, text in
						// the eighth cell of the second row goes to Rows[1][7] as an int.
						switch (column)
						{
							case 8:
							case 14:
								table.Rows[row - 1][column - 1] = reader.ReadContentAsInt();
								break;
							case 11:
							case 12:
							case 13:
								table.Rows[row - 1][column - 1] = (byte)reader.ReadContentAsInt();
								break;
							default:
								table.Rows[row - 1][column - 1] = reader.ReadContentAsString();
								break;
						}
					}
				}
			}
			return table;
		}

		private void EnNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButtonState();
		}

		private void ChNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButtonState();
		}

		private void EnShortNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButtonState();
		}

		private void ChShortNameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButtonState();
		}

		/// <summary>
		/// Although the date is not tested, its change still reruns the check, which leaves the
		/// result unchanged.
		/// </summary>
		private void FiscalDateBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButtonState();
		}

		private void PrefixTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOkButtonState();
		}

		/// <summary>
		/// OK is enabled only when the EnName, ChName, both short-name and prefix boxes are all
		/// non-blank after Trim. A box holding only spaces counts as blank and keeps OK disabled.
		/// </summary>
		private void UpdateOkButtonState()
		{
			bool flag = true;
			if (GetEnNameTextBox().Text.Trim().Length == 0)
			{
				flag = false;
			}
			if (GetChNameTextBox().Text.Trim().Length == 0)
			{
				flag = false;
			}
			if (GetEnShortNameTextBox().Text.Trim().Length == 0)
			{
				flag = false;
			}
			if (GetChShortNameTextBox().Text.Trim().Length == 0)
			{
				flag = false;
			}
			if (GetPrefixTextBox().Text.Trim().Length == 0)
			{
				flag = false;
			}
			// Enabled is set both ways, so clearing any required box later disables OK again.
			if (flag)
			{
				GetOkButton().Enabled = true;
			}
			else
			{
				GetOkButton().Enabled = false;
			}
		}

		/// <summary>
		/// Every import follows the same pattern. It reads a dBase file under the chosen folder
		/// into new rows, then suspends, clears, fills and resumes the target table. Clearing first
		/// means a rerun replaces the rows rather than adding to them. The extra detail and item
		/// imports do not clear: they add to the tables the detail and item imports just filled.
		/// </summary>
		private void ImportCodeTable(string databaseName, DateTime timestamp)
		{
			// Reads its source file from the path box text plus a fixed suffix; the suffix differs
			// for each import.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2881()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1188()));
			// Walks the source from the first row until IsEof, turning each record into one new
			// row of the target schema.
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				row[str.CachedString847()] = source.GetString(str.CachedString1191());
				row[str.CachedString848()] = source.GetString(str.CachedString1192());
				row[str.CachedString856()] = source.GetString(str.CachedString856());
				row[str.CachedString1193()] = source.GetString(str.CachedString1193());
				row[str.CachedString849()] = source.GetString(str.CachedString1194());
				row[str.CachedString369()] = source.GetString(str.CachedString369());
				// This column is always 1 here, whereas ImportItemTable copies it from a source
				// decimal.
				row[str.CachedString1195()] = 1;
				// This column and the key column are both copied from the same source field.
				row[str.CachedString850()] = source.GetString(str.CachedString1194());
				row[str.CachedString853()] = source.GetString(str.CachedString853());
				row[str.CachedString851()] = source.GetString(str.CachedString1196());
				row[str.CachedString852()] = source.GetString(str.CachedString1197());
				row[str.CachedString1198()] = str.GetText4();
				row[str.CachedString1199()] = source.GetDecimal(str.CachedString1199());
				row[str.CachedString854()] = source.GetDecimal(str.CachedString854());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				// Stamp columns get the timestamp and a fixed string only for records whose
				// boolean flag is set. Records without the flag leave them at their defaults.
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				// Every imported row gets the shared timestamp and one fixed string.
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			// The schema comes from one table name while the rows are written to a different
			// target table.
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString845());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString845());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString845(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString845());
		}

		private void ImportContactTable(string databaseName, DateTime timestamp)
		{
			// Builds contact rows from a separate dBase file, blanking several columns and
			// deriving two pairs of values from the source key.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2882()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString212()));
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				row[str.CachedString849()] = source.GetString(str.CachedString1194());
				row[str.CachedString1205()] = source.GetString(str.CachedString1206());
				row[str.CachedString1207()] = source.GetString(str.CachedString1208());
				row[str.CachedString1209()] = source.GetString(str.CachedString1210());
				row[str.CachedString1211()] = source.GetString(str.CachedString1212());
				row[str.CachedString1213()] = source.GetString(str.CachedString1214());
				row[str.CachedString1215()] = str.GetText4();
				row[str.CachedString1216()] = source.GetString(str.CachedString1217());
				row[str.CachedString1218()] = str.GetText4();
				row[str.CachedString1219()] = source.GetString(str.CachedString1220());
				row[str.CachedString1221()] = str.GetText4();
				row[str.CachedString1222()] = str.GetText4();
				row[str.CachedString1223()] = source.GetInt32(str.CachedString1224());
				// Any nonzero source value maps to 3 and zero maps to 0.
				if (source.GetInt32(str.CachedString1225()) != 0)
				{
					row[str.CachedString1226()] = 3;
				}
				else
				{
					row[str.CachedString1226()] = 0;
				}
				row[str.CachedString1227()] = source.GetDecimal(str.CachedString1228());
				row[str.CachedString1229()] = 0;
				row[str.CachedString222()] = str.GetText4();
				row[str.CachedString223()] = str.GetText4();
				row[str.CachedString224()] = str.GetText4();
				row[str.CachedString213()] = str.GetText4();
				// Keys longer than four characters whose first four match a fixed string get one
				// pair of values; every other key, including one exactly four characters long,
				// gets the other pair.
				if (source.GetString(str.CachedString1194()).Length > 4 && Operators.CompareString(source.GetString(str.CachedString1194()).Substring(0, 4), str.CachedString1230(), false) == 0)
				{
					row[str.CachedString867()] = str.CachedString236();
					row[str.CachedString214()] = str.CachedString1231();
				}
				else
				{
					row[str.CachedString867()] = str.CachedString881();
					row[str.CachedString214()] = str.CachedString1232();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			// The suspend call rebuilds the database name from the prefix box, while the other
			// three calls use databaseName. OkButton_Click passes the same expression, so all four
			// target the same database.
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, str.CachedString1144() + GetPrefixTextBox().Text.ToLower() + str.CachedString314(), str.CachedString862());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString862());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString862(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString862());
		}

		private void ImportEntryTable(string databaseName, DateTime timestamp, ref string openingDate)
		{
			// Converts entry records and sets openingDate as a side effect for ImportPeriodTable.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2883()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1234()));
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				// A record with a blank key gets two fixed key values, and its date is saved to
				// openingDate. If several records have blank keys, the last one wins.
				if (source.GetString(str.CachedString1191()).ToString().Trim().Length == 0)
				{
					row[str.CachedString847()] = str.CachedString2884();
					row[str.CachedString848()] = str.CachedString2885();
					openingDate = source.GetString(str.CachedString856());
				}
				else
				{
					row[str.CachedString847()] = source.GetString(str.CachedString1191());
					row[str.CachedString848()] = source.GetString(str.CachedString1192());
				}
				row[str.CachedString856()] = source.GetString(str.CachedString856());
				row[str.CachedString849()] = source.GetString(str.CachedString849());
				row[str.CachedString369()] = source.GetString(str.CachedString369());
				// A nonzero source number copies the key column and that number into the row; zero
				// gives a blank and 0.
				if (source.GetInt32(str.CachedString1235()) != 0)
				{
					row[str.CachedString850()] = source.GetString(str.CachedString849());
					row[str.CachedString1236()] = source.GetInt32(str.CachedString1235());
				}
				else
				{
					row[str.CachedString850()] = str.GetText4();
					row[str.CachedString1236()] = 0;
				}
				row[str.CachedString1237()] = str.GetText4();
				row[str.CachedString1238()] = source.GetString(str.CachedString1238());
				row[str.CachedString1239()] = source.GetString(str.CachedString1240());
				row[str.CachedString1199()] = source.GetDecimal(str.CachedString1199());
				row[str.CachedString854()] = source.GetDecimal(str.CachedString854());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString864());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString864());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString864(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString864());
		}

		private void ImportAccountTable(string databaseName, DateTime timestamp)
		{
			// Converts account records and uses LoadAccountTemplate as a lookup, indexed so Seek
			// can find a template row by key.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2886()));
			RowCursor template = new RowCursor(LoadAccountTemplate());
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1054()));
			template.AddIndex(str.CachedString849(), str.CachedString1926());
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				// Two special source keys are replaced with fixed keys. The template seek and the
				// later tests still use the original source key.
				if (Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString1242(), false) == 0)
				{
					row[str.CachedString849()] = str.CachedString1243();
				}
				else if (Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString2887(), false) == 0)
				{
					row[str.CachedString849()] = str.CachedString1245();
				}
				else
				{
					row[str.CachedString849()] = source.GetString(str.CachedString849());
				}
				row[str.CachedString1246()] = source.GetString(str.CachedString1246());
				template.Seek(source.GetString(str.CachedString849()));
				// The template text is used only when the seek finds a row whose second column
				// also matches the source. A fixed string is then removed from that text;
				// otherwise the source text is kept.
				if (!template.IsEof() && Operators.CompareString(template.GetString(str.CachedString1246()), source.GetString(str.CachedString1246()), false) == 0)
				{
					row[str.CachedString1247()] = template.GetString(str.CachedString1247()).Replace(str.CachedString217(), str.GetText4());
				}
				else
				{
					row[str.CachedString1247()] = source.GetString(str.CachedString1247());
				}
				// A nonzero source flag gives a fixed code, a blank currency and 0. Otherwise the
				// row takes the form's currency and gets 1 when any of three source fields is
				// non-blank, as in "A", blank, blank giving 1.
				if (source.GetInt32(str.CachedString1248()) != 0)
				{
					row[str.CachedString1249()] = str.CachedString306();
					row[str.CachedString369()] = str.GetText4();
					row[str.CachedString1250()] = 0;
				}
				else
				{
					row[str.CachedString1249()] = str.CachedString311();
					row[str.CachedString369()] = GetCurrencyTextBox().Text;
					if (source.GetString(str.CachedString1251()).Trim().Length == 0 && source.GetString(str.CachedString1252()).Trim().Length == 0 && source.GetString(str.CachedString1253()).Trim().Length == 0)
					{
						row[str.CachedString1250()] = 0;
					}
					else
					{
						row[str.CachedString1250()] = 1;
					}
				}
				if (source.GetString(str.CachedString1254()).Trim().Length == 0)
				{
					row[str.CachedString1254()] = str.GetText4();
				}
				else
				{
					row[str.CachedString1254()] = source.GetString(str.CachedString1254());
				}
				// The special keys win first, whether they sit in the key column or the reference
				// column. Then three source values are mapped to replacements; any other value is
				// copied unchanged.
				if ((Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString1242(), false) == 0) || (Operators.CompareString(source.GetString(str.CachedString1254()), str.CachedString1242(), false) == 0))
				{
					row[str.CachedString1255()] = str.CachedString1256();
				}
				else if ((Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString2887(), false) == 0) || (Operators.CompareString(source.GetString(str.CachedString1254()), str.CachedString2887(), false) == 0))
				{
					row[str.CachedString1255()] = str.CachedString1257();
				}
				else if (Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1258(), false) == 0)
				{
					row[str.CachedString1255()] = str.CachedString1259();
				}
				else if (Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1260(), false) == 0)
				{
					row[str.CachedString1255()] = str.CachedString1261();
				}
				else if (Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1262(), false) == 0)
				{
					row[str.CachedString1255()] = str.CachedString1263();
				}
				else
				{
					row[str.CachedString1255()] = source.GetString(str.CachedString1255());
				}
				// This flag tests the original source value against seven fixed values, not the
				// mapped value written just above.
				if (Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1264(), false) == 0
					|| Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1265(), false) == 0
					|| Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1256(), false) == 0
					|| Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1257(), false) == 0
					|| Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1266(), false) == 0
					|| Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1267(), false) == 0
					|| Operators.CompareString(source.GetString(str.CachedString1255()), str.CachedString1258(), false) == 0)
				{
					row[str.CachedString1075()] = 1;
				}
				else
				{
					row[str.CachedString1075()] = 0;
				}
				if (source.GetInt32(str.CachedString1268()) != 0)
				{
					row[str.CachedString1269()] = 1;
				}
				else
				{
					row[str.CachedString1269()] = 0;
				}
				if (Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString1270(), false) == 0)
				{
					row[str.CachedString1271()] = 1;
				}
				else
				{
					row[str.CachedString1271()] = 0;
				}
				// The level column and five chain columns are set here. Special keys fill all five
				// with their replacement key. A blank reference gives level 1 and the row's own
				// key in all five. Otherwise the row gets level 2, with the reference in the first
				// chain column and its own key in the rest.
				if ((Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString1242(), false) == 0) || (Operators.CompareString(source.GetString(str.CachedString1254()), str.CachedString1242(), false) == 0))
				{
					row[str.CachedString1272()] = 1;
					row[str.CachedString1273()] = str.CachedString1243();
					row[str.CachedString1274()] = str.CachedString1243();
					row[str.CachedString1275()] = str.CachedString1243();
					row[str.CachedString1276()] = str.CachedString1243();
					row[str.CachedString1277()] = str.CachedString1243();
					row[str.CachedString867()] = str.CachedString881();
					row[str.CachedString214()] = str.CachedString1232();
				}
				else if ((Operators.CompareString(source.GetString(str.CachedString849()), str.CachedString2887(), false) == 0) || (Operators.CompareString(source.GetString(str.CachedString1254()), str.CachedString2887(), false) == 0))
				{
					row[str.CachedString1272()] = 1;
					row[str.CachedString1273()] = str.CachedString1245();
					row[str.CachedString1274()] = str.CachedString1245();
					row[str.CachedString1275()] = str.CachedString1245();
					row[str.CachedString1276()] = str.CachedString1245();
					row[str.CachedString1277()] = str.CachedString1245();
					row[str.CachedString867()] = str.CachedString236();
					row[str.CachedString214()] = str.CachedString1231();
				}
				else if (source.GetString(str.CachedString1254()).Trim().Length == 0)
				{
					row[str.CachedString1272()] = 1;
					row[str.CachedString1273()] = source.GetString(str.CachedString849());
					row[str.CachedString1274()] = source.GetString(str.CachedString849());
					row[str.CachedString1275()] = source.GetString(str.CachedString849());
					row[str.CachedString1276()] = source.GetString(str.CachedString849());
					row[str.CachedString1277()] = source.GetString(str.CachedString849());
					row[str.CachedString867()] = str.GetText4();
					row[str.CachedString214()] = str.CachedString1278();
				}
				else
				{
					row[str.CachedString1272()] = 2;
					row[str.CachedString1273()] = source.GetString(str.CachedString1254());
					row[str.CachedString1274()] = source.GetString(str.CachedString849());
					row[str.CachedString1275()] = source.GetString(str.CachedString849());
					row[str.CachedString1276()] = source.GetString(str.CachedString849());
					row[str.CachedString1277()] = source.GetString(str.CachedString849());
					row[str.CachedString867()] = str.GetText4();
					row[str.CachedString214()] = str.CachedString1278();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				// Each account row gets its own fresh token, unlike the shared token used by
				// CreateDatabase's company and fiscal rows.
				row[str.CachedString1060()] = Utilities.CreateToken();
				table.Rows.Add(row);
				source.MoveNext();
			}
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString866());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString866());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString866(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString866());
		}

		private void ImportDetailTable(string databaseName, DateTime timestamp)
		{
			// Converts detail records; the amount comes from a differently named source column.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2888()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString2063()));
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				row[str.CachedString847()] = source.GetString(str.CachedString1191());
				row[str.CachedString848()] = source.GetString(str.CachedString1192());
				row[str.CachedString849()] = source.GetString(str.CachedString849());
				row[str.CachedString1239()] = source.GetString(str.CachedString1240());
				row[str.CachedString1199()] = source.GetDecimal(str.CachedString1005());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					// Rewrites the flag as a boolean true before stamping, so the stored value no
					// longer depends on how the source typed it.
					row[str.CachedString1076()] = true;
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString2889());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString2889());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString2889(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString2889());
		}

		private void ImportItemTable(string databaseName, DateTime timestamp)
		{
			// Converts item records. Unlike ImportCodeTable, this column is read from a source
			// decimal.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2890()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1178()));
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				row[str.CachedString847()] = source.GetString(str.CachedString1191());
				row[str.CachedString848()] = source.GetString(str.CachedString1192());
				row[str.CachedString849()] = source.GetString(str.CachedString1194());
				row[str.CachedString852()] = source.GetString(str.CachedString1197());
				row[str.CachedString856()] = source.GetString(str.CachedString856());
				row[str.CachedString1193()] = source.GetString(str.CachedString1193());
				row[str.CachedString369()] = source.GetString(str.CachedString369());
				row[str.CachedString1195()] = source.GetDecimal(str.CachedString2891());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					row[str.CachedString1076()] = true;
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString1178());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString1178());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString1178(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString1178());
		}

		private void ImportExtraDetailTable(string databaseName, DateTime timestamp)
		{
			// Builds rows for the same target table as ImportDetailTable, from its own file.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2892()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString2063()));
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				// Every row gets one fixed first key, and its second key comes from a source field
				// that ImportDetailTable does not use for keys.
				row[str.CachedString847()] = str.CachedString239();
				row[str.CachedString848()] = source.GetString(str.CachedString1197());
				row[str.CachedString849()] = source.GetString(str.CachedString849());
				row[str.CachedString1239()] = source.GetString(str.CachedString2893());
				row[str.CachedString1199()] = source.GetDecimal(str.CachedString1005());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					row[str.CachedString1076()] = true;
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			// Without a ClearTable call, these rows land alongside the ones ImportDetailTable has
			// just inserted.
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString2889());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString2889(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString2889());
		}

		private void ImportExtraItemTable(string databaseName, DateTime timestamp)
		{
			// Mirrors ImportItemTable for a second item file, giving every row a fixed first key.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2894()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1178()));
			source.MoveFirst();
			while (!source.IsEof())
			{
				DataRow row = table.NewRow();
				row[str.CachedString847()] = str.CachedString239();
				row[str.CachedString848()] = source.GetString(str.CachedString1197());
				row[str.CachedString849()] = source.GetString(str.CachedString1194());
				row[str.CachedString852()] = source.GetString(str.CachedString1197());
				row[str.CachedString856()] = source.GetString(str.CachedString856());
				row[str.CachedString1193()] = source.GetString(str.CachedString1193());
				row[str.CachedString369()] = source.GetString(str.CachedString369());
				row[str.CachedString1195()] = source.GetDecimal(str.CachedString2891());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					row[str.CachedString1076()] = true;
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				table.Rows.Add(row);
				source.MoveNext();
			}
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString1178());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString1178(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString1178());
		}

		private void ImportPeriodTable(string databaseName, DateTime timestamp, ref string openingDate)
		{
			// Builds period rows, starting with an extra row for the opening date when
			// ImportEntryTable found one.
			DbfReader reader = new DbfReader();
			RowCursor source = new RowCursor(reader.ReadTable(GetPathTextBox().Text + str.CachedString2895()));
			DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(str.CachedString1180()));
			DataRow row;
			// The extra row uses the same two fixed key values that ImportEntryTable gave its
			// blank-key records, so both tables carry the same keys for the opening entry.
			if (openingDate != null)
			{
				row = table.NewRow();
				// The eight-character value is split as four, two and two characters: "12345678"
				// gives 1234, 56 and 78. Shorter text makes Substring throw, and non-digit text
				// makes ToInteger throw.
				row[str.CachedString1280()] = Conversions.ToInteger(openingDate.Substring(0, 4));
				row[str.CachedString1281()] = Conversions.ToInteger(openingDate.Substring(4, 2));
				row[str.CachedString1282()] = Conversions.ToInteger(openingDate.Substring(6, 2));
				row[str.CachedString847()] = str.CachedString2884();
				row[str.CachedString848()] = str.CachedString2885();
				row[str.CachedString856()] = openingDate;
				row[str.CachedString227()] = str.GetText4();
				row[str.CachedString1076()] = false;
				row[str.CachedString214()] = str.CachedString1278();
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				row[str.CachedString1060()] = Utilities.CreateToken();
				table.Rows.Add(row);
			}
			source.MoveFirst();
			while (!source.IsEof())
			{
				row = table.NewRow();
				// Each source record's date column is split the same way into three integer
				// columns.
				row[str.CachedString1280()] = Conversions.ToInteger(source.GetString(str.CachedString856()).Substring(0, 4));
				row[str.CachedString1281()] = Conversions.ToInteger(source.GetString(str.CachedString856()).Substring(4, 2));
				row[str.CachedString1282()] = Conversions.ToInteger(source.GetString(str.CachedString856()).Substring(6, 2));
				row[str.CachedString847()] = source.GetString(str.CachedString1191());
				row[str.CachedString848()] = source.GetString(str.CachedString1192());
				row[str.CachedString856()] = source.GetString(str.CachedString856());
				row[str.CachedString1076()] = source.GetBoolean(str.CachedString1200());
				if (Conversions.ToBoolean(row[str.CachedString1076()]))
				{
					row[str.CachedString1201()] = timestamp;
					row[str.CachedString1202()] = str.CachedString1166();
				}
				row[str.CachedString214()] = source.GetString(str.CachedString214());
				row[str.CachedString1062()] = timestamp;
				row[str.CachedString1063()] = str.CachedString1166();
				// Each period row gets its own fresh token.
				row[str.CachedString1060()] = Utilities.CreateToken();
				table.Rows.Add(row);
				source.MoveNext();
			}
			StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, databaseName, str.CachedString869());
			StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, databaseName, str.CachedString869());
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, databaseName, str.CachedString869(), table);
			StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, databaseName, str.CachedString869());
		}
	}
}
