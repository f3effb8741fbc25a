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
    /// Dialog that asks for an output language; the caller shows it modally, checks for OK, then
    /// reads the choice through CaptureFormImage.
    /// </summary>
    [DesignerGenerated()]
    public class LanguageDialog : ScaledForm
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
            SetLanguageComboBox(new StyledComboBox());
            SetLanguageLabel(new ScaledLabel());
            SuspendLayout();
            GetButtonOk().Armed = true;
            GetButtonOk().ScalingEnabled = true;
            GetButtonOk().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            GetButtonOk().Location = new System.Drawing.Point(67, 78);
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
            GetAppendTitleSuffix().Location = new System.Drawing.Point(181, 78);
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
            GetClientHeight().Location = new System.Drawing.Point(145, 22);
            GetClientHeight().Margin = new Padding(2);
            GetClientHeight().Name = StringTable.uN();
            GetClientHeight().SetLeftOffset(0);
            GetClientHeight().SetWidthOffset(0);
            GetClientHeight().Size = new System.Drawing.Size(146, 26);
            GetClientHeight().TabIndex = 212;
            GetClientHeight().SetStoredText(StringTable.GetText4());
            GetClientWidth().SetAppendTitleSuffix(true);
            GetClientWidth().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            GetClientWidth().Location = new System.Drawing.Point(11, 25);
            GetClientWidth().Margin = new Padding(2);
            GetClientWidth().Name = StringTable.un();
            GetClientWidth().SetLeftOffset(0);
            GetClientWidth().SetWidthOffset(0);
            GetClientWidth().Size = new System.Drawing.Size(130, 22);
            GetClientWidth().TabIndex = 211;
            GetClientWidth().Text = StringTable.uO();
            AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(302, 113);
            SetClientHeight(113);
            SetClientWidth(302);
            ControlBox = false;
            Controls.Add((Control)GetClientHeight());
            Controls.Add((Control)GetClientWidth());
            Controls.Add((Control)GetAppendTitleSuffix());
            Controls.Add((Control)GetButtonOk());
            Name = StringTable.aCi();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.aCJ();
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
            // The same delegate is detached from the old button and attached to the new one, so
            // replacing the button never leaves a second Click handler behind.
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
        /// Despite its name this returns the Cancel button; the layout code and the Controls list
        /// reach that button only through this accessor.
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

        private StyledComboBox _comboBoxLanguage;

        /// <summary>
        /// Returns the language combo box, not a height; it hides a base member of the same name.
        /// </summary>
        internal new virtual StyledComboBox GetClientHeight()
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
        /// Returns the language label, not a width.
        /// </summary>
        internal new virtual ScaledLabel GetClientWidth()
        {
            return _labelLanguage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLanguageLabel(ScaledLabel value)
        {
            _labelLanguage = value;
        }

        public LanguageDialog()
        {
            // Load is wired before InitializeComponent, so the handler is in place before any
            // control exists; it runs only when the form is first shown.
            Load += new System.EventHandler(LanguageDialog_Load);
            InitializeComponent();
        }

        private void LanguageDialog_Load(object sender, System.EventArgs e)
        {
            // The list is filled at load time rather than during layout; SelectedIndex stays at -1
            // until the user picks an item.
            AppHelpers.FillChoices(GetClientHeight());
            GetClientHeight().Focus();
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Maps the selected list position to a language value. Positions 0 to 3 are the only ones
        /// handled; no selection or any later index returns the default from GetText4. The mapping
        /// relies on FillChoices adding items in this same order.
        /// </summary>
        public new string CaptureFormImage()
        {
            string language = StringTable.GetText4();
            switch (GetClientHeight().SelectedIndex)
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
    }
}
