using System;
using System.Data;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using Reports2;

namespace Branches
{
    /// <summary>
    /// Session state shared by the whole program: the open database (ActiveStore), the names
    /// that qualify its tables (DataSource, Scope, SessionToken), the flags set while starting,
    /// and the one-shot start sequence that MainForm runs from its timer.
    /// </summary>
    [StandardModule]
    internal sealed partial class StartupChecks
    {
        /// <summary>The open database every query goes through.</summary>
        internal static MySqlDatabase ActiveStore;

        /// <summary>Database name used as the first part of every qualified table name.</summary>
        internal static string DataSource = StringTable.GetText4();
        /// <summary>Table prefix of the program-wide tables (users, companies, settings, log).</summary>
        internal static string Scope = StringTable.GetText4();
        /// <summary>Table prefix of the open company; empty while no company is open.</summary>
        internal static string SessionToken = StringTable.GetText4();
        /// <summary>Key of the open company (SessionToken without its fixed prefix and last character).</summary>
        internal static string TempPath = StringTable.GetText4();
        internal static string MachineId = StringTable.GetText4();

        internal static bool IsInitialized = false;
        internal static bool IsRegistrationPending = false;
        internal static bool IsUpgradeCandidate = false;
        internal static bool IsLoggedOut = false;
        internal static bool IsOfflineMode = false;
        internal static bool IsSessionValid = false;

        // Triple-DES key and IV for stored credentials; they belong to the program's own
        // settings and are not written here.
        internal static byte[] CipherKey;
        internal static byte[] CipherIv;

        /// <summary>Per-company state, created when a company opens and cleared when it closes.</summary>
        internal static RecordSet ClientInfo;
        internal static QueryResult ErrorReporter;
        internal static QueryResult AccountLookup = null;
        /// <summary>Notifications raised around opening and closing a company and after login.</summary>
        internal static EventHub Identity = new EventHub();

        /// <summary>
        /// Sets the session defaults and opens the database with the program's own connection
        /// settings (AppHelpers.ConfigureDatabaseConnection). False means no usable database: the
        /// main window closes. A server of an older version marks the session as an upgrade
        /// candidate instead of failing.
        /// </summary>
        internal static bool InitializeEnvironment()
        {
            SessionSetup.Initialize();
            Translator.LoadTranslations();
            DataSource = Translator.DatabaseName;
            ActiveStore = new OpenDatabase();
            switch (ActiveStore.Connect(false))
            {
                case ImportBase.Phase.Secondary:
                    MessageBox.Show(AppConfig.ErrorMessage, MyServices.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                case ImportBase.Phase.Tertiary:
                    IsUpgradeCandidate = true;
                    break;
            }
            return true;
        }

        /// <summary>
        /// The start step run once from MainForm's timer. In order: a pending registration must be
        /// completed, an older database is brought up to date, the user logs in and the settings
        /// are read. Cancelling or failing any step returns false and the window closes.
        /// </summary>
        internal static bool RunStartupSequence()
        {
            if (!IsInitialized)
            {
                return false;
            }
            if (IsRegistrationPending)
            {
                RegistrationForm registration = new RegistrationForm();
                DialogResult registered = registration.ShowDialog();
                registration.Close();
                if (registered != DialogResult.OK)
                {
                    return false;
                }
                IsRegistrationPending = false;
            }
            LoadSettings(false);
            if (IsUpgradeCandidate && UpgradeRunner.RunUpgrades() != ExportForm.ExportState.Pending)
            {
                return false;
            }
            LoginForm login = new LoginForm();
            DialogResult loggedIn = login.ShowDialog();
            login.Close();
            if (loggedIn != DialogResult.OK)
            {
                IsLoggedOut = true;
                return false;
            }
            IsLoggedOut = false;
            IsSessionValid = true;
            LoadSettings(true);
            return true;
        }

        /// <summary>
        /// Reads the stored data version into AppConfig.UserRole and compares it with the
        /// installed version; an older database marks the session as an upgrade candidate. With
        /// reload set the value is read again after it was changed (for example by an upgrade step).
        /// </summary>
        internal static void LoadSettings(bool reload)
        {
            if (ActiveStore == null)
            {
                return;
            }
            string stored = ActiveStore.ReadValue(DataSource, Scope, StringTable.ON());
            if (reload || AppConfig.UserRole.Length == 0)
            {
                AppConfig.UserRole = stored;
            }
            IsUpgradeCandidate = Operators.CompareString(stored, ProductPathResolver.ResolvePath(ProductPathResolver.PathKind.Secondary), false) < 0;
        }

        /// <summary>
        /// Starts the update download window, which fetches and runs the newer version. MainForm
        /// closes itself afterwards.
        /// </summary>
        internal static void LaunchUpdater()
        {
            UpdateDownloadForm updater = new UpdateDownloadForm();
            updater.Show();
        }

        /// <summary>
        /// The concrete open database: MySQL, connected with the settings held by Translator.
        /// OpenCopy() hands out a second, separately connected store with the same settings; the
        /// caller closes it with Disconnect().
        /// </summary>
        private sealed class OpenDatabase : MySqlDatabase
        {
            internal OpenDatabase()
            {
                serverHost = Translator.ServerHost;
                serverPort = Translator.ServerPort.ToString();
                userName = Translator.UserName;
                userPassword = Translator.UserPassword;
            }

            internal override ImportBase OpenCopy()
            {
                OpenDatabase store = new OpenDatabase();
                store.Connect(false);
                return store;
            }
        }
    }
}
