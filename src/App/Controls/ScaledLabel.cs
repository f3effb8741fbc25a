/*
 * A label that, once DataStore.Initialized is true, rescales its font, size and position through
 * ScaleHelper, translates its text and hint, and shows the hint as a tooltip. The constructor
 * builds the label and enqueues it with its key in DataStore. Before scaling, SetHintText only
 * stores the hint; after scaling it also pushes the hint to the tooltip.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion

namespace App.Controls
{
    public class ScaledLabel : Label
    {
        #region Pembuat

        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        /// <summary>
        /// Controls whether ApplyLabelScaling translates Text and hintText.
        /// </summary>
        private bool appendTitleSuffix;
        private bool scaled;
        private int leftOffset;
        private int widthOffset;

        private string controlKey;
        /// <summary>
        /// Starts as GetText4 from the string table; it is shown as a tooltip only when non-empty.
        /// </summary>
        private string hintText;

        public ScaledLabel()
        {
            appendTitleSuffix = true;
            scaled = false;
            leftOffset = 0;
            widthOffset = 0;

            controlKey = Localization.StringTable.CachedString267();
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
            Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular,
                                           System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(2);
            Name = Localization.StringTable.CachedString267();
            Size = new System.Drawing.Size(200, 20);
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
        /// A one-shot step guarded by scaled. Each dimension is saved in its original field first.
        /// Offsets are subtracted only while AppConfig.IsBusy is true, and position uses ScaleValue
        /// while size uses ScaleEdge.
        /// </summary>
        public void ApplyLabelScaling()
        {
            if (!global::App.DataStore.Initialized) return;

            if (!scaled)
            {
                var fontName = global::App.Translator.CodePrefix;

                originalFontSize = Font.Size;
                float newSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
                Font = new System.Drawing.Font(fontName, newSize, Font.Style, Font.Unit);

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

                // Text and hint are translated with the same key and AppConfig.LastFileName; an
                // empty string is left as it is.
                if (appendTitleSuffix && Strings.Len(Text) != 0)
                    Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);

                if (appendTitleSuffix && Strings.Len(hintText) != 0)
                    hintText = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), hintText, global::App.AppConfig.LastFileName);

                // The tooltip belongs to the object Utilities.ResolveTargetObject returns for this
                // label; an empty hint sets no tooltip here.
                if (Strings.Len(hintText) != 0)
                    global::App.Utilities.ResolveTargetObject(this).GetToolTipControl().SetToolTip(this, hintText);

                scaled = true;
            }
        }

        /// <summary>
        /// While AppConfig.IsLoaded is true, Validating handlers are not raised for this label.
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

        /// <summary>
        /// Before ApplyLabelScaling has run, the text is only stored and shown later. Afterwards
        /// the tooltip is updated at once with the text as given, without translation.
        /// </summary>
        public void SetHintText(string text)
        {
            hintText = text;

            if (scaled)
                global::App.Utilities.ResolveTargetObject(this).GetToolTipControl().SetToolTip(this, hintText);
        }

        #endregion
    }
}
