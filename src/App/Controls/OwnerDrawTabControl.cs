/*
 * Draws each tab itself as a gradient strip in the page's accent colour, with its title and, where
 * the page's TextInfo.UseAlternate is set, an icon at the right edge. A click on that icon of an
 * already selected tab raises the click handlers. Every page is assumed to be a CustomTabPage:
 * pages are told when they are selected or deselected, and they take accent brushes from a
 * ten-colour cycle. ApplyScaling sets DrawMode to OwnerDrawFixed, which WinForms needs before it
 * calls OnDrawItem. A left-button drag of more than two pixels on a selected page whose
 * TextInfo.Hidden is set starts a copy drag carrying that TabTextInfo.
 */
namespace App.Controls
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class OwnerDrawTabControl : TabControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TabPageClickHandler tabPageClick;
        /// <summary>
        /// These original fields keep the size and position from before ApplyScaling, with
        /// TabSpacing and TabOffset already subtracted if AppConfig.IsBusy was set.
        /// </summary>
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        private int originalItemHeight;
        private int originalItemWidth;
        /// <summary>
        /// Guards ApplyScaling so an already scaled control is not scaled again.
        /// </summary>
        private bool isScaled;
        private int tabOffset;
        private int tabSpacing;
        private string controlName;
        /// <summary>
        /// Position 0 to 9 of the next colour NextBrush returns; shared by all pages of this
        /// control.
        /// </summary>
        private int brushIndex;
        private string itemLabel;
        /// <summary>
        /// Set on a left press and cleared on release or once a drag starts, so one press starts at
        /// most one drag.
        /// </summary>
        private bool dragPending;
        private int dragStartX;
        private int dragStartY;
        /// <summary>
        /// Selected index captured in WndProc before default handling of message 0x201;
        /// OnMouseClick compares it with the current selection.
        /// </summary>
        private int mouseDownIndex;

        /// <summary>
        /// Adds a handler without a lock. The delegate is combined with the value read, and
        /// CompareExchange stores the result only if the field still holds that value. Otherwise
        /// the loop retries with the newer value, so concurrent adds and removes are not lost.
        /// </summary>
        public void AddClickHandler(TabPageClickHandler handler)
        {
            TabPageClickHandler current = tabPageClick;
            TabPageClickHandler previous;
            do
            {
                previous = current;
                TabPageClickHandler combined = (TabPageClickHandler) Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange<TabPageClickHandler>(ref tabPageClick, combined, previous);
            }
            while ((object) current != (object) previous);
        }

        /// <summary>
        /// Same retry loop as AddClickHandler, using Delegate.Remove; removing a handler that is
        /// not in the list leaves the list unchanged.
        /// </summary>
        public void RemoveClickHandler(TabPageClickHandler handler)
        {
            TabPageClickHandler current = tabPageClick;
            TabPageClickHandler previous;
            do
            {
                previous = current;
                TabPageClickHandler remaining = (TabPageClickHandler) Delegate.Remove(previous, handler);
                current = Interlocked.CompareExchange<TabPageClickHandler>(ref tabPageClick, remaining, previous);
            }
            while ((object) current != (object) previous);
        }

        public OwnerDrawTabControl(string fontName, float fontSize)
        {
            this.isScaled = false;
            this.tabOffset = 0;
            this.tabSpacing = 0;
            this.controlName = Localization.StringTable.CachedString288();
            this.brushIndex = 0;
            this.itemLabel = Localization.StringTable.GetText4();
            this.dragPending = false;
            this.dragStartX = 0;
            this.dragStartY = 0;
            this.mouseDownIndex = 0;
            this.InitializeComponent();
            base.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            // Passed through a local object because DataStore.Enqueue takes it by reference.
            object self = this;
            DataStore.Enqueue(ref self, this.controlName);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoSize = false;
            base.Margin = new Padding(2);
            base.Name = Localization.StringTable.CachedString288();
            base.Size = new Size(200, 200);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns colours in a fixed cycle of ten and advances the index, wrapping from 9 back to
        /// 0. The first call gives Pink, the tenth GreenYellow and the eleventh Pink again.
        /// CustomTabPage.ApplyAccentBrush calls it once per page, so pages get colours in the order
        /// they apply them.
        /// </summary>
        public Brush NextBrush()
        {
            Brush brush = null;
            switch (this.brushIndex)
            {
                case 0:
                    brush = Brushes.Pink;
                    break;

                case 1:
                    brush = Brushes.Yellow;
                    break;

                case 2:
                    brush = Brushes.LightGreen;
                    break;

                case 3:
                    brush = Brushes.LightBlue;
                    break;

                case 4:
                    brush = Brushes.Red;
                    break;

                case 5:
                    brush = Brushes.Violet;
                    break;

                case 6:
                    brush = Brushes.YellowGreen;
                    break;

                case 7:
                    brush = Brushes.RosyBrown;
                    break;

                case 8:
                    brush = Brushes.Tomato;
                    break;

                case 9:
                    brush = Brushes.GreenYellow;
                    break;
            }
            // brushIndex is at most 9 before this add, so the checked add cannot overflow, and the
            // wrap below keeps it between 0 and 9.
            this.brushIndex = checked(this.brushIndex + 1);
            if (this.brushIndex > 9)
            {
                this.brushIndex = 0;
            }
            return brush;
        }

        /// <summary>
        /// Scales size, position and tab item size once, and only after DataStore.Initialized is
        /// true; the values from before scaling are kept in the original fields. Edges (height,
        /// width, item size) go through ScaleEdge and positions (left, top) through ScaleValue.
        /// </summary>
        public void ApplyScaling()
        {
            if (!DataStore.Initialized || this.isScaled)
            {
                return;
            }
            this.originalHeight = base.Height;
            base.Height = ScaleHelper.ScaleEdge(this.originalHeight, ScaleHelper.ScaleMode.Linear);
            this.originalWidth = base.Width;
            // When AppConfig.IsBusy is set, TabSpacing and TabOffset are taken off the width and
            // left before scaling, so the scaled values and the stored originals exclude them.
            if (AppConfig.IsBusy)
            {
                this.originalWidth = checked(this.originalWidth - this.TabSpacing);
            }
            base.Width = ScaleHelper.ScaleEdge(this.originalWidth, ScaleHelper.ScaleMode.Linear);
            this.originalLeft = base.Left;
            if (AppConfig.IsBusy)
            {
                this.originalLeft = checked(this.originalLeft - this.TabOffset);
            }
            base.Left = ScaleHelper.ScaleValue(this.originalLeft, ScaleHelper.ScaleMode.Linear);
            this.originalTop = base.Top;
            base.Top = ScaleHelper.ScaleValue(this.originalTop, ScaleHelper.ScaleMode.Linear);
            Size itemSize = base.ItemSize;
            this.originalItemHeight = itemSize.Height;
            this.originalItemWidth = itemSize.Width;
            base.ItemSize = new Size(ScaleHelper.ScaleEdge(this.originalItemWidth, ScaleHelper.ScaleMode.Linear), ScaleHelper.ScaleEdge(this.originalItemHeight, ScaleHelper.ScaleMode.Linear));
            // OnDrawItem is only called in an owner-draw mode, and this control switches it on
            // only here.
            base.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.isScaled = true;
        }

        protected override void OnDeselected(TabControlEventArgs e)
        {
            // The page losing the selection has its session menus cleared before base handling
            // raises Deselected.
            if (e.TabPage != null)
            {
                ((CustomTabPage) e.TabPage).CloseSession();
            }
            base.OnDeselected(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Renders into an off-screen bitmap the size of the tab and copies it to the target at
            // the end, so the coordinates below are relative to the tab's top-left corner.
            CustomTabPage page = (CustomTabPage) base.TabPages[e.Index];
            StringFormat format = new StringFormat();
            Rectangle tabRect = base.GetTabRect(e.Index);
            Image buffer = new Bitmap(tabRect.Width, tabRect.Height);
            Graphics graphics = Graphics.FromImage(buffer);
            RectangleF bounds = new RectangleF(0f, 0f, tabRect.Width, (float) tabRect.Height);
            GraphicsPath textPath = new GraphicsPath();
            Bitmap activeIcon;
            Bitmap inactiveIcon;
            int iconSize;
            // Icon size is the largest of 32, 28, 24 or 20 that fits within 70% of the tab height,
            // else 16. A 40-pixel tab gives 28; a 30-pixel tab gives 21, so 20. OnMouseClick
            // repeats this choice so its hit area matches the drawn icon.
            if (tabRect.Height * 0.7 >= 32d)
            {
                activeIcon = AppResources.GetBitmap11();
                inactiveIcon = AppResources.GetBitmap16();
                iconSize = 32;
            }
            else if (tabRect.Height * 0.7 >= 28d)
            {
                activeIcon = AppResources.GetBitmap10();
                inactiveIcon = AppResources.GetBitmap15();
                iconSize = 28;
            }
            else if (tabRect.Height * 0.7 >= 24d)
            {
                activeIcon = AppResources.GetBitmap09();
                inactiveIcon = AppResources.GetBitmap14();
                iconSize = 24;
            }
            else if (tabRect.Height * 0.7 >= 20d)
            {
                activeIcon = AppResources.GetBitmap08();
                inactiveIcon = AppResources.GetBitmap13();
                iconSize = 20;
            }
            else
            {
                activeIcon = AppResources.GetBitmap07();
                inactiveIcon = AppResources.GetBitmap12();
                iconSize = 16;
            }
            // Right-aligns the icon with a 4-pixel margin and centres it vertically: for a
            // 30-pixel tab and a 20-pixel icon, iconY is 30 - 20 - 5 = 5.
            int iconX = checked(tabRect.Width - iconSize - 4);
            int iconY = checked(tabRect.Height - iconSize - (int) Math.Round((double) ((tabRect.Height - iconSize) / 2.0)));
            FontFamily fontFamily = new FontFamily(Translator.CodePrefix);
            float emSize = AppConfig.FontSize;
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Word;
            // The title starts 5 pixels in and 4 down and is centred vertically in the remaining
            // height.
            RectangleF textRect = new RectangleF(5f, 4f, bounds.Width, bounds.Height - 4f);
            textPath.AddString(page.Title, fontFamily, 0, emSize, textRect, format);
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Vertical gradient from the page's accent colour at the top to white at the bottom.
            graphics.FillRectangle(new LinearGradientBrush(bounds, new Pen(page.AccentBrush).Color, Color.FromArgb(0xff, 0xff, 0xff), LinearGradientMode.Vertical), bounds);
            // With no selection SelectedIndex is -1, so every tab draws its title in gray.
            bool isSelected = base.SelectedIndex >= 0 && base.SelectedIndex == e.Index;
            if (isSelected)
            {
                graphics.FillPath(Brushes.Black, textPath);
                graphics.DrawPath(new Pen(Color.Black, 1f), textPath);
            }
            else
            {
                graphics.FillPath(Brushes.Gray, textPath);
                graphics.DrawPath(new Pen(Color.Gray, 1f), textPath);
            }
            // TextInfo is read without a null check; when UseAlternate is off, no icon is drawn.
            if (page.TextInfo.UseAlternate)
            {
                if (isSelected)
                {
                    graphics.DrawImage(activeIcon, iconX, iconY, iconSize, iconSize);
                }
                else
                {
                    graphics.DrawImage(inactiveIcon, iconX, iconY, iconSize, iconSize);
                }
            }
            // The bitmap's Graphics is disposed before the bitmap is copied to the target, and the
            // bitmap only afterwards.
            graphics.Dispose();
            textPath.Dispose();
            e.Graphics.DrawImage(buffer, tabRect, bounds, GraphicsUnit.Pixel);
            buffer.Dispose();
        }

        /// <summary>
        /// Raises the click handlers only when three things hold. The click must land on the
        /// selected tab's icon. That tab must already have been selected before WndProc's default
        /// handling of message 0x201. Its TextInfo.UseAlternate must be set. Base handling always
        /// follows.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (base.SelectedIndex < 0)
            {
                base.OnMouseClick(e);
                return;
            }
            Rectangle tabRect = base.GetTabRect(base.SelectedIndex);
            int iconSize;
            if (tabRect.Height * 0.7 >= 32d)
            {
                iconSize = 32;
            }
            else if (tabRect.Height * 0.7 >= 28d)
            {
                iconSize = 28;
            }
            else if (tabRect.Height * 0.7 >= 24d)
            {
                iconSize = 24;
            }
            else if (tabRect.Height * 0.7 >= 20d)
            {
                iconSize = 20;
            }
            else
            {
                iconSize = 16;
            }
            // Same geometry as OnDrawItem, shifted by the tab's X and Y because the click location
            // is in control coordinates. The hit square includes its left and top edges and
            // excludes its right and bottom.
            int iconLeft = checked(tabRect.X + tabRect.Width - iconSize - 4);
            int iconTop = checked(tabRect.Y + tabRect.Height - iconSize - (int) Math.Round((double) ((tabRect.Height - iconSize) / 2.0)));
            // mouseDownIndex is recorded before default handling of message 0x201, so this test
            // fails when that handling changed the selection.
            if (base.SelectedIndex == this.mouseDownIndex && ((CustomTabPage) base.SelectedTab).TextInfo.UseAlternate)
            {
                Point location = e.Location;
                if (location.X >= iconLeft && location.X < checked(iconLeft + iconSize) && location.Y >= iconTop && location.Y < checked(iconTop + iconSize))
                {
                    TabPageClickHandler handler = this.tabPageClick;
                    if (handler != null)
                    {
                        handler(this, (CustomTabPage) base.SelectedTab);
                    }
                }
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Remembers where the left press began so OnMouseMove can tell a drag from a click.
            if (e.Button == MouseButtons.Left)
            {
                this.dragPending = true;
                this.dragStartX = e.X;
                this.dragStartY = e.Y;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A drag starts only once the pointer leaves a 5-by-5 box around the press point. From
            // (50, 10), moving to (53, 10) starts it because 53 > 52, while (52, 10) does not. The
            // selected page's TextInfo.Hidden must also be set.
            bool startDrag = e.Button == MouseButtons.Left && this.dragPending && base.SelectedTab != null
                && checked(e.X < this.dragStartX - 2 || e.X > this.dragStartX + 2 || e.Y < this.dragStartY - 2 || e.Y > this.dragStartY + 2)
                && ((CustomTabPage) base.SelectedTab).TextInfo.Hidden;
            if (startDrag)
            {
                // DoDragDrop returns when the drag ends; the pending flag is cleared afterwards,
                // so a single press yields one drag.
                base.DoDragDrop(((CustomTabPage) base.SelectedTab).TextInfo, DragDropEffects.Copy);
                this.dragPending = false;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.dragPending = false;
            base.OnMouseUp(e);
        }

        protected override void OnSelected(TabControlEventArgs e)
        {
            // Stamps the newly selected page's activation time and runs its session's layout hooks
            // before base handling raises Selected.
            if (e.TabPage != null)
            {
                ((CustomTabPage) e.TabPage).MarkActivated();
            }
            base.OnSelected(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // As in CustomTabPage, the Validating event is skipped while AppConfig.IsLoaded is
            // true.
            if (!AppConfig.IsLoaded)
            {
                base.OnValidating(e);
            }
        }

        /// <summary>
        /// Subtracted from Left by ApplyScaling when AppConfig.IsBusy is set.
        /// </summary>
        public int TabOffset
        {
            get
            {
                return this.tabOffset;
            }
            set
            {
                this.tabOffset = value;
            }
        }

        /// <summary>
        /// Subtracted from Width by ApplyScaling when AppConfig.IsBusy is set.
        /// </summary>
        public int TabSpacing
        {
            get
            {
                return this.tabSpacing;
            }
            set
            {
                this.tabSpacing = value;
            }
        }

        public string ItemLabel
        {
            get
            {
                return this.itemLabel;
            }
            set
            {
                this.itemLabel = value;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Before default handling, 0x201 records the current selection for OnMouseClick and
            // sets AppConfig.IsDirty, and 0x202 clears IsDirty; every message, these included,
            // still reaches base.WndProc.
            switch (m.Msg)
            {
                case 0x201:
                    this.mouseDownIndex = base.SelectedIndex;
                    AppConfig.IsDirty = true;
                    break;

                case 0x202:
                    AppConfig.IsDirty = false;
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Handlers receive this control as sender and the selected CustomTabPage whose icon was
        /// clicked.
        /// </summary>
        public delegate void TabPageClickHandler(object sender, CustomTabPage page);
    }
}
