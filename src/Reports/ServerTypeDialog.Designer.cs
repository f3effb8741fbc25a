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
            ((System.ComponentModel.ISupportInitialize)this.GetClientHeight()).BeginInit();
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
            this.GetAppendTitleSuffix().SetAppendTitleSuffix(true);
            this.GetAppendTitleSuffix().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetAppendTitleSuffix().Location = new System.Drawing.Point(11, 63);
            this.GetAppendTitleSuffix().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetAppendTitleSuffix().Name = Localization.StringTable.GetLiteral4462();
            this.GetAppendTitleSuffix().SetLeftOffset(0);
            this.GetAppendTitleSuffix().SetWidthOffset(0);
            this.GetAppendTitleSuffix().Size = new System.Drawing.Size(368, 40);
            this.GetAppendTitleSuffix().TabIndex = 1;
            this.GetAppendTitleSuffix().Text = Localization.StringTable.GetLiteral5429();
            this.GetAppendTitleSuffix().SetHintText(Localization.StringTable.GetText4());
            // 
            // PictureBox_HLine
            // 
            this.GetClientHeight().BackColor = System.Drawing.Color.DimGray;
            this.GetClientHeight().BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GetClientHeight().InitialImage = null;
            this.GetClientHeight().Location = new System.Drawing.Point(11, 107);
            this.GetClientHeight().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetClientHeight().Name = Localization.StringTable.GetLiteral2841();
            this.GetClientHeight().WriteStoredMarginX(0);
            this.GetClientHeight().WriteStoredMarginY(0);
            this.GetClientHeight().Size = new System.Drawing.Size(408, 2);
            this.GetClientHeight().TabIndex = 2;
            this.GetClientHeight().TabStop = false;
            // 
            // Label_ServerType
            // 
            this.GetClientWidth().SetAppendTitleSuffix(true);
            this.GetClientWidth().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetClientWidth().Location = new System.Drawing.Point(11, 122);
            this.GetClientWidth().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetClientWidth().Name = Localization.StringTable.GetLiteral5430();
            this.GetClientWidth().SetLeftOffset(0);
            this.GetClientWidth().SetWidthOffset(0);
            this.GetClientWidth().Size = new System.Drawing.Size(138, 22);
            this.GetClientWidth().TabIndex = 4;
            this.GetClientWidth().Text = Localization.StringTable.GetLiteral5431();
            this.GetClientWidth().SetHintText(Localization.StringTable.GetText4());
            // 
            // Button_OK
            // 
            this.CaptureFormImage().Armed = true;
            this.CaptureFormImage().ScalingEnabled = true;
            this.CaptureFormImage().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.CaptureFormImage().Location = new System.Drawing.Point(223, 174);
            this.CaptureFormImage().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.CaptureFormImage().Name = Localization.StringTable.GetLiteral1901();
            this.CaptureFormImage().LeftOffset = 0;
            this.CaptureFormImage().WidthOffset = 0;
            this.CaptureFormImage().Size = new System.Drawing.Size(96, 24);
            this.CaptureFormImage().TabIndex = 6;
            this.CaptureFormImage().Text = Localization.StringTable.GetLiteral1114();
            this.CaptureFormImage().ToolTipText = Localization.StringTable.GetText4();
            this.CaptureFormImage().UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.ApplyFormScaling().Armed = true;
            this.ApplyFormScaling().ScalingEnabled = true;
            this.ApplyFormScaling().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            this.ApplyFormScaling().Location = new System.Drawing.Point(323, 174);
            this.ApplyFormScaling().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.ApplyFormScaling().Name = Localization.StringTable.GetLiteral1902();
            this.ApplyFormScaling().LeftOffset = 0;
            this.ApplyFormScaling().WidthOffset = 0;
            this.ApplyFormScaling().Size = new System.Drawing.Size(96, 24);
            this.ApplyFormScaling().TabIndex = 7;
            this.ApplyFormScaling().Text = Localization.StringTable.GetLiteral1115();
            this.ApplyFormScaling().ToolTipText = Localization.StringTable.GetText4();
            this.ApplyFormScaling().UseVisualStyleBackColor = true;
            // 
            // ComboBox_ServerType
            // 
            this.GetExitCode().SetEnabled(true);
            this.GetExitCode().BackColor = System.Drawing.SystemColors.Window;
            this.GetExitCode().SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.GetExitCode().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
            this.GetExitCode().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.GetExitCode().DropDownHeight = 120;
            this.GetExitCode().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GetExitCode().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.GetExitCode().ForeColor = System.Drawing.SystemColors.WindowText;
            this.GetExitCode().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
            this.GetExitCode().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
            this.GetExitCode().FormattingEnabled = true;
            this.GetExitCode().SetOwnerDrawEnabled(false);
            this.GetExitCode().IntegralHeight = false;
            this.GetExitCode().Location = new System.Drawing.Point(153, 119);
            this.GetExitCode().Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.GetExitCode().Name = Localization.StringTable.GetLiteral5432();
            this.GetExitCode().SetLeftOffset(0);
            this.GetExitCode().SetWidthOffset(0);
            this.GetExitCode().Size = new System.Drawing.Size(266, 26);
            this.GetExitCode().TabIndex = 9;
            this.GetExitCode().SetStoredText(Localization.StringTable.GetText4());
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
            this.Controls.Add((System.Windows.Forms.Control)GetExitCode());
            this.Controls.Add((System.Windows.Forms.Control)ApplyFormScaling());
            this.Controls.Add((System.Windows.Forms.Control)CaptureFormImage());
            this.Controls.Add((System.Windows.Forms.Control)GetClientWidth());
            this.Controls.Add((System.Windows.Forms.Control)this.GetClientHeight());
            this.Controls.Add((System.Windows.Forms.Control)this.GetAppendTitleSuffix());
            this.Controls.Add((System.Windows.Forms.Control)this.GetLabelDescription01());
            this.Name = Localization.StringTable.GetLiteral5435();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Localization.StringTable.GetLiteral5436();
            ((System.ComponentModel.ISupportInitialize)this.GetClientHeight()).EndInit();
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
        internal virtual App.Controls.ScaledLabel GetAppendTitleSuffix()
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
        internal virtual App.Controls.ThemedPictureBox GetClientHeight()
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
        internal virtual App.Controls.ScaledLabel GetClientWidth()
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
        internal virtual App.Controls.ScalingButton CaptureFormImage()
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
        internal virtual App.Controls.ScalingButton ApplyFormScaling()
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
        internal virtual App.Controls.StyledComboBox GetExitCode()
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
