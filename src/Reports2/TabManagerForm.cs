using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
	/// <summary>
	/// The company desktop of the main window: a tab strip whose pages hold the open functions.
	/// MainForm places it beside the tool bar; MainActions adds and removes its pages.
	/// </summary>
	public class TabManagerForm : LocalizedUserControl
	{
		private OwnerDrawTabControl _PageTabs;

		public TabManagerForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			PageTabs = new OwnerDrawTabControl(Localization.StringTable.CachedString241(), 12f);
			SuspendLayout();
			PageTabs.Dock = DockStyle.Fill;
			Controls.Add(PageTabs);
			Size = new Size(1240, 656);
			ResumeLayout(false);
		}

		internal virtual OwnerDrawTabControl PageTabs
		{
			get {
				return _PageTabs;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_PageTabs = value;
			}
		}

		/// <summary>The number of open pages.</summary>
		public int OpenPageCount()
		{
			return PageTabs.TabPages.Count;
		}

		/// <summary>The tab control while at least one page is open, otherwise null.</summary>
		public TabControl OpenTabControl()
		{
			return PageTabs.TabPages.Count > 0 ? PageTabs : null;
		}

		public TabControl GetTabControl()
		{
			return PageTabs;
		}

		/// <summary>The selected page, or null when none is open.</summary>
		public TabPage ActivePage()
		{
			return PageTabs.SelectedTab;
		}

		public int PageCount()
		{
			return PageTabs.TabPages.Count;
		}

		public CustomTabPage PageAt(int index)
		{
			return (CustomTabPage)PageTabs.TabPages[index];
		}

		/// <summary>
		/// Opens a page for the function. When a page for the same function is already open, that
		/// page is selected and its index is returned negated, so the caller adds no new content.
		/// </summary>
		public int AddPage(TabTextInfo info)
		{
			for (int i = 0; i < PageTabs.TabPages.Count; i++) {
				CustomTabPage open = PageAt(i);
				if (open.TextInfo != null && Operators.CompareString(open.TextInfo.PrimaryText, info.PrimaryText, false) == 0) {
					PageTabs.SelectedIndex = i;
					return -i;
				}
			}
			CustomTabPage page = new CustomTabPage(Font.Name, PageTabs.Font.Size);
			page.TextInfo = info;
			page.Title = info.FullText;
			page.Identifier = info.PrimaryText;
			PageTabs.TabPages.Add(page);
			page.ApplyAccentBrush();
			PageTabs.SelectedTab = page;
			return PageTabs.TabPages.IndexOf(page);
		}

		public void SelectTab(TabPage page)
		{
			PageTabs.SelectedTab = page;
		}

		/// <summary>Removes the page and disposes it with its content.</summary>
		public void RemovePage(TabPage page)
		{
			if (page == null) {
				return;
			}
			PageTabs.TabPages.Remove(page);
			page.Dispose();
		}
	}
}
