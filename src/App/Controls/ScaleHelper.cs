using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Controls
{
    /// <summary>
    /// Display scaling shared by the scaling controls. The ratio is DataStore.RetryLimit over
    /// DataStore.BatchSize, the same ratio the hand-laid-out boards and dialogs use; with both at
    /// their default of 10 every value comes back unchanged.
    /// </summary>
    public static class ScaleHelper
    {
        public enum ScaleMode
        {
            /// <summary>
            /// Scales by the full ratio.
            /// </summary>
            Linear,
            /// <summary>
            /// Scales by the midpoint between 1 and the ratio, so menus grow half as much as the
            /// rest of the layout.
            /// </summary>
            Interpolated
        }

        private static double Factor(ScaleMode mode)
        {
            double ratio = DataStore.RetryLimit / (double)DataStore.BatchSize;
            if (mode == ScaleMode.Interpolated)
            {
                return (1d + ratio) / 2d;
            }
            return ratio;
        }

        /// <summary>
        /// Scales a font size.
        /// </summary>
        public static float ScaleValue(float value, ScaleMode mode)
        {
            return (float)(value * Factor(mode));
        }

        /// <summary>
        /// Scales a position, rounded to the nearest pixel.
        /// </summary>
        public static int ScaleValue(int value, ScaleMode mode)
        {
            return checked((int)Math.Round(value * Factor(mode)));
        }

        /// <summary>
        /// Scales a width or height so that its last pixel lands where the scaled far edge does:
        /// one is added before scaling and taken off after, which cancels at ratio 1 (for example
        /// 121 becomes 121 at ratio 1 and 181 at ratio 1.5).
        /// </summary>
        public static int ScaleEdge(int value, ScaleMode mode)
        {
            return checked((int)Math.Round((value + 1d) * Factor(mode)) - 1);
        }

        /// <summary>
        /// Gives the control the program's font at the scaled size, then scales its height, width,
        /// left and top, in that order, handing back each value as it stood before scaling. While
        /// AppConfig.IsBusy the width and left offsets are taken off before scaling (a control
        /// without offsets passes 0).
        /// </summary>
        public static void ScaleFontAndBounds(Control control, int widthOffset, int leftOffset, out float originalFontSize, out int originalHeight, out int originalWidth, out int originalLeft, out int originalTop)
        {
            string fontName = Translator.CodePrefix;
            originalFontSize = control.Font.Size;
            control.Font = new Font(fontName, ScaleValue(originalFontSize, ScaleMode.Linear), control.Font.Style, control.Font.Unit);
            originalHeight = control.Height;
            control.Height = ScaleEdge(originalHeight, ScaleMode.Linear);
            originalWidth = control.Width;
            if (AppConfig.IsBusy)
            {
                originalWidth = checked(originalWidth - widthOffset);
            }
            control.Width = ScaleEdge(originalWidth, ScaleMode.Linear);
            originalLeft = control.Left;
            if (AppConfig.IsBusy)
            {
                originalLeft = checked(originalLeft - leftOffset);
            }
            control.Left = ScaleValue(originalLeft, ScaleMode.Linear);
            originalTop = control.Top;
            control.Top = ScaleValue(originalTop, ScaleMode.Linear);
        }
    }
}
