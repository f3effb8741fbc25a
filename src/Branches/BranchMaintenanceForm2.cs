using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;

namespace Branches
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class BranchMaintenanceForm2 : FileDropControl
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Component Designer
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SetSearchBranchButton(new ScalingButton());
            SetNewButton(new ScalingButton());
            SetEditButton(new ScalingButton());
            SetDeleteButton(new ScalingButton());
            SetNextButton(new ScalingButton());
            SetPreviousButton(new ScalingButton());
            SetBranchCNameTextBox(new OverwriteTextBox());
            SetBranchCNameLabel(new ScaledLabel());
            SetBranchTextBox(new OverwriteTextBox());
            SetBranchLabel(new ScaledLabel());
            SetBranchNameTextBox(new OverwriteTextBox());
            SetBranchNameLabel(new ScaledLabel());
            SetSaveButton(new ScalingButton());
            SetAliasTextBox(new OverwriteTextBox());
            SetAliasLabel(new ScaledLabel());
            this.SuspendLayout();
            SearchBranchButton().Armed = true;
            SearchBranchButton().ScalingEnabled = true;
            SearchBranchButton().BackColor = System.Drawing.Color.Transparent;
            SearchBranchButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            SearchBranchButton().Image = AppResources.GetBitmap81();
            SearchBranchButton().Location = new System.Drawing.Point(267, 22);
            SearchBranchButton().Margin = new System.Windows.Forms.Padding(2);
            SearchBranchButton().Name = StringTable.SearchBranchButtonName();
            SearchBranchButton().LeftOffset = 0;
            SearchBranchButton().WidthOffset = 0;
            SearchBranchButton().Size = new System.Drawing.Size(22, 22);
            SearchBranchButton().TabIndex = 63;
            SearchBranchButton().TabStop = false;
            SearchBranchButton().ToolTipText = StringTable.GetText4();
            SearchBranchButton().UseVisualStyleBackColor = true;
            NewButton().Armed = true;
            NewButton().ScalingEnabled = true;
            NewButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            NewButton().Location = new System.Drawing.Point(997, 591);
            NewButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            NewButton().Name = StringTable.NewButtonName();
            NewButton().LeftOffset = 200;
            NewButton().WidthOffset = 0;
            NewButton().Size = new System.Drawing.Size(110, 24);
            NewButton().TabIndex = 62;
            NewButton().TabStop = false;
            NewButton().Text = StringTable.NewButtonText();
            NewButton().ToolTipText = StringTable.GetText4();
            NewButton().UseVisualStyleBackColor = true;
            EditButton().Armed = true;
            EditButton().ScalingEnabled = true;
            EditButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            EditButton().Location = new System.Drawing.Point(769, 591);
            EditButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            EditButton().Name = StringTable.EditButtonName();
            EditButton().LeftOffset = 200;
            EditButton().WidthOffset = 0;
            EditButton().Size = new System.Drawing.Size(110, 24);
            EditButton().TabIndex = 61;
            EditButton().TabStop = false;
            EditButton().Text = StringTable.EditButtonText();
            EditButton().ToolTipText = StringTable.GetText4();
            EditButton().UseVisualStyleBackColor = true;
            DeleteButton().Armed = true;
            DeleteButton().ScalingEnabled = true;
            DeleteButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            DeleteButton().Location = new System.Drawing.Point(883, 591);
            DeleteButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            DeleteButton().Name = StringTable.DeleteButtonName();
            DeleteButton().LeftOffset = 200;
            DeleteButton().WidthOffset = 0;
            DeleteButton().Size = new System.Drawing.Size(110, 24);
            DeleteButton().TabIndex = 60;
            DeleteButton().TabStop = false;
            DeleteButton().Text = StringTable.DeleteButtonText();
            DeleteButton().ToolTipText = StringTable.GetText4();
            DeleteButton().UseVisualStyleBackColor = true;
            NextButton().Armed = true;
            NextButton().ScalingEnabled = true;
            NextButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            NextButton().Location = new System.Drawing.Point(125, 591);
            NextButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            NextButton().Name = StringTable.NextButtonName();
            NextButton().LeftOffset = 0;
            NextButton().WidthOffset = 0;
            NextButton().Size = new System.Drawing.Size(110, 24);
            NextButton().TabIndex = 59;
            NextButton().TabStop = false;
            NextButton().Text = StringTable.NextButtonText();
            NextButton().ToolTipText = StringTable.GetText4();
            NextButton().UseVisualStyleBackColor = true;
            PreviousButton().Armed = true;
            PreviousButton().ScalingEnabled = true;
            PreviousButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            PreviousButton().Location = new System.Drawing.Point(11, 591);
            PreviousButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            PreviousButton().Name = StringTable.PreviousButtonName();
            PreviousButton().LeftOffset = 0;
            PreviousButton().WidthOffset = 0;
            PreviousButton().Size = new System.Drawing.Size(110, 24);
            PreviousButton().TabIndex = 58;
            PreviousButton().TabStop = false;
            PreviousButton().Text = StringTable.PreviousButtonText();
            PreviousButton().ToolTipText = StringTable.GetText4();
            PreviousButton().UseVisualStyleBackColor = true;
            BranchCNameTextBox().SetEditable(true);
            BranchCNameTextBox().BackColor = System.Drawing.SystemColors.Window;
            BranchCNameTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            BranchCNameTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            BranchCNameTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            BranchCNameTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BranchCNameTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            BranchCNameTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            BranchCNameTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            BranchCNameTextBox().SetChangedSinceEnter(false);
            BranchCNameTextBox().Location = new System.Drawing.Point(143, 82);
            BranchCNameTextBox().Margin = new System.Windows.Forms.Padding(2);
            BranchCNameTextBox().MaxLength = 50;
            BranchCNameTextBox().Name = StringTable.BranchCNameTextBoxName();
            BranchCNameTextBox().SetLastSelectionStart(0);
            BranchCNameTextBox().SetLastSelectionLength(0);
            BranchCNameTextBox().Size = new System.Drawing.Size(500, 22);
            BranchCNameTextBox().TabIndex = 40;
            BranchCNameTextBox().SetStoredTag(StringTable.GetText4());
            BranchCNameTextBox().WordWrap = false;
            BranchCNameLabel().SetAppendTitleSuffix(true);
            BranchCNameLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BranchCNameLabel().Location = new System.Drawing.Point(11, 85);
            BranchCNameLabel().Margin = new System.Windows.Forms.Padding(2);
            BranchCNameLabel().Name = StringTable.BranchCNameLabelName();
            BranchCNameLabel().SetLeftOffset(0);
            BranchCNameLabel().SetWidthOffset(0);
            BranchCNameLabel().Size = new System.Drawing.Size(128, 22);
            BranchCNameLabel().TabIndex = 39;
            BranchCNameLabel().Text = StringTable.BranchCNameLabelText();
            BranchCNameLabel().SetHintText(StringTable.GetText4());
            BranchTextBox().SetEditable(true);
            BranchTextBox().BackColor = System.Drawing.SystemColors.Window;
            BranchTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            BranchTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            BranchTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            BranchTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BranchTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            BranchTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            BranchTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            BranchTextBox().SetChangedSinceEnter(false);
            BranchTextBox().Location = new System.Drawing.Point(143, 22);
            BranchTextBox().Margin = new System.Windows.Forms.Padding(2);
            BranchTextBox().MaxLength = 12;
            BranchTextBox().Name = StringTable.BranchTextBoxName();
            BranchTextBox().SetLastSelectionStart(0);
            BranchTextBox().SetLastSelectionLength(0);
            BranchTextBox().Size = new System.Drawing.Size(120, 22);
            BranchTextBox().TabIndex = 38;
            BranchTextBox().SetStoredTag(StringTable.GetText4());
            BranchTextBox().WordWrap = false;
            BranchLabel().SetAppendTitleSuffix(true);
            BranchLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BranchLabel().Location = new System.Drawing.Point(11, 25);
            BranchLabel().Margin = new System.Windows.Forms.Padding(2);
            BranchLabel().Name = StringTable.BranchLabelName();
            BranchLabel().SetLeftOffset(0);
            BranchLabel().SetWidthOffset(0);
            BranchLabel().Size = new System.Drawing.Size(128, 22);
            BranchLabel().TabIndex = 37;
            BranchLabel().Text = StringTable.BranchLabelText();
            BranchLabel().SetHintText(StringTable.GetText4());
            BranchNameTextBox().SetEditable(true);
            BranchNameTextBox().BackColor = System.Drawing.SystemColors.Window;
            BranchNameTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            BranchNameTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            BranchNameTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            BranchNameTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BranchNameTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            BranchNameTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            BranchNameTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            BranchNameTextBox().SetChangedSinceEnter(false);
            BranchNameTextBox().Location = new System.Drawing.Point(143, 52);
            BranchNameTextBox().Margin = new System.Windows.Forms.Padding(2);
            BranchNameTextBox().MaxLength = 50;
            BranchNameTextBox().Name = StringTable.BranchNameTextBoxName();
            BranchNameTextBox().SetLastSelectionStart(0);
            BranchNameTextBox().SetLastSelectionLength(0);
            BranchNameTextBox().Size = new System.Drawing.Size(500, 22);
            BranchNameTextBox().TabIndex = 36;
            BranchNameTextBox().SetStoredTag(StringTable.GetText4());
            BranchNameTextBox().WordWrap = false;
            BranchNameLabel().SetAppendTitleSuffix(true);
            BranchNameLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BranchNameLabel().Location = new System.Drawing.Point(11, 55);
            BranchNameLabel().Margin = new System.Windows.Forms.Padding(2);
            BranchNameLabel().Name = StringTable.BranchNameLabelName();
            BranchNameLabel().SetLeftOffset(0);
            BranchNameLabel().SetWidthOffset(0);
            BranchNameLabel().Size = new System.Drawing.Size(128, 22);
            BranchNameLabel().TabIndex = 35;
            BranchNameLabel().Text = StringTable.BranchNameLabelText();
            BranchNameLabel().SetHintText(StringTable.GetText4());
            SaveButton().Armed = true;
            SaveButton().ScalingEnabled = true;
            SaveButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
            SaveButton().Location = new System.Drawing.Point(1111, 591);
            SaveButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            SaveButton().Name = StringTable.SaveButtonName();
            SaveButton().LeftOffset = 200;
            SaveButton().WidthOffset = 0;
            SaveButton().Size = new System.Drawing.Size(110, 24);
            SaveButton().TabIndex = 33;
            SaveButton().TabStop = false;
            SaveButton().Text = StringTable.SaveButtonText();
            SaveButton().ToolTipText = StringTable.GetText4();
            SaveButton().UseVisualStyleBackColor = true;
            AliasTextBox().SetEditable(true);
            AliasTextBox().BackColor = System.Drawing.SystemColors.Window;
            AliasTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
            AliasTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
            AliasTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            AliasTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            AliasTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
            AliasTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
            AliasTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
            AliasTextBox().SetChangedSinceEnter(false);
            AliasTextBox().Location = new System.Drawing.Point(143, 112);
            AliasTextBox().Margin = new System.Windows.Forms.Padding(2);
            AliasTextBox().MaxLength = 12;
            AliasTextBox().Name = StringTable.AliasTextBoxName();
            AliasTextBox().SetLastSelectionStart(0);
            AliasTextBox().SetLastSelectionLength(0);
            AliasTextBox().Size = new System.Drawing.Size(120, 22);
            AliasTextBox().TabIndex = 65;
            AliasTextBox().SetStoredTag(StringTable.GetText4());
            AliasTextBox().Visible = false;
            AliasTextBox().WordWrap = false;
            AliasLabel().SetAppendTitleSuffix(true);
            AliasLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            AliasLabel().Location = new System.Drawing.Point(11, 115);
            AliasLabel().Margin = new System.Windows.Forms.Padding(2);
            AliasLabel().Name = StringTable.AliasLabelName();
            AliasLabel().SetLeftOffset(0);
            AliasLabel().SetWidthOffset(0);
            AliasLabel().Size = new System.Drawing.Size(128, 22);
            AliasLabel().TabIndex = 64;
            AliasLabel().Text = StringTable.AliasLabelText();
            AliasLabel().SetHintText(StringTable.GetText4());
            AliasLabel().Visible = false;
            Controls.Add(AliasTextBox());
            Controls.Add(AliasLabel());
            Controls.Add(SearchBranchButton());
            Controls.Add(NewButton());
            Controls.Add(EditButton());
            Controls.Add(DeleteButton());
            Controls.Add(NextButton());
            Controls.Add(PreviousButton());
            Controls.Add(BranchCNameTextBox());
            Controls.Add(BranchCNameLabel());
            Controls.Add(BranchTextBox());
            Controls.Add(BranchLabel());
            Controls.Add(BranchNameTextBox());
            Controls.Add(BranchNameLabel());
            Controls.Add(SaveButton());
            Name = StringTable.BranchFormName();
            Padding = new System.Windows.Forms.Padding(9);
            WriteStoredOffsetY(200);
            Size = new System.Drawing.Size(1232, 626);
            ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_BranchCName")]
        private OverwriteTextBox _branchCNameTextBox;

        internal virtual OverwriteTextBox BranchCNameTextBox()
        {
            return _branchCNameTextBox;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchCNameTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = BranchCNameTextBox_Validating;
            if (_branchCNameTextBox != null)
            {
                _branchCNameTextBox.Validating -= handler;
            }

            _branchCNameTextBox = value;
            if (_branchCNameTextBox != null)
            {
                _branchCNameTextBox.Validating += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_BranchCName")]
        private ScaledLabel _branchCNameLabel;

        internal virtual ScaledLabel BranchCNameLabel()
        {
            return _branchCNameLabel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchCNameLabel(ScaledLabel value)
        {
            _branchCNameLabel = value;
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_Save")]
        private ScalingButton _saveButton;

        internal virtual ScalingButton SaveButton()
        {
            return _saveButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSaveButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(SaveButton_Click);

            if (_saveButton != null)
            {
                _saveButton.Click -= handler;
            }

            _saveButton = value;
            if (_saveButton != null)
            {
                _saveButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_BranchName")]
        private ScaledLabel _branchNameLabel;

        internal virtual ScaledLabel BranchNameLabel()
        {
            return _branchNameLabel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchNameLabel(ScaledLabel value)
        {
            _branchNameLabel = value;
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_BranchName")]
        private OverwriteTextBox _branchNameTextBox;

        internal virtual OverwriteTextBox BranchNameTextBox()
        {
            return _branchNameTextBox;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchNameTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = BranchNameTextBox_Validating;
            if (_branchNameTextBox != null)
            {
                _branchNameTextBox.Validating -= handler;
            }

            _branchNameTextBox = value;
            if (_branchNameTextBox != null)
            {
                _branchNameTextBox.Validating += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_Branch")]
        private ScaledLabel _branchLabel;

        internal virtual ScaledLabel BranchLabel()
        {
            return _branchLabel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchLabel(ScaledLabel value)
        {
            _branchLabel = value;
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_Next")]
        private ScalingButton _nextButton;

        internal virtual ScalingButton NextButton()
        {
            return _nextButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetNextButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(NextButton_Click);

            if (_nextButton != null)
            {
                _nextButton.Click -= handler;
            }

            _nextButton = value;
            if (_nextButton != null)
            {
                _nextButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_Previous")]
        private ScalingButton _previousButton;

        internal virtual ScalingButton PreviousButton()
        {
            return _previousButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPreviousButton(ScalingButton value)
        {
            EventHandler handler = PreviousButton_Click;

            if (_previousButton != null)
            {
                _previousButton.Click -= handler;
            }

            _previousButton = value;
            if (_previousButton != null)
            {
                _previousButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_Edit")]
        private ScalingButton _editButton;

        internal virtual ScalingButton EditButton()
        {
            return _editButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEditButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(EditButton_Click);

            if (_editButton != null)
            {
                _editButton.Click -= handler;
            }

            _editButton = value;
            if (_editButton != null)
            {
                _editButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_Delete")]
        private ScalingButton _deleteButton;

        internal virtual ScalingButton DeleteButton()
        {
            return _deleteButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetDeleteButton(ScalingButton value)
        {
            EventHandler handler = DeleteButton_Click;

            if (_deleteButton != null)
            {
                _deleteButton.Click -= handler;
            }

            _deleteButton = value;
            if (_deleteButton != null)
            {
                _deleteButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_New")]
        private ScalingButton _newButton;

        internal virtual ScalingButton NewButton()
        {
            return _newButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetNewButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(NewButton_Click);

            if (_newButton != null)
            {
                _newButton.Click -= handler;
            }

            _newButton = value;
            if (_newButton != null)
            {
                _newButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button_SearchBranch")]
        private ScalingButton _searchBranchButton;

        internal virtual ScalingButton SearchBranchButton()
        {
            return _searchBranchButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSearchBranchButton(ScalingButton value)
        {
            EventHandler handler = SearchBranchButton_Click;

            if (_searchBranchButton != null)
            {
                _searchBranchButton.Click -= handler;
            }

            _searchBranchButton = value;
            if (_searchBranchButton != null)
            {
                _searchBranchButton.Click += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_Branch")]
        private OverwriteTextBox _branchTextBox;

        internal virtual OverwriteTextBox BranchTextBox()
        {
            return _branchTextBox;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchTextBox(OverwriteTextBox value)
        {
            EventHandler enterHandler = BranchTextBox_Enter;
            System.Windows.Forms.KeyPressEventHandler keyPressHandler = new System.Windows.Forms.KeyPressEventHandler(BranchTextBox_KeyPress);
            EventHandler textChangedHandler = BranchTextBox_TextChanged;
            EventHandler validatedHandler = BranchTextBox_Validated;
            CancelEventHandler validatingHandler = BranchTextBox_Validating;

            if (_branchTextBox != null)
            {
                _branchTextBox.Enter -= enterHandler;
                _branchTextBox.KeyPress -= keyPressHandler;
                _branchTextBox.TextChanged -= textChangedHandler;
                _branchTextBox.Validated -= validatedHandler;
                _branchTextBox.Validating -= validatingHandler;
            }

            _branchTextBox = value;
            if (_branchTextBox != null)
            {
                _branchTextBox.Enter += enterHandler;
                _branchTextBox.KeyPress += keyPressHandler;
                _branchTextBox.TextChanged += textChangedHandler;
                _branchTextBox.Validated += validatedHandler;
                _branchTextBox.Validating += validatingHandler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_Alias")]
        private OverwriteTextBox _aliasTextBox;

        internal virtual OverwriteTextBox AliasTextBox()
        {
            return _aliasTextBox;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetAliasTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(AliasTextBox_Validating);

            if (_aliasTextBox != null)
            {
                _aliasTextBox.Validating -= handler;
            }

            _aliasTextBox = value;
            if (_aliasTextBox != null)
            {
                _aliasTextBox.Validating += handler;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label_Alias")]
        private ScaledLabel _aliasLabel;

        internal virtual ScaledLabel AliasLabel()
        {
            return _aliasLabel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetAliasLabel(ScaledLabel value)
        {
            _aliasLabel = value;
        }

        public BranchMaintenanceForm2(CustomTabPage tabPage)
        {
            Load += BranchMaintenanceForm2_Load;
            branchTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString226()));
            isAdding = false;
            isEditing = false;
            ownerTab = null;
            InitializeComponent();
            ownerTab = tabPage;
            ownerTab.Session = this;
        }

        public override bool CanAcceptDrop()
        {
            SaveButton().TryClick();
            if (SaveButton().Armed)
                return false;
            else
                return base.CanAcceptDrop();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.DeleteAction(), ownerTab.Title, true, true) == false)
                return;
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
            if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) == 0m)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteSection(), StringTable.BranchNotFoundMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClearFields();
                BranchTextBox().Text = StringTable.GetText4();
                BranchTextBox().Focus();
            }
            else
            {
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.BranchUsageTable();
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchUsageTable(), StringTable.CachedString227(), StringTable.BranchUsageFilter());
                string criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchUsageTable(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
                query.Alias = criteria;
                if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0m)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteSection(), StringTable.BranchInUseMessage(), AppConfig.LastFileName);
                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    BranchTextBox().Focus();
                }
                else
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteSection(), StringTable.DeleteAction(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DeleteSection(), StringTable.ConfirmDeleteMessage(), AppConfig.LastFileName);
                    System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                    if (answer == System.Windows.Forms.DialogResult.No)
                    {
                        BranchTextBox().Focus();
                    }
                    else
                    {
                        criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(branchTable.Rows[0][StringTable.CachedString227()].ToString()) + StringTable.LoadString430();
                        StartupChecks.ActiveStore.BeginBatch();
                        StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), criteria);
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        ClearFields();
                        BranchTextBox().Text = StringTable.GetText4();
                        BranchTextBox().Focus();
                    }
                }
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText101(), ownerTab.Title, true, true) == false)
                return;
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
            if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) == 0m)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.EditSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.EditSection(), StringTable.BranchNotFoundMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ClearFields();
                BranchTextBox().Text = StringTable.GetText4();
                BranchTextBox().Focus();
            }
            else
            {
                rowVersion = branchTable.Rows[0][StringTable.RowVersionColumn()].ToString();
                BranchTextBox().SetEditable(false);
                SearchBranchButton().Armed = false;
                BranchNameTextBox().SetEditable(true);
                BranchCNameTextBox().SetEditable(true);
                AliasTextBox().SetEditable(true);
                isEditing = true;
                BranchNameTextBox().Focus();
                PreviousButton().Armed = false;
                NextButton().Armed = false;
                EditButton().Armed = false;
                DeleteButton().Armed = false;
                NewButton().Armed = false;
                SaveButton().Armed = true;
                SetAlternateMenuEnabled(false);
            }
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.NewAction(), ownerTab.Title, true, true) == false)
                return;
            ClearFields();
            isAdding = true;
            rowVersion = StringTable.GetText4();
            BranchTextBox().Text = StringTable.GetText4();
            BranchTextBox().Focus();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Width = 0;
            query.Precision = 1;
            string code = StartupChecks.ActiveStore.ScalarText(query);
            if (code.Trim().Length == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NextSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NextSection(), StringTable.NoNextBranchMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                BranchTextBox().Focus();
                BranchTextBox().SelectionLength = 0;
            }
            else
            {
                BranchTextBox().Text = code;
                BranchTextBox().Focus();
                System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
            }
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Width = 0;
            query.Precision = 1;
            string code = StartupChecks.ActiveStore.ScalarText(query);
            if (code.Trim().Length == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.PreviousSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.PreviousSection(), StringTable.NoPreviousBranchMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                BranchTextBox().Focus();
                BranchTextBox().SelectionLength = 0;
            }
            else
            {
                BranchTextBox().Text = code;
                BranchTextBox().Focus();
                System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveResult result;
            if (isAdding)
                result = SaveNewBranch(sender, e);
            else
                result = SaveExistingBranch(sender, e);

            if (result == SaveResult.Saved)
            {
                isAdding = false;
                isEditing = false;
                if (!LoadBranch(false))
                {
                    ClearFields();
                    BranchTextBox().Text = StringTable.GetText4();
                }

                BranchTextBox().Focus();
            }
            else if (result == SaveResult.Discarded || result == SaveResult.Failed)
            {
                isAdding = false;
                isEditing = false;
                if (!LoadBranch(false))
                {
                    ClearFields();
                    BranchTextBox().Text = StringTable.GetText4();
                }

                BranchTextBox().Focus();
            }
            else if (result == SaveResult.Cancelled || result == SaveResult.Skipped)
            {
                BranchNameTextBox().Focus();
            }
        }

        private SaveResult SaveExistingBranch(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(branchTable.Rows[0][StringTable.CachedString227()].ToString()) + StringTable.CachedString216();
            query.Destination = StringTable.SaveQueryTarget();
            System.Data.DataTable current = StartupChecks.ActiveStore.QueryTable(query);
            if (current.Rows.Count == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.BranchNotFoundMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return SaveResult.Failed;
            }
            else if (current.Rows[0][StringTable.RowVersionColumn()].ToString() != (rowVersion ?? string.Empty))
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.RecordChangedMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return SaveResult.Failed;
            }
            else
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.SaveCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.ConfirmSaveMessage(), AppConfig.LastFileName);
                System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button3);
                if (answer == System.Windows.Forms.DialogResult.Cancel)
                {
                    return SaveResult.Cancelled;
                }
                else if (answer == System.Windows.Forms.DialogResult.No)
                {
                    return SaveResult.Discarded;
                }
                else
                {
                    System.DateTime modifiedAt = StartupChecks.ActiveStore.ReadTimestamp();
                    string newVersion = Utilities.CreateToken();
                    branchTable.Rows[0][StringTable.ModifiedTimeColumn()] = modifiedAt;
                    branchTable.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                    branchTable.Rows[0][StringTable.RowVersionColumn()] = newVersion;
                    StartupChecks.ActiveStore.BeginBatch();
                    // The row version is read again inside the transaction, because another user may have
                    // saved (or deleted) the branch while the confirm dialog was open.
                    current = StartupChecks.ActiveStore.QueryTable(query);
                    if (current.Rows.Count == 0 || current.Rows[0][StringTable.RowVersionColumn()].ToString() != (rowVersion ?? string.Empty))
                    {
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                        message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEditSection(), StringTable.RecordChangedMessage(), AppConfig.LastFileName);
                        System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return SaveResult.Failed;
                    }
                    StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), branchTable);
                    StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                    return SaveResult.Saved;
                }
            }
        }

        private SaveResult SaveNewBranch(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(branchTable.Rows[0][StringTable.CachedString227()].ToString()) + StringTable.CachedString216();
            if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0m)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveNewSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveNewSection(), StringTable.BranchExistsMessage(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return SaveResult.Failed;
            }
            else
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveNewSection(), StringTable.SaveCaption(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveNewSection(), StringTable.ConfirmSaveMessage(), AppConfig.LastFileName);
                System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button3);
                if (answer == System.Windows.Forms.DialogResult.Cancel)
                {
                    return SaveResult.Cancelled;
                }
                else if (answer == System.Windows.Forms.DialogResult.No)
                {
                    return SaveResult.Discarded;
                }
                else
                {
                    System.DateTime modifiedAt = StartupChecks.ActiveStore.ReadTimestamp();
                    string newVersion = Utilities.CreateToken();
                    branchTable.Rows[0][StringTable.ModifiedTimeColumn()] = modifiedAt;
                    branchTable.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                    branchTable.Rows[0][StringTable.RowVersionColumn()] = newVersion;
                    StartupChecks.ActiveStore.BeginBatch();
                    StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), branchTable);
                    StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                    return SaveResult.Saved;
                }
            }
        }

        private void SearchBranchButton_Click(object sender, EventArgs e)
        {
            ShowBranchSearch();
        }

        private void BranchMaintenanceForm2_Load(object sender, EventArgs e)
        {
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.ViewAction(), ownerTab.Title, true, true) == false)
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }
            EnableShortcuts();
            if (StartupChecks.IsSessionValid == true)
            {
                AliasLabel().Visible = true;
                AliasTextBox().Visible = true;
            }
            ClearFields();
            BranchTextBox().Focus();
        }

        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot7:
                    {
                        EditButton().TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot8:
                    {
                        DeleteButton().TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot9:
                    {
                        NewButton().TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot10:
                    {
                        SaveButton().TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot16:
                    {
                        PreviousButton().TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot17:
                    {
                        NextButton().TryClick();
                        break;
                    }
            }
        }

        private void EnableShortcuts()
        {
            ownerTab.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
            ownerTab.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
            ownerTab.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
            ownerTab.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
            ownerTab.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
            ownerTab.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
        }

        private void ClearFields()
        {
            BranchNameTextBox().Text = StringTable.GetText4();
            BranchCNameTextBox().Text = StringTable.GetText4();
            AliasTextBox().Text = StringTable.GetText4();
            BranchTextBox().SetEditable(true);
            SearchBranchButton().Armed = true;
            BranchNameTextBox().SetEditable(false);
            BranchCNameTextBox().SetEditable(false);
            AliasTextBox().SetEditable(false);
        }

        private bool LoadBranch(bool showError)
        {
            SchemaNode query = new SchemaNode();
            BranchTextBox().SetEditable(true);
            SearchBranchButton().Armed = true;
            BranchNameTextBox().SetEditable(false);
            BranchCNameTextBox().SetEditable(false);
            AliasTextBox().SetEditable(false);
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
            query.Destination = StringTable.LoadQueryTarget();
            branchTable = StartupChecks.ActiveStore.QueryTable(query);
            if (branchTable.Rows.Count == 0)
            {
                if (showError)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.LoadSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.LoadSection(), StringTable.BranchNotFoundOnLoadMessage(), AppConfig.LastFileName);
                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                return false;
            }
            else
            {
                BranchNameTextBox().Text = branchTable.Rows[0][StringTable.BranchNameColumn()].ToString();
                BranchCNameTextBox().Text = branchTable.Rows[0][StringTable.BranchCNameColumn()].ToString();
                AliasTextBox().Text = branchTable.Rows[0][StringTable.AliasColumn()].ToString();
                return true;
            }
        }

        private void ShowBranchSearch()
        {
            BranchSearchForm searchForm = new BranchSearchForm();
            if (searchForm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                searchForm.Close();
                BranchTextBox().Focus();
                BranchTextBox().SelectionLength = 0;
                return;
            }

            BranchTextBox().Text = searchForm.GetSelectedCode();
            searchForm.Close();
            BranchTextBox().Focus();
            System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
        }

        private void BranchTextBox_Enter(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void BranchTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)27))
            {
                ShowBranchSearch();
                e.Handled = true;
            }
        }

        private void UpdateButtonStates()
        {
            if (isAdding && !isEditing)
            {
                SearchBranchButton().Armed = false;
                PreviousButton().Armed = false;
                NextButton().Armed = false;
                EditButton().Armed = false;
                DeleteButton().Armed = false;
                NewButton().Armed = false;
                SaveButton().Armed = false;
                SetAlternateMenuEnabled(false);
            }
            else if (isEditing)
            {
            }
            else if (BranchTextBox().Text.Length == 0)
            {
                SearchBranchButton().Armed = true;
                PreviousButton().Armed = false;
                NextButton().Armed = false;
                EditButton().Armed = false;
                DeleteButton().Armed = false;
                NewButton().Armed = true;
                SaveButton().Armed = false;
                SetAlternateMenuEnabled(false);
            }
            else if (BranchTextBox().IsDirty() && !BranchTextBox().IsTextSetByCode())
            {
                SearchBranchButton().Armed = true;
                PreviousButton().Armed = false;
                NextButton().Armed = false;
                EditButton().Armed = false;
                DeleteButton().Armed = false;
                NewButton().Armed = false;
                SaveButton().Armed = false;
                SetAlternateMenuEnabled(false);
            }
            else
            {
                SearchBranchButton().Armed = true;
                PreviousButton().Armed = true;
                NextButton().Armed = true;
                EditButton().Armed = true;
                DeleteButton().Armed = true;
                NewButton().Armed = true;
                SaveButton().Armed = false;
                SetAlternateMenuEnabled(true);
            }
        }

        private void BranchTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void BranchTextBox_Validated(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        private void BranchTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isAdding && !isEditing)
            {
                ValidateNewBranchCode(sender, e);
            }
            else if (!isEditing)
            {
                ValidateExistingBranchCode(sender, e);
            }
        }

        private void ValidateNewBranchCode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SchemaNode query = new SchemaNode();
            if (BranchTextBox().Text.Length == 0)
            {
                ClearFields();
                isAdding = false;
            }
            else
            {
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.CachedString226();
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(BranchTextBox().Text) + StringTable.CachedString216();
                if (new decimal(StartupChecks.ActiveStore.ScalarInteger(query)) > 0m)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NewBranchSection(), StringTable.ErrorCaption(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NewBranchSection(), StringTable.BranchExistsMessage(), AppConfig.LastFileName);
                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    BranchTextBox().Text = StringTable.GetText4();
                    e.Cancel = true;
                }
                else
                {
                    branchTable.Clear();
                    branchTable.Rows.Add(new object[] {});
                    branchTable.Rows[0][StringTable.CachedString227()] = BranchTextBox().Text;
                    BranchTextBox().SetEditable(false);
                    SearchBranchButton().Armed = false;
                    BranchNameTextBox().SetEditable(true);
                    BranchCNameTextBox().SetEditable(true);
                    AliasTextBox().SetEditable(true);
                    SaveButton().Armed = true;
                    isEditing = true;
                    BranchNameTextBox().Focus();
                }
            }
        }

        private void ValidateExistingBranchCode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (BranchTextBox().Text.Length == 0)
            {
                ClearFields();
                branchTable.Clear();
            }
            else if (branchTable.Rows.Count == 1 && BranchTextBox().Text == branchTable.Rows[0][StringTable.CachedString227()].ToString())
            {
            }
            else if (!LoadBranch(true))
            {
                BranchTextBox().Text = StringTable.GetText4();
                ClearFields();
                e.Cancel = true;
            }
        }

        private void AliasTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            branchTable.Rows[0][StringTable.AliasColumn()] = AliasTextBox().Text;
        }

        private void BranchCNameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            branchTable.Rows[0][StringTable.BranchCNameColumn()] = BranchCNameTextBox().Text;
        }

        private void BranchNameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            branchTable.Rows[0][StringTable.BranchNameColumn()] = BranchNameTextBox().Text;
        }

        private enum SaveResult
        {
            Saved = 0,
            Discarded = 1,
            Cancelled = 2,
            Skipped = 3,
            Failed = 4
        }

        private string rowVersion;

        private System.Data.DataTable branchTable;
        private bool isAdding;
        private bool isEditing;
        private CustomTabPage ownerTab;
    }
}
