/*
 * Shows a small progress form that runs caller-supplied work on a BackgroundWorker while the
 * system default printer is switched for the run. The constructor records the current default
 * printer and the task kind. The Load handler sets the caption and starts the worker. DoWork
 * prepares the printer, reports 5 percent and calls the predicate set by SetPredicate.
 * ProgressChanged mirrors each percentage on the bar and the Windows taskbar, and
 * RunWorkerCompleted restores the printer and closes the form. The predicate can use
 * ResolveTempPath and the Excel and Word session classes, and SetPredicate and SetPrinterName must
 * be called before the form loads.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Taskbar;
using App;
using App.Controls;
using Localization;

namespace Reports2
{
    [DesignerGenerated]
    public class ProgressDialog : ScaledForm
    {
        /// <summary>
        /// Signature of the work run on the worker thread: it receives the task argument, this
        /// dialog and the worker, so it can report progress and poll cancellation. Returning false
        /// makes DoWork return before restoring the default printer.
        /// </summary>
        public delegate bool WorkerPredicate(object p0, ProgressDialog p1, BackgroundWorker p2);
        /// <summary>
        /// Only Pending is ever assigned in this class, by the constructor.
        /// </summary>
        public enum ProgressState
        {
            Pending = 0,
            Done = 1
        }

        /// <summary>
        /// The numeric values are only compared inside this class. Word and Excel drive the virtual
        /// printer setup, Idle switches to printerName, and every kind except Other picks its own
        /// caption template in ProgressDialog_Load.
        /// </summary>
        public enum TaskKind
        {
            None = 100,
            Idle = 101,
            Waiting = 102,
            Paused = 103,
            Word = 200,
            Excel = 201,
            Outlook = 301,
            Access = 900,
            PowerPoint = 901,
            Other = 999,
            /// <summary>
            /// These two are aliases with the same values as None and Idle, so every switch case
            /// for None or Idle also matches them.
            /// </summary>
            OpenWorkbook = None,
            PrintWorkbook = Idle
        }

        /// <summary>
        /// Runs a hidden Excel instance with alerts turned off and remembers its process, so Close2
        /// can restore the alert setting, quit the instance and kill the process if it is still
        /// listed.
        /// </summary>
        public class ExcelSession
        {
            private bool savedDisplayAlerts;
            /// <summary>
            /// Becomes null after Close2, so ExcelApp must not be used after closing.
            /// </summary>
            private Microsoft.Office.Interop.Excel.Application excelApp;
            /// <summary>
            /// Stays 0 when no matching process is found, and Close2 kills a process only if both
            /// its Id and its name match.
            /// </summary>
            private int processId;

            public ExcelSession()
            {
                // The time is taken before the instance is created, so only processes started at
                // or after this moment can be picked as the new one.
                DateTime now = DateAndTime.Now;
                long ticks = now.Ticks;
                this.excelApp = new Microsoft.Office.Interop.Excel.Application();
                Process[] processes = Process.GetProcesses();
                // An empty process list gives -1 here, and the loop then does not run.
                int num = checked((int)Conversions.ToLong(processes.Count<Process>() - 1));
                for (int index = 0; index <= num; ++index)
                {
                    // Reading StartTime can throw for processes this one cannot inspect, so the
                    // try sits inside the loop and a failure skips only that process.
                    try
                    {
                        bool flag;
                        if (Operators.CompareString(processes[index].ProcessName.ToUpper(), StringTable.Bbf(), false) == 0)
                        {
                            now = processes[index].StartTime;
                            flag = now.Ticks >= ticks;
                        }
                        else
                            flag = false;
                        // The first process whose name matches StringTable.Bbf() and which started
                        // at or after the recorded time is taken, and the search then stops.
                        if (flag)
                        {
                            this.processId = processes[index].Id;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception exception = ex;
                        ProjectData.ClearProjectError();
                    }
                }
                // The user's DisplayAlerts value is saved before it is turned off, so Close2 can
                // put it back.
                this.savedDisplayAlerts = this.ExcelApp.DisplayAlerts;
                this.excelApp.DisplayAlerts = false;
                this.excelApp.Visible = false;
            }

            public Microsoft.Office.Interop.Excel.Application ExcelApp
            {
                get
                {
                    return this.excelApp;
                }
            }

            /// <summary>
            /// Takes the process snapshot before Quit, so the tracked process is still in the list
            /// when it is looked up after Excel has been asked to quit.
            /// </summary>
            public void Close2()
            {
                Process[] processes = Process.GetProcesses();
                this.excelApp.DisplayAlerts = this.savedDisplayAlerts;
                this.excelApp.Quit();
                this.excelApp = (Microsoft.Office.Interop.Excel.Application)null;
                int num = checked(processes.Length - 1);
                for (int index = 0; index <= num; ++index)
                {
                    bool flag;
                    // The name is checked as well as the Id. This keeps an unrelated process that
                    // got the same Id from being killed.
                    if (processes[index].Id == this.processId)
                        flag = Operators.CompareString(processes[index].ProcessName.ToUpper(), StringTable.Bbf(), false) == 0;
                    else
                        flag = false;
                    if (flag)
                    {
                        processes[index].Kill();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Word counterpart of ExcelSession: starts a hidden Word instance, turns off alerts and
        /// as-you-type spelling and grammar checks, and tracks its process for Close3.
        /// </summary>
        public class WordSession
        {
            private Microsoft.Office.Interop.Word.WdAlertLevel savedDisplayAlerts;
            private bool savedCheckGrammar;
            private int processId;
            private bool savedCheckSpelling;
            private Microsoft.Office.Interop.Word.Application wordApp;

            public WordSession()
            {
                DateTime now = DateAndTime.Now;
                this.wordApp = new Microsoft.Office.Interop.Word.Application();
                Process[] processes = Process.GetProcesses();
                // The try wraps the whole loop here, so one failure while reading a process's
                // StartTime ends the search, and processId then stays 0.
                try
                {
                    int num = checked(processes.Count<Process>() - 1);
                    for (int index = 0; index <= num; ++index)
                    {
                        bool flag;
                        if (Operators.CompareString(processes[index].ProcessName.ToUpper(), StringTable.BbG(), false) == 0)
                            flag = DateTime.Compare(processes[index].StartTime, now) >= 0;
                        else
                            flag = false;
                        if (flag)
                        {
                            this.processId = processes[index].Id;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    ProjectData.ClearProjectError();
                }
                // The three user settings are saved before they are changed, so Close3 can restore
                // them.
                this.savedDisplayAlerts = this.wordApp.DisplayAlerts;
                this.savedCheckGrammar = this.wordApp.Options.CheckGrammarAsYouType;
                this.savedCheckSpelling = this.wordApp.Options.CheckSpellingAsYouType;
                this.WordApp.Options.CheckGrammarAsYouType = false;
                this.WordApp.Options.CheckSpellingAsYouType = false;
                this.wordApp.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;
                this.wordApp.Visible = false;
            }

            /// <summary>
            /// Restores the saved options before quitting and then kills the tracked process if it
            /// is still in the snapshot taken at entry. Missing.Value leaves the optional Quit
            /// arguments at Word's defaults.
            /// </summary>
            public void Close3()
            {
                Process[] processes = Process.GetProcesses();
                this.wordApp.Options.CheckSpellingAsYouType = this.savedCheckSpelling;
                this.wordApp.Options.CheckGrammarAsYouType = this.savedCheckGrammar;
                this.wordApp.DisplayAlerts = this.savedDisplayAlerts;
                object saveChanges = Missing.Value;
                object originalFormat = Missing.Value;
                object routeDocument = Missing.Value;
                ((Microsoft.Office.Interop.Word._Application)this.wordApp).Quit(ref saveChanges, ref originalFormat, ref routeDocument);
                this.wordApp = (Microsoft.Office.Interop.Word.Application)null;
                int num = checked(processes.Count<Process>() - 1);
                for (int index = 0; index <= num; ++index)
                {
                    bool flag;
                    if (processes[index].Id == this.processId)
                        flag = Operators.CompareString(processes[index].ProcessName.ToUpper(), StringTable.BbG(), false) == 0;
                    else
                        flag = false;
                    if (flag)
                    {
                        processes[index].Kill();
                        break;
                    }
                }
            }

            public Microsoft.Office.Interop.Word.Application WordApp
            {
                get
                {
                    return this.wordApp;
                }
            }
        }

        /// <summary>
        /// Designer-style container, released in Dispose.
        /// </summary>
        private IContainer components;
        [AccessedThroughProperty("ProgressBar_Complete")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ThemedProgressBar progressBarComplete;
        [AccessedThroughProperty("Button_Cancel")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton buttonCancel;
        [AccessedThroughProperty("BackgroundWorker_Progress")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.ComponentModel.BackgroundWorker backgroundWorkerProgress;
        [AccessedThroughProperty("Label_Description")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel labelDescription;
        /// <summary>
        /// System default printer captured at construction and put back by RestoreDefaultPrinter.
        /// </summary>
        private string defaultPrinter;
        /// <summary>
        /// Printer made default for TaskKind.Idle. It starts as the current default and is changed
        /// by SetPrinterName.
        /// </summary>
        private string printerName;
        private string outputExtension;
        /// <summary>
        /// Token-based file name given to the virtual printer, and the value ResolveTempPath waits
        /// to see in AppConfig.WarningMessage.
        /// </summary>
        private string outputName;
        private string virtualPrinterName;
        private TaskKind taskKind;
        private object taskArgument;
        private bool finished;
        private string documentTitle;
        private ProgressState state;
        /// <summary>
        /// Work run by DoWork. When null, DoWork only switches and restores the printer.
        /// </summary>
        private WorkerPredicate predicate;
        /// <summary>
        /// ANSI winspool call that writes the default printer name into the buffer. The int
        /// argument is passed in as the buffer size.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "GetDefaultPrinterA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern bool GetDefaultPrinter(StringBuilder p0, ref int p1);

        /// <summary>
        /// VBByRefStr passes the .NET string by reference as an ANSI buffer, which is why the
        /// fields are passed with ref.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinterA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern bool SetDefaultPrinter([MarshalAs(UnmanagedType.VBByRefStr)] ref string p0);

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.ProgressBar_Complete = new ThemedProgressBar();
            this.Button_Cancel = new ScalingButton();
            this.BackgroundWorker_Progress = new System.ComponentModel.BackgroundWorker();
            this.Label_Description = new ScaledLabel();
            this.SuspendLayout();
            this.ProgressBar_Complete.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ProgressBar_Complete.Location = new Point(11, 37);
            this.ProgressBar_Complete.Margin = new Padding(2);
            this.ProgressBar_Complete.Name = StringTable.aBM();
            this.ProgressBar_Complete.WriteStoredMarginX(0);
            this.ProgressBar_Complete.WriteStoredMarginY(0);
            this.ProgressBar_Complete.Size = new Size(400, 20);
            this.ProgressBar_Complete.TabIndex = 34;
            this.Button_Cancel.Armed = true;
            this.Button_Cancel.ScalingEnabled = true;
            this.Button_Cancel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
            this.Button_Cancel.Location = new Point(315, 87);
            this.Button_Cancel.Margin = new Padding(2, 28, 2, 2);
            this.Button_Cancel.Name = StringTable.SP();
            this.Button_Cancel.LeftOffset = 0;
            this.Button_Cancel.WidthOffset = 0;
            this.Button_Cancel.Size = new Size(96, 24);
            this.Button_Cancel.TabIndex = 33;
            this.Button_Cancel.Text = StringTable.kl();
            this.Button_Cancel.ToolTipText = StringTable.GetText4();
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.BackgroundWorker_Progress.WorkerReportsProgress = true;
            this.BackgroundWorker_Progress.WorkerSupportsCancellation = true;
            this.Label_Description.SetAppendTitleSuffix(true);
            this.Label_Description.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Label_Description.Location = new Point(11, 11);
            this.Label_Description.Margin = new Padding(2);
            this.Label_Description.Name = StringTable.aBm();
            this.Label_Description.SetLeftOffset(0);
            this.Label_Description.SetWidthOffset(0);
            this.Label_Description.Size = new Size(400, 22);
            this.Label_Description.TabIndex = 32;
            this.Label_Description.Text = StringTable.aBN();
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(422, 122);
            this.SetClientHeight(122);
            this.SetClientWidth(422);
            this.ControlBox = false;
            this.Controls.Add(this.ProgressBar_Complete);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Label_Description);
            this.Name = StringTable.asc();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.CachedString249();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The designer assigns these controls through the properties. The Cancel button and worker
        /// setters also move event handlers, so that path wires the events.
        /// </summary>
        internal virtual ThemedProgressBar ProgressBar_Complete
        {
            get
            {
                return this.progressBarComplete;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.progressBarComplete = value;
            }
        }

        internal virtual ScalingButton Button_Cancel
        {
            get
            {
                return this.buttonCancel;
            }
            // Unhooks the click handler from the old button before hooking it to the new one, so
            // no button ever fires Button_Cancel_Click twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.Button_Cancel_Click);
                ScalingButton g = this.buttonCancel;
                if (g != null)
                    g.Click -= eventHandler;
                this.buttonCancel = value;
                ScalingButton g1 = this.buttonCancel;
                if (g1 != null)
                    g1.Click += eventHandler;
            }
        }

        internal virtual BackgroundWorker BackgroundWorker_Progress
        {
            get
            {
                return this.backgroundWorkerProgress;
            }
            // Moves all three worker handlers from the old instance to the new one. A null value
            // only unhooks them.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkEventHandler = new DoWorkEventHandler(this.BackgroundWorker_Progress_DoWork);
                ProgressChangedEventHandler changedEventHandler = new ProgressChangedEventHandler(this.BackgroundWorker_Progress_ProgressChanged);
                RunWorkerCompletedEventHandler completedEventHandler = new RunWorkerCompletedEventHandler(this.BackgroundWorker_Progress_RunWorkerCompleted);
                BackgroundWorker backgroundWorker = this.backgroundWorkerProgress;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork -= doWorkEventHandler;
                    backgroundWorker.ProgressChanged -= changedEventHandler;
                    backgroundWorker.RunWorkerCompleted -= completedEventHandler;
                }
                this.backgroundWorkerProgress = value;
                BackgroundWorker backgroundWorker1 = this.backgroundWorkerProgress;
                if (backgroundWorker1 == null)
                    return;
                backgroundWorker1.DoWork += doWorkEventHandler;
                backgroundWorker1.ProgressChanged += changedEventHandler;
                backgroundWorker1.RunWorkerCompleted += completedEventHandler;
            }
        }

        internal virtual ScaledLabel Label_Description
        {
            get
            {
                return this.labelDescription;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this.labelDescription = value;
            }
        }

        /// <summary>
        /// InitializeComponent runs after the defaults are set and before title, kind and argument
        /// are stored. Nothing happens on the worker until the Load event starts it.
        /// </summary>
        public ProgressDialog(string title, TaskKind kind, object argument)
        {
            this.Load += new EventHandler(this.ProgressDialog_Load);
            this.defaultPrinter = GetDefaultPrinterName();
            this.printerName = GetDefaultPrinterName();
            this.outputExtension = StringTable.GetText4();
            this.outputName = StringTable.GetText4();
            this.virtualPrinterName = StringTable.GetText4();
            this.finished = false;
            this.state = ProgressState.Pending;
            this.predicate = (WorkerPredicate)null;
            this.InitializeComponent();
            this.documentTitle = title;
            this.taskKind = kind;
            this.taskArgument = RuntimeHelpers.GetObjectValue(argument);
        }

        /// <summary>
        /// Runs on the worker thread. The 5 percent report comes after the printer switch, so the
        /// bar moves only once the printer is ready.
        /// </summary>
        private void BackgroundWorker_Progress_DoWork(object Sender, DoWorkEventArgs e)
        {
            PrepareDefaultPrinter();
            this.BackgroundWorker_Progress.ReportProgress(5);
            try
            {
                // A false result returns at once and skips RestoreDefaultPrinter on this path.
                // RunWorkerCompleted restores the printer unless the bar stands at 98.
                if (this.predicate != null && !this.predicate(RuntimeHelpers.GetObjectValue(this.taskArgument), this, this.BackgroundWorker_Progress))
                    return;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
            RestoreDefaultPrinter();
        }

        /// <summary>
        /// Raised on the UI thread, so the bar and taskbar can be updated directly. The taskbar
        /// value is set against a maximum of 100, matching percentages.
        /// </summary>
        private void BackgroundWorker_Progress_ProgressChanged(object Sender, ProgressChangedEventArgs e)
        {
            this.ProgressBar_Complete.Value = e.ProgressPercentage;
            if (!TaskbarManager.IsPlatformSupported)
                return;
            TaskbarManager.Instance.SetProgressValue(e.ProgressPercentage, 100);
        }

        /// <summary>
        /// A bar value of exactly 98 leaves the switched printer as the default. For example, a
        /// predicate whose last report is 98 ends with the virtual printer still default, while one
        /// that ends at 100 is restored here.
        /// </summary>
        private void BackgroundWorker_Progress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.ProgressBar_Complete.Value != 98)
                RestoreDefaultPrinter();
            if (TaskbarManager.IsPlatformSupported)
                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress);
            this.Close();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The predicate or ResolveTempPath must poll
        /// it, and disabling the button keeps it from being clicked again meanwhile.
        /// </summary>
        private void Button_Cancel_Click(object Sender, EventArgs e)
        {
            this.BackgroundWorker_Progress.CancelAsync();
            this.Button_Cancel.Enabled = false;
        }

        /// <summary>
        /// Uses a 256-character buffer with its capacity as the size. The Boolean result is not
        /// checked, so the returned name is whatever the call wrote into the buffer.
        /// </summary>
        private string GetDefaultPrinterName()
        {
            StringBuilder stringBuilder = new StringBuilder(256);
            int capacity = stringBuilder.Capacity;
            GetDefaultPrinter(stringBuilder, ref capacity);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Takes effect only for TaskKind.Idle and only if called before the worker starts, because
        /// PrepareDefaultPrinter reads the field in DoWork.
        /// </summary>
        public void SetPrinterName(string value)
        {
            this.printerName = value;
        }

        /// <summary>
        /// Each case translates a key built from this form's object path with a per-kind default
        /// text and the last file name. For TaskKind.Other, str keeps its initial value.
        /// </summary>
        private void ProgressDialog_Load(object Sender, EventArgs e)
        {
            string str = StringTable.GetText4();
            switch (this.taskKind)
            {
                case TaskKind.None:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asd(), AppConfig.LastFileName);
                    break;
                case TaskKind.Idle:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asE(), AppConfig.LastFileName);
                    break;
                case TaskKind.Waiting:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.ase(), AppConfig.LastFileName);
                    break;
                case TaskKind.Paused:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asF(), AppConfig.LastFileName);
                    break;
                case TaskKind.Word:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asf(), AppConfig.LastFileName);
                    break;
                case TaskKind.Excel:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asG(), AppConfig.LastFileName);
                    break;
                case TaskKind.Outlook:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asg(), AppConfig.LastFileName);
                    break;
                case TaskKind.Access:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.asH(), AppConfig.LastFileName);
                    break;
                case TaskKind.PowerPoint:
                    str = Translator.Translate(Utilities.BuildObjectPath((object)this) + StringTable.asD(), StringTable.ash(), AppConfig.LastFileName);
                    break;
            }
            // The StringTable.asI() placeholder in the chosen template is replaced by the title
            // given to the constructor.
            this.Text = str.Replace(StringTable.asI(), this.documentTitle);
            if (TaskbarManager.IsPlatformSupported)
                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal);
            // The work starts only when the form loads, so a dialog that is never shown never runs
            // its predicate.
            this.BackgroundWorker_Progress.RunWorkerAsync();
        }

        /// <summary>
        /// The new instance is created on the calling thread, typically the worker thread inside
        /// the predicate. The caller owns the session and must call Close2 or Close3 to quit it.
        /// </summary>
        public ExcelSession CreateExcelSession()
        {
            return new ExcelSession();
        }

        public WordSession CreateWordSession()
        {
            return new WordSession();
        }

        /// <summary>
        /// Does its work only for kinds other than None and Idle, and sets base name, printer name
        /// and extension only for Word and Excel. It gives the virtual printer a fresh upper-case
        /// token as the output name and the temp folder as the output directory.
        /// </summary>
        private void ConfigureVirtualPrinter()
        {
            ComController controller = new ComController();
            string str = StringTable.GetText4();
            if (this.taskKind != TaskKind.None && this.taskKind != TaskKind.Idle)
            {
                this.outputName = Utilities.CreateToken().ToUpper();
                switch (this.taskKind)
                {
                    case TaskKind.Word:
                        str = StringTable.asi();
                        this.virtualPrinterName = str + StringTable.asJ();
                        this.outputExtension = StringTable.asj();
                        break;
                    case TaskKind.Excel:
                        str = StringTable.asK();
                        this.virtualPrinterName = str + StringTable.asJ();
                        this.outputExtension = StringTable.ask();
                        break;
                }
                // The settings entry named by str plus asL is created when missing, before any
                // attribute is written to it.
                controller.TryConnect();
                if (!controller.IsAvailable(str + StringTable.asL()))
                    controller.QueryFlag(str + StringTable.asL());
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString803(), (object)1);
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString804(), (object)1);
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString632(), (object)Path.GetTempPath());
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString633(), (object)this.outputName);
                // Word and Excel write different values for the same attribute, and Excel sets two
                // more.
                switch (this.taskKind)
                {
                    case TaskKind.Word:
                        controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString634(), (object)0);
                        break;
                    case TaskKind.Excel:
                        controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString634(), (object)5);
                        controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString800(), (object)196);
                        controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString799(), (object)5);
                        break;
                }
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString770(), (object)1);
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString771(), (object)StringTable.asl());
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString772(), (object)(Directory.GetCurrentDirectory() + StringTable.asM()));
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString773(), (object)0);
                controller.SetAttribute(str + StringTable.asL(), StringTable.GetCachedString774(), (object)0);
                // The printer entry is paired with the settings entry only when it does not exist
                // yet. SetText then links them on every run.
                if (!controller.HasItem(str + StringTable.asJ()))
                    controller.InvokePair(str + StringTable.asJ(), str + StringTable.asL());
                controller.SetText(str + StringTable.asJ(), str + StringTable.asL());
                // The call waits for the controller to go idle before the old output file is
                // deleted. Otherwise the delete could run before the new settings are applied.
                controller.WaitUntilIdle();
                File.Delete(Path.GetTempPath() + this.outputName + this.outputExtension);
            }
        }

        /// <summary>
        /// Puts back the printer captured at construction, whatever the task kind was.
        /// </summary>
        private void RestoreDefaultPrinter()
        {
            SetDefaultPrinter(ref this.defaultPrinter);
        }

        /// <summary>
        /// Word and Excel configure the virtual printer before making it default, because
        /// virtualPrinterName is only set during that configuration. Other kinds leave the default
        /// printer unchanged.
        /// </summary>
        private void PrepareDefaultPrinter()
        {
            switch (this.taskKind)
            {
                case TaskKind.Idle:
                    SetDefaultPrinter(ref this.printerName);
                    break;
                case TaskKind.Word:
                    this.ConfigureVirtualPrinter();
                    SetDefaultPrinter(ref this.virtualPrinterName);
                    break;
                case TaskKind.Excel:
                    this.ConfigureVirtualPrinter();
                    SetDefaultPrinter(ref this.virtualPrinterName);
                    break;
            }
        }

        public ProgressState State
        {
            get
            {
                return this.state;
            }
        }

        /// <summary>
        /// Must be called before the form loads, because DoWork reads the field once when the
        /// worker starts.
        /// </summary>
        public void SetPredicate(WorkerPredicate value)
        {
            this.predicate = value;
        }

        /// <summary>
        /// Blocks the calling thread, meant to be the worker passed in, polling every 200 ms until
        /// AppConfig.WarningMessage equals outputName, ignoring case. It then clears that message
        /// and returns temp path + outputName + outputExtension. For None and Idle, or once
        /// cancellation is pending, it returns StringTable.GetText4(). No timeout applies, so the
        /// loop ends only on a match or on cancellation.
        /// </summary>
        public string ResolveTempPath(BackgroundWorker c)
        {
            if (this.taskKind == TaskKind.None || this.taskKind == TaskKind.Idle)
                return StringTable.GetText4();
            while (true)
            {
                if (c.CancellationPending)
                    return StringTable.GetText4();
                if (Operators.CompareString(this.outputName.ToUpper(), AppConfig.WarningMessage.ToUpper(), false) == 0)
                    break;
                Thread.Sleep(200);
            }
            AppConfig.WarningMessage = StringTable.GetText4();
            return Path.GetTempPath() + this.outputName + this.outputExtension;
        }

        /// <summary>
        /// Returns true for any arguments, and both parameters are ignored.
        /// </summary>
        public bool ShouldProcessFile(string B, string[] C)
        {
            return true;
        }

        /// <summary>
        /// Like ShouldProcessFile, this returns true for any arguments.
        /// </summary>
        public bool ShouldProcessFolder(string A, string[] H)
        {
            return true;
        }
    }
}
