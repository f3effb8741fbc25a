/*
 * A form base that rescales its font and client size once, by the ratio RetryLimit / BatchSize
 * from DataStore, then recentres itself when needed and translates its title. The constructor
 * creates a ToolTip owned by the components container and enqueues the form with its key in
 * DataStore. OnLoad runs DataStore.ProcessPending and Utilities.SortDataItems before the base Load
 * handlers. CaptureWindowImage renders the form to a bitmap, optionally cropped to the client
 * area. WndProc lets CanCloseForm block one particular system message.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion

#pragma warning disable 169

namespace App.Controls
{
    public class ScaledForm : Form
    {
        #region Pembuat

        private float originalFontSize;
        private int designWidth;
        private int designHeight;
        private int originalLeft;
        private int originalTop;
        /// <summary>
        /// When true, ApplyFormScaling replaces a non-empty Text with its translation.
        /// </summary>
        private bool appendTitleSuffix;
        /// <summary>
        /// Design-time client size read by ApplyFormScaling. Both values start at 0 and are set
        /// only through SetClientHeight and SetClientWidth, never from the current ClientSize.
        /// </summary>
        private int clientHeight;
        private int clientWidth;
        private bool scaled;
        private int exitCode;

        private string controlKey;

        /// <summary>
        /// GetToolTipControl exposes this ToolTip; ScaledLabel calls that method on the object
        /// Utilities.ResolveTargetObject returns and puts its hint text on the result.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolTipControl")]
        private ToolTip toolTip;

        internal virtual ToolTip GetToolTipControl()
        {
            var result = toolTip;
            return result;
        }

        /// <summary>
        /// Synchronized makes the setter lock on the form instance, so two threads cannot assign
        /// the tooltip at the same moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetToolTipControl(ToolTip control)
        {
            toolTip = control;
        }

        private IContainer components;

        public ScaledForm()
        {
            appendTitleSuffix = true;
            clientHeight = 0;
            clientWidth = 0;
            scaled = false;
            exitCode = 0;

            controlKey = Localization.StringTable.CachedString263();

            InitializeComponent();
            object self = this;
            global::App.DataStore.Enqueue(ref self, controlKey);
        }

        #endregion

        #region Prosedur

        private void InitializeComponent()
        {
            components = new Container();
            SetToolTipControl(new ToolTip(components));

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(292, 260);
            Font = new Font(Localization.StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Name = Localization.StringTable.CachedString263();
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        #endregion

        #region Properti

        /// <summary>
        /// Returns true here; derived forms can override it to stop the message that WndProc
        /// filters from reaching the base handler.
        /// </summary>
        public virtual bool CanCloseForm()
        {
            var result = true;
            return result;
        }

        public bool GetAppendTitleSuffix()
        {
            var result = appendTitleSuffix;
            return result;
        }

        public void SetAppendTitleSuffix(bool append)
        {
            appendTitleSuffix = append;
        }

        public int GetClientHeight()
        {
            var result = clientHeight;
            return result;
        }

        public void SetClientHeight(int height)
        {
            clientHeight = height;
        }

        public int GetClientWidth()
        {
            var result = clientWidth;
            return result;
        }

        public void SetClientWidth(int width)
        {
            clientWidth = width;
        }

        #endregion

        #region Fungsi / Sub

        public Bitmap CaptureFormImage()
        {
            var result = CaptureWindowImage(true);
            return result;
        }

        /// <summary>
        /// DrawToBitmap draws the whole window, including border and title. When wholeWindow is
        /// false, only the client area is copied out of that image into a bitmap of ClientSize.
        /// </summary>
        public Bitmap CaptureWindowImage(bool wholeWindow)
        {
            var width = Width;
            var height = Height;
            var fullImage = new Bitmap(width, height);
            DrawToBitmap(fullImage, new Rectangle(0, 0, width, height));

            Bitmap result;

            if (wholeWindow)
                result = fullImage;
            else
            {
                var clientSize = ClientSize;
                width = clientSize.Width;
                clientSize = ClientSize;
                height = clientSize.Height;
                var clientImage = new Bitmap(width, height);
                var origin = new Point(0, 0);
                // The client origin in screen coordinates, minus the form's Left and Top, gives
                // the left border width and the height of the top border and title. For example,
                // an origin of (108, 231) with Left 100 and Top 200 crops from (8, 31).
                origin = PointToScreen(origin);
                var offsetX = origin.X - Left;
                var offsetY = origin.Y - Top;
                var graphics = Graphics.FromImage(clientImage);
                graphics.DrawImage(fullImage, 0, 0, new Rectangle(offsetX, offsetY, width, height), GraphicsUnit.Pixel);
                result = clientImage;
            }
            return result;
        }

        /// <summary>
        /// Returns at once until DataStore.Initialized is true, and the scaled flag makes every
        /// call after a completed run do nothing. Layout stays suspended for the whole resize and
        /// is resumed with a layout pass at the end.
        /// </summary>
        public void ApplyFormScaling()
        {
            if (!global::App.DataStore.Initialized) return;

            if (!scaled)
            {
                SuspendLayout();
                var fontName = global::App.Translator.CodePrefix;

                originalFontSize = Font.Size;
                // The font size is multiplied by RetryLimit and divided by BatchSize, the same
                // ratio the client size uses below.
                float newSize = Font.Size*global::App.DataStore.RetryLimit/global::App.DataStore.BatchSize;
                Font = new Font(fontName, newSize, Font.Style, Font.Unit);

                designWidth = clientWidth;
                designHeight = clientHeight;
                originalLeft = Left;
                originalTop = Top;

                // While AppConfig.IsBusy is true, the value stored by SetExitCode is taken off the
                // design width before scaling.
                if (global::App.AppConfig.IsBusy)
                    designWidth -= GetExitCode();
                // One is added before scaling and subtracted after rounding. With a ratio of 1.25,
                // a design width of 292 gives Math.Round(293 × 1.25) − 1 = Math.Round(366.25) − 1
                // = 365.
                ClientSize = new Size((int) Math.Round((designWidth + 1d)*global::App.DataStore.RetryLimit/global::App.DataStore.BatchSize) - 1,
                                      (int) Math.Round((designHeight + 1d)*global::App.DataStore.RetryLimit/global::App.DataStore.BatchSize) - 1);
                // A CenterScreen form is always recentred on the working area after resizing. Any
                // other form is recentred only if its right edge passes the working-area width or
                // its bottom edge passes the working-area height. For example, a working-area
                // width of 1920 and a form Width of 400 give Left 760.
                if (StartPosition == FormStartPosition.CenterScreen)
                {
                    Left = (int) Math.Round((SystemInformation.WorkingArea.Width - Width)/2d);
                    Top = (int) Math.Round((SystemInformation.WorkingArea.Height - Height)/2d);
                }
                else
                {
                    if (Left + Width > SystemInformation.WorkingArea.Width)
                    {
                        Left = (int) Math.Round((SystemInformation.WorkingArea.Width - Width)/2d);
                        Top = (int) Math.Round((SystemInformation.WorkingArea.Height - Height)/2d);
                    }
                    else
                    {
                        if (Top + Height > SystemInformation.WorkingArea.Height)
                        {
                            Left = (int) Math.Round((SystemInformation.WorkingArea.Width - Width)/2d);
                            Top = (int) Math.Round((SystemInformation.WorkingArea.Height - Height)/2d);
                        }
                    }
                }

                // The translation key is the object path plus a cached suffix; the current text
                // and AppConfig.LastFileName are passed along with it.
                if (appendTitleSuffix && Strings.Len(Text) != 0)
                    Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);

                ResumeLayout(true);
                scaled = true;
            }
        }

        /// <summary>
        /// Pending DataStore work and item sorting finish before base.OnLoad, so Load event
        /// handlers see their result.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            global::App.DataStore.ProcessPending();
            global::App.Utilities.SortDataItems(this);
            base.OnLoad(e);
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

        public int GetExitCode()
        {
            var result = exitCode;
            return result;
        }

        public void SetExitCode(int code)
        {
            exitCode = code;
        }

        protected override void WndProc(ref Message m)
        {
            // Message 274 with WParam 61536 reaches the base window procedure only when
            // CanCloseForm returns true; otherwise it is dropped. Every other message passes
            // straight through.
            if (m.Msg == 274 && m.WParam.ToInt32() == 61536)
            {
                if (CanCloseForm())
                    base.WndProc(ref m);
            }
            else
                base.WndProc(ref m);
        }

        #endregion
    }
}
