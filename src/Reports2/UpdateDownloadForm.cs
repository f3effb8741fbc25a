/*
 * Runs as a modal progress form whose Load handler starts a BackgroundWorker. The worker fetches a
 * key/value manifest, then downloads 25 numbered parts, repeating each request until the part's
 * MD5 matches the manifest. It joins the parts into a buffer of the stated total size and checks
 * the whole buffer's MD5. On a match it writes the bytes under a new random name to two folders.
 * Each part reports 4 percent to the bar and the taskbar, and the form closes with OK only if the
 * run was not cancelled and the bar reached 100. Callers then read GetUpdateFileName and
 * GetExpectedHash.
 */
using System;
using System.Runtime.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class UpdateDownloadForm : ScaledForm
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls are created through the Set methods so that those methods attach the click and
        /// worker handlers. ControlBox is false, which leaves the Cancel button as the user's only
        /// way to close the form.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SetDescriptionLabel(new ScaledLabel());
            SetCancelButton(new ScalingButton());
            SetCompletionBar(new ThemedProgressBar());
            SetDownloadWorker(new System.ComponentModel.BackgroundWorker());
            SuspendLayout();
            GetDescriptionLabel().SetAppendTitleSuffix(true);
            GetDescriptionLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            GetDescriptionLabel().Location = new System.Drawing.Point(11, 11);
            GetDescriptionLabel().Margin = new System.Windows.Forms.Padding(2);
            GetDescriptionLabel().Name = StringTable.aBp();
            GetDescriptionLabel().SetLeftOffset(0);
            GetDescriptionLabel().SetWidthOffset(0);
            GetDescriptionLabel().Size = new System.Drawing.Size(508, 22);
            GetDescriptionLabel().TabIndex = 0;
            GetDescriptionLabel().Text = StringTable.atI();
            GetCancelButton().Armed = true;
            GetCancelButton().ScalingEnabled = true;
            GetCancelButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
            GetCancelButton().Location = new System.Drawing.Point(423, 87);
            GetCancelButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
            GetCancelButton().Name = StringTable.SP();
            GetCancelButton().LeftOffset = 0;
            GetCancelButton().WidthOffset = 0;
            GetCancelButton().Size = new System.Drawing.Size(96, 24);
            GetCancelButton().TabIndex = 7;
            GetCancelButton().Text = StringTable.kl();
            GetCancelButton().ToolTipText = StringTable.GetText4();
            GetCancelButton().UseVisualStyleBackColor = true;
            GetCompletionBar().Font = new System.Drawing.Font(StringTable.CachedString241(), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            GetCompletionBar().Location = new System.Drawing.Point(11, 37);
            GetCompletionBar().Margin = new System.Windows.Forms.Padding(2);
            GetCompletionBar().Name = StringTable.aBM();
            GetCompletionBar().WriteStoredMarginX(0);
            GetCompletionBar().WriteStoredMarginY(0);
            GetCompletionBar().Size = new System.Drawing.Size(508, 20);
            GetCompletionBar().TabIndex = 31;
            GetDownloadWorker().WorkerReportsProgress = true;
            GetDownloadWorker().WorkerSupportsCancellation = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(530, 122);
            SetClientHeight(122);
            SetClientWidth(530);
            ControlBox = false;
            Controls.Add(GetCompletionBar());
            Controls.Add(GetCancelButton());
            Controls.Add(GetDescriptionLabel());
            Name = StringTable.ati();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = StringTable.OK();
            ResumeLayout(false);
        }

        private ScaledLabel descriptionLabel;

        internal virtual ScaledLabel GetDescriptionLabel()
        {
            return descriptionLabel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetDescriptionLabel(ScaledLabel label)
        {
            descriptionLabel = label;
        }

        private ScalingButton cancelButton;

        internal virtual ScalingButton GetCancelButton()
        {
            return cancelButton;
        }

        /// <summary>
        /// The Synchronized attribute locks the instance for the whole swap. A freshly created
        /// delegate can still unsubscribe the old one, because delegates with the same target and
        /// method compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCancelButton(ScalingButton button)
        {
            System.EventHandler clickHandler = new System.EventHandler(OnCancelButtonClick);
            if (cancelButton is object)
            {
                cancelButton.Click -= clickHandler;
            }

            cancelButton = button;
            if (cancelButton is object)
            {
                cancelButton.Click += clickHandler;
            }
        }

        private ThemedProgressBar completionBar;

        internal virtual ThemedProgressBar GetCompletionBar()
        {
            return completionBar;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCompletionBar(ThemedProgressBar bar)
        {
            completionBar = bar;
        }

        private System.ComponentModel.BackgroundWorker downloadWorker;

        internal virtual System.ComponentModel.BackgroundWorker GetDownloadWorker()
        {
            return downloadWorker;
        }

        /// <summary>
        /// Performs the same swap as the cancel button for all three worker events, so a replaced
        /// worker no longer calls back into this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetDownloadWorker(System.ComponentModel.BackgroundWorker worker)
        {
            System.ComponentModel.DoWorkEventHandler doWorkHandler = new System.ComponentModel.DoWorkEventHandler(OnDownloadWorkerDoWork);
            System.ComponentModel.ProgressChangedEventHandler progressHandler = new System.ComponentModel.ProgressChangedEventHandler(OnDownloadWorkerProgressChanged);
            System.ComponentModel.RunWorkerCompletedEventHandler completedHandler = new System.ComponentModel.RunWorkerCompletedEventHandler(OnDownloadWorkerCompleted);
            if (downloadWorker is object)
            {
                downloadWorker.DoWork -= doWorkHandler;
                downloadWorker.ProgressChanged -= progressHandler;
                downloadWorker.RunWorkerCompleted -= completedHandler;
            }

            downloadWorker = worker;
            if (downloadWorker is object)
            {
                downloadWorker.DoWork += doWorkHandler;
                downloadWorker.ProgressChanged += progressHandler;
                downloadWorker.RunWorkerCompleted += completedHandler;
            }
        }

        private string updateFileName;
        private string expectedHash;

        public UpdateDownloadForm()
        {
            Load += new System.EventHandler(OnFormLoad);
            // updateFileName changes only after the whole update passes its hash check.
            // expectedHash changes as soon as the manifest supplies it, even if the run fails
            // later.
            updateFileName = StringTable.GetText4();
            expectedHash = StringTable.GetText4();
            InitializeComponent();
        }

        private void OnDownloadWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            int totalSize = 0;
            // Holds one slot per part: part n goes at index n − 1, for n from 1 to 25.
            var chunkHashes = new string[24 + 1];
            var chunks = new System.Array[24 + 1];
            // With a debugger attached, nothing is downloaded and no progress is reported, so the
            // completion handler returns Cancel unless the bar already stands at 100.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                string channel;
                // The channel segment of every URL depends only on whether a file named from
                // AppConfig.LanguageCode plus a table string exists.
                if (System.IO.File.Exists(AppConfig.LanguageCode + StringTable.OH()))
                {
                    channel = StringTable.Oh();
                }
                else
                {
                    channel = StringTable.OI();
                }

                string url;
                string manifest;
                try
                {
                    url = StringTable.Oi() + channel + StringTable.CachedString254() + StartupChecks.MachineId + StringTable.atJ() + Utilities.CreateToken();
                    manifest = Utilities.DownloadText(url);
                    // An empty manifest, or any exception while fetching it, cancels the run
                    // before any part is requested.
                    if (manifest.Length == 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception)
                {
                    e.Cancel = true;
                    return;
                }

                // Lines are split on '\n' only, so a trailing '\r' survives the split and is
                // removed by the Trim calls on key and value.
                string[] lines = manifest.Split('\n');
                int lastLine = lines.Length - 1;
                for (int lineIndex = 0; lineIndex <= lastLine; lineIndex++)
                {
                    // The IndexOf > 0 test skips lines with no separator and lines that start with
                    // it, so every parsed key has at least one character.
                    if (lines[lineIndex].IndexOf(StringTable.CachedString237()) > 0)
                    {
                        string rawKey = lines[lineIndex].Substring(0, lines[lineIndex].IndexOf(StringTable.CachedString237()));
                        string rawValue = lines[lineIndex].Substring(lines[lineIndex].IndexOf(StringTable.CachedString237()) + 1);
                        string key = rawKey.Trim();
                        if ((key ?? "") == (StringTable.atj() ?? ""))
                        {
                            // The size is parsed outside any try block. A non-numeric value throws
                            // out of DoWork, and the worker records it as an error rather than a
                            // cancellation, so the completion handler decides from the bar value
                            // alone.
                            totalSize = Conversions.ToInteger(rawValue.Trim());
                        }
                        else if ((key ?? "") == (StringTable.atK() ?? ""))
                        {
                            expectedHash = rawValue.Trim();
                        }
                        else if (rawKey.Substring(0, 10) == StringTable.atk())
                        {
                            // The three characters starting at index 9 give the part number; for
                            // example, "007" fills slot 6. The number must be between 1 and 25, or
                            // the array index throws.
                            chunkHashes[Conversions.ToInteger(rawKey.Substring(9, 3)) - 1] = rawValue.Trim();
                        }
                    }
                }

                bool received;
                int part = 1;
                byte[] data;
                do
                {
                    received = false;
                    // A part is requested again for as long as its bytes arrive but fail to match
                    // the manifest MD5. The loop ends without success only on a cancel request, an
                    // empty response or an exception.
                    while (!received)
                    {
                        if (worker.CancellationPending)
                        {
                            break;
                        }

                        try
                        {
                            url = StringTable.Oi() + channel + StringTable.CachedString254() + StartupChecks.MachineId + StringTable.atL() + part + StringTable.atl() + Utilities.CreateToken();
                            data = Utilities.DownloadBytes(url, 4194304);
                            if (data.Length == 0)
                            {
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            break;
                        }

                        if (CryptoHelper.Md5Hex(data) == chunkHashes[part - 1])
                        {
                            chunks[part - 1] = data;
                            received = true;
                        }
                    }

                    // A failed part marks the run as cancelled and ends the part loop.
                    if (!received)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Each part adds 4, so part 25 reports 100, the value the completion handler
                    // requires before returning OK.
                    worker.ReportProgress(part * 4);
                    System.Threading.Thread.Sleep(100);
                    part = part + 1;
                }
                while (part <= 25);

                // The buffer is exactly totalSize bytes (totalSize − 1 + 1). Parts are copied in
                // order at a running offset, so their lengths must sum to no more than totalSize
                // or Array.Copy throws.
                var update = new byte[totalSize - 1 + 1];
                int offset = 0;
                int chunkIndex = 0;
                do
                {
                    Array.Copy(chunks[chunkIndex], 0, update, offset, chunks[chunkIndex].Length);
                    offset += chunks[chunkIndex].Length;
                    chunkIndex = chunkIndex + 1;
                }
                while (chunkIndex <= 24);

                // The whole buffer must match the manifest's overall MD5 before anything is
                // written to disk.
                if (CryptoHelper.Md5Hex(update) != expectedHash)
                {
                    e.Cancel = true;
                }
                else
                {
                    // A new random name is made for each successful run. The same bytes are
                    // written under that name in a folder built from AppConfig.ThemeName and in
                    // the system temp folder, and FileMode.Create overwrites any file already
                    // there.
                    updateFileName = Utilities.CreateToken() + StringTable.CachedString334();
                    var stream = new System.IO.FileStream(AppConfig.ThemeName + StringTable.Ou() + updateFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                    var writer = new System.IO.BinaryWriter(stream);
                    writer.Write(update);
                    writer.Close();
                    stream.Close();
                    stream.Dispose();
                    stream = new System.IO.FileStream(System.IO.Path.GetTempPath() + updateFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                    writer = new System.IO.BinaryWriter(stream);
                    writer.Write(update);
                    writer.Close();
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        private void OnDownloadWorkerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // This event is raised on the UI thread, because RunWorkerAsync is called from the
            // Load handler, so the bar can be set directly; the taskbar shows the same value out
            // of 100.
            GetCompletionBar().Value = e.ProgressPercentage;
            if (global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.IsPlatformSupported)
            {
                global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.SetProgressValue(e.ProgressPercentage, 100);
            }
        }

        private void OnDownloadWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.IsPlatformSupported)
            {
                global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.SetProgressState(global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.NoProgress);
            }

            // A run counts as OK only when it was not cancelled and all 25 parts were reported.
            if (e.Cancelled || GetCompletionBar().Value < 100)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void OnCancelButtonClick(object sender, System.EventArgs e)
        {
            // CancelAsync only sets CancellationPending, which the worker checks before each part
            // request, so a download already in progress finishes first. Setting DialogResult
            // closes the form right away.
            GetDownloadWorker().CancelAsync();
            GetCancelButton().Enabled = false;
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            if (global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.IsPlatformSupported)
            {
                global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.SetProgressState(global::Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Normal);
            }

            // The download starts from Load, so it begins only once the form is actually shown.
            GetDownloadWorker().RunWorkerAsync();
        }

        public string GetExpectedHash()
        {
            return expectedHash;
        }

        /// <summary>
        /// Holds a new name only after a run whose whole-file hash matched.
        /// </summary>
        public string GetUpdateFileName()
        {
            return updateFileName;
        }
    }
}
