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
    /// Same retrying header read as the other query reports, with its own label, caption and
    /// default header.
    /// </summary>
    public class RetryingScalarQuerySecond : Branches.MySqlDatabase
    {
        public RetryingScalarQuerySecond()
        {
        }

        /// <summary>
        /// Copies this instance's settings into a fresh instance before marking it with
        /// Connect(false).
        /// </summary>
        internal override App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase copy = new Reports.RetryingScalarQuerySecond();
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
            string text = Localization.StringTable.SecondQueryLabel();
            return text;
        }

        [SpecialName]
        internal override string Caption()
        {
            string text = Localization.StringTable.SecondQueryCaption();
            return text;
        }

        [SpecialName]
        internal override string ServerVersion(bool useDefault = false)
        {
            // useDefault skips the database entirely.
            string header;
            if (useDefault)
            {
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
                        // If the scalar is null the ToString call throws, which counts as a failed
                        // attempt.
                        value = command.ExecuteScalar().ToString();
                        break;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        attempts++;
                        // More than step failures ends the loop with the fallback text, so at most
                        // step plus one reads run.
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

                        // Error state is cleared before the next attempt so each try starts clean.
                        ProjectData.ClearProjectError();
                    }
                }

                header = value;
            }

            return header;
        }
    }
}
