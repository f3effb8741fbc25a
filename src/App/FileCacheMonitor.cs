using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace App
{
    public class FileCacheMonitor
    {
        public delegate void FileChangedHandler(FileChangedArgs myargs);
        public enum WatchMode //This enum helps me understand what the file is doing when it changes
        {
            Immediate = 0,
            Confirm = 1
        }
        private event FileChangedHandler FileChanged;
        private List<FileSystemWatcher> _myWatchers; //Create list of file watchers
        private List<string> _myFiles; //Create of list the files being watcheds
        private List<WatchMode> _fileStatus; //Create list of the file statuses being watched
        private readonly object _sync = new object(); //Guards the three parallel lists

        public FileCacheMonitor()
        {
            _myWatchers = new List<FileSystemWatcher>();
            _myFiles = new List<string>();
            _fileStatus = new List<WatchMode>();
        }

        public void AddChangeHandler(FileChangedHandler func) //Allows assigning other Sub procedures to the delegate
        {
            FileChanged += func;
        }

        public void RemoveChangeHandler(FileChangedHandler func) //Allows unassigning delegates from other Sub procedures
        {
            FileChanged -= func;
        }

        public void Watch(string strFile, WatchMode bCheckStatus) //Adds a file to the watch list
        {
            lock (_sync)
            {
                _myWatchers.Add(new FileSystemWatcher());
                _myFiles.Add(strFile);
                _fileStatus.Add(bCheckStatus);
                int i = _myWatchers.Count - 1;
                // The watcher watches the file's folder, filtered to this file name, and reports only
                // last-write changes.
                _myWatchers[i].Path = Path.GetDirectoryName(strFile);
                _myWatchers[i].Filter = Path.GetFileName(strFile);
                _myWatchers[i].NotifyFilter = NotifyFilters.LastWrite;
                _myWatchers[i].Changed += new FileSystemEventHandler(MyWatcher_Changed);
                _myWatchers[i].EnableRaisingEvents = true;
            }
        }

        private void CleanWatchList() //Removes files from the watch list
        {
            // Walks backwards so RemoveAt does not shift the indexes still to be visited.
            for (int i = _myFiles.Count - 1; i >= 0; i--)
            {
                bool bError = false;
                try
                {
                    // Opening for read/write and closing at once is the lock test: if another
                    // process still holds the file, this throws and the entry is kept.
                    File.Open(_myFiles[i], FileMode.Open, FileAccess.ReadWrite).Close();
                }
                catch (Exception)
                {
                    bError = true;
                }

                if (bError == false)
                {
                    // The three lists are parallel: index i in each refers to the same file, so
                    // all three must be added and removed together.
                    _myWatchers[i].EnableRaisingEvents = false;
                    _myWatchers[i].Changed -= new FileSystemEventHandler(MyWatcher_Changed);
                    File.Delete(_myFiles[i]);
                    _myWatchers.RemoveAt(i);
                    _myFiles.RemoveAt(i);
                    _fileStatus.RemoveAt(i);
                }                
            }
        }

        public int CountWatched() //Returns the amount of files being watched
        {
            lock (_sync)
            {
                CleanWatchList();
                // Cleaning first means the count never includes files that could be opened for
                // read/write; those are deleted as a side effect.
                return _myWatchers.Count;
            }
        }

        public List<string> GetPaths() //Returns the list of files being watched
        {
            // Returns a copy, so callers cannot change the internal list.
            List<string> ret = new List<string>();
            lock (_sync)
            {
                CleanWatchList();
                for (int i = 0; i < _myFiles.Count; i++)
                {
                    ret.Add(_myFiles[i]);
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs on the watcher's thread, not the caller's, and changes the same lists as Watch and
        /// CleanWatchList.
        /// </summary>
        void MyWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            bool bError = false;
            int i;
            lock (_sync)
            {
                //Find this item in the list of files, and get the index
                for (i = 0; i < _myWatchers.Count; i++)
                {
                    // Paths are matched without regard to case, so the first entry matching in any
                    // case is the one acted on.
                    if (e.FullPath.ToUpper() == _myFiles[i].ToUpper()) break;
                }
                //If the item was found, then i will be less than the count
                if (i < _myWatchers.Count)
                {
                    //Item was found, so lets see if it's a locked file or just a modify notice
                    if (_fileStatus[i] == WatchMode.Confirm)
                    {
                        FileChangedArgs args = new FileChangedArgs();
                        // File is asked if it's finished!
                        args.SetFilePath(_myFiles[i]);
                        // Copying the event to a local keeps the null check and the call on the same
                        // handler list even if one is removed in between.
                        FileChangedHandler handler = FileChanged;
                        if (handler != null) handler(args);
                        // In Confirm mode the file is only deleted when a subscriber sets the delete
                        // flag; with no subscribers it stays watched.
                        if (args.GetDeleteRequested()) bError = true;
                    }
                    else
                        bError = true;
                    //If an error has occured or the file is done, then remove the file from the watcher list.
                    if (bError)
                    {
                        // Raising stops before the watcher is dropped so no further Changed events
                        // arrive for a file that is about to be deleted.
                        _myWatchers[i].EnableRaisingEvents = false;
                        _myWatchers[i].Changed -= new FileSystemEventHandler(MyWatcher_Changed);
                        File.Delete(_myFiles[i]);
                        _myWatchers.RemoveAt(i);
                        _myFiles.RemoveAt(i);
                        _fileStatus.RemoveAt(i);
                    }
                }
            }
        }

        public class FileChangedArgs
        {
            private bool _bFinished;
            private string _strFile;

            public FileChangedArgs()
            {
                _bFinished = false;
                _strFile = Localization.StringTable.GetText4();
            }

            public void SetFilePath(string strFile)
            {
                _strFile = strFile;
            }

            public string GetFilePath()
            {
                return _strFile;
            }

            public void SetDeleteRequested(bool bStatus)
            {
                _bFinished = bStatus;
            }

            public bool GetDeleteRequested()
            {
                return _bFinished;
            }
        }
    }

}
