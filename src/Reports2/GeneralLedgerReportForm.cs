using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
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

namespace Reports2
{

    /// <summary>
    /// Panel that registers itself as its tab page's Session; InitializeComponent holds only the
    /// visible layout, and all report logic lives in the event handlers and export methods further
    /// down.
    /// </summary>
    [DesignerGenerated()]
    public class GeneralLedgerReportForm : FileDropControl
    {
        /// <summary>
        /// The tab page must be non-null because its Session is set to this panel straight away.
        /// showBranches puts the whole panel into branch mode, which changes the load dialog key,
        /// adds a branch check before running, filters the query by the checked branches and adds
        /// the selection to each sheet title.
        /// </summary>
        public GeneralLedgerReportForm(CustomTabPage tabPage, bool showBranches)
        {
            // Subscribed before InitializeComponent so the handler is in place for the first Load;
            // the load work needs _tabPage, which is only assigned after designer setup here.
            Load += new System.EventHandler(GeneralLedgerReportForm_Load);
            _tabPage = null;

            //This call is required by the designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call.
            _tabPage = tabPage;
            _showBranches = showBranches;
            // Registering the panel as the page's Session is what lets toolbar actions come back
            // through OnSettingsApplied.
            _tabPage.Session = this;
            // The branch label and panel start hidden in the designer, so they appear only in
            // branch mode; every other branch-dependent step tests _showBranches rather than their
            // visibility.
            if (_showBranches)
            {
                Label_BranchList.Visible = true;
                Panel_BranchList.Visible = true;
            }
        }


        /// <summary>
        /// Plain snapshot of the user's choices. CollectOptions fills it on the UI thread, and it
        /// is passed as an object through ProgressDialog to the exporters, which cast it back.
        /// Every field is a value or a string, so the worker does not read the date, combo or
        /// numeric controls once the snapshot is taken.
        /// </summary>
        public class ReportOptions
        {
            private string _startDate;
            private string _endDate;
            private string _fiscalPeriod;
            private decimal _disclosureLevel;
            private string _reportKind;
            private string _language;
            private string _printerName;
            /// <summary>
            /// Not set by the constructor, so it holds the enum's default until RunReport or the
            /// Test handler sets it; the exporters treat None as open-for-preview and Idle as
            /// print.
            /// </summary>
            private ProgressDialog.TaskKind _reportAction;
            /// <summary>
            /// The defaults mirror the panel's reset state: disclosure level 1 and the report kind
            /// of the first confirm-status entry.
            /// </summary>
            public ReportOptions()
            {
                _startDate = StringTable.GetText4();
                _endDate = StringTable.GetText4();
                _fiscalPeriod = StringTable.GetText4();
                // One is the NumericUpDown minimum and the value ResetInputs restores;
                // BuildReportData only builds level-specific columns for whole values 1 through 5.
                _disclosureLevel = decimal.One;
                // This is the same value CollectOptions assigns for confirm-status index 0.
                // Because it equals neither CachedString306 nor CachedString310, BuildReportData
                // adds no KS filter for it.
                _reportKind = StringTable.CachedString238();
                // ExportToExcel compares the language against CachedString320 to pick the
                // GetBytes37 template and the StatusMessage header.
                _language = StringTable.CachedString320();
                _printerName = StringTable.GetText4();
            }

