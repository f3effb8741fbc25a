/*
 * A date picker that keeps its own background colour, switches between an enabled and a disabled
 * colour, and records the value it held when focus arrived. It can also resize itself once. The
 * constructor sets the defaults and builds the control, then passes itself with its key to
 * DataStore.Enqueue. ApplyScaling does nothing until DataStore.Initialized is true; after that its
 * body runs at most once, guarded by the scaled flag. Background painting goes through WndProc,
 * which fills the client area with the colour in backColor rather than the base control's colour.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion

namespace App.Controls
{
    public class ScaledDatePicker : DateTimePicker
    {
        #region Pembuat

        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        /// <summary>
        /// Colour that WndProc uses to fill the background; the BackColor override reads and writes
        /// this field instead of the base property.
        /// </summary>
        private Color backColor;
        private Color enabledBackColor;
        private Color disabledBackColor;
        private bool scaled;
        /// <summary>
        /// OnValueChanged sets this and OnEnter clears it, so it tells whether Value changed since
        /// the control last gained focus.
        /// </summary>
        private bool valueChanged;
        private DateTime valueOnEnter;
        private int leftOffset;
        private int widthOffset;

        private string controlKey;
        private string hintText;

        public ScaledDatePicker()
        {
            backColor = Color.FromArgb(255, 255, 255);
            enabledBackColor = SystemColors.Window;
            disabledBackColor = Color.FromArgb(255, 255, 208);
            scaled = false;
            valueChanged = false;
            valueOnEnter = DateTime.MinValue;
            leftOffset = 0;
            widthOffset = 0;

            controlKey = Localization.StringTable.CachedString261();
            hintText = Localization.StringTable.GetText4();

            // The control is fully built, with font, format and size set, before it is passed to
            // DataStore.Enqueue.
            InitializeComponent();
            object self = this;
            global::App.DataStore.Enqueue(ref self, controlKey);
        }

        #endregion

        #region Prosedur

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoSize = false;

            CustomFormat = Localization.StringTable.CachedString262();
            Font = new Font(Localization.StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Format = DateTimePickerFormat.Custom;
            Margin = new Padding(2);
            Size = new Size(200, 25);

            ResumeLayout(false);
        }

        #endregion

        #region Properti

        public bool GetEnabledState()
        {
            var result = Enabled;
            return result;
        }

        public void SetEnabledState(bool enabled)
        {
            Enabled = enabled;
        }

        /// <summary>
        /// Setting this stores the colour and calls Invalidate so that the next background paint in
        /// WndProc uses it; the base BackColor is never assigned.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                var result = backColor;
                return result;
            }
            set
            {
                backColor = value;
                Invalidate();
            }
        }

        public Color GetEnabledBackColor()
        {
            var result = enabledBackColor;
            return result;
        }

        public void SetEnabledBackColor(Color color)
        {
            enabledBackColor = color;
        }

        public Color GetDisabledBackColor()
        {
            var result = disabledBackColor;
            return result;
        }

        public void SetDisabledBackColor(Color color)
        {
            disabledBackColor = color;
        }

        /// <summary>
        /// When the control is disabled, Enabled is switched on just long enough to read
        /// base.CreateParams, so the window parameters are built as for an enabled control. Each
        /// switch runs OnEnabledChanged, which resets BackColor along the way.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams;

                if (!Enabled)
                {
                    Enabled = true;
                    createParams = base.CreateParams;
                    Enabled = false;
                }
                else
                    createParams = base.CreateParams;
                CreateParams result = createParams;
                return result;
            }
        }

        public bool GetValueChanged()
        {
            var result = valueChanged;
            return result;
        }

        public DateTime GetValueOnEnter()
        {
            var result = valueOnEnter;
            return result;
        }

        #endregion

        #region Fungsi / Sub

        /// <summary>
        /// Font, height, width, left and top are each saved in an original field before being
        /// replaced with the ScaleHelper result. Because scaled is set at the end, later calls
        /// leave the control as it is.
        /// </summary>
        public void ApplyScaling()
        {
            if (!global::App.DataStore.Initialized) return;

            if (!scaled)
            {
                // The new font keeps the current style and unit but takes its family name from
                // Translator.CodePrefix.
                var fontName = global::App.Translator.CodePrefix;

                originalFontSize = Font.Size;
                float newSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
                Font = new Font(fontName, newSize, Font.Style, Font.Unit);

                originalHeight = Height;
                Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);

                originalWidth = Width;
                // The stored width offset is subtracted only while AppConfig.IsBusy is true; for
                // example, a width of 200 with an offset of 20 is scaled from 180.
                if (global::App.AppConfig.IsBusy)
                    originalWidth -= GetWidthOffset();
                Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);

                originalLeft = Left;
                if (global::App.AppConfig.IsBusy)
                    originalLeft -= GetLeftOffset();
                // Position goes through ScaleValue, while height and width go through ScaleEdge.
                Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);

                originalTop = Top;
                Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);

                scaled = true;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (Enabled)
                BackColor = enabledBackColor;
            else
                BackColor = disabledBackColor;
        }

        /// <summary>
        /// The value is captured before base.OnEnter, so Enter handlers already see the new
        /// valueOnEnter and a cleared valueChanged flag.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            valueOnEnter = Value;
            valueChanged = false;
            base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The Enter key never reaches the base control: the cached string is sent through
            // SendKeys instead, and the key is marked handled.
            if (e.KeyChar == '\r')
            {
                SendKeys.Send(Localization.StringTable.CachedString245());
                e.Handled = true;
            }
            else
                base.OnKeyPress(e);
        }

        /// <summary>
        /// While AppConfig.IsLoaded is true, base.OnValidating is skipped, so no Validating
        /// handlers run for this control.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (global::App.AppConfig.IsLoaded)
                return;

            base.OnValidating(e);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // The flag is set before base.OnValueChanged, so ValueChanged handlers already read
            // GetValueChanged as true.
            valueChanged = true;
            base.OnValueChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible)
            {
                // For a disabled control, Enabled is toggled on and then off, which runs
                // OnEnabledChanged twice; BackColor is then set again from the final Enabled
                // state.
                if (!Enabled)
                {
                    Enabled = true;
                    Enabled = false;
                }

                if (Enabled)
                    BackColor = enabledBackColor;
                else
                    BackColor = disabledBackColor;
            }
        }

        public int GetLeftOffset()
        {
            var result = leftOffset;
            return result;
        }

        public void SetLeftOffset(int offset)
        {
            leftOffset = offset;
        }

        public int GetWidthOffset()
        {
            var result = widthOffset;
            return result;
        }

        public void SetWidthOffset(int offset)
        {
            widthOffset = offset;
        }

        public string GetHintText()
        {
            var result = hintText;
            return result;
        }

        public void SetHintText(string text)
        {
            hintText = text;
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Message 10 is dropped without reaching the base window procedure.
                case 10:
                    break;
                // For message 20, WParam is used as a device context and the whole client
                // rectangle is filled with backColor; the base handler is not called for this
                // message.
                case 20:
                    var graphics = Graphics.FromHdc(m.WParam);
                    graphics.FillRectangle(new SolidBrush(backColor), ClientRectangle);
                    graphics.Dispose();
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion
    }
}
