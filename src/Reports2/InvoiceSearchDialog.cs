/*
 * Defines a modal dialog that edits one SettlementForm.SettlementRecord in place.
 * InitializeComponent builds the controls through the Set* methods, and each setter hooks that
 * control's handler. On Load, the dialog lists up to three type labels taken from the record and
 * selects the one matching the record's PrimaryTypeCode. The selection handler copies that type's
 * four values into both the record and the date and text boxes. Each Validating handler then
 * writes its control's value back into the same record field, and the OK and Cancel buttons only
 * set the dialog result.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Localization;

namespace Reports2 {
	[DesignerGenerated]
	public class InvoiceSearchDialog : ScaledForm {
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode]
		protected override void Dispose(bool I) {
			// The finally block makes base.Dispose run even when disposing the component container
			// throws.
			try {
				// The container is released only on an explicit dispose, not from a finalizer, and
				// only if one was ever created.
				if (I && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(I);
			}
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent() {
			this.SetButtonOk(new ScalingButton());
			this.SetButtonCancel(new ScalingButton());
			this.SetNumSettlement(new NumericTextBox());
			this.SetLabelSettlement(new ScaledLabel());
			this.SetDateStart(new DateTextBox());
			this.SetLabelDateStart(new ScaledLabel());
			this.SetDateEnd(new DateTextBox());
			this.SetLabelDateEnd(new ScaledLabel());
			this.SetTextInvoiceStart(new OverwriteTextBox());
			this.SetLabelInvoiceStart(new ScaledLabel());
			this.SetTextInvoiceEnd(new OverwriteTextBox());
			this.SetLabelInvoiceEnd(new ScaledLabel());
			this.SetComboInvoiceType(new StyledComboBox());
			SetLabelInvoiceType(new ScaledLabel());
			this.SuspendLayout();
			//'Button_OK
			this.ButtonOk().Armed = true;
			this.ButtonOk().ScalingEnabled = true;
			this.ButtonOk().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.ButtonOk().Location = new System.Drawing.Point(175, 232);
			this.ButtonOk().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.ButtonOk().Name = StringTable.So();
			this.ButtonOk().LeftOffset = 0;
			this.ButtonOk().WidthOffset = 0;
			this.ButtonOk().Size = new System.Drawing.Size(96, 24);
			this.ButtonOk().TabIndex = 6;
			this.ButtonOk().Text = StringTable.kL();
			this.ButtonOk().ToolTipText = StringTable.GetText4();
			this.ButtonOk().UseVisualStyleBackColor = true;
			//'Button_Cancel
			this.ButtonCancel().Armed = true;
			this.ButtonCancel().ScalingEnabled = true;
			this.ButtonCancel().DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.ButtonCancel().Location = new System.Drawing.Point(275, 232);
			this.ButtonCancel().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.ButtonCancel().Name = StringTable.SP();
			this.ButtonCancel().LeftOffset = 0;
			this.ButtonCancel().WidthOffset = 0;
			this.ButtonCancel().Size = new System.Drawing.Size(96, 24);
			this.ButtonCancel().TabIndex = 7;
			this.ButtonCancel().Text = StringTable.kl();
			this.ButtonCancel().ToolTipText = StringTable.GetText4();
			this.ButtonCancel().UseVisualStyleBackColor = true;
			//'NumericBox_Settlement
			this.NumSettlement().SetAllowNegative(true);
			this.NumSettlement().SetActive(true);
			this.NumSettlement().BackColor = System.Drawing.SystemColors.Window;
			this.NumSettlement().SetEnabledBackColor(System.Drawing.SystemColors.Window);
			this.NumSettlement().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			this.NumSettlement().SetAutoFormat(false);
			this.NumSettlement().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.NumSettlement().ForeColor = System.Drawing.SystemColors.WindowText;
			this.NumSettlement().SetEnabledForeColor(System.Drawing.SystemColors.WindowText);
			this.NumSettlement().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.NumSettlement().SetIsLocked(false);
			this.NumSettlement().Location = new System.Drawing.Point(175, 22);
			this.NumSettlement().Margin = new System.Windows.Forms.Padding(2);
			this.NumSettlement().SetDecimalPlaces(2);
			this.NumSettlement().MaxLength = 12;
			this.NumSettlement().Name = StringTable.aWS();
			this.NumSettlement().SetLeftOffset(0);
			this.NumSettlement().SetWidthOffset(0);
			this.NumSettlement().Size = new System.Drawing.Size(150, 22);
			this.NumSettlement().TabIndex = 30;
			this.NumSettlement().Text = StringTable.aWs();
			this.NumSettlement().TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.NumSettlement().SetUserTag(StringTable.GetText4());
			this.NumSettlement().SetValue(new decimal(new int[] { 0, 0, 0, 0 }));
			this.NumSettlement().WordWrap = false;
			//'Label_Settlement
			LabelSettlement().SetAppendTitleSuffix(true);
			LabelSettlement().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			LabelSettlement().Location = new System.Drawing.Point(11, 25);
			LabelSettlement().Margin = new System.Windows.Forms.Padding(2);
			LabelSettlement().Name = StringTable.aWT();
			LabelSettlement().SetLeftOffset(0);
			LabelSettlement().SetWidthOffset(0);
			LabelSettlement().Size = new System.Drawing.Size(160, 22);
			LabelSettlement().TabIndex = 29;
			LabelSettlement().Text = StringTable.aWt();
			LabelSettlement().SetHintText(StringTable.GetText4());
			//'DateBox_DateStart
			DateStart().UseDateMask = false;
			DateStart().ControlEnabled = true;
			DateStart().BackColor = System.Drawing.SystemColors.Window;
			DateStart().EnabledBackColor = System.Drawing.SystemColors.Window;
			DateStart().DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
			DateStart().FillMode = DateTextBox.DatePreset.Blank;
			DateStart().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			DateStart().ForeColor = System.Drawing.SystemColors.WindowText;
			DateStart().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			DateStart().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			DateStart().DateValue = new System.DateTime(0L);
			DateStart().SelectOnEnter = false;
			DateStart().Location = new System.Drawing.Point(175, 94);
			DateStart().Margin = new System.Windows.Forms.Padding(2);
			DateStart().MaxLength = 10;
			DateStart().Name = StringTable.aWU();
			DateStart().CompactDate = StringTable.GetText4();
			DateStart().LeftInset = 0;
			DateStart().WidthInset = 0;
			DateStart().Size = new System.Drawing.Size(120, 22);
			DateStart().TabIndex = 34;
			DateStart().Text = StringTable.CachedString260();
			DateStart().PlaceholderText = StringTable.GetText4();
			DateStart().WordWrap = false;
			//'Label_DateStart
			LabelDateStart().SetAppendTitleSuffix(true);
			LabelDateStart().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			LabelDateStart().Location = new System.Drawing.Point(11, 97);
			LabelDateStart().Margin = new System.Windows.Forms.Padding(2);
			LabelDateStart().Name = StringTable.aWu();
			LabelDateStart().SetLeftOffset(0);
			LabelDateStart().SetWidthOffset(0);
			LabelDateStart().Size = new System.Drawing.Size(160, 22);
			LabelDateStart().TabIndex = 33;
			LabelDateStart().Text = StringTable.aWV();
			LabelDateStart().SetHintText(StringTable.GetText4());
			//'DateBox_DateEnd
			DateEnd().UseDateMask = false;
			DateEnd().ControlEnabled = true;
			DateEnd().BackColor = System.Drawing.SystemColors.Window;
			DateEnd().EnabledBackColor = System.Drawing.SystemColors.Window;
			DateEnd().DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
			DateEnd().FillMode = DateTextBox.DatePreset.Blank;
			DateEnd().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			DateEnd().ForeColor = System.Drawing.SystemColors.WindowText;
			DateEnd().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			DateEnd().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			DateEnd().DateValue = new System.DateTime(0L);
			DateEnd().SelectOnEnter = false;
			DateEnd().Location = new System.Drawing.Point(175, 120);
			DateEnd().Margin = new System.Windows.Forms.Padding(2);
			DateEnd().MaxLength = 10;
			DateEnd().Name = StringTable.aWv();
			DateEnd().CompactDate = StringTable.GetText4();
			DateEnd().LeftInset = 0;
			DateEnd().WidthInset = 0;
			DateEnd().Size = new System.Drawing.Size(120, 22);
			DateEnd().TabIndex = 32;
			DateEnd().Text = StringTable.CachedString260();
			DateEnd().PlaceholderText = StringTable.GetText4();
			DateEnd().WordWrap = false;
			//'Label_DateEnd
			LabelDateEnd().SetAppendTitleSuffix(true);
			LabelDateEnd().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			LabelDateEnd().Location = new System.Drawing.Point(11, 123);
			LabelDateEnd().Margin = new System.Windows.Forms.Padding(2);
			LabelDateEnd().Name = StringTable.aWW();
			LabelDateEnd().SetLeftOffset(0);
			LabelDateEnd().SetWidthOffset(0);
			LabelDateEnd().Size = new System.Drawing.Size(160, 22);
			LabelDateEnd().TabIndex = 31;
			LabelDateEnd().Text = StringTable.aWw();
			LabelDateEnd().SetHintText(StringTable.GetText4());
			//'TextBox_InvoiceStart
			TextInvoiceStart().SetEditable(true);
			TextInvoiceStart().BackColor = System.Drawing.SystemColors.Window;
			TextInvoiceStart().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			TextInvoiceStart().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			TextInvoiceStart().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			TextInvoiceStart().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			TextInvoiceStart().ForeColor = System.Drawing.SystemColors.WindowText;
			TextInvoiceStart().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			TextInvoiceStart().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			TextInvoiceStart().SetChangedSinceEnter(false);
			TextInvoiceStart().Location = new System.Drawing.Point(175, 154);
			TextInvoiceStart().Margin = new System.Windows.Forms.Padding(2);
			TextInvoiceStart().MaxLength = 12;
			TextInvoiceStart().Name = StringTable.aWX();
			TextInvoiceStart().SetLastSelectionStart(0);
			TextInvoiceStart().SetLastSelectionLength(0);
			TextInvoiceStart().Size = new System.Drawing.Size(120, 22);
			TextInvoiceStart().TabIndex = 38;
			TextInvoiceStart().SetStoredTag(StringTable.GetText4());
			TextInvoiceStart().WordWrap = false;
			//'Label_InvoiceStart
			LabelInvoiceStart().SetAppendTitleSuffix(true);
			LabelInvoiceStart().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			LabelInvoiceStart().Location = new System.Drawing.Point(11, 157);
			LabelInvoiceStart().Margin = new System.Windows.Forms.Padding(2);
			LabelInvoiceStart().Name = StringTable.aWx();
			LabelInvoiceStart().SetLeftOffset(0);
			LabelInvoiceStart().SetWidthOffset(0);
			LabelInvoiceStart().Size = new System.Drawing.Size(160, 22);
			LabelInvoiceStart().TabIndex = 37;
			LabelInvoiceStart().Text = StringTable.aWY();
			LabelInvoiceStart().SetHintText(StringTable.GetText4());
			//'TextBox_InvoiceEnd
			TextInvoiceEnd().SetEditable(true);
			TextInvoiceEnd().BackColor = System.Drawing.SystemColors.Window;
			TextInvoiceEnd().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			TextInvoiceEnd().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			TextInvoiceEnd().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			TextInvoiceEnd().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			TextInvoiceEnd().ForeColor = System.Drawing.SystemColors.WindowText;
			TextInvoiceEnd().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			TextInvoiceEnd().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			TextInvoiceEnd().SetChangedSinceEnter(false);
			TextInvoiceEnd().Location = new System.Drawing.Point(175, 180);
			TextInvoiceEnd().Margin = new System.Windows.Forms.Padding(2);
			TextInvoiceEnd().MaxLength = 12;
			TextInvoiceEnd().Name = StringTable.aWy();
			TextInvoiceEnd().SetLastSelectionStart(0);
			TextInvoiceEnd().SetLastSelectionLength(0);
			TextInvoiceEnd().Size = new System.Drawing.Size(120, 22);
			TextInvoiceEnd().TabIndex = 36;
			TextInvoiceEnd().SetStoredTag(StringTable.GetText4());
			TextInvoiceEnd().WordWrap = false;
			//'Label_InvoiceEnd
			LabelInvoiceEnd().SetAppendTitleSuffix(true);
			LabelInvoiceEnd().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			LabelInvoiceEnd().Location = new System.Drawing.Point(11, 183);
			LabelInvoiceEnd().Margin = new System.Windows.Forms.Padding(2);
			LabelInvoiceEnd().Name = StringTable.aWZ();
			LabelInvoiceEnd().SetLeftOffset(0);
			LabelInvoiceEnd().SetWidthOffset(0);
			LabelInvoiceEnd().Size = new System.Drawing.Size(160, 22);
			LabelInvoiceEnd().TabIndex = 35;
			LabelInvoiceEnd().Text = StringTable.aWz();
			LabelInvoiceEnd().SetHintText(StringTable.GetText4());
			//'ComboBox_InvoiceType
			ComboInvoiceType().SetEnabled(true);
			ComboInvoiceType().BackColor = System.Drawing.SystemColors.Window;
			ComboInvoiceType().SetNormalBackColor(System.Drawing.SystemColors.Window);
			ComboInvoiceType().SetDisabledBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			ComboInvoiceType().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ComboInvoiceType().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ComboInvoiceType().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			ComboInvoiceType().ForeColor = System.Drawing.SystemColors.WindowText;
			ComboInvoiceType().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			ComboInvoiceType().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			ComboInvoiceType().FormattingEnabled = true;
			ComboInvoiceType().SetOwnerDrawEnabled(false);
			ComboInvoiceType().Location = new System.Drawing.Point(175, 56);
			ComboInvoiceType().Margin = new System.Windows.Forms.Padding(2);
			ComboInvoiceType().Name = StringTable.awA();
			ComboInvoiceType().SetLeftOffset(0);
			ComboInvoiceType().SetWidthOffset(0);
			ComboInvoiceType().Size = new System.Drawing.Size(150, 26);
			ComboInvoiceType().TabIndex = 56;
			ComboInvoiceType().SetStoredText(StringTable.GetText4());
			//'Label_InvoiceType
			LabelInvoiceType().SetAppendTitleSuffix(true);
			LabelInvoiceType().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			LabelInvoiceType().Location = new System.Drawing.Point(11, 59);
			LabelInvoiceType().Margin = new System.Windows.Forms.Padding(2);
			LabelInvoiceType().Name = StringTable.awa();
			LabelInvoiceType().SetLeftOffset(0);
			LabelInvoiceType().SetWidthOffset(0);
			LabelInvoiceType().Size = new System.Drawing.Size(160, 22);
			LabelInvoiceType().TabIndex = 55;
			LabelInvoiceType().Text = StringTable.awB();
			LabelInvoiceType().SetHintText(StringTable.GetText4());
			//'InvoiceSearchDialog
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(382, 267);
			this.SetClientHeight(267);
			this.SetClientWidth(382);
			this.ControlBox = false;
			this.Controls.Add(ComboInvoiceType());
			this.Controls.Add(LabelInvoiceType());
			this.Controls.Add(TextInvoiceStart());
			this.Controls.Add(LabelInvoiceStart());
			this.Controls.Add(TextInvoiceEnd());
			this.Controls.Add(LabelInvoiceEnd());
			this.Controls.Add(DateStart());
			this.Controls.Add(LabelDateStart());
			this.Controls.Add(DateEnd());
			this.Controls.Add(LabelDateEnd());
			this.Controls.Add(this.NumSettlement());
			this.Controls.Add(LabelSettlement());
			this.Controls.Add(this.ButtonCancel());
			this.Controls.Add(this.ButtonOk());
			this.Name = StringTable.awb();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringTable.awC();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Holds the button hooked by SetButtonOk; replace it only through that setter so the Click
		/// handler follows the instance.
		/// </summary>
		private ScalingButton buttonOk;

		internal virtual ScalingButton ButtonOk() {
			return buttonOk;
		}
		/// <summary>
		/// Synchronized locks on this form, so two threads cannot interleave the unhook, assign and
		/// hook steps.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetButtonOk(ScalingButton WithEventsValue) {
			// Unhooking before reassigning keeps a replaced button from still raising
			// ButtonOk_Click and stops the handler being attached twice when the same button is
			// set again.
			EventHandler handler = this.ButtonOk_Click;
			if (buttonOk != null) {
				buttonOk.Click -= handler;
			}
			buttonOk = WithEventsValue;
			if (buttonOk != null) {
				buttonOk.Click += handler;
			}
		}

		private ScalingButton buttonCancel;

		internal virtual ScalingButton ButtonCancel() {
			return buttonCancel;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetButtonCancel(ScalingButton WithEventsValue) {
			// Same unhook-then-hook pattern as SetButtonOk, for the Cancel button's Click.
			EventHandler handler = this.ButtonCancel_Click;
			if (buttonCancel != null) {
				buttonCancel.Click -= handler;
			}
			buttonCancel = WithEventsValue;
			if (buttonCancel != null) {
				buttonCancel.Click += handler;
			}
		}

		/// <summary>
		/// Dispose releases this container, but InitializeComponent never assigns it, so it stays
		/// null.
		/// </summary>
		private IContainer components;

		private NumericTextBox numSettlement;

		internal virtual NumericTextBox NumSettlement() {
			return numSettlement;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNumSettlement(NumericTextBox WithEventsValue) {
			// Attaches NumSettlement_Validating, which copies the amount into the record when
			// focus leaves the box.
			CancelEventHandler handler = this.NumSettlement_Validating;
			if (numSettlement != null) {
				numSettlement.Validating -= handler;
			}
			numSettlement = WithEventsValue;
			if (numSettlement != null) {
				numSettlement.Validating += handler;
			}
		}

		/// <summary>
		/// Labels have plain setters because no handler is attached to them.
		/// </summary>
		private ScaledLabel labelSettlement;

		internal virtual ScaledLabel LabelSettlement() {
			return labelSettlement;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelSettlement(ScaledLabel WithEventsValue) {
			labelSettlement = WithEventsValue;
		}

		private DateTextBox dateStart;

		internal virtual DateTextBox DateStart() {
			return dateStart;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetDateStart(DateTextBox WithEventsValue) {
			// The start date box feeds the record's ReferenceCode through DateStart_Validating.
			CancelEventHandler handler = this.DateStart_Validating;
			if (dateStart != null) {
				dateStart.Validating -= handler;
			}
			dateStart = WithEventsValue;
			if (dateStart != null) {
				dateStart.Validating += handler;
			}
		}

		private ScaledLabel labelDateStart;

		internal virtual ScaledLabel LabelDateStart() {
			return labelDateStart;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelDateStart(ScaledLabel WithEventsValue) {
			labelDateStart = WithEventsValue;
		}

		private DateTextBox dateEnd;

		internal virtual DateTextBox DateEnd() {
			return dateEnd;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetDateEnd(DateTextBox WithEventsValue) {
			// The end date box feeds the record's SubtitleText through DateEnd_Validating.
			CancelEventHandler handler = this.DateEnd_Validating;
			if (dateEnd != null) {
				dateEnd.Validating -= handler;
			}
			dateEnd = WithEventsValue;
			if (dateEnd != null) {
				dateEnd.Validating += handler;
			}
		}

		private ScaledLabel labelDateEnd;

		internal virtual ScaledLabel LabelDateEnd() {
			return labelDateEnd;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelDateEnd(ScaledLabel WithEventsValue) {
			labelDateEnd = WithEventsValue;
		}

		private OverwriteTextBox textInvoiceStart;

		internal virtual OverwriteTextBox TextInvoiceStart() {
			return textInvoiceStart;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTextInvoiceStart(OverwriteTextBox WithEventsValue) {
			// The first invoice box feeds the record's ReferenceDate through
			// TextInvoiceStart_Validating.
			CancelEventHandler handler = this.TextInvoiceStart_Validating;
			if (textInvoiceStart != null) {
				textInvoiceStart.Validating -= handler;
			}
			textInvoiceStart = WithEventsValue;
			if (textInvoiceStart != null) {
				textInvoiceStart.Validating += handler;
			}
		}

		private ScaledLabel labelInvoiceStart;

		internal virtual ScaledLabel LabelInvoiceStart() {
			return labelInvoiceStart;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelInvoiceStart(ScaledLabel WithEventsValue) {
			labelInvoiceStart = WithEventsValue;
		}

		private OverwriteTextBox textInvoiceEnd;

		internal virtual OverwriteTextBox TextInvoiceEnd() {
			return textInvoiceEnd;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTextInvoiceEnd(OverwriteTextBox WithEventsValue) {
			// The second invoice box feeds the record's ReferenceName through
			// TextInvoiceEnd_Validating.
			CancelEventHandler handler = this.TextInvoiceEnd_Validating;
			if (textInvoiceEnd != null) {
				textInvoiceEnd.Validating -= handler;
			}
			textInvoiceEnd = WithEventsValue;
			if (textInvoiceEnd != null) {
				textInvoiceEnd.Validating += handler;
			}
		}

		private ScaledLabel labelInvoiceEnd;

		internal virtual ScaledLabel LabelInvoiceEnd() {
			return labelInvoiceEnd;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelInvoiceEnd(ScaledLabel WithEventsValue) {
			labelInvoiceEnd = WithEventsValue;
		}

		private StyledComboBox comboInvoiceType;

		internal virtual StyledComboBox ComboInvoiceType() {
			return comboInvoiceType;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetComboInvoiceType(StyledComboBox WithEventsValue) {
			// SelectedIndexChanged is the only path that refills the four boxes from the record's
			// per-type values.
			EventHandler handler = this.ComboInvoiceType_SelectedIndexChanged;
			if (comboInvoiceType != null) {
				comboInvoiceType.SelectedIndexChanged -= handler;
			}
			comboInvoiceType = WithEventsValue;
			if (comboInvoiceType != null) {
				comboInvoiceType.SelectedIndexChanged += handler;
			}
		}

		private ScaledLabel labelInvoiceType;

		internal virtual ScaledLabel LabelInvoiceType() {
			return labelInvoiceType;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelInvoiceType(ScaledLabel WithEventsValue) {
			labelInvoiceType = WithEventsValue;
		}

		/// <summary>
		/// The record is stored after InitializeComponent, but nothing reads it before Load runs,
		/// because the combo has no items until then.
		/// </summary>
		public InvoiceSearchDialog(SettlementForm.SettlementRecord MyForm) {
			this.Load += this.InvoiceSearchDialog_Load;
			this.InitializeComponent();
			settlement = MyForm;
		}

		/// <summary>
		/// On a form shown with ShowDialog, setting DialogResult closes it and returns this value
		/// to the caller.
		/// </summary>
		private void ButtonOk_Click(object RuntimeObject, System.EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		private void ButtonCancel_Click(object RuntimeObject, System.EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// The caller's record, which every handler reads and changes in place, so edits stay in it
		/// even after Cancel.
		/// </summary>
		private SettlementForm.SettlementRecord settlement;

		private void ComboInvoiceType_SelectedIndexChanged(object RuntimeObject, System.EventArgs e) {
			// With a DropDownList combo, Text is the selected item's label, so it is matched
			// against the three labels Load may have added.
			string targetSelector = ComboInvoiceType().Text;
			if (Operators.CompareString(targetSelector, settlement.PrimaryTypeLabel, false) == 0) {
				// Picking the primary label copies the primary type and its four totals into the
				// record, then shows the same four totals in the boxes. The record and the
				// controls therefore agree even if the user tabs through without editing.
				settlement.PrimaryTypeCode = settlement.PrimaryType;
				settlement.ReferenceCode = settlement.PrimaryDueTotal;
				settlement.SubtitleText = settlement.PrimarySettledTotal;
				settlement.ReferenceDate = settlement.PrimaryInterestTotal;
				settlement.ReferenceName = settlement.PrimaryBalanceTotal;
				// Assigning control values in code does not raise Validating, which is why the
				// record fields were set directly just above.
				DateStart().CompactDate = settlement.PrimaryDueTotal;
				DateEnd().CompactDate = settlement.PrimarySettledTotal;
				TextInvoiceStart().Text = settlement.PrimaryInterestTotal;
				TextInvoiceEnd().Text = settlement.PrimaryBalanceTotal;
			} else if (Operators.CompareString(targetSelector, settlement.SecondaryTypeLabel, false) == 0) {
				settlement.PrimaryTypeCode = settlement.SecondaryType;
				settlement.ReferenceCode = settlement.SecondaryDueTotal;
				settlement.SubtitleText = settlement.SecondarySettledTotal;
				settlement.ReferenceDate = settlement.SecondaryInterestTotal;
				settlement.ReferenceName = settlement.SecondaryBalanceTotal;
				DateStart().CompactDate = settlement.SecondaryDueTotal;
				DateEnd().CompactDate = settlement.SecondarySettledTotal;
				TextInvoiceStart().Text = settlement.SecondaryInterestTotal;
				TextInvoiceEnd().Text = settlement.SecondaryBalanceTotal;
			} else if (Operators.CompareString(targetSelector, settlement.ProjectCode, false) == 0) {
				settlement.PrimaryTypeCode = settlement.CurrencyCode;
				settlement.ReferenceCode = settlement.ProjectName;
				settlement.SubtitleText = settlement.CurrencyName;
				settlement.ReferenceDate = settlement.Memo;
				settlement.ReferenceName = settlement.BankCode;
				DateStart().CompactDate = settlement.ProjectName;
				DateEnd().CompactDate = settlement.CurrencyName;
				TextInvoiceStart().Text = settlement.Memo;
				TextInvoiceEnd().Text = settlement.BankCode;
			}
		}

		private void DateEnd_Validating(object RuntimeObject, System.ComponentModel.CancelEventArgs e) {
			// Runs when focus leaves the end date box and overwrites the SubtitleText that the
			// combo handler copied in.
			settlement.SubtitleText = DateEnd().IsoDate;
		}

		private void DateStart_Validating(object RuntimeObject, System.ComponentModel.CancelEventArgs e) {
			// Overwrites ReferenceCode with the start box's IsoDate whenever focus leaves that
			// box.
			settlement.ReferenceCode = DateStart().IsoDate;
		}

		private void InvoiceSearchDialog_Load(object RuntimeObject, System.EventArgs e) {
			// Appends a separator string and the record's FormTitle to the designer title, once
			// per load.
			Text = Text + StringTable.Xj() + settlement.FormTitle;
			// The amount box always starts at zero. The record's SettlementAmount changes only
			// when the box is validated.
			NumSettlement().SetValue(decimal.Zero);
			// A type whose code is empty adds no item, so the combo may hold zero to three labels.
			if (settlement.PrimaryType.Length != 0)
				ComboInvoiceType().Items.Add(settlement.PrimaryTypeLabel);
			if (settlement.SecondaryType.Length != 0)
				ComboInvoiceType().Items.Add(settlement.SecondaryTypeLabel);
			if (settlement.CurrencyCode.Length != 0)
				ComboInvoiceType().Items.Add(settlement.ProjectCode);
			string targetLabel = settlement.PrimaryTypeCode;
			// The index is looked up from the label added above, so it lines up even when an
			// earlier type was empty and skipped. When the record's code matches none of
			// the three, nothing is selected and the fields keep their designer defaults.
			if (Operators.CompareString(targetLabel, settlement.PrimaryType, false) == 0) {
				// Index 0 fits because the primary label, when added, is always the first item.
				// Setting the index raises SelectedIndexChanged, which fills the boxes.
				ComboInvoiceType().SelectedIndex = 0;
			} else if (Operators.CompareString(targetLabel, settlement.SecondaryType, false) == 0) {
				// If the secondary label was not added, IndexOf returns -1, which leaves nothing
				// selected.
				ComboInvoiceType().SelectedIndex = ComboInvoiceType().Items.IndexOf(settlement.SecondaryTypeLabel);
			} else if (Operators.CompareString(targetLabel, settlement.CurrencyCode, false) == 0) {
				ComboInvoiceType().SelectedIndex = ComboInvoiceType().Items.IndexOf(settlement.ProjectCode);
			}
			// Focus starts on the amount box so that leaving it raises its Validating handler.
			NumSettlement().Focus();
		}

		private void NumSettlement_Validating(object RuntimeObject, System.ComponentModel.CancelEventArgs e) {
			// Stores the parsed decimal rather than the text; the designer allows negatives and
			// sets 2 decimal places.
			settlement.SettlementAmount = NumSettlement().GetValue();
		}

		private void TextInvoiceEnd_Validating(object RuntimeObject, System.ComponentModel.CancelEventArgs e) {
			// The text box upper-cases input, so the record receives upper-case text of at most 12
			// characters.
			settlement.ReferenceName = TextInvoiceEnd().Text;
		}

		/// <summary>
		/// Runs on leaving the box, after any value the combo handler put there, so the user's edit
		/// wins.
		/// </summary>
		private void TextInvoiceStart_Validating(object RuntimeObject, System.ComponentModel.CancelEventArgs e) {
			settlement.ReferenceDate = TextInvoiceStart().Text;
		}
	}
}
