/*
 * A transparent, hidden, non-tabbing picture box that stretches its image to fit its bounds, with
 * a settable integer tile index.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Reports
{
    public class StretchPictureBox : App.Controls.ScaledPictureBox
    {
        /// <summary>
        /// The tile index is set before InitializeComponent, so it is already zero while the layout
        /// properties are applied.
        /// </summary>
        public StretchPictureBox()
        {
            tileIndex = 0;

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = System.Drawing.Color.Transparent;
            Name = Localization.StringTable.GetLiteral5450();
            Size = new System.Drawing.Size(120, 100);
            SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            TabStop = false;
            Visible = false;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Nothing in this class reads this value except GetTileIndex, so its meaning is defined by
        /// callers.
        /// </summary>
        private int tileIndex;
        public int GetTileIndex()
        {
            int index = tileIndex;
            return index;
        }
        public void SetTileIndex(int value)
        {
            tileIndex = value;

        }
    }
}
