/*
 * Builds an Excel report for the entries checked in a panel, then either saves and opens the
 * workbook or prints it. On load the form runs a check through AppHelpers.SaveRecordWithDialog,
 * queries two tables to fill the check-box panel, and fills the language and printer boxes.
 * Preview, Print and Test each turn the controls into a ReportOptions object and hand it to
 * ExportReport, through a ProgressDialog for Preview and Print and directly for Test. ExportReport
 * calls PrepareData, which fills the shared _mainCursor and _summaryCursor, and then writes one of
 * two sheet sections from those cursors. After the run, values left on the options object decide
 * whether a message box is shown, and the inputs are always reset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using global::Microsoft.VisualBasic;
using global::Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;
using Reports2;
using ProgressDialog = Reports2.ProgressDialog;

namespace Reports
{
	/// <summary>
	/// Runs inside a CustomTabPage. The constructor registers this form as the page's Session, and
	/// OnSettingsApplied routes the page flags Slot2, Slot3 and Slot4 to the Reset, Preview and
	/// Print buttons.
	/// </summary>
	[DesignerGenerated]
	public class ReportForm3 : FileDropControl
	{
		/// <summary>
		/// Carries state from the controls to the export code and back. The collecting methods fill
		/// it from the controls, ExportReport and the sheet writers read it as the untyped state
		/// object, and WriteSummarySheet writes Copies back into it.
		/// </summary>
		public class ReportOptions
		{
			/// <summary>
			/// After a run, Default means the caller shows no message. Primary and Secondary each
			/// select their own translated message text in RunReport and OnTestClick.
			/// </summary>
			public enum OptionKind : int
			{
				Default = 0,
				Primary = 1,
				Secondary = 2
			}

			/// <summary>
			/// Fixed array of 129 slots, filled from index 0 upward by CollectOptions. A 130th
			/// checked entry would exceed the array and throw IndexOutOfRangeException.
			/// </summary>
			private string[] _items;
			/// <summary>
			/// Number of leading slots in _items that are in use. Every loop over items runs from 0
			/// to ItemCount - 1, so a count of zero adds no child queries anywhere.
			/// </summary>
			private int _itemCount;
			/// <summary>
			/// Starts at the same StringTable value that CollectOptions assigns for language index
			/// 1. ExportReport compares this field against that value to choose a template and a
			/// heading.
			/// </summary>
			private string _language;
			private string _printer;
			/// <summary>
			/// Set before the export runs. ExportReport saves and opens the workbook for
			/// TaskKind.None and prints it for TaskKind.Idle.
			/// </summary>
			private ProgressDialog.TaskKind _destination;
			private ReportForm3.ReportOptions.OptionKind _kind;
			private string _note;
			/// <summary>
			/// WriteSummarySheet stores here the number of rows it wrote. When this is zero and
			/// _mainCursor is also empty, ExportReport closes Excel without saving or printing.
			/// </summary>
			private int _copies;

			/// <summary>
			/// A new object has no items, the Default kind and zero copies. _destination keeps its
			/// default value until a caller sets it.
			/// </summary>
			public ReportOptions()
			{
				this._items = new string[129];
				this._itemCount = 0;
				this._language = StringTable.CachedString320();
				this._printer = StringTable.GetText4();
				this._kind = ReportForm3.ReportOptions.OptionKind.Default;
				this._note = StringTable.GetText4();
				this._copies = 0;
			}

			/// <summary>
			/// Reads any slot without checking it against ItemCount; a slot that was never set
			/// returns null.
			/// </summary>
			public string GetItem(int index)
			{
				string item = this._items[index];
				return item;
			}

			public void SetItem(int index, string value)
			{
				this._items[index] = value;
			}

			public int ItemCount()
			{
				int count = this._itemCount;
				return count;
			}

			public void SetItemCount(int value)
			{
				this._itemCount = value;
			}

			public string Language()
			{
				string language = this._language;
				return language;
			}

			public void SetLanguage(string value)
			{
				this._language = value;
			}

			public string Printer()
			{
				string printer = this._printer;
				return printer;
			}

			public void SetPrinter(string value)
			{
				this._printer = value;
			}

			public ProgressDialog.TaskKind Destination()
			{
				ProgressDialog.TaskKind destination = this._destination;
				return destination;
			}

			public void SetDestination(ProgressDialog.TaskKind value)
			{
				this._destination = value;
			}

			public ReportForm3.ReportOptions.OptionKind Kind()
			{
				ReportForm3.ReportOptions.OptionKind kind = this._kind;
				return kind;
			}

			public void SetKind(ReportForm3.ReportOptions.OptionKind value)
			{
				this._kind = value;
			}

			public string Note()
			{
				string note = this._note;
				return note;
			}

			public void SetNote(string value)
			{
				this._note = value;
			}

			public int Copies()
			{
				int copies = this._copies;
				return copies;
			}

			public void SetCopies(int value)
			{
				this._copies = value;
			}
		}

		/// <summary>
		/// Designer container. No shown code assigns it, so Dispose only disposes it when it has
		/// been set.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// base.Dispose sits in the finally block, so the base control is released even if
		/// disposing the container throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Creates all ten controls through their Set methods before setting any property, so the
		/// four button setters hook their Click handlers first. Layout is suspended while
		/// positions, sizes and fonts are applied, then resumed without forcing a layout pass.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetResetButton(new ScalingButton());
			this.SetPrintButton(new ScalingButton());
			this.SetLanguageBox(new StyledComboBox());
			this.SetLanguageLabel(new ScaledLabel());
			this.SetPrinterBox(new StyledComboBox());
			this.SetPrinterLabel(new ScaledLabel());
			this.SetTestButton(new ScalingButton());
			this.SetPreviewButton(new ScalingButton());
			this.SetSubsidiaryLabel(new ScaledLabel());
			this.SetSubsidiaryPanel(new SelectionForm());
			base.SuspendLayout();
			this.ResetButton().Armed = true;
			this.ResetButton().ScalingEnabled = true;
			checked
			{
				this.ResetButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
				this.ResetButton().Location = new Point(11, 591);
				this.ResetButton().Margin = new Padding(2, 28, 2, 2);
				this.ResetButton().Name = StringTable.uL();
				this.ResetButton().LeftOffset = 0;
				this.ResetButton().WidthOffset = 0;
				this.ResetButton().Size = new Size(110, 24);
				this.ResetButton().TabIndex = 190;
				this.ResetButton().TabStop = false;
				this.ResetButton().Text = StringTable.ul();
				this.ResetButton().ToolTipText = StringTable.GetText4();
				this.ResetButton().UseVisualStyleBackColor = true;
				this.PrintButton().Armed = true;
				this.PrintButton().ScalingEnabled = true;
				this.PrintButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
				this.PrintButton().Location = new Point(239, 591);
				this.PrintButton().Margin = new Padding(2, 28, 2, 2);
				this.PrintButton().Name = StringTable.uM();
				this.PrintButton().LeftOffset = 0;
				this.PrintButton().WidthOffset = 0;
				this.PrintButton().Size = new Size(110, 24);
				this.PrintButton().TabIndex = 189;
				this.PrintButton().TabStop = false;
				this.PrintButton().Text = StringTable.um();
				this.PrintButton().ToolTipText = StringTable.GetText4();
				this.PrintButton().UseVisualStyleBackColor = true;
				this.LanguageBox().SetEnabled(true);
				this.LanguageBox().BackColor = SystemColors.Window;
				this.LanguageBox().SetNormalBackColor(SystemColors.Window);
				this.LanguageBox().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
				this.LanguageBox().DrawMode = DrawMode.OwnerDrawVariable;
				this.LanguageBox().DropDownStyle = ComboBoxStyle.DropDownList;
				this.LanguageBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.LanguageBox().ForeColor = SystemColors.WindowText;
				this.LanguageBox().SetNormalForeColor(SystemColors.WindowText);
				this.LanguageBox().SetDisabledForeColor(SystemColors.WindowText);
				this.LanguageBox().FormattingEnabled = true;
				this.LanguageBox().SetOwnerDrawEnabled(false);
				this.LanguageBox().Location = new Point(175, 22);
				this.LanguageBox().Margin = new Padding(2);
				this.LanguageBox().Name = StringTable.uN();
				this.LanguageBox().SetLeftOffset(0);
				this.LanguageBox().SetWidthOffset(0);
				this.LanguageBox().Size = new Size(146, 26);
				this.LanguageBox().TabIndex = 208;
				this.LanguageBox().SetStoredText(StringTable.GetText4());
				this.LanguageLabel().SetAppendTitleSuffix(true);
				this.LanguageLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.LanguageLabel().Location = new Point(11, 25);
				this.LanguageLabel().Margin = new Padding(2);
				this.LanguageLabel().Name = StringTable.un();
				this.LanguageLabel().SetLeftOffset(0);
				this.LanguageLabel().SetWidthOffset(0);
				this.LanguageLabel().Size = new Size(160, 22);
				this.LanguageLabel().TabIndex = 207;
				this.LanguageLabel().Text = StringTable.uO();
				this.LanguageLabel().SetHintText(StringTable.GetText4());
				this.PrinterBox().SetEnabled(true);
				this.PrinterBox().BackColor = SystemColors.Window;
				this.PrinterBox().SetNormalBackColor(SystemColors.Window);
				this.PrinterBox().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
				this.PrinterBox().DrawMode = DrawMode.OwnerDrawVariable;
				this.PrinterBox().DropDownStyle = ComboBoxStyle.DropDownList;
				this.PrinterBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.PrinterBox().ForeColor = SystemColors.WindowText;
				this.PrinterBox().SetNormalForeColor(SystemColors.WindowText);
				this.PrinterBox().SetDisabledForeColor(SystemColors.WindowText);
				this.PrinterBox().FormattingEnabled = true;
				this.PrinterBox().SetOwnerDrawEnabled(false);
				this.PrinterBox().Location = new Point(175, 52);
				this.PrinterBox().Margin = new Padding(2);
				this.PrinterBox().Name = StringTable.uu();
				this.PrinterBox().SetLeftOffset(0);
				this.PrinterBox().SetWidthOffset(0);
				this.PrinterBox().Size = new Size(288, 26);
				this.PrinterBox().Sorted = true;
				this.PrinterBox().TabIndex = 210;
				this.PrinterBox().SetStoredText(StringTable.GetText4());
				this.PrinterLabel().SetAppendTitleSuffix(true);
				this.PrinterLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.PrinterLabel().Location = new Point(11, 55);
				this.PrinterLabel().Margin = new Padding(2);
				this.PrinterLabel().Name = StringTable.uV();
				this.PrinterLabel().SetLeftOffset(0);
				this.PrinterLabel().SetWidthOffset(0);
				this.PrinterLabel().Size = new Size(160, 22);
				this.PrinterLabel().TabIndex = 209;
				this.PrinterLabel().Text = StringTable.uv();
				this.PrinterLabel().SetHintText(StringTable.GetText4());
				this.TestButton().Armed = true;
				this.TestButton().ScalingEnabled = true;
				this.TestButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
				this.TestButton().Location = new Point(353, 591);
				this.TestButton().Margin = new Padding(2, 28, 2, 2);
				this.TestButton().Name = StringTable.Vb();
				this.TestButton().LeftOffset = 0;
				this.TestButton().WidthOffset = 0;
				this.TestButton().Size = new Size(110, 24);
				this.TestButton().TabIndex = 217;
				this.TestButton().TabStop = false;
				this.TestButton().Text = StringTable.VC();
				this.TestButton().ToolTipText = StringTable.GetText4();
				this.TestButton().UseVisualStyleBackColor = true;
				this.PreviewButton().Armed = true;
				this.PreviewButton().ScalingEnabled = true;
				this.PreviewButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
				this.PreviewButton().Location = new Point(125, 591);
				this.PreviewButton().Margin = new Padding(2, 28, 2, 2);
				this.PreviewButton().Name = StringTable.uW();
				this.PreviewButton().LeftOffset = 0;
				this.PreviewButton().WidthOffset = 0;
				this.PreviewButton().Size = new Size(110, 24);
				this.PreviewButton().TabIndex = 218;
				this.PreviewButton().TabStop = false;
				this.PreviewButton().Text = StringTable.uw();
				this.PreviewButton().ToolTipText = StringTable.GetText4();
				this.PreviewButton().UseVisualStyleBackColor = true;
				this.SubsidiaryLabel().SetAppendTitleSuffix(true);
				this.SubsidiaryLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.SubsidiaryLabel().Location = new Point(563, 25);
				this.SubsidiaryLabel().Margin = new Padding(2);
				this.SubsidiaryLabel().Name = StringTable.Bae();
				this.SubsidiaryLabel().SetLeftOffset(0);
				this.SubsidiaryLabel().SetWidthOffset(0);
				this.SubsidiaryLabel().Size = new Size(220, 22);
				this.SubsidiaryLabel().TabIndex = 254;
				this.SubsidiaryLabel().Text = StringTable.BaF();
				this.SubsidiaryLabel().SetHintText(StringTable.GetText4());
				((ThemedPanel)this.SubsidiaryPanel()).WriteEnabledState(true);
				this.SubsidiaryPanel().AutoScroll = true;
				this.SubsidiaryPanel().BackColor = SystemColors.Window;
				((ThemedPanel)this.SubsidiaryPanel()).WriteEnabledBackColor(SystemColors.Window);
				this.SubsidiaryPanel().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
				this.SubsidiaryPanel().BorderStyle = BorderStyle.Fixed3D;
				this.SubsidiaryPanel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.SubsidiaryPanel().Location = new Point(563, 51);
				this.SubsidiaryPanel().Margin = new Padding(2);
				this.SubsidiaryPanel().Name = StringTable.Baf();
				this.SubsidiaryPanel().WriteStoredMarginY(0);
				this.SubsidiaryPanel().WriteStoredMarginZ(200);
				this.SubsidiaryPanel().Size = new Size(647, 535);
				this.SubsidiaryPanel().TabIndex = 253;
				base.Controls.Add(this.SubsidiaryLabel());
				base.Controls.Add(this.SubsidiaryPanel());
				base.Controls.Add(this.PreviewButton());
				base.Controls.Add(this.TestButton());
				base.Controls.Add(this.PrinterBox());
				base.Controls.Add(this.PrinterLabel());
				base.Controls.Add(this.LanguageBox());
				base.Controls.Add(this.LanguageLabel());
				base.Controls.Add(this.ResetButton());
				base.Controls.Add(this.PrintButton());
				this.Name = StringTable.BBe();
				base.Padding = new Padding(9);
				base.WriteStoredOffsetY(200);
				this.Size = new Size(1232, 626);
				base.ResumeLayout(false);
			}
		}

		/// <summary>
		/// Backing field for the Reset button. SetResetButton is the only code that assigns it,
		/// which keeps the Click handler attached to whichever button is current.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Button_Reset")]
		private ScalingButton _Button_Reset;

		internal virtual ScalingButton ResetButton()
		{
			ScalingButton button = this._Button_Reset;
			return button;
		}

		/// <summary>
		/// Synchronized on this instance. It detaches OnResetClick from the old button before the
		/// swap and attaches it to the new one, so a replaced button no longer triggers a reset.
		/// Null is accepted on either side.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetResetButton(ScalingButton value)
		{
			// Removing the handler with a freshly created delegate works because delegates for the
			// same method and target compare equal.
			EventHandler handler = new EventHandler(this.OnResetClick);
			if (this._Button_Reset != null)
			{
				this._Button_Reset.Click -= handler;
			}
			this._Button_Reset = value;
			if (this._Button_Reset != null)
			{
				this._Button_Reset.Click += handler;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Button_Print")]
		private ScalingButton _Button_Print;

		/// <summary>
		/// The language, printer and subsidiary controls have plain setters with no event wiring.
		/// The form reads their values only when CollectOptions runs or the inputs are reset.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("ComboBox_Language")]
		private StyledComboBox _ComboBox_Language;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Label_Language")]
		private ScaledLabel _Label_Language;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("ComboBox_Printer")]
		private StyledComboBox _ComboBox_Printer;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Label_Printer")]
		private ScaledLabel _Label_Printer;

		internal virtual ScalingButton PrintButton()
		{
			ScalingButton button = this._Button_Print;
			return button;
		}

		/// <summary>
		/// Same detach-then-attach swap as SetResetButton, using OnPrintClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrintButton(ScalingButton value)
		{
			EventHandler handler = new EventHandler(this.OnPrintClick);
			if (this._Button_Print != null)
			{
				this._Button_Print.Click -= handler;
			}
			this._Button_Print = value;
			if (this._Button_Print != null)
			{
				this._Button_Print.Click += handler;
			}
		}

		internal virtual StyledComboBox LanguageBox()
		{
			StyledComboBox comboBox = this._ComboBox_Language;
			return comboBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLanguageBox(StyledComboBox value)
		{
			this._ComboBox_Language = value;
		}

		internal virtual ScaledLabel LanguageLabel()
		{
			ScaledLabel label = this._Label_Language;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLanguageLabel(ScaledLabel value)
		{
			this._Label_Language = value;
		}

		internal virtual StyledComboBox PrinterBox()
		{
			StyledComboBox comboBox = this._ComboBox_Printer;
			return comboBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrinterBox(StyledComboBox value)
		{
			this._ComboBox_Printer = value;
		}

		internal virtual ScaledLabel PrinterLabel()
		{
			ScaledLabel label = this._Label_Printer;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrinterLabel(ScaledLabel value)
		{
			this._Label_Printer = value;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Button_Test")]
		private ScalingButton _Button_Test;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Button_Preview")]
		private ScalingButton _Button_Preview;

		internal virtual ScalingButton TestButton()
		{
			ScalingButton button = this._Button_Test;
			return button;
		}

		/// <summary>
		/// Same detach-then-attach swap as SetResetButton, using OnTestClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTestButton(ScalingButton value)
		{
			EventHandler handler = new EventHandler(this.OnTestClick);
			if (this._Button_Test != null)
			{
				this._Button_Test.Click -= handler;
			}
			this._Button_Test = value;
			if (this._Button_Test != null)
			{
				this._Button_Test.Click += handler;
			}
		}

		internal virtual ScalingButton PreviewButton()
		{
			ScalingButton button = this._Button_Preview;
			return button;
		}

		/// <summary>
		/// Same detach-then-attach swap as SetResetButton, using OnPreviewClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPreviewButton(ScalingButton value)
		{
			EventHandler handler = new EventHandler(this.OnPreviewClick);
			if (this._Button_Preview != null)
			{
				this._Button_Preview.Click -= handler;
			}
			this._Button_Preview = value;
			if (this._Button_Preview != null)
			{
				this._Button_Preview.Click += handler;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Label_SubsidiaryList")]
		private ScaledLabel _Label_SubsidiaryList;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[field: AccessedThroughProperty("Panel_SubsidiaryList")]
		private SelectionForm _Panel_SubsidiaryList;

		internal virtual ScaledLabel SubsidiaryLabel()
		{
			ScaledLabel label = this._Label_SubsidiaryList;
			return label;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSubsidiaryLabel(ScaledLabel value)
		{
			this._Label_SubsidiaryList = value;
		}

		internal virtual SelectionForm SubsidiaryPanel()
		{
			SelectionForm panel = this._Panel_SubsidiaryList;
			return panel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSubsidiaryPanel(SelectionForm value)
		{
			this._Panel_SubsidiaryList = value;
		}

		/// <summary>
		/// Owning tab page, assigned in the constructor. Its Title feeds the dialogs and the load
		/// check, and its flags feed OnSettingsApplied.
		/// </summary>
		private CustomTabPage _tabPage;

		private ProgressDialog _progressDialog;

		/// <summary>
		/// Holds the first result of PrepareData: one row per key with a count. ExportReport reads
		/// its Count to choose which section to write, so PrepareData must run before that check.
		/// </summary>
		private RowCursor _mainCursor;

		/// <summary>
		/// Holds the second result of PrepareData, which WriteSummarySheet walks when _mainCursor
		/// is empty. Both cursors stay set after a run until the next PrepareData replaces them.
		/// </summary>
		private RowCursor _summaryCursor;

		/// <summary>
		/// Load is hooked before the controls are built. A null tabPage throws
		/// NullReferenceException when Session is assigned on it.
		/// </summary>
		public ReportForm3(CustomTabPage tabPage)
		{
			this.Load += new EventHandler(this.ReportForm3_Load);
			this._tabPage = null;
			this.InitializeComponent();
			this._tabPage = tabPage;
			this._tabPage.Session = this;
		}

		/// <summary>
		/// TaskKind.None makes ExportReport save the workbook and open it with its associated
		/// program.
		/// </summary>
		private void OnPreviewClick(object sender, EventArgs e)
		{
			this.RunReport(ProgressDialog.TaskKind.None);
		}

		/// <summary>
		/// TaskKind.Idle makes ExportReport print the workbook and delete the file afterward.
		/// </summary>
		private void OnPrintClick(object sender, EventArgs e)
		{
			this.RunReport(ProgressDialog.TaskKind.Idle);
		}

		/// <summary>
		/// Takes a snapshot of the controls, stores the panel's check states, and runs ExportReport
		/// inside a modal ProgressDialog with the options as its state. After the dialog closes, a
		/// Kind other than Default shows a translated message with Note inserted. The inputs are
		/// reset whatever ExportReport returned.
		/// </summary>
		private void RunReport(ProgressDialog.TaskKind task)
		{
			ReportForm3.ReportOptions options = this.CollectOptions();
			string message = null;
			this.SubsidiaryPanel().SaveCheckedItems();
			options.SetDestination(task);
			// The options object is passed by reference, so any value set on it during the run is
			// visible here once ShowDialog returns.
			ProgressDialog dialog = new ProgressDialog(this._tabPage.Title, task, options);
			dialog.SetPredicate(new ProgressDialog.WorkerPredicate(this.ExportReport));
			if (task == ProgressDialog.TaskKind.Idle)
			{
				// Only a print run hands the dialog a printer name, taken from the printer box
				// text.
				dialog.SetPrinterName(this.PrinterBox().Text);
			}
			dialog.ShowDialog();
			if (options.Kind() != ReportForm3.ReportOptions.OptionKind.Default)
			{
				// The caption and both message texts are looked up under this form's object path
				// plus VD, in the language AppConfig.LastFileName rather than the report language
				// held in the options.
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
				ReportForm3.ReportOptions.OptionKind kind = options.Kind();
				if (kind != ReportForm3.ReportOptions.OptionKind.Primary)
				{
					if (kind == ReportForm3.ReportOptions.OptionKind.Secondary)
					{
						message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.BaH(), AppConfig.LastFileName);
					}
				}
				else
				{
					message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Bag(), AppConfig.LastFileName);
				}
				// The Bah placeholder in the translated message is replaced with the Note value
				// from the options.
				message = message.Replace(StringTable.Bah(), options.Note());
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			// Resetting here puts the language box back to index 0 and reselects the default
			// printer for the next run.
			this.ResetInputs();
		}

		/// <summary>
		/// Restores the language and printer choices only; the check states in the panel are left
		/// as they are.
		/// </summary>
		private void OnResetClick(object sender, EventArgs e)
		{
			this.ResetInputs();
		}

		/// <summary>
		/// Runs the same export as Preview on the UI thread with no ProgressDialog. ExportReport
		/// gets a null dialog and worker, so it skips all progress and cancel checks and makes
		/// Excel visible. Its message texts are looked up under the object-path key xi instead of
		/// VD.
		/// </summary>
		private void OnTestClick(object sender, EventArgs e)
		{
			ReportForm3.ReportOptions options = this.CollectOptions();
			string message = null;
			this.SubsidiaryPanel().SaveCheckedItems();
			options.SetDestination(ProgressDialog.TaskKind.None);
			this.ExportReport(options, null, null);
			if (options.Kind() != ReportForm3.ReportOptions.OptionKind.Default)
			{
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.OM(), AppConfig.LastFileName);
				ReportForm3.ReportOptions.OptionKind kind = options.Kind();
				if (kind != ReportForm3.ReportOptions.OptionKind.Primary)
				{
					if (kind == ReportForm3.ReportOptions.OptionKind.Secondary)
					{
						message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.BaH(), AppConfig.LastFileName);
					}
				}
				else
				{
					message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.Bag(), AppConfig.LastFileName);
				}
				message = message.Replace(StringTable.Bah(), options.Note());
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			this.ResetInputs();
		}

		/// <summary>
		/// If the SaveRecordWithDialog check fails, menus are reset and a tab is removed from the
		/// desktop, so nothing is filled. Otherwise it enables the tab commands and hides Test
		/// unless DataStore.DebuggerAttached is set. It then runs both queries in a single
		/// QueryTables call and fills the panel: every subsidiary first, each checked, and then
		/// each branch key not already present, added without setting its state.
		/// </summary>
		private void ReportForm3_Load(object sender, EventArgs e)
		{
			SchemaNode branchQuery = new SchemaNode();
			SchemaNode subsidiaryQuery = new SchemaNode();
			SchemaNode[] queries = new SchemaNode[2];
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.BBF(), StringTable.aTg(), this._tabPage.Title, true, true))
			{
				base.ResetMenus();
				// Removes whichever tab is selected in the desktop's tab control at this moment.
				global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(global::App.Controls.MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
			}
			else
			{
				this.EnableTabCommands();
				checked
				{
					if (!DataStore.DebuggerAttached)
					{
						this.TestButton().Visible = false;
					}
					// The first query reads two columns, kZ and GetLiteral5351, from table ky. Its
					// Alias pairs the qualified kZ column with the escaped StartupChecks.TempPath,
					// and its rows feed the branches cursor.
					branchQuery.Reset();
					branchQuery.Title = StartupChecks.DataSource;
					branchQuery.Description = StartupChecks.Scope;
					branchQuery.Note = StringTable.ky();
					string fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
					fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.GetLiteral5351());
					branchQuery.Name = fields;
					branchQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ()) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
					branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ky(), StringTable.kZ());
					branchQuery.Destination = StringTable.kz();
					// The second query reads the Bai column of table CachedString220 under the
					// session token. Its Alias uses column BaJ with the escaped TempPath.
					subsidiaryQuery.Reset();
					subsidiaryQuery.Title = StartupChecks.DataSource;
					subsidiaryQuery.Description = StartupChecks.SessionToken;
					subsidiaryQuery.Note = StringTable.CachedString220();
					subsidiaryQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.Bai());
					subsidiaryQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.BaJ()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
					subsidiaryQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.Bai());
					subsidiaryQuery.Destination = StringTable.Baj();
					queries[0] = branchQuery;
					queries[1] = subsidiaryQuery;
					// The code reads tables[0] as branches and tables[1] as subsidiaries, matching
					// the order of the queries array.
					DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
					RowCursor branches = new RowCursor(tables[0]);
					RowCursor subsidiaries = new RowCursor(tables[1]);
					// The index on Bai lets Seek below look up a branch's kZ key among the
					// subsidiaries.
					subsidiaries.AddIndex(StringTable.Bai(), StringTable.GetText4());
					AppHelpers.FillChoices(this.LanguageBox());
					AppHelpers.LoadPrinterList(this.PrinterBox());
					// CheckBoxAt is addressed by the cursor's Position, so box indexes match
					// cursor rows only when the panel is empty before this loop.
					subsidiaries.MoveFirst();
					while (!subsidiaries.IsEof())
					{
						this.SubsidiaryPanel().AddCheckBox(subsidiaries.GetString(StringTable.Bai()));
						this.SubsidiaryPanel().CheckBoxAt(subsidiaries.Position()).CheckState = CheckState.Checked;
						subsidiaries.MoveNext();
					}
					// Branch rows whose GetLiteral5351 value equals GetText4 are added in this
					// first pass and all other rows in the second pass, so the first group appears
					// first. Seek followed by IsEof skips keys already listed as subsidiaries. For
					// example, with subsidiaries A and branches A, B and C, the boxes are A
					// (checked), then B and C. Two branch rows with the same key are both added,
					// because only the subsidiaries are searched.
					branches.MoveFirst();
					while (!branches.IsEof())
					{
						if (Operators.CompareString(branches.GetString(StringTable.GetLiteral5351()), StringTable.GetText4(), false) == 0)
						{
							subsidiaries.Seek(branches.GetString(StringTable.kZ()));
							if (subsidiaries.IsEof())
							{
								this.SubsidiaryPanel().AddCheckBox(branches.GetString(StringTable.kZ()));
							}
						}
						branches.MoveNext();
					}
					branches.MoveFirst();
					while (!branches.IsEof())
					{
						if (Operators.CompareString(branches.GetString(StringTable.GetLiteral5351()), StringTable.GetText4(), false) != 0)
						{
							subsidiaries.Seek(branches.GetString(StringTable.kZ()));
							if (subsidiaries.IsEof())
							{
								this.SubsidiaryPanel().AddCheckBox(branches.GetString(StringTable.kZ()));
							}
						}
						branches.MoveNext();
					}
					// ResetInputs sets SelectedIndex to 0, so FillChoices above must have put at
					// least one item into the language box.
					this.ResetInputs();
				}
			}
		}

		/// <summary>
		/// Slot2 clicks Reset, Slot3 clicks Preview and Slot4 clicks Print; any other flag does
		/// nothing.
		/// </summary>
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
		{
			CustomTabPage.TabPageFlag current = flag;
			if (current != CustomTabPage.TabPageFlag.Slot2)
			{
				if (current != CustomTabPage.TabPageFlag.Slot3)
				{
					if (current == CustomTabPage.TabPageFlag.Slot4)
					{
						this.PrintButton().TryClick();
					}
				}
				else
				{
					this.PreviewButton().TryClick();
				}
			}
			else
			{
				this.ResetButton().TryClick();
			}
		}

		/// <summary>
		/// Turns on exactly the three flags that OnSettingsApplied handles. It is called only after
		/// the load check passes.
		/// </summary>
		private void EnableTabCommands()
		{
			this._tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			this._tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			this._tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}

		/// <summary>
		/// Builds insertNode from the session table plus one child per selected item, each child
		/// flagged true. It creates a uniquely named temp table from that node, indexes its key
		/// column, runs two queries on it in one call, drops it, and keeps the results in the two
		/// cursors. Progress goes to 10, 30 and 40, and at each of those points it returns false if
		/// cancellation is pending. A null worker skips all of these checks.
		/// </summary>
		public bool PrepareData(object state, ProgressDialog dialog, BackgroundWorker worker)
		{
			ReportForm3.ReportOptions options = (ReportForm3.ReportOptions)state;
			string tempTable = StartupChecks.ActiveStore.MakeUniqueName();
			ColumnDef column = new ColumnDef();
			SchemaNode insertNode = new SchemaNode();
			SchemaNode mainQuery = new SchemaNode();
			SchemaNode summaryQuery = new SchemaNode();
			checked
			{
				int childIndex = 0;
				SchemaNode[] queries = new SchemaNode[2];
				// The session table is the root node. With ItemCount 0 the node has no children
				// and the temp table is built from the session table alone.
				insertNode = this.BuildAccountQuery(StartupChecks.SessionToken);
				int last = options.ItemCount() - 1;
				for (int i = 0; i <= last; i++)
				{
					// Each item name is wrapped between LA and CachedString314 to form a table
					// name. With items X and Y, child 0 is built from the wrapped X and child 1
					// from the wrapped Y.
					string table = StringTable.LA() + options.GetItem(i) + StringTable.CachedString314();
					insertNode.SetChildAt(childIndex, this.BuildAccountQuery(table));
					insertNode.SetFlagAt(childIndex, true);
					childIndex++;
				}
				insertNode.Destination = StringTable.BaL();
				mainQuery.Reset();
				mainQuery.Title = StartupChecks.DataSource;
				mainQuery.Description = StartupChecks.SessionToken;
				mainQuery.Note = tempTable;
				// mainQuery reads the key column CachedString849 from the temp table together with
				// a CountColumn over it, aliased GetCachedString639. Source is the key column and
				// Target uses the quoted count alias.
				string fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, tempTable, StringTable.CachedString849());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, tempTable, StringTable.CachedString849(), StringTable.GetCachedString639());
				mainQuery.Name = fields;
				mainQuery.Source = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, tempTable, StringTable.CachedString849());
				mainQuery.Target = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetCachedString639()) + StringTable.Bam();
				// This ColumnDef is attached to summaryQuery at slot 0. Its Format pairs the key
				// column under the two table labels CachedString999 and CachedString846.
				column.Reset();
				column.Name = StartupChecks.DataSource;
				column.Type = StartupChecks.SessionToken;
				column.Length = StringTable.KH();
				column.Decimals = StringTable.CachedString999();
				column.Kind = ColumnDef.ColumnKind.Alternate;
				column.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
				summaryQuery.Reset();
				summaryQuery.Title = StartupChecks.DataSource;
				summaryQuery.Description = StartupChecks.SessionToken;
				summaryQuery.Note = tempTable;
				summaryQuery.Label = StringTable.CachedString846();
				// summaryQuery returns the key twice: as BaN from the CachedString846 side and as
				// Ban from the CachedString999 side. WriteSummarySheet compares these two values
				// for each row.
				fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849(), StringTable.BaN());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849(), StringTable.Ban());
				summaryQuery.Name = fields;
				summaryQuery.SetColumnAt(0, column);
				queries[0] = mainQuery;
				queries[1] = summaryQuery;
				// The temp table must be filled and then given the key column index (CreateIndex) before the
				// queries run on it. It is dropped right after the read, so the cursors hold the
				// only copy of the data.
				StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, tempTable, insertNode, false);
				StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, StartupChecks.SessionToken, tempTable, StringTable.CachedString849());
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					worker.ReportProgress(10);
				}
				DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
				StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, StartupChecks.SessionToken, tempTable, false);
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					worker.ReportProgress(30);
				}
				// Both cursors are replaced on every successful preparation; the ExportReport and
				// sheet writers of that run read them.
				this._mainCursor = new RowCursor(tables[0]);
				this._summaryCursor = new RowCursor(tables[1]);
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					worker.ReportProgress(40);
				}
				return true;
			}
		}

		/// <summary>
		/// Returns a node on table KH under the given name, selecting eight columns joined by
		/// GetText37. PrepareData uses it for the session table and for every item table, so all
		/// parts share one column list.
		/// </summary>
		public SchemaNode BuildAccountQuery(string table)
		{
			SchemaNode node = new SchemaNode();
			checked
			{
				node.Reset();
				node.Title = StartupChecks.DataSource;
				node.Description = table;
				node.Note = StringTable.KH();
				string fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.CachedString849());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Ma());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Md());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Mm());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.MN());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Mn());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.MO());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Mo());
				node.Name = fields;
				return node;
			}
		}

		/// <summary>
		/// For each _mainCursor key, queries the session table and every item table for that key,
		/// writes one sheet row per result, and leaves a blank row after each block. A bold,
		/// underlined title is written once before the first block and followed by one empty row
		/// (row += 2). Progress moves from 40 toward 80: with 4 keys, the second one reports 40 +
		/// round(40*2/4) = 60.
		/// </summary>
		public bool WriteMainSheet(Microsoft.Office.Interop.Excel.Worksheet sheet, object state, ProgressDialog dialog, BackgroundWorker worker, int row)
		{
			ReportForm3.ReportOptions options = (ReportForm3.ReportOptions)state;
			SchemaNode query = new SchemaNode();
			bool headerWritten = false;
			checked
			{
				this._mainCursor.MoveFirst();
				while (!this._mainCursor.IsEof())
				{
					query = this.BuildHeaderQuery(StartupChecks.SessionToken, this._mainCursor.GetString(StringTable.CachedString849()));
					int childIndex = 0;
					int last = options.ItemCount() - 1;
					for (int i = 0; i <= last; i++)
					{
						string table = StringTable.LA() + options.GetItem(i) + StringTable.CachedString314();
						query.SetChildAt(childIndex, this.BuildHeaderQuery(table, this._mainCursor.GetString(StringTable.CachedString849())));
						query.SetFlagAt(childIndex, false);
						childIndex++;
					}
					query.Format = StringTable.kZ();
					query.Destination = StringTable.BaL();
					// One QueryTable call returns the rows for this key from the root table and
					// its children together.
					RowCursor rows = new RowCursor(StartupChecks.ActiveStore.QueryTable(query));
					if (!headerWritten)
					{
						sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBf(), StringTable.BBG(), options.Language());
						sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Font.Bold = true;
						sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Font.Underline = true;
						row += 2;
						headerWritten = true;
					}
					rows.MoveFirst();
					while (!rows.IsEof())
					{
						// The aTt value is the table name that BuildHeaderQuery wrapped.
						// Substring(9, Length - 10) drops the first nine characters and the last
						// one, so the value must be at least 10 characters long; a 15-character
						// value yields characters 9 through 13.
						sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Formula = rows.GetString(StringTable.aTt()).Substring(9, rows.GetString(StringTable.aTt()).Length - 10);
						sheet.get_Range(StringTable.Vp() + row.ToString(), Missing.Value).Formula = rows.GetString(StringTable.CachedString849());
						// MapKeyToValue turns the Md code into text in the report's language.
						sheet.get_Range(StringTable.CachedString306() + row.ToString(), Missing.Value).Formula = ResourceLookup.MapKeyToValue(rows.GetString(StringTable.Md()), options.Language());
						// Comparing Ma with CachedString311 selects one of two translated labels,
						// aon or aoN, for the CachedString323 column.
						if (Operators.CompareString(rows.GetString(StringTable.Ma()), StringTable.CachedString311(), false) == 0)
						{
							sheet.get_Range(StringTable.CachedString323() + row.ToString(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBf(), StringTable.aon(), options.Language());
						}
						else
						{
							sheet.get_Range(StringTable.CachedString323() + row.ToString(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBf(), StringTable.aoN(), options.Language());
						}
						sheet.get_Range(StringTable.VQ() + row.ToString(), Missing.Value).Formula = rows.GetString(StringTable.MD());
						row++;
						rows.MoveNext();
					}
					row++;
					if (worker != null)
					{
						if (worker.CancellationPending)
						{
							return false;
						}
						// Position is zero-based, which is why 1 is added before scaling.
						worker.ReportProgress(40 + (int)Math.Round((double)(40 * (this._mainCursor.Position() + 1)) / (double)this._mainCursor.Count()));
					}
					this._mainCursor.MoveNext();
				}
				return true;
			}
		}

		/// <summary>
		/// Builds a node on one table filtered to a single key. Its first field is the table name
		/// itself, wrapped in CachedString216 and aliased aTt, so every result row records which
		/// table it came from. Alias compares the key column with the escaped key.
		/// </summary>
		public SchemaNode BuildHeaderQuery(string table, string key)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = table;
			node.Note = StringTable.KH();
			string fields = StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString216() + table + StringTable.CachedString216(), StringTable.aTt());
			checked
			{
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.CachedString849());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Md());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.Ma());
				fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.MD());
				node.Name = fields;
				node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.CachedString849()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(key) + StringTable.CachedString216();
				return node;
			}
		}

		/// <summary>
		/// Used when _mainCursor has no rows. For each summary row whose BaN and Ban values differ,
		/// it fetches a record for the BaN key and overwrites four of its columns. It writes the
		/// record back into table KH of the session table with InsertRows, then writes it to the
		/// sheet. The number of such rows ends up in options.Copies.
		/// </summary>
		public bool WriteSummarySheet(Microsoft.Office.Interop.Excel.Worksheet sheet, object state, ProgressDialog dialog, BackgroundWorker worker, int row)
		{
			ReportForm3.ReportOptions options = (ReportForm3.ReportOptions)state;
			SchemaNode query = new SchemaNode();
			bool headerWritten = false;
			int written = 0;
			checked
			{
				this._summaryCursor.MoveFirst();
				while (!this._summaryCursor.IsEof())
				{
					// Rows where BaN equals Ban are skipped, but they still advance the progress
					// value.
					if (Operators.CompareString(this._summaryCursor.GetString(StringTable.BaN()), this._summaryCursor.GetString(StringTable.Ban()), false) != 0)
					{
						query = this.BuildSummaryQuery(StartupChecks.SessionToken, this._summaryCursor.GetString(StringTable.BaN()));
						int childIndex = 0;
						int last = options.ItemCount() - 1;
						for (int i = 0; i <= last; i++)
						{
							string table = StringTable.LA() + options.GetItem(i) + StringTable.CachedString314();
							query.SetChildAt(childIndex, this.BuildSummaryQuery(table, this._summaryCursor.GetString(StringTable.BaN())));
							query.SetFlagAt(childIndex, false);
							childIndex++;
						}
						query.Order = 0;
						query.Offset = 1;
						query.Destination = StringTable.BaL();
						DataTable record = StartupChecks.ActiveStore.QueryTable(query);
						// Only the first row of the query result is used and changed before it is
						// written back through ActiveStore.InsertRows. An empty result throws at Rows[0],
						// and any further rows are ignored.
						record.Rows[0][StringTable.CachedString305()] = 0;
						// The columns changed before insertion are a zero, a timestamp from the
						// store, AppConfig.AuthToken and a new token from Utilities.CreateToken.
						record.Rows[0][StringTable.KL()] = StartupChecks.ActiveStore.ReadTimestamp();
						record.Rows[0][StringTable.Kl()] = AppConfig.AuthToken;
						record.Rows[0][StringTable.KK()] = Utilities.CreateToken();
						StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.KH(), record);
						if (!headerWritten)
						{
							sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBg(), StringTable.BBH(), options.Language());
							sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Font.Bold = true;
							sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Font.Underline = true;
							row += 2;
							headerWritten = true;
						}
						// The first column is StartupChecks.SessionToken, trimmed the same way as
						// aTt in WriteMainSheet: nine leading characters and one trailing
						// character are dropped.
						sheet.get_Range(StringTable.CachedString238() + row.ToString(), Missing.Value).Formula = StartupChecks.SessionToken.Substring(9, StartupChecks.SessionToken.Length - 10);
						sheet.get_Range(StringTable.Vp() + row.ToString(), Missing.Value).Formula = record.Rows[0][StringTable.CachedString849()].ToString();
						sheet.get_Range(StringTable.CachedString306() + row.ToString(), Missing.Value).Formula = ResourceLookup.MapKeyToValue(record.Rows[0][StringTable.Md()].ToString(), options.Language());
						if (Operators.CompareString(record.Rows[0][StringTable.Ma()].ToString(), StringTable.CachedString311(), false) == 0)
						{
							sheet.get_Range(StringTable.CachedString323() + row.ToString(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBg(), StringTable.aon(), options.Language());
						}
						else
						{
							sheet.get_Range(StringTable.CachedString323() + row.ToString(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBg(), StringTable.aoN(), options.Language());
						}
						sheet.get_Range(StringTable.VQ() + row.ToString(), Missing.Value).Formula = record.Rows[0][StringTable.MD()].ToString();
						row++;
						written++;
					}
					if (worker != null)
					{
						if (worker.CancellationPending)
						{
							return false;
						}
						worker.ReportProgress(40 + (int)Math.Round((double)(40 * (this._summaryCursor.Position() + 1)) / (double)this._summaryCursor.Count()));
					}
					this._summaryCursor.MoveNext();
				}
				// Copies is stored only when the loop completes; a cancel returns false before
				// this line runs.
				options.SetCopies(written);
			}
			return true;
		}

		/// <summary>
		/// Same key filter in Alias as BuildHeaderQuery, but it selects AllColumns and adds no
		/// table-name field.
		/// </summary>
		public SchemaNode BuildSummaryQuery(string table, string key)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = table;
			node.Note = StringTable.KH();
			node.Name = StartupChecks.ActiveStore.AllColumns();
			checked
			{
				node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.KH(), StringTable.CachedString849()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(key) + StringTable.CachedString216();
				return node;
			}
		}

		/// <summary>
		/// Entry point passed to ProgressDialog.SetPredicate and also called directly by
		/// OnTestClick. It prepares the data, opens Excel through an ExcelSession, saves a language
		/// template to a file, opens it and fills the heading cells. It then writes either the main
		/// section or the summary section from row 6. If nothing was written Excel is closed;
		/// otherwise None saves and opens the file and Idle prints it and deletes it. A cancel
		/// makes it return false.
		/// </summary>
		public bool ExportReport(object state, ProgressDialog dialog = null, BackgroundWorker worker = null)
		{
			ReportForm3.ReportOptions options = (ReportForm3.ReportOptions)state;
			string workbookPath = null;
			bool result;
			checked
			{
				// Data rows start at sheet row 6, below the heading cells filled further down.
				int startRow = 6;
				if (!this.PrepareData(RuntimeHelpers.GetObjectValue(state), dialog, worker))
				{
					result = false;
				}
				else
				{
					ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
					Microsoft.Office.Interop.Excel.Application excel = session.ExcelApp;
					// Excel is made visible only when there is no worker, as in a direct call from
					// OnTestClick.
					if (worker == null)
					{
						excel.Visible = true;
					}
					string language = options.Language();
					// Two language values pick their own template; any other value uses the
					// first one.
					if (Operators.CompareString(language, StringTable.CachedString320(), false) != 0)
					{
						if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0)
						{
							// SaveBytesToFile writes the template bytes to a file. That path is
							// later opened, saved, started or deleted.
							workbookPath = Utilities.SaveBytesToFile(AppResources.GetBytes28(), StringTable.LoadString607(), null);
						}
						else
						{
							workbookPath = Utilities.SaveBytesToFile(AppResources.GetBytes27(), StringTable.LoadString607(), null);
						}
					}
					else
					{
						workbookPath = Utilities.SaveBytesToFile(AppResources.GetBytes27(), StringTable.LoadString607(), null);
					}
					Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Open(workbookPath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
					((Microsoft.Office.Interop.Excel._Workbook)workbook).Activate();
					Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBh()];
					((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();
					// The CachedString877 cell gets StatusMessage for the CachedString320 language
					// and DetailMessage for CachedString290. For any other language it keeps what
					// the template holds.
					string headerLanguage = options.Language();
					if (Operators.CompareString(headerLanguage, StringTable.CachedString320(), false) != 0)
					{
						if (Operators.CompareString(headerLanguage, StringTable.CachedString290(), false) == 0)
						{
							sheet.get_Range(StringTable.CachedString877(), Missing.Value).Formula = AppConfig.DetailMessage;
						}
					}
					else
					{
						sheet.get_Range(StringTable.CachedString877(), Missing.Value).Formula = AppConfig.StatusMessage;
					}
					sheet.get_Range(StringTable.VK(), Missing.Value).Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.BBI(), options.Language());
					string dateLine = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), options.Language());
					// The VM placeholder in the translated date line is replaced with today's
					// date, formatted by DateHelper.
					dateLine = dateLine.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
					sheet.get_Range(StringTable.BBi(), Missing.Value).Formula = dateLine;
					// Only one section is written. The main section is used when _mainCursor has
					// rows; otherwise the summary section is written, and it also sets Copies.
					if (this._mainCursor.Count() != 0)
					{
						if (!this.WriteMainSheet(sheet, RuntimeHelpers.GetObjectValue(state), dialog, worker, startRow))
						{
							result = false;
							return result;
						}
					}
					else
					{
						if (!this.WriteSummarySheet(sheet, RuntimeHelpers.GetObjectValue(state), dialog, worker, startRow))
						{
							result = false;
							return result;
						}
					}
					// With no main rows and no summary rows written, the session closes without
					// saving the workbook or opening a file.
					if (this._mainCursor.Count() == 0 && options.Copies() == 0)
					{
						session.Close2();
					}
					else
					{
						if (options.Destination() == ProgressDialog.TaskKind.None)
						{
							// Cell aOY is selected before the save, so that selection is stored in
							// the workbook.
							sheet.get_Range(StringTable.aOY(), Missing.Value).Select();
							workbook.Save();
							workbook.Close(Missing.Value, Missing.Value, Missing.Value);
							session.Close2();
							// Process.Start opens the saved file with its associated program, and
							// the path is then logged.
							Process.Start(workbookPath);
							AppHelpers.LogEvent(workbookPath);
						}
						else
						{
							if (options.Destination() == ProgressDialog.TaskKind.Idle)
							{
								// PrintOut with all arguments missing prints the whole workbook to
								// Excel's active printer. RunReport hands the printer box text to
								// the ProgressDialog, not to this call.
								workbook.PrintOut(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
								workbook.Close(Missing.Value, Missing.Value, Missing.Value);
								// The file is deleted only after a print; a preview keeps it for
								// the program that opened it.
								File.Delete(workbookPath);
								session.Close2();
							}
						}
					}
					if (worker != null)
					{
						worker.ReportProgress(100);
					}
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// The language box must hold at least one item, or setting index 0 throws. CollectOptions
		/// maps index 0 to AppConfig.LastFileName.
		/// </summary>
		private void ResetInputs()
		{
			this.LanguageBox().SelectedIndex = 0;
			AppHelpers.SelectDefaultPrinter(this.PrinterBox());
			this.LanguageBox().Focus();
		}

		/// <summary>
		/// Builds a fresh ReportOptions from the controls: the text of every checked box in panel
		/// order, the language chosen by list position, and the printer box text.
		/// </summary>
		public ReportForm3.ReportOptions CollectOptions()
		{
			ReportForm3.ReportOptions options = new ReportForm3.ReportOptions();
			checked
			{
				int last = this.SubsidiaryPanel().CheckBoxCount() - 1;
				for (int i = 0; i <= last; i++)
				{
					if (this.SubsidiaryPanel().CheckBoxAt(i).CheckState == CheckState.Checked)
					{
						// Writing at ItemCount and then incrementing keeps the items packed from
						// index 0. With A checked, B unchecked and C checked, item 0 is A, item 1
						// is C and the count is 2.
						options.SetItem(options.ItemCount(), this.SubsidiaryPanel().CheckBoxAt(i).Text);
						options.SetItemCount(options.ItemCount() + 1);
					}
				}
				// Index 0 uses AppConfig.LastFileName and indexes 1 to 3 map to fixed StringTable
				// values. Any other index, such as -1 when nothing is selected, keeps the
				// constructor's default, which equals the value for index 1.
				int languageIndex = this.LanguageBox().SelectedIndex;
				if (languageIndex != 0)
				{
					if (languageIndex != 1)
					{
						if (languageIndex != 2)
						{
							if (languageIndex == 3)
							{
								options.SetLanguage(StringTable.CachedString291());
							}
						}
						else
						{
							options.SetLanguage(StringTable.CachedString290());
						}
					}
					else
					{
						options.SetLanguage(StringTable.CachedString320());
					}
				}
				else
				{
					options.SetLanguage(AppConfig.LastFileName);
				}
				options.SetPrinter(this.PrinterBox().Text);
				return options;
			}
		}
	}
}
