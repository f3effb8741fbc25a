namespace Reports2 {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using App;
    using App.Controls;
    using Localization;
    
    
    public partial class BranchMaintenanceForm : FileDropControl
    {
        
        /// <summary>
        /// Designer layout for the maintenance screen; grid is wrapped in BeginInit/EndInit and
        /// layout suspended until all controls are added.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SetSixthButton(new ScalingButton());
            this.SetFourthButton(new ScalingButton());
            this.SetFifthButton(new ScalingButton());
            this.SetSecondButton(new ScalingButton());
            this.SetThirdButton(new ScalingButton());
            this.SetFirstTextBox(new OverwriteTextBox());
            this.SetFirstLabel(new ScaledLabel());
            this.SetFirstButton(new ScalingButton());
            this.SetSecondTextBox(new OverwriteTextBox());
            this.SetSecondLabel(new ScaledLabel());
            this.SetThirdLabel(new ScaledLabel());
            this.SetMainGrid(new LedgerGrid());
            this.SetFirstBindingSource(new StyledTextColumn2());
            this.SetSecondBindingSource(new StyledTextColumn2());
            this.SetThirdBindingSource(new StyledTextColumn2());
            this.SetFourthBindingSource(new StyledTextColumn2());
            this.SetMainDataSet(new ThemedComboBoxColumn());
            this.SetFirstAdapter(new NumericTextColumn());
            this.SetSecondAdapter(new NumericTextColumn());
            this.SetThirdAdapter(new NumericTextColumn());
            this.SetThirdTextBox(new OverwriteTextBox());
            this.SetFourthLabel(new ScaledLabel());
            this.SetFourthTextBox(new OverwriteTextBox());
            this.SetFifthLabel(new ScaledLabel());
            this.SetFifthTextBox(new OverwriteTextBox());
            this.SetSixthLabel(new ScaledLabel());
            this.SetSixthTextBox(new OverwriteTextBox());
            this.SetSeventhLabel(new ScaledLabel());
            this.SetEighthLabel(new ScaledLabel());
            this.SetNinthLabel(new ScaledLabel());
            this.SetTenthLabel(new ScaledLabel());
            this.SetSeventhTextBox(new OverwriteTextBox());
            this.SetEleventhLabel(new ScaledLabel());
            this.SetEighthTextBox(new OverwriteTextBox());
            this.SetTwelfthLabel(new ScaledLabel());
            this.SetNinthTextBox(new OverwriteTextBox());
            this.SetThirteenthLabel(new ScaledLabel());
            this.SetTenthTextBox(new OverwriteTextBox());
            this.SetFourteenthLabel(new ScaledLabel());
            this.SetSeventhButton(new ScalingButton());
            this.SetFirstSelector(new NumericTextBox());
            this.SetSecondSelector(new NumericTextBox());
            this.SetThirdSelector(new NumericTextBox());
            this.SetEleventhTextBox(new OverwriteTextBox());
            this.SetFifteenthLabel(new ScaledLabel());
            this.SetTwelfthTextBox(new OverwriteTextBox());
            this.SetSixteenthLabel(new ScaledLabel());
            this.SetThirteenthTextBox(new OverwriteTextBox());
            this.SetSeventeenthLabel(new ScaledLabel());
            this.SetEighthButton(new ScalingButton());
            this.SetNinthButton(new ScalingButton());
            this.SetTenthButton(new ScalingButton());
            this.SetNameValidator(new DateTextBox());
            this.SetSearchButton(new ScalingButton());
            this.SetBranchNameBox(new OverwriteTextBox());
            this.SetBranchNameLabel(new ScaledLabel());
            this.SetBranchCodeBox(new OverwriteTextBox());
            this.SetBranchCodeLabel(new ScaledLabel());
            this.SetCreateAtBox(new OverwriteTextBox());
            this.SetCreateAtLabel(new ScaledLabel());
            this.SetCreateByBox(new OverwriteTextBox());
            this.SetCreateByLabel(new ScaledLabel());
            ((System.ComponentModel.ISupportInitialize)(this.GetMainGrid())).BeginInit();
            this.SuspendLayout();
            // 
            // SixthButton
            // 
            this.GetSixthButton().Armed = true;
            this.GetSixthButton().ScalingEnabled = true;
            this.GetSixthButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetSixthButton().HeightOffset = 0;
            this.GetSixthButton().Location = new System.Drawing.Point(997, 591);
            this.GetSixthButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetSixthButton().Name = StringTable.SixthButtonName();
            this.GetSixthButton().LeftOffset = 200;
            this.GetSixthButton().WidthOffset = 0;
            this.GetSixthButton().Size = new System.Drawing.Size(110, 24);
            this.GetSixthButton().TabIndex = 62;
            this.GetSixthButton().TabStop = false;
            this.GetSixthButton().Text = StringTable.SixthButtonText();
            this.GetSixthButton().ToolTipText = StringTable.GetText4();
            this.GetSixthButton().UseVisualStyleBackColor = true;
            // 
            // FourthButton
            // 
            this.GetFourthButton().Armed = true;
            this.GetFourthButton().ScalingEnabled = true;
            this.GetFourthButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetFourthButton().HeightOffset = 0;
            this.GetFourthButton().Location = new System.Drawing.Point(769, 591);
            this.GetFourthButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetFourthButton().Name = StringTable.FourthButtonName();
            this.GetFourthButton().LeftOffset = 200;
            this.GetFourthButton().WidthOffset = 0;
            this.GetFourthButton().Size = new System.Drawing.Size(110, 24);
            this.GetFourthButton().TabIndex = 61;
            this.GetFourthButton().TabStop = false;
            this.GetFourthButton().Text = StringTable.FourthButtonText();
            this.GetFourthButton().ToolTipText = StringTable.GetText4();
            this.GetFourthButton().UseVisualStyleBackColor = true;
            // 
            // FifthButton
            // 
            this.GetFifthButton().Armed = true;
            this.GetFifthButton().ScalingEnabled = true;
            this.GetFifthButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetFifthButton().HeightOffset = 0;
            this.GetFifthButton().Location = new System.Drawing.Point(883, 591);
            this.GetFifthButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetFifthButton().Name = StringTable.FifthButtonName();
            this.GetFifthButton().LeftOffset = 200;
            this.GetFifthButton().WidthOffset = 0;
            this.GetFifthButton().Size = new System.Drawing.Size(110, 24);
            this.GetFifthButton().TabIndex = 60;
            this.GetFifthButton().TabStop = false;
            this.GetFifthButton().Text = StringTable.FifthButtonText();
            this.GetFifthButton().ToolTipText = StringTable.GetText4();
            this.GetFifthButton().UseVisualStyleBackColor = true;
            // 
            // SecondButton
            // 
            this.GetSecondButton().Armed = true;
            this.GetSecondButton().ScalingEnabled = true;
            this.GetSecondButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetSecondButton().HeightOffset = 0;
            this.GetSecondButton().Location = new System.Drawing.Point(125, 591);
            this.GetSecondButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetSecondButton().Name = StringTable.SecondButtonName();
            this.GetSecondButton().LeftOffset = 0;
            this.GetSecondButton().WidthOffset = 0;
            this.GetSecondButton().Size = new System.Drawing.Size(110, 24);
            this.GetSecondButton().TabIndex = 59;
            this.GetSecondButton().TabStop = false;
            this.GetSecondButton().Text = StringTable.SecondButtonText();
            this.GetSecondButton().ToolTipText = StringTable.GetText4();
            this.GetSecondButton().UseVisualStyleBackColor = true;
            // 
            // ThirdButton
            // 
            this.GetThirdButton().Armed = true;
            this.GetThirdButton().ScalingEnabled = true;
            this.GetThirdButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetThirdButton().HeightOffset = 0;
            this.GetThirdButton().Location = new System.Drawing.Point(11, 591);
            this.GetThirdButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetThirdButton().Name = StringTable.ThirdButtonName();
            this.GetThirdButton().LeftOffset = 0;
            this.GetThirdButton().WidthOffset = 0;
            this.GetThirdButton().Size = new System.Drawing.Size(110, 24);
            this.GetThirdButton().TabIndex = 58;
            this.GetThirdButton().TabStop = false;
            this.GetThirdButton().Text = StringTable.ThirdButtonText();
            this.GetThirdButton().ToolTipText = StringTable.GetText4();
            this.GetThirdButton().UseVisualStyleBackColor = true;
            // 
            // FirstTextBox
            // 
            this.GetFirstTextBox().SetEditable(true);
            this.GetFirstTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetFirstTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetFirstTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetFirstTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetFirstTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFirstTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFirstTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFirstTextBox().SetChangedSinceEnter(false);
            this.GetFirstTextBox().SetCursorPosition(0);
            this.GetFirstTextBox().Location = new System.Drawing.Point(135, 22);
            this.GetFirstTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetFirstTextBox().MaxLength = 4;
            this.GetFirstTextBox().Name = StringTable.FirstTextBoxName();
            this.GetFirstTextBox().SetLastSelectionStart(0);
            this.GetFirstTextBox().SetLastSelectionLength(0);
            this.GetFirstTextBox().Size = new System.Drawing.Size(60, 22);
            this.GetFirstTextBox().TabIndex = 38;
            this.GetFirstTextBox().SetStoredTag(StringTable.GetText4());
            this.GetFirstTextBox().WordWrap = false;
            // 
            // FirstLabel
            // 
            this.GetFirstLabel().SetAppendTitleSuffix(true);
            this.GetFirstLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFirstLabel().Location = new System.Drawing.Point(11, 25);
            this.GetFirstLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetFirstLabel().Name = StringTable.FirstLabelName();
            this.GetFirstLabel().SetLeftOffset(0);
            this.GetFirstLabel().SetWidthOffset(0);
            this.GetFirstLabel().Size = new System.Drawing.Size(120, 22);
            this.GetFirstLabel().TabIndex = 37;
            this.GetFirstLabel().Text = StringTable.FirstLabelText();
            this.GetFirstLabel().SetHintText(StringTable.GetText4());
            // 
            // FirstButton
            // 
            this.GetFirstButton().Armed = true;
            this.GetFirstButton().ScalingEnabled = true;
            this.GetFirstButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetFirstButton().HeightOffset = 0;
            this.GetFirstButton().Location = new System.Drawing.Point(1111, 591);
            this.GetFirstButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetFirstButton().Name = StringTable.FirstButtonName();
            this.GetFirstButton().LeftOffset = 200;
            this.GetFirstButton().WidthOffset = 0;
            this.GetFirstButton().Size = new System.Drawing.Size(110, 24);
            this.GetFirstButton().TabIndex = 33;
            this.GetFirstButton().TabStop = false;
            this.GetFirstButton().Text = StringTable.FirstButtonText();
            this.GetFirstButton().ToolTipText = StringTable.GetText4();
            this.GetFirstButton().UseVisualStyleBackColor = true;
            // 
            // SecondTextBox
            // 
            this.GetSecondTextBox().SetEditable(true);
            this.GetSecondTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetSecondTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetSecondTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetSecondTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetSecondTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSecondTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSecondTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSecondTextBox().SetChangedSinceEnter(false);
            this.GetSecondTextBox().SetCursorPosition(0);
            this.GetSecondTextBox().Location = new System.Drawing.Point(424, 22);
            this.GetSecondTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetSecondTextBox().MaxLength = 12;
            this.GetSecondTextBox().Name = StringTable.SecondTextBoxName();
            this.GetSecondTextBox().SetLastSelectionStart(0);
            this.GetSecondTextBox().SetLastSelectionLength(0);
            this.GetSecondTextBox().Size = new System.Drawing.Size(120, 22);
            this.GetSecondTextBox().TabIndex = 94;
            this.GetSecondTextBox().SetStoredTag(StringTable.GetText4());
            this.GetSecondTextBox().WordWrap = false;
            // 
            // SecondLabel
            // 
            this.GetSecondLabel().SetAppendTitleSuffix(true);
            this.GetSecondLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSecondLabel().Location = new System.Drawing.Point(300, 25);
            this.GetSecondLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetSecondLabel().Name = StringTable.SecondLabelName();
            this.GetSecondLabel().SetLeftOffset(0);
            this.GetSecondLabel().SetWidthOffset(0);
            this.GetSecondLabel().Size = new System.Drawing.Size(120, 22);
            this.GetSecondLabel().TabIndex = 93;
            this.GetSecondLabel().Text = StringTable.SecondLabelText();
            this.GetSecondLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetSecondLabel().SetHintText(StringTable.GetText4());
            // 
            // ThirdLabel
            // 
            this.GetThirdLabel().SetAppendTitleSuffix(true);
            this.GetThirdLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetThirdLabel().Location = new System.Drawing.Point(680, 25);
            this.GetThirdLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetThirdLabel().Name = StringTable.ThirdLabelName();
            this.GetThirdLabel().SetLeftOffset(0);
            this.GetThirdLabel().SetWidthOffset(0);
            this.GetThirdLabel().Size = new System.Drawing.Size(140, 22);
            this.GetThirdLabel().TabIndex = 101;
            this.GetThirdLabel().Text = StringTable.ThirdLabelText();
            this.GetThirdLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetThirdLabel().SetHintText(StringTable.GetText4());
            // 
            // MainGrid
            // 
            ((ExtendedDataGrid)this.GetMainGrid()).SetStylingEnabled(true);
            this.GetMainGrid().AllowUserToAddRows = false;
            this.GetMainGrid().AllowUserToDeleteRows = false;
            this.GetMainGrid().AllowUserToResizeRows = false;
            this.GetMainGrid().ColumnHeadersHeight = 25;
            this.GetMainGrid().ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GetMainGrid().Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GetFirstBindingSource(),
            this.GetSecondBindingSource(),
            this.GetThirdBindingSource(),
            this.GetFourthBindingSource(),
            this.GetMainDataSet(),
            this.GetFirstAdapter(),
            this.GetSecondAdapter(),
            this.GetThirdAdapter()});
            this.GetMainGrid().EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GetMainGrid().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetMainGrid().Ledger = null;
            ((ExtendedDataGrid)this.GetMainGrid()).SetStyleMode(0);
            this.GetMainGrid().Location = new System.Drawing.Point(11, 78);
            this.GetMainGrid().Margin = new System.Windows.Forms.Padding(2);
            this.GetMainGrid().MultiSelect = false;
            this.GetMainGrid().Name = StringTable.MainGridName();
            this.GetMainGrid().ReadOnly = true;
            this.GetMainGrid().RowHeadersWidth = 30;
            this.GetMainGrid().RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GetMainGrid().RowTemplate.Height = 27;
            this.GetMainGrid().FilterText = StringTable.GetText4();
            this.GetMainGrid().SortText = StringTable.GetText4();
            this.GetMainGrid().GroupText = StringTable.GetText4();
            this.GetMainGrid().SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            ((ExtendedDataGrid)this.GetMainGrid()).SetLeftOffset(0);
            ((ExtendedDataGrid)this.GetMainGrid()).SetWidthOffset(200);
            this.GetMainGrid().Size = new System.Drawing.Size(1210, 297);
            this.GetMainGrid().TabIndex = 103;
            // 
            // FirstBindingSource
            // 
            this.GetFirstBindingSource().CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GetFirstBindingSource().UseSystemColors = true;
            this.GetFirstBindingSource().AllowEditing = true;
            this.GetFirstBindingSource().NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetFirstBindingSource().HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetFirstBindingSource().InputCasing = System.Windows.Forms.CharacterCasing.Upper;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstBindingSource().DefaultCellStyle = dataGridViewCellStyle1;
            this.GetFirstBindingSource().FormatName = StringTable.CachedString320();
            this.GetFirstBindingSource().NormalForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstBindingSource().HighlightForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstBindingSource().HeaderText = StringTable.FirstTextColumnHeader();
            ((System.Windows.Forms.DataGridViewTextBoxColumn)this.GetFirstBindingSource()).MaxInputLength = 12;
            this.GetFirstBindingSource().IsReadOnly = false;
            this.GetFirstBindingSource().MinimumWidth = 6;
            this.GetFirstBindingSource().Name = StringTable.FirstTextColumnName();
            this.GetFirstBindingSource().ReadOnly = true;
            this.GetFirstBindingSource().MaxInputLength = 20;
            this.GetFirstBindingSource().SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GetFirstBindingSource().Width = 120;
            // 
            // SecondBindingSource
            // 
            this.GetSecondBindingSource().CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GetSecondBindingSource().UseSystemColors = true;
            this.GetSecondBindingSource().AllowEditing = true;
            this.GetSecondBindingSource().NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetSecondBindingSource().HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetSecondBindingSource().InputCasing = System.Windows.Forms.CharacterCasing.Upper;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondBindingSource().DefaultCellStyle = dataGridViewCellStyle2;
            this.GetSecondBindingSource().FormatName = StringTable.CachedString320();
            this.GetSecondBindingSource().NormalForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondBindingSource().HighlightForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondBindingSource().HeaderText = StringTable.SecondTextColumnHeader();
            ((System.Windows.Forms.DataGridViewTextBoxColumn)this.GetSecondBindingSource()).MaxInputLength = 12;
            this.GetSecondBindingSource().IsReadOnly = false;
            this.GetSecondBindingSource().MinimumWidth = 6;
            this.GetSecondBindingSource().Name = StringTable.SecondTextColumnName();
            this.GetSecondBindingSource().ReadOnly = true;
            this.GetSecondBindingSource().MaxInputLength = 20;
            this.GetSecondBindingSource().Visible = false;
            this.GetSecondBindingSource().Width = 120;
            // 
            // ThirdBindingSource
            // 
            this.GetThirdBindingSource().CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GetThirdBindingSource().UseSystemColors = true;
            this.GetThirdBindingSource().AllowEditing = true;
            this.GetThirdBindingSource().NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetThirdBindingSource().HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetThirdBindingSource().InputCasing = System.Windows.Forms.CharacterCasing.Upper;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdBindingSource().DefaultCellStyle = dataGridViewCellStyle3;
            this.GetThirdBindingSource().FormatName = StringTable.CachedString320();
            this.GetThirdBindingSource().NormalForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdBindingSource().HighlightForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdBindingSource().HeaderText = StringTable.ThirdTextColumnHeader();
            ((System.Windows.Forms.DataGridViewTextBoxColumn)this.GetThirdBindingSource()).MaxInputLength = 12;
            this.GetThirdBindingSource().IsReadOnly = false;
            this.GetThirdBindingSource().MinimumWidth = 6;
            this.GetThirdBindingSource().Name = StringTable.ThirdTextColumnName();
            this.GetThirdBindingSource().ReadOnly = true;
            this.GetThirdBindingSource().MaxInputLength = 10;
            this.GetThirdBindingSource().SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FourthBindingSource
            // 
            this.GetFourthBindingSource().CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GetFourthBindingSource().UseSystemColors = true;
            this.GetFourthBindingSource().AllowEditing = true;
            this.GetFourthBindingSource().NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetFourthBindingSource().HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetFourthBindingSource().InputCasing = System.Windows.Forms.CharacterCasing.Upper;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFourthBindingSource().DefaultCellStyle = dataGridViewCellStyle4;
            this.GetFourthBindingSource().FormatName = StringTable.CachedString320();
            this.GetFourthBindingSource().NormalForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFourthBindingSource().HighlightForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFourthBindingSource().HeaderText = StringTable.FourthTextColumnHeader();
            ((System.Windows.Forms.DataGridViewTextBoxColumn)this.GetFourthBindingSource()).MaxInputLength = 120;
            this.GetFourthBindingSource().IsReadOnly = false;
            this.GetFourthBindingSource().MinimumWidth = 6;
            this.GetFourthBindingSource().Name = StringTable.FourthTextColumnName();
            this.GetFourthBindingSource().ReadOnly = true;
            this.GetFourthBindingSource().MaxInputLength = 160;
            this.GetFourthBindingSource().SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GetFourthBindingSource().Width = 412;
            // 
            // MainDataSet
            // 
            this.GetMainDataSet().CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GetMainDataSet().UseDefaultColors = true;
            this.GetMainDataSet().IsThreeState = true;
            this.GetMainDataSet().WindowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetMainDataSet().AlternateBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetMainDataSet().DefaultCellStyle = dataGridViewCellStyle5;
            this.GetMainDataSet().DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.GetMainDataSet().ValueText = StringTable.CachedString320();
            this.GetMainDataSet().WindowForeColor = System.Drawing.SystemColors.WindowText;
            this.GetMainDataSet().AlternateForeColor = System.Drawing.SystemColors.WindowText;
            this.GetMainDataSet().HeaderText = StringTable.ComboColumnHeader();
            this.GetMainDataSet().IsFlagged = false;
            this.GetMainDataSet().MinimumWidth = 6;
            this.GetMainDataSet().Name = StringTable.ComboColumnName();
            this.GetMainDataSet().ReadOnly = true;
            this.GetMainDataSet().MaxLength = 10;
            // 
            // FirstAdapter
            // 
            this.GetFirstAdapter().IsLocked = true;
            this.GetFirstAdapter().Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GetFirstAdapter().UseSystemColors = true;
            this.GetFirstAdapter().ShowBorder = true;
            this.GetFirstAdapter().SystemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetFirstAdapter().CustomBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetFirstAdapter().AllowEmpty = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.Format = StringTable.AmountFormat();
            dataGridViewCellStyle6.NullValue = null;
            this.GetFirstAdapter().DefaultCellStyle = dataGridViewCellStyle6;
            this.GetFirstAdapter().Format = StringTable.CachedString320();
            this.GetFirstAdapter().SystemForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstAdapter().CustomForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstAdapter().SecondaryAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GetFirstAdapter().HeaderText = StringTable.FirstNumberColumnHeader();
            this.GetFirstAdapter().Precision = 2;
            this.GetFirstAdapter().MaxInputLength = 15;
            this.GetFirstAdapter().AllowDecimal = false;
            this.GetFirstAdapter().MinimumWidth = 6;
            this.GetFirstAdapter().Name = StringTable.FirstNumberColumnName();
            this.GetFirstAdapter().ReadOnly = true;
            this.GetFirstAdapter().Scale = 0;
            this.GetFirstAdapter().SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GetFirstAdapter().Width = 140;
            // 
            // SecondAdapter
            // 
            this.GetSecondAdapter().IsLocked = false;
            this.GetSecondAdapter().Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GetSecondAdapter().UseSystemColors = true;
            this.GetSecondAdapter().ShowBorder = true;
            this.GetSecondAdapter().SystemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetSecondAdapter().CustomBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetSecondAdapter().AllowEmpty = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Format = StringTable.AmountFormat();
            dataGridViewCellStyle7.NullValue = null;
            this.GetSecondAdapter().DefaultCellStyle = dataGridViewCellStyle7;
            this.GetSecondAdapter().Format = StringTable.CachedString320();
            this.GetSecondAdapter().SystemForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondAdapter().CustomForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondAdapter().SecondaryAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GetSecondAdapter().HeaderText = StringTable.SecondNumberColumnHeader();
            this.GetSecondAdapter().Precision = 2;
            this.GetSecondAdapter().MaxInputLength = 14;
            this.GetSecondAdapter().AllowDecimal = false;
            this.GetSecondAdapter().MinimumWidth = 6;
            this.GetSecondAdapter().Name = StringTable.SecondNumberColumnName();
            this.GetSecondAdapter().ReadOnly = true;
            this.GetSecondAdapter().Scale = 0;
            this.GetSecondAdapter().SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GetSecondAdapter().Width = 140;
            // 
            // ThirdAdapter
            // 
            this.GetThirdAdapter().IsLocked = false;
            this.GetThirdAdapter().Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GetThirdAdapter().UseSystemColors = true;
            this.GetThirdAdapter().ShowBorder = true;
            this.GetThirdAdapter().SystemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.GetThirdAdapter().CustomBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetThirdAdapter().AllowEmpty = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.Format = StringTable.AmountFormat();
            dataGridViewCellStyle8.NullValue = null;
            this.GetThirdAdapter().DefaultCellStyle = dataGridViewCellStyle8;
            this.GetThirdAdapter().Format = StringTable.CachedString320();
            this.GetThirdAdapter().SystemForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdAdapter().CustomForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdAdapter().SecondaryAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GetThirdAdapter().HeaderText = StringTable.ThirdNumberColumnHeader();
            this.GetThirdAdapter().Precision = 2;
            this.GetThirdAdapter().MaxInputLength = 14;
            this.GetThirdAdapter().AllowDecimal = false;
            this.GetThirdAdapter().MinimumWidth = 6;
            this.GetThirdAdapter().Name = StringTable.ThirdNumberColumnName();
            this.GetThirdAdapter().ReadOnly = true;
            this.GetThirdAdapter().Scale = 0;
            this.GetThirdAdapter().SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GetThirdAdapter().Width = 140;
            // 
            // ThirdTextBox
            // 
            this.GetThirdTextBox().SetEditable(true);
            this.GetThirdTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetThirdTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetThirdTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetThirdTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetThirdTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetThirdTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetThirdTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetThirdTextBox().SetChangedSinceEnter(false);
            this.GetThirdTextBox().SetCursorPosition(0);
            this.GetThirdTextBox().Location = new System.Drawing.Point(424, 383);
            this.GetThirdTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetThirdTextBox().MaxLength = 0;
            this.GetThirdTextBox().Name = StringTable.ThirdTextBoxName();
            this.GetThirdTextBox().SetLastSelectionStart(0);
            this.GetThirdTextBox().SetLastSelectionLength(0);
            this.GetThirdTextBox().Size = new System.Drawing.Size(500, 22);
            this.GetThirdTextBox().TabIndex = 115;
            this.GetThirdTextBox().SetStoredTag(StringTable.GetText4());
            this.GetThirdTextBox().WordWrap = false;
            // 
            // FourthLabel
            // 
            this.GetFourthLabel().SetAppendTitleSuffix(true);
            this.GetFourthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFourthLabel().Location = new System.Drawing.Point(300, 386);
            this.GetFourthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetFourthLabel().Name = StringTable.FourthLabelName();
            this.GetFourthLabel().SetLeftOffset(0);
            this.GetFourthLabel().SetWidthOffset(0);
            this.GetFourthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetFourthLabel().TabIndex = 114;
            this.GetFourthLabel().Text = StringTable.FourthLabelText();
            this.GetFourthLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetFourthLabel().SetHintText(StringTable.GetText4());
            // 
            // FourthTextBox
            // 
            this.GetFourthTextBox().SetEditable(true);
            this.GetFourthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetFourthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetFourthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetFourthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetFourthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFourthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFourthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFourthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFourthTextBox().SetChangedSinceEnter(false);
            this.GetFourthTextBox().SetCursorPosition(0);
            this.GetFourthTextBox().Location = new System.Drawing.Point(135, 383);
            this.GetFourthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetFourthTextBox().MaxLength = 0;
            this.GetFourthTextBox().Name = StringTable.FourthTextBoxName();
            this.GetFourthTextBox().SetLastSelectionStart(0);
            this.GetFourthTextBox().SetLastSelectionLength(0);
            this.GetFourthTextBox().Size = new System.Drawing.Size(120, 22);
            this.GetFourthTextBox().TabIndex = 113;
            this.GetFourthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetFourthTextBox().WordWrap = false;
            // 
            // FifthLabel
            // 
            this.GetFifthLabel().SetAppendTitleSuffix(true);
            this.GetFifthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFifthLabel().Location = new System.Drawing.Point(11, 386);
            this.GetFifthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetFifthLabel().Name = StringTable.FifthLabelName();
            this.GetFifthLabel().SetLeftOffset(0);
            this.GetFifthLabel().SetWidthOffset(0);
            this.GetFifthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetFifthLabel().TabIndex = 112;
            this.GetFifthLabel().Text = StringTable.FifthLabelText();
            this.GetFifthLabel().SetHintText(StringTable.GetText4());
            // 
            // FifthTextBox
            // 
            this.GetFifthTextBox().SetEditable(true);
            this.GetFifthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetFifthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetFifthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetFifthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetFifthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFifthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFifthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFifthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFifthTextBox().SetChangedSinceEnter(false);
            this.GetFifthTextBox().SetCursorPosition(0);
            this.GetFifthTextBox().Location = new System.Drawing.Point(135, 435);
            this.GetFifthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetFifthTextBox().MaxLength = 0;
            this.GetFifthTextBox().Name = StringTable.FifthTextBoxName();
            this.GetFifthTextBox().SetLastSelectionStart(0);
            this.GetFifthTextBox().SetLastSelectionLength(0);
            this.GetFifthTextBox().Size = new System.Drawing.Size(500, 22);
            this.GetFifthTextBox().TabIndex = 119;
            this.GetFifthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetFifthTextBox().WordWrap = false;
            // 
            // SixthLabel
            // 
            this.GetSixthLabel().SetAppendTitleSuffix(true);
            this.GetSixthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSixthLabel().Location = new System.Drawing.Point(11, 438);
            this.GetSixthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetSixthLabel().Name = StringTable.SixthLabelName();
            this.GetSixthLabel().SetLeftOffset(0);
            this.GetSixthLabel().SetWidthOffset(0);
            this.GetSixthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetSixthLabel().TabIndex = 118;
            this.GetSixthLabel().Text = StringTable.SixthLabelText();
            this.GetSixthLabel().SetHintText(StringTable.GetText4());
            // 
            // SixthTextBox
            // 
            this.GetSixthTextBox().SetEditable(true);
            this.GetSixthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetSixthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetSixthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetSixthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetSixthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSixthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSixthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSixthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSixthTextBox().SetChangedSinceEnter(false);
            this.GetSixthTextBox().SetCursorPosition(0);
            this.GetSixthTextBox().Location = new System.Drawing.Point(424, 409);
            this.GetSixthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetSixthTextBox().MaxLength = 0;
            this.GetSixthTextBox().Name = StringTable.SixthTextBoxName();
            this.GetSixthTextBox().SetLastSelectionStart(0);
            this.GetSixthTextBox().SetLastSelectionLength(0);
            this.GetSixthTextBox().Size = new System.Drawing.Size(500, 22);
            this.GetSixthTextBox().TabIndex = 117;
            this.GetSixthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetSixthTextBox().WordWrap = false;
            // 
            // SeventhLabel
            // 
            this.GetSeventhLabel().SetAppendTitleSuffix(true);
            this.GetSeventhLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSeventhLabel().Location = new System.Drawing.Point(300, 412);
            this.GetSeventhLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetSeventhLabel().Name = StringTable.SeventhLabelName();
            this.GetSeventhLabel().SetLeftOffset(0);
            this.GetSeventhLabel().SetWidthOffset(0);
            this.GetSeventhLabel().Size = new System.Drawing.Size(120, 22);
            this.GetSeventhLabel().TabIndex = 116;
            this.GetSeventhLabel().Text = StringTable.SeventhLabelText();
            this.GetSeventhLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetSeventhLabel().SetHintText(StringTable.GetText4());
            // 
            // EighthLabel
            // 
            this.GetEighthLabel().SetAppendTitleSuffix(true);
            this.GetEighthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetEighthLabel().Location = new System.Drawing.Point(300, 464);
            this.GetEighthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetEighthLabel().Name = StringTable.EighthLabelName();
            this.GetEighthLabel().SetLeftOffset(0);
            this.GetEighthLabel().SetWidthOffset(0);
            this.GetEighthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetEighthLabel().TabIndex = 124;
            this.GetEighthLabel().Text = StringTable.EighthLabelText();
            this.GetEighthLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetEighthLabel().SetHintText(StringTable.GetText4());
            // 
            // NinthLabel
            // 
            this.GetNinthLabel().SetAppendTitleSuffix(true);
            this.GetNinthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetNinthLabel().Location = new System.Drawing.Point(11, 464);
            this.GetNinthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetNinthLabel().Name = StringTable.NinthLabelName();
            this.GetNinthLabel().SetLeftOffset(0);
            this.GetNinthLabel().SetWidthOffset(0);
            this.GetNinthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetNinthLabel().TabIndex = 122;
            this.GetNinthLabel().Text = StringTable.NinthLabelText();
            this.GetNinthLabel().SetHintText(StringTable.GetText4());
            // 
            // TenthLabel
            // 
            this.GetTenthLabel().SetAppendTitleSuffix(true);
            this.GetTenthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetTenthLabel().Location = new System.Drawing.Point(589, 464);
            this.GetTenthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetTenthLabel().Name = StringTable.TenthLabelName();
            this.GetTenthLabel().SetLeftOffset(0);
            this.GetTenthLabel().SetWidthOffset(0);
            this.GetTenthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetTenthLabel().TabIndex = 126;
            this.GetTenthLabel().Text = StringTable.TenthLabelText();
            this.GetTenthLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetTenthLabel().SetHintText(StringTable.GetText4());
            // 
            // SeventhTextBox
            // 
            this.GetSeventhTextBox().SetEditable(true);
            this.GetSeventhTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetSeventhTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetSeventhTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetSeventhTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetSeventhTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSeventhTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSeventhTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSeventhTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSeventhTextBox().SetChangedSinceEnter(false);
            this.GetSeventhTextBox().SetCursorPosition(0);
            this.GetSeventhTextBox().Location = new System.Drawing.Point(424, 513);
            this.GetSeventhTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetSeventhTextBox().MaxLength = 0;
            this.GetSeventhTextBox().Name = StringTable.SeventhTextBoxName();
            this.GetSeventhTextBox().SetLastSelectionStart(0);
            this.GetSeventhTextBox().SetLastSelectionLength(0);
            this.GetSeventhTextBox().Size = new System.Drawing.Size(161, 22);
            this.GetSeventhTextBox().TabIndex = 131;
            this.GetSeventhTextBox().SetStoredTag(StringTable.GetText4());
            this.GetSeventhTextBox().WordWrap = false;
            // 
            // EleventhLabel
            // 
            this.GetEleventhLabel().SetAppendTitleSuffix(true);
            this.GetEleventhLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetEleventhLabel().Location = new System.Drawing.Point(300, 516);
            this.GetEleventhLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetEleventhLabel().Name = StringTable.EleventhLabelName();
            this.GetEleventhLabel().SetLeftOffset(0);
            this.GetEleventhLabel().SetWidthOffset(0);
            this.GetEleventhLabel().Size = new System.Drawing.Size(120, 22);
            this.GetEleventhLabel().TabIndex = 130;
            this.GetEleventhLabel().Text = StringTable.EleventhLabelText();
            this.GetEleventhLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetEleventhLabel().SetHintText(StringTable.GetText4());
            // 
            // EighthTextBox
            // 
            this.GetEighthTextBox().SetEditable(true);
            this.GetEighthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetEighthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetEighthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetEighthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetEighthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetEighthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetEighthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetEighthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetEighthTextBox().SetChangedSinceEnter(false);
            this.GetEighthTextBox().SetCursorPosition(0);
            this.GetEighthTextBox().Location = new System.Drawing.Point(135, 513);
            this.GetEighthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetEighthTextBox().MaxLength = 0;
            this.GetEighthTextBox().Name = StringTable.EighthTextBoxName();
            this.GetEighthTextBox().SetLastSelectionStart(0);
            this.GetEighthTextBox().SetLastSelectionLength(0);
            this.GetEighthTextBox().Size = new System.Drawing.Size(120, 22);
            this.GetEighthTextBox().TabIndex = 129;
            this.GetEighthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetEighthTextBox().WordWrap = false;
            // 
            // TwelfthLabel
            // 
            this.GetTwelfthLabel().SetAppendTitleSuffix(true);
            this.GetTwelfthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetTwelfthLabel().Location = new System.Drawing.Point(11, 516);
            this.GetTwelfthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetTwelfthLabel().Name = StringTable.TwelfthLabelName();
            this.GetTwelfthLabel().SetLeftOffset(0);
            this.GetTwelfthLabel().SetWidthOffset(0);
            this.GetTwelfthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetTwelfthLabel().TabIndex = 128;
            this.GetTwelfthLabel().Text = StringTable.TwelfthLabelText();
            this.GetTwelfthLabel().SetHintText(StringTable.GetText4());
            // 
            // NinthTextBox
            // 
            this.GetNinthTextBox().SetEditable(true);
            this.GetNinthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetNinthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetNinthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetNinthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetNinthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetNinthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetNinthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetNinthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetNinthTextBox().SetChangedSinceEnter(false);
            this.GetNinthTextBox().SetCursorPosition(0);
            this.GetNinthTextBox().Location = new System.Drawing.Point(424, 539);
            this.GetNinthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetNinthTextBox().MaxLength = 0;
            this.GetNinthTextBox().Name = StringTable.NinthTextBoxName();
            this.GetNinthTextBox().SetLastSelectionStart(0);
            this.GetNinthTextBox().SetLastSelectionLength(0);
            this.GetNinthTextBox().Size = new System.Drawing.Size(161, 22);
            this.GetNinthTextBox().TabIndex = 135;
            this.GetNinthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetNinthTextBox().WordWrap = false;
            // 
            // ThirteenthLabel
            // 
            this.GetThirteenthLabel().SetAppendTitleSuffix(true);
            this.GetThirteenthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetThirteenthLabel().Location = new System.Drawing.Point(300, 542);
            this.GetThirteenthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetThirteenthLabel().Name = StringTable.ThirteenthLabelName();
            this.GetThirteenthLabel().SetLeftOffset(0);
            this.GetThirteenthLabel().SetWidthOffset(0);
            this.GetThirteenthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetThirteenthLabel().TabIndex = 134;
            this.GetThirteenthLabel().Text = StringTable.ThirteenthLabelText();
            this.GetThirteenthLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetThirteenthLabel().SetHintText(StringTable.GetText4());
            // 
            // TenthTextBox
            // 
            this.GetTenthTextBox().SetEditable(true);
            this.GetTenthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetTenthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetTenthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetTenthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetTenthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetTenthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetTenthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetTenthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetTenthTextBox().SetChangedSinceEnter(false);
            this.GetTenthTextBox().SetCursorPosition(0);
            this.GetTenthTextBox().Location = new System.Drawing.Point(135, 539);
            this.GetTenthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetTenthTextBox().MaxLength = 0;
            this.GetTenthTextBox().Name = StringTable.TenthTextBoxName();
            this.GetTenthTextBox().SetLastSelectionStart(0);
            this.GetTenthTextBox().SetLastSelectionLength(0);
            this.GetTenthTextBox().Size = new System.Drawing.Size(120, 22);
            this.GetTenthTextBox().TabIndex = 133;
            this.GetTenthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetTenthTextBox().WordWrap = false;
            // 
            // FourteenthLabel
            // 
            this.GetFourteenthLabel().SetAppendTitleSuffix(true);
            this.GetFourteenthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFourteenthLabel().Location = new System.Drawing.Point(11, 542);
            this.GetFourteenthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetFourteenthLabel().Name = StringTable.FourteenthLabelName();
            this.GetFourteenthLabel().SetLeftOffset(0);
            this.GetFourteenthLabel().SetWidthOffset(0);
            this.GetFourteenthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetFourteenthLabel().TabIndex = 132;
            this.GetFourteenthLabel().Text = StringTable.FourteenthLabelText();
            this.GetFourteenthLabel().SetHintText(StringTable.GetText4());
            // 
            // SeventhButton
            // 
            this.GetSeventhButton().Armed = true;
            this.GetSeventhButton().ScalingEnabled = true;
            this.GetSeventhButton().BackColor = System.Drawing.Color.Transparent;
            this.GetSeventhButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetSeventhButton().Image = AppResources.GetBitmap81();
            this.GetSeventhButton().HeightOffset = 0;
            this.GetSeventhButton().Location = new System.Drawing.Point(548, 22);
            this.GetSeventhButton().Margin = new System.Windows.Forms.Padding(2);
            this.GetSeventhButton().Name = StringTable.SeventhButtonName();
            this.GetSeventhButton().LeftOffset = 0;
            this.GetSeventhButton().WidthOffset = 0;
            this.GetSeventhButton().Size = new System.Drawing.Size(22, 22);
            this.GetSeventhButton().TabIndex = 136;
            this.GetSeventhButton().TabStop = false;
            this.GetSeventhButton().ToolTipText = StringTable.GetText4();
            this.GetSeventhButton().UseVisualStyleBackColor = true;
            // 
            // FirstSelector
            // 
            this.GetFirstSelector().SetAllowNegative(false);
            this.GetFirstSelector().SetActive(true);
            this.GetFirstSelector().BackColor = System.Drawing.SystemColors.Window;
            this.GetFirstSelector().SetEnabledBackColor(System.Drawing.SystemColors.Window);
            this.GetFirstSelector().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetFirstSelector().SetAutoFormat(true);
            this.GetFirstSelector().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFirstSelector().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetFirstSelector().SetEnabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFirstSelector().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetFirstSelector().SetIsLocked(false);
            this.GetFirstSelector().SetPendingCount(0);
            this.GetFirstSelector().Location = new System.Drawing.Point(135, 461);
            this.GetFirstSelector().Margin = new System.Windows.Forms.Padding(2);
            this.GetFirstSelector().SetDecimalPlaces(2);
            this.GetFirstSelector().MaxLength = 14;
            this.GetFirstSelector().Name = StringTable.FirstSelectorName();
            this.GetFirstSelector().SetLeftOffset(0);
            this.GetFirstSelector().SetWidthOffset(0);
            this.GetFirstSelector().Size = new System.Drawing.Size(120, 22);
            this.GetFirstSelector().TabIndex = 137;
            this.GetFirstSelector().TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GetFirstSelector().SetUserTag(StringTable.GetText4());
            this.GetFirstSelector().SetValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.GetFirstSelector().WordWrap = false;
            // 
            // SecondSelector
            // 
            this.GetSecondSelector().SetAllowNegative(false);
            this.GetSecondSelector().SetActive(true);
            this.GetSecondSelector().BackColor = System.Drawing.SystemColors.Window;
            this.GetSecondSelector().SetEnabledBackColor(System.Drawing.SystemColors.Window);
            this.GetSecondSelector().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetSecondSelector().SetAutoFormat(true);
            this.GetSecondSelector().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSecondSelector().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetSecondSelector().SetEnabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSecondSelector().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetSecondSelector().SetIsLocked(false);
            this.GetSecondSelector().SetPendingCount(0);
            this.GetSecondSelector().Location = new System.Drawing.Point(424, 461);
            this.GetSecondSelector().Margin = new System.Windows.Forms.Padding(2);
            this.GetSecondSelector().SetDecimalPlaces(2);
            this.GetSecondSelector().MaxLength = 14;
            this.GetSecondSelector().Name = StringTable.SecondSelectorName();
            this.GetSecondSelector().SetLeftOffset(0);
            this.GetSecondSelector().SetWidthOffset(0);
            this.GetSecondSelector().Size = new System.Drawing.Size(120, 22);
            this.GetSecondSelector().TabIndex = 138;
            this.GetSecondSelector().TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GetSecondSelector().SetUserTag(StringTable.GetText4());
            this.GetSecondSelector().SetValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.GetSecondSelector().WordWrap = false;
            // 
            // ThirdSelector
            // 
            this.GetThirdSelector().SetAllowNegative(false);
            this.GetThirdSelector().SetActive(true);
            this.GetThirdSelector().BackColor = System.Drawing.SystemColors.Window;
            this.GetThirdSelector().SetEnabledBackColor(System.Drawing.SystemColors.Window);
            this.GetThirdSelector().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetThirdSelector().SetAutoFormat(true);
            this.GetThirdSelector().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetThirdSelector().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirdSelector().SetEnabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetThirdSelector().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetThirdSelector().SetIsLocked(false);
            this.GetThirdSelector().SetPendingCount(0);
            this.GetThirdSelector().Location = new System.Drawing.Point(713, 461);
            this.GetThirdSelector().Margin = new System.Windows.Forms.Padding(2);
            this.GetThirdSelector().SetDecimalPlaces(2);
            this.GetThirdSelector().MaxLength = 14;
            this.GetThirdSelector().Name = StringTable.ThirdSelectorName();
            this.GetThirdSelector().SetLeftOffset(0);
            this.GetThirdSelector().SetWidthOffset(0);
            this.GetThirdSelector().Size = new System.Drawing.Size(120, 22);
            this.GetThirdSelector().TabIndex = 139;
            this.GetThirdSelector().TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GetThirdSelector().SetUserTag(StringTable.GetText4());
            this.GetThirdSelector().SetValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.GetThirdSelector().WordWrap = false;
            // 
            // EleventhTextBox
            // 
            this.GetEleventhTextBox().SetEditable(true);
            this.GetEleventhTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetEleventhTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetEleventhTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetEleventhTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetEleventhTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetEleventhTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetEleventhTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetEleventhTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetEleventhTextBox().SetChangedSinceEnter(false);
            this.GetEleventhTextBox().SetCursorPosition(0);
            this.GetEleventhTextBox().Location = new System.Drawing.Point(424, 200);
            this.GetEleventhTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetEleventhTextBox().MaxLength = 0;
            this.GetEleventhTextBox().Name = StringTable.EleventhTextBoxName();
            this.GetEleventhTextBox().SetLastSelectionStart(0);
            this.GetEleventhTextBox().SetLastSelectionLength(30);
            this.GetEleventhTextBox().Size = new System.Drawing.Size(500, 22);
            this.GetEleventhTextBox().TabIndex = 144;
            this.GetEleventhTextBox().SetStoredTag(StringTable.GetText4());
            this.GetEleventhTextBox().Visible = false;
            this.GetEleventhTextBox().WordWrap = false;
            // 
            // FifteenthLabel
            // 
            this.GetFifteenthLabel().SetAppendTitleSuffix(true);
            this.GetFifteenthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetFifteenthLabel().Location = new System.Drawing.Point(300, 203);
            this.GetFifteenthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetFifteenthLabel().Name = StringTable.FifteenthLabelName();
            this.GetFifteenthLabel().SetLeftOffset(0);
            this.GetFifteenthLabel().SetWidthOffset(0);
            this.GetFifteenthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetFifteenthLabel().TabIndex = 143;
            this.GetFifteenthLabel().Text = StringTable.FifteenthLabelText();
            this.GetFifteenthLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetFifteenthLabel().SetHintText(StringTable.GetText4());
            this.GetFifteenthLabel().Visible = false;
            // 
            // TwelfthTextBox
            // 
            this.GetTwelfthTextBox().SetEditable(true);
            this.GetTwelfthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetTwelfthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetTwelfthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetTwelfthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetTwelfthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetTwelfthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetTwelfthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetTwelfthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetTwelfthTextBox().SetChangedSinceEnter(false);
            this.GetTwelfthTextBox().SetCursorPosition(0);
            this.GetTwelfthTextBox().Location = new System.Drawing.Point(135, 200);
            this.GetTwelfthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetTwelfthTextBox().MaxLength = 0;
            this.GetTwelfthTextBox().Name = StringTable.TwelfthTextBoxName();
            this.GetTwelfthTextBox().SetLastSelectionStart(0);
            this.GetTwelfthTextBox().SetLastSelectionLength(0);
            this.GetTwelfthTextBox().Size = new System.Drawing.Size(120, 22);
            this.GetTwelfthTextBox().TabIndex = 142;
            this.GetTwelfthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetTwelfthTextBox().Visible = false;
            this.GetTwelfthTextBox().WordWrap = false;
            // 
            // SixteenthLabel
            // 
            this.GetSixteenthLabel().SetAppendTitleSuffix(true);
            this.GetSixteenthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSixteenthLabel().Location = new System.Drawing.Point(11, 203);
            this.GetSixteenthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetSixteenthLabel().Name = StringTable.SixteenthLabelName();
            this.GetSixteenthLabel().SetLeftOffset(0);
            this.GetSixteenthLabel().SetWidthOffset(0);
            this.GetSixteenthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetSixteenthLabel().TabIndex = 141;
            this.GetSixteenthLabel().Text = StringTable.SixteenthLabelText();
            this.GetSixteenthLabel().SetHintText(StringTable.GetText4());
            this.GetSixteenthLabel().Visible = false;
            // 
            // ThirteenthTextBox
            // 
            this.GetThirteenthTextBox().SetEditable(true);
            this.GetThirteenthTextBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetThirteenthTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetThirteenthTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetThirteenthTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetThirteenthTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetThirteenthTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetThirteenthTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetThirteenthTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetThirteenthTextBox().SetChangedSinceEnter(false);
            this.GetThirteenthTextBox().SetCursorPosition(0);
            this.GetThirteenthTextBox().Location = new System.Drawing.Point(135, 409);
            this.GetThirteenthTextBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetThirteenthTextBox().MaxLength = 0;
            this.GetThirteenthTextBox().Name = StringTable.ThirteenthTextBoxName();
            this.GetThirteenthTextBox().SetLastSelectionStart(0);
            this.GetThirteenthTextBox().SetLastSelectionLength(0);
            this.GetThirteenthTextBox().Size = new System.Drawing.Size(120, 22);
            this.GetThirteenthTextBox().TabIndex = 146;
            this.GetThirteenthTextBox().SetStoredTag(StringTable.GetText4());
            this.GetThirteenthTextBox().WordWrap = false;
            // 
            // SeventeenthLabel
            // 
            this.GetSeventeenthLabel().SetAppendTitleSuffix(true);
            this.GetSeventeenthLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetSeventeenthLabel().Location = new System.Drawing.Point(11, 412);
            this.GetSeventeenthLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetSeventeenthLabel().Name = StringTable.SeventeenthLabelName();
            this.GetSeventeenthLabel().SetLeftOffset(0);
            this.GetSeventeenthLabel().SetWidthOffset(0);
            this.GetSeventeenthLabel().Size = new System.Drawing.Size(120, 22);
            this.GetSeventeenthLabel().TabIndex = 145;
            this.GetSeventeenthLabel().Text = StringTable.SeventeenthLabelText();
            this.GetSeventeenthLabel().SetHintText(StringTable.GetText4());
            // 
            // EighthButton
            // 
            this.GetEighthButton().Armed = true;
            this.GetEighthButton().ScalingEnabled = true;
            this.GetEighthButton().BackColor = System.Drawing.Color.Transparent;
            this.GetEighthButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetEighthButton().Image = AppResources.GetBitmap81();
            this.GetEighthButton().HeightOffset = 0;
            this.GetEighthButton().Location = new System.Drawing.Point(259, 383);
            this.GetEighthButton().Margin = new System.Windows.Forms.Padding(2);
            this.GetEighthButton().Name = StringTable.EighthButtonName();
            this.GetEighthButton().LeftOffset = 0;
            this.GetEighthButton().WidthOffset = 0;
            this.GetEighthButton().Size = new System.Drawing.Size(22, 22);
            this.GetEighthButton().TabIndex = 147;
            this.GetEighthButton().TabStop = false;
            this.GetEighthButton().ToolTipText = StringTable.GetText4();
            this.GetEighthButton().UseVisualStyleBackColor = true;
            // 
            // NinthButton
            // 
            this.GetNinthButton().Armed = true;
            this.GetNinthButton().ScalingEnabled = true;
            this.GetNinthButton().BackColor = System.Drawing.Color.Transparent;
            this.GetNinthButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetNinthButton().Image = AppResources.GetBitmap81();
            this.GetNinthButton().HeightOffset = 0;
            this.GetNinthButton().Location = new System.Drawing.Point(259, 200);
            this.GetNinthButton().Margin = new System.Windows.Forms.Padding(2);
            this.GetNinthButton().Name = StringTable.NinthButtonName();
            this.GetNinthButton().LeftOffset = 0;
            this.GetNinthButton().WidthOffset = 0;
            this.GetNinthButton().Size = new System.Drawing.Size(22, 22);
            this.GetNinthButton().TabIndex = 148;
            this.GetNinthButton().TabStop = false;
            this.GetNinthButton().ToolTipText = StringTable.GetText4();
            this.GetNinthButton().UseVisualStyleBackColor = true;
            this.GetNinthButton().Visible = false;
            // 
            // TenthButton
            // 
            this.GetTenthButton().Armed = true;
            this.GetTenthButton().ScalingEnabled = true;
            this.GetTenthButton().BackColor = System.Drawing.Color.Transparent;
            this.GetTenthButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetTenthButton().Image = AppResources.GetBitmap81();
            this.GetTenthButton().HeightOffset = 0;
            this.GetTenthButton().Location = new System.Drawing.Point(928, 409);
            this.GetTenthButton().Margin = new System.Windows.Forms.Padding(2);
            this.GetTenthButton().Name = StringTable.TenthButtonName();
            this.GetTenthButton().LeftOffset = 0;
            this.GetTenthButton().WidthOffset = 0;
            this.GetTenthButton().Size = new System.Drawing.Size(22, 22);
            this.GetTenthButton().TabIndex = 149;
            this.GetTenthButton().TabStop = false;
            this.GetTenthButton().ToolTipText = StringTable.GetText4();
            this.GetTenthButton().UseVisualStyleBackColor = true;
            // 
            // NameValidator
            // 
            this.GetNameValidator().UseDateMask = false;
            this.GetNameValidator().ControlEnabled = true;
            this.GetNameValidator().BackColor = System.Drawing.SystemColors.Window;
            this.GetNameValidator().EnabledBackColor = System.Drawing.SystemColors.Window;
            this.GetNameValidator().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
            this.GetNameValidator().FillMode = DateTextBox.DatePreset.Today;
            this.GetNameValidator().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetNameValidator().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetNameValidator().EnabledForeColor = System.Drawing.SystemColors.WindowText;
            this.GetNameValidator().DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.GetNameValidator().DateValue = new System.DateTime(0L);
            this.GetNameValidator().SelectOnEnter = false;
            this.GetNameValidator().CursorState = 0;
            this.GetNameValidator().Location = new System.Drawing.Point(824, 22);
            this.GetNameValidator().Margin = new System.Windows.Forms.Padding(2);
            this.GetNameValidator().MaxLength = 10;
            this.GetNameValidator().Name = StringTable.DateBoxName();
            this.GetNameValidator().CompactDate = StringTable.GetText4();
            this.GetNameValidator().LeftInset = 0;
            this.GetNameValidator().WidthInset = 0;
            this.GetNameValidator().Size = new System.Drawing.Size(100, 22);
            this.GetNameValidator().TabIndex = 150;
            this.GetNameValidator().Text = StringTable.CachedString260();
            this.GetNameValidator().PlaceholderText = StringTable.GetText4();
            this.GetNameValidator().WordWrap = false;
            // 
            // EleventhButton
            // 
            this.GetEleventhButton().Armed = true;
            this.GetEleventhButton().ScalingEnabled = true;
            this.GetEleventhButton().BackColor = System.Drawing.Color.Transparent;
            this.GetEleventhButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GetEleventhButton().Image = AppResources.GetBitmap81();
            this.GetEleventhButton().HeightOffset = 0;
            this.GetEleventhButton().Location = new System.Drawing.Point(259, 48);
            this.GetEleventhButton().Margin = new System.Windows.Forms.Padding(2);
            this.GetEleventhButton().Name = StringTable.EleventhButtonName();
            this.GetEleventhButton().LeftOffset = 0;
            this.GetEleventhButton().WidthOffset = 0;
            this.GetEleventhButton().Size = new System.Drawing.Size(22, 22);
            this.GetEleventhButton().TabIndex = 155;
            this.GetEleventhButton().TabStop = false;
            this.GetEleventhButton().ToolTipText = StringTable.GetText4();
            this.GetEleventhButton().UseVisualStyleBackColor = true;
            // 
            // BranchNameBox
            // 
            this.GetBranchNameBox().SetEditable(true);
            this.GetBranchNameBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetBranchNameBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetBranchNameBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetBranchNameBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetBranchNameBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetBranchNameBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetBranchNameBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetBranchNameBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetBranchNameBox().SetChangedSinceEnter(false);
            this.GetBranchNameBox().SetCursorPosition(0);
            this.GetBranchNameBox().Location = new System.Drawing.Point(424, 48);
            this.GetBranchNameBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetBranchNameBox().MaxLength = 0;
            this.GetBranchNameBox().Name = StringTable.BranchNameBoxName();
            this.GetBranchNameBox().SetLastSelectionStart(0);
            this.GetBranchNameBox().SetLastSelectionLength(0);
            this.GetBranchNameBox().Size = new System.Drawing.Size(500, 22);
            this.GetBranchNameBox().TabIndex = 154;
            this.GetBranchNameBox().SetStoredTag(StringTable.GetText4());
            this.GetBranchNameBox().WordWrap = false;
            // 
            // BranchNameLabel
            // 
            this.GetBranchNameLabel().SetAppendTitleSuffix(true);
            this.GetBranchNameLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetBranchNameLabel().Location = new System.Drawing.Point(300, 51);
            this.GetBranchNameLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetBranchNameLabel().Name = StringTable.BranchNameLabelName();
            this.GetBranchNameLabel().SetLeftOffset(0);
            this.GetBranchNameLabel().SetWidthOffset(0);
            this.GetBranchNameLabel().Size = new System.Drawing.Size(120, 22);
            this.GetBranchNameLabel().TabIndex = 153;
            this.GetBranchNameLabel().Text = StringTable.BranchNameLabelText();
            this.GetBranchNameLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetBranchNameLabel().SetHintText(StringTable.GetText4());
            // 
            // BranchCodeBox
            // 
            this.GetBranchCodeBox().SetEditable(true);
            this.GetBranchCodeBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetBranchCodeBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetBranchCodeBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetBranchCodeBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetBranchCodeBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetBranchCodeBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetBranchCodeBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetBranchCodeBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetBranchCodeBox().SetChangedSinceEnter(false);
            this.GetBranchCodeBox().SetCursorPosition(0);
            this.GetBranchCodeBox().Location = new System.Drawing.Point(135, 48);
            this.GetBranchCodeBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetBranchCodeBox().MaxLength = 0;
            this.GetBranchCodeBox().Name = StringTable.BranchCodeBoxName();
            this.GetBranchCodeBox().SetLastSelectionStart(0);
            this.GetBranchCodeBox().SetLastSelectionLength(0);
            this.GetBranchCodeBox().Size = new System.Drawing.Size(120, 22);
            this.GetBranchCodeBox().TabIndex = 152;
            this.GetBranchCodeBox().SetStoredTag(StringTable.GetText4());
            this.GetBranchCodeBox().WordWrap = false;
            // 
            // BranchCodeLabel
            // 
            this.GetBranchCodeLabel().SetAppendTitleSuffix(true);
            this.GetBranchCodeLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetBranchCodeLabel().Location = new System.Drawing.Point(11, 51);
            this.GetBranchCodeLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetBranchCodeLabel().Name = StringTable.BranchCodeLabelName();
            this.GetBranchCodeLabel().SetLeftOffset(0);
            this.GetBranchCodeLabel().SetWidthOffset(0);
            this.GetBranchCodeLabel().Size = new System.Drawing.Size(120, 22);
            this.GetBranchCodeLabel().TabIndex = 151;
            this.GetBranchCodeLabel().Text = StringTable.BranchCodeLabelText();
            this.GetBranchCodeLabel().SetHintText(StringTable.GetText4());
            // 
            // CreateAtBox
            // 
            this.GetCreateAtBox().SetEditable(true);
            this.GetCreateAtBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetCreateAtBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetCreateAtBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetCreateAtBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetCreateAtBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetCreateAtBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetCreateAtBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetCreateAtBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetCreateAtBox().SetChangedSinceEnter(false);
            this.GetCreateAtBox().SetCursorPosition(0);
            this.GetCreateAtBox().Location = new System.Drawing.Point(424, 487);
            this.GetCreateAtBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetCreateAtBox().MaxLength = 0;
            this.GetCreateAtBox().Name = StringTable.CreateAtBoxName();
            this.GetCreateAtBox().SetLastSelectionStart(0);
            this.GetCreateAtBox().SetLastSelectionLength(0);
            this.GetCreateAtBox().Size = new System.Drawing.Size(161, 22);
            this.GetCreateAtBox().TabIndex = 159;
            this.GetCreateAtBox().SetStoredTag(StringTable.GetText4());
            this.GetCreateAtBox().WordWrap = false;
            // 
            // CreateAtLabel
            // 
            this.GetCreateAtLabel().SetAppendTitleSuffix(true);
            this.GetCreateAtLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetCreateAtLabel().Location = new System.Drawing.Point(300, 490);
            this.GetCreateAtLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetCreateAtLabel().Name = StringTable.CreateAtLabelName();
            this.GetCreateAtLabel().SetLeftOffset(0);
            this.GetCreateAtLabel().SetWidthOffset(0);
            this.GetCreateAtLabel().Size = new System.Drawing.Size(120, 22);
            this.GetCreateAtLabel().TabIndex = 158;
            this.GetCreateAtLabel().Text = StringTable.CreateAtLabelText();
            this.GetCreateAtLabel().TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.GetCreateAtLabel().SetHintText(StringTable.GetText4());
            // 
            // CreateByBox
            // 
            this.GetCreateByBox().SetEditable(true);
            this.GetCreateByBox().BackColor = System.Drawing.SystemColors.Window;
            this.GetCreateByBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.GetCreateByBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetCreateByBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GetCreateByBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetCreateByBox().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetCreateByBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.GetCreateByBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.GetCreateByBox().SetChangedSinceEnter(false);
            this.GetCreateByBox().SetCursorPosition(0);
            this.GetCreateByBox().Location = new System.Drawing.Point(135, 487);
            this.GetCreateByBox().Margin = new System.Windows.Forms.Padding(2);
            this.GetCreateByBox().MaxLength = 0;
            this.GetCreateByBox().Name = StringTable.CreateByBoxName();
            this.GetCreateByBox().SetLastSelectionStart(0);
            this.GetCreateByBox().SetLastSelectionLength(0);
            this.GetCreateByBox().Size = new System.Drawing.Size(120, 22);
            this.GetCreateByBox().TabIndex = 157;
            this.GetCreateByBox().SetStoredTag(StringTable.GetText4());
            this.GetCreateByBox().WordWrap = false;
            // 
            // CreateByLabel
            // 
            this.GetCreateByLabel().SetAppendTitleSuffix(true);
            this.GetCreateByLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GetCreateByLabel().Location = new System.Drawing.Point(11, 490);
            this.GetCreateByLabel().Margin = new System.Windows.Forms.Padding(2);
            this.GetCreateByLabel().Name = StringTable.CreateByLabelName();
            this.GetCreateByLabel().SetLeftOffset(0);
            this.GetCreateByLabel().SetWidthOffset(0);
            this.GetCreateByLabel().Size = new System.Drawing.Size(120, 22);
            this.GetCreateByLabel().TabIndex = 156;
            this.GetCreateByLabel().Text = StringTable.CreateByLabelText();
            this.GetCreateByLabel().SetHintText(StringTable.GetText4());
            // 
            // BranchMaintenanceForm
            // 
            base.WriteTextAppendEnabled(false);
            this.Controls.Add(this.GetCreateAtBox());
            this.Controls.Add(this.GetCreateAtLabel());
            this.Controls.Add(this.GetCreateByBox());
            this.Controls.Add(this.GetCreateByLabel());
            this.Controls.Add(this.GetEleventhButton());
            this.Controls.Add(this.GetBranchNameBox());
            this.Controls.Add(this.GetBranchNameLabel());
            this.Controls.Add(this.GetBranchCodeBox());
            this.Controls.Add(this.GetBranchCodeLabel());
            this.Controls.Add(this.GetMainGrid());
            this.Controls.Add(this.GetNinthButton());
            this.Controls.Add(this.GetEleventhTextBox());
            this.Controls.Add(this.GetFifteenthLabel());
            this.Controls.Add(this.GetTwelfthTextBox());
            this.Controls.Add(this.GetSixteenthLabel());
            this.Controls.Add(this.GetNameValidator());
            this.Controls.Add(this.GetTenthButton());
            this.Controls.Add(this.GetEighthButton());
            this.Controls.Add(this.GetThirteenthTextBox());
            this.Controls.Add(this.GetSeventeenthLabel());
            this.Controls.Add(this.GetThirdSelector());
            this.Controls.Add(this.GetSecondSelector());
            this.Controls.Add(this.GetFirstSelector());
            this.Controls.Add(this.GetSeventhButton());
            this.Controls.Add(this.GetNinthTextBox());
            this.Controls.Add(this.GetThirteenthLabel());
            this.Controls.Add(this.GetTenthTextBox());
            this.Controls.Add(this.GetFourteenthLabel());
            this.Controls.Add(this.GetSeventhTextBox());
            this.Controls.Add(this.GetEleventhLabel());
            this.Controls.Add(this.GetEighthTextBox());
            this.Controls.Add(this.GetTwelfthLabel());
            this.Controls.Add(this.GetTenthLabel());
            this.Controls.Add(this.GetEighthLabel());
            this.Controls.Add(this.GetNinthLabel());
            this.Controls.Add(this.GetFifthTextBox());
            this.Controls.Add(this.GetSixthLabel());
            this.Controls.Add(this.GetSixthTextBox());
            this.Controls.Add(this.GetSeventhLabel());
            this.Controls.Add(this.GetThirdTextBox());
            this.Controls.Add(this.GetFourthLabel());
            this.Controls.Add(this.GetFourthTextBox());
            this.Controls.Add(this.GetFifthLabel());
            this.Controls.Add(this.GetThirdLabel());
            this.Controls.Add(this.GetSecondTextBox());
            this.Controls.Add(this.GetSecondLabel());
            this.Controls.Add(this.GetSixthButton());
            this.Controls.Add(this.GetFourthButton());
            this.Controls.Add(this.GetFifthButton());
            this.Controls.Add(this.GetSecondButton());
            this.Controls.Add(this.GetThirdButton());
            this.Controls.Add(this.GetFirstTextBox());
            this.Controls.Add(this.GetFirstLabel());
            this.Controls.Add(this.GetFirstButton());
            this.Name = StringTable.BranchMaintenanceFormName();
            this.Padding = new System.Windows.Forms.Padding(9);
            base.WriteStoredOffsetY(200);
            this.Size = new System.Drawing.Size(1232, 626);
            ((System.ComponentModel.ISupportInitialize)(this.GetMainGrid())).EndInit();
            this.ResumeLayout(false);
        }
    }
}
