using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
    /// <summary>
    /// Dialog that asks for a printer and an output language; after OK the caller reads
    /// GetPrinterName and GetExitCode.
    /// </summary>
    [DesignerGenerated()]
    public class PrinterLanguageDialog : ScaledForm
    {
        private System.ComponentModel.IContainer components;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SetButtonOk(new ScalingButton());
            SetButtonCancel(new ScalingButton());
            SetPrinterComboBox(new StyledComboBox());
            SetPrinterLabel(new ScaledLabel());
            SetLanguageComboBox(new StyledComboBox());
            SetLanguageLabel(new ScaledLabel());
            SuspendLayout();
            GetButtonOk().Armed = true;
            GetButtonOk().ScalingEnabled = true;
            GetButtonOk().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            GetButtonOk().Location = new System.Drawing.Point(209, 108);
            GetButtonOk().Margin = new Padding(2, 28, 2, 2);
            GetButtonOk().Name = StringTable.So();
            GetButtonOk().LeftOffset = 0;
            GetButtonOk().WidthOffset = 0;
            GetButtonOk().Size = new System.Drawing.Size(110, 24);
            GetButtonOk().TabIndex = 6;
            GetButtonOk().Text = StringTable.kL();
            GetButtonOk().ToolTipText = StringTable.GetText4();
            GetButtonOk().UseVisualStyleBackColor = true;
            GetAppendTitleSuffix().Armed = true;
            GetAppendTitleSuffix().ScalingEnabled = true;
            GetAppendTitleSuffix().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            GetAppendTitleSuffix().Location = new System.Drawing.Point(323, 108);
            GetAppendTitleSuffix().Margin = new Padding(2, 28, 2, 2);
            GetAppendTitleSuffix().Name = StringTable.SP();
            GetAppendTitleSuffix().LeftOffset = 0;
            GetAppendTitleSuffix().WidthOffset = 0;
            GetAppendTitleSuffix().Size = new System.Drawing.Size(110, 24);
            GetAppendTitleSuffix().TabIndex = 7;
            GetAppendTitleSuffix().Text = StringTable.kl();
            GetAppendTitleSuffix().ToolTipText = StringTable.GetText4();
            GetAppendTitleSuffix().UseVisualStyleBackColor = true;
            GetClientHeight().SetEnabled(true);
            GetClientHeight().BackColor = System.Drawing.SystemColors.Window;
            GetClientHeight().SetNormalBackColor(System.Drawing.SystemColors.Window);
            GetClientHeight().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            GetClientHeight().DrawMode = DrawMode.OwnerDrawVariable;
            GetClientHeight().DropDownStyle = ComboBoxStyle.DropDownList;
            GetClientHeight().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetClientHeight().FormattingEnabled = true;
            GetClientHeight().Location = new System.Drawing.Point(145, 52);
            GetClientHeight().Margin = new Padding(2);
            GetClientHeight().Name = StringTable.uu();
            GetClientHeight().SetLeftOffset(0);
            GetClientHeight().SetWidthOffset(0);
            GetClientHeight().Size = new System.Drawing.Size(288, 26);
            GetClientHeight().Sorted = true;
            GetClientHeight().TabIndex = 214;
            GetClientHeight().SetStoredText(StringTable.GetText4());
            GetClientWidth().SetAppendTitleSuffix(true);
            GetClientWidth().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetClientWidth().Location = new System.Drawing.Point(11, 55);
            GetClientWidth().Margin = new Padding(2);
            GetClientWidth().Name = StringTable.uV();
            GetClientWidth().SetLeftOffset(0);
            GetClientWidth().SetWidthOffset(0);
            GetClientWidth().Size = new System.Drawing.Size(130, 22);
            GetClientWidth().TabIndex = 213;
            GetClientWidth().Text = StringTable.uv();
            CaptureFormImage().SetEnabled(true);
            CaptureFormImage().BackColor = System.Drawing.SystemColors.Window;
            CaptureFormImage().SetNormalBackColor(System.Drawing.SystemColors.Window);
            CaptureFormImage().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            CaptureFormImage().DrawMode = DrawMode.OwnerDrawVariable;
            CaptureFormImage().DropDownStyle = ComboBoxStyle.DropDownList;
            CaptureFormImage().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            CaptureFormImage().FormattingEnabled = true;
            CaptureFormImage().Location = new System.Drawing.Point(145, 22);
            CaptureFormImage().Margin = new Padding(2);
            CaptureFormImage().Name = StringTable.uN();
            CaptureFormImage().SetLeftOffset(0);
            CaptureFormImage().SetWidthOffset(0);
            CaptureFormImage().Size = new System.Drawing.Size(146, 26);
            CaptureFormImage().TabIndex = 212;
            CaptureFormImage().SetStoredText(StringTable.GetText4());
            ApplyFormScaling().SetAppendTitleSuffix(true);
            ApplyFormScaling().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ApplyFormScaling().Location = new System.Drawing.Point(11, 25);
            ApplyFormScaling().Margin = new Padding(2);
            ApplyFormScaling().Name = StringTable.un();
            ApplyFormScaling().SetLeftOffset(0);
            ApplyFormScaling().SetWidthOffset(0);
            ApplyFormScaling().Size = new System.Drawing.Size(130, 22);
            ApplyFormScaling().TabIndex = 211;
            ApplyFormScaling().Text = StringTable.uO();
            AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(444, 143);
            SetClientHeight(143);
            SetClientWidth(444);
            ControlBox = false;
            Controls.Add((Control)GetClientHeight());
            Controls.Add((Control)GetClientWidth());
            Controls.Add((Control)CaptureFormImage());
            Controls.Add((Control)ApplyFormScaling());
            Controls.Add((Control)GetAppendTitleSuffix());
            Controls.Add((Control)GetButtonOk());
            Name = StringTable.aCj();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.abt();
            ResumeLayout(false);
        }

        private ScalingButton _buttonOk;

        internal virtual ScalingButton GetButtonOk()
        {
            return _buttonOk;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetButtonOk(ScalingButton value)
        {
            // The shared delegate lets the previous button be unhooked before the new one is
            // hooked, keeping one Click handler per button.
            EventHandler handler = ButtonOk_Click;
            if (_buttonOk != null)
            {
                _buttonOk.Click -= handler;
            }

            _buttonOk = value;
            if (_buttonOk != null)
            {
                _buttonOk.Click += handler;
            }
        }

        private ScalingButton _buttonCancel;

        /// <summary>
        /// Returns the Cancel button in spite of its name.
        /// </summary>
        internal new virtual ScalingButton GetAppendTitleSuffix()
        {
            return _buttonCancel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetButtonCancel(ScalingButton value)
        {
            EventHandler handler = ButtonCancel_Click;
            if (_buttonCancel != null)
            {
                _buttonCancel.Click -= handler;
            }

            _buttonCancel = value;
            if (_buttonCancel != null)
            {
                _buttonCancel.Click += handler;
            }
        }

        private StyledComboBox _comboBoxPrinter;

        /// <summary>
        /// Returns the printer combo box. Sorted is true, so printers appear alphabetically and
        /// their indexes do not follow install order.
        /// </summary>
        internal new virtual StyledComboBox GetClientHeight()
        {
            return _comboBoxPrinter;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterComboBox(StyledComboBox value)
        {
            _comboBoxPrinter = value;
        }

        private ScaledLabel _labelPrinter;

        /// <summary>
        /// Returns the printer label.
        /// </summary>
        internal new virtual ScaledLabel GetClientWidth()
        {
            return _labelPrinter;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterLabel(ScaledLabel value)
        {
            _labelPrinter = value;
        }

        private StyledComboBox _comboBoxLanguage;

        /// <summary>
        /// Returns the language combo box, not an image.
        /// </summary>
        internal new virtual StyledComboBox CaptureFormImage()
        {
            return _comboBoxLanguage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageComboBox(StyledComboBox value)
        {
            _comboBoxLanguage = value;
        }

        private ScaledLabel _labelLanguage;

        /// <summary>
        /// Returns the language label; it does no scaling.
        /// </summary>
        internal new virtual ScaledLabel ApplyFormScaling()
        {
            return _labelLanguage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageLabel(ScaledLabel value)
        {
            _labelLanguage = value;
        }

        public PrinterLanguageDialog()
        {
            Load += new System.EventHandler(PrinterLanguageDialog_Load);
            InitializeComponent();
        }

        private void PrinterLanguageDialog_Load(object sender, System.EventArgs e)
        {
            AppHelpers.FillChoices(CaptureFormImage());
            // The list has to be loaded before the default printer can be selected in it; swapping
            // these two calls would leave nothing selected.
            AppHelpers.LoadPrinterList(GetClientHeight());
            AppHelpers.SelectDefaultPrinter(GetClientHeight());
            // Focus goes to the language list, because the printer already has its default value.
            CaptureFormImage().Focus();
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Same index-to-language mapping as in LanguageDialog, so both dialogs must change
        /// together if FillChoices changes its order. No selection or an index above 3 returns the
        /// GetText4 default.
        /// </summary>
        public new string GetExitCode()
        {
            string language = StringTable.GetText4();
            switch (CaptureFormImage().SelectedIndex)
            {
                case 0:
                    {
                        language = AppConfig.LastFileName;
                        break;
                    }

                case 1:
                    {
                        language = StringTable.CachedString320();
                        break;
                    }

                case 2:
                    {
                        language = StringTable.CachedString290();
                        break;
                    }

                case 3:
                    {
                        language = StringTable.CachedString291();
                        break;
                    }
            }

            return language;
        }

        /// <summary>
        /// Reads the combo box Text rather than SelectedItem. With a DropDownList this is the
        /// displayed entry, or an empty string when no printer is selected.
        /// </summary>
        public string GetPrinterName()
        {
            string printerName = GetClientHeight().Text;
            return printerName;
        }
    }
}
