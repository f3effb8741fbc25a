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
    /// Retrying header read with this report's own label, caption and default header texts.
    /// </summary>
    public class RetryingScalarQueryFourth : Branches.MySqlDatabase
    {
        public RetryingScalarQueryFourth()
        {
        }

        /// <summary>
        /// New instance receives this one's settings, then Connect(false) is applied to it.
        /// </summary>
        internal override App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase copy = new Reports.RetryingScalarQueryFourth();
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
            string text = Localization.StringTable.FourthQueryLabel();
            return text;
        }

        [SpecialName]
        internal override string Caption()
        {
            string text = Localization.StringTable.FourthQueryCaption();
            return text;
        }

        [SpecialName]
        internal override string ServerVersion(bool useDefault = false)
        {
            string header;
            // When useDefault is true the database is never queried.
            if (useDefault)
            {
                header = Localization.StringTable.FourthQueryHeader();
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
                        // ExecuteScalar returning null throws on ToString and is counted as a
                        // failed attempt.
                        value = command.ExecuteScalar().ToString();
                        break;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        attempts++;
                        // Attempts are counted after each failure, so step failures are tolerated
                        // and one more ends the loop.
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

                        // Error state is reset before looping back to try again.
                        ProjectData.ClearProjectError();
                    }
                }

                header = value;
            }

            return header;
        }
    }
}
