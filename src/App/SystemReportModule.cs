namespace App
{
    /// <summary>The debug-information menu command: sends the system report mail.</summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class SystemReportModule
    {
        internal static void SendSystemReport()
        {
            MailSender.SendReport();
        }
    }
}
