using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using App;
using Branches;
using Localization;
using Reports2;
using Xunit;

namespace Accounting.Tests
{
    // The start sequence's branches and the shared helpers it and every job rest on. The session
    // state the tests change is put back afterwards.
    public class StartTests : IDisposable
    {
        readonly bool initialized = StartupChecks.IsInitialized, registration = StartupChecks.IsRegistrationPending, upgrade = StartupChecks.IsUpgradeCandidate;
        readonly MySqlDatabase store = StartupChecks.ActiveStore;
        readonly string source = StartupChecks.DataSource, role = AppConfig.UserRole, host = Translator.ServerHost;
        readonly uint port = Translator.ServerPort;

        public void Dispose()
        {
            StartupChecks.IsInitialized = initialized;
            StartupChecks.IsRegistrationPending = registration;
            StartupChecks.IsUpgradeCandidate = upgrade;
            StartupChecks.ActiveStore = store;
            StartupChecks.DataSource = source;
            AppConfig.UserRole = role;
            Translator.ServerHost = host;
            Translator.ServerPort = port;
        }

        static string Lang(int i) { return i == 0 ? StringTable.CachedString290() : i == 1 ? StringTable.CachedString291() : StringTable.CachedString320(); }

        [Fact]
        public void StartSequenceStopsWhenTheEnvironmentIsNotInitialized()
        {
            // Past the guard an upgrade would run on the missing store and throw.
            StartupChecks.IsInitialized = false;
            StartupChecks.IsRegistrationPending = false;
            StartupChecks.IsUpgradeCandidate = true;
            StartupChecks.ActiveStore = null;
            AppConfig.UserRole = "";
            Assert.False(StartupChecks.RunStartupSequence());
        }

