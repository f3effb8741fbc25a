/*
 * A Panel that holds enabled and disabled back colors and applies the matching one when Enabled
 * changes or the panel becomes visible. It enqueues itself in DataStore when built, and
 * ApplyScaling scales its size and position once, after DataStore is initialized; the font is not
 * changed. Unlike ThemedNumericUpDown, the color writers only store the value, so a new color
 * shows up at the next enable change or show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;
using Localization;


namespace App.Controls
{
    public class ThemedPanel : Panel
    {

        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        private Color enabledBackColor;
        private Color disabledBackColor;
        private bool isScaled;
        /// <summary>
        /// While AppConfig.IsBusy, scaling subtracts storedMarginZ from the width and storedMarginY
        /// from the left; storedMarginX is used only through its accessors.
        /// </summary>
        private int storedMarginX;
        private int storedMarginY;
        private int storedMarginZ;
        private string controlKey;
        public ThemedPanel()
        {
            enabledBackColor = SystemColors.Window;
            disabledBackColor = Color.FromArgb(255, 255, 208);
            isScaled = false;
            storedMarginX = 0;
            storedMarginY = 0;
            storedMarginZ = 0;
            controlKey = StringTable.CachedString282();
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
            this.Name = StringTable.CachedString282();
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
        /// Stores the color only; OnEnabledChanged or OnVisibleChanged applies it later.
        /// </summary>
        public void WriteEnabledBackColor(Color Value)
        {
            enabledBackColor = Value;
        }
        public Color ReadDisabledBackColor()
        {
            Color f = disabledBackColor;
            return f;
        }
        public void WriteDisabledBackColor(Color Value)
        {
            disabledBackColor = Value;
        }
        /// <summary>
        /// Builds the parameters of an enabled panel while disabled, the same way as
        /// ThemedNumericUpDown; each toggle raises OnEnabledChanged.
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
        public int ReadStoredMarginX()
        {
            int f = storedMarginX;
            return f;
        }
        public void WriteStoredMarginX(int Value)
        {
            storedMarginX = Value;
        }
        /// <summary>
        /// Runs once, and only after DataStore.Initialized. Layout is suspended while height,
        /// width, left and top are each saved and replaced by the ScaleHelper result.
        /// </summary>
        public void ApplyScaling()
        {
            if (!DataStore.Initialized)
                return;

            if (isScaled)
                return;
            this.SuspendLayout();
            originalHeight = this.Height;
            this.Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
            originalWidth = this.Width;
            // The margin is subtracted before saving and scaling, so originalWidth holds the
            // reduced width.
            if (AppConfig.IsBusy)
                originalWidth -= this.ReadStoredMarginZ();
            this.Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
            originalLeft = this.Left;
            if (AppConfig.IsBusy)
                originalLeft -= this.ReadStoredMarginY();
            this.Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
            originalTop = this.Top;
            this.Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
            this.ResumeLayout(true);
            isScaled = true;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.BackColor = enabledBackColor;
            }
            else
            {
                this.BackColor = disabledBackColor;
            }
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
        /// A panel shown disabled is toggled on and off, raising EnabledChanged twice, and then
        /// gets the back color for its final state.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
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
                    this.BackColor = enabledBackColor;
                }
                else
                {
                    this.BackColor = disabledBackColor;
                }
            }
        }
        /// <summary>
        /// Returns originalWidth: the width before scaling, minus storedMarginZ when busy, and 0 if
        /// ApplyScaling has not yet run.
        /// </summary>
        public int ReadScaledWidth()
        {
            int f = originalWidth;
            return f;
        }
        public int ReadStoredMarginY()
        {
            int f = storedMarginY;
            return f;
        }
        public void WriteStoredMarginY(int Value)
        {
            storedMarginY = Value;
        }
        public int ReadStoredMarginZ()
        {
            int f = storedMarginZ;
            return f;
        }
        public void WriteStoredMarginZ(int Value)
        {
            storedMarginZ = Value;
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
