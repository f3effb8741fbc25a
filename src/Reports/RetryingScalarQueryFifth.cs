using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace Reports
{
    /// <summary>
    /// Report definition whose header is a scalar read retried up to a limit.
    /// </summary>
    public class RetryingScalarQueryFifth : Branches.MySqlDatabase
    {
        public RetryingScalarQueryFifth()
        {
        }

        /// <summary>
        /// Copies this instance's settings into a new one, then applies Connect(false) to the copy.
        /// </summary>
        internal override App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase copy = new Reports.RetryingScalarQueryFifth();
            copy.ServerHost = this.ServerHost;
            copy.ServerPort = this.ServerPort;
            copy.UserName = this.UserName;
            copy.UserPassword = this.UserPassword;
            copy.Language = this.Language;
            copy.ConvertToSimplifiedChinese = ConvertToSimplifiedChinese;
            copy.Connect(false);
            return copy;
        }

        [SpecialName]
        internal override string Label()
        {
            string text = Localization.StringTable.FifthQueryLabel();
            return text;
        }

        [SpecialName]
        internal override string Caption()
        {
            string text = Localization.StringTable.FifthQueryCaption();
            return text;
        }

        [SpecialName]
        internal override string ServerVersion(bool useDefault = false)
        {
            string header;
            // useDefault returns the fixed header without touching the connection.
            if (useDefault)
            {
                header = Localization.StringTable.FifthQueryHeader();
            }
            else
            {
                MySqlCommand command = new MySqlCommand();
                string value = Localization.StringTable.GetText4();
                int attempts = 0;
                string query = Localization.StringTable.HeaderQuery();
                while (true)
                {
                    try
                    {
                        command.CommandText = query;
                        command.CommandTimeout = commandTimeout;
                        command.Connection = Connection;
                        // A null scalar result throws here and is retried like any other failure.
                        value = command.ExecuteScalar().ToString();
                        break;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        attempts++;
                        // The fallback is returned once failures exceed step; for step 3 that is
                        // after the fourth failure.
                        if (attempts > step)
                        {
                            value = Localization.StringTable.GetText4();
                            ProjectData.ClearProjectError();
                            break;
                        }
                        else if (this.Connect(true) != 0)
                        {
                            value = Localization.StringTable.GetText4();
                            ProjectData.ClearProjectError();
                            break;
                        }

                        // Cleared so the error state does not leak into the next attempt.
                        ProjectData.ClearProjectError();
                    }
                }

                header = value;
            }

            return header;
        }
    }
}
