// Stand-in for Microsoft.WindowsAPICodePack.Taskbar (no package is served for it). The Windows
// taskbar is part of the host, which these machines lack: the platform is reported as unsupported
// and the progress calls do nothing. Only the members the program calls are here.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState
    {
        NoProgress = 0,
        Normal = 2
    }

    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public void SetProgressValue(int currentValue, int maximumValue)
        {
        }

        public void SetProgressState(TaskbarProgressBarState state)
        {
        }
    }
}
