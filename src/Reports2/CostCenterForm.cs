/*
 * Edits records of one table, keyed by the code in TextBox_CostCenter, inside a tab page whose six
 * toolbar flags drive the Edit, Delete, New, Save, Previous and Next buttons. Leaving the code box
 * runs Validating, which either loads the matching row into _Table for browsing or, after New,
 * starts a one-row _Table for an unused code. The two description boxes copy their text into row 0
 * of _Table when they validate, and Save writes that row with InsertRows or SaveTable after a
 * confirmation. The fields _Nuevo and _Cambiar carry the mode between handlers, and ActivarBotones
 * arms buttons from them and from the code box's state.
 */
namespace Reports2 {
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using App;
    using App.Controls;
    using Branches;
    using Localization;
    using Microsoft.VisualBasic;
    using DataAccess = Branches.StartupChecks.DataAccess;
    /// <summary>
    /// Row data lives in _Table, one record at a time; the rest is controls plus two mode flags.
    /// Every permission check goes through AppHelpers.SaveRecordWithDialog with StringTable.LT()
    /// and _Flujo.Title, and the action stops when that call returns false.
    /// </summary>
    [DesignerGenerated()]
    public class CostCenterForm : FileDropControl {
        /// <summary>
        /// Only Dispose reads this container. InitializeComponent does not assign it, and Dispose
        /// disposes it only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing fields for the control properties below. InitializeComponent assigns through the
        /// properties, whose setters attach the event handlers, so writing these fields directly
        /// would leave a control with no handlers.
        /// </summary>
        private OverwriteTextBox _TextBox_CostCDescription;
        private ScaledLabel _Label_CostCDescription;
        private ScalingButton _Button_Save;
        private ScaledLabel _Label_CostDescription;
        private OverwriteTextBox _TextBox_CostDescription;
        private ScaledLabel _Label_CostCenter;
        private ScalingButton _Button_Next;
        private ScalingButton _Button_Previous;
        private ScalingButton _Button_Edit;
        private ScalingButton _Button_Delete;
        private ScalingButton _Button_New;
        private ScalingButton _Button_SearchCostCenter;
        private OverwriteTextBox _TextBox_CostCenter;
        /// <summary>
        /// Working copy of the record being shown or edited. The constructor gives it columns but
        /// no rows, Posicionar_Datos replaces it with a query result, and TransaccionNueva clears
        /// it and adds one blank row. The description handlers, Delete, Edit and both save methods
        /// read or write Rows[0], so they need one of those loads to have left a row.
        /// </summary>
        private DataTable _Table;
        /// <summary>
        /// Set by New and cleared when Save finishes or when the code box is left empty in new
        /// mode; Button_Save_Click uses it to choose ActualizarDatos_Nuevo over
        /// ActualizarDatos_Modificar.
        /// </summary>
        private bool _Nuevo;
        /// <summary>
        /// Set once the description boxes are open for editing, by Edit or by a new code that
        /// passed validation, and cleared by Save. While it is set, the code box's Validating and
        /// ActivarBotones return without changing anything.
        /// </summary>
        private bool _Cambiar;
        /// <summary>
        /// Value of column StringTable.KK() captured when Edit is pressed.
        /// ActualizarDatos_Modificar compares the stored row against it before and after the
        /// confirmation, and every save from this form writes a new Utilities.CreateToken() value
        /// to that column, so a save of the same row by another instance of this form after Edit
        /// makes the compare fail.
        /// </summary>
        private string _CodigoCostoCentroAgrupacion;
        /// <summary>
        /// Hosting tab page. The constructor points its Session at this form; its Title goes to
        /// every permission check, and its flags enable the toolbar actions routed through
        /// OnSettingsApplied.
        /// </summary>
        private CustomTabPage _Flujo;
        /// <summary>
        /// Disposes the container only when called with disposing true rather than from a
        /// finalizer, and calls the base in finally so base cleanup still runs if that throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Creates the seven buttons, three text boxes and three labels and adds them under
        /// suspended layout. Each control is assigned through its property, so handlers are
        /// attached as it is created. Buttons get TabStop false, leaving Tab to move among the text
        /// boxes only. The code box takes at most 12 characters and each description 50, and all
        /// three force upper case as the user types.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            Button_SearchCostCenter = new ScalingButton();
            Button_New = new ScalingButton();
            Button_Edit = new ScalingButton();
            Button_Delete = new ScalingButton();
            Button_Next = new ScalingButton();
            Button_Previous = new ScalingButton();
            TextBox_CostCDescription = new OverwriteTextBox();
            Label_CostCDescription = new ScaledLabel();
            TextBox_CostCenter = new OverwriteTextBox();
            Label_CostCenter = new ScaledLabel();
            TextBox_CostDescription = new OverwriteTextBox();
            Label_CostDescription = new ScaledLabel();
            Button_Save = new ScalingButton();
            this.SuspendLayout();
            // Button_SearchCostCenter
            Button_SearchCostCenter.Armed = true;
            Button_SearchCostCenter.ScalingEnabled = true;
            Button_SearchCostCenter.BackColor = Color.Transparent;
            Button_SearchCostCenter.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_SearchCostCenter.Image = AppResources.GetBitmap81();
            Button_SearchCostCenter.Location = new Point(299, 22);
            Button_SearchCostCenter.Margin = new Padding(2);
            Button_SearchCostCenter.Name = StringTable.tC();
            Button_SearchCostCenter.LeftOffset = 0;
            Button_SearchCostCenter.WidthOffset = 0;
            Button_SearchCostCenter.Size = new Size(22, 22);
            Button_SearchCostCenter.TabIndex = 63;
            Button_SearchCostCenter.TabStop = false;
            Button_SearchCostCenter.ToolTipText = StringTable.C();
            Button_SearchCostCenter.UseVisualStyleBackColor = true;
            // Button_New
            Button_New.Armed = true;
            Button_New.ScalingEnabled = true;
            Button_New.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_New.Location = new Point(997, 591);
            Button_New.Margin = new Padding(2, 28, 2, 2);
            Button_New.Name = StringTable.sY();
            Button_New.LeftOffset = 200;
            Button_New.WidthOffset = 0;
            Button_New.Size = new Size(110, 24);
            Button_New.TabIndex = 62;
            Button_New.TabStop = false;
            Button_New.Text = StringTable.sy();
            Button_New.ToolTipText = StringTable.C();
            Button_New.UseVisualStyleBackColor = true;
            // Button_Edit
            Button_Edit.Armed = true;
            Button_Edit.ScalingEnabled = true;
            Button_Edit.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_Edit.Location = new Point(769, 591);
            Button_Edit.Margin = new Padding(2, 28, 2, 2);
            Button_Edit.Name = StringTable.sZ();
            Button_Edit.LeftOffset = 200;
            Button_Edit.WidthOffset = 0;
            Button_Edit.Size = new Size(110, 24);
            Button_Edit.TabIndex = 61;
            Button_Edit.TabStop = false;
            Button_Edit.Text = StringTable.sz();
            Button_Edit.ToolTipText = StringTable.C();
            Button_Edit.UseVisualStyleBackColor = true;
            // Button_Delete
            Button_Delete.Armed = true;
            Button_Delete.ScalingEnabled = true;
            Button_Delete.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_Delete.Location = new Point(883, 591);
            Button_Delete.Margin = new Padding(2, 28, 2, 2);
            Button_Delete.Name = StringTable.TA();
            Button_Delete.LeftOffset = 200;
            Button_Delete.WidthOffset = 0;
            Button_Delete.Size = new Size(110, 24);
            Button_Delete.TabIndex = 60;
            Button_Delete.TabStop = false;
            Button_Delete.Text = StringTable.Ta();
            Button_Delete.ToolTipText = StringTable.C();
            Button_Delete.UseVisualStyleBackColor = true;
            // Button_Next
            Button_Next.Armed = true;
            Button_Next.ScalingEnabled = true;
            Button_Next.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_Next.Location = new Point(125, 591);
            Button_Next.Margin = new Padding(2, 28, 2, 2);
            Button_Next.Name = StringTable.TB();
            Button_Next.LeftOffset = 0;
            Button_Next.WidthOffset = 0;
            Button_Next.Size = new Size(110, 24);
            Button_Next.TabIndex = 59;
            Button_Next.TabStop = false;
            Button_Next.Text = StringTable.Tb();
            Button_Next.ToolTipText = StringTable.C();
            Button_Next.UseVisualStyleBackColor = true;
            // Button_Previous
            Button_Previous.Armed = true;
            Button_Previous.ScalingEnabled = true;
            Button_Previous.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_Previous.Location = new Point(11, 591);
            Button_Previous.Margin = new Padding(2, 28, 2, 2);
            Button_Previous.Name = StringTable.TC();
            Button_Previous.LeftOffset = 0;
            Button_Previous.WidthOffset = 0;
            Button_Previous.Size = new Size(110, 24);
            Button_Previous.TabIndex = 58;
            Button_Previous.TabStop = false;
            Button_Previous.Text = StringTable.Tc();
            Button_Previous.ToolTipText = StringTable.C();
            Button_Previous.UseVisualStyleBackColor = true;
            // TextBox_CostCDescription
            TextBox_CostCDescription.SetEditable(true);
            TextBox_CostCDescription.BackColor = SystemColors.Window;
            TextBox_CostCDescription.SetDefaultBackColor(SystemColors.Window);
            TextBox_CostCDescription.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_CostCDescription.CharacterCasing = CharacterCasing.Upper;
            TextBox_CostCDescription.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TextBox_CostCDescription.ForeColor = SystemColors.WindowText;
            TextBox_CostCDescription.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_CostCDescription.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_CostCDescription.SetChangedSinceEnter(false);
            TextBox_CostCDescription.Location = new Point(175, 82);
            TextBox_CostCDescription.Margin = new Padding(2);
            TextBox_CostCDescription.MaxLength = 50;
            TextBox_CostCDescription.Name = StringTable.axc();
            TextBox_CostCDescription.SetLastSelectionStart(0);
            TextBox_CostCDescription.SetLastSelectionLength(0);
            TextBox_CostCDescription.Size = new Size(500, 22);
            TextBox_CostCDescription.TabIndex = 40;
            TextBox_CostCDescription.SetStoredTag(StringTable.C());
            TextBox_CostCDescription.WordWrap = false;
            // Label_CostCDescription
            Label_CostCDescription.SetAppendTitleSuffix(true);
            Label_CostCDescription.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_CostCDescription.Location = new Point(11, 85);
            Label_CostCDescription.Margin = new Padding(2);
            Label_CostCDescription.Name = StringTable.axD();
            Label_CostCDescription.SetLeftOffset(0);
            Label_CostCDescription.SetWidthOffset(0);
            Label_CostCDescription.Size = new Size(160, 22);
            Label_CostCDescription.TabIndex = 39;
            Label_CostCDescription.Text = StringTable.axd();
            Label_CostCDescription.SetHintText(StringTable.C());
            // TextBox_CostCenter
            TextBox_CostCenter.SetEditable(true);
            TextBox_CostCenter.BackColor = SystemColors.Window;
            TextBox_CostCenter.SetDefaultBackColor(SystemColors.Window);
            TextBox_CostCenter.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_CostCenter.CharacterCasing = CharacterCasing.Upper;
            TextBox_CostCenter.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TextBox_CostCenter.ForeColor = SystemColors.WindowText;
            TextBox_CostCenter.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_CostCenter.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_CostCenter.SetChangedSinceEnter(false);
            TextBox_CostCenter.Location = new Point(175, 22);
            TextBox_CostCenter.Margin = new Padding(2);
            TextBox_CostCenter.MaxLength = 12;
            TextBox_CostCenter.Name = StringTable.tA();
            TextBox_CostCenter.SetLastSelectionStart(0);
            TextBox_CostCenter.SetLastSelectionLength(0);
            TextBox_CostCenter.Size = new Size(120, 22);
            TextBox_CostCenter.TabIndex = 38;
            TextBox_CostCenter.SetStoredTag(StringTable.C());
            TextBox_CostCenter.WordWrap = false;
            // Label_CostCenter
            Label_CostCenter.SetAppendTitleSuffix(true);
            Label_CostCenter.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_CostCenter.Location = new Point(11, 25);
            Label_CostCenter.Margin = new Padding(2);
            Label_CostCenter.Name = StringTable.ta();
            Label_CostCenter.SetLeftOffset(0);
            Label_CostCenter.SetWidthOffset(0);
            Label_CostCenter.Size = new Size(160, 22);
            Label_CostCenter.TabIndex = 37;
            Label_CostCenter.Text = StringTable.axE();
            Label_CostCenter.SetHintText(StringTable.C());
            // TextBox_CostDescription
            TextBox_CostDescription.SetEditable(true);
            TextBox_CostDescription.BackColor = SystemColors.Window;
            TextBox_CostDescription.SetDefaultBackColor(SystemColors.Window);
            TextBox_CostDescription.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_CostDescription.CharacterCasing = CharacterCasing.Upper;
            TextBox_CostDescription.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TextBox_CostDescription.ForeColor = SystemColors.WindowText;
            TextBox_CostDescription.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_CostDescription.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_CostDescription.SetChangedSinceEnter(false);
            TextBox_CostDescription.Location = new Point(175, 52);
            TextBox_CostDescription.Margin = new Padding(2);
            TextBox_CostDescription.MaxLength = 50;
            TextBox_CostDescription.Name = StringTable.Ty();
            TextBox_CostDescription.SetLastSelectionStart(0);
            TextBox_CostDescription.SetLastSelectionLength(0);
            TextBox_CostDescription.Size = new Size(500, 22);
            TextBox_CostDescription.TabIndex = 36;
            TextBox_CostDescription.SetStoredTag(StringTable.C());
            TextBox_CostDescription.WordWrap = false;
            // Label_CostDescription
            Label_CostDescription.SetAppendTitleSuffix(true);
            Label_CostDescription.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label_CostDescription.Location = new Point(11, 55);
            Label_CostDescription.Margin = new Padding(2);
            Label_CostDescription.Name = StringTable.TZ();
            Label_CostDescription.SetLeftOffset(0);
            Label_CostDescription.SetWidthOffset(0);
            Label_CostDescription.Size = new Size(160, 22);
            Label_CostDescription.TabIndex = 35;
            Label_CostDescription.Text = StringTable.axe();
            Label_CostDescription.SetHintText(StringTable.C());
            // Button_Save
            Button_Save.Armed = true;
            Button_Save.ScalingEnabled = true;
            Button_Save.Font = new Font(StringTable.Cq(), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            Button_Save.Location = new Point(1111, 591);
            Button_Save.Margin = new Padding(2, 28, 2, 2);
            Button_Save.Name = StringTable.Te();
            Button_Save.LeftOffset = 200;
            Button_Save.WidthOffset = 0;
            Button_Save.Size = new Size(110, 24);
            Button_Save.TabIndex = 33;
            Button_Save.TabStop = false;
            Button_Save.Text = StringTable.TF();
            Button_Save.ToolTipText = StringTable.C();
            Button_Save.UseVisualStyleBackColor = true;
            // CostCenterForm
            this.Controls.Add(Button_SearchCostCenter);
            this.Controls.Add(Button_New);
            this.Controls.Add(Button_Edit);
            this.Controls.Add(Button_Delete);
            this.Controls.Add(Button_Next);
            this.Controls.Add(Button_Previous);
            this.Controls.Add(TextBox_CostCDescription);
            this.Controls.Add(Label_CostCDescription);
            this.Controls.Add(TextBox_CostCenter);
            this.Controls.Add(Label_CostCenter);
            this.Controls.Add(TextBox_CostDescription);
            this.Controls.Add(Label_CostDescription);
            this.Controls.Add(Button_Save);
            this.Name = StringTable.axF();
            this.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new Size(1232, 626);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Setting the control moves its Validating handler from the old box to the new one. That
        /// handler copies the text into column StringTable.Ux() of _Table row 0.
        /// </summary>
        internal virtual OverwriteTextBox TextBox_CostCDescription {
            get { return _TextBox_CostCDescription; }
            // Synchronized locks on this instance for the setter, so two threads cannot interleave
            // the detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // A new delegate instance can still remove the earlier subscription, because
                // delegates compare equal by target and method.
                CancelEventHandler validatingHandler = new CancelEventHandler(TextBox_CostCDescription_Validating);
                if (_TextBox_CostCDescription != null) {
                    _TextBox_CostCDescription.Validating -= validatingHandler;
                }
                _TextBox_CostCDescription = value;
                if (_TextBox_CostCDescription != null) {
                    _TextBox_CostCDescription.Validating += validatingHandler;
                }
            }
        }
        internal virtual ScaledLabel Label_CostCDescription {
            get { return _Label_CostCDescription; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_CostCDescription = value; }
        }
        /// <summary>
        /// Click runs Button_Save_Click, which chooses insert or update from _Nuevo.
        /// </summary>
        internal virtual ScalingButton Button_Save {
            get { return _Button_Save; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_Save_Click);
                if (_Button_Save != null) {
                    _Button_Save.Click -= clickHandler;
                }
                _Button_Save = value;
                if (_Button_Save != null) {
                    _Button_Save.Click += clickHandler;
                }
            }
        }
        internal virtual ScaledLabel Label_CostDescription {
            get { return _Label_CostDescription; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_CostDescription = value; }
        }
        /// <summary>
        /// Same handler swap as TextBox_CostCDescription, copying into column StringTable.UY()
        /// instead.
        /// </summary>
        internal virtual OverwriteTextBox TextBox_CostDescription {
            get { return _TextBox_CostDescription; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                CancelEventHandler validatingHandler = new CancelEventHandler(TextBox_CostDescription_Validating);
                if (_TextBox_CostDescription != null) {
                    _TextBox_CostDescription.Validating -= validatingHandler;
                }
                _TextBox_CostDescription = value;
                if (_TextBox_CostDescription != null) {
                    _TextBox_CostDescription.Validating += validatingHandler;
                }
            }
        }
        internal virtual ScaledLabel Label_CostCenter {
            get { return _Label_CostCenter; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_CostCenter = value; }
        }
        /// <summary>
        /// Next and Previous are wired the same way; ActivarBotones arms them only in its final
        /// branch.
        /// </summary>
        internal virtual ScalingButton Button_Next {
            get { return _Button_Next; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_Next_Click);
                if (_Button_Next != null) {
                    _Button_Next.Click -= clickHandler;
                }
                _Button_Next = value;
                if (_Button_Next != null) {
                    _Button_Next.Click += clickHandler;
                }
            }
        }
        internal virtual ScalingButton Button_Previous {
            get { return _Button_Previous; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_Previous_Click);
                if (_Button_Previous != null) {
                    _Button_Previous.Click -= clickHandler;
                }
                _Button_Previous = value;
                if (_Button_Previous != null) {
                    _Button_Previous.Click += clickHandler;
                }
            }
        }
        /// <summary>
        /// ActivarBotones arms Edit only in its final branch: not new, not editing, and a non-empty
        /// code that fails the IsDirty/IsTextSetByCode test.
        /// </summary>
        internal virtual ScalingButton Button_Edit {
            get { return _Button_Edit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_Edit_Click);
                if (_Button_Edit != null) {
                    _Button_Edit.Click -= clickHandler;
                }
                _Button_Edit = value;
                if (_Button_Edit != null) {
                    _Button_Edit.Click += clickHandler;
                }
            }
        }
        internal virtual ScalingButton Button_Delete {
            get { return _Button_Delete; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_Delete_Click);
                if (_Button_Delete != null) {
                    _Button_Delete.Click -= clickHandler;
                }
                _Button_Delete = value;
                if (_Button_Delete != null) {
                    _Button_Delete.Click += clickHandler;
                }
            }
        }
        internal virtual ScalingButton Button_New {
            get { return _Button_New; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_New_Click);
                if (_Button_New != null) {
                    _Button_New.Click -= clickHandler;
                }
                _Button_New = value;
                if (_Button_New != null) {
                    _Button_New.Click += clickHandler;
                }
            }
        }
        /// <summary>
        /// Also opened by Escape in the code box through TextBox_CostCenter_KeyPress.
        /// </summary>
        internal virtual ScalingButton Button_SearchCostCenter {
            get { return _Button_SearchCostCenter; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler clickHandler = new EventHandler(Button_SearchCostCenter_Click);
                if (_Button_SearchCostCenter != null) {
                    _Button_SearchCostCenter.Click -= clickHandler;
                }
                _Button_SearchCostCenter = value;
                if (_Button_SearchCostCenter != null) {
                    _Button_SearchCostCenter.Click += clickHandler;
                }
            }
        }
        /// <summary>
        /// Five handlers share the code box: Enter, TextChanged and Validated all recompute button
        /// states through ActivarBotones, KeyPress turns Escape into a search, and Validating loads
        /// or reserves the record for the typed code.
        /// </summary>
        internal virtual OverwriteTextBox TextBox_CostCenter {
            get { return _TextBox_CostCenter; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler enterHandler = new EventHandler(TextBox_CostCenter_Enter);
                KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(TextBox_CostCenter_KeyPress);
                EventHandler textChangedHandler = new EventHandler(TextBox_CostCenter_TextChanged);
                EventHandler validatedHandler = new EventHandler(TextBox_CostCenter_Validated);
                CancelEventHandler validatingHandler = new CancelEventHandler(TextBox_CostCenter_Validating);
                if (_TextBox_CostCenter != null) {
                    _TextBox_CostCenter.Enter -= enterHandler;
                    _TextBox_CostCenter.KeyPress -= keyPressHandler;
                    _TextBox_CostCenter.TextChanged -= textChangedHandler;
                    _TextBox_CostCenter.Validated -= validatedHandler;
                    _TextBox_CostCenter.Validating -= validatingHandler;
                }
                _TextBox_CostCenter = value;
                if (_TextBox_CostCenter != null) {
                    _TextBox_CostCenter.Enter += enterHandler;
                    _TextBox_CostCenter.KeyPress += keyPressHandler;
                    _TextBox_CostCenter.TextChanged += textChangedHandler;
                    _TextBox_CostCenter.Validated += validatedHandler;
                    _TextBox_CostCenter.Validating += validatingHandler;
                }
            }
        }
        /// <summary>
        /// Requires a non-null flujo, since its Session is set right away. Load is hooked before
        /// InitializeComponent runs.
        /// </summary>
        public CostCenterForm(CustomTabPage flujo) {
            base.Load += new System.EventHandler(Form_Load);
            // _Table gets the column layout built from StringTable.LT() but no rows, so the first
            // browse validation of a code never takes the unchanged-code shortcut and always
            // queries.
            _Table = DataAccess.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.LT()));
            _Nuevo = false;
            _Cambiar = false;
            _Flujo = null;
            InitializeComponent();
            _Flujo = flujo;
            _Flujo.Session = this;
        }
        /// <summary>
        /// Triggers a save attempt first. If Save is still armed afterwards, for example because
        /// the user chose Cancel in the confirmation and editing stays open, the drop is refused;
        /// otherwise the base class decides.
        /// </summary>
        public override bool CanAcceptDrop() {
            Button_Save.TryClick();
            bool withReturn = Button_Save.Armed;
            return (withReturn ? false : base.CanAcceptDrop());
        }
        /// <summary>
        /// Deletes the record for the typed code after three checks: permission, that the code
        /// exists, and that a count against StringTable.lT() for the same code is zero. The user
        /// then confirms, with No as the default. The delete filter takes the code from _Table row
        /// 0, so it needs the row loaded when the code was validated.
        /// </summary>
        private void Button_Delete_Click(object sender, EventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.LT(), StringTable.tz(), _Flujo.Title, true, true)) {
                return;
            }
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            // Name holds a count expression and Alias the filter; Alias joins the qualified
            // column, the fragment from CachedString215, the code passed through
            // DataAccess.EscapeValue, and CachedString216. Most lookups in this form build their
            // filter this way.
            modGeneralIden.Name = DataAccess.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
            // ScalarInteger is widened to decimal and compared with zero: any nonzero count means
            // the typed code exists, so the first branch handles an existing record and the else
            // branch one that is not there.
            if (decimal.Compare(new decimal(DataAccess.ScalarInteger(modGeneralIden)), decimal.Zero) != 0) {
                modGeneralIden.Reset();
                modGeneralIden.Title = StartupChecks.DataSource;
                modGeneralIden.Description = StartupChecks.SessionToken;
                modGeneralIden.Note = StringTable.lT();
                // This count goes against StringTable.lT() instead of StringTable.LT(), on the
                // same column name, with an extra StringTable.UC() argument to CountColumn. A
                // positive result stops the delete with a message and returns focus to the code
                // box.
                modGeneralIden.Name = DataAccess.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.lT(), StringTable.lu(), StringTable.UC());
                string @CaracterAscii = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.lT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
                modGeneralIden.Alias = @CaracterAscii;
                if (decimal.Compare(new decimal(DataAccess.ScalarInteger(modGeneralIden)), decimal.Zero) > 0) {
                    MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.axG(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                    TextBox_CostCenter.Focus();
                } else {
                    // YesNo with Button2 as default, so pressing Enter answers No and leaves the
                    // record in place.
                    DialogResult messageBoxResult = MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.axg(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.tz(), AppConfig.LastFileName), buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question, defaultButton: MessageBoxDefaultButton.Button2);
                    if (messageBoxResult == DialogResult.No) {
                        TextBox_CostCenter.Focus();
                        return;
                    }
                    // Here the filter ends with LoadString430 rather than CachedString216, and the
                    // code comes from _Table row 0, not the text box.
                    @CaracterAscii = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(_Table.Rows[0][StringTable.lu()].ToString()) + StringTable.LoadString430();
                    // Data access is wrapped by BeginBatch() before the call and RunBatch(DataSource) after it;
                    // the same bracket is used around every write in this form.
                    DataAccess.BeginBatch();
                    DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), @CaracterAscii);
                    DataAccess.RunBatch(StartupChecks.DataSource);
                    // After the delete the screen resets: descriptions locked and emptied, code
                    // box emptied. Emptying the text raises TextChanged, and ActivarBotones then
                    // leaves only Search and New armed.
                    Limpiar_Campos();
                    TextBox_CostCenter.Text = StringTable.GetText4();
                    TextBox_CostCenter.Focus();
                }
            } else {
                // Code not found: the text from StringTable.axf(), also used by Edit and
                // ActualizarDatos_Modificar, then the same reset as after a delete.
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.axf(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                Limpiar_Campos();
                TextBox_CostCenter.Text = StringTable.GetText4();
                TextBox_CostCenter.Focus();
            }
        }
        /// <summary>
        /// Switches the loaded record into edit mode once permission is granted and the code still
        /// exists; otherwise it shows the not-found message and resets the screen.
        /// </summary>
        private void Button_Edit_Click(object sender, EventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.LT(), StringTable.GetText101(), _Flujo.Title, true, true)) {
                return;
            }
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
            if (decimal.Compare(new decimal(DataAccess.ScalarInteger(modGeneralIden)), decimal.Zero) == 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Uf(), StringTable.axf(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Uf(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                Limpiar_Campos();
                TextBox_CostCenter.Text = StringTable.GetText4();
                TextBox_CostCenter.Focus();
            } else {
                // Snapshot taken before any edit; ActualizarDatos_Modificar checks the stored row
                // against it.
                _CodigoCostoCentroAgrupacion = _Table.Rows[0][StringTable.KK()].ToString();
                TextBox_CostCenter.SetEditable(false);
                Button_SearchCostCenter.Armed = false;
                TextBox_CostDescription.SetEditable(true);
                TextBox_CostCDescription.SetEditable(true);
                // _Cambiar goes true before focus moves, because leaving the code box fires its
                // Validating and Validated; with _Cambiar set, both return at once instead of
                // reloading the row or re-arming buttons.
                _Cambiar = true;
                TextBox_CostDescription.Focus();
                // Every button except Save is then disarmed and the alternate menu turned off, so
                // the only way forward is Save.
                Button_Previous.Armed = false;
                Button_Delete.Armed = false;
                Button_New.Armed = false;
                Button_Edit.Armed = false;
                Button_Next.Armed = false;
                Button_Save.Armed = true;
                SetAlternateMenuEnabled(false);
            }
        }
        /// <summary>
        /// Starts new mode. _Nuevo is set before the code box is emptied, so the TextChanged raised
        /// by that assignment makes ActivarBotones disarm every button, Search included; the user
        /// must type a code and leave the box.
        /// </summary>
        private void Button_New_Click(object sender, EventArgs e) {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.LT(), StringTable.Ug(), _Flujo.Title, true, true)) {
                return;
            }
            Limpiar_Campos();
            _Nuevo = true;
            // Reset so no snapshot from an earlier edit carries into the new record.
            _CodigoCostoCentroAgrupacion = StringTable.GetText4();
            TextBox_CostCenter.Text = StringTable.GetText4();
            TextBox_CostCenter.Focus();
        }
        /// <summary>
        /// Moves to the next code after the one typed in; Previous uses a different comparison
        /// fragment but is otherwise the same. Width 0 and Precision 1 are passed unchanged to
        /// DataAccess.ScalarText, which returns blank when there is no further record.
        /// </summary>
        private void Button_Next_Click(object sender, EventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString229() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
            modGeneralIden.Mapping = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Width = 0;
            modGeneralIden.Precision = 1;
            // An empty or all-blank result means no further code; the box keeps its text, gets
            // focus and has no selection.
            string @CaracterAscii = DataAccess.ScalarText(modGeneralIden);
            if (@CaracterAscii.Trim().Length == 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UH(), StringTable.axH(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UH(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                TextBox_CostCenter.Focus();
                TextBox_CostCenter.SelectionLength = 0;
                return;
            }
            // Otherwise the found code replaces the box text, the box gets focus, and the key
            // sequence from CachedString245 is sent to it, the same steps the search button takes
            // after a pick.
            TextBox_CostCenter.Text = @CaracterAscii;
            TextBox_CostCenter.Focus();
            SendKeys.Send(StringTable.CachedString245());
        }
        private void Button_Previous_Click(object sender, EventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString228() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
            modGeneralIden.Mapping = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Width = 0;
            modGeneralIden.Precision = 1;
            string @CaracterAscii = DataAccess.ScalarText(modGeneralIden);
            if (@CaracterAscii.Trim().Length == 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UI(), StringTable.axh(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UI(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                TextBox_CostCenter.Focus();
                TextBox_CostCenter.SelectionLength = 0;
                return;
            }
            // With _Nuevo and _Cambiar false, the new text raises TextChanged and ActivarBotones
            // re-evaluates; the row itself is loaded by the code box's Validating when focus
            // leaves it.
            TextBox_CostCenter.Text = @CaracterAscii;
            TextBox_CostCenter.Focus();
            SendKeys.Send(StringTable.CachedString245());
        }
        /// <summary>
        /// Runs the insert or update chosen by _Nuevo and reacts to the outcome. Saved, Discarded
        /// and Failed end editing: both flags are cleared and the row for the code in the box is
        /// reloaded silently, or the screen is cleared when none exists. Cancelled and Retry keep
        /// the flags and put the user back in the description box.
        /// </summary>
        private void Button_Save_Click(object sender, EventArgs e) {
            SaveOutcome resultado;
            if (_Nuevo) {
                resultado = ActualizarDatos_Nuevo(sender, e);
            } else {
                resultado = ActualizarDatos_Modificar(sender, e);
            }
            switch (resultado) {
                case SaveOutcome.Saved:
                case SaveOutcome.Discarded:
                case SaveOutcome.Failed:
                    // Flags are cleared before the reload and focus, so the Enter and TextChanged
                    // handlers that follow apply browse rules. Example: after New with an unused
                    // code, answering No gives Discarded; Posicionar_Datos(false) finds no row,
                    // shows nothing, and the screen is cleared with an empty code box.
                    _Nuevo = false;
                    _Cambiar = false;
                    if (!Posicionar_Datos(false)) {
                        Limpiar_Campos();
                        TextBox_CostCenter.Text = StringTable.GetText4();
                    }
                    TextBox_CostCenter.Focus();
                    break;
                case SaveOutcome.Cancelled:
                case SaveOutcome.Retry:
                    TextBox_CostDescription.Focus();
                    break;
            }
        }
        /// <summary>
        /// Updates the loaded row. It reads the stored row by the code in _Table row 0 and fails
        /// with a message if the row is gone or column StringTable.KK() no longer matches the Edit
        /// snapshot. After a Yes/No/Cancel confirmation it stamps the row and writes it with
        /// SaveTable inside a BeginBatch/RunBatch bracket.
        /// </summary>
        private SaveOutcome ActualizarDatos_Modificar(object sender, EventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.AllColumns();
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(_Table.Rows[0][StringTable.lu()].ToString()) + StringTable.CachedString216();
            modGeneralIden.Destination = StringTable.axI();
            DataTable tablaActual = DataAccess.QueryTable(modGeneralIden);
            if (tablaActual.Rows.Count == 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.axf(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            if (Operators.CompareString(tablaActual.Rows[0][StringTable.KK()].ToString(), _CodigoCostoCentroAgrupacion, false) != 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.axi(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            // Button3, Cancel, is the default, so Enter keeps editing (Cancelled) rather than
            // saving or discarding.
            DialogResult messageBoxResult = MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Uk(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.UK(), AppConfig.LastFileName), buttons: MessageBoxButtons.YesNoCancel, icon: MessageBoxIcon.Question, defaultButton: MessageBoxDefaultButton.Button3);
            if (messageBoxResult == DialogResult.Cancel) {
                return SaveOutcome.Cancelled;
            }
            if (messageBoxResult == DialogResult.No) {
                return SaveOutcome.Discarded;
            }
            // The row gets the time from DataAccess.ReadTimestamp in column StringTable.KL(),
            // AppConfig.AuthToken in StringTable.Kl(), and a new token in StringTable.KK(). These
            // go into _Table before the second check, but on Failed, Button_Save_Click calls
            // Posicionar_Datos, which replaces _Table.
            DateTime fechaServidor = DataAccess.ReadTimestamp();
            string codigoAgrupacion = Utilities.CreateToken();
            _Table.Rows[0][StringTable.KL()] = fechaServidor;
            _Table.Rows[0][StringTable.Kl()] = AppConfig.AuthToken;
            _Table.Rows[0][StringTable.KK()] = codigoAgrupacion;
            DataAccess.BeginBatch();
            // The group code is read again inside the transaction, because another user may have saved
            // (or deleted) the record while the confirm dialog was open.
            tablaActual = DataAccess.QueryTable(modGeneralIden);
            // The check compares the fresh read with the Edit snapshot, not with _Table, whose
            // column StringTable.KK() already holds the new token.
            if (tablaActual.Rows.Count == 0 || Operators.CompareString(tablaActual.Rows[0][StringTable.KK()].ToString(), _CodigoCostoCentroAgrupacion, false) != 0) {
                // RunBatch is still called on this path, matching the BeginBatch above, before the
                // message is shown.
                DataAccess.RunBatch(StartupChecks.DataSource);
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.axi(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            // SaveTable writes the whole _Table: the single row loaded by Posicionar_Datos, with
            // the description edits copied in by the Validating handlers.
            DataAccess.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), _Table);
            DataAccess.RunBatch(StartupChecks.DataSource);
            return SaveOutcome.Saved;
        }
        /// <summary>
        /// Inserts the row prepared in TextBox_CostCenter_Validating_TransaccionNueva. It counts
        /// rows with that code again, so a row added after the code was validated is caught here
        /// and reported with the same duplicate text. Then it confirms, stamps and calls
        /// InsertRows.
        /// </summary>
        private SaveOutcome ActualizarDatos_Nuevo(object sender, EventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(_Table.Rows[0][StringTable.lu()].ToString()) + StringTable.CachedString216();
            if (decimal.Compare(new decimal(DataAccess.ScalarInteger(modGeneralIden)), decimal.Zero) > 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.axJ(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            // Same three-way confirmation as the update path, with Cancel as the default.
            DialogResult messageBoxResult = MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.Uk(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.UK(), AppConfig.LastFileName), buttons: MessageBoxButtons.YesNoCancel, icon: MessageBoxIcon.Question, defaultButton: MessageBoxDefaultButton.Button3);
            if (messageBoxResult == DialogResult.Cancel) {
                return SaveOutcome.Cancelled;
            }
            if (messageBoxResult == DialogResult.No) {
                return SaveOutcome.Discarded;
            }
            // Same three stamps as ActualizarDatos_Modificar; the token written to column
            // StringTable.KK() is what a later Edit snapshots.
            DateTime fechaServidor = DataAccess.ReadTimestamp();
            string codigoAgrupacion = Utilities.CreateToken();
            _Table.Rows[0][StringTable.KL()] = fechaServidor;
            _Table.Rows[0][StringTable.Kl()] = AppConfig.AuthToken;
            _Table.Rows[0][StringTable.KK()] = codigoAgrupacion;
            DataAccess.BeginBatch();
            DataAccess.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), _Table);
            DataAccess.RunBatch(StartupChecks.DataSource);
            return SaveOutcome.Saved;
        }
        /// <summary>
        /// Checks permission first. On refusal it resets the menus and removes whichever tab is
        /// currently selected in the main form's desktop, then returns without setting up the form.
        /// Otherwise it enables the six toolbar flags, locks the description boxes and puts focus
        /// in the code box.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.LT(), StringTable.tU(), _Flujo.Title, true, true)) {
                base.ResetMenus();
                MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }
            Clear_Background();
            Limpiar_Campos();
            TextBox_CostCenter.Focus();
        }
        /// <summary>
        /// Routes the six toolbar actions enabled by Clear_Background to the matching buttons
        /// through TryClick; any other flag is ignored. Edit, Delete, New and Save map to Slot7
        /// through Slot10, Previous and Next to Slot16 and Slot17.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag movement) {
            switch (movement) {
                case CustomTabPage.TabPageFlag.Slot7:
                    Button_Edit.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot8:
                    Button_Delete.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot9:
                    Button_New.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot10:
                    Button_Save.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot16:
                    Button_Previous.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot17:
                    Button_Next.TryClick();
                    break;
            }
        }
        /// <summary>
        /// Enables exactly the six flags that OnSettingsApplied handles.
        /// </summary>
        private void Clear_Background() {
            _Flujo.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
            _Flujo.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
            _Flujo.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
            _Flujo.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
            _Flujo.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
            _Flujo.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
        }
        /// <summary>
        /// Resets editability, not data: both descriptions are emptied and locked, the code box
        /// unlocked and Search armed. It leaves the code box text, _Table and the mode flags alone,
        /// so callers empty the code box or clear _Table themselves where needed.
        /// </summary>
        private void Limpiar_Campos() {
            TextBox_CostDescription.Text = StringTable.GetText4();
            TextBox_CostCDescription.Text = StringTable.GetText4();
            TextBox_CostCenter.SetEditable(true);
            Button_SearchCostCenter.Armed = true;
            TextBox_CostDescription.SetEditable(false);
            TextBox_CostCDescription.SetEditable(false);
        }
        /// <summary>
        /// Loads the row for the code in the box into _Table and fills the description boxes from
        /// columns StringTable.UY() and StringTable.Ux(), after returning the controls to browse
        /// editability. _Table is replaced even when nothing matches, leaving zero rows.
        /// CreandoRegistro only decides whether a missing row is reported: true from browse
        /// validation, false from Button_Save_Click, whose own fallback clears the screen.
        /// </summary>
        private bool Posicionar_Datos(bool CreandoRegistro) {
            SchemaNode modGeneralIden = new SchemaNode();
            TextBox_CostCenter.SetEditable(true);
            Button_SearchCostCenter.Armed = true;
            TextBox_CostDescription.SetEditable(false);
            TextBox_CostCDescription.SetEditable(false);
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.AllColumns();
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
            modGeneralIden.Destination = StringTable.axj();
            _Table = DataAccess.QueryTable(modGeneralIden);
            if (_Table.Rows.Count == 0) {
                if (CreandoRegistro) {
                    MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Us(), StringTable.axK(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Us(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                }
                return false;
            }
            TextBox_CostDescription.Text = _Table.Rows[0][StringTable.UY()].ToString();
            TextBox_CostCDescription.Text = _Table.Rows[0][StringTable.Ux()].ToString();
            return true;
        }
        /// <summary>
        /// Opens CostCenterPicker modally. On Cancel focus returns to the box with no selection;
        /// otherwise the picked code goes into the box and the same key sequence as Next and
        /// Previous is sent. The picker is closed on both paths after its result is read.
        /// </summary>
        private void Button_SearchCostCenter_Click(object sender, EventArgs e) {
            CostCenterPicker modGet = new CostCenterPicker();
            if (modGet.ShowDialog() == DialogResult.Cancel) {
                modGet.Close();
                TextBox_CostCenter.Focus();
                TextBox_CostCenter.SelectionLength = 0;
                return;
            }
            TextBox_CostCenter.Text = modGet.SelectedCostCenter;
            modGet.Close();
            TextBox_CostCenter.Focus();
            SendKeys.Send(StringTable.CachedString245());
        }
        private void TextBox_CostCenter_Enter(object sender, EventArgs e) {
            ActivarBotones();
        }
        /// <summary>
        /// Escape, character 27, opens the search, and Handled stops the key from reaching the text
        /// box.
        /// </summary>
        private void TextBox_CostCenter_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 27) {
                Button_SearchCostCenter_Click(RuntimeHelpers.GetObjectValue(sender), e);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Arms buttons for four states, checked in order. New pending: everything off, including
        /// Search and the alternate menu. Editing: nothing changes, since Edit and TransaccionNueva
        /// set the buttons themselves. Empty code box: only Search and New. A code that is
        /// IsDirty() but not IsTextSetByCode(): only Search. Otherwise every button but Save, with
        /// the alternate menu on.
        /// </summary>
        private void ActivarBotones() {
            if (_Nuevo & !_Cambiar) {
                Button_SearchCostCenter.Armed = false;
                Button_Previous.Armed = false;
                Button_Delete.Armed = false;
                Button_Edit.Armed = false;
                Button_New.Armed = false;
                Button_Next.Armed = false;
                Button_Save.Armed = false;
                SetAlternateMenuEnabled(false);
                return;
            }
            if (_Cambiar) {
                return;
            }
            if (TextBox_CostCenter.Text.Length == 0) {
                Button_SearchCostCenter.Armed = true;
                Button_Previous.Armed = false;
                Button_Delete.Armed = false;
                Button_Edit.Armed = false;
                Button_New.Armed = true;
                Button_Next.Armed = false;
                Button_Save.Armed = false;
                SetAlternateMenuEnabled(false);
            } else if (TextBox_CostCenter.IsDirty() & !TextBox_CostCenter.IsTextSetByCode()) {
                Button_SearchCostCenter.Armed = true;
                Button_Previous.Armed = false;
                Button_Delete.Armed = false;
                Button_Edit.Armed = false;
                Button_New.Armed = false;
                Button_Next.Armed = false;
                Button_Save.Armed = false;
                SetAlternateMenuEnabled(false);
            } else {
                // Save stays disarmed here: in browse mode there is nothing to save until Edit or
                // New opens the descriptions.
                Button_SearchCostCenter.Armed = true;
                Button_Previous.Armed = true;
                Button_Delete.Armed = true;
                Button_Edit.Armed = true;
                Button_New.Armed = true;
                Button_Next.Armed = true;
                Button_Save.Armed = false;
                SetAlternateMenuEnabled(true);
            }
        }
        private void TextBox_CostCenter_TextChanged(object sender, EventArgs e) {
            ActivarBotones();
        }
        /// <summary>
        /// Validated runs after Validating has loaded, reserved or cleared the record, so the
        /// buttons reflect that result.
        /// </summary>
        private void TextBox_CostCenter_Validated(object sender, EventArgs e) {
            ActivarBotones();
        }
        /// <summary>
        /// Dispatches by mode: new pending goes to the new-record check, editing does nothing so
        /// focus can move between the boxes, and browsing goes to the lookup.
        /// </summary>
        private void TextBox_CostCenter_Validating(object sender, CancelEventArgs e) {
            if ((_Nuevo & !_Cambiar)) {
                TextBox_CostCenter_Validating_TransaccionNueva(RuntimeHelpers.GetObjectValue(sender), e);
                return;
            } else if (_Cambiar) {
                return;
            }
            TextBox_CostCenter_Validating_TransaccionModificar(RuntimeHelpers.GetObjectValue(sender), e);
        }
        /// <summary>
        /// Checks a code typed after New. Empty text leaves new mode. A code that already exists
        /// shows the duplicate message, empties the box and cancels, keeping focus in it. A free
        /// code becomes a one-row _Table holding the code in column StringTable.lu(), and the
        /// screen moves to editing the descriptions with Save armed.
        /// </summary>
        private void TextBox_CostCenter_Validating_TransaccionNueva(object sender, CancelEventArgs e) {
            SchemaNode modGeneralIden = new SchemaNode();
            if (TextBox_CostCenter.Text.Length == 0) {
                Limpiar_Campos();
                _Nuevo = false;
                return;
            }
            modGeneralIden.Reset();
            modGeneralIden.Title = StartupChecks.DataSource;
            modGeneralIden.Description = StartupChecks.SessionToken;
            modGeneralIden.Note = StringTable.LT();
            modGeneralIden.Name = DataAccess.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
            modGeneralIden.Alias = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + DataAccess.EscapeValue(TextBox_CostCenter.Text) + StringTable.CachedString216();
            if (decimal.Compare(new decimal(DataAccess.ScalarInteger(modGeneralIden)), decimal.Zero) > 0) {
                MessageBox.Show(text: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.axk(), StringTable.axJ(), AppConfig.LastFileName), caption: Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.axk(), StringTable.OM(), AppConfig.LastFileName), buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Hand, defaultButton: MessageBoxDefaultButton.Button1);
                // Emptying the text raises TextChanged while still in new mode, so every button
                // stays disarmed; e.Cancel keeps the user in the box.
                TextBox_CostCenter.Text = StringTable.GetText4();
                e.Cancel = true;
                return;
            }
            // Clear keeps the columns, so the added row has the full schema with only the code
            // filled; the description Validating handlers and the stamps in ActualizarDatos_Nuevo
            // fill the rest.
            _Table.Clear();
            _Table.Rows.Add();
            _Table.Rows[0][StringTable.lu()] = TextBox_CostCenter.Text;
            TextBox_CostCenter.SetEditable(false);
            Button_SearchCostCenter.Armed = false;
            TextBox_CostDescription.SetEditable(true);
            TextBox_CostCDescription.SetEditable(true);
            // Save is armed here directly, since ActivarBotones makes no change once _Cambiar is
            // set.
            Button_Save.Armed = true;
            _Cambiar = true;
            TextBox_CostDescription.Focus();
        }
        /// <summary>
        /// Looks up a code while browsing. Empty text clears the screen and _Table. If _Table holds
        /// exactly one row with the same code, compared by CompareString with text compare off,
        /// nothing is reloaded; entering and leaving the box on a loaded code runs no query.
        /// Otherwise Posicionar_Datos(true) loads it, and when nothing matches it has already shown
        /// its message, so the box is emptied and focus kept there.
        /// </summary>
        private void TextBox_CostCenter_Validating_TransaccionModificar(object sender, CancelEventArgs e) {
            if (TextBox_CostCenter.Text.Length == 0) {
                Limpiar_Campos();
                _Table.Clear();
                return;
            }
            if (_Table.Rows.Count == 1)
                if (Operators.CompareString(TextBox_CostCenter.Text, _Table.Rows[0][StringTable.lu()].ToString(), false) == 0)
                    return;
            if (!Posicionar_Datos(true)) {
                TextBox_CostCenter.Text = StringTable.GetText4();
                Limpiar_Campos();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Copies the text into column StringTable.UY() of row 0 each time the box is left and
        /// never cancels; it relies on _Table having a row.
        /// </summary>
        private void TextBox_CostDescription_Validating(object sender, CancelEventArgs e) {
            _Table.Rows[0][StringTable.UY()] = TextBox_CostDescription.Text;
        }
        /// <summary>
        /// Same as the handler above, for column StringTable.Ux().
        /// </summary>
        private void TextBox_CostCDescription_Validating(object sender, CancelEventArgs e) {
            _Table.Rows[0][StringTable.Ux()] = TextBox_CostCDescription.Text;
        }
        /// <summary>
        /// Button_Save_Click groups these into two reactions: Saved, Discarded and Failed end
        /// editing and reload, while Cancelled and Retry keep editing open.
        /// </summary>
        private enum SaveOutcome : int {
            Saved = 0,
            Discarded = 1,
            Cancelled = 2,
            Retry = 3,
            Failed = 4,
        }
    }
}
