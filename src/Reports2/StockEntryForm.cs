/*
 * A Windows Forms entry screen keeps one stock record per date, each with three decimal amounts:
 * raw material, work in progress and finished goods. The date box drives the screen. Entering it,
 * editing its text or validating it calls SetHead, which arms or disarms the buttons, and its
 * Validating handler either reserves a new date (add mode) or loads a stored one through
 * CheckDateExists (browse mode). The DataTable iDt_Kitchen_Mst is shared working state: date
 * validation fills it, the amount boxes copy their values into row 0 as they validate, and Save
 * inserts or updates it inside a batch. The flags iAddStatus and iEditStatus select the mode; New,
 * Edit and add-mode date validation set them, and Button_Save_Click clears them once a save
 * attempt ends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
	/// <summary>
	/// The form registers itself as the Session of the CustomTabPage passed to the constructor.
	/// That tab page's toolbar slots reach the form's buttons through OnSettingsApplied.
	/// </summary>
	[DesignerGenerated]
	public class StockEntryForm : FileDropControl
	{
		private IContainer iContainer;

		/// <summary>
		/// Fields marked AccessedThroughProperty are assigned through their properties, whose
		/// setters move event handlers from the old control to the new one. Assigning a field
		/// directly would leave its handlers unattached.
		/// </summary>
		[AccessedThroughProperty("NumericFinishedGoods")]
		private NumericTextBox _NumericFinishedGoods;

		[AccessedThroughProperty("LabelFinishedGoods")]
		private ScaledLabel _LabelFinishedGoods;

		[AccessedThroughProperty("NumericWorkInProgress")]
		private NumericTextBox _NumericWorkInProgress;

		[AccessedThroughProperty("LabelWorkInProgress")]
		private ScaledLabel _LabelWorkInProgress;

		[AccessedThroughProperty("SaveButton")]
		private ScalingButton _SaveButton;

		[AccessedThroughProperty("LabelRawMaterial")]
		private ScaledLabel _LabelRawMaterial;

		[AccessedThroughProperty("NumericRawMaterial")]
		private NumericTextBox _NumericRawMaterial;

		[AccessedThroughProperty("LabelTrandate")]
		private ScaledLabel _LabelTrandate;

		[AccessedThroughProperty("NextButton")]
		private ScalingButton _NextButton;

		[AccessedThroughProperty("PreviousButton")]
		private ScalingButton _PreviousButton;

		[AccessedThroughProperty("EditButton")]
		private ScalingButton _EditButton;

		[AccessedThroughProperty("DeleteButton")]
		private ScalingButton _DeleteButton;

		[AccessedThroughProperty("NewButton")]
		private ScalingButton _NewButton;

		[AccessedThroughProperty("TrandateBox")]
		private DateTextBox _TrandateBox;

		/// <summary>
		/// Holds the working copy of the current stock row. The constructor builds it empty from
		/// the table schema, CheckDateExists replaces it with the query result, and add-mode
		/// validation adds one blank row. Edit, Delete, the save methods and the amount handlers
		/// all read or write Rows[0], so they expect exactly that row to be present.
		/// </summary>
		private DataTable iDt_Kitchen_Mst;

		/// <summary>
		/// True from New until a save attempt ends, or until the date is emptied during add-mode
		/// validation.
		/// </summary>
		private bool iAddStatus;

		/// <summary>
		/// Set by Edit and by a successful add-mode date validation. While it is true, date
		/// validation is skipped and SetHead leaves the buttons as they are.
		/// </summary>
		private bool iEditStatus;

		/// <summary>
		/// Holds the row token captured by Edit. SaveEditMode compares it with the stored token
		/// before the confirm dialog and again inside the batch, so a row saved by someone else in
		/// between is not overwritten.
		/// </summary>
		private string iFromUser;

		/// <summary>
		/// Hosting tab page. Its Title goes to every permission dialog, and its flags enable the
		/// six toolbar slots.
		/// </summary>
		private CustomTabPage Ifrm;

		/// <summary>
		/// The container is disposed only on an explicit dispose. The base call sits in finally, so
		/// it still runs if disposing the container throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && iContainer != null)
				{
					iContainer.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Creates and lays out the fourteen controls. Assigning through the properties rather than
		/// the fields is what attaches the Click and Validating handlers. The amount boxes take two
		/// decimals and reject negatives, and the date box starts in FillMode Blank.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.NewButton = new ScalingButton();
			this.EditButton = new ScalingButton();
			this.DeleteButton = new ScalingButton();
			this.NextButton = new ScalingButton();
			this.PreviousButton = new ScalingButton();
			this.NumericFinishedGoods = new NumericTextBox();
			this.LabelFinishedGoods = new ScaledLabel();
			this.NumericWorkInProgress = new NumericTextBox();
			this.LabelWorkInProgress = new ScaledLabel();
			this.TrandateBox = new DateTextBox();
			this.LabelTrandate = new ScaledLabel();
			this.NumericRawMaterial = new NumericTextBox();
			this.LabelRawMaterial = new ScaledLabel();
			this.SaveButton = new ScalingButton();
			this.SuspendLayout();
			this.NewButton.Armed = true;
			this.NewButton.ScalingEnabled = true;
			this.NewButton.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
			this.NewButton.Location = new System.Drawing.Point(997, 591);
			this.NewButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.NewButton.Name = "Button_New";
			this.NewButton.LeftOffset = 200;
			this.NewButton.WidthOffset = 0;
			this.NewButton.Size = new System.Drawing.Size(110, 24);
			this.NewButton.TabIndex = 62;
			this.NewButton.TabStop = false;
			this.NewButton.Text = "New";
			this.NewButton.ToolTipText = StringTable.GetText4();
			this.NewButton.UseVisualStyleBackColor = true;
			this.EditButton.Armed = true;
			this.EditButton.ScalingEnabled = true;
			this.EditButton.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
			this.EditButton.Location = new System.Drawing.Point(769, 591);
			this.EditButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.EditButton.Name = "Button_Edit";
			this.EditButton.LeftOffset = 200;
			this.EditButton.WidthOffset = 0;
			this.EditButton.Size = new System.Drawing.Size(110, 24);
			this.EditButton.TabIndex = 61;
			this.EditButton.TabStop = false;
			this.EditButton.Text = "Edit";
			this.EditButton.ToolTipText = StringTable.GetText4();
			this.EditButton.UseVisualStyleBackColor = true;
			this.DeleteButton.Armed = true;
			this.DeleteButton.ScalingEnabled = true;
			this.DeleteButton.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
			this.DeleteButton.Location = new System.Drawing.Point(883, 591);
			this.DeleteButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.DeleteButton.Name = "Button_Delete";
			this.DeleteButton.LeftOffset = 200;
			this.DeleteButton.WidthOffset = 0;
			this.DeleteButton.Size = new System.Drawing.Size(110, 24);
			this.DeleteButton.TabIndex = 60;
			this.DeleteButton.TabStop = false;
			this.DeleteButton.Text = "Delete";
			this.DeleteButton.ToolTipText = StringTable.GetText4();
			this.DeleteButton.UseVisualStyleBackColor = true;
			this.NextButton.Armed = true;
			this.NextButton.ScalingEnabled = true;
			this.NextButton.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
			this.NextButton.Location = new System.Drawing.Point(125, 591);
			this.NextButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.NextButton.Name = "Button_Next";
			this.NextButton.LeftOffset = 0;
			this.NextButton.WidthOffset = 0;
			this.NextButton.Size = new System.Drawing.Size(110, 24);
			this.NextButton.TabIndex = 59;
			this.NextButton.TabStop = false;
			this.NextButton.Text = "Next";
			this.NextButton.ToolTipText = StringTable.GetText4();
			this.NextButton.UseVisualStyleBackColor = true;
			this.PreviousButton.Armed = true;
			this.PreviousButton.ScalingEnabled = true;
			this.PreviousButton.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
			this.PreviousButton.Location = new System.Drawing.Point(11, 591);
			this.PreviousButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.PreviousButton.Name = "Button_Previous";
			this.PreviousButton.LeftOffset = 0;
			this.PreviousButton.WidthOffset = 0;
			this.PreviousButton.Size = new System.Drawing.Size(110, 24);
			this.PreviousButton.TabIndex = 58;
			this.PreviousButton.TabStop = false;
			this.PreviousButton.Text = "Previous";
			this.PreviousButton.ToolTipText = StringTable.GetText4();
			this.PreviousButton.UseVisualStyleBackColor = true;
			this.NumericFinishedGoods.SetAllowNegative(false);
			this.NumericFinishedGoods.SetActive(true);
			this.NumericFinishedGoods.BackColor = SystemColors.Window;
			this.NumericFinishedGoods.SetEnabledBackColor(SystemColors.Window);
			this.NumericFinishedGoods.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.NumericFinishedGoods.SetAutoFormat(false);
			this.NumericFinishedGoods.CharacterCasing = CharacterCasing.Upper;
			this.NumericFinishedGoods.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.NumericFinishedGoods.ForeColor = SystemColors.WindowText;
			this.NumericFinishedGoods.SetEnabledForeColor(SystemColors.WindowText);
			this.NumericFinishedGoods.SetDisabledForeColor(SystemColors.WindowText);
			this.NumericFinishedGoods.SetIsLocked(false);
			this.NumericFinishedGoods.Location = new System.Drawing.Point(175, 112);
			this.NumericFinishedGoods.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.NumericFinishedGoods.SetDecimalPlaces(2);
			this.NumericFinishedGoods.MaxLength = 50;
			this.NumericFinishedGoods.Name = "NumericBox_FinishedGoods";
			this.NumericFinishedGoods.SetLeftOffset(0);
			this.NumericFinishedGoods.SetWidthOffset(0);
			this.NumericFinishedGoods.Size = new System.Drawing.Size(120, 22);
			this.NumericFinishedGoods.TabIndex = 40;
			this.NumericFinishedGoods.TextAlign = HorizontalAlignment.Right;
			this.NumericFinishedGoods.SetUserTag(StringTable.GetText4());
			this.NumericFinishedGoods.SetValue(0m);
			this.NumericFinishedGoods.WordWrap = false;
			this.LabelFinishedGoods.SetAppendTitleSuffix(true);
			this.LabelFinishedGoods.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelFinishedGoods.Location = new System.Drawing.Point(11, 115);
			this.LabelFinishedGoods.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.LabelFinishedGoods.Name = "Label_FinishedGoods";
			this.LabelFinishedGoods.SetLeftOffset(0);
			this.LabelFinishedGoods.SetWidthOffset(0);
			this.LabelFinishedGoods.Size = new System.Drawing.Size(160, 22);
			this.LabelFinishedGoods.TabIndex = 39;
			this.LabelFinishedGoods.Text = "Finished Goods :";
			this.LabelFinishedGoods.SetHintText(StringTable.GetText4());
			this.NumericWorkInProgress.SetAllowNegative(false);
			this.NumericWorkInProgress.SetActive(true);
			this.NumericWorkInProgress.BackColor = SystemColors.Window;
			this.NumericWorkInProgress.SetEnabledBackColor(SystemColors.Window);
			this.NumericWorkInProgress.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.NumericWorkInProgress.SetAutoFormat(false);
			this.NumericWorkInProgress.CharacterCasing = CharacterCasing.Upper;
			this.NumericWorkInProgress.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.NumericWorkInProgress.ForeColor = SystemColors.WindowText;
			this.NumericWorkInProgress.SetEnabledForeColor(SystemColors.WindowText);
			this.NumericWorkInProgress.SetDisabledForeColor(SystemColors.WindowText);
			this.NumericWorkInProgress.SetIsLocked(false);
			this.NumericWorkInProgress.Location = new System.Drawing.Point(175, 82);
			this.NumericWorkInProgress.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.NumericWorkInProgress.SetDecimalPlaces(2);
			this.NumericWorkInProgress.MaxLength = 50;
			this.NumericWorkInProgress.Name = "NumericBox_WorkInProgress";
			this.NumericWorkInProgress.SetLeftOffset(0);
			this.NumericWorkInProgress.SetWidthOffset(0);
			this.NumericWorkInProgress.Size = new System.Drawing.Size(120, 22);
			this.NumericWorkInProgress.TabIndex = 40;
			this.NumericWorkInProgress.TextAlign = HorizontalAlignment.Right;
			this.NumericWorkInProgress.SetUserTag(StringTable.GetText4());
			this.NumericWorkInProgress.SetValue(0m);
			this.NumericWorkInProgress.WordWrap = false;
			this.LabelWorkInProgress.SetAppendTitleSuffix(true);
			this.LabelWorkInProgress.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelWorkInProgress.Location = new System.Drawing.Point(11, 85);
			this.LabelWorkInProgress.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.LabelWorkInProgress.Name = "Label_WorkInProgress";
			this.LabelWorkInProgress.SetLeftOffset(0);
			this.LabelWorkInProgress.SetWidthOffset(0);
			this.LabelWorkInProgress.Size = new System.Drawing.Size(160, 22);
			this.LabelWorkInProgress.TabIndex = 39;
			this.LabelWorkInProgress.Text = "Work In Progress :";
			this.LabelWorkInProgress.SetHintText(StringTable.GetText4());
			this.TrandateBox.UseDateMask = true;
			this.TrandateBox.ControlEnabled = true;
			this.TrandateBox.BackColor = SystemColors.Window;
			this.TrandateBox.EnabledBackColor = SystemColors.Window;
			this.TrandateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
			this.TrandateBox.CharacterCasing = CharacterCasing.Upper;
			this.TrandateBox.FillMode = DateTextBox.DatePreset.Blank;
			this.TrandateBox.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.TrandateBox.ForeColor = SystemColors.WindowText;
			this.TrandateBox.EnabledForeColor = SystemColors.WindowText;
			this.TrandateBox.DisabledForeColor = SystemColors.WindowText;
			this.TrandateBox.DateValue = new DateTime(0L);
			this.TrandateBox.SelectOnEnter = false;
			this.TrandateBox.Location = new System.Drawing.Point(175, 22);
			this.TrandateBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.TrandateBox.MaxLength = 12;
			this.TrandateBox.Name = "DateBox_Trandate";
			this.TrandateBox.CompactDate = StringTable.GetText4();
			this.TrandateBox.LeftInset = 0;
			this.TrandateBox.WidthInset = 0;
			this.TrandateBox.Size = new System.Drawing.Size(120, 22);
			this.TrandateBox.TabIndex = 38;
			this.TrandateBox.Text = StringTable.CachedString260();
			this.TrandateBox.PlaceholderText = StringTable.GetText4();
			this.TrandateBox.WordWrap = false;
			this.LabelTrandate.SetAppendTitleSuffix(true);
			this.LabelTrandate.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelTrandate.Location = new System.Drawing.Point(11, 25);
			this.LabelTrandate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.LabelTrandate.Name = "Label_Trandate";
			this.LabelTrandate.SetLeftOffset(0);
			this.LabelTrandate.SetWidthOffset(0);
			this.LabelTrandate.Size = new System.Drawing.Size(160, 22);
			this.LabelTrandate.TabIndex = 37;
			this.LabelTrandate.Text = "Date :";
			this.LabelTrandate.SetHintText(StringTable.GetText4());
			this.NumericRawMaterial.SetAllowNegative(false);
			this.NumericRawMaterial.SetActive(true);
			this.NumericRawMaterial.BackColor = SystemColors.Window;
			this.NumericRawMaterial.SetEnabledBackColor(SystemColors.Window);
			this.NumericRawMaterial.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.NumericRawMaterial.SetAutoFormat(false);
			this.NumericRawMaterial.CharacterCasing = CharacterCasing.Upper;
			this.NumericRawMaterial.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.NumericRawMaterial.ForeColor = SystemColors.WindowText;
			this.NumericRawMaterial.SetEnabledForeColor(SystemColors.WindowText);
			this.NumericRawMaterial.SetDisabledForeColor(SystemColors.WindowText);
			this.NumericRawMaterial.SetIsLocked(false);
			this.NumericRawMaterial.Location = new System.Drawing.Point(175, 52);
			this.NumericRawMaterial.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.NumericRawMaterial.SetDecimalPlaces(2);
			this.NumericRawMaterial.MaxLength = 50;
			this.NumericRawMaterial.Name = "NumericBox_RawMaterial";
			this.NumericRawMaterial.SetLeftOffset(0);
			this.NumericRawMaterial.SetWidthOffset(0);
			this.NumericRawMaterial.Size = new System.Drawing.Size(120, 22);
			this.NumericRawMaterial.TabIndex = 36;
			this.NumericRawMaterial.TextAlign = HorizontalAlignment.Right;
			this.NumericRawMaterial.SetUserTag(StringTable.GetText4());
			this.NumericRawMaterial.SetValue(0m);
			this.NumericRawMaterial.WordWrap = false;
			this.LabelRawMaterial.SetAppendTitleSuffix(true);
			this.LabelRawMaterial.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelRawMaterial.Location = new System.Drawing.Point(11, 55);
			this.LabelRawMaterial.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.LabelRawMaterial.Name = "Label_RawMaterial";
			this.LabelRawMaterial.SetLeftOffset(0);
			this.LabelRawMaterial.SetWidthOffset(0);
			this.LabelRawMaterial.Size = new System.Drawing.Size(160, 22);
			this.LabelRawMaterial.TabIndex = 35;
			this.LabelRawMaterial.Text = "RawMaterial :";
			this.LabelRawMaterial.SetHintText(StringTable.GetText4());
			this.SaveButton.Armed = true;
			this.SaveButton.ScalingEnabled = true;
			this.SaveButton.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
			this.SaveButton.Location = new System.Drawing.Point(1111, 591);
			this.SaveButton.Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.SaveButton.Name = "Button_Save";
			this.SaveButton.LeftOffset = 200;
			this.SaveButton.WidthOffset = 0;
			this.SaveButton.Size = new System.Drawing.Size(110, 24);
			this.SaveButton.TabIndex = 33;
			this.SaveButton.TabStop = false;
			this.SaveButton.Text = "Save";
			this.SaveButton.ToolTipText = StringTable.GetText4();
			this.SaveButton.UseVisualStyleBackColor = true;
			this.Controls.Add(this.NewButton);
			this.Controls.Add(this.EditButton);
			this.Controls.Add(this.DeleteButton);
			this.Controls.Add(this.NextButton);
			this.Controls.Add(this.PreviousButton);
			this.Controls.Add(this.NumericFinishedGoods);
			this.Controls.Add(this.LabelFinishedGoods);
			this.Controls.Add(this.NumericWorkInProgress);
			this.Controls.Add(this.LabelWorkInProgress);
			this.Controls.Add(this.TrandateBox);
			this.Controls.Add(this.LabelTrandate);
			this.Controls.Add(this.NumericRawMaterial);
			this.Controls.Add(this.LabelRawMaterial);
			this.Controls.Add(this.SaveButton);
			this.Name = "KitchenOrderProcess";
			this.Padding = new System.Windows.Forms.Padding(9);
			this.WriteStoredOffsetY(200);
			this.Size = new System.Drawing.Size(1232, 626);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The setter detaches NumericBox_FinishedGoods_Validating from the previous box before
		/// attaching it to the new one, so a replaced control never keeps writing into the row.
		/// Synchronized serialises concurrent rewiring on this instance.
		/// </summary>
		internal virtual NumericTextBox NumericFinishedGoods
		{
			get
			{
				return _NumericFinishedGoods;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler cancelEventHandler = NumericBox_FinishedGoods_Validating;
				NumericTextBox val = _NumericFinishedGoods;
				if (val != null)
				{
					val.Validating -= cancelEventHandler;
				}
				_NumericFinishedGoods = value;
				val = _NumericFinishedGoods;
				if (val != null)
				{
					val.Validating += cancelEventHandler;
				}
			}
		}

		internal virtual ScaledLabel LabelFinishedGoods
		{
			get
			{
				return _LabelFinishedGoods;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelFinishedGoods = value;
			}
		}

		/// <summary>
		/// Same rewiring as NumericFinishedGoods, applied to the work-in-progress Validating
		/// handler.
		/// </summary>
		internal virtual NumericTextBox NumericWorkInProgress
		{
			get
			{
				return _NumericWorkInProgress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler cancelEventHandler = NumericBox_WorkInProgress_Validating;
				NumericTextBox val = _NumericWorkInProgress;
				if (val != null)
				{
					val.Validating -= cancelEventHandler;
				}
				_NumericWorkInProgress = value;
				val = _NumericWorkInProgress;
				if (val != null)
				{
					val.Validating += cancelEventHandler;
				}
			}
		}

		internal virtual ScaledLabel LabelWorkInProgress
		{
			get
			{
				return _LabelWorkInProgress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelWorkInProgress = value;
			}
		}

		/// <summary>
		/// Rewires Click to Button_Save_Click. CanAcceptDrop and toolbar slot Slot10 also reach
		/// that handler through TryClick.
		/// </summary>
		internal virtual ScalingButton SaveButton
		{
			get
			{
				return _SaveButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_Save_Click;
				ScalingButton val = _SaveButton;
				if (val != null)
				{
					val.Click -= eventHandler;
				}
				_SaveButton = value;
				val = _SaveButton;
				if (val != null)
				{
					val.Click += eventHandler;
				}
			}
		}

		internal virtual ScaledLabel LabelRawMaterial
		{
			get
			{
				return _LabelRawMaterial;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelRawMaterial = value;
			}
		}

		/// <summary>
		/// Same rewiring as NumericFinishedGoods, applied to the raw-material Validating handler.
		/// </summary>
		internal virtual NumericTextBox NumericRawMaterial
		{
			get
			{
				return _NumericRawMaterial;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler cancelEventHandler = NumericBox_RawMaterial_Validating;
				NumericTextBox val = _NumericRawMaterial;
				if (val != null)
				{
					val.Validating -= cancelEventHandler;
				}
				_NumericRawMaterial = value;
				val = _NumericRawMaterial;
				if (val != null)
				{
					val.Validating += cancelEventHandler;
				}
			}
		}

		internal virtual ScaledLabel LabelTrandate
		{
			get
			{
				return _LabelTrandate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelTrandate = value;
			}
		}

		/// <summary>
		/// Rewires Click to Button_Next_Click; toolbar slot Slot17 triggers it through TryClick.
		/// </summary>
		internal virtual ScalingButton NextButton
		{
			get
			{
				return _NextButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_Next_Click;
				ScalingButton val = _NextButton;
				if (val != null)
				{
					val.Click -= eventHandler;
				}
				_NextButton = value;
				val = _NextButton;
				if (val != null)
				{
					val.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Rewires Click to Button_Previous_Click; toolbar slot Slot16 triggers it through
		/// TryClick.
		/// </summary>
		internal virtual ScalingButton PreviousButton
		{
			get
			{
				return _PreviousButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_Previous_Click;
				ScalingButton val = _PreviousButton;
				if (val != null)
				{
					val.Click -= eventHandler;
				}
				_PreviousButton = value;
				val = _PreviousButton;
				if (val != null)
				{
					val.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Rewires Click to Button_Edit_Click; toolbar slot Slot7 triggers it through TryClick.
		/// </summary>
		internal virtual ScalingButton EditButton
		{
			get
			{
				return _EditButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_Edit_Click;
				ScalingButton val = _EditButton;
				if (val != null)
				{
					val.Click -= eventHandler;
				}
				_EditButton = value;
				val = _EditButton;
				if (val != null)
				{
					val.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Rewires Click to Button_Delete_Click; toolbar slot Slot8 triggers it through TryClick.
		/// </summary>
		internal virtual ScalingButton DeleteButton
		{
			get
			{
				return _DeleteButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_Delete_Click;
				ScalingButton val = _DeleteButton;
				if (val != null)
				{
					val.Click -= eventHandler;
				}
				_DeleteButton = value;
				val = _DeleteButton;
				if (val != null)
				{
					val.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Rewires Click to Button_New_Click; toolbar slot Slot9 triggers it through TryClick.
		/// </summary>
		internal virtual ScalingButton NewButton
		{
			get
			{
				return _NewButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Button_New_Click;
				ScalingButton val = _NewButton;
				if (val != null)
				{
					val.Click -= eventHandler;
				}
				_NewButton = value;
				val = _NewButton;
				if (val != null)
				{
					val.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Wires four handlers to the date box. Enter, TextChanged and Validated all call SetHead,
		/// while Validating loads or reserves the date according to the mode flags.
		/// </summary>
		internal virtual DateTextBox TrandateBox
		{
			get
			{
				return _TrandateBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = DateBox_Trandate_Entered;
				EventHandler value3 = DateBox_Trandate_TextChanged;
				EventHandler value4 = DateBox_Trandate_Validated;
				CancelEventHandler cancelEventHandler = DateBox_Trandate_Validating;
				DateTextBox val = _TrandateBox;
				if (val != null)
				{
					val.Enter -= value2;
					val.TextChanged -= value3;
					val.Validated -= value4;
					val.Validating -= cancelEventHandler;
				}
				_TrandateBox = value;
				val = _TrandateBox;
				if (val != null)
				{
					val.Enter += value2;
					val.TextChanged += value3;
					val.Validated += value4;
					val.Validating += cancelEventHandler;
				}
			}
		}

		/// <summary>
		/// Builds the empty schema table before InitializeComponent, then links the tab page back
		/// to this form. Ifrm is still null while InitializeComponent runs, and it is first used
		/// later, in the Load handler.
		/// </summary>
		public StockEntryForm(CustomTabPage _Frm)
		{
			base.Load += ToolForm_Load;
			// The table takes the stock table's column layout but has no rows until a date
			// validates.
			iDt_Kitchen_Mst = StartupChecks.DataAccess.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.StockTableName()));
			iAddStatus = false;
			iEditStatus = false;
			Ifrm = null;
			InitializeComponent();
			Ifrm = _Frm;
			// Dereferences _Frm, so a null tab page throws here.
			Ifrm.Session = this;
		}

		/// <summary>
		/// Attempts a save before a drop is accepted. If SaveButton is still armed afterwards, for
		/// example after the user chose Cancel in the save dialog, an edit remains open and the
		/// drop is refused; otherwise the base class decides.
		/// </summary>
		public override bool CanAcceptDrop()
		{
			SaveButton.TryClick();
			if (SaveButton.Armed)
			{
				return false;
			}
			return base.CanAcceptDrop();
		}

		/// <summary>
		/// Checks permission, counts stored rows for the date shown, asks for confirmation, and
		/// then deletes inside a batch. The delete condition uses the date in iDt_Kitchen_Mst row
		/// 0, not the date box, so it depends on that row matching the date on screen.
		/// </summary>
		private void Button_Delete_Click(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			// The permission dialog for the delete action runs first; a false result leaves before
			// any query is made.
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ModuleKey(), StringTable.DeleteAction(), Ifrm.Title, true, true))
			{
				return;
			}
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(TrandateBox.IsoDate) + StringTable.CachedString216();
			// A count of zero means the date in the box has no stored row. The screen is reset and
			// focus returns to the date box.
			if (Convert.ToDecimal(StartupChecks.DataAccess.ScalarInteger(node)) == 0m)
			{
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				string text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteMessageKey(), StringTable.RecordNotFoundText(), AppConfig.LastFileName);
				MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				Clear();
				TrandateBox.CompactDate = StringTable.GetText4();
				TrandateBox.Focus();
				return;
			}
			string text3 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteMessageKey(), StringTable.DeleteAction(), AppConfig.LastFileName);
			string text4 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteMessageKey(), StringTable.DeleteConfirmText(), AppConfig.LastFileName);
			// Button2 as the default makes No the answer to a plain Enter key press.
			DialogResult dialogResult = MessageBox.Show(text4, text3, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (dialogResult == DialogResult.No)
			{
				TrandateBox.Focus();
				return;
			}
			string fieldValue = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(iDt_Kitchen_Mst.Rows[0][StringTable.CachedString856()].ToString()) + StringTable.LoadString430();
			// BeginBatch and RunBatch bracket the delete so it runs as one batch against
			// DataSource.
			StartupChecks.DataAccess.BeginBatch();
			StartupChecks.DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), fieldValue);
			StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);
			Clear();
			TrandateBox.CompactDate = StringTable.GetText4();
			TrandateBox.Focus();
		}

		/// <summary>
		/// After the permission and existence checks, Edit captures the row token and unlocks the
		/// amount boxes. It also locks the date box so the key cannot change while editing, and
		/// arms only Save.
		/// </summary>
		private void Button_Edit_Click(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ModuleKey(), StringTable.GetText101(), Ifrm.Title, true, true))
			{
				return;
			}
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(TrandateBox.IsoDate) + StringTable.CachedString216();
			if (Convert.ToDecimal(StartupChecks.DataAccess.ScalarInteger(node)) == 0m)
			{
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.EditMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				string text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.EditMessageKey(), StringTable.RecordNotFoundText(), AppConfig.LastFileName);
				MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				Clear();
				TrandateBox.CompactDate = StringTable.GetText4();
				TrandateBox.Focus();
				return;
			}
			// The token is read from iDt_Kitchen_Mst, which holds the row loaded when the date
			// last validated, not from the count query just run.
			iFromUser = iDt_Kitchen_Mst.Rows[0][StringTable.RowTokenColumn()].ToString();
			TrandateBox.ControlEnabled = false;
			NumericRawMaterial.SetActive(true);
			NumericWorkInProgress.SetActive(true);
			NumericFinishedGoods.SetActive(true);
			iEditStatus = true;
			NumericRawMaterial.Focus();
			PreviousButton.Armed = false;
			NextButton.Armed = false;
			EditButton.Armed = false;
			DeleteButton.Armed = false;
			NewButton.Armed = false;
			SaveButton.Armed = true;
			// Switches off the alternate menu as well, matching the disarmed navigation buttons.
			SetAlternateMenuEnabled(false);
		}

		/// <summary>
		/// Only resets the screen and enters add mode. The row itself is created later, when
		/// DateBox_TrandateValidatingAtSaveMode accepts a new date.
		/// </summary>
		private void Button_New_Click(object sender, EventArgs e)
		{
			if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ModuleKey(), StringTable.NewAction(), Ifrm.Title, true, true))
			{
				Clear();
				iAddStatus = true;
				iFromUser = StringTable.GetText4();
				TrandateBox.CompactDate = StringTable.GetText4();
				TrandateBox.Focus();
			}
		}

		/// <summary>
		/// Asks ScalarText for one date value relative to the one shown, using comparison string
		/// CachedString229 and ordering by the date column. An empty or whitespace-only result
		/// means there is no neighbouring record.
		/// </summary>
		private void Button_Next_Click(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			// The only difference from Previous is here and in Mapping: Previous uses
			// CachedString228 and appends DescendingKeyword to the ordering.
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString229() + StartupChecks.DataAccess.EscapeValue(TrandateBox.IsoDate) + StringTable.CachedString216();
			node.Mapping = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			node.Width = 0;
			node.Precision = 1;
			string text = StartupChecks.DataAccess.ScalarText(node);
			if (text.Trim().Length == 0)
			{
				string text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NextMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				string text3 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NextMessageKey(), StringTable.NoNextRecordText(), AppConfig.LastFileName);
				MessageBox.Show(text3, text2, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				TrandateBox.Focus();
				// Setting SelectionLength to 0 leaves the date text unselected after the message.
				TrandateBox.SelectionLength = 0;
			}
			else
			{
				// The found date is written to the box and the box receives focus before SendKeys
				// runs. SendKeys delivers its string to whichever control has focus, so this order
				// matters.
				TrandateBox.CompactDate = text;
				TrandateBox.Focus();
				SendKeys.Send(StringTable.CachedString245());
			}
		}

		/// <summary>
		/// Mirror of Button_Next_Click with a different comparison string, and the ordering
		/// reversed by DescendingKeyword so the first value comes from the other end.
		/// </summary>
		private void Button_Previous_Click(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.DataAccess.EscapeValue(TrandateBox.IsoDate) + StringTable.CachedString216();
			node.Mapping = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString217() + StartupChecks.DataAccess.DescendingKeyword();
			node.Width = 0;
			node.Precision = 1;
			string text = StartupChecks.DataAccess.ScalarText(node);
			if (text.Trim().Length == 0)
			{
				string text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.PreviousMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				string text3 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.PreviousMessageKey(), StringTable.NoPreviousRecordText(), AppConfig.LastFileName);
				MessageBox.Show(text3, text2, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				TrandateBox.Focus();
				TrandateBox.SelectionLength = 0;
			}
			else
			{
				TrandateBox.CompactDate = text;
				TrandateBox.Focus();
				SendKeys.Send(StringTable.CachedString245());
			}
		}

		/// <summary>
		/// Chooses the insert or update path from iAddStatus. Saved, Discarded and Failed end the
		/// mode; Cancelled and KeepEditing keep it and return focus to the first amount box.
		/// </summary>
		private void Button_Save_Click(object sender, EventArgs e)
		{
			SaveResult result = iAddStatus ? SaveAddMode(sender, e) : SaveEditMode(sender, e);
			if (result == SaveResult.Saved || result == SaveResult.Discarded || result == SaveResult.Failed)
			{
				iAddStatus = false;
				iEditStatus = false;
				// CheckDateExists reloads the date shown and also locks the amounts and reopens
				// the date box. For example, after a new date is discarded with No, nothing was
				// inserted, the lookup returns false, and the screen is cleared.
				if (!CheckDateExists(blnMessage: false))
				{
					Clear();
					TrandateBox.CompactDate = StringTable.GetText4();
				}
				TrandateBox.Focus();
			}
			else if (result == SaveResult.Cancelled || result == SaveResult.KeepEditing)
			{
				NumericRawMaterial.Focus();
			}
		}

		/// <summary>
		/// Re-reads the row by its stored date and fails if the row is gone or its token differs
		/// from iFromUser. It then asks Yes/No/Cancel, stamps the time, the user and a new token
		/// into iDt_Kitchen_Mst, and checks the token once more inside the batch before UpdateRows.
		/// </summary>
		private SaveResult SaveEditMode(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.AllColumns();
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(iDt_Kitchen_Mst.Rows[0][StringTable.CachedString856()].ToString()) + StringTable.CachedString216();
			node.Destination = StringTable.UpdateSelectOption();
			DataTable current = StartupChecks.DataAccess.QueryTable(node);
			string caption;
			string message;
			if (current.Rows.Count == 0)
			{
				caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.RecordNotFoundText(), AppConfig.LastFileName);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return SaveResult.Failed;
			}
			// TextCompare false gives a binary, case-sensitive comparison of the two tokens.
			if (Operators.CompareString(current.Rows[0][StringTable.RowTokenColumn()].ToString(), iFromUser, TextCompare: false) != 0)
			{
				caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.RecordChangedText(), AppConfig.LastFileName);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return SaveResult.Failed;
			}
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.SaveCaption(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.SaveConfirmText(), AppConfig.LastFileName);
			// Button3 makes Cancel the default, so a plain Enter neither saves nor discards.
			DialogResult dialogResult = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
			if (dialogResult == DialogResult.Cancel)
			{
				return SaveResult.Cancelled;
			}
			if (dialogResult == DialogResult.No)
			{
				return SaveResult.Discarded;
			}
			// The audit values change only the in-memory row until UpdateRows runs. On a Failed
			// result, Button_Save_Click replaces the table through CheckDateExists, so the unsaved
			// stamps are dropped.
			DateTime serverTime = StartupChecks.DataAccess.ReadTimestamp();
			string rowToken = Utilities.CreateToken();
			iDt_Kitchen_Mst.Rows[0][StringTable.ModifiedTimeColumn()] = serverTime;
			iDt_Kitchen_Mst.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
			iDt_Kitchen_Mst.Rows[0][StringTable.RowTokenColumn()] = rowToken;
			StartupChecks.DataAccess.BeginBatch();
			// The token is read again inside the transaction, because another user may have saved
			// (or deleted) the row while the confirm dialog was open.
			current = StartupChecks.DataAccess.QueryTable(node);
			if (current.Rows.Count == 0 || Operators.CompareString(current.Rows[0][StringTable.RowTokenColumn()].ToString(), iFromUser, TextCompare: false) != 0)
			{
				// The batch opened above is also ended with RunBatch on this failure path before
				// Failed is returned.
				StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);
				caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UpdateMessageKey(), StringTable.RecordChangedText(), AppConfig.LastFileName);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return SaveResult.Failed;
			}
			StartupChecks.DataAccess.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), iDt_Kitchen_Mst);
			StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);
			return SaveResult.Saved;
		}

		/// <summary>
		/// Inserts the row reserved during date validation. The count check repeats the one made at
		/// validation time, covering a row added for the same date since then. The confirm and
		/// stamping steps match SaveEditMode, without the token comparison.
		/// </summary>
		private SaveResult SaveAddMode(object sender, EventArgs e)
		{
			SchemaNode node = new SchemaNode();
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(iDt_Kitchen_Mst.Rows[0][StringTable.CachedString856()].ToString()) + StringTable.CachedString216();
			string caption;
			string message;
			// A count above zero means the date already has a stored row, so nothing is written.
			// Button_Save_Click then loads that stored row through CheckDateExists.
			if (Convert.ToDecimal(StartupChecks.DataAccess.ScalarInteger(node)) > 0m)
			{
				caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.InsertMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.InsertMessageKey(), StringTable.DuplicateRecordText(), AppConfig.LastFileName);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return SaveResult.Failed;
			}
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.InsertMessageKey(), StringTable.SaveCaption(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.InsertMessageKey(), StringTable.SaveConfirmText(), AppConfig.LastFileName);
			DialogResult dialogResult = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
			if (dialogResult == DialogResult.Cancel)
			{
				return SaveResult.Cancelled;
			}
			if (dialogResult == DialogResult.No)
			{
				return SaveResult.Discarded;
			}
			DateTime serverTime = StartupChecks.DataAccess.ReadTimestamp();
			string rowToken = Utilities.CreateToken();
			iDt_Kitchen_Mst.Rows[0][StringTable.ModifiedTimeColumn()] = serverTime;
			iDt_Kitchen_Mst.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
			iDt_Kitchen_Mst.Rows[0][StringTable.RowTokenColumn()] = rowToken;
			StartupChecks.DataAccess.BeginBatch();
			StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), iDt_Kitchen_Mst);
			StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);
			return SaveResult.Saved;
		}

		/// <summary>
		/// Without open permission, the handler resets the menus and removes whichever tab is
		/// selected in the desktop's tab control at that moment. With permission, it enables the
		/// toolbar slots, clears the screen and focuses the date box.
		/// </summary>
		private void ToolForm_Load(object sender, EventArgs e)
		{
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ModuleKey(), StringTable.OpenAction(), Ifrm.Title, true, true))
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
				return;
			}
			SetToolButtons();
			Clear();
			TrandateBox.Focus();
		}

		/// <summary>
		/// Maps host toolbar slots to the form's buttons through TryClick and ignores any other
		/// slot. These are the same six slots that SetToolButtons enables.
		/// </summary>
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag toolButton)
		{
			switch (toolButton)
			{
			case CustomTabPage.TabPageFlag.Slot7:
				EditButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot8:
				DeleteButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot9:
				NewButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot10:
				SaveButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot16:
				PreviousButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot17:
				NextButton.TryClick();
				break;
			}
		}

		private void SetToolButtons()
		{
			Ifrm.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
			Ifrm.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
			Ifrm.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
			Ifrm.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
			Ifrm.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
			Ifrm.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
		}

		/// <summary>
		/// Resets the amounts to zero, empties the loaded table, reopens the date box and locks the
		/// amount boxes. Clear does not touch iAddStatus or iEditStatus.
		/// </summary>
		private void Clear()
		{
			// The table keeps its columns but loses its rows. Anything reading Rows[0] needs a
			// later date validation or CheckDateExists to supply a row again.
			iDt_Kitchen_Mst.Clear();
			NumericRawMaterial.SetValue(0m);
			NumericWorkInProgress.SetValue(0m);
			NumericFinishedGoods.SetValue(0m);
			TrandateBox.ControlEnabled = true;
			NumericRawMaterial.SetActive(false);
			NumericWorkInProgress.SetActive(false);
			NumericFinishedGoods.SetActive(false);
		}

		/// <summary>
		/// Locks the amounts first, then replaces iDt_Kitchen_Mst with the stored rows for the date
		/// shown. With a row, it fills the three boxes from row 0 and returns true; otherwise it
		/// shows a message only when blnMessage is set and returns false, leaving the table empty.
		/// </summary>
		private bool CheckDateExists(bool blnMessage)
		{
			SchemaNode node = new SchemaNode();
			TrandateBox.ControlEnabled = true;
			NumericRawMaterial.SetActive(false);
			NumericWorkInProgress.SetActive(false);
			NumericFinishedGoods.SetActive(false);
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.AllColumns();
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(TrandateBox.IsoDate) + StringTable.CachedString216();
			node.Destination = StringTable.SelectOption();
			iDt_Kitchen_Mst = StartupChecks.DataAccess.QueryTable(node);
			if (iDt_Kitchen_Mst.Rows.Count == 0)
			{
				if (blnMessage)
				{
					string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.LookupMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
					string text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.LookupMessageKey(), StringTable.DateNotFoundText(), AppConfig.LastFileName);
					MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				return false;
			}
			// Conversions.ToDecimal applies Visual Basic conversion rules to the column value
			// before it is shown.
			NumericRawMaterial.SetValue(Conversions.ToDecimal(iDt_Kitchen_Mst.Rows[0][StringTable.RawMaterialColumn()]));
			NumericWorkInProgress.SetValue(Conversions.ToDecimal(iDt_Kitchen_Mst.Rows[0][StringTable.WorkInProgressColumn()]));
			NumericFinishedGoods.SetValue(Conversions.ToDecimal(iDt_Kitchen_Mst.Rows[0][StringTable.FinishedGoodsColumn()]));
			return true;
		}

		private void DateBox_Trandate_Entered(object sender, EventArgs e)
		{
			SetHead();
		}

		/// <summary>
		/// Arms buttons from the mode and the date box, in this order. A new record whose date is
		/// not yet accepted disarms all buttons, and editing leaves them untouched. An empty date
		/// arms only New, a dirty date disarms all, and an accepted date arms everything except
		/// Save. For example, right after New, entering the date box disarms every button until the
		/// date validates.
		/// </summary>
		private void SetHead()
		{
			if (iAddStatus && !iEditStatus)
			{
				PreviousButton.Armed = false;
				NextButton.Armed = false;
				EditButton.Armed = false;
				DeleteButton.Armed = false;
				NewButton.Armed = false;
				SaveButton.Armed = false;
				SetAlternateMenuEnabled(false);
				return;
			}
			if (iEditStatus)
			{
				return;
			}
			if (TrandateBox.IsoDate.Length == 0)
			{
				PreviousButton.Armed = false;
				NextButton.Armed = false;
				EditButton.Armed = false;
				DeleteButton.Armed = false;
				NewButton.Armed = true;
				SaveButton.Armed = false;
				SetAlternateMenuEnabled(false);
				return;
			}
			// IsDirty covers a date typed but not yet validated. Navigating or editing from it
			// would act on a date different from the loaded row.
			if (TrandateBox.IsDirty)
			{
				PreviousButton.Armed = false;
				NextButton.Armed = false;
				EditButton.Armed = false;
				DeleteButton.Armed = false;
				NewButton.Armed = false;
				SaveButton.Armed = false;
				SetAlternateMenuEnabled(false);
				return;
			}
			PreviousButton.Armed = true;
			NextButton.Armed = true;
			EditButton.Armed = true;
			DeleteButton.Armed = true;
			NewButton.Armed = true;
			SaveButton.Armed = false;
			// Save is disarmed in every branch that sets buttons; only Edit and add-mode date
			// validation arm it.
			SetAlternateMenuEnabled(true);
		}

		private void DateBox_Trandate_TextChanged(object sender, EventArgs e)
		{
			SetHead();
		}

		private void DateBox_Trandate_Validated(object sender, EventArgs e)
		{
			SetHead();
		}

		/// <summary>
		/// Routes by mode. Add mode without a reserved row goes to the save-mode check, and browse
		/// mode goes to the edit-mode check. While iEditStatus is true no check runs, so the locked
		/// date cannot reload or replace the row.
		/// </summary>
		private void DateBox_Trandate_Validating(object sender, CancelEventArgs e)
		{
			if (iAddStatus && !iEditStatus)
			{
				DateBox_TrandateValidatingAtSaveMode(sender, e);
			}
			else if (!iEditStatus)
			{
				DateBox_TrandateValidatingAtEditMode(sender, e);
			}
		}

		/// <summary>
		/// An empty date leaves add mode. A date that already has a stored row is rejected: the box
		/// is blanked, and e.Cancel keeps focus in it. Otherwise the table gets one fresh row keyed
		/// by the date, the date box is locked, the amounts are unlocked, Save is armed and
		/// iEditStatus is set.
		/// </summary>
		private void DateBox_TrandateValidatingAtSaveMode(object sender, CancelEventArgs e)
		{
			SchemaNode node = new SchemaNode();
			if (TrandateBox.IsoDate.Length == 0)
			{
				Clear();
				iAddStatus = false;
				return;
			}
			node.Reset();
			node.Title = StartupChecks.DataSource;
			node.Description = StartupChecks.SessionToken;
			node.Note = StringTable.StockTableName();
			node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856());
			node.Alias = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.StockTableName(), StringTable.CachedString856()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(TrandateBox.IsoDate) + StringTable.CachedString216();
			if (Convert.ToDecimal(StartupChecks.DataAccess.ScalarInteger(node)) > 0m)
			{
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateMessageKey(), StringTable.ErrorCaption(), AppConfig.LastFileName);
				string text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateMessageKey(), StringTable.DuplicateRecordText(), AppConfig.LastFileName);
				MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				TrandateBox.CompactDate = StringTable.GetText4();
				e.Cancel = true;
				return;
			}
			iDt_Kitchen_Mst.Clear();
			// The empty array adds a row with every column at its default value. Only the date is
			// set here; the amounts arrive through their Validating handlers and the audit columns
			// through SaveAddMode.
			iDt_Kitchen_Mst.Rows.Add(new object[0]);
			iDt_Kitchen_Mst.Rows[0][StringTable.CachedString856()] = TrandateBox.IsoDate;
			TrandateBox.ControlEnabled = false;
			NumericRawMaterial.SetActive(true);
			NumericWorkInProgress.SetActive(true);
			NumericFinishedGoods.SetActive(true);
			SaveButton.Armed = true;
			iEditStatus = true;
			NumericRawMaterial.Focus();
		}

		/// <summary>
		/// An empty date clears the screen. If the single loaded row already has this date, the
		/// lookup is skipped, so re-validating an unchanged date runs no query.
		/// </summary>
		private void DateBox_TrandateValidatingAtEditMode(object sender, CancelEventArgs e)
		{
			if (TrandateBox.IsoDate.Length == 0)
			{
				Clear();
				return;
			}
			if (iDt_Kitchen_Mst.Rows.Count == 1 && Operators.CompareString(TrandateBox.IsoDate, iDt_Kitchen_Mst.Rows[0][StringTable.CachedString856()].ToString(), TextCompare: false) == 0)
			{
				return;
			}
			// An unknown date shows a message, blanks the box, clears the screen and cancels the
			// focus change, so the user stays in the date box.
			if (!CheckDateExists(blnMessage: true))
			{
				TrandateBox.CompactDate = StringTable.GetText4();
				Clear();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Copies the box value into row 0 each time the box validates, so the table holds what
		/// Save will write. It expects Rows[0] to exist; the amount boxes are unlocked only by Edit
		/// or add-mode validation, each of which leaves a row.
		/// </summary>
		private void NumericBox_FinishedGoods_Validating(object sender, CancelEventArgs e)
		{
			iDt_Kitchen_Mst.Rows[0][StringTable.FinishedGoodsColumn()] = NumericFinishedGoods.GetValue();
		}

		/// <summary>
		/// Same as the finished-goods handler, for the raw-material column.
		/// </summary>
		private void NumericBox_RawMaterial_Validating(object sender, CancelEventArgs e)
		{
			iDt_Kitchen_Mst.Rows[0][StringTable.RawMaterialColumn()] = NumericRawMaterial.GetValue();
		}

		/// <summary>
		/// Same as the finished-goods handler, for the work-in-progress column.
		/// </summary>
		private void NumericBox_WorkInProgress_Validating(object sender, CancelEventArgs e)
		{
			iDt_Kitchen_Mst.Rows[0][StringTable.WorkInProgressColumn()] = NumericWorkInProgress.GetValue();
		}

		/// <summary>
		/// Outcome of a save attempt. Button_Save_Click ends the mode on Saved, Discarded or Failed
		/// and keeps it on Cancelled or KeepEditing.
		/// </summary>
		private enum SaveResult
		{
			Saved = 0,
			Discarded = 1,
			Cancelled = 2,
			KeepEditing = 3,
			Failed = 4
		}
	}
}
