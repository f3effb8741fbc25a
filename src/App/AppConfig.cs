/*
 * Holds application-wide settings and runtime state as public static fields of one class, which
 * other code reads and writes directly, with no accessors or locking. Field initializers run once,
 * when the class is first accessed. Flags and numbers get inline defaults, most text fields get
 * values from StringTable, and a few values are captured from the environment at that moment. A
 * later write from anywhere replaces the value for every reader.
 */
using System;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
	/// <summary>
	/// StandardModule marks the class as a Visual Basic module, so Visual Basic callers can use its
	/// members without the class name; C# callers still write AppConfig.Member.
	/// </summary>
	[StandardModule()]
	internal sealed class AppConfig
	{
		/// <summary>
		/// Constants are copied into each calling assembly at compile time, so a change to one of
		/// these label strings reaches other assemblies only after they are rebuilt.
		/// </summary>
		public const string PrimaryLabel = "Primary";

		public const string SecondaryLabel = "Secondary";

		public const string TertiaryLabel = "Tertiary";

		public const string QuaternaryLabel = "Quaternary";

		public const string QuinaryLabel = "Quinary";

		public const string SenaryLabel = "Senary";

		public const string SeptenaryLabel = "Septenary";

		public const string OctonaryLabel = "Octonary";

		public const string NonaryLabel = "Nonary";

		public const string DenaryLabel = "Denary";

		/// <summary>
		/// These state flags start false and raise no notification when they change; a reader sees
		/// whatever value was last stored.
		/// </summary>
		public static bool IsLoaded = false;

		public static bool IsDirty = false;

		public static int RetryCount = 0;

		public static int PageCount = 0;

		public static int LastPage = 0;

		public static int ErrorCode = 0;

		/// <summary>
		/// Each string field gets its start value from a StringTable call that is evaluated once,
		/// during type initialization, so later changes in what StringTable returns do not reach
		/// fields that are already set.
		/// </summary>
		public static string LastFolder = StringTable.GetText4();

		public static string LastFileName = StringTable.GetText4();

		public static string LastFilePath = StringTable.GetText4();

		public static bool ShowPreview = true;

		public static string ReportTitle = StringTable.GetText4();

		public static string ReportSubtitle = StringTable.GetText4();

		public static int LeftMargin = 20;

		public static int TopMargin = 20;

		public static string HeaderText = StringTable.GetText4();

		public static string FooterText = StringTable.GetText4();

		public static string SourceName = StringTable.GetText4();

		public static string TargetName = StringTable.GetText4();

		public static bool UseWatermark = false;

		/// <summary>
		/// ScreenDpi and PrintDpi both start at 96, so a ratio taken from the two is 1 until one of
		/// them is changed.
		/// </summary>
		public static int ScreenDpi = 96;

		public static int PrintDpi = 96;

		public static string WatermarkText = StringTable.GetText4();

		public static bool IsBusy = false;

		public static string UserName = StringTable.GetText4();

		public static float FontSize = 11f;

		public static float TitleFontSize = 11f;

		/// <summary>
		/// Captures the thread culture at type initialization; a culture change made later on the
		/// thread is not reflected here unless the field is reassigned.
		/// </summary>
		public static CultureInfo CurrentCulture = CultureInfo.CurrentCulture;

		/// <summary>
		/// Computed once, from the running assembly's name, through
		/// NativeMethods.RegisterPathMessage; an exception there would surface as a
		/// TypeInitializationException on the first access to any member of the class.
		/// </summary>
		public static int AssemblyVersion = NativeMethods.RegisterPathMessage(App.Controls.MyServices.Application.Info.AssemblyName);

		/// <summary>
		/// These form and menu references start null and stay null until other code assigns them,
		/// so readers must check for null before use.
		/// </summary>
		public static ScaledMenuStrip ActiveOptions = null;

		public static LocalizedMenuItem ActiveStatusForm = null;

		public static LocalizedMenuItem PendingStatusForm = null;

		public static bool IsRegistered = false;

		public static bool IsTrial = false;

		public static bool IsLicensed = false;

		public static bool IsOffline = false;

		public static string ProductName = StringTable.GetText4();

		public static string CompanyName = StringTable.GetText4();

		public static string CopyrightText = StringTable.GetText4();

		public static string SupportEmail = StringTable.GetText4();

		public static string SupportUrl = StringTable.GetText4();

		public static string HelpFile = StringTable.GetText4();

		public static string LogFile = StringTable.GetText4();

		public static string DataFolder = StringTable.GetText4();

		public static string TempFolder = StringTable.GetText4();

		public static string ExportFolder = StringTable.GetText4();

		public static string ImportFolder = StringTable.GetText4();

		public static string BackupFolder = StringTable.GetText4();

		public static string ArchiveFolder = StringTable.GetText4();

		public static int WindowWidth = 0;

		public static int WindowHeight = 0;

		public static string ConnectionString = StringTable.GetText4();

		public static string DatabaseName = StringTable.GetText4();

		public static string UserRole = StringTable.GetText4();

		public static string AuthToken = StringTable.GetText4();

		public static string AuthorPrefix = StringTable.GetText4();

		public static string ProcessName = StringTable.GetText4();

		public static string ModuleName = StringTable.GetText4();

		public static string MachineName = StringTable.GetText4();

		public static string LicenseKey = StringTable.GetText4();

		public static string LicenseOwner = StringTable.GetText4();

		public static string ProductVersion = StringTable.GetText4();

		public static string BuildNumber = StringTable.GetText4();

		public static bool IsActivated = false;

		public static bool IsExpired = false;

		public static string StartupPath = StringTable.GetText4();

		public static string ConfigPath = StringTable.GetText4();

		public static bool IsFirstRun = false;

		public static string ThemeName = StringTable.GetText4();

		public static string LanguageCode = StringTable.GetText4();

		public static string RegionCode = StringTable.GetText4();

		/// <summary>
		/// Fields without initializers take the type defaults: zero for the counter and the row
		/// index, null for the tables.
		/// </summary>
		public static long CounterValue;

		public static DataTable ResultTable;

		public static DataTable PendingTable;

		public static DataTable CachedTable;

		public static int SelectedRowIndex;

		/// <summary>
		/// These four defaults come from StringTable getters other than GetText4.
		/// </summary>
		public static string ReportFormat = StringTable.LoadString460();

		public static bool IsPrinting = false;

		public static string OutputFormat = StringTable.CachedString335();

		public static string DefaultFont = StringTable.CachedString251();

		public static string DefaultFolder = StringTable.CachedString397();

		/// <summary>
		/// MinimumDate is a mutable static field, not a constant, so any caller can move this lower
		/// bound for all others.
		/// </summary>
		public static DateTime MinimumDate = new DateTime(1900, 1, 1);

		public static string ErrorMessage = StringTable.GetText4();

		public static string WarningMessage = StringTable.GetText4();

		public static string StatusMessage = StringTable.GetText4();

		public static string InfoMessage = StringTable.GetText4();

		public static string DetailMessage = StringTable.GetText4();

		public static bool IsVerbose = false;

		public static bool IsDebug = false;

		public static bool IsQuiet = false;

		public static bool IsReadOnly = false;

		public static bool IsHidden = false;

		public static bool IsSystem = false;

		public static bool IsArchived = false;

		public static bool IsEncrypted = false;

		public static bool IsCompressed = false;

		public static bool IsSigned = false;
	}
}
