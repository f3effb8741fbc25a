/*
 * A tab control that, once DataStore.Initialized is true, rescales its font, size, position and
 * tab item size and translates its Text, then never scales again. The constructor builds the
 * control and enqueues it with its key in DataStore. The left and width offsets, set through
 * SetLeftOffset and SetWidthOffset, are subtracted before scaling only while AppConfig.IsBusy is
 * true.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion

namespace App.Controls
{
    public class ScaledTabControl : TabControl
    {
        #region Pembuat

        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        private int originalItemHeight;
        private int originalItemWidth;
        private bool appendTitleSuffix;
        private bool scaled;
        private int leftOffset;
        private int widthOffset;

        private string controlKey;
        /// <summary>
        /// Stored and returned only; nothing in this class shows it.
        /// </summary>
        private string hintText;

        public ScaledTabControl()
        {
            appendTitleSuffix = true;
            scaled = false;
            leftOffset = 0;
            widthOffset = 0;

            controlKey = Localization.StringTable.CachedString265();
            hintText = Localization.StringTable.GetText4();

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
            Font = new Font(Localization.StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(2);
            Name = Localization.StringTable.CachedString265();
            Size = new Size(200, 200);
            ResumeLayout(false);
        }

        #endregion

        #region Properti

        public bool GetAppendTitleSuffix()
        {
            var result = appendTitleSuffix;
            return result;
        }

        public void SetAppendTitleSuffix(bool append)
        {
            appendTitleSuffix = append;
        }

        #endregion

        #region Fungsi / Sub

        /// <summary>
        /// Guarded by scaled, so the body runs at most once. Originals are saved before each value
        /// is replaced, size goes through ScaleEdge, and position goes through ScaleValue.
        /// </summary>
        public void ApplyTabScaling()
        {
            if (!global::App.DataStore.Initialized) return;

            if (!scaled)
            {
                var fontName = global::App.Translator.CodePrefix;

                originalFontSize = Font.Size;
                float newSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
                Font = new Font(fontName, newSize, Font.Style, Font.Unit);

                originalHeight = Height;
                Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);

                originalWidth = Width;
                if (global::App.AppConfig.IsBusy)
                    originalWidth -= GetWidthOffset();
                Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);

                originalLeft = Left;
                if (global::App.AppConfig.IsBusy)
                    originalLeft -= GetLeftOffset();
                Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);

                originalTop = Top;
                Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);

                // Both item dimensions are read before ItemSize is replaced, because a new Size
                // sets width and height together; each is scaled on its own by ScaleEdge.
                originalItemHeight = ItemSize.Height;

                originalItemWidth = ItemSize.Width;

                ItemSize = new Size(ScaleHelper.ScaleEdge(originalItemWidth, ScaleHelper.ScaleMode.Linear), ScaleHelper.ScaleEdge(originalItemHeight, ScaleHelper.ScaleMode.Linear));

                // Translated only when appendTitleSuffix is true and Text is non-empty, with the
                // object path plus a cached suffix as the key.
                if (appendTitleSuffix && Strings.Len(Text) != 0)
                    Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);

                scaled = true;
            }
        }

        /// <summary>
        /// While AppConfig.IsLoaded is true, Validating handlers are not raised.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (global::App.AppConfig.IsLoaded)
                return;

            base.OnValidating(e);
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

        #endregion
    }
}
