/*
 * Shows a progress window that runs caller-supplied work on a BackgroundWorker and closes itself
 * when that work ends. The caller passes a title and an argument to the constructor and registers
 * the work with SetWorkHandler. When the form loads, it sets the caption, switches the Windows
 * taskbar button into progress mode and starts the worker. The work reports progress through the
 * worker, and the dialog mirrors that progress onto the bar and the taskbar. On completion the
 * taskbar indicator is cleared and the form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace Branches
{
	[DesignerGenerated()]
	public class ProgressDialog : ScaledForm
	{
		private IContainer _components;

		[AccessedThroughProperty("ProgressBar")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ThemedProgressBar _progressBar;

		[AccessedThroughProperty("CancelButton")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScalingButton _cancelButton;

		[AccessedThroughProperty("Worker")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BackgroundWorker _worker;

		[AccessedThroughProperty("DescriptionLabel")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScaledLabel _descriptionLabel;

		/// <summary>
		/// The work receives the stored argument, this dialog and the worker. It runs on the
		/// worker's thread, so it should report through worker.ReportProgress and check
		/// CancellationPending rather than touch the controls directly.
		/// </summary>
		public delegate void WorkHandler(object argument, ProgressDialog dialog, BackgroundWorker worker);


		/// <summary>
		/// Mode reports this value; the constructor sets Starting, and nothing in this class
		/// assigns Running.
		/// </summary>
		public enum DialogMode
		{
			Starting = 0,
			Running = 1
		}


		private object _workArgument;

		private string _title;
		private ProgressDialog.DialogMode _mode;
		private ProgressDialog.WorkHandler _workHandler;

		/// <summary>
		/// Disposes the container only on an explicit dispose when one exists; base.Dispose runs in
		/// finally so the form is released even if that throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
		    try
		    {
		        bool g;
		        if (disposing)
		        {
		            g = (_components != null);
		        }
		        else
		        {
		            g = false;
		        }
		        var f = g;
		        if (f)
		        {
		            this._components.Dispose();
		        }
		    }
			finally
		    {
		        base.Dispose(disposing);
		    }
		}

		/// <summary>
		/// Assigning CancelButton and Worker through their properties is what wires their event
		/// handlers. ReportProgress and CancelAsync throw unless WorkerReportsProgress and
		/// WorkerSupportsCancellation are switched on as they are here. ControlBox false removes
		/// the title-bar buttons.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
		    this.ProgressBar = new ThemedProgressBar();
		    this.CancelButton = new ScalingButton();
		    this.Worker = new BackgroundWorker();
		    this.DescriptionLabel = new ScaledLabel();
		    this.SuspendLayout();
		    this.ProgressBar.Font = new System.Drawing.Font(StringTable.CachedString241(), 9, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		    this.ProgressBar.Location = new System.Drawing.Point(11, 37);
		    this.ProgressBar.Margin = new Padding(2, 2, 2, 2);
		    this.ProgressBar.Name = StringTable.ProgressBarCompleteName();
		    this.ProgressBar.WriteStoredMarginX(0);
		    this.ProgressBar.WriteStoredMarginY(0);
		    this.ProgressBar.Size = new System.Drawing.Size(400, 20);
		    this.ProgressBar.TabIndex = 34;

		    this.CancelButton.Armed = true;
		    this.CancelButton.ScalingEnabled = true;
		    this.CancelButton.Font = new System.Drawing.Font(StringTable.CachedString241(), 9, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x88);
		    this.CancelButton.Location = new System.Drawing.Point(315, 87);
		    this.CancelButton.Margin = new Padding(2, 28, 2, 2);
		    this.CancelButton.Name = StringTable.CancelButtonName();
		    this.CancelButton.LeftOffset = 0;
		    this.CancelButton.WidthOffset = 0;
		    this.CancelButton.Size = new System.Drawing.Size(96, 24);
		    this.CancelButton.TabIndex = 33;
		    this.CancelButton.Text = StringTable.CancelButtonText();
		    this.CancelButton.ToolTipText = StringTable.GetText4();
		    this.CancelButton.UseVisualStyleBackColor = true;
		    this.Worker.WorkerReportsProgress = true;
		    this.Worker.WorkerSupportsCancellation = true;
		    this.DescriptionLabel.SetAppendTitleSuffix(true);
		    this.DescriptionLabel.Font = new System.Drawing.Font(StringTable.CachedString241(), 9, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		    this.DescriptionLabel.Location = new System.Drawing.Point(11, 11);
		    this.DescriptionLabel.Margin = new Padding(2, 2, 2, 2);
		    this.DescriptionLabel.Name = StringTable.DescriptionLabelName();
		    this.DescriptionLabel.SetLeftOffset(0);
		    this.DescriptionLabel.SetWidthOffset(0);
		    this.DescriptionLabel.Size = new System.Drawing.Size(400, 22);
		    this.DescriptionLabel.TabIndex = 32;
		    this.DescriptionLabel.Text = StringTable.DescriptionLabelText();

		    AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		    ClientSize = new System.Drawing.Size(422, 122);
			this.SetClientHeight(122);
			this.SetClientWidth(422);

		    ControlBox = false;
		    Controls.Add(ProgressBar);
		    Controls.Add(CancelButton);
		    Controls.Add(this.DescriptionLabel);
		    Name = StringTable.ProgressDialogName();
		    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    Text = StringTable.CachedString249();
		    ResumeLayout(false);
		}

		internal virtual ThemedProgressBar ProgressBar
		{
			get
			{
			    var e = this._progressBar;
			    return e;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    this._progressBar = value;
			}
		}

		/// <summary>
		/// Declared new, it hides Form.CancelButton. The setter detaches CancelButton_Click from
		/// the old button and attaches it to the new one; this works because delegates for the same
		/// method and target compare equal.
		/// </summary>
		internal new virtual ScalingButton CancelButton
		{
			get
			{
			    var e = this._cancelButton;
			    return e;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    var g = new System.EventHandler(CancelButton_Click);
			    var current = this._cancelButton;
			    if (current != null)
			    {
			        current.Click -= g;
			    }
			    this._cancelButton = value;
			    current = this._cancelButton;
			    if (current != null)
			    {
			        current.Click += g;
			    }
			}
		}

		internal virtual BackgroundWorker Worker
		{
			get
			{
			    var e = this._worker;
			    return e;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    var h = new DoWorkEventHandler(Worker_DoWork);
			    var i = new ProgressChangedEventHandler(Worker_ProgressChanged);
			    var j = new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
			    var backgroundWorker = this._worker;
			    if (backgroundWorker != null)
			    {
			        backgroundWorker.DoWork -= h;
			        backgroundWorker.ProgressChanged -= i;
			        backgroundWorker.RunWorkerCompleted -= j;
			    }
			    this._worker = value;
			    var backgroundWorker2 = this._worker;
			    if (backgroundWorker2 != null)
			    {
			        backgroundWorker2.DoWork += h;
			        backgroundWorker2.ProgressChanged += i;
			        backgroundWorker2.RunWorkerCompleted += j;
			    }
			}
		}

		internal virtual ScaledLabel DescriptionLabel
		{
			get
			{
			    var e = this._descriptionLabel;
			    return e;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    this._descriptionLabel = value;
			}
		}

		/// <summary>
		/// Load starts the worker, so SetWorkHandler has to be called before the form is shown.
		/// </summary>
		public ProgressDialog(string title, object argument)
		{
		    Load += new System.EventHandler(ProgressDialog_Load);
		    this._mode = ProgressDialog.DialogMode.Starting;
		    this._workHandler = null;
		    this.InitializeComponent();
		    this._title = title;
		    this._workArgument = RuntimeHelpers.GetObjectValue(argument);
		}

		/// <summary>
		/// Any exception from the handler is passed on to the worker, so the completed event
		/// receives it in its Error property.
		/// </summary>
		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
		    try
		    {
		        // With no handler set, the work does nothing and the completed event closes the
		        // dialog at once.
		        if (this._workHandler != null)
		        {
		            this._workHandler(RuntimeHelpers.GetObjectValue(this._workArgument), this, this.Worker);
		        }
		    }
		    catch (Exception ex)
		    {
		        // Records the exception in Visual Basic's Err state and clears it again before the
		        // bare throw, which rethrows with the original stack trace.
		        ProjectData.SetProjectError(ex);
		        ProjectData.ClearProjectError();
		        throw;
		    }
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		    this.ProgressBar.Value = e.ProgressPercentage;
		    var supported = TaskbarManager.IsPlatformSupported;
		    if (!supported)
		    {
		        return;
		    }
		    // Taskbar progress is given out of 100 to match the reported percentage; without
		    // taskbar support, only the bar is updated.
		    TaskbarManager.Instance.SetProgressValue(e.ProgressPercentage, 100);
		}

		/// <summary>
		/// Closes the dialog in every case, whether the work succeeded, was cancelled or threw.
		/// </summary>
		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		    var supported = TaskbarManager.IsPlatformSupported;
		    if (supported)
		    {
		        TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress);
		    }
		    Close();
		}

		/// <summary>
		/// CancelAsync only sets CancellationPending. The button is disabled so the request is made
		/// once, and the dialog closes only when the work handler returns.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
		    this.Worker.CancelAsync();
		    this.CancelButton.Enabled = false;
		}

		private void ProgressDialog_Load(object sender, EventArgs e)
		{
		    Text = this._title;
		    var supported = TaskbarManager.IsPlatformSupported;
		    if (supported)
		    {
		        TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal);
		    }
		    this.Worker.RunWorkerAsync();
		}

		public ProgressDialog.DialogMode Mode
		{
			get
			{
			    var e = this._mode;
			    return e;
			}
		}

		public void SetWorkHandler(ProgressDialog.WorkHandler handler)
		{
		    this._workHandler = handler;
		}
	}
}
