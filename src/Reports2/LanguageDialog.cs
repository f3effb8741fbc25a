/*
 * A modal dialog that offers three or four translated entries in a drop-down list and, on OK,
 * writes a value for the chosen one to a settings entry and saves the settings table. On Load the
 * list is filled and the first entry is selected. A third entry is added only when
 * AppConfig.IsSystem is true. OkButton_Click and SelectedLanguage both map the selected index back
 * to an entry. Because the list is shorter when IsSystem is false, both check IsSystem at index 2
 * so each index keeps pointing at the entry it shows.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
namespace Reports2
{
	public class LanguageDialog : ScaledForm
	{
		private IContainer components;
		private ScaledLabel _DescriptionLabel;
		private ThemedPictureBox _HLinePictureBox;
		private ScalingButton _OkButton;
		private ScalingButton _CancelButton;
		private ScaledLabel _LanguageLabel;
		private StyledComboBox _LanguageComboBox;
		/// <summary>
		/// Disposes the components container only on an explicit dispose. base.Dispose sits in
		/// finally so it still runs if that call throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Controls are assigned through their properties, not the fields. For the two buttons,
		/// those setters attach the Click handlers, so bypassing them would leave OK and Cancel
		/// doing nothing.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.DescriptionLabel = new ScaledLabel();
			this.HLinePictureBox = new ThemedPictureBox();
			this.OkButton = new ScalingButton();
			this.CancelButton = new ScalingButton();
			this.LanguageLabel = new ScaledLabel();
			this.LanguageComboBox = new StyledComboBox();
			((ISupportInitialize)this.HLinePictureBox).BeginInit();
			base.SuspendLayout();
			this.DescriptionLabel.SetAppendTitleSuffix(true);
			this.DescriptionLabel.Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.DescriptionLabel.Location = new Point(11, 11);
			this.DescriptionLabel.Margin = new Padding(2);
			this.DescriptionLabel.Name = Localization.StringTable.aBp();
			this.DescriptionLabel.SetLeftOffset(0);
			this.DescriptionLabel.SetWidthOffset(0);
			this.DescriptionLabel.Size = new Size(368, 22);
			this.DescriptionLabel.TabIndex = 0;
			this.DescriptionLabel.Text = Localization.StringTable.aqJ();
			this.HLinePictureBox.BackColor = Color.DimGray;
			this.HLinePictureBox.BackgroundImageLayout = ImageLayout.None;
			this.HLinePictureBox.InitialImage = null;
			this.HLinePictureBox.Location = new Point(11, 37);
			this.HLinePictureBox.Margin = new Padding(2);
			this.HLinePictureBox.Name = Localization.StringTable.aBq();
			this.HLinePictureBox.WriteStoredMarginX(0);
			this.HLinePictureBox.WriteStoredMarginY(0);
			this.HLinePictureBox.Size = new Size(368, 2);
			this.HLinePictureBox.TabIndex = 2;
			this.HLinePictureBox.TabStop = false;
			this.OkButton.Armed = true;
			this.OkButton.ScalingEnabled = true;
			this.OkButton.Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.OkButton.Location = new Point(183, 105);
			this.OkButton.Margin = new Padding(2, 28, 2, 2);
			this.OkButton.Name = Localization.StringTable.So();
			this.OkButton.LeftOffset = 0;
			this.OkButton.WidthOffset = 0;
			this.OkButton.Size = new Size(96, 24);
			this.OkButton.TabIndex = 6;
			this.OkButton.Text = Localization.StringTable.kL();
			this.OkButton.ToolTipText = Localization.StringTable.GetText4();
			this.OkButton.UseVisualStyleBackColor = true;
			this.CancelButton.Armed = true;
			this.CancelButton.ScalingEnabled = true;
			this.CancelButton.Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.CancelButton.Location = new Point(283, 105);
			this.CancelButton.Margin = new Padding(2, 28, 2, 2);
			this.CancelButton.Name = Localization.StringTable.SP();
			this.CancelButton.LeftOffset = 0;
			this.CancelButton.WidthOffset = 0;
			this.CancelButton.Size = new Size(96, 24);
			this.CancelButton.TabIndex = 7;
			this.CancelButton.Text = Localization.StringTable.kl();
			this.CancelButton.ToolTipText = Localization.StringTable.GetText4();
			this.CancelButton.UseVisualStyleBackColor = true;
			this.LanguageLabel.SetAppendTitleSuffix(true);
			this.LanguageLabel.Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LanguageLabel.Location = new Point(11, 52);
			this.LanguageLabel.Margin = new Padding(2);
			this.LanguageLabel.Name = Localization.StringTable.un();
			this.LanguageLabel.SetLeftOffset(0);
			this.LanguageLabel.SetWidthOffset(0);
			this.LanguageLabel.Size = new Size(132, 22);
			this.LanguageLabel.TabIndex = 29;
			this.LanguageLabel.Text = Localization.StringTable.aqj();
			this.LanguageComboBox.SetEnabled(true);
			this.LanguageComboBox.BackColor = SystemColors.Window;
			this.LanguageComboBox.SetNormalBackColor(SystemColors.Window);
			this.LanguageComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			this.LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.LanguageComboBox.Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LanguageComboBox.FormattingEnabled = true;
			this.LanguageComboBox.Location = new Point(147, 49);
			this.LanguageComboBox.Margin = new Padding(2);
			this.LanguageComboBox.Name = Localization.StringTable.uN();
			this.LanguageComboBox.SetLeftOffset(0);
			this.LanguageComboBox.SetWidthOffset(0);
			this.LanguageComboBox.Size = new Size(188, 26);
			this.LanguageComboBox.TabIndex = 31;
			this.LanguageComboBox.SetStoredText(Localization.StringTable.GetText4());
			this.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(390, 140);
			this.SetClientHeight(140);
			this.SetClientWidth(390);
			this.ControlBox = false;
			base.Controls.Add(this.LanguageComboBox);
			base.Controls.Add(this.LanguageLabel);
			base.Controls.Add(this.CancelButton);
			base.Controls.Add(this.OkButton);
			base.Controls.Add(this.HLinePictureBox);
			base.Controls.Add(this.DescriptionLabel);
			this.Name = Localization.StringTable.aqK();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Localization.StringTable.aqk();
			((ISupportInitialize)this.HLinePictureBox).EndInit();
			base.ResumeLayout(false);
		}
		internal virtual ScaledLabel DescriptionLabel
		{
			get
			{
				return this._DescriptionLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._DescriptionLabel = value;
			}
		}
		internal virtual ThemedPictureBox HLinePictureBox
		{
			get
			{
				return this._HLinePictureBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._HLinePictureBox = value;
			}
		}
		internal virtual ScalingButton OkButton
		{
			get
			{
				return this._OkButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A new delegate for the same target and method compares equal to the one attached
				// earlier. That lets -= detach the handler from the old button before it is
				// attached to the new one.
				EventHandler value2 = new EventHandler(this.OkButton_Click);
				ScalingButton g = this._OkButton;
				if (g != null)
				{
					g.Click -= value2;
				}
				this._OkButton = value;
				g = this._OkButton;
				if (g != null)
				{
					g.Click += value2;
				}
			}
		}
		/// <summary>
		/// Because of "new", assignments through this name don't set the form's own CancelButton
		/// property.
		/// </summary>
		internal virtual new ScalingButton CancelButton
		{
			get
			{
				return this._CancelButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.CancelButton_Click);
				ScalingButton g = this._CancelButton;
				if (g != null)
				{
					g.Click -= value2;
				}
				this._CancelButton = value;
				g = this._CancelButton;
				if (g != null)
				{
					g.Click += value2;
				}
			}
		}
		internal virtual ScaledLabel LanguageLabel
		{
			get
			{
				return this._LanguageLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._LanguageLabel = value;
			}
		}
		internal virtual StyledComboBox LanguageComboBox
		{
			get
			{
				return this._LanguageComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._LanguageComboBox = value;
			}
		}
		public LanguageDialog()
		{
			// Subscribing before InitializeComponent is fine because Load only fires when the form
			// is first shown.
			base.Load += new EventHandler(this.LanguageDialog_Load);
			this.InitializeComponent();
		}
		private void LanguageDialog_Load(object sender, EventArgs e)
		{
			this.LanguageComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aqL(), Localization.StringTable.qL(), AppConfig.LastFileName));
			this.LanguageComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aqL(), Localization.StringTable.ql(), AppConfig.LastFileName));
			// With IsSystem false the list has three items, so index 2 is the entry added just
			// below.
			if (AppConfig.IsSystem)
			{
				this.LanguageComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aqL(), Localization.StringTable.qm(), AppConfig.LastFileName));
			}
			this.LanguageComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aqL(), Localization.StringTable.qM(), AppConfig.LastFileName));
			// Selecting index 0 means OK always sees an index the switch handles.
			this.LanguageComboBox.SelectedIndex = 0;
			this.LanguageComboBox.Focus();
		}
		private void OkButton_Click(object sender, EventArgs e)
		{
			// Worked example: with IsSystem false, the third visible item is index 2. It writes
			// the same value as index 3, because both refer to the last entry. With IsSystem true,
			// index 2 is the extra entry and gets its own value.
			switch (this.LanguageComboBox.SelectedIndex)
			{
				case 0:
					AppHelpers.SetEntryValue(Localization.StringTable.pt(), Localization.StringTable.pU());
					break;
				case 1:
					AppHelpers.SetEntryValue(Localization.StringTable.pt(), Localization.StringTable.CachedString320());
					break;
				case 2:
					if (AppConfig.IsSystem)
					{
						AppHelpers.SetEntryValue(Localization.StringTable.pt(), Localization.StringTable.CachedString291());
					}
					else
					{
						AppHelpers.SetEntryValue(Localization.StringTable.pt(), Localization.StringTable.CachedString290());
					}
					break;
				case 3:
					AppHelpers.SetEntryValue(Localization.StringTable.pt(), Localization.StringTable.CachedString290());
					break;
			}
			// The table is saved after the value is set, so the choice persists even if the caller
			// ignores the result.
			AppHelpers.SaveTableToFile();
			// Setting DialogResult on a modally shown form closes it and returns this value to
			// ShowDialog.
			this.DialogResult = DialogResult.OK;
		}
		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		public string SelectedLanguage
		{
			get
			{
				// This default is returned when the index matches no case, such as -1 before Load
				// fills the list.
				string result = Localization.StringTable.GetText4();
				switch (this.LanguageComboBox.SelectedIndex)
				{
					case 0:
						// Each case uses the same default text as the matching list item, but a
						// different key suffix than the one used when filling the list.
						result = Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aql(), Localization.StringTable.qL(), AppConfig.LastFileName);
						break;
					case 1:
						result = Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aql(), Localization.StringTable.ql(), AppConfig.LastFileName);
						break;
					case 2:
						if (AppConfig.IsSystem)
						{
							result = Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aql(), Localization.StringTable.qm(), AppConfig.LastFileName);
						}
						else
						{
							result = Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aql(), Localization.StringTable.qM(), AppConfig.LastFileName);
						}
						break;
					case 3:
						result = Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.aql(), Localization.StringTable.qM(), AppConfig.LastFileName);
						break;
				}
				return result;
			}
		}
	}
}
