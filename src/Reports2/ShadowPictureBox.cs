/*
 * Renders a caption as blue outlined text with a three-step gray shadow onto two background
 * bitmaps, then shows the control with those images. ShowText draws onto this same control and
 * then stores an index, which GetItemIndex returns. Until ShowText runs, the control stays hidden
 * and the index stays -1.
 */
namespace Reports2
{
	public class ShadowPictureBox : App.Controls.ScaledPictureBox
	{
		/// <summary>
		/// Holds -1 from construction until ShowText stores the caller's index.
		/// </summary>
		private int itemIndex;

		public ShadowPictureBox()
		{
			itemIndex = -1;
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.BackColor = System.Drawing.Color.Transparent;
			base.Name = Localization.StringTable.GetControlName();
			base.Size = new System.Drawing.Size(180, 150);
			base.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			base.TabStop = false;
			base.Visible = false;
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Both bitmaps take the control's current Width and Height, so any resize must happen
		/// before this call. The first bitmap starts from GetBitmap94 and the second, used only for
		/// hover, from GetBitmap95.
		/// </summary>
		private void RenderShadowText(App.Controls.ScaledPictureBox target, string text)
		{
			global::System.Drawing.StringFormat stringFormat = new global::System.Drawing.StringFormat();
			global::System.Drawing.Image image = new global::System.Drawing.Bitmap(base.Width, base.Height);
			global::System.Drawing.Image image2 = new global::System.Drawing.Bitmap(base.Width, base.Height);
			global::System.Drawing.Graphics graphics = global::System.Drawing.Graphics.FromImage(image);
			global::System.Drawing.Graphics graphics2 = global::System.Drawing.Graphics.FromImage(image2);
			// graphicsPath holds the text itself, and graphicsPath2 to graphicsPath4 hold copies
			// shifted 1, 2 and 3 pixels right and down to form the shadow.
			global::System.Drawing.Drawing2D.GraphicsPath graphicsPath = new global::System.Drawing.Drawing2D.GraphicsPath();
			global::System.Drawing.Drawing2D.GraphicsPath graphicsPath2 = new global::System.Drawing.Drawing2D.GraphicsPath();
			global::System.Drawing.Drawing2D.GraphicsPath graphicsPath3 = new global::System.Drawing.Drawing2D.GraphicsPath();
			global::System.Drawing.Drawing2D.GraphicsPath graphicsPath4 = new global::System.Drawing.Drawing2D.GraphicsPath();
			graphics.DrawImage(global::App.Controls.AppResources.GetBitmap94(), 0, 0, base.Width, base.Height);
			graphics2.DrawImage(global::App.Controls.AppResources.GetBitmap95(), 0, 0, base.Width, base.Height);
			// Token replacement happens before layout, so the replaced text decides wrapping and
			// centering.
			string s = text.Replace(Localization.StringTable.GetReplaceToken(), Localization.StringTable.CachedString325());
			// Every layout value scales by RetryLimit / BatchSize. For a ratio of 1: num =
			// round(2) - 1 = 1, num2 = 104, width = 176, height = 34 and a font size of 15; for a
			// ratio of 2: num = 3, num2 = 209, width = 353.
			int num = (int)global::System.Math.Round(2.0 * (double)global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize) - 1;
			int num2 = (int)global::System.Math.Round(105.0 * (double)global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize) - 1;
			int width = (int)global::System.Math.Round(177.0 * (double)global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize) - 1;
			int height = (int)global::System.Math.Round(35.0 * (double)global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize) - 1;
			float num3 = 15f * (float)global::App.DataStore.RetryLimit / (float)global::App.DataStore.BatchSize;
			global::System.Drawing.FontFamily fontFamily = new global::System.Drawing.FontFamily(global::App.Translator.CodePrefix);
			stringFormat.Alignment = global::System.Drawing.StringAlignment.Center;
			// Text is centered horizontally in the layout rectangle and trimmed at word boundaries
			// when it does not fit.
			stringFormat.Trimming = global::System.Drawing.StringTrimming.Word;
			// The +1/+2/+3 offsets here throw OverflowException instead of wrapping when num or
			// num2 is near int.MaxValue.
			checked
			{
				global::System.Drawing.RectangleF layoutRect = new global::System.Drawing.RectangleF((float)(num + 3), (float)(num2 + 3), (float)width, (float)height);
				graphicsPath4.AddString(s, fontFamily, 0, num3, layoutRect, stringFormat);
				global::System.Drawing.RectangleF layoutRect2 = new global::System.Drawing.RectangleF((float)(num + 2), (float)(num2 + 2), (float)width, (float)height);
				graphicsPath3.AddString(s, fontFamily, 0, num3, layoutRect2, stringFormat);
				global::System.Drawing.RectangleF layoutRect3 = new global::System.Drawing.RectangleF((float)(num + 1), (float)(num2 + 1), (float)width, (float)height);
				graphicsPath2.AddString(s, fontFamily, 0, num3, layoutRect3, stringFormat);
				global::System.Drawing.RectangleF layoutRect4 = new global::System.Drawing.RectangleF((float)num, (float)num2, (float)width, (float)height);
				graphicsPath.AddString(s, fontFamily, 0, num3, layoutRect4, stringFormat);
				graphics.TextRenderingHint = global::System.Drawing.Text.TextRenderingHint.AntiAlias;
				graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				// Shadow layers go from farthest to nearest with alpha 102, 153 and 204, so each
				// nearer layer paints over the one behind it. The blue fill and outline come last
				// so they stay on top.
				graphics.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(102, global::System.Drawing.Color.DarkGray), 1f), graphicsPath4);
				graphics.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(153, global::System.Drawing.Color.DarkGray), 1f), graphicsPath3);
				graphics.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(204, global::System.Drawing.Color.DarkGray), 1f), graphicsPath2);
				graphics.FillPath(global::System.Drawing.Brushes.Blue, graphicsPath);
				graphics.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.Blue, 1f), graphicsPath);
				// The hover bitmap gets the same text and shadow, so only the background differs
				// between the two states.
				graphics2.TextRenderingHint = global::System.Drawing.Text.TextRenderingHint.AntiAlias;
				graphics2.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				graphics2.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(102, global::System.Drawing.Color.DarkGray), 1f), graphicsPath4);
				graphics2.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(153, global::System.Drawing.Color.DarkGray), 1f), graphicsPath3);
				graphics2.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(204, global::System.Drawing.Color.DarkGray), 1f), graphicsPath2);
				graphics2.FillPath(global::System.Drawing.Brushes.Blue, graphicsPath);
				graphics2.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.Blue, 1f), graphicsPath);
				// Paths and Graphics are released here, but the bitmaps are not, because the
				// target keeps using them.
				graphicsPath.Dispose();
				graphicsPath2.Dispose();
				graphicsPath3.Dispose();
				graphicsPath4.Dispose();
				graphics.Dispose();
				graphics2.Dispose();
				// The normal, pressed and enabled states share one bitmap instance, and only hover
				// uses the second one.
				target.Image = image;
				target.SetPressedImage(image);
				target.SetEnabledImage(image);
				target.SetHoverImage(image2);
				target.Visible = true;
			}
		}

		public int GetItemIndex()
		{
			return this.itemIndex;
		}

		public void ShowText(string text, int index)
		{
			// The index is stored only after rendering returns, so if RenderShadowText throws, the
			// previous index is kept.
			this.RenderShadowText(this, text);
			this.itemIndex = index;
		}
	}
}
