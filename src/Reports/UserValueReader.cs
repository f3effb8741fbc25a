using System;
using System.Data.SqlClient;

namespace Reports
{
    public class UserValueReader : Branches.MySqlDatabase
    {

        /// <summary>
        /// Copies each connection and query setting into a fresh reader so the copy can be changed
        /// independently of this instance.
        /// </summary>
        override  internal App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase objReturn = new UserValueReader();
            objReturn.ServerHost = this.ServerHost;
            objReturn.ServerPort = this.ServerPort;
            objReturn.UserName = this.UserName;
            objReturn.UserPassword = this.UserPassword;
            objReturn.Language = this.Language;
            objReturn.ConvertToSimplifiedChinese = this.ConvertToSimplifiedChinese;
            // Called last, so the copy processes with every setting already copied.
            objReturn.Connect(false);
            return objReturn;
        }

        override internal string Label()
        {
            string strReturn = Localization.StringTable.UserLabelText();
            return strReturn;
        }

        override internal string Caption()
        {
            string strReturn = Localization.StringTable.UserCaptionText();
            return strReturn;
        }

        /// <summary>
        /// When blnDesc is true, only the user description is returned and no query runs.
        /// </summary>
        override internal string ServerVersion(bool blnDesc = false)
        {
            if (blnDesc)
            {
                return Localization.StringTable.UserDescriptionText();
            }

            MySql.Data.MySqlClient.MySqlCommand comObj = new MySql.Data.MySqlClient.MySqlCommand();

            // Preset to the default text, so any path that gives up returns the same fallback.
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
                        // A null scalar raises an exception here, which is caught and counted as a
                        // failed attempt.
                        strCode = withBlock.ExecuteScalar().ToString();
                    }
                    break;
                }
                catch (Exception ex)
                {
                    intAttempt += 1;
                    // The read runs up to step + 1 times. For example, with step = 2, a third
                    // failure gives up.
                    if (intAttempt > this.step)
                    {
                        strCode = Localization.StringTable.GetText4();
                        break;
                    }
                    else
                    {
                        object bln = this.Connect(true);
                        // If Connect(true) yields true, retrying stops and the default text is
                        // returned.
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
