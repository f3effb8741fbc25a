/*
 * Image cell that holds an active and an inactive image and shows one of them as its Value, chosen
 * by UseActiveImage. Setting an image changes Value only when that image is the selected one, and
 * images are zoomed to fit the cell.
 */
using System.Windows.Forms;
using System.Drawing;

namespace App
{
	public class ToggledImageCell : System.Windows.Forms.DataGridViewImageCell
	{
		private bool useActiveImage;
		private Image activeImage;
		private Image inactiveImage;

		/// <summary>
		/// Passing false makes the cell treat its value as an Image rather than an Icon.
		/// </summary>
		public ToggledImageCell() : base(false)
		{
			this.useActiveImage = true;
			this.activeImage = null;
			this.inactiveImage = null;
			this.ImageLayout = DataGridViewImageCellLayout.Zoom;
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
					this.Value = this.activeImage;
				}
				else
				{
					this.Value = this.inactiveImage;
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
					this.Value = this.activeImage;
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
					this.Value = this.inactiveImage;
				}
			}
		}
	}
}
