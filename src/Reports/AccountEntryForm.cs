/*
 * Runs a dialog that creates a new chart. The user enters English and Chinese full and short
 * names, a prefix, a currency and a fiscal start date, and may seed the chart's accounts in one of
 * three ways: start empty, use the XML template held in AppResources, or copy an existing chart.
 * Copied Chinese text can also be converted to traditional or simplified form. Load fills the
 * currency and copy-from lists and keeps the existing chart ids in templateCharts, so a combo
 * index can be mapped back to a chart id. Every text change re-runs CheckForm, which gates the OK
 * button. OK runs three lookups against the charts table; if all pass, SaveData writes everything
 * between BeginBatch and RunBatch, the new prefix is published to StartupChecks and AppConfig, and
 * the dialog ends with OK.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
namespace Reports
{
	/// <summary>
	/// Each control is reached through a property whose setter detaches the handler from the old
	/// control and attaches it to the new one. Assign controls through these properties, not
	/// through the underscore fields, or their Click, TextChanged and SelectedIndexChanged handlers
	/// will not be wired.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class AccountEntryForm : ScaledForm
	{
		private System.ComponentModel.IContainer components;
		private ScaledLabel _DescriptionLabel;
		private ThemedPictureBox _SeparatorLine;
		/// <summary>
		/// InitializeComponent creates this button disabled. CheckForm is the only code here that
		/// changes Enabled, so OK stays unavailable until the five text fields are filled.
		/// </summary>
		private ScalingButton _OkButton;
		private ScalingButton _CancelButton;
		/// <summary>
		/// Upper-case character casing is applied to typed input, and SaveData stores the trimmed
		/// text.
		/// </summary>
		private OverwriteTextBox _EnNameTextBox;
		private ScaledLabel _EnNameLabel;
		private ScaledLabel _PrefixLabel;
		private OverwriteTextBox _ChNameTextBox;
		private ScaledLabel _ChNameLabel;
		/// <summary>
		/// Lower-case casing is set on this box. Its trimmed, lower-cased text becomes the chart
		/// id, the middle part of the chart's table name, StartupChecks.TempPath and part of the
		/// session token.
		/// </summary>
		private OverwriteTextBox _PrefixTextBox;
		private ScaledLabel _CurrencyLabel;
		/// <summary>
		/// IsoDate from this box becomes the fiscal start row and, after a successful save,
		/// AppConfig.DefaultFolder.
		/// </summary>
		private DateTextBox _FiscalDateBox;
		private ScaledLabel _FiscalLabel;
		private ScaledLabel _CopyChartLabel;
		/// <summary>
		/// This is a drop-down list, so only listed items can be chosen. Index 0 and index 1 are
		/// the two fixed entries added in Load and drive the first two cases of SaveData's switch.
		/// Index 2 onward are existing charts, in the same order as the rows of templateCharts.
		/// </summary>
		private StyledComboBox _CopyChartComboBox;
		private ScaledLabel _Prefix2Label;
		/// <summary>
		/// Enabled only when an existing chart is chosen (index above 1). When checked, the source
		/// chart's query uses the store's TrueValue as its Alias, and a second account table is
		/// also read and copied.
		/// </summary>
		private ScalingCheckBox _IncludeArCheckBox;
		private ThemedPanel _StatusPanel;
		/// <summary>
		/// The three radio buttons start disabled and have no effect unless the copy index is at
		/// least 1. NoTranslateRadio is checked by default and is re-checked whenever the index
		/// returns to 0.
		/// </summary>
		private ScalableRadioButton _TranslateTcRadio;
		private ScalableRadioButton _NoTranslateRadio;
		private ScaledLabel _TranslationLabel;
		private ScalableRadioButton _TranslateScRadio;
		/// <summary>
		/// Filled by LoadCurrencyItems. Its SelectedItem is written to the chart row and fed into
		/// the composite key, so it must not be null when SaveData runs.
		/// </summary>
		private StyledComboBox _CurrencyComboBox;
		/// <summary>
		/// The designer limits this box to 16 characters; the English short name box allows 32.
		/// </summary>
		private OverwriteTextBox _ChShortNameTextBox;
		private ScaledLabel _ChShortNameLabel;
		private OverwriteTextBox _EnShortNameTextBox;
		private ScaledLabel _EnShortNameLabel;
		/// <summary>
		/// Holds one entry per existing chart read in Load: [i, 0] is the chart id and [i, 1] is
		/// its English name. Row i corresponds to CopyChartComboBox index i + 2. The constructor
		/// allocates a fixed 1024 rows.
		/// </summary>
		private string[,] templateCharts;
		/// <summary>
		/// Set in Load to the number of charts read into templateCharts.
		/// </summary>
		private int templateCount;

		//Form 覆寫處置方法，以清除元件清單。
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even when disposing the components
			// container throws.
			try {
				// Components are released only on an explicit dispose (disposing true), not when
				// called from a finalizer.
				if (disposing && this.components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//為設計工具的必要項
		//可以使用 Windows Form 設計工具進行修改。
		//請不要使用程式碼編輯器進行修改。
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.DescriptionLabel = new ScaledLabel();
			this.SeparatorLine = new ThemedPictureBox();
			this.OkButton = new ScalingButton();
			this.CancelButton = new ScalingButton();
			this.EnNameTextBox = new OverwriteTextBox();
			this.EnNameLabel = new ScaledLabel();
			this.PrefixLabel = new ScaledLabel();
			this.ChNameTextBox = new OverwriteTextBox();
			this.ChNameLabel = new ScaledLabel();
			this.PrefixTextBox = new OverwriteTextBox();
			this.CurrencyLabel = new ScaledLabel();
			this.FiscalDateBox = new DateTextBox();
			FiscalLabel = new ScaledLabel();
			CopyChartLabel = new ScaledLabel();
			this.CopyChartComboBox = new StyledComboBox();
			Prefix2Label = new ScaledLabel();
			this.IncludeArCheckBox = new ScalingCheckBox();
			this.StatusPanel = new ThemedPanel();
			this.TranslateScRadio = new ScalableRadioButton();
			this.TranslateTcRadio = new ScalableRadioButton();
			this.NoTranslateRadio = new ScalableRadioButton();
			TranslationLabel = new ScaledLabel();
			this.CurrencyComboBox = new StyledComboBox();
			this.ChShortNameTextBox = new OverwriteTextBox();
			ChShortNameLabel = new ScaledLabel();
			this.EnShortNameTextBox = new OverwriteTextBox();
			EnShortNameLabel = new ScaledLabel();
			((System.ComponentModel.ISupportInitialize)this.SeparatorLine).BeginInit();
			StatusPanel.SuspendLayout();
			this.SuspendLayout();
			//
			//DescriptionLabel
			//
			this.DescriptionLabel.SetAppendTitleSuffix(true);
			this.DescriptionLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.DescriptionLabel.Location = new System.Drawing.Point(11, 11);
			this.DescriptionLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.DescriptionLabel.Name = StringTable.DescriptionLabelName();
			this.DescriptionLabel.SetLeftOffset(0);
			this.DescriptionLabel.SetWidthOffset(0);
			this.DescriptionLabel.Size = new System.Drawing.Size(528, 40);
			this.DescriptionLabel.TabIndex = 0;
			this.DescriptionLabel.Text = StringTable.DescriptionLabelText();
			this.DescriptionLabel.SetHintText(StringTable.GetText4());
			//
			//SeparatorLine
			//
			this.SeparatorLine.BackColor = System.Drawing.Color.DimGray;
			this.SeparatorLine.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.SeparatorLine.InitialImage = null;
			this.SeparatorLine.Location = new System.Drawing.Point(11, 55);
			this.SeparatorLine.Margin = new global::System.Windows.Forms.Padding(2);
			this.SeparatorLine.Name = StringTable.SeparatorLineName();
			this.SeparatorLine.WriteStoredMarginX(0);
			this.SeparatorLine.WriteStoredMarginY(0);
			this.SeparatorLine.Size = new System.Drawing.Size(528, 2);
			this.SeparatorLine.TabIndex = 2;
			this.SeparatorLine.TabStop = false;
			//
			//OkButton
			//
			this.OkButton.Armed = true;
			this.OkButton.ScalingEnabled = true;
			this.OkButton.Enabled = false;
			this.OkButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			this.OkButton.Location = new System.Drawing.Point(343, 408);
			this.OkButton.Margin = new global::System.Windows.Forms.Padding(2, 28, 2, 2);
			this.OkButton.Name = StringTable.OkButtonName();
			this.OkButton.LeftOffset = 0;
			this.OkButton.WidthOffset = 0;
			this.OkButton.Size = new System.Drawing.Size(96, 24);
			this.OkButton.TabIndex = 6;
			this.OkButton.Text = StringTable.OkButtonText();
			this.OkButton.ToolTipText = StringTable.GetText4();
			this.OkButton.UseVisualStyleBackColor = true;
			//
			//CancelButton
			//
			this.CancelButton.Armed = true;
			this.CancelButton.ScalingEnabled = true;
			this.CancelButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			this.CancelButton.Location = new System.Drawing.Point(443, 408);
			this.CancelButton.Margin = new global::System.Windows.Forms.Padding(2, 28, 2, 2);
			this.CancelButton.Name = StringTable.CancelButtonName();
			this.CancelButton.LeftOffset = 0;
			this.CancelButton.WidthOffset = 0;
			this.CancelButton.Size = new System.Drawing.Size(96, 24);
			this.CancelButton.TabIndex = 7;
			this.CancelButton.Text = StringTable.CancelButtonText();
			this.CancelButton.ToolTipText = StringTable.GetText4();
			this.CancelButton.UseVisualStyleBackColor = true;
			//
			//EnNameTextBox
			//
			this.EnNameTextBox.SetEditable(true);
			this.EnNameTextBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.EnNameTextBox.SetDefaultBackColor(global::System.Drawing.SystemColors.Window);
			this.EnNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.EnNameTextBox.CharacterCasing = CharacterCasing.Upper;
			this.EnNameTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.EnNameTextBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.EnNameTextBox.SetDefaultForeColor(global::System.Drawing.SystemColors.WindowText);
			this.EnNameTextBox.SetReadOnlyForeColor(global::System.Drawing.SystemColors.WindowText);
			this.EnNameTextBox.SetChangedSinceEnter(false);
			this.EnNameTextBox.Location = new System.Drawing.Point(162, 67);
			this.EnNameTextBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.EnNameTextBox.Name = StringTable.EnNameTextBoxName();
			this.EnNameTextBox.SetLastSelectionStart(0);
			this.EnNameTextBox.SetLastSelectionLength(0);
			this.EnNameTextBox.Size = new System.Drawing.Size(377, 22);
			this.EnNameTextBox.TabIndex = 12;
			this.EnNameTextBox.SetStoredTag(StringTable.GetText4());
			this.EnNameTextBox.WordWrap = false;
			//
			//EnNameLabel
			//
			this.EnNameLabel.SetAppendTitleSuffix(true);
			this.EnNameLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.EnNameLabel.Location = new System.Drawing.Point(11, 70);
			this.EnNameLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.EnNameLabel.Name = StringTable.EnNameLabelName();
			this.EnNameLabel.SetLeftOffset(0);
			this.EnNameLabel.SetWidthOffset(0);
			this.EnNameLabel.Size = new System.Drawing.Size(147, 22);
			this.EnNameLabel.TabIndex = 11;
			this.EnNameLabel.Text = StringTable.EnNameLabelText();
			this.EnNameLabel.SetHintText(StringTable.GetText4());
			//
			//PrefixLabel
			//
			this.PrefixLabel.SetAppendTitleSuffix(true);
			this.PrefixLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.PrefixLabel.Location = new System.Drawing.Point(11, 230);
			this.PrefixLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.PrefixLabel.Name = StringTable.PrefixLabelName();
			this.PrefixLabel.SetLeftOffset(0);
			this.PrefixLabel.SetWidthOffset(0);
			this.PrefixLabel.Size = new System.Drawing.Size(147, 22);
			this.PrefixLabel.TabIndex = 22;
			this.PrefixLabel.Text = StringTable.PrefixLabelText();
			this.PrefixLabel.SetHintText(StringTable.GetText4());
			//
			//ChNameTextBox
			//
			this.ChNameTextBox.SetEditable(true);
			this.ChNameTextBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.ChNameTextBox.SetDefaultBackColor(global::System.Drawing.SystemColors.Window);
			this.ChNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.ChNameTextBox.CharacterCasing = CharacterCasing.Upper;
			this.ChNameTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.ChNameTextBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.ChNameTextBox.SetDefaultForeColor(global::System.Drawing.SystemColors.WindowText);
			this.ChNameTextBox.SetReadOnlyForeColor(global::System.Drawing.SystemColors.WindowText);
			this.ChNameTextBox.SetChangedSinceEnter(false);
			this.ChNameTextBox.Location = new System.Drawing.Point(162, 93);
			this.ChNameTextBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.ChNameTextBox.Name = StringTable.ChNameTextBoxName();
			this.ChNameTextBox.SetLastSelectionStart(0);
			this.ChNameTextBox.SetLastSelectionLength(0);
			this.ChNameTextBox.Size = new System.Drawing.Size(377, 22);
			this.ChNameTextBox.TabIndex = 30;
			this.ChNameTextBox.SetStoredTag(StringTable.GetText4());
			this.ChNameTextBox.WordWrap = false;
			//
			//ChNameLabel
			//
			this.ChNameLabel.SetAppendTitleSuffix(true);
			this.ChNameLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.ChNameLabel.Location = new System.Drawing.Point(11, 96);
			this.ChNameLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.ChNameLabel.Name = StringTable.ChNameLabelName();
			this.ChNameLabel.SetLeftOffset(0);
			this.ChNameLabel.SetWidthOffset(0);
			this.ChNameLabel.Size = new System.Drawing.Size(147, 22);
			this.ChNameLabel.TabIndex = 29;
			this.ChNameLabel.Text = StringTable.ChNameLabelText();
			this.ChNameLabel.SetHintText(StringTable.GetText4());
			//
			//PrefixTextBox
			//
			this.PrefixTextBox.SetEditable(true);
			this.PrefixTextBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.PrefixTextBox.SetDefaultBackColor(global::System.Drawing.SystemColors.Window);
			this.PrefixTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.PrefixTextBox.CharacterCasing = CharacterCasing.Lower;
			this.PrefixTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.PrefixTextBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.PrefixTextBox.SetDefaultForeColor(global::System.Drawing.SystemColors.WindowText);
			this.PrefixTextBox.SetReadOnlyForeColor(global::System.Drawing.SystemColors.WindowText);
			this.PrefixTextBox.SetChangedSinceEnter(false);
			this.PrefixTextBox.Location = new System.Drawing.Point(162, 227);
			this.PrefixTextBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.PrefixTextBox.Name = StringTable.PrefixTextBoxName();
			this.PrefixTextBox.SetLastSelectionStart(0);
			this.PrefixTextBox.SetLastSelectionLength(0);
			this.PrefixTextBox.Size = new System.Drawing.Size(135, 22);
			this.PrefixTextBox.TabIndex = 36;
			this.PrefixTextBox.SetStoredTag(StringTable.GetText4());
			this.PrefixTextBox.WordWrap = false;
			//
			//CurrencyLabel
			//
			this.CurrencyLabel.SetAppendTitleSuffix(true);
			this.CurrencyLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.CurrencyLabel.Location = new System.Drawing.Point(11, 200);
			this.CurrencyLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.CurrencyLabel.Name = StringTable.CurrencyLabelName();
			this.CurrencyLabel.SetLeftOffset(0);
			this.CurrencyLabel.SetWidthOffset(0);
			this.CurrencyLabel.Size = new System.Drawing.Size(147, 22);
			this.CurrencyLabel.TabIndex = 37;
			this.CurrencyLabel.Text = StringTable.CurrencyLabelText();
			this.CurrencyLabel.SetHintText(StringTable.GetText4());
			//
			//FiscalDateBox
			//
			this.FiscalDateBox.UseDateMask = false;
			this.FiscalDateBox.ControlEnabled = true;
			this.FiscalDateBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.FiscalDateBox.EnabledBackColor = global::System.Drawing.SystemColors.Window;
			this.FiscalDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.FiscalDateBox.FillMode = DateTextBox.DatePreset.Today;
			this.FiscalDateBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.FiscalDateBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.FiscalDateBox.EnabledForeColor = global::System.Drawing.SystemColors.WindowText;
			this.FiscalDateBox.DisabledForeColor = global::System.Drawing.SystemColors.WindowText;
			this.FiscalDateBox.DateValue = new System.DateTime((long)(0));
			this.FiscalDateBox.SelectOnEnter = false;
			this.FiscalDateBox.Location = new System.Drawing.Point(162, 171);
			this.FiscalDateBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.FiscalDateBox.MaxLength = 10;
			this.FiscalDateBox.Name = StringTable.FiscalDateBoxName();
			this.FiscalDateBox.CompactDate = StringTable.GetText4();
			this.FiscalDateBox.LeftInset = 0;
			this.FiscalDateBox.WidthInset = 0;
			this.FiscalDateBox.Size = new System.Drawing.Size(135, 22);
			this.FiscalDateBox.TabIndex = 40;
			this.FiscalDateBox.Text = StringTable.CachedString260();
			this.FiscalDateBox.PlaceholderText = StringTable.GetText4();
			this.FiscalDateBox.WordWrap = false;
			//
			//FiscalLabel
			//
			this.FiscalLabel.SetAppendTitleSuffix(true);
			this.FiscalLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.FiscalLabel.Location = new System.Drawing.Point(11, 174);
			this.FiscalLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.FiscalLabel.Name = StringTable.FiscalLabelName();
			this.FiscalLabel.SetLeftOffset(0);
			this.FiscalLabel.SetWidthOffset(0);
			this.FiscalLabel.Size = new System.Drawing.Size(147, 22);
			this.FiscalLabel.TabIndex = 39;
			this.FiscalLabel.Text = StringTable.FiscalLabelText();
			this.FiscalLabel.SetHintText(StringTable.GetText4());
			//
			//CopyChartLabel
			//
			this.CopyChartLabel.SetAppendTitleSuffix(true);
			this.CopyChartLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.CopyChartLabel.Location = new System.Drawing.Point(11, 256);
			this.CopyChartLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.CopyChartLabel.Name = StringTable.CopyChartLabelName();
			this.CopyChartLabel.SetLeftOffset(0);
			this.CopyChartLabel.SetWidthOffset(0);
			this.CopyChartLabel.Size = new System.Drawing.Size(147, 22);
			this.CopyChartLabel.TabIndex = 41;
			this.CopyChartLabel.Text = StringTable.CopyChartLabelText();
			this.CopyChartLabel.SetHintText(StringTable.GetText4());
			//
			//CopyChartComboBox
			//
			this.CopyChartComboBox.SetEnabled(true);
			this.CopyChartComboBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.CopyChartComboBox.SetNormalBackColor(global::System.Drawing.SystemColors.Window);
			this.CopyChartComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.CopyChartComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			this.CopyChartComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CopyChartComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.CopyChartComboBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.CopyChartComboBox.SetNormalForeColor(global::System.Drawing.SystemColors.WindowText);
			this.CopyChartComboBox.SetDisabledForeColor(global::System.Drawing.SystemColors.WindowText);
			this.CopyChartComboBox.FormattingEnabled = true;
			this.CopyChartComboBox.SetOwnerDrawEnabled(false);
			this.CopyChartComboBox.Location = new System.Drawing.Point(162, 253);
			this.CopyChartComboBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.CopyChartComboBox.MaxLength = 32;
			this.CopyChartComboBox.Name = StringTable.CopyChartComboBoxName();
			this.CopyChartComboBox.SetLeftOffset(0);
			this.CopyChartComboBox.SetWidthOffset(0);
			this.CopyChartComboBox.Size = new System.Drawing.Size(377, 26);
			this.CopyChartComboBox.TabIndex = 43;
			this.CopyChartComboBox.SetStoredText(StringTable.GetText4());
			//
			//Prefix2Label
			//
			this.Prefix2Label.SetAppendTitleSuffix(true);
			this.Prefix2Label.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.Prefix2Label.Location = new System.Drawing.Point(301, 230);
			this.Prefix2Label.Margin = new global::System.Windows.Forms.Padding(2);
			this.Prefix2Label.Name = StringTable.Prefix2LabelName();
			this.Prefix2Label.SetLeftOffset(0);
			this.Prefix2Label.SetWidthOffset(0);
			this.Prefix2Label.Size = new System.Drawing.Size(238, 22);
			this.Prefix2Label.TabIndex = 44;
			this.Prefix2Label.Text = StringTable.Prefix2LabelText();
			this.Prefix2Label.SetHintText(StringTable.GetText4());
			//
			//IncludeArCheckBox
			//
			this.IncludeArCheckBox.SetEnabled(true);
			this.IncludeArCheckBox.SetScaleTextEnabled(true);
			this.IncludeArCheckBox.BackColor = global::System.Drawing.SystemColors.Control;
			this.IncludeArCheckBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.IncludeArCheckBox.Location = new System.Drawing.Point(162, 282);
			this.IncludeArCheckBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.IncludeArCheckBox.Name = StringTable.IncludeArCheckBoxName();
			this.IncludeArCheckBox.SetUseAltHandlers(false);
			this.IncludeArCheckBox.SetParentOffset(0);
			this.IncludeArCheckBox.SetWidthOffset(0);
			this.IncludeArCheckBox.Size = new System.Drawing.Size(377, 22);
			this.IncludeArCheckBox.TabIndex = 45;
			this.IncludeArCheckBox.Text = StringTable.IncludeArCheckBoxText();
			this.IncludeArCheckBox.SetStoredText(StringTable.GetText4());
			this.IncludeArCheckBox.UseVisualStyleBackColor = false;
			//
			//StatusPanel
			//
			this.StatusPanel.WriteEnabledState(true);
			this.StatusPanel.BackColor = global::System.Drawing.SystemColors.Control;
			this.StatusPanel.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
			this.StatusPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.StatusPanel.Controls.Add(this.TranslateScRadio);
			this.StatusPanel.Controls.Add(this.TranslateTcRadio);
			this.StatusPanel.Controls.Add(this.NoTranslateRadio);
			this.StatusPanel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.StatusPanel.Location = new System.Drawing.Point(162, 308);
			this.StatusPanel.Margin = new global::System.Windows.Forms.Padding(2);
			this.StatusPanel.Name = StringTable.StatusPanelName();
			this.StatusPanel.WriteStoredMarginY(0);
			this.StatusPanel.WriteStoredMarginZ(0);
			this.StatusPanel.Size = new System.Drawing.Size(377, 74);
			this.StatusPanel.TabIndex = 49;
			//
			//TranslateScRadio
			//
			this.TranslateScRadio.ControlEnabled = true;
			this.TranslateScRadio.ScaleText = true;
			this.TranslateScRadio.BackColor = global::System.Drawing.SystemColors.Control;
			this.TranslateScRadio.EnabledBackColor = Color.FromArgb(255, 255, 255);
			this.TranslateScRadio.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.TranslateScRadio.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.TranslateScRadio.Location = new System.Drawing.Point(0, 52);
			this.TranslateScRadio.Margin = new global::System.Windows.Forms.Padding(2);
			this.TranslateScRadio.Name = StringTable.TranslateScRadioName();
			this.TranslateScRadio.LeftInset = 0;
			this.TranslateScRadio.WidthInset = 0;
			this.TranslateScRadio.Size = new System.Drawing.Size(360, 22);
			this.TranslateScRadio.TabIndex = 48;
			this.TranslateScRadio.Text = StringTable.TranslateScRadioText();
			this.TranslateScRadio.StateKey = StringTable.GetText4();
			this.TranslateScRadio.UseVisualStyleBackColor = false;
			//
			//TranslateTcRadio
			//
			this.TranslateTcRadio.ControlEnabled = true;
			this.TranslateTcRadio.ScaleText = true;
			this.TranslateTcRadio.BackColor = global::System.Drawing.SystemColors.Control;
			this.TranslateTcRadio.EnabledBackColor = Color.FromArgb(255, 255, 255);
			this.TranslateTcRadio.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.TranslateTcRadio.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.TranslateTcRadio.Location = new System.Drawing.Point(0, 26);
			this.TranslateTcRadio.Margin = new global::System.Windows.Forms.Padding(2);
			this.TranslateTcRadio.Name = StringTable.TranslateTcRadioName();
			this.TranslateTcRadio.LeftInset = 0;
			this.TranslateTcRadio.WidthInset = 0;
			this.TranslateTcRadio.Size = new System.Drawing.Size(360, 22);
			this.TranslateTcRadio.TabIndex = 47;
			this.TranslateTcRadio.Text = StringTable.TranslateTcRadioText();
			this.TranslateTcRadio.StateKey = StringTable.GetText4();
			this.TranslateTcRadio.UseVisualStyleBackColor = false;
			//
			//NoTranslateRadio
			//
			this.NoTranslateRadio.ControlEnabled = true;
			this.NoTranslateRadio.ScaleText = true;
			this.NoTranslateRadio.BackColor = global::System.Drawing.SystemColors.Control;
			this.NoTranslateRadio.EnabledBackColor = Color.FromArgb(255, 255, 255);
			this.NoTranslateRadio.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.NoTranslateRadio.Checked = true;
			this.NoTranslateRadio.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.NoTranslateRadio.Location = new System.Drawing.Point(0, 0);
			this.NoTranslateRadio.Margin = new global::System.Windows.Forms.Padding(2);
			this.NoTranslateRadio.Name = StringTable.NoTranslateRadioName();
			this.NoTranslateRadio.LeftInset = 0;
			this.NoTranslateRadio.WidthInset = 0;
			this.NoTranslateRadio.Size = new System.Drawing.Size(360, 22);
			this.NoTranslateRadio.TabIndex = 46;
			this.NoTranslateRadio.TabStop = true;
			this.NoTranslateRadio.Text = StringTable.NoTranslateRadioText();
			this.NoTranslateRadio.StateKey = StringTable.GetText4();
			this.NoTranslateRadio.UseVisualStyleBackColor = false;
			//
			//TranslationLabel
			//
			this.TranslationLabel.SetAppendTitleSuffix(true);
			this.TranslationLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.TranslationLabel.Location = new System.Drawing.Point(11, 308);
			this.TranslationLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.TranslationLabel.Name = StringTable.TranslationLabelName();
			this.TranslationLabel.SetLeftOffset(0);
			this.TranslationLabel.SetWidthOffset(0);
			this.TranslationLabel.Size = new System.Drawing.Size(147, 22);
			this.TranslationLabel.TabIndex = 48;
			this.TranslationLabel.Text = StringTable.TranslationLabelText();
			this.TranslationLabel.SetHintText(StringTable.GetText4());
			//
			//CurrencyComboBox
			//
			this.CurrencyComboBox.SetEnabled(true);
			this.CurrencyComboBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.CurrencyComboBox.SetNormalBackColor(global::System.Drawing.SystemColors.Window);
			this.CurrencyComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.CurrencyComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			this.CurrencyComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CurrencyComboBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.CurrencyComboBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.CurrencyComboBox.SetNormalForeColor(global::System.Drawing.SystemColors.WindowText);
			this.CurrencyComboBox.SetDisabledForeColor(global::System.Drawing.SystemColors.WindowText);
			this.CurrencyComboBox.FormattingEnabled = true;
			this.CurrencyComboBox.SetOwnerDrawEnabled(false);
			this.CurrencyComboBox.Location = new System.Drawing.Point(162, 197);
			this.CurrencyComboBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.CurrencyComboBox.Name = StringTable.CurrencyComboBoxName();
			this.CurrencyComboBox.SetLeftOffset(0);
			this.CurrencyComboBox.SetWidthOffset(0);
			this.CurrencyComboBox.Size = new System.Drawing.Size(90, 26);
			this.CurrencyComboBox.TabIndex = 54;
			this.CurrencyComboBox.SetStoredText(StringTable.GetText4());
			//
			//ChShortNameTextBox
			//
			this.ChShortNameTextBox.SetEditable(true);
			this.ChShortNameTextBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.ChShortNameTextBox.SetDefaultBackColor(global::System.Drawing.SystemColors.Window);
			this.ChShortNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.ChShortNameTextBox.CharacterCasing = CharacterCasing.Upper;
			this.ChShortNameTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.ChShortNameTextBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.ChShortNameTextBox.SetDefaultForeColor(global::System.Drawing.SystemColors.WindowText);
			this.ChShortNameTextBox.SetReadOnlyForeColor(global::System.Drawing.SystemColors.WindowText);
			this.ChShortNameTextBox.SetChangedSinceEnter(false);
			this.ChShortNameTextBox.Location = new System.Drawing.Point(162, 145);
			this.ChShortNameTextBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.ChShortNameTextBox.MaxLength = 16;
			this.ChShortNameTextBox.Name = StringTable.ChShortNameTextBoxName();
			this.ChShortNameTextBox.SetLastSelectionStart(0);
			this.ChShortNameTextBox.SetLastSelectionLength(0);
			this.ChShortNameTextBox.Size = new System.Drawing.Size(160, 22);
			this.ChShortNameTextBox.TabIndex = 73;
			this.ChShortNameTextBox.SetStoredTag(StringTable.GetText4());
			this.ChShortNameTextBox.WordWrap = false;
			//
			//ChShortNameLabel
			//
			this.ChShortNameLabel.SetAppendTitleSuffix(true);
			this.ChShortNameLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.ChShortNameLabel.Location = new System.Drawing.Point(11, 148);
			this.ChShortNameLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.ChShortNameLabel.Name = StringTable.ChShortNameLabelName();
			this.ChShortNameLabel.SetLeftOffset(0);
			this.ChShortNameLabel.SetWidthOffset(0);
			this.ChShortNameLabel.Size = new System.Drawing.Size(147, 22);
			this.ChShortNameLabel.TabIndex = 72;
			this.ChShortNameLabel.Text = StringTable.ChShortNameLabelText();
			this.ChShortNameLabel.SetHintText(StringTable.GetText4());
			//
			//EnShortNameTextBox
			//
			this.EnShortNameTextBox.SetEditable(true);
			this.EnShortNameTextBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.EnShortNameTextBox.SetDefaultBackColor(global::System.Drawing.SystemColors.Window);
			this.EnShortNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.EnShortNameTextBox.CharacterCasing = CharacterCasing.Upper;
			this.EnShortNameTextBox.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.EnShortNameTextBox.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.EnShortNameTextBox.SetDefaultForeColor(global::System.Drawing.SystemColors.WindowText);
			this.EnShortNameTextBox.SetReadOnlyForeColor(global::System.Drawing.SystemColors.WindowText);
			this.EnShortNameTextBox.SetChangedSinceEnter(false);
			this.EnShortNameTextBox.Location = new System.Drawing.Point(162, 119);
			this.EnShortNameTextBox.Margin = new global::System.Windows.Forms.Padding(2);
			this.EnShortNameTextBox.MaxLength = 32;
			this.EnShortNameTextBox.Name = StringTable.EnShortNameTextBoxName();
			this.EnShortNameTextBox.SetLastSelectionStart(0);
			this.EnShortNameTextBox.SetLastSelectionLength(0);
			this.EnShortNameTextBox.Size = new System.Drawing.Size(200, 22);
			this.EnShortNameTextBox.TabIndex = 71;
			this.EnShortNameTextBox.SetStoredTag(StringTable.GetText4());
			this.EnShortNameTextBox.WordWrap = false;
			//
			//EnShortNameLabel
			//
			this.EnShortNameLabel.SetAppendTitleSuffix(true);
			this.EnShortNameLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.EnShortNameLabel.Location = new System.Drawing.Point(11, 122);
			this.EnShortNameLabel.Margin = new global::System.Windows.Forms.Padding(2);
			this.EnShortNameLabel.Name = StringTable.EnShortNameLabelName();
			this.EnShortNameLabel.SetLeftOffset(0);
			this.EnShortNameLabel.SetWidthOffset(0);
			this.EnShortNameLabel.Size = new System.Drawing.Size(147, 22);
			this.EnShortNameLabel.TabIndex = 70;
			this.EnShortNameLabel.Text = StringTable.EnShortNameLabelText();
			this.EnShortNameLabel.SetHintText(StringTable.GetText4());
			//
			//AccountEntryForm
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(550, 443);
			this.SetClientHeight(443);
			this.SetClientWidth(550);
			this.ControlBox = false;
			this.Controls.Add(this.ChShortNameTextBox);
			this.Controls.Add(this.ChShortNameLabel);
			this.Controls.Add(this.EnShortNameTextBox);
			this.Controls.Add(this.EnShortNameLabel);
			this.Controls.Add(this.CurrencyComboBox);
			this.Controls.Add(this.StatusPanel);
			this.Controls.Add(this.TranslationLabel);
			this.Controls.Add(this.IncludeArCheckBox);
			this.Controls.Add(this.Prefix2Label);
			this.Controls.Add(this.CopyChartComboBox);
			this.Controls.Add(this.CopyChartLabel);
			this.Controls.Add(this.FiscalDateBox);
			this.Controls.Add(this.FiscalLabel);
			this.Controls.Add(this.CurrencyLabel);
			this.Controls.Add(this.PrefixTextBox);
			this.Controls.Add(this.ChNameTextBox);
			this.Controls.Add(this.ChNameLabel);
			this.Controls.Add(this.PrefixLabel);
			this.Controls.Add(this.EnNameTextBox);
			this.Controls.Add(this.EnNameLabel);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.SeparatorLine);
			this.Controls.Add(this.DescriptionLabel);
			this.Name = StringTable.AccountEntryFormName();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.AccountEntryFormTitle();
			((System.ComponentModel.ISupportInitialize)this.SeparatorLine).EndInit();
			StatusPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		internal virtual ScaledLabel DescriptionLabel
		{
			get {
				ScaledLabel hCopy = this._DescriptionLabel;
				return hCopy;
			}
			// Synchronized makes this setter lock on the form instance while it runs; the getters
			// take no lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._DescriptionLabel = value;
			}
		}

		internal virtual ThemedPictureBox SeparatorLine
		{
			get {
				ThemedPictureBox hCopy = this._SeparatorLine;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._SeparatorLine = value;
			}
		}

		internal virtual ScalingButton OkButton
		{
			get {
				ScalingButton hCopy = this._OkButton;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// The same delegate is used to unsubscribe and to subscribe, so replacing the
				// button moves the Click handler instead of adding a second one.
				EventHandler evnt = OkButton_Click;
				ScalingButton hCopy = this._OkButton;
				// The handler is detached from the outgoing button first; otherwise the old button
				// would still call OkButton_Click after being replaced.
				if (hCopy != null) {
					hCopy.Click -= evnt;
				}
				this._OkButton = value;
				hCopy = this._OkButton;
				if (hCopy != null) {
					hCopy.Click += evnt;
				}
			}
		}

		/// <summary>
		/// The new modifier hides Form.CancelButton. Assignments to CancelButton inside this class
		/// therefore set only this field and its Click wiring, not the form's own cancel button.
		/// </summary>
		internal new virtual ScalingButton CancelButton
		{
			get {
				ScalingButton hCopy = this._CancelButton;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler evnt = CancelButton_Click;
				ScalingButton hCopy = this._CancelButton;
				if (hCopy != null) {
					hCopy.Click -= evnt;
				}
				this._CancelButton = value;
				hCopy = this._CancelButton;
				if (hCopy != null) {
					hCopy.Click += evnt;
				}
			}
		}

		internal virtual OverwriteTextBox EnNameTextBox
		{
			get {
				OverwriteTextBox hCopy = this._EnNameTextBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Typing in the English name re-runs CheckForm through EnNameTextBox_TextChanged.
				EventHandler evnt = this.EnNameTextBox_TextChanged;
				OverwriteTextBox hCopy = this._EnNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged -= evnt;
				}
				this._EnNameTextBox = value;
				hCopy = this._EnNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel EnNameLabel
		{
			get {
				ScaledLabel hCopy = this._EnNameLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._EnNameLabel = value;
			}
		}

		internal virtual ScaledLabel PrefixLabel
		{
			get {
				ScaledLabel hCopy = this._PrefixLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._PrefixLabel = value;
			}
		}

		internal virtual OverwriteTextBox ChNameTextBox
		{
			get {
				OverwriteTextBox hCopy = this._ChNameTextBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Re-runs CheckForm on every change to the Chinese name.
				EventHandler evnt = this.ChNameTextBox_TextChanged;
				OverwriteTextBox hCopy = this._ChNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged -= evnt;
				}
				this._ChNameTextBox = value;
				hCopy = this._ChNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel ChNameLabel
		{
			get {
				ScaledLabel hCopy = this._ChNameLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ChNameLabel = value;
			}
		}

		internal virtual OverwriteTextBox PrefixTextBox
		{
			get {
				OverwriteTextBox hCopy = this._PrefixTextBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Re-runs CheckForm on every change to the prefix.
				EventHandler evnt = PrefixTextBox_TextChanged;
				OverwriteTextBox hCopy = this._PrefixTextBox;
				if (hCopy != null) {
					hCopy.TextChanged -= evnt;
				}
				this._PrefixTextBox = value;
				hCopy = this._PrefixTextBox;
				if (hCopy != null) {
					hCopy.TextChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel CurrencyLabel
		{
			get {
				ScaledLabel hCopy = this._CurrencyLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._CurrencyLabel = value;
			}
		}

		internal virtual DateTextBox FiscalDateBox
		{
			get {
				DateTextBox hCopy = this._FiscalDateBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// The date box is wired to CheckForm like the text boxes, although CheckForm does
				// not read the date.
				EventHandler evnt = FiscalDateBox_TextChanged;
				DateTextBox hCopy = this._FiscalDateBox;
				if (hCopy != null) {
					hCopy.TextChanged -= evnt;
				}
				this._FiscalDateBox = value;
				hCopy = this._FiscalDateBox;
				if (hCopy != null) {
					hCopy.TextChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel FiscalLabel
		{
			get {
				ScaledLabel hCopy = this._FiscalLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._FiscalLabel = value;
			}
		}

		internal virtual ScaledLabel CopyChartLabel
		{
			get {
				ScaledLabel hCopy = this._CopyChartLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._CopyChartLabel = value;
			}
		}

		internal virtual StyledComboBox CopyChartComboBox
		{
			get {
				StyledComboBox hCopy = this._CopyChartComboBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Wires CopyChartComboBox_SelectedIndexChanged, which enables or disables the
				// include box and the radio buttons as the copy source changes.
				EventHandler evnt = CopyChartComboBox_SelectedIndexChanged;
				StyledComboBox hCopy = this._CopyChartComboBox;
				if (hCopy != null) {
					hCopy.SelectedIndexChanged -= evnt;
				}
				this._CopyChartComboBox = value;
				hCopy = this._CopyChartComboBox;
				if (hCopy != null) {
					hCopy.SelectedIndexChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel Prefix2Label
		{
			get {
				ScaledLabel hCopy = this._Prefix2Label;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._Prefix2Label = value;
			}
		}

		internal virtual ScalingCheckBox IncludeArCheckBox
		{
			get {
				ScalingCheckBox hCopy = this._IncludeArCheckBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._IncludeArCheckBox = value;
			}
		}

		internal virtual ThemedPanel StatusPanel
		{
			get {
				ThemedPanel hCopy = this._StatusPanel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._StatusPanel = value;
			}
		}

		internal virtual ScalableRadioButton TranslateTcRadio
		{
			get {
				ScalableRadioButton hCopy = this._TranslateTcRadio;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._TranslateTcRadio = value;
			}
		}

		internal virtual ScalableRadioButton NoTranslateRadio
		{
			get {
				ScalableRadioButton hCopy = this._NoTranslateRadio;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._NoTranslateRadio = value;
			}
		}

		internal virtual ScaledLabel TranslationLabel
		{
			get {
				ScaledLabel hCopy = this._TranslationLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._TranslationLabel = value;
			}
		}

		internal virtual ScalableRadioButton TranslateScRadio
		{
			get {
				ScalableRadioButton hCopy = this._TranslateScRadio;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._TranslateScRadio = value;
			}
		}

		internal virtual StyledComboBox CurrencyComboBox
		{
			get {
				StyledComboBox hCopy = this._CurrencyComboBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._CurrencyComboBox = value;
			}
		}

		internal virtual OverwriteTextBox ChShortNameTextBox
		{
			get {
				OverwriteTextBox hCopy = this._ChShortNameTextBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Re-runs CheckForm on every change to the Chinese short name.
				EventHandler evnt = this.ChShortNameTextBox_TextChanged;
				OverwriteTextBox hCopy = this._ChShortNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged -= evnt;
				}
				this._ChShortNameTextBox = value;
				hCopy = this._ChShortNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel ChShortNameLabel
		{
			get {
				ScaledLabel hCopy = this._ChShortNameLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ChShortNameLabel = value;
			}
		}

		internal virtual OverwriteTextBox EnShortNameTextBox
		{
			get {
				OverwriteTextBox hCopy = this._EnShortNameTextBox;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Re-runs CheckForm on every change to the English short name.
				EventHandler evnt = this.EnShortNameTextBox_TextChanged;
				OverwriteTextBox hCopy = this._EnShortNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged -= evnt;
				}
				this._EnShortNameTextBox = value;
				hCopy = this._EnShortNameTextBox;
				if (hCopy != null) {
					hCopy.TextChanged += evnt;
				}
			}
		}

		internal virtual ScaledLabel EnShortNameLabel
		{
			get {
				ScaledLabel hCopy = this._EnShortNameLabel;
				return hCopy;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._EnShortNameLabel = value;
			}
		}

		/// <summary>
		/// The Load handler is subscribed before InitializeComponent builds the controls. The
		/// property setters called inside InitializeComponent attach the remaining handlers.
		/// </summary>
		public AccountEntryForm()
		{
			Load += new EventHandler(this.AccountEntryForm_Load);
			// The table is sized at 1024 rows however many charts exist; Load fills only the first
			// dtTemplate.Rows.Count rows.
			this.templateCharts = new string[1024, 2];
			this.templateCount = 0;
			InitializeComponent();
		}
		
		//<getChart>
		public string BuildFullName()
		{
			// Returns the trimmed prefix followed by a fixed suffix. Unlike tblChart in SaveData,
			// this value has no table prefix in front and is not passed through ToLower.
			return string.Concat(PrefixTextBox.Text.Trim(), StringTable.CachedString314());
		}
		
		//</getChart>

		//<saveData>
		private bool SaveData()
		{
			// Builds every table in memory first: the chart row, ten extra rows, the fiscal row
			// and, when copying, the account rows. Only then does it open a store batch, create
			// tables, insert rows and run the batch. Any exception from the store propagates to
			// OkButton_Click. The only return statement returns true.
			SchemaNode qryChart = new SchemaNode();
			ClientTable clientTables = DataTableLoader.BuildClientList();
			// One timestamp and one token (account, next line) are shared by the chart row, the
			// fiscal row and the copied account rows, so all three record the same creation time
			// and creator.
			DateTime creDate = StartupChecks.ActiveStore.ReadTimestamp();
			string account = Utilities.CreateToken();
			DataTable dtTranslation = null;
			DataTable dtTranslationX = null;

			// Holds ten section/item pairs. Entries 0 to 8 share one section and entry 9 uses a
			// second section; each pair becomes one row of dtCharX.
			string[,] transExam = new string[10, 2];
			transExam[0, 0] = StringTable.ChartExtraSection();
			transExam[0, 1] = StringTable.ChartExtraItem01();

			transExam[1, 0] = StringTable.ChartExtraSection();
			transExam[1, 1] = StringTable.ChartExtraItem02();

			transExam[2, 0] = StringTable.ChartExtraSection();
			transExam[2, 1] = StringTable.ChartExtraItem03();

			transExam[3, 0] = StringTable.ChartExtraSection();
			transExam[3, 1] = StringTable.ChartExtraItem04();

			transExam[4, 0] = StringTable.ChartExtraSection();
			transExam[4, 1] = StringTable.ChartExtraItem05();

			transExam[5, 0] = StringTable.ChartExtraSection();
			transExam[5, 1] = StringTable.ChartExtraItem06();

			transExam[6, 0] = StringTable.ChartExtraSection();
			transExam[6, 1] = StringTable.ChartExtraItem07();

			transExam[7, 0] = StringTable.ChartExtraSection();
			transExam[7, 1] = StringTable.ChartExtraItem08();

			transExam[8, 0] = StringTable.ChartExtraSection();
			transExam[8, 1] = StringTable.ChartExtraItem09();

			transExam[9, 0] = StringTable.ChartExtraSection2();
			transExam[9, 1] = StringTable.ChartExtraItem10();

			// Built from the lower-cased, trimmed prefix, the same value stored as the chart id.
			// OkButton_Click builds the session token in the same way.
			string tblChart = string.Concat(StringTable.ChartTablePrefix(), PrefixTextBox.Text.Trim().ToLower(), StringTable.CachedString314());

			DataTable dtCharts = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.ChartsSchemaName()));
			// Rows.Add with no arguments appends an empty row, which the following lines fill
			// through Rows[0].
			dtCharts.Rows.Add();
			dtCharts.Rows[0][StringTable.ChartIdColumn()] = PrefixTextBox.Text.Trim().ToLower();
			dtCharts.Rows[0][StringTable.ChartEnNameColumn()] = EnNameTextBox.Text.Trim();
			dtCharts.Rows[0][StringTable.ChartChNameColumn()] = ChNameTextBox.Text.Trim();
			dtCharts.Rows[0][StringTable.ChartEnShortNameColumn()] = EnShortNameTextBox.Text.Trim();
			dtCharts.Rows[0][StringTable.ChartChShortNameColumn()] = ChShortNameTextBox.Text.Trim();
			// Depends on LoadCurrencyItems having selected an item; a null SelectedItem would fail
			// at ToString here.
			dtCharts.Rows[0][StringTable.CachedString369()] = CurrencyComboBox.SelectedItem.ToString();
			dtCharts.Rows[0][StringTable.ChartCodeColumn()] = DateHelper.GetCurrentCode();
			dtCharts.Rows[0][StringTable.ChartStampColumn()] = DateHelper.GetConfiguredStamp();
			// The composite key is built from the new table name plus the same trimmed names and
			// currency written to the columns above.
			dtCharts.Rows[0][StringTable.ChartKeyColumn()] = MainActions.BuildCompositeKey(tblChart, EnNameTextBox.Text.Trim(), ChNameTextBox.Text.Trim(), EnShortNameTextBox.Text.Trim(), ChShortNameTextBox.Text.Trim(), CurrencyComboBox.SelectedItem.ToString());
			dtCharts.Rows[0][StringTable.CreatedDateColumn()] = creDate;
			dtCharts.Rows[0][StringTable.CreatedTokenColumn()] = AppConfig.AuthToken;
			dtCharts.Rows[0][StringTable.CreatedByColumn()] = account;

			DataTable dtCharX = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.ChartExtraSchemaName()));

			// The do-while runs with k from 0 to 9, adding exactly ten rows. Unlike the chart row,
			// each row reads its own timestamp and creates its own token.
			int k = 0;
			do {
				DataRow drCharX = dtCharX.NewRow();
				drCharX[StringTable.ExtraSectionColumn()] = transExam[k, 0];
				drCharX[StringTable.ExtraItemColumn()] = transExam[k, 1];
				drCharX[StringTable.ExtraValueColumn()] = StringTable.GetText4();
				drCharX[StringTable.ModifiedDateColumn()] = StartupChecks.ActiveStore.ReadTimestamp();
				drCharX[StringTable.ModifiedTokenColumn()] = StringTable.DefaultModifiedToken();
				drCharX[StringTable.ModifiedByColumn()] = Utilities.CreateToken();
				dtCharX.Rows.Add(drCharX);

				k += 1;
			} while (k <= 9);

			// The fiscal list receives a single row holding the start date from the date box.
			DataTable dtFiscalList = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.FiscalListSchemaName()));
			dtFiscalList.Rows.Add();
			dtFiscalList.Rows[0][StringTable.FiscalStartColumn()] = FiscalDateBox.IsoDate;
			dtFiscalList.Rows[0][StringTable.CreatedDateColumn()] = creDate;
			dtFiscalList.Rows[0][StringTable.CreatedTokenColumn()] = AppConfig.AuthToken;
			dtFiscalList.Rows[0][StringTable.CreatedByColumn()] = account;


			// The index chooses the account source. For 0, empty schema tables are built; they are
			// never inserted, because the insert block further down requires an index of at least
			// 1. For 1, rows come from the XML template and dtTranslationX stays null. For 2 or
			// more, the rows are read from an existing chart.
			int copyIndex = ((ComboBox)CopyChartComboBox).SelectedIndex;

			switch (copyIndex) {
				case 0:
					dtTranslation = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.AccountsSchemaName()));
					dtTranslationX = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString212()));
					break;
				case 1:
					dtTranslation = this.LoadTemplateTranslations();
					break;
				default:
					// The combo index is shifted by the two fixed entries. Example: SelectedIndex
					// 3 reads templateCharts[1, 0], the second chart returned by Load's query, and
					// builds that chart's table name with the same prefix and suffix used for
					// tblChart.
					string tblTemplate = string.Concat(StringTable.ChartTablePrefix(), this.templateCharts[((ComboBox)CopyChartComboBox).SelectedIndex - 2, 0], StringTable.CachedString314());

					qryChart.Reset();
					qryChart.Title = StartupChecks.DataSource;
					qryChart.Description = tblTemplate;
					qryChart.Note = StringTable.CachedString866();
					qryChart.Name = StartupChecks.ActiveStore.AllColumns();
					// With the include box checked, Alias is the store's TrueValue, the same value
					// Load uses when it reads every chart. Otherwise Alias is a qualified column
					// of the source table followed by a fixed suffix.
					if (IncludeArCheckBox.Checked) {
						qryChart.Alias = StartupChecks.ActiveStore.TrueValue();
					} else {
						qryChart.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, tblTemplate, StringTable.CachedString866(), StringTable.CachedString867()), StringTable.TemplateFilterSuffix());
					}
					qryChart.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, tblTemplate, StringTable.CachedString866(), StringTable.CachedString305());
					qryChart.Destination = StringTable.AccountsQueryOrder();
					dtTranslation = StartupChecks.ActiveStore.QueryTable(qryChart);

					// The second account table is read only when the include box is checked, so
					// dtTranslationX stays null in every other case.
					if (IncludeArCheckBox.Checked) {
						qryChart.Reset();
						qryChart.Title = StartupChecks.DataSource;
						qryChart.Description = tblTemplate;
						qryChart.Note = StringTable.CachedString862();
						qryChart.Name = StartupChecks.ActiveStore.AllColumns();
						qryChart.Alias = StartupChecks.ActiveStore.TrueValue();
						qryChart.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, tblTemplate, StringTable.CachedString862(), StringTable.CachedString305());
						qryChart.Destination = StringTable.GetLiteral5264();
						dtTranslationX = StartupChecks.ActiveStore.QueryTable(qryChart);
					}
					break;
			}
			// Conversion runs only when accounts are being copied (index 1 or above) and a
			// conversion radio button is selected. For index 0, the selection handler has already
			// disabled the radio buttons and forced NoTranslateRadio on.
			if (((ComboBox)CopyChartComboBox).SelectedIndex >= 1 && NoTranslateRadio.Checked == false) {
				object having1 = TranslateTcRadio.Checked;

				if ((bool)(having1)) {
					// Each row's text columns are converted in place. A DBNull cell becomes an
					// empty string through ToString, so after conversion it holds "" instead of
					// DBNull.
					int j = dtTranslation.Rows.Count - 1;
					for (int i = 0; i <= j; i++) {
						dtTranslation.Rows[i][StringTable.CachedString849()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.CachedString849()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn01()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn01()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn02()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn02()].ToString());
						dtTranslation.Rows[i][StringTable.CachedString369()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.CachedString369()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn03()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn03()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn04()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn04()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn05()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn05()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn06()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn06()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn07()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn07()].ToString());
						dtTranslation.Rows[i][StringTable.AccountTextColumn08()] = Translator.ToTraditionalChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn08()].ToString());
					}

					// Skipped for the template source and for an existing chart without the
					// include box, because dtTranslationX is null in those cases.
					if (dtTranslationX != null) {
						int m = dtTranslationX.Rows.Count - 1;
						for (int i = 0; i <= m; i++) {
							dtTranslationX.Rows[i][StringTable.CachedString849()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.CachedString849()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn01()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn01()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn02()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn02()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn03()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn03()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn04()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn04()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn05()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn05()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn06()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn06()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn07()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn07()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn08()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn08()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn09()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn09()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn10()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn10()].ToString());
							dtTranslationX.Rows[i][StringTable.AccountXTextColumn11()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn11()].ToString());
							dtTranslationX.Rows[i][StringTable.CachedString222()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.CachedString222()].ToString());
							dtTranslationX.Rows[i][StringTable.CachedString223()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.CachedString223()].ToString());
							dtTranslationX.Rows[i][StringTable.CachedString224()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.CachedString224()].ToString());
							dtTranslationX.Rows[i][StringTable.CachedString213()] = Translator.ToTraditionalChinese(dtTranslationX.Rows[i][StringTable.CachedString213()].ToString());
						}
					}
				} else {
					// Reached when the traditional radio button is not checked. Simplified
					// conversion runs only if TranslateScRadio is checked and covers the same
					// columns as the traditional branch.
					object having2 = TranslateScRadio.Checked;

					if ((bool)(having2)) {
						int j = dtTranslation.Rows.Count - 1;
						for (int i = 0; i <= j; i++) {
							dtTranslation.Rows[i][StringTable.CachedString849()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.CachedString849()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn01()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn01()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn02()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn02()].ToString());
							dtTranslation.Rows[i][StringTable.CachedString369()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.CachedString369()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn03()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn03()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn04()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn04()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn05()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn05()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn06()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn06()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn07()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn07()].ToString());
							dtTranslation.Rows[i][StringTable.AccountTextColumn08()] = Translator.ToSimplifiedChinese(dtTranslation.Rows[i][StringTable.AccountTextColumn08()].ToString());
						}

						if (dtTranslationX != null) {
							int m = dtTranslationX.Rows.Count - 1;
							for (int i = 0; i <= m; i++) {
								dtTranslationX.Rows[i][StringTable.CachedString849()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.CachedString849()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn01()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn01()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn02()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn02()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn03()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn03()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn04()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn04()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn05()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn05()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn06()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn06()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn07()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn07()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn08()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn08()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn09()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn09()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn10()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn10()].ToString());
								dtTranslationX.Rows[i][StringTable.AccountXTextColumn11()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.AccountXTextColumn11()].ToString());
								dtTranslationX.Rows[i][StringTable.CachedString222()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.CachedString222()].ToString());
								dtTranslationX.Rows[i][StringTable.CachedString223()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.CachedString223()].ToString());
								dtTranslationX.Rows[i][StringTable.CachedString224()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.CachedString224()].ToString());
								dtTranslationX.Rows[i][StringTable.CachedString213()] = Translator.ToSimplifiedChinese(dtTranslationX.Rows[i][StringTable.CachedString213()].ToString());
							}
						}
					}
				}
			}

			// Opens the batch that RunBatch executes at the end. Table creation and all inserts
			// below happen between these two calls.
			StartupChecks.ActiveStore.BeginBatch();

			// Creates one table in the new chart for each client-table entry not flagged as
			// master, using that entry's serial id for both the table and its schema. Master
			// entries are skipped.
			int lastTable = clientTables.GetRowCount() - 1;
			for (int i = 0; i <= lastTable; i++) {
				if (!clientTables.GetIsMaster(i)) {
					StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, tblChart, clientTables.GetSerialId(i), DataTableLoader.BuildSchema(clientTables.GetSerialId(i)), false);
				}
			}
			
			// The chart row goes into the shared Scope. The extra rows and the fiscal row go into
			// the new tblChart.
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsTableName(), dtCharts);

			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, tblChart, StringTable.ChartExtraTableName(), dtCharX);

			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, tblChart, StringTable.FiscalListTableName(), dtFiscalList);

			// Copied rows are stamped with this save's creation date, auth token and creator,
			// overwriting whatever values the template or source chart held.
			object having3 = ((ComboBox)CopyChartComboBox).SelectedIndex >= 1;

			if ((bool)(having3)) {
				int j = dtTranslation.Rows.Count - 1;
				for (int i = 0; i <= j; i++) {
					dtTranslation.Rows[i][StringTable.CreatedDateColumn()] = creDate;
					dtTranslation.Rows[i][StringTable.CreatedTokenColumn()] = AppConfig.AuthToken;
					dtTranslation.Rows[i][StringTable.CreatedByColumn()] = account;
				}

				// dtTranslationX is inserted only when it was loaded, that is when the include box
				// was checked for an existing chart.
				StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, tblChart, StringTable.CachedString866(), dtTranslation);
				if (dtTranslationX != null) {
					StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, tblChart, StringTable.CachedString862(), dtTranslationX);
				}
			}

			// Runs the queued work against the data source. This line is reached only if none of
			// the earlier store calls threw.
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);

			return true;
		}

		//<Translated from Options to field>
		private DataTable LoadTemplateTranslations()
		{
			// Walks the template XML node by node. A row element appends a row and resets column
			// to 0; each column element increments column. A matching content node writes to the
			// current row at ordinal column − 1, but only when column is between 3 and 22, so the
			// first two columns and any beyond 22 are ignored.
			int column = 0;
			int rowCount = 0;

			DataTable dtTranslation = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.AccountsSchemaName()));

			System.Xml.XmlReader aXmlR = System.Xml.XmlReader.Create(new System.IO.StringReader(AppResources.GetString6()));

			while (aXmlR.Read()) {

				bool isElement = aXmlR.NodeType == System.Xml.XmlNodeType.Element;

				// Element names are upper-cased and compared ordinally, so the match ignores the
				// case of the XML tags.
				if (isElement && string.CompareOrdinal(aXmlR.Name.ToUpper(), StringTable.CachedString374()) == 0) {
					dtTranslation.Rows.Add();
					rowCount = rowCount + 1;
					column = 0;
				} else if (isElement && string.CompareOrdinal(aXmlR.Name.ToUpper(), StringTable.CachedString375()) == 0) {
					column = column + 1;
				} else if (string.CompareOrdinal(aXmlR.NodeType.ToString().ToUpper(), StringTable.CachedString376()) == 0 && column >= 3 && column <= 22) {
					// rowCount − 1 is the row appended by the most recent row element.
					DataRow row = dtTranslation.Rows[rowCount - 1];

					// Columns 8 and 15 are read as integers into ordinals 7 and 14.
					if (column == 8 || column == 15) {
						row[column - 1] = aXmlR.ReadContentAsInt();
					} else if (column >= 12 && column <= 14) {
						// Columns 12 to 14 become bytes in ordinals 11 to 13. The checked cast
						// throws OverflowException for values outside 0 to 255.
						row[column - 1] = checked((byte)(aXmlR.ReadContentAsInt()));
					} else {
						row[column - 1] = aXmlR.ReadContentAsString();
					}
				}
			}

			// Returns the filled table. SaveData may then convert its Chinese text and stamps its
			// creation columns before inserting it.
			return dtTranslation;
		}
		//</Translated from Options to field>


		//<checkForm>
		private void CheckForm()
		{
			// OK is enabled only when all five text fields are non-blank after Trim. Example: "  "
			// counts as blank, while " a " passes. The fiscal date, currency and copy source are
			// not tested here.
			object having1 = true;

			if ((EnNameTextBox.Text.Trim().Length == 0)) {
				having1 = false;
			}

			if ((ChNameTextBox.Text.Trim().Length == 0)) {
				having1 = false;
			}

			if ((EnShortNameTextBox.Text.Trim().Length == 0)) {
				having1 = false;
			}

			if ((ChShortNameTextBox.Text.Trim().Length == 0)) {
				having1 = false;
			}

			if ((PrefixTextBox.Text.Trim().Length == 0)) {
				having1 = false;
			}

			if ((bool)having1) {
				this.OkButton.Enabled = true;
			} else {
				this.OkButton.Enabled = false;
			}
		}
		//</checkForm>

		//<event>
		private void AccountEntryForm_Load(object Sender, EventArgs e)
		{
			// Set-up order: gate OK, default the date, fill currencies, add the two fixed copy
			// entries, append existing charts, then select index 0 and reset the dependent
			// controls.
			SchemaNode query = new SchemaNode();
			// All fields are empty at this point, so this disables OK.
			CheckForm();

			this.FiscalDateBox.SetDefaultDate();

			LoadCurrencyItems();

			// These two entries become combo indexes 0 and 1, the two fixed cases of SaveData's
			// switch and of the index checks in the selection handler.
			CopyChartComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5265(), StringTable.GetLiteral5266(), AppConfig.LastFileName));
			CopyChartComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5265(), StringTable.GetLiteral5267(), AppConfig.LastFileName));

			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.Scope;
			query.Note = StringTable.ChartsTableName();

			// The field list is the id column, a separator string and the English name column,
			// both qualified against the charts table in Scope.
			string strField = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsTableName(), StringTable.ChartIdColumn());
			strField = strField + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsTableName(), StringTable.ChartEnNameColumn());

			query.Name = strField;

			query.Alias = StartupChecks.ActiveStore.TrueValue();

			query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsTableName(), StringTable.ChartEnNameColumn());

			query.Destination = StringTable.ChartsQueryOrder();

			DataTable dtTemplate = StartupChecks.ActiveStore.QueryTable(query);

			int j = dtTemplate.Rows.Count - 1;
			// Row i of the result is stored in templateCharts row i and appears at combo index i +
			// 2, which is the offset SaveData subtracts.
			for (int i = 0; i <= j; i++) {
				CopyChartComboBox.Items.Add(dtTemplate.Rows[i][StringTable.ChartEnNameColumn()].ToString());
				this.templateCharts[i, 0] = dtTemplate.Rows[i][StringTable.ChartIdColumn()].ToString();
				this.templateCharts[i, 1] = dtTemplate.Rows[i][StringTable.ChartEnNameColumn()].ToString();
			}
			this.templateCount = dtTemplate.Rows.Count;

			// The lines below set the same state the selection handler sets for index 0, so the
			// controls start disabled whether or not the change event fires here.
			CopyChartComboBox.SelectedIndex = 0;
			IncludeArCheckBox.Enabled = false;

			NoTranslateRadio.Enabled = false;
			TranslateTcRadio.Enabled = false;
			TranslateScRadio.Enabled = false;
			NoTranslateRadio.Checked = true;
			EnNameTextBox.Focus();
		}

		public void LoadCurrencyItems()
		{
			// ToTable with true keeps only distinct code/hidden pairs, so each code whose hidden
			// flag is false is added once.
			DataTable dtCurrency = DataStore.ActiveView.ToTable(true, new string[2] {
				StringTable.CurrencyCodeColumn(),
				StringTable.CurrencyHiddenColumn()
			});

			int j = dtCurrency.Rows.Count - 1;
			for (int i = 0; i <= j; i++) {
				// The hidden flag is converted with Visual Basic conversion rules; codes whose
				// flag converts to true are left out.
				object having = !global::Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(dtCurrency.Rows[i][StringTable.CurrencyHiddenColumn()]);
				if ((bool)having) {
					CurrencyComboBox.Items.Add(dtCurrency.Rows[i][StringTable.CurrencyCodeColumn()].ToString());
				}
			}

			// At least one visible currency must have been added; setting index 0 on an empty list
			// throws ArgumentOutOfRangeException.
			CurrencyComboBox.SelectedIndex = 0;
		}

		private void EnNameTextBox_TextChanged(object Sender, EventArgs e)
		{
			// Every text handler below calls CheckForm, so the OK state follows each keystroke.
			CheckForm();
		}

		private void ChNameTextBox_TextChanged(object Sender, EventArgs e)
		{
			CheckForm();
		}

		private void EnShortNameTextBox_TextChanged(object Sender, EventArgs e)
		{
			CheckForm();
		}

		private void ChShortNameTextBox_TextChanged(object Sender, EventArgs e)
		{
			CheckForm();
		}

		private void FiscalDateBox_TextChanged(object Sender, EventArgs e)
		{
			// Re-runs CheckForm, which does not read the date, so a date change alone leaves OK as
			// it was.
			CheckForm();
		}

		private void PrefixTextBox_TextChanged(object Sender, EventArgs e)
		{
			CheckForm();
		}

		private void CopyChartComboBox_SelectedIndexChanged(object Sender, EventArgs e)
		{
			// The include box is meaningful only for an existing chart (index above 1). Its
			// Checked value is left as it is when disabled, but SaveData reads it only for index 2
			// and above.
			object having = CopyChartComboBox.SelectedIndex > 1;
			if ((bool)having) {
				IncludeArCheckBox.Enabled = true;
			} else {
				IncludeArCheckBox.Enabled = false;
			}
			// The radio buttons apply to any copy source (index above 0). Going back to index 0
			// disables them and forces NoTranslateRadio on, so no conversion remains selected.
			object having1 = CopyChartComboBox.SelectedIndex > 0;
			if ((bool)having1) {
				NoTranslateRadio.Enabled = true;
				TranslateTcRadio.Enabled = true;
				TranslateScRadio.Enabled = true;
			} else {
				NoTranslateRadio.Enabled = false;
				TranslateTcRadio.Enabled = false;
				TranslateScRadio.Enabled = false;
				NoTranslateRadio.Checked = true;
			}
		}

		private void OkButton_Click(object Sender, EventArgs e)
		{
			//<checkChart>
			SchemaNode query = new SchemaNode();

			// Runs up to three checks in order; the first one that fails shows an error box and
			// leaves the dialog open without saving. The first check counts charts whose English
			// name equals the entered text.
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.Scope;
			query.Note = StringTable.ChartsTableName();
			query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsSchemaName(), StringTable.ChartEnNameColumn(), StringTable.CountAlias());

			// The entered name is passed through EscapeValue before being placed between the two
			// fixed strings of the condition.
			query.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsTableName(), StringTable.ChartEnNameColumn()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(EnNameTextBox.Text), StringTable.CachedString216());
			query.Destination = StringTable.ChartsQueryOrder();

			DataTable dtChartName = StartupChecks.ActiveStore.QueryTable(query);

			string msg;

			// The count query returns one row, and its first cell is the match count. Any non-zero
			// count stops the save.
			object having = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dtChartName.Rows[0][0]) != 0;
			if ((bool)having) {
				MessageBoxIcon mbi = MessageBoxIcon.Hand;
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
				msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.GetLiteral5268(), AppConfig.LastFileName);
				MessageBox.Show(msg, caption, MessageBoxButtons.OK, mbi, MessageBoxDefaultButton.Button1);
			} else {
				// This is a case-insensitive comparison after Trim and ToLower, the value SaveData
				// stores, against the reserved prefix.
				object having1 = global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(PrefixTextBox.Text.Trim().ToLower(), StringTable.ReservedPrefix(), false) == 0;
				if ((bool)having1) {
					MessageBoxIcon mbi = MessageBoxIcon.Hand;
					string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
					msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.GetLiteral5269(), AppConfig.LastFileName);
					MessageBox.Show(msg, caption, MessageBoxButtons.OK, mbi, MessageBoxDefaultButton.Button1);
				} else {
					// The third check counts charts whose id equals the new prefix.
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.Scope;
					query.Note = StringTable.ChartsTableName();
					query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsSchemaName(), StringTable.ChartIdColumn(), StringTable.CountAlias());
					// Checks the id against the trimmed, lower-cased prefix, the same value SaveData
					// stores.
					query.Alias = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ChartsTableName(), StringTable.ChartIdColumn()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(PrefixTextBox.Text.Trim().ToLower()), StringTable.CachedString216());
					query.Destination = StringTable.ChartsQueryOrder();
					dtChartName = StartupChecks.ActiveStore.QueryTable(query);
					
					object having2 = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dtChartName.Rows[0][0]) != 0;
					if ((bool)having2) {
						MessageBoxIcon mbi = MessageBoxIcon.Hand;
						string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
						msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.MessageKeySuffix(), StringTable.GetLiteral5270(), AppConfig.LastFileName);
						MessageBox.Show(msg, caption, MessageBoxButtons.OK, mbi, MessageBoxDefaultButton.Button1);
					} else {
						// After a successful save, the chosen prefix and date are published for
						// the rest of the application.
						if (!SaveData()) {
							return;
						}

						// Built the same way as tblChart in SaveData, so the session token names
						// the table set that was just created.
						StartupChecks.SessionToken = string.Concat(StringTable.ChartTablePrefix(), PrefixTextBox.Text.Trim().ToLower(), StringTable.CachedString314());

						StartupChecks.TempPath = PrefixTextBox.Text.Trim().ToLower();
						AppConfig.DefaultFolder = FiscalDateBox.IsoDate;

						// Setting DialogResult closes the form when it is shown as a dialog and
						// reports OK to the caller.
						this.DialogResult = DialogResult.OK;
					}
				}
			}
			//</checkChart>
		}

		private void CancelButton_Click(object Sender, EventArgs e)
		{
			// Closes without saving; no store calls run on this path.
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
