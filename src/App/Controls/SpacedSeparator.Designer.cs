using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Controls
{
    public class SpacedSeparator : ToolStripSeparator
    {
        private float m_sngOriginalFontSize;

        private bool m_blnAutomatic;

        private bool m_blnIsScaled;

        private string m_strTypeKey;

        public SpacedSeparator()
        {
            this.m_blnAutomatic = false;

            this.m_blnIsScaled = false;

            this.m_strTypeKey = StringTable.CachedString295();

            this.InitializeComponent();
            object obj = this;

            DataStore.Enqueue(ref obj, this.m_strTypeKey);
        }

        private void InitializeComponent()
        {
            this.AutoSize = true;
            this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Name = StringTable.CachedString295();
        }

        public bool GetHasExtraSpacing()
        {
            bool blnReturnValue = this.m_blnAutomatic;

            return blnReturnValue;
        }

        public void SetHasExtraSpacing(bool param_blnValue)
        {
            this.m_blnAutomatic = param_blnValue;
        }

        public void Localize()
        {
            bool blnAppendContents = false;

            if (!DataStore.Initialized) return;

            if (this.m_blnIsScaled) return;

            string strFont = Translator.CodePrefix;

            if (AppConfig.LastFileName == StringTable.CachedString291() || AppConfig.LastFileName == StringTable.CachedString290())
            {
                blnAppendContents = true;
            }

            this.m_sngOriginalFontSize = base.Font.Size;

            float sngFontSize = ScaleHelper.ScaleValue(this.m_sngOriginalFontSize, ScaleHelper.ScaleMode.Interpolated);

            base.Font = new Font(strFont, sngFontSize, base.Font.Style, base.Font.Unit);

            this.Margin = new Padding(this.Margin.Left, this.Margin.Top + 1, this.Margin.Right, this.Margin.Bottom + 1);

            if (blnAppendContents)
            {
                this.Margin = new Padding(this.Margin.Left, this.Margin.Top + 1, this.Margin.Right, this.Margin.Bottom + 1);
            }

            this.m_blnIsScaled = true;
        }
    }
}
