/*
 * A modal dialog that loads one period row from a store table, lets the user edit its start and
 * end month dates, and writes them back. On load it first runs a permission check. If the check
 * fails, the dialog closes at once. Otherwise it reads the row and keeps the row's stamp value. On
 * OK the row is queried again and saved only if its stamp still equals the kept one; this stops
 * one save from silently overwriting another. Validating handlers on both date boxes keep the
 * start from sorting after the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;
namespace Reports2
{
	/// <summary>
	/// The dialog's result tells the caller what happened: OK after a save or a failed permission
	/// check, Cancel after the user cancels, the row is missing or the stamp has changed.
	/// </summary>
	[DesignerGenerated()]
	public class PeriodEditDialog : ScaledForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer container only when disposing; base.Dispose sits in finally so it
		/// runs even if disposing the components throws.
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
		/// InitializeComponent never assigns this, so it stays null and the null check in Dispose
		/// is what keeps Dispose from failing.
		/// </summary>
		IContainer components = null;

		/// <summary>
		/// Builds and positions the controls; SuspendLayout/ResumeLayout and the picture box's
		/// BeginInit/EndInit bracket the setup so layout and init run once at the end.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.DescriptionLabel = new ScaledLabel();
			this.HorizontalLine = new ThemedPictureBox();
			this.OkButton = new ScalingButton();
			this.CancelButton = new ScalingButton();
			this.MonthEndLabel = new ScaledLabel();
			this.MonthEndBox = new DateTextBox();
			this.MonthStartBox = new DateTextBox();
			this.MonthStartLabel = new ScaledLabel();
			((ISupportInitialize)this.HorizontalLine).BeginInit();
			this.SuspendLayout();
			//
			//Label_Description01
			//
			this.DescriptionLabel.SetAppendTitleSuffix(true);
			this.DescriptionLabel.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.DescriptionLabel.Location = new Point(11, 11);
			this.DescriptionLabel.Margin = new Padding(2);
			this.DescriptionLabel.Name = StringTable.DescriptionLabelName();
			this.DescriptionLabel.SetLeftOffset(0);
			this.DescriptionLabel.SetWidthOffset(0);
			this.DescriptionLabel.Size = new Size(368, 22);
			this.DescriptionLabel.TabIndex = 0;
			this.DescriptionLabel.Text = StringTable.DescriptionLabelText();
			this.DescriptionLabel.SetHintText(StringTable.GetText4());
			//
			//PictureBox_HLine
			//
			this.HorizontalLine.BackColor = Color.DimGray;
			this.HorizontalLine.BackgroundImageLayout = ImageLayout.None;
			this.HorizontalLine.InitialImage = null;
			this.HorizontalLine.Location = new Point(11, 37);
			this.HorizontalLine.Margin = new Padding(2);
			this.HorizontalLine.Name = StringTable.HorizontalLineName();
			this.HorizontalLine.WriteStoredMarginX(0);
			this.HorizontalLine.WriteStoredMarginY(0);
			this.HorizontalLine.Size = new Size(368, 2);
			this.HorizontalLine.TabIndex = 2;
			this.HorizontalLine.TabStop = false;
			//
			//Button_OK
			//
			this.OkButton.Armed = true;
			this.OkButton.ScalingEnabled = true;
			this.OkButton.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			this.OkButton.Location = new Point(183, 127);
			this.OkButton.Margin = new Padding(2, 28, 2, 2);
			this.OkButton.Name = StringTable.OkButtonName();
			this.OkButton.LeftOffset = 0;
			this.OkButton.WidthOffset = 0;
			this.OkButton.Size = new Size(96, 24);
			this.OkButton.TabIndex = 6;
			this.OkButton.Text = StringTable.OkButtonText();
			this.OkButton.ToolTipText = StringTable.GetText4();
			this.OkButton.UseVisualStyleBackColor = true;
			//
			//Button_Cancel
			//
			this.CancelButton.Armed = true;
			this.CancelButton.ScalingEnabled = true;
			this.CancelButton.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			this.CancelButton.Location = new Point(283, 127);
			this.CancelButton.Margin = new Padding(2, 28, 2, 2);
			this.CancelButton.Name = StringTable.CancelButtonName();
			this.CancelButton.LeftOffset = 0;
			this.CancelButton.WidthOffset = 0;
			this.CancelButton.Size = new Size(96, 24);
			this.CancelButton.TabIndex = 7;
			this.CancelButton.Text = StringTable.CancelButtonText();
			this.CancelButton.ToolTipText = StringTable.GetText4();
			this.CancelButton.UseVisualStyleBackColor = true;
			//
			//Label_MonthEnd
			//
			this.MonthEndLabel.SetAppendTitleSuffix(true);
			this.MonthEndLabel.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MonthEndLabel.Location = new Point(11, 78);
			this.MonthEndLabel.Margin = new Padding(2);
			this.MonthEndLabel.Name = StringTable.MonthEndLabelName();
			this.MonthEndLabel.SetLeftOffset(0);
			this.MonthEndLabel.SetWidthOffset(0);
			this.MonthEndLabel.Size = new Size(136, 22);
			this.MonthEndLabel.TabIndex = 29;
			this.MonthEndLabel.Text = StringTable.MonthEndLabelText();
			this.MonthEndLabel.SetHintText(StringTable.GetText4());
			//
			//DateBox_MonthEnd
			//
			this.MonthEndBox.UseDateMask = false;
			this.MonthEndBox.ControlEnabled = true;
			this.MonthEndBox.BackColor = SystemColors.Window;
			this.MonthEndBox.EnabledBackColor = SystemColors.Window;
			this.MonthEndBox.DisabledBackColor = Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208)));
			this.MonthEndBox.FillMode = DateTextBox.DatePreset.Custom;
			this.MonthEndBox.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MonthEndBox.ForeColor = SystemColors.WindowText;
			this.MonthEndBox.EnabledForeColor = SystemColors.WindowText;
			this.MonthEndBox.DisabledForeColor = SystemColors.WindowText;
			this.MonthEndBox.DateValue = new DateTime(0);
			this.MonthEndBox.SelectOnEnter = false;
			this.MonthEndBox.Location = new Point(151, 75);
			this.MonthEndBox.Margin = new Padding(2);
			this.MonthEndBox.MaxLength = 10;
			this.MonthEndBox.Name = StringTable.MonthEndBoxName();
			this.MonthEndBox.CompactDate = StringTable.GetText4();
			this.MonthEndBox.LeftInset = 0;
			this.MonthEndBox.WidthInset = 0;
			this.MonthEndBox.Size = new Size(135, 22);
			this.MonthEndBox.TabIndex = 41;
			this.MonthEndBox.Text = StringTable.CachedString260();
			this.MonthEndBox.PlaceholderText = StringTable.GetText4();
			this.MonthEndBox.WordWrap = false;
			//
			//DateBox_MonthStart
			//
			this.MonthStartBox.UseDateMask = false;
			this.MonthStartBox.ControlEnabled = true;
			this.MonthStartBox.BackColor = SystemColors.Window;
			this.MonthStartBox.EnabledBackColor = SystemColors.Window;
			this.MonthStartBox.DisabledBackColor = Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208)));
			this.MonthStartBox.FillMode = DateTextBox.DatePreset.Custom;
			this.MonthStartBox.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MonthStartBox.ForeColor = SystemColors.WindowText;
			this.MonthStartBox.EnabledForeColor = SystemColors.WindowText;
			this.MonthStartBox.DisabledForeColor = SystemColors.WindowText;
			this.MonthStartBox.DateValue = new DateTime(0);
			this.MonthStartBox.SelectOnEnter = false;
			this.MonthStartBox.Location = new Point(151, 49);
			this.MonthStartBox.Margin = new Padding(2);
			this.MonthStartBox.MaxLength = 10;
			this.MonthStartBox.Name = StringTable.MonthStartBoxName();
			this.MonthStartBox.CompactDate = StringTable.GetText4();
			this.MonthStartBox.LeftInset = 0;
			this.MonthStartBox.WidthInset = 0;
			this.MonthStartBox.Size = new Size(135, 22);
			this.MonthStartBox.TabIndex = 43;
			this.MonthStartBox.Text = StringTable.CachedString260();
			this.MonthStartBox.PlaceholderText = StringTable.GetText4();
			this.MonthStartBox.WordWrap = false;
			//
			//Label_MonthStart
			//
			this.MonthStartLabel.SetAppendTitleSuffix(true);
			this.MonthStartLabel.Font = new Font(StringTable.CachedString241(), 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MonthStartLabel.Location = new Point(11, 52);
			this.MonthStartLabel.Margin = new Padding(2);
			this.MonthStartLabel.Name = StringTable.MonthStartLabelName();
			this.MonthStartLabel.SetLeftOffset(0);
			this.MonthStartLabel.SetWidthOffset(0);
			this.MonthStartLabel.Size = new Size(136, 22);
			this.MonthStartLabel.TabIndex = 42;
			this.MonthStartLabel.Text = StringTable.MonthStartLabelText();
			this.MonthStartLabel.SetHintText(StringTable.GetText4());
			//
			//PeriodEditDialog
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(390, 162);
			this.SetClientHeight(162);
			this.SetClientWidth(390);
			this.ControlBox = false;
			this.Controls.Add(this.MonthStartBox);
			this.Controls.Add(this.MonthStartLabel);
			this.Controls.Add(this.MonthEndBox);
			this.Controls.Add(this.MonthEndLabel);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.HorizontalLine);
			this.Controls.Add(this.DescriptionLabel);
			this.Name = StringTable.PeriodDialogName();
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.PeriodDialogTitle();
			((ISupportInitialize)this.HorizontalLine).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Label and line properties only store the control; the button and date-box properties
		/// below also move their event handlers when the control is replaced.
		/// </summary>
		private ScaledLabel _descriptionLabel;
		internal virtual ScaledLabel DescriptionLabel
		{
			get
			{
				return this._descriptionLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._descriptionLabel = value;
			}
		}
		private ThemedPictureBox _horizontalLine;
		internal virtual ThemedPictureBox HorizontalLine
		{
			get
			{
				return this._horizontalLine;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._horizontalLine = value;
			}
		}
		private ScalingButton _okButton;
		internal virtual ScalingButton OkButton
		{
			get
			{
				return this._okButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The old control is unhooked before the swap so the handler stays attached to
				// exactly one button; Synchronized makes the setter lock the instance while it
				// swaps.
				EventHandler eventHandler = this.OkButton_Click;
				if (this._okButton != null)
				{
					this._okButton.Click -= eventHandler;
				}
				this._okButton = value;
				if (this._okButton != null)
				{
					this._okButton.Click += eventHandler;
				}
			}
		}
		private ScalingButton _cancelButton;
		/// <summary>
		/// The new modifier hides Form.CancelButton, so assigning here does not set the form's own
		/// cancel button.
		/// </summary>
		internal new virtual ScalingButton CancelButton
		{
			get
			{
				return this._cancelButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.CancelButton_Click;
				if (this._cancelButton != null)
				{
					this._cancelButton.Click -= eventHandler;
				}
				this._cancelButton = value;
				if (this._cancelButton != null)
				{
					this._cancelButton.Click += eventHandler;
				}
			}
		}
		private ScaledLabel _monthEndLabel;
		internal virtual ScaledLabel MonthEndLabel
		{
			get
			{
				return this._monthEndLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._monthEndLabel = value;
			}
		}
		private DateTextBox _monthEndBox;
		internal virtual DateTextBox MonthEndBox
		{
			get
			{
				return this._monthEndBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Hooks Validating, so the date-order check runs when focus leaves this box.
				System.ComponentModel.CancelEventHandler eventHandler = this.MonthEndBox_Validating;
				if (this._monthEndBox != null)
				{
					this._monthEndBox.Validating -= eventHandler;
				}
				this._monthEndBox = value;
				if (this._monthEndBox != null)
				{
					this._monthEndBox.Validating += eventHandler;
				}
			}
		}
		private DateTextBox _monthStartBox;
		internal virtual DateTextBox MonthStartBox
		{
			get
			{
				return this._monthStartBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.ComponentModel.CancelEventHandler eventHandler = this.MonthStartBox_Validating;
				if (this._monthStartBox != null)
				{
					this._monthStartBox.Validating -= eventHandler;
				}
				this._monthStartBox = value;
				if (this._monthStartBox != null)
				{
					this._monthStartBox.Validating += eventHandler;
				}
			}
		}
		private ScaledLabel _monthStartLabel;
		internal virtual ScaledLabel MonthStartLabel
		{
			get
			{
				return this._monthStartLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._monthStartLabel = value;
			}
		}

		/// <summary>
		/// Load is subscribed here, but the data read in its handler happens only when the form is
		/// shown, after InitializeComponent has built the controls.
		/// </summary>
		public PeriodEditDialog()
		{
			Load += this.PeriodEditDialog_Load;
			this.InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Holds the period row; OkButton_Click replaces it with a fresh query before saving.
		/// </summary>
		private System.Data.DataTable periodTable = null;
		/// <summary>
		/// Stamp read at load; OkButton_Click compares it with the current stamp to detect a save
		/// made since then.
		/// </summary>
		private string loadedStamp = null;

		private void PeriodEditDialog_Load(object sender, System.EventArgs e)
		{
			var query = new SchemaNode();
			// SaveRecordWithDialog returning false means denied; setting DialogResult while the
			// form is shown modally closes it without querying.
			var denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.PeriodPermissionKey(), StringTable.GetText101(), this.Text, true, true);
			if (denied)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				query.Reset();
				query.Title = StartupChecks.DataSource;
				query.Description = StartupChecks.Scope;
				query.Note = StringTable.PeriodTableName();
				query.Name = StartupChecks.ActiveStore.AllColumns();
				// The filter is the qualified column joined by fixed string fragments to the
				// escaped TempPath value, so the query matches the row for that path.
				query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.PeriodTableName(), StringTable.PeriodSelectColumns()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
				query.Destination = StringTable.PeriodLoadOption();
				periodTable = StartupChecks.ActiveStore.QueryTable(query);
				// Only row 0 is used; an empty result throws here, because DataRowCollection's
				// indexer fails on a missing row.
				MonthStartBox.CompactDate = periodTable.Rows[0][StringTable.MonthStartColumn()].ToString();
				MonthEndBox.CompactDate = periodTable.Rows[0][StringTable.MonthEndColumn()].ToString();
				loadedStamp = periodTable.Rows[0][StringTable.StampColumn()].ToString();
				MonthStartBox.Focus();
			}
		}

		private void OkButton_Click(System.Object sender, System.EventArgs e)
		{
			var query = new SchemaNode() ;
			// Same query as in Load, except Destination uses the save option.
			query.Reset(); query.Title = StartupChecks.DataSource; query.Description = StartupChecks.Scope; query.Note = StringTable.PeriodTableName(); query.Name = StartupChecks.ActiveStore.AllColumns(); query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.PeriodTableName(), StringTable.PeriodSelectColumns()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216(); query.Destination = StringTable.PeriodSaveOption();
			periodTable = StartupChecks.ActiveStore.QueryTable(query); var missing = periodTable.Rows.Count == 0;
			// If the row has disappeared since load, nothing is written and the dialog closes with
			// Cancel after an error message.
			if (missing)
			{
				var name = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveMessageSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				var str = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveMessageSection(), StringTable.PeriodMissingMessage(), AppConfig.LastFileName);
				System.Windows.Forms.MessageBox.Show(str, name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				this.DialogResult = DialogResult.Cancel;
			}
			else
			{
				// CompareString with false compares ordinally; any difference means the row was
				// saved by someone else after this dialog loaded it.
				var changed = Operators.CompareString(periodTable.Rows[0][StringTable.StampColumn()].ToString(), loadedStamp, false) != 0;
				if (changed)
				{
					var name = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveMessageSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
					var str = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveMessageSection(), StringTable.PeriodChangedMessage(), AppConfig.LastFileName);
					System.Windows.Forms.MessageBox.Show(str, name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					this.DialogResult = DialogResult.Cancel;
					return;
				}
				var savedAt = StartupChecks.ActiveStore.ReadTimestamp();
				// A new stamp is written with the row, so any other open dialog still holding the
				// old stamp will refuse its own save.
				var stamp = Utilities.CreateToken();
				periodTable.Rows[0][StringTable.MonthStartColumn()] = MonthStartBox.IsoDate;
				periodTable.Rows[0][StringTable.MonthEndColumn()] = MonthEndBox.IsoDate;
				periodTable.Rows[0][StringTable.ModifiedTimeColumn()] = savedAt;
				periodTable.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
				periodTable.Rows[0][StringTable.StampColumn()] = stamp;
				// BeginBatch and RunBatch bracket the write; keep SaveTable between them and keep
				// RunBatch after it.
				StartupChecks.ActiveStore.BeginBatch();
				StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.Scope, StringTable.PeriodTableName(), periodTable);
				StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
				// The saved dates are also copied into AppConfig.DefaultFont and DefaultFolder.
				AppConfig.DefaultFont = MonthStartBox.IsoDate;
				AppConfig.DefaultFolder = MonthEndBox.IsoDate;
				this.DialogResult = DialogResult.OK;
			}
		}

		private void CancelButton_Click(System.Object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// IsoDate strings are compared ordinally. In a year-month-day form, this order matches
		/// date order because the year comes first. Setting e.Cancel keeps focus in the box. Equal
		/// dates pass.
		/// </summary>
		private void MonthStartBox_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			var @bool = Operators.CompareString(MonthStartBox.IsoDate, MonthEndBox.IsoDate, false) > 0;
			if (@bool)
			{
				var name = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ValidateMessageSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				var str = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ValidateMessageSection(), StringTable.StartAfterEndMessage(), AppConfig.LastFileName);
				System.Windows.Forms.MessageBox.Show(str, name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Mirrors the start-box check, so the order is enforced whichever box the user leaves.
		/// </summary>
		private void MonthEndBox_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			var @bool = Operators.CompareString(MonthEndBox.IsoDate, MonthStartBox.IsoDate, false) < 0;
			if (@bool)
			{
				var name = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ValidateMessageSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				var str = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ValidateMessageSection(), StringTable.EndBeforeStartMessage(), AppConfig.LastFileName);
				System.Windows.Forms.MessageBox.Show(str, name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}
		}
	}
}
