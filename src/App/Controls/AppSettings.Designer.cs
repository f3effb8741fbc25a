namespace App.Controls
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class AppSettings : global::System.Configuration.ApplicationSettingsBase
    {
        public AppSettings()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private static void AutoSaveSettings(object sender, global::System.EventArgs e)
        {
            if ((MyServices.Application.SaveMySettingsOnExit == true))
            {
                MySettingsProperty.Settings.Save();
            }
        }

        private static bool addedHandler;

        public static AppSettings Instance()
        {
            if ((addedHandler == false))
            {
                object a;
                a = addedHandlerLockObject;
                global::Microsoft.VisualBasic.CompilerServices.ObjectFlowControl.CheckForSyncLockOnValueType(a);
                global::System.Threading.Monitor.Enter(a);
                try
                {
                    if ((addedHandler == false))
                    {
                        MyServices.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(AppSettings.AutoSaveSettings);
                        addedHandler = true;
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(a);
                }
            }

            return defaultInstance;
        }

        private static AppSettings defaultInstance = (AppSettings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new AppSettings());

        private static object addedHandlerLockObject = new object();
    }
}

namespace App.Controls
{
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::App.Controls.AppSettings Settings
        {
            get
            {
                return global::App.Controls.AppSettings.Instance();
            }
        }
    }
}
