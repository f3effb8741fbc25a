namespace Reports
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ServerTypeDialog : App.Controls.ScaledForm
    {

        // 
        //フォームをオーバーライドしてコンポーネント一覧をクリーンアップします。
        //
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
        //Windows フォーム デザイナーで必要です。
        private System.ComponentModel.IContainer components;

        //メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です。
        //Windows フォーム デザイナーを使用して変更できます。  
        //コード エディターで変更しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SetLabelDescription01(new App.Controls.ScaledLabel());
            this.SetLabelDescription02(new App.Controls.ScaledLabel());
            this.SetPictureBoxHLine(new App.Controls.ThemedPictureBox());
            this.SetLabelServerType(new App.Controls.ScaledLabel());
            this.SetButtonOk(new App.Controls.ScalingButton());
            this.SetButtonCancel(new App.Controls.ScalingButton());
            this.SetComboBoxServerType(new App.Controls.StyledComboBox());
            this.SetLabelWarning(new App.Controls.ScaledLabel());
            ((System.ComponentModel.ISupportInitialize)this.GetPictureBoxHLine()).BeginInit();
            this.SuspendLayout();
            // 
            // Label_Description01
            // 
            this.GetLabelDescription01().SetAppendTitleSuffix(true);
            this.GetLabelDescription01().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetLabelDescription01().Location = new System.Drawing.Point(11, 37);
            this.GetLabelDescription01().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetLabelDescription01().Name = Localization.StringTable.GetLiteral2839();
            this.GetLabelDescription01().SetLeftOffset(0);
            this.GetLabelDescription01().SetWidthOffset(0);
            this.GetLabelDescription01().Size = new System.Drawing.Size(368, 22);
            this.GetLabelDescription01().TabIndex = 0;
            this.GetLabelDescription01().Text = Localization.StringTable.GetLiteral5428();
            this.GetLabelDescription01().SetHintText(Localization.StringTable.GetText4());
            // 
            // Label_Description02
            // 
            this.GetLabelDescription02().SetAppendTitleSuffix(true);
            this.GetLabelDescription02().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetLabelDescription02().Location = new System.Drawing.Point(11, 63);
            this.GetLabelDescription02().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetLabelDescription02().Name = Localization.StringTable.GetLiteral4462();
            this.GetLabelDescription02().SetLeftOffset(0);
            this.GetLabelDescription02().SetWidthOffset(0);
            this.GetLabelDescription02().Size = new System.Drawing.Size(368, 40);
            this.GetLabelDescription02().TabIndex = 1;
            this.GetLabelDescription02().Text = Localization.StringTable.GetLiteral5429();
            this.GetLabelDescription02().SetHintText(Localization.StringTable.GetText4());
            // 
            // PictureBox_HLine
            // 
            this.GetPictureBoxHLine().BackColor = System.Drawing.Color.DimGray;
            this.GetPictureBoxHLine().BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GetPictureBoxHLine().InitialImage = null;
            this.GetPictureBoxHLine().Location = new System.Drawing.Point(11, 107);
            this.GetPictureBoxHLine().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetPictureBoxHLine().Name = Localization.StringTable.GetLiteral2841();
            this.GetPictureBoxHLine().WriteStoredMarginX(0);
            this.GetPictureBoxHLine().WriteStoredMarginY(0);
            this.GetPictureBoxHLine().Size = new System.Drawing.Size(408, 2);
            this.GetPictureBoxHLine().TabIndex = 2;
            this.GetPictureBoxHLine().TabStop = false;
            // 
            // Label_ServerType
            // 
            this.GetLabelServerType().SetAppendTitleSuffix(true);
            this.GetLabelServerType().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetLabelServerType().Location = new System.Drawing.Point(11, 122);
            this.GetLabelServerType().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetLabelServerType().Name = Localization.StringTable.GetLiteral5430();
            this.GetLabelServerType().SetLeftOffset(0);
            this.GetLabelServerType().SetWidthOffset(0);
            this.GetLabelServerType().Size = new System.Drawing.Size(138, 22);
            this.GetLabelServerType().TabIndex = 4;
            this.GetLabelServerType().Text = Localization.StringTable.GetLiteral5431();
            this.GetLabelServerType().SetHintText(Localization.StringTable.GetText4());
            // 
            // Button_OK
            // 
            this.GetButtonOk().Armed = true;
            this.GetButtonOk().ScalingEnabled = true;
            this.GetButtonOk().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.GetButtonOk().Location = new System.Drawing.Point(223, 174);
            this.GetButtonOk().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetButtonOk().Name = Localization.StringTable.GetLiteral1901();
            this.GetButtonOk().LeftOffset = 0;
            this.GetButtonOk().WidthOffset = 0;
            this.GetButtonOk().Size = new System.Drawing.Size(96, 24);
            this.GetButtonOk().TabIndex = 6;
            this.GetButtonOk().Text = Localization.StringTable.GetLiteral1114();
            this.GetButtonOk().ToolTipText = Localization.StringTable.GetText4();
            this.GetButtonOk().UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.GetButtonCancel().Armed = true;
            this.GetButtonCancel().ScalingEnabled = true;
            this.GetButtonCancel().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.GetButtonCancel().Location = new System.Drawing.Point(323, 174);
            this.GetButtonCancel().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetButtonCancel().Name = Localization.StringTable.GetLiteral1902();
            this.GetButtonCancel().LeftOffset = 0;
            this.GetButtonCancel().WidthOffset = 0;
            this.GetButtonCancel().Size = new System.Drawing.Size(96, 24);
            this.GetButtonCancel().TabIndex = 7;
            this.GetButtonCancel().Text = Localization.StringTable.GetLiteral1115();
            this.GetButtonCancel().ToolTipText = Localization.StringTable.GetText4();
            this.GetButtonCancel().UseVisualStyleBackColor = true;
            // 
            // ComboBox_ServerType
            // 
            this.GetComboBoxServerType().SetEnabled(true);
            this.GetComboBoxServerType().BackColor = System.Drawing.SystemColors.Window;
            this.GetComboBoxServerType().SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.GetComboBoxServerType().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetComboBoxServerType().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.GetComboBoxServerType().DropDownHeight = 120;
            this.GetComboBoxServerType().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GetComboBoxServerType().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetComboBoxServerType().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetComboBoxServerType().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.GetComboBoxServerType().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetComboBoxServerType().FormattingEnabled = true;
            this.GetComboBoxServerType().SetOwnerDrawEnabled(false);
            this.GetComboBoxServerType().IntegralHeight = false;
            this.GetComboBoxServerType().Location = new System.Drawing.Point(153, 119);
            this.GetComboBoxServerType().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetComboBoxServerType().Name = Localization.StringTable.GetLiteral5432();
            this.GetComboBoxServerType().SetLeftOffset(0);
            this.GetComboBoxServerType().SetWidthOffset(0);
            this.GetComboBoxServerType().Size = new System.Drawing.Size(266, 26);
            this.GetComboBoxServerType().TabIndex = 9;
            this.GetComboBoxServerType().SetStoredText(Localization.StringTable.GetText4());
            // 
            // Label_Warning
            // 
            this.GetLabelWarning().SetAppendTitleSuffix(true);
            this.GetLabelWarning().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetLabelWarning().ForeColor = System.Drawing.Color.Red;
            this.GetLabelWarning().Location = new System.Drawing.Point(11, 11);
            this.GetLabelWarning().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetLabelWarning().Name = Localization.StringTable.GetLiteral5433();
            this.GetLabelWarning().SetLeftOffset(0);
            this.GetLabelWarning().SetWidthOffset(0);
            this.GetLabelWarning().Size = new System.Drawing.Size(368, 22);
            this.GetLabelWarning().TabIndex = 10;
            this.GetLabelWarning().Text = Localization.StringTable.GetLiteral5434();
            this.GetLabelWarning().SetHintText(Localization.StringTable.GetText4());
            // 
            // ServerTypeDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(430, 209);
            this.SetClientHeight(209);
            this.SetClientWidth(430);
            this.ControlBox = false;
            this.Controls.Add((System.Windows.Forms.Control)GetLabelWarning());
            this.Controls.Add((System.Windows.Forms.Control)GetComboBoxServerType());
            this.Controls.Add((System.Windows.Forms.Control)GetButtonCancel());
            this.Controls.Add((System.Windows.Forms.Control)GetButtonOk());
            this.Controls.Add((System.Windows.Forms.Control)GetLabelServerType());
            this.Controls.Add((System.Windows.Forms.Control)this.GetPictureBoxHLine());
            this.Controls.Add((System.Windows.Forms.Control)this.GetLabelDescription02());
            this.Controls.Add((System.Windows.Forms.Control)this.GetLabelDescription01());
            this.Name = Localization.StringTable.GetLiteral5435();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Localization.StringTable.GetLiteral5436();
            ((System.ComponentModel.ISupportInitialize)this.GetPictureBoxHLine()).EndInit();
            this.ResumeLayout(false);

        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_Description01")]
        private App.Controls.ScaledLabel labelDescription01;
        internal virtual App.Controls.ScaledLabel GetLabelDescription01()
        {
            App.Controls.ScaledLabel label = labelDescription01;
            return label;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetLabelDescription01(App.Controls.ScaledLabel value)
        {
            labelDescription01 = value;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_Description02")]
        private App.Controls.ScaledLabel labelDescription02;
        internal virtual App.Controls.ScaledLabel GetLabelDescription02()
        {
            App.Controls.ScaledLabel label = labelDescription02;
            return label;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetLabelDescription02(App.Controls.ScaledLabel value)
        {
            labelDescription02 = value;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox_HLine")]
        private App.Controls.ThemedPictureBox pictureBoxHLine;
        internal virtual App.Controls.ThemedPictureBox GetPictureBoxHLine()
        {
            App.Controls.ThemedPictureBox pictureBox = pictureBoxHLine;
            return pictureBox;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetPictureBoxHLine(App.Controls.ThemedPictureBox value)
        {
            pictureBoxHLine = value;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_ServerType")]
        private App.Controls.ScaledLabel labelServerType;
        internal virtual App.Controls.ScaledLabel GetLabelServerType()
        {
            App.Controls.ScaledLabel label = labelServerType;
            return label;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetLabelServerType(App.Controls.ScaledLabel value)
        {
            labelServerType = value;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_OK")]
        private App.Controls.ScalingButton buttonOk;
        internal virtual App.Controls.ScalingButton GetButtonOk()
        {
            App.Controls.ScalingButton button = buttonOk;
            return button;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetButtonOk(App.Controls.ScalingButton value)
        {
            System.EventHandler handler = new System.EventHandler(this.ButtonOk_Click);
            App.Controls.ScalingButton button = buttonOk;
            if (button != null)
            {
                button.Click -= handler;
            }
            buttonOk = value;
            button = buttonOk;
            if (button != null)
            {
                button.Click += handler;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_Cancel")]
        private App.Controls.ScalingButton buttonCancel;
        internal virtual App.Controls.ScalingButton GetButtonCancel()
        {
            App.Controls.ScalingButton button = buttonCancel;
            return button;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetButtonCancel(App.Controls.ScalingButton value)
        {
            System.EventHandler handler = new System.EventHandler(this.ButtonCancel_Click);
            App.Controls.ScalingButton button = buttonCancel;
            if (button != null)
            {
                button.Click -= handler;
            }
            buttonCancel = value;
            button = buttonCancel;
            if (button != null)
            {
                button.Click += handler;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_ServerType")]
        private App.Controls.StyledComboBox comboBoxServerType;
        internal virtual App.Controls.StyledComboBox GetComboBoxServerType()
        {
            App.Controls.StyledComboBox comboBox = comboBoxServerType;
            return comboBox;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetComboBoxServerType(App.Controls.StyledComboBox value)
        {
            comboBoxServerType = value;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_Warning")]
        private App.Controls.ScaledLabel labelWarning;
        internal virtual App.Controls.ScaledLabel GetLabelWarning()
        {
            App.Controls.ScaledLabel label = labelWarning;
            return label;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), System.Runtime.CompilerServices.CompilerGenerated()]
        internal virtual void SetLabelWarning(App.Controls.ScaledLabel value)
        {
            labelWarning = value;
        }
    }
}
