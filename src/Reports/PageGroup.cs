/*
 * A collapsible group in the page list: a header label with page links stacked beneath it, where
 * the control's own height decides how many links show. AddPage places the links, and
 * RecordHeights then stores the collapsed and expanded heights that Animate moves between.
 * Clicking a collapsed header passes the group to the panel at MainForm.CompanyDesktopSlide, whose
 * AnimateGroups resizes it and sets its collapsed flag.
 */
namespace Reports
{
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.CompilerServices;
	
	
	public class PageGroup : App.Controls.LocalizedUserControl
	{
		private int collapsedHeight;
		private int expandedHeight;
		private bool collapsed;
		private int nextLinkTop;
		private int linkCount;
		/// <summary>
		/// Holds at most 16 links; linkCount is how many are filled, starting at index 0.
		/// </summary>
		private PageLink[] links;
		[AccessedThroughProperty("Label_GroupDescription")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private App.Controls.ScaledLabel headerLabel;
		
		internal virtual App.Controls.ScaledLabel HeaderLabel()
		{
			return headerLabel;
		}
		
		/// <summary>
		/// Moves the handlers from the old label to the new one. Both Click and DoubleClick run
		/// HeaderLabel_Click.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void HeaderLabel(App.Controls.ScaledLabel value)
		{
			EventHandler clickHandler = new EventHandler(this.HeaderLabel_Click);
			EventHandler doubleClickHandler = new EventHandler(this.HeaderLabel_Click);
			App.Controls.ScaledLabel label = headerLabel;
			if (label != null)
			{
				label.Click -= clickHandler;
				label.DoubleClick -= doubleClickHandler;
			}
			headerLabel = value;
			label = headerLabel;
			if (label != null)
			{
				label.Click += clickHandler;
				label.DoubleClick += doubleClickHandler;
			}
		}
		
		public PageGroup()
		{
			collapsed = true;
			nextLinkTop = 0;
			linkCount = 0;
			links = new PageLink[16];
			this.InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.HeaderLabel(new App.Controls.ScaledLabel());
			this.SuspendLayout();
			this.HeaderLabel().SetAppendTitleSuffix(false);
			this.HeaderLabel().BackColor = System.Drawing.Color.DarkKhaki;
			this.HeaderLabel().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HeaderLabel().ForeColor = System.Drawing.SystemColors.HotTrack;
			this.HeaderLabel().Location = new System.Drawing.Point(0, 0);
			this.HeaderLabel().Margin = new System.Windows.Forms.Padding(6);
			this.HeaderLabel().Name = Localization.StringTable.HeaderLabelName();
			this.HeaderLabel().Size = new System.Drawing.Size(202, 24);
			this.HeaderLabel().TabIndex = 1;
			this.HeaderLabel().TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.Controls.Add(this.HeaderLabel());
			this.Name = Localization.StringTable.PageGroupName();
			this.Size = new System.Drawing.Size(202, 24);
			this.ResumeLayout(false);
		}
		public string GetCaption()
		{
			string result = this.HeaderLabel().Text;
			return result;
		}
		public void Caption(string caption)
		{
			this.HeaderLabel().Text = caption;
		}
		public bool IsCollapsed()
		{
			bool result = this.collapsed;
			return result;
		}
		public void SetCollapsed(bool value)
		{
			this.collapsed = value;
		}
		public void AddPage(App.Controls.TabTextInfo page)
		{
			checked
			{
				// Zero means no link has been placed yet. The first link goes 8 px below the
				// group's height at that moment, which is 24 at the designer size, so its Top is
				// 32.
				if (this.nextLinkTop == 0)
				{
					this.nextLinkTop = this.Height + 8;
				}
				this.linkCount++;
				this.links[this.linkCount - 1] = new PageLink(page);
				this.links[this.linkCount - 1].Name = Localization.StringTable.PageLinkNamePrefix() + global::App.Utilities.CreateToken();
				string language = global::App.AppConfig.LastFileName;
				if (Operators.CompareString(language, Localization.StringTable.CachedString290(), false) == 0)
				{
					this.links[this.linkCount - 1].Text = page.FullText;
				}
				else if (Operators.CompareString(language, Localization.StringTable.CachedString291(), false) == 0)
				{
					this.links[this.linkCount - 1].Text = page.LineTwo;
				}
				else
				{
					this.links[this.linkCount - 1].Text = page.LineOne;
				}
				this.Controls.Add(this.links[this.linkCount - 1]);
				this.links[this.linkCount - 1].Left = 0;
				this.links[this.linkCount - 1].Top = this.nextLinkTop;
				// Links are 20 px high, so a step of 22 leaves a 2 px gap, giving tops 32, 54 and
				// 76.
				this.nextLinkTop += 22;
			}
		}
		public void RecordHeights()
		{
			checked
			{
				this.collapsedHeight = this.HeaderLabel().Height;
				// Needs at least one link. The expanded height reaches the bottom of the last link
				// plus 2; with three links that is 76 + 20 + 2 = 98.
				this.expandedHeight = this.links[this.linkCount - 1].Top + this.links[this.linkCount - 1].Height + 2;
			}
		}
		public int Animate(decimal fraction)
		{
			checked
			{
				int oldHeight = this.Height;
				// A fraction of 0 gives the collapsed height and 1 gives the expanded height; with
				// 24 and 98, a fraction of 0.5 gives 24 + 37 = 61. The return value is the change
				// from the previous height, and the caller uses it to shift the groups below.
				int height = this.collapsedHeight + Convert.ToInt32(decimal.Multiply(new decimal(this.expandedHeight - this.collapsedHeight), fraction));
				this.Height = height;
				int result = height - oldHeight;
				return result;
			}
		}
		private void HeaderLabel_Click(object sender, EventArgs e)
		{
			checked
			{
				bool expanded = !this.collapsed;
				// Only a collapsed header starts the animation; clicking an expanded header does
				// nothing.
				if (!expanded)
				{
					PageListPanel panel = global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide;
					PageGroup group = this;
					panel.AnimateGroups(ref group);
				}
			}
		}
	}
}
