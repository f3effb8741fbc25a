using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Controls
{
    public class ColorSyncTextBox : TextBox
    {
        private Color m_objForeColor;

        private Color m_objBackColor;

        private bool m_blnColorsStored;

        private bool m_blnColorsNeedUpdate;

        private Color m_objDisabledBackColor;

        private Color m_objDisabledForeColor;

        public ColorSyncTextBox()
        {
            this.VisibleChanged += new EventHandler(this.StoreColors);

            this.m_blnColorsStored = false;

            this.m_blnColorsNeedUpdate = false;

            this.m_objDisabledBackColor = SystemColors.Control;

            this.m_objDisabledForeColor = SystemColors.WindowText;
        }

        private void StoreColors(object param_sender, EventArgs param_e)
        {
            if (!this.m_blnColorsStored && this.Visible)
            {
                this.m_objForeColor = this.ForeColor;

                this.m_objBackColor = this.BackColor;

                this.m_blnColorsStored = true;

                if (!this.Enabled)
                {
                    this.Enabled = true;

                    this.Enabled = false;
                }

                this.SetColors();
            }
        }

        protected override void OnForeColorChanged(EventArgs param_e)
        {
            base.OnForeColorChanged(param_e);

            if (!this.m_blnColorsNeedUpdate)
            {
                this.m_objForeColor = this.ForeColor;

                this.SetColors();
            }
        }

        protected override void OnBackColorChanged(EventArgs param_e)
        {
            base.OnBackColorChanged(param_e);

            if (!this.m_blnColorsNeedUpdate)
            {
                this.m_objBackColor = this.BackColor;

                this.SetColors();
            }
        }

        private void SetColors()
        {
            if (!this.m_blnColorsStored) return;

            this.m_blnColorsNeedUpdate = true;

            if (this.Enabled)
            {
                this.ForeColor = this.m_objForeColor;

                this.BackColor = this.m_objBackColor;
            }
            else
            {
                this.ForeColor = this.GetDisabledForeColor();

                this.BackColor = this.GetDisabledBackColor();
            }

            this.m_blnColorsNeedUpdate = false;
        }

        protected override void OnEnabledChanged(EventArgs param_e)
        {
            base.OnEnabledChanged(param_e);

            this.SetColors();
        }

        public Color GetDisabledBackColor()
        {
            Color objReturnValue = this.m_objDisabledBackColor;

            return objReturnValue;
        }

        public void SetDisabledBackColor(Color param_objColor)
        {
            if (!param_objColor.Equals(Color.Empty))
            {
                this.m_objDisabledBackColor = param_objColor;
            }

            this.SetColors();
        }

        public Color GetDisabledForeColor()
        {
            Color objReturnValue = this.m_objDisabledForeColor;

            return objReturnValue;
        }

        public void SetDisabledForeColor(Color param_objColor)
        {
            if (!param_objColor.Equals(Color.Empty))
            {
                this.m_objDisabledForeColor = param_objColor;
            }

            this.SetColors();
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

        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 10)
            {
                base.WndProc(ref m);
            }
        }
    }
}
