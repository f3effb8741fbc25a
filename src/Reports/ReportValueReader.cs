using System;
using System.Data.SqlClient;

namespace Reports
{
    /// <summary>
    /// Reads one scalar code value for the report reader and falls back to the default text when
    /// the read cannot complete.
    /// </summary>
    public class ReportValueReader : Branches.MySqlDatabase
    {

        /// <summary>
        /// Copies each connection and query setting into a fresh reader so the copy can be changed
        /// without touching this instance.
        /// </summary>
        override  internal App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase objReturn = new ReportValueReader();
            objReturn.ServerHost = this.ServerHost;
            objReturn.ServerPort = this.ServerPort;
            objReturn.UserName = this.UserName;
            objReturn.UserPassword = this.UserPassword;
            objReturn.Language = this.Language;
            objReturn.ConvertToSimplifiedChinese = this.ConvertToSimplifiedChinese;
            // Runs after all settings are copied, so the copy processes with the same server host,
            // port, user name, password, language and Simplified Chinese conversion.
            objReturn.Connect(false);
            return objReturn;
        }

        override internal string Label()
        {
            string strReturn = Localization.StringTable.ReportLabelText();
            return strReturn;
        }

        override internal string Caption()
        {
            string strReturn = Localization.StringTable.ReportCaptionText();
            return strReturn;
        }

        /// <summary>
        /// When blnDesc is true, only the localized description is returned and the database is
        /// never queried.
        /// </summary>
        override internal string ServerVersion(bool blnDesc = false)
        {
            if (blnDesc)
            {
                return Localization.StringTable.ReportDescriptionText();
            }

            MySql.Data.MySqlClient.MySqlCommand comObj = new MySql.Data.MySqlClient.MySqlCommand();

            // Starts as the default text, so every path that gives up returns the same fallback.
            string strCode = Localization.StringTable.GetText4();
            int intAttempt = 0;
            string strScalarSQL = Localization.StringTable.ScalarQueryText();
            while (true)
            {
                try
                {

                    {
                        var withBlock = comObj;
                        withBlock.CommandText = strScalarSQL;
                        withBlock.CommandTimeout = this.commandTimeout;
                        withBlock.Connection = this.Connection;
                        // A null scalar throws here and is caught, so it counts as a failed
                        // attempt like any other error.
                        strCode = withBlock.ExecuteScalar().ToString();
                    }
                    break;
                }
                catch (Exception ex)
                {
                    intAttempt += 1;
                    // The read runs up to step + 1 times. For example, with step = 2, the third
                    // failure stops the retries.
                    if (intAttempt > this.step)
                    {
                        strCode = Localization.StringTable.GetText4();
                        break;
                    }
                    else
                    {
                        object bln = this.Connect(true);
                        // A true result from Connect(true) ends the retries at once and the
                        // default text is returned.
                        if ((bln.Equals(true)))
                        {
                            strCode = Localization.StringTable.GetText4();
                            break;
                        }
                    }

                }
            }
            return strCode;
        }
    }
}