            /// <summary>
            /// Holds DateBox_StartDate.IsoDate. BuildReportData escapes it into the two amount
            /// expressions, and the exporters format it into period headings and into the
            /// compensation label, which uses the day before.
            /// </summary>
            public string GetStartDate()
            {
                string result = _startDate;
                return result;
            }
            public void SetStartDate(string value)
            {
                _startDate = value;
            }
            /// <summary>
            /// Holds DateBox_EndDate.IsoDate. It becomes the upper date comparison in the query's
            /// condition text and the date in every sheet's period heading.
            /// </summary>
            public string GetEndDate()
            {
                string result = _endDate;
                return result;
            }
            public void SetEndDate(string value)
            {
                _endDate = value;
            }
            /// <summary>
            /// Either derived from the start date or taken from the fiscal-date combo, as decided
            /// in CollectOptions; BuildReportData hands it to the ledger builder as CurrentAccount.
            /// </summary>
            public string GetFiscalPeriod()
            {
                string result = _fiscalPeriod;
                return result;
            }
            public void SetFiscalPeriod(string value)
            {
                _fiscalPeriod = value;
            }
            /// <summary>
            /// Compared with decimal.Compare against 1 through 5, so a fractional or out-of-range
            /// value matches no level branch in BuildReportData.
            /// </summary>
            public decimal GetDisclosureLevel()
            {
                decimal result = _disclosureLevel;
                return result;
            }
            public void SetDisclosureLevel(decimal value)
            {
                _disclosureLevel = value;
            }
            /// <summary>
            /// One of CachedString238, CachedString306 or CachedString310 from CollectOptions;
            /// BuildReportData adds a KS filter, its negation, or nothing.
            /// </summary>
            public string GetReportKind()
            {
                string result = _reportKind;
                return result;
            }
            public void SetReportKind(string value)
            {
                _reportKind = value;
            }
            public string GetLanguage()
            {
                string result = _language;
                return result;
            }
            public void SetLanguage(string value)
            {
                _language = value;
            }
            public string GetPrinterName()
            {
                string result = _printerName;
                return result;
            }
            public void SetPrinterName(string value)
            {
                _printerName = value;
            }
            /// <summary>
            /// Read by the exporters after the data has been built, to choose between preview and
            /// printing.
            /// </summary>
            public ProgressDialog.TaskKind GetReportAction()
            {
                ProgressDialog.TaskKind result = _reportAction;
                return result;
            }
            public void SetReportAction(ProgressDialog.TaskKind value)
            {
                _reportAction = value;
            }
        }

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose. base.Dispose sits in finally
            // so the base control is still released if a component throws while disposing.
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Button_Reset = new ScalingButton();
            this.Button_Print = new ScalingButton();
            this.ComboBox_Language = new StyledComboBox();
            this.Label_Language = new ScaledLabel();
            this.DateBox_EndDate = new DateTextBox();
            this.Label_EndDate = new ScaledLabel();
            this.DateBox_StartDate = new DateTextBox();
            this.Label_StartDate = new ScaledLabel();
            this.ComboBox_Printer = new StyledComboBox();
            this.Label_Printer = new ScaledLabel();
            this.Button_Test = new ScalingButton();
            this.Button_Preview = new ScalingButton();
            this.NumericUpDown_DisclosureLevel = new ThemedNumericUpDown();
            this.Label_DisclosureLevel = new ScaledLabel();
            this.ComboBox_ConfirmStatus = new StyledComboBox();
            this.Label_ConfirmStatus = new ScaledLabel();
            this.ComboBox_FromFiscalDate = new StyledComboBox();
            this.Label_FromFiscalDate = new ScaledLabel();
            this.Panel_BranchList = new BranchCheckListForm();
            this.Label_BranchList = new ScaledLabel();
            ((System.ComponentModel.ISupportInitialize)this.NumericUpDown_DisclosureLevel).BeginInit();
            this.SuspendLayout();
            // 
            // Button_Reset
            // 
            this.Button_Reset.Armed = true;
            this.Button_Reset.ScalingEnabled = true;
            this.Button_Reset.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(136));
            this.Button_Reset.Location = new System.Drawing.Point(11, 591);
            this.Button_Reset.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Reset.Name = StringTable.uL();
            this.Button_Reset.LeftOffset = 0;
            this.Button_Reset.WidthOffset = 0;
            this.Button_Reset.Size = new System.Drawing.Size(110, 24);
            this.Button_Reset.TabIndex = 190;
            this.Button_Reset.TabStop = false;
            this.Button_Reset.Text = StringTable.ul();
            this.Button_Reset.ToolTipText = StringTable.GetText4();
            this.Button_Reset.UseVisualStyleBackColor = true;
            // 
            // Button_Print
            // 
            this.Button_Print.Armed = true;
            this.Button_Print.ScalingEnabled = true;
            this.Button_Print.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(136));
            this.Button_Print.Location = new System.Drawing.Point(239, 591);
            this.Button_Print.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Print.Name = StringTable.uM();
            this.Button_Print.LeftOffset = 0;
            this.Button_Print.WidthOffset = 0;
            this.Button_Print.Size = new System.Drawing.Size(110, 24);
            this.Button_Print.TabIndex = 189;
            this.Button_Print.TabStop = false;
            this.Button_Print.Text = StringTable.um();
            this.Button_Print.ToolTipText = StringTable.GetText4();
            this.Button_Print.UseVisualStyleBackColor = true;
            // 
            // ComboBox_Language
            // 
            this.ComboBox_Language.SetEnabled(true);
            this.ComboBox_Language.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBox_Language.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.ComboBox_Language.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.ComboBox_Language.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ComboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Language.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.ComboBox_Language.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboBox_Language.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_Language.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_Language.FormattingEnabled = true;
            this.ComboBox_Language.SetOwnerDrawEnabled(false);
            this.ComboBox_Language.Location = new System.Drawing.Point(175, 203);
            this.ComboBox_Language.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_Language.Name = StringTable.uN();
            this.ComboBox_Language.SetLeftOffset(0);
            this.ComboBox_Language.SetWidthOffset(0);
            this.ComboBox_Language.Size = new System.Drawing.Size(146, 26);
            this.ComboBox_Language.TabIndex = 208;
            this.ComboBox_Language.SetStoredText(StringTable.GetText4());
            // 
            // Label_Language
            // 
            this.Label_Language.SetAppendTitleSuffix(true);
            this.Label_Language.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_Language.Location = new System.Drawing.Point(11, 206);
            this.Label_Language.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Language.Name = StringTable.un();
            this.Label_Language.SetLeftOffset(0);
            this.Label_Language.SetWidthOffset(0);
            this.Label_Language.Size = new System.Drawing.Size(160, 22);
            this.Label_Language.TabIndex = 207;
            this.Label_Language.Text = StringTable.uO();
            this.Label_Language.SetHintText(StringTable.GetText4());
            // 
            // DateBox_EndDate
            // 
            this.DateBox_EndDate.UseDateMask = false;
            this.DateBox_EndDate.ControlEnabled = true;
            this.DateBox_EndDate.BackColor = System.Drawing.SystemColors.Window;
            this.DateBox_EndDate.EnabledBackColor = System.Drawing.SystemColors.Window;
            this.DateBox_EndDate.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.DateBox_EndDate.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            this.DateBox_EndDate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.DateBox_EndDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_EndDate.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_EndDate.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_EndDate.DateValue = new System.DateTime(0L);
            this.DateBox_EndDate.SelectOnEnter = false;
            this.DateBox_EndDate.Location = new System.Drawing.Point(175, 48);
            this.DateBox_EndDate.Margin = new System.Windows.Forms.Padding(2);
            this.DateBox_EndDate.MaxLength = 10;
            this.DateBox_EndDate.Name = StringTable.xA();
            this.DateBox_EndDate.CompactDate = StringTable.GetText4();
            this.DateBox_EndDate.LeftInset = 0;
            this.DateBox_EndDate.WidthInset = 0;
            this.DateBox_EndDate.Size = new System.Drawing.Size(100, 22);
            this.DateBox_EndDate.TabIndex = 200;
            this.DateBox_EndDate.Text = StringTable.CachedString260();
            this.DateBox_EndDate.PlaceholderText = StringTable.GetText4();
            this.DateBox_EndDate.WordWrap = false;
            // 
            // Label_EndDate
            // 
            this.Label_EndDate.SetAppendTitleSuffix(true);
            this.Label_EndDate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_EndDate.Location = new System.Drawing.Point(11, 51);
            this.Label_EndDate.Margin = new System.Windows.Forms.Padding(2);
            this.Label_EndDate.Name = StringTable.xa();
            this.Label_EndDate.SetLeftOffset(0);
            this.Label_EndDate.SetWidthOffset(0);
            this.Label_EndDate.Size = new System.Drawing.Size(157, 22);
            this.Label_EndDate.TabIndex = 199;
            this.Label_EndDate.Text = StringTable.xB();
            this.Label_EndDate.SetHintText(StringTable.GetText4());
            // 
            // DateBox_StartDate
            // 
            this.DateBox_StartDate.UseDateMask = false;
            this.DateBox_StartDate.ControlEnabled = true;
            this.DateBox_StartDate.BackColor = System.Drawing.SystemColors.Window;
            this.DateBox_StartDate.EnabledBackColor = System.Drawing.SystemColors.Window;
            this.DateBox_StartDate.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.DateBox_StartDate.FillMode = DateTextBox.DatePreset.Custom;
            this.DateBox_StartDate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.DateBox_StartDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_StartDate.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_StartDate.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_StartDate.DateValue = new System.DateTime(0L);
            this.DateBox_StartDate.SelectOnEnter = false;
            this.DateBox_StartDate.Location = new System.Drawing.Point(175, 22);
            this.DateBox_StartDate.Margin = new System.Windows.Forms.Padding(2);
            this.DateBox_StartDate.MaxLength = 10;
            this.DateBox_StartDate.Name = StringTable.xb();
            this.DateBox_StartDate.CompactDate = StringTable.GetText4();
            this.DateBox_StartDate.LeftInset = 0;
            this.DateBox_StartDate.WidthInset = 0;
            this.DateBox_StartDate.Size = new System.Drawing.Size(100, 22);
            this.DateBox_StartDate.TabIndex = 198;
            this.DateBox_StartDate.Text = StringTable.CachedString260();
            this.DateBox_StartDate.PlaceholderText = StringTable.GetText4();
            this.DateBox_StartDate.WordWrap = false;
            // 
            // Label_StartDate
            // 
            this.Label_StartDate.SetAppendTitleSuffix(true);
            this.Label_StartDate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_StartDate.Location = new System.Drawing.Point(11, 25);
            this.Label_StartDate.Margin = new System.Windows.Forms.Padding(2);
            this.Label_StartDate.Name = StringTable.xC();
            this.Label_StartDate.SetLeftOffset(0);
            this.Label_StartDate.SetWidthOffset(0);
            this.Label_StartDate.Size = new System.Drawing.Size(157, 22);
            this.Label_StartDate.TabIndex = 197;
            this.Label_StartDate.Text = StringTable.xc();
            this.Label_StartDate.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_Printer
            // 
            this.ComboBox_Printer.SetEnabled(true);
            this.ComboBox_Printer.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBox_Printer.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.ComboBox_Printer.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.ComboBox_Printer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ComboBox_Printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Printer.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.ComboBox_Printer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboBox_Printer.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_Printer.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_Printer.FormattingEnabled = true;
            this.ComboBox_Printer.SetOwnerDrawEnabled(false);
            this.ComboBox_Printer.Location = new System.Drawing.Point(175, 233);
            this.ComboBox_Printer.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_Printer.Name = StringTable.uu();
            this.ComboBox_Printer.SetLeftOffset(0);
            this.ComboBox_Printer.SetWidthOffset(0);
            this.ComboBox_Printer.Size = new System.Drawing.Size(288, 26);
            this.ComboBox_Printer.Sorted = true;
            this.ComboBox_Printer.TabIndex = 210;
            this.ComboBox_Printer.SetStoredText(StringTable.GetText4());
            // 
            // Label_Printer
            // 
            this.Label_Printer.SetAppendTitleSuffix(true);
            this.Label_Printer.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_Printer.Location = new System.Drawing.Point(11, 236);
            this.Label_Printer.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Printer.Name = StringTable.uV();
            this.Label_Printer.SetLeftOffset(0);
            this.Label_Printer.SetWidthOffset(0);
            this.Label_Printer.Size = new System.Drawing.Size(160, 22);
            this.Label_Printer.TabIndex = 209;
            this.Label_Printer.Text = StringTable.uv();
            this.Label_Printer.SetHintText(StringTable.GetText4());
            // 
            // Button_Test
            // 
            this.Button_Test.Armed = true;
            this.Button_Test.ScalingEnabled = true;
            this.Button_Test.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(136));
            this.Button_Test.Location = new System.Drawing.Point(353, 591);
            this.Button_Test.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Test.Name = StringTable.Vb();
            this.Button_Test.LeftOffset = 0;
            this.Button_Test.WidthOffset = 0;
            this.Button_Test.Size = new System.Drawing.Size(110, 24);
            this.Button_Test.TabIndex = 217;
            this.Button_Test.TabStop = false;
            this.Button_Test.Text = StringTable.VC();
            this.Button_Test.ToolTipText = StringTable.GetText4();
            this.Button_Test.UseVisualStyleBackColor = true;
            // 
            // Button_Preview
            // 
            this.Button_Preview.Armed = true;
            this.Button_Preview.ScalingEnabled = true;
            this.Button_Preview.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(136));
            this.Button_Preview.Location = new System.Drawing.Point(125, 591);
            this.Button_Preview.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Preview.Name = StringTable.uW();
            this.Button_Preview.LeftOffset = 0;
            this.Button_Preview.WidthOffset = 0;
            this.Button_Preview.Size = new System.Drawing.Size(110, 24);
            this.Button_Preview.TabIndex = 218;
            this.Button_Preview.TabStop = false;
            this.Button_Preview.Text = StringTable.uw();
            this.Button_Preview.ToolTipText = StringTable.GetText4();
            this.Button_Preview.UseVisualStyleBackColor = true;
            // 
            // NumericUpDown_DisclosureLevel
            // 
            this.NumericUpDown_DisclosureLevel.WriteEnabledState(true);
            this.NumericUpDown_DisclosureLevel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.NumericUpDown_DisclosureLevel.WriteEnabledBackColor(System.Drawing.Color.FromArgb(255, 255, 255));
            this.NumericUpDown_DisclosureLevel.WriteDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.NumericUpDown_DisclosureLevel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.NumericUpDown_DisclosureLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.NumericUpDown_DisclosureLevel.WriteEnabledForeColor(System.Drawing.SystemColors.WindowText);
            this.NumericUpDown_DisclosureLevel.WriteDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.NumericUpDown_DisclosureLevel.WriteColorsCustomized(false);
            this.NumericUpDown_DisclosureLevel.Location = new System.Drawing.Point(175, 124);
            this.NumericUpDown_DisclosureLevel.Margin = new System.Windows.Forms.Padding(2);
            this.NumericUpDown_DisclosureLevel.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.NumericUpDown_DisclosureLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDown_DisclosureLevel.Name = StringTable.xD();
            this.NumericUpDown_DisclosureLevel.ReadOnly = true;
            this.NumericUpDown_DisclosureLevel.WriteStoredOffsetX(0);
            this.NumericUpDown_DisclosureLevel.WriteStoredOffsetY(0);
            this.NumericUpDown_DisclosureLevel.Size = new System.Drawing.Size(60, 25);
            this.NumericUpDown_DisclosureLevel.TabIndex = 248;
            this.NumericUpDown_DisclosureLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDown_DisclosureLevel.WriteTag(StringTable.GetText4());
            this.NumericUpDown_DisclosureLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // Label_DisclosureLevel
            // 
            this.Label_DisclosureLevel.SetAppendTitleSuffix(true);
            this.Label_DisclosureLevel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_DisclosureLevel.Location = new System.Drawing.Point(11, 127);
            this.Label_DisclosureLevel.Margin = new System.Windows.Forms.Padding(2);
            this.Label_DisclosureLevel.Name = StringTable.xd();
            this.Label_DisclosureLevel.SetLeftOffset(0);
            this.Label_DisclosureLevel.SetWidthOffset(0);
            this.Label_DisclosureLevel.Size = new System.Drawing.Size(157, 22);
            this.Label_DisclosureLevel.TabIndex = 247;
            this.Label_DisclosureLevel.Text = StringTable.xE();
            this.Label_DisclosureLevel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_ConfirmStatus
            // 
            this.ComboBox_ConfirmStatus.SetEnabled(true);
            this.ComboBox_ConfirmStatus.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBox_ConfirmStatus.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.ComboBox_ConfirmStatus.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.ComboBox_ConfirmStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ComboBox_ConfirmStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ConfirmStatus.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.ComboBox_ConfirmStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboBox_ConfirmStatus.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_ConfirmStatus.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_ConfirmStatus.FormattingEnabled = true;
            this.ComboBox_ConfirmStatus.SetOwnerDrawEnabled(false);
            this.ComboBox_ConfirmStatus.Location = new System.Drawing.Point(175, 163);
            this.ComboBox_ConfirmStatus.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_ConfirmStatus.Name = StringTable.xe();
            this.ComboBox_ConfirmStatus.SetLeftOffset(0);
            this.ComboBox_ConfirmStatus.SetWidthOffset(0);
            this.ComboBox_ConfirmStatus.Size = new System.Drawing.Size(146, 26);
            this.ComboBox_ConfirmStatus.TabIndex = 250;
            this.ComboBox_ConfirmStatus.SetStoredText(StringTable.GetText4());
            // 
            // Label_ConfirmStatus
            // 
            this.Label_ConfirmStatus.SetAppendTitleSuffix(true);
            this.Label_ConfirmStatus.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_ConfirmStatus.Location = new System.Drawing.Point(11, 166);
            this.Label_ConfirmStatus.Margin = new System.Windows.Forms.Padding(2);
            this.Label_ConfirmStatus.Name = StringTable.xF();
            this.Label_ConfirmStatus.SetLeftOffset(0);
            this.Label_ConfirmStatus.SetWidthOffset(0);
            this.Label_ConfirmStatus.Size = new System.Drawing.Size(160, 22);
            this.Label_ConfirmStatus.TabIndex = 249;
            this.Label_ConfirmStatus.Text = StringTable.xf();
            this.Label_ConfirmStatus.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_FromFiscalDate
            // 
            this.ComboBox_FromFiscalDate.SetEnabled(true);
            this.ComboBox_FromFiscalDate.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBox_FromFiscalDate.SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.ComboBox_FromFiscalDate.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.ComboBox_FromFiscalDate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ComboBox_FromFiscalDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_FromFiscalDate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.ComboBox_FromFiscalDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboBox_FromFiscalDate.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_FromFiscalDate.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.ComboBox_FromFiscalDate.FormattingEnabled = true;
            this.ComboBox_FromFiscalDate.SetOwnerDrawEnabled(false);
            this.ComboBox_FromFiscalDate.Location = new System.Drawing.Point(175, 84);
            this.ComboBox_FromFiscalDate.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_FromFiscalDate.Name = StringTable.xG();
            this.ComboBox_FromFiscalDate.SetLeftOffset(0);
            this.ComboBox_FromFiscalDate.SetWidthOffset(0);
            this.ComboBox_FromFiscalDate.Size = new System.Drawing.Size(146, 26);
            this.ComboBox_FromFiscalDate.TabIndex = 252;
            this.ComboBox_FromFiscalDate.SetStoredText(StringTable.GetText4());
            // 
            // Label_FromFiscalDate
            // 
            this.Label_FromFiscalDate.SetAppendTitleSuffix(true);
            this.Label_FromFiscalDate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_FromFiscalDate.Location = new System.Drawing.Point(11, 87);
            this.Label_FromFiscalDate.Margin = new System.Windows.Forms.Padding(2);
            this.Label_FromFiscalDate.Name = StringTable.xg();
            this.Label_FromFiscalDate.SetLeftOffset(0);
            this.Label_FromFiscalDate.SetWidthOffset(0);
            this.Label_FromFiscalDate.Size = new System.Drawing.Size(160, 22);
            this.Label_FromFiscalDate.TabIndex = 251;
            this.Label_FromFiscalDate.Text = StringTable.xH();
            this.Label_FromFiscalDate.SetHintText(StringTable.GetText4());
            // 
            // Panel_BranchList
            // 
            this.Panel_BranchList.WriteEnabledState(true);
            this.Panel_BranchList.AutoScroll = true;
            this.Panel_BranchList.BackColor = System.Drawing.SystemColors.Window;
            this.Panel_BranchList.WriteEnabledBackColor(System.Drawing.SystemColors.Window);
            this.Panel_BranchList.WriteDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.Panel_BranchList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel_BranchList.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Panel_BranchList.Location = new System.Drawing.Point(675, 51);
            this.Panel_BranchList.Margin = new System.Windows.Forms.Padding(2);
            this.Panel_BranchList.Name = StringTable.VA();
            this.Panel_BranchList.WriteStoredMarginY(100);
            this.Panel_BranchList.WriteStoredMarginZ(100);
            this.Panel_BranchList.Size = new System.Drawing.Size(535, 535);
            this.Panel_BranchList.TabIndex = 267;
            this.Panel_BranchList.Visible = false;
            // 
            // Label_BranchList
            // 
            this.Label_BranchList.SetAppendTitleSuffix(true);
            this.Label_BranchList.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label_BranchList.Location = new System.Drawing.Point(675, 25);
            this.Label_BranchList.Margin = new System.Windows.Forms.Padding(2);
            this.Label_BranchList.Name = StringTable.Va();
            this.Label_BranchList.SetLeftOffset(100);
            this.Label_BranchList.SetWidthOffset(0);
            this.Label_BranchList.Size = new System.Drawing.Size(220, 22);
            this.Label_BranchList.TabIndex = 268;
            this.Label_BranchList.Text = StringTable.VB();
            this.Label_BranchList.SetHintText(StringTable.GetText4());
            this.Label_BranchList.Visible = false;
            // 
            // GeneralLedgerReportForm
            // 
            this.Controls.Add(this.Panel_BranchList);
            this.Controls.Add(this.Label_BranchList);
            this.Controls.Add(this.ComboBox_FromFiscalDate);
            this.Controls.Add(this.Label_FromFiscalDate);
            this.Controls.Add(this.ComboBox_ConfirmStatus);
            this.Controls.Add(this.Label_ConfirmStatus);
            this.Controls.Add(this.NumericUpDown_DisclosureLevel);
            this.Controls.Add(this.Label_DisclosureLevel);
            this.Controls.Add(this.Button_Preview);
            this.Controls.Add(this.Button_Test);
            this.Controls.Add(this.ComboBox_Printer);
            this.Controls.Add(this.Label_Printer);
            this.Controls.Add(this.ComboBox_Language);
            this.Controls.Add(this.Label_Language);
            this.Controls.Add(this.DateBox_EndDate);
            this.Controls.Add(this.Label_EndDate);
            this.Controls.Add(this.DateBox_StartDate);
            this.Controls.Add(this.Label_StartDate);
            this.Controls.Add(this.Button_Reset);
            this.Controls.Add(this.Button_Print);
            this.Name = StringTable.avi();
            this.Padding = new System.Windows.Forms.Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new System.Drawing.Size(1232, 626);
            ((System.ComponentModel.ISupportInitialize)this.NumericUpDown_DisclosureLevel).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Event-wiring property: the designer assigns the button here, and the setter moves the
        /// Click handler from any previous button to the new one, so Button_Reset_Click is hooked
        /// exactly once per assigned instance. Synchronized makes the setter lock the panel
        /// instance while it swaps.
        /// </summary>
        internal virtual ScalingButton Button_Reset
        {
            get
            {
                return _buttonReset;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate still removes the old subscription, because delegates compare
                // equal by target and method.
                var EventHandler = new System.EventHandler(Button_Reset_Click);
                var withEventsField = _buttonReset;
                if (withEventsField != null)
                {
                    withEventsField.Click -= EventHandler;
                }
                // Stored between unhooking and hooking, so assigning null leaves no button
                // subscribed.
                _buttonReset = value;
                withEventsField = _buttonReset;
                if (withEventsField != null)
                {
                    withEventsField.Click += EventHandler;
                }
            }
        }

        private ScalingButton _buttonReset;

        /// <summary>
        /// Same swap pattern for the print button's Click; Slot4 of the toolbar reaches the same
        /// handler through TryClick.
        /// </summary>
        internal virtual ScalingButton Button_Print
        {
            get
            {
                return _buttonPrint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var EventHandler = new System.EventHandler(Button_Print_Click);
                var withEventsField = _buttonPrint;
                if (withEventsField != null)
                {
                    withEventsField.Click -= EventHandler;
                }
                _buttonPrint = value;
                withEventsField = _buttonPrint;
                if (withEventsField != null)
                {
                    withEventsField.Click += EventHandler;
                }
            }
        }

        private ScalingButton _buttonPrint;

        /// <summary>
        /// Plain holder with no event wiring; the combo is filled at load and read only by
        /// CollectOptions and ResetInputs.
        /// </summary>
        internal virtual StyledComboBox ComboBox_Language
        {
            get
            {
                return _comboBoxLanguage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboBoxLanguage = value;
            }
        }

        private StyledComboBox _comboBoxLanguage;

        internal virtual ScaledLabel Label_Language
        {
            get
            {
                return _labelLanguage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelLanguage = value;
            }
        }

        private ScaledLabel _labelLanguage;

        /// <summary>
        /// Wires Validating on the end date, so leaving the box with an end date earlier than the
        /// start date is cancelled and focus stays in it.
        /// </summary>
        internal virtual DateTextBox DateBox_EndDate
        {
            get
            {
                return _dateBoxEndDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var cancelEventHandler = new System.ComponentModel.CancelEventHandler(DateBox_EndDate_Validating);
                var withEventsField = _dateBoxEndDate;
                if (withEventsField != null)
                {
                    withEventsField.Validating -= cancelEventHandler;
                }
                _dateBoxEndDate = value;
                withEventsField = _dateBoxEndDate;
                if (withEventsField != null)
                {
                    withEventsField.Validating += cancelEventHandler;
                }
            }
        }

        private DateTextBox _dateBoxEndDate;

        internal virtual ScaledLabel Label_EndDate
        {
            get
            {
                return _labelEndDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelEndDate = value;
            }
        }

        private ScaledLabel _labelEndDate;

        /// <summary>
        /// Wires Validated rather than Validating: the start date is never rejected, and the end
        /// date is pulled forward once the start date has been accepted.
        /// </summary>
        internal virtual DateTextBox DateBox_StartDate
        {
            get
            {
                return _dateBoxStartDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var EventHandler = new System.EventHandler(DateBox_StartDate_Validated);
                var withEventsField = _dateBoxStartDate;
                if (withEventsField != null)
                {
                    withEventsField.Validated -= EventHandler;
                }
                _dateBoxStartDate = value;
                withEventsField = _dateBoxStartDate;
                if (withEventsField != null)
                {
                    withEventsField.Validated += EventHandler;
                }
            }
        }

        private DateTextBox _dateBoxStartDate;

        internal virtual ScaledLabel Label_StartDate
        {
            get
            {
                return _labelStartDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelStartDate = value;
            }
        }

        private ScaledLabel _labelStartDate;

        internal virtual StyledComboBox ComboBox_Printer
        {
            get
            {
                return _comboBoxPrinter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboBoxPrinter = value;
            }
        }

        private StyledComboBox _comboBoxPrinter;

        internal virtual ScaledLabel Label_Printer
        {
            get
            {
                return _labelPrinter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelPrinter = value;
            }
        }

        private ScaledLabel _labelPrinter;

        /// <summary>
        /// Wires the test button, which the load handler hides unless a debugger is attached.
        /// </summary>
        internal virtual ScalingButton Button_Test
        {
            get
            {
                return _buttonTest;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var EventHandler = new System.EventHandler(Button_Test_Click);
                var withEventsField = _buttonTest;
                if (withEventsField != null)
                {
                    withEventsField.Click -= EventHandler;
                }
                _buttonTest = value;
                withEventsField = _buttonTest;
                if (withEventsField != null)
                {
                    withEventsField.Click += EventHandler;
                }
            }
        }

        private ScalingButton _buttonTest;

        /// <summary>
        /// Wires the preview button; the toolbar's Slot3 also reaches it through TryClick.
        /// </summary>
        internal virtual ScalingButton Button_Preview
        {
            get
            {
                return _buttonPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var EventHandler = new System.EventHandler(Button_Preview_Click);
                var withEventsField = _buttonPreview;
                if (withEventsField != null)
                {
                    withEventsField.Click -= EventHandler;
                }
                _buttonPreview = value;
                withEventsField = _buttonPreview;
                if (withEventsField != null)
                {
                    withEventsField.Click += EventHandler;
                }
            }
        }

        private ScalingButton _buttonPreview;

        /// <summary>
        /// Holds the disclosure-level control. The designer limits it to 1 through 5 and makes it
        /// read-only, so the value changes only through its spin buttons.
        /// </summary>
        internal virtual ThemedNumericUpDown NumericUpDown_DisclosureLevel
        {
            get
            {
                return _numericUpDownDisclosureLevel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _numericUpDownDisclosureLevel = value;
            }
        }

        private ThemedNumericUpDown _numericUpDownDisclosureLevel;

        internal virtual ScaledLabel Label_DisclosureLevel
        {
            get
            {
                return _labelDisclosureLevel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelDisclosureLevel = value;
            }
        }

        private ScaledLabel _labelDisclosureLevel;

        internal virtual StyledComboBox ComboBox_ConfirmStatus
        {
            get
            {
                return _comboBoxConfirmStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboBoxConfirmStatus = value;
            }
        }

        private StyledComboBox _comboBoxConfirmStatus;

        internal virtual ScaledLabel Label_ConfirmStatus
        {
            get
            {
                return _labelConfirmStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelConfirmStatus = value;
            }
        }

        private ScaledLabel _labelConfirmStatus;

        internal virtual StyledComboBox ComboBox_FromFiscalDate
        {
            get
            {
                return _comboBoxFromFiscalDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboBoxFromFiscalDate = value;
            }
        }

        private StyledComboBox _comboBoxFromFiscalDate;

        internal virtual ScaledLabel Label_FromFiscalDate
        {
            get
            {
                return _labelFromFiscalDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelFromFiscalDate = value;
            }
        }

        private ScaledLabel _labelFromFiscalDate;

        /// <summary>
        /// Holds the branch check list. In branch mode BuildReportData takes a query fragment from
        /// it, and the exporters put its selection text into each sheet title.
        /// </summary>
        internal virtual BranchCheckListForm Panel_BranchList
        {
            get
            {
                return _panelBranchList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _panelBranchList = value;
            }
        }

        private BranchCheckListForm _panelBranchList;

        internal virtual ScaledLabel Label_BranchList
        {
            get
            {
                return _labelBranchList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelBranchList = value;
            }
        }

        private ScaledLabel _labelBranchList;

        private const string BalanceSheetName = "GLBalanceSheet";


        private const string ProfitAndLossName = "GLProfitAndLoss";


        private const string ManufacturingName = "GLManufacturing";



        /// <summary>
        /// Slot numbers shared by the row-pointer array, the as-of-date node array and every sheet
        /// switch; the exporters' sheet loops run 0 to 2 and rely on these values being 0, 1 and 2.
        /// </summary>
        private const int BalanceSheetIndex = 0;
        private const int ProfitAndLossIndex = 1;


        /// <summary>
        /// Fixed at construction. It decides the load dialog key, the branch query, branch
        /// validation and the branch-aware sheet titles.
        /// </summary>
        private bool _showBranches;

        /// <summary>
        /// Third slot; GetSheetIndex returns it for its third group of account-type codes.
        /// </summary>
        private const int ManufacturingIndex = 2;

        /// <summary>
        /// Owning tab page; its Title labels the progress dialog and its flags drive the toolbar
        /// slots.
        /// </summary>
        private CustomTabPage _tabPage;
        private ProgressDialog _progressDialog;
        /// <summary>
        /// Replaced on every BuildReportData call, and every return path of the exporters after
        /// that call invokes SaveReport on it.
        /// </summary>
        private LedgerBuilder _ledgerBuilder;
        /// <summary>
        /// Query result cursor from BuildReportData. It has indexes Ya over Md, sB over
        /// CachedString849 and Yb over YB, and both exporters walk it repeatedly with MoveFirst,
        /// Seek and index switches.
        /// </summary>
        private RowCursor _rows;
        /// <summary>
        /// Set at load from today's date and used only to preset the start-date box.
        /// </summary>
        private string _fiscalStartDate;


        /// <summary>
        /// Binary, case-sensitive equality against each key in turn. The first equal key returns
        /// true, and an empty key list returns false. Account-type codes are matched this way, so a
        /// code that differs only in case matches nothing.
        /// </summary>
        private static bool Matches(string value, params string[] keys)
        {
            foreach (string key in keys)
            {
                if (Operators.CompareString(value, key, false) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Substring test, unlike Matches: it returns true if any key occurs anywhere in text,
        /// using culture-sensitive String.IndexOf. It is used on the strRowEmpty marker string,
        /// where markers are appended one after another rather than stored separately.
        /// </summary>
        private static bool ContainsAny(string text, params string[] keys)
        {
            foreach (string key in keys)
            {
                if (text.IndexOf(key) >= 0)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Runs once when the panel loads. It confirms the record through a dialog, enables the
        /// toolbar, presets the start date, queries the as-of dates (and the branches in branch
        /// mode), fills every list and finally resets the inputs. If the dialog fails, the tab is
        /// closed and nothing else runs.
        /// </summary>
        private void GeneralLedgerReportForm_Load(object sender, EventArgs e)
        {
            SchemaNode ayAsOfDate_BS = new SchemaNode();
            SchemaNode ayAsOfDate_PAL = new SchemaNode();
            SchemaNode[] ayAsOfDates = new SchemaNode[2];
            RowCursor akAsOfDate_PAL = null;

            if (_showBranches)
            {
                // The branch and non-branch paths differ only in the key passed (avJ versus avj).
                // A false result undoes the menus and removes the selected tab before any list is
                // filled.
                if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.avJ(), StringTable.st(), _tabPage.Title, true, true))
                {
                    ResetMenus();
                    // Removes whichever tab is currently selected, which is the one hosting this
                    // panel while it loads.
                    MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                    return;
                }
            }
            else if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.avj(), StringTable.st(), _tabPage.Title, true, true))
            {
                ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }

            // Turns on toolbar slots 2 to 4, which OnSettingsApplied maps to Reset, Preview and
            // Print.
            EnableToolbarFlags();

            // The Test button runs the export directly on the UI thread, so it is shown only while
            // a debugger is attached.
            if (!DataStore.DebuggerAttached)
            {
                Button_Test.Visible = false;
            }

            // Today's date is compact-formatted, passed through GetFormattedDate and kept as
            // _fiscalStartDate. The start-box preset is that value parsed back, moved forward one
            // day and compact-formatted again.
            _fiscalStartDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
            DateBox_StartDate.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(_fiscalStartDate).AddDays(1d));

            // Node for the first as-of-date query. Name gets the qn column qualified by qN, and
            // Mapping gets that column followed by the store's descending keyword; the loop that
            // fills the fiscal-date combo reads only qn from the rows, in the order they are
            // returned.
            ayAsOfDate_BS.Reset();
            ayAsOfDate_BS.Title = StartupChecks.DataSource;
            ayAsOfDate_BS.Description = StartupChecks.SessionToken;
            ayAsOfDate_BS.Note = StringTable.qN();
            ayAsOfDate_BS.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.qN(), StringTable.qn());
            string txtSyne = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.qN(), StringTable.qn());
            txtSyne = txtSyne + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            ayAsOfDate_BS.Mapping = txtSyne;
            ayAsOfDate_BS.Destination = StringTable.xk();

            // The second node exists only in branch mode. Its Name joins four CachedString226
            // columns with the GetText37 separator, and three of them (CachedString227, VI and Vw)
            // are the ones the branch check-box loop reads.
            if (_showBranches)
            {
                ayAsOfDate_PAL.Reset();
                ayAsOfDate_PAL.Title = StartupChecks.DataSource;
                ayAsOfDate_PAL.Description = StartupChecks.SessionToken;
                ayAsOfDate_PAL.Note = StringTable.CachedString226();
                txtSyne = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                txtSyne = txtSyne + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.VI());
                txtSyne = txtSyne + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vi());
                txtSyne = txtSyne + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vw());
                ayAsOfDate_PAL.Name = txtSyne;
                ayAsOfDate_PAL.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vw());
                ayAsOfDate_PAL.Destination = StringTable.VX();
            }

            // Without branch mode, slot ProfitAndLossIndex stays null; its table is never read
            // because every use of akAsOfDate_PAL sits behind _showBranches.
            ayAsOfDates[BalanceSheetIndex] = ayAsOfDate_BS;
            if (_showBranches) { ayAsOfDates[ProfitAndLossIndex] = ayAsOfDate_PAL; }
            // One call returns the tables for the whole node array, and they are read back by the
            // same slot indexes.
            DataTable[] dtAsOfDates = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, ayAsOfDates);

            RowCursor akAsOfDate_BS = new RowCursor(dtAsOfDates[BalanceSheetIndex]);
            if (_showBranches)
            {
                akAsOfDate_PAL = new RowCursor(dtAsOfDates[ProfitAndLossIndex]);
            }
            if (_showBranches)
            {
                // An index over the Vw column is added before the branch rows are walked.
                akAsOfDate_PAL.AddIndex(StringTable.Vw(), StringTable.GetText4());
            }

            // Item 0 is a translated label, and CollectOptions reads index 0 as "derive the fiscal
            // period from the start date"; ResetInputs always returns to it.
            ComboBox_FromFiscalDate.Items.Clear();
            ComboBox_FromFiscalDate.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.avK(), StringTable.qL(), AppConfig.LastFileName));

            // When date rows exist, CachedString249 becomes item 1 ahead of the dates, so date
            // entries start at index 2. Choosing it passes its text through
            // DateHelper.ReverseDateParts like any date.
            if (akAsOfDate_BS.Count() > 0)
            {
                ComboBox_FromFiscalDate.Items.Add(StringTable.CachedString249());
            }
            akAsOfDate_BS.MoveFirst();
            while (!akAsOfDate_BS.IsEof())
            {
                // Each qn value is shown in FormatDateDefault form; CollectOptions reverses the
                // date parts of the selected text to get the fiscal period back.
                ComboBox_FromFiscalDate.Items.Add(DateHelper.FormatDateDefault(akAsOfDate_BS.GetString(StringTable.qn())));
                akAsOfDate_BS.MoveNext();
            }

            // These fillers must leave at least one entry in the status and language combos,
            // because ResetInputs sets SelectedIndex 0 on them, and WinForms throws
            // ArgumentOutOfRangeException for index 0 of an empty list.
            AppHelpers.PopulateSortOptions(ComboBox_ConfirmStatus);
            AppHelpers.FillChoicesWithOption(ComboBox_Language, true);
            AppHelpers.LoadPrinterList(ComboBox_Printer);

            if (_showBranches)
            {
                // The first check box carries the translated Vv label as both its text and its
                // third argument; the rest come one per branch row.
                Panel_BranchList.AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.avK(), StringTable.Vv(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.avK(), StringTable.Vv(), AppConfig.LastFileName));
                akAsOfDate_PAL.MoveFirst();
                while (!akAsOfDate_PAL.IsEof())
                {
                    // Each branch check box shows LoadString485, the Vw value, Ko and the trimmed
                    // VI value. CachedString227 is passed second and Vw third, in the same
                    // argument order as the first box.
                    Panel_BranchList.AddCheckBox(StringTable.LoadString485() + akAsOfDate_PAL.GetString(StringTable.Vw()) + StringTable.Ko() + akAsOfDate_PAL.GetString(StringTable.VI()).Trim(), akAsOfDate_PAL.GetString(StringTable.CachedString227()), akAsOfDate_PAL.GetString(StringTable.Vw()));
                    akAsOfDate_PAL.MoveNext();
                }
            }

            // The reset runs last because it selects index 0 in combos that are only filled above.
            ResetInputs();
        }


        /// <summary>
        /// Toolbar slots enabled by EnableToolbarFlags arrive here and become button clicks through
        /// TryClick, so the same handlers run as for a mouse click; any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag k)
        {
            switch (k)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        Button_Reset.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        Button_Preview.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        Button_Print.TryClick();
                        break;
                    }
            }
        }


        private void EnableToolbarFlags()
        {
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            _tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }


        /// <summary>
        /// None tells the exporter to save the workbook and open it with the shell.
        /// </summary>
        private void Button_Preview_Click(object sender, EventArgs e)
        {
            RunReport(ProgressDialog.TaskKind.None);
        }


        /// <summary>
        /// Idle tells the exporter to print the workbook and delete the file; RunReport also hands
        /// the selected printer name to the dialog for this action.
        /// </summary>
        private void Button_Print_Click(object sender, EventArgs e)
        {
            RunReport(ProgressDialog.TaskKind.Idle);
        }


        /// <summary>
        /// Shared by Preview and Print. The options are snapshotted first, the branch requirement
        /// is checked, and then a modal ProgressDialog runs ExportToExcelPackage with the snapshot
        /// as its argument. ShowDialog blocks until the dialog closes, after which the inputs are
        /// reset whatever the outcome.
        /// </summary>
        private void RunReport(ProgressDialog.TaskKind enuOutputType)
        {
            ReportOptions executeArguments = CollectOptions();

            // In branch mode at least one branch must be checked. Otherwise a stop-icon message
            // box appears, no dialog is created, and the inputs are left as they are so the user
            // can correct them.
            if (_showBranches && Panel_BranchList.CountChecked() == 0)
            {
                // Title and text are translated under the panel's object path plus VD; the Test
                // button shows the same pair.
                string msgTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
                string msgSyne = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Vd(), AppConfig.LastFileName);
                MessageBox.Show(msgSyne, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The action is stored in the snapshot because the exporter, not the dialog,
                // decides at the end whether to open or print.
                executeArguments.SetReportAction(enuOutputType);
                var executeQuery = new ProgressDialog(_tabPage.Title, enuOutputType, executeArguments);
                // The predicate is the OfficeOpenXml exporter; ExportToExcel has the same
                // signature.
                executeQuery.SetPredicate(new ProgressDialog.WorkerPredicate(ExportToExcelPackage));
                // Only the printing path gets a printer name, and it is read from
                // ComboBox_Printer.Text here on the UI thread rather than from the snapshot.
                if (enuOutputType == ProgressDialog.TaskKind.Idle) { executeQuery.SetPrinterName(ComboBox_Printer.Text); }
                executeQuery.ShowDialog();
                ResetInputs();
            }
        }

        /// <summary>
        /// Clears the branch checks as well as the other inputs; ResetInputs alone leaves branch
        /// selections untouched.
        /// </summary>
        private void Button_Reset_Click(object sender, EventArgs e)
        {
            if (_showBranches) { Panel_BranchList.UncheckAll(); }
            ResetInputs();
        }


        /// <summary>
        /// Runs the same validation as RunReport but calls ExportToExcelPackage directly with no
        /// dialog and no worker. Progress reports and cancellation checks are therefore skipped,
        /// and any exception surfaces on the UI thread. The action is always None, so the result is
        /// opened, never printed.
        /// </summary>
        private void Button_Test_Click(object sender, EventArgs e)
        {
            ReportOptions executeArguments = CollectOptions();

            if (_showBranches && Panel_BranchList.CountChecked() == 0)
            {
                string msgTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
                string msgSyne = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Vd(), AppConfig.LastFileName);
                MessageBox.Show(msgSyne, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                executeArguments.SetReportAction(ProgressDialog.TaskKind.None);
                ExportToExcelPackage(executeArguments, null, null);
                ResetInputs();
            }
        }


        private void DateBox_EndDate_Validating(object sender, CancelEventArgs e)
        {
            // The two IsoDate strings are compared as ordinal text, so the check follows date
            // order only when both share one fixed-width, year-first layout. e.Cancel keeps focus
            // in the end box until the date is corrected.
            if (Operators.CompareString(DateBox_EndDate.IsoDate, DateBox_StartDate.IsoDate, false) < 0)
            {
                string msgTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xJ(), StringTable.OM(), AppConfig.LastFileName);
                string msgSyne = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xJ(), StringTable.xj(), AppConfig.LastFileName);
                MessageBox.Show(msgSyne, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Cancel = true;
            }
        }

        private void DateBox_StartDate_Validated(object sender, EventArgs e)
        {
            // Moves the end date up to the start date when the start is later, so editing the
            // start box never leaves the end before it; the end box receives the IsoDate text
            // through CompactDate.
            if (Operators.CompareString(DateBox_StartDate.IsoDate, DateBox_EndDate.IsoDate, false) > 0)
            {
                DateBox_EndDate.CompactDate = DateBox_StartDate.IsoDate;
            }
        }

        /// <summary>
        /// Writes composition slot intCompositionsIndex as a formula, with xX prefixed, into column
        /// CachedString306 when fflagColumnLeftSide is true and CachedString323 otherwise. The
        /// first border call passes lstyle1 with the first edge flag set, and the second passes
        /// lstyle2 with the second flag set, over the span formed with XY on the left or Xv on the
        /// right. A double second line also raises the row to 24.3 points. Neither ref parameter is
        /// reassigned.
        /// </summary>
        private void WriteCompositionRow(Excel.Application xlaCopyInFile, Excel.Worksheet xlsInFile, ref ReportOptions typExecuteArguments, ref string[] strCompositions, int intCompositionsIndex, bool fflagColumnLeftSide, int intRow, Excel.XlLineStyle lstyle1, Excel.XlLineStyle lstyle2)
        {
            if (fflagColumnLeftSide)
            {
                RangeHelper.ApplyBorders(xlaCopyInFile, xlsInFile, StringTable.CachedString306() + intRow.ToString() + StringTable.XY() + intRow.ToString(), lstyle1, true, false, false, false, false, false);
                xlsInFile.Range[StringTable.CachedString306() + intRow.ToString()].Formula = StringTable.xX() + strCompositions[intCompositionsIndex];
                RangeHelper.ApplyBorders(xlaCopyInFile, xlsInFile, StringTable.CachedString306() + intRow.ToString() + StringTable.XY() + intRow.ToString(), lstyle2, false, true, false, false, false, false);
            }
            else
            {
                RangeHelper.ApplyBorders(xlaCopyInFile, xlsInFile, StringTable.CachedString323() + intRow.ToString() + StringTable.Xv() + intRow.ToString(), lstyle1, true, false, false, false, false, false);
                xlsInFile.Range[StringTable.CachedString323() + intRow.ToString()].Formula = StringTable.xX() + strCompositions[intCompositionsIndex];
                RangeHelper.ApplyBorders(xlaCopyInFile, xlsInFile, StringTable.CachedString323() + intRow.ToString() + StringTable.Xv() + intRow.ToString(), lstyle2, false, true, false, false, false, false);
            }
            // The height is set through Excel's selection, which leaves that row selected as a
            // side effect.
            if (lstyle2 == Excel.XlLineStyle.xlDouble)
            {
                string strStrToSelect = intRow.ToString() + StringTable.CachedString237() + intRow.ToString();
                ((Excel.Range)xlsInFile.Rows[strStrToSelect, System.Reflection.Missing.Value]).Select();
                ((Excel.Range)xlaCopyInFile.Selection).RowHeight = 24.3d;
            }
        }

        /// <summary>
        /// OfficeOpenXml twin of the interop overload, with the same column, prefix and border
        /// choices; here the row height is set directly on the worksheet row, with no selection.
        /// </summary>
        private void WriteCompositionRow(OfficeOpenXml.ExcelWorksheet xlsInFile, ref ReportOptions typExecuteArguments, ref string[] strCompositions, int intCompositionsIndex, bool fflagColumnLeftSide, int intRow, OfficeOpenXml.Style.ExcelBorderStyle lstyle1, OfficeOpenXml.Style.ExcelBorderStyle lstyle2)
        {
            if (fflagColumnLeftSide)
            {
                ExcelCells.ApplyBorders(xlsInFile, StringTable.CachedString306() + intRow.ToString() + StringTable.XY() + intRow.ToString(), lstyle1, true, false, false, false, false, false);
                xlsInFile.Cells[StringTable.CachedString306() + intRow.ToString()].Formula = StringTable.xX() + strCompositions[intCompositionsIndex];
                ExcelCells.ApplyBorders(xlsInFile, StringTable.CachedString306() + intRow.ToString() + StringTable.XY() + intRow.ToString(), lstyle2, false, true, false, false, false, false);
            }
            else
            {
                ExcelCells.ApplyBorders(xlsInFile, StringTable.CachedString323() + intRow.ToString() + StringTable.Xv() + intRow.ToString(), lstyle1, true, false, false, false, false, false);
                xlsInFile.Cells[StringTable.CachedString323() + intRow.ToString()].Formula = StringTable.xX() + strCompositions[intCompositionsIndex];
                ExcelCells.ApplyBorders(xlsInFile, StringTable.CachedString323() + intRow.ToString() + StringTable.Xv() + intRow.ToString(), lstyle2, false, true, false, false, false, false);
            }
            if (lstyle2 == OfficeOpenXml.Style.ExcelBorderStyle.Double)
            {
                xlsInFile.Row(intRow).Height = 24.3d;
            }
        }

        /// <summary>
        /// Appends compositionString1, compositionString2 and a cell address to a slot, so a slot
        /// grows into a formula over several subtotal cells. Example: two left-side calls for rows
        /// 12 and 20 add s1 + s2 + L + "12" and then s1 + s2 + L + "20", where L is
        /// CachedString306; WriteCompositionRow later prefixes xX to the whole text.
        /// </summary>
        private void AppendComposition(ref ReportOptions typExecuteArguments, string compositionString1, string compositionString2, ref string[] strCompositions, int intCompositionsIndex, bool fflagColumnLeftSide, int intRow)
        {
            if (fflagColumnLeftSide)
            {
                strCompositions[intCompositionsIndex] = strCompositions[intCompositionsIndex] + compositionString1 + compositionString2 + StringTable.CachedString306() + intRow.ToString();
            }
            else
            {
                strCompositions[intCompositionsIndex] = strCompositions[intCompositionsIndex] + compositionString1 + compositionString2 + StringTable.CachedString323() + intRow.ToString();
            }
        }

        /// <summary>
        /// Prepares everything the exporters read. It rebuilds _ledgerBuilder and runs Generate,
        /// composes the column list, condition text and ordering condition of one query node, runs
        /// the query in the chosen language and indexes the rows into _rows. It returns false only
        /// when the worker has a cancellation pending, so with no worker it always returns true.
        /// Progress is reported as 40 once the query has run.
        /// </summary>
        public bool BuildReportData(object xmlArguments, ProgressDialog frmParent, System.ComponentModel.BackgroundWorker bwReport)
        {
            ReportOptions typExecuteArguments = (ReportOptions)xmlArguments;
            string strFormTitle = StartupChecks.ActiveStore.MakeUniqueName();
            ColumnDef ayFilterCriteria_1 = new ColumnDef();
            ColumnDef ayFilterCriteria_2 = new ColumnDef();
            SchemaNode ayParameterCriteria = new SchemaNode();
            string strWhereAmount = null;
            int intKind = 0;

            // A new builder is created for each run; Generate must run before BuildFileLink, which
            // supplies the start of the condition text.
            _ledgerBuilder = new LedgerBuilder();
            _ledgerBuilder.CurrentAccount = typExecuteArguments.GetFiscalPeriod();
            _ledgerBuilder.RangeEnd = typExecuteArguments.GetStartDate();
            _ledgerBuilder.RangeStart = typExecuteArguments.GetEndDate();
            // In branch mode the builder also receives the branch panel itself as its Footer.
            if (_showBranches) { _ledgerBuilder.Footer = Panel_BranchList; }
            _ledgerBuilder.ReportType = typExecuteArguments.GetReportKind();
            _ledgerBuilder.HasPriorPeriod = true;
            _ledgerBuilder.IncludeClosing = true;
            _ledgerBuilder.IncludeRange = false;
            _ledgerBuilder.ProcessSubLedger = true;
            _ledgerBuilder.Generate();


            // First column definition. Its Format joins TableColumn(CachedString999,
            // CachedString849) and TableColumn(CachedString846, CachedString849) with
            // CachedString1000, and it becomes column slot 0 of the node.
            ayFilterCriteria_1.Reset();
            ayFilterCriteria_1.Name = StartupChecks.DataSource;
            ayFilterCriteria_1.Type = StartupChecks.SessionToken;
            ayFilterCriteria_1.Length = StringTable.KH();
            ayFilterCriteria_1.Decimals = StringTable.CachedString999();
            ayFilterCriteria_1.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            // Second definition. Its Format pairs VE's CachedString849 column with a
            // CachedString999 column chosen by disclosure level, and it becomes column slot 1.
            ayFilterCriteria_2.Reset();
            ayFilterCriteria_2.Name = StartupChecks.DataSource;
            ayFilterCriteria_2.Type = StartupChecks.SessionToken;
            ayFilterCriteria_2.Length = StringTable.KH();
            ayFilterCriteria_2.Decimals = StringTable.VE();

            // Levels 1 to 5 pick Mm, MN, Mn, MO and Mo in that order, and the same mapping is
            // repeated for the level column and for every provider and upgrade clause below.
            // Example: level 3 pairs with Mn. A level outside 1 to 5 leaves Format as Reset left
            // it.
            if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
            {
                ayFilterCriteria_2.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mm());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
            {
                ayFilterCriteria_2.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MN());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
            {
                ayFilterCriteria_2.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mn());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
            {
                ayFilterCriteria_2.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MO());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
            {
                ayFilterCriteria_2.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mo());
            }

            ayParameterCriteria.Reset();
            ayParameterCriteria.Title = StartupChecks.DataSource;
            ayParameterCriteria.Description = StartupChecks.SessionToken;
            ayParameterCriteria.Note = StringTable.lT();
            ayParameterCriteria.Label = StringTable.CachedString846();

            // Despite its name, this builds the node's column list. After the level column it adds
            // lZ, lz, Md and Kr from VE and two aliased expressions. These are exactly the columns
            // the exporters read: item text (lZ, lz), account type (Md), the Kr flag and the
            // amounts xM and xm.
            strWhereAmount = StringTable.GetText4();
            if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
            {
                strWhereAmount = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm(), StringTable.CachedString849());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
            {
                strWhereAmount = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.CachedString849());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
            {
                strWhereAmount = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.CachedString849());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
            {
                strWhereAmount = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.CachedString849());
            }
            else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
            {
                strWhereAmount = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo(), StringTable.CachedString849());
            }
            strWhereAmount += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lZ());
            strWhereAmount += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lz());
            strWhereAmount += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Md());
            strWhereAmount += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Kr());

            // First aliased amount. The CachedString856 column is compared with the escaped start
            // date through CachedString228, and IfExpression combines that comparison with the
            // CachedString854 column and CachedString272; the result is named xM.
            string txtField = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(typExecuteArguments.GetStartDate()) + StringTable.CachedString216();
            string txtCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string txtParameter = StringTable.CachedString272();
            string txtOrder = StartupChecks.ActiveStore.IfExpression(txtField, txtCondition, txtParameter);
            strWhereAmount += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(txtOrder, StringTable.xM());

            // The second amount differs only in its comparison token, CachedString857, and is
            // named xm. The exporters print xm alone on the non-balance sheets and xM plus xm on
            // the balance-sheet slot, and they sum xM over rows whose Kr flag is false.
            txtField = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(typExecuteArguments.GetStartDate()) + StringTable.CachedString216();
            txtCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            txtParameter = StringTable.CachedString272();
            txtOrder = StartupChecks.ActiveStore.IfExpression(txtField, txtCondition, txtParameter);
            strWhereAmount += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(txtOrder, StringTable.xm());

            // The column list and both column definitions are attached before the condition text
            // is built.
            ayParameterCriteria.Name = strWhereAmount;
            ayParameterCriteria.SetColumnAt(0, ayFilterCriteria_1);
            ayParameterCriteria.SetColumnAt(1, ayFilterCriteria_2);

            // txtGroupBy is the node's condition text and is stored in Alias. It starts with the
            // builder's file link for CachedString846 and adds an AND clause comparing the
            // CachedString856 column with the escaped end date through CachedString859; in branch
            // mode the branch panel's own fragment is appended.
            string txtGroupBy = _ledgerBuilder.BuildFileLink(StringTable.CachedString846());
            txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(typExecuteArguments.GetEndDate()) + StringTable.CachedString216();
            if (_showBranches) { txtGroupBy = txtGroupBy + Panel_BranchList.BuildQuery(StringTable.CachedString846(), true); }

            // When this provider exists, an AND clause compares the level column with the escaped
            // ly value through YA, and the provider's schema nodes are attached as children.
            if (DataProviders.RecordLoaderProvider() != null)
            {
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ly()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ly()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ly()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ly()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ly()) + StringTable.CachedString216();
                }

                // Children are placed at intKind, which keeps counting across both providers.
                // Example: two loader nodes take child slots 0 and 1, so three query-provider
                // nodes then take slots 2, 3 and 4. Each slot's flag is set to false.
                SchemaNode[] subNodes = DataProviders.RecordLoaderProvider().Invoke(typExecuteArguments.GetStartDate(), typExecuteArguments.GetEndDate(), typExecuteArguments.GetReportKind());
                for (int i = 0, loopTo = subNodes.Length - 1; i <= loopTo; i++)
                {
                    ayParameterCriteria.SetChildAt(intKind, subNodes[i]);
                    ayParameterCriteria.SetFlagAt(intKind, false);
                    intKind += 1;
                }
            }

            // Same pattern with the lx value and the query provider's nodes.
            if (DataProviders.RecordQueryProvider() != null)
            {
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.lx()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.lx()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.lx()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.lx()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.lx()) + StringTable.CachedString216();
                }

                SchemaNode[] subNodes = DataProviders.RecordQueryProvider().Invoke(typExecuteArguments.GetStartDate(), typExecuteArguments.GetEndDate(), typExecuteArguments.GetReportKind());
                for (int i = 0, loopTo1 = subNodes.Length - 1; i <= loopTo1; i++)
                {
                    ayParameterCriteria.SetChildAt(intKind, subNodes[i]);
                    ayParameterCriteria.SetFlagAt(intKind, false);
                    intKind += 1;
                }
            }

            // Three further AND clauses compare the same level column with anH, anK and ani.
            if (StartupChecks.IsUpgradeCandidate)
            {
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anH()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anH()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anH()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anH()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anH()) + StringTable.CachedString216();
                }

                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anK()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anK()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anK()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anK()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.anK()) + StringTable.CachedString216();
                }

                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), decimal.One) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ani()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(2)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ani()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(3)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ani()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(4)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ani()) + StringTable.CachedString216();
                }
                else if (decimal.Compare(typExecuteArguments.GetDisclosureLevel(), new decimal(5)) == 0)
                {
                    txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StringTable.ani()) + StringTable.CachedString216();
                }
            }

            // Report kind CachedString306 adds AND on the KS column, CachedString310 adds AND NOT
            // on it, and any other kind, including the default CachedString238, adds nothing.
            // These match confirm-status indexes 1, 2 and 0.
            if (Operators.CompareString(typExecuteArguments.GetReportKind(), StringTable.CachedString306(), false) == 0)
            {
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }
            else if (Operators.CompareString(typExecuteArguments.GetReportKind(), StringTable.CachedString310(), false) == 0)
            {
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
                txtGroupBy = txtGroupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }

            // The condition text and the quoted CachedString849 source are attached after every
            // clause has been appended, so the order of the blocks above is the order of the
            // clauses.
            ayParameterCriteria.Alias = txtGroupBy;
            ayParameterCriteria.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());

            // Target joins the quoted xM and xm aliases, each followed by Kq, with the store's OR
            // keyword.
            string txtOrderBy = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xM()) + StringTable.Kq();
            txtOrderBy = txtOrderBy + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            txtOrderBy = txtOrderBy + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xm()) + StringTable.Kq();
            ayParameterCriteria.Target = txtOrderBy;
            ayParameterCriteria.Destination = StringTable.xN();
            // The query runs in the report language. The index names are Ya over Md, sB over
            // CachedString849 and Yb over YB, and the exporters seek by account type with Ya
            // before walking with Yb.
            _rows = new RowCursor(StartupChecks.ActiveStore.QueryTable(ayParameterCriteria, typExecuteArguments.GetLanguage()));
            _rows.AddIndex(StringTable.Md(), StringTable.Ya());
            _rows.AddIndex(StringTable.CachedString849(), StringTable.sB());
            _rows.AddIndex(StringTable.YB(), StringTable.Yb());

            // Cancellation is checked only after the query has run, so a cancel request during the
            // query still waits for it to finish.
            if (bwReport != null)
            {
                if (bwReport.CancellationPending)
                {
                    return false;
                }

                bwReport.ReportProgress(40);
            }

            return true;
        }

        /// <summary>
        /// Sign applied to every item amount of an account type: +1 for MI, Mi and ME, -1 for Me,
        /// MJ, Mj, Mf, RN and RP, and +1 for the ten-code list. The lists are tried in order, so
        /// the first match wins. An unmatched type keeps 0, which prints all its amounts as zero.
        /// Example: RP with xm 250 prints -250.
        /// </summary>
        private int GetAmountSign(string strListAccType)
        {
            int intAmountSign = 0;

            if (Matches(strListAccType, StringTable.MI(), StringTable.Mi(), StringTable.ME()))
            {
                intAmountSign = 1;
            }
            else if (Matches(strListAccType, StringTable.Me(), StringTable.MJ(), StringTable.Mj(), StringTable.Mf(), StringTable.RN(), StringTable.RP()))
            {
                intAmountSign = -1;
            }
            else if (Matches(strListAccType, StringTable.Rn(), StringTable.RO(), StringTable.Ro(), StringTable.Mg(), StringTable.Rp(), StringTable.RQ(), StringTable.Rq(), StringTable.RR(), StringTable.Mh(), StringTable.lr()))
            {
                intAmountSign = 1;
            }

            return intAmountSign;
        }

        /// <summary>
        /// Chooses the sheet slot for an account type: seven codes go to BalanceSheetIndex, Rn, RO
        /// and Ro to ProfitAndLossIndex, and nine codes to ManufacturingIndex. Because the result
        /// starts at 0, an unmatched type also lands on the BalanceSheetIndex sheet.
        /// </summary>
        private int GetSheetIndex(string strListAccType)
        {
            int intKind = 0;

            if (Matches(strListAccType, StringTable.MI(), StringTable.Mi(), StringTable.ME(), StringTable.Me(), StringTable.MJ(), StringTable.Mj(), StringTable.Mf()))
            {
                intKind = BalanceSheetIndex;
            }
            else if (Matches(strListAccType, StringTable.Rn(), StringTable.RO(), StringTable.Ro()))
            {
                intKind = ProfitAndLossIndex;
            }
            else if (Matches(strListAccType, StringTable.RN(), StringTable.Mg(), StringTable.RP(), StringTable.Rp(), StringTable.RQ(), StringTable.Rq(), StringTable.RR(), StringTable.Mh(), StringTable.lr()))
            {
                intKind = ManufacturingIndex;
            }

            return intKind;
        }

        /// <summary>
        /// Chooses the column for a subtotal and for its address in the composition slots. ME and
        /// Me are always on the left (CachedString306), Rp, RQ and Rq are on the left only when
        /// closing entries were found, and everything else is on the right (CachedString323).
        /// </summary>
        private bool IsLeftColumn(string strListAccType, bool fflagClosingEntries)
        {
            if (Matches(strListAccType, StringTable.ME(), StringTable.Me()))
            {
                return true;
            }
            else if (fflagClosingEntries && Matches(strListAccType, StringTable.Rp(), StringTable.RQ(), StringTable.Rq()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Excel-automation version of the export, with the same layout logic as
        /// ExportToExcelPackage. It needs BuildReportData to succeed and return rows; otherwise it
        /// saves the ledger builder and returns false without starting Excel. It starts Excel,
        /// copies a language template to disk, fills each sheet's headings, writes item and
        /// subtotal rows per account type, deletes empty sheets and then previews or prints
        /// according to the stored action. Progress runs 40, 50, up to about 90, then 100.
        /// </summary>
        public bool ExportToExcel(object xmlArguments, ProgressDialog frmParent, System.ComponentModel.BackgroundWorker bwReport)
        {
            ReportOptions typExecuteArguments = (ReportOptions)xmlArguments;
            string strReportFilePath = null;
            Excel.Worksheet xlsReport = null;
            bool fflagClosingEntries = false;
            string strGroupByFilter = StringTable.GetText4();
            int[] lngCopyFromExcelStartPoint = new int[3];
            decimal lngCompensationAmount = default(decimal);
            string[] strCompositions = new string[11];
            string strRowEmpty = StringTable.GetText4();
            int lngAboveUnderLineCount = 0;


            // Both failure cases return before any Excel session exists, so nothing has to be
            // closed.
            if (!BuildReportData(RuntimeHelpers.GetObjectValue(xmlArguments), frmParent, bwReport))
            {
                _ledgerBuilder.SaveReport();
                return false;
            }
            else if (_rows.Count() == 0)
            {
                _ledgerBuilder.SaveReport();
                return false;
            }

            ProgressDialog.ExcelSession excelSession = new ProgressDialog.ExcelSession();
            Excel.Application xlaExcel = excelSession.ExcelApp;

            // Without a worker the run is interactive, so the Excel window is made visible.
            if (bwReport == null) { xlaExcel.Visible = true; }

            _rows.MoveFirst(); // 先頭行へ移動
            while (!_rows.IsEof())
            {
                // Collects each distinct account type from _rows that also occurs in the YC text.
                // Both tests are substring searches, so a type already contained in the collected
                // text is not added again.
                if (StringTable.YC().IndexOf(_rows.GetString(StringTable.Md())) >= 0 && strGroupByFilter.IndexOf(_rows.GetString(StringTable.Md())) < 0)
                {
                    strGroupByFilter += _rows.GetString(StringTable.Md());
                }

                _rows.MoveNext();
            }

            // The flag depends only on the length of the collected text. Once set, it moves Rp, RQ
            // and Rq subtotals to the left column and switches which composition slots those types
            // and the Rq section feed.
            if (strGroupByFilter.Length > 2)
            {
                fflagClosingEntries = true;
            }

            _rows.MoveFirst(); // 先頭行へ移動
            while (!_rows.IsEof())
            {
                // Sums xM over rows whose Kr flag is false; the Mf section later prints this
                // total, negated, on its own line when it is not zero.
                if (!_rows.GetBoolean(StringTable.Kr()))
                {
                    lngCompensationAmount += _rows.GetDecimal(StringTable.xM());
                }

                _rows.MoveNext();
            }

            // Cancellation here closes the Excel session as well, since it has already been
            // started.
            if (bwReport != null)
            {
                if (bwReport.CancellationPending)
                {
                    excelSession.Close2();
                    _ledgerBuilder.SaveReport();
                    return false;
                }
                bwReport.ReportProgress(50);
            }

            // Eleven slots, 0 to 10, each collecting cell addresses from subtotals and written out
            // later as total formulas.
            for (int LoopCounter = 0; LoopCounter <= 10; LoopCounter++)
            {
                strCompositions[LoopCounter] = StringTable.GetText4();
            }

            // The language picks the template bytes: CachedString290 uses GetBytes39, and every
            // other language uses GetBytes37. The copy is saved under LoadString607 and opened as
            // the report workbook.
            if (Matches(typExecuteArguments.GetLanguage(), StringTable.CachedString320()))
            {
                strReportFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes37(), StringTable.LoadString607(), null);
            }
            else if (Matches(typExecuteArguments.GetLanguage(), StringTable.CachedString290()))
            {
                strReportFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes39(), StringTable.LoadString607(), null);
            }
            else
            {
                strReportFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes37(), StringTable.LoadString607(), null);
            }

            Excel.Workbook wbReportFile = xlaExcel.Workbooks.Open(strReportFilePath);
            ((Excel._Workbook)wbReportFile).Activate();

            // Heading pass over all three sheets before any data rows: each sheet is activated and
            // gets its language message, title, print date, period text and report format.
            for (int LoopCounter = 0; LoopCounter <= 2; LoopCounter++)
            {
                switch (LoopCounter)
                {
                    case BalanceSheetIndex:
                        // Sheets are looked up by name, so the template must contain sheets named
                        // by avk, avL and avl.
                        xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avk()];
                        ((Excel._Worksheet)xlsReport).Activate();
                        break;

                    case ProfitAndLossIndex:
                        xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avL()];
                        ((Excel._Worksheet)xlsReport).Activate();
                        break;

                    case ManufacturingIndex:
                        xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avl()];
                        ((Excel._Worksheet)xlsReport).Activate();
                        break;
                }

                // CachedString320 writes StatusMessage and CachedString290 writes DetailMessage;
                // any other language leaves the template cell untouched.
                if (Matches(typExecuteArguments.GetLanguage(), StringTable.CachedString320()))
                {
                    xlsReport.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
                }
                else if (Matches(typExecuteArguments.GetLanguage(), StringTable.CachedString290()))
                {
                    xlsReport.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
                }

                // Titles use a different translation key per sheet. In branch mode the key differs
                // again, and the branch panel's selection text is added between LoadString443 and
                // LoadString444.
                if (_showBranches)
                {
                    switch (LoopCounter)
                    {
                        case BalanceSheetIndex:
                            xlsReport.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avM(), typExecuteArguments.GetLanguage()) + StringTable.LoadString443() + Panel_BranchList.GetSelectionText() + StringTable.LoadString444();
                            break;

                        case ProfitAndLossIndex:
                            xlsReport.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avm(), typExecuteArguments.GetLanguage()) + StringTable.LoadString443() + Panel_BranchList.GetSelectionText() + StringTable.LoadString444();
                            break;

                        case ManufacturingIndex:
                            xlsReport.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avN(), typExecuteArguments.GetLanguage()) + StringTable.LoadString443() + Panel_BranchList.GetSelectionText() + StringTable.LoadString444();
                            break;
                    }
                }
                else
                {
                    switch (LoopCounter)
                    {
                        case BalanceSheetIndex:
                            xlsReport.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avn(), typExecuteArguments.GetLanguage());
                            break;

                        case ProfitAndLossIndex:
                            xlsReport.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avO(), typExecuteArguments.GetLanguage());
                            break;

                        case ManufacturingIndex:
                            xlsReport.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avo(), typExecuteArguments.GetLanguage());
                            break;
                    }
                }

                // The VM token in the translated text is replaced with today's date in
                // CachedString254 format.
                string strGlJaFiscalSettlementDateRange = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), typExecuteArguments.GetLanguage());
                strGlJaFiscalSettlementDateRange = strGlJaFiscalSettlementDateRange.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                xlsReport.Range[StringTable.avP()].Formula = strGlJaFiscalSettlementDateRange;
                // The first sheet (BalanceSheetIndex) shows only the end date in place of Wc; the
                // other two show the start date for WF and the end date for Wc.
                if (LoopCounter == 0)
                {
                    strGlJaFiscalSettlementDateRange = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVU(), typExecuteArguments.GetLanguage()).Replace(StringTable.Wc(), DateHelper.FormatDate(typExecuteArguments.GetEndDate(), StringTable.CachedString254()));
                }
                else
                {
                    strGlJaFiscalSettlementDateRange = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avp(), typExecuteArguments.GetLanguage()).Replace(StringTable.WF(), DateHelper.FormatDate(typExecuteArguments.GetStartDate(), StringTable.CachedString254())).Replace(StringTable.Wc(), DateHelper.FormatDate(typExecuteArguments.GetEndDate(), StringTable.CachedString254()));
                }
                xlsReport.Range[StringTable.xp()].Formula = strGlJaFiscalSettlementDateRange;

                // The same ReportFormat value goes into both XU and Wi.
                xlsReport.Range[StringTable.XU()].Formula = AppConfig.ReportFormat;
                xlsReport.Range[StringTable.Wi()].Formula = AppConfig.ReportFormat;
            }

            // Initial Setting
            string[,] strCompositions_Compositions = ResourceLookup.BuildPairTable(((ReportOptions)xmlArguments).GetLanguage(), true);
            // Row pointers start at 6 on every sheet. A pointer still at 6 at the end means
            // nothing was written there, which is the test for deleting the sheet.
            lngCopyFromExcelStartPoint[BalanceSheetIndex] = 6;
            lngCopyFromExcelStartPoint[ProfitAndLossIndex] = 6;
            lngCopyFromExcelStartPoint[ManufacturingIndex] = 6;

            // MainProcessing
            for (int LoopCounter = 0, loopTo = (int)Math.Round(strCompositions_Compositions.Length / 2d) - 1; LoopCounter <= loopTo; LoopCounter++)
            {
                // The pair table has heading text in column 0 and account type in column 1, so
                // Length / 2 is its row count. Example: 14 rows give Length 28, so the loop runs
                // 14 times, once per account type in table order. That order decides which
                // composition slots are filled before they are read.
                string strAccountType = strCompositions_Compositions[LoopCounter, 1];
                // All rows of one account type go to a single sheet, and only that sheet's row
                // pointer moves.
                int intSheetIndex = GetSheetIndex(strAccountType);
                switch (intSheetIndex)
                {
                    case BalanceSheetIndex:
                        xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avk()];
                        break;

                    case ProfitAndLossIndex:
                        xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avL()];
                        break;

                    case ManufacturingIndex:
                        xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avl()];
                        break;
                }

                ((Excel._Worksheet)xlsReport).Activate();

                // Seek finds the first row of the account type under the Ya index. Its position is
                // then carried over to the Yb index, so rows are walked in Yb order from there
                // while Md still equals the type.
                _rows.UseIndex(StringTable.Ya());
                _rows.Seek(strAccountType);
                int AMOUNT_SIGN = GetAmountSign(strAccountType);

                // Mg and Mf can need their section even with no matching rows: Mg when slot 3 is
                // non-empty and Mf when slot 10 is non-empty. Slot 3 is fed by Rn, RO and Ro
                // subtotals and slot 10 by the lr section, so those types must come earlier in the
                // pair table for this to happen.
                bool fflagExtraRows = (Matches(strAccountType, StringTable.Mg()) && strCompositions[3].Length != 0) || (Matches(strAccountType, StringTable.Mf()) && strCompositions[10].Length != 0);

                if (!_rows.IsEof() || fflagExtraRows)
                {
                    int intOrgRecordPosition = _rows.Position();
                    _rows.UseIndex(StringTable.Yb());
                    _rows.SetPosition(intOrgRecordPosition);

                    bool flagTr2Printed = false;

                    // The loop continues while rows of this type remain, or once more when extra
                    // rows are needed and the heading has not yet been printed.
                    while ((!_rows.IsEof() && Matches(_rows.GetString(StringTable.Md()), strAccountType)) || (!flagTr2Printed && fflagExtraRows))
                    {
                        if (!_rows.IsEof() && Matches(_rows.GetString(StringTable.Md()), strAccountType))
                        {
                            // Rows with nothing to show are skipped: a Kr row when xM plus xm is
                            // zero, and any other row when xm is zero. Example: a non-Kr row with
                            // xM 500 and xm 0 is skipped, while a Kr row with xM 500 and xm -200
                            // is printed.
                            bool FilterFlag = true;
                            if (_rows.GetBoolean(StringTable.Kr()))
                            {
                                if (decimal.Compare(decimal.Add(_rows.GetDecimal(StringTable.xM()), _rows.GetDecimal(StringTable.xm())), decimal.Zero) != 0)
                                {
                                    FilterFlag = false;
                                }
                            }
                            else if (decimal.Compare(_rows.GetDecimal(StringTable.xm()), decimal.Zero) != 0)
                            {
                                FilterFlag = false;
                            }

                            if (FilterFlag)
                            {
                                // continue re-tests the loop condition, so if every row of a type
                                // is skipped and no extra rows are needed, neither a heading nor a
                                // subtotal is written.
                                _rows.MoveNext();
                                continue;
                            }
                        }

                        // The heading goes in column CachedString238 one row below the pointer and
                        // is bold. The pointer then moves two rows, and lngAboveUnderLineCount
                        // remembers the first item row. Example: pointer 6 puts the heading in row
                        // 7 and the first item in row 8.
                        if (!flagTr2Printed)
                        {
                            xlsReport.Range[StringTable.CachedString238() + (lngCopyFromExcelStartPoint[intSheetIndex] + 1).ToString()].Formula = strCompositions_Compositions[LoopCounter, 0];
                            xlsReport.Range[StringTable.CachedString238() + (lngCopyFromExcelStartPoint[intSheetIndex] + 1).ToString()].Font.Bold = true;
                            lngCopyFromExcelStartPoint[intSheetIndex] += 2;
                            lngAboveUnderLineCount = lngCopyFromExcelStartPoint[intSheetIndex];
                            flagTr2Printed = true;
                        }

                        // Applies only before any item has been written under the heading: an Mg
                        // section with slot 4 filled gets a Yh line whose left cell holds slot 4's
                        // formula.
                        if (lngAboveUnderLineCount == lngCopyFromExcelStartPoint[intSheetIndex])
                        {
                            if (Matches(strAccountType, StringTable.Mg()) && strCompositions[4].Length != 0)
                            {
                                xlsReport.Range[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yh(), typExecuteArguments.GetLanguage());
                                WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 4, true, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlLineStyleNone, Excel.XlLineStyle.xlLineStyleNone);
                                lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                            }
                        }

                        // Item text comes from lZ or lz by language. On the balance-sheet slot the
                        // amount is the sign times xM plus xm; elsewhere it is the sign times xm.
                        // Example: Me has sign -1, so xM 100 and xm -30 print -70.
                        if (!_rows.IsEof() && Matches(_rows.GetString(StringTable.Md()), strAccountType))
                        {
                            // TR2 Item
                            xlsReport.Range[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Utilities.SelectTextOrFallback(_rows.GetString(StringTable.lZ()), _rows.GetString(StringTable.lz()), typExecuteArguments.GetLanguage());
                            // TR2 Amount
                            if (intSheetIndex == BalanceSheetIndex)
                            {
                                xlsReport.Range[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = decimal.Multiply(new decimal(AMOUNT_SIGN), decimal.Add(_rows.GetDecimal(StringTable.xM()), _rows.GetDecimal(StringTable.xm())));
                            }
                            else
                            {
                                xlsReport.Range[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = decimal.Multiply(new decimal(AMOUNT_SIGN), _rows.GetDecimal(StringTable.xm()));
                            }

                            // The cursor and the row pointer advance together; the heading branch
                            // above moves only the pointer.
                            _rows.MoveNext();
                            lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        }
                    }

                    // TR1 Item
                    if (Matches(strAccountType, StringTable.Mf()) && decimal.Compare(lngCompensationAmount, decimal.Zero) != 0)
                    {
                        xlsReport.Range[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yi(), typExecuteArguments.GetLanguage()).Replace(StringTable.VM(), DateHelper.FormatDateDefault(DateHelper.AddDays(typExecuteArguments.GetStartDate(), -1)));

                        // TR1 Amount
                        xlsReport.Range[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = decimal.Multiply(decimal.MinusOne, lngCompensationAmount);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }

                    // TR1 Item
                    if (Matches(strAccountType, StringTable.Mf()) && strCompositions[10].Length != 0)
                    {
                        xlsReport.Range[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YJ(), typExecuteArguments.GetLanguage());
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 10, true, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlLineStyleNone, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }

                    // Draw the line above the under line
                    if (lngAboveUnderLineCount != 0)
                    {
                        int intPreviousRow = lngCopyFromExcelStartPoint[intSheetIndex] - 1;
                        RangeHelper.ApplyBorders(xlaExcel, xlsReport, StringTable.CachedString306() + intPreviousRow.ToString() + StringTable.XY() + intPreviousRow.ToString(), Excel.XlLineStyle.xlContinuous, false, true, false, false, false, false);
                        string strStrCompositions = StringTable.yc() + lngAboveUnderLineCount.ToString() + StringTable.XY() + intPreviousRow.ToString() + StringTable.xs();
                        if (IsLeftColumn(strAccountType, fflagClosingEntries))
                        {
                            xlsReport.Range[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = strStrCompositions;
                            RangeHelper.ApplyBorders(xlaExcel, xlsReport, StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString() + StringTable.XY() + lngCopyFromExcelStartPoint[intSheetIndex].ToString(), Excel.XlLineStyle.xlContinuous, false, true, false, false, false, false);
                        }
                        else
                        {
                            xlsReport.Range[StringTable.CachedString323() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = strStrCompositions;
                        }

                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        // Marks the type as subtotalled by appending it between two
                        // CachedString280 delimiters; the section totals below test this text for
                        // their markers.
                        strRowEmpty = strRowEmpty + StringTable.CachedString280() + strAccountType + StringTable.CachedString280();

                        bool fflagLeftSide = IsLeftColumn(strAccountType, fflagClosingEntries);
                        int intCompositionRow = lngCopyFromExcelStartPoint[intSheetIndex] - 1;
                        // The subtotal's address is added to composition slots by type: MI and Mi
                        // to 0, ME and Me to 1, MJ to 0, Mj and Mf to 2, RN and Mg to 5, Rn, RO
                        // and Ro to 3, RP to both 6 and 8, Rp, RQ and Rq to 7 with closing entries
                        // or to 8 without, and RR, Mh and lr to 9. Each call joins with either
                        // CachedString275 or CachedString249, as written.
                        if (Matches(strAccountType, StringTable.MI(), StringTable.Mi()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 0, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.ME()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 1, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Me()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 1, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.MJ()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 0, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Mj(), StringTable.Mf()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 2, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.RN()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 5, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Rn(), StringTable.RO(), StringTable.Ro()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 3, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Mg()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 5, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.RP()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 6, fflagLeftSide, intCompositionRow);
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 8, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Rp(), StringTable.RQ(), StringTable.Rq()))
                        {
                            if (fflagClosingEntries)
                            {
                                AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 7, fflagLeftSide, intCompositionRow);
                            }
                            else
                            {
                                AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 8, fflagLeftSide, intCompositionRow);
                            }
                        }
                        else if (Matches(strAccountType, StringTable.RR(), StringTable.Mh(), StringTable.lr()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 9, fflagLeftSide, intCompositionRow);
                        }

                        // Reset so the next account type starts without an open subtotal.
                        lngAboveUnderLineCount = 0;
                    }
                }

                // Section totals follow specific account types. Each fires only when strRowEmpty
                // holds the required markers, appends its own marker for later sections, writes a
                // composition slot in the right column and often feeds its own address into
                // another slot. Here, after Me and given YK or Yk, a bold Yl total is written from
                // slot 1 and its address is added to slot 0.
                if (Matches(strAccountType, StringTable.Me()))
                {
                    if (ContainsAny(strRowEmpty, StringTable.YK(), StringTable.Yk()))
                    {
                        strRowEmpty += StringTable.YL();
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yl(), typExecuteArguments.GetLanguage());
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Font.Bold = true;
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 1, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlLineStyleNone, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 0, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.MJ()))
                {
                    // After MJ, given any of YM, Ym, YL or YN, slot 0 is written with a double
                    // line below, which also raises the row height.
                    if (ContainsAny(strRowEmpty, StringTable.YM(), StringTable.Ym(), StringTable.YL(), StringTable.YN()))
                    {
                        strRowEmpty += StringTable.Yn();
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 0, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlDouble);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }
                }
                else if (Matches(strAccountType, StringTable.Mf()))
                {
                    // After Mf, given YO or Yo, slot 2 is written as a double-lined total.
                    if (ContainsAny(strRowEmpty, StringTable.YO(), StringTable.Yo()))
                    {
                        strRowEmpty += StringTable.YP();
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 2, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlDouble);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }
                }
                else if (Matches(strAccountType, StringTable.Ro()))
                {
                    // After Ro, given Yp, YQ or Yq, slot 3 is written as a bold Yh total and its
                    // address goes into slot 4 with the extra avQ token. Slot 4 is read by the Mg
                    // section, which sits on the ManufacturingIndex sheet while Ro sits on
                    // ProfitAndLossIndex.
                    if (ContainsAny(strRowEmpty, StringTable.Yp(), StringTable.YQ(), StringTable.Yq()))
                    {
                        strRowEmpty += StringTable.YR();
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yh(), typExecuteArguments.GetLanguage());
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Font.Bold = true;
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 3, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlDouble);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.avQ(), ref strCompositions, 4, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.Mg()))
                {
                    // After Mg, given YS or Ys, slot 5 is written as a bold Yt total and its
                    // address feeds both slot 6 and slot 8.
                    if (ContainsAny(strRowEmpty, StringTable.YS(), StringTable.Ys()))
                    {
                        strRowEmpty += StringTable.YT();
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yt(), typExecuteArguments.GetLanguage());
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Font.Bold = true;
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 5, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 6, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 8, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.RP()))
                {
                    // After RP, slot 6 is written only when both YT and YU are present.
                    if (strRowEmpty.IndexOf(StringTable.YT()) >= 0 && strRowEmpty.IndexOf(StringTable.YU()) >= 0)
                    {
                        strRowEmpty += StringTable.Yu();
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 6, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }
                }
                else if (Matches(strAccountType, StringTable.Rq()))
                {
                    // After Rq with closing entries, slot 7 is written without a label and its
                    // address is added to slot 8, ahead of the labelled slot-8 total below.
                    if (fflagClosingEntries)
                    {
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 7, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlLineStyleNone, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 8, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }

                    // Given YT or Yu together with one of YV, Yv or YW, slot 8 becomes a bold YX
                    // total whose address feeds slot 9.
                    if (ContainsAny(strRowEmpty, StringTable.YT(), StringTable.Yu()) && ContainsAny(strRowEmpty, StringTable.YV(), StringTable.Yv(), StringTable.YW()))
                    {
                        strRowEmpty += StringTable.Yw();
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YX(), typExecuteArguments.GetLanguage());
                        xlsReport.Range[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Font.Bold = true;
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 8, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 9, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.lr()))
                {
                    // After lr, slot 9 is written when both marker groups are present.
                    if (ContainsAny(strRowEmpty, StringTable.YT(), StringTable.Yu(), StringTable.Yw()) && ContainsAny(strRowEmpty, StringTable.Yx(), StringTable.YY(), StringTable.Yy()))
                    {
                        strRowEmpty += StringTable.YZ();
                        WriteCompositionRow(xlaExcel, xlsReport, ref typExecuteArguments, ref strCompositions, 9, false, lngCopyFromExcelStartPoint[intSheetIndex], Excel.XlLineStyle.xlContinuous, Excel.XlLineStyle.xlLineStyleNone);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }

                    // The last right-column row gets a double line and a 24.3-point height, and
                    // its address goes into slot 10 with the avq token. Slot 10 is printed only by
                    // the Mf section on the BalanceSheetIndex sheet, so lr must come before Mf in
                    // the pair table for it to appear.
                    if (ContainsAny(strRowEmpty, StringTable.YT(), StringTable.Yu(), StringTable.Yw(), StringTable.YZ()))
                    {
                        int intPreviousRow = lngCopyFromExcelStartPoint[intSheetIndex] - 1;
                        RangeHelper.ApplyBorders(xlaExcel, xlsReport, StringTable.CachedString323() + intPreviousRow.ToString() + StringTable.Xv() + intPreviousRow.ToString(), Excel.XlLineStyle.xlDouble, false, true, false, false, false, false);
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.avq(), ref strCompositions, 10, false, intPreviousRow);
                        string strStrToSelect = intPreviousRow.ToString() + StringTable.CachedString237() + intPreviousRow.ToString();
                        ((Excel.Range)xlsReport.Rows[strStrToSelect, System.Reflection.Missing.Value]).Select();
                        ((Excel.Range)xlaExcel.Selection).RowHeight = 24.3d;
                    }
                }

                // Progress moves from 50 towards 90 as types are processed. Example: with 20
                // types, type index 10 reports 50 + 40 × 10 / 20 = 70.
                if (bwReport != null)
                {
                    if (bwReport.CancellationPending)
                    {
                        excelSession.Close2();
                        _ledgerBuilder.SaveReport();
                        return false;
                    }

                    bwReport.ReportProgress(50 + (int)Math.Round(40d * ((double)LoopCounter / (double)(int)Math.Round(strCompositions_Compositions.Length / 2d))));
                }
            }

            for (int LoopCounter = 0; LoopCounter <= 2; LoopCounter++)
            {
                // Nothing was written to this sheet, so it is deleted. Deletion goes through the
                // active window's selection, which is why the sheet is selected first. If all three
                // are empty the last one is kept, because Excel refuses to delete every sheet.
                if (lngCopyFromExcelStartPoint[LoopCounter] == 6 && !(LoopCounter == ManufacturingIndex && lngCopyFromExcelStartPoint[BalanceSheetIndex] == 6 && lngCopyFromExcelStartPoint[ProfitAndLossIndex] == 6))
                {
                    switch (LoopCounter)
                    {
                        case BalanceSheetIndex:
                            xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avk()];
                            break;

                        case ProfitAndLossIndex:
                            xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avL()];
                            break;

                        case ManufacturingIndex:
                            xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avl()];
                            break;
                    }

                    ((Excel._Worksheet)xlsReport).Select(System.Reflection.Missing.Value);
                    xlaExcel.ActiveWindow.SelectedSheets.Delete();
                }
            }

            // Preview saves the workbook, closes it and the Excel session, and opens the file with
            // the shell; printing sends it to the printer and deletes the file.
            if (_rows.Count() == 0)
            {
                excelSession.Close2();
            }
            else if (typExecuteArguments.GetReportAction() == ProgressDialog.TaskKind.None)
            {
                // Sheets with content are activated from the last slot to the first, so the lowest
                // written slot ends up active with xV selected when the file is opened.
                for (int LoopCounter = 2; LoopCounter >= 0; LoopCounter += -1)
                {
                    if (lngCopyFromExcelStartPoint[LoopCounter] > 6)
                    {
                        switch (LoopCounter)
                        {
                            case BalanceSheetIndex:
                                xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avk()];
                                break;

                            case ProfitAndLossIndex:
                                xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avL()];
                                break;

                            case ManufacturingIndex:
                                xlsReport = (Excel.Worksheet)wbReportFile.Sheets[StringTable.avl()];
                                break;
                        }

                        ((Excel._Worksheet)xlsReport).Activate();
                        xlsReport.Range[StringTable.xV()].Select();
                    }
                }

                wbReportFile.Save();
                ((Excel._Workbook)wbReportFile).Close();
                excelSession.Close2();
                // The saved copy is opened through its shell file association and then logged.
                Process.Start(strReportFilePath);
                AppHelpers.LogEvent(strReportFilePath);
            }
            else if (typExecuteArguments.GetReportAction() == ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)wbReportFile).PrintOut();
                ((Excel._Workbook)wbReportFile).Close();
                // Printing leaves no file behind; the workbook is closed before the delete so
                // Excel no longer holds it.
                System.IO.File.Delete(strReportFilePath);
                excelSession.Close2();
            }

            // Called on success as well, matching every early return.
            _ledgerBuilder.SaveReport();

            if (bwReport != null)
            {
                bwReport.ReportProgress(100);
            }

            return true;
        }


        /// <summary>
        /// OfficeOpenXml version of the export, and the predicate RunReport hands to
        /// ProgressDialog; the Test button calls it with no dialog or worker. It follows
        /// ExportToExcel step by step, writing values and formulas into the package instead of
        /// driving Excel, with Thin and Double border styles. Excel is started only for printing.
        /// It differs in template choice, the language header cell and how empty sheets are
        /// deleted.
        /// </summary>
        public bool ExportToExcelPackage(object xmlArguments, ProgressDialog frmParent = null, System.ComponentModel.BackgroundWorker bwReport = null)
        {
            ReportOptions typExecuteArguments = (ReportOptions)xmlArguments;
            string strReportFilePath = null;
            OfficeOpenXml.ExcelPackage pkxExcel = null;
            OfficeOpenXml.ExcelWorkbook pkbReport = null;
            OfficeOpenXml.ExcelWorksheet pksReport = null;
            bool fflagClosingEntries = false;
            string strGroupByFilter = StringTable.GetText4();
            int[] lngCopyFromExcelStartPoint = new int[3];
            decimal lngCompensationAmount = default(decimal);
            string[] strCompositions = new string[11];
            string strRowEmpty = StringTable.GetText4();
            int lngAboveUnderLineCount = 0;

            // As in the interop version, failure returns before any file is created.
            if (!BuildReportData(RuntimeHelpers.GetObjectValue(xmlArguments), frmParent, bwReport))
            {
                _ledgerBuilder.SaveReport();
                return false;
            }
            else if (_rows.Count() == 0)
            {
                _ledgerBuilder.SaveReport();
                return false;
            }

            _rows.MoveFirst();          // 先頭行へ移動
            while (!_rows.IsEof())
            {
                // Same distinct-type collection as the interop version, with the same
                // substring-based deduplication.
                if (StringTable.YC().IndexOf(_rows.GetString(StringTable.Md())) >= 0 && strGroupByFilter.IndexOf(_rows.GetString(StringTable.Md())) < 0)
                {
                    strGroupByFilter += _rows.GetString(StringTable.Md());
                }

                _rows.MoveNext();
            }

            if (strGroupByFilter.Length > 2)
            {
                fflagClosingEntries = true;
            }

            _rows.MoveFirst();          // 先頭行へ移動
            while (!_rows.IsEof())
            {
                // Compensation total built exactly as in the interop version.
                if (!_rows.GetBoolean(StringTable.Kr()))
                {
                    lngCompensationAmount += _rows.GetDecimal(StringTable.xM());
                }

                _rows.MoveNext();
            }

            if (bwReport != null)
            {
                // Cancellation here has nothing to close, since the template has not been copied
                // yet.
                if (bwReport.CancellationPending)
                {
                    _ledgerBuilder.SaveReport();
                    return false;
                }

                bwReport.ReportProgress(50);
            }

            // All eleven slots are reset before any account type is processed.
            for (int LoopCounter = 0; LoopCounter <= 10; LoopCounter++)
            {
                strCompositions[LoopCounter] = StringTable.GetText4();
            }

            // Like the interop version, this falls back to the GetBytes37 template for any other
            // language.
            if (Matches(typExecuteArguments.GetLanguage(), StringTable.CachedString290()))
            {
                // Template bytes by language: CachedString290 uses GetBytes39 and CachedString291
                // uses GetBytes38; the copy is saved under LoadString609.
                strReportFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes39(), StringTable.LoadString609(), null);
            }
            else if (Matches(typExecuteArguments.GetLanguage(), StringTable.CachedString291()))
            {
                strReportFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes38(), StringTable.LoadString609(), null);
            }
            else
            {
                strReportFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes37(), StringTable.LoadString609(), null);
            }

            // The package is opened on the saved copy, and Save later writes the finished workbook
            // back to that same path.
            pkxExcel = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(strReportFilePath));
            pkbReport = pkxExcel.Workbook;
            // Headings for all three sheets are written before any data, with the sheets looked up
            // by the names avk, avL and avl.
            for (int LoopCounter = 0; LoopCounter <= 2; LoopCounter++)
            {
                switch (LoopCounter)
                {
                    case BalanceSheetIndex:
                        pksReport = pkbReport.Worksheets[StringTable.avk()];
                        break;

                    case ProfitAndLossIndex:
                        pksReport = pkbReport.Worksheets[StringTable.avL()];
                        break;

                    case ManufacturingIndex:
                        pksReport = pkbReport.Worksheets[StringTable.avl()];
                        break;
                }

                // Every sheet's header cell gets GetFirstNonEmptyValueOf for the language, where
                // the interop version chooses between two configuration messages.
                pksReport.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(typExecuteArguments.GetLanguage());
                if (_showBranches)
                {
                    switch (LoopCounter)
                    {
                        case BalanceSheetIndex:
                            pksReport.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avM(), typExecuteArguments.GetLanguage()) + StringTable.LoadString443() + Panel_BranchList.GetSelectionText() + StringTable.LoadString444();
                            break;

                        case ProfitAndLossIndex:
                            pksReport.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avm(), typExecuteArguments.GetLanguage()) + StringTable.LoadString443() + Panel_BranchList.GetSelectionText() + StringTable.LoadString444();
                            break;

                        case ManufacturingIndex:
                            pksReport.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avN(), typExecuteArguments.GetLanguage()) + StringTable.LoadString443() + Panel_BranchList.GetSelectionText() + StringTable.LoadString444();
                            break;
                    }
                }
                else
                {
                    switch (LoopCounter)
                    {
                        case BalanceSheetIndex:
                            pksReport.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avn(), typExecuteArguments.GetLanguage());
                            break;

                        case ProfitAndLossIndex:
                            pksReport.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avO(), typExecuteArguments.GetLanguage());
                            break;

                        case ManufacturingIndex:
                            pksReport.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avo(), typExecuteArguments.GetLanguage());
                            break;
                    }
                }

                // Print date and period text follow the same rules as in ExportToExcel: today's
                // date for VM, the end date alone on the first sheet, and start and end dates on
                // the others.
                string strGlJaFiscalSettlementDateRange = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), typExecuteArguments.GetLanguage());
                strGlJaFiscalSettlementDateRange = strGlJaFiscalSettlementDateRange.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                pksReport.Cells[StringTable.avP()].Value = strGlJaFiscalSettlementDateRange;
                if (LoopCounter == 0)
                {
                    strGlJaFiscalSettlementDateRange = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.aVU(), typExecuteArguments.GetLanguage()).Replace(StringTable.Wc(), DateHelper.FormatDate(typExecuteArguments.GetEndDate(), StringTable.CachedString254()));
                }
                else
                {
                    strGlJaFiscalSettlementDateRange = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avp(), typExecuteArguments.GetLanguage()).Replace(StringTable.WF(), DateHelper.FormatDate(typExecuteArguments.GetStartDate(), StringTable.CachedString254())).Replace(StringTable.Wc(), DateHelper.FormatDate(typExecuteArguments.GetEndDate(), StringTable.CachedString254()));
                }
                pksReport.Cells[StringTable.xp()].Value = strGlJaFiscalSettlementDateRange;
                pksReport.Cells[StringTable.XU()].Value = AppConfig.ReportFormat;
                pksReport.Cells[StringTable.Wi()].Value = AppConfig.ReportFormat;
            }

            // Initial Setting
            string[,] strCompositions_Compositions = ResourceLookup.BuildPairTable(((ReportOptions)xmlArguments).GetLanguage(), true);
            // Row 6 again marks a sheet that received nothing.
            lngCopyFromExcelStartPoint[BalanceSheetIndex] = 6;
            lngCopyFromExcelStartPoint[ProfitAndLossIndex] = 6;
            lngCopyFromExcelStartPoint[ManufacturingIndex] = 6;

            // MainProcessing
            for (int LoopCounter = 0, loopTo = (int)Math.Round(strCompositions_Compositions.Length / 2d) - 1; LoopCounter <= loopTo; LoopCounter++)
            {
                // Same table-order walk as the interop version; the sheet is only looked up, since
                // a package sheet needs no activation.
                string strAccountType = strCompositions_Compositions[LoopCounter, 1];
                int intSheetIndex = GetSheetIndex(strAccountType);
                switch (intSheetIndex)
                {
                    case BalanceSheetIndex:
                        pksReport = pkbReport.Worksheets[StringTable.avk()];
                        break;

                    case ProfitAndLossIndex:
                        pksReport = pkbReport.Worksheets[StringTable.avL()];
                        break;

                    case ManufacturingIndex:
                        pksReport = pkbReport.Worksheets[StringTable.avl()];
                        break;
                }

                // Seek and index switch work as in ExportToExcel, so the walk follows Yb order
                // from the first row of the type.
                _rows.UseIndex(StringTable.Ya());
                _rows.Seek(strAccountType);
                int AMOUNT_SIGN = GetAmountSign(strAccountType);

                // Extra rows for Mg and Mf depend on slots 3 and 10 having been filled by earlier
                // types.
                bool fflagExtraRows = (Matches(strAccountType, StringTable.Mg()) && strCompositions[3].Length != 0) || (Matches(strAccountType, StringTable.Mf()) && strCompositions[10].Length != 0);

                if (!_rows.IsEof() || fflagExtraRows)
                {
                    int intOrgRecordPosition = _rows.Position();
                    _rows.UseIndex(StringTable.Yb());
                    _rows.SetPosition(intOrgRecordPosition);
                    bool flagTr2Printed = false;

                    while ((!_rows.IsEof() && Matches(_rows.GetString(StringTable.Md()), strAccountType)) || (!flagTr2Printed && fflagExtraRows))
                    {
                        if (!_rows.IsEof() && Matches(_rows.GetString(StringTable.Md()), strAccountType))
                        {
                            // Same skip rule: a Kr row needs xM plus xm to be non-zero, and any
                            // other row needs xm to be non-zero, to print.
                            bool FilterFlag = true;
                            if (_rows.GetBoolean(StringTable.Kr()))
                            {
                                if (decimal.Compare(decimal.Add(_rows.GetDecimal(StringTable.xM()), _rows.GetDecimal(StringTable.xm())), decimal.Zero) != 0)
                                {
                                    FilterFlag = false;
                                }
                            }
                            else if (decimal.Compare(_rows.GetDecimal(StringTable.xm()), decimal.Zero) != 0)
                            {
                                FilterFlag = false;
                            }

                            if (FilterFlag)
                            {
                                _rows.MoveNext();
                                continue;
                            }
                        }

                        // The heading goes one row below the pointer and the pointer advances by
                        // two; lngAboveUnderLineCount marks the first item row.
                        if (!flagTr2Printed)
                        {
                            pksReport.Cells[StringTable.CachedString238() + (lngCopyFromExcelStartPoint[intSheetIndex] + 1).ToString()].Value = strCompositions_Compositions[LoopCounter, 0];
                            pksReport.Cells[StringTable.CachedString238() + (lngCopyFromExcelStartPoint[intSheetIndex] + 1).ToString()].Style.Font.Bold = true;
                            lngCopyFromExcelStartPoint[intSheetIndex] += 2;
                            lngAboveUnderLineCount = lngCopyFromExcelStartPoint[intSheetIndex];
                            flagTr2Printed = true;
                        }

                        // Applies only right after the heading, before the first item advances the
                        // pointer.
                        if (lngAboveUnderLineCount == lngCopyFromExcelStartPoint[intSheetIndex])
                        {
                            if (Matches(strAccountType, StringTable.Mg()) && strCompositions[4].Length != 0)
                            {
                                pksReport.Cells[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yh(), typExecuteArguments.GetLanguage());
                                WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 4, true, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                            }
                        }

                        // Amount per sheet: the balance-sheet slot prints sign times (xM + xm),
                        // the other sheets sign times xm. Example: RN has sign -1 and sits on the
                        // ManufacturingIndex sheet, so xm 400 prints -400.
                        if (!_rows.IsEof() && Matches(_rows.GetString(StringTable.Md()), strAccountType))
                        {
                            // TR2 Item
                            pksReport.Cells[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Utilities.SelectTextOrFallback(_rows.GetString(StringTable.lZ()), _rows.GetString(StringTable.lz()), typExecuteArguments.GetLanguage());
                            // TR2 Amount
                            if (intSheetIndex == BalanceSheetIndex)
                            {
                                pksReport.Cells[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = decimal.Multiply(new decimal(AMOUNT_SIGN), decimal.Add(_rows.GetDecimal(StringTable.xM()), _rows.GetDecimal(StringTable.xm())));
                            }
                            else
                            {
                                pksReport.Cells[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = decimal.Multiply(new decimal(AMOUNT_SIGN), _rows.GetDecimal(StringTable.xm()));
                            }

                            // The cursor and the row pointer advance together, as in the interop
                            // version.
                            _rows.MoveNext();
                            lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        }
                    }

                    // TR1 Item
                    if (Matches(strAccountType, StringTable.Mf()) && decimal.Compare(lngCompensationAmount, decimal.Zero) != 0)
                    {
                        pksReport.Cells[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yi(), typExecuteArguments.GetLanguage()).Replace(StringTable.VM(), DateHelper.FormatDateDefault(DateHelper.AddDays(typExecuteArguments.GetStartDate(), -1)));

                        // TR1 Amount
                        pksReport.Cells[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = decimal.Multiply(decimal.MinusOne, lngCompensationAmount);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }

                    // TR1 Item
                    if (Matches(strAccountType, StringTable.Mf()) && strCompositions[10].Length != 0)
                    {
                        pksReport.Cells[StringTable.Vp() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YJ(), typExecuteArguments.GetLanguage());
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 10, true, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }

                    // Draw the line above the under line
                    if (lngAboveUnderLineCount != 0)
                    {
                        int intPreviousRow = lngCopyFromExcelStartPoint[intSheetIndex] - 1;
                        ExcelCells.ApplyBorders(pksReport, StringTable.CachedString306() + intPreviousRow.ToString() + StringTable.XY() + intPreviousRow.ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Thin, false, true, false, false, false, false);
                        string strStrCompositions = StringTable.yc() + lngAboveUnderLineCount.ToString() + StringTable.XY() + intPreviousRow.ToString() + StringTable.xs();
                        if (IsLeftColumn(strAccountType, fflagClosingEntries))
                        {
                            pksReport.Cells[StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = strStrCompositions;
                            ExcelCells.ApplyBorders(pksReport, StringTable.CachedString306() + lngCopyFromExcelStartPoint[intSheetIndex].ToString() + StringTable.XY() + lngCopyFromExcelStartPoint[intSheetIndex].ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Thin, false, true, false, false, false, false);
                        }
                        else
                        {
                            pksReport.Cells[StringTable.CachedString323() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Formula = strStrCompositions;
                        }

                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        // Marker append identical to the interop version; the section totals test
                        // these markers with ContainsAny.
                        strRowEmpty = strRowEmpty + StringTable.CachedString280() + strAccountType + StringTable.CachedString280();

                        bool fflagLeftSide = IsLeftColumn(strAccountType, fflagClosingEntries);
                        int intCompositionRow = lngCopyFromExcelStartPoint[intSheetIndex] - 1;
                        // Slot mapping identical to ExportToExcel, including the closing-entries
                        // switch for Rp, RQ and Rq.
                        if (Matches(strAccountType, StringTable.MI(), StringTable.Mi()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 0, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.ME()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 1, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Me()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 1, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.MJ()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 0, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Mj(), StringTable.Mf()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 2, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.RN()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 5, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Rn(), StringTable.RO(), StringTable.Ro()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 3, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Mg()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 5, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.RP()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 6, fflagLeftSide, intCompositionRow);
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 8, fflagLeftSide, intCompositionRow);
                        }
                        else if (Matches(strAccountType, StringTable.Rp(), StringTable.RQ(), StringTable.Rq()))
                        {
                            if (fflagClosingEntries)
                            {
                                AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 7, fflagLeftSide, intCompositionRow);
                            }
                            else
                            {
                                AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 8, fflagLeftSide, intCompositionRow);
                            }
                        }
                        else if (Matches(strAccountType, StringTable.RR(), StringTable.Mh(), StringTable.lr()))
                        {
                            AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 9, fflagLeftSide, intCompositionRow);
                        }

                        // Closes the subtotal so the next type starts fresh.
                        lngAboveUnderLineCount = 0;
                    }
                }

                // The section totals mirror ExportToExcel, with Thin where the interop version
                // draws a continuous line and Double where it draws a double line.
                if (Matches(strAccountType, StringTable.Me()))
                {
                    if (ContainsAny(strRowEmpty, StringTable.YK(), StringTable.Yk()))
                    {
                        strRowEmpty += StringTable.YL();
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yl(), typExecuteArguments.GetLanguage());
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Style.Font.Bold = true;
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 1, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 0, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.MJ()))
                {
                    if (ContainsAny(strRowEmpty, StringTable.YM(), StringTable.Ym(), StringTable.YL(), StringTable.YN()))
                    {
                        strRowEmpty += StringTable.Yn();
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 0, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }
                }
                else if (Matches(strAccountType, StringTable.Mf()))
                {
                    if (ContainsAny(strRowEmpty, StringTable.YO(), StringTable.Yo()))
                    {
                        strRowEmpty += StringTable.YP();
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 2, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }
                }
                else if (Matches(strAccountType, StringTable.Ro()))
                {
                    if (ContainsAny(strRowEmpty, StringTable.Yp(), StringTable.YQ(), StringTable.Yq()))
                    {
                        strRowEmpty += StringTable.YR();
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yh(), typExecuteArguments.GetLanguage());
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Style.Font.Bold = true;
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 3, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.avQ(), ref strCompositions, 4, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.Mg()))
                {
                    if (ContainsAny(strRowEmpty, StringTable.YS(), StringTable.Ys()))
                    {
                        strRowEmpty += StringTable.YT();
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Yt(), typExecuteArguments.GetLanguage());
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Style.Font.Bold = true;
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 5, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 6, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 8, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.RP()))
                {
                    if (strRowEmpty.IndexOf(StringTable.YT()) >= 0 && strRowEmpty.IndexOf(StringTable.YU()) >= 0)
                    {
                        strRowEmpty += StringTable.Yu();
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 6, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }
                }
                else if (Matches(strAccountType, StringTable.Rq()))
                {
                    if (fflagClosingEntries)
                    {
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 7, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString249(), StringTable.GetText4(), ref strCompositions, 8, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }

                    if (ContainsAny(strRowEmpty, StringTable.YT(), StringTable.Yu()) && ContainsAny(strRowEmpty, StringTable.YV(), StringTable.Yv(), StringTable.YW()))
                    {
                        strRowEmpty += StringTable.Yw();
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YX(), typExecuteArguments.GetLanguage());
                        pksReport.Cells[StringTable.CachedString238() + lngCopyFromExcelStartPoint[intSheetIndex].ToString()].Style.Font.Bold = true;
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 8, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.GetText4(), ref strCompositions, 9, false, lngCopyFromExcelStartPoint[intSheetIndex] - 1);
                    }
                }
                else if (Matches(strAccountType, StringTable.lr()))
                {
                    // Same marker conditions for lr as in the interop version.
                    if (ContainsAny(strRowEmpty, StringTable.YT(), StringTable.Yu(), StringTable.Yw()) && ContainsAny(strRowEmpty, StringTable.Yx(), StringTable.YY(), StringTable.Yy()))
                    {
                        strRowEmpty += StringTable.YZ();
                        WriteCompositionRow(pksReport, ref typExecuteArguments, ref strCompositions, 9, false, lngCopyFromExcelStartPoint[intSheetIndex], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                        lngCopyFromExcelStartPoint[intSheetIndex] += 1;
                    }

                    // The double line, the slot 10 address and the 24.3-point height are all set
                    // directly on the package.
                    if (ContainsAny(strRowEmpty, StringTable.YT(), StringTable.Yu(), StringTable.Yw(), StringTable.YZ()))
                    {
                        int intPreviousRow = lngCopyFromExcelStartPoint[intSheetIndex] - 1;
                        ExcelCells.ApplyBorders(pksReport, StringTable.CachedString323() + intPreviousRow.ToString() + StringTable.Xv() + intPreviousRow.ToString(), OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);
                        AppendComposition(ref typExecuteArguments, StringTable.CachedString275(), StringTable.avq(), ref strCompositions, 10, false, intPreviousRow);
                        pksReport.Row(intPreviousRow).Height = 24.3d;
                    }
                }

                // Cancellation returns without saving the package, so the copied template on disk
                // stays as it was written.
                if (bwReport != null)
                {
                    if (bwReport.CancellationPending)
                    {
                        _ledgerBuilder.SaveReport();
                        return false;
                    }

                    bwReport.ReportProgress(50 + (int)Math.Round(40d * ((double)LoopCounter / (double)(int)Math.Round(strCompositions_Compositions.Length / 2d))));
                }
            }

            for (int LoopCounter = 0; LoopCounter <= 2; LoopCounter++)
            {
                // Every sheet still at row 6 is deleted, even when all three are empty; the
                // interop version keeps the ManufacturingIndex sheet in that case.
                if (lngCopyFromExcelStartPoint[LoopCounter] == 6)
                {
                    switch (LoopCounter)
                    {
                        case BalanceSheetIndex:
                            pkbReport.Worksheets.Delete(StringTable.avk());
                            break;

                        case ProfitAndLossIndex:
                            pkbReport.Worksheets.Delete(StringTable.avL());
                            break;

                        case ManufacturingIndex:
                            pkbReport.Worksheets.Delete(StringTable.avl());
                            break;
                    }
                }
            }

            // The sheet at collection index 1 is selected before saving, so the file opens on it.
            pkbReport.Worksheets[1].Select();
            pkxExcel.Save();
            // Preview opens the saved file with the shell; no Excel session is involved.
            if (typExecuteArguments.GetReportAction() == ProgressDialog.TaskKind.None)
            {
                Process.Start(strReportFilePath);
                AppHelpers.LogEvent(strReportFilePath);
            }
            else if (typExecuteArguments.GetReportAction() == ProgressDialog.TaskKind.Idle)
            {
                // Printing needs Excel: the saved file is opened in a new session, printed, closed
                // and then deleted.
                ProgressDialog.ExcelSession excelSession = new ProgressDialog.ExcelSession();
                Excel.Application xlaExcel = excelSession.ExcelApp;

                Excel.Workbook wbReport = xlaExcel.Workbooks.Open(strReportFilePath);
                ((Excel._Workbook)wbReport).Activate();
                ((Excel._Workbook)wbReport).PrintOut();
                ((Excel._Workbook)wbReport).Close();
                System.IO.File.Delete(strReportFilePath);
                excelSession.Close2();
            }

            // The ledger builder is saved once the output is done.
            _ledgerBuilder.SaveReport();
            if (bwReport != null)
            {
                bwReport.ReportProgress(100);
            }

            return true;
        }

        /// <summary>
        /// Restores the panel to its loaded state. Both date boxes reapply their fill modes (Custom
        /// for the start, FirstDayOfWeek for the end), every list returns to its first entry, the
        /// level to 1 and the printer to the default, and focus goes back to the start date. It
        /// runs after each report and from the Reset button.
        /// </summary>
        private void ResetInputs()
        {
            DateBox_StartDate.ApplyFillMode();
            DateBox_EndDate.ApplyFillMode();
            // Index 0 makes CollectOptions derive the fiscal period from the start date.
            ComboBox_FromFiscalDate.SelectedIndex = 0;
            NumericUpDown_DisclosureLevel.Value = decimal.One;
            ComboBox_ConfirmStatus.SelectedIndex = 0;
            ComboBox_Language.SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(ComboBox_Printer);
            DateBox_StartDate.Focus();
        }



        /// <summary>
        /// Copies the controls into a new ReportOptions and must run on the UI thread before the
        /// dialog starts. The fiscal period is GetFormattedDate of the start IsoDate when the first
        /// fiscal entry is selected; otherwise it is the combo text with its date parts reversed.
        /// Confirm-status indexes 0, 1 and 2 map to CachedString238, CachedString306 and
        /// CachedString310, and any other index keeps the constructor default, which is also
        /// CachedString238.
        /// </summary>
        public ReportOptions CollectOptions()
        {
            ReportOptions result = new ReportOptions();
            result.SetStartDate(DateBox_StartDate.IsoDate);
            result.SetEndDate(DateBox_EndDate.IsoDate);
            result.SetFiscalPeriod((ComboBox_FromFiscalDate.SelectedIndex == 0) ? AppHelpers.GetFormattedDate(DateBox_StartDate.IsoDate) : DateHelper.ReverseDateParts(ComboBox_FromFiscalDate.Text));
            result.SetDisclosureLevel(NumericUpDown_DisclosureLevel.Value);
            switch (ComboBox_ConfirmStatus.SelectedIndex)
            {
                case 0:
                    {
                        result.SetReportKind(StringTable.CachedString238());
                        break;
                    }

                case 1:
                    {
                        result.SetReportKind(StringTable.CachedString306());
                        break;
                    }

                case 2:
                    {
                        result.SetReportKind(StringTable.CachedString310());
                        break;
                    }
            }

            // The language comes from GetModeLabelFor with the combo index rather than from the
            // combo text.
            result.SetLanguage(AppHelpers.GetModeLabelFor(ComboBox_Language.SelectedIndex, true));
            result.SetPrinterName(ComboBox_Printer.Text);
            return result;
        }

    }
}
