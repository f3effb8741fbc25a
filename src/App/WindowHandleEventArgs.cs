/*
 * Event data holding a window handle fixed at construction and a Handled flag, false at first,
 * that a handler can set to report it dealt with the event.
 */
using System;

namespace App
{
    public class WindowHandleEventArgs : EventArgs
    {
        // Field
        private bool handled;
        private IntPtr handle;

        public WindowHandleEventArgs(IntPtr handle)
        {
            this.handled = false;
            this.handle = handle;
        }

        public bool Handled
        {
            get { return this.handled; }
            set { this.handled = value; }
        }

        public IntPtr Handle
        {
            get { return this.handle; }
        }
    }
}
