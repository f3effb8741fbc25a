/*
 * A PictureBox that enqueues itself in DataStore under its key when built, and scales its height,
 * width, left and top once in ApplyScaling after DataStore reports it is initialized. While
 * AppConfig.IsBusy, storedMarginY is subtracted from the width and storedMarginX from the left
 * before scaling, and the reduced values are kept in the original* fields.
 */
using System.Drawing;
using System.Windows.Forms;
using App;
using Localization;


namespace App.Controls
{
    public class ThemedPictureBox : PictureBox
    {

        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        private bool isScaled;
        private int storedMarginX;
        private int storedMarginY;
        private string controlKey;
        public ThemedPictureBox()
        {
            isScaled = false;
            storedMarginX = 0;
            storedMarginY = 0;
            controlKey = StringTable.CachedString283();
            InitializeComponent();
            object self = this;
            DataStore.Enqueue(ref self, controlKey);
        }

        /// <summary>
        /// Property setup runs between BeginInit and EndInit, and layout stays suspended until it
        /// is done.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.BackgroundImageLayout = ImageLayout.None;
            this.InitialImage = null;
            this.Margin = new Padding(2);
            this.Size = new System.Drawing.Size(200, 22);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stops early until DataStore.Initialized, and after the first complete pass; isScaled is
        /// set only at the end.
        /// </summary>
        public void ApplyScaling()
        {
            if (!DataStore.Initialized)
                return;

            if (isScaled)
                return;
            originalHeight = this.Height;
            this.Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
            originalWidth = this.Width;
            // Width 120 with storedMarginY 20 while busy keeps 100 as originalWidth and scales
            // 100.
            if (AppConfig.IsBusy)
                originalWidth -= this.ReadStoredMarginY();
            this.Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
            originalLeft = this.Left;
            if (AppConfig.IsBusy)
                originalLeft -= this.ReadStoredMarginX();
            this.Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
            originalTop = this.Top;
            this.Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
            isScaled = true;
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
        public int ReadStoredMarginX()
        {
            int f = storedMarginX;
            return f;
        }
        public void WriteStoredMarginX(int Value)
        {
            storedMarginX = Value;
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
    }
}
