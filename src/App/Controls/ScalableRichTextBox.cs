using System.Windows.Forms;
using Localization;

namespace App.Controls
{
	/// <summary>
	/// Rich text box with the same one-time scaling of font, size and position as the other
	/// scaling controls.
	/// </summary>
	public class ScalableRichTextBox : RichTextBox
	{
		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool scaled;

		private string controlKey;

		public ScalableRichTextBox()
		{
			scaled = false;
			// The key is the name DataStore.ProcessPending matches for this class.
			controlKey = StringTable.CachedString358();
			object self = this;
			DataStore.Enqueue(ref self, controlKey);
		}

		/// <summary>
		/// Runs once, and only after DataStore is initialized.
		/// </summary>
		public void ApplyScaling()
		{
			if (!DataStore.Initialized)
			{
				return;
			}
			if (scaled)
			{
				return;
			}
			ScaleHelper.ScaleFontAndBounds(this, 0, 0, out originalFontSize, out originalHeight, out originalWidth, out originalLeft, out originalTop);
			scaled = true;
		}
	}
}
