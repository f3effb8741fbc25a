using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Microsoft.VisualBasic;

namespace App.Controls
{
    public class LocalizedUserControl : UserControl
    {
        private float m_sngOriginalFontSize;

        private int m_intOriginalHeight;

        private int m_intOriginalLeft;

        private int m_intOriginalTop;

        private int m_intOriginalWidth;

        private bool m_blnAutomatic;

        private bool m_blnIsScaled;

        private int m_intHorizontalPadding;

        private int m_intVerticalPadding;

        private string m_strTypeKey;

        public LocalizedUserControl()
        {
            this.m_blnAutomatic = true;

            this.m_blnIsScaled = false;

            this.m_intHorizontalPadding = 0;

            this.m_intVerticalPadding = 0;

            this.m_strTypeKey = StringTable.CachedString296();

            this.InitializeComponent();
            object obj = this;

            DataStore.Enqueue(ref obj, this.m_strTypeKey);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = false;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BorderStyle = BorderStyle.None;
            this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(2);
            this.Name = StringTable.CachedString296();
            this.Size = new Size(200, 200);
            this.ResumeLayout(false);
        }

        public bool GetTextLocalizable()
        {
            bool blnReturnValue = this.m_blnAutomatic;

            return blnReturnValue;
        }

        public void SetTextLocalizable(bool param_blnValue)
        {
            this.m_blnAutomatic = param_blnValue;
        }

        public bool IsLocalized()
        {
            bool blnReturnValue = this.m_blnIsScaled;

            return blnReturnValue;
        }

        public void Localize()
        {
            if (!DataStore.Initialized) return;

            if (this.m_blnIsScaled) return;

            string strFont = Translator.CodePrefix;

            this.SuspendLayout();

            this.m_sngOriginalFontSize = this.Font.Size;

            float sngFontSize = ScaleHelper.ScaleValue(this.m_sngOriginalFontSize, ScaleHelper.ScaleMode.Linear);

            this.Font = new Font(strFont, sngFontSize, this.Font.Style, this.Font.Unit);

            this.m_intOriginalHeight = this.Height;

            this.Height = ScaleHelper.ScaleEdge(this.m_intOriginalHeight, ScaleHelper.ScaleMode.Linear);

            this.m_intOriginalWidth = this.Width;

            if (AppConfig.IsBusy)
            {
                this.m_intOriginalWidth -= this.GetVerticalPadding();

                this.Width = ScaleHelper.ScaleEdge(this.m_intOriginalWidth, ScaleHelper.ScaleMode.Linear);
            }
            else
            {
                this.Width = ScaleHelper.ScaleEdge(this.m_intOriginalWidth, ScaleHelper.ScaleMode.Linear);
            }

            this.m_intOriginalLeft = this.Left;
            if (AppConfig.IsBusy)
            {
                this.m_intOriginalLeft -= this.GetHorizontalPadding();
                this.Left = ScaleHelper.ScaleValue(this.m_intOriginalLeft, ScaleHelper.ScaleMode.Linear);
            }
            else
            {
                this.Left = ScaleHelper.ScaleValue(this.m_intOriginalLeft, ScaleHelper.ScaleMode.Linear);
            }

            this.m_intOriginalTop = this.Top;
            this.Top = ScaleHelper.ScaleValue(this.m_intOriginalTop, ScaleHelper.ScaleMode.Linear);

            if (this.m_blnAutomatic && Strings.Len(this.Text) > 0)
            {
                this.Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), this.Text, AppConfig.LastFileName);
            }

            this.ResumeLayout(true);

            this.m_blnIsScaled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            Utilities.SortDataItems(this);
            base.OnLoad(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (AppConfig.IsLoaded) return;

            base.OnValidating(e);
        }

        public int GetHorizontalPadding()
        {
            int intReturnValue = this.m_intHorizontalPadding;

            return intReturnValue;
        }

        public void SetHorizontalPadding(int param_intValue)
        {
            this.m_intHorizontalPadding = param_intValue;
        }

        public int GetVerticalPadding()
        {
            int intReturnValue = this.m_intVerticalPadding;

            return intReturnValue;
        }

        public void SetVerticalPadding(int param_intValue)
        {
            this.m_intVerticalPadding = param_intValue;
        }
    }
}
