/*
 * A label that stands for one page in a group. Clicking it passes its page to
 * MainForm.CompanyDesktopTools.OpenPage, and hovering turns the text red until the mouse leaves,
 * when it returns to the dark gray set at creation.
 */
namespace Reports
{
	using System;
	using System.Drawing;
	
	
	public class PageLink : App.Controls.ScaledLabel
	{
		private App.Controls.TabTextInfo page;
		public PageLink(App.Controls.TabTextInfo page)
		{
			Click += new EventHandler(this.PageLink_Click);
			MouseEnter += new EventHandler(this.PageLink_MouseEnter);
			MouseLeave += new EventHandler(this.PageLink_MouseLeave);
			InitializeComponent();
			this.page = page;
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.SetAppendTitleSuffix(false);
			this.ForeColor = Color.FromArgb(64, 64, 64);
			this.Size = new Size(202, 20);
			base.TextAlign = ContentAlignment.MiddleLeft;
			this.ResumeLayout(false);
		}
		private void PageLink_Click(object sender, EventArgs e)
		{
			global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopTools.OpenPage(page);
		}
		private void PageLink_MouseEnter(object sender, EventArgs e)
		{
			this.ForeColor = Color.FromArgb(255, 0, 0);
		}
		private void PageLink_MouseLeave(object sender, EventArgs e)
		{
			this.ForeColor = Color.FromArgb(64, 64, 64);
		}
	}
}
