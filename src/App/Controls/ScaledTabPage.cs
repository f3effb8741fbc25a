/*
 * A tab page that, once DataStore.Initialized is true, scales only its font and translates its
 * Text; it keeps no size or position fields. The constructor builds the page and enqueues it with
 * its key in DataStore. When its handle is created, Utilities.SortDataItems runs on the page
 * before the base handler.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion

namespace App.Controls
{
    public class ScaledTabPage : TabPage
    {
        #region Pembuat

        private float originalFontSize;
        private bool appendTitleSuffix;
        private bool scaled;

        private string controlKey;
        /// <summary>
        /// Stored and returned only; this class never shows it.
        /// </summary>
        private string hintText;

        public ScaledTabPage()
        {
            appendTitleSuffix = true;
            scaled = false;

            controlKey = Localization.StringTable.CachedString266();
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
            Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9.0F, System.Drawing.FontStyle.Regular,
                                           System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(2);
            Name = Localization.StringTable.CachedString266();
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
        /// Runs its body at most once, guarded by scaled. The font keeps its style and unit but
        /// takes the family name from Translator.CodePrefix.
        /// </summary>
        public void ApplyTabPageScaling()
        {
            if (!global::App.DataStore.Initialized) return;

            if (!scaled)
            {
                var fontName = global::App.Translator.CodePrefix;

                originalFontSize = Font.Size;
                float newSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
                Font = new System.Drawing.Font(fontName, newSize, Font.Style, Font.Unit);

                // An empty Text, or appendTitleSuffix set to false, leaves the title untranslated.
                if (appendTitleSuffix && Strings.Len(Text) != 0)
                    Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);

                scaled = true;
            }
        }

        /// <summary>
        /// Sorting runs before base.OnHandleCreated, so HandleCreated handlers see the sorted
        /// items.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            global::App.Utilities.SortDataItems(this);
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// While AppConfig.IsLoaded is true, base.OnValidating is skipped and no Validating
        /// handlers run.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (global::App.AppConfig.IsLoaded)
                return;

            base.OnValidating(e);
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
