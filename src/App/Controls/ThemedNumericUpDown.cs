/*
 * A NumericUpDown that keeps separate back and fore colors for its enabled and disabled states,
 * and applies the matching pair whenever Enabled changes or the control becomes visible. Each
 * instance enqueues itself in DataStore when built, and ApplyScaling scales its font, size and
 * position once, after DataStore is initialized. It records the value held when focus arrives and
 * whether it has changed since, so RevertValue can restore it. The Enter key is turned into a
 * SendKeys call. On losing focus, the control records itself as ContextObject on its parent
 * CustomTabPage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;
using Localization;


namespace App.Controls
{
    public class ThemedNumericUpDown : NumericUpDown
    {

        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;

        /// <summary>
        /// The constructor sets the four colors to the same defaults that ResetColors writes back.
        /// </summary>
        private Color enabledBackColor;
        private Color disabledBackColor;
        private bool isScaled;
        private Color enabledForeColor;
        private Color disabledForeColor;
        private decimal defaultStep;
        private bool colorsCustomized;
        /// <summary>
        /// OnValueChanged sets valueChanged; OnEnter and RevertValue clear it.
        /// </summary>
        private bool valueChanged;
        /// <summary>
        /// Captured in OnEnter; RevertValue writes it back to Value.
        /// </summary>
        private decimal valueOnEntry;
        private int storedOffsetX;
        private int storedOffsetY;
        private string controlKey;
        /// <summary>
        /// Held apart from Control.Tag and reached only through ReadTag and WriteTag.
        /// </summary>
        private string tagText;
        public ThemedNumericUpDown()
        {
            enabledBackColor = SystemColors.Window;
            disabledBackColor = Color.FromArgb(255, 255, 208);
            isScaled = false;
            enabledForeColor = SystemColors.WindowText;
            disabledForeColor = SystemColors.WindowText;
            defaultStep = decimal.One;
            colorsCustomized = false;
            valueChanged = false;
            valueOnEntry = 0;
            storedOffsetX = 0;
            storedOffsetY = 0;
            controlKey = StringTable.CachedString278();
            tagText = StringTable.GetText4();
            InitializeComponent();
            object self = this;
            DataStore.Enqueue(ref self, controlKey);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            this.AutoSize = false;
            this.Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(2);
            this.Name = StringTable.CachedString278();
            this.Size = new Size(200, 22);
            ResumeLayout(false);
        }
        public bool ReadEnabledState()
        {
            bool f = this.Enabled;
            return f;
        }
        public void WriteEnabledState(bool Value)
        {
            this.Enabled = Value;
        }
        public Color ReadEnabledBackColor()
        {
            Color f = enabledBackColor;
            return f;
        }
        /// <summary>
        /// The stored color is applied at once only while the control is enabled; otherwise it
        /// takes effect at the next enable change or show.
        /// </summary>
        public void WriteEnabledBackColor(Color Value)
        {
            enabledBackColor = Value;
            if (this.Enabled)
                base.BackColor = enabledBackColor;
        }
        public Color ReadDisabledBackColor()
        {
            Color f = disabledBackColor;
            return f;
        }
        public void WriteDisabledBackColor(Color Value)
        {
            disabledBackColor = Value;
            if (!this.Enabled)
                base.BackColor = disabledBackColor;
        }
        /// <summary>
        /// When the control is disabled, it is briefly enabled so the base builds the window
        /// parameters of an enabled control, then disabled again. Each toggle raises
        /// OnEnabledChanged, which leaves the disabled colors applied.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams f;
                if (!this.Enabled)
                {
                    this.Enabled = true;
                    f = base.CreateParams;
                    this.Enabled = false;
                }
                else
                {
                    f = base.CreateParams;
                }

                return f;
            }
        }
        public Color ReadEnabledForeColor()
        {
            Color f = enabledForeColor;
            return f;
        }
        public void WriteEnabledForeColor(Color Value)
        {
            enabledForeColor = Value;
            if (this.Enabled)
                this.ForeColor = enabledForeColor;
        }
        public Color ReadDisabledForeColor()
        {
            Color f = disabledForeColor;
            return f;
        }
        public void WriteDisabledForeColor(Color Value)
        {
            disabledForeColor = Value;
            if (!this.Enabled)
                this.ForeColor = disabledForeColor;
        }
        public bool ReadColorsCustomized()
        {
            bool f = colorsCustomized;
            return f;
        }
        public void WriteColorsCustomized(bool Value)
        {
            colorsCustomized = Value;
        }
        public bool ReadValueChanged()
        {
            bool f = valueChanged;
            return f;
        }
        public decimal ReadValueOnEntry()
        {
            decimal f = valueOnEntry;
            return f;
        }
        /// <summary>
        /// Follows the same scaling steps as FileDropControl.ScaleControlLayout, without
        /// SuspendLayout and without translating Text. For example, Left 50 with storedOffsetX 10
        /// while AppConfig.IsBusy saves originalLeft 40 and scales 40.
        /// </summary>
        public void ApplyScaling()
        {
            if (!DataStore.Initialized)
                return;

            if (isScaled)
                return;

            string fontName = Translator.CodePrefix;
            originalFontSize = this.Font.Size;
            float scaledSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
            this.Font = new Font(fontName, scaledSize, this.Font.Style, this.Font.Unit);
            originalHeight = this.Height;
            this.Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
            originalWidth = this.Width;
            if (AppConfig.IsBusy)
                originalWidth -= this.ReadStoredOffsetY();
            this.Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
            originalLeft = this.Left;
            if (AppConfig.IsBusy)
                originalLeft -= this.ReadStoredOffsetX();
            this.Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
            originalTop = this.Top;
            this.Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
            isScaled = true;
        }

        /// <summary>
        /// The base runs first; then the color pair for the new state replaces BackColor and
        /// ForeColor.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                base.BackColor = enabledBackColor;
                this.ForeColor = enabledForeColor;
            }
            else
            {
                base.BackColor = disabledBackColor;
                this.ForeColor = disabledForeColor;
            }
        }
        /// <summary>
        /// Value and the flag are captured before base.OnEnter, so Enter handlers already see the
        /// fresh snapshot.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            valueOnEntry = this.Value;
            valueChanged = false;
            base.OnEnter(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A carriage return, the Enter key, is replaced by the keys in CachedString245.
            // Marking the event handled keeps the base control from processing the key.
            if (e.KeyChar == (char)13)
            {
                System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Utilities.FindParentOfType can return null; in that case nothing is recorded.
            CustomTabPage y = Utilities.FindParentOfType(this);
            if ((y != null))
                y.ContextObject = this;
        }
        /// <summary>
        /// While AppConfig.IsLoaded is true, the Validating event is not raised.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (AppConfig.IsLoaded)
                return;
            base.OnValidating(e);
        }
        /// <summary>
        /// The flag is set before base raises ValueChanged, so handlers see it as true.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            valueChanged = true;
            base.OnValueChanged(e);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            // When the control is shown disabled, Enabled is toggled on and off, which raises
            // EnabledChanged twice and ends disabled. The color pair for the final state is then
            // applied again.
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                if (!this.Enabled)
                {
                    this.Enabled = true;
                    this.Enabled = false;
                }

                if (this.Enabled)
                {
                    base.BackColor = enabledBackColor;
                    this.ForeColor = enabledForeColor;
                }
                else
                {
                    base.BackColor = disabledBackColor;
                    this.ForeColor = disabledForeColor;
                }
            }
        }
        /// <summary>
        /// Goes through the Write methods, so the pair for the current Enabled state changes at
        /// once.
        /// </summary>
        public void ResetColors()
        {
            this.WriteEnabledBackColor(SystemColors.Window);
            this.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            this.WriteEnabledForeColor(SystemColors.WindowText);
            this.WriteDisabledForeColor(SystemColors.WindowText);
        }
        /// <summary>
        /// Assigning Value can raise OnValueChanged and set the flag to true. Clearing the flag
        /// afterwards leaves it false.
        /// </summary>
        public void RevertValue()
        {
            Value = valueOnEntry;
            valueChanged = false;
        }
        public int ReadStoredOffsetX()
        {
            int f = storedOffsetX;
            return f;
        }
        public void WriteStoredOffsetX(int Value)
        {
            storedOffsetX = Value;
        }
        public int ReadStoredOffsetY()
        {
            int f = storedOffsetY;
            return f;
        }
        public void WriteStoredOffsetY(int Value)
        {
            storedOffsetY = Value;
        }
        public string ReadTag()
        {
            string f = tagText;
            return f;
        }
        public void WriteTag(string Value)
        {
            tagText = Value;
        }

        protected override void WndProc(ref Message m)
        {
            // Message 10 is dropped without reaching base.WndProc; every other message goes to the
            // base.
            switch (m.Msg)
            {
                case 10:
                    {
                        break;
                    }

                default:
                    {
                        base.WndProc(ref m);
                        break;
                    }
            }
        }
    }
}
