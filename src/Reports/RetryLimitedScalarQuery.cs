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
    /// Report that can check a row count against a limit and reads its header with retries.
    /// </summary>
    public class RetryLimitedScalarQuery : Branches.MySqlDatabase
    {
        public RetryLimitedScalarQuery()
        {
        }

        /// <summary>
        /// Returns true only when the counted value is strictly greater than limit; equal counts
        /// give false.
        /// </summary>
        internal override bool ExceedsLimit(int limit)
        {
            string query = Localization.StringTable.LimitQueryStart();
            // The query text is assembled from fixed parts around this instance's UserName
            // value, so a change to UserName changes the query.
            query = query + Localization.StringTable.LimitQueryMiddle() + this.UserName + Localization.StringTable.LoadString428();
            // Conversions.ToInteger throws if the returned value cannot be converted to an
            // integer; the exception is not caught here.
            int count = Conversions.ToInteger(this.ExecuteScalar(query));
            bool exceeded = count > limit;
            bool result;
            if (exceeded)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other reports, Language is not copied; the new instance keeps its own.
        /// </summary>
        internal override App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase copy = new Reports.RetryLimitedScalarQuery();
            copy.ServerHost = this.ServerHost;
            copy.ServerPort = this.ServerPort;
            copy.UserName = this.UserName;
            copy.UserPassword = this.UserPassword;
            copy.ConvertToSimplifiedChinese = this.ConvertToSimplifiedChinese;
            copy.Connect(false);
            return copy;
        }

        [SpecialName]
        internal override string Label()
        {
            string text = Localization.StringTable.LimitedQueryLabel();
            return text;
        }

        [SpecialName]
        internal override string Caption()
        {
            string text = Localization.StringTable.LimitedQueryCaption();
            return text;
        }

        [SpecialName]
        internal override string ServerVersion(bool useDefault = false)
        {
            string header;
            if (useDefault)
            {
                // The default header here is the second report's default header text.
                header = Localization.StringTable.SecondQueryHeader();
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
                        // A null scalar result throws and counts as a failed attempt.
                        value = command.ExecuteScalar().ToString();
                        break;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        attempts++;
                        // More than step failures ends the loop with the fallback text.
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

                        ProjectData.ClearProjectError();
                    }
                }

                header = value;
            }

            return header;
        }
    }
}
