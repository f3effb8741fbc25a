/*
 * Builds a form with a language combo box, a sorted printer combo box, their labels and OK and
 * Cancel buttons, then reports the user's choices as strings. On Load the language list is filled,
 * AppHelpers loads the printer list and selects a default printer, and focus goes to the language
 * box. The buttons only set DialogResult. Afterwards the caller reads GetSelectedLanguage, which
 * maps the language index, and GetPrinterName, which returns the printer combo's text.
 */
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
    /// GetPrinterName and GetSelectedLanguage.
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
                // The finally block makes base disposal run even when disposing the container
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Follows the same pattern as LanguageDialog, with one more row. The language row sits at
        /// y 22, the printer row at y 52, and the buttons at y 108. The buttons are placed at x 209
        /// and 323, each 110 wide, so Cancel ends at 433, inside the 444-wide client area.
        /// </summary>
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
            GetButtonCancel().Armed = true;
            GetButtonCancel().ScalingEnabled = true;
            GetButtonCancel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            GetButtonCancel().Location = new System.Drawing.Point(323, 108);
            GetButtonCancel().Margin = new Padding(2, 28, 2, 2);
            GetButtonCancel().Name = StringTable.SP();
            GetButtonCancel().LeftOffset = 0;
            GetButtonCancel().WidthOffset = 0;
            GetButtonCancel().Size = new System.Drawing.Size(110, 24);
            GetButtonCancel().TabIndex = 7;
            GetButtonCancel().Text = StringTable.kl();
            GetButtonCancel().ToolTipText = StringTable.GetText4();
            GetButtonCancel().UseVisualStyleBackColor = true;
            GetPrinterComboBox().SetEnabled(true);
            GetPrinterComboBox().BackColor = System.Drawing.SystemColors.Window;
            GetPrinterComboBox().SetNormalBackColor(System.Drawing.SystemColors.Window);
            GetPrinterComboBox().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            GetPrinterComboBox().DrawMode = DrawMode.OwnerDrawVariable;
            GetPrinterComboBox().DropDownStyle = ComboBoxStyle.DropDownList;
            GetPrinterComboBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetPrinterComboBox().FormattingEnabled = true;
            GetPrinterComboBox().Location = new System.Drawing.Point(145, 52);
            GetPrinterComboBox().Margin = new Padding(2);
            GetPrinterComboBox().Name = StringTable.uu();
            GetPrinterComboBox().SetLeftOffset(0);
            GetPrinterComboBox().SetWidthOffset(0);
            GetPrinterComboBox().Size = new System.Drawing.Size(288, 26);
            GetPrinterComboBox().Sorted = true;
            GetPrinterComboBox().TabIndex = 214;
            GetPrinterComboBox().SetStoredText(StringTable.GetText4());
            GetPrinterLabel().SetAppendTitleSuffix(true);
            GetPrinterLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetPrinterLabel().Location = new System.Drawing.Point(11, 55);
            GetPrinterLabel().Margin = new Padding(2);
            GetPrinterLabel().Name = StringTable.uV();
            GetPrinterLabel().SetLeftOffset(0);
            GetPrinterLabel().SetWidthOffset(0);
            GetPrinterLabel().Size = new System.Drawing.Size(130, 22);
            GetPrinterLabel().TabIndex = 213;
            GetPrinterLabel().Text = StringTable.uv();
            GetLanguageComboBox().SetEnabled(true);
            GetLanguageComboBox().BackColor = System.Drawing.SystemColors.Window;
            GetLanguageComboBox().SetNormalBackColor(System.Drawing.SystemColors.Window);
            GetLanguageComboBox().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            GetLanguageComboBox().DrawMode = DrawMode.OwnerDrawVariable;
            GetLanguageComboBox().DropDownStyle = ComboBoxStyle.DropDownList;
            GetLanguageComboBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetLanguageComboBox().FormattingEnabled = true;
            GetLanguageComboBox().Location = new System.Drawing.Point(145, 22);
            GetLanguageComboBox().Margin = new Padding(2);
            GetLanguageComboBox().Name = StringTable.uN();
            GetLanguageComboBox().SetLeftOffset(0);
            GetLanguageComboBox().SetWidthOffset(0);
            GetLanguageComboBox().Size = new System.Drawing.Size(146, 26);
            GetLanguageComboBox().TabIndex = 212;
            GetLanguageComboBox().SetStoredText(StringTable.GetText4());
            GetLanguageLabel().SetAppendTitleSuffix(true);
            GetLanguageLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetLanguageLabel().Location = new System.Drawing.Point(11, 25);
            GetLanguageLabel().Margin = new Padding(2);
            GetLanguageLabel().Name = StringTable.un();
            GetLanguageLabel().SetLeftOffset(0);
            GetLanguageLabel().SetWidthOffset(0);
            GetLanguageLabel().Size = new System.Drawing.Size(130, 22);
            GetLanguageLabel().TabIndex = 211;
            GetLanguageLabel().Text = StringTable.uO();
            AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(444, 143);
            SetClientHeight(143);
            SetClientWidth(444);
            ControlBox = false;
            Controls.Add((Control)GetPrinterComboBox());
            Controls.Add((Control)GetPrinterLabel());
            Controls.Add((Control)GetLanguageComboBox());
            Controls.Add((Control)GetLanguageLabel());
            Controls.Add((Control)GetButtonCancel());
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

        /// <summary>
        /// Unhooks ButtonOk_Click from the old button before storing the new one, so each button
        /// instance carries at most one subscription. Null is accepted on either side.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetButtonOk(ScalingButton value)
        {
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
        /// Returns the Cancel button.
        /// </summary>
        internal virtual ScalingButton GetButtonCancel()
        {
            return _buttonCancel;
        }

        /// <summary>
        /// Keeps the same unhook-then-hook order as SetButtonOk for the Cancel button's handler.
        /// </summary>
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

        internal virtual StyledComboBox GetPrinterComboBox()
        {
            return _comboBoxPrinter;
        }

        /// <summary>
        /// Attaches no handler. The printer choice is read only through GetPrinterName once the
        /// dialog has closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterComboBox(StyledComboBox value)
        {
            _comboBoxPrinter = value;
        }

        private ScaledLabel _labelPrinter;

        internal virtual ScaledLabel GetPrinterLabel()
        {
            return _labelPrinter;
        }

        /// <summary>
        /// Plain assignment; the label needs no events.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPrinterLabel(ScaledLabel value)
        {
            _labelPrinter = value;
        }

        private StyledComboBox _comboBoxLanguage;

        /// <summary>
        /// Returns the language combo box.
        /// </summary>
        internal virtual StyledComboBox GetLanguageComboBox()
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
        /// Returns the language label.
        /// </summary>
        internal virtual ScaledLabel GetLanguageLabel()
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
            // Load is hooked before the controls are built, which works because the event fires
            // only when the form is first shown.
            InitializeComponent();
        }

        private void PrinterLanguageDialog_Load(object sender, System.EventArgs e)
        {
            AppHelpers.FillChoices(GetLanguageComboBox());
            // This order matters: SelectDefaultPrinter runs after LoadPrinterList, so the default
            // is chosen from a list that is already filled. Because the printer combo is Sorted,
            // items keep alphabetical rather than insertion order.
            AppHelpers.LoadPrinterList(GetPrinterComboBox());
            AppHelpers.SelectDefaultPrinter(GetPrinterComboBox());
            // Focus goes to the language box even though the printer row comes later in the
            // Controls list.
            GetLanguageComboBox().Focus();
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
        /// Gives the same index-to-value mapping as LanguageDialog.GetSelectedLanguage. Index 0
        /// reads AppConfig.LastFileName when called, indices 1 to 3 return fixed StringTable
        /// entries, and -1 or any higher index returns the GetText4 default.
        /// </summary>
        public string GetSelectedLanguage()
        {
            string language = StringTable.GetText4();
            switch (GetLanguageComboBox().SelectedIndex)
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
        /// With DropDownList style, Text is the selected item's text, or an empty string when no
        /// printer is selected, for example when the list loaded no printers.
        /// </summary>
        public string GetPrinterName()
        {
            string printerName = GetPrinterComboBox().Text;
            return printerName;
        }
    }
}
