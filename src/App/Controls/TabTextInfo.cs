/*
 * Holds a tab's candidate texts and display switches. Once ComputeLayout runs, it fixes the chosen
 * text as FirstLine and builds SecondLine, a run of a repeated padding string whose rendered width
 * passes the text's right edge. ComputeLayout also locks the object: afterwards every setter
 * ignores new values and later ComputeLayout calls return at once, so all properties must be set
 * before it. OwnerDrawTabControl reads UseAlternate to decide whether a tab shows an icon, and
 * Hidden to decide whether it can be dragged. GetTruncatedLine returns a percentage of SecondLine.
 */
namespace App.Controls
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class TabTextInfo
    {
        private string primaryText;
        private bool showBadge;
        private bool useAlternate;
        private bool hidden;
        private string lineOne;
        private string lineTwo;
        private string fullText;
        private string detail;
        private string firstLine;
        private string secondLine;
        /// <summary>
        /// Set only by ComputeLayout and never cleared; every setter checks it.
        /// </summary>
        private bool isLocked;

        public TabTextInfo()
        {
            this.isLocked = false;
        }

        public string PrimaryText
        {
            get
            {
                return this.primaryText;
            }
            set
            {
                // Writes made after ComputeLayout are dropped without notice, as in every setter
                // of this class.
                if (!this.isLocked)
                {
                    this.primaryText = value;
                }
            }
        }

        public bool ShowBadge
        {
            get
            {
                return this.showBadge;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.showBadge = value;
                }
            }
        }

        public bool UseAlternate
        {
            get
            {
                return this.useAlternate;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.useAlternate = value;
                }
            }
        }

        public bool Hidden
        {
            get
            {
                return this.hidden;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.hidden = value;
                }
            }
        }

        public string LineOne
        {
            get
            {
                return this.lineOne;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.lineOne = value;
                }
            }
        }

        public string LineTwo
        {
            get
            {
                return this.lineTwo;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.lineTwo = value;
                }
            }
        }

        public string FullText
        {
            get
            {
                return this.fullText;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.fullText = value;
                }
            }
        }

        /// <summary>
        /// Measures text by rendering it into a GraphicsPath with the configured font and taking
        /// the path's bounds. Binary, case-sensitive comparisons of AppConfig.LastFileName choose
        /// between FullText, LineTwo and LineOne, and a candidate that is null or only white space
        /// is passed over.
        /// </summary>
        public void ComputeLayout()
        {
            if (this.isLocked)
            {
                return;
            }
            FontFamily fontFamily = new FontFamily(Translator.CodePrefix);
            float emSize = AppConfig.FontSize;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Word;
            string text;
            // When the file name matches, a null FullText or LineTwo falls back to LineOne.
            if (Operators.CompareString(AppConfig.LastFileName, Localization.StringTable.CachedString290(), false) == 0 && this.fullText != null && this.fullText.Trim().Length != 0)
            {
                text = this.fullText;
            }
            else if (Operators.CompareString(AppConfig.LastFileName, Localization.StringTable.CachedString291(), false) == 0 && this.lineTwo != null && this.lineTwo.Trim().Length != 0)
            {
                text = this.lineTwo;
            }
            else
            {
                text = this.lineOne;
            }
            RectangleF layoutRect = new RectangleF(5f, 4f, 1000f, 50f);
            GraphicsPath path = new GraphicsPath();
            // The suffix is appended only for measuring, so the padding also spans it, while
            // FirstLine keeps the text without it; a null text counts as empty in the
            // concatenation.
            path.AddString(text + Conversions.ToString(Interaction.IIf(this.useAlternate, Localization.StringTable.CachedString292(), Localization.StringTable.GetText4())), fontFamily, 0, emSize, layoutRect, format);
            RectangleF pathBounds = path.GetBounds();
            path.Dispose();
            // Right edge of the rendered text, counted from x 0 because the text was placed 5
            // pixels in.
            float textRight = pathBounds.X + pathBounds.Width;
            string padding = Localization.StringTable.CachedString271();
            // Grows the padding one unit at a time, measured from x 0, until its width exceeds
            // that right edge. With the edge at 62 and units 10 pixels wide, the loop stops at
            // seven units, 70 pixels.
            while (true)
            {
                layoutRect = new RectangleF(0f, 4f, 1000f, 50f);
                path = new GraphicsPath();
                path.AddString(padding, fontFamily, 0, emSize, layoutRect, format);
                pathBounds = path.GetBounds();
                path.Dispose();
                if (pathBounds.Width > textRight)
                {
                    break;
                }
                padding = padding + Localization.StringTable.CachedString271();
            }
            this.firstLine = text;
            this.secondLine = padding;
            // Locks the object, so both lines and every property stay as computed.
            this.isLocked = true;
        }

        public string Detail
        {
            get
            {
                return this.detail;
            }
            set
            {
                if (!this.isLocked)
                {
                    this.detail = value;
                }
            }
        }

        public string FirstLine
        {
            get
            {
                return this.firstLine;
            }
        }

        /// <summary>
        /// Returns the first percent of SecondLine, rounded with Math.Round's default round-to-even
        /// rule: length 12 at 50 gives 6, and length 10 at 25 gives 2.5, rounded to 2.
        /// ComputeLayout must have run first. percent must keep the length between 0 and
        /// SecondLine's length, so 0 to 100, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetTruncatedLine(int percent)
        {
            return this.secondLine.Substring(0, checked((int) Math.Round((double) (this.secondLine.Length * percent) / 100.0)));
        }

        public string SecondLine
        {
            get
            {
                return this.secondLine;
            }
        }
    }
}
