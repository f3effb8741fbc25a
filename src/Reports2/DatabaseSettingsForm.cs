/*
 * Collects a MySQL server address, port, user, password and database name in a dialog, checks them
 * by opening a connection, and reports the result through DialogResult and five getters. Every
 * text change runs CheckConnection. It enables the search button once server, numeric port, user
 * and password are filled, and the OK button once a database name is also present. Any change to
 * the four connection boxes empties and disables the database list, so names fetched with old
 * settings can't stay selectable. The search button refills that list from the server. OK opens a
 * connection with the chosen database; when the name was typed rather than picked, it first runs a
 * command with that name and requires exactly one affected row.
 */
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
    /// <summary>
    /// The control fields are private and reached through virtual properties of the same names.
    /// Their setters move event handlers from the old control to the new one, so the handlers
    /// follow whichever control a property holds.
    /// </summary>
    [DesignerGenerated]
    public class DatabaseSettingsForm : ScaledForm
    {
        private IContainer components;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("Description")]
        private ScaledLabel _description;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("HorizontalLine")]
        private ThemedPictureBox _horizontalLine;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlServerLabel")]
        private ScaledLabel _sqlServerLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("OkButton")]
        private ScalingButton _okButton;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("CancelButton")]
        private ScalingButton _cancelButton;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlServerTextBox")]
        private OverwriteTextBox _sqlServerTextBox;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlPortTextBox")]
        private OverwriteTextBox _sqlPortTextBox;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlPortLabel")]
        private ScaledLabel _sqlPortLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlUserTextBox")]
        private OverwriteTextBox _sqlUserTextBox;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlUserLabel")]
        private ScaledLabel _sqlUserLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlPasswordTextBox")]
        private OverwriteTextBox _sqlPasswordTextBox;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlPasswordLabel")]
        private ScaledLabel _sqlPasswordLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlDatabaseLabel")]
        private ScaledLabel _sqlDatabaseLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlDatabaseComboBox")]
        private StyledComboBox _sqlDatabaseComboBox;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SqlDefaultPortLabel")]
        private ScaledLabel _sqlDefaultPortLabel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never), AccessedThroughProperty("SearchDatabaseButton")]
        private ScalingButton _searchDatabaseButton;

        /// <summary>
        /// Frees the components container when present. The base form always disposes its controls
        /// afterwards, even if the first step throws, because that call sits in finally.
        /// </summary>
        [DebuggerNonUserCode]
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
        /// Creates every control before configuring any of them, so a handler raised while a
        /// property is set finds the other controls already built. Each assignment to a control
        /// property also wires that control's handlers through the setter. OK, search and the
        /// database list start disabled; CheckConnection and the search click enable them later.
        /// The port box starts with text from the string table and upper-case casing, and the Load
        /// handler resets that casing to normal.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            Description = new ScaledLabel();
            HorizontalLine = new ThemedPictureBox();
            SqlServerLabel = new ScaledLabel();
            OkButton = new ScalingButton();
            CancelButton = new ScalingButton();
            SqlServerTextBox = new OverwriteTextBox();
            SqlPortTextBox = new OverwriteTextBox();
            SqlPortLabel = new ScaledLabel();
            SqlUserTextBox = new OverwriteTextBox();
            SqlUserLabel = new ScaledLabel();
            SqlPasswordTextBox = new OverwriteTextBox();
            SqlPasswordLabel = new ScaledLabel();
            SqlDatabaseLabel = new ScaledLabel();
            SqlDatabaseComboBox = new StyledComboBox();
            SqlDefaultPortLabel = new ScaledLabel();
            SearchDatabaseButton = new ScalingButton();
            ((System.ComponentModel.ISupportInitialize)HorizontalLine).BeginInit();
            SuspendLayout();
            Description.SetAppendTitleSuffix(true);
            Description.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Description.Location = new Point(11, 11);
            Description.Margin = new Padding(2);
            Description.Name = StringTable.aBp();
            Description.SetLeftOffset(0);
            Description.SetWidthOffset(0);
            Description.Size = new Size(368, 40);
            Description.TabIndex = 0;
            Description.Text = StringTable.arZ();
            Description.SetHintText(StringTable.GetText4());
            HorizontalLine.BackColor = Color.DimGray;
            HorizontalLine.BackgroundImageLayout = ImageLayout.None;
            HorizontalLine.InitialImage = null;
            HorizontalLine.Location = new Point(11, 55);
            HorizontalLine.Margin = new Padding(2);
            HorizontalLine.Name = StringTable.aBq();
            HorizontalLine.WriteStoredMarginX(0);
            HorizontalLine.WriteStoredMarginY(0);
            HorizontalLine.Size = new Size(368, 2);
            HorizontalLine.TabIndex = 2;
            HorizontalLine.TabStop = false;
            SqlServerLabel.SetAppendTitleSuffix(true);
            SqlServerLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlServerLabel.Location = new Point(11, 70);
            SqlServerLabel.Margin = new Padding(2);
            SqlServerLabel.Name = StringTable.arz();
            SqlServerLabel.SetLeftOffset(0);
            SqlServerLabel.SetWidthOffset(0);
            SqlServerLabel.Size = new Size(128, 22);
            SqlServerLabel.TabIndex = 4;
            SqlServerLabel.Text = StringTable.aSA();
            SqlServerLabel.SetHintText(StringTable.GetText4());
            OkButton.Armed = true;
            OkButton.ScalingEnabled = true;
            OkButton.Enabled = false;
            OkButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            OkButton.Location = new Point(183, 227);
            OkButton.Margin = new Padding(2, 28, 2, 2);
            OkButton.Name = StringTable.So();
            OkButton.LeftOffset = 0;
            OkButton.WidthOffset = 0;
            OkButton.Size = new Size(96, 24);
            OkButton.TabIndex = 6;
            OkButton.Text = StringTable.kL();
            OkButton.ToolTipText = StringTable.GetText4();
            OkButton.UseVisualStyleBackColor = true;
            CancelButton.Armed = true;
            CancelButton.ScalingEnabled = true;
            CancelButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            CancelButton.Location = new Point(283, 227);
            CancelButton.Margin = new Padding(2, 28, 2, 2);
            CancelButton.Name = StringTable.SP();
            CancelButton.LeftOffset = 0;
            CancelButton.WidthOffset = 0;
            CancelButton.Size = new Size(96, 24);
            CancelButton.TabIndex = 7;
            CancelButton.Text = StringTable.kl();
            CancelButton.ToolTipText = StringTable.GetText4();
            CancelButton.UseVisualStyleBackColor = true;
            SqlServerTextBox.SetEditable(true);
            SqlServerTextBox.BackColor = SystemColors.Window;
            SqlServerTextBox.SetDefaultBackColor(SystemColors.Window);
            SqlServerTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            SqlServerTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlServerTextBox.ForeColor = SystemColors.WindowText;
            SqlServerTextBox.SetDefaultForeColor(SystemColors.WindowText);
            SqlServerTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            SqlServerTextBox.SetChangedSinceEnter(false);
            SqlServerTextBox.Location = new Point(143, 67);
            SqlServerTextBox.Margin = new Padding(2);
            SqlServerTextBox.MaxLength = 64;
            SqlServerTextBox.Name = StringTable.aSa();
            SqlServerTextBox.SetLastSelectionStart(0);
            SqlServerTextBox.SetLastSelectionLength(0);
            SqlServerTextBox.Size = new Size(236, 22);
            SqlServerTextBox.TabIndex = 8;
            SqlServerTextBox.SetStoredTag(StringTable.GetText4());
            SqlServerTextBox.WordWrap = false;
            SqlPortTextBox.SetEditable(true);
            SqlPortTextBox.BackColor = SystemColors.Window;
            SqlPortTextBox.SetDefaultBackColor(SystemColors.Window);
            SqlPortTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            SqlPortTextBox.CharacterCasing = CharacterCasing.Upper;
            SqlPortTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlPortTextBox.ForeColor = SystemColors.WindowText;
            SqlPortTextBox.SetDefaultForeColor(SystemColors.WindowText);
            SqlPortTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            SqlPortTextBox.SetChangedSinceEnter(false);
            SqlPortTextBox.Location = new Point(143, 93);
            SqlPortTextBox.Margin = new Padding(2);
            SqlPortTextBox.Name = StringTable.aSB();
            SqlPortTextBox.SetLastSelectionStart(0);
            SqlPortTextBox.SetLastSelectionLength(0);
            SqlPortTextBox.Size = new Size(76, 22);
            SqlPortTextBox.TabIndex = 10;
            SqlPortTextBox.Text = StringTable.PM();
            SqlPortTextBox.SetStoredTag(StringTable.GetText4());
            SqlPortTextBox.WordWrap = false;
            SqlPortLabel.SetAppendTitleSuffix(true);
            SqlPortLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlPortLabel.Location = new Point(11, 96);
            SqlPortLabel.Margin = new Padding(2);
            SqlPortLabel.Name = StringTable.aSb();
            SqlPortLabel.SetLeftOffset(0);
            SqlPortLabel.SetWidthOffset(0);
            SqlPortLabel.Size = new Size(128, 22);
            SqlPortLabel.TabIndex = 9;
            SqlPortLabel.Text = StringTable.aCm();
            SqlPortLabel.SetHintText(StringTable.GetText4());
            SqlUserTextBox.SetEditable(true);
            SqlUserTextBox.BackColor = SystemColors.Window;
            SqlUserTextBox.SetDefaultBackColor(SystemColors.Window);
            SqlUserTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            SqlUserTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlUserTextBox.ForeColor = SystemColors.WindowText;
            SqlUserTextBox.SetDefaultForeColor(SystemColors.WindowText);
            SqlUserTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            SqlUserTextBox.SetChangedSinceEnter(false);
            SqlUserTextBox.Location = new Point(143, 119);
            SqlUserTextBox.Margin = new Padding(2);
            SqlUserTextBox.MaxLength = 32;
            SqlUserTextBox.Name = StringTable.aSC();
            SqlUserTextBox.SetLastSelectionStart(0);
            SqlUserTextBox.SetLastSelectionLength(0);
            SqlUserTextBox.Size = new Size(149, 22);
            SqlUserTextBox.TabIndex = 12;
            SqlUserTextBox.SetStoredTag(StringTable.GetText4());
            SqlUserTextBox.WordWrap = false;
            SqlUserLabel.SetAppendTitleSuffix(true);
            SqlUserLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlUserLabel.Location = new Point(11, 122);
            SqlUserLabel.Margin = new Padding(2);
            SqlUserLabel.Name = StringTable.aSc();
            SqlUserLabel.SetLeftOffset(0);
            SqlUserLabel.SetWidthOffset(0);
            SqlUserLabel.Size = new Size(128, 22);
            SqlUserLabel.TabIndex = 11;
            SqlUserLabel.Text = StringTable.aCO();
            SqlUserLabel.SetHintText(StringTable.GetText4());
            SqlPasswordTextBox.SetEditable(true);
            SqlPasswordTextBox.BackColor = SystemColors.Window;
            SqlPasswordTextBox.SetDefaultBackColor(SystemColors.Window);
            SqlPasswordTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            SqlPasswordTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlPasswordTextBox.ForeColor = SystemColors.WindowText;
            SqlPasswordTextBox.SetDefaultForeColor(SystemColors.WindowText);
            SqlPasswordTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
            SqlPasswordTextBox.SetChangedSinceEnter(false);
            SqlPasswordTextBox.Location = new Point(143, 145);
            SqlPasswordTextBox.Margin = new Padding(2);
            SqlPasswordTextBox.MaxLength = 32;
            SqlPasswordTextBox.Name = StringTable.aSD();
            SqlPasswordTextBox.SetLastSelectionStart(0);
            SqlPasswordTextBox.SetLastSelectionLength(0);
            SqlPasswordTextBox.Size = new Size(149, 22);
            SqlPasswordTextBox.TabIndex = 14;
            SqlPasswordTextBox.SetStoredTag(StringTable.GetText4());
            SqlPasswordTextBox.UseSystemPasswordChar = true;
            SqlPasswordTextBox.WordWrap = false;
            SqlPasswordLabel.SetAppendTitleSuffix(true);
            SqlPasswordLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlPasswordLabel.Location = new Point(11, 148);
            SqlPasswordLabel.Margin = new Padding(2);
            SqlPasswordLabel.Name = StringTable.aSd();
            SqlPasswordLabel.SetLeftOffset(0);
            SqlPasswordLabel.SetWidthOffset(0);
            SqlPasswordLabel.Size = new Size(128, 22);
            SqlPasswordLabel.TabIndex = 13;
            SqlPasswordLabel.Text = StringTable.aCp();
            SqlPasswordLabel.SetHintText(StringTable.GetText4());
            SqlDatabaseLabel.SetAppendTitleSuffix(true);
            SqlDatabaseLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlDatabaseLabel.Location = new Point(11, 174);
            SqlDatabaseLabel.Margin = new Padding(2);
            SqlDatabaseLabel.Name = StringTable.aSE();
            SqlDatabaseLabel.SetLeftOffset(0);
            SqlDatabaseLabel.SetWidthOffset(0);
            SqlDatabaseLabel.Size = new Size(128, 22);
            SqlDatabaseLabel.TabIndex = 15;
            SqlDatabaseLabel.Text = StringTable.aSe();
            SqlDatabaseLabel.SetHintText(StringTable.GetText4());
            SqlDatabaseComboBox.SetEnabled(true);
            SqlDatabaseComboBox.BackColor = SystemColors.Window;
            SqlDatabaseComboBox.SetNormalBackColor(SystemColors.Window);
            SqlDatabaseComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            SqlDatabaseComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            SqlDatabaseComboBox.Enabled = false;
            SqlDatabaseComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlDatabaseComboBox.ForeColor = SystemColors.WindowText;
            SqlDatabaseComboBox.SetNormalForeColor(SystemColors.WindowText);
            SqlDatabaseComboBox.SetDisabledForeColor(SystemColors.WindowText);
            SqlDatabaseComboBox.FormattingEnabled = true;
            SqlDatabaseComboBox.SetOwnerDrawEnabled(false);
            SqlDatabaseComboBox.Location = new Point(143, 171);
            SqlDatabaseComboBox.Margin = new Padding(2);
            SqlDatabaseComboBox.MaxLength = 32;
            SqlDatabaseComboBox.Name = StringTable.aSF();
            SqlDatabaseComboBox.SetLeftOffset(0);
            SqlDatabaseComboBox.SetWidthOffset(0);
            SqlDatabaseComboBox.Size = new Size(175, 26);
            SqlDatabaseComboBox.TabIndex = 17;
            SqlDatabaseComboBox.SetStoredText(StringTable.GetText4());
            SqlDefaultPortLabel.SetAppendTitleSuffix(true);
            SqlDefaultPortLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SqlDefaultPortLabel.Location = new Point(223, 96);
            SqlDefaultPortLabel.Margin = new Padding(2);
            SqlDefaultPortLabel.Name = StringTable.aSf();
            SqlDefaultPortLabel.SetLeftOffset(0);
            SqlDefaultPortLabel.SetWidthOffset(0);
            SqlDefaultPortLabel.Size = new Size(112, 22);
            SqlDefaultPortLabel.TabIndex = 19;
            SqlDefaultPortLabel.Text = StringTable.aSG();
            SqlDefaultPortLabel.SetHintText(StringTable.GetText4());
            SearchDatabaseButton.Armed = true;
            SearchDatabaseButton.ScalingEnabled = true;
            SearchDatabaseButton.BackColor = Color.Transparent;
            SearchDatabaseButton.Enabled = false;
            SearchDatabaseButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            SearchDatabaseButton.Image = AppResources.GetBitmap81();
            SearchDatabaseButton.Location = new Point(322, 171);
            SearchDatabaseButton.Margin = new Padding(2);
            SearchDatabaseButton.Name = StringTable.aSg();
            SearchDatabaseButton.LeftOffset = 0;
            SearchDatabaseButton.WidthOffset = 0;
            SearchDatabaseButton.Size = new Size(25, 25);
            SearchDatabaseButton.TabIndex = 26;
            SearchDatabaseButton.ToolTipText = StringTable.GetText4();
            SearchDatabaseButton.UseVisualStyleBackColor = false;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(390, 262);
            SetClientHeight(262);
            SetClientWidth(390);
            ControlBox = false;
            Controls.Add(SearchDatabaseButton);
            Controls.Add(SqlDefaultPortLabel);
            Controls.Add(SqlDatabaseComboBox);
            Controls.Add(SqlDatabaseLabel);
            Controls.Add(SqlPasswordTextBox);
            Controls.Add(SqlPasswordLabel);
            Controls.Add(SqlUserTextBox);
            Controls.Add(SqlUserLabel);
            Controls.Add(SqlPortTextBox);
            Controls.Add(SqlPortLabel);
            Controls.Add(SqlServerTextBox);
            Controls.Add(CancelButton);
            Controls.Add(OkButton);
            Controls.Add(SqlServerLabel);
            Controls.Add(HorizontalLine);
            Controls.Add(Description);
            Name = StringTable.aSH();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.aSh();
            ((System.ComponentModel.ISupportInitialize)HorizontalLine).EndInit();
            ResumeLayout(false);
        }

        internal virtual ScaledLabel Description
        {
            get
            {
                return this._description;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._description = value;
            }
        }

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

        internal virtual ScaledLabel SqlServerLabel
        {
            get
            {
                return this._sqlServerLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._sqlServerLabel = value;
            }
        }

        /// <summary>
        /// Detaches Button_OK_Click from the previous button and attaches it to the new one.
        /// Removing with a freshly made delegate works because delegates with the same target and
        /// method compare equal. A null value only unhooks. The Synchronized attribute makes the
        /// setter lock on the form instance.
        /// </summary>
        internal virtual ScalingButton OkButton
        {
            get
            {
                return this._okButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.Button_OK_Click);
                ScalingButton g = this._okButton;
                if (g != null)
                {
                    g.Click -= eventHandler;
                }
                this._okButton = value;
                g = this._okButton;
                if (g != null)
                {
                    g.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// The new modifier hides Form.CancelButton, so code that holds this form as a Form sees
        /// the base property rather than this button. The setter wires Button_Cancel_Click the same
        /// way OkButton wires its handler.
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
                EventHandler eventHandler = new EventHandler(this.Button_Cancel_Click);
                ScalingButton g = this._cancelButton;
                if (g != null)
                {
                    g.Click -= eventHandler;
                }
                this._cancelButton = value;
                g = this._cancelButton;
                if (g != null)
                {
                    g.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Each of the four connection text boxes hooks a TextChanged handler that clears the
        /// database list. Swapping the control here keeps that reset tied to whichever box is
        /// current.
        /// </summary>
        internal virtual OverwriteTextBox SqlServerTextBox
        {
            get
            {
                return this._sqlServerTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.TextBox_SQLServer_TextChanged);
                OverwriteTextBox t2 = this._sqlServerTextBox;
                if (t2 != null)
                {
                    t2.TextChanged -= eventHandler;
                }
                this._sqlServerTextBox = value;
                t2 = this._sqlServerTextBox;
                if (t2 != null)
                {
                    t2.TextChanged += eventHandler;
                }
            }
        }
        internal virtual OverwriteTextBox SqlPortTextBox
        {
            get
            {
                return this._sqlPortTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.TextBox_SQLPort_TextChanged);
                OverwriteTextBox t2 = this._sqlPortTextBox;
                if (t2 != null)
                {
                    t2.TextChanged -= eventHandler;
                }
                this._sqlPortTextBox = value;
                t2 = this._sqlPortTextBox;
                if (t2 != null)
                {
                    t2.TextChanged += eventHandler;
                }
            }
        }

        internal virtual ScaledLabel SqlPortLabel
        {
            get
            {
                return this._sqlPortLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._sqlPortLabel = value;
            }
        }

        internal virtual OverwriteTextBox SqlUserTextBox
        {
            get
            {
                return this._sqlUserTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.TextBox_SQLUser_TextChanged);
                OverwriteTextBox t2 = this._sqlUserTextBox;
                if (t2 != null)
                {
                    t2.TextChanged -= eventHandler;
                }
                this._sqlUserTextBox = value;
                t2 = this._sqlUserTextBox;
                if (t2 != null)
                {
                    t2.TextChanged += eventHandler;
                }
            }
        }

        internal virtual ScaledLabel SqlUserLabel
        {
            get
            {
                return this._sqlUserLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._sqlUserLabel = value;
            }
        }

        internal virtual OverwriteTextBox SqlPasswordTextBox
        {
            get
            {
                return this._sqlPasswordTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.TextBox_SQLPassword_TextChanged);
                OverwriteTextBox t2 = this._sqlPasswordTextBox;
                if (t2 != null)
                {
                    t2.TextChanged -= eventHandler;
                }
                this._sqlPasswordTextBox = value;
                t2 = this._sqlPasswordTextBox;
                if (t2 != null)
                {
                    t2.TextChanged += eventHandler;
                }
            }
        }

        internal virtual ScaledLabel SqlPasswordLabel
        {
            get
            {
                return this._sqlPasswordLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._sqlPasswordLabel = value;
            }
        }

        internal virtual ScaledLabel SqlDatabaseLabel
        {
            get
            {
                return this._sqlDatabaseLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._sqlDatabaseLabel = value;
            }
        }

        /// <summary>
        /// One delegate is hooked to both SelectedIndexChanged and TextChanged, so picking an item
        /// and typing a name both re-run CheckConnection. For that reason the setter has to remove
        /// it from both events on the old box.
        /// </summary>
        internal virtual StyledComboBox SqlDatabaseComboBox
        {
            get
            {
                return this._sqlDatabaseComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.ComboBox_SQLDatabase_SelectedIndexChanged);
                StyledComboBox h = this._sqlDatabaseComboBox;
                if (h != null)
                {
                    h.SelectedIndexChanged -= eventHandler;
                    h.TextChanged -= eventHandler;
                }
                this._sqlDatabaseComboBox = value;
                h = this._sqlDatabaseComboBox;
                if (h != null)
                {
                    h.SelectedIndexChanged += eventHandler;
                    h.TextChanged += eventHandler;
                }
            }
        }

        internal virtual ScaledLabel SqlDefaultPortLabel
        {
            get
            {
                return this._sqlDefaultPortLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._sqlDefaultPortLabel = value;
            }
        }

        internal virtual ScalingButton SearchDatabaseButton
        {
            get
            {
                return this._searchDatabaseButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.Button_SearchDatabase_Click);
                ScalingButton g = this._searchDatabaseButton;
                if (g != null)
                {
                    g.Click -= eventHandler;
                }
                this._searchDatabaseButton = value;
                g = this._searchDatabaseButton;
                if (g != null)
                {
                    g.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// The Load handler runs before the form is first displayed, by which time
        /// InitializeComponent has built the controls it touches.
        /// </summary>
        public DatabaseSettingsForm()
        {
            Load += Dialog_SQLServerConnect_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Each getter returns its control's raw text at the time of the call, with no trimming or
        /// parsing. The values match what Button_OK_Click tested only when read after the dialog
        /// closed with OK, since the boxes stay editable until then.
        /// </summary>
        [SpecialName]
        public string GetServer()
        {
            string result = SqlServerTextBox.Text;
            return result;
        }

        [SpecialName]
        public string GetDatabase()
        {
            string result = SqlDatabaseComboBox.Text;
            return result;
        }

        [SpecialName]
        public string GetUser()
        {
            string result = SqlUserTextBox.Text;
            return result;
        }

        [SpecialName]
        public string GetPassword()
        {
            string result = SqlPasswordTextBox.Text;
            return result;
        }
        /// <summary>
        /// Returns the port as typed text, not as a number. The click handlers convert it with
        /// Conversions.ToUInteger, and a caller needing a number has to do the same.
        /// </summary>
        [SpecialName]
        public string GetPort()
        {
            string result = SqlPortTextBox.Text;
            return result;
        }
        /// <summary>
        /// flag governs the search button and flag2 governs OK. A failing connection field clears
        /// both flags, while an empty database name clears only flag2. Example: with server, user
        /// and password filled and port "12a", IsNumeric fails and both buttons disable. With port
        /// "12" and an empty database name, search enables and OK stays disabled. An empty port
        /// fails IsNumeric as well, so the length check and the numeric check overlap.
        /// </summary>
        private void CheckConnection()
        {
            bool flag = true;
            bool flag2 = true;
            if (SqlServerTextBox.Text.Length == 0)
            {
                flag = false;
                flag2 = false;
            }
            if (SqlPortTextBox.Text.Length == 0)
            {
                flag = false;
                flag2 = false;
            }
            // IsNumeric also accepts text such as "-1", which Conversions.ToUInteger then rejects.
            // The click handlers catch that case and show the connection error.
            if (!Versioned.IsNumeric(SqlPortTextBox.Text))
            {
                flag = false;
                flag2 = false;
            }
            if (SqlUserTextBox.Text.Length == 0)
            {
                flag = false;
                flag2 = false;
            }
            if (SqlPasswordTextBox.Text.Length == 0)
            {
                flag = false;
                flag2 = false;
            }
            if (SqlDatabaseComboBox.Text.Length == 0)
            {
                flag2 = false;
            }
            if (flag)
            {
                SearchDatabaseButton.Enabled = true;
            }
            else
            {
                SearchDatabaseButton.Enabled = false;
            }
            if (flag2)
            {
                OkButton.Enabled = true;
            }
            else
            {
                OkButton.Enabled = false;
            }
        }
        /// <summary>
        /// Normal casing on all four boxes turns off the upper-case casing the port box received in
        /// InitializeComponent. Focus then puts the caret in the server box.
        /// </summary>
        private void Dialog_SQLServerConnect_Load(object sender, EventArgs e)
        {
            SqlServerTextBox.CharacterCasing = CharacterCasing.Normal;
            SqlPortTextBox.CharacterCasing = CharacterCasing.Normal;
            SqlUserTextBox.CharacterCasing = CharacterCasing.Normal;
            SqlPasswordTextBox.CharacterCasing = CharacterCasing.Normal;
            SqlServerTextBox.Focus();
        }
        /// <summary>
        /// Each of the four connection handlers empties and disables the database list before
        /// re-checking. This way names fetched with earlier settings can't be chosen, and the list
        /// returns only through Button_SearchDatabase_Click.
        /// </summary>
        private void TextBox_SQLServer_TextChanged(object sender, EventArgs e)
        {
            SqlDatabaseComboBox.Items.Clear();
            SqlDatabaseComboBox.Enabled = false;
            CheckConnection();
        }

        private void TextBox_SQLPort_TextChanged(object sender, EventArgs e)
        {
            SqlDatabaseComboBox.Items.Clear();
            SqlDatabaseComboBox.Enabled = false;
            CheckConnection();
        }

        private void TextBox_SQLUser_TextChanged(object sender, EventArgs e)
        {
            SqlDatabaseComboBox.Items.Clear();
            SqlDatabaseComboBox.Enabled = false;
            CheckConnection();
        }

        private void TextBox_SQLPassword_TextChanged(object sender, EventArgs e)
        {
            SqlDatabaseComboBox.Items.Clear();
            SqlDatabaseComboBox.Enabled = false;
            CheckConnection();
        }

        /// <summary>
        /// A change of selection or of the combo box text re-checks here, so typing a new name can
        /// enable OK.
        /// </summary>
        private void ComboBox_SQLDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckConnection();
        }
        /// <summary>
        /// Builds a connection string from the four boxes without a database, opens it and reads
        /// the query's first column into the combo box. A port that won't convert to an unsigned
        /// integer sets flag and skips Open, so it ends in the same error box as a failed Open. An
        /// empty result disposes the connection and returns with the list still disabled. Otherwise
        /// the first item is selected, which raises SelectedIndexChanged, re-runs CheckConnection
        /// and can enable OK.
        /// </summary>
        private void Button_SearchDatabase_Click(object sender, EventArgs e)
        {
            MySqlConnectionStringBuilder mySqlConnectionStringBuilder = new MySqlConnectionStringBuilder();
            MySqlConnection mySqlConnection = new MySqlConnection();
            MySqlCommand mySqlCommand = new MySqlCommand();
            bool flag = false;
            mySqlConnectionStringBuilder.Clear();
            mySqlConnectionStringBuilder.Server = SqlServerTextBox.Text;
            try
            {
                mySqlConnectionStringBuilder.Port = Conversions.ToUInteger(SqlPortTextBox.Text);
            }
            catch (Exception)
            {
                flag = true;
            }
            mySqlConnectionStringBuilder.UserID = SqlUserTextBox.Text;
            mySqlConnectionStringBuilder.Password = SqlPasswordTextBox.Text;
            mySqlConnectionStringBuilder.CharacterSet = StringTable.qI();
            mySqlConnectionStringBuilder.ConnectionProtocol = MySqlConnectionProtocol.Sockets;
            mySqlConnectionStringBuilder.UseCompression = true;
            // GetConnectionString(true) keeps the password in the resulting string, and Open needs
            // it to authenticate.
            mySqlConnection.ConnectionString = mySqlConnectionStringBuilder.GetConnectionString(true);
            try
            {
                if (!flag)
                {
                    mySqlConnection.Open();
                }
            }
            catch (Exception)
            {
                mySqlConnection.Dispose();
                flag = true;
            }
            if (flag)
            {
                // Title and message come from Translator, keyed by this form's object path joined
                // to a string-table suffix. The same pair is shown for a bad port and for a failed
                // Open.
                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.oT(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aSI(), AppConfig.LastFileName);
                MessageBox.Show(message, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            mySqlCommand.CommandText = StringTable.aSi();
            mySqlCommand.Connection = mySqlConnection;
            MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
            if (!mySqlDataReader.HasRows)
            {
                mySqlConnection.Dispose();
                return;
            }
            while (mySqlDataReader.Read())
            {
                string databaseName = mySqlDataReader.GetString(0);
                // CompareString with TextCompare false is a binary comparison, so only an
                // upper-cased name equal character for character to one of the two table strings
                // is left out. Every other name is added.
                if (Operators.CompareString(databaseName.ToUpper(), StringTable.aSJ(), TextCompare: false) != 0 && Operators.CompareString(databaseName.ToUpper(), StringTable.aSj(), TextCompare: false) != 0)
                {
                    SqlDatabaseComboBox.Items.Add(databaseName);
                }
            }
            mySqlDataReader.Close();
            mySqlConnection.Dispose();
            if (SqlDatabaseComboBox.Items.Count > 0)
            {
                SqlDatabaseComboBox.SelectedIndex = 0;
            }
            SqlDatabaseComboBox.Enabled = true;
        }
        /// <summary>
        /// Repeats the search handler's connection setup, adding the database only when an item was
        /// picked from the list; a SelectedIndex below zero means the name was typed, and that sets
        /// flag2. A failed port conversion or Open shows the connection error and leaves the dialog
        /// open. Success disposes the connection and sets DialogResult to OK, which closes a dialog
        /// shown with ShowDialog.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            MySqlConnectionStringBuilder mySqlConnectionStringBuilder = new MySqlConnectionStringBuilder();
            MySqlConnection mySqlConnection = new MySqlConnection();
            MySqlCommand mySqlCommand = new MySqlCommand();
            bool flag = false;
            bool flag2 = false;
            mySqlConnectionStringBuilder.Clear();
            mySqlConnectionStringBuilder.Server = SqlServerTextBox.Text;
            try
            {
                mySqlConnectionStringBuilder.Port = Conversions.ToUInteger(SqlPortTextBox.Text);
            }
            catch (Exception)
            {
                flag = true;
            }
            mySqlConnectionStringBuilder.UserID = SqlUserTextBox.Text;
            mySqlConnectionStringBuilder.Password = SqlPasswordTextBox.Text;
            if (SqlDatabaseComboBox.SelectedIndex >= 0)
            {
                mySqlConnectionStringBuilder.Database = SqlDatabaseComboBox.Text;
            }
            else
            {
                flag2 = true;
            }
            mySqlConnectionStringBuilder.CharacterSet = StringTable.qI();
            mySqlConnectionStringBuilder.ConnectionProtocol = MySqlConnectionProtocol.Sockets;
            mySqlConnectionStringBuilder.UseCompression = true;
            mySqlConnection.ConnectionString = mySqlConnectionStringBuilder.GetConnectionString(true);
            try
            {
                if (!flag)
                {
                    mySqlConnection.Open();
                }
            }
            catch (Exception)
            {
                mySqlConnection.Dispose();
                flag = true;
            }
            if (flag)
            {
                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.oT(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aSI(), AppConfig.LastFileName);
                MessageBox.Show(message, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (flag2)
                {
                    // For a typed name the connection has no database, and the command text is two
                    // string-table parts around the name. IsPlainIdentifier runs first and
                    // short-circuits, so a name with other characters never reaches the server.
                    // The command must then report exactly one affected row, and an exception
                    // counts as zero. Either failure shows a message whose placeholder is replaced
                    // by the upper-cased name, e.g. "shop_data" becomes "SHOP_DATA", and keeps the
                    // dialog open.
                    mySqlCommand.CommandText = StringTable.aSK() + SqlDatabaseComboBox.Text + StringTable.Ka();
                    mySqlCommand.Connection = mySqlConnection;
                    if (!IsPlainIdentifier(SqlDatabaseComboBox.Text) || ExecuteNonQueryOrZero(mySqlCommand) != 1)
                    {
                        string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aSk(), AppConfig.LastFileName);
                        string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.abE(), StringTable.aSL(), AppConfig.LastFileName);
                        message = Strings.Replace(message, StringTable.aSl(), SqlDatabaseComboBox.Text.ToUpper());
                        MessageBox.Show(message, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        mySqlConnection.Dispose();
                        return;
                    }
                }
                mySqlConnection.Dispose();
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Setting DialogResult closes a modal dialog without touching the database. The getters
        /// still return whatever was typed.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Turns any exception from the command into 0. The OK handler treats that the same as a
        /// wrong row count, so server errors end in the same message box instead of escaping the
        /// click handler.
        /// </summary>
        private static int ExecuteNonQueryOrZero(MySqlCommand command)
        {
            try
            {
                return command.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Accepts a non-empty name made only of letters, digits, '_' and '$'. char.IsLetterOrDigit
        /// counts non-ASCII letters and digits too. For example, "shop_data" passes, "shop-data"
        /// fails at '-', and an empty or null name fails at once. The result decides whether a
        /// typed name is ever placed into command text.
        /// </summary>
        private static bool IsPlainIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '$')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
