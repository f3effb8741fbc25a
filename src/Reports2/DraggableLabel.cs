/*
 * Shows one tab entry as a label whose picture is drawn text, and lets the user click it or drag
 * it. SetTabInfo picks a text line from the given TabTextInfo and shortens it until it fits a
 * width budget. It then renders two bitmaps, which the mouse enter and leave handlers swap
 * between; passing null hides the label instead. Mouse down, move and up work together so that a
 * move drag starts only after the pointer travels more than 2 pixels, and the parent bar's recycle
 * bin button is shown while the drag lasts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;

namespace Reports2
{
    public class DraggableLabel : ScaledLabel
    {
        private int slotIndex;
        private Image normalImage;
        private Image hoverImage;
        private TabTextInfo tabInfo;
        /// <summary>
        /// Set by a left press and cleared on release or after a drag, so a drag can only begin
        /// from a press made on this label.
        /// </summary>
        private bool dragArmed;
        /// <summary>
        /// Press position in label coordinates; the drag threshold is measured from here.
        /// </summary>
        private int mouseDownX;
        private int mouseDownY;

        public DraggableLabel()
        {
            Click += HandleClick;
            MouseDown += HandleMouseDown;
            MouseEnter += HandleMouseEnter;
            MouseLeave += HandleMouseLeave;
            MouseMove += HandleMouseMove;
            MouseUp += HandleMouseUp;
            tabInfo = null;
            dragArmed = false;
            mouseDownX = 0;
            mouseDownY = 0;
        }

        private void HandleClick(object d, EventArgs e)
        {
            // With no tab assigned, a click does nothing.
            if (tabInfo == null)
            {
                return;
            }
            Branches.MainActions.AddPanel(tabInfo);
        }

        private void HandleMouseDown(object d, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragArmed = true;
                mouseDownX = e.X;
                mouseDownY = e.Y;
            }
        }

        private void HandleMouseEnter(object d, EventArgs e)
        {
            if (tabInfo == null)
            {
                return;
            }
            // The hover image differs from the normal one only in text colour, dark red instead of
            // gray.
            Image = hoverImage;
        }

        private void HandleMouseLeave(object d, EventArgs e)
        {
            if (tabInfo == null)
            {
                return;
            }
            Image = normalImage;
        }

        private void HandleMouseMove(object d, MouseEventArgs e)
        {
            // A drag starts only once the pointer is more than 2 pixels from the press point on
            // either axis; pressing at (10,10), a move to (12,10) stays armed while a move to
            // (13,10) starts the drag.
            if (e.Button == MouseButtons.Left && dragArmed && (e.X < mouseDownX - 2 || e.X > mouseDownX + 2 || e.Y < mouseDownY - 2 || e.Y > mouseDownY + 2))
            {
                ((Reports.ShortcutBar)Parent).RecycleBinButton.Visible = true;
                // DoDragDrop blocks until the drop finishes, so the parent's recycle bin button is
                // visible for the drag's duration only; the parent must be a Reports.ShortcutBar
                // or the cast throws.
                DoDragDrop(this, DragDropEffects.Move);
                ((Reports.ShortcutBar)Parent).RecycleBinButton.Visible = false;
                // Disarming stops further moves with the button still held from starting a second
                // drag.
                dragArmed = false;
            }
        }

        private void HandleMouseUp(object d, MouseEventArgs e)
        {
            dragArmed = false;
        }

        /// <summary>
        /// The slot index is only stored and returned here.
        /// </summary>
        public int GetSlotIndex()
        {
            int d = slotIndex;
            return d;
        }

        public void SetSlotIndex(int d)
        {
            slotIndex = d;
        }

        /// <summary>
        /// Clearing the tab turns the enter, leave and click handlers into no-ops, and the label is
        /// hidden.
        /// </summary>
        private void ClearTab()
        {
            normalImage = null;
            hoverImage = null;
            tabInfo = null;
            Image = null;
            Visible = false;
        }

        public TabTextInfo GetTabInfo()
        {
            TabTextInfo d = tabInfo;
            return d;
        }

        public void SetTabInfo(TabTextInfo d)
        {
            GraphicsPath e = new GraphicsPath();
            if (d == null)
            {
                ClearTab();
            }
            else
            {
                // Font size scales with RetryLimit over BatchSize in float arithmetic; when the
                // two are equal it is 10.
                float g = 10f * DataStore.RetryLimit / DataStore.BatchSize;
                FontFamily h = new FontFamily(Translator.CodePrefix);
                StringFormat i = new StringFormat();
                i.Alignment = StringAlignment.Near;
                i.Trimming = StringTrimming.Word;
                i.LineAlignment = StringAlignment.Center;
                i.FormatFlags = StringFormatFlags.NoWrap;
                string k;
                // FullText is used when LastFileName matches CachedString290 and FullText is
                // non-blank, and LineTwo when it matches CachedString291 and LineTwo is non-blank;
                // otherwise LineOne is used. The comparisons are case-sensitive.
                if (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString290(), false) == 0 && d.FullText != null && d.FullText.Trim().Length != 0)
                {
                    k = d.FullText;
                }
                else if (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString291(), false) == 0 && d.LineTwo != null && d.LineTwo.Trim().Length != 0)
                {
                    k = d.LineTwo;
                }
                else
                {
                    k = d.LineOne;
                }
                // m starts as GetText4 and becomes the truncation suffix after the first
                // shortening, which later tells whether shortening happened.
                string m = StringTable.GetText4();
                // Right-edge budget in pixels, scaled the same way; with equal RetryLimit and
                // BatchSize it is 120 - 10 = 110.
                int n = checked((int)global::System.Math.Round(120.0 * (double)DataStore.RetryLimit / (double)DataStore.BatchSize) - 10);
                RectangleF p;
                while (true)
                {
                    // A 1000-pixel-wide box starting 6 pixels in leaves the measured glyph bounds
                    // as the only width limit.
                    RectangleF o = new RectangleF(6f, 0f, 1000f, (float)Height);
                    e = new GraphicsPath();
                    e.AddString(k + m, h, 0, g, o, i);
                    p = e.GetBounds();
                    e.Dispose();
                    // The loop stops once the right edge of the bounds is within budget; otherwise
                    // one character is dropped and the text is measured again.
                    if ((double)(p.X + p.Width) <= (double)n)
                    {
                        break;
                    }
                    k = k.Substring(0, checked(k.Length - 1));
                    m = StringTable.GetTruncationSuffix();
                }
                // Integer part plus one: a bottom of 22.4 gives s = 23, and a right edge of 104.7
                // gives t = 105.
                int s = checked((int)global::Microsoft.VisualBasic.Conversion.Int(p.Y + p.Height) + 1);
                int t = checked((int)global::Microsoft.VisualBasic.Conversion.Int(p.X + p.Width) + 1);
                // The final layout box of height s sits 4 pixels above the label's bottom edge;
                // with Height 30 and s 23 it spans y 3 to 26.
                RectangleF o2 = new RectangleF(6f, (float)(Height - s - 4), (float)t, (float)s);
                // A 4-pixel stripe at the left edge is painted dark green on both images.
                RectangleF u = new RectangleF(0f, 0f, 4f, (float)Height);
                e = new GraphicsPath();
                e.AddString(k + m, h, 0, g, o2, i);
                // The bitmap is the text's right edge plus 9 pixels wide and as tall as the label;
                // the label's width is set to the same value below.
                RectangleF v = new RectangleF(0f, 0f, (float)checked(t + 9), (float)Height);
                Image w = new Bitmap((int)global::System.Math.Round(v.Width), (int)global::System.Math.Round(v.Height));
                Graphics x = Graphics.FromImage(w);
                x.TextRenderingHint = TextRenderingHint.AntiAlias;
                x.SmoothingMode = SmoothingMode.AntiAlias;
                x.FillRectangle(new LinearGradientBrush(v, Color.FromArgb(255, 255, 255), Color.LightBlue, LinearGradientMode.Vertical), v);
                x.FillRectangle(Brushes.DarkGreen, u);
                x.FillPath(Brushes.Gray, e);
                x.DrawPath(new Pen(Color.Gray, 1f), e);
                x.Dispose();
                RectangleF y = new RectangleF(0f, 0f, (float)checked(t + 9), (float)Height);
                Image z = new Bitmap((int)global::System.Math.Round(y.Width), (int)global::System.Math.Round(y.Height));
                Graphics graphics = Graphics.FromImage(z);
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillRectangle(new LinearGradientBrush(y, Color.FromArgb(255, 255, 255), Color.LightBlue, LinearGradientMode.Vertical), y);
                graphics.FillRectangle(Brushes.DarkGreen, u);
                // Drawing matches the normal image except that the text is dark red.
                graphics.FillPath(Brushes.DarkRed, e);
                graphics.DrawPath(new Pen(Color.DarkRed, 1f), e);
                graphics.Dispose();
                e.Dispose();
                // Shortened text gets the untruncated chosen line as its hint, picked by the same
                // rule as above; text that fit gets the GetText4 string as its hint.
                if (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(m, StringTable.GetTruncationSuffix(), false) == 0)
                {
                    if (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString290(), false) == 0 && d.FullText != null && d.FullText.Trim().Length != 0)
                    {
                        SetHintText(d.FullText);
                    }
                    else if (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString291(), false) == 0 && d.LineTwo != null && d.LineTwo.Trim().Length != 0)
                    {
                        SetHintText(d.LineTwo);
                    }
                    else
                    {
                        SetHintText(d.LineOne);
                    }
                }
                else
                {
                    SetHintText(StringTable.GetText4());
                }
                // The tab is stored only after both images exist, so the hover handlers never see
                // a tab without images.
                normalImage = w;
                hoverImage = z;
                tabInfo = d;
                Image = normalImage;
                Width = checked(t + 9);
                Visible = true;
            }
        }
    }
}
