using System.Drawing;
using System.Windows.Forms;
using Localization;
using Microsoft.VisualBasic;

namespace App.Controls
{
    public class LocalizedMenuItem : ToolStripMenuItem
    {
        private float m_sngOriginalFontSize;

        private bool m_blnSubMenuLevel;

        private string m_strDefaultText;

        private bool m_blnIsScaled;

        private string m_strTypeKey;

        public LocalizedMenuItem()
        {
            this.m_blnSubMenuLevel = false;

            this.m_strDefaultText = StringTable.GetText4();

            this.m_blnIsScaled = false;

            this.m_strTypeKey = StringTable.CachedString294();

            this.InitializeComponent();
            object obj = this;

            DataStore.Enqueue(ref obj, this.m_strTypeKey);
        }

        private void InitializeComponent()
        {
            this.AutoSize = true;
            this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Name = StringTable.CachedString294();
        }

        public bool GetEnabledState()
        {
            bool blnReturnValue = this.Enabled;

            return blnReturnValue;
        }

        public void SetEnabledState(bool param_blnValue)
        {
            this.Enabled = param_blnValue;
        }

        public bool GetLocalizeText()
        {
            bool blnReturnValue = this.m_blnSubMenuLevel;

            return blnReturnValue;
        }

        public void SetLocalizeText(bool param_blnValue)
        {
            this.m_blnSubMenuLevel = param_blnValue;
        }

        public string GetDefaultText()
        {
            string strReturnValue = this.m_strDefaultText;

            return strReturnValue;
        }

        public void SetDefaultText(string param_strValue)
        {
            this.m_strDefaultText = param_strValue;
        }

        public void Localize()
        {
            if (!DataStore.Initialized) return;

            if (this.m_blnIsScaled) return;

            string strFont = Translator.CodePrefix;

            this.m_sngOriginalFontSize = this.Font.Size;

            float sngFontSize = ScaleHelper.ScaleValue(this.m_sngOriginalFontSize, ScaleHelper.ScaleMode.Interpolated);

            this.Font = new Font(strFont, sngFontSize, this.Font.Style, this.Font.Unit);

            this.Margin = new Padding(this.Margin.Left, this.Margin.Top + 1, this.Margin.Right, this.Margin.Bottom + 1);

            if (this.Parent as ScaledMenuStrip == null)
            {
                this.Margin = new Padding(this.Margin.Left, this.Margin.Top + 1, this.Margin.Right, this.Margin.Bottom + 1);
            }

            if (this.m_blnSubMenuLevel && Strings.Len(this.Text) > 0)
            {
                this.Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), this.Text, AppConfig.LastFileName);
            }

            this.m_blnIsScaled = true;
        }
    }
}
