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
    /// Report that reads its header from the database, retrying failures before using a fallback
    /// text.
    /// </summary>
    public class RetryingScalarQuerySixth : Branches.MySqlDatabase
    {
        public RetryingScalarQuerySixth()
        {
        }

        /// <summary>
        /// New instance gets this one's settings; Connect(false) is called only after they are
        /// copied.
        /// </summary>
        internal override App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase copy = new Reports.RetryingScalarQuerySixth();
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
            string text = Localization.StringTable.SixthQueryLabel();
            return text;
        }

        [SpecialName]
        internal override string Caption()
        {
            string text = Localization.StringTable.SixthQueryCaption();
            return text;
        }

        [SpecialName]
        internal override string ServerVersion(bool useDefault = false)
        {
            string header;
            // With useDefault set, no query runs.
            if (useDefault)
            {
                header = Localization.StringTable.SixthQueryHeader();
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
                        // Null from ExecuteScalar throws on ToString and counts as a failed
                        // attempt.
                        value = command.ExecuteScalar().ToString();
                        break;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        attempts++;
                        // Loop ends with the fallback once failures exceed step, so the loop
                        // always terminates.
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

                        // Error state is cleared before the next try.
                        ProjectData.ClearProjectError();
                    }
                }

                header = value;
            }

            return header;
        }
    }
}
