using System;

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
    }
}
