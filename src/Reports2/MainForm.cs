/*
 * Builds and runs the application's main window. The constructor wires the form's events and
 * prepares data access. MainForm_Load then creates the menu strip, the shortcut bar, the calendar
 * board and three hidden company panels, in that order, because each is positioned from the one
 * created before it. A one-shot timer runs the startup sequence and attaches OnIdle. OnIdle
 * re-checks a stored value at most every 120 seconds and closes the window on a mismatch. Key
 * presses are forwarded to the selected tab page, and one window message is stored in AppConfig as
 * hex text. Other code reaches the menus and settings through AppConfig's static members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Reports;

namespace Reports2
{
	/// <summary>
	/// Each child control and menu item lives in a private field behind an internal virtual
	/// property whose setter is marked Synchronized, so each assignment locks on the form instance.
	/// Setters for items that have a click handler detach that handler from the old instance and
	/// attach it to the new one. That is how the plain assignments in CreateMainMenu end up wired.
	/// Items whose setter only stores the value get no handler from this class.
	/// </summary>
	[DesignerGenerated()]
	public class MainForm : ScaledForm
	{
		//フォームオーバーライドはコンポーネント一覧に後始末を実行します。
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block disposes the base form even if disposing the component container
			// throws.
			try {
				// components is the container InitializeComponent creates, and RunOnceTimer is
				// registered in it, so disposing the container also disposes the timer. The null
				// check covers a form disposed before InitializeComponent assigned the container.
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Windows フォーム デザイナーで必要です
		private System.ComponentModel.IContainer components;

		//メモ : 以下のプロシージャは Windows フォーム デザイナーで必要です
		//Windows フォーム デザイナーを使用して変更できます
		//コード エディターを使って変更しないでください。
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			RunOnceTimer = new System.Windows.Forms.Timer(components);
			SuspendLayout();
			ClientSize = new System.Drawing.Size(1260, 720);
			base.SetClientHeight(720);
			SetClientWidth(1260);
			Font = new System.Drawing.Font(StringTable.CachedString241(), 9f);
			Icon = (System.Drawing.Icon)resources.GetObject(StringTable.atM());
			KeyPreview = true;
			MaximizeBox = false;
			Name = StringTable.pS();
			SetExitCode(200);
			ShowInTaskbar = true;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = StringTable.atm();
			ResumeLayout(false);
		}

		/// <summary>
		/// Backing field for the one-shot startup timer; the timer is created inside the components
		/// container in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Timer _RunOnceTimer;
		internal virtual System.Windows.Forms.Timer RunOnceTimer
		{
			get {
				return _RunOnceTimer;
			}

			// Synchronized locks on the form instance for the whole swap, so two threads replacing
			// the timer cannot interleave the unhook and hook steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// The delegate is built once, so the same handler is removed from the old timer
				// and added to the new one. Assigning null only unhooks the old timer, which means
				// RunOnceTimer_Tick fires only for whichever timer is currently stored.
				EventHandler handler = RunOnceTimer_Tick;
				if (_RunOnceTimer != null) {
					_RunOnceTimer.Tick -= handler;
				}
				_RunOnceTimer = value;
				if (_RunOnceTimer != null) {
					_RunOnceTimer.Tick += handler;
				}
			}
		}

		/// <summary>
		/// The shortcut bar sits directly under the main menu strip. Its Top plus Height is the y
		/// coordinate every other panel starts from, so it has to exist before CreateDesktopPanel
		/// and CreateCompanyDesktop run.
		/// </summary>
		private ShortcutBar _QuickMenu;
		internal virtual ShortcutBar QuickMenu
		{
			get {
				return _QuickMenu;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_QuickMenu = value;
			}
		}

		/// <summary>
		/// The calendar board fills the area under the shortcut bar at Left 0. MainForm_Load asks
		/// it to refresh its date image once all panels are in place.
		/// </summary>
		private CalendarBoard _DesktopPanel;
		internal virtual CalendarBoard DesktopPanel
		{
			get {
				return _DesktopPanel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_DesktopPanel = value;
			}
		}

		/// <summary>
		/// This tab host drives closing and keyboard handling. CanCloseForm asks for confirmation
		/// when it has open pages, FormClosing resets view state when it has a tab control, and
		/// MainForm_KeyDown forwards keys only to its selected page.
		/// </summary>
		private TabManagerForm _CompanyDesktop;
		internal virtual TabManagerForm CompanyDesktop
		{
			get {
				return _CompanyDesktop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_CompanyDesktop = value;
			}
		}

		/// <summary>
		/// Page list panel aligned so that its right edge meets the right edge of
		/// CompanyDesktopTools. It starts hidden and is raised in front of CompanyDesktop.
		/// </summary>
		private PageListPanel _CompanyDesktopSlide;
		internal virtual PageListPanel CompanyDesktopSlide
		{
			get {
				return _CompanyDesktopSlide;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_CompanyDesktopSlide = value;
			}
		}

		/// <summary>
		/// Slide bar at Left 0 whose Width decides where CompanyDesktop starts. It ends up
		/// front-most of the three company panels.
		/// </summary>
		private SlideBar _CompanyDesktopTools;
		internal virtual SlideBar CompanyDesktopTools
		{
			get {
				return _CompanyDesktopTools;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_CompanyDesktopTools = value;
			}
		}

		/// <summary>
		/// Wires Load, KeyDown and FormClosing to this form's own handlers, then builds the
		/// designer part and prepares data access. No menus or panels exist when the constructor
		/// finishes; MainForm_Load creates them.
		/// </summary>
		public MainForm()
		{
			FormClosing += MainForm_FormClosing;
			KeyDown += MainForm_KeyDown;
			Load += MainForm_Load;

			//この呼び出しは Windows フォーム デザイナーで必要です。
			InitializeComponent();

			// The database connection is configured before DataStore.Initialize runs, in the order
			// written, and DataStore's settings are assigned only after the environment check.
			AppHelpers.ConfigureDatabaseConnection();
			DataStore.Initialize();

			// A failed environment check calls Close, but Close does not leave the constructor, so
			// the two DataStore settings below are still assigned.
			if (!StartupChecks.InitializeEnvironment()) {
				Close();
			}
			// BatchSize is fixed at 20, and RetryLimit copies AppConfig.LeftMargin once, at
			// construction time. A later change to that AppConfig value does not reach DataStore
			// through this code.
			DataStore.BatchSize = 20;
			DataStore.RetryLimit = AppConfig.LeftMargin;
		}

		/// <summary>
		/// Returns false only when pages are open and the user answers No. Otherwise it sets
		/// AppConfig.IsLoaded and returns true. ToolStripMenuItem_Exit_Click calls it before Close,
		/// so on that path this prompt comes before the checks in MainForm_FormClosing.
		/// </summary>
		public override bool CanCloseForm()
		{
			// An OpenPageCount of 0 skips the prompt entirely. With 3 open pages the question is
			// shown, and a Yes answer falls through to the same path as having none.
			var tabCount = CompanyDesktop.OpenPageCount();
			if (tabCount > 0) {
				// Caption and message use the same lookup key, built from this form's object path
				// plus a StringTable suffix. They differ only in the default text passed to
				// Translator.Translate together with AppConfig.LastFileName.
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.atN(), StringTable.atn(), AppConfig.LastFileName);
				string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.atN(), StringTable.atO(), AppConfig.LastFileName);
				// Button2, the No button, is the default, so pressing Enter on the prompt keeps
				// the form open.
				if ((MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)) {
					bool functionReturnValue = false;
					return functionReturnValue;
				}
			}

			// Reached only on the path that allows closing; a No answer returns before this
			// assignment.
			AppConfig.IsLoaded = true;
			return true;
		}

		/// <summary>
		/// Saves the current title and shows the prefix in front of it. RestoreTitle restores the
		/// saved title. Calling this twice saves the already-prefixed title, so a restore then
		/// keeps the first prefix.
		/// </summary>
		public void SetTitlePrefix(string prefix)
		{
			originalTitle = Text;
			Text = prefix + StringTable.Xj() + originalTitle;
		}
		/// <summary>
		/// Holds null until SetTitlePrefix first runs, so calling RestoreTitle before that assigns
		/// null to Text.
		/// </summary>
		private string originalTitle;

		public void RestoreTitle()
		{
			// Puts back the title captured by the most recent SetTitlePrefix rather than stripping
			// the prefix from the current Text. Any change made to Text after the prefix was set
			// is therefore discarded.
			Text = originalTitle;
		}

		/// <summary>
		/// Creates the three company-area controls hidden, layers them, and positions them from the
		/// shortcut bar and the slide bar's width. QuickMenu must already exist, because its Top
		/// and Height are read here.
		/// </summary>
		private void CreateCompanyDesktop()
		{
			CompanyDesktopTools = new SlideBar();
			CompanyDesktopTools.Left = 0;
			CompanyDesktopTools.Name = StringTable.ato();
			CompanyDesktopTools.Visible = false;
			// Controls added earlier sit further back in the z-order; the BringToFront calls below
			// decide the final layering.
			this.Controls.Add(CompanyDesktopTools);

			CompanyDesktopSlide = new PageListPanel();
			CompanyDesktopSlide.Name = StringTable.atP();
			CompanyDesktopSlide.Visible = false;
			this.Controls.Add(CompanyDesktopSlide);

			CompanyDesktop = new TabManagerForm();
			CompanyDesktop.Name = StringTable.ps();
			CompanyDesktop.Visible = false;
			this.Controls.Add(CompanyDesktop);

			// The slide panel is raised first and the tools bar second, so the tools bar ends up
			// in front of the slide panel and both sit in front of CompanyDesktop.
			CompanyDesktopSlide.BringToFront();
			CompanyDesktopTools.BringToFront();

			// Runs after the three controls are added and before any position is read from
			// QuickMenu, at the same point as in the other Create methods.
			DataStore.ProcessPending();

			// All three panels start just below the shortcut bar. For example, with QuickMenu.Top
			// at 24 and Height at 40, each panel gets Top 64.
			CompanyDesktopTools.Top = QuickMenu.Top + QuickMenu.Height;
			CompanyDesktopSlide.Top = QuickMenu.Top + QuickMenu.Height;
			CompanyDesktop.Top = QuickMenu.Top + QuickMenu.Height;

			// Right-aligns the slide panel with the tools bar. A 200-wide tools bar and a 150-wide
			// slide panel give Left 50, so both end at x 200. A slide panel wider than the tools
			// bar gets a negative Left.
			CompanyDesktopSlide.Left = CompanyDesktopTools.Width - CompanyDesktopSlide.Width;
			// CompanyDesktop begins where the tools bar ends. In the example above it starts at x
			// 200, so the tools bar does not cover it.
			CompanyDesktop.Left = CompanyDesktopTools.Width;
		}

		/// <summary>
		/// Adds the calendar board at the left edge, directly under the shortcut bar. It reads
		/// QuickMenu, so it has to run after CreateQuickMenu.
		/// </summary>
		private void CreateDesktopPanel()
		{
			DesktopPanel = new CalendarBoard();
			this.Controls.Add(DesktopPanel);

			DesktopPanel.Left = 0;
			// DataStore.ProcessPending runs after the control is added and before Top is computed,
			// as in the other Create methods.
			DataStore.ProcessPending();
			DesktopPanel.Top = QuickMenu.Top + QuickMenu.Height;
		}

		/// <summary>
		/// Places the shortcut bar at the left edge just under the main menu strip. MainMenuStrip
		/// is read here, so CreateMainMenu must have run first, or the property would still be
		/// null.
		/// </summary>
		private void CreateQuickMenu()
		{
			QuickMenu = new ShortcutBar();
			this.Controls.Add(QuickMenu);

			QuickMenu.Left = 0;
			DataStore.ProcessPending();
			// If the menu strip is 24 pixels high, the bar's Top becomes 24. That value then feeds
			// the Top of every panel created after it.
			QuickMenu.Top = MainMenuStrip.Height;
		}

		/// <summary>
		/// Vetoes closing when a company tab control is open and resetting its view state fails.
		/// Otherwise it removes the Idle hook that RunOnceTimer_Tick installed.
		/// </summary>
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (CompanyDesktop.OpenTabControl() != null) {
				// The closing path passes true, while the Close Company menu item calls the same
				// method with false. A false result sets Cancel and returns early, so the Idle
				// handler stays attached and AppConfig.IsRegistered stays true.
				if ((!MainActions.ResetViewState(true))) {
					e.Cancel = true;
					return;
				}
			}

			// The flag avoids removing a handler that was never added, for example when the form
			// closes before the one-shot timer has ticked. Application.Idle is a static event, so
			// a handler left attached would keep this form reachable.
			if (AppConfig.IsRegistered) {
				Application.Idle -= new System.EventHandler(OnIdle);
				AppConfig.IsRegistered = false;
			}
		}

		/// <summary>
		/// Runs on every Application.Idle after startup and throttles itself by wall-clock seconds.
		/// A trial configuration never checks; otherwise CheckAccessRights runs at most once per
		/// 120 seconds.
		/// </summary>
		public void OnIdle(object sender, System.EventArgs e)
		{
			if ((AppConfig.IsTrial)) {
				return;
			}

			// DateTime ticks are 100 ns each, so dividing by 10,000,000 gives whole seconds. If
			// CounterValue is 1000, a reading of 1120 does nothing, while 1121 stores 1121 and
			// runs the check, because the comparison is strict. The counter is reset before the
			// check, so an exception from the check does not cause a retry on the next idle
			// message.
			if ((long)System.Math.Round(DateTime.Now.Ticks / 10000000.0) > (AppConfig.CounterValue + 120)) {
				AppConfig.CounterValue = (long)System.Math.Round(DateTime.Now.Ticks / 10000000.0);
				CheckAccessRights();
			}
		}

		/// <summary>
		/// Forwards F1 to F12 and a few Ctrl combinations to the selected tab page of
		/// CompanyDesktop as a TabPageFlag. KeyPreview is on, so the form sees these keys before
		/// the focused control does. A key is marked handled only when the page has the matching
		/// flag.
		/// </summary>
		private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			CustomTabPage.TabPageFlag flag = default(CustomTabPage.TabPageFlag);
			var isShortcut = false;
			isShortcut = false;
			// Only the key code is tested here, so function keys qualify with any modifier held;
			// Ctrl+F5 maps to the same slot as F5.
			if (e.KeyCode >= System.Windows.Forms.Keys.F1 && e.KeyCode <= System.Windows.Forms.Keys.F12) {
				isShortcut = true;
			}
			// Letters and punctuation qualify only when Control is the sole modifier. Ctrl+Shift+N
			// has Modifiers Control|Shift and is ignored.
			if (e.Modifiers == System.Windows.Forms.Keys.Control && (e.KeyCode == System.Windows.Forms.Keys.N || e.KeyCode == System.Windows.Forms.Keys.P || e.KeyCode == System.Windows.Forms.Keys.Y)) {
				isShortcut = true;
			}
			if (e.Modifiers == System.Windows.Forms.Keys.Control && (e.KeyCode == System.Windows.Forms.Keys.Oemcomma || e.KeyCode == System.Windows.Forms.Keys.OemPeriod)) {
				isShortcut = true;
			}

			if ((!isShortcut)) {
				return;
			}
			// Without an open tab control there is no page to forward to, so the key passes
			// through unchanged.
			if ((CompanyDesktop.OpenTabControl() == null)) {
				return;
			}

			// Every key that reaches this point matches one of the branches below, so flag is
			// always assigned. N, P and Y map to slots 13 to 15, F1 to F12 map to slots 1 to 12,
			// and comma and period map to slots 16 and 17.
			var keyCode = e.KeyCode;
			if (keyCode == Keys.N) {
				flag = CustomTabPage.TabPageFlag.Slot13;
			} else if (keyCode == Keys.P) {
				flag = CustomTabPage.TabPageFlag.Slot14;
			} else if (keyCode == Keys.Y) {
				flag = CustomTabPage.TabPageFlag.Slot15;
			} else if (keyCode == Keys.F1) {
				flag = CustomTabPage.TabPageFlag.Slot1;
			} else if (keyCode == Keys.F2) {
				flag = CustomTabPage.TabPageFlag.Slot2;
			} else if (keyCode == Keys.F3) {
				flag = CustomTabPage.TabPageFlag.Slot3;
			} else if (keyCode == Keys.F4) {
				flag = CustomTabPage.TabPageFlag.Slot4;
			} else if (keyCode == Keys.F5) {
				flag = CustomTabPage.TabPageFlag.Slot5;
			} else if (keyCode == Keys.F6) {
				flag = CustomTabPage.TabPageFlag.Slot6;
			} else if (keyCode == Keys.F7) {
				flag = CustomTabPage.TabPageFlag.Slot7;
			} else if (keyCode == Keys.F8) {
				flag = CustomTabPage.TabPageFlag.Slot8;
			} else if (keyCode == Keys.F9) {
				flag = CustomTabPage.TabPageFlag.Slot9;
			} else if (keyCode == Keys.F10) {
				flag = CustomTabPage.TabPageFlag.Slot10;
			} else if (keyCode == Keys.F11) {
				flag = CustomTabPage.TabPageFlag.Slot11;
			} else if (keyCode == Keys.F12) {
				flag = CustomTabPage.TabPageFlag.Slot12;
			} else if (keyCode == Keys.Oemcomma) {
				flag = CustomTabPage.TabPageFlag.Slot16;
			} else if (keyCode == Keys.OemPeriod) {
				flag = CustomTabPage.TabPageFlag.Slot17;
			}

			// The selected tab is cast to CustomTabPage, so every page in the open tab control is
			// expected to be of that type.
			CustomTabPage page = (CustomTabPage)CompanyDesktop.OpenTabControl().SelectedTab;
			// If the page does not have the flag, the key stays unhandled and continues to the
			// focused control as usual.
			if (!page.GetFlag(flag)) {
				return;
			}
			// The page's session receives the flag, and setting Handled stops the focused control
			// from also processing the key.
			page.Session.OnSettingsApplied(flag);
			e.Handled = true;
		}

		/// <summary>
		/// Builds the UI in dependency order: first the menu strip, then the shortcut bar under it,
		/// then the calendar board and the company panels under the shortcut bar. Reordering these
		/// calls breaks the Top calculations, because each one reads a control created by the step
		/// before.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Runs first, so AppConfig.ScreenDpi is set before any control below is created.
			DetectScreenDpi();
			CreateMainMenu();

			CreateQuickMenu();
			CreateDesktopPanel();
			CreateCompanyDesktop();

			// Sets the Top of the three company panels from the shortcut bar once more, after all
			// Create methods have run.
			CompanyDesktopTools.Top = QuickMenu.Top + QuickMenu.Height;
			CompanyDesktopSlide.Top = QuickMenu.Top + QuickMenu.Height;
			CompanyDesktop.Top = QuickMenu.Top + QuickMenu.Height;

			DesktopPanel.UpdateDateImage();
			// Enabling the timer defers the startup sequence. No Interval is set in
			// InitializeComponent, so the Timer default of 100 ms applies, and the tick is
			// delivered by the message loop after Load returns.
			RunOnceTimer.Enabled = true;
		}

		/// <summary>
		/// Accepts a horizontal DPI from 48 to 288 inclusive and stores it rounded. Readings of 96
		/// or 144 are stored as they are, while a reading of 300 or 40 leaves AppConfig.ScreenDpi
		/// at its previous value.
		/// </summary>
		private void DetectScreenDpi()
		{
			// A Graphics from CreateGraphics holds a device context, and the using block releases
			// it as soon as the DPI has been read.
			using (Graphics graphics = MyServices.Forms.MainForm.CreateGraphics()) {
				if (graphics.DpiX >= 48 && graphics.DpiX <= 288) {
					AppConfig.ScreenDpi = (int)System.Math.Round(graphics.DpiX);
				}
			}
		}

		/// <summary>
		/// Runs the startup sequence once, then starts idle polling. The timer is disabled first so
		/// that the handler does not run a second time.
		/// </summary>
		private void RunOnceTimer_Tick(object sender, System.EventArgs e)
		{
			RunOnceTimer.Enabled = false;

			if ((!StartupChecks.RunStartupSequence())) {
				Close();
			}

			DefaultModule.Noop();

			// IsRegistered records that OnIdle is attached, so MainForm_FormClosing detaches it
			// only when it was added.
			AppConfig.IsRegistered = true;
			Application.Idle += new System.EventHandler(OnIdle);

			// Seeds the seconds counter with the current time, so the first CheckAccessRights from
			// OnIdle comes only after more than 120 seconds have passed.
			AppConfig.CounterValue = (long)System.Math.Round(DateTime.Now.Ticks / 10000000.0);
		}

		/// <summary>
		/// Reads a value from a fresh copy of StartupChecks.ActiveStore and compares it with the
		/// path ProductPathResolver gives for its Secondary kind. On a mismatch it shows a stop
		/// message, tries to launch the updater and closes the form.
		/// </summary>
		private void CheckAccessRights()
		{
			var store = StartupChecks.ActiveStore.OpenCopy();

			var rightsChanged = false;
			// Makes up to 11 attempts, numbered 0 through 10. An exception sleeps 200 ms and
			// retries, while any attempt that completes without throwing breaks out, whether or
			// not the values matched. If all 11 attempts throw, about 2.2 seconds pass,
			// rightsChanged stays false and the form stays open.
			for (int attempt = 0; attempt <= 10; attempt++) {
				try {
					// CompareString with false as its last argument does a binary, case-sensitive
					// comparison, so values that differ only in letter case count as a mismatch.
					// Visual Basic string comparison also treats null and an empty string as
					// equal.
					if (Operators.CompareString(store.ReadValue(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON()), ProductPathResolver.ResolvePath(ProductPathResolver.PathKind.Secondary), false) != 0) {
						string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.atp(), StringTable.nY(), AppConfig.LastFileName);
						string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.atp(), StringTable.atQ(), AppConfig.LastFileName);

						// The message box is modal, so the attempt waits for the user before
						// rightsChanged is set and the loop ends.
						MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
						rightsChanged = true;
					}

				} catch (Exception) {
					System.Threading.Thread.Sleep(200);
					continue;
				}
				break;
			}
			if (rightsChanged) {

				// Any exception from launching the updater is swallowed, so the form closes
				// whether or not the launch succeeded.
				try {
					StartupChecks.LaunchUpdater();

				} catch (Exception) {
				}
				Close();
			}
		}

		//メッセージ処理
		protected override void WndProc(ref Message m)
		{
			// The message number this form reacts to is whatever AppConfig.SelectedRowIndex holds
			// when the message arrives. WParam and LParam become the first and second halves of
			// the stored hex text. Every message, matching or not, then goes on to the base
			// handler.
			if ((m.Msg == AppConfig.SelectedRowIndex)) {
				StoreMessageValue((int)m.WParam, (int)m.LParam);
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Builds the whole menu strip in code. It creates every item first, then fills the
		/// top-level strip and each drop-down, then sets each item's name, text, enabled and
		/// visible state. The final steps install the strip as the form's menu and hand some of the
		/// items to AppConfig.
		/// </summary>
		private void CreateMainMenu()
		{
			//-- メニュー作成
			MainMenuStrip = new ScaledMenuStrip();

			// Each assignment goes through a property setter, which attaches the item's click
			// handler where this class has one. An item created without going through its property
			// would stay unwired.
			FileMenuItem = new LocalizedMenuItem();
			ToolStripMenuItem_Custom1 = new LocalizedMenuItem();
			ToolStripMenuItem_Custom2 = new LocalizedMenuItem();
			ToolStripMenuItem_Custom3 = new LocalizedMenuItem();
			ToolStripMenuItem_Custom4 = new LocalizedMenuItem();
			ToolStripMenuItem_Print = new LocalizedMenuItem();
			ToolStripMenuItem_Action = new LocalizedMenuItem();
			ToolStripMenuItem_Scan = new LocalizedMenuItem();
			ToolStripMenuItem_Tools = new LocalizedMenuItem();
			ToolStripMenuItem_User = new LocalizedMenuItem();
			ToolStripMenuItem_Help = new LocalizedMenuItem();
			ToolStripMenuItem_Programmer = new LocalizedMenuItem();
			ToolStripMenuItem_NewCompany = new LocalizedMenuItem();
			ToolStripMenuItem_UpgradeCompany = new LocalizedMenuItem();
			ToolStripSeparator_File01 = new SpacedSeparator();
			ToolStripMenuItem_OpenCompany = new LocalizedMenuItem();
			ToolStripMenuItem_CloseCompany = new LocalizedMenuItem();
			ToolStripSeparator_File02 = new SpacedSeparator();
			ToolStripMenuItem_SuspendCompany = new LocalizedMenuItem();
			ToolStripMenuItem_ResumeCompany = new LocalizedMenuItem();
			ToolStripSeparator_File03 = new SpacedSeparator();
			ToolStripMenuItem_DeleteCompany = new LocalizedMenuItem();
			ToolStripSeparator_File04 = new SpacedSeparator();
			ToolStripMenuItem_AddFavor = new LocalizedMenuItem();
			ToolStripMenuItem_RemoveFavor = new LocalizedMenuItem();
			ToolStripSeparator_File05 = new SpacedSeparator();
			ToolStripMenuItem_Favor01 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor02 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor03 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor04 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor05 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor06 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor07 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor08 = new LocalizedMenuItem();
			ToolStripMenuItem_Favor09 = new LocalizedMenuItem();
			ToolStripSeparator_File06 = new SpacedSeparator();
			ToolStripMenuItem_Exit = new LocalizedMenuItem();
			ToolStripMenuItem_SelectScanner = new LocalizedMenuItem();
			ToolStripMenuItem_ScanToJPG = new LocalizedMenuItem();
			ToolStripMenuItem_ExRate = new LocalizedMenuItem();
			ToolStripMenuItem_SMTPInfo = new LocalizedMenuItem();
			ToolStripSeparator_Tools01 = new SpacedSeparator();
			ToolStripMenuItem_MonthEnd = new LocalizedMenuItem();
			ToolStripMenuItem_FiscalEnd = new LocalizedMenuItem();
			ToolStripSeparator_Tools02 = new SpacedSeparator();
			ToolStripMenuItem_ChangeLanguage = new LocalizedMenuItem();
			ToolStripMenuItem_ChangeScreenSize = new LocalizedMenuItem();
			ToolStripSeparator_Tools03 = new SpacedSeparator();
			ToolStripMenuItem_Backup = new LocalizedMenuItem();
			ToolStripMenuItem_Restore = new LocalizedMenuItem();
			ToolStripSeparator_Tools04 = new SpacedSeparator();
			ToolStripMenuItem_CheckUpdate = new LocalizedMenuItem();
			ToolStripSeparator_Tools05 = new SpacedSeparator();
			ToolStripMenuItem_Options = new LocalizedMenuItem();
			ToolStripSeparator_Tools99 = new SpacedSeparator();
			ToolStripMenuItem_DebugInfo = new LocalizedMenuItem();
			ToolStripMenuItem_HistoryErrorList = new LocalizedMenuItem();
			ToolStripMenuItem_SARTBookingErrorList = new LocalizedMenuItem();
			ToolStripMenuItem_NewUser = new LocalizedMenuItem();
			ToolStripMenuItem_DeleteUser = new LocalizedMenuItem();
			ToolStripSeparator_UserMgt01 = new SpacedSeparator();
			ToolStripMenuItem_UserRight = new LocalizedMenuItem();
			ToolStripSeparator_UserMgt02 = new SpacedSeparator();
			ToolStripMenuItem_ChangePassword = new LocalizedMenuItem();
			ToolStripSeparator_UserMgt03 = new SpacedSeparator();
			ToolStripMenuItem_ViewLog = new LocalizedMenuItem();
			ToolStripMenuItem_RemoteHelp = new LocalizedMenuItem();
			ToolStripSeparator_Help01 = new SpacedSeparator();
			ToolStripMenuItem_PwdEncrypt = new LocalizedMenuItem();
			ToolStripSeparator_Help02 = new SpacedSeparator();
			ToolStripMenuItem_About = new LocalizedMenuItem();
			ToolStripMenuItem_GMasterTable = new LocalizedMenuItem();
			ToolStripMenuItem_MainMenuTable = new LocalizedMenuItem();
			ToolStripMenuItem_SubMenuTable = new LocalizedMenuItem();
			ToolStripMenuItem_TranslateTable = new LocalizedMenuItem();
			ToolStripSeparator_Programmer01 = new SpacedSeparator();
			ToolStripMenuItem_OptionsList = new LocalizedMenuItem();
			ToolStripSeparator_Programmer02 = new SpacedSeparator();
			ToolStripMenuItem_VariantNotes = new LocalizedMenuItem();
			ToolStripSeparator_Programmer03 = new SpacedSeparator();
			ToolStripMenuItem_ProgrammerFX = new LocalizedMenuItem();

			// Layout is suspended on both the strip and the form while the items are configured,
			// and resumed at the end, so the strip is laid out once rather than after every
			// change.
			MainMenuStrip.SuspendLayout();
			SuspendLayout();

			MainMenuStrip.Enabled = true;
			// Twelve top-level entries, in this order. Print, Action, Scan and the four Custom
			// entries start hidden, and Programmer is shown only when a debugger is attached.
			MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				FileMenuItem,
				ToolStripMenuItem_Print,
				ToolStripMenuItem_Action,
				ToolStripMenuItem_Scan,
				ToolStripMenuItem_Custom1,
				ToolStripMenuItem_Custom2,
				ToolStripMenuItem_Custom3,
				ToolStripMenuItem_Custom4,
				ToolStripMenuItem_Tools,
				ToolStripMenuItem_User,
				ToolStripMenuItem_Help,
				ToolStripMenuItem_Programmer
			});
			MainMenuStrip.Name = StringTable.atq();
			// The width matches the 1260-pixel client width set in InitializeComponent.
			MainMenuStrip.Size = new System.Drawing.Size(1260, 24);
			MainMenuStrip.TabIndex = 0;
			MainMenuStrip.Text = StringTable.atq();
			MainMenuStrip.Visible = true;

			//-- File
			FileMenuItem.SetLocalizeText(true);
			// The File drop-down groups company commands, favourites and Exit, with separators
			// between the groups. Of its items, only New, Open, Close and Exit start visible, and
			// Close starts disabled.
			FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripMenuItem_NewCompany,
				ToolStripMenuItem_UpgradeCompany,
				ToolStripSeparator_File01,
				ToolStripMenuItem_OpenCompany,
				ToolStripMenuItem_CloseCompany,
				ToolStripSeparator_File02,
				ToolStripMenuItem_SuspendCompany,
				ToolStripMenuItem_ResumeCompany,
				ToolStripSeparator_File03,
				ToolStripMenuItem_DeleteCompany,
				ToolStripSeparator_File04,
				ToolStripMenuItem_AddFavor,
				ToolStripMenuItem_RemoveFavor,
				ToolStripSeparator_File05,
				ToolStripMenuItem_Favor01,
				ToolStripMenuItem_Favor02,
				ToolStripMenuItem_Favor03,
				ToolStripMenuItem_Favor04,
				ToolStripMenuItem_Favor05,
				ToolStripMenuItem_Favor06,
				ToolStripMenuItem_Favor07,
				ToolStripMenuItem_Favor08,
				ToolStripMenuItem_Favor09,
				ToolStripSeparator_File06,
				ToolStripMenuItem_Exit
			});
			FileMenuItem.Enabled = true;
			FileMenuItem.Name = StringTable.atR();
			FileMenuItem.Text = StringTable.atr();
			FileMenuItem.Visible = true;

			ToolStripMenuItem_Print.SetLocalizeText(true);
			ToolStripMenuItem_Print.Enabled = true;
			ToolStripMenuItem_Print.Name = StringTable.atS();
			ToolStripMenuItem_Print.Text = StringTable.ats();
			// Print starts hidden and is also stored in AppConfig.PendingStatusForm at the end of
			// this method.
			ToolStripMenuItem_Print.Visible = false;

			ToolStripMenuItem_Action.SetLocalizeText(true);
			ToolStripMenuItem_Action.Enabled = true;
			ToolStripMenuItem_Action.Name = StringTable.atT();
			ToolStripMenuItem_Action.Text = StringTable.att();
			// Action starts hidden and is also stored in AppConfig.ActiveStatusForm at the end of
			// this method.
			ToolStripMenuItem_Action.Visible = false;

			ToolStripMenuItem_Scan.SetLocalizeText(true);
			ToolStripMenuItem_Scan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripMenuItem_SelectScanner,
				ToolStripMenuItem_ScanToJPG
			});
			ToolStripMenuItem_Scan.Enabled = true;
			ToolStripMenuItem_Scan.Name = StringTable.atU();
			ToolStripMenuItem_Scan.Text = StringTable.atu();
			if (DataStore.DebuggerAttached) {
				ToolStripMenuItem_Scan.Visible = true;
			} else {
				ToolStripMenuItem_Scan.Visible = false;
			}
			ToolStripMenuItem_Scan.Visible = false;

			// All four Custom entries follow one pattern: enabled but hidden, each with its own
			// name and text from StringTable, and none with a click handler in this class.
			ToolStripMenuItem_Custom1.SetLocalizeText(true);
			ToolStripMenuItem_Custom1.Enabled = true;
			ToolStripMenuItem_Custom1.Name = StringTable.atV();
			ToolStripMenuItem_Custom1.Text = StringTable.atv();
			ToolStripMenuItem_Custom1.Visible = false;

			ToolStripMenuItem_Custom2.SetLocalizeText(true);
			ToolStripMenuItem_Custom2.Enabled = true;
			ToolStripMenuItem_Custom2.Name = StringTable.atW();
			ToolStripMenuItem_Custom2.Text = StringTable.atw();
			ToolStripMenuItem_Custom2.Visible = false;

			ToolStripMenuItem_Custom3.SetLocalizeText(true);
			ToolStripMenuItem_Custom3.Enabled = true;
			ToolStripMenuItem_Custom3.Name = StringTable.atX();
			ToolStripMenuItem_Custom3.Text = StringTable.atx();
			ToolStripMenuItem_Custom3.Visible = false;

			ToolStripMenuItem_Custom4.SetLocalizeText(true);
			ToolStripMenuItem_Custom4.Enabled = true;
			ToolStripMenuItem_Custom4.Name = StringTable.atY();
			ToolStripMenuItem_Custom4.Text = StringTable.aty();
			ToolStripMenuItem_Custom4.Visible = false;

			//-- Tools
			ToolStripMenuItem_Tools.SetLocalizeText(true);
			// Separators split the Tools drop-down into groups. The last group, after Tools99,
			// holds Debug Info and two error-list entries whose visibility depends on
			// DataStore.DebuggerAttached and StartupChecks.IsOfflineMode.
			ToolStripMenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripMenuItem_ExRate,
				ToolStripMenuItem_SMTPInfo,
				ToolStripSeparator_Tools01,
				ToolStripMenuItem_MonthEnd,
				ToolStripMenuItem_FiscalEnd,
				ToolStripSeparator_Tools02,
				ToolStripMenuItem_ChangeLanguage,
				ToolStripMenuItem_ChangeScreenSize,
				ToolStripSeparator_Tools03,
				ToolStripMenuItem_Backup,
				ToolStripMenuItem_Restore,
				ToolStripSeparator_Tools04,
				ToolStripMenuItem_CheckUpdate,
				ToolStripSeparator_Tools05,
				ToolStripMenuItem_Options,
				ToolStripSeparator_Tools99,
				ToolStripMenuItem_DebugInfo,
				ToolStripMenuItem_HistoryErrorList,
				ToolStripMenuItem_SARTBookingErrorList
			});
			ToolStripMenuItem_Tools.Enabled = true;
			ToolStripMenuItem_Tools.Name = StringTable.atZ();
			ToolStripMenuItem_Tools.Text = StringTable.atz();
			ToolStripMenuItem_Tools.Visible = true;

			//-- User
			ToolStripMenuItem_User.SetLocalizeText(true);
			// Delete User and View Log start hidden, so New User, User Rights and Change Password
			// show at first. Two visible separators lie between them, and a third, hidden one sits
			// before View Log.
			ToolStripMenuItem_User.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripMenuItem_NewUser,
				ToolStripMenuItem_DeleteUser,
				ToolStripSeparator_UserMgt01,
				ToolStripMenuItem_UserRight,
				ToolStripSeparator_UserMgt02,
				ToolStripMenuItem_ChangePassword,
				ToolStripSeparator_UserMgt03,
				ToolStripMenuItem_ViewLog
			});
			ToolStripMenuItem_User.Enabled = true;
			ToolStripMenuItem_User.Name = StringTable.aUA();
			ToolStripMenuItem_User.Text = StringTable.aUa();
			ToolStripMenuItem_User.Visible = true;

			//-- Help
			ToolStripMenuItem_Help.SetLocalizeText(true);
			// Of the Help entries, only Remote Help and About start visible. Password Encrypt and
			// the second separator are hidden, which leaves one separator showing between the two
			// visible items.
			ToolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripMenuItem_RemoteHelp,
				ToolStripSeparator_Help01,
				ToolStripMenuItem_PwdEncrypt,
				ToolStripSeparator_Help02,
				ToolStripMenuItem_About
			});
			ToolStripMenuItem_Help.Enabled = true;
			ToolStripMenuItem_Help.Name = StringTable.aUB();
			ToolStripMenuItem_Help.Text = StringTable.aUb();
			ToolStripMenuItem_Help.Visible = true;

			ToolStripMenuItem_Programmer.SetLocalizeText(true);
			// Every Programmer sub-entry is visible and enabled, so whether they can be reached
			// depends only on the parent entry's visibility, set below.
			ToolStripMenuItem_Programmer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				ToolStripMenuItem_GMasterTable,
				ToolStripMenuItem_MainMenuTable,
				ToolStripMenuItem_SubMenuTable,
				ToolStripMenuItem_TranslateTable,
				ToolStripSeparator_Programmer01,
				ToolStripMenuItem_OptionsList,
				ToolStripSeparator_Programmer02,
				ToolStripMenuItem_VariantNotes,
				ToolStripSeparator_Programmer03,
				ToolStripMenuItem_ProgrammerFX
			});
			ToolStripMenuItem_Programmer.Enabled = true;
			ToolStripMenuItem_Programmer.Name = StringTable.aUC();
			ToolStripMenuItem_Programmer.Text = StringTable.aUc();
			// DataStore.DebuggerAttached is read only while the menu is being built, and this
			// class does not read it again later.
			if (DataStore.DebuggerAttached) {
				ToolStripMenuItem_Programmer.Visible = true;
			} else {
				ToolStripMenuItem_Programmer.Visible = false;
			}

			ToolStripMenuItem_NewCompany.SetLocalizeText(true);
			ToolStripMenuItem_NewCompany.Enabled = true;
			ToolStripMenuItem_NewCompany.Name = StringTable.aUD();
			ToolStripMenuItem_NewCompany.Text = StringTable.aUd();
			ToolStripMenuItem_NewCompany.Visible = true;

			ToolStripMenuItem_UpgradeCompany.SetLocalizeText(true);
			ToolStripMenuItem_UpgradeCompany.Enabled = true;
			ToolStripMenuItem_UpgradeCompany.Name = StringTable.aUE();
			ToolStripMenuItem_UpgradeCompany.Text = StringTable.aUe();
			if (DataStore.DebuggerAttached) {
				ToolStripMenuItem_UpgradeCompany.Visible = true;
			} else {
				ToolStripMenuItem_UpgradeCompany.Visible = false;
			}
			ToolStripMenuItem_UpgradeCompany.Visible = false;

			ToolStripSeparator_File01.Name = StringTable.aUF();
			ToolStripSeparator_File01.Visible = true;

			ToolStripMenuItem_OpenCompany.SetLocalizeText(true);
			ToolStripMenuItem_OpenCompany.Enabled = true;
			ToolStripMenuItem_OpenCompany.Name = StringTable.aUf();
			ToolStripMenuItem_OpenCompany.Text = StringTable.aUG();
			ToolStripMenuItem_OpenCompany.Visible = true;

			ToolStripMenuItem_CloseCompany.SetLocalizeText(true);
			ToolStripMenuItem_CloseCompany.Enabled = true;
			ToolStripMenuItem_CloseCompany.Name = StringTable.aUg();
			ToolStripMenuItem_CloseCompany.Text = StringTable.aUH();
			ToolStripMenuItem_CloseCompany.Enabled = false;
			ToolStripMenuItem_CloseCompany.Visible = true;

			ToolStripSeparator_File02.Name = StringTable.aUh();
			ToolStripSeparator_File02.Visible = true;

			ToolStripMenuItem_SuspendCompany.SetLocalizeText(true);
			// Suspend, Resume and Delete start disabled and hidden, together with the separators
			// around them. None of the three has a click handler in this class.
			ToolStripMenuItem_SuspendCompany.Enabled = false;
			ToolStripMenuItem_SuspendCompany.Name = StringTable.aUI();
			ToolStripMenuItem_SuspendCompany.Text = StringTable.aUi();
			ToolStripMenuItem_SuspendCompany.Visible = false;

			ToolStripMenuItem_ResumeCompany.SetLocalizeText(true);
			ToolStripMenuItem_ResumeCompany.Enabled = false;
			ToolStripMenuItem_ResumeCompany.Name = StringTable.aUJ();
			ToolStripMenuItem_ResumeCompany.Text = StringTable.aUj();
			ToolStripMenuItem_ResumeCompany.Visible = false;

			ToolStripSeparator_File03.Name = StringTable.aUK();
			ToolStripSeparator_File03.Visible = false;

			ToolStripMenuItem_DeleteCompany.SetLocalizeText(true);
			ToolStripMenuItem_DeleteCompany.Enabled = false;
			ToolStripMenuItem_DeleteCompany.Name = StringTable.aUk();
			ToolStripMenuItem_DeleteCompany.Text = StringTable.aUL();
			ToolStripMenuItem_DeleteCompany.Visible = false;

			ToolStripSeparator_File04.Name = StringTable.aUl();
			ToolStripSeparator_File04.Visible = false;

			ToolStripMenuItem_AddFavor.SetLocalizeText(true);
			ToolStripMenuItem_AddFavor.Enabled = false;
			ToolStripMenuItem_AddFavor.Name = StringTable.aUM();
			ToolStripMenuItem_AddFavor.Text = StringTable.aUm();
			ToolStripMenuItem_AddFavor.Visible = false;

			ToolStripMenuItem_RemoveFavor.SetLocalizeText(true);
			ToolStripMenuItem_RemoveFavor.Enabled = false;
			ToolStripMenuItem_RemoveFavor.Name = StringTable.aUN();
			ToolStripMenuItem_RemoveFavor.Text = StringTable.aUn();
			ToolStripMenuItem_RemoveFavor.Visible = false;

			ToolStripSeparator_File05.Name = StringTable.aUO();
			ToolStripSeparator_File05.Visible = false;

			// Nine favourite slots start disabled and hidden. They all get the same initial text
			// from StringTable.GetText4 and differ only in Name, so code that fills them has to
			// reach each one by its field or its Name rather than by its text.
			ToolStripMenuItem_Favor01.SetLocalizeText(true);
			ToolStripMenuItem_Favor01.Enabled = false;
			ToolStripMenuItem_Favor01.Name = StringTable.aUo();
			ToolStripMenuItem_Favor01.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor01.Visible = false;

			ToolStripMenuItem_Favor02.SetLocalizeText(true);
			ToolStripMenuItem_Favor02.Enabled = false;
			ToolStripMenuItem_Favor02.Name = StringTable.aUP();
			ToolStripMenuItem_Favor02.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor02.Visible = false;

			ToolStripMenuItem_Favor03.SetLocalizeText(true);
			ToolStripMenuItem_Favor03.Enabled = false;
			ToolStripMenuItem_Favor03.Name = StringTable.aUp();
			ToolStripMenuItem_Favor03.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor03.Visible = false;

			ToolStripMenuItem_Favor04.SetLocalizeText(true);
			ToolStripMenuItem_Favor04.Enabled = false;
			ToolStripMenuItem_Favor04.Name = StringTable.aUQ();
			ToolStripMenuItem_Favor04.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor04.Visible = false;

			ToolStripMenuItem_Favor05.SetLocalizeText(true);
			ToolStripMenuItem_Favor05.Enabled = false;
			ToolStripMenuItem_Favor05.Name = StringTable.aUq();
			ToolStripMenuItem_Favor05.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor05.Visible = false;

			ToolStripMenuItem_Favor06.SetLocalizeText(true);
			ToolStripMenuItem_Favor06.Enabled = false;
			ToolStripMenuItem_Favor06.Name = StringTable.aUR();
			ToolStripMenuItem_Favor06.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor06.Visible = false;

			ToolStripMenuItem_Favor07.SetLocalizeText(true);
			ToolStripMenuItem_Favor07.Enabled = false;
			ToolStripMenuItem_Favor07.Name = StringTable.aUr();
			ToolStripMenuItem_Favor07.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor07.Visible = false;

			ToolStripMenuItem_Favor08.SetLocalizeText(true);
			ToolStripMenuItem_Favor08.Enabled = false;
			ToolStripMenuItem_Favor08.Name = StringTable.aUS();
			ToolStripMenuItem_Favor08.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor08.Visible = false;

			ToolStripMenuItem_Favor09.SetLocalizeText(true);
			ToolStripMenuItem_Favor09.Enabled = false;
			ToolStripMenuItem_Favor09.Name = StringTable.aUs();
			ToolStripMenuItem_Favor09.Text = StringTable.GetText4();
			ToolStripMenuItem_Favor09.Visible = false;

			ToolStripSeparator_File06.Name = StringTable.aUT();
			ToolStripSeparator_File06.Visible = false;

			// Clicking Exit runs ToolStripMenuItem_Exit_Click, which closes the form only after
			// CanCloseForm agrees.
			ToolStripMenuItem_Exit.SetLocalizeText(true);
			ToolStripMenuItem_Exit.Enabled = true;
			ToolStripMenuItem_Exit.Name = StringTable.aUt();
			ToolStripMenuItem_Exit.Text = StringTable.aUU();
			ToolStripMenuItem_Exit.Visible = true;

			// The two Scan sub-entries are visible and enabled, but their parent Scan entry ends
			// up hidden, so the sub-entries cannot be reached from the strip.
			ToolStripMenuItem_SelectScanner.SetLocalizeText(true);
			ToolStripMenuItem_SelectScanner.Enabled = true;
			ToolStripMenuItem_SelectScanner.Name = StringTable.aUu();
			ToolStripMenuItem_SelectScanner.Text = StringTable.aUV();
			ToolStripMenuItem_SelectScanner.Visible = true;

			ToolStripMenuItem_ScanToJPG.SetLocalizeText(true);
			ToolStripMenuItem_ScanToJPG.Enabled = true;
			ToolStripMenuItem_ScanToJPG.Name = StringTable.aUv();
			ToolStripMenuItem_ScanToJPG.Text = StringTable.aUW();
			ToolStripMenuItem_ScanToJPG.Visible = true;

			ToolStripMenuItem_ExRate.SetLocalizeText(true);
			// Exchange Rate, Month End and Fiscal End start visible but disabled, so their click
			// handlers cannot run until something enables the items.
			ToolStripMenuItem_ExRate.Enabled = false;
			ToolStripMenuItem_ExRate.Name = StringTable.aUw();
			ToolStripMenuItem_ExRate.Text = StringTable.aUX();
			ToolStripMenuItem_ExRate.Visible = true;

			ToolStripMenuItem_SMTPInfo.SetLocalizeText(true);
			ToolStripMenuItem_SMTPInfo.Enabled = false;
			ToolStripMenuItem_SMTPInfo.Name = StringTable.aUx();
			ToolStripMenuItem_SMTPInfo.Text = StringTable.aCS();
			// SMTP Info starts both hidden and disabled, even though a handler is wired to it.
			ToolStripMenuItem_SMTPInfo.Visible = false;

			ToolStripSeparator_Tools01.Name = StringTable.aUY();
			ToolStripSeparator_Tools01.Visible = true;

			ToolStripMenuItem_MonthEnd.SetLocalizeText(true);
			ToolStripMenuItem_MonthEnd.Enabled = false;
			ToolStripMenuItem_MonthEnd.Name = StringTable.aUy();
			ToolStripMenuItem_MonthEnd.Text = StringTable.arV();
			ToolStripMenuItem_MonthEnd.Visible = true;

			ToolStripMenuItem_FiscalEnd.SetLocalizeText(true);
			ToolStripMenuItem_FiscalEnd.Enabled = false;
			ToolStripMenuItem_FiscalEnd.Name = StringTable.aUZ();
			ToolStripMenuItem_FiscalEnd.Text = StringTable.arG();
			ToolStripMenuItem_FiscalEnd.Visible = true;

			ToolStripSeparator_Tools02.Name = StringTable.aUz();
			ToolStripSeparator_Tools02.Visible = true;

			ToolStripMenuItem_ChangeLanguage.SetLocalizeText(true);
			ToolStripMenuItem_ChangeLanguage.Enabled = true;
			ToolStripMenuItem_ChangeLanguage.Name = StringTable.auA();
			ToolStripMenuItem_ChangeLanguage.Text = StringTable.aqk();
			ToolStripMenuItem_ChangeLanguage.Visible = true;

			ToolStripMenuItem_ChangeScreenSize.SetLocalizeText(true);
			ToolStripMenuItem_ChangeScreenSize.Enabled = true;
			ToolStripMenuItem_ChangeScreenSize.Name = StringTable.aua();
			ToolStripMenuItem_ChangeScreenSize.Text = StringTable.aRA();
			ToolStripMenuItem_ChangeScreenSize.Visible = true;

			ToolStripSeparator_Tools03.Name = StringTable.auB();
			ToolStripSeparator_Tools03.Visible = true;

			ToolStripMenuItem_Backup.SetLocalizeText(true);
			ToolStripMenuItem_Backup.Enabled = true;
			ToolStripMenuItem_Backup.Name = StringTable.aub();
			ToolStripMenuItem_Backup.Text = StringTable.aQz();
			ToolStripMenuItem_Backup.Visible = true;

			ToolStripMenuItem_Restore.SetLocalizeText(true);
			ToolStripMenuItem_Restore.Enabled = true;
			ToolStripMenuItem_Restore.Name = StringTable.auC();
			ToolStripMenuItem_Restore.Text = StringTable.aTF();
			ToolStripMenuItem_Restore.Visible = true;

			// Check Update, Options and their separators start hidden, and neither of those two
			// items has a click handler in this class.
			ToolStripSeparator_Tools04.Name = StringTable.auc();
			ToolStripSeparator_Tools04.Visible = false;

			ToolStripMenuItem_CheckUpdate.SetLocalizeText(true);
			ToolStripMenuItem_CheckUpdate.Enabled = false;
			ToolStripMenuItem_CheckUpdate.Name = StringTable.auD();
			ToolStripMenuItem_CheckUpdate.Text = StringTable.aud();
			ToolStripMenuItem_CheckUpdate.Visible = false;

			ToolStripSeparator_Tools05.Name = StringTable.auE();
			ToolStripSeparator_Tools05.Visible = false;

			ToolStripMenuItem_Options.SetLocalizeText(true);
			ToolStripMenuItem_Options.Enabled = false;
			ToolStripMenuItem_Options.Name = StringTable.aue();
			ToolStripMenuItem_Options.Text = StringTable.agB();
			ToolStripMenuItem_Options.Visible = false;

			ToolStripSeparator_Tools99.Name = StringTable.auF();
			ToolStripSeparator_Tools99.Visible = true;

			// Debug Info is always visible and enabled, unlike the two error-list entries that
			// follow it.
			ToolStripMenuItem_DebugInfo.SetLocalizeText(true);
			ToolStripMenuItem_DebugInfo.Enabled = true;
			ToolStripMenuItem_DebugInfo.Name = StringTable.auf();
			ToolStripMenuItem_DebugInfo.Text = StringTable.auG();
			ToolStripMenuItem_DebugInfo.Visible = true;

			// HistoryErrorList, SARTBookingErrorList and ProgrammerFX pass false to
			// SetLocalizeText, while every other item here passes true.
			ToolStripMenuItem_HistoryErrorList.SetLocalizeText(false);
			ToolStripMenuItem_HistoryErrorList.Enabled = true;
			ToolStripMenuItem_HistoryErrorList.Name = StringTable.aug();
			ToolStripMenuItem_HistoryErrorList.Text = StringTable.CachedString844();
			if (DataStore.DebuggerAttached) {
				ToolStripMenuItem_HistoryErrorList.Visible = true;
			} else {
				ToolStripMenuItem_HistoryErrorList.Visible = false;
			}

			ToolStripMenuItem_SARTBookingErrorList.SetLocalizeText(false);
			ToolStripMenuItem_SARTBookingErrorList.Enabled = true;
			ToolStripMenuItem_SARTBookingErrorList.Name = StringTable.auH();
			ToolStripMenuItem_SARTBookingErrorList.Text = StringTable.auh();
			// Requires both offline mode and an attached debugger; if either is false the entry is
			// hidden.
			if (StartupChecks.IsOfflineMode && DataStore.DebuggerAttached) {
				ToolStripMenuItem_SARTBookingErrorList.Visible = true;
			} else {
				ToolStripMenuItem_SARTBookingErrorList.Visible = false;
			}

			ToolStripMenuItem_NewUser.SetLocalizeText(true);
			ToolStripMenuItem_NewUser.Enabled = true;
			ToolStripMenuItem_NewUser.Name = StringTable.auI();
			ToolStripMenuItem_NewUser.Text = StringTable.aSw();
			ToolStripMenuItem_NewUser.Visible = true;

			ToolStripMenuItem_DeleteUser.SetLocalizeText(true);
			ToolStripMenuItem_DeleteUser.Enabled = true;
			ToolStripMenuItem_DeleteUser.Name = StringTable.aui();
			ToolStripMenuItem_DeleteUser.Text = StringTable.auJ();
			ToolStripMenuItem_DeleteUser.Visible = false;

			ToolStripSeparator_UserMgt01.Name = StringTable.aUY();
			ToolStripSeparator_UserMgt01.Visible = true;

			ToolStripMenuItem_UserRight.SetLocalizeText(true);
			ToolStripMenuItem_UserRight.Enabled = true;
			ToolStripMenuItem_UserRight.Name = StringTable.auj();
			ToolStripMenuItem_UserRight.Text = StringTable.aTq();
			ToolStripMenuItem_UserRight.Visible = true;

			ToolStripSeparator_UserMgt02.Name = StringTable.aUz();
			ToolStripSeparator_UserMgt02.Visible = true;

			ToolStripMenuItem_ChangePassword.SetLocalizeText(true);
			ToolStripMenuItem_ChangePassword.Enabled = true;
			ToolStripMenuItem_ChangePassword.Name = StringTable.auK();
			ToolStripMenuItem_ChangePassword.Text = StringTable.aqR();
			ToolStripMenuItem_ChangePassword.Visible = true;

			ToolStripSeparator_UserMgt03.Name = StringTable.auk();
			ToolStripSeparator_UserMgt03.Visible = false;

			ToolStripMenuItem_ViewLog.SetLocalizeText(true);
			ToolStripMenuItem_ViewLog.Enabled = false;
			ToolStripMenuItem_ViewLog.Name = StringTable.auL();
			ToolStripMenuItem_ViewLog.Text = StringTable.aul();
			ToolStripMenuItem_ViewLog.Visible = false;

			ToolStripMenuItem_RemoteHelp.SetLocalizeText(true);
			ToolStripMenuItem_RemoteHelp.Enabled = true;
			ToolStripMenuItem_RemoteHelp.Name = StringTable.auM();
			ToolStripMenuItem_RemoteHelp.Text = StringTable.aum();
			ToolStripMenuItem_RemoteHelp.Visible = true;

			ToolStripSeparator_Help01.Name = StringTable.auN();
			ToolStripSeparator_Help01.Visible = true;

			ToolStripMenuItem_PwdEncrypt.SetLocalizeText(true);
			ToolStripMenuItem_PwdEncrypt.Enabled = true;
			ToolStripMenuItem_PwdEncrypt.Name = StringTable.aun();
			ToolStripMenuItem_PwdEncrypt.Text = StringTable.abz();
			ToolStripMenuItem_PwdEncrypt.Visible = false;

			ToolStripSeparator_Help02.Name = StringTable.auO();
			ToolStripSeparator_Help02.Visible = false;

			ToolStripMenuItem_About.SetLocalizeText(true);
			ToolStripMenuItem_About.Enabled = true;
			ToolStripMenuItem_About.Name = StringTable.auo();
			ToolStripMenuItem_About.ShortcutKeys = System.Windows.Forms.Keys.F1;
			ToolStripMenuItem_About.Text = StringTable.auP();
			ToolStripMenuItem_About.Visible = true;

			ToolStripMenuItem_GMasterTable.SetLocalizeText(true);
			ToolStripMenuItem_GMasterTable.Enabled = true;
			ToolStripMenuItem_GMasterTable.Name = StringTable.aup();
			ToolStripMenuItem_GMasterTable.Text = StringTable.auQ();
			ToolStripMenuItem_GMasterTable.Visible = true;

			ToolStripMenuItem_MainMenuTable.SetLocalizeText(true);
			ToolStripMenuItem_MainMenuTable.Enabled = true;
			ToolStripMenuItem_MainMenuTable.Name = StringTable.auq();
			ToolStripMenuItem_MainMenuTable.Text = StringTable.auR();
			ToolStripMenuItem_MainMenuTable.Visible = true;

			ToolStripMenuItem_SubMenuTable.SetLocalizeText(true);
			ToolStripMenuItem_SubMenuTable.Enabled = true;
			ToolStripMenuItem_SubMenuTable.Name = StringTable.aur();
			ToolStripMenuItem_SubMenuTable.Text = StringTable.auS();
			ToolStripMenuItem_SubMenuTable.Visible = true;

			ToolStripMenuItem_TranslateTable.SetLocalizeText(true);
			ToolStripMenuItem_TranslateTable.Enabled = true;
			ToolStripMenuItem_TranslateTable.Name = StringTable.aus();
			ToolStripMenuItem_TranslateTable.Text = StringTable.auT();
			ToolStripMenuItem_TranslateTable.Visible = true;

			ToolStripSeparator_Programmer01.Name = StringTable.aut();
			ToolStripSeparator_Programmer01.Visible = true;

			ToolStripMenuItem_OptionsList.SetLocalizeText(true);
			ToolStripMenuItem_OptionsList.Enabled = true;
			ToolStripMenuItem_OptionsList.Name = StringTable.auU();
			ToolStripMenuItem_OptionsList.Text = StringTable.auu();
			ToolStripMenuItem_OptionsList.Visible = true;

			ToolStripSeparator_Programmer02.Name = StringTable.auV();
			ToolStripSeparator_Programmer02.Visible = true;

			ToolStripMenuItem_VariantNotes.SetLocalizeText(true);
			ToolStripMenuItem_VariantNotes.Enabled = true;
			ToolStripMenuItem_VariantNotes.Name = StringTable.auv();
			ToolStripMenuItem_VariantNotes.Text = StringTable.apy();
			ToolStripMenuItem_VariantNotes.Visible = true;

			ToolStripSeparator_Programmer03.Name = StringTable.auW();
			ToolStripSeparator_Programmer03.Visible = true;

			ToolStripMenuItem_ProgrammerFX.SetLocalizeText(false);
			ToolStripMenuItem_ProgrammerFX.Enabled = true;
			ToolStripMenuItem_ProgrammerFX.Name = StringTable.auw();
			ToolStripMenuItem_ProgrammerFX.Text = StringTable.auX();
			ToolStripMenuItem_ProgrammerFX.Visible = true;

			Controls.Add(MainMenuStrip);
			// This class's MainMenuStrip hides the Form property with new, so the base property
			// has to be assigned explicitly. Only that assignment makes the strip the form's main
			// menu as far as Windows Forms is concerned.
			base.MainMenuStrip = MainMenuStrip;
			MainMenuStrip.ResumeLayout(false);
			MainMenuStrip.PerformLayout();
			ResumeLayout(false);

			// Runs after layout has resumed on the strip and the form, so the strip's final layout
			// is in place by the time it is called.
			DataStore.ProcessPending();

			// AppConfig receives references to the same objects this form holds in its fields, so
			// a change made through either path affects the visible menu.
			AppConfig.ActiveOptions = (ScaledMenuStrip)base.MainMenuStrip;
			AppConfig.ActiveStatusForm = ToolStripMenuItem_Action;
			AppConfig.PendingStatusForm = ToolStripMenuItem_Print;
		}

		/// <summary>
		/// New Company is enabled and visible from the start and delegates the whole flow to
		/// MainActions.ConnectFromDialog.
		/// </summary>
		private void ToolStripMenuItem_NewCompany_Click(object sender, System.EventArgs e)
		{
			MainActions.ConnectFromDialog();
		}

		/// <summary>
		/// The Upgrade Company entry ends up hidden, so this handler runs only if something makes
		/// the entry visible.
		/// </summary>
		private void ToolStripMenuItem_UpgradeCompany_Click(object sender, System.EventArgs e)
		{
			MainActions.PromptAndOpen();
		}

		/// <summary>
		/// While the Open Company entry is enabled, ToolStripMenuItem_ProgrammerFX_Click returns at
		/// once, so both depend on the same Enabled state.
		/// </summary>
		private void ToolStripMenuItem_OpenCompany_Click(object sender, System.EventArgs e)
		{
			MainActions.ShowSelectionDialog(CompanySelectDialog.DialogMode.Batch);
		}

		/// <summary>
		/// MainActions.ResetViewState is called with false here, whereas FormClosing passes true.
		/// The result is ignored, because closing a company from the menu has nothing to cancel.
		/// </summary>
		private void ToolStripMenuItem_CloseCompany_Click(object sender, System.EventArgs e)
		{
			MainActions.ResetViewState(false);
		}

		/// <summary>
		/// Going through CanCloseForm shows the open-pages prompt first. Close then raises
		/// FormClosing, which runs its own ResetViewState check.
		/// </summary>
		private void ToolStripMenuItem_Exit_Click(object sender, System.EventArgs e)
		{
			if ((this.CanCloseForm())) {
				Close();
			}
		}

		/// <summary>
		/// The modal dialogs below share one pattern: a new instance on each click, ShowDialog
		/// blocking until the user dismisses it, then Close on that same instance. No dialog state
		/// carries over between clicks.
		/// </summary>
		private void ToolStripMenuItem_ExRate_Click(object sender, System.EventArgs e)
		{
			ExchangeRateForm exchangeRateForm = new ExchangeRateForm();
			exchangeRateForm.ShowDialog();
			exchangeRateForm.Close();
		}

		/// <summary>
		/// Month End opens PeriodEditDialog, and its entry starts disabled.
		/// </summary>
		private void ToolStripMenuItem_MonthEnd_Click(object sender, System.EventArgs e)
		{
			PeriodEditDialog periodEditDialog = new PeriodEditDialog();
			periodEditDialog.ShowDialog();
			periodEditDialog.Close();
		}

		/// <summary>
		/// Fiscal End opens FiscalYearEditorForm, and like Month End its entry starts disabled.
		/// </summary>
		private void ToolStripMenuItem_FiscalEnd_Click(object sender, System.EventArgs e)
		{
			FiscalYearEditorForm fiscalYearEditorForm = new FiscalYearEditorForm();
			fiscalYearEditorForm.ShowDialog();
			fiscalYearEditorForm.Close();
		}

		/// <summary>
		/// The Change Language entry opens AppHelpers.ShowLoginDialog rather than a form created
		/// here.
		/// </summary>
		private void ToolStripMenuItem_ChangeLanguage_Click(object sender, System.EventArgs e)
		{
			AppHelpers.ShowLoginDialog();
		}

		/// <summary>
		/// The Change Screen Size entry delegates to AppHelpers.ShowConfigDialog.
		/// </summary>
		private void ToolStripMenuItem_ChangeScreenSize_Click(object sender, System.EventArgs e)
		{
			AppHelpers.ShowConfigDialog();
		}

		/// <summary>
		/// Backup and Restore both start enabled and visible in Tools; Backup uses FileBackupForm.
		/// </summary>
		private void ToolStripMenuItem_Backup_Click(object sender, System.EventArgs e)
		{
			FileBackupForm fileBackupForm = new FileBackupForm();
			fileBackupForm.ShowDialog();
			fileBackupForm.Close();
		}

		/// <summary>
		/// Restore uses ImportDialog, under the same per-click pattern as the other modal dialogs.
		/// </summary>
		private void ToolStripMenuItem_Restore_Click(object sender, System.EventArgs e)
		{
			ImportDialog importDialog = new ImportDialog();
			importDialog.ShowDialog();
			importDialog.Close();
		}

		/// <summary>
		/// New User is visible and enabled from the start, unlike Delete User, which has no
		/// handler.
		/// </summary>
		private void ToolStripMenuItem_NewUser_Click(object sender, System.EventArgs e)
		{
			StaffAccountDialog staffAccountDialog = new StaffAccountDialog();
			staffAccountDialog.ShowDialog();
			staffAccountDialog.Close();
		}

		/// <summary>
		/// The User Rights entry opens AssignmentForm modally.
		/// </summary>
		private void ToolStripMenuItem_UserRight_Click(object sender, System.EventArgs e)
		{
			AssignmentForm assignmentForm = new AssignmentForm();
			assignmentForm.ShowDialog();
			assignmentForm.Close();
		}

		/// <summary>
		/// The Change Password entry opens ChangePasswordForm modally.
		/// </summary>
		private void ToolStripMenuItem_ChangePassword_Click(object sender, System.EventArgs e)
		{
			ChangePasswordForm changePasswordForm = new ChangePasswordForm();
			changePasswordForm.ShowDialog();
			changePasswordForm.Close();
		}

		/// <summary>
		/// Debug Info is always visible in Tools, so this handler can run in every session, unlike
		/// the two error-list handlers next to it.
		/// </summary>
		private void ToolStripMenuItem_DebugInfo_Click(object sender, System.EventArgs e)
		{
			SystemReportModule.SendSystemReport();
		}

		/// <summary>
		/// The global::App qualifier is needed because both the App and Branches namespaces are
		/// imported and each has a ReportExporter. The Main Menu and Sub Menu table handlers use
		/// the Branches one.
		/// </summary>
		private void ToolStripMenuItem_HistoryErrorList_Click(object sender, System.EventArgs e)
		{
			global::App.ReportExporter reportExporter = new global::App.ReportExporter();
			reportExporter.ShowAndExport();
		}

		/// <summary>
		/// Reachable only when the entry is visible, which takes both offline mode and an attached
		/// debugger.
		/// </summary>
		private void ToolStripMenuItem_SARTBookingErrorList_Click(object sender, System.EventArgs e)
		{
			ExportController exportController = new ExportController();
			exportController.ShowExportDialog();
		}

		/// <summary>
		/// Remote Help starts visible and enabled and hands off to AppHelpers.LaunchExternalTool.
		/// </summary>
		private void ToolStripMenuItem_RemoteHelp_Click(object sender, System.EventArgs e)
		{
			AppHelpers.LaunchExternalTool();
		}

		/// <summary>
		/// Password Encrypt starts hidden, so this handler runs only once the entry is made
		/// visible.
		/// </summary>
		private void ToolStripMenuItem_PwdEncrypt_Click(object sender, System.EventArgs e)
		{
			EncryptForm encryptForm = new EncryptForm();
			encryptForm.ShowDialog();
			encryptForm.Close();
		}

		/// <summary>
		/// About opens through AppHelpers.ShowBorderlessForm rather than a dialog created in this
		/// class.
		/// </summary>
		private void ToolStripMenuItem_About_Click(object sender, System.EventArgs e)
		{
			AppHelpers.ShowBorderlessForm();
		}

		/// <summary>
		/// Reachable only through the Programmer entry, which is shown only with an attached
		/// debugger. The same holds for the other Programmer handlers below.
		/// </summary>
		private void ToolStripMenuItem_GMasterTable_Click(object sender, System.EventArgs e)
		{
			SettingsTextExporter.ExportSettingsFile();
		}

		private void ToolStripMenuItem_MainMenuTable_Click(object sender, System.EventArgs e)
		{
			global::Branches.ReportExporter.ExportPrimaryReport();
		}

		/// <summary>
		/// Returns at once while the Open Company entry is enabled. It reads that entry through
		/// MyServices.Forms.MainForm, the default MainForm instance, rather than through this form.
		/// Otherwise it looks up an entry by a StringTable key and adds it as a panel.
		/// </summary>
		private void ToolStripMenuItem_ProgrammerFX_Click(object sender, System.EventArgs e)
		{
			TabTextInfo entry = null;
			if (MyServices.Forms.MainForm.ToolStripMenuItem_OpenCompany.Enabled)
				return;
			// The result of FindRowEntry goes straight to AddPanel without a null check.
			entry = MainActions.FindRowEntry(StringTable.aux());
			MainActions.AddPanel(entry);
		}

		private void ToolStripMenuItem_SubMenuTable_Click(object sender, System.EventArgs e)
		{
			// Uses the Branches ReportExporter, the same class as the Main Menu table handler, but
			// calls its secondary export.
			global::Branches.ReportExporter.ExportSecondaryReport();
		}

		private void ToolStripMenuItem_TranslateTable_Click(object sender, System.EventArgs e)
		{
			ReportExporter2.ExportRecords();
		}

		/// <summary>
		/// Options List opens EncryptDecryptForm modally under the Programmer menu.
		/// </summary>
		private void ToolStripMenuItem_OptionsList_Click(object sender, System.EventArgs e)
		{
			EncryptDecryptForm encryptDecryptForm = new EncryptDecryptForm();
			encryptDecryptForm.ShowDialog();
			encryptDecryptForm.Close();
		}

		/// <summary>
		/// When DataProviders.TextTransformProvider is set, the notes box is switched to normal
		/// casing before its text is filled, so the transformed text keeps its own letter case.
		/// Without a provider the form opens with whatever content it has by default.
		/// </summary>
		private void ToolStripMenuItem_VariantNotes_Click(object sender, System.EventArgs e)
		{
			NotesForm notesForm = new NotesForm();
			if (DataProviders.TextTransformProvider != null) {
				notesForm.GetNotes().CharacterCasing = CharacterCasing.Normal;
				notesForm.GetNotes().Text = DataProviders.TextTransformProvider.Invoke(StringTable.GetText4());
			}
			notesForm.ShowDialog();
			notesForm.Close();
		}

		/// <summary>
		/// Passes three StringTable entries as the input list to PdfTools.MergePdfs, in the order
		/// added, and a fourth entry as the second argument.
		/// </summary>
		private void ToolStripMenuItem_SelectScanner_Click(object sender, System.EventArgs e)
		{
			var files = new List<string>();
			files.Add(StringTable.auY());

			files.Add(StringTable.auy());

			files.Add(StringTable.auZ());

			PdfTools.MergePdfs(files, StringTable.auz());
		}

		private void ToolStripMenuItem_ScanToJPG_Click(object sender, System.EventArgs e)
		{
			List<string> imageFiles = null;
			if (imageFiles == null || imageFiles.Count == 0) {
				return;
			}
			PdfTools.SaveImagesAsPdf(StringTable.aVA(), imageFiles);
		}

		/// <summary>
		/// SMTP Info starts hidden and disabled, so this handler runs only once the entry is shown
		/// and enabled.
		/// </summary>
		private void ToolStripMenuItem_SMTPInfo_Click(object sender, System.EventArgs e)
		{
			SmtpSettingsForm smtpSettingsForm = new SmtpSettingsForm();
			smtpSettingsForm.ShowDialog();
			smtpSettingsForm.Close();
		}

		/// <summary>
		/// Hides Form.MainMenuStrip with new, so inside this class the name refers to this typed
		/// field. CreateMainMenu copies the value into the base property.
		/// </summary>
		private ScaledMenuStrip _MainMenuStrip;
		internal new virtual ScaledMenuStrip MainMenuStrip
		{
			get {
				return _MainMenuStrip;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_MainMenuStrip = value;
			}
		}

		/// <summary>
		/// The File entry itself has no click handler; only its drop-down items do.
		/// </summary>
		private LocalizedMenuItem _FileMenuItem;
		internal virtual LocalizedMenuItem FileMenuItem
		{
			get {
				return _FileMenuItem;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_FileMenuItem = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Custom1;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Custom1
		{
			get {
				return _ToolStripMenuItem_Custom1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Custom1 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Custom2;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Custom2
		{
			get {
				return _ToolStripMenuItem_Custom2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Custom2 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Custom3;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Custom3
		{
			get {
				return _ToolStripMenuItem_Custom3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Custom3 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Custom4;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Custom4
		{
			get {
				return _ToolStripMenuItem_Custom4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Custom4 = value;
			}
		}

		/// <summary>
		/// Stores only. The same instance is handed to AppConfig.PendingStatusForm at the end of
		/// CreateMainMenu.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_Print;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Print
		{
			get {
				return _ToolStripMenuItem_Print;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Print = value;
			}
		}

		/// <summary>
		/// Stores only. The same instance is handed to AppConfig.ActiveStatusForm at the end of
		/// CreateMainMenu.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_Action;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Action
		{
			get {
				return _ToolStripMenuItem_Action;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Action = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Scan;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Scan
		{
			get {
				return _ToolStripMenuItem_Scan;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Scan = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Tools;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Tools
		{
			get {
				return _ToolStripMenuItem_Tools;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Tools = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_User;
		internal virtual LocalizedMenuItem ToolStripMenuItem_User
		{
			get {
				return _ToolStripMenuItem_User;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_User = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Help;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Help
		{
			get {
				return _ToolStripMenuItem_Help;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Help = value;
			}
		}

		/// <summary>
		/// The Programmer entry's visibility, set once in CreateMainMenu, decides whether any of
		/// its handlers can be reached.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_Programmer;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Programmer
		{
			get {
				return _ToolStripMenuItem_Programmer;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Programmer = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_NewCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_NewCompany
		{
			get {
				return _ToolStripMenuItem_NewCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Building the delegate once lets the same handler be removed from a replaced item
				// and added to the new one, so an item never carries two copies of it.
				EventHandler handler = ToolStripMenuItem_NewCompany_Click;
				if (_ToolStripMenuItem_NewCompany != null) {
					_ToolStripMenuItem_NewCompany.Click -= handler;
				}
				_ToolStripMenuItem_NewCompany = value;
				if (_ToolStripMenuItem_NewCompany != null) {
					_ToolStripMenuItem_NewCompany.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_UpgradeCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_UpgradeCompany
		{
			get {
				return _ToolStripMenuItem_UpgradeCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_UpgradeCompany_Click;
				if (_ToolStripMenuItem_UpgradeCompany != null) {
					_ToolStripMenuItem_UpgradeCompany.Click -= handler;
				}
				_ToolStripMenuItem_UpgradeCompany = value;
				if (_ToolStripMenuItem_UpgradeCompany != null) {
					_ToolStripMenuItem_UpgradeCompany.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_File01;
		internal virtual SpacedSeparator ToolStripSeparator_File01
		{
			get {
				return _ToolStripSeparator_File01;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_File01 = value;
			}
		}

		/// <summary>
		/// Besides opening the selection dialog, this entry's Enabled state gates
		/// ToolStripMenuItem_ProgrammerFX_Click.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_OpenCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_OpenCompany
		{
			get {
				return _ToolStripMenuItem_OpenCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_OpenCompany_Click;
				if (_ToolStripMenuItem_OpenCompany != null) {
					_ToolStripMenuItem_OpenCompany.Click -= handler;
				}
				_ToolStripMenuItem_OpenCompany = value;
				if (_ToolStripMenuItem_OpenCompany != null) {
					_ToolStripMenuItem_OpenCompany.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_CloseCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_CloseCompany
		{
			get {
				return _ToolStripMenuItem_CloseCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Wires ToolStripMenuItem_CloseCompany_Click, which calls ResetViewState(false).
				// The entry starts disabled.
				EventHandler handler = ToolStripMenuItem_CloseCompany_Click;
				if (_ToolStripMenuItem_CloseCompany != null) {
					_ToolStripMenuItem_CloseCompany.Click -= handler;
				}
				_ToolStripMenuItem_CloseCompany = value;
				if (_ToolStripMenuItem_CloseCompany != null) {
					_ToolStripMenuItem_CloseCompany.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_File02;
		internal virtual SpacedSeparator ToolStripSeparator_File02
		{
			get {
				return _ToolStripSeparator_File02;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_File02 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_SuspendCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_SuspendCompany
		{
			get {
				return _ToolStripMenuItem_SuspendCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_SuspendCompany = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ResumeCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ResumeCompany
		{
			get {
				return _ToolStripMenuItem_ResumeCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_ResumeCompany = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_File03;
		internal virtual SpacedSeparator ToolStripSeparator_File03
		{
			get {
				return _ToolStripSeparator_File03;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_File03 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_DeleteCompany;
		internal virtual LocalizedMenuItem ToolStripMenuItem_DeleteCompany
		{
			get {
				return _ToolStripMenuItem_DeleteCompany;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_DeleteCompany = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_File04;
		internal virtual SpacedSeparator ToolStripSeparator_File04
		{
			get {
				return _ToolStripSeparator_File04;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_File04 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_AddFavor;
		internal virtual LocalizedMenuItem ToolStripMenuItem_AddFavor
		{
			get {
				return _ToolStripMenuItem_AddFavor;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_AddFavor = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_RemoveFavor;
		internal virtual LocalizedMenuItem ToolStripMenuItem_RemoveFavor
		{
			get {
				return _ToolStripMenuItem_RemoveFavor;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_RemoveFavor = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_File05;
		internal virtual SpacedSeparator ToolStripSeparator_File05
		{
			get {
				return _ToolStripSeparator_File05;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_File05 = value;
			}
		}

		/// <summary>
		/// Stores only; no click handler is attached to any favourite slot in this class.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_Favor01;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor01
		{
			get {
				return _ToolStripMenuItem_Favor01;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor01 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor02;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor02
		{
			get {
				return _ToolStripMenuItem_Favor02;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor02 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor03;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor03
		{
			get {
				return _ToolStripMenuItem_Favor03;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor03 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor04;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor04
		{
			get {
				return _ToolStripMenuItem_Favor04;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor04 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor05;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor05
		{
			get {
				return _ToolStripMenuItem_Favor05;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor05 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor06;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor06
		{
			get {
				return _ToolStripMenuItem_Favor06;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor06 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor07;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor07
		{
			get {
				return _ToolStripMenuItem_Favor07;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor07 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor08;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor08
		{
			get {
				return _ToolStripMenuItem_Favor08;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor08 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Favor09;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Favor09
		{
			get {
				return _ToolStripMenuItem_Favor09;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Favor09 = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_File06;
		internal virtual SpacedSeparator ToolStripSeparator_File06
		{
			get {
				return _ToolStripSeparator_File06;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_File06 = value;
			}
		}

		/// <summary>
		/// Swapping the Exit item moves the CanCloseForm-guarded close handler to the new instance.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_Exit;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Exit
		{
			get {
				return _ToolStripMenuItem_Exit;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_Exit_Click;
				if (_ToolStripMenuItem_Exit != null) {
					_ToolStripMenuItem_Exit.Click -= handler;
				}
				_ToolStripMenuItem_Exit = value;
				if (_ToolStripMenuItem_Exit != null) {
					_ToolStripMenuItem_Exit.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ExRate;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ExRate
		{
			get {
				return _ToolStripMenuItem_ExRate;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_ExRate_Click;
				if (_ToolStripMenuItem_ExRate != null) {
					_ToolStripMenuItem_ExRate.Click -= handler;
				}
				_ToolStripMenuItem_ExRate = value;
				if (_ToolStripMenuItem_ExRate != null) {
					_ToolStripMenuItem_ExRate.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_SMTPInfo;
		internal virtual LocalizedMenuItem ToolStripMenuItem_SMTPInfo
		{
			get {
				return _ToolStripMenuItem_SMTPInfo;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_SMTPInfo_Click;
				if (_ToolStripMenuItem_SMTPInfo != null) {
					_ToolStripMenuItem_SMTPInfo.Click -= handler;
				}
				_ToolStripMenuItem_SMTPInfo = value;
				if (_ToolStripMenuItem_SMTPInfo != null) {
					_ToolStripMenuItem_SMTPInfo.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Tools01;
		internal virtual SpacedSeparator ToolStripSeparator_Tools01
		{
			get {
				return _ToolStripSeparator_Tools01;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Tools01 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_MonthEnd;
		internal virtual LocalizedMenuItem ToolStripMenuItem_MonthEnd
		{
			get {
				return _ToolStripMenuItem_MonthEnd;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_MonthEnd_Click;
				if (_ToolStripMenuItem_MonthEnd != null) {
					_ToolStripMenuItem_MonthEnd.Click -= handler;
				}
				_ToolStripMenuItem_MonthEnd = value;
				if (_ToolStripMenuItem_MonthEnd != null) {
					_ToolStripMenuItem_MonthEnd.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_FiscalEnd;
		internal virtual LocalizedMenuItem ToolStripMenuItem_FiscalEnd
		{
			get {
				return _ToolStripMenuItem_FiscalEnd;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_FiscalEnd_Click;
				if (_ToolStripMenuItem_FiscalEnd != null) {
					_ToolStripMenuItem_FiscalEnd.Click -= handler;
				}
				_ToolStripMenuItem_FiscalEnd = value;
				if (_ToolStripMenuItem_FiscalEnd != null) {
					_ToolStripMenuItem_FiscalEnd.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Tools02;
		internal virtual SpacedSeparator ToolStripSeparator_Tools02
		{
			get {
				return _ToolStripSeparator_Tools02;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Tools02 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ChangeLanguage;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ChangeLanguage
		{
			get {
				return _ToolStripMenuItem_ChangeLanguage;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_ChangeLanguage_Click;
				if (_ToolStripMenuItem_ChangeLanguage != null) {
					_ToolStripMenuItem_ChangeLanguage.Click -= handler;
				}
				_ToolStripMenuItem_ChangeLanguage = value;
				if (_ToolStripMenuItem_ChangeLanguage != null) {
					_ToolStripMenuItem_ChangeLanguage.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ChangeScreenSize;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ChangeScreenSize
		{
			get {
				return _ToolStripMenuItem_ChangeScreenSize;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_ChangeScreenSize_Click;
				if (_ToolStripMenuItem_ChangeScreenSize != null) {
					_ToolStripMenuItem_ChangeScreenSize.Click -= handler;
				}
				_ToolStripMenuItem_ChangeScreenSize = value;
				if (_ToolStripMenuItem_ChangeScreenSize != null) {
					_ToolStripMenuItem_ChangeScreenSize.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Tools03;
		internal virtual SpacedSeparator ToolStripSeparator_Tools03
		{
			get {
				return _ToolStripSeparator_Tools03;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Tools03 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Backup;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Backup
		{
			get {
				return _ToolStripMenuItem_Backup;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_Backup_Click;
				if (_ToolStripMenuItem_Backup != null) {
					_ToolStripMenuItem_Backup.Click -= handler;
				}
				_ToolStripMenuItem_Backup = value;
				if (_ToolStripMenuItem_Backup != null) {
					_ToolStripMenuItem_Backup.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Restore;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Restore
		{
			get {
				return _ToolStripMenuItem_Restore;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_Restore_Click;
				if (_ToolStripMenuItem_Restore != null) {
					_ToolStripMenuItem_Restore.Click -= handler;
				}
				_ToolStripMenuItem_Restore = value;
				if (_ToolStripMenuItem_Restore != null) {
					_ToolStripMenuItem_Restore.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Tools04;
		internal virtual SpacedSeparator ToolStripSeparator_Tools04
		{
			get {
				return _ToolStripSeparator_Tools04;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Tools04 = value;
			}
		}

		/// <summary>
		/// Plain storage; Check Update has no handler in this class and starts hidden.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_CheckUpdate;
		internal virtual LocalizedMenuItem ToolStripMenuItem_CheckUpdate
		{
			get {
				return _ToolStripMenuItem_CheckUpdate;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_CheckUpdate = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_Tools05;
		internal virtual SpacedSeparator ToolStripSeparator_Tools05
		{
			get {
				return _ToolStripSeparator_Tools05;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Tools05 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_Options;
		internal virtual LocalizedMenuItem ToolStripMenuItem_Options
		{
			get {
				return _ToolStripMenuItem_Options;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_Options = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_Tools99;
		internal virtual SpacedSeparator ToolStripSeparator_Tools99
		{
			get {
				return _ToolStripSeparator_Tools99;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Tools99 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_DebugInfo;
		internal virtual LocalizedMenuItem ToolStripMenuItem_DebugInfo
		{
			get {
				return _ToolStripMenuItem_DebugInfo;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_DebugInfo_Click;
				if (_ToolStripMenuItem_DebugInfo != null) {
					_ToolStripMenuItem_DebugInfo.Click -= handler;
				}
				_ToolStripMenuItem_DebugInfo = value;
				if (_ToolStripMenuItem_DebugInfo != null) {
					_ToolStripMenuItem_DebugInfo.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_HistoryErrorList;
		internal virtual LocalizedMenuItem ToolStripMenuItem_HistoryErrorList
		{
			get {
				return _ToolStripMenuItem_HistoryErrorList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_HistoryErrorList_Click;
				if (_ToolStripMenuItem_HistoryErrorList != null) {
					_ToolStripMenuItem_HistoryErrorList.Click -= handler;
				}
				_ToolStripMenuItem_HistoryErrorList = value;
				if (_ToolStripMenuItem_HistoryErrorList != null) {
					_ToolStripMenuItem_HistoryErrorList.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_SARTBookingErrorList;
		internal virtual LocalizedMenuItem ToolStripMenuItem_SARTBookingErrorList
		{
			get {
				return _ToolStripMenuItem_SARTBookingErrorList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_SARTBookingErrorList_Click;
				if (_ToolStripMenuItem_SARTBookingErrorList != null) {
					_ToolStripMenuItem_SARTBookingErrorList.Click -= handler;
				}
				_ToolStripMenuItem_SARTBookingErrorList = value;
				if (_ToolStripMenuItem_SARTBookingErrorList != null) {
					_ToolStripMenuItem_SARTBookingErrorList.Click += handler;
				}
			}
		}

		/// <summary>
		/// Wires ToolStripMenuItem_SelectScanner_Click, the handler that merges PDF files.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_SelectScanner;
		internal virtual LocalizedMenuItem ToolStripMenuItem_SelectScanner
		{
			get {
				return _ToolStripMenuItem_SelectScanner;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_SelectScanner_Click;
				if (_ToolStripMenuItem_SelectScanner != null) {
					_ToolStripMenuItem_SelectScanner.Click -= handler;
				}
				_ToolStripMenuItem_SelectScanner = value;
				if (_ToolStripMenuItem_SelectScanner != null) {
					_ToolStripMenuItem_SelectScanner.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ScanToJPG;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ScanToJPG
		{
			get {
				return _ToolStripMenuItem_ScanToJPG;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_ScanToJPG_Click;
				if (_ToolStripMenuItem_ScanToJPG != null) {
					_ToolStripMenuItem_ScanToJPG.Click -= handler;
				}
				_ToolStripMenuItem_ScanToJPG = value;
				if (_ToolStripMenuItem_ScanToJPG != null) {
					_ToolStripMenuItem_ScanToJPG.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_NewUser;
		internal virtual LocalizedMenuItem ToolStripMenuItem_NewUser
		{
			get {
				return _ToolStripMenuItem_NewUser;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_NewUser_Click;
				if (_ToolStripMenuItem_NewUser != null) {
					_ToolStripMenuItem_NewUser.Click -= handler;
				}
				_ToolStripMenuItem_NewUser = value;
				if (_ToolStripMenuItem_NewUser != null) {
					_ToolStripMenuItem_NewUser.Click += handler;
				}
			}
		}

		/// <summary>
		/// Plain storage; unlike New User, no click handler is attached.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_DeleteUser;
		internal virtual LocalizedMenuItem ToolStripMenuItem_DeleteUser
		{
			get {
				return _ToolStripMenuItem_DeleteUser;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_DeleteUser = value;
			}
		}

		private SpacedSeparator _ToolStripSeparator_UserMgt01;
		internal virtual SpacedSeparator ToolStripSeparator_UserMgt01
		{
			get {
				return _ToolStripSeparator_UserMgt01;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_UserMgt01 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_UserRight;
		internal virtual LocalizedMenuItem ToolStripMenuItem_UserRight
		{
			get {
				return _ToolStripMenuItem_UserRight;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_UserRight_Click;
				if (_ToolStripMenuItem_UserRight != null) {
					_ToolStripMenuItem_UserRight.Click -= handler;
				}
				_ToolStripMenuItem_UserRight = value;
				if (_ToolStripMenuItem_UserRight != null) {
					_ToolStripMenuItem_UserRight.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_UserMgt02;
		internal virtual SpacedSeparator ToolStripSeparator_UserMgt02
		{
			get {
				return _ToolStripSeparator_UserMgt02;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_UserMgt02 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ChangePassword;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ChangePassword
		{
			get {
				return _ToolStripMenuItem_ChangePassword;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_ChangePassword_Click;
				if (_ToolStripMenuItem_ChangePassword != null) {
					_ToolStripMenuItem_ChangePassword.Click -= handler;
				}
				_ToolStripMenuItem_ChangePassword = value;
				if (_ToolStripMenuItem_ChangePassword != null) {
					_ToolStripMenuItem_ChangePassword.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_UserMgt03;
		internal virtual SpacedSeparator ToolStripSeparator_UserMgt03
		{
			get {
				return _ToolStripSeparator_UserMgt03;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_UserMgt03 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_ViewLog;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ViewLog
		{
			get {
				return _ToolStripMenuItem_ViewLog;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripMenuItem_ViewLog = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_RemoteHelp;
		internal virtual LocalizedMenuItem ToolStripMenuItem_RemoteHelp
		{
			get {
				return _ToolStripMenuItem_RemoteHelp;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_RemoteHelp_Click;
				if (_ToolStripMenuItem_RemoteHelp != null) {
					_ToolStripMenuItem_RemoteHelp.Click -= handler;
				}
				_ToolStripMenuItem_RemoteHelp = value;
				if (_ToolStripMenuItem_RemoteHelp != null) {
					_ToolStripMenuItem_RemoteHelp.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Help01;
		internal virtual SpacedSeparator ToolStripSeparator_Help01
		{
			get {
				return _ToolStripSeparator_Help01;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Help01 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_PwdEncrypt;
		internal virtual LocalizedMenuItem ToolStripMenuItem_PwdEncrypt
		{
			get {
				return _ToolStripMenuItem_PwdEncrypt;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_PwdEncrypt_Click;
				if (_ToolStripMenuItem_PwdEncrypt != null) {
					_ToolStripMenuItem_PwdEncrypt.Click -= handler;
				}
				_ToolStripMenuItem_PwdEncrypt = value;
				if (_ToolStripMenuItem_PwdEncrypt != null) {
					_ToolStripMenuItem_PwdEncrypt.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Help02;
		internal virtual SpacedSeparator ToolStripSeparator_Help02
		{
			get {
				return _ToolStripSeparator_Help02;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Help02 = value;
			}
		}

		/// <summary>
		/// Wires ToolStripMenuItem_About_Click, which opens AppHelpers.ShowBorderlessForm.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_About;
		internal virtual LocalizedMenuItem ToolStripMenuItem_About
		{
			get {
				return _ToolStripMenuItem_About;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_About_Click;
				if (_ToolStripMenuItem_About != null) {
					_ToolStripMenuItem_About.Click -= handler;
				}
				_ToolStripMenuItem_About = value;
				if (_ToolStripMenuItem_About != null) {
					_ToolStripMenuItem_About.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_GMasterTable;
		internal virtual LocalizedMenuItem ToolStripMenuItem_GMasterTable
		{
			get {
				return _ToolStripMenuItem_GMasterTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_GMasterTable_Click;
				if (_ToolStripMenuItem_GMasterTable != null) {
					_ToolStripMenuItem_GMasterTable.Click -= handler;
				}
				_ToolStripMenuItem_GMasterTable = value;
				if (_ToolStripMenuItem_GMasterTable != null) {
					_ToolStripMenuItem_GMasterTable.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_MainMenuTable;
		internal virtual LocalizedMenuItem ToolStripMenuItem_MainMenuTable
		{
			get {
				return _ToolStripMenuItem_MainMenuTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_MainMenuTable_Click;
				if (_ToolStripMenuItem_MainMenuTable != null) {
					_ToolStripMenuItem_MainMenuTable.Click -= handler;
				}
				_ToolStripMenuItem_MainMenuTable = value;
				if (_ToolStripMenuItem_MainMenuTable != null) {
					_ToolStripMenuItem_MainMenuTable.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_SubMenuTable;
		internal virtual LocalizedMenuItem ToolStripMenuItem_SubMenuTable
		{
			get {
				return _ToolStripMenuItem_SubMenuTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_SubMenuTable_Click;
				if (_ToolStripMenuItem_SubMenuTable != null) {
					_ToolStripMenuItem_SubMenuTable.Click -= handler;
				}
				_ToolStripMenuItem_SubMenuTable = value;
				if (_ToolStripMenuItem_SubMenuTable != null) {
					_ToolStripMenuItem_SubMenuTable.Click += handler;
				}
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_TranslateTable;
		internal virtual LocalizedMenuItem ToolStripMenuItem_TranslateTable
		{
			get {
				return _ToolStripMenuItem_TranslateTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_TranslateTable_Click;
				if (_ToolStripMenuItem_TranslateTable != null) {
					_ToolStripMenuItem_TranslateTable.Click -= handler;
				}
				_ToolStripMenuItem_TranslateTable = value;
				if (_ToolStripMenuItem_TranslateTable != null) {
					_ToolStripMenuItem_TranslateTable.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Programmer01;
		internal virtual SpacedSeparator ToolStripSeparator_Programmer01
		{
			get {
				return _ToolStripSeparator_Programmer01;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Programmer01 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_OptionsList;
		internal virtual LocalizedMenuItem ToolStripMenuItem_OptionsList
		{
			get {
				return _ToolStripMenuItem_OptionsList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_OptionsList_Click;
				if (_ToolStripMenuItem_OptionsList != null) {
					_ToolStripMenuItem_OptionsList.Click -= handler;
				}
				_ToolStripMenuItem_OptionsList = value;
				if (_ToolStripMenuItem_OptionsList != null) {
					_ToolStripMenuItem_OptionsList.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Programmer02;
		internal virtual SpacedSeparator ToolStripSeparator_Programmer02
		{
			get {
				return _ToolStripSeparator_Programmer02;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Programmer02 = value;
			}
		}

		private LocalizedMenuItem _ToolStripMenuItem_VariantNotes;
		internal virtual LocalizedMenuItem ToolStripMenuItem_VariantNotes
		{
			get {
				return _ToolStripMenuItem_VariantNotes;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_VariantNotes_Click;
				if (_ToolStripMenuItem_VariantNotes != null) {
					_ToolStripMenuItem_VariantNotes.Click -= handler;
				}
				_ToolStripMenuItem_VariantNotes = value;
				if (_ToolStripMenuItem_VariantNotes != null) {
					_ToolStripMenuItem_VariantNotes.Click += handler;
				}
			}
		}

		private SpacedSeparator _ToolStripSeparator_Programmer03;
		internal virtual SpacedSeparator ToolStripSeparator_Programmer03
		{
			get {
				return _ToolStripSeparator_Programmer03;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_ToolStripSeparator_Programmer03 = value;
			}
		}

		/// <summary>
		/// Wires ToolStripMenuItem_ProgrammerFX_Click, whose work also depends on the Open Company
		/// entry being disabled.
		/// </summary>
		private LocalizedMenuItem _ToolStripMenuItem_ProgrammerFX;
		internal virtual LocalizedMenuItem ToolStripMenuItem_ProgrammerFX
		{
			get {
				return _ToolStripMenuItem_ProgrammerFX;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = ToolStripMenuItem_ProgrammerFX_Click;
				if (_ToolStripMenuItem_ProgrammerFX != null) {
					_ToolStripMenuItem_ProgrammerFX.Click -= handler;
				}
				_ToolStripMenuItem_ProgrammerFX = value;
				if (_ToolStripMenuItem_ProgrammerFX != null) {
					_ToolStripMenuItem_ProgrammerFX.Click += handler;
				}
			}
		}

		/// <summary>
		/// Concatenates the hex text of both values. With high 1 and low 255, the digits are 00001
		/// and then 000FF, each followed by the StringTable text that ToHex starts from.
		/// </summary>
		private void StoreMessageValue(int high, int low)
		{
			AppConfig.WarningMessage = this.ToHex(high) + this.ToHex(low);
		}

		/// <summary>
		/// Produces five uppercase hex digits, most significant first, by taking the value modulo
		/// 16 five times and prepending each character. The StringTable text the result starts with
		/// therefore ends up after the digits.
		/// </summary>
		private string ToHex(int value)
		{
			string result = StringTable.GetText4();
			// Five passes cover 0 to 1048575 (0xFFFFF). For larger values only the lowest five hex
			// digits appear, because nothing beyond the fifth pass is read.
			for (int index = 0; index <= 4; index++) {
				var digit = value % 16;
				//割った値が10以上であれば7足す。10進数を16進数にする
				value = (int)Math.Round((value - digit) / 16.0);
				// Adding 7 and then 48 skips the seven ASCII characters between '9' and 'A': 10
				// becomes 65, which is 'A', and 15 becomes 70, which is 'F'. Tracing 255 gives F,
				// F and then three zeros, so the digits read 000FF.
				if (digit > 9)
					digit = digit + 7;
				digit = digit + 48;
				result = Conversions.ToString(Strings.Chr(digit)) + result;
			}

			return result;
		}
	}
}
