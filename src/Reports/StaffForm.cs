/*
 * Provides a form control for browsing, creating, editing and deleting one staff record at a time,
 * keyed by the code in the code text box. Events on that box drive the flow. When a code is
 * validated, the control either loads the matching row into staffTable or, in new-record mode,
 * checks for a duplicate and starts a fresh row. The other text boxes copy their text back into
 * that row's first record as they validate. The two flags isNewRecord and isEditing, together with
 * the code box's state, decide which buttons are armed, and Save chooses insert or update from
 * isNewRecord. Edits are guarded by a stamp column that is captured when editing starts and
 * compared again inside the save batch.
 */
using System;
using App.Controls;
using App;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports
{
    /// <summary>
    /// A FileDropControl with designer-style layout plus record logic. Each control has a getter
    /// method and a setter method of the same name. Replacing a control through the setter also
    /// moves its event handlers, so handlers always follow whichever instance is current.
    /// </summary>
    [DesignerGenerated()]
    public class StaffForm : FileDropControl
    {
        /// <summary>
        /// Result of SaveNewRecord or SaveEditedRecord, read only by SaveButton_Click. Saved,
        /// Discarded and Failed all lead to leaving edit mode and reloading. Cancelled and Rejected
        /// keep the record open for input.
        /// </summary>
        private enum SaveResult
        {
            /// <summary>
            /// The row was inserted or updated and its batch was run.
            /// </summary>
            Saved,
            /// <summary>
            /// The user answered No at the save prompt, so the pending values are dropped by the
            /// reload that follows.
            /// </summary>
            Discarded,
            /// <summary>
            /// The user answered Cancel at the save prompt, and editing continues with the values
            /// still in the boxes.
            /// </summary>
            Cancelled,
            /// <summary>
            /// SaveButton_Click groups this with Cancelled.
            /// </summary>
            Rejected,
            /// <summary>
            /// The save could not go ahead: the row was missing, the code was a duplicate, or the
            /// stamp no longer matched. A message has already been shown.
            /// </summary>
            Failed
        }

        //UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base disposal run even if disposing the component container
            // throws.
            try
            {
                // The container is disposed only on an explicit Dispose (disposing true), and only
                // if one was created.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                // Runs after this class's cleanup so the base control releases its own resources
                // last.
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SearchStaffCodeButton(new ScalingButton());
            NewButton(new ScalingButton());
            this.EditButton(new ScalingButton());
            this.DeleteButton(new ScalingButton());
            this.NextButton(new ScalingButton());
            this.PreviousButton(new ScalingButton());
            this.StaffCNameTextBox(new OverwriteTextBox());
            this.StaffCNameLabel(new ScaledLabel());
            this.StaffCodeTextBox(new OverwriteTextBox());
            this.StaffCodeLabel(new ScaledLabel());
            this.StaffNameTextBox(new OverwriteTextBox());
            this.StaffNameLabel(new ScaledLabel());
            this.SaveButton(new ScalingButton());
            this.RemarksTextBox(new OverwriteTextBox());
            this.RemarksLabel(new ScaledLabel());
            this.TelephoneTextBox(new OverwriteTextBox());
            this.TelephoneLabel(new ScaledLabel());
            MobileTextBox(new OverwriteTextBox());
            MobileLabel(new ScaledLabel());
            EmailTextBox(new OverwriteTextBox());
            EmailLabel(new ScaledLabel());
            FaxTextBox(new OverwriteTextBox());
            FaxLabel(new ScaledLabel());
            SuspendLayout();
            // 
            // SearchStaffCodeButton
            // 
            SearchStaffCodeButton().Armed = true;
            SearchStaffCodeButton().ScalingEnabled = true;
            SearchStaffCodeButton().BackColor = Color.Transparent;
            SearchStaffCodeButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            SearchStaffCodeButton().Image = AppResources.GetBitmap81();
            SearchStaffCodeButton().Location = new Point(299, 22);
            SearchStaffCodeButton().Margin = new Padding(2);
            SearchStaffCodeButton().Name = StringTable.CachedString2054();
            SearchStaffCodeButton().LeftOffset = 0;
            SearchStaffCodeButton().WidthOffset = 0;
            SearchStaffCodeButton().Size = new Size(22, 22);
            SearchStaffCodeButton().TabIndex = 63;
            SearchStaffCodeButton().TabStop = false;
            SearchStaffCodeButton().ToolTipText = StringTable.GetText4();
            SearchStaffCodeButton().UseVisualStyleBackColor = true;
            // 
            // NewButton
            // 
            NewButton().Armed = true;
            NewButton().ScalingEnabled = true;
            NewButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            NewButton().Location = new Point(997, 591);
            NewButton().Margin = new Padding(2, 28, 2, 2);
            NewButton().Name = StringTable.CachedString1972();
            NewButton().LeftOffset = 200;
            NewButton().WidthOffset = 0;
            NewButton().Size = new Size(110, 24);
            NewButton().TabIndex = 62;
            NewButton().TabStop = false;
            NewButton().Text = StringTable.CachedString1973();
            NewButton().ToolTipText = StringTable.GetText4();
            NewButton().UseVisualStyleBackColor = true;
            // 
            // EditButton
            // 
            EditButton().Armed = true;
            EditButton().ScalingEnabled = true;
            EditButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            EditButton().Location = new Point(769, 591);
            EditButton().Margin = new Padding(2, 28, 2, 2);
            EditButton().Name = StringTable.CachedString1974();
            EditButton().LeftOffset = 200;
            EditButton().WidthOffset = 0;
            EditButton().Size = new Size(110, 24);
            EditButton().TabIndex = 61;
            EditButton().TabStop = false;
            EditButton().Text = StringTable.CachedString1975();
            EditButton().ToolTipText = StringTable.GetText4();
            EditButton().UseVisualStyleBackColor = true;
            // 
            // DeleteButton
            // 
            DeleteButton().Armed = true;
            DeleteButton().ScalingEnabled = true;
            DeleteButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            DeleteButton().Location = new Point(883, 591);
            DeleteButton().Margin = new Padding(2, 28, 2, 2);
            DeleteButton().Name = StringTable.CachedString1976();
            DeleteButton().LeftOffset = 200;
            DeleteButton().WidthOffset = 0;
            DeleteButton().Size = new Size(110, 24);
            DeleteButton().TabIndex = 60;
            DeleteButton().TabStop = false;
            DeleteButton().Text = StringTable.CachedString1977();
            DeleteButton().ToolTipText = StringTable.GetText4();
            DeleteButton().UseVisualStyleBackColor = true;
            // 
            // NextButton
            // 
            NextButton().Armed = true;
            NextButton().ScalingEnabled = true;
            NextButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            NextButton().Location = new Point(125, 591);
            NextButton().Margin = new Padding(2, 28, 2, 2);
            NextButton().Name = StringTable.CachedString1978();
            NextButton().LeftOffset = 0;
            NextButton().WidthOffset = 0;
            NextButton().Size = new Size(110, 24);
            NextButton().TabIndex = 59;
            NextButton().TabStop = false;
            NextButton().Text = StringTable.CachedString1979();
            NextButton().ToolTipText = StringTable.GetText4();
            NextButton().UseVisualStyleBackColor = true;
            // 
            // PreviousButton
            // 
            PreviousButton().Armed = true;
            PreviousButton().ScalingEnabled = true;
            PreviousButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            PreviousButton().Location = new Point(11, 591);
            PreviousButton().Margin = new Padding(2, 28, 2, 2);
            PreviousButton().Name = StringTable.CachedString1980();
            PreviousButton().LeftOffset = 0;
            PreviousButton().WidthOffset = 0;
            PreviousButton().Size = new Size(110, 24);
            PreviousButton().TabIndex = 58;
            PreviousButton().TabStop = false;
            PreviousButton().Text = StringTable.CachedString1981();
            PreviousButton().ToolTipText = StringTable.GetText4();
            PreviousButton().UseVisualStyleBackColor = true;
            // 
            // StaffCNameTextBox
            // 
            StaffCNameTextBox().SetEditable(true);
            StaffCNameTextBox().BackColor = SystemColors.Window;
            StaffCNameTextBox().SetDefaultBackColor(SystemColors.Window);
            StaffCNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            StaffCNameTextBox().CharacterCasing = CharacterCasing.Upper;
            StaffCNameTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            StaffCNameTextBox().ForeColor = SystemColors.WindowText;
            StaffCNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
            StaffCNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            StaffCNameTextBox().SetChangedSinceEnter(false);
            StaffCNameTextBox().Location = new Point(175, 82);
            StaffCNameTextBox().Margin = new Padding(2);
            StaffCNameTextBox().MaxLength = 50;
            StaffCNameTextBox().Name = StringTable.GetLiteral5451();
            StaffCNameTextBox().SetLastSelectionStart(0);
            StaffCNameTextBox().SetLastSelectionLength(0);
            StaffCNameTextBox().Size = new Size(500, 22);
            StaffCNameTextBox().TabIndex = 40;
            StaffCNameTextBox().SetStoredTag(StringTable.GetText4());
            StaffCNameTextBox().WordWrap = false;
            // 
            // StaffCNameLabel
            // 
            StaffCNameLabel().SetAppendTitleSuffix(true);
            StaffCNameLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            StaffCNameLabel().Location = new Point(11, 85);
            StaffCNameLabel().Margin = new Padding(2);
            StaffCNameLabel().Name = StringTable.GetLiteral5452();
            StaffCNameLabel().SetLeftOffset(0);
            StaffCNameLabel().SetWidthOffset(0);
            StaffCNameLabel().Size = new Size(160, 22);
            StaffCNameLabel().TabIndex = 39;
            StaffCNameLabel().Text = StringTable.CachedString2333();
            StaffCNameLabel().SetHintText(StringTable.GetText4());
            // 
            // StaffCodeTextBox
            // 
            StaffCodeTextBox().SetEditable(true);
            StaffCodeTextBox().BackColor = SystemColors.Window;
            StaffCodeTextBox().SetDefaultBackColor(SystemColors.Window);
            StaffCodeTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            StaffCodeTextBox().CharacterCasing = CharacterCasing.Upper;
            StaffCodeTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            StaffCodeTextBox().ForeColor = SystemColors.WindowText;
            StaffCodeTextBox().SetDefaultForeColor(SystemColors.WindowText);
            StaffCodeTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            StaffCodeTextBox().SetChangedSinceEnter(false);
            StaffCodeTextBox().Location = new Point(175, 22);
            StaffCodeTextBox().Margin = new Padding(2);
            StaffCodeTextBox().MaxLength = 12;
            StaffCodeTextBox().Name = StringTable.GetLiteral5453();
            StaffCodeTextBox().SetLastSelectionStart(0);
            StaffCodeTextBox().SetLastSelectionLength(0);
            StaffCodeTextBox().Size = new Size(120, 22);
            StaffCodeTextBox().TabIndex = 38;
            StaffCodeTextBox().SetStoredTag(StringTable.GetText4());
            StaffCodeTextBox().WordWrap = false;
            // 
            // StaffCodeLabel
            // 
            StaffCodeLabel().SetAppendTitleSuffix(true);
            StaffCodeLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            StaffCodeLabel().Location = new Point(11, 25);
            StaffCodeLabel().Margin = new Padding(2);
            StaffCodeLabel().Name = StringTable.GetLiteral5454();
            StaffCodeLabel().SetLeftOffset(0);
            StaffCodeLabel().SetWidthOffset(0);
            StaffCodeLabel().Size = new Size(160, 22);
            StaffCodeLabel().TabIndex = 37;
            StaffCodeLabel().Text = StringTable.GetLiteral5455();
            StaffCodeLabel().SetHintText(StringTable.GetText4());
            // 
            // StaffNameTextBox
            // 
            StaffNameTextBox().SetEditable(true);
            StaffNameTextBox().BackColor = SystemColors.Window;
            StaffNameTextBox().SetDefaultBackColor(SystemColors.Window);
            StaffNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            StaffNameTextBox().CharacterCasing = CharacterCasing.Upper;
            StaffNameTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            StaffNameTextBox().ForeColor = SystemColors.WindowText;
            StaffNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
            StaffNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            StaffNameTextBox().SetChangedSinceEnter(false);
            StaffNameTextBox().Location = new Point(175, 52);
            StaffNameTextBox().Margin = new Padding(2);
            StaffNameTextBox().MaxLength = 50;
            StaffNameTextBox().Name = StringTable.GetLiteral5456();
            StaffNameTextBox().SetLastSelectionStart(0);
            StaffNameTextBox().SetLastSelectionLength(0);
            StaffNameTextBox().Size = new Size(500, 22);
            StaffNameTextBox().TabIndex = 36;
            StaffNameTextBox().SetStoredTag(StringTable.GetText4());
            StaffNameTextBox().WordWrap = false;
            // 
            // StaffNameLabel
            // 
            StaffNameLabel().SetAppendTitleSuffix(true);
            StaffNameLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            StaffNameLabel().Location = new Point(11, 55);
            StaffNameLabel().Margin = new Padding(2);
            StaffNameLabel().Name = StringTable.GetLiteral5457();
            StaffNameLabel().SetLeftOffset(0);
            StaffNameLabel().SetWidthOffset(0);
            StaffNameLabel().Size = new Size(160, 22);
            StaffNameLabel().TabIndex = 35;
            StaffNameLabel().Text = StringTable.CachedString2334();
            StaffNameLabel().SetHintText(StringTable.GetText4());
            // 
            // SaveButton
            // 
            SaveButton().Armed = true;
            SaveButton().ScalingEnabled = true;
            SaveButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(136));
            SaveButton().Location = new Point(1111, 591);
            SaveButton().Margin = new Padding(2, 28, 2, 2);
            SaveButton().Name = StringTable.CachedString1985();
            SaveButton().LeftOffset = 200;
            SaveButton().WidthOffset = 0;
            SaveButton().Size = new Size(110, 24);
            SaveButton().TabIndex = 33;
            SaveButton().TabStop = false;
            SaveButton().Text = StringTable.CachedString1986();
            SaveButton().ToolTipText = StringTable.GetText4();
            SaveButton().UseVisualStyleBackColor = true;
            // 
            // RemarksTextBox
            // 
            RemarksTextBox().SetEditable(true);
            RemarksTextBox().BackColor = SystemColors.Window;
            RemarksTextBox().SetDefaultBackColor(SystemColors.Window);
            RemarksTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            RemarksTextBox().CharacterCasing = CharacterCasing.Upper;
            RemarksTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            RemarksTextBox().ForeColor = SystemColors.WindowText;
            RemarksTextBox().SetDefaultForeColor(SystemColors.WindowText);
            RemarksTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            RemarksTextBox().SetChangedSinceEnter(false);
            RemarksTextBox().Location = new Point(175, 222);
            RemarksTextBox().Margin = new Padding(2);
            RemarksTextBox().MaxLength = 50;
            RemarksTextBox().Name = StringTable.CachedString2341();
            RemarksTextBox().SetLastSelectionStart(0);
            RemarksTextBox().SetLastSelectionLength(0);
            RemarksTextBox().Size = new Size(500, 22);
            RemarksTextBox().TabIndex = 82;
            RemarksTextBox().SetStoredTag(StringTable.GetText4());
            RemarksTextBox().WordWrap = false;
            // 
            // RemarksLabel
            // 
            RemarksLabel().SetAppendTitleSuffix(true);
            RemarksLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            RemarksLabel().Location = new Point(11, 225);
            RemarksLabel().Margin = new Padding(2);
            RemarksLabel().Name = StringTable.CachedString2342();
            RemarksLabel().SetLeftOffset(0);
            RemarksLabel().SetWidthOffset(0);
            RemarksLabel().Size = new Size(160, 22);
            RemarksLabel().TabIndex = 81;
            RemarksLabel().Text = StringTable.CachedString2343();
            RemarksLabel().SetHintText(StringTable.GetText4());
            // 
            // TelephoneTextBox
            // 
            TelephoneTextBox().SetEditable(true);
            TelephoneTextBox().BackColor = SystemColors.Window;
            TelephoneTextBox().SetDefaultBackColor(SystemColors.Window);
            TelephoneTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TelephoneTextBox().CharacterCasing = CharacterCasing.Upper;
            TelephoneTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            TelephoneTextBox().ForeColor = SystemColors.WindowText;
            TelephoneTextBox().SetDefaultForeColor(SystemColors.WindowText);
            TelephoneTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            TelephoneTextBox().SetChangedSinceEnter(false);
            TelephoneTextBox().Location = new Point(175, 110);
            TelephoneTextBox().Margin = new Padding(2);
            TelephoneTextBox().MaxLength = 25;
            TelephoneTextBox().Name = StringTable.CachedString2344();
            TelephoneTextBox().SetLastSelectionStart(0);
            TelephoneTextBox().SetLastSelectionLength(0);
            TelephoneTextBox().Size = new Size(225, 22);
            TelephoneTextBox().TabIndex = 84;
            TelephoneTextBox().SetStoredTag(StringTable.GetText4());
            TelephoneTextBox().WordWrap = false;
            // 
            // TelephoneLabel
            // 
            TelephoneLabel().SetAppendTitleSuffix(true);
            TelephoneLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            TelephoneLabel().Location = new Point(11, 113);
            TelephoneLabel().Margin = new Padding(2);
            TelephoneLabel().Name = StringTable.CachedString2345();
            TelephoneLabel().SetLeftOffset(0);
            TelephoneLabel().SetWidthOffset(0);
            TelephoneLabel().Size = new Size(160, 22);
            TelephoneLabel().TabIndex = 83;
            TelephoneLabel().Text = StringTable.CachedString2346();
            TelephoneLabel().SetHintText(StringTable.GetText4());
            // 
            // MobileTextBox
            // 
            MobileTextBox().SetEditable(true);
            MobileTextBox().BackColor = SystemColors.Window;
            MobileTextBox().SetDefaultBackColor(SystemColors.Window);
            MobileTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            MobileTextBox().CharacterCasing = CharacterCasing.Upper;
            MobileTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            MobileTextBox().ForeColor = SystemColors.WindowText;
            MobileTextBox().SetDefaultForeColor(SystemColors.WindowText);
            MobileTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            MobileTextBox().SetChangedSinceEnter(false);
            MobileTextBox().Location = new Point(175, 138);
            MobileTextBox().Margin = new Padding(2);
            MobileTextBox().MaxLength = 25;
            MobileTextBox().Name = StringTable.CachedString2347();
            MobileTextBox().SetLastSelectionStart(0);
            MobileTextBox().SetLastSelectionLength(0);
            MobileTextBox().Size = new Size(225, 22);
            MobileTextBox().TabIndex = 86;
            MobileTextBox().SetStoredTag(StringTable.GetText4());
            MobileTextBox().WordWrap = false;
            // 
            // MobileLabel
            // 
            MobileLabel().SetAppendTitleSuffix(true);
            MobileLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            MobileLabel().Location = new Point(11, 141);
            MobileLabel().Margin = new Padding(2);
            MobileLabel().Name = StringTable.CachedString2348();
            MobileLabel().SetLeftOffset(0);
            MobileLabel().SetWidthOffset(0);
            MobileLabel().Size = new Size(160, 22);
            MobileLabel().TabIndex = 85;
            MobileLabel().Text = StringTable.CachedString2349();
            MobileLabel().SetHintText(StringTable.GetText4());
            // 
            // EmailTextBox
            // 
            EmailTextBox().SetEditable(true);
            EmailTextBox().BackColor = SystemColors.Window;
            EmailTextBox().SetDefaultBackColor(SystemColors.Window);
            EmailTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            EmailTextBox().CharacterCasing = CharacterCasing.Upper;
            EmailTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            EmailTextBox().ForeColor = SystemColors.WindowText;
            EmailTextBox().SetDefaultForeColor(SystemColors.WindowText);
            EmailTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            EmailTextBox().SetChangedSinceEnter(false);
            EmailTextBox().Location = new Point(175, 194);
            EmailTextBox().Margin = new Padding(2);
            EmailTextBox().MaxLength = 50;
            EmailTextBox().Name = StringTable.CachedString2350();
            EmailTextBox().SetLastSelectionStart(0);
            EmailTextBox().SetLastSelectionLength(0);
            EmailTextBox().Size = new Size(500, 22);
            EmailTextBox().TabIndex = 88;
            EmailTextBox().SetStoredTag(StringTable.GetText4());
            EmailTextBox().WordWrap = false;
            // 
            // EmailLabel
            // 
            EmailLabel().SetAppendTitleSuffix(true);
            EmailLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            EmailLabel().Location = new Point(11, 197);
            EmailLabel().Margin = new Padding(2);
            EmailLabel().Name = StringTable.CachedString2351();
            EmailLabel().SetLeftOffset(0);
            EmailLabel().SetWidthOffset(0);
            EmailLabel().Size = new Size(160, 22);
            EmailLabel().TabIndex = 87;
            EmailLabel().Text = StringTable.CachedString2352();
            EmailLabel().SetHintText(StringTable.GetText4());
            // 
            // FaxTextBox
            // 
            FaxTextBox().SetEditable(true);
            FaxTextBox().BackColor = SystemColors.Window;
            FaxTextBox().SetDefaultBackColor(SystemColors.Window);
            FaxTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            FaxTextBox().CharacterCasing = CharacterCasing.Upper;
            FaxTextBox().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            FaxTextBox().ForeColor = SystemColors.WindowText;
            FaxTextBox().SetDefaultForeColor(SystemColors.WindowText);
            FaxTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            FaxTextBox().SetChangedSinceEnter(false);
            FaxTextBox().Location = new Point(175, 166);
            FaxTextBox().Margin = new Padding(2);
            FaxTextBox().MaxLength = 25;
            FaxTextBox().Name = StringTable.CachedString2356();
            FaxTextBox().SetLastSelectionStart(0);
            FaxTextBox().SetLastSelectionLength(0);
            FaxTextBox().Size = new Size(225, 22);
            FaxTextBox().TabIndex = 92;
            FaxTextBox().SetStoredTag(StringTable.GetText4());
            FaxTextBox().WordWrap = false;
            // 
            // FaxLabel
            // 
            FaxLabel().SetAppendTitleSuffix(true);
            FaxLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            FaxLabel().Location = new Point(11, 169);
            FaxLabel().Margin = new Padding(2);
            FaxLabel().Name = StringTable.CachedString2357();
            FaxLabel().SetLeftOffset(0);
            FaxLabel().SetWidthOffset(0);
            FaxLabel().Size = new Size(160, 22);
            FaxLabel().TabIndex = 91;
            FaxLabel().Text = StringTable.CachedString2358();
            FaxLabel().SetHintText(StringTable.GetText4());
            // 
            // StaffForm
            // 
            Controls.Add(FaxTextBox());
            Controls.Add(FaxLabel());
            Controls.Add(EmailTextBox());
            Controls.Add(EmailLabel());
            Controls.Add(MobileTextBox());
            Controls.Add(MobileLabel());
            Controls.Add(TelephoneTextBox());
            Controls.Add(TelephoneLabel());
            Controls.Add(RemarksTextBox());
            Controls.Add(RemarksLabel());
            Controls.Add(SearchStaffCodeButton());
            Controls.Add(NewButton());
            Controls.Add(EditButton());
            Controls.Add(DeleteButton());
            Controls.Add(NextButton());
            Controls.Add(PreviousButton());
            Controls.Add(StaffCNameTextBox());
            Controls.Add(StaffCNameLabel());
            Controls.Add(StaffCodeTextBox());
            Controls.Add(StaffCodeLabel());
            Controls.Add(StaffNameTextBox());
            Controls.Add(StaffNameLabel());
            Controls.Add(SaveButton());
            Name = StringTable.GetLiteral5458();
            Padding = new Padding(9);
            WriteStoredOffsetY(200);
            Size = new Size(1232, 626);
            ResumeLayout(false);


        }
        /// <summary>
        /// Getter half of the accessor pair. InitializeComponent and every handler reach the
        /// control through these methods rather than the field.
        /// </summary>
        internal virtual OverwriteTextBox StaffCNameTextBox()
        {
            return staffCNameTextBox;
        }
        /// <summary>
        /// Synchronized makes the call lock on this instance. The setter detaches
        /// StaffCNameTextBox_Validating from the old box before storing the new one, so a replaced
        /// box stops writing into staffTable. A delegate built from the same method and target
        /// compares equal, which is why a newly created handler can be used for removal.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void StaffCNameTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(this.StaffCNameTextBox_Validating);
            OverwriteTextBox current = staffCNameTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            // The field changes between unhook and hook. Passing null only detaches the old box.
            staffCNameTextBox = value;
            current = staffCNameTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field for the accessor pair. Its Validating handler writes the box's text into
        /// the CachedString2123 column of staffTable's first row.
        /// </summary>
        private OverwriteTextBox staffCNameTextBox;

        /// <summary>
        /// Set by NewButton_Click. It is cleared when an empty code is validated in new mode, and
        /// by every save outcome except Cancelled and Rejected. With isEditing it decides whether
        /// code validation checks for duplicates or loads a record, and SaveButton_Click reads it
        /// to pick insert over update.
        /// </summary>
        private bool isNewRecord;

        /// <summary>
        /// Set while the detail boxes are open for input, either by EditButton_Click or once
        /// ValidateNewStaffCode accepts a code. While it is true, UpdateButtonStates changes
        /// nothing and StaffCodeTextBox_Validating takes neither branch.
        /// </summary>
        private bool isEditing;

        internal virtual ScaledLabel StaffCNameLabel()
        {
            return staffCNameLabel;
        }
        /// <summary>
        /// Labels carry no handlers, so this setter only stores the reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void StaffCNameLabel(ScaledLabel value)
        {
            staffCNameLabel = value;
        }

        private ScaledLabel staffCNameLabel;



        /// <summary>
        /// Holds the CachedString1060 stamp column value copied from staffTable when editing
        /// starts; NewButton_Click sets it to the GetText4 string. SaveEditedRecord compares the
        /// stored row's stamp against this value to detect a save by another session in between.
        /// </summary>
        private string recordStamp;

        /// <summary>
        /// The hosting page passed to the constructor. Its Title goes into each permission check,
        /// and EnableTabPageFlags sets its flags.
        /// </summary>
        private CustomTabPage tabPage;

        internal virtual ScalingButton SaveButton()
        {
            return saveButton;
        }
        /// <summary>
        /// Same unhook-then-hook pattern as the text boxes, here for SaveButton_Click on the
        /// button's Click event.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SaveButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(SaveButton_Click);
            ScalingButton current = saveButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            saveButton = value;
            current = saveButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        /// <summary>
        /// Besides its click handler, this button's Armed state is read by CanAcceptDrop to decide
        /// whether a drop is allowed.
        /// </summary>
        private ScalingButton saveButton;

        internal virtual ScaledLabel StaffNameLabel()
        {
            return staffNameLabel;
        }
        /// <summary>
        /// Stores the label only, because labels carry no handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void StaffNameLabel(ScaledLabel value)
        {
            staffNameLabel = value;
        }

        private ScaledLabel staffNameLabel;

        internal virtual OverwriteTextBox StaffNameTextBox()
        {
            return staffNameTextBox;
        }
        /// <summary>
        /// Moves StaffNameTextBox_Validating, which copies the name into the CachedString2124
        /// column, from the old box to the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void StaffNameTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(this.StaffNameTextBox_Validating);
            OverwriteTextBox current = staffNameTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            staffNameTextBox = value;
            current = staffNameTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field. SaveButton_Click focuses this box when a save is cancelled, and Edit and
        /// new-record validation focus it to start input.
        /// </summary>
        private OverwriteTextBox staffNameTextBox;

        internal virtual ScaledLabel StaffCodeLabel()
        {
            return staffCodeLabel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void StaffCodeLabel(ScaledLabel value)
        {
            staffCodeLabel = value;
        }

        private ScaledLabel staffCodeLabel;

        internal virtual ScalingButton NextButton()
        {
            return nextButton;
        }
        /// <summary>
        /// Moves NextButton_Click between the old button and the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void NextButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.NextButton_Click);
            ScalingButton current = nextButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            nextButton = value;
            current = nextButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        private ScalingButton nextButton;

        internal virtual ScalingButton PreviousButton()
        {
            return previousButton;
        }
        /// <summary>
        /// Moves PreviousButton_Click between the old button and the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void PreviousButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.PreviousButton_Click);
            ScalingButton current = previousButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            previousButton = value;
            current = previousButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        private ScalingButton previousButton;

        internal virtual ScalingButton EditButton()
        {
            return editButton;
        }
        /// <summary>
        /// Moves EditButton_Click between the old button and the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void EditButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.EditButton_Click);
            ScalingButton current = editButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            editButton = value;
            current = editButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        private ScalingButton editButton;

        internal virtual ScalingButton DeleteButton()
        {
            return deleteButton;
        }
        /// <summary>
        /// Moves DeleteButton_Click between the old button and the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void DeleteButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.DeleteButton_Click);
            ScalingButton current = deleteButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            deleteButton = value;
            current = deleteButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        private ScalingButton deleteButton;

        internal virtual ScalingButton NewButton()
        {
            return newButton;
        }
        /// <summary>
        /// Moves NewButton_Click between the old button and the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void NewButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.NewButton_Click);
            ScalingButton current = newButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            newButton = value;
            current = newButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        private ScalingButton newButton;

        internal virtual ScalingButton SearchStaffCodeButton()
        {
            return searchStaffCodeButton;
        }
        /// <summary>
        /// Moves SearchStaffCodeButton_Click between the old button and the new one. ClearFields,
        /// LoadRecord and UpdateButtonStates change this button's Armed state.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SearchStaffCodeButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(SearchStaffCodeButton_Click);
            ScalingButton current = searchStaffCodeButton;
            if (current != null)
            {
                current.Click -= handler;
            }

            searchStaffCodeButton = value;
            current = searchStaffCodeButton;
            if (current != null)
            {
                current.Click += handler;
            }
        }


        private ScalingButton searchStaffCodeButton;

        internal virtual OverwriteTextBox StaffCodeTextBox()
        {
            return staffCodeTextBox;
        }
        /// <summary>
        /// Wires five handlers. Enter, TextChanged and Validated all recompute the button states,
        /// KeyPress opens the search dialog, and Validating loads or checks the code. All five are
        /// removed from the old box before any is added to the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void StaffCodeTextBox(OverwriteTextBox value)
        {
            EventHandler enterHandler = new EventHandler(StaffCodeTextBox_Enter);
            KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(this.StaffCodeTextBox_KeyPress);
            EventHandler textChangedHandler = new EventHandler(StaffCodeTextBox_TextChanged);
            EventHandler validatedHandler = new EventHandler(StaffCodeTextBox_Validated);
            CancelEventHandler validatingHandler = new CancelEventHandler(this.StaffCodeTextBox_Validating);
            OverwriteTextBox current = staffCodeTextBox;
            if (current != null)
            {
                current.Enter -= enterHandler;
                current.KeyPress -= keyPressHandler;
                current.TextChanged -= textChangedHandler;
                current.Validated -= validatedHandler;
                current.Validating -= validatingHandler;
            }

            staffCodeTextBox = value;
            current = staffCodeTextBox;
            if (current != null)
            {
                current.Enter += enterHandler;
                current.KeyPress += keyPressHandler;
                current.TextChanged += textChangedHandler;
                current.Validated += validatedHandler;
                current.Validating += validatingHandler;
            }
        }


        /// <summary>
        /// The code box is the centre of the form. Its text is the key for the lookup, navigation
        /// and existence queries, while the delete and save conditions take the code stored in
        /// staffTable's first row.
        /// </summary>
        private OverwriteTextBox staffCodeTextBox;

        internal virtual OverwriteTextBox RemarksTextBox()
        {
            return remarksTextBox;
        }
        /// <summary>
        /// Moves RemarksTextBox_Validating, which writes the CachedString1222 column, to the new
        /// box.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void RemarksTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(RemarksTextBox_Validating);
            OverwriteTextBox current = remarksTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            remarksTextBox = value;
            current = remarksTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field; it is filled from and written back to the CachedString1222 column.
        /// </summary>
        private OverwriteTextBox remarksTextBox;

        internal virtual ScaledLabel RemarksLabel()
        {
            return remarksLabel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void RemarksLabel(ScaledLabel value)
        {
            remarksLabel = value;
        }

        private ScaledLabel remarksLabel;

        internal virtual OverwriteTextBox TelephoneTextBox()
        {
            return telephoneTextBox;
        }
        /// <summary>
        /// Moves TelephoneTextBox_Validating, which writes the CachedString1213 column, to the new
        /// box.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void TelephoneTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(TelephoneTextBox_Validating);
            OverwriteTextBox current = telephoneTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            telephoneTextBox = value;
            current = telephoneTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field; it is filled from and written back to the CachedString1213 column.
        /// </summary>
        private OverwriteTextBox telephoneTextBox;

        internal virtual ScaledLabel TelephoneLabel()
        {
            return telephoneLabel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void TelephoneLabel(ScaledLabel value)
        {
            telephoneLabel = value;
        }

        private ScaledLabel telephoneLabel;

        internal virtual OverwriteTextBox MobileTextBox()
        {
            return mobileTextBox;
        }
        /// <summary>
        /// Moves MobileTextBox_Validating, which writes the CachedString1215 column, to the new
        /// box.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void MobileTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(MobileTextBox_Validating);
            OverwriteTextBox current = mobileTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            mobileTextBox = value;
            current = mobileTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field; it is filled from and written back to the CachedString1215 column.
        /// </summary>
        private OverwriteTextBox mobileTextBox;

        internal virtual ScaledLabel MobileLabel()
        {
            return mobileLabel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void MobileLabel(ScaledLabel value)
        {
            mobileLabel = value;
        }

        private ScaledLabel mobileLabel;

        internal virtual OverwriteTextBox EmailTextBox()
        {
            return emailTextBox;
        }
        /// <summary>
        /// Moves EmailTextBox_Validating, which writes the CachedString1218 column, to the new box.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void EmailTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(EmailTextBox_Validating);
            OverwriteTextBox current = emailTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            emailTextBox = value;
            current = emailTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field; it is filled from and written back to the CachedString1218 column.
        /// </summary>
        private OverwriteTextBox emailTextBox;

        internal virtual ScaledLabel EmailLabel()
        {
            return emailLabel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void EmailLabel(ScaledLabel value)
        {
            emailLabel = value;
        }

        private ScaledLabel emailLabel;

        internal virtual OverwriteTextBox FaxTextBox()
        {
            return faxTextBox;
        }
        /// <summary>
        /// Moves FaxTextBox_Validating, which writes the CachedString1216 column, to the new box.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void FaxTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(FaxTextBox_Validating);
            OverwriteTextBox current = faxTextBox;
            if (current != null)
            {
                current.Validating -= handler;
            }

            faxTextBox = value;
            current = faxTextBox;
            if (current != null)
            {
                current.Validating += handler;
            }
        }


        /// <summary>
        /// Backing field; it is filled from and written back to the CachedString1216 column.
        /// </summary>
        private OverwriteTextBox faxTextBox;

        internal virtual ScaledLabel FaxLabel()
        {
            return faxLabel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void FaxLabel(ScaledLabel value)
        {
            faxLabel = value;
        }

        private ScaledLabel faxLabel;

        /// <summary>
        /// The page must not be null, because the last step assigns its Session. The permission
        /// check and first clear happen in the Load handler, not here.
        /// </summary>
        public StaffForm(CustomTabPage page)
        {
            // Hooked before InitializeComponent. StaffForm_Load needs tabPage, which is assigned
            // at the end of this constructor, so the page is in place before the control loads.
            Load += StaffForm_Load;

            // staffTable starts as a table built from the schema for the CachedString2120 key.
            // This gives later code a table with the expected columns before any record is loaded.
            staffTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString2120()));
            isNewRecord = false;
            isEditing = false;
            // tabPage stays null while InitializeComponent runs; nothing there uses it.
            tabPage = null;
            // This call is required by the Windows Form Designer.
            InitializeComponent();


            // Add any initialization after the InitializeComponent() call.
            tabPage = page;
            // Gives the page a reference back to this control.
            tabPage.Session = this;
        }

        /// <summary>
        /// Before a drop is accepted, a Save click is attempted. Save is armed only while a record
        /// is open for input. If it is still armed afterwards (for example the user cancelled the
        /// save prompt), the drop is refused; otherwise the base class decides.
        /// </summary>
        public override bool CanAcceptDrop()
        {
            SaveButton().TryClick();
            bool saveArmed = SaveButton().Armed;
            bool result;
            if (saveArmed)
            {
                result = false;
            }
            else
            {
                result = base.CanAcceptDrop();
            }

            return result;
        }

        /// <summary>
        /// Delete flow in four steps. First a permission check, then a check that the code typed in
        /// the box still exists. Next it refuses if rows under the CachedString1178 key still carry
        /// the code. Last it asks Yes/No and deletes inside a batch.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            // SaveRecordWithDialog gets the auth token, session, table key, an action string and
            // the page title. If it returns false the handler ends without doing anything here.
            bool denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2079(), tabPage.Title, true, true);
            if (denied) { }
            else
            {
                //Check when record being deleted

                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.CachedString2120();
                // Builds a count query. Name holds the count expression on the code column, and
                // Alias is the condition formed from the qualified code column, the escaped
                // code-box text and the two fragments around it.
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
                query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();
                string title;
                string message;

                // The scalar result goes through Convert.ToDecimal and is compared with 0m. Zero
                // means no row has this code, so the form is reset to an empty code.
                bool notFound = Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(query)) == 0m;
                if (notFound)
                {
                    title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2081(), StringTable.CachedString1480(), AppConfig.LastFileName);
                    message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2081(), StringTable.GetLiteral5459(), AppConfig.LastFileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ClearFields();
                    StaffCodeTextBox().Text = StringTable.GetText4();
                    StaffCodeTextBox().Focus();
                }
                else
                {
                    query.Reset();
                    query.Title = StartupChecks.DataSource;
                    query.Description = StartupChecks.SessionToken;
                    query.Note = StringTable.CachedString1178();
                    // A second count, under the CachedString1178 key, on column CachedString1221
                    // with the extra CachedString2084 argument, for rows holding this code. Any
                    // hit blocks the delete and leaves the record displayed.
                    query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1178(), StringTable.CachedString1221(), StringTable.CachedString2084());
                    query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1178(), StringTable.CachedString1221()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();
                    if (Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0m)
                    {
                        title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2081(), StringTable.CachedString1480(), AppConfig.LastFileName);
                        message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2081(), StringTable.GetLiteral5460(), AppConfig.LastFileName);
                        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        StaffCodeTextBox().Focus();
                    }
                    else
                    {
                        title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2081(), StringTable.CachedString2079(), AppConfig.LastFileName);
                        message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2081(), StringTable.GetLiteral5461(), AppConfig.LastFileName);
                        // Button2 makes No the default, so pressing Enter on the prompt keeps the
                        // record.
                        DialogResult answer = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        bool declined = answer == DialogResult.No;
                        if (declined)
                        {
                            StaffCodeTextBox().Focus();
                        }
                        else
                        {
                            // The delete condition takes its code from staffTable's first row,
                            // that is, the record last loaded, rather than from the text box. It
                            // closes with the LoadString430 fragment.
                            string condition = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(staffTable.Rows[0][StringTable.CachedString2121()].ToString()) + StringTable.LoadString430();
                            // The delete runs between BeginBatch and RunBatch. The form is then
                            // cleared as if no code had been entered.
                            StartupChecks.ActiveStore.BeginBatch();
                            StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), condition);
                            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                            ClearFields();
                            StaffCodeTextBox().Text = StringTable.GetText4();
                            StaffCodeTextBox().Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same permission and existence checks as Delete. If the record exists, it locks
        /// the code, opens the detail boxes and leaves only Save armed.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            bool denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.GetText101(), tabPage.Title, true, true);
            if (denied) { }
            else
            {
                //Check when record being edited

                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.CachedString2120();
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
                query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();

                bool notFound = Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(query)) == 0m;
                if (notFound)
                {
                    string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2091(), StringTable.CachedString1480(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2091(), StringTable.GetLiteral5459(), AppConfig.LastFileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    ClearFields();
                    StaffCodeTextBox().Text = StringTable.GetText4();
                    StaffCodeTextBox().Focus();
                }
                else
                {
                    // The stamp is copied from the row already loaded in staffTable, not queried
                    // again. SaveEditedRecord compares the stored row's stamp against it.
                    recordStamp = staffTable.Rows[0][StringTable.CachedString1060()].ToString();

                    //Field actions
                    StaffCodeTextBox().SetEditable(false);
                    SearchStaffCodeButton().Armed = false;
                    StaffNameTextBox().SetEditable(true);
                    StaffCNameTextBox().SetEditable(true);
                    TelephoneTextBox().SetEditable(true);
                    MobileTextBox().SetEditable(true);
                    FaxTextBox().SetEditable(true);
                    EmailTextBox().SetEditable(true);
                    RemarksTextBox().SetEditable(true);
                    // isEditing is set before focus moves. The validation raised when focus leaves
                    // the code box then skips both branches of StaffCodeTextBox_Validating instead
                    // of reloading the record.
                    isEditing = true;
                    StaffNameTextBox().Focus();

                    //Navigation buttons
                    PreviousButton().Armed = false;
                    NextButton().Armed = false;
                    EditButton().Armed = false;
                    DeleteButton().Armed = false;
                    NewButton().Armed = false;
                    SaveButton().Armed = true;
                    this.SetAlternateMenuEnabled(false);
                }
            }
        }

        /// <summary>
        /// After the permission check, this starts a new record. The detail boxes are cleared,
        /// isNewRecord is set, and the code box is emptied and focused. The resulting TextChanged
        /// and Enter events call UpdateButtonStates, which disarms every button until a code is
        /// validated.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            bool denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2093(), tabPage.Title, true, true);
            if (denied) { }
            else
            {
                ClearFields();
                isNewRecord = true;
                // Resetting the stamp stops a stamp from an earlier record carrying over into the
                // new one.
                recordStamp = StringTable.GetText4();
                StaffCodeTextBox().Text = StringTable.GetText4();
                StaffCodeTextBox().Focus();
            }
        }

        /// <summary>
        /// Queries for a single code value with ScalarText. The condition compares the code column
        /// with the current box text through the CachedString229 fragment, Mapping repeats the code
        /// column, and Width and Precision are passed as given. A blank result means there is no
        /// further record.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString2120();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
            query.Width = 0;
            query.Precision = 1;
            string code = StartupChecks.ActiveStore.ScalarText(query);
            // A result of only spaces also counts as no record, because of Trim.
            bool noRecord = code.Trim().Length == 0;
            if (noRecord)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2094(), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2094(), StringTable.GetLiteral5462(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                StaffCodeTextBox().Focus();
                // Focus returns to the code box with nothing selected, and the code is left
                // unchanged.
                StaffCodeTextBox().SelectionLength = 0;
            }
            else
            {
                StaffCodeTextBox().Text = code;
                StaffCodeTextBox().Focus();
                // SendKeys.Send queues the keystrokes from CachedString245 to the active control,
                // which at this point is the code box that was just focused.
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Identical to NextButton_Click except for the comparison fragment, CachedString228 here,
        /// and its own message keys.
        /// </summary>
        private void PreviousButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString2120();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
            query.Width = 0;
            query.Precision = 1;
            string code = StartupChecks.ActiveStore.ScalarText(query);
            if (code.Trim().Length == 0)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2096(), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2096(), StringTable.GetLiteral5463(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                StaffCodeTextBox().Focus();
                StaffCodeTextBox().SelectionLength = 0;
            }
            else
            {
                StaffCodeTextBox().Text = code;
                StaffCodeTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Dispatches to insert or update according to isNewRecord, then turns the SaveResult into
        /// the next form state.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            bool creating = isNewRecord;
            SaveResult result;
            if (creating)
            {
                // GetObjectValue is the Visual Basic runtime helper applied to object arguments.
                // The sender is passed on but is not used by either save method.
                result = SaveNewRecord(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else
            {
                result = SaveEditedRecord(RuntimeHelpers.GetObjectValue(sender), e);
            }

            // After a successful save both flags are cleared. The record is reloaded silently by
            // the code in the box, and the form is cleared if it can no longer be found.
            bool saved = result == SaveResult.Saved;
            if (saved)
            {
                //New record is saved

                isNewRecord = false;
                isEditing = false;
                if (!LoadRecord(false))
                {
                    ClearFields();
                    StaffCodeTextBox().Text = StringTable.GetText4();
                }

                StaffCodeTextBox().Focus();
            }
            else
            {
                // Discarded and Failed are handled like Saved: edit mode ends and the stored
                // record is reloaded.
                bool discardedOrFailed;
                if (result != SaveResult.Discarded)
                {
                    discardedOrFailed = result == SaveResult.Failed;
                }
                else
                {
                    discardedOrFailed = true;
                }

                if (discardedOrFailed)
                {
                    //New record will not be saved

                    isNewRecord = false;
                    isEditing = false;
                    // LoadRecord replaces staffTable from the database and refills the boxes. This
                    // drops any values the Validating handlers had written but which were not
                    // saved.
                    if (!LoadRecord(false))
                    {
                        ClearFields();
                        StaffCodeTextBox().Text = StringTable.GetText4();
                    }

                    StaffCodeTextBox().Focus();
                }
                else
                {
                    // Cancelled and Rejected leave both flags and the open fields as they are, and
                    // send focus back to the name box.
                    bool cancelledOrRejected;
                    if (result != SaveResult.Cancelled)
                    {
                        cancelledOrRejected = result == SaveResult.Rejected;
                    }
                    else
                    {
                        cancelledOrRejected = true;
                    }

                    if (cancelledOrRejected)
                    {
                        //Record being edited will not be saved

                        StaffNameTextBox().Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Saves an edit. It reads the row by staffTable's code and fails if the row is missing or
        /// its stamp differs from recordStamp. It then asks Yes/No/Cancel, writes the timestamp,
        /// user and a new stamp, checks the stamp again inside the batch, and updates.
        /// </summary>
        private SaveResult SaveEditedRecord(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString2120();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            // The condition uses the code held in staffTable's first row.
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(staffTable.Rows[0][StringTable.CachedString2121()].ToString()) + StringTable.CachedString216();
            // Destination names the result table the store returns.
            query.Destination = StringTable.GetLiteral5464();
            DataTable current = StartupChecks.ActiveStore.QueryTable(query);
            bool missing = current.Rows.Count == 0;
            string title, message;
            SaveResult result;
            if (missing) 
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString1480(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.GetLiteral5459(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                result = SaveResult.Failed;
            }
            else
            {
                // CompareString with a false third argument is a binary, case-sensitive
                // comparison. For example, "Ab" and "ab" do not match, so the save fails.
                if (Operators.CompareString(current.Rows[0][StringTable.CachedString1060()].ToString(), recordStamp, false) != 0)
                {
                    title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString1480(), AppConfig.LastFileName);
                    message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.GetLiteral5465(), AppConfig.LastFileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    result = SaveResult.Failed;
                }
                else
                {
                    title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString2100(), AppConfig.LastFileName);
                    message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString2101(), AppConfig.LastFileName);
                    // Button3 makes Cancel the default, so pressing Enter keeps editing.
                    DialogResult answer = MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    bool cancelled = answer == DialogResult.Cancel;
                    if (cancelled)
                    {
                        result = SaveResult.Cancelled;
                    }
                    else
                    {
                        bool declined = answer == DialogResult.No;
                        if (declined)
                        {
                            result = SaveResult.Discarded;
                        }
                        else
                        {
                            // The time comes from the store's ReadTimestamp. CreateToken supplies
                            // a new stamp, so any other session still holding the old stamp fails
                            // its own comparison.
                            DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
                            string stamp = Utilities.CreateToken();
                            // Writes the new time, the user's auth token and the new stamp into
                            // the working row.
                            staffTable.Rows[0][StringTable.CachedString1062()] = now;
                            staffTable.Rows[0][StringTable.CachedString1063()] = AppConfig.AuthToken;
                            staffTable.Rows[0][StringTable.CachedString1060()] = stamp;
                            StartupChecks.ActiveStore.BeginBatch();
                            // The stamp is read again inside the transaction, because another session may
                            // have saved (or deleted) the row while the confirm dialog was open.
                            current = StartupChecks.ActiveStore.QueryTable(query);
                            if (current.Rows.Count == 0 || Operators.CompareString(current.Rows[0][StringTable.CachedString1060()].ToString(), recordStamp, false) != 0)
                            {
                                // RunBatch is also called on this path, so the BeginBatch above is
                                // run whether or not UpdateRows was queued.
                                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.CachedString1480(), AppConfig.LastFileName);
                                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2098(), StringTable.GetLiteral5465(), AppConfig.LastFileName);
                                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                result = SaveResult.Failed;
                            }
                            else
                            {
                                // UpdateRows receives the whole staffTable, whose first row holds
                                // every value the Validating handlers copied in.
                                StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), staffTable);
                                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                                result = SaveResult.Saved;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Repeats ValidateNewStaffCode's duplicate check at save time, using the code stored in
        /// staffTable's first row. A code added by another session after that earlier check is
        /// caught here.
        /// </summary>
        private SaveResult SaveNewRecord(object sender, EventArgs e)
        {
            //Check whether duplicate record exists

            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString2120();
            query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(staffTable.Rows[0][StringTable.CachedString2121()].ToString()) + StringTable.CachedString216();

            bool duplicate = Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0m;
            string title, message;
            SaveResult result;
            if (duplicate)
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString1480(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.GetLiteral5466(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                result = SaveResult.Failed;
            }
            else
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString2100(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2107(), StringTable.CachedString2101(), AppConfig.LastFileName);
                // Button3 makes Cancel the default, just as in SaveEditedRecord.
                DialogResult answer = MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                bool cancelled = answer == DialogResult.Cancel;
                if (cancelled)
                {
                    result = SaveResult.Cancelled;
                }
                else
                {
                    if (answer == DialogResult.No)
                    {
                        result = SaveResult.Discarded;
                    }
                    else
                    {
                        // Fills the same three stamp columns as SaveEditedRecord before the
                        // insert.
                        DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
                        string stamp = Utilities.CreateToken();
                        staffTable.Rows[0][StringTable.CachedString1062()] = now;
                        staffTable.Rows[0][StringTable.CachedString1063()] = AppConfig.AuthToken;
                        staffTable.Rows[0][StringTable.CachedString1060()] = stamp;
                        StartupChecks.ActiveStore.BeginBatch();
                        // InsertRows runs inside the batch, and no stamp comparison is needed
                        // because the row is new.
                        StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), staffTable);
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        result = SaveResult.Saved;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The button and the KeyPress path share ShowStaffSearch.
        /// </summary>
        private void SearchStaffCodeButton_Click(object sender, EventArgs e)
        {
            ShowStaffSearch();
        }

        /// <summary>
        /// Maps six page flags to TryClick on the matching button, so each request obeys that
        /// button's own handling. Any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot7:
                    {
                        EditButton().TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot8:
                    {
                        DeleteButton().TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot9:
                    {
                        NewButton().TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot10:
                    {
                        SaveButton().TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot16:
                    {
                        PreviousButton().TryClick();
                        return;
                    }

                case CustomTabPage.TabPageFlag.Slot17:
                    {
                        NextButton().TryClick();
                        return;
                    }
            }
        }

        /// <summary>
        /// Turns on exactly the six flags that OnSettingsApplied handles. It is called only from
        /// StaffForm_Load after permission is granted.
        /// </summary>
        private void EnableTabPageFlags()
        {
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
            tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
        }

        /// <summary>
        /// Checks permission with the CachedString2068 action. If denied, it resets the menus and
        /// removes whichever tab the company desktop has selected at that moment.
        /// </summary>
        private void StaffForm_Load(object sender, EventArgs e)
        {
            bool denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2068(), tabPage.Title, true, true);
            if (denied)
            {
                base.ResetMenus();

                MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
            }
            else
            {
                EnableTabPageFlags();
                // ClearFields leaves the code box editable. If that box is empty, the focus raises
                // Enter, and UpdateButtonStates then arms only Search and New.
                ClearFields();
                StaffCodeTextBox().Focus();
            }
        }

        /// <summary>
        /// Empties the seven detail boxes and returns to browse layout: the code box is editable,
        /// search is armed and every detail box is read-only. It leaves the code text, staffTable
        /// and both flags alone; callers reset those.
        /// </summary>
        private void ClearFields()
        {
            //Clear extra info

            StaffNameTextBox().Text = StringTable.GetText4();
            StaffCNameTextBox().Text = StringTable.GetText4();
            TelephoneTextBox().Text = StringTable.GetText4();
            MobileTextBox().Text = StringTable.GetText4();
            FaxTextBox().Text = StringTable.GetText4();
            EmailTextBox().Text = StringTable.GetText4();
            RemarksTextBox().Text = StringTable.GetText4();

            //Field actions

            StaffCodeTextBox().SetEditable(true);
            SearchStaffCodeButton().Armed = true;
            StaffNameTextBox().SetEditable(false);
            StaffCNameTextBox().SetEditable(false);
            TelephoneTextBox().SetEditable(false);
            MobileTextBox().SetEditable(false);
            FaxTextBox().SetEditable(false);
            EmailTextBox().SetEditable(false);
            RemarksTextBox().SetEditable(false);
        }

        /// <summary>
        /// Puts the form in browse layout and queries every column for the row whose code matches
        /// the box text, replacing staffTable. On a hit it fills the seven boxes and returns true.
        /// On a miss it shows a message only if showMessage is true, leaves the boxes untouched and
        /// returns false.
        /// </summary>
        private bool LoadRecord(bool showMessage)
        {
            //Field actions

            SchemaNode query = new SchemaNode();
            StaffCodeTextBox().SetEditable(true);
            SearchStaffCodeButton().Armed = true;
            StaffNameTextBox().SetEditable(false);
            StaffCNameTextBox().SetEditable(false);
            TelephoneTextBox().SetEditable(false);
            MobileTextBox().SetEditable(false);
            FaxTextBox().SetEditable(false);
            EmailTextBox().SetEditable(false);
            RemarksTextBox().SetEditable(false);

            //Retrieve record

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString2120();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();
            query.Destination = StringTable.GetLiteral5467();
            // staffTable is replaced even when the result is empty, so after a miss it has no rows
            // until another record is loaded or started.
            staffTable = StartupChecks.ActiveStore.QueryTable(query);
            bool notFound = staffTable.Rows.Count == 0;
            bool loaded;
            if (notFound)
            {
                if (showMessage)
                {
                    string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2117(), StringTable.CachedString1480(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2117(), StringTable.CachedString2140(), AppConfig.LastFileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                loaded = false;
            }
            else
            {
                //Show information

                StaffNameTextBox().Text = staffTable.Rows[0][StringTable.CachedString2124()].ToString();
                StaffCNameTextBox().Text = staffTable.Rows[0][StringTable.CachedString2123()].ToString();
                TelephoneTextBox().Text = staffTable.Rows[0][StringTable.CachedString1213()].ToString();
                MobileTextBox().Text = staffTable.Rows[0][StringTable.CachedString1215()].ToString();
                FaxTextBox().Text = staffTable.Rows[0][StringTable.CachedString1216()].ToString();
                EmailTextBox().Text = staffTable.Rows[0][StringTable.CachedString1218()].ToString();
                RemarksTextBox().Text = staffTable.Rows[0][StringTable.CachedString1222()].ToString();
                loaded = true;
            }

            return loaded;
        }

        /// <summary>
        /// Opens StaffSearchForm modally. Any result other than Cancel is taken as a choice, and
        /// the dialog is closed in both branches.
        /// </summary>
        private void ShowStaffSearch()
        {
            StaffSearchForm search = new StaffSearchForm();
            if (search.ShowDialog() == DialogResult.Cancel)
            {
                search.Close();
                StaffCodeTextBox().Focus();
                StaffCodeTextBox().SelectionLength = 0;
            }
            else
            {
                // SelectedValue is read before Close. The chosen code is then treated like a
                // navigation result: the box is focused and CachedString245 is sent.
                StaffCodeTextBox().Text = search.SelectedValue();
                search.Close();
                StaffCodeTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Each time this box validates, its text is written to the CachedString2123 column of
        /// staffTable's first row. This needs staffTable to hold at least one row.
        /// </summary>
        private void StaffCNameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            staffTable.Rows[0][StringTable.CachedString2123()] = StaffCNameTextBox().Text;
        }

        private void StaffCodeTextBox_Enter(object sender, EventArgs e)
        {
            // Recomputes the button states whenever the code box gains focus, so they match the
            // current flags and text.
            UpdateButtonStates();
        }

        /// <summary>
        /// Character code 27 is Escape in ASCII. It opens the search dialog, and Handled stops the
        /// character reaching the box.
        /// </summary>
        private void StaffCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(27))
            {
                ShowStaffSearch();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sets the buttons from the flags and the code box. A new record waiting for its code
        /// disarms everything. An empty code arms Search and New. A typed but unvalidated code arms
        /// only Search. A loaded code arms everything except Save. While editing nothing changes;
        /// for example, after Edit both flags stay as EditButton_Click set them.
        /// </summary>
        private void UpdateButtonStates()
        {
            bool awaitingCode;
            if (isNewRecord)
            {
                // awaitingCode is true only when isNewRecord is true and isEditing is false. For
                // example, right after New the flags are true and false, so it is true.
                awaitingCode = !isEditing;
            }
            else
            {
                awaitingCode = false;
            }

            if (awaitingCode)
            {
                SearchStaffCodeButton().Armed = false;
                PreviousButton().Armed = false;
                NextButton().Armed = false;
                EditButton().Armed = false;
                DeleteButton().Armed = false;
                NewButton().Armed = false;
                SaveButton().Armed = false;
                this.SetAlternateMenuEnabled(false);
            }
            else if (!isEditing)
            {
                // With no code, only starting a record or searching makes sense, so everything
                // else is disarmed.
                bool noCode = StaffCodeTextBox().Text.Length == 0;
                if (noCode)
                {
                    SearchStaffCodeButton().Armed = true;
                    PreviousButton().Armed = false;
                    NextButton().Armed = false;
                    EditButton().Armed = false;
                    DeleteButton().Armed = false;
                    NewButton().Armed = true;
                    SaveButton().Armed = false;
                    this.SetAlternateMenuEnabled(false);
                }
                else
                {
                    // The & operator is not short-circuit, so both methods run. While IsDirty is
                    // true and IsTextSetByCode is false, only Search is armed, which stops Edit,
                    // Delete, Next and Previous acting on a code that has not been validated.
                    if (StaffCodeTextBox().IsDirty() & !StaffCodeTextBox().IsTextSetByCode())
                    {
                        SearchStaffCodeButton().Armed = true;
                        PreviousButton().Armed = false;
                        NextButton().Armed = false;
                        EditButton().Armed = false;
                        DeleteButton().Armed = false;
                        NewButton().Armed = false;
                        SaveButton().Armed = false;
                        this.SetAlternateMenuEnabled(false);
                    }
                    else
                    {
                        SearchStaffCodeButton().Armed = true;
                        PreviousButton().Armed = true;
                        NextButton().Armed = true;
                        EditButton().Armed = true;
                        DeleteButton().Armed = true;
                        NewButton().Armed = true;
                        SaveButton().Armed = false;
                        this.SetAlternateMenuEnabled(true);
                    }
                }
            }
        }

        private void StaffCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every change to the code text recomputes the buttons, including text set by
            // navigation, search or ClearFields callers.
            UpdateButtonStates();
        }

        private void StaffCodeTextBox_Validated(object sender, EventArgs e)
        {
            // After validation succeeds the buttons are recomputed, so a code that has just loaded
            // arms the full set.
            UpdateButtonStates();
        }

        /// <summary>
        /// Routes code validation. A new record awaiting its code is checked for duplicates. In
        /// browse mode the record is loaded. While editing nothing happens, which keeps focus
        /// changes during input from reloading.
        /// </summary>
        private void StaffCodeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool awaitingCode;
            if (isNewRecord)
            {
                awaitingCode = !isEditing;
            }
            else
            {
                awaitingCode = false;
            }

            if (awaitingCode)
            {
                //Check valid identifier code and duplicate records

                ValidateNewStaffCode(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else if (!isEditing)
            {
                //Fill in information

                ValidateExistingStaffCode(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Handles the code entered for a new record. An empty code abandons new mode, and a
        /// duplicate is rejected with focus kept in the box. Otherwise a fresh working row is
        /// started, the detail boxes open and Save is armed.
        /// </summary>
        private void ValidateNewStaffCode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Check whether duplicate record exists

            SchemaNode query = new SchemaNode();
            bool noCode = StaffCodeTextBox().Text.Length == 0;
            if (noCode)
            {
                // Leaving the box empty ends new-record mode and returns to browse layout.
                ClearFields();
                isNewRecord = false;
            }
            else
            {
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.CachedString2120();
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
                query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StaffCodeTextBox().Text) + StringTable.CachedString216();

                bool duplicate = Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0m;
                if (duplicate)
                {
                    string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5468(), StringTable.CachedString1480(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5468(), StringTable.GetLiteral5466(), AppConfig.LastFileName);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    StaffCodeTextBox().Text = StringTable.GetText4();
                    // e.Cancel keeps focus in the now-empty code box. When the user next leaves it
                    // empty, the validation ends new-record mode.
                    e.Cancel = true;
                }
                else
                {
                    //New record

                    staffTable.Clear();
                    staffTable.Rows.Add();
                    staffTable.Rows[0][StringTable.CachedString2121()] = StaffCodeTextBox().Text;

                    //Field actions

                    StaffCodeTextBox().SetEditable(false);
                    SearchStaffCodeButton().Armed = false;
                    StaffNameTextBox().SetEditable(true);
                    StaffCNameTextBox().SetEditable(true);
                    TelephoneTextBox().SetEditable(true);
                    MobileTextBox().SetEditable(true);
                    FaxTextBox().SetEditable(true);
                    EmailTextBox().SetEditable(true);
                    RemarksTextBox().SetEditable(true);
                    //Navigation buttons

                    SaveButton().Armed = true;

                    // Set before focus moves, for the same reason as in EditButton_Click: the code
                    // box's next validation takes neither branch.
                    isEditing = true;
                    StaffNameTextBox().Focus();
                }
            }
        }

        /// <summary>
        /// Browse-mode validation of the code. An empty code clears the form and staffTable.
        /// Otherwise the matching record is loaded unless it is already loaded. A code that cannot
        /// be found is cleared and validation is cancelled.
        /// </summary>
        private void ValidateExistingStaffCode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (StaffCodeTextBox().Text.Length == 0)
            {
                //Reset display

                ClearFields();
                staffTable.Clear();
            }
            else
            {
                bool alreadyLoaded;
                // The reload is skipped only when staffTable holds exactly one row with the same
                // code under a binary comparison. For example, leaving the box again on an already
                // loaded "B2" does not query again.
                if (staffTable.Rows.Count == 1)
                {
                    alreadyLoaded = Operators.CompareString(StaffCodeTextBox().Text, staffTable.Rows[0][StringTable.CachedString2121()].ToString(), false) == 0;
                }
                else
                {
                    alreadyLoaded = false;
                }

                if (!alreadyLoaded)
                {
                    //Fill up information

                    if (!LoadRecord(true))
                    {
                        StaffCodeTextBox().Text = StringTable.GetText4();

                        //Reset display

                        ClearFields();
                        // Cancelling keeps focus in the emptied code box, and ClearFields has
                        // already reset the detail boxes.
                        e.Cancel = true;
                    }
                }
            }
        }

        private void StaffNameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the name into the CachedString2124 column of the first row; like the other
            // detail handlers, it runs on each validation.
            staffTable.Rows[0][StringTable.CachedString2124()] = StaffNameTextBox().Text;
        }

        private void EmailTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the email text into the CachedString1218 column of staffTable's first row.
            staffTable.Rows[0][StringTable.CachedString1218()] = EmailTextBox().Text;
        }

        private void FaxTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the fax text into the CachedString1216 column of staffTable's first row.
            staffTable.Rows[0][StringTable.CachedString1216()] = FaxTextBox().Text;
        }

        private void MobileTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the mobile text into the CachedString1215 column of staffTable's first row.
            staffTable.Rows[0][StringTable.CachedString1215()] = MobileTextBox().Text;
        }

        private void RemarksTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the remarks text into the CachedString1222 column of staffTable's first row.
            staffTable.Rows[0][StringTable.CachedString1222()] = RemarksTextBox().Text;
        }

        private void TelephoneTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the telephone text into the CachedString1213 column of staffTable's first
            // row.
            staffTable.Rows[0][StringTable.CachedString1213()] = TelephoneTextBox().Text;
        }

        /// <summary>
        /// The working copy of the current record. The constructor builds it from a schema,
        /// LoadRecord replaces it, and ValidateNewStaffCode clears it and adds a row. Its first row
        /// collects the detail values and is what the delete and save methods key on and send to
        /// the store.
        /// </summary>
        private DataTable staffTable;
    }
}
