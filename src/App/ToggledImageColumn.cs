/*
 * Image column that mirrors ToggledImageCell at column level. UseActiveImage picks the active or
 * inactive image and writes it to the column's Image, which the grid shows in cells that have no
 * value. Each image setter writes through only when its image is selected. Cells come from a
 * ToggledImageCell template, the column starts at width 100, and Alignment and ShowBorder are only
 * stored.
 */
using System.Windows.Forms;
using System.Drawing;

namespace App
{
	public class ToggledImageColumn : System.Windows.Forms.DataGridViewImageColumn
	{
		private DataGridViewContentAlignment alignment;
		private bool useActiveImage;
		private Image activeImage;
		private Image inactiveImage;
		private bool showBorder;

		public ToggledImageColumn()
		{
			alignment = DataGridViewContentAlignment.MiddleCenter;
			this.useActiveImage = true;
			this.activeImage = null;
			this.inactiveImage = null;
			this.showBorder = false;
			// The column's image setters change only the column's Image, never the cells made from
			// this template.
			this.CellTemplate = new ToggledImageCell();
			this.Width = 100;
		}

		public DataGridViewContentAlignment Alignment
		{
			get
			{
				return this.alignment;
			}
			set
			{
				this.alignment = value;
			}
		}

		public bool UseActiveImage
		{
			get
			{
				return this.useActiveImage;
			}
			set
			{
				this.useActiveImage = value;
				if (this.useActiveImage)
				{
					this.Image = this.activeImage;
				}
				else
				{
					this.Image = this.inactiveImage;
				}
			}
		}

		public Image ActiveImage
		{
			get
			{
				return this.activeImage;
			}
			set
			{
				this.activeImage = value;
				if (this.useActiveImage)
				{
					this.Image = this.activeImage;
				}
			}
		}

		public Image InactiveImage
		{
			get
			{
				return this.inactiveImage;
			}
			set
			{
				this.inactiveImage = value;
				if (!this.useActiveImage)
				{
					this.Image = this.inactiveImage;
				}
			}
		}

		public bool ShowBorder
		{
			get
			{
				return this.showBorder;
			}
			set
			{
				this.showBorder = value;
			}
		}
	}
}
