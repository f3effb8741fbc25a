/*
 * Builds a small fixed-size form with a language combo box, its label and OK and Cancel buttons,
 * then turns the combo's selected index into a language string. The constructor hooks Load before
 * InitializeComponent creates the controls. On Load the combo is filled through
 * AppHelpers.FillChoices and given focus. Each button only sets DialogResult, which closes a
 * modally shown form, and the caller then calls GetSelectedLanguage while the form object still
 * exists.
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
    /// Dialog that asks for an output language; the caller shows it modally, checks for OK, then
    /// reads the choice through GetSelectedLanguage.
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
                // The container is disposed only on an explicit Dispose call, not from the
                // finalizer path.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                // The finally block makes base disposal run even if disposing the container
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls are created through the Set accessors first, so the OK and Cancel Click
        /// handlers are attached before any property is set. Layout stays suspended while
        /// properties are applied, and ResumeLayout(false) resumes it without forcing an immediate
        /// layout pass.
        /// </summary>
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
            GetButtonCancel().Armed = true;
            GetButtonCancel().ScalingEnabled = true;
            GetButtonCancel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            GetButtonCancel().Location = new System.Drawing.Point(181, 78);
            GetButtonCancel().Margin = new Padding(2, 28, 2, 2);
            GetButtonCancel().Name = StringTable.SP();
            GetButtonCancel().LeftOffset = 0;
            GetButtonCancel().WidthOffset = 0;
            GetButtonCancel().Size = new System.Drawing.Size(110, 24);
            GetButtonCancel().TabIndex = 7;
            GetButtonCancel().Text = StringTable.kl();
            GetButtonCancel().ToolTipText = StringTable.GetText4();
            GetButtonCancel().UseVisualStyleBackColor = true;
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
            base.ClientSize = new System.Drawing.Size(302, 113);
            SetClientHeight(113);
            SetClientWidth(302);
            ControlBox = false;
            Controls.Add((Control)GetLanguageComboBox());
            Controls.Add((Control)GetLanguageLabel());
            Controls.Add((Control)GetButtonCancel());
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

        /// <summary>
        /// Swaps the button while keeping exactly one ButtonOk_Click subscription: the old button
        /// is unhooked before the field is replaced, and null is accepted on either side.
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
        /// The layout code and the Controls list reach the Cancel button only through this
        /// accessor.
        /// </summary>
        internal virtual ScalingButton GetButtonCancel()
        {
            return _buttonCancel;
        }

        /// <summary>
        /// Uses the same unhook-then-hook order as SetButtonOk, so replacing the Cancel button
        /// never leaves ButtonCancel_Click attached to a discarded control.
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

        private StyledComboBox _comboBoxLanguage;

        /// <summary>
        /// Returns the language combo box.
        /// </summary>
        internal virtual StyledComboBox GetLanguageComboBox()
        {
            return _comboBoxLanguage;
        }

        /// <summary>
        /// Unlike the button setters, this one attaches no handler, because the combo's state is
        /// read only when GetSelectedLanguage is called.
        /// </summary>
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

        public LanguageDialog()
        {
            Load += new System.EventHandler(LanguageDialog_Load);
            // Subscribing before the controls exist is fine, because Load fires only when the form
            // is first shown, after InitializeComponent has run.
            InitializeComponent();
        }

        private void LanguageDialog_Load(object sender, System.EventArgs e)
        {
            // The items are added on Load rather than in the constructor, so a dialog that was
            // never shown has an empty combo with SelectedIndex -1.
            AppHelpers.FillChoices(GetLanguageComboBox());
            GetLanguageComboBox().Focus();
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
        /// Indices 0 to 3 map to fixed values, and index 0 reads AppConfig.LastFileName at the
        /// moment of the call. Any other index, including -1 when nothing is selected, keeps the
        /// StringTable.GetText4 default. For example, SelectedIndex 2 returns CachedString290.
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
    }
}
