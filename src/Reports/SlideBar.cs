/*
 * A narrow strip on the main form that slides the page-list panel, MainForm.CompanyDesktopSlide,
 * in and out. Hovering the toolbox button enables the show timer, and leaving it enables the hide
 * timer; a timer disables itself once its tick has done its work. RevealPageList and HidePageList
 * move the panel's Left linearly over 250 ms between this strip's width and that width minus the
 * panel's width. panelShown records which end the panel is at. pageOpening, set when a link opens
 * a page, makes the next hide tick close the panel without checking the mouse.
 */
namespace Reports
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.CompilerServices;
	
	
	public class SlideBar : App.Controls.LocalizedUserControl
	{
		private bool panelShown;
		[AccessedThroughProperty("Timer_HideSlide")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Timer hideTimer;
		[AccessedThroughProperty("Timer_ShowSlide")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Timer showTimer;
		private IContainer components;
		/// <summary>
		/// Set by OpenPage and cleared only when the panel is revealed again.
		/// </summary>
		private bool pageOpening;
		[AccessedThroughProperty("Button_ToolBox")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private App.Controls.ScalingButton toolBoxButton;
		
		internal virtual Timer HideTimer()
		{
			return hideTimer;
		}
		
		/// <summary>
		/// Moves the Tick handler from the old timer to the new one; the other two setters follow
		/// the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void HideTimer(Timer value)
		{
			EventHandler tickHandler = new EventHandler(this.HideTimer_Tick);
			Timer timer = hideTimer;
			if (timer != null)
			{
				timer.Tick -= tickHandler;
			}
			hideTimer = value;
			timer = hideTimer;
			if (timer != null)
			{
				timer.Tick += tickHandler;
			}
		}
		
		internal virtual Timer ShowTimer()
		{
			return showTimer;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void ShowTimer(Timer value)
		{
			EventHandler tickHandler = new EventHandler(this.ShowTimer_Tick);
			Timer timer = showTimer;
			if (timer != null)
			{
				timer.Tick -= tickHandler;
			}
			showTimer = value;
			timer = showTimer;
			if (timer != null)
			{
				timer.Tick += tickHandler;
			}
		}
		
		internal virtual App.Controls.ScalingButton ToolBoxButton()
		{
			return toolBoxButton;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void ToolBoxButton(App.Controls.ScalingButton value)
		{
			EventHandler enterHandler = new EventHandler(this.ToolBoxButton_MouseEnter);
			EventHandler leaveHandler = new EventHandler(this.ToolBoxButton_MouseLeave);
			App.Controls.ScalingButton button = toolBoxButton;
			if (button != null)
			{
				button.MouseEnter -= enterHandler;
				button.MouseLeave -= leaveHandler;
			}
			toolBoxButton = value;
			button = toolBoxButton;
			if (button != null)
			{
				button.MouseEnter += enterHandler;
				button.MouseLeave += leaveHandler;
			}
		}
		
		public SlideBar()
		{
			base.Load += new EventHandler(this.SlideBar_Load);
			this.panelShown = false;
			this.pageOpening = false;
			this.InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolBoxButton(new App.Controls.ScalingButton());
			this.HideTimer(new System.Windows.Forms.Timer(this.components));
			this.ShowTimer(new System.Windows.Forms.Timer(this.components));
			this.SuspendLayout();
			this.ToolBoxButton().ScalingEnabled = true;
			this.ToolBoxButton().Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap74();
			this.ToolBoxButton().Location = new System.Drawing.Point(-4, 20);
			this.ToolBoxButton().Margin = new System.Windows.Forms.Padding(2);
			this.ToolBoxButton().Name = Localization.StringTable.ToolBoxButtonName();
			this.ToolBoxButton().Size = new System.Drawing.Size(23, 100);
			this.ToolBoxButton().TabIndex = 0;
			this.ToolBoxButton().ToolTipText = Localization.StringTable.GetText4();
			this.ToolBoxButton().UseVisualStyleBackColor = true;
			this.Controls.Add(this.ToolBoxButton());
			this.Name = Localization.StringTable.SlideBarName();
			this.Size = new System.Drawing.Size(20, 656);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Swaps the image using the same LastFileName comparisons, then turns the show timer on
		/// and the hide timer off so no pending hide follows the hover.
		/// </summary>
		private void ToolBoxButton_MouseEnter(object sender, EventArgs e)
		{
			string language = global::App.AppConfig.LastFileName;
			if (Operators.CompareString(language, Localization.StringTable.CachedString290(), false) == 0)
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap79();
			}
			else if (Operators.CompareString(language, Localization.StringTable.CachedString291(), false) == 0)
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap77();
			}
			else
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap75();
			}
			this.ShowTimer().Enabled = true;
			this.HideTimer().Enabled = false;
		}
		/// <summary>
		/// Restores the resting image, the same one SlideBar_Load picks. Then it hands over to the
		/// hide timer, which polls the mouse position.
		/// </summary>
		private void ToolBoxButton_MouseLeave(object sender, EventArgs e)
		{
			string language = global::App.AppConfig.LastFileName;
			if (Operators.CompareString(language, Localization.StringTable.CachedString290(), false) == 0)
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap78();
			}
			else if (Operators.CompareString(language, Localization.StringTable.CachedString291(), false) == 0)
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap76();
			}
			else
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap74();
			}
			this.ShowTimer().Enabled = false;
			this.HideTimer().Enabled = true;
		}
		private void SlideBar_Load(object sender, EventArgs e)
		{
			string language = global::App.AppConfig.LastFileName;
			if (Operators.CompareString(language, Localization.StringTable.CachedString290(), false) == 0)
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap78();
			}
			else if (Operators.CompareString(language, Localization.StringTable.CachedString291(), false) == 0)
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap76();
			}
			else
			{
				this.ToolBoxButton().Image = global::App.Controls.AppResources.GetBitmap74();
			}
		}
		/// <summary>
		/// Marks a page as opening before its panel is added.
		/// </summary>
		public void OpenPage(App.Controls.TabTextInfo page)
		{
			this.pageOpening = true;
			global::Branches.MainActions.AddPanel(page);
		}
		public void HidePageList()
		{
			checked
			{
				Stopwatch stopwatch = new Stopwatch();
				// The panel is hidden when its right edge meets this strip's right edge, and shown
				// when its left edge does. With widths 20 and 216, hiddenLeft is -196 and
				// shownLeft is 20.
				double hiddenLeft = Conversions.ToDouble(Operators.SubtractObject(this.Width, global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Width));
				double shownLeft = this.Width;
				bool hidden = !this.panelShown;
				// Does nothing when the panel is already hidden.
				if (!hidden)
				{
					stopwatch.Start();
					// Left falls linearly with elapsed time. Refreshing both the panel and the
					// desktop paints every step.
					while (stopwatch.ElapsedMilliseconds < 250L)
					{
						global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Left = (int)Math.Round(shownLeft - (shownLeft - hiddenLeft) / 250.0 * (double)stopwatch.ElapsedMilliseconds);
						global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Refresh();
						global::App.Controls.MyServices.Forms.MainForm.CompanyDesktop.Refresh();
					}
					stopwatch.Stop();
					// The loop stops just short of 250 ms, so Left is then set to the exact end
					// position.
					global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Left = Convert.ToInt32(Math.Round(hiddenLeft));
					global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Refresh();
					this.panelShown = false;
				}
			}
		}
		/// <summary>
		/// Does not check panelShown itself; ShowTimer_Tick does that before calling it.
		/// </summary>
		private void RevealPageList()
		{
			checked
			{
				Stopwatch stopwatch = new Stopwatch();
				double hiddenLeft = Conversions.ToDouble(Operators.SubtractObject(this.Width, global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Width));
				double shownLeft = this.Width;
				stopwatch.Start();
				while (stopwatch.ElapsedMilliseconds < 250L)
				{
					// At 125 ms, Left is -196 + 216 / 250 * 125 = -88.
					global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Left = (int)Math.Round(hiddenLeft + (shownLeft - hiddenLeft) / 250.0 * (double)stopwatch.ElapsedMilliseconds);
					global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Refresh();
					global::App.Controls.MyServices.Forms.MainForm.CompanyDesktop.Refresh();
				}
				stopwatch.Stop();
				global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Left = Convert.ToInt32(Math.Round(shownLeft));
				global::App.Controls.MyServices.Forms.MainForm.CompanyDesktop.Refresh();
				this.panelShown = true;
				this.pageOpening = false;
			}
		}
		private void HideTimer_Tick(object sender, EventArgs e)
		{
			bool hide = false;
			// With no active page, the tick does nothing and the timer stays enabled.
			bool noPage = global::App.Controls.MyServices.Forms.MainForm.CompanyDesktop.ActivePage() == null;
			if (!noPage)
			{
				if (!this.panelShown)
				{
					// The panel is already hidden, so polling stops.
					this.HideTimer().Enabled = false;
				}
				else
				{
					bool opening = this.pageOpening;
					checked
					{
						if (opening)
						{
							hide = true;
						}
						else
						{
							// Converts the screen mouse position to client coordinates. The side
							// border is half the width difference, and the title height is what
							// remains of the form height after one border and the client height. A
							// 1016 x 768 form with a 1000 x 730 client area gives a border of 8
							// and a title of 30.
							int width = global::App.Controls.MyServices.Forms.MainForm.Width;
							Size clientSize = global::App.Controls.MyServices.Forms.MainForm.ClientSize;
							int border = (int)Math.Round((double)(width - clientSize.Width) / 2.0);
							int heightLessBorder = global::App.Controls.MyServices.Forms.MainForm.Height - border;
							clientSize = global::App.Controls.MyServices.Forms.MainForm.ClientSize;
							int titleHeight = heightLessBorder - clientSize.Height;
							Point mousePosition = Control.MousePosition;
							int mouseX = mousePosition.X - global::App.Controls.MyServices.Forms.MainForm.Left - border;
							int mouseY = mousePosition.Y - global::App.Controls.MyServices.Forms.MainForm.Top - titleHeight;
							// Left of this control's width, the panel stays only while the pointer
							// is level with the toolbox button.
							if (mouseX < this.Width)
							{
								if (mouseY < this.ToolBoxButton().Top)
								{
									hide = true;
								}
								if (mouseY >= this.ToolBoxButton().Top + this.ToolBoxButton().Height)
								{
									hide = true;
								}
							}
							else
							{
								// Farther right, the panel stays only while the pointer is within
								// the panel's width and this control's vertical extent.
								if (mouseX >= this.Width + global::App.Controls.MyServices.Forms.MainForm.CompanyDesktopSlide.Width)
								{
									hide = true;
								}
								if (mouseY < this.Top)
								{
									hide = true;
								}
								if (mouseY >= this.Top + this.Height)
								{
									hide = true;
								}
							}
						}
					}
					bool keep = !hide;
					// The timer is stopped before sliding. When nothing calls for hiding, it stays
					// on and checks again on the next tick.
					if (!keep)
					{
						this.HideTimer().Enabled = false;
						this.HidePageList();
					}
				}
			}
		}
		private void ShowTimer_Tick(object sender, EventArgs e)
		{
			// The timer is turned off in both cases, so each hover reveals the panel at most once.
			if (this.panelShown)
			{
				this.ShowTimer().Enabled = false;
			}
			else
			{
				this.ShowTimer().Enabled = false;
				this.RevealPageList();
			}
		}
	}
}
