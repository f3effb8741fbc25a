/*
 * A picture box that switches among four stored images (enabled, disabled, pressed and hover)
 * according to Enabled and mouse events. It can also rescale its font, size and position once,
 * after DataStore.Initialized is true. The constructor builds it and enqueues it with its key in
 * DataStore. ApplyPictureScaling ends by showing the enabled or disabled image, so the stored
 * images appear only after that call or after an Enabled or mouse event.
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
    public class ScaledPictureBox : PictureBox
    {
        #region Pembuat

        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        private bool scaled;
        /// <summary>
        /// These images are only stored until something assigns them to Image; an image never set
        /// is null, and assigning null clears the picture.
        /// </summary>
        private Image disabledImage;
        private Image pressedImage;
        private Image enabledImage;
        private Image hoverImage;
        private int leftOffset;
        private int widthOffset;

        private string controlKey;

        public ScaledPictureBox()
        {
            scaled = false;
            leftOffset = 0;
            widthOffset = 0;

            controlKey = Localization.StringTable.CachedString264();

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
            Name = Localization.StringTable.CachedString264();
            Size = new Size(200, 22);
            ResumeLayout(false);
        }

        #endregion

        #region Properti

        public Image GetDisabledImage()
        {
            var result = disabledImage;
            return result;
        }

        public void SetDisabledImage(Image image)
        {
            disabledImage = image;
        }

        public Image GetPressedImage()
        {
            var result = pressedImage;
            return result;
        }

        public void SetPressedImage(Image image)
        {
            pressedImage = image;
        }

        public Image GetEnabledImage()
        {
            var result = enabledImage;
            return result;
        }

        public void SetEnabledImage(Image image)
        {
            enabledImage = image;
        }

        public Image GetHoverImage()
        {
            var result = hoverImage;
            return result;
        }

        public void SetHoverImage(Image image)
        {
            hoverImage = image;
        }

        #endregion

        #region Fungsi / Sub

        /// <summary>
        /// Runs its body at most once, guarded by scaled; each size and position is saved in its
        /// original field before scaling. The left and width offsets are subtracted only while
        /// AppConfig.IsBusy is true.
        /// </summary>
        public void ApplyPictureScaling()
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

                // After resizing, the starting image is chosen from the current Enabled state.
                if (Enabled)
                    Image = enabledImage;
                else
                    Image = disabledImage;

                scaled = true;
            }
        }

        /// <summary>
        /// The image is swapped before base.OnEnabledChanged, so EnabledChanged handlers already
        /// see the new image.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (Enabled)
                Image = enabledImage;
            else
                Image = disabledImage;

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Pressing shows pressedImage, entering shows hoverImage, and releasing or leaving returns
        /// to enabledImage. Each swap happens before the base handler raises the event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Image = pressedImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Image = hoverImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Image = enabledImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Image = enabledImage;
            base.OnMouseUp(e);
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

        /// <summary>
        /// These offsets are used only by ApplyPictureScaling and only while AppConfig.IsBusy is
        /// true.
        /// </summary>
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

        #endregion
    }
}
