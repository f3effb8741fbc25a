// Stand-in for Microsoft.Office.Interop.Word. Word is a host program that these machines lack, and
// no package is served for its interop types. This plain stand-in holds only the members the
// program calls (ProgressDialog.WordSession): the settings are kept in memory; nothing is drawn.
namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel
    {
        wdAlertsNone = 0
    }

    public class Options
    {
        public bool CheckGrammarAsYouType { get; set; }

        public bool CheckSpellingAsYouType { get; set; }
    }

    public class _Application
    {
        private readonly Options options = new Options();

        public Options Options { get { return options; } }

        public WdAlertLevel DisplayAlerts { get; set; }

        public bool Visible { get; set; }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Application : _Application
    {
    }
}
