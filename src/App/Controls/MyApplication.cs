namespace App.Controls
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The Visual Basic application model: settings are saved on exit and the program ends when
    /// the main window closes. The main window is the one My.Forms holds.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        [System.Diagnostics.DebuggerStepThrough()]
        public MyApplication() : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }

        [System.Diagnostics.DebuggerStepThrough()]
        protected override void OnCreateMainForm()
        {
            this.MainForm = MyServices.Forms.MainForm;
        }
    }

    /// <summary>
    /// My.Computer: clock, machine name and system information come from the base class.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [System.Diagnostics.DebuggerHidden()]
        public MyComputer() : base()
        {
        }
    }

    internal sealed partial class MyServices
    {
        /// <summary>
        /// The same form collection as Forms, under the name the shell code uses.
        /// </summary>
        internal static MyForms AppShell
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return Forms;
            }
        }

        internal sealed partial class MyForms
        {
            /// <summary>
            /// Returns the held form, creating it when there is none or it was disposed. A form
            /// whose constructor reaches for itself through My.Forms would recurse without end, so
            /// that is refused.
            /// </summary>
            [System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : Form, new()
            {
                if (Instance == null || Instance.IsDisposed)
                {
                    if (m_FormBeingCreated != null)
                    {
                        if (m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new InvalidOperationException();
                        }
                    }
                    else
                    {
                        m_FormBeingCreated = new System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        return new T();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
                    {
                        throw ex.InnerException;
                    }
                    finally
                    {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                return Instance;
            }
        }
    }
}
