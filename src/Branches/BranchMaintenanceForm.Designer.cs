using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;

namespace Branches
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class BranchMaintenanceForm : FileDropControl
    {

        private IContainer components;

        private ScalingButton _Button_Save;
        private ScalingButton _Button_Next;
        private ScalingButton _Button_Previous;
        private ScalingButton _Button_Edit;
        private ScalingButton _Button_Delete;
        private ScalingButton _Button_New;
        private DateTextBox _DateBox_Trandate;
        private ScaledLabel _Label_Trandate;
        private EditableGrid _DataGridView_StockList;
        private OverwriteTextBox _TextBox_BranchName;
        private ScaledLabel _Label_BranchName;
        private OverwriteTextBox _TextBox_BranchCode;
        private ScaledLabel _Label_BranchCode;
        private OverwriteTextBox _TextBox_LastUpdate;
        private ScaledLabel _Label_LastUpdate;
        private OverwriteTextBox _TextBox_LastUser;
        private ScaledLabel _Label_LastUser;
        private ScalingButton _Button_SearchBranchCode;
        private StyledTextColumn2 _Column_BranchCode;
        private StyledTextColumn2 _Column_BranchName;
        private NumericTextColumn _Column_RawMaterial;
        private NumericTextColumn _Column_WorkInProgress;
        private NumericTextColumn _Column_FinishedGoods;
        private ThemedCheckBoxColumn _Column_Remove;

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
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Button_New = new ScalingButton();
            this.Button_Edit = new ScalingButton();
            this.Button_Delete = new ScalingButton();
            this.Button_Next = new ScalingButton();
            this.Button_Previous = new ScalingButton();
            this.Button_Save = new ScalingButton();
            this.DateBox_Trandate = new DateTextBox();
            this.Label_Trandate = new ScaledLabel();
            this.DataGridView_StockList = new EditableGrid();
            this.Column_BranchCode = new StyledTextColumn2();
            this.Column_BranchName = new StyledTextColumn2();
            this.Column_RawMaterial = new NumericTextColumn();
            this.Column_WorkInProgress = new NumericTextColumn();
            this.Column_FinishedGoods = new NumericTextColumn();
            this.Column_Remove = new ThemedCheckBoxColumn();
            this.TextBox_BranchName = new OverwriteTextBox();
            this.Label_BranchName = new ScaledLabel();
            this.TextBox_BranchCode = new OverwriteTextBox();
            this.Label_BranchCode = new ScaledLabel();
            this.TextBox_LastUpdate = new OverwriteTextBox();
            this.Label_LastUpdate = new ScaledLabel();
            this.TextBox_LastUser = new OverwriteTextBox();
            this.Label_LastUser = new ScaledLabel();
            this.Button_SearchBranchCode = new ScalingButton();
            ((System.ComponentModel.ISupportInitialize)this.DataGridView_StockList).BeginInit();
            this.SuspendLayout();
            this.Button_New.Armed = true;
            this.Button_New.ScalingEnabled = true;
            this.Button_New.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_New.HeightOffset = 0;
            this.Button_New.Location = new System.Drawing.Point(997, 591);
            this.Button_New.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_New.Name = StringTable.NewButtonName();
            this.Button_New.LeftOffset = 200;
            this.Button_New.WidthOffset = 0;
            this.Button_New.Size = new System.Drawing.Size(110, 24);
            this.Button_New.TabIndex = 62;
            this.Button_New.TabStop = false;
            this.Button_New.Text = StringTable.NewButtonText();
            this.Button_New.ToolTipText = StringTable.GetText4();
            this.Button_New.UseVisualStyleBackColor = true;
            this.Button_Edit.Armed = true;
            this.Button_Edit.ScalingEnabled = true;
            this.Button_Edit.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_Edit.HeightOffset = 0;
            this.Button_Edit.Location = new System.Drawing.Point(769, 591);
            this.Button_Edit.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Edit.Name = StringTable.EditButtonName();
            this.Button_Edit.LeftOffset = 200;
            this.Button_Edit.WidthOffset = 0;
            this.Button_Edit.Size = new System.Drawing.Size(110, 24);
            this.Button_Edit.TabIndex = 61;
            this.Button_Edit.TabStop = false;
            this.Button_Edit.Text = StringTable.EditButtonText();
            this.Button_Edit.ToolTipText = StringTable.GetText4();
            this.Button_Edit.UseVisualStyleBackColor = true;
            this.Button_Delete.Armed = true;
            this.Button_Delete.ScalingEnabled = true;
            this.Button_Delete.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_Delete.HeightOffset = 0;
            this.Button_Delete.Location = new System.Drawing.Point(883, 591);
            this.Button_Delete.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Delete.Name = StringTable.DeleteButtonName();
            this.Button_Delete.LeftOffset = 200;
            this.Button_Delete.WidthOffset = 0;
            this.Button_Delete.Size = new System.Drawing.Size(110, 24);
            this.Button_Delete.TabIndex = 60;
            this.Button_Delete.TabStop = false;
            this.Button_Delete.Text = StringTable.DeleteButtonText();
            this.Button_Delete.ToolTipText = StringTable.GetText4();
            this.Button_Delete.UseVisualStyleBackColor = true;
            this.Button_Next.Armed = true;
            this.Button_Next.ScalingEnabled = true;
            this.Button_Next.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_Next.HeightOffset = 0;
            this.Button_Next.Location = new System.Drawing.Point(125, 591);
            this.Button_Next.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Next.Name = StringTable.NextButtonName();
            this.Button_Next.LeftOffset = 0;
            this.Button_Next.WidthOffset = 0;
            this.Button_Next.Size = new System.Drawing.Size(110, 24);
            this.Button_Next.TabIndex = 59;
            this.Button_Next.TabStop = false;
            this.Button_Next.Text = StringTable.NextButtonText();
            this.Button_Next.ToolTipText = StringTable.GetText4();
            this.Button_Next.UseVisualStyleBackColor = true;
            this.Button_Previous.Armed = true;
            this.Button_Previous.ScalingEnabled = true;
            this.Button_Previous.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_Previous.HeightOffset = 0;
            this.Button_Previous.Location = new System.Drawing.Point(11, 591);
            this.Button_Previous.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Previous.Name = StringTable.PreviousButtonName();
            this.Button_Previous.LeftOffset = 0;
            this.Button_Previous.WidthOffset = 0;
            this.Button_Previous.Size = new System.Drawing.Size(110, 24);
            this.Button_Previous.TabIndex = 58;
            this.Button_Previous.TabStop = false;
            this.Button_Previous.Text = StringTable.PreviousButtonText();
            this.Button_Previous.ToolTipText = StringTable.GetText4();
            this.Button_Previous.UseVisualStyleBackColor = true;
            this.Button_Save.Armed = true;
            this.Button_Save.ScalingEnabled = true;
            this.Button_Save.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_Save.HeightOffset = 0;
            this.Button_Save.Location = new System.Drawing.Point(1111, 591);
            this.Button_Save.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.Button_Save.Name = StringTable.SaveButtonName();
            this.Button_Save.LeftOffset = 200;
            this.Button_Save.WidthOffset = 0;
            this.Button_Save.Size = new System.Drawing.Size(110, 24);
            this.Button_Save.TabIndex = 33;
            this.Button_Save.TabStop = false;
            this.Button_Save.Text = StringTable.SaveButtonText();
            this.Button_Save.ToolTipText = StringTable.GetText4();
            this.Button_Save.UseVisualStyleBackColor = true;
            this.DateBox_Trandate.UseDateMask = true;
            this.DateBox_Trandate.ControlEnabled = true;
            this.DateBox_Trandate.BackColor = System.Drawing.SystemColors.Window;
            this.DateBox_Trandate.EnabledBackColor = System.Drawing.SystemColors.Window;
            this.DateBox_Trandate.DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.DateBox_Trandate.FillMode = DateTextBox.DatePreset.Today;
            this.DateBox_Trandate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.DateBox_Trandate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_Trandate.EnabledForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_Trandate.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.DateBox_Trandate.DateValue = new System.DateTime(0L);
            this.DateBox_Trandate.SelectOnEnter = false;
            this.DateBox_Trandate.CursorState = 0;
            this.DateBox_Trandate.Location = new System.Drawing.Point(135, 22);
            this.DateBox_Trandate.Margin = new System.Windows.Forms.Padding(2);
            this.DateBox_Trandate.MaxLength = 10;
            this.DateBox_Trandate.Name = StringTable.TranDateBoxName();
            this.DateBox_Trandate.CompactDate = StringTable.GetText4();
            this.DateBox_Trandate.LeftInset = 0;
            this.DateBox_Trandate.WidthInset = 0;
            this.DateBox_Trandate.Size = new System.Drawing.Size(120, 22);
            this.DateBox_Trandate.TabIndex = 94;
            this.DateBox_Trandate.Text = StringTable.CachedString260();
            this.DateBox_Trandate.PlaceholderText = StringTable.GetText4();
            this.DateBox_Trandate.WordWrap = false;
            this.Label_Trandate.SetAppendTitleSuffix(true);
            this.Label_Trandate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_Trandate.Location = new System.Drawing.Point(11, 25);
            this.Label_Trandate.Margin = new System.Windows.Forms.Padding(2);
            this.Label_Trandate.Name = StringTable.TranDateLabelName();
            this.Label_Trandate.SetLeftOffset(0);
            this.Label_Trandate.SetWidthOffset(0);
            this.Label_Trandate.Size = new System.Drawing.Size(120, 22);
            this.Label_Trandate.TabIndex = 93;
            this.Label_Trandate.Text = StringTable.TranDateLabelText();
            this.Label_Trandate.SetHintText(StringTable.GetText4());
            ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(true);
            this.DataGridView_StockList.AllowUserToAddRows = false;
            this.DataGridView_StockList.AllowUserToDeleteRows = false;
            this.DataGridView_StockList.AllowUserToResizeRows = false;
            this.DataGridView_StockList.Host = null;
            this.DataGridView_StockList.ColumnHeadersHeight = 25;
            this.DataGridView_StockList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridView_StockList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column_BranchCode, this.Column_BranchName, this.Column_RawMaterial, this.Column_WorkInProgress, this.Column_FinishedGoods, this.Column_Remove});
            this.DataGridView_StockList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DataGridView_StockList.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            ((ExtendedDataGrid)this.DataGridView_StockList).SetStyleMode(0);
            this.DataGridView_StockList.Location = new System.Drawing.Point(11, 52);
            this.DataGridView_StockList.Margin = new System.Windows.Forms.Padding(2);
            this.DataGridView_StockList.MultiSelect = false;
            this.DataGridView_StockList.Name = StringTable.StockGridName();
            this.DataGridView_StockList.ReadOnly = true;
            this.DataGridView_StockList.RowHeadersWidth = 30;
            this.DataGridView_StockList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridView_StockList.RowTemplate.Height = 27;
            this.DataGridView_StockList.SearchText = StringTable.GetText4();
            this.DataGridView_StockList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView_StockList.SetLeftOffset(0);
            this.DataGridView_StockList.SetWidthOffset(200);
            this.DataGridView_StockList.Size = new System.Drawing.Size(1210, 453);
            this.DataGridView_StockList.TabIndex = 103;
            this.Column_BranchCode.CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_BranchCode.UseSystemColors = true;
            this.Column_BranchCode.AllowEditing = true;
            this.Column_BranchCode.NormalBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Column_BranchCode.HighlightBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.Column_BranchCode.InputCasing = System.Windows.Forms.CharacterCasing.Upper;
            DataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_BranchCode.DefaultCellStyle = DataGridViewCellStyle1;
            this.Column_BranchCode.FormatName = StringTable.CachedString320();
            this.Column_BranchCode.NormalForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_BranchCode.HighlightForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_BranchCode.HeaderText = StringTable.BranchCodeHeader();
            ((System.Windows.Forms.DataGridViewTextBoxColumn)this.Column_BranchCode).MaxInputLength = 12;
            this.Column_BranchCode.Name = StringTable.BranchCodeColumnName();
            this.Column_BranchCode.ReadOnly = true;
            this.Column_BranchCode.MaxInputLength = 0;
            this.Column_BranchCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_BranchCode.Width = 140;
            this.Column_BranchName.CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_BranchName.UseSystemColors = true;
            this.Column_BranchName.AllowEditing = true;
            this.Column_BranchName.NormalBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Column_BranchName.HighlightBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.Column_BranchName.InputCasing = System.Windows.Forms.CharacterCasing.Upper;
            DataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_BranchName.DefaultCellStyle = DataGridViewCellStyle2;
            this.Column_BranchName.FormatName = StringTable.CachedString320();
            this.Column_BranchName.NormalForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_BranchName.HighlightForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_BranchName.HeaderText = StringTable.BranchNameHeader();
            this.Column_BranchName.Name = StringTable.BranchNameColumnName();
            this.Column_BranchName.ReadOnly = true;
            this.Column_BranchName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_BranchName.MaxInputLength = 200;
            this.Column_BranchName.Width = 522;
            this.Column_RawMaterial.IsLocked = true;
            this.Column_RawMaterial.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_RawMaterial.UseSystemColors = true;
            this.Column_RawMaterial.ShowBorder = true;
            this.Column_RawMaterial.SystemBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Column_RawMaterial.CustomBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.Column_RawMaterial.AllowEmpty = false;
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle3.Format = StringTable.AmountFormat();
            DataGridViewCellStyle3.NullValue = null;
            this.Column_RawMaterial.DefaultCellStyle = DataGridViewCellStyle3;
            this.Column_RawMaterial.Format = StringTable.CachedString320();
            this.Column_RawMaterial.SystemForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_RawMaterial.CustomForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_RawMaterial.HeaderText = StringTable.RawMaterialHeader();
            this.Column_RawMaterial.Precision = 2;
            this.Column_RawMaterial.MaxInputLength = 15;
            this.Column_RawMaterial.Name = StringTable.RawMaterialColumnName();
            this.Column_RawMaterial.ReadOnly = true;
            this.Column_RawMaterial.Scale = 0;
            this.Column_RawMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_RawMaterial.Width = 140;
            this.Column_WorkInProgress.IsLocked = true;
            this.Column_WorkInProgress.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_WorkInProgress.UseSystemColors = true;
            this.Column_WorkInProgress.ShowBorder = true;
            this.Column_WorkInProgress.SystemBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Column_WorkInProgress.CustomBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.Column_WorkInProgress.AllowEmpty = false;
            DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle4.Format = StringTable.AmountFormat();
            DataGridViewCellStyle4.NullValue = null;
            this.Column_WorkInProgress.DefaultCellStyle = DataGridViewCellStyle4;
            this.Column_WorkInProgress.Format = StringTable.CachedString320();
            this.Column_WorkInProgress.SystemForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_WorkInProgress.CustomForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_WorkInProgress.HeaderText = StringTable.WorkInProgressHeader();
            this.Column_WorkInProgress.Precision = 2;
            this.Column_WorkInProgress.MaxInputLength = 15;
            this.Column_WorkInProgress.Name = StringTable.WorkInProgressColumnName();
            this.Column_WorkInProgress.ReadOnly = true;
            this.Column_WorkInProgress.Scale = 0;
            this.Column_WorkInProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_WorkInProgress.Width = 140;
            this.Column_FinishedGoods.IsLocked = true;
            this.Column_FinishedGoods.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column_FinishedGoods.UseSystemColors = true;
            this.Column_FinishedGoods.ShowBorder = true;
            this.Column_FinishedGoods.SystemBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Column_FinishedGoods.CustomBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            this.Column_FinishedGoods.AllowEmpty = false;
            DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle5.Format = StringTable.AmountFormat();
            DataGridViewCellStyle5.NullValue = null;
            this.Column_FinishedGoods.DefaultCellStyle = DataGridViewCellStyle5;
            this.Column_FinishedGoods.Format = StringTable.CachedString320();
            this.Column_FinishedGoods.SystemForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_FinishedGoods.CustomForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_FinishedGoods.HeaderText = StringTable.FinishedGoodsHeader();
            this.Column_FinishedGoods.Precision = 2;
            this.Column_FinishedGoods.MaxInputLength = 15;
            this.Column_FinishedGoods.Name = StringTable.FinishedGoodsColumnName();
            this.Column_FinishedGoods.ReadOnly = true;
            this.Column_FinishedGoods.Scale = 0;
            this.Column_FinishedGoods.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_FinishedGoods.Width = 140;
            this.Column_Remove.CellAlignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Remove.UseDefaultColors = true;
            this.Column_Remove.IsThreeState = true;
            this.Column_Remove.WindowBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Column_Remove.AlternateBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
            DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            DataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle6.NullValue = false;
            this.Column_Remove.DefaultCellStyle = DataGridViewCellStyle6;
            this.Column_Remove.ValueText = StringTable.CachedString320();
            this.Column_Remove.WindowForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_Remove.AlternateForeColor = System.Drawing.SystemColors.WindowText;
            this.Column_Remove.HeaderText = StringTable.RemoveHeader();
            this.Column_Remove.Name = StringTable.RemoveColumnName();
            this.Column_Remove.ReadOnly = true;
            this.Column_Remove.MaxLength = 0;
            this.Column_Remove.Width = 70;
            this.TextBox_BranchName.SetEditable(true);
            this.TextBox_BranchName.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_BranchName.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.TextBox_BranchName.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.TextBox_BranchName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox_BranchName.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.TextBox_BranchName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBox_BranchName.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_BranchName.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_BranchName.SetChangedSinceEnter(false);
            this.TextBox_BranchName.SetCursorPosition(0);
            this.TextBox_BranchName.Location = new System.Drawing.Point(424, 513);
            this.TextBox_BranchName.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_BranchName.MaxLength = 0;
            this.TextBox_BranchName.Name = StringTable.BranchNameBoxName();
            this.TextBox_BranchName.SetLastSelectionStart(0);
            this.TextBox_BranchName.SetLastSelectionLength(3);
            this.TextBox_BranchName.Size = new System.Drawing.Size(500, 22);
            this.TextBox_BranchName.TabIndex = 115;
            this.TextBox_BranchName.SetStoredTag(StringTable.GetText4());
            this.TextBox_BranchName.WordWrap = false;
            this.Label_BranchName.SetAppendTitleSuffix(true);
            this.Label_BranchName.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_BranchName.Location = new System.Drawing.Point(300, 516);
            this.Label_BranchName.Margin = new System.Windows.Forms.Padding(2);
            this.Label_BranchName.Name = StringTable.BranchNameLabelName();
            this.Label_BranchName.SetLeftOffset(0);
            this.Label_BranchName.SetWidthOffset(0);
            this.Label_BranchName.Size = new System.Drawing.Size(120, 22);
            this.Label_BranchName.TabIndex = 114;
            this.Label_BranchName.Text = StringTable.BranchNameLabelText();
            this.Label_BranchName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Label_BranchName.SetHintText(StringTable.GetText4());
            this.TextBox_BranchCode.SetEditable(true);
            this.TextBox_BranchCode.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_BranchCode.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.TextBox_BranchCode.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.TextBox_BranchCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox_BranchCode.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.TextBox_BranchCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBox_BranchCode.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_BranchCode.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_BranchCode.SetChangedSinceEnter(false);
            this.TextBox_BranchCode.SetCursorPosition(0);
            this.TextBox_BranchCode.Location = new System.Drawing.Point(135, 513);
            this.TextBox_BranchCode.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_BranchCode.MaxLength = 0;
            this.TextBox_BranchCode.Name = StringTable.BranchCodeBoxName();
            this.TextBox_BranchCode.SetLastSelectionStart(0);
            this.TextBox_BranchCode.SetLastSelectionLength(0);
            this.TextBox_BranchCode.Size = new System.Drawing.Size(120, 22);
            this.TextBox_BranchCode.TabIndex = 113;
            this.TextBox_BranchCode.SetStoredTag(StringTable.GetText4());
            this.TextBox_BranchCode.WordWrap = false;
            this.Label_BranchCode.SetAppendTitleSuffix(true);
            this.Label_BranchCode.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_BranchCode.Location = new System.Drawing.Point(11, 516);
            this.Label_BranchCode.Margin = new System.Windows.Forms.Padding(2);
            this.Label_BranchCode.Name = StringTable.BranchCodeLabelName();
            this.Label_BranchCode.SetLeftOffset(0);
            this.Label_BranchCode.SetWidthOffset(0);
            this.Label_BranchCode.Size = new System.Drawing.Size(120, 22);
            this.Label_BranchCode.TabIndex = 112;
            this.Label_BranchCode.Text = StringTable.BranchCodeLabelText();
            this.Label_BranchCode.SetHintText(StringTable.GetText4());
            this.TextBox_LastUpdate.SetEditable(true);
            this.TextBox_LastUpdate.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_LastUpdate.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.TextBox_LastUpdate.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.TextBox_LastUpdate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox_LastUpdate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.TextBox_LastUpdate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBox_LastUpdate.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_LastUpdate.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_LastUpdate.SetChangedSinceEnter(false);
            this.TextBox_LastUpdate.SetCursorPosition(0);
            this.TextBox_LastUpdate.Location = new System.Drawing.Point(424, 539);
            this.TextBox_LastUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_LastUpdate.MaxLength = 0;
            this.TextBox_LastUpdate.Name = StringTable.LastUpdateBoxName();
            this.TextBox_LastUpdate.SetLastSelectionStart(0);
            this.TextBox_LastUpdate.SetLastSelectionLength(0);
            this.TextBox_LastUpdate.Size = new System.Drawing.Size(161, 22);
            this.TextBox_LastUpdate.TabIndex = 131;
            this.TextBox_LastUpdate.SetStoredTag(StringTable.GetText4());
            this.TextBox_LastUpdate.WordWrap = false;
            this.Label_LastUpdate.SetAppendTitleSuffix(true);
            this.Label_LastUpdate.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_LastUpdate.Location = new System.Drawing.Point(300, 542);
            this.Label_LastUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.Label_LastUpdate.Name = StringTable.LastUpdateLabelName();
            this.Label_LastUpdate.SetLeftOffset(0);
            this.Label_LastUpdate.SetWidthOffset(0);
            this.Label_LastUpdate.Size = new System.Drawing.Size(120, 22);
            this.Label_LastUpdate.TabIndex = 130;
            this.Label_LastUpdate.Text = StringTable.LastUpdateLabelText();
            this.Label_LastUpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Label_LastUpdate.SetHintText(StringTable.GetText4());
            this.TextBox_LastUser.SetEditable(true);
            this.TextBox_LastUser.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_LastUser.SetDefaultBackColor(System.Drawing.SystemColors.Window);
            this.TextBox_LastUser.SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.TextBox_LastUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBox_LastUser.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.TextBox_LastUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextBox_LastUser.SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_LastUser.SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            this.TextBox_LastUser.SetChangedSinceEnter(false);
            this.TextBox_LastUser.SetCursorPosition(0);
            this.TextBox_LastUser.Location = new System.Drawing.Point(135, 539);
            this.TextBox_LastUser.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox_LastUser.MaxLength = 0;
            this.TextBox_LastUser.Name = StringTable.LastUserBoxName();
            this.TextBox_LastUser.SetLastSelectionStart(0);
            this.TextBox_LastUser.SetLastSelectionLength(0);
            this.TextBox_LastUser.Size = new System.Drawing.Size(120, 22);
            this.TextBox_LastUser.TabIndex = 129;
            this.TextBox_LastUser.SetStoredTag(StringTable.GetText4());
            this.TextBox_LastUser.WordWrap = false;
            this.Label_LastUser.SetAppendTitleSuffix(true);
            this.Label_LastUser.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Label_LastUser.Location = new System.Drawing.Point(11, 542);
            this.Label_LastUser.Margin = new System.Windows.Forms.Padding(2);
            this.Label_LastUser.Name = StringTable.LastUserLabelName();
            this.Label_LastUser.SetLeftOffset(0);
            this.Label_LastUser.SetWidthOffset(0);
            this.Label_LastUser.Size = new System.Drawing.Size(120, 22);
            this.Label_LastUser.TabIndex = 128;
            this.Label_LastUser.Text = StringTable.LastUserLabelText();
            this.Label_LastUser.SetHintText(StringTable.GetText4());
            this.Button_SearchBranchCode.Armed = true;
            this.Button_SearchBranchCode.ScalingEnabled = true;
            this.Button_SearchBranchCode.BackColor = System.Drawing.Color.Transparent;
            this.Button_SearchBranchCode.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.Button_SearchBranchCode.Image = AppResources.GetBitmap81();
            this.Button_SearchBranchCode.HeightOffset = 0;
            this.Button_SearchBranchCode.Location = new System.Drawing.Point(259, 513);
            this.Button_SearchBranchCode.Margin = new System.Windows.Forms.Padding(2);
            this.Button_SearchBranchCode.Name = StringTable.SearchButtonName();
            this.Button_SearchBranchCode.LeftOffset = 0;
            this.Button_SearchBranchCode.WidthOffset = 0;
            this.Button_SearchBranchCode.Size = new System.Drawing.Size(22, 22);
            this.Button_SearchBranchCode.TabIndex = 147;
            this.Button_SearchBranchCode.TabStop = false;
            this.Button_SearchBranchCode.ToolTipText = StringTable.GetText4();
            this.Button_SearchBranchCode.UseVisualStyleBackColor = true;
            base.WriteTextAppendEnabled(false);
            this.Controls.Add(this.DataGridView_StockList);
            this.Controls.Add(this.Button_SearchBranchCode);
            this.Controls.Add(this.TextBox_BranchName);
            this.Controls.Add(this.Label_BranchName);
            this.Controls.Add(this.TextBox_BranchCode);
            this.Controls.Add(this.Label_BranchCode);
            this.Controls.Add(this.TextBox_LastUpdate);
            this.Controls.Add(this.Label_LastUpdate);
            this.Controls.Add(this.TextBox_LastUser);
            this.Controls.Add(this.Label_LastUser);
            this.Controls.Add(this.DateBox_Trandate);
            this.Controls.Add(this.Label_Trandate);
            this.Controls.Add(this.Button_New);
            this.Controls.Add(this.Button_Edit);
            this.Controls.Add(this.Button_Delete);
            this.Controls.Add(this.Button_Next);
            this.Controls.Add(this.Button_Previous);
            this.Controls.Add(this.Button_Save);
            this.Font = new System.Drawing.Font(StringTable.FormFontName(), 9.9f);
            this.Name = StringTable.FormName();
            this.Padding = new System.Windows.Forms.Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new System.Drawing.Size(1232, 626);
            ((System.ComponentModel.ISupportInitialize)this.DataGridView_StockList).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual ScalingButton Button_Save
        {
            get
            {
                return this._Button_Save;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_Save_Click);
                ScalingButton button_save = this._Button_Save;
                if (button_save != null)
                {
                    button_save.Click -= value_1;
                }

                this._Button_Save = value;
                button_save = this._Button_Save;
                if (button_save != null)
                {
                    button_save.Click += value_1;
                }
            }
        }
        internal virtual ScalingButton Button_Next
        {
            get
            {
                return this._Button_Next;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_Next_Click);
                ScalingButton button_next = this._Button_Next;
                if (button_next != null)
                {
                    button_next.Click -= value_1;
                }

                this._Button_Next = value;
                button_next = this._Button_Next;
                if (button_next != null)
                {
                    button_next.Click += value_1;
                }
            }
        }
        internal virtual ScalingButton Button_Previous
        {
            get
            {
                return this._Button_Previous;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_Previous_Click);
                ScalingButton button_previous = this._Button_Previous;
                if (button_previous != null)
                {
                    button_previous.Click -= value_1;
                }

                this._Button_Previous = value;
                button_previous = this._Button_Previous;
                if (button_previous != null)
                {
                    button_previous.Click += value_1;
                }
            }
        }
        internal virtual ScalingButton Button_Edit
        {
            get
            {
                return this._Button_Edit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_Edit_Click);
                ScalingButton button_edit = this._Button_Edit;
                if (button_edit != null)
                {
                    button_edit.Click -= value_1;
                }

                this._Button_Edit = value;
                button_edit = this._Button_Edit;
                if (button_edit != null)
                {
                    button_edit.Click += value_1;
                }
            }
        }
        internal virtual ScalingButton Button_Delete
        {
            get
            {
                return this._Button_Delete;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_Delete_Click);
                ScalingButton button_delete = this._Button_Delete;
                if (button_delete != null)
                {
                    button_delete.Click -= value_1;
                }

                this._Button_Delete = value;
                button_delete = this._Button_Delete;
                if (button_delete != null)
                {
                    button_delete.Click += value_1;
                }
            }
        }
        internal virtual ScalingButton Button_New
        {
            get
            {
                return this._Button_New;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_New_Click);
                ScalingButton button_new = this._Button_New;
                if (button_new != null)
                {
                    button_new.Click -= value_1;
                }

                this._Button_New = value;
                button_new = this._Button_New;
                if (button_new != null)
                {
                    button_new.Click += value_1;
                }
            }
        }
        internal virtual DateTextBox DateBox_Trandate
        {
            get
            {
                return this._DateBox_Trandate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(DateBox_Trandate_Enter);
                global::System.EventHandler value_2 = new global::System.EventHandler(DateBox_Trandate_TextChanged);
                global::System.EventHandler value_3 = new global::System.EventHandler(DateBox_Trandate_Validated);
                global::System.ComponentModel.CancelEventHandler value_4 = new global::System.ComponentModel.CancelEventHandler(DateBox_Trandate_Validating);
                DateTextBox datebox_trandate = this._DateBox_Trandate;
                if (datebox_trandate != null)
                {
                    datebox_trandate.Enter -= value_1;
                    datebox_trandate.TextChanged -= value_2;
                    datebox_trandate.Validated -= value_3;
                    datebox_trandate.Validating -= value_4;
                }

                this._DateBox_Trandate = value;
                datebox_trandate = this._DateBox_Trandate;
                if (datebox_trandate != null)
                {
                    datebox_trandate.Enter += value_1;
                    datebox_trandate.TextChanged += value_2;
                    datebox_trandate.Validated += value_3;
                    datebox_trandate.Validating += value_4;
                }
            }
        }
        internal virtual ScaledLabel Label_Trandate
        {
            get
            {
                return this._Label_Trandate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_Trandate = value;
            }
        }
        internal virtual EditableGrid DataGridView_StockList
        {
            get
            {
                return this._DataGridView_StockList;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.DataGridViewCellEventHandler value_1 = new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_StockList_CellEndEdit);
                System.Windows.Forms.DataGridViewCellValidatingEventHandler value_2 = new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridView_StockList_CellValidating);
                ExtendedDataGrid.CellFocusChangedHandler value_3 = new ExtendedDataGrid.CellFocusChangedHandler(this.DataGridView_StockList_CellFocusChanged);
                EditableGrid datagridview_stocklist = this._DataGridView_StockList;
                if (datagridview_stocklist != null)
                {
                    datagridview_stocklist.CellEndEdit -= value_1;
                    datagridview_stocklist.CellValidating -= value_2;
                    datagridview_stocklist.RemoveCellFocusChanged(value_3);
                }

                this._DataGridView_StockList = value;
                datagridview_stocklist = this._DataGridView_StockList;
                if (datagridview_stocklist != null)
                {
                    datagridview_stocklist.CellEndEdit += value_1;
                    datagridview_stocklist.CellValidating += value_2;
                    datagridview_stocklist.AddCellFocusChanged(value_3);
                }
            }
        }
        internal virtual OverwriteTextBox TextBox_BranchName
        {
            get
            {
                return this._TextBox_BranchName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox_BranchName = value;
            }
        }
        internal virtual ScaledLabel Label_BranchName
        {
            get
            {
                return this._Label_BranchName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_BranchName = value;
            }
        }
        internal virtual OverwriteTextBox TextBox_BranchCode
        {
            get
            {
                return this._TextBox_BranchCode;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox_BranchCode = value;
            }
        }
        internal virtual ScaledLabel Label_BranchCode
        {
            get
            {
                return this._Label_BranchCode;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_BranchCode = value;
            }
        }
        internal virtual OverwriteTextBox TextBox_LastUpdate
        {
            get
            {
                return this._TextBox_LastUpdate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox_LastUpdate = value;
            }
        }
        internal virtual ScaledLabel Label_LastUpdate
        {
            get
            {
                return this._Label_LastUpdate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_LastUpdate = value;
            }
        }
        internal virtual OverwriteTextBox TextBox_LastUser
        {
            get
            {
                return this._TextBox_LastUser;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox_LastUser = value;
            }
        }
        internal virtual ScaledLabel Label_LastUser
        {
            get
            {
                return this._Label_LastUser;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_LastUser = value;
            }
        }
        internal virtual ScalingButton Button_SearchBranchCode
        {
            get
            {
                return this._Button_SearchBranchCode;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_1 = new global::System.EventHandler(Button_SearchBranchCode_Click);
                ScalingButton button_searchbranchcode = this._Button_SearchBranchCode;
                if (button_searchbranchcode != null)
                {
                    button_searchbranchcode.Click -= value_1;
                }

                this._Button_SearchBranchCode = value;
                button_searchbranchcode = this._Button_SearchBranchCode;
                if (button_searchbranchcode != null)
                {
                    button_searchbranchcode.Click += value_1;
                }
            }
        }
        internal virtual StyledTextColumn2 Column_BranchCode
        {
            get
            {
                return this._Column_BranchCode;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column_BranchCode = value;
            }
        }
        internal virtual StyledTextColumn2 Column_BranchName
        {
            get
            {
                return this._Column_BranchName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column_BranchName = value;
            }
        }
        internal virtual NumericTextColumn Column_RawMaterial
        {
            get
            {
                return this._Column_RawMaterial;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column_RawMaterial = value;
            }
        }
        internal virtual NumericTextColumn Column_WorkInProgress
        {
            get
            {
                return this._Column_WorkInProgress;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column_WorkInProgress = value;
            }
        }
        internal virtual NumericTextColumn Column_FinishedGoods
        {
            get
            {
                return this._Column_FinishedGoods;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column_FinishedGoods = value;
            }
        }
        internal virtual ThemedCheckBoxColumn Column_Remove
        {
            get
            {
                return this._Column_Remove;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column_Remove = value;
            }
        }
    }
}
