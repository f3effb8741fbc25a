using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Reports
{
    [DesignerGenerated()]
    public partial class CompanySelectDialog : ScaledForm
    {
        // Form 覆寫 Dispose 以清除元件清單。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is always disposed, even if disposing the
            // component container throws.
            try
            {
                // The container is only created when designer components need it, so it can be
                // null here.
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

        // 為 Windows Form 設計工具的必要項
        private System.ComponentModel.IContainer components;

        // 注意: 下列程序為 Windows Form 設計工具所需的程序
        // 可以使用 Windows Form 設計工具進行修改。
        // 請勿使用程式碼編輯器進行修改。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.DescriptionLabel = new ScaledLabel();
            this.OkButton = new ScalingButton();
            this.CancelButton = new ScalingButton();
            this.CompanyList = new ExtendedDataGrid();
            this.EnglishNameColumn = new StyledTextColumn2();
            this.ChineseNameColumn = new StyledTextColumn2();
            this.PrefixColumn = new StyledTextColumn2();
            ((System.ComponentModel.ISupportInitialize)CompanyList).BeginInit();
            SuspendLayout();
            // 
            // Label_Description01
            // 
            this.DescriptionLabel.SetAppendTitleSuffix(true);
            this.DescriptionLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.DescriptionLabel.Location = new System.Drawing.Point(11, 11);
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(2);
            this.DescriptionLabel.Name = StringTable.DescriptionLabelName();
            this.DescriptionLabel.SetLeftOffset(0);
            this.DescriptionLabel.SetWidthOffset(0);
            this.DescriptionLabel.Size = new System.Drawing.Size(768, 22);
            this.DescriptionLabel.TabIndex = 0;
            this.DescriptionLabel.Text = StringTable.DescriptionText();
            this.DescriptionLabel.SetHintText(StringTable.GetText4());
            // 
            // Button_OK
            // 
            this.OkButton.Armed = true;
            this.OkButton.ScalingEnabled = true;
            this.OkButton.Enabled = false;
            this.OkButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(136));
            this.OkButton.Location = new System.Drawing.Point(602, 256);
            this.OkButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.OkButton.Name = StringTable.OkButtonName();
            this.OkButton.LeftOffset = 0;
            this.OkButton.WidthOffset = 0;
            this.OkButton.Size = new System.Drawing.Size(96, 24);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = StringTable.OkText();
            this.OkButton.ToolTipText = StringTable.GetText4();
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.CancelButton.Armed = true;
            this.CancelButton.ScalingEnabled = true;
            this.CancelButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(136));
            this.CancelButton.Location = new System.Drawing.Point(702, 256);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.CancelButton.Name = StringTable.CancelButtonName();
            this.CancelButton.LeftOffset = 0;
            this.CancelButton.WidthOffset = 0;
            this.CancelButton.Size = new System.Drawing.Size(96, 24);
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = StringTable.CancelText();
            this.CancelButton.ToolTipText = StringTable.GetText4();
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // DataGridView_CompanyList
            // 
            CompanyList.SetStylingEnabled(true);
            CompanyList.AllowUserToAddRows = false;
            CompanyList.AllowUserToDeleteRows = false;
            CompanyList.AllowUserToResizeRows = false;
            CompanyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CompanyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { EnglishNameColumn, ChineseNameColumn, PrefixColumn });
            CompanyList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            CompanyList.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            CompanyList.Location = new System.Drawing.Point(11, 37);
            CompanyList.Margin = new System.Windows.Forms.Padding(2);
            CompanyList.MultiSelect = false;
            CompanyList.Name = StringTable.CompanyListName();
            CompanyList.ReadOnly = true;
            CompanyList.RowHeadersWidth = 30;
            CompanyList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            CompanyList.RowTemplate.Height = 27;
            CompanyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            CompanyList.SetLeftOffset(0);
            CompanyList.SetWidthOffset(0);
            CompanyList.Size = new System.Drawing.Size(787, 189);
            CompanyList.TabIndex = 8;
            // 
            // Column_EnName
            // 
            EnglishNameColumn.HeaderText = StringTable.EnglishNameHeader();
            EnglishNameColumn.Name = StringTable.EnglishNameColumnName();
            EnglishNameColumn.ReadOnly = true;
            EnglishNameColumn.Width = 320;
            // 
            // Column_ChName
            // 
            ChineseNameColumn.HeaderText = StringTable.ChineseNameHeader();
            ChineseNameColumn.Name = StringTable.ChineseNameColumnName();
            ChineseNameColumn.ReadOnly = true;
            ChineseNameColumn.Width = 300;
            // 
            // Column_Prefix
            // 
            PrefixColumn.HeaderText = StringTable.PrefixHeader();
            PrefixColumn.Name = StringTable.PrefixColumnName();
            PrefixColumn.ReadOnly = true;
            PrefixColumn.Width = 115;
            // 
            // frmFAC010
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(809, 291);
            SetClientHeight(291);
            SetClientWidth(809);
            ControlBox = false;
            Controls.Add(CompanyList);
            Controls.Add(CancelButton);
            Controls.Add(OkButton);
            Controls.Add(DescriptionLabel);
            Name = StringTable.FormNameKey();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = StringTable.FormTitle();
            ((System.ComponentModel.ISupportInitialize)CompanyList).EndInit();
            ResumeLayout(false);
        }

        private ScaledLabel _Label_Description01;

        /// <summary>
        /// This is a plain holder for the description label; setting it wires no events.
        /// </summary>
        internal virtual ScaledLabel DescriptionLabel
        {
            get
            {
                return _Label_Description01;
            }
            // The setter is synchronized on the form instance, so two threads cannot reassign the
            // control at the same time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Description01 = value;
            }
        }

        private ScalingButton _Button_OK;

        internal virtual ScalingButton OkButton
        {
            get
            {
                return _Button_OK;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Removing a handler needs an equal delegate. A new delegate built on the same
                // instance method compares equal, so it detaches the handler added earlier.
                EventHandler handler = new EventHandler(this.OkButton_Click);
                ScalingButton button = _Button_OK;
                // The first assignment happens during InitializeComponent, and the old value is
                // null then.
                if (button != null)
                {
                    button.Click -= handler;
                }
                // The handler moves from the old button to the new one, so replacing the button
                // never leaves two Click subscriptions.
                _Button_OK = value;
                button = _Button_OK;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        private ScalingButton _Button_Cancel;

        /// <summary>
        /// The new modifier hides the form's own CancelButton property. The designer code assigns
        /// to this member, not to the base property.
        /// </summary>
        internal new virtual ScalingButton CancelButton
        {
            get
            {
                return _Button_Cancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The unhook and rehook work the same way as for OkButton, here for
                // CancelButton_Click.
                EventHandler handler = new EventHandler(this.CancelButton_Click);
                ScalingButton button = _Button_Cancel;
                if (button != null)
                {
                    button.Click -= handler;
                }
                _Button_Cancel = value;
                button = _Button_Cancel;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        private StyledTextColumn2 _Column_EnName;

        internal virtual StyledTextColumn2 EnglishNameColumn
        {
            get
            {
                return _Column_EnName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_EnName = value;
            }
        }

        private StyledTextColumn2 _Column_ChName;

        internal virtual StyledTextColumn2 ChineseNameColumn
        {
            get
            {
                return _Column_ChName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_ChName = value;
            }
        }

        private StyledTextColumn2 _Column_Prefix;

        internal virtual StyledTextColumn2 PrefixColumn
        {
            get
            {
                return _Column_Prefix;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_Prefix = value;
            }
        }

        private ExtendedDataGrid _DataGridView_CompanyList;

        internal virtual ExtendedDataGrid CompanyList
        {
            get
            {
                return _DataGridView_CompanyList;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Double-clicking the grid accepts the selection. Keeping the handler in the
                // setter means it follows any replacement grid.
                EventHandler handler = new EventHandler(this.CompanyList_DoubleClick);
                ExtendedDataGrid grid = _DataGridView_CompanyList;
                if (grid != null)
                {
                    grid.DoubleClick -= handler;
                }
                _DataGridView_CompanyList = value;
                grid = _DataGridView_CompanyList;
                if (grid != null)
                {
                    grid.DoubleClick += handler;
                }
            }
        }
    }
}