        [Fact]
        public void InitializeEnvironmentFailsWhenTheServerCannotBeReached()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Translator.ServerPort = (uint)((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Translator.ServerHost = "127.0.0.1";
            StartupChecks.IsUpgradeCandidate = false;
            // As under a debugger: the translation table (a resource under a hidden key) is not loaded.
            bool debugger = DataStore.DebuggerAttached;
            DataStore.DebuggerAttached = true;
            // The failure is shown in a message box; close it once it is up.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
            timer.Start();
            try
            {
                Assert.False(StartupChecks.InitializeEnvironment());
                Assert.False(StartupChecks.IsUpgradeCandidate);
                Assert.Same(Translator.DatabaseName, StartupChecks.DataSource);
            }
            finally
            {
                timer.Dispose();
                DataStore.DebuggerAttached = debugger;
                StartupChecks.ActiveStore.Disconnect();
            }
        }

        [Fact]
        public void UpgradesStayPendingWhenTheDataIsNotOlderThanAnyStep()
        {
            // Any step that ran would need the (missing) store and throw.
            StartupChecks.ActiveStore = null;
            AppConfig.UserRole = "\uffff";
            Assert.Equal(ExportForm.ExportState.Pending, UpgradeRunner.RunUpgrades());
        }

        [Theory]
        [InlineData("2.345", 2, "2.35")]
        [InlineData("-2.345", 2, "-2.35")]
        [InlineData("2.5", 0, "3")]
        [InlineData("-0.5", 0, "-1")]
        [InlineData("2.344", 2, "2.34")]
        public void MoneyRoundsHalvesAwayFromZero(string value, int decimals, string expected)
        {
            Assert.Equal(decimal.Parse(expected, CultureInfo.InvariantCulture), Utilities.RoundDecimal(decimal.Parse(value, CultureInfo.InvariantCulture), decimals));
        }

        [Fact]
        public void FormattedDecimalsKeepExactlyTheGivenScale()
        {
            Assert.Equal("0.00", Utilities.FormatDecimal(0m, 2).ToString(CultureInfo.InvariantCulture));
            Assert.Equal("1.01", Utilities.FormatDecimal(1.005m, 2).ToString(CultureInfo.InvariantCulture));
            Assert.Equal("-3", Utilities.FormatDecimal(-2.5m, 0).ToString(CultureInfo.InvariantCulture));
        }

        [Fact]
        public void NumberTextIsShownWithTheDigitsAndOtherTextIsKept()
        {
            Assert.Equal(2.35m.ToString("F2"), Utilities.FormatNumberDigits(2.345m.ToString(), 2));
            Assert.Equal(7m.ToString("F3"), Utilities.FormatNumberDigits("7", 3));
            Assert.Equal("n/a", Utilities.FormatNumberDigits("n/a", 2));
        }

        [Theory]
        [InlineData("hELLO", "Hello")]
        [InlineData("a", "A")]
        [InlineData("", "")]
        [InlineData(null, null)]
        public void CapitalizedWordHasOnlyItsFirstLetterUpper(string word, string expected)
        {
            Assert.Equal(expected, Utilities.CapitalizeWord(word));
        }

        [Theory]
        [InlineData(0, "loc", "loc")]
        [InlineData(1, "loc", "loc")]
        [InlineData(2, "loc", "pri")]
        [InlineData(0, null, "pri")]
        public void LocalizedTextIsUsedOnlyForAChineseLanguageWhenPresent(int language, string localized, string expected)
        {
            Assert.Equal(expected, Utilities.SelectTextOrFallback("pri", localized ?? StringTable.GetText4(), Lang(language)));
        }

        [Theory]
        [InlineData(1, "s", "s")]
        [InlineData(0, "s", "t")]
        [InlineData(2, "s", "p")]
        [InlineData(1, "", "p")]
        public void TextOfTheLanguageIsPickedElseTheFirst(int language, string simplified, string expected)
        {
            Assert.Equal(expected, Utilities.SelectLocalizedText(new[] { "p", simplified, "t" }, Lang(language)));
        }

        [Theory]
        [InlineData("O'Brien's", true, "O''Brien''s")]
        [InlineData("<a & 'b'>", false, "&lt;a &amp; &apos;b&apos;&gt;")]
        public void SeparatorsAreEscapedForAQueryOrForMarkup(string text, bool forQuery, string expected)
        {
            Assert.Equal(expected, Utilities.SwapSeparators(text, forQuery));
        }

        [Fact]
        public void VersionCodePadsEachPartToTwoDigits()
        {
            Version version = typeof(ProductPathResolver).Assembly.GetName().Version;
            string code = ProductPathResolver.ResolvePath(ProductPathResolver.PathKind.Secondary);
            Assert.Matches(@"^\d{2,}\.\d{2,}\.\d{2,}$", code);
            Assert.Equal(new[] { version.Major, version.Minor, version.Build }, code.Split('.').Select(int.Parse));
            Assert.Equal(version.ToString(), ProductPathResolver.ResolvePath(ProductPathResolver.PathKind.Quaternary));
        }

        [Fact]
        public void TempFilePathIsAUniqueNameInTheTempFolder()
        {
            string path = Utilities.CreateTempFilePath("pre", ".txt");
            Assert.Equal(Path.GetFullPath(Path.GetTempPath()).TrimEnd(Path.DirectorySeparatorChar), Path.GetDirectoryName(path));
            Assert.Matches("^pre[0-9a-f]{32}\\.txt$", Path.GetFileName(path));
            Assert.Matches("^pre[0-9a-f]{32}$", Path.GetFileName(Utilities.CreateTempFilePath("pre", null)));
            Assert.NotEqual(path, Utilities.CreateTempFilePath("pre", ".txt"));
        }

        [Fact]
        public void SavedBytesReplaceThePreviousFile()
        {
            string first = Utilities.SaveBytesToFile(new byte[] { 1, 2, 3 }, ".bin", null);
            string second = Utilities.SaveBytesToFile(new byte[] { 4 }, ".bin", first);
            try
            {
                Assert.False(File.Exists(first));
                Assert.EndsWith(".bin", second);
                Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(second));
            }
            finally
            {
                File.Delete(second);
            }
        }
    }
}
