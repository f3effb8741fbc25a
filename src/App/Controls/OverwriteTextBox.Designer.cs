using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Controls
{
    public class OverwriteTextBox : TextBox
    {
        public event UserTextChangedHandler UserTextChanged;

        public event ProgrammaticTextChangedHandler ProgrammaticTextChanged;

        private float m_sngOriginalFontSize;

        private int m_intOriginalHeight;

        private int m_intOriginalLeft;

        private int m_intOriginalTop;

        private int m_intOriginalWidth;

        private Color m_objEnabledBackColor;

        private Color m_objEnabledForeColor;

        private bool m_blnIsScaled;

        private Color m_objDisabledBackColor;

        private Color m_objDisabledForeColor;

        private bool m_blnChangedSinceEnter;

        private int m_intCursorPosition;

        private bool m_blnTextSetByCode;

        private string m_strOldValue;

        private int m_intLastSelectionStart;

        private int m_intLastSelectionLength;

        private string m_strTypeKey;

        private bool m_blnOverwriting;

        private bool m_blnValueChanged;

        private string m_strStoredTag;

        public OverwriteTextBox()
        {
            m_objEnabledBackColor = SystemColors.Window;

            m_objDisabledBackColor = Color.FromArgb(255, 255, 208);

            m_blnIsScaled = false;

            m_objEnabledForeColor = SystemColors.WindowText;

            m_objDisabledForeColor = SystemColors.WindowText;

            m_blnChangedSinceEnter = false;

            m_intCursorPosition = 0;

            m_blnTextSetByCode = false;

            m_strOldValue = StringTable.GetText4();

            m_intLastSelectionStart = 0;

            m_intLastSelectionLength = 0;

            m_strTypeKey = StringTable.CachedString293();

            m_blnOverwriting = false;

            m_blnValueChanged = false;

            m_strStoredTag = StringTable.GetText4();

            this.InitializeComponent();
            object obj = this;

            DataStore.Enqueue(ref obj, this.m_strTypeKey);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoSize = false;
            this.CharacterCasing = CharacterCasing.Upper;
            this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(2);
            this.Size = new Size(200, 25);
            this.WordWrap = false;
            this.ResumeLayout(false);
        }

        public bool GetEditable()
        {
            bool blnReturnValue = this.Enabled;

            return blnReturnValue;
        }

        public void SetEditable(bool param_blnValue)
        {
            this.Enabled = param_blnValue;
        }

        public Color GetDefaultBackColor()
        {
            Color objReturnValue = this.m_objEnabledBackColor;

            return objReturnValue;
        }

        public void SetDefaultBackColor(Color param_objColor)
        {
            this.m_objEnabledBackColor = param_objColor;

            if (this.Enabled && !this.ReadOnly)
            {
                this.BackColor = this.m_objEnabledBackColor;
            }
        }

        public Color GetReadOnlyBackColor()
        {
            Color objReturnValue = this.m_objDisabledBackColor;

            return objReturnValue;
        }

        public void SetReadOnlyBackColor(Color param_objColor)
        {
            this.m_objDisabledBackColor = param_objColor;

            if (!this.Enabled || this.ReadOnly)
            {
                this.BackColor = this.m_objDisabledBackColor;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams objReturnValue;

                if (!this.Enabled)
                {
                    this.Enabled = true;
                    objReturnValue = base.CreateParams;
                    this.Enabled = false;
                }
                else
                {
                    objReturnValue = base.CreateParams;
                }

                return objReturnValue;
            }
        }

        public Color GetDefaultForeColor()
        {
            Color objReturnValue = this.m_objEnabledForeColor;

            return objReturnValue;
        }

        public void SetDefaultForeColor(Color param_objColor)
        {
            this.m_objEnabledForeColor = param_objColor;

            if (this.Enabled && !this.ReadOnly)
            {
                this.ForeColor = this.m_objEnabledForeColor;
            }
        }

        public Color GetReadOnlyForeColor()
        {
            Color objReturnValue = this.m_objDisabledForeColor;

            return objReturnValue;
        }

        public void SetReadOnlyForeColor(Color param_objColor)
        {
            this.m_objDisabledForeColor = param_objColor;

            if (!this.Enabled || this.ReadOnly)
            {
                this.ForeColor = this.m_objDisabledForeColor;
            }
        }

        public bool GetChangedSinceEnter()
        {
            bool blnReturnValue = this.m_blnChangedSinceEnter;

            return blnReturnValue;
        }

        public void SetChangedSinceEnter(bool param_blnValue)
        {
            this.m_blnChangedSinceEnter = param_blnValue;
        }

        public bool IsTextSetByCode()
        {
            bool blnReturnValue = this.m_blnTextSetByCode;

            return blnReturnValue;
        }

        public bool IsDirty()
        {
            bool blnReturnValue = this.m_blnValueChanged;

            return blnReturnValue;
        }

        public string GetEnterText()
        {
            string strReturnValue = this.m_strOldValue;

            return strReturnValue;
        }

        public int GetCursorPosition()
        {
            int intReturnValue = this.m_intCursorPosition;

            return intReturnValue;
        }

        public void SetCursorPosition(int param_intPosition)
        {
            this.m_intCursorPosition = param_intPosition;
        }

        public void ScaleToDisplay()
        {
            if (!DataStore.Initialized) return;

            if (this.m_blnIsScaled) return;

            string strFont = Translator.CodePrefix;

            this.m_sngOriginalFontSize = this.Font.Size;

            float sngFontSize = ScaleHelper.ScaleValue(this.m_sngOriginalFontSize, ScaleHelper.ScaleMode.Linear);

            this.Font = new Font(strFont, sngFontSize, this.Font.Style, this.Font.Unit);

            this.m_intOriginalHeight = this.Height;

            this.Height = ScaleHelper.ScaleEdge(this.m_intOriginalHeight, ScaleHelper.ScaleMode.Linear);

            this.m_intOriginalWidth = this.Width;

            if (AppConfig.IsBusy)
            {
                this.m_intOriginalWidth -= this.GetLastSelectionLength();

                this.Width = ScaleHelper.ScaleEdge(this.m_intOriginalWidth, ScaleHelper.ScaleMode.Linear);
            }
            else
            {
                this.Width = ScaleHelper.ScaleEdge(this.m_intOriginalWidth, ScaleHelper.ScaleMode.Linear);
            }

            this.m_intOriginalLeft = this.Left;
            if (AppConfig.IsBusy)
            {
                this.m_intOriginalLeft -= this.GetLastSelectionStart();

                this.Left = ScaleHelper.ScaleValue(this.m_intOriginalLeft, ScaleHelper.ScaleMode.Linear);
            }
            else
            {
                this.Left = ScaleHelper.ScaleValue(this.m_intOriginalLeft, ScaleHelper.ScaleMode.Linear);
            }

            this.m_intOriginalTop = this.Top;
            this.Top = ScaleHelper.ScaleValue(this.m_intOriginalTop, ScaleHelper.ScaleMode.Linear);

            this.m_blnIsScaled = true;
        }

        protected override void OnEnabledChanged(EventArgs param_e)
        {
            base.OnEnabledChanged(param_e);

            if (this.Enabled && !this.ReadOnly)
            {
                this.BackColor = this.m_objEnabledBackColor;
                this.ForeColor = this.m_objEnabledForeColor;
            }
            else
            {
                this.BackColor = this.m_objDisabledBackColor;
                this.ForeColor = this.m_objDisabledForeColor;
            }
        }

        protected override void OnEnter(EventArgs param_e)
        {
            this.SelectionStart = 0;

            this.m_strOldValue = this.Text;

            this.m_blnChangedSinceEnter = false;

            this.m_blnValueChanged = false;

            base.OnEnter(param_e);
        }

        protected override void OnLostFocus(EventArgs param_e)
        {
            base.OnLostFocus(param_e);

            CustomTabPage tabPage = Utilities.FindParentOfType(this);

            if (tabPage == null) return;

            tabPage.ContextObject = this;

            tabPage.Rank = this.SelectionStart;

            tabPage.Level = this.SelectionLength;
        }

        protected override void OnKeyDown(KeyEventArgs param_objKeyEventArgs)
        {
            if (param_objKeyEventArgs.KeyCode == Keys.Insert && !param_objKeyEventArgs.Shift)
            {
                AppConfig.ShowPreview = !AppConfig.ShowPreview;

                param_objKeyEventArgs.Handled = true;
            }
            else if (param_objKeyEventArgs.KeyCode == Keys.Up && param_objKeyEventArgs.Control)
            {
                this.Parent.SelectNextControl(this, false, true, true, true);

                param_objKeyEventArgs.Handled = true;
            }
            else if (param_objKeyEventArgs.KeyCode == Keys.Down && param_objKeyEventArgs.Control)
            {
                this.Parent.SelectNextControl(this, true, true, true, true);

                param_objKeyEventArgs.Handled = true;
            }
            else
            {
                base.OnKeyDown(param_objKeyEventArgs);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs param_e)
        {
            int intSelectionStart = this.SelectionStart;

            if (!base.Multiline && param_e.KeyChar == '\r')
            {
                SendKeys.Send(StringTable.CachedString245());

                param_e.Handled = true;
            }
            else if (!AppConfig.ShowPreview && !char.IsControl(param_e.KeyChar) && this.SelectionLength == 0 && this.SelectionStart != this.Text.Length)
            {
                this.m_blnOverwriting = true;

                this.Text = this.Text.Substring(0, this.SelectionStart) + param_e.KeyChar.ToString() + this.Text.Substring(this.SelectionStart + 1, this.Text.Length - this.SelectionStart - 1);

                this.SelectionStart = intSelectionStart + 1;

                param_e.Handled = true;
            }
            else
            {
                base.OnKeyPress(param_e);
            }
        }

        protected override void OnReadOnlyChanged(EventArgs param_e)
        {
            base.OnReadOnlyChanged(param_e);

            if (this.Enabled && !this.ReadOnly)
            {
                this.BackColor = this.m_objEnabledBackColor;
                this.ForeColor = this.m_objEnabledForeColor;
            }
            else
            {
                this.BackColor = this.m_objDisabledBackColor;
                this.ForeColor = this.m_objDisabledForeColor;
            }
        }

        protected override void OnTextChanged(EventArgs param_e)
        {
            this.m_blnValueChanged = true;

            if (this.m_blnTextSetByCode && !this.m_blnOverwriting)
            {
                ProgrammaticTextChangedHandler objHandler = this.ProgrammaticTextChanged;
                if (objHandler != null)
                {
                    objHandler(this, param_e);
                }
            }
            else
            {
                UserTextChangedHandler objHandler = this.UserTextChanged;
                if (objHandler != null)
                {
                    objHandler(this, param_e);
                }
            }

            this.m_blnTextSetByCode = false;

            this.m_blnOverwriting = false;

            base.OnTextChanged(param_e);
        }

        protected override void OnValidated(EventArgs param_e)
        {
            this.m_blnValueChanged = false;

            base.OnValidated(param_e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (AppConfig.IsLoaded) return;

            if (AppConfig.IsDirty) return;

            base.OnValidating(e);
        }

        protected override void OnVisibleChanged(EventArgs param_e)
        {
            base.OnVisibleChanged(param_e);

            if (this.Visible)
            {
                if (!this.Enabled)
                {
                    this.Enabled = true;

                    this.Enabled = false;
                }

                if (this.Enabled && !this.ReadOnly)
                {
                    this.BackColor = this.m_objEnabledBackColor;
                    this.ForeColor = this.m_objEnabledForeColor;
                }
                else
                {
                    this.BackColor = this.m_objDisabledBackColor;
                    this.ForeColor = this.m_objDisabledForeColor;
                }
            }
        }

        public void ResetColors()
        {
            this.SetDefaultBackColor(SystemColors.Window);

            this.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));

            this.SetDefaultForeColor(SystemColors.WindowText);

            this.SetReadOnlyForeColor(SystemColors.WindowText);
        }

        public void RestoreText()
        {
            this.Text = this.m_strOldValue;

            this.m_blnValueChanged = false;
        }

        public int GetLastSelectionStart()
        {
            int intReturnValue = this.m_intLastSelectionStart;

            return intReturnValue;
        }

        public void SetLastSelectionStart(int param_intValue)
        {
            this.m_intLastSelectionStart = param_intValue;
        }

        public int GetLastSelectionLength()
        {
            int intReturnValue = this.m_intLastSelectionLength;

            return intReturnValue;
        }

        public void SetLastSelectionLength(int param_intValue)
        {
            this.m_intLastSelectionLength = param_intValue;
        }

        public override string Text
        {
            get
            {
                string strReturnValue = base.Text;

                return strReturnValue;
            }
            set
            {
                this.m_blnTextSetByCode = true;

                base.Text = value;
            }
        }

        public string GetStoredTag()
        {
            string strReturnValue = this.m_strStoredTag;

            return strReturnValue;
        }

        public void SetStoredTag(string param_strValue)
        {
            this.m_strStoredTag = param_strValue;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 10)
            {
                base.WndProc(ref m);
            }
        }

        public delegate void UserTextChangedHandler(object param_sender, EventArgs param_e);

        public delegate void ProgrammaticTextChangedHandler(object param_sender, EventArgs param_e);
    }
}
