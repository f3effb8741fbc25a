using System;
using System.Diagnostics;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class DisplaySettingsDialog : ScaledForm
    {
        private System.ComponentModel.IContainer components;

        private ScaledLabel _Label_Description02;
        private ThemedPictureBox _PictureBox_HLine;
        private ScalingButton _Button_OK;
        private ScalingButton _Button_Cancel;
        private ScaledLabel _Label_ScreenSize;
        private StyledComboBox _ComboBox_ScreenSize;
        private StyledComboBox _ComboBox_WindowWidth;
        private ScaledLabel _Label_WindowWidth;
        private ScaledLabel _Label_Description01;

        public DisplaySettingsDialog()
        {
            this.Load += new EventHandler(this.DisplaySettingsDialog_Load);
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SetLabelDescription02(new ScaledLabel());
            this.SetPictureHLine(new ThemedPictureBox());
            this.SetButtonOk(new ScalingButton());
            this.SetButtonCancel(new ScalingButton());
            this.SetLabelScreenSize(new ScaledLabel());
            this.SetComboScreenSize(new StyledComboBox());
            this.SetComboWindowWidth(new StyledComboBox());
            this.SetLabelWindowWidth(new ScaledLabel());
            this.SetLabelDescription01(new ScaledLabel());
            ((System.ComponentModel.ISupportInitialize)(this.GetPictureHLine())).BeginInit();
            this.SuspendLayout();
            //Label_Description02
            this.GetLabelDescription02().SetAppendTitleSuffix(true);
            this.GetLabelDescription02().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GetLabelDescription02().Location = new System.Drawing.Point(11, 73);
            this.GetLabelDescription02().Margin = new System.Windows.Forms.Padding(2);
            this.GetLabelDescription02().Name = StringTable.aqV();
            this.GetLabelDescription02().SetLeftOffset(0);
            this.GetLabelDescription02().SetWidthOffset(0);
            this.GetLabelDescription02().Size = new System.Drawing.Size(368, 22);
            this.GetLabelDescription02().TabIndex = 0;
            this.GetLabelDescription02().Text = StringTable.aqv();
            //PictureBox_HLine
            this.GetPictureHLine().BackColor = System.Drawing.Color.DimGray;
            this.GetPictureHLine().BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GetPictureHLine().InitialImage = null;
            this.GetPictureHLine().Location = new System.Drawing.Point(11, 99);
            this.GetPictureHLine().Margin = new System.Windows.Forms.Padding(2);
            this.GetPictureHLine().Name = StringTable.aBq();
            this.GetPictureHLine().WriteStoredMarginX(0);
            this.GetPictureHLine().WriteStoredMarginY(0);
            this.GetPictureHLine().Size = new System.Drawing.Size(368, 2);
            this.GetPictureHLine().TabIndex = 2;
            this.GetPictureHLine().TabStop = false;
            //Button_OK
            this.GetButtonOk().Armed = true;
            this.GetButtonOk().ScalingEnabled = true;
            this.GetButtonOk().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            this.GetButtonOk().Location = new System.Drawing.Point(183, 197);
            this.GetButtonOk().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetButtonOk().Name = StringTable.So();
            this.GetButtonOk().LeftOffset = 0;
            this.GetButtonOk().WidthOffset = 0;
            this.GetButtonOk().Size = new System.Drawing.Size(96, 24);
            this.GetButtonOk().TabIndex = 6;
            this.GetButtonOk().Text = StringTable.kL();
            this.GetButtonOk().ToolTipText = StringTable.GetText4();
            this.GetButtonOk().UseVisualStyleBackColor = true;
            //Button_Cancel
            this.GetButtonCancel().Armed = true;
            this.GetButtonCancel().ScalingEnabled = true;
            this.GetButtonCancel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            this.GetButtonCancel().Location = new System.Drawing.Point(283, 197);
            this.GetButtonCancel().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            this.GetButtonCancel().Name = StringTable.SP();
            this.GetButtonCancel().LeftOffset = 0;
            this.GetButtonCancel().WidthOffset = 0;
            this.GetButtonCancel().Size = new System.Drawing.Size(96, 24);
            this.GetButtonCancel().TabIndex = 7;
            this.GetButtonCancel().Text = StringTable.kl();
            this.GetButtonCancel().ToolTipText = StringTable.GetText4();
            this.GetButtonCancel().UseVisualStyleBackColor = true;
            //Label_ScreenSize
            this.GetLabelScreenSize().SetAppendTitleSuffix(true);
            this.GetLabelScreenSize().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GetLabelScreenSize().Location = new System.Drawing.Point(11, 114);
            this.GetLabelScreenSize().Margin = new System.Windows.Forms.Padding(2);
            this.GetLabelScreenSize().Name = StringTable.aqW();
            this.GetLabelScreenSize().SetLeftOffset(0);
            this.GetLabelScreenSize().SetWidthOffset(0);
            this.GetLabelScreenSize().Size = new System.Drawing.Size(132, 22);
            this.GetLabelScreenSize().TabIndex = 29;
            this.GetLabelScreenSize().Text = StringTable.aqw();
            //ComboBox_ScreenSize
            this.GetComboScreenSize().SetEnabled(true);
            this.GetComboScreenSize().BackColor = System.Drawing.SystemColors.Window;
            this.GetComboScreenSize().SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.GetComboScreenSize().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.GetComboScreenSize().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.GetComboScreenSize().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GetComboScreenSize().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GetComboScreenSize().FormattingEnabled = true;
            this.GetComboScreenSize().Location = new System.Drawing.Point(147, 111);
            this.GetComboScreenSize().Margin = new System.Windows.Forms.Padding(2);
            this.GetComboScreenSize().Name = StringTable.aqX();
            this.GetComboScreenSize().SetLeftOffset(0);
            this.GetComboScreenSize().SetWidthOffset(0);
            this.GetComboScreenSize().Size = new System.Drawing.Size(200, 26);
            this.GetComboScreenSize().TabIndex = 31;
            this.GetComboScreenSize().SetStoredText(StringTable.GetText4());
            //ComboBox_WindowWidth
            this.GetComboWindowWidth().SetEnabled(true);
            this.GetComboWindowWidth().BackColor = System.Drawing.SystemColors.Window;
            this.GetComboWindowWidth().SetNormalBackColor(System.Drawing.SystemColors.Window);
            this.GetComboWindowWidth().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            this.GetComboWindowWidth().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.GetComboWindowWidth().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GetComboWindowWidth().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GetComboWindowWidth().FormattingEnabled = true;
            this.GetComboWindowWidth().Location = new System.Drawing.Point(147, 141);
            this.GetComboWindowWidth().Margin = new System.Windows.Forms.Padding(2);
            this.GetComboWindowWidth().Name = StringTable.aqx();
            this.GetComboWindowWidth().SetLeftOffset(0);
            this.GetComboWindowWidth().SetWidthOffset(0);
            this.GetComboWindowWidth().Size = new System.Drawing.Size(200, 26);
            this.GetComboWindowWidth().TabIndex = 33;
            this.GetComboWindowWidth().SetStoredText(StringTable.GetText4());
            //Label_WindowWidth
            this.GetLabelWindowWidth().SetAppendTitleSuffix(true);
            this.GetLabelWindowWidth().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GetLabelWindowWidth().Location = new System.Drawing.Point(11, 144);
            this.GetLabelWindowWidth().Margin = new System.Windows.Forms.Padding(2);
            this.GetLabelWindowWidth().Name = StringTable.aqY();
            this.GetLabelWindowWidth().SetLeftOffset(0);
            this.GetLabelWindowWidth().SetWidthOffset(0);
            this.GetLabelWindowWidth().Size = new System.Drawing.Size(132, 22);
            this.GetLabelWindowWidth().TabIndex = 32;
            this.GetLabelWindowWidth().Text = StringTable.aqy();
            //Label_Description01
            this.GetLabelDescription01().SetAppendTitleSuffix(true);
            this.GetLabelDescription01().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.GetLabelDescription01().Location = new System.Drawing.Point(11, 11);
            this.GetLabelDescription01().Margin = new System.Windows.Forms.Padding(2);
            this.GetLabelDescription01().Name = StringTable.aBp();
            this.GetLabelDescription01().SetLeftOffset(0);
            this.GetLabelDescription01().SetWidthOffset(0);
            this.GetLabelDescription01().Size = new System.Drawing.Size(368, 58);
            this.GetLabelDescription01().TabIndex = 34;
            this.GetLabelDescription01().Text = StringTable.aqZ();
            //DisplaySettingsDialog
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(390, 232);
            this.SetClientHeight(232);
            this.SetClientWidth(390);
            this.ControlBox = false;
            this.Controls.Add(this.GetLabelDescription01());
            this.Controls.Add(this.GetComboWindowWidth());
            this.Controls.Add(this.GetLabelWindowWidth());
            this.Controls.Add(this.GetComboScreenSize());
            this.Controls.Add(this.GetLabelScreenSize());
            this.Controls.Add(this.GetButtonCancel());
            this.Controls.Add(this.GetButtonOk());
            this.Controls.Add(this.GetPictureHLine());
            this.Controls.Add(this.GetLabelDescription02());
            this.Name = StringTable.aqz();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.aRA();
            ((System.ComponentModel.ISupportInitialize)(this.GetPictureHLine())).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual ScaledLabel GetLabelDescription02()
        {
            return this._Label_Description02;
        }

        internal virtual void SetLabelDescription02(ScaledLabel value)
        {
            this._Label_Description02 = value;
        }

        internal virtual ThemedPictureBox GetPictureHLine()
        {
            return this._PictureBox_HLine;
        }

        internal virtual void SetPictureHLine(ThemedPictureBox value)
        {
            this._PictureBox_HLine = value;
        }

        internal virtual ScalingButton GetButtonOk()
        {
            return this._Button_OK;
        }

        internal virtual void SetButtonOk(ScalingButton value)
        {
            EventHandler val0 = new EventHandler(this.Button_OK_Click);
            ScalingButton local0 = this._Button_OK;
            if (local0 != null)
                local0.Click -= val0;
            this._Button_OK = value;
            local0 = this._Button_OK;
            if (local0 != null)
                local0.Click += val0;
        }

        internal virtual ScalingButton GetButtonCancel()
        {
            return this._Button_Cancel;
        }

        internal virtual void SetButtonCancel(ScalingButton value)
        {
            EventHandler val0 = new EventHandler(this.Button_Cancel_Click);
            ScalingButton local0 = this._Button_Cancel;
            if (local0 != null)
                local0.Click -= val0;
            this._Button_Cancel = value;
            local0 = this._Button_Cancel;
            if (local0 != null)
                local0.Click += val0;
        }

        internal virtual ScaledLabel GetLabelScreenSize()
        {
            return this._Label_ScreenSize;
        }

        internal virtual void SetLabelScreenSize(ScaledLabel value)
        {
            this._Label_ScreenSize = value;
        }

        internal virtual StyledComboBox GetComboScreenSize()
        {
            return this._ComboBox_ScreenSize;
        }

        internal virtual void SetComboScreenSize(StyledComboBox value)
        {
            this._ComboBox_ScreenSize = value;
        }

        internal virtual StyledComboBox GetComboWindowWidth()
        {
            return this._ComboBox_WindowWidth;
        }

        internal virtual void SetComboWindowWidth(StyledComboBox value)
        {
            this._ComboBox_WindowWidth = value;
        }

        internal virtual ScaledLabel GetLabelWindowWidth()
        {
            return this._Label_WindowWidth;
        }

        internal virtual void SetLabelWindowWidth(ScaledLabel value)
        {
            this._Label_WindowWidth = value;
        }

        internal virtual ScaledLabel GetLabelDescription01()
        {
            return this._Label_Description01;
        }

        internal virtual void SetLabelDescription01(ScaledLabel value)
        {
            this._Label_Description01 = value;
        }

        private static string[] GetScreenSizeKeys()
        {
            return new string[]
            {
                StringTable.GetText4(), StringTable.QU(), StringTable.aRl(), StringTable.aRM(), StringTable.aRm(),
                StringTable.aRN(), StringTable.aRn(), StringTable.mW(), StringTable.aRO(), StringTable.aRo(),
                StringTable.aRP(), StringTable.aRp(), StringTable.aRQ(), StringTable.aRq(), StringTable.aRR(),
                StringTable.aRr(), StringTable.aRS(), StringTable.aRs(), StringTable.aRT(), StringTable.aRt(),
                StringTable.aRU()
            };
        }

        private void DisplaySettingsDialog_Load(object sender, EventArgs e)
        {
            string screenSize = AppHelpers.GetEntryValue(StringTable.py());
            string windowWidth = AppHelpers.GetEntryValue(StringTable.mb());
            string formPath = Utilities.BuildObjectPath(this) + StringTable.aRa();

            StyledComboBox screenCombo = this.GetComboScreenSize();
            screenCombo.Items.Add(Translator.Translate(formPath, StringTable.aRB(), AppConfig.LastFileName));
            screenCombo.Items.Add(StringTable.aRb());
            screenCombo.Items.Add(StringTable.aRC());
            screenCombo.Items.Add(StringTable.aRc());
            screenCombo.Items.Add(StringTable.aRD());
            screenCombo.Items.Add(Translator.Translate(formPath, StringTable.aRd(), AppConfig.LastFileName));
            screenCombo.Items.Add(StringTable.aRE());
            screenCombo.Items.Add(StringTable.aRe());
            screenCombo.Items.Add(StringTable.aRF());
            screenCombo.Items.Add(StringTable.aRf());
            screenCombo.Items.Add(StringTable.aRG());
            screenCombo.Items.Add(StringTable.aRg());
            screenCombo.Items.Add(StringTable.aRH());
            screenCombo.Items.Add(StringTable.aRh());
            screenCombo.Items.Add(StringTable.aRI());
            screenCombo.Items.Add(StringTable.aRi());
            screenCombo.Items.Add(StringTable.aRJ());
            screenCombo.Items.Add(StringTable.aRj());
            screenCombo.Items.Add(StringTable.aRK());
            screenCombo.Items.Add(StringTable.aRk());
            screenCombo.Items.Add(StringTable.aRL());

            string[] keys = GetScreenSizeKeys();
            int screenIndex = 0;
            for (int i = 1; i < keys.Length; i++)
            {
                if (screenSize == keys[i])
                {
                    screenIndex = i;
                    break;
                }
            }
            screenCombo.SelectedIndex = screenIndex;

            StyledComboBox widthCombo = this.GetComboWindowWidth();
            widthCombo.Items.Add(Translator.Translate(formPath, StringTable.aRB(), AppConfig.LastFileName));
            widthCombo.Items.Add(Translator.Translate(formPath, StringTable.aRu(), AppConfig.LastFileName));
            widthCombo.Items.Add(Translator.Translate(formPath, StringTable.aRV(), AppConfig.LastFileName));

            string width = windowWidth.ToUpper();
            if (width == StringTable.aRv())
                widthCombo.SelectedIndex = 2;
            else if (width == StringTable.mC())
                widthCombo.SelectedIndex = 1;
            else
                widthCombo.SelectedIndex = 0;

            screenCombo.Focus();
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            string[] keys = GetScreenSizeKeys();
            int screenIndex = this.GetComboScreenSize().SelectedIndex;
            if (screenIndex >= 0 && screenIndex < keys.Length)
                AppHelpers.SetEntryValue(StringTable.py(), keys[screenIndex]);

            switch (this.GetComboWindowWidth().SelectedIndex)
            {
                case 0:
                    AppHelpers.SetEntryValue(StringTable.mb(), StringTable.GetText4());
                    break;
                case 1:
                    AppHelpers.SetEntryValue(StringTable.mb(), StringTable.kN());
                    break;
                case 2:
                    AppHelpers.SetEntryValue(StringTable.mb(), StringTable.kn());
                    break;
            }

            AppHelpers.SaveTableToFile();
            this.DialogResult = DialogResult.OK;
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public int SelectedScreenSizeIndex
        {
            get { return this.GetComboScreenSize().SelectedIndex; }
        }

        public string SelectedLanguage
        {
            get
            {
                string text = StringTable.GetText4();
                switch (this.GetComboScreenSize().SelectedIndex)
                {
                    case 0:
                        text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.aRW(), StringTable.aRB(), AppConfig.LastFileName);
                        break;
                    case 1:
                        text = StringTable.aRb();
                        break;
                    case 2:
                        text = StringTable.aRC();
                        break;
                    case 3:
                        text = StringTable.aRc();
                        break;
                    case 4:
                        text = StringTable.aRD();
                        break;
                    case 5:
                        text = StringTable.aRw();
                        break;
                    case 6:
                        text = StringTable.aRE();
                        break;
                    case 7:
                        text = StringTable.aRe();
                        break;
                    case 8:
                        text = StringTable.aRF();
                        break;
                    case 9:
                        text = StringTable.aRf();
                        break;
                    case 10:
                        text = StringTable.aRG();
                        break;
                    case 11:
                        text = StringTable.aRg();
                        break;
                    case 12:
                        text = StringTable.aRH();
                        break;
                    case 13:
                        text = StringTable.aRh();
                        break;
                    case 14:
                        text = StringTable.aRI();
                        break;
                    case 15:
                        text = StringTable.aRi();
                        break;
                }
                return text;
            }
        }

        public int SelectedWindowWidthIndex
        {
            get { return this.GetComboWindowWidth().SelectedIndex; }
        }
    }
}
