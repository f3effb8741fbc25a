/*
 * A modal form where the user picks a language and a printer, then chooses preview, print, request
 * or test. Each choice button stores its PrintChoice in Action and closes the form with OK, while
 * Cancel closes with Cancel and leaves Action alone. The constructor builds the controls, then
 * hides the language row or the request button and moves the other controls to fill the gap.
 * Form_Load fills both combo boxes, and Result, SelectedLanguage and PrinterName expose the
 * outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Controls;
using Localization;

namespace Branches
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class PrintOptionsDialog : ScaledForm
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even if disposing the component container
			// throws.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.PrintButton = new ScalingButton();
			this.Button_Cancel = new ScalingButton();
			this.ComboBox_Printer = new StyledComboBox();
			this.Label_Printer = new ScaledLabel();
			this.ComboBox_Language = new StyledComboBox();
			this.Label_Language = new ScaledLabel();
			this.Button_Preview = new ScalingButton();
			this.TestButton = new ScalingButton();
			this.RequestButton = new ScalingButton();
			this.SuspendLayout();
			//
			//PrintButton
			//
			this.PrintButton.Armed = true;
			this.PrintButton.ScalingEnabled = true;
			this.PrintButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.PrintButton.HeightOffset = 0;
			this.PrintButton.Location = new System.Drawing.Point(155, 108);
			this.PrintButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.PrintButton.Name = StringTable.uM();
			this.PrintButton.LeftOffset = 0;
			this.PrintButton.WidthOffset = 0;
			this.PrintButton.Size = new System.Drawing.Size(120, 24);
			this.PrintButton.TabIndex = 6;
			this.PrintButton.Text = StringTable.um();
			this.PrintButton.ToolTipText = StringTable.GetText4();
			this.PrintButton.UseVisualStyleBackColor = true;
			//
			//Button_Cancel
			//
			this.Button_Cancel.Armed = true;
			this.Button_Cancel.ScalingEnabled = true;
			this.Button_Cancel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.Button_Cancel.HeightOffset = 0;
			this.Button_Cancel.Location = new System.Drawing.Point(403, 108);
			this.Button_Cancel.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.Button_Cancel.Name = StringTable.SP();
			this.Button_Cancel.LeftOffset = 0;
			this.Button_Cancel.WidthOffset = 0;
			this.Button_Cancel.Size = new System.Drawing.Size(120, 24);
			this.Button_Cancel.TabIndex = 7;
			this.Button_Cancel.Text = StringTable.kl();
			this.Button_Cancel.ToolTipText = StringTable.GetText4();
			this.Button_Cancel.UseVisualStyleBackColor = true;
			//
			//ComboBox_Printer
			//
			this.ComboBox_Printer.SetEnabled(true);
			this.ComboBox_Printer.BackColor = System.Drawing.SystemColors.Window;
			this.ComboBox_Printer.SetNormalBackColor(System.Drawing.SystemColors.Window);
			this.ComboBox_Printer.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			this.ComboBox_Printer.SetTextCasing(CharacterCasing.Upper);
			this.ComboBox_Printer.DrawMode = DrawMode.OwnerDrawVariable;
			this.ComboBox_Printer.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox_Printer.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.ComboBox_Printer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ComboBox_Printer.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			this.ComboBox_Printer.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.ComboBox_Printer.FormattingEnabled = true;
			this.ComboBox_Printer.SetOwnerDrawEnabled(false);
			this.ComboBox_Printer.ItemHeight = 20;
			this.ComboBox_Printer.SetListOffset(0);
			this.ComboBox_Printer.Location = new System.Drawing.Point(145, 52);
			this.ComboBox_Printer.Margin = new System.Windows.Forms.Padding(2);
			this.ComboBox_Printer.Name = StringTable.uu();
			this.ComboBox_Printer.SetLeftOffset(0);
			this.ComboBox_Printer.SetWidthOffset(0);
			this.ComboBox_Printer.Size = new System.Drawing.Size(288, 26);
			this.ComboBox_Printer.Sorted = true;
			this.ComboBox_Printer.TabIndex = 214;
			this.ComboBox_Printer.SetStoredText(StringTable.GetText4());
			//
			//Label_Printer
			//
			this.Label_Printer.SetAppendTitleSuffix(true);
			this.Label_Printer.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.Label_Printer.Location = new System.Drawing.Point(11, 55);
			this.Label_Printer.Margin = new System.Windows.Forms.Padding(2);
			this.Label_Printer.Name = StringTable.uV();
			this.Label_Printer.SetLeftOffset(0);
			this.Label_Printer.SetWidthOffset(0);
			this.Label_Printer.Size = new System.Drawing.Size(130, 22);
			this.Label_Printer.TabIndex = 213;
			this.Label_Printer.Text = StringTable.uv();
			this.Label_Printer.SetHintText(StringTable.GetText4());
			//
			//ComboBox_Language
			//
			this.ComboBox_Language.SetEnabled(true);
			this.ComboBox_Language.BackColor = System.Drawing.SystemColors.Window;
			this.ComboBox_Language.SetNormalBackColor(System.Drawing.SystemColors.Window);
			this.ComboBox_Language.SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			this.ComboBox_Language.SetTextCasing(CharacterCasing.Upper);
			this.ComboBox_Language.DrawMode = DrawMode.OwnerDrawVariable;
			this.ComboBox_Language.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox_Language.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.ComboBox_Language.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ComboBox_Language.SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			this.ComboBox_Language.SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.ComboBox_Language.FormattingEnabled = true;
			this.ComboBox_Language.SetOwnerDrawEnabled(false);
			this.ComboBox_Language.ItemHeight = 20;
			this.ComboBox_Language.SetListOffset(0);
			this.ComboBox_Language.Location = new System.Drawing.Point(145, 22);
			this.ComboBox_Language.Margin = new System.Windows.Forms.Padding(2);
			this.ComboBox_Language.Name = StringTable.uN();
			this.ComboBox_Language.SetLeftOffset(0);
			this.ComboBox_Language.SetWidthOffset(0);
			this.ComboBox_Language.Size = new System.Drawing.Size(146, 26);
			this.ComboBox_Language.TabIndex = 212;
			this.ComboBox_Language.SetStoredText(StringTable.GetText4());
			//
			//Label_Language
			//
			this.Label_Language.SetAppendTitleSuffix(true);
			this.Label_Language.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.Label_Language.Location = new System.Drawing.Point(11, 25);
			this.Label_Language.Margin = new System.Windows.Forms.Padding(2);
			this.Label_Language.Name = StringTable.un();
			this.Label_Language.SetLeftOffset(0);
			this.Label_Language.SetWidthOffset(0);
			this.Label_Language.Size = new System.Drawing.Size(130, 22);
			this.Label_Language.TabIndex = 211;
			this.Label_Language.Text = StringTable.uO();
			this.Label_Language.SetHintText(StringTable.GetText4());
			//
			//Button_Preview
			//
			this.Button_Preview.Armed = true;
			this.Button_Preview.ScalingEnabled = true;
			this.Button_Preview.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.Button_Preview.HeightOffset = 0;
			this.Button_Preview.Location = new System.Drawing.Point(31, 108);
			this.Button_Preview.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.Button_Preview.Name = StringTable.uW();
			this.Button_Preview.LeftOffset = 0;
			this.Button_Preview.WidthOffset = 0;
			this.Button_Preview.Size = new System.Drawing.Size(120, 24);
			this.Button_Preview.TabIndex = 215;
			this.Button_Preview.Text = StringTable.uw();
			this.Button_Preview.ToolTipText = StringTable.GetText4();
			this.Button_Preview.UseVisualStyleBackColor = true;
			//
			//TestButton
			//
			this.TestButton.Armed = true;
			this.TestButton.ScalingEnabled = true;
			this.TestButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.TestButton.HeightOffset = 0;
			this.TestButton.Location = new System.Drawing.Point(403, 80);
			this.TestButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.TestButton.Name = StringTable.Vb();
			this.TestButton.LeftOffset = 0;
			this.TestButton.WidthOffset = 0;
			this.TestButton.Size = new System.Drawing.Size(120, 24);
			this.TestButton.TabIndex = 218;
			this.TestButton.TabStop = false;
			this.TestButton.Text = StringTable.VC();
			this.TestButton.ToolTipText = StringTable.GetText4();
			this.TestButton.UseVisualStyleBackColor = true;
			//
			//RequestButton
			//
			this.RequestButton.Armed = true;
			this.RequestButton.ScalingEnabled = true;
			this.RequestButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.RequestButton.HeightOffset = 0;
			this.RequestButton.Location = new System.Drawing.Point(279, 108);
			this.RequestButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.RequestButton.Name = StringTable.abS();
			this.RequestButton.LeftOffset = 0;
			this.RequestButton.WidthOffset = 0;
			this.RequestButton.Size = new System.Drawing.Size(120, 24);
			this.RequestButton.TabIndex = 219;
			this.RequestButton.Text = StringTable.abs();
			this.RequestButton.ToolTipText = StringTable.GetText4();
			this.RequestButton.UseVisualStyleBackColor = true;
			//
			//PrintOptionsDialog
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(534, 143);
			this.SetClientHeight(143);
			this.SetClientWidth(534);
			this.ControlBox = false;
			this.Controls.Add(this.RequestButton);
			this.Controls.Add(this.TestButton);
			this.Controls.Add(this.Button_Preview);
			this.Controls.Add(this.ComboBox_Printer);
			this.Controls.Add(this.Label_Printer);
			this.Controls.Add(this.ComboBox_Language);
			this.Controls.Add(this.Label_Language);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.PrintButton);
			this.Name = StringTable.abT();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringTable.abt();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Print_Click is unhooked from the old button and hooked to the new one, so replacing the
		/// control never leaves two buttons wired to it. Removal works with a new delegate because
		/// delegates with the same target and method compare equal. The other button properties
		/// follow the same pattern with their own handlers.
		/// </summary>
		internal virtual ScalingButton PrintButton
		{
			get { return withEventsField_PrintButton; }
			set
			{
				System.EventHandler handler = new System.EventHandler(Print_Click);
				if (withEventsField_PrintButton != null)
				{
					withEventsField_PrintButton.Click -= handler;
				}
				withEventsField_PrintButton = value;
				if (withEventsField_PrintButton != null)
				{
					withEventsField_PrintButton.Click += handler;
				}
			}
		}
		private ScalingButton withEventsField_PrintButton;
		internal virtual ScalingButton Button_Cancel
		{
			get { return withEventsField_Button_Cancel; }
			set
			{
				System.EventHandler handler = new System.EventHandler(Cancel_Click);
				if (withEventsField_Button_Cancel != null)
				{
					withEventsField_Button_Cancel.Click -= handler;
				}
				withEventsField_Button_Cancel = value;
				if (withEventsField_Button_Cancel != null)
				{
					withEventsField_Button_Cancel.Click += handler;
				}
			}
		}
		private ScalingButton withEventsField_Button_Cancel;
		/// <summary>
		/// No events are wired for the combo boxes or labels, so their setters only store the
		/// control.
		/// </summary>
		internal virtual StyledComboBox ComboBox_Printer
		{
			get { return withEventsField_ComboBox_Printer; }
			set
			{
				withEventsField_ComboBox_Printer = value;
			}
		}
		private StyledComboBox withEventsField_ComboBox_Printer;
		internal virtual ScaledLabel Label_Printer
		{
			get { return withEventsField_Label_Printer; }
			set
			{
				withEventsField_Label_Printer = value;
			}
		}
		private ScaledLabel withEventsField_Label_Printer;
		internal virtual StyledComboBox ComboBox_Language
		{
			get { return withEventsField_ComboBox_Language; }
			set
			{
				withEventsField_ComboBox_Language = value;
			}
		}
		private StyledComboBox withEventsField_ComboBox_Language;
		internal virtual ScaledLabel Label_Language
		{
			get { return withEventsField_Label_Language; }
			set
			{
				withEventsField_Label_Language = value;
			}
		}
		private ScaledLabel withEventsField_Label_Language;
		internal virtual ScalingButton Button_Preview
		{
			get { return withEventsField_Button_Preview; }
			set
			{
				System.EventHandler handler = new System.EventHandler(Preview_Click);
				if (withEventsField_Button_Preview != null)
				{
					withEventsField_Button_Preview.Click -= handler;
				}
				withEventsField_Button_Preview = value;
				if (withEventsField_Button_Preview != null)
				{
					withEventsField_Button_Preview.Click += handler;
				}
			}
		}
		private ScalingButton withEventsField_Button_Preview;
		internal virtual ScalingButton TestButton
		{
			get { return withEventsField_TestButton; }
			set
			{
				System.EventHandler handler = new System.EventHandler(Test_Click);
				if (withEventsField_TestButton != null)
				{
					withEventsField_TestButton.Click -= handler;
				}
				withEventsField_TestButton = value;
				if (withEventsField_TestButton != null)
				{
					withEventsField_TestButton.Click += handler;
				}
			}
		}
		private ScalingButton withEventsField_TestButton;
		internal virtual ScalingButton RequestButton
		{
			get { return withEventsField_RequestButton; }
			set
			{
				System.EventHandler handler = new System.EventHandler(Request_Click);
				if (withEventsField_RequestButton != null)
				{
					withEventsField_RequestButton.Click -= handler;
				}
				withEventsField_RequestButton = value;
				if (withEventsField_RequestButton != null)
				{
					withEventsField_RequestButton.Click += handler;
				}
			}
		}
		private ScalingButton withEventsField_RequestButton;
		/// <summary>
		/// Starts as Preview, and Cancel_Click never changes it, so Result reads Preview after a
		/// cancel; check DialogResult first.
		/// </summary>
		private PrintChoice Action;
		private bool FShowRequest;
		private bool FIncludeOption;

		/// <summary>
		/// Passes false for the request flag, so this overload always hides RequestButton.
		/// </summary>
		public PrintOptionsDialog(bool ShowLanguageParam, bool IncludeOptionParam)
			: this(ShowLanguageParam, false, IncludeOptionParam)
		{
		}

		public PrintOptionsDialog(bool ShowLanguageParam, bool ShowRequestParam, bool IncludeOptionParam)
		{
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
			Load += new System.EventHandler(Form_Load);
			Action = PrintChoice.Preview;
			FShowRequest = false;
			FIncludeOption = false;
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// The flags and layout changes are applied after InitializeComponent because the
			// controls do not exist before it runs.
			FShowRequest = ShowRequestParam;
			FIncludeOption = IncludeOptionParam;
			// Hiding the language row shifts every visible control up 30 pixels. For example, the
			// printer combo moves from y=52 to 22, the language row's old slot, and the bottom
			// buttons move from 108 to 78. SetClientHeight runs before ClientSize is rebuilt from
			// the stored values, so the height becomes 143 - 30 = 113.
			if (!ShowLanguageParam)
			{
				this.Label_Language.Visible = false;
				this.ComboBox_Language.Visible = false;
				this.Label_Printer.Top -= 30;
				this.ComboBox_Printer.Top -= 30;
				this.TestButton.Top -= 30;
				this.Button_Preview.Top -= 30;
				this.PrintButton.Top -= 30;
				this.RequestButton.Top -= 30;
				this.Button_Cancel.Top -= 30;
				this.SetClientHeight(GetClientHeight() - 30);
				this.ClientSize = new System.Drawing.Size(GetClientWidth(), GetClientHeight());
			}
			// Button_Preview reads PrintButton.Left (155) before that value is overwritten with
			// RequestButton.Left (279). The result is Preview at 155, Print at 279 and Cancel
			// unchanged at 403, with no gap where Request was.
			if (!FShowRequest)
			{
				Button_Preview.Left = PrintButton.Left;
				PrintButton.Left = RequestButton.Left;
				RequestButton.Visible = false;
			}
		}

		private void Cancel_Click(System.Object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void Preview_Click(System.Object sender, System.EventArgs e)
		{
			Action = PrintChoice.Preview;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void Print_Click(System.Object sender, System.EventArgs e)
		{
			Action = PrintChoice.Print;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void Request_Click(System.Object sender, System.EventArgs e)
		{
			Action = PrintChoice.Request;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void Test_Click(System.Object sender, System.EventArgs e)
		{
			Action = PrintChoice.Test;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// F3, F4 and F5 map to Preview, Print and Request, and TryClick on those buttons runs the
		/// click handlers above. Test and Cancel have no key.
		/// </summary>
		private void Form_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys KeyCode = e.KeyCode;
			switch (KeyCode)
			{
				case System.Windows.Forms.Keys.F3:
				{
					Button_Preview.TryClick();
					break;
				}
				case System.Windows.Forms.Keys.F4:
				{
					PrintButton.TryClick();
					break;
				}
				case System.Windows.Forms.Keys.F5:
				{
					RequestButton.TryClick();
					break;
				}
			}
		}

		private void Form_Load(System.Object sender, System.EventArgs e)
		{
			// The test button stays visible only while DataStore.DebuggerAttached is true.
			if (!global::App.DataStore.DebuggerAttached)
			{
				TestButton.Visible = false;
			}
			// The printer list is loaded before the default printer is selected, because selection
			// needs the items to exist.
			AppHelpers.FillChoicesWithOption(ComboBox_Language, FIncludeOption);
			AppHelpers.LoadPrinterList(this.ComboBox_Printer);
			AppHelpers.SelectDefaultPrinter(this.ComboBox_Printer);
			ComboBox_Language.Focus();
		}

		public string SelectedLanguage
		{
			// The selected index is mapped back with the same FIncludeOption flag used to fill the
			// list. If the two differ, the index would point at the wrong label.
			get { return AppHelpers.GetModeLabelFor(ComboBox_Language.SelectedIndex, FIncludeOption); }
		}

		public string PrinterName
		{
			// Returns the combo box's displayed text, with no check that a printer was selected.
			get { return ComboBox_Printer.Text; }
		}

		public PrintChoice Result
		{
			get { return Action; }
		}

		/// <summary>
		/// Values run from None = 0 to Test = 5. This class never assigns None or Closed, and
		/// Export shares Test's value 5, so the two cannot be told apart.
		/// </summary>
		public enum PrintChoice
		{
			None,
			Preview,
			Print,
			Request,
			Closed,
			Test,
			// ReportExporter names the Test choice Export: the export run on the calling thread.
			Export = Test
		}
	}

}
