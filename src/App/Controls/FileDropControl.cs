/*
 * A user control that accepts dragged files, keeps only those whose extension appears in its
 * filter string, and passes the accepted paths to the handlers added through
 * AddFilesDroppedHandler. Each instance enqueues itself in DataStore under its key when it is
 * built. ScaleControlLayout later scales its font, size and position once, after DataStore reports
 * it is initialized. Only after that do OnDragEnter and OnDragDrop apply the filter: drag enter
 * sets the Copy effect when at least one file matches, and drop raises the handlers once with
 * every matching path. The remaining members clear, hide, enable or disable the drop-down items of
 * two shared menus held by AppConfig, and call empty virtual hooks in a fixed order around
 * DataStore.ProcessPending.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using App;
using Localization;


namespace App.Controls
{
    public class FileDropControl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Extension filter read by OnDragEnter and OnDragDrop. A value equal to
        /// StringTable.CachedString280 accepts every file, and a blank value hands the drag back to
        /// the base class. It is null until WriteFileFilter is called.
        /// </summary>
        private string fileFilter;
        /// <summary>
        /// The list holds only the paths that passed the filter and can be empty.
        /// </summary>
        public delegate void FileDropHandler(object sender, List<string> dragFiles);
        /// <summary>
        /// Multicast invocation list; the two methods below change it only through their
        /// compare-exchange loops.
        /// </summary>
        private FileDropHandler filesDropped;
        /// <summary>
        /// Adds a handler without a lock. It combines the handler with a snapshot of the field, and
        /// CompareExchange stores the result only if the field still equals that snapshot. If
        /// another thread changed the field first, the loop retries with the value it now holds.
        /// </summary>
        public void AddFilesDroppedHandler(FileDropHandler value)
        {
            FileDropHandler current = filesDropped;
            FileDropHandler previous;
            do
            {
                previous = current;
                var combined = (FileDropHandler)System.Delegate.Combine(previous, value);
                // CompareExchange returns the value the field held before the call, so a result
                // equal to previous means the write took effect.
                current = System.Threading.Interlocked.CompareExchange(ref filesDropped, combined, previous);
            }
            while ((current != previous));
        }

        /// <summary>
        /// Uses the same retry loop as the add method, built on Delegate.Remove. Removing the last
        /// handler sets the field to null, which OnDragDrop checks before invoking.
        /// </summary>
        public void RemoveFilesDroppedHandler(FileDropHandler value)
        {
            FileDropHandler current = filesDropped;
            FileDropHandler previous;
            do
            {
                previous = current;
                var remaining = (FileDropHandler)System.Delegate.Remove(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref filesDropped, remaining, previous);
            }
            while ((current != previous));
        }
        /// <summary>
        /// The original* fields hold the values read just before ScaleControlLayout scaled them;
        /// width and left already have the stored offsets subtracted when AppConfig.IsBusy.
        /// </summary>
        private float originalFontSize;
        private int originalHeight;
        private int originalLeft;
        private int originalTop;
        private int originalWidth;
        /// <summary>
        /// When true, scaling replaces a non-empty Text with the value returned by
        /// Translator.Translate.
        /// </summary>
        private bool textAppendEnabled;
        /// <summary>
        /// Set at the end of ScaleControlLayout. It stops a second scaling pass, and until it is
        /// set both drag overrides defer to the base class.
        /// </summary>
        private bool isScaled;
        /// <summary>
        /// During scaling, when AppConfig.IsBusy, storedOffsetX is subtracted from Left and
        /// storedOffsetY from Width.
        /// </summary>
        private int storedOffsetX;
        private int storedOffsetY;
        private string controlKey;
        public FileDropControl()
        {
            fileFilter = null;
            textAppendEnabled = true;
            isScaled = false;
            storedOffsetX = 0;
            storedOffsetY = 0;
            // The same string becomes the control's Name in InitializeComponent and the key under
            // which the instance is enqueued.
            controlKey = StringTable.CachedString279();
            InitializeComponent();
            // Enqueue takes its argument by ref, and `this` cannot be passed by ref in a class, so
            // it is copied to a local first.
            object self = this;
            DataStore.Enqueue(ref self, controlKey);
        }

        /// <summary>
        /// AutoScaleMode.None stops WinForms from rescaling the control on its own, so
        /// ScaleControlLayout is the only place its size changes.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = false;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Margin = new Padding(2);
            this.Name = StringTable.CachedString279();
            this.Size = new System.Drawing.Size(200, 200);
            ResumeLayout(false);
        }

        /// <summary>
        /// Empty hook for subclasses; RunLayoutSequence and InvokeLayoutHooks call it before
        /// OnAfterLayout.
        /// </summary>
        public virtual void OnBeforeLayout()
        {
        }

        public virtual void OnAfterLayout()
        {
        }

        /// <summary>
        /// Runs the scale hooks, then DataStore.ProcessPending, then the layout hooks. It calls the
        /// scale hooks but not ScaleControlLayout itself.
        /// </summary>
        public void RunLayoutSequence()
        {
            this.OnBeforeScale();
            this.OnAfterScale();
            DataStore.ProcessPending();
            this.OnBeforeLayout();
            this.OnAfterLayout();
        }

        /// <summary>
        /// Virtual; the base version returns true.
        /// </summary>
        public virtual bool CanAcceptDrop()
        {
            bool f = true;
            return f;
        }

        public string ReadFileFilter()
        {
            string f = fileFilter;
            return f;
        }

        public void WriteFileFilter(string Value)
        {
            fileFilter = Value;
        }

        public bool ReadTextAppendEnabled()
        {
            bool f = textAppendEnabled;
            return f;
        }

        public void WriteTextAppendEnabled(bool Value)
        {
            textAppendEnabled = Value;
        }

        /// <summary>
        /// Hides and empties both shared menus, the same as ClearMenus.
        /// </summary>
        public void ResetMenus()
        {
            this.HideFileMenu();
            this.HideAlternateMenu();
        }

        public virtual bool CanDropFiles()
        {
            bool f = true;
            return f;
        }

        public bool ReadIsScaled()
        {
            bool f = isScaled;
            return f;
        }

        /// <summary>
        /// Empty hook; RunLayoutSequence calls it, then OnAfterScale, before
        /// DataStore.ProcessPending.
        /// </summary>
        public virtual void OnBeforeScale()
        {
        }

        public virtual void OnAfterScale()
        {
        }

        /// <summary>
        /// Visits every item present at the moment of the call; an empty drop-down gives loopTo =
        /// -1, and no item is visited.
        /// </summary>
        private void DisableFileMenuItems()
        {
            int loopTo = AppConfig.ActiveStatusForm.DropDownItems.Count - 1;
            for (int i = 0; i <= loopTo; i++)
                AppConfig.ActiveStatusForm.DropDownItems[i].Enabled = false;
        }

        private void DisableAlternateMenuItems()
        {
            int loopTo = AppConfig.PendingStatusForm.DropDownItems.Count - 1;
            for (int i = 0; i <= loopTo; i++)
                AppConfig.PendingStatusForm.DropDownItems[i].Enabled = false;
        }

        private void EnableFileMenuItems()
        {
            int loopTo = AppConfig.ActiveStatusForm.DropDownItems.Count - 1;
            for (int i = 0; i <= loopTo; i++)
                AppConfig.ActiveStatusForm.DropDownItems[i].Enabled = true;
        }

        private void EnableAlternateMenuItems()
        {
            int loopTo = AppConfig.PendingStatusForm.DropDownItems.Count - 1;
            for (int i = 0; i <= loopTo; i++)
                AppConfig.PendingStatusForm.DropDownItems[i].Enabled = true;
        }

        public virtual void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
        }

        /// <summary>
        /// Does nothing until DataStore.Initialized is true, and nothing once the control has been
        /// scaled. Each dimension is saved into its original* field and then replaced by the
        /// ScaleHelper result.
        /// </summary>
        public void ScaleControlLayout()
        {
            if (!DataStore.Initialized)
                return;

            if (isScaled)
                return;
            this.SuspendLayout();
            // The font family becomes Translator.CodePrefix; only the size is scaled, and style
            // and unit are kept.
            string fontName = Translator.CodePrefix;
            originalFontSize = this.Font.Size;
            float scaledSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
            this.Font = new Font(fontName, scaledSize, this.Font.Style, this.Font.Unit);
            originalHeight = this.Height;
            this.Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
            originalWidth = this.Width;
            // The offset is subtracted before the value is scaled. For example, Width 200 with
            // storedOffsetY 20 while busy gives originalWidth 180, and 180 is what gets scaled.
            if (AppConfig.IsBusy)
                originalWidth -= this.ReadStoredOffsetY();
            this.Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
            originalLeft = this.Left;
            if (AppConfig.IsBusy)
                originalLeft -= this.ReadStoredOffsetX();
            this.Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
            originalTop = this.Top;
            this.Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
            // Strings.Len returns 0 for null or empty Text, so neither is translated. The lookup
            // key is the object path plus a fixed suffix, and the current Text and
            // AppConfig.LastFileName are passed along with it.
            if (textAppendEnabled && Strings.Len(Text) > 0)
                Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), Text, AppConfig.LastFileName);
            // isScaled is set only after layout resumes. If any step above throws, the flag stays
            // false and the next call scales again.
            ResumeLayout(true);
            isScaled = true;
        }

        /// <summary>
        /// Before scaling, or when the filter is blank, the base method runs and raises the
        /// ordinary DragDrop event. Otherwise the base is never called, and only filesDropped
        /// handlers see the drop.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            List<string> FileList = new List<string>();
            int i = 0;
            if (!this.ReadIsScaled())
            {
                base.OnDragDrop(e);
                return;
            }

            if (fileFilter.Trim().Length == 0)
            {
                base.OnDragDrop(e);
                return;
            }

            // GetData can return null when the data holds no file list; that is treated as zero
            // files.
            string[] strArray = ((string[])e.Data.GetData(DataFormats.FileDrop));
            int loopTo = (strArray == null ? 0 : strArray.Count()) - 1;
            for (i = 0; i <= loopTo; i++)
            {
                // Ordinal comparison: a filter equal to CachedString280 bypasses the extension
                // test and accepts every path.
                if (Operators.CompareString(fileFilter, StringTable.CachedString280(), false) != 0)
                {
                    // The separator CachedString271 is appended to both the filter and the
                    // extension, and the extension is searched for in the filter after ToUpper on
                    // both. The trailing separator means a dropped extension matches only a
                    // complete filter entry, not the start of a longer one. Paths without an
                    // extension never match.
                    if (Path.GetExtension(strArray[i]).Length > 0 && (fileFilter + StringTable.CachedString271()).ToUpper().IndexOf(Path.GetExtension(strArray[i]).ToUpper() + StringTable.CachedString271()) >= 0)
                    {
                        FileList.Add(strArray[i]);
                    }
                }
                else
                {
                    FileList.Add(strArray[i]);
                }
            }
            // The field is copied to a local so that a concurrent removal cannot null it between
            // the check and the call. Handlers are raised even when no file matched.
            var file = this.filesDropped;
            if (file != null)
            {
                file(this, FileList);
            }
        }

        /// <summary>
        /// Sets the drag effect to Copy or None. The base method runs only before scaling or when
        /// the filter is blank.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            bool matched = false;
            byte[] buffer = new byte[513];
            string[] files = null;
            int i = 0;

            if (!this.ReadIsScaled())
            {
                base.OnDragEnter(e);
                return;
            }

            if (fileFilter.Trim().Length == 0)
            {
                base.OnDragEnter(e);
                return;
            }

            // Reads up to 512 bytes into a 513-byte buffer. It then builds one name from the bytes
            // starting at index 76, one char per byte, until a zero byte. Index 512 is never
            // written by the read, so it stays zero and always stops the loop inside the array.
            if (e.Data.GetDataPresent(StringTable.CachedString281()))
            {
                Stream stream = (Stream)e.Data.GetData(StringTable.CachedString281());
                stream.Read(buffer, 0, 512);
                // The name starts from StringTable.GetText4, and the bytes are appended to it.
                string fileName = StringTable.GetText4();
                i = 76;
                while (buffer[i] != 0)
                {
                    fileName = fileName + Conversions.ToString(Convert.ToChar(buffer[i]));
                    i += 1;
                }
                stream.Close();
                files = new string[] { fileName };
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Otherwise falls back to the standard file-drop list; when neither format is
                // present, files stays null and the effect becomes None.
                files = ((string[])e.Data.GetData(DataFormats.FileDrop));
            }

            if (files != null)
            {
                int loopTo = files.Count() - 1;
                // Uses the same per-file test as OnDragDrop, but stops at the first match, since
                // one match is enough to allow Copy.
                for (i = 0; i <= loopTo; i++)
                {
                    if (Operators.CompareString(fileFilter, StringTable.CachedString280(), false) != 0)
                    {
                        if (Path.GetExtension(files[i]).Length > 0 && (fileFilter + StringTable.CachedString271()).ToUpper().IndexOf(Path.GetExtension(files[i]).ToUpper() + StringTable.CachedString271()) >= 0)
                        {
                            matched = true;
                            break;
                        }
                    }
                    else
                    {
                        matched = true;
                        break;
                    }
                }
            }
            if (matched == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Utilities.SortDataItems runs before base.OnLoad raises the Load event.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            Utilities.SortDataItems(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// Runs only the two layout hooks; unlike RunLayoutSequence, it skips the scale hooks and
        /// ProcessPending.
        /// </summary>
        public void InvokeLayoutHooks()
        {
            this.OnBeforeLayout();
            this.OnAfterLayout();
        }

        public void ClearMenus()
        {
            this.HideFileMenu();
            this.HideAlternateMenu();
        }

        /// <summary>
        /// While AppConfig.IsLoaded is true, the base method is skipped, so no Validating handler
        /// runs and none can cancel focus changes.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (AppConfig.IsLoaded)
                return;
            base.OnValidating(e);
        }

        /// <summary>
        /// Removes items from the front until none remain, then hides the menu item itself;
        /// HideAlternateMenu does the same for PendingStatusForm.
        /// </summary>
        public void HideFileMenu()
        {
            while (AppConfig.ActiveStatusForm.DropDownItems.Count > 0)
                AppConfig.ActiveStatusForm.DropDownItems.RemoveAt(0);
            AppConfig.ActiveStatusForm.Visible = false;
        }

        public void HideAlternateMenu()
        {
            while (AppConfig.PendingStatusForm.DropDownItems.Count > 0)
                AppConfig.PendingStatusForm.DropDownItems.RemoveAt(0);
            AppConfig.PendingStatusForm.Visible = false;
        }

        /// <summary>
        /// Offset accessors; the values matter only during scaling while AppConfig.IsBusy.
        /// </summary>
        public int ReadStoredOffsetX()
        {
            int f = storedOffsetX;
            return f;
        }

        public void WriteStoredOffsetX(int Value)
        {
            storedOffsetX = Value;
        }

        public int ReadStoredOffsetY()
        {
            int f = storedOffsetY;
            return f;
        }

        public void WriteStoredOffsetY(int Value)
        {
            storedOffsetY = Value;
        }

        /// <summary>
        /// Enables or disables every item present in the drop-down at the time of the call; items
        /// added later keep their own Enabled value.
        /// </summary>
        public void SetFileMenuEnabled(bool Value)
        {
            if (Value)
            {
                this.EnableFileMenuItems();
            }
            else
            {
                this.DisableFileMenuItems();
            }
        }

        public void SetAlternateMenuEnabled(bool Value)
        {
            if (Value)
            {
                this.EnableAlternateMenuItems();
            }
            else
            {
                this.DisableAlternateMenuItems();
            }
        }
    }
}
