/*
 * Builds a one-row toolbar: fixed buttons on the left, optional buttons that start outside
 * programs, and up to sixteen quick-menu labels that the user fills by drag and drop. The Load
 * handler lays out the buttons left to right and hides any whose program check in RegistryConfig
 * fails. It also fills the _quickMenuItems array, and every quick-menu method depends on that
 * array. LoadItems reads each slot's saved entry through AppHelpers and then calls ArrangeItems. A
 * drop on the bar or the hint label stores an item in the first free slot. A drop on the
 * recycle-bin button removes that item and moves the later slots down. Each change is written back
 * with SaveTableToFile before the labels are laid out again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Reports2;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports
{
	/// <summary>
	/// User control that owns the toolbar widgets. Each widget sits in a private field behind a
	/// property whose setter moves its event handlers when the widget instance is replaced.
	/// </summary>
	public class ShortcutBar : LocalizedUserControl
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingUserControl _box3DBoundary;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _exitButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _closeCompanyButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _myComputerButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _myDocumentButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _winWordButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _excelButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _outlookButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _outlookExpressButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _msEdgeButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _iExploreButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _chromeButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _fireFoxButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel _hintsLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem00;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem01;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem02;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem03;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem04;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem05;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem06;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem07;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem08;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem09;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem10;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem11;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem12;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem13;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem14;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DraggableLabel _quickMenuItem15;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _recycleBinButton;

		/// <summary>
		/// Slot table of the sixteen quick-menu labels, in order, so the labels can be handled by
		/// index. It is allocated with sixteen null entries in the constructor and filled only in
		/// ShortcutBar_Load. LoadItems, ArrangeItems, ShiftItemsFrom and the drop handler index
		/// into it, so calling them before Load would hit null elements.
		/// </summary>
		private DraggableLabel[] _quickMenuItems;

		/// <summary>
		/// The setter detaches the drop handlers from the old control before storing the new one,
		/// then attaches them to the new one, so a replaced control never keeps firing into this
		/// bar. The same pattern is used by every wired property below. Synchronized locks on the
		/// instance while the swap runs.
		/// </summary>
		internal virtual ScalingUserControl Box3DBoundary
		{
			get
			{
				return this._box3DBoundary;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DragEventHandler value2 = QuickMenu_DragDrop;
				DragEventHandler value3 = QuickMenu_DragEnter;
				ScalingUserControl control = this._box3DBoundary;
				if (control != null)
				{
					control.DragDrop -= value2;
					control.DragEnter -= value3;
				}
				this._box3DBoundary = value;
				control = this._box3DBoundary;
				if (control != null)
				{
					control.DragDrop += value2;
					control.DragEnter += value3;
				}
			}
		}

		/// <summary>
		/// Same detach-then-attach pattern, here for a single Click handler. The click closes the
		/// main form.
		/// </summary>
		internal virtual ScalingButton ExitButton
		{
			get
			{
				return this._exitButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = ExitButton_Click;
				ScalingButton button = this._exitButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._exitButton = value;
				button = this._exitButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton CloseCompanyButton
		{
			get
			{
				return this._closeCompanyButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = CloseCompanyButton_Click;
				ScalingButton button = this._closeCompanyButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._closeCompanyButton = value;
				button = this._closeCompanyButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton MyComputerButton
		{
			get
			{
				return this._myComputerButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = MyComputerButton_Click;
				ScalingButton button = this._myComputerButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._myComputerButton = value;
				button = this._myComputerButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton MyDocumentButton
		{
			get
			{
				return this._myDocumentButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = MyDocumentButton_Click;
				ScalingButton button = this._myDocumentButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._myDocumentButton = value;
				button = this._myDocumentButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton WinWordButton
		{
			get
			{
				return this._winWordButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = WinWordButton_Click;
				ScalingButton button = this._winWordButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._winWordButton = value;
				button = this._winWordButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton ExcelButton
		{
			get
			{
				return this._excelButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = ExcelButton_Click;
				ScalingButton button = this._excelButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._excelButton = value;
				button = this._excelButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton OutlookButton
		{
			get
			{
				return this._outlookButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = OutlookButton_Click;
				ScalingButton button = this._outlookButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._outlookButton = value;
				button = this._outlookButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton OutlookExpressButton
		{
			get
			{
				return this._outlookExpressButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = OutlookExpressButton_Click;
				ScalingButton button = this._outlookExpressButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._outlookExpressButton = value;
				button = this._outlookExpressButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton MSEdgeButton
		{
			get
			{
				return this._msEdgeButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = MSEdgeButton_Click;
				ScalingButton button = this._msEdgeButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._msEdgeButton = value;
				button = this._msEdgeButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton IExploreButton
		{
			get
			{
				return this._iExploreButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = IExploreButton_Click;
				ScalingButton button = this._iExploreButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._iExploreButton = value;
				button = this._iExploreButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton ChromeButton
		{
			get
			{
				return this._chromeButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = ChromeButton_Click;
				ScalingButton button = this._chromeButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._chromeButton = value;
				button = this._chromeButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		internal virtual ScalingButton FireFoxButton
		{
			get
			{
				return this._fireFoxButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = FireFoxButton_Click;
				ScalingButton button = this._fireFoxButton;
				if (button != null)
				{
					button.Click -= value2;
				}
				this._fireFoxButton = value;
				button = this._fireFoxButton;
				if (button != null)
				{
					button.Click += value2;
				}
			}
		}

		/// <summary>
		/// The hint label is wired as a drop target like the boundary, so items can be dropped onto
		/// it while the bar is empty and the hint is showing.
		/// </summary>
		internal virtual ScaledLabel HintsLabel
		{
			get
			{
				return this._hintsLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DragEventHandler value2 = QuickMenu_DragDrop;
				DragEventHandler value3 = QuickMenu_DragEnter;
				ScaledLabel label = this._hintsLabel;
				if (label != null)
				{
					label.DragDrop -= value2;
					label.DragEnter -= value3;
				}
				this._hintsLabel = value;
				label = this._hintsLabel;
				if (label != null)
				{
					label.DragDrop += value2;
					label.DragEnter += value3;
				}
			}
		}

		/// <summary>
		/// The quick-menu label properties only store the instance. These labels get no handlers
		/// here, and their drag behaviour comes from DraggableLabel itself.
		/// </summary>
		internal virtual DraggableLabel QuickMenuItem00
		{
			get
			{
				return this._quickMenuItem00;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem00 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem01
		{
			get
			{
				return this._quickMenuItem01;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem01 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem02
		{
			get
			{
				return this._quickMenuItem02;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem02 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem03
		{
			get
			{
				return this._quickMenuItem03;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem03 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem04
		{
			get
			{
				return this._quickMenuItem04;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem04 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem05
		{
			get
			{
				return this._quickMenuItem05;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem05 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem06
		{
			get
			{
				return this._quickMenuItem06;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem06 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem07
		{
			get
			{
				return this._quickMenuItem07;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem07 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem08
		{
			get
			{
				return this._quickMenuItem08;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem08 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem09
		{
			get
			{
				return this._quickMenuItem09;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem09 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem10
		{
			get
			{
				return this._quickMenuItem10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem10 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem11
		{
			get
			{
				return this._quickMenuItem11;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem11 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem12
		{
			get
			{
				return this._quickMenuItem12;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem12 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem13
		{
			get
			{
				return this._quickMenuItem13;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem13 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem14
		{
			get
			{
				return this._quickMenuItem14;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem14 = value;
			}
		}

		internal virtual DraggableLabel QuickMenuItem15
		{
			get
			{
				return this._quickMenuItem15;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._quickMenuItem15 = value;
			}
		}

		/// <summary>
		/// Wires the recycle-bin button to the handlers that accept a dragged DraggableLabel, not
		/// the TabTextInfo data that the bar accepts.
		/// </summary>
		internal virtual ScalingButton RecycleBinButton
		{
			get
			{
				return this._recycleBinButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DragEventHandler value2 = RecycleBin_DragDrop;
				DragEventHandler value3 = RecycleBin_DragEnter;
				ScalingButton button = this._recycleBinButton;
				if (button != null)
				{
					button.DragDrop -= value2;
					button.DragEnter -= value3;
				}
				this._recycleBinButton = value;
				button = this._recycleBinButton;
				if (button != null)
				{
					button.DragDrop += value2;
					button.DragEnter += value3;
				}
			}
		}

		/// <summary>
		/// The Load handler is hooked before InitializeComponent runs, so layout and slot setup
		/// always happen after the designer values exist.
		/// </summary>
		public ShortcutBar()
		{
			base.Load += ShortcutBar_Load;
			// The size of 16 must match the sixteen QuickMenuItem properties that ShortcutBar_Load
			// copies into it. The saved-entry keys also assume at most two-digit indexes.
			_quickMenuItems = new DraggableLabel[16];
			InitializeComponent();
		}

		/// <summary>
		/// Win32 ShowWindow is used by the two process-reuse handlers. Command 9 restores a
		/// minimized window and command 3 maximizes it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// Creates and sets up every child control inside SuspendLayout/ResumeLayout. Most designer
		/// Locations here are replaced later: ShortcutBar_Load repositions the buttons and
		/// ArrangeItems positions the labels. Each label gets slot index 0 here, and Load later
		/// assigns its real index. Controls are added in reverse visual order. WinForms puts the
		/// first added control at the top of the z-order, so the boundary, added last, is drawn
		/// behind everything else.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutBar));
			this.Box3DBoundary = new ScalingUserControl();
			this.ExitButton = new ScalingButton();
			this.CloseCompanyButton = new ScalingButton();
			this.MyComputerButton = new ScalingButton();
			this.MyDocumentButton = new ScalingButton();
			this.WinWordButton = new ScalingButton();
			this.ExcelButton = new ScalingButton();
			this.OutlookButton = new ScalingButton();
			this.OutlookExpressButton = new ScalingButton();
			this.MSEdgeButton = new ScalingButton();
			this.IExploreButton = new ScalingButton();
			this.ChromeButton = new ScalingButton();
			this.FireFoxButton = new ScalingButton();
			this.HintsLabel = new ScaledLabel();
			this.QuickMenuItem00 = new DraggableLabel();
			this.QuickMenuItem01 = new DraggableLabel();
			this.QuickMenuItem02 = new DraggableLabel();
			this.QuickMenuItem03 = new DraggableLabel();
			this.QuickMenuItem04 = new DraggableLabel();
			this.QuickMenuItem05 = new DraggableLabel();
			this.QuickMenuItem06 = new DraggableLabel();
			this.QuickMenuItem07 = new DraggableLabel();
			this.QuickMenuItem08 = new DraggableLabel();
			this.QuickMenuItem09 = new DraggableLabel();
			this.QuickMenuItem10 = new DraggableLabel();
			this.QuickMenuItem11 = new DraggableLabel();
			this.QuickMenuItem12 = new DraggableLabel();
			this.QuickMenuItem13 = new DraggableLabel();
			this.QuickMenuItem14 = new DraggableLabel();
			this.QuickMenuItem15 = new DraggableLabel();
			this.RecycleBinButton = new ScalingButton();
			this.SuspendLayout();
			this.Box3DBoundary.AllowDrop = true;
			this.Box3DBoundary.ScalingEnabled = true;
			this.Box3DBoundary.BorderStyle = BorderStyle.Fixed3D;
			this.Box3DBoundary.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Box3DBoundary.Location = new Point(-4, 1);
			this.Box3DBoundary.Margin = new Padding(2);
			this.Box3DBoundary.Name = StringTable.GetLiteral5359();
			this.Box3DBoundary.LeftOffset = 0;
			this.Box3DBoundary.WidthOffset = 0;
			this.Box3DBoundary.Size = new Size(1268, 34);
			this.Box3DBoundary.TabIndex = 0;
			this.Box3DBoundary.TabStop = false;
			this.ExitButton.Armed = true;
			this.ExitButton.ScalingEnabled = true;
			this.ExitButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.ExitButton.Image = AppResources.GetBitmap35();
			this.ExitButton.Location = new Point(2, 4);
			this.ExitButton.Margin = new Padding(2);
			this.ExitButton.Name = StringTable.abU();
			this.ExitButton.LeftOffset = 0;
			this.ExitButton.WidthOffset = 0;
			this.ExitButton.Size = new Size(28, 28);
			this.ExitButton.TabIndex = 1;
			this.ExitButton.TabStop = false;
			this.ExitButton.ToolTipText = StringTable.abu();
			this.CloseCompanyButton.Armed = true;
			this.CloseCompanyButton.ScalingEnabled = true;
			this.CloseCompanyButton.Enabled = false;
			this.CloseCompanyButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.CloseCompanyButton.Image = AppResources.GetBitmap05();
			this.CloseCompanyButton.Location = new Point(32, 4);
			this.CloseCompanyButton.Margin = new Padding(2);
			this.CloseCompanyButton.Name = StringTable.GetLiteral5360();
			this.CloseCompanyButton.LeftOffset = 0;
			this.CloseCompanyButton.WidthOffset = 0;
			this.CloseCompanyButton.Size = new Size(28, 28);
			this.CloseCompanyButton.TabIndex = 2;
			this.CloseCompanyButton.TabStop = false;
			this.CloseCompanyButton.ToolTipText = StringTable.GetLiteral5361();
			this.MyComputerButton.Armed = true;
			this.MyComputerButton.ScalingEnabled = true;
			this.MyComputerButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.MyComputerButton.Image = AppResources.GetBitmap85();
			this.MyComputerButton.Location = new Point(62, 4);
			this.MyComputerButton.Margin = new Padding(2);
			this.MyComputerButton.Name = StringTable.GetLiteral5362();
			this.MyComputerButton.LeftOffset = 0;
			this.MyComputerButton.WidthOffset = 0;
			this.MyComputerButton.Size = new Size(28, 28);
			this.MyComputerButton.TabIndex = 3;
			this.MyComputerButton.TabStop = false;
			this.MyComputerButton.ToolTipText = StringTable.GetLiteral5363();
			this.MyDocumentButton.Armed = true;
			this.MyDocumentButton.ScalingEnabled = true;
			this.MyDocumentButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.MyDocumentButton.Image = AppResources.GetBitmap86();
			this.MyDocumentButton.Location = new Point(62, 4);
			this.MyDocumentButton.Margin = new Padding(2);
			this.MyDocumentButton.Name = StringTable.GetLiteral5364();
			this.MyDocumentButton.LeftOffset = 0;
			this.MyDocumentButton.WidthOffset = 0;
			this.MyDocumentButton.Size = new Size(28, 28);
			this.MyDocumentButton.TabIndex = 4;
			this.MyDocumentButton.TabStop = false;
			this.MyDocumentButton.ToolTipText = StringTable.GetLiteral5365();
			this.WinWordButton.Armed = true;
			this.WinWordButton.ScalingEnabled = true;
			this.WinWordButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.WinWordButton.Image = AppResources.GetBitmap100();
			this.WinWordButton.Location = new Point(62, 4);
			this.WinWordButton.Margin = new Padding(2);
			this.WinWordButton.Name = StringTable.GetLiteral5366();
			this.WinWordButton.LeftOffset = 0;
			this.WinWordButton.WidthOffset = 0;
			this.WinWordButton.Size = new Size(28, 28);
			this.WinWordButton.TabIndex = 5;
			this.WinWordButton.TabStop = false;
			this.WinWordButton.ToolTipText = StringTable.GetLiteral5367();
			this.ExcelButton.Armed = true;
			this.ExcelButton.ScalingEnabled = true;
			this.ExcelButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.ExcelButton.Image = AppResources.GetBitmap34();
			this.ExcelButton.Location = new Point(92, 4);
			this.ExcelButton.Margin = new Padding(2);
			this.ExcelButton.Name = StringTable.GetLiteral5368();
			this.ExcelButton.LeftOffset = 0;
			this.ExcelButton.WidthOffset = 0;
			this.ExcelButton.Size = new Size(28, 28);
			this.ExcelButton.TabIndex = 6;
			this.ExcelButton.TabStop = false;
			this.ExcelButton.ToolTipText = StringTable.GetLiteral5369();
			this.OutlookButton.Armed = true;
			this.OutlookButton.ScalingEnabled = true;
			this.OutlookButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.OutlookButton.Image = AppResources.GetBitmap89();
			this.OutlookButton.Location = new Point(122, 4);
			this.OutlookButton.Margin = new Padding(2);
			this.OutlookButton.Name = StringTable.GetLiteral5370();
			this.OutlookButton.LeftOffset = 0;
			this.OutlookButton.WidthOffset = 0;
			this.OutlookButton.Size = new Size(28, 28);
			this.OutlookButton.TabIndex = 7;
			this.OutlookButton.TabStop = false;
			this.OutlookButton.ToolTipText = StringTable.GetLiteral5371();
			this.OutlookExpressButton.Armed = true;
			this.OutlookExpressButton.ScalingEnabled = true;
			this.OutlookExpressButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.OutlookExpressButton.Image = AppResources.GetBitmap90();
			this.OutlookExpressButton.Location = new Point(152, 4);
			this.OutlookExpressButton.Margin = new Padding(2);
			this.OutlookExpressButton.Name = StringTable.GetLiteral5372();
			this.OutlookExpressButton.LeftOffset = 0;
			this.OutlookExpressButton.WidthOffset = 0;
			this.OutlookExpressButton.Size = new Size(28, 28);
			this.OutlookExpressButton.TabIndex = 8;
			this.OutlookExpressButton.TabStop = false;
			this.OutlookExpressButton.ToolTipText = StringTable.GetLiteral5373();
			this.MSEdgeButton.Armed = true;
			this.MSEdgeButton.ScalingEnabled = true;
			this.MSEdgeButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.MSEdgeButton.Image = AppResources.GetBitmap84();
			this.MSEdgeButton.Location = new Point(182, 4);
			this.MSEdgeButton.Margin = new Padding(2);
			this.MSEdgeButton.Name = StringTable.GetLiteral5374();
			this.MSEdgeButton.LeftOffset = 0;
			this.MSEdgeButton.WidthOffset = 0;
			this.MSEdgeButton.Size = new Size(28, 28);
			this.MSEdgeButton.TabIndex = 9;
			this.MSEdgeButton.TabStop = false;
			this.MSEdgeButton.ToolTipText = StringTable.GetLiteral5375();
			this.IExploreButton.Armed = true;
			this.IExploreButton.ScalingEnabled = true;
			this.IExploreButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.IExploreButton.Image = AppResources.GetBitmap73();
			this.IExploreButton.Location = new Point(182, 4);
			this.IExploreButton.Margin = new Padding(2);
			this.IExploreButton.Name = StringTable.GetLiteral5376();
			this.IExploreButton.LeftOffset = 0;
			this.IExploreButton.WidthOffset = 0;
			this.IExploreButton.Size = new Size(28, 28);
			this.IExploreButton.TabIndex = 10;
			this.IExploreButton.TabStop = false;
			this.IExploreButton.ToolTipText = StringTable.GetLiteral5377();
			this.ChromeButton.Armed = true;
			this.ChromeButton.ScalingEnabled = true;
			this.ChromeButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.ChromeButton.Image = AppResources.GetBitmap04();
			this.ChromeButton.Location = new Point(212, 4);
			this.ChromeButton.Margin = new Padding(2);
			this.ChromeButton.Name = StringTable.GetLiteral5378();
			this.ChromeButton.LeftOffset = 0;
			this.ChromeButton.WidthOffset = 0;
			this.ChromeButton.Size = new Size(28, 28);
			this.ChromeButton.TabIndex = 11;
			this.ChromeButton.TabStop = false;
			this.ChromeButton.ToolTipText = StringTable.GetLiteral5379();
			this.FireFoxButton.Armed = true;
			this.FireFoxButton.ScalingEnabled = true;
			this.FireFoxButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.FireFoxButton.Image = AppResources.GetBitmap36();
			this.FireFoxButton.Location = new Point(242, 4);
			this.FireFoxButton.Margin = new Padding(2);
			this.FireFoxButton.Name = StringTable.GetLiteral5380();
			this.FireFoxButton.LeftOffset = 0;
			this.FireFoxButton.WidthOffset = 0;
			this.FireFoxButton.Size = new Size(28, 28);
			this.FireFoxButton.TabIndex = 12;
			this.FireFoxButton.TabStop = false;
			this.FireFoxButton.ToolTipText = StringTable.GetLiteral5381();
			this.HintsLabel.AllowDrop = true;
			this.HintsLabel.SetAppendTitleSuffix(true);
			this.HintsLabel.Font = new Font(StringTable.CachedString241(), 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.HintsLabel.ForeColor = Color.Gray;
			this.HintsLabel.Location = new Point(274, 10);
			this.HintsLabel.Margin = new Padding(2);
			this.HintsLabel.Name = StringTable.GetLiteral5382();
			this.HintsLabel.SetLeftOffset(0);
			this.HintsLabel.SetWidthOffset(0);
			this.HintsLabel.Size = new Size(500, 20);
			this.HintsLabel.TabIndex = 13;
			this.HintsLabel.Text = StringTable.GetLiteral5383();
			this.HintsLabel.SetHintText(StringTable.GetText4());
			this.HintsLabel.Visible = false;
			((ScaledLabel)this.QuickMenuItem00).SetAppendTitleSuffix(false);
			this.QuickMenuItem00.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem00.SetSlotIndex(0);
			this.QuickMenuItem00.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem00.Location = new Point(304, 10);
			this.QuickMenuItem00.Margin = new Padding(2);
			this.QuickMenuItem00.Name = StringTable.GetLiteral5384();
			((ScaledLabel)this.QuickMenuItem00).SetLeftOffset(0);
			this.QuickMenuItem00.SetWidthOffset(0);
			this.QuickMenuItem00.Size = new Size(100, 20);
			this.QuickMenuItem00.TabIndex = 100;
			this.QuickMenuItem00.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem00.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem01).SetAppendTitleSuffix(false);
			this.QuickMenuItem01.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem01.SetSlotIndex(0);
			this.QuickMenuItem01.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem01.Location = new Point(354, 10);
			this.QuickMenuItem01.Margin = new Padding(2);
			this.QuickMenuItem01.Name = StringTable.GetLiteral5385();
			((ScaledLabel)this.QuickMenuItem01).SetLeftOffset(0);
			this.QuickMenuItem01.SetWidthOffset(0);
			this.QuickMenuItem01.Size = new Size(100, 20);
			this.QuickMenuItem01.TabIndex = 101;
			this.QuickMenuItem01.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem01.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem02).SetAppendTitleSuffix(false);
			this.QuickMenuItem02.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem02.SetSlotIndex(0);
			this.QuickMenuItem02.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem02.Location = new Point(404, 10);
			this.QuickMenuItem02.Margin = new Padding(2);
			this.QuickMenuItem02.Name = StringTable.GetLiteral5386();
			((ScaledLabel)this.QuickMenuItem02).SetLeftOffset(0);
			this.QuickMenuItem02.SetWidthOffset(0);
			this.QuickMenuItem02.Size = new Size(100, 20);
			this.QuickMenuItem02.TabIndex = 102;
			this.QuickMenuItem02.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem02.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem03).SetAppendTitleSuffix(false);
			this.QuickMenuItem03.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem03.SetSlotIndex(0);
			this.QuickMenuItem03.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem03.Location = new Point(454, 10);
			this.QuickMenuItem03.Margin = new Padding(2);
			this.QuickMenuItem03.Name = StringTable.GetLiteral5387();
			((ScaledLabel)this.QuickMenuItem03).SetLeftOffset(0);
			this.QuickMenuItem03.SetWidthOffset(0);
			this.QuickMenuItem03.Size = new Size(100, 20);
			this.QuickMenuItem03.TabIndex = 103;
			this.QuickMenuItem03.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem03.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem04).SetAppendTitleSuffix(false);
			this.QuickMenuItem04.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem04.SetSlotIndex(0);
			this.QuickMenuItem04.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem04.Location = new Point(504, 10);
			this.QuickMenuItem04.Margin = new Padding(2);
			this.QuickMenuItem04.Name = StringTable.GetLiteral5388();
			((ScaledLabel)this.QuickMenuItem04).SetLeftOffset(0);
			this.QuickMenuItem04.SetWidthOffset(0);
			this.QuickMenuItem04.Size = new Size(100, 20);
			this.QuickMenuItem04.TabIndex = 104;
			this.QuickMenuItem04.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem04.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem05).SetAppendTitleSuffix(false);
			this.QuickMenuItem05.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem05.SetSlotIndex(0);
			this.QuickMenuItem05.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem05.Location = new Point(554, 10);
			this.QuickMenuItem05.Margin = new Padding(2);
			this.QuickMenuItem05.Name = StringTable.GetLiteral5389();
			((ScaledLabel)this.QuickMenuItem05).SetLeftOffset(0);
			this.QuickMenuItem05.SetWidthOffset(0);
			this.QuickMenuItem05.Size = new Size(100, 20);
			this.QuickMenuItem05.TabIndex = 105;
			this.QuickMenuItem05.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem05.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem06).SetAppendTitleSuffix(false);
			this.QuickMenuItem06.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem06.SetSlotIndex(0);
			this.QuickMenuItem06.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem06.Location = new Point(604, 10);
			this.QuickMenuItem06.Margin = new Padding(2);
			this.QuickMenuItem06.Name = StringTable.GetLiteral5390();
			((ScaledLabel)this.QuickMenuItem06).SetLeftOffset(0);
			this.QuickMenuItem06.SetWidthOffset(0);
			this.QuickMenuItem06.Size = new Size(100, 20);
			this.QuickMenuItem06.TabIndex = 106;
			this.QuickMenuItem06.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem06.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem07).SetAppendTitleSuffix(false);
			this.QuickMenuItem07.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem07.SetSlotIndex(0);
			this.QuickMenuItem07.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem07.Location = new Point(654, 10);
			this.QuickMenuItem07.Margin = new Padding(2);
			this.QuickMenuItem07.Name = StringTable.GetLiteral5391();
			((ScaledLabel)this.QuickMenuItem07).SetLeftOffset(0);
			this.QuickMenuItem07.SetWidthOffset(0);
			this.QuickMenuItem07.Size = new Size(100, 20);
			this.QuickMenuItem07.TabIndex = 107;
			this.QuickMenuItem07.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem07.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem08).SetAppendTitleSuffix(false);
			this.QuickMenuItem08.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem08.SetSlotIndex(0);
			this.QuickMenuItem08.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem08.Location = new Point(704, 10);
			this.QuickMenuItem08.Margin = new Padding(2);
			this.QuickMenuItem08.Name = StringTable.GetLiteral5392();
			((ScaledLabel)this.QuickMenuItem08).SetLeftOffset(0);
			this.QuickMenuItem08.SetWidthOffset(0);
			this.QuickMenuItem08.Size = new Size(100, 20);
			this.QuickMenuItem08.TabIndex = 108;
			this.QuickMenuItem08.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem08.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem09).SetAppendTitleSuffix(false);
			this.QuickMenuItem09.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem09.SetSlotIndex(0);
			this.QuickMenuItem09.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem09.Location = new Point(754, 10);
			this.QuickMenuItem09.Margin = new Padding(2);
			this.QuickMenuItem09.Name = StringTable.GetLiteral5393();
			((ScaledLabel)this.QuickMenuItem09).SetLeftOffset(0);
			this.QuickMenuItem09.SetWidthOffset(0);
			this.QuickMenuItem09.Size = new Size(100, 20);
			this.QuickMenuItem09.TabIndex = 109;
			this.QuickMenuItem09.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem09.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem10).SetAppendTitleSuffix(false);
			this.QuickMenuItem10.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem10.SetSlotIndex(0);
			this.QuickMenuItem10.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem10.Location = new Point(804, 10);
			this.QuickMenuItem10.Margin = new Padding(2);
			this.QuickMenuItem10.Name = StringTable.GetLiteral5394();
			((ScaledLabel)this.QuickMenuItem10).SetLeftOffset(0);
			this.QuickMenuItem10.SetWidthOffset(0);
			this.QuickMenuItem10.Size = new Size(100, 20);
			this.QuickMenuItem10.TabIndex = 110;
			this.QuickMenuItem10.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem10.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem11).SetAppendTitleSuffix(false);
			this.QuickMenuItem11.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem11.SetSlotIndex(0);
			this.QuickMenuItem11.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem11.Location = new Point(854, 10);
			this.QuickMenuItem11.Margin = new Padding(2);
			this.QuickMenuItem11.Name = StringTable.GetLiteral5395();
			((ScaledLabel)this.QuickMenuItem11).SetLeftOffset(0);
			this.QuickMenuItem11.SetWidthOffset(0);
			this.QuickMenuItem11.Size = new Size(100, 20);
			this.QuickMenuItem11.TabIndex = 111;
			this.QuickMenuItem11.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem11.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem12).SetAppendTitleSuffix(false);
			this.QuickMenuItem12.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem12.SetSlotIndex(0);
			this.QuickMenuItem12.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem12.Location = new Point(904, 10);
			this.QuickMenuItem12.Margin = new Padding(2);
			this.QuickMenuItem12.Name = StringTable.GetLiteral5396();
			((ScaledLabel)this.QuickMenuItem12).SetLeftOffset(0);
			this.QuickMenuItem12.SetWidthOffset(0);
			this.QuickMenuItem12.Size = new Size(100, 20);
			this.QuickMenuItem12.TabIndex = 112;
			this.QuickMenuItem12.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem12.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem13).SetAppendTitleSuffix(false);
			this.QuickMenuItem13.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem13.SetSlotIndex(0);
			this.QuickMenuItem13.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem13.Location = new Point(954, 10);
			this.QuickMenuItem13.Margin = new Padding(2);
			this.QuickMenuItem13.Name = StringTable.GetLiteral5397();
			((ScaledLabel)this.QuickMenuItem13).SetLeftOffset(0);
			this.QuickMenuItem13.SetWidthOffset(0);
			this.QuickMenuItem13.Size = new Size(100, 20);
			this.QuickMenuItem13.TabIndex = 113;
			this.QuickMenuItem13.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem13.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem14).SetAppendTitleSuffix(false);
			this.QuickMenuItem14.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem14.SetSlotIndex(0);
			this.QuickMenuItem14.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem14.Location = new Point(1004, 10);
			this.QuickMenuItem14.Margin = new Padding(2);
			this.QuickMenuItem14.Name = StringTable.GetLiteral5398();
			((ScaledLabel)this.QuickMenuItem14).SetLeftOffset(0);
			this.QuickMenuItem14.SetWidthOffset(0);
			this.QuickMenuItem14.Size = new Size(100, 20);
			this.QuickMenuItem14.TabIndex = 114;
			this.QuickMenuItem14.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem14.SetHintText(StringTable.GetText4());
			((ScaledLabel)this.QuickMenuItem15).SetAppendTitleSuffix(false);
			this.QuickMenuItem15.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.QuickMenuItem15.SetSlotIndex(0);
			this.QuickMenuItem15.ImageAlign = ContentAlignment.TopLeft;
			this.QuickMenuItem15.Location = new Point(1054, 10);
			this.QuickMenuItem15.Margin = new Padding(2);
			this.QuickMenuItem15.Name = StringTable.GetLiteral5399();
			((ScaledLabel)this.QuickMenuItem15).SetLeftOffset(0);
			this.QuickMenuItem15.SetWidthOffset(0);
			this.QuickMenuItem15.Size = new Size(100, 20);
			this.QuickMenuItem15.TabIndex = 115;
			this.QuickMenuItem15.SetTabInfo((TabTextInfo)null);
			this.QuickMenuItem15.SetHintText(StringTable.GetText4());
			this.RecycleBinButton.AllowDrop = true;
			this.RecycleBinButton.Armed = true;
			this.RecycleBinButton.ScalingEnabled = true;
			this.RecycleBinButton.FlatAppearance.BorderSize = 0;
			this.RecycleBinButton.FlatStyle = FlatStyle.Flat;
			this.RecycleBinButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.RecycleBinButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetLiteral5400());
			this.RecycleBinButton.Location = new Point(1226, 4);
			this.RecycleBinButton.Margin = new Padding(2);
			this.RecycleBinButton.Name = StringTable.GetLiteral5401();
			this.RecycleBinButton.LeftOffset = 200;
			this.RecycleBinButton.WidthOffset = 0;
			this.RecycleBinButton.Size = new Size(28, 28);
			this.RecycleBinButton.TabIndex = 200;
			this.RecycleBinButton.TabStop = false;
			this.RecycleBinButton.ToolTipText = StringTable.GetLiteral5402();
			this.RecycleBinButton.Visible = false;
			this.Controls.Add(this.RecycleBinButton);
			this.Controls.Add(this.QuickMenuItem15);
			this.Controls.Add(this.QuickMenuItem14);
			this.Controls.Add(this.QuickMenuItem13);
			this.Controls.Add(this.QuickMenuItem12);
			this.Controls.Add(this.QuickMenuItem11);
			this.Controls.Add(this.QuickMenuItem10);
			this.Controls.Add(this.QuickMenuItem09);
			this.Controls.Add(this.QuickMenuItem08);
			this.Controls.Add(this.QuickMenuItem07);
			this.Controls.Add(this.QuickMenuItem06);
			this.Controls.Add(this.QuickMenuItem05);
			this.Controls.Add(this.QuickMenuItem04);
			this.Controls.Add(this.QuickMenuItem03);
			this.Controls.Add(this.QuickMenuItem02);
			this.Controls.Add(this.QuickMenuItem01);
			this.Controls.Add(this.QuickMenuItem00);
			this.Controls.Add(this.HintsLabel);
			this.Controls.Add(this.FireFoxButton);
			this.Controls.Add(this.ChromeButton);
			this.Controls.Add(this.MSEdgeButton);
			this.Controls.Add(this.IExploreButton);
			this.Controls.Add(this.OutlookExpressButton);
			this.Controls.Add(this.OutlookButton);
			this.Controls.Add(this.ExcelButton);
			this.Controls.Add(this.WinWordButton);
			this.Controls.Add(this.MyDocumentButton);
			this.Controls.Add(this.MyComputerButton);
			this.Controls.Add(this.CloseCompanyButton);
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.Box3DBoundary);
			this.Name = StringTable.GetLiteral5403();
			this.SetVerticalPadding(200);
			this.Size = new Size(1260, 36);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a dragged TabTextInfo to the first empty slot, unless an occupied slot before it
		/// already has the same PrimaryText. The comparison is binary, so it is case-sensitive. If
		/// all sixteen slots are occupied, or a duplicate is found first, nothing changes.
		/// </summary>
		private void QuickMenu_DragDrop(object sender, DragEventArgs e)
		{
			// The data format is the type's full name string. DragEnter only allows Copy when that
			// format is present.
			TabTextInfo item = (TabTextInfo)e.Data.GetData(typeof(TabTextInfo).ToString());
			// The scan stops at the first empty slot, so duplicates are only detected among the
			// occupied slots before it.
			for (int i = 0; i <= _quickMenuItems.GetUpperBound(0); i++)
			{
				if (_quickMenuItems[i].GetTabInfo() != null)
				{
					if (Operators.CompareString(_quickMenuItems[i].GetTabInfo().PrimaryText, item.PrimaryText, TextCompare: false) == 0)
					{
						break;
					}
					continue;
				}
				// The saved-entry key is a literal prefix plus the slot index as two digits. The
				// number 100 + i is converted to text and its first character is dropped, so i = 3
				// gives "103", then "03". The stored text is upper-cased, while the live slot
				// keeps the original TabTextInfo.
				AppHelpers.SetEntryValue(StringTable.GetLiteral5404() + (100 + i).ToString().Substring(1), item.PrimaryText.ToUpper());
				_quickMenuItems[i].SetTabInfo(item);
				// The table is written to disk on each drop, before the labels are rearranged, so
				// the saved entries match what is shown.
				AppHelpers.SaveTableToFile();
				ArrangeItems();
				break;
			}
		}

		/// <summary>
		/// Accepts only drags that carry a TabTextInfo and shows them as a copy. Any other drag
		/// gets no drop effect, so DragDrop is not raised for it.
		/// </summary>
		private void QuickMenu_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TabTextInfo).ToString()))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// The same registry value is used twice: as the name of the setting to read, giving a
		/// folder prefix, and as the file name appended to that prefix. The excel, firefox,
		/// iexplore, edge and winword handlers follow the same pattern with their own StringTable
		/// key.
		/// </summary>
		private void ChromeButton_Click(object sender, EventArgs e)
		{
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.KB());
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = workingDirectory + StringTable.KB();
				// Any exception from starting the process is caught, and only sets the flag.
				process.Start();
			}
			catch (Exception ex)
			{
				// SetProjectError and ClearProjectError keep the Visual Basic Err state consistent
				// around the caught exception. The flag alone carries the failure forward.
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				// The caption and the message share one translation key: this control's object
				// path plus a handler-specific literal. They differ only in the second argument,
				// which selects the text.
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5405(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5405(), StringTable.GetLiteral5406(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Hands off to MainActions with false. This bar keeps no state of its own for this action.
		/// </summary>
		private void CloseCompanyButton_Click(object sender, EventArgs e)
		{
			MainActions.ResetViewState(false);
		}

		/// <summary>
		/// Same launch pattern as the handler above, with its own registry key and error literals.
		/// </summary>
		private void ExcelButton_Click(object sender, EventArgs e)
		{
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.Kb());
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = workingDirectory + StringTable.Kb();
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5407(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5407(), StringTable.GetLiteral5408(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Closing the application's main form goes through the normal form-closing path, not a
		/// direct process exit.
		/// </summary>
		private void ExitButton_Click(object sender, EventArgs e)
		{
			MyServices.AppShell.MainForm.Close();
		}

		/// <summary>
		/// Same launch pattern, with its own registry key and error literals.
		/// </summary>
		private void FireFoxButton_Click(object sender, EventArgs e)
		{
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.KC());
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = workingDirectory + StringTable.KC();
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5409(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5409(), StringTable.GetLiteral5410(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Same launch pattern, with its own registry key and error literals.
		/// </summary>
		private void IExploreButton_Click(object sender, EventArgs e)
		{
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.Kc());
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = workingDirectory + StringTable.Kc();
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5411(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5411(), StringTable.GetLiteral5412(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Same launch pattern, with its own registry key and error literals.
		/// </summary>
		private void MSEdgeButton_Click(object sender, EventArgs e)
		{
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.KD());
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = workingDirectory + StringTable.KD();
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5413(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5413(), StringTable.GetLiteral5414(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Starts a fixed program named by a literal, with the argument from LoadString462. No
		/// registry lookup is done here.
		/// </summary>
		private void MyComputerButton_Click(object sender, EventArgs e)
		{
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = StringTable.GetLiteral5415();
				process.StartInfo.Arguments = StringTable.LoadString462();
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5416(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5416(), StringTable.GetLiteral5417(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Uses the same program literal as the handler above, with the user's Personal (Documents)
		/// folder path as the argument.
		/// </summary>
		private void MyDocumentButton_Click(object sender, EventArgs e)
		{
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = StringTable.GetLiteral5415();
				process.StartInfo.Arguments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5418(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5418(), StringTable.GetLiteral5419(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Reuses a running instance before starting a new one. Every process whose upper-cased
		/// name equals the literal has its main window restored and then maximized. A new process
		/// is started from the registry path only when none matched.
		/// </summary>
		private void OutlookButton_Click(object sender, EventArgs e)
		{
			// The process list is taken before the try block, so an error here is not turned into
			// the error dialog.
			Process[] processes = Process.GetProcesses();
			bool flag = false;
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.Kd());
			bool flag2 = false;
			Process process = new Process();
			try
			{
				// Every matching process is handled, not just the first. A process with no main
				// window passes a zero handle to ShowWindow.
				int num = processes.Count() - 1;
				for (int i = 0; i <= num; i++)
				{
					if (Operators.CompareString(processes[i].ProcessName.ToUpper(), StringTable.GetLiteral5420(), TextCompare: false) == 0)
					{
						ShowWindow(processes[i].MainWindowHandle, 9);
						ShowWindow(processes[i].MainWindowHandle, 3);
						flag = true;
					}
				}
				// Inside the try block, any error from the window calls or from the start shows
				// the same localized error dialog.
				if (!flag)
				{
					process.StartInfo.FileName = workingDirectory + StringTable.Kd();
					process.Start();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag2 = true;
				ProjectData.ClearProjectError();
			}
			if (flag2)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5421(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5421(), StringTable.GetLiteral5422(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Same reuse-or-launch logic as the handler above, with a different process name literal
		/// and registry key.
		/// </summary>
		private void OutlookExpressButton_Click(object sender, EventArgs e)
		{
			Process[] processes = Process.GetProcesses();
			bool flag = false;
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.KE());
			bool flag2 = false;
			Process process = new Process();
			try
			{
				int num = processes.Count() - 1;
				for (int i = 0; i <= num; i++)
				{
					if (Operators.CompareString(processes[i].ProcessName.ToUpper(), StringTable.GetLiteral5423(), TextCompare: false) == 0)
					{
						ShowWindow(processes[i].MainWindowHandle, 9);
						ShowWindow(processes[i].MainWindowHandle, 3);
						flag = true;
					}
				}
				if (!flag)
				{
					process.StartInfo.FileName = workingDirectory + StringTable.KE();
					process.Start();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag2 = true;
				ProjectData.ClearProjectError();
			}
			if (flag2)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5424(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5424(), StringTable.GetLiteral5425(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Removes the dropped label's item by its slot index. Later items move down one slot and
		/// the change is saved. Slot indices are only correct after ShortcutBar_Load has run.
		/// </summary>
		private void RecycleBin_DragDrop(object sender, DragEventArgs e)
		{
			DraggableLabel item = (DraggableLabel)e.Data.GetData(typeof(DraggableLabel).ToString());
			ShiftItemsFrom(item.GetSlotIndex());
		}

		/// <summary>
		/// Allows only DraggableLabel drags, shown as a move, so other drag data cannot reach the
		/// removal code.
		/// </summary>
		private void RecycleBin_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(DraggableLabel).ToString()))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Same launch pattern, with its own registry key and error literals.
		/// </summary>
		private void WinWordButton_Click(object sender, EventArgs e)
		{
			string workingDirectory = RegistryConfig.ReadSetting(StringTable.Ke());
			bool flag = false;
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = workingDirectory + StringTable.Ke();
				process.Start();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = true;
				ProjectData.ClearProjectError();
			}
			if (flag)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5426(), StringTable.OM(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5426(), StringTable.GetLiteral5427(), AppConfig.LastFileName);
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Places the buttons left to right at y = 4 with a 2-pixel gap. An optional button whose
		/// program check fails is hidden and takes no space. With 28-pixel widths and all checks
		/// true, positions go 2, 32, 62, 92 and so on, ending with left = 362.
		/// </summary>
		private void ShortcutBar_Load(object sender, EventArgs e)
		{
			int left = 2;
			ExitButton.Location = new Point(left, 4);
			left = checked(left + ExitButton.Width + 2);
			CloseCompanyButton.Location = new Point(left, 4);
			left = checked(left + CloseCompanyButton.Width + 2);
			MyComputerButton.Location = new Point(left, 4);
			left = checked(left + MyComputerButton.Width + 2);
			MyDocumentButton.Location = new Point(left, 4);
			left = checked(left + MyDocumentButton.Width + 2);
			// Each optional button checks its own RegistryConfig method. The order of these blocks
			// sets the on-screen order.
			if (RegistryConfig.IsOctonaryInstalled())
			{
				WinWordButton.Location = new Point(left, 4);
				left = checked(left + WinWordButton.Width + 2);
			}
			else
			{
				WinWordButton.Visible = false;
			}
			if (RegistryConfig.IsSecondaryInstalled())
			{
				ExcelButton.Location = new Point(left, 4);
				left = checked(left + ExcelButton.Width + 2);
			}
			else
			{
				ExcelButton.Visible = false;
			}
			if (RegistryConfig.IsSenaryInstalled())
			{
				OutlookButton.Location = new Point(left, 4);
				left = checked(left + OutlookButton.Width + 2);
			}
			else
			{
				OutlookButton.Visible = false;
			}
			if (RegistryConfig.IsSeptenaryInstalled())
			{
				OutlookExpressButton.Location = new Point(left, 4);
				left = checked(left + OutlookExpressButton.Width + 2);
			}
			else
			{
				OutlookExpressButton.Visible = false;
			}
			if (RegistryConfig.IsQuinaryInstalled())
			{
				MSEdgeButton.Location = new Point(left, 4);
				left = checked(left + MSEdgeButton.Width + 2);
			}
			else
			{
				MSEdgeButton.Visible = false;
			}
			if (RegistryConfig.IsQuaternaryInstalled())
			{
				IExploreButton.Location = new Point(left, 4);
				left = checked(left + IExploreButton.Width + 2);
			}
			else
			{
				IExploreButton.Visible = false;
			}
			if (RegistryConfig.IsPrimaryInstalled())
			{
				ChromeButton.Location = new Point(left, 4);
				left = checked(left + ChromeButton.Width + 2);
			}
			else
			{
				ChromeButton.Visible = false;
			}
			if (RegistryConfig.IsTertiaryInstalled())
			{
				FireFoxButton.Location = new Point(left, 4);
				left = checked(left + FireFoxButton.Width + 2);
			}
			else
			{
				FireFoxButton.Visible = false;
			}
			// The hint is offset 20 pixels past the last button and the first label 6 pixels past
			// it. Later label positions come from ArrangeItems, which starts at this first label's
			// Left.
			HintsLabel.Location = new Point(checked(left + 20), 10);
			HintsLabel.Visible = false;
			QuickMenuItem00.Location = new Point(checked(left + 6), 10);
			// Fills the slot table in visual order. ArrangeItems, ShiftItemsFrom and the
			// saved-entry keys all depend on array position.
			_quickMenuItems[0] = QuickMenuItem00;
			_quickMenuItems[1] = QuickMenuItem01;
			_quickMenuItems[2] = QuickMenuItem02;
			_quickMenuItems[3] = QuickMenuItem03;
			_quickMenuItems[4] = QuickMenuItem04;
			_quickMenuItems[5] = QuickMenuItem05;
			_quickMenuItems[6] = QuickMenuItem06;
			_quickMenuItems[7] = QuickMenuItem07;
			_quickMenuItems[8] = QuickMenuItem08;
			_quickMenuItems[9] = QuickMenuItem09;
			_quickMenuItems[10] = QuickMenuItem10;
			_quickMenuItems[11] = QuickMenuItem11;
			_quickMenuItems[12] = QuickMenuItem12;
			_quickMenuItems[13] = QuickMenuItem13;
			_quickMenuItems[14] = QuickMenuItem14;
			_quickMenuItems[15] = QuickMenuItem15;
			// Replaces the designer's slot index of 0 with the real position, which
			// RecycleBin_DragDrop passes to ShiftItemsFrom. All labels start hidden until
			// ArrangeItems shows the occupied ones.
			int upperBound = _quickMenuItems.GetUpperBound(0);
			for (int i = 0; i <= upperBound; i++)
			{
				_quickMenuItems[i].SetSlotIndex(i);
				_quickMenuItems[i].Visible = false;
			}
		}

		/// <summary>
		/// Hides every slot label and the hint without changing slot contents, so a later
		/// ArrangeItems can show them again.
		/// </summary>
		public void HideAllItems()
		{
			int upperBound = _quickMenuItems.GetUpperBound(0);
			for (int i = 0; i <= upperBound; i++)
			{
				_quickMenuItems[i].Visible = false;
			}
			HintsLabel.Visible = false;
		}

		/// <summary>
		/// Lays out occupied slots in index order from slot 0's current Left, skipping empty slots,
		/// with 4 pixels between labels. A label is placed only if its right edge plus 6 stays
		/// within the recycle-bin button's Left. Example: at left 368 with width 100, 474 ≤ 1226
		/// passes and the next label starts at 472.
		/// </summary>
		public void ArrangeItems()
		{
			// Slot 0's Left is the fixed anchor. Each placement starts again from it, so the
			// layout is the same whichever slots are filled.
			int left = _quickMenuItems[0].Left;
			bool flag = false;
			int num = 0;
			int upperBound = _quickMenuItems.GetUpperBound(0);
			for (int i = 0; i <= upperBound; i++)
			{
				if (_quickMenuItems[i].GetTabInfo() == null)
				{
					continue;
				}
				// Once one label does not fit, the flag stays set, so that label and every later
				// occupied one are hidden. None of them fills a gap further on.
				bool overflow = flag || (checked(left + _quickMenuItems[i].Width + 6) > RecycleBinButton.Left);
				if (overflow)
				{
					_quickMenuItems[i].Visible = false;
					flag = true;
					continue;
				}
				_quickMenuItems[i].Left = left;
				_quickMenuItems[i].Visible = true;
				// The 4-pixel step here is smaller than the 6-pixel margin used in the fit test
				// above.
				left = checked(left + _quickMenuItems[i].Width + 4);
				num = checked(num + 1);
			}
			// The hint shows only when no label was placed. That covers both an empty bar and the
			// case where even the first occupied label did not fit.
			if (num == 0)
			{
				HintsLabel.Visible = true;
			}
			else
			{
				HintsLabel.Visible = false;
			}
		}

		/// <summary>
		/// Removes the item at slot i by copying each later slot down one place, both on screen and
		/// in the saved entries. Example: with slots 0 to 4 filled and i = 2, slot 3 moves to 2 and
		/// slot 4 moves to 3. Slot 4 and every later slot then get the empty marker.
		/// </summary>
		public void ShiftItemsFrom(int i)
		{
			// The loop stops one slot before the end, because it reads index + 1. An i beyond the
			// last slot skips the loop and only clears the last slot.
			for (int index = i; index <= _quickMenuItems.GetUpperBound(0) - 1; index++)
			{
				if (_quickMenuItems[index + 1].GetTabInfo() != null)
				{
					AppHelpers.SetEntryValue(StringTable.GetLiteral5404() + checked(100 + index).ToString().Substring(1), _quickMenuItems[index + 1].GetTabInfo().PrimaryText.ToUpper());
					_quickMenuItems[index].SetTabInfo(_quickMenuItems[index + 1].GetTabInfo());
				}
				else
				{
					// An empty next slot is saved as the GetText4 marker. LoadItems treats that
					// marker as "no item".
					AppHelpers.SetEntryValue(StringTable.GetLiteral5404() + checked(100 + index).ToString().Substring(1), StringTable.GetText4());
					_quickMenuItems[index].SetTabInfo((TabTextInfo)null);
				}
			}
			// The last slot has nothing after it to copy, so it is always cleared, both in the
			// saved table and in memory.
			AppHelpers.SetEntryValue(StringTable.GetLiteral5404() + checked(100 + _quickMenuItems.GetUpperBound(0)).ToString().Substring(1), StringTable.GetText4());
			_quickMenuItems[_quickMenuItems.GetUpperBound(0)].SetTabInfo((TabTextInfo)null);
			// The table is saved once after all slot writes, then the labels are laid out again to
			// close the gap.
			AppHelpers.SaveTableToFile();
			ArrangeItems();
		}

		/// <summary>
		/// Rebuilds the slots from the saved entries, using the same two-digit key as the drop and
		/// shift code. Any value other than the marker is resolved through
		/// MainActions.FindRowEntry.
		/// </summary>
		public void LoadItems()
		{
			int upperBound = _quickMenuItems.GetUpperBound(0);
			for (int i = 0; i <= upperBound; i++)
			{
				string text = AppHelpers.GetEntryValue(StringTable.GetLiteral5404() + checked(100 + i).ToString().Substring(1));
				// A slot whose saved entry equals the marker is not assigned here, so it keeps
				// whatever tab info it already had.
				if (Operators.CompareString(text, StringTable.GetText4(), TextCompare: false) != 0)
				{
					_quickMenuItems[i].SetTabInfo(MainActions.FindRowEntry(text));
				}
				// Every label is hidden first. ArrangeItems then decides which labels to show,
				// based on tab info and available width.
				_quickMenuItems[i].Visible = false;
			}
			ArrangeItems();
		}
	}
}
